/*
 * Edits the through or reciprocal line standard of a two-port triple-offset coaxial calibration,
 * on top of what the base reflection dialog already edits. updateThisForm copies the Thru
 * transmission port's impedance, length, line loss, reference frequency and reciprocal flag from
 * MTCalibrator into the entry controls, converting units on the way. updateMTVariables writes the
 * controls back with the inverse conversions, then lets the base class store its own fields. A
 * picture-box click opens a ps-to-mm converter dialog and copies its result into the length entry.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_DisplayControl;
using BrireZo;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortCalSetupTripleOffsetCoaxialDlg : TwoPortReflectionTripleOffsetCoaxialDlg
    {
        public TwoPortCalSetupTripleOffsetCoaxialDlg() : base()
        {
            InitializeComponent();
            // Replaces the designer's "(ohms)" wording with the omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        } // TwoPortCalKit()

        protected override void updateThisForm()
        {
            base.updateThisForm();
            this.Text = "Full Two Port Cal Setup " + NameOfDialog();

            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Thru].Impedance);

            // Length is stored in meters and shown in mm, so 0.0125 becomes 12.5.
            thruLengthPE.Value = Convert.ToDecimal((MTCalibrator.TransmissionPorts[TransmissionPort.Thru] as ICalModel).Length * 1e3);

            // Line loss is shown at one thousandth of the stored value: 2.5 shows as 0.0025, and
            // updateMTVariables multiplies it back by 1000.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Thru].LineLoss / 1000);
            // Hz to GHz, so 1.5e9 shows as 1.5.
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[TransmissionPort.Thru].RefFrequency / 1E9);


            // Index 0 is "Through" and 1 is "Reciprocal", matching the designer's item order.
            if (MTCalibrator.TransmissionPorts[TransmissionPort.Thru].UseReciprocal == false)
                lineSel.SelectedIndex = 0;
            else
                lineSel.SelectedIndex = 1;
        }//updateThisForm()



        protected override void updateMTVariables()
        {
            try
            {
                MTCalibrator.TransmissionPorts[TransmissionPort.Thru].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                (MTCalibrator.TransmissionPorts[TransmissionPort.Thru] as ICalModel).Length = Convert.ToDouble(thruLengthPE.Value) / 1E3;
                MTCalibrator.TransmissionPorts[TransmissionPort.Thru].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[TransmissionPort.Thru].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1E9;

                // Any index other than 0, including -1 when nothing is selected, sets reciprocal.
                if (lineSel.SelectedIndex == 0)// throu selected
                    MTCalibrator.TransmissionPorts[TransmissionPort.Thru].UseReciprocal = false;
                else// recip
                    MTCalibrator.TransmissionPorts[TransmissionPort.Thru].UseReciprocal = true;

                // The base fields are stored only when every Thru assignment above succeeds; a
                // failure skips them and is only logged.
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortCalTrippleOffsetCoax params: " + e.Message);
            }
        }//updateMTVariables(


        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                // Reads the converter's result from DialogCollections, using the subDialogName set
                // before changeDialog_Click.
                decimal convPs = Convert.ToDecimal((DialogCollections[subDialogName] as ConvertpsTOmmDlg).LengthInMM);
                // Clamped first because NumericUpDown rejects a Value outside Minimum to Maximum.
                if (convPs > thruLengthPE.Maximum)
                {
                    convPs = thruLengthPE.Maximum;
                }
                else if (convPs < thruLengthPE.Minimum)
                {
                    convPs = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = convPs;
            }
            catch (Exception ex)
            {
                // If the cast gives null or the conversion fails, the length entry keeps its old
                // value.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }//psToMMPictureBox_Click()

        /// <summary>
        /// Hooked to the Leave event of all four thru entries; it only defers to the base handler.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }//numericEntries_Leave_Generic()
    }//class TwoPortCalSetupTripleOffsetCoaxialDlg
}//namespace SolriFen.TablesDialogsComponents.Dialogs
