/*
 * Tests drive a simulated instrument that every test class in the "Simulated instrument"
 * collection shares. The fixture walks up from the test output folder to the solution, copies the
 * configuration and simulated receiver files into the common application data folder, and only
 * then builds one system control from the root factory. xUnit passes that fixture to each test
 * class's constructor and disposes it after the last test. Several tests create internal
 * middle-tier types by reflection to check one rule of their own: clamping, refusal, serialization
 * or events. Settings that one test changes stay on the shared control for the tests that follow.
 */
using System;
using System.IO;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The simulated instrument: the start-path data files (HamConfig.xml in simulation mode, the
    /// simulated receiver data) where the program reads them, then one system control for the class.
    /// At the end the program's own shutdown stops its sweeps, so no display that a test left draws
    /// while the test host's exit frees the fonts (libgdiplus can free a font twice beside another
    /// thread's font calls).
    /// </summary>
    public class SimulatedInstrumentFixture : IDisposable
    {
        /// <summary>
        /// Created once per collection, so the sweep settings, the wizard and the started system
        /// carry over from one test to the next.
        /// </summary>
        public readonly ISystemControl SysCtrl;

        public SimulatedInstrumentFixture()
        {
            // The walk needs VNA.sln in some ancestor of the output folder. TrimEnd matters:
            // GetDirectoryName("/a/bin/") gives "/a/bin", which would loop forever, while "/a/bin"
            // gives "/a".
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "VNA.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // The data files have to be in place before GetSystemControl runs, because the
            // fixture's summary says the program reads them on its start path.
            string deps = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Rendalor Company", "AC-VNA-Shockline", "Dependencies");
            // HamConfig*.xml holds the simulation-mode setting that the first test asserts.
            Place(Path.Combine(root, "007_SolriFen", "Serialization"), Path.Combine(deps, "Serialization"), "HamConfig*.xml");
            // The *.TXT files include A1F.TXT and B1F.TXT, which the S11 check reads back.
            Place(Path.Combine(root, "008_ACHam", "Dependencies", "DataFiles"), Path.Combine(deps, "DataFiles"), "*.TXT");
            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            // The model is set on the factory before the system control is requested.
            factory.ValleNor = MTEnum.ValleNor.MS46522;
            SysCtrl = factory.GetSystemControl("tests");
        }

        public void Dispose()
        {
            // xUnit calls this once, after every test in the collection has run.
            SysCtrl.ShutDownApplication();
        }

        /// <summary>
        /// Copies the files that match the pattern from the top folder only. CreateDirectory does
        /// nothing if the folder exists, and overwrite=true replaces copies left by earlier runs.
        /// </summary>
        private static void Place(string from, string to, string pattern)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from, pattern))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }
    }

    /// <summary>The test classes that drive the one simulated instrument.</summary>
    [CollectionDefinition("Simulated instrument")]
    public class SimulatedInstrumentCollection : ICollectionFixture<SimulatedInstrumentFixture>
    {
    }

    /// <summary>
    /// Sharing the collection makes xUnit inject the fixture and run these tests one at a time
    /// rather than in parallel with the other members.
    /// </summary>
    [Collection("Simulated instrument")]
    public class MiddleTierTests
    {
        private readonly ISystemControl sysCtrl;

        public MiddleTierTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        [Fact]
        public void SweepOfChannel1InSimulationYieldsSParameters()
        {
            Assert.True(sysCtrl.IsSimulationMode);
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            var sweep = app.LinearFrequencySweep.Frequency;
            // Setting start 1e9 and stop 3e9 gives center (1e9+3e9)/2 = 2e9 and span 3e9-1e9 =
            // 2e9.
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            sweep.NumPoints = 101;
            Assert.Equal(1e9, sweep.StartFreq);
            Assert.Equal(3e9, sweep.StopFreq);
            Assert.Equal(2e9, sweep.CenterFreq);
            Assert.Equal(2e9, sweep.SpanFreq);
            Assert.Equal(101, sweep.NumPoints);

            // Committed on a started system, the action class builds the 101 frequencies.
            sysCtrl.StartSystem();
            // The system is started first, then InitializationPhase is cleared, and only then is
            // the commit made.
            sysCtrl.InitializationPhase = false;
            sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
            // The frequency list fills asynchronously after the commit. The loop polls every 100
            // ms for up to about 10 s, stops as soon as 101 entries exist, and leaves a timeout to
            // the assertions.
            for (int i = 0; i < 100 && sweep.FreqList.Count != 101; i++)
                System.Threading.Thread.Sleep(100);
            // With 101 points there are 100 steps of (3e9-1e9)/100 = 20 MHz, so index 0 is 1e9 and
            // index 100 is 3e9.
            Assert.Equal(101, sweep.FrequencyList.Length);
            Assert.Equal(1e9, sweep.FrequencyList[0]);
            Assert.Equal(3e9, sweep.FrequencyList[100]);

            // The simulated receivers (A1F.TXT, B1F.TXT: b1/a1 of magnitude 0.1) come back through
            // the middle tier as the S11 trace in log magnitude: -20 dB at each of the 101 points.
            ITrace trace = app.TraceCollection.ActiveTrace;
            Assert.Equal(MTEnum.ResponseEnum.S11, trace.TraceResponseName);
            // A magnitude of 0.1 is 20·log10(0.1) = -20 dB, and the predicate allows ±0.01 dB
            // around it.
            Predicate<float> s11dB = v => Math.Abs(v + 20f) < 0.01f;
            // Early trace data may not yet have 101 points or the final values. The loop waits up
            // to about 10 s for both conditions.
            for (int i = 0; i < 100 && !(trace.FinalData.Count == 101 && trace.FinalData.RealValues.TrueForAll(s11dB)); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(101, trace.FinalData.Count);
            Assert.All(trace.FinalData.RealValues, v => Assert.InRange(v, -20.01f, -19.99f));
        }

        [Fact]
        public void StartFrequencyAboveStopIsHeldBelowTheStop()
        {
            // The range is set again here because an earlier test may have left other values on
            // the shared sweep.
            var sweep = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.Frequency;
            sweep.ConfigureStartStopFreq(1e9, 3e9);
            // A start of 4e9 is above the 3e9 stop, so the stop stays where it is and the start
            // lands 10 Hz below it, at 2999999990.
            sweep.StartFreq = 4e9;
            Assert.Equal(3e9, sweep.StopFreq);
            Assert.Equal(3e9 - 10, sweep.StartFreq);
        }

        [Fact]
        public void PointCountOutOfRangeIsRefused()
        {
            var sweep = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.Frequency;
            sweep.NumPoints = 51;
            // A count of 1 throws VNAArgumentException, and the earlier 51 stays in place.
            Assert.Throws<VNAArgumentException>(() => sweep.NumPoints = 1);
            Assert.Equal(51, sweep.NumPoints);
        }

        [Fact]
        public void ClosingTheStateQueueReleasesAWaitingDequeue()
        {
            // The state controller's Stop closes its queue; a thread waiting on the empty queue
            // returns with nothing.
            var queue = new AC_MiddleTier.Impl.StateMachine.BlockingQueue();
            // The non-null sentinel lets Assert.Null tell a Dequeue that returned null apart from
            // a Dequeue that never returned.
            object taken = "none";
            // The thread is a background thread so that a Dequeue that never returns cannot keep
            // the test process alive.
            var waiter = new System.Threading.Thread(() => taken = queue.Dequeue()) { IsBackground = true };
            waiter.Start();
            // The pause lets the waiter block on the empty queue first. Otherwise Close could run
            // before Dequeue, and the test would check a queue that was already closed.
            System.Threading.Thread.Sleep(200);
            queue.Close();
            // Join is bounded at 5 s, so a hang fails the test with the message instead of
            // stalling the run.
            Assert.True(waiter.Join(5000), "Dequeue kept waiting after Close");
            Assert.Null(taken);
        }

        [Fact]
        public void EyeDiagramSetupSavesTheSelectedStreamsPatternLength()
        {
            // PRBS set to 127, then K28.5 (511) selected: the setup saves 511 with K28.5.
            var eye = (AC_MiddleTierPublic.PostProcessing.IEyeDiagramParams)Activator.CreateInstance(typeof(RootFactory).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.EyeDiagramParams"));
            // The pattern length is set before the stream, so the saved value shows whether
            // selecting the stream replaced it.
            eye.PatternLength = 127;
            eye.DataStreamSelection = MTEnum.DataStream.K28p5;
            // GetObjectData is called directly, so the saved entries can be read back by name
            // without a formatter.
            var info = new System.Runtime.Serialization.SerializationInfo(eye.GetType(), new System.Runtime.Serialization.FormatterConverter());
            ((System.Runtime.Serialization.ISerializable)eye).GetObjectData(info, new System.Runtime.Serialization.StreamingContext());
            Assert.Equal(MTEnum.DataStream.K28p5, (MTEnum.DataStream)info.GetValue("DataStream", typeof(MTEnum.DataStream)));
            Assert.Equal(511, info.GetInt32("PatternLength"));
        }

        [Fact]
        public void ImdPointCountOutOfRangeKeepsTheCountSet()
        {
            // An IMD view at 101 points: 30000 (over 25000) is refused and the count stays 101.
            var imd = (IIMDView)Activator.CreateInstance(typeof(RootFactory).Assembly.GetType("AC_MiddleTier.Impl.IMDView"),
                MTEnum.CreationType.Normal, MTEnum.ChannelEnum.ChOne, false);
            // The view is given a valid count first, so the refused value has something to be
            // compared against.
            imd.ModeSelectedNumberOfPoints = 101;
            // This setter must refuse without throwing: an exception here would fail the test.
            imd.ModeSelectedNumberOfPoints = 30000;
            Assert.Equal(101u, imd.ModeSelectedNumberOfPoints);
            // The nested sweep setter refuses by throwing, and any exception type is accepted. Its
            // count stays at 101 too.
            Assert.ThrowsAny<Exception>(() => imd.SweptFrequency.NumberOfPoints = 30000);
            Assert.Equal(101u, imd.SweptFrequency.NumberOfPoints);
        }

        [Fact]
        public void MeanReadWhileEmptyLeavesLaterMeansWhole()
        {
            var mean = new AC_MiddleTier.Impl.MeanCalculator();
            // Reading the mean with no data gives 0. After 4 the mean is 4, and after 8 it is
            // (4+8)/2 = 6, so the empty read leaves the later sums and counts as they should be.
            Assert.Equal(0d, mean.Mean);
            mean.AddData(4);
            Assert.Equal(4d, mean.Mean);
            mean.AddData(8);
            Assert.Equal(6d, mean.Mean);
        }

        [Fact]
        public void SettingChangeOfTheIMDApplicationIsAnnounced()
        {
            // An IMD action with its application and configuration, as the factory builds the
            // harmonic one, on an access point of its own.
            var asm = typeof(RootFactory).Assembly;
            // The access point gets the shared system control, while the channel and application
            // are IMD on Ch1.
            object access = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.ChannelAccessPoint"), MTEnum.ChannelEnum.Ch1, MTEnum.ApplicationEnum.IMD, sysCtrl);
            object action = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.ActionClass.IMDAction"), access, MTEnum.ChannelEnum.Ch1, MTEnum.ApplicationEnum.IMD);
            object imd = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.IMDApp"), action, MTEnum.ChannelEnum.Ch1);
            // The configuration wraps the IMD application and is attached before SettingChanges
            // runs.
            action.GetType().GetProperty("AppConfiguration").SetValue(action, Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.AppConfig"), imd));
            int raised = 0;
            action.GetType().GetEvent("OnSettingChanges").AddEventHandler(action, (EventHandler)((s, e) => raised++));
            action.GetType().GetMethod("SettingChanges").Invoke(action, null);
            // One call to SettingChanges must raise OnSettingChanges exactly once.
            Assert.Equal(1, raised);
        }

        [Fact]
        public void IndexBasedRangeOfAnApplicationStartsAtItsStartIndex()
        {
            // An IMD application (the base class's range) in the channel's index-based segmented sweep.
            var asm = typeof(RootFactory).Assembly;
            object access = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.ChannelAccessPoint"), MTEnum.ChannelEnum.Ch1, MTEnum.ApplicationEnum.IMD, sysCtrl);
            object action = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.ActionClass.IMDAction"), access, MTEnum.ChannelEnum.Ch1, MTEnum.ApplicationEnum.IMD);
            var imd = (IApplication)Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.IMDApp"), action, MTEnum.ChannelEnum.Ch1);
            object config = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.AppConfig"), imd);
            // The application's range is read from the segmented sweep only in index-based mode.
            config.GetType().GetProperty("ActiveSweepType").SetValue(config, MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED);
            imd.GetType().GetProperty("AppConfig").SetValue(imd, config);
            var segmented = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearSegmentedSweep;
            // The access point gets the channel's own segmented sweep, so the expected indices
            // come from the same object that the application reads.
            access.GetType().GetProperty("LinearSegmentedSweep").SetValue(access, segmented);
            Assert.Equal(segmented.IndexBased.DisplayStartIndex, imd.StartRange);
            Assert.Equal(segmented.IndexBased.DisplayStopIndex, imd.StopRange);
            // The start and stop must differ, so two equal defaults cannot pass as a match.
            Assert.NotEqual(imd.StartRange, imd.StopRange);
        }

        [Fact]
        public void PhaseSweepStartOrStopOutOfRangeIsRefusedAndKept()
        {
            // A phase sweep recalled at 30 to 90 degrees, its phases checked against -180 to 180.
            var asm = typeof(RootFactory).Assembly;
            // The serialization constructor gets an empty phase list, 30 to 90 degrees and 2
            // points.
            var info = new System.Runtime.Serialization.SerializationInfo(typeof(object), new System.Runtime.Serialization.FormatterConverter());
            info.AddValue("PhaseList", new System.Collections.Generic.List<double>());
            info.AddValue("StartPhase", 30.0);
            info.AddValue("StopPhase", 90.0);
            info.AddValue("NumPoints", 2);
            var sweep = (AC_MiddleTierPublic.Sweep.ILinearPhaseSweep)Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.Sweep.LinearPhaseSweep"),
                info, new System.Runtime.Serialization.StreamingContext());
            // The validator limits phases to -180 to 180 degrees and goes into the sweep's
            // non-public PhaseListValidator property.
            object spec = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.Validation.ValidationSpec`1").MakeGenericType(typeof(double)), -180.0, 180.0);
            object validator = Activator.CreateInstance(asm.GetType("AC_MiddleTier.Impl.Validation.RangeValidator`1").MakeGenericType(typeof(double)), spec);
            sweep.GetType().GetProperty("PhaseListValidator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(sweep, validator);
            // Record.Exception captures the throw, so the kept 30 is checked as well as the
            // exception type.
            Exception refused = Record.Exception(() => sweep.StartPhase = 200);
            Assert.Equal(30.0, sweep.StartPhase);
            Assert.IsType<VNAArgumentException>(refused);
            // A stop of -200 is below -180: it is refused in the same way, and 90 stays.
            refused = Record.Exception(() => sweep.StopPhase = -200);
            Assert.Equal(90.0, sweep.StopPhase);
            Assert.IsType<VNAArgumentException>(refused);
        }

        [Fact]
        public void TwoDictionariesWithTheSameKeySerializeSideBySide()
        {
            // Two collections of one object, both holding key 1, saved into one serialization info.
            var helper = typeof(RootFactory).Assembly.GetType("AC_MiddleTier.Impl.SerializerHelper");
            // The search needs the helper to have exactly two public methods with two generic
            // arguments. The one named SerializeGenericCollection saves, and the other loads.
            System.Reflection.MethodInfo save = null, load = null;
            foreach (var m in helper.GetMethods())
                if (m.GetGenericArguments().Length == 2)
                {
                    if (m.Name == "SerializeGenericCollection") save = m.MakeGenericMethod(typeof(int), typeof(string));
                    else load = m.MakeGenericMethod(typeof(int), typeof(string));
                }
            var info = new System.Runtime.Serialization.SerializationInfo(typeof(object), new System.Runtime.Serialization.FormatterConverter());
            var context = new System.Runtime.Serialization.StreamingContext();
            // The last argument is the name the collection is saved under. Two names in one info
            // let both dictionaries keep key 1 without clashing.
            save.Invoke(null, new object[] { info, context, new System.Collections.Generic.Dictionary<int, string> { { 1, "one" } }, "English" });
            save.Invoke(null, new object[] { info, context, new System.Collections.Generic.Dictionary<int, string> { { 1, "uno" } }, "Italian" });
            Assert.Equal("one", ((System.Collections.Generic.Dictionary<int, string>)load.Invoke(null, new object[] { info, context, "English" }))[1]);
            Assert.Equal("uno", ((System.Collections.Generic.Dictionary<int, string>)load.Invoke(null, new object[] { info, context, "Italian" }))[1]);
        }

        [Fact]
        public void MixerSetupWithoutASweepTypeIsNotRecalled()
        {
            IMixerWizard wizard = sysCtrl.MixerController.MixerWizard;
            // A GUID gives each run its own temp file name.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mwzd");
            // The root element matches the wizard's architecture, so the only thing the file lacks
            // is a sweep type.
            File.WriteAllText(file, wizard.DualSourceArchitecture ? "<MixerWizardSetup_DS />" : "<MixerWizardSetup />");
            // The finally block deletes the temp file even when the assertion fails.
            try { Assert.False(wizard.RecallSetup(file)); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void FirmwareUpdateWithAMissingFileFails()
        {
            // None of the three files derived from this GUID path exist.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Assert.Throws<VNASystemException>(() => sysCtrl.UpdateFirmware(0, missing + ".bin", missing + ".fpga", missing + ".opt", MTEnum.FirmwareType.FPGA));
        }

        [Fact]
        public void MixerSetupFileCutShortIsNotRecalled()
        {
            IMixerWizard wizard = sysCtrl.MixerController.MixerWizard;
            // The current sweep type is kept so the finally block can hand the shared wizard back
            // unchanged.
            MTEnum.SweepTypeEnum sweep = wizard.SweepType;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mwzd");
            try
            {
                wizard.SweepType = MTEnum.SweepTypeEnum.MIXER_FREQUENCYSWEPT;
                // The wizard must save successfully first, so that the recall later fails only
                // because of the cut.
                Assert.True(wizard.SaveSetup(file));
                string text = File.ReadAllText(file);
                // The text is cut just before the first "</StartingChannel>", which leaves
                // unclosed XML. The saved file must contain that tag, or IndexOf returns -1 and
                // Substring throws.
                File.WriteAllText(file, text.Substring(0, text.IndexOf("</StartingChannel>")));
                Assert.False(wizard.RecallSetup(file));
            }
            finally { wizard.SweepType = sweep; File.Delete(file); }
        }
    }
}
