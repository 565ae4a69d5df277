using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace BrireZo
{
    class Program
    {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        
        static void Main(string[] args)
        {
            // FindWindow below looks the window up by this exact title, so both strings must stay
            // identical.
            Console.Title = "VectorStarEventLogCreator";

            // Hide console window. We seem to need a console for managed event logs open.
            IntPtr hWnd = FindWindow(null, "VectorStarEventLogCreator");
            if (hWnd != IntPtr.Zero)
            {
                // 0 is SW_HIDE. If the title lookup fails, the console simply stays visible.
                ShowWindow(hWnd, 0); //Hide
            }

            // Reading Instance runs the static initializer. That runs the constructor, which
            // deletes and recreates every source, so this line does all of the setup. Source
            // creation and deletion need administrator rights, otherwise an exception ends the
            // program here.
            ManagedEventLog mel = ManagedEventLog.Instance;
            ManagedServiceLog msl = ManagedServiceLog.Instance;

            // The write goes through the "CajaLog" source created during initialization.
            mel.WriteInfoToCajaNueva("ManagedEventLog Test Message from the EventLogCreator app");
            // The write goes through the "VectorLog" source created during initialization.
            msl.WriteInfoToCajaNueva("ManagedServiceLog Test Message from the EventLogCreator app");
        }
    }





    // A singleton class that sends messages to the windows
    // service logging, if it is running.
    public class ManagedEventLog
    {
        private string LogName  = "CajaNueva";
        private string MachineName = ".";
        protected string Source = "";
        protected static string path = "";

        const int m_iEventLogSize = 2048;
        bool cnblockflag;

        private Exception ex;     
   
        /// <summary>
        /// A new array is built on each access. SourceStringsCount and the indexer in the loop
        /// therefore read separate copies of the same list.
        /// </summary>
        private static string[] SourceStrings
        {
            get
            {
                return new string[] {
    	                "CJDebug",
    	                "CJGPIB",
    	                "CJUSB",
    	                "CJVXI-11",
    	                "CJSocket0",
    	                "CJSocket1",
    	                "CJSocket2",
    	                "CJSocket3",
    	                "CJSocket4",
    	                "CJSocket5",
    	                "CJSocket6",
    	                "CJSocket7",
    	                "CJSocket8",
    	                "CJSocket9",
    	                "CajaLog",
    	                "CJEgParser",
    	                "CJMiddleTier",
    	                "CJHam",
    	                "CJGUI",
    	                "CJDC",
            };
            }
        }

        // Categories 
        public enum LogCategories
        {
            CATEGORY_STARTUP = 1,
            CATEGORY_CE = 2,
            CATEGORY_DE = 3,
            CATEGORY_EE = 4,
            CATEGORY_QE = 5,
            CATEGORY_GENERAL = 6,
            CATEGORY_DEBUG = 7,
            CATEGORY_EXTRA = 8
        };

        private static int SourceStringsCount
        {
            get
            {
                return SourceStrings.Length;
            }
        }

        // Defines a readonly Instance
        public static readonly ManagedEventLog Instance = new ManagedEventLog();

        /// <summary>
        /// The constructor is public, so every new instance runs the full delete and recreate
        /// again, not just Instance.
        /// </summary>
        public ManagedEventLog()
        {
            cnblockflag = false;

            ManagedEventLogInit();
        }

        public void ManagedEventLogInit()
        {
            string msgfilename = "\\ServiceLogMsgs.dll";
            // The message and category DLL is looked up in the current working directory, not next
            // to the executable. Event Viewer reads it from this registered path, so running from
            // another folder leaves entries without formatted text.
            path = System.IO.Directory.GetCurrentDirectory() + msgfilename;
  
            string EventLogName = this.LogName;

            // Delete and recreate event sources
            for (int i = 0; i < SourceStringsCount; i++)
            {
                string SourceString = SourceStrings[i];
                // A source that exists is always deleted first, so this check is false afterwards
                // and every source is created again with the current message DLL path. A failed
                // delete throws and stops the whole setup.
                if (EventLog.SourceExists(SourceString) == true)
                {
                    // Deletes the event source.
                    EventLog.DeleteEventSource(SourceString);
                }
                
                // This runs for every source after the delete above. If the source still exists it
                // is skipped, and its registry settings are left as they were.
                if (EventLog.SourceExists(SourceString) == false)
                {
                    // A source belongs to one log only. Creating the first source also creates the
                    // "CajaNueva" log if it is not there yet.
                    EventSourceCreationData eventSource = new EventSourceCreationData(SourceString, EventLogName);
                    eventSource.MachineName = MachineName;
                    eventSource.MessageResourceFile = path;

                    // Number of categories we have defined
                    eventSource.CategoryCount = 8;
                    eventSource.CategoryResourceFile = path;

                    EventLog.CreateEventSource(eventSource);
  
                    // The size and overflow rules are applied again after each source is created,
                    // so a 20-entry list sets them 20 times. This is needed because the log may
                    // only exist after the first CreateEventSource.
                    EventLog[] logs = EventLog.GetEventLogs(MachineName);
                    foreach (EventLog t in logs)
                    {
                        if (t.Log == LogName)
                        {
                            // Mono's event logs (MONO_EVENTLOG_TYPE) keep no size or overflow
                            // policy and refuse both settings; the log is then used as it is.
                            try
                            {
                            // MaximumKilobytes is in kilobytes, so 2048 gives a 2 MB log. Windows
                            // wants the size to be a multiple of 64 KB, and 2048 is 32 × 64.
                            t.MaximumKilobytes = m_iEventLogSize;
                            // With OverwriteAsNeeded the retention-days argument has no effect.
                            // The number only matters with OverwriteOlder.
                            t.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
                            }
                            catch (NotSupportedException)
                            {
                            }
                        }
                    }
                }
            }

            // Configure eventLog
            if (!EventLog.Exists(EventLogName))
            {
                string SourceString = "CJDebug";
                EventLog eventLog = new EventLog(EventLogName, MachineName, SourceString);
                eventLog.MaximumKilobytes = 1024;
                eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 1024);
            }
        }

        //The WriteToCajaNueva function will write a message to the Windows service log. 
        //This service log file can be seen in the Event Viewer under 
        //Application and Services Logs.

        //There is no public function WriteToCajaNueva, since it is not called from anywhere else.

        // Not thread safe
        private void WriteToCajaNueva(string message, EventLogEntryType elet)
        {
            if (cnblockflag == false)
            {
                object theLock = new object();
                try
                {
                    Monitor.Enter(theLock);

                    // must put this in try..catch so that when stress tests are done, we
                    // can ignore any failures to write to the Windows service log
                    try
                    {
                        // "CajaLog" is one of the SourceStrings, so this entry lands in the
                        // "CajaNueva" log. Event ID 100 and category 6 (CATEGORY_GENERAL) must
                        // exist in the message DLL to show as text.
                        EventLog.WriteEntry("CajaLog", message, elet, 100, (short)6);
                    }
                    catch (Exception e)
                    {
                        // Write failures are kept in ex and never rethrown, so the caller cannot
                        // tell that a message was lost.
                        ex = e;
                        // do nothing, can occur when Vector Star service is offline,
                        // which is OK for the regular mode of Vector Star.
                        // There are some other ways to check for the RSSVC service
                        // however this is the easiest.
                    }
                }
                finally
                {
                    Monitor.Exit(theLock);
                }
            }
        }

        public void WriteInfoToCajaNueva(string message)
        {
            if (this.cnblockflag == false)
            {
                object theLock = new object();
                try
                {
                    Monitor.Enter(theLock);
                    {
                        this.WriteToCajaNueva(message, EventLogEntryType.Information);
                    }
                }
                catch (Exception ex)
                {
                    this.ex = ex;
                }
                finally
                {
                    Monitor.Exit(theLock);
                }
            }
        }       
    }

    // A singleton class that sends messages to the windows
    // service logging, if it is running.
    public class ManagedServiceLog
    {
        private string LogName = "VectorStar";
        private string MachineName = ".";
        protected string Source = "";
        protected static string path = "";  

        const int m_iEventLogSize = 2048; 
        bool vsblockflag;

        // Event that is fired upon event log entry
        public event EventHandler NewServiceLogEntryEvent;

        private Exception ex; 

        // Categories 
        public enum LogCategories
        {
            CATEGORY_STARTUP = 1,
            CATEGORY_CE = 2,
            CATEGORY_DE = 3,
            CATEGORY_EE = 4,
            CATEGORY_QE = 5,
            CATEGORY_GENERAL = 6,
            CATEGORY_DEBUG = 7,
            CATEGORY_EXTRA = 8
        };

        // Defines the source strings, which are different
        // areas of Vector Star that can generate debug messages
        private static string[] SourceStrings
        {
            get
            {
                return new string[] {
	                "Debug",
	                "GPIB",
	                "USB",
	                "VXI-11",
	                "Socket0",
	                "Socket1",
	                "Socket2",
	                "Socket3",
	                "Socket4",
	                "Socket5",
	                "Socket6",
	                "Socket7",
	                "Socket8",
	                "Socket9",
	                "VectorLog",
	                "EgParser",
	                "MiddleTier",
	                "Ham",
	                "GUI",
	                "DC",
            };
            }
        }

        // Counts the number of sources
        private static int SourceStringsCount
        {
            get
            {
                return SourceStrings.Length;
            }
        } 

        // Defines a readonly Instance
        public static readonly ManagedServiceLog Instance = new ManagedServiceLog();
        
        /// <summary>
        /// The constructor is public, so every new instance runs the full delete and recreate
        /// again, not just Instance.
        /// </summary>
        public ManagedServiceLog()
        {
            vsblockflag = false;
            ManagedServiceLogInit();
        }   

        // This function creates the windows event logs for the VectorStar application, also
        // entering the event sources. Event sources are broken down into VXI-11, GPIB, Ham Server,
        // Vector Software, etc. IMPORTANT: The event source strings cannot contain any
        // special characters!!! (periods, backslashes, etc)
        public void ManagedServiceLogInit()
        {
            // Start by defining our path to the message DLL
            string msgfilename = "\\ServiceLogMsgs.dll";
            path = System.IO.Directory.GetCurrentDirectory() + msgfilename;

            // Next define our LogName
            string EventLogName = LogName;

            // Delete and recreate event sources
            for (int i = 0; i < SourceStringsCount; i++)
            {
                string SourceString = SourceStrings[i];
                if (EventLog.SourceExists(SourceString) == true)
                {
                    // Deletes the event source.
                    EventLog.DeleteEventSource(SourceString);
                }

                // Now Create the source
                if (EventLog.SourceExists(SourceString) == false)
                {
                    // A source name can be registered to only one log on a machine. These names
                    // must not clash with the "CJ" names used for "CajaNueva".
                    EventSourceCreationData eventSource = new EventSourceCreationData(SourceString, EventLogName);
                    eventSource.MachineName = MachineName;
                    eventSource.MessageResourceFile = path;

                    // Number of categories we have defined
                    eventSource.CategoryCount = 8;
                    eventSource.CategoryResourceFile = path;

                    EventLog.CreateEventSource(eventSource);

                    EventLog[] logs = EventLog.GetEventLogs(MachineName);
                    foreach (EventLog t in logs)
                    {
                        if (t.Log == LogName)
                        {
                            // Mono's event logs (MONO_EVENTLOG_TYPE) keep no size or overflow
                            // policy and refuse both settings; the log is then used as it is.
                            try
                            {
                            // 2048 KB is 2 MB, which is a multiple of 64 KB as Windows requires.
                            t.MaximumKilobytes = m_iEventLogSize;
                            t.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
                            }
                            catch (NotSupportedException)
                            {
                            }
                        }
                    }
                }
            }

            // Configure eventLog
            if (!EventLog.Exists(EventLogName))
            {
                // This runs only if no source created the log. Unlike the other class, it uses
                // m_iEventLogSize.
                string SourceString = "Debug";
                EventLog eventLog = new EventLog(EventLogName, MachineName, SourceString);
                eventLog.MaximumKilobytes = m_iEventLogSize;
                eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
            }
        }

        // Writes a message to the windows service log under the "VectorLog" source.
        // Error entries also fire the NewServiceLogEntryEvent.
        //
        // This function is decoupled such that we only deal with ManagedEventLog
        // and ManagedServiceLog, and do not care about how the Windows Event Viewer works

        // Not thread safe
        // keep this private!!

        private void WriteToCajaNueva(string message, EventLogEntryType elet)
        {
            if (this.vsblockflag == false)
            {
                object theLock = new object();
                try
                {
                    Monitor.Enter(theLock);

                    // must put this in try..catch so that when stress tests are done, we
                    // can ignore any failures to write to the Windows service log
                    try
                    {
                        // "VectorLog" is registered under the "VectorStar" log by
                        // ManagedServiceLogInit. Event ID 100 and category 6 must exist in the
                        // message DLL.
                        EventLog.WriteEntry("VectorLog", message, elet, 100, (short)6);

                        // If our event type is an Error, then fire our event
                        if (NewServiceLogEntryEvent != null && elet == EventLogEntryType.Error)
                            NewServiceLogEntryEvent(this, System.EventArgs.Empty);
                    }
                    catch (Exception e)
                    {
                        // Write failures are kept in ex and never rethrown, so the caller cannot
                        // tell that a message was lost.
                        ex = e;
                        // do nothing, can occur when Vector Star service is offline,
                        // which is OK for the regular mode of Vector Star.
                        // There are some other ways to check for the RSSVC service
                        // however this is the easiest.
                    }
                }
                finally
                {
                    Monitor.Exit(theLock);
                }
            }
        }

        public void WriteInfoToCajaNueva(string message)
        {
            if (this.vsblockflag == false)
            {
                object theLock = new object();
                try
                {
                    Monitor.Enter(theLock);
                    {
                        this.WriteToCajaNueva(message, EventLogEntryType.Information);
                    }
                }
                catch (Exception ex)
                {
                    this.ex = ex;
                }
                finally
                {
                    Monitor.Exit(theLock);
                }
            }
        }

    }
}
