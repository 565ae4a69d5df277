/*
 * Declares an S1P file name and whether that file is used.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IS1PAttribute
    {
        string FileName { get; set; }
        bool IsS1PUse { get; set; }
    }
}
