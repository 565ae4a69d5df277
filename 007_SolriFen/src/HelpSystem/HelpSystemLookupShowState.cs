using System;
using SolriFen.MainFrame;
using System.Windows.Forms;

namespace SolriFen.HelpSystem
{
    //class HelpSystemLookupShowState - inherited from HelpSysteStateBase base class
    class HelpSystemLookupShowState : HelpSystemStateBase
    {
        //Public property to get/set lookup mode flag
        public LOOKUPMODE LookupMode
        {
            get
            {
                return m_eLookUpMode;
            }
            set
            {
                m_eLookUpMode = value;
            }
        }

        /*
         * Overloaded constructor
         * Param1 : MainForm object
         * Param2 : Reference to object containing IHelpContentProvider interface
         * Param3 : Display Object, in this case - windows form
         * Param4 : HelpSystemController reference - obtaining other state objects
         */
        public HelpSystemLookupShowState(MainForm frmMainForm, IHelpContentProvider helpContentProvider,
                                object oDisplayObject, HelpSystemController helpsystemcontroller)
            : base(frmMainForm, helpContentProvider, oDisplayObject, helpsystemcontroller)
        {
            // Starts as shown, in CONTENTS mode.
            m_eHelpState = HELPSTATE.SHOW;
            m_eLookUpMode = LOOKUPMODE.CONTENTS;
        }

        //State change from SHOW to NOT SHOW along with indication to perform HIDE action
        public override void ToggleInvoke()
        {
            try
            {
                // Toggling from lookup always goes to plain hide, never to the Vesuvius hide.
                m_eHelpState = HELPSTATE.HIDE;
                HelpSystemStateBase helpSystemStateBaseObj;
                m_helpSystemController.getHideState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
                // Only hides the panel; Show is not called on this path.
                m_helpSystemController.HandleViewControl(m_eHelpState);
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        /* Method - will show Help-Browser 'topic search' */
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
                // Takes the mode from the provider, which InvokeHelp set just before.
                m_eLookUpMode = m_iHelpContentProvider.LookupMode;
                if (m_eLookUpMode == LOOKUPMODE.NOTASSIGNED)
                {
                    // If no lookup mode is assigned, the 'Topic' tab is shown
                    m_eLookUpMode = LOOKUPMODE.TOPIC; 
                    // The default is written back so the provider and this state agree on TOPIC.
                    m_iHelpContentProvider.LookupMode = m_eLookUpMode;
                }
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
               // do nothing here
            }
        }

        //Action access to perform Help Panel Visibility [based on absolute state!]
        public override void Invoke()
        {
            // Asks the main form to apply the LOOKUP panel layout.
            m_helpSystemController.HandleViewControl(HELPSTATE.LOOKUP);
        }

        //State variable - Mode
        private LOOKUPMODE m_eLookUpMode ;
    }
}
