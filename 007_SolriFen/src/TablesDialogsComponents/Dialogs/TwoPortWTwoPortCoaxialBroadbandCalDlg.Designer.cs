using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortWTwoPortCoaxialBroadbandCalDlg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox BreakpointFreqGroupBox;
        private System.Windows.Forms.NumericUpDown BreakpointFreqNumericUpDown;
        private System.Windows.Forms.Label BreakPointFreqRecommendationNote;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BreakpointFreqGroupBox = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNote = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.loadTypeGrpBox.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.mixerMatchSelectCalTypeGrpBox.SuspendLayout();
            this.selectCalTypePanel.SuspendLayout();
            this.groupBoxLoadS2P.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            this.pnlS2PProperties.SuspendLayout();
            this.pnlThruProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            this.RcvrNormOkCancelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormAttenuationPowerPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerPE)).BeginInit();
            this.RcvrNormSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerAbove54GPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakpointFreqGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDown)).BeginInit();
            this.SuspendLayout();
            //
            // cancelButton
            //
            this.cancelButton.Location = new System.Drawing.Point(331, 470);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5);
            //
            // refImpedanceLabel
            //
            this.refImpedanceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            //
            // standardSel
            //
            this.standardSel.Size = new System.Drawing.Size(145, 24);
            //
            // applyButton
            //
            this.applyButton.Location = new System.Drawing.Point(191, 470);
            this.applyButton.Margin = new System.Windows.Forms.Padding(5);
            //
            // standardSel2
            //
            this.standardSel2.Size = new System.Drawing.Size(145, 24);
            //
            // port2GroupBox
            //
            this.port2GroupBox.Location = new System.Drawing.Point(39, 278);
            this.port2GroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.port2GroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.port2GroupBox.Size = new System.Drawing.Size(504, 55);
            //
            // port1GroupBox
            //
            this.port1GroupBox.Location = new System.Drawing.Point(39, 181);
            this.port1GroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.port1GroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.port1GroupBox.Size = new System.Drawing.Size(504, 62);
            //
            // loadTypeGrpBox
            //
            this.loadTypeGrpBox.Margin = new System.Windows.Forms.Padding(5);
            this.loadTypeGrpBox.Padding = new System.Windows.Forms.Padding(5);
            this.loadTypeGrpBox.Size = new System.Drawing.Size(499, 12);
            this.loadTypeGrpBox.Visible = false;
            //
            //p2SelectBBLoadPanel
            //
            this.p2SelectBBLoadPanel.Visible = false;
            //
            // p1SelectBBLoadPanel
            //
            this.p1SelectBBLoadPanel.Visible = false;
            //
            // lineSel
            //
            this.lineSel.Size = new System.Drawing.Size(135, 24);
            //
            // thruImpedanceLabel
            //
            this.thruImpedanceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            //
            // RcvrNormSettingGroupBox
            //
            this.RcvrNormSettingGroupBox.Location = new System.Drawing.Point(40, 450);
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.BreakpointFreqGroupBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.scrollablePanel.Size = new System.Drawing.Size(807, 578);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormSettingGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.RcvrNormOkCancelPanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.trueSrcMatchForEnhancedMatchCalCheckBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectCalTypePanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.BreakpointFreqGroupBox, 0);
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(807, 578);
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.Size = new System.Drawing.Size(807, 578);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);

            // 
            // BreakpointFreqGroupBox
            // 
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakPointFreqRecommendationNote);
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakpointFreqNumericUpDown);
            this.BreakpointFreqGroupBox.Location = new System.Drawing.Point(40, 367);
            this.BreakpointFreqGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.BreakpointFreqGroupBox.Name = "BreakpointFreqGroupBox";
            this.BreakpointFreqGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.BreakpointFreqGroupBox.Size = new System.Drawing.Size(501, 66);
            this.BreakpointFreqGroupBox.TabIndex = 25;
            this.BreakpointFreqGroupBox.TabStop = false;
            this.BreakpointFreqGroupBox.Text = "Breakpoint Frequency (GHz) ";

            // 
            // BreakPointFreqRecommendationNote
            // 
            this.BreakPointFreqRecommendationNote.AutoSize = true;
            this.BreakPointFreqRecommendationNote.Location = new System.Drawing.Point(192, 23);
            this.BreakPointFreqRecommendationNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BreakPointFreqRecommendationNote.Name = "BreakPointFreqRecommendationNote";
            this.BreakPointFreqRecommendationNote.Size = new System.Drawing.Size(513, 17);
            this.BreakPointFreqRecommendationNote.TabIndex = 1;
            this.BreakPointFreqRecommendationNote.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            this.BreakPointFreqRecommendationNote.ForeColor = System.Drawing.Color.Blue;
            // 
            // BreakpointFreqNumericUpDown
            // 
            this.BreakpointFreqNumericUpDown.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDown.Location = new System.Drawing.Point(16, 23);
            this.BreakpointFreqNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.BreakpointFreqNumericUpDown.Name = "BreakpointFreqNumericUpDown";
            this.BreakpointFreqNumericUpDown.Size = new System.Drawing.Size(160, 22);
            this.BreakpointFreqNumericUpDown.TabIndex = 0;
            //
            // TwoPortWTwoPortCoaxialBroadbandCalDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(807, 578);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "TwoPortWTwoPortCoaxialBroadbandCalDlg";
            this.Text = "Two Port Cal Setup(Broadband,Coaxial)";

            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            this.p1SelectBBLoadPanel.ResumeLayout(false);
            this.p1SelectBBLoadPanel.PerformLayout();
            this.mixerMatchSelectCalTypeGrpBox.ResumeLayout(false);
            this.mixerMatchSelectCalTypeGrpBox.PerformLayout();
            this.selectCalTypePanel.ResumeLayout(false);
            this.groupBoxLoadS2P.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            this.pnlS2PProperties.ResumeLayout(false);
            this.pnlThruProperties.ResumeLayout(false);
            this.pnlThruProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            this.RcvrNormOkCancelPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormAttenuationPowerPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerPE)).EndInit();
            this.RcvrNormSettingGroupBox.ResumeLayout(false);
            this.RcvrNormSettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RcvrNormPortPowerAbove54GPE)).EndInit();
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
    }
}
