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
