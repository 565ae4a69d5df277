/*
 * Drives the automation bridge's static entry points against the simulated instrument and checks
 * their status codes and outputs. Each test that needs a live session opens it with Initialize and
 * closes it with ShutDownApp in a finally block, so a failed assertion does not leave the session
 * open for the next test in the shared collection. The tests for an unknown session pass 12345
 * without calling Initialize. Outputs come back through pointers, so those tests are unsafe and
 * pin managed buffers with fixed.
 */
using System;
using KBridgeCom;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The automation bridge through KBridgeCom's entry points, as the native driver calls them, on
    /// the simulated instrument (the fixture places its data files before the bridge reads them).
    /// </summary>
    [Collection("Simulated instrument")]
    public class BridgeTests
    {
        /// <summary>
        /// Taking the fixture as a parameter makes xUnit build it before these tests run; the
        /// instance itself is not kept.
        /// </summary>
        public BridgeTests(SimulatedInstrumentFixture fixture)
        {
        }

        [Fact]
        public unsafe void SessionSetsASweepAndReadsTheSweptS11()
        {
            // Initialize writes the new session handle here through the pointer; every later call
            // in the test passes it.
            uint session = 0;
            Assert.Equal(0, Module1.Initialize(0, 1, 0, &session));
            try
            {
                Assert.Equal(0, Module1.SetStartFrequency(session, 1e9));
                Assert.Equal(0, Module1.SetStopFrequency(session, 3e9));
                Assert.Equal(0, Module1.SetNumberOfFrequencyPoints(session, 101));

                double[] freqs = new double[101];
                // The count goes in as the buffer's capacity and comes back as the number of
                // values written, which is checked as 101 below.
                uint count = (uint)freqs.Length;
                fixed (double* f = freqs)
                    Assert.Equal(0, Module1.GetFrequencyValues(session, f, &count));
                Assert.Equal(101u, count);
                Assert.Equal(1e9, freqs[0]);
                Assert.Equal(3e9, freqs[100]);

                // A sweep, its completion, then S11 as swept (b1/a1 of magnitude 0.1).
                Assert.Equal(0, Module1.PrepareForSingleSweep(session));
                Assert.Equal(0, Module1.RestartSweepAndInformComplete(session, 1));
                ushort complete = 0;
                Assert.Equal(0, Module1.GetSweepCompleteFlag(session, 10000, &complete));
                Assert.Equal(1, complete);
                // Unformatted data interleaves real and imaginary parts, so 101 points need 202
                // floats, point i being data[2i] and data[2i+1].
                float[] data = new float[2 * 101];
                fixed (float* p = data)
                    Assert.Equal(0, Module1.GetSparameterData(session, 0, (int)AC_BridgeLayer.NIVNA_DataType.UNFORMATTED, p, (uint)data.Length));
                // Each point's magnitude must fall within 0.099 to 0.101, that is 0.1 within 1%.
                for (int i = 0; i < 101; i++)
                    Assert.InRange(Math.Sqrt(data[2 * i] * data[2 * i] + data[2 * i + 1] * data[2 * i + 1]), 0.099, 0.101);
            }
            finally
            {
                Module1.ShutDownApp(session);
            }
        }

        [Fact]
        public void UnknownSessionIsAnsweredSessionNotFound()
        {
            // 1102: the bridge's SessionNotFound status.
            Assert.Equal(1102, Module1.SetStartFrequency(12345, 1e9));
        }

        [Fact]
        public void SweepTypeOfAnUnknownSessionIsNotASuccess()
        {
            short sweepType = 0;
            // Only a nonzero status is required here, not a particular code.
            Assert.NotEqual(0u, Module1.GetBridgeClass().GetSweepType(12345, ref sweepType));
        }

        [Fact]
        public void UnknownSessionIsAnsweredSessionNotFoundBySettersThatCommit()
        {
            Assert.Equal(1102, Module1.ReadTemperature(12345));
            Assert.Equal(1102, Module1.SetHighSensitivity(12345, 1));
            Assert.Equal(1102, Module1.SetTimeDomainType(12345, 1, 0));
            // Setters without a session check of their own answer the failed lookup with 1101.
            Assert.Equal(1101, Module1.SetMarkerMode(12345, 0));
            Assert.Equal(1101, Module1.SetAutoCalAutoSense(12345, 1));
        }

        [Fact]
        public unsafe void TheSimulatedSelfTestReportsAPass()
        {
            uint session = 0;
            Assert.Equal(0, Module1.Initialize(0, 1, 0, &session));
            try
            {
                ushort passed = 0;
                Assert.Equal(0, Module1.PerformSelfTest(session, &passed));
                Assert.Equal(1, passed);
            }
            finally
            {
                Module1.ShutDownApp(session);
            }
        }

        [Fact]
        public unsafe void ANewSessionReportsRFPowerNotMinimized()
        {
            uint session = 0;
            Assert.Equal(0, Module1.Initialize(0, 1, 0, &session));
            try
            {
                // It starts as true, so the false asserted below shows that the call wrote the
                // value.
                bool minimized = true;
                Assert.Equal(0u, Module1.GetBridgeClass().GetMinimizeRFPowerState(session, ref minimized));
                Assert.False(minimized);
            }
            finally
            {
                Module1.ShutDownApp(session);
            }
        }
    }
}
