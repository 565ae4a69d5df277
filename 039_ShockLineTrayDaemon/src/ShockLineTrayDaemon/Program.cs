/*
 * Starts the tray application at most one instance at a time. A named mutex is probed, and only
 * the process that gets it enables visual styles and runs MainForm's message loop. StateEventArgs
 * carries a message, a StateMachine state and a flag to event handlers.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ShockLineTrayDaemon
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex = new Mutex(false, "TrayDaemonUniqueInstance");
            try
            {
                // A zero timeout probes without blocking; if another process already holds the
                // name, Main returns and this instance exits without showing anything.
                if (mutex.WaitOne(0, false))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                }
            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Close();
                    mutex = null;
                }
            }
        }

       
    }

    /// <summary>
    /// Values are fixed in the constructor and can only be read through the getters.
    /// </summary>
    public class StateEventArgs : EventArgs
    {
        private string message;
        private StateMachine.State state;
        private bool isTrue;

        public StateEventArgs(string mess, StateMachine.State machineState, Boolean val)
        {
            this.message = mess;
            this.state = machineState;
            this.isTrue = val;
        }

        public string GetMessage()
        {
            return this.message;
        }

        public StateMachine.State GetState()
        {
            return this.state;
        }

        public bool GetIsTrue()
        {
            return this.isTrue;
        }

    }
}
