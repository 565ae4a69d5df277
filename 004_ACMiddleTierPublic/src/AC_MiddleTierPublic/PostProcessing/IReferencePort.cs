/*
 * Declares the contract for one port's reference-plane settings: distance, time, phase offset and
 * loss. It adds a frequency-dependent loss made of a loss value, a reference frequency and an
 * exponent.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for Reference port
    /// </summary>
    public interface IReferencePort
    {

        #region ... Methods ...

        void AutoFunc();

        #endregion

        #region ... Properties ...

        double Distance { get; set; }
        double Time { get; set; }
        /// <summary>
        /// Phase offset is a float, while every other quantity here is a double.
        /// </summary>
        float PhaseOffset { get; set; }
        double Loss { get; set; }

        #endregion

        double FreqDependentRefLoss { get; set; }
        double FreqDependentRefFrequency { get; set; }
        double ExponentVal { get; set; }
    }
}
