using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The last block of an application's chain: runs each displayed trace's own
    /// post-processing chain over the points the application's chain has just processed.
    /// </summary>
    [Serializable]
    internal class TracesPostProcessing : PostProcessingControlBase
    {
        [NonSerialized]
        private ITraceCollection traceCollection;

        public TracesPostProcessing(IIActionClass action)
            : base(action)
        {
        }

        /// <summary>
        /// The traces to process; unless set, the channel's.
        /// </summary>
        internal ITraceCollection TraceCollection
        {
            get { return traceCollection ?? ChannelComponents.TraceCollection; }
            set { traceCollection = value; }
        }

        public override void PerformProcessing()
        {
            ITraceCollection traces = TraceCollection;
            if (traces == null)
            {
                return;
            }
            foreach (ITrace t in traces)
            {
                Trace trace = t as Trace;
                if (trace != null && trace.IsDisplay && trace.TracePostProcessingController != null)
                {
                    trace.TracePostProcessingController.Execute(StartProcessIndex, StopProcessIndex);
                }
            }
        }
    }
}
