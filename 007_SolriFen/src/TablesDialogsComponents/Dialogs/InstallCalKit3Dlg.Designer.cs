namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class InstallCalKit3Dlg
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
            this.nameLabel = new System.Windows.Forms.Label();
            this.calKitNamePE = new System.Windows.Forms.TextBox();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.snLabel = new System.Windows.Forms.Label();
            this.snLabelPE = new System.Windows.Forms.TextBox();
            this.solxRadioButton = new System.Windows.Forms.RadioButton();
            this.ssltRadioButton = new System.Windows.Forms.RadioButton();
            this.ssstRadioButton = new System.Windows.Forms.RadioButton();
            this.calMethodGroupBox = new System.Windows.Forms.GroupBox();
            this.installLocationSel = new System.Windows.Forms.ComboBox();
            this.installLocationLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calMethodGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.AutoScrollHorizontalMaximum = 0;
            this.scrollablePanel.AutoScrollVerticalMaximum = 0;
            this.scrollablePanel.AutoSize = true;
            this.scrollablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scrollablePanel.Controls.Add(this.installLocationSel);
            this.scrollablePanel.Controls.Add(this.installLocationLabel);
            this.scrollablePanel.Controls.Add(this.calMethodGroupBox);
            this.scrollablePanel.Controls.Add(this.snLabelPE);
            this.scrollablePanel.Controls.Add(this.snLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.lineTypeSel);
            this.scrollablePanel.Controls.Add(this.lineTypeLabel);
            this.scrollablePanel.Controls.Add(this.calKitNamePE);
            this.scrollablePanel.Controls.Add(this.nameLabel);
            this.scrollablePanel.EnableAutoScrollVertical = false;
            this.scrollablePanel.Size = new System.Drawing.Size(431, 255);
            this.scrollablePanel.VisibleAutoScrollVertical = false;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(431, 255);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(431, 280);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(26, 32);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(69, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Cal Kit Label:";
            // 
            // calKitNamePE
            // 
            this.calKitNamePE.Location = new System.Drawing.Point(103, 29);
            this.calKitNamePE.Name = "calKitNamePE";
            this.calKitNamePE.Size = new System.Drawing.Size(100, 20);
            this.calKitNamePE.TabIndex = 1;
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(26, 90);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type:";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(103, 87);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(100, 21);
            this.lineTypeSel.TabIndex = 3;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoSize = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(229, 227);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.AutoSize = true;
            this.applyButton.Location = new System.Drawing.Point(125, 227);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // snLabel
            // 
            this.snLabel.AutoSize = true;
            this.snLabel.Location = new System.Drawing.Point(26, 61);
            this.snLabel.Name = "snLabel";
            this.snLabel.Size = new System.Drawing.Size(76, 13);
            this.snLabel.TabIndex = 0;
            this.snLabel.Text = "Serial Number:";
            // 
            // snLabelPE
            // 
            this.snLabelPE.Location = new System.Drawing.Point(103, 57);
            this.snLabelPE.Name = "snLabelPE";
            this.snLabelPE.ReadOnly = true;
            this.snLabelPE.Size = new System.Drawing.Size(100, 20);
            this.snLabelPE.TabIndex = 2;
            // 
            // solxRadioButton
            // 
            this.solxRadioButton.AutoSize = true;
            this.solxRadioButton.Checked = true;
            this.solxRadioButton.Location = new System.Drawing.Point(117, 19);
            this.solxRadioButton.Name = "solxRadioButton";
            this.solxRadioButton.Size = new System.Drawing.Size(66, 17);
            this.solxRadioButton.TabIndex = 1;
            this.solxRadioButton.TabStop = true;
            this.solxRadioButton.Text = "SOLT/R";
            this.solxRadioButton.UseVisualStyleBackColor = true;
            this.solxRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssltRadioButton
            // 
            this.ssltRadioButton.AutoSize = true;
            this.ssltRadioButton.Location = new System.Drawing.Point(213, 19);
            this.ssltRadioButton.Name = "ssltRadioButton";
            this.ssltRadioButton.Size = new System.Drawing.Size(52, 17);
            this.ssltRadioButton.TabIndex = 2;
            this.ssltRadioButton.TabStop = true;
            this.ssltRadioButton.Text = "SSLT";
            this.ssltRadioButton.UseVisualStyleBackColor = true;
            this.ssltRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssstRadioButton
            // 
            this.ssstRadioButton.AutoSize = true;
            this.ssstRadioButton.Location = new System.Drawing.Point(291, 19);
            this.ssstRadioButton.Name = "ssstRadioButton";
            this.ssstRadioButton.Size = new System.Drawing.Size(53, 17);
            this.ssstRadioButton.TabIndex = 3;
            this.ssstRadioButton.TabStop = true;
            this.ssstRadioButton.Text = "SSST";
            this.ssstRadioButton.UseVisualStyleBackColor = true;
            this.ssstRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // calMethodGroupBox
            // 
            this.calMethodGroupBox.AutoSize = true;
            this.calMethodGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.calMethodGroupBox.Controls.Add(this.ssltRadioButton);
            this.calMethodGroupBox.Controls.Add(this.ssstRadioButton);
            this.calMethodGroupBox.Controls.Add(this.solxRadioButton);
            this.calMethodGroupBox.Enabled = false;
            this.calMethodGroupBox.Location = new System.Drawing.Point(29, 123);
            this.calMethodGroupBox.Name = "calMethodGroupBox";
            this.calMethodGroupBox.Size = new System.Drawing.Size(350, 55);
            this.calMethodGroupBox.TabIndex = 4;
            this.calMethodGroupBox.TabStop = false;
            this.calMethodGroupBox.Text = "Cal Method";
            // 
            // installLocationSel
            // 
            this.installLocationSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.installLocationSel.FormattingEnabled = true;
            this.installLocationSel.Items.AddRange(new object[] {
            "UserDefine1",
            "userDefine2",
            "UserDefine3",
            "UserDefine4",
            "UserDefine5",
            "UserDefine6",
            "UserDefine7",
            "UserDefine8"});
            this.installLocationSel.Location = new System.Drawing.Point(114, 180);
            this.installLocationSel.Name = "installLocationSel";
            this.installLocationSel.Size = new System.Drawing.Size(111, 21);
            this.installLocationSel.TabIndex = 5;
            // 
            // installLocationLabel
            // 
            this.installLocationLabel.AutoSize = true;
            this.installLocationLabel.Location = new System.Drawing.Point(27, 183);
            this.installLocationLabel.Name = "installLocationLabel";
            this.installLocationLabel.Size = new System.Drawing.Size(81, 13);
            this.installLocationLabel.TabIndex = 0;
            this.installLocationLabel.Text = "Install Location:";
            this.installLocationLabel.Visible = false;
            // 
            // InstallCalKit3Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(431, 280);
            this.Name = "InstallCalKit3Dlg";
            this.Text = "Load (Advanced)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calMethodGroupBox.ResumeLayout(false);
            this.calMethodGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.ComboBox lineTypeSel;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.TextBox calKitNamePE;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label snLabel;
        private System.Windows.Forms.TextBox snLabelPE;
        private System.Windows.Forms.RadioButton solxRadioButton;
        private System.Windows.Forms.ComboBox installLocationSel;
        private System.Windows.Forms.Label installLocationLabel;
        private System.Windows.Forms.GroupBox calMethodGroupBox;
        private System.Windows.Forms.RadioButton ssltRadioButton;
        private System.Windows.Forms.RadioButton ssstRadioButton;
    }
}
