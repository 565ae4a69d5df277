namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class OnePathTwoPortTripleOffsetWaveguideDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortTripleOffsetWaveguideDlg));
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
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(97, 304);
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.Location = new System.Drawing.Point(32, 97);
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(247, 94);
            this.waveguideInfoButton.Size = new System.Drawing.Size(91, 23);
            // 
            // waveguideKitSel
            // 
            this.waveguideKitSel.Location = new System.Drawing.Point(118, 94);
            // 
            // portSelLabel
            // 
            this.portSelLabel.Location = new System.Drawing.Point(10, 309);
            this.portSelLabel.Visible = false;
            // 
            // testPortSel
            // 
            this.testPortSel.Location = new System.Drawing.Point(13, 306);
            this.testPortSel.Visible = false;
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(153, 58);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(33, 60);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(204, 304);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.selectDirection);
            this.scrollablePanel.Controls.Add(this.selectDirSel);
            this.scrollablePanel.Controls.Add(this.invisibleItem);
            this.scrollablePanel.Size = new System.Drawing.Size(379, 321);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.invisibleItem, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.portSelLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(379, 321);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(379, 346);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // invisibleItem
            // 
            this.invisibleItem.AutoSize = true;
            this.invisibleItem.Location = new System.Drawing.Point(10, 290);
            this.invisibleItem.Name = "invisibleItem";
            this.invisibleItem.Size = new System.Drawing.Size(66, 13);
            this.invisibleItem.TabIndex = 59;
            this.invisibleItem.Text = "invisible item";
            this.invisibleItem.Visible = false;
            // 
            // selectDirection
            // 
            this.selectDirection.AutoSize = true;
            this.selectDirection.Location = new System.Drawing.Point(33, 25);
            this.selectDirection.Name = "selectDirection";
            this.selectDirection.Size = new System.Drawing.Size(82, 13);
            this.selectDirection.TabIndex = 67;
            this.selectDirection.Text = "Select Direction";
            // 
            // selectDirSel
            // 
            this.selectDirSel.FormattingEnabled = true;
            this.selectDirSel.Items.AddRange(new object[] {
            "Forward (S11, S21)",
            "Reverse (S22, S12)"});
            this.selectDirSel.Location = new System.Drawing.Point(119, 22);
            this.selectDirSel.Name = "selectDirSel";
            this.selectDirSel.Size = new System.Drawing.Size(117, 21);
            this.selectDirSel.TabIndex = 66;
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
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(36, 133);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(303, 154);
            this.throuOrReciprGroupBox.TabIndex = 68;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(93, 26);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 69;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(143, 93);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(146, 109);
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
            this.thruLineLossLabel.Location = new System.Drawing.Point(22, 93);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(25, 109);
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
            this.thruImpedanceLabel.Location = new System.Drawing.Point(143, 30);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(146, 48);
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
            this.thruLengthLabel.Location = new System.Drawing.Point(22, 30);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(25, 48);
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
            // OnePathTwoPortTripleOffsetWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(379, 346);
            this.Name = "OnePathTwoPortTripleOffsetWaveguideDlg";
            this.Text = "One Path Two Port Cal Setup (Triple Offset Short/ Waveguide)";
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

        private System.Windows.Forms.Label invisibleItem;  //only for alignment
        private System.Windows.Forms.Label selectDirection;
        private System.Windows.Forms.ComboBox selectDirSel;
        private System.Windows.Forms.GroupBox throuOrReciprGroupBox;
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
