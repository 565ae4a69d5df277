using System;
using System.IO;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Bridge calls that KBridgeCom's entry points make in the forms it calls them: the RF cal type
    /// for cal A or B, the AutoCal port orientation, port count and next-port step, a response by
    /// receiver and source port, the mixed-mode and max-efficiency responses, the single sweep
    /// preparation, the channel reconfiguration, the time-domain step at T0 and a cal kit loaded
    /// under a label. Each validates the session, works through the middle tier and answers with
    /// the bridge's status, as the other parts do.
    /// </summary>
    public partial class BridgeClass
    {
        /// <summary>
        /// Runs one call on a valid session, then commits when asked; an exception becomes the
        /// bridge's status.
        /// </summary>
        private uint RunOnSession(uint sessionId, bool commit, Action<ISessionObj> work)
        {
            uint errorCode = 0;
            try
            {
                errorCode = this.ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    try
                    {
                        work(this.SessionList[sessionId]);
                    }
                    finally
                    {
                        if (commit)
                            this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        private static T ToEnum<T>(uint value)
        {
            if (!Enum.IsDefined(typeof(T), (int)value))
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
            return (T)Enum.ToObject(typeof(T), (int)value);
        }

        private static TraceEnum ToTrace(uint traceNum)
        {
            TraceEnum traceEnum = TraceEnum.None;
            if (!ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceEnum))
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
            return traceEnum;
        }

        /// <summary>Cal A or cal B of the AutoCal pair, then the RF cal type as SetRFCalType sets it.</summary>
        public uint SetRFCalType(uint sessionId, bool useCalB, short portNumber, uint calType)
        {
            uint errorCode = RunOnSession(sessionId, false, s => s.TRApp.RFCalibrator.ACParams.doingCalA = !useCalB);
            return errorCode != 0 ? errorCode : SetRFCalType(sessionId, portNumber, calType);
        }

        /// <summary>The orientation numbers are PortOrientation's: 0 left, 1 right.</summary>
        public uint SetAutoCalPortOrientation(uint sessionId, short portNumber, short orientation)
        {
            if (orientation != (short)PortOrientation.Left && orientation != (short)PortOrientation.Right)
                return (uint)ErrorCodesEnum.InvalidArgumentException;
            return SetAutoCalModuleOrientation(sessionId, portNumber, orientation == (short)PortOrientation.Left);
        }

        public uint SetAutoCalNumberOfPorts(uint sessionId, short numberOfPorts)
        {
            return RunOnSession(sessionId, true, s =>
            {
                if (numberOfPorts < 1)
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                s.TRApp.RFCalibrator.ACParams.useAutobotNumPorts = numberOfPorts;
            });
        }

        /// <summary>The next port of a module connected port by port is the one the port-2 step names.</summary>
        public uint IsAutoCalReadyForConnectionToNextPort(uint sessionId, ref bool areWeReady)
        {
            return IsAutoCalReadyForACModuleConnectionToPort2(sessionId, ref areWeReady);
        }

        public uint ContinueAutoCalAfterNextPortConnection(uint sessionId)
        {
            return ContinueCalibrationAfterACModulePort2Connection(sessionId);
        }

        /// <summary>The S-parameter S(rcvrPort)(srcPort), set as SetResponse sets a response.</summary>
        public uint SetResponseXY(uint sessionId, uint traceNum, uint rcvrPort, uint srcPort, bool bCommit)
        {
            return RunOnSession(sessionId, bCommit, s =>
            {
                ResponseEnum response;
                if (rcvrPort < 1 || rcvrPort > 9 || srcPort < 1 || srcPort > 9
                    || !Enum.TryParse("S" + rcvrPort + srcPort, out response))
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                s.TraceCollection[ToTrace(traceNum)].SetResponse(response);
            });
        }

        /// <summary>
        /// A mixed-mode response: the trace's port setup of that type gets the pairs and singletons,
        /// then the trace shows the mixed-mode response of that type.
        /// </summary>
        private uint SetMixedModeResponse(uint sessionId, uint traceNum, MixedModeType type, uint responseS, Action<IMixedModePortSettings> assign)
        {
            return RunOnSession(sessionId, true, s =>
            {
                ITrace trace = s.TraceCollection[ToTrace(traceNum)];
                MixedModeEnum responseType = ToEnum<MixedModeEnum>(responseS);
                assign(trace.MixedModePortSettings);
                trace.SetResponse(ResponseEnum.MixedMode);
                trace.MixedMode.SetType(type);
                trace.MixedMode.ResponseType = responseType;
            });
        }

        public uint SetMixedModeOneDifferentialPairResponse(uint sessionId, uint traceNum, uint pair1, uint responseS)
        {
            return SetMixedModeResponse(sessionId, traceNum, MixedModeType.OneDifferentialPair, responseS,
                m => m.OneDifferentialSetup.AssignPortSelection(ToEnum<MixedModePortPairEnum>(pair1)));
        }

        public uint SetMixedModeTwoDifferentialPairsResponse(uint sessionId, uint traceNum, uint pair1, uint pair2, uint responseS)
        {
            return SetMixedModeResponse(sessionId, traceNum, MixedModeType.TwoDifferentialPairs, responseS,
                m => m.TwoDifferentialSetup.AssignPortSelection(ToEnum<MixedModePortPairEnum>(pair1), ToEnum<MixedModePortPairEnum>(pair2)));
        }

        public uint SetMixedModeOneDifferentialPairOneSingletonResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint responseS)
        {
            return SetMixedModeResponse(sessionId, traceNum, MixedModeType.OneDifferentialPairOneSingleton, responseS,
                m => m.OneDiffOneSingletonSetup.AssignPortSelection(ToEnum<MixedModePortPairEnum>(pair1), ToEnum<MixedModeSingleEndedPortEnum>(singleton1)));
        }

        public uint SetMixedModeOneDifferentialPairTwoSingletonsResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint singleton2, uint responseS)
        {
            return SetMixedModeResponse(sessionId, traceNum, MixedModeType.OneDifferentialPairTwoSingletons, responseS,
                m => m.OneDiffTwoSingletonsSetup.AssignPortSelection(ToEnum<MixedModePortPairEnum>(pair1),
                    ToEnum<MixedModeSingleEndedPortEnum>(singleton1), ToEnum<MixedModeSingleEndedPortEnum>(singleton2)));
        }

        /// <summary>The max-efficiency response measured on the port pair Port1/Port2, in either order.</summary>
        public uint SetMaxEfficiencyResponse(uint sessionId, uint traceNum, uint port1, uint port2)
        {
            TransmissionPort pair = TransmissionPort.Unassigned;
            uint errorCode = 0;
            try
            {
                errorCode = GetThruTransmissionPort(sessionId, port1, port2, out pair);
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            if (errorCode != 0)
                return errorCode;
            return RunOnSession(sessionId, true, s =>
            {
                ITrace trace = s.TraceCollection[ToTrace(traceNum)];
                trace.SetResponse(ResponseEnum.MaxEfficiency);
                trace.MaxEfficiency.MeasuredPair = pair;
            });
        }

        /// <summary>Holds the active channel, so that the next restart sweeps once and holds again.</summary>
        public uint PrepareForSingleSweep(uint sessionId)
        {
            return RunOnSession(sessionId, true, s => s.ActiveChannel.Hold.HoldChannel());
        }

        public uint ResetChannelReconfigData(uint sessionId)
        {
            return RunOnSession(sessionId, false, s => s.SystemControl.ChannelCollection.ChannelReconfig.ResetChannelData());
        }

        /// <summary>The channel count for the port of the given device; a count the middle tier refuses is out of range.</summary>
        public uint SetChannelReconfigData(uint sessionId, string oldDeviceId, int numChannels)
        {
            return RunOnSession(sessionId, false, s =>
            {
                IChannelReconfig reconfig = s.SystemControl.ChannelCollection.ChannelReconfig;
                if (numChannels < 0 || !reconfig.SetChannelData(reconfig.GetDevicePort(oldDeviceId), (uint)numChannels))
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
            });
        }

        public uint PerformChannelReconfig(uint sessionId)
        {
            return RunOnSession(sessionId, false, s => s.SystemControl.ChannelCollection.ChannelReconfig.Perform());
        }

        /// <summary>Waits up to waitTime ms (negative: no limit) for the reconfiguration to complete.</summary>
        public uint GetChannelReconfigCompleteFlag(uint sessionId, int waitTime, ref bool complete)
        {
            bool done = false;
            uint errorCode = RunOnSession(sessionId, false,
                s => done = s.SystemControl.ChannelCollection.ChannelReconfig.ChannelReconfigCompleteEvent.WaitOne(waitTime < 0 ? -1 : waitTime));
            if (errorCode == 0)
                complete = done;
            return errorCode;
        }

        public uint SetTimeDomainRangeStartStepAtT0(uint sessionId, uint traceNum, bool startStepAtT0, bool bCompute)
        {
            TraceEnum traceEnumVal;
            uint returnVal = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnumVal);
            if (returnVal != Error.Noerr)
                return returnVal;
            return RunOnSession(sessionId, true, s =>
            {
                s.TraceCollection[traceEnumVal].TimeDomain.RangeSetup.StartStepAtT0 = startStepAtT0;
                if (bCompute)
                    s.TraceCollection[traceEnumVal].TimeDomain.RecomputeTimeDomainData();
            });
        }

        /// <summary>
        /// A cal kit file read under the given label, line type and cal method; a directory of
        /// user-defined kits is read as LoadCalKit reads it.
        /// </summary>
        public uint LoadCalKit(uint sessionId, string strFilename, string strLabel, uint fileType, uint lineType, uint calMethod)
        {
            return RunOnSession(sessionId, false, s =>
            {
                CalKitConst.UDCFileType enumFileType = CalKitConst.UDCFileType.SingleCalKit;
                if (!File.Exists(strFilename))
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FileInvalidPath, "The cal kit file does not exist", "Cal kit file problem");
                if (!ConversionFunctions.GetAppropriateUDCFileTypeEnum(fileType, ref enumFileType))
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                var rw = s.TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter;
                if (enumFileType == CalKitConst.UDCFileType.SingleCalKit)
                    rw.readSingleXMLFile(strFilename, strLabel, ToEnum<LineType>(lineType), ToEnum<CalMethod>(calMethod),
                        (CalKitConst.ConnetorId)CalKitConst.SOLXCoaxialConnectorId.Unknown, true);
                else
                    rw.readAllBinaryFiles(Path.GetDirectoryName(strFilename), (CalKitConst.ConnetorId)CalKitConst.SOLXCoaxialConnectorId.Unknown);
            });
        }
    }
}
