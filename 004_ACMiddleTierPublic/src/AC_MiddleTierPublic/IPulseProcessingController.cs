namespace AC_MiddleTierPublic
{
    public interface IPulseProcessingController
    {
        // external can't modify this value by themselves
        MTEnum.ChannelEnum CurrentSweepingChannel { get; }
    }
}
