/*
 * Translates settings between the numeric codes of NativeDriverWrapper's enums and the middle tier
 * enums, mostly as pairs of static methods, one pair per setting. The GetAppropriate readers take
 * a driver code, write the matching middle tier value into a ref or out parameter and return
 * whether the code was recognised. Most of them store a fallback value before matching, so the
 * caller still holds a defined value when false comes back. The Convert writers go the other way
 * and return a uint or short code, using a chosen fallback or 0 for values they do not list.
 * Bandwidth, calibration type and response type try a second, product-specific driver table when
 * the standard table misses, and the set of products allowed to do this differs between those
 * three settings. The class also holds a rounding helper and the port-number encodings, keeps no
 * state, and so its methods can be called in any order.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Brief Description: Contains methods that allow parameter values to be converted between the native bridge
    /// layer types and the middle tier enumerated types.
    /// </summary>
    public class ConversionFunctions
    {
        #region Trace Enum

        /// <summary>
        /// On an unknown code this returns false with TraceD1 in rtn, so callers must check the
        /// result rather than the trace.
        /// </summary>
        public static bool GetAppropriateTraceNumEnum(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.TraceEnum rtn)
        {
            // retVal stays true unless the default branch runs, so true means inVal equalled one
            // of the twelve driver trace codes, D1 to D12.
            bool retVal = true;
            // Without this line an unknown code would leave the caller's previous value in rtn,
            // because a ref parameter need not be assigned before the method returns.
            rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD1;
            // Each case label is a driver enum member cast to uint, which makes it a compile-time
            // constant; if two driver members shared a value, the switch would fail to compile
            // with a duplicate label, so no code can be claimed by two traces.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD1:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD1;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD2:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD2;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD3:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD3;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD4:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD4;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD5:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD5;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD6:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD6;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD7:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD7;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD8:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD8;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD9:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD9;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD10:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD10;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD11:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD11;
                    break;
                case (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD12:
                    rtn = AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD12;
                    break;

                // A miss clears retVal and keeps the preset; traces have no product-specific
                // second table, unlike bandwidth, calibration type and response type.
                default: retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier Trace Enum into an UInt32 value. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTraceEnumToInt(AC_MiddleTierPublic.MTEnum.TraceEnum inVal)
        {
            // Every branch of the switch below, default included, assigns returnInt, so this 0 is
            // only a placeholder and never acts as the fallback.
            UInt32 returnInt = 0;
            // The twelve cases are the reverse of GetAppropriateTraceNumEnum, paired by suffix
            // number, so TraceD7 written here reads back there as TraceD7 with true.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD1:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD1;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD2:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD2;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD3:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD3;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD4:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD4;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD5:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD5;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD6:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD6;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD7:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD7;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD8:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD8;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD9:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD9;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD10:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD10;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD11:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD11;
                    break;
                case AC_MiddleTierPublic.MTEnum.TraceEnum.TraceD12:
                    returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD12;
                    break;

                // Unlisted traces are sent as D1.
                default: returnInt = (uint)NativeDriverWrapper.enumTraceNumbers.aeTraceNumberD1;
                    break;
            }
            return returnInt;
        }
        #endregion
        #region Graph Type Enum

        /// <summary>
        /// Unlike most readers here, this method does not assign type on a miss. An unknown format
        /// returns false and leaves the caller's value unchanged.
        /// </summary>
        public static bool GetAppropriateGraphType(UInt32 format, ref AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
        {
            // Only the default branch changes retVal, and type is written solely in the matching
            // cases, which is what leaves the caller's value intact on a miss.
            bool retVal = true;
            // Eight driver formats are recognised. Middle tier graph types such as
            // SmithLinStandard, SmithLogHalf, Gain or DelayTime have no case here, so this reader
            // does not produce them.
            switch (format)
            {
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatLog_Magnitude:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatLinearMagnitude:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPhase:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatSmithChartLinear:
                    // The linear and log Smith chart formats read as the Marker variants, and
                    // ConvertMTGraphTypeToUint writes those same variants back, so SmithLinMarker
                    // and SmithLogMarker survive a round trip while SmithLinStandard and
                    // SmithLogStandard have no driver format there either.
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinMarker;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatSmithChartLog:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogMarker;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPolarLinearMagnitude:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLinMarker;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPolarLog_Magnitude:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLogMarker;
                    break;
                case (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatReal:
                    type = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real;
                    break;
                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier Graph Type Enum into an UInt32 value.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTGraphTypeToUint(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
        {
            // Graph types without a driver format, such as the Smith half and quarter variants,
            // return 0.
            UInt32 returnVal = 0;

            // The eight cases are the exact reverse of GetAppropriateGraphType; for example Phase
            // gives aeGraphFormatPhase, which that reader turns back into Phase with true.
            switch(type)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatLog_Magnitude;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatLinearMagnitude;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPhase;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinMarker:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatSmithChartLinear;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogMarker:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatSmithChartLog;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLinMarker:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPolarLinearMagnitude;
                    break;
                    
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLogMarker:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatPolarLog_Magnitude;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    returnVal = (uint)NativeDriverWrapper.enumGraphFormat.aeGraphFormatReal;
                    break;
            }

           

            return returnVal;
        }

        /// <summary>
        /// Sorts graph types into two groups. LogMag, LinMag, DelayAperture, ImpulseResponse, Gain
        /// and DelayTime use M1. The phase, polar, real, Smith and hold-magnitude formats use M2.
        /// Any graph type not listed gives Undefined, so add new graph types here.
        /// </summary>
        public static AC_MiddleTierPublic.MTEnum.DataUsage GetDataUsagePerGraphType(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
        {
            // This method returns the group directly instead of through a ref parameter and a
            // bool, so Undefined plays the role that a false return plays in the readers; a caller
            // that needs to detect an unclassified type tests for it.
            AC_MiddleTierPublic.MTEnum.DataUsage retVal = AC_MiddleTierPublic.MTEnum.DataUsage.Undefined;

            // Several labels share one body by stacking them; C# forbids falling from one
            // non-empty case into the next, so a new graph type is classified by adding its label
            // to one of the two stacks.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                // DelayAperture, ImpulseResponse, Gain and DelayTime are grouped here although
                // ConvertMTGraphTypeToUint has no driver format for them and writes them as 0;
                // classification and driver support are kept in separate tables.
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DelayAperture:              
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpulseResponse:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Gain:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DelayTime:
                    retVal = AC_MiddleTierPublic.MTEnum.DataUsage.M1;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLinMarker:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PolarLogMarker:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinHalf:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinMarker:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinQuarter:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinStandard:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogHalf:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogMarker:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogQuarter:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogStandard:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PhasePlusGroupDelay:
                // LogMagHoldMag and LinMagHoldMag fall in M2 even though plain LogMag and LinMag
                // fall in M1, so the group cannot be derived from the base name and must be read
                // from these lists.
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagHoldMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagHoldMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagHoldMagPlusLog:
                    retVal = AC_MiddleTierPublic.MTEnum.DataUsage.M2;
                    break;

                default: retVal = AC_MiddleTierPublic.MTEnum.DataUsage.Undefined;
                    break;
            }

            return retVal;
        }
        #endregion

        #region IF BW Enums

        /// <summary>
        /// returns the integer based frequency.
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static bool GetAppropriateIFBWVal(UInt32 inVal, NIVNAProduct productName, ref double rtn)
        {
            // The bool reports whether inVal was recognised; the bandwidth itself comes back in
            // hertz through rtn, which is a double.
            bool retVal = true;
            // rtn is preset to 1000 Hz. For products outside the extended set a miss therefore
            // returns false with 1000, but for Krakatoa, KittyHawk and ONEPort the extended lookup
            // overwrites rtn with 0 before matching, so a miss there returns false with 0.
            rtn = 1000;
            // The standard table holds eight codes in a 1, 3, 10 pattern from 10 Hz to 30 kHz; for
            // example ae3kHz gives 3000 and ae30kHz gives 30000.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae10Hz:
                    rtn = 10;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae30Hz:
                    rtn = 30;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae100Hz:
                    rtn = 100;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae300Hz:
                    rtn = 300;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae1kHz:
                    rtn = 1000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae3kHz:
                    rtn = 3000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae10kHz:
                    rtn = 10000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidth.ae30kHz:
                    rtn = 30000;
                    break;
                default:
                    retVal = false;
                    break;
            }
            // retVal is false here only when the default branch ran, so the extended lookup is
            // attempted just for codes the standard table did not recognise.
            if (!retVal)
            {
                // The extended bandwidth codes belong to a separate enum. It is consulted only
                // after the standard codes miss, so a value found in both would resolve to the
                // standard meaning.
                if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk || productName == NIVNAProduct.ONEPort)
                    retVal = GetAppropriateIFBWValExtendedK(inVal, ref rtn);
            }
            // Worked example: on KittyHawk the ae50HzKittyHawk code misses the standard table, the
            // product test passes, and the extended helper returns true with rtn set to 50.
            return retVal;
        }

        /// <summary>
        /// Extended bandwidth codes and their values in hertz. For example, ae1MHz gives 1000000.
        /// Its table sets rtn to 0 before matching.
        /// </summary>
        private static bool GetAppropriateIFBWValExtendedK(UInt32 inVal, ref double rtn)
        {
            // returnVal starts true and only the default branch clears it.
            bool returnVal = true;
            rtn = 0;
            // Nineteen extended codes are listed, from 2 Hz up to 1 MHz. Case order does not
            // affect matching, which is why the entries from 200 kHz down to 2 Hz can sit after 1
            // MHz without changing any result.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae50HzKittyHawk:
                    rtn = 50;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae70HzKittyHawk:
                    rtn = 70;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae500HzKittyHawk:
                    rtn = 500;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae700HzKittyHawk:
                    rtn = 700;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae5kHz:
                    rtn = 5000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae7kHz:
                    rtn = 7000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae50kHz:
                    rtn = 50000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae70kHz:
                    rtn = 70000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae100kHz:
                    rtn = 100000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae300kHz:
                    rtn = 300000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae500kHz:
                    rtn = 500000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae700kHz:
                    rtn = 700000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae1MHz:
                    rtn = 1000000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae200kHz:
                    rtn = 200000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae20kHz:
                    rtn = 20000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae2kHz:
                    rtn = 2000;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae200Hz:
                    rtn = 200;
                    break;
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae20Hz:
                    rtn = 20;
                    break;
                // ae2Hz gives 2, the smallest bandwidth either table yields; the standard table
                // starts at 10.
                case (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae2Hz:
                    rtn = 2;
                    break;
                default: returnVal = false;
                    break;
            }
            // On a miss returnVal is false and rtn still holds the 0 stored at the top, which
            // GetAppropriateIFBWVal passes straight back to its own caller.
            return returnVal;
        }

        /// <summary>
        /// Converts the Middle Tier IFBW Enum into an UInt32 value for use with the VNA.
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTIFBWToInt(AC_MiddleTierPublic.MTEnum.IFBWEnum inVal, NIVNAProduct productName)
        {
            // returnInt is assigned by each standard case, and in the default branch by the
            // extended helper or the aeNoneIF fallback; products outside the three return aeNoneIF
            // directly without touching it.
            UInt32 returnInt = 0;
            bool foundVal = false;

            // Worked example: Hz50 on KittyHawk has no standard case, so the default branch calls
            // the extended helper, which returns true with the ae50HzKittyHawk code. The same Hz50
            // on a product outside the three gives aeNoneIF.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz10:
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae10Hz;
                    foundVal = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz30:
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae30Hz;
                    foundVal = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz100:
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae100Hz;
                    foundVal = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz300:
                    foundVal = true;
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae300Hz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.kHz1:
                    foundVal = true;
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae1kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.kHz3:
                    foundVal = true;
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae3kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.kHz10:
                    foundVal = true;
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae10kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.kHz30:
                    foundVal = true;
                    returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.ae30kHz;
                    break;
                // Extended bandwidths such as Hz50 and MHz1 arrive in this branch, as does any
                // IFBWEnum value that neither table lists.
                default:

                    // foundVal is still false when this branch runs, so the check always passes.
                    // The real decision is the product test below.
                    if (!foundVal)
                    {
                        // These are the same three products that GetAppropriateIFBWVal lets read
                        // extended codes, so a bandwidth written through the extended table can be
                        // read back on the same product.
                        if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk || productName == NIVNAProduct.ONEPort)
                        {
                            // The helper writes rtn through ref even when it fails, leaving the
                            // standard 1 kHz code in returnInt; the test on the next line replaces
                            // that with aeNoneIF so a failed lookup is not sent as 1 kHz.
                            foundVal = ConvertMTIFBWToIntExtendedK(inVal, ref returnInt);
                            if (!foundVal)
                                returnInt = (uint)NativeDriverWrapper.enumIFBandwidth.aeNoneIF;
                        }
                        else
                            return (uint)NativeDriverWrapper.enumIFBandwidth.aeNoneIF;
                    }
                    break;
            }

            return returnInt;
        }

        /// <summary>
        /// Returns true and fills rtn only for bandwidths that exist in the extended table.
        /// </summary>
        private static bool ConvertMTIFBWToIntExtendedK(AC_MiddleTierPublic.MTEnum.IFBWEnum inVal, ref UInt32 rtn)
        {
            // foundVal is set together with rtn in each case, so the caller can tell a real code
            // from the value written in the default branch.
            bool foundVal = false;

            // The nineteen cases are the reverse of GetAppropriateIFBWValExtendedK; for example
            // MHz1 writes ae1MHz, which that reader turns back into 1000000 Hz.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz50:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae50HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz70:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae70HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz500:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae500HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz700:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae700HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz5k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae5kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz7k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae7kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz50k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae50kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz70k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae70kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz100k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae100kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz300k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae300kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz500k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae500kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz700k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae700kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.MHz1:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae1MHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz200k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae200kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz20k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae20kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz2k:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae2kHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz200:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae200Hz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz20:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae20Hz;
                    break;
                case AC_MiddleTierPublic.MTEnum.IFBWEnum.Hz2:
                    foundVal = true;
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidthKittyHawk.ae2Hz;
                    break;

                // When false comes back, ConvertMTIFBWToInt overwrites the value stored in this
                // branch with aeNoneIF, so it does not reach the driver through that caller.
                default:
                    foundVal = false;
                    // value is not used, but just in case
                    rtn = (uint)NativeDriverWrapper.enumIFBandwidth.ae1kHz;
                    break;
            }
            return foundVal;
        }

        #endregion
        #region Averaging Enum

        /// <summary>
        /// Converts the UInt32 value from teh VNA to the Middel Tier Averaging Type enum 
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateAveragingType(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.AveragingTypeEnum rtn)
        {
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.Sweep;
            // Only the Point and Sweep codes are matched. aeAveragingTypeNone, which
            // ConvertMTAveragingTypeToInt sends for unlisted types, has no case here, so such a
            // type written and then read back comes through the default branch rather than as
            // itself.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumAveragingType.aeAveragingTypePoint:
                    rtn = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.Point;
                    break;
                case (uint)NativeDriverWrapper.enumAveragingType.aeAveragingTypeSweep:
                    rtn = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.Sweep;
                    break;
                default:
                    foundVal = false;
                    break;
            }

            return foundVal;



        }

        /// <summary>
        /// Converts the Middle Tier Averaging enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTAveragingTypeToInt(AC_MiddleTierPublic.MTEnum.AveragingTypeEnum inVal)
        {
            // Every branch, default included, assigns returnInt, so this 0 is only a placeholder.
            UInt32 returnInt = 0;

            // Point and Sweep are written as their own codes and read back unchanged by
            // GetAppropriateAveragingType.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.Point:
                    returnInt = (uint)NativeDriverWrapper.enumAveragingType.aeAveragingTypePoint;
                    break;
                case AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.Sweep:
                    returnInt = (uint)NativeDriverWrapper.enumAveragingType.aeAveragingTypeSweep;
                    break;
                default:
                    // Averaging types other than Point and Sweep are written as
                    // aeAveragingTypeNone. On read, an unknown code gives Sweep with false.
                    returnInt = (uint)NativeDriverWrapper.enumAveragingType.aeAveragingTypeNone;
                    break;
            }

            return returnInt;
        }
        #endregion
        #region Cal Type Enum

        /// <summary>
        /// Calibration types are read from the standard table first. Only Krakatoa and KittyHawk
        /// fall back to the extended table; ONEPort does not, unlike the bandwidth lookup. On a
        /// miss the result is FullTwoPort for other products and OnePort for the two extended
        /// products.
        /// </summary>
        public static bool GetAppropriateCalType(UInt32 inVal, NIVNAProduct productName, ref AC_MiddleTierPublic.MTEnum.CalType rtn)
        {
            // retVal stays true unless the standard switch misses; the extended lookup then
            // decides the final result for the two products that use it.
            bool retVal = true;
            rtn = AC_MiddleTierPublic.MTEnum.CalType.FullTwoPort;
            // Four standard codes are matched. The standard aeTRL_TwoPort reads as CalType.Trl,
            // while the extended TRL code reads as CalType.TRL, a different member, so the two TRL
            // codes stay distinguishable after reading.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumCalibrationKitType.aeFullTwoPort: rtn = AC_MiddleTierPublic.MTEnum.CalType.FullTwoPort;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitType.aeOnePath2Port: rtn = AC_MiddleTierPublic.MTEnum.CalType.Path;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitType.aeTRL_TwoPort: rtn = AC_MiddleTierPublic.MTEnum.CalType.Trl;
                    break;
                // OnePortPlusAve is a standard-table code, while plain OnePort exists only in the
                // extended table, so through this method OnePort can be read only on Krakatoa and
                // KittyHawk.
                case (uint)NativeDriverWrapper.enumCalibrationKitType.aeOnePortPlusAve: rtn = AC_MiddleTierPublic.MTEnum.CalType.OnePortPlusAve;
                    break;
                default: retVal = false;
                    break;
            }
            if (!retVal)
            {
                if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk)
                    retVal = GetAppropriateCalTypeExtendedK(inVal, ref rtn);
            }
            // Worked example: the aeMOSCALKittyHawk code misses the standard table; on KittyHawk
            // the extended lookup returns true with MOSCAL, while on ONEPort the method returns
            // false with FullTwoPort.
            return retVal;
        }

        /// <summary>
        /// Reads the eight codes of the product-specific calibration table, each paired with the
        /// middle tier member of matching name, and returns whether one matched.
        /// </summary>
        private static bool GetAppropriateCalTypeExtendedK(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.CalType rtn)
        {
            bool retVal = true;
            // rtn is reset here, replacing the FullTwoPort preset left by GetAppropriateCalType;
            // that reset is what makes a miss on an extended product come back as OnePort.
            rtn = AC_MiddleTierPublic.MTEnum.CalType.OnePort;
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeOnePortKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.OnePort;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTwoPortKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.TwoPort;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTRLKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.TRL;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTRLPlusAveKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.TRLPlusAve;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeMOSCALKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.MOSCAL;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeMOSCALPlusAveKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.MOSCALPlusAve;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeESMK4CalKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.ESMK4Cal;
                    break;
                case (uint)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeESMK4CalPlusAveKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.CalType.ESMK4CalPlusAve;
                    break;
                default: retVal = false;
                    break;
            }
            return retVal;
        }
        #endregion
        #region PortNumberEnum

        /// <summary>
        /// Converts the UInt32 port number value from the VNA to the Middle Tier port number enum.
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriatePortNumberEnum(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.PortNumberEnum rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // None is preset and no case assigns None, so a None result after this call always
            // comes with false.
            rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.None;
            // Four port codes map to Port1 to Port4; a code for any other port takes the default
            // branch.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumPortNumber.ae1:
                    rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
                    break;
                case (uint)NativeDriverWrapper.enumPortNumber.ae2:
                    rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
                    break;
                case (uint)NativeDriverWrapper.enumPortNumber.ae3:
                    rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3;
                    break;
                case (uint)NativeDriverWrapper.enumPortNumber.ae4:
                    rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier Cal Type enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTCalTypeToInt(AC_MiddleTierPublic.MTEnum.CalType inVal, NIVNAProduct productName)
        {
            // rval starts at -1 to mean not found. Both this method and
            // ConvertMTCalTypeToIntExtendedK use -1 that way, and it becomes aeCalTypeNone.
            UInt32 returnInt = 0;
            // rval is an int rather than a uint so that -1 can mark a miss; each standard case
            // casts its driver code to int and then back to uint for returnInt.
            int rval = -1;
            // Worked example: MOSCAL has no standard case, so on Krakatoa the default branch gets
            // the aeMOSCALKittyHawk code from the extended helper and returns it; on ONEPort the
            // same MOSCAL is written as aeCalTypeNone.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.FullTwoPort:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitType.aeFullTwoPort;
                    returnInt = (uint)rval;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Path:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitType.aeOnePath2Port;
                    returnInt = (uint)rval;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Trl:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitType.aeTRL_TwoPort;
                    returnInt = (uint)rval;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.OnePortPlusAve:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitType.aeOnePortPlusAve;
                    returnInt = (uint)rval;
                    break;
                // Extended calibration types such as OnePort, MOSCAL and ESMK4Cal arrive in this
                // branch, as does any CalType that neither table lists.
                default:

                    // When the default branch runs no case has assigned rval, so this test holds
                    // every time the branch is entered.
                    if (rval == -1)
                    {
                        // Only Krakatoa and KittyHawk may send the extended calibration codes.
                        // Every other product gets aeCalTypeNone for types outside the standard
                        // four.
                        if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk)
                        {
                            // This product set matches the fallback in GetAppropriateCalType,
                            // which also leaves ONEPort out, so an extended code written for a
                            // product can be read back on that product.
                            rval = ConvertMTCalTypeToIntExtendedK(inVal);
                            // Writing aeCalTypeNone for a miss keeps -1 from being cast to uint,
                            // which in the default unchecked context would turn it into
                            // 4294967295.
                            if (rval == -1) returnInt = (uint)NativeDriverWrapper.enumCalibrationKitType.aeCalTypeNone;
                            else returnInt = (uint)rval;
                        }
                        else
                            returnInt = (uint)NativeDriverWrapper.enumCalibrationKitType.aeCalTypeNone;
                    }
                    break;
            }

            return returnInt;
        }

        /// <summary>
        /// Returns the extended calibration code, or -1 when the type has none.
        /// </summary>
        private static int ConvertMTCalTypeToIntExtendedK(AC_MiddleTierPublic.MTEnum.CalType inVal)
        {
            // -1 is the miss marker that ConvertMTCalTypeToInt tests for.
            int rval = -1;
            // The eight cases are the reverse of GetAppropriateCalTypeExtendedK. Standard types
            // such as FullTwoPort do not arrive here through ConvertMTCalTypeToInt, because its
            // own switch matches them first; they would get -1 if they did.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.OnePort:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeOnePortKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTwoPortKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TRL:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTRLKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TRLPlusAve:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeTRLPlusAveKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.MOSCAL:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeMOSCALKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.MOSCALPlusAve:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeMOSCALPlusAveKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.ESMK4Cal:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeESMK4CalKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.ESMK4CalPlusAve:
                    rval = (int)NativeDriverWrapper.enumCalibrationKitTypeKittyHawk.aeESMK4CalPlusAveKittyHawk;
                    break;
                default: rval = -1;
                    break;
            }
            return rval;
        }
        #endregion

        #region True/Reciprocal Enum

        /// <summary>
        /// Converts the UInt32 value for the autocal thru type from the VNA to the Middle Tier autocal thru enum 
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateAutocalThruType(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.TrueReciprocal rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.TrueReciprocal.Reciprocal;
            // Two codes are recognised, and ConvertMTAutocalThruTypeToInt writes the same pair
            // back, so True and Reciprocal each survive a write and a read unchanged.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumTrueReciprocal.aeTrueReciprocalTrue:
                    rtn = AC_MiddleTierPublic.MTEnum.TrueReciprocal.True;
                    break;
                case (uint)NativeDriverWrapper.enumTrueReciprocal.aeTrueReciprocalReciprocal:
                    rtn = AC_MiddleTierPublic.MTEnum.TrueReciprocal.Reciprocal;
                    break;
                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier TrueReciprocal enum into an UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTAutocalThruTypeToInt(AC_MiddleTierPublic.MTEnum.TrueReciprocal inVal)
        {
            // Every branch, default included, assigns returnInt, so this 0 is only a placeholder.
            UInt32 returnInt = 0;

            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TrueReciprocal.True:
                    returnInt = (uint)NativeDriverWrapper.enumTrueReciprocal.aeTrueReciprocalTrue;
                    break;
                case AC_MiddleTierPublic.MTEnum.TrueReciprocal.Reciprocal:
                    returnInt = (uint)NativeDriverWrapper.enumTrueReciprocal.aeTrueReciprocalReciprocal;
                    break;
                default:
                    // Unlisted thru types are written as True. On read, an unknown code gives
                    // Reciprocal with false.
                    returnInt = (uint)NativeDriverWrapper.enumTrueReciprocal.aeTrueReciprocalTrue;
                    break;
            }

            return returnInt;
        }
        #endregion

        #region Hold Enum

        /// <summary>
        /// Converts the UInt32 value for the hold state sweep type from the VNA to the Middle Tier hold state enum 
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateHoldState(uint inVal, ref AC_MiddleTierPublic.MTEnum.HoldFunctionEnum rtn)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // NoHold is preset, and ConvertMTHoldStateToInt also falls back to NoHold for unlisted
            // states, so both directions settle on NoHold when a value is unknown.
            rtn = AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.NoHold;
            // Three hold codes are matched, Hold, NoHold and SweepOnce, the same three the writer
            // lists, so each survives a round trip.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumHold.aeHoldHold: rtn = AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Hold;
                    break;
                case (uint)NativeDriverWrapper.enumHold.aeHoldNoHold: rtn = AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.NoHold;
                    break;
                case (uint)NativeDriverWrapper.enumHold.aeHoldSweepOnce: rtn = AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.SweepOnce;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;



        }

        /// <summary>
        /// Converts the Middle Tier Hold Enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTHoldStateToInt(AC_MiddleTierPublic.MTEnum.HoldFunctionEnum inVal)
        {
            UInt32 returnInt = 0;
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.Hold: returnInt = (uint)NativeDriverWrapper.enumHold.aeHoldHold;
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.NoHold: returnInt = (uint)NativeDriverWrapper.enumHold.aeHoldNoHold;
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.SweepOnce: returnInt = (uint)NativeDriverWrapper.enumHold.aeHoldSweepOnce;
                    break;
                // Unlisted hold states are written as NoHold.
                default: returnInt = (uint)NativeDriverWrapper.enumHold.aeHoldNoHold;
                    break;
            }

            return returnInt;
        }
        #endregion

        #region Marker Enum

        /// <summary>
        /// Converts the UInt32 marker number value from the VNA to the Middle Tier eMarkerNumber Enum 
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateMarkerNum(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.MarkerEnum rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // Marker1 is preset, so an unknown code and a real marker 1 code give the same rtn,
            // and only the bool tells them apart.
            rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker1;
            // Six marker codes are matched; a marker code beyond these six returns false until a
            // case is added here and in ConvertMTMarkerNumToInt.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber1:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker1;
                    break;
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber2:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker2;
                    break;
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber3:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker3;
                    break;
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber4:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker4;
                    break;
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber5:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker5;
                    break;
                case (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber6:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker6;
                    break;


                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier Marker Enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTMarkerNumToInt(AC_MiddleTierPublic.MTEnum.MarkerEnum inVal)
        {
            UInt32 returnInt = 0;

            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker1:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber1;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker2:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber2;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker3:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber3;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker4:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber4;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker5:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber5;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.Marker6:
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber6;
                    break;

                default:
                    // Unlisted markers are written as marker 1, the same value the reader presets,
                    // so an unlisted marker value is sent to the driver as marker 1.
                    returnInt = (uint)NativeDriverWrapper.enumMarkerNumber.aeMarkerNumber1;
                    break;
            }

            return returnInt;
        }

        /// <summary>
        /// Converts the UInt32 search type number value from the VNA to the Middle Tier eMarkerSearch Enum 
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateMarkerSearchType(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.MarkerSearchType rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // None is preset and aeSearchTypeNone also reads as None, so a None result may come
            // from either; the bool distinguishes them.
            rtn = AC_MiddleTierPublic.MTEnum.MarkerSearchType.None;
            // Four search types are matched, None, Target, Peaks and Valleys, the same four the
            // writer lists.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeNone:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerSearchType.None;
                    break;
                case (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeTarget:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerSearchType.Target;
                    break;
                case (uint)NativeDriverWrapper.enumSearchType.aeSearchTypePeaks:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerSearchType.Peaks;
                    break;
                case (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeValleys:
                    rtn = AC_MiddleTierPublic.MTEnum.MarkerSearchType.Valleys;
                    break;


                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier MarkerSearchType enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTMarkerSearchTypeToInt(AC_MiddleTierPublic.MTEnum.MarkerSearchType inVal)
        {
            UInt32 returnInt = 0;

            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.None:
                    returnInt = (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeNone;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Target:
                    returnInt = (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeTarget;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Peaks:
                    returnInt = (uint)NativeDriverWrapper.enumSearchType.aeSearchTypePeaks;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Valleys:
                    returnInt = (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeValleys;
                    break;

                default:
                    // This fallback matches the reader's preset, so unlisted search types are sent
                    // as the none code.
                    returnInt = (uint)NativeDriverWrapper.enumSearchType.aeSearchTypeNone;
                    break;
            }

            return returnInt;
        }


        /// <summary>
        /// Converts the UInt32 polarity/transition type value from the VNA to the Middle Tier TransitionEnum
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateMarkerPolarityType(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.TransitionEnum rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // On an unknown code the result is RightToLeft, even though None is a valid code.
            rtn = AC_MiddleTierPublic.MTEnum.TransitionEnum.RightToLeft;
            // Three polarity codes are matched; aeat_none reads as TransitionEnum.None and the
            // writer maps None back to aeat_none, so all three round-trip.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumPolarity.aeat_none:
                    rtn = AC_MiddleTierPublic.MTEnum.TransitionEnum.None;
                    break;
                case (uint)NativeDriverWrapper.enumPolarity.aeLeftToRight:
                    rtn = AC_MiddleTierPublic.MTEnum.TransitionEnum.LeftToRight;
                    break;
                case (uint)NativeDriverWrapper.enumPolarity.aeRightToLeft:
                    rtn = AC_MiddleTierPublic.MTEnum.TransitionEnum.RightToLeft;
                    break;


                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }
        /// <summary>
        /// Converts the Middle Tier MarkerPolarityType enum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertMarkerPolarityToUint32(AC_MiddleTierPublic.MTEnum.TransitionEnum type)
        {
            // This writer has no default case, so transition values that are not listed are
            // written as 0.
            UInt32 returnInt = 0;

            // The three cases are the reverse of GetAppropriateMarkerPolarityType.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.TransitionEnum.None:
                    returnInt = (uint)NativeDriverWrapper.enumPolarity.aeat_none;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransitionEnum.LeftToRight:
                    returnInt = (uint)NativeDriverWrapper.enumPolarity.aeLeftToRight;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransitionEnum.RightToLeft:
                    returnInt = (uint)NativeDriverWrapper.enumPolarity.aeRightToLeft;
                    break;

            }

            return returnInt;
        }

        #endregion

        #region Limit Enum

        /// <summary>
        /// Converts the UInt32 value from the VNA for the limit testing type to the Middle Tier limit test type
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateLimitTestingType(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.LimitTestType rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // FailInside is preset, so an unknown code returns false with FailInside, the same
            // value a real aeFailInside code produces.
            rtn = AC_MiddleTierPublic.MTEnum.LimitTestType.FailInside;
            // Three limit test codes are matched; ConvertLimitTestTypeToUint32 lists the same
            // three, so each round-trips.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumPassFail.aeFailInside:
                    rtn = AC_MiddleTierPublic.MTEnum.LimitTestType.FailInside;
                    break;
                case (uint)NativeDriverWrapper.enumPassFail.aeFailOutside:
                    rtn = AC_MiddleTierPublic.MTEnum.LimitTestType.FailOutside;
                    break;
                case (uint)NativeDriverWrapper.enumPassFail.aePassFailTestOff:
                    rtn = AC_MiddleTierPublic.MTEnum.LimitTestType.PassFailTestOff;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier Limit Enum type into a UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertLimitTestTypeToUint32(AC_MiddleTierPublic.MTEnum.LimitTestType type)
        {
            // Limit types that are not listed are written as 0.
            UInt32 returnVal = 0;

            // The cases mirror GetAppropriateLimitTestingType; for example PassFailTestOff gives
            // aePassFailTestOff, which reads back as PassFailTestOff.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.LimitTestType.FailInside:
                    returnVal = (uint)NativeDriverWrapper.enumPassFail.aeFailInside;
                    break;
                case AC_MiddleTierPublic.MTEnum.LimitTestType.FailOutside:
                    returnVal = (uint)NativeDriverWrapper.enumPassFail.aeFailOutside;
                    break;
                case AC_MiddleTierPublic.MTEnum.LimitTestType.PassFailTestOff:
                    returnVal = (uint)NativeDriverWrapper.enumPassFail.aePassFailTestOff;
                    break;
            }

            return returnVal;
        }
        #endregion

        #region Ten MHz Reference Enum

        /// <summary>
        /// Converts the UInt32 value from the VNA for the ten mhz reference to the Middle Tier TenMHzReference
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateTenMHzReference(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.TenMHzReference rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // Internal is preset, so an unknown code returns false with Internal.
            rtn = AC_MiddleTierPublic.MTEnum.TenMHzReference.Internal;
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumTenMHzReference.aeRefInternal:
                    rtn = AC_MiddleTierPublic.MTEnum.TenMHzReference.Internal;
                    break;
                case (uint)NativeDriverWrapper.enumTenMHzReference.aeRefExternal:
                    rtn = AC_MiddleTierPublic.MTEnum.TenMHzReference.External;
                    break;
                // The driver's aeRef10MHzPort2 pairs with the middle tier ExternalPort2;
                // ConvertMTTenMhzReferenceToInt uses the same pairing, so all three references
                // round-trip.
                case (uint)NativeDriverWrapper.enumTenMHzReference.aeRef10MHzPort2:
                    rtn = AC_MiddleTierPublic.MTEnum.TenMHzReference.ExternalPort2;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier TenMHzReference enum into a UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTenMhzReferenceToInt(AC_MiddleTierPublic.MTEnum.TenMHzReference inVal)
        {
            // References that are not listed are written as 0.
            UInt32 returnInt = 0;

            // The three references written here are the three codes the reader matches.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TenMHzReference.Internal:
                    returnInt = (uint)NativeDriverWrapper.enumTenMHzReference.aeRefInternal;
                    break;
                case AC_MiddleTierPublic.MTEnum.TenMHzReference.External:
                    returnInt = (uint)NativeDriverWrapper.enumTenMHzReference.aeRefExternal;
                    break;
                case AC_MiddleTierPublic.MTEnum.TenMHzReference.ExternalPort2:
                    returnInt = (uint)NativeDriverWrapper.enumTenMHzReference.aeRef10MHzPort2;
                    break;
            }

            return returnInt;
        }
        #endregion
        #region Hundred MHz Reference Enum
        /// <summary>
        /// Converts the Middle Tier enum to an UInt32 value so the VNA can use. 
        /// </summary>
        /// <param name="inVal">MT enum type</param>
        /// <returns></returns>
        public static UInt32 ConvertMTHundredMHzReferenceToInt(AC_MiddleTierPublic.MTEnum.HundredMHzReference inVal)
        {
            // References that are not listed are written as 0.
            UInt32 returnInt = 0;
            // The three cases pair up exactly as in GetAppropriateHundredMHzReference: External
            // with ae100FromExt10MHz and ExternalPort2 with ae100From10MHzExt2.
            switch(inVal)
            {
                case AC_MiddleTierPublic.MTEnum.HundredMHzReference.Internal:
                    returnInt = (uint)NativeDriverWrapper.enumHundredMHzReference.ae100MHzInt;
                    break;
                case AC_MiddleTierPublic.MTEnum.HundredMHzReference.External:
                    returnInt = (uint)NativeDriverWrapper.enumHundredMHzReference.ae100FromExt10MHz;
                    break;
                case AC_MiddleTierPublic.MTEnum.HundredMHzReference.ExternalPort2:
                    returnInt = (uint)NativeDriverWrapper.enumHundredMHzReference.ae100From10MHzExt2;
                    break;
            }

            return returnInt;
        }

        /// <summary>
        /// Converts the UInt32 value from the VNA for the hundred mhz reference to the Middle Tier HundredMHzReference
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>       

        public static bool GetAppropriateHundredMHzReference(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.HundredMHzReference rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // Internal is preset, so an unknown code returns false with Internal, the same value
            // the ae100MHzInt code gives.
            rtn = AC_MiddleTierPublic.MTEnum.HundredMHzReference.Internal;
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumHundredMHzReference.ae100MHzInt:
                    rtn = AC_MiddleTierPublic.MTEnum.HundredMHzReference.Internal;
                    break;
                case (uint)NativeDriverWrapper.enumHundredMHzReference.ae100FromExt10MHz:
                    rtn = AC_MiddleTierPublic.MTEnum.HundredMHzReference.External;
                    break;
                case (uint)NativeDriverWrapper.enumHundredMHzReference.ae100From10MHzExt2:
                    rtn = AC_MiddleTierPublic.MTEnum.HundredMHzReference.ExternalPort2;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;

        }
        #endregion

        #region Trigger Mode Enum

        /// <summary>
        /// Converts the UInt32 value from the VNA for the trigger mode to the Middle Tier TriggerMode
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateTriggerMode(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.TriggerMode rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // The names differ between the layers. Driver Continuous is middle tier Immediate, and
            // driver Software is Single. The writer below uses the same pairing.
            rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Immediate;
            // Three trigger codes are matched; an unknown code returns false with Immediate, the
            // value the continuous code also gives.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeContinuous:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Immediate;
                    break;
                case (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeExternal:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.EXT;
                    break;
                case (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeSoftware:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Single;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier TriggerMode enum into a UInt32 value that the VNA can use
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTriggerModeToInt(AC_MiddleTierPublic.MTEnum.TriggerMode inVal)
        {
            // Trigger modes that are not listed are written as 0.
            UInt32 returnInt = 0;

            // Immediate, EXT and Single are the only modes written, and they map to the same three
            // codes the reader matches.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TriggerMode.Immediate:
                    returnInt = (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeContinuous;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerMode.EXT:
                    returnInt = (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeExternal;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerMode.Single:
                    returnInt = (uint)NativeDriverWrapper.enumTriggerMode.aeTriggerModeSoftware;
                    break;
            }

            return returnInt;
        }
        #endregion

        #region Backplane Enum

        /// <summary>
        /// Converts the UInt32 value from the VNA to a backplane trigger line.
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateBackplaneTriggerLines(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // None is preset and aeBackplaneTriggerLinesNone also reads as None, so the bool is
            // the only way to tell an unknown code from the none line.
            rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.None;
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLinesNone:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.None;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines0:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line0;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines1:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line1;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines2:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line2;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines3:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line3;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines4:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line4;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines5:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line5;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines6:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line6;
                    break;
                case (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines7:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line7;
                    break;
                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier Backplane Trigger lines enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTBackplaneTriggerLinesToInt(AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines inVal)
        {
            UInt32 returnInt = 0;

            // The nine cases mirror the reader; for example Line5 gives aeBackplaneTriggerLines5,
            // which reads back as Line5.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.None:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLinesNone;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line0:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines0;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line1:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines1;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line2:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines2;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line3:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines3;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line4:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines4;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line5:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines5;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line6:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines6;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Line7:
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLines7;
                    break;
                default:
                    // Unlisted lines are written as the none line.
                    returnInt = (uint)NativeDriverWrapper.enumBackplaneTriggerLines.aeBackplaneTriggerLinesNone;
                    break;
            }
            return returnInt;
        }
        #endregion


        #region Parameter Define Enum

        /// <summary>
        /// Converts the middle tier parameter define enum type into the UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertParamDefineToUint32(AC_MiddleTierPublic.MTEnum.ParamDefEnum type)
        {
            // None and unlisted values are written as 0 rather than as a driver code.
            UInt32 returnVal = 0;
            // Five parameter defines map to driver codes. A new define needs a case here and one
            // in GetAppropriateParamDefine, or it falls to the 0 default.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.NumberTraces:
                    returnVal = (uint)NativeDriverWrapper.enumParameterDefines.aeNumberTraces;
                    break;

                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.CurrentTrace:
                    returnVal = (uint)NativeDriverWrapper.enumParameterDefines.aeCurrentTrace;
                    break;

                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.ActiveMarker:
                    returnVal = (uint)NativeDriverWrapper.enumParameterDefines.aeActiveMarker;
                    break;

                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.DataToDisplay:
                    returnVal = (uint)NativeDriverWrapper.enumParameterDefines.aeDataToDisplay;
                    break;

                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.DataToOutput:
                    returnVal = (uint)NativeDriverWrapper.enumParameterDefines.aeDataToOutput;
                    break;

                // The None label is stacked on default, so None and any unlisted value share the
                // same body and both give 0.
                case AC_MiddleTierPublic.MTEnum.ParamDefEnum.None:
                default:
                    returnVal = 0;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// The reverse of ConvertParamDefineToUint32: the driver's parameter define code to the middle
        /// tier enum. An unknown code returns false and leaves rtn as it was.
        /// </summary>
        public static bool GetAppropriateParamDefine(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.ParamDefEnum rtn)
        {
            bool retVal = true;
            // The five cases are the reverse of ConvertParamDefineToUint32; ParamDefEnum.None has
            // no case here, so this reader does not produce it.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumParameterDefines.aeNumberTraces:
                    rtn = AC_MiddleTierPublic.MTEnum.ParamDefEnum.NumberTraces;
                    break;
                case (uint)NativeDriverWrapper.enumParameterDefines.aeCurrentTrace:
                    rtn = AC_MiddleTierPublic.MTEnum.ParamDefEnum.CurrentTrace;
                    break;
                case (uint)NativeDriverWrapper.enumParameterDefines.aeActiveMarker:
                    rtn = AC_MiddleTierPublic.MTEnum.ParamDefEnum.ActiveMarker;
                    break;
                case (uint)NativeDriverWrapper.enumParameterDefines.aeDataToDisplay:
                    rtn = AC_MiddleTierPublic.MTEnum.ParamDefEnum.DataToDisplay;
                    break;
                case (uint)NativeDriverWrapper.enumParameterDefines.aeDataToOutput:
                    rtn = AC_MiddleTierPublic.MTEnum.ParamDefEnum.DataToOutput;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }
        #endregion

        #region ResponseEnum

        /// <summary>
        /// Converts the UInt32 value from the VNA to the appropriate Response type for the Middle Tier
        /// </summary>
        /// <param name="inVal"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateResponseType(UInt32 inVal, NIVNAProduct productName, ref AC_MiddleTierPublic.MTEnum.ResponseEnum rtn)
        {
            // Response codes are read from the standard table, then from the extended narrow table
            // for Krakatoa and KittyHawk. The result defaults to Wide.
            bool retVal = true;

            // Wide is preset, so an unknown code on a product without the narrow table returns
            // false with Wide.
            rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Wide;
            // Three standard codes are matched: Wide, R2 and B.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeWide:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Wide;
                    break;
                case (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeR2:
                    // For ONEPort the R2 code is still accepted and true is returned, but the
                    // result stays Wide.
                    if (productName != NIVNAProduct.ONEPort)
                        rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.R2;
                    break;
                case (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeB:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.B;
                    break;
                default:
                    retVal = false;
                    break;
            }
            // ONEPort is not in this product test, unlike the bandwidth lookup, so narrow response
            // codes return false on ONEPort.
            if (!retVal)
            {
                if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk)
                    retVal = GetAppropriateResponseTypeExtendedK(inVal, ref rtn);
            }
            return retVal;
        }

        /// <summary>
        /// Reads the fifteen narrow response codes, 300 kHz down to 7 Hz, and returns whether one
        /// matched. It is public, so a caller can use it directly without the product test that
        /// GetAppropriateResponseType applies.
        /// </summary>
        public static bool GetAppropriateResponseTypeExtendedK(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.ResponseEnum rtn)
        {
            bool foundVal = true;

            // Resets rtn to Wide, so a code that misses both tables comes back as Wide with false.
            rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Wide;
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow300kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow300kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow150kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow150kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow70kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow70kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow30kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow30kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow15kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow15kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow7kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow7kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow3kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow3kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow1_5kHzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow1_5kHz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow700HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow700Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow300HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow300Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow150HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow150Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow70HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow70Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow30HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow30Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow15HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow15Hz;
                    break;
                case (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow7HzKittyHawk:
                    rtn = AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow7Hz;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier ResponseEnum into an UInt32 value that the VNA can use. 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertResponseTypeToUint32(AC_MiddleTierPublic.MTEnum.ResponseEnum type, NIVNAProduct productName)
        {
            UInt32 returnVal = 0;

            // Worked example: Narrow300Hz on KittyHawk reaches the default branch and gets
            // aeResponseTypeNarrow300HzKittyHawk from the helper; the same value on ONEPort gives
            // aeResponseTypeNone.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Wide:
                    returnVal = (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeWide;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.R2:
                    // For ONEPort, R2 is written as 0 because returnVal keeps its initial value.
                    if (productName != NIVNAProduct.ONEPort)
                        returnVal = (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeR2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.B:
                    returnVal = (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeB;
                    break;
                default:
                    // Narrow response types reach the driver only on Krakatoa and KittyHawk. Other
                    // products get aeResponseTypeNone.
                    if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk)
                        returnVal = ConvertResponseTypeToUint32ExtendedK(type);
                    else
                        returnVal = (uint)NativeDriverWrapper.enumResponseType.aeResponseTypeNone;

                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// Unlisted types yield the extended table's own none code, not the standard one.
        /// </summary>
        private static UInt32 ConvertResponseTypeToUint32ExtendedK(AC_MiddleTierPublic.MTEnum.ResponseEnum type)
        {
            // Every branch, default included, assigns returnVal, so this 0 is only a placeholder.
            UInt32 returnVal = 0;

            // The fifteen cases are the reverse of GetAppropriateResponseTypeExtendedK. Through
            // ConvertResponseTypeToUint32, Wide, R2 and B are matched before this helper is
            // called.
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow300kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow300kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow150kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow150kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow70kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow70kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow30kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow30kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow15kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow15kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow7kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow7kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow3kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow3kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow1_5kHz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow1_5kHzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow700Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow700HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow300Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow300HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow150Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow150HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow70Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow70HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow30Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow30HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow15Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow15HzKittyHawk;
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.Narrow7Hz:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNarrow7HzKittyHawk;
                    break;
                    
                default:
                    returnVal = (uint)NativeDriverWrapper.enumResponseTypeKittyHawk.aeResponseTypeNoneKittyHawk;
                    break; 
            }

            return returnVal;
        }
        #endregion
        #region Error Terms
        /// <summary>
        /// converts the vna Error terms to the MT enum type.
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static bool GetAppropriateErrorTerms(UInt32 inVal, ref AC_MiddleTierPublic.MTEnum.ErrorTerms rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // None is preset and aeErrorNone also reads as None, so only the bool separates a real
            // none term from an unknown code.
            rtn = MTEnum.ErrorTerms.None;
            // Twelve error term codes are matched, and ConvertErrorTermsToUint32 lists the same
            // twelve, so each round-trips.
            switch (inVal)
            {
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorNone:
                    rtn = MTEnum.ErrorTerms.None;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorDirectivity:
                    rtn = MTEnum.ErrorTerms.Directivity;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorCrosstalk:
                    rtn = MTEnum.ErrorTerms.Crosstalk;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatch:
                    rtn = MTEnum.ErrorTerms.SourceMatch;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatch:
                    rtn = MTEnum.ErrorTerms.LoadMatch;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorReflectionTracking:
                    rtn = MTEnum.ErrorTerms.ReflectionTracking;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorTransmissionTracking:
                    rtn = MTEnum.ErrorTerms.TransmissionTracking;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorIsolation:
                    rtn = MTEnum.ErrorTerms.Isolation;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatchForwardModel:
                    rtn = MTEnum.ErrorTerms.SourceMatchInForwardModel;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatchReverseModel:
                    rtn = MTEnum.ErrorTerms.SourceMatchInReverseModel;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatchForwardModel:
                    rtn = MTEnum.ErrorTerms.LoadMatchInForwardModel;
                    break;
                case (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatchREverseModel:
                    rtn = MTEnum.ErrorTerms.LoadMatchInReverseModel;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }


        /// <summary>
        /// converts the middle tier type (ErrorTerms) to type UInt32 
        /// </summary>
        /// <param name="terms"></param>
        /// <returns></returns>
        public static UInt32 ConvertErrorTermsToUint32(AC_MiddleTierPublic.MTEnum.ErrorTerms terms)
        {
            UInt32 returnVal = 0;

            // The cases mirror GetAppropriateErrorTerms; for example LoadMatchInReverseModel gives
            // the reverse-model load match code, which reads back as LoadMatchInReverseModel.
            switch (terms)
            {
                case AC_MiddleTierPublic.MTEnum.ErrorTerms.None:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorNone;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorDirectivity;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.Crosstalk:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorCrosstalk;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatch;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatch;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorReflectionTracking;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorTransmissionTracking;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorIsolation;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatchInForwardModel:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatchForwardModel;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatchInReverseModel:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorSourceMatchReverseModel;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatchInForwardModel:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatchForwardModel;
                    break;

                case AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatchInReverseModel:
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorLoadMatchREverseModel;
                    break;

                default:
                    // Unlisted terms are written as the none term, the same value the reader
                    // presets.
                    returnVal = (uint)NativeDriverWrapper.enumErrorTerm.aeErrorNone;
                    break;
            }

            return returnVal;
        }
        #endregion

        #region SXPFileType

        /// <summary>
        /// Converts the UInt32 value of the file type from the VNA to an enum type for the Middle Tier.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateSXPFileType(UInt32 type, ref AC_MiddleTierPublic.MTEnum.SXPFileType rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // Driver state files read as SXPFileType.None, and None and unlisted types are written
            // back as the state-file code.
            rtn = AC_MiddleTierPublic.MTEnum.SXPFileType.Hfss;
            // Two file codes are matched. Worked example: aeFileState reads as None and the writer
            // turns None back into aeFileState, so a state file round-trips; an unknown code
            // returns false with Hfss.
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumFileType.aeFile_HFSS_Project: rtn = AC_MiddleTierPublic.MTEnum.SXPFileType.Hfss;
                    break;
                case (uint)NativeDriverWrapper.enumFileType.aeFileState: rtn = AC_MiddleTierPublic.MTEnum.SXPFileType.None;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the middle tier enum value to an integer values that the VNA can use
        /// </summary>
        /// <param name="inVal"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTSxpFileTypeToInt(AC_MiddleTierPublic.MTEnum.SXPFileType inVal)
        {
            // Every branch, default included, assigns returnInt, so this 0 is only a placeholder.
            UInt32 returnInt = 0;

            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.SXPFileType.Hfss:
                    returnInt = (uint)NativeDriverWrapper.enumFileType.aeFile_HFSS_Project;
                    break;
                case AC_MiddleTierPublic.MTEnum.SXPFileType.None:
                    returnInt = (uint)NativeDriverWrapper.enumFileType.aeFileState;
                    break;
                default: returnInt = (uint)NativeDriverWrapper.enumFileType.aeFileState;
                    break;
            }


            return returnInt;
        }
        #endregion
        #region Math Ops

        /// <summary>
        ///Converts the UInt32 value of the math operator from the VNA to an enum type for the Middle Tier 
        /// </summary>
        /// <param name="op"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateMathOpEnum(UInt32 op, ref AC_MiddleTierPublic.MTEnum.MathOperationEnum rtn)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // None is preset and aeMathOperatorNone also reads as None, so only the bool separates
            // it from an unknown operator.
            rtn = MTEnum.MathOperationEnum.None;
            // Four operators are matched, Div, Minus, Mult and None, the same four
            // ConvertMTMathOperationToUint32 writes.
            switch (op)
            {
                case (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorDiv: rtn = MTEnum.MathOperationEnum.Div;
                    break;
                case (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorMinus: rtn = MTEnum.MathOperationEnum.Minus;
                    break;
                case (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorMult: rtn = MTEnum.MathOperationEnum.Mult;
                    break;
                case (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorNone: rtn = MTEnum.MathOperationEnum.None;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier math operator enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTMathOperationToUint32(MTEnum.MathOperationEnum op)
        {
            UInt32 returnUint = 0;

            switch (op)
            {
                case MTEnum.MathOperationEnum.Div:
                    returnUint = (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorDiv;
                    break;
                case MTEnum.MathOperationEnum.Minus:
                    returnUint = (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorMinus;
                    break;
                case MTEnum.MathOperationEnum.Mult:
                    returnUint = (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorMult;
                    break;
                case MTEnum.MathOperationEnum.None:
                    returnUint = (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorNone;
                    break;
                // Unlisted operators are sent as the none operator, matching the reader's preset.
                default: returnUint = (uint)NativeDriverWrapper.enumMathOperators.aeMathOperatorNone;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region ViewTraceMode Enum
        /// <summary>
        /// Converts the UInt32 value of the view trace mode from the VNA to an enum type for the Middle Tier 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateViewTraceModeEnum(UInt32 type, ref AC_MiddleTierPublic.MTEnum.ViewTraceEnum rtn)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // The preset is DataOverMemory rather than None, so an unknown code returns false with
            // DataOverMemory, while the writer sends unlisted values as aeViewTraceModeNone.
            rtn = MTEnum.ViewTraceEnum.DataOverMemory;
            // Five view modes are matched; aeViewTraceModeDataMem reads as DataOverMemory and
            // aeViewTraceModeData as ViewData.
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeData: rtn = MTEnum.ViewTraceEnum.ViewData;
                    break;
                case (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeDataMem: rtn = MTEnum.ViewTraceEnum.DataOverMemory;
                    break;
                case (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeMem: rtn = MTEnum.ViewTraceEnum.Memory;
                    break;
                case (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeMemOverData: rtn = MTEnum.ViewTraceEnum.MemoryOverData;
                    break;
                case (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeNone: rtn = MTEnum.ViewTraceEnum.None;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier view trace mode enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTViewTraceModeToUint32(MTEnum.ViewTraceEnum type)
        {
            // Every branch, default included, assigns returnUint, so this 0 is only a placeholder.
            UInt32 returnUint = 0;

            // The five cases are the reverse of GetAppropriateViewTraceModeEnum, so each view mode
            // round-trips.
            switch (type)
            {
                case MTEnum.ViewTraceEnum.ViewData:
                    returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeData;
                    break;
                case MTEnum.ViewTraceEnum.DataOverMemory:
                    returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeDataMem;
                    break;
                case MTEnum.ViewTraceEnum.Memory:
                    returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeMem;
                    break;
                case MTEnum.ViewTraceEnum.MemoryOverData:
                    returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeMemOverData;
                    break;
                case MTEnum.ViewTraceEnum.None:
                    returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeNone;
                    break;
                default: returnUint = (uint)NativeDriverWrapper.enumViewTraceMode.aeViewTraceModeNone;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region TimeDomain Enum
        /// <summary>
        /// Converts the UInt32 value of the time domain from the VNA to an enum type for the Middle Tier 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateTimeDomainTypeEnum(UInt32 type, ref AC_MiddleTierPublic.MTEnum.TDModeEnum rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // LowPassStep is preset, so an unknown code returns false with LowPassStep, the same
            // value a real low-pass code gives.
            rtn = AC_MiddleTierPublic.MTEnum.TDModeEnum.LowPassStep;
            // Four codes are matched; the driver's aeTimeDomainLowPass pairs with LowPassStep and
            // aeTimeDomainLowPassImpulse with LowPassImpulse.
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainLowPass: rtn = AC_MiddleTierPublic.MTEnum.TDModeEnum.LowPassStep;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainLowPassImpulse: rtn = AC_MiddleTierPublic.MTEnum.TDModeEnum.LowPassImpulse;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainBandPass: rtn = AC_MiddleTierPublic.MTEnum.TDModeEnum.BandPass;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainNone: rtn = AC_MiddleTierPublic.MTEnum.TDModeEnum.None;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain type enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainType"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainTypeToUint32(MTEnum.TDModeEnum enumTimeDomainType)
        {
            UInt32 returnUint = 0;

            // The four cases are the reverse of GetAppropriateTimeDomainTypeEnum, so each mode
            // round-trips.
            switch (enumTimeDomainType)
            {
                case MTEnum.TDModeEnum.LowPassStep:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainLowPass;
                    break;
                case MTEnum.TDModeEnum.LowPassImpulse:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainLowPassImpulse;
                    break;
                case MTEnum.TDModeEnum.BandPass:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainBandPass;
                    break;
                case MTEnum.TDModeEnum.None:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainNone;
                    break;
                   
                // Unlisted modes are written as low-pass step, not None.
                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomain.aeTimeDomainLowPass;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region TimeDomain From Uint32
        /// <summary>
        /// Reads the time domain display unit from two codes, distance and time. An unknown code
        /// returns false with Distance, and ConvertMTTimeDomainDisplayUnitToUint32 also falls back
        /// to distance, so both directions settle on Distance.
        /// </summary>
        public static bool GetAppropriateTimeDomainDisplayUnitEnum(uint type, ref AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum rtn)
        {
            bool retVal = true;

            rtn = MTEnum.TDDisplayUnitEnum.Distance;
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainDisplayUnit.aeTimeDomainDisplayDistance: rtn = MTEnum.TDDisplayUnitEnum.Distance;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainDisplayUnit.aeTimeDomainDisplayTime: rtn = MTEnum.TDDisplayUnitEnum.Time;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain display unit enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainDisplayUnit"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainDisplayUnitToUint32(MTEnum.TDDisplayUnitEnum enumTimeDomainDisplayUnit)
        {
            UInt32 returnUint = 0;

            // Both units round-trip through the reader; unlisted units are sent as distance.
            switch (enumTimeDomainDisplayUnit)
            {
                case MTEnum.TDDisplayUnitEnum.Distance:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDisplayUnit.aeTimeDomainDisplayDistance;
                    break;
                case MTEnum.TDDisplayUnitEnum.Time:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDisplayUnit.aeTimeDomainDisplayTime;
                    break;
               
                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainDisplayUnit.aeTimeDomainDisplayDistance;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region Time Domain Trip Definition
        /// <summary>
        /// Reads the trip definition from three codes, Minimum, Mid and Maximum. An unknown code
        /// returns false with Minimum, and the writer also falls back to the minimum code.
        /// </summary>
        public static bool GetAppropriateTimeDomainTripDefinitionEnum(uint type, ref AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum rtn)
        {
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Minimum;
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMinimum: rtn = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Minimum;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMid: rtn = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Mid;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMaximum: rtn = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Maximum;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain trip definition enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainTripDefinition"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainTripDefinitionToUint32(MTEnum.TDTripDefinitionEnum enumTimeDomainTripDefinition)
        {
            UInt32 returnUint = 0;

            // The three cases mirror the reader, so each trip definition round-trips.
            switch (enumTimeDomainTripDefinition)
            {
                case MTEnum.TDTripDefinitionEnum.Minimum:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMinimum;
                    break;
                case MTEnum.TDTripDefinitionEnum.Mid:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMid;
                    break;
                case MTEnum.TDTripDefinitionEnum.Maximum:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMaximum;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainTripDefn.aeTimeDomainTripDefinitionMinimum;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region TimeDomainWindowShape
        /// <summary>
        /// Reads the time domain window shape from six codes, each paired with a middle tier shape,
        /// and returns whether one matched.
        /// </summary>
        public static bool GetAppropriateTimeDomainWindowShapeEnum(uint windowShape, ref AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum rtn)
        {
            bool retVal = true;

            // Driver Minimum corresponds to middle tier Minor, here and in the writer. Unlisted
            // writes fall back to Minimum.
            rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Minor;
            // Six shapes are matched; apart from Minimum pairing with Minor the names correspond
            // directly, and an unknown code returns false with Minor.
            switch (windowShape)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeMinimum: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Minor;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeNominal: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Nominal;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeSamll: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Small;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeNormal: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Normal;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeMaximum: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Maximum;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeLarge: rtn = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Large;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain window shape enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainWindowShape"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainWindowShapeToUint32(MTEnum.TDWindowShapeEnum enumTimeDomainWindowShape)
        {
            UInt32 returnUint = 0;

            // The six cases mirror the reader in a different order, which does not change
            // matching; for example Large gives the large window code, which reads back as Large.
            switch (enumTimeDomainWindowShape)
            {
                case MTEnum.TDWindowShapeEnum.Minor:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeMinimum;
                    break;
                case MTEnum.TDWindowShapeEnum.Nominal:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeNominal;
                    break;
                case MTEnum.TDWindowShapeEnum.Small:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeSamll;
                    break;
                case MTEnum.TDWindowShapeEnum.Normal:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeNormal;
                    break;
                case MTEnum.TDWindowShapeEnum.Large:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeLarge;
                    break;
                case MTEnum.TDWindowShapeEnum.Maximum:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeMaximum;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainWindowShape.aeTimeDomainWindowShapeMinimum;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region TimeDomainGateFunction

        /// <summary>
        /// Reads the time domain gate function from three codes, bandpass, band reject and notch,
        /// and returns whether one matched.
        /// </summary>
        public static bool GetAppropriateTimeDomainGateFunctionEnum(uint gateFunction, ref AC_MiddleTierPublic.MTEnum.TDGateFunctionEnum rtn)
        {
            bool retVal = true;

            // On an unknown code the result is BandReject, but unlisted values are written as
            // Bandpass.
            rtn = AC_MiddleTierPublic.MTEnum.TDGateFunctionEnum.BandReject;
            switch (gateFunction)
            {
                // The bandpass code reads as TDGateFunctionEnum.Band, and the writer sends Band as
                // the bandpass code, so Band round-trips.
                case (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionBandpass: rtn = AC_MiddleTierPublic.MTEnum.TDGateFunctionEnum.Band;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionBand_Reject: rtn = AC_MiddleTierPublic.MTEnum.TDGateFunctionEnum.BandReject;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionNotch: rtn = AC_MiddleTierPublic.MTEnum.TDGateFunctionEnum.Notch;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain gate function enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainGateFunction"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainWindowShapeToUint32(MTEnum.TDGateFunctionEnum enumTimeDomainGateFunction)
        {
            // This method shares its name with the window-shape writer; C# overload resolution
            // picks it when the argument is a TDGateFunctionEnum, and a TDWindowShapeEnum argument
            // reaches the other method.
            UInt32 returnUint = 0;

            // The three cases mirror GetAppropriateTimeDomainGateFunctionEnum, so each gate
            // function round-trips.
            switch (enumTimeDomainGateFunction)
            {
                case MTEnum.TDGateFunctionEnum.Band:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionBandpass;
                    break;
                case MTEnum.TDGateFunctionEnum.BandReject:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionBand_Reject;
                    break;
                case MTEnum.TDGateFunctionEnum.Notch:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionNotch;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateFunction.aeTimeDomainGateFunctionBandpass;
                    break;
            }

            return returnUint;
        }

        #endregion

        #region Time Domain Gate Shape Enum
        /// <summary>
        /// Reads the time domain gate shape from six codes and returns whether one matched;
        /// ConvertMTTimeDomainGateShapeToUint32 is its reverse.
        /// </summary>
        public static bool GetAppropriateTimeDomainGateShapeEnum(uint gateShape, ref AC_MiddleTierPublic.MTEnum.TDGateShapeEnum rtn)
        {
            bool retVal = true;

            // Gate shape Minimum likewise corresponds to Minor.
            rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Minor;
            // Six shapes are matched; an unknown code returns false with Minor, and the writer
            // also sends unlisted shapes as the minimum code.
            switch (gateShape)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeMinimum: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Minor;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeNormal: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Normal;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWide: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Wide;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWider: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Wider;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeMaximum: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Maximum;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWidest: rtn = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Widest;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain gate shape enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainGateShape"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainGateShapeToUint32(MTEnum.TDGateShapeEnum enumTimeDomainGateShape)
        {
            UInt32 returnUint = 0;

            // The six cases mirror the reader; for example Widest gives the widest gate code,
            // which reads back as Widest.
            switch (enumTimeDomainGateShape)
            {
                case MTEnum.TDGateShapeEnum.Minor:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeMinimum;
                    break;
                case MTEnum.TDGateShapeEnum.Normal:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeNormal;
                    break;
                case MTEnum.TDGateShapeEnum.Wide:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWide;
                    break;
                case MTEnum.TDGateShapeEnum.Wider:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWider;
                    break;
                case MTEnum.TDGateShapeEnum.Widest:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeWidest;
                    break;
                case MTEnum.TDGateShapeEnum.Maximum:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeMaximum;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainGateShape.aeTimeDomainGateShapeMinimum;
                    break;
            }

            return returnUint;
        }

        #endregion

        #region TimeDomainResponse

        /// <summary>
        /// Converts the Middle Tier time domain response enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainResponse"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainResponseToUint32(MTEnum.TDResponseEnum enumTimeDomainResponse)
        {
            // Every branch, default included, assigns returnUint, so this 0 is only a placeholder.
            UInt32 returnUint = 0;

            // Two responses are written; unlisted values are sent as rejection, and the reader
            // also presets Rejection, so both directions settle on Rejection.
            switch (enumTimeDomainResponse)
            {
                case MTEnum.TDResponseEnum.Rejection:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainResponse.aeTimeDomainResponseRejection;
                    break;
                case MTEnum.TDResponseEnum.Transmisssion:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainResponse.aeTimeDomainResponseTransmission;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainResponse.aeTimeDomainResponseRejection;
                    break;
            }

            return returnUint;
        }

        /// <summary>
        /// converts the UInt32 representation of the responses function response to the Middle Tier representation.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateTimeDomainResponseEnum(uint response, ref AC_MiddleTierPublic.MTEnum.TDResponseEnum rtn)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.TDResponseEnum.Rejection;
            // The two codes mirror ConvertMTTimeDomainResponseToUint32, so Rejection and
            // Transmisssion each round-trip.
            switch (response)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainResponse.aeTimeDomainResponseRejection: rtn = AC_MiddleTierPublic.MTEnum.TDResponseEnum.Rejection;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainResponse.aeTimeDomainResponseTransmission: rtn = AC_MiddleTierPublic.MTEnum.TDResponseEnum.Transmisssion;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }
        #endregion

        #region time Domain Extrapolation type
        /// <summary>
        /// Reads the time domain DC term from two codes, none and extrapolation. An unknown code
        /// returns false with None, and the writer also falls back to the none code.
        /// </summary>
        public static bool GetAppropriateTimeDomainExtrapolationTypeEnum(uint extrapolation, ref AC_MiddleTierPublic.MTEnum.TDDCTerm rtn)
        {
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.TDDCTerm.None;
            switch (extrapolation)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainDCTerm.aeTimeDomainDCTermNone: rtn = AC_MiddleTierPublic.MTEnum.TDDCTerm.None;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainDCTerm.aeTimeDomainDCTermExtrapolation: rtn = AC_MiddleTierPublic.MTEnum.TDDCTerm.Extrapolation;
                    break;
                default:
                    foundVal = false;
                    break;
            }
            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain DC term enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainDCTerm"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainExtrapolationTypeToUint32(MTEnum.TDDCTerm enumTimeDomainDCTerm)
        {
            UInt32 returnUint = 0;

            // The two cases mirror GetAppropriateTimeDomainExtrapolationTypeEnum.
            switch (enumTimeDomainDCTerm)
            {
                case MTEnum.TDDCTerm.None:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTerm.aeTimeDomainDCTermNone;
                    break;
                case MTEnum.TDDCTerm.Extrapolation:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTerm.aeTimeDomainDCTermExtrapolation;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTerm.aeTimeDomainDCTermNone;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region time Domain Extrapolation method type
        /// <summary>
        /// Reads the extrapolation method from three codes, Linear, Constant and Smooth. An unknown
        /// code returns false with Linear, and the writer also falls back to the linear code.
        /// </summary>
        public static bool GetAppropriateTimeDomainExtrapolationMethodTypeEnum(uint extrapolationMethod, ref AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType rtn)
        {
            bool foundVal = true;

            rtn = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.Linear;
            switch (extrapolationMethod)
            {
                case (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeLinear: rtn = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.Linear;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeConstant: rtn = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.Constant;
                    break;
                case (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeSmooth: rtn = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.Smooth;
                    break;
                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier time domain extrapolation method enum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="enumTimeDomainExtrapolationMethodType"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTTimeDomainExtrapolationMethodTypeToUint32(MTEnum.TDExtrapolationMethodType enumTimeDomainExtrapolationMethodType)
        {
            UInt32 returnUint = 0;

            // The three cases mirror the reader, so each method round-trips.
            switch (enumTimeDomainExtrapolationMethodType)
            {
                case MTEnum.TDExtrapolationMethodType.Linear:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeLinear;
                    break;
                case MTEnum.TDExtrapolationMethodType.Constant:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeConstant;
                    break;
                case MTEnum.TDExtrapolationMethodType.Smooth:
                    returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeSmooth;
                    break;

                default: returnUint = (uint)NativeDriverWrapper.enumTimeDomainDCTermType.aeTimeDomainDCTermTypeLinear;
                    break;
            }

            return returnUint;
        }
        #endregion

        #region ConnectorEnum + Sex
        /// <summary>
        /// Reads a driver connector code into a connector family plus a sex. The sex is the
        /// opposite of the one in the driver name: a code named Male yields ConnectorSex.Female,
        /// and a Female code yields Male. ConvertMTConnectorTypeToUint32 applies the same swap, so
        /// a value read here and written back gives the original code. Keep both methods in step if
        /// either changes.
        /// </summary>
        public static bool GetAppropriateConnectorTypeEnum(uint type, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId id, ref AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // These defaults are what the caller sees when the code is not recognised and false is
            // returned.
            id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm;
            connectorSex = MTEnum.ConnectorSex.Female;
            // Twenty-four codes are matched: six connector families, each in a plain and a
            // user-defined form, each in two sexes. Worked example: aeConnectorType2_4mmFemale
            // gives Method2_4mm with Male, and ConvertMTConnectorTypeToUint32 given Method2_4mm
            // and Male picks aeConnectorType2_4mmFemale again.
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5mm_Male:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Female:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Male:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Female:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmMale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmFemale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmMale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmFemale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmMale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmFemale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                // The Male-named code of the Method1_85mm family is the driver member
                // aeOpenType1_85Male, and the writer uses that same member, so this pair
                // round-trips like the others.
                case (uint)NativeDriverWrapper.enumConnectorType.aeOpenType1_85Male:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_85mmFemale:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Male_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Female_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Male_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Female_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType1_0mmMale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmFemale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmMale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmFemale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmMale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType2_92mmFemale_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeOpenType1_85Male_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Female;
                    break;
                case (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType1_85Female_User_Defined:
                    id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm_UserDefined;
                    connectorSex = MTEnum.ConnectorSex.Male;
                    break;
                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Reads the plain numeric connector index 0 to 11. These numbers must stay the same as the
        /// ones written by ConvertMTConnectorIdToUint32, or connector ids will not survive a round
        /// trip.
        /// </summary>
        public static bool GetAppropriateConnectorIdEnum(uint type, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId id)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // Mm3_5 is both the preset and the id for index 0, so an unknown index and 0 give the
            // same id, and only the bool differs.
            id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5;

            // Worked example: 8 gives Mm2_9, and ConvertMTConnectorIdToUint32 writes Mm2_9 as 8.
            // The order is the four plain ids, their four user-defined forms, then the Mm2_9 and
            // Mm1_85 pairs.
            switch (type)
            {
                case 0: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5;
                    break;
                case 1: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7;
                    break;
                case 2: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0;
                    break;
                case 3: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4;
                    break;
                case 4: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined;
                    break;
                case 5: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined;
                    break;
                case 6: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined;
                    break;
                case 7: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined;
                    break;
                case 8: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9;
                    break;
                case 9: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined;
                    break;
                case 10: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85;
                    break;
                case 11: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined;
                    break;
                
                default: retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Translates one-for-one between the two middle tier connector enums. Keep it the mirror
        /// of ConvertCoaxConnectorIDToConnectorId.
        /// </summary>
        public static bool ConvertConnectorIDToCoaxConnectorId(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId enumConnectorId,
                                                    ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId enumCoaxConnectorId)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;
            // Mm3_5 is preset, so an unmatched id returns false with Mm3_5 in the coaxial result.
            enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5;
            // Twelve cases map each id to the SOLXCoaxialConnectorId member of the same name; a
            // new ConnetorId member needs a case here and in ConvertCoaxConnectorIDToConnectorId
            // to keep the two methods inverse.
            switch (enumConnectorId)
            {
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85_UserDefined;
                    break;

                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// The inverse of ConvertConnectorIDToCoaxConnectorId. On a miss it returns false with
        /// Mm3_5 in the result.
        /// </summary>
        public static bool ConvertCoaxConnectorIDToConnectorId(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId enumCoaxConnectorId,
                                            ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId enumConnectorId)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5;

            // Twelve cases by matching name, the reverse of ConvertConnectorIDToCoaxConnectorId,
            // so converting an id there and back returns the original.
            switch (enumCoaxConnectorId)
            {
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85_UserDefined:
                    enumConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined;
                    break;

                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// This table uses its own order, which is not the ConnectorId index. Here 1 is Mm2_4 and 2
        /// is Apc7, while GetAppropriateConnectorIdEnum has 1 as Apc7 and 3 as Mm2_4. Do not share
        /// numbers between the two tables.
        /// </summary>
        public static bool GetAppropriateCoaxConnectorId(uint coaxUserDefinedConnectorId,
                                                         ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId enumCoaxConnectorId)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // The preset is Mm3_5_UserDefined, unlike the Mm3_5 preset of the neighbouring
            // methods, so an unknown value here returns false with Mm3_5_UserDefined.
            enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5_UserDefined;

            // Only 1, 2 and 3 differ from GetAppropriateConnectorIdEnum; entries 0 and 4 to 11
            // name the same connectors in both tables. Worked example: 2 gives Apc7 here but Mm1_0
            // there.
            switch (coaxUserDefinedConnectorId)
            {
                case 0:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5;
                    break;
                case 1:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4;
                    break;
                case 2:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7;
                    break;
                case 3:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0;
                    break;
                case 4:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5_UserDefined;
                    break;
                case 5:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7_UserDefined;
                    break;
                case 6:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0_UserDefined;
                    break;
                case 7:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4_UserDefined;
                    break;
                case 8:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9;
                    break;
                case 9:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_9_UserDefined;
                    break;
                case 10:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85;
                    break;
                case 11:
                    enumCoaxConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_85_UserDefined;
                    break;

                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts only 0 to 3, in the same order as the first four entries of
        /// GetAppropriateCoaxConnectorId. Any other value returns false with Mm3_5 left in the
        /// result.
        /// </summary>
        public static bool GetAppropriateRestoreConnectorIdEnum(uint restoreCalKit,
                                                        ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId restoreCalKitSelection)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            restoreCalKitSelection = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5;

            // Worked example: 2 gives Apc7 and 3 gives Mm1_0, while 4, which
            // GetAppropriateCoaxConnectorId accepts, returns false here.
            switch (restoreCalKit)
            {
                case 0:
                    restoreCalKitSelection = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm3_5;
                    break;
                case 1:
                    restoreCalKitSelection = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm2_4;
                    break;
                case 2:
                    restoreCalKitSelection = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Apc7;
                    break;
                case 3:
                    restoreCalKitSelection = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.Mm1_0;
                    break;

                
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Reads the UDC file type from the raw and SOL codes and returns whether one matched; an
        /// unknown code returns false with Raw.
        /// </summary>
        public static bool GetAppropriateUDCFileTypeEnum(uint type,
                                                        ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.UDCFileType fileType)
        {
            bool foundVal = true;

            fileType = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.UDCFileType.Raw;
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumUDCFileType.aeRaw: fileType = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.UDCFileType.Raw;
                    break;
                case (uint)NativeDriverWrapper.enumUDCFileType.aeSOL: fileType = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.UDCFileType.Sol;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }

        /// <summary>
        /// Converts the Middle Tier Connectorenum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTConnectorIdToUint32(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId id)
        {
            // Writes the index read by GetAppropriateConnectorIdEnum. Ids that are not listed
            // return 0, which reads back as Mm3_5.
            UInt32 returnVal = 0;

            // Worked example: Mm1_85_UserDefined gives 11, which GetAppropriateConnectorIdEnum
            // reads back as Mm1_85_UserDefined.
            switch (id)
            {
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5:
                    returnVal = 0;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7:
                    returnVal = 1;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0:
                    returnVal = 2;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4:
                    returnVal = 3;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined:
                    returnVal = 4;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined:
                    returnVal = 5;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined:
                    returnVal = 6;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined:
                    returnVal = 7;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9:
                    returnVal = 8;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined:
                    returnVal = 9;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85:
                    returnVal = 10;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined:
                    returnVal = 11;
                    break;
                default: returnVal = 0;
                    break;                                

            }

            return returnVal;
        }

        /// <summary>
        /// A separate user connector index 0 to 7. It starts at the user-defined 3.5 mm entry and
        /// must match ConvertMTUserConnectorIdToUint32.
        /// </summary>
        public static bool GetAppropriateUserConnectorIdEnum(uint type, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId id)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;

            // The preset Mm3_5 is outside the user set, so after a miss rtn holds an id that no
            // successful call returns, which a caller can test along with the bool.
            id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5;

            // Each user index is the GetAppropriateConnectorIdEnum index minus 4: for example 4
            // gives Mm2_9 here, and Mm2_9 is 8 in that table.
            switch (type)
            {
                case 0: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined;
                    break;
                case 1: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined;
                    break;
                case 2: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined;
                    break;
                case 3: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined;
                    break;
                case 4: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9;
                    break;
                case 5: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined;
                    break;
                case 6: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85;
                    break;
                case 7: id = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Converts the Middle Tier user connectorEnum into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTUserConnectorIdToUint32(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId id)
        {
            // Ids outside the user set, such as Mm3_5, also return 0, and 0 reads back as
            // Mm3_5_UserDefined.
            UInt32 returnVal = 0;

            // Worked example: Mm1_85 gives 6, and GetAppropriateUserConnectorIdEnum reads 6 back
            // as Mm1_85.
            switch (id)
            {
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm3_5_UserDefined:
                    returnVal = 0;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Apc7_UserDefined:
                    returnVal = 1;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_0_UserDefined:
                    returnVal = 2;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_4_UserDefined:
                    returnVal = 3;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9:
                    returnVal = 4;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm2_9_UserDefined:
                    returnVal = 5;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85:
                    returnVal = 6;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Mm1_85_UserDefined:
                    returnVal = 7;
                    break;
                default: returnVal = 0;
                    break;

            }

            return returnVal;
        }

        /// <summary>
        /// Converts the Middle Tier Connector and sex enums into an UInt32 value that the VNA can use
        /// </summary>
        /// <param name="type"></param>
        /// <param name="connSex"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTConnectorTypeToUint32(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId type, AC_MiddleTierPublic.MTEnum.ConnectorSex connSex)
        {
            // Builds the driver connector code from the family and sex, with the sex swapped to
            // mirror GetAppropriateConnectorTypeEnum. Female selects the code named Male, and any
            // other sex selects the code named Female.
            UInt32 returnVal = 0;

            // Twelve connector families are handled, six plain and six user-defined, and each
            // picks one of two driver codes by sex.
            switch (type)
            {
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm:
                    if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5mm_Male;
                    else
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Female;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Male;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Female;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmMale;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmFemale;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmMale;
                     else
                    returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmFemale;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmMale;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmFemale;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeOpenType1_85Male;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_85mmFemale;
                    break;                 

                 // The user-defined families follow the same swap with the User_Defined driver
                 // codes, so a user-defined connector read by GetAppropriateConnectorTypeEnum and
                 // written here returns its original code.
                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Methodm3_5mm_UserDefined:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Male_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5_mm_Female_User_Defined;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.MethodApc7_UserDefined:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Male_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeAPCType7Female_User_Defined;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_0mm_UserDefined:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType1_0mmMale_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType1_0mmFemale_User_Defined;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_4mm_UserDefined:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmMale_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_4mmFemale_User_Defined;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method2_9mm_UserDefined:
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType2_92mmMale_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType2_92mmFemale_User_Defined;
                    break;

                 case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Method1_85mm_UserDefined:
                     // The Male-named code of the Method1_85mm_UserDefined family is
                     // aeOpenType1_85Male_User_Defined, the same member the reader matches, so
                     // this pair round-trips too.
                     if(connSex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Female)
                        returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeOpenType1_85Male_User_Defined;
                     else
                     returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorTypeType1_85Female_User_Defined;
                    break;

                 // An unlisted family falls back to the 3.5 mm code named Male, which reads back
                 // as 3.5 mm Female.
                 default:
                    returnVal = (uint)NativeDriverWrapper.enumConnectorType.aeConnectorType3_5mm_Male;
                    break;
            }

            return returnVal;
        }
        #endregion
        #region Cal Standard Model

        /// <summary>
        /// Reads the terminal standard type from three codes, load, delay and open, and returns
        /// whether one matched; an unknown code returns false with Load.
        /// </summary>
        public static bool GetAppropriateCalStandard(uint type, ref AC_MiddleTierPublic.MTEnum.CalStandardModel rtn)
        {
            bool retVal = true;
            rtn = AC_MiddleTierPublic.MTEnum.CalStandardModel.Load;
            switch (type)
            {
                case ((uint)(NativeDriverWrapper.enumTerminalStandardType.aeLoadTermStdType)): rtn = AC_MiddleTierPublic.MTEnum.CalStandardModel.Load;
                    break;
                case ((uint)(NativeDriverWrapper.enumTerminalStandardType.aeDelayTermStdType)): rtn = AC_MiddleTierPublic.MTEnum.CalStandardModel.Delay;
                    break;
                case ((uint)(NativeDriverWrapper.enumTerminalStandardType.aeOpenTermStdType)): rtn = AC_MiddleTierPublic.MTEnum.CalStandardModel.Open;
                    break;
                default: retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Sets the Middle Tier port number enum for a VNA port number; the result is always port 1.
        /// </summary>
        /// <param name="portNum"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriatePortNum(uint portNum, ref AC_MiddleTierPublic.MTEnum.PortNumberEnum rtn)
        {
            // portNum is not read, so the result is Port1 for every input and the method always
            // returns true.
            rtn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;

            return true;
        }
        #endregion

        #region Channel Sub Channel Layout Enum

        /// <summary>
        /// Converts the UInt32 value from the VNA for the channel subchannel layout to the Middle Tier ChannelSubChannelLayout
        /// </summary>
        /// <param name="layoutType"></param>
        /// <param name="rtnVal"></param>
        /// <returns></returns>
        public static bool GetAppropriateChannelSubChannelLayout(UInt32 layoutType, ref AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum rtnVal)
        {
            // foundVal stays true unless the default branch runs.
            bool foundVal = true;

            // Both the driver's None layout and its 1x1 layout read as chLayout1x1, so a None read
            // from the driver is written back as 1x1.
            rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x1;
            // Twelve codes are matched, the none layout and eleven grid layouts; an unknown code
            // returns false with chLayout1x1.
            switch (layoutType)
            {
                case (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayoutNone:
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x1;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x1)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x1;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x1)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x1;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x3)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x3;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x4)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x4;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout3x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout3x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout4x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout4x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x2x2)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x2x2;
                    break;
                case ((uint)(NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2x1)):
                    rtnVal = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2x1;
                    break;
                default: foundVal = false;
                    break;
            }

            return foundVal;
        }
        #endregion

        #region DielectricEnum

        /// <summary>
        /// converts the UInt32 value to the appropriate dielectric value.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool GetAppropriateMTDielectric(uint type, ref AC_MiddleTierPublic.MTEnum.DielectricEnum rtn)
        {
            // returnVal stays true unless the default branch runs.
            bool returnVal = true;
            // Air is preset, so an unknown code returns false with Air, the same value a real air
            // code gives.
            rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;
            // Five dielectrics are matched, and ConvertMTDielectricToInt lists the same five, so
            // each round-trips.
            switch (type)
            {
                case (uint)NativeDriverWrapper.enumDielectricType.aeDielectricAir: rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;
                    break;
                case (uint)NativeDriverWrapper.enumDielectricType.aeDielectricPTFE: rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.PTFE;
                    break;
                case (uint)NativeDriverWrapper.enumDielectricType.aeDielectricPolyeth: rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyeth;
                    break;
                case (uint)NativeDriverWrapper.enumDielectricType.aeDielectricFoam90: rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.Foam90;
                    break;
                case (uint)NativeDriverWrapper.enumDielectricType.aeDielectricFoam85: rtn = AC_MiddleTierPublic.MTEnum.DielectricEnum.Foam85;
                    break;
                default: returnVal = false;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// Converts the Middle Tier Dielectric enum into an UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="dielectric"></param>
        /// <returns></returns>
        public static UInt32 ConvertMTDielectricToInt(AC_MiddleTierPublic.MTEnum.DielectricEnum dielectric)
        {
            // Dielectrics that are not listed are written as 0.
            UInt32 returnVal = 0;

            switch (dielectric)
            {
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Air: returnVal = (uint)NativeDriverWrapper.enumDielectricType.aeDielectricAir;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.PTFE: returnVal = (uint)NativeDriverWrapper.enumDielectricType.aeDielectricPTFE;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyeth: returnVal = (uint)NativeDriverWrapper.enumDielectricType.aeDielectricPolyeth;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Foam90: returnVal = (uint)NativeDriverWrapper.enumDielectricType.aeDielectricFoam90;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Foam85: returnVal = (uint)NativeDriverWrapper.enumDielectricType.aeDielectricFoam85;
                    break;
            }

            return returnVal;
        }
        #endregion

        #region Channel Sub Channel Layout Enum

        /// <summary>
        /// Converts the Middle Tier layout enum into an UInt32 value that the VNA can use.
        /// </summary>
        /// <param name="layout"></param>
        /// <returns></returns>
        public static UInt32 ConvertChannelSubChannelLayoutToInt(AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum layout)
        {
            // chLayoutNone is writable here even though the reader never produces it. Unlisted
            // layouts give 0.
            UInt32 returnVal = 0;

            // Twelve cases are listed, chLayoutNone and the eleven grid layouts; the eleven grid
            // layouts round-trip through GetAppropriateChannelSubChannelLayout.
            switch (layout)
            {
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x1:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x1;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayoutNone:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayoutNone;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x1:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x1;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x3:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x3;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x4:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x4;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout3x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout3x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout4x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout4x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout1x2x2:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout1x2x2;
                    break;
                case AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.chLayout2x2x1:
                    returnVal = (uint)NativeDriverWrapper.enumChannelSubChannelLayout.aeChannelSubChannelLayout2x2x1;
                    break;
            }

            return returnVal;
        }
        #endregion

        #region Get Correct Precision
        /// <summary>
        /// Rounds off a double value to the nearest multiple of ten to combat
        /// driver imprecision. If this is not done, values will not have enough
        /// significant figures.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double GetCorrectPrecision(double value)
        {
            // Rounds to the nearest multiple of ten. For example, 1234.6 becomes 1230. Math.Round
            // uses banker's rounding by default, so exact halves go to the even tens digit: 1235
            // becomes 1240, but 1225 becomes 1220. Values below 5 in magnitude become 0.
            return Math.Round(value / 10.0) * 10.0;
        }
        #endregion

        #region port conversion
        /// <summary>
        /// Converts the Middle tier int enum value of the port combinations to the transmission
        /// port type enum.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static MTEnum.TransmissionPort ConvertsCalPortToTransmissionPort(AC_MiddleTierPublic.MTEnum.CalPort p)
        {
            // Only two-port pairs have a transmission port. Single ports and groups of three or
            // more fall through to Port1Port2.
            AC_MiddleTierPublic.MTEnum.TransmissionPort port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1Port2;
            // Six pairs are mapped, one for each way of choosing two of the four ports; for
            // example Ports24 gives Port2Port4. A Port1Port2 result alone does not show whether
            // the input was Ports12.
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.Ports12:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1Port2;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports13:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1Port3;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports14:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port1Port4;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports23:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2Port3;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports24:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port2Port4;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports34:
                    port = AC_MiddleTierPublic.MTEnum.TransmissionPort.Port3Port4;
                    break;
            }

            return port;
        }

        /// <summary>
        /// Converts the MT Nominal UInt32 representation of the CalPort enum into the VNA's
        /// UInt32 port number value. 
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static short ConvertCalPorttoPortNumber(AC_MiddleTierPublic.MTEnum.CalPort p)
        {
            // Port selections are written as the port digits joined together. For example,
            // Ports134 gives 134 and Ports1234 gives 1234. Unlisted values, including Invalid,
            // give 1.
            short portNum = 1;

            // portNum is a short, which holds the largest value written here, 1234.
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.Port1:
                    portNum = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port2:
                    portNum = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port3:
                    portNum = 3;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port4:
                    portNum = 4;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports12:
                    portNum = 12;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports13:
                    portNum = 13;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports14:
                    portNum = 14;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports23:
                    portNum = 23;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports24:
                    portNum = 24;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports34:
                    portNum = 34;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports123:
                    portNum = 123;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports124:
                    portNum = 124;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports134:
                    portNum = 134;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports234:
                    portNum = 234;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalPort.Ports1234:
                    portNum = 1234;
                    break;

            }

            return portNum;

        }

        /// <summary>
        /// Converts the VNA UInt32 representation of the port numbers to the nominal
        /// UInt 32 representation of the calibration port (for phase calibration)
        /// </summary>
        /// <param name="portNumber"></param>
        /// <param name="rtn"></param>
        /// <returns></returns>
        public static bool ConvertPortNumbertoCalPort(short portNumber, out AC_MiddleTierPublic.MTEnum.CalPort rtn)
        {
            // The inverse of ConvertCalPorttoPortNumber. 134 maps back to Ports134. Any other
            // number returns false with Invalid in the result.
            bool foundVal = true;

            // rtn is an out parameter, so the compiler requires it to be assigned before any
            // return; this preset meets that for the default path.
            rtn = AC_MiddleTierPublic.MTEnum.CalPort.Invalid;

            // Fifteen numbers are accepted, matching the fifteen named port values
            // ConvertCalPorttoPortNumber writes. Invalid is written there as 1, which reads back
            // here as Port1, so Invalid does not survive a round trip.
            switch (portNumber)
            {
                case 1:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Port1;
                    break;
                case 2:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Port2;
                    break;
                case 3:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Port3;
                    break;
                case 4:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Port4;
                    break;

                case 12:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports12;
                    break;

                case 13:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports13;
                    break;

                case 14:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports14;
                    break;

                case 23:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports23;
                    break;

                case 24:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports24;
                    break;

                case 34:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports34;
                    break;

                case 123:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports123;
                    break;


                case 124:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports124;
                    break;

                case 134:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports134;
                    break;

                case 234:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports234;
                    break;

                case 1234:
                    rtn = AC_MiddleTierPublic.MTEnum.CalPort.Ports1234;
                    break;

                default:
                    foundVal = false;
                    break;
            }

            return foundVal;
        }
        #endregion

        #region Convert Power Meter Error to Vi status message
        /// <summary>
        /// Converts a power sensor error value to a VI status message.
        /// </summary>
        /// <param name="powerMeterError">Signed 16 bit integer power sensor error from power meter device.</param>
        /// <param name="vistatus">A VI status message specific to the error that is passed in.</param>
        public static void ConvertPowerMeterErrorToViStatus(short powerMeterError, ref UInt32 vistatus)
        {
            // vistatus is written only for the three known errors. Any other error leaves the
            // caller's value unchanged.
            switch (powerMeterError)
            {
                // Each error member is cast to short to match the parameter type, and each
                // WarningError value is cast to uint for vistatus.
                case (short)NativeDriverWrapper.PowerSensorError.NoError:
                    vistatus = (uint)MTEnum.WarningError.None;
                    break;
                case (short)NativeDriverWrapper.PowerSensorError.OVEN_FAULT:
                    vistatus = (uint)MTEnum.WarningError.PowerSensorOvenFault;
                    break;
                case (short)NativeDriverWrapper.PowerSensorError.OFFSET_DATA_ERROR:
                    vistatus = (uint)MTEnum.WarningError.PowerSensorOffsetDataError;
                    break;
                default:
                    return;
            }
        }
        #endregion
        #region SweepTypeEnum
        /// <summary>
        /// Sweep types use plain codes 0 to 5, which must match ConvertSweepTypeToShort. On an
        /// unknown code mtSweepType is not assigned, so it keeps the caller's value.
        /// </summary>
        public static bool GetAppropriateSweepType(UInt32 sweepType, ref AC_MiddleTierPublic.MTEnum.SweepTypeEnum mtSweepType)
        {
            // retVal stays true unless the default branch runs.
            bool retVal = true;
            // Six sweep types are matched. Worked example: 3 gives Power, and
            // ConvertSweepTypeToShort writes Power as 3.
            switch (sweepType)
            {
                case 0:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear;
                    break;
                case 1:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Log;
                    break;
                case 2:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Segment;
                    break;
                case 3:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power;
                    break;
                case 4:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CWMode;
                    break;
                case 5:
                    mtSweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSlope;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }
        
        /// <summary>
        /// Writes a sweep type as the 16-bit code that GetAppropriateSweepType decodes; for example
        /// CWMode gives 4 and PowerSlope gives 5.
        /// </summary>
        public static Int16 ConvertSweepTypeToShort(AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType, NIVNAProduct productName)
        {
            // Uses the same 0 to 5 codes as GetAppropriateSweepType. Unlisted types give 0, which
            // is Linear.
            Int16 retVal = 0;
            switch (sweepType)
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear:
                     retVal = 0;
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Log:
                     retVal =1;
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Segment:
                     retVal =2;
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power:
                     retVal =3;
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CWMode:
                     retVal =4;
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSlope:
                     retVal =5;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The VNA model behind a product: the ONE port and KittyHawk families, whose hardware sets
        /// the trigger ready flag itself once a sweep completes, are Model_2a.
        /// </summary>
        public static AC_MiddleTierPublic.MTEnum.ModelEnum ConvertMTGetDeviceConfigModelToVNAModel(NIVNAProduct product)
        {
            // Only ONEPort and KittyHawk give Model_2a. Krakatoa, which shares the extended
            // bandwidth, calibration and response tables with KittyHawk, gives Unassigned, as does
            // every other product.
            switch (product)
            {
                case NIVNAProduct.ONEPort:
                case NIVNAProduct.KittyHawk:
                    return AC_MiddleTierPublic.MTEnum.ModelEnum.Model_2a;
                default:
                    return AC_MiddleTierPublic.MTEnum.ModelEnum.Unassigned;
            }
        }
        #endregion
    }
}
