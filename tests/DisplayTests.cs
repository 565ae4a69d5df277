/*
 * Covers the display pieces on their own. The pulse graph's traces, markers and zoom are drawn on
 * a ScatterGraph, the main display control places channels in panes by layout and by max mode, and
 * a channel control draws its trace annotation. The graph and layout tests build their controls
 * directly, with no instrument. The marker table tests use the shared simulated system control:
 * they sweep a known trace, hold the channel, then place marker 1 and read the table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using NationalInstruments.UI.WindowsForms;
using PulseGraphUI;
using Xunit;

// The simulated instrument is one system control per process (the "Simulated instrument" collection),
// and the event-log store and the message queues are process-wide: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VnaTests
{
    /// <summary>The pulse graph of the pulse setup dialog (024), drawn on the graph control stand-in.</summary>
    public class PulseGraphTests
    {
        /// <summary>
        /// The pulse graph adds its ScatterGraph as the panel's first control; the cast fails if
        /// anything else is there.
        /// </summary>
        static ScatterGraph Graph(Panel panel) { return (ScatterGraph)panel.Controls[0]; }

        static List<short> Samples(params short[] s) { return s.ToList(); }

        [Fact]
        public void PlotDataPutsEachTraceInItsOwnBandAndZoomOutShowsThePlottedTimes()
        {
            var panel = new Panel { Width = 400, Height = 200 };
            var pulseGraph = new PulseGraph(panel);
            var times = new List<double> { 1e-6, 2e-6, 3e-6 };
            var pulse = Samples(0, 1, 0);

            // Five traces are the 0, 1, 0 pulse and the sixth is 1, 1, 0, all over the same three
            // times.
            pulseGraph.PlotData(pulse, pulse, pulse, pulse, pulse, Samples(1, 1, 0), times, 3, 1.5e-6, 2.5e-6);

            ScatterGraph graph = Graph(panel);
            // Trace n is drawn at its sample plus 2n - 1, so the six traces never overlap.
            Assert.Equal(new float[] { 3, 4, 3 }, graph.Plots[1].History.Select(p => p.Y));
            Assert.Equal(new float[] { 12, 12, 11 }, graph.Plots[5].History.Select(p => p.Y));
            Assert.Equal(times.Select(t => (float)t), graph.Plots[0].History.Select(p => p.X));
            Assert.All(graph.XAxes[0].CustomDivisions, d => Assert.True(d.GridVisible));
            // The second custom division sits at the last argument, 2.5e-6.
            Assert.Equal(2.5e-6, graph.XAxes[0].CustomDivisions[1].Value);

            pulseGraph.ZoomOut();
            // ZoomOut spans exactly the first and last plotted times.
            Assert.Equal(1e-6, graph.XAxes[0].Range.Minimum);
            Assert.Equal(3e-6, graph.XAxes[0].Range.Maximum);

            // Plotting one trace again replaces its points and leaves the others as they were.
            pulseGraph.PlotData(PlotName.PG1, Samples(1, 1), times, 2);
            // PG1 lands in Plots[3], trace 4 with an offset of 7, so 1, 1 becomes 8, 8, while
            // Plots[2] keeps its three points.
            Assert.Equal(new float[] { 8, 8 }, graph.Plots[3].History.Select(p => p.Y));
            Assert.Equal(3, graph.Plots[2].History.Count);
        }

        [Fact]
        public void ZoomInMarkerSpansTheTwoMarkersOnlyWhileTheyAreShown()
        {
            var panel = new Panel();
            var pulseGraph = new PulseGraph(panel);
            var xAxis = Graph(panel).XAxes[0];
            var before = xAxis.Range;

            // The markers are still hidden here, so both the zoom and the position read below
            // ignore them.
            pulseGraph.SetMarkerXPosition(PlotName.Sync, 5e-6, 2e-6);
            pulseGraph.ZoomInMarker();
            double m1, m2;
            pulseGraph.GetMarkerXPosition(out m1, out m2);
            // Same, rather than Equal: the axis keeps its very range object, so the zoom did
            // nothing.
            Assert.Same(before, xAxis.Range);
            Assert.Equal(0, m1);
            Assert.Equal(0, m2);

            pulseGraph.MarkerVisible(true);
            pulseGraph.ZoomInMarker();
            // The range runs from the smaller to the larger marker position, whatever order they
            // were given in.
            Assert.Equal(2e-6, xAxis.Range.Minimum);
            Assert.Equal(5e-6, xAxis.Range.Maximum);
            pulseGraph.GetMarkerXPosition(out m1, out m2);
            // The positions come back in the order they were set, not sorted.
            Assert.Equal(5e-6, m1);
            Assert.Equal(2e-6, m2);
        }

        [Fact]
        public void Plot6MarkersSitLowOrHighOnTheMeasurementTrace()
        {
            var panel = new Panel();
            var pulseGraph = new PulseGraph(panel);
            var markers = Graph(panel).Cursors;

            pulseGraph.SetPlot6MarkersPosition(1e-6, true, 4e-6, false);
            // While hidden, a position set is ignored and the marker's X stays 0.
            Assert.Equal(0, markers[2].XPosition);

            pulseGraph.SetPlot6MarkersVisible(true);
            pulseGraph.SetPlot6MarkersPosition(1e-6, true, 4e-6, false);
            // true puts the marker at 12 and false at 11, the two levels of trace 6 (its offset 11
            // plus a sample of 1 or 0).
            Assert.Equal(12, markers[2].YPosition);
            Assert.Equal(11, markers[3].YPosition);
            Assert.Equal(4e-6, markers[3].XPosition);
            // The markers follow trace 6's plot, Plots[5].
            Assert.Same(Graph(panel).Plots[5], markers[2].Plot);
        }
    }

    /// <summary>The main window's display control (006): channels in panes by the channel layout.</summary>
    public class VnaDisplayControlTests
    {
        static Rectangle[] Shown(VnaDisplayControl display)
        {
            // Only visible channels count, ordered by channel id, so the expected rectangles line
            // up with channels 1, 2, 3 and so on.
            return display.ChannelCollection.Where(c => c.Visible).OrderBy(c => c.ChannelId).Select(c => c.Bounds).ToArray();
        }

        [Fact]
        public void ChannelLayoutPutsEachChannelInItsPane()
        {
            var display = new VnaDisplayControl { Size = new Size(400, 300) };

            display.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C2C1;
            // In a 400 × 300 area, two half-width panes of 200 × 150 sit on the top row and one
            // full-width pane of 400 × 150 sits below them.
            Assert.Equal(new[] { new Rectangle(0, 0, 200, 150), new Rectangle(200, 0, 200, 150), new Rectangle(0, 150, 400, 150) }, Shown(display));

            display.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.C2R1R2;
            Assert.Equal(new[] { new Rectangle(0, 0, 200, 300), new Rectangle(200, 0, 200, 150), new Rectangle(200, 150, 200, 150) }, Shown(display));

            // R4C4 shares its value with Max: it is still the sixteen-pane grid.
            display.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R4C4;
            Assert.Equal(16, Shown(display).Length);
            // The last pane of a 4 × 4 grid is 400 / 4 by 300 / 4 = 100 × 75, at (300, 225).
            Assert.Equal(new Rectangle(300, 225, 100, 75), Shown(display)[15]);
        }

        [Fact]
        public void MaxShowsTheActiveChannelAloneUntilTheLayoutIsRestored()
        {
            var display = new VnaDisplayControl { Size = new Size(400, 300), ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C2 };
            int restored = 0;
            // Counts OnLayoutRestored events; leaving max mode should raise exactly one.
            display.OnLayoutRestored += (s, e) => restored++;
            display.ChannelCollection.SetActiveChannel(MTEnum.ChannelEnum.Ch2);

            // ChannelMax toggles: the first call maximizes the active channel, and the second
            // restores the layout.
            display.ChannelMax();
            Assert.True(display.IsChannelMaxMode);
            Assert.Equal(MTEnum.ChannelEnum.Ch2, display.LastMaxChannel);
            Assert.Equal(new[] { new Rectangle(0, 0, 400, 300) }, Shown(display));

            // While maximized, the display follows the active channel.
            display.OnActiveChannelChanged(display.ChannelCollection[MTEnum.ChannelEnum.Ch1]);
            Assert.Equal(MTEnum.ChannelEnum.Ch1, display.LastMaxChannel);
            Assert.True(display.ChannelCollection[MTEnum.ChannelEnum.Ch1] is Control c1 && c1.Visible);

            display.ChannelMax();
            Assert.False(display.IsChannelMaxMode);
            Assert.Equal(1, restored);
            // After the restore, the R1C2 layout's two side-by-side panes of 200 × 300 come back.
            Assert.Equal(new[] { new Rectangle(0, 0, 200, 300), new Rectangle(200, 0, 200, 300) }, Shown(display));
        }

        [Fact]
        public void OnePaneShowsTheAnnotationOfEachTraceUnlessTraceMax()
        {
            using (var channel = new ChannelControl(MTEnum.ChannelEnum.Ch1) { Size = new Size(300, 100), BackColor = Color.Black })
            using (var bitmap = new Bitmap(300, 100))
            {
                channel.LargestTraceNumber = MTEnum.TraceEnum.Tr2;
                channel.TraceCollection[1].TraceName = "Tr2";
                channel.TraceCollection[1].Color = Color.Lime;
                // Draws the control and looks for any pixel with a high green and a low red value,
                // that is, the lime of Tr2's annotation against the black background.
                Func<bool> tr2Shown = () =>
                {
                    channel.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 100));
                    for (int x = 0; x < 300; x++)
                        for (int y = 0; y < 100; y++)
                            if (bitmap.GetPixel(x, y) is Color c && c.G > 100 && c.R < 50) return true;
                    return false;
                };
                Assert.True(tr2Shown());
                // With trace max on, only one trace's annotation is drawn, so Tr2's lime
                // disappears.
                channel.SetTraceMax();
                Assert.False(tr2Shown());
            }
        }
    }

    /// <summary>
    /// The marker table as MainForm feeds it (the system control's channels and marker controller),
    /// on the simulated instrument's swept S11 trace (-20 dB at each point, from the simulated receivers).
    /// </summary>
    [Collection("Simulated instrument")]
    public class MarkerTableTests
    {
        private readonly ISystemControl sysCtrl;

        public MarkerTableTests(SimulatedInstrumentFixture fixture)
        {
            // The simulated system control is shared, so the sweep and the hold set in
            // WithSweptTrace are undone in its finally block.
            sysCtrl = fixture.SysCtrl;
        }

        /// <summary>
        /// Sweeps 1-3 GHz in 101 points on the active channel until its active trace holds the
        /// swept data, holds the channel, and runs the check with marker 1.
        /// </summary>
        private void WithSweptTrace(Action<AC_MiddleTierPublic.Sweep.IFrequencySweep, IMarker> check)
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            AC_MiddleTierPublic.IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            var sweep = channel.CurrentApplication.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            channel.CurrentApplication.Commit();
            AC_MiddleTierPublic.ITrace trace = channel.CurrentApplication.TraceCollection.ActiveTrace;
            // Waits for up to 10 s until there are 101 frequencies and 101 points and every real
            // value is within 0.01 of −20, which shows that the simulated sweep's data has
            // arrived.
            for (int i = 0; i < 100 && !(sweep.FreqList.Count == 101 && trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v + 20f) < 0.01f)); i++)
                System.Threading.Thread.Sleep(100);
            // Holding keeps the trace fixed while the check places markers and reads values.
            sysCtrl.HoldSetup[channel.ChannelNumber].HoldChannel();
            IMarker marker = trace.MarkerCollection[MTEnum.MarkerEnum.Mkr1];
            try
            {
                check(sweep, marker);
            }
            finally
            {
                // Marker off, sweeping resumed and committed, so the next test starts from a
                // running, unmarked channel.
                marker.IsOn = false;
                sysCtrl.HoldSetup[channel.ChannelNumber].ContinueChannel();
                channel.CurrentApplication.Commit();
            }
        }

        private string[] Lines(MarkerTable table)
        {
            // The table is refreshed first; its list box, the first child control, holds one
            // string per marker line.
            table.UpdateTable();
            return ((ListBox)table.Controls[0]).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void MarkerOnAKnownPointListsThatPointsStimulusAndResponse()
        {
            WithSweptTrace((sweep, marker) =>
            {
                var table = new MarkerTable { ChannelCollection = sysCtrl.ChannelCollection, MkrTable = sysCtrl.MarkerController };
                // With no marker on, the table has no lines.
                Assert.Empty(Lines(table));

                // Placing the marker exactly on the 11th frequency gives data point index 10.
                marker.MarkerPosition = sweep.FreqList[10];
                Assert.Equal(10f, marker.MarkerDataPointValue);
                Assert.InRange(marker.UpperMarkerValue, -20.01f, -19.99f);
                string line = Assert.Single(Lines(table));
                // The line holds the frequency formatted as the table formats it, followed by the
                // −20 dB response.
                Assert.Contains(UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(sweep.FreqList[10], Terminator.TerminatorType.HzTerm) + " -20", line);

                marker.IsOn = false;
                Assert.Empty(Lines(table));
            });
        }

        [Fact]
        public void MarkerPlacedPastTheStopReadsTheLastPoint()
        {
            WithSweptTrace((sweep, marker) =>
            {
                // 9 GHz lies past the 3 GHz stop, so the marker is held at the stop, which is the
                // last point, index 100.
                marker.MarkerPosition = 9e9;
                int last = sweep.FrequencyList.Length - 1;
                Assert.Equal(last, marker.MarkerDataPointValue);
                Assert.Equal(sweep.StopFreq, marker.MarkerPosition);
                Assert.InRange(marker.UpperMarkerValue, -20.01f, -19.99f);
            });
        }
    }
}
