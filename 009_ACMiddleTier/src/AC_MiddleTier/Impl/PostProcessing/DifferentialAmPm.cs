/*
 * Turns a trace's complex points into the local slope of unwrapped phase, in degrees, against the
 * current port's effective power list, and writes that slope back as the real part of each point.
 * A pass runs UpdateInputBuffer (phase extraction, optional normalization to the first point,
 * unwrapping), then LinEst (a least-squares fit over a window centred on each point), then
 * UpdateOutputBuffer, all through shared NumPoints-long buffers. The window length comes from the
 * aperture percentage of the parent trace's point count. Changes to the aperture, window or on
 * state resize those buffers, restart the sweep and raise change events. Settings persist through
 * ISerializable, clone copying and SetToDefault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using NM = CenterSpace.NMath.Core;

using AC_MiddleTier.Impl.Validation;

using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A trace post-processing block whose settings are an on state, an aperture percentage and the
    /// window point count derived from it; processing reads and overwrites the parent trace's
    /// buffers in place.
    /// </summary>
    [Serializable()]
    internal class DifferentialAmPm : PostProcessingControlBase, AC_MiddleTierPublic.PostProcessing.IDifferentialAmPm, ISerializable
    {
        /// <summary>
        /// Raised from the aperture setter's finally block with the resulting value, channel number
        /// and app name, even when the value did not change.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>> DifferentialAmPmSmoothingAperturePercentageEvent;
        /// <summary>
        /// Raised on every assignment of DifferentialAmPmPoints, including when reallocation
        /// failed, carrying the stored count.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>> DifferentialAmPmPointsChangedEvent;
        /// <summary>
        /// Raised on every IsOn assignment, changed or not, with the current on state.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> DifferentialAmPmIsOnChangedEvent;

        #region Private Variables
        /// <summary>
        /// Window width as a percentage of the trace's point count; 1 percent is also the
        /// SetToDefault value.
        /// </summary>
        private float aperturePercentage = 1.0f;
        /// <summary>
        /// Regression window length in points; HalfWidth is half of it, rounded down.
        /// </summary>
        private int differentialAmPmPoints = 1;
        AC_MiddleTier.Impl.Validation.Validator<float> percentageValidator;

        /// <summary>
        /// Backing field for IsOn; deserialization and cloning write it directly, skipping the
        /// setter's reallocation and sweep restart.
        /// </summary>
        private bool differentialAmPmIsOn;
        private IIParentTrace parentTrace;

        // This portion is to get around a floating point limitation that was causing
        // incorrect volues that should have been 0.
        // ##############################################################################
        NM.FloatComplex NormRef = new NM.FloatComplex(1.0f, 0.0f);
        // ##############################################################################

        float minAllowableAperturePercentage;
        /// <summary>
        /// Unwrapped phase in degrees per point; the y values of each regression.
        /// </summary>
        List<float> inputBuffer;
        /// <summary>
        /// Regression slope per point, copied to the trace as real values.
        /// </summary>
        List<float> outputBuffer;
        /// <summary>
        /// Unwrapped phase in radians; PhaseUnwrap chains each point from the previous entry here.
        /// </summary>
        List<float> workingBuffer;
        /// <summary>
        /// x values of each regression, re-read from the current port's effective power list on
        /// each input update.
        /// </summary>
        List<float> powerList;
        /// <summary>
        /// Raw wrapped phase in radians, before unwrapping.
        /// </summary>
        List<float> inputPhaseBuffer;

        #endregion Private Variables

        /// <summary>
        /// The four lists start empty and receive NumPoints entries only in
        /// ReallocateDiffAmPmBuffer, which acts only while on; processing writes them by index, so
        /// they must be sized first.
        /// </summary>
        public DifferentialAmPm(AC_MiddleTier.Impl.ActionClass.IIActionClass action, IIParentTrace parentTrace)
            :base(action, PostProcessingBlockType.DifferentialAmPm)
        {
            this.parentTrace = parentTrace;
            inputBuffer = new List<float>();
            outputBuffer = new List<float>();
            workingBuffer = new List<float>();
            inputPhaseBuffer = new List<float>();

            IsATraceProcessing = true;
        }

        //------------------------------------------------------------------------
        #region ISerializable

        private DifferentialAmPm(SerializationInfo info, StreamingContext context)
        {
            // Used to deserialize the state of the class. Assign values to fields directly; avoid
            // properties as they are dependent on the state of the object.
            try
            {
                // Only these three values are restored; the lists, parent trace and validator are
                // not assigned by this constructor.
                differentialAmPmIsOn = info.GetBoolean("DifferentialAmPmIsOn");
                aperturePercentage = info.GetSingle("AperturePercentage");
                differentialAmPmPoints = info.GetInt32("DifferentialAmPmPoints");

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of Differential Am Pm.", e);
                throw e;
            }

        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Keys must match those read by the deserialization constructor.
                info.AddValue("DifferentialAmPmIsOn", differentialAmPmIsOn);
                info.AddValue("AperturePercentage", aperturePercentage);
                info.AddValue("DifferentialAmPmPoints", differentialAmPmPoints);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Differential Am Pm.", e);
                throw e;
            }
        }
        #endregion ISerializable
        //------------------------------------------------------------------------

        internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.IDifferentialAmPm clone)
        {
            try
            {
                if (clone != null)
                {
                    // Fields are written directly, so no validation, change events or sweep
                    // restart occur; the on state is forced off when the PALinearizerTool_045
                    // option is unavailable.
                    this.differentialAmPmIsOn = clone.IsOn;

                    if (clone.IsOn && !SystemControl.Instance.Configuration.OptionsAvailable.PALinearizerTool_045)
                        this.differentialAmPmIsOn = false;
                    
                    this.aperturePercentage = clone.SmoothingAperturePercentage;
                    this.differentialAmPmPoints = clone.DifferentialAmPmPoints;
                   

                    // Sizes the buffers to the current NumPoints only if the copied state is on.
                    ReallocateDiffAmPmBuffer();
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, leaving any fields already copied.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of Differential Am Pm.", e);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // Goes through the validating setter, which needs PercentageValidator assigned; a
                // changed value also recomputes the window and restarts the sweep.
                SmoothingAperturePercentage = 1.0f;
                // Computed after the aperture reset so it reflects 1 percent; assigned to the
                // field, so no points event is raised.
                differentialAmPmPoints = GetCalculateDiffAmPmPoints();
                IsOn = false;

                // Reallocation fills the lists only while on, so after this they stay empty until
                // IsOn is set true.
                inputBuffer.Clear();
                inputPhaseBuffer.Clear();
                outputBuffer.Clear();
                workingBuffer.Clear();

                ReallocateDiffAmPmBuffer();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of Differential Am Pm.", e);
            }
        }

        internal IIParentTrace Parent
        {
            get
            {
                return parentTrace;
            }
            set
            {
                parentTrace = value;
            }
        }

        /// <summary>
        /// The minimum allowable aperture.
        /// </summary>
        public float MinAllowableAperturePercentage
        {
            get { return minAllowableAperturePercentage; }
            set { minAllowableAperturePercentage = value; }
        }

        /// <summary>
        /// Depends on Parent; drives buffer lengths, index clamping and the aperture bounds.
        /// </summary>
        internal int NumPoints { get { return Parent.NumPoints; } }

       internal void UpdateMinAllowableAperturePercentage()
        {
           // The minimum is the percentage equal to one point: 201 points gives about 0.4975
           // percent. The stored minimum is not capped; only the comparison value below is limited
           // to 20.
           double newMinAllowableApertureValue = 100.0 / NumPoints;
            MinAllowableAperturePercentage = (float)newMinAllowableApertureValue;

            // Max Percentage is always 20.
            if (newMinAllowableApertureValue > 20.0)
                newMinAllowableApertureValue = 20.0;

            // An aperture below the minimum or above 20 is replaced, through the validating
            // setter, by the minimum capped at 20.
            if (this.aperturePercentage < newMinAllowableApertureValue || this.aperturePercentage > 20)
                SmoothingAperturePercentage = (float)newMinAllowableApertureValue;
        }

        /// <summary>
        /// Acts only while on, refitting the aperture and window to a new point count. The
        /// isChanRCVCal flag stays true unless some channel is in receiver calibration state and
        /// the parent is not a display trace; in that case nothing is recomputed.
        /// </summary>
        internal void NumPointsChanged()
        {
            try
            {
                if (!IsOn)
                {
                    // Nothing really should be done here because it is already off.
                }
                else
                {
                    // Handles the case where the post processing is called from the import countdata event handler.
                    // Has to look at all of the channel state since virtual channels do not have a state.

                    bool isChanRCVCal = true;
                    if (Parent != null)
                    {
                        if (SystemControl.Instance.AnyChannelInRcvrCalState()
                            && !Parent.IsDisplay)
                        {
                            isChanRCVCal = false;
                        }

                    }

                    if (isChanRCVCal)
                    {
            

                        // the goal here is to determine what the curret difference amp settings are and see
                        // are they still valid.  If the number of points has changed, then we have to adjust the 
                        // values so that they make sense.
    

                        if (NumPoints == 1)
                        {
                            // With a single point the parent's graph type becomes Log and the
                            // aperture and window are left as they were.
                            Parent.GraphType = GraphTypeEnum.Log;
                        }
                        else
                        {
                            // The aperture is corrected first so the window count below comes from
                            // a percentage within bounds.
                            UpdateMinAllowableAperturePercentage();
                            // Assigns through the DifferentialAmPmPoints setter, which also
                            // resizes the buffers to the new NumPoints.
                            CalculateDiffAmPmPoints();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception encounter when setting NumPointsChanged in DifferentialAmPm.", e);
            }
        }

        /// <summary>
        /// Integer half of the window: 9 points gives 4, 2 points gives 1.
        /// </summary>
        private int HalfWidth { get { return DifferentialAmPmPoints / 2; } }

        private int GetCalculateDiffAmPmPoints()
        {
            // Window = floor(NumPoints × percent / 100), made odd by dropping one from even counts
            // above 2, with a floor of 2. For 201 points at 5 percent, floor(10.05) = 10 becomes
            // 9; at 1 percent, floor(2.01) = 2 stays 2; 50 points at 1 percent gives 0, raised to
            // 2.
            int tempDiffAmPmPoints = (int)System.Math.Floor(NumPoints * (SmoothingAperturePercentage * .01));
            if (tempDiffAmPmPoints != 2 && this.IsNumEven(tempDiffAmPmPoints) && tempDiffAmPmPoints > 1)
                tempDiffAmPmPoints--;

            if (tempDiffAmPmPoints < 2)
                tempDiffAmPmPoints = 2;
             
            return tempDiffAmPmPoints;
        }

        /// <summary>
        /// Same rule as GetCalculateDiffAmPmPoints, but assigns through DifferentialAmPmPoints so
        /// the buffers are reallocated and the points event fires.
        /// </summary>
        private void CalculateDiffAmPmPoints()
        {
            int tempDiffAmPmPoints = (int)System.Math.Floor(NumPoints * (SmoothingAperturePercentage * .01));
            if (tempDiffAmPmPoints != 2 && this.IsNumEven(tempDiffAmPmPoints) && tempDiffAmPmPoints > 1)
                tempDiffAmPmPoints--;

            if (tempDiffAmPmPoints < 2)
                tempDiffAmPmPoints = 2;

            DifferentialAmPmPoints = tempDiffAmPmPoints;
        }

        /// <summary>
        /// Must be assigned before the aperture setter runs, since that setter calls Validate on it
        /// directly.
        /// </summary>
        internal AC_MiddleTier.Impl.Validation.Validator<float> PercentageValidator
        {
            get
            {
                return percentageValidator;
            }
            set
            {
                percentageValidator = value;
            }
        }
      
        public float SmoothingAperturePercentage
        {
            get { return aperturePercentage; }
            set
            {
                // validvalue takes the validator's result; below the minimum it is clamped to the
                // minimum, and with more than one point a step-too-big exception follows. That
                // exception escapes only when no local action is on. The finally block runs either
                // way, so the clamped value is stored, the window recomputed, the sweep restarted
                // and the event raised before any exception leaves.
                float validvalue = 0;
                try
                {
                    PercentageValidator.Validate(value, ref validvalue);
                    if (validvalue < this.MinAllowableAperturePercentage)
                    {
                        validvalue = MinAllowableAperturePercentage;
                        if (this.NumPoints > 1)
                        {
                            throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.DifferentialAmpPmStepTooBig, "Stepsize too big.", "Stepsize too big.");
                        }
                    }

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    // if we are testing the parameters.  Only throw and exception if we are legit. Maybe we should
                    // break this up into two methods.  One to Test the parameters, and one to actually Set them.
                    if (!this.ActionClass.LocalAction.AnyOn())
                        throw ex;
                }

                finally
                {
                    // Recalculation and restart run only on a real change; the event below fires
                    // regardless.
                    if (aperturePercentage != validvalue)
                    {
                        aperturePercentage = validvalue;
                        CalculateDiffAmPmPoints();

                        // This is the only way (so far) to get the Restart sweep flag on
                        // which updates smoothing and the raw display values.
                        SetRestartSweep();
                    }
                    if (DifferentialAmPmSmoothingAperturePercentageEvent != null)
                    {
                        if (DifferentialAmPmSmoothingAperturePercentageEvent != null)
                            DifferentialAmPmSmoothingAperturePercentageEvent((object)this, new AC_MiddleTierPublic.ThreeParamEventArgs<float>(validvalue, ChanNum, AppName));
                    }
                }
            }
        }

        public int DifferentialAmPmPoints
        {
            get { return differentialAmPmPoints; }
            internal set
            {
                try
                {
                    // might want to do validation, but since this is an internal method, I am relying
                    // on the caller to do the validation.
                    differentialAmPmPoints = value;
                    // The value is stored as given; the shown setter caller derives it with the
                    // odd, at-least-2 rule.
                    ReallocateDiffAmPmBuffer();
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting DifferentialAmPmPoints.", e);
                }
                finally
                {
                    if (DifferentialAmPmPointsChangedEvent != null)
                        DifferentialAmPmPointsChangedEvent((object)this, new AC_MiddleTierPublic.ThreeParamEventArgs<int>(differentialAmPmPoints, ChanNum, AppName));

                }
            }
        }

        /// <summary>
        /// Gates all three stages: with single power on, no phase is extracted or fitted and the
        /// output range is zeroed.
        /// </summary>
        private bool ProcessInput
        {
            get
            {
                return !Parent.ActionClass.ChannelComponents.PowerSweepPortPowerCollection.CurrentPort.IsSinglePowerOn;
            }
        }

        /// <summary>
        /// Used to force the window count odd.
        /// </summary>
        private bool IsNumEven(int val)
        {
            bool retVal = false;
            if ((val % 2) == 0)
                retVal = true;

            return retVal;
        }

        /// <summary>
        /// Lets the Measurement class know that it should restart sweep.
        /// In this case, it should be for a smoothing parameter change.
        /// </summary>
        private void SetRestartSweep()
        {
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.RestartSweep);
            this.ActionClass.SettingChanges();
        }

        public override bool IsOn
        {
            get { return differentialAmPmIsOn; }
            set
            {
                try
                {
                    // Only a real change reallocates and restarts the sweep; turning on sizes the
                    // buffers, turning off leaves their contents.
                    if (differentialAmPmIsOn != value)
                    {
                        differentialAmPmIsOn = value;
                        ReallocateDiffAmPmBuffer();

                        SetRestartSweep();
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting IsOn in smoothing.", e);
                }
                finally
                {
                    if (DifferentialAmPmIsOnChangedEvent != null)
                    {
                        if (DifferentialAmPmIsOnChangedEvent != null)
                            DifferentialAmPmIsOnChangedEvent((object)this, new AC_MiddleTierPublic.ThreeParamEventArgs<bool>(differentialAmPmIsOn, ChanNum, AppName));
                    }
                }
            }
        }

        internal void ReallocateDiffAmPmBuffer()
        {
            // Clears all four buffers and refills each with NumPoints zeros so indexed writes in
            // processing stay in range; when off it does nothing, leaving the lists at their
            // previous length.
            if (differentialAmPmIsOn)
            {
                inputPhaseBuffer.Clear();
                inputBuffer.Clear();
                outputBuffer.Clear();
                workingBuffer.Clear();

                for (int i = 0; i < NumPoints; ++i)
                {
                    inputBuffer.Add(0.0f);
                    outputBuffer.Add(0.0f);
                    workingBuffer.Add(0.0f);
                    inputPhaseBuffer.Add(0.0f);
                }
            }
        }

        /// <summary>
        /// Start index for the processing
        /// </summary>
        public override int StartProcessIndex
        {
            get
            {
                int start = base.StartProcessIndex;
                // Uses the smoothing block's display range when group delay is ordered
                // PreSmoothing and parent smoothing is on, the same condition under which InOutBuf
                // reads InOutDataAfterMFGC.
                if (Parent.GroupDelayOrder == GroupDelayOrderTypeEnum.PreSmoothing && parentTrace.Smoothing.IsOn)
                    start = parentTrace.Smoothing.DisplayStart;
                return start;
            }
        }

        /// <summary>
        /// Stop index for the processing
        /// </summary>
        public override int StopProcessIndex
        {
            get
            {
                int stop = base.StopProcessIndex;
                if (Parent.GroupDelayOrder == GroupDelayOrderTypeEnum.PreSmoothing && parentTrace.Smoothing.IsOn)
                    stop = parentTrace.Smoothing.DisplayStop;
                return stop;
            }
        }

        public override void PerformProcessing()
        {
            try
            {
                if (differentialAmPmIsOn)
                {
                    // Both passes write the same shared buffers and NormRef, so running the live
                    // pass last leaves them holding live-trace data.
                    if (Parent.RegenerateMemoryTrace)
                    {
                        PerformMemoryDiffAmPm();
                        // Don't put this before the above line.
                        PerformDiffAmPm();
                    }
                    else
                    {
                        PerformDiffAmPm();
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in PerformProcessing of Differential Am Pm.", e);
                throw e;
            }
        }

        private List<NM.FloatComplex> InOutBuf
        {
            get
            {
                // Chooses the buffer the live pass reads and overwrites.
                if (Parent.GroupDelayOrder == GroupDelayOrderTypeEnum.PreSmoothing)
                    return Parent.InOutDataAfterMFGC;
                else
                    return Parent.InOutData;
            }
        }

        private void UpdateInputBuffer(List<NM.FloatComplex> inBuf, int start, int stop)
        {
            if(ProcessInput)
            {
                // powerList is refreshed here and reused by LinEst, which runs under the same
                // ProcessInput condition.
                powerList = ((PowerSweepPortPower)Parent.ActionClass.ChannelComponents.PowerSweepPortPowerCollection.CurrentPort).EffPowerList;

                for (int i = start; i <= stop; ++i)
                {
                    NM.FloatComplex inData = inBuf[i];

                    if (Parent.GainCompression.SelfNormalize)
                    {
                        // NormRef is reset only when index 0 is in the range; otherwise the value
                        // from an earlier call, or the initial 1+0i, divides the data. Either way
                        // phases end up relative to that reference point.
                        if (i == 0)
                            NormRef = inData;

                        inData /= NormRef;
                    }

                    // Arg gives wrapped radians; PhaseUnwrap removes the jumps and fills
                    // inputBuffer.
                    inputPhaseBuffer[i] = (float)NM.NMathFunctions.Arg(inData);
                }
                PhaseUnwrap(start, stop);
            }
        }

        private void UpdateOutputBuffer(List<NM.FloatComplex> outBuf, int start, int stop)
        {
            // The slope becomes the real part with a zero imaginary part; without a power sweep
            // the whole range is zeroed instead.
            if (ProcessInput)
            {
                for (int i = start; i <= stop; ++i)
                {
                    outBuf[i] = new NM.FloatComplex(outputBuffer[i], 0);
                }
            }
            else
            {
                for (int i = start; i <= stop; ++i)
                {
                    outBuf[i] = new NM.FloatComplex(0, 0);
                }
            }
        }


        /// <summary>
        /// Uses one range for input, fit and output; the memory pass calls it over the full trace.
        /// </summary>
        public void PerformDiffAmPm(List<NM.FloatComplex> inOutBuf, int start, int stop)
        {
            UpdateInputBuffer(inOutBuf, start, stop);
            LinEst(start, stop);
            UpdateOutputBuffer(inOutBuf, start, stop);
        }

        int Index(int i)
        {
            // Clamps to [0, NumPoints-1], so windows at the trace edges repeat the end sample:
            // with HalfWidth 4 at i = 0, index 0 is used five times.
            if (i < 0)
                return 0;
            if (i >= NumPoints)
                return NumPoints - 1;
            return i;
        }

        private void LinearRegression(List<float> xVals, List<float> yVals, int inclusiveStart, int exclusiveEnd,
                                  out float rsquared, out float yintercept, out float slope)
        {
            float sumx = 0.0f;
            float sumy = 0.0f;
            float sumxSq = 0.0f;
            float sumySq = 0.0f;
            float ssX = 0.0f;
            float ssY = 0.0f;
            float sCo = 0.0f;
            float sumCo = 0.0f;

            // count is the window length before clamping, so repeated edge samples are weighted as
            // separate points.
            float count = (float)(exclusiveEnd - inclusiveStart);

            float ssXY;
            float tmp;
            for (int index = inclusiveStart; index < exclusiveEnd; index++)
            {
                float x = xVals[Index(index)];
                float y = yVals[Index(index)];
                sumCo += x * y;
                sumx += x;
                sumy += y;
                sumxSq += x * x;
                sumySq += y * y;
            }
            // slope = Sxy/Sxx with Sxy = Σxy − ΣxΣy/n and Sxx = Σx² − (Σx)²/n. For x = 0,1,2 and y
            // = 10,12,14: n = 3, Sxx = 5 − 3 = 2, Sxy = 40 − 36 = 4, slope 2, intercept 12 − 2 =
            // 10.
            ssX = sumxSq - ((sumx * sumx) / count);
            ssY = sumySq - ((sumy * sumy) / count);
            sCo = sumCo - ((sumx * sumy) / count);
            ssXY = (count * sumCo) - (sumx * sumy);
            tmp = ((count * sumxSq) - (sumx * sumx))
                    * ((count * sumySq) - (sumy * sumy));

            float meanX = (sumx / count);
            float meanY = (sumy / count);
            // Pearson r from the raw sums; LinEst uses only the slope.
            float dblR = (float) (ssXY / System.Math.Sqrt(tmp));
            rsquared = dblR * dblR;
            yintercept = meanY - ((sCo / ssX) * meanX);
            // Float division: a window whose x values are all equal gives Sxx of 0 and an infinite
            // or NaN slope rather than an exception.
            slope = sCo / ssX;
        }

        private void LinEst(int start, int stop)
        {
            if (ProcessInput)
            {
                for (int i = start; i <= stop; ++i)
                {
                    // Each point is fitted over [i − HalfWidth, i + HalfWidth], with phase in
                    // degrees as y and power as x, giving degrees per power unit; a 9-point window
                    // at i = 50 spans 46 through 54.
                    int begin = i - HalfWidth;
                    int end = i + HalfWidth + 1; // End is one greater than what we're looking for.

                    float yint;
                    float rsquared;
                    float slope;
                    LinearRegression(powerList, inputBuffer, begin, end, out rsquared, out yint, out slope);
                    outputBuffer[i] = slope;
                }
            }
        }

        private void PerformDiffAmPm()
        {
            try
            {
                // Input is refreshed over the process range, but the fit and output span
                // DisplayStart to DisplayStop, widened by HalfWidth; inputBuffer entries outside
                // the process range keep values from reallocation or earlier passes.
                UpdateInputBuffer(InOutBuf, StartProcessIndex, StopProcessIndex);

                LinEst(DisplayStart, DisplayStop);

                UpdateOutputBuffer(InOutBuf, DisplayStart, DisplayStop);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void PerformMemoryDiffAmPm()
        {
            try
            {
                int startIndex =  0;
                int stopIndex = NumPoints - 1;

                // need to handle the validation.
                if (Parent.GroupDelayOrder != GroupDelayOrderTypeEnum.PostSmoothing)
                {
                    return;
                }
                PerformDiffAmPm(Parent.MemoryInOutBuf, startIndex, stopIndex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int DisplayStart
        {
            // Process range widened by HalfWidth on each side and clamped; a process range of
            // 10..100 with HalfWidth 4 gives 6..105, limited to NumPoints − 1.
            get { return Index(StartProcessIndex - HalfWidth); }
        }
        public int DisplayStop
        {
            get { return Index(StopProcessIndex + HalfWidth + 1); }
        }

        internal void SetDiffAmPmMode(GraphTypeEnum type)
        {
            // Keeps the on state in step with the graph type; any other type turns processing off
            // through IsOn.
            if (type == GraphTypeEnum.DifferentialAmPm)
                IsOn = true;
            else
                IsOn = false;
        }

        /// <summary>
        /// Unwraps phase and converts it from radians to degrees into inputBuffer. Each step takes
        /// the previous unwrapped sample plus the difference, shifted by one turn when the
        /// difference leaves [-pi, pi].
        /// </summary>
        private void PhaseUnwrap(int start, int stop)
        {
            for (int i = start; i <= stop; ++i)
            {
                workingBuffer[i] = inputPhaseBuffer[i];
            }

            // Point 0 has no predecessor, so it is converted directly and unwrapping starts at 1;
            // for a later start, the chain continues from workingBuffer[start − 1] as left by an
            // earlier call.
            if (start < 1)
            {
                start = 1;
                inputBuffer[0] = workingBuffer[0] * (180.0f / 3.141592653589793238f);
            }
            for (int i = start; i <= stop; ++i)
            {
                workingBuffer[i] = inputPhaseBuffer[i];
            }

            for (int i = start; i <= stop; ++i)
            {
                // The difference uses the previous raw phase, not the unwrapped one: raw 3.0 then
                // −3.0 radians gives −6.0, plus 2π ≈ 0.283, which is added to the previous
                // unwrapped value.
                float deltaPhase = workingBuffer[i] - inputPhaseBuffer[i - 1];
                if (deltaPhase > System.Math.PI)
                    deltaPhase -= (2.0f * 3.141592653589793238f);
                else if (deltaPhase < -System.Math.PI)
                    deltaPhase += (2.0f * 3.141592653589793238f);
                float newValue = workingBuffer[i - 1] + deltaPhase;
                workingBuffer[i] = newValue;

                inputBuffer[i] = (newValue * (180.0f / 3.141592653589793238f));
            }
        }
    }
}
