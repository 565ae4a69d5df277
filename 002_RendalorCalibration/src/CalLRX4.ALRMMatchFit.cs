/*
 * Fits a model of the line standard's load to measured calibration data, using a chart-free
 * numeric pipeline over the shared sData arrays. Each method first builds corrected transfer terms
 * from the thru measurement, then solves a per-point quadratic to get two error terms. It picks
 * their order from a phase test and derives a per-point ratio Vn. A brute-force search then finds
 * the model parameters that best match the measurements, and the winners are written back through
 * SetCalStandardModelParam. Both methods read instance state (sData, Freq, FreqAdj, NPoints,
 * RefImpedance), set ThruLength, and expect the standard models to be loadable before they run.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using Microsoft.Win32;
using Rendalor.Calibration;

namespace Rendalor.Calibration
{
    partial class CalLRX4 :  BaseCal
    {
        /// <summary>
        /// Fits a series value, a line impedance and a line length for the ports named by xxport
        /// and yyport, over points start (inclusive) to stop (exclusive). Band 2 switches every
        /// sData index and device name to the LL set. The results are stored only when the last
        /// frequency point exceeds 5e9.
        /// </summary>
        private void Perform_12TCal_ALRM_1(int start, int stop, int band)
        {
            // Starts as Match and changes only when the selected band's reflection setting is
            // Use2PortOSL and a ChannelAccessPoint exists. It decides which line measurement, aa
            // or bb, feeds C3n.
            AC_MiddleTierPublic.MTEnum.LRXMatchType mod1 = MTEnum.LRXMatchType.Match;

            // J and K are appended to the standard-name prefixes ("O", "L", "LL"), so the same
            // code serves any port pair.
            string J = xxport.ToString();
            string K = yyport.ToString();

            if (ChannelAccessPoint != null)
            {
                // For any band other than 2 the device One match model is consulted. Band 2 is
                // handled below with device Three.
                if (band != 2 && ChannelAccessPoint.TrCalibrator.LRXParams.Band1ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Use2PortOSL)
                {
                    mod1 = ChannelAccessPoint.TrCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.One].MatchModel.MatchUseInALRM;
                }
            }

            // These are the band-1 sData indices. ML is reassigned after the band switch, so its
            // value here never reaches the math.
            int aa = Lx;
            int bb = Ly;
            int ML = Lx;
            int cc = Txx;
            int dd = Txy;
            int ff = Tyx;
            int hh = Tyy;
            int aaa = AxBx;
            int aab = AyBy;

            Double thrulength = GetCalStandardModelParam(strDevice1, "LENGTH");
            // offsetlength1 is read once from "O"+J and is not re-read for band 2.
            Double offsetlength1 = GetCalStandardModelParam("O" + J, "LO");
            base.GetCalStandardModel(strDevice1);
            Double velocity1 = GetCalStandardModelParam("L" + J, "LZ");

            // Band 2 replaces every measurement index and re-reads the thru length from
            // strDevice3. This must happen before the index-based math that follows.
            if (band == 2)
            {
                if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.LRXParams.Band2ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Use2PortOSL)
                {
                    mod1 = ChannelAccessPoint.TrCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.Three].MatchModel.MatchUseInALRM;
                }

                aa = LLx;
                bb = LLy;
                cc = LLxx;
                dd = LLxy;
                ff = LLyx;
                hh = LLyy;
                aaa = LLAxBx;
                aab = LLAyBy;

                thrulength = GetCalStandardModelParam(strDevice3, "LENGTH");
                base.GetCalStandardModel(strDevice3);
                velocity1 = GetCalStandardModelParam("LL" + J, "LZ");
            }

            // For example, an offset length of 0.01 and a thru length of 0.004 give 0.01 - 0.002 =
            // 0.008. Twice this value sets the expected phase in the grid fit.
            double halflength1 = offsetlength1 - 0.5 * thrulength;

            Double thru1_db = (NMathFunctions.Sum(NMathFunctions.Abs(sData[aa])));
            Double thru2_db = (NMathFunctions.Sum(NMathFunctions.Abs(sData[bb])));

            // ML takes its value here rather than above, so that in band 2 it picks from the LL
            // indices.
            if (mod1 == MTEnum.LRXMatchType.Match)
            {
                ML = aa;
            }
            else
            {
                ML = bb;
            }

            // This stores the thru length on the instance, so later code sees the value used for
            // this band.
            ThruLength = thrulength;

            double R1 = RefImpedance;

            DoubleVector fvec = new FloatVector(NPoints, 0f);
            DoubleVector one = new DoubleVector(NPoints, 1.0f);
            DoubleComplexVector tempC = new DoubleComplexVector(fvec, fvec);

            /*******************Compute T Matrices*******************************************/
            DoubleComplexVector YxGyY = (DoubleComplexVector)(sData[ff] * sData[aab]);
            DoubleComplexVector YxGxX = (DoubleComplexVector)(sData[dd] * sData[aaa]);
            DoubleComplexVector one0v = new DoubleComplexVector(one, fvec);

            // This per-point denominator is shared by all four tt terms. It equals 1 minus the
            // product of the two cross terms and the two AxBx/AyBy terms.
            DoubleComplexVector ind = (one0v - (DoubleComplexVector)(sData[ff] * sData[dd] * sData[aab] * sData[aaa]));

            // Each tt term removes the coupling through the AxBx/AyBy terms and divides by ind.
            // The results are the corrected transfer terms that drive r1..r4.
            DoubleComplexVector tt11 = (((DoubleComplexVector)sData[cc] - (DoubleComplexVector)sData[dd] * YxGyY) / ind);
            DoubleComplexVector tt12 = (((DoubleComplexVector)sData[dd] - (DoubleComplexVector)sData[cc] * YxGxX) / ind);
            DoubleComplexVector tt21 = (((DoubleComplexVector)sData[ff] - (DoubleComplexVector)sData[hh] * YxGyY) / ind);
            DoubleComplexVector tt22 = (((DoubleComplexVector)sData[hh] - (DoubleComplexVector)sData[ff] * YxGxX) / ind);

            /********Do you want calculated phase or use the measured phase - I used the calculated phase********/
            DoubleComplexVector C3f = ((DoubleComplexVector)GetCalPhaseModel("O" + J));
            DoubleComplexVector C3 = ((DoubleComplexVector)GetCalPhaseModel("O" + K));
            // gamma holds a per-point real value taken from the "O"+J beta model. Below it becomes
            // the imaginary part of a complex exponent applied over the thru length.
            DoubleVector gamma = GetCalBetaModel("O" + J);

            DoubleComplexVector s21M = (DoubleComplexVector)(sData[Ox]);
            DoubleComplexVector s12M = (DoubleComplexVector)(sData[Oy]);

            DoubleComplexMatrix t121 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t121I = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t122 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t122I = new DoubleComplexMatrix(2, 2);
            DoubleComplexVector re1n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re2n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re3n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re4n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Xi1n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Xi2n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Vn = new DoubleComplexVector(NPoints);
            DoubleComplexVector C3n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Cone0 = new DoubleComplexVector(NPoints);
            DoubleVector reef = new DoubleVector(NPoints);
            DoubleComplexVector Xi1s = new DoubleComplexVector(NPoints);
            DoubleComplexVector Xi2s = new DoubleComplexVector(NPoints);
            DoubleComplex x1 = new DoubleComplex((float)1, (float)0);
            DoubleComplex r1, r2, r3, r4, comp, Gamma3;
            double abs;
            int u;

            // Only points in [start, stop) are filled. Entries outside that range keep the values
            // they were constructed with.
            for (u = start; u < stop; u++)
            {
                // All four r terms divide by 2*tt21[u], so tt21 must be nonzero at every point in
                // range.
                r1 = ((((double)1 + tt11[u]) * ((double)1 - tt22[u]) + tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r2 = ((((double)1 + tt11[u]) * ((double)1 + tt22[u]) - tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r3 = ((((double)1 - tt11[u]) * ((double)1 - tt22[u]) - tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r4 = ((((double)1 - tt11[u]) * ((double)1 + tt22[u]) + tt21[u] * tt12[u]) / (2.0 * tt21[u]));

                re1n[u] = r1;
                re2n[u] = r2;
                re3n[u] = r3;
                re4n[u] = r4;

                // Each reflection value s is mapped to (1+s)/(1-s). For example, s = 0 gives 1,
                // while s = 1 makes the denominator zero.
                DoubleComplex aresgN = (DoubleComplex)((sData[Sx][u] + (float)1) / (-sData[Sx][u] + (float)1));
                DoubleComplex aresgO = (DoubleComplex)((sData[Sy][u] + (float)1) / (-sData[Sy][u] + (float)1));
                Cone0[u] = (DoubleComplex)((sData[Ox][u] + (float)1) / (-sData[Ox][u] + (float)1));
                DoubleComplex C3nn = (DoubleComplex)((sData[Oy][u] + (float)1) / (-sData[Oy][u] + (float)1));
                C3n[u] = (DoubleComplex)((sData[ML][u] + (float)1) / (-sData[ML][u] + (float)1));

                // ax, bx, cx and dx, ex, fx are the coefficients of two linear equations in the
                // unknowns h1 and h2. One equation comes from the Sx/Sy pair and the other from
                // the Ox/Oy pair.
                DoubleComplex ax = r1 * aresgO - r2 + r3 * aresgN * aresgO - r4 * aresgN;

                DoubleComplex bx = 2.0 * r4 - 2.0 * r3 * aresgO;

                DoubleComplex cx = 2.0 * r1 * aresgN * aresgO - 2.0 * r2 * aresgN;

                DoubleComplex dx = r1 * C3nn - r2 + r3 * Cone0[u] * C3nn - r4 * Cone0[u];

                DoubleComplex ex = 2.0 * r4 - 2.0 * r3 * C3nn;

                DoubleComplex fx = 2.0 * r1 * Cone0[u] * C3nn - 2.0 * r2 * Cone0[u];

                // Cramer's rule solves the 2x2 system. Both unknowns share the determinant ax*ex -
                // bx*dx, which must be nonzero.
                DoubleComplex h1 = (cx * ex - fx * bx) / (ax * ex - bx * dx);

                DoubleComplex h2 = (fx * ax - cx * dx) / (ax * ex - bx * dx);

                // ap and am are the roots of x² - h1·x + h2 = 0. For example, h1 = 3 and h2 = 2
                // give ssq = 1, ap = 2 and am = 1.
                DoubleComplex ssq = (DoubleComplex)NMathFunctions.Sqrt(h1 * h1 - 4 * h2);

                DoubleComplex ap = 0.5 * (h1 + ssq);
                DoubleComplex am = 0.5 * (h1 - ssq);

                Xi1n[u] = ap;
                Xi2n[u] = am;

                // Cone is computed with ap as the first root. It is the value the phase test below
                // examines.
                DoubleComplex v1 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);
                DoubleComplex ch1 = v1 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                DoubleComplex Cone = (1.0 - ch1) / (1 + ch1);

                Xi1n[u] = am;
                Xi2n[u] = ap;

                DoubleComplex v2 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);
                DoubleComplex ch2 = v2 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                DoubleComplex Cone1 = (1.0 - ch2) / (1.0 + ch2);

                comp = new DoubleComplex(0.01, gamma[u]);

                Gamma3 = Cone * C3f[u] * NMathFunctions.Exp(-comp * thrulength);
                // Gamma3 is replaced by its argument, so abs is the phase magnitude in the range
                // 0..π.
                Gamma3 = (DoubleComplex)(double)(NMathFunctions.Arg(Gamma3));
                abs = NMathFunctions.Abs(Gamma3);

                // A phase magnitude above π/2 (for example 2.0 rad) puts am first, otherwise ap is
                // first. Xi1s and Xi2s keep this choice for the grid fit.
                if (abs > (System.Math.PI / 2))
                {
                    Xi1n[u] = am;
                    Xi2n[u] = ap;
                    Xi1s[u] = am;
                    Xi2s[u] = ap;
                }
                else
                {
                    Xi1n[u] = ap;
                    Xi2n[u] = am;
                    Xi1s[u] = ap;
                    Xi2s[u] = am;
                }

                // Vn is the bilinear ratio built from the chosen root order, C3n and Cone0.
                DoubleComplex vre1 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);

                DoubleComplex ch3 = vre1 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                Vn[u] = ch3;

                // This gives reef = -Re(Vn)·R1 / (2π·FreqAdj·Im(Vn)). Where Im(Vn) or FreqAdj is
                // zero, the divisor is zero.
                reef[u] = -NMathFunctions.Real(Vn[u]) * R1 / (2.0 * Math.PI * FreqAdj[u] * NMathFunctions.Imag(Vn[u]));

            }

            double average1 = 0.0;
            double averagefreq1 = 0.0;

            // These sums are frequency-weighted, with frequencies scaled by 1e9. A point counts
            // only when its frequency is strictly between 2e10 and 6e10 and |reef| is below 1e-11.
            for (u = start; u < stop; u++)
            {
                if (Freq[u] > 20.0E+9 && Freq[u] < 60000000000.0 && Math.Abs(reef[u]) < 1.0E-11)
                {
                    average1 = average1 + Freq[u] / 1000000000.0;
                    averagefreq1 = averagefreq1 + (reef[u] * Freq[u] / 1000000000.0);
                }
            }

            DoubleVector diffreef = new DoubleVector(NPoints);

            DoubleVector ccw = (NMathFunctions.Real(Vn) / NMathFunctions.Imag(Vn));

            double absmin = 100.0;
            int wk = 0;
            int vr = 0;
            int bk = 0;

            double Absol = 0.0;
            double sumsq = 0.0;

            DoubleComplex po, ro, g3, temp1, g1, g2;
            double ztan, btan, zratio;
            DoubleComplex znum, zden;

            // The grid steps are 1e-12 for the series value (-1e-11..1e-11), 10 for the impedance
            // (20..120) and 0.00004 for the length (0..0.0004).
            double serMin = -1.0E-11;
            double serMax = 1.0E-11;
            int serParts = 21;
            double lenMin = 0.0;
            double lenMax = 0.0004;
            int lenParts = 11;
            double impMin = 20.0;
            double impMax = 120.0;
            int impParts = 11;

            DoubleVector ser = new DoubleVector(serParts);
            DoubleVector imp = new DoubleVector(impParts);
            DoubleVector len = new DoubleVector(lenParts);
            DoubleComplex gload;
            double dist;
            int zi, li, q, h;

            // This searches 11 × 11 × 21 = 2541 combinations, and each one walks every point from
            // start to stop.
            for (zi = 0; zi < impParts; zi++)
            {
                for (li = 0; li < lenParts; li++)
                {
                    for (q = 0; q < serParts; q++)
                    {
                        // These values are recomputed on every inner pass but do not change. For
                        // example, q = 10 gives 0, zi = 3 gives 50 and li = 5 gives 0.0002.
                        ser[q] = serMin + q * (serMax - serMin) / (serParts - 1);
                        imp[zi] = impMin + zi * (impMax - impMin) / (impParts - 1);
                        len[li] = lenMin + li * (lenMax - lenMin) / (lenParts - 1);

                        sumsq = 0.0;

                        // This loop reads only the points start..stop, where Xi1s, Xi2s, C3n and
                        // Cone0 were filled.
                        for (h = start; h < stop; h++)
                        {
                            // Only points above 5e9 add to the error. If none qualify, every
                            // combination scores 0 and the first one (-1e-11, 20, 0) wins.
                            if (Freq[h] > 5.0E+9)
                            {
                                // po is R1 plus an imaginary part of 2π·f·ser, so ser acts like a
                                // series inductance on the reference resistance.
                                po = new DoubleComplex(R1, (2.0 * Math.PI * Freq[h] * ser[q]));
                                ztan = imp[zi] * NMathFunctions.Tan(gamma[h] * len[li]);
                                btan = Math.Tan(gamma[h] * len[li]);
                                zratio = imp[zi] / R1;
                                znum = po + new DoubleComplex(0.0, ztan);
                                zden = imp[zi] + po * new DoubleComplex(0.0, btan);
                                // ro is the load po transformed through a line of impedance
                                // imp[zi] and length len[li], in the tan form of line impedance,
                                // normalized by R1.
                                ro = zratio * (znum / zden);
                                comp = new DoubleComplex(1E-19, gamma[h]);

                                // g3 converts ro to a reflection value and rotates it by
                                // exp(comp·thrulength).
                                g3 = NMathFunctions.Exp(comp * thrulength) * (ro - 1) / (ro + 1);

                                // This passes g3 back through the same bilinear ratio used for Vn
                                // to predict the load seen through the error terms.
                                temp1 = (1.0 + g3) / (1.0 - g3);
                                g2 = (1.0 / temp1) * (Xi1s[h] - C3n[h]) / (C3n[h] - Xi2s[h]);
                                g1 = g2 * (Cone0[h] - Xi2s[h]) / (Xi1s[h] - Cone0[h]);

                                gload = (1.0 - g1) / (1.0 + g1);
                                // The error is the distance from the predicted load to
                                // exp(-comp·2·halflength1), accumulated as a sum of squares.
                                dist = NMathFunctions.Abs(gload - NMathFunctions.Exp(-comp * 2.0 * halflength1));

                                sumsq = sumsq + dist * dist;
                            }
                        }

                        Absol = Math.Sqrt(sumsq);

                        // The comparison is strict, so on a tie the earliest combination in loop
                        // order is kept. absmin starts at 100, so if every score is 100 or more,
                        // the indices stay 0.
                        if (Absol < absmin)
                        {
                            absmin = Absol;
                            wk = zi;
                            bk = li;
                            vr = q;
                        }
                    }
                }
            }

            double RR = ser[vr];
            double Zline = imp[wk];
            double Lline = len[bk];

            // Nothing is written unless the last frequency exceeds 5e9. A band value other than 1
            // or 2 also writes nothing.
            if (Freq[NPoints - 1] > 5.0E+9)
            {
                if (band == 1)
                {
                    // The same three fitted values go to both ports' line standards.
                    SetCalStandardModelParam("L" + J, "SLX", RR);
                    SetCalStandardModelParam("L" + K, "SLX", RR);
                    SetCalStandardModelParam("L" + J, "LINEIMP", Zline);
                    SetCalStandardModelParam("L" + K, "LINEIMP", Zline);
                    SetCalStandardModelParam("L" + J, "LINEL", Lline);
                    SetCalStandardModelParam("L" + K, "LINEL", Lline);
                }
                else if (band == 2)
                {
                    SetCalStandardModelParam("LL" + J, "SLX", RR);
                    SetCalStandardModelParam("LL" + K, "SLX", RR);
                    SetCalStandardModelParam("LL" + J, "LINEIMP", Zline);
                    SetCalStandardModelParam("LL" + K, "LINEIMP", Zline);
                    SetCalStandardModelParam("LL" + J, "LINEL", Lline);
                    SetCalStandardModelParam("LL" + K, "LINEL", Lline);
                }
            }
        }

        /// <summary>
        /// Fits only the series value, for fixed port names (L1/L2, O1/O2), using an average reef
        /// to center a fine sweep. It uses a different error measure from the method above.
        /// </summary>
        private void Perform_12TCal_ALRM_1_original(int start, int stop, int band)
        {
            // These indices and the literal device names below are fixed rather than built from
            // xxport and yyport.
            int aa = L1;
            int bb = L2;
            int cc = T11;
            int dd = T12;
            int ff = T21;
            int hh = T22;
            int aaa = AxBx;
            int aab = AyBy;

            Double thrulength = GetCalStandardModelParam("Device1Line", "LENGTH");
            base.GetCalStandardModel("Device1Line");
            Double velocity1 = GetCalStandardModelParam("L1", "LZ");

            if (band == 2)
            {
                aa = LL1;
                bb = LL2;
                cc = LL11;
                dd = LL12;
                ff = LL21;
                hh = LL22;
                aaa = LLAxBx;
                aab = LLAyBy;

                thrulength = GetCalStandardModelParam("Device3Line", "LENGTH");
                base.GetCalStandardModel("Device3Line");
                velocity1 = GetCalStandardModelParam("LL1", "LZ");
            }

            ThruLength = thrulength;

            double R1 = RefImpedance;

            DoubleVector fvec = new FloatVector(NPoints, 0f);
            DoubleVector one = new DoubleVector(NPoints, 1.0f);
            DoubleComplexVector tempC = new DoubleComplexVector(fvec, fvec);
          
            /*******************Compute T Matrices*******************************************/
            DoubleComplexVector YxGyY = (DoubleComplexVector)(sData[ff] * sData[aab]);
            DoubleComplexVector YxGxX = (DoubleComplexVector)(sData[dd] * sData[aaa]);
            DoubleComplexVector one0v = new DoubleComplexVector(one, fvec);

            DoubleComplexVector ind = (one0v - (DoubleComplexVector)(sData[ff] * sData[dd] * sData[aab] * sData[aaa]));

            DoubleComplexVector tt11 = (((DoubleComplexVector)sData[cc] - (DoubleComplexVector)sData[dd] * YxGyY) / ind);
            DoubleComplexVector tt12 = (((DoubleComplexVector)sData[dd] - (DoubleComplexVector)sData[cc] * YxGxX) / ind);
            DoubleComplexVector tt21 = (((DoubleComplexVector)sData[ff] - (DoubleComplexVector)sData[hh] * YxGyY) / ind);
            DoubleComplexVector tt22 = (((DoubleComplexVector)sData[hh] - (DoubleComplexVector)sData[ff] * YxGxX) / ind);

            /********Do you want calculated phase or use the measured phase - I used the calculated phase********/
            DoubleComplexVector C3f = ((DoubleComplexVector)GetCalPhaseModel("O1"));
            DoubleComplexVector C3 = ((DoubleComplexVector)GetCalPhaseModel("O2"));
            DoubleVector gamma = GetCalBetaModel("O1");

            DoubleComplexVector s21M = (DoubleComplexVector)(sData[O1]);
            DoubleComplexVector s12M = (DoubleComplexVector)(sData[O2]);

            DoubleComplexMatrix t121 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t121I = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t122 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix t122I = new DoubleComplexMatrix(2, 2);
            DoubleComplexVector re1n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re2n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re3n = new DoubleComplexVector(NPoints);
            DoubleComplexVector re4n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Xi1n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Xi2n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Vn = new DoubleComplexVector(NPoints);
            DoubleComplexVector C3n = new DoubleComplexVector(NPoints);
            DoubleComplexVector Cone0 = new DoubleComplexVector(NPoints);
            DoubleVector reef = new DoubleVector(NPoints);
            DoubleComplex x1 = new DoubleComplex((float)1, (float)0);
            DoubleComplex r1, r2, r3, r4, Gamma, Gamma3;
            double abs;
            int u;

            // The per-point root solving matches the method above, but there is no match-type
            // choice: C3n always comes from aa.
            for (u = start; u < stop; u++)
            {
                r1 = ((((double)1 + tt11[u]) * ((double)1 - tt22[u]) + tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r2 = ((((double)1 + tt11[u]) * ((double)1 + tt22[u]) - tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r3 = ((((double)1 - tt11[u]) * ((double)1 - tt22[u]) - tt21[u] * tt12[u]) / (2.0 * tt21[u]));
                r4 = ((((double)1 - tt11[u]) * ((double)1 + tt22[u]) + tt21[u] * tt12[u]) / (2.0 * tt21[u]));

                re1n[u] = r1;
                re2n[u] = r2;
                re3n[u] = r3;
                re4n[u] = r4;

                DoubleComplex aresgN = (DoubleComplex)((sData[S1][u] + (float)1) / (-sData[S1][u] + (float)1));
                DoubleComplex aresgO = (DoubleComplex)((sData[S2][u] + (float)1) / (-sData[S2][u] + (float)1));
                Cone0[u] = (DoubleComplex)((sData[O1][u] + (float)1) / (-sData[O1][u] + (float)1));
                DoubleComplex C3nn = (DoubleComplex)((sData[O2][u] + (float)1) / (-sData[O2][u] + (float)1));
                C3n[u] = (DoubleComplex)((sData[aa][u] + (float)1) / (-sData[aa][u] + (float)1));
                DoubleComplex C3ne = (DoubleComplex)((sData[bb][u] + (float)1) / (-sData[bb][u] + (float)1));

                DoubleComplex ax = r1 * aresgO - r2 + r3 * aresgN * aresgO - r4 * aresgN;

                DoubleComplex bx = 2.0 * r4 - 2.0 * r3 * aresgO;

                DoubleComplex cx = 2.0 * r1 * aresgN * aresgO - 2.0 * r2 * aresgN;

                DoubleComplex dx = r1 * C3nn - r2 + r3 * Cone0[u] * C3nn - r4 * Cone0[u];

                DoubleComplex ex = 2.0 * r4 - 2.0 * r3 * C3nn;

                DoubleComplex fx = 2.0 * r1 * Cone0[u] * C3nn - 2.0 * r2 * Cone0[u];

                DoubleComplex h1 = (cx * ex - fx * bx) / (ax * ex - bx * dx);

                DoubleComplex h2 = (fx * ax - cx * dx) / (ax * ex - bx * dx);

                DoubleComplex ssq = (DoubleComplex)NMathFunctions.Sqrt(h1 * h1 - 4 * h2);

                DoubleComplex ap = 0.5 * (h1 + ssq);
                DoubleComplex am = 0.5 * (h1 - ssq);

                Xi1n[u] = ap;
                Xi2n[u] = am;

                DoubleComplex v1 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);
                DoubleComplex ch1 = v1 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                DoubleComplex Cone = (1.0 - ch1) / (1 + ch1);

                Xi1n[u] = am;
                Xi2n[u] = ap;

                DoubleComplex v2 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);
                DoubleComplex ch2 = v2 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                DoubleComplex Cone1 = (1.0 - ch2) / (1.0 + ch2);

                // Gamma has a fixed real part of 0.01 and an imaginary part of gamma[u].
                Gamma = new DoubleComplex(0.01, gamma[u]);

                Gamma3 = Cone * C3f[u] * NMathFunctions.Exp(-Gamma * thrulength);
                Gamma3 = (DoubleComplex)(double)(NMathFunctions.Arg(Gamma3));
                abs = NMathFunctions.Abs(Gamma3);

                // The root order is chosen by the same π/2 phase test as above. Here the choice is
                // kept only in Xi1n and Xi2n.
                if (abs > (System.Math.PI / 2))
                {
                    Xi1n[u] = am;
                    Xi2n[u] = ap;
                }
                else
                {
                    Xi1n[u] = ap;
                    Xi2n[u] = am;
                }

                DoubleComplex vre1 = (Xi1n[u] - C3n[u]) / (C3n[u] - Xi2n[u]);

                DoubleComplex ch3 = vre1 * (Cone0[u] - Xi2n[u]) / (Xi1n[u] - Cone0[u]);
                Vn[u] = ch3;

                reef[u] = -NMathFunctions.Real(Vn[u]) * R1 / (2.0 * Math.PI * FreqAdj[u] * NMathFunctions.Imag(Vn[u]));

            }

            double average1 = 0.0;
            double averagefreq1 = 0.0;

            // The same 2e10–6e10 band and 1e-11 limit pick the points that enter the weighted
            // average.
            for (u = start; u < stop; u++)
            {
                if (Freq[u] > 20.0E+9 && Freq[u] < 60000000000.0 && Math.Abs(reef[u]) < 1.0E-11)
                {
                    average1 = average1 + Freq[u] / 1000000000.0;
                    averagefreq1 = averagefreq1 + (reef[u] * Freq[u] / 1000000000.0);
                }
            }

            double avgreef;

            // For example, reef values 2e-12 at 30e9 and 3e-12 at 40e9 give (60e-12 + 120e-12) /
            // 70 ≈ 2.571e-12. With no qualifying points, the LZ parameter is used instead.
            if (average1 != 0.0)
            {
                avgreef = averagefreq1 / average1;
            }
            else
            {
                avgreef = velocity1;
            }

            DoubleVector diffreef = new DoubleVector(NPoints);

            DoubleVector ccw = (NMathFunctions.Real(Vn) / NMathFunctions.Imag(Vn));

            double absmin = 100.0;
            int wk = 0;

            double Absol = 0.0;

            DoubleComplex po, g3, temp1, g2, g1, x2, x2o;

            int Parts = 101;

            DoubleVector ser = new DoubleVector(Parts);
            int q, h;

            for (q = 0; q < Parts; q++)
            {
                // This sweeps 101 values from avgreef - 5e-12 to avgreef + 5e-12 in 1e-13 steps.
                // With avgreef = 2e-12 the range runs from -3e-12 to 7e-12.
                ser[q] = (-5.0E-12 + avgreef) + q * 1.0E-13;

                Absol = 0.0;

                // The error sum runs from index 9 to NPoints - 1, independent of start and stop.
                for (h = 9; h < NPoints; h++)
                {
                    po = new DoubleComplex(R1, (2.0 * Math.PI * Freq[h] * ser[q]));
                    // Dividing by R1 normalizes the load, so (po-1)/(po+1) is its reflection
                    // value.
                    po = po / R1;
                    Gamma = new DoubleComplex(0.01, gamma[h]);

                    g3 = NMathFunctions.Exp(Gamma * thrulength) * (po - 1) / (po + 1);

                    temp1 = (1.0 + g3) / (1.0 - g3);
                    g2 = (1.0 / temp1) * (Xi1n[h] - C3n[h]) / (C3n[h] - Xi2n[h]);
                    g1 = g2 * (Cone0[h] - Xi2n[h]) / (Xi1n[h] - Cone0[h]);

                    // x2 applies the phase model C3f to the recovered load. The fit minimizes the
                    // summed |Re| of x2o, the (1-x2)/(1+x2) mapping of x2.
                    x2 = C3f[h] * (1.0 - g1) / (1.0 + g1);
                    x2o = (1.0 - x2) / (1.0 + x2);
                    Absol = Absol + NMathFunctions.Abs(NMathFunctions.Real(x2o));

                }

                // The comparison is strict, so the lowest q among equal scores is kept.
                if (Absol < absmin)
                {
                    absmin = Absol;
                    wk = q;

                }
            }

            double RR = ser[wk];

            // The fitted value goes to both line standards of the band, and there is no frequency
            // check before writing.
            if (band == 1)
            {
                SetCalStandardModelParam("L1", "SLX", RR);
                SetCalStandardModelParam("L2", "SLX", RR);
            }
            else if (band == 2)
            {
                SetCalStandardModelParam("LL1", "SLX", RR);
                SetCalStandardModelParam("LL2", "SLX", RR);
            }
        }
    }
}
