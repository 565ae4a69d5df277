using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_Ham; // a Managed Dotmfc Interface
using System.Collections;
using AC_MiddleTier.Impl.Utilities;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// The values start at zero and rise by one, so they can serve as array indexes; any new term
    /// should go at the end so existing values keep their meaning.
    /// </summary>
    public enum MeasurementTerms
    {
        S11_Common = 0,
        S21_Common,
        SCT_Common,
        S11_Differential,
        S21_Differential,
        SCT_Differential,
    }

    /// <summary>
    /// Runs true-mode stimulus sweeps on one channel, moving between states and filling common-mode
    /// and differential buffers for the forward and reverse directions.
    /// </summary>
    interface ITMSProcessor
    {
        /// <summary>
        /// Reports which sweep stage is under way; it is also carried by the status event.
        /// </summary>
        MTEnum.TMSSweepState InTmsProcessing { get; set; }

        MTEnum.HoldFunctionEnum HoldFunction { get; set; }

        IPostProcessingParam PostProcessingParameters { get; set; }

        ITraceCollection TraceCollection { get; set; }

        IIActionClass ActionClass { get; set; }

        MTEnum.ChannelEnum ChanNum { get; set; }

        IIApplicationAccessPoint ChannelComponents { get; set; }

        IDspChannel DspChannel { get; set; }

        IDspChannelCollection DspChannels { get; set; }

        /// <summary>
        /// Returns an error code instead of throwing.
        /// </summary>
        int PerformTMSProcessing(IPostProcessingParam param);

        void StartSingleSweep();

        MTEnum.HoldFunctionEnum SystemSweepMode { get; set; }

        /// <summary>
        /// Replaces the active state; callers are expected to exit the old state and enter the new
        /// one around this call.
        /// </summary>
        void SetTMSProcessingState(ITMSProcessingState tmsProcessingState);

        /// <summary>
        /// Executes the current processing state one time
        /// </summary>
        void Execute();

        /// <summary>
        /// The state used for calibration in common mode
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetCalibrateCommonState();

        /// <summary>
        /// The state used for measurements in common mode.
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetMeasureCommonState();

        /// <summary>
        /// The state used for calibration in differential TMS mode.
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetCalibrateDifferentialState();

        /// <summary>
        /// The state used for measurements in differential TMS mode.
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetMeasureDifferentialState();

        /// <summary>
        /// The state used for calculating summed S-parameters once all the data has been collected.
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetCalculateSParametersState();

        /// <summary>
        /// The state entered after the S-parameters have been calculated
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetDoneTMSCalcalculationState();

        /// <summary>
        /// The state used for gathering the SingleEnded TMS Measurements
        /// </summary>
        /// <returns></returns>
        ITMSProcessingState GetMeasureSingleEndedState();

        /// <summary>
        /// The resting state used when no true-mode sweep is in progress.
        /// </summary>
        ITMSProcessingState GetIdleState();

        /// <summary>
        /// Used when parameters beyond the summed S-parameters still have to be measured.
        /// </summary>
        ITMSProcessingState GetMeasureExtraRequiredParametersState();


        /// <summary>
        /// The event triggered by the processor when the TMS processing status changes
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.TMSSweepState, MTEnum.ChannelEnum, int>> TMSProcessingStatusEvent;

        /// <summary>
        /// Sets up control for the given mode; run it before InitializeStateMachine so the states
        /// see the chosen mode.
        /// </summary>
        void InitializeTmsControl(MTEnum.TMSState tmsState);
        void InitializeStateMachine();
        void StartTMSSweep();

        /// <summary>
        /// This list holds the offsets to Args,Ch1 and Bin2 Phase provided by the user using the cms.txt file.
        /// When the data is sent it is expected to contain 12 real values representing the offsets.
        /// </summary>
        List<double> PhaseOffsetList
        {
            // Should hold 12 values when set; a shorter list risks index errors when offsets are
            // applied.
            set;
            get;
        }

        /// <summary>
        /// Get or set the whether to use the phase offset (default is false).
        /// This allows the phase offset to be shut off.
        /// </summary>
        bool PhaseOffsetListState
        {
            // Offsets in PhaseOffsetList are applied only while this is true.
            set;
            get;
        }

        /// <summary>
        /// This list holds the offsets to Args,Ch1 and Bin2 Power provided by the user using the cms.txt file.
        /// When the data is sent it is expected to contain 12 real values representing the offsets.
        /// </summary>
        List<double> PowerOffsetList
        {
            // Should hold 12 values, matching PhaseOffsetList.
            set;
            get;
        }

        /// <summary>
        /// set or get whether to use Power offset (default is false). Can turn off using the imq.exe but not the cms.txt file
        /// </summary>
        bool PowerOffsetListState
        {
            set;
            get;
        }

        /// <summary>
        /// Holds current TMSSubSweepMeasurementParams Parameters
        /// </summary>
        MeasurementParameters CurrentTmsSubSweepMeasurementParams { set; get; }
        /// <summary>
        /// The sweep type now running, which decides the buffers that ratio data goes into.
        /// </summary>
        TrueModeStimulusMeasurmentType CurrentTmsSweep { set; get; }

        /*********************
         * Get Tms Buffers desired data
         *********************/

        TMSDataBuffer Sxx_Singleton { get; }
        /// <summary>
        /// Single-ended buffers; each name gives the term the buffer stores.
        /// </summary>
        TMSDataBuffer Sax_Singleton { get; }
        TMSDataBuffer Sbx_Singleton { get; }
        TMSDataBuffer Syx_Singleton { get; }
        TMSDataBuffer Sxy_Singleton { get; }
        TMSDataBuffer Say_Singleton { get; }
        TMSDataBuffer Sby_Singleton { get; }
        TMSDataBuffer Syy_Singleton { get; }

        /// <summary>
        /// The forward common-mode buffers come first, then the differential ones; the reverse
        /// group below keeps the same order.
        /// </summary>
        TMSDataBuffer Forward_Sxx_Common { get; }
        TMSDataBuffer Forward_Syx_Common { get; }
        TMSDataBuffer Forward_ThruSax_Common { get; }
        TMSDataBuffer Forward_ThruSbx_Common { get; }
        TMSDataBuffer Forward_SCT_Common { get; }
        TMSDataBuffer Forward_Sxx_Differantial { get; }
        TMSDataBuffer Forward_Syx_Differantial { get; }
        TMSDataBuffer Forward_ThruSax_Differantial { get; }
        TMSDataBuffer Forward_ThruSbx_Differantial { get; }
        TMSDataBuffer Forward_SCT_Differential { get; }

        TMSDataBuffer Reverse_Sxx_Common { get; }
        TMSDataBuffer Reverse_Syx_Common { get; }
        TMSDataBuffer Reverse_ThruSax_Common { get; }
        TMSDataBuffer Reverse_ThruSbx_Common { get; }
        TMSDataBuffer Reverse_SCT_Common { get; }
        TMSDataBuffer Reverse_Sxx_Differantial { get; }
        TMSDataBuffer Reverse_Syx_Differantial { get; }
        TMSDataBuffer Reverse_ThruSax_Differantial { get; }
        TMSDataBuffer Reverse_ThruSbx_Differantial { get; }
        TMSDataBuffer Reverse_SCT_Differential { get; }

        ITrueModeStimulusMeasurementInfo CurrentTMSMeasurentParameterInfoObject { get; }

        /// <summary>
        /// Returns an error code; the overload that takes a table sends that translation table.
        /// </summary>
        int SendCurrentMeasurementTable();
        /// <summary>
        /// The start and stop indexes limit which points are copied into the buffers chosen by the
        /// sweep parameter.
        /// </summary>
        int SaveRawDataToTMSBuffers(MeasurementParameters currentSweepParameter, int startIndex, int stopIndex,IIApplicationAccessPoint channelComponents);
        /// <summary>
        /// The MFGC form also takes a frequency index, so each call stores data for one frequency
        /// point of a power sweep.
        /// </summary>
        int SaveRawDataToTMSBuffersForMFGC(MeasurementParameters currentSweepParameter, int freqIndex, int startIndex, int stopIndex, IIApplicationAccessPoint channelComponents);

        TmsUserMessage TmsProcessingMessage { get; }

        int HandlePostTMSSweepMode();

        /// <summary>
        /// Stops the current sweep processing.
        /// </summary>
        void Abort();

        /// <summary>
        /// Moves on in the fixed order of stages; it should not be called while a state is still
        /// part-way through Execute.
        /// </summary>
        void GoToNextTMSProcessingState();

        void SendCurrentMeasurementTable(RalleRa.DspConst.MEAS_TRANSLATION_TABLE lastSendTranslationTable);

        /// <summary>
        /// True while a swept-power run at fixed frequency is in progress; IsEndOfMFGCPowerSweep
        /// shows when its last step is done.
        /// </summary>
        bool IsInPowerSweptFreq { get; }

        bool IsEndOfMFGCPowerSweep();

        /// <summary>
        /// Maps each term to its buffer; AssignTMSDataBuffer must run before lookups or the entries
        /// may be missing.
        /// </summary>
        IDictionary<MTEnum.TMSTerms, TMSDataBuffer> TMSBufferDict { get; }

        void AssignTMSDataBuffer();
    }
}
