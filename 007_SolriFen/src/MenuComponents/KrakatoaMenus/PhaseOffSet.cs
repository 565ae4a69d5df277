/*
 * Three phase offset selections, All, Upper and Lower, valued zero to two.
 */
namespace SolriFen.MenuComponents.KrakatoaMenus
{
    internal enum PhaseOffSet
    {
        All,
        Upper,
        Lower
    }
}
