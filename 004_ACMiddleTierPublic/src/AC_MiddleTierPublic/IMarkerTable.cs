/*
 * Gives read-only access to one channel-marker object per channel.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerTable
    {
        IChanMarker this[MTEnum.ChannelEnum key] { get; }
    }
}
