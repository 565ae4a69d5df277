/*
 * Declares the read-only properties of a blank default internal source, the counterpart of
 * IBlankExtSrc. An absent internal source can then be queried like a real one for identity,
 * address, frequency range, power range and on state. Unlike IIntSrc it does not derive from
 * IProgrammableSrc, and it has no events or sync object.
 */
namespace AC_MiddleTierPublic
{
    /*--------------------------------------------------------------------- 
         Class Name          : IBlankIntSrc (internal source)
         Description         : <summary>This is a "blank" class designated to be used by default.
                                It contains all members of the class IIntSrc with default values.
                                         </summary>
         Member Functions    : None
         Public Members      : 1) SrcNum    : ReadOnly  - always return Null
                             : 2) Address   : ReadOnly  - always return 0
                             : 3) HighFreq  ReadOnly  - always return 0
                             : 4) LowFreq   : ReadOnly  - always return 0
                             : 5) IsOn      : ReadOnly  - always return False
                             : 6) ModelStr  : ReadOnly  - always return empty
                             : 7) MaxPtsAllowForSrc: ReadOnly  - always return 0
                             : 8) LowPwr: ReadOnly
                             : 9) HighPwr: ReadOnly
                             : 10) SrcPower: ReadOnly
         Events              : None
         Constructor         : None
         Modification History: 29Feb2004: Converted to C#
     ---------------------------------------------------------------------*/
    public interface IBlankIntSrc
    {
        /// <summary>
        /// SrcNum uses MTEnum.IntSrcEnum, while IIntSrc inherits an MTEnum.ExtSrcEnum SrcNum from
        /// IProgrammableSrc, so values from the two cannot be compared directly.
        /// </summary>
        MTEnum.IntSrcEnum SrcNum { get; }             
        int Address { get; }
        double HighFreq { get; }
        double LowFreq { get; }
        bool IsOn { get; }
        string ModelStr { get; }
        int MaxPtsAllowForSrc { get; }
        float VerID { get; }
        float LowPwr {get;}
        float HighPwr {get;}
        float SrcPower { get; }
    }
}
