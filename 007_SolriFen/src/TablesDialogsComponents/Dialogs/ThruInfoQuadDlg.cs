using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Thru information of one thru of a multiport calibration (SetTrPort picks it): the fields
    /// ThruInfoDlg shows, read from and written to that thru, plus its reciprocal (unknown) thru
    /// choice, which SetToDisableRecip locks to a defined thru.
    /// </summary>
    public class ThruInfoQuadDlg : ThruInfoDlg
    {
        private CheckBox useReciprocalCheckBox;
        private MTEnum.TransmissionPort trPort = MTEnum.TransmissionPort.Thru12;
        private bool disableRecip = false;

        public ThruInfoQuadDlg()
            : base()
        {
            useReciprocalCheckBox = new CheckBox();
            useReciprocalCheckBox.AutoSize = true;
            useReciprocalCheckBox.Location = new System.Drawing.Point(63, 116);
            useReciprocalCheckBox.Name = "useReciprocalCheckBox";
            useReciprocalCheckBox.TabIndex = 20;
            useReciprocalCheckBox.Text = "Reciprocal (Unknown) Thru";
            useReciprocalCheckBox.CheckedChanged += new EventHandler(useReciprocalCheckBox_CheckedChanged);
            scrollablePanel.Controls.Add(useReciprocalCheckBox);
            Text = "Thru Info";
        }

        /// <summary>
        /// The thru the dialog shows and edits.
        /// </summary>
        public void SetTrPort(MTEnum.TransmissionPort port)
        {
            trPort = port;
        }

        /// <summary>
        /// True locks the thru to a defined thru (the reciprocal choice is off and cannot be made).
        /// </summary>
        public void SetToDisableRecip(bool disable)
        {
            disableRecip = disable;
        }

        protected override void updateThisForm()
        {
            IThruRecipModel thru = MTCalibrator.TransmissionPorts[trPort];
            Text = "Thru Info (" + trPort.ToString() + ")";
            useReciprocalCheckBox.Enabled = !disableRecip;
            useReciprocalCheckBox.Checked = !disableRecip && thru.UseReciprocal;
            // Same units as ThruInfoDlg: ohm, mm, dB/mm and GHz.
            thruImpedancePE.Value = Convert.ToDecimal(thru.Impedance);
            thruLengthPE.Value = Convert.ToDecimal(thru.Length * 1e3);
            thruLineLossPE.Value = Convert.ToDecimal(thru.LineLoss / 1e3);
            thruLossFreqPE.Value = Convert.ToDecimal(thru.RefFrequency / 1e9);
            updateEnabledFields();
        }

        protected override void updateMTVariables()
        {
            try
            {
                IThruRecipModel thru = MTCalibrator.TransmissionPorts[trPort];
                thru.UseReciprocal = useReciprocalCheckBox.Checked;
                thru.Impedance = Convert.ToDouble(thruImpedancePE.Value);
                thru.Length = Convert.ToDouble(thruLengthPE.Value) / 1e3D;
                thru.LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1e3;
                thru.RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog("Error in updating ThruInfoQuad: " + e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// A reciprocal thru is measured, not described, so its fields are not edited.
        /// </summary>
        private void updateEnabledFields()
        {
            bool defined = !useReciprocalCheckBox.Checked;
            thruImpedancePE.Enabled = defined;
            thruLengthPE.Enabled = defined;
            thruLineLossPE.Enabled = defined;
            thruLossFreqPE.Enabled = defined;
        }

        private void useReciprocalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updateEnabledFields();
        }
    }
}
