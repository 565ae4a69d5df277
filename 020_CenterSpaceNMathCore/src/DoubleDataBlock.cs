using System;

namespace CenterSpace.NMath.Core
{
   /// <summary>
   /// A block of double-precision numbers.
   /// </summary>
   /// <remarks>
   /// <para>
   /// The methods of this class do no array bounds checking.
   /// </para>
   /// </remarks>
   public struct DoubleDataBlock{
      
      // Fields
      private double[] data_;
      /// <summary>
      /// Start index into data_. It is never checked against the array length.
      /// </summary>
      private Int32    offset_;

      // Constructor
      /// <summary>
      /// Initializes a new instance of the <see cref="DoubleDataBlock"/> 
      /// structure with the specified length.
      /// </summary>
      /// <param name="length">The number of doubles in the data block.</param>
      public DoubleDataBlock(Int32 length){
         data_ = new double[length];
         offset_ = 0;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="DoubleDataBlock"/> 
      /// structure by wrapping an existing array
      /// </summary>
      /// <param name="data">An array of double-precision numbers.</param>
      /// <param name="offset">Offset into <paramref name="data"/> for wrapping.
      /// </param>
      public DoubleDataBlock(double[] data, Int32 offset){
         // The array is stored by reference, so the caller keeps aliasing access to it. A null
         // array gives Length 0.
         data_ = data;
         offset_ = offset; 
      }

      /// <summary>
      /// Shares the parent's array, with its offset moved on by offsetIncrement. For example,
      /// offset 2 plus 3 gives 5. Writes through either block are visible in both.
      /// </summary>
      public DoubleDataBlock(DoubleDataBlock block, Int32 offsetIncrement){
         data_ = block.data_;
         offset_ = block.offset_ + offsetIncrement;
      }

      // Properties

      /// <summary>
      /// Gets the double-precision numbers associated with this 
      /// <see cref="DoubleDataBlock"/>.
      /// </summary>
      /// <value>An array of <see cref="Double"/>.</value>
      public double[] Data{
         get {return data_;}
      }

      /// <summary>
      /// Gets the number of doubles in this <see cref="DoubleDataBlock"/>.
      /// </summary>
      /// <value>An integer.</value>
      public Int32 Length{
         // Elements from the offset to the end. For example, a length-10 array at offset 4 gives
         // 6. The result is negative if the offset is past the end.
         get{
            if(data_ == null)
               return 0;
            else
               return data_.Length - offset_;
         }
      }

      /// <summary>
      /// Gets the data offset of this <see cref="DoubleDataBlock"/>.
      /// </summary>
      /// <value>An integer.</value>
      public Int32 Offset{
         get {return offset_;}
      }

      // Indexer

      /// <summary>
      /// Gets or sets the element at an offset in this 
      /// <see cref="DoubleDataBlock"/>.
      /// </summary>
      /// <param name="pos">Zero-based offset.</param>
      /// <returns>The element a offset <paramref name="pos"/>.</returns>
      public double this[Int32 pos]{
         // The index is shifted by the offset, so this[0] is data_[offset_]. Only the runtime's
         // array check applies.
         get {return data_[offset_ + pos];}
         set {data_[offset_ + pos] = value; }
      }    
   }
}
