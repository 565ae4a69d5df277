using System;
using System.Runtime.Serialization;

using CenterSpace.NMath.Kernel;
using FloatComplex = CenterSpace.NMath.Core.FloatComplex;



namespace CenterSpace.NMath.Core
{
  /// <summary>Linear least squares regression of float-complex data.</summary>
  /// <remarks>
  /// <para>The least squares problem consists of finding the solution
  /// vector x that minimizes</para>
  /// <para>||Ax - y||<sub>2</sub></para>
  /// <para>where x is the m dimensional vector of unknown variables, A is an m
  /// by n matrix of predictor variables, and y is the n dimensional vector of
  /// response variables.</para>
  /// <para>The residuals are the vector of differences:</para>
  /// <para>r = Ax - y</para>
  /// <para>and the predicted responses are the vector product:</para>
  /// <para>&#x177; = Ac</para>
  /// <para>NMath employs the LINPACK subroutine
  /// 'DQRDC' to compute the QR factorization
  /// of the A matrix.  The unknown variables x are then found by
  /// solving:</para>
  /// <para> Rx = Q<sup>T</sup>y</para>
  /// <para>by back-substitution.  Please see the LINPACK documentation
  /// for further details.</para>
  /// <para>Class provides the regression matrix, <c>X</c>,
  ///  residuals, <c>Residuals</c>, the predicted response variables,
  /// <c>Yhat</c>, the residual
  /// sum-of-squares, <c>ResidualSumOfSquares</c> and the rank
  ///of the A matrix <c>Rank</c>.   An optional tolerance
  /// parameter can be provided to the constructors.  This parameter can be
  /// used to guard against missing
  /// collinearities in the regression matrix A.  If the tolerance is set
  /// sufficiently large only those regressors that are linearly independent
  /// of previously selected columns will be changed.</para>
  /// <para>The convenience method <see cref="NMathFunctions.LeastSquares(FloatComplexMatrix,FloatComplexVector,bool)" />
  ///can be used for quick data analysis.</para>
  /// </remarks>
  /// <seealso cref="FloatComplexMatrix"/>
  /// <seealso cref="FloatComplexVector"/>
  /// <seealso cref="NMathFunctions.LeastSquares(FloatComplexMatrix, FloatComplexVector)"/>
  [Serializable]
  public class FloatComplexLeastSquares : ICloneable, System.Runtime.Serialization.ISerializable
  {
    #region Private Fields

    /// <summary>
    /// GetObjectData and the serialization constructor share these keys. Renaming one stops data
    /// written earlier from being read back.
    /// </summary>
    private const string pivotsName       = "pivots";
    private const string decompName       = "decomp";
    private const string yHatName         = "yhat";
    private const string xName            = "x";
    private const string toleranceName    = "tolerance";
    private const string rssName          = "rss";
    private const string residualsName    = "residuals";
    private const string rankName         = "rank";

    private int[] pivots_;
    private FloatComplexMatrix decomp_;
    private FloatComplexVector yHat_;
    private FloatComplexVector x_;
    private float tolerance_ = 0.0f;
    /// <summary>
    /// Stays -1 until CalcResiduals runs. The public constructor always runs it.
    /// </summary>
    private double rss_ = -1;
    private FloatComplexVector residuals_ = null;
    private int rank_;
    #endregion

    #region Constructors

    /// <summary>
    /// Constructs a linear least squares object.
    /// </summary>
    public FloatComplexLeastSquares(FloatComplexMatrix A, FloatComplexVector y)
      : this(A, y, false, 0)
    {
    }

    /// <summary>
    /// Constructs a linear least squares object.
    /// </summary>
    public FloatComplexLeastSquares(FloatComplexMatrix A, FloatComplexVector y, bool addIntercept) :
      this(A, y, addIntercept, 0)
    {
    }

    /// <summary>
    /// Constructs a linear least squares object.
    /// </summary>
    public FloatComplexLeastSquares(FloatComplexMatrix A, FloatComplexVector y, float tolerance) :
      this(A, y, false, tolerance)
    {
    }

    /// <summary>Constructs a linear least squares object.</summary>
    /// <remarks>
    /// <para>The least squares problem consists of finding the solution
    /// vector x that minimizes</para>
    /// <para>||Ax - y||<sub>2</sub></para>
    /// <para>where x is the p dimensional vector of unknown variables, A is an n
    /// by p matrix, and y is the n dimensional vector of response
    /// variables.</para>
    /// <para>The residuals are the vector of differences:</para>
    /// <para>r = Ax - y</para>
    /// <para>and the predicted response variables are the vector product:</para>
    /// <para>&#x177; = Ac</para>
    /// <para>The convenience method <see cref="NMathFunctions.LeastSquares(FloatComplexMatrix,FloatComplexVector,bool)" />
    /// can be used for quick data analysis.</para>
    /// <para><paramref name="tolerance">Tolerance</paramref> can be used to
    /// guard against missing
    /// collinearities in the regression matrix A.  If the tolerance is set
    /// sufficiently large only those columns that are linearly independent
    /// of previously selected columns will be used.</para>
    /// <para>NMath employs the LINPACK subroutine
    /// 'SQRDC' to compute the QR factorization
    /// of the A matrix.  The unknown variables x are then found by
    /// solving:</para>
    /// <para> Rx = Q<sup>T</sup>y</para>
    /// <para>by back-substitution.  Please see the LINPACK documentation
    /// for further details.</para>
    /// </remarks>
    /// <param name="A">"Data" matrix of regressor variables.</param>
    /// <param name="y">Vector of observed response variables.</param>
    /// <param name="addIntercept">If true, a column of ones is prepended to
    /// the regression matrix.</param>
    /// <param name="tolerance">Determines regressor columns to be used in
    /// regression.
    /// </param>
    public FloatComplexLeastSquares(FloatComplexMatrix A, FloatComplexVector y, bool addIntercept, float tolerance)
    {
      // The size check runs before any allocation, so a mismatch leaves nothing half built.
      if (A.Rows != y.Length)
        throw new MismatchedSizeException("Least Squares. Number of matrix rows not equal " +
          "y vector length.");

      // A negative tolerance is clamped to zero.
      tolerance_ = (tolerance >= 0.0f) ? tolerance : 0;

      if (addIntercept)
      {
        decomp_ = new FloatComplexMatrix(A.Rows, A.Cols + 1);
        // Column 0 becomes the intercept column of ones, so coefficient 0 is the intercept and A
        // occupies columns 1 onward.
        decomp_.Col(0).Set(new Range(0, Position.End), new FloatComplex(1,0));
        decomp_[Slice.All, (Slice)new Range(1, Position.End)] = NMathFunctions.CopyWithNoNaN(A);
      }
      else
      {
        decomp_ = NMathFunctions.CopyWithNoNaN(A);
      }

      pivots_ = new int[decomp_.Cols];
      // The solver reads y from the leading entries of this buffer and writes the solution back
      // into it, so it needs max(rows, cols) entries. With 5 rows and 3 columns the length is 5.
      // With 2 rows and 4 columns it is 4, and y fills only the first 2.
      x_ = new FloatComplexVector(decomp_.Rows > decomp_.Cols ? decomp_.Rows : decomp_.Cols);
      x_[new Slice(0, y.Length)] = y;

      // decomp_ is handed over by its data block with leading dimension Rows and is overwritten by
      // the factorization. That is why A is copied first instead of passed directly.
      int rank = DotNetBlas.LeastSquareCO(decomp_.Rows, decomp_.Cols, 1, decomp_.DataBlock,
        decomp_.Rows, x_.DataBlock, x_.Length, pivots_, tolerance_);
      rank_ = rank;
      // A negative return value is the negated index of the argument the solver rejected. Zero and
      // positive values are taken as the rank.
      if (rank < 0)
      {
        String message = String.Format("Please notify CenterSpace technical support with the following message:\nIllegal argument {0} in DotNetBlas.LeastSquareCO.", -rank);
        throw new NMathException(message);
      }

      if (addIntercept)
      {
        // yHat_ uses the caller's A rather than decomp_, which no longer holds the data after
        // factoring. Coefficient 0 belongs to the column of ones, so it is added to every entry
        // instead of multiplied. This equals [1 A] times X.
        yHat_ = NMathFunctions.Product(A, X[(Slice)new Range(1, Position.End)]);
        for (int i = 0; i < yHat_.Length; ++i)
          yHat_[i] += x_[0];
      }
      else
      {
        yHat_ = NMathFunctions.Product(A, X);
      }
      // This must follow the yHat_ assignment, because the residuals are read from it.
      CalcResiduals(y);
    }

    /// <summary>
    /// Constructor supporting serialization
    /// </summary>
    /// <param name="si">The <see cref="SerializationInfo"/> to populate with
    /// data.</param>
    /// <param name="ctx">Destination for this serialization.</param>
    public FloatComplexLeastSquares(SerializationInfo si, StreamingContext ctx)
    {
      pivots_ = (int[])si.GetValue(pivotsName, typeof(int[]));
      decomp_ = (FloatComplexMatrix)si.GetValue(decompName, typeof(FloatComplexMatrix));
      yHat_ = (FloatComplexVector)si.GetValue(yHatName, typeof(FloatComplexVector));
      x_ = (FloatComplexVector)si.GetValue(xName, typeof(FloatComplexVector));
      tolerance_ = si.GetSingle(toleranceName);
      rss_ = si.GetDouble(rssName);
      residuals_ = (FloatComplexVector)si.GetValue(residualsName, typeof(FloatComplexVector));
      rank_ = si.GetInt32(rankName);
    }

    /// <summary>
    /// Only Clone uses this constructor, and it assigns every field immediately after.
    /// </summary>
    private FloatComplexLeastSquares()
    {
    }
    #endregion

    #region Properties

    /// <summary>Regression coefficients. </summary>
    /// <value> x vector used in construction of least squares object. </value>
    /// <remarks>The length of this vector is the number columns of A
    /// used in the regression.</remarks>
    /// <seealso cref="FloatComplexVector" />
    public FloatComplexVector X
    {
      get
      {
        // The length is decomp_.Cols, which counts the intercept column when one was added.
        // Entries past it are solver workspace, not coefficients.
        return x_[new Slice(0, decomp_.Cols)];
      }
    }

    /// <summary>Estimated observations</summary>
    /// <value>The predicted (&#x177;) response variables.</value>
    /// <seealso cref="FloatComplexVector" />
    public FloatComplexVector Yhat
    {
      get
      {
        return yHat_;
      }
    }

    /// <summary>The 'size' of the estimable subspace. </summary>
    /// <value>The rank of regression matrix A used in the regression.</value>
    public int Rank
    {
      get
      {
        return rank_;
      }
    }

    /// <summary>Residual Sum-of-Squares. </summary>
    /// <value>Returns the residual sum-of-squares.</value>
    public float ResidualSumOfSquares
    {
      get
      {
        // Accumulated in double but reported as float, so very large sums lose precision here.
        return (float)rss_;
      }
    }

    /// <summary>Vector of residuals.</summary>
    /// <value>Returns the vector of residuals.</value>
    /// <seealso cref="FloatComplexVector" />
    public FloatComplexVector Residuals
    {
      get
      {
        return residuals_;
      }
    }

    /// <summary>
    /// Tolerance used to determine collinearity.
    /// </summary>
    public float Tolerance
    {
      get { return tolerance_; }
    }
    #endregion

    #region Methods

    private void CalcResiduals(FloatComplexVector y) {
      residuals_ = new FloatComplexVector(y.Length);
      rss_ = 0;
      for (int i = 0; i < y.Length; ++i) {
        // Each residual here is y minus the fitted value.
        FloatComplex res = y[i] - yHat_[i];
        residuals_[i] = res;
        // Adds the squared modulus in double precision. A residual of 3+4i adds 25.
        rss_ += res.Real * res.Real + res.Imag * res.Imag;
      }
    }

    #region ICloneable Members

    /// <summary>
    /// Creates a deep copy of this object.
    /// </summary>
    public virtual object Clone()
    {
      // Each array and vector is copied, so changes to the copy do not reach this object.
      FloatComplexLeastSquares copy = new FloatComplexLeastSquares();
      copy.pivots_ = new int[pivots_.Length];
      System.Array.Copy(pivots_, copy.pivots_, pivots_.Length);
      copy.decomp_ = (FloatComplexMatrix)decomp_.Clone();
      copy.yHat_ = (FloatComplexVector)yHat_.Clone();
      copy.x_ = (FloatComplexVector)x_.Clone();
      copy.tolerance_ = tolerance_;
      copy.rss_ = rss_;
      copy.residuals_ = (FloatComplexVector)residuals_.Clone();
      copy.rank_ = rank_;
      return copy;
    }
    #endregion  // ICloneable Members

    #region ISerializable Members

    /// <summary>
    /// A method called when serializing this.
    /// </summary>
    /// <param name="si">The <see cref="SerializationInfo"/> to populate with
    /// data.</param>
    /// <param name="ctx">Destination for this serialization.</param>
    public void GetObjectData(SerializationInfo si, StreamingContext ctx)
    {
      // Every field the serialization constructor reads must be written here under the same key
      // and type.
      si.AddValue(pivotsName, pivots_, typeof(int[]));
      si.AddValue(decompName, decomp_, typeof(FloatComplexMatrix));
      si.AddValue(yHatName, yHat_, typeof(FloatComplexVector));
      si.AddValue(xName, x_, typeof(FloatComplexVector));
      si.AddValue(toleranceName, tolerance_);
      si.AddValue(rssName, rss_);
      si.AddValue(residualsName, residuals_, typeof(FloatComplexVector));
      si.AddValue(rankName, rank_);
    }


    #endregion  // ISerializable Members
    #endregion
  }
}
