/*
 * Implements the NMath kernel for double, float and their complex forms, mostly by forwarding to
 * more general overloads. Negation becomes multiplication by minus one. Each product variant
 * passes an extra false flag to a fuller overload. Norms call a shared matrix-norm routine with a
 * one-character selector, and variance divides a sum of squared deviations by n. Static helpers
 * adjust vector offsets for negative strides, shift index arrays by one, and test or swap matrix
 * layout parameters through pointers.
 */
namespace CenterSpace.NMath.Kernel
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Permissions;

	using CenterSpace.NMath.Core;

	[SuppressUnmanagedCodeSecurity]
	public partial class DotNetBlas : INMathKernel
	{
		public DotNetBlas()
		{
		}

		/// <summary>
		/// Delegates straight to the native buffer-release call and keeps no state of its own.
		/// </summary>
		public virtual void MklFreeBuffers()
		{
			Module1.MKL_FreeBuffers();
		}

		/// <summary>
		/// Negation is expressed as scaling by -1+0i over n strided elements. The two-block form
		/// passes x and y to Multiply; the one-block overloads below pass only x.
		/// </summary>
		public virtual void Negate(
			int n, DoubleComplexDataBlock x, int incx,
			DoubleComplexDataBlock y, int incy)
		{
			DoubleComplex negOne = new DoubleComplex(-1.0, 0.0);
			Multiply(n, negOne, x, incx, y, incy);
		}

		public virtual void Negate(
			int n, DoubleComplexDataBlock x, int incx)
		{
			DoubleComplex negOne = new DoubleComplex(-1.0, 0.0);
			Multiply(n, negOne, x, incx);
		}

		public virtual void Negate(
			int n, FloatComplexDataBlock x, int incx,
			FloatComplexDataBlock y, int incy)
		{
			FloatComplex negOne = new FloatComplex(-1.0, 0.0);
			Multiply(n, negOne, x, incx, y, incy);
		}

		public virtual void Negate(
			int n, FloatComplexDataBlock x, int incx)
		{
			FloatComplex negOne = new FloatComplex(-1.0, 0.0);
			Multiply(n, negOne, x, incx);
		}

		public virtual void Negate(
			int n, DoubleDataBlock x, int incx,
			DoubleDataBlock y, int incy)
		{
			Multiply(n, -1.0, x, incx, y, incy);
		}

		public virtual void Negate(
			int n, DoubleDataBlock x, int incx)
		{
			Multiply(n, -1.0, x, incx);
		}

		public virtual void Negate(
			int n, FloatDataBlock x, int incx,
			FloatDataBlock y, int incy)
		{
			Multiply(n, -1.0f, x, incx, y, incy);
		}

		public virtual void Negate(
			int n, FloatDataBlock x, int incx)
		{
			Multiply(n, -1.0f, x, incx);
		}

		/// <summary>
		/// Each Product overload passes all sizes and strides unchanged and appends false as the
		/// final flag argument.
		/// </summary>
		public virtual void Product(
			int m, int n, int k,
			FloatComplexDataBlock a, int aRowStride, int aColStride,
			FloatComplexDataBlock b, int bRowStride, int bColStride,
			FloatComplexDataBlock c, int cRowStride, int cColStride)
		{
			Product(
				m, n, k, a, aRowStride, aColStride, b, bRowStride, bColStride,
				c, cRowStride, cColStride, false);
		}

		public virtual void Product(
			int m, int n, int k,
			DoubleComplexDataBlock a, int aRowStride, int aColStride,
			DoubleComplexDataBlock b, int bRowStride, int bColStride,
			DoubleComplexDataBlock c, int cRowStride, int cColStride)
		{
			Product(
				m, n, k, a, aRowStride, aColStride, b, bRowStride, bColStride,
				c, cRowStride, cColStride, false);
		}

		public virtual void Product(
			int m, int n, int k,
			DoubleDataBlock a, int aRowStride, int aColStride,
			DoubleDataBlock b, int bRowStride, int bColStride,
			DoubleDataBlock c, int cRowStride, int cColStride)
		{
			Product(
				m, n, k, a, aRowStride, aColStride, b, bRowStride, bColStride,
				c, cRowStride, cColStride, false);
		}

		public virtual void Product(
			int m, int n, int k,
			FloatDataBlock a, int aRowStride, int aColStride,
			FloatDataBlock b, int bRowStride, int bColStride,
			FloatDataBlock c, int cRowStride, int cColStride)
		{
			Product(
				m, n, k, a, aRowStride, aColStride, b, bRowStride, bColStride,
				c, cRowStride, cColStride, false);
		}

		/// <summary>
		/// Gets the sum of squared deviations from the mean in one pass as sum(x*x) - (sum x)^2 /
		/// n. For example, the data 1,2,3 give 14 - 36/3 = 2. The pointer advances by stride per
		/// element, so a stride of 2 reads every other value. With n equal to 0 the result is 0 -
		/// 0/0, which is NaN, so n must be positive.
		/// </summary>
		unsafe private double SumOfSquares(int n, double* data, int stride) 
		{
			int i;
			double sum = 0.0;
			double sumOfSquares = 0.0;

			for ( i = 0; i < n; i++, data += stride ) {
				sum += *data;
				double d = *data;
				sumOfSquares += d * d;
			}
			return sumOfSquares - (sum * sum) / n;
		}

		/// <summary>
		/// Population variance: the sum of squared deviations is divided by n, not n-1. For the
		/// data 1,2,3 this gives 2/3.
		/// </summary>
		public virtual DoubleComplex Variance(
			int n, DoubleComplexDataBlock x, int stride)
		{
			return SumOfSquares(n, x, stride) / (double)n;
		}

		public virtual FloatComplex Variance(
			int n, FloatComplexDataBlock x, int stride)
		{
			// The value is computed as a double complex, and then the real and imaginary parts are
			// each narrowed to float.
			DoubleComplex var = SumOfSquares(n, x, stride) / (double)n;

			return new FloatComplex((float)var.Real, (float)var.Imag);
		}

		public virtual double Variance(int n, DoubleDataBlock x, int stride)
		{
			return SumOfSquares(n, x, stride) / (double)n;
		}

		public virtual float Variance(int n, FloatDataBlock x, int stride)
		{
			// The quotient is narrowed to float after the division.
			return (float)(SumOfSquares(n, x, stride) / (float)n);
		}

		/// <summary>
		/// Like Product, each TransposeProduct overload forwards every argument unchanged and
		/// appends false as the final flag.
		/// </summary>
		public virtual void TransposeProduct(
			int m, int n, int k,
			 FloatComplexDataBlock a, int aRowStride, int aColStride,
			 FloatComplexDataBlock b, int bRowStride, int bColStride,
			 FloatComplexDataBlock c, int cRowStride, int cColStride)
		{
			TransposeProduct(m, n, k, a, aRowStride, aColStride, b, bRowStride,
				bColStride, c, cRowStride, cColStride, false);
		}

		public virtual void TransposeProduct(
			int m, int n, int k,
			DoubleComplexDataBlock a, int aRowStride, int aColStride,
			DoubleComplexDataBlock b, int bRowStride, int bColStride,
			DoubleComplexDataBlock c, int cRowStride, int cColStride)
		{
			TransposeProduct(m, n, k, a, aRowStride, aColStride, b, bRowStride,
				bColStride, c, cRowStride, cColStride, false);
		}
		public virtual void TransposeProduct(
			int m, int n, int k,
			DoubleDataBlock a, int aRowStride, int aColStride,
			DoubleDataBlock b, int bRowStride, int bColStride,
			DoubleDataBlock c, int cRowStride, int cColStride)
		{
			TransposeProduct(m, n, k, a, aRowStride, aColStride, b, bRowStride,
				bColStride, c, cRowStride, cColStride, false);
		}

		public virtual void TransposeProduct(
			int m, int n, int k,
			FloatDataBlock a, int aRowStride, int aColStride,
			FloatDataBlock b, int bRowStride, int bColStride,
			FloatDataBlock c, int cRowStride, int cColStride)
		{
			TransposeProduct(m, n, k, a, aRowStride, aColStride, b, bRowStride,
				bColStride, c, cRowStride, cColStride, false);
		}

		/// <summary>
		/// Forwards in the same way as the other products, appending false.
		/// </summary>
		public virtual void ConjTransposeProduct(
			int m, int n, int k,
			FloatComplexDataBlock a, int aRowStride, int aColStride,
			FloatComplexDataBlock b, int bRowStride, int bColStride,
			FloatComplexDataBlock c, int cRowStride, int cColStride)
		{
			ConjTransposeProduct(m, n, k, a, aRowStride, aColStride, b,
				bRowStride, bColStride, c, cRowStride, cColStride, false);
		}

		public virtual void ConjTransposeProduct(
			int m, int n, int k,
			DoubleComplexDataBlock a, int aRowStride, int aColStride,
			DoubleComplexDataBlock b, int bRowStride, int bColStride,
			DoubleComplexDataBlock c, int cRowStride, int cColStride)
		{
			ConjTransposeProduct(m, n, k, a, aRowStride, aColStride, b,
				bRowStride, bColStride, c, cRowStride, cColStride, false);
		}

		/// <summary>
		/// Each norm passes a LAPACK-style selector to MatrixNorm for an m by n matrix with leading
		/// dimension lda: 'F' for Frobenius, '1' for the one-norm and 'I' for the infinity norm.
		/// </summary>
		public virtual float FrobNorm(
			int m, int n, int lda, FloatComplexDataBlock a)
		{
			return MatrixNorm((sbyte)'F', m, n, lda, a);
		}

		public virtual double FrobNorm(
			int m, int n, int lda, DoubleComplexDataBlock a)
		{
			return MatrixNorm((sbyte)'F', m, n, lda, a);
		}

		public virtual float FrobNorm(
			int m, int n, int lda, FloatDataBlock a)
		{
			return MatrixNorm((sbyte)'F', m, n, lda, a);
		}

		public virtual double FrobNorm(
			int m, int n, int lda, DoubleDataBlock a)
		{
			return MatrixNorm((sbyte)'F', m, n, lda, a);
		}

		public virtual double OneNorm(
			int m, int n, int lda, DoubleDataBlock a)
		{
			return MatrixNorm((sbyte)'1', m, n, lda, a);
		}

		public virtual double InfinityNorm(
			int m, int n, int lda, DoubleDataBlock a)
		{
			return MatrixNorm((sbyte)'I', m, n, lda, a);
		}
		/// <summary>
		/// This field is public, mutable and static, so a change affects every user of the class.
		/// </summary>
		public static double epsilon = 1e-9;

		// utility functions

		public static int AdjustVectorOffset(
			int n,		// vector length
			int inc,	// vector stride
			int offset)	// initial offset into vector
		{
			int adjOffset;
			if ( inc >= 0 )
			    adjOffset = offset;
			else
			    adjOffset = (n - 1) * inc + offset;
			return adjOffset;
		}

		/// <summary>
		/// Decrements every element in place. Running AdjustIndicesUp on the same array restores
		/// the original values, and a null array throws.
		/// </summary>
		public static void AdjustIndicesDown(int[] indices)
		{
			for ( int i = 0; i < indices.Length; i++ ) {
				indices[i]--;
			}
		}

		public static void AdjustIndicesUp(int[] indices)
		{
			for ( int i = 0; i < indices.Length; i++ ) {
				indices[i]++;
			}
		}

		/// <summary>
		/// True only for column-major storage without padding: vertically adjacent elements sit
		/// next to each other, and each column starts numRows elements after the previous one. For
		/// example, 3 rows with strides 1 and 3 qualify, while strides 1 and 4 do not.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool IsCompactStride(
			int numRows, int rowStride, int colStride)
		{
			return ((rowStride == 1) && (colStride == numRows));
		}

		/// <summary>
		/// Swaps rows with cols and rowStride with colStride through pointers, so the caller's
		/// variables now describe the same memory as its transpose. All four pointers must be
		/// valid.
		/// </summary>
		unsafe private static void TransposeSizes(
			int *rows, int *cols, int *rowStride, int *colStride)
		{
			int temp = *rows;
			*rows = *cols;
			*cols = temp;

			temp = *rowStride;
			*rowStride = *colStride;
			*colStride = temp;
		}
	}
}
