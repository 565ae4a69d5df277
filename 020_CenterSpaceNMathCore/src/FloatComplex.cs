/*
 * Single-precision complex value type made of a pair of floats, with operators, named static
 * wrappers that forward to them, invariant-culture formatting and a shared parse routine. It also
 * provides an offset view over a FloatComplex array. Parsing, the divisor's squared modulus, Norm,
 * Arg and FromPolar all run in double and narrow the result to float. The implicit conversion
 * declared here takes a float; double values go through constructors that cast each part.
 */
using System;
namespace CenterSpace.NMath.Core
{
   [Serializable]
   public partial struct FloatComplex
   {
      public float Real;
      public float Imag;
      public FloatComplex(float real) : this(real, 0.0f) { }
      /// <summary>
      /// Casts the argument to float, which rounds large or very precise doubles; 1e40 becomes
      /// positive infinity.
      /// </summary>
      public FloatComplex(double real) : this((float)real, 0.0f) { }
      public FloatComplex(float real, float imag)
      {
         Real = real;
         Imag = imag;
      }
      public FloatComplex(double real, double imag)
         : this((float)real, (float)imag) { }
      /// <summary>
      /// Both fields are zero before parsing starts, so text with a single number yields an
      /// imaginary part of 0.
      /// </summary>
      public FloatComplex(string s) : this(0.0f, 0.0f)
      {
         InternalParse(s);
      }
      public FloatComplex(string s, System.Globalization.NumberStyles styles)
         : this(0.0f, 0.0f)
      {
         InternalParse(s, styles);
      }
      /// <summary>
      /// Matches only a boxed FloatComplex; a boxed DoubleComplex holding the same numbers is not
      /// equal here.
      /// </summary>
      public override bool Equals(Object o)
      {
         return (o is FloatComplex) && (this == ((FloatComplex)o));
      }
      /// <summary>
      /// Counts NaN against NaN as a match for each part and otherwise compares exactly. So (1,NaN)
      /// against (1,NaN) is true here but false under ==.
      /// </summary>
      public bool NaNEquals(Object o)
      {
         if (o is FloatComplex)
         {
            FloatComplex c = (FloatComplex)o;
            return ((double.IsNaN(Real) && double.IsNaN(c.Real) || Real == c.Real)
               && (double.IsNaN(Imag) && double.IsNaN(c.Imag) || Imag == c.Imag));
         }
         else
            return false;
      }
      /// <summary>
      /// Hashes the invariant-formatted text, so values equal under == hash alike.
      /// </summary>
      public override Int32 GetHashCode()
      {
         return ToString().GetHashCode();
      }
      public override string ToString()
      {
         return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1})", Real, Imag);
      }
      /// <summary>
      /// Formats each float with formatString under the invariant culture and wraps the pair as
      /// "(re,im)".
      /// </summary>
      public string ToString(string formatString)
      {
         return string.Format("({0},{1})", Real.ToString(formatString, System.Globalization.CultureInfo.InvariantCulture),
            Imag.ToString(formatString, System.Globalization.CultureInfo.InvariantCulture));
      }
      private void InternalParse(string s)
      {
         // The 0 is only a placeholder; style=false selects the double.Parse overload that takes
         // no NumberStyles.
         InternalParse(s, 0, false);
      }
      private void InternalParse(string s, System.Globalization.NumberStyles
         styles)
      {
         InternalParse(s, styles, true);
      }
      private void InternalParse(string s, System.Globalization.NumberStyles
         styles, bool style)
      {
         // A null string throws NullReferenceException at Trim.
         s = s.Trim();
         string[] arr = s.Split(new char[] { ' ', '(', ')', ',' });
         float[] vals = new float[2];
         int count = 0;
         for (int i = 0; i < arr.Length; i++)
         {
            arr[i] = arr[i].Trim();
            // Adjacent separators produce empty pieces: "(1,2)" splits into "", "1", "2", "". Only
            // the non-empty pieces are counted.
            if (arr[i].Length >= 1)
            {
               // Each piece is parsed as a double and then narrowed. As a result, "0.1" is stored
               // as the nearest float, and values beyond the float range become infinity.
               if (style)
                  vals[count] = (float)double.Parse(arr[i], styles, System.Globalization.CultureInfo.InvariantCulture);
               else
                  vals[count] = (float)double.Parse(arr[i], System.Globalization.CultureInfo.InvariantCulture);
               count++;
            }
         }
         // Reached for inputs such as "", "()" or " , ". A piece that is not a number fails
         // earlier, inside double.Parse, with that method's own FormatException.
         if (count < 1)
            throw new FormatException("Invalid string format for FloatComplex: "
               + s);
         Real = vals[0];
         // Imag is assigned only when a second number was found; otherwise it stays 0.
         if (count > 1)
            Imag = vals[1];
      }
      public static FloatComplex Parse(string s)
      {
         // Starts from the zero value, so a real-only string returns (x,0).
         FloatComplex c = new FloatComplex();
         c.InternalParse(s);
         return c;
      }
      public static FloatComplex Parse(string s, System.Globalization.NumberStyles styles)
      {
         FloatComplex c = new FloatComplex();
         c.InternalParse(s, styles);
         return c;
      }
      public static FloatComplex Negate(FloatComplex c)
      {
         return -c;
      }
      public static FloatComplex Add(FloatComplex c1, FloatComplex c2)
      {
         return c1 + c2;
      }
      public static FloatComplex Add(float f, FloatComplex c)
      {
         return f + c;
      }
      public static FloatComplex Add(FloatComplex c, float f)
      {
         // Addition commutes, so this reuses the float-plus-complex operator with the operands
         // swapped.
         return f + c;
      }
      public static FloatComplex Subtract(FloatComplex c1, FloatComplex c2)
      {
         return c1 - c2;
      }
      public static FloatComplex Subtract(float f, FloatComplex c)
      {
         return f - c;
      }
      public static FloatComplex Subtract(FloatComplex c, float f)
      {
         return c - f;
      }
      public static FloatComplex Multiply(FloatComplex c1, FloatComplex c2)
      {
         return c1 * c2;
      }
      public static FloatComplex Multiply(float f, FloatComplex c)
      {
         return f * c;
      }
      public static FloatComplex Multiply(FloatComplex c, float f)
      {
         return f * c;
      }
      public static FloatComplex Divide(FloatComplex c1, FloatComplex c2)
      {
         return c1 / c2;
      }
      public static FloatComplex Divide(float f, FloatComplex c)
      {
         return f / c;
      }
      public static FloatComplex Divide(FloatComplex c, float f)
      {
         return c / f;
      }
      public static float Arg(FloatComplex c)
      {
         // Computed in double by Math.Atan2 and cast back to float. The result lies between -π and
         // π; for example, (1,1) gives about 0.785.
         return (float)Math.Atan2((double)c.Imag, (double)c.Real);
      }
      public static FloatComplex Conj(FloatComplex c)
      {
         return new FloatComplex(c.Real, -c.Imag);
      }
      public static float Norm(FloatComplex c)
      {
         // The squares are summed in double before narrowing. A part of 1e30 therefore squares to
         // 1e60 without overflowing float, and the modulus comes back as 1e30.
         return (float)Math.Sqrt(Math.Pow((double)c.Real, 2.0) + 
            Math.Pow((double)c.Imag, 2.0));
      }
      public static FloatComplex FromPolar(float r, float theta)
      {
         // Each product of r with the double cosine or sine is computed in double and cast per
         // part; FromPolar(1, 0) gives exactly (1,0).
         return new FloatComplex((float)(r * Math.Cos((double)theta)), 
            (float)(r * Math.Sin((double)theta)));
      }
      public static implicit operator FloatComplex(float real)
      {
         return new FloatComplex(real);
      }
      public static FloatComplex operator -(FloatComplex c)
      {
         return new FloatComplex(-c.Real, -c.Imag);
      }
      public static FloatComplex operator +(FloatComplex left, FloatComplex right)
      {
         return new FloatComplex(left.Real + right.Real, left.Imag + right.Imag);
      }
      public static FloatComplex operator +(float left, FloatComplex right)
      {
         return new FloatComplex(left + right.Real, right.Imag);
      }
      public static FloatComplex operator +(FloatComplex left, float right)
      {
         return right + left;
      }
      public static FloatComplex operator -(FloatComplex left, FloatComplex right)
      {
         return new FloatComplex(left.Real - right.Real, left.Imag - right.Imag);
      }
      public static FloatComplex operator -(float left, FloatComplex right)
      {
         // Reads left as (left,0), so 5 - (2,3) = (3,-3).
         return new FloatComplex(left - right.Real, -right.Imag);
      }
      public static FloatComplex operator -(FloatComplex left, float right)
      {
         return new FloatComplex(left.Real - right, left.Imag);
      }
      public static FloatComplex operator *(FloatComplex left, FloatComplex right)
      {
         // Computes the real part ac−bd and the imaginary part ad+bc in float. For example,
         // (2,1)*(2,-1) gives (4+1, -2+2) = (5,0).
         float r = left.Real * right.Real - left.Imag * right.Imag;
         float i = left.Real * right.Imag + left.Imag * right.Real;
         FloatComplex ret = new FloatComplex(r, i);
         return ret;
      }
      public static FloatComplex operator *(float left, FloatComplex right)
      {
         return new FloatComplex(left * right.Real, left * right.Imag);
      }
      public static FloatComplex operator *(FloatComplex left, float right)
      {
         return right * left;
      }
      public static FloatComplex operator /(FloatComplex left, FloatComplex right)
      {
         // The divisor's squared modulus is built in double and then narrowed. For (2,1)/(1,1):
         // l=2, r=(2+1)/2=1.5, i=(1-2)/2=-0.5. A zero divisor gives l=0 and infinite or NaN parts.
         float l = (float)(Math.Pow(right.Real, 2.0) + Math.Pow(right.Imag, 2.0));
         float r = (left.Real * right.Real + left.Imag * right.Imag) / l;
         float i = (left.Imag * right.Real - left.Real * right.Imag) / l;
         FloatComplex ret = new FloatComplex(r, i);
         return ret;
      }
      public static FloatComplex operator /(float left, FloatComplex right)
      {
         // Uses the same formula with left's imaginary part taken as zero. For 4/(0,2): l=4, r=0,
         // i=-2.
         float l = (float)(Math.Pow(right.Real, 2.0) + Math.Pow(right.Imag, 2.0));
         float r = left * right.Real / l;
         float i = -left * right.Imag / l;
         FloatComplex ret = new FloatComplex(r, i);
         return ret;
      }
      public static FloatComplex operator /(FloatComplex left, float right)
      {
         // Dividing right by right² equals 1/right, so (3,6)/3 gives (1,2). A zero divisor gives
         // NaN in both parts, because the numerator is zero as well.
         float r = left.Real * right / (float)Math.Pow(right, 2.0);
         float i = left.Imag * right / (float)Math.Pow(right, 2.0);
         FloatComplex ret = new FloatComplex(r, i);
         return ret;
      }
      public static bool operator ==(FloatComplex left, FloatComplex right)
      {
         // Compares the floats exactly; NaN in either part makes the result false.
         return (left.Real == right.Real) && (left.Imag == right.Imag);
      }
      public static bool operator !=(FloatComplex left, FloatComplex right)
      {
         return !(left == right);
      }
   }
   /// <summary>
   /// Presents a FloatComplex array as an offset view. Every copy of the block, and every block
   /// derived from it, shares that storage. A default-valued block has null data and a Length of 0.
   /// </summary>
   public struct FloatComplexDataBlock{    
      private FloatComplex[] data_;
      private Int32 offset_;  
      public FloatComplexDataBlock(Int32 length)
      {
         data_ = new FloatComplex[length];
         offset_ = 0;
      }
      /// <summary>
      /// No copy is made. Offset 2 on a 5-element array gives Length 3, and this[0] is data[2].
      /// </summary>
      public FloatComplexDataBlock(FloatComplex[] data, Int32 offset)
      {
         data_ = data;
         offset_ = offset; 
      }
      /// <summary>
      /// Adds offsetIncrement to the source block's offset over the same array. There is no range
      /// check, so Length may go negative.
      /// </summary>
      public FloatComplexDataBlock(FloatComplexDataBlock block, 
         Int32 offsetIncrement)
      {
         data_ = block.data_;
         offset_ = block.offset_ + offsetIncrement;
      }
      public FloatComplex[] Data
      {
         get {return data_;}
      }
      /// <summary>
      /// Counts the elements from the offset to the end of the array rather than using a stored
      /// length.
      /// </summary>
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
      /// Bounds come only from the array: an offset_ + pos outside data_ throws
      /// IndexOutOfRangeException. A negative pos reaches elements before the offset whenever the
      /// sum is still in range.
      /// </summary>
      public FloatComplex this[Int32 pos]{
         get {return data_[offset_ + pos];}
         set {data_[offset_ + pos] = value; }
      }    
   }
}
