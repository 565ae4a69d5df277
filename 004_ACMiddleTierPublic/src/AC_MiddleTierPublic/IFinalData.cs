using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Summary description for IFinalData.
	/// </summary>
	public interface IFinalData
	{
        #region public properties

        /// <summary>
        /// Number of final data point
        /// </summary>
        int NumPoints { get; set; }

        /// <summary>
        /// Start index of the Last Updated trace that was modified by IF processing and converted to Final points.
        /// </summary>
        int StartIndex { get; set; }

        /// <summary>
        /// End index of the Last Updated trace that was modified by IF processing and converted to Final points.
        /// </summary>
        int StopIndex { get; set; }

        /// <summary>
        /// number of final data list
        /// </summary>
        int Count { get; }

        /// <summary>
        /// List of the filt real value after BUFFER
        /// </summary>
        List<float> RealValues { get; }

        /// <summary>
        /// List of the filt imaginary value after BUFFER
        /// </summary>
        List<float> ImagValue { get; }

        /// <summary>
        /// List of the count ConjugateSquare value after BUFFER
        /// </summary>
        List<float> ConjugateSquare { get; }

        /// <summary>
        /// Get/Set  of the filt particular value after BUFFER
        /// </summary>
        /// <param name="key">Final data enum</param>
        List<float> this[MTEnum.FinalDataEnum key] { get; }

        /// <summary>
        /// The id that identifies this trace
        /// </summary>
        MTEnum.TraceBuffEnum BuffId { get; }

        /// <summary>
        /// Raised when new final data is ready; StartIndex and StopIndex then mark the range that
        /// was updated, so a reader can refresh only those points instead of the whole trace.
        /// </summary>
        event System.EventHandler<TraceDataventArgs> DataReady;
        #endregion
        List<byte> ByteValues { get; }
    }
}
