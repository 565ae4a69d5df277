/*
 * Turns integer-coded calls into operations on per-session instrument objects, and turns most
 * outcomes back into a uint error code. Sessions live in sessionList, keyed by session id.
 * Initialize creates a session through CreateSession, and ShutDownApp disposes and removes it.
 * Each public setter or getter first runs one of the ValidateSession variants, some of which also
 * require the measuring system state. It then converts the integer argument to a middle-tier enum
 * or value, applies it, and usually calls SendCommit to push the change. Exceptions raised along
 * the way are caught in each method and reduced to a code by HandleException and
 * GetAppropriateExceptionEnum, with zero treated as success.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region Private Methods
        /// <summary>
        /// Maps a middle-tier exception kind to the bridge's numeric error code, one case per kind,
        /// and any kind without a case falls to SystemException. Most cases share a name on both
        /// sides, but NoSegmentDefinedException maps to NoSegmentException. Example: a
        /// VNAArgumentException carrying StartLargerThanStopException reaches here through
        /// HandleException and returns the StartLargerThanStopException code.
        /// </summary>
        uint GetAppropriateExceptionEnum(VNAException.ExceptionEnum ex)
        {
            // This value is only a starting point, because every branch of the switch, including
            // default, assigns errorCode.
            uint errorCode = (uint)ErrorCodesEnum.SystemException;

            // Adding a kind to the middle-tier enum without adding a case here makes callers
            // receive the generic SystemException for it.
            switch (ex)
            { 
                case VNAException.ExceptionEnum.InvalidArgumentException:

                    errorCode = (uint)ErrorCodesEnum.InvalidArgumentException;
                    break;
                case VNAException.ExceptionEnum.ArgumentNullException:
                    errorCode = (uint)ErrorCodesEnum.ArgumentNullException;
                    break;
                case VNAException.ExceptionEnum.HardwareFailureException:
                    errorCode = (uint)ErrorCodesEnum.HardwareFailureException;
                    break;
                case VNAException.ExceptionEnum.TooManyVariablesException:
                    errorCode = (uint)ErrorCodesEnum.TooManyVariablesException;
                    break;
                case VNAException.ExceptionEnum.NoVariablesProvidedException:
                    errorCode = (uint)ErrorCodesEnum.NoVariablesProvidedException;
                    break;
                case VNAException.ExceptionEnum.SegmentsNotContiguouslyDefinedException:
                    errorCode = (uint)ErrorCodesEnum.SegmentsNotContiguouslyDefinedException;
                    break;
                case VNAException.ExceptionEnum.NoSegmentDefinedException:
                    errorCode = (uint)ErrorCodesEnum.NoSegmentException;
                    break;
                case VNAException.ExceptionEnum.TooManySegmentException:
                    errorCode = (uint)ErrorCodesEnum.TooManySegmentException;
                    break;
                case VNAException.ExceptionEnum.NoSeriesPointsException:
                    errorCode = (uint)ErrorCodesEnum.NoSeriesPointsException;
                    break;
                case VNAException.ExceptionEnum.MinORMaxOutOfRangeException:
                    errorCode = (uint)ErrorCodesEnum.MinORMaxOutOfRangeException;
                    break;
                case VNAException.ExceptionEnum.StartLargerThanStopException:
                    errorCode = (uint)ErrorCodesEnum.StartLargerThanStopException;
                    break;
                case VNAException.ExceptionEnum.StartOutOfRangeException:
                    errorCode = (uint)ErrorCodesEnum.StartOutOfRangeException;
                    break;
                case VNAException.ExceptionEnum.DeviceIDSubstitutedException:
                    errorCode = (uint)ErrorCodesEnum.DeviceIDSubstitutedException;
                    break;
                case VNAException.ExceptionEnum.VariableParameterInvalidRangeException:
                    errorCode = (uint)ErrorCodesEnum.VariableParameterInvalidRangeException;
                    break;
                case VNAException.ExceptionEnum.InvalidTimeDomainBandpassSegmentException:
                    errorCode = (uint)ErrorCodesEnum.InvalidTimeDomainBandpassSegmentException;
                    break;
                case VNAException.ExceptionEnum.TimeDomainNotSupport1601PortException:
                    errorCode = (uint)ErrorCodesEnum.TimeDomainNotSupport1601PortException;
                    break;
                case VNAException.ExceptionEnum.CannotModifyCalibrationKitException:
                    errorCode = (uint)ErrorCodesEnum.CannotModifyCalibrationKitException;
                    break;
                case VNAException.ExceptionEnum.RegUserDefinedCalKitFailedException:
                    errorCode = (uint)ErrorCodesEnum.RegUserDefinedCalKitFailedException;
                    break;
                case VNAException.ExceptionEnum.InvalidConfigurationFileException:
                    errorCode = (uint)ErrorCodesEnum.InvalidConfigurationFileException;
                    break;
                case VNAException.ExceptionEnum.SettingCalPropertyParameterException:
                    errorCode = (uint)ErrorCodesEnum.SettingCalPropertyParameterException;
                    break;
                case VNAException.ExceptionEnum.FilterFunctionNotFoundException:
                    errorCode = (uint)ErrorCodesEnum.FilterFunctionNotFoundException;
                    break;
                case VNAException.ExceptionEnum.AcquisitionTimeoutException:
                    errorCode = (uint)ErrorCodesEnum.AcquisitionTimeoutException;
                    break;
                case VNAException.ExceptionEnum.PortCalibratingException:
                    errorCode = (uint)ErrorCodesEnum.PortCalibratingException;
                    break;
                case VNAException.ExceptionEnum.TooManySessionException:
                    errorCode = (uint)ErrorCodesEnum.TooManySessionException;
                    break;
                case VNAException.ExceptionEnum.VNAObjectNotFoundException:
                    errorCode = (uint)ErrorCodesEnum.VNAObjectNotFoundException;
                    break;
                case VNAException.ExceptionEnum.CalSegmentMissingException:
                    errorCode = (uint)ErrorCodesEnum.CalSegmentMissingException;
                    break;
                case VNAException.ExceptionEnum.CalSegmentConflictException:
                    errorCode = (uint)ErrorCodesEnum.CalSegmentConflictException;
                    break;
                case VNAException.ExceptionEnum.CalSegmentConflictCoupledParamException:
                    errorCode = (uint)ErrorCodesEnum.CalSegmentConflictCoupledParamException;
                    break;
                case VNAException.ExceptionEnum.SegmentStopTooSmallForTimeStimulusException:
                    errorCode = (uint)ErrorCodesEnum.SegmentStopTooSmallForTimeStimulusException;
                    break;
                case VNAException.ExceptionEnum.FrequencyPositionNotMonotonicException:
                    errorCode = (uint)ErrorCodesEnum.FrequencyPositionNotMonotonicException;
                    break;
                case VNAException.ExceptionEnum.AttenuatorIndexOutOfRange:
                    errorCode = (uint)ErrorCodesEnum.AttenuatorIndexOutOfRange;
                    break;
                case VNAException.ExceptionEnum.AttenuatorInvalidValue:
                    errorCode = (uint)ErrorCodesEnum.AttenuatorInvalidValue;
                    break;
                case VNAException.ExceptionEnum.AttenuatorValueOutOfRange:
                    errorCode = (uint)ErrorCodesEnum.AttenuatorValueOutOfRange;
                    break;
                case VNAException.ExceptionEnum.StimulusFrequencyOutOfRange:
                    errorCode = (uint)ErrorCodesEnum.StimulusFrequencyOutOfRange;
                    break;
                case VNAException.ExceptionEnum.SpacingFunctionOutOfChannelBW:
                    errorCode = (uint)ErrorCodesEnum.SpacingFunctionOutOfChannelBW;
                    break;
                case VNAException.ExceptionEnum.NoSelectedTraceWarning:
                    errorCode = (uint)ErrorCodesEnum.NoSelectedTraceWarning;
                    break;
                case VNAException.ExceptionEnum.NotApplicableInThisMeasurementTypeMessage:
                    errorCode = (uint)ErrorCodesEnum.NotApplicableInThisMeasurementTypeMessage;
                    break;

                // The catch-all keeps the result inside the bridge's code set for every kind not
                // listed above.
                default:
                    errorCode = (uint)ErrorCodesEnum.SystemException;
                    break;
            }

            return errorCode;
        }

        /// <summary>
        /// Reduces any caught exception to a code. The type tests run in order and the first match
        /// wins. The three VNA exception types carry a middle-tier kind that is translated through
        /// GetAppropriateExceptionEnum. Any other exception type, such as one thrown by a
        /// collection indexer, becomes SystemException.
        /// </summary>
        uint HandleException(Exception ex)
        {
            if(ex is VNAArgumentException)
                return HandleVNAArgumentException((VNAArgumentException)ex);
            else if(ex is VNAArgumentOutOfRangeException)
                return HandleVNAArgumentOutOfRangeException((VNAArgumentOutOfRangeException)ex);
            else if(ex is VNASystemException)
                return HandleVNAArgumentException((VNASystemException)ex);
            else if (ex is NotApplicableException)
            {
                // NotApplicableException already exposes a uint ErrorCode, which is returned
                // without going through GetAppropriateExceptionEnum.
                NotApplicableException bdex = (NotApplicableException)ex;
                return bdex.ErrorCode;
            }
            else
                return (uint)ErrorCodesEnum.SystemException;
        }

        /// <summary>
        /// Shares its name with the VNAArgumentException overload, and the compiler picks this one
        /// from the argument's static type in HandleException.
        /// </summary>
        uint HandleVNAArgumentException(VNASystemException ex)
        {
            return GetAppropriateExceptionEnum(ex.ErrorCode);
        }

        uint HandleVNAArgumentException(VNAArgumentException ex)
        {
            return GetAppropriateExceptionEnum(ex.ErrorCode);
        }

        uint HandleVNAArgumentOutOfRangeException(VNAArgumentOutOfRangeException ex)
        {
            return GetAppropriateExceptionEnum(ex.ErrorCode);
        }
        #endregion
        #region Validation Utility
        /// <summary>
        /// True when sessionList holds a key for the id. It says nothing about whether the session
        /// object still answers, which ValidateSession checks separately.
        /// </summary>
        private bool SessionExist(uint sessionId)
        {
            bool exist = false;
            if ( sessionList.ContainsKey( sessionId )  )
            {
                exist = true;
            }
            return exist;
        }
        /// <summary>
        /// Validates like the single-argument overload and reports the session's product only on
        /// success. On failure niVNAProduct stays Unassigned, so callers must check the code before
        /// using it.
        /// </summary>
        uint ValidateSessionAndMeasureState(uint sessionId,out NIVNAProduct niVNAProduct)
        {
            uint errorCodes = (uint)ErrorCodesEnum.NoError;
            niVNAProduct = NIVNAProduct.Unassigned;
            // Zero from the validation means the id is present, so the SessionList indexer below
            // cannot miss.
            errorCodes = ValidateSessionAndMeasureState(sessionId);
            if (errorCodes == 0)
                niVNAProduct = SessionList[sessionId].ProductName;
            return errorCodes;
        }

        /// <summary>
        /// Runs a two-stage check: the session must exist and answer, and its system must be in the
        /// measuring state. The order matters because IsInMeasureState indexes SessionList directly
        /// and relies on the id being present. A live session outside measuring yields
        /// NotInMeasureStateNotException.
        /// </summary>
        uint ValidateSessionAndMeasureState(uint sessionId)
        {
            uint errorCodes = (uint)ErrorCodesEnum.NoError;
            errorCodes = ValidateSession(sessionId);
            // The state check is skipped once validation has failed, so the first failure's code
            // is the one returned.
            if (errorCodes == 0 && !IsInMeasureState(sessionId))
            {
                errorCodes = (uint)ErrorCodesEnum.NotInMeasureStateNotException;
            }
            return errorCodes;
        }

        /// <summary>
        /// Public counterpart of the private product-reporting overload. It checks only that the
        /// session exists and answers, not the measuring state.
        /// </summary>
        public uint ValidateSession(uint sessionId,out NIVNAProduct niVNAProduct)
        {
            uint errorCodes = (uint)ErrorCodesEnum.NoError;
            niVNAProduct = NIVNAProduct.Unassigned;
            errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
                niVNAProduct = SessionList[sessionId].ProductName;
            return errorCodes;
        }

        /// <summary>
        /// Adds a port check on top of session validation, passing the product because
        /// ValidatePortNumberInput takes it. The product is reported even when the port check
        /// fails, so a non-zero code here does not mean niVNAProduct is Unassigned.
        /// </summary>
        public uint ValidateSession(uint sessionId,short portNumber,out NIVNAProduct niVNAProduct)
        {
            uint errorCodes = (uint)ErrorCodesEnum.NoError;
            niVNAProduct = NIVNAProduct.Unassigned;
            errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                niVNAProduct = SessionList[sessionId].ProductName;
                errorCodes = ValidatePortNumberInput(niVNAProduct, portNumber);
            }           
            
            return errorCodes;
        }

        /// <summary>
        /// Tells an unknown id apart from a stale one. A present id is probed by reading the
        /// session's SessionId property, and if that read throws for any reason the entry counts as
        /// stale. Nothing is removed from sessionList here.
        /// </summary>
        uint ValidateSession(uint sessionId)
        {
            uint errorCodes = (uint)ErrorCodesEnum.NoError;
            if (SessionExist(sessionId))
            {
                try
                {
                    // The value is discarded, because the read exists only to see whether it
                    // throws.
                    uint currentId = sessionList[sessionId].SessionId;
                }
                catch (Exception)
                {
                    // Every exception from the probe is treated the same way, whatever its type.
                    errorCodes = (uint)ErrorCodesEnum.StaleSessionId;
                }

            }
            else
            {
                // The id was never added, or ShutDownApp has already removed it.
                errorCodes = (uint)ErrorCodesEnum.SessionIdNotExistingInBridgeLayer;
            }
            return errorCodes;
        }
        /// <summary>
        /// Precondition: sessionId is in SessionList, since the indexer is used unguarded. Callers
        /// run ValidateSession first.
        /// </summary>
        bool IsInMeasureState(uint sessionId)
        {
            bool m = true;
            // Only SystemStateMeasuring counts as measuring, and every other state makes this
            // false.
            if (SessionList[sessionId].SystemControl.SystemState != AC_MiddleTierPublic.MTEnum.SystemStateEnum.SystemStateMeasuring)
            {
                m = false;
            }
            return m;
        }
        #endregion
        #region BridgeLayer Generic
        /// <summary>
        /// Closes a session. The id must validate first, then the object is disposed if it is a
        /// SessionObject and its entry is removed. If Dispose throws, Remove is skipped and the
        /// entry stays, while the exception is turned into a code.
        /// </summary>
        public uint ShutDownApp(uint sessionId)
        {

            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    if (errorCodes == 0)
                    {
                        // Only SessionObject instances are disposed, and other ISessionObj
                        // implementations are just dropped from the list.
                        if (sessionList[sessionId] is SessionObject)
                        {
                            SessionObject sessionObj = (SessionObject)sessionList[sessionId];
                            sessionObj.Dispose();
                        }
                        // After removal the id fails ValidateSession with
                        // SessionIdNotExistingInBridgeLayer, and the device passes
                        // IsDeviceAlreadyUse again.
                        sessionList.Remove(sessionId);
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }
        /// <summary>
        /// Scans every open session for a matching DeviceId. The loop does not stop at the first
        /// hit, but the result is the same. An empty list gives false.
        /// </summary>
        private bool IsDeviceAlreadyUse(uint deviceId)
        {
            bool result = false;
            foreach (KeyValuePair<uint, ISessionObj> kvp in SessionList)
            {
                if (kvp.Value.DeviceId == deviceId)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Opens a session for a device and stores it in sessionList, keyed by the chosen device's
        /// UniqueId rather than by a freshly made number. It refuses a device whose DeviceId an
        /// open session already uses. It returns a code for the known creation failures and
        /// rethrows anything else, leaving the mapping to Initialize.
        /// </summary>
        uint CreateSession(uint deviceID, ref uint sessionID)
        {
            uint errorCode = (uint)ErrorCodesEnum.NoError;
            // If no device matches, index 0 and an empty uniqueId are what the SessionObject
            // receives.
            uint index = 0;
            string uniqueId = "";
            ISessionObj session;

            // The incoming deviceID is compared with each session's DeviceId here, whereas the
            // lookup below compares it with UniqueId.
            if (IsDeviceAlreadyUse(deviceID))
                return (uint)ErrorCodesEnum.SessionAlreadyOpen;

            try
            {
                // Simulation replaces the requested device with a synthetic DeviceInfo whose
                // DeviceId and UniqueId are both the fixed value below. It also overwrites
                // deviceID so that the lookup further down finds this device.
                if (isSimulation == true)
                {
                    // create a random session
                    // actual session object contral will using its own module
                    Random rnd = new Random(2);
                    // The generator is seeded with a constant, so it yields the same first number
                    // on every call.
                    uint rndid = (uint)rnd.Next();

                    // Steps past ids already used as keys, one at a time.
                    while (SessionList.ContainsKey(rndid))
                        rndid++;
                    
                    IDeviceInfo di = new DeviceInfo();
                    uint tem = 46500;
                    di.DeviceId = tem;
                    di.UniqueId = tem;
                    // From here on the caller's deviceID is replaced, so the lookup matches the
                    // synthetic device.
                    deviceID = tem;

                    //initially there is a default device
                    if (deviceInfoList.Count == 1) 
                        deviceInfoList.Remove((uint)numPCIDevices);
                    
                    // The synthetic device is stored under the key numPCIDevices, and the counter
                    // is then advanced so that the loop below, which walks keys 0 to numPCIDevices
                    // minus one, includes it. When the list holds exactly one entry, the entry
                    // under the current counter key is removed first. Example: with numPCIDevices
                    // at 0 and an empty list, the device goes under key 0 and the counter becomes
                    // 1.
                    deviceInfoList.Add((uint)numPCIDevices, di);
                    
                    numPCIDevices++;
                }
                
                // With no known devices, index stays 0 and sessionID keeps whatever value the
                // caller passed in.
                if (deviceInfoList.Count > 0)
                {
                    //find a specific device according to the deviceID
                    for (uint i=0; i<numPCIDevices; i++)
                    {
                        // The loop reads keys 0 to numPCIDevices minus one in order, and the first
                        // UniqueId equal to deviceID wins. If none matches, index stays 0 and
                        // uniqueId stays empty, so the device under key 0 is used.
                        if (deviceInfoList[i].UniqueId == deviceID)
                        {
                            index = i;
                            uniqueId = deviceInfoList[i].UniqueId.ToString();
                            break;
                        }
                    }
                    // The id handed back to the caller is the chosen device's UniqueId, so opening
                    // the same device again gives the same id.
                    sessionID = deviceInfoList[index].UniqueId;
                }

                try
                {
                    // Failures raised by the constructor are sorted by the catches below. The
                    // entry is added to sessionList only after construction has succeeded.
                    session = new SessionObject(index, 
                        deviceInfoList[index].DeviceId, 
                        sessionID, 
                        uniqueId,
                        deviceInfoList[index].SerialNumber,
                        deviceInfoList[index].SerialNumberMolly,
                        deviceInfoList[index].GeographicalAddress,
                        isSimulation,
                        m_OperatingMode);

                    sessionList.Add(sessionID, session);
                }
                catch (VNAException.VNASystemException vnaEx)
                {
                    // A reserved device maps to SessionAlreadyOpen and a failed system reset to
                    // HardwareFailureException. In both cases any entry already stored under the
                    // id is removed first.
                    if (vnaEx.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.DeviceReservedException)
                    {
                        if (SessionList.ContainsKey(sessionID))
                        {
                            SessionList.Remove(sessionID);
                        }
                        errorCode = (uint)ErrorCodesEnum.SessionAlreadyOpen;
                    }

                    if (vnaEx.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.ResetSystemFailException)
                    {
                        if (SessionList.ContainsKey(sessionID))
                        {
                            SessionList.Remove(sessionID);
                        }
                        errorCode = (uint)ErrorCodesEnum.HardwareFailureException;
                    }

                    // Any other VNASystemException kind not matched above becomes SystemException
                    // rather than being translated through GetAppropriateExceptionEnum.
                    if (errorCode == (uint)ErrorCodesEnum.NoError)
                        errorCode = (uint)ErrorCodesEnum.SystemException;
                }
                catch (Exception ex)
                {
                    // Exceptions other than VNASystemException go up to the outer catch, which
                    // rethrows them to Initialize.
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return errorCode;
        }

        /// <summary>
        /// Public entry that opens a session through CreateSession and returns its code. Exceptions
        /// that CreateSession rethrows are mapped here by HandleException. On success sessionId
        /// holds the key for all later calls. idQuery and reset are passed no further.
        /// </summary>
        public uint Initialize(uint deviceId, bool idQuery, bool reset, ref uint sessionId)
        {
            
            uint errorCodes = 0;
            
            try
            {
                // A SessionAlreadyOpen code from the device check comes back as a return value,
                // not as an exception.
                errorCodes = CreateSession(deviceId, ref sessionId);
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            
            }
            return errorCodes;
        }
        #endregion
        #region Trace Settings
        #region Active Trace             

        /// <summary>
        /// Selects which trace later active-trace calls address. Only the session is validated, not
        /// the measuring state. A traceNum that GetAppropriateTraceNumEnum rejects becomes an
        /// InvalidArgumentException thrown into the local catch, so the caller gets that code and
        /// nothing is committed.
        /// </summary>
        public uint SetActiveTraceNum(uint sessionId, uint traceNum)
        {
            uint errorCodes = ValidateSession(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    MTEnum.TraceEnum traceEnum = MTEnum.TraceEnum.TraceEnumTrace1;
                    // The initial Trace1 is only a placeholder, which the conversion overwrites
                    // when it succeeds.
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceEnum) == true)
                    {
                        // Written through TRApp.TraceCollection, while GetActiveTraceNum reads
                        // SessionList[sessionId].TraceCollection.
                        SessionList[sessionId].TRApp.TraceCollection.ActiveTraceNum = traceEnum;

                        SessionList[sessionId].SendCommit(); 
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Invalid range.", "Invalid");
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }


        /// <summary>
        /// Reads the active trace enum and converts it back to the integer numbering the caller
        /// uses, without requiring the measuring state.
        /// </summary>
        public uint GetActiveTraceNum(uint sessionId, ref uint val)
        {
            uint errorCodes = ValidateSession(sessionId);

            if (errorCodes == (uint)ErrorCodesEnum.NoError)
            {
                try
                {
                    MTEnum.TraceEnum rawValue; 
                    rawValue = SessionList[sessionId].TraceCollection.ActiveTraceNum;
                    val = ConversionFunctions.ConvertMTTraceEnumToInt(rawValue);

                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }
        #endregion
        #region IFBW
        /// <summary>
        /// Sets the IF bandwidth. It needs the measuring state and the session's product, because
        /// the conversion from the integer code to a bandwidth value depends on the product. No
        /// SendCommit follows the assignment here, unlike most setters in this class.
        /// </summary>
        public uint SetIFBW(uint sessionId, uint val)
        {

            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned; 
            uint errorCodes = ValidateSessionAndMeasureState(sessionId,out niVNAProduct);

            if (errorCodes == 0)
            {
                try
                {
                    // Only a placeholder: the ref argument is overwritten when the conversion
                    // succeeds and unused when it fails.
                    double targetZVal = 1000;
                    if (ConversionFunctions.GetAppropriateIFBWVal(val, niVNAProduct, ref targetZVal))
                    {
                        // Assigns the numeric IFBWVal, while the getter below reads the IFBW enum.
                        SessionList[sessionId].TRApp.IFBWVal = targetZVal;
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Out of range", "Genrange");
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;

        }

        /// <summary>
        /// Reads the IFBW enum, not the IFBWVal number set by SetIFBW, and converts it to the
        /// product-specific integer code. Unlike most getters here, it also requires the measuring
        /// state.
        /// </summary>
        public uint GetIFBW(uint sessionId, ref uint val)
        {
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned; 
            uint errorCodes = ValidateSessionAndMeasureState(sessionId, out niVNAProduct);

            if (errorCodes == 0)
            {
                try
                {
                    MTEnum.IFBWEnum rawValue; 
                    rawValue = SessionList[sessionId].TRApp.IFBW;
                    val = ConversionFunctions.ConvertMTIFBWToInt(rawValue, niVNAProduct);


                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;

        }

        #endregion
        #region Trigger
        /// <summary>
        /// Validation runs inside the try here, so an exception from validation is also mapped to a
        /// code.
        /// </summary>
        public uint SetTriggerSource(uint sessionId, uint type)
        {
            uint errorCodes = 0;
            try
            {
                errorCodes = ValidateSessionAndMeasureState(sessionId);
                if (errorCodes == 0)
                {
                    // Only a placeholder, overwritten on a successful conversion. A rejected type
                    // throws InvalidArgumentException into the catch below.
                    MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.AuxiliaryDirectTrigger;
                    if (ConversionFunctions.GetAppropriateTriggerMode(type, ref triggerMode) == true)
                    {
                        SessionList[sessionId].SystemControl.Trigger.TriggerMode = triggerMode;
                        // The commit follows only a successful assignment, and a throw from either
                        // goes to the catch.
                        SessionList[sessionId].SendCommit();
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Invalid range.", "Invalid");
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }

            return errorCodes;
        }

        /// <summary>
        /// Readable outside the measuring state, since only the session is checked.
        /// </summary>
        public uint GetTriggerSource(uint sessionId, ref uint rtnVal)
        {
            uint errorCodes = 0;
            try
            {
                errorCodes = ValidateSession(sessionId);
                if (errorCodes == 0)
                {
                    MTEnum.TriggerMode result = MTEnum.TriggerMode.AuxiliaryDirectTrigger;
                    result = SessionList[sessionId].SystemControl.Trigger.TriggerMode;
                    rtnVal = ConversionFunctions.ConvertMTTriggerModeToInt(result);
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }

            return errorCodes;
        }

        /// <summary>
        /// Accepts only 1, which sets TriggerPostiveEdge, and 0, which clears it. Any other value
        /// returns InvalidArgumentException directly without throwing. The change is not followed
        /// by SendCommit.
        /// </summary>
        public uint SetTriggerEdge(uint sessionId, uint edge)
        {
            uint errorCodes = 0;

            try
            {
                errorCodes = ValidateSessionAndMeasureState(sessionId);
                if (errorCodes == 0)
                {
                    if (edge == 1)
                    {
                        SessionList[sessionId].SystemControl.Trigger.TriggerPostiveEdge = true;
                    }
                    else if (edge == 0)
                    {
                        SessionList[sessionId].SystemControl.Trigger.TriggerPostiveEdge = false;
                    }
                    else
                    {
                        errorCodes = (uint)ErrorCodesEnum.InvalidArgumentException;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;
        }

        /// <summary>
        /// Reports 1 when TriggerPostiveEdge is set and 0 otherwise, with no measuring-state check.
        /// </summary>
        public uint GetTriggerEdge(uint sessionId, ref uint edge)
        {
           uint errorCodes = 0;

            try
            {
                errorCodes = ValidateSession(sessionId);
                if (errorCodes == 0)
                {
                    if (SessionList[sessionId].SystemControl.Trigger.TriggerPostiveEdge == true)
                    {
                        edge = 1;
                    }
                    else
                    {
                        edge = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;
        }

        /// <summary>
        /// Backplane line selection applies only to the Krakatoa product. Both a rejected lineNum
        /// and any other product produce InvalidArgumentException. The measuring state is not
        /// required.
        /// </summary>
        public uint SetBackplaneLineSelection(uint sessionId, uint lineNum)
        {
            uint errorCodes = 0;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned; 

            try
            {
                errorCodes = ValidateSession(sessionId, out niVNAProduct);
                if (errorCodes == 0)
                {
                    MTEnum.BackPlaneTriggerLines triggerLine = MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine1;
                    // Both conditions share one else branch, so the code does not say whether the
                    // number or the product was the problem.
                    if (ConversionFunctions.GetAppropriateBackplaneTriggerLines(lineNum, ref triggerLine) == true && niVNAProduct == NIVNAProduct.Krakatoa)
                    {
                        SessionList[sessionId].SystemControl.Trigger.BackplaneLineSelection = triggerLine;
                        SessionList[sessionId].SendCommit();
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Invalid range.", "Invalid");
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;

        }

        /// <summary>
        /// For products other than Krakatoa the read is skipped and the method still returns zero
        /// with lineNum unchanged, so the code alone does not show whether a value was read.
        /// </summary>
        public uint GetBackplaneLineSelection(uint sessionId, ref uint lineNum)
        {
            uint errorCodes = 0;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned; 
            try
            {
                errorCodes = ValidateSession(sessionId, out niVNAProduct);

                if (errorCodes == 0 && niVNAProduct == NIVNAProduct.Krakatoa)
                {
                    MTEnum.BackPlaneTriggerLines line = SessionList[sessionId].SystemControl.Trigger.BackplaneLineSelection;
                    lineNum = ConversionFunctions.ConvertMTBackplaneTriggerLinesToInt(line);
                }

            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;

        }

        /// <summary>
        /// Enables or disables one backplane trigger line, indexing BackPlaneTriggers by the
        /// converted line enum. Unlike the selection setter, it checks neither the product nor the
        /// measuring state.
        /// </summary>
        public uint SetBackplaneLineMode(uint sessionId, uint lineNum, bool enabled)
        {
            uint errorCodes = 0;
            try
            {
                errorCodes = ValidateSession(sessionId);
                if (errorCodes == 0)
                {
                    MTEnum.BackPlaneTriggerLines lineVar = MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine1;
                    if (ConversionFunctions.GetAppropriateBackplaneTriggerLines(lineNum, ref lineVar) == true)
                    {
                        SessionList[sessionId].SystemControl.Trigger.BackPlaneTriggers[lineVar].IsEnable = enabled;
                        SessionList[sessionId].SendCommit();
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Invalid range.", "Invalid");
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;

        }

        /// <summary>
        /// Uses the same lineNum conversion as the setter, and a rejected number throws
        /// InvalidArgumentException into the catch.
        /// </summary>
        public uint GetBackplaneLineMode(uint sessionId, uint lineNum, ref bool enabled)
        {
            uint errorCodes = 0;
            try
            {
                errorCodes = ValidateSession(sessionId);
                if (errorCodes == 0)
                {
                    MTEnum.BackPlaneTriggerLines lineVar = MTEnum.BackPlaneTriggerLines.BackPlaneTriggerLine1;
                    if (ConversionFunctions.GetAppropriateBackplaneTriggerLines(lineNum, ref lineVar) == true)
                    {
                        enabled = SessionList[sessionId].SystemControl.Trigger.BackPlaneTriggers[lineVar].IsEnable;
                    }
                    else
                    {
                        VNAArgumentException ex;
                        ex = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Invalid range.", "Invalid");
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errorCodes = HandleException(ex);
            }
            return errorCodes;
        }

        #endregion
        #region Averaging
        /// <summary>
        /// The uint is cast to int before it is assigned. Any rejection by the averaging object
        /// surfaces as an exception that is mapped to a code.
        /// </summary>
        public uint SetAveragingFactor(uint sessionId, uint val)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    SessionList[sessionId].TRApp.Averaging.AveragingFactor = (int)val;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
                finally
                {
                    // SendCommit runs in finally, so it is attempted even when the assignment
                    // throws. An exception from SendCommit itself is not caught and escapes the
                    // method.
                    SessionList[sessionId].SendCommit();
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Averaging settings can be read without the measuring state.
        /// </summary>
        public uint GetAveragingFactor(uint sessionId, ref uint val)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    // The stored int is cast back to uint for the caller.
                    val = (uint)SessionList[sessionId].TRApp.Averaging.AveragingFactor;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        public uint SetAveragingOnOff(uint sessionId, bool val)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);     

            if (errorCodes == 0)
            {
                try
                {
                    SessionList[sessionId].TRApp.Averaging.AveragingIsOn = val;                  

                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
                finally
                {
                    // Committed in finally, as in SetAveragingFactor.
                    SessionList[sessionId].SendCommit();
                }
            }
            return errorCodes;
        }

        public uint GetAveragingOnOff(uint sessionId, ref bool val)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    val = SessionList[sessionId].TRApp.Averaging.AveragingIsOn;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }

        /// <summary>
        /// Converts the integer to an averaging type, and a rejected value throws
        /// InvalidArgumentException. The inner try's finally commits after the assignment whether
        /// it succeeds or not. A VNAArgumentException from the assignment is rethrown to the outer
        /// catch.
        /// </summary>
        public uint SetAveragingType(uint sessionId, uint val)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    MTEnum.AveragingTypeEnum averagingTypeVal = MTEnum.AveragingTypeEnum.MovingAveraging;
                    if (ConversionFunctions.GetAppropriateAveragingType(val, ref averagingTypeVal) == true)
                    {
                        try
                        {
                            SessionList[sessionId].TRApp.Averaging.Type = averagingTypeVal;
                        }
                        catch (VNAArgumentException  vnaarugEx)
                        {
                            throw vnaarugEx;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        // Reached only when the conversion fails, so nothing is assigned or
                        // committed on this path.
                        VNAArgumentException vnaEx = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Out of range.", "Genrange error code.");
                        throw vnaEx;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Converts the stored averaging type back to the caller's integer code, without requiring
        /// the measuring state.
        /// </summary>
        public uint GetAveragingType(uint sessionId, ref uint val)
        {

            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    MTEnum.AveragingTypeEnum tempAveragingEnum = SessionList[sessionId].TRApp.Averaging.Type;
                    val = ConversionFunctions.ConvertMTAveragingTypeToInt(tempAveragingEnum);
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Restarts the averaging sweep count and commits. It requires the measuring state.
        /// </summary>
        public uint ResetAveragingCount(uint sessionId)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    if (errorCodes == 0)
                    {
                        sessionList[sessionId].TRApp.Averaging.ResetAvgCount();
                        SessionList[sessionId].SendCommit();
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Reads the number of sweeps averaged so far, cast to uint. It works outside the measuring
        /// state.
        /// </summary>
        public uint GetAveragingCount(uint sessionId, ref uint avgCnt)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    if (errorCodes == 0)
                    {
                        avgCnt = (uint)sessionList[sessionId].TRApp.Averaging.AveragingSweepCount;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }
        #endregion
        #region Smoothing
        /// <summary>
        /// Toggles smoothing on whichever trace is currently active.
        /// SetRegenerateWholeSweepFlagForChange is called before the property change, and
        /// SendCommit only after it succeeds, so a failed assignment leaves the flag set with no
        /// commit.
        /// </summary>
        public uint SetSmoothingModeForActiveTrace(uint sessionId, bool mode)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                    SessionList[sessionId].ActiveTrace.Smoothing.IsOn = mode;
                    SessionList[sessionId].SendCommit();
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        public uint GetSmoothingModeForActiveTrace(uint sessionId, ref bool val)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    val = SessionList[sessionId].ActiveTrace.Smoothing.IsOn;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Follows the same order as the mode setter, but the commit sits in finally and runs even
        /// when setting the percentage fails.
        /// </summary>
        public uint SetSmoothingPercentageForActiveTrace(uint sessionId, float percentage)
        {
            uint errorCodes = ValidateSessionAndMeasureState(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                    SessionList[sessionId].ActiveTrace.Smoothing.Percentage = percentage;

                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
            }

            return errorCodes;
        }

        public uint GetSmoothingPercentageForActiveTrace(uint sessionId, ref float val)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    // The stored percentage is cast to float for the caller.
                    val = (float)SessionList[sessionId].ActiveTrace.Smoothing.Percentage;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }

        /// <summary>
        /// Reads the smoothing point count of the active trace, cast to uint. It checks only the
        /// session.
        /// </summary>
        public uint GetSmoothingPointsForActiveTrace(uint sessionId, ref uint val)
        {
            uint errorCodes = ValidateSession(sessionId);

            if (errorCodes == 0)
            {
                try
                {
                    val = (uint)SessionList[sessionId].ActiveTrace.Smoothing.SmoothingPoints;
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Like SetSmoothingModeForActiveTrace but for an explicit trace number, so it can change a
        /// trace that is not active. A rejected traceNum throws InvalidArgumentException before the
        /// flag is touched. For a valid one, the commit runs in finally after the flag and the
        /// assignment.
        /// </summary>
        public uint SetSmoothingMode(uint sessionId, uint traceNum, bool mode)
        {
            uint errorCodes = 0;

            errorCodes = ValidateSessionAndMeasureState(sessionId);
            if (errorCodes == 0) 
            {
                try
                {
                    MTEnum.TraceEnum traceIndexEnum = MTEnum.TraceEnum.TraceEnumTrace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceIndexEnum) == true)
                    {
                        try
                        {
                            SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                            SessionList[sessionId].TraceCollection[traceIndexEnum].Smoothing.IsOn = mode;
                        }
                        catch (Exception ex)
                        {
                            // Rethrown to the outer catch for mapping to a code, after the finally
                            // has committed.
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {	//conversion failed
                        VNAArgumentException vnaEx = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Out of range.", "Genrange.");
                        throw vnaEx;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }

            return errorCodes;
        }

        /// <summary>
        /// Reads smoothing on a given trace, and a rejected traceNum yields
        /// InvalidArgumentException. The measuring state is not required.
        /// </summary>
        public uint GetSmoothingMode(uint sessionId, uint traceNum, ref bool val)
        {
            uint errorCodes = ValidateSession(sessionId);
            if (errorCodes == 0)
            {
                try
                {
                    MTEnum.TraceEnum traceIndexEnum = MTEnum.TraceEnum.TraceEnumTrace1;             
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceIndexEnum) == true)
                    {
                        val = SessionList[sessionId].TraceCollection[traceIndexEnum].Smoothing.IsOn;
                    }
                    else
                    {	//conversion failed
                        VNAArgumentException vnaEx = new VNAArgumentException(ExceptionEnum.InvalidArgumentException, "Out of range.", "GenRange error.");
                        throw vnaEx;
                    }
                }
                catch (Exception ex)
                {
                    errorCodes = HandleException(ex);
                }
            }
            return errorCodes;
        }
        #endregion
        #endregion
    }
}
