/*
 * Open-like and short-like LRX reflect standards, each with a settable offset length, plus a
 * passivity flag. Both change events carry the new value and the cal number.
 */
using MDefs= AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXReflectDevice
    {
        MDefs.LRXReflectionType ReflectionType { get; }
        double OffsetLength { get; set; }
        event System.EventHandler<TwoParamEventArgs<double, MTEnum.CalNum>> OffsetLengthChangedEvent;
    }

    public interface ILRXReflectDeviceCollection
    {
        ILRXReflectDevice OpenLike { get;}
        ILRXReflectDevice ShortLike { get;}
        bool EnforcedPassivity { get; set; }
        event System.EventHandler<TwoParamEventArgs<bool, MTEnum.CalNum>> EnforcedPassivityChangedEvent;
    }
}
