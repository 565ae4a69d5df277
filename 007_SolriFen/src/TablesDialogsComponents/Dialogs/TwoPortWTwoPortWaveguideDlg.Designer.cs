namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortWTwoPortWaveguideDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortWTwoPortWaveguideDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.loadtypeNote = new System.Windows.Forms.Label();
            this.slidingLoadSel = new System.Windows.Forms.RadioButton();
            this.bbLoadSelect = new System.Windows.Forms.RadioButton();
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
            this.loadTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.selectCalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.onePath2PRSel = new System.Windows.Forms.RadioButton();
            this.onePath2PFSel = new System.Windows.Forms.RadioButton();
            this.full2PortSel = new System.Windows.Forms.RadioButton();
            this.warningLabel = new System.Windows.Forms.Label();
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.connectorInfoButton);
            this.scrollablePanel.Controls.Add(this.waveguideParamSel);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.selectCalTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.loadTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(442, 378);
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
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(442, 378);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(442, 428);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(238, 353);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(160, 31);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(27, 33);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 16;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(133, 353);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // loadtypeNote
            // 
            this.loadtypeNote.AutoSize = true;
            this.loadtypeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadtypeNote.Location = new System.Drawing.Point(12, 48);
            this.loadtypeNote.Name = "loadtypeNote";
            this.loadtypeNote.Size = new System.Drawing.Size(297, 12);
            this.loadtypeNote.TabIndex = 3;
            this.loadtypeNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.loadtypeNote.Visible = false;
            // 
            // slidingLoadSel
            // 
            this.slidingLoadSel.AutoSize = true;
            this.slidingLoadSel.Location = new System.Drawing.Point(141, 17);
            this.slidingLoadSel.Name = "slidingLoadSel";
            this.slidingLoadSel.Size = new System.Drawing.Size(83, 17);
            this.slidingLoadSel.TabIndex = 2;
            this.slidingLoadSel.TabStop = true;
            this.slidingLoadSel.Text = "Sliding Load";
            this.slidingLoadSel.UseVisualStyleBackColor = true;
            this.slidingLoadSel.CheckedChanged += new System.EventHandler(this.slidingLoadSel_CheckedChanged);
            // 
            // bbLoadSelect
            // 
            this.bbLoadSelect.AutoSize = true;
            this.bbLoadSelect.Checked = true;
            this.bbLoadSelect.Location = new System.Drawing.Point(10, 19);
            this.bbLoadSelect.Name = "bbLoadSelect";
            this.bbLoadSelect.Size = new System.Drawing.Size(104, 17);
            this.bbLoadSelect.TabIndex = 1;
            this.bbLoadSelect.TabStop = true;
            this.bbLoadSelect.Text = "Broadband Load";
            this.bbLoadSelect.UseVisualStyleBackColor = true;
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
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(29, 222);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(374, 115);
            this.throuOrReciprGroupBox.TabIndex = 20;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(257, 13);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(9, 19);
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
            this.lineSel.Location = new System.Drawing.Point(12, 35);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 288);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 304);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 5;
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(185, 67);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(188, 83);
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
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(11, 68);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(14, 84);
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
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(186, 17);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(189, 35);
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
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Controls.Add(this.loadtypeNote);
            this.loadTypeGrpBox.Controls.Add(this.bbLoadSelect);
            this.loadTypeGrpBox.Controls.Add(this.slidingLoadSel);
            this.loadTypeGrpBox.Location = new System.Drawing.Point(29, 153);
            this.loadTypeGrpBox.Name = "loadTypeGrpBox";
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 63);
            this.loadTypeGrpBox.TabIndex = 21;
            this.loadTypeGrpBox.TabStop = false;
            this.loadTypeGrpBox.Text = "Load Type";
            // 
            // selectCalTypeGrpBox
            // 
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PRSel);
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PFSel);
            this.selectCalTypeGrpBox.Controls.Add(this.full2PortSel);
            this.selectCalTypeGrpBox.Location = new System.Drawing.Point(31, 100);
            this.selectCalTypeGrpBox.Name = "selectCalTypeGrpBox";
            this.selectCalTypeGrpBox.Size = new System.Drawing.Size(374, 47);
            this.selectCalTypeGrpBox.TabIndex = 22;
            this.selectCalTypeGrpBox.TabStop = false;
            this.selectCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // onePath2PRSel
            // 
            this.onePath2PRSel.AutoSize = true;
            this.onePath2PRSel.Location = new System.Drawing.Point(242, 19);
            this.onePath2PRSel.Name = "onePath2PRSel";
            this.onePath2PRSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PRSel.TabIndex = 2;
            this.onePath2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.onePath2PRSel.UseVisualStyleBackColor = true;
            // 
            // onePath2PFSel
            // 
            this.onePath2PFSel.AutoSize = true;
            this.onePath2PFSel.Location = new System.Drawing.Point(102, 19);
            this.onePath2PFSel.Name = "onePath2PFSel";
            this.onePath2PFSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PFSel.TabIndex = 1;
            this.onePath2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.onePath2PFSel.UseVisualStyleBackColor = true;
            // 
            // full2PortSel
            // 
            this.full2PortSel.AutoSize = true;
            this.full2PortSel.Checked = true;
            this.full2PortSel.Location = new System.Drawing.Point(10, 19);
            this.full2PortSel.Name = "full2PortSel";
            this.full2PortSel.Size = new System.Drawing.Size(72, 17);
            this.full2PortSel.TabIndex = 0;
            this.full2PortSel.TabStop = true;
            this.full2PortSel.Text = "Full 2 Port";
            this.full2PortSel.UseVisualStyleBackColor = true;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(31, 6);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 23;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(28, 72);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(80, 13);
            this.waveguideKitLabel.TabIndex = 24;
            this.waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(285, 62);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(111, 23);
            this.connectorInfoButton.TabIndex = 26;
            this.connectorInfoButton.Text = "Waveguide Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideParamSel.FormattingEnabled = true;
            this.waveguideParamSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideParamSel.Location = new System.Drawing.Point(160, 64);
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size(110, 21);
            this.waveguideParamSel.TabIndex = 25;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideParamSel_SelectedIndexChanged);
            // 
            // TwoPortWTwoPortWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(442, 428);
            this.Name = "TwoPortWTwoPortWaveguideDlg";
            this.Text = "Two Port Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
