/*
 * Exposes per-acquisition state for processing: the last translation table, the trace and message
 * headers, the point count and current index, and two IProgrammedDigitizerConfig values. Three
 * methods act on indexes and re-triggering, and ProgStep, IsGainRangingEnabled and
 * RemeasureFirstTime are the only settable properties.
 */
using System.Linq;
using RalleRa;
using AC_MiddleTierPublic;

namespace PAL
{
    /// <summary>
    /// Provides timing and translation table info for acquiren data that's coming from the FPGA
    /// </summary>
    public interface IPalProcessingParam
    {
        DspConst.MEAS_TRANSLATION_TABLE LastTranslationTable { get; }
        DspConst.TRACE_HEAD TraceDescriptor { get; }
        DspConst.PCMSG_HEADER MsgHeader { get; }
        uint TotalAcquirePoints { get; }
        void UpdateIndexes(uint start, uint stop);
        /// <summary>
        /// Takes the same start and stop pair as UpdateIndexes.
        /// </summary>
        bool CheckIfCanSendMeasurement(uint start, uint stop);
        void ReTriggerCurrentPoint(bool forOverranged);
        bool IsCancel { get; }
        int CurrentIndex { get;}
        PALEnums.PulseProgStep ProgStep { get; set; }
        bool IsInDigitizerApp { get; }
        IProgrammedDigitizerConfig LastProgrammedDigitizerConfig { get; }
        IProgrammedDigitizerConfig ProgramDigitizerConfig { get; }
        bool IsGainRangingEnabled { get; set; }
        bool RemeasureFirstTime { get; set; }
        bool ReadyForIndexUpdate { get; }
    }
}
