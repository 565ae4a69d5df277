/*
 * Reflect standard for phase-localized extraction. It adds delays to the central fixture keyed by
 * uint, port, control-type and standard choices, and two reflect selection settings.
 * Reflect2Params exposes a second standard's parameters.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedReflectMeasurement : IPhaseLocalizedStandard
    {
        IDictionary<UInt32, double> DelayToCentralFixture { get; }     
        MTEnum.ReflectPortToUse ReflectPortToUse { get; set; }
        MTEnum.PhaseLocalizedReflectCtrlType ReflectCtrlType { get; set; }
        MTEnum.PhaseLocalizedReflectStandard ReflectStandard { get; set; }
        INtwkExtractionReflectInfo ReflectSelectionSettings { get; }
        INtwkExtractionReflectInfo Reflect2SelectionSettings { get; }
        IPhaseLocalizedStandard Reflect2Params { get; }
    }
}
