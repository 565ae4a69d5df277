/*
 * A display state that lists options in an OptionsStatusListView instead of setting individual
 * controls. The constructor switches panels, then takes the list view of the given
 * OptionStatusDisplay and clears it. Each SetDisplayState call appends one row for the requested
 * option, so calling it once per option builds the list.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using BrireZo;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    class VectorStarStarOptionStatusDisplayState : DisplayStateBase
    {
        OptionsStatusListView m_OptionStatusListView = null;

        public VectorStarStarOptionStatusDisplayState(OptionStatusDisplay OptionStatusDisplayPtr,
            OptionsControllerBase SpectrumStarOptionController,
            Panel pnlPasswordPage,Panel pnlTabOptions)
            : base(SpectrumStarOptionController)
        {

            //// Set the display passord and display options
            pnlPasswordPage.Hide();
            pnlTabOptions.Show();

            m_OptionStatusListView = OptionStatusDisplayPtr.optionsStatusListView;
            m_OptionStatusListView.Clear();

        }

        public override void SetDisplayState(Constants.Options enumOptionName, System.Windows.Forms.Control[] controlArray)
        {
            try
            {
                // Without a list view, or when the controller returns no option, nothing is added.
                if (m_OptionStatusListView != null)
                {
                    IVectorStarOption OptionObject = new VectorStarOption();
                    Constants.OptionStatus optionStatus = Constants.OptionStatus.optionStateUnKnown;
                    m_VectorStarOptionController.GetOptionData(enumOptionName, out OptionObject, out optionStatus);
                    if (OptionObject != null)
                    {
                        // The row shows DisplayOptionStatus, the text the status adjustors set, so
                        // an option marked "Included with Option 61 or 62" gets the Aqua colour.
                        // The control array is ignored.
                        m_OptionStatusListView.AddItem(OptionObject.OptionNumber.ToString(),
                                              OptionObject.Description, OptionObject.DisplayOptionStatus);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetListView(OptionsStatusListView oslvObject)
        {
            // Replacing the list view does not clear it, so any rows already in the new one stay.
            m_OptionStatusListView = oslvObject;
        }
    }
}
