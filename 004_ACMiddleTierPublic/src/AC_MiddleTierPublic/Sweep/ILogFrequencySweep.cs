/*
 * Declares the start and stop frequencies of a logarithmically spaced sweep as read-write doubles.
 * On a log scale the points are spaced by equal ratios, which needs both ends above zero. The
 * declaration itself places no bound on either value.
 */
using System;

namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
    Interface Name      : ILogFrequencySweep
    Description         : <summary>This interface is part of the support for Sweep Control in the Instruments.
                            It provides interface ILogFrequencySweep that configures an
                            instrument to perform a Logarithmically distributed frequency sweep.   For example, use this
                            interface to set instrument to Logarithmic Frequency Mode, to program Logarithmic Frequency sweep
                            parameter, to get maximum sweep parameters.  
                        </summary>
    Member Functions    : None
    Public Members      : 1) StartFrequency :double - Sets/Gets the start frequency.
                        :                          the individual points of the sweep.
                        : 2) StopFrequency :double - Sets/Gets the stop frequency.
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ILogFrequencySweep
    {
        /// <summary>
        /// Start and stop are separate setters, so changing the span takes two calls.
        /// </summary>
        double StartFrequency { get; set;}              //Get/Set
        double StopFrequency { get; set;}               //Get/Set           
    }
}
