// Stand-in for outside code: the CenterSpace NMath multivariable function and downhill simplex
// (Nelder-Mead) minimizer, with only what this project calls, written from the callers.
using System;
using CenterSpace.NMath.Core;

namespace CenterSpace.NMath.Analysis
{
  /// <summary>A function from a vector of parameters to a double.</summary>
  public class MultiVariableFunction
  {
    readonly Func<DoubleVector, double> f_;
    public MultiVariableFunction(Func<DoubleVector, double> function) { f_ = function; }
    public double Evaluate(DoubleVector x) { return f_(x); }
  }

  /// <summary>Minimizes a MultiVariableFunction without derivatives by the Nelder-Mead simplex method.
  /// Stops when both the spread of the function values over the simplex and the distance of every
  /// vertex from the best one are within Tolerance, or after MaxIterations iterations.</summary>
  public class DownhillSimplexMinimizer
  {
    public double Tolerance { get; set; }
    public int MaxIterations { get; set; }

    public DownhillSimplexMinimizer() : this(1e-5, 1000) { }
    public DownhillSimplexMinimizer(double tolerance, int maxIterations) { Tolerance = tolerance; MaxIterations = maxIterations; }

    /// <summary>The point where the search ended. The first simplex is the starting point and, for
    /// each coordinate, the point moved by 5% of that coordinate (0.00025 where it is 0).</summary>
    public DoubleVector Minimize(MultiVariableFunction f, DoubleVector start)
    {
      int n = start.Length;
      double[][] p = new double[n + 1][];
      double[] y = new double[n + 1];
      for (int i = 0; i <= n; i++)
      {
        p[i] = new double[n];
        for (int j = 0; j < n; j++) p[i][j] = start[j];
        if (i > 0) p[i][i - 1] += start[i - 1] != 0 ? 0.05 * start[i - 1] : 0.00025;
        y[i] = Eval(f, p[i]);
      }
      for (int iter = 0; iter < MaxIterations; iter++)
      {
        // order the vertices by value, best first
        Array.Sort(y, p);
        double spread = y[n] - y[0], size = 0;
        for (int i = 1; i <= n; i++)
          for (int j = 0; j < n; j++) size = Math.Max(size, Math.Abs(p[i][j] - p[0][j]));
        if (spread <= Tolerance && size <= Tolerance) break;

        double[] c = new double[n];
        for (int i = 0; i < n; i++)
          for (int j = 0; j < n; j++) c[j] += p[i][j] / n;
        double[] r = Along(c, p[n], -1.0);
        double fr = Eval(f, r);
        if (fr < y[0])
        {
          double[] e = Along(c, p[n], -2.0);
          double fe = Eval(f, e);
          if (fe < fr) { p[n] = e; y[n] = fe; } else { p[n] = r; y[n] = fr; }
        }
        else if (fr < y[n - 1]) { p[n] = r; y[n] = fr; }
        else
        {
          // contract towards the better of the worst vertex and its reflection
          double[] k = fr < y[n] ? Along(c, p[n], -0.5) : Along(c, p[n], 0.5);
          double fk = Eval(f, k);
          if (fk < Math.Min(fr, y[n])) { p[n] = k; y[n] = fk; }
          else
          {
            // shrink every vertex halfway towards the best
            for (int i = 1; i <= n; i++) { p[i] = Along(p[0], p[i], 0.5); y[i] = Eval(f, p[i]); }
          }
        }
      }
      int best = 0;
      for (int i = 1; i <= n; i++) if (y[i] < y[best]) best = i;
      return new DoubleVector(p[best]);
    }

    static double Eval(MultiVariableFunction f, double[] x) { return f.Evaluate(new DoubleVector((double[])x.Clone())); }

    /// <summary>c + t*(v - c).</summary>
    static double[] Along(double[] c, double[] v, double t)
    {
      double[] x = new double[c.Length];
      for (int j = 0; j < c.Length; j++) x[j] = c[j] + t * (v[j] - c[j]);
      return x;
    }
  }
}
