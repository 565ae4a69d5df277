namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SnPSetup2PortDlg : BaseDialogControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AC_MiddleTierPublic.MTEnum.FreqMode freqMode = AC_MiddleTierPublic.MTEnum.FreqMode.GHz;

        private AC_MiddleTierPublic.MTEnum.ConvMode convMode = AC_MiddleTierPublic.MTEnum.ConvMode.RealImag;
        private AC_MiddleTierPublic.MTEnum.SnPInterpolationType interpolationMode = AC_MiddleTierPublic.MTEnum.SnPInterpolationType.Auto;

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
            this.freqUnitsGrpBox = new System.Windows.Forms.GroupBox();
            this.hzBtn = new System.Windows.Forms.RadioButton();
            this.khzBtn = new System.Windows.Forms.RadioButton();
            this.mhzBtn = new System.Windows.Forms.RadioButton();
            this.ghzBtn = new System.Windows.Forms.RadioButton();
            this.outputFormatGrpBox = new System.Windows.Forms.GroupBox();
            this.realImagBtn = new System.Windows.Forms.RadioButton();
            this.logMagPhaseBtn = new System.Windows.Forms.RadioButton();
            this.linMagPhaseBtn = new System.Windows.Forms.RadioButton();
            this.applyBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.perSystemGrpBox = new System.Windows.Forms.GroupBox();
            this.perChannelGrpBox = new System.Windows.Forms.GroupBox();
            this.InterpolationTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.LinearInterpolationSel = new System.Windows.Forms.RadioButton();
            this.SplineInterpolationSel = new System.Windows.Forms.RadioButton();
            this.AutoInterpolationSel = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.passivityFirstChkBox = new System.Windows.Forms.CheckBox();
            this.makeCausalChkBox = new System.Windows.Forms.CheckBox();
            this.passivityToleranceLbl = new System.Windows.Forms.Label();
            this.makePassiveChkBox = new System.Windows.Forms.CheckBox();
            this.passivityTolerancePE = new System.Windows.Forms.NumericUpDown();
            this.OthersGrpBx = new System.Windows.Forms.GroupBox();
            this.SaveTraceMathCheckBox = new System.Windows.Forms.CheckBox();
            this.saveDataChkBx = new System.Windows.Forms.CheckBox();
            this.SaveSmoothingCheckBox = new System.Windows.Forms.CheckBox();
            this.s2pSwapCheckBox = new System.Windows.Forms.CheckBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.freqUnitsGrpBox.SuspendLayout();
            this.outputFormatGrpBox.SuspendLayout();
            this.perSystemGrpBox.SuspendLayout();
            this.perChannelGrpBox.SuspendLayout();
            this.InterpolationTypeGrpBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passivityTolerancePE)).BeginInit();
            this.OthersGrpBx.SuspendLayout();
            this.SuspendLayout();
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.perChannelGrpBox);
            this.scrollablePanel.Controls.Add(this.perSystemGrpBox);
            this.scrollablePanel.Controls.Add(this.applyBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(589, 504);
            //
            // toolStripContainer
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(589, 504);
            this.toolStripContainer.Size = new System.Drawing.Size(589, 504);
            //
            // freqUnitsGrpBox
            //
            this.freqUnitsGrpBox.Controls.Add(this.hzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.khzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.mhzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.ghzBtn);
            this.freqUnitsGrpBox.Location = new System.Drawing.Point(15, 19);
            this.freqUnitsGrpBox.Name = "freqUnitsGrpBox";
            this.freqUnitsGrpBox.Size = new System.Drawing.Size(511, 56);
            this.freqUnitsGrpBox.TabIndex = 0;
            this.freqUnitsGrpBox.TabStop = false;
            this.freqUnitsGrpBox.Text = "Freq. Units";
            //
            // hzBtn
            //
            this.hzBtn.AutoSize = true;
            this.hzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.hzBtn.FlatAppearance.BorderSize = 3;
            this.hzBtn.Location = new System.Drawing.Point(432, 13);
            this.hzBtn.Name = "hzBtn";
            this.hzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.hzBtn.Size = new System.Drawing.Size(58, 37);
            this.hzBtn.TabIndex = 7;
            this.hzBtn.Text = "Hz";
            this.hzBtn.UseVisualStyleBackColor = true;
            this.hzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            //
            // khzBtn
            //
            this.khzBtn.AutoSize = true;
            this.khzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.khzBtn.FlatAppearance.BorderSize = 3;
            this.khzBtn.Location = new System.Drawing.Point(304, 13);
            this.khzBtn.Name = "khzBtn";
            this.khzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.khzBtn.Size = new System.Drawing.Size(64, 37);
            this.khzBtn.TabIndex = 6;
            this.khzBtn.Text = "kHz";
            this.khzBtn.UseVisualStyleBackColor = true;
            this.khzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            //
            // mhzBtn
            //
            this.mhzBtn.AutoSize = true;
            this.mhzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.mhzBtn.FlatAppearance.BorderSize = 3;
            this.mhzBtn.Location = new System.Drawing.Point(161, 13);
            this.mhzBtn.Name = "mhzBtn";
            this.mhzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.mhzBtn.Size = new System.Drawing.Size(67, 37);
            this.mhzBtn.TabIndex = 5;
            this.mhzBtn.Text = "MHz";
            this.mhzBtn.UseVisualStyleBackColor = true;
            this.mhzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            //
            // ghzBtn
            //
            this.ghzBtn.AutoSize = true;
            this.ghzBtn.Checked = true;
            this.ghzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.ghzBtn.FlatAppearance.BorderSize = 3;
            this.ghzBtn.Location = new System.Drawing.Point(24, 13);
            this.ghzBtn.Name = "ghzBtn";
            this.ghzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.ghzBtn.Size = new System.Drawing.Size(66, 37);
            this.ghzBtn.TabIndex = 4;
            this.ghzBtn.TabStop = true;
            this.ghzBtn.Text = "GHz";
            this.ghzBtn.UseVisualStyleBackColor = true;
            this.ghzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            //
            // outputFormatGrpBox
            //
            this.outputFormatGrpBox.Controls.Add(this.realImagBtn);
            this.outputFormatGrpBox.Controls.Add(this.logMagPhaseBtn);
            this.outputFormatGrpBox.Controls.Add(this.linMagPhaseBtn);
            this.outputFormatGrpBox.Location = new System.Drawing.Point(15, 81);
            this.outputFormatGrpBox.Name = "outputFormatGrpBox";
            this.outputFormatGrpBox.Size = new System.Drawing.Size(511, 56);
            this.outputFormatGrpBox.TabIndex = 1;
            this.outputFormatGrpBox.TabStop = false;
            this.outputFormatGrpBox.Text = "Output Format";
            //
            // realImagBtn
            //
            this.realImagBtn.AutoSize = true;
            this.realImagBtn.Checked = true;
            this.realImagBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.realImagBtn.FlatAppearance.BorderSize = 3;
            this.realImagBtn.Location = new System.Drawing.Point(304, 14);
            this.realImagBtn.Name = "realImagBtn";
            this.realImagBtn.Padding = new System.Windows.Forms.Padding(10);
            this.realImagBtn.Size = new System.Drawing.Size(124, 37);
            this.realImagBtn.TabIndex = 6;
            this.realImagBtn.TabStop = true;
            this.realImagBtn.Text = "Real && Imaginary";
            this.realImagBtn.UseVisualStyleBackColor = true;
            this.realImagBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            //
            // logMagPhaseBtn
            //
            this.logMagPhaseBtn.AutoSize = true;
            this.logMagPhaseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.logMagPhaseBtn.FlatAppearance.BorderSize = 3;
            this.logMagPhaseBtn.Location = new System.Drawing.Point(161, 14);
            this.logMagPhaseBtn.Name = "logMagPhaseBtn";
            this.logMagPhaseBtn.Padding = new System.Windows.Forms.Padding(10);
            this.logMagPhaseBtn.Size = new System.Drawing.Size(129, 37);
            this.logMagPhaseBtn.TabIndex = 5;
            this.logMagPhaseBtn.Text = "Log Mag && Phase";
            this.logMagPhaseBtn.UseVisualStyleBackColor = true;
            this.logMagPhaseBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            //
            // linMagPhaseBtn
            //
            this.linMagPhaseBtn.AutoSize = true;
            this.linMagPhaseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.linMagPhaseBtn.FlatAppearance.BorderSize = 3;
            this.linMagPhaseBtn.Location = new System.Drawing.Point(24, 13);
            this.linMagPhaseBtn.Name = "linMagPhaseBtn";
            this.linMagPhaseBtn.Padding = new System.Windows.Forms.Padding(10);
            this.linMagPhaseBtn.Size = new System.Drawing.Size(140, 37);
            this.linMagPhaseBtn.TabIndex = 4;
            this.linMagPhaseBtn.Text = "Linear Mag && Phase";
            this.linMagPhaseBtn.UseVisualStyleBackColor = true;
            this.linMagPhaseBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            //
            // applyBtn
            //
            this.applyBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyBtn.Location = new System.Drawing.Point(186, 458);
            this.applyBtn.Margin = new System.Windows.Forms.Padding(4);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(104, 38);
            this.applyBtn.TabIndex = 23;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(301, 458);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(104, 38);
            this.cancelBtn.TabIndex = 22;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            //
            // perSystemGrpBox
            //
            this.perSystemGrpBox.Controls.Add(this.outputFormatGrpBox);
            this.perSystemGrpBox.Controls.Add(this.freqUnitsGrpBox);
            this.perSystemGrpBox.Location = new System.Drawing.Point(23, 10);
            this.perSystemGrpBox.Name = "perSystemGrpBox";
            this.perSystemGrpBox.Size = new System.Drawing.Size(542, 153);
            this.perSystemGrpBox.TabIndex = 25;
            this.perSystemGrpBox.TabStop = false;
            this.perSystemGrpBox.Text = "Per System";
            //
            // perChannelGrpBox
            //
            this.perChannelGrpBox.Controls.Add(this.InterpolationTypeGrpBox);
            this.perChannelGrpBox.Controls.Add(this.groupBox2);
            this.perChannelGrpBox.Controls.Add(this.OthersGrpBx);
            this.perChannelGrpBox.Location = new System.Drawing.Point(24, 169);
            this.perChannelGrpBox.Name = "perChannelGrpBox";
            this.perChannelGrpBox.Size = new System.Drawing.Size(541, 272);
            this.perChannelGrpBox.TabIndex = 10;
            this.perChannelGrpBox.TabStop = false;
            this.perChannelGrpBox.Text = "Per Channel";
            //
            // InterpolationTypeGrpBox
            //
            this.InterpolationTypeGrpBox.Controls.Add(this.LinearInterpolationSel);
            this.InterpolationTypeGrpBox.Controls.Add(this.SplineInterpolationSel);
            this.InterpolationTypeGrpBox.Controls.Add(this.AutoInterpolationSel);
            this.InterpolationTypeGrpBox.Location = new System.Drawing.Point(14, 125);
            this.InterpolationTypeGrpBox.Name = "InterpolationTypeGrpBox";
            this.InterpolationTypeGrpBox.Size = new System.Drawing.Size(511, 56);
            this.InterpolationTypeGrpBox.TabIndex = 29;
            this.InterpolationTypeGrpBox.TabStop = false;
            this.InterpolationTypeGrpBox.Text = "Interpolation Options (For Loaded SnP Files)";
            //
            // LinearInterpolationSel
            //
            this.LinearInterpolationSel.AutoSize = true;
            this.LinearInterpolationSel.Checked = true;
            this.LinearInterpolationSel.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.LinearInterpolationSel.FlatAppearance.BorderSize = 3;
            this.LinearInterpolationSel.Location = new System.Drawing.Point(304, 14);
            this.LinearInterpolationSel.Name = "LinearInterpolationSel";
            this.LinearInterpolationSel.Padding = new System.Windows.Forms.Padding(10);
            this.LinearInterpolationSel.Size = new System.Drawing.Size(110, 37);
            this.LinearInterpolationSel.TabIndex = 6;
            this.LinearInterpolationSel.TabStop = true;
            this.LinearInterpolationSel.Text = "Always Linear";
            this.LinearInterpolationSel.UseVisualStyleBackColor = true;
            this.LinearInterpolationSel.CheckedChanged += new System.EventHandler(this.InterpolationSel_CheckedChanged);
            //
            // SplineInterpolationSel
            //
            this.SplineInterpolationSel.AutoSize = true;
            this.SplineInterpolationSel.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.SplineInterpolationSel.FlatAppearance.BorderSize = 3;
            this.SplineInterpolationSel.Location = new System.Drawing.Point(161, 14);
            this.SplineInterpolationSel.Name = "SplineInterpolationSel";
            this.SplineInterpolationSel.Padding = new System.Windows.Forms.Padding(10);
            this.SplineInterpolationSel.Size = new System.Drawing.Size(110, 37);
            this.SplineInterpolationSel.TabIndex = 5;
            this.SplineInterpolationSel.Text = "Always Spline";
            this.SplineInterpolationSel.UseVisualStyleBackColor = true;
            this.SplineInterpolationSel.CheckedChanged += new System.EventHandler(this.InterpolationSel_CheckedChanged);
            //
            // AutoInterpolationSel
            //
            this.AutoInterpolationSel.AutoSize = true;
            this.AutoInterpolationSel.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.AutoInterpolationSel.FlatAppearance.BorderSize = 3;
            this.AutoInterpolationSel.Location = new System.Drawing.Point(24, 13);
            this.AutoInterpolationSel.Name = "AutoInterpolationSel";
            this.AutoInterpolationSel.Padding = new System.Windows.Forms.Padding(10);
            this.AutoInterpolationSel.Size = new System.Drawing.Size(67, 37);
            this.AutoInterpolationSel.TabIndex = 4;
            this.AutoInterpolationSel.Text = "Auto";
            this.AutoInterpolationSel.UseVisualStyleBackColor = true;
            this.AutoInterpolationSel.CheckedChanged += new System.EventHandler(this.InterpolationSel_CheckedChanged);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.passivityFirstChkBox);
            this.groupBox2.Controls.Add(this.makeCausalChkBox);
            this.groupBox2.Controls.Add(this.passivityToleranceLbl);
            this.groupBox2.Controls.Add(this.makePassiveChkBox);
            this.groupBox2.Controls.Add(this.passivityTolerancePE);
            this.groupBox2.Location = new System.Drawing.Point(14, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(511, 81);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Passivity && Causality Enforcement";
            //
            // passivityFirstChkBox
            //
            this.passivityFirstChkBox.AutoSize = true;
            this.passivityFirstChkBox.Location = new System.Drawing.Point(394, 26);
            this.passivityFirstChkBox.Name = "passivityFirstChkBox";
            this.passivityFirstChkBox.Size = new System.Drawing.Size(89, 17);
            this.passivityFirstChkBox.TabIndex = 1;
            this.passivityFirstChkBox.Text = "Passivity First";
            this.passivityFirstChkBox.UseVisualStyleBackColor = true;
            //
            // makeCausalChkBox
            //
            this.makeCausalChkBox.AutoSize = true;
            this.makeCausalChkBox.Location = new System.Drawing.Point(35, 49);
            this.makeCausalChkBox.Name = "makeCausalChkBox";
            this.makeCausalChkBox.Size = new System.Drawing.Size(88, 17);
            this.makeCausalChkBox.TabIndex = 0;
            this.makeCausalChkBox.Text = "Make Causal";
            this.makeCausalChkBox.UseVisualStyleBackColor = true;
            //
            // passivityToleranceLbl
            //
            this.passivityToleranceLbl.AutoSize = true;
            this.passivityToleranceLbl.Location = new System.Drawing.Point(177, 27);
            this.passivityToleranceLbl.Name = "passivityToleranceLbl";
            this.passivityToleranceLbl.Size = new System.Drawing.Size(55, 13);
            this.passivityToleranceLbl.TabIndex = 27;
            this.passivityToleranceLbl.Text = "Tolerance";
            //
            // makePassiveChkBox
            //
            this.makePassiveChkBox.AutoSize = true;
            this.makePassiveChkBox.Location = new System.Drawing.Point(35, 26);
            this.makePassiveChkBox.Name = "makePassiveChkBox";
            this.makePassiveChkBox.Size = new System.Drawing.Size(93, 17);
            this.makePassiveChkBox.TabIndex = 0;
            this.makePassiveChkBox.Text = "Make Passive";
            this.makePassiveChkBox.UseVisualStyleBackColor = true;
            //
            // passivityTolerancePE
            //
            this.passivityTolerancePE.DecimalPlaces = 10;
            this.passivityTolerancePE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.passivityTolerancePE.Location = new System.Drawing.Point(237, 26);
            this.passivityTolerancePE.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.passivityTolerancePE.Name = "passivityTolerancePE";
            this.passivityTolerancePE.Size = new System.Drawing.Size(93, 20);
            this.passivityTolerancePE.TabIndex = 26;
            //
            // OthersGrpBx
            //
            this.OthersGrpBx.Controls.Add(this.s2pSwapCheckBox);
            this.OthersGrpBx.Controls.Add(this.SaveTraceMathCheckBox);
            this.OthersGrpBx.Controls.Add(this.saveDataChkBx);
            this.OthersGrpBx.Controls.Add(this.SaveSmoothingCheckBox);
            this.OthersGrpBx.Location = new System.Drawing.Point(14, 193);
            this.OthersGrpBx.Name = "OthersGrpBx";
            this.OthersGrpBx.Size = new System.Drawing.Size(511, 65);
            this.OthersGrpBx.TabIndex = 25;
            this.OthersGrpBx.TabStop = false;
            this.OthersGrpBx.Text = "Others";
            //
            // SaveTraceMathCheckBox
            //
            this.SaveTraceMathCheckBox.AutoSize = true;
            this.SaveTraceMathCheckBox.Location = new System.Drawing.Point(173, 19);
            this.SaveTraceMathCheckBox.Name = "SaveTraceMathCheckBox";
            this.SaveTraceMathCheckBox.Size = new System.Drawing.Size(109, 17);
            this.SaveTraceMathCheckBox.TabIndex = 1;
            this.SaveTraceMathCheckBox.Text = "Save Trace Math";
            this.SaveTraceMathCheckBox.UseVisualStyleBackColor = true;
            //
            // saveDataChkBx
            //
            this.saveDataChkBx.AutoSize = true;
            this.saveDataChkBx.Location = new System.Drawing.Point(35, 19);
            this.saveDataChkBx.Name = "saveDataChkBx";
            this.saveDataChkBx.Size = new System.Drawing.Size(109, 17);
            this.saveDataChkBx.TabIndex = 0;
            this.saveDataChkBx.Text = "Save Gated Data";
            this.saveDataChkBx.UseVisualStyleBackColor = true;
            //
            // SaveSmoothingCheckBox
            //
            this.SaveSmoothingCheckBox.AutoSize = true;
            this.SaveSmoothingCheckBox.Location = new System.Drawing.Point(320, 19);
            this.SaveSmoothingCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.SaveSmoothingCheckBox.Name = "SaveSmoothingCheckBox";
            this.SaveSmoothingCheckBox.Size = new System.Drawing.Size(104, 17);
            this.SaveSmoothingCheckBox.TabIndex = 2;
            this.SaveSmoothingCheckBox.Text = "Save Smoothing";
            this.SaveSmoothingCheckBox.UseVisualStyleBackColor = true;
            //
            // s2pSwapCheckBox
            //
            this.s2pSwapCheckBox.AutoSize = true;
            this.s2pSwapCheckBox.Location = new System.Drawing.Point(35, 42);
            this.s2pSwapCheckBox.Name = "s2pSwapCheckBox";
            this.s2pSwapCheckBox.Size = new System.Drawing.Size(80, 17);
            this.s2pSwapCheckBox.TabIndex = 3;
            this.s2pSwapCheckBox.Text = "Swap Ports";
            this.s2pSwapCheckBox.UseVisualStyleBackColor = true;
            //
            // SnPSetup2PortDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(589, 504);
            this.Name = "SnPSetup2PortDlg";
            this.Text = "SnP Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.freqUnitsGrpBox.ResumeLayout(false);
            this.freqUnitsGrpBox.PerformLayout();
            this.outputFormatGrpBox.ResumeLayout(false);
            this.outputFormatGrpBox.PerformLayout();
            this.perSystemGrpBox.ResumeLayout(false);
            this.perChannelGrpBox.ResumeLayout(false);
            this.InterpolationTypeGrpBox.ResumeLayout(false);
            this.InterpolationTypeGrpBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passivityTolerancePE)).EndInit();
            this.OthersGrpBx.ResumeLayout(false);
            this.OthersGrpBx.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox freqUnitsGrpBox;
        private System.Windows.Forms.RadioButton ghzBtn;
        private System.Windows.Forms.RadioButton hzBtn;
        private System.Windows.Forms.RadioButton khzBtn;
        private System.Windows.Forms.RadioButton mhzBtn;
        private System.Windows.Forms.GroupBox outputFormatGrpBox;
        private System.Windows.Forms.RadioButton realImagBtn;
        private System.Windows.Forms.RadioButton logMagPhaseBtn;
        private System.Windows.Forms.RadioButton linMagPhaseBtn;
        private System.Windows.Forms.Button applyBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox perSystemGrpBox;
        private System.Windows.Forms.GroupBox perChannelGrpBox;
        private System.Windows.Forms.GroupBox OthersGrpBx;
        private System.Windows.Forms.CheckBox saveDataChkBx;
        private System.Windows.Forms.CheckBox makePassiveChkBox;
        private System.Windows.Forms.Label passivityToleranceLbl;
        protected System.Windows.Forms.NumericUpDown passivityTolerancePE;
        private System.Windows.Forms.CheckBox SaveTraceMathCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox passivityFirstChkBox;
        private System.Windows.Forms.CheckBox makeCausalChkBox;
        private System.Windows.Forms.GroupBox InterpolationTypeGrpBox;
        private System.Windows.Forms.RadioButton LinearInterpolationSel;
        private System.Windows.Forms.RadioButton SplineInterpolationSel;
        private System.Windows.Forms.RadioButton AutoInterpolationSel;
        private System.Windows.Forms.CheckBox SaveSmoothingCheckBox;
        private System.Windows.Forms.CheckBox s2pSwapCheckBox;
    }
}
