/*
 * Calibration port that adds a settable broadband connector to ICalPort.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCalPort : ICalPort
    {
        IBroadbandCalConnector Connector { get; set; }
    }
}
