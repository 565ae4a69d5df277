namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// The reflection step of the 12-term calibration (open, short and load on both ports, sliding
	/// load): the same soft keys and handlers as RFCalPerformReflectionBothPortsMenu, which it mirrors.
	/// </summary>
	public class RFCalPerform12TermCalReflMenu : RFCalPerformReflectionBothPortsMenu
	{
	}
}
