using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Factory Response Port Collection
	/// </summary>
	public interface IFactoryRFCalPortCollection
	{
		#region public Property

		/// <summary>
		/// Get the count of FactoryRFCalResponseModel
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Collection of FactoryResponsePorts
		/// </summary>
		IFactoryRFCalResponseModel this[MTEnum.PortNumberEnum key] { get; }

		#endregion

		#region public Method

		/// <summary>
		/// Enumerator for FactoryRFCalResponseModels
		/// </summary>
		/// <returns>FactoryRFCalResponseModels each instance of response model</returns>
		IEnumerator<IFactoryRFCalResponseModel> GetEnumerator();

		#endregion
	}
}
