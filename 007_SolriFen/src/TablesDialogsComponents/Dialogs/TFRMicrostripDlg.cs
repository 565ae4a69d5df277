namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Transmission frequency response setup on microstrip of the default models: the screen TFRTwoPortMicrostripDlg lays out (microstrip kit choice over the coaxial layout).
    /// </summary>
    public class TFRMicrostripDlg : TFRTwoPortMicrostripDlg
    {
        public TFRMicrostripDlg()
            : base()
        {
        }
    }
}
