namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Two-port LRL/LRM calibration setup (coaxial), the base of the microstrip and waveguide variants: the screen TwoPortCalSetupLRLCoaxialDlgVectorStar lays out.
    /// </summary>
    public class TwoPortCalSetupLRLCoaxialDlg : SolriFen.TablesDialogsComponents.VectorStarDialogs.TwoPortCalSetupLRLCoaxialDlgVectorStar
    {
        public TwoPortCalSetupLRLCoaxialDlg()
            : base()
        {
        }
    }
}
