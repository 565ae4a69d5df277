/*
 * Edits the through-line standard of a two-port triple-offset waveguide calibration on top of the
 * inherited reflection settings. updateThisForm copies impedance, length, line loss, loss
 * frequency and the through/reciprocal choice from the Through transmission port into the
 * controls, converting to mm, per-mm and GHz. updateMTVariables converts them back the other way,
 * then hands off to the base class. A picture-box click fills the length from a ps-to-mm
 * sub-dialog.
 */
#region

using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortCalSetupTripleOffsetWaveguideDlg : TwoPortReflectionTripleOffsetWaveguideDlg
    {
        private GroupBox groupBox1;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        private NumericUpDown thruLengthPE;
        protected Label selectLine;
        private ComboBox lineSel;
        private PictureBox psToMMPictureBox;
        private System.ComponentModel.IContainer components = null;

        public TwoPortCalSetupTripleOffsetWaveguideDlg()
        {
            InitializeComponent();
            // Overrides the designer's plain "(ohms)" label text with the omega symbol, so it must
            // run after InitializeComponent.
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        #region overriden functions

        protected override void updateThisForm()
        {
            base.updateThisForm();
            Text = "Full Two Port Cal Setup" + NameOfDialog();
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].Impedance);
            // Stored length is scaled by 1e3 for the mm display, so 0.0125 shows as 12.5.
            thruLengthPE.Value =
                Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].Length * 1e3); // in mm
            // Dividing by 1e3 turns the stored loss into the dB/mm the label shows.
            thruLineLossPE.Value =
                Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].LineLoss / 1e3);
            thruLossFreqPE.Value =
                Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].RefFrequency / 1e9);
            // Combo index 1 is "Reciprocal" and index 0 is "Through", matching the item order set
            // in InitializeComponent.
            if (MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else
                lineSel.SelectedIndex = 0;
        }

        protected override void updateMTVariables()
        {
            try
            {
                // Each line here reverses a display conversion in updateThisForm, so 12.5 mm is
                // stored as 0.0125.
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].Impedance =
                    Convert.ToDouble(thruImpedancePE.Value);
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].Length =
                    Convert.ToDouble(thruLengthPE.Value) / 1e3;
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].LineLoss =
                    Convert.ToDouble(thruLineLossPE.Value) * 1e3;
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].RefFrequency =
                    Convert.ToDouble(thruLossFreqPE.Value) * 1e9;
                if (lineSel.SelectedIndex == 0)
                    MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.Through].UseReciprocal = true;
                // Runs only if every through-port assignment succeeded; a conversion exception
                // skips the base update and is logged instead.
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortCalTrippleOffsetWaveguid params: " + ex.Message);
            }
        }

        #endregion

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // The name set here is the key used below to look the finished sub-dialog up in
            // DialogCollections.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                var value = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // Clamps to the control's range because assigning a NumericUpDown Value outside
                // Minimum..Maximum throws ArgumentOutOfRangeException.
                if (value > thruLengthPE.Maximum)
                {
                    value = thruLengthPE.Maximum;
                }
                else if (value < thruLengthPE.Minimum)
                {
                    value = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = value;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Adds nothing; the numeric Leave handlers wired in InitializeComponent reach the base
            // behaviour through this override.
            base.numericEntries_Leave_Generic(sender, e);
        }

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolriFen.TablesDialogsComponents.Dialogs.TwoPortCalSetupTripleOffsetWaveguideDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.selectLine = new System.Windows.Forms.Label();
            this.lineSel = new System.Windows.Forms.ComboBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(102, 305);
            this.applyButton.TabIndex = 5;
            // 
            // waveguideParamLabel
            // 
            this.waveguideParamLabel.Location = new System.Drawing.Point(38, 66);
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(250, 63);
            this.waveguideInfoButton.Size = new System.Drawing.Size(98, 23);
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.Location = new System.Drawing.Point(121, 63);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(158, 24);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(38, 26);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(205, 305);
            this.cancelButton.TabIndex = 6;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.groupBox1);
            this.scrollablePanel.Size = new System.Drawing.Size(393, 324);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.groupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamSel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(393, 324);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(393, 349);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.psToMMPictureBox);
            this.groupBox1.Controls.Add(this.selectLine);
            this.groupBox1.Controls.Add(this.lineSel);
            this.groupBox1.Controls.Add(this.thruLossFreqLabel);
            this.groupBox1.Controls.Add(this.thruLossFreqPE);
            this.groupBox1.Controls.Add(this.thruLineLossLabel);
            this.groupBox1.Controls.Add(this.thruLineLossPE);
            this.groupBox1.Controls.Add(this.thruImpedanceLabel);
            this.groupBox1.Controls.Add(this.thruImpedancePE);
            this.groupBox1.Controls.Add(this.thruLengthLabel);
            this.groupBox1.Controls.Add(this.thruLengthPE);
            this.groupBox1.Location = new System.Drawing.Point(41, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(307, 185);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(85, 73);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 40;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(14, 28);
            this.selectLine.Name = "selectLine";
            this.selectLine.Size = new System.Drawing.Size(60, 13);
            this.selectLine.TabIndex = 39;
            this.selectLine.Text = "Select Line";
            // 
            // lineSel
            // 
            this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineSel.FormattingEnabled = true;
            this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            this.lineSel.Location = new System.Drawing.Point(17, 44);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(147, 131);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(150, 147);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 5;
            this.thruLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(14, 131);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(17, 147);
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
            this.thruLineLossPE.TabIndex = 4;
            this.thruLineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(147, 77);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(150, 95);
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
            this.thruImpedancePE.TabIndex = 3;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.thruImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(14, 77);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(17, 95);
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
            this.thruLengthPE.TabIndex = 2;
            this.thruLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TwoPortCalSetupTripleOffsetWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(393, 349);
            this.Name = "TwoPortCalSetupTripleOffsetWaveguideDlg";
            this.Text = "Two Port Cal Setup (Triple Offset Short/ Waveguide)";
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
