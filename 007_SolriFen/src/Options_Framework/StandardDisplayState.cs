/*
 * A display state that shows each option's status on form controls. The constructor hides the
 * password panel and shows the options panel. SetDisplayState asks the controller for one option
 * and writes a status text and colour into the second control of the array it is given. It
 * disables that control in every outcome and uses the first control only to hide it.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using BrireZo;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    class StandardDisplayState : DisplayStateBase
    {
        public StandardDisplayState(OptionsControllerBase VectorStarOptionController,
            Panel pnlPasswordPage, Panel pnlTabOptions)
            : base(VectorStarOptionController)
        {
            //// Set the display passord and display options
            pnlPasswordPage.Hide();
            pnlTabOptions.Show();
        }

        public override void  SetDisplayState(Constants.Options enumOptionName, System.Windows.Forms.Control[] controlArray)
        {
            try
            {
                IVectorStarOption OptionObject = new VectorStarOption();
                Constants.OptionStatus optionStatus = Constants.OptionStatus.optionStateUnKnown;
                // The object created above is replaced by the controller's out value, which may be
                // null. The returned optionStatus is not used here, only the object's own Status
                // and Included.
                m_VectorStarOptionController.GetOptionData(enumOptionName, out OptionObject, out optionStatus);

				//Check for NULL to avoid a crash during HW validation if a DLL is missing.
				if (OptionObject == null) 
				{
					// With no option object, the controls at index 0 and 1 are both hidden, so the
					// option does not appear at all.
					controlArray[1].Text = "Not Applicable";
					controlArray[1].Enabled = false;
					controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
					controlArray[0].Visible = false;
					controlArray[1].Visible = false;
					return;
				}
                // Installed is tested first, so an option that is installed and also flagged
                // Included still reads "Installed". Included only matters when Status is anything
                // other than installed.
                if (OptionObject.Status == Constants.OptionStatus.optionInstalled)
                {
                    controlArray[1].Text = "Installed";
                    controlArray[1].Enabled = false;
                    controlArray[1].BackColor = System.Drawing.Color.Honeydew;
                }
                else if (OptionObject.Included == true)
                {
                    controlArray[1].Text = "Included";
                    controlArray[1].BackColor = System.Drawing.Color.Aqua;
                    controlArray[1].Enabled = false;
                }
                else
                {
                    controlArray[1].Text = "Not Installed";
                    controlArray[1].Enabled = false;
                    controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
                }
            }
            catch (Exception ex)
            {
                // Ensure that this control is disabled
                controlArray[1].Text = "Not Installed";
                // Any failure leaves the control showing "Not Installed" and is written to the
                // event log with the exception text.
                controlArray[1].BackColor = System.Drawing.Color.DarkSalmon;
                controlArray[1].Enabled = false;
				m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.SPECTRUM_EXPLORER_APPLICATION, "Exception in the StandardDisplayState::SetDisplayState" + ex.ToString());
            }
        }
    }
}
