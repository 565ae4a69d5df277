/*
 * Works out a second port pair (mmNot) from a chosen pair and up to two single-ended ports, then
 * passes the trace, that pair and the chosen pair to setPairAssignments. setSingletonAssignments
 * builds mmNot straight from two single-ended ports. When only the first port is given, it asks
 * getNot for the pair made of the two ports outside mm1. set1PairAssignments skips this and uses
 * P34. initPairAssignments refills myMM with sixteen two-letter keys for each trace 0 to 15,
 * choosing four of the values by NPorts.
 */
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
  /// <summary>
  /// BaseCal serves as a base class for the holding common class members used for various Calibration classes (eg: CalQuick, CalRaw...).
  /// </summary>
    public partial class BaseCal
    {
        #region Common Class Methods

        // *********************************************************************************
        // setSingletonAssignments()
        // *********************************************************************************
        protected void setSingletonAssignments(int trace, MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModeSingleEndedPortEnum mmSingle1, MTEnum.MixedModeSingleEndedPortEnum mmSingle2)
        {
            // P12 stays the result when mmSingle1 is not SE1 to SE4, or when mmSingle2 is the same
            // port as mmSingle1 or a value none of the branches test.
            MTEnum.MixedModePortPairEnum mmNot = MTEnum.MixedModePortPairEnum.P12;

                // combination 0
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                {
                    // With two ports the pair is named by both in the given order, first port
                    // first, so SE1 then SE3 gives P13. With NONE, getNot picks the pair from mm1
                    // instead.
                    if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.NONE)
                        mmNot = getNot(mm1, mmSingle1);
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                        mmNot = MTEnum.MixedModePortPairEnum.P12;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE3)
                        mmNot = MTEnum.MixedModePortPairEnum.P13;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE4)
                        mmNot = MTEnum.MixedModePortPairEnum.P14;
                }
                // combination 1
                else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                {
                    // Same scheme with SE2 first, so SE2 then SE1 gives P21, the reverse of the
                    // P12 built when SE1 comes first.
                    if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.NONE)
                        mmNot = getNot(mm1, mmSingle1);
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                        mmNot = MTEnum.MixedModePortPairEnum.P21;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE3)
                        mmNot = MTEnum.MixedModePortPairEnum.P23;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE4)
                        mmNot = MTEnum.MixedModePortPairEnum.P24;
                }
                // combination 2
                else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE3)
                {
                    // SE3 first: SE3 then SE4 gives P34, and SE3 then SE1 gives P31.
                    if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.NONE)
                        mmNot = getNot(mm1, mmSingle1);
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                        mmNot = MTEnum.MixedModePortPairEnum.P31;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                        mmNot = MTEnum.MixedModePortPairEnum.P32;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE4)
                        mmNot = MTEnum.MixedModePortPairEnum.P34;
                }
                // combination 3
                else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE4)
                {
                    // SE4 first: SE4 then SE2 gives P42.
                    if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.NONE)
                        mmNot = getNot(mm1, mmSingle1);
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                        mmNot = MTEnum.MixedModePortPairEnum.P41;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                        mmNot = MTEnum.MixedModePortPairEnum.P42;
                    else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.SE3)
                        mmNot = MTEnum.MixedModePortPairEnum.P43;
                }
                // mmNot goes before mm1 in this call, in every branch above including the P12
                // default.
                setPairAssignments(trace, mmNot, mm1);
        }

        // *********************************************************************************
        // set1PairAssignments()
        // *********************************************************************************
        protected void set1PairAssignments(int trace, MTEnum.MixedModePortPairEnum mm1)
        {
            // The second pair is P34 whatever mm1 is, with no single-ended ports involved.
            MTEnum.MixedModePortPairEnum mmNot = MTEnum.MixedModePortPairEnum.P34;
            setPairAssignments(trace, mmNot, mm1);
        }
        #region Support Methods

        // *********************************************************************************
        // getNot()
        // *********************************************************************************
        private MTEnum.MixedModePortPairEnum getNot(MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModeSingleEndedPortEnum mmSingle1)
        {
            // NONE is returned when mm1 matches none of the twelve pairs tested below, for example
            // when mm1 is itself NONE.
            MTEnum.MixedModePortPairEnum mmNot = MTEnum.MixedModePortPairEnum.NONE;

            // Each branch takes mm1 in either order and returns the two ports that are not in mm1.
            // mmSingle1 only sets their order: the tested port leads, and any other value gives
            // the reverse order.
            if (mm1 == MTEnum.MixedModePortPairEnum.P12 || mm1 == MTEnum.MixedModePortPairEnum.P21)
            {
                // P12 or P21 leaves ports 3 and 4, so SE3 gives P34 and SE4, or any other value,
                // gives P43.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE3)
                    mmNot = MTEnum.MixedModePortPairEnum.P34;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P43;
            }
            else if (mm1 == MTEnum.MixedModePortPairEnum.P13 || mm1 == MTEnum.MixedModePortPairEnum.P31)
            {
                // P13 or P31 leaves ports 2 and 4. For example, mm1 P31 with SE4 gives P42.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                    mmNot = MTEnum.MixedModePortPairEnum.P24;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P42;
            }
            else if (mm1 == MTEnum.MixedModePortPairEnum.P14 || mm1 == MTEnum.MixedModePortPairEnum.P41)
            {
                // P14 or P41 leaves ports 2 and 3.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE2)
                    mmNot = MTEnum.MixedModePortPairEnum.P23;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P32;
            }
            else if (mm1 == MTEnum.MixedModePortPairEnum.P23 || mm1 == MTEnum.MixedModePortPairEnum.P32)
            {
                // P23 or P32 leaves ports 1 and 4, led by port 1 only when mmSingle1 is SE1.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                    mmNot = MTEnum.MixedModePortPairEnum.P14;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P41;
            }
            else if (mm1 == MTEnum.MixedModePortPairEnum.P24 || mm1 == MTEnum.MixedModePortPairEnum.P42)
            {
                // P24 or P42 leaves ports 1 and 3.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                    mmNot = MTEnum.MixedModePortPairEnum.P13;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P31;
            }
            else if (mm1 == MTEnum.MixedModePortPairEnum.P34 || mm1 == MTEnum.MixedModePortPairEnum.P43)
            {
                // P34 or P43 leaves ports 1 and 2. For example, mm1 P43 with SE2 gives P21.
                if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.SE1)
                    mmNot = MTEnum.MixedModePortPairEnum.P12;
                else
                    mmNot = MTEnum.MixedModePortPairEnum.P21;
            }
            // Only the single matching branch assigns, so the result is one pair or NONE.
            return mmNot;
        }

        // *********************************************************************************
        // initPairAssignments()
        // *********************************************************************************
        protected void initPairAssignments()
        {
            // Clearing first means myMM holds only the 256 entries built below, sixteen keys for
            // each of sixteen traces.
            myMM.Clear();
            string trace = "";
            // The loop index is used only as the key suffix. Trace 7 gives keys from "aa7" through
            // "dd7", and "ab1" and "ab10" stay distinct because the suffix ends the key.
            for (int i = 0; i < 16; i++)
            {
                // NPorts is read on every pass, but it selects the same branch each time unless it
                // changes during the loop.
                if (NPorts == 2)
                {
                    trace = i.ToString();
                    // The first letter runs a to d by row and the second by column. Rows a and b
                    // with columns a and b hold the plain S11, S21, S12 and S22 entries.
                    myMM.Add("aa" + trace, MTEnum.SparamTableEnum.S11);
                    myMM.Add("ab" + trace, MTEnum.SparamTableEnum.S21);
                    myMM.Add("ac" + trace, MTEnum.SparamTableEnum.ST13);
                    myMM.Add("ad" + trace, MTEnum.SparamTableEnum.ST24);
                    myMM.Add("ba" + trace, MTEnum.SparamTableEnum.S12);
                    myMM.Add("bb" + trace, MTEnum.SparamTableEnum.S22);
                    myMM.Add("bc" + trace, MTEnum.SparamTableEnum.ST14);
                    myMM.Add("bd" + trace, MTEnum.SparamTableEnum.ST23);
                    myMM.Add("ca" + trace, MTEnum.SparamTableEnum.ST31);
                    myMM.Add("cb" + trace, MTEnum.SparamTableEnum.ST32);
                    // With two ports, the c/d block reuses S11, S21, S12 and S22, so "cc" maps to
                    // the same value as "aa".
                    myMM.Add("cc" + trace, MTEnum.SparamTableEnum.S11);
                    myMM.Add("cd" + trace, MTEnum.SparamTableEnum.S21);
                    myMM.Add("da" + trace, MTEnum.SparamTableEnum.ST41);
                    myMM.Add("db" + trace, MTEnum.SparamTableEnum.ST42);
                    myMM.Add("dc" + trace, MTEnum.SparamTableEnum.S12);
                    myMM.Add("dd" + trace, MTEnum.SparamTableEnum.S22);
                }
                else
                {
                    // All twelve keys outside the c/d block carry the same values as in the
                    // two-port branch above.
                    trace = i.ToString();
                    myMM.Add("aa" + trace, MTEnum.SparamTableEnum.S11);
                    myMM.Add("ab" + trace, MTEnum.SparamTableEnum.S21);
                    myMM.Add("ac" + trace, MTEnum.SparamTableEnum.ST13);
                    myMM.Add("ad" + trace, MTEnum.SparamTableEnum.ST24);
                    myMM.Add("ba" + trace, MTEnum.SparamTableEnum.S12);
                    myMM.Add("bb" + trace, MTEnum.SparamTableEnum.S22);
                    myMM.Add("bc" + trace, MTEnum.SparamTableEnum.ST14);
                    myMM.Add("bd" + trace, MTEnum.SparamTableEnum.ST23);
                    myMM.Add("ca" + trace, MTEnum.SparamTableEnum.ST31);
                    myMM.Add("cb" + trace, MTEnum.SparamTableEnum.ST32);
                    // With any port count other than 2, the c/d block uses S33, S43, S34 and S44,
                    // so "cd" maps to S43 here instead of S21.
                    myMM.Add("cc" + trace, MTEnum.SparamTableEnum.S33);
                    myMM.Add("cd" + trace, MTEnum.SparamTableEnum.S43);
                    myMM.Add("da" + trace, MTEnum.SparamTableEnum.ST41);
                    myMM.Add("db" + trace, MTEnum.SparamTableEnum.ST42);
                    myMM.Add("dc" + trace, MTEnum.SparamTableEnum.S34);
                    myMM.Add("dd" + trace, MTEnum.SparamTableEnum.S44);
                }
            }
        }
        #endregion
        #endregion // Common Class Methods
    }
}
