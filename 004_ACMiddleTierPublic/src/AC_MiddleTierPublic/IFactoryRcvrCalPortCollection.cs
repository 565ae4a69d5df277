/*
 * Receiver cal ports indexed by port number, alongside the cal frequency settings: start, stop,
 * the frequency list and a point count, all read-only.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	public interface IFactoryRcvrCalPortCollection
	{
		#region public Property
		double CalStartFreq { get; }
		double CalStopFreq { get; }
		List<double> CalFreqList { get; }
		int CalNumFreq { get; }
		IFactoryRcvrCalPort this[MTEnum.PortNumberEnum key] { get; }
		#endregion  //public Property

		#region public Method
		IEnumerator<IFactoryRcvrCalPort> GetEnumerator();
		#endregion

		int Count {  get; }
	}
}
