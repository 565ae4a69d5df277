namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    /// <summary>
    /// Segmented sweep table on the Krakatoa models: the table SegmentedSweepSetupTable lays out (frequency or index based segments, SegSweepType).
    /// </summary>
    public class SegmentedSweepSetupTableKrakatoa : SolriFen.TablesDialogsComponents.Tables.SegmentedSweepSetupTable
    {
        public SegmentedSweepSetupTableKrakatoa()
            : base()
        {
        }
    }
}
