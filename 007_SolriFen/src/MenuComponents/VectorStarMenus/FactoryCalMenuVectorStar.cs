namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar factory calibration menu: the same soft keys and handlers as FactoryCalMenuKrakatoa, which it mirrors.
	/// </summary>
	public class FactoryCalMenuVectorStar : KrakatoaMenus.FactoryCalMenuKrakatoa
	{
	}
}
