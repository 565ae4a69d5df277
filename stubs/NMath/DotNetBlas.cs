// Stand-in for outside code: the rest of the CenterSpace NMath kernel class DotNetBlas (036 holds
// part of it), as managed loops in place of the native BLAS/LAPACK calls. Matrices are given by
// data block, row stride and column stride: element (i,j) is block[i*rowStride + j*colStride].
using System;
using CenterSpace.NMath.Core;

namespace CenterSpace.NMath.Kernel
{
  public partial class DotNetBlas
  {
    static bool initialized_;

    /// <summary>The managed kernel needs no set-up; kept for the callers' static constructors.</summary>
    public static void Initialize() { initialized_ = true; }

    // ---- element-wise matrix operations (double) ----
    delegate double Op(double a, double b);

    static void Apply(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs,
      DoubleDataBlock c, int crs, int ccs, Op op)
    {
      for (int j = 0; j < n; j++)
        for (int i = 0; i < m; i++)
          c[i * crs + j * ccs] = op(a[i * ars + j * acs], b[i * brs + j * bcs]);
    }

    /// <summary>C = A + B.</summary>
    public static void Add(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, c, crs, ccs, (x, y) => x + y); }
    /// <summary>B = A + B.</summary>
    public static void Add(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, b, brs, bcs, (x, y) => x + y); }
    /// <summary>C = A - B.</summary>
    public static void Subtract(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, c, crs, ccs, (x, y) => x - y); }
    /// <summary>A = A - B.</summary>
    public static void Subtract(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, a, ars, acs, (x, y) => x - y); }
    /// <summary>C = A .* B.</summary>
    public static void Multiply(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, c, crs, ccs, (x, y) => x * y); }
    /// <summary>C = A ./ B.</summary>
    public static void Divide(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, c, crs, ccs, (x, y) => x / y); }
    /// <summary>A = A ./ B.</summary>
    public static void Divide(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs)
    { Apply(m, n, a, ars, acs, b, brs, bcs, a, ars, acs, (x, y) => x / y); }
    /// <summary>A = s * A.</summary>
    public static void Scale(int m, int n, double s, DoubleDataBlock a, int ars, int acs)
    { Apply(m, n, a, ars, acs, a, ars, acs, a, ars, acs, (x, y) => s * x); }
    /// <summary>B = s * A.</summary>
    public static void Scale(int m, int n, double s, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs)
    { Apply(m, n, a, ars, acs, a, ars, acs, b, brs, bcs, (x, y) => s * x); }
    public static void Increment(int m, int n, DoubleDataBlock a, int ars, int acs)
    { Apply(m, n, a, ars, acs, a, ars, acs, a, ars, acs, (x, y) => x + 1); }
    public static void Decrement(int m, int n, DoubleDataBlock a, int ars, int acs)
    { Apply(m, n, a, ars, acs, a, ars, acs, a, ars, acs, (x, y) => x - 1); }
    /// <summary>B = A.</summary>
    public static void Copy(int m, int n, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs)
    { Apply(m, n, a, ars, acs, a, ars, acs, b, brs, bcs, (x, y) => x); }
    /// <summary>B = A, each starting at a row offset plus a column offset.</summary>
    public static void Copy(int m, int n, DoubleDataBlock a, int aro, int aco, int ars, int acs, DoubleDataBlock b, int bro, int bco, int brs, int bcs)
    {
      Copy(m, n, new DoubleDataBlock(a, aro + aco), ars, acs, new DoubleDataBlock(b, bro + bco), brs, bcs);
    }

    // ---- vector BLAS (double) ----
    public static void copy(int n, DoubleDataBlock x, int incx, DoubleDataBlock y, int incy) { copy(n, x, 0, incx, y, 0, incy); }
    /// <summary>
    /// A negative increment here indexes downward from the start position, reaching elements before
    /// it. BLAS copy instead starts a vector with a negative increment at its far end.
    /// </summary>
    public static void copy(int n, DoubleDataBlock x, int xo, int incx, DoubleDataBlock y, int yo, int incy)
    {
      for (int i = 0; i < n; i++) y[yo + i * incy] = x[xo + i * incx];
    }
    /// <summary>
    /// As in copy, a negative increment is not turned around the way BLAS dot does it, so negative
    /// strides read from before index 0.
    /// </summary>
    public static double dot(int n, DoubleDataBlock x, int incx, DoubleDataBlock y, int incy)
    {
      double s = 0; for (int i = 0; i < n; i++) s += x[i * incx] * y[i * incy]; return s;
    }

    // ---- scaling by a constant, y = a*x or x = a*x ----
    public static void Multiply(int n, DoubleComplex a, DoubleComplexDataBlock x, int incx, DoubleComplexDataBlock y, int incy)
    { for (int i = 0; i < n; i++) y[i * incy] = a * x[i * incx]; }
    public static void Multiply(int n, DoubleComplex a, DoubleComplexDataBlock x, int incx) { Multiply(n, a, x, incx, x, incx); }
    public static void Multiply(int n, FloatComplex a, FloatComplexDataBlock x, int incx, FloatComplexDataBlock y, int incy)
    { for (int i = 0; i < n; i++) y[i * incy] = a * x[i * incx]; }
    public static void Multiply(int n, FloatComplex a, FloatComplexDataBlock x, int incx) { Multiply(n, a, x, incx, x, incx); }
    public static void Multiply(int n, double a, DoubleDataBlock x, int incx, DoubleDataBlock y, int incy)
    { for (int i = 0; i < n; i++) y[i * incy] = a * x[i * incx]; }
    public static void Multiply(int n, double a, DoubleDataBlock x, int incx) { Multiply(n, a, x, incx, x, incx); }
    public static void Multiply(int n, float a, FloatDataBlock x, int incx, FloatDataBlock y, int incy)
    { for (int i = 0; i < n; i++) y[i * incy] = a * x[i * incx]; }
    public static void Multiply(int n, float a, FloatDataBlock x, int incx) { Multiply(n, a, x, incx, x, incx); }

    // ---- matrix products: C (m x n) = op(A) * B with inner size k; addToC adds to C instead ----
    static void Product(int m, int n, int k, Func<int, int, DoubleComplex> a, Func<int, int, DoubleComplex> b, Func<int, int, DoubleComplex> c, Action<int, int, DoubleComplex> set, bool addToC)
    {
      for (int i = 0; i < m; i++)
        for (int j = 0; j < n; j++)
        {
          DoubleComplex s = addToC ? c(i, j) : new DoubleComplex(0.0);
          for (int l = 0; l < k; l++) s += a(i, l) * b(l, j);
          set(i, j, s);
        }
    }
    public static void Product(int m, int n, int k, DoubleComplexDataBlock a, int ars, int acs, DoubleComplexDataBlock b, int brs, int bcs, DoubleComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => a[i * ars + l * acs], (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = v, addToC); }
    public static void Product(int m, int n, int k, FloatComplexDataBlock a, int ars, int acs, FloatComplexDataBlock b, int brs, int bcs, FloatComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => a[i * ars + l * acs], (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = new FloatComplex(v.Real, v.Imag), addToC); }
    public static void Product(int m, int n, int k, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => a[i * ars + l * acs], (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = v.Real, addToC); }
    public static void Product(int m, int n, int k, FloatDataBlock a, int ars, int acs, FloatDataBlock b, int brs, int bcs, FloatDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => a[i * ars + l * acs], (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = (float)v.Real, addToC); }
    // A is k x m here, and op(A) its transpose (or conjugate transpose).
    public static void TransposeProduct(int m, int n, int k, DoubleComplexDataBlock a, int ars, int acs, DoubleComplexDataBlock b, int brs, int bcs, DoubleComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, a, acs, ars, b, brs, bcs, c, crs, ccs, addToC); }
    public static void TransposeProduct(int m, int n, int k, FloatComplexDataBlock a, int ars, int acs, FloatComplexDataBlock b, int brs, int bcs, FloatComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, a, acs, ars, b, brs, bcs, c, crs, ccs, addToC); }
    public static void TransposeProduct(int m, int n, int k, DoubleDataBlock a, int ars, int acs, DoubleDataBlock b, int brs, int bcs, DoubleDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, a, acs, ars, b, brs, bcs, c, crs, ccs, addToC); }
    public static void TransposeProduct(int m, int n, int k, FloatDataBlock a, int ars, int acs, FloatDataBlock b, int brs, int bcs, FloatDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, a, acs, ars, b, brs, bcs, c, crs, ccs, addToC); }
    public static void ConjTransposeProduct(int m, int n, int k, DoubleComplexDataBlock a, int ars, int acs, DoubleComplexDataBlock b, int brs, int bcs, DoubleComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => DoubleComplex.Conj(a[l * ars + i * acs]), (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = v, addToC); }
    public static void ConjTransposeProduct(int m, int n, int k, FloatComplexDataBlock a, int ars, int acs, FloatComplexDataBlock b, int brs, int bcs, FloatComplexDataBlock c, int crs, int ccs, bool addToC)
    { Product(m, n, k, (i, l) => DoubleComplex.Conj(a[l * ars + i * acs]), (l, j) => b[l * brs + j * bcs], (i, j) => c[i * crs + j * ccs], (i, j, v) => c[i * crs + j * ccs] = new FloatComplex(v.Real, v.Imag), addToC); }

    // ---- sums of squares and norms ----
    static DoubleComplex SumOfSquares(int n, DoubleComplexDataBlock x, int stride)
    {
      DoubleComplex sum = 0.0, sq = 0.0;
      for (int i = 0; i < n; i++) { DoubleComplex d = x[i * stride]; sum += d; sq += d * d; }
      return sq - sum * sum / n;
    }
    static DoubleComplex SumOfSquares(int n, FloatComplexDataBlock x, int stride)
    {
      DoubleComplex sum = 0.0, sq = 0.0;
      for (int i = 0; i < n; i++) { DoubleComplex d = x[i * stride]; sum += d; sq += d * d; }
      return sq - sum * sum / n;
    }
    unsafe double SumOfSquares(int n, DoubleDataBlock x, int stride)
    {
      fixed (double* p = &x.Data[x.Offset]) return SumOfSquares(n, p, stride);
    }
    unsafe double SumOfSquares(int n, FloatDataBlock x, int stride)
    {
      double[] d = new double[n];
      for (int i = 0; i < n; i++) d[i] = x[i * stride];
      fixed (double* p = d) return SumOfSquares(n, p, 1);
    }

    /// <summary>'F' Frobenius, '1' largest column sum, 'I' largest row sum of |a(i,j)|, column-major with lda.</summary>
    static double MatrixNorm(sbyte norm, int m, int n, int lda, Func<int, double> abs)
    {
      double result = 0;
      // LAPACK's lange scales as it sums for the Frobenius norm. This adds raw squares, so very
      // large entries can overflow to infinity and very small ones underflow to 0.
      if (norm == (sbyte)'F') { for (int j = 0; j < n; j++) for (int i = 0; i < m; i++) { double v = abs(i + j * lda); result += v * v; } return Math.Sqrt(result); }
      if (norm == (sbyte)'1') { for (int j = 0; j < n; j++) { double s = 0; for (int i = 0; i < m; i++) s += abs(i + j * lda); result = Math.Max(result, s); } return result; }
      // Every code other than 'F' and '1' lands here and gives the largest row sum. LAPACK's lange
      // also accepts 'M' (largest entry), 'O', 'E' and lowercase letters, each with its own
      // meaning.
      for (int i = 0; i < m; i++) { double s = 0; for (int j = 0; j < n; j++) s += abs(i + j * lda); result = Math.Max(result, s); }
      return result;
    }
    static float MatrixNorm(sbyte norm, int m, int n, int lda, FloatComplexDataBlock a) { return (float)MatrixNorm(norm, m, n, lda, p => FloatComplex.Norm(a[p])); }
    static double MatrixNorm(sbyte norm, int m, int n, int lda, DoubleComplexDataBlock a) { return MatrixNorm(norm, m, n, lda, p => DoubleComplex.Norm(a[p])); }
    static float MatrixNorm(sbyte norm, int m, int n, int lda, FloatDataBlock a) { return (float)MatrixNorm(norm, m, n, lda, p => Math.Abs(a[p])); }
    static double MatrixNorm(sbyte norm, int m, int n, int lda, DoubleDataBlock a) { return MatrixNorm(norm, m, n, lda, p => Math.Abs(a[p])); }

    /// <summary>
    /// Least squares by a complete orthogonal factorization: minimizes |A x - b| for the m x n
    /// matrix A (column-major, leading dimension lda), giving the minimum-norm x when A is rank
    /// deficient. b (leading dimension ldb &gt;= max(m,n)) holds nrhs right-hand sides and gets the
    /// solutions in its first n entries; A is overwritten; pivots gets the 1-based column order.
    /// Columns whose pivot falls below tolerance times the largest are dropped. Returns the rank,
    /// or -i when argument i is illegal.
    /// </summary>
    public static int LeastSquareCO(int m, int n, int nrhs, FloatComplexDataBlock a, int lda, FloatComplexDataBlock b, int ldb, int[] pivots, float tolerance)
    {
      if (m < 0) return -1;
      if (n < 0) return -2;
      if (nrhs < 0) return -3;
      if (lda < Math.Max(1, m)) return -5;
      if (ldb < Math.Max(1, Math.Max(m, n))) return -7;
      var A = new DoubleComplex[m, n];
      for (int i = 0; i < m; i++) for (int j = 0; j < n; j++) A[i, j] = a[i + j * lda];
      var B = new DoubleComplex[m, nrhs];
      for (int i = 0; i < m; i++) for (int r = 0; r < nrhs; r++) B[i, r] = b[i + r * ldb];
      int rank;
      DoubleComplex[,] X = Dense.LeastSquares(A, B, tolerance, out rank, pivots);
      for (int i = 0; i < m; i++) for (int j = 0; j < n; j++) a[i + j * lda] = new FloatComplex(A[i, j].Real, A[i, j].Imag);
      for (int r = 0; r < nrhs; r++) for (int i = 0; i < n; i++) b[i + r * ldb] = new FloatComplex(X[i, r].Real, X[i, r].Imag);
      return rank;
    }
  }
}
