namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The IF channel filter cal: the IF cal run in its ChannelFilter mode, which the object
    /// factory sets.
    /// </summary>
    internal class IFFilterCal : IFCal
    {
        public IFFilterCal(IIHardwareCalController ctrl)
            : base(ctrl)
        {
        }
    }
}
