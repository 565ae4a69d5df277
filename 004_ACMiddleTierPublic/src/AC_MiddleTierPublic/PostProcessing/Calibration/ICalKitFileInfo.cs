/*
 * Read-only header of a kit file: label, serial, cal method and sexless flag.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalKitFileInfo
    {
        string Label { get; }
        string SerialNumber { get; }
        MTEnum.CalMethod CalMethod{ get; }
        bool IsSexless { get;  }
    }
}
