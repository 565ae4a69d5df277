/*
 * Builds and updates the correction error terms for a multi-port calibration inside the partial
 * class BaseCal. One method splines 32 lists of complex error-term values against a shared
 * frequency axis, each into its own numbered bucket, after taking the magnitude and phase stores
 * from the channel. Three UpdateErrorTerm overloads first interpolate measured S2P or S3P data
 * onto the calibration object passed as their second argument, then scale chosen error-term rows
 * by that object's transmission values. In the one-port S2P case, FindErrorTerm multiplies one row
 * of OCX by S21 point by point and passes the row to copyTerm. In the S3P case, the pair of eo and
 * oe port selections picks two terms, which ModifyErrorTermUsingSParam scales by S21 and S31.
 * Interpolation always runs before scaling, because the scaling reads the interpolated data.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Cubic Spline

        /// <summary>
        /// sets up static error terms for RF Factory.  Uses general cubic spline technique.
        /// This creates 32 cubic splines, one for each errorterm.
        /// The splined errorterms are stored in a smag and sphase cubic spline
        /// Error Terms: ED3, ET33, ET43, ED4, ET44, ET34, EP3s, EP4s, EP2L, EX21, EP1L, EX12,
        /// ET31, ET32, ET13, ET23, EP3L, EX31, EX32, EX13, EX23, ET14, ET41, ET24, ET42,
        /// EP4L, EX14, EX24, EX34, EX41, EX42, EX43.
        /// </summary>
        /// <param name="fc_freq">x-axis, list of frequencies</param>
        /// <param name="fc_et33">frequency dependent complex et33 in RF Factory</param>
        /// <param name="fc_et43">frequency dependent complex et43 in RF Factory</param>
        /// <param name="fc_ed3">frequency dependent complex ed3 in RF Factory</param>
        /// <param name="fc_ed4">frequency dependent complex ed4 in RF Factory</param>
        /// <param name="fc_et44">frequency dependent complex et44 in RF Factory</param>
        /// <param name="fc_et34">frequency dependent complex et34 in RF Factory</param>
        /// <param name="fc_ep3s">frequency dependent complex ep3s in RF Factory</param>
        /// <param name="fc_ep4s">frequency dependent complex ep4s in RF Factory</param>
        /// <param name="fc_ep2l">frequency dependent complex ep2l in RF Factory</param>
        /// <param name="fc_ex21">frequency dependent complex ex21 in RF Factory</param>
        /// <param name="fc_ep1l">frequency dependent complex ep1l in RF Factory</param>
        /// <param name="fc_ex12">frequency dependent complex ex12 in RF Factory</param>
        /// <param name="fc_et31">frequency dependent complex et31 in RF Factory</param>
        /// <param name="fc_et32">frequency dependent complex et32 in RF Factory</param>
        /// <param name="fc_et13">frequency dependent complex et13 in RF Factory</param>
        /// <param name="fc_et23">frequency dependent complex et23 in RF Factory</param>
        /// <param name="fc_et14">frequency dependent complex et14 in RF Factory</param>
        /// <param name="fc_et41">frequency dependent complex et41 in RF Factory</param>
        /// <param name="fc_et24">frequency dependent complex et24 in RF Factory</param>
        /// <param name="fc_et42">frequency dependent complex et42 in RF Factory</param>
        /// <param name="fc_ep4l">frequency dependent complex ep4l in RF Factory</param>
        /// <param name="fc_ep3l">frequency dependent complex ep3l in RF Factory</param>
        /// <param name="fc_ex31">frequency dependent complex ex31 in RF Factory</param>
        /// <param name="fc_ex32">frequency dependent complex ex32 in RF Factory</param>
        /// <param name="fc_ex13">frequency dependent complex ex13 in RF Factory</param>
        /// <param name="fc_ex23">frequency dependent complex ex23 in RF Factory</param>
        /// <param name="fc_ex14">frequency dependent complex ex14 in RF Factory</param>
        /// <param name="fc_ex41">frequency dependent complex ex41 in RF Factory</param>
        /// <param name="fc_ex24">frequency dependent complex ex24 in RF Factory</param>
        /// <param name="fc_ex42">frequency dependent complex ex42 in RF Factory</param>
        /// <param name="fc_ex34">frequency dependent complex ex34 in RF Factory</param>
        /// <param name="fc_ex43">frequency dependent complex ex43 in RF Factory</param>
        public void setupRFFactoryCorrection_AdditionalTerms(
            List<Double> fc_freq,//x axis for all curves
            List<FloatComplex> fc_et33,
            List<FloatComplex> fc_et34,
            List<FloatComplex> fc_et43,
            List<FloatComplex> fc_et44,
            List<FloatComplex> fc_ed3,
            List<FloatComplex> fc_ed4,
            List<FloatComplex> fc_ep3s,
            List<FloatComplex> fc_ep4s,
            List<FloatComplex> fc_ep2l,
            List<FloatComplex> fc_ex21,
            List<FloatComplex> fc_ep1l,
            List<FloatComplex> fc_ex12,
            List<FloatComplex> fc_et31,
            List<FloatComplex> fc_et32,
            List<FloatComplex> fc_et13,
            List<FloatComplex> fc_et23,
            List<FloatComplex> fc_ep3l,
            List<FloatComplex> fc_ex31,
            List<FloatComplex> fc_ex32,
            List<FloatComplex> fc_ex13,
            List<FloatComplex> fc_ex23,
            List<FloatComplex> fc_et14,
            List<FloatComplex> fc_et41,
            List<FloatComplex> fc_et24,
            List<FloatComplex> fc_et42,
            List<FloatComplex> fc_ep4l,
            List<FloatComplex> fc_ex14,
            List<FloatComplex> fc_ex24,
            List<FloatComplex> fc_ex34,
            List<FloatComplex> fc_ex41,
            List<FloatComplex> fc_ex42,
            List<FloatComplex> fc_ex43
            )
        {
            //use alais because more readable now
            fc_smag = channelAccessPoint.FC_SMag;
            // Both fields are set from the channel before the first spline call below. Each call
            // after this line therefore works against the channel's current magnitude and phase
            // stores, not values left over from an earlier channel.
            fc_sphase = channelAccessPoint.FC_SPhase;

            // Every call pairs its list with the same fc_freq axis and passes the same 0.05.
            // Bucket numbers follow the summary's order rather than the parameter order: ED3 takes
            // 8, ET33 takes 9 and ET43 takes 10. The signature, however, lists et33, et34, et43
            // and et44 first, so a caller passing arguments by position must follow the signature,
            // not this call order.
            interpSplineRFFactoryBuckets(fc_freq, fc_ed3, 8, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et33, 9, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et43, 10, 0.05);

            // Buckets 11 to 13 repeat the shape of 8 to 10 with ED4, ET44 and ET34. ET34 comes
            // after ET44 here, while ET43 comes after ET33 above, so the two triples are not
            // mirror images of the parameter list either.
            interpSplineRFFactoryBuckets(fc_freq, fc_ed4, 11, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et44, 12, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et34, 13, 0.05);

            // From bucket 14 on, the terms come two to a group, one bucket each, in the summary's
            // order. Reordering or renumbering any of these lines changes which term a given
            // bucket number holds.
            interpSplineRFFactoryBuckets(fc_freq, fc_ep3s, 14, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep4s, 15, 0.05);

            // EP2L and EX21 take 16 and 17, and EP1L and EX12 take 18 and 19, so the same two-term
            // pattern appears for each direction.
            interpSplineRFFactoryBuckets(fc_freq, fc_ep2l, 16, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex21, 17, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ep1l, 18, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex12, 19, 0.05);

            // Buckets 20 to 23 hold the four ET terms that pair ports 3 and 4 with ports 1 and 2,
            // in the order ET31, ET32, ET13, ET23.
            interpSplineRFFactoryBuckets(fc_freq, fc_et31, 20, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et32, 21, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_et13, 22, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et23, 23, 0.05);

            // EP3L takes 24, and the four EX terms between ports 3 and 1 or 2 follow in 25 to 28,
            // interleaved across the group boundaries rather than kept in one block.
            interpSplineRFFactoryBuckets(fc_freq, fc_ep3l, 24, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex31, 25, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex32, 26, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex13, 27, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex23, 28, 0.05);
            // ET14 shares its group with EX23, so the ET terms for port 4 start at 29 and run to
            // 32, split over three groups.
            interpSplineRFFactoryBuckets(fc_freq, fc_et14, 29, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_et41, 30, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_et24, 31, 0.05);

            // Index 33 holds EP4L, so the count matches the 32 splines named in the summary.
            interpSplineRFFactoryBuckets(fc_freq, fc_et42, 32, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep4l, 33, 0.05);

            // The remaining EX terms for port 4 fill 34 to 39 in the order EX14, EX24, EX34, EX41,
            // EX42, EX43.
            interpSplineRFFactoryBuckets(fc_freq, fc_ex14, 34, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex24, 35, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex34, 36, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ex41, 37, 0.05);

            interpSplineRFFactoryBuckets(fc_freq, fc_ex42, 38, 0.05);
            // Bucket 39 is the last one written. Counting from 8 to 39 gives exactly 32 calls, and
            // no bucket below 8 is touched here.
            interpSplineRFFactoryBuckets(fc_freq, fc_ex43, 39, 0.05);
        }
        #endregion     
        #region Error Correction
        /// <summary>
        /// One-port S2P update: interpolates s2pData onto calData, then lets FindErrorTerm scale a
        /// single term by calData's S21. FindErrorTerm reads only calData, so the interpolation
        /// must come first for s2pData to have any effect on the result.
        /// </summary>
        public void UpdateErrorTerm(MTS2PData s2pData, MTS2PData calData,
            MTEnum.CalPortBit eoCalPort)
        {
            // interpolates S2P over user cal freqs
            s2PInterp(s2pData, calData);
            //update 1 port error terms.
            FindErrorTerm(eoCalPort, calData);
        }

        /// <summary>
        /// Scales one row of OCX by myS2P's S21 over the first NPoints entries, then hands the
        /// scaled row to copyTerm. PORT1 selects the ELX row; any other calPort value, including a
        /// combined flag, selects ELX21. For example, OCX[ELX][i] = 0.2 and S21[i] = 0.5+0j give
        /// 0.1 at that point.
        /// </summary>
        public void FindErrorTerm(MTEnum.CalPortBit calPort, IMTS2PData myS2P)
        {
            List<FloatComplex> S21;
            // S21 refers to the list obtained from myS2P. Zero entries are overwritten in that
            // list below, since no separate copy is made here.
            S21 = myS2P.S21;

            // Both S21 and the selected OCX row must hold at least NPoints entries; otherwise the
            // indexing here or below throws.
            for (int i = 0; i < NPoints; ++i) //To avoid a divide by zero error
            {
                // Single.Epsilon is the smallest positive float, so this test catches only points
                // whose magnitude is exactly zero. Such a point becomes 1+0j, and the
                // multiplication below then leaves the error term at that point unchanged.
                if (NMathFunctions.Abs(S21[i]) < Single.Epsilon)
                    S21[i] = new FloatComplex(1f, 0f);
            }

            // The row that is scaled and the term passed to copyTerm come from the same port test,
            // so they always agree.
            int end = calPort == MTEnum.CalPortBit.PORT1 ? (int)MTEnum.ErrorTerms.ELX : (int)MTEnum.ErrorTerms.ELX21;
            for (int i = 0; i < NPoints; ++i)
            {
                // The multiplication is in place. Calling this method twice with the same data
                // scales the row by S21 twice, for example 0.2 becomes 0.1 and then 0.05.
                OCX[end][i] *= S21[i];
            }
            // copyTerm runs only after the whole row has been scaled, so it receives every updated
            // point.
            if (calPort == MTEnum.CalPortBit.PORT1)
                copyTerm(OCX[(int)MTEnum.ErrorTerms.ELX], MTEnum.ErrorTerms.ELX);
            else
                copyTerm(OCX[(int)MTEnum.ErrorTerms.ELX21], MTEnum.ErrorTerms.ELX21);
        }

        /// <summary>
        /// Two-port S2P update: interpolates s2pData onto calS2PData, then passes calS2PData's S21
        /// and both port selections to UpdateErrorTermsForS2P. The S21 handed on is read after the
        /// interpolation, which is why the two calls run in this order.
        /// </summary>
        public void UpdateErrorTerm(MTS2PData s2pData, MTS2PData calS2PData,
            MTEnum.CalPortBit eoCalPort, MTEnum.CalPortBit oeCalPort)
        {
            s2PInterp(s2pData, calS2PData);
            UpdateErrorTermsForS2P(eoCalPort, oeCalPort, calS2PData.S21);
        }

        /// <summary>
        /// S3P update: from the exact eo and oe port values it chooses two error terms, scaling the
        /// first by S21 and the second by S31, both taken from calS3PData. Port values are flag
        /// combinations matched exactly. A pair that is not listed, such as eo PORT1 with oe PORT2
        /// alone, updates nothing.
        /// </summary>
        public void UpdateErrorTerm(IS3PData s3pData, MTS3PData calS3PData,
            MTEnum.CalPortBit eoCalPort, MTEnum.CalPortBit oeCalPort)
        {
            // GetSParameterFromSXP reads calS3PData in every case below, so this interpolation
            // into it has to happen before the switch.
            sxPInterp(s3pData, calS3PData);
            switch (eoCalPort)
            {
                // With oe PORT2|PORT3, ELX takes S21 and EX13 takes S31. With oe PORT3|PORT4, EX13
                // takes S21 and EX14 takes S31. EX13 therefore takes S21 or S31 depending on
                // whether PORT3 is the lower or the higher oe port.
                case MTEnum.CalPortBit.PORT1:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT3:
                                // In every call the index and the term argument are the same enum
                                // member, so the row that is modified and the term that is named
                                // always match.
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX13, MTEnum.ErrorTerms.EX13, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX14, MTEnum.ErrorTerms.EX14, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT3 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX13, MTEnum.ErrorTerms.EX13, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX14, MTEnum.ErrorTerms.EX14, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        // The breaks inside a case leave only the inner switch; this one leaves
                        // the outer case. An oe value with no matching case also lands here with
                        // no term changed.
                        break;
                    }
                // With oe PORT1|PORT3, ELX21 takes S21 and EX23 takes S31. EX23 also appears for
                // oe PORT3|PORT4, but there it is the S21 term, because PORT3 is then the lower oe
                // port.
                case MTEnum.CalPortBit.PORT2:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT3 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX23, MTEnum.ErrorTerms.EX23, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX24, MTEnum.ErrorTerms.EX24, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX23, MTEnum.ErrorTerms.EX23, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX24, MTEnum.ErrorTerms.EX24, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT1|PORT2, ELX31 and EX32 are updated. EX34 is the S31 term whenever
                // PORT4 is one of the oe ports, since PORT4 is then always the higher one.
                case MTEnum.CalPortBit.PORT3:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX31, MTEnum.ErrorTerms.ELX31, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX32, MTEnum.ErrorTerms.EX32, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX31, MTEnum.ErrorTerms.ELX31, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX32, MTEnum.ErrorTerms.EX32, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // ELX41 takes S21 whenever PORT1 is an oe port, and EX43 takes S31 whenever PORT3
                // is the higher oe port. With oe PORT2|PORT3, EX42 and EX43 are scaled.
                case MTEnum.CalPortBit.PORT4:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX41, MTEnum.ErrorTerms.ELX41, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX42, MTEnum.ErrorTerms.EX42, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX41, MTEnum.ErrorTerms.ELX41, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX42, MTEnum.ErrorTerms.EX42, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // Two eo ports: in each case here an EX1x or ELX term takes S21 and a term for
                // PORT2 takes S31. With oe PORT3 alone, EX13 takes S21 and EX23 takes S31.
                case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT2:
                    {
                        switch (oeCalPort)
                        {
                            // With two eo and two oe ports, only two of the four crossings change:
                            // EX13 and EX24 are scaled, while EX14 and EX23 stay as they are.
                            case MTEnum.CalPortBit.PORT3 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX13, MTEnum.ErrorTerms.EX13, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX24, MTEnum.ErrorTerms.EX24, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX13, MTEnum.ErrorTerms.EX13, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX23, MTEnum.ErrorTerms.EX23, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX14, MTEnum.ErrorTerms.EX14, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX24, MTEnum.ErrorTerms.EX24, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT2|PORT4, only ELX and EX34 change. Any oe value containing PORT2
                // uses ELX for the S21 call, while oe PORT4 alone uses EX14 instead.
                case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT3:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX14, MTEnum.ErrorTerms.EX14, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX32, MTEnum.ErrorTerms.EX32, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT3 alone, EX13 takes S21 and EX43 takes S31. Any oe value containing
                // PORT2 uses ELX for the S21 call, paired with EX43 or EX42 for S31.
                case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT4:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX, MTEnum.ErrorTerms.ELX, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX42, MTEnum.ErrorTerms.EX42, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX13, MTEnum.ErrorTerms.EX13, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT1 alone, ELX21 takes S21 and ELX31 takes S31. With oe PORT4 alone,
                // EX24 and EX34 are scaled instead.
                case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT3:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX31, MTEnum.ErrorTerms.ELX31, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT4:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX24, MTEnum.ErrorTerms.EX24, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX34, MTEnum.ErrorTerms.EX34, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT1 alone, ELX21 and ELX41 are scaled. For the same oe value, the
                // PORT3|PORT4 block below scales ELX31 and ELX41, so ELX41 is the S31 term in
                // both.
                case MTEnum.CalPortBit.PORT2 | MTEnum.CalPortBit.PORT4:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX21, MTEnum.ErrorTerms.ELX21, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX41, MTEnum.ErrorTerms.ELX41, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT3:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX23, MTEnum.ErrorTerms.EX23, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX43, MTEnum.ErrorTerms.EX43, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        break;
                    }
                // With oe PORT1|PORT2, ELX31 takes S21 and EX42 takes S31, while EX32 and ELX41
                // stay unchanged. With oe PORT2 alone, EX32 and EX42 are scaled.
                case MTEnum.CalPortBit.PORT3 | MTEnum.CalPortBit.PORT4:
                    {
                        switch (oeCalPort)
                        {
                            case MTEnum.CalPortBit.PORT1 | MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX31, MTEnum.ErrorTerms.ELX31, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX42, MTEnum.ErrorTerms.EX42, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT1:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX31, MTEnum.ErrorTerms.ELX31, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.ELX41, MTEnum.ErrorTerms.ELX41, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                            case MTEnum.CalPortBit.PORT2:
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX32, MTEnum.ErrorTerms.EX32, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S21));
                                ModifyErrorTermUsingSParam((int)MTEnum.ErrorTerms.EX42, MTEnum.ErrorTerms.EX42, GetSParameterFromSXP(calS3PData, MTEnum.SparamSXPEnum.S31));
                                break;
                        }
                        // Neither switch level has a default. An eo value not listed here, such as
                        // PORT1|PORT2|PORT3, leaves every term as it was after the interpolation.
                        break;
                    }
            }
        }

        #endregion
    }
}
