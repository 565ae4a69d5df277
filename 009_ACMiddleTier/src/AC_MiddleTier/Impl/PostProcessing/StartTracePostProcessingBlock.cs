using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The first block of a trace's post-processing chain: it copies the response's corrected
    /// data into the trace's working buffer (InOutData), which the blocks after it process in
    /// place. Queuing it reruns the trace's whole chain.
    /// </summary>
    [Serializable]
    internal class StartTracePostProcessingBlock : PostProcessingControlBase
    {
        [NonSerialized]
        private readonly IIParentTrace parentTrace;

        public StartTracePostProcessingBlock(IIParentTrace trace)
            : base(trace.ActionClass)
        {
            this.parentTrace = trace;
        }

        internal IIParentTrace ParentTrace
        {
            get { return this.parentTrace; }
        }

        /// <summary>
        /// Copies the points StartProcessIndex to StopProcessIndex (both included) of the
        /// response's data buffer into the trace's InOutData.
        /// </summary>
        public override void PerformProcessing()
        {
            if (this.parentTrace == null || this.parentTrace.Response == null)
                return;

            // An S-parameter's corrected data is its post-processed table (its DataBuffer is the raw one).
            SParameter sParameter = this.parentTrace.Response as SParameter;
            List<FloatComplex> source = sParameter != null ? sParameter.PostProcessDataInterface.DataBuffer : this.parentTrace.Response.DataBuffer;
            List<FloatComplex> target = this.parentTrace.InOutData;
            if (source == null || target == null)
                return;

            int stop = Math.Min(this.StopProcessIndex, Math.Min(source.Count, target.Count) - 1);
            for (int i = Math.Max(0, this.StartProcessIndex); i <= stop; i++)
            {
                target[i] = source[i];
            }
        }
    }
}
