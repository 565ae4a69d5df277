namespace SolriFen.TablesDialogsComponents.Dialogs {
    partial class OnePathTwoPortSOLXMicrostripDlg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortSOLXMicrostripDlg));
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
            this.testPortGroupBox1.SuspendLayout();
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
            // selectPortLabel (Positions changed)
            // 
            this.selectPortLabel.Location = new System.Drawing.Point(42, 314);
            this.selectPortLabel.Visible = false;
            // 
            // testPortSel (Positions changed)
            // 
            this.testPortSel.Location = new System.Drawing.Point(40, 311);
            this.testPortSel.Visible = false;
            // 
            // testPortGroupBox1 (Size changed) (Positions changed)
            // 
            this.testPortGroupBox1.Location = new System.Drawing.Point(27, 158);
            this.testPortGroupBox1.Size = new System.Drawing.Size(303, 131);
            // 
            // BBLoadSelectionLabel (Positions changed)
            // 
            this.BBLoadSelectionLabel.Location = new System.Drawing.Point(30, 92);
            // 
            // BBLoadSelectionSel (Positions changed)
            // 
            this.BBLoadSelectionSel.Location = new System.Drawing.Point(130, 89);
            // 
            // connectorLabel (Positions changed)
            // 
            this.connectorLabel.Location = new System.Drawing.Point(28, 29);
            // 
            // connectorSel (Positions changed)
            // 
            this.connectorSel.Location = new System.Drawing.Point(130, 26);
            // 
            // connectorInfoButton (Size changed) (Positions changed)
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(130, 51);
            this.connectorInfoButton.Size = new System.Drawing.Size(123, 23);
            // 
            // applyButton (Positions changed)
            // 
            this.applyButton.Location = new System.Drawing.Point(161, 309);
            // 
            // microstripParamLabel (Positions changed)
            // 
            this.microstripParamLabel.Location = new System.Drawing.Point(24, 115);
            // 
            // microstripInfoButton (Size changed) (Positions changed)
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(226, 112);
            this.microstripInfoButton.Size = new System.Drawing.Size(104, 23);
            // 
            // microstripParamSel (Positions changed)
            // 
            this.microstripParamSel.Location = new System.Drawing.Point(97, 112);
            // 
            // referenceImpedancePE (Positions changed)
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(144, 72);
            // 
            // referenceImpedanceLabel (Positions changed)
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(24, 74);
            // 
            // cancelButton (Positions changed)
            // 
            this.cancelButton.Location = new System.Drawing.Point(268, 309);
            // 
            // scrollablePanel (Controls added)
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.selectDirection);
            this.scrollablePanel.Controls.Add(this.selectDirSel);
            this.scrollablePanel.Controls.Add(this.invisibleItem);
            this.scrollablePanel.Size = new System.Drawing.Size(509, 324);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.invisibleItem, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripParamLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer (Size changed)
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(509, 324);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(509, 349);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // invisibleItem (New)
            // 
            this.invisibleItem.AutoSize = true;
            this.invisibleItem.Location = new System.Drawing.Point(37, 295);
            this.invisibleItem.Name = "invisibleItem";
            this.invisibleItem.Size = new System.Drawing.Size(66, 13);
            this.invisibleItem.TabIndex = 45;
            this.invisibleItem.Text = "invisible item";
            this.invisibleItem.Visible = false;
            // 
            // selectDirection (New)
            // 
            this.selectDirection.AutoSize = true;
            this.selectDirection.Location = new System.Drawing.Point(24, 35);
            this.selectDirection.Name = "selectDirection";
            this.selectDirection.Size = new System.Drawing.Size(82, 13);
            this.selectDirection.TabIndex = 61;
            this.selectDirection.Text = "Select Direction";
            // 
            // selectDirSel (New)
            // 
            this.selectDirSel.FormattingEnabled = true;
            this.selectDirSel.Items.AddRange(new object[] {
            "Forward (S11, S21)",
            "Reverse (S22, S12)"});
            this.selectDirSel.Location = new System.Drawing.Point(110, 32);
            this.selectDirSel.Name = "selectDirSel";
            this.selectDirSel.Size = new System.Drawing.Size(117, 21);
            this.selectDirSel.TabIndex = 60;
            this.selectDirSel.Text = "Forward (S11, S21)";
            this.selectDirSel.SelectedIndexChanged += new System.EventHandler(this.selectDirSel_SelectedIndexChanged);
            // 
            // throuOrReciprGroupBox (New)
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
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(346, 19);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 270);
            this.throuOrReciprGroupBox.TabIndex = 62;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox (New)
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(78, 26);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLossFreqLabel (New)
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(7, 213);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE (New)
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(10, 229);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 34;
            // 
            // thruLineLossLabel (New)
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(7, 175);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE (New)
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(10, 191);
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
            // thruImpedanceLabel (New)
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(7, 107);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE (New)
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(10, 123);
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
            // thruLengthLabel (New)
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(7, 30);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE (New)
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
            // OnePathTwoPortSOLXMicrostripDlg (Size changed) (Text changed)
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(509, 349);
            this.Name = "OnePathTwoPortSOLXMicrostripDlg";
            this.Text = "One Path Two Port Cal Setup (SOLX/Microstrip)";
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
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

        private System.Windows.Forms.Label invisibleItem;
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
