using System;
using SolriFen.MainFrame;
using System.Windows.Forms;

namespace SolriFen.HelpSystem
{
    //class HelpSystemHideState - inherited from HelpSysteStateBase base class
    internal class HelpSystemHideState : HelpSystemStateBase
    {
        /*
         * Overloaded constructor
         * Param1 : MainForm object
         * Param2 : Reference to object containing IHelpContentProvider interface
         * Param3 : Display Object, in this case - windows form
         * Param4 : HelpSystemController reference - obtaining other state objects
         */
        public HelpSystemHideState(MainForm frmMainForm, IHelpContentProvider helpContentProvider,
                                object oDisplayObject, HelpSystemController helpsystemcontroller)
            : base(frmMainForm, helpContentProvider, oDisplayObject, helpsystemcontroller)
        {
            //Current state initialized to NOT SHOW / To be set to VISIBLE
            m_eHelpState = HELPSTATE.HIDE;
        }

        //State change from NOT SHOW to SHOW along with indication to perform VISIBLE action
        public override void ToggleInvoke()
        {
            // Unlike the Vesuvius hide state, this also has the main form show the panel.
            try
            {
                m_eHelpState = HELPSTATE.SHOW;
                HelpSystemStateBase helpSystemStateBaseObj;
                // The return code is not checked; on failure the current state becomes null.
                m_helpSystemController.getShowState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
                m_iHelpContentProvider.Show(m_oDisplayObject);
                // The panel is shown after the provider content, with SHOW already in
                // m_eHelpState.
                m_helpSystemController.HandleViewControl(m_eHelpState);
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        //State change from NOT SHOW to SHOW along with indication to perform TOPIC SELECT action 
        public override void TabbedInvoke()
        {
            try
            {
                m_eHelpState = HELPSTATE.SHOW;
                HelpSystemStateBase helpSystemStateBaseObj;
                m_helpSystemController.getLookupShowState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
                m_iHelpContentProvider.Show(m_oDisplayObject);
                m_helpSystemController.HandleViewControl(m_eHelpState);
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        //Action access to perform Help Panel Visibility
        public override void Invoke()
        {
            // Asks the main form to apply the HIDE panel layout.
            m_helpSystemController.HandleViewControl(HELPSTATE.HIDE);
        }
    }
}
