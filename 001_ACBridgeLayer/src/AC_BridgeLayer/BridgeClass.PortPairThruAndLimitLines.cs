using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Bridge calls that KBridgeCom's entry points make in the forms it calls them: the thru
    /// settings of one port pair (destination and source port, additional thru included), the
    /// limit lines and limit pass flag of a trace, limit values with a circle radius, and saving
    /// and recalling all channels. They follow the single-thru, limit and setup calls of the
    /// other parts.
    /// </summary>
    public partial class BridgeClass
    {
        /// <summary>
        /// The transmission port of the pair destPort/srcPort, in either order (1 and 2 is pair 12).
        /// </summary>
        private uint GetThruTransmissionPort(uint sessionId, uint destPort, uint srcPort, out TransmissionPort transmissionPort)
        {
            NIVNAProduct product = NIVNAProduct.Unassigned;
            CalPort calPort = CalPort.Unassigned;
            transmissionPort = TransmissionPort.Unassigned;
            uint errorCode = this.ValidateSessionAndMeasureState(sessionId, out product);
            if (errorCode == 0)
            {
                short pair = (short)(Math.Min(destPort, srcPort) * 10 + Math.Max(destPort, srcPort));
                errorCode = this.ValidatePortNumberInput(product, pair, out calPort);
                transmissionPort = ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort);
            }
            return errorCode;
        }

        private uint SetThruValue(uint sessionId, uint destPort, uint srcPort, Action<IThruRecipModel> set)
        {
            uint errorCode = 0;
            try
            {
                TransmissionPort transmissionPort;
                errorCode = GetThruTransmissionPort(sessionId, destPort, srcPort, out transmissionPort);
                if (errorCode == 0)
                {
                    set(this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[transmissionPort]);
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        public uint SetTrueThruLength(uint sessionId, uint destPort, uint srcPort, double dTrueThruLength)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => ((ICalModel)p).Length = dTrueThruLength);
        }

        public uint SetTrueThruImpedance(uint sessionId, uint destPort, uint srcPort, double dTrueThruImpedance)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => p.Impedance = dTrueThruImpedance);
        }

        public uint SetTrueThruLineLoss(uint sessionId, uint destPort, uint srcPort, double dTrueThruLineLoss)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => p.LineLoss = dTrueThruLineLoss);
        }

        public uint SetTrueThruReferenceFrequency(uint sessionId, uint destPort, uint srcPort, double dTrueThruRefFrequency)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => p.RefFrequency = dTrueThruRefFrequency);
        }

        public uint SetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, bool isThruReciprocal)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => p.UseReciprocal = isThruReciprocal);
        }

        public uint GetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, ref bool isThruReciprocal)
        {
            bool value = isThruReciprocal;
            uint errorCode = SetThruValue(sessionId, destPort, srcPort, p => value = p.UseReciprocal);
            isThruReciprocal = value;
            return errorCode;
        }

        /// <summary>
        /// Whether the thru of this port pair is included as an additional thru in the calibration.
        /// </summary>
        public uint SetAdditionalThru(uint sessionId, uint destPort, uint srcPort, bool isIncluded)
        {
            return SetThruValue(sessionId, destPort, srcPort, p => p.IsIncluded = isIncluded);
        }

        public uint GetAdditionalThru(uint sessionId, uint destPort, uint srcPort, ref bool isIncluded)
        {
            bool value = isIncluded;
            uint errorCode = SetThruValue(sessionId, destPort, srcPort, p => value = p.IsIncluded);
            isIncluded = value;
            return errorCode;
        }

        /// <summary>
        /// The trace's limit controller, or INVALID_RANGE for a trace number that does not convert.
        /// </summary>
        private ILimitController GetLimitController(uint sessionId, uint traceNum)
        {
            TraceEnum traceEnum = TraceEnum.Trace1;
            if (!ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceEnum))
            {
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.Genrange, "Invalid range.", "Invalid");
            }
            return SessionList[sessionId].TraceCollection[traceEnum].LimitController;
        }

        public uint SetLimitLinesOnOff(uint sessionId, uint traceNum, bool onOff)
        {
            uint status = ValidateSession(sessionId);
            if (status == 0)
            {
                try
                {
                    ILimitController limitController = GetLimitController(sessionId, traceNum);
                    if (onOff)
                        limitController.Show();
                    else
                        limitController.Hide();
                    SessionList[sessionId].SendCommit();
                }
                catch (Exception ex)
                {
                    status = HandleException(ex);
                }
            }
            return status;
        }

        public uint GetLimitLinesOnOff(uint sessionId, uint traceNum, ref bool onOff)
        {
            uint status = ValidateSession(sessionId);
            if (status == 0)
            {
                try
                {
                    onOff = GetLimitController(sessionId, traceNum).IsShowing;
                }
                catch (Exception ex)
                {
                    status = HandleException(ex);
                }
            }
            return status;
        }

        /// <summary>
        /// The trace passes when its last processed data has no point outside the limits.
        /// </summary>
        public uint IsLimitTestPass(uint sessionId, uint traceNum, ref bool pass)
        {
            uint status = ValidateSession(sessionId);
            if (status == 0)
            {
                try
                {
                    List<ILimitFailPoint> failedPoints = new List<ILimitFailPoint>();
                    GetLimitController(sessionId, traceNum).GetFailedLimitPoints(ref failedPoints);
                    pass = failedPoints.Count == 0;
                }
                catch (Exception ex)
                {
                    status = HandleException(ex);
                }
            }
            return status;
        }

        /// <summary>
        /// SetLimitValues with the circle radius that AddLimitSegment also takes.
        /// </summary>
        public uint SetLimitValues(uint sessionId, uint traceNum, uint segmentNum, double x1, double x2,
                                   float y1, float y2, uint testType, float radius)
        {
            uint status = SetLimitValues(sessionId, traceNum, segmentNum, x1, x2, y1, y2, testType);
            if (status == 0)
            {
                try
                {
                    GetLimitController(sessionId, traceNum).LimitCollection[(int)(segmentNum - 1)].CircleRadius = radius;
                    SessionList[sessionId].SendCommit();
                }
                catch (Exception ex)
                {
                    status = HandleException(ex);
                }
            }
            return status;
        }

        /// <summary>
        /// Saves the setup (and, with the calibration, SaveAllChannelSetupAndCal) of every channel.
        /// Like SaveSetup, only the path's form is checked, since the file is being written.
        /// </summary>
        public uint SaveAllChannelSetup(uint sessionId, string filePath)
        {
            return AllChannelSetupFile(sessionId, filePath, false, s => s.SaveAllChannelSetup(filePath));
        }

        public uint SaveAllChannelSetupAndCal(uint sessionId, string filePath)
        {
            return AllChannelSetupFile(sessionId, filePath, false, s => s.SaveAllChannelSetupAndCal(filePath));
        }

        /// <summary>
        /// Recalls every channel's setup (and calibration) from a file that must exist, then
        /// commits, as RecallSetup does for one channel.
        /// </summary>
        public uint RecallAllChannelSetup(uint sessionId, string filePath)
        {
            return AllChannelSetupFile(sessionId, filePath, true, s => s.RecallAllChannelSetup(filePath));
        }

        public uint RecallAllChannelSetupAndCal(uint sessionId, string filePath)
        {
            return AllChannelSetupFile(sessionId, filePath, true, s => s.RecallAllChannelSetupAndCal(filePath));
        }

        private uint AllChannelSetupFile(uint sessionId, string filePath, bool recall, Action<ISystemControl> fileAction)
        {
            uint errorCode = 0;
            try
            {
                errorCode = recall ? isValidFile(filePath, sessionId) : isValidString(filePath, sessionId);
                if (errorCode == 0x00)
                {
                    try
                    {
                        fileAction(SessionList[sessionId].SystemControl);
                    }
                    finally
                    {
                        if (recall)
                            SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }
    }
}
