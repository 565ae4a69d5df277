/*
 * Shows help content on a display platform passed as a plain object, with state, topic and lookup
 * mode settable.
 */
namespace SolriFen.HelpSystem
{
    internal interface IHelpContentProvider
    {
        void Show(object oDisplayPlatform);

        HELPSTATE HelpState { get; set; }
        string TopicString { get; set; }
        LOOKUPMODE LookupMode { get; set; }
    }
}
