/*
 * Generic connector whose type and info types are picked by the implementer; its sex is read-only.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IConnector<cType,cInfo> 
    {
        cType ConnectorType { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get;}
        cInfo ConnectorInfo { get; set;}
    }
}
