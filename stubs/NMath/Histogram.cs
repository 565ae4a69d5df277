// Stand-in for outside code: the CenterSpace NMath classes Histogram and Interval, with only what
// this project calls (equal-width bins between a minimum and a maximum, counts, a bin's interval
// test), written from the callers.
using System;

namespace CenterSpace.NMath.Core
{
  /// <summary>A real interval [Min, Max) or, for the last bin of a histogram, [Min, Max].</summary>
  public class Interval
  {
    private readonly double min;
    private readonly double max;
    private readonly bool maxIncluded;

    public Interval(double min, double max, bool maxIncluded)
    {
      this.min = min;
      this.max = max;
      this.maxIncluded = maxIncluded;
    }

    public double Min { get { return min; } }
    public double Max { get { return max; } }

    public bool IsIn(double x)
    {
      return x >= min && (x < max || (maxIncluded && x == max));
    }
  }

  /// <summary>Counts of data in numBins equal-width bins from min to max.</summary>
  public class Histogram
  {
    private readonly Interval[] bins;
    private readonly int[] counts;

    public Histogram(int numBins, double min, double max)
    {
      if (numBins < 1)
        throw new ArgumentOutOfRangeException("numBins");
      bins = new Interval[numBins];
      counts = new int[numBins];
      double width = (max - min) / numBins;
      for (int i = 0; i < numBins; i++)
      {
        double lo = min + i * width;
        double hi = (i == numBins - 1) ? max : min + (i + 1) * width;
        bins[i] = new Interval(lo, hi, i == numBins - 1);
      }
    }

    public int NumBins { get { return bins.Length; } }
    public Interval[] Bins { get { return bins; } }
    public int[] Counts { get { return counts; } }

    /// <summary>Adds one datum to the bin that holds it; data outside all bins are not counted.</summary>
    public void AddData(double x)
    {
      for (int i = 0; i < bins.Length; i++)
      {
        if (bins[i].IsIn(x))
        {
          counts[i]++;
          return;
        }
      }
    }
  }
}
