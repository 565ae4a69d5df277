/*
 * Keeps the Display menu in step with the active trace. It copies the trace format, view mode,
 * time-domain mode and both trace impedance terms into the menu items, and writes user edits of
 * the two impedance items back to the active trace. SubscribeEvents(true) attaches handlers to
 * trace and application change events, then calls updateLocalVariables to pull the current state;
 * SubscribeEvents(false) detaches the same handlers. Each private property pairs a backing field
 * with its menu item, so one assignment stores the value and refreshes the item. Whether the
 * time-domain and gain-compression items are visible depends on the installed options, the
 * ValleNor variant and the sweep type, and this is checked again on each refresh.
 */
using System;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    public partial class DisplayMenu : BaseMenuControl
	{
         /// <summary>
         /// Graph type last written to the format item; ActiveTrace_GraphTypeEvent compares against
         /// it to skip relabelling when the type has not changed.
         /// </summary>
         private AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType;
         /// <summary>
         /// Starts at DATA to match the "Data" selection the designer gives viewTraceSubSel, until
         /// updateLocalVariables reads the trace's real mode.
         /// </summary>
         private ViewTraceEnum viewTraceMode = ViewTraceEnum.DATA;

         /// <summary>
         /// Designer-created items. Each ...Separator field is placed right after its item in the
         /// strip order built by InitializeComponent, so the constructor hides or shows each item
         /// together with its separator.
         /// </summary>
         private SelectionRMenuItem formatSubSel;
         private System.Windows.Forms.ToolStripSeparator formatSubSelSeparator;
         private SelectionRMenuItem viewTraceSubSel;
         private System.Windows.Forms.ToolStripSeparator viewTraceSubSelSeparator;
         private SubRMenuItem limitSub;
         private System.Windows.Forms.ToolStripSeparator limitSubSeparator;
         /// <summary>
         /// Dark blue group divider placed just before the trace impedance label; the constructor
         /// hides it.
         /// </summary>
         private GroupSeparator traceRelatedGroupSeparator;
         private SubRMenuItem displayAreaSetupSub;
         private System.Windows.Forms.ToolStripSeparator displayAreaSetupSubSeparator;
         /// <summary>
         /// Backing flags for ConversionMode and IntraTraceOpMode. Both start false, which matches
         /// the "OFF" selection the designer gives both items.
         /// </summary>
         private bool conversionMode = false;
         private bool intraTraceOpMode = false;
         private SelectionRMenuItem timeDomainSub;
         private System.Windows.Forms.ToolStripSeparator timeDomainSubSeparator;
         private SelectionRMenuItem conversionSub;
         private System.Windows.Forms.ToolStripSeparator conversionSubSeparator;
         private SelectionRMenuItem intraTraceOpSub;
         private System.Windows.Forms.ToolStripSeparator intraTraceOpSubSeparator;
         /// <summary>
         /// Starts at FREQ_NO_GATE, but the item keeps the designer's "OFF" text until
         /// TimeDomainType is first assigned in updateLocalVariables.
         /// </summary>
         private TDModeEnum timeDomainType = TDModeEnum.FREQ_NO_GATE;
         private NumericRMenuItem traceImpedancePE;
         private System.Windows.Forms.ToolStripSeparator traceImpedancePESeparator;
         private SubRMenuItem gcSetupSub;
         private System.Windows.Forms.ToolStripSeparator gcSetupSubSeparator;
         /// <summary>
         /// The resistive term starts at 50 here, while the designer gives the numeric item 0. The
         /// two agree only after updateLocalVariables assigns the trace's value through
         /// TraceImpedance.
         /// </summary>
         private float traceImpedance = 50;
         private MenuLabel traceImpedanceLO;
         private System.Windows.Forms.ToolStripSeparator traceImpedanceLOSeparator;
         private NumericRMenuItem traceImpedanceReactivePE;
         private float traceImpedanceReactive = 0;

         #region Properties

         /// <summary>
         /// Setter stores the value, copies it into DNumericVal of the reactive item, then calls
         /// UpdateTextBox. It does no equality check, so every assignment refreshes the item,
         /// including one arriving from the trace's change event.
         /// </summary>
         private float TraceImpedanceReactive
         {
             get { return traceImpedanceReactive; }
             set 
             {
                 traceImpedanceReactive = value;
                 this.traceImpedanceReactivePE.DNumericVal = value;
                 UpdateTextBox();
             }
         }

         /// <summary>
         /// Same pattern as TraceImpedanceReactive, for the resistive term and traceImpedancePE.
         /// </summary>
         private float TraceImpedance
         {
             get { return traceImpedance; }
             set 
             {
                 traceImpedance = value;
                 this.traceImpedancePE.DNumericVal = value;
                 UpdateTextBox();
             }
         }

         /// <summary>
         /// Maps a time-domain mode to the text of timeDomainSub. A mode without a case leaves the
         /// existing text unchanged, because there is no default branch.
         /// </summary>
         private void SetAppropTimeDomainType(TDModeEnum mode)
         {
             switch (mode)
             {
                 case TDModeEnum.FREQ_NO_GATE:
                     timeDomainSub.Selection = "Freq No Gate";
                     break;
                 case TDModeEnum.FREQ_WITH_GATE:
                     timeDomainSub.Selection = "Freq With Gate";
                     break;
                 case TDModeEnum.TIME_BANDPASS:
                     timeDomainSub.Selection = "Time Band Pass";
                     break;
                 case TDModeEnum.TIME_LOWPASS_IMPULSE:
                     timeDomainSub.Selection = "Time Low Pass";
                     break;
             }
         }

         /// <summary>
         /// Setter always relabels, even when the mode is unchanged.
         /// </summary>
         private AC_MiddleTierPublic.MTEnum.TDModeEnum TimeDomainType
         {
             get { return timeDomainType; }
             set
             {
                 timeDomainType = value;
                 SetAppropTimeDomainType(value);
             }
         }

         /// <summary>
         /// Writes the label only when the flag actually changes. Assigning false right after
         /// construction therefore does nothing, and the designer's "OFF" stays.
         /// </summary>
         private bool IntraTraceOpMode
         {
             get { return intraTraceOpMode; }
             set
             {
                 if (intraTraceOpMode != value)
                 {
                     intraTraceOpMode = value;

                     if (intraTraceOpMode)
                         intraTraceOpSub.Selection = "ON";
                     else
                         intraTraceOpSub.Selection = "OFF";
                 }
             }
         }

         /// <summary>
         /// Same change-only rule as IntraTraceOpMode, applied to conversionSub.
         /// </summary>
         private bool ConversionMode
         {
             get
             {
                 return conversionMode;
             }
             set
             {
                 if (conversionMode != value)
                 {
                     conversionMode = value;

                     if (conversionMode)
                         conversionSub.Selection = "ON";
                     else
                         conversionSub.Selection = "OFF";
                 }
             }
         }

         /// <summary>
         /// Setter always relabels through GetProperViewTraceLabel, whether or not the mode
         /// changed.
         /// </summary>
         private AC_MiddleTierPublic.MTEnum.ViewTraceEnum ViewTraceMode
         {
             get
             { 
                 return viewTraceMode; 
             }
             set
             {                               
                 viewTraceMode = value;

                 GetProperViewTraceLabel(value);
             }
         }

         /// <summary>
         /// Sets the view trace item's text for each listed mode; any other value leaves the
         /// previous text in place.
         /// </summary>
         private void GetProperViewTraceLabel(ViewTraceEnum value)
         {
             switch (value)
             {
                 case ViewTraceEnum.DATA:
                     viewTraceSubSel.Selection = "Data";
                     break;
                 case ViewTraceEnum.DATA_AND_MEMORY:
                     viewTraceSubSel.Selection = "Data && Mem";
                     break;
                 case ViewTraceEnum.DATAMEMMATH:
                     viewTraceSubSel.Selection = "DataMemMath";
                     break;
                 case ViewTraceEnum.MEMORY:
                     viewTraceSubSel.Selection = "Memory";
                     break;
                 case ViewTraceEnum.OFF:
                     viewTraceSubSel.Selection = "Off";
                     break;
             }
         }
        #endregion

         #region Constructor
         public DisplayMenu()
		{			
			// Must run first, since every item field used below is created inside
			// InitializeComponent.
			InitializeComponent();

            // Replaces the single-line designer labels with two-line ones split by
            // Environment.NewLine.
            limitSub.ParamLabel = "Trace" + Environment.NewLine + "Limit Lines";
            displayAreaSetupSub.ParamLabel = "Display Area" + Environment.NewLine + "Setup";

            // Conversion, inter-trace math and the impedance group start hidden. Gain compression
            // also starts hidden until the menu subscribes or a sweep type change event arrives.
            intraTraceOpSub.Visible         = false;
            intraTraceOpSubSeparator.Visible = false;
            conversionSub.Visible           = false;
            conversionSubSeparator.Visible  = false;
            traceImpedancePE.Visible        = false;
            traceImpedancePESeparator.Visible = false;
            traceImpedanceReactivePE.Visible = false;
            traceImpedanceLO.Visible = false;
            traceImpedanceLOSeparator.Visible = false;
            
            // The group divider is hidden together with the impedance items it introduces.
            traceRelatedGroupSeparator.Visible = false;
            gcSetupSubSeparator.Visible = false;
            gcSetupSub.Visible = false;
            // Display area setup is the one group set visible explicitly here.
            displayAreaSetupSub.Visible = true;
            displayAreaSetupSubSeparator.Visible = true;
            
        }
         #endregion

         #region UpdateLocalVariables 
        /// <summary>
        /// Refreshes every mirrored value from ActiveTrace, then sets time-domain and
        /// gain-compression visibility, and finally calls the base refresh. SubscribeEvents runs it
        /// right after attaching handlers.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // These assignments go through the properties, so the numeric items and their text
            // follow the trace's values.
            TraceImpedance =            ActiveTrace.TraceImpedance;
            TraceImpedanceReactive =    ActiveTrace.TraceImpedanceReactiveTerm;
            graphType = ActiveTrace.GraphType;
            // Setting the cached graphType first lets ActiveTrace_GraphTypeEvent detect real
            // changes later.
            formatSubSel.Selection = GetProperGraphLabel(graphType);

            ViewTraceMode = ActiveTrace.ViewTraceMode;

            // This condition must stay the same as the one in SubscribeEvents, so that the
            // domain-type handler is attached exactly when the time-domain item is shown. When the
            // condition is false, TimeDomainType is not read and the item is hidden.
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002 && SystemControl.ValleNor != ValleNor.S_I_2B)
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
            updateGainCompressionEn();
            base.updateLocalVariables();
        }

        /// <summary>
        /// Reads the sweep type through ActiveChannel.TransmisionReflection cast to IApplication;
        /// an object that does not implement IApplication makes the cast throw. POWER_COMP and
        /// SEGMENT_COMP enable and show the gain-compression item and its separator; every other
        /// sweep type disables and hides them.
        /// </summary>
        private void updateGainCompressionEn()
        {
            switch (((IApplication)ActiveChannel.TransmisionReflection).SweepType)
            {
                case SweepTypeEnum.POWER_COMP:
                case SweepTypeEnum.SEGMENT_COMP:
                    {
                        gcSetupSub.Enabled = true;
                        gcSetupSub.Visible = true;
                        gcSetupSubSeparator.Visible = true;

                        break;
                    }
                default:
                    {
                        gcSetupSub.Enabled = false;
                        gcSetupSub.Visible = false;
                        gcSetupSubSeparator.Visible = false;

                        break;
                    }
            }
        }
	   #endregion

         #region SubscribeEvents
        /// <summary>
        /// The base subscription runs first, then the handlers for this menu are attached or
        /// detached. Removal works with a fresh delegate because delegates are equal when their
        /// target and method match.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                ActiveTrace.ViewTraceModeChangeEvent        += new EventHandler<ThreeParamEventArgs<ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
                ActiveTrace.GraphTypeEvent                  += new EventHandler<ThreeParamEventArgs<GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Only subscribes to the time-domain event when the option is present and the
                // variant is not S_I_2B, the same test updateLocalVariables uses.
                if (
                    SystemControl.Configuration.OptionsAvailable.TimeDomain_002 && 
                    SystemControl.ValleNor != ValleNor.S_I_2B
                   )
                {
                    ActiveTrace.TimeDomain.DomainTypeChangedEvent   += new EventHandler<ThreeParamEventArgs<TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
                }
                ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);

                // A sweep type change on the current application triggers a new gain-compression
                // visibility check.
                CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
                // Pulls the current trace state right after attaching, so changes made while the
                // menu was unsubscribed are shown.
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.ViewTraceModeChangeEvent        -= new EventHandler<ThreeParamEventArgs<ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
                ActiveTrace.GraphTypeEvent                  -= new EventHandler<ThreeParamEventArgs<GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Uses the same test as subscription, so the handler is removed only where it was
                // added.
                if (
                    SystemControl.Configuration.OptionsAvailable.TimeDomain_002 &&
                    SystemControl.ValleNor != ValleNor.S_I_2B
                   )
                {
                    ActiveTrace.TimeDomain.DomainTypeChangedEvent   -= new EventHandler<ThreeParamEventArgs<TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
                }
                ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);

                CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
            }
        }

        /// <summary>
        /// Routes the reactive term from the trace through the property, which updates the numeric
        /// item and its text.
        /// </summary>
        private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedanceReactive = e.ParamValue;
        }
	   #endregion

         #region EventHandlers 
        /// <summary>
        /// Ignores e.ParamValue; updateGainCompressionEn reads the sweep type again from the active
        /// channel.
        /// </summary>
        void TransmisionReflection_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<SweepTypeEnum> e)
        {
            // This path and updateLocalVariables update gain compression visibility after
            // construction.
            updateGainCompressionEn();
        }

           /// <summary>
           /// Routes the resistive term from the trace through the property, which updates
           /// traceImpedancePE and its text.
           /// </summary>
           void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
           {
               TraceImpedance = e.ParamValue;              
           }

        /// <summary>
        /// This will be executed if the view trace is changed through another menu other
        /// then this menu
        /// </summary>
        void ActiveTrace_ViewTraceModeChangeEvent(object sender, ThreeParamEventArgs<ViewTraceEnum> e)
        {
            ViewTraceMode = e.ParamValue;
        }

        #region Private Methods

        /// <summary>
        /// Maps a graph type to the format item's label and falls back to "Log Mag" for any
        /// unlisted type. Several Smith variants share one label, so SMITH_IMPEDANCE_GAMMA and
        /// SMITH_IMPEDANCE_CENTER both give "Smith Imped.".
        /// </summary>
        private string GetProperGraphLabel(GraphTypeEnum type)
        {
            string returnVal = "Log Mag";

            switch (type)
            {
                case GraphTypeEnum.AM_AM:
                    returnVal = "Am-Am";
                    break;
                case GraphTypeEnum.AM_PM:
                    returnVal = "Am-Pm";
                    break;
                case GraphTypeEnum.GROUPDELAY:
                    returnVal = "Group Delay";
                    break;
                case GraphTypeEnum.IMAGINARY:
                    returnVal = "Imaginary";
                    break;
                case GraphTypeEnum.LINEAR:
                    returnVal = "Linear Mag";
                    break;
                case GraphTypeEnum.LINEAR_MAG_AND_PHASE:
                    returnVal = "Lin Mag+Phase";
                    break;
                case GraphTypeEnum.LOGMAG:
                    returnVal = "Log Mag";
                    break;
                case GraphTypeEnum.LOG_MAG_AND_PHASE:
                    returnVal = "Log Mag+Phase";
                    break;
                case GraphTypeEnum.PHASE:
                    returnVal = "Phase";
                    break;
                case GraphTypeEnum.POLAR:
                    returnVal = "Linear Polar";
                    break;
                case GraphTypeEnum.POLAR_LOG:
                    returnVal = "Log Polar";
                    break;
                case GraphTypeEnum.POLAR_LOG_R_PLUS_I:
                    returnVal = "Log Polar[R+I]";
                    break;
                case GraphTypeEnum.POLAR_R_PLUS_I:
                    returnVal = "Lin Polar[R+I]";
                    break;
                case GraphTypeEnum.POWER_IN:
                    returnVal = "Power In";
                    break;
                case GraphTypeEnum.POWER_OUT:
                    returnVal = "Power Out";
                    break;
                case GraphTypeEnum.REAL:
                    returnVal = "Real";
                    break;
                case GraphTypeEnum.REAL_AND_IMAG:
                    returnVal = "Real+Imag";
                    break;
                case GraphTypeEnum.SMITH_ADMITTANCE:
                case GraphTypeEnum.SMITH_ADMITTANCE_CENTER:
                case GraphTypeEnum.SMITH_ADMITTANCE_PHASE:
                case GraphTypeEnum.SMITH_ADMITTANCE_RESISTANCE_PHASE: 
                    returnVal = "Smith Admitt.";
                    break;
                case GraphTypeEnum.SMITH_IMPEDANCE:
                case GraphTypeEnum.SMITH_IMPEDANCE_CENTER:
                case GraphTypeEnum.SMITH_IMPEDANCE_GAMMA:
                case GraphTypeEnum.SMITH_IMPEDANCE_RESITANCE_GAMMA:
                    returnVal = "Smith Imped.";
                    break;
                case GraphTypeEnum.SWR:
                    returnVal = "SWR";
                    break;
                case GraphTypeEnum.IMPEDANCE_IMAGINARY:
                    returnVal = "Imped. Imag";
                    break;
                case GraphTypeEnum.IMPEDANCE_MAG:
                    returnVal = "Imped. Mag";
                    break;
                case GraphTypeEnum.IMPEDANCE_REAL:
                    returnVal = "Imped. Real";
                    break;
                case GraphTypeEnum.IMPEDANCE_REAL_AND_IMAGINARY:
                    returnVal = "Imped. R+I";
                    break;
                case GraphTypeEnum.INDUCTANCE:
                    returnVal = "Inductance";
                    break;
                case GraphTypeEnum.CAPACITANCE:
                    returnVal = "Capacitance";
                    break;
            }

            return returnVal;
        }
        #endregion
   

           /// <summary>
           /// Relabels only when the type differs from the cached graphType, then updates the
           /// cache.
           /// </summary>
           void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<GraphTypeEnum> e)
           {   
               if (graphType != e.ParamValue)
               {
                   graphType = e.ParamValue;

                   formatSubSel.Selection = GetProperGraphLabel(graphType);
               }
           }

           /// <summary>
           /// Casts e to NumericItemEvent and stores the value as the display trace count of the
           /// active channel's current application. Convert.ToInt16 throws OverflowException when
           /// the value is outside the Int16 range. Any exception, including a failed cast, is
           /// written to the console, and SendCommit is set in finally whether or not the write
           /// succeeded.
           /// </summary>
           private void numTracesPE_NumericValueChanged(object sender, EventArgs e)
           {
               try
               {
                   NumericItemEvent numericEvent = (NumericItemEvent)e;
                   Channels[ActiveChanNum].CurrentApplication.
                        TraceCollection.NumberOfDisplayTrace = (int) Convert.ToInt16(numericEvent.NumericVal);
               }
               catch (Exception ex)
               {
                   Console.WriteLine(ex.Message);
               }
               finally
               {
                   SendCommit = true;
               }
           }

           /// <summary>
           /// Routes the new domain type through TimeDomainType so the item's label follows.
           /// </summary>
           void TimeDomain_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<TDModeEnum> e)
           {
               TimeDomainType = e.ParamValue;
           }

           void TraceConversion_ConversionModeChangedEvent(object sender, System.EventArgs e)
           {
               // The cast requires ThreeParamEventArgs<bool>; any other argument type throws
               // InvalidCastException, which is not caught here.
               ThreeParamEventArgs<bool> bolevent = (ThreeParamEventArgs<bool>)e;
               ConversionMode = bolevent.ParamValue;
           }

           /// <summary>
           /// Passes the new state to IntraTraceOpMode, which relabels only on a real change.
           /// </summary>
           void IntraTrace_IntraTraceIsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
           {
               IntraTraceOpMode = e.ParamValue;
           }

           /// <summary>
           /// Writes the edited resistive term to the active trace as a float. The allowed range
           /// comes from the item's MinimumVal and MaximumVal set in the designer. Exceptions go to
           /// the console, and SendCommit is set even when the write fails.
           /// </summary>
           private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
           {
               try
               {
                   NumericItemEvent numericEvent = (NumericItemEvent)e;
                   ActiveTrace.TraceImpedance = (float)numericEvent.NumericVal;
               }
               catch (Exception ex)
               {
                   Console.WriteLine(ex.Message);
               }
               finally
               {
                   SendCommit = true;
               }
           }

           /// <summary>
           /// Same flow as traceImpedancePE_NumericValueChanged, but writes
           /// TraceImpedanceReactiveTerm on the active trace.
           /// </summary>
           private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
           {
               try
               {
                   NumericItemEvent numericEvent = (NumericItemEvent)e;
                   ActiveTrace.TraceImpedanceReactiveTerm = (float)numericEvent.NumericVal;
               }
               catch (Exception ex)
               {
                   Console.WriteLine(ex.Message);
               }
               finally
               {
                   SendCommit = true;
               }
           }
        #endregion
    }
}
