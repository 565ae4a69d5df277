using System;
 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Class Name          : IAveraging
         Description         : <summary>This is a public type definition (contract) of class Averaging.
                             It specifies the properties, methods and events used to configure
                             the averaging of the measurements of the instrument.</summary>
         Member Functions    : Void ResetAvgCount(): Resets the count of the averaging.  This is usually done before a change
                                                     in averaging factor and turning on/off of the averaging.  
         Public Members      : 
                              1) AveragingIsOn       : bool - Turns averaging on or off
                              2) AveragingFactor     : int - Sets/Gets the number of measurements for the averaging
                              3) Type                : AveragingTypeEnum - Sets/gets the averaging type
                              4) AveragingSweepCount : int ReadOnly
                              5) ResetAvgCount()     : Resets the count of the averaging.  This is usually done before a change
                                                               in averaging factor and turning on/off of the averaging.  
                              6) IFBWVal             :ReadOnly
         Events              : 
                              1) AveragingFactorEvent: Notifies user when the averaging factor is changed.
                              2) AveragingModeEvent  : Notifies user when averaging mode (on/off) is changed
                              3) AveragingTypeEvent  : Notifies user when averaging type is changed.
                              4) AveragingCountEvent : Notifies user when averaging count is changed
                              5) UpdateAveragingParamsEvent: Uses to inform UI before setting the parameter changed
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
    public interface IAveraging
    {
        event System.EventHandler<ThreeParamEventArgs<int>> AveragingFactorEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> AveragingModeEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.AveragingTypeEnum>> AveragingTypeEvent;
        event System.EventHandler<ThreeParamEventArgs<int>> AveragingCountEvent;
        event System.EventHandler UpdateAveragingParamsEvent;

        bool AveragingIsOn { get; set; }
        int AveragingFactor { get; set; }
        MTEnum.AveragingTypeEnum Type { get; set; }
        /// <summary>
        /// Read-only; ResetAvgCount starts the count over and AveragingCountEvent reports changes.
        /// </summary>
        int AveragingSweepCount { get; }

        /// <summary>
        /// Usually called before the averaging factor changes or averaging is switched on or off.
        /// </summary>
        void ResetAvgCount();
        double IFBWVal { get; }
    }
}
