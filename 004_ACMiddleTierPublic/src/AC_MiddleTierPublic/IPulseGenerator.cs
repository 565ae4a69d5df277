/*
 * Describes one pulse generator: its assigned name key, enable state, polarity and mode, the width
 * and delay of each entry in PulseInfo, and a burst setup that itself extends IPulseInfo.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IPulseGenerator
    {
        string Label { get;set; }
        MTEnum.PulseGeneratorName GeneratorAssignedName { get;}
        bool IsEnable { get;set; }
        bool IsInvertedPolarity { get;set; }
        MTEnum.PulseGeneratorMode Mode { get;set; }
        double DutyCycle { get; } // mainly for calculating pulsed power
        List<IPulseInfo> PulseInfo { get; }
        ITrueBurstSetup BurstSetup { get; }      
    }
}
