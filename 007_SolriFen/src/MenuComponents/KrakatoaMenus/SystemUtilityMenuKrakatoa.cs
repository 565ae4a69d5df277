namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa system utility menu: the same soft keys and handlers as SystemUtilityMenu, which it mirrors.
	/// </summary>
	public class SystemUtilityMenuKrakatoa : Menus.SystemUtilityMenu
	{
	}
}
