/*
 * Keeps a tray-side view of a Windows service and its server in a small state machine fed from two
 * sources. A foreground thread polls the service every second, and status strings arrive on a
 * private message queue. Both paths call MoveToNextState, which asks GetNextState for the target,
 * may run a script to start or stop the service, raises StateEvent and then stores currentState.
 * Since currentState is read and written from both the polling thread and the queue callback, any
 * change to it must suit both callers.
 */
using System;
using System.IO;
using System.Threading;
using System.ServiceProcess;
using System.Diagnostics;
using SolriFen;
using AC_MiddleTierPublic;

namespace ShockLineTrayDaemon
{
    public class StateMachine
    {
        
        /// <summary>
        /// Appended to the Program Files folder to form the install directory.
        /// </summary>
        private const string shockLinePath = @"\Northwind Labs\ShockLine\Application\";

        /// <summary>
        /// Resolved once in the constructor; the start and stop scripts are run from its Utilities
        /// subfolder.
        /// </summary>
        private string shockLineHome;
        
        private Thread controlThread;
        private ServiceController iviServiceController;
        
        public event EventHandler LogEvent;
        public event EventHandler StateEvent;
        
        /// <summary>
        /// Starting in Default makes IviServerRunning report true before any status message or poll
        /// has been seen.
        /// </summary>
        private State currentState = State.Default;
        
        public StateMachine()
        {
            string s = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ProgramFiles);
            shockLineHome = s + shockLinePath;
            // Falls back to the " (x86)" folder: "C:\Program Files" becomes "C:\Program Files
            // (x86)\...". The fallback path is used without checking that it exists.
            if (!System.IO.Directory.Exists(shockLineHome) )
            { shockLineHome = s + @" (x86)\Northwind Labs\ShockLine\Application\";  }

            iviServiceController = new ServiceController(@"ShockLine IVI Service");
            
            // The thread is created as a foreground thread, and its loop never returns.
            controlThread = new Thread(new ThreadStart(ControlThread));
            controlThread.Start();

            try
            {
                reqQueue = new WinMessageQueue(".\\Private$\\AC_ServerRequest_VNA");
                statusQueue = new WinMessageQueue(".\\Private$\\AC_ServerStatus_VNA");
                // The handler is attached before the first receive and the status query, so a
                // reply to QueryStatus has a subscriber.
                statusQueue.ReceiveMessageEvent += new EventHandler<OneParamEventArg<string>> (
                    MessageQueueReceiveHandler);
                // The handler calls ReceiveMessage again after every message, so this first call
                // starts that chain of receives.
                statusQueue.ReceiveMessage(-1);
                reqQueue.SendMessage("QueryStatus");
            }
            catch (Exception e)
            {
                // If queue setup fails, the polling thread still runs and drives state from the
                // service status alone.
                string msg = "Cannot init message queues: " + e.Message;
                System.Diagnostics.Trace.WriteLine(msg);
                fireLogEvent(msg);
            }
        }
        
        public void fireLogEvent(string message)
        {
            // Copying the delegate to a local keeps it from turning null if the last subscriber
            // leaves between the check and the call.
            EventHandler h = LogEvent;
            if (h != null) h(this, new LogEventArgs(message));
        }
        
        public void fireStateEvent(string message, State state, bool isTrue)
        {
            EventHandler h = StateEvent;
            if (h != null) h(this, new StateEventArgs(message, state, isTrue));
        }
        
        /// <summary>
        /// Brings currentState in line with the real service status. Example: state
        /// IviServerInactive and service Running gives StartIviServer, then Default. Default with
        /// service Stopped gives StopIviServer, then IviServerInactive. Pending statuses change
        /// nothing, and exceptions are swallowed so the polling loop keeps going.
        /// </summary>
        void CheckIviService()
        {
            try
            {
                iviServiceController.Refresh();
                if (ServiceControllerStatus.Running == iviServiceController.Status)
                {
                    if (!IviServerRunning() )
                    {
                        this.MoveToNextState(Command.StartIviServer);
                        fireLogEvent("IVI server is started");
                    }
                }
                else if (ServiceControllerStatus.Stopped == iviServiceController.Status)
                {
                    if (IviServerRunning() )
                    {
                        this.MoveToNextState(Command.StopIviServer);
                        fireLogEvent("IVI server is stopped");    
                    }
                }
            }
            catch (Exception ) { }
        }
      
        public bool IviServiceRunning()
        {
            bool ret = false;
            try
            {
                iviServiceController.Refresh();
                // StartPending counts as running, so StartIviService does not launch the start
                // script again while the service is coming up.
                ret = ServiceControllerStatus.Running == iviServiceController.Status
                      || ServiceControllerStatus.StartPending == iviServiceController.Status;
            }
            catch (Exception ) { }
            return ret;
        }

        public bool StartIviService()
        {
            if ( !IviServiceRunning() )
            {
                // ShellExecute waits for the script to exit, so this blocks the caller, whether
                // that is the polling thread or the queue callback.
                this.ShellExecute(shockLineHome + "Utilities\\StartIVIService.vbs", "");
                fireLogEvent("Send start command to IVI server");
            }
            return true;
        }

        public bool StopIviService()
        {
            if (IviServiceRunning())
            {
                this.ShellExecute(shockLineHome + "Utilities\\StopIVIService.vbs", "");
                fireLogEvent("Send stop command to IVI server");
            }             
            return true;
        }
        
        public void ControlThread()
        {
            while (true)
            {
                this.CheckIviService();
                Thread.Sleep(1000);
            }
        }
        
        public enum Command
        {
            StartIviServer,
            StopIviServer,
            NoIviConnection,
            ActiveIviConnection
        }
        
        public enum IconType
        {
            Base,
            Close,
            Idle,
            Waiting,
            Connect,
            Connected
        }
        
        public enum State
        {
            Invalid,
            Default,
            IviServerInactive,
            IviServerConnected
        }
        
        /// <summary>
        /// Transition table. Any pair not listed yields Invalid and a trace line; for example,
        /// Default with StartIviServer gives Invalid. IviServerInactive accepts only
        /// StartIviServer, so CONNECTED or IDLE messages are ignored until the service is seen
        /// running again.
        /// </summary>
        private State GetNextState(Command cmd)
        {
            State next = State.Invalid;
            
            if (currentState == State.Default)
            {
                switch (cmd)
                {
                    case Command.NoIviConnection:
                        next = State.Default;
                        break;
                    case Command.StopIviServer:
                        next = State.IviServerInactive;
                        break;
                    case Command.ActiveIviConnection:
                        next = State.IviServerConnected;
                        break;
                    default:
                        Trace.WriteLine("Invalid transition from state " + currentState.ToString() +
                            " with command " + cmd.ToString());
                        break;
                }
            }
            else if (currentState == State.IviServerInactive)
            {
                switch (cmd)
                {
                    case Command.StartIviServer:
                        next = State.Default;
                        break;
                    default:
                        Trace.WriteLine("Invalid transition from state " + currentState.ToString() +
                            " with command " + cmd.ToString());
                        break;
                }
            }
            else if (currentState == State.IviServerConnected)
            {
                switch (cmd)
                {
                    case Command.StopIviServer:
                        next = State.IviServerInactive;
                        break;
                    case Command.NoIviConnection:
                        next = State.Default;
                        break;
                    case Command.ActiveIviConnection:
                        next = State.IviServerConnected;
                        break;
                    default:
                        Trace.WriteLine("Invalid transition from state " + currentState.ToString() +
                            " with command " + cmd.ToString());
                        break;
               }
            }
            else 
            {
                Trace.WriteLine("Invalid state " + currentState.ToString());
            }      
            
            return next;
        }
        
        /// <summary>
        /// The Default target makes sure the service is started, and IviServerInactive makes sure
        /// it is stopped. IviServerConnected only reports the hint. For Invalid, no event is raised
        /// and the state stays unchanged. StateEvent fires before currentState is assigned, so
        /// handlers that query IviServerRunning see the previous state.
        /// </summary>
        public void MoveToNextState(Command cmd, string hint)
        {
            State next = GetNextState(cmd);
            switch (next)
            {
                case State.Default:
                    if (false == StartIviService())
                    {
                        Trace.WriteLine("Critical: Cannot start IVI service");
                        break;
                    }
                    fireStateEvent("", State.Default, false);
                    currentState = next;
                    break;
                case State.IviServerInactive:
                    if (!StopIviService())
                    {
                        Trace.WriteLine("Critical: Cannot stop IVI service");
                        break;
                    }
                    fireStateEvent("", State.IviServerInactive, false);
                    currentState = next;
                    break;
                case State.IviServerConnected:
                    fireStateEvent(hint, State.IviServerConnected, false);
                    currentState = next;
                    break;                 
                case State.Invalid:
                default:
                    break;
            }
        }

        private WinMessageQueue reqQueue;
        private WinMessageQueue statusQueue;
        
        /// <summary>
        /// Static, so one last-message value is shared by every instance.
        /// </summary>
        private static string lastMsg;
        /// <summary>
        /// Drops a message equal to the previous one, so repeated status strings cause no repeated
        /// transitions or logs. The first message is always handled because lastMsg starts null.
        /// </summary>
        private void MessageQueueReceiveHandler(object sender, OneParamEventArg<string> e)
        {
            string msg = e.Arg1;
            if ( !msg.Equals(lastMsg) )
            {
                lastMsg = msg;
                System.Diagnostics.Trace.WriteLine("MessageQueueReceiveHandler: " + msg);
                fireLogEvent("Message from IVI server: " + msg);
                switch (msg)
                {
                    // CONNECTED and WAITING both map to ActiveIviConnection, with the raw string
                    // passed on as the hint for the state event.
                    case "CONNECTED":
                        MoveToNextState(Command.ActiveIviConnection, msg);
                        break;
                    case "WAITING":
                        MoveToNextState(Command.ActiveIviConnection, msg);
                        break;
                    case "IDLE":
                        MoveToNextState(Command.NoIviConnection);
                        break;
                    case "CLOSED":
                        MoveToNextState(Command.StopIviServer);
                        break;
                    // Unknown strings are still logged above, but they cause no transition.
                    default:
                        break;                                            
                }
            }
            // Re-arms the receive even for duplicates, so the handler keeps getting later
            // messages.
            if (statusQueue != null)
            {
                statusQueue.ReceiveMessage(-1);
            }
        }

        public void MoveToNextState(Command cmd)
        {
            MoveToNextState(cmd, "");
        }
        
        /// <summary>
        /// Default also counts as running. In practice only IviServerInactive yields false, because
        /// currentState is never assigned Invalid.
        /// </summary>
        public bool IviServerRunning()
        {
            return (currentState == State.IviServerConnected 
                        || currentState == State.Default);
        }
        
        public void ShellExecute(string filename, string args)
        {
            ShellExecute(filename, args, "");
        }

        /// <summary>
        /// UseShellExecute is true, so a .vbs file is opened through its file association rather
        /// than run as an executable. An empty workingDir leaves the default directory. Failures
        /// are logged through LogEvent and not rethrown.
        /// </summary>
        public void ShellExecute(string filename, string args, string workingDir)
        {
            
            try {
	            
	            Process p = new Process();
	            p.StartInfo.FileName = filename;
	            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	            p.StartInfo.Arguments = args;
	            p.StartInfo.UseShellExecute = true;
	            if (workingDir.Length > 0 )
	            {
	                p.StartInfo.WorkingDirectory = workingDir;
	            }
	
	            p.Start();
	            // Waiting makes the start and stop scripts finish before the state event is raised
	            // and currentState changes.
	            p.WaitForExit();
	            p.Close();
            }
            catch (Exception e ) 
            {
	            string msg = "Cannot execute command " + filename + " : " + e.Message;
	            Trace.WriteLine(msg);
	            fireLogEvent(msg);
            }
        }
    }
}
