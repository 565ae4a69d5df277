/*
 * Keeps running means of complex vectors, one float sum and one double sum held between calls.
 */
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// This is an object with the sole purpose of averaging data.
    /// </summary>
    public class Averager
    {
        private FloatComplexVector favg;
        private DoubleComplexVector davg;

        /// <summary>
        /// The first call must pass icount 0, since the sum is created only then; for example,
        /// inputs a then b with counts 0 then 1 return a, then (a + b) / 2.
        /// </summary>
        public FloatComplexVector avg(FloatComplexVector d, int icount)
        {
            int size = d.Length;
            if (icount == 0)
            {
                favg = new FloatComplexVector(size);
            }
            favg = favg + d;
            return(favg / new FloatComplex(icount + 1, 0));
        }

        public DoubleComplexVector avg(DoubleComplexVector d, int icount)
        {
            int size = d.Length;
            if (icount == 0)
            {
                davg = new DoubleComplexVector(size);
            }
            davg = davg + d;
            return (davg / new DoubleComplex(icount + 1, 0));
        }
    }
}
