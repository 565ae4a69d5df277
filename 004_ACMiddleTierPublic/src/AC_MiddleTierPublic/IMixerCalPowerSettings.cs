/*
 * One step's attenuator and source power. Each source power is bounded by read-only min and max
 * values, with a separate range above the Condor break point, and an event carries the changed
 * setting type.
 */
namespace AC_MiddleTierPublic
{
    using System;
    using CenterSpace.NMath.Core;

    public interface IMixerCalPowerSettings
    {
        event EventHandler<OneParamEventArg<MTEnum.MixerCalPowerSettingType>> UpdateMixerCalPowerSettingEvent;

        int Attenuator { get; set; }
        float SourcePower { get; set; }
        float MaxSourcePower { get; }
        float MinSourcePower { get; }

        float SourcePowerAboveCondorBreakPoint { get; set;}
        float MaxSourcePowerAboveCondorBreakPoint { get;}
        float MinSourcePowerAboveCondorBreakPoint { get; }
    }

}
