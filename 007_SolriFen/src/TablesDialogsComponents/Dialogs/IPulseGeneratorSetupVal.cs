/*
 * Declares one pulse's delay and width with a read-only Total.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IPulseGeneratorSetupVal
    {
        double Delay { get; set; }
        double Width { get; set; }
        double Total { get; }
    }
}
