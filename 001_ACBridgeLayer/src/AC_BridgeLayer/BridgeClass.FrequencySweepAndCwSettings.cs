/*
 * Exposes getters and setters, keyed by session, that move smoothing, source power, sweep
 * frequency, CW settings and RF calibration choices between numeric caller arguments and the
 * middle-tier session objects held in SessionList. Each public method returns a UInt32 status
 * code. It first validates the session, then reads or writes the session's TRApp or trace objects,
 * and most methods turn any exception into a code through HandleException. Setters that change the
 * sweep mostly validate with ValidateSessionAndMeasureState, while readers use ValidateSession,
 * and most setters follow the write with SendCommit or SendCommitWithoutWaiting. The private port
 * helpers turn short port numbers into CalPort values, which SetRFCalType uses, together with
 * ConfigureTwoPortCal, to set up the calibrator.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.InteropServices;


namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region SetSmoothingPercentage
        /// <summary>
        /// Uses ValidateSessionAndMeasureState, so smoothing changes only when the
        /// measurement-state check passes as well as the session check. The trace number is mapped
        /// to a TraceEnum before any session object is touched.
        /// </summary>
        public UInt32 SetSmoothingPercentage(UInt32 sessionId, UInt32 traceNum, float percentage)
        {
            UInt32 errorCode = 0;
            errorCode = ValidateSessionAndMeasureState(sessionId);

            if (errorCode == 0)
            {
                try
                {

                    // This is only a starting value; it means something only after
                    // GetAppropriateTraceNumEnum returns true and fills it through ref.
                    TraceEnum tr1Type = new TraceEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref tr1Type))
                    {
                        try
                        {
                             
                                // The regenerate flag is raised before the percentage changes, so
                                // the commit that follows treats this as a change that needs the
                                // whole sweep rebuilt.
                                SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                                SessionList[sessionId].TraceCollection[tr1Type].Smoothing.Percentage = percentage;
                                 
                        }
                        finally
                        {
                            // Sits in finally, so the commit goes out even when setting the
                            // percentage throws; that exception still reaches the outer catch
                            // afterwards. An unknown trace number throws before this inner try, so
                            // no commit is sent in that case.
                            SessionList[sessionId].SendCommitWithoutWaiting(1);
                        }
                    }
                    else
                    {
                        // Thrown inside the outer try, so the caller gets the code that
                        // HandleException maps VNAGenRangeError to, not an exception.
                        throw new VNAArgumentException(
                            ExceptionEnum.VNAGenRangeError
                            , "Out of range.", "Genrange error.");
                    }
                }
                catch (Exception e)
                {
                    errorCode = HandleException(e);
                }
            }
            return errorCode;
        }
        #endregion

        #region GetSmoothingPercentage
        /// <summary>
        /// Reader counterpart of SetSmoothingPercentage; it calls ValidateSession rather than
        /// ValidateSessionAndMeasureState.
        /// </summary>
        public UInt32 GetSmoothingPercentage(UInt32 sessionId, UInt32 traceNum, ref float val)
        {
            UInt32 errorCode = 0;
            errorCode = ValidateSession(sessionId);

            if (errorCode == 0)
            {
                try
                {
                    float temp = 0.0f;

                    TraceEnum tr1Type = new TraceEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref tr1Type))
                    {
                        temp = SessionList[sessionId].TraceCollection[tr1Type].Smoothing.Percentage;

                        // val is written only after the read succeeds, so on a bad trace number or
                        // a failed read the caller's value stays as it was.
                        val = temp;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                            ExceptionEnum.VNAGenRangeError
                            , "Out of range.", "Genrange error.");
                    }
                }
                catch (Exception e)
                {
                    errorCode = HandleException(e);
                }
            }
            return errorCode;
        }
        #endregion

        #region GetSmoothingPoints
        /// <summary>
        /// Reads the point count that the trace's smoothing object reports; nothing in this file
        /// sets it directly, because the setter above changes only the percentage.
        /// </summary>
        public UInt32 GetSmoothingPoints(UInt32 sessionId, UInt32 traceNum, ref UInt32 val)
        {
            UInt32 errorCode = 0;
            errorCode = ValidateSession(sessionId);

            if (errorCode == 0)
            {
                try
                {
                    TraceEnum tr1Type = new TraceEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref tr1Type))
                    {
                        val = (UInt32)SessionList[sessionId].TraceCollection[tr1Type].Smoothing.SmoothingPoints;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                            ExceptionEnum.VNAGenRangeError
                            , "Out of range.", "Genrange error.");
                    }
                }
                catch (Exception e)
                {
                    errorCode = HandleException(e);
                }
            }
            return errorCode;
        }
        #endregion
        
        #region SetInternalSrcPwr
        /// <summary>
        /// Checks the session and measurement state, then the port number against the product,
        /// before touching the per-port power collection; both checks return codes rather than
        /// throwing.
        /// </summary>
        public UInt32 SetInternalSrcPwr(UInt32 sessionId, short portNumber, float pwrLevel)
        {
            UInt32 errorCode = 0;

            NIVNAProduct productName = NIVNAProduct.Unassigned;

            PortNumberEnum pnum = PortNumberEnum.Unassigned;

            errorCode = ValidateSessionAndMeasureState(sessionId, out productName);
                       
            if (errorCode == 0)
            {
                // Port validation needs the product from the session check, so it is skipped when
                // that check has already failed.
                errorCode = ValidatePortNumberInput(productName, portNumber);
            }

            if (errorCode == 0)
            {
                try
                {
                    try
                    {
                        // When the port number has no PortNumberEnum, nothing is written and
                        // errorCode stays 0, but the commit in finally is still sent.
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        {
                            SessionList[sessionId].TRApp.LinearFrequencySweep.PortPowerCollection[pnum].SourcePower = pwrLevel;

                        }
                    }
                    catch (Exception e)
                    {
                        // The inner catch records a failed write as a code, so the finally block
                        // below still runs its own guarded commit.
                        errorCode = HandleException(e);
                    }
                }
                finally
                {
                    try
                    {
                        // The commit runs whether or not the write succeeded; if the commit
                        // throws, its code replaces any code from the write.
                        SessionList[sessionId].SendCommit();
                    }
                    catch (Exception e)
                    {
                        errorCode = HandleException(e);
                    }
                }
            }
            return errorCode;
        }
        #endregion

        #region GetInternalSrcPwr
        /// <summary>
        /// Uses the same port checks as the setter; pwrLevel is left unchanged when the port number
        /// maps to no PortNumberEnum.
        /// </summary>
        public UInt32 GetInternalSrcPwr(UInt32 sessionId, short portNumber, ref float pwrLevel)
        {
            UInt32 errorCode = 0;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            PortNumberEnum pnum = PortNumberEnum.Unassigned;

            //Check to make sure session is valid
            errorCode = ValidateSession(sessionId, out productName);
            if (errorCode == 0)
            {
                errorCode = ValidatePortNumberInput(productName, portNumber);
            }
            if (errorCode == 0)
            {
                try
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                    {
                        pwrLevel = SessionList[sessionId].TRApp.LinearFrequencySweep.PortPowerCollection[pnum].SourcePower;
                    }
                }
                catch (Exception e)
                {
                    errorCode = HandleException(e);
                }
            }
            return errorCode;
        }
        #endregion

        #region SetNumberOfFrequencyPoints
        /// <summary>
        /// Validation happens inside the try here, so an exception thrown by the validator itself
        /// is also turned into a code.
        /// </summary>
        public UInt32 SetNumberOfFrequencyPoints(UInt32 sessionId, UInt32 numPoints)
        {
            UInt32 errorCode = 0;
           
                try
                {
                    errorCode = ValidateSessionAndMeasureState(sessionId);

                    if (errorCode == 0)
                    {
                        try
                        {
                            // The unsigned count is cast to int in the default unchecked context,
                            // so a value above int.MaxValue wraps: for example, 4294967295 becomes
                            // -1 before it reaches the middle tier.
                            sessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.NumPoints = (int)numPoints;
                        }
                        finally
                        {
                            // The commit sits in finally, so it is sent even if the middle tier
                            // rejects the point count; the rejection then reaches the outer catch.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                }
                catch (Exception e)
                {
                    errorCode = HandleException(e);
                }

                return errorCode;
            }
        #endregion

        #region GetNumberOfFrequencyPoints
        /// <summary>
        /// Returns the linear sweep point count, not the CW point count, which CwMode keeps
        /// separately.
        /// </summary>
        public UInt32 GetNumberOfFrequencyPoints(UInt32 sessionId, ref UInt32 numPoints)
        {
            UInt32 errorCode = 0;

            try
            {
                //Check to make sure session is valid
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    numPoints = (UInt32)sessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.NumPoints;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region SetStartFrequency
        /// <summary>
        /// Sets only the start frequency and sends no commit, unlike the span and center setters
        /// below; the value is written to the linear sweep's frequency object.
        /// </summary>
        public UInt32 SetStartFrequency(UInt32 sessionId, double start)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSessionAndMeasureState(sessionId);

                if (errorCode == 0)
                {
                    SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.StartFreq = start;                                    
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region SetStopFrequency
        /// <summary>
        /// Same pattern as SetStartFrequency: the measurement-state check, a single write and no
        /// commit.
        /// </summary>
        public UInt32 SetStopFrequency(UInt32 sessionId, double stop)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSessionAndMeasureState(sessionId);

                if (errorCode == 0)
                {
                    SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.StopFreq = stop;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region SetSpanFrequency
        /// <summary>
        /// Span and center are written and then committed at once; how the frequency object squares
        /// them with start and stop is left to the middle tier.
        /// </summary>
        public UInt32 SetSpanFrequency(UInt32 sessionId, double span)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSessionAndMeasureState(sessionId);

                if (errorCode == 0)
                {
                    SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.SpanFreq = span;
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region SetCenterFrequency
        public UInt32 SetCenterFrequency(UInt32 sessionId, double center)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSessionAndMeasureState(sessionId);

                if (errorCode == 0)
                {
                    SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.CenterFreq = center;
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region GetStartFrequency
        /// <summary>
        /// The four frequency getters read from the same frequency object that the setters write,
        /// with ValidateSession only; if a check or read fails, the ref argument is left untouched.
        /// </summary>
        public UInt32 GetStartFrequency(UInt32 sessionId, ref double val)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    val = SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.StartFreq;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetStopFrequency
        public UInt32 GetStopFrequency(UInt32 sessionId, ref double stop)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    stop = SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.StopFreq;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region GetSpanFrequency
        public UInt32 GetSpanFrequency(UInt32 sessionId, ref double val)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    val = SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.SpanFreq;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetCenterFrequency
        public UInt32 GetCenterFrequency(UInt32 sessionId, ref double val)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    val = SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.CenterFreq;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region SetDiscreteFrequencyValues
        /// <summary>
        /// Unlike the sweep setters, this one only validates the session and skips the
        /// measurement-state check. The whole array is copied, so its Length decides how many
        /// values are sent, and a null array throws and comes back as a HandleException code.
        /// </summary>
        public UInt32 SetDiscreteFrequencyValues(UInt32 sessionId, double[] discreteFreqs, UInt32 numFreqs)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    //The AC_MiddleTier interface takes a list of frequencies and basically ignores the numFreqs.
                    List<double> freqValues = new List<double>();

                    //Load list with freq values from passed in freq value list.
                    for (int i = 0; i < discreteFreqs.Length; i++)
                    {
                        // Values are copied in order, with no sorting or range check here; for
                        // example, {1e9, 2e9} becomes the list {1e9, 2e9, -1} once the terminator
                        // is added.
                        freqValues.Add(discreteFreqs[i]);
                    }

                    //Must pass the Lib a -1 to signify end of list.
                    freqValues.Add(-1);

                    //Send list of frequencies to be set.
                    SessionList[sessionId].TRApp.LinearFrequencySweep.Frequency.InputFrequencyList(freqValues);

                    // Committed right after the list is handed over, so the new frequencies are
                    // pushed on in one step.
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
                
        #region ConfigureCW
        /// <summary>
        /// Writes the CW frequency first, then the on/off flag, then commits once, so both settings
        /// go out together. Unlike SetCwFrequency, it does not copy the frequency into the power
        /// sweep.
        /// </summary>
        public UInt32 ConfigureCW(UInt32 sessionId, double cwFreq, bool cwOnOff)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    SessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.CwFrequency = cwFreq;
                    sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.IsCwOn = cwOnOff;
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
        
        #region SetCwFrequency
        public UInt32 SetCwFrequency(UInt32 sessionId, double cwFreq)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.CwFrequency = cwFreq;

                    // The same frequency is copied into the linear power sweep's FrequencyUsed,
                    // which keeps the power sweep at the CW frequency; ConfigureCW and SetCwMode
                    // do not do this.
                    sessionList[sessionId].TRApp.LinearPowerSweep.FrequencyUsed = cwFreq;

                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetCwFrequency
        public UInt32 GetCwFrequency(UInt32 sessionId, ref double cwFreq)
        {
            UInt32 errorCode = 0;
            // Cleared first, so a failed session check or read returns 0.0 rather than the
            // caller's earlier value.
            cwFreq = 0.0;

            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    cwFreq = sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.CwFrequency;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
      
        #region SetCwMode
        /// <summary>
        /// Changes only the on/off flag and commits; the CW frequency stays at whatever was set
        /// before.
        /// </summary>
        public UInt32 SetCwMode(UInt32 sessionId, bool cwOnOff)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.IsCwOn = cwOnOff;
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetCwMode
        public UInt32 GetCwMode(UInt32 sessionId, ref bool cwOnOff)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    cwOnOff = sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.IsCwOn;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region SetCwNumberOfPoints
        /// <summary>
        /// CW mode keeps its own point count, separate from the linear sweep count set by
        /// SetNumberOfFrequencyPoints. The same int cast applies, so counts above int.MaxValue wrap
        /// to negative values.
        /// </summary>
        public UInt32 SetCwNumberOfPoints(UInt32 sessionId, UInt32 numPoints)
        {
            UInt32 errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.NumPoints = (int)numPoints;
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetCwNumberOfPoints
        public UInt32 GetCwNumberOfPoints(UInt32 sessionId, ref UInt32 numPoints)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    numPoints = (UInt32)sessionList[sessionId].TRApp.LinearFrequencySweep.CwMode.NumPoints;
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
                
        #region GetRFCalPoints
        /// <summary>
        /// The calibration getters all check CalExist first and throw MTNoCalExist when there is no
        /// calibration. HandleException turns that into the returned code, and the ref arguments
        /// stay unchanged.
        /// </summary>
        public UInt32 GetRFCalPoints(UInt32 sessionId, ref UInt32 numPoints)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
                    {
                        // Reports the point count stored with the existing calibration, which is
                        // read separately from the current sweep point count.
                        numPoints = (UInt32)SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.CalPoints;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                           ExceptionEnum.MTNoCalExist
                           , "Calibration does not exist.", "No Cal.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
                
        #region GetExistingRFCalType
        /// <summary>
        /// Reads back the type and port of the existing calibration as the numbers the caller uses.
        /// For example, a two-port calibration whose subset A is OneCalandThru comes back as the
        /// TwoCals code, and the port comes from PortSelection.
        /// </summary>
        public UInt32 GetExistingRFCalType(UInt32 sessionId, ref short portNumber, ref UInt32 calType)
        {
            UInt32 errorCode = 0;
            
            NIVNAProduct productName = NIVNAProduct.Unassigned;

            try
            {
                errorCode = ValidateSession(sessionId, out productName);
                
                if (errorCode == 0)
                {
                    if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
                    {
                        CalType retCalType = CalType.NoCal;
                       
                        bool validCalType = true;

                        IRFCalibrator rfCalibrator = SessionList[sessionId].TRApp.RFCalibrator;

                        // Single-type calibrations pass straight through. The two-port and TRL
                        // families are worked out again from their subsets, and any stored type
                        // not listed here comes back as NoCal.
                        switch (rfCalibrator.ExistingCal.CalType)
                        {
                            case CalType.EightTerm:
                            case CalType.NoCal:
                            case CalType.OpenShortLoad:
                            case CalType.OneCal:
                            case CalType.OneCalandThru:
                                retCalType = rfCalibrator.ExistingCal.CalType;
                                break;
                            // Subset A decides the result: OpenShortLoadThru gives FullTwoPort and
                            // OneCalandThru gives TwoCals, while any other subset type leaves
                            // retCalType at NoCal.
                            case CalType.FullTwoPort:
                            case CalType.TwoCals:
                                if (rfCalibrator.ExistingCal.TwoPortSubSets[CalNum.A].CalType == TwoPortCalType.OpenShortLoadThru)
                                {
                                   retCalType = CalType.FullTwoPort;
                                }
                                else if (rfCalibrator.ExistingCal.TwoPortSubSets[CalNum.A].CalType == TwoPortCalType.OneCalandThru)
                                {
                                    retCalType = CalType.TwoCals;
                                }
                                break;
                            // The S12 transmission subset decides which TRL variant is reported;
                            // if it matches none of the three, retCalType stays NoCal.
                            case CalType.Trl:
                            case CalType.TrlLine:
                            case CalType.TrlMultiline:
                                if (rfCalibrator.ExistingCal.TFRCalSubSets[TransmissionPort.S12].CalType == TFRCalType.TRL)
                                {
                                    retCalType = CalType.Trl;
                                }
                                else if(rfCalibrator.ExistingCal.TFRCalSubSets[TransmissionPort.S12].CalType == TFRCalType.TrlLine)
                                {
                                    retCalType = CalType.TrlLine;
                                }
                                else if(rfCalibrator.ExistingCal.TFRCalSubSets[TransmissionPort.S12].CalType == TFRCalType.TrlMultiline)
                                {
                                    retCalType = CalType.TrlMultiline;
                                }
                                break;
                        }

                        if (validCalType)
                        {
                            // The conversion also takes the product, so the returned number is the
                            // product-specific code for the type.
                            calType = ConversionFunctions.ConvertMTCalTypeToInt(retCalType, productName);
                            // The port comes from the calibrator's current PortSelection, not from
                            // the subset that decided the type.
                            portNumber = ConversionFunctions.ConvertCalPorttoPortNumber(rfCalibrator.PortSelection);
                        }
                        else
                        {
                            errorCode = (UInt32)BridgeLayerExceptionEnum.CalTypeIsNotSupported;
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(
                           ExceptionEnum.MTNoCalExist
                           , "Calibration does not exist.", "No Cal.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetExistingRFCalRange
        /// <summary>
        /// Returns the frequency range saved with the existing calibration, not the current sweep
        /// range.
        /// </summary>
        public UInt32 GetExistingRFCalRange(UInt32 sessionId, ref double startFreq, ref double stopFreq)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
                    {
                        startFreq = SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.StartFrequency;
                        stopFreq = SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.StopFrequency;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                           ExceptionEnum.MTNoCalExist
                           , "Calibration does not exist.", "No Cal.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region GetExistingRFCalHighSensistivity
        /// <summary>
        /// Reads whether the existing calibration was taken with high sensitivity.
        /// </summary>
        public UInt32 GetExistingRFCalHighSensistivity(UInt32 sessionId, ref bool highSensitivity)
        {
            UInt32 errorCode = 0;
            NIVNAProduct productName = NIVNAProduct.Unassigned;

            try
            {
                errorCode = ValidateSession(sessionId, out productName);

                // The product check runs before errorCode is tested, so for these three products
                // the call returns the not-supported code at once and never reads the calibration.
                if (productName == NIVNAProduct.Krakatoa ||
                   productName == NIVNAProduct.KittyHawk ||
                   productName == NIVNAProduct.ONEPort)
                {
                    return (UInt32)RENROTIXStatusErrors.VI_RENROTIX_ERROR_NOT_SUPPORTED;
                }

                if (errorCode == 0)
                {
                    if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
                    {
                        highSensitivity = SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.HighSensitivity;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                           ExceptionEnum.MTNoCalExist
                           , "Calibration does not exist.", "No Cal.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion

        #region GetExistingRFCalCwMode&Freq
        /// <summary>
        /// Returns both CW values saved with the existing calibration in one call; both are set
        /// together or neither is.
        /// </summary>
        public UInt32 GetExistingRFCalCwModeAndFreq(UInt32 sessionId, ref bool cwMode, ref double cwFreq)
        {
            UInt32 errorCode = 0;

            try
            {
                errorCode = ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
                    {
                        cwMode = SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.CwMode;
                        cwFreq = SessionList[sessionId].TRApp.RFCalibrator.ExistingCal.CwFrequency;
                    }
                    else
                    {
                        throw new VNAArgumentException(
                           ExceptionEnum.MTNoCalExist
                           , "Calibration does not exist.", "No Cal.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }

            return errorCode;
        }
        #endregion
               
        #region Utility Methods

        /// <summary>
        /// Wraps the basic port check and, only when it passes, maps the port number to a CalPort.
        /// Ports 1 to 4 map to single ports, pairs such as 23 map to S23, triples such as 134 map
        /// to A134, and 1234 maps to A1234.
        /// </summary>
        private UInt32 ValidatePortNumberInput(NIVNAProduct productName, Int16 portNumber, out CalPort calPort)
        {
            UInt32 errorCode = 0;
            calPort = CalPort.Unassigned;

            errorCode = ValidatePortNumberInput(productName, portNumber);

            if (errorCode == 0)
            {
                //convert port number to CalPorts
                switch (portNumber)
                {
                    case 1:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.Port1;
                        break;
                    case 2:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.Port2;
                        break;
                    case 3:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.Port3;
                        break;
                    case 4:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.Port4;
                        break;
                    case 12:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S12;
                        break;
                    case 13:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S13;
                        break;
                    case 14:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S14;
                        break;
                    case 23:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S23;
                        break;
                    case 24:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S24;
                        break;
                    case 34:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.S34;
                        break;
                    case 123:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.A123;
                        break;
                    case 124:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.A124;
                        break;
                    case 134:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.A134;
                        break;
                    case 234:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.A234;
                        break;
                    case 1234:
                        calPort = AC_MiddleTierPublic.MTEnum.CalPort.A1234;
                        break;
                    // A number that passed validation but has no case, such as 5 on a product
                    // other than ONEPort, leaves calPort Unassigned while errorCode stays 0.
                    default:
                        break;
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Applies two checks in order. Numbers below 1 get InvalidPortNumber; then, on ONEPort,
        /// any number other than 1 or 12 gets the not-supported code, which replaces
        /// InvalidPortNumber when both apply. For example, 0 gives InvalidPortNumber on other
        /// products but the not-supported code on ONEPort.
        /// </summary>
        private UInt32 ValidatePortNumberInput(NIVNAProduct productName, Int16 portNumber)
        {
            UInt32 errorCode = 0;

            if (portNumber < 1)
            {
                errorCode = (UInt32)BridgeLayerExceptionEnum.InvalidPortNumber;
            }

            switch ((int)portNumber)
            {
                case 1:
                    break;
                case 12:
                    break;
                default:
                    if (productName == NIVNAProduct.ONEPort)
                    {
                        errorCode = (UInt32)RENROTIXStatusErrors.VI_RENROTIX_ERROR_NOT_SUPPORTED;
                    }
                    break;
                }

            return errorCode;
        }

        /// <summary>
        /// Starts an IF calibration only on ONEPort, KittyHawk and Krakatoa; for other products it
        /// returns 0 without doing anything.
        /// </summary>
        public UInt32 RequestanIFCal(UInt32 sessionId)
        {
            UInt32 errorCode = 0;
            NIVNAProduct productName = NIVNAProduct.Unassigned;

            try
            {
                errorCode = ValidateSession(sessionId, out productName);

                if (errorCode == 0)
                {
                    if (productName == NIVNAProduct.ONEPort ||
                        productName == NIVNAProduct.KittyHawk ||
                        productName == NIVNAProduct.Krakatoa)
                    {
                        SessionList[sessionId].PerformIFCalibration();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from session validation, is reported as
                // IFCalNotSuccessful instead of going through HandleException.
                errorCode = (UInt32)BridgeLayerExceptionEnum.IFCalNotSuccessful;
            }
            return errorCode;
        }

        /// <summary>
        /// Reads the IF calibration result only for Krakatoa; for any other product, status is left
        /// unchanged and the session check's code is returned.
        /// </summary>
        public UInt32 IsIFCalibrationSuccessful(UInt32 sessionId, ref bool status)
        {
            UInt32 errorCode = 0;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            try
            {
                errorCode = ValidateSession(sessionId, out productName);

                if (errorCode == 0 && productName == NIVNAProduct.Krakatoa)
                {
                    try
                    {
                        status = SessionList[sessionId].IFCalibrationSuccessful;
                    }
                    catch (Exception e)
                    {
                        // Passed on to the outer catch, which converts it into a code.
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                        
                errorCode = HandleException(e);
            }
            return errorCode;
        }

      /// <summary>
      /// Returns the complementary pair for a two-port pair on four ports, that is, the two ports
      /// the first pair leaves out: S13 gives S24 and S34 gives S12. Any other input, including
      /// single ports and A-groups, leaves Unassigned.
      /// </summary>
      private void DetermineCalAB(CalPort calAPort, out CalPort calBPort)
        {
            calBPort = AC_MiddleTierPublic.MTEnum.CalPort.Unassigned;
            switch (calAPort)
            {
                case CalPort.S12:
                    calBPort = CalPort.S34;
                    break;
                case CalPort.S13:
                    calBPort = CalPort.S24;
                    break;
                case CalPort.S14:
                    calBPort = CalPort.S23;
                    break;
                case CalPort.S23:
                    calBPort = CalPort.S14;
                    break;
                case CalPort.S24:
                    calBPort = CalPort.S13;
                    break;
                case CalPort.S34:
                    calBPort = CalPort.S12;
                    break;
            }
        }
      
      /// <summary>
      /// Fills in the calibrator's two-port subset. It sets whether subset B is used, sets subset
      /// A's transmission port from the port number, and sets the TwoPortCalType for A, and for B
      /// when useCalB is true. Exceptions are not handled here but go on to the caller.
      /// </summary>
      private void ConfigureTwoPortCal(UInt32 sessionId, Int16 portNumber, CalType calAType, CalType calBType, bool useCalB)
      {
          // The product is fixed to Krakatoa, so the port check below never applies the
          // ONEPort-only limit. Its return code is not looked at; only the calPort it outputs is
          // used.
          NIVNAProduct productName = NIVNAProduct.Krakatoa;

          CalPort calPort = AC_MiddleTierPublic.MTEnum.CalPort.Unassigned;

          // Both types start as EightTerm and keep that value when the CalType is neither
          // FullTwoPort nor TwoCals, for example EightTerm itself or Unassigned for an unused
          // subset B.
          TwoPortCalType calAMtType = TwoPortCalType.EightTerm;
          TwoPortCalType calBMtType = TwoPortCalType.EightTerm;

          IRFCalibrator locrfCal = SessionList[sessionId].TRApp.RFCalibrator;

          try
          {
              ValidatePortNumberInput(productName, portNumber, out calPort);

              locrfCal.TwoPortCalSubSet.SetCalBIsUsed(useCalB);

              locrfCal.TwoPortCalSubSet.SetCalAPort(ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort));

              if (calAType == CalType.FullTwoPort)
              {
                  calAMtType = TwoPortCalType.OpenShortLoadThru;
              }
              else if (calAType == CalType.TwoCals)
              {
                  calAMtType = TwoPortCalType.OneCalandThru;
              }

              if (calBType == CalType.FullTwoPort)
              {
                  calBMtType = TwoPortCalType.OpenShortLoadThru;

              }
              else if (calBType == CalType.TwoCals)
              {
                  calBMtType = TwoPortCalType.OneCalandThru;
              }

              locrfCal.TwoPortCalSubSet[CalNum.A].CalType = calAMtType;

              // Subset B gets a type only when it is in use; SetRFCalType passes false, so in that
              // path subset B keeps whatever type it had.
              if (useCalB)
              {
                  locrfCal.TwoPortCalSubSet[CalNum.B].CalType = calBMtType;
              }
          }
          catch (Exception)
          {
              throw;
          }

      }
             
        #endregion

        #region SetRFCalType
        /// <summary>
        /// Checks the session and measurement state, then the port, then converts the numeric
        /// calType for the product. It then applies the setup for that type, sets the overall
        /// CalType and commits.
        /// </summary>
        public UInt32 SetRFCalType(UInt32 sessionId, short portNumber, UInt32 calType)
        {
            UInt32 errorCode = 0;

            NIVNAProduct productName = NIVNAProduct.Unassigned;

            CalPort calPort = AC_MiddleTierPublic.MTEnum.CalPort.Unassigned;
           
            TransmissionPort tfrPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.Unassigned;

            try
            {
                errorCode = ValidateSessionAndMeasureState(sessionId, out productName);
                if (errorCode == 0)
                {
                    errorCode = ValidatePortNumberInput(productName, portNumber, out calPort);
                }

                // Port problems return at once, before any IF calibration or calibrator change;
                // other error codes from the session check skip the block below and are returned
                // at the end.
                if (errorCode == (UInt32)RENROTIXStatusErrors.VI_RENROTIX_ERROR_NOT_SUPPORTED || errorCode == (UInt32)BridgeLayerExceptionEnum.InvalidPortNumber)
                {
                    return errorCode;
                }
                if (errorCode == 0)
                {
                    // When not in simulation, a Krakatoa gets an IF calibration first. Its code is
                    // stored but setup still goes on, so the call can return IFCalNotSuccessful
                    // even after the calibration type was applied.
                    if (!isSimulation)
                    {                        
                        if (productName == NIVNAProduct.Krakatoa)
                        {
                            errorCode = RequestanIFCal(sessionId);
                        }
                    }

                    CalType RFCal = CalType.NoCal;

                    IRFCalibrator rfCalibrator = SessionList[sessionId].TRApp.RFCalibrator;

                    // If the number is not a calibration type known for this product, nothing is
                    // configured and the InvalidPortNumber code is returned.
                    if (ConversionFunctions.GetAppropriateCalType(calType, productName, ref RFCal))
                    {
                        switch (RFCal)
                        {
                            // These one-port style types only need the port selection set on the
                            // calibrator.
                            case CalType.NoCal:
                            case CalType.OpenShortLoad:
                            case CalType.OneCal:
                            case CalType.OneCalandThru:
                                rfCalibrator.PortSelection = calPort;
                                break;

                            // The TRL variants set the type on the transmission subset for the
                            // pair; for example, port 12 gives CalPort.S12, which is then
                            // converted to the matching TransmissionPort.
                            case CalType.Trl:
                                tfrPort = ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort);
                                rfCalibrator.TFRCalSubSet[tfrPort].CalType = TFRCalType.TRL;
                                break;

                            case CalType.TrlLine:
                                tfrPort = ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort);
                                rfCalibrator.TFRCalSubSet[tfrPort].CalType = TFRCalType.TrlLine;
                                break;

                            case CalType.TrlMultiline:
                                tfrPort = ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort);
                                rfCalibrator.TFRCalSubSet[tfrPort].CalType = TFRCalType.TrlMultiline;
                                break;
                                
                            case CalType.FullTwoPort:
                            case CalType.EightTerm:
                            case CalType.TwoCals:

                                // Two-port types go through ConfigureTwoPortCal with subset B
                                // turned off, so the Unassigned type passed for B is never
                                // applied.
                                ConfigureTwoPortCal(sessionId, portNumber,  RFCal, CalType.Unassigned, false);

                                break;

                            // Other recognised types change nothing specific to the type, but they
                            // still get the overall CalType set and committed.
                            default:
                                
                                break;
                        }

                        //this must be done after RFCal is set
                        rfCalibrator.CalType = RFCal;

                        // The commit comes only after both the type-specific and the overall
                        // settings are written, so they are sent together.
                        SessionList[sessionId].SendCommit();
                                             
                    }
                    else
                    {
                        errorCode = (UInt32)BridgeLayerExceptionEnum.InvalidPortNumber;
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }
        #endregion
    }
}
