/*
 * Holds the part of BaseCal that adjusts calibration error terms from measured S-parameters and
 * builds or runs time-domain gates for a trace. UpdateErrorTermsForS2P and the
 * GetSParameterFromSXP overloads replace near-zero points with 1+0j. UpdateErrorTermsForS2P then
 * picks the error terms that match a pair of port selections and passes each one to
 * ModifyErrorTermUsingSParam. sxPInterp spline-interpolates every parameter of one data set onto
 * another set's frequency list. checkSPType sorts a trace into reflection or two-port, and
 * PerformTdGate, PerformTd and CreateTdGate each call it first. CreateTdGate stores gates, windows
 * and corrected cal data through NewDataIn under keys made of a name plus the trace index, and
 * reads some of them back through DataOutDV or DataOutDBL.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Scans the first NPoints entries of s21, so the list must hold at least NPoints values.
        /// It then updates the error terms selected by the two port selections. A port selection
        /// may name one port or a pair, such as PORT2_3.
        /// </summary>
        private void UpdateErrorTermsForS2P(CalPortBit eoCalPort, CalPortBit oeCalPort, List<FloatComplex> s21)
        {
            for (int ii = 0; ii < NPoints; ii++)
            {
                // A point whose complex magnitude is below float.Epsilon counts as zero and is
                // replaced by 1+0j. For example, (0,0) becomes (1,0), while (1e-3,0) is kept. The
                // list is written to in place, so the caller's s21 changes as well.
                if (NMathFunctions.Abs(s21[ii]) < float.Epsilon)
                {
                    s21[ii] = new FloatComplex(1f, 0f);
                }
            }

            // For single ports, the outer port picks a term family and the inner port picks the
            // member. A lower-numbered inner port gives an E?1FWDRTRANS term, and a
            // higher-numbered one gives an EDIRECTIVITY term. For example, PORT2 with PORT3 gives
            // EDIRECTIVITY21, while PORT3 with PORT2 gives E31FWDRTRANS1. Any pair not listed,
            // including a port paired with itself, leaves every term unchanged.
            switch (eoCalPort)
            {
                case CalPortBit.PORT1:
                    if (oeCalPort == CalPortBit.PORT2)
                    {
                        // The same error term is passed twice, once as its integer index and once
                        // as the enum value, so both arguments always name the same term.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY10, ErrorTerms.EDIRECTIVITY10, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY20, ErrorTerms.EDIRECTIVITY20, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY30, ErrorTerms.EDIRECTIVITY30, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2_3)
                    {
                        // When the inner selection covers two ports, both single-port terms are
                        // updated. PORT1 with PORT2_3 is PORT1→PORT2 (EDIRECTIVITY10) plus
                        // PORT1→PORT3 (EDIRECTIVITY20), and both use the same s21 list.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY10, ErrorTerms.EDIRECTIVITY10, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY20, ErrorTerms.EDIRECTIVITY20, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY10, ErrorTerms.EDIRECTIVITY10, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY30, ErrorTerms.EDIRECTIVITY30, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY20, ErrorTerms.EDIRECTIVITY20, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY30, ErrorTerms.EDIRECTIVITY30, s21);
                    }
                    break;
                case CalPortBit.PORT2:
                    // With outer port 2, only inner port 1 is lower-numbered, so it alone maps to
                    // a transmission term (E21FWDRTRANS0). Inner ports 3 and 4 map to
                    // EDIRECTIVITY21 and EDIRECTIVITY31.
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E21FWDRTRANS0, ErrorTerms.E21FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY21, ErrorTerms.EDIRECTIVITY21, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY31, ErrorTerms.EDIRECTIVITY31, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY21, ErrorTerms.EDIRECTIVITY21, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY31, ErrorTerms.EDIRECTIVITY31, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_3)
                    {
                        // PORT1_3 combines the PORT1 case (E21FWDRTRANS0) with the PORT3 case
                        // (EDIRECTIVITY21) from this same outer port.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E21FWDRTRANS0, ErrorTerms.E21FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY21, ErrorTerms.EDIRECTIVITY21, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E21FWDRTRANS0, ErrorTerms.E21FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY31, ErrorTerms.EDIRECTIVITY31, s21);
                    }
                    break;
                case CalPortBit.PORT3:
                    // With outer port 3, inner ports 1 and 2 are lower-numbered and give
                    // E31FWDRTRANS0 and E31FWDRTRANS1. Inner port 4 gives EDIRECTIVITY32.
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS0, ErrorTerms.E31FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS1, ErrorTerms.E31FWDRTRANS1, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY32, ErrorTerms.EDIRECTIVITY32, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS0, ErrorTerms.E31FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY32, ErrorTerms.EDIRECTIVITY32, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2_4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS1, ErrorTerms.E31FWDRTRANS1, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY32, ErrorTerms.EDIRECTIVITY32, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_2)
                    {
                        // PORT1_2 updates both transmission terms of outer port 3, since both
                        // ports in the selection are below 3.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS0, ErrorTerms.E31FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS1, ErrorTerms.E31FWDRTRANS1, s21);
                    }
                    break;
                case CalPortBit.PORT4:
                    // With outer port 4, every valid inner port is lower-numbered, so each case
                    // here updates only E41FWDRTRANS terms. The digit after FWDRTRANS is the inner
                    // port minus one.
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS0, ErrorTerms.E41FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS1, ErrorTerms.E41FWDRTRANS1, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS2, ErrorTerms.E41FWDRTRANS2, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS0, ErrorTerms.E41FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS1, ErrorTerms.E41FWDRTRANS1, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT1_3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS0, ErrorTerms.E41FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS2, ErrorTerms.E41FWDRTRANS2, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2_3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS1, ErrorTerms.E41FWDRTRANS1, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS2, ErrorTerms.E41FWDRTRANS2, s21);
                    }
                    break;
                case CalPortBit.PORT1_2:
                    // A two-port outer selection is handled as the union of each of its ports
                    // paired with the single inner port. PORT1_2 with PORT3 is PORT1→PORT3
                    // (EDIRECTIVITY20) plus PORT2→PORT3 (EDIRECTIVITY21). Only single-port inner
                    // selections are matched in these combined cases.
                    if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY20, ErrorTerms.EDIRECTIVITY20, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY21, ErrorTerms.EDIRECTIVITY21, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY30, ErrorTerms.EDIRECTIVITY30, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY31, ErrorTerms.EDIRECTIVITY31, s21);
                    }
                    break;
                case CalPortBit.PORT1_3:
                    if (oeCalPort == CalPortBit.PORT2)
                    {
                        // PORT1_3 with PORT2 joins PORT1→PORT2 (EDIRECTIVITY10) and PORT3→PORT2
                        // (E31FWDRTRANS1). This shows that one combined selection can mix a
                        // directivity term with a transmission term.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY10, ErrorTerms.EDIRECTIVITY10, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS1, ErrorTerms.E31FWDRTRANS1, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY30, ErrorTerms.EDIRECTIVITY30, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY32, ErrorTerms.EDIRECTIVITY32, s21);
                    }
                    break;
                case CalPortBit.PORT1_4:
                    if (oeCalPort == CalPortBit.PORT2)
                    {
                        // PORT1_4 with PORT2 joins PORT1→PORT2 (EDIRECTIVITY10) and PORT4→PORT2
                        // (E41FWDRTRANS1).
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY10, ErrorTerms.EDIRECTIVITY10, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS1, ErrorTerms.E41FWDRTRANS1, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY20, ErrorTerms.EDIRECTIVITY20, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS2, ErrorTerms.E41FWDRTRANS2, s21);
                    }
                    break;
                case CalPortBit.PORT2_3:
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        // With PORT2_3 and inner port 1, both outer ports are higher than 1, so
                        // both updates are transmission terms (E21FWDRTRANS0 and E31FWDRTRANS0).
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E21FWDRTRANS0, ErrorTerms.E21FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS0, ErrorTerms.E31FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT4)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY31, ErrorTerms.EDIRECTIVITY31, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY32, ErrorTerms.EDIRECTIVITY32, s21);
                    }
                    break;
                case CalPortBit.PORT2_4:
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        // PORT2_4 with PORT1 gives the transmission terms of ports 2 and 4 toward
                        // port 1. With PORT3 it gives EDIRECTIVITY21 and E41FWDRTRANS2.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E21FWDRTRANS0, ErrorTerms.E21FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS0, ErrorTerms.E41FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT3)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.EDIRECTIVITY21, ErrorTerms.EDIRECTIVITY21, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS2, ErrorTerms.E41FWDRTRANS2, s21);
                    }
                    break;
                case CalPortBit.PORT3_4:
                    if (oeCalPort == CalPortBit.PORT1)
                    {
                        // PORT3_4 only pairs with the lower ports 1 or 2, so every update in this
                        // case is a transmission term. For example, inner port 2 gives
                        // E31FWDRTRANS1 and E41FWDRTRANS1.
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS0, ErrorTerms.E31FWDRTRANS0, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS0, ErrorTerms.E41FWDRTRANS0, s21);
                    }
                    else if (oeCalPort == CalPortBit.PORT2)
                    {
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E31FWDRTRANS1, ErrorTerms.E31FWDRTRANS1, s21);
                        ModifyErrorTermUsingSParam((int)ErrorTerms.E41FWDRTRANS1, ErrorTerms.E41FWDRTRANS1, s21);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the list held in the three-port data for the requested parameter. The first
        /// NPoints entries of that list get the same zero-to-1+0j replacement as in
        /// UpdateErrorTermsForS2P. Only S21 and S23 are mapped here.
        /// </summary>
        private List<FloatComplex> GetSParameterFromSXP(MTS3PData myS3P, SparamSXPEnum sab)
        {
            List<FloatComplex> retList = null;

            switch (sab)
            {
                //s21
                case SparamSXPEnum.S21:
                    retList = myS3P.S21;
                    break;
                //s23
                case SparamSXPEnum.S23:
                    retList = myS3P.S23;
                    break;
            }

            // The replacement writes into the list taken from myS3P, so the data object's list
            // sees the changed points as well.
            for (int ii = 0; ii < NPoints; ii++)
            {
                if (NMathFunctions.Abs(retList[ii]) < float.Epsilon)
                {
                    retList[ii] = new FloatComplex(1f, 0f);
                }
            }

            return retList;
        }

        /// <summary>
        /// Four-port version of the same lookup, mapping only S21, S31 and S43. It applies the same
        /// zero-to-1+0j replacement over the first NPoints entries.
        /// </summary>
        private List<FloatComplex> GetSParameterFromSXP(MTS4PData myS4P, SparamSXPEnum sab)
        {
            List<FloatComplex> retList = null;

            switch (sab)
            {
                //s21
                case SparamSXPEnum.S21:
                    retList = myS4P.S21;
                    break;

                //s31
                case SparamSXPEnum.S31:
                    retList = myS4P.S31;
                    break;

                //s43
                case SparamSXPEnum.S43:
                    retList = myS4P.S43;
                    break;
            }

            for (int ii = 0; ii < NPoints; ii++)
            {
                if (NMathFunctions.Abs(retList[ii]) < float.Epsilon)
                {
                    retList[ii] = new FloatComplex(1f, 0f);
                }
            }

            return retList;
        }

        /// <summary>
        /// Interpolates given trace line between refLine's frequency space
        /// </summary>
        /// <param name="mySxP">Trace's Scattering Parameter</param>
        /// <param name="interpSxP">Reference line's Scattering Parameter</param>
        public void sxPInterp(IMTSXPData mySxP, IMTSXPData interpSxP)
        {
            // Loops over the parameters of mySxP and, for each one, calls interpSpline with both
            // frequency lists, the source values and interpSxP's list under the same key.
            // interpSxP must therefore hold an entry for every key that mySxP has.
            foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> item in mySxP.SparamData)
            {
                interpSpline(mySxP.FreqList, interpSxP.FreqList, item.Value, interpSxP.SparamData[item.Key]);
            }

        }

        /// <summary>
        /// Sorts a trace into REFLECTION or TWO_PORTS from its response name. For CUSTOM it also
        /// uses the numerator and denominator, and for RA it uses the mixed-mode setup. Any
        /// response not listed below keeps the TWO_PORTS default.
        /// </summary>
        private TDSparamType checkSPType(int myTrace)
        {
            //assume two ports
            TDSparamType retValue = TDSparamType.TWO_PORTS;

            //check the response
            ResponseEnum tmpResp = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;

            //check the test
            ParamDefEnum numer = channelAccessPoint.TraceCollection[myTrace].Response.Numerator;
            // These values are only read by the CUSTOM case. testSCD starts as SCD11, which is
            // what testmmRefl receives for an RA trace whose mixed-mode type matches none of the
            // four checked types.
            ParamDefEnum denom = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;
            var testSCD = MixedModeEnum.SCD11;

            //need a dummy
            MixedModeType dum = (MixedModeType)9999;

            // Every response in this first group is classed as reflection regardless of port
            // settings.
            switch (tmpResp)
            {
                case ResponseEnum.TRM:
                case ResponseEnum.TRL:
                case ResponseEnum.TMU:
                case ResponseEnum.TMV:
                    retValue = TDSparamType.REFLECTION;
                    break;

                //2 port
                case ResponseEnum.A:
                // Plain and ratio receiver responses in this group are all classed as two-port.
                case ResponseEnum.B_A:
                case ResponseEnum.B:
                case ResponseEnum.B_B:
                case ResponseEnum.A_A:
                case ResponseEnum.A_B:
                case ResponseEnum.B_R1:
                case ResponseEnum.A_R1:
                case ResponseEnum.B_R2:
                    retValue = TDSparamType.TWO_PORTS;
                    break;

                case ResponseEnum.RA_B:
                    // RA_B depends on the ports. It is a reflection when the driving port is also
                    // the receiving port, and a two-port measurement otherwise.
                    if (channelAccessPoint.TraceCollection[myTrace].Response.DrivingPort == channelAccessPoint.TraceCollection[myTrace].Response.ReceiverPort)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else
                    {
                        retValue = TDSparamType.TWO_PORTS;
                    }
                    break;

                case ResponseEnum.R1_A:
                case ResponseEnum.R1_B:
                    retValue = TDSparamType.REFLECTION;
                    break;

                /***********************************************/
                case ResponseEnum.CUSTOM:
                    // A CUSTOM ratio counts as reflection only when it pairs a test receiver with
                    // its matching reference receiver, in either order: A with R1, B with R2, C
                    // with R3, D with R4. For example, B/R2 and R2/B both give REFLECTION, while
                    // B/R1 gives TWO_PORTS.
                    if (numer == ParamDefEnum.A && denom == ParamDefEnum.R1)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.R1 && denom == ParamDefEnum.A)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.B && denom == ParamDefEnum.R2)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.R2 && denom == ParamDefEnum.B)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.C && denom == ParamDefEnum.R3)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.R3 && denom == ParamDefEnum.C)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.R4 && denom == ParamDefEnum.D)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else if (numer == ParamDefEnum.D && denom == ParamDefEnum.R4)
                    {
                        retValue = TDSparamType.REFLECTION;
                    }
                    else
                    {
                        retValue = TDSparamType.TWO_PORTS;
                    }
                    break;

                /***********************************************/
                case ResponseEnum.RA:
                    // The mixed-mode type decides which setup's ResponseType is read. testmmRefl
                    // then turns that mixed-mode response into the result.
                    dum = channelAccessPoint.TraceCollection[myTrace].MixedMode.Type;
                    if (dum == MixedModeType.TwoDifferential)
                    {
                        testSCD = channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                    }
                    else if (dum == MixedModeType.OneDiffOneSingleton)
                    {
                        testSCD = channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                    }
                    else if (dum == MixedModeType.OneDiffTwoSingletons)
                    {
                        testSCD = channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                    }
                    else if (dum == MixedModeType.OneDifferential)
                    {
                        testSCD = channelAccessPoint.TraceCollection[myTrace].MixedModePortSettings.OneDifferentialSetup.ResponseType;
                    }
                    retValue = testmmRefl(testSCD);
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Run Time Domain 
        /// </summary>
        /// <param name="mtTD">Time Domain Object</param>
        /// <param name="myTrip">Trip</param>
        /// <param name="myTrace">Trace</param>
        /// <param name="myGate">Gate using this parameter as an output</param>
        public void PerformTdGate(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, out List<FloatComplex> myGate)
        {

            // Classifies the trace, then has PerformTdCommonGate produce only the gate, with no
            // input or output buffers. Any exception, including one from checkSPType, is replaced
            // by a CalException, and the original error is not kept.
            try
            {
                //check sparam 
                TDSparamType testSP = checkSPType(myTrace);

                //only gate
                PerformTdCommonGate(mtTD, testSP, myTrip, myTrace, out myGate);


            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }

        /// <summary>
        /// Run Time Domain 
        /// </summary>
        /// <param name="mtTD">Time Domain Object</param>
        /// <param name="myTrip">Trip</param>
        /// <param name="myTrace">Trace</param>
        /// <param name="myGate">Gate using this parameter as an output</param>
        /// <param name="myInBuffer">Corrected Line data</param>
        /// <param name="myOutBuffer"> Error Terms</param>
        public void PerformTd(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, out List<FloatComplex> myGate, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
        {

            // Same flow as PerformTdGate, but the corrected data and error-term buffers go to
            // PerformTdCommon as well. Any failure surfaces as a CalException with the same
            // message that PerformTdGate uses.
            try
            {
                //check sparam 
                TDSparamType testSP = checkSPType(myTrace);

                //do td routines
                PerformTdCommon(mtTD, testSP, myTrip, myInBuffer, myOutBuffer, myTrace, out myGate);
            }

            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }

        }

        /// <summary>
        /// Builds and stores the gate and related data for one trace. It uses the time-domain
        /// settings from mtTD and the channel's active frequency points. Results go through
        /// NewDataIn under keys suffixed with myTrace, so each trace keeps its own copies.
        /// </summary>
        public void CreateTdGate(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace)
        {

            try
            {
                //check sparam 
                TDSparamType testSP = checkSPType(myTrace);

                //get sweep
                int localpts = channelAccessPoint.FrequencySweep.NumPoints;

                // Each active point is looked up through FrequencyIndexes. If the indexes are
                // {0,2,4}, fList holds the first, third and fifth entries of FrequencyList.
                // FrequencyIndexes therefore needs at least NumPoints entries.
                double[] fList = new double[localpts];
                for (int ii = 0; ii < localpts; ii++)
                {
                    fList[ii] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[ii]];
                }

                //get the info from the middle tier time domain object
                var range = mtTD.RangeSetup;
                var gate = mtTD.GateSetup;
                TDModeEnum domainType = mtTD.DomainType;
                TDResponseType response = mtTD.RangeSetup.Response;
                double start = mtTD.RangeSetup.Start;
                double stop = mtTD.RangeSetup.Stop;
                TDWindowShapeEnum windowShape = mtTD.RangeSetup.Shape;
                TDDCTerm dcTerm = mtTD.RangeSetup.DCTerm;

                double gatestart = mtTD.GateSetup.Start;
                double gatestop = mtTD.GateSetup.Stop;
                bool notch = mtTD.GateSetup.Notch;
                TDGateShapeEnum gateshape = mtTD.GateSetup.Shape;

                int specparts;
                double[] specrotfref;


                // The gate shape parameter is set on myTD before any gate is built, so the gate
                // routines below use the current gamma or beta. Other gate shapes set nothing
                // here.
                if (gateshape == TDGateShapeEnum.DOLPH)
                {
                    myTD.DolphGammaGate(mtTD.GateSetup.DolphChebyShevGamma);
                }
                else if (gateshape == TDGateShapeEnum.KAISER)
                {
                    myTD.KaiserBetaGate(mtTD.GateSetup.KaiserBesselBeta);
                }

                // For low-pass the stop time passed on comes from calcTdStop(start, stop), not the
                // raw stop. The result is stored as, for example, "TDGATELP3" for trace 3. Domain
                // types other than LPTD and BPTD skip this step.
                if (domainType == TDModeEnum.LPTD)  //lowpass time domain
                {
                    //calc TD rough stop
                    double TDroughstop = calcTdStop(start, stop);

                    myTD.CreateLowPassGate_Fast(localpts, myTrip, fList, start, TDroughstop, gatestart, gatestop, notch, windowShape,
                        gateshape, dcTerm, out specparts, out specrotfref);

                    NewDataIn("TDGATELP" + myTrace, ref specrotfref);
                }

                else if (domainType == TDModeEnum.BPTD)  //bandpass time domain
                {
                    // Band-pass uses the range stop as given. Its gate is stored under a separate
                    // "TDGATEBP" key, so low-pass and band-pass gates for one trace do not
                    // overwrite each other.
                    myTD.CreateBandPassGate_Fast(localpts, myTrip, fList, start, stop, gatestart, gatestop, notch,
                        windowShape, gateshape, out specparts, out specrotfref);

                    NewDataIn("TDGATEBP" + myTrace, ref specrotfref);
                }

                //need these anyway
                List<double> tempbpWindow = new List<double>();
                List<double> templpWindow = new List<double>();

                DoubleComplexVector myTempCalCorrData;
                IReferencePlane referencePlane = channelAccessPoint.ReferencePlane;
                AC_MiddleTierPublic.MTEnum.LineType lineType = referencePlane.LineType;

                //does not need gate time
                if (lineType == LineType.TRL || lineType == LineType.LRM || (channelAccessPoint.ActiveSweepType ==
                    SweepTypeEnum.SEGMENTED && !m_isUniform))
                {
                    if (mtTD.DomainType == TDModeEnum.FGT)
                    {
                        // The window is stored and then read back with DataOutDV, so the later
                        // calculation receives it as a DoubleVector.
                        myTD.calcBandPassFGTWindowDispL(localpts, windowShape, out specparts, tempbpWindow);
                        //save temp window
                        NewDataIn("FGTBPWINDOW" + myTrace, tempbpWindow);

                        //gate time for recalc
                        myTD.calcBPFGT_GateDisp(localpts, fList, gatestart, gatestop, notch, gateshape, out specrotfref);

                        DoubleVector tempwindow = DataOutDV("FGTBPWINDOW" + myTrace);

                        //create temp data
                        double[] oldTDrotf = new double[localpts];
                        // This route uses the array stored under "TDROTFREQ" plus the trace index
                        // in place of fList. That entry must already be in the store, or the read
                        // cannot give the expected frequencies.
                        oldTDrotf = DataOutDBL("TDROTFREQ" + myTrace);


                        //use display specific
                        myTD.calcBandPassFGT_Fast_Pre_Disp(localpts, testSP, myTrip, oldTDrotf, start, stop, gatestart,
                             gatestop, notch, tempwindow, specrotfref, out specparts, out myTempCalCorrData);

                        // The gate and corrected cal data use the same FGTGATEBP and FGTCALBP keys
                        // as the ordinary band-pass route. Readers of those keys get whichever
                        // route ran last for the trace.
                        NewDataIn("FGTGATEBP" + myTrace, ref specrotfref);
                        NewDataIn("FGTCALBP" + myTrace, myTempCalCorrData);
                    }
                }
                else if (mtTD.IsHarmonicSweep) // cheaper just to conv. the cal data
                {
                    if (mtTD.DomainType == TDModeEnum.FGT)
                    {
                        // The harmonic route is the only FGT path here that uses the low-pass
                        // window and passes dcTerm. It stores its results under the FGTLPWINDOW,
                        // FGTGATELP and FGTCALLP keys.
                        myTD.calcLowPassFGTWindowL(localpts, windowShape, out specparts, templpWindow);

                        //save temp window
                        NewDataIn("FGTLPWINDOW" + myTrace, templpWindow);

                        //gate time for recalc -- at given freqs
                        myTD.calcLPFGT_Gate(localpts, fList, gatestart, gatestop, notch, gateshape, out specrotfref);

                        DoubleVector tempwindow = DataOutDV("FGTLPWINDOW" + myTrace);

                        //redo calc for lptd fgt
                        myTD.calcLowPassFGT_Fast_Pre(localpts, testSP, myTrip, fList, start, stop, gatestart,
                            gatestop, notch, tempwindow, specrotfref, dcTerm, out specparts, out myTempCalCorrData);

                        NewDataIn("FGTGATELP" + myTrace, ref specrotfref);
                        NewDataIn("FGTCALLP" + myTrace, myTempCalCorrData);
                    }
                }
                else
                {
                    if (mtTD.DomainType == TDModeEnum.FGT)
                    {
                        //calc window
                        myTD.calcBandPassFGTWindowL(localpts, windowShape, out specparts, tempbpWindow);

                        //save temp window -
                        NewDataIn("FGTBPWINDOW" + myTrace, tempbpWindow);

                        //gate time fref for recalc
                        myTD.calcBPFGT_Gate(localpts, fList, gatestart, gatestop, notch, gateshape, out specrotfref);

                        DoubleVector tempwindow = DataOutDV("FGTBPWINDOW" + myTrace);

                        //create
                        myTD.calcBandPassFGT_Fast_Pre(localpts, testSP, myTrip, fList, start, stop, gatestart,
                            gatestop, notch, tempwindow, specrotfref, out specparts, out myTempCalCorrData);

                        NewDataIn("FGTGATEBP" + myTrace, ref specrotfref);
                        NewDataIn("FGTCALBP" + myTrace, myTempCalCorrData);

                    }
                }

            }
            catch
            {
                // Every failure in building the gate is reported as this CalException, and the
                // original exception's details are dropped.
                throw new CalException("BaseCal.CreateTdGate: Problem in cal class");
            }
        }


    }
}
