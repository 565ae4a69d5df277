namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortTransmissionMicrostripDlg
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
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.throughGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(157, 282);
            this.applyButton.TabIndex = 6;
            // 
            // throughGroupBox
            // 
            this.throughGroupBox.Location = new System.Drawing.Point(41, 61);
            // 
            // selectDirectionLabel
            // 
            this.selectDirectionLabel.Location = new System.Drawing.Point(38, 27);
            // 
            // selectDirSel
            // 
            this.selectDirSel.Location = new System.Drawing.Point(126, 24);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(381, 25);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(259, 27);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(265, 282);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(506, 302);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throughGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirectionLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(506, 302);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(506, 327);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(38, 241);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 0;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(249, 236);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 5;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange(new object[] {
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
            this.microstripKitSel.Location = new System.Drawing.Point(120, 238);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 4;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // TwoPortTransmissionMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(506, 327);
            this.Name = "TwoPortTransmissionMicrostripDlg";
            this.SubDialogName = "McrstrpInfoDialog";
            this.throughGroupBox.ResumeLayout(false);
            this.throughGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;
    }
}
