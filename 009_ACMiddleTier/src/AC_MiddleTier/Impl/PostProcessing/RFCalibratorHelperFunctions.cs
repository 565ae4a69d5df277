using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Static checks shared by the RF calibrator, the cal classes and the cal options (hybrid
    /// cal, network extraction): which cal types need a thru, whether two saved cals agree on
    /// frequencies and ports, and the loading of the saved calibrator and receiver cal files.
    /// </summary>
    internal static class RFCalibratorHelper
    {
        /// <summary>
        /// True for the cal types that are built on a transmission (thru or reciprocal) standard;
        /// the one-port and reflection-only types need none.
        /// </summary>
        internal static bool RequireThruRecip(CalType type)
        {
            switch (type)
            {
                case CalType.FullTwoPort:
                case CalType.OnePathTwoPortFoward:
                case CalType.OnePathTwoPortReverse:
                case CalType.TFRFowardPath:
                case CalType.TFRReversePath:
                case CalType.TRFBothPaths:
                case CalType.ResponseTwoPort:
                case CalType.FullThreePort:
                case CalType.TwoPathThreePort:
                case CalType.FullFourPort:
                case CalType.FullTwoPortQuad:
                case CalType.TFRQuad:
                case CalType.TwoPort:
                case CalType.ThreePort:
                case CalType.FourPort:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the full (all error terms) multi-port cal types.
        /// </summary>
        internal static bool IsFullTermCal(CalType type)
        {
            switch (type)
            {
                case CalType.FullTwoPort:
                case CalType.FullThreePort:
                case CalType.FullFourPort:
                case CalType.FullTwoPortQuad:
                case CalType.TwoPort:
                case CalType.ThreePort:
                case CalType.FourPort:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the two coefficient sets are missing or were not taken at the same frequencies.
        /// </summary>
        internal static bool IsInvalidFreq(IRFCalCoefficientCollection calA, IRFCalCoefficientCollection calB)
        {
            if (calA == null || calB == null || calA.FrequencyList == null || calB.FrequencyList == null)
            {
                return true;
            }
            if (calA.FrequencyList.Count != calB.FrequencyList.Count)
            {
                return true;
            }
            for (int i = 0; i < calA.FrequencyList.Count; i++)
            {
                if (calA.FrequencyList[i] != calB.FrequencyList[i])
                {
                    return true;
                }
            }
            return false;
        }

        internal static bool IsInvalidFreq(IRFCalCoefficientCollection calA, IRFCalCoefficientCollection calB, IRFCalCoefficientCollection calC)
        {
            return IsInvalidFreq(calA, calB) || IsInvalidFreq(calA, calC);
        }

        internal static bool IsInvalidFreq(List<IRFCalCoefficientCollection> coeffs)
        {
            if (coeffs == null || coeffs.Count == 0)
            {
                return true;
            }
            for (int i = 1; i < coeffs.Count; i++)
            {
                if (IsInvalidFreq(coeffs[0], coeffs[i]))
                {
                    return true;
                }
            }
            return coeffs[0] == null;
        }

        internal static bool CheckFileExist(string pathName)
        {
            return SerializerDeserializerFilesHandler.CheckFileExist(pathName);
        }

        internal static RFCalibrator GetRFCalibrator(string pathName)
        {
            return SerializerDeserializerFilesHandler.GetRFCalibrator(pathName);
        }

        internal static RcvrCalModule GetRcvrCalModule(string pathName)
        {
            BinarySerializer<RcvrCalModule> rcSerializer = new BinarySerializer<RcvrCalModule>(pathName);
            return rcSerializer.FromStream(pathName);
        }

        /// <summary>
        /// A saved cal whose ports go beyond port 2 cannot be used when this instrument has no
        /// external ports test set.
        /// </summary>
        internal static bool IsIncompatiblePortsInFile(RFCalibrator cal)
        {
            return IsIncompatiblePortsInFile(cal, SystemControl.Instance.Configuration);
        }

        /// <summary>As above, against the given system configuration.</summary>
        internal static bool IsIncompatiblePortsInFile(RFCalibrator cal, ISystemConfiguration config)
        {
            if (cal == null)
            {
                return true;
            }
            if (config.IsExternalPortsTestSetOn)
            {
                return false;
            }
            PortNumberEnum pX = PortNumberEnum.None;
            PortNumberEnum pY = PortNumberEnum.None;
            HelperFunctions.GetPortEnumPairFromCalPort(ref pX, ref pY, cal.PortSelection);
            return pX == PortNumberEnum.Port3 || pX == PortNumberEnum.Port4 ||
                   pY == PortNumberEnum.Port3 || pY == PortNumberEnum.Port4;
        }

        /// <summary>
        /// True when both cals were taken on the selected port alone; the port is then returned in
        /// rtnPort.
        /// </summary>
        internal static bool ValidateSelectedPort(IRFCalibrator calA, IRFCalibrator calB, PortNumberEnum selectedPort, ref PortNumberEnum rtnPort)
        {
            if (calA == null || calB == null)
            {
                return false;
            }
            CalPort port;
            switch (selectedPort)
            {
                case PortNumberEnum.Port1:
                    port = CalPort.Port1;
                    rtnPort = PortNumberEnum.Port1;
                    break;
                case PortNumberEnum.Port2:
                    port = CalPort.Port2;
                    rtnPort = PortNumberEnum.Port2;
                    break;
                case PortNumberEnum.Port3:
                    port = CalPort.Port3;
                    rtnPort = PortNumberEnum.Port3;
                    break;
                case PortNumberEnum.Port4:
                    port = CalPort.Port4;
                    rtnPort = PortNumberEnum.Port4;
                    break;
                default:
                    return false;
            }
            return calA.PortSelection == port && calB.PortSelection == port;
        }
    }
}
