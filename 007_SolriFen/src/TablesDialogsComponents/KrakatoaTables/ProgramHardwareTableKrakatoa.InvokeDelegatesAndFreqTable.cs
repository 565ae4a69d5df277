/*
 * Holds the shared state and accessors of the Krakatoa program hardware table. This state covers
 * the delegate types used to rerun handlers on the UI thread, the selected write and read latch
 * addresses, four attenuator values, and the numeric entry fields. The accessors reach the middle
 * tier afresh on every read: Troubleshooting comes from SystemControl's diagnostics, and
 * LatchControl and FreqTableControl are taken from it. GainRanging comes from the active channel's
 * current application. The frequency table buttons and setFreqTableMode only switch the test set
 * mode through FreqTableControl. A failure shows a message box and logs the error, and SendCommit
 * is set in either case.
 */
using System;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;
using AC_MiddleTierPublic;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    /// <summary>
    /// The members of the Krakatoa program hardware table that its other pieces use, as
    /// ProgramHardwareTable holds them for the other models: the troubleshooting objects of the
    /// middle tier, the attenuator and latch settings, the numeric entry state, and the frequency
    /// table write.
    /// </summary>
    public partial class ProgramHardwareTableKrakatoa
    {
        private const string STR_GAIN_RANGING = "Gain Ranging";

        // Signatures of the handlers that are marshalled to the UI thread.
        private delegate void AntiAlisFilterPETextChangedInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort1RefAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort1TestAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort2RefAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void AttenuationPort2TestAttenuatorChangeInvoke(object sender, EventArgs e);
        private delegate void GainRangingAutoGainRangingEnabledChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
        private delegate void GainRangingIFAttenuatorChangedInvoke(object sender, TwoParamEventArgs<UInt16, MTEnum.GainRangingChannelEnum> e);
        private delegate void GainRangingIFGainRangingValueChangedInvoke(object sender, TwoParamEventArgs<UInt16, MTEnum.GainRangingChannelEnum> e);
        private delegate void HoldConditionBiasTeeInvoke(object sender, EventArgs e);
        private delegate void HoldConditionHoldRFInvoke(object sender, EventArgs e);
        private delegate void IFAmpLowGainRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void IFCalPathONcheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void IFDataGridViewCellValueChangedInvoke(object sender, DataGridViewCellEventArgs e);
        private delegate void RFBiasTeeOnCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFHSBACheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFRFONCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void RFSamplerBounceBitPETextChangedInvoke(object sender, EventArgs e);
        private delegate void TroubleshootingAntiAliasFilteringEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void TroubleshootingAntiAliasFilteringValueChangeInvoke(object sender, OneParamEventArg<UInt16> e);
        private delegate void TroubleshootingIFAmpLowGainEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void TroubleshootingIFAnalogDigitalFreqChangeInvoke(object sender, OneParamEventArg<MTEnum.IFAnalogDigitalFreqEnum> e);
        private delegate void TroubleshootingIFMeasMuxInputModeChangeInvoke(object sender, OneParamEventArg<MTEnum.IFMeasBandEnum> e);
        private delegate void TroubleshootingIFMeasPathEnabledChangeInvoke(object sender, OneParamEventArg<bool> e);
        private delegate void autoAntiAlisFilterRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void autoGainRangingCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void decimalRadioButtonCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void latchAddressSelTextChangedInvoke(object sender, EventArgs e);
        private delegate void srcTableCheckBoxCheckedChangedInvoke(object sender, EventArgs e);
        private delegate void srcTablePETextChangedInvoke(object sender, EventArgs e);
        private delegate void systemFreqIndexSelTextChangedInvoke(object sender, System.EventArgs e);

        /// <summary>
        /// These start at LoAGain and BiasTees until a caller sets the properties.
        /// </summary>
        private MTEnum.WriteLatchAddressEnum writeLatchAddress = MTEnum.WriteLatchAddressEnum.LoAGain;
        private MTEnum.ReadLatchAddressEnum readLatchAddress = MTEnum.ReadLatchAddressEnum.BiasTees;
        /// <summary>
        /// The property below hands over the array itself in both directions, so the length of four
        /// holds only until a caller assigns a different array.
        /// </summary>
        private Int32[] hbsaAtten = new Int32[4];

        public bool doNotUpdateMT = false;

        NumericRMenuItem msender = new NumericRMenuItem();
        /// <summary>
        /// This starts null until an entry box is made active.
        /// </summary>
        CustomTextBox mActiveCustomTextBox = null;

        public Int32[] HBSAAtten
        {
            get { return hbsaAtten; }
            set { hbsaAtten = value; }
        }

        public MTEnum.WriteLatchAddressEnum WriteLatchAddress
        {
            get { return writeLatchAddress; }
            set { writeLatchAddress = value; }
        }

        public MTEnum.ReadLatchAddressEnum ReadLatchAddress
        {
            get { return readLatchAddress; }
            set { readLatchAddress = value; }
        }

        public ITroubleShooting Troubleshooting
        {
            // The chain is walked on each read, so it always follows the SystemControl current at
            // that moment. LatchControl and FreqTableControl depend on it.
            get { return SystemControl.Diagnostics.TroubleShooting; }
        }

        public IGainRanging GainRanging
        {
            // Read again each time, so a change of active channel or application is picked up
            // without resubscribing.
            get { return Channels.ActiveChannel.CurrentApplication.GainRanging; }
        }

        public ITSProgramLatch LatchControl
        {
            get { return Troubleshooting.LatchControl; }
        }

        public ITSFreqTableControl FreqTableControl
        {
            get { return Troubleshooting.FreqTableControl; }
        }

        /// <summary>
        /// Hz to MHz.
        /// </summary>
        private decimal ConvertTOMHz(double freqValue)
        {
            // For example, 2.5e9 Hz gives 2500 MHz. Convert.ToDecimal throws OverflowException for
            // NaN, infinity or values beyond decimal's range.
            return Convert.ToDecimal(freqValue / 1.0e6);
        }

        /// <summary>
        /// Writes the frequency table to the hardware.
        /// </summary>
        private void writeFreqTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableControl.SetTSToWriteHWProgMode();
            }
            catch (Exception ff)
            {
                // The table owns the message box, so it opens over the table. Only the exception
                // message is logged.
                MessageBox.Show(this, "System fails when writing to frequency table.", "freq table write error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                // SendCommit is set whether the write mode was entered or failed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reads the frequency table back from the hardware.
        /// </summary>
        private void readFreqTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                FreqTableControl.SetTSToReadHWProgMode();
            }
            catch (Exception ff)
            {
                MessageBox.Show(this, "System fails when reading from frequency table.", "freq table read error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                // As with the write, the commit is requested even after a failure.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Holds the test set in hardware frequency programming (true), or releases it to its
        /// default mode (false).
        /// </summary>
        private void setFreqTableMode(bool hold)
        {
            // true holds the test set in hardware frequency programming mode, and false releases
            // it to the default mode.
            if (hold)
                FreqTableControl.SetTSToHWProgFreqMode();
            else
                FreqTableControl.SetTSToDefaultMode();
        }
    }
}
