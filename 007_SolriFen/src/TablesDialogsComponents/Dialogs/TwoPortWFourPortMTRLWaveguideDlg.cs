/*
 * Extends the coaxial mTRL two-port dialog with a waveguide cutoff frequency, entered in GHz and
 * stored in Hz in MTCalibrator.MTRLParams.WaveGuideParams. The inherited dielectric control is
 * reused for the waveguide dielectric value. UpdateThisForm and UpdateNonCalSpecificParams run the
 * base first, then load both waveguide values into the controls. UpdateMTVariables writes the
 * waveguide values before calling the base.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWFourPortMTRLWaveguideDlg : TwoPortWFourPortMTRLCoaxialDlg
    {
        protected Label cutoffFrequencyLabel;
        /// <summary>
        /// Holds the cutoff frequency in GHz; the stored CutOffFreq it maps to is in Hz.
        /// </summary>
        private NumericUpDown cutoffFreqPE;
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
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.calAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(489, 11);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 114;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.DecimalPlaces = 9;
            this.cutoffFreqPE.Location = new System.Drawing.Point(633, 9);
            this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.cutoffFreqPE.TabIndex = 115;
            // 
            // TwoPortWFourPortMTRLWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 692);
            this.Name = "TwoPortWFourPortMTRLWaveguideDlg";
            this.Text = "TwoPortWFourPortMTRLWaveguideDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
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

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public TwoPortWFourPortMTRLWaveguideDlg()
        {
            InitializeComponent();
            // Shows both effective-length notes with fixed text, then sets the window title.
            UpdateEffectiveMTRLNote();
            this.Text = "Two Port Cal Setup (mTRL, Waveguide)";
        }
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq / 1e9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.Dieletric);
        }

        /// <summary>
        /// Forces both notes visible and gives them the same fixed text.
        /// </summary>
        private void UpdateEffectiveMTRLNote()
        {
            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Visible = true;
            EffectiveLengthNoteCalA.Text = "(Defined using bulk permittivity)";
            EffectiveLengthNoteCalB.Text = "(Defined using bulk permittivity)";
        }
        protected override void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            base.restoreDefaultBtn_Click(sender, e);
            // The defaults are set after the base restore, so they are the last values written to
            // these two controls.
            cutoffFreqPE.Value = Convert.ToDecimal(MTConstants.DfltWGCutOffFreq);
            dielectricPE.Value = Convert.ToDecimal(MTConstants.DfltWGDielectric);
        }
        /// <summary>
        /// A 2.5 GHz entry is stored as 2.5e9 Hz. If any step throws, the message is logged to the
        /// event log and the remaining steps are skipped, including the base update.
        /// </summary>
        protected override void UpdateMTVariables()
        {
            try
            {
                MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1e9;
                MTCalibrator.MTRLParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);
                base.UpdateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortMTRLWaveguideDlg params in Middle Tier " + e.Message);
            }

        }
        /// <summary>
        /// After the base refresh, both waveguide values are read back from storage into the
        /// controls, using the same GHz conversion as UpdateThisForm.
        /// </summary>
        protected override void UpdateNonCalSpecificParams()
        {
            base.UpdateNonCalSpecificParams();
            // force update controls with data stored in the Middle Tier
            cutoffFreqPE.Value = Convert.ToDecimal(
            MTCalibrator.MTRLParams.WaveGuideParams.CutOffFreq / 1e9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.MTRLParams.WaveGuideParams.Dieletric);


        }

    }
}
