/*
 * Extends the coaxial four-port LRL setup dialog with two waveguide entries (cutoff frequency and
 * dielectric) and a red warning label. updateThisForm fills the base fields first, then copies
 * values from MTCalibrator.LRXParams.WaveGuideParams into the two controls. updateMTVariables
 * writes those values back before running the base update. Cutoff is stored in hertz but shown and
 * edited in gigahertz.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using AC_MiddleTier;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalLRLWaveguideDlg : FourPortCalLRLCoaxialDlg
    {
        protected System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.NumericUpDown cutoffFreqPE;
        protected System.Windows.Forms.Label cutoffFrequencyLabel;
        private System.Windows.Forms.NumericUpDown dielectricPE;
        protected System.Windows.Forms.Label dielectricLabel;

        private System.ComponentModel.IContainer components = null;

        public FourPortCalLRLWaveguideDlg()
        {
            InitializeComponent();
        }
        protected override void updateThisForm()
        {
            base.updateThisForm();
            // Hertz to gigahertz, so 6.56e9 becomes 6.56; a result outside the control's
            // Minimum/Maximum makes the NumericUpDown Value setter throw.
            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq / 1e9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.Dieletric);
        }
        protected override void updateMTVariables()
        {
            try
            {
                // Converts back to hertz; if this or the next line throws, base.updateMTVariables
                // is skipped and only the event-log entry remains.
                MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1e9; 
                MTCalibrator.LRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortLRLWaveguide params: " + ex.Message);
            }  
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.warningLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.fullCalConfigGrpBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.SuspendLayout();
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(143, 23);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(21, 30);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(357, 1000);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(248, 1000);
            // 
            // fullCalConfigGrpBox
            // 
            this.fullCalConfigGrpBox.Location = new System.Drawing.Point(24, 57);
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Location = new System.Drawing.Point(44, 379);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(754, 668);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.fullCalConfigGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.tabCtrllor, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(754, 668);
            this.toolStripContainer.Size = new System.Drawing.Size(754, 668);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(214, 440);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 34;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 4;
            this.cutoffFreqPE.Location = new System.Drawing.Point(389, 28);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 114;
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(265, 30);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 113;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 4;
            this.dielectricPE.Location = new System.Drawing.Point(589, 28);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 116;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(529, 30);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 115;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // FourPortCalLRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(754, 668);
            this.Controls.Add(this.warningLabel);
            this.Name = "FourPortCalLRLWaveguideDlg";
            this.Text = "Four Port Cal Setup(LRL/LRM,Waveguide)";
            this.Controls.SetChildIndex(this.warningLabel, 0);
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.fullCalConfigGrpBox.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
