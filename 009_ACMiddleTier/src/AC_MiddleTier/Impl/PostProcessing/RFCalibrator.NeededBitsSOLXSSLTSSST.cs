/*
 * Works out which calibration measurements a calibration still needs and records them as flags.
 * Per-port reflection flags go into measurementNeededBitField, indexed by instrument port number.
 * Transmission-path flags all go into element 0 of transMeasurementNeededBitField. There is one
 * entry method for each of three calibration families (SOLX, SSLT, SSST); each clears both
 * collections and then switches on the CalType. Depending on the type it sets per-port flags
 * directly, calls SetTransmissionNeededBits, or hands Cal1TwoPort (and Cal2TwoPort when used) to
 * the family's ForTwoPortCal helper. Sliding-load choices are made from the connector's answer at
 * the first frequency in ChannelComponents, and any exception is logged rather than rethrown, so a
 * failure can leave the flags partly filled.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator
    {
        /// <summary>
        /// Maps a connector's response type to the reflection flag to request. Short and Short1
        /// both give Short1, and any value not listed keeps the Short1 default, so the result is
        /// never left unset.
        /// </summary>
        private CalMeasurementBitField.Flag GetProperResponseBit(ResponseCalType type)
        {
            CalMeasurementBitField.Flag item = CalMeasurementBitField.Flag.Short1;

            switch (type)
            {
                case ResponseCalType.Open:
                    item = CalMeasurementBitField.Flag.Open;
                    break;
                case ResponseCalType.Short:
                case ResponseCalType.Short1:
                    item = CalMeasurementBitField.Flag.Short1;
                    break;
                case ResponseCalType.Short2:
                    item = CalMeasurementBitField.Flag.Short2;
                    break;
                case ResponseCalType.Short3:
                    item = CalMeasurementBitField.Flag.Short3;
                    break;
            }

            return item;
        }

        /// <summary>
        /// Returns the transmission flag for one path, choosing the Recip flag when
        /// TransmissionPorts[p].UseReciprocal is true and the Thru flag otherwise. For example,
        /// Three_One with UseReciprocal true gives Recip13. A path not in the switch returns Clear.
        /// The reciprocal choice is always read from TransmissionPorts, even when the caller is
        /// iterating the hybrid collection.
        /// </summary>
        private CalTransMeasurementBitField.Flag GetAppropriateBitFieldGivenPort(TransmissionPort p)
        {
            CalTransMeasurementBitField.Flag item = CalTransMeasurementBitField.Flag.Clear;

            switch (p)
            {
                case TransmissionPort.Two_One:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip12;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru12;
                    }

                    break;

                case TransmissionPort.Three_One:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip13;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru13;
                    }

                    break;
                case TransmissionPort.Four_One:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip14;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru14;
                    }
                    break;
                case TransmissionPort.Three_Two:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip23;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru23;
                    }

                    break;
                case TransmissionPort.Four_Two:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip24;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru24;
                    }
                    break;
                case TransmissionPort.Four_Three:
                    if (TransmissionPorts[p].UseReciprocal)
                    {
                        item = CalTransMeasurementBitField.Flag.Recip34;
                    }
                    else
                    {
                        item = CalTransMeasurementBitField.Flag.Thru34;
                    }
                    break;
            }

            return item;
        }

        private void SetTransmissionNeededBits(TransmissionPort p)
        {
            // Every transmission flag is stored in element 0, so each included path adds its flag
            // to the same entry.
            transMeasurementNeededBitField[0].SetOn(GetAppropriateBitFieldGivenPort(p));
        }

        /// <summary>
        /// Requests a transmission measurement for each included path. Callers clear the bit fields
        /// first, so the result reflects only the current inclusion settings.
        /// </summary>
        private void SetTransmissionNeededBits()
        {
            IDictionary<TransmissionPort, IThruRecipModel> thrus = this.TransmissionPorts;

            // used if we have to fake it in hybrid cal
            if (inHybridCal)
            {
                // During a hybrid calibration, the set of paths and their IsIncluded values come
                // from the hybrid collection instead of this instance's own.
                thrus = HybridCal.HybridCalTransmissionPorts;
            }

            foreach (KeyValuePair<TransmissionPort, IThruRecipModel> i in thrus)
            {
                // Paths that are not included add nothing, so a calibration with no included paths
                // leaves element 0 cleared.
                if (i.Value.IsIncluded)
                {
                    SetTransmissionNeededBits(i.Key);
                }
            }
        }

    /// <summary>
    /// Sets the SOLX reflection flags for the ports of one two-port subset. SOLT flags both ports
    /// of the subset's path. TRLLRL flags only the path's second port, because the first index is
    /// replaced with it and the second-port branch is SOLT-only. Any other two-port type flags only
    /// the first port.
    /// </summary>
    private void SetNeededBitsSOLXForTwoPortCal(ITwoPortCalSubSet cal)
    {
            TransmissionPort transPortSelection = cal.PortSelection;

            PortNumberEnum firstPort = PortNumberEnum.instrPort1;
            PortNumberEnum secondPort = PortNumberEnum.instrPort2;

            // The two port variables are seeded with instrPort1 and instrPort2 and passed by ref
            // so the helper can replace them with the ports of the selected path.
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref firstPort, ref secondPort, transPortSelection);

            int firstPortInt = (int)firstPort;
            int secondPortInt = (int)secondPort;

            // For TRLLRL the reflection standard is measured on the second port, so both the
            // load-type branch and the connector lookup below use it.
            if (cal.CalType == TwoPortCalType.TRLLRL)
            {
                firstPortInt = (int)secondPort;
            }

            // The load type is looked up by the subset's CalNum, so both ports of a SOLT subset
            // share one load-type decision.
            if (this.LoadTypeCollection[cal.CalNum].LoadType == LoadType.Fixed)
            {
                measurementNeededBitField[firstPortInt].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);

                if (cal.CalType == TwoPortCalType.SOLT)
                {
                    measurementNeededBitField[secondPortInt].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                }
            }
            else
            {
                ISOLXCalPort conn;
                // The sliding-load decision uses only the first frequency of the sweep. An empty
                // index list or a bad index throws here, and the exception ends up logged by the
                // calling SetNeededBits method.
                double freqFirst = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];

                conn = solxCal.PortConnectors[(PortNumberEnum)firstPortInt];
                if (conn.CheckIfLoadReqdInSlidingLoad(freqFirst))
                {
                    measurementNeededBitField[firstPortInt].SetOn(CalMeasurementBitField.Flag.SOLXSlidingWLoad);
                }
                else
                {
                    measurementNeededBitField[firstPortInt].SetOn(CalMeasurementBitField.Flag.SOLXSliding);
                }

                // Only SOLT repeats the decision for the second port, each port asking its own
                // connector.
                if (cal.CalType == TwoPortCalType.SOLT)
                {
                    conn = solxCal.PortConnectors[(PortNumberEnum)secondPortInt];
                    if (conn.CheckIfLoadReqdInSlidingLoad(freqFirst))
                    {
                        measurementNeededBitField[secondPortInt].SetOn(CalMeasurementBitField.Flag.SOLXSlidingWLoad);
                    }
                    else
                    {
                        measurementNeededBitField[secondPortInt].SetOn(CalMeasurementBitField.Flag.SOLXSliding);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the SOLX flags for the given calibration type. Reflection-only types get per-port
        /// load flags, two-port types get transmission flags plus per-subset reflection flags, LRL
        /// types get response flags, and mixed types get transmission flags only.
        /// </summary>
        private void SetNeededBitsSOLX(CalType type)
        {
            try
            {
                // PortX and PortY are used in the SOLXTwoPort branches; PortZ and PortA are used
                // only in the LRL_Thru branch.
                int portX = (int)CommonRFAccess.PortX;
                int portY = (int)CommonRFAccess.PortY;
                int portZ = (int)CommonRFAccess.PortZ;
                int portA = (int)CommonRFAccess.PortA;

                List<int> portList = CommonRFAccess.GetPortLists();

                // Clearing both collections before the switch means a type handled by default, or
                // an exception thrown before any SetOn, leaves no flags set.
                measurementNeededBitField.ClearAllFields();
                transMeasurementNeededBitField.ClearAllFields();

                switch (type)
                {
                    case CalType.ESF_TwoFourPorts:
                    case CalType.SOL:
                    case CalType.TwoFourPorts:
                        foreach (int j in portList)
                        {
                            // The loop stops at the first invalid port rather than skipping it, so
                            // any ports listed after it get no flags.
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            // The port number is cast straight to CalNum to find that port's load
                            // type.
                            if (this.LoadTypeCollection[(CalNum)j].LoadType == LoadType.Fixed)
                            {
                                // Ports not used in the calibration get no flag, whatever their
                                // load type.
                                if (IsPortUsedInCal[(PortNumberEnum)j])
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                                }
                            }
                            else
                            {
                                if (IsPortUsedInCal[(PortNumberEnum)j])
                                {
                                    // A used sliding-load port always gets SOLXSliding. The check
                                    // below then also sets SOLXSlidingWLoad when the connector
                                    // needs a load at the first frequency, or otherwise sets
                                    // SOLXSliding again.
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXSliding);

                                    if (solxCal.PortConnectors[(PortNumberEnum)j].CheckIfLoadReqdInSlidingLoad(ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]]))
                                    {
                                        measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXSlidingWLoad);
                                    }
                                    else
                                    {
                                        measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXSliding);
                                    }
                                }
                            }
                        }
                        break;
                    case CalType.SOLT_One_Two:
                    case CalType.SOLT_One_Three:
                    case CalType.SOLT_One_Four:
                    case CalType.CalKit:
                        // Transmission flags are set first, because the reflection helpers only
                        // ever set per-port flags and do not touch element 0.
                        SetTransmissionNeededBits();

                        // In the SOLXTwoPort system state, ports X and Y get the fixed-load flag
                        // directly, without looking at load type or the two-port subsets.
                        if (SysCtrl.SystemState == SystemStateEnum.SOLXTwoPort)
                        {
                            measurementNeededBitField[portX].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                            measurementNeededBitField[portY].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                        }
                        else
                        {
                            // Cal1TwoPort is always processed, and Cal2TwoPort only when its
                            // IsUsed flag is true.
                            SetNeededBitsSOLXForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal1TwoPort]);

                            if (this.TwoPortCalSubSet[CalNum.Cal2TwoPort].IsUsed)
                            {
                                SetNeededBitsSOLXForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal2TwoPort]);
                            }
                        }
                        break;
                    case CalType.LRL_One_Two:
                    case CalType.LRL_One_Three:
                    case CalType.LRL_One_Four:
                    case CalType.ESF_LRL_One_Two:
                        foreach (int j in portList)
                        {
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            if (IsPortUsedInCal[(PortNumberEnum)j])
                            {
                                // LRL types request only the reflection standard named by each
                                // used port's connector response type, mapped through
                                // GetProperResponseBit.
                                measurementNeededBitField[j].SetOn(GetProperResponseBit(solxCal.PortConnectors[(PortNumberEnum)j].ResponseType));
                            }
                        }
                        break;
                    case CalType.MixedNNN:
                    case CalType.MixedNmNm:
                    case CalType.MixedNmN:
                    case CalType.ESF_Thru_One_Three:
                        // Mixed types and ESF_Thru_One_Three request transmission measurements
                        // only, with no per-port reflection flags.
                        SetTransmissionNeededBits();
                        break;
                    case CalType.LRL_Thru_One_Two:
                    case CalType.LRL_Thru_One_Three:
                        // In the SOLXTwoPort state, the thru-based LRL types get fixed-load flags
                        // on X and Y plus Thru12, which is set directly, ignoring UseReciprocal.
                        if (SysCtrl.SystemState == SystemStateEnum.SOLXTwoPort)
                        {
                            measurementNeededBitField[portX].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                            measurementNeededBitField[portY].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);

                            transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru12);

                            try
                            {
                                // Ports Z and A and the other five thru flags are added only when
                                // neither port value equals 5. The inner catch swallows any
                                // exception here, so the X, Y and Thru12 flags already set are
                                // kept and the outer logging is skipped.
                                if ((5 != portZ) && (5 != portA))
                                {
                                    measurementNeededBitField[portZ].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                                    measurementNeededBitField[portA].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);

                                    transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru13);
                                    transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru14);
                                    transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru23);
                                    transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru24);
                                    transMeasurementNeededBitField[0].SetOn(CalTransMeasurementBitField.Flag.Thru34);
                                }
                            }
                            catch (Exception) { }
                        }
                        else
                        {
                            foreach (int j in portList)
                            {
                                // Unlike the other loops, an invalid port is skipped with continue
                                // and the loop goes on. There is no IsPortUsedInCal check, so
                                // every valid port in the list gets a reflection flag.
                                if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) continue;

                                // All ports share the load type stored at CalNum index 0 rather
                                // than each port's own entry.
                                if (this.LoadTypeCollection[(CalNum)0].LoadType == LoadType.Fixed)
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXFixLoad);
                                }
                                else
                                {
                                    // For a sliding load, each port gets exactly one of
                                    // SOLXSlidingWLoad or SOLXSliding, depending on whether its
                                    // connector needs a load at the first frequency.
                                    double freq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];
                                    if (solxCal.PortConnectors[(PortNumberEnum)j].CheckIfLoadReqdInSlidingLoad(freq))
                                    {
                                        measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXSlidingWLoad);
                                    }
                                    else
                                    {
                                        measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SOLXSliding);
                                    }
                                }
                            }

                            // Transmission flags come from the included paths after the per-port
                            // flags are set.
                            SetTransmissionNeededBits();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller carries on with whatever
                // flags were set before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsSOLX. ", ex);
            }
        }

        /// <summary>
        /// SSLT counterpart of the SOLX two-port helper, with the same port selection. SOLT flags
        /// both ports, TRLLRL flags only the second port of the path, and other types flag only the
        /// first port. The load type is taken from the subset's CalNum.
        /// </summary>
        private void SetNeededBitsSSLTForTwoPortCal(ITwoPortCalSubSet cal)
        {
            TransmissionPort transPortSelection = cal.PortSelection;

            PortNumberEnum firstPort = PortNumberEnum.instrPort1;
            PortNumberEnum secondPort = PortNumberEnum.instrPort2;

            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref firstPort, ref secondPort, transPortSelection);

            int firstPortInt = (int)firstPort;
            int secondPortInt = (int)secondPort;

            if (cal.CalType == TwoPortCalType.TRLLRL)
            {
                firstPortInt = (int)secondPort;
            }

            // A fixed load needs only SSLTFixLoad on the selected ports.
            if (this.LoadTypeCollection[cal.CalNum].LoadType == LoadType.Fixed)
            {
                measurementNeededBitField[firstPortInt].SetOn(CalMeasurementBitField.Flag.SSLTFixLoad);

                if (cal.CalType == TwoPortCalType.SOLT)
                {
                    measurementNeededBitField[secondPortInt].SetOn(
                        CalMeasurementBitField.Flag.SSLTFixLoad);
                }
            }
            else
            {
                ISSLTCalPort conn;
                // As in the SOLX helper, the sliding decision is made once, at the first sweep
                // frequency, and reused for the second port.
                double freqFirst = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];

                conn = ssltCal.PortConnectors[(PortNumberEnum)firstPortInt];
                // A sliding port gets exactly one flag: SSLTSlidingWLoad when its connector needs
                // a load at that frequency, SSLTSliding otherwise.
                if (conn.CheckIfLoadReqdInSlidingLoad(freqFirst))
                {
                    measurementNeededBitField[firstPortInt].SetOn(
                        CalMeasurementBitField.Flag.SSLTSlidingWLoad);
                }
                else
                {
                    measurementNeededBitField[firstPortInt].SetOn(
                        CalMeasurementBitField.Flag.SSLTSliding);
                }

                if (cal.CalType == TwoPortCalType.SOLT)
                {
                    conn = ssltCal.PortConnectors[(PortNumberEnum)secondPortInt];
                    if (conn.CheckIfLoadReqdInSlidingLoad(freqFirst))
                    {
                        measurementNeededBitField[secondPortInt].SetOn(
                            CalMeasurementBitField.Flag.SSLTSlidingWLoad);
                    }
                    else
                    {
                        measurementNeededBitField[secondPortInt].SetOn(
                            CalMeasurementBitField.Flag.SSLTSliding);
                    }
                }
            }
        }


        /// <summary>
        /// Fills the SSLT flags for the given calibration type, following the same case groups as
        /// SetNeededBitsSOLX. No case here checks the SOLXTwoPort system state.
        /// </summary>
        private void SetNeededBitsSSLT(CalType type)
        {
            try
            {
                int portX = (int)CommonRFAccess.PortX;
                int portY = (int)CommonRFAccess.PortY;
                int portZ = (int)CommonRFAccess.PortZ;
                int portA = (int)CommonRFAccess.PortA;

                List<int> portList = CommonRFAccess.GetPortLists();

                // Both collections are cleared first so earlier requests do not carry over into
                // this calibration.
                measurementNeededBitField.ClearAllFields();
                transMeasurementNeededBitField.ClearAllFields();

                switch (type)
                {
                    case CalType.ESF_TwoFourPorts:
                    case CalType.SOL:
                    case CalType.TwoFourPorts:
                        foreach (int j in portList)
                        {
                            // Stops at the first invalid port. Unlike the SOLX reflection case,
                            // this loop has no IsPortUsedInCal check, so every port before that
                            // point is flagged.
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            // The load type is read per port by casting the port number to CalNum.
                            if (this.LoadTypeCollection[(CalNum)j].LoadType == LoadType.Fixed)
                            {
                                measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTFixLoad);
                            }
                            else
                            {
                                double freq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];
                                if (ssltCal.PortConnectors[(PortNumberEnum)j].CheckIfLoadReqdInSlidingLoad(freq))
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTSlidingWLoad);
                                }
                                else
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTSliding);
                                }
                            }
                        }
                        break;
                    case CalType.SOLT_One_Two:
                    case CalType.SOLT_One_Three:
                    case CalType.SOLT_One_Four:
                    case CalType.CalKit:
                        // Transmission flags first, then Cal1TwoPort always and Cal2TwoPort only
                        // when used.
                        SetTransmissionNeededBits();
                        SetNeededBitsSSLTForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal1TwoPort]);

                        if (this.TwoPortCalSubSet[CalNum.Cal2TwoPort].IsUsed)
                        {
                            SetNeededBitsSSLTForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal2TwoPort]);
                        }
                        break;
                    case CalType.LRL_One_Two:
                    case CalType.LRL_One_Three:
                    case CalType.LRL_One_Four:
                    case CalType.ESF_LRL_One_Two:
                        foreach (int j in portList)
                        {
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            // Only used ports get a response flag, read from their SSLT connector.
                            if (IsPortUsedInCal[(PortNumberEnum)j])
                            {
                                measurementNeededBitField[j].SetOn(GetProperResponseBit(ssltCal.PortConnectors[(PortNumberEnum)j].ResponseType));
                            }
                        }
                        break;
                    case CalType.MixedNNN:
                    case CalType.MixedNmNm:
                    case CalType.MixedNmN:
                    case CalType.ESF_Thru_One_Three:
                        // Transmission flags only for mixed types and ESF_Thru_One_Three.
                        SetTransmissionNeededBits();
                        break;
                    case CalType.LRL_Thru_One_Two:
                    case CalType.LRL_Thru_One_Three:
                        foreach (int j in portList)
                        {
                            // Invalid ports are skipped and the loop continues, so every valid
                            // listed port is flagged.
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) continue;
                            // As in the SOLX branch, all ports share the load type stored at
                            // CalNum index 0.
                            if (this.LoadTypeCollection[(CalNum)0].LoadType == LoadType.Fixed)
                            {
                                measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTFixLoad);
                            }
                            else
                            {
                                double freq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];
                                if (ssltCal.PortConnectors[(PortNumberEnum)j].CheckIfLoadReqdInSlidingLoad(freq))
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTSlidingWLoad);
                                }
                                else
                                {
                                    measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSLTSliding);
                                }
                            }
                        }

                        // Per-port flags are set before the transmission flags for the included
                        // paths.
                        SetTransmissionNeededBits();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the bit fields keep whatever was set before the exception.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsSSLT. ", ex);
            }
        }

        /// <summary>
        /// SSST counterpart of the two-port helper. There is no load-type choice, so the selected
        /// ports simply get SSST. SOLT flags both ports of the path, TRLLRL flags only its second
        /// port, and other types flag only its first port.
        /// </summary>
        private void SetNeededBitsSSSTForTwoPortCal(ITwoPortCalSubSet cal)
        {
            TransmissionPort transPortSelection = cal.PortSelection;

            PortNumberEnum firstPort = PortNumberEnum.instrPort1;
            PortNumberEnum secondPort = PortNumberEnum.instrPort2;

            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref firstPort, ref secondPort, transPortSelection);

            int firstPortInt = (int)firstPort;
            int secondPortInt = (int)secondPort;

            // Swapping in the second port makes the single SSST flag land on the path's second
            // port for TRLLRL.
            if (cal.CalType == TwoPortCalType.TRLLRL)
            {
                firstPortInt = (int)secondPort;
            }

            measurementNeededBitField[firstPortInt].SetOn(CalMeasurementBitField.Flag.SSST);

            if (cal.CalType == TwoPortCalType.SOLT)
            {
                measurementNeededBitField[secondPortInt].SetOn(CalMeasurementBitField.Flag.SSST);
            }
        }

        /// <summary>
        /// Fills the SSST flags for the given calibration type. The reflection standard does not
        /// depend on load type, so every reflection case sets the plain SSST flag, apart from the
        /// LRL types, which use each connector's response type.
        /// </summary>
        private void SetNeededBitsSSST(CalType type)
        {
            try
            {
                int portX = (int)CommonRFAccess.PortX;
                int portY = (int)CommonRFAccess.PortY;
                int portZ = (int)CommonRFAccess.PortZ;
                int portA = (int)CommonRFAccess.PortA;

                List<int> portList = CommonRFAccess.GetPortLists();

                measurementNeededBitField.ClearAllFields();
                transMeasurementNeededBitField.ClearAllFields();

                switch (type)
                {
                    case CalType.ESF_TwoFourPorts:
                    case CalType.SOL:
                    case CalType.TwoFourPorts:
                        foreach (int j in portList)
                        {
                            // Stops at the first invalid port. There is no used-in-cal check, so
                            // each port before that point gets SSST.
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSST);
                        }
                        break;
                    case CalType.SOLT_One_Two:
                    case CalType.SOLT_One_Three:
                    case CalType.SOLT_One_Four:
                    case CalType.CalKit:
                      
                        // Transmission flags first, then the reflection flags for Cal1TwoPort and,
                        // if used, Cal2TwoPort.
                        SetTransmissionNeededBits();
                        SetNeededBitsSSSTForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal1TwoPort]);

                        if (this.TwoPortCalSubSet[CalNum.Cal2TwoPort].IsUsed)
                        {
                            SetNeededBitsSSSTForTwoPortCal(this.TwoPortCalSubSet[CalNum.Cal2TwoPort]);
                        }
                        break;
                    case CalType.LRL_One_Two:
                    case CalType.LRL_One_Three:
                    case CalType.LRL_One_Four:
                    case CalType.ESF_LRL_One_Two:
                        foreach (int j in portList)
                        {
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) break;

                            // Only ports used in the calibration get a response flag, read from
                            // their SSST connector.
                            if (IsPortUsedInCal[(PortNumberEnum)j])
                            {
                                measurementNeededBitField[j].SetOn(GetProperResponseBit(ssstCal.PortConnectors[(PortNumberEnum)j].ResponseType));
                            }
                        }
                        break;
                    case CalType.MixedNNN:
                    case CalType.MixedNmNm:
                    case CalType.MixedNmN:
                    case CalType.ESF_Thru_One_Three:
                        // Transmission flags only for mixed types and ESF_Thru_One_Three.
                        SetTransmissionNeededBits();
                        break;
                    case CalType.LRL_Thru_One_Two:
                    case CalType.LRL_Thru_One_Three:
                        foreach (int j in portList)
                        {
                            // Skips invalid ports and keeps going, so every valid listed port gets
                            // SSST.
                            if (!HelperFunctions.IsPortValid((PortNumberEnum)j)) continue;

                            measurementNeededBitField[j].SetOn(CalMeasurementBitField.Flag.SSST);
                        }

                        // Transmission flags for the included paths are added after the per-port
                        // flags.
                        SetTransmissionNeededBits();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown; a partial set of flags can remain.
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator SetNeededBitsSSST. ", ex);
            }
        }
        /// <summary>
        /// Returns the instrument port shared by two transmission paths. The first port of calA is
        /// checked before its second port. If the paths share no port, or the mapping throws,
        /// instrPort1 is returned. For example, if calA resolves to ports 1 and 2 and calB to ports
        /// 2 and 3, AFirst matches neither of B's ports and ASecond, port 2, is returned.
        /// </summary>
        private PortNumberEnum GetThreePortTwoLRLSharedPorts(TransmissionPort calA,
            TransmissionPort calB)
        {
            PortNumberEnum item = PortNumberEnum.instrPort1;

            try
            {
                // Each pair is seeded with defaults and passed by ref so the helper can overwrite
                // it with the ports of its path.
                PortNumberEnum AFirst = PortNumberEnum.instrPort1;
                PortNumberEnum ASecond = PortNumberEnum.instrPort2;
                PortNumberEnum BFirst = PortNumberEnum.instrPort1;
                PortNumberEnum BSecond = PortNumberEnum.instrPort3;

                HelperFunctions.GetPortEnumPairFromTransmissionPort(ref AFirst, ref ASecond, calA);
                HelperFunctions.GetPortEnumPairFromTransmissionPort(ref BFirst, ref BSecond, calB);

                // If both of A's ports appeared in B, the first port would win because it is
                // tested first.
                if ((AFirst == BFirst) || (AFirst == BSecond))
                {
                    item = AFirst;
                }
                else if ((ASecond == BFirst) || (ASecond == BSecond))
                {
                    item = ASecond;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method still returns the instrPort1 default.
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetThreePortTwoLRLSharedPorts.", ex);
            }

            return item;
        }
    }
}
