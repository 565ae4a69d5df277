/*
 * Presents one limit controller that is backed by two inner controllers, an upper one and a lower
 * one, both created for the same host trace. Commands that change segments or state are sent to
 * both inner controllers, while most queries and properties read only the upper one. Events from
 * the upper controller are always raised again from this object. Events from the lower controller
 * are passed on only when the upper controller's graph type is one of three paired-graph types.
 * Runtime serialization stores just the two inner controllers and reconnects their events on
 * restore. SaveLimit and RecallLimit move both segment lists through one XML file, with each item
 * flagged as upper or lower.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class DualTraceLimitController : LimitController
    {
        /// <summary>
        /// Declared as LimitController. The hostTrace constructor fills them with a
        /// BasicLimitController and a LowerTraceLimitController; after deserialization they hold
        /// whatever types were stored. With the parameterless constructor both stay null, and every
        /// member that forwards to them throws NullReferenceException.
        /// </summary>
        private LimitController upperController = null;
        private LimitController lowerController = null;

        internal DualTraceLimitController()
        {
        }

        internal DualTraceLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base()
        {
            upperController =  new BasicLimitController(hostTrace, channelComponent);
            lowerController = new LowerTraceLimitController(hostTrace, channelComponent);

            // Must run after both inner controllers exist, because it subscribes to their events.
            ConnectEvents();
        }

        /// <summary>
        /// Running this twice on the same inner controllers would subscribe each handler a second
        /// time, and every forwarded event would then be raised twice.
        /// </summary>
        private void ConnectEvents()
        {
            upperController.LimitSegmentActived += OnUpperTrace_LimitSegmentActived;
            upperController.LimitSegmentUpdateAllEvent += OnUpperTrace_LimitSegmentUpdateAllEvent;
            upperController.LimitSegmentUpdated += OnUpperTrace_LimitSegmentUpdated;
            upperController.LimitTestStateChanged += OnUpperTrace_LimitTestStateChanged;
            upperController.LimitLineIsShowingChanged += upperController_LimitLineIsShowingChanged;

            lowerController.LimitSegmentActived += OnLowerTrace_LimitSegmentActived;
            lowerController.LimitSegmentUpdateAllEvent += OnLowerTrace_LimitSegmentUpdateAllEvent;
            lowerController.LimitSegmentUpdated += OnLowerTrace_LimitSegmentUpdated;
            lowerController.LimitTestStateChanged += OnLowerTrace_LimitTestStateChanged;
            lowerController.LimitLineIsShowingChanged += lowerController_LimitLineIsShowingChanged;
        }

        /// <summary>
        /// A visibility change on the upper controller is always forwarded. The lower controller's
        /// equivalent below is gated on the dual-trace check.
        /// </summary>
        void upperController_LimitLineIsShowingChanged(object sender, OneParamEventArg<bool> e)
        {
            FireLimitLineIsShowingChangedEvent(e.Arg1);
        }

        void lowerController_LimitLineIsShowingChanged(object sender, OneParamEventArg<bool> e)
        {
            if (IsDualTraceMode())
            {
                FireLimitLineIsShowingChangedEvent(e.Arg1);
            }
        }

        private void OnUpperTrace_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            FireLimitTestStateUpdateEvent(e.Arg1);
        }

        private void OnUpperTrace_LimitSegmentUpdated(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            FireLimitSegmentUpdatedEvent(e.ParamValue);
        }

        private void OnUpperTrace_LimitSegmentUpdateAllEvent(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            FireLimitSegmentUpdateAllEvent(e.ParamValue);            
        }

        private void OnUpperTrace_LimitSegmentActived(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            FireLimitSegmentActivedEvent(e.ParamValue);
        }

        /// <summary>
        /// The check reads GraphType, which comes from the upper controller. For example,
        /// MAGDB_PHASEDEG gives true and REAL gives false, so on a REAL graph every event from the
        /// lower controller is dropped.
        /// </summary>
        private bool IsDualTraceMode()
        {
            bool bDualTrace = false;
            switch (GraphType)
            {
                case MTEnum.GraphTypeEnum.MAGDB_PHASEDEG:
                case MTEnum.GraphTypeEnum.PHASEDEG_GROUPDELAY:
                case MTEnum.GraphTypeEnum.PHASERAD_GROUPDELAY:
                    bDualTrace = true;
                    break;
            }

            return bDualTrace;
        }

        /// <summary>
        /// All four lower-controller handlers share this gate, so outside dual-trace mode the lower
        /// controller's state still changes but nothing above it is notified.
        /// </summary>
        private void OnLowerTrace_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
            if (IsDualTraceMode())
            {
                FireLimitTestStateUpdateEvent(e.Arg1);
            }
        }

        private void OnLowerTrace_LimitSegmentUpdated(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            if (IsDualTraceMode())
            {
                FireLimitSegmentUpdatedEvent(e.ParamValue);
            }            
        }

        private void OnLowerTrace_LimitSegmentUpdateAllEvent(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            if (IsDualTraceMode())
            {
                FireLimitSegmentUpdateAllEvent(e.ParamValue);
            }
        }

        private void OnLowerTrace_LimitSegmentActived(object sender, ThreeParamEventArgs<ILimitSegment> e)
        {
            if (IsDualTraceMode())
            {
                FireLimitSegmentActivedEvent(e.ParamValue);
            }
        }

        /// <summary>
        /// Gets or sets the active limit segment number
        /// </summary>
        public override int ActiveLimitSegmentNum
        {
            get
            {
                // The getter reads only the upper controller. The setter writes both, so their
                // active indices match only when they are set through this property.
                return upperController.ActiveLimitSegmentNum;
            }
            set
            {
                upperController.ActiveLimitSegmentNum = value;
                lowerController.ActiveLimitSegmentNum = value;
            }
        }

        /// <summary>
        /// Add a limit segment with the given coordinates to both traces.
        /// </summary>
        /// <param name="x1">double. Segment start x position.</param>
        /// <param name="y1">float. Segment start y position.</param>
        /// <param name="x2">double. Segment stop x position.</param>
        /// <param name="y2">float. Segment stop y position.</param>
        public override ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, MTEnum.LimitTestType testType, float radius)
        {
            // The lower controller is filled first. The segment it returns is discarded, and
            // callers receive the upper controller's segment.
            lowerController.AddLimitSegment(x1, y1, x2, y2, testType, radius);
            return upperController.AddLimitSegment(x1, y1, x2, y2, testType, radius);            
        }

        /// <summary>
        /// Add new segment.
        /// Add a new segment after current segment or 
        /// add a segment if segment doesn't exist.
        /// </summary>
        public override ILimitSegment AddLimitSegment()
        {
            // When the lower controller has no trace yet, it borrows the upper controller's trace,
            // so that both default segments are built against the same trace.
            if (lowerController.HostTrace == null)
            {
                lowerController.HostTrace = upperController.HostTrace;
            }

            System.Diagnostics.Trace.Assert(lowerController.HostTrace != null);
            System.Diagnostics.Trace.Assert(upperController.HostTrace != null);

            lowerController.AddLimitSegment();

            return upperController.AddLimitSegment();
        }

        /// <summary>
        /// Add "numSeg" Limit segments. since "segNum".
        /// </summary>
        public override void AddLimitSegmentAt(int segNum, int numSeg)
        {
            // The same segNum is applied to both controllers. That only targets matching segments
            // while the two lists are aligned, which stops being true after a RecallLimit that put
            // different numbers of items on each trace.
            lowerController.AddLimitSegmentAt(segNum, numSeg);
            upperController.AddLimitSegmentAt(segNum, numSeg);            
        }

        /// <summary>
        /// Add Limit segment since "segNum".
        /// </summary>
        public override ILimitSegment AddLimitSegmentAt(int segNum)
        {
            lowerController.AddLimitSegmentAt(segNum);
            return upperController.AddLimitSegmentAt(segNum);
        }

        /// <summary>
        /// Clear all limit segments.
        /// </summary>
        public override void ClearAll()
        {
            // Clears the upper controller and then the lower one.
            upperController.ClearAll();
            lowerController.ClearAll();
        }

        /// <summary>
        /// Gets limit segment count.
        /// </summary>
        public override int Count
        {
            get
            {
                // Counts only the upper controller. The lower controller can hold a different
                // number of segments, because RecallLimit sends each file item to just one of
                // them.
                return upperController.Count;
            }
        }
        /// <summary>
        /// Delete current Limit segment and reset the segments.
        /// </summary>
        public override void DeleteLimitSegment()
        {
            // Each controller deletes its own active segment. These are the same position only if
            // the active index was last set through ActiveLimitSegmentNum or SetActiveSegment on
            // this object.
            upperController.DeleteLimitSegment();
            lowerController.DeleteLimitSegment();
        }
        /// <summary>
        /// Delete "numSeg" Limit segments starting since "segNum".
        /// </summary>
        public override void DeleteLimitSegmentAt(int segNum, int numSeg)
        {
            upperController.DeleteLimitSegmentAt(segNum, numSeg);
            lowerController.DeleteLimitSegmentAt(segNum, numSeg);
        }

        /// <summary>
        /// Delete Limit segment pointed by "segNum", and then reset all
        /// segments.
        /// </summary>
        /// <param name="segNum">Specify the index of Limit segment to delete.</param>
        public override void DeleteLimitSegmentAt(int segNum)
        {
            upperController.DeleteLimitSegmentAt(segNum);
            lowerController.DeleteLimitSegmentAt(segNum);
        }

        /// <summary>
        /// The active segment is the upper controller's, as ActiveLimitSegmentNum gives it.
        /// </summary>
        protected internal override bool GetActiveSegment(ref int index)
        {
            // Answers from the upper controller only.
            return upperController.GetActiveSegment(ref index);
        }

        /// <summary>
        /// Get all limit points which has failed.
        /// </summary>
        /// <param name="dataPoints">List to contain limit points on trace's data.</param>
        public override void GetFailedLimitPoints(ref List<ILimitFailPoint> dataPoints)
        {
            // Reports only the upper controller's failures; the lower controller's are read
            // through GetLowerTraceFailedLimitPoints.
            upperController.GetFailedLimitPoints(ref dataPoints);
        }

        /// <summary>
        /// The two key names must match the ones GetObjectData writes. ConnectEvents runs again
        /// here so that forwarding works on the restored controllers.
        /// </summary>
        protected DualTraceLimitController(SerializationInfo info, StreamingContext context)
            : base()
        {
            try
            {
                upperController = (LimitController)info.GetValue("upperController", typeof(LimitController));
                lowerController = (LimitController)info.GetValue("lowerController", typeof(LimitController));
                ConnectEvents();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does not call the base method. Everything else this object exposes, such as GraphType,
        /// HostTrace and the collections, is read from the inner controllers, so it is carried
        /// inside them.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("upperController", upperController);
            info.AddValue("lowerController", lowerController);
        }

        /// <summary>
        /// Gets graph type of trace.
        /// </summary>
        /// <seealso cref="MTEnum.GraphTypeEnum">Graphic type.</seealso>
        public override MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return upperController.GraphType;
            }
            // Only the upper controller's graph type is set. Because IsDualTraceMode reads this
            // value, changing it also decides whether the lower controller's events pass through.
            set
            {
                upperController.GraphType = value;
            }
        }

        /// <summary>
        /// Stop displaying the limit lines.
        /// </summary>
        public override void Hide()
        {
            upperController.Hide();
            lowerController.Hide();
        }

        /// <summary>
        /// Gets trace instance pointer.
        /// </summary>
        public override ITrace HostTrace
        {
            get
            {
                return upperController.HostTrace;
            }
            set
            {
                // Only the upper controller's trace is changed. The lower controller keeps its own
                // trace, which is set through LowerHostTrace or borrowed in the parameterless
                // AddLimitSegment.
                System.Diagnostics.Trace.Assert(value != null);
                upperController.HostTrace = value;
            }
        }

        public ITrace LowerHostTrace 
        {
            get
            {
                return lowerController.HostTrace;
            }
            // Unlike HostTrace, this setter does not assert that the value is non-null.
            set
            {
                lowerController.HostTrace = value;
            }
        }

        /// <summary>
        /// Only the upper controller is informed of the mode change.
        /// </summary>
        public override void InformLimitModeChange()
        {
            upperController.InformLimitModeChange();
        }

        /// <summary>
        /// Gets whether is showing.
        /// </summary>
        public override bool IsShowing
        {
            get
            {
                return upperController.IsShowing;
            }
        }

        /// <summary>
        /// Gets whether is testing.
        /// </summary>
        public override bool IsTesting
        {
            get
            {
                return upperController.IsTesting;
            }
        }

        /// <summary>
        /// Gets or sets limit data collection object.
        /// </summary>
        public override ILimitCollection LimitCollection
        {
            // This is the upper controller's collection. RecallLimit locks on its AccessLock, and
            // SaveLimit writes its segments as the upper items.
            get
            {
                return upperController.LimitCollection;
            }
            set
            {
                upperController.LimitCollection = value;
            }
        }

        /// <summary>
        /// Gets number of trace data.
        /// </summary>
        public override int NumberOfDataPoint
        {
            get
            {
                return upperController.NumberOfDataPoint;
            }
        }

        public override void OnDeserialization(object sender)
        {
            // Both restored controllers finish their own deserialization here.
            upperController.OnDeserialization(sender);
            lowerController.OnDeserialization(sender);
        }

        /// <summary>
        /// Process limit test with current limit lines for underlying trace data.
        /// </summary>
        public override void ProcessLimit()
        {
            // Both controllers test in turn, upper first.
            upperController.ProcessLimit();
            lowerController.ProcessLimit();
        }

        /// <summary>
        /// Process limit test with current limit lines for trace data.
        /// </summary>
        public override void ProcessLimit(IFinalData traceData)
        {
            upperController.ProcessLimit(traceData);
            lowerController.ProcessLimit(traceData);
        }

        /// <summary>
        /// Recall the limit line from a file.
        /// </summary>
        /// <param name="path">string. The file name.</param>
        public override void RecallLimit(string path)
        {
            // Counts the items tried, starting from 1, so an error message reading "Segment 3
            // error" names the third item in the file. If clearing fails before the loop starts,
            // the message reports segment 0.
            int i = 0;
            // Only the upper collection's lock is taken, and it is held through both the file read
            // and the rebuild. The lower collection's lock is not taken.
            lock (this.LimitCollection.AccessLock)
            {
                LimitSegmentList uOfflineData;
                try
                {
                    // The file is fully parsed before anything is cleared. A missing or malformed
                    // file therefore raises VNA_UI_LIMITLINE_INVALID and leaves the current
                    // segments untouched.
                    XmlSerializer xs = new XmlSerializer(typeof(LimitSegmentList));

                    TextReader reader = new StreamReader(path);
                    uOfflineData = (LimitSegmentList)xs.Deserialize(reader);
                    reader.Close();
                }
                catch (Exception ex)
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNA_UI_LIMITLINE_INVALID,
                                                    "Limit Line file invalid",
                                                    ex.Message);
                }
                try
                {
                    i = 0;
                    // Resetting the radii and clearing both controllers happens before any item is
                    // added. An error partway through the loop leaves only the items added before
                    // it in place.
                    upperController.LimitCollection.UpperLimitCircleRadius = 0.0f;
                    lowerController.LimitCollection.LowerLimitCircleRadius = 0.0f;
                    upperController.ClearAll();
                    lowerController.ClearAll();
                    System.Collections.ArrayList uSeggementArrayList = new System.Collections.ArrayList(uOfflineData.LimitSegement);
                    foreach (LimitSegmentItem uSegement in uSeggementArrayList)
                    {
                        i++;
                        // Each item goes to exactly one controller, chosen by its flag. Its number
                        // is not read, so the order of items in the file sets the order of
                        // segments. With the controllers built in the constructor, items past the
                        // fiftieth for one trace are dropped without error.
                        if (uSegement.IsUpperTrace == false)
                        {
                            lowerController.AddLimitSegment(uSegement.X1,
                                                            uSegement.Y1,
                                                            uSegement.X2,
                                                            uSegement.Y2,
                                                            uSegement.TestType,
                                                            uSegement.CircleRadius);
                        }
                        else
                        {
                            upperController.AddLimitSegment(uSegement.X1,
                                                            uSegement.Y1,
                                                            uSegement.X2,
                                                            uSegement.Y2,
                                                            uSegement.TestType,
                                                            uSegement.CircleRadius);
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNA_UI_LIMITLINE_INVALID,
                                                    String.Format("Segment {0} error", i),
                                                    ex.Message);
                }
            }
        }

        public override void ReportLimitSegmentChanged(ILimitSegment seg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void ReportSegmentActive(ILimitSegment seg)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Save the current limit line to a file.
        /// </summary>
        /// <param name="path">string. The file name.</param>
        public override void SaveLimit(string path)
        {
            // Upper items are numbered from 1 and flagged true, then lower items are numbered
            // again from 1 and flagged false. For example, two upper segments and one lower
            // segment are written as (1,true), (2,true), (1,false).
            LimitSegmentList uLimitSegmentListForSerialization = new LimitSegmentList();
            int nSegIndex = 1;
            // Each element is cast to LimitSegment, so any other ILimitSegment in the collection
            // would throw InvalidCastException here.
            foreach (LimitSegment seg in this.LimitCollection)
            {
                LimitSegmentItem uSegmentItem = new LimitSegmentItem(nSegIndex++, true, seg.TestType, seg.X1, seg.Y1, seg.X2, seg.Y2, seg.CircleRadius);
                uLimitSegmentListForSerialization.AddItem(uSegmentItem);
            }
            nSegIndex = 1;
            foreach (LimitSegment seg in this.LowerTraceLimitCollection)
            {
                LimitSegmentItem uSegmentItem = new LimitSegmentItem(nSegIndex++, false, seg.TestType, seg.X1, seg.Y1, seg.X2, seg.Y2, seg.CircleRadius);
                uLimitSegmentListForSerialization.AddItem(uSegmentItem);
            }

            XmlSerializer xs = new XmlSerializer(typeof(LimitSegmentList));
            // StreamWriter creates the file, or overwrites an existing one, before anything is
            // serialized.
            TextWriter textWriter = new StreamWriter(path);
            xs.Serialize(textWriter, uLimitSegmentListForSerialization);
            textWriter.Close();
        }

        /// <summary>
        /// Set current limit segment 
        /// </summary>
        /// <param name="index">index. limit segment index list</param>
        public override void SetActiveSegment(int index)
        {
            // Both controllers are set to the same index, which keeps the DeleteLimitSegment
            // pairing aligned.
            upperController.SetActiveSegment(index);
            lowerController.SetActiveSegment(index);
        }

        /// <summary>
        /// Begin displaying the limit lines.
        /// </summary>
        public override void Show()
        {
            upperController.Show();
            lowerController.Show();
        }

        /// <summary>
        /// Turn off testing flag to hide failed limit points.
        /// </summary>
        public override void TestOff()
        {
            upperController.TestOff();
            lowerController.TestOff();
        }

        /// <summary>
        /// Turn on testing flag to display failed limit points.
        /// </summary>
        public override void TestOn()
        {
            upperController.TestOn();
            lowerController.TestOn();
        }

        /// <summary>
        /// Gets or sets trace number.
        /// </summary>
        public override MTEnum.TraceEnum TraceNumer
        {
            get
            {
                return upperController.TraceNumer;
            }
            // Only the upper controller's trace number is set.
            set
            {
                upperController.TraceNumer = value;
            }
        }
        /// <summary>
        /// Update limit data.
        /// Call this method when "Add", "Delete", "Active" limit
        /// segment which affects intrapolation of trace data.
        /// </summary>
        public override void UpdateLimits()
        {
            // Both controllers recompute their limits, upper first.
            upperController.UpdateLimits();
            lowerController.UpdateLimits();            
        }

        /// <summary>
        /// Gets or sets limit data collection object.
        /// </summary>
        public override ILimitCollection LowerTraceLimitCollection
        {
            get
            {
                return lowerController.LimitCollection;
            }
            set
            {
                lowerController.LimitCollection = value;
            }
        }

        /// <summary>
        /// The upper controller gets y1 and y2, and the lower controller gets y1Sub and y2Sub, both
        /// with a fixed radius of 1. Unlike the other overloads, the upper controller is filled
        /// first and the lower controller's segment is returned.
        /// </summary>
        public override ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, 
            float y1Sub, float y2Sub, MTEnum.LimitTestType testType)
        {
            upperController.AddLimitSegment(x1, y1, x2, y2, testType,1);
            return lowerController.AddLimitSegment(x1, y1Sub, x2, y2Sub,testType,1);
        }

        public override void GetLowerTraceFailedLimitPoints(ref List<ILimitFailPoint> dataPoints)
        {
            lowerController.GetFailedLimitPoints(ref dataPoints);
        }

        public override IIApplicationAccessPoint ChannelComponent
        {
            // The setter passes the component to both controllers; the getter reads only the upper
            // one.
            set
            {
                upperController.ChannelComponent = value;
                lowerController.ChannelComponent = value;
            }
            get
            {
                return upperController.ChannelComponent;
            }
        }

        public override bool IsDistanceAxis
        {
            get
            {
                // Answers from the upper controller only.
                return upperController.IsDistanceAxis;
            }
        }
    }
}
