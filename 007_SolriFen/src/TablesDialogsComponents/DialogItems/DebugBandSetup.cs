/*
 * Lets a user switch one band's setup on and pick 0 or 1 for three digital output bits, FSX, FSY
 * and IF ALC, and exposes each choice as an MTEnum bit state. Each bit has a pair of radio buttons
 * whose change events copy the checked button into a field. The Fsx, Fsy and Alc setters go the
 * other way and check the matching button. The bit radios sit in a panel that the enable check box
 * unlocks, and checking that box re-reads all three pairs.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public partial class DebugBandSetup : UserControl
    {
        /// <summary>
        /// These hold the last state read from or written to each radio pair, and the getters
        /// return them rather than reading the buttons.
        /// </summary>
        private MTEnum.DigitalOutputBitStateEnum fsx, fsy, alc;

        public DebugBandSetup()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the getters report UNKNOWN even though the
            // designer checks FSX 1, FSY 0 and ALC 0. That lasts until the band is enabled or a
            // button changes.
            fsx = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_UNKNOWN;
            fsy = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_UNKNOWN;
            alc = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_UNKNOWN;
        }

        public bool EnableBand
        {
            get { return bandEnableChkBox.Checked; }
            set { bandEnableChkBox.Checked = value; }
        }
        public string Title
        {
            get { return bandEnableChkBox.Text; }
            set { bandEnableChkBox.Text = value; }
        }

        /// <summary>
        /// Enabling unlocks the panel and refreshes all three fields from the radios, replacing any
        /// UNKNOWN left from construction. Disabling only locks the panel, and the fields keep
        /// their values.
        /// </summary>
        private void bandEnableChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (bandEnableChkBox.Checked)
            {
                bitsPanel.Enabled = true;
                UpdateFsxState();
                UpdateFsyState();
                UpdateAlcState();
            }
            else bitsPanel.Enabled = false;

        }
        
        public MTEnum.DigitalOutputBitStateEnum Fsx
        {
            get { return fsx; }
            // ON checks the 1 button and OFF checks the 0 button. Any other value, such as
            // UNKNOWN, is stored but leaves the buttons as they are. A button that changes state
            // raises CheckedChanged, which writes the same value back.
            set {
                fsx = value;
                if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF)
                    fsxLowRadioBtn.Checked = true;
                else if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON)
                    fsxHighRadioBtn.Checked = true;
            }
        }

        public MTEnum.DigitalOutputBitStateEnum Fsy
        {
            get { return fsy; }
            set
            {
                fsy = value;
                if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF)
                    fsyLowRadioBtn.Checked = true;
                else if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON)
                    fsyHighRadioBtn.Checked = true;
            }
        }

        public MTEnum.DigitalOutputBitStateEnum Alc
        {
            get { return alc; }
            set
            {
                alc = value;
                if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF)
                    alcLowRadioBtn.Checked = true;
                else if (value == MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON)
                    alcHighRadioBtn.Checked = true;
            }
        }

        private void fsxState_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFsxState();
        }
        private void fsyState_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFsyState();
        }
        private void alcState_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAlcState();
        }
        /// <summary>
        /// If neither button is checked, the field keeps its old value.
        /// </summary>
        private void UpdateFsxState()
        {
            if (fsxHighRadioBtn.Checked) fsx = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON;
            if (fsxLowRadioBtn.Checked) fsx = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF;
        }
        private void UpdateFsyState()
        {
            if (fsyHighRadioBtn.Checked) fsy = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON;
            if (fsyLowRadioBtn.Checked) fsy = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF;
        }
        private void UpdateAlcState()
        {
            if (alcHighRadioBtn.Checked) alc = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_ON;
            if (alcLowRadioBtn.Checked) alc = MTEnum.DigitalOutputBitStateEnum.DOBITSTATE_OFF;
        }

        /// <summary>
        /// This restores the designer defaults: band off, FSX 1, FSY 0 and ALC 0. A button that was
        /// already checked raises no CheckedChanged, so its field is not refreshed here.
        /// </summary>
        public void ResetBandConfiguration()
        {
            EnableBand = false;
            fsxHighRadioBtn.Checked = true;
            fsyLowRadioBtn.Checked = true;
            alcLowRadioBtn.Checked = true;
        }
    }
}
