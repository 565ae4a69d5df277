/*
 * Edits one user-defined SSLT waveguide calibration kit, chosen by SSLTWaveguideId in the
 * collection that kitInfo returns. When events are subscribed, initializeThisForm loads the kit's
 * stored values into the fields, converting Hz to GHz, metres to mm and henries to pH. Pressing OK
 * saves them back with the inverse conversions, after checking the label if it was changed. The
 * two picture boxes open a ps-to-mm conversion sub-dialog and copy its mm result into the matching
 * offset-length field.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class UserDefineWaveguideSSLLDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Must be set before SubscribeEvents(true), because initializeThisForm reads the kit
        /// stored under this id.
        /// </summary>
        public CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;

        /// <summary>
        /// Captured when the form loads, so applyButton_Click can skip label validation if the
        /// label is unchanged.
        /// </summary>
        private string oldLabel;
        private string newLabel;

        public UserDefineWaveguideSSLLDlg()
        {
            InitializeComponent();

            // Replaces the designer's "Ohms" caption with the omega symbol.
            resistanceLabel.Text = "Resistance (" + Terminator.GreekOmega + ")"; //Omega
        }

        /// <summary>
        /// Each read or write in this class fetches the kit from this collection again; no local
        /// copy is kept.
        /// </summary>
        private ISSLTWaveGuideKitCollection kitInfo
        {
            get
            {
                return MTCalibrator.CalKitAccess.SSLTWaveGuideKits;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The fields are reloaded from the kit on every subscribe, so edits that were
                // never applied are thrown away.
                initializeThisForm();
            }
        }

        private void SetSlidingLoadBreakPointFreq()
        {
            // Stored in Hz and shown in GHz, for example 2.0E9 becomes 2.
            double slidingLoadBreakPointFreq = kitInfo[SSLTWaveguideId].SlidingLoadMinFreq * 1.0E-9;
            slidingLoadFreqPE.Text = slidingLoadBreakPointFreq.ToString();
        }

        protected void initializeThisForm()
        {
            SetSlidingLoadBreakPointFreq();

            double cutOffFreq = kitInfo[SSLTWaveguideId].CutOffFreq;
            double short1OffsetLength = kitInfo[SSLTWaveguideId].Short1OffsetLength;
            double short2OffsetLength = kitInfo[SSLTWaveguideId].Short2OffsetLength;
            double inductance = kitInfo[SSLTWaveguideId].LoadModel.Inductance;

            // Scale factors: 0.0125 m is shown as 12.5 mm, and 5E-12 H is shown as 5 pH.
            cutoffFreqPE.Text = Convert.ToString(cutOffFreq / 1E9);
            short1OffsetLengthPE.Text = Convert.ToString(short1OffsetLength * 1000);
            short2OffsetLengthPE.Text = Convert.ToString(short2OffsetLength * 1000);
            loadInductancePE.Text = Convert.ToString(inductance * 1E12);
            loadResistancePE.Text = kitInfo[SSLTWaveguideId].LoadModel.Resistance.ToString();
            dielectricPE.Text = kitInfo[SSLTWaveguideId].Dieletric.ToString();
            kitLabelPE.Text = ((ICalKit)kitInfo[SSLTWaveguideId]).Label;
            oldLabel = kitLabelPE.Text;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            newLabel = kitLabelPE.Text;
            // A changed label must pass validateLabel. If it fails, nothing is saved and the
            // dialog stays open.
            if (oldLabel != newLabel)
            {
                validateLabel();
            }
            else
            {
                updateThisForm();
            }
        }

        private void validateLabel()
        {
            // Only a label that is neither duplicated nor blank is stored. The kit is then marked
            // in use, ValueChanged is raised with the new label, and the other values are saved.
            if (!IsLabelDuplicated(newLabel) && !IsLabelBlank(newLabel))
            {
                ((ICalKit)kitInfo[SSLTWaveguideId]).Label = newLabel;
                ((ICalKit)kitInfo[SSLTWaveguideId]).InUse = true;
                ValueChangedEventArg value = new ValueChangedEventArg(newLabel);
                OnValueChanged(value);
                updateThisForm();
            }
        }

        private void SendSlidingLoadToMT()
        {
            try
            {
                // A conversion failure is only logged, and updateThisForm goes on saving the
                // remaining fields.
                kitInfo[SSLTWaveguideId].SlidingLoadMinFreq = Convert.ToDouble(slidingLoadFreqPE.Value) * 1E9;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SendSlidingLoadToMT of UserDefineWaveguideSSLLDlg.cs.", ex);
            }
        }

        private void updateThisForm()
        {
            // Each value undoes the scaling done in initializeThisForm, for example 12.5 mm is
            // stored as 0.0125 m.
            SendSlidingLoadToMT();
            kitInfo[SSLTWaveguideId].CutOffFreq = cutoffFreqPE.Value * 1E9;
            kitInfo[SSLTWaveguideId].Short1OffsetLength = short1OffsetLengthPE.Value / 1000;
            kitInfo[SSLTWaveguideId].Short2OffsetLength = short2OffsetLengthPE.Value / 1000;
            kitInfo[SSLTWaveguideId].LoadModel.Inductance = loadInductancePE.Value / 1E12;
            kitInfo[SSLTWaveguideId].LoadModel.Resistance = loadResistancePE.Value;
            kitInfo[SSLTWaveguideId].Dieletric = dielectricPE.Value;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            // Reads the result after changeDialog_Click returns, from the dialog registered under
            // subDialogName.
            string pstoMMInput = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            // The sender's Name decides which offset field gets the converted length.
            switch (((PictureBox)sender).Name)
            {
                case "psToMMPictureBox":
                    short1OffsetLengthPE.Text = pstoMMInput;
                    break;
                case "psToMMPictureBox2":
                    short2OffsetLengthPE.Text = pstoMMInput;
                    break;
            }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
