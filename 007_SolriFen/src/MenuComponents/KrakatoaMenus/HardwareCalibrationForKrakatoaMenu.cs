namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa hardware calibration menu: the same soft keys and handlers as HardwareCalibrationMenu, which it mirrors.
	/// </summary>
	public class HardwareCalibrationForKrakatoaMenu : Menus.HardwareCalibrationMenu
	{
	}
}
