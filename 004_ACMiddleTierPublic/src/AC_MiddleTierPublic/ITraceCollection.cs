/*
 * Declares the contract for a cloneable set of traces: lookup by object key, an active trace with
 * its enum number, stepping to the next or previous trace, the number of displayed traces, an
 * annotation switch, a queue of traces with pending actions, and presets for single-ended and
 * mixed-mode layouts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface ITraceCollection : ICloneable
    {
        event EventHandler ActiveTraceChangeEvent;
        event EventHandler NumberOfTraceEvent;
        event EventHandler TraceAnnotationsEvent;

        ITrace this[object key] { get; }
        ITrace ActiveTrace { get; }
        MTEnum.TraceEnum ActiveTraceNum { get; set; }

        IEnumerator<ITrace> GetEnumerator();

        int NumberOfDisplayTrace { get; set; }

        void NextTraceActive();
        void PrevTraceActive();

        bool TraceAnnotations { get; set; }
        Queue<ITrace> PendingActionTraces {get;}


        void SetDfltSingleEndedResponse();
        void SetDfltMixedModeWithTwoDiffPairResponse();
        void SetDfltMixedModeWithOneDiffPairTwoSingletons();
        void SetDfltMixedModeWithOneDiffPairOneSingletons();
        void TurnOffAllAlternateTraceDisplay();
        void TurnOnAllAlternateTraceDisplay();

        /// <summary>
        /// Redeclares ICloneable.Clone with new; in an implementing class, one public Clone method
        /// satisfies both declarations.
        /// </summary>
        new object Clone();
        void SetTraceDisplayStatus(int numberOfDisplayTraces);
        List<MTEnum.TraceEnum> GetDisplayTraceList(int numberOfDisplayTraces);
        void EnableTrace(MTEnum.TraceEnum traceNum, bool enable);
        void ResetGraphSettingsBasedOnCoupling(ITrace trace);
    }
}
