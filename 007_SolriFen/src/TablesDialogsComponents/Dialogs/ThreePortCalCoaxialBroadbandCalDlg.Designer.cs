namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ThreePortCalCoaxialBroadbandCalDlg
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
            this.BreakpointFreqGroupBox = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNote = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.portXGroupBox.SuspendLayout();
            this.portYGroupBox.SuspendLayout();
            this.portZGroupBox.SuspendLayout();
            this.selectThruGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakpointFreqGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Size = new System.Drawing.Size(10, 10);
            this.loadTypeGrpBox.Visible = false;
            // 
            // pXSelectBBLoadPanel
            // 
            this.pXSelectBBLoadPanel.Visible = false;
            // 
            // pYSelectBBLoadPanel
            // 
            this.pYSelectBBLoadPanel.Visible = false;
            // 
            // pZSelectBBLoadPanel
            // 
            this.pZSelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.BreakpointFreqGroupBox);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectThruGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortCalAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.BreakpointFreqGroupBox, 0);
            // 
            // BreakpointFreqGroupBox
            // 
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakPointFreqRecommendationNote);
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakpointFreqNumericUpDown);
            this.BreakpointFreqGroupBox.Location = new System.Drawing.Point(31, 394);
            this.BreakpointFreqGroupBox.Name = "BreakpointFreqGroupBox";
            this.BreakpointFreqGroupBox.Size = new System.Drawing.Size(825, 54);
            this.BreakpointFreqGroupBox.TabIndex = 26;
            this.BreakpointFreqGroupBox.TabStop = false;
            this.BreakpointFreqGroupBox.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNote
            // 
            this.BreakPointFreqRecommendationNote.AutoSize = true;
            this.BreakPointFreqRecommendationNote.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNote.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNote.Name = "BreakPointFreqRecommendationNote";
            this.BreakPointFreqRecommendationNote.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNote.TabIndex = 1;
            this.BreakPointFreqRecommendationNote.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDown
            // 
            this.BreakpointFreqNumericUpDown.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDown.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDown.Name = "BreakpointFreqNumericUpDown";
            this.BreakpointFreqNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDown.TabIndex = 0;
            // 
            // ThreePortCalCoaxialBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 698);
            this.Name = "ThreePortCalCoaxialBroadbandCalDlg";
            this.Text = "ThreePortCoaxialBroadbandCalDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout(false);
            this.portXGroupBox.ResumeLayout(false);
            this.portXGroupBox.PerformLayout();
            this.portYGroupBox.ResumeLayout(false);
            this.portYGroupBox.PerformLayout();
            this.portZGroupBox.ResumeLayout(false);
            this.portZGroupBox.PerformLayout();
            this.selectThruGrpBox.ResumeLayout(false);
            this.selectThruGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.BreakpointFreqGroupBox.ResumeLayout(false);
            this.BreakpointFreqGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox BreakpointFreqGroupBox;
        private System.Windows.Forms.Label BreakPointFreqRecommendationNote;
        private System.Windows.Forms.NumericUpDown BreakpointFreqNumericUpDown;
    }
}
