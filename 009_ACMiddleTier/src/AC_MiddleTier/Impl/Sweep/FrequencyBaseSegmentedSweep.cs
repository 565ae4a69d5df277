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
    [Serializable()]
    internal class FrequencyBaseSegmentedSweep: SegmentedSweepBase, IFreqBasedSegmentedSweep
    {
        #region event

        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> isFrequencyBasedDisplayModeChanged;
        /// <summary>
        /// Ocurring when the value of display is changed from TRUE-> FALSE, or from FALSE->TRUE
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> IsFrequencyBasedDisplayModeChangedEvent
        {
            add { isFrequencyBasedDisplayModeChanged += value; }
            remove { isFrequencyBasedDisplayModeChanged -= value; }
        }
        #endregion


        #region New minumum frequency range

        /// <summary>
        /// New increased minimum span range for 4 transceiver models
        /// </summary>
        private double MinFreqSpan
        {
            get
            {
                if (SysCtrl.ValleNor == ValleNor.VNA2Port4TransceiverC1070E ||
                    SysCtrl.ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
                    return 2.0;
                else
                    return 20;
            }
        }

        /// <summary>
        /// New increased frequency step size for 4 transceiver models
        /// </summary>
        private double MinFreqStep
        {
            get
            {
                if (SysCtrl.ValleNor == ValleNor.VNA2Port4TransceiverC1070E ||
                    SysCtrl.ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
                    return 1;
                else
                    return 10.0;
            }
        }
        #endregion


        private bool isFrequencyDisplayMode = true;

        public FrequencyBaseSegmentedSweep(ChannelEnum chanNum, double min, double max, IIApplicationAccessPoint accessPt)
            : base(chanNum, min, max, accessPt)
        {
        }


        #region serialization

        protected FrequencyBaseSegmentedSweep(SerializationInfo info, StreamingContext context): base(info, context)
        {
            try
            {
                isFrequencyDisplayMode = info.GetBoolean("IsFrequencyBase");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FrequencyBaseSegmentedSweep.", ex);
            }

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("IsFrequencyBase", isFrequencyDisplayMode);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FrequencyBaseSegmentedSweep.cs", ex);
            }

        }
        #endregion


        #region Event

        /// <summary>
        /// Event PCL Class to communicate hit CW start button of the segmented range display.
        /// </summary>
        private EventHandler<ThreeParamEventArgs<Double>> startFreqChanged;
        public event EventHandler<ThreeParamEventArgs<Double>> StartFreqChangedEvent
        {
            add { startFreqChanged += value; }
            remove { startFreqChanged -= value; }
        }
        /// <summary>
        /// /// Event PCL Class to communicate hit CW stop button of the segmented range display.
        /// </summary>
        private EventHandler<ThreeParamEventArgs<Double>> stopFreqChanged;
        public event EventHandler<ThreeParamEventArgs<Double>> StopFreqChangedEvent
        {
            add { stopFreqChanged += value; }
            remove { stopFreqChanged -= value; }
        }
        #endregion

        public override SegSweepType SegmentedSweepType
        {
            get { return SegSweepType.FrequencyBase; }
        }
        #region hz mhz freq list of segs

        /// <summary>
        /// get the full frequency span start frequency
        /// </summary>
        public double StartFreqOfFirstSeg
        {
            get { return FreqList[0]; }
        }
        /// <summary>
        /// get the first active segment start frequency
        /// </summary>
        public double StartFreqOfFirstActiveSeg
        {
            get
            {
                int index = GetFirstActiveSeg();
                return Segments[index].StartFreq;
            }
        }
        /// <summary>
        /// get the full frequency spanstop frequency
        /// </summary>
        public double StopFreqOFLastSeg
        {
            get { return FreqList[TotalNumPoints - 1]; }
        }
        /// <summary>
        /// get the last active segment stop frequency
        /// </summary>
        public double StopFreqOfLastActiveSeg
        {
            get
            {
                int index = GetLastActiveSeg();
                return Segments[index].StopFreq;
            }
        }
        /// <summary>
        /// Get/Set start frequency
        /// </summary>
        /// 
        public double StartFreq
        {
            get { return startFreq; }
            set
            {
                //a little tricky coding here.
                //if we make the start freq > 1 segment whose start freq is 110. Then stop freq become the next segment
                //start point as default.
                //if we make the start freq < , no-op by keeping the stop freq same as 50
                //if we make the start to be the last point of the final segment, we make the stop freq equal to the last 
                //point as well, make one point.

                try
                {
                    // Requests below the first frequency of the full list clamp to that frequency
                    // and skip the snapping search.
                    double startMin = StartFreqOfFirstSeg;

                    if (value < startMin)
                    {
                        startFreq = startMin;
                    }
                    else
                    {
                        // Snaps the request onto an existing point of the full list. If that point
                        // lies past the stop, the stop moves to the following point, or stays on
                        // the same point when the following index entry is the -1 terminator. That
                        // leaves a one-point range.
                        int index = ActionHelper.FindClosestValue(value, false, false, freqList, fullFreqIndex);
                        double nearFreq = freqList[index];
                        //in case of startFreq > stopFreq, move stopFreq to the next point
                        if (nearFreq > stopFreq)
                        {

                            // fullFreqIndex ends with -1, so index + 1 is read as the terminator
                            // rather than as a real point when index is the last valid entry.
                            if (fullFreqIndex[index + 1] == -1)
                            {
                                stopFreq = freqList[index];
                            }
                            else
                            {
                                stopFreq = freqList[index + 1];
                            }
                        }

                        startFreq = nearFreq;
                    }

                }
                catch (VNAArgumentException ve)
                {
                    throw ve;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting StartFreq of FreqBaseSegmented Sweep.", ex);
                }
                finally
                {

                    // Listeners and the range action run even after a logged failure, so clients
                    // always get the current startFreq, which may be unchanged.
                    if (startFreqChanged != null)
                        startFreqChanged(this, new ThreeParamEventArgs<Double>(startFreq));
                    SetRangeChangeAction();
                }
            }
        }


        /// <summary>
        /// Get/Set stop freq
        /// </summary>
        /// 

        public Double StopFreq
        {
            get { return stopFreq; }
            set
            {
                //a little trick coding here. if starfreq = 50 and stop freq = 70, so this sweep only has one point at stopfreq
                //if we set stopfreq < start freq, then we make startfreq = stopfreq.
                //if we set stopfreq == max, we reset to max.
                try
                {
                    // Requests above the last frequency of the full list clamp to it. The start is
                    // left as it is.
                    double stopCeiling = StopFreqOFLastSeg;
                    if (value > stopCeiling)
                    {
                        stopFreq = stopCeiling;
                    }
                    else
                    {
                        // Snaps to the nearest real point. If that point lies before the start,
                        // the start is pulled back one point so the range stays ordered. At index
                        // 0 or 1 both ends collapse onto the snapped point.
                        int index = ActionHelper.FindClosestValue(value, false, false, freqList, fullFreqIndex);
                        double nearFreq = freqList[index];
                        if (nearFreq < startFreq)
                        {
                            if ((index - 1) > 0) startFreq = freqList[index - 1];
                            else
                            {
                                stopFreq = freqList[index];
                                startFreq = freqList[index];
                            }
                        }
                        stopFreq = nearFreq;
                    }

                }

                catch (VNAArgumentException ve)
                {
                    throw ve;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in setting StopFreq of FreqBaseSegmented Sweep.", ex);
                }
                finally
                {
                    // Listeners are raised in finally, so a logged failure still reports the
                    // current stopFreq.
                    if (stopFreqChanged != null)
                        stopFreqChanged(this, new ThreeParamEventArgs<Double>(stopFreq));
                    SetRangeChangeAction();
                }

            }
        }

        #endregion

        protected override bool AddSegmentAtEnd(ref FrequencySweepSegment segment, int segNum, int assignNumPoints)
        {
            bool isOK = true;
            // segNum must be at least 1. The new segment is chained after Segments[segNum - 1].
            FrequencySweepSegment prevSeg = (FrequencySweepSegment)Segments[segNum - 1];


            segment = new FrequencyBaseSweepSegment(
                    this as SegmentedSweepBase,
                    (uint)(segNum + 1), 
                    prevSeg.StopFreq + MinFreqStep, 
                    prevSeg.StopFreq + MinFreqSpan,
                    assignNumPoints, 
                    MaxPortCount,
                    prevSeg,
                    SysCtrl.ValleNor,
                    ChannelComponents);

            segment.PrevSegment = prevSeg;
            prevSeg.NextSegment = segment;
            segment.NextSegment = null;

            //in case of FrequencyBase, all segment start == stop. So just do it again.
            double segstart = prevSeg.StopFreq + MinFreqStep;

            // The stop is set before the start, which may keep the segment's own checks from
            // seeing start > stop during the move.
            segment.StopFreq = segstart + this.MinFreqStep;
            segment.StartFreq = segstart;
            
            // Adding at the end widens the full span, so the next ComputeNewStartStop resets the
            // range to the whole list.
            NeedToSetRangeToMax = true;
            return isOK;
        }

        protected override bool AddInBetweenSeg(ref FrequencySweepSegment segment, int segNum, int assignNumPoints)
        {
            bool isOK = false;
            // This placeholder is returned when the gap check fails, so the caller always gets a
            // non-null segment.
            segment = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, (uint)(segNum + 1), SysCtrl.ValleNor, ChannelComponents);

            FrequencySweepSegment prevSeg = (FrequencySweepSegment)Segments[segNum - 1];
            FrequencySweepSegment nextSeg = (FrequencySweepSegment)Segments[segNum];


            // The gap between the neighbours must hold MinFreqSpan plus a 0.1 margin. Otherwise
            // nothing is linked and false is returned.
            if ((nextSeg.StartFreq - prevSeg.StopFreq) >= (MinFreqSpan + 0.1))
            {
                segment = new FrequencyBaseSweepSegment(
                    this as SegmentedSweepBase,
                    (uint)(segNum), 
                    prevSeg.StopFreq+this.MinFreqStep,
                    prevSeg.StopFreq +MinFreqSpan, 
                    assignNumPoints, 
                    MaxPortCount, 
                    prevSeg,
                    SysCtrl.ValleNor,
                    ChannelComponents);

                // Both neighbours are relinked so the doubly linked chain passes through the new
                // segment.
                segment.PrevSegment = prevSeg;
                segment.NextSegment = nextSeg;

                prevSeg.NextSegment = segment;
                nextSeg.PrevSegment = segment;

                isOK = true;
            }

            return isOK;
        }

        /// <summary>
        /// utility function to remove the unneeded position on the freidx array.
        /// Work for both hz or points base adding new sweep.
        /// there 3 conditions need to check here.
        /// 1. neStart == neStop ==> a point in between (find out the position of this point.)
        /// 2. neStop < FreqIdx[0];
        /// 3. neStart > FreqIdx[nofss-1]; Must do 3 first for it is most likely to read. Then 2 and last is 1
        /// 
        /// Also, not only remove them from the array, but also remove the index of the other rest of data points.
        /// </summary>
        protected override void RemoveUnneededItemFromFreqIndex()
        {
            int start, stop;
            int startIndex = 0, stopIndex = 0;
            bool hitStart = false;
            bool hitStop = false;
            //find the closest start/stop points
            start = ActionHelper.FindClosestValue(startFreq, false, false, freqList, fullFreqIndex);
            stop = ActionHelper.FindClosestValue(stopFreq, false, false, freqList, fullFreqIndex);
            //so we may have 1 points case where freq list may have only one point
            //if the freq list has 2 points 0 and 1, so freqList[1] is the first element of freqindex
            if ((start == stop) && (TotalNumPoints == 2))
            {
                start = 0;
                stop = 1;

            }
            //move all of the subscript points to 0s' subscript.
            int actNumAll = freqIndex.Count;
            for (int i = 0; i < actNumAll; i++)
            {
                // -1 marks the end of the live entries, so nothing after it is scanned.
                if (freqIndex[i] == -1)
                    break;
                if (freqIndex[i] == start && !hitStart)
                {
                    hitStart = true;
                    startIndex = i;
                }
                // The first entry at or past stop counts as a hit, even if it is not exact. This
                // matters for the exact/inexact branches below.
                if (freqIndex[i] >= stop && !hitStop)
                {
                    hitStop = true;
                    stopIndex = i;
                }

                if (hitStart && hitStop)
                {
                    break;
                }
            }


            // The last slot holds the terminator, so maxVal is the last index that can carry real
            // data.
            int maxVal = freqIndex.Count - 2;

            if (!hitStart && !hitStop)
            {
                // Range falls wholly before the displayed points: the stop is pulled to the first
                // displayed point. Range falls wholly after them: the start is pulled to the last
                // displayed point.
                if (stop < freqIndex[0])
                {
                    stopFreq = freqList[freqIndex[0]];
                    if (stopFreqChanged != null)
                        stopFreqChanged(this, new ThreeParamEventArgs<Double>(stopFreq));
                }
                else if (start > freqIndex[maxVal])
                {
                    startFreq = freqList[freqIndex[maxVal]];
                    if (startFreqChanged != null)
                        startFreqChanged(this, new ThreeParamEventArgs<Double>(startFreq));
                }
            }
            else if (stop == start)
            {
                if (hitStop)
                {
                    // A single-point range reduces the index list to that point plus the
                    // terminator.
                    freqIndex.Clear();
                    freqIndex.Add(stop);
                    freqIndex.Add(-1);
                }
            }
            else//they are whatever cases are out of belows.
            {
                //first check if it should be removed from last element
                if (stopIndex <= maxVal)
                {
                    if (hitStop)
                    {
                        // An exact stop hit keeps the stop entry and drops everything after it up
                        // to maxVal.
                        if (stop == freqIndex[stopIndex])
                        {
                            //case 1. start in between then move left; stop == last point
                            if (maxVal > stopIndex)
                            {
                                int i = stopIndex + 1;
                                freqIndex.RemoveRange(i, maxVal - stopIndex);
                            }
                        }
                        else
                        {
                            //case2. start <> in between then move left; stop == 9
                            int index = stopIndex - 1;
                            //in case it is null after remove, delete it all.
                            if (index == 0)
                            {
                                freqIndex.RemoveRange(stopIndex, (maxVal - index));
                            }
                            else
                            {
                                freqIndex.RemoveRange(index, maxVal - index + 1);
                            }
                        }
                    }
                }

                // Trimming the front last keeps stopIndex valid during the tail removal above.
                if (startIndex != 0)
                {
                    //this is hit start
                    freqIndex.RemoveRange(0, startIndex);
                }
            }
            //finaly
            freqIndex[freqIndex.Count - 1] = -1;
        }
		
        protected override void CreateInitialSeg(double min, double max, IIApplicationAccessPoint accessPt)
        {
            FrequencySweepSegment seg;
            // The K110 model gets 4 ports when the external test set is on and 2 otherwise. All
            // initial segments have 15 points.
            if (SysCtrl.ValleNor == ValleNor.VNA2PortK110)
            {
                if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    //sim testset is on. add 2 driver ports.
                    seg = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, 1, min, max, 15, 4, SysCtrl.ValleNor, accessPt);
                }
                else
                {
                    seg = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, 1, min, max, 15, 2, SysCtrl.ValleNor, accessPt);
                }
            }
            else if (SysCtrl.ValleNor == ValleNor.VNA2Port4TransceiverC1070E || SysCtrl.ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
            {
                seg = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, 1, min, SysCtrl.Configuration.HighSrcFreqFudge, 15, 2, SysCtrl.ValleNor, accessPt);
            }
            else
            {
                seg = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, 1, min, 10 * Math.Pow(10, 9), 15, 2, SysCtrl.ValleNor, accessPt);
            }
            Segments.Add(seg);

            startFreq = seg.StartFreq;
            stopFreq = seg.StopFreq;
            TotalNumPoints = Segments[0].NumPoints;
            // Forces the list to be rebuilt before the setters below snap start and stop onto it.
            NeedToGenerateFreqList = true;

            GenerateSegFreqList();

            // Goes through the setters so the range is snapped and listeners are notified.
            StartFreq = FreqList[0];
            StopFreq = FreqList[TotalNumPoints - 1];
        }

        /// <summary>
        /// Function used by Generate Freq list to calculate index of the indivdual segment
        /// </summary>
        /// <param name="index"></param>
        /// <param name="freqStartPt"></param>
        /// <param name="startPt"></param>
        /// <param name="seg"></param>
        internal override void CalcIndividualSegIndex(List<int> index, List<int> displayIndex, int freqStartPt, int startPt, IFrequencySweepSegment seg)
        {
            // In CW mode every non-CW point stays in the full index, but only the single point
            // nearest CwFreq is displayed, and only when the segment is on.
            if (seg.CwMode)
            {

                int i = freqStartPt;
                int ncwNumPts = ((FrequencySweepSegment)seg).NonCwNumPoints + freqStartPt;
                //first add the hidden points
                for (i = freqStartPt; i < ncwNumPts; i++)
                    index[i] = i;
                //add the displayed points

                if (seg.IsOn) //if this segment is turn off, no need to add to the freq index.
                    displayIndex[startPt] = ActionHelper.FindClosestPositionalValue(seg.CwFreq, freqList, freqList.Count - 1);
            }
            else
            {
                int i = freqStartPt;
                int iEnd = seg.NumPoints + freqStartPt;

                int startPoint = startPt;
                int endpoint = startPoint + seg.NumPoints;
                // Every point enters the full index. Display slots are filled only for segments
                // that are on, starting at startPt.
                for (i = freqStartPt; i < iEnd; i++)
                {
                    index[i] = i;
                    if (seg.IsOn && (startPoint < endpoint))
                        displayIndex[startPoint] = i;
                    startPoint++;
                }
            }
        }
        /// <summary>
        /// Funtion used by Generate Freq List to calculate freq list of the individual segment.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="startPt"></param>
        /// <param name="seg"></param>
        internal override void CalcIndividualSegFreq(List<double> list, int startPt, IFrequencySweepSegment seg)
        {
            double actStart = ((FrequencySweepSegment)seg).ActualStartFreq, actStop = ((FrequencySweepSegment)seg).ActualStopFreq;

            int nPts = ((FrequencySweepSegment)seg).NonCwNumPoints;
            double startLoop = actStart;
            double actStep = ((FrequencySweepSegment)seg).ActualStepSize;
            //To avoid the rounding error, only add to the freqList at a time according to the actual step size.
            int i = nPts + startPt;
            for (int j = startPt; j < i; j++)
            {
                list[j] = startLoop;
                if (startLoop >= actStop)
                {
                    startLoop = actStop;
                }
                else
                {
                    startLoop = startLoop + actStep;
                }
            }

            // The last point is forced to the exact stop so accumulated addition error cannot
            // shift it. For example, 1 to 2 in 0.1 steps over 11 points ends at exactly 2.
            list[i - 1] = actStop;
        }

        /// <summary>
        /// Function called after doing a region move event
        /// </summary>
        internal override void ComputeNewStartStop()
        {
            //Start with checking whether the start/stop range is smaller than the full range. Set to max as needed;
            double startRangeMin = StartFreqOfFirstSeg;
            double stopRangeMax = StopFreqOFLastSeg;
            // The flag is one-shot. It is cleared as soon as the range has been widened to the
            // full list.
            if (NeedToSetRangeToMax)
            {
                startFreq = startRangeMin;
                stopFreq = stopRangeMax;
                NeedToSetRangeToMax = false;
            }

            if (startFreq < startRangeMin)
            {
                startFreq = startRangeMin;
            }
            else if (startFreq >= stopRangeMax)
            {
                // A start at or past the end moves to the last active point. This needs
                // totalActiveNumPoints >= 1.
                startFreq = FreqList[fullFreqIndex[totalActiveNumPoints - 1]];
            }

            if (stopFreq <= startRangeMin)
            {
                try
                {
                    // Uses the second full-index point. With fewer than two points the exception
                    // is swallowed and stop is left as it is.
                    stopFreq = FreqList[fullFreqIndex[1]];
                }
                catch (Exception) { }

            }
            else if (stopFreq > stopRangeMax)
            {
                stopFreq = stopRangeMax;
            }

            // The range must overlap the active segments. A stop at or before the first active
            // start moves to that start's nearest point, and the start is adjusted the same way at
            // the other end.
            if ((stopFreq <= StartFreqOfFirstActiveSeg))
            {
                int position = ActionHelper.FindClosestValue(StartFreqOfFirstActiveSeg, false, false, freqList, fullFreqIndex);
                stopFreq = FreqList[fullFreqIndex[position]];

            }

            if ((startFreq >= StopFreqOfLastActiveSeg))
            {
                int position = ActionHelper.FindClosestValue(StopFreqOfLastActiveSeg, false, false, freqList, fullFreqIndex);
                startFreq = FreqList[fullFreqIndex[position]];


            }

           
        }

        /// <summary>
        /// Get/Set if the display type is (TRUE) or (FALSE) Index based.
        /// </summary>
        public bool IsFrequencyBasedDisplayMode
        {
            get { return isFrequencyDisplayMode; }
            set 
            {
                isFrequencyDisplayMode = value;
                // The channel's horizontal sweep type is refreshed before listeners hear of the
                // mode change.
                if (this.ChannelComponents != null)
                {
                    Channel chan = (Channel)SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum];
                    chan.UpdateHorizontalSweepType();
                }
                // ChannelComponents is dereferenced here without the null check above, so
                // listeners require it to be set.
                if (isFrequencyBasedDisplayModeChanged != null)
                    isFrequencyBasedDisplayModeChanged(this, new ThreeParamEventArgs<bool>(value, ChannelComponents.ChanNum, ApplicationEnum.ScalarMeasurement));
            }
        }

        protected override void GenerateHeader(XmlTextWriter w)
        {
            // The root element is left open. Callers write the segment list and close the
            // elements.
            w.WriteStartElement(SegmentTableRoot);
            {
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
                    w.WriteValue(StartFreq);
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("StopRange");
                    w.WriteValue(StopFreq);
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("Points");
                    w.WriteValue(TotalDisplayPoints);
                    w.WriteEndAttribute();
                    string displayType = "IndexBase";
                    if (IsFrequencyBasedDisplayMode)
                        displayType = "FreqBase";

                    w.WriteStartAttribute("DisplayMode");
                    w.WriteValue(displayType);
                    w.WriteEndAttribute();
                }
            }
        }

        internal override bool ReadXMLFile(XmlTextReader r, IISegSweepSetup setup, ref SegSweepType displayType)
        {
            bool isOK = true;
            try
            {
                #region Display


                //need to move the position to the "Displays;
                r.ReadToFollowing("Display");
                // Attributes are parsed with the invariant culture to match the WriteValue output,
                // which is culture-independent.
                setup.StartFreq = Convert.ToDouble(r.GetAttribute("StartRange"), System.Globalization.CultureInfo.InvariantCulture);
                setup.StopFreq = Convert.ToDouble(r.GetAttribute("StopRange"), System.Globalization.CultureInfo.InvariantCulture);
                //set back the display
                string strDisplay = r.GetAttribute("DisplayMode");
                //firstly validate the data
                if (setup.StartFreq > setup.StopFreq)
                {
                    throw new VNAArgumentException(ExceptionEnum.InputArguement, "StartFreq range must be smaller than StopFreq Range.", "GenRange.");
                }

                // Only the exact strings "FreqBase" and "IndexBase" are accepted. A missing
                // DisplayMode attribute yields null and ends up in the generic catch below.
                if (strDisplay.CompareTo("FreqBase") == 0)
                {
                    this.IsFrequencyBasedDisplayMode = true;
                    displayType = SegSweepType.FrequencyBase;
                }
                else if (strDisplay.CompareTo("IndexBase") == 0)
                {
                    this.IsFrequencyBasedDisplayMode = false;
                    displayType = SegSweepType.IndexBase;
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.StringTooLarge, "DisplayMode is incorrect.", "Invalid.");
                }
                #endregion

                ReadSegmentedList(r, setup);


            }
            catch (VNAArgumentException vne)
            {
                isOK = false;
                // Argument errors propagate to the caller. Other errors are logged and reported as
                // false.
                throw vne;
            }
            catch (Exception ex)
            {
                isOK = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadXMLFile of FrequencyBaseSegmentedSweep.", ex);
            }
            return isOK;
        }


        protected override void FinalizeRecallTable(IISegSweepSetup segSetup)
        {
            
            Segments.Clear();
            int fPts = 0;

            // The clone receives the current system model.
            HelperFunctions.CloneSegmentList(segSetup.Segments, Segments, SegmentedSweepType, ref fPts, this, SysCtrl.ValleNor, ChannelComponents);
            this.TotalNumPoints = fPts;
            NeedToGenerateFreqList = true;
            GenerateSegFreqList();
            
            // Stop is applied first, so the setter checks the new stop against the new list. Start
            // is applied after it.
            StopFreq = segSetup.StopFreq;
            StartFreq = segSetup.StartFreq;
        }

        /// <summary>
        /// Function to set both start/stop freqency range to max;
        /// </summary>
        public override void SetRangeToMax()
        {
            this.StartFreq = this.freqList[0];
            this.StopFreq = this.freqList[this.TotalNumPoints - 1];
        }


        public double DisplayStartFreq
        {
            get { return freqList[freqIndex[0]]; }
        }

        public double DisplayStopFreq
        {
            get { return freqList[freqIndex[TotalDisplayPoints - 1]]; }
        }

        /// <summary>
        /// Disallowed only when an active calibration is of the Discrete type without
        /// interpolation. Callers then switch calibration off.
        /// </summary>
        internal override bool CheckIFAllowDueToCal()
        {
            bool isOk = true;
            if (Calibrator.CalStatus &&
                Calibrator.ExistingCal.CalSweepType == SweepTypeEnum.Discrete &&
                !Calibrator.Interpolation)
                isOk = false;
            return isOk;
        }

        internal override bool CheckIfChannelInSameTypeSweepType()
        {
            bool isTheSameType = false;
            if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Discrete)
                isTheSameType = true;
            return isTheSameType;
        }

        internal override void SetDiscreteFreqList(List<Double> newList)
        {
            if (!CheckIFAllowDueToCal())
                ChannelComponents.TrCalibrator.CalStatus = false;

            Segments.Clear();
            // The list is treated as carrying one trailing extra entry. The count excludes it, and
            // the max is read from the entry before that.
            int freqCount = newList.Count - 1;
            double minFreq = newList[0];
            double maxFreq = newList[freqCount - 1];
            this.TotalNumPoints = freqCount;

            FrequencyBaseSweepSegment seg = new FrequencyBaseSweepSegment(this as SegmentedSweepBase, 
                1,
                minFreq, 
                maxFreq, 
                freqCount, 
                MaxPortCount, 
                SysCtrl.ValleNor, 
                ChannelComponents);
            
            
            Segments.Add(seg);
            // Marks the single segment as discrete before the list is generated from newList.
            seg.IsDiscrete = true;
            GenerateDiscreteSegFreqList(newList);
            StartFreq = FreqList[0];
            StopFreq = FreqList[this.TotalNumPoints - 1];

            //check if the sweep type of ths application has been set. if not. set it to discrete;
            if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType != SweepTypeEnum.Discrete)
            {
                ((IApplication)SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].TransmisionReflection).SweepType = SweepTypeEnum.Discrete;
            }

            // Pushes the new list, index and configuration to the client and restarts the sweep
            // with cleared buffers and reset averaging.
            InformClientOfChange(null, true, ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendSegSweepConfig | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList, true);
        }

        public override bool CheckIfSweepIsValid(double msStart, double msStop)
        {
            bool isValidSweep = true;
            try
            {
                double fullStart = StartFreqOfFirstSeg;
                double fullStop = StopFreqOFLastSeg;
                // The full segment span must lie exactly within [msStart, msStop]. Any overhang
                // raises a warning and throws instead of returning false.
                if (fullStart > msStop || fullStop < msStart)
                {
                    isValidSweep = false;
                }
                else if (fullStart < msStart)
                {
                    isValidSweep = false;
                }
                else if (fullStop > msStop)
                {
                    isValidSweep = false;
                }
                if (!isValidSweep)
                {
                    ChannelComponents.InformClientOfDisplayMessage(chanNum, "Freq range of linear segmented sweep is outside of band equation, not allowed at this time.", DisplayInfoType.Warning);
                    throw new VNAArgumentException(ExceptionEnum.InputArguement, "Freq range of segmented sweep is outside range of band equation.", "Genrange error.");
                }
            }
            catch (VNAArgumentException vex)
            {
                throw vex;
            }
            return isValidSweep;
        }

        protected override bool IsAppropriateType()
        {
            bool isFrequencyBaseSweepType = false;

            // The sweep type counts as appropriate only while the application's active sweep type
            // is Discrete.
            if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Discrete)
                isFrequencyBaseSweepType = true;
            return isFrequencyBaseSweepType;
        }

        /// <summary>
        /// Accesor for checking if sweep is harmonic
        /// </summary>
        public override bool IsHarmonicSweep
        {
            get { return base.IsHarmonicSweep; }
        }
    }
}
