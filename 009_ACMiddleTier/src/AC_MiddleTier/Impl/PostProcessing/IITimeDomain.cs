using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A time-domain block as its gate and range setups see it: the channel and application they
    /// report changes for, the trace impedance their gate impedances start at, and the transform
    /// they ask to be redone when a setting changes.
    /// </summary>
    internal interface IITimeDomain : ITimeDomain
    {
        MTEnum.ChannelEnum ChanNum { get; }
        IIActionClass ActionClass { get; }
        float TraceImpedance { get; }
        void InitTDFunction();
    }
}
