/*
 * Gate loss settings: a loss and a reference frequency, both double and settable, each with a
 * typed change event.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGateLossSetup
    {
        event EventHandler<ThreeParamEventArgs<double>> LossChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> RefFrequencyChangedEvent;

        double Loss { get; set; }
        double RefFrequency { get; set; }
    }
}
