/*
 * Stores a sweep segment's settings as plain fields, with no validation, neighbour checks or
 * parent notification. Both constructors set the segment number, build a port power collection
 * sized by maxPorts (the second also passes source power and min/max), and clear the discrete
 * flag. The frequency count and the CW count are kept in separate fields, and which one NumPoints
 * reports depends on CwMode. Point counts and the discrete flag can be changed outside the class
 * only through internal setters.
 */
using System;
using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Sweep
{
  /// <summary>
  /// Placeholder segment holding plain values. The NumPoints setter and StepSize throw
  /// NotImplemented, so callers may only read NumPoints.
  /// </summary>
  internal class BlankFrequencySweepSegment : IFrequencySweepSegment 
  {
    #region Constructor Region

    public BlankFrequencySweepSegment(uint num, int maxPorts)
    {
      // segNum has no setter, so the number given here is fixed for the life of the segment.
      this.segNum = num;
      // PowerCollections hands out this same instance; no member replaces it after construction.
      this.powerCollections = new SegPortPowerCollection(maxPorts);
      this.isDiscrete = false;
    }

    public BlankFrequencySweepSegment(uint num, int maxPorts, float srcPwr, float min, float max)
    {
      this.segNum = num;
      this.powerCollections = new SegPortPowerCollection(maxPorts, srcPwr, min, max);
      this.isDiscrete = false;
    }

    #endregion

    #region IFrequencySweepSegment Members
    /// <summary>
    /// A new segment starts outside CW mode, so NumPoints returns 15 until CwMode is set to true,
    /// and then returns 1.
    /// </summary>
    private bool cwMode;
    /// <summary>
    /// Returns cwPoints in CW mode and numPoints otherwise. The two counts are stored separately
    /// and defaults are 1 and 15.
    /// </summary>
    public int NumPoints
    {
      get
      {
        if (this.CwMode)
        {
          return this.cwPoints;
        }
        else
        {
          return this.numPoints;
        }
      }
      set
      {
        throw new Exception("The method or operation is not implemented.");
      }
    }

    /// <summary>
    /// Start and stop are stored exactly as given; nothing keeps start below stop or inside any
    /// sweep range.
    /// </summary>
    private double start = 0;

    public double StartFreq
    {
      get
      {
        return this.start;
      }
      set
      {
        this.start = value;
      }
    }

    private double stop;

    public double StopFreq
    {
      get
      {
        return this.stop;
      }
      set
      {
        this.stop = value;
      }
    }

    public double StepSize
    {
      get
      {
        throw new Exception("The method or operation is not implemented.");
      }
      set
      {
        throw new Exception("The method or operation is not implemented.");
      }
    }

    private double cwFreq = 0;

    public double CwFreq
    {
      get
      {
        return this.cwFreq;
      }
      set
      {
        this.cwFreq = value;
      }
    }

    public bool CwMode
    {
      get
      {
        return cwMode;
      }
      set
      {
        this.cwMode = value;
      }
    }

    private bool isActive;

    public bool IsOn
    {
      get
      {
        return this.isActive;
      }
      set
      {
        this.isActive = value;
      }
    }

    private int avg = 0;

    public int AveragingFactor
    {
      get
      {
        return this.avg;
      }
      set
      {
        this.avg = value;
      }
    }

    private double ifbw = 0;

    public double SegmentIFBW
    {
      get
      {
        return this.ifbw;
      }
      set
      {
        this.ifbw = value;
      }
    }

    /// <summary>
    /// New segments default to a constant start with a variable stop.
    /// </summary>
    private VariableSpanTypeEnum spanType = VariableSpanTypeEnum.CONSTANT_STARTFREQ_VARIABLE_STOPFREQ;

    public VariableSpanTypeEnum VariableSpanType
    {
      get
      {
        return this.spanType;
      }
      set
      {
        this.spanType = value;
      }
    }

    private uint segNum;

    public uint SegmentNum
    {
      get
      {
        return this.segNum;
      }
    }

    private ISegPortPowerCollection powerCollections;

    public ISegPortPowerCollection PowerCollections
    {
      get
      {
        return this.powerCollections;
      }
    }

    /// <summary>
    /// The internal setters do no checking, so a zero or negative count is stored as given and then
    /// returned by NumPoints.
    /// </summary>
    private int numPoints = 15;
    private int cwPoints = 1;
    public int FreqNumPoints
    {
      get
      {
        return numPoints;
      }
      internal set
      {
        this.numPoints = value;
      }
    }

    public int CwNumPoints
    {
      get
      {
        return cwPoints;
      }
      internal set
      {
        this.cwPoints = value;
      }
    }

    /// <summary>
    /// Both constructors leave this false; only code in the same assembly can change it.
    /// </summary>
    private bool isDiscrete;
    public bool IsDiscrete
    {
      get
      {
        return this.isDiscrete;
      }
      internal set
      {
        this.isDiscrete = value;
      }
    }

    #endregion
  }
}
