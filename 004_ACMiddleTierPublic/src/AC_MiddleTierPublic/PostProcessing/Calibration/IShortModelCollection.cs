/*
 * Holds short models behind an object key, with get, set and enumeration but no count.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IShortModelCollection
    {
        IShortModel this[object key] { get; set; }
        IEnumerator<IShortModel> GetEnumerator();
    }
}
