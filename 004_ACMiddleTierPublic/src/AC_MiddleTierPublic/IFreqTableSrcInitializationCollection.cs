using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Collection of src initialization from the freq table
	/// </summary>
	public interface IFreqTableSrcInitializationCollection
	{
		#region public Property

		/// <summary>
		/// Returns the collection of src initializations
		/// </summary>
		ISrcInitializationCollection this[MTEnum.FreqTableSrcInitEnum key] { get; }
		#endregion

		#region public Method

		/// <summary>
		/// Returns the collection of sync initializations
		/// </summary>
		/// <returns> The collection of initializations</returns>
		IEnumerator<ISrcInitializationCollection> GetEnumerator();
		#endregion
	}
}
