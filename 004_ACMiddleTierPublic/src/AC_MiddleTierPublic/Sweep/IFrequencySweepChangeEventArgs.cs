/*
 * Declares the read-only values handed to frequency sweep change handlers: the new start and stop
 * frequencies and the SweepTypeEnum they apply to. With getters only, a handler can read these
 * values but not change them through this interface.
 */
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
     Interface Name      : IFrequencySweepChangeEventArgs
     Description         : Provides arguments for the frequency sweep change events
                         : 
     <summary>
     Member Functions    : None
     Public Members      : 1) StartFreq  :double - The new value of the start frequency.
                         : 2) StopFreq   :double - The new value of the stop frequency.
                         : 3) SweepType  :SweepTypeEnum - Provides the type of sweep the starts/stops are reflecting
     Events              : None
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface IFrequencySweepChangeEventArgs
    {
        /// <summary>
        /// The declaration sets no unit and no order; both frequencies are plain doubles.
        /// </summary>
        double StartFreq { get; }
        double StopFreq { get;}
        MTEnum.SweepTypeEnum SweepType {get;}
    }
}
