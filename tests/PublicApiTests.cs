/*
 * These xUnit tests fix the middle tier's public behaviour: formatting values with a unit prefix,
 * converting entered values to base units, casting between calibration port bits and port pairs,
 * the timed lock, LRX line length representations, passivity and causality enforcement on
 * S-parameter lists, and the default RF cal error terms. Every test calls static helpers directly
 * and checks the returned string or number. The exception is ApplyPassivityCausalityIfNeeded,
 * which rewrites the passed lists in place and reports its result through ref flags. The
 * constructor's culture setting is the only state the tests share.
 */
using System.Globalization;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// Rules of the middle tier's public API that the numeric entry, the value display and the
    /// calibration port handling rest on.
    /// </summary>
    public class PublicApiTests
    {
        public PublicApiTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one. It makes
            // formatting use '.' as the decimal point; under a comma culture the expected strings
            // such as "2.4 GHz" would not match.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void FrequencyIsShownWithTheLargestPrefixAndItsUnit()
        {
            // The expected strings show the value divided by the largest prefix that keeps it at 1
            // or above, with no trailing zeros after the decimal point.
            Assert.Equal("2.4 GHz", UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(2.4e9, Terminator.TerminatorType.FreqUnit));
            Assert.Equal("2.5 MHz", UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(2.5e6, Terminator.TerminatorType.FreqUnit));
            Assert.Equal("10 kHz", UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(1.0e4, Terminator.TerminatorType.FreqUnit));
            // Below 1 kHz no prefix is added.
            Assert.Equal("750 Hz", UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(750.0, Terminator.TerminatorType.FreqUnit));
        }

        [Fact]
        public void OhmsAndAnglesCarryTheirSymbols()
        {
            Assert.Equal("1.5 k" + Terminator.GreekOmega, UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(1500.0, Terminator.TerminatorType.OhmUnit));
            // Angles have no space before the unit.
            Assert.Equal("45.5" + Terminator.Degree, UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(45.5, Terminator.TerminatorType.AngleUnit));
            // Three decimals are asked for, but 3.000 loses its zeros and shows as "3".
            Assert.Equal("3 ns", UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(3e-9, Terminator.TerminatorType.TimeUnit, 3));
        }

        [Fact]
        public void AValueRoundedToAWholeNumberKeepsItsZeros()
        {
            // At 0 decimals, 99.6 ns rounds to 100; trimming must leave the whole number's own
            // zeros in place.
            Assert.Equal("100 ns", UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(99.6e-9, Terminator.TerminatorType.TimeUnit, 0));
            // The same rounding case, through the frequency string helper; its out value is not
            // checked here.
            Assert.Equal("100", HelperClass.GetFreqString(99.6, Terminator.TerminatorType.FreqUnit, out _, true, false));
        }

        [Fact]
        public void EnteredValueConvertsToBaseUnits()
        {
            Assert.Equal(2.5e9, UnitConversion.ConvertToMKSUnit(2.5, Terminator.TerminatorType.FreqUnit, Terminator.TerminatorPrefix.Giga));
            // The last argument compares to 15 decimal places, because 3 × 1e-9 need not equal the
            // literal 3e-9 bit for bit.
            Assert.Equal(3e-9, UnitConversion.ConvertToMKSUnit(3.0, Terminator.TerminatorType.TimeUnit, Terminator.TerminatorPrefix.nano), 15);
            // Frequencies only scale up: a smaller prefix leaves the value as it is.
            Assert.Equal(5.0, UnitConversion.ConvertToMKSUnit(5.0, Terminator.TerminatorType.FreqUnit, Terminator.TerminatorPrefix.milli));
            // The numeric entry's spellings of a unit and a prefix convert as the conversion's own.
            Assert.Equal(2e9, UnitConversion.ConvertToMKSUnit(2.0, Terminator.TerminatorType.Frequency, Terminator.TerminatorPrefix.GIGA));
            Assert.Equal(7e-3, UnitConversion.ConvertToMKSUnit(7.0, Terminator.TerminatorType.VoltUnit, Terminator.TerminatorPrefix.MILLI), 15);
        }

        [Fact]
        public void CalPortBitsAndCalPortsConvertBothWays()
        {
            // OR-ing the bits for ports 1 and 3 and casting through CalPortBitField must give the
            // pair value Port13.
            CalPortBitField fromBits = (CalPortBitField)(MTEnum.CalPortBit.Port1 | MTEnum.CalPortBit.Port3);
            Assert.Equal(MTEnum.CalPort.Port13, (MTEnum.CalPort)fromBits);

            // In the other direction, the pair Port24 becomes the bits of ports 2 and 4.
            CalPortBitField fromPort = (CalPortBitField)MTEnum.CalPort.Port24;
            Assert.Equal(MTEnum.CalPortBit.Port2 | MTEnum.CalPortBit.Port4, (MTEnum.CalPortBit)fromPort);
            // The combined PORT_1_2 member must equal the bits that Port12 converts to.
            Assert.Equal(MTEnum.CalPortBit.PORT_1_2, (MTEnum.CalPortBit)(CalPortBitField)MTEnum.CalPort.Port12);
        }
    

        [Fact]
        public void TimedLockGivesUpWhileAnotherThreadHoldsTheLockAndIsTakenOnceFree()
        {
            object sync = new object();
            using (ManualResetEvent held = new ManualResetEvent(false))
            using (ManualResetEvent release = new ManualResetEvent(false))
            {
                // The holder thread takes the lock, signals, then blocks on release, so the lock
                // stays held for the whole timeout check.
                Thread holder = new Thread(() => { lock (sync) { held.Set(); release.WaitOne(); } });
                holder.Start();
                // Waiting here ensures the holder owns the lock before TimedLock tries it;
                // otherwise TimedLock could win the race and not throw.
                held.WaitOne();
                // With the lock held elsewhere, a 50 ms wait must end in LockTimeoutException
                // rather than block.
                Assert.Throws<LockTimeoutException>(() => TimedLock.Lock(sync, System.TimeSpan.FromMilliseconds(50)));
                release.Set();
                // Joining makes sure the holder has left its lock block before the second part
                // runs.
                holder.Join();
            }
            // The lock is free now, so it is taken at once; disposing the returned object releases
            // it.
            using (TimedLock.Lock(sync, System.TimeSpan.FromSeconds(1)))
            {
                Assert.True(Monitor.IsEntered(sync));
            }
            // After the using block, the monitor is no longer held by this thread.
            Assert.False(Monitor.IsEntered(sync));
        }

        [Fact]
        public void LrxLineLengthIsStoredAsEffectiveLengthAndShownAsDelayOrPhysicalLength()
        {
            // length holds the effective length in metres that the setter writes and the getter
            // reads.
            double length = 0;
            // A 1 ns delay with dielectric 1.0 is stored as c × 1e-9 = 0.299792458 m.
            HelperClass.SetLRXLineValue(ref length, 1e-9, MTEnum.LRXLineRepresentation.Delay, 1.0);
            Assert.Equal(0.299792458, length, 9);
            // Physical length in a dielectric of 4 is half the effective length.
            Assert.Equal(0.149896229, HelperClass.GetLRXLineValue(length, MTEnum.LRXLineRepresentation.Length, 4.0), 9);
            // 0.01 m of physical length in dielectric 4 is stored as 0.01 × √4 = 0.02 m effective.
            HelperClass.SetLRXLineValue(ref length, 0.01, MTEnum.LRXLineRepresentation.Length, 4.0);
            // As a delay, 0.02 m / c is about 66.7 ps.
            Assert.Equal(0.02 / 0.299792458 * 1e-9, HelperClass.GetLRXLineValue(length, MTEnum.LRXLineRepresentation.Delay, 1.0), 15);
        }
    

        [Fact]
        public void SnPDataIsScaledToPassiveWithinTheTolerance()
        {
            var s11 = new System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex> { new CenterSpace.NMath.Core.FloatComplex(0.1, 0) };
            var s21 = new System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex> { new CenterSpace.NMath.Core.FloatComplex(0, 1.2) };
            var s12 = new System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex> { new CenterSpace.NMath.Core.FloatComplex(0, 1.2) };
            var s22 = new System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex> { new CenterSpace.NMath.Core.FloatComplex(0.1, 0) };
            // The ref flags start as not unbounded, passive and causal; the call overwrites them.
            bool unbounded = false, passive = true, causal = true;
            // Only S11, S12, S21 and S22 are given, for one point; the 0.01 argument matches the 1
            // − 0.01 = 0.99 scale the last assertion expects.
            HelperClass.ApplyPassivityCausalityIfNeeded(s11, s12, null, null, s21, s22, null, null, null, null, null, null, null, null, null, null,
                MTEnum.PortNumberEnum.Port1, 0.01, true, false, true, 1, ref unbounded, ref passive, ref causal, false);
            Assert.True(passive);
            // Worked through: 0.99 × 1.2 / √1.45 ≈ 0.9866 is the expected imaginary part of S21.
            Assert.False(unbounded);
            // [[0.1, 1.2j], [1.2j, 0.1]] has singular value |0.1 + 1.2j| on both; it is scaled to 0.99.
            Assert.Equal(0.99 * 1.2 / System.Math.Sqrt(0.01 + 1.44), s21[0].Imag, 4);
        }

        [Fact]
        public void CausalityRemovesTheNegativeTimeResponseOfAHarmonicSweep()
        {
            const int n = 64;
            var s11 = new System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex>();
            // k runs over 1..n, so every point is a harmonic of the first; each phase step is one
            // sample of a 2n = 128 point time grid.
            for (int k = 1; k <= n; k++)
            {
                // A reflection 3 samples late plus an echo 5 samples early (anti-causal).
                double late = -2 * System.Math.PI * k * 3 / (2.0 * n), early = 2 * System.Math.PI * k * 5 / (2.0 * n);
                // Each point sums 0.5 delayed by 3 samples and 0.2 advanced by 5 samples.
                s11.Add(new CenterSpace.NMath.Core.FloatComplex(0.5 * System.Math.Cos(late) + 0.2 * System.Math.Cos(early),
                    0.5 * System.Math.Sin(late) + 0.2 * System.Math.Sin(early)));
            }
            bool unbounded = false, passive = true, causal = true;
            // s11 is corrected in place, over n points; the final argument here is true.
            HelperClass.ApplyPassivityCausalityIfNeeded(s11, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                MTEnum.PortNumberEnum.Port1, 0, false, true, true, n, ref unbounded, ref passive, ref causal, true);
            Assert.True(causal);
            // Index 9 holds k = 10; its expected phase is −2π·10·3/128 ≈ −1.473 rad.
            double angle = -2 * System.Math.PI * 10 * 3 / (2.0 * n);
            // Only the 0.5 delayed term should remain once the early echo is removed; the check is
            // to 2 decimals.
            Assert.Equal(0.5 * System.Math.Cos(angle), s11[9].Real, 2);
            Assert.Equal(0.5 * System.Math.Sin(angle), s11[9].Imag, 2);

            // Points that are not harmonics of the first cannot be made causal.
            HelperClass.ApplyPassivityCausalityIfNeeded(s11, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                MTEnum.PortNumberEnum.Port1, 0, false, true, true, n, ref unbounded, ref passive, ref causal, false);
            // The same data with the final argument false must come back flagged as not causal.
            Assert.False(causal);
        }

        // True-mode stimulus with no RF cal on: the default error terms are the ideal ones (no directivity or match, unit
        // tracking), so a unit switch term delivers 0 degrees and 0 dB (transmission tracking defaulted to 0, which gave
        // D = 0: no phase and an amplitude of minus infinity).
        [Fact]
        public void TheDefaultRfCalTermsDeliverAUnitSwitchTermUnchanged()
        {
            var ed = TrueModeStimulusUtilities.GetDefaultRfCalErrorTerm(MTEnum.ErrorTerms.Directivity);
            var ep = TrueModeStimulusUtilities.GetDefaultRfCalErrorTerm(MTEnum.ErrorTerms.PortMatch);
            var er = TrueModeStimulusUtilities.GetDefaultRfCalErrorTerm(MTEnum.ErrorTerms.ReflectionTracking);
            var et = TrueModeStimulusUtilities.GetDefaultRfCalErrorTerm(MTEnum.ErrorTerms.TransmissionTracking);
            // Both values start at 1, so a result of 0 shows the method wrote them.
            float phase = 1, amplitude = 1;
            // Each default term is passed for every position that expects it; ep, ed and er each
            // fill two of them.
            TrueModeStimulusUtilities.CalculateDeliveredPhaseAndAmplitude(new CenterSpace.NMath.Core.FloatComplex(0.1f, 0.2f), new CenterSpace.NMath.Core.FloatComplex(0.5f, 0),
                new CenterSpace.NMath.Core.FloatComplex(1, 0), ep, ep, ed, ed, er, et, er, ref phase, ref amplitude);
            Assert.Equal(0f, phase);
            Assert.Equal(0f, amplitude);
        }
    }
}
