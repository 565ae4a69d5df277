/*
 * Declares a match standard that holds one load model and an electrical line delta. The delta's
 * change event passes the new double, and the clone is returned through an out parameter.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMSSSTMatchModel
    {
        event EventHandler<OneParamEventArg<double>> ElectricalLineDeltaChangedEvent;
        AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel Match { get; set; }
        void CreateMemberwiseClone(out AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTMatchModel matchModel);
        double ElectricalLineDelta { get; set; }
    }
}
