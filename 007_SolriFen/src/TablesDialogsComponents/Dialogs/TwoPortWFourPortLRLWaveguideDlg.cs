/*
 * Adds waveguide cutoff frequency and dielectric fields to the coaxial LRL/M dialog and moves them
 * between these controls and the calibrator's waveguide parameters. The cutoff is shown in GHz but
 * stored in Hz.
 */
using System;
using System.Windows.Forms;

using SolriFen.Events;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    ///<summary>
    ///TwoPortWFourPortLRLWaveguideDlg consists of Waveguide cal kit
    ///</summary>
    public partial class TwoPortWFourPortLRLWaveguideDlg : TwoPortWFourPortLRLCoaxialDlg
    {
        public TwoPortWFourPortLRLWaveguideDlg()
        {
            InitializeComponent();           
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            // Stored hertz become GHz for display, so 2.5e9 Hz shows as 2.5.
            cutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq / 1e9);
            dielectricPE.Value = Convert.ToDecimal(MTCalibrator.LRXParams.WaveGuideParams.Dieletric);
        }

        protected override void updateMTVariables()
        {
            try
            {
                // update middle tier with connector and other info
               
                MTCalibrator.LRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(cutoffFreqPE.Value) * 1e9;
                // The cutoff line above turns GHz back into Hz, so 2.5 is stored as 2.5e9.
                MTCalibrator.LRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);

                // If an assignment above throws, the base values are not saved and the error is
                // only logged.
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortLRLWaveguide params: " +
                   e.Message);
            }
        }      

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }     
    }
}
