using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Collections of external source
	/// </summary>
	public interface IExternalSrcCollection
	{
		#region public Property

		/// <summary>
		/// Event fires when an external source is updated
		/// </summary>
		event EventHandler<OneParamEventArg<IBlankExtSrc>> UpdateExternalSrcEvent;

		/// <summary>
		/// List of configured external source
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Returns the collection of external sources
		/// </summary>
		IExternalSrc this[MTEnum.ExtSrcEnum key] { get; }

		#endregion		

		#region public Method
		/// <summary>
		/// Returns the collection of external source enumerator
		/// </summary>
		/// <returns> Collection of external sources</returns>
		IEnumerator<IExternalSrc> GetEnumerator();

		/// <summary>
		/// Re-queries all the sources after writing configurations to disk
		/// </summary>
		void QueryAllSources();

		/// <summary>
		/// Re-Queries External Src 1 and 2 after Flat Port Calibration Measurement Dialog has been closed
		/// </summary>
		void QueryExtSrc1and2(bool setExtSrcRelatedConfig);

		#endregion
	}
}
