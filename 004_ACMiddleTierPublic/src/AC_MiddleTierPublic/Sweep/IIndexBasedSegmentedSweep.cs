using System;

namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// Segmented sweep whose range is given by point index rather than frequency.
    /// </summary>
    public interface IIndexBasedSegmentedSweep:ISegmentedSweep
    {
        int StartIndex { get; set; }
        int StopIndex { get; set; }
        int DisplayStartIndex { get; } //VNA can adjust the start stop depending on if you are in freq
        int DisplayStopIndex { get; }  //or power sweep mod or the displayType.
        /// <summary>
        /// Indexes bounding the active segments, which can lie inside StartIndex and StopIndex.
        /// </summary>
        int StartIndexOfFirstActiveSeg { get; }
        int StopIndexOfLastActiveSeg { get; }
        event EventHandler<ThreeParamEventArgs<int>> StartIndexChangedEvent;
        event EventHandler<ThreeParamEventArgs<int>> StopIndexChangedEvent;
        
    }
}
