namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa trace format menu: the same soft keys and handlers as TraceFormatMenu, which it mirrors.
	/// </summary>
	public class TraceFormatMenuKrakatoa : Menus.TraceFormatMenu
	{
	}
}
