// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;
using System.Collections;
using System.Text;

namespace CenterSpace.NMath.Core
{
  /// <summary>Matrix of DoubleComplex. Element (i,j) is data_[offset_ + i*rowStride_ + j*colStride_];
  /// a new matrix is dense column-major, and views share data_.</summary>
  [Serializable]
  public class DoubleComplexMatrix : IEnumerable, ICloneable
  {
    internal DoubleComplex[] data_;
    internal int offset_, rows_, cols_, rowStride_ = 1, colStride_;

    public DoubleComplexMatrix(int rows, int cols) { data_ = new DoubleComplex[rows * cols]; rows_ = rows; cols_ = cols; colStride_ = rows; }
    public DoubleComplexMatrix(int rows, int cols, DoubleComplex value) : this(rows, cols) { for (int i = 0; i < data_.Length; i++) data_[i] = value; }
    /// <summary>data is column-major.</summary>
    public DoubleComplexMatrix(int rows, int cols, DoubleComplex[] data) : this(rows, cols, data, StorageType.ColumnMajor) { }
    public DoubleComplexMatrix(int rows, int cols, DoubleComplex[] data, StorageType storage) : this(rows, cols)
    {
      for (int i = 0; i < rows; i++)
        for (int j = 0; j < cols; j++)
          this[i, j] = storage == StorageType.ColumnMajor ? data[i + j * rows] : data[i * cols + j];
    }
    public DoubleComplexMatrix(DoubleComplex[,] data) : this(data.GetLength(0), data.GetLength(1))
    {
      for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = data[i, j];
    }
    public DoubleComplexMatrix(DoubleComplexMatrix A) : this(A.rows_, A.cols_)
    {
      for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = A[i, j];
    }
    /// <summary>A one-column view of the vector.</summary>
    public DoubleComplexMatrix(DoubleComplexVector v) { data_ = v.data_; offset_ = v.offset_; rows_ = v.n_; cols_ = 1; rowStride_ = v.stride_; colStride_ = v.n_ * v.stride_; }

    public int Rows { get { return rows_; } }
    public int Cols { get { return cols_; } }
    public DoubleComplexDataBlock DataBlock { get { return new DoubleComplexDataBlock(data_, offset_); } }

    public DoubleComplex this[int i, int j]
    {
      get { Check(i, j); return data_[offset_ + i * rowStride_ + j * colStride_]; }
      set { Check(i, j); data_[offset_ + i * rowStride_ + j * colStride_] = value; }
    }
    void Check(int i, int j)
    {
      if (i < 0 || i >= rows_ || j < 0 || j >= cols_)
        throw new IndexOutOfRangeException(String.Format("({0},{1}) is out of bounds of a {2}x{3} matrix.", i, j, rows_, cols_));
    }

    DoubleComplexVector View(int start, int n, int stride) { DoubleComplexVector v = new DoubleComplexVector(0); v.data_ = data_; v.offset_ = start; v.n_ = n; v.stride_ = stride; return v; }

    public DoubleComplexVector Row(int i) { Check(i, 0); return View(offset_ + i * rowStride_, cols_, colStride_); }
    public DoubleComplexVector Col(int j) { Check(0, j); return View(offset_ + j * colStride_, rows_, rowStride_); }

    public DoubleComplexMatrix this[Slice rows, Slice cols]
    {
      get
      {
        int rb = rows.Begin(rows_), rn = rows.Length(rows_), cb = cols.Begin(cols_), cn = cols.Length(cols_);
        if (rn > 0 && cn > 0) { Check(rb, cb); Check(rb + (rn - 1) * rows.Stride, cb + (cn - 1) * cols.Stride); }
        DoubleComplexMatrix m = new DoubleComplexMatrix(0, 0);
        m.data_ = data_; m.offset_ = offset_ + rb * rowStride_ + cb * colStride_;
        m.rows_ = rn; m.cols_ = cn; m.rowStride_ = rowStride_ * rows.Stride; m.colStride_ = colStride_ * cols.Stride;
        return m;
      }
      set
      {
        DoubleComplexMatrix m = this[rows, cols];
        if (value.rows_ != m.rows_ || value.cols_ != m.cols_) throw new MismatchedSizeException("Matrix does not fit the slices.");
        for (int i = 0; i < m.rows_; i++) for (int j = 0; j < m.cols_; j++) m[i, j] = value[i, j];
      }
    }
    public DoubleComplexVector this[Slice rows, int col]
    {
      get { return this[rows, new Slice(col, 1)].Col(0); }
      set { this[rows, new Slice(col, 1)] = new DoubleComplexMatrix(value); }
    }
    public DoubleComplexVector this[int row, Slice cols]
    {
      get { return this[new Slice(row, 1), cols].Row(0); }
      set { DoubleComplexVector v = this[row, cols]; for (int j = 0; j < v.n_; j++) v[j] = value[j]; }
    }
    public DoubleComplexMatrix this[Range rows, Range cols] { get { return this[(Slice)rows, (Slice)cols]; } set { this[(Slice)rows, (Slice)cols] = value; } }

    public DoubleComplexMatrix Set(DoubleComplex value) { for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = value; return this; }
    public DoubleComplexMatrix Set(Slice rows, Slice cols, DoubleComplex value) { this[rows, cols].Set(value); return this; }

    /// <summary>A transposed view of this matrix.</summary>
    public DoubleComplexMatrix Transpose()
    {
      DoubleComplexMatrix m = new DoubleComplexMatrix(0, 0);
      m.data_ = data_; m.offset_ = offset_; m.rows_ = cols_; m.cols_ = rows_; m.rowStride_ = colStride_; m.colStride_ = rowStride_;
      return m;
    }
    /// <summary>A new matrix holding the conjugate transpose.</summary>
    public DoubleComplexMatrix ConjTranspose() { DoubleComplexMatrix t = Transpose(), r = new DoubleComplexMatrix(t.rows_, t.cols_); for (int i = 0; i < t.rows_; i++) for (int j = 0; j < t.cols_; j++) r[i, j] = DoubleComplex.Conj(t[i, j]); return r; }
    public object Clone() { return new DoubleComplexMatrix(this); }

    public static DoubleComplexMatrix Identity(int n) { DoubleComplexMatrix m = new DoubleComplexMatrix(n, n); for (int i = 0; i < n; i++) m[i, i] = 1; return m; }

    /// <summary>Rows on lines, elements separated by tabs.</summary>
    public string ToTabDelimited() { return ToTabDelimited(null); }
    public string ToTabDelimited(string format)
    {
      var sb = new StringBuilder();
      for (int i = 0; i < rows_; i++)
      {
        for (int j = 0; j < cols_; j++) { if (j > 0) sb.Append('\t'); sb.Append(this[i, j].ToString(format)); }
        sb.Append(Environment.NewLine);
      }
      return sb.ToString();
    }

    public DoubleComplex[] ToArray() { DoubleComplex[] a = new DoubleComplex[rows_ * cols_]; for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) a[i + j * rows_] = this[i, j]; return a; }

    public IEnumerator GetEnumerator() { for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) yield return this[i, j]; }

    /// <summary>"2x2 [ 1 2  3 4 ]", as the library's other matrices print: rows in order, an extra space between rows.</summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append(rows_).Append('x').Append(cols_).Append(" [ ");
      for (int i = 0; i < rows_; i++)
        for (int j = 0; j < cols_; j++)
        {
          sb.Append(this[i, j].ToString()).Append(' ');
          if (j == cols_ - 1 && i < rows_ - 1) sb.Append(' ');
        }
      return sb.Append(']').ToString();
    }

    internal static DoubleComplexMatrix Map(DoubleComplexMatrix a, Func<DoubleComplex, DoubleComplex> f) { DoubleComplexMatrix r = new DoubleComplexMatrix(a.rows_, a.cols_); for (int i = 0; i < a.rows_; i++) for (int j = 0; j < a.cols_; j++) r[i, j] = f(a[i, j]); return r; }
    internal static DoubleComplexMatrix Zip(DoubleComplexMatrix a, DoubleComplexMatrix b, Func<DoubleComplex, DoubleComplex, DoubleComplex> f)
    {
      if (a.rows_ != b.rows_ || a.cols_ != b.cols_)
        throw new MismatchedSizeException(String.Format("Matrix sizes {0}x{1} and {2}x{3} differ.", a.rows_, a.cols_, b.rows_, b.cols_));
      DoubleComplexMatrix r = new DoubleComplexMatrix(a.rows_, a.cols_); for (int i = 0; i < a.rows_; i++) for (int j = 0; j < a.cols_; j++) r[i, j] = f(a[i, j], b[i, j]); return r;
    }

    public static DoubleComplexMatrix operator +(DoubleComplexMatrix a, DoubleComplexMatrix b) { return Zip(a, b, (x, y) => x + y); }
    public static DoubleComplexMatrix operator -(DoubleComplexMatrix a, DoubleComplexMatrix b) { return Zip(a, b, (x, y) => x - y); }
    /// <summary>Element-wise product; the matrix product is NMathFunctions.Product.</summary>
    public static DoubleComplexMatrix operator *(DoubleComplexMatrix a, DoubleComplexMatrix b) { return Zip(a, b, (x, y) => x * y); }
    public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, DoubleComplexMatrix b) { return Zip(a, b, (x, y) => x / y); }
    public static DoubleComplexMatrix operator -(DoubleComplexMatrix a) { return Map(a, x => -x); }
    public static DoubleComplexMatrix operator +(DoubleComplexMatrix a, DoubleComplex s) { return Map(a, x => x + s); }
    public static DoubleComplexMatrix operator +(DoubleComplex s, DoubleComplexMatrix a) { return Map(a, x => s + x); }
    public static DoubleComplexMatrix operator -(DoubleComplexMatrix a, DoubleComplex s) { return Map(a, x => x - s); }
    public static DoubleComplexMatrix operator -(DoubleComplex s, DoubleComplexMatrix a) { return Map(a, x => s - x); }
    public static DoubleComplexMatrix operator *(DoubleComplexMatrix a, DoubleComplex s) { return Map(a, x => x * s); }
    public static DoubleComplexMatrix operator *(DoubleComplex s, DoubleComplexMatrix a) { return Map(a, x => s * x); }
    public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, DoubleComplex s) { return Map(a, x => x / s); }
    public static DoubleComplexMatrix operator /(DoubleComplex s, DoubleComplexMatrix a) { return Map(a, x => s / x); }
    public static implicit operator DoubleComplexMatrix(FloatComplexMatrix A) { var r = new DoubleComplexMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = A[i, j]; return r; }
    public static explicit operator DoubleComplexMatrix(DoubleMatrix A) { var r = new DoubleComplexMatrix(A.Rows, A.Cols); for (int i = 0; i < A.Rows; i++) for (int j = 0; j < A.Cols; j++) r[i, j] = A[i, j]; return r; }
    public static DoubleComplexMatrix operator *(DoubleComplexMatrix a, double s) { return Map(a, x => x * s); }
    public static DoubleComplexMatrix operator *(double s, DoubleComplexMatrix a) { return Map(a, x => s * x); }
    public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, double s) { return Map(a, x => x / s); }
  }
}
