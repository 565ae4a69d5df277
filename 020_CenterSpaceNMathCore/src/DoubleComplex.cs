/*
 * Double-precision complex number value type with arithmetic, parsing and formatting, plus an
 * offset view over a DoubleComplex array. The operators do the arithmetic, and the named static
 * methods such as Add and Divide forward to them. Mixed real/complex operators treat the real
 * value as having a zero imaginary part. Text round-trips through ToString and Parse, which both
 * use the invariant culture and the "(re,im)" shape. The string constructors and Parse share one
 * InternalParse routine. Equality is exact on both parts, and NaNEquals also matches NaN with NaN.
 */
using System;
namespace CenterSpace.NMath.Core
{
   [Serializable]
   public partial struct DoubleComplex
   {
      /// <summary>
      /// These are public, mutable fields. Every operator builds a new value rather than changing
      /// its operands, but callers may assign the fields directly.
      /// </summary>
      public double Real;
      public double Imag;
      /// <summary>
      /// Builds a real-only value with an imaginary part of 0.0, so new DoubleComplex(2.5) equals
      /// (2.5,0).
      /// </summary>
      public DoubleComplex(double real) : this(real, 0.0) { }
      public DoubleComplex(float real) : this((double)real, 0.0) { }
      public DoubleComplex(double real, double imag)
      {
         Real = real;
         Imag = imag;
      }
      /// <summary>
      /// Widens each float part of the FloatComplex to double; the implicit conversion below does
      /// the same.
      /// </summary>
      public DoubleComplex(FloatComplex f)
         : this(f.Real, f.Imag)
      {

      }
      public DoubleComplex(float real, float imag)
         : this((double)real, (double)imag) { }
      /// <summary>
      /// Chaining to this(0.0f, 0.0f) assigns both fields first, which a struct must do before
      /// calling an instance method. As a result, input with only one number leaves Imag at 0.
      /// </summary>
      public DoubleComplex(string s) : this(0.0f, 0.0f)
      {
         InternalParse(s);
      }
      public DoubleComplex(string s, System.Globalization.NumberStyles styles)
         : this(0.0f, 0.0f)
      {
         InternalParse(s, styles);
      }
      /// <summary>
      /// Returns true only for a boxed DoubleComplex with exactly equal parts. A boxed FloatComplex
      /// or double gives false even when it holds the same value, because no conversion is tried
      /// here.
      /// </summary>
      public override bool Equals(Object o)
      {
         return (o is DoubleComplex) && (this == ((DoubleComplex)o));
      }
      /// <summary>
      /// Works like Equals, except that a part also matches when both sides hold NaN. For example,
      /// (NaN,1) against (NaN,1) is false under == but true here.
      /// </summary>
      public bool NaNEquals(Object o)
      {
         if (o is DoubleComplex)
         {
            DoubleComplex c = (DoubleComplex)o;
            return ((Double.IsNaN(Real) && Double.IsNaN(c.Real) || Real == c.Real)
               && (Double.IsNaN(Imag) && Double.IsNaN(c.Imag) || Imag == c.Imag));
         }
         else
            return false;
      }
      /// <summary>
      /// Hashes the invariant text produced by ToString, so two values with the same printed form
      /// share a hash.
      /// </summary>
      public override Int32 GetHashCode()
      {
         return ToString().GetHashCode();
      }
      public override string ToString()
      {
         // Uses the invariant culture, so the decimal separator is never a comma and the text
         // parses back the same way.
         return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1})", Real, Imag);
      }
      /// <summary>
      /// Applies formatString to each part separately under the invariant culture. For example,
      /// ToString("F2") on (1.5,-2) gives "(1.50,-2.00)".
      /// </summary>
      public string ToString(string formatString)
      {
         return string.Format("({0},{1})", Real.ToString(formatString, System.Globalization.CultureInfo.InvariantCulture),
            Imag.ToString(formatString, System.Globalization.CultureInfo.InvariantCulture));
      }
      /// <summary>
      /// The 0 only fills the styles parameter. With style=false the parser uses its default number
      /// rules and ignores it.
      /// </summary>
      private void InternalParse(string s)
      {
         InternalParse(s, 0, false);
      }
      private void InternalParse(string s, System.Globalization.NumberStyles
         styles)
      {
         InternalParse(s, styles, true);
      }
      /// <summary>
      /// Splits on spaces, parentheses and commas and keeps the non-empty pieces. "(1.5,2)" gives
      /// real 1.5 and imaginary 2. "3" gives only a real part. A third number makes vals overflow
      /// and throws IndexOutOfRangeException. Each piece is read with the invariant culture, as
      /// ToString writes it, so comma only separates the parts.
      /// </summary>
      private void InternalParse(string s, System.Globalization.NumberStyles
         styles, bool style)
      {
         // Trim and Split need a non-null string, so a null input throws NullReferenceException
         // here.
         s = s.Trim();
         // Adjacent separators yield empty pieces: "(1, 2)" splits into "", "1", "", "2", "". The
         // length test below drops the empty ones, so spaces and parentheses are optional.
         string[] arr = s.Split(new char[] { ' ', '(', ')', ',' });
         double[] vals = new double[2];
         int count = 0;
         for (int i = 0; i < arr.Length; i++)
         {
            arr[i] = arr[i].Trim();
            if (arr[i].Length >= 1)
            {
               if (style)
                  vals[count] = double.Parse(arr[i], styles, System.Globalization.CultureInfo.InvariantCulture);
               else
                  vals[count] = double.Parse(arr[i], System.Globalization.CultureInfo.InvariantCulture);
               count++;
            }
         }
         // Input that is empty or holds only separators, such as "" or "()", leaves count at 0 and
         // is rejected.
         if (count < 1)
            throw new FormatException("Invalid string format for DoubleComplex: "
               + s);
         Real = vals[0];
         // With only one number, Imag keeps its earlier value. That value is 0, coming either from
         // the constructor chain or from new DoubleComplex() in Parse.
         if (count > 1)
            Imag = vals[1];
      }
      public static DoubleComplex Parse(string s)
      {
         DoubleComplex c = new DoubleComplex();
         c.InternalParse(s);
         return c;
      }
      public static DoubleComplex Parse(string s, System.Globalization.NumberStyles styles)
      {
         DoubleComplex c = new DoubleComplex();
         c.InternalParse(s, styles);
         return c;
      }
      public static DoubleComplex Negate(DoubleComplex c)
      {
         return -c;
      }
      public static DoubleComplex Add(DoubleComplex c1, DoubleComplex c2)
      {
         return c1 + c2;
      }
      public static DoubleComplex Add(float f, DoubleComplex c)
      {
         return f + c;
      }
      /// <summary>
      /// The float widens to double and uses the real-plus-complex operator; swapping the operands
      /// is harmless because addition commutes.
      /// </summary>
      public static DoubleComplex Add(DoubleComplex c, float f)
      {
         return f + c;
      }
      public static DoubleComplex Subtract(DoubleComplex c1, DoubleComplex c2)
      {
         return c1 - c2;
      }
      public static DoubleComplex Subtract(float f, DoubleComplex c)
      {
         return f - c;
      }
      public static DoubleComplex Subtract(DoubleComplex c, float f)
      {
         return c - f;
      }
      public static DoubleComplex Multiply(DoubleComplex c1, DoubleComplex c2)
      {
         return c1 * c2;
      }
      public static DoubleComplex Multiply(float f, DoubleComplex c)
      {
         return f * c;
      }
      public static DoubleComplex Multiply(DoubleComplex c, float f)
      {
         return f * c;
      }
      public static DoubleComplex Divide(DoubleComplex c1, DoubleComplex c2)
      {
         return c1 / c2;
      }
      public static DoubleComplex Divide(float f, DoubleComplex c)
      {
         return f / c;
      }
      public static DoubleComplex Divide(DoubleComplex c, float f)
      {
         return c / f;
      }
      /// <summary>
      /// Returns the angle in radians from Math.Atan2, in the range -π to π. For example, (0,1)
      /// gives π/2 and (-1,0) gives π.
      /// </summary>
      public static double Arg(DoubleComplex c)
      {
         return Math.Atan2(c.Imag, c.Real);
      }
      public static DoubleComplex Conj(DoubleComplex c)
      {
         return new DoubleComplex(c.Real, -c.Imag);
      }
      /// <summary>
      /// Returns the modulus sqrt(Real²+Imag²); for example, (3,4) gives 5.
      /// </summary>
      public static double Norm(DoubleComplex c)
      {
         return Math.Sqrt(c.Real * c.Real + c.Imag * c.Imag);
      }
      /// <summary>
      /// Inverts Norm and Arg. With r=2 and theta=π/2 it gives about (0,2): the real part is a tiny
      /// rounding residue of the cosine, not exactly zero.
      /// </summary>
      public static DoubleComplex FromPolar(double r, double theta)
      {
         return new DoubleComplex(r * Math.Cos(theta), r * Math.Sin(theta));
      }
      public static implicit operator DoubleComplex(FloatComplex f)
      {
         return new DoubleComplex(f.Real, f.Imag);
      }
      public static implicit operator DoubleComplex(double real)
      {
         return new DoubleComplex(real);
      }
      public static DoubleComplex operator -(DoubleComplex c)
      {
         return new DoubleComplex(-c.Real, -c.Imag);
      }
      public static DoubleComplex operator +(DoubleComplex left, DoubleComplex right)
      {
         return new DoubleComplex(left.Real + right.Real, left.Imag + right.Imag);
      }
      public static DoubleComplex operator +(double left, DoubleComplex right)
      {
         return new DoubleComplex(left + right.Real, right.Imag);
      }
      public static DoubleComplex operator +(DoubleComplex left, double right)
      {
         return right + left;
      }
      public static DoubleComplex operator -(DoubleComplex left, DoubleComplex right)
      {
         return new DoubleComplex(left.Real - right.Real, left.Imag - right.Imag);
      }
      public static DoubleComplex operator -(double left, DoubleComplex right)
      {
         // Treats left as (left,0), so the imaginary part is simply negated: 5 - (2,3) = (3,-3).
         return new DoubleComplex(left - right.Real, -right.Imag);
      }
      public static DoubleComplex operator -(DoubleComplex left, double right)
      {
         return new DoubleComplex(left.Real - right, left.Imag);
      }
      public static DoubleComplex operator *(DoubleComplex left, DoubleComplex right)
      {
         // Uses (a+bi)(c+di) = (ac-bd) + (ad+bc)i. For (1,2)*(3,4) this gives r = 3-8 = -5 and i =
         // 4+6 = 10.
         double r = left.Real * right.Real - left.Imag * right.Imag;
         double i = left.Real * right.Imag + left.Imag * right.Real;
         DoubleComplex ret = new DoubleComplex(r, i);
         return ret;
      }
      public static DoubleComplex operator *(double left, DoubleComplex right)
      {
         return new DoubleComplex(left * right.Real, left * right.Imag);
      }
      public static DoubleComplex operator *(DoubleComplex left, double right)
      {
         return right * left;
      }
      public static DoubleComplex operator /(DoubleComplex left, DoubleComplex right)
      {
         // Here l is the divisor's squared modulus, and the numerator is left times the conjugate
         // of right. For (1,2)/(3,4): l=25, r=(3+8)/25=0.44, i=(6-4)/25=0.08. A zero divisor makes
         // l zero, so the parts come out infinite or NaN under IEEE rules.
         double l = Math.Pow(right.Real, 2.0) + Math.Pow(right.Imag, 2.0);
         double r = (left.Real * right.Real + left.Imag * right.Imag) / l;
         double i = (left.Imag * right.Real - left.Real * right.Imag) / l;
         DoubleComplex ret = new DoubleComplex(r, i);
         return ret;
      }
      public static DoubleComplex operator /(double left, DoubleComplex right)
      {
         double l = Math.Pow(right.Real, 2.0) + Math.Pow(right.Imag, 2.0);
         // Uses the same formula with left's imaginary part taken as zero. For 2/(1,1): l=2, r=1,
         // i=-1.
         double r = left * right.Real / l;
         double i = -left * right.Imag / l;
         DoubleComplex ret = new DoubleComplex(r, i);
         return ret;
      }
      public static DoubleComplex operator /(DoubleComplex left, double right)
      {
         // Multiplying by right and then dividing by right² amounts to dividing by right: (4,6)/2
         // gives 8/4=2 and 12/4=3. If right is 0, numerator and denominator are both zero, so each
         // part is NaN.
         double r = left.Real * right / Math.Pow(right, 2.0);
         double i = left.Imag * right / Math.Pow(right, 2.0);
         DoubleComplex ret = new DoubleComplex(r, i);
         return ret;
      }
      /// <summary>
      /// Compares both parts exactly, so any NaN part makes the result false; NaNEquals covers that
      /// case.
      /// </summary>
      public static bool operator ==(DoubleComplex left, DoubleComplex right)
      {
         return (left.Real == right.Real) && (left.Imag == right.Imag);
      }
      public static bool operator !=(DoubleComplex left, DoubleComplex right)
      {
         return !(left == right);
      }
   }
   /// <summary>
   /// Presents a DoubleComplex array as an offset view in which position 0 maps to data_[offset_].
   /// Copies of the block share the array, so a write through one view shows in all of them. The
   /// default value has a null array and a Length of 0.
   /// </summary>
   public struct DoubleComplexDataBlock{    
      private DoubleComplex[] data_;
      private Int32 offset_;  
      public DoubleComplexDataBlock(Int32 length)
      {
         data_ = new DoubleComplex[length];
         offset_ = 0;
      }
      /// <summary>
      /// Wraps the caller's array without copying. With a 10-element array and offset 3, Length is
      /// 7 and this[0] reads data[3].
      /// </summary>
      public DoubleComplexDataBlock(DoubleComplex[] data, Int32 offset)
      {
         data_ = data;
         offset_ = offset; 
      }
      /// <summary>
      /// Builds a view further into the same array: offset 3 plus an increment of 2 gives offset 5.
      /// Offsets are not checked, so a view past the end reports a negative Length.
      /// </summary>
      public DoubleComplexDataBlock(DoubleComplexDataBlock block, 
         Int32 offsetIncrement)
      {
         data_ = block.data_;
         offset_ = block.offset_ + offsetIncrement;
      }
      public DoubleComplex[] Data
      {
         get {return data_;}
      }
      public Int32 Length{
         get{
            if(data_ == null)
               return 0;
            else
               return data_.Length - offset_;
         }
      }
      public Int32 Offset{
         get {return offset_;}
      }
      /// <summary>
      /// The view does no bounds checking of its own; only the array checks offset_ + pos and
      /// throws IndexOutOfRangeException when it falls outside data_.
      /// </summary>
      public DoubleComplex this[Int32 pos]{
         get {return data_[offset_ + pos];}
         set {data_[offset_ + pos] = value; }
      }    
   }
}
