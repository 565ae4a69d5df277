/*
 * Declares normal and inverted colors for a trace and its memory trace, plus a settable collection
 * of them keyed by object.
 */
using System.Drawing;

namespace AC_MiddleTierPublic
{
    public interface ITraceColor
    {
        Color TraceNormal { get; set; }
        Color TraceInvert { get; set; }
        Color MemTraceNormal { get; set; }
        Color MemTraceInvert { get; set; }
    }


    public interface ITraceColorCollection
    {
        ITraceColor this[object key] { get; set; }
    }
}
