using System;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTierPublic.Sweep
{
    /*---------------------------------------------------------------------
     Interface Name      : ICwMode
     Description         : <summary>This interface is part of the support for Sweep Control in the Instruments.
                            It provides interface ICwMode that configures the
                            instrument to perform a Continous Wave sweep.   For example, use this
                            interface to set instrument to CW mode, to program CW points, to get maximum sweep parameters.  
                        </summary>
     Member Functions    : None
     Public Members      : 1) CwTime :double Value of the cw time for the sweep.
     Events              : None
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface ICwMode
    {
        double CwTime { get; set;}
    }

    /*---------------------------------------------------------------------
    Interface Name      : ILinearFrequencySweep
    Description         : <summary>This interface is part of the support for Sweep Control in the Instruments.
                            It provides interface ILinearFrequencySweep that configures an
                            instrument to perform a Linear Frequency sweep.   For example, use this
                            interface to set instrument to Linear Frequency Mode, to program Linear Frequency sweep
                            parameter, to get maximum sweep parameters.  
                        </summary>
    Member Functions    : None
    Public Members      : 1) ChannelState   :ChannelState - Sets/Gets the measurement state
                        :                     measuring - DSP is currently performing measurements and sending each
                        :                       data point to the UI and paramenter changes will not be applied until
                        :                       the current measurment is complete.
                        :                     halted - DSP is halted but might require some time before the halted
                        :                       state is reached.
                        :                     on hold - DSP is halted and the sweep has reached a state
                        :                       in which intermeasurement changes can be made.
                        : 2) IsRestarting   :Boolean - Returns TRUE if a sweep restart has been initiated after the last
                        :                       measurement has been completed.
                        : 3) MaximumNumberOfPoints   : int ReadOnly
                        : 4) SweepTypeFormat: string ReadOnly - get sweep type format
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface ILinearFrequencySweep : AC_MiddleTierPublic.Sweep.IFrequencySweep
    {
        /// <summary>
        /// Measuring means changes wait for the current measurement. Halted may take time to
        /// settle. On hold means changes can be made between measurements.
        /// </summary>
        MTEnum.ChannelStateEnum ChannelState { get; set;}
        /// <summary>
        /// True once a restart has been started after the last measurement completed.
        /// </summary>
        bool IsRestarting { get; }
        int MaximumNumberOfPoints { get;}
        string SweepTypeFormat { get;}
    }

    /*---------------------------------------------------------------------
    Interface Name      : ILinearPowerSweep
    Description         : <summary>This interface is part of the support for Sweep Control in the Instruments.
                            It provides interface ILinearPowerSweep that configures an
                            instrument to perform a Linear Power sweep.   For example, use this
                            interface to set instrument to Linear Power Mode, to program Linear Power sweep
                            parameter, to get maximum sweep parameters.  
                        </summary>
    Member Functions    : None
    Public Members      : 1) StartPower :double - Sets/Gets the start power.
                        : 2) StopPower :double - Sets/Gets the stop power.
                        : 3) MaximumNumberOfPoints   : int ReadOnly
                        : 4) MaxStartStopPowerDiff: double ReadOnly - Returns the maximum power difference
                                                  allowed for the InstrumentationFinalPostProcessing type measurement.
                        : 5) DataPointEntry :int - Sets/Gets the number of datapoints to calculate the same number in the next sweep
                        :                          ChannelAccessPoint.
                        : 6) SweepTypeFormat: string ReadOnly - get sweep type format
    Events              : None
    Constructor         : None
    Modification History: 
     -----------------------------------------------------------------------*/
    public interface ILinearPowerSweep
    {
        double StartPower { get; set;}                  //Get/Set
        double StopPower { get; set;}                   //Get/Set
        int MaximumNumberOfPoints { get;}
        /// <summary>
        /// Largest start-to-stop power difference allowed for this measurement type.
        /// </summary>
        double MaxStartStopPowerDiff { get;}
        /// <summary>
        /// Point count that is applied on the next sweep.
        /// </summary>
        int DataPointEntry { get; set;}                 //Get/Set  
        string SweepTypeFormat { get;}
    }
}
