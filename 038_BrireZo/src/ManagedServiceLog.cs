using System;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace BrireZo
{
    // Wrapper class for Microsoft System.Diagnostics .Net library
    // Designed for use with 120-30 Molly C/C++ code
    public class ManagedServiceLog
    {
        /// <summary>
        /// Handlers run synchronously on the writing thread, after the entry is written. Exceptions
        /// from a handler are caught and kept in ex, like write failures.
        /// </summary>
        public event EventHandler NewServiceLogEntryEvent = null;

        /// <summary>
        /// Each member is used as an index into SourceStrings, so the order here must match that
        /// array. For example, SOURCE_DISPLAY (5) selects "ShockLineDC".
        /// </summary>
        public enum LogSources
        {
            SOURCE_DEBUG = 0,
            SOURCE_VECTORSTAR,
            SOURCE_MIDDLETIER,
            SOURCE_HAM,
            SOURCE_GUIMAIN,
            SOURCE_DISPLAY
        }

        /// <summary>
        /// Numbering starts at 1, giving ids 1 to 8. That matches the CategoryCount of 8 registered
        /// for every source. GENERAL is 6 and DEBUG is 7.
        /// </summary>
        public enum LogCategories
        {
            CATEGORY_STARTUP = 1,
            CATEGORY_CE,
            CATEGORY_DE,
            CATEGORY_EE,
            CATEGORY_QE,
            CATEGORY_GENERAL,
            CATEGORY_DEBUG,
            CATEGORY_EXTRA
        }

        /// <summary>
        /// A new array is built on every read, so changes made to a returned array never reach
        /// later readers.
        /// </summary>
        private static string[] SourceStrings
        {
            get
            {
                string[] srcList = new String[6];
                srcList[0] = "ShockLineDebug";
                srcList[1] = "ShockLineLog";
                srcList[2] = "ShockLineController";
                srcList[3] = "ShockLineHam";
                srcList[4] = "ShockLineGUI";
                srcList[5] = "ShockLineDC";
                return srcList;
            }
        }

        private static int SourceStringsCount
        {
            get
            {
                return SourceStrings.Length;
            }
        }

        private string LogName = "ShockLine46500"; //An event log may contain multiple sources forinformation from different parts of a program. In this system, all sources go to the"ShockLine46500" log, and appear at the bottom of the list in Event Log with the other standardsystem and error logs.
        private string MachineName = ".";	//A dot is used to refer to the local machine, rather than typing the machine's actual name.
        private static EventLog Log = null;
        protected string Source = "";
        protected static string path = "";

        /// <summary>
        /// MaximumKilobytes counts in KB, so 2 * 1024 = 2048 KB. The value is also a multiple of
        /// 64, as event log sizes must be.
        /// </summary>
        private const int m_iEventLogSize = (2 * 1024); //Log file is 2 MB

        private static ManagedServiceLog Instance = null;	// handle to our one instance of singleton class

        /// <summary>
        /// Source registration runs here. Any exception from it reaches the first GetInstance call,
        /// Instance stays null, and the next call tries again.
        /// </summary>
        private ManagedServiceLog()
        {
            vsblockflag = false;
            ManagedServiceLogInit();
        }

        // Creates the singleton instance by calling the private constructor
        public static ManagedServiceLog GetInstance()
        {
            if (Instance == null)
            {
                Instance = new ManagedServiceLog();
            }
            return Instance;
            
        }

        //暂停日志的标志
        bool vsblockflag = false;

        // 最后一次捕获的异常
        private System.Exception ex;


        // 记录到ShockLineLog事件源，错误时通知订阅者
        private void WriteToCajaNueva(string message, EventLogEntryType elet)
        {
            // While logging is suspended, messages are dropped rather than queued, and listeners
            // hear nothing.
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    // A failure is stored in ex, replacing any earlier one, and never reaches the
                    // caller.
                    try
                    {
                        // Every entry written by this class uses event ID 100.
                        EventLog.WriteEntry("ShockLineLog", message, elet, 100, (short)(LogCategories.CATEGORY_GENERAL));
                        // Listeners are notified only after WriteEntry succeeds and only for Error
                        // entries. Information entries never notify.
                        if ((NewServiceLogEntryEvent != null) && (elet == EventLogEntryType.Error))
                        {
                            NewServiceLogEntryEvent(this, EventArgs.Empty);
                        }
                    }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        // 写入信息到ShockLineLog事件中
        public void WriteInfoToCajaNueva(string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteToCajaNueva(message, EventLogEntryType.Information); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        // 写错误信息到ShockLineLog当中
        public void WriteErrorToCajaNueva(string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteToCajaNueva(message, EventLogEntryType.Error); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }


        //记录日志信息
        private void WriteToDebug(string message, EventLogEntryType elet)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try
                    {
                        EventLog.WriteEntry("ShockLineDebug", message, elet, 100, (short)(LogCategories.CATEGORY_DEBUG));
                        if ((NewServiceLogEntryEvent != null) && (elet == EventLogEntryType.Error))
                        {
                            NewServiceLogEntryEvent(this, EventArgs.Empty);
                        }
                    }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        // 向ShockLineDebug中写信息，信息的来源是调试
        public void WriteInfoToDebug(string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteToDebug(message, EventLogEntryType.Information); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        // 向ShockLineDebug中写错误
        public void WriteErrorToDebug(string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteToDebug(message, EventLogEntryType.Error); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }


        //向指定的来源写入信息
        private void WriteMsgFromSource(LogSources src, string message, EventLogEntryType elet)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try
                    {
                        // An enum value outside 0 to 5 makes this index throw, so nothing is
                        // written, no listener is told, and the exception ends up in ex.
                        EventLog.WriteEntry(SourceStrings[(int)src], message, elet, 100, (short)(LogCategories.CATEGORY_GENERAL));
                        if ((NewServiceLogEntryEvent != null) && (elet == EventLogEntryType.Error))
                        {
                            NewServiceLogEntryEvent(this, EventArgs.Empty);
                        }
                    }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        public void WriteInfoFromSource(LogSources src, string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteMsgFromSource(src, message, EventLogEntryType.Information); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        public void WriteErrorFromSource(LogSources src, string message)
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    try { WriteMsgFromSource(src, message, EventLogEntryType.Error); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }


        // 向event log ShockLine46500 中写信息
        public void WriteToCajaNuevaGPIB(byte[] message, short src, short type, short category)
        {
            if (!vsblockflag)
            {
                EventLogEntryType elet; //事件日志项类型
                object locker = new object();

                lock (locker)
                {
                    try
                    {
                        // type must be a defined EventLogEntryType value such as 1 (Error) or 4
                        // (Information). Any other value makes WriteEntry throw, and the entry is
                        // lost.
                        elet = (EventLogEntryType)type;
                        // src must be 0 to 5, the same indexes that LogSources uses.
                        String sSrc = SourceStrings[src];
                        // Every byte is decoded, including any trailing zero bytes. Bytes above
                        // 127 come out as '?'.
                        String sMessage = Encoding.ASCII.GetString(message);
                        // category is passed through unchanged and only names a category within 1
                        // to 8.
                        EventLog.WriteEntry(sSrc, sMessage, elet, 100, category);
                        // Unlike the other writers, this notifies listeners for every entry type,
                        // not only errors.
                        if (NewServiceLogEntryEvent != null)
                        {
                            NewServiceLogEntryEvent(this, EventArgs.Empty);
                        }
                    }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }


        // remove all entries from log
        public void CajaClearLog()
        {
            if (!vsblockflag)
            {
                object locker = new object();

                lock (locker)
                {
                    // Log is set only by OrderManagedServiceLog, so before that call this throws
                    // and the exception is kept in ex. All sources share one log, so clearing
                    // removes entries from every source.
                    try { Log.Clear(); }
                    catch (System.Exception e) { ex = e; }
                }
            }
        }

        /// <summary>
        /// This blocks CajaClearLog and event notifications as well as every write.
        /// </summary>
        public void SuspendLog()
        {
            vsblockflag = true;
        }

        public void RestoreLog()
        {
            vsblockflag = false;
        }


        public void ManagedServiceLogInit()
        {
            // The message file is looked for in the current working directory, so the process must
            // start in the folder that holds ServiceLogMsgs.dll.
            path = Directory.GetCurrentDirectory() + "\\ServiceLogMsgs.dll";

            string ShockLogName = LogName;

            //The "NIVNA" event log was created in a previous version of the software,
            //so it needs to be deleted.
            if (EventLog.Exists(@"NIVNA"))
            {
                EventLog.Delete(@"NIVNA");
            }

            //create all the log sources
            string source;
            // Deleting and creating sources needs administrator rights. Nothing in this method
            // catches the resulting exceptions.
            for (int i = 0; i < SourceStringsCount; i++)
            {
                source = SourceStrings[i];
                // Deleting first makes each start register the source again, bound to this log and
                // to the path above, even if it was registered to another log before.
                if (EventLog.SourceExists(source)) EventLog.DeleteEventSource(source);
                if (!EventLog.SourceExists(source))
                {
                    EventSourceCreationData EventSource = new EventSourceCreationData(source, ShockLogName);

                    // should the logs be on this computer or on a remote machine?
                    EventSource.MachineName = MachineName;

                    // associate the log message file with the source
                    EventSource.MessageResourceFile = path;

                    //create categories
                    EventSource.CategoryCount = 8; //need to match the number of categories in .rc files (msgs.bin)
                    EventSource.CategoryResourceFile = path;

                    // The first registration also creates the log if it does not exist yet.
                    EventLog.CreateEventSource(EventSource);

                    // FINALLY, create the event log
                    EventLog[] liShockLineLogs = EventLog.GetEventLogs(MachineName);
                    foreach (EventLog log in liShockLineLogs)
                    {
                        if (log.Log == LogName)
                        {
                            // Size and policy are reapplied after each source, six times per
                            // start. The second argument of ModifyOverflowPolicy is a retention in
                            // days, and OverwriteAsNeeded ignores it.
                            log.MaximumKilobytes = m_iEventLogSize;
                            log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
                        }
                    }
                }
            }

            //Open the event log
            if (!EventLog.Exists(ShockLogName))
            {
                source = "ShockLineDebug";
                EventLog newLog = new EventLog(ShockLogName, MachineName, source);
                newLog.MaximumKilobytes = m_iEventLogSize;
                newLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
            }
        }


        /// <summary>
        /// Registers src to this log if needed, then opens the log through it with a 2048 KB cap.
        /// The retention of 0 days is ignored under OverwriteAsNeeded. The result replaces the
        /// static Log used by CajaClearLog.
        /// </summary>
        private EventLog CreateManagedServiceLog(string src)
        {
            //Create the source, if it does not already exist.
            if (!EventLog.SourceExists(src))
            {
                EventSourceCreationData ShockLogSource =
                        new EventSourceCreationData(src, LogName);

                // should the logs be on this computer or on a remote machine?
                ShockLogSource.MachineName = MachineName;

                // associate the log message file with the sources
                ShockLogSource.MessageResourceFile = path;

                //create categories
                ShockLogSource.CategoryCount = 8; //need to match the number of categories in .rc files (msgs.bin)
                ShockLogSource.CategoryResourceFile = path;

                EventLog.CreateEventSource(ShockLogSource);
                Source = src;
            }

            // FINALLY, create the event log						  
            Log = new EventLog(LogName, MachineName, src);

            // Overflow means we've exceeded our allocated size.
            Log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);

            //it's cleaner to measure our memory in multiples of 1024
            Log.MaximumKilobytes = m_iEventLogSize;

            if (Log != null)
            {
                Source = src;
            }
            return Log;
        }

        /// <summary>
        /// The parameter hides the Source field. The returned log is also the one CajaClearLog
        /// clears afterwards.
        /// </summary>
        public EventLog OrderManagedServiceLog(string Source)
        {
            Log = CreateManagedServiceLog(Source);
            return Log;
        }

    }
}
