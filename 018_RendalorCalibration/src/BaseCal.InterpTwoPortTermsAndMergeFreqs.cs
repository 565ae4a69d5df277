/*
 * Resamples calibration error-term vectors from a source coefficient collection onto a
 * destination's frequency list, and merges the frequency points of two collections into a third.
 * Each interp_ method handles one calibration layout and takes one of three paths:
 * interpSplineBuckets when interp_rev0 is set; otherwise an index-for-index copy when sameFreqs is
 * true; otherwise interpSplineBuckets_rev1. Some terms are written as all-zero vectors instead of
 * being interpolated. The two interpFill overloads do the copying and the constant filling.
 * MergeFreqs builds a merged frequency list, records which collection and which index each point
 * came from, resizes the destination and copies the terms point by point. An exception inside any
 * interp_ method or MergeFreqs is rethrown as a CalException that names the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    #region Base Classes

    /// <summary>
    /// Interpolator base class for calibration data.
    /// </summary>
    public partial class BaseCal
    {
        #region Interpolate methods (protected)

        /*E1F:0,E2F:6,ED1:1,ES2:7,ER1:2,ERF:8,ETF:3,ET2:9,EXF:5
         * E2R:18,ED2:4,E1R:16,EXR:17,ET1:14,EL1:10,EL2:11,ELF:12,ELR:13,ELX:15
         * 
         *S11,S22:1,2
         *S21,S12:23,24*/

        /// <summary>
        /// Interpolate Method for TRL 2 Port calibration Coefficients
        /// </summary>
        /// <param name="A_original">The calibration object to interpolate from</param>
        /// <param name="B_new">The calibration object to interplate to</param>
        /// <param name="tolerance">Used to determine if the interpolation can be performed</param>
        /// <param name="sameFreqs">A boolean that determines if the frequencies are exactly the same</param>
        private void interp_12T(AC_MiddleTierPublic.IRFCalCoefficientCollection A_original,
            AC_MiddleTierPublic.IRFCalCoefficientCollection B_new, double tolerance, bool sameFreqs)
        {
            // The try covers every term below, so a failure partway through leaves B_new with some
            // terms already written and others untouched.
            try
            {
                // When interp_rev0 is set, sameFreqs is never read and every interpolated term
                // goes through interpSplineBuckets. The tolerance is passed on unchanged, and this
                // method does not check it.
                if (interp_rev0) // Use interpSplineBuckets
                {
                    // E1F (F1,ED)
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, tolerance);
                    // ED1
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                    // ER1
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                    // ETF
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                    // ED2
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, tolerance);
                    // EXF is not taken from A_original. Each existing element of B_new's EXF
                    // vector is set to zero and its length is left unchanged.
                    interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f); //                                             vector of zeros
                    // E2F
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, tolerance);
                    // ES2
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, tolerance);
                    // ERF
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, tolerance);
                    // ET2
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                    // EL
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue,    B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, tolerance);
                    // EP1L and EX12 are cast to the ErrorTerms enum so they can index the
                    // collections like the named terms. As with EXF, each element of the EX12
                    // vector is zeroed.
                    interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f); //                                             vector of zeros
                }
                else
                {
                    // This path copies the vectors index for index without looking at either
                    // frequency list. It is correct only when the caller has already found that
                    // the two lists match point for point.
                    if (sameFreqs)
                    {
                        // interpFill walks B_new's vector length and reads A_original at the same
                        // index. For example, a 201-point target reads A entries 0 to 200. A
                        // shorter source vector throws, and the catch below turns that into a
                        // CalException.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue);
                        // EXF and EX12 are zeroed on this path too, so all three paths leave the
                        // same terms at zero.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, A_original[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue);
                        // EX12 is filled with zero here rather than copied, matching the other two
                        // branches.
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                    }
                    else
                    {
                        // E1F (F1,ED)
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, tolerance);
                        // ED1
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                        // ER1
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                        // ETF
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                        // ED2
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, tolerance);
                        // In the rev1 path the same terms are interpolated as in the rev0 path, in
                        // the same order, and the same two terms are zero-filled. Only the
                        // interpolation routine differs.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f); //                                             vector of zeros
                        // E2F
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, tolerance);
                        // ES2
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, tolerance);
                        // ERF
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, tolerance);
                        // ET2
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                        // EL
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue,    B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, tolerance);
                        // This is the last write on the rev1 path. After it, every term this
                        // layout touches has been set in B_new.
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f); //                                             vector of zeros
                    }
                }
            }
            catch
            {
                // Only a fixed message naming the method is passed to CalException. The caught
                // exception's type and message are not included in it.
                throw new CalException("BaseCal.interp_12T: Problem");
            }

        }

        /// <summary>
        /// Interpolate Method for TRL 1Port2Port Forward Calibration Coefficients
        /// </summary>
        /// <param name="A_original">The calibration object to interpolate from</param>
        /// <param name="B_new">The calibration object to interplate to</param>
        /// <param name="tolerance">Used to determine if the interpolation can be performed</param>
        /// <param name="sameFreqs">A boolean that determines if the frequencies are exactly the same</param>
        private void interp_1P2PFwd(AC_MiddleTierPublic.IRFCalCoefficientCollection A_original,
            AC_MiddleTierPublic.IRFCalCoefficientCollection B_new, double tolerance, bool sameFreqs)
        {
            // Any exception from indexing a missing term or from interpolation is turned into a
            // CalException by the catch below.
            try
            {
                // On the rev0 path only E1F, ED1, ER1 and ETF are interpolated from A_original.
                // ED2 and EXF are zeroed, and no other term of B_new is written.
                if (interp_rev0) // Use interpSplineBuckets
                {
                    // E1F (F1,ED)
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, tolerance);
                    // ED1
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                    // ER1
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                    // ETF
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                    // ED2 is zeroed on this path, although interp_12T interpolates it.
                    interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, (FloatComplex)0f); //                                             vector of zeros
                    // Each element of EXF is set to zero, so its length stays at whatever B_new
                    // already held.
                    interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f); //                                             vector of zeros
                }
                else
                {
                    // The same-frequency branch copies the full term set used in interp_12T's
                    // same-frequency branch, including E2F, ES2, ERF, ET2 and EP1L. It is not
                    // limited to the four forward terms handled by the interpolating paths.
                    if (sameFreqs)
                    {
                        // Each interpFill copy needs A_original's vector to have at least as many
                        // elements as B_new's vector for the same term.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, A_original[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                    }
                    else
                    {
                        // E1F (F1,ED)
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, tolerance);
                        // ED1
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, tolerance);
                        // ER1
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, tolerance);
                        // ETF
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                        // This matches the rev0 path: ED2 and EXF are zeroed after the four
                        // forward terms are interpolated.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, (FloatComplex)0f); //                                             vector of zeros
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f); //                                             vector of zeros
                    }
                }
            }
            catch
            {
                // Every failure inside the method ends here, whether it comes from a missing term,
                // a short vector or the interpolation itself.
                throw new CalException("BaseCal.interp_1P2PFwd: Problem");
            }

        }

        /// <summary>
        /// Interpolate Method for TRL 1Port2Port Reverse Calibration Coefficients
        /// </summary>
        /// <param name="A_original">The calibration object to interpolate from</param>
        /// <param name="B_new">The calibration object to interplate to</param>
        /// <param name="tolerance">Used to determine if the interpolation can be performed</param>
        /// <param name="sameFreqs">A boolean that determines if the frequencies are exactly the same</param>
        private void interp_1P2PRev(AC_MiddleTierPublic.IRFCalCoefficientCollection A_original,
            AC_MiddleTierPublic.IRFCalCoefficientCollection B_new, double tolerance, bool sameFreqs)
        {
            // The try covers the whole method, so any exception leaves B_new partly written before
            // it is rethrown below.
            try
            {
                // On the rev0 path only the port-2 terms E2F, ES2, ERF and ET2 are interpolated.
                // EP1L and EX12 are zeroed.
                if (interp_rev0) // Use interpSplineBuckets
                {
                    // E2F (F1,ED)
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, tolerance);
                    // ES2
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, tolerance);
                    // ERF
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, tolerance);
                    // ET2
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                    // EP1L is zeroed here, although interp_12T interpolates it. Only B_new's
                    // vector is written, and A_original's EP1L is not read on this path.
                    interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, (FloatComplex)0f); //                                             vector of zeros
                    interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f); //                                             vector of zeros
                }
                else
                {
                    // As in interp_1P2PFwd, the same-frequency branch copies all terms, including
                    // the port-1 terms E1F, ED1, ER1, ETF and ED2, not only the four interpolated
                    // ones.
                    if (sameFreqs)
                    {
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E1F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ER1].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ED2].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, A_original[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                    }
                    else
                    {
                        // E2F (F1,ED)
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.E2F].DataValue, tolerance);
                        // ES2
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ES2].DataValue, tolerance);
                        // ERF
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ERF].DataValue, tolerance);
                        // ET2
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                        // This matches the rev0 path: after the four port-2 terms are
                        // interpolated, EP1L and EX12 become all-zero vectors.
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EP1L].DataValue, (FloatComplex)0f); //                                             vector of zeros
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f); //                                             vector of zeros

                    }
                }
            }
            catch
            {
                // Only the method name goes into the CalException message, and the original
                // exception is dropped.
                throw new CalException("BaseCal.interp_1P2PRev: Problem");
            }

        }

        /// <summary>
        /// Interpolate Method for TRFwd Calibration Coefficients
        /// </summary>
        /// <param name="A_original">The calibration object to interpolate from</param>
        /// <param name="B_new">The calibration object to interplate to</param>
        /// <param name="tolerance">Used to determine if the interpolation can be performed</param>
        /// <param name="sameFreqs">A boolean that determines if the frequencies are exactly the same</param>
        private void interp_TFRFwd(AC_MiddleTierPublic.IRFCalCoefficientCollection A_original,
            AC_MiddleTierPublic.IRFCalCoefficientCollection B_new, double tolerance, bool sameFreqs)
        {
            // This layout handles a single interpolated term, ETF, plus the zeroed EXF term.
            try
            {
                // When interp_rev0 is set, sameFreqs is ignored, as in the other interp_ methods.
                if (interp_rev0) // Use interpSplineBuckets
                {
                    // ETF
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                    // EXF is zeroed on every path of this method, so B_new never carries a value
                    // for it from A_original.
                    interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                }
                else
                {
                    // When the frequencies are identical, ETF is copied element by element instead
                    // of interpolated.
                    if (sameFreqs)
                    {
                        // A_original's ETF vector must be at least as long as B_new's, or the
                        // index read throws.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue);
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                    }
                    else
                    {
                        // ETF
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue,    B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ETF].DataValue, tolerance);
                        // The rev1 path differs from the rev0 path only in which interpolation
                        // routine fills ETF.
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.EXF].DataValue, (FloatComplex)0f);
                    }
                }
            }
            catch
            {
                // Any exception from the steps above is replaced by this CalException.
                throw new CalException("BaseCal.interp_TFRFwd: Problem");
            }
        }

        /// <summary>
        /// Interpolate Method for TRR Forward Calibration Coefficients
        /// </summary>
        /// <param name="A_original">The calibration object to interpolate from</param>
        /// <param name="B_new">The calibration object to interplate to</param>
        /// <param name="tolerance">Used to determine if the interpolation can be performed</param>
        /// <param name="sameFreqs">A boolean that determines if the frequencies are exactly the same</param>
        private void interp_TFRRev(AC_MiddleTierPublic.IRFCalCoefficientCollection A_original,
            AC_MiddleTierPublic.IRFCalCoefficientCollection B_new, double tolerance, bool sameFreqs)
        {
            // Mirrors interp_TFRFwd for the other direction. ET2 is the one interpolated term and
            // EX12 is the zeroed one.
            try
            {
                // The comment below says ETR, but the term read and written is ET2.
                if (interp_rev0) // Use interpSplineBuckets
                {
                    // ETR
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                    // On every path EX12 is filled with zero after ET2 is set.
                    interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                }
                else
                {
                    // With identical frequency lists, ET2 is copied index for index, and
                    // A_original's vector must be at least as long as B_new's.
                    if (sameFreqs)
                    {
                        interpFill(B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue);
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                    }
                    else
                    {
                        // ETR
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, B_new[AC_MiddleTierPublic.MTEnum.ErrorTerms.ET2].DataValue, tolerance);
                        // Same zero fill as the other two branches, so the three paths leave EX12
                        // in the same state.
                        interpFill(B_new[(AC_MiddleTierPublic.MTEnum.ErrorTerms)EX12].DataValue, (FloatComplex)0f);
                    }
                }
            }
            catch
            {
                // The message names interp_TFRRev so the caller can tell which layout failed.
                throw new CalException("BaseCal.interp_TFRRev: Problem");
            }
        }



        #endregion

        #region public Overloaded Methods
        /// <summary>
        /// Fills an array with an array sent to the method to complete the interpolation.
        /// </summary>
        /// <param name="toList">FloatComplex array to interpolate to</param>
        /// <param name="fromList">FloatComplex array to interpolate from</param>
        public void interpFill(List<FloatComplex> toList, List<FloatComplex> fromList)
        {
            // The indexer overwrites existing elements and never adds any, so toList keeps its
            // length. The loop bound comes from toList only. For example, with toList of 3 and
            // fromList of 5, entries 0 to 2 are copied and the rest of fromList is ignored. With
            // fromList of 2, reading index 2 throws ArgumentOutOfRangeException. An empty toList
            // copies nothing.
            for (int ii = 0; ii < toList.Count; ii++)
                 toList[ii] = fromList[ii];
        }

        /// <summary>
        /// Fills an array with the given value.  Used to explictily set element not actually measured to zero.
        /// </summary>
        /// <param name="toList">FloatComplex array to interpolate to</param>
        /// <param name="fcvFill">FloatComplex value to set all elelments in array to</param>
        public void interpFill(List<FloatComplex> toList, FloatComplex fcvFill)
        {
            // Every existing element is overwritten with the same value and the count does not
            // change. The interp_ methods call this with (FloatComplex)0f to zero a term. An empty
            // list is left empty.
            for (int ii = 0; ii < toList.Count; ii++)
                toList[ii] = fcvFill;
        }

        #endregion

        #region Dynamic Bucketizing methods

        /// <summary>
        /// Method to combine frequencies within a calibration Collection.
        /// </summary>
        /// <param name="A">Calibration Collection to merge frequencies from</param>
        /// <param name="B">Calibration Collection to merge frequencies from</param>
        /// <param name="C">Merged Calibration Collection</param>
        /// <param name="xfreq">Crossover freqency at which point one Collection stops and the next continues</param>
        private void MergeFreqs(AC_MiddleTierPublic.IRFCalCoefficientCollection A, 
            AC_MiddleTierPublic.IRFCalCoefficientCollection B, 
            AC_MiddleTierPublic.IRFCalCoefficientCollection C, double xfreq)
        {
            // Any exception, including an index error on empty input, is rethrown as a
            // CalException by the catch at the end of the method.
            try
            {
                // Scan position into merged_freq_list. It is not reset between B points, so the
                // interleaving pass stays linear only because both frequency lists are walked in
                // ascending order.
                int first = 0;
                // Tags in source_list marking whether a merged point comes from A or from B.
                const int A_INDEX = 0;
                const int B_INDEX = 1;

                // The List constructor copies A's frequencies, so inserting into the merged list
                // leaves A.FrequencyList unchanged.
                List<double> merged_freq_list = new List<double>(A.FrequencyList);
                // source_list, index_list and merged_freq_list stay parallel. Entry k in each
                // holds the frequency, the source collection tag and that point's index in its
                // source.
                List<int> source_list = new List<int>(A.FrequencyList.Count);

                List<int> index_list = new List<int>(A.FrequencyList.Count);

                // An xfreq below 1 selects an interleaving merge of every point from both
                // collections. Any value of 1 or more is used as a crossover frequency instead.
                if (xfreq < 1)
                {
                    //fill in lists with first collection
                    for (int ii = 0; ii < A.FrequencyList.Count; ii++)
                    {
                        source_list.Add(A_INDEX);
                        index_list.Add(ii);
                    }

                    // Trace with A = [1,3,5] and B = [2,3,6]. 2 is inserted at position 1, giving
                    // [1,2,3,5] with sources A,B,A,A. 3 equals merged[2] and stays an A point. 6
                    // exceeds the last entry and is appended. The result is [1,2,3,5,6] with
                    // index_list [0,0,1,2,2].
                    for (int ii = 0; ii < B.FrequencyList.Count; ii++)
                    {
                        // The scan stops at the first merged entry not below the B frequency, or
                        // at the last entry. If A has no frequencies and B has any,
                        // merged_freq_list[0] throws here.
                        while ((B.FrequencyList[ii] > merged_freq_list[first]) &&
                               (first < merged_freq_list.Count - 1)) first++;

                        // An exact match adds no point, and the frequency keeps the A entry at
                        // that position.
                        if (B.FrequencyList[ii] == merged_freq_list[first]) // if frequencies are the same keep the first collection's point
                            source_list[first] = A_INDEX;
                        else if (B.FrequencyList[ii] > merged_freq_list[first])
                        {
                            // This case is reached only when the scan stopped at the last entry
                            // and the B frequency is above it, so appending keeps the list
                            // ascending.
                            merged_freq_list.Add(B.FrequencyList[ii]);
                            source_list.Add(B_INDEX);
                            index_list.Add(ii);
                        }
                        else if (B.FrequencyList[ii] < merged_freq_list[first])
                        {
                            // Inserting at first places the B frequency just before the first
                            // larger entry. The same position is used in all three parallel lists
                            // so they stay aligned.
                            merged_freq_list.Insert(first, B.FrequencyList[ii]);
                            source_list.Insert(first, B_INDEX);
                            index_list.Insert(first, ii);
                        }
                    }
                }
                else
                {
                    // In crossover mode the copy made from A is discarded and the list is rebuilt
                    // from scratch.
                    merged_freq_list = new List<double>();
                    for (int ii = 0; ii < A.FrequencyList.Count; ii++)
                    {
                        // A supplies every point at or below xfreq, in A's own order.
                        if (A.FrequencyList[ii] <= xfreq)
                        {
                            source_list.Add(A_INDEX);
                            index_list.Add(ii);
                            merged_freq_list.Add(A.FrequencyList[ii]);
                        }
                    }
                    // B supplies only points strictly above xfreq, appended after A's points. For
                    // example, A = [1,2,3,4], B = [2.5,3.5,5] and xfreq = 3 give [1,2,3,3.5,5].
                    // Because the two ranges do not overlap, no frequency appears twice.
                    for (int ii = 0; ii < B.FrequencyList.Count; ii++)
                    {
                        // The strict comparison keeps a B point equal to xfreq out, so that
                        // frequency comes from A only.
                        if (B.FrequencyList[ii] > xfreq)
                        {
                            source_list.Add(B_INDEX);
                            index_list.Add(ii);
                            merged_freq_list.Add(B.FrequencyList[ii]);
                        }
                    }
                }

                // The merged count can be anything from zero up to the combined counts of A and B.
                int new_list_count = merged_freq_list.Count;
                // C is resized to the merged count before the loop writes positions 0 to count-1
                // of its frequency list and terms.
                C.Resize(new_list_count);

                // Each merged position is written once, in ascending order of position.
                for (int ii = 0; ii < new_list_count; ii++)
                {
                    C.FrequencyList[ii] = merged_freq_list[ii];
                    // copyTermsfrom_to receives the point's index in its source collection, the
                    // destination position in C, the source collection chosen by the tag, and C.
                    if (source_list[ii] == A_INDEX)
                        copyTermsfrom_to(index_list[ii], ii, A, C);
                    else
                        copyTermsfrom_to(index_list[ii], ii, B, C);
                }
            }
            catch
            {
                // Only the method name reaches the caller. The original exception is not passed to
                // CalException.
                throw new CalException("BaseCal.MergeFreqs: Problem");
            }
        }

        #endregion

    }

    #endregion
}
