namespace SolriFen.TablesDialogsComponents.DialogItems
{
    partial class GeneralizedBStandards
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralizedBStandards));
            this.StandardLO = new System.Windows.Forms.Label();
            this.StandardSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.StandardSelPanel = new System.Windows.Forms.Panel();
            this.MainStandardPanel = new System.Windows.Forms.Panel();
            this.OpenGroupBox = new System.Windows.Forms.GroupBox();
            this.OpenRefFreqLabel = new System.Windows.Forms.Label();
            this.OpenLossPE = new System.Windows.Forms.NumericUpDown();
            this.OpenLossLabel = new System.Windows.Forms.Label();
            this.OpenRefFreqPE = new System.Windows.Forms.NumericUpDown();
            this.OpenPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.OpenOffsetLengthLabel = new System.Windows.Forms.Label();
            this.OpenLengthPE = new System.Windows.Forms.NumericUpDown();
            this.ShortGroupBox = new System.Windows.Forms.GroupBox();
            this.ShortRefFreqLabel = new System.Windows.Forms.Label();
            this.ShortLossPE = new System.Windows.Forms.NumericUpDown();
            this.shortLossLabel = new System.Windows.Forms.Label();
            this.ShortRefFreqPE = new System.Windows.Forms.NumericUpDown();
            this.ShortPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.ShortOffsetLengthLO = new System.Windows.Forms.Label();
            this.ShortLengthPE = new System.Windows.Forms.NumericUpDown();
            this.LoadGroupBox = new System.Windows.Forms.GroupBox();
            this.LoadInductancePE = new System.Windows.Forms.NumericUpDown();
            this.LoadInductanceLabel = new System.Windows.Forms.Label();
            this.LoadResistanceLabel = new System.Windows.Forms.Label();
            this.LoadResistancePE = new System.Windows.Forms.NumericUpDown();
            this.LoadPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.LoadOffsetLengthLO = new System.Windows.Forms.Label();
            this.LoadOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.S1PGroupBox = new System.Windows.Forms.GroupBox();
            this.S1PBrowseBtn = new System.Windows.Forms.Button();
            this.S1PFilePathEntry = new System.Windows.Forms.TextBox();
            this.StandardGroupBox = new System.Windows.Forms.GroupBox();
            this.MeasureCheckBox = new System.Windows.Forms.CheckBox();
            this.MeasureBtn = new System.Windows.Forms.Button();
            this.StandardSelPanel.SuspendLayout();
            this.MainStandardPanel.SuspendLayout();
            this.OpenGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenRefFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPsToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenLengthPE)).BeginInit();
            this.ShortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShortLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortRefFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortPsToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortLengthPE)).BeginInit();
            this.LoadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadInductancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadResistancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadPsToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadOffsetLengthPE)).BeginInit();
            this.S1PGroupBox.SuspendLayout();
            this.StandardGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StandardLO
            // 
            this.StandardLO.AutoSize = true;
            this.StandardLO.Location = new System.Drawing.Point(3, 2);
            this.StandardLO.Name = "StandardLO";
            this.StandardLO.Size = new System.Drawing.Size(53, 13);
            this.StandardLO.TabIndex = 17;
            this.StandardLO.Text = "Standard:";
            // 
            // StandardSelectionComboBox
            // 
            this.StandardSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StandardSelectionComboBox.FormattingEnabled = true;
            this.StandardSelectionComboBox.ItemHeight = 13;
            this.StandardSelectionComboBox.Items.AddRange(new object[] {
            "Short",
            "Open",
            "Load",
            "S1P"});
            this.StandardSelectionComboBox.Location = new System.Drawing.Point(80, 2);
            this.StandardSelectionComboBox.MaxDropDownItems = 4;
            this.StandardSelectionComboBox.Name = "StandardSelectionComboBox";
            this.StandardSelectionComboBox.Size = new System.Drawing.Size(73, 21);
            this.StandardSelectionComboBox.TabIndex = 16;
            this.StandardSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.StandardSelectionComboBox_SelectedIndexChanged);
            // 
            // StandardSelPanel
            // 
            this.StandardSelPanel.Controls.Add(this.StandardLO);
            this.StandardSelPanel.Controls.Add(this.StandardSelectionComboBox);
            this.StandardSelPanel.Location = new System.Drawing.Point(3, 12);
            this.StandardSelPanel.Name = "StandardSelPanel";
            this.StandardSelPanel.Size = new System.Drawing.Size(163, 26);
            this.StandardSelPanel.TabIndex = 7;
            // 
            // MainStandardPanel
            // 
            this.MainStandardPanel.Controls.Add(this.OpenGroupBox);
            this.MainStandardPanel.Controls.Add(this.ShortGroupBox);
            this.MainStandardPanel.Controls.Add(this.LoadGroupBox);
            this.MainStandardPanel.Controls.Add(this.S1PGroupBox);
            this.MainStandardPanel.Location = new System.Drawing.Point(3, 44);
            this.MainStandardPanel.Name = "MainStandardPanel";
            this.MainStandardPanel.Size = new System.Drawing.Size(325, 115);
            this.MainStandardPanel.TabIndex = 8;
            // 
            // OpenGroupBox
            // 
            this.OpenGroupBox.Controls.Add(this.OpenRefFreqLabel);
            this.OpenGroupBox.Controls.Add(this.OpenLossPE);
            this.OpenGroupBox.Controls.Add(this.OpenLossLabel);
            this.OpenGroupBox.Controls.Add(this.OpenRefFreqPE);
            this.OpenGroupBox.Controls.Add(this.OpenPsToMMPictureBox);
            this.OpenGroupBox.Controls.Add(this.OpenOffsetLengthLabel);
            this.OpenGroupBox.Controls.Add(this.OpenLengthPE);
            this.OpenGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpenGroupBox.Location = new System.Drawing.Point(0, 0);
            this.OpenGroupBox.Name = "OpenGroupBox";
            this.OpenGroupBox.Size = new System.Drawing.Size(325, 115);
            this.OpenGroupBox.TabIndex = 9;
            this.OpenGroupBox.TabStop = false;
            this.OpenGroupBox.Text = "Open Setup";
            // 
            // OpenRefFreqLabel
            // 
            this.OpenRefFreqLabel.AutoSize = true;
            this.OpenRefFreqLabel.Location = new System.Drawing.Point(212, 68);
            this.OpenRefFreqLabel.Name = "OpenRefFreqLabel";
            this.OpenRefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.OpenRefFreqLabel.TabIndex = 45;
            this.OpenRefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // OpenLossPE
            // 
            this.OpenLossPE.DecimalPlaces = 3;
            this.OpenLossPE.Location = new System.Drawing.Point(9, 85);
            this.OpenLossPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.OpenLossPE.Name = "OpenLossPE";
            this.OpenLossPE.Size = new System.Drawing.Size(120, 20);
            this.OpenLossPE.TabIndex = 43;
            this.OpenLossPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // OpenLossLabel
            // 
            this.OpenLossLabel.AutoSize = true;
            this.OpenLossLabel.Location = new System.Drawing.Point(6, 68);
            this.OpenLossLabel.Name = "OpenLossLabel";
            this.OpenLossLabel.Size = new System.Drawing.Size(72, 13);
            this.OpenLossLabel.TabIndex = 44;
            this.OpenLossLabel.Text = "Loss (dB/mm)";
            // 
            // OpenRefFreqPE
            // 
            this.OpenRefFreqPE.DecimalPlaces = 3;
            this.OpenRefFreqPE.Location = new System.Drawing.Point(215, 85);
            this.OpenRefFreqPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.OpenRefFreqPE.Name = "OpenRefFreqPE";
            this.OpenRefFreqPE.Size = new System.Drawing.Size(100, 20);
            this.OpenRefFreqPE.TabIndex = 42;
            // 
            // OpenPsToMMPictureBox
            // 
            this.OpenPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("OpenPsToMMPictureBox.Image")));
            this.OpenPsToMMPictureBox.Location = new System.Drawing.Point(117, 35);
            this.OpenPsToMMPictureBox.Name = "OpenPsToMMPictureBox";
            this.OpenPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.OpenPsToMMPictureBox.TabIndex = 40;
            this.OpenPsToMMPictureBox.TabStop = false;
            this.OpenPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // OpenOffsetLengthLabel
            // 
            this.OpenOffsetLengthLabel.AutoSize = true;
            this.OpenOffsetLengthLabel.Location = new System.Drawing.Point(6, 16);
            this.OpenOffsetLengthLabel.Name = "OpenOffsetLengthLabel";
            this.OpenOffsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.OpenOffsetLengthLabel.TabIndex = 39;
            this.OpenOffsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // OpenLengthPE
            // 
            this.OpenLengthPE.DecimalPlaces = 4;
            this.OpenLengthPE.Location = new System.Drawing.Point(9, 34);
            this.OpenLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.OpenLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.OpenLengthPE.Name = "OpenLengthPE";
            this.OpenLengthPE.Size = new System.Drawing.Size(102, 20);
            this.OpenLengthPE.TabIndex = 38;
            // 
            // ShortGroupBox
            // 
            this.ShortGroupBox.Controls.Add(this.ShortRefFreqLabel);
            this.ShortGroupBox.Controls.Add(this.ShortLossPE);
            this.ShortGroupBox.Controls.Add(this.shortLossLabel);
            this.ShortGroupBox.Controls.Add(this.ShortRefFreqPE);
            this.ShortGroupBox.Controls.Add(this.ShortPsToMMPictureBox);
            this.ShortGroupBox.Controls.Add(this.ShortOffsetLengthLO);
            this.ShortGroupBox.Controls.Add(this.ShortLengthPE);
            this.ShortGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShortGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ShortGroupBox.Name = "ShortGroupBox";
            this.ShortGroupBox.Size = new System.Drawing.Size(325, 115);
            this.ShortGroupBox.TabIndex = 10;
            this.ShortGroupBox.TabStop = false;
            this.ShortGroupBox.Text = "Short Setup";
            // 
            // ShortRefFreqLabel
            // 
            this.ShortRefFreqLabel.AutoSize = true;
            this.ShortRefFreqLabel.Location = new System.Drawing.Point(212, 68);
            this.ShortRefFreqLabel.Name = "ShortRefFreqLabel";
            this.ShortRefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.ShortRefFreqLabel.TabIndex = 41;
            this.ShortRefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // ShortLossPE
            // 
            this.ShortLossPE.DecimalPlaces = 3;
            this.ShortLossPE.Location = new System.Drawing.Point(9, 85);
            this.ShortLossPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.ShortLossPE.Name = "ShortLossPE";
            this.ShortLossPE.Size = new System.Drawing.Size(120, 20);
            this.ShortLossPE.TabIndex = 7;
            // 
            // shortLossLabel
            // 
            this.shortLossLabel.AutoSize = true;
            this.shortLossLabel.Location = new System.Drawing.Point(6, 68);
            this.shortLossLabel.Name = "shortLossLabel";
            this.shortLossLabel.Size = new System.Drawing.Size(72, 13);
            this.shortLossLabel.TabIndex = 8;
            this.shortLossLabel.Text = "Loss (dB/mm)";
            // 
            // ShortRefFreqPE
            // 
            this.ShortRefFreqPE.DecimalPlaces = 3;
            this.ShortRefFreqPE.Location = new System.Drawing.Point(215, 85);
            this.ShortRefFreqPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.ShortRefFreqPE.Name = "ShortRefFreqPE";
            this.ShortRefFreqPE.Size = new System.Drawing.Size(100, 20);
            this.ShortRefFreqPE.TabIndex = 7;
            // 
            // ShortPsToMMPictureBox
            // 
            this.ShortPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ShortPsToMMPictureBox.Image")));
            this.ShortPsToMMPictureBox.Location = new System.Drawing.Point(117, 34);
            this.ShortPsToMMPictureBox.Name = "ShortPsToMMPictureBox";
            this.ShortPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.ShortPsToMMPictureBox.TabIndex = 40;
            this.ShortPsToMMPictureBox.TabStop = false;
            this.ShortPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // ShortOffsetLengthLO
            // 
            this.ShortOffsetLengthLO.AutoSize = true;
            this.ShortOffsetLengthLO.Location = new System.Drawing.Point(6, 17);
            this.ShortOffsetLengthLO.Name = "ShortOffsetLengthLO";
            this.ShortOffsetLengthLO.Size = new System.Drawing.Size(96, 13);
            this.ShortOffsetLengthLO.TabIndex = 39;
            this.ShortOffsetLengthLO.Text = "Offset Length (mm)";
            // 
            // ShortLengthPE
            // 
            this.ShortLengthPE.DecimalPlaces = 4;
            this.ShortLengthPE.Location = new System.Drawing.Point(9, 34);
            this.ShortLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ShortLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ShortLengthPE.Name = "ShortLengthPE";
            this.ShortLengthPE.Size = new System.Drawing.Size(102, 20);
            this.ShortLengthPE.TabIndex = 38;
            // 
            // LoadGroupBox
            // 
            this.LoadGroupBox.Controls.Add(this.LoadInductancePE);
            this.LoadGroupBox.Controls.Add(this.LoadInductanceLabel);
            this.LoadGroupBox.Controls.Add(this.LoadResistanceLabel);
            this.LoadGroupBox.Controls.Add(this.LoadResistancePE);
            this.LoadGroupBox.Controls.Add(this.LoadPsToMMPictureBox);
            this.LoadGroupBox.Controls.Add(this.LoadOffsetLengthLO);
            this.LoadGroupBox.Controls.Add(this.LoadOffsetLengthPE);
            this.LoadGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadGroupBox.Location = new System.Drawing.Point(0, 0);
            this.LoadGroupBox.Name = "LoadGroupBox";
            this.LoadGroupBox.Size = new System.Drawing.Size(325, 115);
            this.LoadGroupBox.TabIndex = 41;
            this.LoadGroupBox.TabStop = false;
            this.LoadGroupBox.Text = "Load Setup";
            // 
            // LoadInductancePE
            // 
            this.LoadInductancePE.DecimalPlaces = 6;
            this.LoadInductancePE.Location = new System.Drawing.Point(6, 72);
            this.LoadInductancePE.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.LoadInductancePE.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.LoadInductancePE.Name = "LoadInductancePE";
            this.LoadInductancePE.Size = new System.Drawing.Size(100, 20);
            this.LoadInductancePE.TabIndex = 43;
            this.LoadInductancePE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LoadInductanceLabel
            // 
            this.LoadInductanceLabel.AutoSize = true;
            this.LoadInductanceLabel.Location = new System.Drawing.Point(6, 55);
            this.LoadInductanceLabel.Name = "LoadInductanceLabel";
            this.LoadInductanceLabel.Size = new System.Drawing.Size(90, 13);
            this.LoadInductanceLabel.TabIndex = 44;
            this.LoadInductanceLabel.Text = "Inductance (pH) :";
            // 
            // LoadResistanceLabel
            // 
            this.LoadResistanceLabel.AutoSize = true;
            this.LoadResistanceLabel.Location = new System.Drawing.Point(6, 16);
            this.LoadResistanceLabel.Name = "LoadResistanceLabel";
            this.LoadResistanceLabel.Size = new System.Drawing.Size(91, 13);
            this.LoadResistanceLabel.TabIndex = 41;
            this.LoadResistanceLabel.Text = "Resistance (Ohm)";
            // 
            // LoadResistancePE
            // 
            this.LoadResistancePE.DecimalPlaces = 6;
            this.LoadResistancePE.Location = new System.Drawing.Point(6, 32);
            this.LoadResistancePE.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.LoadResistancePE.Name = "LoadResistancePE";
            this.LoadResistancePE.Size = new System.Drawing.Size(100, 20);
            this.LoadResistancePE.TabIndex = 42;
            this.LoadResistancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // LoadPsToMMPictureBox
            // 
            this.LoadPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LoadPsToMMPictureBox.Image")));
            this.LoadPsToMMPictureBox.Location = new System.Drawing.Point(247, 34);
            this.LoadPsToMMPictureBox.Name = "LoadPsToMMPictureBox";
            this.LoadPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.LoadPsToMMPictureBox.TabIndex = 40;
            this.LoadPsToMMPictureBox.TabStop = false;
            this.LoadPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // LoadOffsetLengthLO
            // 
            this.LoadOffsetLengthLO.AutoSize = true;
            this.LoadOffsetLengthLO.Location = new System.Drawing.Point(136, 16);
            this.LoadOffsetLengthLO.Name = "LoadOffsetLengthLO";
            this.LoadOffsetLengthLO.Size = new System.Drawing.Size(96, 13);
            this.LoadOffsetLengthLO.TabIndex = 39;
            this.LoadOffsetLengthLO.Text = "Offset Length (mm)";
            // 
            // LoadOffsetLengthPE
            // 
            this.LoadOffsetLengthPE.DecimalPlaces = 4;
            this.LoadOffsetLengthPE.Location = new System.Drawing.Point(139, 32);
            this.LoadOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LoadOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.LoadOffsetLengthPE.Name = "LoadOffsetLengthPE";
            this.LoadOffsetLengthPE.Size = new System.Drawing.Size(102, 20);
            this.LoadOffsetLengthPE.TabIndex = 38;
            // 
            // S1PGroupBox
            // 
            this.S1PGroupBox.Controls.Add(this.S1PBrowseBtn);
            this.S1PGroupBox.Controls.Add(this.S1PFilePathEntry);
            this.S1PGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.S1PGroupBox.Location = new System.Drawing.Point(0, 0);
            this.S1PGroupBox.Name = "S1PGroupBox";
            this.S1PGroupBox.Size = new System.Drawing.Size(325, 115);
            this.S1PGroupBox.TabIndex = 42;
            this.S1PGroupBox.TabStop = false;
            this.S1PGroupBox.Text = "S1P Setup";
            // 
            // S1PBrowseBtn
            // 
            this.S1PBrowseBtn.Location = new System.Drawing.Point(240, 17);
            this.S1PBrowseBtn.Name = "S1PBrowseBtn";
            this.S1PBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.S1PBrowseBtn.TabIndex = 4;
            this.S1PBrowseBtn.Text = "Browse";
            this.S1PBrowseBtn.UseVisualStyleBackColor = true;
            this.S1PBrowseBtn.Click += new System.EventHandler(this.S1PBrowseBtn_Click);
            // 
            // S1PFilePathEntry
            // 
            this.S1PFilePathEntry.Location = new System.Drawing.Point(6, 19);
            this.S1PFilePathEntry.Name = "S1PFilePathEntry";
            this.S1PFilePathEntry.ReadOnly = true;
            this.S1PFilePathEntry.Size = new System.Drawing.Size(219, 20);
            this.S1PFilePathEntry.TabIndex = 3;
            this.S1PFilePathEntry.Text = "Select File";
            // 
            // StandardGroupBox
            // 
            this.StandardGroupBox.Controls.Add(this.MeasureCheckBox);
            this.StandardGroupBox.Controls.Add(this.MeasureBtn);
            this.StandardGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StandardGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StandardGroupBox.Name = "StandardGroupBox";
            this.StandardGroupBox.Size = new System.Drawing.Size(335, 165);
            this.StandardGroupBox.TabIndex = 9;
            this.StandardGroupBox.TabStop = false;
            this.StandardGroupBox.Text = "Standard XX";
            // 
            // MeasureCheckBox
            // 
            this.MeasureCheckBox.AutoSize = true;
            this.MeasureCheckBox.Enabled = false;
            this.MeasureCheckBox.Location = new System.Drawing.Point(226, 22);
            this.MeasureCheckBox.Name = "MeasureCheckBox";
            this.MeasureCheckBox.Size = new System.Drawing.Size(15, 14);
            this.MeasureCheckBox.TabIndex = 1;
            this.MeasureCheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasureBtn
            // 
            this.MeasureBtn.Location = new System.Drawing.Point(220, 12);
            this.MeasureBtn.Name = "MeasureBtn";
            this.MeasureBtn.Size = new System.Drawing.Size(108, 33);
            this.MeasureBtn.TabIndex = 0;
            this.MeasureBtn.Text = "Measure ";
            this.MeasureBtn.UseVisualStyleBackColor = true;
            this.MeasureBtn.Click += new System.EventHandler(this.MeasureBtn_Click);
            // 
            // GeneralizedBStandards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainStandardPanel);
            this.Controls.Add(this.StandardSelPanel);
            this.Controls.Add(this.StandardGroupBox);
            this.Name = "GeneralizedBStandards";
            this.Size = new System.Drawing.Size(335, 165);
            this.StandardSelPanel.ResumeLayout(false);
            this.StandardSelPanel.PerformLayout();
            this.MainStandardPanel.ResumeLayout(false);
            this.OpenGroupBox.ResumeLayout(false);
            this.OpenGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenRefFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPsToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenLengthPE)).EndInit();
            this.ShortGroupBox.ResumeLayout(false);
            this.ShortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShortLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortRefFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortPsToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortLengthPE)).EndInit();
            this.LoadGroupBox.ResumeLayout(false);
            this.LoadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadInductancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadResistancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadPsToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadOffsetLengthPE)).EndInit();
            this.S1PGroupBox.ResumeLayout(false);
            this.S1PGroupBox.PerformLayout();
            this.StandardGroupBox.ResumeLayout(false);
            this.StandardGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label StandardLO;
        protected System.Windows.Forms.ComboBox StandardSelectionComboBox;
        private System.Windows.Forms.Panel StandardSelPanel;
        private System.Windows.Forms.Panel MainStandardPanel;
        private System.Windows.Forms.GroupBox OpenGroupBox;
        private System.Windows.Forms.PictureBox OpenPsToMMPictureBox;
        private System.Windows.Forms.Label OpenOffsetLengthLabel;
        private System.Windows.Forms.NumericUpDown OpenLengthPE;
        private System.Windows.Forms.GroupBox ShortGroupBox;
        private System.Windows.Forms.PictureBox ShortPsToMMPictureBox;
        private System.Windows.Forms.Label ShortOffsetLengthLO;
        private System.Windows.Forms.NumericUpDown ShortLengthPE;
        private System.Windows.Forms.GroupBox LoadGroupBox;
        private System.Windows.Forms.PictureBox LoadPsToMMPictureBox;
        private System.Windows.Forms.Label LoadOffsetLengthLO;
        private System.Windows.Forms.NumericUpDown LoadOffsetLengthPE;
        private System.Windows.Forms.Label LoadResistanceLabel;
        private System.Windows.Forms.NumericUpDown LoadResistancePE;
        private System.Windows.Forms.NumericUpDown LoadInductancePE;
        private System.Windows.Forms.Label LoadInductanceLabel;
        private System.Windows.Forms.GroupBox S1PGroupBox;
        private System.Windows.Forms.Button S1PBrowseBtn;
        private System.Windows.Forms.TextBox S1PFilePathEntry;
        private System.Windows.Forms.GroupBox StandardGroupBox;
        private System.Windows.Forms.CheckBox MeasureCheckBox;
        private System.Windows.Forms.Button MeasureBtn;
        protected System.Windows.Forms.NumericUpDown ShortLossPE;
        private System.Windows.Forms.Label shortLossLabel;
        protected System.Windows.Forms.NumericUpDown ShortRefFreqPE;
        private System.Windows.Forms.Label ShortRefFreqLabel;
        private System.Windows.Forms.Label OpenRefFreqLabel;
        protected System.Windows.Forms.NumericUpDown OpenLossPE;
        private System.Windows.Forms.Label OpenLossLabel;
        protected System.Windows.Forms.NumericUpDown OpenRefFreqPE;
    }
}
