namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Two-port transmission calibration setup (coaxial), the base of the microstrip variant: the screen ResponseTwoPortCoaxDlg lays out.
    /// </summary>
    public class TwoPortTransmissionCoaxDlg : ResponseTwoPortCoaxDlg
    {
        public TwoPortTransmissionCoaxDlg()
            : base()
        {
        }
    }
}
