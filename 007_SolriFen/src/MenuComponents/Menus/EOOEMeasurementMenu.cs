/*
 * A menu control that turns optical measurements on or off, sets the amplitude definition used for
 * O/O measurements, and opens one of three measurement dialogs. Clicks on the two toggles write to
 * the OpticalMeasurements object taken from TrApp. That object's change events come back through
 * the OpticalFlag and OOAmplitudeDefinition properties, whose setters move the toggles to match.
 * SubscribeEvents(true) attaches both handlers and then refreshes the displayed state, while
 * SubscribeEvents(false) detaches them. Each dialog button opens a four-port or a two-port dialog
 * depending on whether the external ports test set is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_DisplayControl;
using BrireZo;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus {
    public class EOOEMeasurementMenu : BaseMenuControl {
        // track EOOEOOAmplitudeDefinition
        private AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition ooAmplitudeDefinition;

        private SubRMenuItem EOSelection;
        private ToolStripSeparator EOSelectionSeparator;
        private SubRMenuItem OESelection;
        private ToolStripSeparator OESelectionSeparator;
        private ToggleRMenuItem OpticalTO;
        private ToolStripSeparator OpticalTOSeparator;
        private SubRMenuItem OOSelection;
        private ToolStripSeparator OOSelectionSeparator;
        private ToggleRMenuItem OOAmplitudeTO;

        /// <summary>
        /// The setter maps true to Selection1 (labelled ON) and false to Selection2 (OFF); it
        /// changes only the displayed toggle and does not write to OpticalMeasurements.
        /// </summary>
        private bool OpticalFlag {
            get {
                return opticalFlag;
            }
            set {
                opticalFlag = value;
                if (value)
                    OpticalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                else
                    OpticalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            }
        }
        private bool opticalFlag = false;

        private System.ComponentModel.IContainer components = null;

        public EOOEMeasurementMenu()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            Title = "Optical Meas.";
            // Runs after InitializeComponent, so it replaces the designer's title and the toggle's
            // "O/E-E/O-O/O" label.
            OpticalTO.ParamLabel = "Optical Measurements";
        }

        /// <summary>
        /// Read from TrApp on every access, so subscribing and unsubscribing act on whatever object
        /// TrApp holds at that moment.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IOpticalMeasurements OpticalMeasurements {
            get {
                return TrApp.OpticalMeasurements;
            }
        }

        #region BMW Virtual Methods
        protected override void updateLocalVariables()
        {
            // The on/off state is read first because UpdateOOAmplitudeDefinition uses IsOn to
            // decide whether the amplitude toggle is enabled.
            OpticalFlag = OpticalMeasurements.IsOn;
            UpdateOOAmplitudeDefinition();
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                OpticalMeasurements.IsOnChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(OpticalMeasurements_IsOnChangeEvent);
                OpticalMeasurements.OOAmplitudeDefinitionChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition>>(OpticalMeasurements_OOAmplitudeDefinitionChangeEvent);
                // Refreshes right after attaching the handlers so the menu shows the current state
                // even if no change event ever arrives.
                updateLocalVariables();
            }
            else
            {
                // A new delegate still removes the handler, because delegates to the same method
                // on the same instance compare equal.
                OpticalMeasurements.IsOnChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(OpticalMeasurements_IsOnChangeEvent);
                OpticalMeasurements.OOAmplitudeDefinitionChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition>>(OpticalMeasurements_OOAmplitudeDefinitionChangeEvent);
            }
        }

        void OpticalMeasurements_IsOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            OpticalFlag = e.ParamValue;
            // The amplitude toggle's enabled state depends on IsOn, so it is recomputed on every
            // on/off change.
            UpdateOOAmplitudeDefinition();
        }

        void EOSelection_Click(object sender, EventArgs e)
        {
            // For example, with the test set on this opens FourPortEOMeasurementDlg, and otherwise
            // TwoPortEOMeasurementDlg.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) {
                TableDialogController.ChangeDialog("FourPortEOMeasurementDlg");
            } else {
                TableDialogController.ChangeDialog("TwoPortEOMeasurementDlg");
            }
        }

        void OESelection_Click(object sender, EventArgs e)
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) {
                TableDialogController.ChangeDialog("FourPortOEMeasurementDlg");
            } else {
                TableDialogController.ChangeDialog("TwoPortOEMeasurementDlg");
            }
        }

        void OpticalTO_Click(object sender, EventArgs e)
        {
            // The item's value at click time is used: Selection1 turns measurements on, and any
            // other value turns them off.
            GUIEnum.ToggleSel toggleSel = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (toggleSel == SolriFen.GUIEnum.ToggleSel.Selection1)
                    OpticalMeasurements.IsOn = true;
                else
                    OpticalMeasurements.IsOn = false;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException exception2) {
                // Only this error code shows a message box; other VNAArgumentException codes end
                // here with neither a message nor a log entry.
                if (exception2.ErrorCode == ExceptionEnum.ECAL_COMBINATION_NOT_SUPPORTED) {
                    MessageBox.Show(this, exception2.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog(exception.Message);
            }
            finally
            {
                // Runs whether the assignment succeeded or threw, so SendCommit is set on every
                // click.
                SendCommit = true;
            }
        }

        private void UpdateOOAmplitudeDefinition() {
            bool opticalTouchstone = false;

            // The toggle is enabled only when measurements are on and the optical calibration is
            // Touchstone; for example, measurements on with any other calibration type leaves it
            // disabled.
            if ((OpticalMeasurements.IsOn == true) &&
                (TrApp.RFCalibrator.OpticalCalStatus == AC_MiddleTierPublic.MTEnum.OpticalCalType.Touchstone)) {
                opticalTouchstone = true;
            }

            OOAmplitudeTO.Enabled = opticalTouchstone;
            // The displayed value is synced even while the toggle is disabled.
            OOAmplitudeDefinition = OpticalMeasurements.OOAmplitudeDefinition;
        }

        void OOAmplitudeTO_Click(object sender, EventArgs e) {
            GUIEnum.ToggleSel toggleSel = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;
            try {
                if (toggleSel == SolriFen.GUIEnum.ToggleSel.Selection1) {
                    // Selection1 matches the "Modulation" label, and Selection2 matches "Optical
                    // Power".
                    OpticalMeasurements.OOAmplitudeDefinition = AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition.Modulation;
                }
                else {
                    OpticalMeasurements.OOAmplitudeDefinition = AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition.OpticalPower;
                }
            }
            catch (Exception exception) {
                WriteErrorToEventLog(exception.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        // track the value of OOAmplitudeDefinition
        AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition OOAmplitudeDefinition {
            get {
                return ooAmplitudeDefinition;
            }
            set {
                ooAmplitudeDefinition = value;
                // Modulation selects Selection1, and every other value, OpticalPower included,
                // selects Selection2.
                if (value == AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition.Modulation) {
                    OOAmplitudeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
                else {
                    OOAmplitudeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        void OpticalMeasurements_OOAmplitudeDefinitionChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition> e) {
            // Only the displayed value changes; the enabled state stays as
            // UpdateOOAmplitudeDefinition last set it.
            OOAmplitudeDefinition = e.Arg1;
        }

        void OOSelection_Click(object sender, EventArgs e) {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) {
                TableDialogController.ChangeDialog("FourPortOOMeasurementDlg");
            } else {
                TableDialogController.ChangeDialog("TwoPortOOMeasurementDlg");
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The order of the AddRange call below sets the display order: the on/off toggle, then the
        /// E/O, O/E and O/O dialog buttons, and last the amplitude toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.EOSelection = new SubRMenuItem();
            this.EOSelectionSeparator = new ToolStripSeparator();
            this.OESelection = new SubRMenuItem();
            this.OESelectionSeparator = new ToolStripSeparator();
            this.OpticalTO = new ToggleRMenuItem();
            this.OpticalTOSeparator = new ToolStripSeparator();
            this.OOSelection = new SubRMenuItem();
            this.OOSelectionSeparator = new ToolStripSeparator();
            this.OOAmplitudeTO = new ToggleRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "O/E-E/O-O/O";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.OpticalTO,
                this.OpticalTOSeparator,
                this.EOSelection,
                this.EOSelectionSeparator,
                this.OESelection,
                this.OESelectionSeparator,
                this.OOSelection,
                this.OOSelectionSeparator,
                this.OOAmplitudeTO});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 331);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // EOSelection
            // 
            this.EOSelection.ActiveItem = false;
            this.EOSelection.AutoSize = false;
            this.EOSelection.DoubleClickEnabled = true;
            this.EOSelection.HasAssociatedTable = false;
            this.EOSelection.Name = "EOSelection";
            this.EOSelection.Overflow = ToolStripItemOverflow.Never;
            this.EOSelection.ParamLabel = "E/O Measurements";
            this.EOSelection.RadioGroupName = null;
            this.EOSelection.RadioSelected = false;
            this.EOSelection.Rollover = false;
            this.EOSelection.ShowChecked = false;
            this.EOSelection.ShowHasSubMenu = false;
            this.EOSelection.ShowRadio = true;
            this.EOSelection.Size = new System.Drawing.Size(198, 58);
            this.EOSelection.SubMenuName = null;
            this.EOSelection.TableName = null;
            this.EOSelection.Text = "E/O Measurements";
            this.EOSelection.TextDirection = ToolStripTextDirection.Horizontal;
            this.EOSelection.Click += new EventHandler(this.EOSelection_Click);
            // 
            // EOSelectionSeparator
            // 
            this.EOSelectionSeparator.Name = "EOSelectionSeparator";
            this.EOSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OESelection
            // 
            this.OESelection.ActiveItem = false;
            this.OESelection.AutoSize = false;
            this.OESelection.DoubleClickEnabled = true;
            this.OESelection.HasAssociatedTable = false;
            this.OESelection.Name = "OESelection";
            this.OESelection.Overflow = ToolStripItemOverflow.Never;
            this.OESelection.ParamLabel = "O/E Measurements";
            this.OESelection.RadioGroupName = null;
            this.OESelection.RadioSelected = false;
            this.OESelection.Rollover = false;
            this.OESelection.ShowChecked = false;
            this.OESelection.ShowHasSubMenu = false;
            this.OESelection.ShowRadio = true;
            this.OESelection.Size = new System.Drawing.Size(198, 58);
            this.OESelection.SubMenuName = null;
            this.OESelection.TableName = null;
            this.OESelection.Text = "O/E Measurements";
            this.OESelection.TextDirection = ToolStripTextDirection.Horizontal;
            this.OESelection.Click += new EventHandler(this.OESelection_Click);
            // 
            // OESelectionSeparator
            // 
            this.OESelectionSeparator.Name = "OESelectionSeparator";
            this.OESelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OpticalTO
            // 
            this.OpticalTO.ActiveItem = false;
            this.OpticalTO.AutoSize = false;
            this.OpticalTO.HasAssociatedTable = false;
            this.OpticalTO.Name = "OpticalTO";
            this.OpticalTO.Overflow = ToolStripItemOverflow.Never;
            this.OpticalTO.ParamLabel = "O/E-E/O-O/O";
            this.OpticalTO.RadioGroupName = null;
            this.OpticalTO.RadioSelected = false;
            this.OpticalTO.Rollover = false;
            this.OpticalTO.ShowChecked = false;
            this.OpticalTO.ShowHasSubMenu = false;
            this.OpticalTO.ShowRadio = true;
            this.OpticalTO.Size = new System.Drawing.Size(198, 58);
            this.OpticalTO.SubMenuName = null;
            this.OpticalTO.TableName = null;
            this.OpticalTO.Text = "O/E-E/O-O/O";
            this.OpticalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.OpticalTO.ToggleSel1 = "ON";
            this.OpticalTO.ToggleSel2 = "OFF";
            this.OpticalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.OpticalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.OpticalTO.Click += new EventHandler(this.OpticalTO_Click);
            // 
            // OpticalTOSeparator
            // 
            this.OpticalTOSeparator.Name = "OpticalTOSeparator";
            this.OpticalTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OOSelection
            // 
            this.OOSelection.ActiveItem = false;
            this.OOSelection.AutoSize = false;
            this.OOSelection.DoubleClickEnabled = true;
            this.OOSelection.HasAssociatedTable = false;
            this.OOSelection.Name = "OOSelection";
            this.OOSelection.Overflow = ToolStripItemOverflow.Never;
            this.OOSelection.ParamLabel = "O/O Measurements";
            this.OOSelection.RadioGroupName = null;
            this.OOSelection.RadioSelected = false;
            this.OOSelection.Rollover = false;
            this.OOSelection.ShowChecked = false;
            this.OOSelection.ShowHasSubMenu = false;
            this.OOSelection.ShowRadio = true;
            this.OOSelection.Size = new System.Drawing.Size(198, 58);
            this.OOSelection.SubMenuName = null;
            this.OOSelection.TableName = null;
            this.OOSelection.Text = "O/O Measurements";
            this.OOSelection.TextDirection = ToolStripTextDirection.Horizontal;
            this.OOSelection.Click += new EventHandler(this.OOSelection_Click);
            // 
            // OOSelectionSeparator
            // 
            this.OOSelectionSeparator.Name = "OOSelectionSeparator";
            this.OOSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OOAmplitudeTO
            // 
            this.OOAmplitudeTO.ActiveItem = false;
            this.OOAmplitudeTO.AutoSize = false;
            this.OOAmplitudeTO.HasAssociatedTable = false;
            this.OOAmplitudeTO.Name = "OOAmplitudeTO";
            this.OOAmplitudeTO.Overflow = ToolStripItemOverflow.Never;
            this.OOAmplitudeTO.ParamLabel = "O/O Amplitude Def";
            this.OOAmplitudeTO.RadioGroupName = null;
            this.OOAmplitudeTO.RadioSelected = false;
            this.OOAmplitudeTO.Rollover = false;
            this.OOAmplitudeTO.ShowChecked = false;
            this.OOAmplitudeTO.ShowHasSubMenu = false;
            this.OOAmplitudeTO.ShowRadio = true;
            this.OOAmplitudeTO.Size = new System.Drawing.Size(198, 58);
            this.OOAmplitudeTO.SubMenuName = null;
            this.OOAmplitudeTO.TableName = null;
            this.OOAmplitudeTO.Tag = "O/O Domain";
            this.OOAmplitudeTO.Text = "O/O Amplitude Def";
            this.OOAmplitudeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.OOAmplitudeTO.ToggleSel1 = "Modulation";
            this.OOAmplitudeTO.ToggleSel2 = "Optical Power";
            this.OOAmplitudeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.OOAmplitudeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.OOAmplitudeTO.Click += new EventHandler(this.OOAmplitudeTO_Click);
            // 
            // EOOEMeasurementMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Application;
            this.MenuName = "EOOEMeasurementMenu";
            this.Name = "EOOEMeasurementMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "O/E-E/O-O/O";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
