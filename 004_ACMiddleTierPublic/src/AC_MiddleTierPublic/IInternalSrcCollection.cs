using System;
using System.Collections.Generic;


namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Collection of internal sources
	/// </summary>
	public interface IInternalSrcCollection
	{
		#region public property

		#region public events
		/// <summary>
		/// Raised when an internal source is updated.
		/// </summary>
		event EventHandler<OneParamEventArg<IBlankIntSrc>> UpdateInternalSrcEvent;
		#endregion

		/// <summary>
		/// Count of the configured internal sources
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Returns a collection of internal source
		/// </summary>
		IInternalSrc this[MTEnum.IntSrcEnum key] { get; }

		#endregion
		
		#region public Method
		/// <summary>
		/// Returns an enumerator of a collection of internal sources
		/// </summary>
		/// <returns> Returns an enumerator of a collection of internal sources</returns>
		IEnumerator<IInternalSrc> GetEnumerator();

		/// <summary>
		/// Re-Queries all the sources after writing configurations to disk
		/// </summary>
		void QueryAllSources();

		/// <summary>
		/// Re-queried sources after hardware configuration dialog is closed
		/// </summary>
		void QueryIntSrc1and2(bool setIntSrcRelatedConfig);
		
		#endregion
	}
}
