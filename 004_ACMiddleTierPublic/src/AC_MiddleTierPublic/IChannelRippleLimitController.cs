namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;

	/// <summary>
	/// Channel level ripple limit controller interface
	/// </summary>
	public interface IChannelRippleLimitController
	{
		/// <summary>
		/// Gets the <see cref="AC_MiddleTierPublic.IRippleLimitController"/> with the specified key.
		/// </summary>
		IRippleLimitController this[MTEnum.TraceEnum key] { get; }

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		IEnumerator<IRippleLimitController> GetEnumerator();

		/// <summary>
		/// Recomputes the limits of every trace controller in the channel.
		/// </summary>
		void UpdateAllLimits();

		void ClearAllLimitsInChannel();
	}
}
