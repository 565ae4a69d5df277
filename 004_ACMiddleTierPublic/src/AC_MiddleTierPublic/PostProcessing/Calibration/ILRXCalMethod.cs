/*
 * A pair of band 1 and band 2 calibration methods, held in a read-only collection keyed by CalNum.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXCalMethod
    {
        MTEnum.CalMethod Bnd1CalMethod { get; }
        MTEnum.CalMethod Bnd2CalMethod { get; }
    }

    public interface ILRXCalMethodCollection
    {
        ILRXCalMethod this[MTEnum.CalNum key] { get; }

        System.Collections.Generic.IEnumerator<ILRXCalMethod> GetEnumerator();

        int Count { get; }
    }
}
