/*
 * Single-port form of the triple-offset-short (SSST) waveguide calibration dialog. updateThisForm
 * loads the SSST waveguide kit id, the reference impedance and the port's use flag from
 * MTCalibrator. updateMTVariables writes back only the kit id and the impedance. The waveguide
 * combo box keeps SSSTWaveguideId in step with the current selection. The info button passes that
 * id to either a built-in or a user-defined kit dialog and then hands over through
 * changeDialog_Click.
 */
using System;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    /// <summary>
    /// Create to allow child class to pull from dialog controls is this class
    /// </summary>
    public class OnePortWaveguideSSSTDlg : TablesDialogsComponents.Dialogs.OnePortWaveguideSSSTDlg
    {
        #region constructor

        public OnePortWaveguideSSSTDlg()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// update this form using the middle tier variables
        /// </summary>
        protected override void updateThisForm()
        {
            // Connector is also used by the selection and info handlers below, which call its
            // decoding and index methods, so it is refreshed here from the current settings.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            // Uses the same log2 mapping as the other port dialogs: a PortSelection of 8 gives
            // port number value 3, and 1 gives 0.
            MTEnum.PortNumberEnum portNum = (MTEnum.PortNumberEnum)(int)Math.Log(MTCalibrator.PortSelection, 2);
            testPort1CheckBox.Checked = MTCalibrator.IsPortUsedInCal[portNum];

            this.Text = "Full One Port Cal" + NameOfDialog();

            updateConnectorInfo();
        }

        /// <summary>
        /// Update the middle tier variable using the control information in this form
        /// </summary>
        protected override void updateMTVariables()
        {
            // A failure is logged and not rethrown, and SendCommit is still set in the finally
            // block.
            try
            {
                MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortCalTripleOffsetWaveguide params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Apply change and acquire sweep
        /// </summary>
        protected override void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            this.Close();
        }
        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connector translates the combo index into a kit id, so SSSTWaveguideId follows every
            // selection change, not only Apply.
            SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideParamSel.SelectedIndex);
        }

        /// <summary>
        /// SSST connector Info
        /// </summary>
        private void connectorInfoButton_Click(object sender, System.EventArgs e)
        {
            // Indices below Connector.UserDefineStartIndex() are built-in kits and go to the SSS
            // info dialog. From that index on, entries are user-defined, and their dialog also
            // needs LineType and CalMethod. In both cases the named dialog is loaded before
            // changeDialog_Click is called with subDialogName.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSSDialog";
                ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
            }
            else
            {
                subDialogName = "UserDefineWvgdSSSDialog";
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
            }
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Select all the port for testing
        /// </summary>
        private void selectAllBtn_Click(object sender, EventArgs e)
        {
            // Only the check boxes change here; updateMTVariables does not read them.
            testPort1CheckBox.Checked = true;
            testPort2CheckBox.Checked = true;
            testPort3CheckBox.Checked = true;
            testPort4CheckBox.Checked = true;
        }

        /// <summary>
        /// unselect all the port fo testing
        /// </summary>
        private void unSelectAllBtn_Click(object sender, EventArgs e)
        {
            testPort1CheckBox.Checked = false;
            testPort2CheckBox.Checked = false;
            testPort3CheckBox.Checked = false;
            testPort4CheckBox.Checked = false;
        }
        #region BASE STATEMENT

        /// <summary>
        /// Keeps the base layout, hides the port-selection group, and shrinks the panel and form,
        /// moving the buttons up to fit.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            scrollablePanel.SuspendLayout();
            this.SuspendLayout();

            scrollablePanel.Size = new System.Drawing.Size(451, 164);
            cancelButton.Location = new System.Drawing.Point(224, 127);
            applyButton.Location = new System.Drawing.Point(119, 127);

            selectPortGrpBox.Visible = false;

            this.ClientSize = new System.Drawing.Size(451, 189);

            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
