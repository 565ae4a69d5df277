/*
 * Drives help through state objects: HandleHelpInvoke takes a lookup mode, state and topic,
 * SetCurrentState installs a HelpSystemStateBase, and the three get methods return an int while
 * handing back a state object through an out parameter.
 */
namespace SolriFen.HelpSystem
{
    internal interface IHelpSystemController
    {
        void HandleHelpInvoke(LOOKUPMODE lookupmode, HELPSTATE eHelpState, string strTopicString);
        void HandleViewControl(HELPSTATE eHelpState);
        void SetCurrentState(HelpSystemStateBase helpSystemStateObject);
        int getShowState(out HelpSystemStateBase helpSystemStateBase);
        int getHideState(out HelpSystemStateBase helpSystemStateBase);
        int getLookupShowState(out HelpSystemStateBase helpSystemStateBase);

        string TopicString { get; set; }
        LOOKUPMODE LookupMode { get; set; }
    }
}
