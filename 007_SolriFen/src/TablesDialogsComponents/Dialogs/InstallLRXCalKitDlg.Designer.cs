namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class InstallLRXCalKitDlg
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
            this.calKitNameLabel = new System.Windows.Forms.Label();
            this.calKitNameTextBox = new System.Windows.Forms.TextBox();
            this.calKitLineTypeLabel = new System.Windows.Forms.Label();
            this.editKitButton = new System.Windows.Forms.Button();
            this.installButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.lineTypeTextBox = new System.Windows.Forms.TextBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.calSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.calARadioButton = new System.Windows.Forms.RadioButton();
            this.calBRadioButton = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calSelectGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.calSelectGroupBox);
            this.scrollablePanel.Controls.Add(this.noteLabel);
            this.scrollablePanel.Controls.Add(this.lineTypeTextBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.installButton);
            this.scrollablePanel.Controls.Add(this.editKitButton);
            this.scrollablePanel.Controls.Add(this.calKitLineTypeLabel);
            this.scrollablePanel.Controls.Add(this.calKitNameTextBox);
            this.scrollablePanel.Controls.Add(this.calKitNameLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(344, 180);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(344, 180);
            this.toolStripContainer.Size = new System.Drawing.Size(344, 180);
            // 
            // calKitNameLabel
            // 
            this.calKitNameLabel.AutoSize = true;
            this.calKitNameLabel.Location = new System.Drawing.Point(58, 25);
            this.calKitNameLabel.Name = "calKitNameLabel";
            this.calKitNameLabel.Size = new System.Drawing.Size(68, 13);
            this.calKitNameLabel.TabIndex = 0;
            this.calKitNameLabel.Text = "Cal Kit Name";
            // 
            // calKitNameTextBox
            // 
            this.calKitNameTextBox.Location = new System.Drawing.Point(132, 22);
            this.calKitNameTextBox.Name = "calKitNameTextBox";
            this.calKitNameTextBox.ReadOnly = true;
            this.calKitNameTextBox.Size = new System.Drawing.Size(100, 20);
            this.calKitNameTextBox.TabIndex = 1;
            // 
            // calKitLineTypeLabel
            // 
            this.calKitLineTypeLabel.AutoSize = true;
            this.calKitLineTypeLabel.Location = new System.Drawing.Point(72, 51);
            this.calKitLineTypeLabel.Name = "calKitLineTypeLabel";
            this.calKitLineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.calKitLineTypeLabel.TabIndex = 2;
            this.calKitLineTypeLabel.Text = "Line Type";
            // 
            // editKitButton
            // 
            this.editKitButton.Location = new System.Drawing.Point(213, 143);
            this.editKitButton.Name = "editKitButton";
            this.editKitButton.Size = new System.Drawing.Size(75, 23);
            this.editKitButton.TabIndex = 5;
            this.editKitButton.Text = "Edit";
            this.editKitButton.UseVisualStyleBackColor = true;
            this.editKitButton.Visible = false;
            this.editKitButton.Click += new System.EventHandler(this.editKitButton_Click);
            // 
            // installButton
            // 
            this.installButton.Location = new System.Drawing.Point(51, 143);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(75, 23);
            this.installButton.TabIndex = 6;
            this.installButton.Text = "Install";
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(132, 143);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // lineTypeTextBox
            // 
            this.lineTypeTextBox.Location = new System.Drawing.Point(132, 48);
            this.lineTypeTextBox.Name = "lineTypeTextBox";
            this.lineTypeTextBox.ReadOnly = true;
            this.lineTypeTextBox.Size = new System.Drawing.Size(100, 20);
            this.lineTypeTextBox.TabIndex = 8;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(31, 71);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(281, 13);
            this.noteLabel.TabIndex = 9;
            this.noteLabel.Text = "Note: LRX Cal Kits are installed only in the active channel.";
            // 
            // calSelectGroupBox
            // 
            this.calSelectGroupBox.Controls.Add(this.calBRadioButton);
            this.calSelectGroupBox.Controls.Add(this.calARadioButton);
            this.calSelectGroupBox.Location = new System.Drawing.Point(61, 96);
            this.calSelectGroupBox.Name = "calSelectGroupBox";
            this.calSelectGroupBox.Size = new System.Drawing.Size(196, 41);
            this.calSelectGroupBox.TabIndex = 10;
            this.calSelectGroupBox.TabStop = false;
            this.calSelectGroupBox.Text = "Cal Selection";
            // 
            // calARadioButton
            // 
            this.calARadioButton.AutoSize = true;
            this.calARadioButton.Location = new System.Drawing.Point(14, 18);
            this.calARadioButton.Name = "calARadioButton";
            this.calARadioButton.Size = new System.Drawing.Size(50, 17);
            this.calARadioButton.TabIndex = 0;
            this.calARadioButton.TabStop = true;
            this.calARadioButton.Text = "Cal A";
            this.calARadioButton.UseVisualStyleBackColor = true;
            // 
            // calBRadioButton
            // 
            this.calBRadioButton.AutoSize = true;
            this.calBRadioButton.Location = new System.Drawing.Point(112, 18);
            this.calBRadioButton.Name = "calBRadioButton";
            this.calBRadioButton.Size = new System.Drawing.Size(50, 17);
            this.calBRadioButton.TabIndex = 1;
            this.calBRadioButton.TabStop = true;
            this.calBRadioButton.Text = "Cal B";
            this.calBRadioButton.UseVisualStyleBackColor = true;
            // 
            // InstallLRXCalKitDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 180);
            this.Name = "InstallLRXCalKitDlg";
            this.Text = "Install";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calSelectGroupBox.ResumeLayout(false);
            this.calSelectGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox calKitNameTextBox;
        private System.Windows.Forms.Label calKitNameLabel;
        private System.Windows.Forms.Label calKitLineTypeLabel;
        private System.Windows.Forms.Button editKitButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button installButton;
        private System.Windows.Forms.TextBox lineTypeTextBox;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.GroupBox calSelectGroupBox;
        private System.Windows.Forms.RadioButton calBRadioButton;
        private System.Windows.Forms.RadioButton calARadioButton;
    }
}
