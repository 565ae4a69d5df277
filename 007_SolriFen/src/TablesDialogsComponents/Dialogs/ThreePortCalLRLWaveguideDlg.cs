/*
 * Extends the three-port LRL coaxial setup dialog with waveguide cutoff-frequency and dielectric
 * fields. updateThisForm lets the base class fill its controls first, then loads the two fields
 * from MTCalibrator's waveguide parameters. updateMTVariables writes them back before the base
 * class stores its settings. The frequency is kept in hertz in the calibrator and shown in
 * gigahertz.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
  public class ThreePortCalLRLWaveguideDlg:ThreePortCalLRLCoaxial
  {
    private System.Windows.Forms.NumericUpDown dielectricPE;
    protected System.Windows.Forms.Label dielectricLabel;
    private System.Windows.Forms.NumericUpDown cutoffFreqPE;
    protected System.Windows.Forms.Label cutoffFrequencyLabel;    
    private System.ComponentModel.IContainer components = null;

    #region construct and destroy section

    public ThreePortCalLRLWaveguideDlg()
      : base()
    {
      InitializeComponent();
    }

    #endregion construct and destroy

    protected override void updateThisForm()
    {
      base.updateThisForm();
      // Hertz are divided down to GHz for display, so 6.5e9 shows as 6.5. A value outside the
      // control's Minimum or Maximum makes the Value setter throw, and nothing here catches it.
      cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq / 1e9);
      dielectricPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.Dieletric);
    }

    protected override void updateMTVariables()
    {
      try
      {       
        // This reverses the display scaling, so an entry of 6.5 is stored as 6.5e9 Hz.
        MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1e9;
        MTCalibrator.LRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);
        base.updateMTVariables();
      }
      catch (Exception e)
      {
        // Errors from either field write or the base update are logged and swallowed.
        WriteErrorToEventLog("Error in updating FourPortLRLWaveguide params: " + e.Message);
      }
    }

    protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
    {
      base.numericEntries_Leave_Generic(sender, e);
    }

    #region Form state code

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
      this.dielectricPE = new System.Windows.Forms.NumericUpDown();
      this.dielectricLabel = new System.Windows.Forms.Label();
      this.cutoffFreqPE = new System.Windows.Forms.NumericUpDown();
      this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).BeginInit();
      this.referencePlanLocationGrpBoxSingleton.SuspendLayout();
      this.calAGrpBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
      this.referencePlanLocationGrpBoxCalA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).BeginInit();
      this.referencePlanLocationGrpBoxCalB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).BeginInit();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).BeginInit();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.dielectricPE);
      this.scrollablePanel.Controls.Add(this.dielectricLabel);
      this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
      this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
      this.scrollablePanel.Size = new System.Drawing.Size(754, 718);
      this.scrollablePanel.Controls.SetChildIndex(this.definitionPanel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.selectTypeGrpBox, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.okButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
      this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(754, 718);
      this.toolStripContainer.Size = new System.Drawing.Size(754, 718);
      // 
      // dielectricPE
      // 
      this.dielectricPE.DecimalPlaces = 4;
      this.dielectricPE.Location = new System.Drawing.Point(596, 4);
      this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
      this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
      this.dielectricPE.Name = "dielectricPE";
      this.dielectricPE.Size = new System.Drawing.Size(89, 20);
      this.dielectricPE.TabIndex = 120;
      this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
      // 
      // dielectricLabel
      // 
      this.dielectricLabel.AutoSize = true;
      this.dielectricLabel.Location = new System.Drawing.Point(536, 6);
      this.dielectricLabel.Name = "dielectricLabel";
      this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
      this.dielectricLabel.TabIndex = 119;
      this.dielectricLabel.Text = "Dielectric ";
      // 
      // cutoffFreqPE
      // 
      this.cutoffFreqPE.DecimalPlaces = 4;
      this.cutoffFreqPE.Location = new System.Drawing.Point(396, 4);
      this.cutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
      this.cutoffFreqPE.Name = "cutoffFreqPE";
      this.cutoffFreqPE.Size = new System.Drawing.Size(89, 20);
      this.cutoffFreqPE.TabIndex = 118;
      // 
      // cutoffFrequencyLabel
      // 
      this.cutoffFrequencyLabel.AutoSize = true;
      this.cutoffFrequencyLabel.Location = new System.Drawing.Point(272, 6);
      this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
      this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
      this.cutoffFrequencyLabel.TabIndex = 117;
      this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
      // 
      // ThreePortCalLRLWaveguideDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(754, 718);
      this.Name = "ThreePortCalLRLWaveguideDlg";
      this.Text = "Three Port Cal Setup (LRL\\LRM, Waveguide)";
      ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).EndInit();
      this.referencePlanLocationGrpBoxSingleton.ResumeLayout(false);
      this.referencePlanLocationGrpBoxSingleton.PerformLayout();
      this.calAGrpBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
      this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
      this.referencePlanLocationGrpBoxCalA.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).EndInit();
      this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
      this.referencePlanLocationGrpBoxCalB.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).EndInit();
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ContentPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cutoffFreqPE)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Form state code
  }
}
