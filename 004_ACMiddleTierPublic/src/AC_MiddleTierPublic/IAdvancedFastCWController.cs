using System;
using System.Collections.Generic;
using System.Linq;


//The following describes the expected sequence FPGA to DSP to MT from the Advanced FCW point of view

//1  Load pulse profile to FPGA
//2  IdleMode for the DSP (see below for what this means)
//3  Get information about pulse profile measurement chains
//4  Set up all pulse generators
//5  Set control outputs
//6  Set up FPGA measurements from pulse profile measurement information
//7  Set up measurement receiver pair states
//8  Set up the Midpoint of the frequency at RF1 IF and the Constant Capture Duration corresponding to that midpoint
//9  Ask FPGA how many points are in the Fast CW profile, check that it's <= APD channel's maximum number of points, if not we don't continue.  This is the end of FPGA Prepare() step
//10 Set the DSP to Advanced Fast CW
//11 Calc the Advanced Fast CW parameters in the DSP: k, K, Delta
//12 Set Coupled Frequency
//13 Set Capture Duration
//14 Set Number of Points
//At this point it is considered Prepared
//15 Set Start delay. Start() is then thought of as begun and pulse data collecting is underway.
//  End of DSP Actions
//16 Transfer Pulse Measurement Information from FPGA to allowable memory locations on DSP
//17 Load trace
//18 Stop() when pulse collection is finished

//19 Take all the array data on DSP and transfer to MT
//20 Combine the array data into one array after the DSP has transferred all the arrays covering k groups of Jcon measurements
//here we have N_pts = K_total*Jcon where the Jcon measurements include all measurements and cal subpulses

//21 Perform the post-processing to extract the FrequencyDomain data from the combined data of all k measurement groups (this can be a long process)
//22 Extract Jcon cal data from the main F Domain array
//23 Extract the k groups of Jcon measurements that should be averaged from the main F Domain array
//"Remove" cal info from extracted Jcon measurements (this won't actual load the cal until the uncalibrated measurements need to be Equationed)
//"Load" data into trace depending on what processing rules there are (detector, averaging, accumulation, etc)
//"Equation" and other post processing done to the "raw" trace data.
//Send the data to the display/markers etc

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Owns one Advanced Fast CW setup per channel and reports the timing limits that depend on the
    /// ADC clock frequency.
    /// </summary>
    public interface IAdvancedFastCWController
    {
        /// <summary>
        /// Keyed by channel. The dictionary is get-only, so callers change setups through their
        /// entries.
        /// </summary>
        IDictionary<MTEnum.ChannelEnum, IAdvancedFastCWSetup> AdvancedFastCWSetups { get; }

        /// <summary>
        /// A second per-channel set, exposed separately from AdvancedFastCWSetups.
        /// </summary>
        IDictionary<MTEnum.ChannelEnum, IAdvancedFastCWSetup> DefineAdvancedFastCWSetups { get; }

        /// <summary>
        /// The limit depends on the ADC clock, so it must be queried again after ADCFreq changes.
        /// </summary>
        double GetMaxPRIAllowedGivenClockFreq(UInt64 adcFreq);

        /// <summary>
        /// The limit depends on the ADC clock, so it must be queried again after ADCFreq changes.
        /// </summary>
        double GetMaxCaptureDurationAllowedGivenClockFreq(UInt64 adcFreq);

        /// <summary>
        /// The minimum depends on both the pulse mode and the continuous acquisition control type.
        /// </summary>
        double GetMinPRIAllowed(MTEnum.PulseMode mode, MTEnum.ContinuousAcquisitionControlType type);

        IHardwareIFBoardParameters IFBoardParameters { get; }
    }
}
