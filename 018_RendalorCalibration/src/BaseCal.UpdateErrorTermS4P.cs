/*
 * Scales chosen rows of the OCX error-term table, point by point, by S-parameter traces taken from
 * a calibration data set, and picks those rows from a pair of port groupings. UpdateErrorTerm
 * first calls sxPInterp with both data sets. It then picks at most two rows from eoCalPort and
 * oeCalPort and passes each one, with its ErrorTerms member and the S13 or S43 trace of
 * calS4PData, to ModifyErrorTermUsingSParam. That helper multiplies the row in place over NPoints
 * points and then hands the whole row to copyTerm. Because the multiply is in place, each call to
 * UpdateErrorTerm compounds on whatever earlier calls left in OCX.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;

using Rendalor.Calibration;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region UpdateErrorTerm (public method) and related functions

        // This is a public method. It uses the interpolated S4P data, the Cal S4P data
        // and the ports - these are enough to update one OCX error matrix.

        public void UpdateErrorTerm(IS4PData s4pData, MTS4PData calS4PData, MTEnum.CalPort eoCalPort, MTEnum.CalPort oeCalPort)
        {
            // Let's do the magic, God willing,

            // First, let us interpolate the S4P data (to the switch terms)

            sxPInterp(s4pData, calS4PData);

            // Now we are ready to modify an OCX error matrix....

            switch (eoCalPort)
            {
                // Each case names a single port or a pair of ports for eoCalPort, and its inner
                // branches accept only oeCalPort values that share no port with it. A single port
                // takes one of the three pairs that leave it out, and a pair takes its
                // complementary pair or either port outside it. Any other combination, such as
                // CalPort1 with CalPort12, matches no branch and leaves OCX unchanged, though
                // sxPInterp has already run.
                case MTEnum.CalPort.CalPort1:
                    // In every branch the first call takes the S13 trace and the second the S43
                    // trace, and S13 always goes to the term with the lower-numbered port on the
                    // side that varies. The two calls always scale different rows, so neither one
                    // alters the row the other scales.
                    if (oeCalPort == MTEnum.CalPort.CalPort23)
                    {
                        // The first argument selects the OCX row that is scaled, and the enum
                        // member beside it is what copyTerm receives for that row. In some
                        // branches the row is written as a literal number rather than a field, so
                        // any edit must keep the row and the enum member in step.
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        // Every enum member chosen in this switch is ET followed by two digits, a
                        // port from the oeCalPort group and then one from the eoCalPort group;
                        // here 2 and 3 come from CalPort23 and 1 from CalPort1.
                        ModifyErrorTermUsingSParam(ET31, MTEnum.ErrorTerms.ET31, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort24)
                    {
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET41, MTEnum.ErrorTerms.ET41, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort34)
                    {
                        // Both ports of CalPort34 are paired with port 1, giving ET31 from S13 and
                        // ET41 from S43.
                        ModifyErrorTermUsingSParam(ET31, MTEnum.ErrorTerms.ET31, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET41, MTEnum.ErrorTerms.ET41, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // Port 2 mirrors port 1: each pair given as oeCalPort yields two members ending in
                // 2, and the pair's lower port takes S13, so CalPort13 gives ET12 from S13 and
                // ET32 from S43.
                case MTEnum.CalPort.CalPort2:
                    if (oeCalPort == MTEnum.CalPort.CalPort34)
                    {
                        ModifyErrorTermUsingSParam(ET32, MTEnum.ErrorTerms.ET32, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET42, MTEnum.ErrorTerms.ET42, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort13)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET32, MTEnum.ErrorTerms.ET32, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort14)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET42, MTEnum.ErrorTerms.ET42, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // Port 3 follows the same rule, so CalPort24 gives ET23 from S13 and ET43 from
                // S43.
                case MTEnum.CalPort.CalPort3:
                    if (oeCalPort == MTEnum.CalPort.CalPort14)
                    {
                        ModifyErrorTermUsingSParam(15,   MTEnum.ErrorTerms.ET13, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort24)
                    {
                        ModifyErrorTermUsingSParam(ET23, MTEnum.ErrorTerms.ET23, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort12)
                    {
                        ModifyErrorTermUsingSParam(15,   MTEnum.ErrorTerms.ET13, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET23, MTEnum.ErrorTerms.ET23, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // Port 4 follows the same rule, so CalPort13 gives ET14 from S13 and ET34 from
                // S43.
                case MTEnum.CalPort.CalPort4:
                    if (oeCalPort == MTEnum.CalPort.CalPort12)
                    {
                        ModifyErrorTermUsingSParam(ET14, MTEnum.ErrorTerms.ET14, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET24, MTEnum.ErrorTerms.ET24, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort13)
                    {
                        ModifyErrorTermUsingSParam(ET14, MTEnum.ErrorTerms.ET14, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort23)
                    {
                        ModifyErrorTermUsingSParam(ET24, MTEnum.ErrorTerms.ET24, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For a pair of ports as eoCalPort with the complementary pair, lower is matched
                // with lower and higher with higher, giving ET31 from S13 and ET42 from S43. With
                // a single port such as CalPort3, that port is paired with both 1 and 2, and the
                // lower eo port takes S13.
                case MTEnum.CalPort.CalPort12:
                    if (oeCalPort == MTEnum.CalPort.CalPort34)
                    {
                        ModifyErrorTermUsingSParam(ET31, MTEnum.ErrorTerms.ET31, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET42, MTEnum.ErrorTerms.ET42, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort3)
                    {
                        ModifyErrorTermUsingSParam(ET31, MTEnum.ErrorTerms.ET31, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET32, MTEnum.ErrorTerms.ET32, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort4)
                    {
                        ModifyErrorTermUsingSParam(ET41, MTEnum.ErrorTerms.ET41, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET42, MTEnum.ErrorTerms.ET42, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For CalPort13 against CalPort24, port 2 goes with 1 and port 4 with 3, giving
                // ET21 and ET43. Against a single port, that port is paired with 1 for S13 and
                // with 3 for S43.
                case MTEnum.CalPort.CalPort13:
                    if (oeCalPort == MTEnum.CalPort.CalPort24)
                    {
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort4)
                    {
                        ModifyErrorTermUsingSParam(ET41, MTEnum.ErrorTerms.ET41, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort2)
                    {
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET23, MTEnum.ErrorTerms.ET23, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For CalPort14 against CalPort23, port 2 goes with 1 and port 3 with 4, giving
                // ET21 and ET34; a single port pairs with 1 for S13 and with 4 for S43.
                case MTEnum.CalPort.CalPort14:
                    if (oeCalPort == MTEnum.CalPort.CalPort23)
                    {
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort2)
                    {
                        ModifyErrorTermUsingSParam(3,    MTEnum.ErrorTerms.ET21, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET24, MTEnum.ErrorTerms.ET24, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort3)
                    {
                        ModifyErrorTermUsingSParam(ET31, MTEnum.ErrorTerms.ET31, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For CalPort23 against CalPort14, port 1 goes with 2 and port 4 with 3, giving
                // ET12 and ET43; a single port pairs with 2 for S13 and with 3 for S43.
                case MTEnum.CalPort.CalPort23:
                    if (oeCalPort == MTEnum.CalPort.CalPort14)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort1)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(15,   MTEnum.ErrorTerms.ET13, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort4)
                    {
                        ModifyErrorTermUsingSParam(ET42, MTEnum.ErrorTerms.ET42, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET43, MTEnum.ErrorTerms.ET43, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For CalPort24 against CalPort13, port 1 goes with 2 and port 3 with 4, giving
                // ET12 and ET34; a single port pairs with 2 for S13 and with 4 for S43.
                case MTEnum.CalPort.CalPort24:
                    if (oeCalPort == MTEnum.CalPort.CalPort13)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort1)
                    {
                        ModifyErrorTermUsingSParam(9,    MTEnum.ErrorTerms.ET12, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET14, MTEnum.ErrorTerms.ET14, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort3)
                    {
                        ModifyErrorTermUsingSParam(ET32, MTEnum.ErrorTerms.ET32, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET34, MTEnum.ErrorTerms.ET34, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // For CalPort34 against CalPort12, port 1 goes with 3 and port 2 with 4, giving
                // ET13 and ET24; a single port pairs with 3 for S13 and with 4 for S43.
                case MTEnum.CalPort.CalPort34:
                    if (oeCalPort == MTEnum.CalPort.CalPort12)
                    {
                        ModifyErrorTermUsingSParam(15,   MTEnum.ErrorTerms.ET13, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET24, MTEnum.ErrorTerms.ET24, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort1)
                    {
                        ModifyErrorTermUsingSParam(15,   MTEnum.ErrorTerms.ET13, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET14, MTEnum.ErrorTerms.ET14, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    else if (oeCalPort == MTEnum.CalPort.CalPort2)
                    {
                        ModifyErrorTermUsingSParam(ET23, MTEnum.ErrorTerms.ET23, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S13));
                        ModifyErrorTermUsingSParam(ET24, MTEnum.ErrorTerms.ET24, GetSParameterFromSXP(calS4PData, MTEnum.SparamSXPEnum.S43));
                    }
                    break;

                // Any eoCalPort value not listed above reaches this branch, which modifies nothing
                // and calls copyTerm for no term.
                default:
                    break;
            }

        }// End of public function UpdateErrorTerm

        // The following function is a private function called by the function above.
        // It applies a luggage of S-parameters to one error term in an OCX error matrix.

        private void ModifyErrorTermUsingSParam(int et,
                        MTEnum.ErrorTerms etEnum, List<FloatComplex> sab)
        {
            // The loop runs over NPoints, so sab must hold at least NPoints values, or the List
            // indexer throws ArgumentOutOfRangeException. Values past NPoints are ignored. If
            // NPoints is zero, nothing is scaled but copyTerm still receives the unchanged row.
            for (int p = 0; p < NPoints; p++)
            {
                // ptx equals p, so point p of the row is scaled by point p of sab as a complex
                // product. For example, a stored 1+1i times a trace value of 0+1i becomes (1·0 −
                // 1·1) + (1·1 + 1·0)i = −1+1i.
                int ptx = p;

                // Modifiy the index^th error term with its corresponding switch term

                OCX[et][ptx] *= sab[p];
            }

            // copyTerm is called once, after the loop, so it receives the row with every point
            // already scaled. If the loop throws partway, copyTerm is never reached and the row
            // keeps the points scaled so far.
            copyTerm(OCX[et], etEnum);
        }
        #endregion

    }// end of class BaseCal
}
