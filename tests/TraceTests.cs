/*
 * Runs the trace jobs of the soft-key menus against the simulated instrument's sweep and checks
 * the result in the trace's final data or in the displayed annotation. Tests that need soft keys
 * build the display, table/dialog and menu controllers through Menus, which records them so
 * Dispose can release them. Tests that check swept values pass a job to Check, which sets the
 * sweep, commits, polls the final data against an expected function per point and then puts the
 * trace back to S11 log magnitude, data only. The fixture's system control is shared by the
 * collection, so most tests put back what they change in a finally block. Each instance points the
 * event-log store at a fresh temporary folder, and Dispose restores the previous setting and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
    /// The trace jobs of the Trace and Display menus on the simulated instrument's swept data
    /// (1-3 GHz, 101 points): each test does what the menu item does to the active trace (the
    /// response, the format, data to memory and the view, the math) and reads the trace's final
    /// data. The simulated receivers give S11 = b1/a1 = 0.1 at -18 degrees a point and
    /// S21 = b2/a1 = 0.8 at -7.2 degrees a point.
    /// </summary>
    [Collection("Simulated instrument")]
    public class TraceTests : IDisposable
    {
        /// <summary>
        /// The collection attribute gives every test in it this one fixture, and xUnit runs the
        /// collection's tests one after another, so instrument state carries from test to test.
        /// </summary>
        private readonly ISystemControl sysCtrl;
        /// <summary>
        /// Read when the instance is created, before the constructor changes it, so Dispose can put
        /// it back; a null here makes Dispose remove the variable.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty store.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Controllers built by Menus, disposed in the order they were added: the menus, then the
        /// display.
        /// </summary>
        private readonly List<IDisposable> builtPieces = new List<IDisposable>();

        /// <summary>
        /// The store is new, so the two event sources are not yet registered in it when
        /// CreateEventSource runs.
        /// </summary>
        public TraceTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            // The folder must exist before the event log is pointed at it.
            Directory.CreateDirectory(store);
            // With the "local:" prefix, Mono's EventLog keeps its logs as files under the given
            // folder instead of the system log.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");
        }

        /// <summary>
        /// Tear-down order matters: controllers go first, then pending finalizers run, then the
        /// cached log instance is dropped, and the store goes last.
        /// </summary>
        public void Dispose()
        {
            // The instrument sweeps on: the menus and displays of this test leave its events.
            foreach (IDisposable built in builtPieces)
                built.Dispose();
            // The finalizer frees what the test left (its controls' fonts) now, while no other
            // thread draws: libgdiplus can free a font twice beside another thread's font calls.
            GC.Collect();
            // Blocks until every finalizer queued by the collection above has run, so no font is
            // freed later on a finalizer thread.
            GC.WaitForPendingFinalizers();
            // Clears the static cached ManagedEventLog instance, which was made while this test's
            // store was set, before the store is deleted.
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // Restores the variable, or removes it if it was not set before.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            // An IOException on delete is ignored, so a file still held open does not fail an
            // otherwise passing test.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        /// <summary>The display and the soft-key menus as MainForm joins them (see StartTests).</summary>
        private MenuController Menus(out DisplayController display)
        {
            // The order follows the start: the display first, because the table/dialog and menu
            // controllers both take it, and the table/dialog controller before the menus, which
            // take it as well.
            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            display = new DisplayController(factory);
            display.MTChannels = sysCtrl.ChannelCollection;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            // The display builds one control per channel the configuration allows, so
            // DisplayControls[0] is the first channel's.
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            var tables = new TableDialogController(factory);
            tables.DisplayController = display;
            tables.Channels = sysCtrl.ChannelCollection;
            tables.TableControl = new TableController(factory);
            tables.DialogControl.SystemControl = sysCtrl;
            tables.TableControl.SystemControl = sysCtrl;
            tables.InitializeController();
            var menus = new MenuController(factory);
            // The property is not public, so it is set by reflection, before InitializeController,
            // which builds the menus.
            typeof(MenuController).GetProperty("DisplayController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menus, display);
            menus.SystemControl = sysCtrl;
            menus.Channels = sysCtrl.ChannelCollection;
            menus.TableDialogController = tables;
            menus.NumericTextBoxStrip = new TextBoxToolStrip();
            menus.InitializeController();
            // Only the menus and the display are kept for Dispose; the table/dialog controller is
            // not kept.
            builtPieces.Add(menus);
            builtPieces.Add(display);
            return menus;
        }

        /// <summary>Clicks the soft key of that name in the menu.</summary>
        private static void Click(Control menu, string item)
        {
            // A menu takes the active channel and trace when it is shown.
            menu.Visible = false;
            // Hiding and then showing raises the visibility change even if the menu was already
            // shown, so it picks up the current active channel and trace.
            menu.Visible = true;
            // First throws if no strip in the menu has an item by that key, which fails the test
            // at the click.
            ToolStrip strip = Strips(menu).First(s => s.Items.ContainsKey(item));
            // A click on the strip reaches its ItemClicked handlers (Mono's PerformClick does not).
            typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[item]) });
        }

        /// <summary>
        /// Searches depth first and lazily, yielding each strip before the strips nested in it, so
        /// every call reads the current control tree.
        /// </summary>
        private static IEnumerable<ToolStrip> Strips(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is ToolStrip)
                    yield return (ToolStrip)child;
                foreach (ToolStrip inner in Strips(child))
                    yield return inner;
            }
        }

        /// <summary>The phase in (-180, 180] degrees.</summary>
        private static double Wrap(double degrees)
        {
            // Example: -198 degrees gives -198/360 = -0.55, rounded to -1, so -198 + 360 = 162. At
            // -180, Math.Round(-0.5) rounds to the even 0, leaving -180, which the next line moves
            // to 180.
            double wrapped = degrees - 360 * Math.Round(degrees / 360);
            return wrapped <= -180 ? wrapped + 360 : wrapped;
        }

        /// <summary>
        /// Sweeps the active channel, runs the job on its active trace and waits until the final
        /// data's upper (or lower) half holds the expected value at every point; the trace goes
        /// back to S11 in log magnitude, data only.
        /// </summary>
        private void Check(Action<ITrace> job, Func<int, double> expected, double tolerance, bool lower = false)
        {
            // Each call starts the system again, and the sweep setup below is repeated, so a Check
            // works regardless of what the previous test left.
            sysCtrl.StartSystem();
            // Cleared before Commit, as StartTests does for the sweep to run.
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            // 1 to 3 GHz over 101 points is a 20 MHz step, so point i lies at 1 GHz + i times 20
            // MHz.
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            ITrace trace = app.TraceCollection.ActiveTrace;
            try
            {
                // The job runs before Commit, so its settings are part of the committed state the
                // sweep uses.
                job(trace);
                app.Commit();
                // Reads the list anew on each call, since the sweep thread refills the final data.
                // The lower half comes from the imaginary values: phase in log magnitude and
                // phase, and the imaginary part on the Smith chart.
                Func<List<float>> values = () => lower ? trace.FinalData.ImagValue : trace.FinalData.RealValues;
                // Done only when the count is 101 and every point is within tolerance; an earlier
                // sweep with the old settings fails this check and the loop waits.
                Func<bool> done = () => trace.FinalData.Count == 101 && Enumerable.Range(0, 101).All(i => Math.Abs(values()[i] - expected(i)) <= tolerance);
                // Polls at most 100 times at 100 ms, about ten seconds, and ends early once the
                // data matches.
                for (int i = 0; i < 100 && !done(); i++)
                    System.Threading.Thread.Sleep(100);
                // After a timeout, these asserts report the count or the first point out of range.
                Assert.Equal(101, trace.FinalData.Count);
                Assert.All(Enumerable.Range(0, 101), i => Assert.InRange(values()[i], expected(i) - tolerance, expected(i) + tolerance));
            }
            finally
            {
                // Restored in this order and committed, so the next Check or test starts from S11
                // log magnitude, data only, even if the job or an assert threw.
                trace.ViewTraceMode = MTEnum.ViewTraceEnum.Data;
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
                trace.SetResponse(MTEnum.ResponseEnum.S11);
                app.Commit();
            }
        }

        [Fact]
        public void ResponseMenuS21ShowsTheSimulatedTransmission()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            // The expected value is 20 log10(0.8), about -1.94 dB at every point, and the
            // annotation must name the transmission response.
            Check(trace =>
            {
                Click((Control)menus["ResponseMenuTr"], "s21Sel");
                Assert.Equal(MTEnum.ResponseEnum.S21, trace.TraceResponseName);
                AC_DisplayControl.TraceInfo info = display.DisplayControls[0].DisplayChannel.TraceCollection.ActiveTrace.TraceInfoString;
                Assert.Equal("S21 Trans LogM", info.Sparam + " " + info.Reflection + " " + info.GraphType);
            }, i => 20 * Math.Log10(0.8), 0.01);
        }

        [Fact]
        public void DisplayMenuNamesTheActiveTracesFormat()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            try
            {
                // The format is set before the menu is shown; then Imag is set while it is shown,
                // so the second assert checks that the selection text follows the trace without
                // showing the menu again.
                trace.GraphType = MTEnum.GraphTypeEnum.LinearPolar;
                Control menu = (Control)menus["DisplayMenu"];
                menu.Visible = false;
                menu.Visible = true;
                var format = (SelectionRMenuItem)Strips(menu).First(x => x.Items.ContainsKey("formatSubSel")).Items["formatSubSel"];
                Assert.Equal("Linear Polar", format.Selection);
                trace.GraphType = MTEnum.GraphTypeEnum.Imag;
                Assert.Equal("Imaginary", format.Selection);
            }
            finally
            {
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }

        [Fact]
        public void TraceLayoutShowsEachTraceInItsPane()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            // The trace count is saved so the finally block can restore it after the layout
            // change.
            int traces = app.TraceCollection.NumberOfDisplayTrace;
            try
            {
                // Three traces must be displayed before the one-row, three-column layout is
                // chosen, so each pane gets a trace.
                app.TraceCollection.NumberOfDisplayTrace = 3;
                Click((Control)menus["TraceLayoutMenu"], "R1C3Selection");
                var channel = (AC_DisplayControl.ChannelControl)display.DisplayControls[0].DisplayChannel;
                Assert.Equal(3, channel.TracePanes().Length);
                Assert.Equal(new[] { "Tr1", "Tr2", "Tr3" }, Enumerable.Range(0, 3).Select(i => channel.TraceCollection[i].TraceName));
            }
            finally
            {
                // The layout goes back to one pane before the trace count is restored.
                app.SubChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
                app.TraceCollection.NumberOfDisplayTrace = traces;
            }
        }

        [Fact]
        public void SmoothingAveragesS11OverItsAperture()
        {
            // 10 % of 101 points: 10 points, five either side (fewer at the ends); S11 turns
            // -18 degrees a point, so the mean of n points has 0.1 sin(9n)/(n sin 9) magnitude.
            Func<int, double> expected = i =>
            {
                // Example: at i = 0, n = 1 and the value is 0.1, -20 dB. At i = 50, n = 11: sin 99
                // / (11 sin 9) = 0.988 / 1.721 = 0.574, so 0.0574, about -24.8 dB.
                int n = 2 * Math.Min(5, Math.Min(i, 100 - i)) + 1;
                return 20 * Math.Log10(0.1 * Math.Abs(Math.Sin(n * 9 * Math.PI / 180) / (n * Math.Sin(9 * Math.PI / 180))));
            };
            // Captured in the job, so the finally block can turn smoothing off; Check's own
            // restore does not touch smoothing.
            ITrace smoothed = null;
            try
            {
                Check(trace => { smoothed = trace; trace.Smoothing.Percentage = 10; trace.Smoothing.IsOn = true; }, expected, 0.05);
            }
            finally
            {
                smoothed.Smoothing.IsOn = false;
            }
        }

        [Fact]
        public void PhaseFormatOfS11FollowsTheReceiversPhase()
        {
            // Phase of S11 is -18 degrees times the point index, wrapped: point 10 gives 180 and
            // point 11 gives 162.
            Check(trace => trace.GraphType = MTEnum.GraphTypeEnum.Phase, i => Wrap(-18.0 * i), 0.05);
        }

        [Fact]
        public void LogMagAndPhaseFormatHoldsThePhaseInItsLowerHalf()
        {
            // The final argument makes Check read the lower half, which holds the phase in this
            // two-part format.
            Check(trace => trace.GraphType = MTEnum.GraphTypeEnum.LogMagAndPhase, i => Wrap(-18.0 * i), 0.05, true);
        }

        [Fact]
        public void RealAndSmithFormatsHoldTheReflectionCoefficient()
        {
            // Each Check restores log magnitude between the two formats. Example: point 5 gives
            // 0.1 cos(-90) = 0 for Real and 0.1 sin(-90) = -0.1 for the Smith chart's imaginary
            // part.
            Check(trace => trace.GraphType = MTEnum.GraphTypeEnum.Real, i => 0.1 * Math.Cos(-18.0 * i * Math.PI / 180), 1e-4);
            Check(trace => trace.GraphType = MTEnum.GraphTypeEnum.SmithImpedance, i => 0.1 * Math.Sin(-18.0 * i * Math.PI / 180), 1e-4, true);
        }

        [Fact]
        public void GroupDelayOfS11IsItsPhaseSlope()
        {
            // 18 degrees a 20 MHz step: 2.5 ns.
            Check(trace => trace.GraphType = MTEnum.GraphTypeEnum.GroupDelay, i => 2.5e-9, 1e-11);
        }

        [Fact]
        public void DataPlusMemoryIsTheSweptS11Doubled()
        {
            // Data to memory, then the data and memory math view with Add: 0.1 + 0.1 at each
            // point, -13.98 dB (the data alone is -20 dB).
            Check(trace =>
            {
                // Storing first makes a memory trace available for the math view to use.
                trace.StoreTraceToMemory();
                Assert.True(trace.MemoryTraceAvailable);
                trace.TraceMath.DataMemOperationType = MTEnum.MathOperationEnum.Add;
                trace.ViewTraceMode = MTEnum.ViewTraceEnum.DataMemoryMath;
            }, i => 20 * Math.Log10(0.2), 0.01);
        }

        [Fact]
        public void FewerPointsKeepAMemoryBuffersFirstValues()
        {
            // A trace's memory buffer cut from 5 points to 3 keeps the values of points 0, 1 and 2.
            var memory = (IFinalData)Activator.CreateInstance(typeof(RootFactory).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.MemoryData"), MTEnum.TraceBuffEnum.upperBuffer);
            memory.NumPoints = 5;
            for (int i = 0; i < 5; i++)
                memory.RealValues[i] = memory.ImagValue[i] = memory.ConjugateSquare[i] = i;
            // Cut from 5 points to 3: the asserts expect exactly the first three values in each
            // list.
            memory.NumPoints = 3;
            Assert.Equal(new float[] { 0, 1, 2 }, memory.RealValues);
            Assert.Equal(new float[] { 0, 1, 2 }, memory.ImagValue);
            Assert.Equal(new float[] { 0, 1, 2 }, memory.ConjugateSquare);
        }

        [Fact]
        public void DisplayMenuNamesTheMemoryViewsTheViewTraceMenuSets()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            Check(trace =>
            {
                // Memory must hold data before the memory views are chosen.
                trace.StoreTraceToMemory();
                Control menu = (Control)menus["DisplayMenu"];
                menu.Visible = true;
                var view = (SelectionRMenuItem)Strips(menu).First(x => x.Items.ContainsKey("viewTraceSubSel")).Items["viewTraceSubSel"];
                trace.ViewTraceMode = MTEnum.ViewTraceEnum.DataMemoryMath;
                // The selection follows each view change while the menu is shown.
                Assert.Equal("DataMemMath", view.Selection);
                trace.ViewTraceMode = MTEnum.ViewTraceEnum.DataAndMemory;
                // The doubled ampersand is the WinForms escape that shows a single "&" in control
                // text.
                Assert.Equal("Data && Mem", view.Selection);
            }, i => -20, 0.01);
        }

        [Fact]
        public void InterTraceMathMenuNamesTheTracesOperation()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            try
            {
                // The operation is set before the menu is shown, so the selection text is read
                // from the trace as it appears.
                trace.IntraTrace.IntraTraceOperationType = MTEnum.MathOperationEnum.ADD;
                Control menu = (Control)menus["IntraTraceOperationMenu"];
                menu.Visible = false;
                menu.Visible = true;
                Assert.Equal("Op1 + Op2", ((SelectionRMenuItem)Strips(menu).First(x => x.Items.ContainsKey("operationSub")).Items["operationSub"]).Selection);
            }
            finally
            {
                // The finally block sets Divide whatever the operation was before the test.
                trace.IntraTrace.IntraTraceOperationType = MTEnum.MathOperationEnum.Divide;
            }
        }

        [Fact]
        public void InterTraceMathMenuOnGivesTr1OverTr2AndOffRestoresIt()
        {
            DisplayController display;
            MenuController menus = Menus(out display);
            ITraceCollection traces = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection;
            int shown = traces.NumberOfDisplayTrace;
            // The second trace's response is saved so the finally block can put it back after it
            // is set to S21.
            MTEnum.ResponseEnum response = traces[1].TraceResponseName;
            Control menu = (Control)menus["IntraTraceOperationMenu"];
            // Looked up before the try block; the toggle is clicked directly rather than through
            // Click.
            var onOff = (ToggleRMenuItem)Strips(menu).First(x => x.Items.ContainsKey("intraTraceTO")).Items["intraTraceTO"];
            try
            {
                traces.NumberOfDisplayTrace = 2;
                traces[1].SetResponse(MTEnum.ResponseEnum.S21);
                // With the first trace active, the operation runs on Tr1 with Tr2 as the second
                // operand: 0.1 / 0.8 = 0.125, 20 log10(0.125) = -18.06 dB.
                traces.ActiveTraceNum = MTEnum.TraceEnum.Tr1;
                // Operand 1 Tr1 (0.1) / Operand 2 Tr2 (0.8): -18.06 dB; OFF: S11's -20 dB again.
                Check(trace => { menu.Visible = false; menu.Visible = true; onOff.OnClickEvent(); }, i => 20 * Math.Log10(0.1 / 0.8), 0.01);
                // A second click toggles the math off, and the data returns to -20 dB.
                Check(trace => onOff.OnClickEvent(), i => -20, 0.01);
            }
            finally
            {
                // Forces the math off even if a Check failed between the two clicks.
                traces.ActiveTrace.IntraTrace.IntraTraceIsOn = false;
                traces[1].SetResponse(response);
                traces.NumberOfDisplayTrace = shown;
            }
        }

        [Fact]
        public void SmithAnnotationNamesTheScalingTheScaleMenuSets()
        {
            DisplayController display;
            // Only the display is needed here; the menus are built so it is joined as at start.
            Menus(out display);
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            try
            {
                trace.GraphType = MTEnum.GraphTypeEnum.SmithImpedance;
                // The annotation follows the format and the scaling changes at once, with no sweep
                // or commit.
                Assert.Equal("Scaling: 0 dB", display.DisplayControls[0].DisplayChannel.TraceCollection.ActiveTrace.TraceInfoString.ScaleDivision);
                trace.Scaling.SmithImpedanceScaling = MTEnum.SmithChartScaling.Minus10dB;
                Assert.Equal("Scaling: -10 dB", display.DisplayControls[0].DisplayChannel.TraceCollection.ActiveTrace.TraceInfoString.ScaleDivision);
            }
            finally
            {
                trace.Scaling.SmithImpedanceScaling = MTEnum.SmithChartScaling.Normal;
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }

        [Fact]
        public void TraceColourChangeReachesTheDisplayedTrace()
        {
            DisplayController display;
            Menus(out display);
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            try
            {
                // The colour table is indexed by the trace's number as an int, and the change
                // reaches the displayed trace without a redraw call.
                sysCtrl.ColorConfig.TraceColors[(int)trace.TraceNum].TraceNormal = System.Drawing.Color.Red;
                Assert.Equal(System.Drawing.Color.Red, display.DisplayControls[0].DisplayChannel.TraceCollection.ActiveTrace.Color);
            }
            finally
            {
                sysCtrl.ColorConfig.ResetColorToDefault();
            }
        }

        [Fact]
        public void APresetTraceViewsItsData()
        {
            // Channel 2's fourth trace: no other test uses it.
            ITrace trace = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Channel2].CurrentApplication.TraceCollection[MTEnum.TraceEnum.Tr4];
            // The parameterless overload is chosen through Type.EmptyTypes; the method is not
            // public, so it is invoked by reflection.
            trace.GetType().GetMethod("SetToDefault", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(trace, null);
            Assert.Equal(MTEnum.ViewTraceEnum.Data, trace.ViewTraceMode);
        }

        [Fact]
        public void NextMemoryAfterAStoreInTheLastOfSixteenFullMemoriesIsTheFirst()
        {
            // Channel 2's third trace: no other test uses it or its channel's memories.
            ITrace trace = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Channel2].CurrentApplication.TraceCollection[MTEnum.TraceEnum.Tr3];
            ITraceMemoryConfiguation memories = trace.MemoryConfiguration;
            // Each memory object is saved with its trace number and availability, so the finally
            // block can restore every one.
            var held = memories.MemorySetup.Values.Select(m => Tuple.Create(m.Memory, m.Memory.TraceNum, m.Memory.MemoryTraceAvailable)).ToList();
            MTEnum.MemoryTraceEnum last = memories.LastMemoryStoredLocation;
            try
            {
                // Every memory holds this trace's data and the last store went to memory 16.
                foreach (ITraceMemory memory in memories.MemorySetup.Values)
                {
                    memory.Memory.TraceNum = trace.TraceNum;
                    memory.Memory.MemoryTraceAvailable = true;
                }
                // With all sixteen memories full and the last store in memory 16, the next
                // location wraps around to memory 1.
                memories.SetTraceMemoryLocation(MTEnum.MemoryTraceEnum.kMem16);
                Assert.Equal(MTEnum.MemoryTraceEnum.kMem1, memories.AssignNextAvailableMemoryLocation());
            }
            finally
            {
                foreach (var memory in held)
                {
                    memory.Item1.TraceNum = memory.Item2;
                    memory.Item1.MemoryTraceAvailable = memory.Item3;
                }
                memories.SetTraceMemoryLocation(last);
            }
        }

        [Fact]
        public void EquationEditorTakesNestedAndTwoOperandFunctions()
        {
            IEquationEditorParser parser = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.EquationEditorParser;
            string changedTo = null;
            // The handler records the last equation the event reported, so each pass checks that
            // the event fired with that equation.
            EventHandler<OneParamEventArg<string>> changed = (sender, e) => changedTo = e.Arg1;
            parser.EquationChangedEvent += changed;
            try
            {
                foreach (string equation in new[] { "pow(cpx(s11+s21,s12),2)", "atan2(s11,s21)" })
                {
                    // Saving the taken equation to its file fails here (no C:\RendalorVNA\Temp).
                    try { parser.Equation = equation; } catch (Exception) { }
                    Assert.Equal(equation, parser.Equation);
                    Assert.Equal(equation, changedTo);
                }
                // After the second equation, the first entry in the operations list is atan2 with
                // its two operands.
                Assert.Equal("atan2", parser.OperationsList[0].Operation);
                Assert.Equal(2, parser.OperationsList[0].Operands.Count);
            }
            finally
            {
                parser.EquationChangedEvent -= changed;
            }
        }

        [Fact]
        public void ScaleFollowsTheFormatAndRefusesAResolutionOutOfRange()
        {
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            // Log-magnitude scale values are set first, so the switch back to log magnitude can be
            // checked against them.
            trace.Scaling.Resolution = 5;
            trace.Scaling.ReferenceValue = -20;
            trace.Scaling.ReferenceLine = 4;
            try
            {
                trace.GraphType = MTEnum.GraphTypeEnum.Real;
                // A resolution set under Real applies to that format; under log magnitude the
                // earlier 5, -20 and 4 return.
                trace.Scaling.Resolution = 0.02f;
                Assert.Equal(0.02f, trace.Scaling.Resolution);
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
                Assert.Equal(5, trace.Scaling.Resolution);
                Assert.Equal(-20, trace.Scaling.ReferenceValue);
                Assert.Equal(4, trace.Scaling.ReferenceLine);
                // Zero resolution is refused with the middle tier's argument exception, and the
                // stored value stays 5.
                Assert.Throws<AC_MiddleTierPublic.VNAException.VNAArgumentException>(() => trace.Scaling.Resolution = 0);
                Assert.Equal(5, trace.Scaling.Resolution);
            }
            finally
            {
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
                trace.Scaling.Resolution = 10;
                trace.Scaling.ReferenceValue = 0;
                trace.Scaling.ReferenceLine = 5;
            }
        }

        [Fact]
        public void RawDataFileThatCannotBeReadIsReportedAsNotLoaded()
        {
            ITrace trace = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace;
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The helper is a non-public property of the trace, so it is fetched by reflection.
            object helper = trace.GetType().GetProperty("Helper", flags).GetValue(trace);
            // A GUID file name in the temp folder names a file that does not exist.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".srd");
            // The parser must return false; if it threw, Invoke would wrap the exception and the
            // test would fail.
            Assert.False((bool)helper.GetType().GetMethod("ParseUnFormattedDataFile", flags).Invoke(helper, new object[] { missing, true }));
        }
    }
}
