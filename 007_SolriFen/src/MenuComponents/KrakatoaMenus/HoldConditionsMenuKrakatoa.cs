namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa hold conditions menu: the same soft keys and handlers as HoldConditionsMenuVectorStar, which it mirrors.
	/// </summary>
	public class HoldConditionsMenuKrakatoa : VectorStarMenus.HoldConditionsMenuVectorStar
	{
	}
}
