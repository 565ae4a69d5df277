using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The calibrator's side of the secondary match correction: whether it can be applied, the K
    /// value for its gate and the peak found for each S-parameter response.
    /// </summary>
    internal partial class RFCalibrator
    {
        [NonSerialized]
        private Dictionary<MTEnum.ResponseEnum, ISMCPeakParameter> smcPeakParameters;

        /// <summary>
        /// The correction works on calibrated data: it can be applied when it is enabled and the
        /// calibration is on.
        /// </summary>
        internal bool CanApplySecondaryMatchCorrection
        {
            get { return this.IsSecondaryMatchCorrectionEnabled && this.CalStatus; }
        }

        /// <summary>
        /// The user's K value (the cal options' SMC K value) serves every setup type.
        /// </summary>
        public double GetSecondaryMatchKValueToUse(MTEnum.SMCSetupType setupType)
        {
            return this.SecondaryMatchKValueToUse;
        }

        /// <summary>
        /// One peak record for each S-parameter response (S11, S21 ...), made on first use with
        /// default values.
        /// </summary>
        internal Dictionary<MTEnum.ResponseEnum, ISMCPeakParameter> SMCPeakParameters
        {
            get
            {
                if (this.smcPeakParameters == null)
                {
                    this.smcPeakParameters = new Dictionary<MTEnum.ResponseEnum, ISMCPeakParameter>();
                    foreach (MTEnum.ResponseEnum response in Enum.GetValues(typeof(MTEnum.ResponseEnum)))
                    {
                        string name = response.ToString();
                        if (name.Length == 3 && name[0] == 'S' && char.IsDigit(name[1]) && char.IsDigit(name[2])
                            && !this.smcPeakParameters.ContainsKey(response))
                        {
                            SMCPeakParameter peak = new SMCPeakParameter();
                            peak.DefaultParameters();
                            this.smcPeakParameters.Add(response, peak);
                        }
                    }
                }
                return this.smcPeakParameters;
            }
        }
    }
}
