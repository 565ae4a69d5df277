namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar system utility menu: the same soft keys and handlers as SystemUtilityMenu, which it mirrors.
	/// </summary>
	public class SystemUtilityMenuVectorStar : Menus.SystemUtilityMenu
	{
	}
}
