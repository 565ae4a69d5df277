using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Globalization;

using CenterSpace.NMath.Kernel;

namespace CenterSpace.NMath.Core
{
    /// <summary>
    /// Vector of real numbers stored in double precision.
    /// </summary>
    [Serializable()]
    public partial class DoubleVector : IEnumerable, ICloneable, ISerializable
    {
        /// <summary>
        /// A static constructor runs once, before the first instance is created or a static member
        /// is used. The BLAS kernel is therefore initialized before any vector operation calls into
        /// it.
        /// </summary>
        static DoubleVector()
        {
            DotNetBlas.Initialize();
        }
        // used to serialize vector
        private const string DataName = "Data";

        /// <summary>
        /// Element i of the vector is block_[i * stride_]. Several vectors may hold the same block
        /// object.
        /// </summary>
        private DoubleDataBlock block_;
        /// <summary>
        /// The stride is 1 for dense vectors. Views from the slice indexer take the product of
        /// strides, which is negative for Reverse.
        /// </summary>
        private int stride_ = 1;
        private int current_ = -1; // internal enumerator
        /// <summary>
        /// This is the logical element count. It can be below what the block holds after a
        /// shrinking Resize, and every loop and bounds check here uses it rather than the block
        /// size.
        /// </summary>
        private int numElements_ = 0;

        /// <summary>
        /// Initializes a vector with no elements.
        /// </summary>
        public DoubleVector()
        {
        }

        /// <summary>
        /// Initializes a vector with the values contained in the comma or whitespace
        /// separated string <paramref name="s" />.
        /// </summary>
        /// <param name="s">
        /// A comma or whitespace separated string of values.
        /// </param>
        /// <exception cref="FormatException">
        /// If <paramref name="s" /> is not in a format recognizable as a
        /// floating point type.
        /// </exception>
        public DoubleVector(string s)
        {
            InternalParse(s);
        }

        /// <summary>
        /// Initializes a vector with the values contained in the comma or whitespace
        /// separated string <paramref name="s" />.
        /// </summary>
        /// <param name="s">
        /// A comma or whitespace separated string of values.
        /// </param>
        /// <param name="styles">
        /// A bitwise combination of enumeration values for <paramref name="s" />
        /// format. Typically is <c>NumberStyles.Any</c>.
        /// </param>
        /// <exception cref="FormatException">
        /// If <paramref name="s" /> is not in a format recognizable as a floating
        /// point type.
        /// </exception>
        public DoubleVector(string s, NumberStyles styles)
        {
            InternalParse(s, styles);
        }

        /// <summary>
        /// Initializes a vector from a text reader.
        /// </summary>
        /// <param name="reader">
        /// The reader from which the vector is initialized. Identical in format
        /// to the reader produced by <see cref="Write" />.
        /// </param>
        /// <exception cref="FormatException">
        /// If the data in <paramref name="reader" /> is not of the corrrect form.
        /// </exception>
        public DoubleVector(TextReader reader)
        {
            InternalParse(reader);
        }

        /// <summary>
        /// Initializes a vector from a text reader.
        /// </summary>
        /// <param name="reader">
        /// The reader from which the vector is initialized. Identical in format
        /// to the reader produced by <see cref="Write" />.
        /// </param>
        /// <param name="styles">
        /// A bitwise combination of enumeration values for the format of the
        /// data in <paramref name="reader" />. Typically is
        /// <c>NumberStyles.Any</c>.
        /// </param>
        /// <exception cref="FormatException">
        /// If the data in <paramref name="reader" /> is not of the corrrect form.
        /// </exception>
        public DoubleVector(TextReader reader, NumberStyles styles)
        {
            InternalParse(reader, styles);
        }

        /// <summary>
        /// The given block is wrapped as is, and writes through this vector go into it. The caller
        /// must ensure the block has room for length elements at this stride, because the indexer
        /// checks only against length. Element i is block position i*stride, so length 3 with
        /// stride 2 uses positions 0, 2 and 4.
        /// </summary>
        internal DoubleVector(DoubleDataBlock block, int length, int stride)
        {
            block_ = block;
            stride_ = stride;

            numElements_ = length;
            current_ = -stride;
        }

        #region Database Constructors

        /// <summary>
        /// Initializes a vector from a <c>System.Data.DataTable</c>.
        /// </summary>
        /// <param name="table">
        /// A <c>System.Data.DataTable</c> containing a single column of values
        /// which are convertible to <c>double</c>.
        /// </param>
        /// <exception cref="InvalidCastException">
        /// If the element of column of <paramref name="table" /> cannot be converted
        /// to <c>double</c>.
        /// </exception>
        public DoubleVector(DataTable table)
            : this(new DataView(table))
        {
        }

        /// <summary>
        /// Initializes a vector from a <c>System.Data.DataView</c>.
        /// </summary>
        /// <param name="view">
        /// A <c>System.Data.DataView</c> containing a single column of values
        /// which are convertible to <c>double</c>.
        /// </param>
        /// <exception cref="InvalidCastException">
        /// If <paramref name="view" /> does not contain one column of values
        /// which are convertible to <c>double</c>.
        /// </exception>
        public DoubleVector(DataView view)
            : this(view.Count) 
        {
            for ( int i = 0; i < numElements_; i++ )
            {
                this[i] = Convert.ToDouble(view[i][0]);
            }
        }

        /// <summary>
        /// Initializes a vector from a <c>System.Data.DataRowCollection</c>.
        /// </summary>
        /// <param name="rows">
        /// A <c>System.Data.DataRowCollection</c> containing values
        /// which are convertible to <c>double</c>.
        /// </param>
        /// <exception cref="InvalidCastException">
        /// If the contents of the rows do not contain values
        /// which are convertible to <c>double</c>.
        /// </exception>
        public DoubleVector(DataRowCollection rows)
            : this(rows.Count) 
        {
            for ( int i = 0; i < numElements_; i++ )
            {
                // Rows are read in collection order, and only column 0 is used. DBNull throws
                // InvalidCastException.
                this[i] = Convert.ToDouble(rows[i][0]);
            }
        }

        /// <summary>
        /// Initializes a vector from a <c>System.Data.DataRow</c> array.
        /// </summary>
        /// <param name="rows">
        /// An array of <c>System.Data.DataRows</c> containing values
        /// convertible to <c>double</c>.
        /// </param>
        /// <exception cref="InvalidCastException">
        /// If the contents of the rows are not convertible to <c>double</c>.
        /// </exception>
        public DoubleVector(DataRow[] rows)
            : this(rows.Length) 
        {
            for ( int i = 0; i < numElements_; i++ )
            {
                // Rows are read in array order, and only column 0 of each is used.
                this[i] = Convert.ToDouble(rows[i][0]);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the stride of the vector.
        /// </summary>
        /// <value>
        /// Same as <see cref="DoubleDataBlock.Stride" />.
        /// </value>
        /// <remarks>
        /// <para>A stride allows subvectors of a given vector to share the same vector
        /// data (see <see cref="DoubleVector(DoubleDataBlock,int,int)"> DoubleVector constructor</see>).
        /// Element <b>i</b> of a vector <b>v</b> is the element indexed by i*Stride in the vector data.
        /// </para>
        /// <para>
        /// The vector stride may differ from the data block stride, since a subvector (slice)
        /// of a given vector <b>v</b> may use the same vector data as <b>v</b> with a larger stride.
        /// See <see cref="this[Int32,Int32,Int32]" /> for more detail and an example.
        /// </para>
        /// </remarks>
        public int Stride
        {
            get { return stride_; }
        }

        /// <summary>
        /// Gets the length of the vector.
        /// </summary>
        /// <value>
        /// The number of elements in the vector.
        /// </value>
        /// <remarks>
        /// <para>The valid indeces for a any vector element is from <c>0</c> to <c>length - 1</c>.</para>
        /// <para>A vector whose <see cref="Stride" /> is greater than 1, represents
        /// as subvector (or slice) of a larger vector. The vector length is the
        /// length of the slice.
        /// </para>
        /// </remarks>
        public int Length
        {
            get { return numElements_; }
        }

        /// <summary>
        /// Gets the underlying DoubleDataBlock.
        /// </summary>
        /// <value>
        /// The underlying DoubleDataBlock.
        /// </value>
        public DoubleDataBlock DataBlock
        {
            get { return block_; }
        }
        #endregion

        #region Indexing

        /// <summary>
        /// Gets the sub-vector indexed by <paramref name="slice" />.
        /// </summary>
        /// <param name="slice">
        /// The index slice defining the sub-vector within the larger vector.
        /// </param>
        /// <returns>
        /// The sub-vector defined by <paramref name="slice" />.
        /// </returns>
        /// <remarks>
        /// Be careful how you use this indexer. Because sub-vectors
        /// share data with the original vector, indexing can be
        /// inefficient. For example, to set all the elements of a vector to 1,
        /// you can set each element of the vector:
        /// <code>
        /// int length = 10;
        /// DoubleVector v = new DoubleVector(length);
        /// for ( int i = 0; i &lt; length; i++ ) v[i] = 1;
        /// </code>
        /// This is fine, but if we use the array indexer instead:
        /// <code>
        /// int length = 10;
        /// DoubleVector v = new DoubleVector(length);
        /// for ( int i = 0; i &lt; length; i++ ) v[new Slice(i)] = 1;
        /// </code>
        /// then a temporary vector is created at each iteration. It is
        /// more expensive to both create the sub-vector <c>v[new Slice(i)]</c>
        /// at each iteration, and then to copy into it.
        /// </remarks>
        /// <exception cref="IndexOutOfRangeException">
        /// If <paramref name="slice" /> is out of range.
        /// </exception>
        public DoubleVector this[
            Slice slice
            ]
        {
            get
            {
                int start = slice.Begin(numElements_);
                int len = slice.Length(numElements_);
                int stop = start + slice.Stride * (len - 1);
                // The slice is checked before the view is built, so a bad slice throws here rather
                // than yielding a view that runs past Length.
                CheckSlice(start, len, slice.Stride);

                // The view's base lies start*stride_ positions past this block's offset, and its
                // stride is the product of both strides. For a vector with stride 2 and a slice
                // starting at 1 with stride 3, the view starts 2 positions in and steps 6, so view
                // element j is at block position 2 + 6j.
                DoubleDataBlock block_n = new DoubleDataBlock(block_.Data, block_.Offset + start * stride_);
                DoubleVector result = new DoubleVector(block_n, len, stride_ * slice.Stride);

                return result;
            }

            set
            {
                int start = slice.Begin(numElements_);
                int len = slice.Length(numElements_);
                int stop = start + slice.Stride * (len - 1);

                CheckSlice(start, len, slice.Stride);

                // This copies from value's first element at value's stride into this vector. The
                // copy begins start*stride_ positions into this block and steps
                // slice.Stride*stride_. value needs at least len elements, and only the first len
                // are read.
                DotNetBlas.copy(len, value.block_, 0, value.stride_, block_, start * stride_, slice.Stride * stride_);
            }
        }

        /// <summary>
        /// Returns the <c>double</c> at zero-index position <paramref name="position"/>
        /// in the vector.
        /// </summary>
        /// <remarks>
        /// This indexing is zero-index based positional indexing,
        /// independent of any stride represented by the vector.
        /// </remarks>
        /// <exception cref="IndexOutOfRangeException">
        /// If index position <paramref name="position"/> is out of range.
        /// </exception>
        /// <value>
        /// The double at index position <paramref name="position"/>.
        /// </value>
        public double this[int position]
        {
            get
            {
                // The bound is the logical length, not the size of the block, so a view cannot
                // reach past its own elements through this indexer.
                if ( position < 0 || position >= numElements_ )
                {
                    string msg = String.Format("index {0} is out of bounds.", position);
                    throw new IndexOutOfRangeException( msg );
                }

                // Position is logical and is scaled by the stride before touching the block.
                // Position 2 of a stride-3 vector reads block element 6.
                return block_[position * stride_];
            }

            set
            {
                if ( position < 0 || position >= numElements_ )
                {
                    string msg = String.Format("index {0} is out of bounds.", position);
                    throw new IndexOutOfRangeException( msg );
                }

                block_[position * stride_] = value;
            }
        }
        #endregion

        #region Vector Operators

        #region Member operators

        /// <summary>
        /// Appends the <c>double</c> to the end of the vector.
        /// </summary>
        /// <param name="x">
        /// The value to append.
        /// </param>
        /// <returns>
        /// The vector after the value <paramref name="x" /> has been appended.
        /// </returns>
        public DoubleVector Append(double x)
        {
            // Growing through Resize always allocates a fresh dense block. After Append, this
            // vector no longer shares storage with views or shallow copies taken earlier.
            Resize( Length + 1 );
            this[ Length - 1 ] = x;
            return this;
        }

        /// <summary>
        /// Appends the <c>Vector<double></c> to the end of the vector.
        /// </summary>
        /// <param name="v">
        /// The vector to append.
        /// </param>
        /// <returns>
        /// The vector after the vector <paramref name="v" /> has been appended.
        /// </returns>
        public DoubleVector Append(DoubleVector v)
        {
            int start = Length;
            Resize( start + v.Length );
            // The range from the old length to the end covers exactly the v.Length new slots, and
            // the slice setter fills them.
            if ( v.Length > 0 )
                this[ new Range(start, Position.End) ] = v;
            return this;
        }

        #endregion

        #endregion

        #region IEnumerable interface
        /// <summary>
        /// Returns an enumerator that can iterate through all of the elements of the
        /// vector.
        /// </summary>
        /// <returns>
        /// An <see cref="System.Collections.IEnumerator" /> that can be used to iterate
        /// through the elements of the vector.
        /// </returns>
        public IEnumerator GetEnumerator()
        {
            return GetDoubleEnumerator();
        }

        /// <summary>
        /// A strongly typed version of <see cref="GetEnumerator" />.
        /// </summary>
        /// <returns>
        /// An <see cref="IDoubleEnumerator" /> that can be used to iterate through
        /// the elements of the vector.
        /// </returns>
        public IDoubleEnumerator GetDoubleEnumerator()
        {
            // The enumerator is a struct. Returned as IDoubleEnumerator it is boxed, so MoveNext
            // advances the boxed instance and the position carries across calls.
            return new DoubleVectorEnumerator( this );
        }
        #endregion

        internal struct DoubleVectorEnumerator : IDoubleEnumerator
        {
            public DoubleVectorEnumerator( DoubleVector vector )
            {
                index_ = -1;
                vector_ = vector;
            }

            const string INVALID_INDEX = "Use MoveNext before calling Current";

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public double Current
            {
                get
                {
                    if ( index_ < 0 ) throw new InvalidOperationException( INVALID_INDEX );
                    // This reads through the vector's indexer, so the stride is honoured and
                    // values written during enumeration are seen. After MoveNext has returned
                    // false the index is past the end, and the indexer throws
                    // IndexOutOfRangeException.
                    return vector_[ index_ ];
                }
            }

            public bool MoveNext()
            {
                ++index_;

                // The length is read on every call, so resizing the vector mid-enumeration moves
                // the stopping point.
                if ( index_ >= vector_.numElements_ ) 
                    return false;
                else
                    return true;
            }

            public void Reset()
            {
                index_ = -1;
                vector_.current_ = 0;
            }

            #endregion
            
            #region Private Fields

            DoubleVector vector_;
            int index_;

            #endregion
        }

        #region Norms

        /// <summary>
        /// Computes the <a href="http://mathworld.wolfram.com/L1-Norm.html">
        /// 1-Norm</a> of the vector.
        /// </summary>
        /// <remarks>The 1-norm of a vector is the sum of the absolute values of its elements.</remarks>
        /// <returns>
        /// The <a href="http://mathworld.wolfram.com/L1-Norm.html">1-Norm</a> two
        /// of the vector.
        /// </returns>
        /// <example>
        /// The 1-norm of double vector <c>v</c> in the following example is 8
        /// (<c>|1| + |2| + |-3| + |-2| = 8</c>).
        /// <code>
        /// double[] values = { 1, 2, -3, -2 };
        /// DoubleVector v = new DoubleVector( values );
        /// double oneNorm = v.OneNorm();
        /// </code>
        /// </example>
        public double OneNorm()
        {
            return NMathFunctions.AbsSum(this);
        }

        /// <summary>
        /// Computes the <a href="http://mathworld.wolfram.com/L2-Norm.html">
        /// 2-Norm</a> of the vector.
        /// </summary>
        /// <remarks>The 2-norm of a vector is the 2-norm (Euclidean norm) of its elements.</remarks>
        /// <returns>
        /// The <a href="http://mathworld.wolfram.com/L2-Norm.html">2-Norm</a> two
        /// of the vector.
        /// </returns>
        /// <example>
        /// The 2-norm of double vector <c>v</c> in the following example is
        /// about 4.58.
        /// <code>
        /// double[] values = { 1, 2, -3, -2 };
        /// DoubleVector v = new DoubleVector( values );
        /// double twoNorm = v.TwoNorm();
        /// </code>
        /// </example>
        public double TwoNorm()
        {
            // This is a plain sum of squares with no scaling. For {3, 4} the dot is 25 and the
            // norm is 5. Elements above about 1e154 square past the range of double, and the
            // result is then infinity.
            return Math.Sqrt( NMathFunctions.Dot(this, this) );
        }

        /// <summary>
        /// Computes the square of the the <a href="http://mathworld.wolfram.com/L2-Norm.html">
        /// 2-Norm</a> of the <c>Vector<double></c>.
        /// </summary>
        /// <remarks>The square of the 2-norm of a vector is the square of the 2-norm of its elements.</remarks>
        /// <returns>
        /// The square of the <a href="http://mathworld.wolfram.com/L2-Norm.html">2-Norm</a> two
        /// of the vector.
        /// </returns>
        /// <example>
        /// The square of the 2-norm of double vector <c>v</c> in the following
        /// example is <c>18</c>.
        /// <code>
        /// double[] values = { 1, 2, -3, -2 };
        /// DoubleVector v = new DoubleVector( values );
        /// double twoNormSqr = v.TwoNormSquared();
        /// </code>
        /// </example>
        public double TwoNormSquared()
        {
            // The value comes straight from the block at this vector's stride. For {1, 2, -3, -2}
            // it is 1 + 4 + 9 + 4 = 18.
            return DotNetBlas.dot(numElements_, block_, stride_, block_, stride_);
        }

        /// <summary>
        /// Computes the <a href="http://mathworld.wolfram.com/L-infinity-Norm.html">
        /// Infinity-Norm</a> of the vector.
        /// </summary>
        /// <remarks>The infinity-norm of a vector is the absolute value of its largest element.</remarks>
        /// <returns>
        /// The <a href="http://mathworld.wolfram.com/L-infinity-Norm.html">Infinity-Norm</a> two
        /// of the vector.
        /// </returns>
        /// <example>
        /// The infinity-norm of double vector <c>v</c> in the following
        /// example is <c>3</c>.
        /// <code>
        /// double[] values = { 1, 2, -3, -2 };
        /// DoubleVector v = new DoubleVector( values );
        /// double infNorm = v.InfinityNorm();
        /// </code>
        /// </example>
        public double InfinityNorm()
        {
            return NMathFunctions.MaxAbsValue( this );
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a new vector which shares its internal data with 
        /// <c>this</c> vector.
        /// </summary>
        /// <remarks>
        /// The new vector has the the same length and stride as <c>this</c>
        /// vector.
        /// </remarks>
        /// <returns>
        /// A new <c>DoubleVector</c> which shares its internal data with 
        /// <c>this</c> vector.
        /// </returns>
        /// <seealso cref="DeepenThisCopy" />
        public DoubleVector ShallowCopy()
        {
            DoubleVector v = new DoubleVector();

            // The same block object is assigned, so element writes through either vector show in
            // both. A growing Resize, an Append or DeepenThisCopy on one of them gives that one a
            // new block and ends the sharing for it alone.
            v.block_ = block_;
            v.stride_ = stride_;
            v.current_ = current_;
            v.numElements_ = numElements_;

            return v;
        }

        /// <summary>
        /// Returns a deep copy of this vector.
        /// </summary>
        /// <returns>
        /// A deep copy of this vector.
        /// </returns>
        /// <remarks>
        /// <para>
        /// If you have a vector which shares its data with another vector, this
        /// method will return a deep copy that is not shared with anyone. The
        /// stride of the copied vector will be 1.
        /// </para>
        /// <para>
        /// If you have a vector which does not share its data, for example, it's
        /// the only vector holding a reference to its data, then a
        /// deep copy of the vector is returned (just as you would expect).
        /// </para>
        /// </remarks>
        public object Clone()
        {
            // The copy is dense with stride 1 whatever this vector's stride is. A stride-3 view of
            // length 4 becomes four contiguous values in a block of its own.
            DoubleVector v = new DoubleVector( numElements_ );
            DotNetBlas.copy(numElements_, block_, stride_, v.block_, v.stride_);
            return v;
        }

        /// <summary>
        /// Makes this vector's internal data block a copy that is not shared by
        /// any other vector.
        /// </summary>
        /// <returns>
        /// This vector with a non-shared internal data block. This vector returned
        /// has stride of 1.
        /// </returns>
        /// <remarks>
        /// If you have a vector which shares its data with another vector, this
        /// method will "deepen" the copy so that its data is no longer shared with
        /// anyone. The stride of the vector will be 1.
        /// </remarks>
        /// <seealso cref="ShallowCopy" />
        public DoubleVector DeepenThisCopy()
        {
            // The new block holds exactly Length entries, so any spare capacity left by an earlier
            // shrinking Resize is dropped.
            DoubleDataBlock block = new DoubleDataBlock(numElements_);
            DotNetBlas.copy(numElements_, block_, stride_, block, 1);

            // The swap follows the copy because the copy still needs the old block and stride.
            // Vectors that held the old block keep it and stop seeing this vector's writes.
            block_ = block;
            stride_ = 1;
            return this;
        }
        #endregion

        #region Object Methods
        /// <summary>
        /// A hash function for this vector.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            // The hash is an XOR of element hashes starting from 1, so it ignores order: [1, 2]
            // and [2, 1] hash alike. Equal pairs cancel, so [2, 2] hashes to 1 like an empty
            // vector. Stride is not part of the hash, matching Equals, which compares values only.
            for ( int i = 0; i < numElements_; i++ ) hash ^= this[i].GetHashCode();
            return hash;
        }

        /// <summary>
        /// Returns the string form of this vector.
        /// </summary>
        /// <remarks>
        /// Equivalent to ToString( null ).
        /// </remarks>
        /// <seealso cref="ToString(string)" />
        public override string ToString()
        {
            return ToString( null );
        }

        /// <summary>
        /// Returns the string form of this vector.
        /// </summary>
        /// <param name="formatString">
        /// The format string used to format the vector. The format string
        /// is the same used to format a <c>double</c>. That is, it must
        /// be recognized by <c>double.ToString()</c>.
        /// </param>
        public string ToString( string formatString )
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('[');
            for ( int i = 0; i < numElements_; i++ )
            {
                sb.Append(' ');
                // The block is read directly at the stride. formatString is passed to
                // double.ToString, so null gives the default format and the current culture
                // decides the decimal separator.
                sb.Append( block_[i * stride_].ToString(formatString) );
            }

            // A length above 1 means at least one element was written. An empty vector prints as
            // "[]", and others as "[ 1 2 3 ]" with a space before the closing bracket.
            if ( sb.Length > 1 ) sb.Append( ' ' );
            sb.Append(']');

            return sb.ToString();
        }

        /// <summary>
        /// Writes a vector to a text writer.
        /// </summary>
        /// <param name="writer">
        /// The text writer to write the vector to.
        /// </param>
        /// <remarks>
        /// Format of the written data is suitable for serialization, or
        /// ease of parsing by Matlab or other math packages.
        /// </remarks>
        public void Write( TextWriter writer )
        {
            Write( writer, null );
        }

        /// <summary>
        /// Writes a vector to a text writer.
        /// </summary>
        /// <param name="writer">
        /// The text writer to write the vector to.
        /// </param>
        /// <param name="formatString">
        /// The format string used to format the vector. The format string
        /// is the same used to format a <c>double</c>. That is, it must
        /// be recognized by <c>double.ToString()</c>.
        /// </param>
        /// <remarks>
        /// Format of the written data is suitable for serialization, or
        /// ease of parsing by Matlab or other math packages.
        /// </remarks>
        public void Write( TextWriter writer, string formatString )
        {
            writer.Write( '[' );
            for ( int i = 0; i < numElements_; i++ )
            {
                writer.Write( ' ' );
                writer.Write(block_[i * stride_].ToString(formatString));
            }

            // This uses the same layout as ToString: "[]" when empty, and otherwise a space after
            // the last value before ']'.
            if ( numElements_ > 0 ) writer.Write( ' ' );
            writer.Write( ']' );
        }
        #endregion

        #region DoubleVector Methods
        #region Not Inplace
        /// <summary>
        /// Sets a sub-vector (determined by <paramref name="slice" />
        /// ) of a <c>this</c> <c>DoubleVector</c> to a <c>double</c> value.
        /// </summary>
        /// <param name="slice">
        /// The slice specifying the part of <c>this</c> vector to set.
        /// </param>
        /// <param name="d">
        /// The <c>double</c> value to set the part of the vector to.
        /// </param>
        /// <returns>
        /// A vector with the specified sub-vector set to the specified
        /// <c>double</c> value.
        /// </returns>
        public DoubleVector Set( Slice slice, double d )
        {
            // The whole slice is validated first, so nothing is written when it is out of range.
            int start = slice.Begin(numElements_);
            int len = slice.Length(numElements_);
            int stop = start + slice.Stride * (slice.Length(numElements_) - 1);
            CheckSlice(start, len, slice.Stride);

            for ( int i = 0; i < slice.Length(numElements_); i++ )
            {
                // Each write goes through the indexer at a logical index that steps by
                // slice.Stride. Start 1, stride 2 and length 3 set elements 1, 3 and 5. The change
                // lands in this vector's block, so vectors sharing it see the new values.
                this[start] = d;
                start += slice.Stride;
            }

            return this;
        }
        #endregion

        #region Apply
        /// <summary>
        /// Returns a new vector with the elements of the
        /// <c>this</c> vector modified by a specified unary function.
        /// </summary>
        /// <param name="function">
        /// The function applied to each element of <c>this</c> vector.
        /// </param>
        /// <returns>
        /// A vector with the elements of the original vector modified by
        /// the specified unary function.
        /// </returns>
        public DoubleVector Apply( NMathFunctions.DoubleUnaryFunction function )
        {
            // The result is a new dense vector, and this vector is left unchanged. function runs
            // once per element, in index order.
            DoubleVector temp = new DoubleVector(numElements_);
            for (int i = 0; i < numElements_; ++i)
                temp[i] = function(this[i]);
            return temp;
        }

        /// <summary>
        /// Returns a new vector with the elements of the
        /// <c>this</c> vector modified by a specified binary function paired
        /// with a fixed value.
        /// </summary>
        /// <param name="function">
        /// The function applied to each element of <c>this</c> vector.
        /// </param>
        /// <param name="x">
        /// The fixed value paired with each element of <c>this</c> vector
        /// in the application of <paramref name="function" />. The 
        /// <i>left hand</i> argument of the binary function is the value in
        /// the <c>this</c> vector and <paramref name="x" /> is the 
        /// <i>right hand</i> argument.
        /// </param>
        /// <returns>
        /// A vector with the elements of the original vector modified by
        /// the specified binary function and the fixed value.
        /// </returns>
        public DoubleVector Apply( NMathFunctions.DoubleBinaryFunction function, double x )
        {
            // The result is a new dense vector; this vector's element is the left argument and x
            // the right.
            DoubleVector temp = new DoubleVector(numElements_);
            for ( int i = 0; i < numElements_; i++ )
                temp[i] = function( this[i], x );
            return temp;
        }

        /// <summary>
        /// Returns a new vector with the elements of the
        /// <c>this</c> vector modified by a specified binary function paired
        /// with an <c>int</c> value.
        /// </summary>
        /// <param name="function">
        /// The function applied to each element of <c>this</c> vector.
        /// </param>
        /// <param name="x">
        /// The fixed <c>int</c> value paired with each element of <c>this</c> 
        /// vector in the application of <paramref name="function" />. The 
        /// <i>left hand</i> argument of the binary function is the value in
        /// the <c>this</c> vector and <paramref name="x" /> is the 
        /// <i>right hand</i> argument.
        /// </param>
        /// <returns>
        /// A vector with the elements of the original vector modified by
        /// the specified binary function and the fixed value.
        /// </returns>
        public DoubleVector Apply( NMathFunctions.DoubleIntFunction function, int x )
        {
            // The result is a new dense vector; x is passed unchanged as the right argument on
            // every call.
            DoubleVector temp = new DoubleVector(numElements_);
            for ( int i = 0; i < numElements_; i++ )
                temp[i] = function( this[i], x );
            return temp;
        }

        /// <summary>
        /// Returns a new vector by applying a <c>double</c>-<c>double</c>
        /// binary function to a pair of vectors element by element.
        /// </summary>
        /// <param name="function">
        /// The binary function to be applied.
        /// </param>
        /// <param name="v">
        /// The right <i>right hand</i> argument of the binary function.
        /// </param>
        /// <returns>
        /// A vector with the elements formed by applying the specified binary
        /// function to the elements of <c>this</c> vector and the
        /// elements of <paramref name="v" />.
        /// <see cref="MismatchedSizeException" />
        /// <para>
        /// <c>this</c> is used as the <i>left hand</i> 
        /// argument of the binary function.
        /// </para>
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors are different lengths.
        /// </exception>
        public DoubleVector Apply( NMathFunctions.DoubleBinaryFunction function, DoubleVector v )
        {
            // Lengths are checked before anything is allocated or called, so a mismatch leaves
            // nothing half-built.
            if (numElements_ != v.numElements_)
                throw new MismatchedSizeException("Apply binary function", numElements_, v.numElements_);

            DoubleVector temp = new DoubleVector(numElements_);
            for ( int i = 0; i < numElements_; i++ )
                temp[i] = function( this[i], v[i] );
            return temp;
        }
        #endregion

        #region Transform Inplace
        /// <summary>
        /// Returns a <c>this</c> vector with its elements modified by a specified 
        /// nullary (no variables) function.
        /// </summary>
        /// <param name="function">
        /// The function used to modify the elements of <c>this</c> vector.
        /// </param>
        /// <returns>
        /// This vector modified by the specified nullary function.
        /// </returns>
        public DoubleVector Transform(NMathFunctions.DoubleFunction function)
        {
            // function is called once per element in index order, so a stateful generator fills
            // element 0 first.
            for (int i = 0; i < numElements_; ++i)
                this[i] = function();
            return this;
        }

        /// <summary>
        /// Returns a <c>this</c> vector with its elements modified by a specified 
        /// unary function.
        /// </summary>
        /// <param name="function">
        /// The function used to modify the elements of <c>this</c> vector.
        /// </param>
        /// <returns>
        /// This vector modified by the specified unary function.
        /// </returns>
        public DoubleVector Transform( NMathFunctions.DoubleUnaryFunction function )
        {
            // Writes go in place through the indexer, so vectors sharing this block see the new
            // values.
            for ( int i = 0; i < numElements_; ++i )
                this[i] = function(this[i]);
            return this;
        }

        /// <summary>
        /// Returns a <c>this</c> vector with its elements modified by a specified 
        /// binary function paired with an <c>int</c> value.
        /// </summary>
        /// <param name="function">
        /// The function used to modify the elements of <c>this</c> vector.
        /// </param>
        /// <param name="x">
        /// The fixed <c>int</c> value paired with each element of <c>this</c> 
        /// vector in the application of <paramref name="function" />. The 
        /// <i>left hand</i> argument of the binary function is the value in
        /// the <c>this</c> vector and <paramref name="x" /> is the 
        /// <i>right hand</i> argument.
        /// </param>
        /// <returns>
        /// A vector with the elements of the original vector modified by
        /// the specified binary function and the fixed value.
        /// </returns>
        public DoubleVector Transform( NMathFunctions.DoubleIntFunction function, int x )
        {
            for ( int i = 0; i < numElements_; ++i )
                this[i] = function(this[i], x);
            return this;
        }

        /// <summary>
        /// Returns a <c>this</c> vector with its elements modified by a specified 
        /// binary function paired with a fixed value.
        /// </summary>
        /// <param name="function">
        /// The function used to modify the elements of <c>this</c> vector.
        /// </param>
        /// <param name="x">
        /// The fixed value paired with each element of <c>this</c> 
        /// vector in the application of <paramref name="function" />. The 
        /// <i>left hand</i> argument of the binary function is the value in
        /// the <c>this</c> vector and <paramref name="x" /> is the 
        /// <i>right hand</i> argument.
        /// </param>
        /// <returns>
        /// A vector with the elements of the original vector modified by
        /// the specified binary function and the fixed value.
        /// </returns>
        public DoubleVector Transform( NMathFunctions.DoubleBinaryFunction function, double x )
        {
            for ( int i = 0; i < numElements_; ++i )
                this[i] = function(this[i], x);
            return this;
        }

        /// <summary>
        /// Returns a <c>this</c> vector with its elements modified by a specified 
        /// <c>double</c>-<c>double</c> binary function.
        /// </summary>
        /// <param name="function">
        /// The function used to modify the elements of <c>this</c> vector.
        /// </param>
        /// <param name="v">
        /// The right <i>right hand</i> argument of the binary function.
        /// </param>
        /// <returns>
        /// This vector modified formed by applying the specified binary
        /// function to the elements of <c>this</c> vector and the
        /// elements of <paramref name="v" />.
        /// <see cref="MismatchedSizeException" />
        /// <para>
        /// <c>this</c> is used as the <i>left hand</i> 
        /// argument of the binary function.
        /// </para>
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors are different lengths.
        /// </exception>
        public DoubleVector Transform( NMathFunctions.DoubleBinaryFunction function, DoubleVector v )
        {
            // The length check comes before the first write, so a mismatch leaves this vector
            // unchanged.
            if ( numElements_ != v.numElements_ )
                throw new MismatchedSizeException("Apply binary function", numElements_, v.numElements_);

            for ( int i = 0; i < numElements_; ++i )
            {
                // x is read before the write, and v[i] is evaluated as an argument before the
                // assignment, so v may be this vector itself.
                double x = this[i];
                this[i] = function( x, v[i] );
            }
            return this;
        }
        #endregion
        #endregion
        
        #region Equality
        /// <summary>
        /// Returns <c>true</c> if <c>this</c> vector equals a specified object.
        /// </summary>
        /// <param name="o">
        /// An object to compare with <c>this</c> for equality.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="o" /> is a vector of the same type as
        /// <c>this</c> vector, has the same length as <c>this</c> vector, and has
        /// elements equal to the corresponding elements of <c>this</c> vector;
        /// and <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// No unequal sizes exception. Test and throw up if you need to.
        /// </remarks>
        public override bool Equals(object o)
        {
            // The type must match exactly, so an instance of a derived type never equals a
            // DoubleVector, in either direction.
            if ( o == null || o.GetType() != this.GetType() ) return false;

            DoubleVector v = (DoubleVector) o;

            // Differing lengths give false before any element is read; no size exception is
            // thrown.
            if ( v.numElements_ != numElements_ ) return false;

            for ( int i = 0; i < numElements_; i++ )
            {
                // Elements are compared with ==, so a NaN element makes the vector unequal even to
                // itself (NaNEquals covers that case), and 0.0 equals -0.0. Stride and block are
                // not compared, so a strided view equals a dense vector with the same values.
                if ( this[i] != v[i] ) return false;
            }

            return true;
        }

        /// <summary>
        /// Returns <c>true</c> if <c>this</c> vector equals a specified object.
        /// </summary>
        /// <param name="o">
        /// An object to compare with <c>this</c> for equality.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="o" /> is a vector of the same type as
        /// <c>this</c> vector, has the same length as <c>this</c> vector, and has
        /// elements equal to the corresponding elements of <c>this</c> vector;
        /// and <c>false</c> otherwise.
        /// <para>
        /// NaN's are considered equal to others NaN's.
        /// </para>
        /// </returns>
        /// <remarks>
        /// No unequal sizes exception. Test and throw up if you need to.
        /// </remarks>
        public bool NaNEquals(object o)
        {
            // The same exact-type and length rules as Equals apply here.
            if (o == null || o.GetType() != this.GetType()) return false;

            DoubleVector v = (DoubleVector)o;

            if (v.numElements_ != numElements_) return false;

            for (int i = 0; i < numElements_; i++)
            {
                // Two NaNs at the same position count as equal. A NaN against a number still falls
                // through to the != test below and fails.
                if (double.IsNaN(this[i]) && double.IsNaN(v[i])) continue;

                if (this[i] != v[i]) return false;
            }

            return true;
        }
        #endregion

        #region Increment and Scale
        /// <summary>
        /// Increments the vector by a value.
        /// </summary>
        /// <param name="s">
        /// The value to increment all elements of the vector by.
        /// </param>
        /// <returns>
        /// A vector with all elements incremented by value <paramref name="s" />.
        /// </returns>
        public DoubleVector Increment(double s)
        {
            // Each element is updated through the indexer, so the stride is honoured and vectors
            // sharing the block see the change.
            for (int i = 0; i < Length; ++i)
                this[i] += s;
            return this;
        }

        /// <summary>
        /// Scales the vector by a value.
        /// </summary>
        /// <param name="s">
        /// The value the vector is scaled by.
        /// </param>
        /// <returns>
        /// <c>this</c> vector scaled by the value <paramref name="s" />.
        /// </returns>
        public DoubleVector Scale(double s)
        {
            // Scaling happens in place at this vector's stride, so vectors sharing the block see
            // the scaled values.
            DotNetBlas.Scale(numElements_, s, block_, stride_);
            return this;
        }
        #endregion
        #region Resize

        /// <summary>
        /// Resizes the vector.
        /// </summary>
        /// <param name="elements">
        /// The number of elements of the new vector.
        /// </param>
        /// <returns>
        /// A vector.
        /// </returns>
        public DoubleVector Resize(int elements)
        {
            // Shrinking only lowers the count. The block and stride are kept, so sharing with
            // other vectors continues, and the dropped elements stay in the block untouched.
            if (elements <= numElements_)
            {
                numElements_ = elements;
                return this;
            }

            // Growing always allocates a block of exactly elements entries and copies the current
            // elements, read at the old stride, into its front. For example, a stride-2 view of
            // length 3 resized to 5 gets a dense block of 5 holding its 3 values at positions 0 to
            // 2.
            DoubleDataBlock block = new DoubleDataBlock(elements);
            DotNetBlas.copy(numElements_, block_, stride_, block, 1);
            
            // The block and stride are replaced only after the copy, because the copy reads the
            // old block at the old stride. From here on the vector is dense with stride 1 and
            // detached from anything that held the old block.
            block_ = block;
            numElements_ = elements;
            stride_ = 1;

            return this;
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// Serializes <c>this</c> vector.
        /// </summary>
        /// <param name="si">
        /// The <c>SerializationInfo</c> to add the serial data to.
        /// </param>
        /// <param name="ctx">
        /// The <c>StreamingContext</c> associated with the serialization.
        /// </param>
        public void GetObjectData(SerializationInfo si, StreamingContext ctx)
        {
            // Only the logical elements are stored, densely and in index order, under the key
            // "Data". Stride, offset and spare block capacity are not stored, so a view serializes
            // as just its own values.
            double[] storedValues = new double[numElements_];
            for (int i = 0; i < numElements_; ++i)
                storedValues[i] = this[i];
            
            si.AddValue(DataName, storedValues, storedValues.GetType());
        }
        #endregion

        #region Constructor Helpers
        // Parse from a reader.
        private void InternalParse(TextReader reader)
        {
            // Styles 0 with false marks that no NumberStyles was given. The overloads that take
            // styles pass true.
            InternalParse(reader, 0, false);
        }

        // Parse from a reader with number format options.
        private void InternalParse(TextReader reader, NumberStyles styles)
        {
            InternalParse(reader, styles, true);
        }

        // Parse from a string.
        private void InternalParse(string s)
        {
            InternalParse(s, 0, false);
        }

        // Parse from a string with number format options.
        private void InternalParse(string s, NumberStyles styles)
        {
            InternalParse(s, styles, true);
        }
        #endregion

        #region To DataTable
        /// <summary>
        /// Writes the <c>DoubleVector</c> to a <c>System.Data.DataTable</c>.
        /// </summary>
        /// <returns>
        /// A <c>System.Data.DataTable</c> representing the vector.
        /// </returns>
        public DataTable ToDataTable()
        {
            return ToDataTable(new DataTable());
        }

        /// <summary>
        /// Writes the <c>DoubleVector</c> to a <c>System.Data.DataTable</c> with 
        /// the specified name.
        /// </summary>
        /// <param name="name">
        /// The name of the <see cref="DataTable" /> to be produced.
        /// </param>
        /// <returns>
        /// A <c>System.Data.DataTable</c> representing the vector.
        /// </returns>
        public DataTable ToDataTable(string name)
        {
            return ToDataTable(new DataTable(name));
        }

        private DataTable ToDataTable(DataTable table)
        {
            // The table gets one double column named "column1" and one row per element, in index
            // order. The values array can be reused because Rows.Add copies its contents into the
            // new row.
            table.Columns.Add("column1", typeof(double));
            object[] values = new object[1];
            for (int i = 0; i < numElements_; i++)
            {
                values[0] = this[i];
                table.Rows.Add(values);
            }
            return table;
        }
        #endregion

        #region Private Methods
        private void CheckSlice(int start, int len, int stride)
        {
            // stop is the last logical index the slice reaches. Start 1, length 3 and stride 2
            // give 1 + 2 * 2 = 5. An empty slice reaches none, so only its start is checked.
            int stop = start + stride*(len - 1);
            if (start >= numElements_ || (len > 0 && stop >= numElements_))
            {
                string msg = String.Format("Slice({0},{1},{2}) is out of bounds.", start, len, stride);
                throw new IndexOutOfRangeException(msg);
            }
        }
        #endregion
        #region Accessors
        /// <summary>
        /// Returns the elements of <c>this</c> vector as a <c>double</c>
        /// array.
        /// </summary>
        /// <returns>
        /// A <c>double</c> array containing the elements of <c>this</c> vector
        /// in index order.
        /// </returns>
        public double[] ToArray()
        {
            // This makes a dense copy in logical order with the stride dropped. An empty vector
            // gives a zero-length array.
            double[] temp = new double[numElements_];
            for (int i = 0; i < temp.Length; i++)
                temp[i] = this[i];

            return temp;
        }

        /// <summary>
        /// A view of <c>this</c> reversed vector with the elements in reverse order.
        /// </summary>
        /// <returns>
        /// A new <c>Vector<double></c> that is a reversed view of <c>this</c> vector.
        /// with the elements in reverse order.
        /// </returns>
        public DoubleVector Reverse()
        {
            // This returns a view, not a copy. It starts at the last element and steps back one,
            // so its stride is this vector's stride negated, and writes through it change this
            // vector.
            return this[new Range(Position.End, Position.Start, -1)];
        }
        #endregion
        //---------------------------------------------------------

        #region Static Methods
        //---------------------------------------------------------
        #region String Parse Methods

        /// <summary>
        /// Parses a comma or whitespace separated list of values to construct
        /// a vector.
        /// </summary>
        /// <param name="s">
        /// A comma or whitespace separated string of values.
        /// </param>
        /// <returns>
        /// A vector with the values specified in <paramref name="s" />.
        /// </returns>
        public static DoubleVector Parse(string s)
        {
            return new DoubleVector(s);
        }

        /// <summary>
        /// Parses a comma or whitespace separated list of values to construct
        /// a vector.
        /// </summary>
        /// <param name="s">
        /// A comma or whitespace separated string of values.
        /// </param>
        /// <param name="styles">
        /// A bitwise combination of enumeration values for <paramref name="s" />
        /// format. Typically is <c>NumberStyles.Any</c>.
        /// </param>
        /// <returns>
        /// A vector with the values specified in <paramref name="s" />.
        /// </returns>
        public static DoubleVector Parse(string s, NumberStyles styles)
        {
            return new DoubleVector(s, styles);
        }
        #endregion

        #region TextReader Parse Methods

        /// <summary>
        /// Constructs a vector from a text reader.
        /// </summary>
        /// <param name="reader">
        /// The reader from which the vector is initialized. Identical in format
        /// to the reader produced by <see cref="Write" />.
        /// </param>
        /// <returns>
        /// A vector containing the specified values from the text reader.
        /// </returns>
        public static DoubleVector Parse(TextReader reader)
        {
            return new DoubleVector(reader);
        }

        /// <summary>
        /// Constructs a vector from a text reader.
        /// </summary>
        /// <param name="reader">
        /// The reader from which the vector is initialized. Identical in format
        /// to the reader produced by <see cref="Write" />.
        /// </param>
        /// <param name="styles">
        /// A bitwise combination of enumeration values for the format of the
        /// data in <paramref name="reader" />. Typically is
        /// <c>NumberStyles.Any</c>.
        /// </param>
        /// <returns>
        /// A vector containing the specified values from the text reader.
        /// </returns>
        public static DoubleVector Parse(TextReader reader, NumberStyles styles)
        {
            return new DoubleVector(reader, styles);
        }
        #endregion

        #region Unary Methods
        /// <summary>
        /// The negation of a <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c> to negate.
        /// </param>
        /// <returns>
        /// A <c>Vector<double></c> containing the negation of
        /// <paramref name="v" />.
        /// </returns>
        public static DoubleVector Negate(DoubleVector v)
        {
            return -v;
        }

        /// <summary>
        /// Increments the <c>Vector<double></c> by one.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c> to increment all elements by one.
        /// </param>
        /// <returns>
        /// A <c>Vector<double></c> with all elements incremented by one.
        /// </returns>
        public static DoubleVector Increment(DoubleVector v)
        {
            // The postfix form on a reference type yields the same object that the ++ operator
            // mutated. The result is v itself, already incremented, and the caller's v has changed
            // too.
            return v++;
        }

        /// <summary>
        /// Decrements the <c>Vector<double></c> by one.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c> to decrement all elements by one.
        /// </param>
        /// <returns>
        /// A <c>Vector<double></c> with all elements decremented by one.
        /// </returns>
        public static DoubleVector Decrement(DoubleVector v)
        {
            // The result is v itself, already decremented in place, so the caller's vector has
            // changed as well.
            return v--;
        }
        #endregion

        #region Addition Methods
        /// <summary>
        /// Adds two vectors.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> to add.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> to add.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vectors
        /// <paramref name="v" /> and <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector Add(DoubleVector v, DoubleVector w)
        {
            return v + w;
        }

        /// <summary>
        /// Adds a <c>double</c> to a vector.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> to which the <c>double</c> will be added.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> to add to the vector.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Add(DoubleVector v, double s)
        {
            return v + s;
        }

        /// <summary>
        /// Adds a <c>double</c> to a vector.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c> to which the <c>Vector<double></c> will be added.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> to add to the <c>double</c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Add(double s, DoubleVector v)
        {
            return s + v;
        }

        /// <summary>
        /// Adds two vectors placing the results into a third vector.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> to add.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> to add.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        public static void Add(DoubleVector u, DoubleVector v, DoubleVector w)
        {
            // All three lengths are checked before the kernel runs, and the sum is written into w
            // at w's stride.
            if (u.numElements_ != v.numElements_ || u.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Adding two vectors and placing the result into a third", u.numElements_, v.numElements_, w.numElements_);

            DotNetBlas.Add(u.Length, u.block_, u.stride_, v.block_, v.stride_, w.block_, w.stride_);
        }

        /// <summary>
        /// Adds a <c>double</c> to a vector.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> to which the <c>double</c> will be added.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> to add to the vector.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Add(DoubleVector u, double s, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Adding a vector and a float and placing the result into a second vector", u.numElements_, v.numElements_);

            // Order matters here: v is filled with s first and u is then added into it, so v ends
            // as u + s. Because the fill runs first, v must not share elements with u, or u's
            // values are replaced before they are read.
            v.Set(Range.All, s);
            DotNetBlas.Add(u.Length, u.block_, u.stride_, v.block_, v.stride_);
        }

        /// <summary>
        /// Adds a <c>double</c> to a vector.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c> to which the <c>Vector<double></c> will be added.
        /// </param>
        /// <param name="u">
        /// A <c>Vector<double></c> to which the <c>double</c> will be added.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Add(double s, DoubleVector u, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Adding a vector and a float and placing the result into a second vector", u.numElements_, v.numElements_);

            // These are the same steps as Add(u, s, v). Addition commutes, so s + u needs no
            // separate path. v must not share elements with u, because the fill comes before the
            // add.
            v.Set(Range.All, s);
            DotNetBlas.Add(u.Length, u.block_, u.stride_, v.block_, v.stride_);
        }
        #endregion

        #region Subtraction Methods
        /// <summary>
        /// Subtracts one vector from another.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> from which another will be subtracted.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> to subtract.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the difference of the vectors
        /// <paramref name="v" /> and <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector Subtract(DoubleVector v, DoubleVector w)
        {
            return v - w;
        }

        /// <summary>
        /// Subtracts a <c>double</c> from a vector.
        /// </summary>
        /// <param name="v">
        /// <c>Vector<double></c> from which a <c>double</c> will be subtracted.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> to subtract from the vector.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the difference of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Subtract(DoubleVector v, double s)
        {
            return v - s;
        }

        /// <summary>
        /// Subtracts a <c>Vector<double></c> from a <c>double</c>.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c> to from which a vector will be subtracted.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> to subtract from the <c>double</c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the difference of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Subtract(double s, DoubleVector v)
        {
            return s - v;
        }

        /// <summary>
        /// Multiplies two vectors.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> by which to multiply.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> by which to multiply.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the componentwise product of the
        /// vectors <paramref name="v" /> and <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector Multiply(DoubleVector v, DoubleVector w)
        {
            return v*w;
        }

        /// <summary>
        /// Subtracts one vector from another placing the results into a vector.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> from which another will be subtracted.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> to subtract.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Subtract(DoubleVector u, DoubleVector v, DoubleVector w)
        {
            if (u.numElements_ != v.numElements_ || u.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Subtracting two vectors and placing the result into a third", u.numElements_, v.numElements_, w.numElements_);

            DotNetBlas.Subtract(u.Length, u.block_, u.stride_, v.block_, v.stride_, w.block_, w.stride_);
        }

        /// <summary>
        /// Subtracts a <c>double</c> from a vector.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> from which a <c>double</c> will be subtracted.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> to subtract from the vector.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Subtract(DoubleVector u, double s, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Subracting a float from a vector and placing the result into a second vector", u.numElements_, v.numElements_);

            // v is filled with -s and u is added into it, which gives u - s. For u = [5, 7] and s
            // = 2, v goes to [-2, -2] and then to [3, 5]. The fill runs first, so v must not share
            // elements with u.
            v.Set(Range.All, -s);
            DotNetBlas.Add(u.Length, u.block_, u.stride_, v.block_, v.stride_);
        }

        /// <summary>
        /// Subtracts a <c>Vector<double></c> from a <c>double</c>.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c> from which a <c>Vector<double></c> will be subtracted.
        /// </param>
        /// <param name="u">
        /// A <c>Vector<double></c> to subtract from the <c>double</c>.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Subtract(double s, DoubleVector u, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Subtracting a vector from a float and placing the result into a second vector", u.numElements_, v.numElements_);

            // s is spread into a temporary of u's length so the three-vector subtract can form s -
            // u[i] element by element. Only v receives the result.
            DoubleVector temp = new DoubleVector(u.numElements_, s);
            DotNetBlas.Subtract(temp.numElements_, temp.block_, temp.stride_, u.block_, u.stride_, v.block_, v.stride_);
        }
        #endregion

        #region Multiplication Methods
        /// <summary>
        /// Multiplies a <c>Vector<double></c> by a <c>double</c>.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> by which a <c>double</c> will be multiplied.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> by which to multiply the vector.
        /// </param>
        /// <returns>
        /// A new <c>DoubleVector</c> which is the product of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Multiply(DoubleVector v, double s)
        {
            return v*s;
        }

        /// <summary>
        /// Multiplies a <c>double</c> by a <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c> by which a <c>double</c> will be multiplied.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> by which to multiply the vector.
        /// </param>
        /// <returns>
        /// A new <c>DoubleVector</c> which is the product of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector Multiply(double s, DoubleVector v)
        {
            return s*v;
        }

        /// <summary>
        /// Multiplies two vectors placing the results into a third vector.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> by which to multiply.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> by which to multiply.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Multiply(DoubleVector u, DoubleVector v, DoubleVector w)
        {
            if (u.numElements_ != v.numElements_ || u.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Multiplying two vectors and placing the result into a third", u.numElements_, v.numElements_, w.numElements_);

            // All three lengths are checked first, and the element-wise product goes into w at w's
            // stride.
            DotNetBlas.Multiply(u.Length, u.block_, u.stride_, v.block_, v.stride_, w.block_, w.stride_);
        }

        /// <summary>
        /// Multiplies a <c>Vector<double></c> by a <c>double</c>.
        /// </summary>
        /// <param name="u">
        /// A <c>Vector<double></c> by which a <c>double</c> will be multiplied.
        /// </param>
        /// <param name="s">
        /// A <c>double</c> by which to multiply the vector.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Multiply(DoubleVector u, double s, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Multiplying a vector and a double and placing the result into a second vector", u.numElements_, v.numElements_);

            // s times each element of u is written into v at v's stride, and u is only read.
            DotNetBlas.Multiply(u.numElements_, s, u.block_, u.stride_, v.block_, v.stride_);
        }

        /// <summary>
        /// Multiplies a <c>Vector<double></c> by a <c>double</c>.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c> by which a <c>Vector<double></c> will be multiplied.
        /// </param>
        /// <param name="u">
        /// A <c>Vector<double></c> by which to multiply the vector.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c> into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Multiply(double s, DoubleVector u, DoubleVector v)
        {
            // Multiplication by a scalar commutes, so only the argument order changes.
            Multiply(u, s, v);
        }
        #endregion

        #region Division Methods
        /// <summary>
        /// Divides one vector by another, that is,
        /// divides each element of one vector by the
        /// corresponding element of another.
        /// </summary>
        /// <param name="v">
        /// The numerator vector.
        /// </param>
        /// <param name="w">
        /// The denominator vector.
        /// </param>
        /// <returns>
        /// The quotient of the two vectors.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector Divide(DoubleVector v, DoubleVector w)
        {
            return v/w;
        }

        /// <summary>
        /// Divides a vector by a <c>double</c>, that is, 
        /// divides each element of the vector a <c>double</c>.
        /// </summary>
        /// <param name="v">
        /// The numerator vector.
        /// </param>
        /// <param name="s">
        /// The denominator <c>double</c>.
        /// </param>
        /// <returns>
        /// The quotient of the vector and the <c>double</c>.
        /// </returns>
        public static DoubleVector Divide(DoubleVector v, double s)
        {
            return v/s;
        }

        /// <summary>
        /// Divides a <c>double</c> by a vector, that divides a <c>double</c> by
        /// each element of a vector.
        /// </summary>
        /// <param name="s">
        /// The numerator <c>double</c>.
        /// </param>
        /// <param name="v">
        /// The denominator vector.
        /// </param>
        /// <returns>
        /// The quotient of the <c>double</c> and the vector.
        /// </returns>
        public static DoubleVector Divide(double s, DoubleVector v)
        {
            return s/v;
        }

        /// <summary>
        /// Divides one vector by another, that is,
        /// divides each element of one vector by the
        /// corresponding element of another, placing the results into
        /// a third vector.
        /// </summary>
        /// <param name="u">
        /// The numerator vector.
        /// </param>
        /// <param name="v">
        /// The denominator vector.
        /// </param>
        /// <param name="w">
        /// The vector into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Divide(DoubleVector u, DoubleVector v, DoubleVector w)
        {
            if (u.numElements_ != v.numElements_ || u.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Dividing a vector by another vector and placing the result into a third", u.numElements_, v.numElements_, w.numElements_);

            // All three lengths are checked first, and u[i] / v[i] goes into w. A zero in v gives
            // an infinity, or NaN for 0 / 0.
            DotNetBlas.Divide(u.Length, u.block_, u.stride_, v.block_, v.stride_, w.block_, w.stride_);
        }

        /// <summary>
        /// Divides a vector by a <c>double</c>, that is, 
        /// divides each element of the vector a <c>double</c>.
        /// </summary>
        /// <param name="u">
        /// The vector numerator.
        /// </param>
        /// <param name="s">
        /// The denominator <c>double</c>.
        /// </param>
        /// <param name="v">
        /// The vector into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Divide(DoubleVector u, double s, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Dividing a vector by a scalar and placing the result into a second vector", u.numElements_, v.numElements_);

            // This multiplies by the reciprocal, so each result can differ from u[i] / s in the
            // last bit. With s = 0 the reciprocal is infinite: nonzero elements become infinities
            // and zero elements become NaN.
            DotNetBlas.Multiply(u.numElements_, 1.0/s, u.block_, u.stride_, v.block_, v.stride_);
        }

        /// <summary>
        /// Divides a <c>double</c> by a vector, that divides a <c>double</c> by
        /// each element of a vector.
        /// </summary>
        /// <param name="s">
        /// The numerator <c>double</c>.
        /// </param>
        /// <param name="u">
        /// The vector denominator.
        /// </param>
        /// <param name="v">
        /// The vector into which the results are placed.
        /// </param>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static void Divide(double s, DoubleVector u, DoubleVector v)
        {
            if (u.numElements_ != v.numElements_)
                throw new MismatchedSizeException("Dividing a scalar by a vector and placing the result into a second vector", u.numElements_, v.numElements_);

            DoubleVector temp = new DoubleVector(u.numElements_, s);
            // Zero elements of u give infinities, or NaN where s is also zero.
            DotNetBlas.Divide(u.numElements_, temp.block_, temp.stride_, u.block_, u.stride_, v.block_, v.stride_);
        }
        #endregion

        #region Implicit Conversion Operators
        /// <summary>
        /// Converts a <c>FloatVector</c> to a <c>DoubleVector</c>.
        /// </summary>
        /// <param name="v">
        /// The <c>FloatVector</c> to convert.
        /// </param>
        /// <returns>
        /// A vector.
        /// </returns>
        public static implicit operator DoubleVector(FloatVector v)
        {
            // Each float widens to double exactly, which lets the conversion be implicit.
            DoubleVector temp = new DoubleVector(v.Length);
            for (int i = 0; i < temp.Length; i++)
                temp[i] = v[i];
            return temp;
        }
        #endregion
        #endregion

        #region Operators
        #region Relational Operators

        /// <summary>
        /// Returns <c>true</c> if two vectors are equal.
        /// </summary>
        /// <param name="v">
        /// The left hand side of the equality.
        /// </param>
        /// <param name="w">
        /// The right hand side of the equality.
        /// </param>
        /// <returns>
        /// <c>true</c> if the vectors are equal; <c>false</c> otherwise.
        /// </returns>
        public static bool operator ==(DoubleVector v, DoubleVector w)
        {
            // Both operands are cast to object so this operator does not call itself. Two nulls
            // are equal, and a null against a vector is unequal in either order, since Equals
            // returns false for null.
            return (object)w == null ? (object)v == null : w.Equals(v);
        }

        /// <summary>
        /// Returns <c>true</c> if two vectors are not equal.
        /// </summary>
        /// <param name="v">
        /// The left hand side of the inequality.
        /// </param>
        /// <param name="w">
        /// The right hand side of the inequality.
        /// </param>
        /// <returns>
        /// <c>true</c> if the vectors are <strong>not</strong> equal; <c>false</c>
        /// otherwise.
        /// </returns>
        public static bool operator !=(DoubleVector v, DoubleVector w)
        {
            return !(v == w);
        }
        #endregion

        #region Unary Operators

        /// <summary>
        /// Applies the unary plus operator to a <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The <c>Vector<double></c>.
        /// </returns>
        public static DoubleVector operator +(DoubleVector v)
        {
            // This returns the same instance, not a copy, so writes through the result change v.
            return v;
        }

        /// <summary>
        /// Applies the unary minus, that is, negation, operator to a
        /// <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The negation of the <c>Vector<double></c>.
        /// </returns>
        public static DoubleVector operator -(DoubleVector v)
        {
            DoubleVector u = new DoubleVector(v.numElements_);
            // The result is a new dense vector, and v is only read.
            new DotNetBlas().Negate(v.numElements_, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Applies the unary increment operator to a <c>Vector<double></c> (adds
        /// one to the vector).
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The <c>Vector<double></c> with a one added to its values.
        /// </returns>
        public static DoubleVector operator ++(DoubleVector v)
        {
            // This works in place on v's block at v's stride and returns v itself. Any vector
            // holding the same block sees every element change by one.
            DotNetBlas.Increment(v.numElements_, v.block_, v.stride_);
            return v;
        }

        /// <summary>
        /// Applies the unary decrement operator to a <c>Vector<double></c>
        /// (subtract one from the vector).
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The <c>Vector<double></c> with one subtracted from its values.
        /// </returns>
        public static DoubleVector operator --(DoubleVector v)
        {
            // This works in place like ++ and returns the same instance, not a new vector.
            DotNetBlas.Decrement(v.numElements_, v.block_, v.stride_);
            return v;
        }
        #endregion

        #region Binary Vector and Vector and Vector and double Operators

        #region Addition Operators

        /// <summary>
        /// Adds two <c>Vector<double>s</c>.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vectors
        /// <paramref name="v" /> and <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector operator +(DoubleVector v, DoubleVector w)
        {
            // The length check comes before allocation, so a mismatch throws without creating a
            // result.
            if (v.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Adding two vectors", v.numElements_, w.numElements_);

            DoubleVector u = new DoubleVector(v.numElements_);
            // The result is dense with stride 1 regardless of the operands' strides.
            DotNetBlas.Add(v.numElements_, v.block_, v.stride_, w.block_, w.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Adds a <c>double</c> to a <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <param name="s">
        /// The <c>double</c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator +(DoubleVector v, double s)
        {
            DoubleVector u = new DoubleVector(v.numElements_, s);
            // u is created from s and v is added into it, so u[i] = v[i] + s. v is only read, and
            // u is dense with stride 1 whatever v's stride is.
            DotNetBlas.Add(v.numElements_, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Adds a <c>Vector<double></c> to a <c>double</c>.
        /// </summary>
        /// <param name="s">
        /// The <c>double</c>.
        /// </param>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the sum of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator +(double s, DoubleVector v)
        {
            DoubleVector u = new DoubleVector(v.numElements_, s);
            // This takes the same path as v + s, since addition commutes.
            DotNetBlas.Add(v.numElements_, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }
        #endregion

        #region Subtraction Operators

        /// <summary>
        /// Subtracts a <c>Vector<double></c> from another <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <param name="w">
        /// The <c>Vector<double></c> to subtract.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the subtraction the vector
        /// <paramref name="w" /> from the vector <paramref name="v" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector operator -(DoubleVector v, DoubleVector w)
        {
            if (v.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Subtracting two vectors", v.numElements_, w.numElements_);

            DoubleVector u = new DoubleVector(v.numElements_);
            DotNetBlas.Subtract(v.numElements_, v.block_, v.stride_, w.block_, w.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Subtracts a <c>double</c> from a <c>Vector<double></c>.
        /// </summary>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <param name="s">
        /// The <c>double</c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is formed by subtracting the
        /// <c>double</c> <paramref name="s" /> from the vector <paramref name="v" />.
        /// </returns>
        public static DoubleVector operator -(DoubleVector v, double s)
        {
            DoubleVector u = new DoubleVector(v.numElements_, -s);
            // Subtraction is done by adding v into a vector created from -s. For v = [5, 7] and s
            // = 2 the result is [3, 5].
            DotNetBlas.Add(v.numElements_, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Subtracts a <c>Vector<double></c> from a <c>double</c>.
        /// </summary>
        /// <param name="s">
        /// The <c>double</c>.
        /// </param>
        /// <param name="v">
        /// The <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is formed by subtracting the
        /// vector <paramref name="v" /> from the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator -(double s, DoubleVector v)
        {
            DoubleVector u = new DoubleVector(v.numElements_, s);
            // u, created from s, is passed first and is the vector returned, so it ends up holding
            // s minus each element of v. v itself is only read.
            DotNetBlas.Subtract(v.numElements_, u.block_, u.stride_, v.block_, v.stride_);
            return u;
        }
        #endregion

        #region Multiplication Operators

        /// <summary>
        /// Multiplies two <c>Vector<double>s</c>.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <param name="w">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// A <c>Vector<double></c> which is the product of the vectors
        /// <paramref name="v" /> and <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector operator *(DoubleVector v, DoubleVector w)
        {
            if (v.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Multiplying two vectors", v.numElements_, w.numElements_);

            DoubleVector u = new DoubleVector(v.numElements_);
            DotNetBlas.Multiply(v.numElements_, v.block_, v.stride_, w.block_, w.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Multiplies a <c>Vector<double></c> by a <c>double</c>.
        /// </summary>
        /// <param name="v">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <param name="s">
        /// A <c>double</c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the product of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator *(DoubleVector v, double s)
        {
            DoubleVector u = new DoubleVector(v.numElements_);
            // The result is a new dense vector holding s times each element of v.
            DotNetBlas.Multiply(v.numElements_, s, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Multiplies a <c>double</c> by a <c>Vector<double></c>.
        /// </summary>
        /// <param name="s">
        /// A <c>double</c>.
        /// </param>
        /// <param name="v">
        /// A <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// A new <c>Vector<double></c> which is the product of the vector
        /// <paramref name="v" /> and the <c>double</c> <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator *(double s, DoubleVector v)
        {
            DoubleVector u = new DoubleVector(v.numElements_);
            DotNetBlas.Multiply(v.numElements_, s, v.block_, v.stride_, u.block_, u.stride_);
            return u;
        }
        #endregion

        #region Division Operators

        /// <summary>
        /// Divides one <c>Vector<double></c> by another, that is, 
        /// divides each element of one vector by the corresponding
        /// element of another.
        /// </summary>
        /// <param name="v">
        /// The numerator <c>Vector<double></c>.
        /// </param>
        /// <param name="w">
        /// The denominator <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The quotient of the vectors <paramref name="v" />  
        /// <paramref name="w" />.
        /// </returns>
        /// <exception cref="MismatchedSizeException">
        /// If the vectors do not have the same length.
        /// </exception>
        public static DoubleVector operator /(DoubleVector v, DoubleVector w)
        {
            if (v.numElements_ != w.numElements_)
                throw new MismatchedSizeException("Dividing two vectors", v.numElements_, w.numElements_);

            DoubleVector u = new DoubleVector(v.numElements_);
            DotNetBlas.Divide(v.Length, v.block_, v.stride_, w.block_, w.stride_, u.block_, u.stride_);
            return u;
        }

        /// <summary>
        /// Divides a <c>Vector<double></c> by a <c>double</c>, that is, 
        /// divides each element of a vector by the <c>double</c>.
        /// </summary>
        /// <param name="v">
        /// The numerator <c>Vector<double></c>.
        /// </param>
        /// <param name="s">
        /// The denominator <c>double</c>.
        /// </param>
        /// <returns>
        /// The quotient of the vectors <paramref name="v" /> and
        /// <paramref name="s" />.
        /// </returns>
        public static DoubleVector operator /(DoubleVector v, double s)
        {
            // Division goes through the reciprocal, with the same last-bit difference and the same
            // s = 0 results as Divide(u, s, v).
            return (1.0 / s) * v;
        }

        /// <summary>
        /// Divides a <c>double</c> by a <c>Vector<double></c>, that is, divides the
        /// <c>double</c> by each element of the vector.
        /// </summary>
        /// <param name="s">
        /// The numerator <c>double</c>.
        /// </param>
        /// <param name="v">
        /// The denominator <c>Vector<double></c>.
        /// </param>
        /// <returns>
        /// The quotient of the vectors <paramref name="s" /> and
        /// <paramref name="v" />.
        /// </returns>
        public static DoubleVector operator /(double s, DoubleVector v)
        {
            DoubleVector u = new DoubleVector(v.numElements_, s);
            // u, created from s, is passed first and is returned, so each element becomes s /
            // v[i]. A zero in v gives an infinity, or NaN where s is also zero.
            DotNetBlas.Divide(v.numElements_, u.block_, u.stride_, v.block_, v.stride_);
            return u;
        }
        #endregion
        #endregion
        #endregion
    }
}
