/*
 * Adds a one-path two-port calibration setup on top of the one-port SOLX microstrip dialog: a
 * direction choice and the through-line model parameters. updateThisForm copies the calibrator's
 * current state into the controls, converting units for display. updateMTVariables writes the
 * values back with the inverse conversions, then lets the base class write its part. The direction
 * combo only changes the pending CalType field, which reaches the calibrator on the next
 * updateMTVariables call.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs {
    public partial class OnePathTwoPortSOLXMicrostripDlg : OnePortCalSetupSOLXMicrostripDlg {
        private DirectionSel Direction = new DirectionSel();
        private PortSel Port = new PortSel();
        /// <summary>
        /// Pending calibration type picked through the direction combo; it is written to
        /// MTCalibrator only in updateMTVariables.
        /// </summary>
        private CalType CalType = AC_MiddleTierPublic.MTEnum.CalType.SolXOnePathTwoPort;

        public OnePathTwoPortSOLXMicrostripDlg() {
            InitializeComponent();

            // Replaces the designer's "ohms" text with the omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
        }

        protected override void updateThisForm() {
            // PortSelection is derived from the calibrator's cal type before the base refresh
            // runs, so the base refresh sees it already in place.
            PortSelection = this.Direction.DecodePortByCalType(MTCalibrator.CalType);
            base.updateThisForm();

            // set values and index...
            selectDirSel.Items.Clear();
            // The items are rebuilt on every refresh, then the text is set to the direction that
            // matches the current cal type.
            selectDirSel.Items.AddRange(Direction.OnePathTwoPortDirSel());
            selectDirSel.Text = Direction.EncodeByCalType(MTCalibrator.CalType);

            this.Text = "One Path Two Port Cal Setup" + this.NameOfDialog();
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Through].Impedance);
            // Stored length is multiplied by 1000 for the millimetre field, so 0.0125 shows as
            // 12.5.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.Through]).Length * 1000);
            // Dividing by 1000 gives the dB/mm field, so 250 shows as 0.25; frequency is divided
            // by 1e9, so 2.5e9 shows as 2.5 GHz.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Through].LineLoss / 1000);
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Through].RefFrequency / 1e9);
        }

        protected override void updateMTVariables() {
            try {
                MTCalibrator.CalType = this.CalType;
                CalPort = AC_MiddleTierPublic.MTEnum.CalPort.SolXMicrostrip;
                // These are the inverse conversions of updateThisForm. Writes made before an
                // exception stay in place, and the error is only logged.
                MTCalibrator.TransmissionPorts[TransmissionPort.Through].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[TransmissionPort.Through]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
                MTCalibrator.TransmissionPorts[TransmissionPort.Through].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[TransmissionPort.Through].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;

                base.updateMTVariables();
            } catch (Exception e) {
                WriteErrorToEventLog("Error in updating OnePathTwoPortSOLXMicrostrip params: " + e.Message);
            }
        }

        private void selectDirSel_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo index becomes the pending cal type; the port selection and the group
            // caption follow from it.
            this.CalType = this.Direction.DecodeOnePathTwoPortDir(selectDirSel.SelectedIndex);
            this.PortSelection = this.Direction.DecodePortByCalType(this.CalType);

            this.testPortGroupBox1.Text = "Test Port " + this.Port.EncodeByCalType(this.CalType);
            this.updatePortInfo();
        }
        private void psToMMPictureBox_Click(object sender, EventArgs e) {
            // This name picks which dialog changeDialog_Click opens and which DialogCollections
            // entry is read back afterwards.
            this.subDialogName = "ConvertPsToMmDialog";

            // jump to convert ps to mm dialog...
            this.changeDialog_Click(sender, e);

            // update the length with the result from convert ps to mm dialog
            try {
                decimal calculatedLength = Convert.ToDecimal(((ConvertpsTOmmDlg)(object)this.DialogCollections[this.subDialogName]).LengthInMM);

                // check if the value is within the range, if not
                // set the max or min value instead of throwing exception
                if(calculatedLength > thruLengthPE.Maximum) {
                    // The result is clamped to the control's range because assigning an
                    // out-of-range Value would throw.
                    calculatedLength = thruLengthPE.Maximum;
                } else if(calculatedLength < thruLengthPE.Minimum) {
                    calculatedLength = thruLengthPE.Minimum;
                }

                this.thruLengthPE.Value = calculatedLength;
            } catch (Exception ex) {
                // A missing entry or failed cast is logged, and the length field is left
                // unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }
    }
}
