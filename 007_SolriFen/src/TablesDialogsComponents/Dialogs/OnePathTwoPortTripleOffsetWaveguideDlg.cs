/*
 * Extends the one-port triple-offset-short waveguide setup with a forward/reverse direction choice
 * and a through-line section, for a one-path two-port calibration. updateThisForm fills the
 * inherited controls first, then loads the through values from the calibrator's THROUGH
 * transmission port and converts them to the units shown on the form. updateMTVariables works the
 * other way: it writes the calibration type, the port pair and the through values, then hands over
 * to the base class for the port, kit and reference impedance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

using SolriFen.TablesDialogsComponents;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class OnePathTwoPortTripleOffsetWaveguideDlg : OnePortCalSetupTripleOffsetWaveguideDlg
    {
        private DirectionSel Direction = new DirectionSel();
        private PortSel Port = new PortSel();
        /// <summary>
        /// The calibration type written on OK. It changes only when the direction combo raises
        /// SelectedIndexChanged.
        /// </summary>
        private CalType CalType = CalType.TRLTwelveTerm;

        #region constructors
        public OnePathTwoPortTripleOffsetWaveguideDlg()
        {
            InitializeComponent();
            // Replaces the designer's "ohms" text with the omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
        }
        #endregion

        #region Form manpulation
        protected override void updateThisForm()
        {
            // The base runs first so the kit, port and reference impedance fields are filled
            // before the through fields. The base also sets this.Text, which is overwritten below.
            base.updateThisForm();
            selectDirSel.Items.Clear();
            // Items are cleared and re-added on each call so repeated updates don't duplicate
            // entries.
            selectDirSel.Items.AddRange(Direction.OnePathTwoPortDirSel());
            selectDirSel.Text = Direction.EncodeByCalType(MTCalibrator.CalType);
            this.Text = "One Path Two Port Cal Setup" + NameOfDialog();
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].Impedance);
            // Model length times 1000 for the mm field; for example, 0.0125 becomes 12.5.
            // NumericUpDown throws if Value falls outside Minimum and Maximum.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH]).Length * 1000);
            // Line loss divided by 1000 for the dB/mm field; for example, 2 becomes 0.002.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].LineLoss / 1000);
            // Hertz to GHz; for example, 1e10 becomes 10.
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].RefFrequency / 1e9);
        }
        #endregion

        #region MiddleTier manipulation

        protected override void updateMTVariables()
        {
            try
            {
                MTCalibrator.CalType = CalType;

                // Must be set before base.updateMTVariables, which copies CalPort into
                // PortSelection. This overrides whatever the hidden port combo held.
                CalPort = CalPort.CALPORT_12;
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
                // These are the inverses of the conversions in updateThisForm: mm/1000, dB/mm*1000
                // and GHz*1e9.
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[TransmissionPort.THROUGH].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;
                base.updateMTVariables();

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePathTwoPortTripleOffsetWaveguide params: " + ex.Message);
            }
        }
        #endregion

        private void selectDirSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalType = Direction.DecodeOnePathTwoPortDir(selectDirSel.SelectedIndex);
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // Chooses the DialogCollections entry that changeDialog_Click uses and that LengthInMM
            // is read from below.
            subDialogName = "ConvertPsToMmDialog";

            changeDialog_Click(sender, e);

            try
            {
                decimal myD;
                myD = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // The converted length is clamped to the field's range because assigning an
                // out-of-range Value throws.
                if (myD > thruLengthPE.Maximum)
                {
                    myD = thruLengthPE.Maximum;
                }
                else if (myD < thruLengthPE.Minimum)
                {
                    myD = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = myD;
            }
            catch (Exception ex)
            {
                // A failure is logged as info and leaves the length field unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        } 
    }
}
