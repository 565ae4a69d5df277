/*
 * Windows Forms setup dialog that adds a direction choice and through-line settings to the
 * one-port triple-offset microstrip setup it extends. updateThisForm reads the calibrator's cal
 * type to pick the port and direction, then loads the through line's impedance, length, loss and
 * reference frequency into spin boxes, converting units. updateMTVariables writes them back with
 * the inverse conversions before the base class stores its own settings. A direction change only
 * updates the local CalType, which reaches the calibrator on the next updateMTVariables.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic.Utilities;

    public class OnePathTwoPortTripleOffsetMicrostripDlg : OnePortCalSetupTripleOffsetMicrostripDlg
    {
        /// <summary>
        /// Direction and Port map between cal types, combo indexes, port selections and display
        /// text.
        /// </summary>
        private DirectionSel Direction = new DirectionSel();
        private PortSel Port = new PortSel();        
        /// <summary>
        /// Holds the pending cal type chosen in the direction combo until updateMTVariables copies
        /// it to the calibrator.
        /// </summary>
        private CalType CalType = CalType.OnePathTwoPortTripleOffsetMicrostrip;
        
        #region InitializeComponent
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
        #endregion

        public OnePathTwoPortTripleOffsetMicrostripDlg() : base()
        {
            InitializeComponent();
            // Replaces the designer's "(ohms)" label text with the omega symbol at runtime.
            this.thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
        }        
        protected override void updateThisForm()
        {
            // Port selection is set before the base refresh runs.
            this.PortSelection = this.Direction.DecodePortByCalType(this.MTCalibrator.CalType);
            base.updateThisForm();

            // Clearing first stops the designer's two entries from being duplicated on each
            // refresh.
            this.selectDirSel.Items.Clear();
            this.selectDirSel.Items.AddRange(this.Direction.OnePathTwoPortDirSel());
            this.selectDirSel.Text = this.Direction.EncodeByCalType(this.MTCalibrator.CalType);

            this.Text = "One Path Two Port Cal Setup" + NameOfDialog();
            // NumericUpDown.Value throws if a stored value falls outside the box's
            // Minimum/Maximum.
            this.thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].Impedance);
            // Model length is shown in mm, so 0.0025 becomes 2.5.
            this.thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU]).Length * 1000);
            // Model loss divided by 1000 is shown as dB/mm, so 500 becomes 0.5.
            this.thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].LineLoss / 1000);
            // Hertz to GHz: 2E9 shows as 2.0000.
            this.thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].RefFrequency / 1E9);
        }
        protected override void updateMTVariables()
        {
            try
            {
                // Commits the direction picked in the combo, or the initial one-path value if none
                // was picked.
                this.MTCalibrator.CalType = this.CalType;
                this.CalPort = CalPort.Microstrip;
                this.MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)this.MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
                this.MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                this.MTCalibrator.TransmissionPorts[TransmissionPort.Microstrip_THRU].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1E9;
                // Runs only after all through values convert; any exception skips it and is only
                // logged.
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating OnePathTwoPortTripleOffsetMicrostrip params: " + e.Message);
            }
        }

        private void selectDirSel_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Index 0 or 1 of the combo becomes a cal type, and the port selection and group title
            // follow it before the port info is refreshed.
            this.CalType = this.Direction.DecodeOnePathTwoPortDir(this.selectDirSel.SelectedIndex);
            this.PortSelection = this.Direction.DecodePortByCalType(CalType);
            this.testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalType(this.CalType);  
            this.updatePortInfo();
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            this.subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                // Reads the length the converter dialog left behind after changeDialog_Click
                // showed it.
                decimal x = Convert.ToDecimal(((ConvertpsTOmmDlg)this.DialogCollections[subDialogName]).LengthInMM);                
                // Clamping keeps the Value setter from throwing when the converted length is out
                // of range.
                if( x > thruLengthPE.Maximum )
                {
                    x = thruLengthPE.Maximum;    
                }        
                else if( x < thruLengthPE.Minimum )
                {
                    x = thruLengthPE.Minimum;
                }
                this.thruLengthPE.Value = x;                                
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        #region ComponentDesigner
        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortTripleOffsetMicrostripDlg));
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
            base.testPortGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            base.scrollablePanel.SuspendLayout();
            base.toolStripContainer.ContentPanel.SuspendLayout();
            base.toolStripContainer.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // selectPortLabel
            // 
            base.selectPortLabel.Location = new System.Drawing.Point(31, 286);
            base.selectPortLabel.Visible = false;
            // 
            // testPortSel
            // 
            base.testPortSel.Location = new System.Drawing.Point(34, 281);
            base.testPortSel.Visible = false;
            // 
            // testPortGroupBox1
            // 
            base.testPortGroupBox1.Location = new System.Drawing.Point(35, 156);
            base.testPortGroupBox1.Size = new System.Drawing.Size(284, 109);
            // 
            // connectorLabel
            // 
            base.connectorLabel.Location = new System.Drawing.Point(36, 37);
            // 
            // connectorSel
            // 
            base.connectorSel.Location = new System.Drawing.Point(125, 34);
            // 
            // connectorInfoButton
            // 
            base.connectorInfoButton.Location = new System.Drawing.Point(125, 61);
            base.connectorInfoButton.Size = new System.Drawing.Size(123, 23);
            // 
            // applyButton
            // 
            base.applyButton.Location = new System.Drawing.Point(152, 281);
            // 
            // microstripParamLabel
            // 
            base.microstripParamLabel.Location = new System.Drawing.Point(31, 116);
            // 
            // microstripInfoButton
            // 
            base.microstripInfoButton.Location = new System.Drawing.Point(233, 111);
            // 
            // microstripParamSel
            // 
            base.microstripParamSel.Location = new System.Drawing.Point(104, 113);
            // 
            // referenceImpedancePE
            // 
            base.referenceImpedancePE.Location = new System.Drawing.Point(151, 75);
            // 
            // referenceImpedanceLabel
            // 
            base.referenceImpedanceLabel.Location = new System.Drawing.Point(31, 77);
            // 
            // cancelButton
            // 
            base.cancelButton.Location = new System.Drawing.Point(260, 281);
            // 
            // scrollablePanel
            // 
            base.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            base.scrollablePanel.Controls.Add(this.selectDirection);
            base.scrollablePanel.Controls.Add(this.selectDirSel);
            base.scrollablePanel.Controls.Add(this.invisibleItem);
            base.scrollablePanel.Size = new System.Drawing.Size(491, 296);
            base.scrollablePanel.Controls.SetChildIndex(base.testPortGroupBox1, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.cancelButton, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.referenceImpedanceLabel, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.referenceImpedancePE, 0);
            base.scrollablePanel.Controls.SetChildIndex(this.invisibleItem, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.testPortSel, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.selectPortLabel, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.microstripParamSel, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.microstripInfoButton, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.microstripParamLabel, 0);
            base.scrollablePanel.Controls.SetChildIndex(base.applyButton, 0);
            base.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            base.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
            base.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            base.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            base.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(491, 296);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            base.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            base.toolStripContainer.RightToolStripPanelVisible = true;
            base.toolStripContainer.Size = new System.Drawing.Size(491, 321);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            base.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // invisibleItem
            // 
            this.invisibleItem.AutoSize = true;
            this.invisibleItem.Location = new System.Drawing.Point(31, 265);
            this.invisibleItem.Name = "invisibleItem";
            this.invisibleItem.Size = new System.Drawing.Size(66, 13);
            this.invisibleItem.TabIndex = 45;
            this.invisibleItem.Text = "invisible item";
            this.invisibleItem.Visible = false;
            // 
            // selectDirection
            // 
            this.selectDirection.AutoSize = true;
            this.selectDirection.Location = new System.Drawing.Point(31, 37);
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
            this.selectDirSel.Location = new System.Drawing.Point(117, 34);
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
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(325, 22);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 243);
            this.throuOrReciprGroupBox.TabIndex = 67;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(78, 26);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 38;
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
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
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
            this.thruLineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new decimal(new int[] {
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
            this.thruImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 30;
            this.thruImpedancePE.Value = new decimal(new int[] {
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
            this.thruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 28;
            // 
            // OnePathTwoPortTripleOffsetMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(491, 321);
            this.Name = "OnePathTwoPortTripleOffsetMicrostripDlg";
            this.Text = "One Path Two Port Cal Setup (Triple Offset Short/ Microstrip)";
            base.testPortGroupBox1.ResumeLayout(false);
            base.testPortGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            base.scrollablePanel.ResumeLayout(false);
            base.scrollablePanel.PerformLayout();
            base.toolStripContainer.ContentPanel.ResumeLayout(false);
            base.toolStripContainer.ResumeLayout(false);
            base.toolStripContainer.PerformLayout();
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
