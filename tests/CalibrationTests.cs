using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;
using Xunit;

namespace VnaTests
{
    // Through 018's own calibration code: a cal ordered from CalFactory, as the middle tier orders it.
    public class CalibrationTests
    {
        const int N = 4;
        static readonly double[] Freq = { 1e9, 2e9, 3e9, 4e9 };

        // Known port-1 error terms, different at each point: directivity, source match, reflection tracking.
        static FloatComplex Ed(int i) { return new FloatComplex(0.05f + 0.01f * i, -0.02f); }
        static FloatComplex Es(int i) { return new FloatComplex(0.1f, 0.03f * i); }
        static FloatComplex Et(int i) { return new FloatComplex(0.9f - 0.02f * i, 0.1f); }

        // What the instrument reads for a device of reflection g through those error terms.
        static FloatComplexVector Measure(FloatComplexVector g)
        {
            var m = new FloatComplexVector(N);
            for (int i = 0; i < N; i++) m[i] = Ed(i) + Et(i) * g[i] / (1 - Es(i) * g[i]);
            return m;
        }

        static void Near(FloatComplex expected, FloatComplex actual)
        {
            Assert.True(NMathFunctions.Abs(expected - actual) < 1e-4, expected + " != " + actual);
        }

        static BaseCal OrderOnePortCal()
        {
            BaseCal cal = new CalFactory().orderCal(MTEnum.CalMethod.SOLT1, MTEnum.CalType.Port1_1Port);
            cal.init(N);
            cal.DataIn("FREQ", Freq);
            cal.setupData_2();
            cal.CalPort = MTEnum.CalPort.COM1;
            return cal;
        }

        [Fact]
        public void OnePortSolFindsTheErrorTermsAndCorrectsADutBackToItsReflection()
        {
            BaseCal cal = OrderOnePortCal();
            Assert.Equal("CalSOLT", cal.GetType().Name);
            // the raw standards are the cal kit's own open, short and load models seen through the error terms
            cal.DataIn("O1", Measure(cal.GetCalStandardModel("O1")));
            cal.DataIn("S1", Measure(cal.GetCalStandardModel("S1")));
            cal.DataIn("L1", Measure(cal.GetCalStandardModel("L1")));

            cal.PerformCal();

            List<FloatComplex> ed = cal.DataListOut("ED1"), es = cal.DataListOut("EP1S"), et = cal.DataListOut("ET11");
            for (int i = 0; i < N; i++)
            {
                Near(Ed(i), ed[i]); Near(Es(i), es[i]); Near(Et(i), et[i]);
            }

            var dut = new FloatComplexVector(N);
            for (int i = 0; i < N; i++) dut[i] = new FloatComplex(0.3f - 0.05f * i, 0.2f + 0.1f * i);
            cal.DataIn("S11R", Measure(dut));
            // the correction reads a port-1 one-port cal as TYPE_A with port 1 characterized
            cal.ErrorModel = MTEnum.CalType.TYPE_A;
            cal.CharacterizeFlag = BaseCal.CharacterizeEnum.CharacterizeP1;
            cal.DJCorrection(0, N);

            List<FloatComplex> corrected = cal.DataListOut("S11C");
            for (int i = 0; i < N; i++) Near(dut[i], corrected[i]);
        }

        // Known 12 terms: forward (port 1 driving) and reverse; ET21/ET12 transmission, EP2L/EP1L load match.
        static FloatComplex C(double re, double im) { return new FloatComplex((float)re, (float)im); }
        static FloatComplex Ed2(int i) { return C(-0.04, 0.01 * i); }
        static FloatComplex Es2(int i) { return C(0.08 - 0.01 * i, -0.05); }
        static FloatComplex Et22(int i) { return C(0.85, -0.1 + 0.02 * i); }
        static FloatComplex Et21(int i) { return C(0.7 + 0.02 * i, 0.2); }
        static FloatComplex Et12(int i) { return C(0.75, -0.15 - 0.01 * i); }
        static FloatComplex El2(int i) { return C(0.06, 0.02 * i); }
        static FloatComplex El1(int i) { return C(-0.03 * i, 0.07); }

        // Raw S11, S21, S12, S22 of a 2-port device (s11, s21, s12, s22) through the 12-term model.
        static FloatComplexVector[] Measure2(FloatComplexVector s11, FloatComplexVector s21, FloatComplexVector s12, FloatComplexVector s22)
        {
            var m = new FloatComplexVector[] { new FloatComplexVector(N), new FloatComplexVector(N), new FloatComplexVector(N), new FloatComplexVector(N) };
            for (int i = 0; i < N; i++)
            {
                FloatComplex det = s11[i] * s22[i] - s21[i] * s12[i];
                FloatComplex df = 1 - Es(i) * s11[i] - El2(i) * s22[i] + Es(i) * El2(i) * det;
                FloatComplex dr = 1 - Es2(i) * s22[i] - El1(i) * s11[i] + Es2(i) * El1(i) * det;
                m[0][i] = Ed(i) + Et(i) * (s11[i] - El2(i) * det) / df;
                m[1][i] = Et21(i) * s21[i] / df;
                m[2][i] = Et12(i) * s12[i] / dr;
                m[3][i] = Ed2(i) + Et22(i) * (s22[i] - El1(i) * det) / dr;
            }
            return m;
        }

        [Fact]
        public void TwoPortSoltFindsTheTwelveTermsAndCorrectsADutBackToItsSParameters()
        {
            BaseCal cal = new CalFactory().orderCal(MTEnum.CalMethod.SOLT1, MTEnum.CalType.ThruReflect);
            cal.init(N);
            cal.DataIn("FREQ", Freq);
            cal.setupData_2();
            var zero = new FloatComplexVector(N);
            foreach (string std in new[] { "O", "S", "L" })
            {
                FloatComplexVector g1 = cal.GetCalStandardModel(std + "1"), g2 = cal.GetCalStandardModel(std + "2");
                FloatComplexVector[] m = Measure2(g1, zero, zero, g2);
                cal.DataIn(std + "1", m[0]);
                cal.DataIn(std + "2", m[3]);
            }
            // a flush thru, stored as the thru measurement stores it (which selects the true-thru solution)
            var one = new FloatComplexVector(N, new FloatComplex(1, 0));
            FloatComplexVector[] t = Measure2(zero, one, one, zero);
            cal.DataIn("T11", t[0]); cal.DataIn("T21", t[1]); cal.DataIn("T12", t[2]); cal.DataIn("T22", t[3]);
            cal.addPortMethod(MTEnum.CalPort.COM12, MTEnum.CalMethod.SOLT);
            cal.UseTrueThru = true;

            cal.PerformCal();

            var dut = new FloatComplexVector[4];
            for (int k = 0; k < 4; k++)
            {
                dut[k] = new FloatComplexVector(N);
                for (int i = 0; i < N; i++) dut[k][i] = C(0.1 + 0.1 * k - 0.02 * i, 0.3 - 0.1 * k + 0.05 * i);
            }
            FloatComplexVector[] raw = Measure2(dut[0], dut[1], dut[2], dut[3]);
            cal.DataIn("S11R", raw[0]); cal.DataIn("S21R", raw[1]); cal.DataIn("S12R", raw[2]); cal.DataIn("S22R", raw[3]);
            // the full 12-term correction
            cal.ErrorModel = MTEnum.CalType.S11S21_CAL;
            cal.CharacterizeFlag = BaseCal.CharacterizeEnum.NoCharacterize;
            cal.DJCorrection();

            string[] names = { "S11C", "S21C", "S12C", "S22C" };
            for (int k = 0; k < 4; k++)
            {
                List<FloatComplex> corrected = cal.DataListOut(names[k]);
                for (int i = 0; i < N; i++) Near(dut[k][i], corrected[i]);
            }
        }

        [Fact]
        public void FourPortSoltCalCanBeInitializedAgain()
        {
            BaseCal cal = new CalFactory().orderCal(MTEnum.CalMethod.SOLT1, MTEnum.CalType.FULL_S4P);
            Assert.Equal("CalSOLT4", cal.GetType().Name);
            cal.init(N);
            // a second init on the same cal object, as for a new sweep, sets it up afresh
            cal.init(N);
            cal.DataIn("FREQ", Freq);
            cal.setupData_2();
        }

        [Fact]
        public void NullThruModelHasNoReflectionAndUnitTransmission()
        {
            CalCircuitModel thru = new CalCircuitFactory().orderCircuit(MTEnum.CircuitType.NULL, N);
            thru.createCircuit();
            foreach (string key in new[] { "S12", "S21" })
                foreach (FloatComplex v in thru.DataListOut(key)) Near(new FloatComplex(1, 0), v);
            foreach (FloatComplex v in thru.DataListOut("S22")) Near(new FloatComplex(0, 0), v);
        }

        [Fact]
        public void BandPassPhasorWithItsPeakAtTheSecondTimePointIsReturnedAsPlainBandPass()
        {
            // 11 points from 1 to 11 GHz and a delay of one time step (0 to 1 ns over 10 points)
            const int n = 11;
            double step = 1e-9 / 9;
            double[] freq = new double[n];
            var data = new DoubleComplexVector(n);
            for (int i = 0; i < n; i++)
            {
                freq[i] = 1e9 * (i + 1);
                data[i] = NMathFunctions.Exp(new DoubleComplex(0, -2 * Math.PI * freq[i] * step));
            }
            var window = new DoubleVector(n, 1.0);
            var td = new timeDomain();
            int points;
            DoubleComplexVector plain, phasor;
            td.calcBandPass(n, MTEnum.TDSparamType.Transmission, MTEnum.TDTripDefinitionEnum.RoundTrip1, ref freq, data, 0, 1e-9, ref window, out points, out plain);
            Assert.Equal(1, NMathFunctions.MaxIndex(NMathFunctions.Abs(plain)));

            td.calcBandPassPhasor(n, MTEnum.TDSparamType.Transmission, MTEnum.TDTripDefinitionEnum.RoundTrip1, ref freq, data, 0, 1e-9, ref window, out points, out phasor);

            for (int i = 0; i < points; i++) Assert.True(NMathFunctions.Abs(plain[i] - phasor[i]) < 1e-9);
        }

        [Fact]
        public void OnePortCalWithoutOpenAndShortLeavesThePortUncorrected()
        {
            BaseCal cal = OrderOnePortCal();
            cal.DataIn("L1", Measure(cal.GetCalStandardModel("L1")));

            cal.PerformCal();

            // open and short read alike (both missing), so no terms can be solved: the cal keeps
            // zero directivity and match and unit tracking rather than dividing by zero
            List<FloatComplex> ed = cal.DataListOut("ED1"), es = cal.DataListOut("EP1S"), et = cal.DataListOut("ET11");
            for (int i = 0; i < N; i++)
            {
                Near(new FloatComplex(0, 0), ed[i]); Near(new FloatComplex(0, 0), es[i]); Near(new FloatComplex(1, 0), et[i]);
            }
            // a standard the two-port SOLT cal has no model for is refused
            Assert.Throws<CalException>(() => cal.GetCalStandardModel("O3"));
        }

        [Fact]
        public void GroupDelayOfASweepWithAOnePointChunkUsesThatSweepsPhaseAtThePoint()
        {
            BaseCal cal = OrderOnePortCal();
            const int n = 8;
            var freq = new List<double>();
            for (int i = 0; i < n; i++) freq.Add((i + 1) * 1e9);
            // a pure delay: 0.1 ns in the first sweep, 0.2 ns in the second
            Func<double, List<FloatComplex>> sweep = tau =>
            {
                var p = new List<FloatComplex>();
                foreach (double f in freq) p.Add(FloatComplex.FromPolar(1f, (float)(-2 * Math.PI * f * tau)));
                return p;
            };
            var output = new List<FloatComplex>(new FloatComplex[n]);
            var window = new List<FloatComplex>();
            int start = 0, stop = 0;
            cal.comPerformGD(freq, sweep(0.1e-9), output, window, 3, ref start, ref stop, 0, n - 1, n, 0);

            // the second sweep arrives in chunks, one of them a single point
            List<FloatComplex> second = sweep(0.2e-9);
            foreach (int[] chunk in new[] { new[] { 0, 3 }, new[] { 4, 4 }, new[] { 5, n - 1 } })
                cal.comPerformGD(freq, second, output, window, 3, ref start, ref stop, chunk[0], chunk[1], n, 0);

            // every point of the second sweep shows its own delay, also where a window holds point 4
            for (int i = 0; i < n; i++) Assert.True(Math.Abs(output[i].Real - 0.2e-9) < 1e-12, i + ": " + output[i].Real);
        }

        [Fact]
        public void PhaseLocalizationWithAThreeTapFilterKeepsEveryPointInPlace()
        {
            BaseCal cal = OrderOnePortCal();
            // four points with one over-range point before and after them
            var data = new DoubleComplex[6];
            for (int i = 0; i < data.Length; i++) data[i] = new DoubleComplex(0.1 * i, 0.2 - 0.05 * i);
            var filter = new DoubleComplex[] { new DoubleComplex(0, 0), new DoubleComplex(1, 0), new DoubleComplex(0, 0) };
            var localize = typeof(BaseCal).GetMethod("PhaseLocalizeData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                new[] { typeof(DoubleComplex[]), typeof(DoubleComplex[]), typeof(double), typeof(int), typeof(int), typeof(int) }, null);

            var result = (List<DoubleComplex>)localize.Invoke(cal, new object[] { data, filter, 0.0, 4, 1, 1 });

            // the filter's centre tap passes each point through, halved for the two line ends
            Assert.Equal(4, result.Count);
            for (int i = 0; i < 4; i++) Assert.True(NMathFunctions.Abs(data[i + 1] / 2.0 - result[i]) < 1e-12, i + ": " + result[i]);
        }

        // Smooths one trace of n points with a 5-point window, the whole sweep in one call or point by point.
        static List<FloatComplex> Smooth(List<FloatComplex> trace, bool pointByPoint)
        {
            BaseCal cal = OrderOnePortCal();
            int n = trace.Count, displayStart = 0, displayStop = 0;
            var smoothed = new List<FloatComplex>(new FloatComplex[n]);
            var window = new List<FloatComplex>();
            if (!pointByPoint)
                cal.comPerformSmoothing(trace, smoothed, window, 5, ref displayStart, ref displayStop, 0, n - 1, n, 0);
            else
                for (int i = 0; i < n; i++)
                    cal.comPerformSmoothing(trace, smoothed, window, 5, ref displayStart, ref displayStop, i, i, n, 0);
            return smoothed;
        }

        static List<FloatComplex> Ramp(int n, bool down)
        {
            var ramp = new List<FloatComplex>();
            for (int i = 0; i < n; i++) ramp.Add(new FloatComplex(down ? n - i : 1 + i, 0));
            return ramp;
        }

        [Fact]
        public void SmoothingMirrorsTheSweepAtItsLastPointAsAtItsFirst()
        {
            // a rising and a falling ramp smooth to mirror images of each other
            List<FloatComplex> up = Smooth(Ramp(9, false), false), down = Smooth(Ramp(9, true), false);
            for (int i = 0; i < 9; i++) Near(up[i], down[8 - i]);
        }

        [Fact]
        public void SmoothingPointByPointGivesWhatTheWholeSweepGives()
        {
            List<FloatComplex> whole = Smooth(Ramp(9, false), false), byPoint = Smooth(Ramp(9, false), true);
            for (int i = 0; i < 9; i++) Near(whole[i], byPoint[i]);
        }

        [Fact]
        public void ThruLineBelowTheReferenceImpedanceHasTheLineFormulasReflection()
        {
            BaseCal cal = new CalFactory().orderCal(MTEnum.CalMethod.SOLT1, MTEnum.CalType.ThruReflect);
            cal.init(N);
            cal.DataIn("FREQ", Freq);
            cal.setupData_2();
            // a lossless 25 ohm thru line, 5 cm long, in the 50 ohm system
            cal.SetCalStandardModelParam("T12", "LINEIMPED", 25.0);
            cal.SetCalStandardModelParam("T12", "LENGTH", 0.05);
            FloatComplexVector s11 = cal.GetCalStandardModel_S11("T12");
            for (int i = 0; i < N; i++)
            {
                var gl = new DoubleComplex(0, 2 * Math.PI * Freq[i] * 0.05 / CalStandardModel.Light_Speed);
                DoubleComplex g = (25.0 * 25 - 50.0 * 50) * NMathFunctions.Sinh(gl) / (2 * 25.0 * 50 * NMathFunctions.Cosh(gl) + (25.0 * 25 + 50.0 * 50) * NMathFunctions.Sinh(gl));
                Near(new FloatComplex((float)g.Real, (float)g.Imag), s11[i]);
            }
        }

        [Fact]
        public void ZeroedSParametersSavedInDbReadBackAsZero()
        {
            // Every setting at its default, so no passivity or causality is enforced.
            var setups = (ISnPSetups)new PalTests.Defaults(typeof(ISnPSetups)).GetTransparentProxy();
            var freqs = new List<double>(Freq);
            string file = System.IO.Path.GetTempFileName();
            int db = (int)MTEnum.ConvMode.LogMagPhase;
            new MTS2PData(freqs, setups).writes2pfile(db, file, MTEnum.ChannelEnum.Ch1);
            var s2p = new MTS2PData(file, setups);
            new MTS4PData(freqs, setups).writesFile(db, file, MTEnum.ChannelEnum.Ch1);
            var s4p = new MTS4PData(file, setups);
            // the middle tier's own four-port data
            Type middle = typeof(AC_MiddleTier.RootFactory).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData");
            ((IS4PData)Activator.CreateInstance(middle, freqs)).writesFile(db, file, MTEnum.ChannelEnum.Ch1);
            var mid = (IS4PData)Activator.CreateInstance(middle, file);
            System.IO.File.Delete(file);
            foreach (List<FloatComplex> sp in new[] { s2p.S11, s2p.S21, s4p.S11, s4p.S21, mid.S11, mid.S21 })
                foreach (FloatComplex v in sp) Assert.True(NMathFunctions.Abs(v) < 1e-3, v.ToString());
        }
    }

    // The middle tier's network extraction setups.
    public class CalibrationStepsTests
    {
        // Network extraction, Generalized B with the classical open/short model: the standard that
        // MeasureClassicalOpen measures into (the thru slot) is typed as the open, and it is the
        // standard One that the extraction reads as the open measurement.
        [Fact]
        public void ClassicalOpenShortModelTypesTheStandardsTheExtractionReadsAsOpenAndShort()
        {
            var setup = (IGeneralizedBNetworkExtractionSetup)Activator.CreateInstance(typeof(AC_MiddleTier.RootFactory).Assembly.GetType(
                "AC_MiddleTier.Impl.PostProcessing.Calibration.GeneralizedBNetworkExtractionSetup"), new object[] { null });
            setup.IsClassicalOSModel = true;
            Assert.Equal(MTEnum.GeneralizedBStandardType.Open, setup.StandardCollection[MTEnum.GeneralizedBStandardNumKey.thru].TypeSelected);
            Assert.Equal(MTEnum.GeneralizedBStandardType.Open, setup.StandardCollection[MTEnum.GeneralizedBStandardNumKey.One].TypeSelected);
            Assert.Equal(MTEnum.GeneralizedBStandardType.Short, setup.StandardCollection[MTEnum.GeneralizedBStandardNumKey.Two].TypeSelected);
        }
    }
}
