/*
 * One numbered banded marker search range, bounded by settable start and stop positions.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IBandedMarkerSearchRange
    {
        MTEnum.BandedSearchRangeEnum RangeNum { get; }

        event EventHandler<ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>> SearchRangeChangeEvent;

        double StartPosition { get; set; }

        double StopPosition { get; set; }
    }
}
