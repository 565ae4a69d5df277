/*
 * Clamps a requested above-54G start power into the spec's Min and Max and keeps it below the
 * port's StopPowerAbove54G, then stores the result in valSpec.Val.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Validator class vor start power for above 54G
    /// </summary>
    [Serializable]
    class StartPowerValidatorAbove54G : PowerValidator
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="validationSpec"></param>
        public StartPowerValidatorAbove54G(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            :base(validationSpec, num)
        {
        }
        #endregion Constructors

        /// <summary>
        /// Dependency check for start power for >54G bands
        /// </summary>
        /// <param name="newValue"></param>
        /// <param name="result"></param>
        public override void DependencyCheck(float newValue, ref float result)
        {
            result = newValue;

            // With Max 10, stop 5 and a request of 12, the result is 5 - 1 = 4; with stop above
            // Max it is Max.
            if (newValue > valSpec.Max)
            {
                if (iPortPower.StopPowerAbove54G <= valSpec.Max)
                    result = iPortPower.StopPowerAbove54G - 1.0f;
                else
                    result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                // With Min -30, stop -30 and a request of -40, the result is -29; otherwise it is
                // Min.
                if (iPortPower.StopPowerAbove54G == valSpec.Min)
                    result = valSpec.Min + 1.0f;
                else
                    result = valSpec.Min;
            }
            else if (newValue > iPortPower.StopPowerAbove54G)
            {
                // With stop 0 and an in-range request of 3, the result is -1.
                result = iPortPower.StopPowerAbove54G - 1.0f;
            }

            valSpec.Val = result;

        }

        
    }
}
