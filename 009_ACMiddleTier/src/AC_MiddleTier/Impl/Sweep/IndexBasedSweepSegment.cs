/*
 * Implements sweep segments addressed by point index rather than by neighbouring frequencies. Each
 * segment's StartIndex follows the previous segment's StopIndex, and start and stop are only
 * clamped to the parent's MinFreq/MaxFreq instead of being kept clear of other segments. The CW
 * point count and the frequency point count are held in two fields, which the constructors,
 * SetNumPoints and the FreqNumPoints/CwNumPoints setters keep equal. Setters validate, throw
 * VNAArgumentException on a clamped request and report the change through InformParentOfChange.
 * Start-frequency and CW-mode changes first require the parent's calibration check to pass.
 */
using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl.Sweep
{
  /// <summary>
  /// base class for index based sweep segment
  /// 
  /// </summary>
  [Serializable]
  internal class IndexBasedSweepSegment : FrequencySweepSegment
  {
    #region Constructor Region

    /// <summary>
    /// Each public constructor applies the same fix-up after its base constructor: in CW mode,
    /// start and stop collapse onto cwFreq for zero span, and cwPoints is copied from
    /// freqNumPoints.
    /// </summary>
    public IndexBasedSweepSegment(SegmentedSweepBase parent, uint num, ValleNor enumValleNor, IIApplicationAccessPoint appAp)
      : base(parent, num, enumValleNor, appAp)
    {
      //if the segment is in cwmode, make sure that start is equal to stop frequency
      if (this.cwMode == true)
      {
        startFrequency = cwFreq;
        stopFrequency = cwFreq;
      }

      cwPoints = freqNumPoints;
    }
    public IndexBasedSweepSegment(SegmentedSweepBase parent, uint num, double start, double stop, int points, int maxPorts, ValleNor enumValleNor, IIApplicationAccessPoint appAp)
      : base(parent, num, start, stop, points, maxPorts, enumValleNor, appAp)
    {
      //if the segment is in cwmode, make sure that start is equal to stop frequency
      if (this.cwMode == true)
      {
        startFrequency = cwFreq;
        stopFrequency = cwFreq;
      }

      cwPoints = freqNumPoints;
    }
    public IndexBasedSweepSegment(SegmentedSweepBase parent, uint num, double start, double stop, int points, int maxPorts, FrequencySweepSegment prev, ValleNor enumValleNor, IIApplicationAccessPoint appAp)
      : base(parent, num, start, stop, points, maxPorts, prev, enumValleNor, appAp)
    {
      //if the segment is in cwmode, make sure that start is equal to stop frequency
      if (this.cwMode == true)
      {
        startFrequency = cwFreq;
        stopFrequency = cwFreq;
      }

      cwPoints = freqNumPoints;
    }
    public IndexBasedSweepSegment(SegmentedSweepBase parent, FrequencySweepSegment seg, int maxPorts, ValleNor enumValleNor, IIApplicationAccessPoint appAp)
      : base(parent, seg, maxPorts, enumValleNor, appAp)
    {
      //if the segment is in cwmode, make sure that start is equal to stop frequency
      if (this.cwMode == true)
      {
        startFrequency = cwFreq;
        stopFrequency = cwFreq;
      }

      cwPoints = freqNumPoints;
    }
    public IndexBasedSweepSegment(BlankFrequencySweepSegment seg, int maxPorts, float min, float max, ValleNor enumValleNor, IIApplicationAccessPoint appAp)
      : base(seg, maxPorts, min, max, enumValleNor, appAp)
    {
      //if the segment is in cwmode, make sure that start is equal to stop frequency
      if (this.cwMode == true)
      {
        startFrequency = cwFreq;
        stopFrequency = cwFreq;
      }

      cwPoints = freqNumPoints;
    }
    protected IndexBasedSweepSegment(SerializationInfo info, StreamingContext context)
      : base(info, context)
    { }

    /// <summary>
    /// A failure in the base serialization is written to the event log and is not rethrown to the
    /// serializer.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        base.GetObjectData(info, context);
      }
      catch(Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("error in GetObjectData of IndexBasedSweepSegment.cs", ex);
      }
    }
    #endregion

    #region Protected Methods

    /// <summary>
    /// Neighbouring segments are ignored; the bound spans from this start to Parent.MaxFreq.
    /// Example: start 1000, MaxFreq 2000 and 11 points give 100.
    /// </summary>
    protected override double GetMaxStepSize()
    {
      double minVal = startFrequency;
      double maxVal = this.Parent.MaxFreq;
      double maxStep = (maxVal - minVal) / (this.GetNumPoints() - 1);

      //To prevent infinity value resulting from "/0"
      if (double.IsInfinity(maxStep))
        maxStep = 0;

      return maxStep;
    }

    /// <summary>
    /// One point is accepted in every mode, whether or not CW is set.
    /// </summary>
    protected override int GetMinPoint()
    {
      return 1;
    }

    /// <summary>
    /// Indices are contiguous across segments. The first segment starts at 0, and every other
    /// segment starts one past the previous StopIndex. Example: a previous StopIndex of 9 and 5
    /// points here give StartIndex 10 and StopIndex 14.
    /// </summary>
    public override int StartIndex
    {
      get
      {
        if (this.prevSegment == null)
          return 0;
        else
          return this.prevSegment.StopIndex + 1;
      }
    }

    public override int StopIndex
    {
      get
      {
        return (this.StartIndex + this.NumPoints - 1);
      }
    }

    /// <summary>
    /// Negative step sizes are allowed. The magnitude is clamped to [MinStepSize, MaxStepSize] and
    /// the sign restored, so −0.5 with a MinStepSize of 1 becomes −1 and returns false.
    /// </summary>
    protected override bool ValidateStepSize(double value, ref double stepSize)
    {
      bool valid = true;
      bool isNeg = false;

      // store off neg value
      if (value < 0)
        isNeg = true;

      // use positive value
      double absStepSize = System.Math.Abs(value);

      if (absStepSize < MinStepSize)
      {
        stepSize = MinStepSize;
        valid = false;
      }
      else if (absStepSize > MaxStepSize)
      {
        stepSize = MaxStepSize;
        valid = false;
      }
      else
      {
        stepSize = absStepSize;
      }

      if (isNeg)
        stepSize = (-1.0) * stepSize;

      return valid;
    }

    /// <summary>
    /// Clamps the value into [Parent.MinFreq, Parent.MaxFreq], writes it to changeVar, and returns
    /// false when it had to clamp.
    /// </summary>
    internal bool ValidateStartStop(double value, ref double changeVar)
    {
      bool valid = true;
      double tmpValue = value; // value entered may be greater than number of points

      if (tmpValue > this.Parent.MaxFreq)
      {
        //User able  Enter NumPoints >20001 in Index Sweep SegmentDialog, and doing Patch Calibration creates VNA crash 
        tmpValue = this.Parent.MaxFreq;
        valid = false;
      }
      else if (tmpValue < this.Parent.MinFreq)
      {
        tmpValue = this.Parent.MinFreq;
        valid = false;
      }
      changeVar = tmpValue;
      return valid;
    }

    /// <summary>
    /// Start is checked only against the parent range; the stop passed by reference is left
    /// untouched.
    /// </summary>
    protected override bool ValidateStart(double value, ref double start, ref double stop)
    {
      bool valid = true;

      //just check if numpoints exceed current limit
      valid = ValidateStartStop(value, ref start);

      return valid;
    }

    /// <summary>
    /// Stop is checked only against the parent range; the start passed by reference is left
    /// untouched.
    /// </summary>
    protected override bool ValidateStop(double value, ref double start, ref double stop)
    {
      bool valid = true;

      valid = ValidateStartStop(value, ref stop);

      return valid;
    }

    /// <summary>
    /// A single-point segment gets step 0, avoiding a division by zero. Otherwise the span is split
    /// evenly: 1000 to 2000 with 11 points gives 100.
    /// </summary>
    private void CalculateStepSize()
    {
      if (this.NumPoints == 1)
      {
        this.stepSize = 0;
        return;
      }
      this.stepSize = (StopFreq - StartFreq) / ((NumPoints - 1) * 1.00); // To get stepSize exactly multiple n times = (SweepWidth)/(n-1)
     
    }

    /// <summary>
    /// Returns 0 for a single point without changing numPoints; otherwise returns the span divided
    /// by (numPoints − 1).
    /// </summary>
    protected override double CalculateStepSize(double start, double stop, ref int numPoints)
    {
      double stepsize = 0;

      if (numPoints == 1)
        return stepsize;
 
      return (this.StopFreq - this.StartFreq) / (numPoints - 1);
    }

    protected override void SetNumPoints(int val)
    {
      bool valid = true;

      int previousNumPoints = this.NumPoints;
      int numPoints = this.freqNumPoints;
      try
      {
        // ValidateNumPoint writes the accepted count into numPoints. The finally block commits it
        // even when the request was rejected and the exception is propagating.
        valid = ValidateNumPoint(val, ref numPoints);
        if (!valid)
        {
          throw new VNAArgumentException(ExceptionEnum.VnaElementOutofBounds, "Point for segment exceed max or is less than min.", "Not Allowed.");
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in numpoints of linearSegSweep.", ex);
      }
      finally
      {
        // Compared against the count read at entry. On a change, both point fields are set, the
        // step is recomputed from the current start and stop, and the difference goes to the
        // parent. Example: 11 → 21 passes +10, and the step for 1000–2000 drops from 100 to 50.
        if (previousNumPoints != numPoints)
        {
          int diffPoint = numPoints - previousNumPoints;
          this.cwPoints=this.freqNumPoints = numPoints;

          // must also calculate step size
          this.CalculateStepSize();

          this.Parent.AdjustTotalPoints(diffPoint);
        }

        // The parent is told to rebuild and resend the frequency list whether or not the count
        // changed.
        this.InformParentOfChange(true, ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep| ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendSegSweepConfig
                                                                                    | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList);

      }
    }

    private bool ValidateMinMaxFreq(ref double value)
    {
      bool valid = true;
      if (value > this.Parent.MaxFreq)
      {
        valid = false;
        value = this.Parent.MaxFreq;
      }
      else if (value < this.Parent.MinFreq)
      {
        valid = false;
        value = this.Parent.MinFreq;
      }

      return valid;
    }

    internal override void SetCwFreq(double value)
    {
      try
      {

        bool valid = ValidateMinMaxFreq(ref value);
        // The clamped value is stored before the throw, so an out-of-range request leaves cwFreq
        // at the nearer limit. Start and stop are not moved.
        this.cwFreq = value;
        if (!valid)
        {
          throw new VNAArgumentException(ExceptionEnum.CalValueNotMatch, "Value exceed min/max.", "Genrange");
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      finally
      {
        this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
      }
    }

    protected override void SetStartFreq(double value)
    {
      try
      {
        // Throws when the calibration state forbids the change, before anything is modified.
        this.Parent.CheckIfAllowWithCalAndThrowException();

        // In CW mode a start change is redirected to the CwFreq property, and the start and stop
        // fields are not touched here.
        if (this.cwMode)
          this.CwFreq = value;
        else
        {
          bool valid = true;
          // store the value

          double beforeChange = this.startFrequency;
          try
          {
            // get valid start freq
            valid = ValidateStart(value, ref this.startFrequency, ref this.stopFrequency);

            if (this.VariableSpanType == VariableSpanTypeEnum.CONSTANT_STARTFREQ_VARIABLE_STOPFREQ)
            {
              // save off the step size
              this.stepSize = this.CalculateStepSize(this.startFrequency, this.stopFrequency, ref this.freqNumPoints);
            }
            else //VariableSpanTypeEnum.CONSTANT_SPAN_VARIABLE_STEPSIZE
            {
              double dTmpDouble = this.stopFrequency;

              // Constant span projects the stop from the start held before this call. Example: old
              // start 1000, 11 points and step 10 give 1110, which is then checked against the
              // parent range.
              dTmpDouble = ((this.freqNumPoints) * this.stepSize) + (beforeChange);
              double dTmp2Double = dTmpDouble;

              valid = this.ValidateStop(dTmp2Double, ref this.startFrequency, ref dTmp2Double);

              // When the stop was clamped, the count is recomputed through the FreqNumPoints
              // setter, which also updates cwPoints. Math.Abs keeps the count positive when the
              // step is negative.
              if (dTmp2Double != dTmpDouble)
              {
                // calculate the number of points, then the step size 
                this.FreqNumPoints = Math.Abs(((int)((dTmp2Double - this.startFrequency) / this.stepSize)));
              }
            }

            if (!valid)
            {
              throw new VNAArgumentException(ExceptionEnum.CalValueNotMatch, "Start entered is not valid.", "GenRange Error.");
            }
          }
          catch (VNAArgumentException ex)
          {
            throw ex;
          }
          finally
          {
            // Only an actual change of start is reported to the parent.
            if (this.startFrequency != beforeChange)
            {
              this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
            }
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
    }

    internal override void SetCwMode(bool mode)
    {
      try
      {
        this.Parent.CheckIfAllowWithCalAndThrowException();
        if (this.cwMode != mode)
        {
          // Toggling CW mode here changes neither the point count nor the span; only the flag and
          // the parent notification change.
          this.cwMode = mode;
          this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
        }
        else
        {
          this.InformParentOfChange(false, ActionBitField.Flag.SegSweepFreqAction);
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
    }

    #endregion

		#region Public Poperties
    /// <summary>
    /// Both setters write freqNumPoints and cwPoints together, so the two counts stay equal through
    /// these properties.
    /// </summary>
    public override int FreqNumPoints
    {
      get
      {
        return this.freqNumPoints;
      }
      internal set
      {
        this.freqNumPoints = this.cwPoints = value;
      }
    }

    public override int CwNumPoints
    {
      get
      {
        return this.cwPoints;
      }
      internal set
      {
        this.cwPoints = this.freqNumPoints = value;
      }
    }
		#endregion
  }
}
