/*
 * Extends the SOLX waveguide reflection setup with the through or reciprocal line standard of a
 * two-port calibration. updateThisForm copies the THROUGH transmission port's impedance, length,
 * line loss and reference frequency into the numeric entries, scaling them to display units.
 * updateMTVariables writes them back with the inverse scaling before the base class writes its own
 * settings. Clicking the picture box opens a ps-to-mm converter and puts its result into the
 * length entry.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs     
{
    /// <summary>
    /// Dialog for setting the Two port cal properties: suited for Waveguide based cal
    /// </summary>
    public partial class TwoPortCalSetupSOLXWaveguideDlg : TwoPortReflectionSOLXWaveguideDlg
    {
        /// <summary>
        /// Creates the dialog and labels the impedance entry with the ohm sign
        /// </summary>
        public TwoPortCalSetupSOLXWaveguideDlg()
        {
            InitializeComponent();
            // Replaces the designer's "ohms" label text with the omega symbol.
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Updates the dialog's drop down text
        /// </summary>
        protected override void updateThisForm()
        {
            base.updateThisForm();

            this.Text = "Full Two Port Cal Setup" + NameOfDialog();
           
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].Impedance);
            // The stored length is multiplied by 1000 to show millimetres, so 0.0125 shows as
            // 12.5.
            thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH]).Length * 1000);
            // Line loss is divided by 1000 for the dB/mm entry, so 500 shows as 0.5.
            thruLineLossPE.Value = Convert.ToDecimal((MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].LineLoss) / 1000);            
            // Hz to GHz: 2.5e9 shows as 2.5.
            thruLossFreqPE.Value = Convert.ToDecimal((MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].RefFrequency)/ 1e9);

            // Index 0 is "Through" and index 1 is "Reciprocal", following the designer's item
            // order.
            if (MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else
            {
                lineSel.SelectedIndex = 0;
            }  
           
        }

        /// <summary>
        /// Update Middle tier variables based on controls in Tabs.
        /// </summary>
        protected override void updateMTVariables()
        {
            try
            {
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH]).Length = Convert.ToDouble(thruLengthPE.Value)/1000;
                // These are the inverses of the display scaling, so values round-trip: 0.5 dB/mm
                // is stored as 500, and 2.5 GHz as 2.5e9.
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;

                if (lineSel.SelectedIndex == 0)
                    MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].UseReciprocal = false;
                else
                {
                    MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THROUGH].UseReciprocal = true;                    
                }    
                                
                // The base settings are written only after this dialog's port fields.
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                // A failure is logged, not rethrown, and the assignments after it are skipped.
                WriteErrorToEventLog("Error in updating TwoPortCalSOLXWaveguide params: " + ex.Message);
            }
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // The sub-dialog is opened, and then looked up below, under this key.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            
            try
            {
                decimal tmp = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM); 

                // The converted value is clamped because NumericUpDown.Value throws outside
                // Minimum..Maximum.
                if (tmp > thruLengthPE.Maximum)
                {
                    tmp = thruLengthPE.Maximum;
                }
                else if (tmp < thruLengthPE.Minimum)
                {
                    tmp = thruLengthPE.Minimum;
                }
                    thruLengthPE.Value = tmp;                       
            }
            catch (Exception ex)
            {
              // On failure the length entry keeps its old value.
              WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);      
            }
                
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
