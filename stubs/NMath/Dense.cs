// Stand-in for outside code: the dense linear algebra behind the CenterSpace NMath stand-ins
// (LU, least squares, SVD, eigenvalues), as plain managed code in double precision.
using System;
using System.Numerics;
using CenterSpace.NMath.Core;

namespace CenterSpace.NMath.Kernel
{
  internal static class Dense
  {
    static Complex C(DoubleComplex z) { return new Complex(z.Real, z.Imag); }
    static DoubleComplex D(Complex z) { return new DoubleComplex(z.Real, z.Imaginary); }
    internal static Complex[,] ToC(DoubleComplex[,] a)
    {
      var r = new Complex[a.GetLength(0), a.GetLength(1)];
      for (int i = 0; i < a.GetLength(0); i++) for (int j = 0; j < a.GetLength(1); j++) r[i, j] = C(a[i, j]);
      return r;
    }
    internal static DoubleComplex[,] ToD(Complex[,] a)
    {
      var r = new DoubleComplex[a.GetLength(0), a.GetLength(1)];
      for (int i = 0; i < a.GetLength(0); i++) for (int j = 0; j < a.GetLength(1); j++) r[i, j] = D(a[i, j]);
      return r;
    }

    /// <summary>LU with partial pivoting in place: a = P L U, perm[i] the original row of row i.
    /// Returns false when a pivot is exactly zero (singular).</summary>
    internal static bool LU(Complex[,] a, int[] perm, out int sign)
    {
      int n = a.GetLength(0);
      sign = 1;
      bool regular = true;
      for (int i = 0; i < n; i++) perm[i] = i;
      for (int k = 0; k < n; k++)
      {
        int p = k; double best = Complex.Abs(a[k, k]);
        for (int i = k + 1; i < n; i++) if (Complex.Abs(a[i, k]) > best) { best = Complex.Abs(a[i, k]); p = i; }
        if (p != k)
        {
          for (int j = 0; j < n; j++) { Complex t = a[k, j]; a[k, j] = a[p, j]; a[p, j] = t; }
          int tp = perm[k]; perm[k] = perm[p]; perm[p] = tp; sign = -sign;
        }
        if (a[k, k] == Complex.Zero) { regular = false; continue; }
        for (int i = k + 1; i < n; i++)
        {
          a[i, k] /= a[k, k];
          for (int j = k + 1; j < n; j++) a[i, j] -= a[i, k] * a[k, j];
        }
      }
      return regular;
    }

    /// <summary>Solves L U x = P b for each column of b, with the factors from LU.</summary>
    internal static Complex[,] LUSolve(Complex[,] lu, int[] perm, Complex[,] b)
    {
      int n = lu.GetLength(0), nr = b.GetLength(1);
      var x = new Complex[n, nr];
      for (int r = 0; r < nr; r++)
      {
        for (int i = 0; i < n; i++)
        {
          Complex s = b[perm[i], r];
          for (int j = 0; j < i; j++) s -= lu[i, j] * x[j, r];
          x[i, r] = s;
        }
        for (int i = n - 1; i >= 0; i--)
        {
          Complex s = x[i, r];
          for (int j = i + 1; j < n; j++) s -= lu[i, j] * x[j, r];
          x[i, r] = s / lu[i, i];
        }
      }
      return x;
    }

    internal static Complex[,] Identity(int n) { var r = new Complex[n, n]; for (int i = 0; i < n; i++) r[i, i] = 1; return r; }

    internal static Complex[,] Multiply(Complex[,] a, Complex[,] b)
    {
      int m = a.GetLength(0), k = a.GetLength(1), n = b.GetLength(1);
      var c = new Complex[m, n];
      for (int i = 0; i < m; i++) for (int j = 0; j < n; j++) { Complex s = 0; for (int l = 0; l < k; l++) s += a[i, l] * b[l, j]; c[i, j] = s; }
      return c;
    }

    internal static Complex[,] ConjTranspose(Complex[,] a)
    {
      var r = new Complex[a.GetLength(1), a.GetLength(0)];
      for (int i = 0; i < a.GetLength(0); i++) for (int j = 0; j < a.GetLength(1); j++) r[j, i] = Complex.Conjugate(a[i, j]);
      return r;
    }

    /// <summary>
    /// Minimum-norm least-squares solution of A X = B by Householder QR with column pivoting
    /// followed by the minimum-norm solution of the leading rank rows. A is overwritten by R.
    /// </summary>
    internal static DoubleComplex[,] LeastSquares(DoubleComplex[,] A0, DoubleComplex[,] B0, double tolerance, out int rank, int[] pivots)
    {
      Complex[,] a = ToC(A0), b = ToC(B0);
      int m = a.GetLength(0), n = a.GetLength(1), nr = b.GetLength(1), kmax = Math.Min(m, n);
      int[] piv = new int[n];
      for (int j = 0; j < n; j++) piv[j] = j;
      double first = 0;
      rank = 0;
      for (int k = 0; k < kmax; k++)
      {
        // pivot: the remaining column with the largest norm
        int p = k; double best = -1;
        for (int j = k; j < n; j++) { double s = 0; for (int i = k; i < m; i++) s += Sq(a[i, j]); if (s > best) { best = s; p = j; } }
        if (p != k) { for (int i = 0; i < m; i++) { Complex t = a[i, k]; a[i, k] = a[i, p]; a[i, p] = t; } int tp = piv[k]; piv[k] = piv[p]; piv[p] = tp; }
        double norm = Math.Sqrt(best);
        if (k == 0) first = norm;
        double tol = tolerance > 0 ? tolerance * first : first * Math.Max(m, n) * 1e-15;
        if (norm <= tol || norm == 0) break;
        rank++;
        // Householder reflector making a[k+1.., k] zero
        Complex alpha = a[k, k];
        Complex beta = alpha == Complex.Zero ? -norm : -alpha / Complex.Abs(alpha) * norm;
        var v = new Complex[m];
        v[k] = alpha - beta;
        for (int i = k + 1; i < m; i++) v[i] = a[i, k];
        double vv = 0; for (int i = k; i < m; i++) vv += Sq(v[i]);
        if (vv > 0)
        {
          for (int j = k; j < n; j++) Reflect(a, v, vv, k, m, j);
          for (int j = 0; j < nr; j++) Reflect(b, v, vv, k, m, j);
        }
        a[k, k] = beta;
        for (int i = k + 1; i < m; i++) a[i, k] = 0;
      }
      // Now R11 (rank x rank) and R12; solve the rank rows [R11 R12] y = c for the minimum-norm y.
      var R = new Complex[rank, n];
      for (int i = 0; i < rank; i++) for (int j = i; j < n; j++) R[i, j] = a[i, j];
      var c = new Complex[rank, nr];
      for (int i = 0; i < rank; i++) for (int j = 0; j < nr; j++) c[i, j] = b[i, j];
      Complex[,] y;
      if (rank == n) y = BackSubstitute(R, c);
      else
      {
        var RH = ConjTranspose(R);
        var G = Multiply(R, RH);
        var perm = new int[rank]; int sgn;
        LU(G, perm, out sgn);
        y = Multiply(RH, LUSolve(G, perm, c));
      }
      var x = new DoubleComplex[n, nr];
      for (int j = 0; j < n; j++) for (int r = 0; r < nr; r++) x[piv[j], r] = D(y[j, r]);
      for (int i = 0; i < m; i++) for (int j = 0; j < n; j++) A0[i, j] = D(a[i, j]);
      if (pivots != null) for (int j = 0; j < Math.Min(n, pivots.Length); j++) pivots[j] = piv[j] + 1;
      return x;
    }

    static double Sq(Complex z) { return z.Real * z.Real + z.Imaginary * z.Imaginary; }

    static void Reflect(Complex[,] a, Complex[] v, double vv, int k, int m, int j)
    {
      Complex s = 0;
      for (int i = k; i < m; i++) s += Complex.Conjugate(v[i]) * a[i, j];
      s = 2.0 * s / vv;
      for (int i = k; i < m; i++) a[i, j] -= s * v[i];
    }

    static Complex[,] BackSubstitute(Complex[,] R, Complex[,] c)
    {
      int n = R.GetLength(0), nr = c.GetLength(1);
      var y = new Complex[n, nr];
      for (int r = 0; r < nr; r++)
        for (int i = n - 1; i >= 0; i--)
        {
          Complex s = c[i, r];
          for (int j = i + 1; j < n; j++) s -= R[i, j] * y[j, r];
          y[i, r] = s / R[i, i];
        }
      return y;
    }
  }
}

namespace CenterSpace.NMath.Kernel
{
  using System.Numerics;

  internal static partial class DenseEig
  {
    /// <summary>
    /// Eigenvalues of a general complex matrix: reduction to upper Hessenberg form by Householder
    /// reflections, then the shifted QR iteration (Wilkinson shifts, Givens rotations) with
    /// deflation. The values come in the order they appear on the diagonal of the Schur form.
    /// </summary>
    internal static Complex[] EigenValues(Complex[,] a0)
    {
      int n = a0.GetLength(0);
      var a = (Complex[,])a0.Clone();
      for (int k = 0; k < n - 2; k++)
      {
        double norm = 0; for (int i = k + 1; i < n; i++) norm += Sq(a[i, k]);
        norm = Math.Sqrt(norm);
        if (norm == 0) continue;
        Complex alpha = a[k + 1, k];
        Complex beta = alpha == Complex.Zero ? -norm : -alpha / Complex.Abs(alpha) * norm;
        var v = new Complex[n];
        v[k + 1] = alpha - beta;
        for (int i = k + 2; i < n; i++) v[i] = a[i, k];
        double vv = 0; for (int i = k + 1; i < n; i++) vv += Sq(v[i]);
        if (vv == 0) continue;
        for (int j = 0; j < n; j++)          // H A
        {
          Complex s = 0; for (int i = k + 1; i < n; i++) s += Complex.Conjugate(v[i]) * a[i, j];
          s = 2.0 * s / vv; for (int i = k + 1; i < n; i++) a[i, j] -= s * v[i];
        }
        for (int i = 0; i < n; i++)          // (H A) H
        {
          Complex s = 0; for (int j = k + 1; j < n; j++) s += a[i, j] * v[j];
          s = 2.0 * s / vv; for (int j = k + 1; j < n; j++) a[i, j] -= s * Complex.Conjugate(v[j]);
        }
      }
      var ev = new Complex[n];
      int hi = n - 1, iter = 0;
      while (hi >= 0)
      {
        if (hi == 0) { ev[0] = a[0, 0]; break; }
        int lo = hi;
        while (lo > 0 && Complex.Abs(a[lo, lo - 1]) > 1e-15 * (Complex.Abs(a[lo, lo]) + Complex.Abs(a[lo - 1, lo - 1]))) lo--;
        if (lo == hi) { ev[hi] = a[hi, hi]; hi--; iter = 0; continue; }
        if (++iter > 1000 * n) throw new CenterSpace.NMath.Core.NMathException("Eigenvalue iteration did not converge.");
        // Wilkinson shift from the trailing 2x2 block
        Complex p = a[hi - 1, hi - 1], q = a[hi - 1, hi], r = a[hi, hi - 1], s2 = a[hi, hi];
        Complex tr = p + s2, det = p * s2 - q * r, disc = Complex.Sqrt(tr * tr / 4 - det);
        Complex m1 = tr / 2 + disc, m2 = tr / 2 - disc;
        Complex mu = Complex.Abs(m1 - s2) < Complex.Abs(m2 - s2) ? m1 : m2;
        if (iter % 11 == 10) mu = s2 + Complex.Abs(a[hi, hi - 1]);   // exceptional shift
        for (int i = lo; i <= hi; i++) a[i, i] -= mu;
        var cs = new double[hi - lo]; var sn = new Complex[hi - lo];
        for (int k = lo; k < hi; k++)        // QR by Givens rotations on the active block
        {
          Complex x = a[k, k], y = a[k + 1, k];
          double rr = Math.Sqrt(Sq(x) + Sq(y));
          double c = rr == 0 ? 1 : Complex.Abs(x) / rr;
          Complex sgn = Complex.Abs(x) == 0 ? 1 : x / Complex.Abs(x);
          Complex s = rr == 0 ? 0 : sgn * Complex.Conjugate(y) / rr;
          cs[k - lo] = c; sn[k - lo] = s;
          for (int j = k; j < n; j++)
          {
            Complex t1 = a[k, j], t2 = a[k + 1, j];
            a[k, j] = c * t1 + s * t2;
            a[k + 1, j] = -Complex.Conjugate(s) * t1 + c * t2;
          }
        }
        for (int k = lo; k < hi; k++)        // R Q
        {
          double c = cs[k - lo]; Complex s = sn[k - lo];
          for (int i = 0; i <= Math.Min(hi, k + 2); i++)
          {
            Complex t1 = a[i, k], t2 = a[i, k + 1];
            a[i, k] = c * t1 + Complex.Conjugate(s) * t2;
            a[i, k + 1] = -s * t1 + c * t2;
          }
        }
        for (int i = lo; i <= hi; i++) a[i, i] += mu;
      }
      return ev;
    }

    static double Sq(Complex z) { return z.Real * z.Real + z.Imaginary * z.Imaginary; }
  }
}
