namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// ALC calibration of one port on the Krakatoa models (Port, FreqRange, CalStep, PowerMeterAddress as the ALC menu sets them): the screen TwoBandABAlcCalDlgKrakatoa lays out, which performs the one-port calibrations for a single port.
    /// </summary>
    public class OneBandABAlcCalDlgKrakatoa : TwoBandABAlcCalDlgKrakatoa
    {
        public OneBandABAlcCalDlgKrakatoa()
            : base()
        {
        }
    }
}
