/*
 * Rewrites the per-frequency error terms held in OCX so that a calibration accounts for a two-port
 * network at a port. The Deemb_ routines remove the network and Emb_common_HEM adds it. Public and
 * private entry points take the S11, S12, S21 and S22 lists from an S2P object and pair them with
 * an ideal pass-through (0, 1, 1, 0 at every point) as the other network. They hand both networks
 * to a common routine, which loops over NPoints and overwrites a fixed set of OCX rows in place,
 * so running a routine twice applies the network twice. PerformEmbedDeembed first resamples two
 * S2P sets onto the calibration frequency grid with s2PInterp, then dispatches by embed and cal
 * type. Any exception inside a common routine's loop is rethrown as CalException.
 */
using System.Collections.Generic;
using System.Linq;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Deembed Functions

        /// <summary>
        /// Deembeds myS2P as network a against an ideal pass-through as network b, through
        /// Deemb_common_quad, which rewrites thirteen OCX rows.
        /// </summary>
        private void Deembed_40T(CalPort calPort, MTS2PData myS2P)
        {
            var myS11 = myS2P.S11;
            var myS12 = myS2P.S12;
            var myS21 = myS2P.S21;
            var myS22 = myS2P.S22;

            var forward_a = new List<FloatComplex>();
            var forward_b = new List<FloatComplex>();
            var forward_c = new List<FloatComplex>();
            var forward_d = new List<FloatComplex>();

            for (int ii = 0; ii < this.NPoints; ii++)
            {
                // Network b is the ideal pass-through: S11 = 0, S12 = 1, S21 = 1, S22 = 0, with
                // one entry added per point so the lists reach NPoints.
                forward_a.Add(0);
                forward_b.Add(1);
                forward_c.Add(1);
                forward_d.Add(0);

                // float.Epsilon is the smallest positive float (about 1.4e-45), so only a zero
                // magnitude is replaced by 1 + 0j, written into the list taken from myS2P. Left at
                // zero, the transmission factor would make c, d, g and every other coupled term
                // built from s12a or s21a zero.
                if (NMathFunctions.Abs(myS12[ii]) < float.Epsilon)
                {
                    myS12[ii] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(myS21[ii]) < float.Epsilon)
                {
                    myS21[ii] = new FloatComplex(1, 0);
                }
            }
            //call the Deembedding algorithms
            Deemb_common_quad(myS11, myS12, myS21, myS22, forward_a, forward_b, forward_c, forward_d);
        }
        /// <summary>
        /// Same preparation as Deembed_40T, but hands the lists to Deemb_common_12Tquad, which
        /// rewrites only the EDp, EPpS, ETpp, ETxp, EPxL, ETpx and EPpL rows.
        /// </summary>
        private void Deembed_12TQuad(CalPort calPort, MTS2PData myS2P)
        {
            var myS11 = myS2P.S11;
            var myS12 = myS2P.S12;
            var myS21 = myS2P.S21;
            var myS22 = myS2P.S22;

            var forward_a = new List<FloatComplex>();
            var forward_b = new List<FloatComplex>();
            var forward_c = new List<FloatComplex>();
            var forward_d = new List<FloatComplex>();

            for (int ii = 0; ii < this.NPoints; ii++)
            {
                forward_a.Add(0);
                forward_b.Add(1);
                forward_c.Add(1);
                forward_d.Add(0);

                if (NMathFunctions.Abs(myS12[ii]) < float.Epsilon)
                {
                    myS12[ii] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(myS21[ii]) < float.Epsilon)
                {
                    myS21[ii] = new FloatComplex(1, 0);
                }
            }
            //call the Deembedding algorithms
            Deemb_common_12Tquad(myS11, myS12, myS21, myS22, forward_a, forward_b, forward_c, forward_d);
        }

        /// <summary>
        /// Cascades network a into the EDp, EPpS, ETpp and EPpL terms and both networks into the
        /// cross terms and the x, y and z load terms, one frequency point at a time. Each point is
        /// independent, and the lists and OCX rows must hold at least NPoints entries.
        /// </summary>
        private void Deemb_common_quad(
            List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                for (int qq = 0; qq < this.NPoints; qq++)
                {
                    int ii = qq;
                    // E2 and D2 let a and b share the single denominator N2: expanded, a = EDp +
                    // ETpp*s11a/N2 and b = s22a + s21a*s12a*EPpS/N2.
                    FloatComplex E2 = OCX[EDp][ii] * OCX[EPpS][ii] - OCX[ETpp][ii];
                    FloatComplex D2 = ((s11a[qq] * s22a[qq]) - (s21a[qq] * s12a[qq]));
                    // N2 is zero when EPpS*s11a equals 1; the same factor reappears in the
                    // denominators of d, i and m.
                    FloatComplex N2 = 1f - (OCX[EPpS][ii] * s11a[qq]);

                    FloatComplex a = (OCX[EDp][ii] - (E2 * s11a[qq])) / N2;
                    FloatComplex b = (s22a[qq] - (D2 * OCX[EPpS][ii])) / N2;
                    FloatComplex c = s21a[qq] * s12a[qq] * OCX[ETpp][ii] / (N2 * N2);


                    // With network b at its pass-through defaults (s11b = 0, s12b = s21b = 1) the
                    // second denominator factor is 1, so d = s21a*ETxp/N2; if s11a is also 0, then
                    // N2 = 1 and d = s21a*ETxp.
                    FloatComplex d = (s12b[qq] * s21a[qq] * OCX[ETxp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPxL][ii] * s11b[qq])));
                    // With network b at its pass-through defaults, f = EPxL, j = EPyL and n =
                    // EPzL, so these load terms change only when a real network is passed as b.
                    FloatComplex f = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPxL][ii] / (1 - s11b[qq] * OCX[EPxL][ii]));


                    // EPxS here, and EPyS and EPzS in k and o, are read but never written, so
                    // those rows keep their old values.
                    FloatComplex g = (s12a[qq] * s21b[qq] * OCX[ETpx][ii]) / ((1f - (OCX[EPxS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));
                    // h has the same form as b, but uses EPpL in place of EPpS.
                    FloatComplex h = s22a[qq] + s12a[qq] * s21a[qq] * OCX[EPpL][ii] / (1 - (s11a[qq] * OCX[EPpL][ii]));

                    FloatComplex i = (s12b[qq] * s21a[qq] * OCX[ETyp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPyL][ii] * s11b[qq])));
                    FloatComplex j = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPyL][ii] / (1 - (s11b[qq] * OCX[EPyL][ii])));


                    FloatComplex k = (s12a[qq] * s21b[qq] * OCX[ETpy][ii]) / ((1f - (OCX[EPyS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));


                    FloatComplex m = (s12b[qq] * s21a[qq] * OCX[ETzp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPzL][ii] * s11b[qq])));
                    FloatComplex n = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPzL][ii] / (1 - (s11b[qq] * OCX[EPzL][ii])));


                    FloatComplex o = (s12a[qq] * s21b[qq] * OCX[ETpz][ii]) / ((1f - (OCX[EPzS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));


                    {
                        // Every new value was computed from the old OCX entries before any write.
                        // Assigning during the formulas would let the new EPpS from b leak into d,
                        // g, i, k, m and o for the same point.
                        OCX[EDp][ii] = a;
                        OCX[EPpS][ii] = b;
                        OCX[ETpp][ii] = c;
                        OCX[ETxp][ii] = d;
                        OCX[EPxL][ii] = f;
                        OCX[ETpx][ii] = g;
                        OCX[EPpL][ii] = h;
                        OCX[ETyp][ii] = i;
                        OCX[EPyL][ii] = j;
                        OCX[ETpy][ii] = k;
                        OCX[ETzp][ii] = m;
                        OCX[EPzL][ii] = n;
                        OCX[ETpz][ii] = o;
                    }
                }
            }
            catch
            {
                // Any exception, such as a list shorter than NPoints, becomes this CalException;
                // points already processed keep their new values.
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Same formulas as Deemb_common_quad up to k, but ETzp, EPzL and ETpz are left unchanged,
        /// so ten OCX rows are rewritten.
        /// </summary>
        private void Deemb_common_quad3(
               List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                for (int qq = 0; qq < this.NPoints; qq++)
                {
                    int ii = qq;
                    FloatComplex E2 = OCX[EDp][ii] * OCX[EPpS][ii] - OCX[ETpp][ii];
                    FloatComplex D2 = ((s11a[qq] * s22a[qq]) - (s21a[qq] * s12a[qq]));
                    FloatComplex N2 = 1f - (OCX[EPpS][ii] * s11a[qq]);

                    FloatComplex a = (OCX[EDp][ii] - (E2 * s11a[qq])) / N2;
                    FloatComplex b = (s22a[qq] - (D2 * OCX[EPpS][ii])) / N2;
                    FloatComplex c = s21a[qq] * s12a[qq] * OCX[ETpp][ii] / (N2 * N2);


                    FloatComplex d = (s12b[qq] * s21a[qq] * OCX[ETxp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPxL][ii] * s11b[qq])));
                    FloatComplex f = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPxL][ii] / (1 - s11b[qq] * OCX[EPxL][ii]));


                    FloatComplex g = (s12a[qq] * s21b[qq] * OCX[ETpx][ii]) / ((1f - (OCX[EPxS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));
                    FloatComplex h = s22a[qq] + s12a[qq] * s21a[qq] * OCX[EPpL][ii] / (1 - (s11a[qq] * OCX[EPpL][ii]));

                    FloatComplex i = (s12b[qq] * s21a[qq] * OCX[ETyp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPyL][ii] * s11b[qq])));
                    FloatComplex j = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPyL][ii] / (1 - (s11b[qq] * OCX[EPyL][ii])));


                    FloatComplex k = (s12a[qq] * s21b[qq] * OCX[ETpy][ii]) / ((1f - (OCX[EPyS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));


                    {
                        OCX[EDp][ii] = a;
                        OCX[EPpS][ii] = b;
                        OCX[ETpp][ii] = c;
                        OCX[ETxp][ii] = d;
                        OCX[EPxL][ii] = f;
                        OCX[ETpx][ii] = g;
                        OCX[EPpL][ii] = h;
                        OCX[ETyp][ii] = i;
                        OCX[EPyL][ii] = j;
                        OCX[ETpy][ii] = k;

                    }
                }
            }
            catch
            {
                throw new CalException("Deembedding Problem in cal class: Deemb_common_quad3");
            }
        }

        /// <summary>
        /// Same leading formulas as Deemb_common_quad, limited to seven rows. s12b and s21b appear
        /// only in d and f, and s11b only in the denominators of d, f and g.
        /// </summary>
        private void Deemb_common_12Tquad(
            List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                for (int qq = 0; qq < this.NPoints; qq++)
                {
                    int ii = qq;
                    FloatComplex E2 = OCX[EDp][ii] * OCX[EPpS][ii] - OCX[ETpp][ii];
                    FloatComplex D2 = ((s11a[qq] * s22a[qq]) - (s21a[qq] * s12a[qq]));
                    FloatComplex N2 = 1f - (OCX[EPpS][ii] * s11a[qq]);

                    FloatComplex a = (OCX[EDp][ii] - (E2 * s11a[qq])) / N2;
                    FloatComplex b = (s22a[qq] - (D2 * OCX[EPpS][ii])) / N2;
                    FloatComplex c = s21a[qq] * s12a[qq] * OCX[ETpp][ii] / (N2 * N2);


                    FloatComplex d = (s12b[qq] * s21a[qq] * OCX[ETxp][ii]) / ((1f - (OCX[EPpS][ii] * s11a[qq])) * (1 - (OCX[EPxL][ii] * s11b[qq])));
                    FloatComplex f = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[EPxL][ii] / (1 - s11b[qq] * OCX[EPxL][ii]));


                    FloatComplex g = (s12a[qq] * s21b[qq] * OCX[ETpx][ii]) / ((1f - (OCX[EPxS][ii] * s11b[qq])) * (1 - (OCX[EPpL][ii] * s11a[qq])));
                    FloatComplex h = s22a[qq] + s12a[qq] * s21a[qq] * OCX[EPpL][ii] / (1 - (s11a[qq] * OCX[EPpL][ii]));


                    {
                        OCX[EDp][ii] = a;
                        OCX[EPpS][ii] = b;
                        OCX[ETpp][ii] = c;
                        OCX[ETxp][ii] = d;
                        OCX[EPxL][ii] = f;
                        OCX[ETpx][ii] = g;
                        OCX[EPpL][ii] = h;
                    }
                }
            }
            catch
            {
                // The message text is the same one Deemb_common_quad and Deemb_common use.
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }
        #endregion

        #region S2P Transformations

        /// <summary>
        /// Resamples each of the four S-parameter lists from myS2P's frequency list onto
        /// interpS2P's frequency list with interpSpline, writing into interpS2P. interpS2P must
        /// already be built on the target grid.
        /// </summary>
        public void s2PInterp(IMTS2PData myS2P, MTS2PData interpS2P)
        {
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S11, interpS2P.S11);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S12, interpS2P.S12);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S21, interpS2P.S21);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S22, interpS2P.S22);
        }

        /// <summary>
        /// Reverses the two-port by exchanging its ports: S11 and S22 trade places, as do S12 and
        /// S21. The two arguments must be distinct objects, because passing the same one would
        /// leave S11 and S22 both holding the old S22. Each list of swappedS2P needs at least
        /// myS2P.NumPoints entries.
        /// </summary>
        private void s2PSwap(IMTS2PData myS2P, MTS2PData swappedS2P)
        {
            for (int j = 0; j < myS2P.NumPoints; j++)
            {
                swappedS2P.S11[j] = myS2P.S22[j];
                swappedS2P.S12[j] = myS2P.S21[j];
                swappedS2P.S21[j] = myS2P.S12[j];
                swappedS2P.S22[j] = myS2P.S11[j];
            }
        }
        #endregion

        #region Generic Deembed
        /// <summary>
        /// Resamples myS2PB into adaptorFiles and myS2PC into myActI2, then picks a routine from
        /// myEMDE and myType. EmbedType.Embedded selects the Deembed2_ routines, and any other
        /// embed type selects the Embed2_ routines. Ecal1Path4 and Ecal9 share the 1P variants. A
        /// cal type matched by no branch changes nothing, but copyOCXtoMT still runs.
        /// </summary>
        public void PerformEmbedDeembed(EmbedType myEMDE, CalType myType, CalPort calPort, IMTS2PData myS2PB, IMTS2PData myS2PC)
        {
            // Copying Freq into a new list gives both MTS2PData objects the calibration frequency
            // grid, which s2PInterp then uses as its target.
            var calFreqList = new List<double>(this.Freq.ToArray());
            var adaptorFiles = new MTS2PData(calFreqList, this.SnPSetups);
            this.s2PInterp(myS2PB, adaptorFiles);

            // load and resample actual files.
            var myActI2 = new MTS2PData(calFreqList, this.SnPSetups);
            this.s2PInterp(myS2PC, myActI2);

            if (myEMDE == EmbedType.Embedded)
            {
                if (myType == CalType.Cal12_T)
                {
                    Deembed2_12T(calPort, adaptorFiles, myActI2);
                }
                else if (myType == CalType.Ecal1Path4)
                {
                    Deembed2_1P(calPort, adaptorFiles, myActI2);
                }
                else if (myType == CalType.Ecal9)
                {
                    Deembed2_1P(calPort, adaptorFiles, myActI2);
                }
            }
            else if (myType == CalType.Cal12_T)
            {
                Embed2_12T(calPort, adaptorFiles, myActI2);
            }
            else if (myType == CalType.Ecal1Path4)
            {
                Embed2_1P(calPort, adaptorFiles, myActI2);
            }
            else if (myType == CalType.Ecal9)
            {
                Embed2_1P(calPort, adaptorFiles, myActI2);
            }

            copyOCXtoMT();
        }
        #endregion

        /// <summary>
        /// Embeds myS2P into the coupled OCX rows 3 and 9 only, through Emb_common_HEM. For Port_2
        /// the measured network is passed as network b and an ideal pass-through as network a; for
        /// any other port the roles are reversed.
        /// </summary>
        public void Embed_HEM(CalPort calPort, IMTS2PData myS2P)
        {
            var s11 = myS2P.S11;
            var s12 = myS2P.S12;
            var s21 = myS2P.S21;
            var s22 = myS2P.S22;

            var forward_a = new List<FloatComplex>();
            var forward_b = new List<FloatComplex>();
            var forward_c = new List<FloatComplex>();
            var forward_d = new List<FloatComplex>();

            for (int ii = 0; ii < this.NPoints; ii++)
            {
                forward_a.Add(0);
                forward_b.Add(1);
                forward_c.Add(1);
                forward_d.Add(0);

                // This patch runs whichever port is chosen and writes 1 + 0j into the lists
                // obtained from myS2P.
                if (NMathFunctions.Abs(s12[ii]) < float.Epsilon)
                {
                    s12[ii] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(s21[ii]) < float.Epsilon)
                {
                    s21[ii] = new FloatComplex(1, 0);
                }
            }

            // Port_2 swaps roles: the measured lists become network b, fresh pass-through lists
            // become network a, and the forward_ lists filled above are discarded.
            if (calPort == CalPort.Port_2)
            {
                forward_a = myS2P.S11;
                forward_b = myS2P.S12;
                forward_c = myS2P.S21;
                forward_d = myS2P.S22;

                s11 = new List<FloatComplex>();
                s12 = new List<FloatComplex>();
                s21 = new List<FloatComplex>();
                s22 = new List<FloatComplex>();

                for (int ii = 0; ii < this.NPoints; ii++)
                {
                    s11.Add(0);
                    s12.Add(1);
                    s21.Add(1);
                    s22.Add(0);

                    // Repeats the zero-transmission patch on the lists now serving as network b,
                    // so the denominators of Emb_common_HEM stay nonzero for a matched network.
                    if (NMathFunctions.Abs(forward_b[ii]) < float.Epsilon)
                    {
                        forward_b[ii] = new FloatComplex(1, 0);
                    }
                    if (NMathFunctions.Abs(forward_c[ii]) < float.Epsilon)
                    {
                        forward_c[ii] = new FloatComplex(1, 0);
                    }
                }
            }

            Emb_common_HEM(s11, s12, s21, s22, forward_a, forward_b, forward_c, forward_d);
        }

        /// <summary>
        /// Same port handling as Embed_HEM, but removes the network through Deemb_common, which
        /// rewrites ten OCX rows rather than only the coupled pair.
        /// </summary>
        public void Deembed_12T(CalPort calPort, IMTS2PData myS2P)
        {
            var myS11 = myS2P.S11;
            var myS12 = myS2P.S12;
            var myS21 = myS2P.S21;
            var myS22 = myS2P.S22;

            var forward_a = new List<FloatComplex>();
            var forward_b = new List<FloatComplex>();
            var forward_c = new List<FloatComplex>();
            var forward_d = new List<FloatComplex>();

            for (int ii = 0; ii < this.NPoints; ii++)
            {
                forward_a.Add(0);
                forward_b.Add(1);
                forward_c.Add(1);
                forward_d.Add(0);

                if (NMathFunctions.Abs(myS12[ii]) < float.Epsilon)
                {
                    myS12[ii] = new FloatComplex(1, 0);
                }
                if (NMathFunctions.Abs(myS21[ii]) < float.Epsilon)
                {
                    myS21[ii] = new FloatComplex(1, 0);
                }
            }

            if (calPort == CalPort.Port_2)
            {
                forward_a = myS2P.S11;
                forward_b = myS2P.S12;
                forward_c = myS2P.S21;
                forward_d = myS2P.S22;

                myS11 = new List<FloatComplex>();
                myS12 = new List<FloatComplex>();
                myS21 = new List<FloatComplex>();
                myS22 = new List<FloatComplex>();

                for (int ii = 0; ii < this.NPoints; ii++)
                {
                    myS11.Add(0);
                    myS12.Add(1);
                    myS21.Add(1);
                    myS22.Add(0);

                    if (NMathFunctions.Abs(forward_b[ii]) < float.Epsilon)
                    {
                        forward_b[ii] = new FloatComplex(1, 0);
                    }
                    if (NMathFunctions.Abs(forward_c[ii]) < float.Epsilon)
                    {
                        forward_c[ii] = new FloatComplex(1, 0);
                    }
                }
            }


            Deemb_common(myS11, myS12, myS21, myS22, forward_a, forward_b, forward_c, forward_d);
        }

        /// <summary>
        /// Numeric-index form of the cascade. Rows 0, 1, 2 and 10 are updated from network a, rows
        /// 4, 6, 7 and 8 from network b, and rows 3 and 9 from both. Row 5 is neither read nor
        /// written.
        /// </summary>
        private void Deemb_common(
            List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                for (int qq = 0; qq < this.NPoints; qq++)
                {
                    int ii = qq;
                    FloatComplex E2 = OCX[0][ii] * OCX[1][ii] - OCX[2][ii];
                    FloatComplex D2 = ((s11a[qq] * s22a[qq]) - (s21a[qq] * s12a[qq]));
                    FloatComplex N2 = 1f - (OCX[1][ii] * s11a[qq]);


                    // E3, D3 and N3 mirror E2, D2 and N2 for network b against rows 6, 7 and 8.
                    FloatComplex E3 = ((OCX[6][ii] * OCX[7][ii]) - OCX[8][ii]);
                    FloatComplex D3 = ((s11b[qq] * s22b[qq]) - (s21b[qq] * s12b[qq]));
                    FloatComplex N3 = 1f - (OCX[7][ii] * s11b[qq]);

                    FloatComplex a = (OCX[0][ii] - (E2 * s11a[qq])) / N2;
                    FloatComplex b = (s22a[qq] - (D2 * OCX[1][ii])) / N2;
                    FloatComplex c = s21a[qq] * s12a[qq] * OCX[2][ii] / (N2 * N2);

                    // With network b at the pass-through defaults (s11b = 0, D3 = -1, N3 = 1), a1
                    // = OCX[6], b1 = OCX[7], c1 = OCX[8] and e = OCX[4]. For Port_1, these rows
                    // therefore end up unchanged.
                    FloatComplex a1 = (OCX[6][ii] - (E3 * s11b[qq])) / N3;
                    FloatComplex b1 = (s22b[qq] - (D3 * OCX[7][ii])) / N3;
                    FloatComplex c1 = s21b[qq] * s12b[qq] * OCX[8][ii] / (N3 * N3);

                    // d reads the old rows 1 and 4, and f reads the old rows 7 and 10. This is why
                    // all writes wait for the block below.
                    FloatComplex d = (s12b[qq] * s21a[qq] * OCX[3][ii]) / ((1f - (OCX[1][ii] * s11a[qq])) * (1 - (OCX[4][ii] * s11b[qq])));

                    FloatComplex e = s22b[qq] + (s12b[qq] * s21b[qq] * OCX[4][ii] / (1 - (s11b[qq] * OCX[4][ii])));

                    FloatComplex f = (s12a[qq] * s21b[qq] * OCX[9][ii]) / ((1f - (OCX[7][ii] * s11b[qq])) * (1 - (OCX[10][ii] * s11a[qq])));

                    FloatComplex g = s22a[qq] + s12a[qq] * s21a[qq] * OCX[10][ii] / (1 - (s11a[qq] * OCX[10][ii]));

                    {
                        // Index 5 is skipped, and rows 6 to 8 receive the network b values.
                        OCX[0][ii] = a;
                        OCX[1][ii] = b;
                        OCX[2][ii] = c;
                        OCX[3][ii] = d;
                        OCX[4][ii] = e;
                        OCX[6][ii] = a1;
                        OCX[7][ii] = b1;
                        OCX[8][ii] = c1;
                        OCX[9][ii] = f;
                        OCX[10][ii] = g;
                    }
                }
            }
            catch
            {
                // Any failure inside the loop, including a list shorter than NPoints, surfaces
                // only as this CalException; points already processed stay rewritten.
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Applies only the coupled-term part of Deemb_common: rows 3 and 9 get the same d and f
        /// formulas, while rows 1, 4, 7 and 10 are only read.
        /// </summary>
        private void Deemb_common_HEM(
            List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                // Here ii indexes the S-parameter lists and qq the OCX rows; both always hold the
                // same value.
                for (int ii = 0; ii < this.NPoints; ii++)
                {
                    int qq = ii;

                    // only the coupled terms are altered in HEM.
                    FloatComplex d = (s12b[ii] * s21a[ii] * OCX[3][qq]) / ((1f - (OCX[1][qq] * s11a[ii])) * (1 - (OCX[4][qq] * s11b[ii])));

                    FloatComplex f = (s12a[ii] * s21b[ii] * OCX[9][qq]) / ((1f - (OCX[7][qq] * s11b[ii])) * (1 - (OCX[10][qq] * s11a[ii])));


                    {
                        OCX[3][qq] = d;
                        OCX[9][qq] = f;
                    }
                }
            }
            catch
            {
                throw new CalException("Deembedding Problem in cal class: Deemb_common_HEM");
            }
        }

        /// <summary>
        /// Embeds the networks into rows 3 and 9 only. Each denominator factor has the form
        /// OCX[row]*s11 - (s11*s22 - s21*s12), which for a pass-through network is 0 - (0 - 1) = 1.
        /// </summary>
        private void Emb_common_HEM(
            List<FloatComplex> s11a,
            List<FloatComplex> s12a,
            List<FloatComplex> s21a,
            List<FloatComplex> s22a,
            List<FloatComplex> s11b,
            List<FloatComplex> s12b,
            List<FloatComplex> s21b,
            List<FloatComplex> s22b)
        {
            try
            {
                for (int ii = 0; ii < this.NPoints; ii++)
                {
                    int qq = ii;
                    // only the coupled terms are altered during HEM
                    FloatComplex d = s21b[ii] * s12a[ii] * OCX[3][qq] / ((OCX[1][qq] * s11a[ii] - ((s11a[ii] * s22a[ii]) - (s21a[ii] * s12a[ii]))) * (OCX[4][qq] * s11b[ii] - ((s11b[ii] * s22b[ii]) - (s21b[ii] * s12b[ii]))));

                    // f mirrors d, using rows 7 and 10 with the roles of the two networks
                    // exchanged.
                    FloatComplex f = s21a[ii] * s12b[ii] * OCX[9][qq] / ((OCX[7][qq] * s11b[ii] - ((s11b[ii] * s22b[ii]) - (s21b[ii] * s12b[ii]))) * (OCX[10][qq] * s11a[ii] - ((s11a[ii] * s22a[ii]) - (s21a[ii] * s12a[ii]))));


                    {
                        OCX[3][qq] = d;
                        OCX[9][qq] = f;
                    }
                }
            }
            catch
            {
                // Any failure in the loop is reported only through this CalException, and rows
                // already rewritten for earlier points are not restored.
                throw new CalException("embedding Problem in cal class: Emb_common_HEM");
            }
        }



    }
}
