/*
 * Drives the simulated instrument's middle tier in two ways: through its public interfaces, and
 * through reflection on internal mixer types that tests build with Activator and call directly.
 * Each test starts the system on the shared system control. The channel tests then read or change
 * the active channel's application, commit, and poll the trace until data or a phase change shows
 * up. The mixer tests hand internal methods argument arrays and read back the by-reference
 * results. The reference-plane test and the external test set test put their changes back in
 * finally blocks.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The Application menu's receiver configuration on the simulated MS46522: what the
    /// Multiple Source soft key does to the active channel.
    /// </summary>
    [Collection("Simulated instrument")]
    public class MeasurementTests
    {
        /// <summary>
        /// Comes from the fixture, so later tests see any setting a test leaves behind unless the
        /// test restores it.
        /// </summary>
        private readonly ISystemControl sysCtrl;

        public MeasurementTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        [Fact]
        public void MultipleSourceIsRefusedWithoutItsOption()
        {
            // This model builds no multiple-source control and has no option 007: the channel stays Standard.
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            Assert.False(sysCtrl.Configuration.OptionsAvailable.ReceiverOffset_007);
            // A null MultipleSource means the application built no multiple-source control for
            // this configuration.
            Assert.Null(app.MultipleSource);
            // ThrowsAny passes on any exception type, so the test does not depend on which
            // exception the setter raises.
            Assert.ThrowsAny<Exception>(() => app.AppConfigType = MTEnum.AppConfigType.MultipleSource);
            Assert.Equal(MTEnum.AppConfigType.Standard, app.AppConfigType);
        }

        [Fact]
        public void ReferencePlanePhaseOffsetTurnsTheS11Phase()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            // Waits up to 100 × 100 ms = 10 s for the first trace points, then another 500 ms
            // before reading the baseline phase.
            for (int i = 0; i < 100 && trace.InOutData.Count == 0; i++)
                System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(500);
            // Atan2 gives the phase of the first point in (−180°, 180°], which is then converted
            // from radians to degrees.
            double before = Math.Atan2(trace.InOutData[0].Imag, trace.InOutData[0].Real) * 180 / Math.PI;
            // The Measurement > Reference Plane menu's Phase Offset entry for port 1; S11 turns by it twice (there and back).
            app.ReferencePlane.ReferencePortCollection[MTEnum.PortNumberEnum.Port1].PhaseOffset = 45f;
            app.Commit();
            try
            {
                double turned = 0;
                // Polls up to 50 × 100 ms = 5 s until the phase change is within 0.1° of 90°. If
                // time runs out, the InRange assert below reports the last value read.
                for (int i = 0; i < 50 && Math.Abs(turned - 90) > 0.1; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    // The +360 keeps the left operand of % non-negative, since C# % takes the sign
                    // of the dividend. For example, before = 170° and after = −100° give (−100 −
                    // 170 + 360) % 360 = 90.
                    turned = (Math.Atan2(trace.InOutData[0].Imag, trace.InOutData[0].Real) * 180 / Math.PI - before + 360) % 360;
                }
                Assert.InRange(turned, 89.9, 90.1);
            }
            finally
            {
                // Puts the offset back to zero and commits, so tests that run later read an
                // unshifted S11.
                app.ReferencePlane.ReferencePortCollection[MTEnum.PortNumberEnum.Port1].PhaseOffset = 0f;
                app.Commit();
            }
        }

        // The mixer measurement's pieces in the middle tier, reached by reflection on their internal types.
        private static readonly System.Reflection.BindingFlags Internal =
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;

        private static Type MiddleTierType(string name)
        {
            // Passing throwOnError true makes a misspelt type name throw instead of returning
            // null. Types are looked up in the assembly that defines ISystemControl.
            return typeof(ISystemControl).Assembly.GetType("AC_MiddleTier.Impl." + name, true);
        }

        private static IMixerSignalSetup MixerSignal(MTEnum.MixerSignals type, MTEnum.MixerPortSelection port)
        {
            // The signal type is passed as the single constructor argument. The port is then set
            // through the public interface.
            var signal = (IMixerSignalSetup)Activator.CreateInstance(MiddleTierType("MixerSignal"), type);
            signal.Port = port;
            return signal;
        }

        [Fact]
        public void MixerCalSetupTakesEachSignalOfTheMixerByItsRole()
        {
            sysCtrl.StartSystem();
            var mixer = (IMixer)Activator.CreateInstance(MiddleTierType("Mixer"), MTEnum.CreationType.Normal, MTEnum.ChannelEnum.Ch1);
            // MsEqnSrcEquivalent is a property of the internal MixerSignal type, so it is set by
            // reflection on each of the mixer's signals.
            var role = MiddleTierType("MixerSignal").GetProperty("MsEqnSrcEquivalent");
            // Roles are handed out out of order (RF gets Receiver, IF gets Source, LO gets Ext).
            // The assertions below can only pass if the setup picks signals by role and not by
            // signal type.
            role.SetValue(mixer.RFSignal, MTEnum.MSEqnSrc.Receiver);
            role.SetValue(mixer.IFSignal, MTEnum.MSEqnSrc.Source);
            role.SetValue(mixer.LOSignal, MTEnum.MSEqnSrc.Ext);
            var setup = (IMixerCalSetup)Activator.CreateInstance(MiddleTierType("MixerCalSetup"));
            // The overload is picked by its exact parameter list (a single IMixer). The flags
            // admit non-public members.
            setup.GetType().GetMethod("InitializeFromClone", Internal, null, new[] { typeof(IMixer) }, null).Invoke(setup, new object[] { mixer });
            // The source signal is the one whose role is Source, the receiver signal Receiver's, the external source Ext's.
            Assert.Equal(MTEnum.MixerSignals.IF, setup.SrcSignal.Type);
            Assert.Equal(MTEnum.MixerSignals.RF, setup.RcvrSignal.Type);
            Assert.Equal(MTEnum.MixerSignals.LO, setup.ExtSrcSignal.Type);
        }

        [Fact]
        public void MixerConversionCalOnPorts3And4WithAnExternalLOTakesThePort34Pair()
        {
            sysCtrl.StartSystem();
            // A private instance field on the configuration's runtime type. Its value is kept in
            // wasOn and written back in the finally block.
            var testSet = sysCtrl.Configuration.GetType().GetField("isExternalPortTestSetOn", Internal);
            object wasOn = testSet.GetValue(sysCtrl.Configuration);
            testSet.SetValue(sysCtrl.Configuration, true);
            try
            {
                // External test set on: input on port 3, output on port 4, LO on no port (and on an external source).
                foreach (var loPort in new[] { MTEnum.MixerPortSelection.None, MTEnum.MixerPortSelection.ExternalSrc1 })
                {
                    // Reflection copies by-reference arguments back into this array after Invoke.
                    // That is why args[4] and args[5] are read as results. They start as UNDEFINED
                    // and Port12, so the asserts only pass if the method overwrote them.
                    object[] args = { MixerSignal(MTEnum.MixerSignals.RF, MTEnum.MixerPortSelection.Port3), MixerSignal(MTEnum.MixerSignals.LO, loPort),
                        MixerSignal(MTEnum.MixerSignals.IF, MTEnum.MixerPortSelection.Port4), false,
                        MTEnum.MixerConversionCalDirection.UNDEFINED, MTEnum.TransmissionPort.Port12 };
                    // Single picks the one six-parameter overload and throws if there is none or
                    // more than one.
                    object canCal = MiddleTierType("MixerHelperFunctions").GetMethods(Internal)
                        .Single(m => m.Name == "CheckIfCanEnableConversionCal" && m.GetParameters().Length == 6).Invoke(null, args);
                    Assert.True((bool)canCal);
                    Assert.Equal(MTEnum.MixerConversionCalDirection.MixerConv_Forward, args[4]);
                    Assert.Equal(MTEnum.TransmissionPort.Port34, args[5]);
                }
            }
            finally
            {
                testSet.SetValue(sysCtrl.Configuration, wasOn);
            }
        }

        [Fact]
        public void MixerWizardResponseOfAMeasurementFillsInItsDenominator()
        {
            sysCtrl.StartSystem();
            var wizard = (IMixerWizard)Activator.CreateInstance(MiddleTierType("MixerWizard"), new object[] { false });
            // Configuration One gets RF on port 1 and IF on port 2; these are the ports the
            // expected S21 is built from.
            var config = wizard.ConfigurationSelected[MTEnum.MixerConfigurationSel.One];
            config.RFSignal.Port = MTEnum.MixerPortSelection.Port1;
            config.IFSignal.Port = MTEnum.MixerPortSelection.Port2;
            // Forward conversion from port 1 to port 2: S21, b2 over a1, port 1 driving.
            object[] args = { MTEnum.MixerMeasurementEnum.MeasIndex_FwConversionGainLoss, MTEnum.ResponseEnum.None,
                MTEnum.ParamDefEnum.CHANNEL_1, MTEnum.ParamDefEnum.CHANNEL_2, MTEnum.PortNumberEnum.Port4 };
            // The args array starts with values that differ from every expected result, so each
            // assert below shows a value the method wrote back. GetMethod by name alone throws
            // AmbiguousMatchException if GetAppropriateResponse is overloaded.
            MiddleTierType("MixerWizard").GetMethod("GetAppropriateResponse", Internal).Invoke(wizard, args);
            Assert.Equal(MTEnum.ResponseEnum.S21, args[1]);
            Assert.Equal(MTEnum.ParamDefEnum.B2, args[2]);
            Assert.Equal(MTEnum.ParamDefEnum.A1, args[3]);
            Assert.Equal(MTEnum.PortNumberEnum.Port1, args[4]);
        }
    }
}
