#pragma warning disable 1591

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TMSConfigurationDlg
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

        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.GroupBox DiffPortOffsetGrpBox;
        private System.Windows.Forms.Label diffPortOffsetSrcPortlabel;
        private System.Windows.Forms.ComboBox diffPortOffsetSrcPortcomboBox;
        private System.Windows.Forms.GroupBox offsetgrpBox;
        private System.Windows.Forms.NumericUpDown powerOffsetSrcPortsPE;
        private System.Windows.Forms.NumericUpDown phaseOffsetPE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label powerOffsetSrcPortslabel;
        private System.Windows.Forms.Label phaseOffsetSrcPortslabel;
        private System.Windows.Forms.GroupBox phaseSweepGrpBox;
        private System.Windows.Forms.NumericUpDown phaseStopSrcPortsPE;
        private System.Windows.Forms.NumericUpDown numCWPointtextBoxNumeric;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label numOfCWPointsLabel;
        private System.Windows.Forms.Label phaseStopSrcPortslabel;
        private System.Windows.Forms.CheckBox enablePhaseSweepcheckBox;
        private System.Windows.Forms.NumericUpDown phaseStartSrcPortsPE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label phaseStartSrcPortslabel;

        private void InitializeComponent()
        {
            this.closeBtn = new System.Windows.Forms.Button();
            this.DiffPortOffsetGrpBox = new System.Windows.Forms.GroupBox();
            this.phaseSweepGrpBox = new System.Windows.Forms.GroupBox();
            this.phaseStartSrcPortsPE = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.phaseStartSrcPortslabel = new System.Windows.Forms.Label();
            this.phaseStopSrcPortsPE = new System.Windows.Forms.NumericUpDown();
            this.numCWPointtextBoxNumeric = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numOfCWPointsLabel = new System.Windows.Forms.Label();
            this.phaseStopSrcPortslabel = new System.Windows.Forms.Label();
            this.enablePhaseSweepcheckBox = new System.Windows.Forms.CheckBox();
            this.offsetgrpBox = new System.Windows.Forms.GroupBox();
            this.powerOffsetSrcPortsPE = new System.Windows.Forms.NumericUpDown();
            this.phaseOffsetPE = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.powerOffsetSrcPortslabel = new System.Windows.Forms.Label();
            this.phaseOffsetSrcPortslabel = new System.Windows.Forms.Label();
            this.diffPortOffsetSrcPortlabel = new System.Windows.Forms.Label();
            this.diffPortOffsetSrcPortcomboBox = new System.Windows.Forms.ComboBox();
            this.stimulusGroupBox.SuspendLayout();
            this.PortGrpBox.SuspendLayout();
            this.defineTypeGrpBox.SuspendLayout();
            this.changeTraceGrpBox.SuspendLayout();
            this.portGroupBox.SuspendLayout();
            this.dutPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.oneDiff1SingletonPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.twoDiffPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.onediff2SingletonsPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.singleEnded2PortPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.OneDiff2PortRevTMSPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.OneDiff2PortPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.twoDiffRevTMSPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.onediff2SingletonsRevTMSPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.oneDiff1SingletonRevTMSPic).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.DiffPortOffsetGrpBox.SuspendLayout();
            this.phaseSweepGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phaseStartSrcPortsPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phaseStopSrcPortsPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCWPointtextBoxNumeric)).BeginInit();
            this.offsetgrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerOffsetSrcPortsPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phaseOffsetPE)).BeginInit();
            this.SuspendLayout();
            // 
            // stimulusGroupBox
            // 
            this.stimulusGroupBox.Location = new System.Drawing.Point(26, 11);
            // 
            // PortGrpBox
            // 
            this.PortGrpBox.Location = new System.Drawing.Point(25, 62);
            this.PortGrpBox.Size = new System.Drawing.Size(608, 321);
            this.PortGrpBox.Enter += new System.EventHandler(this.PortGrpBox_Enter);
            // 
            // donePortSelection
            // 
            this.donePortSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.DiffPortOffsetGrpBox);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(660, 628);
            this.scrollablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.scrollablePanel_Paint);
            this.scrollablePanel.Controls.SetChildIndex(this.stimulusGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.PortGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeBtn, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.DiffPortOffsetGrpBox, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(660, 628);
            this.toolStripContainer.Size = new System.Drawing.Size(660, 628);
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(279, 585);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(104, 35);
            this.closeBtn.TabIndex = 24;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click_1);
            // 
            // DiffPortOffsetGrpBox
            // 
            this.DiffPortOffsetGrpBox.Controls.Add(this.phaseSweepGrpBox);
            this.DiffPortOffsetGrpBox.Controls.Add(this.offsetgrpBox);
            this.DiffPortOffsetGrpBox.Controls.Add(this.diffPortOffsetSrcPortlabel);
            this.DiffPortOffsetGrpBox.Controls.Add(this.diffPortOffsetSrcPortcomboBox);
            this.DiffPortOffsetGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.DiffPortOffsetGrpBox.Location = new System.Drawing.Point(25, 387);
            this.DiffPortOffsetGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.DiffPortOffsetGrpBox.Name = "DiffPortOffsetGrpBox";
            this.DiffPortOffsetGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.DiffPortOffsetGrpBox.Size = new System.Drawing.Size(608, 190);
            this.DiffPortOffsetGrpBox.TabIndex = 30;
            this.DiffPortOffsetGrpBox.TabStop = false;
            this.DiffPortOffsetGrpBox.Text = "Differential Port Offset";
            // 
            // phaseSweepGrpBox
            // 
            this.phaseSweepGrpBox.Controls.Add(this.phaseStartSrcPortsPE);
            this.phaseSweepGrpBox.Controls.Add(this.label1);
            this.phaseSweepGrpBox.Controls.Add(this.phaseStartSrcPortslabel);
            this.phaseSweepGrpBox.Controls.Add(this.phaseStopSrcPortsPE);
            this.phaseSweepGrpBox.Controls.Add(this.numCWPointtextBoxNumeric);
            this.phaseSweepGrpBox.Controls.Add(this.label9);
            this.phaseSweepGrpBox.Controls.Add(this.numOfCWPointsLabel);
            this.phaseSweepGrpBox.Controls.Add(this.phaseStopSrcPortslabel);
            this.phaseSweepGrpBox.Controls.Add(this.enablePhaseSweepcheckBox);
            this.phaseSweepGrpBox.Location = new System.Drawing.Point(8, 101);
            this.phaseSweepGrpBox.Name = "phaseSweepGrpBox";
            this.phaseSweepGrpBox.Size = new System.Drawing.Size(593, 80);
            this.phaseSweepGrpBox.TabIndex = 34;
            this.phaseSweepGrpBox.TabStop = false;
            this.phaseSweepGrpBox.Text = "Phase Sweep (CW Only)";
            // 
            // phaseStartSrcPortsPE
            // 
            this.phaseStartSrcPortsPE.DecimalPlaces = 2;
            this.phaseStartSrcPortsPE.Location = new System.Drawing.Point(468, 19);
            this.phaseStartSrcPortsPE.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.phaseStartSrcPortsPE.Minimum = new decimal(new int[] {
            3600,
            0,
            0,
            -2147483648});
            this.phaseStartSrcPortsPE.Name = "phaseStartSrcPortsPE";
            this.phaseStartSrcPortsPE.Size = new System.Drawing.Size(76, 22);
            this.phaseStartSrcPortsPE.TabIndex = 38;
            this.phaseStartSrcPortsPE.ValueChanged += new System.EventHandler(this.phaseStartSrcPortsPE_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(550, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "deg";
            // 
            // phaseStartSrcPortslabel
            // 
            this.phaseStartSrcPortslabel.AutoSize = true;
            this.phaseStartSrcPortslabel.Location = new System.Drawing.Point(381, 22);
            this.phaseStartSrcPortslabel.Name = "phaseStartSrcPortslabel";
            this.phaseStartSrcPortslabel.Size = new System.Drawing.Size(80, 16);
            this.phaseStartSrcPortslabel.TabIndex = 36;
            this.phaseStartSrcPortslabel.Text = "Phase Start:";
            // 
            // phaseStopSrcPortsPE
            // 
            this.phaseStopSrcPortsPE.DecimalPlaces = 2;
            this.phaseStopSrcPortsPE.Location = new System.Drawing.Point(468, 48);
            this.phaseStopSrcPortsPE.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.phaseStopSrcPortsPE.Minimum = new decimal(new int[] {
            3600,
            0,
            0,
            -2147483648});
            this.phaseStopSrcPortsPE.Name = "phaseStopSrcPortsPE";
            this.phaseStopSrcPortsPE.Size = new System.Drawing.Size(76, 22);
            this.phaseStopSrcPortsPE.TabIndex = 35;
            this.phaseStopSrcPortsPE.Value = new decimal(new int[] {
            1800,
            0,
            0,
            65536});
            this.phaseStopSrcPortsPE.ValueChanged += new System.EventHandler(this.phaseStopSrcPortsPE_ValueChanged);
            // 
            // numCWPointtextBoxNumeric
            // 
            this.numCWPointtextBoxNumeric.Location = new System.Drawing.Point(131, 48);
            this.numCWPointtextBoxNumeric.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCWPointtextBoxNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCWPointtextBoxNumeric.Name = "numCWPointtextBoxNumeric";
            this.numCWPointtextBoxNumeric.Size = new System.Drawing.Size(76, 22);
            this.numCWPointtextBoxNumeric.TabIndex = 33;
            this.numCWPointtextBoxNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCWPointtextBoxNumeric.ValueChanged += new System.EventHandler(this.numCWPointtextBoxNumeric_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(550, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 16);
            this.label9.TabIndex = 32;
            this.label9.Text = "deg";
            // 
            // numOfCWPointsLabel
            // 
            this.numOfCWPointsLabel.AutoSize = true;
            this.numOfCWPointsLabel.Location = new System.Drawing.Point(15, 51);
            this.numOfCWPointsLabel.Name = "numOfCWPointsLabel";
            this.numOfCWPointsLabel.Size = new System.Drawing.Size(113, 16);
            this.numOfCWPointsLabel.TabIndex = 31;
            this.numOfCWPointsLabel.Text = "Number of Points:";
            // 
            // phaseStopSrcPortslabel
            // 
            this.phaseStopSrcPortslabel.AutoSize = true;
            this.phaseStopSrcPortslabel.Location = new System.Drawing.Point(381, 51);
            this.phaseStopSrcPortslabel.Name = "phaseStopSrcPortslabel";
            this.phaseStopSrcPortslabel.Size = new System.Drawing.Size(81, 16);
            this.phaseStopSrcPortslabel.TabIndex = 28;
            this.phaseStopSrcPortslabel.Text = "Phase Stop:";
            // 
            // enablePhaseSweepcheckBox
            // 
            this.enablePhaseSweepcheckBox.AutoSize = true;
            this.enablePhaseSweepcheckBox.Location = new System.Drawing.Point(15, 20);
            this.enablePhaseSweepcheckBox.Name = "enablePhaseSweepcheckBox";
            this.enablePhaseSweepcheckBox.Size = new System.Drawing.Size(157, 20);
            this.enablePhaseSweepcheckBox.TabIndex = 30;
            this.enablePhaseSweepcheckBox.Text = "Enable Phase Sweep";
            this.enablePhaseSweepcheckBox.UseVisualStyleBackColor = true;
            this.enablePhaseSweepcheckBox.CheckedChanged += new System.EventHandler(this.enablePhaseSweepcheckBox_CheckedChanged);
            // 
            // offsetgrpBox
            // 
            this.offsetgrpBox.Controls.Add(this.powerOffsetSrcPortsPE);
            this.offsetgrpBox.Controls.Add(this.phaseOffsetPE);
            this.offsetgrpBox.Controls.Add(this.label7);
            this.offsetgrpBox.Controls.Add(this.label5);
            this.offsetgrpBox.Controls.Add(this.powerOffsetSrcPortslabel);
            this.offsetgrpBox.Controls.Add(this.phaseOffsetSrcPortslabel);
            this.offsetgrpBox.Location = new System.Drawing.Point(8, 44);
            this.offsetgrpBox.Name = "offsetgrpBox";
            this.offsetgrpBox.Size = new System.Drawing.Size(593, 52);
            this.offsetgrpBox.TabIndex = 33;
            this.offsetgrpBox.TabStop = false;
            this.offsetgrpBox.Text = "Offset";
            // 
            // powerOffsetSrcPortsPE
            // 
            this.powerOffsetSrcPortsPE.DecimalPlaces = 2;
            this.powerOffsetSrcPortsPE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.powerOffsetSrcPortsPE.Location = new System.Drawing.Point(468, 20);
            this.powerOffsetSrcPortsPE.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.powerOffsetSrcPortsPE.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.powerOffsetSrcPortsPE.Name = "powerOffsetSrcPortsPE";
            this.powerOffsetSrcPortsPE.Size = new System.Drawing.Size(76, 22);
            this.powerOffsetSrcPortsPE.TabIndex = 38;
            this.powerOffsetSrcPortsPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.powerOffsetSrcPortsPE.ValueChanged += new System.EventHandler(this.powerOffsetSrcPortsPE_ValueChanged);
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.DecimalPlaces = 2;
            this.phaseOffsetPE.Location = new System.Drawing.Point(104, 19);
            this.phaseOffsetPE.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.Size = new System.Drawing.Size(76, 22);
            this.phaseOffsetPE.TabIndex = 37;
            this.phaseOffsetPE.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
            this.phaseOffsetPE.ValueChanged += new System.EventHandler(this.phaseOffsetPE_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(185, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 16);
            this.label7.TabIndex = 36;
            this.label7.Text = "deg";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(550, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 35;
            this.label5.Text = "dB";
            // 
            // powerOffsetSrcPortslabel
            // 
            this.powerOffsetSrcPortslabel.AutoSize = true;
            this.powerOffsetSrcPortslabel.Location = new System.Drawing.Point(381, 22);
            this.powerOffsetSrcPortslabel.Name = "powerOffsetSrcPortslabel";
            this.powerOffsetSrcPortslabel.Size = new System.Drawing.Size(86, 16);
            this.powerOffsetSrcPortslabel.TabIndex = 34;
            this.powerOffsetSrcPortslabel.Text = "Power Offset:";
            // 
            // phaseOffsetSrcPortslabel
            // 
            this.phaseOffsetSrcPortslabel.AutoSize = true;
            this.phaseOffsetSrcPortslabel.Location = new System.Drawing.Point(15, 22);
            this.phaseOffsetSrcPortslabel.Name = "phaseOffsetSrcPortslabel";
            this.phaseOffsetSrcPortslabel.Size = new System.Drawing.Size(87, 16);
            this.phaseOffsetSrcPortslabel.TabIndex = 33;
            this.phaseOffsetSrcPortslabel.Text = "Phase Offset:";
            // 
            // diffPortOffsetSrcPortlabel
            // 
            this.diffPortOffsetSrcPortlabel.AutoSize = true;
            this.diffPortOffsetSrcPortlabel.Location = new System.Drawing.Point(205, 20);
            this.diffPortOffsetSrcPortlabel.Name = "diffPortOffsetSrcPortlabel";
            this.diffPortOffsetSrcPortlabel.Size = new System.Drawing.Size(123, 16);
            this.diffPortOffsetSrcPortlabel.TabIndex = 25;
            this.diffPortOffsetSrcPortlabel.Text = "Referenced to Port:";
            // 
            // diffPortOffsetSrcPortcomboBox
            // 
            this.diffPortOffsetSrcPortcomboBox.FormattingEnabled = true;
            this.diffPortOffsetSrcPortcomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.diffPortOffsetSrcPortcomboBox.Location = new System.Drawing.Point(331, 16);
            this.diffPortOffsetSrcPortcomboBox.Name = "diffPortOffsetSrcPortcomboBox";
            this.diffPortOffsetSrcPortcomboBox.Size = new System.Drawing.Size(76, 24);
            this.diffPortOffsetSrcPortcomboBox.Sorted = true;
            this.diffPortOffsetSrcPortcomboBox.TabIndex = 26;
            this.diffPortOffsetSrcPortcomboBox.Text = "1";
            this.diffPortOffsetSrcPortcomboBox.SelectedIndexChanged += new System.EventHandler(this.diffPortOffsetSrcPortcomboBox_SelectedIndexChanged);
            // 
            // TMSConfigurationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(660, 628);
            this.DialogName = "True Mode Stimulus Configuration";
            this.Name = "TMSConfigurationDlg";
            this.Text = "DifferentialView™ - True Mode Stimulus Configuration";
            this.stimulusGroupBox.ResumeLayout(false);
            this.stimulusGroupBox.PerformLayout();
            this.PortGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.PerformLayout();
            this.changeTraceGrpBox.ResumeLayout(false);
            this.portGroupBox.ResumeLayout(false);
            this.portGroupBox.PerformLayout();
            this.dutPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.oneDiff1SingletonPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.twoDiffPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.onediff2SingletonsPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.singleEnded2PortPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.OneDiff2PortRevTMSPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.OneDiff2PortPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.twoDiffRevTMSPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.onediff2SingletonsRevTMSPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.oneDiff1SingletonRevTMSPic).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.DiffPortOffsetGrpBox.ResumeLayout(false);
            this.DiffPortOffsetGrpBox.PerformLayout();
            this.phaseSweepGrpBox.ResumeLayout(false);
            this.phaseSweepGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phaseStartSrcPortsPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phaseStopSrcPortsPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCWPointtextBoxNumeric)).EndInit();
            this.offsetgrpBox.ResumeLayout(false);
            this.offsetgrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerOffsetSrcPortsPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phaseOffsetPE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
