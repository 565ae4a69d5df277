/*
 * Resamples calibration error-term data from the frequency list of one coefficient collection
 * (A_original) onto the frequency list of another (B_new), one error term at a time. Each step
 * hands both frequency lists, the term's data in A_original and the same term's data in B_new,
 * plus the tolerance, to one of two interpolation helpers. The instance flag interp_rev0 picks
 * interpSplineBuckets when true and interpSplineBuckets_rev1 otherwise, except in interp_40T,
 * which uses interpSplineBuckets_rev1 regardless of the flag. The methods differ only in which
 * terms they carry over: forty terms, the three for a single port, twelve terms covering both
 * directions, or the forward-only or reverse-only half. The half-direction variants write zeros
 * into the unused term. Any failure inside a method becomes a CalException.
 */
using System;
using AC_CommonInterfaces;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base Serializable class
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Carries over forty error terms, always through interpSplineBuckets_rev1, whatever
        /// interp_rev0 holds. Subclasses can override it because it is protected virtual.
        /// A_original and B_new must both hold every one of the forty terms. A missing term fails
        /// that indexer lookup, and the catch below turns that into a CalException.
        /// </summary>
        protected virtual void interp_40T(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            // The calls are independent of one another, so their order matters only on failure.
            // If, say, the tenth call throws, the first nine terms in B_new are already resampled
            // and the rest are left as they were.
            try
            {
                // This first group runs through the ed, es, erf, elf, etm and est families and the
                // et family ending in r, each for suffixes 1, 2, 3 and r. Every call reuses the
                // same pair of frequency lists and the same tolerance.
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed3].DataValue, B_new[MTEnum.ErrorTerms.ed3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.edr].DataValue, B_new[MTEnum.ErrorTerms.edr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es3].DataValue, B_new[MTEnum.ErrorTerms.es3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.esr].DataValue, B_new[MTEnum.ErrorTerms.esr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf3].DataValue, B_new[MTEnum.ErrorTerms.erf3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erfr].DataValue, B_new[MTEnum.ErrorTerms.erfr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf1].DataValue, B_new[MTEnum.ErrorTerms.elf1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf2].DataValue, B_new[MTEnum.ErrorTerms.elf2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf3].DataValue, B_new[MTEnum.ErrorTerms.elf3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elfr].DataValue, B_new[MTEnum.ErrorTerms.elfr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm1].DataValue, B_new[MTEnum.ErrorTerms.etm1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm2].DataValue, B_new[MTEnum.ErrorTerms.etm2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm3].DataValue, B_new[MTEnum.ErrorTerms.etm3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etmr].DataValue, B_new[MTEnum.ErrorTerms.etmr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.est1].DataValue, B_new[MTEnum.ErrorTerms.est1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.est2].DataValue, B_new[MTEnum.ErrorTerms.est2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.est3].DataValue, B_new[MTEnum.ErrorTerms.est3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.estr].DataValue, B_new[MTEnum.ErrorTerms.estr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1r].DataValue, B_new[MTEnum.ErrorTerms.et1r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et2r].DataValue, B_new[MTEnum.ErrorTerms.et2r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et3r].DataValue, B_new[MTEnum.ErrorTerms.et3r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etrr].DataValue, B_new[MTEnum.ErrorTerms.etrr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1].DataValue, B_new[MTEnum.ErrorTerms.et1].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et2].DataValue, B_new[MTEnum.ErrorTerms.et2].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et3].DataValue, B_new[MTEnum.ErrorTerms.et3].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etr].DataValue, B_new[MTEnum.ErrorTerms.etr].DataValue, tolerance);
                // The remaining eight calls cover the ed and es families with an extra r suffix
                // (ed1r through esrr), bringing the total to forty terms.
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1r].DataValue, B_new[MTEnum.ErrorTerms.ed1r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2r].DataValue, B_new[MTEnum.ErrorTerms.ed2r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed3r].DataValue, B_new[MTEnum.ErrorTerms.ed3r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.edrr].DataValue, B_new[MTEnum.ErrorTerms.edrr].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1r].DataValue, B_new[MTEnum.ErrorTerms.es1r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2r].DataValue, B_new[MTEnum.ErrorTerms.es2r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es3r].DataValue, B_new[MTEnum.ErrorTerms.es3r].DataValue, tolerance);
                interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.esrr].DataValue, B_new[MTEnum.ErrorTerms.esrr].DataValue, tolerance);
            }
            catch
            {
                // The bare catch discards the original exception, so the message text is the only
                // information the caller receives. The message names interp_12T and not this
                // method.
                throw new CalException("BaseCal.interp_12T: Problem");
            }
        }


        /// <summary>
        /// Carries over only the three terms of one port, ed, es and erf with suffix 1 for Port1 or
        /// suffix 2 for Port2, leaving every other term in B_new untouched. The port test uses
        /// equality, so any calPort value other than exactly Port1 or Port2 matches neither branch,
        /// and the method returns without doing anything.
        /// </summary>
        protected virtual void interp_1P(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance, MTEnum.CalPortBit calPort)
        {
            try
            {
                // interp_rev0 is an instance field read on every call, so flipping it between
                // calls changes which helper the next call uses. Both branches handle the same
                // terms in the same order.
                if (interp_rev0)
                {
                    // Example: calPort Port1 with interp_rev0 true resamples ed1, es1 and erf1
                    // through interpSplineBuckets. The Port2 terms ed2, es2 and erf2 in B_new keep
                    // whatever they held before.
                    if (calPort == MTEnum.CalPortBit.Port1)
                    {
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    }
                    else if (calPort == MTEnum.CalPortBit.Port2)
                    {
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                        interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    }
                }
                else
                {
                    // This branch is the same port selection as above, but each call goes to
                    // interpSplineBuckets_rev1.
                    if (calPort == MTEnum.CalPortBit.Port1)
                    {
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    }
                    else if (calPort == MTEnum.CalPortBit.Port2)
                    {
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    }
                }
            }
            catch
            {
                // Any exception from either helper or from a term lookup is replaced here, so
                // callers only ever see a CalException from this method.
                throw new CalException("BaseCal.interp_1P: Problem");
            }
        }

        /// <summary>
        /// Carries over twelve terms in two groups of six: first the suffix-1 set (ed1, es1, erf1)
        /// with etmr, elf2 and etr, then the suffix-2 set (ed2, es2, erf2) with etm1, elf1 and et1.
        /// Each group is exactly what interp_1P2PFwd and interp_1P2PRev handle, except that here
        /// elf2 and elf1 are interpolated from A_original instead of zero-filled.
        /// </summary>
        private void interp_12T(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            try
            {
                // Both branches list the same twelve terms in the same order and differ only in
                // the helper, so adding a term means adding it to both branches.
                if (interp_rev0)
                {
                    // This is the forward group: the Port1 terms followed by etmr, elf2 and etr,
                    // the same set interp_1P2PFwd uses.
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etmr].DataValue, B_new[MTEnum.ErrorTerms.etmr].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf2].DataValue, B_new[MTEnum.ErrorTerms.elf2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etr].DataValue, B_new[MTEnum.ErrorTerms.etr].DataValue, tolerance);
                    // This is the reverse group: the Port2 terms followed by etm1, elf1 and et1,
                    // the same set interp_1P2PRev uses.
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm1].DataValue, B_new[MTEnum.ErrorTerms.etm1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf1].DataValue, B_new[MTEnum.ErrorTerms.elf1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1].DataValue, B_new[MTEnum.ErrorTerms.et1].DataValue, tolerance);
                }
                else
                {
                    // This is the same twelve-term sequence routed through
                    // interpSplineBuckets_rev1.
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etmr].DataValue, B_new[MTEnum.ErrorTerms.etmr].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf2].DataValue, B_new[MTEnum.ErrorTerms.elf2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etr].DataValue, B_new[MTEnum.ErrorTerms.etr].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm1].DataValue, B_new[MTEnum.ErrorTerms.etm1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.elf1].DataValue, B_new[MTEnum.ErrorTerms.elf1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1].DataValue, B_new[MTEnum.ErrorTerms.et1].DataValue, tolerance);
                }
            }
            catch
            {
                // Any failure in either branch ends up as this one CalException, with no
                // indication of which term failed.
                throw new CalException("BaseCal.interp_12T: Problem");
            }
        }


        /// <summary>
        /// Handles the forward half of the twelve-term set. ed1, es1, erf1, etmr and etr are
        /// interpolated, while elf2 is overwritten with zeros from B_new's own storage, so
        /// A_original's elf2 data is never read. Terms of the reverse half in B_new are not
        /// touched.
        /// </summary>
        private void interp_1P2PFwd(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            try
            {
                // In both branches the zero fill sits at the same position, between etmr and etr.
                // Because each step is independent, its position only decides which terms are
                // already written if a later call throws.
                if (interp_rev0)
                {
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etmr].DataValue, B_new[MTEnum.ErrorTerms.etmr].DataValue, tolerance);
                    // interpFill receives only B_new's elf2 data and a zero value, with no
                    // frequency lists. This means the fill does not depend on the length of
                    // A_original or on the tolerance.
                    interpFill(B_new[MTEnum.ErrorTerms.elf2].DataValue, 0.0F);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etr].DataValue, B_new[MTEnum.ErrorTerms.etr].DataValue, tolerance);
                }
                else
                {
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed1].DataValue, B_new[MTEnum.ErrorTerms.ed1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es1].DataValue, B_new[MTEnum.ErrorTerms.es1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf1].DataValue, B_new[MTEnum.ErrorTerms.erf1].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etmr].DataValue, B_new[MTEnum.ErrorTerms.etmr].DataValue, tolerance);
                    // This is the same zero fill as in the other branch. The fill does not depend
                    // on interp_rev0, only on the direction this method handles.
                    interpFill(B_new[MTEnum.ErrorTerms.elf2].DataValue, 0.0F);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etr].DataValue, B_new[MTEnum.ErrorTerms.etr].DataValue, tolerance);
                }
            }
            catch
            {
                // A failure in the fill or in any interpolation step is reported under this
                // method's name, with the original exception dropped.
                throw new CalException("BaseCal.interp_1P2PFwd: Problem");
            }
        }


        /// <summary>
        /// Mirror of interp_1P2PFwd for the reverse half. ed2, es2, erf2, etm1 and et1 are
        /// interpolated, and elf1 is overwritten with zeros. The forward-half terms in B_new,
        /// including elf2, keep their previous contents.
        /// </summary>
        private void interp_1P2PRev(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            try
            {
                // As in the other methods, interp_rev0 only picks the helper. Both branches touch
                // the same six terms in the same order.
                if (interp_rev0)
                {
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm1].DataValue, B_new[MTEnum.ErrorTerms.etm1].DataValue, tolerance);
                    // elf1 is the counterpart of the elf2 fill in the forward method. It is zeroed
                    // in B_new, and A_original's elf1 is ignored.
                    interpFill(B_new[MTEnum.ErrorTerms.elf1].DataValue, 0.0F);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1].DataValue, B_new[MTEnum.ErrorTerms.et1].DataValue, tolerance);
                }
                else
                {
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.ed2].DataValue, B_new[MTEnum.ErrorTerms.ed2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.es2].DataValue, B_new[MTEnum.ErrorTerms.es2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.erf2].DataValue, B_new[MTEnum.ErrorTerms.erf2].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.etm1].DataValue, B_new[MTEnum.ErrorTerms.etm1].DataValue, tolerance);
                    // This is the same zero fill on the interpSplineBuckets_rev1 path, so the term
                    // ends up zero whichever helper is chosen.
                    interpFill(B_new[MTEnum.ErrorTerms.elf1].DataValue, 0.0F);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.et1].DataValue, B_new[MTEnum.ErrorTerms.et1].DataValue, tolerance);
                }
            }
            catch
            {
                // Terms already processed before a failure stay written in B_new. Only this
                // CalException reaches the caller.
                throw new CalException("BaseCal.interp_1P2PRev: Problem");
            }
        }
    }
}
