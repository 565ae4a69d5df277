/*
 * Implements a side-menu page that shows and edits the time-domain gate of the active trace: its
 * function (Off, Display, On), its shape (four fixed shapes or an advanced shape chosen in a
 * dialog), and a notch toggle that starts hidden. SubscribeEvents reads the gate and range from
 * ActiveTrace, attaches change listeners and then calls updateLocalVariables, which copies the
 * current values into cached properties. Those property setters also highlight the matching menu
 * item, so clicks and middle-tier change events both end up in the same highlight logic.
 * HandleSubClick turns a radio click into a new function or shape and writes it back to the gate
 * only when it differs from the cached value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.MenuComponents.Menus
{
    public class TDGateFunctionMenu : BaseMenuControl
    {
        /// <summary>
        /// Window shape of Time Domain.
        /// </summary>
        /// <remarks> <see cref="MTEnum.TDWindowShapeEnum" /> </remarks>
        private MTEnum.TDWindowShapeEnum WindowShape
        {
            get { return windowShape; }
            set { windowShape = value; }
        }

        /// <summary>
        /// For each of the six window shapes listed, all four fixed gate-shape items are enabled;
        /// any other window shape leaves their enabled state unchanged.
        /// </summary>
        private void SetAppropriateGateSelectionBaseOnWindow(MTEnum.TDWindowShapeEnum windowShape)
        {
            switch (windowShape)
            {
                case MTEnum.TDWindowShapeEnum.Minimum:
                case MTEnum.TDWindowShapeEnum.Nominal:
                case MTEnum.TDWindowShapeEnum.Wide:
                case MTEnum.TDWindowShapeEnum.Maximum:
                case MTEnum.TDWindowShapeEnum.DolphChebyshev:
                case MTEnum.TDWindowShapeEnum.KaiserBessel:
                    minimumSelection.Enabled = true;
                    nominalSelection.Enabled = true;
                    wideSelection.Enabled = true;
                    maximumSelection.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Gets or sets the TD window range.
        /// </summary>
        /// <remarks> <see cref="AC_MiddleTierPublic.PostProcessing.ITimeDomainRange" /></remarks>
        private ITimeDomainRange Range
        {
            get { return range; }
            set { range = value; }
        }


        /// <summary>
        /// Setting this both caches the value and highlights the matching menu item, so event
        /// handlers and updateLocalVariables refresh the display just by assigning it.
        /// </summary>
        private MTEnum.TDGateShapeEnum GateShape
        {
            get { return gateShape; }
            set
            {
                gateShape = value;
                SetGateShape(value);
            }
        }

        /// <summary>
        /// Kaiser-Bessel and Dolph-Chebyshev both light the single advanced item and differ only in
        /// its displayed Selection text; a shape not listed here leaves the highlight as it was.
        /// </summary>
        private void SetGateShape(MTEnum.TDGateShapeEnum shape)
        {
            switch (shape)
            {
                case MTEnum.TDGateShapeEnum.Maximum:
                    maximumSelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateShapeEnum.Minimum:
                    minimumSelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateShapeEnum.Nominal:
                    nominalSelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateShapeEnum.Wide:
                    wideSelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateShapeEnum.KaiserBessel:
                    advancedSelection.ActiveItem = true;
                    advancedSelection.Selection = "Kaiser-Bessel";
                    break;
                case MTEnum.TDGateShapeEnum.DolphChebyshev:
                    advancedSelection.ActiveItem = true;
                    advancedSelection.Selection = "Dolph-Chebyshev";
                    break;
            }
        }
        /// <summary>
        /// Each call adds one more subscription to the preset event, because += never replaces an
        /// existing handler.
        /// </summary>
        internal void ListenToPresetEvent()
        {
            SystemControl.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

        /// <summary>
        /// Any preset state change, whatever value e carries, resets the advanced item's text to
        /// Dolph-Chebyshev without touching the gate itself.
        /// </summary>
        private void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            advancedSelection.Selection = "Dolph-Chebyshev";
        }

        /// <summary>
        /// Works like GateShape: the setter caches the value and then moves the radio highlight
        /// through SetGateFunction.
        /// </summary>
        private MTEnum.TDGateFunctionEnum GateFunction
        {
            get { return gateFunction; }
            set
            {
                gateFunction = value;
                SetGateFunction(value);
            }
        }

        private void SetGateFunction(MTEnum.TDGateFunctionEnum func)
        {
            switch (func)
            {
                case MTEnum.TDGateFunctionEnum.Off:
                    offSelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateFunctionEnum.Display:
                    displaySelection.ActiveItem = true;
                    break;
                case MTEnum.TDGateFunctionEnum.On:
                    onSelection.ActiveItem = true;
                    break;
            }
        }
        
        /// <summary>
        /// Gets or sets the gate.
        /// </summary>
        /// <remarks> <see cref="AC_MiddleTierPublic.PostProcessing.ITimeDomainGate" /></remarks>
        private ITimeDomainGate Gate
        {
            get { return gate; }
            set { gate = value; }
        }

        /// <summary>
        /// Gets or sets the TimeDomainSetup.
        /// </summary>
        /// <remarks> <see cref="AC_MiddleTierPublic.PostProcessing.ITimeDomain" /></remarks>
        private ITimeDomain TimeDomainSetup
        {
            get { return timeDomainSetup; }
            set { timeDomainSetup = value; }
        }


        #region Local variables

        /// <summary>
        /// These defaults (function Off, shape Nominal) match the items the designer marks
        /// RadioSelected, offSelection and nominalSelection, so the cache and the display agree
        /// before the first update.
        /// </summary>
        private ITimeDomain timeDomainSetup = null;
        private ITimeDomainGate gate = null;
        ITimeDomainRange range = null;
        private MTEnum.TDWindowShapeEnum windowShape = MTEnum.TDWindowShapeEnum.Minimum;
        private MTEnum.TDGateFunctionEnum gateFunction = MTEnum.TDGateFunctionEnum.Off;
        private MTEnum.TDGateShapeEnum gateShape = MTEnum.TDGateShapeEnum.Nominal;
        #endregion Local variables


        private System.ComponentModel.IContainer components = null;

        public TDGateFunctionMenu()
        {
            // Initializing Components
            InitializeComponent();

            // Must follow InitializeComponent, because notchTO and its separator are only created
            // there; the designer adds them to the strip and they are hidden here.
            this.notchTO.Visible = false;
            this.notchTOSeparator.Visible = false;
        }

        #region Function Overwriting
        /// <summary>
        /// Reads Gate and Range, so it depends on SubscribeEvents having assigned them from
        /// ActiveTrace first; WindowShape only stores its value, unlike the other two setters.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // need to set global variables before calling up base function
            GateFunction = Gate.Function;
            GateShape = Gate.Shape;
            WindowShape = Range.Shape;

            base.updateLocalVariables();
        }

        protected override void  SubscribeEvents(bool subscribe)
        {
 	        base.SubscribeEvents(subscribe);

            // Both branches re-read the gate and range from ActiveTrace, so removal acts on
            // whatever gate and range the active trace holds at that moment.
            TimeDomainSetup = ActiveTrace.TimeDomain;
            Gate = TimeDomainSetup.GateSetup;
            Range = TimeDomainSetup.RangeSetup;

            if (subscribe)
            {
                // subscribe event listener
                Gate.GateShapeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
                Gate.GateFunctionChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDGateFunctionEnum>>(Gate_GateFunctionChangedEvent);
                Range.WindowShapeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDWindowShapeEnum>>(Range_WindowShapeChangedEvent);
                // update local variables
                updateLocalVariables();
            }
            else
            {
                // Removing with a new delegate works because delegates compare equal when they
                // wrap the same method on the same instance.
                Gate.GateShapeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
                Gate.GateFunctionChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDGateFunctionEnum>>(Gate_GateFunctionChangedEvent);
                Range.WindowShapeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDWindowShapeEnum>>(Range_WindowShapeChangedEvent);
            }
        }

        /// <summary>
        /// Only radio items of the two selectable item types qualify; the notch toggle is a
        /// ToggleRMenuItem, so its clicks go to the base handler and reach notchTO_Click through
        /// its Click event.
        /// </summary>
        private bool isRadio(BaseRMenuItem item)
        {
            bool c = false;
            if (item.IsRadio && (item is SubRMenuItem || item is SelectionRMenuItem))
                c = true;
            return c;

        }
        /// <summary>
        /// Starts from the cached function and shape, changes at most one of them according to the
        /// clicked item's Name, and writes back only values that differ. For example, clicking
        /// wideSelection while the shape is Nominal sets Gate.Shape to Wide and leaves
        /// Gate.Function alone. SendCommit is set in finally, so it is raised even when a step
        /// throws.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (isRadio(item))
            {
                string name = item.Name;
                MTEnum.TDGateFunctionEnum funcShape = GateFunction;
                MTEnum.TDGateShapeEnum gateShape = GateShape;
                try
                {
                    // These strings must equal the Name values given in InitializeComponent;
                    // renaming a designer item without changing its case here makes its clicks do
                    // nothing.
                    switch (name)
                    {
                        case "offSelection":
                            funcShape = MTEnum.TDGateFunctionEnum.Off;
                            break;
                        case "displaySelection":
                            funcShape = MTEnum.TDGateFunctionEnum.Display;
                            break;
                        case "onSelection":
                            funcShape = MTEnum.TDGateFunctionEnum.On;
                            break;
                        case "minimumSelection":
                            gateShape = MTEnum.TDGateShapeEnum.Minimum;
                            break;
                        case "maximumSelection":
                            gateShape = MTEnum.TDGateShapeEnum.Maximum;
                            break;
                        case "nominalSelection":
                            gateShape = MTEnum.TDGateShapeEnum.Nominal;
                            break;
                        case "wideSelection":
                            gateShape = MTEnum.TDGateShapeEnum.Wide;
                            break;
                        case "advancedSelection":
                            
                            DialogResult result = DialogResult.None;
                            // Here gateShape still holds the cached shape, so this re-lights the
                            // item for the current shape before the dialog opens.
                            SetGateShape(gateShape);
                            try
                            {
                                // The gate's shape is captured before the dialog so the code can
                                // tell afterwards whether the dialog changed it.
                                MTEnum.TDGateShapeEnum temp = Gate.Shape;
                                result = TableDialogController.DisplayDlgAndGetResult("TDAdvancedGateSetupDlg");
                                // The new shape is the dialog's last window selection, fetched
                                // from the dialog instance stored under the same key used to
                                // display it.
                                gateShape = ((SolriFen.TablesDialogsComponents.Dialogs.TDAdvancedGateSetupDlg)TableDialogController.DialogControl.DialogCollection["TDAdvancedGateSetupDlg"]).GetLastWindowSelection();
                                if ((Gate.Shape != MTEnum.TDGateShapeEnum.DolphChebyshev) || ((Gate.Shape != MTEnum.TDGateShapeEnum.KaiserBessel)) )
                                {

                                    // When the gate's shape is still what it was before the
                                    // dialog, assigning it again resets the cache and the
                                    // highlight to that shape.
                                    if (temp == Gate.Shape)
                                    {
                                        GateShape = Gate.Shape;
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                // Dialog failures are written to the event log and the method
                                // carries on to the write-back, whereas other failures in this
                                // method only reach the console.
                                WriteErrorToEventLog("Exception occurs when trying to display Advanced Gate SetupDlg.", exp);
                            }
                            
                            break;
                    }

                    // Comparing against the cached value avoids writing an unchanged setting back
                    // to the gate.
                    if (funcShape != this.GateFunction)
                    {
                        Gate.Function = funcShape;
                    }
                    if (gateShape != this.GateShape)
                    {
                        Gate.Shape = gateShape;
                    }
                }
                catch (Exception exp)
                {
                    Console.WriteLine(exp.Message); 
                }
                finally
                {
                    this.SendCommit = true;
                }
            }
            else
                base.HandleSubClick(item);
        }

        #endregion Function Overwriting

        #region Event Listener

        // event listenr from middle tier for Range
        private void Range_WindowShapeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDWindowShapeEnum> e)
        {
            // Change events from the middle tier go through the property setters, so the menu
            // follows changes made elsewhere.
            WindowShape = e.ParamValue;
        }


        // event listenr from middle tier for Gate
        private void Gate_GateFunctionChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDGateFunctionEnum> e)
        {
            GateFunction = e.ParamValue;
        }

        private void Gate_GateShapeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDGateShapeEnum> e)
        {
            GateShape = e.ParamValue;
        }
        #endregion Event Listener

        #region Event Handler

        /// <summary>
        /// Selection1, labelled OFF in the designer, clears the notch; any other toggle value sets
        /// it. SendCommit is raised in finally, as in HandleSubClick.
        /// </summary>
        private void notchTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the sender is a ToggleRMenuItem; if it is not, the exception is
                // caught and written to the console.
                GUIEnum.ToggleSel type = ((ToggleRMenuItem)sender).ToggleValue;
                switch (type)
                {
                    case GUIEnum.ToggleSel.Selection1:
                        Gate.Notch = false;
                        break;
                    default:
                        Gate.Notch = true;
                        break;
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        #endregion Event Handler
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the strip in display order: function label, the Off, Display and On radios in
        /// gateFunctionGrp, then the shape label, the four fixed shapes and the advanced item in
        /// gateShapeGrp, then the notch toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.offSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.offSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displaySelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.displaySelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.onSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gateFunctionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.gateShapeLabel = new System.Windows.Forms.ToolStripLabel();
            this.gateShapeLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.minimumSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.minimumSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nominalSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.wideSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.nominalSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wideSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maximumSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.maximumSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gateFunctionLabel = new System.Windows.Forms.ToolStripLabel();
            this.gateFunctionLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gateShapeGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.notchTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.notchTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.advancedSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.advancedSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Gate Function";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gateFunctionLabel,
            this.gateFunctionLabelSeparator,
            this.offSelection,
            this.offSelectionSeparator,
            this.displaySelection,
            this.displaySelectionSeparator,
            this.onSelection,
            this.onSelectionSeparator,
            this.gateFunctionGrpSeparator,
            this.gateShapeLabel,
            this.gateShapeLabelSeparator,
            this.minimumSelection,
            this.minimumSelectionSeparator,
            this.nominalSelection,
            this.nominalSelectionSeparator,
            this.wideSelection,
            this.wideSelectionSeparator,
            this.maximumSelection,
            this.maximumSelectionSeparator,
            this.advancedSelection,
            this.advancedSelectionSeparator,
            this.gateShapeGrpSeparator,
            this.notchTO,
            this.notchTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 673);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // offSelection
            // 
            this.offSelection.ActiveItem = false;
            this.offSelection.AutoSize = false;
            this.offSelection.HasAssociatedTable = false;
            this.offSelection.IsRadio = true;
            this.offSelection.Name = "offSelection";
            this.offSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.offSelection.ParamLabel = "Off";
            this.offSelection.RadioGroupName = "gateFunctionGrp";
            this.offSelection.RadioSelected = true;
            this.offSelection.Rollover = false;
            this.offSelection.ShowChecked = false;
            this.offSelection.ShowHasSubMenu = false;
            this.offSelection.Size = new System.Drawing.Size(198, 58);
            this.offSelection.SubMenuName = null;
            this.offSelection.TableName = null;
            this.offSelection.Text = "Off";
            this.offSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // offSelectionSeparator
            // 
            this.offSelectionSeparator.Name = "offSelectionSeparator";
            this.offSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displaySelection
            // 
            this.displaySelection.ActiveItem = false;
            this.displaySelection.AutoSize = false;
            this.displaySelection.HasAssociatedTable = false;
            this.displaySelection.IsRadio = true;
            this.displaySelection.Name = "displaySelection";
            this.displaySelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displaySelection.ParamLabel = "Display";
            this.displaySelection.RadioGroupName = "gateFunctionGrp";
            this.displaySelection.RadioSelected = false;
            this.displaySelection.Rollover = false;
            this.displaySelection.ShowChecked = false;
            this.displaySelection.ShowHasSubMenu = false;
            this.displaySelection.Size = new System.Drawing.Size(198, 58);
            this.displaySelection.SubMenuName = null;
            this.displaySelection.TableName = null;
            this.displaySelection.Text = "Display";
            this.displaySelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // displaySelectionSeparator
            // 
            this.displaySelectionSeparator.Name = "displaySelectionSeparator";
            this.displaySelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // onSelection
            // 
            this.onSelection.ActiveItem = false;
            this.onSelection.AutoSize = false;
            this.onSelection.HasAssociatedTable = false;
            this.onSelection.IsRadio = true;
            this.onSelection.Name = "onSelection";
            this.onSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onSelection.ParamLabel = "On";
            this.onSelection.RadioGroupName = "gateFunctionGrp";
            this.onSelection.RadioSelected = false;
            this.onSelection.Rollover = false;
            this.onSelection.ShowChecked = false;
            this.onSelection.ShowHasSubMenu = false;
            this.onSelection.Size = new System.Drawing.Size(198, 58);
            this.onSelection.SubMenuName = null;
            this.onSelection.TableName = null;
            this.onSelection.Text = "On";
            this.onSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // onSelectionSeparator
            // 
            this.onSelectionSeparator.Name = "onSelectionSeparator";
            this.onSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // gateFunctionGrpSeparator
            // 
            this.gateFunctionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.gateFunctionGrpSeparator.Name = "gateFunctionGrpSeparator";
            this.gateFunctionGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // gateShapeLabel
            // 
            this.gateShapeLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gateShapeLabel.ForeColor = System.Drawing.Color.Blue;
            this.gateShapeLabel.Name = "gateShapeLabel";
            this.gateShapeLabel.Size = new System.Drawing.Size(179, 19);
            this.gateShapeLabel.Text = "----Gate Shape ----";
            // 
            // gateShapeLabelSeparator
            // 
            this.gateShapeLabelSeparator.Name = "gateShapeLabelSeparator";
            this.gateShapeLabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // minimumSelection
            // 
            this.minimumSelection.ActiveItem = false;
            this.minimumSelection.AutoSize = false;
            this.minimumSelection.HasAssociatedTable = false;
            this.minimumSelection.IsRadio = true;
            this.minimumSelection.Name = "minimumSelection";
            this.minimumSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.minimumSelection.ParamLabel = "Minimum";
            this.minimumSelection.RadioGroupName = "gateShapeGrp";
            this.minimumSelection.RadioSelected = false;
            this.minimumSelection.Rollover = false;
            this.minimumSelection.ShowChecked = false;
            this.minimumSelection.ShowHasSubMenu = false;
            this.minimumSelection.Size = new System.Drawing.Size(198, 58);
            this.minimumSelection.SubMenuName = null;
            this.minimumSelection.TableName = null;
            this.minimumSelection.Text = "Minimum";
            this.minimumSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // minimumSelectionSeparator
            // 
            this.minimumSelectionSeparator.Name = "minimumSelectionSeparator";
            this.minimumSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // nominalSelection
            // 
            this.nominalSelection.ActiveItem = false;
            this.nominalSelection.AutoSize = false;
            this.nominalSelection.HasAssociatedTable = false;
            this.nominalSelection.IsRadio = true;
            this.nominalSelection.Name = "nominalSelection";
            this.nominalSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nominalSelection.ParamLabel = "Nominal";
            this.nominalSelection.RadioGroupName = "gateShapeGrp";
            this.nominalSelection.RadioSelected = true;
            this.nominalSelection.Rollover = false;
            this.nominalSelection.ShowChecked = false;
            this.nominalSelection.ShowHasSubMenu = false;
            this.nominalSelection.Size = new System.Drawing.Size(198, 58);
            this.nominalSelection.SubMenuName = null;
            this.nominalSelection.TableName = null;
            this.nominalSelection.Text = "Nominal";
            this.nominalSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // wideSelection
            // 
            this.wideSelection.ActiveItem = false;
            this.wideSelection.AutoSize = false;
            this.wideSelection.HasAssociatedTable = false;
            this.wideSelection.IsRadio = true;
            this.wideSelection.Name = "wideSelection";
            this.wideSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wideSelection.ParamLabel = "Wide";
            this.wideSelection.RadioGroupName = "gateShapeGrp";
            this.wideSelection.RadioSelected = false;
            this.wideSelection.Rollover = false;
            this.wideSelection.ShowChecked = false;
            this.wideSelection.ShowHasSubMenu = false;
            this.wideSelection.Size = new System.Drawing.Size(198, 58);
            this.wideSelection.SubMenuName = null;
            this.wideSelection.TableName = null;
            this.wideSelection.Text = "Wide";
            this.wideSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // nominalSelectionSeparator
            // 
            this.nominalSelectionSeparator.Name = "nominalSelectionSeparator";
            this.nominalSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // wideSelectionSeparator
            // 
            this.wideSelectionSeparator.Name = "wideSelectionSeparator";
            this.wideSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // maximumSelection
            // 
            this.maximumSelection.ActiveItem = false;
            this.maximumSelection.AutoSize = false;
            this.maximumSelection.HasAssociatedTable = false;
            this.maximumSelection.IsRadio = true;
            this.maximumSelection.Name = "maximumSelection";
            this.maximumSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maximumSelection.ParamLabel = "Maximum";
            this.maximumSelection.RadioGroupName = "gateShapeGrp";
            this.maximumSelection.RadioSelected = false;
            this.maximumSelection.Rollover = false;
            this.maximumSelection.ShowChecked = false;
            this.maximumSelection.ShowHasSubMenu = false;
            this.maximumSelection.Size = new System.Drawing.Size(198, 58);
            this.maximumSelection.SubMenuName = null;
            this.maximumSelection.TableName = null;
            this.maximumSelection.Text = "Maximum";
            this.maximumSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maximumSelectionSeparator
            // 
            this.maximumSelectionSeparator.Name = "maximumSelectionSeparator";
            this.maximumSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // gateFunctionLabel
            // 
            this.gateFunctionLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gateFunctionLabel.ForeColor = System.Drawing.Color.Blue;
            this.gateFunctionLabel.Name = "gateFunctionLabel";
            this.gateFunctionLabel.Size = new System.Drawing.Size(179, 19);
            this.gateFunctionLabel.Text = "----Function----";
            // 
            // gateFunctionLabelSeparator
            // 
            this.gateFunctionLabelSeparator.Name = "gateFunctionLabelSeparator";
            this.gateFunctionLabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // gateShapeGrpSeparator
            // 
            this.gateShapeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.gateShapeGrpSeparator.Name = "gateShapeGrpSeparator";
            this.gateShapeGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // notchTO
            // 
            this.notchTO.ActiveItem = false;
            this.notchTO.AutoSize = false;
            this.notchTO.HasAssociatedTable = false;
            this.notchTO.Name = "notchTO";
            this.notchTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.notchTO.ParamLabel = "Notch";
            this.notchTO.RadioGroupName = null;
            this.notchTO.RadioSelected = false;
            this.notchTO.Rollover = false;
            this.notchTO.ShowChecked = false;
            this.notchTO.ShowHasSubMenu = false;
            this.notchTO.Size = new System.Drawing.Size(198, 58);
            this.notchTO.SubMenuName = null;
            this.notchTO.TableName = null;
            this.notchTO.Text = "Notch";
            this.notchTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.notchTO.ToggleSel1 = "OFF";
            this.notchTO.ToggleSel2 = "ON";
            this.notchTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.notchTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.notchTO.Click += new System.EventHandler(this.notchTO_Click);
            // 
            // notchTOSeparator
            // 
            this.notchTOSeparator.Name = "notchTOSeparator";
            this.notchTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // advancedSelection
            // 
            this.advancedSelection.ActiveItem = false;
            this.advancedSelection.AutoSize = false;
            this.advancedSelection.HasAssociatedTable = false;
            this.advancedSelection.IsRadio = true;
            this.advancedSelection.Name = "advancedSelection";
            this.advancedSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.advancedSelection.ParamLabel = "Advanced Selection";
            this.advancedSelection.RadioGroupName = "gateShapeGrp";
            this.advancedSelection.RadioSelected = false;
            this.advancedSelection.Rollover = false;
            this.advancedSelection.Selection = "Kaiser-Bessel";
            this.advancedSelection.ShowChecked = false;
            this.advancedSelection.ShowHasSubMenu = false;
            this.advancedSelection.ShowRadio = true;
            this.advancedSelection.Size = new System.Drawing.Size(198, 58);
            this.advancedSelection.SubMenuName = null;
            this.advancedSelection.TableName = null;
            this.advancedSelection.Text = "Advanced Selection";
            this.advancedSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // advancedSelectionSeparator
            // 
            this.advancedSelectionSeparator.Name = "advancedSelectionSeparator";
            this.advancedSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // TDGateFunctionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDGateFunctionMenu";
            this.Name = "TDGateFunctionMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Gate Function";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each field's name matches the Name string set for it in InitializeComponent, which is
        /// what HandleSubClick compares against.
        /// </summary>
        private SubRMenuItem offSelection;
        private ToolStripSeparator offSelectionSeparator;
        private SubRMenuItem displaySelection;
        private ToolStripSeparator displaySelectionSeparator;
        private SubRMenuItem onSelection;
        private ToolStripSeparator onSelectionSeparator;
        private GroupSeparator gateFunctionGrpSeparator;
        private ToolStripLabel gateFunctionLabel;
        private ToolStripLabel gateShapeLabel;
        private ToolStripSeparator gateShapeLabelSeparator;
        private SubRMenuItem minimumSelection;
        private ToolStripSeparator minimumSelectionSeparator;
        private SubRMenuItem nominalSelection;
        private ToolStripSeparator nominalSelectionSeparator;
        private SubRMenuItem wideSelection;
        private ToolStripSeparator wideSelectionSeparator;
        private SubRMenuItem maximumSelection;
        private ToolStripSeparator maximumSelectionSeparator;
        private ToolStripSeparator gateFunctionLabelSeparator;
        private GroupSeparator gateShapeGrpSeparator;
        private ToggleRMenuItem notchTO;
        private ToolStripSeparator notchTOSeparator;
        /// <summary>
        /// Shares the gateShapeGrp radio group with the four fixed shapes, and its Selection text
        /// shows which advanced shape is in use.
        /// </summary>
        private SelectionRMenuItem advancedSelection;
        private ToolStripSeparator advancedSelectionSeparator;

    }
}
