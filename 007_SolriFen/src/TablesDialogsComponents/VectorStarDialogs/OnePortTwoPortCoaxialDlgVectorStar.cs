namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// One-port calibration setup (with two ports) on the VectorStar models: the screen OnePortTwoPortCoaxialDlg lays out, which reads the model from the calibrator.
    /// </summary>
    public class OnePortTwoPortCoaxialDlgVectorStar : SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortCoaxialDlg
    {
        public OnePortTwoPortCoaxialDlgVectorStar()
            : base()
        {
        }
    }
}
