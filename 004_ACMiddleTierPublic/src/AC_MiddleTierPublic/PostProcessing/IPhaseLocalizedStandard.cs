/*
 * Common phase-localized standard data: a read-only type, settable magnitude and length, a
 * read-only length in seconds and a loss model.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedStandard
    {
        MTEnum.PhaseLocalizedMeasurementType Type { get; }
        double Magnitude { get; set; }
        double Length { get; set; }
        double LenghthInSec { get; }
        IReflectLossModel LossModel { get; }
    }
}
