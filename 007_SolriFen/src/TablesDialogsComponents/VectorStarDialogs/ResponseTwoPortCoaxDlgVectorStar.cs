namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// Two-port response calibration setup on the VectorStar models: the screen ResponseTwoPortCoaxDlg lays out.
    /// </summary>
    public class ResponseTwoPortCoaxDlgVectorStar : SolriFen.TablesDialogsComponents.Dialogs.ResponseTwoPortCoaxDlg
    {
        public ResponseTwoPortCoaxDlgVectorStar()
            : base()
        {
        }
    }
}
