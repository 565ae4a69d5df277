/*
 * Moves calibration error terms from a source coefficient collection onto a target frequency grid.
 * When the two grids match exactly, the values are filled straight from the source; when they
 * differ, they are splined onto the new grid. The public InterpFreqs compares the two frequency
 * lists and runs interpSplineFreqBuckets on the source grid. It then switches on the ErrorModel
 * field to pick a term group: the four-port set, one-port sets for port 1 and/or port 2, or the
 * routines for other models. The private InterpFreqs and interp_oneTerm do the same for a single
 * term into a caller-supplied list. Failures surface as CalException, possibly after some target
 * lists are already written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Single-term variant: copies or interpolates one error term from A_original into eterm.
        /// Any exception from here or from interp_oneTerm is rethrown as a CalException, so the
        /// caller is told that eterm may be left partly written.
        /// </summary>
        private void InterpFreqs(IRFCalCoefficientCollection A_original, MTEnum.ErrorTerms myTerm, List<double> newFreqs, List<FloatComplex> eterm)
        {
            try
            {
                // An exact element-wise comparison decides the path: equal grids skip
                // interpolation entirely and take interp_oneTerm's interpFill branch.
                bool sameFreqs = testFreqListEq(A_original.FrequencyList, newFreqs);
                // The fixed value reaches only interpSplineBuckets_rev1; the interpFill branch
                // never reads it.
                double tolerance = 0.05;  //tolerance originally invented for isolation interpolation, ignore input value
                // This runs before sameFreqs is consulted, so it executes even when the grids
                // match and no spline call follows.
                interpSplineFreqBuckets(A_original.FrequencyList);  //this method only has effect the 1st time method is called
                // The result lands in eterm itself; nothing is returned.
                interp_oneTerm(A_original, myTerm, newFreqs, eterm, tolerance, sameFreqs);
            }
            catch
            {
                // The bare catch replaces every exception with this one, including a CalException
                // already raised by interp_oneTerm. The original type and message are not carried
                // along.
                throw new CalException("BaseCal.InterpFreqs: Problem");
            }
        }

        /// <summary>
        /// Fills eterm with one error term from A_original. If sameFreqs is true it fills directly
        /// from the source data; otherwise it splines from A_original.FrequencyList onto newFreqs.
        /// sameFreqs must have been computed against the same newFreqs, because passing true for
        /// different grids skips interpolation altogether.
        /// </summary>
        private void interp_oneTerm(IRFCalCoefficientCollection A_original, MTEnum.ErrorTerms myTerm, List<double> newFreqs, List<FloatComplex> eterm,
    double tolerance, bool sameFreqs)
        {
            try
            {
                if (sameFreqs)
                {
                    // interpFill takes the destination first and the source second, the reverse of
                    // the spline routine's argument order.
                    interpFill(eterm, A_original[myTerm].DataValue);
                }
                else
                {
                    // Spline arguments are source grid, target grid, source data, destination,
                    // tolerance; every spline call in this file uses this order.
                    interpSplineBuckets_rev1(A_original.FrequencyList, newFreqs, A_original[myTerm].DataValue, eterm, tolerance);
                }

            }
            catch
            {
                // The private InterpFreqs replaces this exception with its own, so this message
                // does not reach its callers.
                throw new CalException("BaseCal.interp_oneTerm: Problem");
            }
        }
        /// <summary>
        /// Fills the error terms of B_new from A_original. The ErrorModel field chooses which
        /// terms, and for the single one-port models CalPort also decides. B_new.FrequencyList must
        /// already hold the target grid, since it is both compared with the source grid and passed
        /// as the spline target. Models not listed in the switch return normally with nothing
        /// written.
        /// </summary>
        public void InterpFreqs(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new)
        {
            try
            {
                // A null FrequencyList on either side fails inside testFreqListEq and surfaces as
                // the CalException below.
                bool sameFreqs = testFreqListEq(A_original.FrequencyList, B_new.FrequencyList);
                double tolerance = 0.05;  //tolerance originally invented for isolation interpolation, ignore input value
                // It runs before the switch, so it executes even for models that fall to the
                // default case and write nothing.
                interpSplineFreqBuckets(A_original.FrequencyList);  //this method only has effect the 1st time method is called
                switch (ErrorModel)
                {
                    // All seven four-port models share interp_40T, which fills 40 terms.
                    case MTEnum.CalType.SAVE_4_T31_T_x32UNK:
                    case MTEnum.CalType.SAVE_4_T32_T_x31UNK:
                    case MTEnum.CalType.SAVE_4_TW_NOLEAK:
                    case MTEnum.CalType.SAVE_4_TW_NOLEAK_NO_ISOLn:
                    case MTEnum.CalType.SAVE_4_TW_UAL:
                    case MTEnum.CalType.SAVE_4_TW_UAL_NO_ISOLn:
                    case MTEnum.CalType.SAVE_4_T31_T_UAL:
                        interp_40T(A_original, B_new, tolerance, sameFreqs);
                        break;
                    // The two-port model uses interp_12T, the same routine the harmonic and IMD3
                    // models use below.
                    case MTEnum.CalType.SAVE_2_T:
                        interp_12T(A_original, B_new, tolerance, sameFreqs); 
                        break;
                    case MTEnum.CalType.MAN_8_1Port:
                        // When grids differ only the active port's three terms are splined. If
                        // CalPort is neither P1 nor P2, interp_1P is not called and B_new is left
                        // unchanged.
                        if (CalPort == MTEnum.CalPort.P1)
                            interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P1, sameFreqs); //don't interpolate Isolation1
                        else if (CalPort == MTEnum.CalPort.P2)
                            interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P2, sameFreqs); //don't interpolate Isolation2
                        break;
                    // Both ports are filled, port 1 first. When interp_rev0 is false and the grids
                    // match, both calls perform the same full fill, because that branch of
                    // interp_1P ignores calPort.
                    case MTEnum.CalType.SAVE_1_DUAL_1PORT:
                        interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P1, sameFreqs);  //don't interpolate Isolation1
                        interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P2, sameFreqs);  //don't interpolate Isolation2
                        break;
                    // The forward and reverse transfer routines each fill one direction; MAN_6_TFR
                    // below runs both, forward first.
                    case MTEnum.CalType.MAN_TFR_QM_F:
                        interp_TFRFwd(A_original, B_new, tolerance, sameFreqs);
                        break;
                    case MTEnum.CalType.MAN_TFR_QM_R:
                        interp_TFRRev(A_original, B_new, tolerance, sameFreqs);
                        break;
                    // Harmonic and IMD3 models reuse the two-port routine unchanged.
                    case MTEnum.CalType.MAN_2_HARMONIC:
                        interp_12T(A_original, B_new, tolerance, sameFreqs);
                        break;
                    case MTEnum.CalType.MAN_3_IMD3:
                        interp_12T(A_original, B_new, tolerance, sameFreqs);
                        break;
                    case MTEnum.CalType.MAN_6_TFR:
                        interp_TFRFwd(A_original, B_new, tolerance, sameFreqs);
                        interp_TFRRev(A_original, B_new, tolerance, sameFreqs);
                        break;
                    // Same port dispatch as MAN_8_1Port: an unrecognised CalPort writes nothing
                    // and raises nothing.
                    case MTEnum.CalType.SAVE_1_SINGLE_1PORT:
                        if (CalPort == MTEnum.CalPort.P1)
                            interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P1, sameFreqs);  //don't interpolate Isolation1
                        else if (CalPort == MTEnum.CalPort.P2)
                            interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P2, sameFreqs);   //don't interpolate Isolation2
                        break;
                    // Same handling as SAVE_1_DUAL_1PORT: both ports are filled in turn.
                    case MTEnum.CalType.MAN_9_RETURNLOSS:
                        interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P1, sameFreqs);    //don't interpolate Isolation1
                        interp_1P(A_original, B_new, tolerance, MTEnum.CalPort.P2, sameFreqs);    //don't interpolate Isolation2
                        break;
                    // Unlisted models leave B_new untouched and raise no exception.
                    default:
                        break;
                }
            }
            catch
            {
                // Any failure in the chosen routine, including its own CalException, is replaced
                // by this one, so the message names only InterpFreqs. Terms written before the
                // failure stay in B_new.
                throw new CalException("BaseCal.InterpFreqs: Problem");
            }
        }

        /// <summary>
        /// Returns true only when both lists have the same length and equal values at every index;
        /// two empty lists count as equal. Example: 1.0e9 against 1.0000001e9 returns false, so
        /// interpolation runs even though the points are close.
        /// </summary>
        private bool testFreqListEq(List<double> list, List<double> list_2)
        {
            // Checking counts first keeps the loop from indexing past the end of the shorter list.
            if (list.Count != list_2.Count) return false;
            int siz = list.Count;
            for (int ii = 0; ii < siz; ii++)
            {
                // Plain != applies no tolerance, and since NaN != NaN is true, a list containing
                // NaN never matches, not even itself.
                if (list[ii] != list_2[ii]) return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the four-port error model in B_new. 28 terms come from A_original: the ED, ER, ES,
        /// EP and ET groups plus ER3_inv. 12 EX terms are set to zero, 40 in all. Both branches
        /// fill the same 28 terms; only the fill method differs.
        /// </summary>
        private void interp_40T(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new,
            double tolerance, bool sameFreqs)
        {
            try
            {
                // Grids match: each term is filled straight from its source list, destination
                // first.
                if (sameFreqs)
                {
                    interpFill(B_new[MTEnum.ErrorTerms.ED1].DataValue, A_original[MTEnum.ErrorTerms.ED1].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ER1].DataValue, A_original[MTEnum.ErrorTerms.ER1].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ES1P].DataValue, A_original[MTEnum.ErrorTerms.ES1P].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.EP1L].DataValue, A_original[MTEnum.ErrorTerms.EP1L].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ED2].DataValue, A_original[MTEnum.ErrorTerms.ED2].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ER2].DataValue, A_original[MTEnum.ErrorTerms.ER2].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ES2P].DataValue, A_original[MTEnum.ErrorTerms.ES2P].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ER4].DataValue, A_original[MTEnum.ErrorTerms.ER4].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ED3].DataValue, A_original[MTEnum.ErrorTerms.ED3].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.EP3S].DataValue, A_original[MTEnum.ErrorTerms.EP3S].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ER3].DataValue, A_original[MTEnum.ErrorTerms.ER3].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.EP3L].DataValue, A_original[MTEnum.ErrorTerms.EP3L].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ED4].DataValue, A_original[MTEnum.ErrorTerms.ED4].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.EP4S].DataValue, A_original[MTEnum.ErrorTerms.EP4S].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ES44P].DataValue, A_original[MTEnum.ErrorTerms.ES44P].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.EP4L].DataValue, A_original[MTEnum.ErrorTerms.EP4L].DataValue);

                    interpFill(B_new[MTEnum.ErrorTerms.ET13].DataValue, A_original[MTEnum.ErrorTerms.ET13].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET12].DataValue, A_original[MTEnum.ErrorTerms.ET12].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET14].DataValue, A_original[MTEnum.ErrorTerms.ET14].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ER3_inv].DataValue, A_original[MTEnum.ErrorTerms.ER3_inv].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET23].DataValue, A_original[MTEnum.ErrorTerms.ET23].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET24].DataValue, A_original[MTEnum.ErrorTerms.ET24].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET31].DataValue, A_original[MTEnum.ErrorTerms.ET31].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET32].DataValue, A_original[MTEnum.ErrorTerms.ET32].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET34].DataValue, A_original[MTEnum.ErrorTerms.ET34].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET41].DataValue, A_original[MTEnum.ErrorTerms.ET41].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET42].DataValue, A_original[MTEnum.ErrorTerms.ET42].DataValue);
                    interpFill(B_new[MTEnum.ErrorTerms.ET43].DataValue, A_original[MTEnum.ErrorTerms.ET43].DataValue);

                    // The EX terms are zero-filled in both branches, so they never take values
                    // from A_original.
                    interpFill(B_new[MTEnum.ErrorTerms.EX12].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX13].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX14].DataValue, (FloatComplex)0);

                    interpFill(B_new[MTEnum.ErrorTerms.EX21].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX23].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX24].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX31].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX32].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX34].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX41].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX42].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX43].DataValue, (FloatComplex)0);
                }
                else  //interpolation used
                {
                    // Grids differ: the same 28 terms as the copy branch are splined onto
                    // B_new.FrequencyList, each from its own source list into its own destination
                    // list.
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED1].DataValue, 
                        B_new[MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED2].DataValue, 
                        B_new[MTEnum.ErrorTerms.ED2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED3].DataValue, 
                        B_new[MTEnum.ErrorTerms.ED3].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED4].DataValue, 
                        B_new[MTEnum.ErrorTerms.ED4].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER1].DataValue, 
                        B_new[MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER2].DataValue, 
                        B_new[MTEnum.ErrorTerms.ER2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.EP3S].DataValue, 
                        B_new[MTEnum.ErrorTerms.EP3S].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.EP4S].DataValue, 
                        B_new[MTEnum.ErrorTerms.EP4S].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES1P].DataValue, 
                        B_new[MTEnum.ErrorTerms.ES1P].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES2P].DataValue, 
                        B_new[MTEnum.ErrorTerms.ES2P].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER3].DataValue, 
                        B_new[MTEnum.ErrorTerms.ER3].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES44P].DataValue, 
                        B_new[MTEnum.ErrorTerms.ES44P].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.EP1L].DataValue, 
                        B_new[MTEnum.ErrorTerms.EP1L].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER4].DataValue, 
                        B_new[MTEnum.ErrorTerms.ER4].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.EP3L].DataValue, 
                        B_new[MTEnum.ErrorTerms.EP3L].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.EP4L].DataValue, 
                        B_new[MTEnum.ErrorTerms.EP4L].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET13].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET13].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET12].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET12].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET14].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET14].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER3_inv].DataValue, 
                        B_new[MTEnum.ErrorTerms.ER3_inv].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET23].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET23].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET24].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET24].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET31].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET31].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET32].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET32].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET34].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET34].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET41].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET41].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET42].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET42].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ET43].DataValue, 
                        B_new[MTEnum.ErrorTerms.ET43].DataValue, tolerance);
                    //These error terms are not measured, set to zero
                    interpFill(B_new[MTEnum.ErrorTerms.EX12].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX13].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX14].DataValue, (FloatComplex)0);

                    interpFill(B_new[MTEnum.ErrorTerms.EX21].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX23].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX24].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX31].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX32].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX34].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX41].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX42].DataValue, (FloatComplex)0);
                    interpFill(B_new[MTEnum.ErrorTerms.EX43].DataValue, (FloatComplex)0);
                }
            }
            catch
            {
                throw new CalException("BaseCal.interp_12T: Problem");
            }
        }

        /// <summary>
        /// Fills one-port error terms in B_new. The interp_rev0 field picks the routine first, then
        /// sameFreqs and calPort pick the terms. tolerance reaches only the spline calls.
        /// </summary>
        private void interp_1P(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new,
            double tolerance, MTEnum.CalPort calPort, bool sameFreqs)
        {
            try
            {
                // When interp_rev0 is true, interpSplineBuckets fills the port's three terms
                // instead of interpSplineBuckets_rev1. sameFreqs is not consulted, so matching
                // grids still go through the spline.
                if (interp_rev0)  //original code, spline interpolation from V5pack
                {
                    // On this path a calPort other than P1 or P2 writes nothing.
                    if (calPort == MTEnum.CalPort.P1)
                    {
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED1].DataValue, B_new[MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER1].DataValue, B_new[MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES1P].DataValue, B_new[MTEnum.ErrorTerms.ES1P].DataValue, tolerance);
                    }
                    else if (calPort == MTEnum.CalPort.P2)
                    {
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED2].DataValue, B_new[MTEnum.ErrorTerms.ED2].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER2].DataValue, B_new[MTEnum.ErrorTerms.ER2].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES2P].DataValue, B_new[MTEnum.ErrorTerms.ES2P].DataValue, tolerance);
                    }
                }
                else  //V4.3 interpolation - for one path calibration, and DUAL 1 PORT
                {
                    // With matching grids calPort is ignored. Both ports' ED, ER and ES terms plus
                    // ER3_inv, ER4, ET13 and EP1L are filled from the source, and EX21 and EX12
                    // are zeroed, so a port-1 call also fills port-2 terms.
                    if (sameFreqs)
                    {
                        interpFill(B_new[MTEnum.ErrorTerms.ED1].DataValue, A_original[MTEnum.ErrorTerms.ED1].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ER1].DataValue, A_original[MTEnum.ErrorTerms.ER1].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ES1P].DataValue, A_original[MTEnum.ErrorTerms.ES1P].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ER3_inv].DataValue, A_original[MTEnum.ErrorTerms.ER3_inv].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ER4].DataValue, A_original[MTEnum.ErrorTerms.ER4].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.EX21].DataValue, (FloatComplex)0);
                        interpFill(B_new[MTEnum.ErrorTerms.ED2].DataValue, A_original[MTEnum.ErrorTerms.ED2].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ER2].DataValue, A_original[MTEnum.ErrorTerms.ER2].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ES2P].DataValue, A_original[MTEnum.ErrorTerms.ES2P].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.ET13].DataValue, A_original[MTEnum.ErrorTerms.ET13].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.EP1L].DataValue, A_original[MTEnum.ErrorTerms.EP1L].DataValue);
                        interpFill(B_new[MTEnum.ErrorTerms.EX12].DataValue, (FloatComplex)0);
                    }
                    else
                    {
                        // Grids differ: only the selected port's three terms are splined. ER3_inv,
                        // ER4, ET13, EP1L and the EX terms keep whatever B_new already held.
                        if (calPort == MTEnum.CalPort.P1)
                        {
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED1].DataValue, B_new[MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER1].DataValue, B_new[MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES1P].DataValue, B_new[MTEnum.ErrorTerms.ES1P].DataValue, tolerance);
                        }
                        else if (calPort == MTEnum.CalPort.P2)
                        {
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ED2].DataValue, B_new[MTEnum.ErrorTerms.ED2].DataValue, tolerance);
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ER2].DataValue, B_new[MTEnum.ErrorTerms.ER2].DataValue, tolerance);
                            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ES2P].DataValue, B_new[MTEnum.ErrorTerms.ES2P].DataValue, tolerance);
                        }
                    }
                }
            }
            catch
            {
                // InterpFreqs replaces this exception with its own, so this message is lost on
                // that path.
                throw new CalException("BaseCal.interp_1P: Problem");
            }
        }
    }
}
