namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    /// <summary>
    /// The three port coaxial LRL dialog.
    /// </summary>
    public partial class ThreePortCalLRLCoaxial : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDlg
    {
        #region private methods

        /// <summary>
        /// Determine how many bands are associated with the reference port of the instrument for Singleton
        /// </summary>
        /// <param name="sender">The object that sent the click event</param>
        /// <param name="e">The arguments for the event</param>
        private void BandSelSingleton_CheckedChanged(object sender, System.EventArgs e)
        {
            // A single band hides the second-band panel and reconfigures band 1; otherwise the
            // panel is shown and band 2 is reconfigured.
            if (oneBandSelSingleton.Checked)
            {
                band2PanelSingleton.Visible = false;
                ConfigureSetupForTypeOfReflectionChangedB1CalS();
            }
            else
            {
                band2PanelSingleton.Visible = true;
                ConfigureSetupForTypeOfReflectionChangedB2CalS();
            }
        }

        /// <summary>
        /// Determine how many bands are associated with the reference port of the instrument CalA LRL
        /// </summary>
        /// <param name="sender">The object that sent the click event</param>
        /// <param name="e">The arguments for the event</param>
        private void BandSelLRLCalA_CheckedChanged(object sender, System.EventArgs e)
        {
            if (oneBandSelCalA.Checked)
            {
                band2PanelCalA.Visible = false;
                ConfigureSetupForTypeOfReflectionChangedB1CalA();
            }
            else
            {
                band2PanelCalA.Visible = true;
                ConfigureSetupForTypeOfReflectionChangedB2CalA();
            }
        }

        /// <summary>
        /// Determine how many bands are associated with the reference port of the instrument for CalB LRL
        /// </summary>
        /// <param name="sender">The object that sent the click event</param>
        /// <param name="e">The arguments for the event</param>
        private void BandSelLRLCalB_CheckedChanged(object sender, System.EventArgs e)
        {
            if (oneBandSelCalB.Checked)
            {
                band2PanelCalB.Visible = false;
                ConfigureSetupForTypeOfReflectionChangedB1CalB();
            }
            else
            {
                band2PanelCalB.Visible = true;
                ConfigureSetupForTypeOfReflectionChangedB2CalB();
            }
        }

        /// <summary>
        /// The event handler for the thru xz button
        /// </summary>
        private void thruXZBtn_Click(object sender, System.EventArgs e)
        {
            // The sub-dialog key and the thru port must be set before changeDialog_Click, which
            // opens the dialog named by subDialogName.
            subDialogName = "ThruInfoQuadDlg";
            (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetTrPort(XZPort);
            if (this.lrlSingletonSel.Checked)
            {
                (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetToDisableRecip(true);
                // Reciprocal settings are disabled only while the shared thru dialog is opened for
                // a singleton LRL, then re-enabled so later opens of the same dialog instance do
                // not inherit the flag.
                changeDialog_Click(sender, e);
                (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetToDisableRecip(false);
            }
            else
            {
                changeDialog_Click(sender, e);
            }
            
        }

        /// <summary>
        /// The event handler for the thru yz button
        /// </summary>
        private void thruYZBtn_Click(object sender, System.EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetTrPort(YZPort);
            if (this.lrlSingletonSel.Checked)
            {
                (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetToDisableRecip(true);
                changeDialog_Click(sender, e);
                (DialogCollections[subDialogName] as ThruInfoQuadDlg).SetToDisableRecip(false);
            }
            else
            {
                changeDialog_Click(sender, e);
            }
        }

        /// <summary>
        /// The event handler for when the tabctrllor index has changed
        /// </summary>
        private void tabCtrllor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 0 holds the CalA and singleton setups and any other tab holds CalB, so only the
            // visible tab's setups are refreshed, both bands each time whatever the band
            // selection.
            if (tabCtrllor.SelectedIndex == 0)
            {
                ConfigureSetupForTypeOfReflectionChangedB1CalA();
                ConfigureSetupForTypeOfReflectionChangedB2CalA();
                ConfigureSetupForTypeOfReflectionChangedB1CalS();
                ConfigureSetupForTypeOfReflectionChangedB2CalS();
               
            }
            else
            {
                ConfigureSetupForTypeOfReflectionChangedB1CalB();
                ConfigureSetupForTypeOfReflectionChangedB2CalB();
            }
        }
        /// <summary>
        /// Handles the XZ thru checkbox by setting the YZ box to the opposite state.
        /// </summary>
        private void thruXZCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (thruXZCheckBox.Checked)
            {
                // Keeps the two thru paths mutually exclusive, so exactly one of XZ or YZ stays
                // selected after either box changes.
                thruYZCheckBox.Checked = false;
            }
            else
            {
                thruYZCheckBox.Checked = true;
            }
        }
        #endregion

        #region Common Methods

        /// <summary>
        /// Event handler for singleton info button 
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Event arguments</param>
        private void singletonInfoBtn_Click(object sender, System.EventArgs e)
        {
            // Opens the open/short model dialog through the shared sub-dialog mechanism.
            subDialogName = "OpenOrShortModelDlg";
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on explicit disposal, not from
            // the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
