namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Transmission frequency response setup on the Krakatoa models: the screen TFRTwoPortCoaxDlgVectorStar lays out, which switches on IsVesuvius/IsKrakatoa itself.
    /// </summary>
    public class TFRTwoPortCoaxDlgKrakatoa : SolriFen.TablesDialogsComponents.VectorStarDialogs.TFRTwoPortCoaxDlgVectorStar
    {
        public TFRTwoPortCoaxDlgKrakatoa()
            : base()
        {
        }
    }
}
