/*
 * Converts integer trace numbers into middle-tier TraceEnum values through static, stateless
 * helpers. The two ValidateProperTraceNum overloads map only 1 through 12 to eTrace_1 through
 * eTrace_12 through a ref argument and report success with a bool. GetAppropriateTraceNum does no
 * such check: it casts the number minus one, and falls back to eTrace_1 for zero or below.
 */
using System.Dynamic;

namespace AC_BridgeLayer
{
    public class HelperFunctions
    {
        /// <summary>
        /// Writes traceEnum only on a match and then returns true. For any number outside 1 to 12,
        /// such as 0, -1 or 13, it returns false and leaves the caller's traceEnum as it was, so
        /// callers must check the result before using that value.
        /// </summary>
        public static bool ValidateProperTraceNum(int traceNum, ref AC_MiddleTierPublic.MTEnum.TraceEnum traceEnum)
        {
            // Starts as true so that only the default branch has to flag a failure.
            bool retBool = true;

            switch (traceNum)
            {
                case 1:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_1;
                    break;
                case 2:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_2;
                    break;
                case 3:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_3;
                    break;
                case 4:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_4;
                    break;
                case 5:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_5;
                    break;
                case 6:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_6;
                    break;
                case 7:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_7;
                    break;
                case 8:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_8;
                    break;
                case 9:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_9;
                    break;
                case 10:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_10;
                    break;
                case 11:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_11;
                    break;
                case 12:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_12;
                    break;
                default:
                    retBool = false;
                    break;
            }
            return retBool;
        }


        /// <summary>
        /// Uses the same mapping for unsigned input, so negative values cannot arrive here; 0 and
        /// anything above 12 return false with traceEnum untouched.
        /// </summary>
        public static bool ValidateProperTraceNum(uint traceNum, ref AC_MiddleTierPublic.MTEnum.TraceEnum traceEnum)
        {
            bool retBool = true;

            switch (traceNum)
            {
                case 1:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_1;
                    break;
                case 2:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_2;
                    break;
                case 3:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_3;
                    break;
                case 4:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_4;
                    break;
                case 5:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_5;
                    break;
                case 6:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_6;
                    break;
                case 7:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_7;
                    break;
                case 8:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_8;
                    break;
                case 9:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_9;
                    break;
                case 10:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_10;
                    break;
                case 11:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_11;
                    break;
                case 12:
                    traceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_12;
                    break;
                default:
                    retBool = false;
                    break;
            }
            return retBool;
        }

        /// <summary>
        /// Maps a one-based trace number to the enum by offset rather than by explicit cases.
        /// </summary>
        public static AC_MiddleTierPublic.MTEnum.TraceEnum GetAppropriateTraceNum(int val)
        {
            // This is the result for a val of zero or below, where no cast is attempted.
            AC_MiddleTierPublic.MTEnum.TraceEnum retTraceEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.eTrace_1;
            if (val > 0)
            {   //Just subtract 1
                // Picks the member whose underlying value equals val - 1, so a val of 3 yields
                // (TraceEnum)2. Unlike ValidateProperTraceNum, no upper limit is applied before
                // the cast.
                retTraceEnum = (AC_MiddleTierPublic.MTEnum.TraceEnum)(val - 1);
            }
            return retTraceEnum;
        }
    }
}
