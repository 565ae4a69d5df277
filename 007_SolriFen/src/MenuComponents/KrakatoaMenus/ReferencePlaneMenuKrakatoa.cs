/*
 * Drives a reference-plane side menu: it mirrors the per-port distance, time, phase offset and
 * loss of CurrentApp.ReferencePlane into numeric menu items and writes user edits back to the port
 * held in portNum. SubscribeEvents(true) hooks six model change events and then calls
 * updateLocalVariables, which pulls line type, dielectric and active port from the model. After
 * that, model events keep the menu in step, and port-related events are ignored unless they name
 * the port shown. Edit handlers set SendCommit in a finally block even when the write throws. A
 * port is picked either with a two-way toggle or, when an external test set is configured, with a
 * dialog offering four ports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;
using System.Management.Instrumentation;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class ReferencePlaneMenuKrakatoa : BaseMenuControl
    {
        public ReferencePlaneMenuKrakatoa()
        {
            // The dielectric and line-type items with their separators, plus the four-port
            // selector, start hidden. Only the Load handler can make portSelectionSub visible
            // again, and nothing in this class shows the dielectric or line-type items.
            InitializeComponent();
            this.dielectricSub.Visible = false;
            this.dielectricSubSeparator.Visible = false;
            this.lineTypeSelection.Visible = false;
            this.lineTypeSelectionSeparator.Visible = false;
            this.portSelectionSub.Visible = false;
        }

        /// <summary>
        /// portSelectionTO and portSelectionSub are alternative port selectors; the Load handler
        /// decides which one is shown.
        /// </summary>
        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        private SubRMenuItem autoRefFunc;
        private ToolStripSeparator autoRefFuncSeparator;
        /// <summary>
        /// Numeric editors for the current port; InitializeComponent wires their
        /// NumericValueChanged events to the handlers that write back to the model.
        /// </summary>
        private NumericRMenuItem distancePE;
        private ToolStripSeparator distancePESeparator;
        private NumericRMenuItem timePE;
        private ToolStripSeparator timePESeparator;
        private SelectionRMenuItem dielectricSub;
        private ToolStripSeparator dielectricSubSeparator;
        private NumericRMenuItem lossPE;
        private ToolStripSeparator lossPESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private ToolStripSeparator phaseOffsetPESeparator;
        private SelectionRMenuItem lineTypeSelection;
        private ToolStripSeparator lineTypeSelectionSeparator;
        private GroupSeparator systemRelatedGrpSeparator;
        private SelectionRMenuItem portSelectionSub;

       
        private void ReferencePlaneMenuKrakatoa_Load(object sender, EventArgs e)
        {
            // With an external ports test set, the four-port dialog item replaces the two-way
            // toggle; otherwise the toggle is shown. For example, with the test set on,
            // portSelectionSub is visible and portSelectionTO is hidden.
            bool needPortSelectionSub = SystemControl.Configuration.IsExternalPortsTestSetOn;
            portSelectionSub.Visible = needPortSelectionSub;
            portSelectionTO.Visible = !needPortSelectionSub;

            // On a PNAX system the four-port item is hidden in every case and the toggle is
            // disabled. So when the test set is also on, neither port selector is visible.
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.PNAX)
            {
                portSelectionSub.Visible = false;
                portSelectionTO.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the distance and time editors for the given port. Both are filled from the
        /// port's Time value, and UpdateTextBox then refreshes the displayed text.
        /// </summary>
        private void updateTimeDistance(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            distancePE.DNumericVal = RefPlane.ReferencePortCollection[port].Time;
            timePE.DNumericVal = RefPlane.ReferencePortCollection[port].Time;
            UpdateTextBox();
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
        /// <summary>
        /// Setting a different port first moves the selectors through ToggleSelectedPort. The
        /// stored port and the per-port editor values are reloaded on every set, even when the
        /// value is unchanged, so assigning the same port acts as a refresh.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
            set 
            {
                if (portNum != value)
                {
                    ToggleSelectedPort(value);              
                }
                portNum = value;
                updatePortLocalVariables(portNum);
            }
        }

        /// <summary>
        /// Mirrors a port into the selectors. The toggle has only two states, so Port3 and Port4
        /// update just portSelectionSub and leave the toggle on its previous choice; any other enum
        /// value changes nothing.
        /// </summary>
        private void ToggleSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum ePortNumberEnum)
        {
            switch (ePortNumberEnum)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1:
                    portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    portSelectionSub.Selection = "Port 1";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2:
                    portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    portSelectionSub.Selection = "Port 2";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3:
                    portSelectionSub.Selection = "Port 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4:
                    portSelectionSub.Selection = "Port 4";
                    break;
            }
        }

        /// <summary>
        /// Copies the port's time/distance, phase offset and loss into the editors; each property
        /// setter also calls UpdateTextBox.
        /// </summary>
        internal void updatePortLocalVariables(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            updateTimeDistance(port);
            PhaseOffset = RefPlane.ReferencePortCollection[port].PhaseOffset;
            LossValue = RefPlane.ReferencePortCollection[port].Loss;
        }

        /// <summary>
        /// Pulls the whole model state in this order: line type (which may hide the time editor),
        /// dielectric, then the active port, whose setter loads that port's values.
        /// </summary>
        protected override void updateLocalVariables()
        {
            MediaType = RefPlane.LineType;
            DielectricType = RefPlane.DielectricType;
            PortNum = RefPlane.ReferencePortCollection.ActiveReferencePort;

            updatePortLocalVariables(portNum);
            base.updateLocalVariables();
        }

        private AC_MiddleTierPublic.MTEnum.LineType mediaType = AC_MiddleTierPublic.MTEnum.LineType.Coaxial;

        /// <summary>
        /// Setting the line type writes the enum name into the line-type item and switches the time
        /// editor. Waveguide or LPGI hides the editor and its separator; any other type shows both.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LineType MediaType 
        {
            get { return mediaType; } 
            set 
            { 
                mediaType = value;
                lineTypeSelection.Selection = mediaType.ToString();
                if (mediaType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide || mediaType == AC_MiddleTierPublic.MTEnum.LineType.LPGI)
                {
                    timePE.Visible = false;
                    timePESeparator.Visible = false;
                }
                else
                {
                    timePE.Visible = true;
                    timePESeparator.Visible = true;
                }
            }
        }
        private double lossValue = 0;
        /// <summary>
        /// Keeps the field and the loss editor in step and redraws the text; PhaseOffset below
        /// follows the same pattern.
        /// </summary>
        private double LossValue
        {
            get { return lossValue; }
            set { lossValue = value; lossPE.DNumericVal = value; UpdateTextBox(); }
        }
        private float phaseOffset = 0;
        private float PhaseOffset 
        {
            get { return phaseOffset; }
            set { phaseOffset = value; phaseOffsetPE.DNumericVal = value; UpdateTextBox(); }
        }
        private AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon;
        
        /// <summary>
        /// For CustomDielectric the dielectric item shows RefPlane.DielectricVal converted with
        /// ToString instead of the enum name; every other dielectric shows its enum name.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum DielectricType 
        {
            get { return dielectricType; }
            set 
            { 
                dielectricType = value;
                if (dielectricType != AC_MiddleTierPublic.MTEnum.DielectricEnum.CustomDielectric)
                    dielectricSub.Selection = dielectricType.ToString();
                else
                    dielectricSub.Selection = RefPlane.DielectricVal.ToString();
            }
        }

        /// <summary>
        /// Read through CurrentApp on every access and never cached, so each use sees whatever
        /// reference plane CurrentApp holds at that moment.
        /// </summary>
        internal AC_MiddleTierPublic.PostProcessing.IReferencePlane RefPlane 
        {
            get { return CurrentApp.ReferencePlane; } 
        }

        /// <summary>
        /// Subscribing attaches all six model handlers and then syncs through updateLocalVariables,
        /// so values changed while the menu was unsubscribed are picked up. Unsubscribing with
        /// freshly built delegates still removes the handlers, because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
               RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent +=new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);
                RefPlane.DielectricChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);
                RefPlane.DistanceTimeChangeEvent +=new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);
                RefPlane.PhaseOffsetChangeEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);
                RefPlane.LossChangeEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);
                RefPlane.LineTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);
                RefPlane.DielectricChangeEvent -= RefPlane_DielectricChangeEvent;
                RefPlane.DistanceTimeChangeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);
                RefPlane.PhaseOffsetChangeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);
                RefPlane.LossChangeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);
                RefPlane.LineTypeChangeEvent -=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
            }
        }

        /// <summary>
        /// Follows the model's active port; the PortNum setter updates the selectors and reloads
        /// that port's values.
        /// </summary>
        void ReferencePortCollection_IsActiveReferencePortChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PortNumberEnum> e)
        {
            PortNum = e.Arg1;
        }

        void RefPlane_LineTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType> e)
        {
            MediaType = e.ParamValue;
        }

        /// <summary>
        /// Drops port-related events for ports other than the one shown. For example, a loss change
        /// on Port2 while PortNum is Port1 leaves the loss editor untouched.
        /// </summary>
        void RefPlane_LossChangeEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == this.PortNum)
            {
                LossValue = e.ParamValue;
            }
        }

        void RefPlane_PhaseOffsetChangeEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<float> e)
        {
            if (e.PortNumber == this.PortNum)
            {
                PhaseOffset = e.ParamValue;
            }
        }

        /// <summary>
        /// Instead of using e.ParamValue, rereads the port from the model, so both the distance and
        /// time editors are refreshed from one source.
        /// </summary>
        void RefPlane_DistanceTimeChangeEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == this.PortNum)
            {
                updateTimeDistance(PortNum);
            }
        }

        /// <summary>
        /// Converts a distance to a time with UnitConversion.ConvertDistanceToTimeMKS, using the
        /// dielectric value of the current reference plane.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            double tempVal = val;
            tempVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            return tempVal;
        }

        void RefPlane_DielectricChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.DielectricEnum> e)
        {
            DielectricType = e.ParamValue;
        }

        /// <summary>
        /// Writes an edited loss to the port in portNum. The cast to NumericItemEvent throws if
        /// another args type arrives. Any exception is printed to the console and swallowed, and
        /// SendCommit is set in finally whether or not the write succeeded.
        /// </summary>
        private void lossPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Loss = args.DNumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Same pattern as the loss handler, but writes the Time of the current port.
        /// </summary>
        private void timePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                this.RefPlane.ReferencePortCollection[portNum].Time = args.DNumericVal;
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Same pattern as the loss handler, but writes the Distance of the current port.
        /// </summary>
        private void distancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                this.RefPlane.ReferencePortCollection[portNum].Distance = args.DNumericVal;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Selection1 maps to Port1, and every other toggle value maps to Port2. Only the model's
        /// ActiveReferencePort is set here; the menu's PortNum is changed by the active-port change
        /// handler.
        /// </summary>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            if (selection == GUIEnum.ToggleSel.Selection1)
                RefPlane.ReferencePortCollection.ActiveReferencePort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
            else
                RefPlane.ReferencePortCollection.ActiveReferencePort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
        }

        /// <summary>
        /// Unlike the other editors, this reads the decimal NumericVal and narrows it to float,
        /// matching the float PhaseOffset on the port. Errors and SendCommit are handled as in the
        /// loss handler.
        /// </summary>
        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent args = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].PhaseOffset = (float)(float)args.NumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Runs the automatic function on the current port. Failures go to the event log, and
        /// SendCommit is not set here.
        /// </summary>
        private void autoRefFunc_Click(object sender, EventArgs e)
        {
            try
            {
                RefPlane.ReferencePortCollection[portNum].AutoFunc();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to perform autoreference.", ex);
            }
        }

        /// <summary>
        /// Opens the dialog registered under the name ReferencePlaneDlg; errors are logged rather
        /// than rethrown.
        /// </summary>
        private void lineTypeSelection_Click(object sender, EventArgs e)
        {
            try
            {
                TableDialogController.ChangeDialog("ReferencePlaneDlg");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to display reference plane dialog.", ex);
            }
        }

        /// <summary>
        /// Opens a four-port picker preselected with the current port. Its PortSelected becomes the
        /// active port whatever DialogResult ShowDialog returns.
        /// </summary>
        private void portSelectionSub_Click(object sender, EventArgs e)
        {            
            DialogResult result = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg dlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg(portNum);
            result = dlg.ShowDialog();
            RefPlane.ReferencePortCollection.ActiveReferencePort = dlg.PortSelected;
        }      
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base call always
            // runs so the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoRefFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoRefFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.distancePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.distancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.timePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dielectricSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dielectricSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lossPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lossPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.lineTypeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.systemRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portSelectionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reference Plane";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.autoRefFunc,
            this.autoRefFuncSeparator,
            this.distancePE,
            this.distancePESeparator,
            this.timePE,
            this.timePESeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.lossPE,
            this.lossPESeparator,
            this.systemRelatedGrpSeparator,
            this.dielectricSub,
            this.dielectricSubSeparator,
            this.lineTypeSelection,
            this.lineTypeSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 605);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Select Port";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.ShowRadio = true;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Select Port";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.ToolTipText = "Select the port.";
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // autoRefFunc
            // 
            this.autoRefFunc.ActiveItem = false;
            this.autoRefFunc.AutoSize = false;
            this.autoRefFunc.HasAssociatedTable = false;
            this.autoRefFunc.Name = "autoRefFunc";
            this.autoRefFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoRefFunc.ParamLabel = "Auto";
            this.autoRefFunc.RadioGroupName = null;
            this.autoRefFunc.RadioSelected = false;
            this.autoRefFunc.Rollover = false;
            this.autoRefFunc.ShowChecked = false;
            this.autoRefFunc.ShowHasSubMenu = false;
            this.autoRefFunc.ShowRadio = true;
            this.autoRefFunc.Size = new System.Drawing.Size(198, 58);
            this.autoRefFunc.SubMenuName = null;
            this.autoRefFunc.TableName = null;
            this.autoRefFunc.Text = "Auto";
            this.autoRefFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoRefFunc.Click += new System.EventHandler(this.autoRefFunc_Click);
            // 
            // autoRefFuncSeparator
            // 
            this.autoRefFuncSeparator.Name = "autoRefFuncSeparator";
            this.autoRefFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // distancePE
            // 
            this.distancePE.ActiveItem = false;
            this.distancePE.AutoSize = false;
            this.distancePE.DecimalPlaces = 4;
            this.distancePE.DecimalPlacesStr = "N4";
            this.distancePE.DielectricVal = 1.000649D;
            this.distancePE.DNumericVal = 0D;
            this.distancePE.HasAssociatedTable = false;
            this.distancePE.LabelTrailingString = "";
            this.distancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.distancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.distancePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.distancePE.Name = "distancePE";
            this.distancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.distancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.distancePE.ParamLabel = "Distance";
            this.distancePE.ParamLabelVal = "";
            this.distancePE.PreceedingString = "";
            this.distancePE.RadioGroupName = null;
            this.distancePE.RadioSelected = false;
            this.distancePE.Rollover = false;
            this.distancePE.ShowChecked = false;
            this.distancePE.ShowHasSubMenu = false;
            this.distancePE.ShowRadio = true;
            this.distancePE.Size = new System.Drawing.Size(198, 58);
            this.distancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.distancePE.SubMenuName = null;
            this.distancePE.TableName = null;
            this.distancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mm;
            this.distancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Distance;
            this.distancePE.Text = "Distance";
            this.distancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.distancePE.TrailingString = "";
            this.distancePE.NumericValueChanged += new System.EventHandler(this.distancePE_NumericValueChanged);
            // 
            // distancePESeparator
            // 
            this.distancePESeparator.Name = "distancePESeparator";
            this.distancePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timePE
            // 
            this.timePE.ActiveItem = false;
            this.timePE.AutoSize = false;
            this.timePE.DecimalPlaces = 4;
            this.timePE.DecimalPlacesStr = "N4";
            this.timePE.DielectricVal = 1.000649D;
            this.timePE.DNumericVal = 0D;
            this.timePE.HasAssociatedTable = false;
            this.timePE.LabelTrailingString = "";
            this.timePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.timePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.timePE.Name = "timePE";
            this.timePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.timePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timePE.ParamLabel = "Time";
            this.timePE.ParamLabelVal = "";
            this.timePE.PreceedingString = "";
            this.timePE.RadioGroupName = null;
            this.timePE.RadioSelected = false;
            this.timePE.Rollover = false;
            this.timePE.ShowChecked = false;
            this.timePE.ShowHasSubMenu = false;
            this.timePE.ShowRadio = true;
            this.timePE.Size = new System.Drawing.Size(198, 58);
            this.timePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timePE.SubMenuName = null;
            this.timePE.TableName = null;
            this.timePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mm;
            this.timePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
            this.timePE.Text = "Time";
            this.timePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timePE.TrailingString = "";
            this.timePE.NumericValueChanged += new System.EventHandler(this.timePE_NumericValueChanged);
            // 
            // timePESeparator
            // 
            this.timePESeparator.Name = "timePESeparator";
            this.timePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dielectricSub
            // 
            this.dielectricSub.ActiveItem = false;
            this.dielectricSub.AutoSize = false;
            this.dielectricSub.HasAssociatedTable = false;
            this.dielectricSub.Name = "dielectricSub";
            this.dielectricSub.NeedRedraw = true;
            this.dielectricSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dielectricSub.ParamLabel = "Dielectric";
            this.dielectricSub.RadioGroupName = null;
            this.dielectricSub.RadioSelected = false;
            this.dielectricSub.Rollover = false;
            this.dielectricSub.Selection = "Air";
            this.dielectricSub.ShowChecked = false;
            this.dielectricSub.ShowHasSubMenu = true;
            this.dielectricSub.ShowRadio = true;
            this.dielectricSub.Size = new System.Drawing.Size(198, 58);
            this.dielectricSub.SubMenuName = "RefPlaneDielectricMenu";
            this.dielectricSub.TableName = null;
            this.dielectricSub.Text = "Dielectric";
            this.dielectricSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dielectricSubSeparator
            // 
            this.dielectricSubSeparator.Name = "dielectricSubSeparator";
            this.dielectricSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lossPE
            // 
            this.lossPE.ActiveItem = false;
            this.lossPE.AutoSize = false;
            this.lossPE.DecimalPlaces = 2;
            this.lossPE.DecimalPlacesStr = "N2";
            this.lossPE.DielectricVal = 1.000649D;
            this.lossPE.DNumericVal = 0D;
            this.lossPE.HasAssociatedTable = false;
            this.lossPE.LabelTrailingString = "";
            this.lossPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lossPE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lossPE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.lossPE.Name = "lossPE";
            this.lossPE.NeedRedraw = true;
            this.lossPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lossPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lossPE.ParamLabel = "Loss";
            this.lossPE.ParamLabelVal = "";
            this.lossPE.PreceedingString = "";
            this.lossPE.RadioGroupName = null;
            this.lossPE.RadioSelected = false;
            this.lossPE.Rollover = false;
            this.lossPE.ShowChecked = false;
            this.lossPE.ShowHasSubMenu = false;
            this.lossPE.ShowRadio = true;
            this.lossPE.Size = new System.Drawing.Size(198, 58);
            this.lossPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lossPE.SubMenuName = null;
            this.lossPE.TableName = null;
            this.lossPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mm;
            this.lossPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Loss;
            this.lossPE.Text = "Loss";
            this.lossPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lossPE.TrailingString = "";
            this.lossPE.NumericValueChanged += new System.EventHandler(this.lossPE_NumericValueChanged);
            // 
            // lossPESeparator
            // 
            this.lossPESeparator.Name = "lossPESeparator";
            this.lossPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            this.phaseOffsetPE.AutoSize = false;
            this.phaseOffsetPE.DecimalPlaces = 3;
            this.phaseOffsetPE.DecimalPlacesStr = "N3";
            this.phaseOffsetPE.DielectricVal = 1.000649D;
            this.phaseOffsetPE.DNumericVal = 0D;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Phase Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mm;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.PhaseOffset;
            this.phaseOffsetPE.Text = "Phase Offset";
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            this.phaseOffsetPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineTypeSelection
            // 
            this.lineTypeSelection.ActiveItem = false;
            this.lineTypeSelection.AutoSize = false;
            this.lineTypeSelection.HasAssociatedTable = false;
            this.lineTypeSelection.Name = "lineTypeSelection";
            this.lineTypeSelection.NeedRedraw = true;
            this.lineTypeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSelection.ParamLabel = "Line Type";
            this.lineTypeSelection.RadioGroupName = null;
            this.lineTypeSelection.RadioSelected = false;
            this.lineTypeSelection.Rollover = false;
            this.lineTypeSelection.Selection = "Coaxial";
            this.lineTypeSelection.ShowChecked = false;
            this.lineTypeSelection.ShowHasSubMenu = true;
            this.lineTypeSelection.ShowRadio = true;
            this.lineTypeSelection.Size = new System.Drawing.Size(198, 58);
            this.lineTypeSelection.SubMenuName = null;
            this.lineTypeSelection.TableName = null;
            this.lineTypeSelection.Text = "Line Type";
            this.lineTypeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lineTypeSelection.Click += new System.EventHandler(this.lineTypeSelection_Click);
            // 
            // lineTypeSelectionSeparator
            // 
            this.lineTypeSelectionSeparator.Name = "lineTypeSelectionSeparator";
            this.lineTypeSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // systemRelatedGrpSeparator
            // 
            this.systemRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.systemRelatedGrpSeparator.Name = "systemRelatedGrpSeparator";
            this.systemRelatedGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelectionSub
            // 
            this.portSelectionSub.ActiveItem = false;
            this.portSelectionSub.AutoSize = false;
            this.portSelectionSub.HasAssociatedTable = false;
            this.portSelectionSub.Name = "portSelectionSub";
            this.portSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionSub.ParamLabel = "Select Port";
            this.portSelectionSub.RadioGroupName = null;
            this.portSelectionSub.RadioSelected = false;
            this.portSelectionSub.Rollover = false;
            this.portSelectionSub.Selection = "Port 1";
            this.portSelectionSub.ShowChecked = false;
            this.portSelectionSub.ShowHasSubMenu = false;
            this.portSelectionSub.ShowRadio = true;
            this.portSelectionSub.Size = new System.Drawing.Size(198, 58);
            this.portSelectionSub.SubMenuName = null;
            this.portSelectionSub.TableName = null;
            this.portSelectionSub.Text = "Select Port";
            this.portSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
            // 
            // ReferencePlaneMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ReferencePlaneMenuKrakatoa";
            this.Name = "ReferencePlaneMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Reference Plane";
            this.Load += new System.EventHandler(this.ReferencePlaneMenuKrakatoa_Load);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
