/*
 * Keeps the Display menu in step with the active trace. It shows the trace's graph format,
 * view-trace mode, time-domain mode, conversion and inter-trace math state, and resistive and
 * reactive impedance, and writes impedance edits from the numeric items back to the trace.
 * SubscribeEvents(true) attaches change handlers to the active trace and current application, then
 * calls updateLocalVariables to pull the present values. SubscribeEvents(false) detaches the same
 * handlers under the same conditions. Both the initial pull and every change handler assign
 * through the private properties, so the cached field and the displayed menu text change together.
 * When IsVesuvius is set, the constructor hides the conversion, inter-trace, impedance,
 * display-area and gain compression items, and their state is not read or subscribed.
 */
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System;

namespace SolriFen.MenuComponents.VectorStarMenus
{
  public partial class DisplayMenuVectorStar : BaseMenuControl
  {
    /// <summary>
    /// Last graph type shown by formatSubSel; ActiveTrace_GraphTypeEvent compares against it so the
    /// label is rewritten only on a real change.
    /// </summary>
    private MTEnum.GraphTypeEnum graphType;
    private SelectionRMenuItem formatSubSel;
    private System.Windows.Forms.ToolStripSeparator formatSubSelSeparator;
    private SelectionRMenuItem viewTraceSubSel;
    private System.Windows.Forms.ToolStripSeparator viewTraceSubSelSeparator;
    private SubRMenuItem limitSub;
    private System.Windows.Forms.ToolStripSeparator limitSubSeparator;
    private GroupSeparator traceRelatedGroupSeparator;
    private SubRMenuItem displayAreaSetupSub;
    private System.Windows.Forms.ToolStripSeparator displayAreaSetupSubSeparator;
    private SelectionRMenuItem timeDomainSub;
    private System.Windows.Forms.ToolStripSeparator timeDomainSubSeparator;
    private SelectionRMenuItem conversionSub;
    private System.Windows.Forms.ToolStripSeparator conversionSubSeparator;
    private SelectionRMenuItem intraTraceOpSub;
    private System.Windows.Forms.ToolStripSeparator intraTraceOpSubSeparator;
    private NumericRMenuItem traceImpedancePE;
    private System.Windows.Forms.ToolStripSeparator traceImpedancePESeparator;
    private SubRMenuItem gcSetupSub;
    private System.Windows.Forms.ToolStripSeparator gcSetupSubSeparator;
    private MenuLabel traceImpedanceLO;
    private System.Windows.Forms.ToolStripSeparator traceImpedanceLOSeparator;
    private NumericRMenuItem traceImpedanceReactivePE;

    #region Local Variables

    /// <summary>
    /// Setter stores the reactive term, copies it into the numeric item's DNumericVal, then calls
    /// UpdateTextBox so the displayed value is refreshed from the item.
    /// </summary>
    private float TraceImpedanceReactive
    {
      get { return this.traceImpedanceReactive; }
      set
      {
        this.traceImpedanceReactive = value;
        this.traceImpedanceReactivePE.DNumericVal = value;
        UpdateTextBox();
      }
    }

    /// <summary>
    /// Same path as TraceImpedanceReactive, for the resistive term held in traceImpedancePE.
    /// </summary>
    private float TraceImpedance
    {
      get { return this.traceImpedance; }
      set
      {
        this.traceImpedance = value;
        this.traceImpedancePE.DNumericVal = value;
        UpdateTextBox();
      }
    }

    #region LocalVars
    /// <summary>
    /// Starting values until updateLocalVariables overwrites them from the active trace;
    /// traceImpedance starts at 50.0 and the reactive term at 0.0.
    /// </summary>
    MTEnum.ViewTraceEnum viewTraceMode = MTEnum.ViewTraceEnum.DataOnly;
    bool conversionMode = false;
    bool intraTraceOpMode = false;
    MTEnum.TDModeEnum timeDomainType = MTEnum.TDModeEnum.FrequencyNoGate;
    float traceImpedance = 50.0f;
    float traceImpedanceReactive = 0.0f;
    #endregion LocalVars

    #region PopupMenuText
    /// <summary>
    /// Maps a time-domain mode to the text shown on timeDomainSub; a mode outside the four cases
    /// leaves the previous selection (the designer starts it at "OFF").
    /// </summary>
    private void SetAppropTimeDomainType(MTEnum.TDModeEnum mode)
    {
      switch (mode)
      {
        case MTEnum.TDModeEnum.FrequencyNoGate:
          this.timeDomainSub.Selection = "Freq No Gate";
          break;
        case MTEnum.TDModeEnum.FrequencyWithGate:
          this.timeDomainSub.Selection = "Freq With Gate";
          break;
        case MTEnum.TDModeEnum.TimeBandPass:
          this.timeDomainSub.Selection = "Time Band Pass";
          break;
        case MTEnum.TDModeEnum.TimeLowPass:
          this.timeDomainSub.Selection = "Time Low Pass";
          break;
      }
    }
    #endregion PopupMenuText

    private MTEnum.TDModeEnum TimeDomainType
    {
      get { return this.timeDomainType; }
      set
      {
        this.timeDomainType = value;
        SetAppropTimeDomainType(value);
      }
    }

    /// <summary>
    /// Writes the label only when the flag changes; since the field starts false and the designer
    /// selection is "OFF", assigning false first leaves the matching "OFF" text alone.
    /// </summary>
    private bool IntraTraceOpMode
    {
      get { return this.intraTraceOpMode; }
      set
      {
        if (this.intraTraceOpMode != value)
        {
          this.intraTraceOpMode = value;
          if (this.intraTraceOpMode == true)
            this.intraTraceOpSub.Selection = "ON";
          else
            this.intraTraceOpSub.Selection = "OFF";
        }
      }
    }

    /// <summary>
    /// Same change-only rule as IntraTraceOpMode, applied to conversionSub.
    /// </summary>
    private bool ConversionMode
    {
      get { return this.conversionMode; }
      set
      {
        if (this.conversionMode != value)
        {
          this.conversionMode = value;
          if (this.conversionMode == true)
            this.conversionSub.Selection = "ON";
          else
            this.conversionSub.Selection = "OFF";
        }
      }
    }

    private MTEnum.ViewTraceEnum ViewTraceMode
    {
      get { return this.viewTraceMode; }
      set
      {
        this.viewTraceMode = value;
        GetProperViewTraceLabel(value);
      }
    }

    #region PopupMenuText
    /// <summary>
    /// Despite the name it returns nothing; it sets viewTraceSubSel.Selection for each of the five
    /// view modes and leaves the text unchanged for any other value.
    /// </summary>
    private void GetProperViewTraceLabel(MTEnum.ViewTraceEnum value)
    {
      switch (value)
      {
        case MTEnum.ViewTraceEnum.DataOnly:
          this.viewTraceSubSel.Selection = "Data";
          break;
        case MTEnum.ViewTraceEnum.DataAndMem:
          this.viewTraceSubSel.Selection = "Data && Mem";
          break;
        case MTEnum.ViewTraceEnum.DataMemMath:
          this.viewTraceSubSel.Selection = "DataMemMath";
          break;
        case MTEnum.ViewTraceEnum.MemOnly:
          this.viewTraceSubSel.Selection = "Memory";
          break;
        case MTEnum.ViewTraceEnum.Off:
          this.viewTraceSubSel.Selection = "Off";
          break;
      }
    }
    #endregion PopupMenuText
    #endregion Local Variables

    /// <summary>
    /// InitializeComponent must run first because it creates every menu item referenced below. The
    /// two ParamLabel assignments then replace the designer's single-line labels with two-line
    /// ones.
    /// </summary>
    public DisplayMenuVectorStar() : base()
    {
      InitializeComponent();
      this.limitSub.ParamLabel = "Trace" + System.Environment.NewLine + "Limit Lines";
      this.displayAreaSetupSub.ParamLabel = "Display Area" + System.Environment.NewLine + "Setup";

      // On Vesuvius the trace-impedance block, conversion, inter-trace math, display area setup
      // and gain compression entries are hidden, with their separators, so no blank gaps remain.
      if (IsVesuvius)
      {
        this.intraTraceOpSub.Visible = false;
        this.intraTraceOpSubSeparator.Visible = false;
        this.conversionSub.Visible = false;
        this.conversionSubSeparator.Visible = false;
        this.traceImpedancePE.Visible = false;
        this.traceImpedancePESeparator.Visible = false;
        this.traceImpedanceReactivePE.Visible = false;
        this.traceImpedanceLO.Visible = false;
        this.traceImpedanceLOSeparator.Visible = false;
        this.traceRelatedGroupSeparator.Visible = false;
        this.displayAreaSetupSub.Visible = false;
        this.displayAreaSetupSubSeparator.Visible = false;
        this.gcSetupSubSeparator.Visible = false;
        this.gcSetupSub.Visible = false;
      }
    }

    /// <summary>
    /// Pulls the current state from the active trace into the menu through the property setters.
    /// The time-domain item is read only when the TimeDomain_002 option is present, and is hidden,
    /// with its separator, when the option is absent. Conversion mode is read only when the trace
    /// has a TraceConversion object. updateGainCompressionEn can run twice, when not Vesuvius and
    /// when Krakatoa, but it only sets flags from the sweep type, so a second call gives the same
    /// result. base.updateLocalVariables runs last.
    /// </summary>
    protected override void updateLocalVariables()
    {
      TraceImpedance = ActiveTrace.TraceImpedance;
      TraceImpedanceReactive = ActiveTrace.TraceImpedanceReactiveTerm;
      graphType = ActiveTrace.GraphType;
      formatSubSel.Selection = GetProperGraphLabel(graphType);
      ViewTraceMode = ActiveTrace.ViewTraceMode;

      if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
      {
        TimeDomainType = ActiveTrace.TimeDomain.DomainType;
        timeDomainSub.Visible = true;
        timeDomainSubSeparator.Visible = true;
      }
      else 
      {
        timeDomainSub.Visible = false;
        timeDomainSubSeparator.Visible = false;
      }

      if (IsVesuvius ==false)
      {
        if (ActiveTrace.TraceConversion != null)
          ConversionMode = ActiveTrace.TraceConversion.ConversionMode;
        IntraTraceOpMode = ActiveTrace.IntraTrace.IntraTraceIsOn;
        updateGainCompressionEn();
      }

      if (IsKrakatoa == true)
        updateGainCompressionEn();

      base.updateLocalVariables();
    }

    /// <summary>
    /// Reads the sweep type of the active channel's application, cast to IApplication. For Power
    /// and PowerLevelDependence sweeps the gain compression item is enabled and shown with its
    /// separator; every other sweep type disables and hides both.
    /// </summary>
    private void updateGainCompressionEn()
    {
      switch (((IApplication)ActiveChannel.TransmisionReflection).SweepType)
      {
        case MTEnum.SweepTypeEnum.Power:
        case MTEnum.SweepTypeEnum.PowerLevelDependence:
          gcSetupSub.Enabled = true;
          gcSetupSub.Visible = true;
          gcSetupSubSeparator.Visible = true;
          break;
        default:
          gcSetupSub.Enabled = false; 
          gcSetupSub.Visible = false;
          gcSetupSubSeparator.Visible = false;
          break;
      }
    }

    /// <summary>
    /// The base class subscribes first. The conditions on each attach (TimeDomain_002 option, not
    /// Vesuvius, non-null TraceConversion and IntraTrace) are repeated on detach, so a handler
    /// attached in one branch is removed in the other; changing one side without the other would
    /// leave handlers behind.
    /// </summary>
    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);
      if (subscribe == true)
      {
        ActiveTrace.ViewTraceModeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
        ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

        if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
        {
          ActiveTrace.TimeDomain.DomainTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
        }

        if (IsVesuvius == false)
        {
          if (ActiveTrace.TraceConversion != null)
            ActiveTrace.TraceConversion.ConversionModeChangedEvent += new EventHandler(TraceConversion_ConversionModeChangedEvent);
          if (ActiveTrace.IntraTrace != null)
            ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
        }

        ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
        ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
        CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);

        // Pulls current values after attaching, so any change raised after this point reaches the
        // handlers.
        updateLocalVariables();
      }
      else
      {
        // Removing with a new delegate works because delegates compare equal when target and
        // method match.
        ActiveTrace.ViewTraceModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
        ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

        if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
        {
          ActiveTrace.TimeDomain.DomainTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
        }

        if (IsVesuvius == false)
        {
          if (ActiveTrace.TraceConversion != null)
            ActiveTrace.TraceConversion.ConversionModeChangedEvent -= new EventHandler(TraceConversion_ConversionModeChangedEvent);
          if (ActiveTrace.IntraTrace != null)
            ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
        }

        ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
        ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
        CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
      }
    }

    /// <summary>
    /// Routes through the property so the field, the numeric item and the text box all update.
    /// </summary>
    private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
    {
      TraceImpedanceReactive = e.ParamValue;
    }

    /// <summary>
    /// A sweep-type change can add or remove the gain compression entry, so its visibility is
    /// recomputed.
    /// </summary>
    private void TransmisionReflection_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
    {
      updateGainCompressionEn();
    }

    private void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
    {
      this.TraceImpedance = e.ParamValue;
    }

    private void ActiveTrace_ViewTraceModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ViewTraceEnum> e)
    {
      this.ViewTraceMode = e.ParamValue;
    }

    #region PopupMenuText
    /// <summary>
    /// Returns the menu text for a graph type, falling back to "Log Mag" for any type not listed.
    /// Four Smith chart variants share "Smith Admitt." and four others share "Smith Imped.".
    /// </summary>
    private string GetProperGraphLabel(MTEnum.GraphTypeEnum type)
    {
      string retVal = "Log Mag";

      switch (type)
      {
        case MTEnum.GraphTypeEnum.AMAM:
          retVal = "Am-Am";
          break;
        case MTEnum.GraphTypeEnum.AMPM:
          retVal = "Am-Pm";
          break;
        case MTEnum.GraphTypeEnum.GroupDelay:
          retVal = "Group Delay";
          break;
        case MTEnum.GraphTypeEnum.Imaginary:
          retVal = "Imaginary";
          break;
        case MTEnum.GraphTypeEnum.LinearMagnitude:
          retVal = "Linear Mag";
          break;
        case MTEnum.GraphTypeEnum.LogMagPlusPhase:
          retVal = "Log Mag+Phase";
          break;
        case MTEnum.GraphTypeEnum.LogarithmicMagnitude:
          retVal = "Log Mag";
          break;
        case MTEnum.GraphTypeEnum.MagnitudeAndAngle:
          retVal = "Lin Mag+Phase";
          break;
        case MTEnum.GraphTypeEnum.Phase:
          retVal = "Phase";
          break;
        case MTEnum.GraphTypeEnum.Polar:
          retVal = "Linear Polar";
          break;
        case MTEnum.GraphTypeEnum.LogPolar:
          retVal = "Log Polar";
          break;
        case MTEnum.GraphTypeEnum.LogPolarRI:
          retVal = "Log Polar[R+I]";
          break;
        case MTEnum.GraphTypeEnum.PolarRI:
          retVal = "Lin Polar[R+I]"; 
          break;
        case MTEnum.GraphTypeEnum.PowerInput:
          retVal = "Power In";
          break;
        case MTEnum.GraphTypeEnum.PowerOutput:
          retVal = "Power Out";
          break;
        case MTEnum.GraphTypeEnum.Real:
          retVal = "Real";
          break;
        case MTEnum.GraphTypeEnum.RealPlusImag:
          retVal = "Real+Imag";
          break;
        case MTEnum.GraphTypeEnum.SmithChart:
        case MTEnum.GraphTypeEnum.SmithChartFreq:
        case MTEnum.GraphTypeEnum.SmithChartR:
        case MTEnum.GraphTypeEnum.SmithChartRecip:
          retVal = "Smith Admitt.";
          break;
        case MTEnum.GraphTypeEnum.SmithChartAllZ:
        case MTEnum.GraphTypeEnum.SmithChartAddR:
        case MTEnum.GraphTypeEnum.SmithChartAddRRecip:
        case MTEnum.GraphTypeEnum.SmithChartAllZRecip:
          retVal = "Smith Imped.";
          break;
        case MTEnum.GraphTypeEnum.SWR:
          retVal = "SWR"; 
          break;
        case MTEnum.GraphTypeEnum.TraceImpedance_Imaginary:
          retVal = "Imped. Imag";
          break;
        case MTEnum.GraphTypeEnum.TraceImpedance_Magnitude:
          retVal = "Imped. Mag";
          break;
        case MTEnum.GraphTypeEnum.TraceImpedance_Real:
          retVal = "Imped. Real";
          break;
        case MTEnum.GraphTypeEnum.TraceImpedance_RPlusImag:
          retVal = "Imped. R+I";
          break;
        case MTEnum.GraphTypeEnum.Inductance:
          retVal = "Inductance";
          break;
        case MTEnum.GraphTypeEnum.Capacitance:
          retVal = "Capacitance";
          break;
      }

      return retVal;
    }
    #endregion PopupMenuText

    /// <summary>
    /// The label is rewritten only when the type differs from the cached graphType.
    /// </summary>
    private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
    {
      if (this.graphType != e.ParamValue)
      {
        this.graphType = e.ParamValue;
        formatSubSel.Selection = GetProperGraphLabel(this.graphType);
      }
    }

    /// <summary>
    /// Casts the event args to NumericItemEvent and sets the channel's displayed trace count via
    /// Convert.ToInt16, which rounds to the nearest even integer on ties (4.6 gives 5, 4.5 gives 4)
    /// and throws outside the Int16 range. A failure, including a failed cast, is only written to
    /// the console, and SendCommit is set in finally either way.
    /// </summary>
    private void numTracesPE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        SolriFen.Events.NumericItemEvent numericData = (NumericItemEvent)e;
        Channels[ActiveChanNum].CurrentApplication.TraceCollection.NumberOfDisplayTrace = Convert.ToInt16(numericData.NumericVal);
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      finally
      {
        this.SendCommit = true;
      }
    }

    private void TimeDomain_DomainTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDModeEnum> e)
    {
      this.TimeDomainType = e.ParamValue;
    }

    /// <summary>
    /// This event is a plain EventHandler, so the args are cast to ThreeParamEventArgs&lt;bool&gt;;
    /// any other args type throws InvalidCastException here, which is not caught.
    /// </summary>
    private void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
    {
      ThreeParamEventArgs<bool> eventData = (ThreeParamEventArgs<bool>)e;
      this.ConversionMode = eventData.ParamValue;
    }

    private void IntraTrace_IntraTraceIsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
    {
      this.IntraTraceOpMode = e.ParamValue;
    }

    /// <summary>
    /// Writes the edited resistive term to the active trace, narrowing the item's decimal
    /// NumericVal to float. A cast or assignment failure is printed to the console and SendCommit
    /// is still set.
    /// </summary>
    private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        SolriFen.Events.NumericItemEvent numericData = (NumericItemEvent)e;
        this.ActiveTrace.TraceImpedance = (float)numericData.NumericVal;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      finally
      {
        this.SendCommit = true;
      }
    }

    /// <summary>
    /// Same flow as traceImpedancePE_NumericValueChanged, writing the reactive term to
    /// TraceImpedanceReactiveTerm.
    /// </summary>
    private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        SolriFen.Events.NumericItemEvent numericData = (NumericItemEvent)e;
        this.ActiveTrace.TraceImpedanceReactiveTerm = (float)numericData.NumericVal;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      finally
      {
        this.SendCommit = true;
      }
    }
  }
}
