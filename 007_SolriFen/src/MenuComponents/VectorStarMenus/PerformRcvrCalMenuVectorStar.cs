namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar receiver calibration menu: the same soft keys and handlers as
	/// PerformRcvrCalMenuKrakatoa, which it mirrors.
	/// </summary>
	public class PerformRcvrCalMenuVectorStar : KrakatoaMenus.PerformRcvrCalMenuKrakatoa
	{
	}
}
