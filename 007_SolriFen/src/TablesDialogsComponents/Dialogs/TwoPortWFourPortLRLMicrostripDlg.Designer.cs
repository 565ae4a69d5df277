namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortWFourPortLRLMicrostripDlg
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
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(285, 13);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 21;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(487, 8);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 23;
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
            this.microstripKitSel.Location = new System.Drawing.Point(358, 10);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 22;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // TwoPortWFourPortLRLMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 718);
            this.Name = "TwoPortWFourPortLRLMicrostripDlg";
            this.Text = "Two Port Cal Setup (LRL/M, Microstrip)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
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
