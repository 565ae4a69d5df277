namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Two-port waveguide calibration setup for the triple offset short method: the screen TwoPortWTwoPortWaveguideDlg lays out, which reads the method and its kit from the calibrator.
    /// </summary>
    public class TwoPortWTwoPortWaveguideSSSTDlg : TwoPortWTwoPortWaveguideDlg
    {
        public TwoPortWTwoPortWaveguideSSSTDlg()
            : base()
        {
        }
    }
}
