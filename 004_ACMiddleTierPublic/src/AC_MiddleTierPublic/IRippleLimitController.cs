namespace AC_MiddleTierPublic
{
	using System;
    using System.Collections.Generic;
	using System.Drawing;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Manages the ripple limit segments and the limit test for one host trace.
    /// </summary>
    public interface IRippleLimitController 
    {
        /// <summary>
        /// Occurs when limit segment is updated.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<IRippleLimitSegment>> LimitSegmentUpdated;

        /// <summary>
        /// Occurs when all limit segments are updated.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<IRippleLimitSegment>> LimitSegmentUpdateAllEvent;

		/// <summary>
		/// Occurs when the limit test state changes.
		/// </summary>
		event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;

        /// <summary>
        /// Occurs when a limit line is turned on or off
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> LimitLineIsShowingChanged;
        
        #region Properties (12)

		/// <summary>
		/// Gets or sets the color of the limit line.
		/// </summary>
		/// <value>The color of the limit line.</value>
		Color LimitLineColor { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is distance axis.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is distance axis; otherwise, <c>false</c>.
		/// </value>
		bool IsDistanceAxis { get; }

        /// <summary>
        /// Graph type of host trace <see cref="MTEnum.GraphTypeEnum"/>
        /// </summary>
        MTEnum.GraphTypeEnum GraphType { get; set; }

		/// <summary>
		/// Which ripple value is shown when the ripple value display is on.
		/// </summary>
		MTEnum.RippleValueEnum RippleValue { get; set; }

        /// <summary>
        /// Reference to limit line container (Upper limit line)
        /// </summary>
        IRippleLimitCollection LimitCollection { get; set; }

		/// <summary>
		/// Reference to limit line container (Lower limit line)
		/// </summary>
		IRippleLimitCollection LowerTraceLimitCollection { get; set; }

		/// <summary>
		/// Reference to host trace for <see cref="IRippleLimitCollection"/>
		/// </summary>
		ITrace HostTrace { get; set; }

        /// <summary>
		/// Defines whether to show or hide the Limit Line.
        /// </summary>
        bool IsShowing { get; }

		/// <summary>
		/// Defines whether Limit Test is on or off.
		/// </summary>
		bool IsTesting { get; }

		/// <summary>
		/// True while the ripple value display is on.
		/// </summary>
		bool IsRippleValueOn { get; }

		/// <summary>
		/// For test in progress - So it can be updated on the trace limit
		/// Capture the same <c>index</c> When pass the limit and applying on collection
		/// As when <c>segNum</c> can be random on applying ALL in test mode.
		/// </summary>
		int ActiveLimitSegmentNum { get; set; }

		/// <summary>
		/// Number of limit line segments.
		/// </summary>
		int Count { get; }

		#endregion Properties

		#region Methods (22)

		/// <summary>
		/// Informs the limit mode change.
		/// </summary>
		void InformLimitModeChange();

		/// <summary>
		/// To show the Limit Line.
		/// </summary>
		void Show();

		/// <summary>
		/// To hide the Limit Line.
		/// </summary>
		void Hide();

		/// <summary>
		/// To instruct software to start the Line Limit testing.
		/// </summary>
		void TestOn();

		/// <summary>
		/// To instruct software to stop the Line Limit testing.
		/// </summary>
		void TestOff();

		/// <summary>
		/// To turn the ripple value on.
		/// </summary>
		void RippleValueOn();

		/// <summary>
		/// To turn the ripple value off.
		/// </summary>
		void RippleValueOff();

		/// <summary>
        /// To delete all limits
        /// </summary>
        void ClearAll();

        /// <summary>
        /// To delete the current line limit.
        /// </summary>
        void DeleteLimitSegment();

        /// <summary>
        /// To delete the line limit at segment number <paramref name="segNum"/>.
        /// </summary>
        void DeleteLimitSegmentAt(int segNum);

        /// <summary>
        /// To delete the singe segmnet limit line <paramref name="segNum"/>.
        /// </summary>
        void DeleteLimitSegmentAt(int segNum, int numSeg);

        /// <summary>
        /// To add line limit segment.
        /// </summary>
        IRippleLimitSegment AddLimitSegment();

        /// <summary>
        /// To add segment limit line segment.
        /// </summary>
        IRippleLimitSegment AddLimitSegmentAt(int segNum);
        
        /// <summary>
        /// To add a number of <paramref name="numSeg"/> segment limit lines at segment number <paramref name="segNum"/>.
		/// Speed Optimized version.
        /// </summary>
        void AddLimitSegmentAt(int segNum, int numSeg);

        /// <summary>
        /// To add a line limit segment - specify additional limit line information.
        /// </summary>
        IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, MTEnum.LimitTestType testType, float radius);

		/// <summary>
		/// To add a line limit segment - specify additional limit line information.
		/// </summary>
		IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, MTEnum.LimitTestType testType);

        /// <summary>
        /// To save the line limit setup to a named <paramref name="path"/>.
        /// </summary>
        void SaveLimit(string path);

        /// <summary>
        /// Loads a limit setup from the given path, the counterpart of SaveLimit.
        /// </summary>
        void RecallLimit(string path);

        /// <summary>
        /// To process a selected trace for PASS FAIL result using the <paramref name="traceData"/>.
        /// </summary>
        void ProcessLimit(IFinalData traceData);

        /// <summary>
        /// Fills the list, passed by reference, with the points that failed the upper limit
        /// collection.
        /// </summary>
        void GetFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints);

		/// <summary>
		/// Same as GetFailedLimitPoints, but for the lower trace limit collection.
		/// </summary>
		void GetLowerTraceFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints);
		
		/// <summary>
		/// Replot all segments with following new upper lower limits
		/// </summary>
		void UpdateLimits();

		#endregion Methods
    }

}
