namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;

    using SolriFen;
    using SolriFen.Events;

    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// A class to contain some extra parameters specific to the Smith 
    /// Admittance Menu
    /// </summary>
    public class SmithAdmittanceMenu : BaseMenuControl
    {
        /// <summary>
        /// The graphType variable is a temporary variable to store graph type
        /// information if the associated trace type has not yet been selected.
        /// As soon as the associated Trace has been selected, this value will be stored,
        /// and the graphType variable will not be used again unless the Trace associated with 
        /// this menu is changed.
        /// </summary>
        // The smithType variable is SPECIFIC TO THIS CLASS and is a tracking variable for
        // the UI version of the control.
        // The GraphType property should be observed only if the ActiveTrace property
        // of the GUIMenuView is null (ie, no Active Trace exists at the time that this 
        // menu is opened).
        MTEnum.GraphTypeEnum graphType;
        /// <summary>
        /// This start value is replaced in the constructor and again by the trace's graph type when
        /// updateLocalVariables runs.
        /// </summary>
        GUIEnum.SmithType smithType = GUIEnum.SmithType.Admittance;

        /// <summary>
        /// Most of the actual values stored for impedance and admittance
        /// are stored in the Trace class.  However, as an added twist, 
        /// some operations require appending an "i" or "j" chacter to 
        /// the end of the impedance value.  To that end, we'll declare 
        /// a temporary local variable to do some simple appending/etc without having to 
        /// parse the numbers from Trace into floats. 
        /// </summary>
        float traceImpedance = 50;
        /// <summary>
        /// These are the start values shown until updateLocalVariables copies the trace's terms.
        /// After that, they track the trace through the change events.
        /// </summary>
        float traceImpedanceReactive = 0;

        /// <summary>
        /// The SubRMenuItem which controls the selection of the Smith Chart type
        /// </summary>
        private SubRMenuItem smithLinPhaseSel;
        private System.Windows.Forms.ToolStripSeparator smithLinPhaseSelSeparator;
        private SubRMenuItem smithLogPhaseSel;
        private System.Windows.Forms.ToolStripSeparator smithLogPhaseSelSeparator;
        private SubRMenuItem smithRealImagSel;
        private System.Windows.Forms.ToolStripSeparator smithRealImagSelSeparator;
        private GroupSeparator selectionGrpSeparator;
        /// <summary>
        /// The NumericRMenuItem which controls the resistive portion of the Trace's impedance/admittance.
        /// </summary>
        private NumericRMenuItem traceImpedancePE;
        private System.Windows.Forms.ToolStripSeparator traceImpedancePESeparator;
        private SubRMenuItem smithAdmittanceSel;
        private System.Windows.Forms.ToolStripSeparator smithAdmittanceSelSeparator;
        private MenuLabel readoutLO;
        private System.Windows.Forms.ToolStripSeparator readoutLOSeparator;
        private MenuLabel traceImpedanceLO;
        private System.Windows.Forms.ToolStripSeparator traceImpedanceLOSeparator;
        private NumericRMenuItem traceImpedanceReactivePE;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Class constructor
        /// </summary>
        public SmithAdmittanceMenu()
            : base()
        {
            // Part of the Auto-generated code by the InitializeComponent() call
            InitializeComponent();

            // We'll set the title to fit "Smith Chart" All of the "Smith" menus appear
            // as a tiered menu on the Front Panel - all of the "Smith" menus have "Smith" as
            // the base element, and they're differentiated by the extra type underneath it.
            // Therefore, since every other instance of this menu has the same base,
            // we'll label this as "Admittace" so the operator understands the context
            // of the menu.
            Title = "Smith Admitt.";

            // This must follow InitializeComponent, because the selector items do not exist before
            // it runs. It restates the Admittance start value and the designer's Admittance radio
            // selection, until the trace's own graph type is applied.
            smithType = GUIEnum.SmithType.Admittance;
            smithAdmittanceSel.RadioSelected = true;
        }

        /// <summary>
        /// GraphType property which can be used to get and reset the GraphType
        /// BUT IMPORTANTLY also alters the display of the menu controls accordingly
        /// </summary>
        MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                // Store the value first, then update smithType and the highlighted selector to
                // match it.
                graphType = value;
                CheckForSmith(value);
            }
        }

        /// <summary>
        /// Mutator for the TraceImpedance local variable
        /// which affects the value of the local variable but 
        /// which also affects the UI Control for the corresponding
        /// value on the UI.
        /// </summary>
        float TraceImpedance
        {
            get
            {
                return traceImpedance;
            }
            set
            {
                traceImpedance = value;
                // Writing through to the control keeps the displayed value in step with the field.
                // The property is used by both the pull from the trace and the change events.
                traceImpedancePE.DNumericVal = value;
            }
        }

        /// <summary>
        /// Mutator for the TraceImpedanceReactive local variable
        /// which affects the value of the local variable but 
        /// which also affects the UI Control for the corresponding
        /// value on the UI.
        /// </summary>
        float TraceImpedanceReactive
        {
            get
            {
                return traceImpedanceReactive;
            }
            set
            {
                traceImpedanceReactive = value;
                traceImpedanceReactivePE.DNumericVal = value;
            }
        }

        /// <summary>
        /// This is a helper method that determines which "sub-Smith" type of
        /// Smith control to display based on the associated Trace's type.
        /// </summary>
        /// <param name="graph"></param>
        private void CheckForSmith(MTEnum.GraphTypeEnum graph)
        {
            // Graph types other than the four Smith values match no case, so smithType and the
            // item highlight keep their previous state.
            switch (graph)
            {
                case (MTEnum.GraphTypeEnum.SmithLinPhase):
                    smithType = GUIEnum.SmithType.LinPhase;
                    smithLinPhaseSel.ActiveItem = true;
                    break;
                case (MTEnum.GraphTypeEnum.SmithLogPhase):
                    smithType = GUIEnum.SmithType.LogPhase;
                    smithLogPhaseSel.ActiveItem = true;
                    break;
                case (MTEnum.GraphTypeEnum.SmithRealImag):
                    smithType = GUIEnum.SmithType.RealImag;
                    smithRealImagSel.ActiveItem = true;
                    break;
                case (MTEnum.GraphTypeEnum.SmithAdmittance):
                    smithType = GUIEnum.SmithType.Admittance;
                    smithAdmittanceSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// This is a helper function used to convert the GUIEnum.SmithType values
        /// into a valid MTEnum.GraphTypeEnum value.
        /// (This helper function is necessary because of the nature of this
        /// Menu and its place in the Hierarchy.)
        /// </summary>
        /// <param name="type">The SmithType to convert</param>
        /// <returns>A new MTEnum value for use.</returns>
        MTEnum.GraphTypeEnum ConvertSmithToGraph(GUIEnum.SmithType type)
        {
            MTEnum.GraphTypeEnum graph;
            // RealImag and any unlisted SmithType both map to SmithRealImag, so this always
            // returns a Smith graph type.
            switch (type)
            {
                case (GUIEnum.SmithType.LinPhase):
                    graph = MTEnum.GraphTypeEnum.SmithLinPhase;
                    break;
                case (GUIEnum.SmithType.LogPhase):
                    graph = MTEnum.GraphTypeEnum.SmithLogPhase;
                    break;
                case (GUIEnum.SmithType.Admittance):
                    graph = MTEnum.GraphTypeEnum.SmithAdmittance;
                    break;
                default:
                    graph = MTEnum.GraphTypeEnum.SmithRealImag;
                    break;  
            }

            return graph; 
        }

        /// <summary>
        /// From the BaseMenuControl class, this protected method is called
        /// whenever one of the Items on the menu is clicked & needs to be
        /// handled.  This method directs the program flow to the appropriate
        /// code branches depending on which item is actually clicked.
        /// </summary>
        /// <param name="item">The item which has been clicked</param>
        /// <seealso cref="SolriFen.MenuComponents.BaseMenuControl"/>
        /// <seealso cref="SolriFen.MenuComponents.BaseRMenuItem"/>
        /// <seealso cref="SolriFen.MenuComponents.SubRMenuItem"/>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // If the reference passed is a reference to a radio item, we'll want to go ahead
            // and handle the Update methods accordingly
            if (item is SubRMenuItem && item.IsRadio)
            {
                try
                {
                    MTEnum.GraphTypeEnum smithGraph;

                    // Since we only set a new GraphType value if the graph type
                    // has changed, we first need to determine a known state
                    // for the trace's current graph type
                    smithGraph = ActiveTrace.GraphType;

                    // The names matched here must equal the designer's Name strings for the four
                    // radio items. A name that matches none leaves smithGraph equal to the current
                    // type, so nothing is written to the trace.
                    switch (item.Name)
                    {
                        // Sets the Type of the local smithType
                        case ("smithLinPhaseSel"):
                            smithGraph = MTEnum.GraphTypeEnum.SmithLinPhase;
                            break;

                        case ("smithLogPhaseSel"):
                            smithGraph = MTEnum.GraphTypeEnum.SmithLogPhase;
                            break;

                        case ("smithRealImagSel"):
                            smithGraph = MTEnum.GraphTypeEnum.SmithRealImag;
                            break;

                        case ("smithAdmittanceSel"):
                            smithGraph = MTEnum.GraphTypeEnum.SmithAdmittance;
                            break;
                    }

                    // do a 'compare' between the two graphs, to ensure that the graph doesn't get auto-redrawn
                    // when it's already there
                    if (smithGraph != ActiveTrace.GraphType)
                    {
                        // If the graphs just changed, we need to set the new
                        // graph on the base control
                        ActiveTrace.GraphType = smithGraph;
                    }
                }
                catch (Exception e)
                {
                    // The exception is passed on after logging, but the finally block still
                    // commits and leaves the menu.
                    Console.WriteLine(e.Message);
                    throw e;
                }
                finally
                {
                    // Always commit the values to memory, regardless of whether there were changes
                    this.SendCommit = true;
                    this.ReturnToPrevMenu();
                }

            }
            else
            {
                // If the click was not to a radio button, revert to the base control
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// This state-changing method is called when the MenuControl needs to update the menu
        /// itemry (the UI values), based upon the values from the BackEndView.  This method
        /// can actually have the effect of updating the BackEnd's values as well.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Pull the TraceImpedance value from the ActiveTrace
            TraceImpedance = ActiveTrace.TraceImpedance;
            // The trace's reactive term is read through TraceImpedanceReactiveTerm, while the
            // local property is named TraceImpedanceReactive.
            TraceImpedanceReactive = ActiveTrace.TraceImpedanceReactiveTerm;

            // Update the value of the graphType from the Active Trace
            GraphType = ActiveTrace.GraphType;

            // The control will automatically handle this
            base.updateLocalVariables();
        }

        /// <summary>
        /// Implementation of the virtual method defined in BaseMenuControl.  This method
        /// allows the class to attach its methods to the event stream in GUIMenuView
        /// </summary>
        /// <param name="subscribe">TRUE to subscribe, FALSE to unsubscribe the Control from the Event Stream</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Automatically handle the events defined within the base class
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Subscribe all of the events
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Subscribe before pulling current values, so a change raised after the pull still
                // reaches this menu. The pull then catches anything changed while the menu was
                // unsubscribed.
                ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);

                // Check to see if anything has been changed elsewhere (probably 
                // in another menu while this menu wasn't displayed
                updateLocalVariables();
            }
            else
            {
                // Unubscribe the events
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Removing a newly built delegate works because delegates compare equal when they
                // have the same target and method.
                ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
            }
        }


        /// <summary>
        /// This method is called whenever the TraceImpedance property
        /// on Trace is called
        /// </summary>
        /// <param name="sender">The object calling the event</param>
        /// <param name="e">The arguments passed from the event</param>
        void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            // This goes through the property rather than the field, so the numeric control shows
            // the new value as well.
            TraceImpedance = e.ParamValue;
        }
        /// <summary>
        /// This method is called whenever the TraceImpedanceReactive property
        /// on Trace is called
        /// </summary>
        /// <param name="sender">The object calling the event</param>
        /// <param name="e">The arguments passed from the event</param>
        void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedanceReactive = e.ParamValue;
        }
        /// <summary>
        /// This method is called whenever the GraphType property
        /// on Trace is called
        /// </summary>
        /// <param name="sender">The object calling the event</param>
        /// <param name="e">The arguments passed from the event</param>
        void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // The setter also updates smithType. HandleSubClick relies on that to compare a later
            // radio click with the current type.
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// This method is called upon the event when the trace impedance
        /// numeric editbox valuechanges
        /// </summary>
        /// <param name="sender">the object calling the method</param>
        /// <param name="e">the arguments accompanying the event</param>
        private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If the event args are not a NumericItemEvent this cast throws. The exception is
                // only logged, and the commit flag is still set in the finally block. Unlike a
                // radio click, this handler does not leave the menu.
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // NumericVal is a decimal and is narrowed to float. Whole numbers up to the
                // 8000000 maximum convert exactly. Fractions can round at large values: between
                // 4194304 and 8388608 floats are 0.5 apart, so 7999999.125 becomes 7999999.0.
                ActiveTrace.TraceImpedance = (float)numEvent.NumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Always set the flag to commit values.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// This method is called upon the event when the trace impedance
        /// reactive numeric editbox valuechanges
        /// </summary>
        /// <param name="sender">the object calling the method</param>
        /// <param name="e">the arguments accompanying the event</param>
        private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rules as the resistive handler: a failed cast or write is only logged, and
                // the commit flag is still set.
                NumericItemEvent numEvent = (NumericItemEvent)e;
                ActiveTrace.TraceImpedanceReactiveTerm = (float)numEvent.NumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Always commit values
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Automatically defined resource dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer-added components were created, and only the
            // disposing path releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// This method provides a link to the UI designer - all of the setup associated
        /// with showing a UI is handled here.  This code was automatically generated in
        /// a UI design environment or was copied from pregenerated code, so it should
        /// not be messed about with unless you know what you're doing!!!! 
        /// </summary>
        private void InitializeComponent()
        {
            this.smithLinPhaseSel = new SubRMenuItem();
            this.smithLinPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithLogPhaseSel = new SubRMenuItem();
            this.smithLogPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithRealImagSel = new SubRMenuItem();
            this.smithRealImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selectionGrpSeparator = new GroupSeparator();
            this.traceImpedancePE = new NumericRMenuItem();
            this.traceImpedancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithAdmittanceSel = new SubRMenuItem();
            this.smithAdmittanceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.readoutLO = new MenuLabel();
            this.readoutLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceLO = new MenuLabel();
            this.traceImpedanceLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceReactivePE = new NumericRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Smith Admitt.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readoutLO,
            this.readoutLOSeparator,
            this.smithLinPhaseSel,
            this.smithLinPhaseSelSeparator,
            this.smithLogPhaseSel,
            this.smithLogPhaseSelSeparator,
            this.smithRealImagSel,
            this.smithRealImagSelSeparator,
            this.smithAdmittanceSel,
            this.smithAdmittanceSelSeparator,
            this.selectionGrpSeparator,
            this.traceImpedanceLO,
            this.traceImpedanceLOSeparator,
            this.traceImpedancePE,
            this.traceImpedanceReactivePE,
            this.traceImpedancePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 460);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // smithLinPhaseSel
            // 
            this.smithLinPhaseSel.ActiveItem = false;
            this.smithLinPhaseSel.AutoSize = false;
            this.smithLinPhaseSel.HasAssociatedTable = false;
            this.smithLinPhaseSel.IsRadio = true;
            this.smithLinPhaseSel.Name = "smithLinPhaseSel";
            this.smithLinPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithLinPhaseSel.ParamLabel = "Lin/Phase";
            this.smithLinPhaseSel.RadioGroupName = "SmithSelection";
            this.smithLinPhaseSel.RadioSelected = false;
            this.smithLinPhaseSel.Rollover = false;
            this.smithLinPhaseSel.ShowChecked = false;
            this.smithLinPhaseSel.ShowHasSubMenu = false;
            this.smithLinPhaseSel.ShowRadio = true;
            this.smithLinPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.smithLinPhaseSel.SubMenuName = null;
            this.smithLinPhaseSel.TableName = null;
            this.smithLinPhaseSel.Text = "Lin/Phase";
            this.smithLinPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithLinPhaseSelSeparator
            // 
            this.smithLinPhaseSelSeparator.Name = "smithLinPhaseSelSeparator";
            this.smithLinPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithLogPhaseSel
            // 
            this.smithLogPhaseSel.ActiveItem = false;
            this.smithLogPhaseSel.AutoSize = false;
            this.smithLogPhaseSel.HasAssociatedTable = false;
            this.smithLogPhaseSel.IsRadio = true;
            this.smithLogPhaseSel.Name = "smithLogPhaseSel";
            this.smithLogPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithLogPhaseSel.ParamLabel = "Log/Phase";
            this.smithLogPhaseSel.RadioGroupName = "SmithSelection";
            this.smithLogPhaseSel.RadioSelected = false;
            this.smithLogPhaseSel.Rollover = false;
            this.smithLogPhaseSel.ShowChecked = false;
            this.smithLogPhaseSel.ShowHasSubMenu = false;
            this.smithLogPhaseSel.ShowRadio = true;
            this.smithLogPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.smithLogPhaseSel.SubMenuName = null;
            this.smithLogPhaseSel.TableName = null;
            this.smithLogPhaseSel.Text = "Log/Phase";
            this.smithLogPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithLogPhaseSelSeparator
            // 
            this.smithLogPhaseSelSeparator.Name = "smithLogPhaseSelSeparator";
            this.smithLogPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithRealImagSel
            // 
            this.smithRealImagSel.ActiveItem = false;
            this.smithRealImagSel.AutoSize = false;
            this.smithRealImagSel.HasAssociatedTable = false;
            this.smithRealImagSel.IsRadio = true;
            this.smithRealImagSel.Name = "smithRealImagSel";
            this.smithRealImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithRealImagSel.ParamLabel = "Real/Imag";
            this.smithRealImagSel.RadioGroupName = "SmithSelection";
            this.smithRealImagSel.RadioSelected = false;
            this.smithRealImagSel.Rollover = false;
            this.smithRealImagSel.ShowChecked = false;
            this.smithRealImagSel.ShowHasSubMenu = false;
            this.smithRealImagSel.ShowRadio = true;
            this.smithRealImagSel.Size = new System.Drawing.Size(198, 58);
            this.smithRealImagSel.SubMenuName = null;
            this.smithRealImagSel.TableName = null;
            this.smithRealImagSel.Text = "Real/Imag";
            this.smithRealImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithRealImagSelSeparator
            // 
            this.smithRealImagSelSeparator.Name = "smithRealImagSelSeparator";
            this.smithRealImagSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // selectionGrpSeparator
            // 
            this.selectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.selectionGrpSeparator.Name = "selectionGrpSeparator";
            this.selectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedancePE
            // 
            this.traceImpedancePE.ActiveItem = false;
            this.traceImpedancePE.AutoSize = false;
            this.traceImpedancePE.DecimalPlaces = 3;
            this.traceImpedancePE.DecimalPlacesStr = "N3";
            this.traceImpedancePE.DielectricVal = 1.000649;
            this.traceImpedancePE.DNumericVal = 0D;
            this.traceImpedancePE.HasAssociatedTable = false;
            this.traceImpedancePE.LabelTrailingString = "";
            this.traceImpedancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedancePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedancePE.Name = "traceImpedancePE";
            this.traceImpedancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedancePE.ParamLabel = "Resistive Term";
            this.traceImpedancePE.ParamLabelVal = "";
            this.traceImpedancePE.PreceedingString = "";
            this.traceImpedancePE.RadioGroupName = null;
            this.traceImpedancePE.RadioSelected = false;
            this.traceImpedancePE.Rollover = false;
            this.traceImpedancePE.ShowChecked = false;
            this.traceImpedancePE.ShowHasSubMenu = false;
            this.traceImpedancePE.ShowRadio = true;
            this.traceImpedancePE.Size = new System.Drawing.Size(198, 58);
            this.traceImpedancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedancePE.SubMenuName = null;
            this.traceImpedancePE.TableName = null;
            this.traceImpedancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Auto;
            this.traceImpedancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Resistive;
            this.traceImpedancePE.Text = "Resistive Term";
            this.traceImpedancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedancePE.TrailingString = "";
            this.traceImpedancePE.NumericValueChanged += new System.EventHandler(this.traceImpedancePE_NumericValueChanged);
            // 
            // traceImpedancePESeparator
            // 
            this.traceImpedancePESeparator.Name = "traceImpedancePESeparator";
            this.traceImpedancePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithAdmittanceSel
            // 
            this.smithAdmittanceSel.ActiveItem = false;
            this.smithAdmittanceSel.AutoSize = false;
            this.smithAdmittanceSel.HasAssociatedTable = false;
            this.smithAdmittanceSel.IsRadio = true;
            this.smithAdmittanceSel.Name = "smithAdmittanceSel";
            this.smithAdmittanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithAdmittanceSel.ParamLabel = "Admittance";
            this.smithAdmittanceSel.RadioGroupName = "SmithSelection";
            this.smithAdmittanceSel.RadioSelected = true;
            this.smithAdmittanceSel.Rollover = false;
            this.smithAdmittanceSel.ShowChecked = false;
            this.smithAdmittanceSel.ShowHasSubMenu = false;
            this.smithAdmittanceSel.ShowRadio = true;
            this.smithAdmittanceSel.Size = new System.Drawing.Size(198, 58);
            this.smithAdmittanceSel.SubMenuName = null;
            this.smithAdmittanceSel.TableName = null;
            this.smithAdmittanceSel.Text = "Admittance";
            this.smithAdmittanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithAdmittanceSelSeparator
            // 
            this.smithAdmittanceSelSeparator.Name = "smithAdmittanceSelSeparator";
            this.smithAdmittanceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // readoutLO
            // 
            this.readoutLO.AutoSize = false;
            this.readoutLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readoutLO.ForeColor = System.Drawing.Color.Blue;
            this.readoutLO.Name = "readoutLO";
            this.readoutLO.ParamLabel = "--Readout Style--";
            this.readoutLO.Size = new System.Drawing.Size(196, 19);
            this.readoutLO.Text = "--Readout Style--";
            // 
            // readoutLOSeparator
            // 
            this.readoutLOSeparator.Name = "readoutLOSeparator";
            this.readoutLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedanceLO
            // 
            this.traceImpedanceLO.AutoSize = false;
            this.traceImpedanceLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceImpedanceLO.ForeColor = System.Drawing.Color.Blue;
            this.traceImpedanceLO.Name = "traceImpedanceLO";
            this.traceImpedanceLO.ParamLabel = "--Trace Impedance--";
            this.traceImpedanceLO.Size = new System.Drawing.Size(196, 19);
            this.traceImpedanceLO.Text = "--Trace Impedance--";
            // 
            // traceImpedanceLOSeparator
            // 
            this.traceImpedanceLOSeparator.Name = "traceImpedanceLOSeparator";
            this.traceImpedanceLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedanceReactivePE
            // 
            this.traceImpedanceReactivePE.ActiveItem = false;
            this.traceImpedanceReactivePE.AutoSize = false;
            this.traceImpedanceReactivePE.DecimalPlaces = 3;
            this.traceImpedanceReactivePE.DecimalPlacesStr = "N3";
            this.traceImpedanceReactivePE.DielectricVal = 1.000649;
            this.traceImpedanceReactivePE.DNumericVal = 0D;
            this.traceImpedanceReactivePE.HasAssociatedTable = false;
            this.traceImpedanceReactivePE.LabelTrailingString = "";
            this.traceImpedanceReactivePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedanceReactivePE.Name = "traceImpedanceReactivePE";
            this.traceImpedanceReactivePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedanceReactivePE.ParamLabel = "Reactive Term (j)";
            this.traceImpedanceReactivePE.ParamLabelVal = null;
            this.traceImpedanceReactivePE.PreceedingString = "";
            this.traceImpedanceReactivePE.RadioGroupName = null;
            this.traceImpedanceReactivePE.RadioSelected = false;
            this.traceImpedanceReactivePE.Rollover = false;
            this.traceImpedanceReactivePE.ShowChecked = false;
            this.traceImpedanceReactivePE.ShowHasSubMenu = false;
            this.traceImpedanceReactivePE.ShowRadio = true;
            this.traceImpedanceReactivePE.Size = new System.Drawing.Size(198, 58);
            this.traceImpedanceReactivePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.SubMenuName = null;
            this.traceImpedanceReactivePE.TableName = null;
            this.traceImpedanceReactivePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Auto;
            this.traceImpedanceReactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Resistive;
            this.traceImpedanceReactivePE.Text = "Reactive Term (j)";
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // SmithAdmittanceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SmithAdmittanceMenu";
            this.Name = "SmithAdmittanceMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Smith Admitt.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
