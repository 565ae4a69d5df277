/*
 * Holds twelve contiguous frequency bands, 1e7 to 6e9, as four parallel arrays indexed by band,
 * where each band's stop value sits just below the next band's start.
 */
namespace AC_MiddleTierPublic
{
    public class IFNormalizationConstants
    {
        public static double[]
            StartFreqVal = new double[] { 1e7, 1.543e7, 3.1055e7, 4.6875e7, 5.00e7, 
                                          1.00e8, 1.50e8, 1.875e8, 7.5e8, 
                                          1.5e9, 3.00000001e9, 4.00000001e9 },
            StopFreqVal = new double[]  { 1.5429999e7, 3.1054999e7, 4.6874999e7, 4.9999999e7, 
                                          9.9999999e7, 1.49999999e8, 1.87499999e8, 7.49999999e8, 
                                          1.499999999e9, 3.0e9, 4.0e9, 6e9 },
            StepSizeVal = new double[] { 236086.913, 744047.571429, 1216923, 1.04166633334e6, 
                                         2.38095233334e6, 3.846153769231e6, 5.357142714286e6, 
                                         1.4423076897436E7, 1.470588233334E7, 1.5E7, 1.515151514E7, 
                                         1.5267175565E7 };
        /// <summary>
        /// Index i pairs with StepSizeVal[i]: the step is about (StopFreqVal[i] - StartFreqVal[i])
        /// / (NumPoints[i] - 1), e.g. band 0 gives (1.5429999e7 - 1e7) / 23 ≈ 236087.
        /// </summary>
        public static int[]
            NumPoints = new int[] { 24, 22, 14, 4, 22, 14, 8, 40, 52, 101, 67, 132 };
    }
}
