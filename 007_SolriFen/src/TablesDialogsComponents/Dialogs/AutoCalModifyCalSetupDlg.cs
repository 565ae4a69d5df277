/*
 * Shows and edits the AutoCal calibration setup of the active channel's calibrator: the cal type
 * and port, the thru type, the adapter-removal port and length, and module-orientation sensing.
 * When the dialog becomes visible, it copies the calibrator's current settings into the controls
 * and subscribes to the calibrator's change events, so the controls follow later changes; when it
 * is hidden, it unsubscribes. Control events keep the pending choice in local fields and enable or
 * disable the dependent group boxes. OK writes that pending choice back to the calibrator,
 * skipping any setting whose group box is disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Cancel only closes with DialogResult.Cancel, so the pending local fields are dropped and the
    /// calibrator is left as it was.
    /// </summary>
    public class AutoCalModifyCalSetupDlg : BaseDialogControl
    {

        #region Properties

        private System.Windows.Forms.GroupBox calTypeSelGroupBox;
        private System.Windows.Forms.RadioButton onePathTwoPortFRadioButton;
        private System.Windows.Forms.RadioButton fullPort1RadioButton;
        private System.Windows.Forms.RadioButton fullTwoPortCalRadioButton;
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.RadioButton leftPort2RadioButton;
        private System.Windows.Forms.RadioButton leftPort1RadioButton;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        private System.Windows.Forms.RadioButton adapterRemovalRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox thruSelGroupBox;
        private System.Windows.Forms.RadioButton trueThruRadioButton;
        private System.Windows.Forms.RadioButton internalThruRadioButton;
        private System.Windows.Forms.ComboBox adapterPortSelSel;
        private System.Windows.Forms.Label adapterPortSellabel;
        private System.Windows.Forms.RadioButton onePathTwoPortRRadioButton;
        private System.Windows.Forms.RadioButton fullPort2RadioButton;
        private System.Windows.Forms.Label adapterLengthLabel;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        protected System.Windows.Forms.NumericUpDown adapterLengthPE;
        private System.Windows.Forms.Button thruInfoButton;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox adaptorRemovalGroupBox;

        /// <summary>
        /// Looked up from the active channel on every access rather than cached, so each read and
        /// write goes to whichever calibrator is active at that moment.
        /// </summary>
        private IRFCalibrator MTCalibrator
        {
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator; }
        }

        /// <summary>
        /// Pending cal type, set by CalTypeRadioButton_CheckedChanged and written to the calibrator
        /// only when OK is pressed and adapter removal is not chosen.
        /// </summary>
        public CalType CalType
        {
            get { return calType; }
            set { calType = value; }
        }

        /// <summary>
        /// Pending port selection; OK always writes it, including when adapter removal is chosen.
        /// </summary>
        public CalPort CalPort
        {
            get { return calPort; }
            set { calPort = value; }
        }

        /// <summary>
        /// The defaults match the designer's initial check on Full Two Port.
        /// </summary>
        private CalType calType = CalType.TWO_PORT;
        private CalPort calPort = CalPort.TWO_PORT;

        /// <summary>
        /// Defaults match the designer: Internal Thru is checked and the auto-sense box is checked.
        /// </summary>
        public bool UseTrueThru = false;
        public bool UseAutoSense = true;
        /// <summary>
        /// True only while the Adapter Removal radio button is checked; it makes OK skip writing
        /// CalType.
        /// </summary>
        private bool isAdapterRemoval = false;
        /// <summary>
        /// Raised only for the duration of okButton_Click, so the change events fired by the
        /// calibrator writes don't push values back into the controls halfway through the commit.
        /// </summary>
        private bool doNotUpdateUI = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        public AutoCalModifyCalSetupDlg()
        {
            InitializeComponent();
            // The item list is rebuilt so that index 0 is "Left" and index 1 is "Right";
            // updateAdapterToLeft and okButton_Click both rely on that mapping.
            adapterPortSelSel.Items.Clear();
            adapterPortSelSel.Items.AddRange(new Object[] {"Left", "Right"});
            adapterPortSelSel.Text = "Left";
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// On subscribe, the controls are refreshed from the calibrator before any handler is
        /// attached; on unsubscribe, each handler is removed with a new delegate, which works
        /// because delegates compare equal by target and method.
        /// </summary>
        protected void SubscribeEvents(Boolean subscribe)
        {

            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                updateLocalVariables();

                MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent += new EventHandler(ACParams_AdapterToLeftEvent);
                MTCalibrator.ACParams.isAdapterRemovalEvent += new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.adapterLengthEvent += new EventHandler(ACParams_adapterLengthEvent);
                // Port changes go to the cal-type handler because updateCalType picks between Full
                // Port 1 and Full Port 2 from PortSelection.
                MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalTypeEvent);
            }
            else
            {
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent -= new EventHandler(ACParams_AdapterToLeftEvent);
                MTCalibrator.ACParams.isAdapterRemovalEvent -= new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.adapterLengthEvent -= new EventHandler(ACParams_adapterLengthEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
            }
        }

        private void ACParams_isAdapterRemovalEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }

        private void ACParams_adapterLengthEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterLength();
            }
        }

        private void ACParams_useTrueThruEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateTrueThru();
            }
        }

        private void ACParams_AdapterToLeftEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterToLeft();
            }
        }

        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateModuleOrient();
            }
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAutoSense();
            }
        }

        /// <summary>
        /// Full refresh of every control from the calibrator, run each time the dialog is shown.
        /// </summary>
        private void updateLocalVariables()
        {
            updateCalType();
            updateTrueThru();
            updateAutoSense();
            setAutoSenseEnable();
            updateAdapterToLeft();
            updateAdapterLength();
            updateModuleOrient();
        }

        /// <summary>
        /// Setting a radio button's Checked raises CalTypeRadioButton_CheckedChanged when the value
        /// changes, so this also updates CalType, CalPort, isAdapterRemoval and the group-box
        /// enables. The adapter-removal flag takes precedence over CalType. A one-port type with an
        /// unrecognized port, or any unlisted type, falls back to Port 1 or Full Two Port
        /// respectively.
        /// </summary>
        private void updateCalType()
        {
            if (MTCalibrator.ACParams.isAdapterRemoval)
            {
                adapterRemovalRadioButton.Checked = true;
            }
            else
            {
                switch (MTCalibrator.CalType)
                {
                    case CalType.TWO_PORT:
                        fullTwoPortCalRadioButton.Checked = true;
                        break;
                    case CalType.ONE_PORT:
                        switch (MTCalibrator.PortSelection)
                        {
                            case CalPort.PORT_1:
                                fullPort1RadioButton.Checked = true;
                                break;
                            case CalPort.PORT_2:
                                fullPort2RadioButton.Checked = true;
                                break;
                            default:
                                fullPort1RadioButton.Checked = true;
                                break;
                        }
                        break;
                    case CalType.ONE_PATH_TWO_PORT_FORWARD:
                        onePathTwoPortFRadioButton.Checked = true;
                        break;
                    case CalType.ONE_PATH_TWO_PORT_REVERSE:
                        onePathTwoPortRRadioButton.Checked = true;
                        break;
                    default:
                        fullTwoPortCalRadioButton.Checked = true;
                        break;

                }
            }
        }

        private void updateTrueThru()
        {
            if (MTCalibrator.ACParams.useTrueThru)
            {
                trueThruRadioButton.Checked = true;
            }
            else
            {
                internalThruRadioButton.Checked = true;   
            }
        }

        /// <summary>
        /// Auto sense and manual orientation exclude each other: the orientation group is enabled
        /// only when auto sense is off.
        /// </summary>
        private void updateAutoSense()
        {
            if (MTCalibrator.ACParams.useAutoSense)
            {
                autoSenseCheckBox.Checked = true;
                moduleOrientGroupBox.Enabled = false;

            }
            else
            {
                autoSenseCheckBox.Checked = false;
                moduleOrientGroupBox.Enabled = true;
            }
        }

        private void updateAdapterToLeft()
        {
            if (MTCalibrator.ACParams.AdapterToLeft)
            {
                adapterPortSelSel.SelectedIndex = 0;
            }
            else
            {
                adapterPortSelSel.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The calibrator's length is multiplied by 1000 for the millimetre field; for example, a
        /// stored 0.0125 shows as 12.5. okButton_Click divides by 1000 again.
        /// </summary>
        private void updateAdapterLength()
        {
            adapterLengthPE.Value = Convert.ToDecimal(MTCalibrator.ACParams.adapterLength * 1000);
        }

        /// <summary>
        /// ACBoxBackwards false means the left module port is Port 1.
        /// </summary>
        private void updateModuleOrient()
        {
            if (!MTCalibrator.ACParams.ACBoxBackwards)
            {
                leftPort1RadioButton.Checked = true;
            }
            else
            {
                leftPort2RadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Visibility drives the subscription: showing refreshes and subscribes, and hiding
        /// unsubscribes. The Channels check skips all of this when no channel collection has been
        /// assigned.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        
        /// <summary>
        /// Opens the ps-to-mm conversion sub-dialog, then reads its LengthInMM once
        /// changeDialog_Click returns. The value is clamped to the numeric field's range because
        /// NumericUpDown.Value throws on out-of-range values. Any failure, such as a missing or
        /// differently typed dialog entry, is only logged.
        /// </summary>
        protected void psToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal autoVal = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (autoVal > adapterLengthPE.Maximum)
                {
                    autoVal = adapterLengthPE.Maximum;
                }
                else if (autoVal < adapterLengthPE.Minimum)
                {
                    autoVal = adapterLengthPE.Minimum;
                }
                adapterLengthPE.Value = autoVal;
            }
            catch (Exception exc)
            {
                WriteInfoToEventLog(exc.Message);
            }
        }

        private void thruInfoButton_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoDialog";
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Write order: the adapter-removal flag first, then CalType only when not removing an
        /// adapter, then the port. The thru, adapter and orientation settings are written only when
        /// their group box is enabled, so values hidden by the current cal type or by auto sense
        /// stay unchanged. An exception stops the remaining writes but is logged, and SendCommit is
        /// still set in finally.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            doNotUpdateUI = true;
            try
            {
                if(isAdapterRemoval)
                {
                    MTCalibrator.ACParams.isAdapterRemoval = true;
                }
                else
                {
                    MTCalibrator.ACParams.isAdapterRemoval = false;
                    MTCalibrator.CalType = CalType;
                }

                MTCalibrator.PortSelection = CalPort;
                if (thruSelGroupBox.Enabled)
                {
                    MTCalibrator.ACParams.useTrueThru = UseTrueThru;
                }
                if (adaptorRemovalGroupBox.Enabled)
                {
                    // Index 0 is "Left", per the item order set in the constructor.
                    if (adapterPortSelSel.SelectedIndex == 0)
                    {
                        MTCalibrator.ACParams.AdapterToLeft = true;
                    }
                    else
                    {
                        MTCalibrator.ACParams.AdapterToLeft = false;
                    }
                    // Converts the millimetre field back to the calibrator's unit; for example,
                    // 12.5 becomes 0.0125.
                    MTCalibrator.ACParams.adapterLength = Convert.ToDouble(adapterLengthPE.Value) / 1000;
                }
                MTCalibrator.ACParams.useAutoSense = UseAutoSense;
                // This group is enabled only when auto sense is off, so the manual orientation is
                // ignored while auto sense is on.
                if (moduleOrientGroupBox.Enabled)
                {
                    if (leftPort1RadioButton.Checked)
                    {
                        MTCalibrator.ACParams.ACBoxBackwards = false;
                    }
                    else
                    {
                        MTCalibrator.ACParams.ACBoxBackwards = true;
                    }
                }
            }
            catch (Exception exp)
            {
                WriteErrorToEventLog("Error in AutoCal Modify Cal Setup Dialog: " + exp.Message);
            }
            finally
            {
                SendCommit = true;
                doNotUpdateUI = false;
            }
        }

        /// <summary>
        /// Shared by all six cal-type radio buttons. Each checked change also fires for the button
        /// being unchecked, which the Checked test ignores. The button name picks the settings:
        /// one-port types disable the thru group, and only adapter removal enables the adapter
        /// group. Adapter removal leaves CalType and CalPort at their previous values.
        /// </summary>
        private void CalTypeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                string name = ((RadioButton)sender).Name;
                isAdapterRemoval = false;

                switch (name)
                {
                    case "fullTwoPortCalRadioButton":
                        CalType = CalType.TWO_PORT;
                        CalPort = CalPort.TWO_PORT;
                        thruSelGroupBox.Enabled = true;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                    case "fullPort1RadioButton":
                        CalType = CalType.ONE_PORT;
                        CalPort = CalPort.PORT_1;
                        thruSelGroupBox.Enabled = false;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                    case "fullPort2RadioButton":
                        CalType = CalType.ONE_PORT;
                        CalPort = CalPort.PORT_2;
                        thruSelGroupBox.Enabled = false;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                    case "onePathTwoPortFRadioButton":
                        CalType = CalType.ONE_PATH_TWO_PORT_FORWARD;
                        CalPort = CalPort.TWO_PORT;
                        thruSelGroupBox.Enabled = true;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                    case "onePathTwoPortRRadioButton":
                        CalType = CalType.ONE_PATH_TWO_PORT_REVERSE;
                        CalPort = CalPort.TWO_PORT;
                        thruSelGroupBox.Enabled = true;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                    case "adapterRemovalRadioButton":
                        isAdapterRemoval = true;
                        thruSelGroupBox.Enabled = true;
                        adaptorRemovalGroupBox.Enabled = true;
                        break;
                    default:
                        CalType = CalType.TWO_PORT;
                        CalPort = CalPort.TWO_PORT;
                        thruSelGroupBox.Enabled = true;
                        adaptorRemovalGroupBox.Enabled = false;
                        break;
                }

            }
        }

        /// <summary>
        /// Shared by both thru buttons. The choice comes from the sender's name, not from its
        /// Checked state; the Thru Info button is visible unless the sender is the internal-thru
        /// button.
        /// </summary>
        private void ThruRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string name = ((RadioButton)sender).Name;

            if (name == "internalThruRadioButton")
            {
                thruInfoButton.Visible = false;
                UseTrueThru = false;
            }
            else
            {
                thruInfoButton.Visible = true;
                UseTrueThru = true;
            }
        }

        /// <summary>
        /// Keeps UseAutoSense in step with the box and disables manual orientation while auto sense
        /// is on.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            UseAutoSense = ((CheckBox)sender).Checked;
            if (UseAutoSense)
            {
                moduleOrientGroupBox.Enabled = false;
            }
            else
            {
                moduleOrientGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Under a segment sweep, only the checkbox's Enabled is changed; its checked value, and
        /// therefore UseAutoSense, stays as it was.
        /// </summary>
        private void setAutoSenseEnable()
        {
            if (Channels.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.SEGMENT_SWEEP)
            {
                autoSenseCheckBox.Enabled = false;
            }
            else
            {
                autoSenseCheckBox.Enabled = true;
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        #endregion


        #region Windows Form Designer generated code

        #region Dispose
        /// <summary>
        /// Disposes the designer component container, if one was created, before the base dialog's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();

            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout and initial state: Full Two Port, Internal Thru and Left = Port 1 are
        /// checked, auto sense is on, and the adapter-removal group starts disabled. The
        /// orientation radio buttons have no handlers; okButton_Click reads them directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.calTypeSelGroupBox = new System.Windows.Forms.GroupBox();
            this.onePathTwoPortRRadioButton = new System.Windows.Forms.RadioButton();
            this.fullPort2RadioButton = new System.Windows.Forms.RadioButton();
            this.adapterRemovalRadioButton = new System.Windows.Forms.RadioButton();
            this.onePathTwoPortFRadioButton = new System.Windows.Forms.RadioButton();
            this.fullPort1RadioButton = new System.Windows.Forms.RadioButton();
            this.fullTwoPortCalRadioButton = new System.Windows.Forms.RadioButton();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.leftPort2RadioButton = new System.Windows.Forms.RadioButton();
            this.leftPort1RadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.thruSelGroupBox = new System.Windows.Forms.GroupBox();
            this.thruInfoButton = new System.Windows.Forms.Button();
            this.trueThruRadioButton = new System.Windows.Forms.RadioButton();
            this.internalThruRadioButton = new System.Windows.Forms.RadioButton();
            this.adapterPortSelSel = new System.Windows.Forms.ComboBox();
            this.adapterPortSellabel = new System.Windows.Forms.Label();
            this.adapterLengthLabel = new System.Windows.Forms.Label();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.adapterLengthPE = new System.Windows.Forms.NumericUpDown();
            this.button3 = new System.Windows.Forms.Button();
            this.adaptorRemovalGroupBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calTypeSelGroupBox.SuspendLayout();
            this.moduleOrientGroupBox.SuspendLayout();
            this.thruSelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adapterLengthPE)).BeginInit();
            this.adaptorRemovalGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.adaptorRemovalGroupBox);
            this.scrollablePanel.Controls.Add(this.thruSelGroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.calTypeSelGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(510, 358);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(510, 358);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(510, 383);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calTypeSelGroupBox
            // 
            this.calTypeSelGroupBox.Controls.Add(this.onePathTwoPortRRadioButton);
            this.calTypeSelGroupBox.Controls.Add(this.fullPort2RadioButton);
            this.calTypeSelGroupBox.Controls.Add(this.adapterRemovalRadioButton);
            this.calTypeSelGroupBox.Controls.Add(this.onePathTwoPortFRadioButton);
            this.calTypeSelGroupBox.Controls.Add(this.fullPort1RadioButton);
            this.calTypeSelGroupBox.Controls.Add(this.fullTwoPortCalRadioButton);
            this.calTypeSelGroupBox.Location = new System.Drawing.Point(26, 18);
            this.calTypeSelGroupBox.Name = "calTypeSelGroupBox";
            this.calTypeSelGroupBox.Size = new System.Drawing.Size(459, 106);
            this.calTypeSelGroupBox.TabIndex = 1;
            this.calTypeSelGroupBox.TabStop = false;
            this.calTypeSelGroupBox.Text = "Cal Type Select";
            // 
            // onePathTwoPortRRadioButton
            // 
            this.onePathTwoPortRRadioButton.AutoSize = true;
            this.onePathTwoPortRRadioButton.Location = new System.Drawing.Point(226, 53);
            this.onePathTwoPortRRadioButton.Name = "onePathTwoPortRRadioButton";
            this.onePathTwoPortRRadioButton.Size = new System.Drawing.Size(183, 17);
            this.onePathTwoPortRRadioButton.TabIndex = 5;
            this.onePathTwoPortRRadioButton.Text = "1 Path 2 Port Reverse (S22, S12)";
            this.onePathTwoPortRRadioButton.UseVisualStyleBackColor = true;
            this.onePathTwoPortRRadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // fullPort2RadioButton
            // 
            this.fullPort2RadioButton.AutoSize = true;
            this.fullPort2RadioButton.Location = new System.Drawing.Point(29, 77);
            this.fullPort2RadioButton.Name = "fullPort2RadioButton";
            this.fullPort2RadioButton.Size = new System.Drawing.Size(100, 17);
            this.fullPort2RadioButton.TabIndex = 3;
            this.fullPort2RadioButton.Text = "Full Port 2 (S22)";
            this.fullPort2RadioButton.UseVisualStyleBackColor = true;
            this.fullPort2RadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // adapterRemovalRadioButton
            // 
            this.adapterRemovalRadioButton.AutoSize = true;
            this.adapterRemovalRadioButton.Location = new System.Drawing.Point(226, 77);
            this.adapterRemovalRadioButton.Name = "adapterRemovalRadioButton";
            this.adapterRemovalRadioButton.Size = new System.Drawing.Size(107, 17);
            this.adapterRemovalRadioButton.TabIndex = 6;
            this.adapterRemovalRadioButton.Text = "Adapter Removal";
            this.adapterRemovalRadioButton.UseVisualStyleBackColor = true;
            this.adapterRemovalRadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // onePathTwoPortFRadioButton
            // 
            this.onePathTwoPortFRadioButton.AutoSize = true;
            this.onePathTwoPortFRadioButton.Location = new System.Drawing.Point(226, 30);
            this.onePathTwoPortFRadioButton.Name = "onePathTwoPortFRadioButton";
            this.onePathTwoPortFRadioButton.Size = new System.Drawing.Size(181, 17);
            this.onePathTwoPortFRadioButton.TabIndex = 4;
            this.onePathTwoPortFRadioButton.Text = "1 Path 2 Port Forward (S11, S21)";
            this.onePathTwoPortFRadioButton.UseVisualStyleBackColor = true;
            this.onePathTwoPortFRadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // fullPort1RadioButton
            // 
            this.fullPort1RadioButton.AutoSize = true;
            this.fullPort1RadioButton.Location = new System.Drawing.Point(29, 54);
            this.fullPort1RadioButton.Name = "fullPort1RadioButton";
            this.fullPort1RadioButton.Size = new System.Drawing.Size(100, 17);
            this.fullPort1RadioButton.TabIndex = 2;
            this.fullPort1RadioButton.Text = "Full Port 1 (S11)";
            this.fullPort1RadioButton.UseVisualStyleBackColor = true;
            this.fullPort1RadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // fullTwoPortCalRadioButton
            // 
            this.fullTwoPortCalRadioButton.AutoSize = true;
            this.fullTwoPortCalRadioButton.Checked = true;
            this.fullTwoPortCalRadioButton.Location = new System.Drawing.Point(29, 30);
            this.fullTwoPortCalRadioButton.Name = "fullTwoPortCalRadioButton";
            this.fullTwoPortCalRadioButton.Size = new System.Drawing.Size(87, 17);
            this.fullTwoPortCalRadioButton.TabIndex = 1;
            this.fullTwoPortCalRadioButton.TabStop = true;
            this.fullTwoPortCalRadioButton.Text = "Full Two Port";
            this.fullTwoPortCalRadioButton.UseVisualStyleBackColor = true;
            this.fullTwoPortCalRadioButton.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Checked = true;
            this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(26, 251);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 4;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // moduleOrientGroupBox
            // 
            this.moduleOrientGroupBox.Controls.Add(this.leftPort2RadioButton);
            this.moduleOrientGroupBox.Controls.Add(this.leftPort1RadioButton);
            this.moduleOrientGroupBox.Location = new System.Drawing.Point(26, 274);
            this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
            this.moduleOrientGroupBox.Size = new System.Drawing.Size(459, 52);
            this.moduleOrientGroupBox.TabIndex = 5;
            this.moduleOrientGroupBox.TabStop = false;
            // 
            // leftPort2RadioButton
            // 
            this.leftPort2RadioButton.AutoSize = true;
            this.leftPort2RadioButton.Location = new System.Drawing.Point(226, 19);
            this.leftPort2RadioButton.Name = "leftPort2RadioButton";
            this.leftPort2RadioButton.Size = new System.Drawing.Size(154, 17);
            this.leftPort2RadioButton.TabIndex = 2;
            this.leftPort2RadioButton.Text = "Right = Port 1, Left = Port 2";
            this.leftPort2RadioButton.UseVisualStyleBackColor = true;
            // 
            // leftPort1RadioButton
            // 
            this.leftPort1RadioButton.AutoSize = true;
            this.leftPort1RadioButton.Checked = true;
            this.leftPort1RadioButton.Location = new System.Drawing.Point(19, 19);
            this.leftPort1RadioButton.Name = "leftPort1RadioButton";
            this.leftPort1RadioButton.Size = new System.Drawing.Size(154, 17);
            this.leftPort1RadioButton.TabIndex = 1;
            this.leftPort1RadioButton.TabStop = true;
            this.leftPort1RadioButton.Text = "Left = Port 1, Right = Port 2";
            this.leftPort1RadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(154, 342);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(252, 342);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // thruSelGroupBox
            // 
            this.thruSelGroupBox.Controls.Add(this.thruInfoButton);
            this.thruSelGroupBox.Controls.Add(this.trueThruRadioButton);
            this.thruSelGroupBox.Controls.Add(this.internalThruRadioButton);
            this.thruSelGroupBox.Location = new System.Drawing.Point(26, 130);
            this.thruSelGroupBox.Name = "thruSelGroupBox";
            this.thruSelGroupBox.Size = new System.Drawing.Size(459, 52);
            this.thruSelGroupBox.TabIndex = 2;
            this.thruSelGroupBox.TabStop = false;
            this.thruSelGroupBox.Text = "Thru Select";
            // 
            // thruInfoButton
            // 
            this.thruInfoButton.Location = new System.Drawing.Point(304, 16);
            this.thruInfoButton.Name = "thruInfoButton";
            this.thruInfoButton.Size = new System.Drawing.Size(94, 23);
            this.thruInfoButton.TabIndex = 3;
            this.thruInfoButton.Text = "Thru Info";
            this.thruInfoButton.UseVisualStyleBackColor = true;
            this.thruInfoButton.Click += new System.EventHandler(this.thruInfoButton_Click);
            // 
            // trueThruRadioButton
            // 
            this.trueThruRadioButton.AutoSize = true;
            this.trueThruRadioButton.Location = new System.Drawing.Point(226, 19);
            this.trueThruRadioButton.Name = "trueThruRadioButton";
            this.trueThruRadioButton.Size = new System.Drawing.Size(72, 17);
            this.trueThruRadioButton.TabIndex = 2;
            this.trueThruRadioButton.Text = "True Thru";
            this.trueThruRadioButton.UseVisualStyleBackColor = true;
            this.trueThruRadioButton.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
            // 
            // internalThruRadioButton
            // 
            this.internalThruRadioButton.AutoSize = true;
            this.internalThruRadioButton.Checked = true;
            this.internalThruRadioButton.Location = new System.Drawing.Point(29, 19);
            this.internalThruRadioButton.Name = "internalThruRadioButton";
            this.internalThruRadioButton.Size = new System.Drawing.Size(85, 17);
            this.internalThruRadioButton.TabIndex = 1;
            this.internalThruRadioButton.TabStop = true;
            this.internalThruRadioButton.Text = "Internal Thru";
            this.internalThruRadioButton.UseVisualStyleBackColor = true;
            this.internalThruRadioButton.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
            // 
            // adapterPortSelSel
            // 
            this.adapterPortSelSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adapterPortSelSel.FormattingEnabled = true;
            this.adapterPortSelSel.Items.AddRange(new object[] {
            "Left",
            "Right"});
            this.adapterPortSelSel.Location = new System.Drawing.Point(133, 18);
            this.adapterPortSelSel.Name = "adapterPortSelSel";
            this.adapterPortSelSel.Size = new System.Drawing.Size(94, 21);
            this.adapterPortSelSel.TabIndex = 1;
            // 
            // adapterPortSellabel
            // 
            this.adapterPortSellabel.AutoSize = true;
            this.adapterPortSellabel.Location = new System.Drawing.Point(28, 21);
            this.adapterPortSellabel.Name = "adapterPortSellabel";
            this.adapterPortSellabel.Size = new System.Drawing.Size(99, 13);
            this.adapterPortSellabel.TabIndex = 0;
            this.adapterPortSellabel.Text = "Adapter Port Select";
            // 
            // adapterLengthLabel
            // 
            this.adapterLengthLabel.AutoSize = true;
            this.adapterLengthLabel.Location = new System.Drawing.Point(244, 21);
            this.adapterLengthLabel.Name = "adapterLengthLabel";
            this.adapterLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.adapterLengthLabel.TabIndex = 0;
            this.adapterLengthLabel.Text = "Length (mm)";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = global::SolriFen.Properties.Resources.CaculatorDisabled;
            this.psToMMPictureBox.Location = new System.Drawing.Point(306, 19);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 40;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // adapterLengthPE
            // 
            this.adapterLengthPE.DecimalPlaces = 4;
            this.adapterLengthPE.Location = new System.Drawing.Point(325, 19);
            this.adapterLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.adapterLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.adapterLengthPE.Name = "adapterLengthPE";
            this.adapterLengthPE.Size = new System.Drawing.Size(102, 20);
            this.adapterLengthPE.TabIndex = 2;
            this.adapterLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // adaptorRemovalGroupBox
            // 
            this.adaptorRemovalGroupBox.Controls.Add(this.adapterLengthPE);
            this.adaptorRemovalGroupBox.Controls.Add(this.adapterPortSellabel);
            this.adaptorRemovalGroupBox.Controls.Add(this.psToMMPictureBox);
            this.adaptorRemovalGroupBox.Controls.Add(this.adapterPortSelSel);
            this.adaptorRemovalGroupBox.Controls.Add(this.adapterLengthLabel);
            this.adaptorRemovalGroupBox.Enabled = false;
            this.adaptorRemovalGroupBox.Location = new System.Drawing.Point(26, 188);
            this.adaptorRemovalGroupBox.Name = "adaptorRemovalGroupBox";
            this.adaptorRemovalGroupBox.Size = new System.Drawing.Size(456, 57);
            this.adaptorRemovalGroupBox.TabIndex = 3;
            this.adaptorRemovalGroupBox.TabStop = false;
            this.adaptorRemovalGroupBox.Text = "( For Adapter Removal Only )";
            // 
            // AutoCalModifyCalSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(510, 383);
            this.Controls.Add(this.button3);
            this.Name = "AutoCalModifyCalSetupDlg";
            this.Text = "Modify AutoCal Setup";
            this.Controls.SetChildIndex(this.button3, 0);
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calTypeSelGroupBox.ResumeLayout(false);
            this.calTypeSelGroupBox.PerformLayout();
            this.moduleOrientGroupBox.ResumeLayout(false);
            this.moduleOrientGroupBox.PerformLayout();
            this.thruSelGroupBox.ResumeLayout(false);
            this.thruSelGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adapterLengthPE)).EndInit();
            this.adaptorRemovalGroupBox.ResumeLayout(false);
            this.adaptorRemovalGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        
    }

}
