/*
 * One gain-ranging channel: settable ushort IF attenuation and gain-ranging values, tagged with
 * its read-only channel id.
 */
namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Description of IGainRangingChannel 
    /// </summary>
    public interface IGainRangingChannel
    {
        ushort IFAttenValue { get; set; }
        ushort IFGainRangingValue { get; set; }
        MTEnum.GainRangingChannelEnum MeasChannel { get; }
    }
}
