namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Four-port LRL/LRM calibration setup on microstrip: the screen FourPortCalLRLCoaxialDlg lays out.
    /// </summary>
    public class FourPortCalLRLMicrostripDlg : FourPortCalLRLCoaxialDlg
    {
        public FourPortCalLRLMicrostripDlg()
            : base()
        {
        }
    }
}
