// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CenterSpace.NMath.Core
{
  /// <summary>Vector of DoubleComplex. Element i is data_[offset_ + i*stride_]; views share data_.</summary>
  [Serializable]
  public class DoubleComplexVector : IEnumerable<DoubleComplex>, ICloneable
  {
    internal DoubleComplex[] data_;
    internal int offset_, stride_ = 1, n_;

    public DoubleComplexVector() : this(0) { }
    public DoubleComplexVector(int n) { data_ = new DoubleComplex[n]; n_ = n; }
    public DoubleComplexVector(int n, DoubleComplex value) : this(n) { for (int i = 0; i < n; i++) data_[i] = value; }
    /// <summary>n elements: initial, initial+step, initial+2*step ...</summary>
    public DoubleComplexVector(int n, DoubleComplex initial, DoubleComplex step) : this(n) { for (int i = 0; i < n; i++) data_[i] = initial + (double)i * step; }
    public DoubleComplexVector(params DoubleComplex[] values) : this(values.Length) { Array.Copy(values, data_, values.Length); }
    public DoubleComplexVector(ICollection<DoubleComplex> values) : this(values.Count) { values.CopyTo(data_, 0); }
    public DoubleComplexVector(DoubleComplexVector v) : this(v.n_) { for (int i = 0; i < n_; i++) data_[i] = v[i]; }
    public DoubleComplexVector(DoubleVector real, DoubleVector imag) : this(real.Length)
    {
      if (real.Length != imag.Length) throw new MismatchedSizeException("Real and imaginary parts differ in length.");
      for (int i = 0; i < n_; i++) data_[i] = new DoubleComplex(real[i], imag[i]);
    }
    public DoubleComplexVector(DoubleVector real) : this(real.Length) { for (int i = 0; i < n_; i++) data_[i] = new DoubleComplex(real[i], 0); }
    public DoubleComplexVector(DoubleComplexDataBlock block, int n, int stride) { data_ = block.Data; offset_ = block.Offset; n_ = n; stride_ = stride; }
    public DoubleComplexVector(string s) : this(Parse(s)) { }

    static DoubleComplex[] Parse(string s)
    {
      var parts = new List<DoubleComplex>();
      // elements are separated by whitespace or commas; a complex element is "(re,im)"
      foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(s, @"\([^)]*\)|[^\s,\[\]]+"))
        parts.Add(DoubleComplex.Parse(m.Value));
      return parts.ToArray();
    }

    public int Length { get { return n_; } }
    public DoubleComplexDataBlock DataBlock { get { return new DoubleComplexDataBlock(data_, offset_); } }

    public DoubleComplex this[int i]
    {
      get { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); return data_[offset_ + i * stride_]; }
      set { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); data_[offset_ + i * stride_] = value; }
    }

    /// <summary>A view of the sliced elements; setting copies the value's elements in.</summary>
    public DoubleComplexVector this[Slice s]
    {
      get
      {
        int b = s.Begin(n_), len = s.Length(n_);
        CheckSlice(b, len, s.Stride);
        DoubleComplexVector v = new DoubleComplexVector(0);
        v.data_ = data_; v.offset_ = offset_ + b * stride_; v.stride_ = stride_ * s.Stride; v.n_ = len;
        return v;
      }
      set
      {
        DoubleComplexVector view = this[s];
        if (value.n_ < view.n_) throw new MismatchedSizeException("Vector too short for slice.");
        for (int i = 0; i < view.n_; i++) view[i] = value[i];
      }
    }

    public DoubleComplexVector this[Range r] { get { return this[(Slice)r]; } set { this[(Slice)r] = value; } }

    void CheckSlice(int b, int len, int stride)
    {
      if (len == 0) return;
      int last = b + stride * (len - 1);
      if (b < 0 || b >= n_ || last < 0 || last >= n_)
        throw new IndexOutOfRangeException(String.Format("Slice({0},{1},{2}) is out of bounds.", b, len, stride));
    }

    public DoubleComplexVector Set(Slice s, DoubleComplex value) { DoubleComplexVector view = this[s]; for (int i = 0; i < view.n_; i++) view[i] = value; return this; }
    public DoubleComplexVector Set(Range r, DoubleComplex value) { return Set((Slice)r, value); }
    public DoubleComplexVector Set(DoubleComplex value) { for (int i = 0; i < n_; i++) this[i] = value; return this; }

    public DoubleComplex[] ToArray() { DoubleComplex[] a = new DoubleComplex[n_]; for (int i = 0; i < n_; i++) a[i] = this[i]; return a; }
    public object Clone() { return new DoubleComplexVector(this); }

    /// <summary>Changes the length; kept elements stay, new ones are zero.</summary>
    public DoubleComplexVector Resize(int n)
    {
      DoubleComplex[] a = new DoubleComplex[n];
      for (int i = 0; i < Math.Min(n, n_); i++) a[i] = this[i];
      data_ = a; offset_ = 0; stride_ = 1; n_ = n;
      return this;
    }

    public DoubleComplexVector Append(DoubleComplex value) { Resize(n_ + 1); this[n_ - 1] = value; return this; }
    public DoubleComplexVector Reverse() { return this[new Range(Position.End, Position.Start, -1)]; }
    public double TwoNorm() { double s = 0; for (int i = 0; i < n_; i++) s += this[i].Real * this[i].Real + this[i].Imag * this[i].Imag; return (double)Math.Sqrt(s); }

    public IEnumerator<DoubleComplex> GetEnumerator() { for (int i = 0; i < n_; i++) yield return this[i]; }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    /// <summary>"[ 1 2 3 ]", as the library's other vectors print; an empty vector prints "[]".</summary>
    public override string ToString() { return ToString(null); }
    public string ToString(string format)
    {
      var sb = new StringBuilder("[");
      for (int i = 0; i < n_; i++) sb.Append(' ').Append(this[i].ToString(format));
      if (n_ > 0) sb.Append(' ');
      return sb.Append(']').ToString();
    }

    public override bool Equals(object o)
    {
      DoubleComplexVector v = o as DoubleComplexVector;
      if (v == null || v.n_ != n_) return false;
      for (int i = 0; i < n_; i++) if (v[i] != this[i]) return false;
      return true;
    }
    public override int GetHashCode() { return n_; }

    internal static void CheckSizes(DoubleComplexVector a, DoubleComplexVector b)
    {
      if (a.n_ != b.n_) throw new MismatchedSizeException(String.Format("Vector lengths {0} and {1} differ.", a.n_, b.n_));
    }
    internal static DoubleComplexVector Map(DoubleComplexVector a, Func<DoubleComplex, DoubleComplex> f) { DoubleComplexVector r = new DoubleComplexVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i]); return r; }
    internal static DoubleComplexVector Zip(DoubleComplexVector a, DoubleComplexVector b, Func<DoubleComplex, DoubleComplex, DoubleComplex> f)
    {
      CheckSizes(a, b);
      DoubleComplexVector r = new DoubleComplexVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i], b[i]); return r;
    }

    public static DoubleComplexVector operator +(DoubleComplexVector a, DoubleComplexVector b) { return Zip(a, b, (x, y) => x + y); }
    public static DoubleComplexVector operator -(DoubleComplexVector a, DoubleComplexVector b) { return Zip(a, b, (x, y) => x - y); }
    public static DoubleComplexVector operator *(DoubleComplexVector a, DoubleComplexVector b) { return Zip(a, b, (x, y) => x * y); }
    public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleComplexVector b) { return Zip(a, b, (x, y) => x / y); }
    public static DoubleComplexVector operator -(DoubleComplexVector a) { return Map(a, x => -x); }
    public static DoubleComplexVector operator +(DoubleComplexVector a, DoubleComplex s) { return Map(a, x => x + s); }
    public static DoubleComplexVector operator +(DoubleComplex s, DoubleComplexVector a) { return Map(a, x => s + x); }
    public static DoubleComplexVector operator -(DoubleComplexVector a, DoubleComplex s) { return Map(a, x => x - s); }
    public static DoubleComplexVector operator -(DoubleComplex s, DoubleComplexVector a) { return Map(a, x => s - x); }
    public static DoubleComplexVector operator *(DoubleComplexVector a, DoubleComplex s) { return Map(a, x => x * s); }
    public static DoubleComplexVector operator *(DoubleComplex s, DoubleComplexVector a) { return Map(a, x => s * x); }
    public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleComplex s) { return Map(a, x => x / s); }
    public static DoubleComplexVector operator /(DoubleComplex s, DoubleComplexVector a) { return Map(a, x => s / x); }
    public static DoubleComplexVector operator +(DoubleComplexVector a, DoubleVector b) { return a + new DoubleComplexVector(b); }
    public static DoubleComplexVector operator +(DoubleVector b, DoubleComplexVector a) { return new DoubleComplexVector(b) + a; }
    public static DoubleComplexVector operator -(DoubleComplexVector a, DoubleVector b) { return a - new DoubleComplexVector(b); }
    public static DoubleComplexVector operator -(DoubleVector b, DoubleComplexVector a) { return new DoubleComplexVector(b) - a; }
    public static DoubleComplexVector operator *(DoubleComplexVector a, DoubleVector b) { return a * new DoubleComplexVector(b); }
    public static DoubleComplexVector operator *(DoubleVector b, DoubleComplexVector a) { return new DoubleComplexVector(b) * a; }
    public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleVector b) { return a / new DoubleComplexVector(b); }
    public static DoubleComplexVector operator /(DoubleVector b, DoubleComplexVector a) { return new DoubleComplexVector(b) / a; }
    public static DoubleComplexVector operator +(DoubleComplexVector a, double s) { return Map(a, x => x + s); }
    public static DoubleComplexVector operator +(double s, DoubleComplexVector a) { return Map(a, x => s + x); }
    public static DoubleComplexVector operator -(DoubleComplexVector a, double s) { return Map(a, x => x - s); }
    public static DoubleComplexVector operator -(double s, DoubleComplexVector a) { return Map(a, x => s - x); }
    public static DoubleComplexVector operator *(DoubleComplexVector a, double s) { return Map(a, x => x * s); }
    public static DoubleComplexVector operator *(double s, DoubleComplexVector a) { return Map(a, x => s * x); }
    public static DoubleComplexVector operator /(DoubleComplexVector a, double s) { return Map(a, x => x / s); }
    public static DoubleComplexVector operator /(double s, DoubleComplexVector a) { return Map(a, x => s / x); }
    public static implicit operator DoubleComplexVector(FloatComplexVector v) { var r = new DoubleComplexVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = v[i]; return r; }
    public static DoubleComplexVector operator ++(DoubleComplexVector a) { return Map(a, x => x + 1); }
    public static DoubleComplexVector operator --(DoubleComplexVector a) { return Map(a, x => x - 1); }
  }
}
