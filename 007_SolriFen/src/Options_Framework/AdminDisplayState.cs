/*
 * Drives the admin view of the options screen: construction covers the options panel with a
 * password panel, and HandlePasswordEntry swaps the two panels once the password check succeeds.
 * SetDisplayState sets a single option's action button from the controller's data. Only the second
 * control in the array is touched, and its text, colour and enabled flag show whether the option
 * is unavailable, included, installed or not installed.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using BrireZo;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    class AdminDisplayState : DisplayStateBase
   {
        public AdminDisplayState(OptionsControllerBase VectorStarOptionController, Panel pnlPasswordPage, Panel pnlTabOptions)
            : base(VectorStarOptionController)
        {
            // The password panel takes the options panel's exact position and size, so it sits in
            // that place until HandlePasswordEntry reveals the options.
            pnlTabOptions.Hide();
            pnlPasswordPage.Location = pnlTabOptions.Location;
            pnlPasswordPage.Size = pnlTabOptions.Size;
            pnlPasswordPage.Show();
        }
        public override void SetDisplayState(Constants.Options enumOptionName, Control[] controlArray)
       {
            try
            {
                IVectorStarOption vstarOption = new VectorStarOption();
                Constants.OptionStatus enumStatus = Constants.OptionStatus.UNINSTALLED;
                // The out parameters overwrite both placeholder values, so only what the
                // controller returns decides the button state below.
                m_VectorStarOptionController.GetOptionData(enumOptionName, out vstarOption, out enumStatus);
                // if vstarOption = null, it is not available for the current model type. 
                if (null == vstarOption)
                {
                    controlArray[1].Text = "N/A for this model";
                    controlArray[1].Enabled = true;
                    controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
                    return;
                }
                // Included options come with the model, so their button is disabled; otherwise the
                // button offers the opposite of the current status, e.g. INSTALLED gives
                // "UnInstall Now" and any other status gives "Install Now".
                if (vstarOption.Included)
                {
                    controlArray[1].Text = "Included";
                    controlArray[1].BackColor = System.Drawing.Color.Aqua;
                    controlArray[1].Enabled = false;

                }
                else
                {
                    // If Installed
                    if (vstarOption.Status == Constants.OptionStatus.INSTALLED)
                    {
                        controlArray[1].Text = "UnInstall Now";
                        controlArray[1].Enabled = true;
                        controlArray[1].BackColor = System.Drawing.Color.Honeydew;
                    }
                    else
                    {
                        controlArray[1].Text = "Install Now";
                        controlArray[1].Enabled = true;
                        controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
                    }
                }
            }
            catch (Exception ex)
            {
                 // On any failure the button falls back to the "Install Now" look, and the
                 // exception text is logged through the event log set up by the base class.
                 controlArray[1].Text = "Install Now";
                 controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
                 controlArray[1].Enabled = true;    
                 m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.GUImain,
                           "Exception in the AdminDisplayState::SetDisplayState" + ex.ToString());
            }
        }

        public void HandlePasswordEntry(Constants.Result enumResult, Label lblPasswordWarning, TextBox txtPassword, Panel pnlPasswordPage, Panel pnlTabOptions)
        {
            if (enumResult == Constants.Result.SUCCESS)
            {
                pnlPasswordPage.Hide();
                pnlTabOptions.Show();
                lblPasswordWarning.Visible = false;
            }
            else
            {
                // A failed check keeps the options hidden, shows the warning, and empties the
                // password box with focus returned for another try.
                lblPasswordWarning.Text = "Password Incorrect. Please try again!";
                lblPasswordWarning.Visible = true;
                txtPassword.Clear();
                txtPassword.Focus();
            }
            return;
        }
   }
}
