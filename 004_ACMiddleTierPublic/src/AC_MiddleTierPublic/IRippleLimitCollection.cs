namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;
    using System.Drawing;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Upper and lower limit segment pairs, with drawing data and test results.
    /// </summary>
    public interface IRippleLimitCollection 
    {
        /// <summary>
        /// Gets or sets the <see cref="AC_MiddleTierPublic.Utilities.Pair&lt;IRippleLimitSegment, IRippleLimitSegment&gt;"/> with the specified key.
        /// </summary>
        Pair<IRippleLimitSegment, IRippleLimitSegment> this[object key] { get; set; }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator<Pair<IRippleLimitSegment, IRippleLimitSegment>> GetEnumerator();
        
		/// <summary>
		/// Object used to lock the collection; callers should lock on it when they share the
		/// collection.
		/// </summary>
		object AccessLock {get; set;}

		int Count {get;}

		bool IsShowing { get; }

        bool IsTesting { get; }

		List<IRippleLimitFailPoint> LimitFailPoints { get;set;}

		/// <summary>
		/// Per-point upper and lower pass flags.
		/// </summary>
		bool[] LimitResultUpper { get; set; }

		bool[] LimitResultLower { get; set; }
        
		/// <summary>
		/// Max number of points in LIMit
		/// </summary>
		int maxPoints { get; set; }

		string LimitDescriptions { get; set; }

		/// <summary>
		/// Polylines, one list of points per line.
		/// </summary>
		List<List<PointF>> UpperLimitLines { get; set; }

		List<List<PointF>> LowerLimitLines { get; set; }

		bool IsTestPass { get;set;}

		float UpperLimitCircleRadius { get; set;}

		float LowerLimitCircleRadius { get; set;}

        List<double> AbsoluteValue { get; set; }

        List<double> MarginValue { get; set; }

        List<bool> IsRippleLimitShowing { get; set; }
    }
}
