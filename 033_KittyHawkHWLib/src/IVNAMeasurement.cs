/*
 * Declares how callers fetch VNAMeasurementData records, either the next one in sequence or a
 * single reading, reset the measurements, and read SELF_TEST_INFO results.
 */
namespace KittyHawkHWLib
{
    public interface IVNAMeasurement
    {
        int NumberOfSelfTests();

        bool GetNextMeasurement(ref VNAMeasurementData MeasurementData);

        bool GetSingleMeasurement(ref VNAMeasurementData MeasurementData);

        void ResetVNAMeasurements();

        bool GetSelfTestResults(ref SELF_TEST_INFO SelfTestResults);
    }
}
