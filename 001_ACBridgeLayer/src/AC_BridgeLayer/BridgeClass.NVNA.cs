/*
 * Exposes per-session instrument settings as flat calls that take a numeric session id and return
 * a UInt32 status instead of throwing. The settings covered are trace view mode, trace memory and
 * data/memory math, reference-plane port values, dielectric, the system reference clock, delay per
 * point and sweep completion. Every method first runs ValidateSession, converts raw integers to
 * middle-tier enums through ConversionFunctions or HelperFunctions, then reads or writes the
 * matching object reached through the session. Each write goes in an inner try/finally, so the
 * session's commit is still sent when the write throws. Any exception, including the
 * VNAArgumentException raised for a number that cannot be converted, becomes the return code
 * through HandleException. RestartSweepAndInformComplete and GetSweepCompleteFlag share the
 * m_SweepCompleteChannel field, so the restart has to be called before completion is polled.
 */
using System;
using System.Diagnostics;


using AC_MiddleTier;
using DriverWrapper_Vesuvius;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        /// <summary>
        /// Reads the view mode of whichever trace is currently the session's active trace, so no
        /// trace number is taken or checked; ConvertMTViewTraceModeToUint32 turns the enum back
        /// into the caller's integer.
        /// </summary>
        public UInt32 GetViewTraceModeForActiveTrace(UInt32 sessionId, ref UInt32 mode)
        {
            UInt32 retVal = 0;

            try
            {
                // ValidateSession reports an unknown id through its return value rather than by
                // throwing; only ErrorNone lets the body run, and any other code is returned
                // unchanged with the ref argument left as the caller passed it.
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // ActiveTrace is looked up at call time, so the result follows whichever trace
                    // is active at the moment of the call.
                    ViewTraceEnum vTraceMode = this.sessionList[sessionId].ActiveTrace.ViewTraceMode;
                    mode = ConversionFunctions.ConvertMTViewTraceModeToUint32(vTraceMode);
                }
            }
            catch (Exception ex)
            {
                // HandleException turns the caught exception into the UInt32 status the caller
                // receives, so no exception escapes this method.
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Checks the session, then the trace number, then the mode value, in that order, so a bad
        /// traceNum is reported before mode is looked at.
        /// </summary>
        public UInt32 SetViewTraceMode(UInt32 sessionId, UInt32 traceNum, UInt32 mode)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // traceN starts at 0 only to satisfy the ref argument; it is used only after
                    // ValidateProperTraceNum returns true.
                    TraceEnum traceN = 0;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref traceN))
                    {
                        ViewTraceEnum viewMode = 0;
                        if (ConversionFunctions.GetAppropriateViewTraceModeEnum(mode, ref viewMode))
                        {
                            try
                            {
                                // The regenerate-whole-sweep flag is set before the mode changes,
                                // so both are pending when SendCommit runs in the finally block.
                                this.SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                                // TraceCollection is indexed by the converted TraceEnum, never by
                                // the raw traceNum.
                                this.sessionList[sessionId].TraceCollection[traceN].ViewTraceMode = viewMode;
                            }
                            catch (Exception ex)
                            {
                                // Passes the exception on to the outer catch; the finally block
                                // runs first, so the commit goes out whether or not the assignment
                                // failed.
                                throw ex;
                            }
                            finally
                            {
                                // Runs on both the success and failure paths, so a flag set before
                                // a failing assignment is still committed.
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            // Both rejection branches raise the same exception with the same
                            // message, so the returned code does not tell a bad mode from a bad
                            // traceNum.
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Uses the same trace-number check as SetViewTraceMode, but a read sets no regenerate flag
        /// and sends no commit.
        /// </summary>
        public UInt32 GetViewTraceMode(UInt32 sessionId, UInt32 traceNum, ref UInt32 mode)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    TraceEnum traceN = 0;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref traceN))
                    {
                        ViewTraceEnum viewMode = this.sessionList[sessionId].TraceCollection[traceN].ViewTraceMode;
                        // mode is assigned only on this path; on any failure it keeps the caller's
                        // value.
                        mode = ConversionFunctions.ConvertMTViewTraceModeToUint32(viewMode);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Stores the active trace into memory without a trace-number check and without the
        /// regenerate flag that StoreDataToMemory sets before its store; the commit is still sent
        /// in the finally block.
        /// </summary>
        public UInt32 StoreDataToMemoryForActiveTrace(UInt32 sessionId)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        this.sessionList[sessionId].ActiveTrace.StoreTraceToMemory();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// traceNum is converted by ConversionFunctions.GetAppropriateTraceNumEnum rather than the
        /// HelperFunctions.ValidateProperTraceNum check the neighbouring trace methods use; a false
        /// result throws before any session state is touched.
        /// </summary>
        public UInt32 StoreDataToMemory(UInt32 sessionId, UInt32 traceNum)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    TraceEnum traceN = 0;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceN))
                    {
                        try
                        {
                            // The flag is set before the store so the commit in the finally block
                            // carries both changes.
                            this.SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                            this.sessionList[sessionId].TraceCollection[traceN].StoreTraceToMemory();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Pure read with no commit: reports the indexed trace's MemoryTraceAvailable flag, written
        /// to isAvailable only after the session and trace checks both pass.
        /// </summary>
        public UInt32 IsMemoryTraceAvailable(UInt32 sessionId, UInt32 traceNum, ref Boolean isAvailable)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    TraceEnum traceN = 0;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref traceN))
                    {
                        isAvailable = this.sessionList[sessionId].TraceCollection[traceN].MemoryTraceAvailable;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Sets the data/memory math operation on the active trace; unlike SetViewTraceMode, no
        /// regenerate flag is set before the commit.
        /// </summary>
        public UInt32 SetDataMemoryMathOperationForActiveTrace(UInt32 sessionId, UInt32 operation)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // IgnoreMemData only satisfies the ref argument; the value written is what
                    // GetAppropriateMathOpEnum leaves there after returning true, and a false
                    // return throws before the trace is touched.
                    MathOperationEnum mathOp = MathOperationEnum.IgnoreMemData;
                    if (ConversionFunctions.GetAppropriateMathOpEnum(operation, ref mathOp))
                    {
                        try
                        {
                            this.sessionList[sessionId].ActiveTrace.TraceMath.DataMemOperationType = mathOp;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        public UInt32 GetDataMemoryMathOperationForActiveTrace(UInt32 sessionId, ref UInt32 operation)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    MathOperationEnum mathOp = MathOperationEnum.IgnoreMemData;
                    // The IgnoreMemData initialiser is replaced straight away by the trace's
                    // current operation, so the integer returned always comes from the trace.
                    mathOp = this.sessionList[sessionId].ActiveTrace.TraceMath.DataMemOperationType;
                    operation = ConversionFunctions.ConvertMTMathOperationToUint32(mathOp);

                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// The trace number is validated before the operation, so a call with both values invalid
        /// reports through the trace-number branch.
        /// </summary>
        public UInt32 SetDataMemoryMathOperation(UInt32 sessionId, UInt32 traceNum, UInt32 operation)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    TraceEnum traceN = 0;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref traceN))
                    {
                        MathOperationEnum mathOp = MathOperationEnum.IgnoreMemData;
                        if (ConversionFunctions.GetAppropriateMathOpEnum(operation, ref mathOp))
                        {
                            try
                            {
                                // Writes TraceMath on the indexed trace, not the active one, so
                                // the active trace is unaffected unless it is the same trace.
                                this.sessionList[sessionId].TraceCollection[traceN].TraceMath.DataMemOperationType = mathOp;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Same read path as GetDataMemoryMathOperationForActiveTrace for an explicit trace;
        /// operation is untouched if either check fails.
        /// </summary>
        public UInt32 GetDataMemoryMathOperation(UInt32 sessionId, UInt32 traceNum, ref UInt32 operation)
        {
            UInt32 retVal = 0;
            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    TraceEnum traceN = 0;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref traceN))
                    {
                        MathOperationEnum mathOp = MathOperationEnum.IgnoreMemData;
                        mathOp = this.sessionList[sessionId].TraceCollection[traceN].TraceMath.DataMemOperationType;
                        operation = ConversionFunctions.ConvertMTMathOperationToUint32(mathOp);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        public UInt32 GetFreqStepSize(UInt32 sessionId, ref Double stepSize)
        {
            UInt32 retVal = 0;
            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // Returns the StepSize of the linear frequency sweep's Frequency object with
                    // no conversion, so the units are whatever that property uses.
                    stepSize = this.SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.StepSize;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// retVal starts as ErrorNone but is overwritten by ValidateSession before anything else;
        /// status is assigned only when that succeeds.
        /// </summary>
        public UInt32 GetRFCalExistStatus(UInt32 sessionId, ref Boolean status)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    status = this.SessionList[sessionId].TRApp.RFCalibrator.CalExist;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Reads the calibrator's CompleteNeededMeasurement flag as stored; like
        /// GetRFCalExistStatus this is a read with no commit.
        /// </summary>
        public UInt32 GetIsCompleteNeededMeasurement(UInt32 sessionId, ref Boolean status)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    status = this.SessionList[sessionId].TRApp.RFCalibrator.CompleteNeededMeasurement;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Runs the automatic function on one port's reference plane. ValidateSession also hands
        /// back the session's product, and ValidatePortNumberInput checks portNumber against that
        /// product, so those two calls must stay in this order.
        /// </summary>
        public UInt32 PerformAutoReferencePlane(UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                // A separate test rather than a nested one: a failure from either validation skips
                // the whole write block, including the commit.
                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        // The cast to UInt32 comes after ValidatePortNumberInput; in an unchecked
                        // context a negative Int16 such as -1 would become 4294967295. If the
                        // conversion returns false, no port is touched, nothing is thrown, the
                        // commit still runs and ErrorNone is returned.
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                        {
                            // ReferencePortCollection is indexed by the converted PortNumberEnum,
                            // not by the raw port number.
                            this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].AutoFunc();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Same validation and commit pattern as PerformAutoReferencePlane, writing the port's
        /// Distance property instead of calling AutoFunc.
        /// </summary>
        public UInt32 SetReferencePlaneDistance(UInt32 sessionId, Int16 portNumber, Double distance)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                        {
                            this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Distance = distance;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetReferencePlaneDistance(UInt32 sessionId, Int16 portNumber, ref Double distance)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                // The conversion sits inside the condition, so the && short-circuit runs it only
                // when retVal is ErrorNone. If it returns false, distance keeps the caller's value
                // and ErrorNone is still returned.
                if (retVal == ClassConstants.ErrorNone && ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                {
                    distance = this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Distance;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }

        /// <summary>
        /// Same shape as SetReferencePlaneDistance with Time in place of Distance, including the
        /// silent skip when the port conversion returns false.
        /// </summary>
        public UInt32 SetReferencePlaneTime(UInt32 sessionId, Int16 portNumber, Double time)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                        {
                            this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Time = time;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetReferencePlaneTime(UInt32 sessionId, Int16 portNumber, ref Double time)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                // Same guarded read as GetReferencePlaneDistance, returning the port's Time.
                if (retVal == ClassConstants.ErrorNone && ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                {
                    time = this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Time;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Maps the integer to a DielectricEnum and sets it on the ReferencePlane as a whole rather
        /// than on one port; the Unassigned initialiser never reaches the plane because a false
        /// conversion throws first.
        /// </summary>
        public UInt32 SetDielectricType(UInt32 sessionId, UInt32 type)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    DielectricEnum dielectricType = DielectricEnum.Unassigned;
                    if (ConversionFunctions.GetAppropriateMTDielectric(type, ref dielectricType))
                    {
                        try
                        {
                            this.SessionList[sessionId].TRApp.ReferencePlane.DielectricType = dielectricType;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        public UInt32 GetDielectricType(UInt32 sessionId, ref UInt32 type)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // ConvertMTDielectricToInt turns the stored enum back into the caller's
                    // integer; no port or product check is involved.
                    type = ConversionFunctions.ConvertMTDielectricToInt(this.SessionList[sessionId].TRApp.ReferencePlane.DielectricType);
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Writes ReferencePlane.OtherValue with no range check in this method; if the setter
        /// throws, the commit still runs and the exception becomes the return code.
        /// </summary>
        public UInt32 SetDielectricOtherVal(UInt32 sessionId, Double val)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        this.SessionList[sessionId].TRApp.ReferencePlane.OtherValue = val;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        public UInt32 GetDielectricOtherVal(UInt32 sessionId, ref Double val)
        {
            UInt32 retVal = 0;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // Returns OtherValue whatever the current dielectric type is; this method does
                    // not look at DielectricType.
                    val = this.SessionList[sessionId].TRApp.ReferencePlane.OtherValue;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// PhaseOffset is a Single, unlike the Double distance, time and loss values, so it is
        /// passed and returned at float precision.
        /// </summary>
        public UInt32 SetReferencePlanePhaseOffset(UInt32 sessionId, Int16 portNumber, Single val)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                        {
                            // Same conversion-failure behaviour as the other port setters: a false
                            // result writes nothing but still commits.
                            this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].PhaseOffset = val;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetReferencePlanePhaseOffset(UInt32 sessionId, Int16 portNumber, ref Single val)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                if (retVal == ClassConstants.ErrorNone && ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                {
                    val = this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].PhaseOffset;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Same validation and commit pattern as the other port setters, writing the port's Loss
        /// property.
        /// </summary>
        public UInt32 SetReferencePlaneLossValue(UInt32 sessionId, Int16 portNumber, Double val)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                        {
                            this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Loss = val;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetReferencePlaneLossValue(UInt32 sessionId, Int16 portNumber, ref Double val)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            PortNumberEnum portNumLocal = PortNumberEnum.AllPort;

            try
            {
                retVal = ValidateSession(sessionId, out product);
                if (retVal == ClassConstants.ErrorNone)
                {
                    retVal = ValidatePortNumberInput(product, portNumber);
                }

                // Loss is read only when both the session and port checks pass and the conversion
                // succeeds; otherwise val keeps the caller's value.
                if (retVal == ClassConstants.ErrorNone && ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumLocal))
                {
                    val = this.SessionList[sessionId].TRApp.ReferencePlane.ReferencePortCollection[portNumLocal].Loss;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Picks the reference setting by product. Krakatoa goes through HundredMHzReference and
        /// SetHundredMHzReference, while Concord, KittyHawk and ONEPort share the TenMHzReference
        /// path. Any other product value, Unassigned included, matches no branch, so nothing is
        /// written, no commit is sent and the ValidateSession code is returned.
        /// </summary>
        public UInt32 SetSystemReference(UInt32 sessionId, UInt32 type)
        {
            UInt32 retVal = 0;
            NIVNAProduct currProduct = NIVNAProduct.Unassigned;

            try
            {
                // This overload also returns the session's product through out, and that value
                // drives the branch choice below.
                retVal = ValidateSession(sessionId, out currProduct);

                if (retVal == ClassConstants.ErrorNone)
                {
                    if (currProduct == NIVNAProduct.Concord)
                    {
                        // External only satisfies the ref argument; a false conversion throws
                        // before SetTenMHzReference is reached.
                        TenMHzReference refIn = TenMHzReference.External;
                        if (ConversionFunctions.GetAppropriateTenMHzReference(type, ref refIn))
                        {
                            try
                            {
                                this.SessionList[sessionId].SystemControl.SetTenMHzReference(refIn);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                    else if (currProduct == NIVNAProduct.Krakatoa)
                    {
                        // The same integer parameter is decoded against HundredMHzReference here,
                        // so which values are accepted comes from
                        // GetAppropriateHundredMHzReference.
                        HundredMHzReference refIn = HundredMHzReference.External;
                        if (ConversionFunctions.GetAppropriateHundredMHzReference(type, ref refIn))
                        {
                            try
                            {
                                this.SessionList[sessionId].SystemControl.SetHundredMHzReference(refIn);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                    else if (currProduct == NIVNAProduct.KittyHawk)
                    {
                        // The KittyHawk and ONEPort branches repeat the Concord branch step for
                        // step.
                        TenMHzReference refIn = TenMHzReference.External;
                        if (ConversionFunctions.GetAppropriateTenMHzReference(type, ref refIn))
                        {
                            try
                            {
                                this.SessionList[sessionId].SystemControl.SetTenMHzReference(refIn);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                    else if (currProduct == NIVNAProduct.ONEPort)
                    {
                        TenMHzReference refIn = TenMHzReference.External;
                        if (ConversionFunctions.GetAppropriateTenMHzReference(type, ref refIn))
                        {
                            try
                            {
                                this.SessionList[sessionId].SystemControl.SetTenMHzReference(refIn);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                this.SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.InvalidFunctionCall, "Invalid range.", "Invalid");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Reads back through the same product dispatch as SetSystemReference; for a product with
        /// no branch, type keeps the caller's value while ErrorNone is returned.
        /// </summary>
        public UInt32 GetSystemReference(UInt32 sessionId, ref UInt32 type)
        {
            UInt32 retVal = 0;
            NIVNAProduct currProduct = NIVNAProduct.Unassigned;

            try
            {
                retVal = ValidateSession(sessionId, out currProduct);
                if (retVal == ClassConstants.ErrorNone)
                {
                    if (currProduct == NIVNAProduct.Concord)
                    {
                        TenMHzReference refIn = TenMHzReference.External;
                        // The External initialiser is overwritten by the live TenMHzRefConnection
                        // before conversion.
                        refIn = this.SessionList[sessionId].SystemControl.TenMHzRefConnection;
                        type = ConversionFunctions.ConvertMTTenMhzReferenceToInt(refIn);
                    }
                    else if (currProduct == NIVNAProduct.Krakatoa)
                    {
                        HundredMHzReference refIn = HundredMHzReference.External;
                        refIn = this.SessionList[sessionId].SystemControl.HundredMHzRefConnection;
                        // The HundredMHzReference value is converted by its own function, so the
                        // integer returned uses that enum's mapping.
                        type = ConversionFunctions.ConvertMTHundredMHzReferenceToInt(refIn);
                    }
                    else if (currProduct == NIVNAProduct.KittyHawk)
                    {
                        TenMHzReference refIn = TenMHzReference.External;
                        refIn = this.SessionList[sessionId].SystemControl.TenMHzRefConnection;
                        type = ConversionFunctions.ConvertMTTenMhzReferenceToInt(refIn);
                    }
                    else if (currProduct == NIVNAProduct.ONEPort)
                    {
                        TenMHzReference refIn = TenMHzReference.External;
                        refIn = this.SessionList[sessionId].SystemControl.TenMHzRefConnection;
                        type = ConversionFunctions.ConvertMTTenMhzReferenceToInt(refIn);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Switches delay per point on or off through EnableDelayPerPoint; the delay amount is a
        /// separate SweepDelay property written by SetDelayPerPoint.
        /// </summary>
        public UInt32 SetDelayPerPointMode(UInt32 sessionId, Boolean onOff)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        this.SessionList[sessionId].TRApp.SweepTime.EnableDelayPerPoint = onOff;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetDelayPerPointMode(UInt32 sessionId, ref Boolean onOff)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    onOff = this.SessionList[sessionId].TRApp.SweepTime.EnableDelayPerPoint;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Writes SweepTime.SweepDelay only; this method neither checks nor changes
        /// EnableDelayPerPoint.
        /// </summary>
        public UInt32 SetDelayPerPoint(UInt32 sessionId, Double delay)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        this.SessionList[sessionId].TRApp.SweepTime.SweepDelay = delay;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        public UInt32 GetDelayPerPoint(UInt32 sessionId, ref Double delay)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    delay = this.SessionList[sessionId].TRApp.SweepTime.SweepDelay;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Restarts the sweep and asks the channel to wait for count full sweeps and inform its
        /// listener. The chosen channel is stored in m_SweepCompleteChannel so that a later
        /// GetSweepCompleteFlag polls the same channel. That field belongs to the bridge rather
        /// than to a session id, so the most recent call decides which channel is polled.
        /// </summary>
        public UInt32 RestartSweepAndInformComplete(UInt32 sessionId, UInt32 count)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    try
                    {
                        IChannelCollection channCol = this.SessionList[sessionId].SystemControl.ChannelCollection;
                        if (channCol.ChannelsAllSweep == true)
                        {
                            // When all channels sweep, the last displayed channel is used. The
                            // cast binds before the subtraction, but the number is the same: with
                            // NumOfDisplayChannels at 4 the cast gives 4 and subtracting 1 gives
                            // channel value 3.
                            m_SweepCompleteChannel = (ChannelEnum)channCol.NumOfDisplayChannels - 1;
                            // Cleared before RestartSweep so the session does not keep a
                            // completion from an earlier sweep; GetSweepCompleteFlag sets it back
                            // to true once the wait succeeds.
                            this.SessionList[sessionId].SetRegenerateWholeSweepComplete(false);
                            channCol[m_SweepCompleteChannel].RestartSweep();
                            // In an unchecked context a count above Int32.MaxValue, such as
                            // 2147483648, would become -2147483648 here.
                            channCol[m_SweepCompleteChannel].WaitFullSweepAndInformListener((Int32)count);
                        }
                        else
                        {
                            // Otherwise only the active channel is restarted and waited on, and
                            // its number is recorded for the later poll.
                            m_SweepCompleteChannel = channCol.ActiveChannelNumber;
                            this.SessionList[sessionId].SetRegenerateWholeSweepComplete(false);
                            // Debug.Assert runs only in debug builds. It checks that the session's
                            // ActiveChannel object has the channel number the collection reports
                            // as active, because the restart goes through the former while the
                            // recorded number comes from the latter.
                            Debug.Assert(this.SessionList[sessionId].ActiveChannel.ChannelNumber == channCol.ActiveChannelNumber);
                            this.SessionList[sessionId].ActiveChannel.RestartSweep();
                            this.SessionList[sessionId].ActiveChannel.WaitFullSweepAndInformListener((Int32)count);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Uses SendCommitWithoutWaiting(0) rather than the SendCommit used by the
                        // other setters, and sends it even when the restart throws.
                        this.SessionList[sessionId].SendCommitWithoutWaiting(0);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Polls the channel recorded by RestartSweepAndInformComplete. WFSCompleted is checked
        /// first so a finished sweep answers without blocking, and only a false result waits on
        /// FinalDataEOS.
        /// </summary>
        public UInt32 GetSweepCompleteFlag(UInt32 sessionId, Int32 waitTime, ref Boolean sweepComplete)
        {
            UInt32 retVal = ClassConstants.ErrorNone;

            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    // Indexed by the stored field, so before any restart it holds the field's
                    // initial value rather than a chosen channel.
                    IChannel channel = this.SessionList[sessionId].SystemControl.ChannelCollection[m_SweepCompleteChannel];
                    sweepComplete = channel.WFSCompleted;
                    if (sweepComplete == false)
                    {
                        // WaitHandle.WaitOne takes milliseconds: 0 tests the handle and returns at
                        // once, -1 waits without limit, and any other negative value throws
                        // ArgumentOutOfRangeException, which the outer catch turns into a status
                        // code.
                        sweepComplete = channel.FinalDataEOS.WaitOne(waitTime, false);
                    }
                    if (sweepComplete == true)
                    {
                        // Marks the session's whole sweep as complete, undoing the false set at
                        // restart; after a timed-out wait it stays false and sweepComplete reports
                        // false.
                        this.SessionList[sessionId].SetRegenerateWholeSweepComplete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }

            return retVal;
        }


        /// <summary>
        /// Reads LastRFCalStandardMeasurementDone from the session object itself rather than from
        /// the RFCalibrator that GetRFCalExistStatus and GetIsCompleteNeededMeasurement use.
        /// </summary>
        public UInt32 GetIsLastRFStandardMeasurementDone(UInt32 sessionId, ref Boolean status)
        {
            UInt32 retVal = ClassConstants.ErrorNone;
            try
            {
                retVal = ValidateSession(sessionId);

                if (retVal == ClassConstants.ErrorNone)
                {
                    status = this.SessionList[sessionId].LastRFCalStandardMeasurementDone;
                }
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            return retVal;
        }
    }
}
