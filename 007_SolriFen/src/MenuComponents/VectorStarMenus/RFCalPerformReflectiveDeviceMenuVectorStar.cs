namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar reflective device calibration menu: the same soft keys and handlers as RFCalPerformReflectiveDeviceMenu, which it mirrors.
	/// </summary>
	public class RFCalPerformReflectiveDeviceMenuVectorStar : Menus.RFCalPerformReflectiveDeviceMenu
	{
	}
}
