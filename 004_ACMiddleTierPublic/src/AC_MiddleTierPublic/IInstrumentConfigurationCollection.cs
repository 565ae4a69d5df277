namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;

	/// <summary>
	/// Hardware / Software configuration for each PNA Instrument in the current Middle-tier session
	/// </summary>
	public interface IInstrumentConfigurationCollection
	{
		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		Dictionary<string, IInstrumentConfiguration>.Enumerator GetEnumerator();

		/// <summary>
		/// Gets or sets the configuration for the PNA handle given as the key.
		/// </summary>
		IInstrumentConfiguration this[string key] { get; set; }

		/// <summary>
		/// Determines whether the specified key is contained.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// 	<c>true</c> if [contains] [the specified key]; otherwise, <c>false</c>.
		/// </returns>
		bool Contains(string key);

		/// <summary>
		/// Adds the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		void Add(string key);

		/// <summary>
		/// Removes the specified PNA handle
		/// </summary>
		/// <param name="key">The key.</param>
		void Remove(string key);
	}
}
