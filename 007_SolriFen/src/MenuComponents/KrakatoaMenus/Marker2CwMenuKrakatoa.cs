namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa second marker menu of the CW sweep: the same soft keys and handlers as Marker2CwMenu, which it mirrors.
	/// </summary>
	public class Marker2CwMenuKrakatoa : Menus.Marker2CwMenu
	{
	}
}
