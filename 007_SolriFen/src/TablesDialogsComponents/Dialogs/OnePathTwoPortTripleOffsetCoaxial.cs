/*
 * Builds the settings dialog for a one-path two-port calibration that uses a triple-offset coaxial
 * standard, extending the one-port dialog with a direction selector and a group of through-line
 * fields. updateThisForm copies the calibrator's state into the controls, and updateMTVariables
 * writes it back. The direction combo box keeps a local CalType field that is only pushed to the
 * calibrator on update. Length, loss and frequency are scaled between model units and the units
 * shown in the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Summary description for OnePathTwoPortTripleOffsetCoaxial.
    /// </summary>
    public class OnePathTwoPortTripleOffsetCoaxial : OnePortCalSetupTripleOffsetCoaxialDlg
    {
        private Label invisibleItem;
        private Label selectDirection;
        private ComboBox selectDirSel;
        private GroupBox throuOrReciprGroupBox;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        private NumericUpDown thruLengthPE;
        private PictureBox psToMMPictureBox;

        private DirectionSel Direction = new DirectionSel();
        private SolriFen.TablesDialogsComponents.Dialogs.PortSel Port = new PortSel();

        /// <summary>
        /// Holds the direction chosen in the dialog; it starts as enhanced response and reaches
        /// MTCalibrator only in updateMTVariables.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalType CalType = AC_MiddleTierPublic.MTEnum.CalType.ONE_PATH_TWO_PORT_ENHANCED_RESPONSE;
        private System.ComponentModel.IContainer components = null;

        public OnePathTwoPortTripleOffsetCoaxial()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer text "(ohms)" with the omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        // Update the content of this dialog by pulling the current settings out of the Middle Tier object.
        
        protected override void updateThisForm()
        // Override of base-class function
        {
            // The port is derived from the calibrator's current cal type and assigned before the
            // base refresh runs.
            PortSelection = Direction.DecodePortByCalType(MTCalibrator.CalType);
            base.updateThisForm();

            // Update direction selection
            selectDirSel.Items.Clear();
            selectDirSel.Items.AddRange(Direction.OnePathTwoPortDirSel());
            // Shows the direction that matches the calibrator's cal type.
            selectDirSel.Text = Direction.EncodeByCalType(MTCalibrator.CalType);

            updateTestPortConnectorLabel();
            // Update title
            this.Text = "One Path Two Port Cal Setup" + NameOfDialog();
            // Through settings

            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].Impedance);
            // The displayed length is the model Length times 1000; for example, 0.0125 shows as
            // 12.5.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH]).Length * 1.0e+3);
            // The model loss is divided by 1000 for display, so 2500 shows as 2.5.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].LineLoss / 1.0e+3);
            // The reference frequency is shown in GHz; for example, 2.5e9 shows as 2.5.
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].RefFrequency / 1.0e+9);
        }

        // Access our dialog box's controls and use the data to update our Middle Tier object.
        
        protected override void updateMTVariables()
        // Override of base-class function
        {
            try
            {
                // Uses the direction from the combo box, not the calibrator's previous type.
                MTCalibrator.CalType = CalType;
                // The test port is always fixed to A here, whichever direction is chosen.
                CalPort = CalPort.TEST_PORT_A;
                // Each conversion below reverses the scaling used in updateThisForm, so the round
                // trip keeps the value.
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH]).Length = Convert.ToDouble(thruLengthPE.Value) / 1.0e+3;
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1.0e+3;
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1.0e+9;
                // Runs only after the through settings are written, and is skipped if any earlier
                // step throws.
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so a failed update can leave some values
                // written and others not.
                WriteErrorToEventLog("Error in updating OnePathTwoPortTripleOffsetCoax params: " + ex.Message);
            }

        }

        protected override void updateTestPortConnectorLabel()
        {
            // The port in the title comes from the local CalType field, so it follows the combo
            // box before the value is applied.
            testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalType(this.CalType) + " (" + Connector.getSSSTCoaxConnectorLabel(this.SSSTId, this.ConnectorSex) + ")";
        }
        
        private void selectDirSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the selected index to a cal type and then to a port, then refreshes the port
            // display.
            CalType = Direction.DecodeOnePathTwoPortDir(selectDirSel.SelectedIndex);
            PortSelection = Direction.DecodePortByCalType(CalType);
            updatePortInfo();
        }

        private void psToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            // subDialogName must be set before changeDialog_Click, and it is also the key used to
            // read the sub-dialog back below.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal val = Convert.ToDecimal(((ConvertpsTOmmDlg)(DialogCollections[subDialogName])).LengthInMM);
                // NumericUpDown.Value throws outside Minimum..Maximum, so the converted length is
                // clamped first. A result above Maximum becomes Maximum.
                if (val > thruLengthPE.Maximum)
                    val = thruLengthPE.Maximum;
                else if (val < thruLengthPE.Minimum)
                    val = thruLengthPE.Minimum;
                thruLengthPE.Value = val;
            }
            catch (Exception ex)
            {
                // Conversion failures are logged as info and leave the length unchanged.
                this.WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortTripleOffsetCoaxial));
            this.invisibleItem = new System.Windows.Forms.Label();
            this.selectDirection = new System.Windows.Forms.Label();
            this.selectDirSel = new System.Windows.Forms.ComboBox();
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.testPortGroupBox1.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // selectPort
            // 
            this.selectPort.Location = new System.Drawing.Point(32, 279);
            this.selectPort.Visible = false;
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(152, 81);
            // 
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Location = new System.Drawing.Point(33, 128);
            this.testPortGroupBox1.Size = new System.Drawing.Size(255, 129);
            // 
            // connectorLabel
            // 
            this.connectorLabel.Location = new System.Drawing.Point(21, 44);
            // 
            // connectorSel
            // 
            this.connectorSel.Location = new System.Drawing.Point(110, 41);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(110, 68);
            this.connectorInfoButton.Size = new System.Drawing.Size(123, 23);
            // 
            // testPortSel
            // 
            this.testPortSel.Location = new System.Drawing.Point(33, 276);
            this.testPortSel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(143, 274);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(32, 83);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(248, 274);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.selectDirection);
            this.scrollablePanel.Controls.Add(this.selectDirSel);
            this.scrollablePanel.Controls.Add(this.invisibleItem);
            this.scrollablePanel.Size = new System.Drawing.Size(473, 290);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.invisibleItem, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPort, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(473, 290);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(473, 315);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // invisibleItem
            // 
            this.invisibleItem.AutoSize = true;
            this.invisibleItem.Location = new System.Drawing.Point(30, 260);
            this.invisibleItem.Name = "invisibleItem";
            this.invisibleItem.Size = new System.Drawing.Size(66, 13);
            this.invisibleItem.TabIndex = 37;
            this.invisibleItem.Text = "invisible item";
            this.invisibleItem.Visible = false;
            // 
            // selectDirection
            // 
            this.selectDirection.AutoSize = true;
            this.selectDirection.Location = new System.Drawing.Point(32, 31);
            this.selectDirection.Name = "selectDirection";
            this.selectDirection.Size = new System.Drawing.Size(82, 13);
            this.selectDirection.TabIndex = 65;
            this.selectDirection.Text = "Select Direction";
            // 
            // selectDirSel
            // 
            this.selectDirSel.FormattingEnabled = true;
            this.selectDirSel.Items.AddRange(new object[] {
            "Forward (S11, S21)",
            "Reverse (S22, S12)"});
            this.selectDirSel.Location = new System.Drawing.Point(118, 28);
            this.selectDirSel.Name = "selectDirSel";
            this.selectDirSel.Size = new System.Drawing.Size(117, 21);
            this.selectDirSel.TabIndex = 64;
            this.selectDirSel.Text = "Forward (S11, S21)";
            this.selectDirSel.SelectedIndexChanged += new System.EventHandler(this.selectDirSel_SelectedIndexChanged);
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(304, 18);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 239);
            this.throuOrReciprGroupBox.TabIndex = 66;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(78, 26);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 192);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 208);
            this.thruLossFreqPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 34;
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 154);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 170);
            this.thruLineLossPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLineLossPE.Name = "thruLineLossPE";
            this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
            this.thruLineLossPE.TabIndex = 32;
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(7, 94);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(10, 110);
            this.thruImpedancePE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 30;
            this.thruImpedancePE.Value = new System.Decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(7, 30);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(10, 48);
            this.thruLengthPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 28;
            // 
            // OnePathTwoPortTripleOffsetCoaxial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(473, 315);
            this.Name = "OnePathTwoPortTripleOffsetCoaxial";
            this.Text = "One Path Two Port Cal Setup (Triple Offset Short/ Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
