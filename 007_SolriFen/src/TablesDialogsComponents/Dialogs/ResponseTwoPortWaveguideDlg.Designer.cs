namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ResponseTwoPortWaveguideDlg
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
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(178, 298);
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(141, 39);
            this.standardInfoButton.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton.Text = "Waveguide Info";
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.Visible = false;
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point(116, 42);
            this.standardSel.Margin = new System.Windows.Forms.Padding(0);
            this.standardSel.Size = new System.Drawing.Size(13, 21);
            this.standardSel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(73, 298);
            // 
            // standardSel2
            // 
            this.standardSel2.Location = new System.Drawing.Point(119, 39);
            this.standardSel2.Margin = new System.Windows.Forms.Padding(0);
            this.standardSel2.Size = new System.Drawing.Size(10, 21);
            this.standardSel2.Visible = false;
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.Visible = false;
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(141, 37);
            this.standardInfoButton2.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton2.Text = "Waveguide Info";
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 183);
            this.port2GroupBox1.Size = new System.Drawing.Size(294, 90);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(34, 87);
            this.port1GroupBox.Size = new System.Drawing.Size(297, 90);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(31, 276);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.waveguideKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(360, 335);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.generalNote, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(360, 335);
            this.toolStripContainer.Size = new System.Drawing.Size(360, 335);
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(37, 55);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideKitLabel.TabIndex = 29;
            this.waveguideKitLabel.Text = "Waveguide Kit";
            // 
            // waveguideKitSel
            // 
            this.waveguideKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideKitSel.FormattingEnabled = true;
            this.waveguideKitSel.Items.AddRange(new object[] {
            "Installed",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideKitSel.Location = new System.Drawing.Point(178, 52);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(110, 21);
            this.waveguideKitSel.TabIndex = 28;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // ResponseTwoPortWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(360, 335);
            this.Name = "ResponseTwoPortWaveguideDlg";
            this.Text = "Two Port Response Setup(SOLT\\R, Waveguide)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label waveguideKitLabel;
        private System.Windows.Forms.ComboBox waveguideKitSel;
    }
}
