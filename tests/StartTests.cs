using System;
using System.Diagnostics;
using System.IO;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using SolriFen.DisplayComponents;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TextBoxComponents;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The main program's start in simulation mode, through its own pieces as MainForm joins them
    /// (PerformAndReport): the factory's system control for the chosen model, started, then the
    /// display controller, the table and dialog controller and the soft-key menu controller. The GUI
    /// logs through BrireZo's ManagedEventLog, so the test gets a Mono local event-log store with the
    /// installed logs, as PalTests does. The store is set for the whole process.
    /// </summary>
    [Collection("Simulated instrument")]
    public class StartTests : IDisposable
    {
        private readonly ISystemControl sysCtrl;
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        public StartTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            Directory.CreateDirectory(store);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");
        }

        public void Dispose()
        {
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        [Fact]
        public void StartJoinsDisplayTablesAndMenusOfTheSimulatedModel()
        {
            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            Assert.True(sysCtrl.IsSimulationMode);
            Assert.Equal(MTEnum.ValleNor.MS46522, sysCtrl.ValleNor);
            // The status bar follows the trigger mode, so the model's system control has a trigger.
            Assert.NotNull(sysCtrl.Trigger);
            sysCtrl.StartSystem();
            IChannelCollection channels = sysCtrl.ChannelCollection;

            var display = new DisplayController(factory);
            display.MTChannels = channels;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            Assert.NotEmpty(display.DisplayControls);
            Assert.Same(channels[MTEnum.ChannelEnum.ChannelA], display.DisplayControls[0].MTChannel);

            // A sweep completes: the channel's display trace shows the swept S11 of the simulated
            // receivers (-20 dB at each point), as the start's commit makes the sweep run.
            sysCtrl.InitializationPhase = false;
            channels.ActiveChannel.CurrentApplication.Commit();
            IFinalData shown = display.DisplayControls[0].DisplayChannel.TraceCollection.ActiveTrace.TraceData;
            int points = channels.ActiveChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints;
            Predicate<float> s11dB = v => Math.Abs(v + 20f) < 0.01f;
            for (int i = 0; i < 100 && !(shown != null && shown.Count == points && shown.RealValues.TrueForAll(s11dB)); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(points, shown.Count);
            // A snapshot: the sweep thread refills the list while it is read.
            Assert.All(shown.RealValues.ToArray(), v => Assert.InRange(v, -20.01f, -19.99f));

            // Every dialog is built up front, as the start does.
            var tables = new TableDialogController(factory);
            tables.DisplayController = display;
            tables.Channels = channels;
            tables.TableControl = new TableController(factory);
            tables.DialogControl.SystemControl = sysCtrl;
            tables.TableControl.SystemControl = sysCtrl;
            tables.InitializeController();
            Assert.True(tables.DialogControl.DialogCollection.ContainsKey("AboutDialog"));

            var menus = new MenuController(factory);
            // MainForm, in the same assembly, sets the internal display controller.
            typeof(MenuController).GetProperty("DisplayController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menus, display);
            menus.SystemControl = sysCtrl;
            menus.Channels = channels;
            menus.TableDialogController = tables;
            menus.NumericTextBoxStrip = new TextBoxToolStrip();
            menus.InitializeController();
            Assert.Equal("MainMenu", menus.TopicString);
            Assert.True(menus.MenuCollection.ContainsKey("MainMenu"));
            // This model's own marker menus.
            Assert.IsType<SolriFen.MenuComponents.KrakatoaMenus.MarkerMenuKrakatoa>(menus["MarkerMenu"]);
        }
    }
}
