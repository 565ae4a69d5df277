/*
 * Manages a set of ITraceControl objects reached by trace enum or by enumeration; ActiveTraceNum
 * is settable while ActiveTrace is read-only.
 */
using System.Collections.Generic;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using ITraceCollection = AC_DisplayControl.ITraceCollection;

namespace SolriFen.DisplayComponents
{
    public interface ITraceController
    {
        ITraceControl ActiveTrace { get; }
        MTEnum.TraceEnum ActiveTraceNum { get; set; }
        bool DisplayAnnotations { get; set; }
        ITraceCollection DisplayTraceCollection { get; set; }
        List<ITraceControl> TraceControls { get; set; }
        ITraceControl this[MTEnum.TraceEnum index] { get; }
        int Count { get; }

        IEnumerator<ITraceControl> GetEnumerator();

        ISystemControl MTSystem { get; set; }
    }
}
