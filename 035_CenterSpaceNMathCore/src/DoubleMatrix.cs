using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Data; 
using System.IO;

using CenterSpace.NMath.Kernel;

namespace CenterSpace.NMath.Core
{
  //---------------------------------------------------------------------------
  using DoubleUnaryFunction = NMathFunctions.DoubleUnaryFunction;
  using DoubleBinaryFunction = NMathFunctions.DoubleBinaryFunction;
  using DoubleFunction = NMathFunctions.DoubleFunction;
  using DoubleIntFunction = NMathFunctions.DoubleIntFunction;
  using DoubleVectorDoubleFunction = NMathFunctions.DoubleVectorDoubleFunction;

  #region Class DoubleMatrix

  /// <summary>
  /// A dense double-precision floating point matrix.
  /// </summary>
  /// <remarks>
  /// <p><b><see cref="DoubleMatrix"/>s and Indexing are Zero Based</b></p>
  ///
  /// <p>Indexing is a little different in <see cref="DoubleMatrix"/> than 
  /// in many other array-based classes. You may create a new
  /// <c>DoubleMatrix</c> with zero-based indexing as you would expect:</p>
  ///
  ///<code gorilla="code"> 
  /// // Indexes 1..5     valid indexes are 0-4
  /// DoubleMatrix xxx = new DoubleMatrix(1,5);
  /// Console.Write(xxx.Cols);     // Output -> 5
  ///
  /// // Indexes 0..0     valid indexes are 0-0
  /// DoubleMatrix yyy = new DoubleMatrix(1,1);
  /// Console.Write(yyy.Cols);     // Output -> 1
  ///</code>
  ///
  /// <p><b>About the storage format of <c>DoubleMatrix</c></b></p>
  /// 
  /// <p>Matrices are stored in column-major format.  This is 
  /// sometimes referred to as "Fortran" format due to its heritage as a 
  /// FORTRAN array format.  The C-translations of the <see href="http://www.netlib.org/lapack/">Lapack</see> 
  /// and <see href="http://www.netlib.org/blas/">BLAS</see> libraries require 
  /// that matrices are stored in this fashion.
  /// </p>
  /// 
  /// <p>
  /// Elements are indexed as A[i,j], the element of A in the i-th row and
  /// the j-th column.
  /// </p>
  /// </remarks> 
  [Serializable]
  public partial class DoubleMatrix : IEnumerable, ICloneable, ISerializable
  {
    //-----------------------------------------------------------------------
    #region Fields

    const string DataName = "Data";

    DoubleDataBlock dataBlock_;
    int rowStride_;
    int colStride_;
    int rows_ = 0;
    int cols_ = 0;

    #endregion Fields

    //-----------------------------------------------------------------------
    #region Constructors

    /// <summary>
    /// Construct a new empty DoubleMatrix.
    /// </summary>
    /// <remarks>
    /// <code> 
    ///
    /// // Indexes 1..5     valid indexes are 0-4
    /// DoubleMatrix xxx = new DoubleMatrix(1,5);
    /// Console.Write(xxx.Cols);     // Output -> 5
    ///
    /// // Indexes 0..0     valid indexes are 0-0
    /// DoubleMatrix yyy = new DoubleMatrix(1,1);
    /// Console.Write(yyy.Cols);     // Output -> 1
    /// </code>
    /// </remarks>
    public DoubleMatrix()
    {
    }

    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> with the specified 
    /// dimensions, initialized with a value.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="initialValue"></param>
    public DoubleMatrix( int rows, int cols, double initialValue ) : this( rows, cols )
    {
      // The fill runs straight over block positions 0 to rows*cols - 1 without using the strides.
      // An empty matrix gets no writes.
      int length = rows_ * cols_;
      for ( int i = 0; i < length; i++)
        dataBlock_[i] = initialValue;
    }


    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> with the specified 
    /// dimensions, initialized with a specified value and increment.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="initialValue"></param>
    /// <param name="increment"></param>
    public DoubleMatrix( int rows, int cols, double initialValue, double increment ) : this( rows, cols )
    {
      // The values rise in block order, which is column by column for the column-major storage in
      // the class remarks. With 2 rows, 3 columns, a start of 1 and a step of 0.5, the columns
      // hold (1, 1.5), (2, 2.5) and (3, 3.5). Each value is added to the one before, so rounding
      // builds up over long runs.
      int length = rows_ * cols_;
      for ( int i = 0; i < length; i++)
      {
        dataBlock_[i] = initialValue;
        initialValue += increment;
      }
    }

    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> with the specified 
    /// dimensions, initialized with a double array.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="data"></param>
    /// <param name="storage"></param>
    public DoubleMatrix(int rows, int cols, double[] data, StorageType storage)
      : this( rows, cols )
    {
      // k counts cells visited in row order and stops the filling once it reaches data.Length. The
      // cells left over keep the value the two-int constructor gave them. For ColumnMajor the
      // source index is i + j*rows_; for any other storage type it is k = i*cols + j. In a 2x3
      // matrix, cell (1,0) takes data[1] when the data is column-major and data[3] otherwise.
      int k = 0;
      for (int i = 0; i < rows_; i++)
      {
        for (int j = 0; j < cols_; j++)
          if (k < data.Length)
          {
            if (storage == StorageType.ColumnMajor)
              this[i, j] = data[i + j * rows_];
            else
              this[i, j] = data[k];
            k++;
          }
      }
    }

    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> from a double[,] array.
    /// </summary>
    /// <param name="data"></param>
    public DoubleMatrix(double[,] data)
      : this( data.GetUpperBound(0) + 1, data.GetUpperBound(1) + 1 )
    {
      // This writes the block directly at position i + j*rows_, which is column-major. For a 2x3
      // array, element [1,2] lands at position 1 + 2*2 = 5.
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          dataBlock_[i + j * rows_] = data[i, j];
    }

    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> given a <see cref="DoubleVector"/>.
    /// </summary>
    /// <param name="v"></param>
    /// <remarks>
    /// This method shares the data and changes to this matrix will be 
    /// reflected in the vector.</remarks>
    public DoubleMatrix(DoubleVector v)
    {
      // The matrix is one column of the vector, sharing its block and its stride. colStride_ is
      // never multiplied by anything but 0 through the indexer, since the only column is 0.
      dataBlock_ = v.DataBlock;
      rows_ = v.Length;
      cols_ = 1;
      rowStride_ = v.Stride;
      colStride_ = v.Length;
    }
 
    /// <summary>
    /// Construct a new <see cref="DoubleMatrix"/> with the specified 
    /// dimensions, filling it using a random number generator.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="random"></param>
    public DoubleMatrix(int rows, int cols, RandomNumberGenerator random)
      : this( rows, cols )
    {
      // The generator fills the whole backing array at once instead of going through the strides.
      random.Fill( dataBlock_.Data );
    }

    /// <summary>
    /// Constructs a new <see cref="DoubleMatrix"/> with the given <see cref="DoubleDataBlock"/>.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="data"></param>
    public DoubleMatrix(int rows, int cols, DoubleDataBlock data)
    {
      // The whole backing array must hold exactly rows*cols values; a 3x4 matrix needs 12.
      if ( rows * cols != data.Data.Length )
        throw new MismatchedSizeException( "Length of data block must equal " +
          "the number of matrix elements (rows x cols)." );
      rows_ = rows;
      cols_ = cols;
      // The caller's block is used as-is, with no copy, and read column-major. Later changes made
      // through the block or through this matrix show in both.
      rowStride_ = 1;
      colStride_ = rows;
      dataBlock_ = data;
    }

    /// <summary>
    /// Construct a matrix from a string.
    /// </summary>
    /// <param name="s"></param>
    public DoubleMatrix( string s )
    {
      InternalParse( s );
    }

    /// <summary>
    /// Construct a matrix from a string given the style of number formatting.
    /// </summary>
    /// <param name="s"></param>
    /// <param name="styles"></param>
    public DoubleMatrix( string s, NumberStyles styles )
    {
      InternalParse( s, styles );
    }

    /// <summary>
    /// Construct a matrix from a string given a delimiter delimeter.
    /// </summary>
    /// <param name="s"></param>
    /// <param name="delimiter"></param>
    public DoubleMatrix( string s, char delimiter )
    {
      InternalParse( s, delimiter );
    }

    /// <summary>
    /// Construct a matrix from a string given the style of number formatting
    /// and a delimiter delimeter.
    /// </summary>
    /// <param name="s"></param>
    /// <param name="styles"></param>
    /// <param name="delimiter"></param>
    public DoubleMatrix( string s, NumberStyles styles, char delimiter )
    {
      InternalParse( s, styles, delimiter );
    }

    /// <summary>
    /// Construct a matrix from a string given a specified size and a
    /// delimiter delimeter.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="s"></param>
    /// <param name="delimiter"></param>
    public DoubleMatrix( int rows, int cols, string s, char delimiter )
    {
      InternalParse( rows, cols, s, delimiter );
    }

    /// <summary>
    /// Construct a matrix from a string given a specified size, a
    /// delimiter delimeter, and the style of number formatting.
    /// </summary>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="s"></param>
    /// <param name="styles"></param>
    /// <param name="delimiter"></param>
    public DoubleMatrix( int rows, int cols, string s, NumberStyles styles, char delimiter )
    {
      InternalParse( rows, cols, s, styles, delimiter );
    }
    public DoubleMatrix( TextReader reader )
    {
      InternalParse( reader );
    }

    public DoubleMatrix( TextReader reader, NumberStyles styles )
    {
      InternalParse( reader, styles );
    }

    public DoubleMatrix( int rows, int cols, TextReader reader, char delimiter )
    {
      InternalParse( rows, cols, reader, delimiter );
    }

    public DoubleMatrix( int rows, int cols, TextReader reader, NumberStyles styles, char delimiter )
    {
      InternalParse( rows, cols, reader, styles, delimiter );
    }

    /// <summary>
    /// Construct a DoubleMatrix from a DataTable.
    /// </summary>
    /// <param name="table"></param>
    public DoubleMatrix( DataTable table ) : this( new DataView( table ) )
    {}
    
    /// <summary>
    /// Construct a DoubleMatrix from a DataView.
    /// </summary>
    /// <param name="view"></param>
    public DoubleMatrix( DataView view) : this( view.Count, view.Table.Columns.Count )
    {
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          this[i,j] = Convert.ToDouble( view[i][j] );
    }

    /// <summary>
    /// Construct a DoubleMatrix from a DataRowCollection.
    /// </summary>
    public DoubleMatrix( DataRowCollection rows )
      : this( rows.Count, rows[0].Table.Columns.Count )
    {
      // The column count is read from rows[0] before this loop runs, so an empty collection throws
      // there.
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          this[i, j] = Convert.ToDouble( rows[i][j] );
    }

    /// <summary>
    /// Construct a DoubleMatrix from a DataRow[].
    /// </summary>
    public DoubleMatrix( DataRow[] rows )
      : this( rows.Length, rows[0].Table.Columns.Count )
    {
      // rows[0] is read before this loop runs, so an empty array throws IndexOutOfRangeException.
      for ( int i = 0; i < rows_; i++)
        for ( int j = 0; j < cols_; j++)
          this[i,j] = Convert.ToDouble( rows[i][j] );
    }

    #endregion Constructors
    //-----------------------------------------------------------------------
    #region Properties

    /// <summary>
    /// Gets the number of rows in this matrix.
    /// </summary>
    public int Rows
    {
      get { return rows_; }
    }

    /// <summary>
    /// Gets the number of columns in this matrix.
    /// </summary>
    public int Cols
    {
      get { return cols_; }
    }

    /// <summary>
    /// Gets the stride between rows in the underlying <see cref="DoubleDataBlock"/>.
    /// </summary>
    public int RowStride
    {
      get { return rowStride_; }
    }

    /// <summary>
    /// Gets the stride between columns in the underlying <see cref="DoubleDataBlock"/>.
    /// </summary>
    public int ColStride
    {
      get { return colStride_ ; }
    }

    /// <summary>
    /// Gets the underlying <see cref="DoubleDataBlock"/>.
    /// </summary>
    public DoubleDataBlock DataBlock
    {
      get { return dataBlock_; }
    }

    #endregion Properties
    //-----------------------------------------------------------------------
    #region Object and ICloneable Members

    /// <summary>
    /// Computes a hash value.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // XOR makes the hash independent of element positions. A matrix and any reordering of its
      // elements hash alike, and two equal element hashes cancel each other out.
      int hashval = 1;
      for ( int i = 0; i < Rows; i++ )
        for ( int j = 0; j < Cols; j++)
          hashval ^= this[i,j].GetHashCode();
      return hashval;
    }

    /// <summary>
    /// Text representation of this matrix.
    /// </summary>
    /// <returns>
    /// A text representation of this matrix.
    /// </returns>
    public override string ToString()
    {
      return ToString( null );
    }

    /// <summary>
    /// Text representation of this matrix, given a format string.
    /// </summary>
    /// <param name="formatString"></param>
    /// <returns></returns>
    public string ToString( string formatString )
    {
      var s = new System.Text.StringBuilder();
      // The text form is the size header, then each value followed by a space, with one extra
      // space between rows. A 2x2 matrix with rows 1 2 and 3 4 prints as "2x2 [ 1 2  3 4 ]". An
      // empty matrix prints "0x0 [ ]".
      s.Append( rows_ + "x" + cols_ + " [ " );
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          // Values are read through the strides, so transposes and other views print in logical
          // row order. A null format string gives the general "G" format.
          s.Append( dataBlock_[i*rowStride_  + j*colStride_].ToString( formatString ) );
          s.Append( ' ' );
          if ( j == cols_ - 1 && i < rows_ - 1 )
            s.Append( ' ' ); 
        }
      s.Append( ']' );

      return s.ToString();
    }


    /// <summary>
    /// Rows are written in order, with commas between values and a '\n' after every row, the last
    /// included. A 2x2 matrix gives "1,2\n3,4\n", and an empty matrix gives an empty string.
    /// </summary>
    public string ToCommaSeparated()
    {
      return ToCommaSeparated( null );
    }

    public string ToCommaSeparated( string formatString )
    {
      var s = new System.Text.StringBuilder();
      for (int i = 0; i < rows_; i++)
        for ( int j = 0; j < cols_; j++)
        {
          s.Append( dataBlock_[i*rowStride_ + j*colStride_].ToString( formatString ) );

          if ( j < cols_ - 1 )
            s.Append( ',' );
          else
            s.Append( '\n' );
        }

      return s.ToString();
    }

    /// <summary>
    /// Same layout as ToCommaSeparated, with tabs in place of commas.
    /// </summary>
    public string ToTabDelimited()
    {
      return ToTabDelimited( null );
    }

    public string ToTabDelimited( string formatString )
    {
      var s = new System.Text.StringBuilder();
      for (int i = 0; i < rows_; i++)
        for ( int j = 0; j < cols_; j++)
        {
          s.Append( dataBlock_[i*rowStride_ + j*colStride_].ToString( formatString ) );

          if ( j < cols_ - 1 )
            s.Append( '\t' );
          else
            s.Append( '\n' );
        }

      return s.ToString();
    }

    /// <summary>
    /// Compares the specified object with this object.
    /// </summary>
    /// <param name="o"></param>
    /// <returns>
    /// True if the specified object is equal to this matrix; otherwise,
    /// false.
    /// </returns>
    public override bool Equals( object o )
    {
      // Exact type matching means an instance of a derived class never equals a base DoubleMatrix.
      if ( o == null || o.GetType() != GetType() )
        return false;

      DoubleMatrix A = (DoubleMatrix) o;
      if ( A.rows_ != rows_ || A.cols_ != cols_ )
        return false;

      // The comparison is on logical elements, so a strided view and a dense copy with the same
      // values are equal. NaN never equals NaN, so a matrix holding NaN is not Equal even to
      // itself. NaNEquals covers that case.
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          if ( this[i, j] != A[i, j] )
            return false;

      return true;
    }

    /// <summary>
    /// Checks this matrix for NaN equality with the specified object.
    /// </summary>
    /// <param name="o"></param>
    /// <returns>
    /// True if the specified object is NaN equal to this matrix; otherwise,
    /// false.
    /// </returns>
    public bool NaNEquals( object o )
    {
      if ( o == null || o.GetType() != GetType() )
        return false;

      DoubleMatrix A = (DoubleMatrix) o;
      if ( A.rows_ != rows_ || A.cols_ != cols_ )
        return false;

      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          // Two elements match when both are NaN. When only one is NaN the != test below fails,
          // because NaN compares unequal to every value.
          if ( !double.IsNaN( this[i, j] ) || !double.IsNaN( A[i, j] ) )
            if ( this[i, j] != A[i, j] )
              return false;
        }

      return true;
    }
    #endregion Object Members

    //-----------------------------------------------------------------------
    #region Operations

    /// <summary>
    /// Applies a unary function to each element of this matrix, returning
    /// the results in a new matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Apply( DoubleUnaryFunction function )
    {
      // The result is a new matrix and this one is left unchanged. The function runs once per
      // element, row by row.
      DoubleMatrix result = new DoubleMatrix( rows_, cols_ );
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          result[i, j] = function( this[i, j] );
      return result;
    }

    /// <summary>
    /// Applies an integer-valued binary function to each element of this 
    /// matrix, returning the results in a new matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,y)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Apply( DoubleIntFunction function, int x )
    {
      DoubleMatrix result = new DoubleMatrix( rows_, cols_ );
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          result[i, j] = function( this[i, j], x );
      return result;
    }

    /// <summary>
    /// Applies a binary function to each element of this matrix paired
    /// with a constant, returning the results in a new matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,y)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Apply( DoubleBinaryFunction function, double x )
    {
      DoubleMatrix result = new DoubleMatrix( rows_, cols_ );
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          result[i, j] = function( this[i, j], x );
      return result;
    }

    /// <summary>
    /// Applies a binary function to each element of this matrix paired
    /// with the corresponding element in a second matric, returning the 
    /// results in a new matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// and matrix B is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,b<sub>ij</sub>)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Apply( DoubleBinaryFunction function, DoubleMatrix B )
    {
      if ( !CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Applying binary function",
          rows_, cols_, B.rows_, B.cols_ );

      DoubleMatrix result = new DoubleMatrix( rows_, cols_ );
      for ( int i = 0; i < rows_; i++)
        for ( int j = 0; j < cols_; j++)
          result[i, j] = function( this[i, j], B[i, j] );
      return result;
    }

    /// <summary>
    /// Applies a <see cref="DoubleVector"/> reduction function to each 
    /// column vector of this matrix, returning the results in a new vector.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each column of this matrix.
    /// </param>
    public DoubleVector ApplyColumns( DoubleVectorDoubleFunction function )
    {
      // Each column is passed as a view on this matrix's block, so a function that writes to its
      // argument changes this matrix.
      DoubleVector result = new DoubleVector( cols_ );
      for (int i = 0; i < cols_; i++)
        result[i] = function( Col( i ) );
      return result;
    }
    
    /// <summary>
    /// Transforms matrix result of applying a function to each element of
    /// this matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f()</c>, any aritrary
    /// <see cref="DoubleFunction"/> to matrix
    /// A is the matrix:
    /// </p>
    /// <p><c>
    /// [f()]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Transform( DoubleFunction function )
    {
      // Current values are ignored. The function runs once per element in row order, so a
      // generator fills row by row.
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
          this[i, j] = function();
      return this;
    }
    /// <summary>
    /// Transforms this matrix by applying a function to each element.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Transform( DoubleUnaryFunction function )
    {
      // The matrix is changed in place and returned, so calls can be chained.
      double temp;
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          temp = this[i, j];
          this[i, j] = function( temp );
        }
      return this;
    }

    /// <summary>
    /// Transforms this matrix by applying an integer-valued binary function to 
    /// each element.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,y)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Transform( DoubleIntFunction function, int x )
    {
      double temp;
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          temp = this[i, j];
          this[i, j] = function( temp, x );
        }
      return this;
    }
    /// <summary>
    /// Transforms this matrix by applying a binary function to 
    /// each element of it taken with a constant.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,y)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Transform( DoubleBinaryFunction function, double x )
    {
      double temp;
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          temp = this[i, j];
          this[i, j] = function( temp, x );
        }
      return this;
    }
    /// <summary>
    /// Transforms this matrix by applying a binary function to 
    /// each element of this matrix paired with the corresponding
    /// element in a second matrix.
    /// </summary>
    /// <param name="function">
    /// The function to apply to each element of this matrix.
    /// </param>
    /// <remarks>
    /// <p>The result of applying the function <c>f(x,y)</c> to matrix A 
    /// and matrix B is the matrix:
    /// </p>
    /// <p><c>
    /// [f(a<sub>ij</sub>,b<sub>ij</sub>)]
    /// </c></p>
    /// </remarks>
    public DoubleMatrix Transform( DoubleBinaryFunction function, DoubleMatrix B )
    {
      if ( !CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Apply binary function",
          rows_, cols_, B.rows_, B.cols_ );

      double temp;
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          temp = this[i, j];
          // B is read element by element while this matrix is being written. If B shares this
          // block, for example as its transpose, later reads see values already updated here.
          this[i, j] = function( temp, B[i, j] );
        }
      return this;
    }

    /// <summary>
    /// Creates a "deep" copy of this matrix.
    /// </summary>
    /// <returns>A "deep" copy of this matrix.</returns>
    /// <remarks>
    /// <p>The method returns a newly DoubleMatrix with a newly
    /// allocated <see cref="DoubleDataBlock"/>.
    /// </p>
    /// <p>See <see cref="DeepenThisCopy"/> to copy the data into a new
    /// <see cref="DoubleDataBlock"/> on this matrix.</p>
    /// </remarks> 
    public object Clone()
    {
      // The copy goes through the source strides into the new matrix's own layout. The clone never
      // shares data and never keeps a transposed or sliced layout.
      DoubleMatrix A = new DoubleMatrix( rows_, cols_ );
      DotNetBlas.Copy( rows_, cols_, dataBlock_, rowStride_, colStride_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
      return A;
    }


    /// <summary>
    /// Copies the data of this matrix to a new <see cref="DoubleDataBlock"/>.
    /// </summary>
    /// <returns>This matrix with its data copied to a new <see cref="DoubleDataBlock"/>.</returns>
    /// <remarks>
    /// <p><see cref="Row"/>-based methods are relatively slow.  A speed up is
    /// obtained by converting the data into row-major format and working
    /// with the transpose of the matrix instead.  <c>DeepenThisCopy</c> is
    /// used to create a new <see cref="DoubleDataBlock"/> on this matrix with
    /// its data stored in row-major format.</p>
    /// <p>The method is generally used after a construct including either a "deep"
    /// or "shallow" copy:
    /// </p>
    /// <code>
    /// // Deep copy
    /// DoubleMatrix Q2 = (DoubleMatrix) qr.Q.Clone();
    /// DoubleMatrix QT = Q2.Transpose();
    /// 
    /// // Shallow copy
    /// DoubleMatrix QT = qr.Q.Transpose().ShallowCopy();
    /// 
    /// // Create new DataBlock
    /// // Now QT2 is a transpose with a newly allocated DataBlock
    /// QT.DeepenThisCopy();
    /// </code>
    /// </remarks>
    public DoubleMatrix DeepenThisCopy()
    {
      // This copies through the current strides into a fresh block laid out with row stride 1 and
      // column stride rows_, which is column-major. A 2x3 view made by transposing a 3x2 matrix
      // has strides (3,1); after this call it has (1,2).
      DoubleDataBlock newDataBlock = new DoubleDataBlock( rows_ * cols_ );
      DotNetBlas.Copy( rows_, cols_, dataBlock_, rowStride_, colStride_,
        newDataBlock, 1, rows_ );

      // The strides may change only after the copy, because the copy reads through the old ones.
      // After the swap, matrices and vectors that shared the old block no longer see writes made
      // here, and this matrix no longer sees theirs.
      rowStride_ = 1;
      colStride_ = rows_;
      dataBlock_ = newDataBlock;

      return this;
    }

    /// <summary>
    /// Creates a "shallow" copy of this matrix.
    /// </summary>
    /// <returns>A "shallow" copy of this matrix.</returns>
    /// <remarks>
    /// <p>This method does not copy the matrix's <see cref="DoubleDataBlock"/>,
    /// it just returns new a <c>DoubleMatrix</c> that shares the same data
    /// block.  Thus modifications to the new matrix's array will be reflected
    /// in the original's array.
    /// </p>
    /// </remarks>
    public DoubleMatrix ShallowCopy()
    {
      // Only the fields are copied, so both matrices address the same block. A later
      // DeepenThisCopy on either one detaches only that one.
      DoubleMatrix A = new DoubleMatrix();
      A.rows_ = rows_;
      A.cols_ = cols_;
      A.rowStride_ = rowStride_;
      A.colStride_ = colStride_;
      A.dataBlock_ = dataBlock_;

      return A;
    }

    #region IEnumerable Members

    /// <summary>
    /// Returns an enumerator that can iterate through the elements of the matrix.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      return GetDoubleEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that can iterate through the elements of the
    /// matrix.
    /// </summary>
    public IDoubleEnumerator GetDoubleEnumerator()
    {
      // The struct enumerator is boxed once when returned as the interface, so all callers advance
      // the same state.
      return new DoubleMatrixEnumerator( this );
    }

    /// <summary>
    /// Implementation of enumerator for double matrix.
    /// </summary>
    private struct DoubleMatrixEnumerator : IDoubleEnumerator
    {
      const string INVALID_INDEX = "Use MoveNext before calling Current";
      DoubleMatrix matrix_;
      int currentRow_;
      int currentCol_;

      /// <summary>
      /// Initialize enumerator.
      /// </summary>
      public DoubleMatrixEnumerator( DoubleMatrix m )
      {
        // A column of -1 marks "before the first element", and Current throws until MoveNext has
        // run.
        currentRow_ = 0;
        currentCol_ = -1;
        matrix_ = m;
      }

      /// <summary>
      /// Gets current element, untyped version.
      /// </summary>
      object IEnumerator.Current { get { return Current; } }

      /// <summary>
      /// Gets current element.
      /// </summary>
      public double Current
      {
        get
        {
          if ( currentCol_ < 0 )
            throw new InvalidOperationException( INVALID_INDEX );
          // Elements are read live through the indexer. There is no version check, so changes made
          // during enumeration show up.
          return matrix_[currentRow_, currentCol_];
        }
      }

      /// <summary>
      /// Advances the enumerator to the next element of the collection; 
      /// returns false if the enumerator is past the end of the 
      /// collection.
      /// </summary>
      /// <returns>
      /// True if the enumerator was successfully advanced to the next 
      /// element; false if the enumerator has passed the end of the 
      /// collection.
      /// </returns>
      public bool MoveNext()
      {
        if ( currentRow_ >= matrix_.Rows )
          return false;
        else
        {
          // The order is row-major: after the last column the row moves on and the column resets
          // to 0. A 2x2 matrix yields (0,0), (0,1), (1,0), (1,1). The row then reaches Rows, and
          // every later call returns false at the first test.
          if ( currentCol_ >= matrix_.Cols - 1 )
          {
            if ( ++currentRow_ >= matrix_.Rows )
              return false;
            currentCol_ = 0;
          }
          else
            ++currentCol_;
          return true;
        }
      }

      /// <summary>
      /// Resets enumerator.
      /// </summary>
      public void Reset()
      {
        currentRow_ = 0;
        currentCol_ = -1;
      }
    } // Enumerator

    #endregion

    //-----------------------------------------------------------------------

    /// <summary>
    /// Returns the specified column of this matrix.
    /// </summary>
    /// <param name="j"> 
    /// The index of the column.
    /// </param>
    /// <remarks> 
    /// <p>
    /// The returned column is represented by a <see cref="DoubleVector"/> that
    /// shares this matrix's <see cref="DoubleDataBlock"/>.
    /// Because the DoubleVectors share data with this matrix, changes to the
    /// vector will be reflected in the matrix and vice versa.
    /// </p>
    /// </remarks>
    public DoubleVector Col( int j )
    {
      if ( j < 0 || j >= cols_ )
        throw new IndexOutOfRangeException( "Invalid column: " + j );

      // The column starts at j*colStride_ and steps rowStride_ over rows_ elements. In a 3x4
      // matrix with strides (1,3), column 2 covers positions 6, 7 and 8.
      DoubleDataBlock col = new DoubleDataBlock( dataBlock_, j * colStride_ );
      return new DoubleVector( col, rows_, rowStride_ );
    }

    /// <summary>
    /// Returns the specified row of this matrix.
    /// </summary>
    /// <param name="i"> 
    /// The index of the row.
    /// </param>
    /// <remarks> 
    /// <p>
    /// The row is represented by a <see cref="DoubleVector"/> that
    /// shares this matrix's <see cref="DoubleDataBlock"/>.
    /// Because the DoubleVectors share data with this matrix, changes to the
    /// vector will be reflected in the matrix and vice versa.
    /// </p>
    /// </remarks>
    public DoubleVector Row( int i )
    {
      if ( i < 0 || i >= rows_ )
        throw new IndexOutOfRangeException( "Invalid row: " + i );

      // The row starts at i*rowStride_ and steps colStride_. In a 3x4 matrix with strides (1,3),
      // row 1 covers positions 1, 4, 7 and 10, jumping a whole column at each step.
      DoubleDataBlock row = new DoubleDataBlock( dataBlock_, i * rowStride_ );
      return new DoubleVector( row, cols_, colStride_ );
    }

    /// <summary>
    /// Returns an arbitrary slice of this matrix.
    /// </summary>
    /// <remarks> 
    /// <p>
    /// The slice starts at element <c>(i,j)</c>, continues for the
    /// specified number of rows and columns, and uses the specified row and
    /// column strides.  </p>
    /// <p>
    /// The slice is represented by a <see cref="DoubleVector"/> that
    /// shares this matrix's <see cref="DoubleDataBlock"/>.  Because the
    /// DoubleVectors share data with this matrix, changes to the vector will
    /// be reflected in the matrix and vice versa.
    /// </p>
    /// </remarks>
    public DoubleVector Slice( int i, int j, int n, int rowStride, int colStride )
    {
      // The vector's step combines the requested steps with this matrix's strides. In a 3x3 matrix
      // with strides (1,3), a slice from (0,0) stepping one row and one column moves 1*1 + 3*1 =
      // 4, reaching positions 0, 4 and 8, which is the main diagonal. This method does not check
      // the bounds itself.
      DoubleDataBlock startElement =
        new DoubleDataBlock( dataBlock_, i * rowStride_ + j * colStride_ );
      return new DoubleVector( startElement, n,
        rowStride_ * rowStride + colStride_ * colStride );
    }

    /// <summary>
    /// Returns the tranpose of this matrix.
    /// </summary>
    /// <returns>The transpose of this matrix.</returns>
    /// <remarks>
    /// <p>This method does not copy the matrix's <see cref="DoubleDataBlock"/>,
    /// it just returns new a <c>DoubleMatrix</c> that shares the same data
    /// block.  Thus modifications to the new matrix's array will be reflected
    /// in the original's array.
    /// </p>
    /// </remarks>
    public DoubleMatrix Transpose()
    {
      // The result shares the block and swaps both the dimensions and the strides, so no data
      // moves. A 2x3 matrix with strides (1,2) gives a 3x2 matrix with strides (2,1). Its element
      // (i,j) lies at 2i + j, which is where the original keeps (j,i). Writes through either
      // matrix show in the other.
      DoubleMatrix A = new DoubleMatrix();
      A.dataBlock_ = dataBlock_;
      A.rows_ = cols_;
      A.cols_ = rows_;
      A.colStride_ = rowStride_;
      A.rowStride_ = colStride_;

      return A;
    }

    /// <summary>
    /// Returns the specified diagonal of this array.  A diagonal of
    /// zero is the main diagonal. Positive integers are above the main
    /// diagonal; negative integers are below the main diagonal. 
    /// </summary>
    /// <param name="k">
    /// The index of the diagonal.
    /// </param>
    /// <remarks> 
    /// The array returned by this method shares this matrix's 
    /// <see cref="DoubleDataBlock"/>.  Because the vectors share data with this
    /// matrix, changes to the vector will be reflected in the matrix and 
    /// vice versa.
    /// </remarks>
    public DoubleVector Diagonal( int k )
    {
      int index, i, j;
      // When k is zero or positive the diagonal starts at (0,k) and has min(rows, cols - k)
      // elements. When k is negative it starts at (-k,0) and has min(cols, rows + k). In a 3x4
      // matrix, k = 1 gives (0,1), (1,2), (2,3), and k = -1 gives the 2 elements (1,0) and (2,1).
      if ( k >= 0 )
      {
        i = 0;
        j = k;
        index = rows_ < cols_ - k ? rows_ : cols_ - k;
      }
      else
      {
        i = -k;
        j = 0;
        index = cols_ < rows_ + k ? cols_ : rows_ + k;
      }

      return this.Slice( i, j, index, 1, 1 );
    }

    /// <summary>
    /// Returns the main diagonal of this matrix.
    /// </summary>
    public DoubleVector Diagonal()
    {
      return Diagonal( 0 );
    }

    /// <summary>
    /// Returns the 1-norm (max column sum of absolute values)
    /// of this matrix.
    /// </summary>
    public double OneNorm()
    {
      // The maximum starts at 0, so an empty matrix gives 0. A NaN column sum never wins the
      // comparison. For rows (1,-2) and (3,4) the column sums are 4 and 6, so the result is 6.
      double maxSum = 0.0;
      for ( int j = 0; j < cols_; j++ )
      {
        double sum = NMathFunctions.AbsSum( Col( j ) );
        maxSum = sum > maxSum ? sum : maxSum;
      }
      return maxSum;
    }

    /// <summary>
    /// Returns the infinity (max row sums of absolute values)
    /// of this matrix.
    /// </summary>
    public double InfinityNorm()
    {
      // Same rule for rows: rows (1,-2) and (3,4) give sums 3 and 7, so the result is 7.
      double maxSum = 0.0;
      for ( int j = 0; j < rows_; j++ )
      {
        double sum = NMathFunctions.AbsSum( Row( j ) );
        maxSum = sum > maxSum ? sum : maxSum;
      }
      return maxSum;
    }

    /// <summary>
    /// Increments this matrix by a scalar.
    /// </summary>
    /// <param name="s"> 
    /// The scalar to increment this matrix by.
    /// </param>
    public DoubleMatrix Increment( double s )
    {
      for ( int i = 0; i < this.Rows; i++ )
        for ( int j = 0; j < this.Cols; j++ )
          this[i, j] += s;
      return this;
    }

    /// <summary>
    /// Scales this matrix by a scalar.
    /// </summary>
    /// <param name="s"> 
    /// The scalar to scale this vector by.
    /// </param>
    public DoubleMatrix Scale( double s )
    {
      // The matrix is scaled in place through its strides, so views sharing the block change too.
      DotNetBlas.Scale( rows_, cols_, s, dataBlock_,
        rowStride_, colStride_ );
      return this;
    }

    //-----------------------------------------------------------------------
    /// <overloads>
    /// Sets part this matrix with a given scalar value.
    /// </overloads>
    /// <summary>
    /// Sets the elements of the specified sub matrix of this matrix to the blank value.
    /// </summary>
    /// <param name="rowSlice"> 
    /// The submatrix rows to set to the blank value.
    /// </param>
    /// <param name="colSlice"> 
    /// The submatrix columns to set to the blank value.
    /// </param>
    /// <param name="x">
    /// The value to set this matrix to.
    /// </param>
    /// <returns>
    /// Matrix with new values.
    /// </returns>
    public DoubleMatrix Set( Slice rowSlice, Slice colSlice, double x )
    {
      int rowBegin = rowSlice.Begin( rows_ );
      int rowLength = rowSlice.Length( rows_ );
      int rowStride = rowSlice.Stride;

      int colBegin = colSlice.Begin( cols_ );
      int colLength = colSlice.Length( cols_ );
      int colStride = colSlice.Stride;

      CheckSlice( rowBegin, rowLength, rowStride,
        colBegin, colLength, colStride );

      // colBegin moves by colStride for each element and is moved back by colLength*colStride at
      // the end of each row. With a start of 1, stride 2 and length 3, each row visits columns 1,
      // 3 and 5 and then returns to 1. Writes go through the element indexer.
      for ( int i = 0; i < rowLength; i++ )
      {
        for ( int j = 0; j < colLength; j++ )
        {
          this[rowBegin, colBegin] = x;
          colBegin += colStride;
        }
        rowBegin += rowStride;
        colBegin -= colLength * colStride;
      }
      return this;
    }

    /// <summary>
    /// Sets part of a row of this matrix to a given scalar value.
    /// </summary>
    /// <param name="rowSlice"> 
    /// The row slice to set this matrix to.
    /// </param>
    /// <param name="col"> 
    /// The col to set this matrix to.
    /// </param>
    /// <param name="x">
    /// The value to set this matrix to.
    /// </param>
    /// <returns>
    /// Matrix with new values.
    /// </returns>
    public DoubleMatrix Set( Slice rowSlice, int col, double x )
    {
      int rowBegin = rowSlice.Begin( rows_ );
      int rowLength = rowSlice.Length( rows_ );
      int rowStride = rowSlice.Stride;

      CheckRowSlice( rowBegin, rowLength, rowStride, col );

      for ( int i = 0; i < rowLength; i ++ )
      {
        this[rowBegin, col] = x;
        rowBegin += rowStride;
      }
      return this;
    }

    /// <summary>
    /// Sets part of a column of this matrix to a given scalar value.
    /// </summary>
    /// <param name="colSlice"> 
    /// The column slice to set this matrix to.
    /// </param>
    /// <param name="row"> 
    /// The row to set this matrix to.
    /// </param>
    /// <param name="x">
    /// The value to set this matrix to.
    /// </param>
    /// <returns>
    /// Matrix with new values.
    /// </returns>
    public DoubleMatrix Set( int row, Slice colSlice, double x )
    {
      int colBegin = colSlice.Begin( cols_ );
      int colLength = colSlice.Length( cols_ );
      int colStride = colSlice.Stride;

      CheckColSlice( row, colBegin, colLength, colStride );

      for ( int i = 0; i < colLength; i++ )
      {
        this[row, colBegin] = x;
        colBegin += colStride;
      }
      return this;
    }

    //-----------------------------------------------------------------------
    /// <summary>
    /// Gets or sets the specified element of this matrix.
    /// </summary>
    /// <param name="row"> 
    /// The index of the row of the element.  This is a zero-based
    /// index.
    /// </param>
    /// <param name="col"> 
    /// The index of the column of the element.  This is a zero-based
    /// index.
    /// </param>
    [IndexerName( "Item" )]
    public double this[int row, int col]
    {
      get
      {
        if ( row >= rows_ || col >= cols_ || row < 0 || col < 0 )
        {
          string msg = string.Format( "({0},{1}) is out of bounds.", row, col );
          throw new IndexOutOfRangeException( msg );
        }
        // The block position of element (row, col) is row*rowStride_ + col*colStride_. With a 3x4
        // matrix and strides (1,3), element (2,1) sits at 2 + 3 = 5. Its transpose has strides
        // (3,1) and finds that same position at (1,2).
        return dataBlock_[row * rowStride_ + col * colStride_];
      }

      set
      {
        if ( row >= rows_ || col >= cols_ || row < 0 || col < 0 )
        {
          string msg = string.Format( "({0},{1}) is out of bounds.", row, col );
          throw new IndexOutOfRangeException( msg );
        }
        dataBlock_[row * rowStride_ + col * colStride_] = value;
      }
    }

    /// <summary>
    /// Gets or sets part of a row of this matrix.
    /// </summary>
    /// <param name="rowSlice"> 
    /// The row slice.
    /// </param>
    /// <param name="col"> 
    /// The col. This is a zero-based
    /// index.
    /// </param>
    [IndexerName( "Item" )]
    public DoubleVector this[Slice rowSlice, int col]
    {
      get
      {
        // This getter can change this matrix. If the layout is not a dense block at offset 0,
        // DeepenThisCopy first moves this matrix onto a new block. Rows, columns, transposes or
        // shallow copies taken from it earlier then stop sharing data with it. Take a 4x3 matrix
        // with row stride 1 and column stride 4, and the rows beginning at 1 with stride 2 and
        // length 2 in column 2. The vector starts at 2*4 + 1 = 9 and steps 2*1 = 2, so it reaches
        // block positions 9 and 11.
        if ( IsContiguousWithNoOffset() )
        {
          int rowBegin = rowSlice.Begin( rows_ );
          int rowLength = rowSlice.Length( rows_ );
          int rowStride = rowSlice.Stride;

          CheckRowSlice( rowBegin, rowLength, rowStride, col );

          // From rep invariant, we know block.Offset == 0
          DoubleDataBlock block =
            new DoubleDataBlock( dataBlock_,
            dataBlock_.Offset + colStride_ * col + rowBegin * rowStride_ );
          return new DoubleVector( block, rowLength, rowStride * rowStride_ );
        }
        else // matrix has wrong format, fix it and try again
          return DeepenThisCopy()[rowSlice, col];

      }

      set
      {
        int rowBegin = rowSlice.Begin( rows_ );
        int rowLength = rowSlice.Length( rows_ );
        int rowStride = rowSlice.Stride;

        CheckRowSlice( rowBegin, rowLength, rowStride, col );
        // rowLength values are copied from value using its own stride. In this matrix the step is
        // rowStride*rowStride_, so no dense layout is needed and nothing is rewritten.
        DotNetBlas.copy( rowLength, value.DataBlock, 0, value.Stride,
          dataBlock_, rowBegin * rowStride_ + col * colStride_,
          rowStride * rowStride_ );
      }
    }


    /// <summary>
    /// Gets or sets a submatrix.
    /// </summary>
    /// <param name="rowSlice"> 
    /// The rows of the matrix to extract or replace.
    /// </param>
    /// <param name="colSlice"> 
    /// The columns of the matrix to extract or replace.
    /// </param>
    /// <returns>
    /// Matrix with new values.
    /// </returns>
    [IndexerName( "Item" )]
    public DoubleMatrix this[Slice rowSlice, Slice colSlice]
    {
      set
      {
        int rowBegin = rowSlice.Begin( rows_ );
        int rowLength = rowSlice.Length( rows_ );
        int rowStride = rowSlice.Stride;

        int colBegin = colSlice.Begin( cols_ );
        int colLength = colSlice.Length( cols_ );
        int colStride = colSlice.Stride;

        CheckSlice( rowBegin, rowLength, rowStride,
          colBegin, colLength, colStride );

        // The start position is split into a row part and a column part. The target steps are
        // slice stride times matrix stride in each direction, so a submatrix of a transposed view
        // lands in the correct places.
        DotNetBlas.Copy( rowLength, colLength,
          value.dataBlock_, 0, 0, value.rowStride_, value.colStride_,
          dataBlock_, rowBegin * rowStride_, colBegin * colStride_,
          rowStride * rowStride_, colStride * colStride_ );
      }
    }

    /// <summary>
    /// Gets or sets part of a row of this matrix.
    /// </summary>
    /// <param name="row"> 
    /// The row.
    /// </param>
    /// <param name="colSlice"> 
    /// The col slice.
    /// </param>
    [IndexerName( "Item" )]
    public DoubleVector this[int row, Slice colSlice]
    {
      get
      {
        // As with the row-slice getter, a non-dense layout is first rewritten in place by
        // DeepenThisCopy, which detaches earlier views from this matrix. Take row 1 of a 4x3
        // matrix with column stride 4, and the columns beginning at 0 with stride 2 and length 2.
        // The vector starts at 1 and steps 2*4 = 8, reaching positions 1 and 9.
        if ( IsContiguousWithNoOffset() )
        {
          int colBegin = colSlice.Begin( cols_ );
          int colLength = colSlice.Length( cols_ );
          int colStride = colSlice.Stride;

          CheckColSlice( row, colBegin, colLength, colStride );

          // From rep invariant, we know block.Offset == 0
          DoubleDataBlock block =
            new DoubleDataBlock( dataBlock_,
            dataBlock_.Offset + rowStride_ * row + colBegin * colStride_ );
          return new DoubleVector( block, colLength, colStride * colStride_ );
        }
        else // matrix has wrong format, fix it and try again
          return DeepenThisCopy()[row, colSlice];
      }

      set
      {
        int colBegin = colSlice.Begin( cols_ );
        int colLength = colSlice.Length( cols_ );
        int colStride = colSlice.Stride;

        CheckColSlice( row, colBegin, colLength, colStride );

        // The column step is colStride_*colStride. As with the row setter, the layout is not
        // rewritten.
        DotNetBlas.copy( colLength, value.DataBlock, 0, value.Stride,
          dataBlock_, row * rowStride_ + colBegin * colStride_,
          colStride_ * colStride );
      }
    }
    #endregion Operations
    //-------------------------------------------------------------------
    #region methods
    /// <summary>
    /// Converts this matrix data to a <see cref="DataTable"/>.
    /// </summary>
    public DataTable ToDataTable()
    {
      return ToDataTable( new DataTable() );
    }
    /// <summary>
    /// Converts this matrix data to a named <see cref="DataTable"/>.
    /// </summary>
    public DataTable ToDataTable( string name )
    {
      return ToDataTable( new DataTable( name ) );
    }

    #endregion
    //-------------------------------------------------------------------
    #region ISerializable interface
    /// <summary>
    /// Serialization Helper
    /// </summary>
    public void GetObjectData( SerializationInfo si, StreamingContext ctx )
    {
      // Values are stored in logical order as a rows-by-cols array under DataName. The stored form
      // carries no strides, offset or sharing.
      double[,] d = new double[rows_, cols_];
      for (int i = 0; i < rows_; i++)
      {
        for (int j = 0; j < cols_; j++)
          d[i, j] = this[i, j];
      }

      si.AddValue( DataName, d, d.GetType() );
    }
    #endregion
    //-------------------------------------------------------------------
    #region Write and Read methods

    /// <summary>
    /// Write the data in the matrix to a text writer.
    /// </summary>
    /// <param name="writer">
    /// The text write to write the data to.
    /// </param>
    public void Write( TextWriter writer )
    {
      Write( writer, null );
    }

    /// <summary>
    /// Write the data in the matrix to a text writer.
    /// </summary>
    /// <param name="writer">
    /// The text write to write the data to.
    /// </param>
    /// <param name="formatString">
    /// A format format specifier. 
    /// </param>
    public void Write( TextWriter writer, string formatString )
    {
      // Writes the same text as ToString, streamed to the writer instead of built in memory.
      writer.Write( rows_ );
      writer.Write( 'x' );
      writer.Write( cols_ );
      writer.Write( " [ " );
      for ( int i = 0; i < rows_; i++ )
      {
        for ( int j = 0; j < cols_; j++ )
        {
          writer.Write( dataBlock_[i * rowStride_ + j * colStride_].ToString( formatString ) );
          writer.Write( ' ' );
          if ( j == cols_ - 1 && i < rows_ - 1 )
            writer.Write( ' ' );
        }
      }
      writer.Write( ']' );
    }

    /// <summary>
    /// Write the data in the matrix to a text writer as CSV format.
    /// </summary>
    /// <param name="writer">
    /// The text write to write the data to.
    /// </param>
    public void WriteAsCSV( TextWriter writer )
    {
      WriteAsCSV( writer, null );
    }

    /// <summary>
    /// Write the data in the matrix to a text writer as CSV format.
    /// </summary>
    /// <param name="writer">
    /// The text write to write the data to.
    /// </param>
    /// <param name="formatString">
    /// A format format specifier. 
    /// </param>
    public void WriteAsCSV( TextWriter writer, string formatString )
    {
      // Same output as ToCommaSeparated, with a '\n' after every row.
      for ( int i = 0; i < rows_; i++ )
        for ( int j = 0; j < cols_; j++ )
        {
          writer.Write( dataBlock_[i * rowStride_ + j * colStride_].ToString( formatString ) );

          if ( j < cols_ - 1 )
            writer.Write( ',' );
          else
            writer.Write( '\n' );
        }
    }

    #endregion
    //-------------------------------------------------------------------
    #region InternalParse methods
    void InternalParse( TextReader reader )
    {
      // A styles value of 0 with the flag false means the caller gave no NumberStyles. The
      // overloads that take styles pass true.
      InternalParse( reader, 0, false );
    }

    void InternalParse( TextReader reader, NumberStyles styles )
    {
      InternalParse( reader, styles, true );
    }

    void InternalParse( string s )
    {
      InternalParse( s, 0, false );
    }

    void InternalParse( string s, NumberStyles styles )
    {
      InternalParse( s, styles, true );
    }

    void InternalParse( int rows, int cols, TextReader reader, char delimiter )
    {
      InternalParse( rows, cols, reader, 0, false, delimiter );
    }

    void InternalParse( int rows, int cols, TextReader reader,
      NumberStyles styles, char delimiter )
    {
      InternalParse( rows, cols, reader, styles, true, delimiter );
    }

    void InternalParse( string s, char delimiter )
    {
      // The first line sets the column count: every delimiter on it adds one and its newline adds
      // the last. After that only newlines are counted. For "1,2,3\n4,5,6\n" with ',' this gives 3
      // columns and 2 rows. The row count equals the number of '\n' characters, so each row, the
      // last one included, must end with one. Lines after the first are not checked against the
      // first line's field count.
      int rows = 0;
      int cols = 0;
      for (int i = 0; i < s.Length; i++)
        if ( rows == 0 )
        {
          if ( s[i] == delimiter )
            cols++;
          else if ( s[i] == '\n' )
          {
            rows++;
            cols++;
          }
        }
        else
        {
          if ( s[i] == '\n' )
            rows++;
        }
      
      InternalParse( rows, cols, s, 0, false, delimiter );
    }

    /// <summary>
    /// Rows and columns are counted the same way as in the overload without styles.
    /// </summary>
    void InternalParse( string s, NumberStyles styles, char delimiter )
    {
      int rows = 0;
      int cols = 0;
      for (int i = 0; i < s.Length; i++)
        if ( rows == 0 )
        {
          if ( s[i] == delimiter )
            cols++;
          else if ( s[i] == '\n' )
          {
            rows++;
            cols++;
          }
        }
        else
        {
          if ( s[i] == '\n' )
            rows++;
        }
      
      InternalParse( rows, cols, s, styles, true, delimiter );
    }

    void InternalParse( int rows, int cols, string s, char delimiter )
    {
      InternalParse( rows, cols, s, 0, false, delimiter );
    }

    void InternalParse( int rows, int cols, string s, NumberStyles styles, 
      char delimiter )
    {
      InternalParse( rows, cols, s, styles, true, delimiter );
    }
    #endregion
    //-------------------------------------------------------------------
    #region Internal methods
    internal bool CheckSize( int rows, int cols )
    {
      return ( rows == rows_ && cols == cols_ );
    }

    void CheckRowSlice( int rowStart, int rowLen, int rowStride, int col )
    {
      // rowEnd is the index of the last row the slice touches. A start of 1, stride 2 and length 3
      // ends at 1 + 2*2 = 5.
      int rowEnd = rowStart + rowStride * (rowLen - 1);
      if ( rowStart >= rows_ || rowEnd >= rows_ || col >= cols_ || col < 0 )
      {
        string msg = 
          string.Format( "(Slice({0},{1},{2}),{3}) is out of bounds.", 
          rowStart, rowLen, rowStride, col );
        throw new IndexOutOfRangeException( msg );
      }
    }

    void CheckColSlice( int row, int colStart, int colLen, int colStride )
    {
      int colEnd = colStart + colStride * (colLen - 1);
      if ( colStart >= cols_ || colEnd >= cols_ || row >= rows_ || row < 0 )
      {
        string msg =
          string.Format( "(Slice({0},{1},{2}),{3}) is out of bounds.",
          row, colStart, colLen, colStride );
        throw new IndexOutOfRangeException( msg );
      }
    }


    void CheckSlice( int rowStart, int rowLen, int rowStride, int colStart,
      int colLen, int colStride )
    {
      int rowEnd = rowStart + rowStride * (rowLen - 1);
      int colEnd = colStart + colStride * (colLen - 1);
      if ( colStart >= cols_ || rowStart >= rows_ || rowEnd >= rows_ || colEnd >= cols_ )
      {
        string msg =
          string.Format( "(Slice({0},{1},{2}), Slice({3},{4},{5})) is out of bounds.",
          rowStart, rowLen, rowStride, colStart, colLen, colStride );
        throw new IndexOutOfRangeException( msg );
      }
    }

    /// <summary>
    /// This reads the leading "rows x cols" header that ToString and Write produce. It sets rows_
    /// and cols_ and returns the index where reading stopped. When no digit starts the text, it
    /// returns at once and leaves both fields untouched.
    /// </summary>
    int ParseRowAndCol( string s )
    {
      int i = 0;

      // optionally skip leading whitespace
      while ( char.IsWhiteSpace( s, i ) )
        i++;

      // we expect to see at least one digit...
      if ( !char.IsDigit( s, i ) || i >= s.Length )
        return i;

      // consume the digit(s)
      int startRows = i;      
      while ( char.IsDigit( s, i ) )
        i++; 
      int numDigitsRows = i - startRows;
      // rows_ is set here, before the columns are read. If the column part is absent, the method
      // returns with rows_ changed and cols_ as it was. int.Parse throws OverflowException when
      // the digits exceed int.MaxValue.
      rows_ = int.Parse( s.Substring( startRows, numDigitsRows ) );

      // optionally skip whitespace
      while ( char.IsWhiteSpace( s, i ) )
        i++;

      // optionally gobble up an optional 'x'
      if ( !char.IsDigit( s, i ) )
      {
        // Any single non-digit character is taken as the separator, so "3x4", "3,4" and "3 x 4"
        // all give 3 rows and 4 columns. In "3 4" the digit follows the whitespace directly and
        // nothing extra is skipped.
        if ( i >= s.Length )
          return i;
        i++;
      }

      // skip more whitespace
      while ( char.IsWhiteSpace( s, i ) )
        i++;

      // we expect to see at least one digit...
      if ( !char.IsDigit( s, i ) || i >= s.Length )
        return i;

      // consume the digit(s)
      int startCols = i;      
      while ( i < s.Length && char.IsDigit( s, i ) )
        i++; 
      int numDigitsCols = i - startCols;
      cols_ = int.Parse( s.Substring( startCols, numDigitsCols ) );

      // For "2x2 [ 1 2  3 4 ]" this returns 3, the index just past the column digits.
      return i;
    }

    /// <summary>
    /// Columns are named "column1" to "columnN" and typed double. A table that already has a column
    /// of one of those names would make Columns.Add throw DuplicateNameException.
    /// </summary>
    DataTable ToDataTable( DataTable table )
    {
      // create columns
      for (int i = 0; i < cols_; i++)
        table.Columns.Add( "column" + (i + 1), typeof( double ) );

      // fill table with data
      object[] row = new object[cols_];

      // One buffer serves every row, because Rows.Add copies the values into a new DataRow.
      for (int i = 0; i < rows_; i++)
      {
        for (int j = 0; j < cols_; j++)
          row[j] = this[i, j];
        table.Rows.Add( row );
      }
      return table;
    }

    /// <summary>
    /// Returns the content of this matrix as a two-dimensional array of doubles.
    /// </summary>
    public double[,] ToArray()
    {
      double[,] data = new double[rows_, cols_];
      for (int i = 0; i < rows_; i++ )
        for (int j = 0; j < cols_; j++)
          data[i, j] = this[i, j];
      return data;
    }


    /// <summary>
    /// Only two layouts pass: column-major, where the row step is 1 and the column step equals the
    /// row count, and row-major, where the row step equals the column count and the column step is
    /// 1. Both need the block offset at 0. A 3x4 matrix with strides (1,3) passes the first test.
    /// Its transpose, 4x3 with strides (3,1), passes the second because its row stride 3 equals its
    /// 3 columns. Math.Abs lets reversed strides through as well.
    /// </summary>
    bool IsContiguousWithNoOffset()
    {
      if ( dataBlock_.Offset != 0 )
        return false;

      if ( Math.Abs( rowStride_ ) == 1 &&
           Math.Abs( colStride_ ) == rows_ )
        return true;

      if ( Math.Abs( rowStride_ ) == cols_ &&
           Math.Abs( colStride_ ) == 1 )
        return true;

      return false;
    }
    #endregion
    //-------------------------------------------------------------------
    #region Static Methods

    /// <summary>
    /// Returns a new <see cref="DoubleMatrix"/> by parsing the given
    /// string.
    /// </summary>
    /// <param name="s">
    /// A string representation of the <c>DoubleMatrix</c>.
    /// </param>
    public static DoubleMatrix Parse( string s )
    {
      return new DoubleMatrix( s );
    }
    /// <summary>
    /// Returns a new <see cref="DoubleMatrix"/> by parsing the given
    /// string given the style of number formatting.
    /// </summary>
    /// <param name="s">
    /// A string representation of the <c>DoubleMatrix</c>.
    /// </param>
    /// <param name="styles">
    /// The style of number formatting in the file expressed as
    /// a combination of <see cref="NumberStyles"/> values.
    /// </param>
    /// <remarks>
    /// A common (and default) format permits signed (negative) numbers that
    /// use a period as a decimal point:
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowLeadingSign );
    /// </code>
    /// <remarks>
    /// A common format for monetary values could be obtained using:
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowCurrencySymbol | 
    ///     NumberStyles.AllowThousands | NumberStyles.AllowDecimalPoint );
    /// </code>
    /// <remarks>  
    /// and for hex (base 16) formats by:
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowHexSpecifier );
    /// </code>
    /// <seealso cref="NumberStyles"/>
    public static DoubleMatrix Parse( string s, NumberStyles styles )
    {
      return new DoubleMatrix( s, styles );
    }

    /// <summary>
    /// Retruns a new <see cref="DoubleMatrix"/> by parsing the data from
    /// the given <see cref="TextReader"/>.
    /// </summary>
    /// <param name="reader">
    /// An existing and open <see cref="TextReader"/>.
    /// </param>
    /// <remarks>
    /// The <c>TextReader</c> can point to a wide variety of objects 
    /// including <see cref="StreamReader"/> and <see cref="StringReader"/>.
    /// </remarks>
    public static DoubleMatrix Parse( TextReader reader )
    {
      return new DoubleMatrix( reader );
    }

    /// <summary>
    /// Retruns a new <see cref="DoubleMatrix"/> by parsing the data from
    /// the given <see cref="TextReader"/> with the given style of number 
    /// formatting.
    /// </summary>
    /// <param name="reader">
    /// An existing and open <see cref="TextReader"/>.
    /// </param>
    /// <param name="styles">
    /// The style of number formatting in the file expressed as
    /// a combination of <see cref="NumberStyles"/> values.
    /// </param>
    /// <remarks>
    /// <p>
    /// The <c>TextReader</c> can point to a wide variety of objects 
    /// including <see cref="StreamReader"/> and <see cref="StringReader"/>.
    /// </p>
    /// <p>
    /// A common (and default) format permits signed (negative) numbers that
    /// use a period as a decimal point:
    /// </p>
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowLeadingSign );
    /// </code>
    /// <remarks>
    /// A common format for monetary values could be obtained using:
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowCurrencySymbol | 
    ///     NumberStyles.AllowThousands | NumberStyles.AllowDecimalPoint );
    /// </code>
    /// <remarks>  
    /// and for hex (base 16) formats by:
    /// </remarks>
    /// <code>
    ///   DoubleMatrix V = DoubleMatrix.Parse( s, NumberStyles.AllowHexSpecifier );
    /// </code>
    /// <seealso cref="NumberStyles"/>
    public static DoubleMatrix Parse( TextReader reader, NumberStyles styles )
    {
      return new DoubleMatrix( reader, styles );
    }

    /// <summary>
    /// Returns the negative (negation) of a matrix.
    /// </summary>
    /// <param name="A">
    /// The matrix to return the negative of.
    /// </param>
    public static DoubleMatrix Negate( DoubleMatrix A )
    {
      return -A;
    }

    /// <summary>
    /// Returns a matrix that is the increment of specified matrix.
    /// </summary>
    /// <param name="A">
    /// A matrix to increment.
    /// </param>
    public static DoubleMatrix Increment( DoubleMatrix A )
    {
      // For a class, postfix ++ hands back the same object that operator++ has just changed. So A
      // itself is incremented in place and returned, not a copy holding its old values.
      return A++;
    }

    /// <summary>
    /// Returns a matrix that is the decrement of specified matrix.
    /// </summary>
    /// <param name="A">
    /// A matrix to decrement.
    /// </param>
    public static DoubleMatrix Decrement( DoubleMatrix A )
    {
      // As with Increment, A is decremented in place and that same object is returned.
      return A--;
    }

    /// <summary>
    /// Adds to matrices and returns the result in the third matrix.
    /// </summary>
    /// <param name="A">
    /// The first matrix to add.
    /// </param>
    /// <param name="B">
    /// The second matrix to add.
    /// </param>
    /// <param name="C">
    /// The matrix to fill.
    /// </param>
    public static void Add( DoubleMatrix A, DoubleMatrix B, DoubleMatrix C )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Adding matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      if ( !A.CheckSize( C.rows_, C.cols_ ) )
        throw new MismatchedSizeException( "Adding matrices",
          A.rows_, A.cols_, C.rows_, C.cols_ );

      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
    }

    /// <summary>
    /// Returns the sum of two matrices. 
    /// </summary>
    /// <param name="A">
    /// The first matrix to add.
    /// </param>
    /// <param name="B">
    /// The second matrix to add.
    /// </param>
    public static DoubleMatrix Add( DoubleMatrix A, DoubleMatrix B )
    {
      return A + B;
    }

    /// <summary>
    /// Returns the sum of a matrix and a scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix to add.
    /// </param>
    /// <param name="s">
    /// The scalar to add.
    /// </param>
    public static DoubleMatrix Add( DoubleMatrix A, double s )
    {
      return A + s;
    }

    /// <summary>
    /// Adds a scalar to a matrix and returns the sum in another
    /// matrix.
    /// </summary>
    /// <param name="A">
    /// The matrix to add.
    /// </param>
    /// <param name="s">
    /// The scalar to add.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Add( DoubleMatrix A, double s, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Adding matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      // B is filled with s first and then A is added into it. B must not share A's storage, since
      // the fill would overwrite A before A is read.
      B.Set( Range.All, Range.All, s );   
      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_ );
    }

    /// <summary>
    /// Returns the sum of a scalar and a matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar to add.
    /// </param>
    /// <param name="A">
    /// The matrix to add.
    /// </param>
    public static DoubleMatrix Add( double s, DoubleMatrix A )
    {
      return A + s;
    }

    /// <summary>
    /// Adds a scalar to a matrix and returns the sum in another
    /// matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar to add.
    /// </param>
    /// <param name="A">
    /// The matrix to add.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Add( double s, DoubleMatrix A, DoubleMatrix B )
    {
      Add( A, s, B );
    }

    /// <summary>
    /// Returns the difference of matrices.
    /// </summary>
    /// <param name="A">
    /// The matrix to subtract from.
    /// </param>
    /// <param name="B">
    /// The matrix to subtract.
    /// </param>
    public static DoubleMatrix Subtract( DoubleMatrix A, DoubleMatrix B )
    {
      return A - B;
    }

    /// <summary>
    /// Subtracts the second matrix from the first, storing the
    /// result in the third.
    /// </summary>
    /// <param name="A">
    /// The matrix to subtract from.
    /// </param>
    /// <param name="B">
    /// The matrix to subtract.
    /// </param>
    /// <param name="C">
    /// The result.
    /// </param>
    public static void Subtract( DoubleMatrix A, DoubleMatrix B,
      DoubleMatrix C )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Subtracting matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      if ( !A.CheckSize( C.rows_, C.cols_ ) )
        throw new MismatchedSizeException( "Subtacting matrices",
          A.rows_, A.cols_, C.rows_, C.cols_ );


      DotNetBlas.Subtract( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
    }

    /// <summary>
    /// Returns the difference of the specified matrix and scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix to subtract from.
    /// </param>
    /// <param name="s">
    /// The scalar to subtract.
    /// </param>
    public static DoubleMatrix Subtract( DoubleMatrix A, double s )
    {
      return A - s;
    }

    /// <summary>
    /// Returns the difference of the specified matrix and scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix to subtract from.
    /// </param>
    /// <param name="s">
    /// The scalar to subtract.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Subtract( DoubleMatrix A, double s, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Subtracting matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      // B is filled with -s and A is then added into it, giving A - s. As with Add, B must not
      // share A's storage.
      B.Set( Range.All, Range.All, -s );
      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_ );
    }

    /// <summary>
    /// Returns the difference of the specified scalar and matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar to subtract from.
    /// </param>
    /// <param name="A">
    /// The matrix to subtract.
    /// </param>
    public static DoubleMatrix Subtract( double s, DoubleMatrix A )
    {
      return s - A;
    }

    /// <summary>
    /// Returns the difference of the specified scalar and matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar to subtract from.
    /// </param>
    /// <param name="A">
    /// The matrix to subtract.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Subtract( double s, DoubleMatrix A, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Subtracting matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      // B is filled with s and A is then subtracted from it elementwise, giving s - A. B must not
      // share A's storage, since the fill runs first.
      B.Set( Range.All, Range.All, s );
      DotNetBlas.Subtract( B.rows_, B.cols_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
    }

    /// <summary>
    /// Returns the product of two matrices.
    /// </summary>
    /// <param name="A">
    /// The first matrix to multiply.
    /// </param>
    /// <param name="B">
    /// The second matrix to multiply.
    /// </param>
    public static DoubleMatrix Multiply( DoubleMatrix A, DoubleMatrix B )
    {
      return A * B;
    }

    /// <summary>
    /// Multiplies two matrices, storing the result in the 
    /// third matrix.
    /// </summary>
    /// <param name="A">
    /// The first matrix to multiply.
    /// </param>
    /// <param name="B">
    /// The second matrix to multiply.
    /// </param>
    /// <param name="C">
    /// The result.
    /// </param>
    public static void Multiply( DoubleMatrix A, DoubleMatrix B,
      DoubleMatrix C )
    {
      // B and C must both have exactly A's shape.
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Mulitplying matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      if ( !A.CheckSize( C.rows_, C.cols_ ) )
        throw new MismatchedSizeException( "Multiplying matrices",
          A.rows_, A.cols_, C.rows_, C.cols_ );

      DotNetBlas.Multiply( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
    }
    /// <summary>
    /// Returns the product of the specified matrix and scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix to multiply.
    /// </param>
    /// <param name="s">
    /// The scalar to multiply.
    /// </param>
    public static DoubleMatrix Multiply( DoubleMatrix A, double s )
    {
      return s * A;
    }

    /// <summary>
    /// Multiplies the specified matrix by the scalar, storing the
    /// result in the second matrix.
    /// </summary>
    /// <param name="A">
    /// The matrix to multiply.
    /// </param>
    /// <param name="s">
    /// The scalar to multiply.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Multiply( DoubleMatrix A, double s, DoubleMatrix B )
    {
      Multiply( s, A, B );
    }

    /// <summary>
    /// Returns the product of the specified scalar and matrix.
    /// </summary>
    /// <param name="A">
    /// The matrix to multiply.
    /// </param>
    /// <param name="s">
    /// The scalar to multiply.
    /// </param>
    public static DoubleMatrix Multiply( double s, DoubleMatrix A )
    {
      return s * A;
    }

    /// <summary>
    /// Multiplies the specified scalar by the matrix, storing the
    /// result in the second matrix.
    /// </summary>
    /// <param name="A">
    /// The matrix to multiply.
    /// </param>
    /// <param name="s">
    /// The scalar to multiply.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Multiply( double s, DoubleMatrix A, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Multiplying matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      // A is read through its strides and B is written through its own, so A keeps its values.
      DotNetBlas.Scale( A.rows_, A.cols_, s,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_  );
    }

    /// <summary>
    /// Returns the quotient of two matrices.
    /// </summary>
    /// <param name="A">
    /// The matrix dividend.
    /// </param>
    /// <param name="B">
    /// The matrix divisor.
    /// </param>
    public static DoubleMatrix Divide( DoubleMatrix A, DoubleMatrix B )
    {
      return A / B;
    }
    /// <summary>
    /// Returns the quotient of two matrices.
    /// </summary>
    /// <param name="A">
    /// The matrix dividend.
    /// </param>
    /// <param name="B">
    /// The matrix divisor.
    /// </param>
    /// <param name="C">
    /// The result.
    /// </param>
    public static void Divide( DoubleMatrix A, DoubleMatrix B,
      DoubleMatrix C )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Dividing matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      if ( !A.CheckSize( C.rows_, C.cols_ ) )
        throw new MismatchedSizeException( "Dividing matrices",
          A.rows_, A.cols_, C.rows_, C.cols_ );

      DotNetBlas.Divide( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
    }

    /// <summary>
    /// Returns the quotient of the specified matrix divided by the scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix dividend.
    /// </param>
    /// <param name="s">
    /// The scalar divisor.
    /// </param>
    public static DoubleMatrix Divide( DoubleMatrix A, double s )
    {
      return A / s;
    }

    /// <summary>
    /// Returns the quotient of the specified matrix divided by the scalar.
    /// </summary>
    /// <param name="A">
    /// The matrix dividend.
    /// </param>
    /// <param name="s">
    /// The scalar divisor.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Divide( DoubleMatrix A, double s, DoubleMatrix B )
    {
      // This multiplies by the reciprocal instead of dividing, so a result can differ in the last
      // bit from a true quotient. For s = 0 the factor is infinity: nonzero elements become plus
      // or minus infinity and zero elements become NaN.
      double temp = 1.0 / s;
      Multiply( A, temp, B );
    }

    /// <summary>
    /// Returns the quotient of the specified scalar divided by the matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar dividend.
    /// </param>
    /// <param name="A">
    /// The matrix divisor.
    /// </param>
    public static DoubleMatrix Divide( double s, DoubleMatrix A )
    {
      return s / A;
    }

    /// <summary>
    /// Returns the quotient of the specified scalar divided by the matrix.
    /// </summary>
    /// <param name="s">
    /// The scalar dividend.
    /// </param>
    /// <param name="A">
    /// The matrix divisor.
    /// </param>
    /// <param name="B">
    /// The result.
    /// </param>
    public static void Divide( double s, DoubleMatrix A, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Dividing matrices", 
          A.rows_, A.cols_, B.rows_, B.cols_ );

      // B is filled with s and then divided elementwise by A, so B ends as s / A. B must not share
      // A's storage, since the fill runs first.
      B.Set( Range.All, Range.All, s );
      DotNetBlas.Divide( A.rows_, A.cols_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
    }

    #endregion Static Methods
    //-------------------------------------------------------------------
    #region Static Constructors

    /// <summary>
    /// Returns an identity matrix of specified order.
    /// </summary>
    /// <param name="order">
    /// The order of the matrix.
    /// </param>
    public static DoubleMatrix Identity( int order )
    {
      // The diagonal is a view on A's block, so setting it writes ones straight into A.
      DoubleMatrix A = new DoubleMatrix( order, order );
      A.Diagonal().Set( CenterSpace.NMath.Core.Slice.All, 1.0 );
      return A;
    }

    #endregion Static Constructors
    //-------------------------------------------------------------------
    #region Explicit operators

    /// <summary>
    /// Converts from <see cref="FloatMatrix"/> to an equivalent <c>DoubleMatrix</c>.
    /// </summary>
    /// <param name="A">
    /// The input matrix.
    /// </param>
    public static implicit operator DoubleMatrix( FloatMatrix A )
    {
      // Each float widens to double exactly.
      DoubleMatrix result = new DoubleMatrix( A.Rows, A.Cols );
      for (int i = 0; i < result.Rows; i++)
        for (int j = 0; j < result.Cols; j++)
          result[i, j] = A[i,j];
      return result;
    }
 
    #endregion Explicit operators
    //-------------------------------------------------------------------
    #region Operators

    /// <summary>
    /// Determines if two matrices are equal.
    /// </summary>
    public static bool operator== ( DoubleMatrix A, DoubleMatrix B )
    {
      // The cast to object skips this operator, which would otherwise recurse. Two nulls are
      // equal; a non-null A against a null B is unequal through Equals.
      if ( (object) A == null )
        return (object) B == null;

      return A.Equals( B );
    }
    /// <summary>
    /// Determines if two matrices are <i>not</i> equal.
    /// </summary>
    public static bool operator!= ( DoubleMatrix A, DoubleMatrix B )
    {
      return !(A == B);
    }

    /// <summary>
    /// Returns the given matrix.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = +A; </code>
    /// <remarks>
    /// See overload <see cref="Clone()"/> to return a deep copy.
    /// </remarks>
    public static DoubleMatrix operator+ ( DoubleMatrix A )
    {
      // Returns the same instance, so B = +A aliases A.
      return A;   // unary plus
    }

    /// <summary>
    /// Returns the negation of the given matrix.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = -A; </code>
    public static DoubleMatrix operator- ( DoubleMatrix A )
    {
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_ );
      for (int i = 0; i < B.rows_; i++)
        for (int j = 0; j < B.cols_; j++)
          B[i, j] = -A[i, j];
      return B;
    }

    /// <summary>
    /// Returns the specified matrix, incremented.
    /// </summary>
    /// <param name="A">The matrix to increment.</param>
    /// <remarks>
    /// Note that increment does not return a copy of the input matrix.
    /// Rather, the input matrix is incremented and the incremented input is
    /// returned.  This operator allows code like:
    /// </remarks>
    /// <code>
    /// DoubleMatrix A3 = A1++; // A1 == A2
    /// </code>
    public static DoubleMatrix operator++( DoubleMatrix A )
    {
      // A is changed in place and returned. Prefix and postfix use both leave every reference to A
      // seeing the new values.
      DotNetBlas.Increment( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
      return A;
    }

    /// <summary>
    /// Returns the specified matrix, decremented.
    /// </summary>
    /// <param name="A">The matrix to decrement.</param>
    /// <remarks>
    /// Note that decrement does not return a copy of the input matrix.
    /// Rather, the input matrix is decremented and the decremented input is
    /// returned.  This operator allows code like:
    /// </remarks>
    /// <code>
    /// DoubleMatrix A3 = A1--; // A1 == A2
    /// </code>
    public static DoubleMatrix operator--( DoubleMatrix A )
    {
      DotNetBlas.Decrement( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
      return A;
    }

    /// <summary>
    /// Adds two matrices.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> C = A + B; </code>
    public static DoubleMatrix operator+ (DoubleMatrix A, DoubleMatrix B)
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
          throw new MismatchedSizeException( "Adding matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      DoubleMatrix C = new DoubleMatrix( A.rows_, A.cols_ );
      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
 
      return C;
    }

    /// <summary>
    /// Adds a scalar to a matrix.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = A + 1.5; </code>
    public static DoubleMatrix operator+ ( DoubleMatrix A, double s )
    {
      // B starts filled with s and A is added into it, which avoids a separate pass over the
      // values.
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_, s );
      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_ );
 
      return B;
    }

    /// <summary>
    /// Adds a matrix to a scalar.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = 1.5 + A; </code>
    public static DoubleMatrix operator+ ( double s, DoubleMatrix A )
    {
      return A + s;
    }

    /// <summary>
    /// Subtracts one matrix from another.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> C = - A - B; </code>
    public static DoubleMatrix operator- ( DoubleMatrix A, DoubleMatrix B )
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Subtracting matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      DoubleMatrix C = new DoubleMatrix( A.rows_, A.cols_ );
      DotNetBlas.Subtract( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
      return C;
    }
    /// <summary>
    /// Subtracts a scalar from a matrix.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = A - 1.5; </code>
    public static DoubleMatrix operator- ( DoubleMatrix A, double s )
    {
      // Starting from -s and adding A gives A - s.
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_, -s );
      DotNetBlas.Add( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_ );
      return B;
    }

    /// <summary>
    /// Subtracts a matrix from a scalar.  This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = 1.5 - A; </code>
    public static DoubleMatrix operator- ( double s, DoubleMatrix A )
    {
      // Starting from s and subtracting A gives s - A.
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_, s );
      DotNetBlas.Subtract( B.rows_, B.cols_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
      return B;
    }

    /// <summary>
    /// Multiplies two matrices. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> C = A * B; </code>
    public static DoubleMatrix operator* (DoubleMatrix A, DoubleMatrix B)
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Multiplying matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      DoubleMatrix C = new DoubleMatrix( A.rows_, A.cols_ );
      DotNetBlas.Multiply( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
      return C;
    }

    /// <summary>
    /// Multiplies a matrix by a scalar. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = 1.5 * A; </code>
    public static DoubleMatrix operator* (DoubleMatrix A, double s)
    {
      return s * A;
    }

    /// <summary>
    /// Multiplies a matrix by a scalar. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = 1.5 * A; </code>
    public static DoubleMatrix operator* (double s, DoubleMatrix A)
    {
      // B has a fresh layout, and A is read through its strides, so views and transposes scale
      // correctly.
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_ );
      DotNetBlas.Scale( A.rows_, A.cols_, s,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_ );
      return B;
    }

    /// <summary>
    /// Divides one matrix by another. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> C = A / B; </code>
    public static DoubleMatrix operator/ (DoubleMatrix A, DoubleMatrix B)
    {
      if ( !A.CheckSize( B.rows_, B.cols_ ) )
        throw new MismatchedSizeException( "Dividing matrices",
          A.rows_, A.cols_, B.rows_, B.cols_ );

      DoubleMatrix C = new DoubleMatrix( A.rows_, A.cols_ );
      DotNetBlas.Divide( A.rows_, A.cols_,
        A.dataBlock_, A.rowStride_, A.colStride_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        C.dataBlock_, C.rowStride_, C.colStride_ );
      return C;
    }

    /// <summary>
    /// Divides a matrix by a scalar. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = A / 1.5; </code>
    public static DoubleMatrix operator/ (DoubleMatrix A, double s)
    {
      // This scales by 1/s, with the same rounding and the same s = 0 behaviour as the
      // three-argument Divide.
      double temp = 1.0 / s;
      return temp * A;
    }

    /// <summary>
    /// Divides a matrix by a scalar. This operator allows statements
    /// of the form:
    /// </summary>
    /// <code> B = 1.5 / A; </code>
    public static DoubleMatrix operator/ (double s, DoubleMatrix A )
    {
      // B starts at s and is then divided elementwise by A in place.
      DoubleMatrix B = new DoubleMatrix( A.rows_, A.cols_, s );
      DotNetBlas.Divide( A.rows_, A.cols_,
        B.dataBlock_, B.rowStride_, B.colStride_,
        A.dataBlock_, A.rowStride_, A.colStride_ );
      return B;
    }

    #endregion Operators
    //---------------------------------------------------------------------------
  } // class DoubleMatrix

  #endregion Class DoubleMatrix

} // namespace CenterSpace.NMath.Core
