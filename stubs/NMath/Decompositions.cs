// Stand-in for outside code: the CenterSpace NMath factorizations, least-squares fits, FFTs and
// matrix functions that this project calls, written from its callers (managed code, see Dense.cs).
using System;
using System.Numerics;
using CenterSpace.NMath.Kernel;

namespace CenterSpace.NMath.Core
{
  internal static class MatrixConversion
  {
    internal static Complex[,] Of(DoubleComplexMatrix A) { var r = new Complex[A.Rows, A.Cols]; for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = new Complex(A[i, j].Real, A[i, j].Imag); return r; }
    internal static Complex[,] Of(FloatComplexMatrix A) { var r = new Complex[A.Rows, A.Cols]; for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = new Complex(A[i, j].Real, A[i, j].Imag); return r; }
    internal static Complex[,] Of(DoubleMatrix A) { var r = new Complex[A.Rows, A.Cols]; for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = A[i, j]; return r; }
    internal static Complex[,] Col(DoubleComplexVector v) { var r = new Complex[v.Length, 1]; for (int i = 0; i < v.Length; i++) r[i, 0] = new Complex(v[i].Real, v[i].Imag); return r; }
    internal static Complex[,] Col(FloatComplexVector v) { var r = new Complex[v.Length, 1]; for (int i = 0; i < v.Length; i++) r[i, 0] = new Complex(v[i].Real, v[i].Imag); return r; }
    internal static DoubleComplexMatrix ToDCM(Complex[,] a) { var r = new DoubleComplexMatrix(a.GetLength(0), a.GetLength(1)); for (int i = 0; i < r.Rows; i++) for (int j = 0; j < r.Cols; j++) r[i, j] = new DoubleComplex(a[i, j].Real, a[i, j].Imaginary); return r; }
    internal static FloatComplexMatrix ToFCM(Complex[,] a) { var r = new FloatComplexMatrix(a.GetLength(0), a.GetLength(1)); for (int i = 0; i < r.Rows; i++) for (int j = 0; j < r.Cols; j++) r[i, j] = new FloatComplex(a[i, j].Real, a[i, j].Imaginary); return r; }
    internal static DoubleMatrix ToDM(Complex[,] a) { var r = new DoubleMatrix(a.GetLength(0), a.GetLength(1)); for (int i = 0; i < r.Rows; i++) for (int j = 0; j < r.Cols; j++) r[i, j] = a[i, j].Real; return r; }

    internal static Complex Determinant(Complex[,] a)
    {
      if (a.GetLength(0) != a.GetLength(1)) throw new MismatchedSizeException("Determinant of a non-square matrix.");
      int sign; var perm = new int[a.GetLength(0)];
      if (!Dense.LU(a, perm, out sign)) return Complex.Zero;
      Complex d = sign;
      for (int i = 0; i < perm.Length; i++) d *= a[i, i];
      return d;
    }
    internal static Complex[,] Inverse(Complex[,] a)
    {
      int n = a.GetLength(0);
      if (n != a.GetLength(1)) throw new MismatchedSizeException("Inverse of a non-square matrix.");
      int sign; var perm = new int[n];
      if (!Dense.LU(a, perm, out sign)) throw new NMathException("Matrix is singular.");
      return Dense.LUSolve(a, perm, Dense.Identity(n));
    }
    /// <summary>The minimum-norm least-squares solution of A X = I, which is the pseudo-inverse.</summary>
    internal static Complex[,] PseudoInverse(Complex[,] a)
    {
      int rank;
      return Dense.ToC(Dense.LeastSquares(Dense.ToD(a), Dense.ToD(Dense.Identity(a.GetLength(0))), 0, out rank, null));
    }
  }

  public partial class NMathFunctions
  {
    public static DoubleComplex Determinant(DoubleComplexMatrix A) { Complex d = MatrixConversion.Determinant(MatrixConversion.Of(A)); return new DoubleComplex(d.Real, d.Imaginary); }
    public static FloatComplex Determinant(FloatComplexMatrix A) { Complex d = MatrixConversion.Determinant(MatrixConversion.Of(A)); return new FloatComplex(d.Real, d.Imaginary); }
    public static double Determinant(DoubleMatrix A) { return MatrixConversion.Determinant(MatrixConversion.Of(A)).Real; }
    public static DoubleComplexMatrix Inverse(DoubleComplexMatrix A) { return MatrixConversion.ToDCM(MatrixConversion.Inverse(MatrixConversion.Of(A))); }
    public static FloatComplexMatrix Inverse(FloatComplexMatrix A) { return MatrixConversion.ToFCM(MatrixConversion.Inverse(MatrixConversion.Of(A))); }
    public static DoubleMatrix Inverse(DoubleMatrix A) { return MatrixConversion.ToDM(MatrixConversion.Inverse(MatrixConversion.Of(A))); }
    public static DoubleComplexMatrix PseudoInverse(DoubleComplexMatrix A) { return MatrixConversion.ToDCM(MatrixConversion.PseudoInverse(MatrixConversion.Of(A))); }
    public static FloatComplexMatrix PseudoInverse(FloatComplexMatrix A) { return MatrixConversion.ToFCM(MatrixConversion.PseudoInverse(MatrixConversion.Of(A))); }
    public static DoubleMatrix PseudoInverse(DoubleMatrix A) { return MatrixConversion.ToDM(MatrixConversion.PseudoInverse(MatrixConversion.Of(A))); }
  }

  /// <summary>LU factorization with partial pivoting; a singular matrix gives infinities or NaN from Solve.</summary>
  public class FloatComplexLUFact
  {
    Complex[,] lu_;
    int[] perm_;
    int sign_;

    public FloatComplexLUFact(FloatComplexMatrix A)
    {
      if (A.Rows != A.Cols) throw new MismatchedSizeException("LU factorization of a non-square matrix.");
      lu_ = MatrixConversion.Of(A); perm_ = new int[A.Rows];
      Dense.LU(lu_, perm_, out sign_);
    }

    public FloatComplexVector Solve(FloatComplexVector b)
    {
      if (b.Length != perm_.Length) throw new MismatchedSizeException("LU solve: vector length differs from the matrix order.");
      Complex[,] x = Dense.LUSolve(lu_, perm_, MatrixConversion.Col(b));
      var r = new FloatComplexVector(b.Length);
      for (int i = 0; i < r.Length; i++) r[i] = new FloatComplex(x[i, 0].Real, x[i, 0].Imaginary);
      return r;
    }

    public FloatComplexMatrix Solve(FloatComplexMatrix B)
    {
      if (B.Rows != perm_.Length) throw new MismatchedSizeException("LU solve: matrix rows differ from the matrix order.");
      return MatrixConversion.ToFCM(Dense.LUSolve(lu_, perm_, MatrixConversion.Of(B)));
    }
  }

  /// <summary>
  /// Least squares for A x = b: the minimum-norm solution, which is what the SVD gives, computed
  /// by a complete orthogonal factorization.
  /// </summary>
  public class DoubleComplexSVDLeastSq
  {
    DoubleComplexMatrix A_;
    bool good_ = true;

    public DoubleComplexSVDLeastSq(DoubleComplexMatrix A) { A_ = (DoubleComplexMatrix)A.Clone(); }

    /// <summary>
    /// IsGood is fixed at true in this stub. In NMath it reports whether the factorization
    /// succeeded, so a failed decomposition is never flagged here.
    /// </summary>
    public bool IsGood { get { return good_; } }

    public DoubleComplexVector Solve(DoubleComplexVector b)
    {
      if (b.Length != A_.Rows) throw new MismatchedSizeException("Least squares: vector length differs from the number of rows.");
      int rank;
      var B = new DoubleComplex[b.Length, 1];
      for (int i = 0; i < b.Length; i++) B[i, 0] = b[i];
      DoubleComplex[,] x = Dense.LeastSquares(Dense.ToD(MatrixConversion.Of(A_)), B, 0, out rank, null);
      var r = new DoubleComplexVector(A_.Cols);
      for (int i = 0; i < r.Length; i++) r[i] = x[i, 0];
      return r;
    }

    /// <summary>b - A x for the least-squares solution x.</summary>
    public DoubleComplexVector ResidualVector(DoubleComplexVector b)
    {
      return b - NMathFunctions.Product(A_, Solve(b));
    }
  }

  /// <summary>Eigenvalues of a general complex square matrix.</summary>
  public class DoubleComplexEigDecomp
  {
    DoubleComplex[] values_;

    public DoubleComplexEigDecomp(DoubleComplexMatrix A)
    {
      if (A.Rows != A.Cols) throw new MismatchedSizeException("Eigenvalues of a non-square matrix.");
      Complex[] ev = DenseEig.EigenValues(MatrixConversion.Of(A));
      values_ = new DoubleComplex[ev.Length];
      for (int i = 0; i < ev.Length; i++) values_[i] = new DoubleComplex(ev[i].Real, ev[i].Imaginary);
    }

    public DoubleComplex EigenValue(int i) { return values_[i]; }
  }

  /// <summary>Least-squares fit y ~ A x, with an optional intercept as x[0].</summary>
  public class DoubleLeastSquares
  {
    DoubleVector x_;
    int rank_;

    public DoubleLeastSquares(DoubleMatrix A, DoubleVector y) : this(A, y, false) { }
    public DoubleLeastSquares(DoubleMatrix A, DoubleVector y, bool addIntercept)
    {
      if (A.Rows != y.Length) throw new MismatchedSizeException("Least Squares. Number of matrix rows not equal y vector length.");
      int off = addIntercept ? 1 : 0;
      var a = new DoubleComplex[A.Rows, A.Cols + off];
      var b = new DoubleComplex[A.Rows, 1];
      for (int i = 0; i < A.Rows; i++)
      {
        if (addIntercept) a[i, 0] = 1.0;
        for (int j = 0; j < A.Cols; j++) a[i, j + off] = A[i, j];
        b[i, 0] = y[i];
      }
      DoubleComplex[,] x = Dense.LeastSquares(a, b, 0, out rank_, null);
      x_ = new DoubleVector(A.Cols + off);
      for (int j = 0; j < x_.Length; j++) x_[j] = x[j, 0].Real;
      residuals_ = new DoubleVector(A.Rows);
      for (int i = 0; i < A.Rows; i++)
      {
        double fit = addIntercept ? x_[0] : 0;
        for (int j = 0; j < A.Cols; j++) fit += A[i, j] * x_[j + off];
        residuals_[i] = y[i] - fit;
      }
    }

    DoubleVector residuals_;
    public DoubleVector X { get { return x_; } }
    /// <summary>y minus the fitted values.</summary>
    public DoubleVector Residuals { get { return residuals_; } }
    public int Rank { get { return rank_; } }
  }

  /// <summary>Least-squares polynomial of the given degree; Coefficients[k] multiplies x^k.</summary>
  public class PolynomialLeastSquares
  {
    DoubleVector coef_;

    public PolynomialLeastSquares(int degree, DoubleVector x, DoubleVector y)
    {
      if (x.Length != y.Length) throw new MismatchedSizeException("Polynomial fit: x and y differ in length.");
      var A = new DoubleMatrix(x.Length, degree);
      for (int i = 0; i < x.Length; i++)
        for (int k = 1; k <= degree; k++) A[i, k - 1] = Math.Pow(x[i], k);
      coef_ = new DoubleLeastSquares(A, y, true).X;
    }

    public DoubleVector Coefficients { get { return coef_; } }
  }

  /// <summary>Forward discrete Fourier transform, X[k] = sum x[n] exp(-2 pi i k n / N), unscaled.</summary>
  public class DoubleComplexForward1DFFT
  {
    int n_;
    public DoubleComplexForward1DFFT(int length) { n_ = length; }
    public void FFTInPlace(DoubleComplexVector v) { FourierTransform.Transform(v, n_, -1); }
  }

  /// <summary>Backward discrete Fourier transform, x[n] = sum X[k] exp(+2 pi i k n / N), unscaled.</summary>
  public class DoubleComplexBackward1DFFT
  {
    int n_;
    public DoubleComplexBackward1DFFT(int length) { n_ = length; }
    public void FFTInPlace(DoubleComplexVector v) { FourierTransform.Transform(v, n_, +1); }
  }

  internal static class FourierTransform
  {
    internal static void Transform(DoubleComplexVector v, int n, int sign)
    {
      if (v.Length != n) throw new MismatchedSizeException(String.Format("FFT of length {0} given a vector of length {1}.", n, v.Length));
      var a = new Complex[n];
      for (int i = 0; i < n; i++) a[i] = new Complex(v[i].Real, v[i].Imag);
      a = Dft(a, sign);
      for (int i = 0; i < n; i++) v[i] = new DoubleComplex(a[i].Real, a[i].Imaginary);
    }

    static Complex[] Dft(Complex[] a, int sign)
    {
      int n = a.Length;
      if (n <= 1) return a;
      if ((n & (n - 1)) == 0) { Radix2(a, sign); return a; }
      // Bluestein: the length-n transform as a convolution done with power-of-two transforms
      int m = 1; while (m < 2 * n - 1) m <<= 1;
      var w = new Complex[n];
      for (int k = 0; k < n; k++) { double t = Math.PI * ((long)k * k % (2L * n)) / n; w[k] = new Complex(Math.Cos(t), sign * Math.Sin(t)); }
      var x = new Complex[m]; var y = new Complex[m];
      for (int k = 0; k < n; k++) x[k] = a[k] * w[k];
      y[0] = Complex.Conjugate(w[0]);
      for (int k = 1; k < n; k++) y[k] = y[m - k] = Complex.Conjugate(w[k]);
      Radix2(x, -1); Radix2(y, -1);
      for (int i = 0; i < m; i++) x[i] *= y[i];
      Radix2(x, +1);
      var r = new Complex[n];
      for (int k = 0; k < n; k++) r[k] = x[k] / m * w[k];
      return r;
    }

    static void Radix2(Complex[] a, int sign)
    {
      int n = a.Length;
      for (int i = 1, j = 0; i < n; i++)
      {
        int bit = n >> 1;
        for (; (j & bit) != 0; bit >>= 1) j ^= bit;
        j ^= bit;
        if (i < j) { Complex t = a[i]; a[i] = a[j]; a[j] = t; }
      }
      for (int len = 2; len <= n; len <<= 1)
      {
        double ang = sign * 2 * Math.PI / len;
        Complex wl = new Complex(Math.Cos(ang), Math.Sin(ang));
        for (int i = 0; i < n; i += len)
        {
          Complex w = 1;
          for (int k = 0; k < len / 2; k++)
          {
            Complex u = a[i + k], t = a[i + k + len / 2] * w;
            a[i + k] = u + t; a[i + k + len / 2] = u - t;
            w *= wl;
          }
        }
      }
    }
  }
}
