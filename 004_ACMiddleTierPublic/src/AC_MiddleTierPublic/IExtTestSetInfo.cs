/*
 * Read-only external test set details: name and revision strings, frequency limits, bias-tee
 * presence, and the outcome and time of its last query.
 */
using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Summary description for ITestSetInfo.
	/// </summary>
	public interface IExtTestSetInfo
	{

		#region ITestSetInfo Members

		string MPName {get;}
		string RevId {get;}
		string VerId {get;}
		double HighFreq {get;}
		double LowFreq {get;}
		MTEnum.QueryStatus LastQueryStatus {get;}
		DateTime LastQueryTime {get;}
		bool BiasTeePresent {get;}

		#endregion
	}
}
