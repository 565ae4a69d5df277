/*
 * A waveguide given by a settable cutoff frequency and dielectric, each with its own matching
 * event.
 */
using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IWaveguideModel
    {
        double CutOffFrequency { get; set; }
        double Dielectric { get; set; }
        event EventHandler CutOffFrequencyEvent;
        event EventHandler DielectricEvent;
    }
}
