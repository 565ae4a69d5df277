// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CenterSpace.NMath.Core
{
  /// <summary>Vector of FloatComplex. Element i is data_[offset_ + i*stride_]; views share data_.</summary>
  [Serializable]
  public class FloatComplexVector : IEnumerable<FloatComplex>, ICloneable
  {
    internal FloatComplex[] data_;
    internal int offset_, stride_ = 1, n_;

    public FloatComplexVector() : this(0) { }
    public FloatComplexVector(int n) { data_ = new FloatComplex[n]; n_ = n; }
    public FloatComplexVector(int n, FloatComplex value) : this(n) { for (int i = 0; i < n; i++) data_[i] = value; }
    /// <summary>n elements: initial, initial+step, initial+2*step ...</summary>
    public FloatComplexVector(int n, FloatComplex initial, FloatComplex step) : this(n) { for (int i = 0; i < n; i++) data_[i] = initial + (float)i * step; }
    public FloatComplexVector(params FloatComplex[] values) : this(values.Length) { Array.Copy(values, data_, values.Length); }
    public FloatComplexVector(ICollection<FloatComplex> values) : this(values.Count) { values.CopyTo(data_, 0); }
    public FloatComplexVector(FloatComplexVector v) : this(v.n_) { for (int i = 0; i < n_; i++) data_[i] = v[i]; }
    public FloatComplexVector(FloatVector real, FloatVector imag) : this(real.Length)
    {
      if (real.Length != imag.Length) throw new MismatchedSizeException("Real and imaginary parts differ in length.");
      for (int i = 0; i < n_; i++) data_[i] = new FloatComplex(real[i], imag[i]);
    }
    public FloatComplexVector(FloatVector real) : this(real.Length) { for (int i = 0; i < n_; i++) data_[i] = new FloatComplex(real[i], 0); }
    public FloatComplexVector(FloatComplexDataBlock block, int n, int stride) { data_ = block.Data; offset_ = block.Offset; n_ = n; stride_ = stride; }
    public FloatComplexVector(string s) : this(Parse(s)) { }

    static FloatComplex[] Parse(string s)
    {
      var parts = new List<FloatComplex>();
      // elements are separated by whitespace or commas; a complex element is "(re,im)"
      foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(s, @"\([^)]*\)|[^\s,\[\]]+"))
        parts.Add(FloatComplex.Parse(m.Value));
      return parts.ToArray();
    }

    public int Length { get { return n_; } }
    public FloatComplexDataBlock DataBlock { get { return new FloatComplexDataBlock(data_, offset_); } }

    public FloatComplex this[int i]
    {
      get { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); return data_[offset_ + i * stride_]; }
      set { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); data_[offset_ + i * stride_] = value; }
    }

    /// <summary>A view of the sliced elements; setting copies the value's elements in.</summary>
    public FloatComplexVector this[Slice s]
    {
      get
      {
        int b = s.Begin(n_), len = s.Length(n_);
        CheckSlice(b, len, s.Stride);
        FloatComplexVector v = new FloatComplexVector(0);
        v.data_ = data_; v.offset_ = offset_ + b * stride_; v.stride_ = stride_ * s.Stride; v.n_ = len;
        return v;
      }
      set
      {
        FloatComplexVector view = this[s];
        if (value.n_ < view.n_) throw new MismatchedSizeException("Vector too short for slice.");
        for (int i = 0; i < view.n_; i++) view[i] = value[i];
      }
    }

    public FloatComplexVector this[Range r] { get { return this[(Slice)r]; } set { this[(Slice)r] = value; } }

    void CheckSlice(int b, int len, int stride)
    {
      if (len == 0) return;
      int last = b + stride * (len - 1);
      if (b < 0 || b >= n_ || last < 0 || last >= n_)
        throw new IndexOutOfRangeException(String.Format("Slice({0},{1},{2}) is out of bounds.", b, len, stride));
    }

    public FloatComplexVector Set(Slice s, FloatComplex value) { FloatComplexVector view = this[s]; for (int i = 0; i < view.n_; i++) view[i] = value; return this; }
    public FloatComplexVector Set(Range r, FloatComplex value) { return Set((Slice)r, value); }
    public FloatComplexVector Set(FloatComplex value) { for (int i = 0; i < n_; i++) this[i] = value; return this; }

    public FloatComplex[] ToArray() { FloatComplex[] a = new FloatComplex[n_]; for (int i = 0; i < n_; i++) a[i] = this[i]; return a; }
    public object Clone() { return new FloatComplexVector(this); }

    /// <summary>Changes the length; kept elements stay, new ones are zero.</summary>
    public FloatComplexVector Resize(int n)
    {
      FloatComplex[] a = new FloatComplex[n];
      for (int i = 0; i < Math.Min(n, n_); i++) a[i] = this[i];
      data_ = a; offset_ = 0; stride_ = 1; n_ = n;
      return this;
    }

    public FloatComplexVector Append(FloatComplex value) { Resize(n_ + 1); this[n_ - 1] = value; return this; }
    public FloatComplexVector Reverse() { return this[new Range(Position.End, Position.Start, -1)]; }
    public float TwoNorm() { double s = 0; for (int i = 0; i < n_; i++) s += this[i].Real * this[i].Real + this[i].Imag * this[i].Imag; return (float)Math.Sqrt(s); }

    public IEnumerator<FloatComplex> GetEnumerator() { for (int i = 0; i < n_; i++) yield return this[i]; }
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
      FloatComplexVector v = o as FloatComplexVector;
      if (v == null || v.n_ != n_) return false;
      for (int i = 0; i < n_; i++) if (v[i] != this[i]) return false;
      return true;
    }
    public override int GetHashCode() { return n_; }

    internal static void CheckSizes(FloatComplexVector a, FloatComplexVector b)
    {
      if (a.n_ != b.n_) throw new MismatchedSizeException(String.Format("Vector lengths {0} and {1} differ.", a.n_, b.n_));
    }
    internal static FloatComplexVector Map(FloatComplexVector a, Func<FloatComplex, FloatComplex> f) { FloatComplexVector r = new FloatComplexVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i]); return r; }
    internal static FloatComplexVector Zip(FloatComplexVector a, FloatComplexVector b, Func<FloatComplex, FloatComplex, FloatComplex> f)
    {
      CheckSizes(a, b);
      FloatComplexVector r = new FloatComplexVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i], b[i]); return r;
    }

    public static FloatComplexVector operator +(FloatComplexVector a, FloatComplexVector b) { return Zip(a, b, (x, y) => x + y); }
    public static FloatComplexVector operator -(FloatComplexVector a, FloatComplexVector b) { return Zip(a, b, (x, y) => x - y); }
    public static FloatComplexVector operator *(FloatComplexVector a, FloatComplexVector b) { return Zip(a, b, (x, y) => x * y); }
    public static FloatComplexVector operator /(FloatComplexVector a, FloatComplexVector b) { return Zip(a, b, (x, y) => x / y); }
    public static FloatComplexVector operator -(FloatComplexVector a) { return Map(a, x => -x); }
    public static FloatComplexVector operator +(FloatComplexVector a, FloatComplex s) { return Map(a, x => x + s); }
    public static FloatComplexVector operator +(FloatComplex s, FloatComplexVector a) { return Map(a, x => s + x); }
    public static FloatComplexVector operator -(FloatComplexVector a, FloatComplex s) { return Map(a, x => x - s); }
    public static FloatComplexVector operator -(FloatComplex s, FloatComplexVector a) { return Map(a, x => s - x); }
    public static FloatComplexVector operator *(FloatComplexVector a, FloatComplex s) { return Map(a, x => x * s); }
    public static FloatComplexVector operator *(FloatComplex s, FloatComplexVector a) { return Map(a, x => s * x); }
    public static FloatComplexVector operator /(FloatComplexVector a, FloatComplex s) { return Map(a, x => x / s); }
    public static FloatComplexVector operator /(FloatComplex s, FloatComplexVector a) { return Map(a, x => s / x); }
    public static FloatComplexVector operator +(FloatComplexVector a, FloatVector b) { return a + new FloatComplexVector(b); }
    public static FloatComplexVector operator +(FloatVector b, FloatComplexVector a) { return new FloatComplexVector(b) + a; }
    public static FloatComplexVector operator -(FloatComplexVector a, FloatVector b) { return a - new FloatComplexVector(b); }
    public static FloatComplexVector operator -(FloatVector b, FloatComplexVector a) { return new FloatComplexVector(b) - a; }
    public static FloatComplexVector operator *(FloatComplexVector a, FloatVector b) { return a * new FloatComplexVector(b); }
    public static FloatComplexVector operator *(FloatVector b, FloatComplexVector a) { return new FloatComplexVector(b) * a; }
    public static FloatComplexVector operator /(FloatComplexVector a, FloatVector b) { return a / new FloatComplexVector(b); }
    public static FloatComplexVector operator /(FloatVector b, FloatComplexVector a) { return new FloatComplexVector(b) / a; }
    public static FloatComplexVector operator +(FloatComplexVector a, float s) { return Map(a, x => x + s); }
    public static FloatComplexVector operator +(float s, FloatComplexVector a) { return Map(a, x => s + x); }
    public static FloatComplexVector operator -(FloatComplexVector a, float s) { return Map(a, x => x - s); }
    public static FloatComplexVector operator -(float s, FloatComplexVector a) { return Map(a, x => s - x); }
    public static FloatComplexVector operator *(FloatComplexVector a, float s) { return Map(a, x => x * s); }
    public static FloatComplexVector operator *(float s, FloatComplexVector a) { return Map(a, x => s * x); }
    public static FloatComplexVector operator /(FloatComplexVector a, float s) { return Map(a, x => x / s); }
    public static FloatComplexVector operator /(float s, FloatComplexVector a) { return Map(a, x => s / x); }
    public static explicit operator FloatComplexVector(DoubleComplexVector v) { var r = new FloatComplexVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = new FloatComplex(v[i].Real, v[i].Imag); return r; }
    public static explicit operator FloatComplexVector(FloatVector v) { return new FloatComplexVector(v); }
    public static FloatComplexVector operator ++(FloatComplexVector a) { return Map(a, x => x + 1); }
    public static FloatComplexVector operator --(FloatComplexVector a) { return Map(a, x => x - 1); }
  }
}
