/*
 * Declares the read-only external source properties of a blank default source, so callers can
 * query identity, address, frequency range, power range and on state the same way as for a real
 * source. It repeats the getters of IProgrammableSrc and adds Address, but it does not derive from
 * that interface. A blank source therefore cannot be passed where an IProgrammableSrc is required,
 * and it has no events or sync object.
 */
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Class Name          : IBlankExtSrc (external source)
         Description         : <summary>This is a "blank" class designed to be used by default.  It
                                contains default values for all members of the class IExtSrc.
                                </summary>
         Member Functions    : None
         Public Members      : 1) SrcNum     : ReadOnly value which is always 0.
                             : 2) Address    : ReadOnly value which is always 0.
                             : 3) HighFreq   : ReadOnly value which is always 0.
                             : 4) LowFreq    : ReadOnly value which is always 0.
                             : 5) IsOn       : ReadOnly value which is always false.
                             : 6) ModelStr   : ReadOnly value which is always empty.
                             : 7) MaxPtsAllowForSrc: ReadOnly value which is always empty
                             : 8) VerID: ReadOnly
                             : 9) LowPwr: ReadOnly
                             : 10) HighPwr: ReadOnly
                             : 11) SrcPower: ReadOnly
         Events              : None
         Constructor         : None
         Modification History: 29Feb2004: Converted to C#
     ---------------------------------------------------------------------*/
    public interface IBlankExtSrc
    {
        /// <summary>
        /// SrcNum is typed MTEnum.ExtSrcEnum, the same enum that IProgrammableSrc uses.
        /// </summary>
        MTEnum.ExtSrcEnum SrcNum { get; }
        int Address { get; }
        /// <summary>
        /// The frequency limits are double, while the power values below are float, which matches
        /// IProgrammableSrc.
        /// </summary>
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
