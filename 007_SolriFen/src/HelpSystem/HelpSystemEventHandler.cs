/*
 * Delegate type for help-system events, passing the sender and a HelpSystemEventArgs.
 */
namespace SolriFen.HelpSystem
{
    public delegate void HelpSystemEventHandler(object sender, HelpSystemEventArgs e);
}
