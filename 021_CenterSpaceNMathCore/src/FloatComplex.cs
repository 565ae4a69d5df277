using System;
using System.Globalization;

namespace CenterSpace.NMath.Core
{
	/// <summary>
	/// Complex number with real and imaginary parts of type float.
	/// </summary>
	[Serializable]
	public struct FloatComplex
	{
		/// <summary>
		/// Real part.
		/// </summary>
		public float Real;

		/// <summary>
		/// Imaginary part;
		/// </summary>
		public float Imag;

		#region Constructors

		/// <summary>
		/// Constructs a complex number with the given float real part.
		/// </summary>
		/// <param name="real"></param>
		public FloatComplex( float real )
			: this( real, 0.0F )
		{}

		/// <summary>
		/// Constructs a complex number with the given double real part.
		/// </summary>
		/// <param name="real"></param>
		public FloatComplex( double real )
			: this( (float)real, 0.0F )
		{}

		/// <summary>
		/// Constructs a complex number with the given float real and
		/// imaginary part.
		/// </summary>
		/// <param name="real"></param>
		/// <param name="imag"></param>
		public FloatComplex( float real, float imag )
		{
			Real = real;
			Imag = imag;
		}

		/// <summary>
		/// Constructs a complex number with the given double real and
		/// imaginary part.
		/// </summary>
		/// <param name="real"></param>
		/// <param name="imag"></param>
		public FloatComplex( double real, double imag )
			: this( (float)real, (float)imag )
		{}

		/// <summary>
		/// Constructs a complex number from the given string.
		/// </summary>
		/// <param name="s">The string representation of the number
		/// to be constructed.
		/// </param>
		public FloatComplex( string s )
			: this( 0.0F, 0.0F )
		{
			InternalParse( s );
		}

		/// <summary>
		/// Constructs a complex number from the given string and the
		/// specified NumberStyle.
		/// </summary>
		/// <param name="s">The string representation of the number
		/// to be constructed.
		/// </param>
		/// <param name="styles">The permitted style of the number. It is typically
		/// NumberStyles.Float.
		/// </param>
		public FloatComplex( string s, NumberStyles styles )
			: this( 0.0F, 0.0F )
		{
			InternalParse( s, styles );
		}
		#endregion

		#region Object Overrides

		/// <summary>
		/// Determines if this instance and the specified Object have the same value.
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool Equals( object o )
		{
			// Equals defers to ==, so a NaN part never compares equal, even to itself; NaNEquals
			// treats NaN as equal instead.
			return o is FloatComplex && (FloatComplex)this == (FloatComplex)o;
		}

		/// <summary>
		/// Determines if this instance and the specified Object have the same value.
		/// NaN = NaN. That is NaN is treated here as a value that can be compared
		/// unlike in other .NET methods.
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public bool NaNEquals( object o )
		{
			if( o is FloatComplex )
			{
				FloatComplex c = (FloatComplex)o;
				// && binds tighter than ||, so each part matches when both sides are NaN or when
				// == holds. For example, (NaN,1) against (NaN,1) gives true here, while Equals
				// gives false.
				return ( ( Single.IsNaN( Real ) &&
					Single.IsNaN( c.Real ) ||
					Real == c.Real ) &&
					( Single.IsNaN( Imag ) &&
					Single.IsNaN( c.Imag ) ||
					Imag == c.Imag ) );
			}

			return false;
		}

		/// <summary>
		/// Returns the hashcode of this instance.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash is taken from the "(real,imag)" text, written with the invariant culture's
			// number formatting.
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Returns a textual representation of this instance;
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Both parts are written with the invariant culture's number format, so the decimal
			// separator never collides with the comma between the parts.
			return String.Format( CultureInfo.InvariantCulture, "({0},{1})", Real, Imag );
		}

		/// <summary>
		/// Returns a textual representation of this instance;
		/// </summary>
		/// <param name="formatString">The format string.</param>
		/// <returns></returns>
		public string ToString( string formatString )
		{
			// The format string is applied to each part on its own. For example, "F2" on (1.5,-2)
			// gives "(1.50,-2.00)".
			return String.Format( "({0},{1})",
				Real.ToString( formatString, CultureInfo.InvariantCulture ),
				Imag.ToString( formatString, CultureInfo.InvariantCulture ) );
		}
		#endregion

		#region Parsing methods

		private void InternalParse( string s )
		{
			// The NumberStyles.None passed here is never used, because the false flag selects
			// Double.Parse's default style.
			InternalParse( s, NumberStyles.None, false );
		}

		private void InternalParse( string s, NumberStyles styles )
		{
			// The true flag makes the caller's styles govern every token.
			InternalParse( s, styles, true );
		}

		private void InternalParse( string s, NumberStyles styles, bool style )
		{
			// s must not be null, because Trim on a null string throws NullReferenceException.
			s = s.Trim();
			string st = s;
			// Adjacent separators produce empty tokens, which the loop skips. For example, "(1.5,
			// -2)" splits into "", "1.5", "", "-2", "".
			string[] str = st.Split( new[] { ' ', '(', ')', ',' } );
			// Only two values fit. A third non-empty token, as in "(1,2,3)", indexes past the
			// array and throws IndexOutOfRangeException.
			var x = new float[2];

			int j = 0;

			for( int i = 0; i < str.Length; i++ )
			{
				str[i] = str[i].Trim();

				if( str[i].Length >= 1 )
				{
					if( style )
					{
						// The token is parsed as a double and then narrowed. Magnitudes beyond
						// float's range become infinity, and extra digits are rounded away.
						x[j] = (float)Double.Parse( str[i], styles, CultureInfo.InvariantCulture );
					}
					else
					{
						// Without styles, Double.Parse uses the invariant culture and its default
						// float style.
						x[j] = (float)Double.Parse( str[i], CultureInfo.InvariantCulture );
					}

					++j;
				}
			}

			// No usable token, as with "" or "()", is rejected here.
			if( j < 1 )
			{
				throw new FormatException(
					"Invalid string format for FloatComplex: " + s );
			}

			// The first value is always the real part, so "(3)" and "3" both give (3,0).
			Real = x[0];

			// With a single value, Imag keeps the zero set before parsing.
			if( j > 1 )
			{
				Imag = x[1];
			}
		}

		/// <summary>
		/// Parses a string to produce a complex number. The input string is of the form
		/// "(real,imag)" or "(real)" or "real".
		/// </summary>
		/// <param name="s">The input string</param>
		/// <returns></returns>
		public static FloatComplex Parse( string s )
		{
			// A default struct has both parts zero, which the single-value form of InternalParse
			// relies on for Imag.
			var c = new FloatComplex();
			c.InternalParse( s );
			return c;
		}

		/// <summary>
		/// Coverts the input string, expected to form "(real, imag)" or "(real)" or "real",
		/// to a complex number using the specified <see cref="NumberStyles"/> 
		/// to determine the permitted form of the number.
		/// </summary>
		/// <param name="s"></param>
		/// <param name="styles"></param>
		/// <returns></returns>
		public static FloatComplex Parse( string s, NumberStyles styles )
		{
			var c = new FloatComplex();
			c.InternalParse( s, styles );
			return c;
		}
		#endregion

		#region Functions

		/// <summary>
		/// Returns the additive inverse of the input value.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Negate( FloatComplex c )
		{
			return -c;
		}

		/// <summary>
		/// Returns the sum of two complex numbers.
		/// </summary>
		/// <param name="c1"></param>
		/// <param name="c2"></param>
		/// <returns></returns>
		public static FloatComplex Add( FloatComplex c1, FloatComplex c2 )
		{
			return c1 + c2;
		}

		/// <summary>
		/// Adds a float and a complex.
		/// </summary>
		/// <param name="f"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Add( float f, FloatComplex c )
		{
			return f + c;
		}

		/// <summary>
		/// Adds a float and a complex.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="f"></param>
		/// <returns></returns>
		public static FloatComplex Add( FloatComplex c, float f )
		{
			// Addition commutes, so the float can be passed first to reuse the float + complex
			// operator.
			return f + c;
		}

		/// <summary>
		/// Subtracts two complex numbers.
		/// </summary>
		/// <param name="c1"></param>
		/// <param name="c2"></param>
		/// <returns></returns>
		public static FloatComplex Subtract( FloatComplex c1, FloatComplex c2 )
		{
			return c1 - c2;
		}

		/// <summary>
		/// Subtracts a complex from a float.
		/// </summary>
		/// <param name="f"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Subtract( float f, FloatComplex c )
		{
			return f - c;
		}

		/// <summary>
		/// Subtracts a float from a complex.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="f"></param>
		/// <returns></returns>
		public static FloatComplex Subtract( FloatComplex c, float f )
		{
			return c - f;
		}

		/// <summary>
		/// Multiplies two complex numbers.
		/// </summary>
		/// <param name="c1"></param>
		/// <param name="c2"></param>
		/// <returns></returns>
		public static FloatComplex Multiply( FloatComplex c1, FloatComplex c2 )
		{
			return c1 * c2;
		}

		/// <summary>
		/// Multiplies a complex and a float.
		/// </summary>
		/// <param name="f"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Multiply( float f, FloatComplex c )
		{
			return f * c;
		}

		/// <summary>
		/// Multiplies a complex and a float.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="f"></param>
		/// <returns></returns>
		public static FloatComplex Multiply( FloatComplex c, float f )
		{
			// Scaling commutes, so this reuses the float * complex operator.
			return f * c;
		}

		/// <summary>
		/// Divides two complex numbers.
		/// </summary>
		/// <param name="c1"></param>
		/// <param name="c2"></param>
		/// <returns></returns>
		public static FloatComplex Divide( FloatComplex c1, FloatComplex c2 )
		{
			return c1 / c2;
		}

		/// <summary>
		/// Divides a float by a complex.
		/// </summary>
		/// <param name="f"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Divide( float f, FloatComplex c )
		{
			return f / c;
		}

		/// <summary>
		/// Divides a complex by a float.
		/// </summary>
		/// <param name="c"></param>
		/// <param name="f"></param>
		/// <returns></returns>
		public static FloatComplex Divide( FloatComplex c, float f )
		{
			return c / f;
		}

		/// <summary>
		/// Computes the phase angle in the complex space from the
		/// real axis.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static float Arg( FloatComplex c )
		{
			// The result lies in radians from -π to π. For example, (0,1) gives π/2 and (-1,0)
			// gives π; (0,0) gives 0.
			return (float)Math.Atan2( c.Imag, c.Real );
		}

		/// <summary>
		/// Computes the complex conjugate.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex Conj( FloatComplex c )
		{
			return new FloatComplex( c.Real, -c.Imag );
		}

		/// <summary>
		/// Computes the norm (magnitude) of the number in the complex space.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static float Norm( FloatComplex c )
		{
			// Squaring in double keeps parts near float's maximum from overflowing before the root
			// is taken. For example, (3,4) gives 5.
			return (float)Math.Sqrt( Math.Pow( c.Real, 2.0 ) + Math.Pow( c.Imag, 2.0 ) );
		}

		/// <summary>
		/// Computes the rectangular value given polar coordinates.
		/// </summary>
		/// <param name="r"></param>
		/// <param name="theta"></param>
		/// <returns></returns>
		public static FloatComplex FromPolar( float r, float theta )
		{
			// theta is in radians. FromPolar(2, π/2) comes out near (0,2), with a tiny real part
			// left by rounding in cos.
			return new FloatComplex(
				(float)( r * Math.Cos( theta ) ),
				(float)( r * Math.Sin( theta ) ) );
		}
		#endregion

		#region Overloaded Operators

		/// <summary>
		/// Cast a float as a complex number.
		/// </summary>
		/// <param name="real"></param>
		/// <returns></returns>
		public static implicit operator FloatComplex( float real )
		{
			// This conversion always sets Imag to 0. Because int converts implicitly to float,
			// integer literals also convert.
			return new FloatComplex( real );
		}

		/// <summary>
		/// Returns the additive inverse of the input value.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static FloatComplex operator -( FloatComplex c )
		{
			return new FloatComplex( -c.Real, -c.Imag );
		}

		/// <summary>
		/// Returns the sum of two complex numbers.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator +( FloatComplex left, FloatComplex right )
		{
			return new FloatComplex( left.Real + right.Real,
				left.Imag + right.Imag );
		}

		/// <summary>
		/// Adds a float and a complex.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator +( float left, FloatComplex right )
		{
			return new FloatComplex( left + right.Real,
				right.Imag );
		}

		/// <summary>
		/// Adds a complex and a float.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator +( FloatComplex left, float right )
		{
			return right + left;
		}

		/// <summary>
		/// Subtracts two complex numbers.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator -( FloatComplex left, FloatComplex right )
		{
			return new FloatComplex( left.Real - right.Real,
				left.Imag - right.Imag );
		}

		/// <summary>
		/// Subtracts a complex from a float.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator -( float left, FloatComplex right )
		{
			// The float has no imaginary part, so only the negated right.Imag remains. For
			// example, 5 - (1,2) gives (4,-2).
			return new FloatComplex( left - right.Real,
				-right.Imag );
		}

		/// <summary>
		/// Subtracts a float from a complex.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator -( FloatComplex left, float right )
		{
			return new FloatComplex( left.Real - right,
				left.Imag );
		}

		/// <summary>
		/// Multiplies two complex numbers.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator *( FloatComplex left, FloatComplex right )
		{
			// (a+bi)(c+di) = (ac-bd) + (ad+bc)i. For example, (1,2)*(3,4) gives (-5,10).
			var r = ( left.Real * right.Real - left.Imag * right.Imag );
			var i = ( left.Real * right.Imag + left.Imag * right.Real );
			return new FloatComplex( r, i );
		}

		/// <summary>
		/// Multiplies a float and a complex number.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator *( float left, FloatComplex right )
		{
			return new FloatComplex( left * right.Real,
				left * right.Imag );
		}

		/// <summary>
		/// Multiplies a complex and a float.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator *( FloatComplex left, float right )
		{
			return right * left;
		}

		/// <summary>
		/// Divides two complex numbers.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator /( FloatComplex left, FloatComplex right )
		{
			// The denominator is |right|², summed in double and then narrowed. A zero divisor
			// gives a zero denominator, so the parts come out as infinity or NaN and nothing is
			// thrown.
			var denom = (float)( Math.Pow( right.Real, 2.0 ) +
				Math.Pow( right.Imag, 2.0 ) );

			// Multiplying by right's conjugate over |right|²: (1,2)/(3,4) has denom 25, r =
			// (3+8)/25 = 0.44 and i = (6-4)/25 = 0.08.
			var r = ( left.Real * right.Real + left.Imag * right.Imag ) / denom;
			var i = ( left.Imag * right.Real - left.Real * right.Imag ) / denom;

			return new FloatComplex( r, i );
		}

		/// <summary>
		/// Divides a float by a complex.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator /( float left, FloatComplex right )
		{
			// This is the complex/complex division formula with left's imaginary part zero.
			var d = (float)( Math.Pow( right.Real, 2.0 ) +
				Math.Pow( right.Imag, 2.0 ) );

			var r = ( left * right.Real ) / d;
			// For example, 1/(0,2) gives d = 4, r = 0 and i = -2/4 = -0.5.
			var i = ( 0.0F - left * right.Imag ) / d;

			return new FloatComplex( r, i );
		}

		/// <summary>
		/// Divides a complex by a float.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static FloatComplex operator /( FloatComplex left, float right )
		{
			// Each part is multiplied by right and divided by right². For example, (4,6)/2 gives
			// 8/4 = 2 and 12/4 = 3, so the result is (2,3).
			var r = left.Real * right / (float)Math.Pow( right, 2.0 );
			var i = left.Imag * right / (float)Math.Pow( right, 2.0 );
			return new FloatComplex( r, i );
		}

		/// <summary>
		/// Determines if the two instances of a complex number are equal.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator ==( FloatComplex left, FloatComplex right )
		{
			// This uses IEEE comparison, so NaN is never equal and 0 equals -0.
			return ( left.Real == right.Real ) && ( left.Imag == right.Imag );
		}

		/// <summary>
		/// Determines if the two instances of a complex number are not equal.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator !=( FloatComplex left, FloatComplex right )
		{
			// Defined through == so the two operators always disagree.
			return !( left == right );
		}
		#endregion
	}
}
