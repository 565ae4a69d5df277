using System.Linq;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Calculate MeanCalculator 
    /// </summary>
    public class MeanCalculator
    {
        #region MEMBERS
        /// <summary>
        /// Stores Sum of the values
        /// </summary>
        double sum;
        /// <summary>
        /// Stores Count of the entities.
        /// </summary>
        int count;
        #endregion MEMBERS

        /// <summary>
        /// Calculate means
        /// </summary>
        /// <param name="data">double value for mean</param>
        public void AddData(double data)
        {
            // Sums all values without bounds or rounding.
            this.sum += data;
            this.count++;
        }

        /// <summary>
        /// Calculate MeanCalculator from methods
        /// </summary>
        public double Mean
        {
            get
            {
                // Divides by 1 when empty, so the mean of no data is 0 rather than NaN.
                int divisor = this.count == 0 ? 1 : this.count;
                return this.sum / divisor;
            }
        }
    }
}
