 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Interface Name      : IIntSrc
         Description         : <This is a public type declaration (contract) of Interface IIntSrc
                             :  It specifies the properties and events that can be used
                             :  to access internal source information and status.
                                </summary>
         Member Functions    : None
         Public Members      : 
                           1) Model: Returns the instruments model number.
                           2) Address: Returns the internal source GPIB address specified at the instrument level.
                           3) HighFreq: Get/Set the maximum frequency for this source.
                           4) LowFreq: Get/Set the minumum frequency for this source.
         Events              : 
                           1) SourceOnStatusEvent: This event notifies the user when the source
                                                on/off status changes.
                           2) PowerOffsetChangeEvent: This event notifies the user when the pre-module
                                                offset for the source is changed.
                           3) PowerChangeEvent: This event notifies the user when the source power is changed.   
                           4) LoadErrorCorChangeEvent:
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
    public interface IIntSrc : IProgrammableSrc
    {
        /// <summary>
        /// This is the only member the interface adds to IProgrammableSrc, so an internal source
        /// exposes the same power values, frequency limits, on state, events and sync object as any
        /// programmable source. HighFreq and LowFreq come from IProgrammableSrc with getters only.
        /// The inherited SrcNum is typed MTEnum.ExtSrcEnum, while IBlankIntSrc uses
        /// MTEnum.IntSrcEnum, so code moving between the two must convert.
        /// </summary>
        int Address { get;}
    }
}
