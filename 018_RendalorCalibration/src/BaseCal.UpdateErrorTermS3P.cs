/*
 * Takes a raw three-port S-parameter set and a calibration data set, and passes two error terms
 * with their matching S-parameters to ModifyErrorTermUsingSParam. UpdateErrorTerm first hands both
 * objects to sxPInterp, then uses the pair eoCalPort and oeCalPort to pick the two terms. In every
 * branch the first term gets eS11A and the second gets eS22A, both read from calS3PData. Each term
 * ETxy joins an oe port x with an eo port y, so the two port values alone decide which terms are
 * passed on.
 */
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        //This is main function to update Calibration. 
        public void UpdateErrorTerm(IS3PData s3pData, MTS3PData calS3PData, CalPort eoCalPort, CalPort oeCalPort)
        {
            //use the raw sParameter to calculate the Error Term.
            sxPInterp(s3pData, calS3PData);
            // By this point sxPInterp has already run with both data objects, and every
            // S-parameter read below comes from calS3PData rather than s3pData. A port pair that
            // matches no branch, at either level of the switch, leads to no
            // ModifyErrorTermUsingSParam call. In that case the method does nothing beyond the
            // sxPInterp call.
            switch (eoCalPort)
            {
                // A single eo port is paired with a two-port oe group that leaves it out. Each oe
                // port x gives term ETx1, with the lower oe port taking eS11A. An oe group that
                // contains port 1, such as Port12, or a single oe port, matches no branch here.
                case CalPort.Port1:
                    // The three oe values tested are distinct, so the order of the branches does
                    // not change the result. For Port23, port 2 goes with eS11A and port 3 with
                    // eS22A, giving ET21 and ET31.
                    if (oeCalPort == CalPort.Port23)
                    {
                        // The first argument is written in two forms across the switch: sometimes
                        // an ErrorTerms member cast to int, sometimes a bare ET name. The second
                        // argument is always the ErrorTerms value with the same name.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET31, ErrorTerms.ET31, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port24)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET41, ErrorTerms.ET41, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port34)
                    {
                        // Worked example: eoCalPort Port1 with oeCalPort Port34 sends ET31 with
                        // eS11A and ET41 with eS22A.
                        ModifyErrorTermUsingSParam(ET31, ErrorTerms.ET31, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET41, ErrorTerms.ET41, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // For eo port 2, both terms end in 2. Port34 gives ET32 and ET42, Port13 gives
                // ET12 and ET32, and Port14 gives ET12 and ET42.
                case CalPort.Port2:
                    if (oeCalPort == CalPort.Port34)
                    {
                        ModifyErrorTermUsingSParam(ET32, ErrorTerms.ET32, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET42, ErrorTerms.ET42, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port13)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET32, ErrorTerms.ET32, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port14)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET42, ErrorTerms.ET42, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // For eo port 3, both terms end in 3. Port14 gives ET13 and ET43, Port24 gives
                // ET23 and ET43, and Port12 gives ET13 and ET23.
                case CalPort.Port3:
                    if (oeCalPort == CalPort.Port14)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port24)
                    {
                        ModifyErrorTermUsingSParam(ET23, ErrorTerms.ET23, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port12)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET23, ErrorTerms.ET23, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // For eo port 4, both terms end in 4. Port12 gives ET14 and ET24, Port13 gives
                // ET14 and ET34, and Port23 gives ET24 and ET34.
                case CalPort.Port4:
                    if (oeCalPort == CalPort.Port12)
                    {
                        ModifyErrorTermUsingSParam(ET14, ErrorTerms.ET14, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET24, ErrorTerms.ET24, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port13)
                    {
                        ModifyErrorTermUsingSParam(ET14, ErrorTerms.ET14, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port23)
                    {
                        ModifyErrorTermUsingSParam(ET24, ErrorTerms.ET24, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // From here on, eoCalPort is a two-port group, and oeCalPort is either the other
                // two-port group or a single port outside the group. For a single oe port x, both
                // terms start with x. For example, Port12 with Port3 gives ET31 from eS11A and
                // ET32 from eS22A.
                case CalPort.Port12:
                    // When both sides are groups, ports are matched in order. The first oe port
                    // goes with the first eo port for eS11A, and the second with the second for
                    // eS22A. So Port12 with Port34 gives ET31 and ET42, never ET41 or ET32.
                    if (oeCalPort == CalPort.Port34)
                    {
                        ModifyErrorTermUsingSParam(ET31, ErrorTerms.ET31, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET42, ErrorTerms.ET42, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port3)
                    {
                        ModifyErrorTermUsingSParam(ET31, ErrorTerms.ET31, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET32, ErrorTerms.ET32, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port4)
                    {
                        ModifyErrorTermUsingSParam(ET41, ErrorTerms.ET41, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET42, ErrorTerms.ET42, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // Port13 with Port24 matches 2 with 1 and 4 with 3, giving ET21 and ET43. The
                // single oe ports Port4 and Port2 give ET41 with ET43, and ET21 with ET23.
                case CalPort.Port13:
                    if (oeCalPort == CalPort.Port24)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port4)
                    {
                        ModifyErrorTermUsingSParam(ET41, ErrorTerms.ET41, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET23, ErrorTerms.ET23, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // Port14 with Port23 matches 2 with 1 and 3 with 4, giving ET21 and ET34. The
                // single oe ports Port2 and Port3 give ET21 with ET24, and ET31 with ET34.
                case CalPort.Port14:
                    if (oeCalPort == CalPort.Port23)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET24, ErrorTerms.ET24, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port3)
                    {
                        ModifyErrorTermUsingSParam(ET31, ErrorTerms.ET31, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // The first digit of a term is the oe port. So Port23 with oe Port1 sends ET12 and
                // ET13, which differ from the ET21 and ET31 sent when the roles are swapped (eo
                // Port1 with oe Port23).
                case CalPort.Port23:
                    if (oeCalPort == CalPort.Port14)
                    {
                        // Port23 with Port14 matches 1 with 2 and 4 with 3, giving ET12 and ET43.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port4)
                    {
                        ModifyErrorTermUsingSParam(ET42, ErrorTerms.ET42, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET43, ErrorTerms.ET43, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // For Port24, Port13 gives ET12 and ET34, Port1 gives ET12 and ET14, and Port3
                // gives ET32 and ET34. In each case the oe port forms the first digit.
                case CalPort.Port24:
                    if (oeCalPort == CalPort.Port13)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET14, ErrorTerms.ET14, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port3)
                    {
                        ModifyErrorTermUsingSParam(ET32, ErrorTerms.ET32, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET34, ErrorTerms.ET34, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // For Port34, Port12 gives ET13 and ET24, Port1 gives ET13 and ET14, and Port2
                // gives ET23 and ET24.
                case CalPort.Port34:
                    if (oeCalPort == CalPort.Port12)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET24, ErrorTerms.ET24, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET14, ErrorTerms.ET14, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    else if (oeCalPort == CalPort.Port2)
                    {
                        ModifyErrorTermUsingSParam(ET23, ErrorTerms.ET23, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS11A));
                        ModifyErrorTermUsingSParam(ET24, ErrorTerms.ET24, GetSParameterFromSXP(calS3PData, SparamSXPEnum.eS22A));
                    }
                    break;
                // Any eoCalPort value other than the ten cases above reaches this branch. No term
                // is passed on, and no error is raised.
                default:
                    break;
            }
        }
    }
}
