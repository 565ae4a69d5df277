namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;

    /// <summary>
    /// One limit segment running from (X1, Y1) to (X2, Y2), with its test settings and results.
    /// </summary>
    public interface IRippleLimitSegment 
    {
		#region Properties (16)

		/// <summary>
		/// Gets the failed segment indexes.
		/// </summary>
		List<IRippleLimitPoint> FailedSegmentIndexes { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [is test pass].
		/// </summary>
		/// <value><c>true</c> if [is test pass]; otherwise, <c>false</c>.</value>
		bool IsTestPass { get; set; }

	    /// <summary>
	    /// Position of the segment in its controller.
	    /// </summary>
	    int SegmentNumber { get; set;}

        /// <summary>
        /// Gets or sets a value indicating whether this segment is on.
        /// </summary>
        bool IsOn { get; set;}

		/// <summary>
		/// Defines whether a limit line segment is involved in test
		/// </summary>
		bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the test type.
        /// </summary>
        /// <value>The test type.</value>
        MTEnum.LimitTestType TestType { get; set;}

		double X1 { get; set;}

		double X2 { get; set;}

		float Y1 { get; set;}

		float Y2 { get; set;}

		/// <summary>
		/// Start and stop trace point indexes covered by the segment.
		/// </summary>
		long StartIndex { get; set; }

		long StopIndex { get; set; }

		/// <summary>
		/// Radius used for circle limit types.
		/// </summary>
		float CircleRadius { get; set;}

        /// <summary>
        /// Gets or sets the absolute value
        /// </summary>
        double AbsoluteValue { get; set; }

        /// <summary>
        /// Gets or sets the difference between Y1 and Y2.
        /// </summary>
        double MarginValue { get; set; }

        /// <summary>
        /// Gets or sets the line index.
        /// Should be similart to the SegmentNum (AddLimitSegmentAt)
        /// </summary>
        /// <value>The index of the line.</value>
        int LineIndex { get; set; }

		#endregion Properties
    }
}
