/*
 * The members fall into identity (TraceNum, SysCtrl), processing objects, display settings, point
 * counts and data buffers. Almost all processing objects are read-only here.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The trace as its own post-processing blocks, scaling, markers and limits see it: its
    /// buffers, display settings and the objects that process it. Trace implements it.
    /// </summary>
    internal interface IIParentTrace
    {
        MTEnum.TraceEnum TraceNum { get; }
        ISystemControl SysCtrl { get; }
        IIActionClass ActionClass { get; set; }
        IResponse Response { get; }
        IFinalData FinalData { get; }
        IScaling Scaling { get; }
        ISmoothing Smoothing { get; }
        IGroupDelay GroupDelay { get; }
        IGainCompression GainCompression { get; }
        IMFGC MFGC { get; }
        ITimeDomain TimeDomain { get; }
        IMarkerCollection MarkerCollection { get; }
        /// <summary>
        /// Only the limit controller and, above, the action class can be replaced through this
        /// interface.
        /// </summary>
        ILimitController LimitController { get; set; }
        ITraceMemoryConfiguation MemoryConfiguration { get; }
        GraphTypeConversion GraphTypeConversion { get; set; }
        MTEnum.GraphTypeEnum GraphType { get; set; }
        MTEnum.ViewTraceEnum ViewTraceMode { get; set; }
        MTEnum.GroupDelayOrderTypeEnum GroupDelayOrder { get; set; }
        /// <summary>
        /// NumPoints is settable, while DisplayNumPoints can only be read.
        /// </summary>
        int NumPoints { get; set; }
        int DisplayNumPoints { get; }
        bool IsDisplay { get; set; }
        bool CalculateTDGate { get; set; }
        bool HasGateShown { get; }
        bool TimeDomainIsApply { get; }
        bool EyeDiagramOn { get; }
        bool RegenerateMemoryTrace { get; set; }
        bool MemoryFormattedRecalled { get; set; }
        float TraceImpedance { get; set; }
        FloatComplex TraceImpedanceComplex { get; set; }
        List<FloatComplex> InOutData { get; }
        List<FloatComplex> InOutDataAfterMFGC { get; }
        List<FloatComplex> MemoryInOutBuf { get; }
        List<IFinalData> FinalDataBuffers { get; }
        List<IFinalData> MemoryDataBuffers { get; }
        List<IFinalData> GateDataBuffers { get; }

        /// <summary>
        /// These two methods start follow-up work on the trace instead of exposing state.
        /// </summary>
        void PerformNeededActionForPhaseOffsetChange();
        void FireTraceMathAvailableEvents();
        TraceDataBuff TraceBuffers { get; }
    }
}
