/*
 * Static helpers for the IMD channel logic turn response settings (order, side, type, reference)
 * into sets of receiver tone locations and build multiple-source frequency equation bands for
 * swept, wide-band and spectrum-view setups. They also combine measured tone power arrays into
 * trace values, and map tone sources to ports, equation groups and external-module settings.
 * Locations come from GetFreqIndecies through GetReceiverSweepLocations and are unioned per
 * channel in GetReceiverLocationsForResponsesConfiguration. Sets of that kind drive the
 * per-location bands of GetMultipleSourceEquationsForSweepFrequency and the Min/Max index pair of
 * GetResponsesPower. The class keeps no state of its own and reads shared configuration from the
 * SystemControl and ActionsCollection singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Properties;
using AC_MiddleTier.Impl.ActionClass;
using CenterSpace.NMath.Core;
using System.Windows.Forms;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Utilities
{
    /// <summary>
    /// Every member is static and reads configuration only from its arguments or from the
    /// SystemControl.Instance and ActionsCollection.Instance singletons, so two calls with the same
    /// arguments can give different results if those singletons are reconfigured in between.
    /// </summary>
    internal static class IMDHelperFunctions
    {
        /// <summary>
        /// Delegates to the public HelperClass so the type text is produced in one shared place;
        /// the nullable reference plane is passed through unchanged for that code to use.
        /// </summary>
        private static string GetIMTypeString(IMDResponseIMTypeEnum type, IMDResponseRefPlaneEnum? refPlane)
        {
            return AC_MiddleTierPublic.Utilities.HelperClass.GetIMTypeString(type, refPlane);
        }

        /// <summary>
        /// The digit is the order number itself, so the label reads as type text plus order. Any
        /// enum value outside the six handled falls to the default branch and yields an empty
        /// string, so GetIMDViewResponseString appends nothing for it instead of failing.
        /// </summary>
        private static string GetIMOrderString(IMDResponseIMOrderEnum order)
        {
            string toReturn = "";

            switch (order)
            {
                case IMDResponseIMOrderEnum.First:
                    toReturn = "1";
                    break;
                case IMDResponseIMOrderEnum.Second:
                    toReturn = "2";
                    break;
                case IMDResponseIMOrderEnum.Third:
                    toReturn = "3";
                    break;
                case IMDResponseIMOrderEnum.Fifth:
                    toReturn = "5";
                    break;
                case IMDResponseIMOrderEnum.Seventh:
                    toReturn = "7";
                    break;
                case IMDResponseIMOrderEnum.Ninth:
                    toReturn = "9";
                    break;
                default:
                    break;
            }	// end switch()

            return toReturn;
        }

        /// <summary>
        /// LO-sweep responses get only the type text because they carry no meaningful order; every
        /// other type gets the order digit appended, so a Third-order response ends in "3". Any
        /// exception, such as a null config, is logged through MtELWrapper and the method returns
        /// null, so callers must handle a null label.
        /// </summary>
        public static string GetIMDViewResponseString(IMDResponseConfig config)
        {
            try
            {
                if (config.IMType == IMDResponseIMTypeEnum.LOSweep)
                {
                    return IMDHelperFunctions.GetIMTypeString(config.IMType, config.RefPlane);
                }
                else
                {
                    return IMDHelperFunctions.GetIMTypeString(config.IMType, config.RefPlane) + IMDHelperFunctions.GetIMOrderString(config.IMOrder);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetIMDViewResponseString.", ex);
            }
            return null;
        }

        /// <summary>
        /// This function returns a string containing validation information if
        /// and only if it finds an error; otherwise, it returns null.
        /// 
        /// All changes to the input will only be committed if the CorrectErrors flag is set.
        /// </summary>
        /// <param name="imdCh"></param>
        /// <param name="MainToneIFBW"></param>
        /// <param name="Delta"></param>
        /// <param name="CorrectErrors"></param>
        /// <returns></returns>
        public static string ValidateMainToneIFBWAgainstDelta(IIMDView imdCh, ref long MainToneIFBW, long Delta, bool CorrectErrors)
        {
            // ret stays null until a check fails. In C#, appending a string to a null string
            // treats the null as empty, so the first message becomes the whole text and a run with
            // no problems still returns null as the summary states. The default limits are 1 to
            // 1,000,000, in the same units as MainToneIFBW.
            String ret = null;
            long minIFBW = (long)(Math.Round((1.0), 0));
            long maxIFBW = (long)(Math.Round((1000000.0), 0));
            // A channel whose measurement type is ModulatedBB raises the upper limit from
            // 1,000,000 to 200,000,000 while the lower limit stays 1. The channel is looked up by
            // imdCh.ChannelNum in the system channel collection, so the view must belong to a
            // channel that collection holds.
            if (SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].ApplicationMeasurementType
                == ApplicationMeasurementEnum.ModulatedBB)
            {
                minIFBW = (long)(Math.Round((1.0), 0));
                maxIFBW = (long)(Math.Round((200000000.0), 0));
            }
            // The minimum and maximum checks are independent, but a value below 1 can never also
            // exceed the maximum, so at most one of them reports. When CorrectErrors is false the
            // value is left as passed and only the message is added.
            if (MainToneIFBW < minIFBW)
            {
                if (CorrectErrors)
                {
                    MainToneIFBW = minIFBW;
                }

                ret += Resources.MainToneIFBWMin + Environment.NewLine + Environment.NewLine;
            }
            if (MainToneIFBW > maxIFBW)
            {
                if (CorrectErrors)
                {
                    MainToneIFBW = maxIFBW;
                }

                ret += Resources.MainToneIFBWMax + Environment.NewLine + Environment.NewLine;
            }
            // The IFBW is then compared with half the tone spacing. Delta is converted to double
            // before halving and the cast to long drops any fraction, so Delta 1,000,001 gives a
            // limit of 500,000.5 and a new value of 500,000. For example an IFBW of 600,000 with
            // Delta 1,000,000 becomes 500,000 and the Delta/2 message is appended.
            if (MainToneIFBW > (Delta / 2.0))
            {
                MainToneIFBW = (long)(Delta / 2.0);
                ret += Resources.MainToneIFBW_Vs_Delta + "Delta/2. It will be limited to Delta/2. " + Environment.NewLine;
            }
            return ret;
        }

        /// <summary>
        /// This function returns a string containing validation information if
        /// and only if it finds an error; otherwise, it returns null.
        /// 
        /// All changes to the input will only be committed if the CorrectErrors flag is set.
        /// </summary>
        /// <param name="ProductToneIFBW"></param>
        /// <param name="Delta"></param>
        /// <param name="CorrectErrors"></param>
        /// <returns></returns>
        public static string ValidateProductToneIFBWAgainstDelta(ref long ProductToneIFBW, long Delta, bool CorrectErrors)
        {
            // Same scheme as the main-tone check but with fixed limits of 1 to 1,000,000 that do
            // not depend on the channel's measurement type, which is why no view or channel lookup
            // is needed here.
            String ret = null;
            long minIFBW = 1;
            long maxIFBW = (1000000);
            if (ProductToneIFBW < minIFBW)
            {
                if (CorrectErrors)
                {
                    ProductToneIFBW = 1;
                }

                ret += Resources.ProductToneIFBWMin + Environment.NewLine + Environment.NewLine;
            }
            if (ProductToneIFBW > maxIFBW)
            {
                if (CorrectErrors)
                {
                    ProductToneIFBW = maxIFBW;
                }

                ret += Resources.ProductToneIFBWMax + Environment.NewLine + Environment.NewLine;
            }
            // Half of Delta caps the product-tone IFBW as well: with Delta 200,000 a product IFBW
            // of 150,000 becomes 100,000 and the Delta/2 message is appended after any range
            // message.
            if (ProductToneIFBW > (Delta / 2.0))
            {
                ProductToneIFBW = (long)(Delta / 2.0);
                ret += Resources.ProductToneIFBW_Vs_Delta + "Delta/2. It will be limited to Delta/2. " + Environment.NewLine;
            }
            return ret;
        }

        /// <summary>
        /// The main-tone check runs before the product-tone check and their messages are joined in
        /// that order; both ref values can be changed on the way. When both checks return null, C#
        /// concatenation of two null strings yields an empty string rather than null, so callers of
        /// this combined form should test for empty as well as for null.
        /// </summary>
        public static string ValidateIFBWsAgainstDelta(IIMDView imdCh, ref long MainToneIFBW, ref long ProductToneIFBW, long Delta, bool CorrectErrors)
        {
            string ret = ValidateMainToneIFBWAgainstDelta(imdCh, ref MainToneIFBW, Delta, CorrectErrors)
                + ValidateProductToneIFBWAgainstDelta(ref ProductToneIFBW, Delta, CorrectErrors);
            return ret;
        }

        /// <summary>
        /// This function takes an IMD response config and converts it into
        /// the enumeration of tone numbers that are used to extract and create
        /// trace results.
        /// </summary>
        /// <param name="IMDResponse">A constant reference to an IMD response config</param>
        /// <returns>A collection of freqeuncy index enumerations that represent the
        /// frequency array location of the different tones used in an IMD response.</returns>
        private static SortedSet<IMDTonesFreqIdx> GetFreqIndecies(IIMDViewResponse IMDResponse)
        {
            // Translates order and side into the tone indices whose receiver data the response
            // needs: one index for Lower or Higher, both the lower and higher product for any
            // other side (LowerAndHigher, Min, Max). For example Third order with side Lower
            // yields only IMDLowerIMGain3_2F2_F1. An order outside the six handled leaves the set
            // empty. The override for type Other works on the local respSide, not on the
            // response's Side property.
            IMDResponseIMOrderEnum respOrder = IMDResponse.Order;
            IMDResponseIMSideEnum respSide = IMDResponse.Side;

            SortedSet<IMDTonesFreqIdx> ReceiverLocations = new SortedSet<IMDTonesFreqIdx>();

            IMDResponseIMSideEnum savedSide = IMDResponse.Side;
            // Type Other always needs both products, so the side is forced to LowerAndHigher,
            // which each order switch below handles through its default branch.
            if (IMDResponse.ResponseType == IMDResponseIMTypeEnum.Other)
            {
                respSide = IMDResponseIMSideEnum.LowerAndHigher;
            }

            // Each order has a lower and a higher product. GetReceiverSweepLocations pairs Min()
            // of this sorted set with the low location and Max() with the high one, so with a
            // single index both refer to the same element.
            switch (respOrder)
            {
                case IMDResponseIMOrderEnum.First:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                            break;
                    
                    }
                    break;
                case IMDResponseIMOrderEnum.Second:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerSideBand_F2_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherSideBand_F1_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerSideBand_F2_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherSideBand_F1_F2);
                            break;
                    }
                    break;
                case IMDResponseIMOrderEnum.Third:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                            break;
                    }
                    break;
                case IMDResponseIMOrderEnum.Fifth:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                            break;
                    }
                    break;
                case IMDResponseIMOrderEnum.Seventh:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                            break;
                    }
                    break;
                case IMDResponseIMOrderEnum.Ninth:
                    switch (respSide)
                    {
                        case IMDResponseIMSideEnum.Lower:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1);
                            break;
                        case IMDResponseIMSideEnum.Higher:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2);
                            break;
                        default:
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1);
                            ReceiverLocations.Add(IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2);
                            break;
                    }
                    break;
                default:
                    break;
            }

            if (IMDResponse.ResponseType == IMDResponseIMTypeEnum.Other)
            {
                IMDResponse.Side = savedSide;
            }
            return ReceiverLocations;
        }

        public static SortedSet<ReceiverSweepLocation> GetReceiverSweepLocations(IIMDViewResponse IMDResponse)
        {
            // Builds the receiver locations one response needs from the indices GetFreqIndecies
            // returns plus the response's port and order. The branch depends first on
            // ResponseType, then on Side, and for Ratio and Log types also on ReferenceType, which
            // adds first-order reference-tone locations. Because ret is a SortedSet, a location
            // that compares equal to one already present is not added a second time.
            SortedSet<ReceiverSweepLocation> ret = new SortedSet<ReceiverSweepLocation>();
            SortedSet<IMDTonesFreqIdx> RecFreqIdxs = GetFreqIndecies(IMDResponse);

            // Type Other always gets a low and a high location, built from the smallest and the
            // largest index. The third constructor argument carries the side only for first-order
            // responses and is none for higher orders, while the fourth always names the side.
            if (IMDResponse.ResponseType == IMDResponseIMTypeEnum.Other)
            {
                ret.Add(new ReceiverSweepLocation(
                    IMDResponse.PortSelection, 
                    IMDResponse.Order, 
                    IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.l : FreqLocation.none, 
                    FreqLocation.l, 
                    RecFreqIdxs.Min()));
                ret.Add(new ReceiverSweepLocation(
                    IMDResponse.PortSelection, 
                    IMDResponse.Order, 
                    IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.h : FreqLocation.none, 
                    FreqLocation.h,
                    RecFreqIdxs.Max()));
            }
            else if (IMDResponse.ResponseType == IMDResponseIMTypeEnum.LOSweep)
            {
                // An LO sweep measures only the higher first-order tone F2 on the response's port,
                // whatever order or side the response has.
                ret.Add(new ReceiverSweepLocation(IMDResponse.PortSelection, IMDResponseIMOrderEnum.First, FreqLocation.h, FreqLocation.h, IMDTonesFreqIdx.IMDHigherRefTone_F2));
            }
            else
            {
                // Min and Max need both products just like LowerAndHigher, because the choice
                // between them is made point by point later in GetResponsesPower. Lower takes the
                // smallest index and Higher the largest. Any other side adds no product location
                // here.
                switch(IMDResponse.Side)
                {
                    case IMDResponseIMSideEnum.LowerAndHigher:
                    case IMDResponseIMSideEnum.Min:
                    case IMDResponseIMSideEnum.Max:
                        ret.Add(new ReceiverSweepLocation(
                            IMDResponse.PortSelection, 
                            IMDResponse.Order, 
                            IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.l : FreqLocation.none, 
                            FreqLocation.l, 
                            RecFreqIdxs.Min()));
                        ret.Add(new ReceiverSweepLocation(
                            IMDResponse.PortSelection, 
                            IMDResponse.Order, 
                            IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.h : FreqLocation.none, 
                            FreqLocation.h, 
                            RecFreqIdxs.Max()));
                        break;
                    case IMDResponseIMSideEnum.Lower:
                        ret.Add(new ReceiverSweepLocation(
                            IMDResponse.PortSelection, 
                            IMDResponse.Order, 
                            IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.l : FreqLocation.none, 
                            FreqLocation.l, 
                            RecFreqIdxs.Min()));
                        break;
                    case IMDResponseIMSideEnum.Higher:
                        ret.Add(new ReceiverSweepLocation(
                            IMDResponse.PortSelection, 
                            IMDResponse.Order, 
                            IMDResponse.Order == IMDResponseIMOrderEnum.First ? FreqLocation.h : FreqLocation.none, 
                            FreqLocation.h, 
                            RecFreqIdxs.Max()));
                        break;
                    default:
                        break;
                }
                // Ratio and Log traces are computed against reference-tone power (see
                // GetStimulusPower and GetTracePowerFromResponse_Stimulus), so F1, F2 or both are
                // added as first-order locations. The three combined reference types add both
                // tones, Lower adds F1 and Higher adds F2. Any other reference type adds nothing.
                if (IMDResponse.ResponseType == IMDResponseIMTypeEnum.Ratio || IMDResponse.ResponseType == IMDResponseIMTypeEnum.Log)
                {
                    switch (IMDResponse.ReferenceType)
                    {
                        case IMDResponseRefTypeEnum.LowerAndHigherMIN:
                        case IMDResponseRefTypeEnum.LowerAndHigherMAX:
                        case IMDResponseRefTypeEnum.LowerAndHigherAVG:
                            ret.Add(new ReceiverSweepLocation(IMDResponse.PortSelection, IMDResponseIMOrderEnum.First, FreqLocation.l, FreqLocation.l, IMDTonesFreqIdx.IMDLowerRefTone_F1));
                            ret.Add(new ReceiverSweepLocation(IMDResponse.PortSelection, IMDResponseIMOrderEnum.First, FreqLocation.h, FreqLocation.h, IMDTonesFreqIdx.IMDHigherRefTone_F2));
                            break;
                        case IMDResponseRefTypeEnum.Lower:
                            ret.Add(new ReceiverSweepLocation(IMDResponse.PortSelection, IMDResponseIMOrderEnum.First, FreqLocation.l, FreqLocation.l, IMDTonesFreqIdx.IMDLowerRefTone_F1));
                            break;
                        case IMDResponseRefTypeEnum.Higher:
                            ret.Add(new ReceiverSweepLocation(IMDResponse.PortSelection, IMDResponseIMOrderEnum.First, FreqLocation.h, FreqLocation.h, IMDTonesFreqIdx.IMDHigherRefTone_F2));
                            break;
                    }
                }
            }
            return ret;
        }

        public static SortedSet<ReceiverSweepLocation> GetReferenceTonesReceiverLocations(
            IIMDViewResponse CurrentResponse, 
            SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            // Returns a new set holding only the locations at F1 or F2, the two main tones also
            // recognised by IsMainTone. The input set is left as it is, all order products and
            // sidebands are dropped, and an empty input gives an empty result.
            var referenceTonesReceiverLocations = new SortedSet<ReceiverSweepLocation>();

            foreach (var recLocation in ReceiverLocations)
            {
                if (recLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDLowerRefTone_F1 
                    || recLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDHigherRefTone_F2)
                {
                    referenceTonesReceiverLocations.Add(recLocation);
                }
            }
            return referenceTonesReceiverLocations;
        }

        /// <summary>
        /// Gets the number of receiver points per channel need for each frequency in the sweep list
        /// </summary>
        /// <param name="CurrentResponseTrace">Is a reference the response for a given trace.</param>
        /// <returns></returns>
        public static int GetNumberReceiverPoints(ref IIMDViewResponse CurrentResponseTrace)
        {
            // The number of receiver points is the number of distinct locations
            // GetReceiverSweepLocations produces. For example a Third-order LowerAndHigher Ratio
            // response with LowerAndHigherAVG reference gives the two third-order products plus F1
            // and F2, four locations provided they compare as distinct.
            SortedSet<ReceiverSweepLocation> ReceiverLocations = GetReceiverSweepLocations(CurrentResponseTrace);
            return ReceiverLocations.Count();
        }


        /// <summary>
        /// Arranges the receiver power arrays for a given response for non-switch IMD.
        /// </summary>
        /// <param name="ArrayPowerResponse"></param>
        /// <param name="CurrentResponseTrace">The reference to the response for which the recevier power array must be arranged.</param>
        /// <param name="NumberSourceSweepPoints"></param>
        /// <param name="OneORTwoResponseFreqPoints">The number of receiver locations for the response; in order to do the arrangement.</param>
        /// <param name="param"></param>
        /// <param name="DUT_IMPowerValues">Its clever name is misleading.</param>
        public static void GetResponsesPower(
            ref FloatVector ArrayPowerResponse,
            IIMDViewResponse CurrentResponseTrace,
            int NumberSourceSweepPoints,
            SortedSet<ReceiverSweepLocation> OneORTwoResponseFreqPoints,
            IPostProcessingParam param,
            IIMDViewDataCollection DUT_IMPowerValues)
        {
            // index1 and index2 are the frequency indices of the lowest and highest location in
            // the set, so with a single location they are the same tone. DUT_IMPowerValues is
            // indexed first by tone index and then by point.
            IMDTonesFreqIdx index1 = OneORTwoResponseFreqPoints.Min().ReceiverFrequencyArrayIndex;
            IMDTonesFreqIdx index2 = OneORTwoResponseFreqPoints.Max().ReceiverFrequencyArrayIndex;


            // LowerAndHigher replaces ArrayPowerResponse with the point-by-point average of the
            // two tone arrays, so 2.0 and 4.0 give 3.0. Min and Max write into the existing vector
            // only from param.StartIndex to param.StopIndex inclusive, so the caller must pass a
            // vector long enough for StopIndex, and points outside that range keep their earlier
            // values. Lower and Higher take one tone's buffer; any other side returns with the
            // vector untouched.
            switch (CurrentResponseTrace.Side)
            {
                case IMDResponseIMSideEnum.LowerAndHigher:
                    ArrayPowerResponse = (DUT_IMPowerValues[index1].DataBuffer
                                        + DUT_IMPowerValues[index2].DataBuffer) / 2f;
                    break;
                case IMDResponseIMSideEnum.Min:
                    // The smaller of the two tone values is kept at each point; when they are
                    // equal the ternary takes the index2 value.
                    for (int i = param.StartIndex; i <= param.StopIndex; i++)
                    {
                        ArrayPowerResponse[i] = DUT_IMPowerValues[index1][i] < DUT_IMPowerValues[index2][i] 
                            ? DUT_IMPowerValues[index1][i] 
                            : DUT_IMPowerValues[index2][i];
                    }
                    break;
                case IMDResponseIMSideEnum.Max:
                    // The larger of the two tone values is kept at each point; when they are equal
                    // the index2 value is taken.
                    for (int i = param.StartIndex; i <= param.StopIndex; i++)
                    {
                        ArrayPowerResponse[i] = DUT_IMPowerValues[index1][i] > DUT_IMPowerValues[index2][i]
                            ? DUT_IMPowerValues[index1][i]
                            : DUT_IMPowerValues[index2][i];
                    }
                    break;
                case IMDResponseIMSideEnum.Lower:
                    ArrayPowerResponse = DUT_IMPowerValues[index1].DataBuffer;
                    break;
                case IMDResponseIMSideEnum.Higher:
                    ArrayPowerResponse = DUT_IMPowerValues[index2].DataBuffer;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Arranges the receiver power arrays for a given response for non-switch IMD.
        /// </summary>
        /// <param name="ArrayPowerStimulus"></param>
        /// <param name="CurrentResponseTrace">The reference to the response for which the recevier power array must be arranged.</param>
        /// <param name="NumberSourceSweepPoints"></param>
        /// <param name="OneORTwoStimulusFreqPoints">The number of receiver locations for the response; in order to do the arrangement.</param>
        /// <param name="param"></param>
        /// <param name="DUT_IMPowerValues">Its clever name is misleading.</param>
        public static void GetStimulusPower(
            ref FloatVector ArrayPowerStimulus,
            IIMDViewResponse CurrentResponseTrace,
            int NumberSourceSweepPoints,
            SortedSet<ReceiverSweepLocation> OneORTwoStimulusFreqPoints,
            IPostProcessingParam param,
            IIMDViewDataCollection DUT_IMPowerValues)
        {
            // Mirrors GetResponsesPower for the reference side, but always reads the two main
            // tones F1 and F2 directly rather than using the location set, choosing by
            // ReferenceType. The average replaces the vector, while the MIN and MAX forms write
            // into the existing vector over StartIndex..StopIndex only. An unhandled reference
            // type returns without touching ArrayPowerStimulus.
            switch (CurrentResponseTrace.ReferenceType)
            {
                case IMDResponseRefTypeEnum.LowerAndHigherAVG:
                    ArrayPowerStimulus = (DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1].DataBuffer
                                        + DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2].DataBuffer) / 2f;
                    break;
                case IMDResponseRefTypeEnum.LowerAndHigherMIN:
                    // Per-point minimum of F1 and F2; on a tie the F2 value is kept because the
                    // comparison is strict.
                    for (int i = param.StartIndex; i <= param.StopIndex; i++)
                    {
                        ArrayPowerStimulus[i] =
                            (DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1][i]
                            < DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2][i])
                            ? DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1][i]
                            : DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2][i];
                    }
                    break;
                case IMDResponseRefTypeEnum.LowerAndHigherMAX:
                    // Per-point maximum of F1 and F2; on a tie the F2 value is kept because the
                    // comparison is strict.
                    for (int i = param.StartIndex; i <= param.StopIndex; i++)
                    {
                        ArrayPowerStimulus[i] =
                            (DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1][i]
                            > DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2][i])
                            ? DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1][i]
                            : DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2][i];
                    }
                    break;
                case IMDResponseRefTypeEnum.Lower:
                    ArrayPowerStimulus = DUT_IMPowerValues[IMDTonesFreqIdx.IMDLowerRefTone_F1].DataBuffer;
                    break;
                case IMDResponseRefTypeEnum.Higher:
                    ArrayPowerStimulus = DUT_IMPowerValues[IMDTonesFreqIdx.IMDHigherRefTone_F2].DataBuffer;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Processes the receiver power array for a given response for non-switch IMD.
        /// </summary>
        /// <param name="ArrayTracePowerValues"></param>
        /// <param name="CurrentResponseTrace">The reference to the response for which the recevier power array must be arranged.</param>
        public static void GetTracePowerFromResponse_Stimulus(
            ref FloatVector ArrayTracePowerValues,
            FloatVector ArrayPowerResponse,
            FloatVector ArrayPowerStimulus,
            IIMDViewResponse CurrentResponseTrace,
            int NumberSourceSweepPoints)
        {

            // Ratio divides the response vector by the stimulus vector element by element. Log
            // works in log10 space: log10 of the stimulus plus the difference log10(stimulus)
            // minus log10(response), divided by N - 1, where N is the integer value of the
            // response order. With N equal to 3, stimulus 100 and response 1 this gives 2 + (2 -
            // 0) / 2 = 3, so the trace value is 1000. Any other response type leaves
            // ArrayTracePowerValues as passed.
            switch (CurrentResponseTrace.ResponseType)
            {
                case IMDResponseIMTypeEnum.Ratio:
                    ArrayTracePowerValues = ArrayPowerResponse / ArrayPowerStimulus;
                    break;
                case IMDResponseIMTypeEnum.Log:
                    int index;
                    int N = (int)CurrentResponseTrace.Order;
                    ArrayTracePowerValues = NMathFunctions.Log10(ArrayPowerStimulus) + (
                        ((NMathFunctions.Log10(ArrayPowerStimulus) - NMathFunctions.Log10(ArrayPowerResponse)) / (float)(N - 1)));
                    // Only the first NumberSourceSweepPoints entries are raised back from log10 to
                    // linear values. The vector must hold at least that many entries, and any
                    // entries after them keep their log10 values.
                    for (index = 0; index < NumberSourceSweepPoints; index++)
                    {
                        ArrayTracePowerValues[index] = NMathFunctions.Pow(10.0f, ArrayTracePowerValues[index]);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True only for the four Source1_Src* tone sources; every other source, ModBB and Port2
        /// sources included, returns false.
        /// </summary>
        public static bool ToneSrcContainsIntSrc1(IMDToneSource tone)
        {
            bool ret = false;
            switch (tone)
            {
                case IMDToneSource.Source1_Src1:
                case IMDToneSource.Source1_Src2:
                case IMDToneSource.Source1_Src3:
                case IMDToneSource.Source1_Src4:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// True only for the four Source2_Src* tone sources; every other source returns false.
        /// </summary>
        public static bool ToneSrcContainsIntSrc2(IMDToneSource tone)
        {
            bool ret = false;
            switch (tone)
            {
                case IMDToneSource.Source2_Src1:
                case IMDToneSource.Source2_Src2:
                case IMDToneSource.Source2_Src3:
                case IMDToneSource.Source2_Src4:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Resolves a tone source to the equation group and source slot that carry its frequency
        /// equation. ModBB and Port2 sources all use the SrcIntSrc1 group with the slot taken from
        /// their digit, so Source1_ModBB2 and Source2_Port2_Pwr14 both give Src2. Source1_Src* and
        /// Source2_Src* use SrcStimulus with Src1 or Src2 respectively, whatever their suffix. Any
        /// other source leaves both ref arguments as passed, which is why the callers in this class
        /// initialise them first.
        /// </summary>
        public static void GetMSEqnSrcAndSrcNumBaseOnToneSrc(IMDToneSource toneSrc, ref MSEqnSrc eqnSrc, ref SrcEnum src)
        {
            switch (toneSrc)
            {
                case IMDToneSource.Source1_ModBB1:
                case IMDToneSource.Source1_Port2_Pwr14:
                case IMDToneSource.Source1_Port2_Pwr50:
                    eqnSrc = MTEnum.MSEqnSrc.SrcIntSrc1;
                    src = SrcEnum.Src1;
                    break;
                case IMDToneSource.Source1_ModBB2:
                case IMDToneSource.Source2_Port2_Pwr14:
                case IMDToneSource.Source2_Port2_Pwr50:
                    eqnSrc = MTEnum.MSEqnSrc.SrcIntSrc1;
                    src = SrcEnum.Src2;
                    break;
                case IMDToneSource.Source1_ModBB3:
                case IMDToneSource.Source3_Port2_Pwr14:
                case IMDToneSource.Source3_Port2_Pwr50:
                    eqnSrc = MTEnum.MSEqnSrc.SrcIntSrc1;
                    src = SrcEnum.Src3;
                    break;
                case IMDToneSource.Source1_ModBB4:
                case IMDToneSource.Source4_Port2_Pwr14:
                case IMDToneSource.Source4_Port2_Pwr50:
                    eqnSrc = MTEnum.MSEqnSrc.SrcIntSrc1;
                    src = SrcEnum.Src4;
                    break;
                case IMDToneSource.Source1_Src1:
                case IMDToneSource.Source1_Src2:
                case IMDToneSource.Source1_Src3:
                case IMDToneSource.Source1_Src4:
                    eqnSrc = MTEnum.MSEqnSrc.SrcStimulus;
                    src = SrcEnum.Src1;
                    break;
                case IMDToneSource.Source2_Src1:
                case IMDToneSource.Source2_Src2:
                case IMDToneSource.Source2_Src3:
                case IMDToneSource.Source2_Src4:
                    eqnSrc = MTEnum.MSEqnSrc.SrcStimulus;
                    src = SrcEnum.Src2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True for exactly the twelve ModBB and Port2 sources, the same twelve that
        /// GetMSEqnSrcAndSrcNumBaseOnToneSrc maps to the SrcIntSrc1 group; the internal
        /// Source1_Src* and Source2_Src* sources return false.
        /// </summary>
        public static bool IsToneSrcAnExternalSrc(IMDToneSource toneSrc)
        {
            bool ret = false;
            switch (toneSrc)
            {
                case IMDToneSource.Source1_ModBB1:
                case IMDToneSource.Source1_ModBB2:
                case IMDToneSource.Source1_ModBB3:
                case IMDToneSource.Source1_ModBB4:
                case IMDToneSource.Source1_Port2_Pwr14:
                case IMDToneSource.Source1_Port2_Pwr50:
                case IMDToneSource.Source2_Port2_Pwr14:
                case IMDToneSource.Source2_Port2_Pwr50:
                case IMDToneSource.Source3_Port2_Pwr14:
                case IMDToneSource.Source3_Port2_Pwr50:
                case IMDToneSource.Source4_Port2_Pwr14:
                case IMDToneSource.Source4_Port2_Pwr50:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        public static bool IsNormalizationCALNeeded(IDictionary<TraceEnum, IIMDViewResponse> DictionaryResponses)
        {
            // if one of the responses is input-referred, then we need to do the normalization cal
            return IsAnyResponseInputReferred(DictionaryResponses);
        }

        /// <summary>
        /// Only displayed responses count, so a hidden input-referred response does not trigger the
        /// normalization cal. The loop stops at the first match and an empty dictionary returns
        /// false.
        /// </summary>
        public static bool IsAnyResponseInputReferred(IDictionary<AC_MiddleTierPublic.MTEnum.TraceEnum, IIMDViewResponse> DictionaryResponses)
        {
            foreach (KeyValuePair<TraceEnum, IIMDViewResponse> pair in DictionaryResponses)
            {
                if (pair.Value.IsDisplay && IsInputReferredResponse(pair.Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Input-referred means the response's reference plane equals Input; the plane is read
        /// through .Value, so it has to be set on any response passed here.
        /// </summary>
        public static bool IsInputReferredResponse(IIMDViewResponse CurrentResponse)
        {
            return CurrentResponse.ReferencePlane.Value == IMDResponseRefPlaneEnum.Input;
        }

        /// <summary>
        /// Frequency-sweep channels take the union of locations from all displayed responses.
        /// Power-sweep channels get one fixed first-order F2 location built with the default
        /// constructor, so its other fields keep their default values. Any other sweep mode,
        /// SpectrumView for example, returns an empty set.
        /// </summary>
        public static SortedSet<ReceiverSweepLocation> GetIMDReceiverLocationsForChannel(ApplyIMDView imdCh)
        {
            SortedSet<ReceiverSweepLocation> ret = new SortedSet<ReceiverSweepLocation>();
            switch (imdCh.SweepMode)
            {
                case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.FrequencySweep:
                    ret = GetReceiverLocationsForResponsesConfiguration(imdCh.ResponseSetups);
                    break;
                case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.PowerSweep:
                    var receiverSweepLocation = new ReceiverSweepLocation();
                    receiverSweepLocation.ReceiverIMOrder = IMDResponseIMOrderEnum.First;
                    receiverSweepLocation.ReceiverFrequencyArrayIndex = IMDTonesFreqIdx.IMDHigherRefTone_F2;
                    ret.Add(receiverSweepLocation);
                    break;
                default:
                    // do nothing
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Unions the locations of every displayed response, so a tone needed by several traces
        /// appears once. Hidden responses contribute nothing, and if no response is displayed the
        /// result is empty.
        /// </summary>
        public static SortedSet<ReceiverSweepLocation> GetReceiverLocationsForResponsesConfiguration(IDictionary<TraceEnum, IIMDViewResponse> responses)
        {
            var ret = new SortedSet<ReceiverSweepLocation>();
            foreach (var response in responses)
            {
                if (response.Value.IsDisplay)
                {
                    SortedSet<ReceiverSweepLocation> responseLocations = IMDHelperFunctions.GetReceiverSweepLocations(response.Value);
                    ret.UnionWith(responseLocations);
                }
            }

            // Only displayed input-referred responses add the F1 location. The new location is
            // copied from the current maximum, so it is added only when the set is not empty.
            foreach (var response in responses)
            {
                if (response.Value.IsDisplay && ret.Count > 0 && (response.Value.ReferencePlane == IMDResponseRefPlaneEnum.Input))
                {
                    // The four fields set below turn the new location into a first-order F1
                    // location on the low side, whatever index and order the copied maximum had.
                    ReceiverSweepLocation f1Location = new ReceiverSweepLocation(ret.Max());
                    f1Location.ReceiverFrequencyArrayIndex = IMDTonesFreqIdx.IMDLowerRefTone_F1;
                    f1Location.ReceiverIMOrder = IMDResponseIMOrderEnum.First;
                    f1Location.ResponseFreqLocation = FreqLocation.l;
                    f1Location.StimulusToneLocation = FreqLocation.l;
                    ret.Add(f1Location);
                }
            }

            return ret;
        }

        /// <summary>
        /// Finds the channel's active application action and asks its MultipleSourceControl to
        /// validate every band; the initial true is always replaced by that result. The channel
        /// component is cast to MultipleSourceControl, so any other implementation would throw
        /// InvalidCastException.
        /// </summary>
        public static bool ValidateCombinedMSEquations(IMDView imdCh)
        {
            bool ret = true;
            var activeAppAction = ActionClass.ActionsCollection.Instance[imdCh.ChannelNum].ActiveAppActionObj;

            ret = (((MultipleSourceControl)(activeAppAction.ChannelComponents.MultipleSourceControl)).ValidateAllBands());

            return ret;
        }

        /// <summary>
        /// Builds one band spanning the instrument source range, LowSrcFreqFudge to
        /// HighSrcFreqFudge, with CW equations: Tone 1 at CenterStartFreq minus Delta/2, and
        /// reference and LO at CenterStartFreq plus 5 Delta, since subtracting -5 Delta adds it.
        /// With centre 1 GHz and Delta 1 MHz, Tone 1 is 999.5 MHz and reference and LO are 1.005
        /// GHz. Only Tone 1 is configured; Tone 2's equation keeps the BlankMultipleSrcBand values.
        /// </summary>
        public static IMultipleSrcBand GetMSEqnsForEstimatingEffSamplingFreq(IIMDView imdView)
        {
            IMultipleSrcBand returnThisBand = null;

            MSEqnSrc eqnSrc = MSEqnSrc.SrcStimulus;
            SrcEnum src = MTEnum.SrcEnum.Src1;
            double toneDelta = (double)imdView.SweptFrequency.MainToneDelta;
            double CenterSweepFreq = (double)imdView.SweptFrequency.CenterStartFreq;

            returnThisBand = new BlankMultipleSrcBand();
            returnThisBand.StopFreq = SystemControl.Instance.Configuration.HighSrcFreqFudge;
            returnThisBand.StartFreq = SystemControl.Instance.Configuration.LowSrcFreqFudge;

            // The tone source decides which group and slot carry Tone 1; eqnSrc and src start as
            // SrcStimulus/Src1 and stay so if the source is not mapped.
            GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone1Source, ref eqnSrc, ref src);
            returnThisBand.MSEquations[eqnSrc][src].CwFlag = true;
            returnThisBand.MSEquations[eqnSrc][src].Multiplier = 1;
            returnThisBand.MSEquations[eqnSrc][src].Divisor = 1;
            returnThisBand.MSEquations[eqnSrc][src].Offset = CenterSweepFreq - (toneDelta / 2);

            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference][SrcEnum.Src1].Multiplier = 1;
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference][SrcEnum.Src1].Divisor = 1;
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference][SrcEnum.Src1].Offset = CenterSweepFreq - (-5.0 * toneDelta);
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference][SrcEnum.Src1].CwFlag = true;

            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][SrcEnum.Src1].Multiplier = 1;
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][SrcEnum.Src1].Divisor = 1;
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][SrcEnum.Src1].Offset = CenterSweepFreq - (-5.0 * toneDelta);
            returnThisBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][SrcEnum.Src1].CwFlag = true;

            return returnThisBand;
        }

        /// <summary>
        /// Builds the swept-frequency bands, each covering minFreq to maxFreq, with Tone 1 at
        /// -Delta/2 and Tone 2 at +Delta/2. The reference equation is tuned to the product a
        /// receiver location measures, and the LO equation is always a copy of it. Wide-band
        /// analysis returns one band with the reference at -5 Delta. Otherwise one band is added
        /// per entry of imdView.ReceiverSweepLocations in set order, so an empty set gives an empty
        /// list.
        /// </summary>
        public static List<IMultipleSrcBand> GetMultipleSourceEquationsForSweepFrequency(ApplyIMDView imdView, double minFreq, double maxFreq)
        {
            List<IMultipleSrcBand> ret = new List<IMultipleSrcBand>();

            IMultipleSrcBand tempmsBand = null;

            MSEqnSrc eqnSrc = MSEqnSrc.SrcStimulus;
            SrcEnum src = MTEnum.SrcEnum.Src1;
            // toneDelta is the double used for equation offsets, while toneDeltaL keeps the
            // integer value that SetupCondorBand compares against its leveling threshold.
            double toneDelta = (double)imdView.SweptFrequency.MainToneDelta;
            long toneDeltaL = imdView.SweptFrequency.MainToneDelta;

            // Sweep mode and wide band analysis has same ret band, loop through order will lead to duplicated results
            if (imdView.ConfigurationHelper.WideBandAnalysis == DeltaDependentAnalysis.Wide)
            {
                tempmsBand = new BlankMultipleSrcBand();
                tempmsBand.StopFreq = maxFreq;
                tempmsBand.StartFreq = minFreq;

                // Tone 1 and Tone 2 sit Delta/2 either side of the swept frequency, so Delta 1 MHz
                // gives offsets of -500 kHz and +500 kHz. If both tone sources resolve to the same
                // group and slot, the Tone 2 values overwrite those just written for Tone 1.
                GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone1Source, ref eqnSrc, ref src);
                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                tempmsBand.MSEquations[eqnSrc][src].Offset = -toneDelta / 2.0;

                GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone2Source, ref eqnSrc, ref src);
                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                tempmsBand.MSEquations[eqnSrc][src].Offset = toneDelta / 2.0;

                eqnSrc = AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference;
                src = MTEnum.SrcEnum.Src1;
                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                // The wide-band reference sits five Delta below the sweep with CwFlag off, so
                // Delta 1 MHz gives an offset of -5 MHz, and the LO copy below takes the same
                // values.
                tempmsBand.MSEquations[eqnSrc][src].Offset = -5.0 * toneDelta;

                // Keep ref and lo , are exactly same 
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].CwFlag = tempmsBand.MSEquations[eqnSrc][src].CwFlag;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Multiplier = tempmsBand.MSEquations[eqnSrc][src].Multiplier;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Divisor = tempmsBand.MSEquations[eqnSrc][src].Divisor;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Offset = tempmsBand.MSEquations[eqnSrc][src].Offset;

                // set up the condor and modular bb
                if (imdView.ExtModuleType != ExtModuleCtrlType.NO_EXT_MODULE)
                {
                    // Bands get external-module settings only when a module type is configured;
                    // with NO_EXT_MODULE the band's module controls keep their blank values.
                    SetupCondorBand(tempmsBand, imdView.ExtModuleType, toneDeltaL);
                }

                ret.Add(tempmsBand);
                return ret;
            }
            
            // One band per receiver location: the two tone equations are rebuilt identically each
            // time, and only the reference and LO equations change with the location's order and
            // side.
            foreach (ReceiverSweepLocation loc in imdView.ReceiverSweepLocations)
            {
                tempmsBand = new BlankMultipleSrcBand();
                tempmsBand.StopFreq = maxFreq;
                tempmsBand.StartFreq = minFreq;

                GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone1Source, ref eqnSrc, ref src);
                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                tempmsBand.MSEquations[eqnSrc][src].Offset = -toneDelta / 2.0;

                GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone2Source, ref eqnSrc, ref src);
                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                tempmsBand.MSEquations[eqnSrc][src].Offset = toneDelta / 2.0;

                // eqnSrc and src are reset to the reference equation here, so the order switch and
                // the LO copy below always act on SrcReference/Src1, whatever the tone lookups
                // left in them.
                eqnSrc = AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference;
                src = MTEnum.SrcEnum.Src1;

                // The offsets match ConvertToneFreqToDistance for orders 1, 3, 5, 7 and 9: the low
                // product sits order/2 × Delta below the swept frequency and the high product the
                // same distance above it. Fifth order low with Delta 1 MHz gives -2.5 MHz, and
                // first order lands on the tones themselves at ±Delta/2. A ResponseFreqLocation
                // other than l or h leaves the reference equation at its blank values.
                switch (loc.ReceiverIMOrder)
                {
                    case MTEnum.IMDResponseIMOrderEnum.First:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = -toneDelta / 2.0;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = toneDelta / 2.0;
                                break;
                        }
                        break;

                    // Second-order products use a different form: the low one is a CW equation
                    // with offset Delta, and the high one uses multiplier 2 with offset 0, twice
                    // the swept frequency. GetSegmentStartStop places them the same way, at offset
                    // for the lower product and at 2 × fc for the higher one.
                    case MTEnum.IMDResponseIMOrderEnum.Second:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = true;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = toneDelta;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 2;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = 0;
                                break;
                        }
                        break;

                    case MTEnum.IMDResponseIMOrderEnum.Third:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = -1.5 * toneDelta;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = 1.5 * toneDelta;
                                break;
                        }
                        break;

                    case MTEnum.IMDResponseIMOrderEnum.Fifth:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = -2.5 * toneDelta;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = 2.5 * toneDelta;
                                break;
                        }
                        break;

                    case MTEnum.IMDResponseIMOrderEnum.Seventh:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = -3.5 * toneDelta;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = 3.5 * toneDelta;
                                break;
                        }
                        break;

                    case MTEnum.IMDResponseIMOrderEnum.Ninth:
                        switch (loc.ResponseFreqLocation)
                        {
                            case FreqLocation.l:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = -4.5 * toneDelta;
                                break;
                            case FreqLocation.h:
                                tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
                                tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
                                tempmsBand.MSEquations[eqnSrc][src].Offset = 4.5 * toneDelta;
                                break;
                        }
                        break;
                    default:
                        break;
                }

                // Keep ref and lo , are exactly same 
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].CwFlag = tempmsBand.MSEquations[eqnSrc][src].CwFlag;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Multiplier = tempmsBand.MSEquations[eqnSrc][src].Multiplier;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Divisor = tempmsBand.MSEquations[eqnSrc][src].Divisor;
                tempmsBand.MSEquations[AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcLO][src].Offset = tempmsBand.MSEquations[eqnSrc][src].Offset;


                // set up the condor and modular bb
                if (imdView.ExtModuleType != ExtModuleCtrlType.NO_EXT_MODULE)
                {
                    SetupCondorBand(tempmsBand, imdView.ExtModuleType, toneDeltaL);
                }

                ret.Add(tempmsBand);
            }

            return ret;
        }

        /// <summary>
        /// Applies external-module control settings to a band according to its type. The C6AM,
        /// C6GH, C6LM, C4LM and C6LO types enable the ModularBB control bit with receiver and
        /// source on and no delay. They choose A_LOW leveling when delta is below 3,000,000 and
        /// B_HIGH otherwise, so 1,000,000 gives A_LOW and exactly 3,000,000 gives B_HIGH.
        /// C6016_C040I only enables the ModularMM control bit; CN6_OR_CN4_MODULE and any unlisted
        /// type leave the band unchanged.
        /// </summary>
        public static void SetupCondorBand(IMultipleSrcBand msBand, ExtModuleCtrlType type, long delta)
        {
            if (type != AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.NO_EXT_MODULE)
            {
                switch (type)
                {
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.CN6_OR_CN4_MODULE:
                        break;
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C6AM_C44AM:
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C6GH_C44GH:
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C6LM_C44LM:
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C4LM_C44LM:
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C6LO_C44LO:
                        msBand.ModularBBExtModuleCtrl.DelayOn = false;
                        msBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn = true;
                        msBand.ModularBBExtModuleCtrl.DelayVal = 0f;
                        msBand.ModularBBExtModuleCtrl.ReceiverOn = true;
                        msBand.ModularBBExtModuleCtrl.SourceOn = true;
                        if (delta < 3000000)
                        {
                            msBand.ModularBBExtModuleCtrl.SourceLevelingType = AC_MiddleTierPublic.MTEnum.SourceLeveling.A_LOW;
                        }
                        else
                        {
                            msBand.ModularBBExtModuleCtrl.SourceLevelingType = AC_MiddleTierPublic.MTEnum.SourceLeveling.B_HIGH;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.C6016_C040I:
                        msBand.ModularMMExtModuleCtrl.ExtModularCtrlBitEn = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the single spectrum-view band across minFreq..maxFreq. Both tones are CW
        /// equations straddling CenterFrequency by Delta/2, while reference and LO use multiplier 1
        /// and offset 0 with CW off. Delta is a long, so Delta / 2 truncates: centre 1,000,000,000
        /// with Delta 1,001 puts the tones at 999,999,500 and 1,000,000,500. External-module
        /// settings are applied as for the swept bands.
        /// </summary>
        public static List<IMultipleSrcBand> GetMultipleSourceEquationsForSpectrumView(IIMDView imdView, double minFreq, double maxFreq)
        {
            List<IMultipleSrcBand> ret = new List<IMultipleSrcBand>();
            IMultipleSrcBand tempmsBand = null;
            MSEqnSrc eqnSrc = MSEqnSrc.SrcStimulus;
            SrcEnum src = MTEnum.SrcEnum.Src1;
            long Delta = imdView.SpectrumView.MainToneDelta;

            // set up the source equations
            GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone1Source, ref eqnSrc, ref src);
            tempmsBand = new BlankMultipleSrcBand();
            tempmsBand.StopFreq = maxFreq;
            tempmsBand.StartFreq = minFreq;

            GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone1Source, ref eqnSrc, ref src);
            tempmsBand.MSEquations[eqnSrc][src].CwFlag = true;
            tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
            tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
            tempmsBand.MSEquations[eqnSrc][src].Offset = (imdView.SpectrumView.CenterFrequency - (Delta / 2));   // primary below center

            GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdView.Tone2Source, ref eqnSrc, ref src);
            tempmsBand.MSEquations[eqnSrc][src].CwFlag = true;
            tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
            tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
            tempmsBand.MSEquations[eqnSrc][src].Offset = (imdView.SpectrumView.CenterFrequency + (Delta / 2));  // primary above center
            eqnSrc = AC_MiddleTierPublic.MTEnum.MSEqnSrc.SrcReference;
            src = MTEnum.SrcEnum.Src1;
            tempmsBand.MSEquations[eqnSrc][src].CwFlag = false;
            tempmsBand.MSEquations[eqnSrc][src].Multiplier = 1;
            tempmsBand.MSEquations[eqnSrc][src].Divisor = 1;
            tempmsBand.MSEquations[eqnSrc][src].Offset = 0.0;

            // Keep ref and lo , are exactly same
            tempmsBand.MSEquations[MTEnum.MSEqnSrc.SrcLO][src].CwFlag = tempmsBand.MSEquations[eqnSrc][src].CwFlag;
            tempmsBand.MSEquations[MTEnum.MSEqnSrc.SrcLO][src].Multiplier = tempmsBand.MSEquations[eqnSrc][src].Multiplier;
            tempmsBand.MSEquations[MTEnum.MSEqnSrc.SrcLO][src].Divisor = tempmsBand.MSEquations[eqnSrc][src].Divisor;
            tempmsBand.MSEquations[MTEnum.MSEqnSrc.SrcLO][src].Offset = tempmsBand.MSEquations[eqnSrc][src].Offset;

            // set up the condor and modular bb
            if (imdView.ExtModuleType != ExtModuleCtrlType.NO_EXT_MODULE)
            {
                SetupCondorBand(tempmsBand, imdView.ExtModuleType, Delta);
            }

            ret.Add(tempmsBand);

            return ret;
        }

        public static List<IMultipleSrcBand> GetMultipleSourceEquationsForSweptDelta(IIMDView imdView)
        {
            List<IMultipleSrcBand> ret = new List<IMultipleSrcBand>();
            return ret;
        }

        public static List<IMultipleSrcBand> GetMultipleSourceEquationsForSweptPower(IIMDView imdView)
        {
            List<IMultipleSrcBand> ret = new List<IMultipleSrcBand>();
            return ret;
        }

        public static List<IMultipleSrcBand> GetMultipleSourceEquationsForSweptPowerLO(IIMDView imdView)
        {
            List<IMultipleSrcBand> ret = new List<IMultipleSrcBand>();
            return ret;
        }


        /// <summary>
        /// Delegates to the public HelperClass to combine a sweep mode and sweep type into one
        /// value; the split in the other direction is done by GetIMDSweepModeAndSweepType below.
        /// </summary>
        public static IMDSweepModeWithSweepTypeEnum GetIMDSweepModeWithSweepType(
            AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum sweepMode,
            SweepTypeEnum sweepType)
        {
            return (AC_MiddleTierPublic.Utilities.HelperClass.GetIMDSweepModeWithSweepType(sweepMode, sweepType));
        }

        /// <summary>
        /// Splits a combined value into its sweep mode and sweep type. The combined name is not
        /// always the mode name: PowerSweep gives SwitchFrequencyAndPowerSimultaneously with
        /// ControlledPower, and FrequencySweep gives FrequencySweep with PowerOffset. Each of the
        /// twelve pairs produced here is accepted by CheckIfSweepTypeAllowedInCurrentIMDMode. An
        /// unlisted value leaves both ref arguments unchanged.
        /// </summary>
        public static void GetIMDSweepModeAndSweepType(
            ref IMDSweepModeEnum sweepMode,
            ref SweepTypeEnum sweepType,
            IMDSweepModeWithSweepTypeEnum val)
        {
            switch (val)
            {
                case IMDSweepModeWithSweepTypeEnum.ControlledPowerSweep:
                    sweepMode = IMDSweepModeEnum.FrequencySweep;
                    sweepType = SweepTypeEnum.ControlledPower;
                    break;
                case IMDSweepModeWithSweepTypeEnum.LinearCwFrequencySweep:
                    sweepMode = IMDSweepModeEnum.FrequencySweep;
                    sweepType = SweepTypeEnum.LinearCwFrequency;
                    break;
                case IMDSweepModeWithSweepTypeEnum.LinearControlledPowerSweep:
                    sweepMode = IMDSweepModeEnum.PowerSweep;
                    sweepType = SweepTypeEnum.ControlledPower;
                    break;
                case IMDSweepModeWithSweepTypeEnum.LinearModifiedFrequencySweep:
                    sweepMode = IMDSweepModeEnum.PowerSweep;
                    sweepType = SweepTypeEnum.Linear;
                    break;
                case IMDSweepModeWithSweepTypeEnum.LinearPowerSweep:
                    sweepMode = IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously;
                    sweepType = SweepTypeEnum.Linear;
                    break;
                case IMDSweepModeWithSweepTypeEnum.PowerSweep:
                    sweepMode = IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously;
                    sweepType = SweepTypeEnum.ControlledPower;
                    break;
                case IMDSweepModeWithSweepTypeEnum.SwitchPowerOffsetSweep:
                    sweepMode = IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously;
                    sweepType = SweepTypeEnum.PowerOffset;
                    break;
                case IMDSweepModeWithSweepTypeEnum.ControlledLinearFrequencySweep:
                    sweepMode = IMDSweepModeEnum.FrequencySweep;
                    sweepType = SweepTypeEnum.Linear;
                    break;
                case IMDSweepModeWithSweepTypeEnum.LinearFrequencySweep:
                    sweepMode = IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously;
                    sweepType = SweepTypeEnum.LinearCwFrequency;
                    break;
                case IMDSweepModeWithSweepTypeEnum.FrequencySweep:
                    sweepMode = IMDSweepModeEnum.FrequencySweep;
                    sweepType = SweepTypeEnum.PowerOffset;
                    break;
                case IMDSweepModeWithSweepTypeEnum.SpectrumView:
                    sweepMode = IMDSweepModeEnum.SpectrumView;
                    sweepType = SweepTypeEnum.SpectrumView;
                    break;
                case IMDSweepModeWithSweepTypeEnum.SweptDelta:
                    sweepMode = IMDSweepModeEnum.SweptDelta;
                    sweepType = SweepTypeEnum.SpectrumView;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The method returns frequency start and frequency stop of the
        /// spectrum view mode (linear sweep) based on the IMD marker detail.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        public static void GetSpectrumViewLinearSweepStartAndStop(ISpectrumViewSetup setup, ref long start, ref long stop, double minFreq, double maxFreq)
        {
            // The span around CenterFrequency has half-width 5 × MaxOrder × Delta / 9, rounded to
            // whole units, and start is then clamped up to minFreq and stop down to maxFreq. With
            // MaxOrder converting to 9, Delta 1,000,000 and centre 1,000,000,000, the half-width
            // is 5,000,000, giving 995,000,000 to 1,005,000,000. The product is formed in long
            // before the division by 9.0. Any exception is logged and swallowed, so start and stop
            // keep whatever had been assigned before it.
            try
            {
                long maxOrder = (long)(setup.MaxOrder);
                long CenterFrequency = setup.CenterFrequency;
                long MainToneDelta = setup.MainToneDelta;
                start = (long)Math.Round(CenterFrequency - (5 * maxOrder) * (MainToneDelta) / 9.0 , 0);
                if (start < minFreq)
                {
                    start = (long)SystemControl.Instance.Configuration.LowSrcFreq;  // int min
                    start = (long)minFreq;
                }
                stop = (long)Math.Round(CenterFrequency + (5 * maxOrder) * (MainToneDelta) / 9.0 , 0);
                if (stop > maxFreq)
                {
                    stop = (long)SystemControl.Instance.Configuration.LowSrcFreq;  // int min
                    stop = (long)maxFreq;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetSpectrumViewLinearSweepStartAndStop.", e);
            }
        }

        /// <summary>
        /// The method returns default number of frequency points of the
        /// spectrum view mode (linear sweep) based on the max order.
        /// </summary>
        /// <param name="maxOrder"></param>
        public static int GetSpectrumViewLinearFreqDefaultPoint(IMDResponseIMOrderEnum maxOrder)
        {
            // The default point count grows with the order as 100 × (1 + order value) + 1, so an
            // order converting to 3 gives 401 points; the initial 201 is always replaced.
            int freqPoint = 201;
            int MaxOrder = (int)maxOrder;
            freqPoint = 100 * (1 + MaxOrder) + 1;
            return freqPoint;
        }

        /// <summary>
        /// The method returns frequency start and frequency stop of the
        /// spectrum view mode (linear sweep) based on the IMD marker detail.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        public static void GetSpectrumViewLinearSweepStartAndStopForPrimaryImageSpurAvoidance(ISpectrumViewSetup setup, ref long start, ref long stop, double minFreq, double maxFreq)
        {
            // Same clamping as the method above, but the half-width is (0.5 × MaxOrder + 1) ×
            // Delta, truncated to long. With MaxOrder converting to 3 and Delta 1,000,000 this is
            // 2,500,000, so the span is the centre ± 2,500,000 unless minFreq or maxFreq clips it.
            // Exceptions are logged and swallowed in the same way.
            try
            {
                double maxOrder = (long)(setup.MaxOrder);
                long CenterFrequency = setup.CenterFrequency;
                long MainToneDelta = setup.MainToneDelta;
                start = CenterFrequency - (long)((0.5 * maxOrder + 1) * MainToneDelta);
                if (start < minFreq)
                {
                    start = (long)SystemControl.Instance.Configuration.LowSrcFreq;  // int min
                    start = (long)minFreq;
                }
                stop = CenterFrequency + (long)((0.5 * maxOrder + 1) * MainToneDelta);
                if (stop > maxFreq)
                {
                    stop = (long)SystemControl.Instance.Configuration.LowSrcFreq;  // int min
                    stop = (long)maxFreq;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetSpectrumViewLinearSweepStartAndStopForPrimaryImageSpurAvoidance.", e);
            }
        }

        /// <summary>
        /// The method returns default number of frequency points of the
        /// spectrum view mode (linear sweep) based on the max order.
        /// </summary>
        /// <param name="maxOrder"></param>
        /// <param name="mult"></param>
        public static int GetSpectrumViewLinearFreqDefaultPointForPrimaryImageSpurAvoidance(IMDResponseIMOrderEnum maxOrder, int mult)
        {
            // The point count is mult × (2 + order value) + 1, so mult 100 with an order
            // converting to 3 gives 501 points, and mult 0 gives a single point.
            int freqPoint = 201;
            int MaxOrder = (int)maxOrder;
            freqPoint = mult * (2 + MaxOrder) + 1;
            return freqPoint;
        }


        /// <summary>
        /// The method returns the order and the product type
        /// e.g. if tone = IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1
        /// then, order = 3 and 
        /// type = IMDProductType.Lower.
        /// </summary>
        /// <param name="tone"></param>
        /// <param name="order"></param>
        /// <param name="type"></param>
        public static void GetOrderAndLowerOrHigherProducts(IMDTonesFreqIdx tone, ref int order, ref IMDProductType type)
        {
            // Works the other way from the tone-index names: each of the twelve indices yields its
            // order (1, 2, 3, 5, 7 or 9) and whether it lies on the lower or higher side. Any
            // other index leaves both ref arguments as passed, so callers see their own initial
            // values.
            switch (tone)
            {
                case IMDTonesFreqIdx.IMDHigherRefTone_F2:
                    order = 1;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDHigherSideBand_F1_F2:
                    order = 2;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2:
                    order = 3;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2:
                    order = 5;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2:
                    order = 7;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2:
                    order = 9;
                    type = IMDProductType.Higher;
                    break;
                case IMDTonesFreqIdx.IMDLowerRefTone_F1:
                    order = 1;
                    type = IMDProductType.Lower;
                    break;
                case IMDTonesFreqIdx.IMDLowerSideBand_F2_F1:
                    order = 2;
                    type = IMDProductType.Lower;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1:
                    order = 3;
                    type = IMDProductType.Lower;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1:
                    order = 5;
                    type = IMDProductType.Lower;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1:
                    order = 7;
                    type = IMDProductType.Lower;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1:
                    order = 9;
                    type = IMDProductType.Lower;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns a segment centred on one IMD product, extending offset / 10 on each side. For
        /// any order but 2 the centre is fc ∓ order/2 × offset, with order converted to double
        /// first so that 3 gives 1.5. Second-order products are centred at offset for the lower one
        /// and at 2 × fc for the higher one. Example: order 3 lower, fc 1,000,000,000 and offset
        /// 1,000,000 give centre 998,500,000 and a segment from 998,400,000 to 998,600,000. The
        /// long casts truncate any fraction.
        /// </summary>
        public static void GetSegmentStartStop(out long start, out long stop, int order, IMDProductType type,
        long fc, long offset)
        {
            double freq = fc;
            double deviation = ((double)order) / 2 * offset;
            double bandWidth = offset / 10.0;

            if (order == 2)
            {
                if (type == IMDProductType.Lower)
                {
                    freq = offset;
                }
                else
                {
                    freq = 2 * fc;
                }
            }
            else
            {
                if (type == IMDProductType.Lower)
                {
                    freq = fc - deviation;
                }
                else
                {
                    freq = fc + deviation;
                }
            }

            start = (long)(freq - bandWidth);
            stop = (long)(freq + bandWidth);
        }


        /// <summary>
        /// The method determines if passed IMDTonesFreqIdx
        /// is main tone frequency.
        /// </summary>
        /// <param name="toneFreqIdx"> enum IMDTonesFreqIdx </param>
        /// <returns>a bool value of true or false</returns>
        public static bool IsMainTone(IMDTonesFreqIdx toneFreqIdx)
        {
            // True only for F1 and F2, the two main tones; every order product and sideband
            // returns false.
            bool result = false;

            switch (toneFreqIdx)
            {
                case IMDTonesFreqIdx.IMDLowerRefTone_F1:
                case IMDTonesFreqIdx.IMDHigherRefTone_F2:
                    result = true;
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }


        /// <summary>
        /// What this function does is, it determines the port number based on
        /// the tone source. The tone source of IMD can be from internal sources
        /// or from external sources (modbb, 8361x series, ports of vna). The order of the
        /// checked enumerations are the way they are selectable from the UI.
        /// </summary>
        /// <param name="toneSrc"></param>
        /// <param name="p"></param>
        /// <param name="isDualSrc"></param>
        /// <param name="is4Port"></param>
        public static void GetPortNumberBasedOnInternalToneSrc(IMDToneSource toneSrc, ref PortNumberEnum p, bool isDualSrc, bool is4Port)
        {
            // this one works for single source options
            if (!isDualSrc)
            {
                // Single-source setups use the single-source table and ignore is4Port, while
                // dual-source setups use the table that depends on it. In both branches the result
                // replaces p, even when it is INVALIDPORT.
                p = GetPortNumberBasedOnInternalToneSrcSingleSource(toneSrc);
            }
            else
            {
                p = GetPortNumberBasedOnInternalToneSrcDualSrc(toneSrc, is4Port);
            }
        }

        /// <summary>
        /// Same lookup as the overload above, with one extra remap for dual-source setups: when any
        /// application in app contains ModBB and the external ports test set is off, PORT3 becomes
        /// PORT1. Single-source results return before that check.
        /// </summary>
        public static void GetPortNumberBasedOnInternalToneSrc(IMDToneSource toneSrc, ref PortNumberEnum p, bool isDualSrc, bool is4Port, IApplication app)
        {

            if (!isDualSrc)
            {
                p = GetPortNumberBasedOnInternalToneSrcSingleSource(toneSrc);
                return;
            }
            
            p = GetPortNumberBasedOnInternalToneSrcDualSrc(toneSrc, is4Port);

            bool containsALongTrace = false;
            bool AnyAppsContainModBB = HelperFunctions.IfContainsModBB(ref containsALongTrace, app);
            if (AnyAppsContainModBB && p == PortNumberEnum.PORT3)
            {
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    p = PortNumberEnum.PORT1;
                }
            }
        }

        /// <summary>
        /// With is4Port, ports 1 to 4 map directly and ALT1 and ALT2 fold onto PORT1 and PORT2.
        /// Without it, PORT3 folds onto PORT1, PORT2 stays, and PORT4, ALT1, ALT2 and NONE are
        /// invalid. Any other value, INVALIDPORT included, gives INVALIDDRIVINGPORT.
        /// </summary>
        public static DrivingPortNumberEnum ConvertPortNumberEnumToDrivingPortEnum(PortNumberEnum p, bool is4Port)
        {
            DrivingPortNumberEnum rPortNum = DrivingPortNumberEnum.INVALIDDRIVINGPORT;

            if (is4Port)
            {
                switch (p)
                {
                    case PortNumberEnum.PORT1:
                    case PortNumberEnum.ALT1:
                        rPortNum = DrivingPortNumberEnum.PORT1;
                        break;
                    case PortNumberEnum.PORT2:
                    case PortNumberEnum.ALT2:
                        rPortNum = DrivingPortNumberEnum.PORT2;
                        break;
                    case PortNumberEnum.PORT3:
                        rPortNum = DrivingPortNumberEnum.PORT3;
                        break;
                    case PortNumberEnum.PORT4:
                        rPortNum = DrivingPortNumberEnum.PORT4;
                        break;
                    case PortNumberEnum.NONE:
                    default:
                        rPortNum = DrivingPortNumberEnum.INVALIDDRIVINGPORT;
                        break;
                }
            }
            else
            {
                switch (p)
                {
                    case PortNumberEnum.PORT1:
                    case PortNumberEnum.PORT3:
                        rPortNum = DrivingPortNumberEnum.PORT1;
                        break;
                    case PortNumberEnum.PORT2:
                        rPortNum = DrivingPortNumberEnum.PORT2;
                        break;
                    case PortNumberEnum.PORT4:
                    case PortNumberEnum.ALT1:
                    case PortNumberEnum.ALT2:
                    case PortNumberEnum.NONE:
                    default:
                        rPortNum = DrivingPortNumberEnum.INVALIDDRIVINGPORT;
                        break;
                }
            }
            return rPortNum;
        }

        /// <summary>
        /// The port comes from the overload without the ModBB check and is folded before
        /// conversion: PORT3 becomes PORT1 when the external ports test set is off, ALT1 becomes
        /// PORT1 and ALT2 becomes PORT2. Example: dual source, not 4-port, tone Source2_Src1 gives
        /// PORT3, which becomes PORT1 with the test set off and converts to driving PORT1.
        /// </summary>
        public static DrivingPortNumberEnum GetDrivingPortNumberBasedOnToneSrc(IMDToneSource toneSrc, bool isDualSrc, bool is4Port)
        {
            PortNumberEnum p = PortNumberEnum.INVALIDPORT;
            DrivingPortNumberEnum dp = DrivingPortNumberEnum.INVALIDDRIVINGPORT;

            GetPortNumberBasedOnInternalToneSrc(toneSrc, ref p, isDualSrc, is4Port);

            switch (p)
            {
                case PortNumberEnum.PORT3:
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        p = PortNumberEnum.PORT1;
                    }
                    break;
                case PortNumberEnum.ALT1:
                    p = PortNumberEnum.PORT1;
                    break;
                case PortNumberEnum.ALT2:
                    p = PortNumberEnum.PORT2;
                    break;
                default:
                    break;
            }

            dp = ConvertPortNumberEnumToDrivingPortEnum(p, is4Port);

            return dp;
        }

        /// <summary>
        /// With is4Port, Source1_Src1 to Source1_Src4 map to PORT1 to PORT4, Source2_Src1 and
        /// Source2_Src2 map to ALT1 and ALT2, and Source2_Src3 and Source2_Src4 map to PORT3 and
        /// PORT4. Without it only three sources are valid: Source1_Src1 to PORT1, Source2_Src1 to
        /// PORT3 and Source2_Src2 to PORT2. Every other source, Source1_Src2 included, gives
        /// INVALIDPORT.
        /// </summary>
        public static PortNumberEnum GetPortNumberBasedOnInternalToneSrcDualSrc(IMDToneSource toneSrc, bool is4Port)
        {
            PortNumberEnum p = PortNumberEnum.INVALIDPORT;
            if (is4Port)
            {
                switch (toneSrc)
                {
                    case IMDToneSource.Source1_Src1:
                        p = PortNumberEnum.PORT1;
                        break;
                    case IMDToneSource.Source1_Src2:
                        p = PortNumberEnum.PORT2;
                        break;
                    case IMDToneSource.Source1_Src3:
                        p = PortNumberEnum.PORT3;
                        break;
                    case IMDToneSource.Source1_Src4:
                        p = PortNumberEnum.PORT4;
                        break;

                    case IMDToneSource.Source2_Src1:
                        p = PortNumberEnum.ALT1;
                        break;

                    case IMDToneSource.Source2_Src2:
                        p = PortNumberEnum.ALT2;
                        break;

                    case IMDToneSource.Source2_Src3:
                        p = PortNumberEnum.PORT3;
                        break;

                    case IMDToneSource.Source2_Src4:
                        p = PortNumberEnum.PORT4;
                        break;

                    default:
                        p = PortNumberEnum.INVALIDPORT;
                        break;
                }
            }
            else
            {
                switch (toneSrc)
                {
                    case IMDToneSource.Source1_Src1:
                        p = PortNumberEnum.PORT1;
                        break;

                    case IMDToneSource.Source2_Src1:
                        p = PortNumberEnum.PORT3;
                        break;

                    case IMDToneSource.Source2_Src2:
                        p = PortNumberEnum.PORT2;
                        break;
                    
                    default:
                        p = PortNumberEnum.INVALIDPORT;
                        break;
                }
            }

            return p;
        }

        /// <summary>
        /// Source1_Src1 to Source1_Src4 give PORT1 to PORT4, and Source2_Src1 also gives PORT1.
        /// Every other source, external ones included, gives INVALIDPORT.
        /// </summary>
        public static PortNumberEnum GetPortNumberBasedOnInternalToneSrcSingleSource(IMDToneSource toneSrc)
        {
            PortNumberEnum p = PortNumberEnum.INVALIDPORT;

            switch (toneSrc)
            {
                case IMDToneSource.Source1_Src1:
                    p = PortNumberEnum.PORT1;
                    break;
                case IMDToneSource.Source1_Src2:
                    p = PortNumberEnum.PORT2;
                    break;
                case IMDToneSource.Source1_Src3:
                    p = PortNumberEnum.PORT3;
                    break;
                case IMDToneSource.Source1_Src4:
                    p = PortNumberEnum.PORT4;
                    break;
                case IMDToneSource.Source2_Src1:
                    p = PortNumberEnum.PORT1;
                    break;
                default:
                    p = PortNumberEnum.INVALIDPORT;
                    break;
            }

            return p;
        }

        /// <summary>
        /// The method determines list of needed tone frequency enum given 
        /// a response order, ordered from the lowest to the highest frequency.
        /// e.g., if response order = 3
        /// then the generated list = [ IMDLowerIMGain3_2F2_F1, IMDLowerRefTone_F1,
        /// IMDHigherRefTone_F2, IMDHigherIMGain3_2F1_F2]
        /// </summary>
        /// <param name="order">response order</param>
        /// <param name="includeSecondOrder">whether the second order side bands are added around the list</param>
        /// <returns></returns>
        public static List<IMDTonesFreqIdx> GetNeededTonesFreqIdxForSpectrumViewSegmented(IMDResponseIMOrderEnum order, bool includeSecondOrder)
        {
            // The list is built in frequency order. GetSegmentStartStop places the lower
            // second-order sideband at Delta and the higher one at 2 × fc, so when requested they
            // bracket the list, lower first and higher last. The Second case already lists every
            // tone including both sidebands, so the brackets are skipped for it. An unlisted order
            // falls back to the full ninth-order list. Fifth order without sidebands gives
            // IMDLowerIMGain5, IMDLowerIMGain3, F1, F2, IMDHigherIMGain3, IMDHigherIMGain5.
            List<IMDTonesFreqIdx> freqIdx = new List<IMDTonesFreqIdx>();
                if (includeSecondOrder && order != IMDResponseIMOrderEnum.Second)
                {
                    freqIdx.Add(IMDTonesFreqIdx.IMDLowerSideBand_F2_F1); // avoid duplicating LowerSideBand_F2_F1
                }
                switch (order)
                {
                    case IMDResponseIMOrderEnum.First:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        break;
                    case IMDResponseIMOrderEnum.Second:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerSideBand_F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherSideBand_F1_F2);
                        break;
                    case IMDResponseIMOrderEnum.Third:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        break;
                    case IMDResponseIMOrderEnum.Fifth:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                        break;
                    case IMDResponseIMOrderEnum.Seventh:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                        break;
                    case IMDResponseIMOrderEnum.Ninth:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2);
                        break;
                    default:
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDLowerRefTone_F1);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherRefTone_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2);
                        freqIdx.Add(IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2);
                        break;
                }
                if (includeSecondOrder && order != IMDResponseIMOrderEnum.Second)
                {
                    freqIdx.Add(IMDTonesFreqIdx.IMDHigherSideBand_F1_F2); // avoid duplicating HigherSideBand_F1_F2
                }
            return freqIdx;
        }

        /// <summary>
        /// The method computes the expected frequencies base on the 
        /// passed fs (FC) 
        /// </summary>
        /// <param name="OrderFrequencyArray"> order array </param>
        /// <param name="FcList"> FC/fs </param>
        /// <param name="Delta"> delta to be added </param>
        /// <param name="MultipleDelta"> </param>
        public static void GetIMDOrderFrequencyArrayFromFc(long[] OrderFrequencyArray, List<long> FcList,
            long Delta, float MultipleDelta)
        {
            // Each output entry is the matching Fc plus MultipleDelta × Delta, rounded to the
            // nearest whole value. With Fc 1,000,000,000, Delta 1,000,000 and MultipleDelta -1.5
            // the entry is 998,500,000. OrderFrequencyArray must be at least as long as FcList or
            // the loop throws IndexOutOfRangeException; any extra entries keep their values.
            int i = 0;
            int size = FcList.Count();
            double offset = MultipleDelta * Delta;
            for (i = 0; i < size; i++)
            {
                OrderFrequencyArray[i] = (long)Math.Round(FcList[i] + offset);
            }
        }

        /// <summary>
        /// Array form of the method above, with the same offset, rounding and output-length
        /// requirement.
        /// </summary>
        public static void GetIMDOrderFrequencyArrayFromFc(long[] OrderFrequencyArray, long[] FcArray,
            long Delta, float MultipleDelta)
        {
            int i = 0;
            int size = FcArray.Length;
            double offset = MultipleDelta * Delta;
            for (i = 0; i < size; i++)
            {
                OrderFrequencyArray[i] = (long)Math.Round(FcArray[i] + offset);
            }
        }


        /// <summary>
        /// The method a new array containing the 
        /// H2 frequencies computed using passed Fc,
        /// the segment's center frequency, into new array - Order,
        /// </summary>
        /// <param name="OrderFrequencyArray">[output] Order array</param>
        /// <param name="FcArray">[input] Fc frequency array</param>
        public static void GetIMDOrderH2FrequencyArrayFromFc(long[] OrderFrequencyArray, long[] FcArray)
        {
            // Each output entry is twice the matching Fc. With the tones at Fc ± Delta/2 their sum
            // is 2 × Fc, the higher second-order frequency. The output must be at least as long as
            // FcArray.
            int i = 0;
            int size = FcArray.Length;
            for (i = 0; i < size; i++)
            {
                OrderFrequencyArray[i] = 2 * FcArray[i];
            }
        }

        /// <summary>
        /// The method computes an array of 
        ///  frequency array using the 
        ///  L1 frequency marking the center of 
        ///  the segment. And the Delta used.
        /// </summary>
        /// <param name="OrderFrequencyArray">[output] Order array</param>
        /// <param name="L1FreqArray"> [input] frequency array computed as L1 Freq</param>
        /// <param name="Delta">[input] </param>
        /// <param name="MultipleDelta">[input] multiple of Delta to add</param>
        public static void GetIMDOrderFrequencyArrayFromL1(long[] OrderFrequencyArray,
            long[] L1FreqArray,
            long Delta,
            int MultipleDelta)
        {
            // Integer form: MultipleDelta × Delta is computed as a long and added without
            // rounding. For example L1 999,500,000, Delta 1,000,000 and MultipleDelta 1 give
            // 1,000,500,000, which is F2 when L1 is F1. The output must be at least as long as
            // L1FreqArray.
            int i = 0;
            int size = L1FreqArray.Length;
            long offset = MultipleDelta * Delta;
            for (i = 0; i < size; i++)
            {
                OrderFrequencyArray[i] = L1FreqArray[i] + offset;
            }
        }


        public static IMDSource GetIMDSourceOfTone(IMDToneSource toneSrc)
        {
            return AC_MiddleTierPublic.Utilities.HelperClass.GetIMDSourceOfTone(toneSrc);
        }

        /// <summary>
        /// This function returns the MTEnum variable. Important for getting externals for smart hints...
        /// </summary>
        /// <param name="src"></param>
        public static ExtSrcEnum ConvertIMDExtSourceToExtSrcEnum(IMDSource src)
        {
            // The four SC* sources map one to one onto ExtSrcEnum. Any other IMDSource, internal
            // or ModBB, falls back to SCA, so an SCA result alone does not show that the source
            // was external.
            ExtSrcEnum ret = ExtSrcEnum.SCA;
            switch (src)
            {
                case IMDSource.SCA:
                    ret = ExtSrcEnum.SCA;
                    break;
                case IMDSource.SCB:
                    ret = ExtSrcEnum.SCB;
                    break;
                case IMDSource.SCC:
                    ret = ExtSrcEnum.SCC;
                    break;
                case IMDSource.SCD:
                    ret = ExtSrcEnum.SCD;
                    break;
                default:
                    ret = ExtSrcEnum.SCA;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// SCA to SCD give TwoPortTest, INTSRCA and INTSRCB give FourPortTest, and MODBB or any
        /// other value gives NonTwoPortTest; the initial FourPortTest is always replaced.
        /// </summary>
        public static IntExtSrcTypeEnum GetIntExtSrcTypeGivenIMDSource(IMDSource src)
        {
            IntExtSrcTypeEnum retsrcType = IntExtSrcTypeEnum.FourPortTest;

            switch (src)
            {
                case IMDSource.SCA:
                case IMDSource.SCB:
                case IMDSource.SCC:
                case IMDSource.SCD:
                    retsrcType = IntExtSrcTypeEnum.TwoPortTest;
                    break;

                case IMDSource.INTSRCA:
                case IMDSource.INTSRCB:
                    retsrcType = IntExtSrcTypeEnum.FourPortTest;
                    break;

                case IMDSource.MODBB:
                default:
                    retsrcType = IntExtSrcTypeEnum.NonTwoPortTest;
                    break;
            }
            return retsrcType;
        }

        /// <summary>
        /// Fills dataFreq with datapoints frequencies from startF to stopF, log-spaced when isLog
        /// is set and linear otherwise. The step is found over datapoints - 1 intervals, so 11
        /// points span ten intervals. The ActionHelper step finders may adjust newSegmentPoints
        /// through ref before the list is filled. The caller must allocate dataFreq with room for
        /// the points.
        /// </summary>
        public static void GenerateFreqListNonCw(int datapoints, bool isLog, double startF, double stopF,
                                                 double[] dataFreq)
        {
            double startFreq, stopFreq;
            double stepSize = 0;
            int segmentPoints;
            int newSegmentPoints;
            if (isLog == true)
            {
                segmentPoints = datapoints;
                startFreq = startF;
                stopFreq = stopF;
                int usedPoints = segmentPoints - 1;
                newSegmentPoints = segmentPoints;
                ActionHelper.FindLogStepSize(startFreq, stopFreq, usedPoints, ref newSegmentPoints, ref stepSize);
                ActionHelper.CalculateLogPositionalList(newSegmentPoints, segmentPoints, startFreq, stopFreq, stepSize,
                                                        dataFreq);
            }
            else
            {
                //use linear
                segmentPoints = datapoints;
                startFreq = startF;
                stopFreq = stopF;
                int usedPoints = segmentPoints - 1;
                newSegmentPoints = 0;
                newSegmentPoints = segmentPoints;
                ActionHelper.FindStepSize(startFreq, stopFreq, usedPoints, ref newSegmentPoints, ref stepSize);
                ActionHelper.CalculatePositionalList(newSegmentPoints, segmentPoints, startFreq, stopFreq, stepSize,
                                                     dataFreq);
            }	// end if/else (isLogFrequency == true)
        }	// end GenerateFreqList

        /// <summary>
        /// This function determines whether the given sweep type is allowed for the current
        /// sweep mode. For more details, read the class SweepTypeForIMDSweepMode.
        /// </summary>
        /// <param name="sweepType"></param>
        /// <param name="currentMode"></param>
        /// <returns></returns>
        public static bool CheckIfSweepTypeAllowedInCurrentIMDMode(SweepTypeEnum sweepType,
            IMDSweepModeEnum currentMode)
        {
            // Linear and ControlledPower are allowed in FrequencySweep, PowerSweep and
            // SwitchFrequencyAndPowerSimultaneously. LinearCwFrequency and PowerOffset are allowed
            // only in FrequencySweep and SwitchFrequencyAndPowerSimultaneously. SpectrumView is
            // allowed only in the SpectrumView and SweptDelta modes. Any other sweep type, such as
            // LinearControlledPower, is rejected in every mode.
            bool ret = true;
            switch (sweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.ControlledPower:
                    switch (currentMode)
                    {
                        case IMDSweepModeEnum.FrequencySweep:
                        case IMDSweepModeEnum.PowerSweep:
                        case IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously:
                            ret = true;
                            break;
                        default:
                            ret = false;
                            break;
                    }
                    break;
                case SweepTypeEnum.LinearCwFrequency:
                case SweepTypeEnum.PowerOffset:
                    switch (currentMode)
                    {
                        case IMDSweepModeEnum.FrequencySweep:
                        case IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously:
                            ret = true;
                            break;
                        default:
                            ret = false;
                            break;
                    }
                    break;
                case SweepTypeEnum.SpectrumView:
                    switch (currentMode)
                    {
                        case IMDSweepModeEnum.SpectrumView:
                        case IMDSweepModeEnum.SweptDelta:
                            ret = true;
                            break;
                        default:
                            ret = false;
                            break;
                    }
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// This function returns the appropriate type enumeration to use
        /// to configure an external module.
        /// </summary>
        /// <param name="type"></param>
        public static ExtModuleCtrlType GetAppropriateExtModuleCntrlTypeForIMD(ModularRcvrConfig type)
        {
            // Maps a modular receiver configuration to the module type used to program it.
            // GENERAL_PURPOSE_RCVR_ONLY4_PORT and FULL_MODULAR share C6016_C040I, which
            // GetAppropriateModularRcvrConfig maps back to GENERAL_PURPOSE_RCVR_ONLY4_PORT. Any
            // configuration not listed gives NO_EXT_MODULE, for which the band builders skip
            // SetupCondorBand.
            ExtModuleCtrlType ret = ExtModuleCtrlType.NO_EXT_MODULE;
            switch (type)
            {
                case ModularRcvrConfig.FOUR_PORT_VNA:
                    ret = ExtModuleCtrlType.C6AM_C44AM;
                    break;
                case ModularRcvrConfig.GENERAL_PURPOSE_RCVR_ONLY5_PORT:
                    ret = ExtModuleCtrlType.C6GH_C44GH;
                    break;
                case ModularRcvrConfig.LO_RCVR_ONLY:
                    ret = ExtModuleCtrlType.C6LO_C44LO;
                    break;
                case ModularRcvrConfig.LO_RCVR_ONLY5_PORT:
                    ret = ExtModuleCtrlType.C6LM_C44LM;
                    break;
                case ModularRcvrConfig.LO_RCVR_ONLY4_PORT:
                    ret = ExtModuleCtrlType.C4LM_C44LM;
                    break;
                case ModularRcvrConfig.AMPLITUDE_RCVR_ONLY:
                    ret = ExtModuleCtrlType.CN6_OR_CN4_MODULE;
                    break;
                case ModularRcvrConfig.SCC_MERGE_RCVR:
                    ret = ExtModuleCtrlType.SCC_C64X_MERGE;
                    break;
                case ModularRcvrConfig.GENERAL_PURPOSE_RCVR_ONLY4_PORT:
                case ModularRcvrConfig.FULL_MODULAR:
                    ret = ExtModuleCtrlType.C6016_C040I;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// This function returns the appropriate type enumeration to use
        /// to configure an external module depending on the appconfig type.
        /// </summary>
        /// <param name="ChannelNum"></param>
        public static ExtModuleCtrlType UpdateIMDExtModuleType(ChannelEnum ChannelNum)
        {
            // Reads the channel's current application. Modular setups derive the type from their
            // receiver configuration, multiple-source setups return their stored
            // ExtModuleCtrlType, and network-analyzer or any other configuration gives
            // NO_EXT_MODULE.
            ExtModuleCtrlType toReturn = ExtModuleCtrlType.NO_EXT_MODULE;

            switch (SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.AppConfigType)
            {
                case AppConfigType.MODULAR:
                    toReturn = GetAppropriateExtModuleCntrlTypeForIMD(SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.ModularSetup.RcvrConfig);
                    break;
                case AppConfigType.MULTIPLESOURCE:
                    toReturn = SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.MultipleSource.ExtModuleCtrlType;
                    break;
                case AppConfigType.NETWORKANALYZER:
                default:
                    toReturn = ExtModuleCtrlType.NO_EXT_MODULE;
                    break;
            }
            return toReturn;
        }

        /// <summary>
        /// Resolves the tone's port with the ModBB-aware overload, taking the dual-source flag from
        /// the SecondSource_031 option and the 4-port flag from the external ports test set state.
        /// It then asks that port's power object for the effective power. An invalid or NONE port
        /// returns srcPwr unchanged.
        /// </summary>
        public static float GetEffectiveSinglePortPower(IMDToneSource toneSource, float srcPwr, int srcAtten, SweepTypeEnum sweepType, ChannelEnum ch, bool useCondorPower)
        {
            float ret = srcPwr;
            PortNumberEnum p = PortNumberEnum.PORT1;
            GetPortNumberBasedOnInternalToneSrc(toneSource, ref p, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ch].CurrentApplication);

            // With useCondorPower set, the test set off and tone Source1_Src1, the lookup uses the
            // dedicated Source1_ToneSrc1 port entry instead of the mapped port.
            if (useCondorPower == true && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false && toneSource == IMDToneSource.Source1_Src1)
            {
                p = PortNumberEnum.Source1_ToneSrc1;
            }

            if (p != PortNumberEnum.INVALIDPORT && p != PortNumberEnum.NONE)
            {
                // Linear controlled-power and spectrum-view sweeps read the power-sweep
                // collection, indexed by the port's integer value; every other sweep type reads
                // the frequency-sweep collection keyed by the port.
                if (sweepType == SweepTypeEnum.LinearControlledPower || sweepType == SweepTypeEnum.SpectrumView)
                {
                    ret = ((PortPower)((PowerSweepPortPowerCollection)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection).PortPowers[(int)p]).CalculateEffectivePower(srcPwr, srcAtten);
                }
                else
                {
                    PortPower pwr = (PortPower)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[p];
                    //turning off atten for modbb higher than 4.4
                    if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.IsInModBB && useCondorPower != false && p != PortNumberEnum.Source1_ToneSrc1)
                    {
                        ret = pwr.CalculateEffectivePowerWithoutAtten(srcPwr);
                    }
                    else
                    {
                        ret = pwr.CalculateEffectivePower(srcPwr, srcAtten);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Convert the tone freq enum to the actual distance from center frequency done. Since Delta 
        /// is always a multiplier, there is no need to compute for Delta hence hard coding is done here.
        /// For IMDHigherRefTone_F2 and IMDLowerRefTone_F1, the corresponding frequency depends upon setup.
        /// </summary>
        /// <param name="toneFreqIdx"></param>
        public static float ConvertToneFreqToDistance(IMDTonesFreqIdx toneFreqIdx)
        {
            // Gives the product's position from the centre in units of Delta, matching the
            // reference offsets that GetMultipleSourceEquationsForSweepFrequency uses for orders
            // 1, 3, 5, 7 and 9. IMDHigherIMGain5_3F1_F2 gives 2.5, so with Delta 1 MHz it sits 2.5
            // MHz above the centre. The sidebands give -1 and +1, and any unlisted index gives 0.
            float ret = 0;
            switch (toneFreqIdx)
            {
                case IMDTonesFreqIdx.IMDLowerIMGain9_5F2_F1:
                    ret = -4.5f;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain7_4F2_F1:
                    ret = -3.5f;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain5_3F2_F1:
                    ret = -2.5f;
                    break;
                case IMDTonesFreqIdx.IMDLowerIMGain3_2F2_F1:
                    ret = -1.5f;
                    break;
                case IMDTonesFreqIdx.IMDLowerSideBand_F2_F1:
                    ret = -1f;
                    break;
                case IMDTonesFreqIdx.IMDLowerRefTone_F1:
                    ret = -0.5f;
                    break;
                case IMDTonesFreqIdx.IMDHigherRefTone_F2:
                    ret = 0.5f;
                    break;
                case IMDTonesFreqIdx.IMDHigherSideBand_F1_F2:
                    ret = 1f;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain3_2F1_F2:
                    ret = 1.5f;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain5_3F1_F2:
                    ret = 2.5f;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain7_4F1_F2:
                    ret = 3.5f;
                    break;
                case IMDTonesFreqIdx.IMDHigherIMGain9_5F1_F2:
                    ret = 4.5f;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// True as soon as any location uses the higher second-order sideband; an empty set gives
        /// false. Same test as HasH2.
        /// </summary>
        public static bool IsHghestSecondOrderIncluded(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            foreach (var loc in ReceiverLocations)
            {
                if (loc.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDHigherSideBand_F1_F2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as any location uses the lower second-order sideband; an empty set gives
        /// false. Same test as HasL2.
        /// </summary>
        public static bool IsLowestSecondOrderIncluded(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            foreach (var loc in ReceiverLocations)
            {
                if (loc.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDLowerSideBand_F2_F1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Above the switch point nominal power is used, except in the dual-source, test-set-off,
        /// Source1_Src1 case described below; at or below it effective power is used.
        /// </summary>
        public static IMDPowerTypeUsed GetPowerTypeUsedforIMD(IMDToneSource toneSrc, bool isDualSrc, bool isAboveCondorSwitch)
        {
            IMDPowerTypeUsed ret = IMDPowerTypeUsed.Effective;
            if (isAboveCondorSwitch == true)
            {
                ret = IMDPowerTypeUsed.Nominal;

                // The actual port 2 nominal power and effective power are different below 100 MHz, as the port2
                // power includes the condor power and actual external source power
                if (isDualSrc == true && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false && toneSrc == IMDToneSource.Source1_Src1)
                {
                    ret = IMDPowerTypeUsed.Effective;
                }
            }
            else
            {
                ret = IMDPowerTypeUsed.Effective;
            }
            return ret;
        }

        /// <summary>
        /// MODBB4 counts as ModBB, the eight C6*, C4*, CN* and SCC module types count as modular,
        /// and NO_EXT_MODULE or any other type, COM2 for example, counts as a plain network
        /// analyzer.
        /// </summary>
        public static AppConfigType GetAppropriateAppconfigType(ExtModuleCtrlType type)
        {
            AppConfigType appconfigType = AppConfigType.NETWORKANALYZER;
            switch (type)
            {
                case ExtModuleCtrlType.MODBB4:
                    appconfigType = AppConfigType.MODBB;
                    break;
                case ExtModuleCtrlType.C6AM_C44AM:
                case ExtModuleCtrlType.C6GH_C44GH:
                case ExtModuleCtrlType.C6LM_C44LM:
                case ExtModuleCtrlType.C6LO_C44LO:
                case ExtModuleCtrlType.C4LM_C44LM:
                case ExtModuleCtrlType.C6016_C040I:
                case ExtModuleCtrlType.SCC_C64X_MERGE:
                case ExtModuleCtrlType.CN6_OR_CN4_MODULE:
                    appconfigType = AppConfigType.MODULAR;
                    break;
                case ExtModuleCtrlType.NO_EXT_MODULE:
                default:
                    appconfigType = AppConfigType.NETWORKANALYZER;
                    break;
            }
            return appconfigType;
        }

        /// <summary>
        /// Reverse of GetAppropriateExtModuleCntrlTypeForIMD for the eight modular types. COM2,
        /// MODBB4, NO_EXT_MODULE, CNMODULENAMEREQUEST and anything else default to FOUR_PORT_VNA,
        /// so a FOUR_PORT_VNA result does not by itself mean a C6AM_C44AM module.
        /// </summary>
        public static ModularRcvrConfig GetAppropriateModularRcvrConfig(ExtModuleCtrlType type)
        {
            ModularRcvrConfig modularRcvrConfig = ModularRcvrConfig.FOUR_PORT_VNA;
            switch (type)
            {
                case ExtModuleCtrlType.C6AM_C44AM:
                    modularRcvrConfig = ModularRcvrConfig.FOUR_PORT_VNA;
                    break;
                case ExtModuleCtrlType.C6LM_C44LM:
                    modularRcvrConfig = ModularRcvrConfig.LO_RCVR_ONLY5_PORT;
                    break;
                case ExtModuleCtrlType.C6GH_C44GH:
                    modularRcvrConfig = ModularRcvrConfig.GENERAL_PURPOSE_RCVR_ONLY5_PORT;
                    break;
                case ExtModuleCtrlType.C6LO_C44LO:
                    modularRcvrConfig = ModularRcvrConfig.LO_RCVR_ONLY;
                    break;
                case ExtModuleCtrlType.C4LM_C44LM:
                    modularRcvrConfig = ModularRcvrConfig.LO_RCVR_ONLY4_PORT;
                    break;
                case ExtModuleCtrlType.C6016_C040I:
                    modularRcvrConfig = ModularRcvrConfig.GENERAL_PURPOSE_RCVR_ONLY4_PORT;
                    break;
                case ExtModuleCtrlType.CN6_OR_CN4_MODULE:
                    modularRcvrConfig = ModularRcvrConfig.AMPLITUDE_RCVR_ONLY;
                    break;
                case ExtModuleCtrlType.SCC_C64X_MERGE:
                    modularRcvrConfig = ModularRcvrConfig.SCC_MERGE_RCVR;
                    break;
                case ExtModuleCtrlType.COM2:
                case ExtModuleCtrlType.MODBB4:
                case ExtModuleCtrlType.NO_EXT_MODULE:
                case ExtModuleCtrlType.CNMODULENAMEREQUEST:
                default:
                    modularRcvrConfig = ModularRcvrConfig.FOUR_PORT_VNA;
                    break;
            }
            return modularRcvrConfig;
        }

        /// <summary>
        /// This function returns the minimum and maximum frequency limit for an IMD setup.
        /// </summary>
        /// <param name="imdCh"></param>
        public static void GetIMDMinMaxInstrumentFreq(IIMDView imdCh, ref double minFreq, ref double maxFreq)
        {
            // The limits follow the view's external-module type: GetAppropriateAppconfigType
            // decides whether the setup is modular, and only modular setups take their limits from
            // the channel's modular setup. All others take both limits from the system
            // configuration's source range.
            ModularRcvrConfig rcvrConfig = ModularRcvrConfig.FOUR_PORT_VNA;
            AppConfigType appconfigType = GetAppropriateAppconfigType(imdCh.ExtModuleType);
            // get the appropriate receiver type, in the case where external is modular
            if (appconfigType == AppConfigType.MODULAR)
            {
                rcvrConfig = GetAppropriateModularRcvrConfig(imdCh.ExtModuleType);
            }
            GetIMDMinInstrumentFreq(imdCh, ref minFreq, appconfigType, rcvrConfig);
            GetIMDMaxInstrumentFreq(imdCh, ref maxFreq, appconfigType, rcvrConfig);
        }

        /// <summary>
        /// Non-modular setups, MODBB included, get LowSrcFreqFudge. Modular setups get the
        /// channel's ModularSetup.LowFreqFudge, looked up by imdCh.ChannelNum.
        /// </summary>
        public static void GetIMDMinInstrumentFreq(IIMDView imdCh, ref double minFreq, AppConfigType appCnfgtype = AppConfigType.NETWORKANALYZER, ModularRcvrConfig modularRcvrCnfg = ModularRcvrConfig.FOUR_PORT_VNA)
        {
            
            minFreq = SystemControl.Instance.Configuration.LowSrcFreqFudge;
            if (appCnfgtype == AppConfigType.MODULAR)
            {
                
                modularRcvrCnfg = GetAppropriateModularRcvrConfig(imdCh.ExtModuleType);
                minFreq = SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].CurrentApplication.ModularSetup.LowFreqFudge;             
            }
        }

        /// <summary>
        /// Mirror of the minimum lookup: HighSrcFreqFudge by default, and the channel's
        /// ModularSetup.HighFreq for modular setups.
        /// </summary>
        public static void GetIMDMaxInstrumentFreq(IIMDView imdCh, ref double maxFreq, AppConfigType appCnfgtype = AppConfigType.NETWORKANALYZER, ModularRcvrConfig modularRcvrCnfg = ModularRcvrConfig.FOUR_PORT_VNA)
        {
            maxFreq = SystemControl.Instance.Configuration.HighSrcFreqFudge;
            if (appCnfgtype == AppConfigType.MODULAR)
            {
                modularRcvrCnfg = GetAppropriateModularRcvrConfig(imdCh.ExtModuleType);
                maxFreq = SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].CurrentApplication.ModularSetup.HighFreq;
            }
        }

        public static string GetDisplayIMDSetupConflictWarningMessage(IMDDisplayWarningMessageType warningType)
        {
            return AC_MiddleTierPublic.Utilities.HelperClass.GetIMDSetupConflictWarningMessage(warningType);
        }

        /// <summary>
        /// Any failure while re-querying external sources is logged and rethrown as a
        /// VNASystemException of kind ParameterOutOfRangeException, so callers see one exception
        /// type whatever the cause. The original exception is not passed to the new one.
        /// </summary>
        public static void RefreshExtSrcs()
        {
            try
            {
                SystemControl.Instance.ExternalSrcs.QueryAllSources();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in querying the dsp for external sources", ex);
                throw new VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.ParameterOutOfRangeException, "Exception caught in querying the dsp for external sources", "Invalid External Source");
            }
        }

        /// <summary>
        /// True only when all nine conditions hold: external ports test set off, SecondSource_031
        /// and ModularBB_084 both present, tone Source1_Src1 driving PORT1, the application in
        /// ModBB and containing ModBB, and both internal sources of the channel in
        /// NaReqdSettingState. The &amp;&amp; chain stops at the first false condition, so later
        /// lookups such as IfContainsModBB run only when the earlier ones pass.
        /// </summary>
        public static bool IsAuxModPort(IMDToneSource toneSrc, 
            PortNumberEnum drivingPort, IApplication app, ChannelEnum chan)
        {
            bool ret = false;
            bool containsALongTrace = false;

            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false
                && SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031 == true
                && SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_084 == true
                && toneSrc == IMDToneSource.Source1_Src1
                && drivingPort == PortNumberEnum.PORT1
                && app.IsInModBB == true
                && HelperFunctions.IfContainsModBB(ref containsALongTrace, app) == true
                && SystemControl.Instance.ChannelCollection[chan].InternalSrcControl[IntSrcEnum.Src1].IntSrcState == IntSrcStateEnum.NaReqdSettingState
                && SystemControl.Instance.ChannelCollection[chan].InternalSrcControl[IntSrcEnum.Src2].IntSrcState == IntSrcStateEnum.NaReqdSettingState)
            {
                    ret = true;
            }
            return ret;
        }

        public static bool IsIMDTone1AnAuxModPort(IIMDView imdCh)
        {
            // A null view gives false. Only Tone 1 sources that leave eqnSrc as SrcStimulus go on
            // to the port lookup and IsAuxModPort; those are the internal Source1_Src* and
            // Source2_Src* sources plus any unmapped source, since eqnSrc starts as SrcStimulus.
            // ModBB and Port2 sources map to SrcIntSrc1 and return false.
            bool isAux = false;
            if (imdCh != null)
            {
                MSEqnSrc eqnSrc = MSEqnSrc.SrcStimulus;
                SrcEnum src = MTEnum.SrcEnum.Src1;
                PortNumberEnum drivingPort = PortNumberEnum.PORT1;
                IMDToneSource toneSrc = imdCh.Tone1Source;
                ChannelEnum chan = imdCh.ChannelNum;

                GetMSEqnSrcAndSrcNumBaseOnToneSrc(toneSrc, ref eqnSrc, ref src);
                if (eqnSrc == MSEqnSrc.SrcStimulus)
                {
                    // This is the ModBB-aware overload, so in dual-source mode a PORT3 result may
                    // already have been folded to PORT1 before IsAuxModPort tests for PORT1.
                    GetPortNumberBasedOnInternalToneSrc(toneSrc, ref drivingPort, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[chan].CurrentApplication); 
                    if (IsAuxModPort(toneSrc, drivingPort, SystemControl.Instance.ChannelCollection[chan].CurrentApplication, chan))
                    {
                        isAux = true;
                    }
                }
            }

            return isAux;
        }

        /// <summary>
        /// Determines if the reciever locations contain the second order from the lower side
        /// </summary>
        /// <param name="ReceiverLocations">Is the sorted set for a given response.</param>
        /// <returns></returns>
        public static bool HasL2(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            // Linear scan that stops at the first lower second-order sideband; it gives the same
            // answer as IsLowestSecondOrderIncluded, and false for an empty set.
            bool containsL2 = false;
            foreach (var loc in ReceiverLocations)
            {
                if (loc.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDLowerSideBand_F2_F1)
                {
                    containsL2 = true;
                    break;
                }
            }
            return containsL2;
        }

        /// <summary>
        /// Determines if the reciever locations contain the second order from the higher side
        /// </summary>
        /// <param name="ReceiverLocations">Is the sorted set for a given response.</param>
        /// <returns></returns>
        public static bool HasH2(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            // Linear scan that stops at the first higher second-order sideband; it gives the same
            // answer as IsHghestSecondOrderIncluded, and false for an empty set.
            bool containsH2 = false;
            foreach (var loc in ReceiverLocations)
            {
                if (loc.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.IMDHigherSideBand_F1_F2)
                {
                    containsH2 = true;
                    break;
                }
            }
            return containsH2;
        }

        /// <summary>
        /// Copies every location except the higher second-order sideband into a new set and returns
        /// its largest element, which is the highest location once H2 is left out.
        /// </summary>
        public static ReceiverSweepLocation GetMaxReceiverLocationWithoutH2(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            SortedSet<ReceiverSweepLocation> ReceiverLocationsWithoutH2SDB = new SortedSet<ReceiverSweepLocation>();
            foreach (var loc in ReceiverLocations)
            {
                if(loc.ReceiverFrequencyArrayIndex != IMDTonesFreqIdx.IMDHigherSideBand_F1_F2)
                {
                    ReceiverLocationsWithoutH2SDB.Add(loc);
                }
            }
            return ReceiverLocationsWithoutH2SDB.Max();
        }

        /// <summary>
        /// Mirror for the lower side: drops IMDLowerSideBand_F2_F1 and returns the smallest
        /// remaining location.
        /// </summary>
        public static ReceiverSweepLocation GetMinReceiverLocationWithoutL2(SortedSet<ReceiverSweepLocation> ReceiverLocations)
        {
            SortedSet<ReceiverSweepLocation> ReceiverLocationsWithoutH2SDB = new SortedSet<ReceiverSweepLocation>();
            foreach (var loc in ReceiverLocations)
            {
                if (loc.ReceiverFrequencyArrayIndex != IMDTonesFreqIdx.IMDLowerSideBand_F2_F1)
                {
                    ReceiverLocationsWithoutH2SDB.Add(loc);
                }
            }
            return ReceiverLocationsWithoutH2SDB.Min();
        }

        /// <summary>
        /// Checks to see if one acquisition is allowed
        /// </summary>
        /// <param name="Delta"></param>
        /// <param name="ReceiverLocations"></param>
        /// <param name="FrequencyDifference"></param>
        /// <returns></returns>
        public static bool OneAcquisitionIsAllowed(long Delta, SortedSet<ReceiverSweepLocation> ReceiverLocations, long FrequencyDifference)
        {
            // One acquisition is allowed only when Delta is at most 2,000, FrequencyDifference
            // lies in the range above 0 up to 20,000, and neither second-order sideband is
            // present. Delta 1,000 with a difference of 15,000 and only third-order locations
            // gives true. The same setup with an H2 location, a zero difference or Delta 2,500
            // gives false.
            bool hasL2 = HasL2(ReceiverLocations);
            bool hasH2 = HasH2(ReceiverLocations);
            if (Delta <= 2000 && FrequencyDifference <= 20000 && FrequencyDifference > 0 && !hasL2 && !hasH2){
                return true;
            }
            return false;  
        }
    }
}
