using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Search settings per marker.
    /// </summary>
    public interface IMarkerSearchCollection
    {
        IMarkerSearch this[MTEnum.MarkerEnum key] { get; }
        IEnumerator<IMarkerSearch> GetEnumerator(); // does not need property name (markerSearchIteraotr)
    }
}
