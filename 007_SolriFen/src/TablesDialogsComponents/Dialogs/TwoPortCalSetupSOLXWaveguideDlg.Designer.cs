#pragma warning disable 1591

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortCalSetupSOLXWaveguideDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortCalSetupSOLXWaveguideDlg));
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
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
            this.loadTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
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
            // waveguideParamLabel
            // 
            this.waveguideParamLabel.Location = new System.Drawing.Point(32, 80);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Location = new System.Drawing.Point(35, 104);
            this.loadTypeGroupBox.Size = new System.Drawing.Size(332, 95);
            // 
            // slidingLoadRadioButton
            // 
            this.slidingLoadRadioButton.Location = new System.Drawing.Point(199, 33);
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.Location = new System.Drawing.Point(115, 77);
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(244, 75);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(115, 419);
            this.applyButton.TabIndex = 6;
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(152, 41);
            // 
            // RefImpedanceLabel
            // 
            this.RefImpedanceLabel.Location = new System.Drawing.Point(32, 43);
            // 
            // warningLabel
            // 
            this.warningLabel.Location = new System.Drawing.Point(32, 16);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(218, 419);
            this.cancelButton.TabIndex = 7;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(414, 437);
            this.scrollablePanel.Controls.SetChildIndex(this.RefImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideInfoButton, 0);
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
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(414, 437);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(414, 462);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
            this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(35, 205);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(332, 193);
            this.throuOrReciprGroupBox.TabIndex = 5;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(85, 78);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 39;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(14, 32);
            this.selectLine.Name = "selectLine";
            this.selectLine.Size = new System.Drawing.Size(60, 13);
            this.selectLine.TabIndex = 37;
            this.selectLine.Text = "Select Line";
            // 
            // lineSel
            // 
            this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineSel.FormattingEnabled = true;
            this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            this.lineSel.Location = new System.Drawing.Point(17, 48);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(166, 139);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(169, 155);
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
            this.thruLineLossLabel.Location = new System.Drawing.Point(14, 139);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(17, 155);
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
            this.thruImpedanceLabel.Location = new System.Drawing.Point(166, 82);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(169, 100);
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
            this.thruLengthLabel.Location = new System.Drawing.Point(14, 82);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(17, 100);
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
            // TwoPortCalSetupSOLXWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(414, 462);
            this.Name = "TwoPortCalSetupSOLXWaveguideDlg";
            this.Text = "Two Port Cal Setup (SOLX/ Waveguide)";
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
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

        private System.Windows.Forms.GroupBox throuOrReciprGroupBox;
        protected System.Windows.Forms.Label selectLine;
        private System.Windows.Forms.ComboBox lineSel;
        private System.Windows.Forms.Label thruLossFreqLabel;
        private System.Windows.Forms.NumericUpDown thruLossFreqPE;
        private System.Windows.Forms.Label thruLineLossLabel;
        private System.Windows.Forms.NumericUpDown thruLineLossPE;
        private System.Windows.Forms.Label thruImpedanceLabel;
        private System.Windows.Forms.NumericUpDown thruImpedancePE;
        private System.Windows.Forms.Label thruLengthLabel;
        private System.Windows.Forms.NumericUpDown thruLengthPE;
        private System.Windows.Forms.PictureBox psToMMPictureBox;

    }
}

#pragma warning restore 1591
