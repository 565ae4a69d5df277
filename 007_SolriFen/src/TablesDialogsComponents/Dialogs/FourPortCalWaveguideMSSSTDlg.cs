/*
 * Extends the coaxial MSSST dialog with waveguide cutoff frequency and dielectric fields.
 * Subscribing also listens to the waveguide user-defined standards dialog, whose changes refresh
 * the table's connector info on the UI thread. A refresh shows the calibrator's cutoff in GHz and
 * its dielectric. An apply writes both back after the base has updated the table and the close
 * state.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This is a modification on the original FourPortCalCoaxialDlg.
    /// It includes a user-controled StandardTable denoting the location and the type of the standard (thru/line, reflect, match).
    /// </summary>
    public partial class FourPortCalWaveguideMSSSTDlg : FourPortCalCoaxialMSSSTDlg
    {
        public FourPortCalWaveguideMSSSTDlg()
        {
            InitializeComponent();
        }

        #region Events and Event Handlers
        protected override void SubscribeEvents(bool subscribe)
        {
            // Lets the inherited subscription logic run before the waveguide-specific handler is
            // attached or removed.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                UpdateThisForm();
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalWaveguideMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideMSSSDlg)DialogCollections["UserDefineWaveguideMSSSDlg"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalWaveguideMSSSTDlg_ValueChangedEvent);
            }
        }

        void FourPortCalWaveguideMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateConnectorInfo));
            }
            else
                UpdateConnectorInfo();
        }
        #endregion

        #region Update Methods
        protected override void UpdateThisForm()
        {
            // The warning is hidden on every refresh, before the base refresh runs.
            warningLabel.Visible = false;
            base.UpdateThisForm();
            double fc;
            fc = MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency;
            // The calibrator stores hertz and the box shows GHz, so 6.557e9 becomes "6.557".
            // Convert.ToString uses the current culture, unlike the dielectric line below.
            CutOffFrequencyPE.Text = Convert.ToString(fc / 1e9);
            DielectricPE.Text = MTCalibrator.MSSSTParams.WaveguideParams.Dielectric.ToString(CultureInfo.InvariantCulture);
        }

        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();
            // Converts the GHz entry back to hertz, so 6.557 gives 6.557e9. The base catches and
            // logs its own exceptions, so these fields are written even when the table update
            // fails.
            MTCalibrator.MSSSTParams.WaveguideParams.CutOffFrequency = CutOffFrequencyPE.Value * 1e9;
            MTCalibrator.MSSSTParams.WaveguideParams.Dielectric = DielectricPE.Value;
        }

        /// <summary>
        /// Same delegation as the base override, but this version logs through the overload that
        /// takes the exception object.
        /// </summary>
        protected override void UpdateConnectorInfo()
        {
            try
            {
                MSSSTableControl.UpdateConnectorInfo();
            }
            catch (Exception Ex)
            {
                 WriteErrorToEventLog("Exception occured in UpdateConnectorInfo of FourPortCalWaveguideMSSSTDlg.", Ex);
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Only forwards to the base; the designer wires the Leave events of both numeric boxes
            // here.
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion
    }
}
