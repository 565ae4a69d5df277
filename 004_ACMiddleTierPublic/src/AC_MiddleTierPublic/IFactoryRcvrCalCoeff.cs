/*
 * Receiver cal coefficients for one attenuator step as a float list, plus the effective power
 * used.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IFactoryRcvrCalCoeff
    {
        MTEnum.AttenuationSteps AttenuatorStep { get; } 
        List<float> CalCoeffList { get; } 
        float CalEffPwrUsed { get; } 
    }
}
