namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa LRL/LRM line and match calibration menu: the same soft keys and handlers as RFCalPerformLRXLineMatchMenuVectorStar, which it mirrors.
	/// </summary>
	public class RFCalPerformLRXLineMatchMenuKrakatoa : VectorStarMenus.RFCalPerformLRXLineMatchMenuVectorStar
	{
	}
}
