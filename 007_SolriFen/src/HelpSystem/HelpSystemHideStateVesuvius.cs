using System;
using SolriFen.MainFrame;

namespace SolriFen.HelpSystem
{
    /* class HelpSystemHideStateVesuvius inherited from HelpSysteStateBase base class*/
    internal class HelpSystemHideStateVesuvius : HelpSystemStateBase
    {
        /*
         * Overloaded constructor
         * Param1 : MainForm object
         * Param2 : Reference to object containing IHelpContentProvider interface
         * Param3 : Display Object, in this case - windows form
         * Param4 : HelpSystemController reference - obtaining other state objects
         */
        public HelpSystemHideStateVesuvius(MainForm frmMainForm, IHelpContentProvider helpContentProvider,
                                object oDisplayObject, HelpSystemController helpsystemcontroller)
            : base(frmMainForm, helpContentProvider, oDisplayObject, helpsystemcontroller)
        {
            //Current state initialized to NOT SHOW / To be set to VISIBLE
            m_eHelpState = HELPSTATE.HIDE_VESUVIUS;
        }

        //State change from NOT SHOW to SHOW along with indication to perform VISIBLE action
        public override void ToggleInvoke()
        {
            try
            {
                // State changes before the switch, so the provider gets SHOW last.
                m_eHelpState = HELPSTATE.SHOW;
                HelpSystemStateBase helpSystemStateBaseObj;
                // The return code is not checked; on failure the out value is null and the current
                // state becomes null.
                m_helpSystemController.getShowState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
                // Unlike HelpSystemHideState this path never calls HandleViewControl, so the main
                // form panel is not shown here.
                m_iHelpContentProvider.Show(m_oDisplayObject);
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        //State change from NOT SHOW to SHOW along with indication to perform TOPIC SELECT action 
        public override void TabbedInvoke()
        {
            try
            {
                m_eHelpState = HELPSTATE.SHOW;
                HelpSystemStateBase helpSystemStateBaseObj;
                // Moves to the lookup state, not the show state, so the next toggle goes through
                // lookup handling.
                m_helpSystemController.getLookupShowState(out helpSystemStateBaseObj);
                m_helpSystemController.SetCurrentState(helpSystemStateBaseObj);
                m_iHelpContentProvider.Show(m_oDisplayObject);
                m_iHelpContentProvider.HelpState = m_eHelpState;
            }
            catch (Exception ex)
            {
                // do nothing
            }
        }

        //Action access to perform Help Panel Visibility
        public override void Invoke()
        {
            // Asks the main form to apply the HIDE_VESUVIUS panel layout.
            m_helpSystemController.HandleViewControl(HELPSTATE.HIDE_VESUVIUS);
        }
    }
}
