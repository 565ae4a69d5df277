using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa power menu: the same soft keys and handlers as LinLogFreqPowerMenu, which it mirrors.
	/// </summary>
	public class LinLogFreqPowerMenuKrakatoa : Menus.LinLogFreqPowerMenu
	{
		ValleNor m_ValleNor;

		public LinLogFreqPowerMenuKrakatoa(ValleNor valleNor)
		{
			m_ValleNor = valleNor;
		}
	}
}
