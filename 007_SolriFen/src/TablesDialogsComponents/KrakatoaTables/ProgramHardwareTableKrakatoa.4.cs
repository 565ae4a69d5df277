using System;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;
using AC_MiddleTierPublic;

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

        private MTEnum.WriteLatchAddressEnum writeLatchAddress = MTEnum.WriteLatchAddressEnum.LoAGain;
        private MTEnum.ReadLatchAddressEnum readLatchAddress = MTEnum.ReadLatchAddressEnum.BiasTees;
        private Int32[] hbsaAtten = new Int32[4];

        public bool doNotUpdateMT = false;

        NumericRMenuItem msender = new NumericRMenuItem();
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
            get { return SystemControl.Diagnostics.TroubleShooting; }
        }

        public IGainRanging GainRanging
        {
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
                MessageBox.Show(this, "System fails when writing to frequency table.", "freq table write error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ff.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
    }
}
