/*
 * Top-level optical measurement switch: an on flag with a change event and a read-only check of
 * whether it can be toggled. It also gives the optical cal type, original and optical coefficient
 * collections, and an amplitude definition with its own event.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IOpticalMeasurements
    {
        event EventHandler<ThreeParamEventArgs<bool>> IsOnChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.OOAmplitudeDefinition>> OOAmplitudeDefinitionChangeEvent;
        bool IsOn { get; set; }
        bool CanTurnOpticalOnOff { get; }
        MTEnum.OpticalCalType OpticalType { get; }
        IRFCalCoefficientCollection OriginalCoefCol { get; }
        IRFCalCoefficientCollection OpticalCoeffCol { get; }
        MTEnum.OOAmplitudeDefinition OOAmplitudeDefinition { get; set; }
        bool IsOpticalPowerMeasurementOn();
        bool IsUserDefinedParamValidForOpticalPowerMeas(IResponse response);
    }
}
