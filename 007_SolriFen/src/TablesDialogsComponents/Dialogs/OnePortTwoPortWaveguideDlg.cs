namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// One-port waveguide calibration setup on a two-port instrument: the screen OnePortTwoPortWaveguideSSSTDlg lays out, which reads the method and its kit from the calibrator.
    /// </summary>
    public class OnePortTwoPortWaveguideDlg : OnePortTwoPortWaveguideSSSTDlg
    {
        public OnePortTwoPortWaveguideDlg()
            : base()
        {
        }
    }
}
