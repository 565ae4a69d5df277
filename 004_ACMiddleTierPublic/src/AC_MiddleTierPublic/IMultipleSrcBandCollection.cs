using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Bands by band number.
    /// </summary>
    public interface IMultipleSrcBandCollection
    {
        IMultipleSrcBand this[int key] { get; set; }
        IEnumerator<IMultipleSrcBand> GetEnumerator(); // does not need property name (bandIterator)
    }
}
