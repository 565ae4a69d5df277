/*
 * Keeps this menu in step with the active channel's spectrum analysis setup. It reads the sweep
 * mode and detection mode from ActiveChannel.CurrentApplication.SpectrumAnalysisSetup and shows
 * them on the sweep-mode toggle and the detection-mode item, and it writes the sweep mode back
 * when the toggle is clicked. When the menu is subscribed and applies to spectrum analysis, it
 * refreshes itself and attaches two change events whose handlers repeat that refresh. Otherwise it
 * unsubscribes and changes to the application menu. The property setters update the backing field
 * and the on-screen items together.
 */
using System;
using System.Windows.Forms;


using SolriFen.MenuComponents;
using SolriFen.MenuComponents.Menus;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class SpectrumAnalysisSetupMenu : BaseMenuControl
    {
        #region Private Class Variables

        /// <summary>
        /// Mirrors base.InTroubleShooting and is copied from it on each updateLocalVariables call.
        /// </summary>
        private bool inTroubleshootingMode = false;

        /// <summary>
        /// Starting values until the first refresh; Classical matches the toggle's designer value
        /// of Selection1.
        /// </summary>
        private MTEnum.SAMode mode = MTEnum.SAMode.Classical;
        private MTEnum.SADetectionMode detectionMode = MTEnum.SADetectionMode.Peak;

        /// <summary>
        /// Set right after both handlers are attached and cleared after they are removed, so the -=
        /// calls in UnsubscribeIfNeedTo run only after a matching subscribe.
        /// </summary>
        private bool subscribeEvent = false;

        #endregion

        #region Constructor(s)

        public SpectrumAnalysisSetupMenu()
        {
            InitializeComponent();
            // Replaces the designer's single-line label with two lines, "Spectrum Analysis" over
            // "Setup"; the item's Text keeps the designer value.
            SAConfigurationSub.ParamLabel = "Spectrum Analysis" + Environment.NewLine + "Setup";            
        }

        #endregion

        #region Mode Bar Variables

        /// <summary>
        /// The setter only enables or disables the whole strip; updateLocalVariables then sets
        /// Enabled again, so calibration state can override this.
        /// </summary>
        private bool InTroubleshootingMode
        {
            get
            {
                return inTroubleshootingMode;
            }

            set
            {
                inTroubleshootingMode = value;
                if (inTroubleshootingMode)
                {
                    rMenuStrip.Enabled = false;
                }
                else
                {
                    rMenuStrip.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Classical shows Selection1 and enables the detection-mode item; any other mode, such as
        /// VNALike, shows Selection2 and disables it.
        /// </summary>
        private MTEnum.SAMode SpectrumAnalysisMode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                if (value == MTEnum.SAMode.Classical)
                {
                    SASweepModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    SADetectionModeSub.Enabled = true;
                }
                else
                {
                    SASweepModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    SADetectionModeSub.Enabled = false;
                }
            }
            
        }

        /// <summary>
        /// Converts the enum to the item's display text, for example Min becomes "Minimum"; Peak
        /// and any value not listed fall to the default and show "Peak".
        /// </summary>
        private MTEnum.SADetectionMode SpectrumAnalysisDetectionMode
        {
            get
            {
                return detectionMode;
            }
            set
            {
                detectionMode = value;
                switch (value)
                {
                    case MTEnum.SADetectionMode.RMS:
                        SADetectionModeSub.Selection = "RMS";
                        break;
                    case MTEnum.SADetectionMode.Min:
                        SADetectionModeSub.Selection = "Minimum";
                        break;
                    case MTEnum.SADetectionMode.Mean:
                        SADetectionModeSub.Selection = "Mean";
                        break;
                    default:
                        SADetectionModeSub.Selection = "Peak";
                        break;
                }
            }
        }

        #endregion

        #region Overriding Functions

        protected override void updateLocalVariables()
        {
            // Troubleshooting disables the whole menu strip, and the calibration check below then
            // sets Enabled again. Outside calibration the strip stays disabled while
            // troubleshooting.
            InTroubleshootingMode = base.InTroubleShooting;

            // Calibration disables the strip whatever the troubleshooting flag says.
            if (ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState)
            {
                rMenuStrip.Enabled = false;
            }
            else
            {
                rMenuStrip.Enabled = !InTroubleshootingMode;
            }

            // These setters change only the field and the menu items, never the setup itself; the
            // base refresh runs after them.
            SpectrumAnalysisMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.SweepMode;
            SpectrumAnalysisDetectionMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.ClassicalDetectionMode;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Delegates to the base check with the SpectrumAnalysis measurement.
        /// </summary>
        private bool IsMenuApplicable()
        {
            return base.IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.SpectrumAnalysis);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, before any of this menu's own handlers are added
            // or removed.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsMenuApplicable())
                {
                    // The refresh runs before the handlers are attached, so the items show the
                    // current setup even if no change event ever fires.
                    updateLocalVariables();

                    ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.SweepModeChangeStatusEvent += new EventHandler(SpectrumAnalysisSetup_SweepModeChangeStatusEvent);
                    ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.DetectionModeChangeStatusEvent += new EventHandler(SpectrumAnalysisSetup_DetectionModeChangeStatusEvent);

                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }

        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.SweepModeChangeStatusEvent -= new EventHandler(SpectrumAnalysisSetup_SweepModeChangeStatusEvent);
                ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.DetectionModeChangeStatusEvent -= new EventHandler(SpectrumAnalysisSetup_DetectionModeChangeStatusEvent);

                subscribeEvent = false;
            }
        }
        #endregion

        #region Event Functions

        private void SpectrumAnalysisSetup_DetectionModeChangeStatusEvent(object sender, EventArgs e)
        {
            // Re-reads the value from the setup and routes it through the property setter, which
            // updates the field and the item text.
            SpectrumAnalysisDetectionMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.ClassicalDetectionMode;            
        }

        private void SpectrumAnalysisSetup_SweepModeChangeStatusEvent(object sender, EventArgs e)
        {
            // Same pattern as above; the setter also enables or disables the detection-mode item
            // according to the mode.
            SpectrumAnalysisMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.SweepMode;
        }

        #endregion

        #region Button Event Functions

        private void SAConfigurationSub_Click(object sender, EventArgs e)
        {
            // Sets the help topic, then switches the dialog. Both modes are then re-read so the
            // items match the setup as it stands after the call.
            this.MGTopicString = "MG01_NxN_Application";
            TableDialogController.ChangeDialog("SpectrumAnalysisSetupDlg");

            SpectrumAnalysisMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.SweepMode;
            SpectrumAnalysisDetectionMode = ActiveChannel.CurrentApplication.SpectrumAnalysisSetup.ClassicalDetectionMode;
        }

        private void SASweepModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The toggle's value at click time is taken as the new choice: Selection1 becomes
                // Classical and anything else becomes VNALike.
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection1)
                    this.CurrentApp.SpectrumAnalysisSetup.SweepMode = MTEnum.SAMode.Classical;

                else
                    this.CurrentApp.SpectrumAnalysisSetup.SweepMode = MTEnum.SAMode.VNALike;                
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException vnarexc)
            {
                // When the change is refused during a scan, the message is shown and the toggle is
                // reset from the setup's current mode. Other error codes of this exception are
                // swallowed with no message.
                if (vnarexc.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.NOT_ALLOWED_DURING_SCAN)
                {
                    MessageBox.Show(vnarexc.ParamName, "Not Allowed",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SpectrumAnalysisMode = CurrentApp.SpectrumAnalysisSetup.SweepMode;
                }
            }
            catch (Exception exp)
            {
                // Any other failure is only logged; the toggle is not reset here.
                this.WriteErrorToEventLog("Exception caught in SASweepModeTO_Click of SpectrumAnalysisSetupMenu.", exp);
            }
            finally
            {
                // Runs on success and on both failure paths.
                SendCommit = true;
            }
        }      
      


        #endregion
    }
}
