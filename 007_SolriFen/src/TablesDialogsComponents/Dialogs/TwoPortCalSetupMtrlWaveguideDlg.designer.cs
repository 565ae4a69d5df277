namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortCalSetupMTRLWaveguideDlg
    {
        protected System.Windows.Forms.Label cutoffFrequencyLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.NumericUpDown cutoffFreqPE;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// 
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
        /// 
        private void InitializeComponent()
        {
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.lineRepresentationGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.SetChildIndex(this.trlLineDefTableControl, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.button1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.restoreDefaultBtn, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.lineRepresentationGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referencePlanLocationGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(505, 16);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 119;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 9;
            this.cutoffFreqPE.Location = new System.Drawing.Point(629, 14);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 120;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TwoPortCalSetupTRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 589);
            this.Name = "TwoPortCalSetupTRLWaveguideDlg";
            this.Text = "TwoPortCalSetupTRLWaveguideDlg";
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.lineRepresentationGrpBox.ResumeLayout(false);
            this.lineRepresentationGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
