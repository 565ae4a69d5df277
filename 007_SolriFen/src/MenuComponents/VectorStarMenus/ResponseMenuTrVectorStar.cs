namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// The VectorStar response (S-parameter) menu: the same soft keys and handlers as ResponseMenuTr, which it mirrors.
	/// </summary>
	public class ResponseMenuTrVectorStar : Menus.ResponseMenuTr
	{
	}
}
