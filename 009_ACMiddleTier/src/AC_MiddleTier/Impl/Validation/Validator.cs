/*
 * Validates and coerces user-entered instrument settings: IF bandwidth is snapped to a per-model
 * table step, segment point counts are checked against a running total, and start, stop, span,
 * center, CW and segment frequencies are clamped to limits. Each Validate runs a range check
 * inside try that may throw VNAArgumentException, and its finally block always computes the
 * coerced value into the ref result and stores it in valSpec.Val, so callers get the adjusted
 * value even when the exception propagates. The frequency validators need ChannelObjects set
 * first, because its setter caches the sweep objects their dependency checks read. Segment
 * validators are linked through PrevStopValSpec and NextStartValSpec, so each segment's limits
 * come from its neighbours.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using MTEnum = AC_MiddleTierPublic.MTEnum;

using AC_MiddleTier.Impl.Sweep;
using static AC_MiddleTier.Impl.Channel;

namespace AC_MiddleTier.Impl.Validation
{
    #region Specific Validator Classes

    /// <summary>
    /// Range validator for IF bandwidth. Beyond the range check, it rounds an in-range value to a
    /// table step and reports the matching IFBWEnum, with a step table that depends on ValleNor.
    /// </summary>
    [Serializable]
    class IFBWNumValidator : RangeValidator<double>
    {
        /// <summary>
        /// Field behind IfbwEnum. Validate returns its enum through a ref parameter and does not
        /// write this field.
        /// </summary>
        MTEnum.IFBWEnum ifbwEnum;

        public MTEnum.IFBWEnum IfbwEnum
        {
            get { return ifbwEnum; }
            set { ifbwEnum = value; }
        }

        public IFBWNumValidator(ValidationSpec<double> validationSpec)
            : base(validationSpec)
        {
        }

        /// <summary>
        /// Throws VALUEOUTOFRANGE when val is above max or below min. The bounds themselves are
        /// accepted, so a value equal to max passes.
        /// </summary>
        public override void Compare(double val, double max, double min)
        {
            if (val.CompareTo(max) > 0 || val.CompareTo(min) < 0)
            {
                throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "IFBW out of range");
            }
        }

        /// <summary>
        /// Midpoint of a bracket, computed as min plus half the width; for 3 and 10 it gives 6.5.
        /// </summary>
        double GetMid(double min, double max)
        {
            return min + (max - min) / 2.0;
        }

        /// <summary>
        /// Finds the bracket that holds ifbw and rounds to one of its ends through
        /// GetClosestIFBWValUtility. When ValleNor is E5080B the steps run 1-3-10 per decade;
        /// otherwise they run 1-2-3-5-7-10. A value below 1 or above 1000000 matches no bracket, so
        /// ifbw is returned unchanged and enumVal keeps whatever the caller passed in.
        /// </summary>
        double GetClosestIFBW(double ifbw, ref MTEnum.IFBWEnum enumVal)
        {
            double retValue = ifbw;
            // Example for E5080B: 250 falls in (100, 300] with midpoint 200, and 250 is above it,
            // so 300 and IFBWENUM300HZ come back.
            if (ValleNor == ValleNor.E5080B)
            {
                if (ifbw >= 1.0 && ifbw <= 3.0)
                {
                    retValue = GetClosestIFBWValUtility(1.0, 3.0, ifbw, ref enumVal);
                }
                else if (ifbw > 3.0 && ifbw <= 10.0)
                {
                    retValue = GetClosestIFBWValUtility(3.0, 10.0, ifbw, ref enumVal);
                }
                else if (ifbw > 10.0 && ifbw <= 30.0)
                {
                    retValue = GetClosestIFBWValUtility(10.0, 30.0, ifbw, ref enumVal);
                }
                else if (ifbw > 30.0 && ifbw <= 100.0)
                {
                    retValue = GetClosestIFBWValUtility(30.0, 100.0, ifbw, ref enumVal);
                }
                else if (ifbw > 100.0 && ifbw <= 300.0)
                {
                    retValue = GetClosestIFBWValUtility(100.0, 300.0, ifbw, ref enumVal);
                }
                else if (ifbw > 300.0 && ifbw <= 1000.0)
                {
                    retValue = GetClosestIFBWValUtility(300.0, 1000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 1000.0 && ifbw <= 3000.0)
                {
                    retValue = GetClosestIFBWValUtility(1000.0, 3000.0, ifbw, ref enumVal);

                }
                else if (ifbw > 3000.0 && ifbw <= 10000.0)
                {
                    retValue = GetClosestIFBWValUtility(3000.0, 10000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 10000.0 && ifbw <= 30000.0)
                {
                    retValue = GetClosestIFBWValUtility(10000.0, 30000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 30000.0 && ifbw <= 100000.0)
                {
                    retValue = GetClosestIFBWValUtility(30000.0, 100000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 100000.0 && ifbw <= 300000.0)
                {
                    retValue = GetClosestIFBWValUtility(100000.0, 300000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 300000.0 && ifbw <= 1000000.0)
                {
                    retValue = GetClosestIFBWValUtility(300000.0, 1000000.0, ifbw, ref enumVal);
                }
            }
            else
            {
                // Exactly 2.0 satisfies both this test and the next one. This one wins and, with
                // midpoint 1.5, rounds up to 2, which is the same result the next bracket would
                // give.
                if (ifbw >= 1.0 && ifbw <= 2.0)
                {
                    retValue = GetClosestIFBWValUtility(1.0, 2.0, ifbw, ref enumVal);
                }
                else if (ifbw >= 2.0 && ifbw <= 3.0)
                {
                    retValue = GetClosestIFBWValUtility(2.0, 3.0, ifbw, ref enumVal);
                }
                else if (ifbw > 3.0 && ifbw <= 5.0)
                {
                    // Example: 4 falls in (3, 5] and does not exceed the midpoint 4, so the lower
                    // end 3 is chosen. Ties always go to the lower end.
                    retValue = GetClosestIFBWValUtility(3.0, 5.0, ifbw, ref enumVal);
                }
                else if (ifbw > 5.0 && ifbw <= 7.0)
                {
                    retValue = GetClosestIFBWValUtility(5.0, 7.0, ifbw, ref enumVal);
                }
                else if (ifbw > 7.0 && ifbw <= 10.0)
                {
                    retValue = GetClosestIFBWValUtility(7.0, 10.0, ifbw, ref enumVal);
                }
                else if (ifbw > 10.0 && ifbw <= 20.0)
                {
                    retValue = GetClosestIFBWValUtility(10.0, 20.0, ifbw, ref enumVal);
                }
                else if (ifbw > 20.0 && ifbw <= 30.0)
                {
                    retValue = GetClosestIFBWValUtility(20.0, 30.0, ifbw, ref enumVal);
                }
                else if (ifbw > 30.0 && ifbw <= 50.0)
                {
                    retValue = GetClosestIFBWValUtility(30.0, 50.0, ifbw, ref enumVal);
                }
                else if (ifbw > 50.0 && ifbw <= 70.0)
                {
                    retValue = GetClosestIFBWValUtility(50.0, 70.0, ifbw, ref enumVal);
                }
                else if (ifbw > 70.0 && ifbw <= 100.0)
                {
                    retValue = GetClosestIFBWValUtility(70.0, 100.0, ifbw, ref enumVal);
                }
                else if (ifbw > 100.0 && ifbw <= 200.0)
                {
                    retValue = GetClosestIFBWValUtility(100.0, 200.0, ifbw, ref enumVal);
                }
                else if (ifbw > 200.0 && ifbw <= 300.0)
                {
                    retValue = GetClosestIFBWValUtility(200.0, 300.0, ifbw, ref enumVal);
                }
                else if (ifbw > 300.0 && ifbw <= 500.0)
                {
                    retValue = GetClosestIFBWValUtility(300.0, 500.0, ifbw, ref enumVal);
                }
                else if (ifbw > 500.0 && ifbw <= 700.0)
                {
                    retValue = GetClosestIFBWValUtility(500.0, 700.0, ifbw, ref enumVal);
                }
                else if (ifbw > 700.0 && ifbw <= 1000.0)
                {
                    retValue = GetClosestIFBWValUtility(700.0, 1000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 1000.0 && ifbw <= 2000.0)
                {
                    retValue = GetClosestIFBWValUtility(1000.0, 2000.0, ifbw, ref enumVal);

                }
                else if (ifbw > 2000.0 && ifbw <= 3000.0)
                {
                    retValue = GetClosestIFBWValUtility(2000.0, 3000.0, ifbw, ref enumVal);

                }
                else if (ifbw > 3000.0 && ifbw <= 5000.0)
                {
                    retValue = GetClosestIFBWValUtility(3000.0, 5000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 5000.0 && ifbw <= 7000.0)
                {
                    retValue = GetClosestIFBWValUtility(5000.0, 7000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 7000.0 && ifbw <= 10000.0)
                {
                    retValue = GetClosestIFBWValUtility(7000.0, 10000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 10000.0 && ifbw <= 20000.0)
                {
                    retValue = GetClosestIFBWValUtility(10000.0, 20000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 20000.0 && ifbw <= 30000.0)
                {
                    retValue = GetClosestIFBWValUtility(20000.0, 30000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 30000.0 && ifbw <= 50000.0)
                {
                    retValue = GetClosestIFBWValUtility(30000.0, 50000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 50000.0 && ifbw <= 70000.0)
                {
                    retValue = GetClosestIFBWValUtility(50000.0, 70000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 70000.0 && ifbw <= 100000.0)
                {
                    retValue = GetClosestIFBWValUtility(70000.0, 100000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 100000.0 && ifbw <= 200000.0)
                {
                    retValue = GetClosestIFBWValUtility(100000.0, 200000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 200000.0 && ifbw <= 300000.0)
                {
                    retValue = GetClosestIFBWValUtility(200000.0, 300000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 300000.0 && ifbw <= 500000.0)
                {
                    retValue = GetClosestIFBWValUtility(300000.0, 500000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 500000.0 && ifbw <= 700000.0)
                {
                    retValue = GetClosestIFBWValUtility(500000.0, 700000.0, ifbw, ref enumVal);
                }
                else if (ifbw > 700000.0 && ifbw <= 1000000.0)
                {
                    retValue = GetClosestIFBWValUtility(700000.0, 1000000.0, ifbw, ref enumVal);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Maps an IFBWEnum to its bandwidth in whole hertz, e.g. IFBWENUM2KHZ to 2000, and returns
        /// true. Any member not listed returns false and leaves value untouched.
        /// </summary>
        public bool ConvertIFBWEnumToIFBWVal(MTEnum.IFBWEnum enumVal, ref int value)
        {
            bool retValue = true;
            switch (enumVal)
            {
                case MTEnum.IFBWEnum.IFBWENUM1HZ:
                    value = 1;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM2HZ:
                    value = 2;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM3HZ:
                    value = 3;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM5HZ:
                    value = 5;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM7HZ:
                    value = 7;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM10HZ:
                    value = 10;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM20HZ:
                    value = 20;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM30HZ:
                    value = 30;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM50HZ:
                    value = 50;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM70HZ:
                    value = 70;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM100HZ:
                    value = 100;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM200HZ:
                    value = 200;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM300HZ:
                    value = 300;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM500HZ:
                    value = 500;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM700HZ:
                    value = 700;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM1KHZ:
                    value = 1000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM2KHZ:
                    value = 2000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM3KHZ:
                    value = 3000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM5KHZ:
                    value = 5000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM7KHZ:
                    value = 7000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM10KHZ:
                    value = 10000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM20KHZ:
                    value = 20000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM30KHZ:
                    value = 30000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM50KHZ:
                    value = 50000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM70KHZ:
                    value = 70000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM100KHZ:
                    value = 100000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM200KHZ:
                    value = 200000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM300KHZ:
                    value = 300000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM500KHZ:
                    value = 500000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM700KHZ:
                    value = 700000;
                    break;
                case MTEnum.IFBWEnum.IFBWENUM1MHZ:
                    value = 1000000;
                    break;


                default:
                    retValue = false;
                    break;
            }
            return retValue;

        }
        /// <summary>
        /// Inverse of ConvertIFBWEnumToIFBWVal, turning exact integer hertz into an enum. Only the
        /// 31 listed values succeed; any other value, such as 4, returns false without touching
        /// enumVal.
        /// </summary>
        bool ConvertIFBWValToIFBWEnum(int value, ref MTEnum.IFBWEnum enumVal)
        {
            bool retValue = true;
            switch (value)
            {
                case 1:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM1HZ;
                    break;
                case 2:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM2HZ;
                    break;
                case 3:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM3HZ;
                    break;
                case 5:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM5HZ;
                    break;
                case 7:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM7HZ;
                    break;
                case 10:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM10HZ;
                    break;
                case 20:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM20HZ;
                    break;
                case 30:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM30HZ;
                    break;
                case 50:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM50HZ;
                    break;
                case 70:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM70HZ;
                    break;
                case 100:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM100HZ;
                    break;
                case 200:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM200HZ;
                    break;
                case 300:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM300HZ;
                    break;
                case 500:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM500HZ;
                    break;
                case 700:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM700HZ;
                    break;
                case 1000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM1KHZ;
                    break;
                case 2000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM2KHZ;
                    break;
                case 3000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM3KHZ;
                    break;
                case 5000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM5KHZ;
                    break;
                case 7000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM7KHZ;
                    break;
                case 10000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM10KHZ;
                    break;
                case 20000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM20KHZ;
                    break;
                case 30000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM30KHZ;
                    break;
                case 50000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM50KHZ;
                    break;
                case 70000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM70KHZ;
                    break;
                case 100000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM100KHZ;
                    break;
                case 200000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM200KHZ;
                    break;
                case 300000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM300KHZ;
                    break;
                case 500000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM500KHZ;
                    break;
                case 700000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM700KHZ;
                    break;
                case 1000000:
                    enumVal = MTEnum.IFBWEnum.IFBWENUM1MHZ;
                    break;
                default:
                    retValue = false;
                    break;
            }

            return retValue;
        }


        /// <summary>
        /// Rounds ifbw to whichever bracket end is nearer. The strict greater-than sends a value
        /// exactly on the midpoint to min. The chosen end is cast to int and looked up as an enum.
        /// Every end passed in by GetClosestIFBW is in that lookup table; the lookup's bool result
        /// is ignored, so an unknown end would leave enumVal as it was.
        /// </summary>
        double GetClosestIFBWValUtility(double min, double max, double ifbw, ref MTEnum.IFBWEnum enumVal)
        {
            double retValue;

            int tempIFBW = 0;
            if (ifbw > GetMid(min, max))
            {
                tempIFBW = (int)max;
            }
            else
            {
                tempIFBW = (int)min;
            }
            ConvertIFBWValToIFBWEnum(tempIFBW, ref enumVal);
            retValue = (double)tempIFBW;

            return retValue;
        }

        /// <summary>
        /// Range-checks newValue, then coerces it: below valSpec.Min it becomes Min, above Max it
        /// becomes Max, and otherwise GetClosestIFBW rounds it. In the clamped cases the enum is a
        /// fixed per-model constant, not a conversion of Min or Max.
        /// </summary>
        public void Validate(double newValue, ref double result, ref MTEnum.IFBWEnum enumVal)
        {

            // The coercion sits in finally, so result, enumVal and valSpec.Val are set even when
            // Compare throws; the exception still reaches the caller afterwards.
            try
            {
                Compare(newValue, valSpec.Max, valSpec.Min);
            }
            finally
            {
                if (newValue < valSpec.Min)
                {
                    result = valSpec.Min;
                    // Each model gets its own enum for the clamped minimum, and any ValleNor not
                    // listed falls back to 1 Hz.
                    if (ValleNor == ValleNor.E5080B)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM10HZ;
                    }
                    else if (ValleNor == ValleNor.E5070B)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM1HZ;
                    }
                    else if (ValleNor == ValleNor.E5071C)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM1HZ;
                    }
                    else if (ValleNor == ValleNor.E5091A)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM10HZ;
                    }
                    else
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM1HZ;
                    }
                }
                else if (newValue > valSpec.Max)
                {
                    result = valSpec.Max;
                    // Each model gets its own maximum enum, with 1 MHz as the fallback. Result is
                    // valSpec.Max, which is set independently of this enum.
                    if (ValleNor == ValleNor.E5080B)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM30KHZ;
                    }
                    else if (ValleNor == ValleNor.E5070B)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM500KHZ;
                    }
                    else if (ValleNor == ValleNor.E5071C)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM1MHZ;
                    }
                    else if (ValleNor == ValleNor.E5091A)
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM100KHZ;
                    }
                    else
                    {
                        enumVal = MTEnum.IFBWEnum.IFBWENUM1MHZ;
                    }
                }
                else
                {
                    // This default is what comes back when newValue lies outside every bracket in
                    // GetClosestIFBW, since that method then leaves its enum argument as it is.
                    MTEnum.IFBWEnum enumValRef = MTEnum.IFBWEnum.IFBWENUM1KHZ;
                    result = GetClosestIFBW(newValue, ref enumValRef);
                    enumVal = enumValRef;
                }
                // Stored on the spec whichever branch ran, so the spec holds the last coerced
                // value.
                valSpec.Val = result;

            }
        }


    }

    /// <summary>
    /// Validates the point count for one segment while keeping totalPoint, the points already used
    /// by earlier segments, so that a segment cannot push the sum to valSpec.Max.
    /// </summary>
    [Serializable]
    class SegPointValidator : RangeValidator<int>
    {
        /// <summary>
        /// Running sum of accepted counts. Only Validate adds to it, and only the TotalPoint setter
        /// can lower it.
        /// </summary>
        int totalPoint;

        public int TotalPoint
        {
            get { return totalPoint; }
            set { totalPoint = value; }
        }

        public SegPointValidator(ValidationSpec<int> validationSpec)
            : base(validationSpec)
        {
        }

        /// <summary>
        /// Runs two checks in order: the plain range test, then a cumulative test that throws
        /// TOOMANYPOINTS when totalPoint + val reaches valSpec.Max. Reaching Max exactly already
        /// counts as too many; for example, Max 1000, totalPoint 900 and val 100 give 1000 and
        /// throw.
        /// </summary>
        public override void Compare(int val, int max, int min)
        {
            if (val.CompareTo(max) > 0 || val.CompareTo(min) < 0)
            {
                throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Too Many Points");
            }

            int tempTotal = totalPoint + val;
            if (tempTotal >= valSpec.Max)
            {
                throw new VNAArgumentException(ExceptionEnum.TOOMANYPOINTS, "Too Many Points",
                                        "Segmented Sweep");
            }
        }

        public void Validate(int newValue, ref int result, ref int totalVal)
        {

        }

        /// <summary>
        /// Clamps newValue into the spec range. If adding it to totalPoint then reaches Max, result
        /// is replaced by the total minus a per-model constant. Every pass through finally that
        /// does not throw stores result in valSpec.Val and adds it to totalPoint, even when
        /// Compare's exception then propagates.
        /// </summary>
        public override void Validate(int newValue, ref int result)
        {
            try
            {
                Compare(newValue, valSpec.Max, valSpec.Min);
            }
            finally
            {
                if (newValue < valSpec.Min)
                {
                    result = valSpec.Min;
                }
                else if (newValue > valSpec.Max)
                {
                    result = valSpec.Max;
                }
                else
                {
                    result = newValue;
                }

                // Example with ValleNor E5080B and Max at most 3300: totalPoint 3000 and result
                // 300 give 3300, so result becomes 3300 - 3201 = 99.
                int tempTotal = totalPoint + result;
                if (tempTotal >= valSpec.Max)
                {
                    if (ValleNor == ValleNor.E5080B)
                    {
                        result = tempTotal - 3201;
                    }
                    else if (ValleNor == ValleNor.E5070B)
                    {
                        result = tempTotal - 20001;
                    }
                    else if (ValleNor == ValleNor.E5071C)
                    {
                        result = tempTotal - 16001;
                    }
                    else if (ValleNor == ValleNor.E5091A)
                    {
                        result = tempTotal - 20001;
                    }
                    else
                    {
                        result = tempTotal - 25000;
                    }
                }

                // Rejects a zero count. Because this throw is inside finally, it replaces any
                // exception Compare already raised, and totalPoint is then left unchanged.
                if (result == 0)
                {
                    throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Too Many Points", "This case should not occur");
                }

                valSpec.Val = result;
                // Accumulates on every successful pass through finally, so validating the same
                // segment twice counts its points twice.
                totalPoint += result;
            }

        }

    }

    #endregion

    #region Abstract Validators

    /// <summary>
    /// Base for the non-segmented frequency validators. Validate throws on out-of-range input but
    /// always runs the subclass DependencyCheck, which writes the coerced value to result and
    /// valSpec.Val.
    /// </summary>
    [Serializable]
    abstract class FrequencyValidator : Validator<double>
    {
        /// <summary>
        /// Cached from ChannelObjects and read by the subclass dependency checks. It stays null
        /// until that setter has run.
        /// </summary>
        protected AC_MiddleTierPublic.Sweep.IFrequencySweep iFreqSweep;
        protected AC_MiddleTierPublic.Sweep.ICwMode iCwMode;

        public FrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        /// <summary>
        /// Overridden so that assigning the access point also caches its FrequencySweep and CwMode.
        /// The base value is stored first because the two reads below go back through the getter.
        /// </summary>
        public override IIApplicationAccessPoint ChannelObjects
        {
            get
            {
                return base.ChannelObjects;
            }
            set
            {
                base.ChannelObjects = value;
                iFreqSweep = ChannelObjects.FrequencySweep;
                iCwMode = ChannelObjects.CwMode;
            }
        }

        /// <summary>
        /// Bounds are inclusive, so a value equal to Max or Min does not throw. DependencyCheck
        /// runs in finally and sees the raw newValue, so it must clamp the value itself.
        /// </summary>
        public override void Validate(double newValue, ref double result)
        {
            try
            {
                if (newValue > valSpec.Max || newValue < valSpec.Min)
                {
                    throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid Frequency entered");
                }

            }
            finally
            {
                DependencyCheck(newValue, ref result);
            }
        }

        /// <summary>
        /// Implementations set result from newValue, clamp it against valSpec and, where relevant,
        /// the opposite sweep edge, and then store it in valSpec.Val.
        /// </summary>
        public abstract void DependencyCheck(double newValue, ref double result);
    }

    #endregion

    #region Non-Segmented Sweeps

    /// <summary>
    /// Coerces a new sweep start so that it stays inside the spec and below the current stop
    /// frequency.
    /// </summary>
    [Serializable]
    class StartFrequencyValidator : FrequencyValidator
    {
        public StartFrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        /// <summary>
        /// Reads and writes the stop through the concrete Impl.Sweep.FrequencySweep. The cast
        /// throws InvalidCastException if iFreqSweep holds any other IFrequencySweep, and a null
        /// iFreqSweep throws NullReferenceException on access.
        /// </summary>
        double StopFreq
        {
            get { return ((Impl.Sweep.FrequencySweep)iFreqSweep).FrequencySweepStopFreq; }
            set { ((Impl.Sweep.FrequencySweep)iFreqSweep).FrequencySweepStopFreq = value; }
        }


        /// <summary>
        /// The spec limits are checked before the stop frequency. An out-of-range start is clamped
        /// to Max or Min, or pulled MinFreqSpan inside when the stop already sits on that limit.
        /// Only an in-range start above the stop is moved, to one MinFreqStep below it; a start
        /// equal to the stop is kept.
        /// </summary>
        public override void DependencyCheck(double newValue, ref double result)
        {
            result = newValue;
            // Uses >= rather than the > in Validate, so a value exactly at Max is still pulled
            // inside when the stop sits at Max.
            if (newValue >= valSpec.Max)
            {
                if (StopFreq == valSpec.Max)
                {
                    result = valSpec.Max - MinFreqSpan;

                }
                else
                {
                    result = valSpec.Max;
                }
            }
            else if (newValue < valSpec.Min)
            {
                if (StopFreq == valSpec.Min)
                {
                    result = valSpec.Min + MinFreqSpan;

                }
                else
                {
                    result = valSpec.Min;
                }
            }
            else if (newValue > StopFreq)
            {
                // Example: stop 2e9 and a new start of 2.5e9 give 2e9 - MinFreqStep.
                result = StopFreq - MinFreqStep;
            }
            valSpec.Val = result;
        }

    }

    /// <summary>
    /// Coerces a new sweep stop so that it stays inside the spec and above the current start
    /// frequency.
    /// </summary>
    [Serializable]
    class StopFrequencyValidator : FrequencyValidator
    {
        public StopFrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        double StartFreq
        {
            get { return ((Impl.Sweep.FrequencySweep)iFreqSweep).FrequencySweepStartFreq; }
            set { ((Impl.Sweep.FrequencySweep)iFreqSweep).FrequencySweepStartFreq = value; }
        }

        /// <summary>
        /// Mirrors the start check. Above Max the stop clamps straight to Max. At or below Min it
        /// clamps to Min, or to Min plus MinFreqSpan when the start is already at Min. An in-range
        /// stop below the start becomes StartFreq + MinFreqSpan; for example, start 1e9 and a new
        /// stop of 5e8 give 1e9 + MinFreqSpan.
        /// </summary>
        public override void DependencyCheck(double newValue, ref double result)
        {
            result = newValue;

            if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else if (newValue <= valSpec.Min)
            {
                if (StartFreq == valSpec.Min)
                {
                    result = valSpec.Min + MinFreqSpan; //Min Freq span

                }
                else
                {
                    result = valSpec.Min;
                }
            }
            else if (newValue < StartFreq)
            {
                result = StartFreq + MinFreqSpan;
            }
            valSpec.Val = result;

        }


    }

    /// <summary>
    /// Span is clamped to the spec range only and does not read the start or stop.
    /// </summary>
    [Serializable]
    class SpanFrequencyValidator : FrequencyValidator
    {
        public SpanFrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        public override void DependencyCheck(double newValue, ref double result)
        {

            result = newValue;

            if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                result = valSpec.Min;
            }
            valSpec.Val = result;
        }
    }

    /// <summary>
    /// Center is clamped like span, with no check against the current start or stop.
    /// </summary>
    [Serializable]
    class CenterFrequencyValidator : FrequencyValidator
    {
        public CenterFrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        public override void DependencyCheck(double newValue, ref double result)
        {
            result = newValue;

            if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                result = valSpec.Min;
            }
            valSpec.Val = result;
        }
    }


    /// <summary>
    /// Clamps the CW frequency to the spec. The base caches iCwMode, but this check does not read
    /// it.
    /// </summary>
    [Serializable]
    class CwFrequencyValidator : FrequencyValidator
    {
        public CwFrequencyValidator(FreqValidationSpec validationSpec)
            : base(validationSpec)
        {
        }

        public override void DependencyCheck(double newValue, ref double result)
        {
            if (newValue < valSpec.Min)
            {
                result = valSpec.Min;
            }
            else if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else
            {
                result = newValue;
            }
            valSpec.Val = result;
        }
    }

    #endregion

    #region Segmented Frequency Sweeps

    /// <summary>
    /// Base for segment frequency validators. Validate gets the limits from the sweep and the
    /// neighbouring segments through GetMinMax, writes them into valSpec and range-checks the
    /// value. In finally it runs the four-argument DependencyCheck, which stores the coerced value
    /// in both valSpec and SegValSpec.
    /// </summary>
    [Serializable]
    abstract class SegFrequencyValidator : Validator<double>
    {
        /// <summary>
        /// Spec of the previous segment's stop. It is null for a segment with no predecessor, and
        /// the start's lower limit then stays at 10.
        /// </summary>
        private SegFreqValidationSpec<double> prevStopValSpec;
        /// <summary>
        /// Spec of the next segment's start. It is null for a segment with no successor, and the
        /// stop's upper limit then stays at 6e9.
        /// </summary>
        private SegFreqValidationSpec<double> nextStartValSpec;

        /// <summary>
        /// The segment's own spec, kept in step with valSpec. Only the two-argument constructor or
        /// the setter assigns it, and DependencyCheck dereferences it, so after the one-argument
        /// constructor it must be set before Validate.
        /// </summary>
        SegFreqValidationSpec<double> segValSpec;
        protected AC_MiddleTierPublic.Sweep.IFrequencySweep iFreqSweep;
        protected AC_MiddleTierPublic.Sweep.ICwMode iCwMode;

        public SegFrequencyValidator(ValidationSpec<double> validationSpec)
            : base(validationSpec)
        {
        }

        public SegFrequencyValidator(ValidationSpec<double> validationSpec, SegFreqValidationSpec<double> val)
            : base(validationSpec)
        {
            this.SegValSpec = val;
        }

        internal SegFreqValidationSpec<double> SegValSpec
        {
            get { return segValSpec; }
            set { segValSpec = value; }
        }

        public SegFreqValidationSpec<double> PrevStopValSpec
        {
            get { return prevStopValSpec; }
            set { prevStopValSpec = value; }
        }

        public SegFreqValidationSpec<double> NextStartValSpec
        {
            get { return nextStartValSpec; }
            set { nextStartValSpec = value; }
        }

        /// <summary>
        /// Fills min and max for the current segment. Validate seeds them with 6e9 and 10 before
        /// the call.
        /// </summary>
        public abstract void GetMinMax(ref double min, ref double max);

        public override IIApplicationAccessPoint ChannelObjects
        {
            get
            {
                return base.ChannelObjects;
            }
            set
            {
                base.ChannelObjects = value;
                iFreqSweep = ChannelObjects.FrequencySweep;
                iCwMode = ChannelObjects.CwMode;
            }
        }

        /// <summary>
        /// An out-of-range value is moved one MinFreqStep inside the limit rather than onto it, so
        /// it cannot coincide with a neighbour's edge. An in-range value, including one equal to a
        /// limit, is kept as it is.
        /// </summary>
        public void DependencyCheck(double newValue, ref double result, double min, double max)
        {
            result = newValue;
            if (newValue > max)
            {
                result = max - MinFreqStep;
            }
            else if (newValue < min)
            {
                result = min + MinFreqStep;
            }
            valSpec.Val = result;
            SegValSpec.Val = result;
        }


        /// <summary>
        /// Seeds the limits, lets GetMinMax overwrite them, then publishes them to valSpec so later
        /// readers see this segment's bounds.
        /// </summary>
        public override void Validate(double newValue, ref double result)
        {
            double max = 6e+9;
            double min = 10;

            GetMinMax(ref min, ref max);

            valSpec.Max = max;
            valSpec.Min = min;

            try
            {
                if (newValue > max || newValue < min)
                {
                    throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid Frequency entered for Segmented Sweep");
                }

            }
            finally
            {
                // Calls the four-argument overload with the limits computed above, not the
                // abstract two-argument DependencyCheck.
                DependencyCheck(newValue, ref result, min, max);
            }
        }


        /// <summary>
        /// Per-subclass coercion against valSpec and the sweep's own start or stop. Validate in
        /// this class does not call it.
        /// </summary>
        public abstract void DependencyCheck(double newValue, ref double result);

    }

    /// <summary>
    /// Start frequency of one segment, which must lie above the previous segment's stop and below
    /// the overall sweep stop.
    /// </summary>
    [Serializable]
    class SegStartFrequencyValidator : SegFrequencyValidator
    {
        public SegStartFrequencyValidator(ValidationSpec<double> valSpec)
            : base(valSpec)
        {
        }

        public SegStartFrequencyValidator(ValidationSpec<double> valSpec, SegFreqValidationSpec<double> segValSpec)
            : base(valSpec, segValSpec)
        {
        }

        /// <summary>
        /// The upper limit is the sweep stop minus MinFreqStep, and it always overwrites the 6e9
        /// seed. The lower limit is the previous stop plus MinFreqStep, or 10 when there is no
        /// previous segment. Example: previous stop 2e9 and sweep stop 3e9 give [2e9 + MinFreqStep,
        /// 3e9 - MinFreqStep].
        /// </summary>
        public override void GetMinMax(ref double min, ref double max)
        {
            max = 6e+9;
            min = 10;

            max = iFreqSweep.StopFreq - MinFreqStep;

            if (PrevStopValSpec != null)
            {
                min = PrevStopValSpec.Val + MinFreqStep;
            }

            // Validate writes the same bounds again after this returns.
            valSpec.Max = max;
            valSpec.Min = min;

        }

        /// <summary>
        /// Two-argument check using the bounds last written to valSpec. When the sweep stop equals
        /// the limit being crossed, the result is moved a further MinFreqStep inward; otherwise it
        /// is clamped onto the limit.
        /// </summary>
        public override void DependencyCheck(double newValue, ref double result)
        {
            result = newValue;

            if (newValue > valSpec.Max)
            {
                if (iFreqSweep.StopFreq == valSpec.Max)
                {
                    result = valSpec.Max - MinFreqStep;

                }
                else
                {
                    result = valSpec.Max;
                }
            }
            else if (newValue < valSpec.Min)
            {
                if (iFreqSweep.StopFreq == valSpec.Min)
                {
                    result = valSpec.Min + MinFreqStep;

                }
                else
                {
                    result = valSpec.Min;
                }
            }
            valSpec.Val = result;
            SegValSpec.Val = result;
        }
    }

    /// <summary>
    /// Stop frequency of one segment, which must lie above the sweep start and below the next
    /// segment's start.
    /// </summary>
    [Serializable]
    class SegStopFrequencyValidator : SegFrequencyValidator
    {
        public SegStopFrequencyValidator(ValidationSpec<double> valSpec)
            : base(valSpec)
        {
        }

        public SegStopFrequencyValidator(ValidationSpec<double> valSpec, SegFreqValidationSpec<double> segValSpec)
            : base(valSpec, segValSpec)
        {
        }

        /// <summary>
        /// The lower limit is the sweep start plus MinFreqStep, with a start of 0 treated as 10.
        /// The upper limit is the next segment's start minus MinFreqStep, or 6e9 when there is no
        /// next segment. Unlike the start validator, it leaves writing the valSpec bounds to
        /// Validate.
        /// </summary>
        public override void GetMinMax(ref double min, ref double max)
        {
            max = 6e+9;
            min = 10;

            if (NextStartValSpec != null)
            {
                max = NextStartValSpec.Val - MinFreqStep;
            }

            if (iFreqSweep.StartFreq == 0)
            {
                min = 10 + MinFreqStep;
            }
            else
            {
                min = iFreqSweep.StartFreq + MinFreqStep;
            }
        }

        /// <summary>
        /// Above Max the value clamps to Max. Below Min it clamps to Min, or to Min plus
        /// MinFreqStep when the sweep start is exactly Min.
        /// </summary>
        public override void DependencyCheck(double newValue, ref double result)
        {
            result = newValue;

            if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                if (iFreqSweep.StartFreq == valSpec.Min)
                {
                    result = valSpec.Min + MinFreqStep;

                }
                else
                {
                    result = valSpec.Min;
                }
            }
            valSpec.Val = result;

            SegValSpec.Val = result;

        }

    }
    #endregion
}
