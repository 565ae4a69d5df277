using System;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
     Class Name          : IAveraging
     Description         : <This is a public type declaration (contract) of class Averaging>
                        <summary>
     Member Functions    : Void ResetAvgCount(): Resets the count of the averaging.  This is usually done before a change
                                                 in averaging factor and turning on/off of the averaging.  
     Public Members      : 1) AveragingIsOn       : bool - Turns averaging on or off
                         : 2) AveragingFactor     : int - Sets/Gets the number of measurements for the averaging
                         : 3) Type                : AveragingTypeEnum - Sets/gets the averaging type
     Events              : 1) AveragingFactorEvent: Notifies user when the averaging factor is changed.
                         : 2) AveragingModeEvent  : Notifies user when averaging mode (on/off) is changed
                         : 3) AveragingTypeEvent  : Notifies user when averaging type is changed.
     Constructor         : None
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IAveraging : AC_MiddleTierPublic.IAveraging
    {
        
    }
}
