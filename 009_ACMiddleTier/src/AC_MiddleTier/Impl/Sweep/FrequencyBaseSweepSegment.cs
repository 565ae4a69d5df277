/*
 * Implements frequency-driven sweep segments whose start, stop, step size, point count and CW
 * frequency are validated against the neighbouring segments and the parent's MinFreq/MaxFreq
 * before they are committed. The Validate* methods take a proposed value plus start/stop by
 * reference, clamp them, and return false when the request had to be changed. The Set* methods
 * call them, write the adjusted values into the inherited fields, and throw VNAArgumentException
 * when validation failed. Most setters use a finally block, so adjusted values still reach the
 * parent even when the call throws. Spacing limits depend on m_ValleNor: PNA_L and PNA_X use gaps
 * ten times smaller than every other value. Point-count changes are passed to the parent through
 * AdjustTotalPoints.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl.Sweep
{
  /// <summary>
  /// base class for time based sweep-segment ( NOT index based)
  /// stepsize can remain constant or freqspan can remain constant
  /// </summary>
  [Serializable]
  internal class FrequencyBaseSweepSegment : FrequencySweepSegment
  {
    /// <summary>
    /// Smallest step size allowed, and the gap kept from a neighbouring segment when maximum step
    /// sizes and stop limits are computed: 1 for PNA_L and PNA_X, 10 otherwise.
    /// </summary>
    private double MinStepSize
    {
      get
      {
        // 90xx hw
        if (
               (m_ValleNor == ValleNor.PNA_L)
            || (m_ValleNor == ValleNor.PNA_X)
           )
          return 1.0;

        return 10.0;
      }
    }

    /// <summary>
    /// Always twice MinFreqStep. When a start or stop is pulled back from a neighbour by this
    /// amount, the segment keeps a MinFreqStep-wide span and still leaves a MinFreqStep gap to that
    /// neighbour.
    /// </summary>
    private double MinFreqSpan
    {
      get
      {
        // 90xx hw
        if (
               (m_ValleNor == ValleNor.PNA_L)
            || (m_ValleNor == ValleNor.PNA_X)
           )
          return 2.0;

        return 20.0;
      }
    }

    /// <summary>
    /// Minimum distance kept between this segment's start and stop, and between this segment and a
    /// neighbour's actual edge, in the start, stop and CW validators.
    /// </summary>
    private double MinFreqStep
    {
      get
      {
        // 90xx hw
        if (
               (m_ValleNor == ValleNor.PNA_L)
            || (m_ValleNor == ValleNor.PNA_X)
           )
          return 1.0;

        return 10.0;
      }
    }

    #region Constructor Region

    public FrequencyBaseSweepSegment(SegmentedSweepBase parent, uint num, ValleNor enumValleNor, IIApplicationAccessPoint appAP)
      : base(parent, num, enumValleNor, appAP)
		{
		}
    public FrequencyBaseSweepSegment(SegmentedSweepBase parent, uint num, double start, double stop, int points, int maxPorts, ValleNor enumValleNor, IIApplicationAccessPoint appAP)
      : base(parent, num, start, stop, points, maxPorts, enumValleNor, appAP)
    {
      
    }
    public FrequencyBaseSweepSegment(SegmentedSweepBase parent, uint num, double start, double stop, int points, int maxPorts, FrequencySweepSegment prev, ValleNor enumValleNor, IIApplicationAccessPoint appAP)
      : base(parent, num, start, stop, points, maxPorts, prev, enumValleNor, appAP)
    {
    }
    public FrequencyBaseSweepSegment(SegmentedSweepBase parent, FrequencySweepSegment seg, int maxPorts, ValleNor enumValleNor, IIApplicationAccessPoint appAP)
      : base(parent, seg, maxPorts, enumValleNor, appAP)
    {
    }
    public FrequencyBaseSweepSegment(BlankFrequencySweepSegment seg, int maxPorts, float min, float max, ValleNor enumValleNor, IIApplicationAccessPoint appAP)
      : base(seg, maxPorts, min, max, enumValleNor, appAP)
    {
    }
    protected FrequencyBaseSweepSegment(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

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
        MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FrequencyBaseSweepSegment.cs", ex);
      }
    }
    #endregion

    #region Protected Methods

    /// <summary>
    /// Largest step that fits the points between the neighbours, with MinStepSize kept clear on
    /// each side. Example: previous stop 100, next start 200, MinStepSize 10 and 11 points give
    /// (190 − 110) / 10 = 8.
    /// </summary>
    protected override double GetMaxStepSize()
    {
      double minVal;
      if (prevSegment == null)
        minVal = startFrequency;
      else
        minVal = this.PrevSegment.StopFreq + MinStepSize;

      double maxVal;
      if (nextSegment == null)
        maxVal = this.Parent.MaxFreq;
      else
        maxVal = this.NextSegment.StartFreq - MinStepSize;

      double maxStep = (maxVal - minVal) / (this.GetNumPoints() - 1);
      // with a single point the step size comes out infinite (division by zero)
      if (double.IsInfinity(maxStep))
      {
        maxStep = 0;
      }
      return maxStep;
    }

    /// <summary>
    /// Same bound as GetMaxStepSize, but measured from this segment's own StartFreq, so the step
    /// can grow without moving the start. Example: start 500, next segment at 1000, MinStepSize 10
    /// and 50 points give (990 − 500) / 49 = 10.
    /// </summary>
    protected double GetMaxStepSizeKeepingStart()
    {
      double minVal = this.StartFreq;

      double maxVal;
      if (nextSegment == null)
      {
        maxVal = this.Parent.MaxFreq;
      }
      else
      {
        maxVal = this.NextSegment.StartFreq - MinStepSize;
      }

      double maxStep = (maxVal - minVal) / (this.GetNumPoints() - 1);

      if (double.IsInfinity(maxStep))
      {
        maxStep = 0;
      }

      return maxStep;

    }

    /// <summary>
    /// A swept segment needs two points so that at least one step interval exists; CW mode allows a
    /// single point.
    /// </summary>
    protected override int GetMinPoint()
    {
      //F3334: allow cwmode numPoints = 1 
      if (this.CwMode)
        return 1;

      return 2;
    }

    /// <summary>
    /// Places a new start while keeping stop at least MinFreqStep above it. The next segment or
    /// Parent.MaxFreq is the ceiling and the previous segment or Parent.MinFreq is the floor. The
    /// result is written to start, and stop may be moved too; false means the requested start could
    /// not be honoured.
    /// </summary>
    protected override bool ValidateStart(double value, ref double start, ref double stop)
    {
      double tmpStart = value;
      bool valid = true;

      // The new start leaves less than MinFreqStep before the current stop, so the stop has to be
      // pushed up along with it.
      if (stop - tmpStart < MinFreqStep)
      {
        if (nextSegment != null)
        {
          // Example with MinFreqStep 1 and next segment at 100: a start of 99.5 is pulled back to
          // 98, stop becomes 99, and the method returns false.
          if (tmpStart >= this.nextSegment.ActualStartFreq - MinFreqStep)
          {
            tmpStart = this.nextSegment.ActualStartFreq - MinFreqSpan;
            valid = false;
          }
          stop = tmpStart + MinFreqStep;
        }
        else
        {
          // Last segment: a start at or past MaxFreq is clamped to MaxFreq − MinFreqStep, which
          // puts stop exactly on MaxFreq.
          if (tmpStart >= this.Parent.MaxFreq)
          {
            tmpStart = this.Parent.MaxFreq - MinFreqStep;
            stop = tmpStart + MinFreqStep;
            valid = false;
          }
          else if (stop < this.Parent.MaxFreq) //if current stop < MaxFreq
          {
            stop = tmpStart + MinFreqStep; 
          }
          else
          {
            // Stop is already at or above MaxFreq and cannot move, so the old start is kept and
            // the call still reports valid.
            tmpStart = start; 
          }
        }
      }
      else
      {
        // There is enough room before the stop, so only the lower side matters. Overlapping the
        // previous segment's actual stop is corrected to one MinFreqStep above it and reported. On
        // the first segment, a start below Parent.MinFreq is clamped without being reported.
        if (prevSegment != null)
        {
          if (tmpStart <= this.prevSegment.ActualStopFreq)
          {
            tmpStart = this.prevSegment.ActualStopFreq + MinFreqStep;
            valid = false;
          }
        }
        else if (tmpStart < this.Parent.MinFreq)
        {
          tmpStart = this.Parent.MinFreq;
        }
      }
      //F6540
      start = tmpStart;
      return valid;
    }

    /// <summary>
    /// Mirror of ValidateStart for the stop edge. A stop too close to the start drags the start
    /// down ahead of it, with the previous segment or Parent.MinFreq as the floor. A stop with
    /// ample span is checked against the next segment's actual start or Parent.MaxFreq.
    /// </summary>
    protected override bool ValidateStop(double value, ref double start, ref double stop)
    {
     
      bool valid = true;
      double tmpStop = value;

      if (tmpStop - start < MinFreqStep)
      {
        if (prevSegment != null)
        {
          // Example with MinFreqStep 1 and previous stop 50: a stop of 50.5 is raised to 52, start
          // becomes 51, and the method returns false.
          if (tmpStop <= this.prevSegment.ActualStopFreq + MinFreqStep)
          {
            tmpStop = this.prevSegment.ActualStopFreq + MinFreqSpan;
            valid = false;
          }
          start = tmpStop - MinFreqStep;
        }
        else
        {
          if (tmpStop <= this.Parent.MinFreq)
          {
            tmpStop = this.Parent.MinFreq + MinFreqStep;
            start = tmpStop - MinFreqStep;
            valid = false;
          }
          else if(start > this.Parent.MinFreq) //if current start != minFreq
          {
            start = tmpStop - MinFreqStep; 
          }
          else
          {
            // Start is already at or below MinFreq and cannot move down, so the old stop is kept
            // and the call reports valid.
            tmpStop = stop; 
          }
        }
      }
      else
      {
        if (NextSegment != null)
        {
          if (tmpStop >= (NextSegment.ActualStartFreq))
          {
            tmpStop = NextSegment.ActualStartFreq - MinFreqStep;
            valid = false;
          }
        }
        else if (tmpStop > this.Parent.MaxFreq)
        {
          tmpStop = this.Parent.MaxFreq;
        }
      }

      //F6540
      stop = tmpStop;
      // Every stop validation also moves cwFreq onto the possibly adjusted start, so the CW
      // frequency follows the segment's lower edge.
      if (cwFreq != start)
      {
        cwFreq = start;
      }     
      return valid;
    }

    /// <summary>
    /// Below MinStepSize the step is raised to MinStepSize. Above GetMaxStepSizeKeepingStart it is
    /// capped at what fits between the fixed start and the next segment or Parent.MaxFreq. Either
    /// clamp returns false.
    /// </summary>
    protected override bool ValidateStepSize(double value, ref double stepSize)
    {
      bool valid = true;
      if(value < MinStepSize)
      {
        stepSize = MinStepSize;
        valid = false;
      }
      else if(value> this.GetMaxStepSizeKeepingStart())
      {
        stepSize = this.GetMaxStepSizeKeepingStart();
        valid = false;
      }
      else
      {
        stepSize = value;
      }
      return valid;
    }

    /// <summary>
    /// Validates the requested count against the hardware limit and the span mode, may adjust stop
    /// or step to match, and throws on a rejected request. The finally block commits the resulting
    /// count in every case.
    /// </summary>
    protected override void SetNumPoints(int value)
    {
      bool valid = true;
      int previousNumPoints = this.NumPoints;

      int numPoints = this.freqNumPoints;

      try
      {
        // Upper point limit per m_ValleNor. Unlisted values fall through to 25000.
        int maxPoints;
        if (m_ValleNor == ValleNor.PNA_C)
        {
          maxPoints = 3201;
        }
        else if (m_ValleNor == ValleNor.PNA)
        {
          maxPoints = 20001;
        }
        // 90xx (PNA_L & PNA_X)
        else if(m_ValleNor == ValleNor.PNA_L)
        {
          maxPoints = 16001;
        }
        else if(m_ValleNor == ValleNor.PNA_X)
        {
          maxPoints = 20001;
        }
        // MG-8type
        else
        {
          // max points of 25000 seems to work (see MtThreadNew1.CreateDefaultSegSweep())
          maxPoints = 25000;
        }
        
        // CW mode forces one point. Any other request throws, but numPoints is already 1, so the
        // finally block still commits a single point.
        if (this.cwMode)
        {
          numPoints = 1;

          // only 1 point is allowed in cw mode
          if (value != 1)
          {
            valid = false;
          }
          if (!valid)
          {
            throw new VNAArgumentException(ExceptionEnum.VnaElementOutofBounds, "1 point max in cw mode", "Not Allowed.");
          }
        }
        else
        {
          valid = ValidateNumPoint(value, ref numPoints);

          // if constant span / variablestep must calculate step same as stopfreq changes
          // because 90xx numpoints limit of 16001
          if (VariableSpanType== VariableSpanTypeEnum.CONSTANT_SPAN_VARIABLE_STEPSIZE)
          {
            // 08-0310-0512(2010-08-09): E5080A doesn't succeed to set numpoints (E5080A specification is 20001) 
            double stepSizeGuess;
            int maxPointsGuess = maxPoints;
            stepSizeGuess = this.ActualStepSize;
            double stopFrequencyGuess = this.stopFrequency;

            // The stop may grow up to MinStepSize below the next segment's start, or up to
            // Parent.MaxFreq for the last segment.
            if (nextSegment != null)
            {
              stopFrequencyGuess = this.nextSegment.StartFreq - this.MinStepSize;
            }
            else
            {
              stopFrequencyGuess = this.Parent.MaxFreq;
            }

            // Points that fit at the current step. Example: start 1000, stop limit 2000 and step
            // 10 give 1000 / 10 + 1 = 101. Convert.ToInt64 rounds to the nearest integer, and the
            // guess only replaces maxPoints when it is smaller.
            double maxPointsTmp = ((stopFrequencyGuess - this.startFrequency) / this.stepSize) + 1;
            long maxPointsLong64 = Convert.ToInt64(maxPointsTmp);
            if (maxPointsLong64 < maxPoints)
              maxPointsGuess = Convert.ToInt32(maxPointsLong64);

            if (numPoints > maxPointsGuess)
            {
              numPoints = maxPointsGuess;
              valid = false;
            }

            // F3027 and NetAnalyzerSCPI6501
            stopFrequency = ((numPoints-1)*stepSize) + this.startFrequency;

            // Before this throw, the stop has already been moved to start + (points − 1) ×
            // stepSize for the possibly capped count. The span therefore follows the point count
            // while the step stays fixed.
            if (!valid)
            {
              throw new VNAArgumentException(ExceptionEnum.VnaElementOutofBounds, "Point for segment exceed max or is less than min.", "Not Allowed.");
            }
          }
          else
          {
            // 90xx numpoints limit of 16001 so ignore numpoints entered
            if (m_ValleNor == ValleNor.PNA_L || m_ValleNor == ValleNor.PNA_X)
            {
              // Constant-start mode keeps start and stop. The helper receives both numPoints and
              // stepSize by reference, so either can come back changed; PNA_L and PNA_X use a
              // separate helper.
              ActionHelper.FindStepSizeKittyHawk(this.startFrequency,
                                                 this.stopFrequency,
                                                 numPoints - 1,
                                                 ref numPoints,
                                                 ref this.stepSize);
            }
            else
            {
              ActionHelper.FindStepSize(this.startFrequency,
                                        this.stopFrequency,
                                        numPoints - 1,
                                        ref numPoints,
                                        ref this.stepSize);
            }

            // If valid is false and numPoints is different from user entry, the stepSize is updated.
            if (!valid)
            {
              throw new VNAArgumentException(ExceptionEnum.VnaElementOutofBounds, "Point for segment exceed max or is less than min.", "Not Allowed.");
            }
          }
          
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        // Any other exception is logged and not rethrown. The finally block then commits whatever
        // numPoints holds.
        MtELWrapper.WriteErrorToEventLog("Error in numpoints of linearSegSweep.", ex);
      }
      finally
      {
        // The difference from the stored count goes to Parent.AdjustTotalPoints. For example,
        // going from 201 to 101 points passes −100, so the parent can shift its total by the same
        // amount.
        if (this.freqNumPoints != numPoints)
        {
          // When valid is false, numPoints is different from user entry. freqNumPoints is updated and linked SegSweep and Parent NumPoints should also be updated. 
          int diffPoint = numPoints - freqNumPoints;
          this.freqNumPoints = numPoints;
          this.Parent.AdjustTotalPoints(diffPoint);
        }

        // The parent is always told to rebuild and resend the frequency list, restart the sweep
        // and reset its data buffers. This happens even when the count is unchanged or an
        // exception is propagating.
        this.InformParentOfChange(true, ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendSegSweepConfig
                                                                                    | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList);

      }
    }

    /// <summary>
    /// Moves the segment so it holds the requested CW frequency. At or above the current stop,
    /// start and stop become [cw, cw + MinFreqStep], limited by the next segment or MaxFreq. At or
    /// below the current start, start moves to cw, limited by the previous segment or MinFreq. In
    /// between, only start moves. In CW mode stop always ends one MinFreqStep above start.
    /// </summary>
    private bool ValidateCWFreq(ref double newCwFreq, ref double start, ref double stop)
    {
      double tmpCwFreq = newCwFreq;
      bool valid = true;

      // if cw freq is greater than or equal to stop freq, move start and stop along
      if (tmpCwFreq >= this.stopFrequency)
      {
        if (nextSegment != null)
        {
          if (tmpCwFreq >= this.nextSegment.ActualStartFreq - MinFreqStep)
          {
            // Example with MinFreqStep 1 and next segment at 300: a CW value of 299.5 becomes 298,
            // giving start 298 and stop 299, and the method returns false.
            tmpCwFreq = this.nextSegment.ActualStartFreq - MinFreqSpan;
            valid = false;
          }
        }
        else
        {
          if (tmpCwFreq >= this.Parent.MaxFreq)
          {            
            tmpCwFreq = this.Parent.MaxFreq - MinFreqStep;
            valid = false;
          }
          else
          {
            valid = true;
          }
        }
        start = tmpCwFreq;
        stop = tmpCwFreq + MinFreqStep;
      }
        // if cw freq is less than or equal to start freq, move start and stop along 
      else if (tmpCwFreq <= this.startFrequency)
      {
        if (prevSegment != null)
        {
          // The CW value must stay at least MinFreqStep above the previous segment's actual stop.
          // Below that it is raised, and the change is reported.
          if (tmpCwFreq < this.prevSegment.ActualStopFreq + MinFreqStep)
          {
            tmpCwFreq = this.prevSegment.ActualStopFreq + MinFreqStep;
            valid = false;
          }
        }
        else
        {
          if (tmpCwFreq < this.Parent.MinFreq)
          {
            tmpCwFreq = this.Parent.MinFreq;
            valid = false;
          }
          else
          {
            valid = true;
          }
        }

        start = tmpCwFreq;
        if (cwMode)
        {
          stop = tmpCwFreq + MinFreqStep;
        }
      }
      else // in between start & stop
      {
        valid = true;
        start = tmpCwFreq;
        if (cwMode)
        {
          stop = tmpCwFreq + MinFreqStep;
        }
      }
      // F6540
      newCwFreq = tmpCwFreq;
      return valid;
    }

    internal override void SetCwFreq(double value)
    {
      bool valid = true;
      double start = this.startFrequency;
      double stop = this.stopFrequency;
      try
      {
        // When calibration allows changes, the segment may move to accommodate the value.
        // Otherwise the value is snapped to the nearest entry of Parent.FreqList that lies within
        // the segment's own positions, and start and stop stay where they are.
        if (this.Parent.CheckIFAllowDueToCal())
        {
          valid = ValidateCWFreq(ref value, ref start, ref stop);
          if (!valid)
          {
            throw new VNAArgumentException(ExceptionEnum.CalValueNotMatch, "CW Freq entered exceed that allow within current segment.", "GenRange Error.");
          }
        }
        else
        {
          // find the positions of the segment's start and stop within the frequency list
          int holdBeginningPosition = ActionHelper.FindClosestPositionalValue(this.startFrequency, this.Parent.FreqList, 0);
          int holdEndingPosition = ActionHelper.FindClosestPositionalValue(this.stopFrequency, this.Parent.FreqList, 0);

          // find closest freq posn to user entered value
          int holdPosition = ActionHelper.FindClosestPositionalValue(value, this.Parent.FreqList, holdBeginningPosition, (holdEndingPosition + 1));

          double tmpCwFreq = (double)Parent.FreqList[holdPosition];
          value = tmpCwFreq;
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      finally
      {
        // Runs even when validation threw, so the clamped CW value and any moved start or stop are
        // committed. Start and stop go through their properties here, not straight into the
        // fields.
        if (this.cwFreq != value)
        {
          this.cwFreq = value;
        }

        if (start != this.startFrequency)
        {
          this.StartFreq = start;
        }

        if (stop != this.stopFrequency)
        {
          this.StopFreq = stop;
        }

        this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
      }
    }
    protected override void SetStartFreq(double value)
    {
      bool isChanged = false;
      // cwFreq takes the raw requested value before validation, so it can differ from the start
      // that is finally accepted.
      if (this.cwFreq != value)
      {
        this.cwFreq = value;
        isChanged = true;
      }
      bool valid = true;
      // store the value

      double beforeChange = this.startFrequency;
      try
      {
        // get valid start freq
        valid = ValidateStart(value, ref this.startFrequency, ref this.stopFrequency);

        // ValidateStart has already written the clamped start, and possibly the stop, straight
        // into the fields by reference.
        if (this.VariableSpanType == VariableSpanTypeEnum.CONSTANT_STARTFREQ_VARIABLE_STOPFREQ)
        {
          // save off the step size
          this.stepSize = this.CalculateStepSize(this.startFrequency, this.stopFrequency, ref this.freqNumPoints);
        }
        else //VariableSpanTypeEnum.CONSTANT_SPAN_VARIABLE_STEPSIZE
        {
          double dTmpDouble = this.stopFrequency;

          // Constant span keeps the step and point count and projects the stop from the new start.
          // Example: start 1000, 11 points and step 10 give 1110, which is then checked against
          // the neighbours.
          dTmpDouble = ((this.freqNumPoints) * this.stepSize) + (startFrequency);
          double dTmp2Double = dTmpDouble;

          valid = this.ValidateStop(dTmp2Double, ref this.startFrequency, ref dTmp2Double);

          // If the projected stop was clamped, the point count is recomputed from the room left,
          // truncating. For example, (1105 − 1000) / 10 gives 10.
          if (dTmp2Double != dTmpDouble)
          {
            // calculate the number of points, then the step size 
            this.freqNumPoints = (int)(((dTmp2Double - this.startFrequency) / this.stepSize));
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
        // The parent is notified only when the start actually moved or cwFreq changed.
        if ((this.startFrequency != beforeChange) || (isChanged == true))
        {
          this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
        }
      }
    }
    internal override void SetCwMode(bool mode)
    {
      try
      {
        if (this.cwMode != mode)
        {
          // The flag is set before SetNumPoints so that its CW branch accepts exactly one point.
          // Leaving CW mode requests two points through normal validation.
          this.cwMode = mode;
          if (this.cwMode)
          {
            SetNumPoints(1);
          }
          else
          {
            SetNumPoints(2);
          }

          // Only when calibration allows changes is the span collapsed to one MinFreqStep above
          // the start.
          if (mode && (this.Parent.CheckIFAllowDueToCal()) && ((this.StopFreq - this.StartFreq) > MinFreqStep))
          {
            // set the stop freq to start freq when switch to cw
            this.StopFreq = this.StartFreq + this.MinFreqStep;
          }
          
          this.InformParentOfChange(true, ActionBitField.Flag.SegSweepFreqAction);
        }
        else
        {
          // An unchanged mode still calls the parent, passing false as the first argument.
          this.InformParentOfChange(false, ActionBitField.Flag.SegSweepFreqAction);
        }

      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
    }

    #endregion
  }
}
