namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    /// <summary>
    /// AutoCal instructions on the Krakatoa models: the table AutoCalInstrucTable shows.
    /// </summary>
    public class AutoCalInstrucTableKrakatoa : SolriFen.TablesDialogsComponents.Tables.AutoCalInstrucTable
    {
        public AutoCalInstrucTableKrakatoa()
            : base()
        {
        }
    }
}
