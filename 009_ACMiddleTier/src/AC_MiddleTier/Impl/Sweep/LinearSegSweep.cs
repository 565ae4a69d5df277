/*
 * Wraps the channel's two segmented sweep tables, one frequency based and one index based, both
 * built in the constructor from the same min, max and action class and kept side by side. The
 * sweepType field, set by the application, picks the table that Active, Start, Stop, the segment
 * counts and the generated lists read from. GetTable lets callers name a table directly. Preset
 * and default calls act on both tables at once, and the three display selection flags raise their
 * change events on every set. Custom serialization saves both tables, the sweep type and the
 * flags, but not the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// The channel's linear segmented sweep: it holds the frequency based segment table (used for
    /// linear segmented and discrete sweeps) and the index based one, and hands the calls on to
    /// the one that the sweep type chooses.
    /// </summary>
    [Serializable()]
    internal class LinearSegSweep : ILinearSegmentedSweep, ISerializable
    {
        private readonly ChannelEnum chanNum;
        private readonly FrequencyBaseSegmentedSweep freqBased;
        private readonly IndexBaseSegmentedSweep indexBased;
        /// <summary>
        /// Defaults to LinearSegmented, so the frequency based table is active until the index
        /// based type is set.
        /// </summary>
        private SweepTypeEnum sweepType = SweepTypeEnum.LinearSegmented;
        private bool displayIFBWSelection;
        private bool displayPowerSelection;
        private bool displayAveragingSelection;

        /// <summary>
        /// Event fields are not serialized, so an object restored from a save starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> DisplayIFBWSelectionChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> DisplayAveragionSelectionChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> DisplayPowerSelectionChangeEvent;

        public LinearSegSweep(ChannelEnum chanNum, double min, double max, IIActionClass actionClass, IIApplicationAccessPoint appObj)
        {
            this.chanNum = chanNum;
            freqBased = new FrequencyBaseSegmentedSweep(chanNum, min, max, appObj);
            indexBased = new IndexBaseSegmentedSweep(chanNum, min, max, appObj);
            freqBased.ActionClass = actionClass;
            indexBased.ActionClass = actionClass;
        }

        #region serialization
        /// <summary>
        /// Reads the entries GetObjectData writes, by the same names; a missing entry throws here
        /// and is not logged.
        /// </summary>
        protected LinearSegSweep(SerializationInfo info, StreamingContext context)
        {
            chanNum = (ChannelEnum)info.GetValue("ChanNum", typeof(ChannelEnum));
            freqBased = (FrequencyBaseSegmentedSweep)info.GetValue("FreqBased", typeof(FrequencyBaseSegmentedSweep));
            indexBased = (IndexBaseSegmentedSweep)info.GetValue("IndexBased", typeof(IndexBaseSegmentedSweep));
            sweepType = (SweepTypeEnum)info.GetValue("SweepType", typeof(SweepTypeEnum));
            displayIFBWSelection = info.GetBoolean("DisplayIFBWSelection");
            displayPowerSelection = info.GetBoolean("DisplayPowerSelection");
            displayAveragingSelection = info.GetBoolean("DisplayAveragingSelection");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ChanNum", chanNum);
            info.AddValue("FreqBased", freqBased);
            info.AddValue("IndexBased", indexBased);
            info.AddValue("SweepType", sweepType);
            info.AddValue("DisplayIFBWSelection", displayIFBWSelection);
            info.AddValue("DisplayPowerSelection", displayPowerSelection);
            info.AddValue("DisplayAveragingSelection", displayAveragingSelection);
        }
        #endregion

        #region ILinearSegmentedSweep
        public IFreqBasedSegmentedSweep FreqBased { get { return freqBased; } }
        public IIndexBasedSegmentedSweep IndexBased { get { return indexBased; } }

        /// <summary>Set by the application when it switches to a segmented sweep type.</summary>
        public SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set { sweepType = value; }
        }

        public SegSweepType ActiveSegmentedSweepType
        {
            // Only LinearSegmentSweepIndexBased selects the index based table; every other type
            // falls to the frequency based one.
            get { return sweepType == SweepTypeEnum.LinearSegmentSweepIndexBased ? SegSweepType.IndexBase : SegSweepType.FrequencyBase; }
        }

        private SegmentedSweepBase Active
        {
            get { return ActiveSegmentedSweepType == SegSweepType.IndexBase ? (SegmentedSweepBase)indexBased : freqBased; }
        }

        public double Start
        {
            // For the index based table, Start and Stop are displayed positions in the list,
            // returned as double, not frequencies.
            get { return ActiveSegmentedSweepType == SegSweepType.IndexBase ? indexBased.DisplayStartIndex : freqBased.DisplayStartFreq; }
        }

        public double Stop
        {
            get { return ActiveSegmentedSweepType == SegSweepType.IndexBase ? indexBased.DisplayStopIndex : freqBased.DisplayStopFreq; }
        }

        public bool DisplayIFBWSelection
        {
            get { return displayIFBWSelection; }
            set
            {
                // Each set raises its event, even when the value does not change.
                displayIFBWSelection = value;
                if (DisplayIFBWSelectionChangeEvent != null)
                    DisplayIFBWSelectionChangeEvent(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        public bool DisplayPowerSelection
        {
            get { return displayPowerSelection; }
            set
            {
                displayPowerSelection = value;
                if (DisplayPowerSelectionChangeEvent != null)
                    DisplayPowerSelectionChangeEvent(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        public bool DisplayAveragingSelection
        {
            get { return displayAveragingSelection; }
            set
            {
                displayAveragingSelection = value;
                if (DisplayAveragionSelectionChangeEvent != null)
                    DisplayAveragionSelectionChangeEvent(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        /// <summary>
        /// Both counts follow whichever table is active when they are read.
        /// </summary>
        public int NumSegments { get { return Active.NumSegments; } }
        public int TotalDisplayPoints { get { return Active.TotalDisplayPoints; } }

        public void ClearAllSegments()
        {
            Active.ClearAllSegments();
        }
        #endregion

        #region lists of the active table
        internal List<double> FreqList { get { return Active.FreqList; } }
        internal List<int> FreqIndex { get { return Active.FreqIndex; } }

        internal void GenerateSegFreqList()
        {
            Active.GenerateSegFreqList();
        }

        internal void GenerateSegFreqList(SegSweepType type)
        {
            // Unlike the overload above, this regenerates the named table whether or not it is
            // active.
            GetTable(type).GenerateSegFreqList();
        }

        /// <summary>A discrete list is a frequency based table of one discrete segment.</summary>
        internal void GenerateDiscreteFreqList(List<double> newList)
        {
            // Always goes to the frequency based table, whatever sweep type is active.
            freqBased.SetDiscreteFreqList(newList);
        }

        /// <summary>
        /// Takes the lists another channel generated for the same segments, so that the table
        /// need not generate them again.
        /// </summary>
        internal void SetListOnBootup(SegSweepType type, List<int> freqIndex, List<int> fullFreqIndex, List<double> freqList)
        {
            GetTable(type).SetListOnBootup(freqIndex, fullFreqIndex, freqList);
        }

        private SegmentedSweepBase GetTable(SegSweepType type)
        {
            // Both IndexBase and IndexBased name the index based table; any other value gives the
            // frequency based one.
            return (type == SegSweepType.IndexBase || type == SegSweepType.IndexBased) ? (SegmentedSweepBase)indexBased : freqBased;
        }
        #endregion

        #region preset
        internal void ClearAllSegmentsForPreset()
        {
            // Clears both tables, not only the active one.
            freqBased.ClearAllSegments();
            indexBased.ClearAllSegments();
        }

        internal void SetToDefault()
        {
            // Returns to the frequency based type and raises the three selection events with
            // false.
            sweepType = SweepTypeEnum.LinearSegmented;
            DisplayIFBWSelection = false;
            DisplayPowerSelection = false;
            DisplayAveragingSelection = false;
            // Both tables turn on all their defined segments and are flagged to widen their range
            // and rebuild their lists, and then both are regenerated at once.
            freqBased.TurnOnAllDefineSegments();
            indexBased.TurnOnAllDefineSegments();
            freqBased.NeedToSetRangeToMax = true;
            indexBased.NeedToSetRangeToMax = true;
            freqBased.NeedToGenerateFreqList = true;
            indexBased.NeedToGenerateFreqList = true;
            freqBased.GenerateSegFreqList();
            indexBased.GenerateSegFreqList();
        }
        #endregion

        /// <summary>
        /// A switch to the broadband (220/330 GHz) receivers changes the power limits: each
        /// segment's port powers are coerced into them, as the channel's port powers are.
        /// </summary>
        internal void UpdatePortPowerWhenSwitchingToHB3()
        {
            // Both tables are updated, whichever one is active.
            foreach (SegmentedSweepBase table in new SegmentedSweepBase[] { freqBased, indexBased })
            {
                // Null when the channel components or the linear sweep are missing; the segments
                // then keep their own limits and are only revalidated.
                PortPowerCollection channelPowers = table.ChannelComponents != null && table.ChannelComponents.LinearFrequencySweep != null
                    ? table.ChannelComponents.LinearFrequencySweep.PortPowerCollection as PortPowerCollection : null;
                foreach (IFrequencySweepSegment seg in table.Segments)
                {
                    // the channel's limits, as they stand after the switch
                    if (channelPowers != null)
                        ((FrequencySweepSegment)seg).SetSegPortPowerValidatorSpec(channelPowers.PowerValidator.ValidationSpec.Min, channelPowers.PowerValidator.ValidationSpec.Max);
                    // Revalidation runs after the new limits are set, so each port power is
                    // checked against them.
                    foreach (ISegPortPower power in ((FrequencySweepSegment)seg).PowerCollections)
                        ((SegPortPower)power).RevalidateSourcePower();
                }
            }
        }
    }
}
