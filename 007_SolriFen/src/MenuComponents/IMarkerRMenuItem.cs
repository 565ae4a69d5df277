/*
 * Numeric menu item for a marker, adding active and on flags and a position.
 */
namespace SolriFen.MenuComponents
{
    internal interface IMarkerRMenuItem : INumericRMenuItem
    {
        bool IsActive { get; set; }
        bool IsOn { get; set; }
        double Position { get; set; }
    }
}
