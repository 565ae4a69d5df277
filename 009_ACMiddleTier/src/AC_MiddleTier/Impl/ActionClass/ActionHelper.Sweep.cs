using System;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The linear sweep lists: the step of a frequency or phase sweep, its frequencies and the
    /// index of the points that are measured.
    /// </summary>
    internal static partial class ActionHelper
    {
        /// <summary>
        /// Linear step for numSteps steps from start to stop; totalNumPoints becomes numSteps + 1.
        /// A single point has no step.
        /// </summary>
        public static void FindStepSize(double start, double stop, int numSteps, ref int totalNumPoints, ref double step)
        {
            totalNumPoints = numSteps + 1;
            step = (numSteps > 0) ? (stop - start) / numSteps : 0;
        }

        /// <summary>
        /// As FindStepSize, with the step on the synthesizer's 1 Hz grid (rounded, at least 1 Hz
        /// when the span is not zero).
        /// </summary>
        public static void FindStepSizeKittyHawk(double start, double stop, int numSteps, ref int totalNumPoints, ref double step)
        {
            FindStepSize(start, stop, numSteps, ref totalNumPoints, ref step);
            if (step != 0)
                step = Math.Sign(step) * Math.Max(1.0, Math.Round(Math.Abs(step)));
        }

        /// <summary>
        /// The phase increment for numSteps steps from startPhase to stopPhase, and the point
        /// count (numSteps + 1).
        /// </summary>
        public static void FindPhaseStepSize(double startPhase, double stopPhase, int numSteps, out int numPoints, out double increment)
        {
            numPoints = numSteps + 1;
            increment = (numSteps > 0) ? (stopPhase - startPhase) / numSteps : 0;
        }

        /// <summary>
        /// Fills freqList[0..numPoints-1] with start + i * step (totalPoints long at most); the
        /// last point is stop exactly, free of the rounding of the additions.
        /// </summary>
        public static void CalculatePositionalList(int totalPoints, int numPoints, double start, double stop, double step, IList<double> freqList)
        {
            int count = Math.Min(Math.Min(numPoints, totalPoints), freqList.Count);
            for (int i = 0; i < count; i++)
            {
                double value = start + i * step;
                freqList[i] = (step >= 0 ? value > stop : value < stop) ? stop : value;
            }
            if (count > 1)
                freqList[count - 1] = stop;
        }

        /// <summary>
        /// The index of the measured points, ended by -1: every point of the list, or in CW mode
        /// the one point nearest the CW frequency.
        /// </summary>
        public static void CalculateFreqIndex(int numPoints, List<double> freqList, List<int> freqInd, bool isCwOn, double cwFreq)
        {
            int count = Math.Min(Math.Min(numPoints, freqInd.Count - 1), freqList.Count);
            if (count < 0)
                return;
            if (isCwOn)
            {
                int nearest = FindClosestPositionalValue(cwFreq, freqList, count);
                for (int i = 0; i < count; i++)
                    freqInd[i] = nearest;
            }
            else
            {
                for (int i = 0; i < count; i++)
                    freqInd[i] = i;
            }
            freqInd[count] = -1;
        }
    }
}
