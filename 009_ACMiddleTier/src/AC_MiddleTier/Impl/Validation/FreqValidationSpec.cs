/*
 * Holds a double-valued range whose Min and Max setters keep the bounds ordered: moving one bound
 * past the other pushes the other one StepSize beyond it. The public constructors pass straight to
 * the base ValidationSpec<double>.
 */
using System;
using System.Linq;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.Validation
{
    [Serializable]
    class FreqValidationSpec : ValidationSpec<double>
    {
        /// <summary>
        /// Deserialization constructor, which the serialization machinery calls to rebuild the
        /// object from the stored data.
        /// </summary>
        protected FreqValidationSpec(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public FreqValidationSpec(double min, double max)
            : base(min, max)
        {
        }

        public FreqValidationSpec(double min, double max, ActionBitField.Flag action)
            : base(min, max, action)
        {
        }

        public FreqValidationSpec(double min, double max, double stepSize, ActionBitField.Flag action)
          : base(min, max, stepSize, action)
        {
        }

        public override double Max
        {
            get
            {
                return base.Max;
            }
            set
            {
                base.Max = value;
                // The new value is stored before the check, so it wins. With Min 5 and StepSize 1,
                // setting Max to 3 moves Min to 2.
                if (base.Max < base.Min)
                    base.Min = base.Max - base.StepSize;
            }
        }
        public override double Min
        {
            get
            {
                return base.Min;
            }
            set
            {
                base.Min = value;
                // This mirrors the Max setter: with Max 10 and StepSize 1, setting Min to 12 moves
                // Max to 13.
                if (base.Min > base.Max)
                    base.Max = base.Min + base.StepSize;
            }
        }
    }
}
