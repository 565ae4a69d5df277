/*
 * Works out which response (S21, S31 and so on), numerator and denominator channels and driving
 * port each mixer measurement should use, and reads per-signal power and frequency settings from
 * XML. Each Reconfigure*Response method picks a set of measurements based on
 * DualSourceArchitecture. It asks a GetAppropriateResponseFor* helper to fill four ref values,
 * then stores them on the matching MixerWizardMeasurement through SetResponseInternal. Config1
 * routing takes the RF, IF and LO ports from configuration One and swaps RF and IF when
 * EnableUpConverter is set. The two XML readers walk the children of a signal section, write
 * recognised values onto an IMixerSignalSetup, and return false on unknown mode text or on any
 * exception.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// MixerWizard implements the IMixerWizard interface. The MixerWizard class models
    /// the CW Mixer measurement wizard. This is the root object of the CW Mixer object
    /// model.
    /// </summary>
    internal partial class MixerWizard : IMixerWizard, ISerializable
    {
        #region helper functions
        /// <summary>
        /// Returns S{argument}1: S21, S31 or S41 for Port2, Port3 or Port4. Port1, which cannot
        /// pair with itself, and any other value fall back to S21. All eight helpers here share
        /// this shape. Ref variants put the argument port first and the fixed port second, Driving
        /// variants do the reverse, and each defaults to the pair with the lowest other port.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort1Ref(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S21;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S21;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S31;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S41;
                    break;
                // Port1 reaches this branch, so the seeded S21 is returned for it.
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// Mirror of the Port1 Ref mapping, S1{argument}: Port3 gives S13 rather than S31. Port1
        /// itself and unlisted values get S12.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort1Driving(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S12;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S12;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S13;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S14;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S{argument}2: Port1 gives S12, Port3 S32 and Port4 S42. Port2 itself and unlisted values
        /// keep the seeded S12.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort2Ref(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S12;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S12;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S32;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S42;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S2{argument}: Port1 gives S21, Port3 S23 and Port4 S24. Port2 itself and unlisted values
        /// keep S21.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort2Driving(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S21;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S21;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S23;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S24;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S{argument}3: Port1 gives S13, Port2 S23 and Port4 S43. Port3 itself falls back to S13.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort3Ref(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S13;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S23;
                    break;
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S13;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S43;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S3{argument}: Port1 gives S31, Port2 S32 and Port4 S34. Port3 itself falls back to S31.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort3Driving(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S31;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S32;
                    break;
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S31;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    respEnum = MTEnum.ResponseEnum.S34;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S{argument}4: Port1 gives S14, Port2 S24 and Port3 S34. Port4 itself falls back to S14.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort4Ref(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S14;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S24;
                    break;
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S14;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S34;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }

        /// <summary>
        /// S4{argument}: Port1 gives S41, Port2 S42 and Port3 S43. Port4 itself falls back to S41.
        /// </summary>
        private static MTEnum.ResponseEnum GetAppropriateTransmissiveResponseWithPort4Driving(MTEnum.MixerPortSelection drivingPort)
        {
            var respEnum = MTEnum.ResponseEnum.S41;
            switch (drivingPort)
            {
                case MTEnum.MixerPortSelection.Port2:
                    respEnum = MTEnum.ResponseEnum.S42;
                    break;
                case MTEnum.MixerPortSelection.Port1:
                    respEnum = MTEnum.ResponseEnum.S41;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    respEnum = MTEnum.ResponseEnum.S43;
                    break;
                default:
                    break; // no change
            }
            return respEnum;
        }
        #endregion

        #region Config1 reconfigure related
        /// <summary>
        /// Fills resp, numer, denom and drivingPort for one Config1 measurement. With
        /// EnableUpConverter set, the ports are taken crosswise: RFPort holds the IF signal's port
        /// and IFPort the RF signal's. This lets the same per-measurement helpers serve both
        /// conversion directions. Measurement types with no case leave every ref value as the
        /// caller passed it.
        /// </summary>
        private void GetAppropriateResponseForConfig1(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            // These starting values are always overwritten by one of the two branches below, so
            // they never reach a helper.
            var IFPort = MTEnum.MixerPortSelection.Port2;
            var RFPort = MTEnum.MixerPortSelection.Port1;
            if (EnableUpConverter)
            {
                // Up-converter case: the IF signal's port plays the RF role, e.g. an IF signal on
                // Port2 makes RFPort Port2.
                RFPort = ConfigurationSelected[MTEnum.MixerConfigurationSel.One].IFSignal.Port;
                IFPort = ConfigurationSelected[MTEnum.MixerConfigurationSel.One].RFSignal.Port;
            }
            else
            {
                RFPort = ConfigurationSelected[MTEnum.MixerConfigurationSel.One].RFSignal.Port;
                IFPort = ConfigurationSelected[MTEnum.MixerConfigurationSel.One].IFSignal.Port;
            }

            switch (measurementType)
            {
                case MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch:
                    // Input match uses only the RF-role port, for both the reflection terms and
                    // the driving port.
                    GetAppropriateResponseForInputMatchConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_Isolation:
                    GetAppropriateResponseForIsolationMeasurementConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort, IFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwConversionGainLoss:
                    // Forward conversion gain/loss and the isolation cases below get both RF-role
                    // and IF-role ports, in that order.
                    GetAppropriateResponseForConversionGainLossFowardConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort, IFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_OutputMatch:
                    GetAppropriateResponseForOutputMatchConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort, IFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReversIsolationConfigOuputToInputMatch:
                    GetAppropriateResponseForIsolationOutputToInputConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort, IFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReverConversionGainLoss:
                    // Reverse conversion gain/loss uses a helper without the Config1 suffix, with
                    // the same arguments as its neighbours.
                    GetAppropriateResponseForConversionGainLossReverse(ref resp, ref numer, ref denom, ref drivingPort, RFPort, IFPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint:
                    // Only the forward IP point needs the LO port, read through the
                    // IMixerSignalSetup view of LOSignal. It is passed with the RF-role port to
                    // the LO-to-input helper.
                    var LOPort = ((IMixerSignalSetup)ConfigurationSelected[MTEnum.MixerConfigurationSel.One].LOSignal).Port;
                    GetAppropriateResponseForIsolatLOToInputConfig1(ref resp, ref numer, ref denom, ref drivingPort, RFPort, LOPort);
                    break;
                // Unlisted types write nothing, so a caller that reuses the ref values across
                // measurements passes the previous result on.
                default:
                    break;
            }
        }

        /// <summary>
        /// Output match takes the reflection terms at sPort (the IF-role port, as called from
        /// GetAppropriateResponseForConfig1) and the driving port from dPort (the RF-role port).
        /// Under DualSourceArchitecture nothing is written, so the ref values keep whatever they
        /// held on entry.
        /// </summary>
        private void GetAppropriateResponseForOutputMatchConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection dPort, MTEnum.MixerPortSelection sPort)
        {
            if (!DualSourceArchitecture)
            {
                GetAppropriateReflectiveTerms(ref resp, ref numer, ref denom, sPort);
                drivingPort = GetAppropriatePortNumberEnumGivenMixerPortSelection(dPort);
            }
        }

        /// <summary>
        /// Input match measures reflection and drives at the same port, dPort, which is the RF-role
        /// port passed in by GetAppropriateResponseForConfig1.
        /// </summary>
        private static void GetAppropriateResponseForInputMatchConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection dPort)
        {
            GetAppropriateReflectiveTerms(ref resp, ref numer, ref denom, dPort);
            drivingPort = GetAppropriatePortNumberEnumGivenMixerPortSelection(dPort);
        }

        /// <summary>
        /// Recomputes and stores the response of every Config1 measurement. The four locals are
        /// shared across the loop, so each helper sees the previous measurement's values, and any
        /// field a helper leaves alone is carried into the next SetResponseInternal call. The first
        /// measurement starts from None, CHANNEL_1 over CHANNEL_2, port One. The loops step the
        /// enum by its numeric value, so they visit every value between the bounds.
        /// </summary>
        internal void ReconfigureConfig1Response()
        {
            var resp = MTEnum.ResponseEnum.None;
            var drivingPort = MTEnum.PortNumberEnum.One;
            var numer = MTEnum.ParamDefEnum.CHANNEL_1;
            var denom = MTEnum.ParamDefEnum.CHANNEL_2;
            if (DualSourceArchitecture)
            {
                var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch;
                // Dual source covers InputMatch through FwConversionGainLoss in enum order. The
                // remaining Config1 types are handled by the Config2 reconfigure in this
                // architecture.
                for (measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_FwConversionGainLoss; measurementType++)
                {
                    GetAppropriateResponseForConfig1(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
                }
                // FwIPOint is added after the loop. Through GetAppropriateResponseForConfig1 it is
                // routed to the LO-port helper, and it reuses the locals left by the last loop
                // pass.
                measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint;
                GetAppropriateResponseForConfig1(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
            }
            else
            {
                // Single source runs the wider range up to ReverConversionGainLoss and leaves
                // FwIPOint to ReconfigureConfig3Response.
                for (var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_ReverConversionGainLoss; measurementType++)
                {
                    GetAppropriateResponseForConfig1(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
                }
            }
        }
        #endregion

        #region Config2 reconfigure related
        /// <summary>
        /// Config2 counterpart of ReconfigureConfig1Response with the same starting values and the
        /// same carry-over of ref locals. Dual source sets reverse isolation, output match and
        /// reverse conversion gain/loss one at a time, in that order, through
        /// GetAppropriateResponseForConfig2. Single source loops over the LO leakage range instead.
        /// </summary>
        internal void ReconfigureConfig2Response()
        {
            var resp = MTEnum.ResponseEnum.None;
            var drivingPort = MTEnum.PortNumberEnum.One;
            var numer = MTEnum.ParamDefEnum.CHANNEL_1;
            var denom = MTEnum.ParamDefEnum.CHANNEL_2;
            if (DualSourceArchitecture)
            {
                var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_ReversIsolationConfigOuputToInputMatch;
                GetAppropriateResponseForConfig2(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);

                measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_OutputMatch;
                GetAppropriateResponseForConfig2(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);

                measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_ReverConversionGainLoss;
                GetAppropriateResponseForConfig2(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
            }
            else
            {
                // The loop runs from LoPowerToRFLeakage up to LoPowerToIFLeakage by numeric value.
                // If the RF member's value were higher, the loop body would not run at all.
                for (var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToRFLeakage; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToIFLeakage; measurementType++)
                {
                    GetAppropriateResponseForConfig2(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
                }
            }
        }
        #endregion

        #region Config3 reconfigure related
        /// <summary>
        /// Config3 counterpart: dual source sets LO-to-IF leakage and then LO-to-RF leakage; single
        /// source sets only FwIPOint. Both paths use GetAppropriateResponseForConfig3 and the same
        /// starting values as the other Reconfigure methods.
        /// </summary>
        internal void ReconfigureConfig3Response()
        {
            var resp = MTEnum.ResponseEnum.None;
            var drivingPort = MTEnum.PortNumberEnum.One;
            var numer = MTEnum.ParamDefEnum.CHANNEL_1;
            var denom = MTEnum.ParamDefEnum.CHANNEL_2;
            if (DualSourceArchitecture)
            {
                // In dual source the LO leakage measurements belong to Config3, while single
                // source assigns them in ReconfigureConfig2Response.
                var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToIFLeakage;
                GetAppropriateResponseForConfig3(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);

                measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToRFLeakage;
                GetAppropriateResponseForConfig3(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
            }
            else
            {
                // Both bounds are FwIPOint, so this loop runs exactly once.
                for (var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint; measurementType++)
                {
                    GetAppropriateResponseForConfig3(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
                }
            }
        }
        #endregion

        #region Config1 PowerSweep reconfigure related
        /// <summary>
        /// The Config1 power sweep has only the input impedance measurement. Both loop bounds are
        /// MeasIndex_InputImpedance, so the body runs once with the starting values.
        /// </summary>
        internal void ReconfigureConfig1PwrSweepResponse()
        {
            var resp = MTEnum.ResponseEnum.None;
            var drivingPort = MTEnum.PortNumberEnum.One;
            var numer = MTEnum.ParamDefEnum.CHANNEL_1;
            var denom = MTEnum.ParamDefEnum.CHANNEL_2;
            var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_InputImpedance;
            for (measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_InputImpedance; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_InputImpedance; measurementType++)
            {
                GetAppropriateResponseForConfig1PwrSwp(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
            }
        }
        #endregion

        #region Config2 PowerSweep reconfigure related
        /// <summary>
        /// The Config2 power sweep has only the output impedance measurement. The loop has equal
        /// bounds and runs once through GetAppropriateResponseForConfig2PwrSwp.
        /// </summary>
        internal void ReconfigureConfig2PwrSweepResponse()
        {
            var resp = MTEnum.ResponseEnum.None;
            var drivingPort = MTEnum.PortNumberEnum.One;
            var numer = MTEnum.ParamDefEnum.CHANNEL_1;
            var denom = MTEnum.ParamDefEnum.CHANNEL_2;
            var measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_OutputImpedance;
            for (measurementType = MTEnum.MixerMeasurementEnum.MeasIndex_OutputImpedance; measurementType <= MTEnum.MixerMeasurementEnum.MeasIndex_OutputImpedance; measurementType++)
            {
                GetAppropriateResponseForConfig2PwrSwp(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                ((MixerWizardMeasurement)MeasurementSelected[measurementType]).SetResponseInternal(resp, numer, denom, drivingPort);
            }
        }
        #endregion

        #region Response and SParamNetwork accessor
        /// <summary>
        /// Computes the response for one measurement without storing it, routing by the grouping
        /// the single-source Reconfigure methods use. Match, isolation and conversion types go to
        /// Config1, LO leakage to Config2, FwIPOint to Config3, and the impedance types to the
        /// power-sweep helpers. The routing here does not depend on DualSourceArchitecture. A type
        /// with no case leaves every ref value unchanged.
        /// </summary>
        internal void GetAppropriateResponse(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            switch (measurementType)
            {
                // Default is written first but only matches unlisted values, because case order
                // does not affect matching in C#.
                default:
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_Isolation:
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwConversionGainLoss:
                case MTEnum.MixerMeasurementEnum.MeasIndex_OutputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReversIsolationConfigOuputToInputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReverConversionGainLoss:
                    GetAppropriateResponseForConfig1(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToRFLeakage:
                case MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToIFLeakage:
                    GetAppropriateResponseForConfig2(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint:
                    GetAppropriateResponseForConfig3(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_InputImpedance:
                    GetAppropriateResponseForConfig1PwrSwp(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_OutputImpedance:
                    GetAppropriateResponseForConfig2PwrSwp(measurementType, ref resp, ref numer, ref denom, ref drivingPort);
                    break;
            }
        }
        #endregion

        #region ReadSignalPowerDetail and ReadSignalFreqDetail
        /// <summary>
        /// Reads the child elements of a signal's power section from r and writes them onto signal.
        /// r is expected to sit just before or on the section's start tag. Plain and _DS element
        /// names feed the same properties. Returns false when a mode text is not CW, Swept or None,
        /// or when an exception occurs, which is logged. Values written before that point stay on
        /// signal.
        /// </summary>
        private bool ReadSignalPowerDetail(XmlReader r, IMixerSignalSetup signal)
        {
            var retStat = true;
            var rType = string.Empty;
            var isEnd = false;
            var strData = "";

            try
            {
                // Each pass reads one node. Text, whitespace and comment nodes match no case and
                // are passed over.
                while (!isEnd)
                {
                    // ReadElementContentAs* below consume an element through its end tag, so a
                    // value element's own end tag never reaches the EndElement case. The first end
                    // tag this Read lands on, normally the one closing the section, stops the
                    // loop.
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            rType = r.Name;
                            switch (rType)
                            {
                                case "Mode":
                                case "Mode_DS":
                                    var powerMode = MTEnum.MixerMode.CW;
                                    strData = r.ReadElementContentAsString();
                                    // CompareTo is case-sensitive, so the text must spell the enum
                                    // name as written. For example "Swept" matches, while "swept"
                                    // falls through to the else and turns retStat false.
                                    if (strData.CompareTo(MTEnum.MixerMode.CW.ToString()) == 0)
                                    {
                                        powerMode = MTEnum.MixerMode.CW;
                                        // Once an earlier mode text has failed, later Mode and
                                        // AutoMode values are no longer applied. The loop still
                                        // reads on, and the power values below are still written.
                                        if (retStat)
                                        {
                                            signal.PowerMixerMode = powerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.Swept.ToString()) == 0)
                                    {
                                        powerMode = MTEnum.MixerMode.Swept;
                                        if (retStat)
                                        {
                                            signal.PowerMixerMode = powerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.None.ToString()) == 0)
                                    {
                                        powerMode = MTEnum.MixerMode.None;
                                        if (retStat)
                                        {
                                            signal.PowerMixerMode = powerMode;
                                        }
                                    }
                                    else
                                        retStat = false;
                                    break;
                                // Same three-way parse as Mode, written to PowerAutoMixerMode
                                // instead of PowerMixerMode.
                                case "AutoMode":
                                case "AutoMode_DS":
                                    var autoPowerMode = MTEnum.MixerMode.CW;
                                    strData = r.ReadElementContentAsString();
                                    if (strData.CompareTo(MTEnum.MixerMode.CW.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.CW;
                                        if (retStat)
                                        {
                                            signal.PowerAutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.Swept.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.Swept;
                                        if (retStat)
                                        {
                                            signal.PowerAutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.None.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.None;
                                        if (retStat)
                                        {
                                            signal.PowerAutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else
                                        retStat = false;
                                    break;
                                case "StartPwr":
                                case "StartPwr_DS":
                                    // Parsed as float. Text that does not convert throws, which
                                    // the catch below turns into a false result; earlier fields
                                    // stay set.
                                    signal.StartPwr = r.ReadElementContentAsFloat();
                                    break;
                                case "StopPwr":
                                case "StopPwr_DS":
                                    signal.StopPwr = r.ReadElementContentAsFloat();
                                    break;
                                case "CwPwr":
                                case "CwPwr_DS":
                                    signal.CwPower = r.ReadElementContentAsFloat();
                                    break;
                                // Other element names are not consumed here, so the next Read
                                // steps into them node by node.
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // Reaching any end tag here ends the read of the power section.
                            isEnd = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a number conversion error, yields false after logging.
                // The reader is left wherever the exception stopped it.
                retStat = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadSignalPowerDetail of MixerWizard.cs", ex);
            }
            return retStat;
        }

        /// <summary>
        /// Frequency counterpart of ReadSignalPowerDetail, with the same loop, stop rule and
        /// failure handling. It writes MixerMode and AutoMixerMode instead of the power modes, and
        /// reads start, stop and CW frequencies as double rather than float.
        /// </summary>
        private bool ReadSignalFreqDetail(XmlReader r, IMixerSignalSetup signal)
        {
            var retStat = true;
            var rType = String.Empty;
            var flag = false;
            var autoPowerMode = MTEnum.MixerMode.CW;
            var strData = String.Empty;

            try
            {
                while (!flag)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            rType = r.Name;
                            switch (rType)
                            {
                                case "Mode":
                                case "Mode_DS":
                                    var mode = MTEnum.MixerMode.CW;
                                    strData = r.ReadElementContentAsString();
                                    // Same exact, case-sensitive match as in the power reader.
                                    // Unknown text sets retStat false and blocks every later mode
                                    // assignment in this call.
                                    if (strData.CompareTo(MTEnum.MixerMode.CW.ToString()) == 0)
                                    {
                                        mode = MTEnum.MixerMode.CW;
                                        if (retStat)
                                        {
                                            signal.MixerMode = mode;
                                        }

                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.Swept.ToString()) == 0)
                                    {
                                        mode = MTEnum.MixerMode.Swept;
                                        if (retStat)
                                        {
                                            signal.MixerMode = mode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.None.ToString()) == 0)
                                    {
                                        mode = MTEnum.MixerMode.None;
                                        if (retStat)
                                        {
                                            signal.MixerMode = mode;
                                        }
                                    }
                                    else
                                        retStat = false;
                                    break;
                                case "AutoMode":
                                case "AutoMode_DS":
                                    // AutoMode parsing reuses the method-level autoPowerMode
                                    // local, so no value outlives a single element.
                                    strData = r.ReadElementContentAsString();
                                    if (strData.CompareTo(MTEnum.MixerMode.CW.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.CW;
                                        if (retStat)
                                        {
                                            signal.AutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.Swept.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.Swept;
                                        if (retStat)
                                        {
                                            signal.AutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else if (strData.CompareTo(MTEnum.MixerMode.None.ToString()) == 0)
                                    {
                                        autoPowerMode = MTEnum.MixerMode.None;
                                        if (retStat)
                                        {
                                            signal.AutoMixerMode = autoPowerMode;
                                        }
                                    }
                                    else
                                        retStat = false;
                                    break;
                                case "StartFreq":
                                case "StartFreq_DS":
                                    // Read as double. A value that cannot be converted throws and
                                    // is caught below, leaving fields already set in place.
                                    signal.StartFreq = r.ReadElementContentAsDouble();
                                    break;
                                case "StopFreq":
                                case "StopFreq_DS":
                                    signal.StopFreq = r.ReadElementContentAsDouble();
                                    break;
                                case "CwFreq":
                                case "CwFreq_DS":
                                    signal.CWFreq = r.ReadElementContentAsDouble();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // The first end tag reached ends the read, as in
                            // ReadSignalPowerDetail.
                            flag = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs through the event-log wrapper and reports failure. Fields already written
                // to signal are not rolled back.
                retStat = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadSignalFreqDetail of MixerWizard.cs", ex);
            }
            return retStat;
        }
        #endregion
    }
}
