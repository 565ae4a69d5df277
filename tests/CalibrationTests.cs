using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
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
    }
}
