using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The Krakatoa response (S-parameter) menu: the same soft keys and handlers as ResponseMenuTr, which it mirrors.
	/// </summary>
	public class ResponseMenuTrKrakatoa : Menus.ResponseMenuTr
	{
		ValleNor m_ValleNor;

		public ResponseMenuTrKrakatoa(ValleNor valleNor)
		{
			m_ValleNor = valleNor;
		}
	}
}
