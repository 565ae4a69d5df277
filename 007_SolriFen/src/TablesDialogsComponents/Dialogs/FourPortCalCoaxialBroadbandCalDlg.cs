/*
 * Extends the four-port coaxial calibration dialog with a breakpoint-frequency spin box. The user
 * edits the value in GHz, while the calibrator's broadband parameters for cal subset A hold it in
 * Hz. updateMTVariables and updateThisForm each run the base step first, then convert by a factor
 * of 1e9 in opposite directions. The designer code also hides the inherited load-type group box
 * and the four per-port broadband load panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.Globals;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{  
    public class FourPortCalCoaxialBroadbandCalDlg : FourPortCalCoaxial
    {
        GroupBox BreakpointFreqGroupBox;
        Label BreakPointFreqRecommendationNote;
        NumericUpDown BreakpointFreqNumericUpDown;
        readonly private IContainer components = null;

        #region Constructor
        public FourPortCalCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            BreakPointFreqRecommendationNote.Text = GUIConstants.BroadbandCalBreakPointNote;
        }

        #endregion

        #region Mid Tier/GUI Update

        protected override void updateMTVariables()
        {
            base.updateMTVariables();
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDown);
            // Converts GHz to Hz after rounding: 67 in the box is stored as 6.7e10, and the nine
            // decimal places allow steps down to 1 Hz.
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalNum.A].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDown.Value) * 1e9;
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            BreakpointFreqNumericUpDown.Value = Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalNum.A].BreakPointFreq / 1e9);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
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
            this.calALoadTypeGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.selectDirGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakpointFreqGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(10, 10);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p4SelectBBLoadPanel
            // 
            this.p4SelectBBLoadPanel.Visible = false;
            // 
            // p3SelectBBLoadPanel
            // 
            this.p3SelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.BreakpointFreqGroupBox);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calALoadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.BreakpointFreqGroupBox, 0);
            // 
            // BreakpointFreqGroupBox
            // 
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakPointFreqRecommendationNote);
            this.BreakpointFreqGroupBox.Controls.Add(this.BreakpointFreqNumericUpDown);
            this.BreakpointFreqGroupBox.Location = new System.Drawing.Point(28, 433);
            this.BreakpointFreqGroupBox.Name = "BreakpointFreqGroupBox";
            this.BreakpointFreqGroupBox.Size = new System.Drawing.Size(825, 54);
            this.BreakpointFreqGroupBox.TabIndex = 30;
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
            // FourPortCalCoaxialBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 728);
            this.Name = "FourPortCalCoaxialBroadbandCalDlg";
            this.Text = "FourPortCalCoaxialBroadbandCalDlg";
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
    }
}
