using System;

namespace AC_MiddleTierPublic
{
  /// <summary>
  /// Groups the raw, processed and corrected ratio data, sized together by NumPoints.
  /// </summary>
  public interface IAxOverOneCollection
    {
        /// <summary>
        /// If any of the collections contain nSet[x] != NumPoints
        /// a debug assert will occur and the value will not
        /// change.  This is bad, since it will probably make
        /// the overall application choke, so we should be
        /// sure that no one tries to do this.  This is "set"
        /// so that we can size the storage of the classes appropriately.
        /// </summary>
        Int32 NumPoints { get; set; }

        /// <summary>
        /// Number of ratio data collections held, not the number of points.
        /// </summary>
        Int32 Count { get; }

        // This will return the raw data wrapper collection.
        // The object will not be instantiated until it is accessed.
        IRatioData AxOver1Raw { get; }

        // This will return the post processed data wrapper collection.
        IRatioData AxOver1Processed { get; } 

        // This will return the calibration loaded data wrapper collection.
        IRatioData AxOver1Corrected { get; }

        /// <summary>
        /// Indexer over the same three collections, selected by type.
        /// </summary>
        IRatioData this[MTEnum.AxOverOneType key] { get; }
    }
}
