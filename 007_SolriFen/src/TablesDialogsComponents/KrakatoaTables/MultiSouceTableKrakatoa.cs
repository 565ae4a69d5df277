namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    /// <summary>
    /// Multiple source band table on the Krakatoa models: the table MultiSouceTable shows.
    /// </summary>
    public class MultiSouceTableKrakatoa : SolriFen.TablesDialogsComponents.Tables.MultiSouceTable
    {
        public MultiSouceTableKrakatoa()
            : base()
        {
        }
    }
}
