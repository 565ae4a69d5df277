using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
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
    /// Markers, marker search and functions, limit and ripple lines as the soft keys drive them: the
    /// menu controller built as MainForm builds it (see StartTests), a soft key's click or a value
    /// typed into it, down to the active trace's markers and limits on the simulated swept S11.
    /// </summary>
    [Collection("Simulated instrument")]
    public class MarkerLimitTests : IDisposable
    {
        private readonly ISystemControl sysCtrl;
        private readonly MenuController menus;
        private readonly DisplayController display;
        private readonly TableDialogController tables;
        private readonly IChannel channel;
        private readonly ITrace trace;
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        public MarkerLimitTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            Directory.CreateDirectory(store);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");
            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IChannelCollection channels = sysCtrl.ChannelCollection;
            display = new DisplayController(factory);
            display.MTChannels = channels;
            display.SystemControl = sysCtrl;
            display.DisplayChannels = new AC_DisplayControl.VnaDisplayControl();
            display.Init(sysCtrl.Configuration.MaxChannelAvailable);
            tables = new TableDialogController(factory);
            tables.DisplayController = display;
            tables.Channels = channels;
            tables.TableControl = new TableController(factory);
            tables.DialogControl.SystemControl = sysCtrl;
            tables.TableControl.SystemControl = sysCtrl;
            tables.InitializeController();
            menus = new MenuController(factory);
            typeof(MenuController).GetProperty("DisplayController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menus, display);
            menus.SystemControl = sysCtrl;
            menus.Channels = channels;
            menus.TableDialogController = tables;
            menus.NumericTextBoxStrip = new TextBoxToolStrip();
            menus.InitializeController();
            // MainForm listens for menu changes (help topics).
            menus.MenuChanged += (s, e) => { };

            // 1-3 GHz in 101 points, swept until the active trace holds the data, then held.
            channel = channels.ActiveChannel;
            var sweep = channel.CurrentApplication.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            channel.CurrentApplication.Commit();
            trace = channel.CurrentApplication.TraceCollection.ActiveTrace;
            for (int i = 0; i < 100 && !(sweep.FreqList.Count == 101 && trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v + 20f) < 0.01f)); i++)
                System.Threading.Thread.Sleep(100);
            sysCtrl.HoldSetup[channel.ChannelNumber].HoldChannel();
        }

        public void Dispose()
        {
            trace.MarkerCollection.SetAllMarkerOnOrOff(false);
            sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
            channel.CurrentApplication.Commit();
            menus.Dispose();
            display.Dispose();
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            try { Directory.Delete(store, true); } catch (IOException) { }
            // The finalizer frees what the test left (its controls' fonts) now, while no other
            // thread draws: libgdiplus can free a font twice beside another thread's font calls.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Shows the named menu as a soft key's switch does and returns its item.</summary>
        private T Item<T>(string menu, string item) where T : ToolStripItem
        {
            menus.ChangeActiveMenu(menu);
            var m = (BaseMenuControl)menus[menu];
            return (T)m.Controls.Find("rMenuStrip", true).Cast<ToolStrip>().Single().Items[item];
        }

        /// <summary>A soft key's click, as its strip hands it to the menu.</summary>
        private void Click(string menu, ToolStripItem item)
        {
            typeof(BaseMenuControl).GetMethod("rMenuStrip_ItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(menus[menu], new object[] { item.Owner, new ToolStripItemClickedEventArgs(item) });
        }

        /// <summary>A value typed into a numeric soft key and committed with Return.</summary>
        private static void Type(NumericRMenuItem item, double value)
        {
            item.TextBoxValueChanged(new NumericItemEvent((decimal)value, Terminator.TerminatorPrefix.None));
        }

        [Fact]
        public void MarkerSoftKeysPlaceMarkersByFrequency()
        {
            var sweep = channel.CurrentApplication.LinearFrequencySweep.Frequency;
            var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
            Click("MarkerMenu", m1);
            IMarker marker = trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1];
            Assert.True(marker.IsOn);
            Type(m1, 2e9);
            Assert.Equal(2e9, marker.MarkerPosition);
            Assert.InRange(marker.UpperMarkerValue, -20.01f, -19.99f);
            // Past the stop frequency: the marker stays on the last point.
            Type(m1, 9e9);
            Assert.Equal(sweep.StopFreq, marker.MarkerPosition);
            // The reference marker's soft key: the delta reference marker goes on.
            Click("MarkerMenu", Item<MarkerRMenuItem>("MarkerMenu", "mrkrRefPE"));
            Assert.True(trace.MarkerCollection.DeltaRefMarker.IsOn);
        }

        [Fact]
        public void MarkerSearchSoftKeysMoveTheMarkerToThePointFound()
        {
            // The swept S11 is -20 dB at each point to a few parts in a million: the search finds
            // the point of the held data's largest and smallest value.
            var data = trace.FinalData.RealValues;
            var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
            Click("MarkerMenu", m1);
            IMarker marker = trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1];
            var found = new System.Collections.Generic.Dictionary<string, float> {
                { "maxSearchSelection", data.IndexOf(data.Max()) }, { "minSearchSelection", data.IndexOf(data.Min()) } };
            Assert.NotEqual(found["maxSearchSelection"], found["minSearchSelection"]);
            foreach (string search in found.Keys)
            {
                Type(m1, 2e9);
                Assert.NotEqual(found[search], marker.MarkerDataPointValue);
                Click("MarkerSearchMenu", Item<ToolStripItem>("MarkerSearchMenu", search));
                Assert.Equal(found[search], marker.MarkerDataPointValue);
                Assert.InRange(marker.UpperMarkerValue, -20.01f, -19.99f);
                menus.ChangeActiveMenu("MarkerMenu");
            }
            Assert.Equal(MTEnum.MarkerSearchType.Min, marker.MarkerSearch.SearchType);
        }

        [Fact]
        public void MarkerSearchInPhaseFormatFindsTheLargestPhase()
        {
            // S11's phase steps -18 degrees a point, wrapped: the points differ, unlike its magnitude.
            trace.GraphType = MTEnum.GraphTypeEnum.Phase;
            try
            {
                sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
                channel.CurrentApplication.Commit();
                for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.Max() > 100f); i++)
                    System.Threading.Thread.Sleep(100);
                sysCtrl.HoldSetup[channel.ChannelNumber].HoldChannel();
                System.Threading.Thread.Sleep(500);
                var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
                Click("MarkerMenu", m1);
                Type(m1, 2e9);
                IMarker marker = trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1];
                Click("MarkerSearchMenu", Item<ToolStripItem>("MarkerSearchMenu", "maxSearchSelection"));
                // The wrapped phase peaks every 20 points: the marker stands on a point of the largest phase.
                var data = trace.FinalData.RealValues;
                Assert.InRange(data[(int)marker.MarkerDataPointValue], data.Max() - 0.01f, data.Max() + 0.01f);
                Assert.InRange(marker.UpperMarkerValue, data.Max() - 0.01f, data.Max() + 0.01f);
            }
            finally
            {
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }

        [Fact]
        public void MarkerReadoutInLinearPolarShowsMagnitudeAndPhase()
        {
            // The power-up format of S11: the readout is its linear magnitude 0.1 and its phase.
            trace.GraphType = MTEnum.GraphTypeEnum.LinearPolar;
            try
            {
                sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
                channel.CurrentApplication.Commit();
                for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v - 0.1f) < 0.001f)); i++)
                    System.Threading.Thread.Sleep(100);
                sysCtrl.HoldSetup[channel.ChannelNumber].HoldChannel();
                var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
                Click("MarkerMenu", m1);
                Type(m1, 2e9);
                IMarker marker = trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1];
                Assert.InRange(marker.UpperMarkerValue, 0.099f, 0.101f);
                Assert.Matches(@"^(99\.9\d*|100) m$", marker.MarkerDisplayInfo.UpperReadoutString);
                Assert.Equal(marker.LowerMarkerValue.ToString("0.##") + "°", marker.MarkerDisplayInfo.LowerReadoutString);
            }
            finally
            {
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }

        [Theory]
        [InlineData(MTEnum.GraphTypeEnum.LogMagAndPhase, -20f)]
        [InlineData(MTEnum.GraphTypeEnum.LinearPolar, 0.1f)]
        public void DiscreteMarkerReadsTheFormatsMagnitude(MTEnum.GraphTypeEnum format, float magnitude)
        {
            // Marker Setup's mode Discrete: the marker reads its point, in dB for Log Mag and Phase
            // (S11: -20 dB) and linear for Linear Polar (0.1).
            trace.GraphType = format;
            trace.MarkerCollection.IsDiscreteMode = true;
            try
            {
                sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
                channel.CurrentApplication.Commit();
                for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v - magnitude) < 0.01f)); i++)
                    System.Threading.Thread.Sleep(100);
                sysCtrl.HoldSetup[channel.ChannelNumber].HoldChannel();
                var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
                Click("MarkerMenu", m1);
                Type(m1, 2e9);
                Assert.InRange(trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1].UpperMarkerValue, magnitude - 0.001f, magnitude + 0.001f);
            }
            finally
            {
                trace.MarkerCollection.IsDiscreteMode = false;
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }

        [Fact]
        public void LimitTableCellEditReachesTheSegment()
        {
            ILimitController limits = trace.LimitController;
            try
            {
                Click("EditLimitLineMenu", Item<ToolStripItem>("EditLimitLineMenu", "addLimitFunc"));
                var table = (Control)tables.TableControl["LimitLineTable"];
                table.Visible = true;
                var grid = (DataGridView)table.Controls.Find("limitLineDataGridView", true).Single();
                int row = limits.LimitCollection.Count - 1;
                // Entering a Begin Response cell keeps it current for the entry typed into it.
                grid.CurrentCell = grid.Rows[row].Cells[4];
                Assert.Equal(4, grid.CurrentCell.ColumnIndex);
                grid.CurrentCell.Value = "-30";
                Assert.Equal(-30f, limits.LimitCollection[row].Y1);
            }
            finally
            {
                limits.ClearAll();
            }
        }

        [Fact]
        public void SlopedLimitSegmentIsShiftedAlongItsSlopeToTheSweepEnds()
        {
            ILimitController limits = trace.LimitController;
            try
            {
                Click("EditLimitLineMenu", Item<ToolStripItem>("EditLimitLineMenu", "addLimitFunc"));
                ILimitSegment segment = limits.LimitCollection[limits.LimitCollection.Count - 1];
                // An upper line from -19 dB at 0.5 GHz to -4 dB at 3 GHz stands at -16 dB at the
                // sweep's 1 GHz start and at -4 dB at its 3 GHz stop.
                segment.X2 = 3e9;
                segment.X1 = 0.5e9;
                segment.Y1 = -19f;
                segment.Y2 = -4f;
                limits.Show();
                var line = limits.LimitCollection.UpperLimitLines.Single();
                Assert.Equal(101, line.Count);
                Assert.InRange(line[0].Y, -16.01f, -15.99f);
                Assert.InRange(line[100].Y, -4.01f, -3.99f);
            }
            finally
            {
                limits.Hide();
                limits.ClearAll();
            }
        }

        [Fact]
        public void SlopedLimitSegmentTestsItsLastPointAgainstItsStopValue()
        {
            ILimitController limits = trace.LimitController;
            try
            {
                Click("EditLimitLineMenu", Item<ToolStripItem>("EditLimitLineMenu", "addLimitFunc"));
                ILimitSegment segment = limits.LimitCollection[limits.LimitCollection.Count - 1];
                // An upper line over the sweep from 0 dB at 1 GHz down to -20.1 dB at 3 GHz: the
                // -20 dB data stays under it up to the last point, which is over its -20.1 dB.
                segment.X2 = 3e9;
                segment.X1 = 1e9;
                segment.Y1 = 0f;
                segment.Y2 = -20.1f;
                limits.Show();
                Assert.False((bool)segment.GetType().GetMethod("TestLimit").Invoke(segment, new object[] { trace.FinalData }));
                Assert.Equal(new[] { 100 }, segment.FailedSegmentIndexes.Select(p => p.Index));
            }
            finally
            {
                limits.Hide();
                limits.ClearAll();
            }
        }

        [Fact]
        public void MarkerPickedWhileOffLeavesTheOtherRowsInactive()
        {
            var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
            var m2 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr2PE");
            Click("MarkerMenu", m1);
            Click("MarkerMenu", m2);
            // Marker 3, still off, is made the active marker through the trace's marker collection.
            trace.MarkerCollection.ActiveMarkerNum = MTEnum.MarkerEnum.Mkr3;
            Assert.False(m2.IsActive);
            // Marker 2's soft key then picks marker 2 again, and leaves it on.
            Click("MarkerMenu", m2);
            Assert.True(trace.MarkerCollection[MTEnum.MarkerEnum.Mkr2].IsOn);
            Assert.Equal(MTEnum.MarkerEnum.Mkr2, trace.MarkerCollection.ActiveMarkerNum);
        }

        [Fact]
        public void MarkerUpdatesLeaveTheStatisticsDisplayAsSet()
        {
            var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
            Click("MarkerMenu", m1);
            var stats = Item<ToggleRMenuItem>("MarkerSetupMenu", "statisticsTO");
            // A marker update (in the program: each sweep, on the sweep's thread) must not touch the soft key.
            Type(m1, 2e9);
            Assert.Equal(GUIEnum.ToggleSel.Selection1, stats.ToggleValue);
        }

        [Fact]
        public void MarkerFunctionSoftKeysGiveTheSweepTheMarkersFrequency()
        {
            var sweep = channel.CurrentApplication.LinearFrequencySweep.Frequency;
            var m1 = Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE");
            Click("MarkerMenu", m1);
            Type(m1, 2.5e9);
            Click("MarkerFunctionMenu", Item<ToolStripItem>("MarkerFunctionMenu", "stopToMkrFunc"));
            Assert.Equal(2.5e9, sweep.StopFreq);
            Assert.Equal(1e9, sweep.StartFreq);
            // The new stop's frequency list is built as the channel takes the change, as a user sees it swept.
            for (int i = 0; i < 100 && sweep.FreqList[sweep.FreqList.Count - 1] != 2.5e9; i++)
                System.Threading.Thread.Sleep(100);
            Type(Item<MarkerRMenuItem>("MarkerMenu", "mrkr1PE"), 1.5e9);
            Click("MarkerFunctionMenu", Item<ToolStripItem>("MarkerFunctionMenu", "startToMkrFunc"));
            Assert.Equal(1.5e9, sweep.StartFreq);
            Assert.Equal(2.5e9, sweep.StopFreq);
        }

        // corrected: with a 1-port cal on channel 1 (Manual Cal > 1-Port Cal: Open, Short, Load, Done).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LimitSoftKeysTestTheSweptDataAgainstTheSegment(bool corrected)
        {
            var results = new System.Collections.Generic.List<bool>();
            EventHandler<TwoParamEventArgs<bool, System.Collections.Generic.List<MTEnum.ChannelEnum>>> onResult = (s, e) => { lock (results) results.Add(e.Arg1); };
            Func<bool, bool> reported = pass =>
            {
                lock (results) results.Clear();
                for (int i = 0; i < 100; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    lock (results) if (results.Contains(pass)) return true;
                }
                return false;
            };
            sysCtrl.SystemLimitController.LimitTestResult += onResult;
            ILimitController limits = trace.LimitController;
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal = channel.TransmisionReflection.RFCalibrator;
            try
            {
                Click("EditLimitLineMenu", Item<ToolStripItem>("EditLimitLineMenu", "addLimitFunc"));
                ILimitSegment segment = limits.LimitCollection[limits.LimitCollection.Count - 1];
                // The added segment keeps its own type, Max: the upper limit test.
                segment.Y1 = segment.Y2 = -30f;
                channel.CurrentApplication.Commit();
                var test = Item<ToggleRMenuItem>("LimitMenu", "limitTestTO");
                test.ToggleValue = GUIEnum.ToggleSel.Selection2;
                typeof(SolriFen.MenuComponents.KrakatoaMenus.LimitMenuKrakatoa).GetMethod("limitTestTO_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(menus["LimitMenu"], new object[] { test, EventArgs.Empty });
                Assert.True(limits.IsTesting);
                sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
                channel.CurrentApplication.Commit();
                if (corrected)
                {
                    cal.CalType = MTEnum.CalType.OnePort;
                    cal.PortSelection = MTEnum.CalPort.S1Port;
                    var standards = new[] { MTEnum.CalMeasurementType.Open, MTEnum.CalMeasurementType.Short1, MTEnum.CalMeasurementType.Load };
                    var measures = new Action<MTEnum.PortNumberEnum>[] { cal.MeasureOpen, cal.MeasureShort, cal.MeasureLoad };
                    for (int s = 0; s < 3; s++)
                    {
                        measures[s](MTEnum.PortNumberEnum.Port1);
                        channel.CurrentApplication.Commit();
                        for (int i = 0; i < 100 && !cal.MeasurementsCompletedTable[standards[s]].Measurement[MTEnum.CalPort.Port1].IsDone; i++)
                            System.Threading.Thread.Sleep(100);
                    }
                    cal.CalComplete = true;
                    channel.CurrentApplication.Commit();
                    Assert.True(cal.CalStatus);
                }
                // The data (-20 dB, or corrected the DUT read as the load: 0 dB) over an upper limit of -30 dB fails, under 10 dB passes.
                Assert.True(reported(false));
                segment.Y1 = segment.Y2 = 10f;
                channel.CurrentApplication.Commit();
                Assert.True(reported(true));
            }
            finally
            {
                sysCtrl.SystemLimitController.LimitTestResult -= onResult;
                limits.TestOff();
                limits.ClearAll();
                if (corrected)
                {
                    cal.CalStatus = false;
                    cal.SetToDefault();
                }
            }
        }

        [Fact]
        public void ActiveLimitSegmentLookupGivesTheUpperTracesActiveSegment()
        {
            ILimitController limits = trace.LimitController;
            try
            {
                limits.AddLimitSegment();
                limits.AddLimitSegment();
                limits.ActiveLimitSegmentNum = 1;
                object[] args = { -1 };
                var lookup = limits.GetType().GetMethod("GetActiveSegment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null, new[] { typeof(int).MakeByRefType() }, null);
                Assert.True((bool)lookup.Invoke(limits, args));
                Assert.Equal(1, args[0]);
            }
            finally
            {
                limits.ClearAll();
            }
        }
    }
}
