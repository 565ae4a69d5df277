namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class UserDefineWaveguideMSSSDlg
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ShortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort3Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort2Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort1Sel = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.ShortSelectionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(210, 273);
            this.applyButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(354, 273);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(172, 33);
            this.kitLabelPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(172, 154);
            this.short3OffsetLengthPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // offsetShort3Label
            // 
            this.offsetShort3Label.Location = new System.Drawing.Point(59, 149);
            this.offsetShort3Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // offsetLengthLabel
            // 
            this.offsetLengthLabel.Location = new System.Drawing.Point(168, 63);
            this.offsetLengthLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(172, 117);
            this.short2OffsetLengthPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(172, 83);
            this.short1OffsetLengthPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // offsetShort2Label
            // 
            this.offsetShort2Label.Location = new System.Drawing.Point(59, 116);
            this.offsetShort2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // offsetShort1Label
            // 
            this.offsetShort1Label.Location = new System.Drawing.Point(59, 82);
            this.offsetShort1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // dielectricPE
            // 
            this.dielectricPE.Location = new System.Drawing.Point(372, 463);
            this.dielectricPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.dielectricPE.Visible = false;
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.Location = new System.Drawing.Point(372, 431);
            this.cutoffFreqPE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.cutoffFreqPE.Visible = false;
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.Location = new System.Drawing.Point(295, 466);
            this.dielectricLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.dielectricLabel.Visible = false;
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(205, 434);
            this.cutoffFrequencyLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cutoffFrequencyLabel.Visible = false;
            // 
            // psToMMPictureBox3
            // 
            this.psToMMPictureBox3.Location = new System.Drawing.Point(304, 154);
            this.psToMMPictureBox3.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Location = new System.Drawing.Point(304, 116);
            this.psToMMPictureBox2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Location = new System.Drawing.Point(304, 82);
            this.psToMMPictureBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // OffsetShort2LossFreqPE
            // 
            this.OffsetShort2LossFreqPE.Location = new System.Drawing.Point(492, 118);
            // 
            // OffsetShort2LineLossPE
            // 
            this.OffsetShort2LineLossPE.Location = new System.Drawing.Point(342, 116);
            // 
            // OffsetShortLossFreqLabel
            // 
            this.OffsetShortLossFreqLabel.Location = new System.Drawing.Point(488, 61);
            // 
            // OffsetShort1LossFreqPE
            // 
            this.OffsetShort1LossFreqPE.Location = new System.Drawing.Point(492, 81);
            // 
            // OffsetShortLineLossLabel
            // 
            this.OffsetShortLineLossLabel.Location = new System.Drawing.Point(340, 61);
            // 
            // OffsetShort1LineLossPE
            // 
            this.OffsetShort1LineLossPE.Location = new System.Drawing.Point(342, 81);
            // 
            // OffsetShort3LossFreqPE
            // 
            this.OffsetShort3LossFreqPE.Location = new System.Drawing.Point(492, 151);
            // 
            // OffsetShort3LineLossPE
            // 
            this.OffsetShort3LineLossPE.Location = new System.Drawing.Point(342, 149);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ShortSelectionGrpBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.scrollablePanel.Size = new System.Drawing.Size(662, 331);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort3LineLossPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort3LossFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort1LineLossPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShortLineLossLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort1LossFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShortLossFreqLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort2LineLossPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.OffsetShort2LossFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.psToMMPictureBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.psToMMPictureBox2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.psToMMPictureBox3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.offsetShort1Label, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.offsetShort2Label, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.short1OffsetLengthPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.short2OffsetLengthPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.offsetLengthLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.offsetShort3Label, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.short3OffsetLengthPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.ShortSelectionGrpBox, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(662, 331);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.toolStripContainer.Size = new System.Drawing.Size(662, 331);
            // 
            // ShortSelectionGrpBox
            // 
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort3Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort2Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort1Sel);
            this.ShortSelectionGrpBox.Location = new System.Drawing.Point(62, 196);
            this.ShortSelectionGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.ShortSelectionGrpBox.Name = "ShortSelectionGrpBox";
            this.ShortSelectionGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.ShortSelectionGrpBox.Size = new System.Drawing.Size(566, 68);
            this.ShortSelectionGrpBox.TabIndex = 79;
            this.ShortSelectionGrpBox.TabStop = false;
            this.ShortSelectionGrpBox.Text = "Select Short to use:";
            // 
            // OffsetShort3Sel
            // 
            this.OffsetShort3Sel.AutoSize = true;
            this.OffsetShort3Sel.Checked = true;
            this.OffsetShort3Sel.Location = new System.Drawing.Point(430, 23);
            this.OffsetShort3Sel.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3Sel.Name = "OffsetShort3Sel";
            this.OffsetShort3Sel.Size = new System.Drawing.Size(117, 21);
            this.OffsetShort3Sel.TabIndex = 4;
            this.OffsetShort3Sel.TabStop = true;
            this.OffsetShort3Sel.Text = "Offset Short 3";
            this.OffsetShort3Sel.UseVisualStyleBackColor = true;
            this.OffsetShort3Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort2Sel
            // 
            this.OffsetShort2Sel.AutoSize = true;
            this.OffsetShort2Sel.Checked = true;
            this.OffsetShort2Sel.Location = new System.Drawing.Point(209, 23);
            this.OffsetShort2Sel.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2Sel.Name = "OffsetShort2Sel";
            this.OffsetShort2Sel.Size = new System.Drawing.Size(117, 21);
            this.OffsetShort2Sel.TabIndex = 3;
            this.OffsetShort2Sel.TabStop = true;
            this.OffsetShort2Sel.Text = "Offset Short 2";
            this.OffsetShort2Sel.UseVisualStyleBackColor = true;
            this.OffsetShort2Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort1Sel
            // 
            this.OffsetShort1Sel.AutoSize = true;
            this.OffsetShort1Sel.Checked = true;
            this.OffsetShort1Sel.Location = new System.Drawing.Point(8, 23);
            this.OffsetShort1Sel.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1Sel.Name = "OffsetShort1Sel";
            this.OffsetShort1Sel.Size = new System.Drawing.Size(117, 21);
            this.OffsetShort1Sel.TabIndex = 2;
            this.OffsetShort1Sel.TabStop = true;
            this.OffsetShort1Sel.Text = "Offset Short 1";
            this.OffsetShort1Sel.UseVisualStyleBackColor = true;
            this.OffsetShort1Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // UserDefineWaveguideMSSSDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 331);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "UserDefineWaveguideMSSSDlg";
            this.Text = "User Define Waveguide (mSSS)";
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort2LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort1LineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetShort3LineLossPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ShortSelectionGrpBox.ResumeLayout(false);
            this.ShortSelectionGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox ShortSelectionGrpBox;
        private System.Windows.Forms.RadioButton OffsetShort3Sel;
        private System.Windows.Forms.RadioButton OffsetShort2Sel;
        private System.Windows.Forms.RadioButton OffsetShort1Sel;
    }
}
