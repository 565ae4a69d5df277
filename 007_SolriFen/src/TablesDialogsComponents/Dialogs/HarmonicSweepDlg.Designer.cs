namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class HarmonicSweepDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.calSetupGrpBox = new System.Windows.Forms.GroupBox();
            this.stopFreqcomboBox = new System.Windows.Forms.ComboBox();
            this.stopFreqUpDown = new System.Windows.Forms.NumericUpDown();
            this.numPointsUpDown = new System.Windows.Forms.NumericUpDown();
            this.startFreqcomboBox = new System.Windows.Forms.ComboBox();
            this.startFreqUpDown = new System.Windows.Forms.NumericUpDown();
            this.stopFreqCkBox = new System.Windows.Forms.CheckBox();
            this.numPointsCkBox = new System.Windows.Forms.CheckBox();
            this.startFreqCkBox = new System.Windows.Forms.CheckBox();
            this.stopFreqLbl = new System.Windows.Forms.Label();
            this.numPointsLbl = new System.Windows.Forms.Label();
            this.startFreqLbl = new System.Windows.Forms.Label();
            this.applybtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.calcbtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calSetupGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopFreqUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPointsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startFreqUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.calcbtn);
            this.scrollablePanel.Controls.Add(this.label2);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.applybtn);
            this.scrollablePanel.Controls.Add(this.calSetupGrpBox);
            this.scrollablePanel.Controls.Add(this.label1);
            this.scrollablePanel.Size = new System.Drawing.Size(713, 249);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(713, 249);
            this.toolStripContainer.Size = new System.Drawing.Size(713, 249);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(628, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "A harmonic frequency list for calibration enables low pass time domain processing for TDR-like displays and improved time resolution.";
            // 
            // calSetupGrpBox
            // 
            this.calSetupGrpBox.Controls.Add(this.stopFreqcomboBox);
            this.calSetupGrpBox.Controls.Add(this.stopFreqUpDown);
            this.calSetupGrpBox.Controls.Add(this.numPointsUpDown);
            this.calSetupGrpBox.Controls.Add(this.startFreqcomboBox);
            this.calSetupGrpBox.Controls.Add(this.startFreqUpDown);
            this.calSetupGrpBox.Controls.Add(this.stopFreqCkBox);
            this.calSetupGrpBox.Controls.Add(this.numPointsCkBox);
            this.calSetupGrpBox.Controls.Add(this.startFreqCkBox);
            this.calSetupGrpBox.Controls.Add(this.stopFreqLbl);
            this.calSetupGrpBox.Controls.Add(this.numPointsLbl);
            this.calSetupGrpBox.Controls.Add(this.startFreqLbl);
            this.calSetupGrpBox.Location = new System.Drawing.Point(161, 47);
            this.calSetupGrpBox.Name = "calSetupGrpBox";
            this.calSetupGrpBox.Size = new System.Drawing.Size(361, 106);
            this.calSetupGrpBox.TabIndex = 6;
            this.calSetupGrpBox.TabStop = false;
            this.calSetupGrpBox.Text = "Harmonic Sweep Setup";
            // 
            // stopFreqcomboBox
            // 
            this.stopFreqcomboBox.DisplayMember = "GHz";
            this.stopFreqcomboBox.FormattingEnabled = true;
            this.stopFreqcomboBox.Items.AddRange(new object[] {
            "GHz",
            "MHz",
            "KHz",
            "Hz"});
            this.stopFreqcomboBox.Location = new System.Drawing.Point(296, 74);
            this.stopFreqcomboBox.MaximumSize = new System.Drawing.Size(100, 0);
            this.stopFreqcomboBox.Name = "stopFreqcomboBox";
            this.stopFreqcomboBox.Size = new System.Drawing.Size(50, 21);
            this.stopFreqcomboBox.TabIndex = 49;
            this.stopFreqcomboBox.Text = "GHz";
            this.stopFreqcomboBox.SelectedIndexChanged += new System.EventHandler(this.hamonicSweepParamter_ValueChanged);
            // 
            // stopFreqUpDown
            // 
            this.stopFreqUpDown.DecimalPlaces = 9;
            this.stopFreqUpDown.Location = new System.Drawing.Point(188, 74);
            this.stopFreqUpDown.Maximum = new decimal(new int[] {
            -1669149696,
            25,
            0,
            0});
            this.stopFreqUpDown.MaximumSize = new System.Drawing.Size(150, 0);
            this.stopFreqUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopFreqUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this.stopFreqUpDown.Name = "stopFreqUpDown";
            this.stopFreqUpDown.Size = new System.Drawing.Size(102, 20);
            this.stopFreqUpDown.TabIndex = 48;
            this.stopFreqUpDown.Value = new decimal(new int[] {
            435,
            0,
            0,
            65536});
            this.stopFreqUpDown.ValueChanged += new System.EventHandler(this.hamonicSweepParamter_ValueChanged);
            // 
            // numPointsUpDown
            // 
            this.numPointsUpDown.Enabled = false;
            this.numPointsUpDown.Location = new System.Drawing.Point(188, 45);
            this.numPointsUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPointsUpDown.MaximumSize = new System.Drawing.Size(150, 0);
            this.numPointsUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this.numPointsUpDown.Name = "numPointsUpDown";
            this.numPointsUpDown.Size = new System.Drawing.Size(102, 20);
            this.numPointsUpDown.TabIndex = 47;
            this.numPointsUpDown.ValueChanged += new System.EventHandler(this.hamonicSweepParamter_ValueChanged);
            // 
            // startFreqcomboBox
            // 
            this.startFreqcomboBox.DisplayMember = "MHz";
            this.startFreqcomboBox.FormattingEnabled = true;
            this.startFreqcomboBox.Items.AddRange(new object[] {
            "GHz",
            "MHz",
            "KHz",
            "Hz"});
            this.startFreqcomboBox.Location = new System.Drawing.Point(296, 14);
            this.startFreqcomboBox.MaximumSize = new System.Drawing.Size(100, 0);
            this.startFreqcomboBox.Name = "startFreqcomboBox";
            this.startFreqcomboBox.Size = new System.Drawing.Size(50, 21);
            this.startFreqcomboBox.TabIndex = 46;
            this.startFreqcomboBox.Text = "MHz";
            this.startFreqcomboBox.SelectedIndexChanged += new System.EventHandler(this.hamonicSweepParamter_ValueChanged);
            // 
            // startFreqUpDown
            // 
            this.startFreqUpDown.DecimalPlaces = 6;
            this.startFreqUpDown.Location = new System.Drawing.Point(188, 14);
            this.startFreqUpDown.Maximum = new decimal(new int[] {
            -1669149696,
            25,
            0,
            0});
            this.startFreqUpDown.MaximumSize = new System.Drawing.Size(150, 0);
            this.startFreqUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startFreqUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this.startFreqUpDown.Name = "startFreqUpDown";
            this.startFreqUpDown.Size = new System.Drawing.Size(102, 20);
            this.startFreqUpDown.TabIndex = 45;
            this.startFreqUpDown.Value = new decimal(new int[] {
            435,
            0,
            0,
            65536});
            this.startFreqUpDown.ValueChanged += new System.EventHandler(this.hamonicSweepParamter_ValueChanged);
            // 
            // stopFreqCkBox
            // 
            this.stopFreqCkBox.AutoSize = true;
            this.stopFreqCkBox.Checked = true;
            this.stopFreqCkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stopFreqCkBox.Location = new System.Drawing.Point(167, 77);
            this.stopFreqCkBox.Name = "stopFreqCkBox";
            this.stopFreqCkBox.Size = new System.Drawing.Size(15, 14);
            this.stopFreqCkBox.TabIndex = 6;
            this.stopFreqCkBox.UseVisualStyleBackColor = true;
            this.stopFreqCkBox.CheckedChanged += new System.EventHandler(this.stopFreqCkBox_CheckedChanged);
            // 
            // numPointsCkBox
            // 
            this.numPointsCkBox.AutoSize = true;
            this.numPointsCkBox.Enabled = false;
            this.numPointsCkBox.Location = new System.Drawing.Point(167, 48);
            this.numPointsCkBox.Name = "numPointsCkBox";
            this.numPointsCkBox.Size = new System.Drawing.Size(15, 14);
            this.numPointsCkBox.TabIndex = 5;
            this.numPointsCkBox.UseVisualStyleBackColor = true;
            this.numPointsCkBox.CheckedChanged += new System.EventHandler(this.numPointsCkBox_CheckedChanged);
            // 
            // startFreqCkBox
            // 
            this.startFreqCkBox.AutoSize = true;
            this.startFreqCkBox.Checked = true;
            this.startFreqCkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.startFreqCkBox.Location = new System.Drawing.Point(167, 20);
            this.startFreqCkBox.Name = "startFreqCkBox";
            this.startFreqCkBox.Size = new System.Drawing.Size(15, 14);
            this.startFreqCkBox.TabIndex = 4;
            this.startFreqCkBox.UseVisualStyleBackColor = true;
            this.startFreqCkBox.CheckedChanged += new System.EventHandler(this.startFreqCkBox_CheckedChanged);
            // 
            // stopFreqLbl
            // 
            this.stopFreqLbl.AutoSize = true;
            this.stopFreqLbl.Location = new System.Drawing.Point(7, 77);
            this.stopFreqLbl.Name = "stopFreqLbl";
            this.stopFreqLbl.Size = new System.Drawing.Size(82, 13);
            this.stopFreqLbl.TabIndex = 2;
            this.stopFreqLbl.Text = "Stop Frequency";
            // 
            // numPointsLbl
            // 
            this.numPointsLbl.AutoSize = true;
            this.numPointsLbl.Location = new System.Drawing.Point(7, 48);
            this.numPointsLbl.Name = "numPointsLbl";
            this.numPointsLbl.Size = new System.Drawing.Size(58, 13);
            this.numPointsLbl.TabIndex = 1;
            this.numPointsLbl.Text = "# of Points";
            // 
            // startFreqLbl
            // 
            this.startFreqLbl.AutoSize = true;
            this.startFreqLbl.Location = new System.Drawing.Point(7, 20);
            this.startFreqLbl.Name = "startFreqLbl";
            this.startFreqLbl.Size = new System.Drawing.Size(148, 13);
            this.startFreqLbl.TabIndex = 0;
            this.startFreqLbl.Text = "Start Frequency = Step Size =";
            // 
            // applybtn
            // 
            this.applybtn.Location = new System.Drawing.Point(306, 202);
            this.applybtn.Name = "applybtn";
            this.applybtn.Size = new System.Drawing.Size(75, 23);
            this.applybtn.TabIndex = 7;
            this.applybtn.Text = "Apply";
            this.applybtn.UseVisualStyleBackColor = true;
            this.applybtn.Click += new System.EventHandler(this.applybtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(432, 202);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(158, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(405, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "*Two out of the three parameters need to be selected to setup the Harmonic Sweep.";
            // 
            // calcbtn
            // 
            this.calcbtn.Location = new System.Drawing.Point(171, 202);
            this.calcbtn.Name = "calcbtn";
            this.calcbtn.Size = new System.Drawing.Size(75, 23);
            this.calcbtn.TabIndex = 10;
            this.calcbtn.Text = "Calculate";
            this.calcbtn.UseVisualStyleBackColor = true;
            this.calcbtn.Click += new System.EventHandler(this.calcbtn_Click);
            // 
            // HarmonicSweepDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 249);
            this.Name = "HarmonicSweepDlg";
            this.Text = "Harmonic Sweep";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calSetupGrpBox.ResumeLayout(false);
            this.calSetupGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopFreqUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPointsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startFreqUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox calSetupGrpBox;
        private System.Windows.Forms.CheckBox stopFreqCkBox;
        private System.Windows.Forms.CheckBox numPointsCkBox;
        private System.Windows.Forms.CheckBox startFreqCkBox;
        private System.Windows.Forms.Label stopFreqLbl;
        private System.Windows.Forms.Label numPointsLbl;
        private System.Windows.Forms.Label startFreqLbl;
        private System.Windows.Forms.Button applybtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.NumericUpDown startFreqUpDown;
        private System.Windows.Forms.ComboBox startFreqcomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numPointsUpDown;
        private System.Windows.Forms.ComboBox stopFreqcomboBox;
        private System.Windows.Forms.NumericUpDown stopFreqUpDown;
        private System.Windows.Forms.Button calcbtn;
    }
}
