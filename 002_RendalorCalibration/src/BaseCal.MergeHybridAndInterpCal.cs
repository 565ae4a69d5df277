/*
 * Moves calibration error terms between coefficient collections and this calibration, and
 * re-samples an existing calibration onto new frequencies. LoadHybridCal picks a set of terms by
 * cal type and port selection and pulls each one in through copyTermIn. For the two-port hybrid
 * types it also adds the pair's two transmission terms to the shared doneTermsTS collection.
 * MergeCal passes three collections to MergeFreqs. PerformInterpCal runs InterpFreqs, which
 * prepares spline buckets from the original frequency list and then dispatches on ErrorModel, and
 * afterwards hands every original and interpolated term to writeNEStandard under an "A" or "B"
 * prefixed name.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region Methods
        /// <summary>
        /// Each copy is done by copyTermIn with a source name, the target ErrorTerms slot and the
        /// collection A. If myType is none of the four hybrid types, or myPort matches no branch,
        /// nothing is copied and no error is raised.
        /// </summary>
        public void LoadHybridCal(IRFCalCoefficientCollection A, CalType myType, CalPortBit myPort)
        {
            // One-port hybrid types take three terms for one port. myPort is compared by exact
            // equality, so it must be a single bit: a combined mask such as Port1|Port2 matches no
            // branch here and copies nothing.
            if (myType == CalType.Hybrid4T1P || myType == CalType.Hybrid4T1PL)
            {
                if (myPort == CalPortBit.Port1)
                {
                    // Ports 1 and 2 read their terms under the names OC1–OC3 and OC7–OC9. Ports 3
                    // and 4 use names that spell the term itself, such as ED3.
                    this.copyTermIn("OC1", ErrorTerms.Ed1, A);
                    this.copyTermIn("OC2", ErrorTerms.Ep1s, A);
                    this.copyTermIn("OC3", ErrorTerms.Et11, A);
                }
                else if (myPort == CalPortBit.Port2)
                {
                    this.copyTermIn("OC7", ErrorTerms.Ed2, A);
                    this.copyTermIn("OC8", ErrorTerms.Ep2s, A);
                    this.copyTermIn("OC9", ErrorTerms.Et22, A);
                }
                else if (myPort == CalPortBit.Port3)
                {
                    this.copyTermIn("ED3", ErrorTerms.Ed3, A);
                    this.copyTermIn("EP3S", ErrorTerms.Ep3s, A);
                    this.copyTermIn("ET33", ErrorTerms.Et33, A);
                }
                else if (myPort == CalPortBit.Port4)
                {
                    this.copyTermIn("ED4", ErrorTerms.Ed4, A);
                    this.copyTermIn("EP4S", ErrorTerms.Ep4s, A);
                    this.copyTermIn("ET44", ErrorTerms.Et44, A);
                }
            }
            else if (myType == CalType.Hybrid12T3P || myType == CalType.Hybrid12T3PL)
            {
                // Three-port hybrid types need myPort to be exactly the OR of two port bits. For
                // example, Port1|Port3 selects the second branch, while a single bit or a
                // three-bit mask selects none. Each pair copies twelve terms: three per port, plus
                // one load, one transmission and one cross term in each direction.
                if (myPort == (CalPortBit.Port1 | CalPortBit.Port2))
                {
                    // The Port1|Port2 pair uses the same OC names as the one-port branch for its
                    // port-1 and port-2 terms, while the other pairs use ED/EP/ET names.
                    this.copyTermIn("OC1", ErrorTerms.Ed1, A);
                    this.copyTermIn("OC2", ErrorTerms.Ep1s, A);
                    this.copyTermIn("OC3", ErrorTerms.Et11, A);
                    this.copyTermIn("EP2L", ErrorTerms.Ep2l, A);
                    this.copyTermIn("ET21", ErrorTerms.Et21, A);
                    this.copyTermIn("EX21", ErrorTerms.Ex21, A);
                    this.copyTermIn("OC7", ErrorTerms.Ed2, A);
                    this.copyTermIn("OC8", ErrorTerms.Ep2s, A);
                    this.copyTermIn("OC9", ErrorTerms.Et22, A);
                    this.copyTermIn("EP1L", ErrorTerms.Ep1l, A);
                    this.copyTermIn("ET12", ErrorTerms.Et12, A);
                    this.copyTermIn("EX12", ErrorTerms.Ex12, A);
                    // Only the two transmission terms of the loaded pair go into doneTermsTS. This
                    // collection is a field, so it persists across calls, and entries from earlier
                    // calls stay in it.
                    doneTermsTS.Add(ErrorTerms.Et12);
                    doneTermsTS.Add(ErrorTerms.Et21);
                }
                else if (myPort == (CalPortBit.Port1 | CalPortBit.Port3))
                {
                    this.copyTermIn("ED1", ErrorTerms.Ed1, A);
                    this.copyTermIn("EP1S", ErrorTerms.Ep1s, A);
                    this.copyTermIn("ET11", ErrorTerms.Et11, A);
                    this.copyTermIn("EP1L", ErrorTerms.Ep1l, A);
                    this.copyTermIn("ET31", ErrorTerms.Et31, A);
                    this.copyTermIn("EX31", ErrorTerms.Ex31, A);
                    this.copyTermIn("ED3", ErrorTerms.Ed3, A);
                    this.copyTermIn("EP3S", ErrorTerms.Ep3s, A);
                    this.copyTermIn("ET33", ErrorTerms.Et33, A);
                    this.copyTermIn("EP3L", ErrorTerms.Ep3l, A);
                    this.copyTermIn("ET13", ErrorTerms.Et13, A);
                    this.copyTermIn("EX13", ErrorTerms.Ex13, A);
                    // For every pair, both directions of transmission are added to doneTermsTS,
                    // lower-numbered destination first.
                    doneTermsTS.Add(ErrorTerms.Et13); doneTermsTS.Add(ErrorTerms.Et31);
                }
                else if (myPort == (CalPortBit.Port1 | CalPortBit.Port4))
                {
                    this.copyTermIn("ED1", ErrorTerms.Ed1, A);
                    this.copyTermIn("EP1S", ErrorTerms.Ep1s, A);
                    this.copyTermIn("ET11", ErrorTerms.Et11, A);
                    this.copyTermIn("EP1L", ErrorTerms.Ep1l, A);
                    this.copyTermIn("ET41", ErrorTerms.Et41, A);
                    this.copyTermIn("EX41", ErrorTerms.Ex41, A);
                    this.copyTermIn("ED4", ErrorTerms.Ed4, A);
                    this.copyTermIn("EP4S", ErrorTerms.Ep4s, A);
                    this.copyTermIn("ET44", ErrorTerms.Et44, A);
                    this.copyTermIn("EP4L", ErrorTerms.Ep4l, A);
                    this.copyTermIn("ET14", ErrorTerms.Et14, A);
                    this.copyTermIn("EX14", ErrorTerms.Ex14, A);
                    doneTermsTS.Add(ErrorTerms.Et14); doneTermsTS.Add(ErrorTerms.Et41);
                }
                else if (myPort == (CalPortBit.Port2 | CalPortBit.Port3))
                {
                    this.copyTermIn("ED2", ErrorTerms.Ed2, A);
                    this.copyTermIn("EP2S", ErrorTerms.Ep2s, A);
                    this.copyTermIn("ET22", ErrorTerms.Et22, A);
                    this.copyTermIn("EP2L", ErrorTerms.Ep2l, A);
                    this.copyTermIn("ET32", ErrorTerms.Et32, A);
                    this.copyTermIn("EX32", ErrorTerms.Ex32, A);
                    this.copyTermIn("ED3", ErrorTerms.Ed3, A);
                    this.copyTermIn("EP3S", ErrorTerms.Ep3s, A);
                    this.copyTermIn("ET33", ErrorTerms.Et33, A);
                    this.copyTermIn("EP3L", ErrorTerms.Ep3l, A);
                    this.copyTermIn("ET23", ErrorTerms.Et23, A);
                    this.copyTermIn("EX23", ErrorTerms.Ex23, A);
                    doneTermsTS.Add(ErrorTerms.Et23); doneTermsTS.Add(ErrorTerms.Et32);
                }
                else if (myPort == (CalPortBit.Port2 | CalPortBit.Port4))
                {
                    this.copyTermIn("ED2", ErrorTerms.Ed2, A);
                    this.copyTermIn("EP2S", ErrorTerms.Ep2s, A);
                    this.copyTermIn("ET22", ErrorTerms.Et22, A);
                    this.copyTermIn("EP2L", ErrorTerms.Ep2l, A);
                    this.copyTermIn("ET42", ErrorTerms.Et42, A);
                    this.copyTermIn("EX42", ErrorTerms.Ex42, A);
                    this.copyTermIn("ED4", ErrorTerms.Ed4, A);
                    this.copyTermIn("EP4S", ErrorTerms.Ep4s, A);
                    this.copyTermIn("ET44", ErrorTerms.Et44, A);
                    this.copyTermIn("EP4L", ErrorTerms.Ep4l, A);
                    this.copyTermIn("ET24", ErrorTerms.Et24, A);
                    this.copyTermIn("EX24", ErrorTerms.Ex24, A);
                    doneTermsTS.Add(ErrorTerms.Et24); doneTermsTS.Add(ErrorTerms.Et42);
                }
                else if (myPort == (CalPortBit.Port3 | CalPortBit.Port4))
                {
                    this.copyTermIn("ED3", ErrorTerms.Ed3, A);
                    this.copyTermIn("EP3S", ErrorTerms.Ep3s, A);
                    this.copyTermIn("ET33", ErrorTerms.Et33, A);
                    this.copyTermIn("EP3L", ErrorTerms.Ep3l, A);
                    this.copyTermIn("ET43", ErrorTerms.Et43, A);
                    this.copyTermIn("EX43", ErrorTerms.Ex43, A);
                    this.copyTermIn("ED4", ErrorTerms.Ed4, A);
                    this.copyTermIn("EP4S", ErrorTerms.Ep4s, A);
                    this.copyTermIn("ET44", ErrorTerms.Et44, A);
                    this.copyTermIn("EP4L", ErrorTerms.Ep4l, A);
                    this.copyTermIn("ET34", ErrorTerms.Et34, A);
                    this.copyTermIn("EX34", ErrorTerms.Ex34, A);
                    doneTermsTS.Add(ErrorTerms.Et34); doneTermsTS.Add(ErrorTerms.Et43);
                }
            }
        }

        /// <summary>
        /// Forwards the three collections unchanged to MergeFreqs, with G fixed at 0. What G
        /// controls is defined in MergeFreqs.
        /// </summary>
        public void MergeCal(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C)
        {
            // Zero is passed as the weighting argument on every call. Callers of MergeCal cannot
            // change it.
            double G = 0;
            this.MergeFreqs(A, B, C, G);
        }

        /// <summary>
        /// Interpolation runs first, so the B_new values written afterwards are whatever the interp
        /// routines left in B_new. Every term is then passed to writeNEStandard with its own
        /// collection's FrequencyList, together with a name made of "A" or "B" and the term name.
        /// Each name is paired with the slot of the same name: AET21 carries Et21, not Et12. The 24
        /// two-port writes happen for any port count. Overrides replace the whole sequence unless
        /// they call the base method.
        /// </summary>
        public virtual void PerformInterpCal(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new)
        {
            this.InterpFreqs(A_original, B_new);
            // The twelve port-1/port-2 terms of the original collection are written in a fixed
            // order: directivity-style slots, source, tracking, transmission, load and cross.
            this.writeNEStandard("AED1", A_original[ErrorTerms.Ed1].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AED2", A_original[ErrorTerms.Ed2].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEP1S", A_original[ErrorTerms.Ep1s].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEP2S", A_original[ErrorTerms.Ep2s].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AET11", A_original[ErrorTerms.Et11].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AET22", A_original[ErrorTerms.Et22].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AET21", A_original[ErrorTerms.Et21].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AET12", A_original[ErrorTerms.Et12].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEP2L", A_original[ErrorTerms.Ep2l].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEP1L", A_original[ErrorTerms.Ep1l].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEX12", A_original[ErrorTerms.Ex12].DataValue, A_original.FrequencyList);
            this.writeNEStandard("AEX21", A_original[ErrorTerms.Ex21].DataValue, A_original.FrequencyList);
            // The same twelve terms are written again from B_new, in the same order as the A
            // block.
            this.writeNEStandard("BED1", B_new[ErrorTerms.Ed1].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BED2", B_new[ErrorTerms.Ed2].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEP1S", B_new[ErrorTerms.Ep1s].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEP2S", B_new[ErrorTerms.Ep2s].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BET11", B_new[ErrorTerms.Et11].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BET22", B_new[ErrorTerms.Et22].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BET21", B_new[ErrorTerms.Et21].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BET12", B_new[ErrorTerms.Et12].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEP2L", B_new[ErrorTerms.Ep2l].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEP1L", B_new[ErrorTerms.Ep1l].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEX12", B_new[ErrorTerms.Ex12].DataValue, B_new.FrequencyList);
            this.writeNEStandard("BEX21", B_new[ErrorTerms.Ex21].DataValue, B_new.FrequencyList);
            // Only a port count of exactly 4 adds the port-3/port-4 terms. Any other value,
            // including 3, writes just the 24 terms above. This block adds 18 terms per
            // collection: Ed, Ep-source, Et-reflection and Ep-load for ports 3 and 4, plus all ten
            // remaining cross-port transmission terms. No Ex terms for ports 3 or 4 are written.
            if (this.NPorts == 4)
            {
                this.writeNEStandard("AED3", A_original[ErrorTerms.Ed3].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AED4", A_original[ErrorTerms.Ed4].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AEP3S", A_original[ErrorTerms.Ep3s].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AEP4S", A_original[ErrorTerms.Ep4s].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET33", A_original[ErrorTerms.Et33].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET44", A_original[ErrorTerms.Et44].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET31", A_original[ErrorTerms.Et31].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET13", A_original[ErrorTerms.Et13].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET41", A_original[ErrorTerms.Et41].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET14", A_original[ErrorTerms.Et14].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET32", A_original[ErrorTerms.Et32].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET23", A_original[ErrorTerms.Et23].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET42", A_original[ErrorTerms.Et42].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET24", A_original[ErrorTerms.Et24].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET43", A_original[ErrorTerms.Et43].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AET34", A_original[ErrorTerms.Et34].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AEP3L", A_original[ErrorTerms.Ep3l].DataValue, A_original.FrequencyList);
                this.writeNEStandard("AEP4L", A_original[ErrorTerms.Ep4l].DataValue, A_original.FrequencyList);
                // The B_new block mirrors the A block above term for term, so the two can be
                // compared name by name.
                this.writeNEStandard("BED3", B_new[ErrorTerms.Ed3].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BED4", B_new[ErrorTerms.Ed4].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BEP3S", B_new[ErrorTerms.Ep3s].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BEP4S", B_new[ErrorTerms.Ep4s].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET33", B_new[ErrorTerms.Et33].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET44", B_new[ErrorTerms.Et44].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET31", B_new[ErrorTerms.Et31].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET13", B_new[ErrorTerms.Et13].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET41", B_new[ErrorTerms.Et41].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET14", B_new[ErrorTerms.Et14].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET32", B_new[ErrorTerms.Et32].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET23", B_new[ErrorTerms.Et23].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET42", B_new[ErrorTerms.Et42].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET24", B_new[ErrorTerms.Et24].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET43", B_new[ErrorTerms.Et43].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BET34", B_new[ErrorTerms.Et34].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BEP3L", B_new[ErrorTerms.Ep3l].DataValue, B_new.FrequencyList);
                this.writeNEStandard("BEP4L", B_new[ErrorTerms.Ep4l].DataValue, B_new.FrequencyList);
            }
        }


        /// <summary>
        /// Builds spline buckets from the original frequencies, then calls the interpolation
        /// routine that matches ErrorModel. Each routine receives A_original, B_new and the factor
        /// G. When ErrorModel matches no case, only the bucket step runs and B_new is left as it
        /// was.
        /// </summary>
        protected void InterpFreqs(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new)
        {
            try
            {
                System.DateTime t0;
                System.DateTime t1;
                double G = 1; double dt; t0 = System.DateTime.Now;
                // The initial G of 1 is overwritten before any use, so every routine below
                // receives 0.05.
                G = 0.05;
                // The buckets come from A_original's frequency list and are built once per call,
                // before the switch. Every interp routine therefore runs after the buckets exist,
                // and the step runs even for models with no case below.
                interpSplineFreqBuckets(A_original.FrequencyList);
                // Hybrid12T3PL is grouped with the 40-term routine, while Hybrid12T3P uses
                // interp_12T, so the "L" variant changes which routine runs.
                switch (ErrorModel)
                {
                    case CalType.Hybrid4T3P:
                    case CalType.Hybrid4T3PL:
                    case CalType.Hybrid12T3PL:
                    case CalType.Hybrid4T1PL:
                    case CalType.SPARAM12T:
                    case CalType.SPARAM12T3P:
                    case CalType.SPARAM13T:
                    case CalType.SPARAM16TC3:
                        this.interp_40T(A_original, B_new, G);
                        break;
                    case CalType.Hybrid12T3P:
                        interp_12T(A_original, B_new, G);
                        break;
                    case CalType.Hybrid4T1P:
                        // CalPort is checked against single-bit values. If it equals neither Port1
                        // nor Port2 (for example Port3, or both bits set), this model interpolates
                        // nothing.
                        if ((CalPort.IsEqual((ushort)CalPortBit.Port1)))
                        {
                            interp_1P(A_original, B_new, G, CalPortBit.Port1);
                        }
                        else if ((CalPort.IsEqual((ushort)CalPortBit.Port2)))
                        {
                            interp_1P(A_original, B_new, G, CalPortBit.Port2);
                        }
                        break;
                    // Both ports are interpolated, port 1 before port 2, whatever CalPort holds.
                    case CalType.RFCONV4P:
                        this.interp_1P(A_original, B_new, G, CalPortBit.Port1);
                        this.interp_1P(A_original, B_new, G, CalPortBit.Port2);
                        break;
                    // The forward-only transfer variant uses only the forward routine. The
                    // reverse-only variant below uses only the reverse routine.
                    case CalType.SPARAM22TRFWDTF:
                        this.interp_TFRFwd(A_original, B_new, G);
                        break;
                    case CalType.SPARAM22TTFRREV:
                        this.interp_TFRRev(A_original, B_new, G);
                        break;
                    // Both 2P8T variants, normal and reverse, use the same 12-term routine as
                    // Hybrid12T3P.
                    case CalType.SPARAM2P8TNORM:
                        interp_12T(A_original, B_new, G);
                        break;
                    case CalType.SPARAM2P8TREV:
                        interp_12T(A_original, B_new, G);
                        break;
                    // Full-port transfer runs the forward routine and then the reverse routine on
                    // the same B_new, so the reverse pass sees the forward pass's writes.
                    case CalType.SPARAMFULLPORTTFR:
                        this.interp_TFRFwd(A_original, B_new, G);
                        this.interp_TFRRev(A_original, B_new, G);
                        break;
                    // This is the same port selection as Hybrid4T1P: only an exact Port1 or Port2
                    // match interpolates anything.
                    case CalType.SPARAMMIXERV2P:
                        if ((CalPort.IsEqual((ushort)CalPortBit.Port1)))
                        {
                            interp_1P(A_original, B_new, G, CalPortBit.Port1);
                        }
                        else if (CalPort.IsEqual((ushort)CalPortBit.Port2))
                        {
                            interp_1P(A_original, B_new, G, CalPortBit.Port2);
                        }
                        break;
                    // This is the same as RFCONV4P: both ports are interpolated in fixed order,
                    // with no CalPort check.
                    case CalType.SPARAMMIXERV4P:
                        interp_1P(A_original, B_new, G, CalPortBit.Port1);
                        interp_1P(A_original, B_new, G, CalPortBit.Port2);
                        break;
                }
                t1 = System.DateTime.Now;
                TimeSpan ts; ts = t1.Subtract(t0);
                // Seconds and Milliseconds are TimeSpan components, not totals. For example, 2.345
                // s gives 2 + 345/1000 = 2.345.
                dt = (ts.Seconds + ts.Milliseconds / 1000.0);
            }
            catch
            {
                // Any exception from the bucket setup or the interp routines is replaced by a
                // CalException with this fixed message, so callers see one exception type. The
                // inner exception is not attached.
                throw new CalException("BaseCal.InterpFreqs: Problem");
            }
        }
        #endregion
    }
}
