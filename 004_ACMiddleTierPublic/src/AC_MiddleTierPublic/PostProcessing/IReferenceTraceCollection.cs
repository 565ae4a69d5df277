/*
 * Collection of reference traces indexed by trace number, with enumeration, a count and a settable
 * active trace whose change event carries the new trace.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IReferenceTraceCollection
    {
        event EventHandler<OneParamEventArg<MTEnum.TraceEnum>> IsActiveReferenceTraceChangeEvent;
        IReferenceTrace this[MTEnum.TraceEnum key] { get; }
        MTEnum.TraceEnum ActiveReferenceTrace { get; set; }
        IEnumerator<IReferenceTrace> GetEnumerator();
        int Count { get; }
    }
}
