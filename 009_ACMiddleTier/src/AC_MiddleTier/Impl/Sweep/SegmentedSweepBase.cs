/*
 * Keeps an ordered table of sweep segments and derives three lists from it: the frequency list,
 * the full index and the display index. Subclass hooks compute each segment's part of those lists.
 * Every table edit (add, delete, clear) goes through Renumber, which renumbers and recounts the
 * segments, rebuilds the lists and hands the action class a broad set of flags. Rebuilds happen
 * only while NeedToGenerateFreqList is set, which changes and deserialization turn on. Only the
 * configuration is serialized; the lists are rebuilt from the segments. The channel components are
 * not serialized and must be assigned before anything reads SysCtrl, MaxPortCount or
 * MaxPointsAllow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// The segment table of a segmented sweep: the segments in order, the frequency list they make
    /// together, the full index of that list (every point, ended by -1) and the display index (the
    /// points of the segments that are on, inside the display range). A subclass sets how segments
    /// are added, how a segment's points are computed and how the range and the table file look.
    /// </summary>
    [Serializable()]
    internal abstract class SegmentedSweepBase : ISegmentedSweep, ISerializable
    {
        protected const string SegmentTableRoot = "SegmentTable";

        protected ChannelEnum chanNum;
        protected double startFreq;
        protected double stopFreq;
        protected List<double> freqList = new List<double>();
        protected List<int> freqIndex = new List<int>();
        protected List<int> fullFreqIndex = new List<int>();
        /// <summary>
        /// The count of points in segments that are on, without the -1 end mark;
        /// GenerateSegFreqList, GenerateDiscreteSegFreqList and SetListOnBootup set it.
        /// </summary>
        protected int totalActiveNumPoints;
        private List<IFrequencySweepSegment> segments = new List<IFrequencySweepSegment>();
        /// <summary>
        /// The sum of NonCwNumPoints over all segments, on or off; Renumber and GenerateSegFreqList
        /// recount it, and AdjustTotalPoints shifts it by a difference.
        /// </summary>
        private int totalNumPoints;
        private int totalDisplayPoints;
        private bool isDiscrete;
        private bool isHarmonicSweep;
        /// <summary>
        /// Set by the constructor from the caller's bounds and restored on deserialization; nothing
        /// else changes them.
        /// </summary>
        private readonly double minFreq;
        private readonly double maxFreq;
        [NonSerialized]
        private IIApplicationAccessPoint channelComponents;

        public event EventHandler<ThreeParamEventArgs<int>> TotalNumPointEvent;
        public event EventHandler<ThreeParamEventArgs<int>> TotalDisplayPointEvent;
        public event EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>> SegmentUpdatedEvent;
        public event EventHandler UpdateAllListEvent;
        public event EventHandler UpdateRangeEvent;
        public event EventHandler<ThreeParamEventArgs<bool>> IsDiscreteChangedEvent;

        /// <summary>
        /// CreateInitialSeg is an abstract call made from the base constructor, so the subclass
        /// override runs before the subclass constructor body. The fields set above are already
        /// available to it.
        /// </summary>
        protected SegmentedSweepBase(ChannelEnum chanNum, double min, double max, IIApplicationAccessPoint accessPt)
        {
            this.chanNum = chanNum;
            this.minFreq = min;
            this.maxFreq = max;
            this.channelComponents = accessPt;
            CreateInitialSeg(min, max, accessPt);
        }

        /// <summary>
        /// The list fields start empty from their initializers. isHarmonicSweep and the display
        /// point count are not stored, so they come back as false and 0. Setting
        /// NeedToGenerateFreqList makes the first GenerateSegFreqList rebuild the lists from the
        /// restored segments.
        /// </summary>
        protected SegmentedSweepBase(SerializationInfo info, StreamingContext context)
        {
            chanNum = (ChannelEnum)info.GetValue("ChanNum", typeof(ChannelEnum));
            minFreq = info.GetDouble("MinFreq");
            maxFreq = info.GetDouble("MaxFreq");
            startFreq = info.GetDouble("StartFreq");
            stopFreq = info.GetDouble("StopFreq");
            totalNumPoints = info.GetInt32("TotalNumPoints");
            isDiscrete = info.GetBoolean("IsDiscrete");
            // the list itself: its elements are filled in after this constructor (a copy held nulls)
            segments = (List<IFrequencySweepSegment>)info.GetValue("Segments", typeof(List<IFrequencySweepSegment>));
            NeedToGenerateFreqList = true;
        }

        /// <summary>
        /// The keys must match the ones read by the deserialization constructor. The lists
        /// themselves are not written, because they are rebuilt from the segments.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ChanNum", chanNum);
            info.AddValue("MinFreq", minFreq);
            info.AddValue("MaxFreq", maxFreq);
            info.AddValue("StartFreq", startFreq);
            info.AddValue("StopFreq", stopFreq);
            info.AddValue("TotalNumPoints", totalNumPoints);
            info.AddValue("IsDiscrete", isDiscrete);
            info.AddValue("Segments", segments);
        }

        #region Subclass hooks
        public abstract SegSweepType SegmentedSweepType { get; }
        /// <summary>
        /// Both hooks fill segment through ref and return false when they add nothing. AddSegmentAt
        /// appends only on true, and it throws when the in-between hook returns false.
        /// </summary>
        protected abstract bool AddSegmentAtEnd(ref FrequencySweepSegment segment, int segNum, int assignNumPoints);
        protected abstract bool AddInBetweenSeg(ref FrequencySweepSegment segment, int segNum, int assignNumPoints);
        /// <summary>
        /// Called after ComputeNewStartStop, so it works against the range just computed.
        /// </summary>
        protected abstract void RemoveUnneededItemFromFreqIndex();
        protected abstract void CreateInitialSeg(double min, double max, IIApplicationAccessPoint accessPt);
        /// <summary>
        /// GenerateSegFreqList calls this once per segment, in order. freqStartPt is the segment's
        /// first position in the full list, and startPt is its first position in the display index.
        /// </summary>
        internal abstract void CalcIndividualSegIndex(List<int> index, List<int> displayIndex, int freqStartPt, int startPt, IFrequencySweepSegment seg);
        internal abstract void CalcIndividualSegFreq(List<double> list, int startPt, IFrequencySweepSegment seg);
        /// <summary>
        /// Sets startFreq and stopFreq from the new lists; GenerateSegFreqList compares them with
        /// the old values to decide on UpdateRangeEvent.
        /// </summary>
        internal abstract void ComputeNewStartStop();
        protected abstract void GenerateHeader(XmlTextWriter w);
        internal abstract bool ReadXMLFile(XmlTextReader r, IISegSweepSetup setup, ref SegSweepType displayType);
        protected abstract void FinalizeRecallTable(IISegSweepSetup segSetup);
        public abstract void SetRangeToMax();
        internal abstract bool CheckIFAllowDueToCal();
        internal abstract bool CheckIfChannelInSameTypeSweepType();
        internal abstract void SetDiscreteFreqList(List<double> newList);
        public abstract bool CheckIfSweepIsValid(double msStart, double msStop);
        protected abstract bool IsAppropriateType();
        #endregion

        #region Channel access
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return channelComponents; }
            set { channelComponents = value; }
        }
        /// <summary>
        /// Throws a NullReferenceException while channelComponents is null, as it is after
        /// deserialization until ChannelComponents is assigned.
        /// </summary>
        internal ISystemControl SysCtrl
        {
            get { return channelComponents.SysControl; }
        }
        internal IRFCalibrator Calibrator
        {
            get { return channelComponents.TrCalibrator; }
        }
        [NonSerialized]
        private IIActionClass actionClass;
        /// <summary>The action class the factory hands in; else the channel's active one.</summary>
        internal IIActionClass ActionClass
        {
            // Each ?. step gives null when there is no collection instance or no entry for this
            // channel, so callers must check for null, as InformClientOfChange does.
            get { return actionClass ?? ActionsCollection.Instance?[chanNum]?.ActiveAppActionObj; }
            set { actionClass = value; }
        }
        internal int MaxPortCount
        {
            get { return SysCtrl.Configuration.MaxPortsAvailableWithExtTestSetIntVal; }
        }
        internal int MaxPointsAllow
        {
            // The channel's point limit; AddSegmentAt measures the room for a new segment against
            // it.
            get { return ((Channel)SysCtrl.ChannelCollection[chanNum]).MaxPointsAllow; }
        }
        #endregion

        #region Lists
        public double MinFreq { get { return minFreq; } }
        public double MaxFreq { get { return maxFreq; } }
        public List<double> FreqList { get { return freqList; } }
        public List<int> FreqIndex { get { return freqIndex; } }
        public List<int> FullFreqIndex { get { return fullFreqIndex; } }
        /// <summary>Set when a segment changed, so the next GenerateSegFreqList rebuilds the lists.</summary>
        internal bool NeedToGenerateFreqList { get; set; }
        /// <summary>Set when the full span grew, so the next range check widens the range to all of it.</summary>
        internal bool NeedToSetRangeToMax { get; set; }

        /// <summary>
        /// This is the live list: adding or removing through it skips Renumber, the relinking and
        /// the list rebuild.
        /// </summary>
        public List<IFrequencySweepSegment> Segments { get { return segments; } }

        public IFrequencySweepSegment this[object key]
        {
            // The key is zero-based here, while the segment numbers in the Add and Delete methods
            // are one-based. A key out of range throws ArgumentOutOfRangeException.
            get { return segments[Convert.ToInt32(key)]; }
        }

        public int NumSegments { get { return segments.Count; } }

        public int TotalNumPoints
        {
            get { return totalNumPoints; }
            set
            {
                totalNumPoints = value;
                if (TotalNumPointEvent != null)
                    TotalNumPointEvent(this, new ThreeParamEventArgs<int>(value));
            }
        }

        /// <summary>The points of the segments that are on.</summary>
        public int TotalActiveSegNumPoints
        {
            get
            {
                int pts = 0;
                foreach (IFrequencySweepSegment seg in segments)
                {
                    // A CW segment counts as one displayed point whatever its NumPoints. Example:
                    // an on segment of 11 points, an on CW segment of 5 and an off segment of 21
                    // give 12.
                    if (seg.IsOn)
                        pts += seg.CwMode ? 1 : seg.NumPoints;
                }
                return pts;
            }
        }

        /// <summary>The displayed points: the display index without its -1 end mark.</summary>
        public int TotalDisplayPoints
        {
            get { return totalDisplayPoints; }
            set
            {
                totalDisplayPoints = value;
                if (TotalDisplayPointEvent != null)
                    TotalDisplayPointEvent(this, new ThreeParamEventArgs<int>(value));
            }
        }

        public bool IsDiscrete { get { return isDiscrete; } }

        public virtual bool IsHarmonicSweep { get { return isHarmonicSweep; } }

        public IEnumerator<IFrequencySweepSegment> GetEnumerator()
        {
            return segments.GetEnumerator();
        }

        internal int GetFirstActiveSeg()
        {
            int index = segments.FindIndex(s => s.IsOn);
            // With no segment on, this falls back to the first segment and GetLastActiveSeg falls
            // back to the last, so together they span the whole table.
            return index < 0 ? 0 : index;
        }

        internal int GetLastActiveSeg()
        {
            int index = segments.FindLastIndex(s => s.IsOn);
            return index < 0 ? segments.Count - 1 : index;
        }

        internal int NumActiveSegments()
        {
            return segments.FindAll(s => s.IsOn).Count;
        }

        /// <summary>
        /// Rebuilds the frequency list from the segments in order, the full index of every point
        /// and the display index of the points of active segments, each ended by -1; then fits the
        /// range to the new list (a range or a display point count that moved raises UpdateRangeEvent:
        /// the index-based range is the display points') and keeps only the display points inside it.
        /// </summary>
        internal void GenerateSegFreqList()
        {
            // Returns at once while the flag is clear, so repeated calls cost nothing and lists
            // set by SetListOnBootup or GenerateDiscreteSegFreqList survive.
            if (!NeedToGenerateFreqList)
                return;
            // The flag is cleared before any event is raised below, so an event handler that calls
            // back in returns at once.
            NeedToGenerateFreqList = false;

            int total = 0;
            foreach (IFrequencySweepSegment seg in segments)
                total += ((FrequencySweepSegment)seg).NonCwNumPoints;
            totalNumPoints = total;

            // The lists are pre-sized with zeros so the hooks can write by position. The full
            // index gets one extra slot and the display index one slot more than the active point
            // count, for the -1 end marks.
            List<double> newFreqList = new List<double>(new double[total]);
            List<int> index = new List<int>(new int[total + 1]);
            List<int> displayIndex = new List<int>(new int[TotalActiveSegNumPoints + 1]);
            int freqStart = 0, displayStart = 0;
            // Assigned before the hooks run, so a hook that reads FreqList sees the list being
            // filled.
            freqList = newFreqList;
            foreach (IFrequencySweepSegment seg in segments)
            {
                CalcIndividualSegFreq(newFreqList, freqStart, seg);
                CalcIndividualSegIndex(index, displayIndex, freqStart, displayStart, seg);
                // Example, non-CW segments: on 3 points, off 5, on 4. The full-list starts are 0,
                // 3 and 8 and the display starts are 0, 3 and 3, ending at 12 and 7. The off
                // segment takes frequency positions but no display positions.
                freqStart += ((FrequencySweepSegment)seg).NonCwNumPoints;
                if (seg.IsOn)
                    displayStart += seg.CwMode ? 1 : seg.NumPoints;
            }
            index[total] = -1;
            displayIndex[displayIndex.Count - 1] = -1;
            fullFreqIndex = index;
            freqIndex = displayIndex;
            totalActiveNumPoints = displayStart;

            // The old range and count are captured before ComputeNewStartStop changes them, so the
            // range event fires only when something moved.
            double oldStart = startFreq, oldStop = stopFreq;
            int oldShown = totalDisplayPoints;
            ComputeNewStartStop();
            RemoveUnneededItemFromFreqIndex();
            // UpdateAllListEvent is raised before the two setters below raise their count events.
            if (UpdateAllListEvent != null)
                UpdateAllListEvent(this, EventArgs.Empty);
            TotalNumPoints = totalNumPoints;
            // Math.Max keeps the count at 0 if the display index is left empty.
            TotalDisplayPoints = Math.Max(0, freqIndex.Count - 1);
            if ((startFreq != oldStart || stopFreq != oldStop || totalDisplayPoints != oldShown) && UpdateRangeEvent != null)
                UpdateRangeEvent(this, EventArgs.Empty);
        }

        /// <summary>A discrete list: every point is shown; newList ends with an unused end entry.</summary>
        internal void GenerateDiscreteSegFreqList(List<double> newList)
        {
            // Example: a newList of 5 entries gives 4 frequencies, full index 0,1,2,3,-1 and an
            // identical display index. An empty newList makes count -1, and GetRange throws
            // ArgumentOutOfRangeException.
            int count = newList.Count - 1;
            freqList = newList.GetRange(0, count);
            fullFreqIndex = new List<int>(count + 1);
            for (int i = 0; i < count; i++)
                fullFreqIndex.Add(i);
            fullFreqIndex.Add(-1);
            freqIndex = new List<int>(fullFreqIndex);
            totalActiveNumPoints = count;
            NeedToGenerateFreqList = false;
            TotalDisplayPoints = count;
        }
        #endregion

        #region Changes
        /// <summary>Has the action class act on a change and tells listeners which segment changed.</summary>
        internal void InformClientOfChange(IFrequencySweepSegment seg, bool informDSP, ActionBitField.Flag actionFlag, bool updateAll)
        {
            // A null seg means a table-wide change: it neither marks the lists for a rebuild nor
            // raises SegmentUpdatedEvent.
            if (seg != null)
                NeedToGenerateFreqList = true;
            // Passing informDSP false leaves the action class alone and only notifies listeners.
            if (informDSP && ChannelComponents != null && ActionClass != null)
            {
                ActionClass.ActionFlag.SetOn(actionFlag);
                ActionClass.SettingChanges();
            }
            if (seg != null && SegmentUpdatedEvent != null)
                SegmentUpdatedEvent(this, new ThreeParamEventArgs<IFrequencySweepSegment>(seg));
            if (updateAll && UpdateAllListEvent != null)
                UpdateAllListEvent(this, EventArgs.Empty);
        }

        /// <summary>A change of the display range: new index to the DSP and a new sweep.</summary>
        internal void SetRangeChangeAction()
        {
            // Forces a rebuild even if nothing marked one. The flags then carry the index and a
            // sweep restart but not the frequency list. UpdateRangeEvent is raised here on every
            // call, in addition to any raised inside GenerateSegFreqList.
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
            InformClientOfChange(null, true, ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount, false);
            if (UpdateRangeEvent != null)
                UpdateRangeEvent(this, EventArgs.Empty);
        }

        /// <summary>A segment's point count changed by diffPoint.</summary>
        internal void AdjustTotalPoints(int diffPoint)
        {
            // Example: a total of 20 and a diffPoint of -3 give 17 and raise TotalNumPointEvent;
            // the lists follow on the next rebuild.
            TotalNumPoints = totalNumPoints + diffPoint;
            NeedToGenerateFreqList = true;
        }

        /// <summary>Refuses a change that the channel's calibration does not allow.</summary>
        internal void CheckIfAllowWithCalAndThrowException()
        {
            // DeleteSegmentAt and AddSegmentAt call this before they touch the table, so a refused
            // change leaves everything as it was.
            if (!CheckIFAllowDueToCal())
                throw new VNAArgumentException(ExceptionEnum.InputArguement, "Not allowed with the present calibration.", "Calibration.");
        }

        internal void SetIsDiscreteMode(bool mode)
        {
            isDiscrete = mode;
            if (IsDiscreteChangedEvent != null)
                IsDiscreteChangedEvent(this, new ThreeParamEventArgs<bool>(mode));
        }

        /// <summary>The whole segment list lies inside a multiple-source band.</summary>
        internal bool CheckSweepAllowWithMS(double minFreq, double maxFreq)
        {
            // The parameters hide the fields of the same name. Only the first and last entries are
            // compared, and an empty list gives false.
            return freqList.Count > 0 && freqList[0] >= minFreq && freqList[freqList.Count - 1] <= maxFreq;
        }

        internal void SetHarmonicSweep()
        {
            // Nothing in this class turns the flag back off.
            isHarmonicSweep = true;
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
        }
        #endregion

        #region Segment table
        public void ClearAllSegments()
        {
            // The first segment always stays. An empty table makes segments[0] throw
            // ArgumentOutOfRangeException.
            while (segments.Count > 1)
                segments.RemoveAt(segments.Count - 1);
            ((FrequencySweepSegment)segments[0]).NextSegment = null;
            Renumber();
        }

        public void DeleteSegmentAt(uint segNum)
        {
            // segNum is one-based: 0 becomes -1 and is rejected, and the only remaining segment
            // cannot be deleted.
            int i = (int)segNum - 1;
            if (segments.Count <= 1 || i < 0 || i >= segments.Count)
                throw new VNAArgumentException(ExceptionEnum.InputArguement, "Segment does not exist or is the last one.", "Segment.");
            CheckIfAllowWithCalAndThrowException();
            FrequencySweepSegment seg = (FrequencySweepSegment)segments[i];
            // The neighbours are relinked before removal, so the previous/next chain skips the
            // deleted segment.
            if (seg.PrevSegment != null)
                seg.PrevSegment.NextSegment = seg.NextSegment;
            if (seg.NextSegment != null)
                seg.NextSegment.PrevSegment = seg.PrevSegment;
            segments.RemoveAt(i);
            Renumber();
        }

        public void DeleteSegment()
        {
            DeleteSegmentAt((uint)segments.Count);
        }

        public IFrequencySweepSegment AddSegment()
        {
            return AddSegmentAt((uint)segments.Count + 1);
        }

        /// <summary>Adds a segment at segNum (1 based); past the end it is appended.</summary>
        public IFrequencySweepSegment AddSegmentAt(uint segNum)
        {
            CheckIfAllowWithCalAndThrowException();
            FrequencySweepSegment segment = null;
            // A new segment gets two points, or fewer if the channel limit leaves less room.
            // Example: a limit of 1601 with 1600 used gives 1; with 1601 used it gives 0, and the
            // call throws.
            int pts = Math.Min(2, MaxPointsAllow - totalNumPoints);
            if (pts < 1)
                throw new VNAArgumentException(ExceptionEnum.InputArguement, "No points left for a new segment.", "Points.");
            int at = (int)segNum - 1;
            // Any number past the end appends; AddSegment passes Count+1. If AddSegmentAtEnd
            // returns false, nothing is added, Renumber still runs and null is returned.
            if (at >= segments.Count)
            {
                if (AddSegmentAtEnd(ref segment, segments.Count, pts))
                    segments.Add(segment);
            }
            else
            {
                // at < 1 rejects segNum 0 and 1, so a new segment can never become the first one.
                if (at < 1 || !AddInBetweenSeg(ref segment, at, pts))
                    throw new VNAArgumentException(ExceptionEnum.InputArguement, "No room between the segments.", "Segment.");
                segments.Insert(at, segment);
            }
            Renumber();
            return segment;
        }

        private void Renumber()
        {
            // Numbers every segment from 1 in list order, recounts the total, rebuilds the lists,
            // then sends the full set of flags and UpdateAllListEvent.
            int pts = 0;
            for (int i = 0; i < segments.Count; i++)
            {
                ((FrequencySweepSegment)segments[i]).SegmentNum = (uint)(i + 1);
                pts += ((FrequencySweepSegment)segments[i]).NonCwNumPoints;
            }
            TotalNumPoints = pts;
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
            InformClientOfChange(null, true, ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendSegSweepConfig | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList, true);
        }

        public void TurnOnAllDefineSegments()
        {
            foreach (IFrequencySweepSegment seg in segments)
                seg.IsOn = true;
        }

        public void TurnOffAllDefineSegmentsExceptFirst()
        {
            // Segment 1 is left as it is; with a single segment nothing changes.
            for (int i = 1; i < segments.Count; i++)
                segments[i].IsOn = false;
        }

        /// <summary>Writes the header (subclass) and one element per segment.</summary>
        public bool SaveSegmentTable(string pathName)
        {
            using (XmlTextWriter w = new XmlTextWriter(pathName, System.Text.Encoding.UTF8))
            {
                w.Formatting = Formatting.Indented;
                w.WriteStartDocument();
                // The WriteEndElement that follows closes the innermost element the header left
                // open, so the Segment elements are written one level above it.
                GenerateHeader(w);
                w.WriteEndElement();
                foreach (IFrequencySweepSegment seg in segments)
                {
                    w.WriteStartElement("Segment");
                    w.WriteAttributeString("On", seg.IsOn.ToString());
                    // Doubles use "R" with the invariant culture so they read back exactly in
                    // ReadSegmentedList whatever the locale. Booleans are written as True/False,
                    // which Convert.ToBoolean parses.
                    w.WriteAttributeString("Start", seg.StartFreq.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Stop", seg.StopFreq.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Points", seg.NumPoints.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("CwMode", seg.CwMode.ToString());
                    w.WriteAttributeString("CwFreq", seg.CwFreq.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("IFBW", seg.SegmentIFBW.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Averaging", seg.AveragingFactor.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            // Always true; a write failure comes out as an exception from the writer.
            return true;
        }

        /// <summary>Reads a table written by SaveSegmentTable and replaces the segments with it.</summary>
        public bool RecallSegmentTable(string pathName)
        {
            if (!File.Exists(pathName))
                throw new VNAArgumentException(ExceptionEnum.InputArguement, "File does not exist.", pathName);
            SegSweepSetup setup = new SegSweepSetup(SegmentedSweepType);
            setup.Segments = new List<IFrequencySweepSegment>();
            SegSweepType displayType = SegmentedSweepType;
            using (XmlTextReader r = new XmlTextReader(pathName))
            {
                // When the subclass reader returns false, the call returns false before
                // FinalizeRecallTable, and the segments stay as they were.
                if (!ReadXMLFile(r, setup, ref displayType))
                    return false;
            }
            FinalizeRecallTable(setup);
            return true;
        }

        /// <summary>Reads the Segment elements into setup's segment list, chained in order.</summary>
        protected void ReadSegmentedList(XmlTextReader r, IISegSweepSetup setup)
        {
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            FrequencySweepSegment prev = null;
            uint segmentNum = 1;
            int pts = 0;
            while (r.ReadToFollowing("Segment"))
            {
                // Segments are numbered from 1 in file order. A missing attribute comes back null,
                // which Convert turns into 0 or false.
                FrequencySweepSegment seg = new FrequencyBaseSweepSegment(this, segmentNum++,
                    Convert.ToDouble(r.GetAttribute("Start"), inv), Convert.ToDouble(r.GetAttribute("Stop"), inv),
                    Convert.ToInt32(r.GetAttribute("Points"), inv), MaxPortCount, SysCtrl.ValleNor, ChannelComponents);
                seg.CwMode = Convert.ToBoolean(r.GetAttribute("CwMode"));
                // CwFreq is read only for CW segments; the others keep the value the constructor
                // gave them.
                if (seg.CwMode)
                    seg.CwFreq = Convert.ToDouble(r.GetAttribute("CwFreq"), inv);
                seg.SegmentIFBW = Convert.ToDouble(r.GetAttribute("IFBW"), inv);
                seg.AveragingFactor = Convert.ToInt32(r.GetAttribute("Averaging"), inv);
                seg.IsOn = Convert.ToBoolean(r.GetAttribute("On"));
                seg.PrevSegment = prev;
                if (prev != null)
                    prev.NextSegment = seg;
                prev = seg;
                // Every segment's NumPoints is summed, whether the segment is on, off or CW.
                pts += seg.NumPoints;
                setup.Segments.Add(seg);
            }
            setup.TotalNumPoints = pts;
        }
        #endregion

        /// <summary>
        /// Takes lists generated elsewhere for the same segments (LinearSegSweep.SetListOnBootup),
        /// so that the next GenerateSegFreqList keeps them instead of generating them again.
        /// </summary>
        internal void SetListOnBootup(List<int> index, List<int> fullIndex, List<double> list)
        {
            // The lists are copied, so later changes to the caller's lists do not reach this
            // table. The active count is the display index length without its -1 mark, and 0 for
            // an empty index.
            freqIndex = new List<int>(index);
            fullFreqIndex = new List<int>(fullIndex);
            freqList = new List<double>(list);
            totalActiveNumPoints = Math.Max(0, freqIndex.Count - 1);
            NeedToGenerateFreqList = false;
        }
    }
}
