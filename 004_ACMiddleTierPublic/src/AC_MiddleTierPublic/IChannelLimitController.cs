using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	#region IChannelLimitControllerCollection interface
	/// <summary>
	/// Collection the controlls all the limits on all traces 
	/// </summary>
	public interface IChannelLimitController
	{
		#region Methods and Functions
		/// <summary>
		/// Returns the limit controller for of particular trace
		/// </summary>
		ILimitController this[AC_MiddleTierPublic.MTEnum.TraceEnum key] { get; }

		/// <summary>
		/// Gets/Release the enumerator for the collection of LimitController trace
		/// </summary>
		IEnumerator<ILimitController> GetEnumerator();

		/// <summary>
		/// Call to update all limits
		/// </summary>
		void UpdateAllLimits();

		/// <summary>
		/// Clears all limits and limit power in a channel
		/// </summary>
		void ClearAllLimitsInChannel();
		#endregion
	}
	#endregion
}
