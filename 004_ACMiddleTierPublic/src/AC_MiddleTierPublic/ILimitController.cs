/*
 * Defines limit testing for one host trace. Segments can be added, inserted or deleted by
 * position, shown or hidden, and switched into or out of testing. ProcessLimit takes the final
 * trace data, and the failed points can then be pulled into caller lists. There are two
 * collections, one for the main limits and one for the lower trace, and each has its own
 * fail-point getter. Limits can be saved to a path and recalled from one, and four events report
 * segment updates, test state and line visibility.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

    namespace AC_MiddleTierPublic
    {
        public interface ILimitController
        {
            Color LimitLineColor { get; set; }
            bool IsDistanceAxis { get; }
            MTEnum.GraphTypeEnum GraphType { get; set; }
            ILimitCollection LimitCollection { get; set; }
            ILimitCollection LowerTraceLimitCollection { get; set; }
            ITrace HostTrace { get; set; }
            bool IsShowing { get; }
            bool IsTesting { get; }
            int ActiveLimitSegmentNum { get; set; }
            int Count { get; }       
            void InformLimitModeChange(); // in graph type changes
            
            void Show();
            void Hide();
            void TestOn();
            void TestOff();
            void ClearAll();

            void DeleteLimitSegment();
            void DeleteLimitSegmentAt(int segNum);
            void DeleteLimitSegmentAt(int segNum, int numSeg);

            ILimitSegment AddLimitSegment();
            ILimitSegment AddLimitSegmentAt(int segNum);
            void AddLimitSegmentAt(int segNum, int numSeg);

            /// <summary>
            /// One overload takes a circle radius, and the other takes y1Sub and y2Sub in its
            /// place.
            /// </summary>
            ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, MTEnum.LimitTestType testType, float radius);
            ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, MTEnum.LimitTestType testType);

            void SaveLimit(string path);
            void RecallLimit(string path);

            void ProcessLimit(IFinalData traceData); // before trace process.
            /// <summary>
            /// The list is passed by ref, so an implementation can fill the caller's list or
            /// replace it with a new one.
            /// </summary>
            void GetFailedLimitPoints(ref List<ILimitFailPoint> dataPoints);
            void GetLowerTraceFailedLimitPoints(ref List<ILimitFailPoint> dataPoints);

            event EventHandler<ThreeParamEventArgs<ILimitSegment>> LimitSegmentUpdated;
            event EventHandler<ThreeParamEventArgs<ILimitSegment>> LimitSegmentUpdateAllEvent;
            event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;
            event EventHandler<OneParamEventArg<bool>> LimitLineIsShowingChanged;
        }
    }
