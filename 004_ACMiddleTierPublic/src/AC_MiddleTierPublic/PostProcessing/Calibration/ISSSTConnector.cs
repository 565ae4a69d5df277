/*
 * An SSST connector with a settable type, sex and serial number, plus a read-only reference model
 * for it.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTConnector
    {
        CalKitConst.SSSTConnectorId ConnectorType { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get; set; }
        ISSSTRefModel ConnectorInfo { get; }
        string SerialNum { get; set; }
    }
}
