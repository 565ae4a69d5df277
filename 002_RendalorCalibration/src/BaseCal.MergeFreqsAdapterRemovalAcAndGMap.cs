/*
 * Merges, resamples and remaps calibration error-term data held in IRFCalCoefficientCollection
 * objects, as part of BaseCal. MergeFreqs builds a combined frequency grid from two collections
 * and fills a third one point at a time through copyTermsfrom_to, which copies 12 terms, or 40
 * when NPorts is 4. AdapterRemoval_AC writes both input collections out through writeStandard and
 * then calls AdapterRemoval, with the argument order set by the adapter port. It then passes the
 * result to copyTermsIn and calls copyOCXtoMT. GMap picks one S-parameter list from four-port
 * data, with port indices permuted according to a port bit, and eigSQRT returns a square root of a
 * 2x2 complex matrix.
 */
#region

using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.LinearAlgebra;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System.Linq;

#endregion

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Resamples the FwdTrans and FwdMatch terms of A_original onto B_new's frequency list,
        /// writing into B_new's DataValue lists. The interp_rev0 field picks which of the two
        /// bucket-spline routines does the work, and both terms always go through the same routine.
        /// Any exception from either call is replaced by a CalException that carries only the
        /// method name, so the original exception's details are not passed on.
        /// </summary>
        protected virtual void interp_TFRFwd(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            try
            {
                if (interp_rev0)
                {
                    // Both calls use A_original's frequencies as the source grid and B_new's
                    // frequencies as the target grid, and they pass tolerance through unchanged.
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.FwdTrans].DataValue, B_new[MTEnum.ErrorTerms.FwdTrans].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.FwdMatch].DataValue, B_new[MTEnum.ErrorTerms.FwdMatch].DataValue, tolerance);
                }
                else
                {
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.FwdTrans].DataValue, B_new[MTEnum.ErrorTerms.FwdTrans].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.FwdMatch].DataValue, B_new[MTEnum.ErrorTerms.FwdMatch].DataValue, tolerance);
                }
            }
            catch
            {
                throw new CalException("BaseCal.interp_TFRFwd: Problem");
            }
        }
        /// <summary>
        /// Follows the same pattern as interp_TFRFwd, but the two terms resampled from A_original
        /// onto B_new are RevSwitchingErrorRho11 and RevReflectTrackRho22, with the same
        /// interp_rev0 switch and the same exception replacement.
        /// </summary>
        protected virtual void interp_TFRRev(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
        {
            try
            {
                if (interp_rev0)
                {
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue, B_new[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue, tolerance);
                    interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.RevReflectTrackRho22].DataValue, B_new[MTEnum.ErrorTerms.RevReflectTrackRho22].DataValue, tolerance);
                }
                else
                {
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue, B_new[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue, tolerance);
                    interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[MTEnum.ErrorTerms.RevReflectTrackRho22].DataValue, B_new[MTEnum.ErrorTerms.RevReflectTrackRho22].DataValue, tolerance);
                }
            }
            catch
            {
                throw new CalException("BaseCal.interp_TFRRev: Problem");
            }
        }

        /// <summary>
        /// Overwrites every existing element of toList with fcvFill in place. The count never
        /// changes, so an empty list stays empty and nothing is appended.
        /// </summary>
        public void interpFill(List<FloatComplex> toList, FloatComplex fcvFill)
        {
            int nCount = toList.Count;
            for (int ir = 0; ir < nCount; ir++)
            {
                toList[ir] = fcvFill;
            }
        }


        /// <summary>
        /// The merge is described by three parallel lists. FreqA holds the merged frequencies,
        /// aIndex holds a source flag per frequency (the value of iB, 0, for A and Mask, 1, for B),
        /// and bIndex holds the index of that frequency inside its source collection. C is then
        /// resized to the merged length and filled point by point. Any failure, such as an index
        /// past the end of a list, is rethrown as CalException.
        /// </summary>
        private void MergeFreqs(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double xfreq) 
        {
            // creates a Cal Collection C from a merge of Cals A and B.
            // if param xfreq < 1, it merges like normal (for the high band merge)
            // else, merge the two cals together ant that freq

            try
            {
                // iB is never changed in this method; it serves only as the flag value 0, meaning
                // take the point from A, while Mask (1) means take it from B.
                int iA = 0;
                int iB = 0;
                int Mask = 1;
                // FreqA is a new list built from A's frequencies, so inserting into it leaves
                // A.FrequencyList unchanged.
                List<double> FreqA = new List<double>(A.FrequencyList); // last freq from A should be first one from B
                List<int> aIndex = new List<int>(A.FrequencyList.Count);
                List<int> bIndex = new List<int>(A.FrequencyList.Count);
                // When xfreq is below 1, every A frequency is kept and B's frequencies are woven
                // in. When xfreq is 1 or more, A supplies the points at or below xfreq and B
                // supplies those above it.
                if (xfreq < 1){
                    // Mark up A for use all from A. Here everything in A is valid
                    for (int i = 0; i < A.FrequencyList.Count; i++)
                    {
                        // Every A point starts flagged as coming from A with its own index, so A's
                        // points survive in order and only B frequencies that are not already
                        // present get added.
                        aIndex.Add(iB);
                        bIndex.Add(i);
                    }
                    //  Add the freqs from B to A if needed
                    for (int iBidx = 0; iBidx < B.FrequencyList.Count; iBidx++)
                    {
                        // iA is not reset between B frequencies, so the scan only moves forward,
                        // and a correct merge relies on both frequency lists being ascending. The
                        // loop stops at the last FreqA entry. The comparison against FreqA[iA]
                        // runs before the bounds check, so an empty A throws here on the first B
                        // frequency. Example: A {1,2,3} and B {2.5,3,4} give FreqA {1,2,2.5,3,4},
                        // aIndex {0,0,1,0,1} and bIndex {0,1,0,2,2}.
                        while ((B.FrequencyList[iBidx] > FreqA[iA]) && (iA < FreqA.Count - 1))
                        {
                            iA++;
                        }
                        // A frequency present in both collections keeps A's data. The flag is set
                        // to the A value and no point is added, so B's value at that frequency is
                        // dropped.
                        if (B.FrequencyList[iBidx] == FreqA[iA])
                        {
                            // it's already in the list:
                            aIndex[iA] = iB;
                        }
                        else if (B.FrequencyList[iBidx] > FreqA[iA])
                        {
                            // This branch is reached only when the scan stopped at the last entry
                            // and the B frequency is still higher, so the new point goes on the
                            // end of all three lists.
                            FreqA.Add(B.FrequencyList[iBidx]);
                            aIndex.Add(Mask);
                            bIndex.Add(iBidx);
                        }
                        else if (B.FrequencyList[iBidx] < FreqA[iA])
                        {
                            // Inserting at iA places the B frequency just before the first larger
                            // entry and shifts the rest of all three lists together, keeping their
                            // indices aligned. iA now points at the inserted value, which the next
                            // larger B frequency will step past.
                            FreqA.Insert(iA, B.FrequencyList[iBidx]);
                            aIndex.Insert(iA, Mask);
                            bIndex.Insert(iA, iBidx);
                        }
                    }
                }
                else
                {
                    // add freqs from A to freqA where <= xfreq 
                    FreqA = new List<double>();
                    // FreqA is rebuilt from scratch here, and aIndex and bIndex start empty, so
                    // the three lists grow in step. Points are taken in list order without
                    // sorting, so the result is ascending only if both inputs are ascending. A
                    // frequency equal to xfreq comes from A only. Example: xfreq 3, A {1,2,3,4}
                    // and B {2.5,3.5,5} give {1,2,3,3.5,5}, with 1, 2 and 3 taken from A and 3.5
                    // and 5 taken from B.
                    for (int iAidx = 0; iAidx < A.FrequencyList.Count; iAidx++)
                    {
                        if( A.FrequencyList[iAidx] <= xfreq)
                        {
                            aIndex.Add(iB);
                            bIndex.Add(iAidx);
                            FreqA.Add(A.FrequencyList[iAidx]);
                        }
                    }
                    // add freqs from B to freqA where > xfreq 
                    for (int iBidx = 0; iBidx < B.FrequencyList.Count; iBidx++)
                    {
                        if (B.FrequencyList[iBidx] > xfreq)
                        {
                            aIndex.Add(Mask);
                            bIndex.Add(iBidx);
                            FreqA.Add(B.FrequencyList[iBidx]);
                        }
                    }
                }
                // resize the new cal collection from merged files.
                int nSize = FreqA.Count;
                // C is resized to the merged length before any point is written, because the loop
                // below writes C.FrequencyList and each term's DataValue by index rather than
                // appending to them.
                C.Resize(nSize);
                // now copy the terms:
                for (int i = 0; i < nSize; i++)
                {
                    C.FrequencyList[i] = FreqA[i];
                    // The flag picks the source collection and bIndex gives the point within it.
                    // The same output index i is used for the frequency and for every copied term,
                    // which keeps them aligned in C.
                    if (aIndex[i] == iB)
                    {
                        copyTermsfrom_to(bIndex[i], i, A, C);
                    }
                    else 
                    {
                        copyTermsfrom_to(bIndex[i], i, B, C);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.MergeFreqs: Problem");
            }
        }
        /// <summary>
        /// Copies one frequency point, from position fromindex in fromCol to position index in
        /// toCol, for each listed error term. The first 12 terms are always copied, and 28 more are
        /// copied when NPorts is 4, for 40 in all. Terms not listed here are left as they were in
        /// toCol.
        /// </summary>
        private void copyTermsfrom_to(int fromindex, int index, IRFCalCoefficientCollection fromCol, IRFCalCoefficientCollection toCol)
        {
                                //4port unless merged where it's 12
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdDirectivity             , fromCol, toCol);//0,    // Fwd Port Directivity               Dff                    EDF(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdSourceMatch             , fromCol, toCol);//1,    // Fwd Port Match                     Dfs                    EXF(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdReflectTrack            , fromCol, toCol);//2,    // Fwd Port Reflectance Tracking      Rf = Sr/R              ERF(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdTrans                   , fromCol, toCol);//3,    // Fwd Port Transmission Tracking     Pf  =Fwd/Rfwd @ S21T   ETF(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevDirectivity             , fromCol, toCol);//4,    // Rev Port Directivity               Err                    EDR(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevSourceMatch             , fromCol, toCol);//5,    // Rev Port Match                     Ers                    EXR(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevReflectTrack            , fromCol, toCol);//6,    // Rev Port Reflectance Tracking      Rr = Sr/Fwd R          ERR(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevTrans                   , fromCol, toCol);//7,    // Rev Port Transmission Tracking     Pr = Rev/R@S12T        ETR(1, *)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdSwitchingErrorRho11     , fromCol, toCol);//8,    // Port1 Switching Term               C11                    rho11(1, 1)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevSwitchingErrorRho11     , fromCol, toCol);//9,    // Port2 Switching Term               C22                    rho11(2, 2)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.FwdReflectTrackRho22       , fromCol, toCol);//10,   // Port1 Reflectance Tracking         D22 = (Fwd R/Sf)       rho22(1, 2)
            copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.RevReflectTrackRho22       , fromCol, toCol);//11,   // Port2 Reflectance Tracking         B22=(Rev R/Sr)         rho22(2, 2)
            if (NPorts == 4)
            {   //total 40 Error terms.
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdDirectivity        , fromCol, toCol);//12,               // Port 3 Fwd Port Directivity
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdDirectivity        , fromCol, toCol);//24,               // Port 4 Fwd Port Directivity
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdSourceMatch        , fromCol, toCol);//19,               // Port 3 Fwd Port Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdSourceMatch        , fromCol, toCol);//33,               // Port 4 Fwd Port Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdReflectTrack       , fromCol, toCol);//17,               // Port 3 Fwd Port Reflectance Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdReflectTrack       , fromCol, toCol);//31,               // Port 4 Fwd Port Reflectance Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdTrans              , fromCol, toCol);//18,               // Port 3 Fwd Port Transmission Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdTrans              , fromCol, toCol);//32,               // Port 4 Fwd Port Transmission Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevDirectivity        , fromCol, toCol);//13,               // Port 3 Rev Port Directivity
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevDirectivity        , fromCol, toCol);//20,               // Port 4 Rev Port Directivity
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevSourceMatch        , fromCol, toCol);//15,               // Port 3 Rev Port Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevSourceMatch        , fromCol, toCol);//22,               // Port 4 Rev Port Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevReflectTrack       , fromCol, toCol);//26,               // Port 3 Rev Port Reflectance Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevReflectTrack       , fromCol, toCol);//37,               // Port 4 Rev Port Reflectance Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevTrans              , fromCol, toCol);//25,               // Port 3 Rev Port Transmission Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevTrans              , fromCol, toCol);//34,               // Port 4 Rev Port Transmission Tracking
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdSwitchingErrorRho11, fromCol, toCol);//14,               // Port 3 Switch Term
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdSwitchingErrorRho11, fromCol, toCol);//21,               // Port 4 Switch Term
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdReflectTrackRho22  , fromCol, toCol);//16,               // Port 3 Fwd Refl Track
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdReflectTrackRho22  , fromCol, toCol);//23,               // Port 4 Fwd Refl Track
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3FwdSourceMatchRho22   , fromCol, toCol);//28,               // Port 3 Fwd Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4FwdSourceMatchRho22   , fromCol, toCol);//38,               // Port 4 Fwd Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevSwitchingRho22     , fromCol, toCol);//27,               // Port 3 RevSwitch Term
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevSwitchingRho22     , fromCol, toCol);//35,               // Port 4 RevSwitch Term
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevReflectTrackRho22 , fromCol, toCol);//30,               // Port 3 RevRefl Track
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevReflectTrackRho22 , fromCol, toCol);//39,               // Port 4 RevRefl Track
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port3RevSourceMatchRho22   , fromCol, toCol);//29,               // Port 3 Rev Source Match
                copyTermfrom_to(fromindex, index, MTEnum.ErrorTerms.Port4RevSourceMatchRho22   , fromCol, toCol);//36,               // Port 4 Rev Source Match
            }
        }
        /// <summary>
        /// Copies a single complex value of one error term between collections. Both indices must
        /// already be valid in their DataValue lists, because nothing is added or resized here.
        /// </summary>
        private void copyTermfrom_to(int fromindex, int index, AC_MiddleTierPublic.MTEnum.ErrorTerms errorTerm, IRFCalCoefficientCollection fromCol, IRFCalCoefficientCollection toCol)
        {
            toCol[errorTerm].DataValue[index] = fromCol[errorTerm].DataValue[fromindex];
        }
        /// <summary>
        /// public routine called from Algo_Interface3 to change 
        /// old C++ native layer to the new C# window 7 layer. 
        /// </summary>
        public void AdapterRemoval_AC(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double adapterLength, MTEnum.AdaptorPortSelEnum adaptorPort)
        {
            // dump to the AC1 in the manner of the Type tool.
            writeStandard("AED1", A[MTEnum.ErrorTerms.FwdDirectivity].DataValue);
            // All the writes happen before the port check below. As a result, the A-prefixed
            // labels always hold terms from the A argument and the B-prefixed labels hold terms
            // from the B argument, whichever order AdapterRemoval later receives them in.
            writeStandard("AED2", A[MTEnum.ErrorTerms.RevReflectTrack].DataValue);
            writeStandard("AEP1S", A[MTEnum.ErrorTerms.FwdSourceMatch].DataValue);
            writeStandard("AEP2S", A[MTEnum.ErrorTerms.RevTrans].DataValue);
            writeStandard("AET11", A[MTEnum.ErrorTerms.FwdReflectTrack].DataValue);
            writeStandard("AET22", A[MTEnum.ErrorTerms.FwdSwitchingErrorRho11].DataValue);
            writeStandard("AET21", A[MTEnum.ErrorTerms.FwdTrans].DataValue);
            writeStandard("AET12", A[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue);
            writeStandard("AEP2L", A[MTEnum.ErrorTerms.RevDirectivity].DataValue);
            writeStandard("AEP1L", A[MTEnum.ErrorTerms.FwdReflectTrackRho22].DataValue);

            writeStandard("BED1", B[MTEnum.ErrorTerms.FwdDirectivity].DataValue);
            writeStandard("BED2", B[MTEnum.ErrorTerms.RevReflectTrack].DataValue);
            writeStandard("BEP1S", B[MTEnum.ErrorTerms.FwdSourceMatch].DataValue);
            writeStandard("BEP2S", B[MTEnum.ErrorTerms.RevTrans].DataValue);
            writeStandard("BET11", B[MTEnum.ErrorTerms.FwdReflectTrack].DataValue);
            writeStandard("BET22", B[MTEnum.ErrorTerms.FwdSwitchingErrorRho11].DataValue);
            writeStandard("BET21", B[MTEnum.ErrorTerms.FwdTrans].DataValue);
            writeStandard("BET12", B[MTEnum.ErrorTerms.RevSwitchingErrorRho11].DataValue);
            writeStandard("BEP2L", B[MTEnum.ErrorTerms.RevDirectivity].DataValue);
            writeStandard("BEP1L", B[MTEnum.ErrorTerms.FwdReflectTrackRho22].DataValue);

            // When the adapter is on Port1, the two collections are swapped and the port is
            // rewritten to Port2, so this branch always reaches AdapterRemoval with Port2. Any
            // other port value passes A and B through in their given order with the port
            // unchanged.
            if (adaptorPort == MTEnum.AdaptorPortSelEnum.Port1)
            {
                // reverse Adapters and call the AdapterRemoval
                // A is supposed to be unknown
                adaptorPort = MTEnum.AdaptorPortSelEnum.Port2;
                AdapterRemoval(B, A, C, adapterLength, adaptorPort);
            }
            else
            {
                AdapterRemoval(A, B, C, adapterLength, adaptorPort);
            }
            // now need to move data to and from C++ and CSharp boundary
            copyTermsIn(C);
            // copyTermsIn receives C only after AdapterRemoval has produced it, and copyOCXtoMT is
            // called last, after that step.
            copyOCXtoMT();

        }
        /// <summary>
        /// sorts the index values according to the sorted values
        /// </summary>
        private void IndexSort(DoubleVector delta, DoubleVector sortDelta, List<int> IndexArr)
        {
            // For each sortDelta value in order, appends the first index j of delta that holds an
            // equal value and is not already in IndexArr, so IndexArr[k] becomes the position in
            // delta of the k-th sorted value. The Contains check makes repeated values map to
            // distinct positions. Example: delta {3,1,3} and sortDelta {1,3,3} give {1,0,2}.
            // Matching uses exact double equality, so a value with no equal entry adds nothing.
            // Indices already in IndexArr on entry are skipped.
            for (int i = 0; i < sortDelta.Length; i++)
            {
                for (int j = 0; j < delta.Length; j++)
                {
                    if (delta[j] == sortDelta[i])
                    {
                        if (!IndexArr.Contains(j))
                        {
                            IndexArr.Add(j);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the list from myS4P_out for the requested S-parameter after renumbering ports by
        /// PortA. Bit5 maps every S-parameter to itself. Bit3 swaps ports 2 and 3, so S12 gives
        /// S13, S21 gives S31 and S22 gives S33, while ports 1 and 4 stay put. Bit9 swaps ports 3
        /// and 4, so S13 gives S14, S31 gives S41 and S33 gives S44, while ports 1 and 2 stay put.
        /// </summary>
        private List<FloatComplex> GMap(MTEnum.CalPortBit PortA, IS4PData myS4P_out, MTEnum.SparamSXPEnum sparamSXPEnum)
        {
            // S11 is the fallback. A PortA other than the three bits handled below, or an
            // S-parameter value outside the sixteen cases, returns this list.
            List<FloatComplex> lsDataIn = myS4P_out.S11;
            switch (sparamSXPEnum)            
            {
                case MTEnum.SparamSXPEnum.S11:
                    if(PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S11;
                    }
                    else if(PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S11;
                    }
                    else if(PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S11;
                    }
                    break;
                // Example of the remapping: a request for S12 returns S13 under Bit3, because port
                // 2 becomes port 3, and returns S12 under Bit5 and Bit9, where port 2 keeps its
                // number.
                case MTEnum.SparamSXPEnum.S12:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S12;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S13;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S12;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S13:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S13;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S12;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S14;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S14:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S14;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S14;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S13;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S21:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S21;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S31;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S21;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S22:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S22;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S33;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S22;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S23:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S23;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S32;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S24;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S24:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S24;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S34;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S23;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S31:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S31;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S21;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S41;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S32:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S32;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S23;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S42;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S33:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S33;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S22;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S44;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S34:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S34;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S24;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S43;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S41:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S41;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S41;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S31;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S42:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S42;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S43;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S32;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S43:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S43;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S42;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S34;
                    }
                    break;
                case MTEnum.SparamSXPEnum.S44:
                    if (PortA == MTEnum.CalPortBit.Bit5)
                    {
                        lsDataIn = myS4P_out.S44;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit3)
                    {
                        lsDataIn = myS4P_out.S44;
                    }
                    else if (PortA == MTEnum.CalPortBit.Bit9)
                    {
                        lsDataIn = myS4P_out.S33;
                    }
                    break;
            }
            return lsDataIn;
        }
        /// <summary>
        /// Computes a square root AA of a 2x2 complex matrix A, so that AA times AA equals A,
        /// through a Schur decomposition. A unit eigenvector for one eigenvalue is completed into a
        /// unitary V, which makes VT A V upper triangular; its square root D is formed directly,
        /// and AA = V D VT. Only the four entries of A are read. Example: A = [[5,4],[4,5]] gives
        /// eigenvalue 9 with vector (1,1)/√2, VT A V = diag(9,1), D = diag(3,1) and AA =
        /// [[2,1],[1,2]].
        /// </summary>
        public void eigSQRT(FloatComplexMatrix A, out FloatComplexMatrix AA)
        {
            try
            {
                bool multFlag = false;
                // negOne holds 0 + 1i, the imaginary unit. It is used only at the end, to undo the
                // negation of A.
                FloatComplex negOne = new FloatComplex(0.0F, 1.0F);
                // When the phase of A[0,0] exceeds 2.5 in magnitude, or the phase of A[1,1] is
                // below -2.5, A is negated and the root of -A is computed instead. multFlag
                // records this so the result can be corrected afterwards.
                if (((NMathFunctions.Arg(A[0, 0]) > 2.5) ||
                      (NMathFunctions.Arg(A[0, 0]) < -2.5) ||
                      (NMathFunctions.Arg(A[1, 1]) < -2.5)))
                {
                    multFlag = true;
                    A = -A;
                }
                FloatComplexMatrix D = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix V = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix VT = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix VD = new FloatComplexMatrix(2, 2);
                FloatComplex A11sA22 = A[0, 0];
                FloatComplex A21 = A[1, 0];
                FloatComplex A12 = A[0, 1];
                FloatComplex A22sA11 = A[1, 1];
                // This is (A11 - A22)^2 + 4 A12 A21 written out in full, the discriminant of the
                // characteristic polynomial, so half of A11 + A22 plus its square root is one
                // eigenvalue. With A = [[5,4],[4,5]] the discriminant is 0 + 64 = 64, giving
                // bigEig = (10 + 8) / 2 = 9.
                FloatComplex sqrtTerm1 = (A11sA22 * A11sA22 -
                                      (2 * A11sA22 * A22sA11) +
                                       A22sA11 * A22sA11 +
                                      (4 * A12 * A21));

                FloatComplex bigEig = (A11sA22 + A22sA11 + NMathFunctions.Sqrt(sqrtTerm1)) / 2.0F;

                FloatComplex vector1 = (FloatComplex)1.0F;
                // Taking the first row of (A - bigEig I) v = 0 with v1 = 1 gives v2 = -(A11 -
                // bigEig) / A12. This divides by A[0,1], so the construction relies on that entry
                // being nonzero. In the example, v2 = -(5 - 9) / 4 = 1.
                FloatComplex vector2 = -(A11sA22 - bigEig) / A12;
                // The modulus of a square equals the squared modulus, so denom is |v1|^2 + |v2|^2,
                // and dividing by its root yields a unit vector. In the example, denom is 2 and v
                // becomes (1,1)/√2.
                float denom = NMathFunctions.Abs(vector1 * vector1) + NMathFunctions.Abs(vector2 * vector2);
                float root = NMathFunctions.Sqrt(denom);
                vector1 /= root;
                vector2 /= root;
                //matrix =	V11       V12	
                //			V21       V22 
                V[0, 0] = vector1; V[1, 0] = vector2; V[0, 1] = -NMathFunctions.Conj(vector2); V[1, 1] = NMathFunctions.Conj( vector1);	

                // also it's orthogonal, so we can take the conjTranspose of it as well:
                VT = V.ConjTranspose();
                // V has the unit eigenvector as its first column and (-conj(v2), conj(v1)) as its
                // second, which makes V unitary, so its conjugate transpose VT is its inverse. VD
                // = VT A V is then upper triangular, with bigEig at [0,0], the other eigenvalue at
                // [1,1] and [1,0] zero up to rounding.
                VD = NMathFunctions.Product(VT, A);
                VD = NMathFunctions.Product(VD, V);

                // For an upper triangular T, the matrix R with diagonal sqrt(T00) and sqrt(T11),
                // off-diagonal T01 / (R00 + R11) and zero below satisfies R^2 = T, because the
                // [0,1] entry of R^2 is R01 (R00 + R11). D is that R, with [1,0] set to zero
                // rather than taken from VD.
                D[0, 0] = NMathFunctions.Sqrt(VD[0, 0]);
                D[1, 1] = NMathFunctions.Sqrt(VD[1, 1]);

                // scale to suppress negative eiganvalues
                D[0, 1] = VD[0, 1] / (D[0, 0] + D[1, 1]);
                D[1, 0] = (FloatComplex)0.0F;

                // AA = V D VT, so AA^2 = V D^2 VT = V (VT A V) VT = A, using VT V = I. In the
                // example this yields [[2,1],[1,2]], whose square is [[5,4],[4,5]].
                AA = NMathFunctions.Product(V, D);
                AA = NMathFunctions.Product(AA, VT);

                // If A was negated, AA is a root of -A. Multiplying by i gives (i AA)^2 = -(AA^2)
                // = A, which restores a root of the original matrix.
                if (multFlag)
                {
                    AA = negOne * AA;
                }
            }
            catch
            {
                // Any exception in the computation is replaced by this CalException, carrying only
                // this fixed text.
                throw new CalException("BaseCal.NE Eig SQRT");
            }

        }

    }
}
