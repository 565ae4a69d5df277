/*
 * Extends the public time-domain gate with a call informing its parent to initialize the
 * time-domain function.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal interface IITimeDomainGate:ITimeDomainGate
    {
        void InformParentToInitTDFunction();
    }


}
