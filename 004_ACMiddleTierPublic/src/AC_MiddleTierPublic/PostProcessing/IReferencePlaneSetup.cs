/*
 * Reference plane settings: distance, time, phase offset, loss, a frequency-dependent loss with
 * its reference frequency, mismatch suppression, an exponent and a terminator type, plus two
 * parameterless auto functions.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IReferencePlaneSetup
    {
        void AutoFunc();
        void AutoFuncLossAndLength();
        double Distance { get; set; }
        double Time { get; set; }
        float PhaseOffset { get; set; }
        double Loss { get; set; }
        double FreqDependentRefLoss { get; set; }
        double FreqDependentRefFrequency { get; set; }
        bool SuppressMismatch { get; set; }
        float ExponentVal { get; set; }
        MTEnum.ReferencePlaneTerminatorType TerminatorType { get; set; }
    }
}
