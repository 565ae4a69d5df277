using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ratio each mixer measurement is taken as, from the ports its configuration assigns to
    /// the RF, IF and LO signals: a match is the reflection at a port (its test receiver over its
    /// reference receiver, driven from that port); an isolation, leakage or conversion is the
    /// transmission from the driven port to the receiving port (the receiving port's test
    /// receiver over the driven port's reference receiver). In up-converter mode the IF signal is
    /// the mixer's input, so RF and IF change roles, as in configuration one.
    /// </summary>
    internal partial class MixerWizard
    {
        #region Config1 measurements
        private void GetAppropriateResponseForIsolationMeasurementConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection ifPort)
        {
            GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, rfPort, ifPort);
        }

        private void GetAppropriateResponseForConversionGainLossFowardConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection ifPort)
        {
            GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, rfPort, ifPort);
        }

        private void GetAppropriateResponseForIsolationOutputToInputConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection ifPort)
        {
            GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, ifPort, rfPort);
        }

        private void GetAppropriateResponseForConversionGainLossReverse(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection ifPort)
        {
            GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, ifPort, rfPort);
        }

        private void GetAppropriateResponseForIsolatLOToInputConfig1(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection loPort)
        {
            GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, loPort, rfPort);
        }
        #endregion

        #region Config2, Config3 and power sweep measurements
        /// <summary>
        /// Configuration two: with dual sources the reverse measurements (output to input
        /// isolation, output match, reverse conversion), else the LO leakages to RF and IF.
        /// </summary>
        private void GetAppropriateResponseForConfig2(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            MTEnum.MixerPortSelection rfPort, ifPort, loPort;
            GetConfigurationPorts(MTEnum.MixerConfigurationSel.Config2FreqSweep, out rfPort, out ifPort, out loPort);
            GetAppropriateResponseForConfiguration(measurementType, rfPort, ifPort, loPort, ref resp, ref numer, ref denom, ref drivingPort);
        }

        /// <summary>Configuration three: the LO leakages with dual sources, else the LO to input isolation.</summary>
        private void GetAppropriateResponseForConfig3(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            MTEnum.MixerPortSelection rfPort, ifPort, loPort;
            GetConfigurationPorts(MTEnum.MixerConfigurationSel.Config3FreqSweep, out rfPort, out ifPort, out loPort);
            GetAppropriateResponseForConfiguration(measurementType, rfPort, ifPort, loPort, ref resp, ref numer, ref denom, ref drivingPort);
        }

        /// <summary>Input impedance in the power sweep of configuration one: the match at the input.</summary>
        private void GetAppropriateResponseForConfig1PwrSwp(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            MTEnum.MixerPortSelection rfPort, ifPort, loPort;
            GetConfigurationPorts(MTEnum.MixerConfigurationSel.Config1PwrSweep, out rfPort, out ifPort, out loPort);
            GetAppropriateResponseForConfiguration(measurementType, rfPort, ifPort, loPort, ref resp, ref numer, ref denom, ref drivingPort);
        }

        /// <summary>Output impedance in the power sweep of configuration two: the match at the output.</summary>
        private void GetAppropriateResponseForConfig2PwrSwp(MTEnum.MixerMeasurementEnum measurementType, ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            MTEnum.MixerPortSelection rfPort, ifPort, loPort;
            GetConfigurationPorts(MTEnum.MixerConfigurationSel.Config2PwrSweep, out rfPort, out ifPort, out loPort);
            GetAppropriateResponseForConfiguration(measurementType, rfPort, ifPort, loPort, ref resp, ref numer, ref denom, ref drivingPort);
        }

        /// <summary>Measurement types not listed leave the four ref values as they are.</summary>
        private static void GetAppropriateResponseForConfiguration(MTEnum.MixerMeasurementEnum measurementType,
            MTEnum.MixerPortSelection rfPort, MTEnum.MixerPortSelection ifPort, MTEnum.MixerPortSelection loPort,
            ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer, ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort)
        {
            switch (measurementType)
            {
                case MTEnum.MixerMeasurementEnum.MeasIndex_InputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_InputImpedance:
                    GetAppropriateReflectionResponse(ref resp, ref numer, ref denom, ref drivingPort, rfPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_OutputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_OutputImpedance:
                    GetAppropriateReflectionResponse(ref resp, ref numer, ref denom, ref drivingPort, ifPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_Isolation:
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwConversionGainLoss:
                    GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, rfPort, ifPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReversIsolationConfigOuputToInputMatch:
                case MTEnum.MixerMeasurementEnum.MeasIndex_ReverConversionGainLoss:
                    GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, ifPort, rfPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToRFLeakage:
                case MTEnum.MixerMeasurementEnum.MeasIndex_FwIPOint:
                    GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, loPort, rfPort);
                    break;
                case MTEnum.MixerMeasurementEnum.MeasIndex_LoPowerToIFLeakage:
                    GetAppropriateTransmissionResponse(ref resp, ref numer, ref denom, ref drivingPort, loPort, ifPort);
                    break;
                default:
                    break;
            }
        }

        /// <summary>The input (RF), output (IF) and LO ports of a configuration, swapped for an up-converter.</summary>
        private void GetConfigurationPorts(MTEnum.MixerConfigurationSel configuration, out MTEnum.MixerPortSelection rfPort,
            out MTEnum.MixerPortSelection ifPort, out MTEnum.MixerPortSelection loPort)
        {
            if (EnableUpConverter)
            {
                rfPort = ConfigurationSelected[configuration].IFSignal.Port;
                ifPort = ConfigurationSelected[configuration].RFSignal.Port;
            }
            else
            {
                rfPort = ConfigurationSelected[configuration].RFSignal.Port;
                ifPort = ConfigurationSelected[configuration].IFSignal.Port;
            }
            loPort = ((IMixerSignalSetup)ConfigurationSelected[configuration].LOSignal).Port;
        }
        #endregion

        #region terms
        /// <summary>Reflection at sPort: Skk, its test receiver over its reference receiver.</summary>
        private static void GetAppropriateReflectiveTerms(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer,
            ref MTEnum.ParamDefEnum denom, MTEnum.MixerPortSelection sPort)
        {
            int k = (int)GetAppropriatePortNumberEnumGivenMixerPortSelection(sPort);
            numer = TestReceiver(k);
            denom = ReferenceReceiver(k);
            resp = SParameterResponse(k, k, resp);
        }

        /// <summary>Transmission from dPort to rPort: Srd, rPort's test receiver over dPort's reference receiver.</summary>
        private static void GetAppropriateTransmissionResponse(ref MTEnum.ResponseEnum resp, ref MTEnum.ParamDefEnum numer,
            ref MTEnum.ParamDefEnum denom, ref MTEnum.PortNumberEnum drivingPort, MTEnum.MixerPortSelection dPort, MTEnum.MixerPortSelection rPort)
        {
            MTEnum.PortNumberEnum driving = GetAppropriatePortNumberEnumGivenMixerPortSelection(dPort);
            int r = (int)GetAppropriatePortNumberEnumGivenMixerPortSelection(rPort);
            int d = (int)driving;
            numer = TestReceiver(r);
            denom = ReferenceReceiver(d);
            resp = SParameterResponse(r, d, resp);
            drivingPort = driving;
        }

        private static MTEnum.ParamDefEnum TestReceiver(int port)
        {
            return (MTEnum.ParamDefEnum)((int)MTEnum.ParamDefEnum.B1 << port);
        }

        private static MTEnum.ParamDefEnum ReferenceReceiver(int port)
        {
            return (MTEnum.ParamDefEnum)((int)MTEnum.ParamDefEnum.A1 << port);
        }

        /// <summary>The S-parameter response Sij (ports from 0); the current one if there is none of that name.</summary>
        private static MTEnum.ResponseEnum SParameterResponse(int i, int j, MTEnum.ResponseEnum current)
        {
            MTEnum.ResponseEnum result;
            if (Enum.TryParse("S" + (i + 1) + (j + 1), out result))
                return result;
            return current;
        }
        #endregion
    }
}
