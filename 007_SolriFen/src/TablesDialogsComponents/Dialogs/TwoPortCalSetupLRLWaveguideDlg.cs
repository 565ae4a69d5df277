/*
 * Adds waveguide cutoff frequency and dielectric entries to the coaxial LRL/LRM setup dialog.
 * updateThisForm fills the base controls first, then copies both values from
 * MTCalibrator.LRXParams.WaveGuideParams. updateMTVariables writes them back before the base
 * update runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortCalSetupLRLWaveguideDlg : SolriFen.TablesDialogsComponents.Dialogs.TwoPortCalSetupLRLCoaxialDlg
    {
        protected System.Windows.Forms.Label cutoffFrequencyLabel;
        protected System.Windows.Forms.Label dielectricLabel;
        private NumericUpDown dielectricPE;
        private NumericUpDown cutoffFreqPE;
        private System.ComponentModel.IContainer components = null;

        public TwoPortCalSetupLRLWaveguideDlg()
            : base()
        {
            InitializeComponent();
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();

            // The calibrator stores the cutoff frequency in Hz and the box shows GHz, so 2.5E9 is
            // displayed as 2.5. NumericUpDown throws if the value falls outside its
            // Minimum/Maximum.
            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq / 1E9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.Dieletric);
        }

        protected override void updateMTVariables()
        {
            try
            {
                // The reverse scaling turns 2.5 entered in the box into 2.5E9 stored.
                MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1E9;
                MTCalibrator.LRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);

                base.updateMTVariables();
            }
            catch (Exception Ex)
            {
                // Errors are only logged, so any value already written before the failure stays in
                // the calibrator.
                WriteErrorToEventLog("Error in updating TwoPortLRLWaveguide params: " + Ex.Message);
            }
        }

        /// <summary>
        /// Both new numeric boxes route their Leave event to this handler.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }  

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.reflectionComponentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).BeginInit();
            this.bandBreakPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            this.LineMatchDeviceGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.SuspendLayout();
            // 
            // referencePlanLocationGroupBox
            // 
            this.referencePlanLocationGroupBox.TabIndex = 4;
            // 
            // reflectionComponentGroupBox
            // 
            this.reflectionComponentGroupBox.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(339, 543);
            this.cancelButton.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(232, 543);
            this.okButton.TabIndex = 7;
            // 
            // LineMatchDeviceGroupBox
            // 
            this.LineMatchDeviceGroupBox.TabIndex = 5;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(652, 557);
            this.scrollablePanel.Controls.SetChildIndex(this.referencePlanLocationGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.reflectionComponentGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.LineMatchDeviceGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(652, 557);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(652, 582);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(261, 16);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 107;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(491, 16);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 109;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 4;
            this.cutoffFreqPE.Location = new System.Drawing.Point(380, 14);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 4;
            this.dielectricPE.Location = new System.Drawing.Point(545, 14);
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
            this.dielectricPE.TabIndex = 3;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TwoPortCalSetupLRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(652, 582);
            this.Name = "TwoPortCalSetupLRLWaveguideDlg";
            this.Text = "Two Port Cal Setup (LRL/LRM, Waveguide)";
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.reflectionComponentGroupBox.ResumeLayout(false);
            this.reflectionComponentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthPE)).EndInit();
            this.bandBreakPointGroupBox.ResumeLayout(false);
            this.bandBreakPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            this.LineMatchDeviceGroupBox.ResumeLayout(false);
            this.LineMatchDeviceGroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
