
    namespace AC_MiddleTierPublic
    {
        /// <summary>
        /// One trace point that failed its limit test.
        /// </summary>
        public interface ILimitFailPoint
        {
            /// <summary>
            /// continous x data
            /// </summary>
            double ValueX { get; set; }
            
            /// <summary>
            /// resampled discrete y data
            /// </summary>
            float  ValueY { get; set; }

            /// <summary>
            /// original data that fails to pass the limit test
            /// </summary>
            float FailedYValue { get; set; }

            /// <summary>
            /// display type: Phase, Log, Distance etc...
            /// </summary>
            MTEnum.LimitTestType TestType { get; set; }
        }
    }
