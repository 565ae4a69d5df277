using System.Collections.Generic;

using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Data buffers per trace, each a list of single-precision complex points from NMath.
    /// </summary>
    public interface ITraceDataBuffs
    {
        /// <summary>
        /// Count is the number of buffers, not the number of points in any buffer.
        /// </summary>
        int Count { get; } // # of buffs

        // Data buffs. Reference those buffs based on their own type being
        // returned by their respective Trace.
        List<FloatComplex> this[MTEnum.TraceDataBuffEnum key] { get; }
    }

}
