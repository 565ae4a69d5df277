using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One limit point, used both as a point on a limit line and as a recorded test failure.
    /// </summary>
    [Serializable]
    class LimitPoint : ILimitPoint, ILimitFailPoint
    {
        int index;
        double valueX;
        float valueY;
        float failedYValue;
        /// <summary>
        /// Defaults to upper test; only the failure constructor sets another type.
        /// </summary>
        MTEnum.LimitTestType limitTestType = MTEnum.LimitTestType.UPPER_TEST;

        /// <summary>
        /// Plain limit point: the test type stays upper and FailedYValue stays 0.
        /// </summary>
        internal LimitPoint(int index, double valueX, float valueY)
        {
            Index = index;
            this.valueX = valueX;
            this.valueY = valueY;
        }

        /// <summary>
        /// Failure point: valueY holds the limit value and failedYValue holds the measured value
        /// that broke it.
        /// </summary>
        internal LimitPoint(MTEnum.LimitTestType testType, double valueX, float valueY, int index,float failedYValue)
        {
            this.valueX = valueX;
            this.valueY = valueY;
            this.limitTestType = testType;
            this.index = index;
            this.failedYValue = failedYValue;
        }

        #region ILimitFailPoint members

        /// <summary>
        /// Gets or sets index used only by limit fail point.
        /// </summary>
        /// <seealso cref="ILimitFailPoint">Index Use only by <c>Limit Fail Point</c></seealso>
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>
        /// Gets or sets X value.
        /// </summary>
        public double ValueX
        {
            get
            {
                return valueX;
            }
            set
            {
                valueX = value;
            }
        }

        /// <summary>
        /// Gets or sets Y value.
        /// </summary>
        public float ValueY
        {
            get
            {
                return valueY;
            }
            set
            {
                valueY = value;
            }
        }

        /// <summary>
        /// Gets or sets test type - upper limit or lower limit
        /// </summary>
        public MTEnum.LimitTestType TestType
        {
            get
            {
                return limitTestType;
            }
            set
            {
                limitTestType = value;
            }
        }

        /// <summary>
        /// Gets or sets the failed Y value of the point.
        /// </summary>
        public float FailedYValue
        {
            get
            {
                return failedYValue;
            }
            set
            {
                failedYValue = value;
            }
        }
        #endregion
    }
}
