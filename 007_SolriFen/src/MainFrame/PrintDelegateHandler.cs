/*
 * Parameterless delegate type with no return value, for print handlers to match.
 */
namespace SolriFen.MainFrame
{
    internal delegate void PrintDelegateHandler();
}
