/*
 * Exercises the simulated instrument's channel, sweep, averaging and calibration setup through the
 * shared system control, and several GUI entry controls whose private handlers are invoked by
 * reflection. Each test instance points the event log at its own temporary directory in the
 * constructor and undoes that in Dispose. Tests that sweep first start the system and leave the
 * initialization phase, then commit. Because sweeps finish asynchronously, they poll trace data
 * with short sleeps before asserting. The fixture's system control is shared by the whole
 * collection, so tests that change channel, sweep or calibration state put it back in finally
 * blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using SolriFen.DisplayComponents;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The channel and sweep setup of the simulated model, through the program's own pieces as
    /// MainForm joins them: the start's setup (the factory's DeserializeSetup), and the setup jobs.
    /// </summary>
    [Collection("Simulated instrument")]
    public class ChannelSetupTests : IDisposable
    {
        /// <summary>
        /// The fixture's system control. Every test in the collection acts on this same instance,
        /// so anything a test leaves changed is what the next test starts from.
        /// </summary>
        private readonly ISystemControl sysCtrl;
        /// <summary>
        /// Captured when the instance is built so Dispose can put the variable back; it is null if
        /// the variable was not set before.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        /// <summary>
        /// A new directory per test instance. The Guid's "N" format is 32 hex digits with no
        /// hyphens, so logs from different tests never share a directory.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for every test, so this event log setup runs again before
        /// each one while the fixture itself is reused.
        /// </summary>
        public ChannelSetupTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            // The GUI's display pieces log through BrireZo's event log, as in StartTests.
            Directory.CreateDirectory(store);
            // The "local:" prefix makes the Mono event log store entries as files under the given
            // directory. It is set before the sources are created so that they are registered in
            // this store.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            // The two sources are registered in the fresh store each time, since each test gets a
            // new, empty directory.
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");
        }

        public void Dispose()
        {
            // Sets the event log's private static instance field to null, dropping the object that
            // was built while this test's store was in effect.
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // Restores the variable's earlier value; passing null removes it when it was not set
            // before.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            // Only IOException is swallowed, so a log file still held open does not fail the test;
            // any other exception still propagates.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        [Fact]
        public void StartPresetsTheChannelSetupOfTheModel()
        {
            // Channel 2: no display of the tests is subscribed to it (MainForm presets before its
            // display exists).
            IApplication app = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Channel2].CurrentApplication;
            // Channel 2 is first given non-default values (51 points, 10 kHz IF bandwidth) so the
            // asserts below can show that the start really replaced them.
            app.LinearFrequencySweep.Frequency.NumPoints = 51;
            app.IFBWVal = 10000;
            // The first start (no default or preset setup file yet) applies the model's defaults
            // and keeps them as the preset file.
            File.Delete(IntMTConstants.DefaultSetupFilePath);
            // With both the default and the preset file gone, DeserializeSetup takes the
            // first-start path.
            File.Delete(IntMTConstants.PresetSetupFilePath);
            RootFactory.Instance.GetFactory("").DeserializeSetup(sysCtrl);
            // 1000 and 201 are the model's defaults, replacing the 10000 and 51 set just above.
            Assert.Equal(1000, app.IFBWVal);
            Assert.Equal(201, app.LinearFrequencySweep.Frequency.NumPoints);
            Assert.Equal(MTEnum.SweepTypeEnum.LinearFrequencySweep, app.SweepType);
            Assert.Equal(10, sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Channel2].NumberOfDivision);
            // The event log says why, where the preset's save failed.
            Assert.True(File.Exists(IntMTConstants.PresetSetupFilePath), string.Join("\n", Directory.GetFiles(store, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)));
        }

        [Fact]
        public void NewPointCountResweepsChannel1WithThatManyPoints()
        {
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            // Every sweeping test uses the same order: start the system, leave the initialization
            // phase, change values, then Commit.
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            app.LinearFrequencySweep.Frequency.NumPoints = 51;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            // Polls for up to 100 × 100 ms (about 10 s) and stops early once the trace holds 51
            // points; the assert below still fails if the count never arrives.
            for (int i = 0; i < 100 && trace.FinalData.Count != 51; i++)
                System.Threading.Thread.Sleep(100);
            // The active trace's response is S11 here.
            Assert.Equal(MTEnum.ResponseEnum.S11, trace.TraceResponseName);
            Assert.Equal(51, trace.FinalData.Count);
        }

        [Fact]
        public void HoldStopsTheSweepsAndSingleSweepRunsOne()
        {
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            IApplication app = channel.CurrentApplication;
            IAveraging averaging = app.Averaging;
            // The averaging type is saved so the finally block can put it back on the shared
            // instrument.
            MTEnum.AveragingTypeEnum type = averaging.Type;
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            averaging.AveragingFactor = 500;
            // With per-sweep averaging on, AveragingSweepCount advances once per sweep, and the
            // test uses it as its sweep counter.
            averaging.Type = MTEnum.AveragingTypeEnum.PerSweep;
            averaging.AveragingIsOn = true;
            app.Commit();
            // Each call sleeps 1.5 s and then reads the count. Comparing two calls in a row tells
            // whether sweeps ran during that interval.
            Func<int> countAfterAWhile = () => { System.Threading.Thread.Sleep(1500); return averaging.AveragingSweepCount; };
            try
            {
                int sweeping = countAfterAWhile();
                // A count that rises between two reads shows the channel is sweeping freely before
                // the hold.
                Assert.True(countAfterAWhile() > sweeping);
                // The Hold Functions menu: Hold, Single Sweep & Hold, Sweep (each item commits).
                channel.Hold.HoldChannel();
                app.Commit();
                int held = countAfterAWhile();
                // Two equal reads 1.5 s apart show that no sweep ran after the hold.
                Assert.Equal(held, countAfterAWhile());
                channel.Hold.SingleSweepHoldChannel();
                app.Commit();
                int single = countAfterAWhile();
                // One sweep, counted once for all the blocks of its driving ports.
                Assert.Equal(held + 1, single);
                // After its one sweep the channel is held again, so the count no longer moves.
                Assert.Equal(single, countAfterAWhile());
                channel.Hold.RestartSweep();
                app.Commit();
                // RestartSweep resumes continuous sweeping, so the count climbs past the
                // single-sweep value.
                Assert.True(countAfterAWhile() > single);
            }
            finally
            {
                // Averaging is switched off and its type restored even when an assert fails, since
                // later tests share this channel.
                averaging.AveragingIsOn = false;
                averaging.Type = type;
            }
        }

        [Fact]
        public void UnitlessEntryTypedWithReturnReachesTheMenuItem()
        {
            // # of Points (Points) and Port 1 Power (Commit) have no unit string to strip.
            foreach (var typed in new[] { Tuple.Create(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Points, "51", 51m),
                                          Tuple.Create(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit, "-5", -5m) })
            {
                // The range from -100 to 100001 admits both typed values, 51 and -5.
                var entry = new SolriFen.TextBoxComponents.NumericUpDown { TMType = typed.Item1, Minimum = -100, Maximum = 100001 };
                decimal got = 0;
                // got stays 0 unless ValueChanged fires, so the assert fails if the typed text
                // never reaches the handler.
                entry.ValueChanged += (sender, e) => got = entry.Value;
                entry.Text = typed.Item2;
                // Calls the private key-down handler with Return, as if the user pressed Enter in
                // the text box.
                typeof(SolriFen.TextBoxComponents.NumericUpDown).GetMethod("OnTextBoxKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(entry, new object[] { entry, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return) });
                // Expects 51 for the Points entry and -5 for the Commit entry.
                Assert.Equal(typed.Item3, got);
            }
        }

        [Fact]
        public void NextValueTypedAfterTheEntryIsRewrittenUnchangedReachesTheMenuItem()
        {
            // Choosing the Span key again rewrites the entry with the text it holds; the number
            // typed next is still an edit (Span 4 GHz, then 6 GHz).
            var entry = new SolriFen.TextBoxComponents.NumericUpDown { TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Points, Minimum = 1, Maximum = 100001 };
            decimal got = 0;
            entry.ValueChanged += (sender, e) => got = entry.Value;
            // The same value is assigned twice; the second assignment mimics the key rewriting the
            // entry with the value it already holds.
            entry.Value = 51;
            entry.Value = 51;
            // Writes straight into the control's inner text box. Single also checks that there is
            // exactly one.
            entry.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "401";
            typeof(SolriFen.TextBoxComponents.NumericUpDown).GetMethod("OnTextBoxKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(entry, new object[] { entry, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return) });
            // 401 reaches the handler even though the preceding value assignment changed nothing.
            Assert.Equal(401m, got);
        }

        [Fact]
        public void NarrowedRangeClampsTheEntrysValueWithoutReportingIt()
        {
            // Time Domain's window shape sets Maximum 200 after a Kaiser-Bessel beta of 500, then
            // the value: the clamp reaches no ValueChanged handler.
            var entry = new SolriFen.TextBoxComponents.NumericUpDown { Minimum = 0, Maximum = 8000000 };
            // The value is set before the handler is attached, so this 500 is not counted.
            entry.Value = 500;
            int reported = 0;
            entry.ValueChanged += (sender, e) => reported++;
            // Lowering Maximum to 200 pulls the value of 500 down to 200.
            entry.Maximum = 200;
            Assert.Equal(200m, entry.Value);
            // Minimum 100 is set first, then Value = 50 is assigned explicitly.
            entry.Minimum = 100;
            entry.Value = 50;
            // Raising Minimum to 150 pulls the value up to 150.
            entry.Minimum = 150;
            Assert.Equal(150m, entry.Value);
            // The single report is the explicit Value = 50 assignment; neither clamp (500 to 200,
            // then up to 150) reports.
            Assert.Equal(1, reported);
        }

        [Fact]
        public void HoldingTheEntrysUpButtonRepeatsItsStep()
        {
            using (var spin = new SolriFen.TextBoxComponents.RepeatSpinButton())
            {
                // Picks the up button out of the spin control by its U+25B2 up-triangle text.
                var up = spin.Controls.OfType<SolriFen.MainTextBoxComponents.RepeatButton>().Single(b => b.Text == "\u25B2");
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var mouse = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 5, 5, 0);
                // MouseDown is invoked directly, which starts the button's repeat behaviour
                // without a real mouse.
                typeof(SolriFen.MainTextBoxComponents.RepeatButton).GetMethod("RepeatButton_MouseDown", flags).Invoke(up, new object[] { up, mouse });
                var tick = typeof(SolriFen.MainTextBoxComponents.RepeatButton).GetMethod("timer_Tick", flags);
                // The ticks are invoked by hand rather than waiting for the timer, so the number
                // of steps is fixed.
                tick.Invoke(up, new object[] { up, EventArgs.Empty });
                tick.Invoke(up, new object[] { up, EventArgs.Empty });
                // After MouseDown and two ticks the value reads 2.
                Assert.Equal(2m, spin.Value);
                // Released, as the user lets go: the repeat timer stops.
                typeof(SolriFen.MainTextBoxComponents.RepeatButton).GetMethod("RepeatButton_MouseUp", flags).Invoke(up, new object[] { up, mouse });
            }
        }

        [Fact]
        public void AveragingAndIFBandwidthShowInTheChannelStatusLine()
        {
            // Wires up a display controller the same way NewDisplay does: the properties are set
            // before Init.
            var display = new DisplayController(RootFactory.Instance.GetFactory(""));
            display.MTChannels = sysCtrl.ChannelCollection;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            // The status line of the first display channel, which shows the active channel.
            AC_DisplayControl.ChannelInfoType status = display.DisplayControls[0].DisplayChannel.ChannelInfo;
            bool redrawn = false;
            // Records whether the status line raised Changed at any point during the edits below.
            status.Changed += (sender, e) => redrawn = true;

            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.IFBWVal = 1000;
            app.Averaging.AveragingFactor = 16;
            app.Averaging.AveragingIsOn = true;
            // The IF bandwidth of 1000 Hz is formatted as "1 kHz".
            Assert.Equal("IFBW 1 kHz", status.IfBw);
            // Point averaging (the start's type) shows the factor, sweep averaging its progress.
            Assert.Equal("Avg 16", status.AdditionalProcessing);
            app.Averaging.Type = MTEnum.AveragingTypeEnum.PerSweep;
            // Sweep averaging shows progress as "Avg n/16". The current count n is not fixed, so
            // only the prefix and suffix are checked.
            Assert.StartsWith("Avg ", status.AdditionalProcessing);
            Assert.EndsWith("/16", status.AdditionalProcessing);
            app.Averaging.Type = MTEnum.AveragingTypeEnum.PerPoint;
            // At least one of the averaging changes raised Changed on the status line.
            Assert.True(redrawn);
            app.Averaging.AveragingIsOn = false;
            Assert.Equal("Avg OFF", status.AdditionalProcessing);
        }

        [Fact]
        public void TwoChannelsAreShownInTwoPanes()
        {
            IChannelCollection channels = sysCtrl.ChannelCollection;
            var area = new System.Drawing.Rectangle(0, 0, 400, 300);
            try
            {
                // Two shown channels give two pane rectangles inside the 400 × 300 area.
                channels.NumOfDisplayChannels = 2;
                Assert.Equal(2, AC_DisplayControl.VnaDisplayControl.PaneRectangles(channels.ChannelLayout, area).Length);
                channels.ActiveChannelNumber = MTEnum.ChannelEnum.Channel2;
                // Goes back to one shown channel while channel 2 is active, before the layout is
                // changed.
                channels.NumOfDisplayChannels = 1;
                // The Chan. Layout menu's other two-channel layout.
                channels.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C1;
                // Choosing the two-channel R2C1 layout by itself brings the shown channel count
                // back to 2.
                Assert.Equal(2, channels.NumOfDisplayChannels);
                Assert.Equal(2, AC_DisplayControl.VnaDisplayControl.PaneRectangles(channels.ChannelLayout, area).Length);
            }
            finally
            {
                // Returns to a single shown channel for the tests that follow.
                channels.NumOfDisplayChannels = 1;
            }
        }

        [Fact]
        public void SecondChannelsStatusLineFollowsItsStart()
        {
            IChannelCollection channels = sysCtrl.ChannelCollection;
            DisplayController display = NewDisplay();
            try
            {
                channels.NumOfDisplayChannels = 1;
                // The count goes from 1 to 2 within this test, after the display was built, so
                // channel 2's pane is set up by this change.
                channels.NumOfDisplayChannels = 2;
                channels[MTEnum.ChannelEnum.Channel2].CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = 2e9;
                // Setting the start to 2e9 Hz shows up as "2 GHz" in channel 2's status line.
                Assert.Contains("2 GHz", display.DisplayControls[1].DisplayChannel.ChannelInfo.StartCenter);
            }
            finally
            {
                channels.NumOfDisplayChannels = 1;
            }
        }

        [Fact]
        public void ActiveChannelPastTheShownChannelsIsRefusedWithoutAChange()
        {
            IChannelCollection channels = sysCtrl.ChannelCollection;
            int changes = 0;
            EventHandler changed = (sender, e) => changes++;
            // Counts active-channel change events so the test can show that a refused change
            // raises none.
            channels.ActiveChannelChangeEvent += changed;
            try
            {
                // One channel shown: channel 2 is past the layout's last channel.
                channels.NumOfDisplayChannels = 1;
                // With one channel shown, selecting channel 2 throws, and the active channel stays
                // channel 1.
                Assert.Throws<VNAArgumentException>(() => channels.ActiveChannelNumber = MTEnum.ChannelEnum.Channel2);
                Assert.Equal(MTEnum.ChannelEnum.Channel1, channels.ActiveChannelNumber);
                // No change event fired for the refused selection.
                Assert.Equal(0, changes);
            }
            finally
            {
                // The handler is detached so it does not keep counting in other tests that share
                // this collection.
                channels.ActiveChannelChangeEvent -= changed;
            }
        }

        [Fact]
        public void SecondChannelSweepsWithItsOwnPointCount()
        {
            IChannelCollection channels = sysCtrl.ChannelCollection;
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            try
            {
                // # of Channels 2, Chan. Next, then # of Points on channel 2 (each commits).
                channels.NumOfDisplayChannels = 2;
                channels.ActiveChannelNumber = MTEnum.ChannelEnum.Channel2;
                IApplication app = channels.ActiveChannel.CurrentApplication;
                app.LinearFrequencySweep.Frequency.NumPoints = 101;
                app.Commit();
                ITrace trace = app.TraceCollection.ActiveTrace;
                // Polls for up to about 10 s until channel 2's trace holds 101 points.
                for (int i = 0; i < 100 && trace.FinalData.Count != 101; i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(101, trace.FinalData.Count);
            }
            finally
            {
                // Channel 1 is made active again before the shown count drops back to one, the
                // order that keeps the selection within the layout.
                channels.ActiveChannelNumber = MTEnum.ChannelEnum.Channel1;
                channels.NumOfDisplayChannels = 1;
            }
        }

        [Fact]
        public void LogSweepRangeIsItsStartAndStop()
        {
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            // The sweep's start, stop and point count are saved for the finally block.
            double start = sweep.StartFreq, stop = sweep.StopFreq;
            int points = sweep.NumPoints;
            try
            {
                app.SweepType = MTEnum.SweepTypeEnum.LogFrequencySweep;
                // In a log sweep, StartRange and StopRange are the linear sweep's own start and
                // stop frequencies.
                Assert.Equal(app.LinearFrequencySweep.Frequency.StartFreq, app.StartRange);
                Assert.Equal(app.LinearFrequencySweep.Frequency.StopFreq, app.StopRange);
                // The channel's list is log spaced: 100 MHz to 20 GHz over 11 points has sqrt(2) GHz in the middle.
                sysCtrl.StartSystem();
                sysCtrl.InitializationPhase = false;
                // Log spacing puts point 5 of 11 at the geometric mean of start and stop: sqrt(1e8
                // × 2e10) = sqrt(2e18) ≈ 1.41421e9 Hz.
                sweep.StartFreq = 100e6; sweep.StopFreq = 20e9; sweep.NumPoints = 11;
                app.Commit();
                double[] list = app.LinearFrequencySweep.FrequencyList;
                // The list is read again each pass, for up to 50 × 100 ms, until it has 11 points
                // ending at 20e9, which shows the new setup was applied.
                for (int i = 0; i < 50 && (list.Length != 11 || list[10] != 20e9); i++, list = app.LinearFrequencySweep.FrequencyList)
                    System.Threading.Thread.Sleep(100);
                Assert.InRange(list[5], 1.4142e9, 1.4143e9);
            }
            finally
            {
                // Restores the linear sweep and the saved range, then commits so the shared
                // channel sweeps as before.
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                sweep.StartFreq = start; sweep.StopFreq = stop; sweep.NumPoints = points;
                app.Commit();
            }
        }

        [Fact]
        public void PowerSweepStatusLineShowsPortPowerInDBm()
        {
            DisplayController display = NewDisplay();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            try
            {
                // The Sweep Types menu's Power Sweep (CW Freq).
                app.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                // Matches "Eff. Pwr", a power value, "dBm", then two spaces and "@" before the CW
                // frequency.
                Assert.Matches(@"Eff\. Pwr .* dBm  @ ", display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
            }
            finally
            {
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
            }
        }

        [Fact]
        public void PowerSweepStatusLineFollowsSinglePowerModeOnAndOff()
        {
            DisplayController display = NewDisplay();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            // The Port_1 entry of the power sweep's per-port power collection on the active
            // channel.
            IPowerSweepPortPower port = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port_1];
            try
            {
                // Power > Other Setup: Single Power Mode ON at -7 dBm, then OFF.
                app.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                port.IsSinglePowerOn = true;
                port.SinglePowerValue = -7;
                // The pattern accepts one or more spaces before -7 dBm.
                Assert.Matches(@"Eff\. Single Power Mode +-7 dBm", display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
                port.IsSinglePowerOn = false;
                // Once single power mode is off, the line returns to the power-sweep form with its
                // CW frequency.
                Assert.Matches(@"Eff\. Pwr .* dBm  @ ", display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
            }
            finally
            {
                // Single power mode is turned off again, the sweep type restored and the display
                // disposed, even when an assert fails.
                port.IsSinglePowerOn = false;
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                display.Dispose();
            }
        }

        [Fact]
        public void PowerSweepPointCountGivesThePortsTheirNewStep()
        {
            AC_MiddleTierPublic.Sweep.ILinearPowerSweep sweep = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep;
            IPowerSweepPortPower port = sweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port_1];
            // Saved so the finally block can restore the point count.
            int points = sweep.NumPoints;
            float shown = 0;
            // Keeps the last step reported for Port_1 and ignores reports for other ports.
            EventHandler<PortRelatedParamEventArgs<float>> step = (sender, e) => { if (e.PortNumber == MTEnum.PortNumberEnum.Port_1) shown = e.ParamValue; };
            sweep.PowerSweepPortPowerCollection.StepSizeChangedEvent += step;
            try
            {
                // The Power menu's Power Points, as its Step Size entry hears of it.
                sweep.NumPoints = points == 25 ? 41 : 25;
                // The reported step must equal (stop − start) / (points − 1) to 3 decimals. For
                // instance, a 20 dB span over 25 points gives a step of 20 / 24 ≈ 0.833.
                Assert.Equal((port.StopPower - port.StartPower) / (sweep.NumPoints - 1), shown, 3);
            }
            finally
            {
                sweep.PowerSweepPortPowerCollection.StepSizeChangedEvent -= step;
                sweep.NumPoints = points;
            }
        }

        [Fact]
        public void SegmentedSweepWithAnAddedSegmentSweepsItsSegments()
        {
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            IApplication app = channel.CurrentApplication;
            AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep segments = channel.TransmisionReflection.LinearSegmentedSweep.FreqBased;
            try
            {
                // The segment table's Add, then the Sweep Types menu's Segmented Sweep (Freq-based).
                Assert.Equal(MTEnum.VariableSpanTypeEnum.StartStop, segments.AddSegment().VariableSpanType);
                app.SweepType = MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY;
                // In segmented mode, StartRange follows the segment table's display start
                // frequency.
                Assert.Equal(segments.DisplayStartFreq, app.StartRange);
                // The channel reports a frequency-based segmented horizontal sweep.
                Assert.Equal(MTEnum.SegSweepType.FreqBased, channel.HorizontalSweepType);
            }
            finally
            {
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
            }
        }

        [Fact]
        public void SegmentTableEditsReachTheStatusLineAndTheSegmentList()
        {
            DisplayController display = NewDisplay();
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            IApplication app = channel.CurrentApplication;
            AC_MiddleTierPublic.Sweep.IFreqBasedSegmentedSweep segments = channel.TransmisionReflection.LinearSegmentedSweep.FreqBased;
            try
            {
                app.SweepType = MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY;
                // The stop text is read before Add, to compare with after.
                string stop = display.DisplayControls[0].DisplayChannel.ChannelInfo.StopSpan;
                // Add widens the range to the new last segment; the status line follows.
                AC_MiddleTierPublic.Sweep.IFrequencySweepSegment added = segments.AddSegment();
                Assert.NotEqual(stop, display.DisplayControls[0].DisplayChannel.ChannelInfo.StopSpan);
                // A new F2 past the range leaves the segment's second point out of the sweep.
                int shown = ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)segments).TotalDisplayPoints;
                // Moves the added segment's stop 1 GHz beyond the current range.
                added.StopFreq = added.StopFreq + 1e9;
                app.Commit();
                // Polls for up to about 5 s until the total moves away from the saved count.
                for (int i = 0; i < 50 && ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)segments).TotalDisplayPoints == shown; i++)
                    System.Threading.Thread.Sleep(100);
                // The total drops by exactly one, the added segment's second point.
                Assert.Equal(shown - 1, ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)segments).TotalDisplayPoints);
            }
            finally
            {
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
            }
        }

        [Fact]
        public void IndexBasedSegmentAddReachesTheStatusLine()
        {
            DisplayController display = NewDisplay();
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            IApplication app = channel.CurrentApplication;
            try
            {
                // Segmented Sweep (Index-based), then the Index Base Setup table's Add: the stop
                // index moves to the new segment's last point.
                app.SweepType = MTEnum.SweepTypeEnum.INDEX_BASED_SEGMENTED;
                string stop = display.DisplayControls[0].DisplayChannel.ChannelInfo.StopSpan;
                // Adding an index-based segment moves the stop index, so the stop text changes.
                channel.TransmisionReflection.LinearSegmentedSweep.IndexBased.AddSegment();
                Assert.NotEqual(stop, display.DisplayControls[0].DisplayChannel.ChannelInfo.StopSpan);
            }
            finally
            {
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                display.Dispose();
            }
        }

        [Fact]
        public void PowerSweepRunsAtTheCwFrequencyTheFreqMenuSets()
        {
            DisplayController display = NewDisplay();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            // The power sweep's CW frequency is saved for the finally block; start and stop
            // receive the ref results below.
            double before = app.LinearPowerSweep.FrequencyUsed, start = 0, stop = 0;
            try
            {
                // Power Sweep (CW Freq), then the power sweep's Freq menu: 1 GHz.
                app.SweepType = MTEnum.SweepTypeEnum.LINEAR_POWER;
                app.LinearPowerSweep.FrequencyUsed = 1e9;
                // The status line shows the 1e9 Hz CW frequency as "@ 1 GHz".
                Assert.Contains("@ 1 GHz", display.DisplayControls[0].DisplayChannel.ChannelInfo.StartCenter);
                app.GetAppropriateStartStopFreq(ref start, ref stop);
                // For a power sweep, the reported start frequency is the CW frequency.
                Assert.Equal(1e9, start);
            }
            finally
            {
                app.LinearPowerSweep.FrequencyUsed = before;
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                display.Dispose();
            }
        }

        [Fact]
        public void OnePortCalInAnIndexBasedSweepIsAnIndexBasedCal()
        {
            // Cast to ISegmentedSweep for TotalDisplayPoints. The count is passed as a lambda so
            // the helper reads it fresh on each poll.
            var segments = (AC_MiddleTierPublic.Sweep.ISegmentedSweep)sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased;
            Assert.Equal(MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep, OnePortCalIn(MTEnum.SweepTypeEnum.INDEX_BASED_SEGMENTED, () => segments.TotalDisplayPoints));
        }

        [Fact]
        public void OnePortCalInALogSweepCompletes()
        {
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            // For a log sweep, the expected trace length comes from the sweep's NumPoints.
            Assert.Equal(MTEnum.SweepTypeEnum.LogFrequencySweep, OnePortCalIn(MTEnum.SweepTypeEnum.LOG_FREQUENCY, () => app.LinearFrequencySweep.Frequency.NumPoints));
        }

        /// <summary>
        /// The Sweep Types menu's type and its first sweep, then Calibration > Manual Cal > 1-Port
        /// Cal: Open, Short, Load and Done; gives the sweep type the cal was made in.
        /// </summary>
        private MTEnum.SweepTypeEnum OnePortCalIn(MTEnum.SweepTypeEnum type, Func<int> points)
        {
            // Starts sweeping before the sweep type changes, in the same start order as the other
            // tests.
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            app.SweepType = type;
            app.Commit();
            // Polls for up to about 10 s until the trace holds the new sweep's point count, so the
            // standards are measured on that sweep.
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != points(); i++)
                System.Threading.Thread.Sleep(100);
            try
            {
                cal.CalType = MTEnum.CalType.OnePort;
                cal.PortSelection = MTEnum.CalPort.S1Port;
                // The three measure actions and their completion-table keys share an index: Open,
                // Short1 and Load.
                var measures = new Action<MTEnum.PortNumberEnum>[] { cal.MeasureOpen, cal.MeasureShort, cal.MeasureLoad };
                var standards = new[] { MTEnum.CalMeasurementType.Open, MTEnum.CalMeasurementType.Short1, MTEnum.CalMeasurementType.Load };
                for (int s = 0; s < 3; s++)
                {
                    // Each standard is measured and committed, then polled until port 1 shows
                    // done, before the next one starts.
                    measures[s](MTEnum.PortNumberEnum.Port1);
                    app.Commit();
                    for (int i = 0; i < 100 && !cal.MeasurementsCompletedTable[standards[s]].Measurement[MTEnum.CalPort.Port1].IsDone; i++)
                        System.Threading.Thread.Sleep(100);
                }
                // All of the 1-port cal's needed measurements are done before it is completed.
                Assert.True(cal.CompleteNeededMeasurement);
                cal.CalComplete = true;
                // The finished cal records the sweep type it was measured in.
                return cal.ExistingCal.CalSweepType;
            }
            finally
            {
                // Turns the cal off, resets the calibrator and returns the channel to a linear
                // sweep, so later tests start uncalibrated.
                cal.CalStatus = false;
                cal.SetToDefault();
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                app.Commit();
            }
        }

        /// <summary>
        /// Dispose is called on a controller whose Init never ran; the test passes if no exception
        /// escapes.
        /// </summary>
        [Fact]
        public void ADisplayControllerDisposedBeforeItsInitLeavesQuietly()
        {
            // As a detached view does when its start failed.
            new DisplayController(RootFactory.Instance.GetFactory("")).Dispose();
        }

        /// <summary>
        /// Builds a display controller attached to the shared channels and system control. The
        /// properties are set before Init, which sizes it for the configuration's maximum channel
        /// count.
        /// </summary>
        private DisplayController NewDisplay()
        {
            var display = new DisplayController(RootFactory.Instance.GetFactory(""));
            display.MTChannels = sysCtrl.ChannelCollection;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            return display;
        }

        [Fact]
        public void SetupValuesPastTheirLimitsAreRefusedOrHeld()
        {
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            // A valid 101 is set first, so the assert after the refusal shows the earlier value
            // was kept.
            sweep.NumPoints = 101;
            Assert.Throws<VNAArgumentException>(() => sweep.NumPoints = 1000000);
            Assert.Equal(101, sweep.NumPoints);
            app.IFBWVal = 1000;
            // An IF bandwidth of 1e9 Hz is refused and 1000 stays.
            Assert.Throws<VNAArgumentException>(() => app.IFBWVal = 1e9);
            Assert.Equal(1000, app.IFBWVal);
            app.Averaging.AveragingFactor = 16;
            // An averaging factor of 1000000 is refused and 16 stays.
            Assert.Throws<VNAArgumentException>(() => app.Averaging.AveragingFactor = 1000000);
            Assert.Equal(16, app.Averaging.AveragingFactor);
        }

        [Fact]
        public void SegmentTableShowsTheColumnsItsDisplaySelectionsAskFor()
        {
            AC_MiddleTierPublic.Sweep.ILinearSegmentedSweep sweep = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearSegmentedSweep;
            var table = new SolriFen.TablesDialogsComponents.Tables.SegmentedSweepSetupTable { SegSweepType = MTEnum.SegSweepType.FreqBased };
            // Finds the grid by control name, searching child controls as well; Single requires
            // exactly one match.
            var columns = ((System.Windows.Forms.DataGridView)table.Controls.Find("segmentSweepDataGridView", true).Single()).Columns;
            try
            {
                // Display IFBW and Display Averaging on, then the table is shown (a full refresh).
                sweep.DisplayIFBWSelection = true;
                sweep.DisplayAveragingSelection = true;
                table.Channels = sysCtrl.ChannelCollection;
                table.SystemControl = sysCtrl;
                // Hiding and then showing the table forces the full refresh that reads the display
                // selections.
                table.Visible = false;
                table.Visible = true;
                Assert.True(columns["IFBWCol"].Visible);
                Assert.True(columns["averagingCol"].Visible);
                // Display Power on adds the source power columns and keeps the others.
                sweep.DisplayPowerSelection = true;
                Assert.True(columns["p1SrcPowerCol"].Visible);
                Assert.True(columns["p2SrcPowerCol"].Visible);
                Assert.True(columns["IFBWCol"].Visible);
                Assert.True(columns["averagingCol"].Visible);
            }
            finally
            {
                // The table is hidden and disposed and all three display selections cleared, so
                // the shared segmented sweep is left as it was found.
                table.Visible = false;
                table.Dispose();
                sweep.DisplayIFBWSelection = false;
                sweep.DisplayAveragingSelection = false;
                sweep.DisplayPowerSelection = false;
            }
        }

        [Fact]
        public void DivisionCountPastItsLimitIsRefusedAndTheCountKept()
        {
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            // The division count is saved for the finally block.
            ushort before = channel.NumberOfDivision;
            try
            {
                channel.NumberOfDivision = 8;
                // A count of 40 is refused, and the previous 8 stays in place.
                Assert.Throws<VNAArgumentException>(() => channel.NumberOfDivision = 40);
                Assert.Equal(8, channel.NumberOfDivision);
            }
            finally
            {
                channel.NumberOfDivision = before;
            }
        }
    }
}
