using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Describes how a broadband calibration is set up for one calibration port.
    /// </summary>
    interface IIBroadbandCalLists
    {
        /// <summary>
        /// Cal port defined by ChanAdc
        /// </summary>
        MTEnum.CalPort CalPort
        {
            set;
            get;
        }

        /// <summary>
        /// FCC ISM SMM Original calibrations, two port
        /// </summary>
        MTEnum.BroadbandCalType BroadbandCalType
        {
            set;
            get;
        }

        /// <summary>
        /// When calibration has a special breakpoint frequency such an a mixer cal,
        /// special break programming must be implemented.
        /// </summary>
        double BreakPointFreq
        {
            // Only calibration types with a special breakpoint, such as a mixer calibration, need
            // this value.
            set;
            get;
        }
    }
}
