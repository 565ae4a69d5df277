using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The calibrator's mixer cal power settings: those of the mixer cal setup in its common cal
    /// parameters.
    /// </summary>
    internal partial class RFCalibrator
    {
        public IMixerCalPowerConfigurations MixerCalPowerConfigurations
        {
            get
            {
                ICommonRFCalParams common = this.CommonRFAccess as ICommonRFCalParams;
                return (common != null && common.MixerCalSetup != null) ? common.MixerCalSetup.PowerConfigurations : null;
            }
        }

        /// <summary>The power settings of the receiver cal steps.</summary>
        public IMixerCalPowerSettings MixerRcvrCalPowerSettings
        {
            get
            {
                IMixerCalPowerConfigurations configurations = this.MixerCalPowerConfigurations;
                return configurations != null ? configurations.RcvrStepSettings : null;
            }
        }
    }
}
