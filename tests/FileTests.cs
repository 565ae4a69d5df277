/*
 * Runs the File menu's save and recall paths against the simulated instrument that the "Simulated
 * instrument" collection shares between tests. Each test starts the system and sets the active
 * channel's sweep. It then either saves a setup and recalls it, or saves trace data and parses the
 * written text. The data tests poll until the simulated trace settles at -20 dB (linear magnitude
 * 0.1) before saving. Anything a test changes on the shared channel, such as a hold, a handler or
 * a graph type, is undone in a finally block so later tests start clean.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The File menu's jobs through the middle-tier calls its save and recall handlers make
    /// (DialogController: handleSaveSetupDialog, handleRecallSetupDialog, the data save).
    /// </summary>
    [Collection("Simulated instrument")]
    public class FileTests : IDisposable
    {
        private readonly ISystemControl sysCtrl;
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no hyphens) gives each test instance its own
        /// folder, and xUnit builds a new instance per test, so saved files from different tests
        /// never collide.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vna-files-" + Guid.NewGuid().ToString("N"));

        public FileTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive; only IOException (for example a file still open) is
            // swallowed, so any other exception still surfaces from Dispose.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void SetupSaveThenRecallBringsTheSweepBack()
        {
            sysCtrl.StartSystem();
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            var sweep = channel.CurrentApplication.LinearFrequencySweep.Frequency;
            // 1 GHz to 3 GHz with 101 points are the values the recall must restore; all three are
            // asserted below.
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            // Nothing gives this model an IF bandwidth at start (its preset has no branch), and a
            // recalled bandwidth of 0 is refused, so the user sets one first.
            channel.CurrentApplication.IFBWVal = 1000;
            string file = Path.Combine(folder, "setup.stx");
            // The Hold Functions menu (a window, not serializable) listens to the channel's hold.
            channel.Hold.HoldFunctionEvent += OnHoldFunction;
            // The no-op subscriber mirrors the menu's own subscription, so the save runs with a
            // listener attached; the finally detaches it even when the save throws, keeping the
            // shared channel free of it.
            try { channel.SaveChannelSetup(file); }
            finally { channel.Hold.HoldFunctionEvent -= OnHoldFunction; }
            Assert.True(File.Exists(file));

            // Moving the start to 2 GHz makes the recall observable: if the recall restored
            // nothing, the 1e9 assertion would see 2e9.
            sweep.StartFreq = 2e9;
            channel.RecallChannelSetup(file);
            // The sweep is looked up again through the active channel, not taken from the old
            // reference, so the asserts check what the channel holds after the recall.
            sweep = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.Frequency;
            Assert.Equal(1e9, sweep.StartFreq);
            Assert.Equal(3e9, sweep.StopFreq);
            Assert.Equal(101, sweep.NumPoints);
        }

        /// <summary>
        /// Has no body; it exists only so the hold event has a subscriber during the save.
        /// </summary>
        private void OnHoldFunction(object sender, EventArgs e) { }

        [Fact]
        public void EasyTestSetupStepRecallsASavedSetupIntoTheActiveChannel()
        {
            sysCtrl.StartSystem();
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            channel.CurrentApplication.LinearFrequencySweep.Frequency.ConfigureStartStopFreq(1e9, 3e9);
            channel.CurrentApplication.IFBWVal = 1000;
            // The .chx file holds setup and calibration; the .ett file is the Easy Test script
            // that carries it.
            string setup = Path.Combine(folder, "setup.chx"), ett = Path.Combine(folder, "setup.ett");
            channel.SaveChannelSetupAndCal(setup);
            channel.CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = 2e9;
            // The script has one step titled Setup; its Setup_File element holds the whole saved
            // .chx as Base64, and Setup_File_Ext names its extension.
            File.WriteAllText(ett, "<Rendalor><Frost><Steps><Step><Title>Setup</Title><Setup_File>" +
                Convert.ToBase64String(File.ReadAllBytes(setup)) + "</Setup_File><Setup_File_Ext>chx</Setup_File_Ext></Step></Steps></Frost></Rendalor>");
            // The README's start lines, in the current folder (where the program makes C:\RendalorVNA).
            Process.Start(new ProcessStartInfo("sh", @"-c ""mkdir -p C:/RendalorVNA/Temp 'C:\RendalorVNA' && for e in chx stx cha sta; do ln -sf ../C:/RendalorVNA/Temp/setupEasyTest.$e 'C:\RendalorVNA/Temp\setupEasyTest.'$e; done""") { UseShellExecute = false }).WaitForExit();
            // No main window to place the dialog by: pinned, the step runs again (Redo Step).
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Passing null as the first argument leaves the dialog with no owner window; the using
            // disposes it after the redo has run.
            using (EasyTest dlg = new EasyTest(null, ett, sysCtrl, sysCtrl.ChannelCollection))
            {
                // Show must come first, because Button.PerformClick only raises Click on a control
                // that can be selected, which requires it to be visible.
                dlg.Show();
                ((CheckBox)typeof(EasyTest).GetField("pinBtn", own).GetValue(dlg)).Checked = true;
                ((Button)typeof(EasyTest).GetField("redoBtn", own).GetValue(dlg)).PerformClick();
            }
            // The start was moved to 2 GHz after saving, so 1 GHz here can only come from the
            // setup the Easy Test step recalled.
            Assert.Equal(1e9, sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.Frequency.StartFreq);
        }

        [Fact]
        public void SetupSavedWhileHeldRecallsHeld()
        {
            sysCtrl.StartSystem();
            IChannel channel = sysCtrl.ChannelCollection.ActiveChannel;
            channel.CurrentApplication.IFBWVal = 1000;
            string file = Path.Combine(folder, "held.stx");
            // Hold Functions: Hold, Save Setup, Continue, Recall Setup.
            channel.Hold.HoldChannel();
            channel.SaveChannelSetup(file);
            channel.Hold.RestartSweep();
            channel.RecallChannelSetup(file);
            // The hold is read from the active channel after the recall; the finally continues it
            // and commits so later tests on the shared instrument are not left held.
            AC_MiddleTierPublic.Sweep.IHold hold = sysCtrl.ChannelCollection.ActiveChannel.Hold;
            // HOLD is what the Hold Functions menu reads to mark its Hold item.
            try { Assert.Equal(MTEnum.HoldFunctionEnum.HOLD, hold.Function); }
            finally { hold.ContinueChannel(); channel.CurrentApplication.Commit(); }
        }

        [Fact]
        public void TouchstoneSaveHoldsTheSweptS11()
        {
            sysCtrl.StartSystem();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            sysCtrl.InitializationPhase = false;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            // Polls at most 100 times at 100 ms (about 10 s) until there are 101 points all within
            // 0.01 of -20; on timeout the loop just ends and the asserts below fail.
            for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v + 20f) < 0.01f)); i++)
                System.Threading.Thread.Sleep(100);
            string file = Path.Combine(folder, "data.s1p");
            // The format Utilities > Preset sets (SystemControl's reset).
            sysCtrl.SparamConvMode = MTEnum.ConvMode.MXY;
            app.SaveSXPFile(file, MTEnum.SXPFileType.S1P);
            // Comment lines start with '!'; the option line ('#') says the values are magnitude and
            // angle (the system's default S-parameter format, the preset's too); one data line a point.
            string[] lines = File.ReadAllLines(file);
            // In Touchstone, " S MA R 50.0" means S-parameters, magnitude-angle pairs and a 50-ohm
            // reference.
            Assert.Contains(lines, l => l.StartsWith("#") && l.Contains(" S MA R 50.0"));
            // Data lines are the non-blank lines that are neither '!' comments nor the '#' option
            // line; one line per point gives 101.
            string[] data = Array.FindAll(lines, l => l.Trim().Length > 0 && !l.StartsWith("!") && !l.StartsWith("#"));
            Assert.Equal(101, data.Length);
            foreach (string line in data)
            {
                // A one-port line has frequency, magnitude and angle; -20 dB is a linear magnitude
                // of 10^(-20/20) = 0.1, hence the 0.0999 to 0.1001 range on column 1.
                string[] v = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(3, v.Length);
                Assert.InRange(double.Parse(v[1], System.Globalization.CultureInfo.InvariantCulture), 0.0999, 0.1001);
            }
        }

        [Fact]
        public void CsvSaveHoldsTheSweptLogMagnitude()
        {
            sysCtrl.StartSystem();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            // An IF bandwidth of 1000 is what the header below must report as 1KHZ.
            app.IFBWVal = 1000;
            sysCtrl.InitializationPhase = false;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(v => Math.Abs(v + 20f) < 0.01f)); i++)
                System.Threading.Thread.Sleep(100);
            string file = Path.Combine(folder, "data.csv");
            // The File menu's CSV save (DialogController) writes through this call.
            app.SaveTXTFile(file, MTEnum.TXTformat.CSV);
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("!IF.BANDWIDTH: 1KHZ", lines);
            // Header and comment lines start with '!', so only lines starting with a digit count
            // as point rows.
            string[] data = Array.FindAll(lines, l => l.Length > 0 && char.IsDigit(l[0]));
            Assert.Equal(101, data.Length);
            // Point, frequency, then the log magnitude of the first (S11) trace.
            foreach (string line in data)
                Assert.InRange(double.Parse(line.Split(',')[2], System.Globalization.CultureInfo.InvariantCulture), -20.01, -19.99);
        }

        [Fact]
        public void CsvSaveHoldsThePolarS11()
        {
            sysCtrl.StartSystem();
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            sysCtrl.InitializationPhase = false;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            // The graph type is shared state on the trace; the finally puts it back to LogMag so
            // later tests see the usual format.
            trace.GraphType = MTEnum.GraphTypeEnum.LinearPolar;
            try
            {
                // Only the point count is awaited here; the level itself is checked through the
                // saved linear magnitude.
                for (int i = 0; i < 100 && trace.InOutData.Count != 101; i++)
                    System.Threading.Thread.Sleep(100);
                string file = Path.Combine(folder, "polar.csv");
                app.SaveTXTFile(file, MTEnum.TXTformat.CSV);
                string[] lines = File.ReadAllLines(file);
                // A column header containing POLAR.LIN.PHASE shows that the CSV follows the
                // trace's polar format.
                Assert.Contains(lines, l => l.Contains("POLAR.LIN.PHASE"));
                string[] data = Array.FindAll(lines, l => l.Length > 0 && char.IsDigit(l[0]));
                Assert.Equal(101, data.Length);
                // Point, frequency, then the S11 trace's linear magnitude and phase.
                foreach (string line in data)
                    Assert.InRange(double.Parse(line.Split(',')[2], System.Globalization.CultureInfo.InvariantCulture), 0.0999, 0.1001);
            }
            finally
            {
                trace.GraphType = MTEnum.GraphTypeEnum.LogMag;
            }
        }
    }
}
