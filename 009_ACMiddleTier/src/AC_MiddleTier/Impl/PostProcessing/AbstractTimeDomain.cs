/*
 * Implements the time-domain post-processing block for one trace. It holds the transform mode, the
 * gate and range setup, the trip definition and the zoom settings. It checks each mode change
 * against sweep, application, line type and option state, and derives the impulse width and
 * alias-free range from the sweep. Setters, gate and range change events and the end-of-sweep
 * event raise the PerformTDInit, CreateGate and PerformTD flags. PerformProcessing reads those
 * flags and calls the calibration module to initialize, build the gate and transform, in that
 * order. The window index tables, the progress indicator and its timerStarted flag are static, so
 * every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;
using System.Linq;

namespace AC_MiddleTier.Impl.PostProcessing
{
  /// <summary>
  /// Abstract base for a trace's time-domain block. Derived classes can override the mode and apply
  /// setters, the choice of actual trip definition, initialization, alias range calculation and the
  /// processing messages.
  /// </summary>
  [Serializable]
  internal abstract class AbstractTimeDomain : PostProcessingControlBase, ITimeDomain, IITimeDomain, ISerializable
  {
    #region Protected Members
    /// <summary>
    /// Current transform mode. It is written directly by InitializeFromClone and the serialization
    /// constructor, and otherwise through the DomainType setter, which validates the change.
    /// </summary>
    protected TDModeEnum domainType;
    protected ITimeDomainGate gateSetup;
    protected ITimeDomainRange rangeSetup;
    /// <summary>
    /// Backing field for IsApply. SetTimeDomainApplyFromClone and the serialization constructor
    /// write it directly, which skips the setter's notifications and its EndSweepEvent handling.
    /// </summary>
    protected bool timeDomainApply;
    /// <summary>
    /// The trip definition the user selects. It feeds CalculateImpulseWidthOrRiseTime, where
    /// MINUS_3_DB doubles the width.
    /// </summary>
    protected TDTripDefinitionEnum tripDefinition = TDTripDefinitionEnum.MINUS_60_DB;
    /// <summary>
    /// The trip definition actually handed to the calibration module. SetActualTripDefinition
    /// copies it from tripDefinition before each module call, and CalculateAliasFreeRange reads
    /// this value rather than tripDefinition.
    /// </summary>
    protected TDTripDefinitionEnum actualTripDefinition = TDTripDefinitionEnum.MINUS_60_DB;
    protected TraceEnum traceId;
    protected TDDisplayUnitEnum displayUnitType = TDDisplayUnitEnum.DISTANCE_METERS;
    /// <summary>
    /// Last reference-plane line type seen by LineTypeChanged. It starts at AIR, so the first
    /// switch to waveguide or mid-band coax counts as a change.
    /// </summary>
    protected LineType tempLineType = LineType.AIR;
    protected bool timeZoomMode;
    protected int timeZoomImpulses;
    protected double impulseWidth;
    protected double aliasFreeRange;
    protected IIParentTrace parentTrace;
    protected TDResponseEnum responseSentToModule;
    /// <summary>
    /// Set at the end of each sweep while applied and cleared after the transform runs. The
    /// PerformTD setter keeps it false whenever IsApply is false.
    /// </summary>
    protected bool performTD;
    /// <summary>
    /// True when the next processing pass must build the gate. CreateGateFunction sets it only for
    /// BANDSTOP or NOTCH gate functions.
    /// </summary>
    protected bool createGate;
    protected bool performTDInit;
    /// <summary>
    /// Filled by the calibration module through out parameters in PerformTdGate and PerformTd.
    /// HasGateShown treats null as no gate to show.
    /// </summary>
    protected List<FloatComplex> rawGateData;
    /// <summary>
    /// Static window lookup tables, shared by every instance and filled lazily by the first
    /// constructor that runs.
    /// </summary>
    protected static IDictionary<int, ITimeDomainIndexSettings> kaiserBesselIndexTable;
    protected static IDictionary<int, ITimeDomainIndexSettings> dophChevyIndexTable;
    protected static ProcessingIndicatorClass indicator;
    /// <summary>
    /// Shared by all instances, so a ClearProcessingIndicator call on any trace stops a timer that
    /// another trace started.
    /// </summary>
    protected static bool timerStarted = false;
    #endregion

    private void CreateIndexTable()
    {
      // init Kaiser Bessel table
      if (kaiserBesselIndexTable == null)
      {
        // Keys run from 0 to 10 in steps of 1 and then from 15 to 50 in steps of 5; only those
        // indices have entries.
        kaiserBesselIndexTable = new Dictionary<int, ITimeDomainIndexSettings>();

        // index, kimpulse, kstep, klrt
        kaiserBesselIndexTable.Add(0, new TimeDomainIndexSettings(0.4412, 0.408, 0.3168));
        kaiserBesselIndexTable.Add(1, new TimeDomainIndexSettings(0.4564, 0.488, 0.344));
        kaiserBesselIndexTable.Add (2, new TimeDomainIndexSettings (0.4948, 0.584, 0.4052));
        kaiserBesselIndexTable.Add (3, new TimeDomainIndexSettings (0.5448, 0.696, 0.476));
        kaiserBesselIndexTable.Add (4, new TimeDomainIndexSettings (0.5964, 0.804, 0.544));
        kaiserBesselIndexTable.Add (5, new TimeDomainIndexSettings (0.6484, 0.904, 0.608));
        kaiserBesselIndexTable.Add (6, new TimeDomainIndexSettings (0.6992, 0.992, 0.664));
        kaiserBesselIndexTable.Add (7, new TimeDomainIndexSettings (0.7452, 1.074, 0.716));
        kaiserBesselIndexTable.Add (8, new TimeDomainIndexSettings (0.7892, 1.15, 0.764));
        kaiserBesselIndexTable.Add (9, new TimeDomainIndexSettings (0.8308, 1.222, 0.812));
        kaiserBesselIndexTable.Add (10, new TimeDomainIndexSettings (0.8724, 1.288, 0.8552));
        kaiserBesselIndexTable.Add (15, new TimeDomainIndexSettings (1.0504, 1.584, 1.046));
        kaiserBesselIndexTable.Add (20, new TimeDomainIndexSettings (1.2032, 1.832, 1.208));
        kaiserBesselIndexTable.Add (25, new TimeDomainIndexSettings (1.3388, 2.052, 1.35));
        kaiserBesselIndexTable.Add (30, new TimeDomainIndexSettings (1.464, 2.248, 1.48));
        kaiserBesselIndexTable.Add (35, new TimeDomainIndexSettings (1.5748, 2.432, 1.6));
        kaiserBesselIndexTable.Add (40, new TimeDomainIndexSettings (1.6832, 2.6, 1.712));
        kaiserBesselIndexTable.Add (45, new TimeDomainIndexSettings (1.7804, 2.764, 1.812));
        kaiserBesselIndexTable.Add (50, new TimeDomainIndexSettings (1.8772, 2.912, 1.916));
      }

      // The null checks make construction idempotent: only the first instance fills each table,
      // and later instances reuse it.
      if (dophChevyIndexTable == null)
      {
        // Keys run from 0 to 200 in steps of 10, so the table has 21 entries.
        dophChevyIndexTable = new Dictionary<int, ITimeDomainIndexSettings>();

        // index, kimpulse, kstep, klrt
        dophChevyIndexTable.Add (0, new TimeDomainIndexSettings (0.4412, 0.444, 0.316));
        dophChevyIndexTable.Add (10, new TimeDomainIndexSettings (0.466, 0.512, 0.36));
        dophChevyIndexTable.Add (20, new TimeDomainIndexSettings (0.5044, 0.608, 0.422));
        dophChevyIndexTable.Add (30, new TimeDomainIndexSettings (0.5536, 0.72, 0.4904));
        dophChevyIndexTable.Add (40, new TimeDomainIndexSettings (0.6108, 0.832, 0.5616));
        dophChevyIndexTable.Add (50, new TimeDomainIndexSettings (0.6672, 0.938, 0.628));
        dophChevyIndexTable.Add (60, new TimeDomainIndexSettings (0.7188, 1.034, 0.688));
        dophChevyIndexTable.Add (70, new TimeDomainIndexSettings (0.7748, 1.1216, 0.7456));
        dophChevyIndexTable.Add (80, new TimeDomainIndexSettings (0.82, 1.204, 0.8));
        dophChevyIndexTable.Add (90, new TimeDomainIndexSettings (0.8716, 1.28, 0.848));
        dophChevyIndexTable.Add (100, new TimeDomainIndexSettings (0.9168, 1.36, 0.896));
        dophChevyIndexTable.Add (110, new TimeDomainIndexSettings (0.95, 1.43, 0.944));
        dophChevyIndexTable.Add (120, new TimeDomainIndexSettings (0.992, 1.496, 0.984));
        dophChevyIndexTable.Add (130, new TimeDomainIndexSettings (1.032, 1.56, 1.024));
        dophChevyIndexTable.Add (140, new TimeDomainIndexSettings (1.068, 1.62, 1.064));
        dophChevyIndexTable.Add (150, new TimeDomainIndexSettings (1.104, 1.676, 1.104));
        dophChevyIndexTable.Add (160, new TimeDomainIndexSettings (1.14, 1.736, 1.144));
        dophChevyIndexTable.Add (170, new TimeDomainIndexSettings (1.176, 1.79, 1.178));
        dophChevyIndexTable.Add (180, new TimeDomainIndexSettings (1.208, 1.84, 1.212));
        dophChevyIndexTable.Add (190, new TimeDomainIndexSettings (1.24, 1.892, 1.248));
        dophChevyIndexTable.Add (200, new TimeDomainIndexSettings (1.272, 1.944, 1.276));
      }
    }

    private void CreateProcessingIndicatorItems()
    {
      // One indicator serves the whole process. The event handler subscribed here belongs to the
      // first instance constructed, but it only forwards to SystemControl, so it works for any
      // trace.
      if (indicator == null)
      {
        indicator = new ProcessingIndicatorClass();
        indicator.DisplayMessageEvent += new EventHandler<TwoParamEventArgs<string, DisplayInfoType>>(indicator_DisplayMessageEvent);
        // The tick interval is set here and again each time the timer is started in
        // DisplayProcessingMessage.
        indicator.Interval = 800;
      }
    }

    private void indicator_DisplayMessageEvent(object sender, TwoParamEventArgs<string, DisplayInfoType> e)
    {
      SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(e.Arg1, e.Arg2);
    }

    /// <summary>
    /// Caches the parent's trace number as traceId and marks this block as trace-level processing.
    /// It then makes sure the shared indicator and index tables exist before any width calculation
    /// reads them.
    /// </summary>
    public AbstractTimeDomain(IIParentTrace parent)
      : base(parent.ActionClass, PostProcessingBlockType.TIMEDOMAIN)
    {
      parentTrace = parent;
      traceId = parent.TraceNum;
      IsATraceProcessing = true;
      CreateProcessingIndicatorItems();
      CreateIndexTable();
    }

    #region ISerializable
    /// <summary>
    /// Restores only the eight values that GetObjectData writes. parentTrace, traceId and the
    /// static tables are not set here, and actualTripDefinition keeps its field initializer. Any
    /// read failure is logged and rethrown.
    /// </summary>
    internal AbstractTimeDomain(SerializationInfo info, StreamingContext context)
    {
      try
      {
        gateSetup = (ITimeDomainGate)info.GetValue ("GateSetup", typeof (ITimeDomainGate));
        rangeSetup = (ITimeDomainRange)info.GetValue ("RangeSetup", typeof (ITimeDomainRange));
        displayUnitType = (TDDisplayUnitEnum)info.GetValue ("DisplayUnitType", typeof (TDDisplayUnitEnum));
        domainType = (TDModeEnum)info.GetValue ("DomainType", typeof (TDModeEnum));
        tripDefinition = (TDTripDefinitionEnum)info.GetValue ("TripDefinition", typeof (TDTripDefinitionEnum));
        timeZoomMode = info.GetBoolean ("TimeZoomMode");
        timeZoomImpulses = info.GetInt32 ("TimeZoomImpulses");
        timeDomainApply = info.GetBoolean ("IsApply");
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog ("Error in Serialization of TimeDomain.", e);
        throw;
      }
    }

    /// <summary>
    /// The key names written here must stay identical to those read in the serialization
    /// constructor. rawGateData, impulse width and alias-free range are not persisted and are
    /// recomputed after a restore.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        info.AddValue ("GateSetup", gateSetup);
        info.AddValue ("RangeSetup", rangeSetup);
        info.AddValue ("DisplayUnitType", displayUnitType);
        info.AddValue ("DomainType", domainType);
        info.AddValue ("TripDefinition", tripDefinition);
        info.AddValue ("TimeZoomMode", timeZoomMode);
        info.AddValue ("TimeZoomImpulses", timeZoomImpulses);
        info.AddValue ("IsApply", timeDomainApply);
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog ("Error in GetObjectData of TimeDomain.", e);
        throw;
      }
    }
    #endregion

    /// <summary>
    /// Writes the apply flag directly instead of through IsApply, so no marker or limit notices are
    /// sent, OFF is not promoted to STEP, and the end-of-sweep handler is only ever added, never
    /// removed. It runs after the mode has been restored, so that the width calculation and
    /// initialization use it.
    /// </summary>
    internal void SetTimeDomainApplyFromClone(bool value)
    {
      // Resetting PerformTD first leaves it false either way, because the setter forces false
      // unless IsApply is already true.
      PerformTD = false;
      timeDomainApply = value;
      if (value)
      {
        CalculateImpulseWidthOrRiseTime();
        InitTDFunction();
        ProcessingParams.EndSweepEvent += new EventHandler(ProcessingParams_EndSweepEvent);
      }
      GateFunctionChanged(GateSetup.Function);
    }

    /// <summary>
    /// Copies a saved configuration without going through the validating DomainType setter, so no
    /// conflict exceptions are thrown; a disallowed mode falls back to OFF instead. Range and gate
    /// are cloned before the apply state is set, and the mode-changed event fires last.
    /// </summary>
    public void InitializeFromClone (ITimeDomain clone)
    {
      try
      {
        timeZoomImpulses = clone.TimeZoomImpulses;
        timeZoomMode = clone.TimeZoomMode;
        tripDefinition = clone.TripDefinition;
        if (clone.DomainType != TDModeEnum.OFF)
        {
          // A non-OFF mode from the clone survives only if time domain is allowed now. For
          // example, an EYE_DIAG clone loaded onto a trace without the eye-diagram option becomes
          // OFF.
          if(!IsTimeDomainAllowed())
            domainType = TDModeEnum.OFF;
          else if(clone.DomainType == TDModeEnum.EYE_DIAG && !((Trace)ParentTrace).EyeDiagramOptionAvailable)
            domainType = TDModeEnum.OFF;
          else
            domainType = clone.DomainType;
        }
        else
          domainType = clone.DomainType;
        // The display unit is assigned to the field, so its setter does not run and no marker,
        // limit or unit-changed notices are sent here.
        displayUnitType = clone.DisplayUnitType;
        ((TimeDomainRange)RangeSetup).InitializeFromClone (clone.RangeSetup);
        ((TimeDomainGate)GateSetup).InitializeFromClone (clone.GateSetup);
        // If the restored mode ended up OFF, apply is forced off even when the clone had it on.
        if (domainType == TDModeEnum.OFF && clone.IsApply)
          SetTimeDomainApplyFromClone (false);
        else
          SetTimeDomainApplyFromClone (clone.IsApply);

        // The channel number and application name are added to the event only when an action class
        // is present.
        if (DomainTypeChangedEvent != null)
        {
          if(ActionClass!=null)
            DomainTypeChangedEvent (this, new ThreeParamEventArgs<TDModeEnum> (domainType, ActionClass.ChannelNumber,ActionClass.AppName));
          else
            DomainTypeChangedEvent (this, new ThreeParamEventArgs<TDModeEnum> (domainType));
        }
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog ("Exception caught in call to InitializeFromClone of timeDomain.", e);
        throw;
      }
    }

    /// <summary>
    /// Resets through the public setters, so each change raises its event. TripDefinition is reset
    /// before DomainType, which means its width recalculation still uses the old mode before the
    /// DomainType setter recalculates for OFF.
    /// </summary>
    internal virtual void SetToDefault()
    {
      try
      {
        ((TimeDomainRange)RangeSetup).SetToDefault ();
        ((TimeDomainGate)GateSetup).SetToDefault ();
        // The order matters: setting DomainType to OFF turns apply off inside the DomainType
        // setter, and IsApply = false then runs the apply notifications again even if nothing
        // changed.
        TimeZoomImpulses = 0;
        TimeZoomMode = false;
        TripDefinition = TDTripDefinitionEnum.MINUS_60_DB;
        DomainType = TDModeEnum.OFF;
        DisplayUnitType = TDDisplayUnitEnum.DISTANCE_METERS;
        IsApply = false;

      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog ("Exception caught in call to InitializeFromClone of timeDomain.", e);
        throw;
      }

    }

    /// <summary>
    /// Raised by width recalculation, init requests and line-type changes, and cleared by
    /// PerformTDInitialization after the calibration module has been initialized.
    /// </summary>
    protected bool PerformTDInit
    {
      get { return performTDInit; }
      set
      {
        lock (this)
          performTDInit = value;
      }
    }

    /// <summary>
    /// Setting the flag, in either direction, also clears the shared progress indicator. The lock
    /// is re-entrant, so CreateGateFunction, which already holds the lock on this, can call this
    /// setter from the same thread.
    /// </summary>
    protected bool CreateGate
    {
      get { return createGate; }
      set
      {
        lock (this)
        {
          createGate = value; 
          ClearProcessingIndicator();
         
        }
      }
    }

    /// <summary>
    /// Tells a caller whether the next pass has setup work pending, that is a gate build or an
    /// initialization.
    /// </summary>
    internal bool CreateGateOrTDInit()
    {
      bool retVal = false;
      if (CreateGate || PerformTDInit)
        retVal = true;

      return retVal;
    }

    public bool IsHarmonicSweep
    {
      get{ return ChannelComponents.FrequencySweep.IsHarmonicSweep;}
    }

    /// <summary>
    /// Any change in the requested value clears the indicator, even when the stored value is then
    /// forced to false because apply is off.
    /// </summary>
    public bool PerformTD
    {
      get { return performTD; }
      set
      {
        if(value!=performTD)
          ClearProcessingIndicator();
        if(IsApply)
          performTD = value;
        else
          performTD=false;
      }
    }

    private TDResponseEnum ResponseSentToModule
    {
      get { return responseSentToModule; }
      set { responseSentToModule = value; }
    }

    public IIParentTrace ParentTrace
    {
      get{ return parentTrace;}
      set{ parentTrace=value;}
    }

    public TDTripDefinitionEnum ActualTripDefinition
    {
      get { return actualTripDefinition; }
      set { actualTripDefinition = value; }
    }

    public TraceEnum TraceId
    {
      get{ return traceId;}
      set{ traceId=value;}
    }

    /// <summary>
    /// The base class uses the user's trip definition unchanged. Overrides can substitute another
    /// before each calibration call.
    /// </summary>
    protected virtual void SetActualTripDefinition()
    {
      ActualTripDefinition = TripDefinition;
    }

    /// <summary>
    /// True only for large sweeps on the slower line types. For example, 8001 display points on
    /// WAVEGUIDE gives true, while 7499 points or a coax line type other than COAX_MidBand gives
    /// false.
    /// </summary>
    internal virtual bool CheckDisplayMessageIndicator()
    {
      bool retVal = false;
      if (NumPoints >= 7500)
      {
        if (LineType==LineType.COAX_MidBand || LineType ==LineType.WAVEGUIDE)
          retVal = true;
      }
      return retVal;
    }

    private int NumPoints
    {
      get { return ParentTrace.DisplayNumPoints; }
    }

    private LineType LineType
    {
      get { return ChannelComponents.ReferencePlane.LineType; }
    }

    /// <summary>
    /// Starts the shared spinner timer at most once until ClearProcessingIndicator resets
    /// timerStarted. It is skipped if the indicator reports that its timer was stopped.
    /// </summary>
    internal virtual void DisplayProcessingMessage(ChannelEnum ch)
    {
      if (!timerStarted && CheckDisplayMessageIndicator() && !indicator.DisplayMessageTimerStop)
      {
        indicator.Message = ch.ToString() + " : Acquiring Data for Time Domain Processing.  Please Wait";
        timerStarted = true;
        indicator.Interval = 800;
        indicator.StartDisplayMessageTimer();
      }
    }

    /// <summary>
    /// Always updates the message text. The message is pushed to the client immediately, with the
    /// spinner restarted at its first frame, only when CheckDisplayMessageIndicator says the sweep
    /// is large.
    /// </summary>
    internal virtual void DisplayProcessingMessage()
    {
      if (indicator != null)
      {
        indicator.Message = ChanNum.ToString() + ";" + TraceId.ToString() + ": Processing time domain data.  Please Wait";
        if (CheckDisplayMessageIndicator())
        {
          if (!timerStarted && !indicator.DisplayMessageTimerStop)
          {
            timerStarted = true;
            indicator.Interval = 800;
            indicator.StartDisplayMessageTimer();
          }
          indicator.CurrSpinnerStringIndex = 0;
          SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(indicator.Message, DisplayInfoType.INFO);
        }
      }
    }

    /// <summary>
    /// Does nothing unless some instance started the timer. Since the flag is static, one trace
    /// finishing clears the message for all of them.
    /// </summary>
    public void ClearProcessingIndicator()
    {
      if (timerStarted)
      {
        indicator.Clear();
        indicator.StopDisplayMessageTimer();
        timerStarted = false;
      } 

    }

    #region ITimeDomain Members
    #region events
    public event EventHandler<ThreeParamEventArgs<TDModeEnum>> DomainTypeChangedEvent;
    public event EventHandler<ThreeParamEventArgs<TDDisplayUnitEnum>> DisplayUnitTypeChangedEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> TimeDomainIsOnChangedEvent;
    public event EventHandler<ThreeParamEventArgs<double>> AliasFreeRangeChangedEvent;
    public event EventHandler<ThreeParamEventArgs<double>> ImpulseWidthChangedEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> TimeZoomModeChangedEvent;
    public event EventHandler<ThreeParamEventArgs<int>> TimeZoomImpulsesChangedEvent;
    public event EventHandler<ThreeParamEventArgs<TDTripDefinitionEnum>> TripDefinitionChangedEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> CheckForIsTimeAxisChangedEvent;
    public event EventHandler<ThreeParamEventArgs<bool>> HasGateShownChangedEvent;
    #endregion

    /// <summary>
    /// Changing units changes how marker and limit positions are read, so both collections are told
    /// before the change is announced.
    /// </summary>
    public TDDisplayUnitEnum DisplayUnitType
    {
      get { return displayUnitType; }
      set
      {

        displayUnitType = value;
        ((MarkerCollection)ParentTrace.MarkerCollection).InformMarkerModeChange();
        ((LimitController)ParentTrace.LimitController).InformLimitModeChange();
        if (DisplayUnitTypeChangedEvent != null)
          DisplayUnitTypeChangedEvent(this, new ThreeParamEventArgs<TDDisplayUnitEnum>(displayUnitType,ActionClass.ChannelNumber,ActionClass.AppName));

      }
    }

    /// <summary>
    /// Returns whether the given time domain type is allowed with group delay enabled
    /// </summary>
    private bool DomainTypeAllowedWithGroupDelay(TDModeEnum tdType)
    {
      // Only STEP and OFF keep the trace in the frequency axis, so they are the only modes that
      // can coexist with a group delay format.
      if ((tdType == TDModeEnum.STEP) || (tdType == TDModeEnum.OFF))
        return true;
      return false;
    }
    
    /// <summary>
    /// Checks a mode change in a fixed order: application conflicts, sweep type, group delay,
    /// harmonic sweep, line type, option, then circular graph. Only after all checks pass does it
    /// update the limits and eye-diagram state, store the mode and recompute the width. The change
    /// event in the finally block fires even when nothing changed or a check threw, and it reports
    /// the mode actually stored.
    /// </summary>
    public virtual TDModeEnum DomainType
    {
      get { return domainType; }
      set
      {
        try
        {
          if (domainType != value)
          {
						// In noise figure mode any change is refused, including a change to OFF.
						// The IMD view conflict is raised only when turning time domain on.
						if (!IsTimeDomainAllowed()) {
							if (SystemControl.Instance.ChannelCollection[(int)ChanNum].ApplicationMeasurementType == ApplicationMeasurementEnum.NOISE_FIGURE) {
								throw new VNAArgumentException(ExceptionEnum.APPLICATION_CONFLICT, "Time domain not allowed in Noise Figure mode", "Not Allowed.");
							}
							else if((value != TDModeEnum.OFF) && (SystemControl.Instance.ChannelCollection[(int)ChanNum].CurrentApplication.IMDViewIsOn)){
								throw new VNAArgumentException(ExceptionEnum.APPLICATION_CONFLICT, "Time domain not allowed in IMDView", "Not Allowed.");							
							}
						}
            // Covers the remaining disallowed cases. The message names power sweep when that mode
            // is active and CW otherwise, although IsTimeDomainAllowed also refuses for other
            // reasons.
            if (value != TDModeEnum.OFF && !IsTimeDomainAllowed())
            {
              String msg = "Time domain not allowed in cw mode.";
							if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
								msg = "Time domain not allowed in power sweep mode.";
              throw new VNAArgumentException(ExceptionEnum.APPLICATION_CONFLICT, msg, "Not Allowed");
            }
            // Switching to a transform other than STEP or OFF while formatted as group delay
            // changes the format to log magnitude instead of failing.
            if ((ParentTrace.GraphType == GraphTypeEnum.GROUP_DELAY) && !DomainTypeAllowedWithGroupDelay(value))
            {
              ParentTrace.GraphType = GraphTypeEnum.LogMag;
              SystemControl.Instance.InformClientOfDisplayMessage("Group Delay not allowed with TD. Switching to logMag.",DisplayInfoType.INFO);
            }
            if (value == TDModeEnum.LOW_PASS && !CheckIfLowPassAllowed())
              throw new VNAArgumentException (ExceptionEnum.APPLICATION_CONFLICT, "Harmonic Sweep Needed for LowPass", "Not Allowed");
            if (value == TDModeEnum.EYE_DIAG && !CheckIfLowPassAllowed())
              throw new VNAArgumentException(ExceptionEnum.APPLICATION_CONFLICT, "Harmonic Sweep Needed for Eye Diagram", "Not Allowed");
            // LOW_PASS also needs a line type other than WAVEGUIDE or COAX_MidBand, which
            // CheckIfLowPassAllowWithLinetype checks. EYE_DIAG does not get this check.
            if (value == TDModeEnum.LOW_PASS && !CheckIfLowPassAllowWithLinetype())
              throw new VNAArgumentException (ExceptionEnum.APPLICATION_CONFLICT, "LowPass not available with Waveguide or Microstrip lineType.", "Not Allowed");
            if (value == TDModeEnum.EYE_DIAG && !SystemControl.Instance.Configuration.OptionsAvailable.EyeDiagram_047)
              throw new VNAArgumentException(ExceptionEnum.FEATURE_NOT_REQUESTED, "Time, Eye diagram not allowed without option47.", "Option 47 not Installed.");
            if (value == TDModeEnum.EYE_DIAG && ((Trace)ParentTrace).CheckIsCircularGraph(ParentTrace.GraphType))
            {
              ParentTrace.GraphType = GraphTypeEnum.LogMag;
              SystemControl.Instance.InformClientOfDisplayMessage("Circular graph types not supported for an eye diagram measurement. Switching to logMag.", DisplayInfoType.INFO);
            }
             
            // Called before domainType is overwritten, because it compares the outgoing mode with
            // the incoming one.
            ChangeLimitLineSettings(value);

            // Also runs before the assignment, since PerformSettingsForEyeDiagram tells entering
            // eye mode from leaving it by the old domainType.
            if (SystemControl.Instance.Configuration.OptionsAvailable.EyeDiagram_047 && ((Trace)ParentTrace).EyeDiagram != null)
              PerformSettingsForEyeDiagram(value);

            domainType = value;
            if (domainType == TDModeEnum.OFF)
              ClearProcessingIndicator();
            // Recomputed after the assignment, so the width matches the new mode; OFF gives zero.
            CalculateImpulseWidthOrRiseTime();
            if (value == TDModeEnum.OFF)
            {
              // A band-stop gate is set back to band-pass when time domain turns off. HasGateShown
              // and CheckAliasFreeRangeWithNotch both treat BANDPASS as having no active gate.
              if (GateSetup.Function == TDGateFunctionEnum.BANDSTOP)
                GateSetup.Function = TDGateFunctionEnum.BANDPASS;
              IsApply = false;
            }
            else
            {
              // domainType is already non-OFF at this point, so the IsApply setter does not
              // reassign DomainType to STEP, and the setter is not re-entered.
              IsApply = true;
              InitTDFunction();
              // STEP mode always uses a band-stop gate.
              if (value == TDModeEnum.STEP)
              {
                if (GateSetup.Function != TDGateFunctionEnum.BANDSTOP)
                  GateSetup.Function = TDGateFunctionEnum.BANDSTOP;
              }
              AddToProcessQueue(false);
            }
          }
        }
        catch (VNAArgumentException e)
        {
          throw e;
        }
        finally
        {
          if (DomainTypeChangedEvent != null)
            DomainTypeChangedEvent(this, new ThreeParamEventArgs<TDModeEnum>(domainType, ActionClass.ChannelNumber, ActionClass.AppName));
        }
      }
    }

    /// <summary>
    /// Limit segments are cleared when switching between the frequency-axis modes (OFF, STEP) and
    /// the time-axis modes (LOW_PASS, BAND_PASS, EYE_DIAG). Leaving EYE_DIAG for another time-axis
    /// mode removes only polygon segments, and LOW_PASS to BAND_PASS keeps every segment.
    /// </summary>
    private void ChangeLimitLineSettings(TDModeEnum value)
    {
      if ((value == TDModeEnum.OFF) || (value == TDModeEnum.STEP))
      {
        if (domainType == TDModeEnum.LOW_PASS || domainType == TDModeEnum.BAND_PASS || domainType == TDModeEnum.EYE_DIAG)
          DeleteLimitLineSegments(false);
      }
      if ((value == TDModeEnum.LOW_PASS) || (value == TDModeEnum.BAND_PASS) || (value == TDModeEnum.EYE_DIAG))
      {
        if ((domainType == TDModeEnum.OFF) || (domainType == TDModeEnum.STEP))
          DeleteLimitLineSegments(false);
        else if (domainType == TDModeEnum.EYE_DIAG)
          DeleteLimitLineSegments(true);
      }
    }

    /// <summary>
    /// When the flag is true only polygon-type segments are deleted; otherwise all segments are.
    /// The loop walks from the end, so deleting a segment never shifts an index that has not been
    /// visited yet.
    /// </summary>
    private void DeleteLimitLineSegments(bool fromTED_TO_NonTED)
    {
      ILimitController limitControllerImpl = ((Trace)ParentTrace).LimitController;
      if (limitControllerImpl.LimitCollection != null)
      {
        int listCount = (limitControllerImpl.LimitCollection as LimitCollection).LimitSegments.Count;
        for (int lupe = listCount - 1; lupe >= 0; lupe--)
        {
          if (fromTED_TO_NonTED)
          {
            if (UnitConversion.IsPolygonLimitTestType(limitControllerImpl.LimitCollection[lupe].TestType))
              limitControllerImpl.DeleteLimitSegmentAt(lupe);
          }
          else
            limitControllerImpl.DeleteLimitSegmentAt(lupe);
        }
      }
    }

    /// <summary>
    /// True for the three view modes that show or use a stored memory trace.
    /// </summary>
    private bool IsViewTraceModeMemoryRelated(ViewTraceEnum mode)
    {
      if (mode == ViewTraceEnum.MEMORY ||
           mode == ViewTraceEnum.DATAANDMEMORY ||
            mode == ViewTraceEnum.NORMALIZE)
        return true;
      return false;
    }

    /// <summary>
    /// Entering eye mode turns off smoothing, conversion and intra-trace math. On a real
    /// transition, outside preset, initialization and recall, it also reconciles this trace's
    /// memories with the point count of the new view. Leaving eye mode does the mirror image and
    /// then turns the eye diagram off.
    /// </summary>
    private void PerformSettingsForEyeDiagram(TDModeEnum value)
    {     
      if (value == TDModeEnum.EYE_DIAG)
      {
        ((Trace)ParentTrace).Smoothing.IsOn = false;
        ((Trace)ParentTrace).TraceConversion.ConversionMode = false;
        ((Trace)ParentTrace).IntraTrace.IntraTraceIsOn = false;

        if (domainType != TDModeEnum.EYE_DIAG && !SystemControl.Instance.IsInPresetState && !SystemControl.Instance.InitializationPhase && !SystemControl.Instance.InRecallState)
        {
          // Only memory slots whose stored memory belongs to this trace are reconciled; other
          // traces' slots are left to the two display helpers.
          var selectedTraceMemories = ((Trace)ParentTrace).MemoryConfiguration.MemorySetup.Where(kvp => kvp.Value.Memory.TraceNum == parentTrace.TraceNum);
          
          foreach (var item in selectedTraceMemories)
          {
            TraceMemory memory = ((TraceMemory)item.Value);
            if (memory.Memory.MemoryTraceAvailable)
            {
              // A memory with a non-zero normal point count is invalidated and hidden from every
              // trace. It must be retaken, because it cannot be shown in eye mode.
              if (memory.Memory.MemoryTraceNumPoint != 0)
              {
                memory.SetLastDisplayAndNumPoints(memory.Memory.MemoryTraceNumPoint);
                memory.IsMemValidTraceMem = false;
                memory.Memory.MemoryTraceAvailable = false;
                memory.MemoryFormattedRecalled = false;
                SetOtherTraceMemoryDisplay(item.Key);
              }
            }
            else
            {
              // If the memory has no normal trace but its eye data has as many points as the
              // current eye data, it is marked valid again without a new sweep.
              if (memory.MemoryEyeDataAfterGTC.NumPoints == ((Trace)ParentTrace).EyeDiagram.EyeDataBeforeGTC.NumPoints)
              { //No need to sweep in this case
                if (!memory.Memory.MemoryTraceAvailable)
                  memory.Memory.MemoryTraceAvailable = true;
                if (!memory.IsMemValidTraceMem)
                {
                  memory.IsMemValidTraceMem = true;
                  memory.ConfigurePrevDisplayState(memory.MemoryEyeDataAfterGTC.NumPoints);
                }
              }
            }
          }
          
          SetActiveTraceMemoryDisplay();
          ((TraceMemoryConfiguration)ParentTrace.MemoryConfiguration).ConfigureMemoryAvailable();
        }

      }
      else
      {
        if (domainType == TDModeEnum.EYE_DIAG && !SystemControl.Instance.IsInPresetState && !SystemControl.Instance.InitializationPhase && !SystemControl.Instance.InRecallState)
        {
          var selectedTraceMemories = ((Trace)ParentTrace).MemoryConfiguration.MemorySetup.Where(kvp => kvp.Value.Memory.TraceNum == parentTrace.TraceNum);

          foreach (var item in selectedTraceMemories)
          {
            TraceMemory memory = ((TraceMemory)item.Value);
            if (memory.Memory.MemoryTraceAvailable)
            {
              // When leaving eye mode, a valid memory records the current eye point count before
              // it is invalidated, so its eye data can be matched on a later return.
              memory.MemoryEyeDataAfterGTC.NumPoints = ((Trace)ParentTrace).EyeDiagram.EyeDataBeforeGTC.NumPoints;
              memory.SetLastDisplayAndNumPoints(memory.MemoryEyeDataAfterGTC.NumPoints);
              memory.IsMemValidTraceMem = false;
              memory.Memory.MemoryTraceAvailable = false;
              memory.MemoryFormattedRecalled = false;
              SetOtherTraceMemoryDisplay(item.Key);
            }
            else
            {
              // The reverse reuse case: a memory whose stored point count equals the trace's
              // current point count is made valid again without sweeping.
              if (memory.Memory.MemoryTraceNumPoint == ((Trace)ParentTrace).NumPoints)
              { //No need to sweep in this case
                if (!memory.Memory.MemoryTraceAvailable)
                  memory.Memory.MemoryTraceAvailable = true;
                if (!memory.IsMemValidTraceMem)
                {
                  memory.IsMemValidTraceMem = true;
                  memory.ConfigurePrevDisplayState(memory.Memory.MemoryTraceNumPoint);
                }
              }
            }
          }

          SetActiveTraceMemoryDisplay();
          ((TraceMemoryConfiguration)ParentTrace.MemoryConfiguration).ConfigureMemoryAvailable();
        }

        if (((Trace)ParentTrace).EyeDiagram != null)
          ((Trace)ParentTrace).EyeDiagram.EyeDiagramIsOn = false;
      }

    }

    /// <summary>
    /// Hides any displayed memory slot in this trace's setup whose memory came from a different
    /// trace.
    /// </summary>
    private void SetActiveTraceMemoryDisplay()
    {
      foreach (var item in ((Trace)ParentTrace).MemoryConfiguration.MemorySetup)
      {
        if (item.Value.Display && (item.Value.Memory.TraceNum != parentTrace.TraceNum))
          item.Value.Display = false;
      }
    }

    /// <summary>
    /// Hides the given memory slot on every trace of the channel. The slot key must exist in every
    /// trace's MemorySetup, since it is read with the indexer.
    /// </summary>
    private void SetOtherTraceMemoryDisplay(MemoryTraceEnum memLocation)
    {
      foreach (var itemInner in ActionClass.ChannelComponents.TraceCollection)
      {
        ITraceMemory trcMemory = ((Trace)itemInner).MemoryConfiguration.MemorySetup[memLocation];
        if (trcMemory.Display)
          trcMemory.Display = false;
      }
    }
  
    /// <summary>
    /// BAND_PASS sends MAGNITUDE for a phase impulse and COMPLEX otherwise, and LOW_PASS sends the
    /// range's own response setting. Any other mode leaves the previous value in place.
    /// </summary>
    private void SetProperResponseSentToCalModule()
    {
      if (DomainType == TDModeEnum.BAND_PASS)
      {
        if (RangeSetup.IsPhaseImpulse)
          ResponseSentToModule = TDResponseEnum.MAGNITUDE;
        else
          ResponseSentToModule = TDResponseEnum.COMPLEX;
      }
      else if (DomainType == TDModeEnum.LOW_PASS)
      {
        ResponseSentToModule = RangeSetup.Response;
      }
    }

    /// <summary>
    /// Divides one bit period by 300. With DataRate 10: 10 × 1e9 = 1e10, its reciprocal is 1e-10,
    /// times 1e12 is 100, divided by 300 is about 0.333. decimal is used for the scaling, and only
    /// the final value is converted to double.
    /// </summary>
    private double GetTimeStepForEyeDiagram()
    {
      decimal dataRate = Convert.ToDecimal(((Trace)ParentTrace).EyeDiagram.EyeParams.DataRate) * 1000000000;
      decimal dataRate1Psec = (decimal)1 / dataRate;
      decimal dataRate1PsecInNanoSec = dataRate1Psec * 1000000000000;
      double dataRate1PsecInNanoSecAsDouble = Convert.ToDouble(dataRate1PsecInNanoSec);
      double timeStepForEyeDiag = dataRate1PsecInNanoSecAsDouble / 300;   
      return timeStepForEyeDiag;
    }

    protected bool IsTimeLowPassOrBandpass()
    {
      bool returnValue = false;
      switch (domainType)
      {
        case TDModeEnum.LOW_PASS:
        case TDModeEnum.BAND_PASS:
          returnValue = true;
          break;
        default:
          returnValue = false;
          break;
      }
      return returnValue;
    }

    /// <summary>
    /// Every transform, gate and init call in this class goes to the channel's calibration module.
    /// </summary>
    protected BaseCal BaseCalModule
    {
      get { return ChannelComponents.BaseCalModule; }
    }

    /// <summary>
    /// Runs one processing pass when apply is on. The pending flags are handled in order:
    /// initialize, build the gate, transform, and finally regenerate the memory trace. Each flag is
    /// cleared after its step succeeds. Exceptions are logged, not rethrown, so a failed pass
    /// leaves its flag set and retries on the next pass.
    /// </summary>
    public override void PerformProcessing()
    {
      try
      {
        if (IsApply)
        {
          DisplayProcessingMessage();
          bool gateAlreadyPerformed = false;

          // Despite its name, this flag is true when no gate data existed before the pass. The
          // check at the end uses it to announce a gate that this pass has just produced.
          if (rawGateData == null)
            { gateAlreadyPerformed = true; }

          // The S-parameter type decides the response type used for initialization, the gate and
          // the width calculation.
          TDSparamType mySparamType = BaseCalModule.checkSPType((int)TraceId);

          if (PerformTDInit)
            PerformTDInitialization(mySparamType);

          if (CreateGate)
          {
            SetActualTripDefinition();
            BaseCalModule.CreateTdGate(this, ActualTripDefinition, (int)TraceId, mySparamType);
            // Building and applying the gate fills rawGateData. The parent is then told to
            // recompute its gate display.
            BaseCalModule.PerformTdGate(this, ActualTripDefinition, (int)traceId, out rawGateData);
            CreateGate = false;
            ParentTrace.CalculateTDGate = true;
          }

          if (PerformTD)
          {
            SetActualTripDefinition();
            if (IsTimeLowPassOrBandpass())
            {
              // HasGateShown is read before and after the transform, so the gate-shown event fires
              // only when the transform changed it.
              bool hasGateSetupBefore = HasGateShown;
              try
              {
                BaseCalModule.PerformTd(this, ActualTripDefinition, (int)traceId, out rawGateData);
              }
              catch (Exception) //TD Gate Reinit
              {
                PerformTDInitialization(mySparamType);
                BaseCalModule.PerformTd(this, ActualTripDefinition, (int)traceId, out rawGateData);
              }
              if ((hasGateSetupBefore != HasGateShown) && (HasGateShownChangedEvent != null)) 
                HasGateShownChangedEvent(this, new ThreeParamEventArgs<bool>(HasGateShown, ActionClass.ChannelNumber, ActionClass.AppName));
            }
            else if(domainType == TDModeEnum.EYE_DIAG)
            {
              double timeStepForEyeDiag = GetTimeStepForEyeDiagram();
              // The eye-diagram transform writes into the trace's in/out data, with a time step
              // derived from the data rate.
              BaseCalModule.PerformTd_EyeDiagram(this, timeStepForEyeDiag, ActualTripDefinition, (int)traceId, ParentTrace.InOutData);
            }
            else
              BaseCalModule.PerformTd(this, ActualTripDefinition, (int)TraceId);

            PerformTD = false;
          }

          // Memory traces are transformed with the same settings, in place in the memory buffer.
          if (ParentTrace.RegenerateMemoryTrace)
          {
            if (domainType == TDModeEnum.EYE_DIAG)
            {
              double timeStepForEyeDiag = GetTimeStepForEyeDiagram();
              BaseCalModule.PerformTd_EyeDiagram(this, timeStepForEyeDiag, ActualTripDefinition, (int)traceId, ParentTrace.MemoryInOutBuf);
            }
            else
              BaseCalModule.PerformTd(this, ActualTripDefinition, (int)traceId, ParentTrace.MemoryInOutBuf, ParentTrace.MemoryInOutBuf);
          }

          if (gateAlreadyPerformed && rawGateData != null) { GateFunctionChanged(this.GateSetup.Function); }
        }
      }
      catch (ApplicationException e)
      { 
        MtELWrapper.WriteInfoToEventLog("Application exception in PerformProcessing method of TimeDomain.cs", e);
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Problem in Performing time domain", e);
      }
      finally
      {
        if (IsApply)
          ClearProcessingIndicator();
      }
    }

    /// <summary>
    /// Sends the actual trip definition and S-parameter type to the calibration module, then clears
    /// the init flag.
    /// </summary>
    protected virtual void PerformTDInitialization(TDSparamType mySparamType)
    {
      SetActualTripDefinition();
      BaseCalModule.CreateTdInit(this, ActualTripDefinition, (int)TraceId, mySparamType);
      PerformTDInit = false;
      // Send data to subscribers when in hold.
      if (!PerformTD && SystemControl.Instance.ChannelCollection[ActionClass.ChannelNumber].Hold.Function == HoldFunctionEnum.HOLD)
        PerformTD = true;
    }

    #region Gate And Range Setup functions

    /// <summary>
    /// Subscribing to the new gate means that any range change on it reinitializes the transform
    /// through InitTDFunction.
    /// </summary>
    public ITimeDomainGate GateSetup
    {
      get { return gateSetup; }
      set
      {
        gateSetup = value;
        if (value != null) { gateSetup.RangeChangedEvent += new EventHandler<SweepRangeEventArgs<double>>(RangeChangedEvent); }
      }
    }

    private void RangeChangedEvent(object sender, SweepRangeEventArgs<double> e)
    {
      InitTDFunction();
    }

    public ITimeDomainRange RangeSetup
    {
      get { return rangeSetup; }
      set
      {
        rangeSetup = value;
        if (value != null) { rangeSetup.RangeChangedEvent += new EventHandler<SweepRangeEventArgs<double>>(RangeChangedEvent); }
      }
    }
    #endregion

    /// <summary>
    /// True when applied in any mode other than STEP. STEP results stay on the frequency axis, and
    /// this value is announced through CheckForIsTimeAxisChangedEvent.
    /// </summary>
    public bool IsInTimeAxis
    {
      get
      {
        if (timeDomainApply && (domainType != TDModeEnum.STEP))
          return true;
        return false;
      }
    }

    /// <summary>
    /// Markers, limits and both change events are notified on every assignment, even when the value
    /// is unchanged. Turning apply on in OFF mode promotes the mode to STEP through the validating
    /// DomainType setter, which can throw.
    /// </summary>
    public virtual bool IsApply
    {
      get { return timeDomainApply; }
      set
      {
        if (value != timeDomainApply)
        {
          timeDomainApply = value;
        }
        ((MarkerCollection)ParentTrace.MarkerCollection).InformMarkerModeChange();
        ((LimitController)ParentTrace.LimitController).InformLimitModeChange();
        // Any pending transform is dropped here; the next end-of-sweep event requests a new one.
        PerformTD = false;
        if (value)
        {
          if (domainType == TDModeEnum.OFF)
            DomainType = TDModeEnum.STEP;
          // While applied, every end of sweep requests a transform. On turn-off the handler is
          // removed, and because delegates to the same instance method compare equal, the matching
          // subscription is removed.
          ProcessingParams.EndSweepEvent += new EventHandler(ProcessingParams_EndSweepEvent);
        }
        else
          ProcessingParams.EndSweepEvent -= new EventHandler(ProcessingParams_EndSweepEvent);

        if (TimeDomainIsOnChangedEvent != null)
          TimeDomainIsOnChangedEvent(this, new ThreeParamEventArgs<bool>(timeDomainApply, ActionClass.ChannelNumber, ActionClass.AppName));
        if (CheckForIsTimeAxisChangedEvent != null)
          CheckForIsTimeAxisChangedEvent(this, new ThreeParamEventArgs<bool>(IsInTimeAxis, ActionClass.ChannelNumber, ActionClass.AppName));
        
        GateFunctionChanged(GateSetup.Function);
      }
    }

    //We will use this eventhandler to check/measure/display the time domain related markers after every iteration.
    void ProcessingParams_EndSweepEvent(object sender, EventArgs e)
    {
      PerformTD = true;
  
    }

    public int TimeZoomImpulses
    {
      get { return timeZoomImpulses; }
      set
      {
        timeZoomImpulses = value;
        if (TimeZoomImpulsesChangedEvent != null) TimeZoomImpulsesChangedEvent(this, new ThreeParamEventArgs<int>(timeZoomImpulses, ActionClass.ChannelNumber, ActionClass.AppName));
      }
    }

    public bool TimeZoomMode
    {
      get { return timeZoomMode; }
      set
      {
        timeZoomMode = value;
        if (TimeZoomModeChangedEvent != null) TimeZoomModeChangedEvent(this, new ThreeParamEventArgs<bool>(timeZoomMode, ActionClass.ChannelNumber, ActionClass.AppName));
      }
    }

    /// <summary>
    /// Warns only when a notch is set, the gate function is not BANDPASS and time domain is on. For
    /// example, Start 0 and Stop 20e-9 with an alias-free range of 10e-9 gives a window of 20e-9,
    /// which exceeds the range and triggers the warning.
    /// </summary>
    public void CheckAliasFreeRangeWithNotch()
    {
      if (IsApply && GateSetup.Notch && GateSetup.Function != TDGateFunctionEnum.BANDPASS && DomainType != TDModeEnum.OFF)
      {
        double gateWindow = GateSetup.Stop - GateSetup.Start;
        if (gateWindow > AliasFreeRange)
        {
          SystemControl.Instance.InformClientOfDisplayMessage("Gate size exceeds alias free range and errors may result.  Increase the points or reduce the step size to adjust alias free range.",DisplayInfoType.WARNING);
        }
      }
    }

    /// <summary>
    /// Each new value is checked against the gate window before it is announced.
    /// </summary>
    public double AliasFreeRange
    {
      get { return aliasFreeRange; }
      set
      {
        aliasFreeRange = value;
        CheckAliasFreeRangeWithNotch();
        if (AliasFreeRangeChangedEvent != null) AliasFreeRangeChangedEvent(this, new ThreeParamEventArgs<double>(aliasFreeRange, ActionClass.ChannelNumber, ActionClass.AppName));
      }
    }

    public double ImpulseWidth
    {
      get { return impulseWidth; }
      set
      {
        impulseWidth = value;
        if (ImpulseWidthChangedEvent != null) ImpulseWidthChangedEvent(this, new ThreeParamEventArgs<double>(impulseWidth, ActionClass.ChannelNumber, ActionClass.AppName));
      }
    }

    /// <summary>
    /// Changing the trip definition recomputes the impulse width, because MINUS_3_DB doubles it,
    /// and that in turn schedules a new initialization.
    /// </summary>
    public TDTripDefinitionEnum TripDefinition
    {
      get { return tripDefinition; }
      set
      {
        tripDefinition = value;
        CalculateImpulseWidthOrRiseTime();
        if (TripDefinitionChangedEvent != null) TripDefinitionChangedEvent(this, new ThreeParamEventArgs<TDTripDefinitionEnum>(tripDefinition, ActionClass.ChannelNumber, ActionClass.AppName));
      }
    }

    /// <summary>
    /// Returns false for the first matching case among power sweep, CW sweep type, noise figure
    /// measurement, IMD view and CW mode; otherwise it returns true.
    /// </summary>
    protected bool IsTimeDomainAllowed()
    {
      bool returnValue = true;
      if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
      {
        returnValue = false;
      }
      else if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.CW)
      {
        returnValue = false;
      }
      else if (SystemControl.Instance.ChannelCollection[(int)ChanNum].ApplicationMeasurementType == ApplicationMeasurementEnum.NOISE_FIGURE)
      {
        returnValue = false;
      }
      else if (ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
      {
        returnValue=false;
      }
      else if (ChannelComponents.CwMode.IsCwOn)
      {
        returnValue=false;
      }
      return returnValue;
    }

    /// <summary>
    /// LOW_PASS and EYE_DIAG both need a harmonic sweep.
    /// </summary>
    protected bool CheckIfLowPassAllowed()
    {
      if (IsHarmonicSweep)
        return true;
      return false;
    }

    protected bool CheckIfLowPassAllowWithLinetype()
    {
      bool returnValue=true;
      if (ChannelComponents.ReferencePlane.LineType == LineType.WAVEGUIDE || ChannelComponents.ReferencePlane.LineType == LineType.COAX_MidBand)
      {
        returnValue = false;
      }
      return returnValue;
    }

    /// <summary>
    /// A sweep that is no longer harmonic downgrades LOW_PASS to BAND_PASS through the DomainType
    /// setter. DetermineIfEyeDiagramAllowed below does the same for EYE_DIAG.
    /// </summary>
    private void DetermineIfLowPassAllowed()
    {
      if (DomainType == TDModeEnum.LOW_PASS && (!IsHarmonicSweep))
        DomainType = TDModeEnum.BAND_PASS;
    }

    private void DetermineIfEyeDiagramAllowed()
    {
      if (DomainType == TDModeEnum.EYE_DIAG && (!IsHarmonicSweep))
        DomainType = TDModeEnum.BAND_PASS;
    }

    /// <summary>
    /// Runs after a frequency change. It forces OFF if time domain is no longer allowed, downgrades
    /// LOW_PASS and EYE_DIAG when the sweep is not harmonic, then recomputes width and alias-free
    /// range and requests initialization without raising the action flag.
    /// </summary>
    public virtual void PerformFreqChangeAction()
    {
      if (!IsTimeDomainAllowed() && (DomainType != TDModeEnum.OFF))
        DomainType = TDModeEnum.OFF;
      DetermineIfLowPassAllowed();
      DetermineIfEyeDiagramAllowed();
      CalculateImpulseWidthOrRiseTime();
      CalculateAliasFreeRange();      
      InitTDFunctionNoActionSet();
    }

    /// <summary>
    /// A zero step size gives 0 instead of dividing by zero. With a step of 1e6, MINUS_3_DB gives
    /// 1/1e6 = 1e-6 and any other definition gives 1/(2 × 1e6) = 5e-7. The choice follows the
    /// actual trip definition, which is the one last used for processing.
    /// </summary>
    public virtual void CalculateAliasFreeRange()
    {
      double val = AliasFreeRange;
      if (ChannelComponents.FrequencySweep.StepSize == 0)
        val = 0;
      else if (ActualTripDefinition == TDTripDefinitionEnum.MINUS_3_DB)
        val = 1 / ChannelComponents.FrequencySweep.StepSize;
      else
        val = 1 / (2d * ChannelComponents.FrequencySweep.StepSize);
      AliasFreeRange = val;
    }

    /// <summary>
    /// STEP, OFF and any other mode give zero. EYE_DIAG uses the low-pass formula, and a complex
    /// low-pass response also updates the range's rise time. For example, BAND_PASS with a NORMAL
    /// window, an S11OR22 trace and a span of 2e9 gives 0.824 / 2e9 = 4.12e-10, which MINUS_3_DB
    /// doubles to 8.24e-10.
    /// </summary>
    public void CalculateImpulseWidthOrRiseTime()
    {
      double val = ImpulseWidth;
      double span = ChannelComponents.FrequencySweep.SpanFreq;
      TDSparamType sparamType = BaseCalModule.checkSPType((int)TraceId);
      switch (DomainType)
      {
        case TDModeEnum.BAND_PASS:
          val = CalculateImpulseWidthForBP(sparamType, RangeSetup.Shape, span);
          break;
        case TDModeEnum.EYE_DIAG:
        case TDModeEnum.LOW_PASS:
          val = CalculateImpulseWidthForLP(sparamType, RangeSetup.Shape, span);
          if (RangeSetup.Response == TDResponseEnum.COMPLEX)
            ((TimeDomainRange)RangeSetup).CalculateLowPassRiseTime(sparamType, RangeSetup.Shape, span);
          break;
        default:
          val = 0.0;
          break;
      }

      if (TripDefinition == TDTripDefinitionEnum.MINUS_3_DB)
        val *= 2.0;

      ImpulseWidth = val;
      // Every width change invalidates the calibration module's setup, so the init flag is raised
      // unconditionally.
      PerformTDInit = true;
    }

    /// <summary>
    /// Queues processing only on the false-to-true change, so repeated calls before the next pass
    /// do not queue it again.
    /// </summary>
    internal void SetPerformTDInitTrue()
    {
      if (!PerformTDInit)
      {
        PerformTDInit = true;
        AddToProcessQueue(false);
      }
    }

    /// <summary>
    /// Only switching into WAVEGUIDE or COAX_MidBand requests a new initialization. Switching out
    /// of them just records the new line type.
    /// </summary>
    internal void LineTypeChanged()
    {
      LineType currLineType = ChannelComponents.ReferencePlane.LineType;
      if (currLineType != tempLineType)
      {
        if (currLineType == LineType.WAVEGUIDE || currLineType == LineType.COAX_MidBand)
          SetPerformTDInitTrue();
        tempLineType = currLineType;
      }
    }

    /// <summary>
    /// Does nothing while apply is off. Otherwise it requests initialization, recomputes whether a
    /// gate is needed, and raises the time-list update flag so that the action class applies the
    /// change.
    /// </summary>
    public virtual void InitTDFunction()
    {
      if (IsApply)
      {
        PerformTDInit = true;
        CreateGateFunction();
        ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList);
        ActionClass.SettingChanges();
      }
    }

    /// <summary>
    /// The same requests as InitTDFunction, but without the action flag and SettingChanges call;
    /// PerformFreqChangeAction uses this form.
    /// </summary>
    public virtual void InitTDFunctionNoActionSet()
    {
      if (IsApply)
      {
        PerformTDInit = true;
        CreateGateFunction();
      }
    }

    private void CreateGateFunction()
    {
      lock (this)
      {
        // A gate is needed only for the BANDSTOP or NOTCH functions, and only while applied; every
        // other case clears the request.
        if (this.IsApply && ((GateSetup.Function == TDGateFunctionEnum.BANDSTOP) || (GateSetup.Function == TDGateFunctionEnum.NOTCH)))
          CreateGate = true;
        else
          CreateGate = false;
      }
    }

    /// <summary>
    /// Computes the square root of the inverse hyperbolic cosine of 10^(gamma/20). For gamma 20:
    /// 10^1 = 10, acosh(10) ≈ 2.993, and its root ≈ 1.730. Gamma 0 gives acosh(1) = 0. If the math
    /// call throws an ArithmeticException, it is logged and 0.0 is returned.
    /// </summary>
    public double GetSecondTermForChebyshev(double gamma)
    {
      double retVal = 0.0;
      try
      {
        double second = Math.Pow(10, (gamma / 20));
        retVal = Math.Sqrt(SpecialFunction.acosh(second));
      }
      catch (ArithmeticException e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in GetSecondTermForChebyshev.", e);
      }
      return retVal;
    }

    /// <summary>
    /// The fixed-ratio windows divide a constant by the span, so NORMAL over 1e9 gives 4.12e-10.
    /// Kaiser-Bessel and Dolph-Chebyshev are solved by the range object. A shape outside the switch
    /// leaves 0.0.
    /// </summary>
    private double CalculateImpulseWidthForLP(TDSparamType sparamType, TDWindowShapeEnum shape, double width)
    {
      double result = 0.0;
      TDResponseCalcType responseType = TDResponseCalcType.LP_MAG;

      if (sparamType == TDSparamType.S11OR22)
        responseType = TDResponseCalcType.LP_COMPLEX;

      switch (shape)
      {
        case TDWindowShapeEnum.MINIMUM:
          result = 0.221 / width;
          break;
        case TDWindowShapeEnum.RECTANGULAR:
          result = 0.323 / width;
          break;
        case TDWindowShapeEnum.NORMAL:
          result = 0.412 / width;
          break;
        case TDWindowShapeEnum.WIDE:
          result = 0.472 / width;
          break;
        case TDWindowShapeEnum.KAISER_BESSEL:
          result = ((TimeDomainRange)RangeSetup).SolveForKaiserBesselOrDolphChevy(width, responseType, true);
          break;
        case TDWindowShapeEnum.DOLPH_CHEBYSHEV:
          result = ((TimeDomainRange)RangeSetup).SolveForKaiserBesselOrDolphChevy(width, responseType, false);
          break;
      };

      // Transmission traces double the fixed-ratio results (4.12e-10 becomes 8.24e-10), but not
      // the two solved windows, whose solver already receives the response type.
      if ((sparamType == TDSparamType.S21OR12)
            && (shape != TDWindowShapeEnum.DOLPH_CHEBYSHEV) && (shape != TDWindowShapeEnum.KAISER_BESSEL))
      {
        result *= 2.0;
      }
     
      return result;
    }

    /// <summary>
    /// The band-pass constants are exactly twice the low-pass ones (0.442 against 0.221, and so
    /// on), so for the same span the fixed-ratio band-pass width is twice as large.
    /// </summary>
    private double CalculateImpulseWidthForBP(TDSparamType sparamType, TDWindowShapeEnum shape, double width)
    {
      double result = 0.0;
      TDResponseCalcType responseType = TDResponseCalcType.BP_MAG;

      if (sparamType == TDSparamType.S11OR22)
        responseType = TDResponseCalcType.BP_COMPLEX;
      
      switch (shape)
      {
        case TDWindowShapeEnum.MINIMUM:
          result = 0.442 / width;
          break;
        case TDWindowShapeEnum.RECTANGULAR:
          result = 0.646 / width;
          break;
        case TDWindowShapeEnum.NORMAL:
          result = 0.824 / width;
          break;
        case TDWindowShapeEnum.WIDE:
          result = 0.944 / width;
          break;
        case TDWindowShapeEnum.KAISER_BESSEL:
          result = ((TimeDomainRange)RangeSetup).SolveForKaiserBesselOrDolphChevy(width, responseType, true);
          break;
        case TDWindowShapeEnum.DOLPH_CHEBYSHEV:
          result = ((TimeDomainRange)RangeSetup).SolveForKaiserBesselOrDolphChevy(width, responseType, false);
          break;
      };

      if ((sparamType == TDSparamType.S21OR12)
        && (shape != TDWindowShapeEnum.DOLPH_CHEBYSHEV) && (shape != TDWindowShapeEnum.KAISER_BESSEL))
      {
        result *= 2.0;
      }
      
      return result;
    }

    /// <summary>
    /// True only when the trace is on the time axis, the gate function is not BANDPASS, gate data
    /// exists and the mode is not EYE_DIAG.
    /// </summary>
    public bool HasGateShown
    {
      get
      {
        bool retVal = false;

        if (IsInTimeAxis && 
              gateSetup.Function != TDGateFunctionEnum.BANDPASS && 
                rawGateData != null && DomainType != TDModeEnum.EYE_DIAG)
          retVal = true;
       
        return retVal;
      }
    }

    public List<FloatComplex> RawGateData
    {
      get { return rawGateData; }
      internal set { rawGateData = value; }
    }

    /// <summary>
    /// The function argument is not read; the event always reports the current HasGateShown value.
    /// </summary>
    public void GateFunctionChanged(TDGateFunctionEnum function)
    {
      if (HasGateShownChangedEvent != null)
        HasGateShownChangedEvent(this, new ThreeParamEventArgs<bool>(HasGateShown, ActionClass.ChannelNumber, ActionClass.AppName));
    }

    public float TraceImpedance
    {
      get { return ParentTrace.TraceImpedance; }
    }

    public IDictionary<int, ITimeDomainIndexSettings> KaiserBesselIndexTable
    {
      get { return kaiserBesselIndexTable; }
    }

    public IDictionary<int, ITimeDomainIndexSettings> DophChevyIndexTable
    {
      get { return dophChevyIndexTable; }
    }
    #endregion
    #region ITimeDomain cable loss, propagation velocity, recompute
    private float cableLoss;

    /// <summary>Gets and Sets CableLoos value </summary>
    public float CableLoss
    {
      get { return cableLoss; }
      set { cableLoss = value; }
    }

    /// <summary>Gets propagation velocity value </summary>
    public float PropVelocity
    {
      // The value is derived from the reference plane's dielectric each time it is read. For
      // example, a dielectric of 2.25 gives 1/1.5 ≈ 0.667.
      get
      {
        double propVel = ChannelComponents.ReferencePlane.DielectricVal;
        return (float)ConvertDielectricToPropVel(propVel);
      }
      // The assigned value is not stored. Setting this property only rebuilds the time axis
      // through the action flag.
      set
      {
        // create the time axis since the startValueFromTimeAxis is not used for marker and calculation anymore.
        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateTimeList);
        this.ActionClass.SettingChanges();
      }
    }

    /// <summary> The inverse of ConvertPropVelToDielectric: a dielectric of 4 gives 0.5.</summary>
    static public double ConvertDielectricToPropVel(double dielectric)
    {
      return 1.0 / Math.Sqrt(dielectric);
    }

    /// <summary> This method performs the TD Equation calculations that can be performed as a single operation </summary>
    public void RecomputeTimeDomainData()
    {
      // Only acts while applied and with the channel's hold function On. It restores the math
      // result from the live buffer, then queues processing with true so that the transform is
      // rerun on that data.
      if (IsApply && SysCtrl.ChannelCollection[this.ChanNum].Hold.Function == MTEnum.HoldFunctionEnum.On)
      {
        ((Trace)parentTrace).TraceBuffers.CopyFromTo(MTEnum.TraceDataBuffEnum.Live, MTEnum.TraceDataBuffEnum.MathResult);
        AddToProcessQueue(true);
      }
    }
    #endregion
  }
}
