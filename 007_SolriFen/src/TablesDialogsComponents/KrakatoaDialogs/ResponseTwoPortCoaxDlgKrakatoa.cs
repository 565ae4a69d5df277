namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Two-port response calibration setup on the Krakatoa models: the screen ResponseTwoPortCoaxDlg lays out.
    /// </summary>
    public class ResponseTwoPortCoaxDlgKrakatoa : SolriFen.TablesDialogsComponents.Dialogs.ResponseTwoPortCoaxDlg
    {
        public ResponseTwoPortCoaxDlgKrakatoa()
            : base()
        {
        }
    }
}
