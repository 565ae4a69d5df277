using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The Mustard (Vesuvius hardware) system cal set: the time base, IF filter and source cals
    /// with their first-use time stamp, as KrakatoaCal holds them in full for the same interface.
    /// </summary>
    internal class VesuviusCal : KrakatoaCal
    {
        public VesuviusCal(IIHardwareCalController ctrl)
            : base(ctrl)
        {
        }
    }
}
