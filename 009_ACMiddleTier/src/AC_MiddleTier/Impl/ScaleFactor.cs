using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The saved scale of one graph type: the upper reference line, reference value and
    /// resolution, and the same three for the lower half of a split graph. A value set through a
    /// property is checked by that property's validator, when one is given.
    /// </summary>
    [Serializable]
    internal class ScaleFactor : IScaleFactor, IDisposable
    {
        private MTEnum.GraphTypeEnum graphType;
        private int referenceLine;
        private float referenceValue;
        private float resolution;
        private int lowerReferenceLine;
        private float lowerReferenceValue;
        private float lowerResolution;

        public ScaleFactor(MTEnum.GraphTypeEnum graphType)
        {
            this.graphType = graphType;
            SetToDefault();
        }

        internal MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
        }

        internal Validator<float> ResolutionValidator { get; set; }
        internal Validator<float> LowerResolutionValidator { get; set; }
        internal Validator<float> RefValueValidator { get; set; }
        internal Validator<float> LowerRefValueValidator { get; set; }
        internal Validator<int> RefLineValidator { get; set; }
        internal Validator<int> LowerRefLineValidator { get; set; }

        private static T Check<T>(Validator<T> validator, T value)
        {
            T result = value;
            if (validator != null)
                validator.Validate(value, ref result);
            return result;
        }

        public int ReferenceLine
        {
            get { return referenceLine; }
            set { referenceLine = Check(RefLineValidator, value); }
        }

        public float ReferenceValue
        {
            get { return referenceValue; }
            set { referenceValue = Check(RefValueValidator, value); }
        }

        public float Resolution
        {
            get { return resolution; }
            set { resolution = Check(ResolutionValidator, value); }
        }

        public int LowerReferenceLine
        {
            get { return lowerReferenceLine; }
            set { lowerReferenceLine = Check(LowerRefLineValidator, value); }
        }

        public float LowerReferenceValue
        {
            get { return lowerReferenceValue; }
            set { lowerReferenceValue = Check(LowerRefValueValidator, value); }
        }

        public float LowerResolution
        {
            get { return lowerResolution; }
            set { lowerResolution = Check(LowerResolutionValidator, value); }
        }

        /// <summary>
        /// The reference lines can go up to the number of graticule divisions; a line beyond the
        /// new count moves to the last division.
        /// </summary>
        internal void SetMaxRefLineValidator(ushort divisions)
        {
            if (RefLineValidator != null)
                RefLineValidator.ValidationSpec.Max = divisions;
            if (LowerRefLineValidator != null)
                LowerRefLineValidator.ValidationSpec.Max = divisions;
            if (referenceLine > divisions)
                referenceLine = divisions;
            if (lowerReferenceLine > divisions)
                lowerReferenceLine = divisions;
        }

        internal void SetToDefault()
        {
            referenceLine = 5;
            resolution = 10.0f;
            referenceValue = 0.0f;
            lowerReferenceLine = 5;
            lowerResolution = 45.0f;
            lowerReferenceValue = 0.0f;
        }

        internal void InitializeFromClone(IScaleFactor clone)
        {
            referenceLine = clone.ReferenceLine;
            referenceValue = clone.ReferenceValue;
            resolution = clone.Resolution;
            lowerReferenceLine = clone.LowerReferenceLine;
            lowerReferenceValue = clone.LowerReferenceValue;
            lowerResolution = clone.LowerResolution;
        }

        /// <summary>
        /// Mirrors another graph type's scale into the upper half; the values were checked there.
        /// </summary>
        internal void SetUpperScaleFactors(int refLine, float resolution, float refValue)
        {
            this.referenceLine = refLine;
            this.resolution = resolution;
            this.referenceValue = refValue;
        }

        /// <summary>
        /// Mirrors another graph type's scale into the lower half; the values were checked there.
        /// </summary>
        internal void SetLowerScaleFactors(int refLine, float resolution, float refValue)
        {
            this.lowerReferenceLine = refLine;
            this.lowerResolution = resolution;
            this.lowerReferenceValue = refValue;
        }

        public void Dispose()
        {
            ResolutionValidator = null;
            LowerResolutionValidator = null;
            RefValueValidator = null;
            LowerRefValueValidator = null;
            RefLineValidator = null;
            LowerRefLineValidator = null;
        }
    }
}
