/*
 * Two singleton classes write entries to the Windows event log, each bound to one of two required
 * logs and to a fixed table of six source names. GetInstance refuses to build either class unless
 * both logs exist, and the private constructor then registers any missing sources so that later
 * static WriteEntry calls by source name can resolve. Public Write methods pick an entry type and
 * pass it to private helpers, which choose the source from a LogSources index or a fixed name. All
 * of them store exceptions in an ex field instead of throwing, and a block flag set by SuspendLog
 * and cleared by RestoreLog silences them. ManagedServiceLog also raises NewServiceLogEntryEvent
 * after error writes and after every raw GPIB write, and the two interfaces mirror the public
 * members of the two classes.
 */
namespace BrireZo
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Shared writer for the log named in LogName, using the six Instrument source names; unlike
    /// ManagedServiceLog it raises no event after a write.
    /// </summary>
    public class ManagedEventLog
    {
        /// <summary>
        /// Used as MaximumKilobytes, so each configured log is capped at 2048 KB, about 2 MB,
        /// before old entries are overwritten.
        /// </summary>
        private const int m_iEventLogSize = 2048;
        /// <summary>
        /// While true, every write and CajaClearLog return at once and the entry is dropped rather
        /// than queued; it starts false and only SuspendLog and RestoreLog change it.
        /// </summary>
        private bool cnblockflag;
        /// <summary>
        /// Each write or clear stores the exception it caught here instead of throwing it,
        /// replacing any earlier one, so callers never see a failure.
        /// </summary>
        private Exception ex;
        /// <summary>
        /// Target log for sources registered by ManagedEventLogInit and CreateManagedEventLog;
        /// GetInstance requires this log to exist already.
        /// </summary>
        private string LogName = "Molly";
        /// <summary>
        /// "." denotes the local computer to both EventLog and EventSourceCreationData.
        /// </summary>
        private string MachineName = ".";
        /// <summary>
        /// Records the source of the last handle built by CreateManagedEventLog.
        /// </summary>
        protected string Source = "";
        /// <summary>
        /// Static handle set by OrderManagedEventLog and cleared by CajaClearLog; until
        /// OrderManagedEventLog has run it is null, and CajaClearLog then fails into ex.
        /// </summary>
        private static EventLog Log = null;
        /// <summary>
        /// Resource dll path that ManagedEventLogInit builds from the current working directory,
        /// e.g. C:\App gives C:\App\ServiceLogMsgs.dll; new sources use it for messages and
        /// categories.
        /// </summary>
        protected static string path = "";
        /// <summary>
        /// Built by the first GetInstance call that passes the log check and returned unchanged by
        /// later calls.
        /// </summary>
        private static ManagedEventLog instance = null;

        /// <summary>
        /// The shared instance, as GetInstance hands it out.
        /// </summary>
        public static ManagedEventLog Instance
        {
            get
            {
                // Runs the full existence check on every read, so reading Instance can throw just
                // as GetInstance does.
                return GetInstance();
            }
        }

        /// <summary>
        /// Builds a new six-element array on each read; positions 0 to 5 match the first six
        /// LogSources values, so SOURCE_HAM (3) selects element 3.
        /// </summary>
        private static string[] SourceStrings
        {
            get
            {
                string[] strings = new string[6];
                strings[0] = "InstrumentDebug";
                strings[1] = "InstrumentLog";
                strings[2] = "InstrumentMiddleTier";
                strings[3] = "InstrumentHam";
                strings[4] = "InstrumentGUI";
                strings[5] = "InstrumentDC";
                return strings;
            }
        }

        /// <summary>
        /// Always 6, because SourceStrings always returns six names.
        /// </summary>
        private static int SourceStringsCount
        {
            get
            {
                return SourceStrings.Length;
            }
        }

        /// <summary>
        /// Both logs are checked on every call, even after the instance exists, so a log removed
        /// later makes every call throw a plain Exception.
        /// </summary>
        public static ManagedEventLog GetInstance()
        {
            if (!EventLog.Exists("ShockLine46500") || !EventLog.Exists("Molly"))
            {
                throw new Exception("The required eventLogs are not found on the system. Please try re-installing the application to correct the problem");
            }
            if (instance == null)
            {
                instance = new ManagedEventLog();
            }
            return instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way in; ManagedEventLogInit catches nothing, so a
        /// failure while registering sources propagates out of GetInstance.
        /// </summary>
        private ManagedEventLog()
        {
            this.cnblockflag = false;
            this.ManagedEventLogInit();
        }

        /// <summary>
        /// Registers src under LogName only when no log on the machine already owns it, then opens
        /// a handle bound to LogName with src as its source and applies the overflow and size
        /// settings. If src is already registered to another log, no registration happens and the
        /// handle still names LogName.
        /// </summary>
        private EventLog CreateManagedEventLog(string src)
        {
            if (!EventLog.SourceExists(src))
            {
                EventSourceCreationData data = new EventSourceCreationData(src, this.LogName);
                data.MachineName = this.MachineName;
                // path is set by ManagedEventLogInit, which the constructor always runs first.
                data.MessageResourceFile = path;
                // Eight categories, matching LogCategories values 1 to 8.
                data.CategoryCount = 8;
                data.CategoryResourceFile = path;
                EventLog.CreateEventSource(data);
                this.Source = src;
            }
            Log = new EventLog(this.LogName, this.MachineName, src);
            // Overwrite-as-needed drops the oldest entries once MaximumKilobytes is reached; the
            // retention-days argument applies only to OverwriteOlder, so the 0 here has no effect.
            Log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
            Log.MaximumKilobytes = m_iEventLogSize;
            if (Log != null)
            {
                this.Source = src;
            }
            return Log;
        }

        /// <summary>
        /// Erases every entry of the log behind the shared static Log handle; this does nothing
        /// while the log is suspended.
        /// </summary>
        public void CajaClearLog()
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    // Log must have been set by OrderManagedEventLog; a null handle or missing
                    // rights end in ex and nothing is cleared.
                    Log.Clear();
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// For each of the six names in SourceStrings that no log owns yet, registers the name
        /// under LogName with the message dll as its resource. Names already registered anywhere
        /// are left as they are. Because the method is public, calling it again recomputes path
        /// from whatever directory is current at that moment.
        /// </summary>
        public void ManagedEventLogInit()
        {
            path = Directory.GetCurrentDirectory() + @"\ServiceLogMsgs.dll";
            string logName = this.LogName;
            for (int i = 0; i < SourceStringsCount; i++)
            {
                string source = SourceStrings[i];
                if (!EventLog.SourceExists(source))
                {
                    EventSourceCreationData creationData = new EventSourceCreationData(source, logName);
                    creationData.MachineName = this.MachineName;
                    creationData.MessageResourceFile = path;
                    creationData.CategoryCount = 8;
                    creationData.CategoryResourceFile = path;
                    EventLog.CreateEventSource(creationData);
                }
            }
            if (!EventLog.Exists(logName))
            {
                // The settings object is bound to the debug source, element 0 of SourceStrings,
                // and is dropped when the method ends.
                string sourceName = "InstrumentDebug";
                EventLog log = new EventLog(logName, this.MachineName, sourceName);
                log.MaximumKilobytes = m_iEventLogSize;
                log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
            }
        }

        /// <summary>
        /// Stores the new handle in the shared static Log as well as returning it, so a later
        /// CajaClearLog clears the log this call opened; each call replaces the previous handle.
        /// </summary>
        public EventLog OrderManagedEventLog(string Source)
        {
            Log = this.CreateManagedEventLog(Source);
            return Log;
        }

        /// <summary>
        /// Only clears the flag; entries written while suspended are not replayed.
        /// </summary>
        public void RestoreLog()
        {
            this.cnblockflag = false;
        }

        /// <summary>
        /// Makes every write and clear a no-op until RestoreLog is called.
        /// </summary>
        public void SuspendLog()
        {
            this.cnblockflag = true;
        }

        /// <summary>
        /// Checks the flag and then calls WriteMsgFromSource, which checks it again; e.g. src CAL
        /// has value 2, so the Error entry goes out under SourceStrings[2].
        /// </summary>
        public void WriteErrorFromSource(LogSources src, string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteMsgFromSource(src, message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Error entry through WriteToCajaNueva, which always uses the element-1 source name and
        /// category 6.
        /// </summary>
        public void WriteErrorToCajaNueva(string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToCajaNueva(message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Error entry through WriteToDebug, which uses the element-0 source name and category 7,
        /// CATEGORY_DEBUG.
        /// </summary>
        public void WriteErrorToDebug(string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToDebug(message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Information counterpart of WriteErrorFromSource, with the same indexing by src.
        /// </summary>
        public void WriteInfoFromSource(LogSources src, string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteMsgFromSource(src, message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Information counterpart of WriteErrorToCajaNueva.
        /// </summary>
        public void WriteInfoToCajaNueva(string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToCajaNueva(message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Information counterpart of WriteErrorToDebug.
        /// </summary>
        public void WriteInfoToDebug(string message)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToDebug(message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Casts src to int to index SourceStrings, so only values 0 to 5 are valid; any other
        /// value throws IndexOutOfRangeException, which lands in ex, and no entry is written.
        /// </summary>
        private void WriteMsgFromSource(LogSources src, string message, EventLogEntryType elet)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    // The static WriteEntry writes to whichever log the source is registered
                    // under, with event ID 100 and category 6, CATEGORY_GENERAL.
                    EventLog.WriteEntry(SourceStrings[(int)src], message, elet, 100, 6);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Source name is the literal that matches SourceStrings[1]; the category is fixed at 6.
        /// </summary>
        private void WriteToCajaNueva(string message, EventLogEntryType elet)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLog.WriteEntry("InstrumentLog", message, elet, 100, 6);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        private void WriteToDebug(string message, EventLogEntryType elet)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    // Category 7 is CATEGORY_DEBUG, so debug entries can be filtered apart from
                    // the general ones.
                    EventLog.WriteEntry("InstrumentDebug", message, elet, 100, 7);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Writes raw bytes from a caller that passes plain numbers: type is cast directly to
        /// EventLogEntryType (1 Error, 2 Warning, 4 Information, 8 SuccessAudit, 16 FailureAudit),
        /// src indexes SourceStrings and must be 0 to 5, and category is passed as given. Any
        /// out-of-range value or a null message throws inside the try and ends in ex.
        /// </summary>
        public void WriteToCajaNuevaGPIB(byte[] message, short src, short type, short category)
        {
            if (!this.cnblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLogEntryType type2 = (EventLogEntryType)type;
                    string source = SourceStrings[src];
                    // ASCII decoding turns bytes above 127 into '?', e.g. { 0x4F, 0x4B } becomes
                    // "OK".
                    string data = Encoding.ASCII.GetString(message);
                    EventLog.WriteEntry(source, data, type2, 100, category);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Category numbers for the category resource file, 1 to 8 to match CategoryCount 8; this
        /// class itself passes only 6 and 7.
        /// </summary>
        public enum LogCategories
        {
            CATEGORY_CE = 2,
            CATEGORY_DE = 3,
            CATEGORY_DEBUG = 7,
            CATEGORY_EE = 4,
            CATEGORY_EXTRA = 8,
            CATEGORY_GENERAL = 6,
            CATEGORY_QE = 5,
            CATEGORY_STARTUP = 1
        }

        /// <summary>
        /// The first six values are indexes into SourceStrings, and the other names are aliases
        /// sharing those values. Two aliases of one value cannot appear as separate cases in one
        /// switch, e.g. CAL and MiddleTier are both 2.
        /// </summary>
        public enum LogSources
        {
            SOURCE_DEBUG = 0,
            SOURCE_DISPLAY = 5,
            SOURCE_GUIMAIN = 4,
            SOURCE_HAM = 3,
            SOURCE_MIDDLETIER = 2,
            SOURCE_VECTORSTAR = 1,

            // The names the callers use, each on the source of its layer.
            // Applications and their files: the Log source.
            SolriFenApp = SOURCE_VECTORSTAR,
            Operatinghours = SOURCE_VECTORSTAR,
            LOG_FILE = SOURCE_VECTORSTAR,
            // Middle tier (009) and the layers that report through it.
            MiddleTier = SOURCE_MIDDLETIER,
            Middletier = SOURCE_MIDDLETIER,
            MidTier = SOURCE_MIDDLETIER,
            LOG_MIDDLE_TIER = SOURCE_MIDDLETIER,
            LOG_MT = SOURCE_MIDDLETIER,
            LogSrcMT = SOURCE_MIDDLETIER,
            LogSourceMiddleTier = SOURCE_MIDDLETIER,
            MessageToScreenLog = SOURCE_MIDDLETIER,
            SoftwareSource = SOURCE_MIDDLETIER,
            CAL = SOURCE_MIDDLETIER,
            IndepTM = SOURCE_MIDDLETIER,
            // DSP and hardware interface (008, 010).
            RT = SOURCE_HAM,
            Mobius = SOURCE_HAM,
            MobiusDrivers = SOURCE_HAM,
            MOBIUS_DRIVER = SOURCE_HAM,
            MobiusDataFilter = SOURCE_HAM,
            krakatoaMobius = SOURCE_HAM,
            Device = SOURCE_HAM,
            System = SOURCE_HAM,
            VNA = SOURCE_HAM,
            AmalfiCom = SOURCE_HAM,
            // GUI (007).
            GUIMain = SOURCE_GUIMAIN,
            GUImain = SOURCE_GUIMAIN,
            APP_GUI_MAIN = SOURCE_GUIMAIN,
            AC_ApplicationGUI = SOURCE_GUIMAIN,
            ToolBar = SOURCE_GUIMAIN,
            ANDEG = SOURCE_GUIMAIN,
            OPTIONS = SOURCE_GUIMAIN,
            SPECTRUM_EXPLORER_APPLICATION = SOURCE_GUIMAIN,
            LogSource4 = SOURCE_GUIMAIN,
            Common = SOURCE_GUIMAIN,
            // Display controls (019).
            D3DControls = SOURCE_DISPLAY
        }
    }

    /// <summary>
    /// Same singleton layout as ManagedEventLog, but bound to the other required log with its own
    /// six source names. After writes it raises NewServiceLogEntryEvent, so subscribers learn that
    /// an entry was written.
    /// </summary>
    public class ManagedServiceLog
    {
        private const int m_iEventLogSize = 2048;
        /// <summary>
        /// Same role as cnblockflag: while true, writes and clears are dropped, and only SuspendLog
        /// and RestoreLog change it.
        /// </summary>
        private bool vsblockflag;
        /// <summary>
        /// Delegate behind NewServiceLogEntryEvent; it is raised with this instance and
        /// EventArgs.Empty, so handlers receive no message text and must read the log to see what
        /// was written.
        /// </summary>
        private EventHandler newServiceLogEntry;
        private Exception ex;
        /// <summary>
        /// The other log that GetInstance requires; all sources registered here go under it.
        /// </summary>
        private string LogName = "ShockLine46500";
        private string MachineName = ".";
        protected string Source = "";
        /// <summary>
        /// Static handle set by OrderManagedServiceLog and used by CajaClearLog; it is null before
        /// the first OrderManagedServiceLog call.
        /// </summary>
        private static EventLog Log = null;
        protected static string path = "";
        private static ManagedServiceLog instance = null;

        /// <summary>
        /// The shared instance, as GetInstance hands it out.
        /// </summary>
        public static ManagedServiceLog Instance
        {
            get
            {
                return GetInstance();
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do not
        /// lose handlers.
        /// </summary>
        public event EventHandler NewServiceLogEntryEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.newServiceLogEntry = (EventHandler)Delegate.Combine(this.newServiceLogEntry, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.newServiceLogEntry = (EventHandler)Delegate.Remove(this.newServiceLogEntry, value);
            }
        }

        /// <summary>
        /// Six names whose positions match the first six LogSources values, the same way as in
        /// ManagedEventLog.
        /// </summary>
        private static string[] SourceStrings
        {
            get
            {
                string[] strings = new string[6];
                strings[0] = "ShockLineDebug";
                strings[1] = "ShockLineLog";
                strings[2] = "ShockLineController";
                strings[3] = "ShockLineHam";
                strings[4] = "ShockLineGUI";
                strings[5] = "ShockLineDC";
                return strings;
            }
        }

        private static int SourceStringsCount
        {
            get
            {
                return SourceStrings.Length;
            }
        }

        /// <summary>
        /// Same check as ManagedEventLog.GetInstance: both logs must exist on every call, or a
        /// plain Exception is thrown.
        /// </summary>
        public static ManagedServiceLog GetInstance()
        {
            if (!EventLog.Exists("ShockLine46500") || !EventLog.Exists("Molly"))
            {
                throw new Exception("The required eventLogs are not found on the system. Please try re-installing the application to correct the problem");
            }
            if (instance == null)
            {
                instance = new ManagedServiceLog();
            }
            return instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way in; source registration failures propagate out
        /// of it.
        /// </summary>
        private ManagedServiceLog()
        {
            this.vsblockflag = false;
            this.ManagedServiceLogInit();
        }

        /// <summary>
        /// Registers src under this class's LogName only if no log already owns it, then replaces
        /// the shared static Log with a handle capped at 2048 KB that overwrites as needed.
        /// </summary>
        private EventLog CreateManagedServiceLog(string src)
        {
            if (!EventLog.SourceExists(src))
            {
                EventSourceCreationData data = new EventSourceCreationData(src, this.LogName);
                data.MachineName = this.MachineName;
                data.MessageResourceFile = path;
                data.CategoryCount = 8;
                data.CategoryResourceFile = path;
                EventLog.CreateEventSource(data);
                this.Source = src;
            }
            Log = new EventLog(this.LogName, this.MachineName, src);
            Log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
            Log.MaximumKilobytes = m_iEventLogSize;
            if (Log != null)
            {
                this.Source = src;
            }
            return Log;
        }

        /// <summary>
        /// Clears the log behind the static handle; OrderManagedServiceLog must have run first, or
        /// the null handle fails into ex.
        /// </summary>
        public void CajaClearLog()
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    Log.Clear();
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Registers any of the six source names that no log owns under LogName, with path
        /// recomputed from the current working directory.
        /// </summary>
        public void ManagedServiceLogInit()
        {
            path = Directory.GetCurrentDirectory() + @"\ServiceLogMsgs.dll";
            string logName = this.LogName;
            for (int i = 0; i < SourceStringsCount; i++)
            {
                string source = SourceStrings[i];
                if (!EventLog.SourceExists(source))
                {
                    EventSourceCreationData creationData = new EventSourceCreationData(source, logName);
                    creationData.MachineName = this.MachineName;
                    creationData.MessageResourceFile = path;
                    creationData.CategoryCount = 8;
                    creationData.CategoryResourceFile = path;
                    EventLog.CreateEventSource(creationData);
                }
            }
            if (!EventLog.Exists(logName))
            {
                string sourceName = "ShockLineDebug";
                EventLog log = new EventLog(logName, this.MachineName, sourceName);
                log.MaximumKilobytes = m_iEventLogSize;
                log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, m_iEventLogSize);
            }
        }

        /// <summary>
        /// Stores the handle in the shared static Log, so CajaClearLog afterwards clears this log.
        /// </summary>
        public EventLog OrderManagedServiceLog(string Source)
        {
            Log = this.CreateManagedServiceLog(Source);
            return Log;
        }

        public void RestoreLog()
        {
            this.vsblockflag = false;
        }

        public void SuspendLog()
        {
            this.vsblockflag = true;
        }

        /// <summary>
        /// The flag is checked here and again in WriteMsgFromSource; the Error type makes
        /// subscribers hear about the entry.
        /// </summary>
        public void WriteErrorFromSource(LogSources src, string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteMsgFromSource(src, message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Error entry through WriteToCajaNueva, with the element-1 source name and category 6.
        /// </summary>
        public void WriteErrorToCajaNueva(string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToCajaNueva(message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        public void WriteErrorToDebug(string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToDebug(message, EventLogEntryType.Error);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Information entries go through the same path but never raise NewServiceLogEntryEvent.
        /// </summary>
        public void WriteInfoFromSource(LogSources src, string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteMsgFromSource(src, message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        public void WriteInfoToCajaNueva(string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToCajaNueva(message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        public void WriteInfoToDebug(string message)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    this.WriteToDebug(message, EventLogEntryType.Information);
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// The event fires only for Error entries and only after WriteEntry returns. A handler that
        /// throws is caught here too, so later handlers in the chain are skipped and the caller
        /// sees nothing.
        /// </summary>
        private void WriteMsgFromSource(LogSources src, string message, EventLogEntryType elet)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLog.WriteEntry(SourceStrings[(int)src], message, elet, 100, 6);
                    if ((this.newServiceLogEntry != null) && (elet == EventLogEntryType.Error))
                    {
                        this.newServiceLogEntry(this, EventArgs.Empty);
                    }
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Element-1 source name with category 6; error writes notify subscribers the same way as
        /// WriteMsgFromSource.
        /// </summary>
        private void WriteToCajaNueva(string message, EventLogEntryType elet)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLog.WriteEntry("ShockLineLog", message, elet, 100, 6);
                    if ((this.newServiceLogEntry != null) && (elet == EventLogEntryType.Error))
                    {
                        this.newServiceLogEntry(this, EventArgs.Empty);
                    }
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Element-0 source name with category 7; the event is raised for errors only.
        /// </summary>
        private void WriteToDebug(string message, EventLogEntryType elet)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLog.WriteEntry("ShockLineDebug", message, elet, 100, 7);
                    if ((this.newServiceLogEntry != null) && (elet == EventLogEntryType.Error))
                    {
                        this.newServiceLogEntry(this, EventArgs.Empty);
                    }
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Same numeric mapping as ManagedEventLog.WriteToCajaNuevaGPIB, but here the event fires
        /// after every successful write, Information included, unlike the other write paths.
        /// </summary>
        public void WriteToCajaNuevaGPIB(byte[] message, short src, short type, short category)
        {
            if (!this.vsblockflag)
            {
                object syncObject = new object();
                Monitor.Enter(syncObject);
                try
                {
                    EventLogEntryType type2 = (EventLogEntryType)type;
                    string source = SourceStrings[src];
                    string data = Encoding.ASCII.GetString(message);
                    EventLog.WriteEntry(source, data, type2, 100, category);
                    if (this.newServiceLogEntry != null)
                    {
                        this.newServiceLogEntry(this, EventArgs.Empty);
                    }
                }
                catch (Exception exception1)
                {
                    this.ex = exception1;
                }
                finally
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        /// <summary>
        /// Same category numbers as ManagedEventLog.LogCategories, as a separate type.
        /// </summary>
        public enum LogCategories
        {
            CATEGORY_CE = 2,
            CATEGORY_DE = 3,
            CATEGORY_DEBUG = 7,
            CATEGORY_EE = 4,
            CATEGORY_EXTRA = 8,
            CATEGORY_GENERAL = 6,
            CATEGORY_QE = 5,
            CATEGORY_STARTUP = 1
        }

        /// <summary>
        /// A separate type from ManagedEventLog.LogSources, with fewer aliases; a value from one
        /// must be cast before it is used with the other class.
        /// </summary>
        public enum LogSources
        {
            SOURCE_DEBUG = 0,
            SOURCE_DISPLAY = 5,
            SOURCE_GUIMAIN = 4,
            SOURCE_HAM = 3,
            SOURCE_MIDDLETIER = 2,
            SOURCE_VECTORSTAR = 1,

            // The names the callers use, each on the source of its layer.
            ApplicationLogSource = SOURCE_VECTORSTAR,
            Instrument = SOURCE_VECTORSTAR,
            RUNTIME_INFO = SOURCE_VECTORSTAR,
            Middletier = SOURCE_MIDDLETIER,
            IndepTM = SOURCE_MIDDLETIER,
            LibraryInterface = SOURCE_HAM,
            GUIMain = SOURCE_GUIMAIN
        }
    }

    /// <summary>
    /// Same signatures as ManagedEventLog's clear, order and write members; without RestoreLog and
    /// SuspendLog, code holding only this interface cannot silence the log.
    /// </summary>
    public interface IManagedEventLog
    {
        void CajaClearLog();
        EventLog OrderManagedEventLog(string Source);
        void WriteErrorFromSource(ManagedEventLog.LogSources src, string message);
        void WriteErrorToCajaNueva(string message);
        void WriteErrorToDebug(string message);
        void WriteInfoFromSource(ManagedEventLog.LogSources src, string message);
        void WriteInfoToCajaNueva(string message);
        void WriteInfoToDebug(string message);
        void WriteToCajaNuevaGPIB(byte[] message, short src, short type, short category);
    }

    /// <summary>
    /// Adds the entry event and the suspend and restore pair to the same set of write members as
    /// IManagedEventLog.
    /// </summary>
    public interface IManagedServiceLog
    {
        event EventHandler NewServiceLogEntryEvent;

        void CajaClearLog();
        EventLog OrderManagedServiceLog(string Source);
        void RestoreLog();
        void SuspendLog();
        void WriteErrorFromSource(ManagedServiceLog.LogSources src, string message);
        void WriteErrorToCajaNueva(string message);
        void WriteErrorToDebug(string message);
        void WriteInfoFromSource(ManagedServiceLog.LogSources src, string message);
        void WriteInfoToCajaNueva(string message);
        void WriteInfoToDebug(string message);
        void WriteToCajaNuevaGPIB(byte[] message, short src, short type, short category);
    }
}
