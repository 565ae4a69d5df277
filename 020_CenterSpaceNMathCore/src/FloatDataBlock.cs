using System;


namespace CenterSpace.NMath.Core
{
	/// <summary>
	/// A block of single-precision numbers.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The methods of this class do no array bounds checking.
	/// </para>
	/// </remarks>
	public struct FloatDataBlock{
		
		// Fields
		private float[]  data_;
		/// <summary>
		/// Starting index into data_, with no check against the array's length.
		/// </summary>
		private int offset_;

		// Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="FloatDataBlock"/> 
      /// structure with the specified length.
		/// </summary>
		/// <param name="length">The number of floats in the data block.</param>
		public FloatDataBlock(int length){
			data_ = new float[length];
			offset_ = 0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FloatDataBlock"/> 
      /// structure by wrapping an existing array
		/// </summary>
		/// <param name="data">An array of single-precision numbers.</param>
		/// <param name="offset">Offset into <paramref name="data"/> for wrapping.
		/// </param>
		public FloatDataBlock(float[] data, int offset){
			// The array is wrapped without copying, so callers' writes to it show through the
			// block.
			data_ = data;
			offset_ = offset; 
		}

		/// <summary>
		/// Shares the parent's array, with the offset advanced by offsetIncrement. For example,
		/// offset 1 plus 4 gives 5.
		/// </summary>
		public FloatDataBlock(FloatDataBlock block, int offsetIncrement){
			data_ = block.data_;
			offset_ = block.offset_ + offsetIncrement;
		}

		// Properties

		/// <summary>
		/// Gets the single-precision numbers associated with this 
		/// <see cref="FloatDataBlock"/>.
		/// </summary>
		/// <value>An array of <see cref="Single"/>.</value>
		public float[] Data{
			get {return data_;}
		}

		/// <summary>
		/// Gets the number of floats in this <see cref="FloatDataBlock"/>.
		/// </summary>
		/// <value>An integer.</value>
		public int Length{
			// Elements from the offset to the end. A null array gives 0, and an offset past the
			// end gives a negative value.
			get{
				if(data_ == null)
					return 0;
				else
					return data_.Length - offset_;
			}
		}

		/// <summary>
		/// Gets the data offset of this <see cref="FloatDataBlock"/>.
		/// </summary>
		/// <value>An integer.</value>
		public int Offset{
			get {return offset_;}
		}

		// Indexer

		/// <summary>
		/// Gets or sets the element at an offset in this 
		/// <see cref="FloatDataBlock"/>.
		/// </summary>
		/// <param name="pos">Zero-based offset.</param>
		/// <returns>The element a offset <paramref name="pos"/>.</returns>
		public float this[int pos]{
			// this[0] is data_[offset_]; the block adds no bounds check of its own.
			get {return data_[offset_ + pos];}
			set {data_[offset_ + pos] = value; }
		}		
	}
}
