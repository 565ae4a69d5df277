namespace SolriFen.TablesDialogsComponents.VectorStarTables
{
    /// <summary>
    /// AutoCal instructions on the VectorStar models: the table AutoCalInstrucTable shows.
    /// </summary>
    public class AutoCalInstrucTableVectorStar : SolriFen.TablesDialogsComponents.Tables.AutoCalInstrucTable
    {
        public AutoCalInstrucTableVectorStar()
            : base()
        {
        }
    }
}
