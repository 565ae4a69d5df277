using System;
using SolriFen.MainFrame;
using System.Windows.Forms;

namespace SolriFen.HelpSystem
{
    /// <summary>
    /// HelpSystemStateBase class, base class for all help state classes
    /// </summary>
    abstract class HelpSystemStateBase
    {
        /// <summary>
        /// Leaves all references null; only the four argument constructor gives a working state.
        /// </summary>
        public HelpSystemStateBase()
        {
        }
        
        /// <summary>
        /// Overloaded constructor
        /// Param1 : MainForm object
        /// Param2 : Reference to object containing IHelpContentProvider interface
        /// Param3 : Display Object, in this case - windows form
        /// Param4 : HelpSystemController reference - obtaining other state objects
        /// </summary>

        public HelpSystemStateBase(MainForm frmMainForm, IHelpContentProvider helpContentProvider,
                                object oDisplayObject, HelpSystemController helpsystemcontroller)
        {
            // Each state keeps the controller so it can fetch the next state object and make it
            // current.
            this.m_frmMainForm = frmMainForm;
            this.m_iHelpContentProvider = helpContentProvider;
            this.m_oDisplayObject = oDisplayObject;
            this.m_helpSystemController = helpsystemcontroller;
        }

        /* Invoke() method - methods to be provided in derived classes
         * It will provide help action to be performed
         */
        public abstract void ToggleInvoke();
        public abstract void TabbedInvoke();
        public abstract void Invoke();

        /* protected members
         * accessible through derived class objects and sub-system*/
        protected HelpSystemController m_helpSystemController;
        /// <summary>
        /// Set by each derived constructor to the state that object stands for, and changed on
        /// toggle.
        /// </summary>
        protected HELPSTATE m_eHelpState;
        protected IHelpContentProvider m_iHelpContentProvider;
        protected object m_oDisplayObject;
        protected MainForm m_frmMainForm;
    }
}
