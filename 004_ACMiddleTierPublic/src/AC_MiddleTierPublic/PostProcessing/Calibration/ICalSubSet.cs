/*
 * One calibration, identified by CalNum, with its port selection and type, a used flag, and checks
 * on which of its measurements are done.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalSubSet
    {
        MTEnum.CalNum CalNum { get; }
        MTEnum.CalPort PortSelection { get; set; }
        MTEnum.CalTypeSubSet CalType { get; set; }
        bool IsUsed { get; }

        bool CompleteNeededMeasurement { get; }

        bool CheckIfReflectionMeasurementCompleteFor12Term();
        bool CheckIfReflectiveMeasurementCompleteFor12TermLRX();
        bool CheckIfHasAnyMeasurementDone();
    }
}
