/*
 * Declares how a sweep's IF bandwidth is read and changed, either as an MTEnum.IFBWEnum setting or
 * as a numeric double value, with DecIncIFBW stepping it by a count. Each form has its own change
 * event, so a listener that needs both must subscribe to IFBWEvent and IFBWValEvent.
 */
using System;

namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
     Class Name          : IIFBWSweep
     Description         : <summary>This is a public type definition (contract) of the interface IIFBWSweep.  It
                            specifies the properties used to sweep a range of IFBWs at a
                            designated frequency.
                            </summary>
     Member Functions    : None
     Public Members      : 
                         : 1) IFBW -
                         : 2) IFBWVal - 
                         : 3) DecIncIFBW - step up and down four ifbw
     Events              : 
                         : 1) IFBWEvent->The IFBW setting of has been changed by the parent and
                         :   has to be accommodated. The listener should get the appropriate value
                         :   from the bound channelAccessPoint.
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface IIFBWSweep
    {
        event System.EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>> IFBWEvent;
        event System.EventHandler<ThreeParamEventArgs<double>> IFBWValEvent;

        MTEnum.IFBWEnum IFBW { get; set;}               //Get/Set
        /// <summary>
        /// This is the numeric counterpart of IFBW, and the interface does not tie the two
        /// together, so each carries its own event.
        /// </summary>
        double IFBWVal { get; set;}
        /// <summary>
        /// Steps the IFBW up or down by the given number of steps.
        /// </summary>
        void DecIncIFBW(int step);
    }
}
