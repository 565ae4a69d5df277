/*
 * Top-level digitizer contract. It hands out the pulse controller, the advanced fast CW controller
 * and the IF board parameters, and computes PRI and capture-duration limits from an ADC clock
 * frequency or from the pulse mode.
 */
namespace AC_MiddleTierPublic
{
    using System;

    /// <summary>
    /// The IFDigitizer Controller interface. This is the main IFDigitizer class.
    /// </summary>
    public interface IIFDigitizerController
    {
        IPulseController PulseController { get; }
        IAdvancedFastCWController AdvancedFastCWController { get; }
        double GetMaxPRIAllowedGivenClockFreq(UInt64 adcFreq);
        double GetMaxCaptureDurationAllowedGivenClockFreq(UInt64 adcFreq);
        double GetMinPRIAllowed(MTEnum.PulseMode mode, MTEnum.ContinuousAcquisitionControlType type);
        IHardwareIFBoardParameters IFBoardParameters { get; }
        bool PulseObjectCreated { get; }
        bool AdvancedFastCWObjectCreated { get; }
        void SetCwFreqValidator(MTEnum.ChannelEnum channel, double minFreq, double maxFreq);
    }
}
