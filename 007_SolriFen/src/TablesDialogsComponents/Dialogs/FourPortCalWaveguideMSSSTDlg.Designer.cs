namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class FourPortCalWaveguideMSSSTDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.Label CutOffFrequencyLO;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox CutOffFrequencyPE;
        private System.Windows.Forms.Label DielectricLO;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox DielectricPE;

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
            this.warningLabel = new System.Windows.Forms.Label();
            this.DielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.DielectricLO = new System.Windows.Forms.Label();
            this.CutOffFrequencyLO = new System.Windows.Forms.Label();
            this.CutOffFrequencyPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.selectDirGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicturebox)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.DielectricPE);
            this.scrollablePanel.Controls.Add(this.DielectricLO);
            this.scrollablePanel.Controls.Add(this.CutOffFrequencyLO);
            this.scrollablePanel.Controls.Add(this.CutOffFrequencyPE);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(838, 760);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.CutOffFrequencyPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.CutOffFrequencyLO, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.DielectricLO, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calALoadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.DielectricPE, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(838, 760);
            this.toolStripContainer.Size = new System.Drawing.Size(838, 760);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(24, 7);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 34;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            this.warningLabel.Visible = false;
            // 
            // DielectricPE
            // 
            this.DielectricPE.AllowSpace = false;
            this.DielectricPE.Location = new System.Drawing.Point(708, 9);
            this.DielectricPE.Maximum = 10000000000D;
            this.DielectricPE.MaxLength = 9;
            this.DielectricPE.Minimum = 0D;
            this.DielectricPE.Name = "DielectricPE";
            this.DielectricPE.Size = new System.Drawing.Size(100, 20);
            this.DielectricPE.TabIndex = 3;
            this.DielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DielectricPE.ZeroNotAllowed = false;
            this.DielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // DielectricLO
            // 
            this.DielectricLO.AutoSize = true;
            this.DielectricLO.Location = new System.Drawing.Point(645, 9);
            this.DielectricLO.Name = "DielectricLO";
            this.DielectricLO.Size = new System.Drawing.Size(51, 13);
            this.DielectricLO.TabIndex = 2;
            this.DielectricLO.Text = "Dielectric";
            // 
            // CutOffFrequencyLO
            // 
            this.CutOffFrequencyLO.AutoSize = true;
            this.CutOffFrequencyLO.Location = new System.Drawing.Point(379, 9);
            this.CutOffFrequencyLO.Name = "CutOffFrequencyLO";
            this.CutOffFrequencyLO.Size = new System.Drawing.Size(118, 13);
            this.CutOffFrequencyLO.TabIndex = 1;
            this.CutOffFrequencyLO.Text = "Cutoff frequency (GHz) ";
            // 
            // CutOffFrequencyPE
            // 
            this.CutOffFrequencyPE.AllowSpace = false;
            this.CutOffFrequencyPE.Location = new System.Drawing.Point(503, 9);
            this.CutOffFrequencyPE.Maximum = 10000000000D;
            this.CutOffFrequencyPE.MaxLength = 9;
            this.CutOffFrequencyPE.Minimum = 0D;
            this.CutOffFrequencyPE.Name = "CutOffFrequencyPE";
            this.CutOffFrequencyPE.Size = new System.Drawing.Size(119, 20);
            this.CutOffFrequencyPE.TabIndex = 0;
            this.CutOffFrequencyPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CutOffFrequencyPE.ZeroNotAllowed = false;
            this.CutOffFrequencyPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // FourPortCalWaveguideMSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 760);
            this.Name = "FourPortCalWaveguideMSSSTDlg";
            this.Text = "FourPortCalWaveguideMSSSTDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout(false);
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.selectDirGrpBox.ResumeLayout(false);
            this.selectDirGrpBox.PerformLayout();
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicturebox)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
