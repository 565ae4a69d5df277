/*
 * Reads and writes RF calibration, noise figure, sweep, eye diagram and mTRL settings for the
 * SYSVars partial class by walking object chains reached through svs_rfcalibratorptr,
 * svs_channelptr, svs_traceptr and related accessors. The LRL/LRM match accessors all share one
 * guard and one index path into MatchModel.Matches. The noise figure helpers turn a trace number
 * or receiver channel into the port, receiver field or file path to use. The sweep point setters
 * write a count and then flush any pending equation editor warning to the log. The eye diagram and
 * mTRL helpers choose between the edit copy and the live eye parameters, and load, save or measure
 * mTRL kit data.
 */
using System;
using System.Linq;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;
using BrireZo;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.IO;
using System.Runtime.CompilerServices;


#region Module code

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region Public Methods

        /// <summary>
        /// Sets the C2 coefficient of one LRL/LRM match model. marker is cast to CalNum to pick the
        /// subset, trace - 1 is cast to LRXDevicesNum to pick the device, so trace is one-based.
        /// The zero-based port goes with channel and marker through svs_convlrlport, whose result
        /// indexes Matches. When svs_CheckValidLRLMatchDevice returns false, nothing is written.
        /// </summary>
        public void svs_set_LRLMatchCapacitance2(int channel, int marker, int trace, int port, double value)
        {
            // The text passed here names the parameter for the check; each accessor pair passes
            // its own label, and the setter and getter of a pair pass the same one.
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C2 Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance2 = value;
        }

        /// <summary>
        /// Reads the same C2 coefficient along the same index path as the setter.
        /// </summary>
        public double svs_get_LRLMatchCapacitance2(int channel, int marker, int trace, int port)
        {
            // Stays 0 when the device check fails, so callers cannot tell a rejected device from a
            // stored zero.
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C2 Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance2;
            return value;
        }

        /// <summary>
        /// Same pattern as C2, for the C3 coefficient field.
        /// </summary>
        public void svs_set_LRLMatchCapacitance3(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C3 Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance3 = value;
        }

        public double svs_get_LRLMatchCapacitance3(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C3 Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance3;
            return value;
        }

        /// <summary>
        /// Writes Inductance0. Its check label reads "Inductance Coefficient", not "L0", unlike the
        /// L1 to L3 accessors below.
        /// </summary>
        public void svs_set_LRLMatchInductanceL0(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Inductance Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance0 = value;
        }

        /// <summary>
        /// Returns Inductance0, or 0 when svs_CheckValidLRLMatchDevice rejects the trace.
        /// </summary>
        public double svs_get_LRLMatchInductanceL0(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Inductance Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance0;
            return value;
        }

        /// <summary>
        /// Same guarded path as the capacitance accessors, for Inductance1.
        /// </summary>
        public void svs_set_LRLMatchInductanceL1(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L1 Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance1 = value;
        }

        public double svs_get_LRLMatchInductanceL1(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L1 Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance1;
            return value;
        }

        /// <summary>
        /// Same guarded path, for Inductance2.
        /// </summary>
        public void svs_set_LRLMatchInductanceL2(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L2 Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance2 = value;
        }

        public double svs_get_LRLMatchInductanceL2(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L2 Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance2;
            return value;
        }

        /// <summary>
        /// Same guarded path, for Inductance3.
        /// </summary>
        public void svs_set_LRLMatchInductanceL3(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L3 Coefficient"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance3 = value;
        }

        public double svs_get_LRLMatchInductanceL3(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match L3 Coefficient"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Inductance3;
            return value;
        }

        /// <summary>
        /// Writes the LineImped field of the selected match, after the same device check.
        /// </summary>
        public void svs_set_LRLMatchZ0(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Impedance"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].LineImped = value;
        }

        /// <summary>
        /// Reads LineImped, returning 0 when the device check fails.
        /// </summary>
        public double svs_get_LRLMatchZ0(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Impedance"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].LineImped;
            return value;
        }

        /// <summary>
        /// Writes the Resistance field of the selected match, after the same device check.
        /// </summary>
        public void svs_set_LRLMatchR(int channel, int marker, int trace, int port, double value)
        {
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Resistance"))
                svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Resistance = value;
        }

        /// <summary>
        /// Reads Resistance, returning 0 when the device check fails.
        /// </summary>
        public double svs_get_LRLMatchR(int channel, int marker, int trace, int port)
        {
            double value = 0;
            if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Resistance"))
                value = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].LRXDevice[(LRXDevicesNum)(trace - 1)].MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Resistance;
            return value;
        }
        #endregion

        #region RF Component Private Methods
        /// <summary>
        /// Turns a receiver cal offset on or off for the active noise figure's device
        /// characterization. Trace 1 sets the B2 flag, and every other trace value, including 0 or
        /// 2, sets the B1 flag.
        /// </summary>
        private void svs_SetDiffNFReceiverCalOffsetState(int channel, int trace, bool value)
        {
            if (trace == 1)
                svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB2On = value;
            else
                svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB1On = value;
        }

        /// <summary>
        /// Reads the flag the setter writes, with the same mapping: trace 1 reads B2, any other
        /// trace reads B1.
        /// </summary>
        private bool svs_GetDiffNFReceiverCalOffsetState(int channel, int trace)
        {
            bool state;
            if (trace == 1)
                state = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB2On;
            else
                state = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB1On;

            return state;
        }

        /// <summary>
        /// Stores a network file path for the 2-port differential noise figure DUT. The receiver
        /// channel comes from the DUT's DeviceCharacterization, not from a trace argument.
        /// ChamberEmbed picks an embed path and any other EmbedType picks a network path. Receiver1
        /// uses the StrNoiseFigure... field and any other receiver uses the VNAB1 field.
        /// </summary>
        private void svs_Set2PortDiffNFNWExtractionFile(int channel, EmbedType embedType, string value)
        {
            // Read first, so the same receiver choice steers both branches below.
            DiffNoiseFigureRcvrChannelEnum channelNum = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization.ReceiverChannel;
            if (embedType == EmbedType.ChamberEmbed)
            {
                if (channelNum == DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureEmbedNetworkPath = value;
                else
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.EmbedNetworkVNAB1Path = value;
            }
            else
            {
                if (channelNum == DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureNetworkPath = value;
                else
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.NetworkVNAB1Path = value;
            }

        }

        /// <summary>
        /// Returns the path field that svs_Set2PortDiffNFNWExtractionFile would write for the
        /// current receiver channel and embed type.
        /// </summary>
        private string svs_Get2PortDiffNFNWExtractionFile(int channel, EmbedType embedType)
        {
            DiffNoiseFigureRcvrChannelEnum channelNum = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization.ReceiverChannel;
            if (embedType == EmbedType.ChamberEmbed)
            {
                if (channelNum == DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureEmbedNetworkPath;
                else
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.EmbedNetworkVNAB1Path;
            }
            else
            {
                if (channelNum == DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureNetworkPath;
                else
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.NetworkVNAB1Path;
            }
        }

        /// <summary>
        /// Reports whether a test receiver calibration exists and is applied for the port tied to
        /// the trace. Trace 1 maps to PORT_3 when the external ports test set is on and to PORT_1
        /// otherwise. Any other trace maps to PORT_1 with the test set and PORT_0 without it. For
        /// example, trace 0 with the test set on checks PORT_1.
        /// </summary>
        private bool svs_GetNFReceiverCalState(int channel, int trace)
        {
            // PORT_0 is only a starting value; both branches below assign the port.
            PortNumberEnum portNum = PortNumberEnum.PORT_0;
            if (trace == 1)
            {
                if (mts.Configuration.IsExternalPortsTestSetOn)
                {
                    portNum = PortNumberEnum.PORT_3;
                }
                else
                {
                    portNum = PortNumberEnum.PORT_1;
                }
            }
            else
            {
                if (mts.Configuration.IsExternalPortsTestSetOn)
                {
                    portNum = PortNumberEnum.PORT_1;
                }
                else
                {
                    portNum = PortNumberEnum.PORT_0;
                }
            }

            // Both IsCalExist and IsApply must be true. A stored cal that is switched off reads as
            // false.
            return svs_channelptr(channel).CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[portNum].TestRcvrCal.IsCalExist && svs_channelptr(channel).CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[portNum].TestRcvrCal.IsApply;
        }

        /// <summary>
        /// The trace number is cast straight to DiffNoiseFigureRcvrChannelEnum, so it must match a
        /// value of that enum that has an entry in CorrelatedCals. The result is true only when
        /// that correlated cal exists and is applied.
        /// </summary>
        private bool svs_GetDiffNFCorrelatedCalState(int channel, int trace)
        {
            DiffNoiseFigureRcvrChannelEnum channelNum = (DiffNoiseFigureRcvrChannelEnum)trace;
            return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.CorrelatedCals[channelNum].IsCalExist && svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.CorrelatedCals[channelNum].IsApply;
        }

        /// <summary>
        /// Reports whether the combiner measurement for this trace exists and is applied. Without
        /// isSingleEnded the AB entry is used for every trace. With isSingleEnded, trace 0 uses B
        /// and any other trace uses A.
        /// </summary>
        private bool svs_GetDiffNFCombinerMeasurementState(int channel, int trace, bool isSingleEnded)
        {
            DiffNoiseFigureCombinerData combinerMeasurement = DiffNoiseFigureCombinerData.AB;
            if (isSingleEnded)
            {
                combinerMeasurement = DiffNoiseFigureCombinerData.A;
                if (trace == 0)
                {
                    combinerMeasurement = DiffNoiseFigureCombinerData.B;
                }
            }

            // ContainsKey is tested first, and && stops there when the key is absent. The indexer
            // is therefore never reached for a missing entry, and the result is simply false.
            return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.CombinerData.ContainsKey(combinerMeasurement) && svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.CombinerData[combinerMeasurement].IsCalExist && svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.CombinerData[combinerMeasurement].IsApply;
        }

        /// <summary>
        /// Stores a network file path for the 4-port differential noise figure DUT. Unlike the
        /// 2-port version, the trace chooses the field: trace 1 uses the StrNoiseFigure... field
        /// and any other trace uses the VNAB1 field. ChamberEmbed chooses embed paths, and other
        /// types choose plain network paths.
        /// </summary>
        private void svs_Set4PortDiffNFNWExtractionFile(int channel, int trace, EmbedType embedType, string value)
        {
            if (embedType == EmbedType.ChamberEmbed)
            {
                if (trace == 1)
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureEmbedNetworkPath = value;
                else
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedNetworkVNAB1Path = value;
            }
            else
            {
                if (trace == 1)
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureNetworkPath = value;
                else
                    svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.NetworkVNAB1Path = value;
            }

        }

        /// <summary>
        /// Returns the field that svs_Set4PortDiffNFNWExtractionFile writes for the same trace and
        /// embed type.
        /// </summary>
        private string svs_Get4PortDiffNFNWExtractionFile(int channel, int trace, EmbedType embedType)
        {
            if (embedType == EmbedType.ChamberEmbed)
            {
                if (trace == 1)
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureEmbedNetworkPath;
                else
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedNetworkVNAB1Path;
            }
            else
            {
                if (trace == 1)
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureNetworkPath;
                else
                    return svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.NetworkVNAB1Path;
            }
        }

        /// <summary>
        /// Reports whether a noise receiver calibration exists and is applied. Trace 1 checks
        /// PORT_1 and every other trace checks PORT_0. The external test set is not consulted here,
        /// unlike svs_GetNFReceiverCalState.
        /// </summary>
        private bool svs_GetNFNoiseCalState(int channel, int trace)
        {
            PortNumberEnum portNum = PortNumberEnum.PORT_0;
            if (trace == 1)
            {
                portNum = PortNumberEnum.PORT_1;
            }
            return svs_channelptr(channel).CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[portNum].NoiseRcvrCal.IsCalExist && svs_channelptr(channel).CurrentApplication.RcvrCalModule.RcvrCalCoeffPorts[portNum].NoiseRcvrCal.IsApply;
        }

        /// <summary>
        /// Writes a pending equation editor warning to the application log, then clears it. A
        /// warning is therefore logged once, and later calls do nothing until a new one is set.
        /// </summary>
        private void svs_DisplayEquationEditorWarning()
        {
            if (!mts.EquationEditorWarning.Equals(""))
            {
                ManagedServiceLog.Instance.WriteInfoFromSource(ManagedServiceLog.LogSources.ApplicationLogSource, mts.EquationEditorWarning);
                // Clearing after logging keeps the next point-count change from logging the same
                // text again.
                mts.EquationEditorWarning = "";
            }
        }

        /// <summary>
        /// Sets the CW mode point count, then logs any warning that is present after the write.
        /// </summary>
        private void svs_SetCWPoints(int channel, int value)
        {
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = value;
            // Runs after the assignment, so a warning set during the write is included; the other
            // point setters keep the same order.
            svs_DisplayEquationEditorWarning();
        }

        private void svs_SetLinearSweepPoints(int channel, int value)
        {
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = value;
            svs_DisplayEquationEditorWarning();
        }

        /// <summary>
        /// segNum indexes the frequency-based segment list directly, with no range check here.
        /// </summary>
        private void svs_SetFreqSegPoints(int channel, int segNum, int value)
        {
            svs_freqbasedptr(channel).Segments[segNum].NumPoints = value;
            svs_DisplayEquationEditorWarning();
        }

        /// <summary>
        /// Index-based counterpart of svs_SetFreqSegPoints, using svs_indexbasedptr.
        /// </summary>
        private void svs_SetIndexSegPoints(int channel, int segNum, int value)
        {
            svs_indexbasedptr(channel).Segments[segNum].NumPoints = value;
            svs_DisplayEquationEditorWarning();
        }

        /// <summary>
        /// Sets the linear power sweep point count through AppAccessPoint, then flushes any
        /// warning.
        /// </summary>
        private void svs_SetPowerSweepPoints(int channel, int value)
        {
            svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearPowerSweep.NumPoints = value;
            svs_DisplayEquationEditorWarning();
        }

        #endregion

        #region EyeDiagram Private Methods

        /// <summary>
        /// Sets the eye diagram PAM-4 threshold value for the level given by marker (0, 1, 2 or 3)
        /// and validates the eye diagram parameters.
        /// </summary>
        public void svs_SetEyePam4VoltageLevel(int channel, int trace, int marker, float value)
        {
            // The value always goes to EyeParamsClone, whatever the define mode. A marker outside
            // 0 to 3 writes nothing, but validation below still runs.
            if( marker == 0 )
                svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone.Level0 = value;
            else if( marker == 1)
                svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone.Level1 = value;
            else if (marker == 2)
                svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone.Level2 = value;
            else if (marker == 3)
                svs_traceptr(channel, trace).EyeDiagram.EyeParamsClone.Level3 = value;
            // Validation runs only outside define mode, and then calls svs_eye_validateandexecute.
            // Inside define mode the clone is left as edited.
            svs_ValidateEyeDiagramParams(channel, trace);
        }

        /// <summary>
        /// Gets the eye diagram PAM-4 threshold value for the level given by marker (0, 1, 2 or 3).
        /// </summary>
        public float svs_GetEyePam4VoltageLevel(int channel, int trace, int marker)
        {
            // Reads through svs_EyeDiagramParamsPtr, so the clone is read in define mode and the
            // live parameters otherwise.
            IEyeDiagramParams eyeDiagramParams = svs_EyeDiagramParamsPtr(channel, trace);
            if (marker == 0)
                return eyeDiagramParams.Level0;
            if (marker == 1)
                return eyeDiagramParams.Level1;
            if (marker == 2)
                return eyeDiagramParams.Level2;
            if (marker == 3)
                return eyeDiagramParams.Level3;
            // Any marker other than 0 to 3 returns 0.
            return 0f;
        }


        /// <summary>
        /// Sets the PAM-4 eye diagram eye statistic marker location offset.<br/>
        /// X, Y value is in %<br/>
        /// Valid only when the marker location is custom.
        /// </summary>
        private void svs_SetEyePam4MarkerLocationOffset(int channel, int trace, bool isXOffset, float value)
        {
            // Always uses the statistic at position 0 of the PAM-4 statistic list.
            IEyeStatistic info = svs_Pam4EyeStatisticInfoPtr(channel, trace, 0);
            if (info.DisplayReadoutPosition == MarkerLocation.EyeStatCustom)
            {
                // The percent input is stored as a fraction: 25 becomes 0.25.
                if( isXOffset )
                    info.MarkerLocationX = value/100f;
                else
                    info.MarkerLocationY = value/100f;
            }
            else
                throw new VNASystemException(ExceptionEnum.OLD_SCPI_COMMAND, "Command only valid when marker location is set to " + 
                                                                                            "custom and trace is set to Eye Diagram  ", "Not Allowed");
        }


        /// <summary>
        /// Gets the PAM-4 eye diagram eye statistic marker location offset.<br/>
        /// X, Y value is in %
        /// </summary>
        private float svs_GetEyePam4MarkerLocationOffset(int channel, int trace, bool isXOffset)
        {
            // Reverses the setter's scaling: a stored 0.25 returns 25. No custom position check is
            // made when reading.
            float offsetValue;
            IEyeStatistic info = svs_Pam4EyeStatisticInfoPtr(channel, trace, 0);
            if (isXOffset)
                offsetValue = info.MarkerLocationX * 100;
            else
                offsetValue = info.MarkerLocationY * 100;
            return offsetValue;
        }


        /// <summary>
        /// Picks the statistic by its position in enumeration order, using ElementAt. A marker at
        /// or past the list's count makes ElementAt throw ArgumentOutOfRangeException.
        /// </summary>
        public IEyeStatistic svs_Pam4EyeStatisticInfoPtr(int channel, int trace, int marker)
        {
            return svs_traceptr(channel, trace).EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(marker).Value;
        }

        /// <summary>
        /// In define mode edits go to EyeParamsClone, so readers see the pending values. Outside it
        /// they see EyeParams.
        /// </summary>
        public IEyeDiagramParams svs_EyeDiagramParamsPtr(int channel, int trace)
        {
            if (GetEyeDiagramPointer(channel,trace).IsInDefineMode)
                return GetEyeDiagramPointer(channel, trace).EyeParamsClone;
            else
                return GetEyeDiagramPointer(channel, trace).EyeParams;
        }

        /// <summary>
        /// Skips validation in define mode, so clone edits are not executed until define mode ends.
        /// </summary>
        public void svs_ValidateEyeDiagramParams(int channel, int trace)
        {
            if (!GetEyeDiagramPointer(channel, trace).IsInDefineMode)
                svs_eye_validateandexecute(channel, trace);
        }

        #endregion

        #region mTRL Private Methods
        /// <summary>
        /// Loads an mTRL cal kit from an XML file into the calibration subset chosen by calnum.
        /// </summary>
        private void svs_LoadMtrlCalKit(int channel, int calnum, string calKitFilePath)
        {
            // A missing file throws before any calibrator state is touched.
            if (!File.Exists(calKitFilePath))
            {
                throw new System.IO.FileNotFoundException("Unable to find mTRL cal kit file.", calKitFilePath);
            }
            IRFCalibrator rfcal = svs_rfcalibratorptr(channel);
            // Seeded with the current line type so the out parameter has a starting value. The
            // reader returns the kit's line type through it.
            LineType lineType = rfcal.LineType;
            bool loaded = true;
            // The starting true is overwritten by the reader's result.
            loaded = rfcal.MTRLParams.ReadKitFromXMLFile(calKitFilePath, out lineType, (CalNum)calnum);
            // The line type is updated before the load result is checked, so a failed load can
            // still change rfcal.LineType.
            if (rfcal.LineType != lineType)
                rfcal.LineType = lineType;
            if (!loaded) throw new Exception("Error occurred while loading the mTRL cal kit file."); ;
        }

        /// <summary>
        /// Saves the mTRL kit of subset calnum to XML, using the calibrator's current LineType and
        /// that subset's last loaded kit name.
        /// </summary>
        private void svs_SaveMtrlCalKit(int channel, int calnum, string calKitFilePath)
        {
            String directory = Path.GetDirectoryName(calKitFilePath);
            // A bare file name gives an empty directory, which skips creation and writes relative
            // to the current directory. Otherwise a missing folder is created first.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            IRFCalibrator rfcal = svs_rfcalibratorptr(channel);
            LineType type = rfcal.LineType;
            string caltype = rfcal.MTRLParams.MTRLSubSetCollections[(CalNum)calnum].LastLoadedCAlKitName;
            svs_rfcalibratorptr(channel).MTRLParams.WriteKitToXMLFile(type, calKitFilePath, caltype, (CalNum)calnum);
        }

        /// <summary>
        /// Measures one mTRL line standard on the subset's PortSelection. lineNum is cast to
        /// LRXDevicesNum to name the device.
        /// </summary>
        private void svs_PerformMtrlLineMeasurement(int channel, int calnum, int lineNum)
        {
            IRFCalibrator rfcal = svs_rfcalibratorptr(channel);
            if (lineNum < rfcal.MTRLParams.MTRLSubSetCollections[(CalNum)calnum].NumLines)
                rfcal.MeasureDeviceLine(rfcal.MTRLParams.MTRLSubSetCollections[(CalNum)calnum].PortSelection, (LRXDevicesNum)lineNum);
            else
                throw new Exception("Line number exceeds the given number of lines...");
        }
        #endregion
    }
}
#endregion
