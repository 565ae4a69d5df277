/*
 * The base setup shape: a read-only mixed-mode type and port label plus one settable port pair.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IMXPSetup
    {
        MTEnum.MixedModeType Type { get; }
        MTEnum.MixedModePortPairEnum Pair1 { get; set; }

        string PortLabel { get; }
    }
}
