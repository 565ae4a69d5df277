/*
 * Indexes IMemory slots by memory trace number and enumerates them.
 */
namespace AC_MiddleTierPublic
{
    using System.Collections.Generic;

    public interface IMemoryCollection
    {
        IMemory this[MTEnum.MemoryTraceEnum key] { get; }
        IEnumerator<IMemory> GetEnumerator();
    }
}
