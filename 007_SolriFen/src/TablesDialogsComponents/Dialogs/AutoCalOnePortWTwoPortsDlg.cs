/*
 * Lets the user edit a one-port automatic calibration setup for up to two ports of the active
 * channel. When the base class calls SubscribeEvents(true), the dialog caches the calibrator and
 * its config collection, hooks two calibrator events, marks the B calibration unused and loads the
 * current settings into the controls. On OK it checks the port selection, then writes the kit
 * type, either the module orientation or the port mapping, the auto-sense flag and the port
 * selection back to the A config and the calibrator, and sets SendCommit. The kit-type combo
 * chooses which of two overlapping group boxes is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class AutoCalOnePortWTwoPortsDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Reads the A config from m_ConfigColl on every access, so it only works after
        /// SubscribeEvents has set that collection.
        /// </summary>
        private IAutoCalParams CalA
        {
            get { return m_ConfigColl[MTEnum.CalXConfig.CalXAConfig]; }
        }

        /// <summary>
        /// Assigned on every SubscribeEvents call, for subscribe and unsubscribe alike.
        /// </summary>
        private IAutoCalConfigColl m_ConfigColl = null;

        private System.Windows.Forms.GroupBox portSelectionGrpBox;
        private System.Windows.Forms.CheckBox port2Check;
        private System.Windows.Forms.CheckBox port1Check;
        private System.Windows.Forms.Label noteLO;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.Panel port2Panel;
        private System.Windows.Forms.RadioButton port2RightSel;
        private System.Windows.Forms.RadioButton port2LeftSel;
        private System.Windows.Forms.Label port2LO;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.RadioButton port1RightSel;
        private System.Windows.Forms.RadioButton port1LeftSel;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private Label lbAutoCalkitType;
        private ComboBox cbxAutoCalkitType;
        private ComboBox cbxAutoCalPort1;
        private ComboBox cbxAutoCalPort2;
        private GroupBox gbxPortMapping;
        private Label label2;
        private Label label1;
        private IContainer components = null;

        public AutoCalOnePortWTwoPortsDlg()
        {
            InitializeComponent();  //Required for C# Windows.Forms Designer support

            // Port 1 is forced on and the selection group is disabled. port2Check is hidden but
            // keeps its designer Checked value of true, so GetCalPort counts both ports unless
            // UpdateSelectedPorts overwrites it.
            port1Check.Checked = true;
            port2Check.Visible = false;
            portSelectionGrpBox.Enabled = false;
            port2Panel.Visible = false;

            // Setting the kit index to 0 raises SelectedIndexChanged, which shows the orientation
            // group and hides the mapping group. The mapping defaults are the first and second
            // entries, PortA and PortB.
            cbxAutoCalkitType.SelectedIndex = 0;
            cbxAutoCalPort1.SelectedIndex = 0;
            cbxAutoCalPort2.SelectedIndex = 1;
        }

        /// <summary>
        /// Keeps port 1's orientation panel enabled only while its port is checked.
        /// </summary>
        private void port1Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if (port1Check.Checked)
            {
                port1Panel.Enabled = true;
            }
            else
                port1Panel.Enabled = false;
        }

        private void port2Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if (port2Check.Checked)
            {
                port2Panel.Enabled = true;
            }
            else
                port2Panel.Enabled = false;
        }

        /// <summary>
        /// The references are re-read on every call, so the handlers are removed from whichever
        /// calibrator is active at that moment. Removing a new delegate works because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe)
            {
                try
                {
                    MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);
                    // The B calibration is marked unused before the form is filled, matching the
                    // CalUsed=false written on OK.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);

                    updateThisForm();
                }
                catch (Exception exc)
                {
                    // The exception is logged and swallowed, which can leave the controls only
                    // partly loaded.
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exc);
                }
            }
            else
            {
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
            }
        }

        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
        }

        private void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting Checked to false raises autoSenseCheckBox_CheckedChanged, which re-enables the
        /// manual orientation group.
        /// </summary>
        private void UpdateAutoSenseUI()
        {
            autoSenseCheckBox.Checked = false;
            autoSenseCheckBox.Enabled = false;
        }

        /// <summary>
        /// A backwards module is shown as the Right radio button. The two radios share a panel, so
        /// checking one clears the other.
        /// </summary>
        private void UpdatePortOrientationUI()
        {
            bool temp = CalA.GetACBoxBackwards(MTEnum.CalPort.Port1);

            if (temp)
            {
                port1RightSel.Checked = true;
            }
            else
            {
                port1LeftSel.Checked = true;
            }

            if (CalA.GetACBoxBackwards(MTEnum.CalPort.Port2))
            {
                port2RightSel.Checked = true;
            }
            else
            {
                port2LeftSel.Checked = true;
            }
        }

        private void UpdateSelectedPorts()
        {
            // Setting Checked also fires the CheckedChanged handler, so the explicit panel updates
            // that follow give the same result.
            port1Check.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.port1];

            if (port1Check.Checked) port1Panel.Enabled = true;
            else
                port1Panel.Enabled = false;

            port2Check.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.port2];

            if (port2Check.Checked) port2Panel.Enabled = true;
            else
                port2Panel.Enabled = false;
        }

        private void updateThisForm()
        {
            // Loads only when both the A and B configs exist; otherwise the controls keep the
            // constructor's defaults.
            if ((m_ConfigColl[MTEnum.CalXConfig.CalXAConfig] != null) && (null != m_ConfigColl[MTEnum.CalXConfig.CalXBConfig]))
            {
                UpdateAutoSenseUI();
                UpdateSelectedPorts();
                UpdatePortOrientationUI();
                // Runs last because setting the kit index toggles which group box is visible.
                UpdatePortMapping();
            }
        }

        private void UpdatePortMapping()
        {
            // SMARTMultiportCal selects index 1 (SmartCal); every other method selects 0. Each
            // mapping enum is cast directly to a list index, so a value outside 0–3 makes
            // SelectedIndex throw, and SubscribeEvents catches it.
            cbxAutoCalkitType.SelectedIndex = MTCalibrator.CalMethod == MTEnum.CalMethod.SMARTMultiportCal ? 1 : 0;
            cbxAutoCalPort1.SelectedIndex = (int)CalA.GetACPortMapping(MTEnum.PortNumberEnum.port1);
            cbxAutoCalPort2.SelectedIndex = (int)CalA.GetACPortMapping(MTEnum.PortNumberEnum.port2);
        }
  
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// True when at least one port is checked; GetCalPort relies on this check.
        /// </summary>
        private bool ValidatePortSelection()
        {
            if (port1Check.Checked) return true;
            else if (port2Check.Checked) return true;

            return false;
        }

        /// <summary>
        /// Counts the checked ports, for example port 1 only gives Port1 and both give Port1_Port2.
        /// With none checked it asserts in debug builds and falls back to Port1; okButton_Click
        /// prevents that case.
        /// </summary>
        private MTEnum.CalPort GetCalPort()
        {
            MTEnum.CalPort retVal = MTEnum.CalPort.Port1;
            bool port1Sel = false;
            bool port2Sel = false;
            int numSel = 0;

            if (port1Check.Checked)
            {
                port1Sel = true;
                numSel++;
            }

            if (port2Check.Checked)
            {
                port2Sel = true;
                numSel++;
            }

            switch (numSel)
            {
                case 1:
                    {
                        if (port1Sel) retVal = MTEnum.CalPort.Port1;
                        else if (port2Sel) retVal = MTEnum.CalPort.Port2;
                        break;
                    }
                case 2:
                    {
                        retVal = MTEnum.CalPort.Port1_Port2;
                        break;
                    }
                default:
                    {
                        Debug.Assert(false, "Improper port selections:ValidatePortSelection");
                        break;
                    }
            }

            return retVal;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // An empty selection shows an error and writes nothing.
            if (ValidatePortSelection() == false)
            {
                MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                updateMTVariable();
                this.Close();
            }
        }

        private void updateAutocalConfig()
        {
            // A receives the derived port selection and B is switched off.
            m_ConfigColl[MTEnum.CalXConfig.CalXAConfig].CalPortSelection = GetCalPort();
            m_ConfigColl[MTEnum.CalXConfig.CalXBConfig].CalUsed = false;

           MTCalibrator.CalMethod = cbxAutoCalkitType.SelectedIndex == 0 ? MTEnum.CalMethod.NARFCAL : MTEnum.CalMethod.SMARTMultiportCal;

            // Only the settings for the chosen kit are written: AutoCal stores orientation (Right
            // means backwards), and SmartCal stores each mapping index cast to AUTO_CAL_PORT.
            if (cbxAutoCalkitType.SelectedIndex == 0)
            {
                CalA.SetACBoxBackwards(MTEnum.CalPort.Port1, port1RightSel.Checked);
                CalA.SetACBoxBackwards(MTEnum.CalPort.Port2, port2RightSel.Checked);
            }
            else
            {
                CalA.SetACPortMapping(MTEnum.PortNumberEnum.port1, (MTEnum.AUTO_CAL_PORT)cbxAutoCalPort1.SelectedIndex);
                CalA.SetACPortMapping(MTEnum.PortNumberEnum.port2, (MTEnum.AUTO_CAL_PORT)cbxAutoCalPort2.SelectedIndex);
            }

            // Written to ACParams on the calibrator, not to the A config.
            Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
        }

        private void updateMTVariable()
        {
            try
            {
                updateAutocalConfig();
                // The port selection is recomputed and sent to the calibrator's PortSelection as
                // well as to A.
                MTEnum.CalPort port = GetCalPort();
                CalA.CalPortSelection = port;
                MTCalibrator.PortSelection = port;
            }
            catch (Exception e)
            {
                // Only the message is logged, and settings written before the failure stay
                // applied.
                this.WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePortWTwoPorts params: " + e.Message);
            }
            finally
            {
                // Set in finally, so a commit is requested even when an update threw.
                this.SendCommit = true;
            }
        }

        private void port1LeftSel_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void port1RightSel_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void port2LeftSel_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void port2RightSel_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // While auto-sense is on, the manual orientation choices are disabled.
            if (((CheckBox)sender).Checked)
            {
                moduleOrientGroupBox.Enabled = false;
            }
            else
            {
                moduleOrientGroupBox.Enabled = true;
            }
        }

    private void cbxAutoCalkitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (AutoCal) shows orientation and any other index shows mapping. Both group
            // boxes have the same location and size, so one takes the place of the other.
            bool useSmart = cbxAutoCalkitType.SelectedIndex == 0 ? false : true;
            moduleOrientGroupBox.Visible = useSmart == false;
            gbxPortMapping.Visible = useSmart;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base class releases the form.
            if (disposing && components != null)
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
            this.portSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port2Check = new System.Windows.Forms.CheckBox();
            this.port1Check = new System.Windows.Forms.CheckBox();
            this.noteLO = new System.Windows.Forms.Label();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.port2Panel = new System.Windows.Forms.Panel();
            this.port2RightSel = new System.Windows.Forms.RadioButton();
            this.port2LeftSel = new System.Windows.Forms.RadioButton();
            this.port2LO = new System.Windows.Forms.Label();
            this.port1Panel = new System.Windows.Forms.Panel();
            this.port1RightSel = new System.Windows.Forms.RadioButton();
            this.port1LeftSel = new System.Windows.Forms.RadioButton();
            this.port1LO = new System.Windows.Forms.Label();
            this.cbxAutoCalPort2 = new System.Windows.Forms.ComboBox();
            this.cbxAutoCalPort1 = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.lbAutoCalkitType = new System.Windows.Forms.Label();
            this.cbxAutoCalkitType = new System.Windows.Forms.ComboBox();
            this.gbxPortMapping = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.portSelectionGrpBox.SuspendLayout();
            this.moduleOrientGroupBox.SuspendLayout();
            this.port2Panel.SuspendLayout();
            this.port1Panel.SuspendLayout();
            this.gbxPortMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.gbxPortMapping);
            this.scrollablePanel.Controls.Add(this.lbAutoCalkitType);
            this.scrollablePanel.Controls.Add(this.cbxAutoCalkitType);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.portSelectionGrpBox);
            this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Size = new System.Drawing.Size(331, 279);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(331, 279);
            this.toolStripContainer.Size = new System.Drawing.Size(331, 279);
            // 
            // portSelectionGrpBox
            // 
            this.portSelectionGrpBox.Controls.Add(this.port2Check);
            this.portSelectionGrpBox.Controls.Add(this.port1Check);
            this.portSelectionGrpBox.Controls.Add(this.noteLO);
            this.portSelectionGrpBox.Location = new System.Drawing.Point(20, 45);
            this.portSelectionGrpBox.Name = "portSelectionGrpBox";
            this.portSelectionGrpBox.Size = new System.Drawing.Size(292, 63);
            this.portSelectionGrpBox.TabIndex = 0;
            this.portSelectionGrpBox.TabStop = false;
            this.portSelectionGrpBox.Text = "1-Port Cal Port/s";
            // 
            // port2Check
            // 
            this.port2Check.AutoSize = true;
            this.port2Check.Checked = true;
            this.port2Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port2Check.Location = new System.Drawing.Point(90, 40);
            this.port2Check.Name = "port2Check";
            this.port2Check.Size = new System.Drawing.Size(54, 17);
            this.port2Check.TabIndex = 2;
            this.port2Check.Text = "Port 2";
            this.port2Check.UseVisualStyleBackColor = true;
            this.port2Check.CheckedChanged += new System.EventHandler(this.port2Check_CheckedChanged);
            // 
            // port1Check
            // 
            this.port1Check.AutoSize = true;
            this.port1Check.Checked = true;
            this.port1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port1Check.Location = new System.Drawing.Point(20, 40);
            this.port1Check.Name = "port1Check";
            this.port1Check.Size = new System.Drawing.Size(54, 17);
            this.port1Check.TabIndex = 1;
            this.port1Check.Text = "Port 1";
            this.port1Check.UseVisualStyleBackColor = true;
            this.port1Check.CheckedChanged += new System.EventHandler(this.port1Check_CheckedChanged);
            // 
            // noteLO
            // 
            this.noteLO.AutoSize = true;
            this.noteLO.Location = new System.Drawing.Point(17, 16);
            this.noteLO.Name = "noteLO";
            this.noteLO.Size = new System.Drawing.Size(117, 13);
            this.noteLO.TabIndex = 0;
            this.noteLO.Text = "Requires 1 cal per port:";
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Checked = true;
            this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(20, 22);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 5;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // moduleOrientGroupBox
            // 
            this.moduleOrientGroupBox.Controls.Add(this.port2Panel);
            this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
            this.moduleOrientGroupBox.Location = new System.Drawing.Point(20, 136);
            this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
            this.moduleOrientGroupBox.Size = new System.Drawing.Size(292, 97);
            this.moduleOrientGroupBox.TabIndex = 6;
            this.moduleOrientGroupBox.TabStop = false;
            // 
            // port2Panel
            // 
            this.port2Panel.Controls.Add(this.port2RightSel);
            this.port2Panel.Controls.Add(this.port2LeftSel);
            this.port2Panel.Controls.Add(this.port2LO);
            this.port2Panel.Location = new System.Drawing.Point(15, 53);
            this.port2Panel.Name = "port2Panel";
            this.port2Panel.Size = new System.Drawing.Size(271, 31);
            this.port2Panel.TabIndex = 1;
            // 
            // port2RightSel
            // 
            this.port2RightSel.AutoSize = true;
            this.port2RightSel.Checked = true;
            this.port2RightSel.Location = new System.Drawing.Point(176, 5);
            this.port2RightSel.Name = "port2RightSel";
            this.port2RightSel.Size = new System.Drawing.Size(90, 17);
            this.port2RightSel.TabIndex = 2;
            this.port2RightSel.TabStop = true;
            this.port2RightSel.Text = "Right = Port 2";
            this.port2RightSel.UseVisualStyleBackColor = true;
            this.port2RightSel.CheckedChanged += new System.EventHandler(this.port2RightSel_CheckedChanged);
            // 
            // port2LeftSel
            // 
            this.port2LeftSel.AutoSize = true;
            this.port2LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port2LeftSel.Name = "port2LeftSel";
            this.port2LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port2LeftSel.TabIndex = 1;
            this.port2LeftSel.Text = "Left = Port 2";
            this.port2LeftSel.UseVisualStyleBackColor = true;
            this.port2LeftSel.CheckedChanged += new System.EventHandler(this.port2LeftSel_CheckedChanged);
            // 
            // port2LO
            // 
            this.port2LO.AutoSize = true;
            this.port2LO.Location = new System.Drawing.Point(3, 9);
            this.port2LO.Name = "port2LO";
            this.port2LO.Size = new System.Drawing.Size(59, 13);
            this.port2LO.TabIndex = 0;
            this.port2LO.Text = "Port 2 Cal: ";
            // 
            // port1Panel
            // 
            this.port1Panel.Controls.Add(this.port1RightSel);
            this.port1Panel.Controls.Add(this.port1LeftSel);
            this.port1Panel.Controls.Add(this.port1LO);
            this.port1Panel.Location = new System.Drawing.Point(15, 16);
            this.port1Panel.Name = "port1Panel";
            this.port1Panel.Size = new System.Drawing.Size(271, 31);
            this.port1Panel.TabIndex = 0;
            // 
            // port1RightSel
            // 
            this.port1RightSel.AutoSize = true;
            this.port1RightSel.Location = new System.Drawing.Point(176, 5);
            this.port1RightSel.Name = "port1RightSel";
            this.port1RightSel.Size = new System.Drawing.Size(90, 17);
            this.port1RightSel.TabIndex = 2;
            this.port1RightSel.Text = "Right = Port 1";
            this.port1RightSel.UseVisualStyleBackColor = true;
            this.port1RightSel.CheckedChanged += new System.EventHandler(this.port1RightSel_CheckedChanged);
            // 
            // port1LeftSel
            // 
            this.port1LeftSel.AutoSize = true;
            this.port1LeftSel.Checked = true;
            this.port1LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port1LeftSel.Name = "port1LeftSel";
            this.port1LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port1LeftSel.TabIndex = 1;
            this.port1LeftSel.TabStop = true;
            this.port1LeftSel.Text = "Left = Port 1";
            this.port1LeftSel.UseVisualStyleBackColor = true;
            this.port1LeftSel.CheckedChanged += new System.EventHandler(this.port1LeftSel_CheckedChanged);
            // 
            // port1LO
            // 
            this.port1LO.AutoSize = true;
            this.port1LO.Location = new System.Drawing.Point(3, 9);
            this.port1LO.Name = "port1LO";
            this.port1LO.Size = new System.Drawing.Size(59, 13);
            this.port1LO.TabIndex = 0;
            this.port1LO.Text = "Port 1 Cal: ";
            // 
            // cbxAutoCalPort2
            // 
            this.cbxAutoCalPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoCalPort2.FormattingEnabled = true;
            this.cbxAutoCalPort2.Items.AddRange(new object[] {
            "PortA",
            "PortB",
            "PortC",
            "PortD"});
            this.cbxAutoCalPort2.Location = new System.Drawing.Point(137, 56);
            this.cbxAutoCalPort2.Name = "cbxAutoCalPort2";
            this.cbxAutoCalPort2.Size = new System.Drawing.Size(96, 21);
            this.cbxAutoCalPort2.TabIndex = 13;
            // 
            // cbxAutoCalPort1
            // 
            this.cbxAutoCalPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoCalPort1.FormattingEnabled = true;
            this.cbxAutoCalPort1.Items.AddRange(new object[] {
            "PortA",
            "PortB",
            "PortC",
            "PortD"});
            this.cbxAutoCalPort1.Location = new System.Drawing.Point(137, 23);
            this.cbxAutoCalPort1.Name = "cbxAutoCalPort1";
            this.cbxAutoCalPort1.Size = new System.Drawing.Size(96, 21);
            this.cbxAutoCalPort1.TabIndex = 12;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(180, 239);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(72, 239);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // lbAutoCalkitType
            // 
            this.lbAutoCalkitType.AutoSize = true;
            this.lbAutoCalkitType.Location = new System.Drawing.Point(17, 118);
            this.lbAutoCalkitType.Name = "lbAutoCalkitType";
            this.lbAutoCalkitType.Size = new System.Drawing.Size(63, 13);
            this.lbAutoCalkitType.TabIndex = 13;
            this.lbAutoCalkitType.Text = "Calibration Kit:";
            // 
            // cbxAutoCalkitType
            // 
            this.cbxAutoCalkitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoCalkitType.FormattingEnabled = true;
            this.cbxAutoCalkitType.Items.AddRange(new object[] {
            "AutoCal",
            "SmartCal"});
            this.cbxAutoCalkitType.Location = new System.Drawing.Point(86, 115);
            this.cbxAutoCalkitType.Name = "cbxAutoCalkitType";
            this.cbxAutoCalkitType.Size = new System.Drawing.Size(100, 21);
            this.cbxAutoCalkitType.TabIndex = 12;
            this.cbxAutoCalkitType.SelectedIndexChanged += new System.EventHandler(this.cbxAutoCalkitType_SelectedIndexChanged);
            // 
            // gbxPortMapping
            // 
            this.gbxPortMapping.Controls.Add(this.cbxAutoCalPort2);
            this.gbxPortMapping.Controls.Add(this.cbxAutoCalPort1);
            this.gbxPortMapping.Controls.Add(this.label2);
            this.gbxPortMapping.Controls.Add(this.label1);
            this.gbxPortMapping.Location = new System.Drawing.Point(20, 136);
            this.gbxPortMapping.Name = "gbxPortMapping";
            this.gbxPortMapping.Size = new System.Drawing.Size(292, 97);
            this.gbxPortMapping.TabIndex = 14;
            this.gbxPortMapping.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port 2 Cal:       Port2 = ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port 1 Cal:       Port1 = ";
            // 
            // AutoCalOnePortWTwoPortsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(331, 279);
            this.Name = "AutoCalOnePortWTwoPortsDlg";
            this.Text = "Modify 1-Port AutoCal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.portSelectionGrpBox.ResumeLayout(false);
            this.portSelectionGrpBox.PerformLayout();
            this.moduleOrientGroupBox.ResumeLayout(false);
            this.port2Panel.ResumeLayout(false);
            this.port2Panel.PerformLayout();
            this.port1Panel.ResumeLayout(false);
            this.port1Panel.PerformLayout();
            this.gbxPortMapping.ResumeLayout(false);
            this.gbxPortMapping.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
