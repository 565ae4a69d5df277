/*
 * Declares two events: one carries a float with a display info type, and the other carries a
 * double in display info args.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ILinearPowerCalControl
    {
        event System.EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> LPCCalMaxErrEvent;
        event EventHandler<DisplayInfoOneParamEventArgs<double>> LPCUnsettledMeasurementFoundEvent;
    }
}
