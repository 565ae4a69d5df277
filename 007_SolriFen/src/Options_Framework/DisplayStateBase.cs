/*
 * Abstract base for option display states: the constructor stores the options controller and
 * fetches the shared event log instance, which subclasses use when SetDisplayState fills in an
 * option's controls.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using BrireZo;
using SolriFen.Options_Framework_NotUsed;
namespace SolriFen.Options_Framework
{
    abstract class DisplayStateBase
    {
	    protected ManagedEventLog m_EventLog = null;
        protected OptionsControllerBase m_VectorStarOptionController;
        
        public abstract void SetDisplayState(Constants.Options enumOptionName, Control[] buttonreference);
        protected DisplayStateBase(OptionsControllerBase VectorStarOptionController)
        {
            m_VectorStarOptionController = VectorStarOptionController;
            m_EventLog = ManagedEventLog.GetInstance();
        }

    }
}
