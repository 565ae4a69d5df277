// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;

namespace CenterSpace.NMath.Core
{
  /// <summary>Matrix of floats, stored column-major.</summary>
  [Serializable]
  public class FloatMatrix
  {
    float[] data_;
    int rows_, cols_;

    public FloatMatrix(int rows, int cols) { data_ = new float[rows * cols]; rows_ = rows; cols_ = cols; }

    public int Rows { get { return rows_; } }
    public int Cols { get { return cols_; } }

    public float this[int i, int j]
    {
      get { Check(i, j); return data_[i + j * rows_]; }
      set { Check(i, j); data_[i + j * rows_] = value; }
    }

    void Check(int i, int j)
    {
      if (i < 0 || i >= rows_ || j < 0 || j >= cols_)
        throw new IndexOutOfRangeException(String.Format("({0},{1}) is out of bounds of a {2}x{3} matrix.", i, j, rows_, cols_));
    }
  }
}
