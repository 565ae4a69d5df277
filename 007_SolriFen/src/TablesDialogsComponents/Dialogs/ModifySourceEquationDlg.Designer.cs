namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ModifySourceEquationDlg : BaseDialogControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.startFLabel = new System.Windows.Forms.Label();
            this.stopFLabel = new System.Windows.Forms.Label();
            this.startFPE = new System.Windows.Forms.NumericUpDown();
            this.stopFPE = new System.Windows.Forms.NumericUpDown();
            this.LOLabel = new System.Windows.Forms.Label();
            this.RFLabel = new System.Windows.Forms.Label();
            this.LOMultiplierPE = new System.Windows.Forms.NumericUpDown();
            this.LODivisorPE = new System.Windows.Forms.NumericUpDown();
            this.RFMultiplierPE = new System.Windows.Forms.NumericUpDown();
            this.RFDivisorPE = new System.Windows.Forms.NumericUpDown();
            this.equationLabel = new System.Windows.Forms.Label();
            this.LOEqnLabel1 = new System.Windows.Forms.Label();
            this.RFEqnLabel1 = new System.Windows.Forms.Label();
            this.LOEqnLabel2 = new System.Windows.Forms.Label();
            this.RFEqnLabel2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.bbBreakFreqPE = new System.Windows.Forms.NumericUpDown();
            this.bbBreakFreqLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startFPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LOMultiplierPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LODivisorPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFMultiplierPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFDivisorPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbBreakFreqPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.bbBreakFreqPE);
            this.scrollablePanel.Controls.Add(this.bbBreakFreqLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.RFEqnLabel2);
            this.scrollablePanel.Controls.Add(this.LOEqnLabel2);
            this.scrollablePanel.Controls.Add(this.RFEqnLabel1);
            this.scrollablePanel.Controls.Add(this.LOEqnLabel1);
            this.scrollablePanel.Controls.Add(this.equationLabel);
            this.scrollablePanel.Controls.Add(this.RFDivisorPE);
            this.scrollablePanel.Controls.Add(this.RFMultiplierPE);
            this.scrollablePanel.Controls.Add(this.LODivisorPE);
            this.scrollablePanel.Controls.Add(this.LOMultiplierPE);
            this.scrollablePanel.Controls.Add(this.RFLabel);
            this.scrollablePanel.Controls.Add(this.LOLabel);
            this.scrollablePanel.Controls.Add(this.stopFPE);
            this.scrollablePanel.Controls.Add(this.startFPE);
            this.scrollablePanel.Controls.Add(this.stopFLabel);
            this.scrollablePanel.Controls.Add(this.startFLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(437, 252);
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
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(437, 252);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(437, 277);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // startFLabel
            // 
            this.startFLabel.AutoSize = true;
            this.startFLabel.Location = new System.Drawing.Point(18, 30);
            this.startFLabel.Name = "startFLabel";
            this.startFLabel.Size = new System.Drawing.Size(68, 13);
            this.startFLabel.TabIndex = 0;
            this.startFLabel.Text = "Start F (GHz)";
            // 
            // stopFLabel
            // 
            this.stopFLabel.AutoSize = true;
            this.stopFLabel.Location = new System.Drawing.Point(18, 59);
            this.stopFLabel.Name = "stopFLabel";
            this.stopFLabel.Size = new System.Drawing.Size(68, 13);
            this.stopFLabel.TabIndex = 1;
            this.stopFLabel.Text = "Stop F (GHz)";
            // 
            // startFPE
            // 
            this.startFPE.DecimalPlaces = 9;
            this.startFPE.Location = new System.Drawing.Point(93, 28);
            this.startFPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.startFPE.Name = "startFPE";
            this.startFPE.Size = new System.Drawing.Size(120, 20);
            this.startFPE.TabIndex = 1;
            this.startFPE.ValueChanged += new System.EventHandler(this.startFPE_ValueChanged);
            this.startFPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // stopFPE
            // 
            this.stopFPE.DecimalPlaces = 9;
            this.stopFPE.Location = new System.Drawing.Point(93, 57);
            this.stopFPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.stopFPE.Name = "stopFPE";
            this.stopFPE.Size = new System.Drawing.Size(120, 20);
            this.stopFPE.TabIndex = 2;
            this.stopFPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LOLabel
            // 
            this.LOLabel.AutoSize = true;
            this.LOLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LOLabel.Location = new System.Drawing.Point(18, 133);
            this.LOLabel.Name = "LOLabel";
            this.LOLabel.Size = new System.Drawing.Size(85, 13);
            this.LOLabel.TabIndex = 4;
            this.LOLabel.Text = "LO (Ext Src 1) = ";
            // 
            // RFLabel
            // 
            this.RFLabel.AutoSize = true;
            this.RFLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RFLabel.Location = new System.Drawing.Point(18, 175);
            this.RFLabel.Name = "RFLabel";
            this.RFLabel.Size = new System.Drawing.Size(85, 13);
            this.RFLabel.TabIndex = 5;
            this.RFLabel.Text = "RF (Ext Src 2) = ";
            // 
            // LOMultiplierPE
            // 
            this.LOMultiplierPE.Location = new System.Drawing.Point(104, 130);
            this.LOMultiplierPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LOMultiplierPE.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.LOMultiplierPE.Name = "LOMultiplierPE";
            this.LOMultiplierPE.Size = new System.Drawing.Size(60, 20);
            this.LOMultiplierPE.TabIndex = 4;
            this.LOMultiplierPE.Value = new decimal(new int[] {
            10,
            0,
            0,
            655360});
            this.LOMultiplierPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LODivisorPE
            // 
            this.LODivisorPE.Location = new System.Drawing.Point(190, 130);
            this.LODivisorPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LODivisorPE.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.LODivisorPE.Name = "LODivisorPE";
            this.LODivisorPE.Size = new System.Drawing.Size(60, 20);
            this.LODivisorPE.TabIndex = 5;
            this.LODivisorPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RFMultiplierPE
            // 
            this.RFMultiplierPE.Location = new System.Drawing.Point(104, 173);
            this.RFMultiplierPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.RFMultiplierPE.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.RFMultiplierPE.Name = "RFMultiplierPE";
            this.RFMultiplierPE.Size = new System.Drawing.Size(60, 20);
            this.RFMultiplierPE.TabIndex = 6;
            this.RFMultiplierPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RFDivisorPE
            // 
            this.RFDivisorPE.Location = new System.Drawing.Point(190, 173);
            this.RFDivisorPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.RFDivisorPE.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.RFDivisorPE.Name = "RFDivisorPE";
            this.RFDivisorPE.Size = new System.Drawing.Size(60, 20);
            this.RFDivisorPE.TabIndex = 7;
            this.RFDivisorPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // equationLabel
            // 
            this.equationLabel.AutoSize = true;
            this.equationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.equationLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.equationLabel.Location = new System.Drawing.Point(101, 101);
            this.equationLabel.Name = "equationLabel";
            this.equationLabel.Size = new System.Drawing.Size(220, 13);
            this.equationLabel.TabIndex = 10;
            this.equationLabel.Text = "Multiplier        /      Divisor                            IF";
            // 
            // LOEqnLabel1
            // 
            this.LOEqnLabel1.AutoSize = true;
            this.LOEqnLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LOEqnLabel1.Location = new System.Drawing.Point(170, 130);
            this.LOEqnLabel1.Name = "LOEqnLabel1";
            this.LOEqnLabel1.Size = new System.Drawing.Size(14, 20);
            this.LOEqnLabel1.TabIndex = 12;
            this.LOEqnLabel1.Text = "/";
            // 
            // RFEqnLabel1
            // 
            this.RFEqnLabel1.AutoSize = true;
            this.RFEqnLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RFEqnLabel1.Location = new System.Drawing.Point(170, 173);
            this.RFEqnLabel1.Name = "RFEqnLabel1";
            this.RFEqnLabel1.Size = new System.Drawing.Size(14, 20);
            this.RFEqnLabel1.TabIndex = 13;
            this.RFEqnLabel1.Text = "/";
            // 
            // LOEqnLabel2
            // 
            this.LOEqnLabel2.AutoSize = true;
            this.LOEqnLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LOEqnLabel2.Location = new System.Drawing.Point(256, 130);
            this.LOEqnLabel2.Name = "LOEqnLabel2";
            this.LOEqnLabel2.Size = new System.Drawing.Size(146, 20);
            this.LOEqnLabel2.TabIndex = 14;
            this.LOEqnLabel2.Text = "* (F - 12.35 MHz)";
            // 
            // RFEqnLabel2
            // 
            this.RFEqnLabel2.AutoSize = true;
            this.RFEqnLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RFEqnLabel2.Location = new System.Drawing.Point(256, 173);
            this.RFEqnLabel2.Name = "RFEqnLabel2";
            this.RFEqnLabel2.Size = new System.Drawing.Size(32, 20);
            this.RFEqnLabel2.TabIndex = 15;
            this.RFEqnLabel2.Text = "* F";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(121, 228);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(220, 228);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // bbBreakFreqPE
            // 
            this.bbBreakFreqPE.DecimalPlaces = 9;
            this.bbBreakFreqPE.Enabled = false;
            this.bbBreakFreqPE.Location = new System.Drawing.Point(272, 57);
            this.bbBreakFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.bbBreakFreqPE.Name = "bbBreakFreqPE";
            this.bbBreakFreqPE.Size = new System.Drawing.Size(120, 20);
            this.bbBreakFreqPE.TabIndex = 3;
            this.bbBreakFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // bbBreakFreqLabel
            // 
            this.bbBreakFreqLabel.AutoSize = true;
            this.bbBreakFreqLabel.Location = new System.Drawing.Point(269, 41);
            this.bbBreakFreqLabel.Name = "bbBreakFreqLabel";
            this.bbBreakFreqLabel.Size = new System.Drawing.Size(129, 13);
            this.bbBreakFreqLabel.TabIndex = 19;
            this.bbBreakFreqLabel.Text = "Broadband Break F (GHz)";
            // 
            // ModifySourceEquationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(437, 277);
            this.Name = "ModifySourceEquationDlg";
            this.Text = "Modify External Source Equations";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startFPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LOMultiplierPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LODivisorPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFMultiplierPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFDivisorPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbBreakFreqPE)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label RFLabel;
        private System.Windows.Forms.Label LOLabel;
        private System.Windows.Forms.NumericUpDown stopFPE;
        private System.Windows.Forms.NumericUpDown startFPE;
        private System.Windows.Forms.Label stopFLabel;
        private System.Windows.Forms.Label startFLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label RFEqnLabel2;
        private System.Windows.Forms.Label LOEqnLabel2;
        private System.Windows.Forms.Label RFEqnLabel1;
        private System.Windows.Forms.Label LOEqnLabel1;
        private System.Windows.Forms.Label equationLabel;
        private System.Windows.Forms.NumericUpDown RFDivisorPE;
        private System.Windows.Forms.NumericUpDown RFMultiplierPE;
        private System.Windows.Forms.NumericUpDown LODivisorPE;
        private System.Windows.Forms.NumericUpDown LOMultiplierPE;
        private System.Windows.Forms.NumericUpDown bbBreakFreqPE;
        private System.Windows.Forms.Label bbBreakFreqLabel;

        private bool formEnable = false;
    }
}
