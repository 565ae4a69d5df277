namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar power menu: the same soft keys and handlers as LinLogFreqPowerMenu, which it mirrors.
	/// </summary>
	public class LinLogFreqPowerMenuVectorStar : Menus.LinLogFreqPowerMenu
	{
	}
}
