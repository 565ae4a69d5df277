/*
 * Splits a set of four-port error terms into two two-port error networks, one frequency point at a
 * time. The multistandard path reads the dominant-path setting and runs the type D extraction
 * twice. Each run gets its own pair of the four outputs, its own estimated delay and its own port
 * pair. The type G routines take two 2x2 blocks of cross terms from a four-port input at each
 * point and pass each block through eigSQRT. They write every result into both outputs, copy the
 * direct terms across and may zero those terms afterwards. Optional settings come from
 * channelAccessPoint when it is set, and any failure in a type G routine is rethrown as a
 * CalException.
 */
using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region Network Extraction


        /// <summary>
        /// Each case makes two NetworkExtractionP_MultistandardD calls, so setup.EstimatedDelay
        /// must hold at least two entries. Index 0 always goes with output1, and index 1 goes with
        /// the two outputs that remain. The last argument names the port pair the call works on.
        /// </summary>
        private void NetworkExtractionP_MultistandardF(AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeFNetworks setup, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData output1, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData output2, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData output3, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData output4)
        {
            // Any path value without its own case reaches the default label, which shares the
            // Dominant222_D body. A new enum value therefore gets the 1-2 / 3-4 pairing unless it
            // is given a case.
            switch (setup.DominantPathV2)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_D:
                default:
                    // For Dominant222_D and the default, output1 pairs with output2 on S2P_12, and
                    // output3 pairs with output4 on S2P_34.
                    NetworkExtractionP_MultistandardD(setup, output1, output2,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_12);
                    NetworkExtractionP_MultistandardD(setup, output3, output4,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_34);
                    break;
                // ET31 pairs output1 with output3 (S2P_13) and output2 with output4 (S2P_24). ET32
                // below uses the 1-4 and 2-3 pairs instead.
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_ET31:
                    NetworkExtractionP_MultistandardD(setup, output1, output3,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_13);
                    NetworkExtractionP_MultistandardD(setup, output2, output4,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_24);
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_ET32:
                    NetworkExtractionP_MultistandardD(setup, output1, output4,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_14);
                    NetworkExtractionP_MultistandardD(setup, output2, output3,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_23);
                    break;
                // The X cases reuse the port pairs of D, ET31 and ET32, but they pass the outputs
                // of the second pair in reverse order. For X12 the second call gets output4 and
                // then output3, where D passes output3 and then output4, so those two outputs swap
                // roles inside the type D extraction.
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_X12:
                    NetworkExtractionP_MultistandardD(setup, output1, output2,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_12);
                    NetworkExtractionP_MultistandardD(setup, output4, output3,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_34);
                    break;
                // X13 has the same pairs as ET31, but output4 comes ahead of output2 in the second
                // call.
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_X13:
                    NetworkExtractionP_MultistandardD(setup, output1, output3,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_13);
                    NetworkExtractionP_MultistandardD(setup, output4, output2,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_24);
                    break;
                // X21 has the same pairs as ET32, but output3 comes ahead of output2 in the second
                // call.
                case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_X21:
                    NetworkExtractionP_MultistandardD(setup, output1, output4,
                        setup.EstimatedDelay[0], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_14);
                    NetworkExtractionP_MultistandardD(setup, output3, output2,
                        setup.EstimatedDelay[1], AC_MiddleTierPublic.MTEnum.S2PPortEnum.S2P_23);
                    break;
            }
        }

        /// <summary>
        /// In the myS4P_in1 port numbering scheme:
        ///     myS4P_in1.S31 receives E'13 (or E'31)
        ///     myS4P_in1.S13 receives E'31 (or E'13)
        ///     myS4P_in1.S41 receives E'24 (or E'42) (24 denotes transmission 
        ///      from port 4 to port 2.
        ///     myS4P_in1.S24 receives E'42 (or E'24)
        ///     myS4P_in1.S14 receives E'41 (or E'14)
        ///     myS4P_in1.S32 receives E'23 (or E'32)
        ///     myS4P_in1.S23 receives E'32 (or E'23)
        ///     
        /// and the discarded terms will also be in myS4P_in1 and
        /// are the following:
        ///     myS4P_in1.S33 holds E'33
        ///     myS4P_in1.S34 hold E'34
        ///     myS4P_in1.S43 holds E'43
        ///     myS4P_in1.S44 holds E'44
        /// </summary>
        /// <param name="myS4P_in1"></param>
        /// <param name="myS4P_out1"></param>
        /// <param name="myS4P_out2"></param>
        public void NetworkExtraction_TypeG(
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_in1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out2)
        {
            // This public method is a thin entry point. NetworkExtractionP_TypeG does all the work
            // and receives the same input and output sets unchanged.
            try
            {
                NetworkExtractionP_TypeG(myS4P_in1,
                    myS4P_out1,
                    myS4P_out2);
            }
            catch
            {
                // Any exception from the extraction is replaced by a CalException that carries
                // only this fixed text. The original exception is not attached, so callers cannot
                // tell which step failed.
                throw new CalException("BaseCal.NE Type G Exception");
            }

        }

        /// <summary>
        /// 
        /// In the myS4P_in1 port numbering scheme:
        ///     myS4P_in1.S31 receives E'13 (or E'31)
        ///     myS4P_in1.S13 receives E'31 (or E'13)
        ///     myS4P_in1.S41 receives E'24 (or E'42) (24 denotes transmission 
        ///      from port 4 to port 2.
        ///     myS4P_in1.S24 receives E'42 (or E'24)
        ///     myS4P_in1.S14 receives E'41 (or E'14)
        ///     myS4P_in1.S32 receives E'23 (or E'32)
        ///     myS4P_in1.S23 receives E'32 (or E'23)
        ///     
        /// and the discarded terms will also be in myS4P_in1 and
        /// are the following:
        ///     myS4P_in1.S33 holds E'33
        ///     myS4P_in1.S34 hold E'34
        ///     myS4P_in1.S43 holds E'43
        ///     myS4P_in1.S44 holds E'44
        /// </summary>
        /// <param name="myS4P_in1"></param>
        /// <param name="myS4P_out1"></param>
        /// <param name="myS4P_out2"></param>
        private void NetworkExtractionP_TypeG_original(
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_in1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out2 )
        {

            int iPortCase = 0; // Port case, A,B,C,D or B,A,D,C
            int numPoints;
            FloatComplexMatrix G1;
            FloatComplexMatrix NG1 = new FloatComplexMatrix(2, 2);



            try
            {
                // The selected port is read only when channelAccessPoint is set; otherwise
                // iPortCase stays at 0.
                if (channelAccessPoint != null)
                {
                    iPortCase = (int)channelAccessPoint.TrCalibrator.NtwkExtraction.SelectedPort;
                }



                // set the switch G matrix at each frequency.
                // We use a 2x2 4 point algorithm here.
                numPoints = myS4P_in1.NumPoints;

                // these terms are always discarded and not actively used.
                setZero(myS4P_out2.S33);
                setZero(myS4P_out2.S34);
                setZero(myS4P_out2.S43);
                setZero(myS4P_out2.S44);
                // out1 gets the same four terms cleared as out2. The per-point loop never writes
                // S33, S34, S43 or S44 of either output, so these clears are what leave those
                // terms at zero.
                setZero(myS4P_out1.S33);
                setZero(myS4P_out1.S34);
                setZero(myS4P_out1.S43);
                setZero(myS4P_out1.S44);

                // G1 is allocated once and reused. Every block overwrites all four entries before
                // its eigSQRT call, so no value carries over between points or between blocks.
                G1 = new FloatComplexMatrix(2, 2);

                // There is one pass per frequency point, and numPoints comes from the input alone.
                // Every output vector is indexed by the same p, so it must hold at least numPoints
                // entries. If numPoints is 0 the loop is skipped, and only the cleared terms and,
                // if enabled, the zeroed match terms result.
                for (int p = 0; p < numPoints; p++)
                {
                    //
                    // Pairs 1,3 and 2,4, take square root of the products
                    //
                    G1[0, 0] = myS4P_in1.S31[p];
                    // In the first block the rows are receiving ports 3 and 4 and the columns are
                    // ports 1 and 2, so G1 = [[S31, S32], [S41, S42]].
                    G1[0, 1] = myS4P_in1.S32[p];
                    G1[1, 0] = myS4P_in1.S41[p];
                    G1[1, 1] = myS4P_in1.S42[p];
                    FloatComplexMatrix E1;
                    // eigSQRT fills E1 from G1. Element [i, j] of E1 goes back to the S-parameter
                    // that fed G1[i, j], and it goes into both outputs, so out1 and out2 end up
                    // with identical cross terms.
                    eigSQRT(G1, out E1);

                    myS4P_out1.S31[p] = E1[0, 0];
                    myS4P_out2.S31[p] = E1[0, 0];
                    myS4P_out1.S32[p] = E1[0, 1];
                    myS4P_out2.S32[p] = E1[0, 1];

                    myS4P_out1.S41[p] = E1[1, 0];
                    myS4P_out2.S41[p] = E1[1, 0];
                    myS4P_out1.S42[p] = E1[1, 1];
                    myS4P_out2.S42[p] = E1[1, 1];

                    //
                    // Pairs 1,4 and 2,3, take square root of the products
                    //
                    G1[0, 0] = myS4P_in1.S13[p];
                    // The second block takes the opposite direction: G1 = [[S13, S14], [S23,
                    // S24]], with ports 1 and 2 receiving and ports 3 and 4 sending.
                    G1[0, 1] = myS4P_in1.S14[p];
                    G1[1, 0] = myS4P_in1.S23[p];
                    G1[1, 1] = myS4P_in1.S24[p];
                    // This call reassigns E1. The first block's values were already stored in both
                    // outputs, so losing them here is harmless.
                    eigSQRT(G1, out E1);

                    myS4P_out1.S13[p] = E1[0, 0];
                    myS4P_out2.S13[p] = E1[0, 0];
                    myS4P_out1.S14[p] = E1[0, 1];
                    myS4P_out2.S14[p] = E1[0, 1];

                    myS4P_out1.S23[p] = E1[1, 0];
                    myS4P_out2.S23[p] = E1[1, 0];
                    myS4P_out1.S24[p] = E1[1, 1];
                    myS4P_out2.S24[p] = E1[1, 1];


                    //
                    // copy unmixed S-Parameters
                    //
                    myS4P_out1.S11[p] = myS4P_in1.S11[p];
                    // The direct terms of input ports 1 and 2 go to out1 unchanged and in the same
                    // positions.
                    myS4P_out1.S12[p] = myS4P_in1.S12[p];
                    myS4P_out1.S21[p] = myS4P_in1.S21[p];
                    myS4P_out1.S22[p] = myS4P_in1.S22[p];

                    // The direct terms of ports 3 and 4 become out2's two-port set: S33 goes to
                    // S11, S34 to S12, S43 to S21 and S44 to S22. Input port 3 therefore acts as
                    // out2's port 1, and port 4 as its port 2.
                    myS4P_out2.S11[p] = myS4P_in1.S33[p];
                    myS4P_out2.S12[p] = myS4P_in1.S34[p];
                    myS4P_out2.S21[p] = myS4P_in1.S43[p];
                    myS4P_out2.S22[p] = myS4P_in1.S44[p];
                }

                // This check runs after the loop. When ZeroMatchTerms is true, it overwrites the
                // direct terms that were just copied into both outputs. Without channelAccessPoint
                // the copied values are kept.
                if (channelAccessPoint != null)
                {
                    if (channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms == true)
                    {
                        setZero(myS4P_out1.S11);
                        setZero(myS4P_out1.S12);
                        setZero(myS4P_out1.S21);
                        setZero(myS4P_out1.S22);
                        setZero(myS4P_out2.S11);
                        setZero(myS4P_out2.S12);
                        setZero(myS4P_out2.S21);
                        setZero(myS4P_out2.S22);
                    }
                }
            }
            catch
            {
                // Any failure in this method, including one raised by eigSQRT or setZero, reaches
                // the caller only as this fixed-text CalException.
                throw new CalException("BaseCal.NE Type G Exception");
            }

        }


        /// <summary>
        /// 
        /// In the myS4P_in1 port numbering scheme:
        ///     myS4P.S31  E'13  (B = 2 ports)
        ///     myS4P.S32  E'23  (A = 1 port)
        ///     myS4P.S41  E'24  (C = 3 ports)
        ///     myS4P.S42  E'42  (D = 4 ports)
        ///     myS4P.S14  E'41  (C = 1 ports)
        ///     myS4P.S24  E'42  (D = 2 ports)
        ///     myS4P.S13  E'31  (B = 1 ports)
        ///     myS4P.S23  E'32  (A = 2 ports)
        ///      
        /// and the discarded terms will also be in myS4P_in1 and
        /// are the following:
        ///     myS4P.S34  E'34  (dominant input term)
        ///     myS4P.S33  E'33
        ///     myS4P.S44  E'44  (dominant input term)
        ///     myS4P.S43  E'43
        /// </summary>
        /// <param name="myS4P_in1"></param>
        /// <param name="myS4P_out1"></param>
        /// <param name="myS4P_out2"></param>
        private void NetworkExtractionP_TypeG_0( // b-based, not swapped (S41/S31/S13/S24 dominant output)
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_in1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out1,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_out2 )
        {

            // The same dominantPathIndex is passed to every GMap call below. All reads from the
            // input and all writes to the outputs therefore use the mapping for that one path.
            AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath dominantPathIndex;

            int numPoints;
            FloatComplexMatrix G1;
            FloatComplexMatrix NG1 = new FloatComplexMatrix(2, 2);



            try
            {
                if (channelAccessPoint != null)
                {
                    dominantPathIndex = channelAccessPoint.TrCalibrator.NtwkExtraction.MultiStandardTypeG.DominantPathV2;
                }
                else
                {
                    // Without channelAccessPoint the path falls back to Dominant222_ET31, so this
                    // method still produces a result with no settings object.
                    dominantPathIndex = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Dominant222_ET31;
                }

                // set the switch G matrix at each frequency.
                // We use a 2x2 4 point algorithm here.
                numPoints = myS4P_in1.NumPoints;

                // these terms are always discarded and not actively used.

                setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44_));
                setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S34_));
                setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S43_));
                setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33_));

                // The logical S44, S34, S43 and S33 of both outputs are cleared before the loop,
                // which never writes them. Each setZero acts on whatever GMap returns, so which
                // stored terms get cleared depends on dominantPathIndex.
                setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44_));
                setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S34_));
                setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S43_));
                setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33_));


                // G1 is reused across points and blocks. Each block overwrites all four entries
                // before its eigSQRT call.
                G1 = new FloatComplexMatrix(2, 2);

                // One pass is made per frequency point, with numPoints taken from the input. Each
                // GMap result for the outputs must allow index p up to numPoints - 1.
                for (int p = 0; p < numPoints; p++)
                {
                    //
                    // Pairs S41, S42 and S31, S32, take square root of the products
                    //
                    G1[0, 0] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S41_)[p];
                    // In logical names the first block is G1 = [[S41, S42], [S31, S32]]: receiving
                    // port 4 in row 0, receiving port 3 in row 1, and sending ports 1 and 2 across
                    // the columns.
                    G1[0, 1] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S42_)[p];
                    G1[1, 0] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S31_)[p];
                    G1[1, 1] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S32_)[p];
                    FloatComplexMatrix E1;
                    // Each E1 element is written back through GMap to the logical name that fed
                    // the matching G1 entry. The same value goes into both outputs, so their cross
                    // terms agree.
                    eigSQRT(G1, out E1);

                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S41_)[p] = E1[0, 0];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S41_)[p] = E1[0, 0];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S42_)[p] = E1[0, 1];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S42_)[p] = E1[0, 1];

                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S31_)[p] = E1[1, 0];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S31_)[p] = E1[1, 0];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S32_)[p] = E1[1, 1];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S32_)[p] = E1[1, 1];

                    //
                    // Pairs S14, S24 and S13, S23, take square root of the products
                    //
                    G1[0, 0] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S14_)[p];
                    // The second block is G1 = [[S14, S24], [S13, S23]]. Row 0 holds the terms
                    // sent from port 4 and row 1 those sent from port 3, with receiving ports 1
                    // and 2 across the columns.
                    G1[0, 1] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S24_)[p];
                    G1[1, 0] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S13_)[p];
                    G1[1, 1] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S23_)[p];
                    // E1 is reassigned here. The first block's values are already stored in both
                    // outputs, so nothing is lost.
                    eigSQRT(G1, out E1);


                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S14_)[p] = E1[0, 0];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S14_)[p] = E1[0, 0];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S24_)[p] = E1[0, 1];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S24_)[p] = E1[0, 1];

                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S13_)[p] = E1[1, 0];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S13_)[p] = E1[1, 0];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S23_)[p] = E1[1, 1];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S23_)[p] = E1[1, 1];

                    //
                    // copy unmixed S-Parameters
                    //
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11_)[p];
                    // out1's logical S11, S12, S21 and S22 are copied from the same logical names
                    // of the input. Both sides use the same path mapping.
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12_)[p];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21_)[p];
                    GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22_)[p];

                    // out2's two-port set comes from the port 3 and 4 direct terms in this order:
                    // S44 to S11, S34 to S12, S43 to S21 and S33 to S22.
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44_)[p];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S34_)[p];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S43_)[p];
                    GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22_)[p] = GMap(dominantPathIndex, myS4P_in1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33_)[p];

                }

                // This check follows the loop, so when ZeroMatchTerms is true it clears the direct
                // terms just copied into both outputs. The clearing also goes through GMap for the
                // same path.
                if (channelAccessPoint != null)
                {
                    if (channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms == true)
                    {
                        setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11_));
                        setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12_));
                        setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21_));
                        setZero(GMap(dominantPathIndex, myS4P_out1, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22_));

                        setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11_));
                        setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12_));
                        setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21_));
                        setZero(GMap(dominantPathIndex, myS4P_out2, AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22_));
                    }
                }
            }
            catch
            {
                // Any exception inside this method, whether from GMap, eigSQRT or setZero, reaches
                // the caller only as this fixed-text CalException.
                throw new CalException("BaseCal.NE Type G Exception");
            }

        }






        #endregion Network Extraction

    }
}
