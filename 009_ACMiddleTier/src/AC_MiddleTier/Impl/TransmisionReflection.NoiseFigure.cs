using System;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The transmission/reflection application's correlated differential noise figure measurement
    /// (option 048), whose processing indicator the noise figure setups stop and force.
    /// </summary>
    internal partial class TransmisionReflection
    {
        private DiffNoiseFigureCorrMeasurement diffNFCorrMeasurement;

        /// <summary>Made with the application's action class the first time it is asked for.</summary>
        internal DiffNoiseFigureCorrMeasurement DiffNFCorrMeasurement
        {
            get
            {
                if (this.diffNFCorrMeasurement == null)
                {
                    this.diffNFCorrMeasurement = new DiffNoiseFigureCorrMeasurement(base.AppActionClass);
                }
                return this.diffNFCorrMeasurement;
            }
        }
    }
}
