namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// ALC calibration on a single band or for the offset step (Port, FreqRange, CalStep as the ALC menu sets them): the screen TwoBandABAlcCalDlg lays out, which performs the calibrations of the band FreqRange names.
    /// </summary>
    public class OneBandABAlcCalDlg : TwoBandABAlcCalDlg
    {
        public OneBandABAlcCalDlg()
            : base()
        {
        }
    }
}
