namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class UserDefineWaveguideSSLLDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineWaveguideSSLLDlg));
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.offsetShort2Label = new System.Windows.Forms.Label();
            this.offsetShort1Label = new System.Windows.Forms.Label();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetLengthLabel = new System.Windows.Forms.Label();
            this.resistanceLabel = new System.Windows.Forms.Label();
            this.loadResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.BBLoadLabel = new System.Windows.Forms.Label();
            this.inductanceLabel = new System.Windows.Forms.Label();
            this.loadInductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.slidingLoadBBLabel = new System.Windows.Forms.Label();
            this.slidingLoadFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.slidingLoadFreqPE);
            this.scrollablePanel.Controls.Add(this.slidingLoadBBLabel);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox2);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.inductanceLabel);
            this.scrollablePanel.Controls.Add(this.loadInductancePE);
            this.scrollablePanel.Controls.Add(this.resistanceLabel);
            this.scrollablePanel.Controls.Add(this.loadResistancePE);
            this.scrollablePanel.Controls.Add(this.BBLoadLabel);
            this.scrollablePanel.Controls.Add(this.offsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.short2OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.short1OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.offsetShort2Label);
            this.scrollablePanel.Controls.Add(this.offsetShort1Label);
            this.scrollablePanel.Size = new System.Drawing.Size(395, 343);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(395, 343);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(395, 368);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(79, 26);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 54;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(191, 23);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(207, 306);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(104, 306);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 9;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // offsetShort2Label
            // 
            this.offsetShort2Label.AutoSize = true;
            this.offsetShort2Label.Location = new System.Drawing.Point(40, 175);
            this.offsetShort2Label.Name = "offsetShort2Label";
            this.offsetShort2Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort2Label.TabIndex = 49;
            this.offsetShort2Label.Text = "Offset short 2";
            // 
            // offsetShort1Label
            // 
            this.offsetShort1Label.AutoSize = true;
            this.offsetShort1Label.Location = new System.Drawing.Point(40, 150);
            this.offsetShort1Label.Name = "offsetShort1Label";
            this.offsetShort1Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort1Label.TabIndex = 48;
            this.offsetShort1Label.Text = "Offset short 1";
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(117, 146);
            this.short1OffsetLengthPE.Maximum = 10000000000D;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = -10000000000D;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short1OffsetLengthPE.TabIndex = 4;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            this.short1OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(117, 174);
            this.short2OffsetLengthPE.Maximum = 10000000000D;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = -10000000000D;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short2OffsetLengthPE.TabIndex = 5;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            this.short2OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // offsetLengthLabel
            // 
            this.offsetLengthLabel.AutoSize = true;
            this.offsetLengthLabel.Location = new System.Drawing.Point(114, 130);
            this.offsetLengthLabel.Name = "offsetLengthLabel";
            this.offsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.offsetLengthLabel.TabIndex = 63;
            this.offsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // resistanceLabel
            // 
            this.resistanceLabel.AutoSize = true;
            this.resistanceLabel.Location = new System.Drawing.Point(103, 217);
            this.resistanceLabel.Name = "resistanceLabel";
            this.resistanceLabel.Size = new System.Drawing.Size(96, 13);
            this.resistanceLabel.TabIndex = 68;
            this.resistanceLabel.Text = "Resistance (Ohms)";
            // 
            // loadResistancePE
            // 
            this.loadResistancePE.AllowSpace = false;
            this.loadResistancePE.Location = new System.Drawing.Point(106, 233);
            this.loadResistancePE.Maximum = 10000000000D;
            this.loadResistancePE.MaxLength = 9;
            this.loadResistancePE.Minimum = -10000000000D;
            this.loadResistancePE.Name = "loadResistancePE";
            this.loadResistancePE.Size = new System.Drawing.Size(93, 20);
            this.loadResistancePE.TabIndex = 6;
            this.loadResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadResistancePE.ZeroNotAllowed = false;
            this.loadResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // BBLoadLabel
            // 
            this.BBLoadLabel.AutoSize = true;
            this.BBLoadLabel.Location = new System.Drawing.Point(40, 236);
            this.BBLoadLabel.Name = "BBLoadLabel";
            this.BBLoadLabel.Size = new System.Drawing.Size(51, 13);
            this.BBLoadLabel.TabIndex = 64;
            this.BBLoadLabel.Text = "BB Load ";
            // 
            // inductanceLabel
            // 
            this.inductanceLabel.AutoSize = true;
            this.inductanceLabel.Location = new System.Drawing.Point(216, 217);
            this.inductanceLabel.Name = "inductanceLabel";
            this.inductanceLabel.Size = new System.Drawing.Size(84, 13);
            this.inductanceLabel.TabIndex = 71;
            this.inductanceLabel.Text = "Inductance (pH)";
            // 
            // loadInductancePE
            // 
            this.loadInductancePE.AllowSpace = false;
            this.loadInductancePE.Location = new System.Drawing.Point(219, 233);
            this.loadInductancePE.Maximum = 10000000000D;
            this.loadInductancePE.MaxLength = 9;
            this.loadInductancePE.Minimum = -10000000000D;
            this.loadInductancePE.Name = "loadInductancePE";
            this.loadInductancePE.Size = new System.Drawing.Size(93, 20);
            this.loadInductancePE.TabIndex = 7;
            this.loadInductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadInductancePE.ZeroNotAllowed = false;
            this.loadInductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(98, 93);
            this.dielectricPE.Maximum = 10000000000D;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0D;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 3;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(164, 66);
            this.cutoffFreqPE.Maximum = 10000000000D;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0D;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(40, 96);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 78;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(40, 69);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 77;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(219, 146);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(219, 174);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 81;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // slidingLoadBBLabel
            // 
            this.slidingLoadBBLabel.AutoSize = true;
            this.slidingLoadBBLabel.Location = new System.Drawing.Point(103, 256);
            this.slidingLoadBBLabel.Name = "slidingLoadBBLabel";
            this.slidingLoadBBLabel.Size = new System.Drawing.Size(139, 13);
            this.slidingLoadBBLabel.TabIndex = 107;
            this.slidingLoadBBLabel.Text = "Sliding Load BP Freq (GHz) ";
            // 
            // slidingLoadFreqPE
            // 
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Window;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point(106, 272);
            this.slidingLoadFreqPE.Maximum = 10000000000D;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0D;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.Size = new System.Drawing.Size(100, 20);
            this.slidingLoadFreqPE.TabIndex = 8;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            this.slidingLoadFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // UserDefineWaveguideSSLLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(395, 368);
            this.Name = "UserDefineWaveguideSSLLDlg";
            this.Text = "User Defined Waveguide (SSLT)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label kitLabelLabel;
        private System.Windows.Forms.MaskedTextBox kitLabelPE;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label offsetShort2Label;
        private System.Windows.Forms.Label offsetShort1Label;
        private System.Windows.Forms.Label resistanceLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadResistancePE;
        private System.Windows.Forms.Label BBLoadLabel;
        private System.Windows.Forms.Label offsetLengthLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private System.Windows.Forms.Label inductanceLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadInductancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox dielectricPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox cutoffFreqPE;
        private System.Windows.Forms.Label dielectricLabel;
        private System.Windows.Forms.Label cutoffFrequencyLabel;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private System.Windows.Forms.Label slidingLoadBBLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox slidingLoadFreqPE;
    }
}
