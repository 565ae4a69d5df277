// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;
using System.Collections;
using System.Text;

namespace CenterSpace.NMath.Core
{
  /// <summary>Matrix of FloatComplex. Element (i,j) is data_[offset_ + i*rowStride_ + j*colStride_];
  /// a new matrix is dense column-major, and views share data_.</summary>
  [Serializable]
  public class FloatComplexMatrix : IEnumerable, ICloneable
  {
    internal FloatComplex[] data_;
    internal int offset_, rows_, cols_, rowStride_ = 1, colStride_;

    public FloatComplexMatrix(int rows, int cols) { data_ = new FloatComplex[rows * cols]; rows_ = rows; cols_ = cols; colStride_ = rows; }
    public FloatComplexMatrix(int rows, int cols, FloatComplex value) : this(rows, cols) { for (int i = 0; i < data_.Length; i++) data_[i] = value; }
    /// <summary>data is column-major.</summary>
    public FloatComplexMatrix(int rows, int cols, FloatComplex[] data) : this(rows, cols, data, StorageType.ColumnMajor) { }
    public FloatComplexMatrix(int rows, int cols, FloatComplex[] data, StorageType storage) : this(rows, cols)
    {
      for (int i = 0; i < rows; i++)
        for (int j = 0; j < cols; j++)
          this[i, j] = storage == StorageType.ColumnMajor ? data[i + j * rows] : data[i * cols + j];
    }
    public FloatComplexMatrix(FloatComplex[,] data) : this(data.GetLength(0), data.GetLength(1))
    {
      for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = data[i, j];
    }
    public FloatComplexMatrix(FloatComplexMatrix A) : this(A.rows_, A.cols_)
    {
      for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = A[i, j];
    }
    /// <summary>A one-column view of the vector.</summary>
    public FloatComplexMatrix(FloatComplexVector v) { data_ = v.data_; offset_ = v.offset_; rows_ = v.n_; cols_ = 1; rowStride_ = v.stride_; colStride_ = v.n_ * v.stride_; }

    public int Rows { get { return rows_; } }
    public int Cols { get { return cols_; } }
    public FloatComplexDataBlock DataBlock { get { return new FloatComplexDataBlock(data_, offset_); } }

    public FloatComplex this[int i, int j]
    {
      get { Check(i, j); return data_[offset_ + i * rowStride_ + j * colStride_]; }
      set { Check(i, j); data_[offset_ + i * rowStride_ + j * colStride_] = value; }
    }
    void Check(int i, int j)
    {
      if (i < 0 || i >= rows_ || j < 0 || j >= cols_)
        throw new IndexOutOfRangeException(String.Format("({0},{1}) is out of bounds of a {2}x{3} matrix.", i, j, rows_, cols_));
    }

    FloatComplexVector View(int start, int n, int stride) { FloatComplexVector v = new FloatComplexVector(0); v.data_ = data_; v.offset_ = start; v.n_ = n; v.stride_ = stride; return v; }

    public FloatComplexVector Row(int i) { Check(i, 0); return View(offset_ + i * rowStride_, cols_, colStride_); }
    public FloatComplexVector Col(int j) { Check(0, j); return View(offset_ + j * colStride_, rows_, rowStride_); }

    public FloatComplexMatrix this[Slice rows, Slice cols]
    {
      get
      {
        int rb = rows.Begin(rows_), rn = rows.Length(rows_), cb = cols.Begin(cols_), cn = cols.Length(cols_);
        if (rn > 0 && cn > 0) { Check(rb, cb); Check(rb + (rn - 1) * rows.Stride, cb + (cn - 1) * cols.Stride); }
        FloatComplexMatrix m = new FloatComplexMatrix(0, 0);
        m.data_ = data_; m.offset_ = offset_ + rb * rowStride_ + cb * colStride_;
        m.rows_ = rn; m.cols_ = cn; m.rowStride_ = rowStride_ * rows.Stride; m.colStride_ = colStride_ * cols.Stride;
        return m;
      }
      set
      {
        FloatComplexMatrix m = this[rows, cols];
        if (value.rows_ != m.rows_ || value.cols_ != m.cols_) throw new MismatchedSizeException("Matrix does not fit the slices.");
        for (int i = 0; i < m.rows_; i++) for (int j = 0; j < m.cols_; j++) m[i, j] = value[i, j];
      }
    }
    public FloatComplexVector this[Slice rows, int col]
    {
      get { return this[rows, new Slice(col, 1)].Col(0); }
      set { this[rows, new Slice(col, 1)] = new FloatComplexMatrix(value); }
    }
    public FloatComplexVector this[int row, Slice cols]
    {
      get { return this[new Slice(row, 1), cols].Row(0); }
      set { FloatComplexVector v = this[row, cols]; for (int j = 0; j < v.n_; j++) v[j] = value[j]; }
    }
    public FloatComplexMatrix this[Range rows, Range cols] { get { return this[(Slice)rows, (Slice)cols]; } set { this[(Slice)rows, (Slice)cols] = value; } }

    public FloatComplexMatrix Set(FloatComplex value) { for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) this[i, j] = value; return this; }
    public FloatComplexMatrix Set(Slice rows, Slice cols, FloatComplex value) { this[rows, cols].Set(value); return this; }

    /// <summary>A transposed view of this matrix.</summary>
    public FloatComplexMatrix Transpose()
    {
      FloatComplexMatrix m = new FloatComplexMatrix(0, 0);
      m.data_ = data_; m.offset_ = offset_; m.rows_ = cols_; m.cols_ = rows_; m.rowStride_ = colStride_; m.colStride_ = rowStride_;
      return m;
    }
    /// <summary>A new matrix holding the conjugate transpose.</summary>
    public FloatComplexMatrix ConjTranspose() { FloatComplexMatrix t = Transpose(), r = new FloatComplexMatrix(t.rows_, t.cols_); for (int i = 0; i < t.rows_; i++) for (int j = 0; j < t.cols_; j++) r[i, j] = FloatComplex.Conj(t[i, j]); return r; }
    public object Clone() { return new FloatComplexMatrix(this); }

    public static FloatComplexMatrix Identity(int n) { FloatComplexMatrix m = new FloatComplexMatrix(n, n); for (int i = 0; i < n; i++) m[i, i] = 1; return m; }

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

    public FloatComplex[] ToArray() { FloatComplex[] a = new FloatComplex[rows_ * cols_]; for (int i = 0; i < rows_; i++) for (int j = 0; j < cols_; j++) a[i + j * rows_] = this[i, j]; return a; }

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

    internal static FloatComplexMatrix Map(FloatComplexMatrix a, Func<FloatComplex, FloatComplex> f) { FloatComplexMatrix r = new FloatComplexMatrix(a.rows_, a.cols_); for (int i = 0; i < a.rows_; i++) for (int j = 0; j < a.cols_; j++) r[i, j] = f(a[i, j]); return r; }
    internal static FloatComplexMatrix Zip(FloatComplexMatrix a, FloatComplexMatrix b, Func<FloatComplex, FloatComplex, FloatComplex> f)
    {
      if (a.rows_ != b.rows_ || a.cols_ != b.cols_)
        throw new MismatchedSizeException(String.Format("Matrix sizes {0}x{1} and {2}x{3} differ.", a.rows_, a.cols_, b.rows_, b.cols_));
      FloatComplexMatrix r = new FloatComplexMatrix(a.rows_, a.cols_); for (int i = 0; i < a.rows_; i++) for (int j = 0; j < a.cols_; j++) r[i, j] = f(a[i, j], b[i, j]); return r;
    }

    public static FloatComplexMatrix operator +(FloatComplexMatrix a, FloatComplexMatrix b) { return Zip(a, b, (x, y) => x + y); }
    public static FloatComplexMatrix operator -(FloatComplexMatrix a, FloatComplexMatrix b) { return Zip(a, b, (x, y) => x - y); }
    /// <summary>Element-wise product; the matrix product is NMathFunctions.Product.</summary>
    public static FloatComplexMatrix operator *(FloatComplexMatrix a, FloatComplexMatrix b) { return Zip(a, b, (x, y) => x * y); }
    public static FloatComplexMatrix operator /(FloatComplexMatrix a, FloatComplexMatrix b) { return Zip(a, b, (x, y) => x / y); }
    public static FloatComplexMatrix operator -(FloatComplexMatrix a) { return Map(a, x => -x); }
    public static FloatComplexMatrix operator +(FloatComplexMatrix a, FloatComplex s) { return Map(a, x => x + s); }
    public static FloatComplexMatrix operator +(FloatComplex s, FloatComplexMatrix a) { return Map(a, x => s + x); }
    public static FloatComplexMatrix operator -(FloatComplexMatrix a, FloatComplex s) { return Map(a, x => x - s); }
    public static FloatComplexMatrix operator -(FloatComplex s, FloatComplexMatrix a) { return Map(a, x => s - x); }
    public static FloatComplexMatrix operator *(FloatComplexMatrix a, FloatComplex s) { return Map(a, x => x * s); }
    public static FloatComplexMatrix operator *(FloatComplex s, FloatComplexMatrix a) { return Map(a, x => s * x); }
    public static FloatComplexMatrix operator /(FloatComplexMatrix a, FloatComplex s) { return Map(a, x => x / s); }
    public static FloatComplexMatrix operator /(FloatComplex s, FloatComplexMatrix a) { return Map(a, x => s / x); }

    public static FloatComplexMatrix operator *(FloatComplexMatrix a, float s) { return Map(a, x => x * s); }
    public static FloatComplexMatrix operator *(float s, FloatComplexMatrix a) { return Map(a, x => s * x); }
    public static FloatComplexMatrix operator /(FloatComplexMatrix a, float s) { return Map(a, x => x / s); }
  }
}
