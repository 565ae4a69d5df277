// Stand-in for outside code: the CenterSpace NMath class NMathFunctions (element-wise functions,
// reductions, products and matrix functions), with only what this project calls, written from the
// callers. Complex elementary functions go through System.Numerics.Complex.
using System;
using System.Numerics;
using CenterSpace.NMath.Kernel;

namespace CenterSpace.NMath.Core
{
  public partial class NMathFunctions
  {
    public delegate double DoubleUnaryFunction(double x);
    public delegate double DoubleBinaryFunction(double x, double y);
    public delegate double DoubleFunction();
    public delegate double DoubleIntFunction(double x, int n);
    public delegate double DoubleVectorDoubleFunction(DoubleVector v);
    public delegate float FloatUnaryFunction(float x);

    public const double PI = Math.PI;
    public static readonly DoubleVectorDoubleFunction DoubleMeanFunction = Mean;
    public static readonly DoubleVectorDoubleFunction DoubleMeanFunc = Mean;
    public static readonly FloatUnaryFunction FloatAbsFunction = Math.Abs;

    static DoubleComplex ToDoubleComplex(Complex z) { return new DoubleComplex(z.Real, z.Imaginary); }
    static FloatComplex ToFloatComplex(Complex z) { return new FloatComplex(z.Real, z.Imaginary); }

    public static DoubleComplex Exp(DoubleComplex x) { return ToDoubleComplex(Complex.Exp(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Exp(DoubleComplexVector v) { return Map(v, Exp); }
    public static DoubleComplexMatrix Exp(DoubleComplexMatrix A) { return Map(A, Exp); }
    public static DoubleComplex Sqrt(DoubleComplex x) { return ToDoubleComplex(Complex.Sqrt(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Sqrt(DoubleComplexVector v) { return Map(v, Sqrt); }
    public static DoubleComplexMatrix Sqrt(DoubleComplexMatrix A) { return Map(A, Sqrt); }
    public static DoubleComplex Log(DoubleComplex x) { return ToDoubleComplex(Complex.Log(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Log(DoubleComplexVector v) { return Map(v, Log); }
    public static DoubleComplexMatrix Log(DoubleComplexMatrix A) { return Map(A, Log); }
    public static DoubleComplex Log10(DoubleComplex x) { return ToDoubleComplex(Complex.Log10(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Log10(DoubleComplexVector v) { return Map(v, Log10); }
    public static DoubleComplexMatrix Log10(DoubleComplexMatrix A) { return Map(A, Log10); }
    public static DoubleComplex Cos(DoubleComplex x) { return ToDoubleComplex(Complex.Cos(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Cos(DoubleComplexVector v) { return Map(v, Cos); }
    public static DoubleComplexMatrix Cos(DoubleComplexMatrix A) { return Map(A, Cos); }
    public static DoubleComplex Sin(DoubleComplex x) { return ToDoubleComplex(Complex.Sin(ComplexConversion.Of(x))); }
    public static DoubleComplexVector Sin(DoubleComplexVector v) { return Map(v, Sin); }
    public static DoubleComplexMatrix Sin(DoubleComplexMatrix A) { return Map(A, Sin); }
    public static DoubleComplex Tan(DoubleComplex x) { return ToDoubleComplex(Complex.Tan(ComplexConversion.Of(x))); }
    public static DoubleComplex Sinh(DoubleComplex x) { return ToDoubleComplex(Complex.Sinh(ComplexConversion.Of(x))); }
    public static DoubleComplex Cosh(DoubleComplex x) { return ToDoubleComplex(Complex.Cosh(ComplexConversion.Of(x))); }
    public static DoubleComplex Tanh(DoubleComplex x) { return ToDoubleComplex(Complex.Tanh(ComplexConversion.Of(x))); }
    public static DoubleComplex Asin(DoubleComplex x) { return ToDoubleComplex(Complex.Asin(ComplexConversion.Of(x))); }
    public static double Abs(DoubleComplex x) { return (double)DoubleComplex.Norm(x); }
    public static DoubleVector Abs(DoubleComplexVector v) { var r = new DoubleVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Abs(v[i]); return r; }
    public static DoubleMatrix Abs(DoubleComplexMatrix A) { var r = new DoubleMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Abs(A[i, j]); return r; }
    public static double Arg(DoubleComplex x) { return (double)Math.Atan2(x.Imag, x.Real); }
    public static DoubleVector Arg(DoubleComplexVector v) { var r = new DoubleVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Arg(v[i]); return r; }
    public static DoubleMatrix Arg(DoubleComplexMatrix A) { var r = new DoubleMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Arg(A[i, j]); return r; }
    public static double Real(DoubleComplex x) { return x.Real; }
    public static DoubleVector Real(DoubleComplexVector v) { var r = new DoubleVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Real(v[i]); return r; }
    public static DoubleMatrix Real(DoubleComplexMatrix A) { var r = new DoubleMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Real(A[i, j]); return r; }
    public static double Imag(DoubleComplex x) { return x.Imag; }
    public static DoubleVector Imag(DoubleComplexVector v) { var r = new DoubleVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Imag(v[i]); return r; }
    public static DoubleMatrix Imag(DoubleComplexMatrix A) { var r = new DoubleMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Imag(A[i, j]); return r; }
    public static DoubleComplex Conj(DoubleComplex x) { return DoubleComplex.Conj(x); }
    public static DoubleComplexVector Conj(DoubleComplexVector v) { return Map(v, Conj); }
    public static DoubleComplexMatrix Conj(DoubleComplexMatrix A) { return Map(A, Conj); }
    public static DoubleComplex Pow(DoubleComplex x, DoubleComplex y) { return ToDoubleComplex(Complex.Pow(ComplexConversion.Of(x), ComplexConversion.Of(y))); }
    public static DoubleComplex Pow(DoubleComplex x, double y) { return ToDoubleComplex(Complex.Pow(ComplexConversion.Of(x), y)); }
    public static DoubleComplexVector Pow(DoubleComplexVector v, double y) { return Map(v, x => Pow(x, y)); }
    public static DoubleComplexVector Pow(DoubleComplexVector v, DoubleComplex y) { return Map(v, x => Pow(x, y)); }
    public static DoubleComplex Sum(DoubleComplexVector v) { DoubleComplex s = 0; for (int i = 0; i < v.Length; i++) s += v[i]; return s; }
    public static DoubleComplexVector Sum(DoubleComplexMatrix A) { var r = new DoubleComplexVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Sum(A.Col(j)); return r; }
    public static DoubleComplex Mean(DoubleComplexVector v) { return Sum(v) / (double)v.Length; }
    public static DoubleComplexVector Mean(DoubleComplexMatrix A) { var r = new DoubleComplexVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Mean(A.Col(j)); return r; }
    public static int MinAbsIndex(DoubleComplexVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (Abs(v[i]) < Abs(v[k])) k = i; return k; }
    public static double MaxAbsValue(DoubleComplexVector v) { double m = 0; for (int i = 0; i < v.Length; i++) m = Math.Max(m, (double)Abs(v[i])); return m; }
    /// <summary>
    /// This stub builds each entry of the product with a plain triple loop, adding the terms in
    /// order of k. NMath passes matrix products to native optimized BLAS routines, so on large
    /// matrices it runs much faster, and its sums can round differently in the last bits.
    /// </summary>
    public static DoubleComplexMatrix Product(DoubleComplexMatrix A, DoubleComplexMatrix B) { if (A.Cols != B.Rows) throw new MismatchedSizeException("Matrix product of mismatched sizes."); var C = new DoubleComplexMatrix(A.Rows, B.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < B.Cols; j++) { DoubleComplex s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * B[k, j]; C[i, j] = s; } return C; }
    public static DoubleComplexVector Product(DoubleComplexMatrix A, DoubleComplexVector x) { if (A.Cols != x.Length) throw new MismatchedSizeException("Matrix-vector product of mismatched sizes."); var y = new DoubleComplexVector(A.Rows); for (int i = 0; i < A.Rows; i++) { DoubleComplex s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * x[k]; y[i] = s; } return y; }
    static DoubleComplexVector Map(DoubleComplexVector v, Func<DoubleComplex, DoubleComplex> f) { var r = new DoubleComplexVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = f(v[i]); return r; }
    static DoubleComplexMatrix Map(DoubleComplexMatrix A, Func<DoubleComplex, DoubleComplex> f) { var r = new DoubleComplexMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = f(A[i, j]); return r; }
    public static DoubleComplexMatrix CopyWithNoNaN(DoubleComplexMatrix A) { return Map(A, x => (double.IsNaN(x.Real) || double.IsNaN(x.Imag)) ? (DoubleComplex)0 : x); }
    public static FloatComplex Exp(FloatComplex x) { return ToFloatComplex(Complex.Exp(ComplexConversion.Of(x))); }
    public static FloatComplexVector Exp(FloatComplexVector v) { return Map(v, Exp); }
    public static FloatComplexMatrix Exp(FloatComplexMatrix A) { return Map(A, Exp); }
    public static FloatComplex Sqrt(FloatComplex x) { return ToFloatComplex(Complex.Sqrt(ComplexConversion.Of(x))); }
    public static FloatComplexVector Sqrt(FloatComplexVector v) { return Map(v, Sqrt); }
    public static FloatComplexMatrix Sqrt(FloatComplexMatrix A) { return Map(A, Sqrt); }
    public static FloatComplex Log(FloatComplex x) { return ToFloatComplex(Complex.Log(ComplexConversion.Of(x))); }
    public static FloatComplexVector Log(FloatComplexVector v) { return Map(v, Log); }
    public static FloatComplexMatrix Log(FloatComplexMatrix A) { return Map(A, Log); }
    public static FloatComplex Log10(FloatComplex x) { return ToFloatComplex(Complex.Log10(ComplexConversion.Of(x))); }
    public static FloatComplexVector Log10(FloatComplexVector v) { return Map(v, Log10); }
    public static FloatComplexMatrix Log10(FloatComplexMatrix A) { return Map(A, Log10); }
    public static FloatComplex Cos(FloatComplex x) { return ToFloatComplex(Complex.Cos(ComplexConversion.Of(x))); }
    public static FloatComplexVector Cos(FloatComplexVector v) { return Map(v, Cos); }
    public static FloatComplexMatrix Cos(FloatComplexMatrix A) { return Map(A, Cos); }
    public static FloatComplex Sin(FloatComplex x) { return ToFloatComplex(Complex.Sin(ComplexConversion.Of(x))); }
    public static FloatComplexVector Sin(FloatComplexVector v) { return Map(v, Sin); }
    public static FloatComplexMatrix Sin(FloatComplexMatrix A) { return Map(A, Sin); }
    public static FloatComplex Tan(FloatComplex x) { return ToFloatComplex(Complex.Tan(ComplexConversion.Of(x))); }
    public static FloatComplex Sinh(FloatComplex x) { return ToFloatComplex(Complex.Sinh(ComplexConversion.Of(x))); }
    public static FloatComplex Cosh(FloatComplex x) { return ToFloatComplex(Complex.Cosh(ComplexConversion.Of(x))); }
    public static FloatComplex Tanh(FloatComplex x) { return ToFloatComplex(Complex.Tanh(ComplexConversion.Of(x))); }
    public static FloatComplex Asin(FloatComplex x) { return ToFloatComplex(Complex.Asin(ComplexConversion.Of(x))); }
    public static float Abs(FloatComplex x) { return (float)FloatComplex.Norm(x); }
    public static FloatVector Abs(FloatComplexVector v) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Abs(v[i]); return r; }
    public static FloatMatrix Abs(FloatComplexMatrix A) { var r = new FloatMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Abs(A[i, j]); return r; }
    public static float Arg(FloatComplex x) { return (float)Math.Atan2(x.Imag, x.Real); }
    public static FloatVector Arg(FloatComplexVector v) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Arg(v[i]); return r; }
    public static FloatMatrix Arg(FloatComplexMatrix A) { var r = new FloatMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Arg(A[i, j]); return r; }
    public static float Real(FloatComplex x) { return x.Real; }
    public static FloatVector Real(FloatComplexVector v) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Real(v[i]); return r; }
    public static FloatMatrix Real(FloatComplexMatrix A) { var r = new FloatMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Real(A[i, j]); return r; }
    public static float Imag(FloatComplex x) { return x.Imag; }
    public static FloatVector Imag(FloatComplexVector v) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = Imag(v[i]); return r; }
    public static FloatMatrix Imag(FloatComplexMatrix A) { var r = new FloatMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = Imag(A[i, j]); return r; }
    public static FloatComplex Conj(FloatComplex x) { return FloatComplex.Conj(x); }
    public static FloatComplexVector Conj(FloatComplexVector v) { return Map(v, Conj); }
    public static FloatComplexMatrix Conj(FloatComplexMatrix A) { return Map(A, Conj); }
    public static FloatComplex Pow(FloatComplex x, FloatComplex y) { return ToFloatComplex(Complex.Pow(ComplexConversion.Of(x), ComplexConversion.Of(y))); }
    public static FloatComplex Pow(FloatComplex x, double y) { return ToFloatComplex(Complex.Pow(ComplexConversion.Of(x), y)); }
    public static FloatComplex Pow(FloatComplex x, float y) { return ToFloatComplex(Complex.Pow(ComplexConversion.Of(x), y)); }
    public static FloatComplexVector Pow(FloatComplexVector v, double y) { return Map(v, x => Pow(x, y)); }
    public static FloatComplexVector Pow(FloatComplexVector v, FloatComplex y) { return Map(v, x => Pow(x, y)); }
    public static FloatComplex Sum(FloatComplexVector v) { FloatComplex s = 0; for (int i = 0; i < v.Length; i++) s += v[i]; return s; }
    public static FloatComplexVector Sum(FloatComplexMatrix A) { var r = new FloatComplexVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Sum(A.Col(j)); return r; }
    public static FloatComplex Mean(FloatComplexVector v) { return Sum(v) / (float)v.Length; }
    public static FloatComplexVector Mean(FloatComplexMatrix A) { var r = new FloatComplexVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Mean(A.Col(j)); return r; }
    public static int MinAbsIndex(FloatComplexVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (Abs(v[i]) < Abs(v[k])) k = i; return k; }
    public static float MaxAbsValue(FloatComplexVector v) { float m = 0; for (int i = 0; i < v.Length; i++) m = Math.Max(m, (float)Abs(v[i])); return m; }
    /// <summary>
    /// As with the double-complex overload above, this stub uses a plain triple loop with terms
    /// added in order of k. NMath passes the product to native optimized BLAS routines, so its
    /// speed and last-bit rounding can differ.
    /// </summary>
    public static FloatComplexMatrix Product(FloatComplexMatrix A, FloatComplexMatrix B) { if (A.Cols != B.Rows) throw new MismatchedSizeException("Matrix product of mismatched sizes."); var C = new FloatComplexMatrix(A.Rows, B.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < B.Cols; j++) { FloatComplex s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * B[k, j]; C[i, j] = s; } return C; }
    public static FloatComplexVector Product(FloatComplexMatrix A, FloatComplexVector x) { if (A.Cols != x.Length) throw new MismatchedSizeException("Matrix-vector product of mismatched sizes."); var y = new FloatComplexVector(A.Rows); for (int i = 0; i < A.Rows; i++) { FloatComplex s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * x[k]; y[i] = s; } return y; }
    static FloatComplexVector Map(FloatComplexVector v, Func<FloatComplex, FloatComplex> f) { var r = new FloatComplexVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = f(v[i]); return r; }
    static FloatComplexMatrix Map(FloatComplexMatrix A, Func<FloatComplex, FloatComplex> f) { var r = new FloatComplexMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = f(A[i, j]); return r; }
    public static FloatComplexMatrix CopyWithNoNaN(FloatComplexMatrix A) { return Map(A, x => (float.IsNaN(x.Real) || float.IsNaN(x.Imag)) ? (FloatComplex)0 : x); }
    public static double Exp(double x) { return (double)Math.Exp(x); }
    public static DoubleVector Exp(DoubleVector v) { return Map(v, Exp); }
    public static DoubleMatrix Exp(DoubleMatrix A) { return Map(A, Exp); }
    public static double Sqrt(double x) { return (double)Math.Sqrt(x); }
    public static DoubleVector Sqrt(DoubleVector v) { return Map(v, Sqrt); }
    public static DoubleMatrix Sqrt(DoubleMatrix A) { return Map(A, Sqrt); }
    public static double Log(double x) { return (double)Math.Log(x); }
    public static DoubleVector Log(DoubleVector v) { return Map(v, Log); }
    public static DoubleMatrix Log(DoubleMatrix A) { return Map(A, Log); }
    public static double Log10(double x) { return (double)Math.Log10(x); }
    public static DoubleVector Log10(DoubleVector v) { return Map(v, Log10); }
    public static DoubleMatrix Log10(DoubleMatrix A) { return Map(A, Log10); }
    public static double Cos(double x) { return (double)Math.Cos(x); }
    public static DoubleVector Cos(DoubleVector v) { return Map(v, Cos); }
    public static DoubleMatrix Cos(DoubleMatrix A) { return Map(A, Cos); }
    public static double Sin(double x) { return (double)Math.Sin(x); }
    public static DoubleVector Sin(DoubleVector v) { return Map(v, Sin); }
    public static DoubleMatrix Sin(DoubleMatrix A) { return Map(A, Sin); }
    public static double Tan(double x) { return (double)Math.Tan(x); }
    public static double Sinh(double x) { return (double)Math.Sinh(x); }
    public static double Cosh(double x) { return (double)Math.Cosh(x); }
    public static double Tanh(double x) { return (double)Math.Tanh(x); }
    public static double Asin(double x) { return (double)Math.Asin(x); }
    public static double Abs(double x) { return (double)Math.Abs(x); }
    public static DoubleVector Abs(DoubleVector v) { return Map(v, Abs); }
    public static DoubleMatrix Abs(DoubleMatrix A) { return Map(A, Abs); }
    public static double Floor(double x) { return (double)Math.Floor(x); }
    public static double Round(double x) { return (double)Math.Round(x); }
    public static DoubleVector Round(DoubleVector v) { return Map(v, Round); }
    public static DoubleMatrix Round(DoubleMatrix A) { return Map(A, Round); }
    public static double Pow(double x, double y) { return (double)Math.Pow(x, y); }
    public static DoubleVector Pow(DoubleVector v, double y) { return Map(v, x => Pow(x, y)); }
    public static double Atan2(double y, double x) { return (double)Math.Atan2(y, x); }
    public static DoubleVector Atan2(DoubleVector y, DoubleVector x) { if (y.Length != x.Length) throw new MismatchedSizeException("Atan2 of vectors of different lengths."); var r = new DoubleVector(y.Length); for (int i = 0; i < y.Length; i++) r[i] = Atan2(y[i], x[i]); return r; }
    public static double Sum(DoubleVector v) { double s = 0; for (int i = 0; i < v.Length; i++) s += v[i]; return s; }
    public static DoubleVector Sum(DoubleMatrix A) { var r = new DoubleVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Sum(A.Col(j)); return r; }
    public static double Mean(DoubleVector v) { return Sum(v) / (double)v.Length; }
    public static DoubleVector Mean(DoubleMatrix A) { var r = new DoubleVector(A.Cols); for (int j = 0; j < A.Cols; j++) r[j] = Mean(A.Col(j)); return r; }
    public static double Dot(DoubleVector u, DoubleVector v) { if (u.Length != v.Length) throw new MismatchedSizeException("Dot product of vectors of different lengths."); double s = 0; for (int i = 0; i < u.Length; i++) s += u[i] * v[i]; return s; }
    public static double AbsSum(DoubleVector v) { double s = 0; for (int i = 0; i < v.Length; i++) s += (double)Math.Abs(v[i]); return s; }
    public static int MinAbsIndex(DoubleVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (Math.Abs(v[i]) < Math.Abs(v[k])) k = i; return k; }
    public static double MaxAbsValue(DoubleVector v) { double m = 0; for (int i = 0; i < v.Length; i++) m = Math.Max(m, (double)Math.Abs(v[i])); return m; }
    public static int MaxIndex(DoubleVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (v[i] > v[k]) k = i; return k; }
    public static int MinIndex(DoubleVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (v[i] < v[k]) k = i; return k; }
    public static double MaxValue(DoubleVector v) { return v[MaxIndex(v)]; }
    public static double MinValue(DoubleVector v) { return v[MinIndex(v)]; }
    public static double Median(DoubleVector v) { double[] a = v.ToArray(); Array.Sort(a); int n = a.Length; return n % 2 == 1 ? a[n / 2] : (a[n / 2 - 1] + a[n / 2]) / 2; }
    public static DoubleVector Sort(DoubleVector v) { double[] a = v.ToArray(); Array.Sort(a); var r = new DoubleVector(a.Length); for (int i = 0; i < a.Length; i++) r[i] = a[i]; return r; }
    /// <summary>
    /// This stub uses the same plain triple loop as the complex overloads above. NMath computes
    /// real matrix products with native optimized BLAS routines, so its speed and last-bit rounding
    /// can differ.
    /// </summary>
    public static DoubleMatrix Product(DoubleMatrix A, DoubleMatrix B) { if (A.Cols != B.Rows) throw new MismatchedSizeException("Matrix product of mismatched sizes."); var C = new DoubleMatrix(A.Rows, B.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < B.Cols; j++) { double s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * B[k, j]; C[i, j] = s; } return C; }
    public static DoubleVector Product(DoubleMatrix A, DoubleVector x) { if (A.Cols != x.Length) throw new MismatchedSizeException("Matrix-vector product of mismatched sizes."); var y = new DoubleVector(A.Rows); for (int i = 0; i < A.Rows; i++) { double s = 0; for (int k = 0; k < A.Cols; k++) s += A[i, k] * x[k]; y[i] = s; } return y; }
    static DoubleVector Map(DoubleVector v, Func<double, double> f) { var r = new DoubleVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = f(v[i]); return r; }
    static DoubleMatrix Map(DoubleMatrix A, Func<double, double> f) { var r = new DoubleMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = f(A[i, j]); return r; }
    public static DoubleMatrix CopyWithNoNaN(DoubleMatrix A) { return Map(A, x => (double.IsNaN(x)) ? (double)0 : x); }
    public static float Exp(float x) { return (float)Math.Exp(x); }
    public static FloatVector Exp(FloatVector v) { return Map(v, Exp); }
    public static float Sqrt(float x) { return (float)Math.Sqrt(x); }
    public static FloatVector Sqrt(FloatVector v) { return Map(v, Sqrt); }
    public static float Log(float x) { return (float)Math.Log(x); }
    public static FloatVector Log(FloatVector v) { return Map(v, Log); }
    public static float Log10(float x) { return (float)Math.Log10(x); }
    public static FloatVector Log10(FloatVector v) { return Map(v, Log10); }
    public static float Cos(float x) { return (float)Math.Cos(x); }
    public static FloatVector Cos(FloatVector v) { return Map(v, Cos); }
    public static float Sin(float x) { return (float)Math.Sin(x); }
    public static FloatVector Sin(FloatVector v) { return Map(v, Sin); }
    public static float Tan(float x) { return (float)Math.Tan(x); }
    public static float Sinh(float x) { return (float)Math.Sinh(x); }
    public static float Cosh(float x) { return (float)Math.Cosh(x); }
    public static float Tanh(float x) { return (float)Math.Tanh(x); }
    public static float Asin(float x) { return (float)Math.Asin(x); }
    public static float Abs(float x) { return (float)Math.Abs(x); }
    public static FloatVector Abs(FloatVector v) { return Map(v, Abs); }
    public static float Floor(float x) { return (float)Math.Floor(x); }
    public static float Round(float x) { return (float)Math.Round(x); }
    public static FloatVector Round(FloatVector v) { return Map(v, Round); }
    public static float Pow(float x, float y) { return (float)Math.Pow(x, y); }
    public static FloatVector Pow(FloatVector v, float y) { return Map(v, x => Pow(x, y)); }
    public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
    public static FloatVector Atan2(FloatVector y, FloatVector x) { if (y.Length != x.Length) throw new MismatchedSizeException("Atan2 of vectors of different lengths."); var r = new FloatVector(y.Length); for (int i = 0; i < y.Length; i++) r[i] = Atan2(y[i], x[i]); return r; }
    public static float Sum(FloatVector v) { float s = 0; for (int i = 0; i < v.Length; i++) s += v[i]; return s; }
    public static float Mean(FloatVector v) { return Sum(v) / (float)v.Length; }
    public static int MinAbsIndex(FloatVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (Math.Abs(v[i]) < Math.Abs(v[k])) k = i; return k; }
    public static float MaxAbsValue(FloatVector v) { float m = 0; for (int i = 0; i < v.Length; i++) m = Math.Max(m, (float)Math.Abs(v[i])); return m; }
    public static int MaxIndex(FloatVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (v[i] > v[k]) k = i; return k; }
    public static int MinIndex(FloatVector v) { int k = 0; for (int i = 1; i < v.Length; i++) if (v[i] < v[k]) k = i; return k; }
    public static float MaxValue(FloatVector v) { return v[MaxIndex(v)]; }
    public static float MinValue(FloatVector v) { return v[MinIndex(v)]; }
    public static float Median(FloatVector v) { float[] a = v.ToArray(); Array.Sort(a); int n = a.Length; return n % 2 == 1 ? a[n / 2] : (a[n / 2 - 1] + a[n / 2]) / 2; }
    public static FloatVector Sort(FloatVector v) { float[] a = v.ToArray(); Array.Sort(a); var r = new FloatVector(a.Length); for (int i = 0; i < a.Length; i++) r[i] = a[i]; return r; }
    static FloatVector Map(FloatVector v, Func<float, float> f) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = f(v[i]); return r; }
  }

  static class ComplexConversion
  {
    internal static Complex Of(DoubleComplex z) { return new Complex(z.Real, z.Imag); }
    internal static Complex Of(FloatComplex z) { return new Complex(z.Real, z.Imag); }
  }
}
