using System;
using System.Threading;

namespace AC_MiddleTier.Impl.StateMachine
{
    /// <summary>
    /// Runs the state controller: Start starts the sweep and a background thread that calls
    /// StateController.OnRun in a loop (OnRun blocks on the state queue until a state is
    /// switched); Stop ends the loop and stops the controller.
    /// </summary>
    internal class SystemScheduler
    {
        private readonly StateController stateController;
        private Thread thread;
        private volatile bool running;

        public SystemScheduler(StateController state)
        {
            stateController = state;
        }

        public void Init()
        {
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "SystemScheduler";
        }

        public void Start()
        {
            if (running)
            {
                return;
            }
            running = true;
            stateController.StartSystem();
            if (thread == null || (thread.ThreadState & ThreadState.Unstarted) == 0 && !thread.IsAlive)
            {
                Init();
            }
            if ((thread.ThreadState & ThreadState.Unstarted) != 0)
            {
                thread.Start();
            }
        }

        public void Stop()
        {
            running = false;
            stateController.Stop();
        }

        private void Run()
        {
            while (running)
            {
                try
                {
                    stateController.OnRun();
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in SystemScheduler", e);
                }
            }
        }
    }
}
