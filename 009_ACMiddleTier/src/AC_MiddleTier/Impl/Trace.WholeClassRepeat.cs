/*
 * Models one measurement trace: it owns the trace's data buffers, chooses the response that feeds
 * it, and holds its processing objects such as scaling, smoothing, group delay, time domain and
 * trace math. Setters for graph type, response, point count and view mode resize or swap buffers,
 * adjust memory-trace flags and queue the post-processing chain, then raise events carrying the
 * channel number and application name read from ActionClass. Memory-trace state is spread over
 * MemoryTraceAvailable, MemoryFormattedRecalled and the saved lists used for serialization and
 * cloning. Nested AutoScaleWorker classes derive a per-division resolution and reference value
 * from the final data and write them into Scaling.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using System.Diagnostics;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;

using System.Globalization;


using System.Drawing;

namespace AC_MiddleTier.Impl
{
  /// <summary>
  /// Serialization writes named entries in GetObjectData below. Dispose releases only the Scaling
  /// object; every other component is left to the garbage collector.
  /// </summary>
  [Serializable]
  internal class  Trace:ITrace, ISerializable, IIParentTrace, IDisposable
  {
    #region Fields
    /// <summary>
    /// Set by Dispose(bool) on its first call, so a later call (including the finalizer's) does not
    /// dispose Scaling a second time.
    /// </summary>
    private bool disposed;
    /// <summary>
    /// Set after raw memory data is loaded from outside (SetMemoryRawData) and cleared on clone or
    /// reset; it is read through DoNotOverrideRawMemory by code outside this class.
    /// </summary>
    private bool doNotOverrideRawMemory;
    /// <summary>
    /// Graph type in force when formatted memory data was recalled; GraphType and ValidateTraceView
    /// compare against it and drop the memory trace when the display moves to a different graph
    /// type.
    /// </summary>
    private GraphTypeEnum memoryFormattedRecalledGraphType;
    private bool memoryFormattedRecalled;
    private bool traceMathSaveWithMemoryTrace;
    private bool regenerateMemoryTrace;
    private TraceHelper helper;
    private TraceMathOperation mathOperation;
    /// <summary>
    /// Measurement point count; changes go through the NumPoints setter so that all buffers are
    /// resized together.
    /// </summary>
    private int numPoints = 601;
    /// <summary>
    /// Point count used for display buffers; equals numPoints unless MFGC is on (see
    /// ConfigureInOutBuffSize).
    /// </summary>
    private int displayNumPoints = 401;
    /// <summary>
    /// Reference impedance of the trace as real and reactive parts, 50 + 0j by default;
    /// TraceImpedance and TraceImpedanceReactiveTerm read and write its halves.
    /// </summary>
    private FloatComplex traceImpedanceComplex = new FloatComplex(50.0, 0.0);
    private GroupDelayOrderTypeEnum groupDelayOrder = GroupDelayOrderTypeEnum.GroupDelayAfterSmoothing;
    private ValleNor m_ValleNor = ValleNor.ZVM;
    private TraceEnum traceNum;
    private TraceEnum coupledTraceNum;
    private string traceName;
    /// <summary>
    /// Two formatted-data buffers (upper and lower) used alternately: changing the graph type
    /// points GraphTypeConversion at the buffer that is not current.
    /// </summary>
    private List<IFinalData> finalDataBuffers;
    private List<IFinalData> memoryDataBuffers;
    private List<IFinalData> gateDataBuffers;
    private TraceBuffEnum currentBuffId;
    private TraceDataBuff traceBuffers;
    private TraceMemoryBuff memoryBuffers;
    private Color traceColor;
    private bool displayAnnotation;
    private bool isActive;
    private bool isDisplay;
    private GraphTypeEnum graphType;
    private IResponse response;
    private ITraceResponseCollection responseCollection;
    private IScaling scaling;
    /// <summary>
    /// Saved copy of the memory in/out buffer kept for serialization and cloning, separate from the
    /// live MemoryInOutBuf held in memoryBuffers.
    /// </summary>
    private List<FloatComplex> memoryInOutBuf;
    /// <summary>
    /// Saved copy of the raw memory buffer, filled for serialization and read by
    /// InitializeFromClone when the clone has a memory trace.
    /// </summary>
    private List<FloatComplex> saveMemoryRawBuf;
    private bool memoryTraceAvailable;
    /// <summary>
    /// True after formatted memory data was loaded with SetMemoryFinalData; while set,
    /// serialization writes MemoryTraceAvailable as false.
    /// </summary>
    private bool finalDataRecall;
    private ViewTraceEnum viewTraceMode;
    private ITraceConversion traceConversion;
    private ITimeDomain timeDomain;
    private ISmoothing smoothing;
    private IGainCompression gainCompression;
    private IGroupDelay groupDelay;
    private IMFGC mfgc;
    private IMarkerCollection markerCollection;
    private StartTracePostProcessingBlock tracePostProcessingStartBlock;
    private GetDataBeforeMemMath dataBeforeTraceMathBlock;
    private List<FloatComplex> dataBeforeRefPlane;
    private GraphTypeConversion graphTypeConversion;
    private PostProcessingController tracePostProcessingController;
    /// <summary>
    /// Set by the GraphType setter when group delay or smoothing is involved and the channel's hold
    /// function is Average; it then makes the graph-type change restart processing from the start
    /// block instead of only recomputing memory data.
    /// </summary>
    private bool spcGrpDelayAndHold;
    private bool timeDomainOptions;
    private ResponseEnum _responseType;
    /// <summary>
    /// Pending-change flag: SetResponse raises it via RequestResponseChange and
    /// ProcessingPendingSParameterChanges clears it after applying the change.
    /// </summary>
    private bool _responseChanged;
    private IIActionClass actionClass;
    private bool calcTDGate;
    private ILimitController limitController;
    private bool displayAltTraceName;
    #endregion

    /// <summary>
    /// Which half of the formatted data a graph type uses: real values (upper), imaginary values
    /// (lower) or both; decides whether Autoscale also scales the second axis.
    /// </summary>
    protected enum FinalDataEnum
    {
      upper,
      lower,
      both
    }

    /// <summary>
    /// Standard dispose pattern: disposes managed parts and stops the finalizer from running later.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// With disposing false (finalizer path) nothing is released, only the flag is set; Scaling
    /// must be a Scaling instance or the cast throws.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        if (disposing)
        {
          ((Scaling)scaling).Dispose();
        }
      }
      disposed = true;
    }

    ~Trace()
    {
      Dispose(false);
    }

    /// <summary>
    /// Every event below is raised with the channel number and application name from ActionClass,
    /// so ActionClass must be assigned before a setter fires an event that has a subscriber.
    /// </summary>
    public event EventHandler<ThreeParamEventArgs<GraphTypeEnum>> GraphTypeEvent;
    public event EventHandler<ThreeParamEventArgs<ResponseEnum>> ResponseEvent;
    public event EventHandler<ThreeParamEventArgs<Color>> TraceColorChangeEvent;
    public event EventHandler<ThreeParamEventArgs<ViewTraceEnum>> ViewTraceModeChangeEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
    public event EventHandler<ThreeParamEventArgs<float>> TraceImpedanceChangeEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> TraceMathAvailableChangeEvent;
    public event EventHandler UpdateMixedModePortEvent;
    public event EventHandler<ThreeParamEventArgs<float>> TraceImpedanceReactiveChangeEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> DisplayAltTraceNameChangeEvent;
    public event EventHandler<ThreeParamEventArgs<string>> TraceNameChangeEvent;

    internal bool DoNotOverrideRawMemory
    {
      get { return doNotOverrideRawMemory; }
      set { doNotOverrideRawMemory = value; }
    }

    public GraphTypeEnum MemoryFormattedRecalledGraphType
    {
      get { return memoryFormattedRecalledGraphType; }
      set { memoryFormattedRecalledGraphType = value; }
    }

    /// <summary>
    /// Setting this also re-announces TraceMathAvailable, because trace math is unavailable while
    /// formatted memory data is recalled.
    /// </summary>
    public bool MemoryFormattedRecalled
    {
      get { return memoryFormattedRecalled; }
      set
      {
        memoryFormattedRecalled = value;
        if (TraceMathAvailableChangeEvent != null)
          TraceMathAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(
            TraceMathAvailable, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
      }
    }

    public bool TraceMathSaveWithMemoryTrace
    {
      get { return traceMathSaveWithMemoryTrace; }
      set { traceMathSaveWithMemoryTrace = value; }
    }

    /// <summary>
    /// Reads as false while ActionClass.WaitForRegeneratePC is set, so a pending regeneration is
    /// held back without losing the stored request.
    /// </summary>
    public bool RegenerateMemoryTrace
    {
      get
      {
        bool regenerate = regenerateMemoryTrace;
        if (this.ActionClass.WaitForRegeneratePC)
        {
          regenerate = false;
        }
        return regenerate;
      }
      set { regenerateMemoryTrace = value; }
    }

    /// <summary>
    /// Created on first use if nothing has assigned it; the constructor also assigns one, so the
    /// lazy path only matters after Helper is set to null.
    /// </summary>
    internal TraceHelper Helper
    {
      get
      {
        if (helper == null)
        {
          helper = new TraceHelper(this);
        }
        return helper;
      }
      set { helper = value; }
    }

    internal TraceMathOperation MathOperation
    {
      get { return mathOperation; }
      set { mathOperation = value; }
    }

    #region Constructor
    /// <summary>
    /// Builds the buffer lists and the buffer objects, takes the colour from
    /// IntMTConstants.TraceColor indexed by the trace number, and names the trace after its enum
    /// value. Response collection, scaling, processing blocks and ActionClass are not created here
    /// and must be assigned before use.
    /// </summary>
    public Trace(TraceEnum num, ValleNor enumValleNor)
    {
      m_ValleNor = enumValleNor;
      traceNum = num;
      coupledTraceNum = num;
      traceName = num.ToString();

      finalDataBuffers = new List<IFinalData>();
      // Index 0 holds the upper buffer and index 1 the lower one; GraphType and
      // ConfigureDataBuffSize rely on this order.
      IFinalData FinalDataUpper = new FinalData(TraceBuffEnum.upperBuffer);
      IFinalData FinalDataLower = new FinalData(TraceBuffEnum.lowerBuffer);
      finalDataBuffers.Add(FinalDataUpper);
      finalDataBuffers.Add(FinalDataLower);
      currentBuffId = TraceBuffEnum.upperBuffer;

      memoryDataBuffers = new List<IFinalData>();
      IFinalData memoryData = new MemoryData(TraceBuffEnum.upperBuffer);
      memoryDataBuffers.Add(memoryData);

      gateDataBuffers = new List<IFinalData>();
      IFinalData gateData = new MemoryData(TraceBuffEnum.upperBuffer);
      gateDataBuffers.Add(gateData);

      traceBuffers = new TraceDataBuff(201, m_ValleNor);
      memoryBuffers = new TraceMemoryBuff(0);
      traceColor = IntMTConstants.TraceColor[(int)num];

      this.Helper = new TraceHelper(this);

      doNotOverrideRawMemory = false;
    }
    #endregion


    #region ISerializable Properties

    /// <summary>
    /// Writes the trace settings as named entries. Serializing has side effects on the live trace:
    /// a formatted memory recall is dropped (both flags cleared, a memory-dependent view falls back
    /// to dataOnly) and the saved memory lists are resized and refreshed before being written.
    /// Entries added late sit in their own try blocks so a failure there does not stop the rest;
    /// any other failure is logged and rethrown.
    /// </summary>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        info.AddValue("DisplayAnnotation", DisplayAnnotation);
        info.AddValue("GraphType", graphType);
        info.AddValue("IsActive", isActive);
        info.AddValue("TraceNum", traceNum);
        info.AddValue("CoupledTraceNum", coupledTraceNum);
        info.AddValue("response", response);
        info.AddValue("ResponseCollection", responseCollection);
        info.AddValue("TraceName", traceName);
        info.AddValue("Scaling", scaling);

        if (memoryTraceAvailable && memoryFormattedRecalled)
        {
          // note that MemoryFormattedRecalledGraphType do not need to be saved as that only matter when memory trace is available.
          memoryFormattedRecalled = false;
          memoryTraceAvailable = false;
          // Formatted memory is not written out, so a view that needs memory would be invalid
          // after restore; switching to dataOnly keeps the written ViewTraceMode consistent.
          if (RequireMemoryTrace(viewTraceMode))
          {
            viewTraceMode = ViewTraceEnum.dataOnly;
          }
        }
        // Must run before MemoryInOut is added so that the saved list has the current memory point
        // count.
        ConfigureMemoryBuffForSerialization();
        info.AddValue("MemoryInOut", memoryInOutBuf);
        // A formatted-data recall cannot be rebuilt from the saved raw lists, so the written
        // availability is forced to false; the live field is changed as well.
        if (finalDataRecall)
        {
          memoryTraceAvailable = false;
        }


        info.AddValue("ViewTraceMode", viewTraceMode);
        info.AddValue("MemoryTraceAvailable", memoryTraceAvailable);
        info.AddValue("TraceConversion",traceConversion);
        info.AddValue("MathOperation",mathOperation);
        info.AddValue("TimeDomain", timeDomain);
        info.AddValue("Smoothing", smoothing);
        info.AddValue("GainCompression", gainCompression);
        info.AddValue("GroupDelay", groupDelay);
        try
        {
          info.AddValue("SavedMemoryRawBuff", saveMemoryRawBuf);
        }
        catch (Exception)
        {
        }
        try
        {
          info.AddValue("MFGC", mfgc);
        }
        catch (Exception)
        {
        }
        try
        {
          info.AddValue("TraceImpedanceComplex", traceImpedanceComplex);
          info.AddValue("DisplayAltTraceName", displayAltTraceName);
        }
        catch (Exception)
        {
        }
        try
        {
          info.AddValue("TimeDomainOptionsAvailable", TimeDomainOptionsAvailable);
        }
        catch (Exception)
        {
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Trace",ex);
        throw ex;
      }
    }

    /// <summary>
    /// Copies another trace's settings into this one in a fixed order: response, scaling, trace
    /// math and memory buffers, graph type and names, then time domain, conversion, smoothing and
    /// group delay. Each group is tried on its own; a failure is logged and remembered, later
    /// groups still run, and the last remembered exception is thrown at the end, logged again by
    /// the outer catch. The clone must be a Trace for the math and memory part to succeed.
    /// </summary>
    internal void InitializeFromClone(ITrace clone)
    {
      Exception accumulateThrowException = null;
      try
      {
        try
        {
          ResponseEnum resp = clone.Response.ParamName;
          try
          {
            // Mixed-mode settings are copied before SetResponse so that a switch to the mixed-mode
            // response sees the clone's port configuration; failures here are ignored.
            MixedModeResponse mmr = (MixedModeResponse)MixedModeResponse;
            mmr.InitializeFromClone(clone.MixedMode);
          }
          catch (Exception ){}
          // SetResponse only acts when the response type differs or is mixed mode, otherwise this
          // is a no-op.
          SetResponse(resp);

          try
          {
            UserDefine.DrivingPort = clone.UserDefine.DrivingPort;
            UserDefine.Denominator = clone.UserDefine.Denominator;
            UserDefine.Numerator = clone.UserDefine.Numerator;
          }
          catch (VNAArgumentException ) { }
          MemoryFormattedRecalled = false;
          DoNotOverrideRawMemory = false;
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace response related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }

        this.displayAnnotation = clone.DisplayAnnotation;

        try
        {
          ((Scaling)Scaling).InitializeFromClone(clone.Scaling);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace scaling related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        try
        {

          this.mathOperation.InitializeFromClone(((Trace)clone).MathOperation);
          // Takes the clone's saved list object itself, not a copy, and shares it with
          // MathOperation and GraphTypeConversion.
          this.memoryInOutBuf = ((Trace)clone).SavedMemoryInOutBuf;
          MathOperation.MemoryInOutBuf = MemoryInOutBuf;
          GraphTypeConversion.MemoryInOutBuf = this.MemoryInOutBuf;
          memoryTraceAvailable = clone.MemoryTraceAvailable;
          // Memory buffers are resized to the saved point count only when the clone had a memory
          // trace; otherwise the live memory buffers keep their current size.
          if (memoryTraceAvailable)
          {
            MemoryData.NumPoints = this.memoryInOutBuf.Count;
            this.ConfigureMemoryInOutBuffSize(memoryInOutBuf.Count);
            ActionHelper.CopyList(MemoryInOutBuf, memoryInOutBuf);
          }
          // Set after memoryTraceAvailable so that the ViewTraceMode setter's check (a memory view
          // needs a stored memory trace) sees the cloned availability.
          ViewTraceMode = clone.ViewTraceMode;

          try
          {
            if (memoryTraceAvailable)
            {
              // Raw memory is restored only with an available memory trace; a missing or short
              // saved raw list makes the copy fail silently.
              saveMemoryRawBuf = ((Trace)clone).SavedMemoryRawBuf;
              ActionHelper.CopyList(MemoryRawBuf, saveMemoryRawBuf);
            }
          }
          catch (Exception ){}

        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace mathoperation related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }

        this.GraphType = clone.GraphType;
        this.TraceName = clone.TraceName;
        this.CoupledTraceNum = clone.CoupledTraceNum;

        this.DisplayAltTraceName = clone.DisplayAltTraceName;

        this.traceImpedanceComplex = clone.TraceImpedanceComplex;
        try
        {
          // This trace's time domain is touched only if it has the option; when the clone lacks
          // it, this trace's time domain is reset to defaults instead of copied.
          if (TimeDomainOptionsAvailable)
          {
            if (clone.TimeDomainOptionsAvailable)
            {
              ((TimeDomain)TimeDomain).InitializeFromClone(clone.TimeDomain);
            }
            else
            {
              ((TimeDomain)TimeDomain).SetToDefault();
            }
          }
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace timedomain related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        try
        {
          ((TraceConversion)TraceConversion).InitializeFromClone(clone.TraceConversion);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace conversion related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }

        try
        {
          ((Smoothing)smoothing).InitializeFromClone(clone.Smoothing);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace smoothing related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }

        try
        {
          ((GroupDelay)GroupDelay).InitializeFromClone(clone.GroupDelay);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace groupDelay related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        if (accumulateThrowException != null)
        {
          throw accumulateThrowException;
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace items for ." + traceNum.ToString(), ex);
        throw ex;
      }
    }

    /// <summary>
    /// Resets the trace to its power-on state with the same accumulate-and-rethrow pattern as
    /// InitializeFromClone. Response and graph type come from defaultTrace or
    /// defaultTraceWithExtTestSet, starting from S11 and LogMag, which stay in place for trace
    /// numbers those switches do not list. The user-defined response is reset to Port1 with A as
    /// denominator and B1 as numerator.
    /// </summary>
    internal void SetToDefault()
    {
      Exception accumulateThrowException = null;
      try
      {
        ResponseEnum resp = ResponseEnum.S11;
        GraphTypeEnum gType = GraphTypeEnum.LogMag;
        if (this.SysCtrl.Configuration.IsExternalPortsTestSetOn)
        {
          // The external test set offers more ports, so trace numbers six to seventeen get their
          // own default responses.
          defaultTraceWithExtTestSet(ref resp, ref gType);
        }
        else
        {
          defaultTrace(ref resp, ref gType);
        }
        try
        {
          SetResponse(resp);

          UserDefine.DrivingPort = PortNumberEnum.Port1;
          UserDefine.Denominator = ParamDefEnum.A;
          UserDefine.Numerator = ParamDefEnum.B1;
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace response related items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex; 
        }

        DisplayAnnotation = true;
        try
        {
          ((Scaling)Scaling).SetToDefault();
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default scaling items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        try
        {
          // Memory buffers are left at their size; only availability is cleared, and ViewTraceMode
          // returns to dataOnly, which needs no memory.
          MathOperation.SetToDefault();
          // because reconfigureBuffer is called whenever the point changes, it is safe not
          // to set the memorydata array during default.
          memoryTraceAvailable = false;
          ViewTraceMode = ViewTraceEnum.dataOnly;
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default traceoperation related items.", ex);
          accumulateThrowException = ex;
        }
        // Graph type is applied after the memory flags are cleared, so the GraphType setter does
        // not find a formatted recall to discard.
        GraphType = gType;
        TraceName = traceNum.ToString();
        CoupledTraceNum = TraceNum;

        DisplayAltTraceName = false;
        traceImpedanceComplex.Real = 50.0f;
        traceImpedanceComplex.Imag = 0.0f;
        try
        {
          if (TimeDomainOptionsAvailable)
          {
            ((TimeDomain)TimeDomain).SetToDefault();
          }
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace timeDomain items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        try
        {
          ((TraceConversion)TraceConversion).SetToDefault();
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace conversion items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }

        try
        {
          ((Smoothing)Smoothing).SetToDefault();
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace smoothing items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        try
        {
          ((GroupDelay)GroupDelay).SetToDefault();
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace groupDelay items for ." + traceNum.ToString(), ex);
          accumulateThrowException = ex;
        }
        if (accumulateThrowException != null)
        {
          throw accumulateThrowException;
        }


      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default trace items for ." + traceNum.ToString(), ex);
        throw ex;
      }
    }

    /// <summary>
    /// Fills the response and graph type per trace colour for the current ValleNor type. For
    /// example on Vesuvius the blu trace gets S11 with Phase; on a type not matched by the first
    /// three branches the red trace gets S11 on a Smith chart. Trace numbers not listed leave the
    /// caller's values unchanged.
    /// </summary>
    private void defaultTrace(ref ResponseEnum res, ref GraphTypeEnum graphT)
    {
      if (SysCtrl.ValleNor == ValleNor.ZVX || SysCtrl.ValleNor == ValleNor.ZVA)
      {
        switch (traceNum)
        {
          case TraceEnum.red:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.grn:
            res = ResponseEnum.S12;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.blu:
            res = ResponseEnum.S21;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.yel:
            res = ResponseEnum.S22;
            graphT = GraphTypeEnum.LogMag;
            break;
        }
      }
      else if (SysCtrl.ValleNor == ValleNor.P2)
      {
        switch (traceNum)
        {
          case TraceEnum.red:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.grn:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.blu:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.yel:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
        }
      }
      else if (SysCtrl.ValleNor == ValleNor.Vesuvius)
      {
        switch (traceNum)
        {
          case TraceEnum.red:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.grn:
            res = ResponseEnum.S21;
            graphT = GraphTypeEnum.LogMag;
            break;
          case TraceEnum.blu:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.Phase;
            break;
          case TraceEnum.yel:
            res = ResponseEnum.S21;
            graphT = GraphTypeEnum.Phase;
            break;
        }
      }
      else
      {
        switch (traceNum)
        {
          case TraceEnum.red:
            res = ResponseEnum.S11;
            graphT = GraphTypeEnum.SmithChart;
            break;
          case TraceEnum.grn:
            res = ResponseEnum.S12;
            graphT = GraphTypeEnum.PhaseMagnitude;
            break;
          case TraceEnum.blu:
            res = ResponseEnum.S21;
            graphT = GraphTypeEnum.PhaseMagnitude;
            break;
          case TraceEnum.yel:
            res = ResponseEnum.S22;
            graphT = GraphTypeEnum.SmithChart;
            break;
        }
      }
    }
    /// <summary>
    /// Assigns one S-parameter per trace number, all LogMag, covering S11 to S44 across the
    /// four-port set; any other trace number keeps the caller's defaults.
    /// </summary>
    private void defaultTraceWithExtTestSet(ref ResponseEnum res, ref GraphTypeEnum graphT)
    {
      switch (traceNum)
      {
        case TraceEnum.red:
          res = ResponseEnum.S11;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.grn:
          res = ResponseEnum.S12;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.blu:
          res = ResponseEnum.S21;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.yel:
          res = ResponseEnum.S22;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.six:
          res = ResponseEnum.S13;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.seven:
          res = ResponseEnum.S14;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.eight:
          res = ResponseEnum.S23;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.nine:
          res = ResponseEnum.S24;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.ten:
          res = ResponseEnum.S31;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.eleven:
          res = ResponseEnum.S32;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.twelve:
          res = ResponseEnum.S33;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.thirteen:
          res = ResponseEnum.S34;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.fourteen:
          res = ResponseEnum.S41;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.fifthteen:
          res = ResponseEnum.S42;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.sixteen:
          res = ResponseEnum.S43;
          graphT = GraphTypeEnum.LogMag;
          break;
        case TraceEnum.seventeen:
          res = ResponseEnum.S44;
          graphT = GraphTypeEnum.LogMag;
          break;
      }
    }

    public StartTracePostProcessingBlock TracePostProcessingStartBlock
    {
      get { return tracePostProcessingStartBlock; }
      set { tracePostProcessingStartBlock = value; }
    }
    internal GetDataBeforeMemMath DataBeforeTraceMathBlock
    {
      get { return dataBeforeTraceMathBlock; }
      set { dataBeforeTraceMathBlock = value; }
    }



    /// <summary>
    /// Created on first read with 500 entries of FloatComplex(1.0f) so a reader never gets null
    /// before data arrives.
    /// </summary>
    public List<FloatComplex> DataBeforeRefPlane
    {
      get
      {
        if (dataBeforeRefPlane == null)
        {

          dataBeforeRefPlane = new List<FloatComplex>(500);
          FloatComplex temp = new FloatComplex(1.0f);
          for (int i = 0; i < 500; i++)
          {
            dataBeforeRefPlane.Add(temp);
          }

        }
        return dataBeforeRefPlane;
      }
      set
      {
        if (dataBeforeRefPlane == null)
        {

          dataBeforeRefPlane = new List<FloatComplex>();
          FloatComplex temp = new FloatComplex(1.0f);
          for (int i = 0; i < 50; i++)
          {
            dataBeforeRefPlane.Add(temp);
          }

        }
        dataBeforeRefPlane = value;
      }
    }


    public TraceMemoryBuff MemoryBuffers
    {
      get { return memoryBuffers; }
      set { memoryBuffers = value; }
    }

    public TraceDataBuff TraceBuffers
    {
      get { return traceBuffers; }
      set { traceBuffers = value; }
    }

    public ITraceDataBuffs TracePostProcessingDataBuffers
    {
      get { return traceBuffers; }
    }

    /// <summary>
    /// Raw and in/out memory buffers live inside MemoryBuffers, indexed by TraceMemoryBuffEnum; the
    /// Saved* properties below expose the separate serialization copies.
    /// </summary>
    public List<FloatComplex> MemoryRawBuf
    {
      get { return MemoryBuffers[TraceMemoryBuffEnum.Raw]; }
      internal set
      {
        MemoryBuffers[TraceMemoryBuffEnum.Raw] = value; ;
      }
    }
    public List<FloatComplex> MemoryInOutBuf
    {
      get { return MemoryBuffers[TraceMemoryBuffEnum.InOut]; }
      internal set
      {
        MemoryBuffers[TraceMemoryBuffEnum.InOut] = value; 
      }
    }

    public List<FloatComplex> SavedMemoryInOutBuf
    {
      get { return memoryInOutBuf; }
      internal set { memoryInOutBuf = value; }
    }
    public List<FloatComplex> SavedMemoryRawBuf
    {
      get { return saveMemoryRawBuf; }
      internal set { saveMemoryRawBuf = value; }
    }

    /// <summary>
    /// Gate data lives in the time-domain object, so this throws if timeDomain has not been
    /// assigned.
    /// </summary>
    public List<FloatComplex> GateRawBuf
    {
      get { return timeDomain.RawGateData; }
    }

    public TraceBuffEnum CurrentBuffId
    {
      get { return currentBuffId; }
      internal set { currentBuffId = value; }
    }

    public List<IFinalData> FinalDataBuffers
    {
      get { return finalDataBuffers; }
      internal set { finalDataBuffers = value; }
    }

    public List<IFinalData> MemoryDataBuffers
    {
      get { return memoryDataBuffers; }
      internal set { memoryDataBuffers = value; }
    }

    public List<IFinalData> GateDataBuffers
    {
      get { return gateDataBuffers; }
      internal set { gateDataBuffers = value; }
    }

    public GraphTypeConversion GraphTypeConversion
    {
      get { return graphTypeConversion; }
      set { graphTypeConversion = value; }
    }


    /// <summary>
    /// Each S-parameter property indexes the response collection; ResponseCollection must be
    /// assigned before any of them is read.
    /// </summary>
    public IResponse S11
    {
      get { return responseCollection[ResponseEnum.S11]; }
    }
    public IResponse S22
    {
      get { return responseCollection[ResponseEnum.S22]; }
    }

    public IResponse S12
    {
      get { return responseCollection[ResponseEnum.S12]; }
    }
    public IResponse S21
    {
      get { return responseCollection[ResponseEnum.S21]; }
    }
    public IResponse S13
    {
      get { return responseCollection[ResponseEnum.S13]; }
    }

    public IResponse S23
    {
      get { return responseCollection[ResponseEnum.S23]; }
    }
    public IResponse S31
    {
      get { return responseCollection[ResponseEnum.S31]; }
    }
    public IResponse S32
    {
      get { return responseCollection[ResponseEnum.S32]; }
    }
    public IResponse S33
    {
      get { return responseCollection[ResponseEnum.S33]; }
    }
    public IResponse S14
    {
      get { return responseCollection[ResponseEnum.S14]; }
    }
    public IResponse S24
    {
      get { return responseCollection[ResponseEnum.S24]; }
    }
    public IResponse S34
    {
      get { return responseCollection[ResponseEnum.S34]; }
    }
    public IResponse S41
    {
      get { return responseCollection[ResponseEnum.S41]; }
    }
    public IResponse S42
    {
      get { return responseCollection[ResponseEnum.S42]; }
    }
    public IResponse S43
    {
      get { return responseCollection[ResponseEnum.S43]; }
    }
    public IResponse S44
    {
      get { return responseCollection[ResponseEnum.S44]; }
    }

    public IResponse ExternalAnalog1
    {
      get { return responseCollection[ResponseEnum.externalInput1]; }
    }

    public IResponse ExternalAnalog2
    {
      get { return responseCollection[ResponseEnum.externalInput2]; }
    }
    public IResponse UserDefine
    {
      get { return responseCollection[ResponseEnum.userdefined]; }
    }
    public IResponse MixedModeResponse
    {
      get { return responseCollection[ResponseEnum.mixedMode]; }
    }
    public IMixedModeResponse MixedMode
    {
      get { return (IMixedModeResponse)MixedModeResponse; }
    }


    public PostProcessingController TracePostProcessingController
    {
      get { return tracePostProcessingController; }
      internal set {tracePostProcessingController = value; }
    }


    /// <summary>
    /// The assignment cannot fail, so in practice the finally block just raises
    /// TraceColorChangeEvent after every set, even when the colour is unchanged.
    /// </summary>
    public Color Color
    {
      get { return traceColor; }
      set
      {
        try
        {
          traceColor = value;
        }
        catch (Exception ex)
        {
          throw ex;
        }
        finally
        {
          if (TraceColorChangeEvent != null)
            TraceColorChangeEvent(this, new ThreeParamEventArgs<Color>(
              traceColor, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
        }
      }
    }
    public IScaling Scaling
    {
      get { return scaling; }
      internal set { scaling = value; }
    }
    public IMarkerCollection MarkerCollection
    {
      get { return markerCollection; }
      internal set { markerCollection = value; }
    }

    public IGainCompression GainCompression
    {
      get { return gainCompression; }
      internal set { gainCompression = value; }
    }
    public IMFGC MFGC
    {
      get { return mfgc; }
      internal set { mfgc = value; }
    }

    public ISmoothing Smoothing
    {
      get { return smoothing; }
      internal set { smoothing = value; }
    }

    public IGroupDelay GroupDelay
    {
      get { return groupDelay; }
      internal set { groupDelay = value; }
    }
    /// <summary>
    /// Changing the graph type may discard a formatted memory recall, rejects group delay under
    /// time domain, with one point or in power sweep, swaps the current formatted buffer and
    /// requests memory recalculation. The finally block always pushes the resulting graph type to
    /// GraphTypeConversion, Scaling and LimitController and raises GraphTypeEvent, also when the
    /// value is unchanged or the change was rejected; then the old graph type is pushed again.
    /// </summary>
    public GraphTypeEnum GraphType
    {
      get { return graphType; }
      set
      {
        try
        {
          if (value != graphType)
          {
            // Formatted memory is only valid for the graph type it was recalled for; both branches
            // drop it on a mismatch, but only while a memory view is active is the user warned.
            if (RequireMemoryTrace(ViewTraceMode))
            {
              //availability
              if (MemoryTraceAvailable)
              {
                // but require formatted memory trace only if the incoming graphtype is different from the 
                // graphtype which the formatted memory trace is recalled for.
                if (MemoryFormattedRecalled && (value != MemoryFormattedRecalledGraphType))
                {
                  ((SystemControl)SysCtrl).InformClientOfDisplayMessage("Formatted memory trace will be gone.", DisplayInfoType.DisplayWarning);
                  MemoryFormattedRecalled = false;
                  MemoryTraceAvailable = false;
                }
              }
            }
            else
            {
              if (MemoryFormattedRecalled && (value != MemoryFormattedRecalledGraphType))
              {
                MemoryFormattedRecalled = false;
                MemoryTraceAvailable = false;
              }
            }

            // additional condition for time domain which dont allow GroupDelay as of this
            // version.
            if(value == GraphTypeEnum.GroupDelay)
            {
              // Checks run before graphType is assigned, so a rejected group delay request leaves
              // the previous graph type in place.
              if(TimeDomainIsApply)
              {
                throw new VNAArgumentException(ExceptionEnum.NotAllowed,
                  "Group delay not allowed with time domain.",
                  "Not Allowed at this time.");
              }
              else if (this.numPoints <= 1)
              {
                throw new VNAArgumentException(ExceptionEnum.NotAllowed,
                  "StepSize too large.",
                  "Not Allowed at this time.");
              }
              else if (ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepMode || this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
              {
                  throw new VNAArgumentException(ExceptionEnum.NotAllowed,
                  "Group delay not allowed in power sweep.",
                  "Not Allowed at this time.");
              }
              
            }

            // If the previous graphtype is Group Delay, means that there are special
            // averaging used. Which is hold equal to 1
            // If there is special averaging, we need to make sure we calculate
            // all the memory data, else, only calculate from correct point.
            // logical or, if anygraph is grpdelay, it should all perform averaging in hold = 1
            if ((graphType == GraphTypeEnum.GroupDelay) || (value == GraphTypeEnum.GroupDelay) || this.Smoothing.IsOn)
            {
              // The flag is only ever set here; it is not cleared when the hold function or graph
              // type later changes.
              if (SysCtrl.ChannelCollection[ActionClass.ChannelNumber].Hold.Function == HoldFunctionEnum.Average)
              {
                spcGrpDelayAndHold = true;
              }
            }

            graphType = value;
            // release buffer so that the newly selected graphtype will use the temp
            // last buffer storage. This is the fastest way that i know that will build the buffer up
            // really fast automatically.
            if (CurrentBuffId == TraceBuffEnum.lowerBuffer)
            {
              CurrentBuffId = TraceBuffEnum.upperBuffer;
              // assign gtc its best candidate
              graphTypeConversion.FinalData = FinalDataBuffers[0];
            }
            else
            {
              CurrentBuffId = TraceBuffEnum.lowerBuffer;
              // assign gtc its best candidate
              graphTypeConversion.FinalData = FinalDataBuffers[1];
            }

            // by right switching graph type to X according to memory just calls for
            // memory data recalculation, not necessary to recalculate raw data.
            // no matter sweep or hold, by right just recalculate memory is enough.
            // hold only tells us whether formatted data will be the same or
            // different.
            if (spcGrpDelayAndHold)
            {
              InformGraphConversionOfMemoryTraceUsingStart(true);
            }
            else
            {
              InformGraphConversionOfMemoryTrace(true);
            }

            // if the graph is changed to groupdelay set the grpdelay to take the right position.
            ((GroupDelay)this.GroupDelay).SetGroupDelayMode(graphType);

            // if after calculating memory, tdgate used in timedomain range is not calculated, set it to 
            // recalculate. This might do it too soon, but is very important as i cant seem to find any other
            // way.

            if (TimeDomainOptionsAvailable && TimeDomain.HasGateShown)
            {
              // The gate shown in the time-domain range must be recomputed for the new graph type.
              CalculateTDGate = true;
            }

            // because this will affect scaling, we need to recalculate groupdelay
            // by segments. and assign to scaling system.
            
            if (graphType == GraphTypeEnum.GroupDelay)
            {
              ((GroupDelay)this.GroupDelay).NumPointsChanged();
            }
          }
        }
        catch (VNAArgumentException e)
        {
          throw e;
        }
        catch (Exception ex)
        {
          throw ex;
        }
        finally
        {

          GraphTypeConversion.GraphType = graphType;
          if (GraphTypeEvent != null)
            GraphTypeEvent(this, new ThreeParamEventArgs<GraphTypeEnum>(
              graphType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));

          ((Scaling)this.Scaling).TraceGraphType = graphType;
          this.LimitController.GraphType = graphType;
        }
      }
    }

    public bool IsDisplay
    {
      get { return isDisplay; }
      // Work is done only on a false-to-true change. If hold averaging is active, the current
      // in/out data is copied into the response buffer and the S-parameter is queued for
      // processing so the newly shown trace has data at once.
      internal set
      {
        if (value != isDisplay)
        {
          if (value)
          {

            // with hold, immediately after switching on, we 
            // move inout data to data buffer so that the data
            // now going to stay until all else resolved.
            if (AssignBufferIfInHold())
            {
              ((SystemControl)SysCtrl).PostProcessingCollection[this.ActionClass.ChannelNumber].ProcessingAppObjects[this.ActionClass.AppName].SParameter.AddToProcessQueue(false);
            }

          }
        }
        isDisplay = value;
      }
    }

    public bool IsActive
    {
      get { return isActive; }
      set { isActive = value; }
    }
    
    /// <summary>
    /// Returns the time-domain object only when the option or P2 hardware is present, or during
    /// initialization when the checks have not run yet. Without a SysCtrl (trace restore before
    /// ActionClass is attached) the timeDomainOptions flag decides instead. A null return means the
    /// option is absent, not that the object was never created.
    /// </summary>
    public ITimeDomain TimeDomain
    {
      get {
          
      if (SysCtrl != null)
        {
        if (SysCtrl.Configuration.OptionsAvailable.TimeDomain_002 || SysCtrl.ValleNor == ValleNor.P2 
          || SysCtrl.InitializationPhase)
        {
          // timedomain might be created during initialization and should not be exposed to setting 
          // before all necessary checks is executed.
          return timeDomain; // this might not be on, but is there.
        }
        else
        {
          return null;
        }
        }
      else  // used by trace restore since sysctrl is not available yet.
      {
        if (timeDomainOptions)
        {
          return timeDomain; // this might not be on, but is there.
        }
        else
        {
          return null;
        }
      }
      }
      internal set { timeDomain = value; }
    }
    
    
    public TraceEnum TraceNum
    {
      get { return traceNum; }
      internal set { traceNum = value; }
    }

    public TraceEnum CoupledTraceNum
    {
      get { return coupledTraceNum; }
      set { coupledTraceNum = value; }
    }

    public IResponse Response
    {
      // Falls back to S11 on first read, so Response never returns null once ResponseCollection is
      // assigned.
      get {
        // To make code more robust, ensure that whenever Response is called
        // with no value, it will give the default reponse which is S11.
        if (response == null)
        {
          response = S11;
        }
        return response; 
      }
      internal set { response = value; }
    }

    public ResponseEnum ResponseType
    {
      get { return _responseType; }
      set { _responseType = value; }
    }
    public bool ResponseChanged
    {
      get { return _responseChanged; }
      set { _responseChanged = value; }
    }

    /// <summary>
    /// Process response changes which are flagged in _responseChanged by SetResponse.
    /// </summary>
    /// <returns>A value indicating whether or not responseType has changed since the last S-parameter update.</returns>
    public bool ProcessingPendingSParameterChanges()
    {

      if (ResponseChanged)
      {
        SetResponseInternal();
        ResponseChanged = false;
        
        return true;
      }
      else
      {
        return false;
      }
    }
    public ISystemControl SysCtrl
    {
      // Null when ActionClass or its ChannelComponents is missing, as during restore; callers that
      // dereference it assume both are attached.
      get { return this.ActionClass == null ? null : (this.ActionClass.ChannelComponents == null ? null : this.ActionClass.ChannelComponents.SysControl); }
    }

    /// <summary>
    /// During initialization the change is applied directly. Otherwise it is applied only when the
    /// type differs, or always for mixed mode, whose port settings may have changed without a type
    /// change; the channel's post-processing is aborted and awaited first so no block reads the
    /// response while it is swapped.
    /// </summary>
    public void SetResponse(ResponseEnum responseType)
    {
      if (SysCtrl.InitializationPhase)
      {
        ConsolidateResponseChange(responseType);
      }
      else if (responseType != Response.ParamName || responseType == ResponseEnum.mixedMode)
      {
        Channel ch =(Channel)SysCtrl.ChannelCollection[(int)(this.ActionClass.ChannelNumber)];
        ch.AbortPostProcessingAndWait();

        ConsolidateResponseChange(responseType);
      }
    }

    /// <summary>
    /// Applies the request at once rather than leaving it for a later poll of
    /// ProcessingPendingSParameterChanges.
    /// </summary>
    private void ConsolidateResponseChange(ResponseEnum responseType)
    {
      RequestResponseChange(responseType);
      ProcessingPendingSParameterChanges();
      // traceImpedance should only be read from MMR correctly after it is
      // assigned. should no longer be done at select MMR level
      // which update the traceImpedance before the calculation is done.
    }


    private void RequestResponseChange(ResponseEnum responseType)
    {
      this.ResponseType = responseType;
      ResponseChanged = true;
    }

    /// <summary>
    /// Each null check guards a component that may not be attached yet; the trace impedance is
    /// taken from the impedance transformation only while it is applied.
    /// </summary>
    private void SetTraceImpedanceBaseOnMixImpedanceIfNeedTo()
    {
      if (ActionClass != null)
      {
        IIApplicationAccessPoint clm = this.ActionClass.ChannelComponents;
        if (clm != null)
        {
          if (clm.ImpedanceTransformation != null)
          {
            if (clm.ImpedanceTransformation.IsApply)
            {
              ((ImpedanceTransformation)clm.ImpedanceTransformation).SetTraceImpedance(this);
            }
          }
        }
      }
    }
    
    private bool InitializationPhase
    {
      get { return SysCtrl.InitializationPhase; }
    }

    /// <summary>
    /// Maps ResponseType to the matching response object. The finally block, which runs only while
    /// ResponseChanged is set, starts mixed-mode initialization outside initialization, queues the
    /// S-parameter for processing, copies buffers under hold averaging, refreshes the trace
    /// impedance and flags hardware reconfiguration per ValleNor type before calling
    /// SettingChanges. ResponseEvent is raised whenever the type differed or was mixed mode.
    /// </summary>
    public void SetResponseInternal()
    {
        if (ResponseType != this.Response.ParamName || ResponseType == ResponseEnum.mixedMode )
        {
            try
            {
                // Enum values above 7 are accepted only with the external port test set; otherwise
                // the request falls back to S11.
                if ((int)ResponseType > 7 && !SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    // this will happen during npa mode only. where port 8 and 2 related response
                    // is encountered but not in defined. hardware might not have the response
                    // but that should not be a problem since FW will trap the error.
                    ResponseType = ResponseEnum.S11;
                }

                switch (ResponseType)
                {
                    case ResponseEnum.S11:
                        Response = S11;
                        break;
                    case ResponseEnum.S12:
                        Response = S12;
                        break;
                    case ResponseEnum.S21:
                        Response = S21;
                        break;
                    case ResponseEnum.S22:
                        Response = S22;
                        break;
                    case ResponseEnum.userdefined:
                        Response = UserDefine;
                        break;
                    case ResponseEnum.externalInput1:
                        Response = ExternalAnalog1;
                        break;
                    case ResponseEnum.externalInput2:
                        Response = ExternalAnalog2;
                        break;
                    case ResponseEnum.S13:
                        Response = S13;
                        break;
                    case ResponseEnum.S23:
                        Response = S23;
                        break;
                    case ResponseEnum.S31:
                        Response = S31;
                        break;
                    case ResponseEnum.S32:
                        Response = S32;
                        break;
                    case ResponseEnum.S33:
                        Response = S33;
                        break;
                    case ResponseEnum.S14:
                        Response = S14;
                        break;
                    case ResponseEnum.S24:
                        Response = S24;
                        break;
                    case ResponseEnum.S34:
                        Response = S34;
                        break;
                    case ResponseEnum.S41:
                        Response = S41;
                        break;
                    case ResponseEnum.S42:
                        Response = S42;
                        break;
                    case ResponseEnum.S43:
                        Response = S43;
                        break;
                    case ResponseEnum.S44:
                        Response = S44;
                        break;
                    case ResponseEnum.mixedMode:
                        Response = MixedModeResponse;
                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ResponseChanged)
                {
                    // if response is mixedmode, PerformeInit here
                    if (Response.ParamName == ResponseEnum.mixedMode)
                    {
                        if (!InitializationPhase)
                        {
                            ActionClass.ChannelComponents.BaseCalModule.PerformMixedModeInit((int)traceNum);
                        }
                    }

                    ((SystemControl)SysCtrl).PostProcessingCollection[ActionClass.ChannelNumber].ProcessingAppObjects[this.ActionClass.AppName].SParameter.AddToProcessQueue(false);

                    // with hold, immediately after switching response, we 
                    // move inout data to data buffer so that the data
                    // now going to stay until all else resolved.
                    AssignBufferIfInHold();
                    
                    if(!SysCtrl.InitializationPhase)
                    {
                      // impedance of a trace should differ because response change since each might have 
                      // been conjugated.
                      SetTraceImpedanceBaseOnMixImpedanceIfNeedTo();
                    }

                    // ZVX and Vesuvius only need the translation configuration flag; ZVA and P2
                    // stop and restart the sweep, clear the data buffer and resend measurement and
                    // translation configuration. Other types set no flag but still call
                    // SettingChanges.
                    if (SysCtrl.ValleNor == ValleNor.ZVX || SysCtrl.ValleNor == ValleNor.Vesuvius)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    }
                    else if (SysCtrl.ValleNor == ValleNor.ZVA || SysCtrl.ValleNor == ValleNor.P2)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep
                          | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.SendMeasTranslationConfig
                          | ActionBitField.Flag.SendMeasurementConfig);
                    }
                    ActionClass.SettingChanges();
                }
                if (ResponseEvent != null)
                    ResponseEvent(this, new ThreeParamEventArgs<ResponseEnum>(
                      ResponseType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
            }
        }
    }
    /// <summary>
    /// Returns true only when the channel hold function is Average and the response is an
    /// SParameter; then the current in/out data is copied into the response's post-processing
    /// buffer and InOutBeforeMFGC is copied to BeforeMemoryMath inside TraceBuffers. Callers use
    /// the result to decide whether to queue processing.
    /// </summary>
    private bool AssignBufferIfInHold()
    {
      bool hold = false;
      if (SysCtrl.HoldSetup[this.ActionClass.ChannelNumber].Function ==
        HoldFunctionEnum.Average && (this.Response is SParameter))
      {
        hold = true;
        List<FloatComplex> source = InOutData;
        List<FloatComplex> dest = ((SParameter)response).PostProcessDataInterface.DataBuffer;
        ActionHelper.CopyList(source, dest);
        
        TraceBuffers.CopyFromTo(TraceDataBuffEnum.InOutBeforeMFGC, TraceDataBuffEnum.BeforeMemoryMath);
        
      }
      return hold;
    }


    public DataUsage TraceDataUsage
    {
      get { return HelperFunctions.GetDataUsagePerGraphType(GraphType); }
    }

    public IIActionClass ActionClass
    {
      get { return actionClass; }
      set { actionClass = value; }
    }
    #endregion

    #region Memory

    // since memorybuffer no longer exists, this read write memory process must be changed
    // to read write directly using memory buffer.
    private void ConfigureMemoryBuffForSerialization()
    {
      try
      {
        // Creates empty saved lists on first use so the resize steps below always have a list to
        // work on.
        if (memoryInOutBuf == null)
        {
          memoryInOutBuf = new List<FloatComplex>();
        }
        if (saveMemoryRawBuf == null)
        {
          saveMemoryRawBuf = new List<FloatComplex>();

        }

        // The saved lists are brought to the live buffer lengths: padded with FloatComplex(1f)
        // entries or cut at the end. For example a saved list of 401 entries against a live buffer
        // of 601 gains 200 entries. The lists are then paired with the live buffers through
        // ActionHelper.CopyList. Nothing is done without a memory trace, and any failure is only
        // logged.
        if (memoryTraceAvailable)
        {
          int len = MemoryInOutBuf.Count;
          if (len > memoryInOutBuf.Count)
          {
            lock (memoryInOutBuf)
            {
              int offset = (len - memoryInOutBuf.Count);
              FloatComplex realImag_0 = new FloatComplex(1f);
              for (int i = 0; i < offset; i++)
              {
                memoryInOutBuf.Add(realImag_0);
              }
            }
          }
          if (len < memoryInOutBuf.Count)
          {
            lock (memoryInOutBuf)
            {
              int rangeToRemove = memoryInOutBuf.Count - len;
              int index = len;
              memoryInOutBuf.RemoveRange(index, rangeToRemove);
              if (HelperFunctions.CallTrimExcess(memoryInOutBuf))
              {
                memoryInOutBuf.TrimExcess();
                memoryInOutBuf.Capacity = memoryInOutBuf.Count;
              }
            }
          }
          // memoryInOutBuf is now ready.
          len = MemoryRawBuf.Count;
          if (len > saveMemoryRawBuf.Count)
          {
            lock (saveMemoryRawBuf)
            {
              int offset = (len - saveMemoryRawBuf.Count);
              FloatComplex realImag_0 = new FloatComplex(1f);
              for (int i = 0; i < offset; i++)
              {
                saveMemoryRawBuf.Add(realImag_0);
              }
            }
          }
          if (len < saveMemoryRawBuf.Count)
          {
            lock (saveMemoryRawBuf)
            {
              int rangeToRemove = saveMemoryRawBuf.Count - len;
              int index = len;
              saveMemoryRawBuf.RemoveRange(index, rangeToRemove);
              if (HelperFunctions.CallTrimExcess(saveMemoryRawBuf))
              {
                saveMemoryRawBuf.TrimExcess();
                saveMemoryRawBuf.Capacity = saveMemoryRawBuf.Count;
              }
            }
          }

          ActionHelper.CopyList(memoryInOutBuf, MemoryInOutBuf);

          ActionHelper.CopyList(saveMemoryRawBuf, MemoryRawBuf);

        }

      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureMemoryBuffForSerialization.", ex);
      }
    }

    /// <summary>
    /// Resizing goes through MemoryBuffers.SetNumPoint, which sets the point count for the memory
    /// buffers it holds.
    /// </summary>
    private void ConfigureMemoryInOutBuffSize(int points)
    {
      MemoryBuffers.SetNumPoint(points);
    }
    /// <summary>
    /// Same pad-or-trim rule as the serialization lists, applied to the time-domain gate buffer;
    /// padding uses FloatComplex(1f).
    /// </summary>
    private void ConfigureGateInOutBuffSize(int points)
    {
      if (points > GateRawBuf.Count)
      {
        lock (GateRawBuf)
        {
          int offset = (points - GateRawBuf.Count);
          FloatComplex realImag_0 = new FloatComplex(1f);
          for (int i = 0; i < offset; i++)
          {
            GateRawBuf.Add(realImag_0);
          }
        }
      }
      if (points < GateRawBuf.Count)
      {
        lock (GateRawBuf)
        {
          int rangeToRemove = GateRawBuf.Count - points;
          int index = points;
          GateRawBuf.RemoveRange(index, rangeToRemove);
          if (HelperFunctions.CallTrimExcess(GateRawBuf))
          {
            GateRawBuf.TrimExcess();
            GateRawBuf.Capacity = GateRawBuf.Count;
          }
        }
      }
    }

    /// <summary>
    /// Sets the measured point count on the user-defined and external responses and on the pre-MFGC
    /// buffers. With MFGC on, the post-MFGC buffers take the display count and the method returns
    /// early, skipping the time-list resize; for example 601 measured and 401 display points give
    /// pre-MFGC buffers of 601 and post-MFGC buffers of 401.
    /// </summary>
    private void ConfigureInOutBuffSize(int points, int displayPoints)
    {
      UserDefine.DataInterface.NumPoints = points;
      ExternalAnalog1.DataInterface.NumPoints = points;
      ExternalAnalog2.DataInterface.NumPoints = points;
      TraceBuffers.SetNumPointBeforeMFGC(points);
      if (MFGC != null && MFGC.IsOn)
      {
        TraceBuffers.SetNumPointAfterMFGC(displayPoints);
        return;
      }
      else
      {
        TraceBuffers.SetNumPointAfterMFGC(points);
      }
      
      if (TimeDomainOptionsAvailable)
      {
        ((TimeDomainRange)TimeDomain.RangeSetup).ReconfigureTimeListSize(points);
      }
    }

    /// <summary>
    /// Used for Vesuvius and ZVA: only the user-defined response is resized and both buffer stages
    /// always use the measured count, whatever the display count.
    /// </summary>
    private void ConfigureInOutBuffSizeForVesuvius(int points, int displayPoints)
    {
        UserDefine.DataInterface.NumPoints = points;
        TraceBuffers.SetNumPointBeforeMFGC(points);
        TraceBuffers.SetNumPointAfterMFGC(points);
      if (TimeDomainOptionsAvailable)
      {
        ((TimeDomainRange)TimeDomain.RangeSetup).ReconfigureTimeListSize(points);
      }

    }
    internal void CleanUpObjects()
    {
    }
    /// <summary>
    /// Resizes formatted buffers to the display count and then the in/out buffers through the
    /// variant chosen by ValleNor. The loop covers indices from upperBuffer up to but not including
    /// gateData, which is the upper and lower entries; other formatted buffers follow on the next
    /// graph-type change.
    /// </summary>
    private void ConfigureDataBuffSize(int points, int displayPoints)
    {
      lock (FinalData)
      {
        // Only configure upper and lower only, the rest will follow when
        // graphtype change
        for (TraceBuffEnum i = TraceBuffEnum.upperBuffer;
          (int)i < (int)TraceBuffEnum.gateData;//2
          i++)
        {
          if (FinalDataBuffers[(int)i].NumPoints != displayPoints)
          {
            FinalDataBuffers[(int)i].NumPoints = displayPoints;
          }
        }
      }
      lock (GateData)
      {
        if (GateDataBuffers[0].NumPoints != displayPoints)
        {
          GateDataBuffers[0].NumPoints = displayPoints;
        }
      }
      if (SysCtrl.ValleNor == ValleNor.Vesuvius || SysCtrl.ValleNor == ValleNor.ZVA)
      {
        ConfigureInOutBuffSizeForVesuvius(points, displayPoints);
      }
      else
      {
        ConfigureInOutBuffSize(points, displayPoints);
      }
    }

    /// <summary>
    /// displayNumPoints is set first so the NumPoints resize below uses the same value for display
    /// buffers.
    /// </summary>
    internal void SetNumPointsWithDisplayPoints(int val)
    {
      displayNumPoints = val;
      NumPoints = val;
    }
    
    public int NumPoints
    {
      get { return numPoints; }
      // Resizing also runs when the count is unchanged but the current formatted buffer still has
      // another size, for example after the graph-type swap moved to a buffer not resized yet.
      set
      {
        if(numPoints != value)
        {
          ConfigureDataBuffSizeDueToNumPointsChanged(value);
        }
        else
        {
          if (FinalData.NumPoints != value)
          {
            this.ConfigureDataBuffSizeDueToNumPointsChanged(value);
          }
        }
      }
    }

    /// <summary>
    /// Resizes all buffers, then marks the memory trace available only when the raw memory has
    /// exactly the new point count: with 601 stored points, changing to 401 makes memory
    /// unavailable and a memory view falls back to dataOnly. numPoints is updated before smoothing
    /// and group delay are told, so they see the new count.
    /// </summary>
    private void ConfigureDataBuffSizeDueToNumPointsChanged(int value)
    {
      ConfigureDataBuffSize(value, displayNumPoints);
      if (value != (MemoryRawBuf.Count))
      {
        MemoryTraceAvailable = false;
      }
      else
      {
        MemoryTraceAvailable = true;
      }
      //display calculation is performed during Calculate memory postprocessing.
      numPoints = value;
      ((Smoothing)smoothing).NumPointsChanged();
      ((GroupDelay)this.GroupDelay).NumPointsChanged();
      
    }

    /// <summary>
    /// Only display-sized buffers change meaning here; the measured count stays at numPoints.
    /// </summary>
    public int DisplayNumPoints
    {
      get { return displayNumPoints; }
      internal set {
        if (displayNumPoints != value)
        {
          this.ConfigureDataBuffSize(this.numPoints, value);
          displayNumPoints = value;
        }
      }
    }

    public IFinalData FinalData
    {
      get { return GraphTypeConversion.FinalData; }
    }

    public IFinalData MemoryData
    {
      get { return GraphTypeConversion.MemoryData; }
    }

    public IFinalData GateData
    {
      get { return GraphTypeConversion.GateData; }
    }

    public bool DisplayAnnotation
    {
      get { return this.displayAnnotation; }
      set { displayAnnotation = value; }
    }

    public List<FloatComplex> InOutData
    {
      get { return TraceBuffers[TraceDataBuffEnum.InOutBeforeMFGC]; }
    }

    public List<FloatComplex> InOutDataAfterMFGC
    {
      get { return TraceBuffers[TraceDataBuffEnum.InOutAfterMFGC]; }
    }


    public ResponseEnum TraceResponseName
    {
      get { return Response.ParamName; }
    }

    public string TraceName
    {
      get { return this.traceName; }
      // Names of 13 or more characters are rejected with an out-of-range exception and the old
      // name kept. TraceNameChangeEvent is raised in every case, with the name in force
      // afterwards.
      set 
      {
        try
        {
          if (value.CompareTo(traceName) != 0)
          {
            // this is done before the trace backup. because when a disallowed trace name is read,
            // we don't remove it but we prevent it from replacing the active trace name until
            // user change it himself.

            // a check for name here is needed
            if (value.Length >= (10+ 3)) throw new VNAArgumentOutOfRangeException(ExceptionEnum.ObjectOfInterestOutOfRange,
              "Max. of 10 chars allowed.", "Exceeded max. chars allowed.");
            // when name is fine, actualy change it.
            this.traceName = value;

          }
        }
        catch (VNAArgumentOutOfRangeException ex)
        {
          throw ex;
        }
        finally
        {
          if (TraceNameChangeEvent != null)
            TraceNameChangeEvent(this, new ThreeParamEventArgs<string>(
              traceName, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
        }
        
      }
    }

    public ViewTraceEnum ViewTraceMode 
    {
      get { return viewTraceMode; }
      // A memory view is accepted only if ValidateTraceView finds a usable memory trace; otherwise
      // an exception is thrown. On acceptance trace math is told the mode, memory recalculation is
      // requested and processing restarts from the start block. The change event fires in all
      // cases, including rejection.
      set
      {
        try
        {
          if(value != viewTraceMode)
          {
            if (ValidateTraceView(value))
            {
              viewTraceMode = value;
              // notify math to get correct data
              ((TraceMathOperation)TraceMath).ViewTraceMode = viewTraceMode;
              // re calculated graphtypeconversion
              InformGraphConversionOfMemoryTrace(false);

              TracePostProcessingStartBlock.AddToProcessQueue(true);
              
            }
            else
            {
              throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
                "Memory trace is invalid or not stored", "ViewTraceMode");
            }
          }
        }
        catch (VNAArgumentException ex)
        {
          throw ex;
        }
        finally
        {
            if (ViewTraceModeChangeEvent != null)
              ViewTraceModeChangeEvent(this, new ThreeParamEventArgs<ViewTraceEnum>(
                viewTraceMode, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
        }
      }
    }

    public ITraceMathOperations TraceMath
    {
      get { return mathOperation; }
    }

    public ITraceConversion TraceConversion
    {
      get { return traceConversion; }
      internal set { traceConversion = value; }
    }

    /// <summary>
    /// In this version, reinforced method would skip store and just refresh.
    /// </summary>
    /// <param name="addToProcess"></param>
    private void InformGraphConversionOfMemoryTrace(bool addToProcess)
    {
      GraphTypeConversion.CalculateMemoryData = true;

      if (addToProcess)
      {
        GraphTypeConversion.AddToProcessQueue(true);
      }
    }
    /// <summary>
    /// this function normally just tell all memory calculation to start ignoring previous set stop point.
    /// </summary>
    /// <param name="addToProcess"></param>
    private void InformGraphConversionOfMemoryTraceUsingStart(bool addToProcess)
    {
      GraphTypeConversion.CalculateMemoryData = true;

      if (addToProcess)
      {
        TracePostProcessingStartBlock.AddToProcessQueue(true);
      }
    }



    public bool MemoryTraceAvailable
    {
      get { return memoryTraceAvailable; }
      // The event fires on every set, changed or not. Losing the memory trace while a memory view
      // is active forces the view to dataOnly, which needs no memory and so passes validation.
      internal set
      {
        memoryTraceAvailable = value;
          if (MemoryTraceAvailableChangeEvent != null)
            MemoryTraceAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(
              memoryTraceAvailable, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
        if (!memoryTraceAvailable && RequireMemoryTrace(ViewTraceMode))
        {
          ViewTraceMode = ViewTraceEnum.dataOnly;
        }
      }
    }
    /// <summary>
    /// Refused while a memory recalculation is pending. The method copies no samples itself: under
    /// the locks it sizes memory to the post-MFGC point count, sets the flags and asks for
    /// regeneration, and the queued chain fills memory from the current data.
    /// </summary>
    public void StoreTraceToMemory()
    {

      try
      {
        if (GraphTypeConversion.CalculateMemoryData)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "Not Ready, Please Try Again.", "Not Ready.");
        }

        // Locks are taken in a fixed order (processing sync object, post-MFGC buffer, buffer
        // before memory math, memory in/out buffer); code taking the same locks must keep this
        // order to avoid deadlock.
        lock (ActionClass.ChannelComponents.PostProcessingParam.SynchObject)
        {
          lock (TraceBuffers[TraceDataBuffEnum.InOutAfterMFGC])
          {
            lock (TraceBuffers[TraceDataBuffEnum.InOutBeforeMemMath])
            {
              lock (MemoryInOutBuf)
              {
                MemoryData.NumPoints = InOutDataAfterMFGC.Count;
                ConfigureMemoryInOutBuffSize(InOutDataAfterMFGC.Count);
                MemoryTraceAvailable = true;
                MemoryFormattedRecalled = false;
                finalDataRecall = false;
                RegenerateMemoryTrace = true;
              }
              InformGraphConversionOfMemoryTrace(false);

              TracePostProcessingStartBlock.AddToProcessQueue(true);

            }
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }

    }

    // at some stage memory must be regenerated with divideby memory which might
    // not be available during store to memory
    public void StoreDataMemMathToMemory()
    {
      // Allowed only while the view is dataMemMath with a memory trace present. Works like
      // StoreTraceToMemory but also sets TraceMathSaveWithMemoryTrace so the math result is what
      // gets stored, and does not take the processing sync lock.
      try
      {
        if (ViewTraceMode != ViewTraceEnum.dataMemMath ||
            !MemoryTraceAvailable)
        {
          throw new VNAArgumentException(ExceptionEnum.NotAllowed, 
            "Cannot Store DataMemMath if DataMemMath is not available.", "Not Allowed.");
        }
        if (GraphTypeConversion.CalculateMemoryData)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "Not Ready, Please Try Again.", "Not Ready.");
        }
        lock (TraceBuffers[TraceDataBuffEnum.InOutAfterMFGC])
        {
          lock (TraceBuffers[TraceDataBuffEnum.InOutBeforeMemMath])
          {
            lock (MemoryInOutBuf)
            {
              MemoryData.NumPoints = InOutDataAfterMFGC.Count;
              TraceMathSaveWithMemoryTrace = true;
              
              ConfigureMemoryInOutBuffSize(InOutDataAfterMFGC.Count);
              MemoryTraceAvailable = true;
              MemoryFormattedRecalled = false;
              finalDataRecall = false;
              RegenerateMemoryTrace = true;
            }
            InformGraphConversionOfMemoryTrace(false);

            TracePostProcessingStartBlock.AddToProcessQueue(true);

          }
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
    }
    // keep it for future used.
    private bool CheckMemoryStored()
    {
      bool result = false;
      if (MemoryRawBuf.Count > 0)
      {
        result = true;
      }
      return result;
    }

    /// <summary>
    /// dataDivMem, dataMemMath and memoryOnly are the only views that read memory data.
    /// </summary>
    private bool RequireMemoryTrace(ViewTraceEnum mode)
    {
      if (mode == ViewTraceEnum.dataDivMem || mode == ViewTraceEnum.dataMemMath 
        || mode == ViewTraceEnum.memoryOnly)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Besides returning the result, this clears MemoryTraceAvailable when formatted memory was
    /// recalled for a graph type other than the current one.
    /// </summary>
    private bool ValidateTraceView(ViewTraceEnum mode)
    {
      bool result = true;
      if (RequireMemoryTrace(mode))
      {
        if (!MemoryTraceAvailable)
        {
          result = false;
        }
        else
        {
          if (MemoryFormattedRecalled && (GraphType != MemoryFormattedRecalledGraphType))
          {
            result = false;
            MemoryTraceAvailable = false;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Writes real and imaginary parts interleaved, so dataOut needs twice as many entries as the
    /// raw memory has points.
    /// </summary>
    public void GetMemoryRawData(float[] dataOut)
    {
      int i = 0;
      for (int p = 0; p < MemoryRawBuf.Count; p++)
      {
        dataOut[i++] = (float)MemoryRawBuf[p].Real;
        dataOut[i++] = (float)MemoryRawBuf[p].Imag;
      }
    }

    /// <summary>
    /// Reads interleaved pairs, so 1202 floats give 601 points; an odd trailing value is ignored.
    /// Memory counts as available only if the length matches the post-MFGC point count, and only
    /// then are regeneration and processing requested; DoNotOverrideRawMemory is set so the loaded
    /// raw data is kept.
    /// </summary>
    public void SetMemoryRawData(float[] dataIn)
    {
      int length = dataIn.Length/2;
      MemoryData.NumPoints = length;
      ConfigureMemoryInOutBuffSize(length);
      lock(MemoryRawBuf)
      {
        int i = 0;
        float real;
        float imag;
        FloatComplex ri;
        for (int p = 0; p < length; p++)
        {
          real = dataIn[i++];
          imag = dataIn[i++];
          ri = new FloatComplex(real, imag);
          MemoryRawBuf[p] = ri;
        }
      }
      // this due to hw or provided data have different point from the stored data.
      if (length == (InOutDataAfterMFGC.Count))
      {
        MemoryTraceAvailable = true;
      }
      else
      {
        MemoryTraceAvailable = false;
      }
      MemoryFormattedRecalled = false;
      finalDataRecall = false;
      // for memorydata to be recalculated
      if (MemoryTraceAvailable)
      {
        // once set, dont overwrite with this data as saveMemoryRAwBuf is not meant to be anything
        // welse since it is created to save time for serialization and backup where FloatConverts
        // to complex takes a lot of time.

        RegenerateMemoryTrace = true;
        DoNotOverrideRawMemory = true;

        InformGraphConversionOfMemoryTrace(false);
        TracePostProcessingStartBlock.AddToProcessQueue(true);
      }

    }

    // for use with datadata model, where host hand me two buffers of float rather than single buffer of two float
    // from accesspoint.
    public void SetMemoryRawData(List<float> realBuff, List<float> imagBuff, int numPoints)
    {
      int length = numPoints;
      MemoryData.NumPoints = length;
      ConfigureMemoryInOutBuffSize(length);
      lock (MemoryRawBuf)
      {
        float real;
        float imag;
        FloatComplex ri;
        for (int p = 0; p < length; p++)
        {
          real = realBuff[p];
          imag = imagBuff[p];
          ri = new FloatComplex(real, imag);
          MemoryRawBuf[p] = MemoryInOutBuf[p] = ri;
        }
      }
      // this due to hw or provided data have different point from the stored data.
      if (length == (InOutDataAfterMFGC.Count))
      {
        MemoryTraceAvailable = true;
      }
      else
      {
        MemoryTraceAvailable = false;
      }
      MemoryFormattedRecalled = false;
      finalDataRecall = false;
      // for memorydata to be recalculated
      if (MemoryTraceAvailable)
      {
        // once set, dont overwrite with this data as saveMemoryRAwBuf is not meant to be anything
        // welse since it is created to save time for serialization and backup where FloatConverts
        // to complex takes a lot of time.
        RegenerateMemoryTrace = true;
        DoNotOverrideRawMemory = true;

        InformGraphConversionOfMemoryTrace(false);
        TracePostProcessingStartBlock.AddToProcessQueue(true);
      }

    }



    public int MemoryTraceNumPoint
    {
      get { return MemoryRawBuf.Count; }
    }


    /// <summary>
    /// Smith variants only; IsCircularGraph also includes the admittance, impedance and polar
    /// impedance types.
    /// </summary>
    internal bool IsSmith
    {
      get
      {
        bool result = false;
        switch (graphType)
        {
          case GraphTypeEnum.SmithChart:
          case GraphTypeEnum.SmithR:
          case GraphTypeEnum.SmithX:
          case GraphTypeEnum.SmithG:
          case GraphTypeEnum.SmithB:
          case GraphTypeEnum.SmithLs:
          case GraphTypeEnum.SmithYp:
          case GraphTypeEnum.SmithZs:
            result = true;
            break;
          default:
            result = false;
            break;
        }
        return result;
      }
    }

    internal bool IsCircularGraph
    {
      get
      {
        bool result = false;
        switch (graphType)
        {
          case GraphTypeEnum.SmithChart:
          case GraphTypeEnum.SmithR:
          case GraphTypeEnum.SmithX:
          case GraphTypeEnum.SmithG:
          case GraphTypeEnum.SmithB:
          case GraphTypeEnum.SmithLs:
          case GraphTypeEnum.SmithYp:
          case GraphTypeEnum.SmithZs:
          case GraphTypeEnum.SmithAdmit:
          case GraphTypeEnum.SmithImpedance:
          case GraphTypeEnum.PAdmit:
          case GraphTypeEnum.PImpedance:
            result = true;
            break;
          default:
            result = false;
            break;
        }
        return result;
      }
    }
    /// <summary>
    /// For Smith graph types returns a new buffer holding impedance, z = z0(1+Γ)/(1−Γ) with a fixed
    /// z0 of 50, from the post-MFGC data; isMemory is ignored in that case. Γ = 0 gives 50 + 0j and
    /// Γ = 0.5 gives t1 = 0.25, t2 = 0.75 and so 150 + 0j; at Γ = 1 the denominator is zero. Other
    /// graph types return the live memory or formatted buffer itself.
    /// </summary>
    public IFinalData GetFinalData(Boolean isMemory)
    {
      IFinalData theRequiredFinalData = null;
      if (IsSmith)
      {
        int index = NumPoints;
        // stores converted to "post memory math"
        theRequiredFinalData = new FinalData(TraceBuffEnum.lowerBuffer);
        theRequiredFinalData.NumPoints = this.FinalData.NumPoints;
        List<FloatComplex> fc = InOutDataAfterMFGC;

        float real = 0.0f;
        float imag = 0.0f;
        float z0 = 50.0f;

        float t1 = 0.0f;
        float t2 = 0.0f;
        for (int i = 0; i < numPoints; i++)
        {
          real = fc[i].Real;
          imag = fc[i].Imag;
          t1 = (((1.0f - real) * (1.0f - real)) + (imag * imag));
          t2 = (1.0f - (real * real)) - (imag * imag);
          theRequiredFinalData.RealValues[i] = (t2 * z0) / t1;
          theRequiredFinalData.ImagValue[i] = (2.0f * imag * z0 / t1);
        }
      }
      else
      {
        if (isMemory)
        {
          theRequiredFinalData = MemoryData;
        }
        else
        {
          theRequiredFinalData = FinalData;
        }

      }
      return theRequiredFinalData;
    }

    /// <summary>
    /// Interleaves MemoryData's real and imaginary values; dataOut needs 2 × MemoryData.NumPoints
    /// entries.
    /// </summary>
    public void GetMemoryFinalData(float[] dataOut)
    {
      int i = 0;
      for (int p = 0; p < MemoryData.NumPoints; p++)
      {
        dataOut[i++] = MemoryData.RealValues[p];
        dataOut[i++] = MemoryData.ImagValue[p];
      }
    }

    // this routine is called after memorydata is already delivered to recalculate
    // snp etc to perform other recalculation and reset the view.
    public void SetMemoryFinalData(float[] dataIn)
    {
      MemoryFormattedRecalled = true;
      int length = dataIn.Length/2;
      MemoryData.NumPoints = length;
      lock (MemoryData)
      {
        int i = 0;
        float real;
        float imag;
        for (int p = 0; p < length; p++)
        {
          real = dataIn[i++];
          imag = dataIn[i++];
          MemoryData.RealValues[p] = real;
          MemoryData.ImagValue[p] = imag;
        }
      }
      MemoryData.StartIndex = 0;
      MemoryData.StopIndex = MemoryData.NumPoints - 1;
      if (length == (InOutDataAfterMFGC.Count))
      {
        MemoryTraceAvailable = true;
      }
      else
      {
        MemoryTraceAvailable = false;
      }
      MemoryFormattedRecalled = true;
      MemoryFormattedRecalledGraphType = GraphType;

      finalDataRecall = true;

    }

    // for use by host memory data download which delivers upper and lower buffer
    // separately rather than a single buffer string where upper lower appended together
    public void SetMemoryFinalData(List<float> upper, List<float> lower, int numPoints, DataUsage usage)
    {
      int length = numPoints;
      MemoryData.NumPoints = length;
      lock (MemoryData)
      {
        // these switch should be use sparingly since it is only more intensive than
        // for loop when the number of instance exceeds how many case.
        switch (usage)
        {
          case DataUsage.upperLowerDataUsage:
            for (int p = 0; p < length; p++)
            {
              MemoryData.RealValues[p] = upper[p];
              MemoryData.ImagValue[p] = lower[p];
            }
            break;
          case DataUsage.upperOnlyDataUsage:
            for (int p = 0; p < length; p++)
            {
              MemoryData.RealValues[p] = upper[p];
            }
            break;
          case DataUsage.lowerOnlyDataUsage:
            for (int p = 0; p < length; p++)
            {
              MemoryData.ImagValue[p] = lower[p];
            }
            break;
        }
        MemoryData.StartIndex = 0;
        MemoryData.StopIndex = MemoryData.NumPoints - 1;
      }
      if (MemoryData.NumPoints == (InOutDataAfterMFGC.Count))
      {
        MemoryTraceAvailable = true;

        // this is to prevent loss of memory display when graphtype changed and data in 
        // dataMemMath is used. However since the data in this type is ratio data
        // no hypercube graphtype will work a diff graphtype conversion for this type
        // of graph should be taken care of. This problem has to be addressed.
        switch(viewTraceMode)
        {
          case ViewTraceEnum.dataAndMem:
          case ViewTraceEnum.dataMemMath:
          case ViewTraceEnum.dataOnly:
            ViewTraceMode = ViewTraceEnum.memoryOnly;
            break;
        }
      }
      else
      {
        MemoryTraceAvailable = false;

      }


      MemoryFormattedRecalled = true;
      MemoryFormattedRecalledGraphType = GraphType;

      finalDataRecall = true;

    }
    #endregion

    #region Limit Line

    /// <summary>
    /// Both properties check option availability first so TimeDomain is not dereferenced when it
    /// reads as null.
    /// </summary>
    public bool TimeDomainIsApply
    {
      get { return TimeDomainOptionsAvailable && TimeDomain.IsApply; }
    }

    public bool IsInTimeAxis
    {
      get { return TimeDomainOptionsAvailable && TimeDomain.IsInTimeAxis; }
    }

    #endregion

    #region Control

    /// <summary>
    /// Overwrites the post-MFGC buffer, BeforeMemoryMath and InOutBeforeMFGC with the given values
    /// and queues processing from the start block; the point count must equal the post-MFGC count.
    /// </summary>
    public void SetTraceData(List<Single> realBuff, List<Single> imagBuff, int numPonts)
    {
      int length = numPonts;
      try
      {
        if (length != InOutDataAfterMFGC.Count)
        {
          throw new VNAArgumentException(ExceptionEnum.NotAllowed,
            "Numpoint does not match", "Wrong NumPoint");
        }
      }
      catch(VNAArgumentException ex)
      {
        throw ex;
      }
      finally
      {
        float real;
        float imag;
        FloatComplex ri;
        lock(InOutDataAfterMFGC)
        {
          for (int p = 0; p < length; p++)
          {
            real = realBuff[p];
            imag = imagBuff[p];
            ri = new FloatComplex(real, imag);

            InOutDataAfterMFGC[p] = ri;
            TraceBuffers[TraceDataBuffEnum.BeforeMemoryMath][p] = 
              TraceBuffers[TraceDataBuffEnum.InOutBeforeMFGC][p] = ri;
          }
          TracePostProcessingStartBlock.AddToProcessQueue(true);
        }
      }
    }


    /// <summary>
    /// Interleaved variant; it writes only the post-MFGC buffer and runs the copy only after the
    /// count check passes.
    /// </summary>
    public void SetTraceData(float[] dataIn)
    {
      int length = dataIn.Length/2;

      try
      {
        if (length != InOutDataAfterMFGC.Count)
        {
          throw new VNAArgumentException(ExceptionEnum.NotAllowed,
            "Numpoint does not match", "Wrong NumPoint");
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      {
        int i = 0;
        float real;
        float imag;
        FloatComplex ri;
        lock(InOutDataAfterMFGC)
        {
          for (int p = 0; p < length; p++)
          {
            real = dataIn[i++];
            imag = dataIn[i++];
            ri = new FloatComplex(real, imag);
            InOutDataAfterMFGC[p] = ri;
          }
          TracePostProcessingStartBlock.AddToProcessQueue(true);
        }
      }
    }

    public float TraceImpedance
    {
      get { return traceImpedanceComplex.Real; }
      // A changed impedance alters the reflection coefficient used by the time-domain range, so it
      // is recalculated before subscribers are told.
      set
      {
        traceImpedanceComplex.Real = value;
        if (TimeDomain != null)
        {
          ((TimeDomainRange)TimeDomain.RangeSetup).CalculateReflectionCoefficient();
        }
          if (TraceImpedanceChangeEvent != null)
            TraceImpedanceChangeEvent(this, new ThreeParamEventArgs<float>(
              traceImpedanceComplex.Real,this.ActionClass.ChannelNumber,this.ActionClass.AppName));
      }
    }

    public FloatComplex TraceImpedanceComplex
    {
      get { return traceImpedanceComplex; }
      set { traceImpedanceComplex = value; }
    }
    public float TraceImpedanceReactiveTerm
    {
      get { return traceImpedanceComplex.Imag; }
      set
      {
        traceImpedanceComplex.Imag = value;
        if (TimeDomain != null)
        {
          ((TimeDomainRange)TimeDomain.RangeSetup).CalculateReflectionCoefficient();
        }
          if (TraceImpedanceReactiveChangeEvent != null)
            TraceImpedanceReactiveChangeEvent(this, new ThreeParamEventArgs<float>(
              traceImpedanceComplex.Imag,this.ActionClass.ChannelNumber,this.ActionClass.AppName));
      }
    }
    
    public ITraceResponseCollection ResponseCollection
    {
      get { return responseCollection; }
      internal set { responseCollection = value; }
    }

    public IIntraTraceOp IntraTrace
    {
      get { return mathOperation; }
    }

    public ILimitController LimitController
    {
      get { return limitController; }
      set { limitController = value; }
    }
    /// <summary>
    /// Splits the interleaved array into real and imaginary lists and hands them to SetTraceData,
    /// which applies the point-count check.
    /// </summary>
    public void SetTraceDataBeforeMemMath(float[] dataIn)
    {
      int length = dataIn.Length / 2;
      List<float> realBuff = new List<float>();
      List<float> imagBuff = new List<float>();
      int j = 0;
      for (int i = 0; i < length;i++ )
      {
        realBuff.Add(dataIn[j++]);
        imagBuff.Add(dataIn[j++]);
      }
      SetTraceData(realBuff, imagBuff, length);
    }

    /// <summary>
    /// Writes straight into the current formatted buffer without queuing processing, so the values
    /// stay until the next processing pass overwrites them.
    /// </summary>
    public void SetTraceFinalData(float[] dataIn)
    {
      int length = dataIn.Length / 2;
      try
      {
        if (length != (InOutDataAfterMFGC.Count))
        {
          throw new VNAArgumentException(ExceptionEnum.NotAllowed,"Numpoint does not match", "Wrong NumPoint");
        }
        int i = 0;
        float real;
        float imag;
        lock (this.FinalData)
        {
          for (int p = 0; p < length; p++)
          {
            real = dataIn[i++];
            imag = dataIn[i++];
            // except for the group delay, no more summig and multiplying is needed
            // no more changing the point is needed.
            FinalData.RealValues[p] = real;
            FinalData.ImagValue[p] = imag;
          }
        }
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
    }

    public List<FloatComplex> DataBeforePostProcessing
    {
      get
      {
          return Response.DataBuffer;
      }
    }

    /// <summary>
    /// Replaces the response's pre-processing data, the trace's in/out data and, for an SParameter,
    /// its raw data with the given values. Afterwards every trace in the channel that shows the
    /// same S-parameter and has a time domain, this one included, queues its time-domain block.
    /// </summary>
    internal void SetTraceDataBeforePostProcessing(float[] dataIn)
    {
      int length = dataIn.Length / 2;
      try
      {
        if (length != (InOutData.Count))
        {
          throw new VNAArgumentException(ExceptionEnum.NotAllowed, "Numpoint does not match", "Wrong NumPoint");
        }
        
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      finally
      {
        List<FloatComplex> buffer = this.Response.DataBuffer;
        int i = 0;
        float real;
        float imag;

        lock (buffer)
        {
          for (int p = 0; p < length; p++)
          {
            real = dataIn[i++];
            imag = dataIn[i++];
            // data after manual calibration
            FloatComplex fc = new FloatComplex(real, imag);

            // store it in the data buffer before memory math as it was.
            buffer[p] = InOutData[p] = fc;

            // If response is SParameter, update subject RawDataInterface
            if (this.Response is SParameter)
            {
              ((SParameter)response).RawDataInterface.DataBuffer[p] = fc;
            }
          }

        }
        
        if (this.Response is SParameter)
        {
          foreach (ITrace t in ActionClass.ChannelComponents.TraceCollection)
          {
            if (t.Response is SParameter && t.Response.ParamName == this.Response.ParamName && t.TimeDomain != null)
            {
              ((TimeDomain)t.TimeDomain).AddToProcessQueue(true);
            }
          }
        }
      }
    }


    /// <summary>
    /// Save trace formatted data in txt.
    /// </summary>
    /// <param name="fileName">Absolute path and filename.</param>
    /// <param name="tabflag">True for tab, false for tag flag</param>
    /// <param name="useMemoryData">data treat as memory data.</param>
    public void SaveTraceFormattedData(string fileName, bool tabflag, bool useMemoryData)
    {
      try
      {
        TXTformat txtformat = TXTformat.commaFlag;
        if (tabflag)
        {
          txtformat = TXTformat.tabFlag;
        }
        if (useMemoryData && !MemoryTraceAvailable)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "No Memory trace stored for this trace.", "Not Available.");
        }
        Helper.GenerateTraceFormattedDataFile(fileName, txtformat, useMemoryData);
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
      }
    }
    /// <summary>
    /// Save trace formatted data in txt.
    /// </summary>
    /// <param name="fileName">Absolute path and filename.</param>
    /// <param name="txtformat">type of format to use</param>
    /// <param name="useMemoryData">data treat as memory data.</param>
    public void SaveTraceFormattedData(string fileName, TXTformat txtformat, bool useMemoryData)
    {
      try
      {
        if (useMemoryData && !MemoryTraceAvailable)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "No Memory trace stored for this trace.", "Not Available.");
        }
        Helper.GenerateTraceFormattedDataFile(fileName, txtformat, useMemoryData);
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
      }
    }

    /// <summary>
    /// Save trace unformatted data in txt.
    /// </summary>
    /// <param name="fileName">Absolute path and filename.</param>
    /// <param name="tabflag">True for tab, false for tag flag</param>
    /// <param name="useMemoryTrace">data treat as memory data.</param>
    public void SaveTraceUnFormattedData(string fileName, bool tabflag, bool useMemoryTrace)
    {
      try
      {
        TXTformat txtformat = TXTformat.commaFlag;
        if (tabflag)
        {
          txtformat = TXTformat.tabFlag;
        }
        if (useMemoryTrace && !MemoryTraceAvailable)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "No Memory trace stored for this trace.", "Not Available.");
        }
        Helper.GenerateTraceUnFormattedDataFile(fileName, txtformat, useMemoryTrace);
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
      }
    }
    /// <summary>
    /// Save trace unformatted data in txt.
    /// </summary>
    /// <param name="fileName">Absolute path and filename.</param>
    /// <param name="txtformat">type of format to use</param>
    /// <param name="useMemoryTrace">data treat as memory data.</param>
    public void SaveTraceUnFormattedData(string fileName, TXTformat txtformat, bool useMemoryTrace)
    {
      try
      {
        if (useMemoryTrace && !MemoryTraceAvailable)
        {
          throw new VNAArgumentException(ExceptionEnum.ObjectOfInterestNotInitialized,
            "No Memory trace stored for this trace.", "Not Available.");
        }
        Helper.GenerateTraceUnFormattedDataFile(fileName, txtformat, useMemoryTrace);
      }
      catch (VNAArgumentException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", ex);
      }
    }

    /// <summary>
    /// The formatted-recall flag is set after the file is parsed; the temporary-data note goes to
    /// the client unless IsNiDeviceCtrl is set.
    /// </summary>
    public void RecallFormattedData(string fileName, bool recallIntoMemory)
    {
      Helper.ParseFormattedDataFile(fileName, recallIntoMemory);
      if (recallIntoMemory)
      {
        MemoryFormattedRecalled = true;
        if(!SysCtrl.IsNiDeviceCtrl)
        {
          ((SystemControl)SysCtrl).InformClientOfDisplayMessage("Note formatted data into memory is only temporary.", DisplayInfoType.DisplayNormal);
        }
      }

    }

    /// <summary>
    /// Cleared before parsing, so raw data recalled into memory is not treated as formatted data
    /// even if parsing fails part way.
    /// </summary>
    public void RecallUnformattedData(string fileName, bool isIntoMemory)
    {
      MemoryFormattedRecalled = false;
      Helper.ParseUnFormattedDataFile(fileName, isIntoMemory);
    }
    /// <summary>
    /// Graph types not listed fall to the default of upper, the same as LogMag.
    /// </summary>
    protected FinalDataEnum GetTraceDataType()
    {
      FinalDataEnum type = FinalDataEnum.upper;
      try
      {
        switch (GraphType)
        {
          case GraphTypeEnum.LogMag:
          case GraphTypeEnum.MaxHold:
          case GraphTypeEnum.mMhm:
          case GraphTypeEnum.mMj:
          case GraphTypeEnum.mMpj:
          case GraphTypeEnum.MinHold:
          case GraphTypeEnum.NoGraph:
          case GraphTypeEnum.Real:
          case GraphTypeEnum.SWR:
          case GraphTypeEnum.p1qm:
          type = FinalDataEnum.upper;
            break;
          // note that unwrapped phase used side view also.
          case GraphTypeEnum.Phase:
          case GraphTypeEnum.GroupDelay:
          case GraphTypeEnum.Imaginary:
          case GraphTypeEnum.UnwrapPhase:
          case GraphTypeEnum.AbsoluteGroupDelay:
          case GraphTypeEnum.NegativeGroupDelay:
          type = FinalDataEnum.lower;
            break;

          case GraphTypeEnum.PAdmit:
          case GraphTypeEnum.PImpedance:
          case GraphTypeEnum.SmithAdmit:
          case GraphTypeEnum.SmithB:
          case GraphTypeEnum.SmithYp:
          case GraphTypeEnum.SmithZs:
          case GraphTypeEnum.PhaseMagnitude:
          case GraphTypeEnum.SmithChart:
          case GraphTypeEnum.SmithG:
          case GraphTypeEnum.SmithImpedance:
          case GraphTypeEnum.SmithLs:
          case GraphTypeEnum.SmithR:
          case GraphTypeEnum.SmithX:
          case GraphTypeEnum.Polar:
          case GraphTypeEnum.msmsm3:
          case GraphTypeEnum.mspsm3:
            type = FinalDataEnum.both;
            break;
        }
      }
      catch
      {
        throw;
      }
      return type;
    }

    /// <summary>
    /// Group delay graph types use the worker tuned for very small values; graph types with two
    /// halves get a second pass on the lower axis through SubTraceAutoScaleWorker.
    /// </summary>
    public void Autoscale()
    {
      AutoScaleWorker worker;
      switch (this.GraphType)
      {
        case GraphTypeEnum.GroupDelay:
        case GraphTypeEnum.AbsoluteGroupDelay:
        case GraphTypeEnum.NegativeGroupDelay:
          worker = new GroupDelayScaleWorker(this);
          break;
        default:
          worker = new AutoScaleWorker(this);
          break;
      }

      worker.Invoke();
      if (this.GetTraceDataType() == Trace.FinalDataEnum.both)
      {
        SubTraceAutoScaleWorker subWorker = new SubTraceAutoScaleWorker(this);
        subWorker.Invoke();
      }

    }

    #endregion
    #region TimeDomain

    /// <summary>
    /// Without SysCtrl the stored timeDomainOptions flag answers; with it, the option bit or P2
    /// must be present and TimeDomain must be non-null. During initialization TimeDomain may return
    /// an object while this still reports false without the option.
    /// </summary>
    public bool TimeDomainOptionsAvailable
    {
      get
      {
        // note that pna option 002 was previously assigned as a timedomain object
        // if it exist for all cases. hence just checking timedomain type object exist
        // is enough ehrer since objects are assigned once case is assigned.


        bool option = timeDomainOptions;
        // if sysctrl do not exist. use timedomainoptions type, else use timedomain
        // object exist type.

        if (SysCtrl != null)
        {
          if (SysCtrl.Configuration.OptionsAvailable.TimeDomain_002 || SysCtrl.ValleNor == ValleNor.P2)
          {
            if (TimeDomain != null)
            {
              option = true;
            }
            else
            {
              option = false;
            }
          }
          else
          {
            option = false;
          }
        }
        return option;
      }
    }

    public bool HasGateShown
    {
      get { return TimeDomainOptionsAvailable && TimeDomain.HasGateShown; }
    }

    public bool CalculateTDGate
    {
      get { return calcTDGate; }
      set { calcTDGate = value; }
    }

    public void PerformNeededActionForPhaseOffsetChange()
    {
      InformGraphConversionOfMemoryTrace(true);
    }

    public GroupDelayOrderTypeEnum GroupDelayOrder
    {
      get { return groupDelayOrder; }
      set { groupDelayOrder = value; }
    }

    /// <summary>
    /// Rebuilds the processing chain only when the order really changes. For the Trace application,
    /// group delay runs before or after smoothing and trace math as requested; Limit, Independent
    /// and Irregularity use a fixed chain with MFGC and gain compression; other applications get an
    /// empty list. After the links are set, memory regeneration is requested if a memory trace
    /// exists, otherwise group delay alone is queued.
    /// </summary>
    public void SetTraceProcessingList(GroupDelayOrderTypeEnum type)
    {
      if (type != GroupDelayOrder)
      {
        lock (TracePostProcessingController.ProcessingList)
        {
          // clear everything
          TracePostProcessingController.ProcessingList.Clear();
          List<IIPostProcessingControl> list = TracePostProcessingController.ProcessingList;
          switch (this.ActionClass.AppName)
          {
            case ApplicationEnum.Trace:
              list.Add(TracePostProcessingStartBlock);
              list.Add((IIPostProcessingControl)TimeDomain);
              list.Add((IIPostProcessingControl)TraceConversion);
              if (type == GroupDelayOrderTypeEnum.GroupDelayBeforeSmoothing)
              {
                list.Add((IIPostProcessingControl)GroupDelay);
                list.Add((IIPostProcessingControl)Smoothing);
                list.Add((IIPostProcessingControl) DataBeforeTraceMathBlock);
                list.Add((IIPostProcessingControl)TraceMath);
                list.Add((IIPostProcessingControl)GraphTypeConversion);
              }
              else
              {
                list.Add((IIPostProcessingControl)Smoothing);
                list.Add((IIPostProcessingControl)DataBeforeTraceMathBlock);
                list.Add((IIPostProcessingControl)TraceMath);
                list.Add((IIPostProcessingControl)GroupDelay);
                list.Add((IIPostProcessingControl)GraphTypeConversion);
              }
              
              break;
            case ApplicationEnum.Limit:
            case ApplicationEnum.Independent:
            case ApplicationEnum.Irregularity:
              list.Add(TracePostProcessingStartBlock);
              list.Add((IIPostProcessingControl)Smoothing);
              list.Add((IIPostProcessingControl)MFGC);
              list.Add((IIPostProcessingControl)TraceMath);
              list.Add((IIPostProcessingControl)GainCompression);
              list.Add((IIPostProcessingControl)GraphTypeConversion);
              break;
          }

          // Links each block to the next; after the loop i is the last index, whose link is set to
          // null. An empty list skips both steps.
          int i = 0;
          for (i = 0; i < list.Count - 1; i++)
          {
            list[i].NextProcessingBlock = list[i + 1];
          }
          if (i <= (list.Count - 1))
          {
            list[i].NextProcessingBlock = null;
          }
        }
        GroupDelayOrder = type;
        if (MemoryTraceAvailable)
        {
          // avg must honor original memory plus this data.
          RegenerateMemoryTrace = true;
          InformGraphConversionOfMemoryTrace(false);
          TracePostProcessingStartBlock.AddToProcessQueue(true);
        }
        else
        {
          ((GroupDelay)GroupDelay).AddToProcessQueue(false);
        }
      }
    }


    public bool FormattedMemoryDataAvailable
    {
      get { if (MemoryData.NumPoints > 0) return true; return false; }
    }

    public bool UnformatttedMemoryDataAvailable
    {
      get { if (MemoryRawBuf.Count > 0) return true; return false; }
    }

    /// <summary>
    /// Trace math needs a stored memory trace that came from raw data, not from a formatted recall.
    /// </summary>
    public bool TraceMathAvailable
    {
      get
      {
        bool tma = MemoryTraceAvailable;
        if (MemoryFormattedRecalled)
        {
          tma = false;
        }
        return tma;
      }
    }
    public List<double> TimeList
    {
      get
      {
        if (TimeDomain != null)
        {
          return TimeDomain.RangeSetup.TimeList;
        }
        return null;
      }
      set { }
    }
    public List<double> DistanceList
    {
      get
      {
        if (TimeDomain != null)
        {
          return TimeDomain.RangeSetup.DistanceList;
        }
        return null;
      }
      set { }
    }
    #endregion

    #region Mix Mode Response

    public IMixedModePortSettings MixedModePortSettings
    {
      get { return ((MixedModeResponse)MixedModeResponse).PortSettings; }
    }

    /// <summary>
    /// Refreshes the impedance from the impedance transformation before subscribers see the new
    /// port settings.
    /// </summary>
    public void FireUpdateMixedModePortEvent()
    {
      SetTraceImpedanceBaseOnMixImpedanceIfNeedTo();
      if (UpdateMixedModePortEvent != null)
      {
        UpdateMixedModePortEvent(this, null);
      }
    }

    #endregion
    #region "Proxy"To related object
    public bool SpecialGrpDelayAndHold
    {
      get { return spcGrpDelayAndHold; }
      set { spcGrpDelayAndHold = value; }
    }


    public bool DisplayAltTraceName
    {
      get { return displayAltTraceName; }
      set
      {
        if (displayAltTraceName != value)
        {
          displayAltTraceName = value;
          if (DisplayAltTraceNameChangeEvent != null)
            DisplayAltTraceNameChangeEvent(this, new ThreeParamEventArgs<bool>(
              displayAltTraceName, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
        }
      }
    }

    #endregion


    /// <summary>
    /// Return either the alterante name, of the default trace name determined by 
    /// its trace number
    /// </summary>
    /// <returns></returns>
    public string GetApppropriateTraceName()
    {
      if (DisplayAltTraceName)
      {
        return this.TraceName;
      }
      else
      {
        return this.TraceNum.ToString();
      }
    }

    #region "sub class"

    /// <summary>
    /// Takes the trace's current formatted buffer, graph type, action class and scaling at
    /// construction, so one worker scales the state as it was when created. Invoke picks
    /// single-point or multi-point scaling; subclasses override the buffer choice, limits and
    /// reference grading.
    /// </summary>
    private class AutoScaleWorker
    {
      private Trace parentTrace;
      private IFinalData finalData;
      private GraphTypeEnum graphType;
      private IIActionClass actionClass;
      private IScaling scaling;

      protected enum FinalDataEnum
      {
        upper,
        lower,
        both
      }

      public Trace ParentTrace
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

      public IFinalData FinalData
      {
        get
        {
          return finalData;
        }
        set
        {
          finalData = value;
        }
      }

      public GraphTypeEnum GraphType
      {
        get
        {
          return graphType;
        }
        set
        {
          graphType = value;
        }
      }

      public IIActionClass ActionClass
      {
        get
        {
          return actionClass;
        }
        set
        {
          actionClass = value;
        }
      }

      public IScaling Scaling
      {
        get
        {
          return scaling;
        }
        set
        {
          scaling = value;
        }
      }

      public AutoScaleWorker(Trace parentTrace)
      {
        this.ParentTrace = parentTrace;
        this.FinalData = parentTrace.FinalData;
        this.GraphType = parentTrace.GraphType;
        this.ActionClass = parentTrace.ActionClass;
        this.Scaling = parentTrace.Scaling;
      }

      /// <summary>
      /// Snaps the scale to 1, 2, 5 or 10 times a power of ten and rounds the reference to a
      /// multiple of the scale's decade. For a scale of 0.37: exponent −1, 3.7 rounds to 4, graded
      /// to 5, scale 0.5; the decade is 0.1, so a reference of 12.34 becomes 12.3. Math.Round
      /// rounds halves to even, so a ratio of 2.5 becomes 2 and grades to 2.
      /// </summary>
      protected void GetFinalScaleValue(ScaleItem raw, out Trace.AutoScaleWorker.ScaleItem final)
      {

        final = new ScaleItem();

        double grade = 0.0;
        double exponent = Math.Floor((Math.Log10(raw.scale)));
        {
          double theDiv = Math.Round(raw.scale / Math.Pow(10.0, exponent));

          if (theDiv == 1.0)
          {
            grade = (1.0);
          }
          else if ((theDiv > 1.0) && (theDiv <= 2.0))
          {
            grade = (2.0);
          }
          else if ((theDiv > 2.0) && (theDiv <= 5.0))
          {
            grade = (5.0);
          }
          else
          {
            grade = (10.0);
          }
        }

        double scale = grade * Math.Pow(10.0, exponent);

        double exp = Math.Floor((Math.Log10(scale)));

        double grad = Math.Pow(10.0, exp);

        double reference = 0.0;
        {
          reference = Math.Round(raw.reference / grad) * grad;
        }
        final.reference = reference;
        final.scale = scale;
      }



      /// <summary>
      /// In improved case we just check to make sure its not single point
      /// then we just cash the max value.
      /// </summary>
      public virtual void Invoke()
      {
        if (IsSinglePoint())
        {
          SinglePointScaling();
          return;
        }
        MultiPointScaling();
      }

      /// <summary>
      /// Zero or one value both count as a single point.
      /// </summary>
      protected bool IsSinglePoint()
      {
        List<float> dataBuffer = GetTraceDataBuffer();
        if (dataBuffer.Count <= 1)
        {
          return true;
        }
        return false;
      }

      protected float GetSinglePointValue()
      {
        List<float> dataBuffer = GetTraceDataBuffer();
        return dataBuffer[0];
      }

      /// <summary>
      /// Keeps the resolution at no less than 0.001 per division so a flat trace still gets a
      /// usable scale.
      /// </summary>
      protected virtual float GetEffeciveScalePerDiv(float value)
      {
        if (value <= 0.001f)
        {
          return 0.001f;
        }
        else
        {
          return value;
        }
      }

      protected virtual float GetSinglePointEffeciveScalePerDiv(float value)
      {
        return 0.01f;
      }
      protected ISystemControl SysCtrl
      {
        get
        {
          return ParentTrace.SysCtrl;
        }
      }

      /// <summary>
      /// Graph types with enum values 18 to 27 are left unscaled, and those above 27 use five
      /// divisions. The resolution is fixed at 0.01 and the single value becomes the reference,
      /// shifted by one resolution step per division the reference line sits off centre: with 10
      /// divisions and the line at 7 the value rises by 2 × 0.01.
      /// </summary>
      protected virtual void SinglePointScaling()
      {
        if (((int)GraphType) > 17 & ((int)GraphType) < 28)
        {
          return;
        }

        int div = SysCtrl.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
        if (((int)GraphType) > 27)
        {
          div = 5;
        }

        float maxValue = GetMaxValue();
        float minValue = GetMinValue();
        float rg = System.Math.Abs(maxValue - minValue);

        float rawResolution = this.Scaling.Resolution;


        float effectiveResolution = GetSinglePointEffeciveScalePerDiv(rawResolution);
        try
        {
          this.Scaling.Resolution = effectiveResolution;
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog(
          "Exception caught in setting resolution: {0}" + ex.ToString(), ex);
        }

        float rawReferenceLine = this.Scaling.ReferenceLine;
        float rawReferenceValue = GetSinglePointValue();


        int div_2 = div / 2;
        float drift = 0.0f;
        int divergence = 0;
        if (rawReferenceLine < div_2)
        {
          divergence = div_2 - System.Convert.ToInt16(rawReferenceLine);
          drift = divergence * effectiveResolution;
          rawReferenceValue -= drift;
        }
        if (rawReferenceLine > div_2)
        {
          divergence = System.Convert.ToInt16(rawReferenceLine) - div_2;
          drift = divergence * effectiveResolution;
          rawReferenceValue += drift;
        }

        // drift might move it off edge, by right disallow drift as it is preference
        // not essential
        rawReferenceValue = GradeReferenceValue(effectiveResolution, rawReferenceValue);

        ScaleItem finalValue;
        this.GetFinalScaleValue(new ScaleItem(effectiveResolution, rawReferenceValue), out finalValue);


        try
        {
          this.Scaling.Resolution = System.Convert.ToSingle(finalValue.scale);
          this.Scaling.ReferenceValue = System.Convert.ToSingle(finalValue.reference);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog(
            "Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
        }
      }


      /// <summary>
      /// Pair of scale per division and reference value passed into and out of GetFinalScaleValue.
      /// </summary>
      internal class ScaleItem
      {
        public double scale;
        public double reference;

        public ScaleItem(double _scale, double _reference)
        {
          this.scale = _scale;
          this.reference = _reference;
        }

        public ScaleItem()
        {

        }
      }

      protected static string GetDisplayString(double value)
      {
        FormatStateController controller = new FormatStateController();
        string result = controller.FormatString(value);
        return result;
      }
      /// <summary>
      /// Resolution is the value range divided by the division count, rounded up to a 1-2-5 step
      /// and floored at 0.001; the reference line is moved to the centre and the reference value
      /// set to the middle of the range. For max 10, min −30 over 10 divisions: range 40, raw 4,
      /// step 5, reference −10, which GetFinalScaleValue leaves as 5 and −10. Failures are logged,
      /// not thrown.
      /// </summary>
      protected virtual void MultiPointScaling()
      {
        try
        {
          // Enum values 20 to 27 are skipped here, a narrower range than the single-point path
          // uses.
          if (((int)GraphType) > 19 & ((int)GraphType) < 28)
          {
            return;
          }

          int div = SysCtrl.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
          if (((int)GraphType) > 27)
          {
            div = 5;
          }

          float maxValue = GetMaxValue();
          float minValue = GetMinValue();
          float rg = System.Math.Abs(maxValue - minValue);
          float rawResolution = (float)rg / div;

          float effectiveResolution = GetDiscreteResolution(100000.0f, rawResolution);
          effectiveResolution = GetEffeciveScalePerDiv(effectiveResolution);
          try
          {
            this.Scaling.Resolution = effectiveResolution;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
            "Exception caught in setting resolution: {0}" + ex.ToString(), ex);
          }

          // If Scaling keeps the assigned centre line, neither drift branch below applies.
          this.Scaling.ReferenceLine = div / 2;


          float rawReferenceLine = this.Scaling.ReferenceLine;
          float rawReferenceValue = maxValue - rg / 2.0f;


          int div_2 = div / 2;
          float drift = 0.0f;
          int divergence = 0;
          if (rawReferenceLine < div_2)
          {
            divergence = div_2 - System.Convert.ToInt16(rawReferenceLine);
            drift = divergence * effectiveResolution;
            rawReferenceValue -= drift;
          }
          if (rawReferenceLine > div_2)
          {
            divergence = System.Convert.ToInt16(rawReferenceLine) - div_2;
            drift = divergence * effectiveResolution;
            rawReferenceValue += drift;
          }

          // with span change, value cannot be driftted.
          // should scale automatically grade to closest range of span.
          rawReferenceValue = GradeReferenceValue(effectiveResolution, rawReferenceValue,
            minValue, maxValue, div);

          ScaleItem finalValue;
          this.GetFinalScaleValue(new ScaleItem(effectiveResolution, rawReferenceValue), out finalValue);

          try
          {
            this.Scaling.Resolution = System.Convert.ToSingle(finalValue.scale);
            this.Scaling.ReferenceValue = System.Convert.ToSingle(finalValue.reference);
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
              "Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
          }
        }
        catch (Exception e)
        {
          MtELWrapper.WriteErrorToEventLog("Exception caught MultipointScaling in Trace.cs." + e.ToString(), e);
        }
      }



      protected FinalDataEnum GetTraceDataType()
      {
        FinalDataEnum type = FinalDataEnum.upper;
        try
        {
          switch (GraphType)
          {
            case GraphTypeEnum.LogMag:
            case GraphTypeEnum.MaxHold:
            case GraphTypeEnum.mMhm:
            case GraphTypeEnum.mMj:
            case GraphTypeEnum.mMpj:
            case GraphTypeEnum.MinHold:
            case GraphTypeEnum.NoGraph:
            case GraphTypeEnum.Real:
            case GraphTypeEnum.SWR:
            case GraphTypeEnum.p1qm:
              type = FinalDataEnum.upper;
              break;
            // note that unwrapped phase used side view also.
            case GraphTypeEnum.Phase:
            case GraphTypeEnum.GroupDelay:
            case GraphTypeEnum.Imaginary:
            case GraphTypeEnum.UnwrapPhase:
            case GraphTypeEnum.AbsoluteGroupDelay:
            case GraphTypeEnum.NegativeGroupDelay:
              type = FinalDataEnum.lower;
              break;

            case GraphTypeEnum.PAdmit:
            case GraphTypeEnum.PImpedance:
            case GraphTypeEnum.SmithAdmit:
            case GraphTypeEnum.SmithB:
            case GraphTypeEnum.SmithYp:
            case GraphTypeEnum.SmithZs:
            case GraphTypeEnum.PhaseMagnitude:
            case GraphTypeEnum.SmithChart:
            case GraphTypeEnum.SmithG:
            case GraphTypeEnum.SmithImpedance:
            case GraphTypeEnum.SmithLs:
            case GraphTypeEnum.SmithR:
            case GraphTypeEnum.SmithX:
            case GraphTypeEnum.Polar:
            case GraphTypeEnum.msmsm3:
            case GraphTypeEnum.mspsm3:
              type = FinalDataEnum.both;
              break;
          }
        }
        catch
        {
          throw;
        }
        return type;
      }

      /// <summary>
      /// Should be reimplemented with ActionClass.TraceDataAssignment.
      /// </summary>
      protected virtual List<float> GetTraceDataBuffer()
      {

        // Lower-only graph types scale the imaginary half; two-half types scale the real half here
        // and leave the other to SubTraceAutoScaleWorker.
        List<float> dataBuffer = FinalData.RealValues;
        FinalDataEnum type = GetTraceDataType();
        switch (type)
        {
          case FinalDataEnum.upper:
            dataBuffer = FinalData.RealValues;
            break;
          case FinalDataEnum.lower:
            dataBuffer = FinalData.ImagValue;
            break;
          case FinalDataEnum.both:
            dataBuffer = FinalData.RealValues;
            break;
        }
        return dataBuffer;
      }

      /// <summary>
      /// Starts from float.MinValue, so an empty buffer returns that value; the lock on the list
      /// object keeps writers using the same lock out during the scan.
      /// </summary>
      protected float GetMaxValue()
      {
        float result = float.MinValue;
        List<float> dataBuffer = GetTraceDataBuffer();
        lock (dataBuffer)
        {
          try
          {
            for (int i = 0; i < dataBuffer.Count; i++)
            {
              result = System.Math.Max(result, dataBuffer[i]);
            }
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog
            ("Exception caught in setting resolution: {0}" + ex.ToString(), ex);
          }
        }
        return result;
      }

      protected float GetMinValue()
      {
        float result = float.MaxValue;
        List<float> dataBuffer = GetTraceDataBuffer();
        lock (dataBuffer)
        {
          try
          {
            for (int i = 0; i < dataBuffer.Count; i++)
            {
              result = System.Math.Min(result, dataBuffer[i]);
            }
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog
            ("Exception caught in setting resolution: {0}" + ex.ToString(), ex);
          }
        }
        return result;
      }

      /// <summary>
      /// Rounds a value up to the next 1, 2 or 5 step by scaling it to an integer and editing its
      /// digit string: the first digit becomes 2 for 1, 5 for 2 to 4, and 1 with one more digit for
      /// 5 and above, the rest become 0. For example 0.37 × 100000 = 37000 becomes 50000, giving
      /// 0.5; 7.3 gives 730000, then 100000 over 10000, giving 10. Zero stays zero.
      /// </summary>
      protected static float GetDiscreteResolution(float upscaleFactor, float input)
      {
        long teval = Convert.ToInt64(input * upscaleFactor);
        string str_2 = teval.ToString();
        byte[] quasy_ares = System.Text.Encoding.UTF8.GetBytes(str_2);
        byte target = quasy_ares[0];
        int i = 0;
        for (i = 1; i < quasy_ares.Length; i++)
        {
          quasy_ares[i] = (byte)('0');
        }
        if (target >= (byte)'1' & target < (byte)'2')
        {
          quasy_ares[0] = (byte)'2';
        }
        if (target >= (byte)'2' & target < (byte)'5')
        {
          quasy_ares[0] = (byte)'5';
        }
        if (target >= (byte)'5')
        {
          quasy_ares[0] = (byte)'1';
          upscaleFactor /= 10.0f;
        }
        string quasy_str = System.Text.Encoding.UTF8.GetString(quasy_ares);
        long quasi_int = long.Parse(quasy_str, NumberStyles.Any, CultureInfo.InvariantCulture);
        float quasi_float = quasi_int / upscaleFactor;
        return quasi_float;
      }
      /// <summary>
      /// Grades the reference through the two-argument overload and moves it to a multiple of the
      /// resolution; C# % keeps the sign of the dividend, so −12.3 with resolution 5 gives −12.3 −
      /// (−2.3) = −10. A result outside the data's min and max falls back to the ungraded
      /// reference.
      /// </summary>
      protected virtual float GradeReferenceValue(float rawResolution, float rawRefernceValue, float min, float max, int nd)
      {
        // for adjacent grid to be continuous, resolution is useless when grading it.
        // resolution cn only be gradeable when assignment of buffer to adjacent grid
        // is broken.
        float result = GradeReferenceValue(rawResolution, rawRefernceValue);
        // for any decimal number % 0.6 where a= b%c, and the a = 0 does not mean that c is a factor of
        // b, because b = (b >= 0) ?((int)(b/c) + (b%c )/c) * c: ((int)(b/c) - ((-b)%c )/-c) * c;
        result -= result % rawResolution;


        float maxbound = (nd / 2) * rawResolution + result;
        float minbound = result - (nd / 2) * rawResolution;

        // no drifting for looks sake
        if (result > max || result < min)
        {
          result = rawRefernceValue;
        }
        // no drift for looks sake.
        if (result > maxbound || result < minbound)
        {
          result = rawRefernceValue;
        }
        return result;
      }
      /// <summary>
      /// Rounds the reference to a number of decimals taken from the resolution's display string:
      /// decimal places minus one, minus one more when the string carries a prefix letter, taken as
      /// an absolute value. A display string of 12.5 gives 1 − 1 = 0 decimals; 50m gives 0 − 1 − 1
      /// = −2 and so 2 decimals.
      /// </summary>
      protected virtual float GradeReferenceValue(float rawResolution, float rawRefernceValue)
      {

        string tocompute = GetDisplayString(rawResolution);
        char[] ext_si = { 'a', 'f', 'p', 'n', 'u', 'm', 'A', 'k', 'M', 'G', 'T' };

        int dc_place = GetDecimalPlace(tocompute);
        bool prefix = false;
        int keggesse = tocompute.IndexOfAny(ext_si);
        if (keggesse != -1)
        {
          prefix = true;
        }
        int alter_dc = dc_place - 1;
        if (prefix)
        {
          alter_dc -= 1;
        }
        alter_dc = Math.Abs(alter_dc);
        string last_product = rawRefernceValue.ToString(string.Format("N{0}", alter_dc));
        double last_dbl = double.Parse(last_product, NumberStyles.Any, CultureInfo.InvariantCulture);
        return (float)last_dbl;
      }

      /// <summary>
      /// Counts characters after the current culture's decimal separator: 12.345 gives 3, and a
      /// string without a separator gives 0.
      /// </summary>
      protected int GetDecimalPlace(string testString)
      {
        string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        bool hasDecimalSeparator = false;
        int element;
        int dcs = testString.IndexOf(decimalSeparator);

        if (dcs != -1)
        {
          hasDecimalSeparator = true;
        }
        if (!hasDecimalSeparator)
        {
          element = (int)(0);
        }
        else
        {
          element = (int)(testString.Length - (dcs + decimalSeparator.Length));
        }
        return element;
      }

      /// <summary>
      /// Format string algorithm construct
      /// </summary>
      public abstract class FormatState
      {
        protected FormatStateController stateController;

        public enum NextState
        {
          BASIC_FORMAT_STATE,
          GET_PREFIX_STATE
        }

        public abstract bool Run();

        protected int Nad
        {
          get
          {
            return stateController.Nad;
          }
          set
          {
            stateController.Nad = value;
          }
        }
        protected bool IsNegative
        {
          get
          {
            return stateController.IsNegative;
          }
          set
          {
            stateController.IsNegative = value;
          }
        }
        protected string ResultString
        {
          get
          {
            return stateController.ResultString;
          }
          set
          {
            stateController.ResultString = value;
          }
        }
        /// <summary>
        /// Formats the value with 18 fixed decimals and trims trailing zeros, so 12.5 gives 12.5
        /// with length 4 and 12 gives 12 followed by the separator, length 3.
        /// </summary>
        protected int GetTrueStringLength()
        {
          string string_1 = TestValue.ToString();
          string temp_1 = TestValue.ToString("F18");
          int i = temp_1.Length;
          char[] terminator = new char[] { '0' };
          string truetemp = temp_1.TrimEnd(terminator);
          int removed_length = truetemp.Length;
          return removed_length;
        }
        public prefixEnum Prefix
        {
          get
          {
            return stateController.Prefix;
          }
          set
          {
            stateController.Prefix = value;
          }
        }
        protected void SetNextState(NextState stateEnum)
        {
          NextState state = stateEnum;
          switch (state)
          {
            case NextState.BASIC_FORMAT_STATE:
              this.stateController.NextState = this.stateController.BasicFormatState;
              break;
            case NextState.GET_PREFIX_STATE:
              this.stateController.NextState = this.stateController.GetPrefixState;
              break;
          }
        }


        /// <summary>
        /// Starts at the unit index 6 and moves one prefix down per factor of 1000 while the value
        /// is below 1 (not below index 0), or up per factor while above 1000 (not above index 10).
        /// For example 0.0042 gives index 5 (m) and 2.5e6 gives index 8 (M); 0 and exactly 1000
        /// keep index 6.
        /// </summary>
        public static prefixEnum GetPrefix(double value)
        {
          int element = 6;
          string str = "";

          if (value < 0)
          {
            str += (char)('-');
            value = -value;
          }
          while (value != 0 && value < 1 && element > 0)
          {
            value *= 1000.0;
            element -= 1;
          }
          while (value != 0 && value > 1000 && element < 10)
          {
            value /= 1000.0;
            element++;
          }
          prefixEnum pre_fix = (prefixEnum)element;
          return pre_fix;
        }

        /// <summary>
        /// Convert.ToInt64 rounds to the nearest integer, so 2.7 gives an integer part of 3 and a
        /// fraction of 0.3; the fraction length is the fraction's string length minus one.
        /// </summary>
        public static void GetNumberPartsLength(double theDecNumber, out int integerLength, out int fractionLength)
        {
          long intPart = Convert.ToInt64(theDecNumber);
          double theFteval = Math.Abs(theDecNumber - intPart);
          string br = intPart.ToString();
          int first_part = br.Length;
          string temp_1 = theFteval.ToString();
          int second_part = temp_1.Length;
          second_part--;
          integerLength = first_part;
          fractionLength = second_part;
          return;
        }
        protected int NumberOfCharacter
        {
          get
          {
            return stateController.NumberOfCharacter;
          }
          set
          {
            stateController.NumberOfCharacter = value;
          }
        }

        public double TestValue
        {
          get
          {
            return stateController.TestValue;
          }
          set
          {
            stateController.TestValue = value;
          }
        }

        protected bool IsInteger(double d)
        {
          try
          {
            int.Parse(d.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
          }
          catch (FormatException)
          {
            return false;
          }
          return true;
        }

        public FormatState(FormatStateController controller)
        {
          this.stateController = controller;
        }
        /// <summary>
        /// Returns 0 when the integer and fraction strings fit in NumberOfCharacter together;
        /// otherwise the places left after the integer part and one separator.
        /// </summary>
        protected int GetNumberOfDecimalPlace(double theDecNumber)
        {
          int intPart = Convert.ToInt32(theDecNumber);
          double theFteval = Math.Abs(theDecNumber - intPart);

          string str_1 = intPart.ToString();
          int first_part = str_1.Length;
          string str_0 = theFteval.ToString();
          int second_part = str_0.Length;
          second_part--;

          int totalnum = first_part + second_part;
          int answer = 0;
          if (totalnum > NumberOfCharacter)
          {
            answer = NumberOfCharacter - first_part - 1;
          }
          return answer;
        }


        public enum prefixEnum : int
        {
          a = 0,
          f = 1,
          p = 2,
          n = 3,
          u = 4,
          m = 5,
          A = 6,
          k = 7,
          M = 8,
          G = 9,
          T = 10
        }
        /// <summary>
        /// Indexed by prefixEnum, so each multiplier sits at its prefix's enum value; A at index 6
        /// is the unit factor 1.
        /// </summary>
        internal static double[] prefixValue = {1e-18,//a
            1e-15,//f
            1e-12,//p
            1e-9,//n
            1e-6,//u
            1e-3,//m
            1e-0,//
            1e3,//k
            1e6,//M
            1e9,//G
            1e12//T
          };

      }

      private class GetPrefixState : FormatState
      {
        public GetPrefixState(AutoScaleWorker.FormatStateController controller)
          : base(controller)
        {
        }
        /// <summary>
        /// Chooses the prefix for the current value, divides the value by that prefix's multiplier
        /// and hands control back to the basic state.
        /// </summary>
        public override bool Run()
        {

          this.Prefix = FormatState.GetPrefix(this.TestValue);
          double valueDivider = prefixValue[(int)(this.Prefix)];
          this.TestValue /= valueDivider;
          this.SetNextState(NextState.BASIC_FORMAT_STATE);

          return false;
        }
      }
      private class BasicFormatState : FormatState
      {
        public BasicFormatState(AutoScaleWorker.FormatStateController controller)
          : base(controller)
        {
        }

        /// <summary>
        /// Negative values are made positive once and cost one character, so a later return from
        /// the prefix state does not count the sign again. Values that are too long or leave no
        /// room for decimals go to the prefix state; otherwise the value is rounded to the room
        /// left (one less when a prefix letter follows, at most Nad places) and appended with its
        /// prefix letter, no letter for unit.
        /// </summary>
        public override bool Run()
        {

          if (TestValue < 0)
          {
            this.IsNegative = true;
            NumberOfCharacter -= 1;
            TestValue = -TestValue;
          }
          int n = this.GetTrueStringLength();
          if (n > NumberOfCharacter && TestValue < 1.0)
          {
            this.SetNextState(NextState.GET_PREFIX_STATE);
            return false;
          }

          int intLength;
          int fLength;
          FormatState.GetNumberPartsLength(TestValue, out intLength, out fLength);

          int possibleRounding = NumberOfCharacter - intLength - 1;
          if (possibleRounding <= 0)
          {
            this.SetNextState(NextState.GET_PREFIX_STATE);
            return false;
          }
          if (prefixEnum.A != Prefix)
          {
            possibleRounding--;
          }
          if (possibleRounding > Nad)
          {
            possibleRounding = Nad;
          }
          TestValue = Math.Round(TestValue, possibleRounding);
          if (IsNegative)
          {
            ResultString += ('-');
            ResultString += TestValue;
          }
          else
          {
            ResultString += TestValue;
          }
          if (prefixEnum.A != Prefix)
          {
            ResultString += (Prefix.ToString());
          }

          return true;
        }
      }

      public class FormatStateController
      {
        private int nad;
        private bool isNegative;
        private double rawValue;
        private FormatState.prefixEnum prefix;
        private int numberOfCharacter;
        private string resultString;
        internal FormatState NextState;
        internal FormatState BasicFormatState;
        internal FormatState GetPrefixState;

        public int Nad
        {
          get
          {
            return nad;
          }
          set
          {
            nad = value;
          }
        }
        public bool IsNegative
        {
          get
          {
            return isNegative;
          }
          set
          {
            isNegative = value;
          }
        }
        public double TestValue
        {
          get
          {
            return rawValue;
          }
          set
          {
            rawValue = value;
          }
        }
        public FormatState.prefixEnum Prefix
        {
          get
          {
            return prefix;
          }
          set
          {
            prefix = value;
          }
        }
        public int NumberOfCharacter
        {
          get
          {
            return numberOfCharacter;
          }
          set
          {
            numberOfCharacter = value;
          }
        }
        public string ResultString
        {
          get
          {
            return resultString;
          }
          set
          {
            resultString = value;
          }
        }

        /// <summary>
        /// Default limits: at most four decimal places and nine characters in total.
        /// </summary>
        public FormatStateController()
        {
          nad = 4;
          numberOfCharacter = 9;
          this.Init();
        }

        private void Init()
        {
          this.BasicFormatState = new AutoScaleWorker.BasicFormatState(this);
          this.GetPrefixState = new AutoScaleWorker.GetPrefixState(this);
          Prefix = FormatState.prefixEnum.A;
          isNegative = false;
          NextState = this.BasicFormatState;
        }

        /// <summary>
        /// Resets state so one controller can format several values, then runs states until one
        /// reports completion.
        /// </summary>
        public string FormatString(double rawValue)
        {
          this.Init();
          this.TestValue = rawValue;
          bool res = false;
          while (res != true)
          {
            res = this.NextState.Run();
          }
          return resultString;
        }

      }


    }

    /// <summary>
    /// Group delay values are small, so the floors here are 1e-13 per division instead of 0.001 and
    /// 0.01.
    /// </summary>
    private class GroupDelayScaleWorker : AutoScaleWorker
    {
      public GroupDelayScaleWorker(Trace parentTrace)
        : base(parentTrace)
      {

      }

      protected override float GetSinglePointEffeciveScalePerDiv(float value)
      {
        return System.Convert.ToSingle(1e-13);
      }

      protected override float GetEffeciveScalePerDiv(float value)
      {
        if (value <= 1e-13f)
        {
          return 1e-13f;
        }
        else
        {
          return value;
        }
      }
      /// <summary>
      /// float.ToString switches to exponent notation for small magnitudes; in that case the
      /// reference is written with an SI prefix, its digits rounded to the display string's decimal
      /// count minus four (not below zero), and multiplied back by the prefix value. For a display
      /// string of 2.3456n this keeps 0 places, giving 2 × 1e-9. Without an exponent the reference
      /// is rounded through an N-format string and parsed with the invariant culture.
      /// </summary>
      protected override float GradeReferenceValue(float rawResolution, float rawRefernceValue)
      {
        string part = rawResolution.ToString();
        string dec_sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        string part_1 = "E";
        bool hasDecimalSeparator = false;
        int element;
        int decimalIndex = part.IndexOf(dec_sep);
        if (decimalIndex != -1)
        {
          hasDecimalSeparator = true;
        }
        decimalIndex = part.IndexOf(part_1);
        if (decimalIndex != -1)
        {
          FormatState.prefixEnum my_fix = FormatState.GetPrefix(rawRefernceValue);
          double mult = FormatState.prefixValue[(int)my_fix];
          char[] ext_si = { 'a', 'f', 'p', 'n', 'u', 'm', 'A', 'k', 'M', 'G', 'T' };
          string moto_f = GetDisplayString(rawRefernceValue);

          int aha = moto_f.IndexOfAny(ext_si);
          if (aha != -1)
          {
            moto_f = moto_f.Remove(aha);
          }
          int dc_place = GetDecimalPlace(moto_f);
          float sp = float.Parse(moto_f, NumberStyles.Any, CultureInfo.InvariantCulture);
          dc_place -= 4;
          if (dc_place <= 0)
          {
            dc_place = 0;
          }
          sp = System.Convert.ToSingle(Math.Round(sp, dc_place));
          sp *= (float)mult;
          return sp;
        }
        if (!hasDecimalSeparator)
        {
          element = (int)(0);
        }
        else
        {
          element = (int)(part.Length - (decimalIndex + dec_sep.Length));
        }
        string resultString = rawRefernceValue.ToString(string.Format("N{0}", element));
        double result_value = double.Parse(resultString, NumberStyles.Any, CultureInfo.InvariantCulture);
        return (float)result_value;
      }
      /// <summary>
      /// Same steps as the base multi-point scaling but with an upscale factor of 1e18 for the
      /// 1-2-5 step: a range of 4e-9 over 10 divisions gives 4e-10, about 4e8 after upscaling,
      /// stepped to 5e8 and so 5e-10 per division. The reference is graded without the min/max
      /// fallback.
      /// </summary>
      protected override void MultiPointScaling()
      {
        try
        {
          if (((int)GraphType) > 19 & ((int)GraphType) < 28)
          {
            return;
          }

          int div = SysCtrl.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
          if (((int)GraphType) > 27)
          {
            div = 5;
          }

          float maxValue = GetMaxValue();
          float minValue = GetMinValue();

          double GDud = maxValue - minValue;
          double GdUd = Math.Abs(GDud);

          float DeflatedResolution = (float)GdUd / div;

          float GDe = Convert.ToSingle(1e18);
          float GDef = GetDiscreteResolution(GDe, DeflatedResolution);

          float GDefr = GetEffeciveScalePerDiv(GDef);
          try
          {
            this.Scaling.Resolution = GDefr;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
            "Exception caught in setting resolution: {0}" + ex.ToString(), ex);
          }

          this.Scaling.ReferenceLine = div / 2;


          float GDRl = this.Scaling.ReferenceLine;
          float GDRv = maxValue - System.Convert.ToSingle(GdUd / 2.0f);


          int div_2 = div / 2;
          float drift = 0.0f;
          int divergence = 0;
          if (GDRl < div_2)
          {
            divergence = div_2 - System.Convert.ToInt16(GDRl);
            drift = divergence * GDefr;
            GDRv -= drift;
          }
          if (GDRl > div_2)
          {
            divergence = System.Convert.ToInt16(GDRl) - div_2;
            drift = divergence * GDefr;
            GDRv += drift;
          }
          GDRv = GradeReferenceValue(GDefr, GDRv);

          ScaleItem finalValue;

          this.GetFinalScaleValue(new ScaleItem(GDefr, GDRv), out finalValue);


          try
          {
            this.Scaling.Resolution = System.Convert.ToSingle(finalValue.scale);
            this.Scaling.ReferenceValue = System.Convert.ToSingle(finalValue.reference);
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
              "Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
          }
        }
        catch (Exception e)
        {
          MtELWrapper.WriteErrorToEventLog
            ("Exception caught in multiPointScaling of trace.cs" + e.ToString(), e);
        }
      }
    }

    /// <summary>
    /// Scales the second axis of two-half graph types: reads the imaginary values and writes the
    /// lower resolution and lower reference in Scaling, leaving the main axis untouched.
    /// </summary>
    private class SubTraceAutoScaleWorker : AutoScaleWorker
    {
      public SubTraceAutoScaleWorker(Trace parentTrace)
        : base(parentTrace)
      {
      }



      protected override List<float> GetTraceDataBuffer()
      {
        // note that for sub trace autoscaling we r only interested in its lower trace value.
        List<float> dataBuffer = FinalData.RealValues;
        FinalDataEnum type = GetTraceDataType();
        switch (type)
        {
          case FinalDataEnum.upper:
            dataBuffer = FinalData.RealValues;
            break;
          case FinalDataEnum.lower:
            dataBuffer = FinalData.ImagValue;
            break;
          case FinalDataEnum.both:
            dataBuffer = FinalData.ImagValue;
            break;
        }
        return dataBuffer;
      }


      /// <summary>
      /// Keeps the existing lower resolution instead of a fixed step and places the single value
      /// relative to the lower reference line, which is not re-centred.
      /// </summary>
      protected override void SinglePointScaling()
      {
        if (((int)GraphType) > 17 & ((int)GraphType) < 28)
        {
          return;
        }

        int div = SysCtrl.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
        if (((int)GraphType) > 27)
        {
          div = 5;
        }

        float maxValue = GetMaxValue();
        float minValue = GetMinValue();
        float rg = System.Math.Abs(maxValue - minValue);

        float rawResolution = this.Scaling.LowerResolution;


        float effectiveResolution = rawResolution;

        try
        {
          this.Scaling.LowerResolution = effectiveResolution;
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog(
          "Exception caught in setting resolution: {0}" + ex.ToString(), ex);
        }

        float rawReferenceLine = this.Scaling.LowerReferenceLine;
        float rawReferenceValue = GetSinglePointValue();


        int div_2 = div / 2;
        float drift = 0.0f;
        int divergence = 0;
        if (rawReferenceLine < div_2)
        {
          divergence = div_2 - System.Convert.ToInt16(rawReferenceLine);
          drift = divergence * effectiveResolution;
          rawReferenceValue -= drift;
        }
        if (rawReferenceLine > div_2)
        {
          divergence = System.Convert.ToInt16(rawReferenceLine) - div_2;
          drift = divergence * effectiveResolution;
          rawReferenceValue += drift;
        }

        rawReferenceValue = GradeReferenceValue(effectiveResolution, rawReferenceValue);

        ScaleItem finalValue;

        this.GetFinalScaleValue(new ScaleItem(effectiveResolution, rawReferenceValue), out finalValue);

        try
        {
          this.Scaling.LowerResolution = System.Convert.ToSingle(finalValue.scale);
          this.Scaling.LowerReferenceValue = System.Convert.ToSingle(finalValue.reference);
        }
        catch (Exception ex)
        {
          MtELWrapper.WriteErrorToEventLog(
            "Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
        }
      }
      
      /// <summary>
      /// Repeats the multi-point steps for the lower axis with a floor of 0.01 and skips enum
      /// values 18 to 27. The lower reference line is used as found, so drift applies: with 10
      /// divisions and the line at 3, the reference value drops by two resolution steps.
      /// </summary>
      public override void Invoke()
      {
        
          if(IsSinglePoint()){
            SinglePointScaling();
            return;
          }
        

          if (((int)GraphType) > 17 & ((int)GraphType) < 28)
          {
            return;
          }

          int div = SysCtrl.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
          if (((int)GraphType) > 27)
          {
            div = 5;
          }

          float maxValue = GetMaxValue();
          float minValue = GetMinValue();
          float rg = System.Math.Abs(maxValue - minValue);
          float rawResolution = (float)rg / div;

          float effectiveResolution = GetDiscreteResolution(100000.0f, rawResolution);
          if (effectiveResolution <= 0.01f)
          {
            effectiveResolution = 0.01f;
          }
          try
          {
            this.Scaling.LowerResolution = effectiveResolution;
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
            "Exception caught in setting resolution: {0}" + ex.ToString(), ex);
          }

          float rawReferenceLine = this.Scaling.LowerReferenceLine;
          float rawReferenceValue = maxValue - rg / 2.0f;


          int div_2 = div / 2;
          float drift = 0.0f;
          int divergence = 0;
          if (rawReferenceLine < div_2)
          {
            divergence = div_2 - System.Convert.ToInt16(rawReferenceLine);
            drift = divergence * effectiveResolution;
            rawReferenceValue -= drift;
          }
          if (rawReferenceLine > div_2)
          {
            divergence = System.Convert.ToInt16(rawReferenceLine) - div_2;
            drift = divergence * effectiveResolution;
            rawReferenceValue += drift;
          }

          rawReferenceValue = GradeReferenceValue(effectiveResolution, rawReferenceValue);

          ScaleItem finalValue;

          this.GetFinalScaleValue(new ScaleItem(effectiveResolution, rawReferenceValue), out finalValue);


          try
          {
            this.Scaling.LowerResolution = System.Convert.ToSingle(finalValue.scale);
            this.Scaling.LowerReferenceValue = System.Convert.ToSingle(finalValue.reference);
          }
          catch (Exception ex)
          {
            MtELWrapper.WriteErrorToEventLog(
              "Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
          }
        }
      
    }

    #endregion
  }
  
}
