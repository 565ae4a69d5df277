/*
 * Covers the event-log jobs, the operating-hours counter, the autocal switches and an install
 * action. EventLogTests points Mono's event-log store at a fresh temporary directory through
 * MONO_EVENTLOG_TYPE in its constructor and restores the old value in Dispose, so every test
 * starts with no logs. OperatingHoursTests runs the counter's private timer handler by reflection,
 * then reads the count back over IPC remoting and from the saved files, and unregisters the
 * channel afterwards. The remaining tests check failure paths: a COM port that cannot be opened
 * and an install script that is absent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The event-log jobs, run against Mono's local event logs (MONO_EVENTLOG_TYPE=local:dir),
    /// one fresh directory per test. Mono reads the variable at every event-log call.
    /// </summary>
    [Collection("EventLog")]
    public class EventLogTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can put back whatever was set before. A null value
        /// removes the variable again.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        /// <summary>
        /// The GUID gives each test instance its own directory, so entries from one test never show
        /// in another.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        public EventLogTests()
        {
            Directory.CreateDirectory(store);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            // Deletion is best effort: an IOException leaves the directory behind instead of
            // failing the test.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        internal static int RunMono(string exe)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            // The path is quoted so that a base directory with spaces stays a single argument to
            // mono.
            using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + path + "\"") { UseShellExecute = false }))
            {
                // The wait is capped at 60 seconds, so a child that hangs fails the assert instead
                // of blocking the run.
                Assert.True(p.WaitForExit(60000), exe + " kept running");
                return p.ExitCode;
            }
        }

        private static EventLogEntry[] Entries(string log)
        {
            // A new EventLog is opened on each call, so the entries reflect what the store holds
            // at that moment.
            return new EventLog(log).Entries.Cast<EventLogEntry>().ToArray();
        }

        [Fact]
        public void EventLogCreatorWritesOneMessageToEachOfItsLogs()
        {
            // Its own process, as it is started; it inherits MONO_EVENTLOG_TYPE from this one.
            Assert.Equal(0, RunMono("EventLogCreator.exe"));

            Assert.Contains(Entries("CajaNueva"), e => e.Source == "CajaLog"
                && e.Message == "ManagedEventLog Test Message from the EventLogCreator app");
            Assert.Contains(Entries("VectorStar"), e => e.Source == "VectorLog"
                && e.Message == "ManagedServiceLog Test Message from the EventLogCreator app");
        }

        [Fact]
        public void ManagedEventLogWritesUnderTheCallersSource()
        {
            // The installer's part: both logs exist before the application logs.
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            // The store is empty for every test, so the sources must be created here.
            // ManagedEventLogRefusesWithoutTheInstalledLogs relies on them being absent.
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");

            BrireZo.ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUIMain, "gui error");
            BrireZo.ManagedEventLog.Instance.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Operatinghours, "hours info");

            EventLogEntry[] molly = Entries("Molly");
            // Both entries land in the Molly log under different sources: GUIMain writes as
            // InstrumentGUI and Operatinghours as InstrumentLog. Each carries the entry type of
            // the Write method that was called.
            Assert.Contains(molly, e => e.Source == "InstrumentGUI" && e.Message == "gui error" && e.EntryType == EventLogEntryType.Error);
            Assert.Contains(molly, e => e.Source == "InstrumentLog" && e.Message == "hours info" && e.EntryType == EventLogEntryType.Information);
        }

        [Fact]
        public void ManagedEventLogRefusesWithoutTheInstalledLogs()
        {
            // xUnit's Assert.Throws matches the exact type only, so GetInstance must throw a plain
            // Exception and not a subclass.
            Exception ex = Assert.Throws<Exception>(() => BrireZo.ManagedEventLog.GetInstance());
            Assert.Contains("re-installing", ex.Message);
        }
    }

    public class OperatingHoursTests
    {
        /// <summary>
        /// The IPC port name and object URI that the client proxy connects to.
        /// </summary>
        private const string Url = "ipc://VectorStar/OperatingTimeRemoteObject.rem";

        private static void DeleteTwins()
        {
            // The same names the program's Serializer builds.
            File.Delete(Application.StartupPath + @"\operatinghours1.bin");
            File.Delete(Application.StartupPath + @"\operatinghours2.bin");
        }

        [Fact]
        public void CountsPersistsReloadsAndServesItsTimeOverIpc()
        {
            // Deleting the saved files first makes the count start from zero. Deleting them again
            // in finally keeps them from carrying into the next run.
            DeleteTwins();
            // timer1_Tick is a private instance method, so it is fetched by reflection and invoked
            // with a null sender.
            MethodInfo tick = typeof(operatinghours.Operating).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            var form = new operatinghours.Operating();
            try
            {
                // Twelve half minutes: the count, and the program's own save of it.
                for (int i = 0; i < 12; i++)
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                // Twelve ticks of thirty seconds give 12 × 30 = 360.
                Assert.Equal(360UL, operatinghours.Operating.sd.OperatingSeconds);

                // GetObject only builds a proxy. The call on the next line is what reaches the
                // object the form serves.
                var client = (OHsharedll.IOHOperatingTime)Activator.GetObject(typeof(OHsharedll.IOHOperatingTime), Url);
                Assert.Equal(360UL, client.OHGetOperatingTime());

                // A second start finds this one answering and ends without a window.
                Assert.Equal(0, EventLogTests.RunMono("OperatingHours.exe"));

                var serializer = new operatinghours.Operating.Serializer();
                Assert.True(serializer.IsFileExist());
                operatinghours.Operating.SerialData reloaded = serializer.FromStream();
                Assert.Equal(360UL, reloaded.OperatingSeconds);
                // The turn-on time must survive the save and reload unchanged, as well as the
                // count.
                Assert.Equal(operatinghours.Operating.sd.InitialTurnonTime, reloaded.InitialTurnonTime);
            }
            finally
            {
                // Done in finally so that a failed assert still releases the ipc channel name,
                // letting a later test register it again.
                ChannelServices.UnregisterChannel(ChannelServices.GetChannel("ipc"));
                form.Dispose();
                DeleteTwins();
            }
        }
    }

    public class AutoCalSwitchesTests
    {
        [Fact]
        public void SwitchCommandFailsWhenThePortCannotBeOpened()
        {
            // A port name that cannot be opened, so every switch command has to fail.
            var switches = new AC_SerialIO.AutoCalSwitches { ComPort = "COM-absent" };
            Exception ex = Assert.Throws<Exception>(() => switches.ACconnectThru1());
            Assert.Equal("Switch Connection Error in AutoCal.", ex.Message);
            // After the failed connect, the switch type remains -1 and the serial number remains
            // empty.
            Assert.Equal(-1, switches.getSwitchType());
            Assert.Equal("", switches.getSerialNumber());
        }
    }

    public class InstallActionTests
    {
        [Fact]
        public void InstallActionEndsQuietlyWhenItsScriptIsAbsent()
        {
            // Loaded by assembly name and run through its entry point with empty arguments. The
            // test passes only if no exception escapes.
            Assembly action = Assembly.Load("InstallActionEBORackMountBox");
            action.EntryPoint.Invoke(null, new object[] { new string[0] });
        }
    }
}
