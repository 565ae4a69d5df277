using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A trace's memory buffers: the raw memory data and the memory data along the trace's post
    /// processing (in/out). Built for a memory slot, they are that slot's own lists, so what the
    /// trace processes is what the slot holds. The several names callers use for one buffer give
    /// the same list.
    /// </summary>
    [Serializable]
    internal class TraceMemoryBuff
    {
        private List<FloatComplex> raw;
        private List<FloatComplex> inOut;

        public TraceMemoryBuff(int numPoints)
        {
            raw = new List<FloatComplex>(new FloatComplex[numPoints]);
            inOut = new List<FloatComplex>(new FloatComplex[numPoints]);
        }

        public TraceMemoryBuff(Trace trace, MTEnum.MemoryTraceEnum memTraceLocation)
            : this(trace.NumPoints)
        {
            ITraceMemory slot;
            if (trace.MemoryConfiguration != null
                && trace.MemoryConfiguration.MemorySetup.TryGetValue(memTraceLocation, out slot)
                && slot.Memory != null)
            {
                if (slot.Memory.MemoryRawBuf == null)
                    slot.Memory.MemoryRawBuf = raw;
                if (slot.Memory.MemoryInOutBuff == null)
                    slot.Memory.MemoryInOutBuff = inOut;
                raw = slot.Memory.MemoryRawBuf;
                inOut = slot.Memory.MemoryInOutBuff;
            }
        }

        public List<FloatComplex> this[MTEnum.TraceMemoryBuffEnum key]
        {
            get { return IsRaw(key) ? raw : inOut; }
            set
            {
                if (IsRaw(key))
                    raw = value;
                else
                    inOut = value;
            }
        }

        /// <summary>
        /// The buffers by name, as the indexer gives them.
        /// </summary>
        public TraceMemoryBuff DataBuffs
        {
            get { return this; }
        }

        /// <summary>
        /// Both buffers take the point count; added points are zero.
        /// </summary>
        public void SetNumPoint(int numPoints)
        {
            Resize(raw, numPoints);
            Resize(inOut, numPoints);
        }

        private static void Resize(List<FloatComplex> list, int numPoints)
        {
            lock (list)
            {
                if (list.Count > numPoints)
                    list.RemoveRange(numPoints, list.Count - numPoints);
                else
                    while (list.Count < numPoints)
                        list.Add(new FloatComplex());
            }
        }

        private static bool IsRaw(MTEnum.TraceMemoryBuffEnum key)
        {
            switch (key)
            {
                case MTEnum.TraceMemoryBuffEnum.RawData:
                case MTEnum.TraceMemoryBuffEnum.MemoryRaw:
                case MTEnum.TraceMemoryBuffEnum.Raw:
                case MTEnum.TraceMemoryBuffEnum.MemoryRawBuff:
                case MTEnum.TraceMemoryBuffEnum.TRACE_INTERNAL0:
                    return true;
                default:
                    // DataBeforeFormatted, InOut, MemoryInOut: the processed memory data
                    return false;
            }
        }
    }
}
