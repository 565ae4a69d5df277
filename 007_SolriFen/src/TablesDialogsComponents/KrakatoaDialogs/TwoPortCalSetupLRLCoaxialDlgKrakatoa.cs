namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Two-port LRL/LRM calibration setup on the Krakatoa models: the screen TwoPortCalSetupLRLCoaxialDlgVectorStar lays out.
    /// </summary>
    public class TwoPortCalSetupLRLCoaxialDlgKrakatoa : SolriFen.TablesDialogsComponents.VectorStarDialogs.TwoPortCalSetupLRLCoaxialDlgVectorStar
    {
        public TwoPortCalSetupLRLCoaxialDlgKrakatoa()
            : base()
        {
        }
    }
}
