namespace SolriFen.TablesDialogsComponents.Dialogs {
    partial class WaveguideInfoSSSDlg {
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
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort3Label = new System.Windows.Forms.Label();
            this.offsetLengthLabel = new System.Windows.Forms.Label();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort2Label = new System.Windows.Forms.Label();
            this.offsetShort1Label = new System.Windows.Forms.Label();
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.short3OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.offsetShort3Label);
            this.scrollablePanel.Controls.Add(this.offsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.short2OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.short1OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.offsetShort2Label);
            this.scrollablePanel.Controls.Add(this.offsetShort1Label);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Size = new System.Drawing.Size(359, 306);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(359, 306);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(359, 331);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(140, 125);
            this.dielectricPE.Maximum = 10000000000;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.ReadOnly = true;
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 4;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(206, 98);
            this.cutoffFreqPE.Maximum = 10000000000;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.ReadOnly = true;
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 3;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(82, 128);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 0;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(82, 101);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 0;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.AllowSpace = false;
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(171, 239);
            this.short3OffsetLengthPE.Maximum = 10000000000;
            this.short3OffsetLengthPE.MaxLength = 9;
            this.short3OffsetLengthPE.Minimum = 0;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.ReadOnly = true;
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short3OffsetLengthPE.TabIndex = 7;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort3Label
            // 
            this.offsetShort3Label.AutoSize = true;
            this.offsetShort3Label.Location = new System.Drawing.Point(82, 239);
            this.offsetShort3Label.Name = "offsetShort3Label";
            this.offsetShort3Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort3Label.TabIndex = 0;
            this.offsetShort3Label.Text = "Offset short 3";
            // 
            // offsetLengthLabel
            // 
            this.offsetLengthLabel.AutoSize = true;
            this.offsetLengthLabel.Location = new System.Drawing.Point(168, 165);
            this.offsetLengthLabel.Name = "offsetLengthLabel";
            this.offsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.offsetLengthLabel.TabIndex = 0;
            this.offsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(171, 209);
            this.short2OffsetLengthPE.Maximum = 10000000000;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = 0;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.ReadOnly = true;
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short2OffsetLengthPE.TabIndex = 6;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(171, 181);
            this.short1OffsetLengthPE.Maximum = 10000000000;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = 0;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.ReadOnly = true;
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short1OffsetLengthPE.TabIndex = 5;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort2Label
            // 
            this.offsetShort2Label.AutoSize = true;
            this.offsetShort2Label.Location = new System.Drawing.Point(82, 212);
            this.offsetShort2Label.Name = "offsetShort2Label";
            this.offsetShort2Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort2Label.TabIndex = 0;
            this.offsetShort2Label.Text = "Offset short 2";
            // 
            // offsetShort1Label
            // 
            this.offsetShort1Label.AutoSize = true;
            this.offsetShort1Label.Location = new System.Drawing.Point(82, 184);
            this.offsetShort1Label.Name = "offsetShort1Label";
            this.offsetShort1Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort1Label.TabIndex = 0;
            this.offsetShort1Label.Text = "Offset short 1";
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(37, 35);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 0;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(149, 32);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.ReadOnly = true;
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(132, 289);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(70, 61);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(149, 58);
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.ReadOnly = true;
            this.serialNumberPE.Size = new System.Drawing.Size(152, 20);
            this.serialNumberPE.TabIndex = 2;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WaveguideInfoSSSDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(359, 331);
            this.Name = "WaveguideInfoSSSDlg";
            this.Text = "Waveguide Info (SSST)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox dielectricPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox cutoffFreqPE;
        private System.Windows.Forms.Label dielectricLabel;
        private System.Windows.Forms.Label cutoffFrequencyLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3OffsetLengthPE;
        private System.Windows.Forms.Label offsetShort3Label;
        private System.Windows.Forms.Label offsetLengthLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private System.Windows.Forms.Label offsetShort2Label;
        private System.Windows.Forms.Label offsetShort1Label;
        private System.Windows.Forms.Label kitLabelLabel;
        private System.Windows.Forms.MaskedTextBox kitLabelPE;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.MaskedTextBox serialNumberPE;
    }
}
