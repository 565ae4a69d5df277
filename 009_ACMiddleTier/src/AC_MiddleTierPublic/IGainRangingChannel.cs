/*
 * Exposes one gain ranging channel's attenuator value, gain range value and measured channel.
 */
namespace AC_MiddleTierPublic
{
    public interface IGainRangingChannel
    {
        ushort IFAttenValue { get; set; }

        ushort IFGainRangingValue { get; set; }

        AC_MiddleTierPublic.MTEnum.GainRangingChannelEnum MeasChannel { get; set; }
    }
}
