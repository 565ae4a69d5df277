namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortWFourPortLRLWaveguideDlg
    {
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
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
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
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(704, 718);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(704, 718);
            this.toolStripContainer.Size = new System.Drawing.Size(704, 718);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(484, 11);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 111;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(254, 11);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 110;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 4;
            this.cutoffFreqPE.Location = new System.Drawing.Point(378, 9);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 112;
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 4;
            this.dielectricPE.Location = new System.Drawing.Point(544, 9);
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
            this.dielectricPE.TabIndex = 113;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // TwoPortWFourPortLRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 718);
            this.Name = "TwoPortWFourPortLRLWaveguideDlg";
            this.Text = "Two Port Cal Setup(LRL/M, Waveguide)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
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

        }

        #endregion

        protected System.Windows.Forms.Label dielectricLabel;
        protected System.Windows.Forms.Label cutoffFrequencyLabel;
        private System.Windows.Forms.NumericUpDown cutoffFreqPE;
        private System.Windows.Forms.NumericUpDown dielectricPE;

    }
}
