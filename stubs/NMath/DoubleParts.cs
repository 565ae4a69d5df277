// Stand-in for outside code: the members of the CenterSpace NMath classes DoubleVector and
// DoubleMatrix (035 holds the rest of both) that their own files and this project's callers use
// and no file holds: the sized constructors, text parsing, and the vector kernels of DotNetBlas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CenterSpace.NMath.Kernel;

namespace CenterSpace.NMath.Core
{
  public partial class DoubleVector
  {
    public DoubleVector(int n) : this(new DoubleDataBlock(n), n, 1) { }
    public DoubleVector(int n, double value) : this(n) { for (int i = 0; i < n; i++) block_[i] = value; }
    /// <summary>n elements: initial, initial+step, initial+2*step ...</summary>
    public DoubleVector(int n, double initial, double step) : this(n) { for (int i = 0; i < n; i++) block_[i] = initial + i * step; }
    public DoubleVector(params double[] values) : this(values.Length) { Array.Copy(values, block_.Data, values.Length); }
    public DoubleVector(DoubleVector v) : this(v.Length) { for (int i = 0; i < numElements_; i++) block_[i] = v[i]; }

    /// <summary>Reads the values of "[ 1 2 3 ]" (brackets optional, comma or whitespace separated).</summary>
    void InternalParse(string s, NumberStyles styles, bool useStyles)
    {
      var values = new List<double>();
      foreach (string p in s.Split(new[] { ' ', ',', '\t', '\r', '\n', '[', ']' }, StringSplitOptions.RemoveEmptyEntries))
        values.Add(useStyles ? double.Parse(p, styles) : double.Parse(p));
      block_ = new DoubleDataBlock(values.ToArray(), 0);
      stride_ = 1;
      numElements_ = values.Count;
      current_ = -1;
    }
    void InternalParse(TextReader reader, NumberStyles styles, bool useStyles) { InternalParse(reader.ReadToEnd(), styles, useStyles); }
  }

  public partial class DoubleMatrix
  {
    /// <summary>A rows x cols matrix of zeros, stored column-major.</summary>
    public DoubleMatrix(int rows, int cols)
    {
      dataBlock_ = new DoubleDataBlock(rows * cols);
      rows_ = rows; cols_ = cols; rowStride_ = 1; colStride_ = rows;
    }

    /// <summary>Reads "RxC [ v v  v v ]" as written by ToString/Write, values in row order.</summary>
    void InternalParse(string s, NumberStyles styles, bool useStyles)
    {
      int open = s.IndexOf('[');
      string[] size = s.Substring(0, open).Trim().Split('x');
      int rows = int.Parse(size[0]), cols = int.Parse(size[1]);
      string[] values = s.Substring(open + 1).Split(new[] { ' ', '\t', '\r', '\n', ']' }, StringSplitOptions.RemoveEmptyEntries);
      if (values.Length != rows * cols) throw new FormatException("Matrix text holds " + values.Length + " values for a " + rows + "x" + cols + " matrix.");
      Init(rows, cols);
      for (int k = 0; k < values.Length; k++) this[k / cols, k % cols] = useStyles ? double.Parse(values[k], styles) : double.Parse(values[k]);
    }
    void InternalParse(TextReader reader, NumberStyles styles, bool useStyles) { InternalParse(reader.ReadToEnd(), styles, useStyles); }

    /// <summary>Reads rows lines of cols delimited values.</summary>
    void InternalParse(int rows, int cols, string s, NumberStyles styles, bool useStyles, char delimiter)
    {
      Init(rows, cols);
      string[] lines = s.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
      for (int i = 0; i < rows; i++)
      {
        string[] fields = lines[i].Trim().Split(delimiter);
        for (int j = 0; j < cols; j++)
          this[i, j] = useStyles ? double.Parse(fields[j], styles) : double.Parse(fields[j]);
      }
    }
    void InternalParse(int rows, int cols, TextReader reader, NumberStyles styles, bool useStyles, char delimiter)
    { InternalParse(rows, cols, reader.ReadToEnd(), styles, useStyles, delimiter); }

    void Init(int rows, int cols)
    {
      dataBlock_ = new DoubleDataBlock(rows * cols);
      rows_ = rows; cols_ = cols; rowStride_ = 1; colStride_ = rows;
    }
  }

  public partial class MismatchedSizeException
  {
    public MismatchedSizeException(string operation, int length1, int length2)
      : base(String.Format("{0}: lengths {1} and {2} do not match.", operation, length1, length2)) { }
    public MismatchedSizeException(string operation, int length1, int length2, int length3)
      : base(String.Format("{0}: lengths {1}, {2} and {3} do not match.", operation, length1, length2, length3)) { }
    public MismatchedSizeException(string operation, int rows1, int cols1, int rows2, int cols2)
      : base(String.Format("{0}: sizes {1}x{2} and {3}x{4} do not match.", operation, rows1, cols1, rows2, cols2)) { }
  }
}

namespace CenterSpace.NMath.Kernel
{
  using CenterSpace.NMath.Core;

  public partial class DotNetBlas
  {
    delegate double VOp(double x, double y);
    static void ApplyV(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy, DoubleDataBlock z, int iz, VOp op)
    {
      for (int i = 0; i < n; i++) z[i * iz] = op(x[i * ix], y[i * iy]);
    }
    /// <summary>z = x + y.</summary>
    public static void Add(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy, DoubleDataBlock z, int iz) { ApplyV(n, x, ix, y, iy, z, iz, (a, b) => a + b); }
    /// <summary>y = x + y.</summary>
    public static void Add(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy) { ApplyV(n, x, ix, y, iy, y, iy, (a, b) => a + b); }
    /// <summary>z = x - y.</summary>
    public static void Subtract(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy, DoubleDataBlock z, int iz) { ApplyV(n, x, ix, y, iy, z, iz, (a, b) => a - b); }
    /// <summary>x = x - y.</summary>
    public static void Subtract(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy) { ApplyV(n, x, ix, y, iy, x, ix, (a, b) => a - b); }
    /// <summary>z = x .* y.</summary>
    public static void Multiply(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy, DoubleDataBlock z, int iz) { ApplyV(n, x, ix, y, iy, z, iz, (a, b) => a * b); }
    /// <summary>z = x ./ y.</summary>
    public static void Divide(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy, DoubleDataBlock z, int iz) { ApplyV(n, x, ix, y, iy, z, iz, (a, b) => a / b); }
    /// <summary>x = x ./ y.</summary>
    public static void Divide(int n, DoubleDataBlock x, int ix, DoubleDataBlock y, int iy) { ApplyV(n, x, ix, y, iy, x, ix, (a, b) => a / b); }
    public static void Scale(int n, double s, DoubleDataBlock x, int ix) { ApplyV(n, x, ix, x, ix, x, ix, (a, b) => s * a); }
    public static void Increment(int n, DoubleDataBlock x, int ix) { ApplyV(n, x, ix, x, ix, x, ix, (a, b) => a + 1); }
    public static void Decrement(int n, DoubleDataBlock x, int ix) { ApplyV(n, x, ix, x, ix, x, ix, (a, b) => a - 1); }
  }
}
