// Stand-in for outside code: the CenterSpace NMath helpers SpecialFunction and FourierUtils, with
// only what this project calls, written from the callers.
using System;

namespace CenterSpace.NMath.Core
{
  public static class SpecialFunction
  {
    /// <summary>Inverse hyperbolic cosine; NaN below 1.</summary>
    public static double acosh(double x) { return Math.Log(x + Math.Sqrt(x * x - 1.0)); }

    /// <summary>Modified Bessel function of the first kind, order 0: the sum of (x/2)^2k / (k!)^2.
    /// Every term is positive, so the series is summed until a term no longer changes the sum.</summary>
    public static double besseli0(double x)
    {
      double q = x * x / 4.0, term = 1.0, sum = 1.0;
      for (int k = 1; k < 100000; k++)
      {
        term *= q / ((double)k * k);
        double next = sum + term;
        if (next == sum || double.IsInfinity(next)) return next;
        sum = next;
      }
      return sum;
    }
  }

  public static class FourierUtils
  {
    /// <summary>The smallest p with 2^p at least n (n = 2^p gives p).</summary>
    public static int Log2(int n)
    {
      int p = 0;
      while ((1 << p) < n) p++;
      return p;
    }

    public static int Pow2(int p) { return 1 << p; }

    /// <summary>Puts the elements in bit-reversed index order, the input order of an in-place radix-2 FFT.
    /// The length must be a power of two.</summary>
    public static void ReorderArray(DoubleComplexVector data)
    {
      int n = data.Length, bits = Log2(n);
      if ((1 << bits) != n) throw new NMathException("Bit-reversal reordering needs a power-of-two length.");
      for (int i = 0; i < n; i++)
      {
        int r = 0;
        for (int b = 0, v = i; b < bits; b++, v >>= 1) r = (r << 1) | (v & 1);
        if (r > i) { DoubleComplex t = data[i]; data[i] = data[r]; data[r] = t; }
      }
    }
  }
}
