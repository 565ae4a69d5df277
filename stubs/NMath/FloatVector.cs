// Stand-in for outside code: part of the CenterSpace NMath library, which no registry serves.
// A small working replacement with only the members this project calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CenterSpace.NMath.Core
{
  /// <summary>Vector of float. Element i is data_[offset_ + i*stride_]; views share data_.</summary>
  [Serializable]
  public class FloatVector : IEnumerable<float>, ICloneable
  {
    internal float[] data_;
    internal int offset_, stride_ = 1, n_;

    public FloatVector() : this(0) { }
    public FloatVector(int n) { data_ = new float[n]; n_ = n; }
    public FloatVector(int n, float value) : this(n) { for (int i = 0; i < n; i++) data_[i] = value; }
    /// <summary>n elements: initial, initial+step, initial+2*step ...</summary>
    public FloatVector(int n, float initial, float step) : this(n) { for (int i = 0; i < n; i++) data_[i] = initial + (float)i * step; }
    public FloatVector(params float[] values) : this(values.Length) { Array.Copy(values, data_, values.Length); }
    public FloatVector(ICollection<float> values) : this(values.Count) { values.CopyTo(data_, 0); }
    public FloatVector(FloatVector v) : this(v.n_) { for (int i = 0; i < n_; i++) data_[i] = v[i]; }
    public FloatVector(FloatDataBlock block, int n, int stride) { data_ = block.Data; offset_ = block.Offset; n_ = n; stride_ = stride; }
    public FloatVector(string s) : this(Parse(s)) { }

    static float[] Parse(string s)
    {
      var parts = new List<float>();
      // elements are separated by whitespace or commas; a complex element is "(re,im)"
      foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(s, @"\([^)]*\)|[^\s,\[\]]+"))
        parts.Add(float.Parse(m.Value));
      return parts.ToArray();
    }

    public int Length { get { return n_; } }
    public FloatDataBlock DataBlock { get { return new FloatDataBlock(data_, offset_); } set { data_ = value.Data; offset_ = value.Offset; } }

    public float this[int i]
    {
      get { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); return data_[offset_ + i * stride_]; }
      set { if (i < 0 || i >= n_) throw new IndexOutOfRangeException(); data_[offset_ + i * stride_] = value; }
    }

    /// <summary>A view of the sliced elements; setting copies the value's elements in.</summary>
    public FloatVector this[Slice s]
    {
      get
      {
        int b = s.Begin(n_), len = s.Length(n_);
        CheckSlice(b, len, s.Stride);
        FloatVector v = new FloatVector(0);
        v.data_ = data_; v.offset_ = offset_ + b * stride_; v.stride_ = stride_ * s.Stride; v.n_ = len;
        return v;
      }
      set
      {
        FloatVector view = this[s];
        if (value.n_ < view.n_) throw new MismatchedSizeException("Vector too short for slice.");
        for (int i = 0; i < view.n_; i++) view[i] = value[i];
      }
    }

    public FloatVector this[Range r] { get { return this[(Slice)r]; } set { this[(Slice)r] = value; } }

    void CheckSlice(int b, int len, int stride)
    {
      if (len == 0) return;
      int last = b + stride * (len - 1);
      if (b < 0 || b >= n_ || last < 0 || last >= n_)
        throw new IndexOutOfRangeException(String.Format("Slice({0},{1},{2}) is out of bounds.", b, len, stride));
    }

    public FloatVector Set(Slice s, float value) { FloatVector view = this[s]; for (int i = 0; i < view.n_; i++) view[i] = value; return this; }
    public FloatVector Set(Range r, float value) { return Set((Slice)r, value); }
    public FloatVector Set(float value) { for (int i = 0; i < n_; i++) this[i] = value; return this; }

    public float[] ToArray() { float[] a = new float[n_]; for (int i = 0; i < n_; i++) a[i] = this[i]; return a; }
    public object Clone() { return new FloatVector(this); }

    /// <summary>Changes the length; kept elements stay, new ones are zero.</summary>
    public FloatVector Resize(int n)
    {
      float[] a = new float[n];
      for (int i = 0; i < Math.Min(n, n_); i++) a[i] = this[i];
      data_ = a; offset_ = 0; stride_ = 1; n_ = n;
      return this;
    }

    public FloatVector Append(float value) { Resize(n_ + 1); this[n_ - 1] = value; return this; }
    public FloatVector Reverse() { return this[new Range(Position.End, Position.Start, -1)]; }
    public float TwoNorm() { double s = 0; for (int i = 0; i < n_; i++) s += this[i] * this[i]; return (float)Math.Sqrt(s); }

    public IEnumerator<float> GetEnumerator() { for (int i = 0; i < n_; i++) yield return this[i]; }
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
      FloatVector v = o as FloatVector;
      if (v == null || v.n_ != n_) return false;
      for (int i = 0; i < n_; i++) if (v[i] != this[i]) return false;
      return true;
    }
    public override int GetHashCode() { return n_; }

    internal static void CheckSizes(FloatVector a, FloatVector b)
    {
      if (a.n_ != b.n_) throw new MismatchedSizeException(String.Format("Vector lengths {0} and {1} differ.", a.n_, b.n_));
    }
    internal static FloatVector Map(FloatVector a, Func<float, float> f) { FloatVector r = new FloatVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i]); return r; }
    internal static FloatVector Zip(FloatVector a, FloatVector b, Func<float, float, float> f)
    {
      CheckSizes(a, b);
      FloatVector r = new FloatVector(a.n_); for (int i = 0; i < a.n_; i++) r.data_[i] = f(a[i], b[i]); return r;
    }

    public static FloatVector operator +(FloatVector a, FloatVector b) { return Zip(a, b, (x, y) => x + y); }
    public static FloatVector operator -(FloatVector a, FloatVector b) { return Zip(a, b, (x, y) => x - y); }
    public static FloatVector operator *(FloatVector a, FloatVector b) { return Zip(a, b, (x, y) => x * y); }
    public static FloatVector operator /(FloatVector a, FloatVector b) { return Zip(a, b, (x, y) => x / y); }
    public static FloatVector operator -(FloatVector a) { return Map(a, x => -x); }
    public static FloatVector operator +(FloatVector a, float s) { return Map(a, x => x + s); }
    public static FloatVector operator +(float s, FloatVector a) { return Map(a, x => s + x); }
    public static FloatVector operator -(FloatVector a, float s) { return Map(a, x => x - s); }
    public static FloatVector operator -(float s, FloatVector a) { return Map(a, x => s - x); }
    public static FloatVector operator *(FloatVector a, float s) { return Map(a, x => x * s); }
    public static FloatVector operator *(float s, FloatVector a) { return Map(a, x => s * x); }
    public static FloatVector operator /(FloatVector a, float s) { return Map(a, x => x / s); }
    public static FloatVector operator /(float s, FloatVector a) { return Map(a, x => s / x); }
    public static explicit operator FloatVector(DoubleVector v) { var r = new FloatVector(v.Length); for (int i = 0; i < v.Length; i++) r[i] = (float)v[i]; return r; }
    public static FloatVector operator ++(FloatVector a) { return Map(a, x => x + 1); }
    public static FloatVector operator --(FloatVector a) { return Map(a, x => x - 1); }
  }
}
