using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Keeps the trace's processed data as it stands just before the trace math: the block
    /// copies the working data of the points just processed into the trace's DataBeforeMemMath
    /// buffer, which the memory math and "data to memory" read. After "data to memory" (the trace's
    /// memory trace to regenerate, its raw memory not just recalled) the same points become the
    /// active memory's data.
    /// </summary>
    [Serializable]
    internal class GetDataBeforeMemMath : PostProcessingControlBase
    {
        [NonSerialized]
        private Trace parentTrace;

        public GetDataBeforeMemMath(Trace trace)
        {
            this.parentTrace = trace;
            this.ActionClass = trace.ActionClass;
        }

        public override void PerformProcessing()
        {
            List<FloatComplex> data = parentTrace.TraceBuffers[MTEnum.TraceDataBuffEnum.InOutData];
            List<FloatComplex> beforeMath = parentTrace.TraceBuffers[MTEnum.TraceDataBuffEnum.DataBeforeMemMath];
            int start = Math.Max(0, StartProcessIndex);
            int stop = Math.Min(StopProcessIndex, Math.Min(data.Count, beforeMath.Count) - 1);
            for (int i = start; i <= stop; i++)
            {
                beforeMath[i] = data[i];
            }
            if (parentTrace.RegenerateMemoryTrace && !parentTrace.DoNotOverrideRawMemory)
            {
                List<FloatComplex> memory = parentTrace.MemoryInOutBuf;
                List<FloatComplex> raw = parentTrace.MemoryRawBuf;
                lock (memory)
                {
                    for (int i = start; i <= Math.Min(stop, Math.Min(memory.Count, raw.Count) - 1); i++)
                    {
                        memory[i] = raw[i] = data[i];
                    }
                }
            }
            parentTrace.DoNotOverrideRawMemory = false;
        }
    }
}
