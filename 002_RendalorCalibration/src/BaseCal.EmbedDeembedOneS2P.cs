/*
 * Updates a per-point error-term table, OCX, by combining it with a two-port S-parameter network
 * on one calibration port. PerformEmbedDeembed drives the work: it resamples the given network
 * onto the Freq list, picks a path by calibration type and runs an init_EDE2_* routine that loads
 * the shared row-index fields (EDp, EPpS, ETpp and the rest) for the chosen port and the current
 * CalPort value. It then calls an Embed_* or Deembed_* routine, which pads in an ideal thru as the
 * second network and hands both to a common loop that rewrites the indexed OCX rows point by
 * point. The index fields are the only link between the init and the loop, so the init must run
 * first. Finally the table is copied out with copyOCXtoMTQuad or copyOCXtoMT, chosen by NPorts.
 */
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Loads the OCX row indices that Emb_common_quad3 reads, chosen by the port being changed
        /// (myEDEPort) and the current CalPort value. Each port branch handles three CalPort
        /// values: P1 takes 7, 11 and 13; P2 takes 7, 11 and 14; P3 takes 7, 13 and 14; P4 takes
        /// 11, 13 and 14. Any other pairing assigns nothing, so the fields keep whatever an earlier
        /// call left in them. EDp, EPpS, ETpp and EPpL depend only on myEDEPort; the x indices
        /// (ETpx, ETxp, EPxL, EPxS) and y indices (ETpy, ETyp, EPyL, EPyS) change with CalPort.
        /// </summary>
        private void init_EDE2_Quad3(CalPortBit myEDEPort)
        {
            if (myEDEPort == CalPortBit.P1)
            {
                if (CalPort.IsEqual((ushort)7))
                {
                    // With myEDEPort P1 and CalPort 7, Emb_common_quad3 reads and rewrites rows 0,
                    // 1, 2, 10, 9, 3, 15, 13, 4 and 18. It reads rows 7 and 19 (EPxS and EPyS)
                    // only inside denominators and never writes them.
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 15; ETyp = 13; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 25; ETyp = 26; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 15; ETxp = 13; ETpy = 25; ETyp = 26; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P2)
            {
                // These rows mirror the P1 branch. P1's EPpS 1 and EPpL 10 appear here as EPxS and
                // EPxL, P2's own EPpS 7 and EPpL 4 are P1's EPxS and EPxL, and P1's ETpx 9 and
                // ETxp 3 appear here swapped. Both port settings therefore name the same shared
                // OCX rows from opposite sides.
                if (CalPort.IsEqual((ushort)7))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 16; ETyp = 14; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 27; ETyp = 28; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 16; ETxp = 14; ETpy = 27; ETyp = 28; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P3)
            {
                // P3's own rows are 12, 19, 17 and 18. The EPxL/EPxS and EPyL/EPyS pairs reuse
                // other ports' EPpL/EPpS rows: with CalPort 7 they are P1's 10 and 1 and P2's 4
                // and 7; with 13 they are P1's 10 and 1 and P4's 32 and 33.
                if (CalPort.IsEqual((ushort)7))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 14; ETyp = 16; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 29; ETyp = 30; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 14; ETxp = 16; ETpy = 29; ETyp = 30; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P4)
            {
                // P4 has no case for CalPort 7, so calling with that pairing leaves every index
                // field unchanged.
                if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 28; ETyp = 27; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 30; ETyp = 29; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 28; ETxp = 27; ETpy = 30; ETyp = 29; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                }
            }
        }

        /// <summary>
        /// Builds a second network b that is an ideal thru at every point (S11 = S22 = 0, S12 = S21
        /// = 1). It passes b, together with the given network's lists a, to Emb_common_quad3. The
        /// target port reaches the loop only through the index fields, which init_EDE2_Quad3 must
        /// have set beforehand.
        /// </summary>
        private void Embed_24T(CalPortBit calPort, MTS2PData myS2P)
        {
            // These are the lists that myS2P's properties return. The zero replacements below are
            // written into them, and every a list must hold at least NPoints entries, or the List
            // indexer throws.
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < NPoints; i++)
            {
                s11b.Add(0);
                s12b.Add(1);
                s21b.Add(1);
                s22b.Add(0);
                // NMathFunctions.Abs gives the magnitude of the complex value as a float. Since
                // float.Epsilon is the smallest positive float, only an exactly zero magnitude
                // passes this test, and that point becomes 1+0j. Without the replacement, the
                // common loop would multiply every transmission term that uses this entry (ETpp,
                // ETxp, ETyp for S12; ETpp, ETpx, ETpy for S21) by zero at that point.
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                {
                    s12a[i] = new FloatComplex(1, 0);
                }
                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                {
                    s21a[i] = new FloatComplex(1, 0);
                }
            }
            // The b lists were just filled with NPoints entries each, so the loop can index both
            // sets of lists up to NPoints - 1.
            Emb_common_quad3(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }
        /// <summary>
        /// Rewrites ten OCX rows in place at every point. The target port's terms EDp, EPpS and
        /// ETpp absorb network a; the cross terms toward the x and y ports (ETxp, EPxL, ETpx, EPpL,
        /// ETyp, EPyL, ETpy) absorb both a and b. As a worked check, an ideal thru for a (S11 = S22
        /// = 0, S21 = S12 = 1) gives deltab = -1 and t1 = 1. With b also a thru, every term comes
        /// back unchanged; for example t1rad = (deltaa*0 + EDp)/1 = EDp.
        /// </summary>
        private void Emb_common_quad3(List<FloatComplex> s11a, List<FloatComplex> s12a,
     List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)

        {
            try
            {
                FloatComplex deltab, deltaa, t1, t2, t3, t1rad, t2rad, t3rad, t1trad, t2trad, t1trad2,
                t2trad2, t3trad2, t2trad3;

                for (int i = 0; i < NPoints; i++)
                {
                    // j always equals i: j indexes OCX rows and i the S-parameter lists. All
                    // temporaries below are computed from the old OCX values before the ASSIGN
                    // block writes any row. This ordering matters because EPpS, EDp, EPpL and EPxL
                    // each feed several formulas, and writing one early would mix new and old
                    // values.
                    int j = i;
                    // deltaa is the determinant EDp*EPpS - ETpp of the target port's current
                    // terms.
                    deltaa = OCX[EDp][j] * OCX[EPpS][j] - OCX[ETpp][j];
                    // deltab is the determinant S11*S22 - S21*S12 of network a at this point.
                    deltab = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    // t2 is the determinant of b. With the thru built by the wrappers it is 0*0 -
                    // 1*1 = -1, so each b-side factor s11b*E - t2 equals 1. EPxL and EPyL then
                    // come out unchanged, for example t2trad3 = (EPxL - 0)/(0 + 1).
                    t2 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    // t1 = EPpS*S11a - deltab is the shared denominator of the three target-port
                    // terms and one factor of the x and y receive-side terms.
                    t1 = OCX[EPpS][j] * s11a[i] - deltab;
                    t1rad = (deltaa * s11a[i] - deltab * OCX[EDp][j]) / t1;  //  eEDpE
                    t2rad = (OCX[EPpS][j] - s22a[i]) / t1; // eEPpE
                    // The new ETpp scales the old one by S21a*S12a/t1²; with a thru for a that
                    // factor is 1.
                    t3rad = (s21a[i] * s12a[i] * OCX[ETpp][j]) / (t1 * t1);         // eETppTpp
                    // The first denominator factor repeats t1's expression and the second is the
                    // b-side factor. With the thru b this reduces to S12a*ETxp/t1.
                    t3 = (s21b[i] * s12a[i] * OCX[ETxp][j]) / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPxL][j] * s11b[i] - t2));  // eETxpTxp
                    t2trad3 = (OCX[EPxL][j] - s22b[i]) / (s11b[i] * OCX[EPxL][j] - t2);       // eEPxLE
                    // ETpx uses EPxS, which is read but never written here, and the factor
                    // EPpL*S11a - deltab rather than t1. With the thru b this reduces to
                    // S21a*ETpx/(EPpL*S11a - deltab).
                    t1trad = (s21a[i] * s12b[i] * OCX[ETpx][j]) / ((OCX[EPxS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));  // eETpxTpx
                    t2trad = (OCX[EPpL][j] - s22a[i]) / (s11a[i] * OCX[EPpL][j] - deltab);       // eEPpLE
                    // The y-path terms follow the same pattern as ETxp, EPxL and ETpx, with EPyL,
                    // EPyS, ETyp and ETpy in place of the x indices.
                    t1trad2 = (s21b[i] * s12a[i] * OCX[ETyp][j]) / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPyL][j] * s11b[i] - t2));  // eETypTyp
                    t2trad2 = (OCX[EPyL][j] - s22b[i]) / (s11b[i] * OCX[EPyL][j] - t2);    // eEPyLE
                    t3trad2 = (s21a[i] * s12b[i] * OCX[ETpy][j]) / ((OCX[EPyS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));  // eETpyTpy

                    // ASSIGN
                    OCX[EDp][j] = t1rad;  // eEDpE
                    // EPxS and EPyS are not written; after this block the ten rewritten rows all
                    // refer to the same point j.
                    OCX[EPpS][j] = t2rad; // eEPpE
                    OCX[ETpp][j] = t3rad;         // eETppTpp
                    OCX[ETxp][j] = t3;  // eETxpTxp
                    OCX[EPxL][j] = t2trad3;       // eEPxLE
                    OCX[ETpx][j] = t1trad;  // eETpxTpx
                    OCX[EPpL][j] = t2trad;       // eEPpLE
                    OCX[ETyp][j] = t1trad2;  // eETypTyp
                    OCX[EPyL][j] = t2trad2;    // eEPyLE
                    OCX[ETpy][j] = t3trad2;  // eETpyTpy
                }
            }
            catch
            {
                // Any exception in the loop, such as an index past the end of a list or an OCX
                // row, is replaced by a CalException with this fixed text and no inner exception.
                // Points processed before the failure keep their rewritten values.
                throw new CalException("Embedding Problem in cal class: Emb_common_quad3");
            }
        }
        /// <summary>
        /// Loads the row indices for the 12TQUAD error model in two levels. verifiedS12, the port
        /// value that getMyPort picked from myCalTypes, selects one of two tables. myEDEPort and
        /// CalPort then select the row set, covering the same port and CalPort cases as
        /// init_EDE2_Quad. Only P1 and P2 are handled for verifiedS12; any other value assigns
        /// nothing. Emb_common_12Tquad reads EDp, EPpS, ETpp, EPpL, ETpx, ETxp, EPxL and EPxS from
        /// these fields.
        /// </summary>
        private void init_EDE2_12TQuad(CalPortBit myEDEPort, CalPortBit verifiedS12)
        {
            if (verifiedS12 == CalPortBit.P1)
            {
                if (myEDEPort == CalPortBit.P1)
                {
                    if (CalPort.IsEqual((ushort)7))
                    {
                        // With verifiedS12 P1, myEDEPort P1 and CalPort 7, Emb_common_12Tquad
                        // rewrites rows 0, 1, 2, 10, 9, 3 and 4 and reads row 7 as EPxS.
                        EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 7; ETyp = 5; EPxL = 4; EPyL = 10; EPxS = 7; EPyS = 1;
                    }
                    else if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 25; ETyp = 26; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 15; ETxp = 13; ETpy = 25; ETyp = 26; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P2)
                {
                    if (CalPort.IsEqual((ushort)7))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 16; ETyp = 14; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                    }
                    else if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 27; ETyp = 28; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 16; ETxp = 14; ETpy = 27; ETyp = 28; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P3)
                {
                    if (CalPort.IsEqual((ushort)7))
                    {
                        EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 14; ETyp = 16; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 29; ETyp = 30; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 14; ETxp = 16; ETpy = 29; ETyp = 30; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P4)
                {
                    if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 28; ETyp = 27; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 30; ETyp = 29; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 28; ETxp = 27; ETpy = 30; ETyp = 29; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                    }
                }
            }
            else if (verifiedS12 == CalPortBit.P2)
            {
                // The P1 entries in this table match init_EDE2_Quad's P1 entries value for value;
                // they are only laid out one assignment per line.
                if (myEDEPort == CalPortBit.P1)
                {
                    if (CalPort.IsEqual((ushort)7))
                    {
                        EDp = 0;
                        EPpS = 1;
                        ETpp = 2;
                        EPpL = 10;
                        ETpx = 9;
                        ETxp = 3;
                        ETpy = 15;
                        ETyp = 13;
                        EPxL = 4;
                        EPyL = 18;
                        EPxS = 7;
                        EPyS = 19;
                    }
                    else if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 0;
                        EPpS = 1;
                        ETpp = 2;
                        EPpL = 10;
                        ETpx = 9;
                        ETxp = 3;
                        ETpy = 25;
                        ETyp = 26;
                        EPxL = 4;
                        EPyL = 32;
                        EPxS = 7;
                        EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 0;
                        EPpS = 1;
                        ETpp = 2;
                        EPpL = 10;
                        ETpx = 15;
                        ETxp = 13;
                        ETpy = 25;
                        ETyp = 26;
                        EPxL = 18;
                        EPyL = 32;
                        EPxS = 19;
                        EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P2)
                {
                    // For myEDEPort P2 with CalPort 7, the p and x indices are the same as in
                    // init_EDE2_Quad; only ETpy and ETyp differ.
                    if (CalPort.IsEqual((ushort)7))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 7; ETyp = 1; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                    }
                    else if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 27; ETyp = 28; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 7; ETxp = 1; ETpy = 27; ETyp = 28; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P3)
                {
                    // The P3 entries in this table equal the P3 entries of init_EDE2_Quad for all
                    // three CalPort values.
                    if (CalPort.IsEqual((ushort)7))
                    {
                        EDp = 12;
                        EPpS = 19;
                        ETpp = 17;
                        EPpL = 18;
                        ETpx = 13;
                        ETxp = 15;
                        ETpy = 14;
                        ETyp = 16;
                        EPxL = 10;
                        EPyL = 4;
                        EPxS = 1;
                        EPyS = 7;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 12;
                        EPpS = 19;
                        ETpp = 17;
                        EPpL = 18;
                        ETpx = 13;
                        ETxp = 15;
                        ETpy = 29;
                        ETyp = 30;
                        EPxL = 10;
                        EPyL = 32;
                        EPxS = 1;
                        EPyS = 33;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 14; ETxp = 16; ETpy = 29; ETyp = 30; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                    }
                }
                else if (myEDEPort == CalPortBit.P4)
                {
                    // Like init_EDE2_Quad, the P4 branch has no case for CalPort 7.
                    if (CalPort.IsEqual((ushort)11))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 7; ETyp = 5; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                    }
                    else if (CalPort.IsEqual((ushort)13))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 30; ETyp = 29; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                    }
                    else if (CalPort.IsEqual((ushort)14))
                    {
                        EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 28; ETxp = 27; ETpy = 30; ETyp = 29; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                    }
                }
            }
        }
        /// <summary>
        /// Assigns exactly the same index table as init_EDE2_Quad3. PerformEmbedDeembed runs it
        /// ahead of the 40T routines for TYPE_EASY_ECAL_RERUNS_VNA, while init_EDE2_Quad3 goes with
        /// the 24T routines for TYPE_EASY_ECAL_RERUNS. Emb_common_quad also reads ETzp, EPzL, ETpz
        /// and EPzS, which no init routine here assigns, so those fields must already hold valid
        /// OCX rows when it runs.
        /// </summary>
        private void init_EDE2_Quad(CalPortBit myEDEPort)
        {
            if (myEDEPort == CalPortBit.P1)
            {
                if (CalPort.IsEqual((ushort)7))
                {
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 15; ETyp = 13; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 9; ETxp = 3; ETpy = 25; ETyp = 26; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 0; EPpS = 1; ETpp = 2; EPpL = 10; ETpx = 15; ETxp = 13; ETpy = 25; ETyp = 26; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P2)
            {
                if (CalPort.IsEqual((ushort)7))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 16; ETyp = 14; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 3; ETxp = 9; ETpy = 27; ETyp = 28; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4; ETpx = 16; ETxp = 14; ETpy = 27; ETyp = 28; EPxL = 18; EPyL = 32; EPxS = 19; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P3)
            {
                if (CalPort.IsEqual((ushort)7))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 14; ETyp = 16; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 13; ETxp = 15; ETpy = 29; ETyp = 30; EPxL = 10; EPyL = 32; EPxS = 1; EPyS = 33;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 12; EPpS = 19; ETpp = 17; EPpL = 18; ETpx = 14; ETxp = 16; ETpy = 29; ETyp = 30; EPxL = 4; EPyL = 32; EPxS = 7; EPyS = 33;
                }
            }
            else if (myEDEPort == CalPortBit.P4)
            {
                if (CalPort.IsEqual((ushort)11))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 28; ETyp = 27; EPxL = 10; EPyL = 4; EPxS = 1; EPyS = 7;
                }
                else if (CalPort.IsEqual((ushort)13))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 26; ETxp = 25; ETpy = 30; ETyp = 29; EPxL = 10; EPyL = 18; EPxS = 1; EPyS = 19;
                }
                else if (CalPort.IsEqual((ushort)14))
                {
                    EDp = 24; EPpS = 33; ETpp = 31; EPpL = 32; ETpx = 28; ETxp = 27; ETpy = 30; ETyp = 29; EPxL = 4; EPyL = 18; EPxS = 7; EPyS = 19;
                }
            }
        }
        /// <summary>
        /// Same padding as Embed_24T: it builds a thru as b and turns zero S12 or S21 entries into
        /// 1+0j. It then calls Emb_common_quad, which also updates the z-path terms.
        /// </summary>
        private void Embed_40T(CalPortBit calPort, MTS2PData myS2P)
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < NPoints; i++)
            {
                s11b.Add(0);
                s12b.Add(1);
                s21b.Add(1);
                s22b.Add(0);
                // As in Embed_24T, only an exactly zero magnitude falls below float.Epsilon and
                // gets replaced.
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                {
                    s12a[i] = new FloatComplex(1, 0);
                }
                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                {
                    s21a[i] = new FloatComplex(1, 0);
                }
            }
            Emb_common_quad(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }
        /// <summary>
        /// Same padding as Embed_24T, then calls Emb_common_12Tquad, which updates only the
        /// target-port and x-path terms; it relies on init_EDE2_12TQuad having run.
        /// </summary>
        private void Embed_12TQuad(CalPortBit calPort, MTS2PData myS2P)
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < NPoints; i++)
            {
                s11b.Add(0);
                s12b.Add(1);
                s21b.Add(1);
                s22b.Add(0);
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                {
                    s12a[i] = new FloatComplex(1, 0);
                }
                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                {
                    s21a[i] = new FloatComplex(1, 0);
                }
            }
            // The a lists were possibly altered above, since zero transmission entries became 1+0j
            // before this call.
            Emb_common_12Tquad(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);

        }
        /// <summary>
        /// Performs the same per-point computation as Emb_common_quad3 and adds a third cross path
        /// through ETzp, EPzL and ETpz, reading EPzS only in a denominator. It writes thirteen rows
        /// per point. As in the other loops, every new value is computed from old ones before any
        /// row is written.
        /// </summary>
        private void Emb_common_quad(List<FloatComplex> s11a, List<FloatComplex> s12a,
     List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)

        {
            try
            {
                FloatComplex deltab, deltaa, t1, t2, t3, t1rad, t2rad, t3rad, t1trad, t2trad, t1trad2,
                t2trad2, t3trad2, t1ppdz, t1ppdl, t2ppdl, t2trad3;

                for (int i = 0; i < NPoints; i++)
                {
                    int j = i;
                    deltaa = OCX[EDp][j] * OCX[EPpS][j] - OCX[ETpp][j];
                    deltab = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    t2 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    t1 = OCX[EPpS][j] * s11a[i] - deltab;
                    t1rad = (deltaa * s11a[i] - deltab * OCX[EDp][j]) / t1;  //  eEDpE
                    t2rad = (OCX[EPpS][j] - s22a[i]) / t1; // eEPpE
                    t3rad = (s21a[i] * s12a[i] * OCX[ETpp][j]) / (t1 * t1);         // eETppTpp
                    t3 = (s21b[i] * s12a[i] * OCX[ETxp][j]) / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPxL][j] * s11b[i] - t2));  // eETxpTxp
                    t2trad3 = (OCX[EPxL][j] - s22b[i]) / (s11b[i] * OCX[EPxL][j] - t2);       // eEPxLE
                    t1trad = (s21a[i] * s12b[i] * OCX[ETpx][j]) / ((OCX[EPxS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));  // eETpxTpx
                    t2trad = (OCX[EPpL][j] - s22a[i]) / (s11a[i] * OCX[EPpL][j] - deltab);       // eEPpLE
                    t1trad2 = (s21b[i] * s12a[i] * OCX[ETyp][j]) / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPyL][j] * s11b[i] - t2));  // eETypTyp
                    t2trad2 = (OCX[EPyL][j] - s22b[i]) / (s11b[i] * OCX[EPyL][j] - t2);    // eEPyLE
                    t3trad2 = (s21a[i] * s12b[i] * OCX[ETpy][j]) / ((OCX[EPyS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));  // eETpyTpy
                    // The z-path terms copy the x-path patterns: t1ppdz is built like t3, t1ppdl
                    // like t2trad3 and t2ppdl like t1trad. With the thru b, t1ppdl equals the old
                    // EPzL.
                    t1ppdz = s21b[i] * s12a[i] * OCX[ETzp][j] / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPzL][j] * s11b[i] - t2));
                    t1ppdl = (OCX[EPzL][j] - s22b[i]) / (s11b[i] * OCX[EPzL][j] - t2);
                    t2ppdl = s21a[i] * s12b[i] * OCX[ETpz][j] / ((OCX[EPzS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));

                    // ASSIGN
                    OCX[EDp][j] = t1rad;  // eEDpE
                    OCX[EPpS][j] = t2rad; // eEPpE
                    OCX[ETpp][j] = t3rad;         // eETppTpp
                    OCX[ETxp][j] = t3;  // eETxpTxp
                    OCX[EPxL][j] = t2trad3;       // eEPxLE
                    OCX[ETpx][j] = t1trad;  // eETpxTpx
                    OCX[EPpL][j] = t2trad;       // eEPpLE
                    OCX[ETyp][j] = t1trad2;  // eETypTyp
                    OCX[EPyL][j] = t2trad2;    // eEPyLE
                    OCX[ETpy][j] = t3trad2;  // eETpyTpy
                    // These three writes come last but, like the rest, use only values computed
                    // before the ASSIGN block began.
                    OCX[ETzp][j] = t1ppdz;
                    OCX[EPzL][j] = t1ppdl;
                    OCX[ETpz][j] = t2ppdl;
                }
            }
            catch
            {
                // Any exception becomes a CalException without the original; this text is the same
                // one Emb_common_12Tquad throws, and earlier points stay rewritten.
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }
        /// <summary>
        /// The smallest of the three loops: it updates EDp, EPpS, ETpp, ETxp, EPxL, ETpx and EPpL
        /// per point, using the same formulas as Emb_common_quad3, and reads EPxS only in a
        /// denominator.
        /// </summary>
        private void Emb_common_12Tquad(List<FloatComplex> s11a, List<FloatComplex> s12a,
    List<FloatComplex> s21a, List<FloatComplex> s22a, List<FloatComplex> s11b, List<FloatComplex> s12b, List<FloatComplex> s21b, List<FloatComplex> s22b)

        {
            try
            {
                FloatComplex deltab, deltaa, t1, t2, t3, t1rad, t2rad, t3rad, t1trad, t2trad, t2trad3;

                for (int i = 0; i < NPoints; i++)
                {
                    int j = i;
                    deltaa = OCX[EDp][j] * OCX[EPpS][j] - OCX[ETpp][j];
                    deltab = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    t2 = s11b[i] * s22b[i] - s21b[i] * s12b[i];
                    // With a thru for a, t1 = EPpS*0 + 1 = 1, so the target-port terms below keep
                    // their values.
                    t1 = OCX[EPpS][j] * s11a[i] - deltab;
                    t1rad = (deltaa * s11a[i] - deltab * OCX[EDp][j]) / t1;  //  eEDpE
                    t2rad = (OCX[EPpS][j] - s22a[i]) / t1; // eEPpE
                    t3rad = (s21a[i] * s12a[i] * OCX[ETpp][j]) / (t1 * t1);         // eETppTpp
                    t3 = (s21b[i] * s12a[i] * OCX[ETxp][j]) / ((OCX[EPpS][j] * s11a[i] - deltab) * (OCX[EPxL][j] * s11b[i] - t2));  // eETxpTxp
                    t2trad3 = (OCX[EPxL][j] - s22b[i]) / (s11b[i] * OCX[EPxL][j] - t2);       // eEPxLE
                    t1trad = (s21a[i] * s12b[i] * OCX[ETpx][j]) / ((OCX[EPxS][j] * s11b[i] - t2) * (OCX[EPpL][j] * s11a[i] - deltab));  // eETpxTpx
                    t2trad = (OCX[EPpL][j] - s22a[i]) / (s11a[i] * OCX[EPpL][j] - deltab);       // eEPpLE

                    // ASSIGN
                    OCX[EDp][j] = t1rad;  // eEDpE
                    OCX[EPpS][j] = t2rad; // eEPpE
                    OCX[ETpp][j] = t3rad;         // eETppTpp
                    OCX[ETxp][j] = t3;  // eETxpTxp
                    OCX[EPxL][j] = t2trad3;       // eEPxLE
                    OCX[ETpx][j] = t1trad;  // eETpxTpx
                    OCX[EPpL][j] = t2trad;       // eEPpLE
                }
            }
            catch
            {
                // Wraps any failure in a CalException with a fixed message; points handled before
                // the failure keep their new values.
                throw new CalException("Embedding Problem in cal class: Emb_common");
            }
        }


        /// <summary>
        /// Builds the same thru b and the same zero-to-one replacement in a as the Embed_*
        /// wrappers, then hands both to Deemb_common_quad. init_EDE2_Quad must have set the index
        /// fields first.
        /// </summary>
        private void Deembed_40T(CalPortBit calPort, MTS2PData myS2P)
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < NPoints; i++)
            {
                s11b.Add(0);
                s12b.Add(1);
                s21b.Add(1);
                s22b.Add(0);
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                {
                    s12a[i] = new FloatComplex(1, 0);
                }
                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                {
                    s21a[i] = new FloatComplex(1, 0);
                }
            }
            Deemb_common_quad(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }
        /// <summary>
        /// Same padding as Deembed_40T; the lists go to Deemb_common_12Tquad after
        /// init_EDE2_12TQuad has loaded the indices.
        /// </summary>
        private void Deembed_12TQuad(CalPortBit calPort, MTS2PData myS2P)
        {
            List<FloatComplex> s11a = myS2P.S11;
            List<FloatComplex> s12a = myS2P.S12;
            List<FloatComplex> s21a = myS2P.S21;
            List<FloatComplex> s22a = myS2P.S22;

            List<FloatComplex> s11b = new List<FloatComplex>();
            List<FloatComplex> s12b = new List<FloatComplex>();
            List<FloatComplex> s21b = new List<FloatComplex>();
            List<FloatComplex> s22b = new List<FloatComplex>();

            for (int i = 0; i < NPoints; i++)
            {
                s11b.Add(0);
                s12b.Add(1);
                s21b.Add(1);
                s22b.Add(0);
                if ((NMathFunctions.Abs(s12a[i]) < float.Epsilon))
                {
                    s12a[i] = new FloatComplex(1, 0);
                }
                if ((NMathFunctions.Abs(s21a[i]) < float.Epsilon))
                {
                    s21a[i] = new FloatComplex(1, 0);
                }
            }
            Deemb_common_12Tquad(s11a, s12a, s21a, s22a, s11b, s12b, s21b, s22b);
        }


        /// <summary>
        /// Public entry point. It resamples myS2P onto the Freq points, dispatches on myEMDE and
        /// myType to one init routine and one wrapper, and then copies OCX out. myS2P may be any
        /// IMTS2PData; the wrappers only ever receive the resampled MTS2PData copy.
        /// </summary>
        public void PerformEmbedDeembed(EmbedType myEMDE, CalType myType, CalPortBit calPort, IMTS2PData myS2P)
        {
            // Freq is copied into a new list that defines the frequencies of myFixtureS2P.
            // s2PInterp then fills that object, so the wrappers see values on the calibration
            // frequencies rather than on myS2P's own.
            List<double> freqList = new List<double>(Freq.ToArray());
            MTS2PData myFixtureS2P = new MTS2PData(freqList);
            s2PInterp(myS2P, myFixtureS2P);  //  This method takes myS2P and interpolates it to the same frequencies found in myFixtureS2P
            // These eight calls pass the input traces under "_in" names and the resampled traces
            // under "_out" names, each with its own frequency list.
            writeNEStandard("S11_in", myS2P.S11, myS2P.FreqList);
            writeNEStandard("S12_in", myS2P.S12, myS2P.FreqList);
            writeNEStandard("S21_in", myS2P.S21, myS2P.FreqList);
            writeNEStandard("S22_in", myS2P.S22, myS2P.FreqList);
            writeNEStandard("S11_out", myFixtureS2P.S11, myFixtureS2P.FreqList);
            writeNEStandard("S12_out", myFixtureS2P.S12, myFixtureS2P.FreqList);
            writeNEStandard("S21_out", myFixtureS2P.S21, myFixtureS2P.FreqList);
            writeNEStandard("S22_out", myFixtureS2P.S22, myFixtureS2P.FreqList);
            // The tests on myType run in order. The TYPE_TALI case under
            // ERROR_MODEL_1_0RCVR_REF_12TQUAD_VNA must come before the plain TYPE_TALI test, which
            // would otherwise take it. TYPE_BALI and TYPE_EASY_ECAL call the same routine. A
            // myType matching none of the cases changes nothing in OCX, yet the copy step at the
            // end still runs.
            if (myEMDE == EmbedType.EMB)
            {
                if (myType == CalType.TYPE_TALI && ErrorModel == CalType.ERROR_MODEL_1_0RCVR_REF_12TQUAD_VNA)
                {
                    // getMyPort picks the first myCalTypes key that pairs with calPort, and that
                    // key, cast to CalPortBit, becomes verifiedS12. An empty myCalTypes makes
                    // getMyPort return 0, and myPortList[0] then throws.
                    List<CalPortBitField> myPortList = new List<CalPortBitField>(myCalTypes.Keys);
                    var s = getMyPort(myPortList, calPort);
                    init_EDE2_12TQuad(calPort, (CalPortBit)myPortList[s]);
                    Deembed_12TQuad(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_TALI)
                {
                    Deembed_12T(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_BALI)
                {
                    Deembed_1P(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL)
                {
                    Deembed_1P(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL_RERUNS)
                {
                    // Each init call must precede its wrapper, because the wrapper's loop reads
                    // only the index fields the init sets.
                    init_EDE2_Quad3(calPort);
                    Deembed_24T(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL_RERUNS_VNA)
                {
                    init_EDE2_Quad(calPort);
                    Deembed_40T(calPort, myFixtureS2P);
                }
            }
            else
            {
                // Any myEMDE other than EmbedType.EMB arrives here. The dispatch order is the same
                // as above, with the Embed_* routines.
                if (myType == CalType.TYPE_TALI && ErrorModel == CalType.ERROR_MODEL_1_0RCVR_REF_12TQUAD_VNA)
                {
                    List<CalPortBitField> myPortList = new List<CalPortBitField>(myCalTypes.Keys);
                    var s = getMyPort(myPortList, calPort);
                    init_EDE2_12TQuad(calPort, (CalPortBit)myPortList[s]);
                    Embed_12TQuad(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_TALI)
                {
                    Embed_12T(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_BALI)
                {
                    Embed_1P(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL)
                {
                    Embed_1P(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL_RERUNS)
                {
                    init_EDE2_Quad3(calPort);
                    Embed_24T(calPort, myFixtureS2P);
                }
                else if (myType == CalType.TYPE_EASY_ECAL_RERUNS_VNA)
                {
                    init_EDE2_Quad(calPort);
                    Embed_40T(calPort, myFixtureS2P);
                }
            }
            // The copy routine is picked by NPorts alone: three or more ports use copyOCXtoMTQuad,
            // fewer use copyOCXtoMT.
            if (NPorts >= 3)
            {
                copyOCXtoMTQuad();
            }
            else
            {
                copyOCXtoMT();  // embeds the data into the corresponding channel measurement
            }
        }
        /// <summary>
        /// Scans myPorts for the first entry whose value pairs with calPort in the table below: 3
        /// with P1 or P2, 5 with P1 or P3, 9 with P1 or P4, 6 with P2 or P3, 10 with P2 or P4, 12
        /// with P3 or P4. Because index is set before the test, a list with no match returns Count
        /// - 1 and an empty list returns 0. Example: entries [3, 12] with P3 skip 3 and stop at 12,
        /// returning 1.
        /// </summary>
        private int getMyPort(List<CalPortBitField> myPorts, CalPortBit calPort)
        {
            int index = 0;
            for (int i = 0; i < myPorts.Count; i++)
            {
                // Setting index ahead of the check is what makes a match return its own position
                // and a failed scan return the last position.
                index = i;
                if ((((ushort)myPorts[i] == 3) && (calPort == CalPortBit.P1)) ||
                    (((ushort)myPorts[i] == 3) && (calPort == CalPortBit.P2)) ||
                    (((ushort)myPorts[i] == 5) && (calPort == CalPortBit.P1)) ||
                    (((ushort)myPorts[i] == 5) && (calPort == CalPortBit.P3)) ||
                    (((ushort)myPorts[i] == 9) && (calPort == CalPortBit.P1)) ||
                    (((ushort)myPorts[i] == 9) && (calPort == CalPortBit.P4)) ||
                    (((ushort)myPorts[i] == 6) && (calPort == CalPortBit.P2)) ||
                    (((ushort)myPorts[i] == 6) && (calPort == CalPortBit.P3)) ||
                    (((ushort)myPorts[i] == 10) && (calPort == CalPortBit.P2)) ||
                    (((ushort)myPorts[i] == 10) && (calPort == CalPortBit.P4)) ||
                    (((ushort)myPorts[i] == 12) && (calPort == CalPortBit.P3)) ||
                    (((ushort)myPorts[i] == 12) && (calPort == CalPortBit.P4)))
                {
                    break;
                }
            }
            // The caller uses this value directly as a list index, so it is always within range
            // unless myPorts is empty.
            return index;
        }
    }
}
