/*
 * One memory trace. It holds a display flag whose change event also names the memory slot, the
 * stored data and memory objects, graph type settings for the trace memory and for formatted
 * recall, and the SMC memory setup.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITraceMemory
    {
        event EventHandler<TwoParamEventArgs<bool,MTEnum.MemoryTraceEnum>> DisplayChangeEvent;
        bool Display { get; set; }
        bool IsMemValidTraceMem { get; }
        bool ProcessGraphType { get; set; }// 0 -- Trace; 1 -- Graph Type
        IFinalData MemoryData { get; }
        IMemory Memory { get; }
        MTEnum.GraphTypeEnum TraceMemGraphType { get; set; }
        bool MemoryFormattedRecalled { get; set; }
        MTEnum.GraphTypeEnum MemoryFormattedRecalledGraphType { get; set; }
        ISMCMemorySetup SMCMemorySetup { get; }
    }
}
