/*
 * Extends IIMDMode with a list of LO tones, one ISweptPowerTone as the LO setup, and center and
 * delta frequencies.
 */
#region Using directives

using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface ISweptLOPowerSetup : IIMDMode
    {
        IList<ISweptLOTone> ToneSetup { get; }
        ISweptPowerTone LOSetup { get;}
        long CenterFrequency { get; set; }
        long DeltaFrequency { get; set; }
    }
}
