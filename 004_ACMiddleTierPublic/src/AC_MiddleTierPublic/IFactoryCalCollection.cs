namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;

	/// <summary>
	/// Factory calibrations that can be looked up by cal set name or by channel.
	/// </summary>
	public interface IFactoryCalCollection
	{
		/// <summary>
		/// FactoryCalibration collection indexed by cal set name
		/// </summary>
		Dictionary<string, IFactoryCal> FactoryCalSet { get; }

		/// <summary>
		/// The FactoryCal for the CalSet named by key
		/// </summary>
		IFactoryCal this[string key] { get; set; }

		/// <summary>
		/// The FactoryCal for the Channel named by key
		/// </summary>
		IFactoryCal this[MTEnum.ChannelEnum key] { get; set; }

		/// <summary>
		/// Remove all CalSets from this collection
		/// (this does NOT clear the CalibartionSet for the Channel)
		/// </summary>
		void Clear();
	}
}
