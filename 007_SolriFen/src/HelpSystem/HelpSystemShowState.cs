using System;
using SolriFen.MainFrame;
using System.Windows.Forms;
namespace SolriFen.HelpSystem
{
    //class HelpSystemShowState - inherited from HelpSysteStateBase base class
    class HelpSystemShowState : HelpSystemStateBase
    {
       
        /*
         * Overloaded constructor
         * Param1 : MainForm object
         * Param2 : Reference to object containing IHelpContentProvider interface
         * Param3 : Display Object, in this case - windows form
         * Param4 : HelpSystemController reference - obtaining other state objects
         */
        public HelpSystemShowState(MainForm frmMainForm, IHelpContentProvider helpContentProvider,
                                object oDisplayObject, HelpSystemController helpsystemcontroller)
            : base(frmMainForm, helpContentProvider, oDisplayObject, helpsystemcontroller)
        {
            // Starts as shown.
            m_eHelpState = HELPSTATE.SHOW;
        }

        //State change from SHOW to NOT SHOW along with indication to perform HIDE action
        public override void ToggleInvoke()
        {
            try
            {
                // Toggling from shown always goes to plain hide.
                m_eHelpState = HELPSTATE.HIDE;
                HelpSystemStateBase helpSystemStateBaseObj;
                m_helpSystemController.getHideState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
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
                // Moves to the lookup state so the next call is handled by lookup logic.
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

        //Action access to perform Help Panel Visibility [based on absolute state!]
        public override void Invoke()
        {
            // Asks the main form to apply the SHOW panel layout.
            m_helpSystemController.HandleViewControl(HELPSTATE.SHOW);
        }

    }
}
