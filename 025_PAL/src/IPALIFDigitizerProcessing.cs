using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using RalleRa;

namespace PAL
{
    /// <summary>
    /// RF Specific Interface
    /// </summary>
    public interface IPALIFDigitizerProcessing
    {
        IHardwareIFBoardParameters HardwareIFBoardParams { get; set; }
        double RepetitionInterval { get; set; }
        MTEnum.DigitizerProcessingMode PPScheme { get; set; }
        /// <summary>
        /// Holds the raw captured bytes for the A1 and B1 receivers.
        /// </summary>
        byte[] PointerA1B1 { get; set; }
        bool IsSimulation { get; set; }      
        /// <summary>
        /// These are the sample offsets of the sync markers found in the capture.
        /// </summary>
        long ADPFirstSync { get; set; }
        long ADPSecondSync { get; set; }
        IPALFactory ActivePalChannel { get; set; }
        void GenerateSimulatedData(long TotalBytes, long ChunkBytes, long iStartBytes, bool optionalNoise);
        void PerformPulseProcessing();
        /// <summary>
        /// The overload takes total size, chunk size and start offset in bytes to process part of a
        /// capture.
        /// </summary>
        void PerformPulseProcessing(long myTotalBytes, long myChunkBytes, long iStart);
        void PerformIFCalProcessing(long myTotalBytes, long myChunkBytes, long iStart);        
        event EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>> DisplayMessageEvent;
        Dictionary<MTEnum.PulseReceiverType, List<FloatComplex>> OutputData { get; }
        bool IsCancel { get; set; }
        /// <summary>
        /// True if sync maker NOT found.  False found.
        /// </summary>
        bool SyncMarkingNotFound { get; set; }
        /// <summary>
        /// Call this to reset gain to default 20db whhen LSB goes high!
        /// </summary>
        /// <param name="GainRangeOn"></param>
        void GainRangeResetToStart(bool GainRangeOn);
        /// <summary>
        /// After Configing gain to default, call GainRangeTestOnOverUnder, and remeasure channel
        /// as needed using GainRangeSetting and GainRangeReMeasureFlag
        /// </summary>
        Dictionary<PALEnums.VGARefChannel, PALEnums.GainState> GainRangeSetting { get; }
        /// <summary>
        /// Set after the over/under test when any receiver must be measured again at a new gain.
        /// </summary>
        bool GainRangeReMeasureFlag { get; }
        /// <summary>
        /// Set when the signal still overflows even at low gain, so changing the gain cannot help.
        /// </summary>
        bool GainRangeLowGainOverFlowFlag { get; }
        Dictionary<PALEnums.VGARefChannel, bool> GainRangeReMeasureByRecv { get; }
        /// <summary>
        /// Use when low is under gain twice in a row of last trace
        /// </summary>
        void GainRangeResetFromPrev();
        /// <summary>
        /// Call this after acquiring data that's full size of trace.  This will use the internal 
        /// trace and test flags for more info.
        /// </summary>
        void GainRangeTestForOverUnder();
        /// <summary>
        /// Per receiver, whether the gain range bit is set and the peak found.
        /// </summary>
        Dictionary<MTEnum.PulseReceiverType, bool> GainRangeBitSet { get; set; }
        Dictionary<MTEnum.PulseReceiverType, int> GainRangePeak { get; set; }
        IDigitizerProcessingSetup DigitizerSetup { get; }
    }
}
