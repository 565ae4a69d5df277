/*
 * Extends the coaxial mTRL four-port cal setup dialog with waveguide settings: a cutoff frequency
 * entered in GHz and the dielectric value. The overrides move these two values between the
 * controls and MTCalibrator.MTRLParams.WaveGuideParams, converting the cutoff between Hz in the
 * calibrator and GHz in the control. Refresh overrides call the base first and then set the two
 * controls. UpdateMTVariables writes the waveguide values before calling the base.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FourPortCalMTRLWaveguideDlg : FourPortCalMTRLCoaxialDlg
    {
        protected Label cutoffFrequencyLabel;
        private NumericUpDown cutoffFreqPE;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FourPortCalMTRLWaveguideDlg()
        {
            InitializeComponent();
            // At construction both effective length notes are made visible with the
            // bulk-permittivity wording.
            UpdateEffectiveLengthNote();
            this.Text = "Four Port Cal Setup (mTRL, Waveguide)";
            
        }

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

        /// <summary>
        /// Shows the effective length notes for both cals, stating that the
        /// effective length is defined using bulk permittivity.
        /// </summary>
        private void UpdateEffectiveLengthNote()
        {
            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Visible = true;
            EffectiveLengthNoteCalA.Text = "(Defined using bulk permittivity)";
            EffectiveLengthNoteCalB.Text = "(Defined using bulk permittivity)";
        }

        /// <summary>
        /// Updates the view from mtVariables.
        /// Overrides the base UpdateThisForm()
        /// </summary>
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();

            // Update cutoff freq display
            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq / 1e9);
            // dielectricPE belongs to the base dialog; setting it after the base refresh makes the
            // waveguide dielectric the value shown.
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.Dieletric);

        }

        /// <summary>
        /// Overriden to reset the params to default
        /// </summary>
        protected override void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            base.restoreDefaultBtn_Click(sender, e);
            // Only the controls change here; UpdateMTVariables copies them into the calibrator
            // later.
            cutoffFreqPE.Value = Convert.ToDecimal(MTConstants.DfltWGCutOffFreq);
            dielectricPE.Value = Convert.ToDecimal(MTConstants.DfltWGDielectric);
        }



        /// <summary>
        /// Update MT Calibrator variables from controls.
        /// Overridden from the base UpdateMTVariables()
        /// </summary>
        protected override void UpdateMTVariables()
        {
            try
            {
                // GHz back to Hz: 6.557 becomes 6.557e9. Any exception here or in the base update
                // is logged, not rethrown, so assignments made before the failure stay in place.
                MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1e9;
                MTCalibrator.MTRLParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);

                base.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortCalMTRLWaveguideDlg params: " + ex.Message);
            }


        }
        /// <summary>
        /// Updates the base params, then the cutoff frequency and dielectric controls
        /// </summary>
        protected override void UpdateNonCalSpecificParams()
        {
            // Same two-control refresh as the end of UpdateThisForm, applied after the base's
            // non-cal-specific refresh.
            base.UpdateNonCalSpecificParams();

            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq / 1e9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.Dieletric);

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support — do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.fullCalConfigGrpBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.lineRepresentationBGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.button1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.fullCalConfigGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(546, 15);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 118;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 9;
            this.cutoffFreqPE.Location = new System.Drawing.Point(670, 13);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 119;
            // 
            // FourPortCalMTRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 640);
            this.Name = "FourPortCalMTRLWaveguideDlg";
            this.Text = "FourPortCalMTRLWaveguideDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.fullCalConfigGrpBox.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.lineRepresentationBGrpBox.ResumeLayout(false);
            this.lineRepresentationBGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
