using System;
using SolriFen.MainFrame;
using SolriFen.Events;
using System.Windows.Forms;

namespace SolriFen.HelpSystem
{
    /// <summary>
    /// Help System controller for opening and closing graphical help and other help.
    /// </summary>
    class HelpSystemController : IHelpSystemController
    {
        /* Constructor */
        public HelpSystemController(MainForm frmMainForm, IHelpContentProvider helpContentProvider, object oDisplayObject)
        {
            // Current starts as its own hide instance, separate from m_HideState;
            // TransformCurrentState replaces it later.
            this.m_frmMainForm = frmMainForm;
            this.m_iHelpContentProvider = helpContentProvider;
            this.m_helpSystemCurrentState = new HelpSystemHideState(frmMainForm, helpContentProvider, oDisplayObject, this);
            this.m_HideState = new HelpSystemHideState(frmMainForm, helpContentProvider, oDisplayObject, this);
            this.m_HideVesuviusState = new HelpSystemHideStateVesuvius(frmMainForm, helpContentProvider, oDisplayObject, this);
            this.m_ShowState = new HelpSystemShowState(frmMainForm, helpContentProvider, oDisplayObject, this);
            this.m_LookupShowState = new HelpSystemLookupShowState(frmMainForm, helpContentProvider, oDisplayObject, this);
            m_bHelpKeyPressed = false;
            m_CurrentFPMenuKey = GUIEnum.FrontPanelKeys.None;
            // The filter may come back null; every use below checks for that.
            frmMainForm.GetKeyBoardFilter(out m_keyBoardFilter);
            // Hooks front panel keys so the last menu key and the help toggle are tracked before
            // any help request.
            SubscribeEvents(true);
        }

        // Property to set the TopicString and LookupMode
        public string TopicString
        {
            get { return m_iHelpContentProvider.TopicString;}
            set 
            {
                // Null topic falls back to "MainMenu" so the provider always has a topic.
                if (value != null)
                m_iHelpContentProvider.TopicString = value;
                else
                m_iHelpContentProvider.TopicString = "MainMenu";
            }
        }

        public LOOKUPMODE LookupMode
        {
            get
            {
                return m_iHelpContentProvider.LookupMode;
            }
            set
            {
                m_iHelpContentProvider.LookupMode = value;
            }
        }

        // Sets the current state to the passed state object
        public void SetCurrentState(HelpSystemStateBase helpSystemStateObject)
        {
            try
            {
                m_helpSystemCurrentState = helpSystemStateObject;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }
        
        // get reference to Show graphical help state
        /*
         * Param : Reference pointer to state object
         */
        public int getShowState(out HelpSystemStateBase helpSystemStateBase)
        {
            // Returns 0 on success and -1 if the assignment throws; out value stays null on
            // failure.
            helpSystemStateBase = null;
            int ihelpsystemStatus = -1;
            try
            {
                helpSystemStateBase = m_ShowState;
                ihelpsystemStatus = 0;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
            return ihelpsystemStatus;
        }

        // get reference to hide graphical help state
        /*
         * Param : Reference pointer to state object
         */
        public int getHideState(out HelpSystemStateBase helpSystemStateBase)
        {
            helpSystemStateBase = null;
            int ihelpsystemStatus = -1;
            try
            {
                helpSystemStateBase = m_HideState;
                ihelpsystemStatus = 0;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
            return ihelpsystemStatus;
        }

        //get reference to applet minimized state - Vesuvius/VectorStar
        /*
         *  Param : Reference Pointer to state object
         */
        public int getHideVesuviusState(out HelpSystemStateBase helpSystemStateBase)
        {
            helpSystemStateBase = null;
            int ihelpsystemStatus = -1;
            try
            {
                helpSystemStateBase = m_HideVesuviusState;
                ihelpsystemStatus = 0;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
            return ihelpsystemStatus;
        }

        //get reference to help lookup - state
        /*
         * Param : Reference Pointer to state object
         */
        public int getLookupShowState(out HelpSystemStateBase helpSystemStateBase)
        {
            helpSystemStateBase = null;
            int ihelpsystemStatus = -1;
            try
            {
                helpSystemStateBase = m_LookupShowState;
                ihelpsystemStatus = 0;
            }
            catch (Exception ex)
            {
                // do nothing here
            }
            return ihelpsystemStatus;
        }

        //Invoke dispatches action based on current help state object
        /*
         * Param : LookupMode - lookup mode
         * Param : strTopicString - help topic to show
         */
        private void InvokeHelp(LOOKUPMODE lookupmode, string strTopicString)
        {
            try
            {
                // Mode and topic go to the provider before the state acts, because state methods
                // read them from the provider.
                LookupMode = lookupmode;
                TopicString = strTopicString;
                // These modes toggle the panel; any other mode forces the lookup state and opens
                // its tabbed view.
                if (LookupMode == LOOKUPMODE.NOTASSIGNED || LookupMode == LOOKUPMODE.BROWSE || LookupMode == LOOKUPMODE.CONTEXTSENSITIVE)
                {
                    m_helpSystemCurrentState.ToggleInvoke();
                }
                else
                {
                    getLookupShowState(out m_helpSystemCurrentState);
                    m_helpSystemCurrentState.TabbedInvoke();
                }
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        // Help system interface implementation - exposed to controller consumer
        // Provides control characteristic of help window
        public void HandleHelpInvoke(LOOKUPMODE lookupmode, HELPSTATE eHelpState, string strTopicString)
        {
            try
            {
                // Lights the key of the last menu the user pressed while help is shown.
                if (HELPSTATE.SHOW == eHelpState)
                {
                    if (null != m_keyBoardFilter)
                    {
                        m_keyBoardFilter.SetBackLight(m_CurrentFPMenuKey);
                    }
                }
                else if ((HELPSTATE.HIDE == eHelpState || HELPSTATE.HIDE_VESUVIUS == eHelpState) && (m_bHelpKeyPressed == true))
                {
                    if (null != m_keyBoardFilter)
                    {
                        m_keyBoardFilter.SetBackLight(GUIEnum.FrontPanelKeys.Help);
                    }
                    m_bHelpKeyPressed = false;
                }
                // Sets the state object from the requested state first, so InvokeHelp toggles from
                // it; e.g. a SHOW request toggles to hide.
                TransformCurrentState(eHelpState);
                InvokeHelp(lookupmode, strTopicString);
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        // Helper method for transforming current state to appropriate state-object reflecting a -
        // Show/Hide/Lookup Mode
        private void TransformCurrentState(HELPSTATE eHelpState)
        {
            switch (eHelpState)
            {
                case (HELPSTATE.SHOW):
                    getShowState(out m_helpSystemCurrentState);
                    break;
                case (HELPSTATE.LOOKUP):
                    getLookupShowState(out m_helpSystemCurrentState);
                    break;
                case (HELPSTATE.HIDE):
                    getHideState(out m_helpSystemCurrentState);
                    break;
                case (HELPSTATE.HIDE_VESUVIUS):
                    getHideVesuviusState(out m_helpSystemCurrentState);
                    break;
                // Unknown states are treated as hide.
                default:
                    getHideState(out m_helpSystemCurrentState);
                    break;
            }
        }
        
        //Help system interface implementation - exposed to controller consumer
        //Provides control characteristic of help window
        public void HandleViewControl(HELPSTATE eHelpState)
        {
            try
            {
                // Failures in the main form panel handling are swallowed so a help request never
                // throws.
                m_frmMainForm.HandleHelpSystemPanelControl(eHelpState);
            }
            catch (Exception ex)
            {
                // do nothing here
            }
        }

        //function to subscribe/unsubscribe for events (e.g. Key down events)
        public void SubscribeEvents(bool bSubscribe)
        {
            // With no filter nothing is hooked or unhooked.
            if (null != m_keyBoardFilter)
            {
                if (bSubscribe == true)
                {
                    m_keyBoardFilter.OnKeyPressed += new EventHandler<FrontPanelKeyEventArg>(m_keyBoardFilter_OnKeyPressed);
                }
                else
                {
                    // Removal matches on target and method, so a new delegate here detaches the
                    // one added earlier.
                    m_keyBoardFilter.OnKeyPressed -= new EventHandler<FrontPanelKeyEventArg>(m_keyBoardFilter_OnKeyPressed);
                }
            }
        }

        //event handler for the Key Pressed event
        private void m_keyBoardFilter_OnKeyPressed(object sender, FrontPanelKeyEventArg e)
        {
            //do nothing for the following key events
            if ((e.Key == GUIEnum.FrontPanelKeys.Knob) ||
                (e.Key == GUIEnum.FrontPanelKeys.None) ||
                (e.Key == GUIEnum.FrontPanelKeys.All) ||
                (e.Key == GUIEnum.FrontPanelKeys.Clear) ||
                (e.Key == GUIEnum.FrontPanelKeys.Select) ||
                (e.Key == GUIEnum.FrontPanelKeys.ShutDown))
                return;

            // Each press of the help key flips the flag; any other key is remembered as the
            // current menu key.
            if (e.Key != GUIEnum.FrontPanelKeys.Help)
            {
                //present button pressed is stored
                m_CurrentFPMenuKey = e.Key;
            }
            else if (e.Key == GUIEnum.FrontPanelKeys.Help)
            {
                //help button was pressed
                m_bHelpKeyPressed = !m_bHelpKeyPressed;
            }
        }

        #region Private members
        //help system content provider
        private IHelpContentProvider m_iHelpContentProvider = null;
        //main form object
        private MainForm m_frmMainForm = null;

        //Current help system state
        private HelpSystemStateBase m_helpSystemCurrentState = null;
        //Current possible help system states
        private HelpSystemStateBase m_HideState = null;
        private HelpSystemStateBase m_HideVesuviusState = null;
        private HelpSystemStateBase m_ShowState = null;
        private HelpSystemStateBase m_LookupShowState = null;

        //keyboard filter
        private FrontPanelKeyboardFilter m_keyBoardFilter;
        //current front panel menu key
        private GUIEnum.FrontPanelKeys m_CurrentFPMenuKey;
        //help key status flag
        private bool m_bHelpKeyPressed;
        #endregion
    }
}
