/*
 * Collects a list of doubles and computes summary statistics into the public Result object. Values
 * go in through AddData or the list-taking constructor. Analyze then makes two passes: the first
 * finds min, max, sum and count, and the second sums the deviations from the mean to give
 * variance, standard deviation and three sigma.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    public class MathStat
    {
        List<Double> data = new List<double>();
        public StatResult Result = new StatResult();
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public MathStat()
        {
            Init();
        }

        /// <summary>
        /// Constructor with data list input
        /// </summary>
        public MathStat(List<Double> dataVariable)
        {
            // Init clears the default list before it is replaced. From here on, data refers to the
            // caller's own list, so a later Init or AddData changes that caller's list.
            Init();
            data = dataVariable;
        }

        public void Init()
        {
            data.Clear();
            Result.Init();
        }

        public List<double> DataList
        {
            get 
            {
                return data;
            }
        }

        public void AddData(Double val)
        {
            data.Add(val);
        }

        /// <summary>
        /// Example with 2, 4, 6: Sum 12, Mean 4, Range 4, SumOfError 4, SumOfErrorSquare 8,
        /// Variance 8/2 = 4, StdDev 2, ThreeSigma 6.
        /// </summary>
        public void Analyze()
        {
            Result.Init();
            // An empty list returns here, leaving Result just as Init left it.
            if (data.Count <= 0) return;

            double sumSq = 0;
            double diffFromMeanSq = 0;
            double[] dataSqArray = new double[data.Count];
            double produtOfData = 1;
            double sumOfReciprocalData = 0; 

            for (int i = 0; i < data.Count; ++i)
            {
                if (i == 0)
                {
                    Result.Min = data[i];
                    Result.Max = data[i];
                    Result.Mean = data[i];
                    Result.Range = 0;
                }
                else
                {
                    if (data[i] < Result.Min) Result.Min = data[i];
                    if (data[i] > Result.Max) Result.Max = data[i];
                }
                Result.Sum += data[i];
                dataSqArray[i] = data[i]*data[i];
                sumSq += dataSqArray[i];
                produtOfData = produtOfData * data[i];
                sumOfReciprocalData = sumOfReciprocalData + (1 / data[i]);
            
            }    

            // Simple out analysis
            Result.Count = (uint)data.Count;
            Result.Mean = Result.Sum / (double)Result.Count;
            Result.Range = Result.Max - Result.Min;

            double sumOfError = 0;
            double diffFromMeanSqSum = 0;
            for (int i = 0; i < data.Count; ++i)
            {
                double diff = (data[i] - Result.Mean);
                double diffSq = diff * diff;
                sumOfError += Math.Abs(diff);
                diffFromMeanSqSum += diffSq;
            }
            Result.SumOfError = sumOfError;
            Result.SumOfErrorSquare = diffFromMeanSqSum;

            diffFromMeanSq = diffFromMeanSqSum;
            // This is the sample variance, divided by Count − 1. With a single value it is 0/0, so
            // Variance, StdDev and ThreeSigma come out NaN.
            Result.Variance = diffFromMeanSq / ((double)Result.Count - 1.0);

            Result.StdDev = Math.Sqrt(Result.Variance);
            Result.ThreeSigma = 3.0 * Result.StdDev;
        }
    }
}
