namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// One-port waveguide calibration setup for the triple offset short method: the screen OnePortWaveguideDlg lays out, which reads the method and its kit from the calibrator.
    /// </summary>
    public class OnePortWaveguideSSSTDlg : OnePortWaveguideDlg
    {
        public OnePortWaveguideSSSTDlg()
            : base()
        {
        }
    }
}
