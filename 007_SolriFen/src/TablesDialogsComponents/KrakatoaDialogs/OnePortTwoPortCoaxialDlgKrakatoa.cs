namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// One-port calibration setup (with two ports) on the Krakatoa models: the screen OnePortTwoPortCoaxialDlg lays out, which reads the model from the calibrator.
    /// </summary>
    public class OnePortTwoPortCoaxialDlgKrakatoa : SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortCoaxialDlg
    {
        public OnePortTwoPortCoaxialDlgKrakatoa()
            : base()
        {
        }
    }
}
