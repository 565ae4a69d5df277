/*
 * Differential AM/PM contract with a settable smoothing aperture percentage, a read-only point
 * count, on state and display bounds, and typed change events.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IDifferentialAmPm
    {
        event EventHandler<ThreeParamEventArgs<float>> DifferentialAmPmSmoothingAperturePercentageEvent;
        event EventHandler<ThreeParamEventArgs<int>> DifferentialAmPmPointsChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DifferentialAmPmIsOnChangedEvent;

        float SmoothingAperturePercentage { get; set; }
        int DifferentialAmPmPoints { get; }
        bool IsOn { get; }
        int DisplayStart { get; }
        int DisplayStop { get; }

        /// <summary>
        /// Returns nothing, so any output reaches the caller only through inOutBuf, within the
        /// start and stop indices.
        /// </summary>
        void PerformDiffAmPm(List<FloatComplex> inOutBuf, int start, int stop);

    }
}
