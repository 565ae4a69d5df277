/*
 * SSLT port connector whose type, sex and serial are settable and whose reference model is
 * read-only.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTConnector 
    {
        CalKitConst.SSLTConnectorId ConnectorType { get; set;}
        MTEnum.ConnectorSex ConnectorSex { get;set; }
        ISSLTRefModel ConnectorInfo { get;}
        string SerialNum { get;set;}
    }
}
