using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// One LO calibration per internal source.
    /// </summary>
    public interface ILoCalCollection
    {
        ILoCal this[MTEnum.IntSrcEnum key] { get; }
        IEnumerator<ILoCal> GetEnumerator(); // does not need property name (LoCalEnumerator)
        int Count { get; }
    }
}
