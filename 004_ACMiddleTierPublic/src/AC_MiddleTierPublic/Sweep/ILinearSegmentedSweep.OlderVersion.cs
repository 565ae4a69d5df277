/*
 * Declares a segmented sweep whose start and stop frequencies are read and written as doubles,
 * plus a read-only IsHalted flag. The contract sets no order or unit on the two frequencies, so
 * the types alone do not rule out a start above the stop.
 */
using System;

namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
    Interface Name      : ILinearSegmentedSweep
    Description         : <summary>This interface is part of the support for measurement segmentation.
                            It provides interface ILinearSegmentedSweep that configures the
                            analyzer to perform LinearSegmented sweeps.   For example, use this
                            interface to set instrument to LinearSegmented Mode, to program LinearSegmented sweep
                            parameter, to get maximum sweep parameters.  
                            </summary>
    Member Functions    : None
    Public Members      :
                         : 1) StartFrequency :double - Sets/Gets the start frequency.
                         : 2) StopFrequency :double - Sets/Gets the stop frequency.
                         : 3) IsHalted :Boolean - Returns TRUE if the measurement state is halted but not on hold yet.  
                                                Returns FALSE if the measurement state is measuring or holded.                         
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ILinearSegmentedSweep
    {
        /// <summary>
        /// Start and stop are set by two separate calls. No member changes both at once, so an
        /// implementation sees one value change before the other.
        /// </summary>
        double StartFrequency { get; set;}                //Get/Set
        double StopFrequency { get; set;}                 //Get/Set
        /// <summary>
        /// True while the sweep is halting but not yet on hold. False while measuring or on hold.
        /// </summary>
        bool IsHalted { get; }
    }
}
