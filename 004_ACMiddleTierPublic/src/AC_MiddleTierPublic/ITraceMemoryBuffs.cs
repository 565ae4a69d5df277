using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Memory buffers per trace, keyed separately from the data buffers.
    /// </summary>
    public interface ITraceMemoryBuffs
    {
        /// <summary>
        /// Count is the number of memory buffers, not points.
        /// </summary>
        int Count { get; } // # of buffs

        // Memory Buffs. Reference those buffs based on their own type being
        // returned by their respective Trace.
        List<FloatComplex> this[MTEnum.TraceMemoryBuffEnum key] { get; }
    }
}
