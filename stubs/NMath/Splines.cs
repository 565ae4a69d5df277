// Stand-in for outside code: the CenterSpace NMath function and interpolation classes this
// project calls (OneVariableFunction, the splines), written from its callers.
using System;

namespace CenterSpace.NMath.Core
{
  /// <summary>A function of one real variable.</summary>
  [Serializable]
  public abstract class OneVariableFunction
  {
    public abstract double Evaluate(double x);
    public DoubleVector Evaluate(DoubleVector x) { var r = new DoubleVector(x.Length); for (int i = 0; i < x.Length; i++) r[i] = Evaluate(x[i]); return r; }
  }

  /// <summary>Base of the tabulated interpolants: sorted abscissas xs_ with values ys_.</summary>
  [Serializable]
  public abstract class TabulatedFunction : OneVariableFunction
  {
    protected double[] xs_, ys_;

    protected TabulatedFunction(double[] x, double[] y)
    {
      if (x.Length != y.Length) throw new MismatchedSizeException("Interpolation: x and y differ in length.");
      if (x.Length < 2) throw new NMathException("Interpolation needs at least two points.");
      xs_ = (double[])x.Clone(); ys_ = (double[])y.Clone();
      Array.Sort(xs_, ys_);
    }

    public int NumberOfTabulatedValues { get { return xs_.Length; } }
    public double GetX(int i) { return xs_[i]; }
    public double GetY(int i) { return ys_[i]; }

    /// <summary>Index i of the interval [xs_[i], xs_[i+1]] used for x; the end intervals extend outwards.</summary>
    protected int Interval(double x)
    {
      int i = Array.BinarySearch(xs_, x);
      if (i < 0) i = ~i - 1;
      return Math.Max(0, Math.Min(xs_.Length - 2, i));
    }
  }

  /// <summary>Piecewise-linear interpolation, extrapolated with the end segments.</summary>
  [Serializable]
  public class LinearSpline : TabulatedFunction
  {
    public LinearSpline(double[] x, double[] y) : base(x, y) { }
    public LinearSpline(DoubleVector x, DoubleVector y) : base(x.ToArray(), y.ToArray()) { }

    public override double Evaluate(double x)
    {
      int i = Interval(x);
      double t = (x - xs_[i]) / (xs_[i + 1] - xs_[i]);
      return ys_[i] + t * (ys_[i + 1] - ys_[i]);
    }
  }

  /// <summary>
  /// Cubic spline through the points with zero second derivative at both ends (natural end
  /// conditions), extrapolated with the end cubics.
  /// </summary>
  [Serializable]
  public class CubicSpline : TabulatedFunction
  {
    protected double[] m_;   // second derivatives at the points

    public CubicSpline(double[] x, double[] y) : base(x, y) { Solve(); }
    public CubicSpline(DoubleVector x, DoubleVector y) : this(x.ToArray(), y.ToArray()) { }

    void Solve()
    {
      int n = xs_.Length;
      m_ = new double[n];
      if (n < 3) return;
      // tridiagonal system for the inner second derivatives (Thomas algorithm)
      var c = new double[n]; var d = new double[n];
      for (int i = 1; i < n - 1; i++)
      {
        double h0 = xs_[i] - xs_[i - 1], h1 = xs_[i + 1] - xs_[i];
        double a = h0, b = 2 * (h0 + h1), cc = h1;
        double r = 6 * ((ys_[i + 1] - ys_[i]) / h1 - (ys_[i] - ys_[i - 1]) / h0);
        double den = b - a * c[i - 1];
        c[i] = cc / den;
        d[i] = (r - a * d[i - 1]) / den;
      }
      for (int i = n - 2; i >= 1; i--) m_[i] = d[i] - c[i] * m_[i + 1];
    }

    public DoubleVector SecondDerivativeAtControlPoints { get { return new DoubleVector((double[])m_.Clone()); } }

    public override double Evaluate(double x)
    {
      int i = Interval(x);
      double h = xs_[i + 1] - xs_[i], a = (xs_[i + 1] - x) / h, b = (x - xs_[i]) / h;
      return a * ys_[i] + b * ys_[i + 1] + ((a * a * a - a) * m_[i] + (b * b * b - b) * m_[i + 1]) * h * h / 6;
    }

    public double SplineInterpolation(double x) { return Evaluate(x); }
  }

  /// <summary>Cubic spline with natural end conditions.</summary>
  [Serializable]
  public class NaturalCubicSpline : CubicSpline
  {
    public NaturalCubicSpline(double[] x, double[] y) : base(x, y) { }
    public NaturalCubicSpline(DoubleVector x, DoubleVector y) : base(x, y) { }
  }
}

// Namespaces that the project's files name in using directives while using none of their types.
namespace CenterSpace.NMath.Analysis { }
namespace CenterSpace.NMath.LinearAlgebra { }
namespace CenterSpace.NMath.Stats { }
namespace CenterSpace.NMath.Signals { }
namespace CenterSpace.NMath.Optimization { }
namespace CenterSpace.NMath.ODESolvers { }
namespace CenterSpace.NMath.Core.Fft { }
