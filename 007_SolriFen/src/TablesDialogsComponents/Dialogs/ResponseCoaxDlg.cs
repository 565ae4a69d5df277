namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// One-port response calibration setup (coaxial), the base of the microstrip and waveguide variants: the screen OnePortResponseCoaxDlg lays out.
    /// </summary>
    public class ResponseCoaxDlg : OnePortResponseCoaxDlg
    {
        public ResponseCoaxDlg()
            : base()
        {
        }
    }
}
