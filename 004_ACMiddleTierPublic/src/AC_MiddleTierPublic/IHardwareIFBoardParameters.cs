/*
 * Exposes read-only IF board timing as both interval and frequency, for the digitizer and for PG,
 * plus a UInt64-argument event for digitizer sampling frequency changes.
 */
namespace AC_MiddleTierPublic
{
    using System;

    public interface IHardwareIFBoardParameters
    {
        #region Data Consistency
        int NumberIFChannels { get; }
        double IFPeriod { get; }     
        double SamplingInterval { get; }
        double SamplingFrequency { get; }
        double PGSamplingFrequency { get; }
        double PGSamplingInterval { get; }

        #endregion
        #region Events
        event EventHandler<ThreeParamEventArgs<UInt64>> DigitizerSamplingFreqChangeEvent;
        #endregion
    }
}
