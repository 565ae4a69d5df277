/*
 * Checks the project's NMath types through their public operations: complex least squares with and
 * without an intercept, size checks that throw MismatchedSizeException, scalar and vector
 * operators, Range and Slice views that write back into their source, and transposed matrix views.
 * Each test builds its own data, so no state is shared and the tests can run in any order.
 */
using System;
using CenterSpace.NMath.Core;
using Xunit;

namespace VnaTests
{
    // Through the project's own NMath code (035 FloatComplexLeastSquares, DoubleVector, DoubleMatrix).
    public class NMathTests
    {
        /// <summary>
        /// Compares with an absolute tolerance of 1e-4, loose enough for single-precision
        /// FloatComplex results; the failure message shows both values.
        /// </summary>
        static void Near(double expected, double actual) { Assert.True(Math.Abs(expected - actual) < 1e-4, expected + " != " + actual); }

        [Fact]
        public void LeastSquaresFitsAnOverdeterminedComplexLineWithIntercept()
        {
            // y = (2 - i) + (1 + i) x at x = 0..4: five equations, two unknowns
            var A = new FloatComplexMatrix(5, 1);
            var y = new FloatComplexVector(5);
            for (int i = 0; i < 5; i++)
            {
                A[i, 0] = new FloatComplex(i, 0);
                // With x = i, (2 - j) + (1 + j)x has real part 2 + x and imaginary part -1 + x, so
                // every point lies exactly on the line.
                y[i] = new FloatComplex(2 + i, -1 + i);
            }

            // A has one column, yet X holds two entries and the rank is 2: the true argument adds
            // an intercept, which the asserts place at X[0], with the slope at X[1].
            var ls = new FloatComplexLeastSquares(A, y, true);

            Assert.Equal(2, ls.X.Length);
            Assert.Equal(2, ls.Rank);
            Near(2, ls.X[0].Real); Near(-1, ls.X[0].Imag);
            Near(1, ls.X[1].Real); Near(1, ls.X[1].Imag);
            Near(0, ls.ResidualSumOfSquares);
            // Fitted value at x = 4 is (2 - j) + (1 + j)·4 = 6 + 3j; an exact fit leaves a
            // residual sum of zero.
            Near(6, ls.Yhat[4].Real); Near(3, ls.Yhat[4].Imag);
        }

        [Fact]
        public void LeastSquaresOfAnInconsistentSystemGivesItsResiduals()
        {
            // one unknown, three different observations: the fit is their mean
            var A = new FloatComplexMatrix(3, 1, new FloatComplex(1, 0));
            var y = new FloatComplexVector(new FloatComplex(1, 0), new FloatComplex(2, 0), new FloatComplex(6, 0));

            // Without the intercept argument the single coefficient is the mean (1 + 2 + 6) / 3 =
            // 3; the residuals are y minus fit, -2, -1 and 3, whose squares sum to 4 + 1 + 9 = 14.
            var ls = new FloatComplexLeastSquares(A, y);

            Near(3, ls.X[0].Real);
            Near(-2, ls.Residuals[0].Real);
            Near(3, ls.Residuals[2].Real);
            Near(14, ls.ResidualSumOfSquares);
        }

        [Fact]
        public void LeastSquaresRejectsMismatchedSizes()
        {
            var A = new FloatComplexMatrix(4, 2);
            var y = new FloatComplexVector(3);
            // A has four rows but y has three entries.
            Assert.Throws<MismatchedSizeException>(() => new FloatComplexLeastSquares(A, y));
        }

        [Fact]
        public void VectorAndScalarArithmeticKeepsTheOperandOrder()
        {
            var v = new DoubleVector(1.0, 2.0, 4.0);

            // Scalar-first operators work elementwise with the scalar on the left: 10 - 2 = 8 and
            // 8 / 4 = 2, not the reverse.
            DoubleVector d = 10.0 - v;
            DoubleVector q = 8.0 / v;
            DoubleVector r = v - 1.0;

            Assert.Equal(new[] { 9.0, 8.0, 6.0 }, d.ToArray());
            Assert.Equal(new[] { 8.0, 4.0, 2.0 }, q.ToArray());
            Assert.Equal(new[] { 0.0, 1.0, 3.0 }, r.ToArray());
            // The operators return new vectors and leave v as it was built.
            Assert.Equal(new[] { 1.0, 2.0, 4.0 }, v.ToArray());
            Assert.Equal(new[] { -1.0, -2.0, -4.0 }, (-v).ToArray());
        }

        [Fact]
        public void VectorSlicesAreViewsThatWriteThrough()
        {
            var v = new DoubleVector(0.0, 1.0, 2.0, 3.0, 4.0);

            // Range(2, Position.End) covers indices 2 to 4 and shares v's storage, so writing 20
            // to tail[0] lands in v[2].
            DoubleVector tail = v[new Range(2, Position.End)];
            tail[0] = 20.0;
            // Slice(0, 2) is two elements starting at index 0; assigning to it overwrites v[0] and
            // v[1].
            v[new Slice(0, 2)] = new DoubleVector(7.0, 8.0);

            Assert.Equal(new[] { 7.0, 8.0, 20.0, 3.0, 4.0 }, v.ToArray());
            Assert.Equal(new[] { 4.0, 3.0, 20.0, 8.0, 7.0 }, v.Reverse().ToArray());
        }

        [Fact]
        public void MatrixArithmeticWorksThroughTransposedViews()
        {
            var A = new DoubleMatrix(2, 3);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 3; j++)
                    A[i, j] = 3 * i + j;

            DoubleMatrix B = 1.0 - A;
            DoubleMatrix T = A.Transpose();
            DoubleMatrix C = T + T;

            // B[1, 2] = 1 - A[1, 2] = 1 - 5; C[2, 1] = 2·T[2, 1] = 2·A[1, 2] = 10, and adding over
            // the transposed view leaves A's 5 in place.
            Assert.Equal(-4.0, B[1, 2]);
            Assert.Equal(3, C.Rows);
            Assert.Equal(10.0, C[2, 1]);
            Assert.Equal(5.0, A[1, 2]);
        }

        [Fact]
        public void MatrixAdditionRejectsMismatchedSizes()
        {
            Assert.Throws<MismatchedSizeException>(() => new DoubleMatrix(2, 2) + new DoubleMatrix(2, 3));
        }

        [Fact]
        public void MatrixColumnSliceRejectsRowsPastTheLast()
        {
            var A = new DoubleMatrix(3, 2);

            // rows 1, 2, 3 of a 3-row matrix: row 3 is not there
            Assert.Throws<IndexOutOfRangeException>(() => A[new Slice(1, 3), 0]);
        }

        [Fact]
        public void AppendingAnEmptyVectorLeavesTheVector()
        {
            var v = new DoubleVector(1.0, 2.0);

            // DoubleVector(0) has length zero.
            v.Append(new DoubleVector(0));

            Assert.Equal(new[] { 1.0, 2.0 }, v.ToArray());
        }
    }
}
