/*
 * Holds summary statistics in public fields (count, sum, mean, min, max, range, variance, standard
 * deviation and three-sigma), all zeroed by Init at construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Mathematical utility.
    /// </summary>
    public class StatResult
    {
        public uint Count;
        public double Sum, Mean;
        public double Min, Max, Range;
        public double Variance;
        public double StdDev,ThreeSigma;
        internal double SumOfError;
        internal double SumOfErrorSquare;
        public StatResult()
        {
            this.Init();
        }

        public void Init()
        {
            // SumOfError and SumOfErrorSquare are not reset here.
            Count = 0;
            Min = Max = Range = Mean = Sum = StdDev = Variance = ThreeSigma = 0;
        }

    }
}
