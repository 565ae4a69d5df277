/*
 * Declares an internal contract for classes that expose a readable and settable memory trace
 * number.
 */
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    interface IMemoryTraceDrawingClass
    {
        MTEnum.MemoryTraceEnum MemoryTraceNum { get; set; }
    }
}
