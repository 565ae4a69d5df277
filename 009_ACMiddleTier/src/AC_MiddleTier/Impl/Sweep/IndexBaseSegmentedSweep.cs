/*
 * Keeps the index based segmented sweep table: all segments' points sit end to end in one
 * frequency list, and the sweep range is a pair of positions in that list, so segments may cover
 * the same frequencies. AddSegmentAtEnd and AddInBetweenSeg copy the previous segment's range and
 * set NeedToSetRangeToMax. ComputeNewStartStop later applies that request, then clamps the range
 * onto the list and onto the active segments. CalcIndividualSegFreq and CalcIndividualSegIndex
 * fill the frequency list and the full and displayed position lists one segment at a time, and
 * RemoveUnneededItemFromFreqIndex trims the displayed positions to the range. The range and the
 * segments are saved through binary serialization and XML, and FinalizeRecallTable rebuilds the
 * table from a recalled setup.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using System.Xml;
using System.Runtime.Serialization;


namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// The index based segmented sweep: the segments' points are laid end to end and the range is
    /// given by point positions (StartIndex/StopIndex, 0-based into FreqList), so segments may
    /// overlap in frequency. The frequency based sibling is FrequencyBaseSegmentedSweep.
    /// </summary>
    [Serializable()]
    internal class IndexBaseSegmentedSweep : SegmentedSweepBase, IIndexBasedSegmentedSweep
    {
        /// <summary>
        /// 0-based positions into FreqList; the two setters always leave startIndex no greater than
        /// stopIndex.
        /// </summary>
        private int startIndex;
        private int stopIndex;

        #region Event
        /// <summary>
        /// Not serialized, so a copy restored from a save has no handlers attached.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<int>> startIndexChanged;
        public event EventHandler<ThreeParamEventArgs<int>> StartIndexChangedEvent
        {
            add { startIndexChanged += value; }
            remove { startIndexChanged -= value; }
        }
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<int>> stopIndexChanged;
        public event EventHandler<ThreeParamEventArgs<int>> StopIndexChangedEvent
        {
            add { stopIndexChanged += value; }
            remove { stopIndexChanged -= value; }
        }
        #endregion

        public IndexBaseSegmentedSweep(ChannelEnum chanNum, double min, double max, IIApplicationAccessPoint accessPt)
            : base(chanNum, min, max, accessPt)
        {
        }

        #region serialization
        /// <summary>
        /// Reads the range that GetObjectData writes; a missing entry is logged, and the fields
        /// keep 0 or whatever was read before the failure.
        /// </summary>
        protected IndexBaseSegmentedSweep(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                startIndex = info.GetInt32("StartIndex");
                stopIndex = info.GetInt32("StopIndex");
            }
            catch (Exception x)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of IndexBaseSegmentedSweep.", x);
            }
        }

        /// <summary>
        /// Writes the base table's data first, then the range under the names the serialization
        /// constructor reads; a failure is logged, not thrown.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("StartIndex", startIndex);
                info.AddValue("StopIndex", stopIndex);
            }
            catch (Exception x)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of IndexBaseSegmentedSweep.cs", x);
            }
        }
        #endregion

        public override SegSweepType SegmentedSweepType
        {
            get { return SegSweepType.IndexBase; }
        }

        #region index range
        public int StartIndex
        {
            get { return startIndex; }
            set
            {
                // Example with 201 points: a value of 250 becomes 200, and if stopIndex was 100 it
                // moves up to 200; with no points, last is 0 and any value gives 0.
                try
                {
                    // Clamped onto the list; a start past the stop pulls the stop along.
                    int last = Math.Max(0, TotalNumPoints - 1);
                    startIndex = Math.Max(0, Math.Min(value, last));
                    if (startIndex > stopIndex)
                        stopIndex = startIndex;
                }
                catch (Exception x)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting StartIndex of IndexBaseSegmented Sweep.", x);
                }
                finally
                {
                    // This runs in finally, so the event and SetRangeChangeAction follow even a
                    // logged failure.
                    if (startIndexChanged != null)
                        startIndexChanged(this, new ThreeParamEventArgs<int>(startIndex));
                    SetRangeChangeAction();
                }
            }
        }

        public int StopIndex
        {
            get { return stopIndex; }
            set
            {
                // Mirror of StartIndex: with 201 points and startIndex 50, a value of 20 sets both
                // to 20, and -5 sets both to 0.
                try
                {
                    // Clamped onto the list; a stop before the start pulls the start back.
                    int last = Math.Max(0, TotalNumPoints - 1);
                    stopIndex = Math.Max(0, Math.Min(value, last));
                    if (stopIndex < startIndex)
                        startIndex = stopIndex;
                }
                catch (Exception x)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting StopIndex of IndexBaseSegmented Sweep.", x);
                }
                finally
                {
                    // As with StartIndex, the event and the range action follow in finally even
                    // after a failure.
                    if (stopIndexChanged != null)
                        stopIndexChanged(this, new ThreeParamEventArgs<int>(stopIndex));
                    SetRangeChangeAction();
                }
            }
        }

        public int DisplayStartIndex
        {
            // RemoveUnneededItemFromFreqIndex leaves freqIndex ending in a -1 marker, so a count
            // above 1 means at least one displayed position; with none, the set start stands in.
            get { return freqIndex.Count > 1 ? freqIndex[0] : startIndex; }
        }

        public int DisplayStopIndex
        {
            // Reads the displayed position in slot TotalDisplayPoints - 1 of freqIndex and falls
            // back to stopIndex while nothing is displayed.
            get { return TotalDisplayPoints > 0 ? freqIndex[TotalDisplayPoints - 1] : stopIndex; }
        }

        /// <summary>Position in FreqList of the first point of the first segment that is on.</summary>
        public int StartIndexOfFirstActiveSeg
        {
            get
            {
                // Sums the non-CW point counts of the segments before the first active one: with
                // 10, 20 and 5 points and segment 1 first active, the result is 10.
                int first = GetFirstActiveSeg();
                int pos = 0;
                for (int i = 0; i < first; i++)
                    pos += ((FrequencySweepSegment)Segments[i]).NonCwNumPoints;
                return pos;
            }
        }

        /// <summary>Position in FreqList of the last point of the last segment that is on.</summary>
        public int StopIndexOfLastActiveSeg
        {
            get
            {
                // Same sum through the last active segment, less one: with 10, 20 and 5 points and
                // segment 2 last active, 35 - 1 = 34; Max keeps an empty table at 0.
                int last = GetLastActiveSeg();
                int pos = 0;
                for (int i = 0; i <= last; i++)
                    pos += ((FrequencySweepSegment)Segments[i]).NonCwNumPoints;
                return Math.Max(0, pos - 1);
            }
        }

        /// <summary>The highest and lowest frequency of the generated list.</summary>
        internal void GetMaxMinFreqInList(ref double maxFreq, ref double minFreq)
        {
            // An empty list leaves maxFreq and minFreq as the caller passed them.
            if (freqList.Count == 0)
                return;
            maxFreq = freqList[0];
            minFreq = freqList[0];
            foreach (double freq in freqList)
            {
                if (freq > maxFreq)
                    maxFreq = freq;
                if (freq < minFreq)
                    minFreq = freq;
            }
        }
        #endregion

        protected override bool AddSegmentAtEnd(ref FrequencySweepSegment segment, int segNum, int assignNumPoints)
        {
            // Index based segments may overlap, so a new last segment repeats the range of the one
            // before it.
            FrequencySweepSegment prevSeg = (FrequencySweepSegment)Segments[segNum - 1];
            // segNum must be at least 1, because Segments[segNum - 1] is read; the new segment is
            // numbered segNum + 1 and linked in as the new tail.
            segment = new IndexBasedSweepSegment(this as SegmentedSweepBase, (uint)(segNum + 1),
                prevSeg.StartFreq, prevSeg.StopFreq, assignNumPoints, MaxPortCount, prevSeg, SysCtrl.ValleNor, ChannelComponents);
            segment.PrevSegment = prevSeg;
            prevSeg.NextSegment = segment;
            segment.NextSegment = null;
            // Makes the next ComputeNewStartStop widen the range to the whole list, which now
            // includes the added points.
            NeedToSetRangeToMax = true;
            return true;
        }

        protected override bool AddInBetweenSeg(ref FrequencySweepSegment segment, int segNum, int assignNumPoints)
        {
            FrequencySweepSegment prevSeg = (FrequencySweepSegment)Segments[segNum - 1];
            FrequencySweepSegment nextSeg = (FrequencySweepSegment)Segments[segNum];
            // The new segment gets number segNum and goes between Segments[segNum - 1] and
            // Segments[segNum], copying the earlier one's range; both neighbours are relinked to
            // it, but it is not added to Segments here.
            segment = new IndexBasedSweepSegment(this as SegmentedSweepBase, (uint)segNum,
                prevSeg.StartFreq, prevSeg.StopFreq, assignNumPoints, MaxPortCount, prevSeg, SysCtrl.ValleNor, ChannelComponents);
            segment.PrevSegment = prevSeg;
            segment.NextSegment = nextSeg;
            prevSeg.NextSegment = segment;
            nextSeg.PrevSegment = segment;
            NeedToSetRangeToMax = true;
            return true;
        }

        protected override void RemoveUnneededItemFromFreqIndex()
        {
            // Only the displayed points between StartIndex and StopIndex stay; when none is inside,
            // the point nearest the range is kept.
            List<int> kept = new List<int>();
            // Reading stops at the -1 marker, so any entries after it are dropped.
            foreach (int pos in freqIndex)
            {
                if (pos == -1)
                    break;
                if (pos >= startIndex && pos <= stopIndex)
                    kept.Add(pos);
            }
            // Fallback example: from {5, 6, 7, -1}, range 0..3 keeps 5 because stop lies before
            // the first shown point, and range 10..12 keeps 7, the entry before the marker.
            if (kept.Count == 0 && freqIndex.Count > 1)
            {
                int lastShown = freqIndex[freqIndex.Count - 2];
                kept.Add(stopIndex < freqIndex[0] ? freqIndex[0] : lastShown);
            }
            // The marker is always appended, so the list ends with -1 even when no position
            // remains.
            kept.Add(-1);
            freqIndex.Clear();
            freqIndex.AddRange(kept);
        }

        protected override void CreateInitialSeg(double min, double max, IIApplicationAccessPoint accessPt)
        {
            FrequencySweepSegment seg;
            // The first segment always has 15 points starting at min; its stop frequency and port
            // count depend on the instrument model.
            if (SysCtrl.ValleNor == ValleNor.VNA2PortK110)
            {
                // Four ports when the external port test set is on, otherwise two.
                int ports = SysCtrl.Configuration.IsExternalPortsTestSetOn ? 4 : 2;
                seg = new IndexBasedSweepSegment(this as SegmentedSweepBase, 1, min, max, 15, ports, SysCtrl.ValleNor, accessPt);
            }
            else if (SysCtrl.ValleNor == ValleNor.VNA2Port4TransceiverC1070E || SysCtrl.ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
            {
                seg = new IndexBasedSweepSegment(this as SegmentedSweepBase, 1, min, SysCtrl.Configuration.HighSrcFreqFudge, 15, 2, SysCtrl.ValleNor, accessPt);
            }
            else
            {
                // All other models stop at 10 * 10^9 Hz, that is 10 GHz, with two ports.
                seg = new IndexBasedSweepSegment(this as SegmentedSweepBase, 1, min, 10 * Math.Pow(10, 9), 15, 2, SysCtrl.ValleNor, accessPt);
            }
            Segments.Add(seg);

            // The range starts as the whole segment, 0..14, and TotalNumPoints is set before the
            // list is generated.
            startIndex = 0;
            stopIndex = seg.NumPoints - 1;
            TotalNumPoints = Segments[0].NumPoints;
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
        }

        internal override void CalcIndividualSegIndex(List<int> index, List<int> displayIndex, int freqStartPt, int startPt, IFrequencySweepSegment seg)
        {
            if (seg.CwMode)
            {
                // CW segment: each of its NonCwNumPoints positions maps to itself in the full
                // index, but only one display slot, startPt, is filled.
                int ncwNumPts = ((FrequencySweepSegment)seg).NonCwNumPoints + freqStartPt;
                for (int i = freqStartPt; i < ncwNumPts; i++)
                    index[i] = i;
                // A CW segment shows the one point of its own range nearest CwFreq (segments may
                // overlap, so the search stays inside the segment).
                if (seg.IsOn)
                {
                    // The strict < keeps the earliest of equally near points; for example,
                    // frequencies 1, 2 and 3 GHz with CwFreq 2.4 GHz select the 2 GHz position.
                    int best = freqStartPt;
                    for (int i = freqStartPt; i < ncwNumPts; i++)
                    {
                        if (Math.Abs(freqList[i] - seg.CwFreq) < Math.Abs(freqList[best] - seg.CwFreq))
                            best = i;
                    }
                    displayIndex[startPt] = best;
                }
            }
            else
            {
                // Non-CW: each position maps to itself, and an active segment fills NumPoints
                // display slots from startPt with its positions; a segment that is off fills the
                // full index but no display slot.
                int iEnd = seg.NumPoints + freqStartPt;
                int startPoint = startPt;
                int endpoint = startPoint + seg.NumPoints;
                for (int i = freqStartPt; i < iEnd; i++)
                {
                    index[i] = i;
                    if (seg.IsOn && (startPoint < endpoint))
                        displayIndex[startPoint] = i;
                    startPoint++;
                }
            }
        }

        internal override void CalcIndividualSegFreq(List<double> list, int startPt, IFrequencySweepSegment seg)
        {
            // Points step from ActualStartFreq by ActualStepSize and hold at ActualStopFreq once
            // it is reached; for example, 1 to 2 GHz in 0.25 GHz steps over 5 points gives 1,
            // 1.25, 1.5, 1.75 and 2 GHz.
            double actStart = ((FrequencySweepSegment)seg).ActualStartFreq, actStop = ((FrequencySweepSegment)seg).ActualStopFreq;
            int nPts = ((FrequencySweepSegment)seg).NonCwNumPoints;
            double actStep = ((FrequencySweepSegment)seg).ActualStepSize;
            double freq = actStart;
            int i = nPts + startPt;
            for (int j = startPt; j < i; j++)
            {
                list[j] = freq;
                freq = (freq >= actStop) ? actStop : freq + actStep;
            }
            // the last point is the exact stop, free of the rounding of the additions
            list[i - 1] = actStop;
        }

        internal override void ComputeNewStartStop()
        {
            int last = Math.Max(0, TotalNumPoints - 1);
            // A pending full-range request overrides the stored range and is cleared once used.
            if (NeedToSetRangeToMax)
            {
                startIndex = 0;
                stopIndex = last;
                NeedToSetRangeToMax = false;
            }
            // Then the range is clamped onto the list: stop to at most the last position, start to
            // at most stop and at least 0.
            if (stopIndex > last)
                stopIndex = last;
            if (startIndex > stopIndex)
                startIndex = stopIndex;
            if (startIndex < 0)
                startIndex = 0;

            // The range must overlap the active segments.
            if (stopIndex < StartIndexOfFirstActiveSeg)
                stopIndex = StartIndexOfFirstActiveSeg;
            // Example: with active segments covering positions 10..34, a range of 0..5 becomes
            // 0..10, and a range of 40..50 becomes 34..50.
            if (startIndex > StopIndexOfLastActiveSeg)
                startIndex = StopIndexOfLastActiveSeg;
        }

        protected override void GenerateHeader(XmlTextWriter w)
        {
            // The root element is left open; the caller writes the segments and closes it.
            w.WriteStartElement(SegmentTableRoot);
            {
                // Attributes of the root: sweep type and segment count. The Display element that
                // follows holds the range, the displayed point count and the mode, and it is not
                // ended here either.
                w.WriteStartAttribute("SweepType");
                w.WriteValue(this.SegmentedSweepType.ToString());
                w.WriteEndAttribute();
                w.WriteStartAttribute("TotalSegments");
                w.WriteValue(NumSegments);
                w.WriteEndAttribute();

                w.WriteComment("Note all units are in MKS.");
                w.WriteComment("Point is read-Only and is base on the range");

                w.WriteStartElement("Display");
                {
                    w.WriteStartAttribute("StartRange");
                    w.WriteValue(StartIndex);
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("StopRange");
                    w.WriteValue(StopIndex);
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("Points");
                    w.WriteValue(TotalDisplayPoints);
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("DisplayMode");
                    w.WriteValue("IndexBase");
                    w.WriteEndAttribute();
                }
            }
        }

        internal override bool ReadXMLFile(XmlTextReader r, IISegSweepSetup setup, ref SegSweepType displayType)
        {
            bool isOK = true;
            try
            {
                // Reads forward to the first Display element; Convert.ToInt32 turns a missing
                // attribute, which reads as null, into 0.
                r.ReadToFollowing("Display");
                setup.StartIndex = Convert.ToInt32(r.GetAttribute("StartRange"), System.Globalization.CultureInfo.InvariantCulture);
                setup.StopIndex = Convert.ToInt32(r.GetAttribute("StopRange"), System.Globalization.CultureInfo.InvariantCulture);
                // A start above stop reaches the caller as a VNAArgumentException; any other
                // failure is logged and gives false.
                if (setup.StartIndex > setup.StopIndex)
                {
                    throw new VNAArgumentException(ExceptionEnum.InputArguement, "StartIndex range must be smaller than StopIndex Range.", "GenRange.");
                }
                // Set before the segments are read, so it is IndexBase even if ReadSegmentedList
                // then fails.
                displayType = SegSweepType.IndexBase;
                ReadSegmentedList(r, setup);
            }
            catch (VNAArgumentException vne)
            {
                isOK = false;
                throw vne;
            }
            catch (Exception x)
            {
                isOK = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadXMLFile of IndexBaseSegmentedSweep.", x);
            }
            return isOK;
        }

        protected override void FinalizeRecallTable(IISegSweepSetup segSetup)
        {
            Segments.Clear();
            int fPts = 0;
            // CloneSegmentList fills fPts, which becomes TotalNumPoints for the rebuilt table.
            HelperFunctions.CloneSegmentList(segSetup.Segments, Segments, SegSweepType.IndexBased, ref fPts, this, SysCtrl.ValleNor, ChannelComponents);
            this.TotalNumPoints = fPts;
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
            // The setters clamp against TotalNumPoints, so the recalled range is applied only
            // after the new count and list exist; each setter also raises its event and the range
            // action.
            StopIndex = segSetup.StopIndex;
            StartIndex = segSetup.StartIndex;
        }

        public override void SetRangeToMax()
        {
            // With an empty table, the stop of -1 is clamped to 0 by the setter.
            this.StartIndex = 0;
            this.StopIndex = this.TotalNumPoints - 1;
        }

        internal override bool CheckIFAllowDueToCal()
        {
            bool isOk = true;
            // Refused only when a calibration made on an index based segmented sweep is on and
            // interpolation is off.
            if (Calibrator.CalStatus &&
                Calibrator.ExistingCal.CalSweepType == SweepTypeEnum.LinearSegmentSweepIndexBased &&
                !Calibrator.Interpolation)
                isOk = false;
            return isOk;
        }

        internal override bool CheckIfChannelInSameTypeSweepType()
        {
            return this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.LinearSegmentSweepIndexBased;
        }

        internal override void SetDiscreteFreqList(List<Double> newList)
        {
            // In that case the calibration is turned off rather than the new list refused.
            if (!CheckIFAllowDueToCal())
                ChannelComponents.TrCalibrator.CalStatus = false;

            Segments.Clear();
            // As in the frequency based sweep, the list carries one trailing extra entry.
            int freqCount = newList.Count - 1;
            this.TotalNumPoints = freqCount;
            // newList needs at least two entries; for example, 5 entries give 4 points from
            // newList[0] to newList[3].
            IndexBasedSweepSegment seg = new IndexBasedSweepSegment(this as SegmentedSweepBase, 1,
                newList[0], newList[freqCount - 1], freqCount, MaxPortCount, SysCtrl.ValleNor, ChannelComponents);
            Segments.Add(seg);
            seg.IsDiscrete = true;
            GenerateDiscreteSegFreqList(newList);
            // The range covers the whole new list before the client is told to reload the lists,
            // restart the sweep and reset its data buffers.
            StartIndex = 0;
            StopIndex = this.TotalNumPoints - 1;

            InformClientOfChange(null, true, ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendSegSweepConfig | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList, true);
        }

        public override bool CheckIfSweepIsValid(double msStart, double msStop)
        {
            // Every segment's range must lie within [msStart, msStop].
            double maxFreq = 0, minFreq = 0;
            // Both start at 0, so an empty list compares as 0 Hz against msStart and msStop.
            GetMaxMinFreqInList(ref maxFreq, ref minFreq);
            if (minFreq < msStart || maxFreq > msStop)
            {
                ChannelComponents.InformClientOfDisplayMessage(chanNum, "Freq range of linear segmented sweep is outside of band equation, not allowed at this time.", DisplayInfoType.Warning);
                throw new VNAArgumentException(ExceptionEnum.InputArguement, "Freq range of segmented sweep is outside range of band equation.", "Genrange error.");
            }
            return true;
        }

        protected override bool IsAppropriateType()
        {
            // Same test as CheckIfChannelInSameTypeSweepType.
            return this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.LinearSegmentSweepIndexBased;
        }
    }
}
