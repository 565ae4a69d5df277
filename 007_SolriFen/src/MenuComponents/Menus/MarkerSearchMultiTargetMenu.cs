/*
 * A Windows Forms side menu that drives the active trace's multi-target marker search: it can
 * start a search, edit the target value, pick the transition direction and switch every marker
 * off. SubscribeEvents binds the menu to the active trace's marker collection and hooks two
 * events: the collection's multi-target setup event and the trace's graph-type event. It then
 * copies the model's state into local fields through updateLocalVariables. User actions write to
 * the collection's MultiTarget object and set SendCommit, while model events come back through the
 * TargetValue, Transition and GraphType properties, which update only the controls. The graph type
 * decides which unit terminator the target value field shows.
 */
using System;
using System.Collections.Generic;
using SolriFen;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic.Utilities;
using vxU = AC_MiddleTierPublic.Utilities.UnitConversion;
using g = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus {
    public class MarkerSearchMultiTargetMenu : BaseMenuControl {
        private SubRMenuItem searchMultiTargetFunc;
        private System.Windows.Forms.ToolStripSeparator searchMultiTargetFuncSeparator;
        private NumericRMenuItem targetValuePE;
        private System.Windows.Forms.ToolStripSeparator targetValuePESeparator;
        private MenuLabel targetTransitionLO;
        private System.Windows.Forms.ToolStripSeparator targetTransitionLOSeparator;
        private SubRMenuItem positiveSelection;
        private System.Windows.Forms.ToolStripSeparator positiveSelectionSeparator;
        private SubRMenuItem negativeSelection;
        private System.Windows.Forms.ToolStripSeparator negativeSelectionPE;
        private SubRMenuItem bothSelection;
        private System.Windows.Forms.ToolStripSeparator bothSelectionSeparator;
        private SubRMenuItem allMarkersOff;
        private System.Windows.Forms.ToolStripSeparator allMarkersOffSeparator;
        /// <summary>
        /// Replaced from ActiveTrace.MarkerCollection on every SubscribeEvents call, so it follows
        /// whichever trace was active at the last subscribe or unsubscribe.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Local copy of the model's target value, kept so the field and the model can be compared
        /// without reading the model.
        /// </summary>
        private double targetVal = 0;
        /// <summary>
        /// Starts as Both, matching the designer's preselected bothSelection radio item, so the
        /// first sync only redraws radios when the model differs.
        /// </summary>
        private g.TransitionEnum transition = g.TransitionEnum.Both;
        private g.GraphTypeEnum graphType = g.GraphTypeEnum.Phase;
        /// <summary>
        /// Only disposed in Dispose; no designer component is added to it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public MarkerSearchMultiTargetMenu() {
            // Must run first: it creates searchMultiTargetFunc and gives it a single-line label
            // that the next statement replaces.
            InitializeComponent();

            // set the param label of the search multiple target to be on two separate lines
            searchMultiTargetFunc.ParamLabel = "Search" + System.Environment.NewLine + "Multi Target";
        }

        #region Helper
        /// <summary>
        /// update local variables
        /// </summary>
        protected override void updateLocalVariables() {
            // GraphType is assigned first so that, on the UI-thread path, the terminator type is
            // already set when the TargetValue setter reads targetValuePE.TerminatorType.
            GraphType = ActiveTrace.GraphType;
            TargetValue = MarkerTarget.TargetValue;
            Transition = MarkerTarget.Transition;
        }
        /// <summary>
        /// Suscribe to events from ActiveTrace and its response
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe) {
            base.SubscribeEvents(subscribe);
            // Fetched again on unsubscribe too, so handlers are removed from the collection
            // current at that moment. Removing a newly built delegate works because delegates
            // compare equal by target and method.
            MarkerCollection = ActiveTrace.MarkerCollection;
            if (subscribe) {
                MarkerCollection.MarkerMultiTargetSetupChangeEvent += new EventHandler<MarkerEventArgs<IMarkerTargetVariable>>(MarkerCollection_MarkerMultiTargetSetupChangeEvent);
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<g.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Pulls the model's present state into the menu right after hooking, so the
                // controls do not wait for the next model event.
                updateLocalVariables();
            } else {
                MarkerCollection.MarkerMultiTargetSetupChangeEvent-= new EventHandler<MarkerEventArgs<IMarkerTargetVariable>>(MarkerCollection_MarkerMultiTargetSetupChangeEvent);
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<g.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }
        }
        /// <summary>
        /// Determines which of the radio buttons were clicked and calls the associated set method
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item) {
            // Only radio items reach the switch; every other item, including the search and
            // all-off buttons, goes to the base handler.
            if (item is SubRMenuItem && item.IsRadio) {
                string call = item.Name;
                // A radio whose Name matches none of the three cases falls through with this
                // Positive default.
                g.TransitionEnum type = g.TransitionEnum.Positive;
                try {
                    switch (call) {
                        case "positiveSelection":
                            type = g.TransitionEnum.Positive;
                            break;
                        case "negativeSelection":
                            type = g.TransitionEnum.Negative;
                            break;
                        case "bothSelection":
                            type = g.TransitionEnum.Both;
                            break;
                    }
                    // Writes to the model only; the radio highlight comes back later through
                    // MarkerMultiTargetSetupChangeEvent and the Transition property.
                    MarkerTarget.Transition = type;
                } catch (Exception ex) {
                    // A failed set is only written to the console. SendCommit below is still
                    // raised.
                    System.Console.WriteLine(ex.Message);
                } finally {
                    SendCommit = true;
                }
            } else {
                base.HandleSubClick(item);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this updates only the numeric control and its text, never the model, so model
        /// events can assign it without writing the value back.
        /// </summary>
        private double TargetValue {
            get { return targetVal; }
            set {
                targetVal = value;
                targetValuePE.DNumericVal = targetVal;
                // When the base check reports that the prefix needs updating for the active
                // trace's graph type, it is replaced with the resolution prefix for the current
                // terminator type.
                if (this.CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, targetValuePE.DNumericVal, targetValuePE.TerminatorPrefix)) targetValuePE.TerminatorPrefix = ActiveTraceResTermPrefix(targetValuePE.TerminatorType);
                UpdateTextBox();
            }
        }
        /// <summary>
        /// Read through MarkerCollection on every access rather than cached, so it always refers to
        /// the collection bound by the last SubscribeEvents.
        /// </summary>
        private IMarkerMultiTarget MarkerTarget {
            get { return MarkerCollection.MultiTarget; }
        }
        private g.TransitionEnum Transition {
            get { return transition; }
            set {
                // SetTransitionType runs only on a real change, so repeated model events with the
                // same transition do not reselect a radio item.
                if (transition != value) {
                    transition = value;
                    SetTransitionType(transition);
                }
            }
        }
        /// <summary>
        /// Based on type, select the appropriate radio button
        /// </summary>
        /// <param name="type"></param>
        private void SetTransitionType(g.TransitionEnum type) {
            // Transition values other than these three select no radio item.
            switch (type) {
                case g.TransitionEnum.Positive:
                    positiveSelection.ActiveItem = true;
                    break;
                case g.TransitionEnum.Negative:
                    negativeSelection.ActiveItem = true;
                    break;
                case g.TransitionEnum.Both:
                    bothSelection.ActiveItem = true;
                    break;
            }
        }
        private IMarkerCollection MarkerCollection {
            get { return mrkrCollection; }
            set { mrkrCollection = value; }
        }
        #endregion

        #region Events Triggered by the Model
        /// <summary>
        /// The marker collection has registered a marker multitarget setup event
        /// The style and targetvalue are updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerCollection_MarkerMultiTargetSetupChangeEvent(object sender, MarkerEventArgs<IMarkerTargetVariable> e) {
            // The numeric control's value is pushed to the model as float (see
            // targetValuePE_NumericValueChanged). For SWR and VSWR the value comes back through
            // FloatToDoubleRound before being shown.
            double val = e.ParamValue.TargetValue;
            if (GraphType == g.GraphTypeEnum.SWR || GraphType == g.GraphTypeEnum.VSWR) {
                val = vxU.FloatToDoubleRound(e.ParamValue.TargetValue);
            }
            // If the target value field is the active menu item, the transition is applied first
            // and the value last. Otherwise the value is written first.
            if (rMenuStrip.ActiveItem.Name.CompareTo("targetValuePE") == 0) {
                Transition = e.ParamValue.Transition;
                TargetValue = val;
            } else {
                TargetValue = val;
                Transition = e.ParamValue.Transition;
            }
        }

        /// <summary>
        /// Active trace has registered a GraphTypeChange
        /// The style is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<g.GraphTypeEnum> e) {
            // Goes through the GraphType setter, which reassigns the terminator only when the type
            // actually changes.
            GraphType = e.ParamValue;
        }
        #endregion

        #region GUI Events
        /// <summary>
        /// Starts the multi target search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void searchMultiTargetFunc_Click(object sender, EventArgs e) {
            try {
                // Runs the search on the model object using whatever target value and transition
                // it already holds.
                MarkerTarget.Search();
            } catch (Exception ex) {
                WriteErrorToEventLog("Exception caught in searchMultiTargetFunc_Click.", ex);
            } finally {
                SendCommit = true;
            }
        }

        private void targetValuePE_NumericValueChanged(object sender, EventArgs e) {
            try {
                // Any other EventArgs type throws InvalidCastException here, which the catch below
                // sends to the service log.
                SolriFen.Events.NumericItemEvent nie = (SolriFen.Events.NumericItemEvent)e;
                // Narrowed to float, so a typed 0.1 is stored as roughly 0.100000001.
                MarkerTarget.TargetValue = (float)nie.DNumericVal;
            } catch (Exception ex) {
                WriteErrorToServiceLog("Exception occured when trying to change targetValuePE_NumericValueChanged Value.", ex);
            } finally {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Turns all markers off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void allMarkersOff_Click(object sender, EventArgs e) {
            // Acts directly on the marker collection. This handler has no try block and does not
            // set SendCommit.
            MarkerCollection.SetAllMarkerOnOrOff(false);
        }
        #endregion

        #region GUI Helpers
        /// <summary>
        /// Method that sets the target value terminator for the current graph type
        /// </summary>
        private void AssignGraphType() {
             SetAppropriateTerminator(GraphType);
        }
 /// <summary>
        /// Gets or sets the graph type based on the active trace
        /// </summary>
        internal g.GraphTypeEnum GraphType {
            get { return graphType; }
            set {
                // Only a real change reassigns the terminator. The field starts as
                // Phase, which matches the designer's degree terminator.
                if (graphType != value) {
                    graphType = value;
                    // Off the UI thread, BeginInvoke queues the terminator change on the control's
                    // thread and returns at once, so the terminator can change after this setter
                    // has finished.
                    if (this.InvokeRequired) this.BeginInvoke((MethodInvoker)AssignGraphType);
                    else AssignGraphType();
                }
            }
        }

        Terminator.TerminatorType GetAppropRealGraphtypeTerminator() {
            // dBm_mW is the default. It is replaced by dB only when every condition below holds.
            Terminator.TerminatorType returnType = Terminator.TerminatorType.dBm_mW;
            if (ActiveTrace != null) {
                IResponse activeResp = ActiveTrace.Response;
                // The brace-less inner if is the whole body of this if. dB needs a Magnitude
                // response driven from port One, the IMS system state and a troubleshooting mode
                // other than Off.
                if (activeResp.ParamName == g.ResponseEnum.Magnitude && activeResp.DrivingPort == g.PortNumberEnum.One)
                    // allow the real part to be selectable to display either linear or log magnitude
                    if (SystemControl.SystemState == g.SystemStateEnum.IMS &&
                        SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != g.TroubleShootingMode.Off) {
                        returnType = Terminator.TerminatorType.dB;
                    }

            }
            return returnType;
        }
        /// <summary>
        /// based on the graph type set the target value terminator
        /// </summary>
        /// <param name="type"></param>
        private void SetAppropriateTerminator(g.GraphTypeEnum type) {
            // Worked out before the switch even though only LogMagnitude and Real use it.
            Terminator.TerminatorType TermType = GetAppropRealGraphtypeTerminator();

            // Every case also sets the prefix to Invisible; a graph type not listed leaves the
            // field's terminator as it was. For example, Capacitance_Parallel gives farad, and
            // LogMagnitude gives dBm_mW unless the diagnostic conditions switch it to dB.
            switch (type) {
                case g.GraphTypeEnum.Phase:
                case g.GraphTypeEnum.Unwrap_Phase:
                case g.GraphTypeEnum.Delay:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.degree;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Electrical_Length:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.meterKm;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Reactance_Lout:
                case g.GraphTypeEnum.Reactance_Cout:
                case g.GraphTypeEnum.Resistance:
                case g.GraphTypeEnum.Effective_Resistance:
                case g.GraphTypeEnum.LinearPower:
                case g.GraphTypeEnum.LogPower:
                case g.GraphTypeEnum.LinearTHD:
                case g.GraphTypeEnum.LogarithmicTHD:
                case g.GraphTypeEnum.LinearHarmonics:
                case g.GraphTypeEnum.LogarithmicHarmonics:
                case g.GraphTypeEnum.Modulation_Distortion:
                case g.GraphTypeEnum.POWERONLY:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.dBm_mW;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.LogMagnitude:
                    targetValuePE.TerminatorType = TermType;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Imginary:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.dBm_mW;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.LinearMagnitude:
                case g.GraphTypeEnum.Polar:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.linear;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.LogPolar:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.degree;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Distance:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.meterKm;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Group_Delay:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.second;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Real:
                    targetValuePE.TerminatorType = TermType;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Smith:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.degree;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.TIME:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.dBm_mW;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Inductance_Series:
                case g.GraphTypeEnum.Inductance_Parallel:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.Henry;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.Capacitance_Series:
                case g.GraphTypeEnum.Capacitance_Parallel:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.farad;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.SWR:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.noUnit;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
                case g.GraphTypeEnum.VSWR:
                    targetValuePE.TerminatorType = Terminator.TerminatorType.ratio;
                    targetValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.Invisible;
                    break;
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Designer-style cleanup: the container is released only on explicit disposal, then
            // the base releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the items in display order: All Markers Off first, then the search button, the
        /// target value field and the transition label, followed by three radio items in
        /// transitionGrp with Both preselected. The target value field shows four decimals, moves
        /// in steps of 1 and 5, and allows -1000 to 1000. It starts with the degree terminator,
        /// which matches the Phase default of graphType.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchMultiTargetFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchMultiTargetFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.targetValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetTransitionLO = new SolriFen.MenuComponents.MenuLabel();
            this.targetTransitionLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.positiveSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.positiveSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.negativeSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.negativeSelectionPE = new System.Windows.Forms.ToolStripSeparator();
            this.bothSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMarkersOff = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMarkersOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Multi Target";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allMarkersOff,
            this.allMarkersOffSeparator,
            this.searchMultiTargetFunc,
            this.searchMultiTargetFuncSeparator,
            this.targetValuePE,
            this.targetValuePESeparator,
            this.targetTransitionLO,
            this.targetTransitionLOSeparator,
            this.positiveSelection,
            this.positiveSelectionSeparator,
            this.negativeSelection,
            this.negativeSelectionPE,
            this.bothSelection,
            this.bothSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 432);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // searchMultiTargetFunc
            // 
            this.searchMultiTargetFunc.ActiveItem = false;
            this.searchMultiTargetFunc.AutoSize = false;
            this.searchMultiTargetFunc.HasAssociatedTable = false;
            this.searchMultiTargetFunc.Name = "searchMultiTargetFunc";
            this.searchMultiTargetFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchMultiTargetFunc.ParamLabel = "Search Multi Target";
            this.searchMultiTargetFunc.RadioGroupName = null;
            this.searchMultiTargetFunc.RadioSelected = false;
            this.searchMultiTargetFunc.Rollover = false;
            this.searchMultiTargetFunc.ShowChecked = false;
            this.searchMultiTargetFunc.ShowHasSubMenu = false;
            this.searchMultiTargetFunc.Size = new System.Drawing.Size(198, 58);
            this.searchMultiTargetFunc.SubMenuName = null;
            this.searchMultiTargetFunc.TableName = null;
            this.searchMultiTargetFunc.Text = "Search Multi Target";
            this.searchMultiTargetFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchMultiTargetFunc.Click += new System.EventHandler(this.searchMultiTargetFunc_Click);
            // 
            // searchMultiTargetFuncSeparator
            // 
            this.searchMultiTargetFuncSeparator.Name = "searchMultiTargetFuncSeparator";
            this.searchMultiTargetFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // targetValuePE
            // 
            this.targetValuePE.ActiveItem = false;
            this.targetValuePE.AutoSize = false;
            this.targetValuePE.DecimalPlaces = 4;
            this.targetValuePE.DecimalPlacesStr = "N4";
            this.targetValuePE.DielectricVal = 1.000649;
            this.targetValuePE.DNumericVal = 0;
            this.targetValuePE.HasAssociatedTable = false;
            this.targetValuePE.LabelTrailingString = "";
            this.targetValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetValuePE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.targetValuePE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.targetValuePE.Name = "targetValuePE";
            this.targetValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.targetValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetValuePE.ParamLabel = "Target Value";
            this.targetValuePE.ParamLabelVal = null;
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
            this.targetValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Invisible;
            this.targetValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.degree;
            this.targetValuePE.Text = "Target Value";
            this.targetValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetValuePE.TrailingString = "";
            this.targetValuePE.NumericValueChanged += new System.EventHandler(this.targetValuePE_NumericValueChanged);
            // 
            // targetValuePESeparator
            // 
            this.targetValuePESeparator.Name = "targetValuePESeparator";
            this.targetValuePESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // targetTransitionLO
            // 
            this.targetTransitionLO.AutoSize = false;
            this.targetTransitionLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.targetTransitionLO.ForeColor = System.Drawing.Color.Blue;
            this.targetTransitionLO.Name = "targetTransitionLO";
            this.targetTransitionLO.ParamLabel = "--Target Transition--";
            this.targetTransitionLO.Size = new System.Drawing.Size(196, 19);
            this.targetTransitionLO.Text = "--Target Transition--";
            // 
            // targetTransitionLOSeparator
            // 
            this.targetTransitionLOSeparator.Name = "targetTransitionLOSeparator";
            this.targetTransitionLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // positiveSelection
            // 
            this.positiveSelection.ActiveItem = false;
            this.positiveSelection.AutoSize = false;
            this.positiveSelection.HasAssociatedTable = false;
            this.positiveSelection.IsRadio = true;
            this.positiveSelection.Name = "positiveSelection";
            this.positiveSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.positiveSelection.ParamLabel = "Positive";
            this.positiveSelection.RadioGroupName = "transitionGrp";
            this.positiveSelection.RadioSelected = false;
            this.positiveSelection.Rollover = false;
            this.positiveSelection.ShowChecked = false;
            this.positiveSelection.ShowHasSubMenu = false;
            this.positiveSelection.Size = new System.Drawing.Size(198, 58);
            this.positiveSelection.SubMenuName = null;
            this.positiveSelection.TableName = null;
            this.positiveSelection.Text = "Positive";
            this.positiveSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // positiveSelectionSeparator
            // 
            this.positiveSelectionSeparator.Name = "positiveSelectionSeparator";
            this.positiveSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // negativeSelection
            // 
            this.negativeSelection.ActiveItem = false;
            this.negativeSelection.AutoSize = false;
            this.negativeSelection.HasAssociatedTable = false;
            this.negativeSelection.IsRadio = true;
            this.negativeSelection.Name = "negativeSelection";
            this.negativeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.negativeSelection.ParamLabel = "Negative";
            this.negativeSelection.RadioGroupName = "transitionGrp";
            this.negativeSelection.RadioSelected = false;
            this.negativeSelection.Rollover = false;
            this.negativeSelection.ShowChecked = false;
            this.negativeSelection.ShowHasSubMenu = false;
            this.negativeSelection.Size = new System.Drawing.Size(198, 58);
            this.negativeSelection.SubMenuName = null;
            this.negativeSelection.TableName = null;
            this.negativeSelection.Text = "Negative";
            this.negativeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // negativeSelectionPE
            // 
            this.negativeSelectionPE.Name = "negativeSelectionPE";
            this.negativeSelectionPE.Size = new System.Drawing.Size(180, 6);
            // 
            // bothSelection
            // 
            this.bothSelection.ActiveItem = false;
            this.bothSelection.AutoSize = false;
            this.bothSelection.HasAssociatedTable = false;
            this.bothSelection.IsRadio = true;
            this.bothSelection.Name = "bothSelection";
            this.bothSelection.NeedRedraw = true;
            this.bothSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothSelection.ParamLabel = "Both";
            this.bothSelection.RadioGroupName = "transitionGrp";
            this.bothSelection.RadioSelected = true;
            this.bothSelection.Rollover = false;
            this.bothSelection.ShowChecked = false;
            this.bothSelection.ShowHasSubMenu = false;
            this.bothSelection.Size = new System.Drawing.Size(198, 58);
            this.bothSelection.SubMenuName = null;
            this.bothSelection.TableName = null;
            this.bothSelection.Text = "Both";
            this.bothSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothSelectionSeparator
            // 
            this.bothSelectionSeparator.Name = "bothSelectionSeparator";
            this.bothSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMarkersOff
            // 
            this.allMarkersOff.ActiveItem = false;
            this.allMarkersOff.AutoSize = false;
            this.allMarkersOff.HasAssociatedTable = false;
            this.allMarkersOff.Name = "allMarkersOff";
            this.allMarkersOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMarkersOff.ParamLabel = "All Markers Off";
            this.allMarkersOff.RadioGroupName = null;
            this.allMarkersOff.RadioSelected = false;
            this.allMarkersOff.Rollover = false;
            this.allMarkersOff.ShowChecked = false;
            this.allMarkersOff.ShowHasSubMenu = false;
            this.allMarkersOff.Size = new System.Drawing.Size(198, 58);
            this.allMarkersOff.SubMenuName = null;
            this.allMarkersOff.TableName = null;
            this.allMarkersOff.Text = "All Markers Off";
            this.allMarkersOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMarkersOff.Click += new System.EventHandler(this.allMarkersOff_Click);
            // 
            // allMarkersOffSeparator
            // 
            this.allMarkersOffSeparator.Name = "allMarkersOffSeparator";
            this.allMarkersOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MarkerSearchMultiTargetMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSearchMultiTargetMenu";
            this.Name = "MarkerSearchMultiTargetMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Multi Target";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
