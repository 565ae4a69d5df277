/*
 * Declares the top-level PAL bridge, which starts and stops collection and hands out per-channel
 * IPALFactory objects through an indexer keyed by MTEnum.ChannelEnum. It also forwards per-channel
 * configuration built from an IProgrammedDigitizerConfig. Progress and status leave through three
 * events and several getters for last results. Many members echo IIFDigitizerConfigurator ones,
 * such as ReadRegisters, ReadRegC, DisableAllPGs and GetADPAcquisitionState, but without a mapper
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System.ComponentModel;


namespace PAL
{
    /// <summary>
    /// Interface for the PalBridge class
    /// </summary>
    public interface IPALBridge
    {
        bool IsStarted { get; }
        void StartCollection();
        void StopCollection();
        /// <summary>
        /// Registering worker threads to the main thread.  Only a subset of the background threads are registered.
        /// Essentially a publish subscribe design pattern where the main thread publishes and a few other threads subscribes to.
        /// </summary>
        /// <param name="obj">BackgroundWorker from the main thread</param>
        void Subscribe(BackgroundWorker obj);
        /// <summary>
        /// Indexer for IPALFactory that's keyed by each channel
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        IPALFactory this[MTEnum.ChannelEnum key] { get; }
        /// <summary>
        /// The interface does not inherit IEnumerable&lt;IPALFactory&gt;, yet foreach still works
        /// on an IPALBridge because C# binds foreach to a public GetEnumerator; LINQ extension
        /// methods do not apply without a wrapper.
        /// </summary>
        IEnumerator<IPALFactory> GetEnumerator();
        int Count { get; }
        IDeviceInfo DeviceInfo { get; }
        bool DeviceInitializeAndRegisteredCorrectly { get; }
        void TriggerSelfTest();
        void ConfigurePGSetups(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config);
        void ConfigureADPSetup(MTEnum.ChannelEnum ch, bool pcTrigger, IProgrammedDigitizerConfig config);
        void WriteBootupSequence();
        void ConfigureCaptureDuration(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config);
        void ConfigureFreqPlan(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, bool pcTrigger);
        void ConfigureMuxBits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config);
		void ConfigureModulationCtrl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config);
		
        void ConfigureAnlogMonitor(MTEnum.ChannelEnum ch, MTEnum.IFDigitizerAnlogMonitorMode anlgMonMode, bool anlgMonEn);
        /// <summary>
        /// Get-only here, whereas IIFDigitizerConfigurator lets callers set it.
        /// </summary>
        MTEnum.CalStatus LastFPGALnkTestResult { get; }
        void TriggerSimulationWorker();
        void SetActiveSweepingChannel(MTEnum.ChannelEnum ch);
        /// <summary>
        /// Takes start, stop and channel; ISchedular.UpdateIndexes adds a fourth pwrSwpFreqIndex,
        /// and IPalProcessingParam.UpdateIndexes takes only start and stop.
        /// </summary>
        void UpdateIndexes(uint start, uint stop, uint channel);
        bool SimulateFPGA { get; }
        void SetDMAInterruptEnabled(bool enabled);
        void ReadRegisters();
        uint ReadRegC();
        IPALFactory ActivePalChannel { get; }
        double GetAverageTimeBetweenDataIsReadyInt();
        double GetAverageTimeBetweenDataIsReadyToUserCallBack();
        IFreqPlanVal FreqPlanTable { get; }
        IDspInterfaceClass DspInterfaceClass { get; set; }
        /// <summary>
        /// The bridge holds a reference to every subscribed handler, so a subscriber that is
        /// discarded must remove its handlers from this event and the other two.
        /// </summary>
        event EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>> DisplayMessageEvent;
        IGainRangingCoefficients GainRangingCoeff { get; }
        /// <summary>
        /// IF calibration has two triggers and one abort, and progress arrives as a float through
        /// IFCalPercentageEvent.
        /// </summary>
        void TriggerIFCal();
        void TriggerPowerUpIfCal();
        void AbortIFCal();
        event EventHandler<OneParamEventArg<float>> IFCalPercentageEvent;
        string GetGainRangingCoeffInLogMag();
        float GetIFDigitizerTemperature();
        event EventHandler<OneParamEventArg<MTEnum.PulseExt10MHzStatus>> Ext10MhzStatusEvent;
        void StartDataTimer(double interval);
        PALEnums.ADPAcquisitionState GetADPAcquisitionState();
        void ConfigurePGEnabled(MTEnum.ChannelEnum ch);
        bool Resynchronize10MhzClock();
        bool Ext10MhzChangedDetected { get; set; }
        /// <summary>
        /// The status check returns nothing; its text and overall CalStatus are read afterwards
        /// from the two get-only properties below.
        /// </summary>
        void PerformIFDigitizerStatusCheck();
        void AbortIFDigitizerStatusCheck();
        string IFDigitizerStatusCheckResult { get;}
        MTEnum.CalStatus LastIFDigitizerCheckStatusOverallResult { get; }
        /// <summary>
        /// DisableAllPGs takes no channel while EnableAllPGs takes one.
        /// </summary>
        void DisableAllPGs();
        void EnableAllPGs(MTEnum.ChannelEnum ch);
        double DefaultDDSFilterThresholdVal { get; }
        void SetExpandedMemoryInstalled(bool installed);
        
        PALEnums.IFDigitizerChipClockType ClockChipType { get; }
        void ClearProcessingIndicator();
        void ConfigureADCControl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, uint numTries);
    }
}
