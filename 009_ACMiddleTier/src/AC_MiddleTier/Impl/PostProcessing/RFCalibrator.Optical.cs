using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// How the electro-optical measurements put a stored calibration (read from a CHX file) or a
    /// saved coefficient set into the channel's calibrator.
    /// </summary>
    internal partial class RFCalibrator
    {
        /// <summary>
        /// The channel takes over the stored calibration: its settings, port selection and error
        /// coefficients; the calibration is marked present and on, and the base calibration is
        /// rebuilt from it.
        /// </summary>
        internal void ApplyExistingCal(RFCalibrator cal)
        {
            if (cal == null)
                return;
            this.AssignExistingCal(cal, true);
            ((IICommonRFCalParamAccess)this.ExistingCal).AssignExistCalPortSelection(cal.ExistingCal.PortSelection);
            RFCalCoefficientCollection.CopyRFCalCollection(this.CoefficientsCollection, cal.CoefficientsCollection);
            this.CalExist = true;
            this.CalStatus = true;
            this.RecallBaseCal();
        }

        /// <summary>
        /// As ApplyExistingCal, and the calibration then records the optical measurement type
        /// it carries (EO, OE or both).
        /// </summary>
        internal void ApplyExistingCalFromOEEO(RFCalibrator cal, MTEnum.OpticalCalType opticalType)
        {
            ApplyExistingCal(cal);
            CommonRFCalParamAccess existing = this.ExistingCal as CommonRFCalParamAccess;
            if (existing != null)
                existing.OpticalCalType = opticalType;
            CommonRFCalParamAccess common = this.CommonRFAccess as CommonRFCalParamAccess;
            if (common != null)
                common.OpticalCalType = opticalType;
        }

        /// <summary>
        /// The error coefficients become the given set (the original or the optical one) and the
        /// base calibration is rebuilt from them.
        /// </summary>
        internal void InputCoeff(IRFCalCoefficientCollection coeff)
        {
            if (coeff != null && !object.ReferenceEquals(coeff, this.CoefficientsCollection))
                RFCalCoefficientCollection.CopyRFCalCollection(this.CoefficientsCollection, coeff);
            this.RecallBaseCal();
        }
    }
}
