/*
 * Binds one trace's view settings, such as graph type, response, colour, reference value and line,
 * and resolution, to both a display-library trace and an AC_MiddleTierPublic trace.
 */
using System;
using System.Drawing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.DisplayComponents
{
    public interface ITraceControl
    {
        MTEnum.GraphTypeEnum GraphType { get; set; }
        MTEnum.ResponseEnum ResponseName { get; set; }
        Color TraceColor { get; set; }
        float ReferenceValue { get; set; }
        int ReferenceLine { get; set; }
        float Resolution { get; set; }
        AC_DisplayControl.ITrace DisplayTrace { get; set; }
        AC_MiddleTierPublic.ITrace MTTrace { get; set; }

        /// <summary>
        /// The flag picks between attaching and detaching handlers; SubscribeToTDEventsIfNeedTo
        /// takes the time-domain option as its flag in the same way.
        /// </summary>
        void SubscribeEvents(bool subscribe);

        ISystemControl MTSystem { get; set; }

        event EventHandler UpdateChannelStatusEventForActiveTrace;

        /// <summary>
        /// The time-domain members are read-only, so they are set by the implementation.
        /// </summary>
        bool TimeDomainXAxisMode { get; }
        double TDStartRange { get; }
        double TDStopRange { get; }
        Terminator.TerminatorType TDRangeType { get; }

        void UpdateScaleInfo();
        void SubscribeToTDEventsIfNeedTo(bool tdOption);
    }
}
