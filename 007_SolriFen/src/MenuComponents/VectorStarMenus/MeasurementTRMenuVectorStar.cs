namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar measurement menu: the same soft keys and handlers as MeasurementTRMenu, which it mirrors.
	/// </summary>
	public class MeasurementTRMenuVectorStar : Menus.MeasurementTRMenu
	{
	}
}
