using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Range check of a system-wide setting (e.g. the channel layout); its spec's action is raised
    /// on the system action class by the caller.
    /// </summary>
    [Serializable]
    class SystemRangeValidator<T> : RangeValidator<T>
    {
        public SystemRangeValidator(ValidationSpec<T> validationSpec)
            : base(validationSpec)
        {
        }
    }

    /// <summary>
    /// Step attenuator setting in dB: refused outside [Min, Max]; with a step size in the spec
    /// the value is set to the nearest step.
    /// </summary>
    [Serializable]
    class AttenuatorValidator : RangeValidator<int>
    {
        public AttenuatorValidator(ValidationSpec<int> validationSpec)
            : base(validationSpec)
        {
        }

        public override void Validate(int newValue, ref int result)
        {
            Compare(newValue, valSpec.Max, valSpec.Min);
            result = newValue;
            if (valSpec.StepSize > 0)
            {
                int steps = (int)Math.Round((double)(newValue - valSpec.Min) / valSpec.StepSize, MidpointRounding.AwayFromZero);
                result = Math.Min(valSpec.Max, valSpec.Min + steps * valSpec.StepSize);
            }
            valSpec.Val = result;
        }
    }
}
