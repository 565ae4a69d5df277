/*
 * Connector description for broadband calibration, with a settable type, sex and serial number and
 * a read-only reference model.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCalConnector
    {
        CalKitConst.BroadbandCalConnectorId ConnectorType { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get; set; }
        IBroadbandCalRefModel ConnectorInfo { get; }
        string SerialNum { get; set; }
    }
}
