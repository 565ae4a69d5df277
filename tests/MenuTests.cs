/*
 * Each test drives the soft-key menus and calibration dialogs as a user would, on top of the
 * shared simulated system control. The constructor points the event log at a private temporary
 * store and starts the system. It then wires the display controller, the table and dialog
 * controller, and the menu controller in that order, because each later one takes the earlier ones
 * as properties before its InitializeController call. Tests put the menu control on a shown Form.
 * They switch menus with ChangeActiveMenu or with simulated strip clicks, type numbers through
 * TextBoxValueChanged, and then check middle-tier objects or display text, often reaching private
 * members by reflection. Dispose takes the controls down and puts the event-log environment back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen;
using SolriFen.DisplayComponents;
using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TextBoxComponents;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The soft-key menus of the simulated model, as MainForm builds them (PerformAndReport): the
    /// display controller, the table and dialog controller, then the menu controller with the
    /// model's system control. Logs go to a Mono local event-log store, as in StartTests.
    /// </summary>
    [Collection("Simulated instrument")]
    public class MenuTests : IDisposable
    {
        private readonly ISystemControl sysCtrl;
        private readonly MenuController menus;
        private readonly DisplayController display;
        /// <summary>
        /// The variable's value before the constructor overwrote it. Dispose writes it back; a null
        /// there removes the variable again.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        /// <summary>
        /// A fresh Guid per test instance, so no two tests share an event-log directory.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        public MenuTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            Directory.CreateDirectory(store);
            // Has to be set before the EventLog calls below, which read the store location from
            // this variable.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            // Registers both sources and their logs in the empty store, so code that writes to
            // them finds them.
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");

            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            // The system is started before any controller takes its channel collection or
            // configuration.
            sysCtrl.StartSystem();
            display = new DisplayController(factory);
            display.MTChannels = sysCtrl.ChannelCollection;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            // Sizes the display for the configuration's maximum channel count.
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            var tables = new TableDialogController(factory);
            tables.DisplayController = display;
            tables.Channels = sysCtrl.ChannelCollection;
            // TableControl has to be assigned before the line that sets
            // TableControl.SystemControl, which dereferences it.
            tables.TableControl = new TableController(factory);
            tables.DialogControl.SystemControl = sysCtrl;
            tables.TableControl.SystemControl = sysCtrl;
            // Runs after every property is set, since initialization reads them.
            tables.InitializeController();
            menus = new MenuController(factory);
            // DisplayController is a non-public property of MenuController, so it is set by
            // reflection. It has to be in place before InitializeController below.
            typeof(MenuController).GetProperty("DisplayController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menus, display);
            menus.SystemControl = sysCtrl;
            menus.Channels = sysCtrl.ChannelCollection;
            menus.TableDialogController = tables;
            menus.NumericTextBoxStrip = new TextBoxToolStrip();
            menus.InitializeController();
            menus.MenuChanged += (sender, e) => { };
        }

        public void Dispose()
        {
            // The instrument sweeps on: the menus and display of this test leave its events.
            menus.Dispose();
            // Runs after menus.Dispose, reversing the order in which the constructor built the
            // controllers.
            display.Dispose();
            // The finalizer frees what the test left (its controls' fonts) now, while no other
            // thread draws: libgdiplus can free a font twice beside another thread's font calls.
            GC.Collect();
            // WaitForPendingFinalizers blocks until the finalizers queued by the collection above
            // have run.
            GC.WaitForPendingFinalizers();
            // Clears the static instance field of ManagedEventLog, so an instance cached against
            // this test's store does not outlive it.
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            // Recursive delete. An IOException (for example a log file still open) is ignored, so
            // cleanup never fails the test.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        private static IEnumerable<BaseRMenuItem> Items(IMenu menu)
        {
            // The cast throws for any IMenu that is not a BaseMenuControl. OfType skips strip
            // entries that are not soft keys.
            return ((BaseMenuControl)menu).rMenuStrip.Items.OfType<BaseRMenuItem>();
        }

        /// <summary>A click on a soft key, as the menu's strip raises it for a mouse click.</summary>
        private static void Click(IMenu menu, BaseRMenuItem item)
        {
            // OnItemClicked is protected on ToolStrip, so it is invoked by reflection on the
            // menu's strip to raise ItemClicked. DoEvents then pumps queued window messages so the
            // handlers' effects are visible to the next assert.
            typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(((BaseMenuControl)menu).rMenuStrip, new object[] { new ToolStripItemClickedEventArgs(item) });
            Application.DoEvents();
        }

        /// <summary>
        /// The Main Menu's soft keys and the soft keys of the menus they open, as the user sees them:
        /// every name a shown item switches to is a registered menu, and the click opens it.
        /// </summary>
        [Fact]
        public void EveryMenuAShownItemSwitchesToIsRegisteredAndOpens()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                // Control.Visible only reads true while every parent is shown, so the form must be
                // shown for the visibility asserts to mean anything.
                form.Show();
                var missing = new List<string>();
                // Only keys that are shown, flagged as opening a submenu, and carrying a submenu
                // name are followed.
                List<BaseRMenuItem> mainItems = Items(menus.MenuCollection["MainMenu"]).Where(i => i.Visible && i.ShowHasSubMenu && !string.IsNullOrEmpty(i.SubMenuName)).ToList();
                // Guards against a pass with nothing checked.
                Assert.NotEmpty(mainItems);
                foreach (BaseRMenuItem main in mainItems)
                {
                    // Each pass starts again from the Main Menu, so every click is made on the
                    // Main Menu's strip.
                    menus.ChangeActiveMenu("MainMenu");
                    // Missing names are collected rather than asserted one at a time, so a single
                    // run lists every one. The loop then moves to the next key.
                    if (!menus.MenuCollection.ContainsKey(main.SubMenuName))
                    {
                        missing.Add("MainMenu > " + main.ParamLabel + ": " + main.SubMenuName);
                        continue;
                    }
                    Click(menus.MenuCollection["MainMenu"], main);
                    IMenu sub = menus.MenuCollection[main.SubMenuName];
                    // The submenu's own keys are checked for registration only; they are not
                    // clicked, so the check goes one level deep.
                    Assert.True(((Control)sub).Visible, main.SubMenuName + " did not open");
                    foreach (BaseRMenuItem item in Items(sub))
                        if (item.Visible && item.ShowHasSubMenu && !string.IsNullOrEmpty(item.SubMenuName) && !menus.MenuCollection.ContainsKey(item.SubMenuName))
                            missing.Add(main.SubMenuName + " > " + item.ParamLabel + ": " + item.SubMenuName);
                }
                // The failure message lists each missing path on its own line, as "menu > label:
                // name".
                Assert.True(missing.Count == 0, string.Join("\n", missing));
            }
        }

        /// <summary>
        /// Menus that read the calibrator's autocal configs, the power sweep's port powers and the
        /// sweep type by the keys those collections hold open without an exception.
        /// </summary>
        [Fact]
        public void MenusReadingCollectionsByTheirKeysOpen()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // ChangeActiveMenu reports Success or failure rather than throwing, so each of the
                // three menu names is asserted on its own.
                foreach (string name in new[] { "SmartCalUtilMenu", "PerformPowerCalMenu", "PowerSweepFrequencyMenu" })
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu(name));
            }
        }

        [Fact]
        public void StartEnteredThroughTheFrequencyMenuReachesChannelOnesSweep()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // First throws if the Main Menu has no key labelled exactly "Frequency".
                BaseRMenuItem frequency = Items(menus.MenuCollection["MainMenu"]).First(i => i.ParamLabel == "Frequency");
                Click(menus.MenuCollection["MainMenu"], frequency);
                // The key of the first visible registered menu. This only works because every
                // other registered menu is hidden after the click.
                Assert.Equal(frequency.SubMenuName, menus.MenuCollection.First(m => ((Control)m.Value).Visible).Key);
                var start = (NumericRMenuItem)Items(menus.MenuCollection[frequency.SubMenuName]).First(i => i.ParamLabel == "Start");
                // The click selects the Start entry before a value is typed into it.
                Click(menus.MenuCollection[frequency.SubMenuName], start);
                // The value 2 with the Giga prefix is 2 × 10⁹. The asserts read it back as "Start
                // 2 GHz" in the status text and 2e9 Hz on channel A.
                start.TextBoxValueChanged(new NumericItemEvent(2m, Terminator.TerminatorPrefix.Giga));
                Assert.Equal("Start 2 GHz", display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
                Assert.Equal(2e9, sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA].CurrentApplication.LinearFrequencySweep.Frequency.StartFreq);
            }
        }

        /// <summary>The flatness cal's Target Power keeps the hundredths the user enters.</summary>
        [Fact]
        public void FlatnessCalTargetPowerKeepsTheHundredthsEntered()
        {
            var ports = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA].CurrentApplication.LinearFrequencySweep.PortPowerCollection;
            // The flat test port of whichever port is current in the frequency sweep's port power
            // collection.
            var flatTestPort = ports[ports.CurrentPortNum].FlatTestPort;
            float before = flatTestPort.TargetPower;
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                try
                {
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("PerformFlatnessCalMenu"));
                    IMenu menu = menus.MenuCollection["PerformFlatnessCalMenu"];
                    // The label has a trailing space and must match it exactly.
                    var target = (NumericRMenuItem)Items(menu).First(i => i.ParamLabel == "Target Power ");
                    Click(menu, target);
                    // The exact float comparison below works because −2.25 is exactly
                    // representable in binary. A value like −2.3 would not round-trip.
                    target.TextBoxValueChanged(new NumericItemEvent(-2.25m, Terminator.TerminatorPrefix.NoPrefix));
                    Assert.Equal(-2.25f, flatTestPort.TargetPower);
                }
                finally
                {
                    flatTestPort.TargetPower = before;
                }
            }
        }

        [Fact]
        public void PowerKeyInAPowerSweepOpensItsMenuAndTheStartReachesTheChannel()
        {
            IChannel channel = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA];
            // Port 1 of the power sweep. This is the value the menu's Start key shows and writes.
            IPowerSweepPortPower port = channel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port_1];
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // The Sweep Types menu's Power Sweep (CW Freq), then the Main Menu's Power.
                channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                try
                {
                    BaseRMenuItem power = Items(menus.MenuCollection["MainMenu"]).First(i => i.ParamLabel == "Power");
                    Click(menus.MenuCollection["MainMenu"], power);
                    Assert.Equal("PowerSweepPowerMenu", menus.MenuCollection.First(m => ((Control)m.Value).Visible).Key);
                    // The status text is captured before the entry, so the last assert can show
                    // that the display followed the change.
                    string status = display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter;
                    // Picks a start power that differs from the current one (−20 if it is −10,
                    // otherwise −10), so the assert below can only pass if the entry was written.
                    float newStart = port.StartPower == -10f ? -20f : -10f;
                    // Again the label carries a trailing space.
                    var start = (NumericRMenuItem)Items(menus.MenuCollection["PowerSweepPowerMenu"]).First(i => i.ParamLabel == "Start ");
                    // The key shows the port's stored start power before anything is typed.
                    Assert.Equal((double)port.StartPower, start.DNumericVal);
                    Click(menus.MenuCollection["PowerSweepPowerMenu"], start);
                    start.TextBoxValueChanged(new NumericItemEvent((decimal)newStart, Terminator.TerminatorPrefix.NoPrefix));
                    Assert.Equal(newStart, port.StartPower);
                    Assert.NotEqual(status, display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
                }
                finally
                {
                    // Restores the linear frequency sweep the other tests expect.
                    channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                }
            }
        }

        /// <summary>The Main Menu's Power in a linear power sweep opens the power sweep's menu.</summary>
        [Fact]
        public void PowerKeyInALinearPowerSweepOpensThePowerSweepMenu()
        {
            IChannel channel = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA];
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // Uses the LinearPowerSweep member, where the previous test used LINEAR_POWER.
                channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LinearPowerSweep;
                try
                {
                    Click(menus.MenuCollection["MainMenu"], Items(menus.MenuCollection["MainMenu"]).First(i => i.ParamLabel == "Power"));
                    Assert.Equal("PowerSweepPowerMenu", menus.MenuCollection.First(m => ((Control)m.Value).Visible).Key);
                }
                finally
                {
                    channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                }
            }
        }

        /// <summary>Time domain range setup with the display unit Time takes its entries in time.</summary>
        [Fact]
        public void TimeDomainRangeInTimeUnitsTakesTimeEntries()
        {
            // The time domain object is there only with option 2, so the menu's unit is set as the menu sets it.
            using (var menu = new SolriFen.MenuComponents.Menus.TDBaseRangeSetupMenu())
            {
                const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // UnitType is a non-public property, set on the menu object directly without any
                // controller or instrument.
                menu.GetType().GetProperty("UnitType", flags).SetValue(menu, MTEnum.TDDisplayUnitEnum.Time);
                // startRangePE is a private field. Its terminator type decides which unit prefixes
                // the entry accepts.
                Assert.Equal(Terminator.TerminatorType.Time, ((NumericRMenuItem)menu.GetType().GetField("startRangePE", flags).GetValue(menu)).TerminatorType);
            }
        }

        /// <summary>Opening the power cal menu in a power sweep keeps the power sweep's own port.</summary>
        [Fact]
        public void PowerCalMenuOpenedInAPowerSweepKeepsItsPort()
        {
            IChannel channel = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA];
            var powerPorts = channel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;
            var freqPorts = channel.CurrentApplication.LinearFrequencySweep.PortPowerCollection;
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                try
                {
                    // The two collections are given different current ports (1 and 2), so if
                    // opening the menu copied the frequency sweep's port over, the assert would
                    // read Port1.
                    freqPorts.CurrentPortNum = MTEnum.PortNumberEnum.Port1;
                    powerPorts.CurrentPortNum = MTEnum.PortNumberEnum.Port2;
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("PowerLinearFlatnessCalibrationMenu"));
                    Assert.Equal(MTEnum.PortNumberEnum.Port2, powerPorts.CurrentPortNum);
                }
                finally
                {
                    // Leaves the calibration menu first, then puts back the port and the sweep
                    // type.
                    menus.ChangeActiveMenu("MainMenu");
                    powerPorts.CurrentPortNum = MTEnum.PortNumberEnum.Port1;
                    channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                }
            }
        }

        [Fact]
        public void ReferencePlaneDistanceEntryShowsItsDistanceAndTime()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("ReferencePlaneMenu"));
                List<BaseRMenuItem> items = Items(menus.MenuCollection["ReferencePlaneMenu"]).ToList();
                var distance = (NumericRMenuItem)items.First(i => i.ParamLabel == "Distance");
                var time = (NumericRMenuItem)items.First(i => i.ParamLabel == "Time");
                var port1 = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.ReferencePlane.ReferencePortCollection[MTEnum.PortNumberEnum.Port1];
                try
                {
                    // The value 1 with the Centi prefix is 0.01 m, which the next assert checks to
                    // 9 decimal places.
                    distance.TextBoxValueChanged(new NumericItemEvent(1m, Terminator.TerminatorPrefix.Centi));
                    Assert.Equal(0.01, port1.Distance, 9);
                    // The Distance key shows the entered 1 in centimetres, and the Time key shows
                    // the derived time. Both are compared to 3 decimals.
                    Assert.Equal(1, distance.DNumericVal, 3);      // 1 cm
                    Assert.Equal(33.367, time.DNumericVal, 3);     // 33.367 ps in air
                }
                finally
                {
                    // The port is reset through its Time property.
                    port1.Time = 0;
                }
            }
        }

        /// <summary>
        /// The LRX menus (LRL/LRM) and the sliding-load menu read the calibrator's LRX parameters
        /// and completed tables; they open for the running model.
        /// </summary>
        [Fact]
        public void LrxAndSlidingLoadMenusOpen()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
                // Port 1's load type is saved so the finally block can put it back.
                MTEnum.LoadType load = cal.LoadTypeCollection[MTEnum.PortNumberEnum.Port1].LoadType;
                try
                {
                    // With the LRX method, both LRX menus must open.
                    cal.CalMethod = MTEnum.CalMethod.LRX;
                    foreach (string name in new[] { "RFCalPerformLRXReflectiveMenu", "RFCalPerformLRXLineMatchMenu" })
                        Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu(name));
                    // Returns to the Main Menu before the method changes, so no LRX menu is open
                    // while the calibrator switches back to SOLR.
                    menus.ChangeActiveMenu("MainMenu");
                    cal.CalMethod = MTEnum.CalMethod.SOLR;
                    // Port 1 is made a sliding load before the sliding-load menu is opened.
                    cal.LoadTypeCollection[MTEnum.PortNumberEnum.Port1].LoadType = MTEnum.LoadType.SlidingLoad;
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("RFCalPerformSlidingLoadMenu"));
                }
                finally
                {
                    menus.ChangeActiveMenu("MainMenu");
                    cal.CalMethod = MTEnum.CalMethod.SOLR;
                    cal.LoadTypeCollection[MTEnum.PortNumberEnum.Port1].LoadType = load;
                }
            }
        }

        /// <summary>
        /// Manual Cal > 2-Port Cal > Modify Cal Setup > Edit Cal Params names the two-port SOLT/SOLR
        /// dialog of this model (no test set), and the dialog controller holds it.
        /// </summary>
        [Fact]
        public void EditCalParamsOfAManualTwoPortCalNamesTheRegisteredTwoPortDialog()
        {
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
                // Only the calibration type is saved. The finally block sets it back, and the
                // method is left at SOLR.
                MTEnum.CalType type = cal.CalType;
                try
                {
                    cal.CalType = MTEnum.CalType.TwoPort;
                    cal.CalMethod = MTEnum.CalMethod.SOLR;
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("RFCalModifyCalSetupMenu"));
                    object menu = menus.MenuCollection["RFCalModifyCalSetupMenu"];
                    const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // CalMenuType is non-public and is read from the menu instance that
                    // ChangeActiveMenu just opened.
                    object menuType = menu.GetType().GetProperty("CalMenuType", flags).GetValue(menu);
                    // GetCorrectDialogName is looked up on BaseRFCal and invoked on the menu, so
                    // the menu must derive from that class. new[] { menuType } builds an object[]
                    // holding the one argument.
                    string name = (string)typeof(BaseRFCal).GetMethod("GetCorrectDialogName", flags).Invoke(menu, new[] { menuType });
                    Assert.Equal("TwoPortWTwoPortCoaxialDlgKrakatoa", name);
                    // The name is only useful if the dialog controller registered a dialog under
                    // that exact key.
                    Assert.True(menus.TableDialogController.DialogControl.DialogCollection.ContainsKey(name));
                }
                finally
                {
                    menus.ChangeActiveMenu("MainMenu");
                    cal.CalType = type;
                }
            }
        }

        /// <summary>Modify Cal Setup decodes the port-2 thru response as a response, as it does port 1's.</summary>
        [Fact]
        public void ModifyCalSetupDecodesThePort2ThruResponseAsAResponse()
        {
            // Built directly, with no controller and no system control. Only its own property
            // logic runs here.
            var menu = new SolriFen.MenuComponents.Menus.RFCalModifyCalSetupMenu();
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var calType = menu.GetType().GetProperty("CalType", flags);
            object type = calType.GetValue(menu);
            try
            {
                calType.SetValue(menu, MTEnum.CalType.TwoPortRespP2Thru);
                // The expected value is boxed, so Assert.Equal compares two objects against the
                // object that GetValue returns.
                Assert.Equal((object)GUIEnum.CalPerformMenuType.Response, menu.GetType().GetProperty("CalMenuType", flags).GetValue(menu));
            }
            finally
            {
                // The finally block restores the calibration type and then disposes the menu,
                // since no using statement covers it.
                calType.SetValue(menu, type);
                menu.Dispose();
            }
        }

        [Fact]
        public void EditCalParamsOfAManualTwoPortCalShowsAndKeepsEachPortsLoad()
        {
            // The stored Load 2 of port 1 shows checked; Load 1 picked there is stored on OK.
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            MTEnum.CalType type = cal.CalType;
            // Port 1's SOLX connector, whose load selection the dialog shows and writes.
            var port1 = cal.SolxParams.PortConnectors[MTEnum.PortNumberEnum.Port1];
            var dlg = (Form)menus.TableDialogController.DialogControl.DialogCollection["TwoPortWTwoPortCoaxialDlgKrakatoa"];
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Reads a private radio-button field of the dialog by name.
            Func<string, RadioButton> radio = field => (RadioButton)dlg.GetType().GetField(field, flags).GetValue(dlg);
            try
            {
                cal.CalType = MTEnum.CalType.TwoPort;
                cal.CalMethod = MTEnum.CalMethod.SOLR;
                // Set before Show, so the dialog loads Load 2 for port 1 when it appears.
                port1.LoadSelection = MTEnum.LoadSelection.Load2;
                dlg.Show();
                Assert.True(radio("p1Load2").Checked);
                // Port 2 is not touched here, so it shows Load 1.
                Assert.True(radio("p2Load1").Checked);
                radio("p1Load1").Checked = true;
                // Invokes the dialog's private updateMTVariables, which writes the radio
                // selections back into the calibrator, as the OK path does.
                dlg.GetType().GetMethod("updateMTVariables", flags).Invoke(dlg, null);
                Assert.Equal(MTEnum.LoadSelection.Load1, port1.LoadSelection);
            }
            finally
            {
                // Hides the dialog and resets the load and calibration type, since the dialog
                // belongs to the shared dialog controller.
                dlg.Hide();
                port1.LoadSelection = MTEnum.LoadSelection.Load1;
                cal.CalType = type;
            }
        }

        /// <summary>The Display menu's format text names the log and the linear magnitude-and-phase formats as they are.</summary>
        [Fact]
        public void DisplayMenuNamesTheLogAndLinearMagAndPhaseFormats()
        {
            using (var menu = new SolriFen.MenuComponents.VectorStarMenus.DisplayMenuVectorStar())
            {
                // GetProperGraphLabel is private. It is invoked with each graph type and its
                // returned text compared.
                var label = menu.GetType().GetMethod("GetProperGraphLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Assert.Equal("Log Mag+Phase", label.Invoke(menu, new object[] { MTEnum.GraphTypeEnum.LogMagPlusPhase }));
                Assert.Equal("Lin Mag+Phase", label.Invoke(menu, new object[] { MTEnum.GraphTypeEnum.MagnitudeAndAngle }));
            }
        }

        /// <summary>
        /// Display > Trace Format > Smith (R+jX) on a trace shown in Log Mag: picking a readout
        /// writes that Smith format to the trace.
        /// </summary>
        [Fact]
        public void SmithReadoutPickedOnALogMagTraceSetsItsSmithFormat()
        {
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            MTEnum.GraphTypeEnum before = trace.GraphType;
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // The trace is put in Log Mag first, so picking a Smith readout has to change its
                // format.
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
                try
                {
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("SmithImpedMenu"));
                    IMenu smith = menus.MenuCollection["SmithImpedMenu"];
                    // The key is found by its control Name rather than its label.
                    Click(smith, Items(smith).First(i => i.Name == "smithRealImagSel"));
                    Assert.Equal(MTEnum.GraphTypeEnum.SmithRealImag, trace.GraphType);
                }
                finally
                {
                    menus.ChangeActiveMenu("MainMenu");
                    // Leaves the Smith menu first, then restores the graph type the trace had.
                    trace.GraphType = before;
                }
            }
        }

        /// <summary>Display > Gain Compression shows in a power sweep and opens its setup menu.</summary>
        [Fact]
        public void GainCompressionInAPowerSweepIsShownAndOpens()
        {
            IChannel channel = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ChannelA];
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                try
                {
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("DisplayMenu"));
                    // This local named display hides the DisplayController field for the rest of
                    // the block.
                    IMenu display = menus.MenuCollection["DisplayMenu"];
                    BaseRMenuItem gc = Items(display).First(i => i.Name == "gcSetupSub");
                    // The key must be both shown and enabled in a power sweep before it is
                    // clicked.
                    Assert.True(gc.Visible && gc.Enabled);
                    Click(display, gc);
                    Assert.True(((Control)menus.MenuCollection["MFGCSetupMenu"]).Visible);
                }
                finally
                {
                    menus.ChangeActiveMenu("MainMenu");
                    channel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                }
            }
        }

        /// <summary>The multi-target search's target value on a series inductance trace is in henries.</summary>
        [Fact]
        public void MultiTargetValueOfAnInductanceTraceIsInHenries()
        {
            // The menu is read from the collection but never opened, and the form is not shown in
            // this test.
            IMenu menu = menus.MenuCollection["MarkerSearchMultiTargetMenu"];
            // The graph type as the trace's GraphTypeEvent hands it to the menu.
            menu.GetType().GetProperty("GraphType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, MTEnum.GraphTypeEnum.Inductance_Series);
            var target = (NumericRMenuItem)Items(menu).First(i => i.Name == "targetValuePE");
            Assert.Equal(Terminator.TerminatorType.Henry, target.TerminatorType);
        }

        /// <summary>Copying a time domain tab onto a trace whose range and gate stops lie below the copied starts keeps the starts.</summary>
        [Fact]
        public void TimeDomainTabCopiedAboveTheTargetsStopsKeepsItsStarts()
        {
            using (var from = new SolriFen.TablesDialogsComponents.Dialogs.Time_Domain.TraceTabPanel())
            using (var to = new SolriFen.TablesDialogsComponents.Dialogs.Time_Domain.TraceTabPanel())
            {
                // The target panel gets range and gate spans of 0 to 1 ns, and the source panel
                // spans of 2 to 4 ns. Stops are set before starts, with false as the second
                // argument.
                foreach (var p in new[] { to, from })
                {
                    p.RSStopSpinGroup.SetValue(p == to ? 1e-9 : 4e-9, false);
                    p.RSStartSpinGroup.SetValue(p == to ? 0 : 2e-9, false);
                    p.GSStopSpinGroup.SetValue(p == to ? 1e-9 : 4e-9, false);
                    p.GSStartSpinGroup.SetValue(p == to ? 0 : 2e-9, false);
                }
                // The copied starts of 2 ns lie above the target's current stops of 1 ns. The
                // asserts check that the starts still arrive as 2 ns, with stops of 4 ns.
                from.CopyToTrace(to);
                // The precision of 15 decimal places allows an error of up to 1e-15 s on these
                // nanosecond values.
                Assert.Equal(2e-9, to.RSStartSpinGroup.GetValue(), 15);
                Assert.Equal(4e-9, to.RSStopSpinGroup.GetValue(), 15);
                Assert.Equal(2e-9, to.GSStartSpinGroup.GetValue(), 15);
                Assert.Equal(4e-9, to.GSStopSpinGroup.GetValue(), 15);
            }
        }

        /// <summary>The active trace's conversion switched as the Conversion menu's toggle switches it.</summary>
        private void ToggleConversion()
        {
            // OnClickEvent is called on the toggle key directly rather than through a strip click,
            // then the Main Menu is shown again. Each call flips the trace's conversion, so two
            // calls leave it as it was.
            menus.ChangeActiveMenu("ConversionMenu");
            ((ToggleRMenuItem)Items(menus.MenuCollection["ConversionMenu"]).First(i => i.Name == "conversionTO")).OnClickEvent();
            menus.ChangeActiveMenu("MainMenu");
        }

        /// <summary>Conversion turned on in the Conversion menu: the Trace Operation menu opened after it shows Conversion ON, and OFF once the trace's conversion is turned off.</summary>
        [Fact]
        public void TraceOperationMenuShowsTheConversionTurnedOn()
        {
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // Turns conversion on, assuming the trace starts with it off; the finally block
                // turns it back off.
                ToggleConversion();
                try
                {
                    Assert.True(trace.TraceConversion.ConversionMode);
                    Assert.Equal(GUIEnum.PassFail.Success, menus.ChangeActiveMenu("TraceMathMenu"));
                    var conversion = (SelectionRMenuItem)Items(menus.MenuCollection["TraceMathMenu"]).First(i => i.Name == "conversionSub");
                    Assert.Equal("ON", conversion.Selection);
                    // Turning conversion off on the trace, without reopening the menu, has to
                    // change the key's text. This shows the menu follows the trace's state.
                    trace.TraceConversion.ConversionMode = false;
                    Assert.Equal("OFF", conversion.Selection);
                }
                finally
                {
                    trace.TraceConversion.ConversionMode = false;
                }
            }
        }

        /// <summary>Z : Reflection picked in the Conversion menu is the Z reflection conversion that the trace computes.</summary>
        [Fact]
        public void ConversionMenuZReflectionIsTheTracesZReflection()
        {
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                // The conversion type is set to 1/S first, so the click has to change it.
                trace.TraceConversion.ConversionType = MTEnum.TraceConversionEnum.OneOverS;
                menus.ChangeActiveMenu("ConversionMenu");
                try
                {
                    IMenu menu = menus.MenuCollection["ConversionMenu"];
                    Click(menu, Items(menu).First(i => i.Name == "zReflectionSelection"));
                    // Compares the underlying integers of the enum values.
                    Assert.Equal((int)MTEnum.TraceConversionEnum.ZReflection, (int)trace.TraceConversion.ConversionType);
                }
                finally
                {
                    // The finally block sets Z Reflection rather than the type the trace had
                    // before.
                    trace.TraceConversion.ConversionType = MTEnum.TraceConversionEnum.ZReflection;
                    menus.ChangeActiveMenu("MainMenu");
                }
            }
        }

        /// <summary>The two-port model's Trace Operation menu, opened on a trace with conversion on, shows Conversion ON.</summary>
        [Fact]
        public void TwoPortTraceOperationMenuLoadsTheTracesConversion()
        {
            // A separate Trace Operation menu, not registered with the controller, given only the
            // system control and the channels.
            var menu = new SolriFen.MenuComponents.Menus.TraceMathMenu { SystemControl = sysCtrl, Channels = sysCtrl.ChannelCollection };
            // SubscribeEvents is non-public and takes a flag. Here true loads the trace's state
            // into the menu's keys, and false in the finally block unsubscribes before the menu is
            // disposed.
            var subscribe = menu.GetType().GetMethod("SubscribeEvents", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            using (var form = new Form())
            {
                form.Controls.Add(menus);
                form.Show();
                ToggleConversion();
                try
                {
                    subscribe.Invoke(menu, new object[] { true });
                    Assert.Equal("ON", ((SelectionRMenuItem)Items(menu).First(i => i.Name == "conversionSub")).Selection);
                }
                finally
                {
                    subscribe.Invoke(menu, new object[] { false });
                    menu.Dispose();
                    // A second toggle turns conversion back off after the menu is gone.
                    ToggleConversion();
                }
            }
        }

        /// <summary>LRL/LRM Edit Cal Params, two bands, device 3 reusing the device 2 line: OK gives device 3 device 2's new length.</summary>
        [Fact]
        public void LrlDeviceThreeReusingDeviceTwoTakesItsEnteredLength()
        {
            var lrx = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator.LRXParams;
            var two = lrx.LRXDevice[MTEnum.LRXDevicesNum.Device2];
            var three = lrx.LRXDevice[MTEnum.LRXDevicesNum.Device3];
            short bands = lrx.NumBands;
            // Both devices' types and line lengths are saved here, together with the band count,
            // for the finally block.
            MTEnum.LRXDeviceType type2 = two.Type, type3 = three.Type;
            double length2 = two.LineModel.Length, length3 = three.LineModel.Length;
            var dlg = (Form)menus.TableDialogController.DialogControl.DialogCollection["TwoPortLRLCoaxDialogKrakatoa"];
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The private fields are looked up on this dialog class itself. GetField with
            // NonPublic | Instance does not return private fields declared on a base class, so
            // this works whether or not the dialog's runtime type derives from it.
            Type lrl = typeof(SolriFen.TablesDialogsComponents.VectorStarDialogs.TwoPortCalSetupLRLCoaxialDlgVectorStar);
            Func<string, object> field = name => lrl.GetField(name, flags).GetValue(dlg);
            try
            {
                dlg.Show();
                ((ComboBox)field("numberOfBandSel")).SelectedIndex = 1;
                ((ComboBox)field("device2TypeSel")).SelectedIndex = 0;
                ((ComboBox)field("device3TypeSel")).SelectedIndex = 2;
                // The entry for device 2's line length.
                var entry = (System.Windows.Forms.NumericUpDown)field("device2LineLengthPE");
                // Moves the length to a value it does not already hold (30 if it is 20, otherwise
                // 20), so both asserts below can only pass after a write.
                entry.Value = entry.Value == 20m ? 30m : 20m;
                // Invokes the private updateMTVariables to write the dialog's entries back, as OK
                // does.
                lrl.GetMethod("updateMTVariables", flags).Invoke(dlg, null);
                // The stored length is the entry divided by 1000. For example, 30 entered is
                // stored as 0.03. Device 3, reusing device 2's line, must get the same value.
                Assert.Equal((double)entry.Value / 1000.0, two.LineModel.Length, 9);
                Assert.Equal((double)entry.Value / 1000.0, three.LineModel.Length, 9);
            }
            finally
            {
                dlg.Hide();
                // Puts the band count, both device types and both line lengths back, since the
                // dialog and the calibrator are shared.
                lrx.NumBands = bands;
                two.Type = type2;
                three.Type = type3;
                two.LineModel.Length = length2;
                three.LineModel.Length = length3;
            }
        }
    }
}
