/*
 * Tests the PAL bridge on the simulated and the board-level IF digitizer configurators, and checks
 * how the programmed digitizer configuration derives the ADC clock, IF, DDS filter and mux bits
 * from the sweep frequency and mode. Each test gets its own Mono local event-log store: the
 * constructor points MONO_EVENTLOG_TYPE at a new temp folder and creates the two sources, and
 * Dispose clears the logging singleton, restores the variable and deletes the folder. Belonging to
 * the "EventLog" collection keeps these tests from running alongside others that use the same
 * variable. Two stubs help: a configurator whose reference never locks, and a proxy that answers
 * every interface call with its return type's default.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using PAL;
using RalleRa;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// PAL logs through BrireZo's ManagedEventLog, which needs the installed logs: each test gets
    /// a fresh Mono local event-log store holding them, as EventLogTests does.
    /// </summary>
    [Collection("EventLog")]
    public class PalTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the value from before
        /// the store is redirected.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "vna-eventlog-" + Guid.NewGuid().ToString("N"));

        public PalTests()
        {
            Directory.CreateDirectory(store);
            // The "local:" prefix selects Mono's file-based event log rooted at the given folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            // Errors logged to the "Molly" log are what the no-board test reads back.
            EventLog.CreateEventSource("InstrumentDebug", "Molly");
            EventLog.CreateEventSource("ShockLineDebug", "ShockLine46500");
        }

        public void Dispose()
        {
            // ManagedEventLog is a process-wide singleton that registers its sources in the store
            // it was first created in; drop it so the next test's store gets its own.
            typeof(BrireZo.ManagedEventLog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // Restoring a null previous value removes the variable again.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", previous);
            // A store that cannot be deleted is left behind rather than failing the test.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        private static PALBridge SimulatedBridge()
        {
            var settings = new PALBridgeConfigurations { IsSimulation = true, LogInfoIntoCaja = false };
            // The channel list holds one null entry, so the bridge has a single channel to set up.
            return new PALBridge(new List<IChannelAccessPoint> { null }, null, new IFDigitizerConfiguratorSim(), settings);
        }

        [Fact]
        public void SimulatedBridgeAnswersWithoutADevice()
        {
            var pal = SimulatedBridge();

            Assert.True(pal.DeviceInitializeAndRegisteredCorrectly);
            Assert.Equal(PALEnums.ADPAcquisitionState.WaitingForSync, pal.GetADPAcquisitionState());
            Assert.StartsWith("FPGA version is  612", pal.IFDigitizerStatusCheckResult);
        }

        [Fact]
        public void BridgeOverTheDriverWithNoBoardStaysUnregistered()
        {
            var settings = new PALBridgeConfigurations { IsSimulation = true, LogInfoIntoCaja = false };
            // The board-level configurator with an empty channel list finds no device, so
            // registration fails and the failure goes to the Molly log.
            var pal = new PALBridge(new List<IChannelAccessPoint>(), null, new IFDigitizerConfigurator(), settings);

            Assert.False(pal.DeviceInitializeAndRegisteredCorrectly);
            // An unregistered bridge has no gain-ranging coefficients.
            Assert.Null(pal.GainRangingCoeff);
            Assert.Contains(new EventLog("Molly").Entries.Cast<EventLogEntry>(), e => e.EntryType == EventLogEntryType.Error
                && e.Message == "Failed to open the INNOVATION device with WD_DEVICE_NOT_FOUND");
        }

        [Fact]
        public void GainRangingCoefficientsReportInLogMagAndPhaseOnceTheyExist()
        {
            var pal = SimulatedBridge();
            var coeffs = pal.GainRangingCoeff;
            // Until CalExist is set, the report is only this message, even though the coefficient
            // table exists.
            Assert.Equal("IF-Digitizer Gain Ranging Coeffs does not exist.", pal.GetGainRangingCoeffInLogMag());

            // 10+0j has magnitude 10, which is 20·log10(10) = 20 dB at 0°.
            coeffs.Coefficients[PALEnums.IFFreqEnum.Freq1][PALEnums.VGARefChannel.A1].HighBandVal = new FloatComplex(10f, 0f);
            // 0+0.1j has magnitude 0.1, which is -20 dB at a phase of 90°.
            coeffs.Coefficients[PALEnums.IFFreqEnum.Freq3][PALEnums.VGARefChannel.B2].LowBandVal = new FloatComplex(0f, 0.1f);
            coeffs.CalInfo.CalExist = true;
            string report = pal.GetGainRangingCoeffInLogMag();

            // Freq1 is reported at 99 MHz and Freq3 at 19.8 MHz.
            Assert.Contains("At If cal freq of 99 MHz " + Environment.NewLine + "   A1 High Band Gain is ( 20, 0 )", report);
            Assert.Contains("At If cal freq of 19.8 MHz ", report);
            Assert.Contains("   B2 Low Band Gain is ( -20, 90 )", report);
        }

        [Fact]
        public void AdcClockIsTheLowerOfTheBandTableAndTheRequestWithTheIFAQuarterOfIt()
        {
            var cfg = new ProgrammedDigitizerConfig(new FreqPlanVal(), null, 0.7e8);

            // 20 MHz is Band4, whose table clock is 99 MHz: a 400 MHz request keeps the table clock.
            cfg.ConfigFreqPlan(20e6, false, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_STD, false, 0, false, 0.4e9);
            Assert.Equal(PALEnums.FreqBand.Band4, cfg.IF);
            Assert.Equal(99e6, cfg.ADCClockFreq);
            // The IF is a quarter of the ADC clock: 99e6/4 = 24.75e6.
            Assert.Equal(24.75e6, cfg.IFFreq);
            Assert.Equal(2u, cfg.AdcFreqSelect);
            Assert.Equal(0x300u, cfg.AAFBits);

            // A 79.2 MHz request is lower than the table clock and is used.
            cfg.ConfigFreqPlan(20e6, false, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_STD, false, 0, false, 0.0792e9);
            // A request of 79.2 MHz is below the 99 MHz table clock, so it is used, and the IF
            // becomes 79.2e6/4 = 19.8e6, compared to 3 decimal places.
            Assert.Equal(0.0792e9, cfg.ADCClockFreq);
            Assert.Equal(19.8e6, cfg.IFFreq, 3);
            Assert.Equal(3u, cfg.AdcFreqSelect);
            // With the 0.7e8 given to this configuration, 79.2 MHz gets DDS filter 1. The
            // boot-clock test below gets filter 2 for the same clock under a 100 MHz threshold.
            Assert.Equal(1u, cfg.DDSFilter);
        }

        [Fact]
        public void BootClockConfigChoosesItsDDSFilterAgainstTheThresholdItIsGiven()
        {
            // The one-argument constructor only has to run without throwing.
            new ProgrammedDigitizerConfig(0.5e8);

            // 79.2 MHz is below a 100 MHz threshold, so the second DDS filter is chosen.
            Assert.Equal(2u, new ProgrammedDigitizerConfig(1e8, 0.0792e9).DDSFilter);
        }

        [Fact]
        public void MuxBitsFollowPulseModeReceiverConfigurationAndBand()
        {
            var cfg = new ProgrammedDigitizerConfig(new FreqPlanVal(), null, 0.7e8);

            // At 40 GHz with hybrid receivers and the second flag false, the mux bits are 0xE7.
            cfg.ConfigFreqPlan(40e9, false, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID, false, 0, false, 0.4e9);
            Assert.Equal(0xE7u, cfg.MuxBits);

            cfg.ConfigFreqPlan(40e9, true, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID, false, 0, false, 0.4e9);
            // With the second flag true at the same frequency, the mux bits drop to 0x4.
            Assert.Equal(0x4u, cfg.MuxBits);

            cfg.ConfigFreqPlan(3e9, true, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_HYBRID, false, 0, false, 0.4e9);
            // At 3 GHz with the flag still set, the high band gives 0x01.
            Assert.Equal(PALEnums.HighLowBand.HighBand, cfg.HighLowBand);
            Assert.Equal(0x01u, cfg.MuxBits);

            cfg.ConfigFreqPlan(1e9, true, false, MTEnum.AppConfigType.Standard, DspConst.RCVR_CONFIG.RCVR_CONFIG_STD, false, 0, false, 0.4e9);
            // At 1 GHz with the standard receiver configuration, the mux bits are 0x02.
            Assert.Equal(0x02u, cfg.MuxBits);
        }

        [Fact]
        public void DataTimerRefusesANonPositiveInterval()
        {
            var pal = SimulatedBridge();

            // An interval of zero throws ArgumentException.
            Assert.Throws<ArgumentException>(() => pal.StartDataTimer(0));
        }

        [Fact]
        public void PatternGeneratorSelfTestWhoseDoneBitNeverSetsEndsWhenCancelled()
        {
            // With no board the done bit never reads set; cancelling the self test must end the wait.
            var cfg = new IFDigitizerConfigurator();
            // This non-public method is declared on the abstract base and is invoked on the
            // board-level configurator.
            var trigger = typeof(AbstractIFDigitizerConfigurator).GetMethod("TriggerPatternGeneratorTest", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Running the self test on a task frees the test thread to set the abort flag.
            var run = System.Threading.Tasks.Task.Run(() => (MTEnum.CalStatus)trigger.Invoke(cfg,
                new object[] { new byte[16], new PALIFDigitizerMapper(null, null), 16L, 0u, 0u, PALEnums.DMABuff.AB, true }));
            // The pause lets the self test reach its wait on the done bit before the abort is set.
            System.Threading.Thread.Sleep(500);
            cfg.AbortSelfTest = true;

            // The 30 s bound turns a wait that never ends into a failed assertion, and the result
            // must be CANCELLED.
            Assert.True(run.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(MTEnum.CalStatus.CANCELLED, run.Result);
        }

        /// <summary>A digitizer whose 10 MHz reference never locks.</summary>
        private class UnlockedReference : IFDigitizerConfiguratorSim
        {
            /// <summary>
            /// Reporting no switch makes the bridge see a reference that never locks.
            /// </summary>
            public override bool Handle10MHzRefClkSwitch(IPALIFDigitizerMapper mapper) { return false; }
        }

        /// <summary>An interface whose members return their type's default.</summary>
        internal class Defaults : System.Runtime.Remoting.Proxies.RealProxy
        {
            public Defaults(Type type) : base(type) { }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Value types get a default instance, while void and reference types get null. No
                // out arguments are returned.
                return new System.Runtime.Remoting.Messaging.ReturnMessage(type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void ExternalReferenceChangeEndsWhenTheReferenceNeverLocks()
        {
            var settings = new PALBridgeConfigurations { IsSimulation = true, LogInfoIntoCaja = false };
            var pal = new PALBridge(new List<IChannelAccessPoint> { null }, null, new UnlockedReference(), settings);
            // The active channel is cast so its access point and processing parameters can be
            // replaced by proxies that answer with defaults.
            var channel = (PALFactory)pal.ActivePalChannel;
            channel.ChannelAccessPoint = (IChannelAccessPoint)new Defaults(typeof(IChannelAccessPoint)).GetTransparentProxy();
            channel.ProcessingParams = (IPalProcessingParam)new Defaults(typeof(IPalProcessingParam)).GetTransparentProxy();
            var handle = typeof(PALBridge).GetMethod("HandleExt10Mhz", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            // The handler runs on a task, so if it never returns the 30 s wait fails instead of
            // the test hanging.
            var run = System.Threading.Tasks.Task.Run(() => handle.Invoke(pal, null));
            Assert.True(run.Wait(TimeSpan.FromSeconds(30)));
        }
    }
}
