namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class UserDefineShortDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineShortDlg));
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.shortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadShortFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineShortRadioButton = new System.Windows.Forms.RadioButton();
            this.shortLoadS1PButton = new System.Windows.Forms.Button();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.shortInductance3Label = new System.Windows.Forms.Label();
            this.shortInductance2Label = new System.Windows.Forms.Label();
            this.shortInductance1Label = new System.Windows.Forms.Label();
            this.shortInductance0Label = new System.Windows.Forms.Label();
            this.note3 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.shortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.shortGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(645, 249);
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
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(645, 249);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(645, 274);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.psToMMPictureBox);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.shortGroupBox.Controls.Add(this.shortInductance3PE);
            this.shortGroupBox.Controls.Add(this.shortInductance2PE);
            this.shortGroupBox.Controls.Add(this.shortInductance1PE);
            this.shortGroupBox.Controls.Add(this.shortInductance0PE);
            this.shortGroupBox.Controls.Add(this.loadShortFileRadioButton);
            this.shortGroupBox.Controls.Add(this.defineShortRadioButton);
            this.shortGroupBox.Controls.Add(this.shortLoadS1PButton);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.shortGroupBox.Controls.Add(this.shortInductance3Label);
            this.shortGroupBox.Controls.Add(this.shortInductance2Label);
            this.shortGroupBox.Controls.Add(this.shortInductance1Label);
            this.shortGroupBox.Controls.Add(this.shortInductance0Label);
            this.shortGroupBox.Location = new System.Drawing.Point(22, 65);
            this.shortGroupBox.Name = "shortGroupBox";
            this.shortGroupBox.Size = new System.Drawing.Size(595, 127);
            this.shortGroupBox.TabIndex = 2;
            this.shortGroupBox.TabStop = false;
            this.shortGroupBox.Text = "Short";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(567, 25);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(482, 45);
            this.shortOffsetLengthPE.Maximum = 10000000000D;
            this.shortOffsetLengthPE.MaxLength = 9;
            this.shortOffsetLengthPE.Minimum = -10000000000D;
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.shortOffsetLengthPE.TabIndex = 7;
            this.shortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            this.shortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance3PE
            // 
            this.shortInductance3PE.AllowSpace = false;
            this.shortInductance3PE.Location = new System.Drawing.Point(379, 45);
            this.shortInductance3PE.Maximum = 10000000000D;
            this.shortInductance3PE.MaxLength = 9;
            this.shortInductance3PE.Minimum = -10000000000D;
            this.shortInductance3PE.Name = "shortInductance3PE";
            this.shortInductance3PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance3PE.TabIndex = 6;
            this.shortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance3PE.ZeroNotAllowed = false;
            this.shortInductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance2PE
            // 
            this.shortInductance2PE.AllowSpace = false;
            this.shortInductance2PE.Location = new System.Drawing.Point(303, 45);
            this.shortInductance2PE.Maximum = 10000000000D;
            this.shortInductance2PE.MaxLength = 9;
            this.shortInductance2PE.Minimum = -10000000000D;
            this.shortInductance2PE.Name = "shortInductance2PE";
            this.shortInductance2PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance2PE.TabIndex = 5;
            this.shortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance2PE.ZeroNotAllowed = false;
            this.shortInductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance1PE
            // 
            this.shortInductance1PE.AllowSpace = false;
            this.shortInductance1PE.Location = new System.Drawing.Point(226, 45);
            this.shortInductance1PE.Maximum = 10000000000D;
            this.shortInductance1PE.MaxLength = 9;
            this.shortInductance1PE.Minimum = -10000000000D;
            this.shortInductance1PE.Name = "shortInductance1PE";
            this.shortInductance1PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance1PE.TabIndex = 4;
            this.shortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance1PE.ZeroNotAllowed = false;
            this.shortInductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance0PE
            // 
            this.shortInductance0PE.AllowSpace = false;
            this.shortInductance0PE.Location = new System.Drawing.Point(147, 45);
            this.shortInductance0PE.Maximum = 10000000000D;
            this.shortInductance0PE.MaxLength = 9;
            this.shortInductance0PE.Minimum = -10000000000D;
            this.shortInductance0PE.Name = "shortInductance0PE";
            this.shortInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance0PE.TabIndex = 3;
            this.shortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance0PE.ZeroNotAllowed = false;
            this.shortInductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadShortFileRadioButton
            // 
            this.loadShortFileRadioButton.AutoSize = true;
            this.loadShortFileRadioButton.Location = new System.Drawing.Point(20, 88);
            this.loadShortFileRadioButton.Name = "loadShortFileRadioButton";
            this.loadShortFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadShortFileRadioButton.TabIndex = 2;
            this.loadShortFileRadioButton.Text = "Load S1P from file";
            this.loadShortFileRadioButton.UseVisualStyleBackColor = true;
            this.loadShortFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineShortRadioButton
            // 
            this.defineShortRadioButton.AutoSize = true;
            this.defineShortRadioButton.Checked = true;
            this.defineShortRadioButton.Location = new System.Drawing.Point(20, 29);
            this.defineShortRadioButton.Name = "defineShortRadioButton";
            this.defineShortRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineShortRadioButton.TabIndex = 1;
            this.defineShortRadioButton.TabStop = true;
            this.defineShortRadioButton.Text = "Define circuit model";
            this.defineShortRadioButton.UseVisualStyleBackColor = true;
            this.defineShortRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // shortLoadS1PButton
            // 
            this.shortLoadS1PButton.Location = new System.Drawing.Point(152, 81);
            this.shortLoadS1PButton.Name = "shortLoadS1PButton";
            this.shortLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.shortLoadS1PButton.TabIndex = 8;
            this.shortLoadS1PButton.Text = "Load S1P file";
            this.shortLoadS1PButton.UseVisualStyleBackColor = true;
            this.shortLoadS1PButton.Visible = false;
            this.shortLoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(479, 29);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.shortOffsetLengthLabel.TabIndex = 0;
            this.shortOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // shortInductance3Label
            // 
            this.shortInductance3Label.AutoSize = true;
            this.shortInductance3Label.Location = new System.Drawing.Point(376, 29);
            this.shortInductance3Label.Name = "shortInductance3Label";
            this.shortInductance3Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance3Label.TabIndex = 0;
            this.shortInductance3Label.Text = "L3 (e-42)";
            // 
            // shortInductance2Label
            // 
            this.shortInductance2Label.AutoSize = true;
            this.shortInductance2Label.Location = new System.Drawing.Point(300, 29);
            this.shortInductance2Label.Name = "shortInductance2Label";
            this.shortInductance2Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance2Label.TabIndex = 0;
            this.shortInductance2Label.Text = "L2 (e-33)";
            // 
            // shortInductance1Label
            // 
            this.shortInductance1Label.AutoSize = true;
            this.shortInductance1Label.Location = new System.Drawing.Point(223, 29);
            this.shortInductance1Label.Name = "shortInductance1Label";
            this.shortInductance1Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance1Label.TabIndex = 0;
            this.shortInductance1Label.Text = "L1 (e-24)";
            // 
            // shortInductance0Label
            // 
            this.shortInductance0Label.AutoSize = true;
            this.shortInductance0Label.Location = new System.Drawing.Point(144, 29);
            this.shortInductance0Label.Name = "shortInductance0Label";
            this.shortInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance0Label.TabIndex = 0;
            this.shortInductance0Label.Text = "L0 (e-12)";
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(30, 195);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(227, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  ";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(339, 230);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(233, 230);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(393, 29);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(465, 26);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
            this.connectorLabelPE.TabIndex = 1;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UserDefineShortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(645, 274);
            this.Name = "UserDefineShortDlg";
            this.Text = "User Define Short";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
                
        #endregion
    }
}
