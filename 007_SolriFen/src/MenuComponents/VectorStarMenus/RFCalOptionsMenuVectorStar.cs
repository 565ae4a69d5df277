/*
 * Handles clicks on the Cal Options menu items. Setup items open a named table dialog, and toggle
 * items write the clicked toggle's state into the RF calibrator, mapping Selection1 to false and
 * any other selection to true. Each toggle handler logs any exception message to the console and
 * sets SendCommit in its finally block, so the flag is set even when the cast or the calibrator
 * write fails.
 */
using System;

namespace SolriFen.MenuComponents.VectorStarMenus {
    public partial class RFCalOptionsMenuVectorStar : BaseRFCal {
        #region Event Handlers
        private void flexibleCalSetup_Click(object sender, EventArgs e) {
            TableDialogController.ChangeDialog("FlexibleCalDlgMP");
        }

        private void manualAdapterRemovalSel_Click(object sender, EventArgs e) {
            TableDialogController.ChangeDialog("ManualAdapterRemovalDlg");
        }

        private void calMergeSel_Click(object sender, EventArgs e) {
            TableDialogController.ChangeDialog("CalMergeDlg");
        }

        private void ntwkExtractionSel_Click(object sender, EventArgs e) {
            // The network extraction dialog depends on configuration: the external-ports test set
            // gets "NetworkExtractionMainDlg", any other setup gets the two-port dialog.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) {
                TableDialogController.ChangeDialog("NetworkExtractionMainDlg");
            }
            else {
                TableDialogController.ChangeDialog("NetworkExtraction2PMainDlg");
            }
        }

        private void hybridCalSel_Click(object sender, EventArgs e) { }
        private void calInterpolationTO_Click(object sender, EventArgs e) {
            try {
                // The cast requires the sender to be a ToggleRMenuItem; any other sender throws
                // InvalidCastException, which the catch below absorbs, leaving Interpolation
                // unchanged.
                GUIEnum.ToggleSel selection = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.Interpolation = false;
                else
                    TrApp.RFCalibrator.Interpolation = true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            finally {
                // Placed in finally so that SendCommit is set on both the success and the
                // exception paths.
                SendCommit = true;
            }
        }

        private void flexibleCalTO_Click(object sender, EventArgs e) {
            try {
                GUIEnum.ToggleSel selection = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;

                // Same mapping as interpolation: OFF (Selection1) turns flexible cal off, and ON
                // turns it on.
                if (selection == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = false;
                else
                    TrApp.RFCalibrator.FlexibleCal.FlexCalIsOn = true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        private void applyIsolTO_Click(object sender, EventArgs e) {
            try {
                GUIEnum.ToggleSel selection = ((SolriFen.MenuComponents.ToggleRMenuItem)sender).ToggleValue;

                // OFF (Selection1) clears IncludeIsolation, and any other selection sets it.
                if (selection == GUIEnum.ToggleSel.Selection1)
                    TrApp.RFCalibrator.IncludeIsolation = false;
                else
                    TrApp.RFCalibrator.IncludeIsolation = true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            finally {
                SendCommit = true;
            }
        }

        #endregion
    }
}
