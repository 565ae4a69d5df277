/*
 * Extends IIMDMode with a list of swept power tones and shared center and delta frequencies.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface ISweptPowerSetup : IIMDMode
    {
        IList<ISweptPowerTone> ToneSetup { get; }
        long CenterFrequency { get; set; }
        long DeltaFrequency { get; set; }
    }
}
