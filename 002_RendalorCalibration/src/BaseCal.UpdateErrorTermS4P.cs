/*
 * Rescales stored error-term curves for a chosen source and receiver port grouping by multiplying
 * them, sample by sample, with S-parameter curves read from a four-port fixture data set.
 * UpdateErrorTerm first calls sxPInterp on the two data sets. It then picks exactly two terms from
 * the port grouping and hands each one, with the fixture's s31 or s13 curve, to
 * ModifyErrorTermUsingSParam. That helper multiplies the term in OCX over NPoints samples and then
 * passes the result to copyTerm. OCX and NPoints are shared state: both must be ready before
 * UpdateErrorTerm runs, and OCX is changed in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using static AC_MiddleTierPublic.MTEnum;

using NMathFunctions = CenterSpace.NMath.Core.NMathFunctions;
using FloatComplexMatrix = CenterSpace.NMath.Core.FloatComplexMatrix;
using FloatComplex = CenterSpace.NMath.Core.FloatComplex;
using FloatComplexVector = CenterSpace.NMath.Core.FloatComplexVector;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    [Serializable]
    public partial class BaseCal
    {
        /// <summary>
        /// Holds one complex vector per error term, indexed by the integer value of ErrorTerms,
        /// with one entry per sample. Entries chosen by UpdateErrorTerm are multiplied in place, so
        /// a second call with the same data scales them again. Each chosen entry must be non-null
        /// and hold at least NPoints values.
        /// </summary>
        protected FloatComplexVector[] OCX;

        /// <summary>
        /// Sets how many leading samples of each term are scaled. Nothing here checks it against
        /// the lengths of the OCX entries or the fixture curves, so a value larger than either
        /// makes the loop throw. Samples beyond NPoints keep their old values.
        /// </summary>
        public int NPoints { get; set; }

        /// <summary>
        /// Interpolation must run before any term is touched, because each product below reads the
        /// fixture value at the same index as the term sample. This method expects the fixture data
        /// to hold at least NPoints values per S-parameter.
        /// </summary>
        public void UpdateErrorTerm(IS4PData s4pData, MTS4PData calS4PData, CalPortBit eoCalPort, CalPortBit oeCalPort)
        {
            // This call works on calS4PData before the same object is passed to
            // GetSParameterFromSXP in every branch below.
            sxPInterp(s4pData, calS4PData);

            // The outer switch picks the source port group and the inner switch picks the receiver
            // group. Exactly two terms are scaled for each pair: the first always by s31 and the
            // second always by s13. Any pair not listed here, including overlapping groups,
            // matches no case, so no term is changed and nothing is stored back.
            switch (eoCalPort)
            {
                // Handles a single source port with a receiver pair that excludes it. The pair's
                // lower-numbered port takes the term scaled by s31 and the higher one takes the
                // term scaled by s13. A receiver that is a single port, or a pair holding port 1,
                // matches nothing.
                case CalPortBit.P1:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P2P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et31, ErrorTerms.et31, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // Port 4 replaces port 3 in the receiver pair, so et41 instead of et31
                        // takes the s13 scaling.
                        case CalPortBit.P2P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et41, ErrorTerms.et41, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // Here et31 takes the s31 curve, while in the P2P3 case above it took s13,
                        // so the curve a term gets depends on the receiver pair.
                        case CalPortBit.P3P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et31, ErrorTerms.et31, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et41, ErrorTerms.et41, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // Port 2 as source follows the same lower-gets-s31 rule. Case order in a switch
                // does not affect matching, so listing P3P4 before P1P3 changes nothing.
                case CalPortBit.P2:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P3P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et32, ErrorTerms.et32, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et42, ErrorTerms.et42, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P1P3:
                            // For receivers P1P3, et32 takes s13, whereas for P3P4 above it took
                            // s31.
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et32, ErrorTerms.et32, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P1P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et42, ErrorTerms.et42, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // Port 3 as source: every term used here ends in 3. The lower receiver port's term
                // gets s31 whichever pair is chosen.
                case CalPortBit.P3:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P1P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et13, ErrorTerms.et13, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P2P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et23, ErrorTerms.et23, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // Here et23 takes s13, while for P2P4 above it took s31.
                        case CalPortBit.P1P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et13, ErrorTerms.et13, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et23, ErrorTerms.et23, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // Port 4 as source: every term used here ends in 4, and the same lower-gets-s31
                // rule picks the curve.
                case CalPortBit.P4:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P1P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et14, ErrorTerms.et14, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et24, ErrorTerms.et24, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // For P1P3, et14 again takes s31, and et34 takes s13.
                        case CalPortBit.P1P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et14, ErrorTerms.et14, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P2P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et24, ErrorTerms.et24, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // When the source is a port pair, each receiver case scales one term from each
                // source port. For example, P1P2 to P3P4 scales et31 from port 1 and et42 from
                // port 2.
                case CalPortBit.P1P2:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P3P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et31, ErrorTerms.et31, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et42, ErrorTerms.et42, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // When the receiver is a single port, it takes both terms. P3 gets et31
                        // from port 1 with s31 and et32 from port 2 with s13, so the lower source
                        // port always gets s31.
                        case CalPortBit.P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et31, ErrorTerms.et31, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et32, ErrorTerms.et32, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et41, ErrorTerms.et41, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et42, ErrorTerms.et42, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // With a source pair and a receiver pair, the lower source port meets the lower
                // receiver port and the higher meets the higher. So P2P4 gives et21 with s31 and
                // et43 with s13.
                case CalPortBit.P1P3:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P2P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et41, ErrorTerms.et41, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et23, ErrorTerms.et23, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                case CalPortBit.P1P4:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P2P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et21, ErrorTerms.et21, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et24, ErrorTerms.et24, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // For receiver P3, both terms begin with 3: et31 from port 1 takes s31 and
                        // et34 from port 4 takes s13.
                        case CalPortBit.P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et31, ErrorTerms.et31, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                case CalPortBit.P2P3:
                    switch (oeCalPort)
                    {
                        // Receivers P1P4 give et12 with s31 and et43 with s13, following the
                        // lower-meets-lower rule.
                        case CalPortBit.P1P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // Receiver P1 takes both terms, so et12 from port 2 gets s31 and et13 from
                        // port 3 gets s13.
                        case CalPortBit.P1:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et13, ErrorTerms.et13, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P4:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et42, ErrorTerms.et42, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et43, ErrorTerms.et43, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                // Several cases can reach the same term. et34 is scaled here for P1P3 and for P3,
                // and also for P1P4 to P2P3 above, each time by s13.
                case CalPortBit.P2P4:
                    switch (oeCalPort)
                    {
                        case CalPortBit.P1P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P1:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et12, ErrorTerms.et12, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et14, ErrorTerms.et14, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P3:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et32, ErrorTerms.et32, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et34, ErrorTerms.et34, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
                case CalPortBit.P3P4:
                    switch (oeCalPort)
                    {
                        // With receiver P1P2, port 3 meets port 1 for et13 and port 4 meets port 2
                        // for et24.
                        case CalPortBit.P1P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et13, ErrorTerms.et13, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et24, ErrorTerms.et24, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        case CalPortBit.P1:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et13, ErrorTerms.et13, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et14, ErrorTerms.et14, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                        // For receiver P2, et23 from port 3 gets s31 and et24 from port 4 gets
                        // s13.
                        case CalPortBit.P2:
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et23, ErrorTerms.et23, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s31));
                            ModifyErrorTermUsingSParam((int)ErrorTerms.et24, ErrorTerms.et24, GetSParameterFromSXP(calS4PData, SparamSXPEnum.s13));
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Scales one stored error term in place by a fixture transmission curve, then stores the
        /// result back under etEnum. The caller passes the same term twice, as an index and as an
        /// enum, so the enum's integer value must match the term's slot in OCX.
        /// </summary>
        private void ModifyErrorTermUsingSParam(int et, ErrorTerms etEnum, List<FloatComplex> sab)
        {
            int i;
            // Only the first NPoints samples are scaled. Both OCX[et] and sab must hold at least
            // NPoints entries, or indexing throws. If NPoints is zero, the loop does nothing and
            // the unchanged term is still stored back.
            for (i = 0; i < NPoints; ++i)
            {
                // Complex multiplication multiplies magnitudes and adds phases. For example, a
                // term of 1+1j (magnitude 1.414 at 45 degrees) times a fixture value of 0+0.9j
                // (magnitude 0.9 at 90 degrees) gives -0.9+0.9j (magnitude 1.273 at 135 degrees).
                OCX[et][i] = OCX[et][i] * sab[i];
            }

            // The store runs after the loop so that it receives the fully scaled vector, not a
            // partly updated one.
            copyTerm(OCX[et], etEnum);
        }
    } // end class BaseCal
} // end namespace Rendalor.Calibration
