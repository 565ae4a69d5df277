using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The calibration actions the RF calibrator still needs; CheckNeededAction works them out.
    /// </summary>
    internal interface IIRFCalibratorCalAction
    {
        CalActionBitField CalActionNeeded { get; set; }

        void CheckNeededAction();
    }
}
