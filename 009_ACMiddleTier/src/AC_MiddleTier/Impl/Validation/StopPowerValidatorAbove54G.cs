using System;
using System.Linq;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Validator class ofr stop power for above 54G
    /// </summary>
    [Serializable]
    class StopPowerValidatorAbove54G : PowerValidator
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="validationSpec"></param>
        public StopPowerValidatorAbove54G(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num) 
            : base(validationSpec, num)
        {
        }
        #endregion Constructors

        /// <summary>
        /// Implementation of the DependencyCheck for Stop Power for >54G bands
        /// </summary>
        /// <param name="newValue"></param>
        /// <param name="result"></param>
        public override void DependencyCheck(float newValue, ref float result)
        {
            // Clamps the stop power for bands above 54 GHz into [Min, Max] and keeps it above the
            // start power. At the top the value is clamped to Max with no check against start.
            result = newValue;

            if (newValue > valSpec.Max)
            {
                result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                // Stop is set to Min, or to 1 dB above start if that is higher, for example start
                // at Min -30 gives -29, so stop stays above start.
                result = Math.Max(valSpec.Min, iPortPower.StartPowerAbove54G + 1.0f);
            }
            else if (newValue < iPortPower.StartPowerAbove54G)
            {
                result = iPortPower.StartPowerAbove54G + 1.0f;
            }

            valSpec.Val = result;

        }
    }
}
