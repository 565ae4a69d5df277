/*
 * Holds a marker search range as start and stop positions, their data point values and an apply
 * flag. Events are raised when the apply flag or the range changes and on a mouse down.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IMarkerSearchRange
    {
        event EventHandler<ThreeParamEventArgs<bool>> ApplySearchRangeChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>> SearchRangeChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.MarkerSearchRangeEnum>> MouseDownEvent;

        bool ApplySearchRange { get; set; }
        double StartPosition { get; set;}
        double StopPosition { get; set;}
        float StartDataPointValue { get; set; }
        float StopDataPointValue { get; set; }
        /// <summary>
        /// Takes which range end is involved, which is the same argument type that MouseDownEvent
        /// carries.
        /// </summary>
        void OnMouseDown(MTEnum.MarkerSearchRangeEnum msRange);
    }
}
