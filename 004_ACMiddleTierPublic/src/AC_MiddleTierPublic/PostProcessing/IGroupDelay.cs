/*
 * Declares group delay results: a settable smoothing aperture percentage, a read-only point count,
 * on state, display start and stop, and a FloatComplex buffer, with events for aperture, point
 * count and on-state changes.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGroupDelay
    {
        event EventHandler<ThreeParamEventArgs<float>> SmoothingAperturePercentageEvent;
        event EventHandler<ThreeParamEventArgs<int>> GroupDelayPointsChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> GroupDelayIsOnChangedEvent;

        float SmoothingAperturePercentage { get; set; }
        int GroupDelayPoints { get; }
        bool IsOn { get; }
        int DisplayStart { get; }
        int DisplayStop { get; }
        List<FloatComplex> GroupDelayBuffer { get; }
    }
}
