/*
 * Declares receiver cal offset state: a settable on flag, a settable flag for re-interpolating the
 * user's offset, and a read-only loaded flag.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INFRcvrCalOffset
    {
        bool IsRcvrCalOffsetOn { get; set; }
        bool NeedToReInterpolateUserRcvrCalOffset { get; set; }
        bool RcvrCalOffsetDataIsLoaded { get; }

    }
}
