using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Checks a port's sweep power setting: a value outside the spec is refused (and clamped by
    /// the dependency check, as the frequency validators do); the dependency check keeps it in
    /// step with the port's other powers.
    /// </summary>
    [Serializable]
    abstract class PowerValidator : RangeValidator<float>
    {
        protected MTEnum.PortNumberEnum portNum;

        protected PowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec)
        {
            portNum = num;
        }

        /// <summary>
        /// The port's power sweep settings, read from the channel objects' power sweep collection.
        /// </summary>
        protected IPowerSweepPortPower iPortPower
        {
            get { return ChannelObjects.PowerSweepPortPowerCollection[portNum]; }
        }

        public override void Validate(float newValue, ref float result)
        {
            try
            {
                if (newValue > valSpec.Max || newValue < valSpec.Min)
                {
                    throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid Power entered");
                }
            }
            finally
            {
                DependencyCheck(newValue, ref result);
            }
        }

        public abstract void DependencyCheck(float newValue, ref float result);

        protected float Clamp(float newValue)
        {
            if (newValue > valSpec.Max)
                return valSpec.Max;
            if (newValue < valSpec.Min)
                return valSpec.Min;
            return newValue;
        }
    }

    /// <summary>
    /// Clamps the sweep start power and keeps it below the stop power (1 dB apart at a limit).
    /// </summary>
    [Serializable]
    class StartPowerValidator : PowerValidator
    {
        public StartPowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec, num)
        {
        }

        public override void DependencyCheck(float newValue, ref float result)
        {
            result = newValue;
            if (newValue > valSpec.Max)
            {
                if (iPortPower.StopPower <= valSpec.Max)
                    result = iPortPower.StopPower - 1.0f;
                else
                    result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                if (iPortPower.StopPower == valSpec.Min)
                    result = valSpec.Min + 1.0f;
                else
                    result = valSpec.Min;
            }
            else if (newValue > iPortPower.StopPower)
            {
                result = iPortPower.StopPower - 1.0f;
            }
            valSpec.Val = result;
        }
    }

    /// <summary>
    /// Clamps the sweep stop power and keeps it above the start power (1 dB apart at a limit).
    /// </summary>
    [Serializable]
    class StopPowerValidator : PowerValidator
    {
        public StopPowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec, num)
        {
        }

        public override void DependencyCheck(float newValue, ref float result)
        {
            result = newValue;
            if (newValue > valSpec.Max)
            {
                if (iPortPower.StartPower == valSpec.Max)
                    result = valSpec.Max - 1.0f;
                else
                    result = valSpec.Max;
            }
            else if (newValue < valSpec.Min)
            {
                result = Math.Max(valSpec.Min, iPortPower.StartPower + 1.0f);
            }
            else if (newValue < iPortPower.StartPower)
            {
                result = iPortPower.StartPower + 1.0f;
            }
            valSpec.Val = result;
        }
    }

    /// <summary>
    /// Keeps the power step positive and no larger than the port's start to stop span.
    /// </summary>
    [Serializable]
    class StepSizePowerValidator : PowerValidator
    {
        public StepSizePowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec, num)
        {
        }

        public override void Validate(float newValue, ref float result)
        {
            try
            {
                if (newValue <= 0)
                {
                    throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid Power Step entered");
                }
            }
            finally
            {
                DependencyCheck(newValue, ref result);
            }
        }

        public override void DependencyCheck(float newValue, ref float result)
        {
            float span = Math.Abs(iPortPower.StopPower - iPortPower.StartPower);
            if (newValue <= 0)
                result = Math.Min(1.0f, span);
            else if (newValue > span)
                result = span;
            else
                result = newValue;
            valSpec.Val = result;
        }
    }

    /// <summary>
    /// Clamps the single (fixed) power into the port's power range.
    /// </summary>
    [Serializable]
    class SinglePowerValidator : PowerValidator
    {
        public SinglePowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec, num)
        {
        }

        public override void DependencyCheck(float newValue, ref float result)
        {
            result = Clamp(newValue);
            valSpec.Val = result;
        }
    }

    /// <summary>
    /// Clamps the power offset (the gain or loss between the port and the DUT) into its range.
    /// </summary>
    [Serializable]
    class PowerOffsetPowerValidator : PowerValidator
    {
        public PowerOffsetPowerValidator(ValidationSpec<float> validationSpec, MTEnum.PortNumberEnum num)
            : base(validationSpec, num)
        {
        }

        public override void DependencyCheck(float newValue, ref float result)
        {
            result = Clamp(newValue);
            valSpec.Val = result;
        }
    }
}
