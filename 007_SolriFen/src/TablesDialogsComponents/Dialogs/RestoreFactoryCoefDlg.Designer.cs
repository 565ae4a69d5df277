namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class RestoreFactoryCoefDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.selectCalKit = new System.Windows.Forms.Label();
            this.calKitcheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.clearAllButton);
            this.scrollablePanel.Controls.Add(this.selectAllButton);
            this.scrollablePanel.Controls.Add(this.calKitcheckedListBox);
            this.scrollablePanel.Controls.Add(this.selectCalKit);
            this.scrollablePanel.Controls.Add(this.lineTypeLabel);
            this.scrollablePanel.Controls.Add(this.lineTypeSel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.label1);
            this.scrollablePanel.Size = new System.Drawing.Size(386, 254);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(386, 254);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(386, 279);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select cal kits to restore default coefficient.";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(204, 228);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 22);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(100, 228);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 22);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(41, 62);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Microstrip",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(107, 59);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(121, 21);
            this.lineTypeSel.TabIndex = 1;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // selectCalKit
            // 
            this.selectCalKit.AutoSize = true;
            this.selectCalKit.Location = new System.Drawing.Point(41, 112);
            this.selectCalKit.Name = "selectCalKit";
            this.selectCalKit.Size = new System.Drawing.Size(70, 13);
            this.selectCalKit.TabIndex = 0;
            this.selectCalKit.Text = "Select Cal Kit";
            // 
            // calKitcheckedListBox
            // 
            this.calKitcheckedListBox.CheckOnClick = true;
            this.calKitcheckedListBox.FormattingEnabled = true;
            this.calKitcheckedListBox.Items.AddRange(new object[] {
            "SMA(M)",
            "SMA(F)",
            "K(M)",
            "K(F)",
            "GPC3.5(M)",
            "GPC3.5(F)",
            "2.4mm(M)",
            "2.4mm(F)"});
            this.calKitcheckedListBox.Location = new System.Drawing.Point(121, 112);
            this.calKitcheckedListBox.Name = "calKitcheckedListBox";
            this.calKitcheckedListBox.Size = new System.Drawing.Size(152, 94);
            this.calKitcheckedListBox.TabIndex = 2;
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new System.Drawing.Point(293, 112);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(64, 25);
            this.selectAllButton.TabIndex = 3;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(293, 143);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(64, 25);
            this.clearAllButton.TabIndex = 4;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // RestoreFactoryCoefDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(386, 279);
            this.Name = "RestoreFactoryCoefDlg";
            this.Text = "Restore Default Coef.";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.ComboBox lineTypeSel;
        private System.Windows.Forms.Label selectCalKit;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.CheckedListBox calKitcheckedListBox;
    }
}
