/*
 * Rewrites the calibration error terms in OCX, one frequency point at a time for NPoints points,
 * so that they take in one or two fixture two-ports given as S-parameters (deembedding) or add
 * such fixtures back in (embedding). PerformEmbedDeembed is the entry point for two fixtures: it
 * resamples both onto the calibration's Freq grid, picks a routine by embed type and cal type, and
 * then calls copyOCXtoMT. The *_12T wrappers replace zero S12/S21 values and sort the fixtures
 * into an "a" set and a "b" set. They then hand these to Deemb_common or Emb_common, which
 * overwrite OCX in place. The a set is applied to the OCX[0]–[2] terms and the b set to the
 * OCX[6]–[8] terms.
 */
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using System.Collections.Generic;
using System.Linq;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Deembeds fixture a from the EDp/EPpS/ETpp one-port terms and updates the cross terms to
        /// the x, y and z ports, using b for the far side of each path. Every new value is computed
        /// from the old OCX values before any of them is written, so the formulas never see a
        /// half-updated point. Each list must hold at least NPoints entries.
        /// </summary>
        private void Deemb_common_quad(List<FloatComplex> s11a, List<FloatComplex> s12a, List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)
        {
            try
            {
                for (int i = 0; i < NPoints; i++)
                {
                    int num = i;
                    // Determinant-style combination EDp·EPpS − ETpp of the current one-port terms,
                    // used by the EDp update below.
                    FloatComplex floatComplex = OCX[EDp][num] * OCX[EPpS][num] - OCX[ETpp][num];
                    // Determinant of fixture a, s11·s22 − s21·s12. For an ideal thru (0, 1, 1, 0)
                    // it is −1.
                    FloatComplex floatComplex2 = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    // Shared denominator 1 − EPpS·s11a. With s11a = 0 it is 1, and then EDp stays
                    // unchanged.
                    FloatComplex floatComplex3 = 1f - OCX[EPpS][num] * s11a[i];
                    FloatComplex floatComplex4 = (OCX[EDp][num] - floatComplex * s11a[i]) / floatComplex3;
                    FloatComplex floatComplex5 = (s22a[i] - floatComplex2 * OCX[EPpS][num]) / floatComplex3;
                    // Tracking is scaled by the fixture's s21·s12 and divided by the squared
                    // denominator. With s21a·s12a = 0.5 and a denominator of 1, ETpp is halved.
                    FloatComplex floatComplex6 = s21a[i] * s12a[i] * OCX[ETpp][num] / (floatComplex3 * floatComplex3);
                    // Each transmission term picks up one fixture's forward and the other's
                    // reverse transmission, divided by a mismatch factor for each end. The first
                    // factor repeats floatComplex3.
                    FloatComplex floatComplex7 = s12b[i] * s21a[i] * OCX[ETxp][num] / ((1f - OCX[EPpS][num] * s11a[i]) * (1f - OCX[EPxL][num] * s11b[i]));
                    // Load-side term: the b fixture's s22 plus its transmitted load reflection.
                    // With s11b = 0 this is s22b + s12b·s21b·EPxL.
                    FloatComplex floatComplex8 = s22b[i] + s12b[i] * s21b[i] * OCX[EPxL][num] / (1f - s11b[i] * OCX[EPxL][num]);
                    FloatComplex floatComplex9 = s12a[i] * s21b[i] * OCX[ETpx][num] / ((1f - OCX[EPxS][num] * s11b[i]) * (1f - OCX[EPpL][num] * s11a[i]));
                    FloatComplex floatComplex10 = s22a[i] + s12a[i] * s21a[i] * OCX[EPpL][num] / (1f - s11a[i] * OCX[EPpL][num]);
                    FloatComplex floatComplex11 = s12b[i] * s21a[i] * OCX[ETyp][num] / ((1f - OCX[EPpS][num] * s11a[i]) * (1f - OCX[EPyL][num] * s11b[i]));
                    FloatComplex floatComplex12 = s22b[i] + s12b[i] * s21b[i] * OCX[EPyL][num] / (1f - s11b[i] * OCX[EPyL][num]);
                    FloatComplex floatComplex13 = s12a[i] * s21b[i] * OCX[ETpy][num] / ((1f - OCX[EPyS][num] * s11b[i]) * (1f - OCX[EPpL][num] * s11a[i]));
                    FloatComplex floatComplex14 = s12b[i] * s21a[i] * OCX[ETzp][num] / ((1f - OCX[EPpS][num] * s11a[i]) * (1f - OCX[EPzL][num] * s11b[i]));
                    FloatComplex floatComplex15 = s22b[i] + s12b[i] * s21b[i] * OCX[EPzL][num] / (1f - s11b[i] * OCX[EPzL][num]);
                    FloatComplex floatComplex16 = s12a[i] * s21b[i] * OCX[ETpz][num] / ((1f - OCX[EPzS][num] * s11b[i]) * (1f - OCX[EPpL][num] * s11a[i]));
                    // Writes happen only after every temporary for this point has been computed.
                    // Moving a write above a later formula that reads the same term would change
                    // the results.
                    OCX[EDp][num] = floatComplex4;
                    OCX[EPpS][num] = floatComplex5;
                    OCX[ETpp][num] = floatComplex6;
                    OCX[ETxp][num] = floatComplex7;
                    OCX[EPxL][num] = floatComplex8;
                    OCX[ETpx][num] = floatComplex9;
                    OCX[EPpL][num] = floatComplex10;
                    OCX[ETyp][num] = floatComplex11;
                    OCX[EPyL][num] = floatComplex12;
                    OCX[ETpy][num] = floatComplex13;
                    OCX[ETzp][num] = floatComplex14;
                    OCX[EPzL][num] = floatComplex15;
                    OCX[ETpz][num] = floatComplex16;
                }
            }
            catch
            {
                // Any exception in the loop, for example a list shorter than NPoints, is replaced
                // by a CalException with this fixed text. The original exception is not attached.
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Same formulas as Deemb_common_quad, limited to the p one-port terms and the cross terms
        /// to port x. The y and z terms are left as they are.
        /// </summary>
        private void Deemb_common_12Tquad(List<FloatComplex> s11a, List<FloatComplex> s12a, List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)
        {
            try
            {
                for (int i = 0; i < NPoints; i++)
                {
                    int num = i;
                    FloatComplex floatComplex = OCX[EDp][num] * OCX[EPpS][num] - OCX[ETpp][num];
                    FloatComplex floatComplex2 = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    FloatComplex floatComplex3 = 1f - OCX[EPpS][num] * s11a[i];
                    FloatComplex floatComplex4 = (OCX[EDp][num] - floatComplex * s11a[i]) / floatComplex3;
                    FloatComplex floatComplex5 = (s22a[i] - floatComplex2 * OCX[EPpS][num]) / floatComplex3;
                    FloatComplex floatComplex6 = s21a[i] * s12a[i] * OCX[ETpp][num] / (floatComplex3 * floatComplex3);
                    FloatComplex floatComplex7 = s12b[i] * s21a[i] * OCX[ETxp][num] / ((1f - OCX[EPpS][num] * s11a[i]) * (1f - OCX[EPxL][num] * s11b[i]));
                    FloatComplex floatComplex8 = s22b[i] + s12b[i] * s21b[i] * OCX[EPxL][num] / (1f - s11b[i] * OCX[EPxL][num]);
                    FloatComplex floatComplex9 = s12a[i] * s21b[i] * OCX[ETpx][num] / ((1f - OCX[EPxS][num] * s11b[i]) * (1f - OCX[EPpL][num] * s11a[i]));
                    FloatComplex floatComplex10 = s22a[i] + s12a[i] * s21a[i] * OCX[EPpL][num] / (1f - s11a[i] * OCX[EPpL][num]);
                    OCX[EDp][num] = floatComplex4;
                    OCX[EPpS][num] = floatComplex5;
                    OCX[ETpp][num] = floatComplex6;
                    OCX[ETxp][num] = floatComplex7;
                    OCX[EPxL][num] = floatComplex8;
                    OCX[ETpx][num] = floatComplex9;
                    OCX[EPpL][num] = floatComplex10;
                }
            }
            catch
            {
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Resamples each of the four S-parameter lists of myS2P from its own FreqList onto
        /// interpS2P.FreqList through interpSpline, writing into interpS2P's lists.
        /// </summary>
        public void s2PInterp(IMTS2PData myS2P, MTS2PData interpS2P)
        {
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S11, interpS2P.S11);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S12, interpS2P.S12);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S21, interpS2P.S21);
            interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S22, interpS2P.S22);
        }

        /// <summary>
        /// Reverses port orientation: S11 and S22 trade places, and so do S12 and S21. It writes by
        /// index, so swappedS2P's lists must already hold at least myS2P.NumPoints entries.
        /// </summary>
        private void s2PSwap(IMTS2PData myS2P, MTS2PData swappedS2P)
        {
            for (int i = 0; i < myS2P.NumPoints; i++)
            {
                swappedS2P.S11[i] = myS2P.S22[i];
                swappedS2P.S12[i] = myS2P.S21[i];
                swappedS2P.S21[i] = myS2P.S12[i];
                swappedS2P.S22[i] = myS2P.S11[i];
            }
        }

        /// <summary>
        /// Any EmbedType other than Deembedding takes the embedding branch. For a CalType other
        /// than TRL, Thru or TwoPortThru, no routine runs, but copyOCXtoMT is still called.
        /// </summary>
        public void PerformEmbedDeembed(EmbedType myEMDE, CalType myType, CalPortBit calPort, IMTS2PData myS2PB, IMTS2PData myS2PC)
        {
            // Copies the calibration frequencies so that both fixtures are resampled onto the grid
            // that OCX is indexed by. Index i of a fixture list then matches index i of each OCX
            // term.
            List<double> list = new List<double>(Freq.ToArray());
            MTS2PData s2P = new MTS2PData(list);
            s2PInterp(myS2PB, s2P);
            MTS2PData s2P2 = new MTS2PData(list);
            s2PInterp(myS2PC, s2P2);
            if (myEMDE == EmbedType.Deembedding)
            {
                if (myType == CalType.TRL)
                {
                    // Only the TRL type uses the two-fixture 12-term routine. Thru and TwoPortThru
                    // share Deembed2_1P.
                    Deembed2_12T(calPort, s2P, s2P2);
                }
                else if (myType == CalType.Thru)
                {
                    Deembed2_1P(calPort, s2P, s2P2);
                }
                else if (myType == CalType.TwoPortThru)
                {
                    Deembed2_1P(calPort, s2P, s2P2);
                }
            }
            else if (myType == CalType.TRL)
            {
                Embed2_12T(calPort, s2P, s2P2);
            }
            else if (myType == CalType.Thru)
            {
                Embed2_1P(calPort, s2P, s2P2);
            }
            else if (myType == CalType.TwoPortThru)
            {
                Embed2_1P(calPort, s2P, s2P2);
            }
            // Runs after every branch, including when no routine matched, so the OCX state is
            // always copied out.
            copyOCXtoMT();
        }

        /// <summary>
        /// Deembeds a single fixture. For port 1 the fixture is set a and an ideal thru (S11 = 0,
        /// S12 = 1, S21 = 1, S22 = 0) is set b. For PortBit2 the roles swap. An ideal thru leaves
        /// its side's terms unchanged in Deemb_common.
        /// </summary>
        public void Deembed_12T(CalPortBit calPort, IMTS2PData myS2P)
        {
            // These are the caller's own lists, so the zero replacements below change myS2P
            // itself.
            List<FloatComplex> list = myS2P.S11;
            List<FloatComplex> list2 = myS2P.S12;
            List<FloatComplex> list3 = myS2P.S21;
            List<FloatComplex> list4 = myS2P.S22;
            List<FloatComplex> list5 = new List<FloatComplex>();
            List<FloatComplex> list6 = new List<FloatComplex>();
            List<FloatComplex> list7 = new List<FloatComplex>();
            List<FloatComplex> list8 = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                list5.Add(0f);
                list6.Add(1f);
                list7.Add(1f);
                list8.Add(0f);
                // float.Epsilon is the smallest positive float, so in practice only an exact zero
                // magnitude is replaced by 1. This stops s21·s12 from forcing the tracking terms
                // to zero.
                if (NMathFunctions.Abs(list2[i]) < float.Epsilon)
                {
                    list2[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list3[i]) < float.Epsilon)
                {
                    list3[i] = new FloatComplex(1f, 0f);
                }
            }
            // For port 2, the fixture moves to the b side and the a side becomes the ideal thru.
            // The b lists built above are discarded.
            if (calPort == CalPortBit.PortBit2)
            {
                list5 = myS2P.S11;
                list6 = myS2P.S12;
                list7 = myS2P.S21;
                list8 = myS2P.S22;
                list = new List<FloatComplex>();
                list2 = new List<FloatComplex>();
                list3 = new List<FloatComplex>();
                list4 = new List<FloatComplex>();
                for (int j = 0; j < NPoints; j++)
                {
                    list.Add(0f);
                    list2.Add(1f);
                    list3.Add(1f);
                    list4.Add(0f);
                    // These lists are myS2P.S12 and S21, which the first loop already checked, so
                    // the check here finds no new zeros.
                    if (NMathFunctions.Abs(list6[j]) < float.Epsilon)
                    {
                        list6[j] = new FloatComplex(1f, 0f);
                    }
                    if (NMathFunctions.Abs(list7[j]) < float.Epsilon)
                    {
                        list7[j] = new FloatComplex(1f, 0f);
                    }
                }
            }
            Deemb_common(list, list2, list3, list4, list5, list6, list7, list8);
        }

        /// <summary>
        /// Deembeds fixture a from the OCX[0]–[2] one-port terms and fixture b from OCX[6]–[8], and
        /// updates the transmission and load terms OCX[3], [4], [9] and [10]. OCX[5] is not
        /// touched. Trace with b as an ideal thru: floatComplex5 = −1 and floatComplex6 = 1, so
        /// OCX[6], [7], [8] and [4] keep their values, and OCX[3] becomes s21a·OCX[3]/(1 −
        /// OCX[1]·s11a).
        /// </summary>
        private void Deemb_common(List<FloatComplex> s11a, List<FloatComplex> s12a, List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)
        {
            try
            {
                for (int i = 0; i < NPoints; i++)
                {
                    int num = i;
                    FloatComplex floatComplex = OCX[0][num] * OCX[1][num] - OCX[2][num];
                    FloatComplex floatComplex2 = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    FloatComplex floatComplex3 = 1f - OCX[1][num] * s11a[i];
                    FloatComplex floatComplex4 = OCX[6][num] * OCX[7][num] - OCX[8][num];
                    FloatComplex floatComplex5 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    FloatComplex floatComplex6 = 1f - OCX[7][num] * s11b[i];
                    // Same one-port deembedding as in the quad variant, here with fixed indexes
                    // for port 1.
                    FloatComplex floatComplex7 = (OCX[0][num] - floatComplex * s11a[i]) / floatComplex3;
                    FloatComplex floatComplex8 = (s22a[i] - floatComplex2 * OCX[1][num]) / floatComplex3;
                    FloatComplex floatComplex9 = s21a[i] * s12a[i] * OCX[2][num] / (floatComplex3 * floatComplex3);
                    // Port-2 counterpart, using fixture b and its own denominator floatComplex6.
                    FloatComplex floatComplex10 = (OCX[6][num] - floatComplex4 * s11b[i]) / floatComplex6;
                    FloatComplex floatComplex11 = (s22b[i] - floatComplex5 * OCX[7][num]) / floatComplex6;
                    FloatComplex floatComplex12 = s21b[i] * s12b[i] * OCX[8][num] / (floatComplex6 * floatComplex6);
                    // Transmission from the a side toward the b side, divided by the old port-1
                    // mismatch and the b-side load mismatch.
                    FloatComplex floatComplex13 = s12b[i] * s21a[i] * OCX[3][num] / ((1f - OCX[1][num] * s11a[i]) * (1f - OCX[4][num] * s11b[i]));
                    FloatComplex floatComplex14 = s22b[i] + s12b[i] * s21b[i] * OCX[4][num] / (1f - s11b[i] * OCX[4][num]);
                    FloatComplex floatComplex15 = s12a[i] * s21b[i] * OCX[9][num] / ((1f - OCX[7][num] * s11b[i]) * (1f - OCX[10][num] * s11a[i]));
                    FloatComplex floatComplex16 = s22a[i] + s12a[i] * s21a[i] * OCX[10][num] / (1f - s11a[i] * OCX[10][num]);
                    // As in the quad variant, all writes follow all reads of the old values for
                    // this point.
                    OCX[0][num] = floatComplex7;
                    OCX[1][num] = floatComplex8;
                    OCX[2][num] = floatComplex9;
                    OCX[3][num] = floatComplex13;
                    OCX[4][num] = floatComplex14;
                    OCX[6][num] = floatComplex10;
                    OCX[7][num] = floatComplex11;
                    OCX[8][num] = floatComplex12;
                    OCX[9][num] = floatComplex15;
                    OCX[10][num] = floatComplex16;
                }
            }
            catch
            {
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Applies fixture b to the OCX[0]–[4] terms and fixture c to OCX[6]–[10]. Unlike
        /// Deemb_common, it writes each term as soon as it is computed. As a result, the OCX[3]
        /// line reads the new OCX[1], the OCX[9] line reads the new OCX[7], and each load term is
        /// read before its own update.
        /// </summary>
        private void Deemb_common_orig(List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b, List<FloatComplex> s11c, List<FloatComplex> s12c, List<FloatComplex> s21c, List<FloatComplex> s22c)
        {
            try
            {
                for (int i = 0; i < NPoints; i++)
                {
                    int index = i;
                    FloatComplex floatComplex = OCX[0][index] * OCX[1][index] - OCX[2][index];
                    FloatComplex floatComplex2 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    FloatComplex floatComplex3 = 1f - OCX[1][index] * s11b[i];
                    OCX[0][index] = (OCX[0][index] - floatComplex * s11b[i]) / floatComplex3;
                    OCX[1][index] = (s22b[i] - floatComplex2 * OCX[1][index]) / floatComplex3;
                    OCX[2][index] = s21b[i] * s12b[i] * OCX[2][index] / (floatComplex3 * floatComplex3);
                    OCX[3][index] = s21c[i] * s21b[i] * OCX[3][index] / ((1f - s11b[i] * OCX[1][index]) * (1f - s22c[i] * OCX[4][index]));
                    OCX[4][index] = s11c[i] + s21c[i] * s12c[i] * OCX[4][index] / (1f - s22c[i] * OCX[4][index]);
                    FloatComplex floatComplex4 = OCX[6][index] * OCX[7][index] - OCX[8][index];
                    FloatComplex floatComplex5 = s11c[i] * s22c[i] - s21c[i] * s12c[i];
                    FloatComplex floatComplex6 = 1f - OCX[7][index] * s11c[i];
                    OCX[6][index] = (OCX[6][index] - floatComplex4 * s11c[i]) / floatComplex6;
                    OCX[7][index] = (s22c[i] - floatComplex5 * OCX[7][index]) / floatComplex6;
                    OCX[8][index] = s21c[i] * s12c[i] * OCX[8][index] / (floatComplex6 * floatComplex6);
                    OCX[9][index] = s21c[i] * s21b[i] * OCX[9][index] / ((1f - s11c[i] * OCX[7][index]) * (1f - s22b[i] * OCX[10][index]));
                    OCX[10][index] = s11b[i] + s21b[i] * s12b[i] * OCX[10][index] / (1f - s22b[i] * OCX[10][index]);
                }
            }
            catch
            {
                throw new CalException("Deembedding Problem in cal class: Deemb_common");
            }
        }

        /// <summary>
        /// Deembeds two separate fixtures: myS2P on the a side and myS2P2 on the b side. Zero
        /// S12/S21 values in both are replaced by 1 in the callers' lists before Deemb_common runs.
        /// </summary>
        public void Deembed2_12T(CalPortBit calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            List<FloatComplex> list = myS2P.S11;
            List<FloatComplex> list2 = myS2P.S12;
            List<FloatComplex> list3 = myS2P.S21;
            List<FloatComplex> list4 = myS2P.S22;
            List<FloatComplex> list5 = myS2P2.S11;
            List<FloatComplex> list6 = myS2P2.S12;
            List<FloatComplex> list7 = myS2P2.S21;
            List<FloatComplex> list8 = myS2P2.S22;
            for (int i = 0; i < NPoints; i++)
            {
                if (NMathFunctions.Abs(list2[i]) < float.Epsilon)
                {
                    list2[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list3[i]) < float.Epsilon)
                {
                    list3[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list6[i]) < float.Epsilon)
                {
                    list6[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list7[i]) < float.Epsilon)
                {
                    list7[i] = new FloatComplex(1f, 0f);
                }
            }
            Deemb_common(list, list2, list3, list4, list5, list6, list7, list8);
        }

        /// <summary>
        /// Embedding counterpart of Deembed_12T. It pairs the fixture with an ideal thru in the
        /// same way, chosen by calPort, and passes both to Emb_common.
        /// </summary>
        public void Embed_12T(CalPortBit calPort, IMTS2PData myS2P)
        {
            List<FloatComplex> list = myS2P.S11;
            List<FloatComplex> list2 = myS2P.S12;
            List<FloatComplex> list3 = myS2P.S21;
            List<FloatComplex> list4 = myS2P.S22;
            List<FloatComplex> list5 = new List<FloatComplex>();
            List<FloatComplex> list6 = new List<FloatComplex>();
            List<FloatComplex> list7 = new List<FloatComplex>();
            List<FloatComplex> list8 = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                list5.Add(0f);
                list6.Add(1f);
                list7.Add(1f);
                list8.Add(0f);
                if (NMathFunctions.Abs(list2[i]) < float.Epsilon)
                {
                    list2[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list3[i]) < float.Epsilon)
                {
                    list3[i] = new FloatComplex(1f, 0f);
                }
            }
            if (calPort == CalPortBit.PortBit2)
            {
                list5 = myS2P.S11;
                list6 = myS2P.S12;
                list7 = myS2P.S21;
                list8 = myS2P.S22;
                list = new List<FloatComplex>();
                list2 = new List<FloatComplex>();
                list3 = new List<FloatComplex>();
                list4 = new List<FloatComplex>();
                for (int j = 0; j < NPoints; j++)
                {
                    list.Add(0f);
                    list2.Add(1f);
                    list3.Add(1f);
                    list4.Add(0f);
                    if (NMathFunctions.Abs(list6[j]) < float.Epsilon)
                    {
                        list6[j] = new FloatComplex(1f, 0f);
                    }
                    if (NMathFunctions.Abs(list7[j]) < float.Epsilon)
                    {
                        list7[j] = new FloatComplex(1f, 0f);
                    }
                }
            }
            Emb_common(list, list2, list3, list4, list5, list6, list7, list8);
        }

        /// <summary>
        /// Embeds fixtures a and b into the same OCX terms that Deemb_common changes. The
        /// source-match formula here, (Es − s22)/(Es·s11 − ΔS), solves Deemb_common's (s22 −
        /// ΔS·Es)/(1 − Es·s11) for the original Es, so embedding with the same fixture restores
        /// OCX[1] and OCX[7]. With b as an ideal thru, floatComplex6 = 1 and the b-side terms keep
        /// their values.
        /// </summary>
        private void Emb_common(List<FloatComplex> s11a, List<FloatComplex> s12a, List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)
        {
            try
            {
                for (int i = 0; i < NPoints; i++)
                {
                    int num = i;
                    FloatComplex floatComplex = OCX[0][num] * OCX[1][num] - OCX[2][num];
                    FloatComplex floatComplex2 = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    // Denominator Es·s11 − ΔS. For an ideal thru it is 1. If it reaches zero, the
                    // divisions for this point blow up.
                    FloatComplex floatComplex3 = OCX[1][num] * s11a[i] - floatComplex2;
                    FloatComplex floatComplex4 = OCX[6][num] * OCX[7][num] - OCX[8][num];
                    FloatComplex floatComplex5 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    FloatComplex floatComplex6 = OCX[7][num] * s11b[i] - floatComplex5;
                    FloatComplex floatComplex7 = (floatComplex * s11a[i] - floatComplex2 * OCX[0][num]) / floatComplex3;
                    FloatComplex floatComplex8 = (OCX[1][num] - s22a[i]) / floatComplex3;
                    FloatComplex floatComplex9 = s21a[i] * s12a[i] * OCX[2][num] / (floatComplex3 * floatComplex3);
                    FloatComplex floatComplex10 = (floatComplex4 * s11b[i] - floatComplex5 * OCX[6][num]) / floatComplex6;
                    FloatComplex floatComplex11 = (OCX[7][num] - s22b[i]) / floatComplex6;
                    FloatComplex floatComplex12 = s21b[i] * s12b[i] * OCX[8][num] / (floatComplex6 * floatComplex6);
                    FloatComplex floatComplex13 = s21b[i] * s12a[i] * OCX[3][num] / ((OCX[1][num] * s11a[i] - floatComplex2) * (OCX[4][num] * s11b[i] - floatComplex5));
                    // Inverse of the load update in Deemb_common: (EL − s22)/(s11·EL − ΔS).
                    FloatComplex floatComplex14 = (OCX[4][num] - s22b[i]) / (s11b[i] * OCX[4][num] - floatComplex5);
                    FloatComplex floatComplex15 = s21a[i] * s12b[i] * OCX[9][num] / ((OCX[7][num] * s11b[i] - floatComplex5) * (OCX[10][num] * s11a[i] - floatComplex2));
                    FloatComplex floatComplex16 = (OCX[10][num] - s22a[i]) / (s11a[i] * OCX[10][num] - floatComplex2);
                    OCX[0][num] = floatComplex7;
                    OCX[1][num] = floatComplex8;
                    OCX[2][num] = floatComplex9;
                    OCX[3][num] = floatComplex13;
                    OCX[4][num] = floatComplex14;
                    OCX[6][num] = floatComplex10;
                    OCX[7][num] = floatComplex11;
                    OCX[8][num] = floatComplex12;
                    OCX[9][num] = floatComplex15;
                    OCX[10][num] = floatComplex16;
                }
            }
            catch
            {
                // Any exception is replaced by a CalException with a fixed message.
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }

        /// <summary>
        /// Embedding counterpart of Deembed2_12T: two fixtures, the same zero guards, then
        /// Emb_common.
        /// </summary>
        public void Embed2_12T(CalPortBit calPort, IMTS2PData myS2P, IMTS2PData myS2P2)
        {
            List<FloatComplex> list = myS2P.S11;
            List<FloatComplex> list2 = myS2P.S12;
            List<FloatComplex> list3 = myS2P.S21;
            List<FloatComplex> list4 = myS2P.S22;
            List<FloatComplex> list5 = myS2P2.S11;
            List<FloatComplex> list6 = myS2P2.S12;
            List<FloatComplex> list7 = myS2P2.S21;
            List<FloatComplex> list8 = myS2P2.S22;
            for (int i = 0; i < NPoints; i++)
            {
                if (NMathFunctions.Abs(list2[i]) < float.Epsilon)
                {
                    list2[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list3[i]) < float.Epsilon)
                {
                    list3[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list6[i]) < float.Epsilon)
                {
                    list6[i] = new FloatComplex(1f, 0f);
                }
                if (NMathFunctions.Abs(list7[i]) < float.Epsilon)
                {
                    list7[i] = new FloatComplex(1f, 0f);
                }
            }
            Emb_common(list, list2, list3, list4, list5, list6, list7, list8);
        }
    }
}
