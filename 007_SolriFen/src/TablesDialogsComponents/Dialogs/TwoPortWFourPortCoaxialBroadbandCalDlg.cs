/*
 * Extends the coaxial calibration dialog with one breakpoint-frequency spin box for cal set A and
 * one for cal set B. The boxes show GHz while the calibrator stores Hz. updateThisForm fills the
 * boxes by dividing the stored CalA and CalB values by GUIConstants.OneGigaHz. updateMTVariables
 * rounds each box and multiplies the value back. Each override calls its base implementation
 * first. Cal B's group is enabled or disabled from IsCalBEnabled on every form refresh and on
 * every change of the cal B check box.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using SolriFen.Globals;
using MiddleTier = AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Broadband Calibration creates broadband user cal sets by characterizing the RF path circuit 
    /// from the waveguide test port to the primary reference adapter connector/interface.
    /// Represents a TwoPortWFourPortCoaxialBroadband cal dialog box, which is intended to create two
    /// broadband user cal sets, one for port A and one for port B
    /// </summary>
    public class TwoPortWFourPortCoaxialBroadbandCalDlg : Dialogs.TwoPortWFourPortCoaxialDlg
    {
        /// <summary>
        /// Group A is placed inside calAGrpBox, while group B is added straight to scrollablePanel
        /// at its own location.
        /// </summary>
        private System.Windows.Forms.GroupBox BreakpointFreqGroupBoxA;
        private System.Windows.Forms.Label BreakPointFreqRecommendationNoteA;
        /// <summary>
        /// Holds the CalA breakpoint in GHz with 9 decimal places; no Maximum is set, so the
        /// NumericUpDown default range of 0 to 100 applies.
        /// </summary>
        private System.Windows.Forms.NumericUpDown BreakpointFreqNumericUpDownA;
        private System.Windows.Forms.GroupBox BreakpointFreqGroupBoxB;
        private System.Windows.Forms.Label BreakPointFreqRecommendationNoteB;
        private System.Windows.Forms.NumericUpDown BreakpointFreqNumericUpDownB;

        /// <summary>
        /// Constructor to set up a dialog box that is intended to create 2 broadband user cals.
        /// The two correspond to the values present in the MTCalibrator.BroadbandCalParams.CalSubSets collection.
        /// </summary>
        public TwoPortWFourPortCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            // If the labels change in the derived TwoPortWFourPortCoaxialFtF32GHzDlg, because it supports multiple
            // side by side dlgs, just use this.Controls.Find to locate the controls which contains the partial string
            // and change them. But that should be done only if really needed.
            BreakPointFreqRecommendationNoteA.Text = GUIConstants.BroadbandCalBreakPointNote;
            // The designer text of both labels is overwritten here with the shared GUIConstants
            // note, so only that constant decides what is shown.
            BreakPointFreqRecommendationNoteB.Text = GUIConstants.BroadbandCalBreakPointNote;
        }

        /// <summary>
        /// Update variables of MTCalibrator.CalParams based on user input
        /// </summary>
        protected override void updateMTVariables()
        {
            // The base values are written first; the breakpoints are then stored per cal set, A as
            // CalA and B as CalB.
            base.updateMTVariables();
            // Round the completely edited value
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownA);
            // Both boxes are rounded before their Value is read, so the stored frequencies come
            // from the rounded values.
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownB);

            // Value is decimal; it is converted to double and scaled from GHz to Hz. B is written
            // even when its group is disabled.
            MTCalibrator.BroadbandCalParams.CalSubSets[MiddleTier.MTEnum.CalNum.CalA].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownA.Value) * GUIConstants.OneGigaHz;
            MTCalibrator.BroadbandCalParams.CalSubSets[MiddleTier.MTEnum.CalNum.CalB].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownB.Value) * GUIConstants.OneGigaHz;
        }
        /// <summary>
        /// Update controls with values from the MTCalibrator.BroadbandCalParams structure
        /// </summary>
        protected override void updateThisForm()
        {
            base.updateThisForm();
            // Assigning a Value outside the box's Minimum/Maximum throws
            // ArgumentOutOfRangeException, so a stored frequency above the 100 GHz default limit
            // cannot be shown.
            BreakpointFreqNumericUpDownA.Value = Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[MiddleTier.MTEnum.CalNum.CalA].BreakPointFreq/GUIConstants.OneGigaHz);
            BreakpointFreqNumericUpDownB.Value = Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[MiddleTier.MTEnum.CalNum.CalB].BreakPointFreq/GUIConstants.OneGigaHz);
            // Make sure the visibility of break point freq controls is as per user cal type
            HandleBreakPointFreqCalBVisibility();
        }

        /// <summary>
        /// Enables or disables cal B groupbox based on calBCheckbox state
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventArgs</param>
        protected override void calBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.calBCheckBox_CheckedChanged(sender, e);
            // Runs after the base handler so the breakpoint group is re-evaluated each time cal B
            // is toggled.
            HandleBreakPointFreqCalBVisibility();
        }

        /// <summary>
        /// Only enables or disables cal B's group; the control stays visible, and its value is
        /// still written by updateMTVariables.
        /// </summary>
        private void HandleBreakPointFreqCalBVisibility()
        {
            // Make sure the visibility of break point freq controls is as per user cal type
            if (IsCalBEnabled)
            {
                BreakpointFreqGroupBoxB.Enabled = true;
            }
            else
            {
                BreakpointFreqGroupBoxB.Enabled = false;
            }
        }
        /// <summary>
        /// Adds the two breakpoint groups to inherited containers, shrinks the load-type boxes and
        /// BB load panels to a height of 10 and hides them, and moves the thru/reciprocal boxes.
        /// Each SetChildIndex(…, 0) brings a control to the front in turn, so the last one listed
        /// ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.BreakpointFreqGroupBoxA = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNoteA = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownA = new System.Windows.Forms.NumericUpDown();
            this.BreakpointFreqGroupBoxB = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNoteB = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownB = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            this.calBLoadTypeGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakpointFreqGroupBoxA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownA)).BeginInit();
            this.BreakpointFreqGroupBoxB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownB)).BeginInit();
            this.SuspendLayout();
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.BreakpointFreqGroupBoxA);
            this.calAGrpBox.Controls.SetChildIndex(this.selectPortCalAGrpBox, 0);
            this.calAGrpBox.Controls.SetChildIndex(this.calACalTypeGrpBox, 0);
            this.calAGrpBox.Controls.SetChildIndex(this.calALoadTypeGrpBox, 0);
            this.calAGrpBox.Controls.SetChildIndex(this.calAThruRecipInfoGrpBox, 0);
            this.calAGrpBox.Controls.SetChildIndex(this.BreakpointFreqGroupBoxA, 0);
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 127);
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(11, 111);
            // 
            // calBLoadTypeGrpBox
            // 
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(387, 10);
            this.calBLoadTypeGrpBox.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p3SelectBBLoadPanel
            // 
            this.p3SelectBBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p3SelectBBLoadPanel.Visible = false;
            // 
            // p4SelectBBLoadPanel
            // 
            this.p4SelectBBLoadPanel.Size = new System.Drawing.Size(342, 10);
            this.p4SelectBBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.BreakpointFreqGroupBoxB);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calBGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.BreakpointFreqGroupBoxB, 0);
            // 
            // BreakpointFreqGroupBoxA
            // 
            this.BreakpointFreqGroupBoxA.Controls.Add(this.BreakPointFreqRecommendationNoteA);
            this.BreakpointFreqGroupBoxA.Controls.Add(this.BreakpointFreqNumericUpDownA);
            this.BreakpointFreqGroupBoxA.Location = new System.Drawing.Point(15, 260);
            this.BreakpointFreqGroupBoxA.Name = "BreakpointFreqGroupBoxA";
            this.BreakpointFreqGroupBoxA.Size = new System.Drawing.Size(385, 54);
            this.BreakpointFreqGroupBoxA.TabIndex = 27;
            this.BreakpointFreqGroupBoxA.TabStop = false;
            this.BreakpointFreqGroupBoxA.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNoteA
            // 
            this.BreakPointFreqRecommendationNoteA.AutoSize = true;
            this.BreakPointFreqRecommendationNoteA.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNoteA.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNoteA.Name = "BreakPointFreqRecommendationNoteA";
            this.BreakPointFreqRecommendationNoteA.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNoteA.TabIndex = 1;
            this.BreakPointFreqRecommendationNoteA.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownA
            // 
            this.BreakpointFreqNumericUpDownA.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownA.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownA.Name = "BreakpointFreqNumericUpDownA";
            this.BreakpointFreqNumericUpDownA.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownA.TabIndex = 0;
            // 
            // BreakpointFreqGroupBoxB
            // 
            this.BreakpointFreqGroupBoxB.Controls.Add(this.BreakPointFreqRecommendationNoteB);
            this.BreakpointFreqGroupBoxB.Controls.Add(this.BreakpointFreqNumericUpDownB);
            this.BreakpointFreqGroupBoxB.Location = new System.Drawing.Point(490, 308);
            this.BreakpointFreqGroupBoxB.Name = "BreakpointFreqGroupBoxB";
            this.BreakpointFreqGroupBoxB.Size = new System.Drawing.Size(386, 54);
            this.BreakpointFreqGroupBoxB.TabIndex = 28;
            this.BreakpointFreqGroupBoxB.TabStop = false;
            this.BreakpointFreqGroupBoxB.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNoteB
            // 
            this.BreakPointFreqRecommendationNoteB.AutoSize = true;
            this.BreakPointFreqRecommendationNoteB.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNoteB.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNoteB.Name = "BreakPointFreqRecommendationNoteB";
            this.BreakPointFreqRecommendationNoteB.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNoteB.TabIndex = 1;
            this.BreakPointFreqRecommendationNoteB.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownB
            // 
            this.BreakpointFreqNumericUpDownB.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownB.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownB.Name = "BreakpointFreqNumericUpDownB";
            this.BreakpointFreqNumericUpDownB.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownB.TabIndex = 0;
            // 
            // TwoPortWFourPortCoaxialBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 688);
            this.Name = "TwoPortWFourPortCoaxialBroadbandCalDlg";
            this.Text = "TwoPortWFourPortCoaxialBroadbandCalDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.testPortGroupBox.ResumeLayout(false);
            this.calBGrpBox.ResumeLayout(false);
            this.calBGrpBox.PerformLayout();
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calBThruRecipInfoGrpBox.ResumeLayout(false);
            this.calBThruRecipInfoGrpBox.PerformLayout();
            this.calBLoadTypeGrpBox.ResumeLayout(false);
            this.calBLoadTypeGrpBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.BreakpointFreqGroupBoxA.ResumeLayout(false);
            this.BreakpointFreqGroupBoxA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownA)).EndInit();
            this.BreakpointFreqGroupBoxB.ResumeLayout(false);
            this.BreakpointFreqGroupBoxB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownB)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
