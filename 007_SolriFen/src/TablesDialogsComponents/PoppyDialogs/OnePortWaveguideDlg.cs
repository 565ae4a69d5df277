/*
 * Specialises the one-port waveguide calibration dialog to a single test port. updateThisForm
 * copies calibrator state into the controls, and updateMTVariables copies the controls back. The
 * waveguide kit id goes to the SOLX or the SSLT parameter set, depending on CalMethod. Both
 * directions derive the port from MTCalibrator.PortSelection with the same base-2 logarithm, so
 * they read and write the same MTLoadType entry. Apply writes the values back and closes the form,
 * and InitializeComponent trims the inherited layout to one port.
 */
using System;

using SolriFen.TablesDialogsComponents.Dialogs;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    /// <summary>
    /// Create to allow child class to pull from dialog controls is this class
    /// </summary>
    public class OnePortWaveguideDlg : TablesDialogsComponents.Dialogs.OnePortWaveguideDlg
    {
        #region constructor

        public OnePortWaveguideDlg()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// update this form using the middle tier variables
        /// </summary>
        protected override void updateThisForm()
        {
            // The shared Connector is pointed at the current calibrator, line type and method
            // before the controls are filled and before updateConnectorInfo runs at the end.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // SolSolt and VisaPathReflectionLine share the SOLX kit id and show the warning, while
            // Sslt uses the SSLT kit id and hides it; any other method leaves the warning label
            // and both ids as they were.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SolSolt:
                case MTEnum.CalMethod.VisaPathReflectionLine:
                    warningLabel.Visible = true;
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.Sslt:
                    warningLabel.Visible = false;
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
            }

            // Takes log2 of the port selection and truncates it to a port number: 4 gives 2, 1
            // gives 0, and a non-power such as 6 gives 2.585, truncated to 2.
            MTEnum.PortNumberEnum portNum = (MTEnum.PortNumberEnum)(int)Math.Log(MTCalibrator.PortSelection, 2);

            //Test port
            testPort1CheckBox.Checked = MTCalibrator.IsPortUsedInCal[portNum];

            // Only Fixed checks the fixed-load button; every other load type is shown as sliding.
            if (MTLoadType[portNum].LoadType == MTEnum.LoadType.Fixed)
                p1BBLoad.Checked = true;
            else
                p1SlidingLoad.Checked = true;

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            this.Text = "Full One Port Cal" + NameOfDialog();

            updateConnectorInfo();
        }

        /// <summary>
        /// Update the middle tier variable using the control information in this form
        /// </summary>
        protected override void updateMTVariables()
        {
            // An exception stops the remaining assignments and is only logged, not rethrown; the
            // finally block sets SendCommit whether or not every assignment succeeded.
            try
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SolSolt:
                    case MTEnum.CalMethod.VisaPathReflectionLine:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.Sslt:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                }
                MTEnum.PortNumberEnum portNum= (MTEnum.PortNumberEnum)(int)Math.Log(MTCalibrator.PortSelection, 2);

                // The radio pair is mirrored back: if the fixed-load button is unchecked, the load
                // type becomes Sliding.
                if (p1BBLoad.Checked)
                    MTLoadType[portNum].LoadType = MTEnum.LoadType.Fixed;
                else
                    MTLoadType[portNum].LoadType = MTEnum.LoadType.Sliding;

                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortCalSOLXWaveguide params: " + ex.Message);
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
            // The values are written into the calibrator before Close, so they are in place when
            // the form goes away.
            updateMTVariables();
            this.Close();
        }
        #region BASE STATEMENT

        /// <summary>
        /// Keeps the base layout, then hides ports 2–4 and the general note, disables the test-port
        /// check box and shrinks the panel and form to fit one port.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            scrollablePanel.SuspendLayout();
            this.SuspendLayout();

            scrollablePanel.Size = new System.Drawing.Size(451, 250);
            cancelButton.Location = new System.Drawing.Point(242, 205);
            applyButton.Location = new System.Drawing.Point(137, 205);
            testPort1CheckBox.Enabled = false;
            testPort1CheckBox.Text = "Test Port";

            port2GroupBox1.Visible = false;
            port3GroupBox.Visible = false;
            port4GroupBox.Visible = false;
            generalNote.Visible = false;

            this.ClientSize = new System.Drawing.Size(451, 275);

            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
