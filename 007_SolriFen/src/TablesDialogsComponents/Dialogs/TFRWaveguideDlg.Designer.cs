namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TFRWaveguideDlg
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
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
            this.microstripGrpBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.microstripGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(285, 628);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(372, 628);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(684, 668);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripGrpBox, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(684, 668);
            this.toolStripContainer.Size = new System.Drawing.Size(684, 668);
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(22, 22);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideKitLabel.TabIndex = 6;
            this.waveguideKitLabel.Text = "Waveguide Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(279, 16);
            this.waveguideInfoButton.Name = "waveguideInfoButton";
            this.waveguideInfoButton.Size = new System.Drawing.Size(91, 23);
            this.waveguideInfoButton.TabIndex = 8;
            this.waveguideInfoButton.Text = "Waveguide Info";
            this.waveguideInfoButton.UseVisualStyleBackColor = true;
            this.waveguideInfoButton.Click += new System.EventHandler(this.waveguideInfoButton_Click);
            // 
            // waveguideKitSel
            // 
            this.waveguideKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideKitSel.FormattingEnabled = true;
            this.waveguideKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideKitSel.Location = new System.Drawing.Point(145, 16);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(110, 21);
            this.waveguideKitSel.TabIndex = 7;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // microstripGrpBox
            // 
            this.microstripGrpBox.Controls.Add(this.waveguideKitSel);
            this.microstripGrpBox.Controls.Add(this.waveguideInfoButton);
            this.microstripGrpBox.Controls.Add(this.waveguideKitLabel);
            this.microstripGrpBox.Location = new System.Drawing.Point(27, 558);
            this.microstripGrpBox.Name = "microstripGrpBox";
            this.microstripGrpBox.Size = new System.Drawing.Size(621, 52);
            this.microstripGrpBox.TabIndex = 9;
            this.microstripGrpBox.TabStop = false;
            // 
            // TFRWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 668);
            this.Name = "TFRWaveguideDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.microstripGrpBox.ResumeLayout(false);
            this.microstripGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label waveguideKitLabel;
        private System.Windows.Forms.Button waveguideInfoButton;
        private System.Windows.Forms.ComboBox waveguideKitSel;
        private System.Windows.Forms.GroupBox microstripGrpBox;
    }
}
