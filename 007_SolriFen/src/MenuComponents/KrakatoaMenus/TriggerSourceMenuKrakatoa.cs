namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa trigger source menu: the same soft keys and handlers as TriggerSourceMenu, which it mirrors.
	/// </summary>
	public class TriggerSourceMenuKrakatoa : Menus.TriggerSourceMenu
	{
	}
}
