/*
 * Declares the common read-only view of a programmable source shared by IIntSrc and IExternalSrc.
 * Identity comes through SrcNum, ModelStr and VerID, limits through MaxPtsAllowForSrc and the
 * frequency and power ranges, and live state through SrcPower and IsOn. Changes to on state and
 * power are pushed through SourceOnStatusEvent and SrcPowerChangeEvent, and code working with the
 * source coordinates through SourceSyncObject. None of the power or frequency values can be set
 * through this interface.
 */
using System;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTierPublic
{
	/*---------------------------------------------------------------------
         Interface Name      : IProgrammableSrc
         Description         : <This is a public type declaration (contract) of a low level interface used by
                             : the test sets and instrument sources.
                             :</summary>
         Member Functions    : None
         Public Members      : 1) GetModelStr() - Returns model number while building up the source
                             : 2) GetVerID() - Returns the version of the source when building up
                             : 3) GetLowPower() - Returns the lower power setting of the source.
                             : 4) GetHighPower() - Returns the higher power setting of the source.
                             : 5) GetPower() - Returns the amount of power coming out of the source.
                             : 6) GetPreModuleOffset: - Returns the offset that is programmed in the primary source due to pre module.
                             : 7) GetIsOn: - Returns the on/off status of the source.
                             : 8) GetHighFreq - Returns the highest frequency of the source when building up.
                             : 9) GetLowFreq - Returns the lower frequency of the source when building up.
         Events              : 1) Channel.ChangedEvent - notifies the user when something changed on this channel
                             : 2) RefAttenuatorPower.ChangedEvent - notifies the user when the reference atten changes, e.g. cal.
                             : 
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
	public interface IProgrammableSrc
	{
		MTEnum.ExtSrcEnum SrcNum { get;}
		int MaxPtsAllowForSrc { get;}
        float VerID { get;}
        float LowPwr { get;}
        float HighPwr { get;}
        float SrcPower { get;}
		bool IsOn { get;}
		string ModelStr { get;}
		/// <summary>
		/// This event carries the new on state as a bool, so handlers need not read IsOn back.
		/// </summary>
		event System.EventHandler<OneParamEventArg<bool>> SourceOnStatusEvent;
		double HighFreq { get;}
		double LowFreq { get;}
		/// <summary>
		/// Settable lock object that callers share when using the source.
		/// </summary>
		object SourceSyncObject { get; set;}
        /// <summary>
        /// Unlike SourceOnStatusEvent, this uses the plain EventHandler, so handlers must read
        /// SrcPower to get the new value.
        /// </summary>
        event System.EventHandler SrcPowerChangeEvent;
	}

}
