/*
 * One SSST calibration port: its connector, plus the load selection and response cal type chosen
 * for it.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTCalPort : ICalPort
    {
        ISSSTConnector Connector { get; set; }
        MTEnum.LoadSelection LoadSelection { get; set; }
        MTEnum.ResponseCalType ResponseType { get; set; }
    }
}
