/*
 * Adds a settable DataPointEntry count to the IIFBWSweep interface it inherits from the parent
 * namespace, which has the same name. Code that names IIFBWSweep inside AC_MiddleTierPublic.Sweep
 * resolves to this one.
 */
namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
     Class Name          : IIFBWSweep
     Description         : <summary>This is a public type definition (contract) of the interface IIFBWSweep.  It
                            specifies the properties used to sweep a range of IFBWs at a
                            designated frequency.
                            </summary>
     Member Functions    : None
     Public Members      : 
                         : 1) DataPointEntry :int - Sets/Gets the number of datapoints to calculate the same number in the next sweep
                         :                          ChannelAccessPoint.  
     Events              : 
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface IIFBWSweep : AC_MiddleTierPublic.IIFBWSweep
    {
        /// <summary>
        /// The int type allows zero and negative counts; nothing in the declaration limits the
        /// range.
        /// </summary>
        int DataPointEntry { get; set;}                 //Get/Set
    }
}
