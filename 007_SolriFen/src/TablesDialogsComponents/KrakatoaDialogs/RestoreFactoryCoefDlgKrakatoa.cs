namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Restore of the factory calibration kit coefficients on the Krakatoa models: the screen RestoreFactoryCoefDlgVectorStar lays out.
    /// </summary>
    public class RestoreFactoryCoefDlgKrakatoa : SolriFen.TablesDialogsComponents.VectorStarDialogs.RestoreFactoryCoefDlgVectorStar
    {
        public RestoreFactoryCoefDlgKrakatoa()
            : base()
        {
        }
    }
}
