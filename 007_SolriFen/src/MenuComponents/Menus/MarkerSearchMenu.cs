namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// The marker search menu (max, min, peak, target, tracking, advanced search): the same soft
	/// keys and handlers as MarkerSearchMenuVectorStar, which it mirrors.
	/// </summary>
	public class MarkerSearchMenu : VectorStarMenus.MarkerSearchMenuVectorStar
	{
	}
}
