namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa measurement menu: the same soft keys and handlers as MeasurementTRMenu, which it mirrors.
	/// </summary>
	public class MeasurementTRMenuKrakatoa : Menus.MeasurementTRMenu
	{
	}
}
