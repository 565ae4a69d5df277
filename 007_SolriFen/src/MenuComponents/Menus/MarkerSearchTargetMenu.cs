/*
 * Provides a Windows Forms menu panel for running target searches with the active trace's marker
 * and for editing that marker's target value and transition direction. SubscribeEvents binds to
 * the active trace's marker collection, then hooks marker, REF-marker, target-setup and graph-type
 * events, and the handlers feed private properties whose setters update the menu items. User
 * actions write to MarkerTarget, which resolves to the active marker's target, or to MRK1's target
 * when no marker is active, and each action then sets SendCommit. The RefMode and AnyMarkerOn
 * setters enable the strip when either flag is true and disable it otherwise. Graph-type changes
 * choose the unit terminator of the target value entry, and that work is posted to the UI thread
 * when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The panel keeps local copies of the marker state and refreshes them from collection events.
    /// The menu items only display those copies; user input goes to IMarkerTarget instead.
    /// </summary>
    public class MarkerSearchTargetMenu : BaseMenuControl
    {
        /// <summary>
        /// Reassigned from ActiveTrace at the start of every SubscribeEvents call, on both the
        /// subscribe and the unsubscribe path.
        /// </summary>
        IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// NONE makes MarkerTarget fall back to MRK1's target.
        /// </summary>
        private MTEnum.MarkerEnum activeMrkNum;
        IMarker activeMarker = null;
        /// <summary>
        /// Mirrors the on state of the REF marker, which is reported through its MarkerIsOnEvent.
        /// </summary>
        bool refMode = false;
        bool anyMarkerOn = false;
        /// <summary>
        /// Cached copy of the value shown in targetValuePE; only the TargetValue setter writes it.
        /// </summary>
        double targetVal = 0;
        /// <summary>
        /// Starts as Both, which matches bothTransitionSel being RadioSelected in
        /// InitializeComponent. Because the Transition setter acts only on a change, a first value
        /// of Both leaves the radio items untouched.
        /// </summary>
        MTEnum.TransitionEnum transition = MTEnum.TransitionEnum.Both;
        MTEnum.MarkerSearchType searchType = MTEnum.MarkerSearchType.Target;
        SubRMenuItem searchTargetFunc;
        private System.Windows.Forms.ToolStripSeparator searchTargetFuncSeparator;
        SubRMenuItem searchLeftFunc;
        private System.Windows.Forms.ToolStripSeparator searchLeftFuncSeparator;
        SubRMenuItem searchRightFunc;
        GroupSeparator searchFuncGrpSeparator;
        private System.Windows.Forms.ToolStripSeparator searchRightFuncSeparator;
        NumericRMenuItem targetValuePE;
        private System.Windows.Forms.ToolStripSeparator targetValuePESeparator;
        MenuLabel targetTransitionLO;
        private System.Windows.Forms.ToolStripSeparator targetTransitionSeparator;
        SubRMenuItem positiveTransitionSel;
        private System.Windows.Forms.ToolStripSeparator positiveTransitionSelSeparator;
        SubRMenuItem negativeTransitionSel;
        private System.Windows.Forms.ToolStripSeparator negativeTransitionSelSeparator;
        SubRMenuItem bothTransitionSel;
        private System.Windows.Forms.ToolStripSeparator bothTransitionSelSeparator;
        GroupSeparator targetRelatedGrpSeparator;
        /// <summary>
        /// Starts as MLOG, which matches the decibel terminator that InitializeComponent gives
        /// targetValuePE. The GraphType setter skips unchanged values, so a first report of MLOG
        /// does not call SetAppropriateTerminator.
        /// </summary>
        MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.MLOG;
        private IContainer components = null;

        /// <summary>
        /// The designer items must exist before any property setter runs, because the setters write
        /// straight to them.
        /// </summary>
        public MarkerSearchTargetMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GraphType is assigned first. When that assignment runs synchronously, targetValuePE's
        /// terminator type is already chosen by the time the TargetValue setter derives a prefix
        /// from it.
        /// </summary>
        protected override void updateLocalVariables()
        {
            GraphType = ActiveTrace.GraphType;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
            RefMode = MarkerCollection.DeltaRefMode;
            TargetValue = MarkerTarget.TargetValue;
            Transition = MarkerTarget.Transition;
        }

        /// <summary>
        /// MarkerCollection and ActiveMrkNum are refreshed from ActiveTrace before the branch, so
        /// both subscribing and unsubscribing work on the collection read at that moment. Setting
        /// ActiveMrkNum also pulls the target value, transition and search type when the collection
        /// has an active marker.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            MarkerCollection = ActiveTrace.MarkerCollection;
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;

            if (subscribe)
            {
                MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                // Only the REF marker's on/off event is hooked; it drives RefMode and, through it,
                // the enabled state of the strip.
                MarkerCollection[MTEnum.MarkerEnum.REF].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerSearchTargetMenu_MarkerIsOnEvent);
                MarkerCollection.MarkerTargetSetupChangeEvent += new EventHandler<MarkerEventArgs<IMarkerTargetVariable>>(MarkerCollection_MarkerTargetSetupChangeEvent);
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Runs after the handlers are attached, so the panel starts from the collection's
                // current values.
                updateLocalVariables();
            }

            else
            {
                // A fresh delegate built from the same instance and method compares equal, so -=
                // removes the handler that += added earlier.
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                MarkerCollection[MTEnum.MarkerEnum.REF].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerSearchTargetMenu_MarkerIsOnEvent);
                MarkerCollection.MarkerTargetSetupChangeEvent -= new EventHandler<MarkerEventArgs<IMarkerTargetVariable>>(MarkerCollection_MarkerTargetSetupChangeEvent);
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }

        }

        /// <summary>
        /// Radio SubRMenuItems are handled here, and in this menu those are the three transition
        /// selectors. Every other item goes to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if(item is SubRMenuItem && item.IsRadio)
            {
                String name = item.Name;
                // A radio item whose name matches none of the cases writes Positive.
                MTEnum.TransitionEnum enumval = MTEnum.TransitionEnum.Positive;
                try
                {
                    switch (name)
                    {
                        case "positiveTransitionSel":
                            enumval = MTEnum.TransitionEnum.Positive;
                            break;
                        case "negativeTransitionSel":
                            enumval = MTEnum.TransitionEnum.Negative;
                            break;
                        case "bothTransitionSel":
                            enumval = MTEnum.TransitionEnum.Both;
                            break;
                    }
                    
                    // Only the marker target is written here. The local transition field and the
                    // radio highlight change later, when
                    // MarkerCollection_MarkerTargetSetupChangeEvent reports the active marker.
                    MarkerTarget.Transition = enumval;
                  }
                catch (Exception e)
                {
                    // The exception is written to the console, and SendCommit is still set in the
                    // finally block.
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    SendCommit = true;
                }
           }
            else
                base.HandleSubClick(item);
        }

        /// <summary>
        /// Called from the RefMode and AnyMarkerOn setters, so the strip state is re-evaluated
        /// every time either flag is assigned.
        /// </summary>
        private void DetermineIfEnableMenuStrip()
        {
            if (AnyMarkerOn || RefMode)
            {
                rMenuStrip.Enabled = true;
            }
            else
            {
                rMenuStrip.Enabled = false;
            }
        }

        private bool RefMode
        {
            get 
            {
                return this.refMode;        
            }
            set 
            { 
                this.refMode = value;
                DetermineIfEnableMenuStrip();
            }
        }

        private bool AnyMarkerOn
        {
            get
            {
                return this.anyMarkerOn;
            }
            set
            {
                this.anyMarkerOn = value;
                DetermineIfEnableMenuStrip();
            }
 
        }

        /// <summary>
        /// The three search buttons are enabled only for the Target search type; any other type
        /// disables all three.
        /// </summary>
        private MTEnum.MarkerSearchType SearchType
        {
            get
            {
                return this.searchType;
            }
            set
            {
                this.searchType = value;
                if (this.searchType == MTEnum.MarkerSearchType.Target)
                {
                    this.searchRightFunc.Enabled = true;
                    this.searchLeftFunc.Enabled = true;
                    this.searchTargetFunc.Enabled = true;
                                        
                }
                else
                {
                    this.searchRightFunc.Enabled = false;
                    this.searchLeftFunc.Enabled = false;
                    this.searchTargetFunc.Enabled = false;
                }
            }
        }

        /// <summary>
        /// There is no change check, so every assignment rewrites targetValuePE and refreshes the
        /// text box. The prefix is replaced only when CheckUpdateDefaultTerminatorPrefix returns
        /// true for the trace's current graph type, value and prefix.
        /// </summary>
        private double TargetValue
        {
            get { return this.targetVal; }
            set
            {
                targetVal = value;
                targetValuePE.DNumericVal = targetVal;
                if (this.CheckUpdateDefaultTerminatorPrefix(this.ActiveTrace.GraphType, this.targetValuePE.DNumericVal, this.targetValuePE.TerminatorPrefix))
                    this.targetValuePE.TerminatorPrefix = ActiveTraceResTermPrefix(this.targetValuePE.TerminatorType);

                UpdateTextBox();
            }
        }

        /// <summary>
        /// ActiveMarker is the value cached by the ActiveMrkNum setter, not a fresh read of the
        /// collection.
        /// </summary>
        private IMarkerTarget MarkerTarget
        {
            get
            {
                if (this.ActiveMrkNum == MTEnum.MarkerEnum.NONE)
                {
                    return MarkerCollection[MTEnum.MarkerEnum.MRK1].MarkerTarget;
                }
                else
                {
                    return ActiveMarker.MarkerTarget;
                }
            }
        }

        /// <summary>
        /// The radio items are touched only when the value actually changes.
        /// </summary>
        private MTEnum.TransitionEnum Transition
        {
            get
            {
                return this.transition;
            }
            set
            {
                if (!(this.transition == value))
                {
                    this.transition = value;
                    SetTransitionType(this.transition);
                }

            }
        }


        /// <summary>
        /// Sets ActiveItem on the one matching selector. Enum values not listed leave the items as
        /// they are.
        /// </summary>
        private void SetTransitionType(MTEnum.TransitionEnum type)
        {
            switch (type)
            {
                case MTEnum.TransitionEnum.Positive:
                    this.positiveTransitionSel.ActiveItem = true;
                    break;
                case MTEnum.TransitionEnum.Negative:
                    this.negativeTransitionSel.ActiveItem = true;
                    break;
                case MTEnum.TransitionEnum.Both:
                    this.bothTransitionSel.ActiveItem = true;
                    break;
            }
        }



        private IMarker ActiveMarker
        {
            get { return this.activeMarker; }
            set 
            { 
                this.activeMarker = value; 
 
            }
        }

        private IMarkerCollection MarkerCollection
        {
            get { return this.mrkrCollection; }
            set { this.mrkrCollection = value; }
        }

        /// <summary>
        /// ActiveMarker is assigned first so that MarkerTarget resolves to the new marker when
        /// TargetValue and Transition are read. When the collection reports no active marker, only
        /// the number is stored; for NONE, MarkerTarget then reads MRK1.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return this.activeMrkNum; }
            set
            {
                this.activeMrkNum = value;
                if (MarkerCollection.ActiveMarker != null)
                {
                    this.ActiveMarker = MarkerCollection.ActiveMarker;
                    this.TargetValue = MarkerTarget.TargetValue;
                    this.Transition = MarkerTarget.Transition;
                    this.SearchType = this.ActiveMarker.MarkerSearch.SearchType;

                }
      
            }
        }

        /// <summary>
        /// Forwards the new graph type to GraphType, which ignores repeats and may post the
        /// terminator update to the UI thread.
        /// </summary>
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Events for markers other than the active one are ignored.
        /// </summary>
        private void MarkerCollection_MarkerTargetSetupChangeEvent(object sender, MarkerEventArgs<IMarkerTargetVariable> e)
        {
            if (e.MarkerNum == this.ActiveMrkNum)
            {
                double val = e.ParamValue.TargetValue;
                // For Grp and Del the value goes through FloatToDoubleRound. The target value is
                // stored as a float, because targetValuePE_NumericValueChanged casts to float.
                if (GraphType == MTEnum.GraphTypeEnum.Grp || GraphType == MTEnum.GraphTypeEnum.Del)
                {
                   val = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound(e.ParamValue.TargetValue);
                }
                // The order of the two assignments depends on whether targetValuePE is the strip's
                // active item. When it is, the transition is applied before the value; otherwise
                // the value comes first.
                if (this.rMenuStrip.ActiveItem.Name.CompareTo("targetValuePE") == 0)
                {
                    Transition = e.ParamValue.Transition; ;
                    TargetValue = val;
                }
                else
                {
                    TargetValue = val;
                    Transition = e.ParamValue.Transition;
                }
            }
        }

        /// <summary>
        /// RefMode is assigned only when the reported state differs, so repeated reports do not
        /// re-run DetermineIfEnableMenuStrip.
        /// </summary>
        private void MarkerSearchTargetMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
            if(e.ParamValue != RefMode)
                RefMode = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.AnyMarkerOn = e.ParamValue;
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            this.ActiveMrkNum = e.ParamValue;
        }


        /// <summary>
        /// Searches to the right through MarkerTarget. Errors go to the event log, and SendCommit
        /// is set whether or not the search fails.
        /// </summary>
        private void searchRightFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerTarget.Search(MTEnum.MarkerTargetSearchType.Right);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in searchRightFunc_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as searchRightFunc_Click, using the Target search type.
        /// </summary>
        private void searchTargetFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerTarget.Search(MTEnum.MarkerTargetSearchType.Target);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in searchTargetFunc_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as searchRightFunc_Click, using the Left search type.
        /// </summary>
        private void searchLeftFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerTarget.Search(MTEnum.MarkerTargetSearchType.Left);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in searchLeftFunc_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The EventArgs is cast to NumericItemEvent; a failed cast lands in the catch block and is
        /// logged to the service log. The double is narrowed to float, so 3.14159265 is stored as
        /// about 3.1415927.
        /// </summary>
        private void targetValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ev =(NumericItemEvent) e;
              MarkerTarget.TargetValue = (float)(ev.DNumericVal);
             }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change targetValuePE_NumericValueChanged Value.", ex);

            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reads GraphType when it runs, so a call queued through BeginInvoke uses the latest value
        /// rather than the one current when it was posted.
        /// </summary>
        private void AssignGraphType()
        {
            SetAppropriateTerminator(GraphType);
        }

        /// <summary>
        /// Only a changed value triggers work. BeginInvoke posts AssignGraphType to the control's
        /// thread without waiting, so off-thread callers return before the terminator is updated.
        /// </summary>
        internal MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                if (!(this.graphType == value))
                {
                    this.graphType = value;
                    if (InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(AssignGraphType));
                    }
                    else
                        AssignGraphType();
                }
            }
        }

        /// <summary>
        /// Returns compeach unless the trace's response is REAL driven from Port1 while the system
        /// is Running with a troubleshooting mode other than NoTrouble; in that case it returns
        /// simulatedcompeach. With a null ActiveTrace it returns compeach.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType term = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.compeach;
            if (ActiveTrace != null)
            {
                IResponse response = ActiveTrace.Response;
                if ((response.ParamName == MTEnum.ResponseEnum.REAL) && (response.DrivingPort == MTEnum.PortNumberEnum.Port1))
                {
                    if ((SystemControl.SystemState == MTEnum.SystemStateEnum.Running) && (SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.NoTrouble))
                    {
                        term = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.simulatedcompeach;
                    }
                }
            }
            return term;
        }
        /// <summary>
        /// This method set the Terminator Type of NumericParamEntry Table when the trace selection change,
        /// and the Table is Activated.
        /// </summary>
       
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {
            // The term is computed for every graph type, although only the Real and Imag cases use
            // it.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType term = GetAppropRealGraphtypeTerminator(); ;
            // Each listed case resets the prefix to UnitNone along with the type. Graph types not
            // listed fall to the default and keep the current terminator.
            switch (type)
            {
                case MTEnum.GraphTypeEnum.MLOG:
                case MTEnum.GraphTypeEnum.SW11:
                case MTEnum.GraphTypeEnum.SW22:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.decibel;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.PHAS:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.angledegree;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.SW21:
                case MTEnum.GraphTypeEnum.SW12:
                case MTEnum.GraphTypeEnum.SM11:
                case MTEnum.GraphTypeEnum.SM12:
                case MTEnum.GraphTypeEnum.SM13:
                case MTEnum.GraphTypeEnum.SM21:
                case MTEnum.GraphTypeEnum.SM22:
                case MTEnum.GraphTypeEnum.SM23:
                case MTEnum.GraphTypeEnum.SM31:
                case MTEnum.GraphTypeEnum.SM32:
                case MTEnum.GraphTypeEnum.SM33:
                case MTEnum.GraphTypeEnum.RHO_1:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.compeach;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.Real:
                    this.targetValuePE.TerminatorType = term;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.SMIT:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.compeach;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.PPHS:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.SWR:
                case MTEnum.GraphTypeEnum.REFL:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.unitlessnormal;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.SMMG:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.decibel;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.Imag:
                    this.targetValuePE.TerminatorType = term;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.PLMG:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.decibel;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.Polar:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.compeach;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.SMTH:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.angledegree;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.ZSCH:
                case MTEnum.GraphTypeEnum.ZSHC:
                case MTEnum.GraphTypeEnum.ZPLR:
                case MTEnum.GraphTypeEnum.ZPRL:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ohm;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.Grp:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GrpDelayTime;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                case MTEnum.GraphTypeEnum.Del:
                    this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DistMeter;
                    this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 


        /// <summary>
        /// The AddRange order is the display order: three search buttons, the target value entry, a
        /// label, and three transition radio items sharing transitionRadioGrp. The decimals use the
        /// {lo, mid, hi, flags} layout. Flags of -2147483648 set the sign bit, so MinimumVal is
        /// -8000000 against a MaximumVal of 8000000. Flags of 196608 mean scale 3, so NumericVal is
        /// 3000/1000 = 3, which matches DNumericVal.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchTargetFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchTargetFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchLeftFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchLeftFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchRightFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchFuncGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.searchRightFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.targetValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetTransitionLO = new SolriFen.MenuComponents.MenuLabel();
            this.targetTransitionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.positiveTransitionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.positiveTransitionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.negativeTransitionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.negativeTransitionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bothTransitionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothTransitionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Target";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchTargetFunc,
            this.searchTargetFuncSeparator,
            this.searchLeftFunc,
            this.searchLeftFuncSeparator,
            this.searchRightFunc,
            this.searchRightFuncSeparator,
            this.searchFuncGrpSeparator,
            this.targetValuePE,
            this.targetValuePESeparator,
            this.targetTransitionLO,
            this.targetTransitionSeparator,
            this.positiveTransitionSel,
            this.positiveTransitionSelSeparator,
            this.negativeTransitionSel,
            this.negativeTransitionSelSeparator,
            this.bothTransitionSel,
            this.bothTransitionSelSeparator,
            this.targetRelatedGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 511);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // searchTargetFunc
            // 
            this.searchTargetFunc.ActiveItem = false;
            this.searchTargetFunc.AutoSize = false;
            this.searchTargetFunc.HasAssociatedTable = false;
            this.searchTargetFunc.Name = "searchTargetFunc";
            this.searchTargetFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchTargetFunc.ParamLabel = "Search Target";
            this.searchTargetFunc.RadioGroupName = null;
            this.searchTargetFunc.RadioSelected = false;
            this.searchTargetFunc.Rollover = false;
            this.searchTargetFunc.ShowChecked = false;
            this.searchTargetFunc.ShowHasSubMenu = false;
            this.searchTargetFunc.Size = new System.Drawing.Size(198, 58);
            this.searchTargetFunc.SubMenuName = null;
            this.searchTargetFunc.TableName = null;
            this.searchTargetFunc.Text = "Search Target";
            this.searchTargetFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchTargetFunc.Click += new System.EventHandler(this.searchTargetFunc_Click);
            // 
            // searchTargetFuncSeparator
            // 
            this.searchTargetFuncSeparator.Name = "searchTargetFuncSeparator";
            this.searchTargetFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // searchLeftFunc
            // 
            this.searchLeftFunc.ActiveItem = false;
            this.searchLeftFunc.AutoSize = false;
            this.searchLeftFunc.HasAssociatedTable = false;
            this.searchLeftFunc.Name = "searchLeftFunc";
            this.searchLeftFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchLeftFunc.ParamLabel = "Search Left";
            this.searchLeftFunc.RadioGroupName = null;
            this.searchLeftFunc.RadioSelected = false;
            this.searchLeftFunc.Rollover = false;
            this.searchLeftFunc.ShowChecked = false;
            this.searchLeftFunc.ShowHasSubMenu = false;
            this.searchLeftFunc.Size = new System.Drawing.Size(198, 58);
            this.searchLeftFunc.SubMenuName = null;
            this.searchLeftFunc.TableName = null;
            this.searchLeftFunc.Text = "Search Left";
            this.searchLeftFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchLeftFunc.Click += new System.EventHandler(this.searchLeftFunc_Click);
            // 
            // searchLeftFuncSeparator
            // 
            this.searchLeftFuncSeparator.Name = "searchLeftFuncSeparator";
            this.searchLeftFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // searchRightFunc
            // 
            this.searchRightFunc.ActiveItem = false;
            this.searchRightFunc.AutoSize = false;
            this.searchRightFunc.HasAssociatedTable = false;
            this.searchRightFunc.Name = "searchRightFunc";
            this.searchRightFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchRightFunc.ParamLabel = "Search Right";
            this.searchRightFunc.RadioGroupName = null;
            this.searchRightFunc.RadioSelected = false;
            this.searchRightFunc.Rollover = false;
            this.searchRightFunc.ShowChecked = false;
            this.searchRightFunc.ShowHasSubMenu = false;
            this.searchRightFunc.Size = new System.Drawing.Size(198, 58);
            this.searchRightFunc.SubMenuName = null;
            this.searchRightFunc.TableName = null;
            this.searchRightFunc.Text = "Search Right";
            this.searchRightFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchRightFunc.Click += new System.EventHandler(this.searchRightFunc_Click);
            // 
            // searchFuncGrpSeparator
            // 
            this.searchFuncGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.searchFuncGrpSeparator.Name = "searchFuncGrpSeparator";
            this.searchFuncGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // searchRightFuncSeparator
            // 
            this.searchRightFuncSeparator.Name = "searchRightFuncSeparator";
            this.searchRightFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetValuePE
            // 
            this.targetValuePE.ActiveItem = false;
            this.targetValuePE.AutoSize = false;
            this.targetValuePE.DecimalPlaces = 4;
            this.targetValuePE.DecimalPlacesStr = "N4";
            this.targetValuePE.DielectricVal = 1.000649;
            this.targetValuePE.DNumericVal = 3;
            this.targetValuePE.HasAssociatedTable = false;
            this.targetValuePE.LabelTrailingString = "";
            this.targetValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetValuePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.targetValuePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.targetValuePE.Name = "targetValuePE";
            this.targetValuePE.NeedRedraw = true;
            this.targetValuePE.NumericVal = new decimal(new int[] {
            3000,
            0,
            0,
            196608});
            this.targetValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetValuePE.ParamLabel = "Target Value";
            this.targetValuePE.ParamLabelVal = "";
            this.targetValuePE.PreceedingString = "";
            this.targetValuePE.RadioGroupName = null;
            this.targetValuePE.RadioSelected = false;
            this.targetValuePE.Rollover = false;
            this.targetValuePE.ShowChecked = false;
            this.targetValuePE.ShowHasSubMenu = false;
            this.targetValuePE.Size = new System.Drawing.Size(198, 58);
            this.targetValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.targetValuePE.SubMenuName = null;
            this.targetValuePE.TableName = null;
            this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.UnitNone;
            this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.decibel;
            this.targetValuePE.Text = "Target Value";
            this.targetValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetValuePE.TrailingString = "";
            this.targetValuePE.NumericValueChanged += new System.EventHandler(this.targetValuePE_NumericValueChanged);
            // 
            // targetValuePESeparator
            // 
            this.targetValuePESeparator.Name = "targetValuePESeparator";
            this.targetValuePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetTransitionLO
            // 
            this.targetTransitionLO.AutoSize = false;
            this.targetTransitionLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.targetTransitionLO.ForeColor = System.Drawing.Color.Blue;
            this.targetTransitionLO.Name = "targetTransitionLO";
            this.targetTransitionLO.ParamLabel = "--Target Transition--";
            this.targetTransitionLO.Size = new System.Drawing.Size(196, 19);
            // 
            // targetTransitionSeparator
            // 
            this.targetTransitionSeparator.Name = "targetTransitionSeparator";
            this.targetTransitionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // positiveTransitionSel
            // 
            this.positiveTransitionSel.ActiveItem = false;
            this.positiveTransitionSel.AutoSize = false;
            this.positiveTransitionSel.HasAssociatedTable = false;
            this.positiveTransitionSel.IsRadio = true;
            this.positiveTransitionSel.Name = "positiveTransitionSel";
            this.positiveTransitionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.positiveTransitionSel.ParamLabel = "Positive";
            this.positiveTransitionSel.RadioGroupName = "transitionRadioGrp";
            this.positiveTransitionSel.RadioSelected = false;
            this.positiveTransitionSel.Rollover = false;
            this.positiveTransitionSel.ShowChecked = false;
            this.positiveTransitionSel.ShowHasSubMenu = false;
            this.positiveTransitionSel.Size = new System.Drawing.Size(198, 58);
            this.positiveTransitionSel.SubMenuName = null;
            this.positiveTransitionSel.TableName = null;
            this.positiveTransitionSel.Text = "Positive";
            this.positiveTransitionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // positiveTransitionSelSeparator
            // 
            this.positiveTransitionSelSeparator.Name = "positiveTransitionSelSeparator";
            this.positiveTransitionSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // negativeTransitionSel
            // 
            this.negativeTransitionSel.ActiveItem = false;
            this.negativeTransitionSel.AutoSize = false;
            this.negativeTransitionSel.HasAssociatedTable = false;
            this.negativeTransitionSel.IsRadio = true;
            this.negativeTransitionSel.Name = "negativeTransitionSel";
            this.negativeTransitionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.negativeTransitionSel.ParamLabel = "Negative";
            this.negativeTransitionSel.RadioGroupName = "transitionRadioGrp";
            this.negativeTransitionSel.RadioSelected = false;
            this.negativeTransitionSel.Rollover = false;
            this.negativeTransitionSel.ShowChecked = false;
            this.negativeTransitionSel.ShowHasSubMenu = false;
            this.negativeTransitionSel.Size = new System.Drawing.Size(198, 58);
            this.negativeTransitionSel.SubMenuName = null;
            this.negativeTransitionSel.TableName = null;
            this.negativeTransitionSel.Text = "Negative";
            this.negativeTransitionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // negativeTransitionSelSeparator
            // 
            this.negativeTransitionSelSeparator.Name = "negativeTransitionSelSeparator";
            this.negativeTransitionSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // bothTransitionSel
            // 
            this.bothTransitionSel.ActiveItem = false;
            this.bothTransitionSel.AutoSize = false;
            this.bothTransitionSel.HasAssociatedTable = false;
            this.bothTransitionSel.IsRadio = true;
            this.bothTransitionSel.Name = "bothTransitionSel";
            this.bothTransitionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothTransitionSel.ParamLabel = "Both";
            this.bothTransitionSel.RadioGroupName = "transitionRadioGrp";
            this.bothTransitionSel.RadioSelected = true;
            this.bothTransitionSel.Rollover = false;
            this.bothTransitionSel.ShowChecked = false;
            this.bothTransitionSel.ShowHasSubMenu = false;
            this.bothTransitionSel.Size = new System.Drawing.Size(198, 58);
            this.bothTransitionSel.SubMenuName = null;
            this.bothTransitionSel.TableName = null;
            this.bothTransitionSel.Text = "Both";
            this.bothTransitionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothTransitionSelSeparator
            // 
            this.bothTransitionSelSeparator.Name = "bothTransitionSelSeparator";
            this.bothTransitionSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetRelatedGrpSeparator
            // 
            this.targetRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.targetRelatedGrpSeparator.Name = "targetRelatedGrpSeparator";
            this.targetRelatedGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // MarkerSearchTargetMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MarkerSearchTargetMenu";
            this.NextMenuName = "MarkerSearchTargetMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Target";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
      }
}
