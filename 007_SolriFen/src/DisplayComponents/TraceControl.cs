/*
 * Keeps one on-screen trace in step with its middle-tier trace. It copies graph type, response,
 * colour, upper and lower scaling, view mode, Smith scaling and time-domain state onto the display
 * trace and its sub trace, and builds the short text labels shown in the trace info string.
 * SubscribeEvents first pulls the current middle-tier values through the property setters and then
 * attaches or detaches the change handlers. Those handlers feed new values back through the same
 * setters. Reference level and position drags on the display are written into the middle-tier
 * scaling. DisplayTrace and MTTrace must be assigned before any setter or public method runs, and
 * the label-writing setters write into DisplayTrace.TraceInfoString, which CreateTraceInfo
 * assigns.
 */
using System;
using SolriFen.Utilities;
using SolriFen.Events;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using System.Drawing;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier;

namespace SolriFen.DisplayComponents
{
  /// <summary>
  /// One instance exists per trace id; the system handle behind MTSystem is static, so it is shared
  /// by every instance, while the remaining state is per trace.
  /// </summary>
  public class TraceControl : ITraceControl
  {        
    #region Private Member
        /// <summary>
        /// Cached copy used by the GraphType setter to skip work when the type has not changed.
        /// </summary>
        private MTEnum.GraphTypeEnum graphType;
        /// <summary>
        /// Upper-graph scaling cache. The three Lower* fields hold the same values for the lower
        /// graph, which is drawn by DisplayTrace.SubTrace.
        /// </summary>
        private int referenceLine;
        private float referenceValue;
        private float resolution;
        private int lowerReferenceLine;
        private float lowerReferenceValue;
        private float lowerResolution;
        /// <summary>
        /// Stored only; no display or label reads it.
        /// </summary>
        private float phaseOffset;
        private Color traceColor;
        private MTEnum.ResponseEnum responseName;
        private AC_DisplayControl.ITrace displayTrace;        
        private AC_MiddleTierPublic.ITrace mtTrace;
        /// <summary>
        /// The response object whose numerator, denominator and driving-port events are attached.
        /// It is kept so that a response change can detach the old object and compare its Label
        /// with the new one.
        /// </summary>
        private IResponse currentResponse;
        /// <summary>
        /// Static, so assigning MTSystem on any instance replaces it for all instances;
        /// GetAppropRealGraphtypeTerminator treats null as "no system" and falls back to linear
        /// units.
        /// </summary>
        private static ISystemControl mtSystem;
        private MTEnum.ViewTraceEnum viewTraceMode;
        /// <summary>
        /// These three flags are read by GetViewTraceModeString; they must be updated before that
        /// label is rebuilt.
        /// </summary>
        private bool conversionMode = false;
        private bool intraTraceOpMode = false;
        private bool timeDomainMode = false;
        /// <summary>
        /// Cached display unit; the TdUnit getter resyncs it from the middle tier, and
        /// ConvertTDRangeToAppropUnit converts with this field directly.
        /// </summary>
        private MTEnum.TDDisplayUnitEnum tdUnit = MTEnum.TDDisplayUnitEnum.Time;
        /// <summary>
        /// Overwritten by the constructor; sent out in the channel-status event arguments to
        /// identify the trace.
        /// </summary>
        private MTEnum.TraceEnum traceId = MTEnum.TraceEnum.Trc1;
        /// <summary>
        /// Time-domain start and stop converted into the current display unit (seconds or metres).
        /// </summary>
        private double startRange;
        private double stopRange;
        private DisplayControl parent;
        private IObjectFactory m_objectFactory;
        /// <summary>
        /// Starts false, so a first HasGateShown = true reaches the display, while a first false is
        /// skipped as unchanged.
        /// </summary>
        private bool hasGateShown = false;
        /// <summary>
        /// Both Smith scalings start at p0, the same default InitDisplayTrace applies to non-Smith
        /// graphs.
        /// </summary>
        private MTEnum.SmithChartScaling smithImpedanceScaling = MTEnum.SmithChartScaling.p0;
        private MTEnum.SmithChartScaling smithAdmittanceScaling = MTEnum.SmithChartScaling.p0;
        private MTEnum.TDModeEnum timeDomainType = MTEnum.TDModeEnum.FiniteGateTime;
        /// <summary>
        /// Set and cleared only by SubscribeToTDEvents; SubscribeToTDEventsIfNeedTo uses it to
        /// avoid attaching the time-domain handlers twice.
        /// </summary>
        private bool alreadySubscribeToTDEvents = false;
    #endregion
        /// <summary>
        /// Stores only the id, parent and factory; DisplayTrace and MTTrace are assigned later
        /// through their properties, and nothing is subscribed until SubscribeEvents runs.
        /// </summary>
        internal TraceControl(MTEnum.TraceEnum id,DisplayControl parent, IObjectFactory a_objectFactory)
        {
                m_objectFactory = a_objectFactory;
                traceId = id;
                this.parent = parent;
        }

        #region Helper Methods

        private void UpdateTraceName()
        {
            // Name text comes from the middle-tier trace each time, so both name events and the
            // alternate-name toggle share this single refresh.
            displayTrace.TraceName = mtTrace.GetApppropriateTraceName();
        }        

        /// <summary>
        /// Returns true for the eight Smith graph types and reports in smithType whether the chart
        /// is admittance or impedance. For any other type smithType is left as passed, so callers
        /// pre-set it to Impedance. Example: SmithAdmittanceLogPhase gives true with Admittance;
        /// LogM gives false with the caller's value untouched.
        /// </summary>
        private bool isSmith(MTEnum.GraphTypeEnum type, ref MTEnum.SmithType smithType)
        {
            bool ifSmith = false;
            switch (type)
            {
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:

                    smithType = MTEnum.SmithType.Admittance;
                    ifSmith = true;
                    break;
                case MTEnum.GraphTypeEnum.SmithImpedance:
                case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    smithType = MTEnum.SmithType.Impedance;
                    ifSmith = true;
                    break;
                default:
                    ifSmith = false;
                    break;
            }
            return ifSmith;
        }

        /// <summary>
        /// The field is always stored. When the middle-tier graph is a Smith chart, the scale label
        /// is rebuilt, and the display scaling changes only for an impedance chart. Example: on
        /// SmithAdmittance, setting this stores the value and relabels, but the display keeps the
        /// admittance scaling. On a non-Smith graph the value is pushed to the display anyway.
        /// </summary>
        private MTEnum.SmithChartScaling SmithImpedanceScaling
        {
            get { return smithImpedanceScaling; }
            set {
                smithImpedanceScaling = value;
                MTEnum.SmithType smithType = MTEnum.SmithType.Impedance;
                bool ifSmith = isSmith(MTTrace.GraphType, ref smithType);

                if (ifSmith)
                {
                    // GetResolutionString reaches GetSmithScalingString, which reads
                    // MTTrace.Scaling rather than this field, so the label shows the middle-tier
                    // value.
                    this.DisplayTrace.TraceInfoString.ScaleDivision = GetResolutionString(MTTrace.GraphType, resolution, lowerResolution);
                    if (MTEnum.SmithType.Impedance == smithType)
                    {
                        this.DisplayTrace.SmithScaling = value;
                    }   
                }
                else{
                    displayTrace.SmithScaling = value;
                }               
                

            }
        }

        /// <summary>
        /// Mirror of SmithImpedanceScaling: the display scaling changes only while an admittance
        /// Smith chart is shown, or on any non-Smith graph.
        /// </summary>
        private MTEnum.SmithChartScaling SmithAdmittanceScaling
        {
            get { return smithAdmittanceScaling; }
            set { 
                smithAdmittanceScaling = value;
                MTEnum.SmithType smithType = MTEnum.SmithType.Impedance;
                bool ifSmith = isSmith(MTTrace.GraphType, ref smithType);

                if (ifSmith)
                {
                    this.DisplayTrace.TraceInfoString.ScaleDivision = GetResolutionString(MTTrace.GraphType, resolution, lowerResolution);
                    if (MTEnum.SmithType.Admittance == smithType)
                    {
                        this.DisplayTrace.SmithScaling = value;
                    }
                }
                else
                {
                    displayTrace.SmithScaling = value;
                }
            }
        }

        /// <summary>
        /// Pushes the gate flag to both the upper trace and the sub trace, but only when it
        /// changes.
        /// </summary>
        private bool HasGateShown
        {
            get { return hasGateShown; }
            set {
                if (hasGateShown != value)
                {
                    hasGateShown = value;
                    DisplayTrace.IsDrawGate = DisplayTrace.SubTrace.IsDrawGate = value;
                }
            }
        }
        
        private DisplayControl Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Unit for time-domain range text: LengthMeter when the display unit is Distance,
        /// otherwise TimeUnit. Reading TdUnit also resyncs the cached unit.
        /// </summary>
        public Terminator.TerminatorType TDRangeType
        {
            get
            {
                return GetAppropTDTerminator(TdUnit);
            }
        }

        private MTEnum.TDDisplayUnitEnum TdUnit
        {
            // Reading resyncs tdUnit from the middle tier without converting the range or firing
            // the status event; only the setter does those.
            get { 
                if ( tdUnit !=  MTTrace.TimeDomain.DisplayUnitType )
                {
                    tdUnit = MTTrace.TimeDomain.DisplayUnitType; 
                }
                return tdUnit;}
            // On a change, the new unit is stored first because ConvertTDRangeToAppropUnit
            // converts with the tdUnit field. The range is then re-expressed, listeners are told,
            // and the display is switched between time and distance axis units.
            set
            {
                if (value != tdUnit)
                {
                    tdUnit = value;
                    ConvertTDRangeToAppropUnit();
                    FireEventToUpdateChannelStatus();

                    if (value == MTEnum.TDDisplayUnitEnum.Time)
                    {
                        DisplayTrace.IsTdUsingTimeUnit = true;
                    }
                    else
                    {
                        DisplayTrace.IsTdUsingTimeUnit = false;
                    }
                }
            }
        }

        /// <summary>
        /// Three-letter tag for the trace info: empty when time domain is not applied, or when the
        /// mode is one of the unlisted values such as Off.
        /// </summary>
        private string GetTimeDomainString()
        {
            string sTimeDomain = "";
            if (MTTrace.TimeDomainIsApply)
            {
                switch (TimeDomainType)
                {
                    case MTEnum.TDModeEnum.FiniteGateTime:
                        sTimeDomain = "FGT";
                        break;
                    case MTEnum.TDModeEnum.TimeBandpass:
                        sTimeDomain = "TBP";
                        break;
                    case MTEnum.TDModeEnum.TimeLowpass:
                        sTimeDomain = "TLP";
                        break;
                }
            }
            return sTimeDomain;
        }

        internal void UpdateTimeDomainString()
        {
            DisplayTrace.TraceInfoString.TimeDomain = GetTimeDomainString();
        }

        /// <summary>
        /// Both branches refresh the trace's own time-domain tag. Outside initialization the
        /// parent's channel status for the active trace is also refreshed.
        /// </summary>
        private MTEnum.TDModeEnum TimeDomainType
        {
            get { return timeDomainType; }
            set { 
                timeDomainType = value;

                if (!this.Parent.Controller.IsInInitialization) // only update the UI here whenever there are not in the initialization process.
                {
                    UpdateTimeDomainString();
                    this.Parent.UpdateChannelStatusForActiveTrace();
                }
                else
                {
                    UpdateTimeDomainString();
                }
            }
        }

        public bool TimeDomainXAxisMode
        {
            // The getter asks the middle-tier trace each time; the setter only updates the local
            // flag and the time-domain tag. FireEventToUpdateChannelStatus depends on this getter
            // being true.
            get { return mtTrace.IsInTimeAxis; 
            
            }
            set
            {
                if (timeDomainMode != value)
                {
                    timeDomainMode = value;
                    UpdateTimeDomainString();
                }                
            }
        }

        private bool IntraTraceOpMode
        {
            get { return intraTraceOpMode; }
            // The field is stored before the label is rebuilt, because GetViewTraceModeString
            // reads intraTraceOpMode to decide whether to append the operation text.
            set {
                if (intraTraceOpMode != value)
                {
                    intraTraceOpMode = value;
                    this.DisplayTrace.TraceInfoString.TraceView = GetViewTraceModeString(ViewTraceMode);
                }
            }
        }

        private bool ConversionMode
        {
            get { return conversionMode; }
            // Same ordering as IntraTraceOpMode: conversionMode must hold the new value when
            // GetViewTraceModeString runs.
            set { 
                if (conversionMode != value)
                {
                    conversionMode = value;
                    this.DisplayTrace.TraceInfoString.TraceView = GetViewTraceModeString(ViewTraceMode);
                }    
            }
        }

        private MTEnum.ViewTraceEnum ViewTraceMode
        {
            get { return viewTraceMode; }
            // On a change, rebuilds the view label and sets the same mode on both the upper trace
            // and the sub trace.
            set
            {
                if (viewTraceMode != value)
                {
                    viewTraceMode = value;
                    this.DisplayTrace.TraceInfoString.TraceView = GetViewTraceModeString(value);
                    DisplayTrace.TraceView = DisplayTrace.SubTrace.TraceView = value;                    
                }
            }
        }

        public void UpdateScaleInfo()
        {
            // Re-reads scaling for the cached graph type, which can lag MTTrace.GraphType until a
            // GraphType set runs.
            UpdateScalingInfo(GraphType);
        }

        /// <summary>
        /// For Smith graphs only the matching Smith scaling is pulled. For every other type, the
        /// six upper and lower values are read from the middle-tier ScaleFactors table for that
        /// type and pushed through the setters, so each reaches the display and its label.
        /// </summary>
        private void UpdateScalingInfo(MTEnum.GraphTypeEnum type)
        {
            MTEnum.SmithType smithType = MTEnum.SmithType.Impedance;
            bool ifSmith = isSmith(type, ref smithType);

            if (ifSmith)
            {
                if (smithType == MTEnum.SmithType.Impedance)
                {
                    SmithImpedanceScaling = MTTrace.Scaling.SmithImpedanceScaling;
                }
                else
                {
                    SmithAdmittanceScaling = MTTrace.Scaling.SmithAdmittanceScaling;
                }
            }
            else
            {
                // Upper values are set before lower ones. The label written by ReferenceValue
                // still pairs with the old lower value until LowerReferenceValue rewrites it, so
                // the label is complete only after all six sets.
                ReferenceLine = MTTrace.Scaling.ScaleFactors[type].ReferenceLine;
                ReferenceValue = MTTrace.Scaling.ScaleFactors[type].ReferenceValue;
                Resolution = MTTrace.Scaling.ScaleFactors[type].Resolution;

                LowerReferenceLine = MTTrace.Scaling.ScaleFactors[type].LowerReferenceLine;
                LowerReferenceValue = MTTrace.Scaling.ScaleFactors[type].LowerReferenceValue;
                LowerResolution = MTTrace.Scaling.ScaleFactors[type].LowerResolution;
            }
        }

        #endregion

        #region Interface Implementation

            /// <summary>
            /// Acts only on a real change. The display either takes the type with the middle-tier
            /// FinalData or just has its current type switched, depending on the UseFinalData
            /// setting. The graph-type label is then rewritten and scaling reloaded for the new
            /// type.
            /// </summary>
            public MTEnum.GraphTypeEnum GraphType
            {
                get { return graphType; }
                set
                {
                    if (graphType != value)
                    {
                        graphType = value;
                        if (SolriFen.Properties.Settings.Default.UseFinalData)
                        {
                            DisplayTrace.SetGraphType(value,MTTrace.FinalData);
                        }
                        else
                        {
                            DisplayTrace.CurrentGraphType = value;                            
                        }

                        DisplayTrace.TraceInfoString.GraphType = GetGraphTypeString(value);
                        // Reloading after the switch matters: each graph type has its own
                        // ScaleFactors entry, so keeping the previous type's reference and
                        // resolution would draw the new graph at the wrong scale.
                        UpdateScalingInfo(value);
                    }
                }
            }

            public MTEnum.ResponseEnum ResponseName
            {
                get { return responseName; }
                // The S-parameter text is chosen from the middle-tier response, not from value,
                // while the Refl/Trans text uses value.
                set {
                    if (responseName != value || value == MTEnum.ResponseEnum.MixedMode) // because mixed mode response object is the same object so we can't detect whether there is chagne, so have to hack it here by using "OR"
                    {
                        responseName = value;
                        if (MTTrace.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
                        {
                            this.DisplayTrace.TraceInfoString.Sparam = GetMixedModeLabel(MTTrace.MixedMode);
                        }
                        else
                        {
                            this.DisplayTrace.TraceInfoString.Sparam = GetSparamString(MTTrace.Response);
                        }
                        DisplayTrace.TraceInfoString.Reflection = GetReflTransString(value);
                    }
                }
            }

            public Color TraceColor
            {
                get { return traceColor; }
                // Skips the display write when the colour is unchanged.
                set {
                    if (traceColor != value)
                    {
                        traceColor = value;
                        displayTrace.Color = value;
                    }
                }
            }

          public float ReferenceValue
          {
            get { return referenceValue; }
            // No change check, so every set redraws and relabels; the RefLevel label combines
            // value with the cached lower reference value.
            set {
              referenceValue = value;
              displayTrace.ReferenceValue = value;
              DisplayTrace.TraceInfoString.RefLevel = GetRefLvlString(MTTrace.GraphType, value, lowerReferenceValue);
            }
          }

          public float LowerReferenceValue
          {
            get { return lowerReferenceValue; }
            // Feeds the sub trace. The label pairs value with ReferenceValue, so dual graphs show
            // both levels, for example "RefLvl: <upper>,<lower>".
            set { 
                lowerReferenceValue = value;
                displayTrace.SubTrace.ReferenceValue = value;
                DisplayTrace.TraceInfoString.RefLevel = GetRefLvlString(MTTrace.GraphType, ReferenceValue, value);
            }
          }

          public float PhaseOffset
          {
            get { return phaseOffset; }
            // Only updates the field; nothing reaches the display.
            set {
                if (phaseOffset != value)
                {
                    phaseOffset = value;
                }
            }
          }

          public int ReferenceLine
          {
            get { return referenceLine; }
            // Reference line maps to the display's reference position; no label shows it.
            set {
              referenceLine = value;
              displayTrace.ReferencePosition = value;
            }
          }

          public int LowerReferenceLine
          {
            get { return lowerReferenceLine; }
            set {
              lowerReferenceLine = value;
              displayTrace.SubTrace.ReferencePosition = value;
            }
          }

          public float Resolution
          {
            get { return resolution; }
            set {
                // Sets the display's scale per division and relabels. The label is chosen by
                // MTTrace.GraphType, so it can differ from the cached graphType until GraphType is
                // set.
                resolution = value;
                displayTrace.ScalePerDivision = value;
                DisplayTrace.TraceInfoString.ScaleDivision = GetResolutionString(MTTrace.GraphType, value, lowerResolution);
            }
          }

          public float LowerResolution
          {
            get { return lowerResolution; }
            set { 
                // Lower resolution goes to the sub trace; the label pairs it with the cached upper
                // resolution.
                lowerResolution = value;
                displayTrace.SubTrace.ScalePerDivision = value;
                DisplayTrace.TraceInfoString.ScaleDivision = GetResolutionString(MTTrace.GraphType, resolution, value);
            }
          }

          public AC_DisplayControl.ITrace DisplayTrace
          {
            get { return displayTrace; }
            set { displayTrace = value; }
          }

          public AC_MiddleTierPublic.ITrace MTTrace
          {
            get { return mtTrace; }
            set { mtTrace = value; }
          }
        #endregion

          private SolriFen.GUIEnum.InstrumentType InstrumentType
          {
              // Reads the stored setting as an int and casts it to the GUI enum, so any stored
              // number outside the enum passes through unchecked.
              get { return (GUIEnum.InstrumentType)(int)Properties.Settings.Default.InstrumentType; }
          }

          #region events interface methods


          /// <summary>
          /// Values are pulled from the middle tier before the subscribe test, so unsubscribing
          /// also resyncs the display. Any exception is logged and ends the method, leaving later
          /// values and handlers unapplied.
          /// </summary>
          public void SubscribeEvents(bool subscribe)
          {
              try
              {
                  //first get the current value from middle tier.
                  GraphType = mtTrace.GraphType;
                  // currentResponse must be set before ResponseName and SubscribeResponse, since
                  // both go through it or through its label.
                  currentResponse = mtTrace.Response;
                  ResponseName = mtTrace.Response.ParamName;
                  TraceColor = mtTrace.Color;
                  PhaseOffset = mtTrace.Scaling.PhaseOffset;
                  // These overwrite what the GraphType set just loaded from ScaleFactors, so the
                  // trace's own scaling wins over the per-type table.
                  ReferenceLine = mtTrace.Scaling.ReferenceLine;
                  ReferenceValue = mtTrace.Scaling.ReferenceValue;
                  Resolution = mtTrace.Scaling.Resolution;
                  LowerReferenceLine = mtTrace.Scaling.LowerReferenceLine;
                  LowerReferenceValue = mtTrace.Scaling.LowerReferenceValue;
                  LowerResolution = mtTrace.Scaling.LowerResolution;

                  // Conversion and intra-trace state are read only when GetValleNor returns
                  // neither Fcwithout6Ports nor None; otherwise the two flags keep their earlier
                  // values.
                  if (m_objectFactory.GetValleNor() != MTEnum.ValleNor.Fcwithout6Ports && m_objectFactory.GetValleNor() != MTEnum.ValleNor.None)
                  {
                      ConversionMode = mtTrace.TraceConversion.ConversionMode;
                      IntraTraceOpMode = mtTrace.IntraTrace.IntraTraceIsOn;
                  }
                  
                  // The field is written directly, bypassing the setter, and the type and unit
                  // setters then refresh labels and convert the range.
                  if (mtTrace.TimeDomainOptionsAvailable)
                  {
                      timeDomainMode = mtTrace.TimeDomain.IsInTimeAxis;
                      TimeDomainType = mtTrace.TimeDomain.DomainType;
                      TdUnit = mtTrace.TimeDomain.DisplayUnitType;
                      ConvertTDRangeToAppropUnit();                      
                  }
                  ViewTraceMode = mtTrace.ViewTraceMode;
                  HasGateShown = mtTrace.HasGateShown;
                  SmithAdmittanceScaling = mtTrace.Scaling.SmithAdmittanceScaling;
                  SmithImpedanceScaling = mtTrace.Scaling.SmithImpedanceScaling;

                  // Handlers are attached with +=, so calling this twice with true attaches each
                  // handler twice and every event is then handled twice.
                  if (subscribe) // subscribe event
                  {
                      mtTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(mtTrace_GraphTypeEvent);
                      mtTrace.ResponseEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(mtTrace_ResponseEvent);
                      SubscribeResponse(true);
                      // Mixed-mode handlers use the same GetValleNor test here and in the detach
                      // branch, so they pair up as long as that result does not change in between.
                      if(MTEnum.ValleNor.Fcwithout6Ports != m_objectFactory.GetValleNor())
                      {
                          mtTrace.UpdateMixedModePortEvent += new EventHandler(mtTrace_UpdateMixedModePortEvent);
                          mtTrace.MixedMode.ResponseTypeChangedEvent += new EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>>(MixedMode_ResponseTypeChangedEvent);
                      }

                      mtTrace.TraceColorChangeEvent += new EventHandler<ThreeParamEventArgs<Color>>(mtTrace_TraceColorChangeEvent);

                      mtTrace.Scaling.PhaseOffsetEvent += new EventHandler(Scaling_PhaseOffsetEvent);
                      mtTrace.Scaling.ReferenceLineEvent += new EventHandler(Scaling_ReferenceLineEvent);
                      mtTrace.Scaling.ReferenceValueEvent += new EventHandler(Scaling_ReferenceValueEvent);
                      mtTrace.Scaling.ResolutionEvent += new EventHandler(Scaling_ResolutionEvent);
                      mtTrace.Scaling.LowerReferenceLineEvent += new EventHandler(Scaling_LowerReferenceLineEvent);
                      mtTrace.Scaling.LowerReferenceValueEvent += new EventHandler(Scaling_LowerReferenceValueEvent);
                      mtTrace.Scaling.LowerResolutionEvent += new EventHandler(Scaling_LowerResolutionEvent);

                      // These four run in the opposite direction: drags on the display write into
                      // the middle-tier scaling.
                      displayTrace.ReferenceLevelChanged += new EventHandler(displayTrace_ReferenceLevelChanged);
                      displayTrace.ReferencePositionChanged += new EventHandler(displayTrace_ReferencePositionChanged);

                      displayTrace.SubTrace.ReferenceLevelChanged += new EventHandler(SubTrace_ReferenceLevelChanged);
                      displayTrace.SubTrace.ReferencePositionChanged += new EventHandler(SubTrace_ReferencePositionChanged);

                      mtTrace.ViewTraceModeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(mtTrace_ViewTraceModeChangeEvent);
                      mtTrace.TraceMath.DataMemOperationTypeEvent += new EventHandler(updateViewTraceEvent);
                      mtTrace.Scaling.SmithChartScalingEvent += new EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>>(Scaling_SmithChartScalingEvent);

                      // Attaches the time-domain handlers only when options are available, and
                      // records that in alreadySubscribeToTDEvents.
                      SubscribeToTDEvents(true);
                      
                      mtTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
                      mtTrace.IntraTrace.Operand1ChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                      mtTrace.IntraTrace.Operand2ChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                      mtTrace.IntraTrace.Operand1DataTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand1DataTypeChangedEvent);
                      mtTrace.IntraTrace.Operand2DataTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand2DataTypeChangedEvent);
                      mtTrace.IntraTrace.IntraTraceIsOnChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
                      mtTrace.TraceConversion.ConversionModeChangedEvent += new EventHandler(TraceConversion_ConversionModeChangedEvent);
                      mtTrace.TraceConversion.ConversionTypeChangedEvent += new EventHandler(updateViewTraceEvent);
                      mtTrace.DisplayAltTraceNameChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(mtTrace_DisplayAltTraceNameChangeEvent);
                      mtTrace.TraceNameChangeEvent += new EventHandler<ThreeParamEventArgs<string>>(mtTrace_TraceNameChangeEvent);
                  }
                  else // un subscribe event                  
                  {
                      // Removal with new delegate instances works because C# delegates compare
                      // equal by target and method.
                      mtTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(mtTrace_GraphTypeEvent);
                      mtTrace.ResponseEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(mtTrace_ResponseEvent);
                      SubscribeResponse(false);
                      if (MTEnum.ValleNor.Fcwithout6Ports != m_objectFactory.GetValleNor())
                      {
                          mtTrace.UpdateMixedModePortEvent -= new EventHandler(mtTrace_UpdateMixedModePortEvent);
                          mtTrace.MixedMode.ResponseTypeChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>>(MixedMode_ResponseTypeChangedEvent);
                      }

                      mtTrace.TraceColorChangeEvent -= new EventHandler<ThreeParamEventArgs<Color>>(mtTrace_TraceColorChangeEvent);

                      mtTrace.Scaling.PhaseOffsetEvent -= new EventHandler(Scaling_PhaseOffsetEvent);
                      mtTrace.Scaling.ReferenceLineEvent -= new EventHandler(Scaling_ReferenceLineEvent);
                      mtTrace.Scaling.ReferenceValueEvent -= new EventHandler(Scaling_ReferenceValueEvent);
                      mtTrace.Scaling.ResolutionEvent -= new EventHandler(Scaling_ResolutionEvent);
                      mtTrace.Scaling.LowerReferenceLineEvent -= new EventHandler(Scaling_LowerReferenceLineEvent);
                      mtTrace.Scaling.LowerReferenceValueEvent -= new EventHandler(Scaling_LowerReferenceValueEvent);
                      mtTrace.Scaling.LowerResolutionEvent -= new EventHandler(Scaling_LowerResolutionEvent);

                      displayTrace.ReferenceLevelChanged -= new EventHandler(displayTrace_ReferenceLevelChanged);
                      displayTrace.ReferencePositionChanged -= new EventHandler(displayTrace_ReferencePositionChanged);

                      displayTrace.SubTrace.ReferenceLevelChanged -= new EventHandler(SubTrace_ReferenceLevelChanged);
                      displayTrace.SubTrace.ReferencePositionChanged -= new EventHandler(SubTrace_ReferencePositionChanged);

                      mtTrace.ViewTraceModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(mtTrace_ViewTraceModeChangeEvent);
                      mtTrace.Scaling.SmithChartScalingEvent -= new EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>>(Scaling_SmithChartScalingEvent);
                      mtTrace.TraceMath.DataMemOperationTypeEvent -= new EventHandler(updateViewTraceEvent);

                      mtTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
                      mtTrace.IntraTrace.Operand1ChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                      mtTrace.IntraTrace.Operand2ChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                      mtTrace.IntraTrace.Operand1DataTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand1DataTypeChangedEvent);
                      mtTrace.IntraTrace.Operand2DataTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand2DataTypeChangedEvent);
                      mtTrace.IntraTrace.IntraTraceIsOnChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
                      mtTrace.TraceConversion.ConversionModeChangedEvent -= new EventHandler(TraceConversion_ConversionModeChangedEvent);
                      mtTrace.TraceConversion.ConversionTypeChangedEvent -= new EventHandler(updateViewTraceEvent);
                      mtTrace.DisplayAltTraceNameChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(mtTrace_DisplayAltTraceNameChangeEvent);
                      mtTrace.TraceNameChangeEvent -= new EventHandler<ThreeParamEventArgs<string>>(mtTrace_TraceNameChangeEvent);

                      SubscribeToTDEvents(false);
                      

                  }
              }
              catch (Exception ex)
              {

                  // Errors are logged and swallowed, so callers cannot tell whether the sync and
                  // subscription finished.
                  ELWrapper.WriteErrorToEventLog("Exception caught in SubscribeEvents of TraceControl.", ex);
              }

          }

          /// <summary>
          /// With true, time-domain handlers are attached at most once, and the time-domain state
          /// is resynced right after. With false, the mode is forced to Off and the gate hidden,
          /// which clears the time-domain tag, but handlers are not detached.
          /// </summary>
          public void SubscribeToTDEventsIfNeedTo(bool tdOption)
          {
              if (tdOption == true)
              {
                  if (!alreadySubscribeToTDEvents)
                  {
                      SubscribeToTDEvents(true);
                      if (mtTrace.TimeDomainOptionsAvailable)
                      {
                          timeDomainMode = mtTrace.TimeDomain.IsInTimeAxis;
                          TimeDomainType = mtTrace.TimeDomain.DomainType;
                          TdUnit = mtTrace.TimeDomain.DisplayUnitType;
                          ConvertTDRangeToAppropUnit();
                      }
                  }
              }
              else
              {
                  TimeDomainType = MTEnum.TDModeEnum.Off;
                  HasGateShown = false; 
              }
          }

          /// <summary>
          /// Does nothing when time-domain options are unavailable, so alreadySubscribeToTDEvents
          /// stays as it was.
          /// </summary>
          private void SubscribeToTDEvents(bool subscribe)
          {
              if (mtTrace.TimeDomainOptionsAvailable)
              {
                  if (subscribe)
                  {
                      this.MTTrace.TimeDomain.DomainTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
                      this.MTTrace.TimeDomain.RangeSetup.RangeChangedEvent += new EventHandler<SweepRangeEventArgs<double>>(RangeSetup_RangeChangedEvent);
                      this.MTTrace.TimeDomain.DisplayUnitTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum>>(TimeDomain_DisplayUnitTypeChangedEvent);
                      this.MTTrace.TimeDomain.HasGateShownChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(TimeDomain_HasGateShownChangedEvent);

                      // Set after all four handlers attach; SubscribeToTDEventsIfNeedTo checks it
                      // to prevent duplicate handlers.
                      alreadySubscribeToTDEvents = true;
                  }
                  else
                  {
                      this.MTTrace.TimeDomain.DomainTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
                      this.MTTrace.TimeDomain.RangeSetup.RangeChangedEvent -= new EventHandler<SweepRangeEventArgs<double>>(RangeSetup_RangeChangedEvent);
                      this.MTTrace.TimeDomain.DisplayUnitTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum>>(TimeDomain_DisplayUnitTypeChangedEvent);
                      this.MTTrace.TimeDomain.HasGateShownChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(TimeDomain_HasGateShownChangedEvent);
                      alreadySubscribeToTDEvents = false;
                      
                  }
              }
          }
         
          void mtTrace_TraceNameChangeEvent(object sender, ThreeParamEventArgs<string> e)
          {
            UpdateTraceName();
          }

          void mtTrace_DisplayAltTraceNameChangeEvent(object sender, ThreeParamEventArgs<bool> e)
          {
            UpdateTraceName();
          }

          /// <summary>
          /// Arg2 says which Smith chart family changed and Arg1 carries the new scaling; the
          /// matching setter decides whether the display switches.
          /// </summary>
          void Scaling_SmithChartScalingEvent(object sender, TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType> e)
          {
              if (e.Arg2 == MTEnum.SmithType.Impedance)
              {
                  SmithImpedanceScaling = e.Arg1;
              }
              else
              {
                  SmithAdmittanceScaling = e.Arg1;
              }
          }

          /// <summary>
          /// Mixed-mode type and port changes only matter when the current response is mixed mode;
          /// otherwise the label comes from GetSparamString and does not depend on them.
          /// </summary>
          void MixedMode_ResponseTypeChangedEvent(object sender, OneParamEventArg<MTEnum.MixedModeEnum> e)
          {
              if (currentResponse.ParamName == MTEnum.ResponseEnum.MixedMode)
              {
                  UpdateResponseString();
              }
          }

          void mtTrace_UpdateMixedModePortEvent(object sender, EventArgs e)
          {
              if (currentResponse.ParamName == MTEnum.ResponseEnum.MixedMode)
              {
                  UpdateResponseString();
              }
          }

          void TimeDomain_HasGateShownChangedEvent(object sender, ThreeParamEventArgs<bool> e)
          {
              HasGateShown = e.ParamValue;
          }              

          #region start, stop range

              /// <summary>
              /// In Distance mode the value is always recomputed, because the converted metres
              /// never equal the stored seconds. Otherwise it is recomputed whenever the cache
              /// differs from the raw start. Example: Time unit, cache 0, Start 2e-9 gives 2e-9,
              /// since time values pass through unconverted. The setter only stores.
              /// </summary>
              public double TDStartRange
              {
                  get
                  {
                      if (MTTrace.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance)
                      {
                          startRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Start, MTTrace.TimeDomain.DisplayUnitType);
                      }
                      else if (startRange != MTTrace.TimeDomain.RangeSetup.Start)
                      {
                          startRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Start, MTTrace.TimeDomain.DisplayUnitType);
                      }
                      return startRange;
                  }
                  set { startRange = value; }
              }

              public double TDStopRange
              {
                  get
                  {

                      // Same rule as TDStartRange, applied to RangeSetup.Stop.
                      if (MTTrace.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance)
                      {
                          stopRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Stop, MTTrace.TimeDomain.DisplayUnitType);
                      }
                      else if (stopRange != MTTrace.TimeDomain.RangeSetup.Stop)
                      {
                          stopRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Stop, MTTrace.TimeDomain.DisplayUnitType);
                      }

                      return stopRange;
                  }
                  set { stopRange = value; }
              }

          #endregion

              void TimeDomain_DisplayUnitTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum> e)
              {
                  TdUnit = e.ParamValue;
              }

              /// <summary>
              /// Time values pass through; for Distance the value is converted with the dielectric
              /// value of the channel's current reference plane, so Parent.MTChannel must be
              /// reachable.
              /// </summary>
              protected double GetAppropDisplayUnit(double timeVal, MTEnum.TDDisplayUnitEnum UnitType)
              {
                  double temp = timeVal;

                  if (UnitType == MTEnum.TDDisplayUnitEnum.Distance)
                  {
                      temp = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(timeVal, Parent.MTChannel.CurrentApplication.ReferencePlane.DielectricVal);
                  }
                  return temp;
              }

              private Terminator.TerminatorType GetAppropTDTerminator(MTEnum.TDDisplayUnitEnum type)
              {
                  // Distance gives LengthMeter; every other unit gives TimeUnit.
                  if (type == MTEnum.TDDisplayUnitEnum.Distance) return Terminator.TerminatorType.LengthMeter;
                  return Terminator.TerminatorType.TimeUnit;
              }

              /// <summary>
              /// Converts the middle-tier start and stop using the tdUnit field, not the TdUnit
              /// getter, so the caller must have set tdUnit first.
              /// </summary>
              internal void ConvertTDRangeToAppropUnit()
              {
                  if (MTTrace.TimeDomain != null)  // The middle tier make that be always cerated even when TD is not defined.
                  {
                      TDStartRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Start, tdUnit);
                      TDStopRange = GetAppropDisplayUnit(MTTrace.TimeDomain.RangeSetup.Stop, tdUnit);

                  }
              }

              /// <summary>
              /// Uses the start and stop delivered by the range event, converted with the cached
              /// unit.
              /// </summary>
              private void ConvertTDRangeToAppropUnit(double start, double stop)
              {
                  TDStartRange = GetAppropDisplayUnit(start, tdUnit);
                  TDStopRange = GetAppropDisplayUnit(stop, tdUnit);
              }

              private void FireEventToUpdateChannelStatus()
              {
                  // Raised only when someone listens and the middle-tier trace is in time axis;
                  // the arguments come from the range getters, which re-read the middle tier.
                  if (UpdateChannelStatusEventForActiveTrace != null && TimeDomainXAxisMode)
                  {
                      UpdateChannelStatusEventForActiveTrace(this, new TDRangeInChannelStatusEventArg(TDStartRange,TDStopRange,GetAppropTDTerminator(TdUnit),traceId,TimeDomainXAxisMode));
                  }
              }

              void RangeSetup_RangeChangedEvent(object sender, SweepRangeEventArgs<double> e)
              {
                  // Converts the new range before firing, so listeners see values already in the
                  // display unit.
                  ConvertTDRangeToAppropUnit(e.Start, e.Stop);
                  FireEventToUpdateChannelStatus();

              }

              /// <summary>
              /// When this trace is coupled to another and the mode really changes to Off or
              /// FiniteGateTime, both traces are uncoupled. Example: Trc2 coupled to Trc1 switches
              /// to Off; Trc2 points to itself and Trc1 points to itself. Failures are logged, and
              /// the local mode is updated either way.
              /// </summary>
              void TimeDomain_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDModeEnum> e)
              {
                  try
                  {
                      // The comparison uses the cached TimeDomainType, so it must run before the
                      // assignment at the end of the method.
                      if ((this.MTTrace.CoupledTraceNum != this.MTTrace.TraceNum) && (TimeDomainType != e.ParamValue))
                      {// if it is already coupled, when uncoupled 
                          if (e.ParamValue == MTEnum.TDModeEnum.Off || e.ParamValue == MTEnum.TDModeEnum.FiniteGateTime)
                          {
                              MTEnum.TraceEnum traceCoupledTo = MTTrace.CoupledTraceNum;
                              MTTrace.CoupledTraceNum = MTTrace.TraceNum;
                              AC_MiddleTierPublic.ITrace traceCoupled = parent.MTChannel.CurrentApplication.TraceCollection[traceCoupledTo];
                              traceCoupled.CoupledTraceNum = traceCoupled.TraceNum;
                          }
                      }

                  }
                  catch(Exception ex)

                  {
                      ELWrapper.WriteErrorToEventLog("Exception caught trying to decouple traces at Time Domain change", ex);
                  }

                  TimeDomainType = e.ParamValue;
              }         

              void IntraTrace_IntraTraceIsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
              {
                  IntraTraceOpMode = e.ParamValue;
              }

              void IntraTrace_Operand2DataTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum> e)
              {
                  updateViewTraceString();
              }

              void IntraTrace_Operand1DataTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum> e)
              {
                  updateViewTraceString();
              }

              void IntraTrace_Operand2ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
              {
                  updateViewTraceString();
              }

              void IntraTrace_Operand1ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
              {
                  updateViewTraceString();
              }

              void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.MathOperationEnum> e)
              {
                  updateViewTraceString();
              }

              void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
              {
                  // The event is plain EventArgs, so the payload is cast; anything other than
                  // ThreeParamEventArgs<bool> throws InvalidCastException to the raiser.
                  ThreeParamEventArgs<bool> arg = (ThreeParamEventArgs<bool>)e;
                  ConversionMode = arg.ParamValue;
              }

              private void updateViewTraceString()
              {
                  // Rebuilt with the cached view mode, so operand and operation changes show
                  // without any change of mode.
                  this.DisplayTrace.TraceInfoString.TraceView = GetViewTraceModeString(ViewTraceMode);                  
              }

              /// <summary>
              /// Shared handler for data-memory operation and conversion-type changes, which both
              /// alter only the view label text.
              /// </summary>
              private void updateViewTraceEvent(object sender, EventArgs e)
              {
                  this.DisplayTrace.TraceInfoString.TraceView = GetViewTraceModeString(ViewTraceMode);
              }

              void mtTrace_ViewTraceModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ViewTraceEnum> e)
              {
                  ViewTraceMode = e.ParamValue;
              }

              void Response_ResponseNumerEvent(object sender, EventArgs e)
              {
                  UpdateResponseString();
              }

              void Response_ResponseDenomEvent(object sender, EventArgs e)
              {
                  UpdateResponseString();
              }

              /// <summary>
              /// A driving-port change also affects the parent's channel status, so that is
              /// refreshed after the label.
              /// </summary>
              void currentResponse_ResponseDrivingPortEvent(object sender, EventArgs e)
              {
                  UpdateResponseString();
                  Parent.UpdateChannelStatusForActiveTrace();
              }

              /// <summary>
              /// The Refl/Trans part uses the cached ResponseName, which mtTrace_ResponseEvent
              /// updates before resubscribing.
              /// </summary>
              private void UpdateResponseString()
              {
                if (MTTrace.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
                  {
                      DisplayTrace.TraceInfoString.Sparam = GetMixedModeLabel(MTTrace.MixedMode);
                  }
                  else
                  {
                      DisplayTrace.TraceInfoString.Sparam = GetSparamString(MTTrace.Response);
                  }
                  DisplayTrace.TraceInfoString.Reflection = GetReflTransString(ResponseName);
              }

              void displayTrace_ReferencePositionChanged(object sender, EventArgs e)
              {
                  // The backing field is written instead of ReferenceLine so the display is not
                  // handed back the position it just reported; the value then goes into the
                  // middle-tier scaling.
                  ReferencePostionIndicatorChangedEvent arg = (ReferencePostionIndicatorChangedEvent)e;
                  referenceLine = arg.ReferencePostion;
                  MTTrace.Scaling.ReferenceLine = arg.ReferencePostion;
              }

              void SubTrace_ReferencePositionChanged(object sender, EventArgs e)
              {
                  // Same as the upper-trace handler but for the sub trace's lower reference line.
                  ReferencePostionIndicatorChangedEvent arg = (ReferencePostionIndicatorChangedEvent)e;
                  lowerReferenceLine = arg.ReferencePostion;
                  MTTrace.Scaling.LowerReferenceLine = arg.ReferencePostion;
              }

              void displayTrace_ReferenceLevelChanged(object sender, EventArgs e)
              {
                  // Casts the event to the display's level-changed type; any other EventArgs type
                  // throws here.
                  ReferenceLevelChangedEvent arg = (ReferenceLevelChangedEvent)e;
                  referenceValue = arg.ReferenceLevel;
                  MTTrace.Scaling.ReferenceValue = arg.ReferenceLevel;

              }

              void SubTrace_ReferenceLevelChanged(object sender, EventArgs e)
              {
                  ReferenceLevelChangedEvent arg = (ReferenceLevelChangedEvent)e;
                  // Lower reference level counterpart of displayTrace_ReferenceLevelChanged.
                  lowerReferenceValue = arg.ReferenceLevel;
                  MTTrace.Scaling.LowerReferenceValue = arg.ReferenceLevel;
              }

              /// <summary>
              /// Called before applying scale values, so the value and its label belong to the
              /// graph type the middle tier is showing.
              /// </summary>
              private void ValidateDisplayGraphtype()
              {
                  if (displayTrace.CurrentGraphType != MTTrace.GraphType)
                  {
                      GraphType = MTTrace.GraphType;
                  }
              }

              void Scaling_ResolutionEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  // The payload is cast to ThreeParamEventArgs<float>; a different argument type
                  // throws InvalidCastException.
                  ThreeParamEventArgs<float> args = (ThreeParamEventArgs<float>)e;
                  Resolution = args.ParamValue;
              }

              void Scaling_LowerResolutionEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  ThreeParamEventArgs<float> args = (ThreeParamEventArgs<float>)e;
                  LowerResolution = args.ParamValue;
              }

              void Scaling_ReferenceValueEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  ThreeParamEventArgs<float> args = (ThreeParamEventArgs<float>)e; 
                  ReferenceValue = args.ParamValue;;
              }

              void Scaling_LowerReferenceValueEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  ThreeParamEventArgs<float> args = (ThreeParamEventArgs<float>)e;
                  LowerReferenceValue = args.ParamValue;

              }

              void Scaling_ReferenceLineEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  // Reference lines arrive as int, unlike the float scale values, so this cast
                  // uses ThreeParamEventArgs<int>.
                  ThreeParamEventArgs<int> args = (ThreeParamEventArgs<int>)e;
                  ReferenceLine = args.ParamValue;
              }

              void Scaling_LowerReferenceLineEvent(object sender, EventArgs e)
              {
                  ValidateDisplayGraphtype();
                  ThreeParamEventArgs<int> args = (ThreeParamEventArgs<int>)e;
                  LowerReferenceLine = args.ParamValue;
              }

              void Scaling_PhaseOffsetEvent(object sender, EventArgs e)
              {
                  // No graph-type check here, since phase offset is stored only and never shown.
                  ThreeParamEventArgs<float> args = (ThreeParamEventArgs<float>)e;
                  PhaseOffset = args.ParamValue;
              }

              void mtTrace_TraceColorChangeEvent(object sender, ThreeParamEventArgs<Color> e)
              {
                  TraceColor = e.ParamValue;
              }

              /// <summary>
              /// Works on currentResponse, so it must point at the right object. Subscribing also
              /// rewrites the S-parameter and Refl/Trans labels; unsubscribing leaves the labels
              /// alone.
              /// </summary>
              private void SubscribeResponse(bool subscribe)
              {
                  if (subscribe)
                  {
                      currentResponse.ResponseDenomEvent += Response_ResponseDenomEvent;
                      currentResponse.ResponseNumerEvent += Response_ResponseNumerEvent;
                      currentResponse.ResponseDrivingPortEvent += new EventHandler(currentResponse_ResponseDrivingPortEvent);
                      UpdateResponseString();
                  }
                  else
                  {
                      currentResponse.ResponseDenomEvent -= Response_ResponseDenomEvent;
                      currentResponse.ResponseNumerEvent -= Response_ResponseNumerEvent;
                      currentResponse.ResponseDrivingPortEvent -= new EventHandler(currentResponse_ResponseDrivingPortEvent);
                  }
              }

              void mtTrace_ResponseEvent(object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e)
              {
                  // Runs while currentResponse still holds the old object, so its handlers are
                  // removed and its Label can be compared with the new response.
                  SubscribeResponse(false);
                  //Only decouple if changing the response, coupling will change
                  //the traces response date effectively eliminating the uncouple.
                  if (currentResponse.Label != MTTrace.Response.Label)
                  {
                    // Coupled traces are released on both sides; a failure is logged and the
                    // response switch continues.
                    if (MTTrace.CoupledTraceNum != MTTrace.TraceNum)
                    {
                      try
                      {
                        MTEnum.TraceEnum traceCoupledTo = MTTrace.CoupledTraceNum;
                        MTTrace.CoupledTraceNum = MTTrace.TraceNum;
                        AC_MiddleTierPublic.ITrace traceCoupled = parent.MTChannel.CurrentApplication.TraceCollection[traceCoupledTo];
                        traceCoupled.CoupledTraceNum = traceCoupled.TraceNum;
                      }
                      catch (Exception ex)
                      {
                        ELWrapper.WriteErrorToEventLog("Exception caught trying to decouple traces", ex);
                      }
                    }
                  }
              // Order matters: the new response is stored, ResponseName relabels, the new object
              // is subscribed, and scaling is reloaded for the current graph type.
              currentResponse = MTTrace.Response;
              ResponseName = e.ParamValue;
              SubscribeResponse(true);
              UpdateScalingInfo(GraphType);
              Parent.UpdateChannelStatusForActiveTrace();
          }

                  void mtTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
                  {
                      GraphType = e.ParamValue;
                  }       

          #endregion

        #region UI related helper

           /// <summary>
           /// Pushes middle-tier values straight onto the display trace, bypassing the setters, so
           /// the cached fields and labels are not touched. Non-Smith graphs get p0 Smith scaling,
           /// and gain-compression indicators are set only when that object exists. Errors are
           /// logged and skip the remaining steps.
           /// </summary>
           public void InitDisplayTrace()
          {
                try
                {
                    MTEnum.SmithType smithType = MTEnum.SmithType.Impedance;
                    bool ifSmith = isSmith(MTTrace.GraphType, ref smithType);

                    if (ifSmith)
                    {
                        if (MTEnum.SmithType.Admittance == smithType)
                        {
                            DisplayTrace.SmithScaling = MTTrace.Scaling.SmithAdmittanceScaling;
                        }
                        else
                        {
                            DisplayTrace.SmithScaling = MTTrace.Scaling.SmithImpedanceScaling;
                        }
                    }
                    else{
                        DisplayTrace.SmithScaling = MTEnum.SmithChartScaling.p0;
                    }
                    DisplayTrace.ReferencePosition = MTTrace.Scaling.ReferenceLine;
                    DisplayTrace.SubTrace.ReferencePosition = MTTrace.Scaling.LowerReferenceLine;

                    DisplayTrace.CurrentGraphType = MTTrace.GraphType;

                    DisplayTrace.ReferenceValue = MTTrace.Scaling.ReferenceValue;
                    DisplayTrace.SubTrace.ReferenceValue = MTTrace.Scaling.LowerReferenceValue;

                    DisplayTrace.ScalePerDivision = MTTrace.Scaling.Resolution;
                    DisplayTrace.SubTrace.ScalePerDivision = MTTrace.Scaling.LowerResolution;

                    DisplayTrace.TraceMemory = MTTrace.MemoryData;
                    DisplayTrace.GateData = MTTrace.GateData;
                    DisplayTrace.MarkerCollection = MTTrace.MarkerCollection;

                    DisplayTrace.TraceName = mtTrace.GetApppropriateTraceName();

                    if (MTTrace.GainCompression != null)
                    {
                        DisplayTrace.GainComparsionIndicatorCollection = MTTrace.GainCompression.UpperIndicators;
                        DisplayTrace.SubTrace.GainComparsionIndicatorCollection = MTTrace.GainCompression.LowerIndicators;
                        
                    }

                    if (SolriFen.Properties.Settings.Default.HideCursor) DisplayTrace.HideCursor();
                    DisplayTrace.TimeList = MTTrace.TimeList;
                    DisplayTrace.DistanceList = MTTrace.DistanceList;
                }
                catch (Exception ex)
                {
                    
                    ELWrapper.WriteErrorToEventLog("Exception caught in InitDisplayTrace of traceController.cs.", ex);
                }

          }

          /// <summary>
          /// Builds a fresh label set from the middle tier and replaces the display's whole
          /// TraceInfoString. A mixed-mode response shows the generic "Mixed-Mode" text here until
          /// UpdateResponseString writes its port label. Errors are logged.
          /// </summary>
          public void CreateTraceInfo()
          {
              try
              {
                  TraceInfo traceInfo = new TraceInfo();
                  traceInfo.Sparam = GetSparamString(MTTrace.Response);
                  traceInfo.GraphType = GetGraphTypeString(MTTrace.GraphType);
                  traceInfo.Reflection = GetReflTransString(MTTrace.Response.ParamName);
                  traceInfo.RefLevel = GetRefLvlString(MTTrace.GraphType, MTTrace.Scaling.ReferenceValue, MTTrace.Scaling.LowerReferenceValue);
                  traceInfo.ScaleDivision = GetResolutionString(MTTrace.GraphType, MTTrace.Scaling.Resolution, MTTrace.Scaling.LowerResolution);
                  traceInfo.TraceView = GetViewTraceModeString(MTTrace.ViewTraceMode);
                  traceInfo.TimeDomain = GetTimeDomainString();

                  DisplayTrace.TraceInfoString = traceInfo;
                  DisplayTrace.TraceName = mtTrace.GetApppropriateTraceName();
              }
              catch (Exception ex)
              {
                  ELWrapper.WriteErrorToEventLog("Exception caught in setting CreateTraceInfo of TraceControl.", ex);
              }
          }

          /// <summary>
          /// Volts are used only when a system is set, the response is DC1 driven from port 1, the
          /// system is measuring, and troubleshooting is not showing the step response; every other
          /// case is linear.
          /// </summary>
          private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
          {
              Terminator.TerminatorType tmType = Terminator.TerminatorType.LINEAR;

              if (MTSystem != null)
              {
                  IResponse response = MTTrace.Response;
                  if (response.ParamName == MTEnum.ResponseEnum.DC1 && response.DrivingPort == MTEnum.PortNumberEnum.PORT_1)
                  {
                      if (MTSystem.SystemState == MTEnum.SystemStateEnum.Measuring && MTSystem.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.DisplayTraceStepResponse)
                      {
                          tmType = Terminator.TerminatorType.Volts;
                      }
                  }
              }
              return tmType;
          }

              /// <summary>
              /// Starts with "RefLvl: " and appends the level in the unit for the graph type. Dual
              /// graphs append ",&lt;lower&gt;", for example LogMAndPhase gives dB then degrees.
              /// Smith types replace the whole text with a single space, and unlisted types return
              /// the bare prefix.
              /// </summary>
              private string GetRefLvlString(MTEnum.GraphTypeEnum graphType, float lvl, float lvl2)
            {
                string temp = "RefLvl: ";
                switch (graphType)
                {
                    case MTEnum.GraphTypeEnum.PowerIn:
                    case MTEnum.GraphTypeEnum.PowerOut:
                        // Power graphs pass the EMPTY unit for reference level, while
                        // GetResolutionString gives them dB per division.
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.EMPTY, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.GroupDelay:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.TimeUnit, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.SWR:
                    case MTEnum.GraphTypeEnum.LinearM: 
                    case MTEnum.GraphTypeEnum.Imag:
                    case MTEnum.GraphTypeEnum.LinearPolar:
                    case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.LINEAR, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Real:
                        temp += getAppropriateRefLvlString(GetAppropRealGraphtypeTerminator(), lvl);
                        break;
                    case MTEnum.GraphTypeEnum.LinearMAndPhase:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.LINEAR, lvl);
                        temp = temp + "," + getAppropriateRefLvlString(Terminator.TerminatorType.DEGREES, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.RealAndImag:
                        temp += getAppropriateRefLvlString(GetAppropRealGraphtypeTerminator(), lvl);
                        temp = temp + "," + getAppropriateRefLvlString(Terminator.TerminatorType.LINEAR, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.LogMAndPhase:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.dB, lvl);
                        temp = temp + "," + getAppropriateRefLvlString(Terminator.TerminatorType.DEGREES, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.LogM:
                    case MTEnum.GraphTypeEnum.AmAm:
                    case MTEnum.GraphTypeEnum.LogPolar:
                    case MTEnum.GraphTypeEnum.LogPolarRealImag:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.dB, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Phase:
                    case MTEnum.GraphTypeEnum.AmPm:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.DEGREES, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.SmithImpedance:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case MTEnum.GraphTypeEnum.SmithAdmittance:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                        temp = " ";
                        break;

                    case MTEnum.GraphTypeEnum.Impedance_Real:
                    case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                    case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                    case MTEnum.GraphTypeEnum.Impedance_RealImag:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.IMPEDANCE, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Inductance:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.HenryUnit, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Capacitance:
                        temp += getAppropriateRefLvlString(Terminator.TerminatorType.FaradUnit, lvl);
                        break;
                    default:
                        break;
                }
                return temp;
            }   

          

          /// <summary>
          /// Value and unit formatting are left to UnitConversion, with trailing zeros trimmed.
          /// </summary>
          private static string getAppropriateRefLvlString(Terminator.TerminatorType tmType, float lvl)
          {
            return AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<float>(lvl, tmType);
          }

          private static string getAppropriateResolString(
                  Terminator.TerminatorType tmType, float lvl)
              {
                  // Same formatting as the reference level with "/Div" added; no rounding is done
                  // first.
                  return AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<float>(lvl, tmType) + "/Div";
              }

          /// <summary>
          /// Rounds before formatting: 9 decimals for the linear polar types, 13 for GroupDelay and
          /// 6 otherwise. Only the GroupDelay case calls it, so 1.23456789e-12 s becomes 1.2e-12
          /// before formatting.
          /// </summary>
          private static string getAppropriateResolString(
                 Terminator.TerminatorType tmType, float lvl, MTEnum.GraphTypeEnum graphType)
              {
                  double roundLvl = 0;
                  if (graphType == MTEnum.GraphTypeEnum.LinearPolar ||
                    graphType == MTEnum.GraphTypeEnum.LinearPolarRealImag)
                  {
                      roundLvl = Math.Round(lvl, 9);
                  }
                  else if (graphType == MTEnum.GraphTypeEnum.GroupDelay)
                  {
                      roundLvl = Math.Round(lvl, 13);
                  }
                  else
                  {
                      roundLvl = Math.Round(lvl, 6);
                  }
                  return AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(roundLvl, tmType) + "/Div";
              }

              /// <summary>
              /// Maps the five listed scalings to dB text; any other value gives an empty string,
              /// so the label reads just "Scaling: ".
              /// </summary>
              private string getAppropriateSmithScaling(MTEnum.SmithChartScaling scale)
          {
            string temp = "";
            switch (scale)
            {
              case MTEnum.SmithChartScaling.m10_9:
                temp = "-10 dB";
                break;
              case MTEnum.SmithChartScaling.m20:
                temp = "-20 dB";
                break;
              case MTEnum.SmithChartScaling.m30:
                temp = "-30 dB";
                break;
              case MTEnum.SmithChartScaling.p0:
                temp = "0 dB";
                break;
              case MTEnum.SmithChartScaling.p3_0:
                temp = "3 dB";
                break;
            }
            return temp;
          }

          /// <summary>
          /// Reads the scaling from MTTrace.Scaling for the impedance or admittance family; a
          /// non-Smith type gives a single space.
          /// </summary>
          private string GetSmithScalingString(MTEnum.GraphTypeEnum graphType)
          {
            string temp = "Scaling: ";
            switch (graphType)
            {

              case MTEnum.GraphTypeEnum.SmithImpedance:
              case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
              case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
              case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                temp += getAppropriateSmithScaling(MTTrace.Scaling.SmithImpedanceScaling);
                break;
              case MTEnum.GraphTypeEnum.SmithAdmittance:
              case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
              case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
              case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                temp += getAppropriateSmithScaling(MTTrace.Scaling.SmithAdmittanceScaling);
                break;
              default:
                temp = " ";
                break;
            }
            return temp;
          }

          /// <summary>
          /// Starts with "Res: " and appends the per-division value in the graph type's unit. Dual
          /// graphs add ",&lt;lower&gt;". Smith types replace everything with the Smith scaling
          /// text, and unlisted types return the bare prefix.
          /// </summary>
          private string GetResolutionString(MTEnum.GraphTypeEnum graphType, float lvl,float lvl2)
          {
            string temp = "Res: ";

                switch (graphType)
                {
                    case MTEnum.GraphTypeEnum.PowerIn:
                    case MTEnum.GraphTypeEnum.PowerOut:
                        temp += getAppropriateResolString(Terminator.TerminatorType.dB, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.GroupDelay:
                        temp += getAppropriateResolString(Terminator.TerminatorType.TimeUnit, lvl, graphType);
                        break;
                    case MTEnum.GraphTypeEnum.SWR:
                    case MTEnum.GraphTypeEnum.LinearM: 
                    case MTEnum.GraphTypeEnum.Imag:
                    case MTEnum.GraphTypeEnum.LinearPolar:
                    case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                        temp += getAppropriateResolString(Terminator.TerminatorType.LINEAR, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Real:
                        temp += getAppropriateResolString(GetAppropRealGraphtypeTerminator(), lvl);
                        break;
                    case MTEnum.GraphTypeEnum.RealAndImag:
                        temp += getAppropriateResolString(GetAppropRealGraphtypeTerminator(), lvl);
                        temp = temp + "," + getAppropriateResolString(Terminator.TerminatorType.LINEAR, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.LinearMAndPhase:
                        temp += getAppropriateResolString(Terminator.TerminatorType.LINEAR, lvl);
                        temp = temp + "," + getAppropriateResolString(Terminator.TerminatorType.DEGREES, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.LogM:
                    case MTEnum.GraphTypeEnum.AmAm:
                    case MTEnum.GraphTypeEnum.LogPolar:
                    case MTEnum.GraphTypeEnum.LogPolarRealImag:
                        temp += getAppropriateResolString(Terminator.TerminatorType.dB, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.LogMAndPhase:
                        temp += getAppropriateResolString(Terminator.TerminatorType.dB, lvl);
                        temp = temp + "," + getAppropriateResolString(Terminator.TerminatorType.DEGREES, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.Phase:
                    case MTEnum.GraphTypeEnum.AmPm:
                        temp += getAppropriateResolString(Terminator.TerminatorType.DEGREES, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.SmithImpedance:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case MTEnum.GraphTypeEnum.SmithAdmittance:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                        temp = GetSmithScalingString(graphType);
                        break; 
                    case MTEnum.GraphTypeEnum.Impedance_Real:
                    case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                    case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                        temp += getAppropriateResolString(Terminator.TerminatorType.IMPEDANCE, lvl);
                        break;
                    // Both halves use impedance units here, unlike the reference-level label,
                    // which shows only the upper value for this type.
                    case MTEnum.GraphTypeEnum.Impedance_RealImag:
                        temp += getAppropriateResolString(Terminator.TerminatorType.IMPEDANCE, lvl);
                        temp = temp + "," + getAppropriateResolString(Terminator.TerminatorType.IMPEDANCE, lvl2);
                        break;
                    case MTEnum.GraphTypeEnum.Inductance:
                        temp += getAppropriateResolString(Terminator.TerminatorType.HenryUnit, lvl);
                        break;
                    case MTEnum.GraphTypeEnum.Capacitance:
                        temp += getAppropriateResolString(Terminator.TerminatorType.FaradUnit, lvl);
                        break;
                    default:
                        break;
                }
                return temp;
            }  
        #endregion

          #region static helper functions

          /// <summary>
          /// Unlisted graph types fall back to "LogM", the same text as a real LogM graph.
          /// </summary>
          private static string GetGraphTypeString(MTEnum.GraphTypeEnum graphType)
            {
                string temp = "LogM";
                switch (graphType)
                {
                    case MTEnum.GraphTypeEnum.AmAm:
                        temp = "AmAm";
                        break;
                    case MTEnum.GraphTypeEnum.AmPm:
                        temp = "AmPm";
                        break;
                    case MTEnum.GraphTypeEnum.GroupDelay:
                        temp = "Grp Dly";
                        break;
                    case MTEnum.GraphTypeEnum.Imag:
                        temp = "Imag";
                        break;
                    case MTEnum.GraphTypeEnum.LinearM:
                        temp = "LinM";
                        break;
                    case MTEnum.GraphTypeEnum.LinearMAndPhase:
                        temp = "LinM+P";
                        break;
                    case MTEnum.GraphTypeEnum.LogM:
                        temp = "LogM";
                        break;
                    case MTEnum.GraphTypeEnum.LogMAndPhase:
                        temp = "LogM+P";
                        break;
                    case MTEnum.GraphTypeEnum.Phase:
                        temp = "Phase";
                        break;
                    case MTEnum.GraphTypeEnum.LinearPolar:
                        temp = "Lin Pol";
                        break;
                    case MTEnum.GraphTypeEnum.LogPolar:
                        temp = "Log Pol";
                        break;
                    case MTEnum.GraphTypeEnum.LogPolarRealImag:
                        temp = "Log Pol,RI";
                        break;
                    case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                        temp = "Lin Pol,RI";
                        break;
                    case MTEnum.GraphTypeEnum.PowerIn:
                        temp = "Pwr In";
                        break;
                    case MTEnum.GraphTypeEnum.PowerOut:
                        temp = "Pwr Out";
                        break;
                    case MTEnum.GraphTypeEnum.Real:
                        temp = "Real";
                        break;
                    case MTEnum.GraphTypeEnum.RealAndImag:
                        temp = "R+I";
                        break;
                    case MTEnum.GraphTypeEnum.SmithAdmittance:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                        temp = "Smith Admitt.";
                        break;
                    case MTEnum.GraphTypeEnum.SmithImpedance:
                    case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                        temp = "Smith";
                        break;
                    case MTEnum.GraphTypeEnum.SWR:
                        temp = "SWR";
                        break;
                    case MTEnum.GraphTypeEnum.Impedance_Real:
                        temp = "Imped. Real";
                        break;
                    case MTEnum.GraphTypeEnum.Impedance_RealImag:
                        temp = "Imped. R+I";
                        break;
                    case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                        temp = "Imped. Imag";
                        break;
                    case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                        temp = "Imped. Mag";
                        break;
                    case MTEnum.GraphTypeEnum.Inductance:
                        temp = "Inductance";
                        break;
                    case MTEnum.GraphTypeEnum.Capacitance:
                        temp = "Capacitance";
                        break;
                    default:
                        break;
                }
                return temp;
            }

          /// <summary>
          /// CONSTANT is shown as "1"; any other parameter shows its enum name.
          /// </summary>
          private static string GetProperString(MTEnum.ParamDefEnum arg)
          {
            if (arg == MTEnum.ParamDefEnum.CONSTANT)
              return "1";
            else
              return arg.ToString();
          }

          /// <summary>
          /// Examples: DataMemoryMath with Subtract and ImpedanceReal conversion gives "[D-M;Zr]".
          /// Memory gives "[M]". Data with conversion ImpedanceTotal and intra-trace Tr1 add Tr2
          /// memory gives "[Zt;Tr1+Tr2M]". Data with both flags off gives an empty string, and
          /// unlisted modes give empty too.
          /// </summary>
          private string GetViewTraceModeString(MTEnum.ViewTraceEnum viewTrace)
          {
            string temp = "";
            switch (viewTrace)
            {
              case MTEnum.ViewTraceEnum.DataMemoryMath:
                temp = "[";
                temp = GetDataMemOpString();
                // Reads the cached flags, so the IntraTraceOpMode and ConversionMode setters store
                // them before calling here.
                if (conversionMode)
                {
                  temp = temp + ";" + GetConversionString();
                }
                if(intraTraceOpMode)
                {
                  temp = temp + ";" + GetIntraTraceOpString();
                }
                temp += "]";
                break;
              case MTEnum.ViewTraceEnum.Memory:
                temp = "[M]";
                break;
              case MTEnum.ViewTraceEnum.DataAndMemory:
                temp = "[D&M";
                if (conversionMode)
                {
                  temp = temp + ";" + GetConversionString();
                }
                if (intraTraceOpMode)
                {
                  temp = temp + ";" + GetIntraTraceOpString();
                }
                temp += "]";
                break;
              case MTEnum.ViewTraceEnum.Off:
                temp = "[Off]";
                break;
              case MTEnum.ViewTraceEnum.Data:
                if (intraTraceOpMode || conversionMode)
                {                
                  temp += "[";
                  if (conversionMode)
                  {
                    temp += GetConversionString();
                    if (intraTraceOpMode)
                      temp += ";";                    
                  }                
                  if (intraTraceOpMode)
                  {
                    temp += GetIntraTraceOpString();
                  }
                  temp += "]";
                }
                break;
              default:
                break;
            }
            return temp;
          }

          /// <summary>
          /// Any usage other than Memory leaves the operand label unsuffixed.
          /// </summary>
          private string GetIntrTraceOperandAndDataUseString(MTEnum.TraceEnum op, MTEnum.IntraTraceDataUsageTypeEnum usage)
          {
            // Tr1..Tr16 by number: the trace enum's other spellings share its values.
            string temp = "Tr" + ((int)op + 1);
            // A memory operand gets an "M" suffix, for example Tr2 becomes "Tr2M".
            if (usage == MTEnum.IntraTraceDataUsageTypeEnum.Memory)
              temp += "M";
            return temp;            
          }

          /// <summary>
          /// Operand, operator symbol, operand, for example "Tr1/Tr3M". An operation outside the
          /// four listed adds no symbol, so the two operands run together.
          /// </summary>
          private string GetIntraTraceOpString()
          {
            string temp = "";
            AC_MiddleTierPublic.PostProcessing.IIntraTraceOp intrTraceOp = MTTrace.IntraTrace;
            temp = GetIntrTraceOperandAndDataUseString(intrTraceOp.Operand1, intrTraceOp.Operand1DataType);
            

            switch (intrTraceOp.IntraTraceOperationType)
            {
              case MTEnum.MathOperationEnum.Add:
                temp += "+";
                break;
              case MTEnum.MathOperationEnum.Divide:
                temp += "/";
                break;
              case MTEnum.MathOperationEnum.Multiply:
                temp += "*";
                break;
              case MTEnum.MathOperationEnum.Subtract:
                temp += "-";
                break;
              default:
                break;
            }
            temp += GetIntrTraceOperandAndDataUseString(intrTraceOp.Operand2, intrTraceOp.Operand2DataType);
            return temp;
          }

          /// <summary>
          /// Returns empty whenever the middle-tier conversion is off, even if the cached
          /// conversionMode flag is still true.
          /// </summary>
          private string GetConversionString()
          {
            string temp = "";
            AC_MiddleTierPublic.PostProcessing.ITraceConversion conversion = MTTrace.TraceConversion;
            if (conversion.ConversionMode == true)
            {
              switch (conversion.ConversionType)
              {
                case MTEnum.TraceConversionEnum.AdmittanceInverse:
                  temp = "1/S";
                  break;
                case MTEnum.TraceConversionEnum.AdmittanceReal:
                  temp = "Yr";
                  break;
                case MTEnum.TraceConversionEnum.AdmittanceTotal:
                  temp = "Yt";
                  break;
                case MTEnum.TraceConversionEnum.ImpedanceReal:
                  temp = "Zr";
                  break;
                case MTEnum.TraceConversionEnum.ImpedanceTotal:
                  temp = "Zt";
                  break;
                default:
                  break;
              }
            }
            return temp;
          }

          /// <summary>
          /// Opens the bracket itself, for example "[D*M"; the caller appends the rest and the
          /// closing "]". Unlisted operations give an empty string.
          /// </summary>
          private string GetDataMemOpString()
          {
            string temp = "";
            switch (MTTrace.TraceMath.DataMemOperationType)
            {
              case MTEnum.MathOperationEnum.Add:
                temp = "[D+M";
                break;
              case MTEnum.MathOperationEnum.Divide:
                temp = "[D/M";
                break;
              case MTEnum.MathOperationEnum.Multiply:
                temp = "[D*M";
                break;
              case MTEnum.MathOperationEnum.Subtract:
                temp = "[D-M";
                break;
              default:
                break;
            }
            return temp;
          }

          /// <summary>
          /// Only ports 1 to 4 have text; any other port gives empty, so a DC1 label becomes
          /// "Ext.In [DC1|]".
          /// </summary>
          private static string GetDrivingPortString(MTEnum.PortNumberEnum drivingPort)
          {
            string temp = "";
            switch (drivingPort)
            {
              case MTEnum.PortNumberEnum.PORT_1:
                temp = "P1";
                break;
              case MTEnum.PortNumberEnum.PORT_2:
                temp = "P2";
                break;
              case MTEnum.PortNumberEnum.PORT_3:
                temp = "P3";
                break;
              case MTEnum.PortNumberEnum.PORT_4:
                temp = "P4";
                break;
              default:
                break;
            }
            return temp;
          }

          /// <summary>
          /// Unlisted parameters fall back to "S11". DC inputs show the driving port, and
          /// user-defined responses show numerator over denominator with the port, for example
          /// "[&lt;numerator&gt;/1|P2]" when the denominator is CONSTANT.
          /// </summary>
          private static string GetSparamString(IResponse response)
          {
            string temp = "S11";
            switch (response.ParamName)
            {
              case MTEnum.ResponseEnum.S11:
                temp = "S11";
                break;
              case MTEnum.ResponseEnum.S12:
                temp = "S12";
                break;
              case MTEnum.ResponseEnum.S21:
                temp = "S21";
                break;
              case MTEnum.ResponseEnum.S22:
                temp = "S22";
                break;
              case MTEnum.ResponseEnum.DC1:
                temp = "Ext.In [DC1|" + GetDrivingPortString(response.DrivingPort) + "]";
                break;
              case MTEnum.ResponseEnum.DC2:
                temp = "Ext.In [DC2|" + GetDrivingPortString(response.DrivingPort) + "]";
                break;
              case MTEnum.ResponseEnum.UserDefined:
                temp = "[" + GetProperString(response.Numerator) + "/" + GetProperString(response.Denominator) + "|" + GetDrivingPortString(response.DrivingPort) + "]";
                break;
              case MTEnum.ResponseEnum.S13:
                temp = "S13";
                break;
              case MTEnum.ResponseEnum.S23:
                temp = "S23";
                break;
              case MTEnum.ResponseEnum.S31:
                temp = "S31";
                break;
              case MTEnum.ResponseEnum.S32:
                temp = "S32";
                break;
              case MTEnum.ResponseEnum.S33:
                temp = "S33";
                break;
              case MTEnum.ResponseEnum.S14:
                temp = "S14";
                break;
              case MTEnum.ResponseEnum.S24:
                temp = "S24";
                break;
              case MTEnum.ResponseEnum.S34:
                temp = "S34";
                break;
              case MTEnum.ResponseEnum.S41:
                temp = "S41";
                break;
              case MTEnum.ResponseEnum.S42:
                temp = "S42";
                break;
              case MTEnum.ResponseEnum.S43:
                temp = "S43";
                break;
              case MTEnum.ResponseEnum.S44:
                temp = "S44";
                break;
              case MTEnum.ResponseEnum.MixedMode:
                temp = "Mixed-Mode";
                break;
              default:
                break;
            }
            return temp;
          }

          private string GetMixedModeLabel(IMixedModeResponse resp)
          {
            string temp = "Mixed-Mode";
            // The label is the response's own Label followed directly by its PortLabel, with no
            // separator.
            temp = resp.Label + resp.PortLabel;
            return temp;
          }

          /// <summary>
          /// Diagonal S-parameters give "Refl". User-defined, DC and mixed-mode responses give
          /// empty. Every other value, including each off-diagonal S-parameter, gives "Trans".
          /// </summary>
          private static string GetReflTransString(MTEnum.ResponseEnum paramName)
            {
                string temp = "";
                switch (paramName)
                {
                    case MTEnum.ResponseEnum.S11:
                    case MTEnum.ResponseEnum.S22:
                    case MTEnum.ResponseEnum.S33:
                    case MTEnum.ResponseEnum.S44:
                        temp = "Refl";
                        break;
                    case MTEnum.ResponseEnum.UserDefined:
                    case MTEnum.ResponseEnum.DC1:
                    case MTEnum.ResponseEnum.DC2:
                    case MTEnum.ResponseEnum.MixedMode:
                        temp = "";
                        break;
                    default:
                        temp = "Trans";
                        break;
                }
                return temp;

            }

          #endregion

          /// <summary>
          /// Instance property over a static field: setting it on any TraceControl changes it for
          /// every trace.
          /// </summary>
          public ISystemControl MTSystem
          {
              get { return mtSystem; }
              set { mtSystem = value; }
          }

        /// <summary>
        /// Raised only by FireEventToUpdateChannelStatus, with the converted start, stop, unit
        /// terminator, trace id and time-axis flag.
        /// </summary>
        public event EventHandler UpdateChannelStatusEventForActiveTrace;
  }
}
