/*
 * Carries a calibration file error code and the port it concerns.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IManualAdapterRemovalMsg
    {
        MTEnum.CalFilesErrorEnum ErrorCode { get;  }
        MTEnum.PortNumberEnum Port { get;  }
    }
}
