 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Interface Name      : IExternalSrc
         Description         : <This is a public type declaration (contract) of interface IExternalSrc. It specifies
         :                      the properties and events that can be used to access or configure the external source attributes.
                                   </summary>
         Member Functions    : None
         Public Members      : 
                             1) SrcNum   : Returns the source number;
                             2) OutputSrcPower : Get/Set external source power.
                             3) PowerPreModuleOffset : Get/Set external source 1 power offset 
                                                       due to external amp in the setup.
                             4) Address  : Returns the address of the external source as a
                                           Integer.
                             5) IsOn     : Returns TRUE if TrueCal has been performed with the
                                           AdobeDSP.
                             6) HighFreq : Get/Set the maximum frequency for this source.
                             7) LowFreq  : Get/Set the minumum frequency for this source.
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
    public interface IExternalSrc : IProgrammableSrc
    {
        /// <summary>
        /// This is the only settable member the interface adds. Everything else, including source
        /// number, power, frequency range, on state, both events and the shared sync object, comes
        /// from IProgrammableSrc with getters only. The offset is a double while the inherited
        /// power values are float, so code that combines it with SrcPower, LowPwr or HighPwr must
        /// convert between the two types.
        /// </summary>
        double PowerPreModuleOffset { get; set;}
        /// <summary>
        /// Address is read-only here. IIntSrc and IBlankExtSrc declare the same getter, but each
        /// declares it separately and it is absent from IProgrammableSrc. Code that needs an
        /// address must therefore hold one of these specific types rather than the shared base.
        /// </summary>
        int Address { get;}
    }
}
