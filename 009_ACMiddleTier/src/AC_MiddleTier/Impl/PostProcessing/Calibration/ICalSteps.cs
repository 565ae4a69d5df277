

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The CalStepsTwoPortWithTestSet members its callers use through this interface.
    /// </summary>
    public interface ICalSteps
    {
        ICalStepsData CalStepsData { get; set; }
        int PrepareSteps(ref ACDoSteps[] doCalSteps);
    }
}
