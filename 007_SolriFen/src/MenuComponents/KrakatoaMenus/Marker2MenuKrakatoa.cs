namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa second marker menu: the same soft keys and handlers as Marker2Menu, which it mirrors.
	/// </summary>
	public class Marker2MenuKrakatoa : Menus.Marker2Menu
	{
	}
}
