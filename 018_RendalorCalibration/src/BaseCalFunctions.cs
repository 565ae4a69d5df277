namespace Rendalor.Calibration
{
    /// <summary>
    /// Helper functions shared by the calibration classes.
    /// </summary>
    public static class BaseCalFunctions
    {
        /// <summary>
        /// This function allows the user to find the index
        /// of the frequency that was asked for. In any given 
        /// calibration, there are 'N' frequencies that the 
        /// calibration uses, these are stored in an array, so,
        /// if you know what frequency you are expecting to use,
        /// just ask for its index.
        /// </summary>
        /// <param name="freq">Array of doubles, which are frequencies</param>
        /// <param name="xfreq">Frequency asked for</param>
        /// <returns>The index of it in the array</returns>
        public static int FreqWrap(double[] freq, double xfreq)
        {
            // Returns the index of the first value at or above xfreq, assuming ascending order, or
            // freq.Length if every value is lower. With 1, 2, 3 GHz, asking for 2.5 gives 2, and
            // asking for 4 gives 3, one past the end.
            int xsize = freq.Length;
            int xlow = 0;
            while((xlow < xsize) && (freq[xlow] < xfreq))
            {
                xlow++;
            }
            return(xlow);
        }
    }
}
