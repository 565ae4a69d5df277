using System;

namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// Segmented sweep giving both the frequency-based and the index-based view.
    /// </summary>
    public interface ILinearSegmentedSweep:ISweep
    {
        /// <summary>
        /// parameters to limit the list of the segement shown to the user; all segemnts are calculated regardless, but turned off. 
        /// </summary>
        IFreqBasedSegmentedSweep FreqBased { get; }//Index based or phase delay based no point inputing bogus frequencies where
        //they arn't being used, particuliarly since the index based data still uses a stop freq to calculate which intensitites/data
        //is to be grabbed.
        IIndexBasedSegmentedSweep IndexBased { get; }//frequency based or phase delay based.
        bool DisplayIFBWSelection { get; set; }//shows the IFBW element in the segment list.
        bool DisplayPowerSelection { get; set; }//shows the power element in the segment list.
        bool DisplayAveragingSelection { get; set; }//shows the Averaging Factor element in the segment list.
        /// <summary>
        /// Reports the mode chosen by the frequency-based and index-based parts; read only.
        /// </summary>
        MTEnum.SegSweepType ActiveSegmentedSweepType { get; }// "Frequency" or "Index" --for the "Choosen mode" --read only.
        int NumSegments { get; }
        int TotalDisplayPoints { get;  }
        event EventHandler<ThreeParamEventArgs<bool>> DisplayIFBWSelectionChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DisplayAveragionSelectionChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DisplayPowerSelectionChangeEvent;
        /// <summary>
        /// Removes every segment from the sweep.
        /// </summary>
        void ClearAllSegments();
    }
}
