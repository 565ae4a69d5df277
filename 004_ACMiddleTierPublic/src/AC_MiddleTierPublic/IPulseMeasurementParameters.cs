/*
 * Describes one receiver type's measurement window by width and start and stop delays.
 * ValidateStartDelay checks the start delay against a digitizer processing mode and returns a
 * bool.
 */
namespace AC_MiddleTierPublic
{
    public interface IPulseMeasurementParameters
    {
        MTEnum.PulseReceiverType ReceiverType { get; }
        double MeasurementWidth { get; set; }
        double StartDelay { get; set; }
        double StopDelay { get; set; }
        bool IsValid { get; }
        bool IsAtMinMeasWidth { get; } // not limited to the start or stop delay
        bool ValidateStartDelay(MTEnum.DigitizerProcessingMode mode);
    }
}
