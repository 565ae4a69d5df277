/*
 * Waveguide variant of the mTRL two-port cal setup dialog: adds a cutoff-frequency spin box in GHz
 * and keeps it and the dielectric entry in step with the calibrator's waveguide parameters. Values
 * are pushed to the middle tier in UpdateMTVariables, scaled to Hz by 1e9, and read back in
 * UpdateThisForm or when a middle-tier change event fires. SubscribeEvents attaches and detaches
 * those handlers in pairs, so every subscribe call must be matched by an unsubscribe.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Windows.Forms;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic;
    /// <summary>
    /// This dialog is used by the TwoPortCal derived class TwoPortCalMTRL when the user can select
    /// the Parameters for an MTRL calibration.
    /// </summary>
    /// 
    public partial class TwoPortCalSetupMTRLWaveguideDlg : TwoPortCalSetupMTRLCoaxialDlg
    {
        /// <summary>
        /// Constructor of the dialog.
        /// </summary>
        /// 
        public TwoPortCalSetupMTRLWaveguideDlg()
        {
            this.InitializeComponent();
            this.Text = "Two Port Cal Setup (mTRL, Waveguide)";
        }

        /// <summary>
        /// General event handler for all the numeric entry forms used in the dialog.
        /// Adjusts for values in different units.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">Event arguments.</param>
        /// 
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Adds nothing to the base behaviour. It only passes the call on to the base handler.
            base.numericEntries_Leave_Generic(sender, e);
        }//numericEntries_Leave_Generic

        /// <summary>
        /// If thte Restore Values button is clicked, then restore the default values
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">Event arguments.</param>
        /// 
        protected override void restoreDefaultBtn_Clicked(object sender, EventArgs e)
        {
            
                base.restoreDefaultBtn_Clicked(sender, e);
                // Runs after the base restore, so the waveguide defaults replace any dielectric
                // value the base set.
                this.cutoffFreqPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGCutOffFreq);
                this.dielectricPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGDielectric);
        

        }//restoreDefaultBtn_Clicked

        /// <summary>
        /// Updates UI in this form
        /// </summary>
        /// 
        protected override void UpdateThisForm(IMTRLCal MTRLPort)
        {
            base.UpdateThisForm(MTRLPort);
            this.UpdateCutOffFrequency();
            // The cutoff is read back through UpdateCutOffFrequency so the GHz scaling is applied
            // in one place.
            this.dielectricPE.Value = Convert.ToDecimal(this.WaveGuideParams.Dieletric);
            
        }//UpdateThisForm

        /// <summary>
        /// Update thise variables from the UI.
        /// </summary>
        ///
        protected override void UpdateMTVariables()
        {
            try
            {
                // The spin box is in GHz and the middle tier holds Hz. For example, 6.5 becomes
                // 6.5e9.
                this.WaveGuideParams.CutOffFreq = 
                    Convert.ToDouble(this.cutoffFreqPE.Value) * 1000000000;
                this.WaveGuideParams.Dieletric =  Convert.ToDouble(this.dielectricPE.Value);
               
                // The waveguide values are stored before the base update runs. If anything throws,
                // only the message is logged and the base update is skipped.
                base.UpdateMTVariables();
            }
            catch(Exception ex)
            {
                this.WriteErrorToEventLog("Error in updating TwoPortMTRLWaveguide params: " + ex.Message);
            }

        }//UpdateMTVariables()

        /// <summary>
        /// Subscribe Middle Tier Events.
        /// </summary>
        ///
        protected override void SubscribeEvents(bool subscribe)
        {
            // Each flag value must be balanced, because a second subscribe without an unsubscribe
            // would add the handlers twice.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                this.WaveGuideParams.CutOffFrequencyEvent += 
                    this.WaveGuideParams_CutOffFrequencyEvent;
                this.WaveGuideParams.DielectricEvent +=
                    this.WaveGuideParams_DielectricEvent;
            }
            else
            {
                this.WaveGuideParams.CutOffFrequencyEvent -= 
                    this.WaveGuideParams_CutOffFrequencyEvent;
                this.WaveGuideParams.DielectricEvent -=
                    this.WaveGuideParams_DielectricEvent;
            }//else

        }//subscribeEvents

        /// <summary>
        /// Cut off frequency has changed.
        /// </summary>
        ///
        void WaveGuideParams_CutOffFrequencyEvent(object sender, EventArgs e)
        {
            // Invoke runs the update on the thread that owns the control and waits for it to
            // finish, because the event can be raised from another thread.
            this.Invoke((MethodInvoker)this.UpdateCutOffFrequency);
        }//WaveGuideParams_CutOffFrequencyEvent


        /// <summary>
        /// Dielectric has changed.
        /// </summary>
        ///
        void WaveGuideParams_DielectricEvent(object sender, EventArgs e)
        {
            this.Invoke((MethodInvoker)this.UpdateDielectric);
        }//WaveGuideParams_DielectricEvent

        /// <summary>
        /// Property points to the Wave guide kit
        /// </summary>
        ///
        private ILRXWaveGuideKit WaveGuideParams
        {
            get
            {
                // Read through the calibrator on every access, so the current waveguide kit is
                // always used.
                return this.MTCalibrator.MTRLParams.WaveGuideParams;
            }
        }//WaveGuideParams

        /// <summary>
        /// Update the Cut Off Frequency
        /// </summary>
        ///
        private void UpdateCutOffFrequency()
        {
            // Divides Hz back to GHz, so 6.5e9 is shown as 6.5. NumericUpDown throws if the result
            // lies outside the spin box's minimum and maximum.
            this.cutoffFreqPE.Value = Convert.ToDecimal(this.WaveGuideParams.CutOffFreq / 1000000000);
        }//UpdateCutOffFrequency

        /// <summary>
        /// Update the Dielectric
        /// </summary>
        /// 
        private void UpdateDielectric()
        {
            this.dielectricPE.Value = Convert.ToDecimal(this.WaveGuideParams.Dieletric);
        }//UpdateDielectric
	
    }
}
