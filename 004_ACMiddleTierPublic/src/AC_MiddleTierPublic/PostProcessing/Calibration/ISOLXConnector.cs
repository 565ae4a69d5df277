/*
 * SOLX port connector whose type, serial and sex are settable and whose reference model is
 * read-only.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXConnector 
    {
        CalKitConst.SOLXConnectorId ConnectorType { get; set; }
        string SerialNum { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get; set;}
        ISOLXRefModel ConnectorInfo { get;}
    }
}
