/*
 * Declares a match model with a settable collection of loads and an electrical line delta whose
 * change event passes the new double. Its clone is returned through an out parameter.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLMatchModel
    {
        event EventHandler<OneParamEventArg<double>> ElectricalLineDeltaChangedEvent;
        ILoadModelCollection Matches { get; set; }
        void CreateMemberwiseClone(out IMTRLMatchModel matchModel);
        double ElectricalLineDelta { get; set; }
    }
}
