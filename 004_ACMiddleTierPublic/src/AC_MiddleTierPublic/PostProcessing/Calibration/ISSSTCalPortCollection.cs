/*
 * Holds SSST calibration ports behind an untyped object key, so callers can read or replace a
 * port, enumerate them and count them.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTCalPortCollection
    {
        ISSSTCalPort this[object key] { get; set; }

        IEnumerator<ISSSTCalPort> GetEnumerator();

        int Count { get; }
    }
}
