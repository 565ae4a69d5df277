/*
 * Drives the IF digitizer FPGA. The constructor registers the device through the digitizer
 * configurator, runs the bootup sequence, builds one PALFactory per channel, creates the worker
 * threads and allocates two 16,777,216-byte DMA buffers that are handed to the driver;
 * StartCollection then starts the threads and installs the driver callbacks. The configuration
 * methods compare each field of the requested IProgrammedDigitizerConfig with the channel's
 * LastProgrammedDigitizerConfig and write only the registers that differ, most of them under the
 * configurator's AccessLock and skipped while an external 10 MHz change is being serviced.
 * Incoming data is processed in chunks of up to that buffer size; ByteCounter sums them until
 * TotalBytesNeeded is reached, and the result is then packed into a trace message for the DSP
 * interface or accumulated by the IF cal processor. The file also holds a no-data timer, the FPGA
 * status check report and the ADC clock and ADP calibration retry logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using InnovationDriverWrapper;
using RalleRa;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace PAL
{
    /// <summary>
    /// PAL class controls the programming, triggering and processing of data between FPGA and software.
    /// </summary>
    public partial class PALBridge : IPALBridge
    {
        /// <summary>
        /// When true, the DMA buffer is used as the data source even in simulation configuration,
        /// and StartCollection starts the simulation thread even on hardware.
        /// </summary>
        private bool simulateFPGA;
        /// <summary>
        /// Selects what PalTimer_Elapsed does when the timer expires: abort the IF cal, or dump
        /// registers when data is late.
        /// </summary>
        private PALEnums.PalTimerType timerType = PALEnums.PalTimerType.Data;

        /// <summary>
        /// The abort flags start true and are cleared by StartCollection just before each thread
        /// starts. They are volatile because StopCollection writes them on one thread while the
        /// worker loops read them on another.
        /// </summary>
        private volatile bool isAbortSimulationTrigger = true;
        private volatile bool isAbortPulseProcessingThread = true;
        private volatile bool isAbortIFCalProcessingThread = true;
        private volatile bool isAbortExt10MHzHandlingThread = true;

        /// <summary>
        /// Set true in the constructor only when the device registered correctly, and cleared first
        /// in StopCollection so that HandleDataFromFPGA stops processing during shutdown.
        /// </summary>
        private volatile bool isAlive;
        /// <summary>
        /// Set by StartCollection; together with isSweeping it gates the worker loops and the data
        /// callback.
        /// </summary>
        private volatile bool isStarted;
        private volatile bool isSweeping;
        /// <summary>
        /// Static, so it is shared by every PALBridge instance; the data callbacks set it before
        /// waking a worker and clear it in their finally blocks.
        /// </summary>
        private static volatile bool insideCallBack = false;
        /// <summary>
        /// Static flag raised by the driver's 10 MHz callback. While it is true, ConfigureFreqPlan
        /// and several of its helpers return without writing, ReadRegisters and ReadRegC skip
        /// hardware reads, and PerformADPCalibration stops retrying.
        /// </summary>
        private static volatile bool isServicingExt10Mhz = false;

        /// <summary>
        /// First DMA buffer. It is also the buffer given to the pattern generator and self tests,
        /// and the simulation loop checks it before generating data.
        /// </summary>
        private static byte[] DMABuffer = null;
        /// <summary>
        /// Second DMA buffer; the driver signals it with a buffer index above 0.
        /// </summary>
        private static byte[] DMABuffer2 = null;

        /// <summary>
        /// ActiveDMABuff indexes this list with the integer value of ActiveBuffName, so the order
        /// of the Add calls in CreateDMABuffer must match the DMABuffName values.
        /// </summary>
        private List<byte[]> DMABuffers;
        /// <summary>
        /// Written by the data callbacks from the buffer index the driver reports, and read through
        /// ActiveDMABuff when a chunk is processed.
        /// </summary>
        private PALEnums.DMABuffName activeBuffName;

        /// <summary>
        /// Bytes needed for one complete acquisition. DetermineChunks computes it from
        /// CalculateBytesToRead whenever the capture duration is rewritten.
        /// </summary>
        private long TotalBytesNeeded;
        /// <summary>
        /// Number of 16,777,216-byte chunks for TotalBytesNeeded, at least 1. GetCurrentChunkBytes
        /// uses it to decide whether the whole acquisition fits in one chunk.
        /// </summary>
        private long TotalChunksNeeded;
        /// <summary>
        /// Running total of bytes processed in the current acquisition. It is set back to 0 when
        /// the acquisition completes, when a point is retriggered and in DetermineChunks.
        /// </summary>
        private long byteCounter;
        /// <summary>
        /// Used to clamp the trace stop index when packing and to reset NumberOfPointsProcessed
        /// once that many points have been packed.
        /// </summary>
        private uint TotalNumberOfPoints;

        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Adds up the points packed by PackDataToSendToMT, and goes back to 0 once it reaches
        /// TotalNumberOfPoints.
        /// </summary>
        private uint NumberOfPointsProcessed;

        /// <summary>
        /// One IPALFactory per channel, in the order of the channel access points given to the
        /// constructor; the indexer looks it up by the integer value of a ChannelEnum.
        /// </summary>
        private List<IPALFactory> palFactoryList;
        /// <summary>
        /// Each worker thread is paired with an AutoResetEvent that the matching Create method
        /// builds at the same time; the thread waits on that event in its DoWork loop.
        /// </summary>
        private Thread simulationThread = null;
        private AutoResetEvent simulationTrigger = null;

        /// <summary>
        /// Backing field of ActiveChannel, which picks the factory returned by ActivePalChannel.
        /// </summary>
        private MTEnum.ChannelEnum activePulseChan;

        private Thread pulseProcessingThread = null;
        private AutoResetEvent pulseProcessingThreadTrigger = null;

        private Thread ifCalProcessingThread = null;
        private AutoResetEvent ifCalProcessingThreadTrigger = null;

        private Thread ext10MhzHandlingThread = null;
        private AutoResetEvent ext10MhzHandlingThreadTrigger = null;

        /// <summary>
        /// Holding the callback delegates in fields keeps them reachable for the garbage collector
        /// while the native driver still holds them as callbacks.
        /// </summary>
        private InnovationWrapper.CallbackHandler dataCallbackDelegate = null;

        private InnovationWrapper.CallbackHandler ext10MhzCallbackDelegate = null;


        /// <summary>
        /// Result of PopulateDeviceInfoListAndRegisterDevice. It gates most of the constructor's
        /// setup and the device close in UnregisterDevice.
        /// </summary>
        private bool deviceInitializeAndRegisteredCorrectly;
        private IIFDigitizerConfigurator configurator;
        /// <summary>
        /// Detected by GetClockChip. LMK04806 turns on the PAE and sync mode writes in
        /// ConfigureFreqPlan and raises DefaultDDSFilterThresholdVal.
        /// </summary>
        private PALEnums.IFDigitizerChipClockType clockChipType;

        private IFreqPlanVal freqPlanTable;
        private IDspInterfaceClass dspInterfaceClass;
        private IGainRangingCoefficients gainRangingCoeffs;
        private IIFCalProcessor ifCalProcessor;
        private AutoResetEvent calCompleteEvent;
        /// <summary>
        /// Mirrors the last value passed to SetAcceptCallBack or SetDMAInterruptEnabled.
        /// </summary>
        private bool acceptCallBackFromDriver;
        /// <summary>
        /// Created lazily by PalLock. It is locked by HandleDataFromFPGA and by UnregisterDevice so
        /// that device close and data processing do not overlap.
        /// </summary>
        private object palLock;
        private IPALBridgeConfigurations palBridgeConfigurations;
        /// <summary>
        /// Watchdog timer: StartDataTimer or StartTimer arms it, and PalTimer_Elapsed acts when no
        /// data callback stops it in time.
        /// </summary>
        private System.Timers.Timer palTimer;
        /// <summary>
        /// Checked by HandleDataForIfCal and ProcessDataForIFCal; while true, IF cal chunks are
        /// neither processed nor counted.
        /// </summary>
        private bool isAbortIFCal;
        

        private IPALBridgeConfigurations PalBridgeConfigurations
        {
            get { return palBridgeConfigurations; }
            set { palBridgeConfigurations = value; }
        }

        /// <summary>
        /// Passed to each PALFactory and used while packing to choose the 4-port receiver mapping
        /// and whether the third and fourth receivers are filled in.
        /// </summary>
        private bool Is4Port
        {
            get
            {
                return palBridgeConfigurations.Is4Port;
            }
        }

        //Beginning for indicator class

        private ProcessingIndicatorClass indicator;


        /// <summary>
        /// Builds the progress indicator and routes its periodic DisplayMessageEvent through
        /// indicator_DisplayMessageEvent to the bridge's own DisplayMessageEvent.
        /// </summary>
        private void CreateProcessingIndicatorItems()
        {
            indicator = new ProcessingIndicatorClass();
            indicator.DisplayMessageEvent += new EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>>(indicator_DisplayMessageEvent);
            indicator.Interval = 600;
        }

        /// <summary>
        /// Indicator messages are relayed only when a subscriber exists and no IF cal is running,
        /// so the acquiring message stays hidden during IF cal.
        /// </summary>
        void indicator_DisplayMessageEvent(object sender, TwoParamEventArgs<string, MTEnum.DisplayInfoType> e)
        {
            if (DisplayMessageEvent != null && !isInIfCal)
            {
                DisplayMessageEvent(this, new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(e.Arg1, e.Arg2));
            }
        }
        /// <summary>
        /// Records whether the indicator timer is running, so DisplayProcessingMessage starts it
        /// once per acquisition and ClearProcessingIndicator stops only a started timer.
        /// </summary>
        private bool timerStarted = false;

        /// <summary>
        /// Shows the waiting message only for long acquisitions, on their first chunk, outside IF
        /// cal and when the indicator allows it. Because chunks are the byte total divided by
        /// 16,777,216 and rounded up, 4 or more chunks means more than 50,331,648 bytes: 60,000,000
        /// bytes gives 4 chunks and a message, while 50,000,000 bytes gives 3 chunks and none.
        /// </summary>
        private void DisplayProcessingMessage()
        {
            if (!timerStarted && TotalChunksNeeded >= 4
                && byteCounter == 0
                && !IsInIfCal
                && !indicator.DisplayMessageTimerStop)
            {
                indicator.Message = ActivePalChannel.ChannelAccessPoint.ChanNum.ToString() + ": Acquiring Data.  Please Wait";
                timerStarted = true;
                indicator.StartDisplayMessageTimer();
            }
           
        }

        /// <summary>
        /// Public and called from many places (cancel, errors, a channel change, worker abort); it
        /// does nothing unless the indicator timer was started.
        /// </summary>
        public void ClearProcessingIndicator()
        {
            if (timerStarted)
            {
                indicator.Clear();
                indicator.StopDisplayMessageTimer();
                timerStarted = false;
            }
        }



        //Ending for indicator class




        private long ByteCounter
        {
            get { return byteCounter; }
            set { byteCounter = value; }
        }

        /// <summary>
        /// Holds one result per test from InitialTest to PulseSyncFSMTest. The report, the overall
        /// result and the status check all read it with the indexer, so each key in that range must
        /// be present or a KeyNotFoundException follows.
        /// </summary>
        private Dictionary<PALEnums.FPGACheckStatusTests, PALEnums.FPGACheckStatusResult> lastFPGACheckStatusResults;

        public Dictionary<PALEnums.FPGACheckStatusTests, PALEnums.FPGACheckStatusResult> LastFPGACheckStatusResults
        {
            get { return lastFPGACheckStatusResults; }
            set { lastFPGACheckStatusResults = value; }
        }

        /// <summary>
        /// Fills every test with NotTested. The loop steps the enum by adding 1 to its integer
        /// value, so it relies on the values from InitialTest to PulseSyncFSMTest being contiguous.
        /// </summary>
        private void CreateLastFPGACheckStatusResults()
        {
            lastFPGACheckStatusResults = new Dictionary<PALEnums.FPGACheckStatusTests, PALEnums.FPGACheckStatusResult>();
            for (PALEnums.FPGACheckStatusTests test = PALEnums.FPGACheckStatusTests.InitialTest;
                test <= PALEnums.FPGACheckStatusTests.PulseSyncFSMTest;
                test = (PALEnums.FPGACheckStatusTests)((int)test + 1))
            {
                LastFPGACheckStatusResults.Add(test, PALEnums.FPGACheckStatusResult.NotTested);
            }
        }

        #region ExternalReferenceChangedHandling


        /// <summary>
        /// Created in the constructor only when the device registered. SetExt10MhzAutoResetEvent
        /// sets it when a change is detected during servicing, and HandleExt10Mhz resets it when
        /// servicing starts.
        /// </summary>
        private AutoResetEvent ext10MhzAutoResetEvent = null;

        private AutoResetEvent Ext10MhzAutoResetEvent
        {
            get
            {
                return ext10MhzAutoResetEvent;
            }
        }

        /// <summary>
        /// The closed-handle check avoids signalling an event whose handle was already closed.
        /// </summary>
        private void SetExt10MhzAutoResetEvent()
        {
            if (!ext10MhzAutoResetEvent.SafeWaitHandle.IsClosed)
            {
                ext10MhzAutoResetEvent.Set();
            }
        }

        private void ResetExt10MhzAutoResetEvent()
        {
            if (!ext10MhzAutoResetEvent.SafeWaitHandle.IsClosed)
            {
                ext10MhzAutoResetEvent.Reset();
            }
        }
        private bool ext10MhzChangedDetected = false;
        /// <summary>
        /// Setting true while a 10 MHz change is being serviced also signals
        /// ext10MhzAutoResetEvent; HandleExt10Mhz sets it back to false after resynchronizing.
        /// </summary>
        public bool Ext10MhzChangedDetected
        {
            get { return ext10MhzChangedDetected; }
            set
            {
                ext10MhzChangedDetected = value;
                if (value && isServicingExt10Mhz)
                {
                    SetExt10MhzAutoResetEvent();
                }
            }
        }

        /// <summary>
        /// Creates the lock object on first use and returns the same object afterwards.
        /// </summary>
        private object PalLock
        {
            get
            {
                if (palLock == null)
                {
                    palLock = new object();
                }
                return palLock;
            }
        }

        #endregion ExternalReferenceChangedHandling

        #region Accessor Properties

        public bool AcceptCallBackFromDriver
        {
            get { return acceptCallBackFromDriver; }
            set { acceptCallBackFromDriver = value; }
        }

        public AutoResetEvent CalCompleteEvent
        {
            get { return calCompleteEvent; }
            set { calCompleteEvent = value; }
        }

        public IGainRangingCoefficients GainRangingCoeff
        {
            get { return gainRangingCoeffs; }
            set { gainRangingCoeffs = value; }
        }

        public System.Timers.Timer PalTimer
        {
            get { return palTimer; }
            set { palTimer = value; }
        }

        public PALEnums.PalTimerType TimerType
        {
            get { return timerType; }
            set { timerType = value; }
        }

        /// <summary>
        /// Arms the watchdog in Data mode. If no data callback stops it within the interval,
        /// PalTimer_Elapsed logs the wait and dumps registers; the parameterless dataCallbackHandle
        /// stops it when data arrives in Data mode.
        /// </summary>
        public void StartDataTimer(double interval)
        {
            TimerInterval = interval;
            StartTimer(PALEnums.PalTimerType.Data);
        }

        /// <summary>
        /// Interval of the System.Timers.Timer, in milliseconds. The getter and setter dereference
        /// palTimer, which exists only after CreateTimer has run in the constructor.
        /// </summary>
        public double TimerInterval
        {
            get { return palTimer.Interval; }
            set { palTimer.Interval = value; }
        }

        /// <summary>
        /// Called from the constructor after the worker threads are created. A System.Timers.Timer
        /// repeats by default, but PalTimer_Elapsed stops it first, so each start gives at most one
        /// timeout.
        /// </summary>
        private void CreateTimer()
        {
            palTimer = new System.Timers.Timer();
            PalTimer.Elapsed += new ElapsedEventHandler(PalTimer_Elapsed);
        }

        /// <summary>
        /// Runs on a thread-pool thread. In IFCal mode a timeout aborts the running IF cal through
        /// AbortIFCal; in Data mode it only logs and dumps registers, and the acquisition keeps
        /// waiting.
        /// </summary>
        private void PalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StopTimer();
            if (TimerType == PALEnums.PalTimerType.IFCal)
            {
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Timer elapsed time reach and no data coming back, aborting cal.");
                AbortIFCal();
                return;
            }
            if (TimerType == PALEnums.PalTimerType.Data)
            {
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("No data received since last triggered.  Waited for " + palTimer.Interval);
                ReadRegisters();
            }
        }

        /// <summary>
        /// Shares the lock on PalTimer with StopTimer, so setting the timer type and starting the
        /// timer are not interleaved with a stop.
        /// </summary>
        public void StartTimer(PALEnums.PalTimerType type)
        {
            lock (PalTimer)
            {
                TimerType = type;
                if (palTimer != null)
                {
                    palTimer.Start();
                }
            }
        }

        public void StopTimer()
        {
            lock (PalTimer)
            {
                PalTimer.Stop();
            }
        }

        /// <summary>
        /// Raised with user-facing text from the indicator, the temperature check, missing sync
        /// markings, IF overrange and the PG control check.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>> DisplayMessageEvent;

        /// <summary>
        /// Forwards the IF cal processor's progress and reports 100 once a cal completes.
        /// </summary>
        public event EventHandler<OneParamEventArg<float>> IFCalPercentageEvent;

        /// <summary>
        /// Raised with DoingCalibration when HandleExt10Mhz starts a resynchronization and with
        /// Finished when it ends.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PulseExt10MHzStatus>> Ext10MhzStatusEvent;

        private IIFDigitizerConfigurator DigitizerConfigurator
        {
            get { return configurator; }
        }

        private PALEnums.DMABuffName ActiveBuffName
        {
            get { return activeBuffName; }
            set { activeBuffName = value; }
        }

        /// <summary>
        /// Returns the DMA buffer the driver last reported as filled.
        /// </summary>
        private byte[] ActiveDMABuff
        {
            get { return DMABuffers[(int)ActiveBuffName]; }
        }

        /// <summary>
        /// Updates the flag and, on hardware, passes the value to the driver; the data handlers
        /// call it with true after each chunk so the next callback is accepted.
        /// </summary>
        private void SetAcceptCallBack(bool val)
        {
            AcceptCallBackFromDriver = val;
            if ( !palBridgeConfigurations.IsSimulation )
            {
                InnovationWrapper.WD_Inno_SetAcceptCallback(val);
            }
            PalELWrapper.WriteToDebugWindow("SetAcceptCallback called. value is " + val);
        }

      
        /// <summary>
        /// Update indexes based on the input arguments.  index values are normally handled internally
        /// However this can be used to temporarily change them.
        /// </summary>
        /// <param name="start">The new start index</param>
        /// <param name="stop">The new stop index</param>
        /// <param name="channel">The channel number to update</param>
        public void UpdateIndexes(uint start, uint stop, uint channel)
        {
            // The uint channel is cast to ChannelEnum and used as a list index, so it must be
            // below Count. Indexes are left alone when the channel has no processing parameters or
            // when they are used in the digitizer application.
            if (this[(MTEnum.ChannelEnum)((int)channel)].ProcessingParams != null &&
                !this[(MTEnum.ChannelEnum)((int)channel)].ProcessingParams.IsInDigitizerApp)
                    {
                this[(MTEnum.ChannelEnum)((int)channel)].ProcessingParams.UpdateIndexes(start, stop);
            }
        }

        /// <summary>
        /// Gets the average time between the fpga giving an interrupt and the starting of the data ready interrupt processing time 
        /// to user mode driver callback.
        /// 
        /// This is not the average time to trigger a pulse point, it is only the time between fpga interrupt and user mode driver
        /// notifying the UI that it has data ready.
        /// </summary>


        public double GetAverageTimeBetweenDataIsReadyInt()
        {
            return InnovationWrapper.WD_Inno_GetAverageTimeBetweenDataIsReadyInt();
        }

        /// <summary>
        /// Gets the average time between the fpga giving an interrupt and the startign of the call to our user mode driver callback to indicate 
        /// data is ready.
        /// 
        /// This is not the average time to trigger a pulse point, it is roughly the measurements between this call and the previous one.
        /// </summary>


        public double GetAverageTimeBetweenDataIsReadyToUserCallBack()
        {
            return InnovationWrapper.WD_Inno_GetAverageTimeBetweenDataIsReadyIntToUserCallback();
        }

        /// <summary>
        /// Get the Freq Plan Table from the FreqPlanVal table.
        /// </summary>
        public IFreqPlanVal FreqPlanTable
        {
            get { return freqPlanTable; }
        }


        /// <summary>
        /// Reads the temperature sensor of the IF Digitizer.
        /// </summary>
        /// <returns>The temperature of the IF Digitizer.</returns>
        public float GetIFDigitizerTemperature()
        {
            // The value read is returned even when the configurator reports that its last
            // temperature read failed; in that case a warning is also raised through
            // DisplayMessageEvent.
            float val = DigitizerConfigurator.ReadTemperature();
            if ( !DigitizerConfigurator.LastReadTemperatureControlPass )
            {
                if (DisplayMessageEvent != null)
                {
                    DisplayMessageEvent(this, new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(
                        "Cannot read temperature sensor after 2000ms. Issue encounter when reading temperature sensor.",
                        MTEnum.DisplayInfoType.Normal
                        ));
                }
            }
            return val;
        }

        #region ADP TEST


        /// <summary>
        /// Builds the status report: the FPGA revision read from the configurator, a heading, then
        /// one PASSED, ERROR or NOT TESTED line per test in enum order. With no stored results it
        /// returns the heading followed by a "not run" note.
        /// </summary>
        public string IFDigitizerStatusCheckResult
        {
            get
            {
                // Each read of this property asks the configurator for the FPGA revision again.
                string msg = "FPGA version is  " + configurator.GetRevision() + System.Environment.NewLine + System.Environment.NewLine;
                msg += "IF Digitizer Status Check Results:" + System.Environment.NewLine;
                msg += "======================================================" + System.Environment.NewLine;
                if (((LastFPGACheckStatusResults == null || LastFPGACheckStatusResults.Count == 0)))
                {
                    msg += "IFDigitizer status check was not run, no data available.";
                    return msg;
                }
                for (PALEnums.FPGACheckStatusTests test = PALEnums.FPGACheckStatusTests.InitialTest;
                   test <= PALEnums.FPGACheckStatusTests.PulseSyncFSMTest;
                    test = (PALEnums.FPGACheckStatusTests)((int)test + 1))
                {
                    PALEnums.FPGACheckStatusResult result = LastFPGACheckStatusResults[test];
                    switch (test)
                    {
                        case PALEnums.FPGACheckStatusTests.InitialTest:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: ADP PLL Lock status check passed.  ADP PLL is locked.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: ADP PLL Lock status checked failed. ADP PLL is out of lock.";
                            }
                            else
                            {
                                msg += "NOT TESTED: ADP PLL Lock status was not checked.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PulsePllLock:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Pulse PLL Lock status check passed.  Pulse PLL is locked.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Pulse PLL Lock status checked failed. Pulse PLL is out of lock.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Pulse PLL Lock status was not checked.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.DDR2ABStat:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: DDR2 AB is sucessfully calibrated.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: DDR2 AB failed to calibrate.";
                            }
                            else
                            {
                                msg += "NOT TESTED: DDR2 AB calibration was not checked.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.DDR2CDStat:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: DDR2 CD is sucessfully calibrated.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: DDR2 CD failed to calibrate.";
                            }
                            else
                            {
                                msg += "NOT TESTED: DDR2 CD calibration was not checked.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.ADPTest79Pt2:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully set ADC reference clock to 79.2 MHz";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed to set ADC reference clock to 79.2 MHz after 10 attempts";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to set ADC reference clock to 79.2 MHz";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PatternGen79pt2:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully ran 1K pattern generator with 0F pattern for 79.2 MHz.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed 1K pattern generator with 0F pattern for 79.2 MHz.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to run 1K pattern generator with 0F pattern for 79.2 MHz.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.ADPTest99:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully set ADC reference clock to 99 MHz";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed to set ADC reference clock to 99 MHz after 10 attempts";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to set ADC reference clock to 99 MHz";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PatternGen99:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully ran 1K pattern generator with 0F pattern for 99 MHz.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed 1K pattern generator with 0F pattern for 99 MHz.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to run 1K pattern generator with 0F pattern for 99 MHz.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.ADPTest396:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully set ADC reference clock to 396 MHz";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed to set ADC reference clock to 396 MHz after 10 attempts";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to set ADC reference clock to 396 MHz";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PatternGen396:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Successfully ran 1K pattern generator with 0F pattern for 396 MHz.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Failed 1K pattern generator with 0F pattern for 396 MHz.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to run 1K pattern generator with 0F pattern fro 396 MHz.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PulsePLLReset:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Pulse PLL is locked after PLL reset.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Pulse PLL is not locked after PLL reset.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to reset pulse pll.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.DDR2ABCalibration:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: DDR2 AB memory recalibrated successfully.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: DDR2 AB memory failed on calibration.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to calibrate DDR2 AB memory.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.DDR2CDCalibration:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: DDR2 CD memory recalibrated successfully.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: DDR2 CD memory failed on calibration.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Did not attempt to calibrate DDR2 CD memory.";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PulseModuleTimer:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Pulse module timer is running.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Pulse module timer failed to start.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Pulse module timer not tested";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        case PALEnums.FPGACheckStatusTests.PulseSyncFSMTest:
                            if (result == PALEnums.FPGACheckStatusResult.Pass)
                            {
                                msg += "PASSED: Pulse module sync FSM is running.";
                            }
                            else if (result == PALEnums.FPGACheckStatusResult.Fail)
                            {
                                msg += "ERROR: Pulse module sync FSM failed to start.";
                            }
                            else
                            {
                                msg += "NOT TESTED: Pulse module sync FSM not tested";
                            }
                            msg += System.Environment.NewLine;
                            break;
                        default:
                            break;
                    }
                }
                
                return msg;
            }
        }

        /// <summary>
        /// Gives NotComplete when no results exist, Error as soon as one test is Fail, and
        /// Successful otherwise; NotTested entries do not count as errors.
        /// </summary>
        public MTEnum.CalStatus LastIFDigitizerCheckStatusOverallResult
        {
            get
            {
                MTEnum.CalStatus result = MTEnum.CalStatus.NotComplete;
                if ((LastFPGACheckStatusResults == null || LastFPGACheckStatusResults.Count == 0))
                {
                    result = MTEnum.CalStatus.NotComplete;
                    return result;
                }
                bool somethingErrors = false;
                for (PALEnums.FPGACheckStatusTests test = PALEnums.FPGACheckStatusTests.InitialTest;
                    test <= PALEnums.FPGACheckStatusTests.PulseSyncFSMTest;
                    test = (PALEnums.FPGACheckStatusTests)((int)test + 1))
                {
                    if (LastFPGACheckStatusResults[test] == PALEnums.FPGACheckStatusResult.Fail)
                    {
                        somethingErrors = true;
                        break;
                    }
                }
                if (somethingErrors)
                {
                    result = MTEnum.CalStatus.Error;
                }
                else
                {
                    result = MTEnum.CalStatus.Successful;
                }
                return result;
            }
        }


        /// <summary>
        /// Every result is first reset to NotTested, so nothing from an earlier run remains. The
        /// tests then run in enum order, and AbortSelfTest is checked before each one, so an abort
        /// leaves the remaining tests at NotTested. The report is written to the debug window at
        /// the end, aborted or not.
        /// </summary>
        public void PerformIFDigitizerStatusCheck()
        {
            if (LastFPGACheckStatusResults == null)
            {
                CreateLastFPGACheckStatusResults();
            }
            else
            {
                for (PALEnums.FPGACheckStatusTests test = PALEnums.FPGACheckStatusTests.InitialTest;
                    test <= PALEnums.FPGACheckStatusTests.PulseSyncFSMTest;
                    test = (PALEnums.FPGACheckStatusTests)((int)test + 1))
                {
                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.NotTested;
                }
            }
            if ( !AbortSelfTest )
            {
                // Holds the interrupt state to restore after the DDR2 steps; those cases capture
                // it again just before disabling interrupts.
                bool interruptEnabledIndicator = interruptEnabled;
                for (PALEnums.FPGACheckStatusTests test = PALEnums.FPGACheckStatusTests.InitialTest;
                    test <= PALEnums.FPGACheckStatusTests.PulseSyncFSMTest;
                    test = (PALEnums.FPGACheckStatusTests)((int)test + 1))
                {
                    if (!AbortSelfTest)
                    {
                        switch (test)
                        {
                            case PALEnums.FPGACheckStatusTests.InitialTest:
                                if (configurator.CheckADPPLLLock())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.PulsePllLock:
                                if (configurator.CheckPulsePLLLock())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.DDR2ABStat:
                                if (configurator.CheckDDR2ABStatus())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.DDR2CDStat:
                                if (configurator.CheckDDR2CDStatus())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.ADPTest79Pt2:
                                // Each clock step reprograms the ADC clock on CHANA through
                                // SetADPTest, and the pattern-generator step that follows runs at
                                // that clock. Moving these cases apart would break that pairing;
                                // the report text calls this band's step 79.2 MHz.
                                if (SetADPTest(PALEnums.FreqBand.Band3))
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.PatternGen79pt2:
                                // Runs the pattern generator test at whatever ADC clock the
                                // previous case left programmed.
                                if (RunPatternGenTest())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.ADPTest99:
                                if (SetADPTest(PALEnums.FreqBand.Band2))
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.PatternGen99:
                                if (RunPatternGenTest())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.ADPTest396:
                                if (SetADPTest(PALEnums.FreqBand.Band1))
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.PatternGen396:
                                if (RunPatternGenTest())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.PulsePLLReset:
                                // Resynchronizes to the 10 MHz reference on CHANA using the active
                                // channel's programming config.
                                if (Perform10MHzRefClkChanges(MTEnum.ChannelEnum.CHANA, ProgramConfig))
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            case PALEnums.FPGACheckStatusTests.DDR2ABCalibration:
                                PalELWrapper.WriteToDebugWindow("DIGITIZER DDR2 AB Calibration starting");
                                PalELWrapper.WriteToDebugWindow("============================");
                                interruptEnabledIndicator = interruptEnabled;
                                // DMA interrupts are disabled while the DDR2 memory is
                                // recalibrated and then restored to the state captured just
                                // before.
                                SetDMAInterruptEnabled(false);
                                // The argument chooses the memory pair: false for the AB memory,
                                // true for the CD memory, matching the log text and report lines.
                                if (DigitizerConfigurator.ResetDDR2(false))
                                {
                                    
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                    
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                    
                                }
                                SetDMAInterruptEnabled(interruptEnabledIndicator);
                                break;
                            case PALEnums.FPGACheckStatusTests.DDR2CDCalibration:
                                PalELWrapper.WriteToDebugWindow("DIGITIZER DDR2 CD Calibration starting");
                                PalELWrapper.WriteToDebugWindow("============================");
                                interruptEnabledIndicator = interruptEnabled;
                                SetDMAInterruptEnabled(false);
                                if (DigitizerConfigurator.ResetDDR2(true))
                                {
                                    
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                    
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                    
                                }
                                SetDMAInterruptEnabled(interruptEnabledIndicator);

                                break;
                            case PALEnums.FPGACheckStatusTests.PulseModuleTimer:
                                if (DigitizerConfigurator.PerformPulseModuleTimerTest())
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Pass;
                                }
                                else
                                {
                                    LastFPGACheckStatusResults[test] = PALEnums.FPGACheckStatusResult.Fail;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                
            }
            PalELWrapper.WriteToDebugWindow(IFDigitizerStatusCheckResult);
        }

        /// <summary>
        /// Forces an ADC clock reprogram on the active channel's ProgramConfig for the given band,
        /// then applies it through CHANA with up to 10 calibration attempts and no DDR2 reset. The
        /// result is whether the ADP calibration passed.
        /// </summary>
        private bool SetADPTest(PALEnums.FreqBand bnd)
        {
            ProgramConfig.ConfigureADCClock = true;
            ProgramConfig.ConfigADCClock(bnd);
            return ConfigureADCClockChanges(MTEnum.ChannelEnum.CHANA, ProgramConfig, 10, false);

        }

        /// <summary>
        /// Runs the configurator's pattern generator test on CHANA into DMABuffer with a size
        /// argument of 1024 and a single pattern word of zero; it passes only when the configurator
        /// returns Successful.
        /// </summary>
        private bool RunPatternGenTest()
        {
            List<uint> testpatterns = new List<uint>();
            testpatterns.Add(0x00000000);
            if (configurator.PerformPatternGeneratorTest(DMABuffer, this[MTEnum.ChannelEnum.CHANA].DigitizerMapper,
                1024, testpatterns) == MTEnum.CalStatus.Successful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the configurator's abort flag. PerformIFDigitizerStatusCheck checks it before each
        /// test and TriggerSelfTest between bands, so a test that is already running still
        /// finishes.
        /// </summary>
        public void AbortIFDigitizerStatusCheck()
        {
            AbortSelfTest = true;

        }
      

        #endregion ADP Test



        public void DisableAllPGs()
        {
            // Does nothing when no configurator was set.
            if (DigitizerConfigurator != null)
            {
                DigitizerConfigurator.DisableAllPGs();
            }
        }
        /// <summary>
        /// Writes the PG setups before the enable bits for the channel's mapper, so the generators
        /// are enabled with their new setup in place.
        /// </summary>
        public void EnableAllPGs(MTEnum.ChannelEnum ch)
        {
            
                DigitizerConfigurator.WritePGSetups(this[ch].DigitizerMapper);
                DigitizerConfigurator.WritePGEnabled(this[ch].DigitizerMapper);
           
        }

        public void SetExpandedMemoryInstalled(bool installed)
        {
            if (DigitizerConfigurator != null)
            {
                DigitizerConfigurator.ExpandedDigitizerMemoryInstalled = installed;
            }

        }
        public PALEnums.IFDigitizerChipClockType ClockChipType
        {
            get { return clockChipType; }
            set { clockChipType = value; }
        }

        #endregion Accessor Properties

        #region Constructor


        /// <summary>
        /// Every step is wrapped so that failures are logged rather than thrown; an instance can
        /// therefore exist with isAlive false and without factories, threads or DMA buffers when
        /// registration fails. The threads are created here but only started by StartCollection,
        /// and a .NET thread can be started only once.
        /// </summary>
        public PALBridge(List<IChannelAccessPoint> ch, IHardwareIFBoardParameters ifBoard, IIFDigitizerConfigurator ifDigConfigurator,
            IPALBridgeConfigurations configurations)
        {
            try
            {
                PalBridgeConfigurations = configurations;
                configurator = ifDigConfigurator;
                // The configurator receives its pattern-generator options before device
                // registration, so they already apply during the bootup sequence.
                configurator.UseDebug2GBPatterGen = configurations.Debug2GBPatterGen;
                configurator.UseLoopPatterGen = configurations.LoopPatterGen;
                configurator.DigitizerPatternGeneratorSize = configurations.DigitizerPatternGeneratorSize;
               
                if (configurations.OutputDebug)
                {
                    PalELWrapper.SetDebugFlag(configurations.OutputDebug);
                }
                PalELWrapper.SetWriteInfoToCaja(configurations.LogInfoIntoCaja);
                // Registration result; the whole block that builds factories, threads, the timer
                // and the DMA buffers runs only when it is true.
                deviceInitializeAndRegisteredCorrectly = PopulateDeviceInfoListAndRegisterDevice();
                // Info logging to Caja is forced on while the memory configuration and clock chip
                // are reported, and then set back to the configured value.
                PalELWrapper.SetWriteInfoToCaja(true);
                PrintMemoryConfiguration();
                ClockChipType = GetClockChip();
                PalELWrapper.SetWriteInfoToCaja(configurations.LogInfoIntoCaja);

                CreateProcessingIndicatorItems();
                // The simulation thread exists in simulation configuration, or on hardware only
                // when simulateFPGA is set; StartCollection and UnregisterDevice use the same
                // condition.
                if (!palBridgeConfigurations.IsSimulation)
                {
                    if (simulateFPGA)
                    {
                        CreateSimulationThread();
                    }
                }
                else
                {
                    CreateSimulationThread();
                }

                if (deviceInitializeAndRegisteredCorrectly)
                {
                    isAlive = true;
                    // This event is created only here, so SetExt10MhzAutoResetEvent and
                    // ResetExt10MhzAutoResetEvent need a device that registered.
                    ext10MhzAutoResetEvent = new AutoResetEvent(false);
                    freqPlanTable = new FreqPlanVal();
                    palFactoryList = new List<IPALFactory>();
                    // One factory per channel access point, appended in order, so the list
                    // position of a channel must equal its ChannelEnum value for the indexer to
                    // find it.
                    foreach (IChannelAccessPoint aChannel in ch)
                    {
                        PALFactory newFactory = new PALFactory(aChannel, ifBoard, freqPlanTable,
                            configurations.OutputDebug, Is4Port);
                        palFactoryList.Add(newFactory);
                    }

                    gainRangingCoeffs = new GainRangingCoefficients();

                    //Write the bootup sequence.
                    try
                    {
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog("DIGITIZER Starting IFDigitizer Bootup sequence.");
                        // The bootup sequence runs before the worker threads and the timer exist;
                        // if it fails, construction still continues.
                        WriteBootupSequence();
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog("DIGITIZER Completed IFDigitizer Bootup sequence.");

                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception caught in write bootup sequence in palbridge.", ex);
                    }

                    PalELWrapper.WriteInfoToEventLog("FPGA link passed on startup.");

                    try
                    {
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Starting Thread creation of pal");
                        // Create the if cal processor.
                        ifCalProcessor = new IFCalProcessor(this, ifBoard);

                        // Threads are only created here; StartCollection clears their abort flags
                        // and starts them.
                        CreateExt10MhzHandlingThread();
                        CreateIFCalProcessingThread();
                        CreatePulseProcessingThread();
                        CreateTimer();

                        CreateLastFPGACheckStatusResults();
                    }
                    catch (Exception ex)
                    {
                        PalELWrapper.WriteErrorToEventLog("Exception caught in thread creation of ifdigitizer.", ex);
                    }

                    // Outside the inner try, so a failure here goes to the outer catch and skips
                    // the steps that follow.
                    CreateDMABuffer();

                    // Driver debug printing is switched off unless debug output is enabled.
                    if (!palBridgeConfigurations.IsSimulation && !PalELWrapper.writeDebug)
                    {
                        InnovationWrapper.WD_Inno_SetDebugPrintFlag(false);
                    }

                    //enable the ext10MhzClock checking.
                    SetLoss10MHzClockInterrupt(true);
                    WriteByteToRead(32768);

                }

            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in constructor of PalBridge.", ex);
            }
        }

        void PulseProcessing_DisplayMessageEvent(object sender, TwoParamEventArgs<string, MTEnum.DisplayInfoType> e)
        {
            if (DisplayMessageEvent != null)
            {
                DisplayMessageEvent(this, e);
            }
        }

        /// <summary>
        /// On hardware, switches the driver's interrupt for loss of the 10 MHz clock; the
        /// constructor enables it and StopCollection disables it.
        /// </summary>
        private void SetLoss10MHzClockInterrupt(bool enable)
        {
            if (!palBridgeConfigurations.IsSimulation)
            {
                InnovationWrapper.WD_Inno_SetLoss10MHzClockInterruptEnable(enable);
            }
        }



        /// <summary>
        /// Worker threads are background threads, so they do not keep the process alive; each
        /// thread's event starts unsignalled, so its loop blocks until the first trigger.
        /// </summary>
        private void CreateSimulationThread()
        {
            simulationThread = new Thread(new ThreadStart(SimulationWorkerDoWork));
            simulationThread.IsBackground = true;
            simulationThread.Name = "PalClassSimulationThread";
            simulationTrigger = new AutoResetEvent(false);
        }

        private void CreatePulseProcessingThread()
        {
            pulseProcessingThread = new Thread(new ThreadStart(PulseProcessingThreadDoWork));
            pulseProcessingThread.IsBackground = true;
            pulseProcessingThread.Name = "PulseProcessingThread";
            pulseProcessingThreadTrigger = new AutoResetEvent(false);
        }

        private void CreateIFCalProcessingThread()
        {
            ifCalProcessingThread = new Thread(new ThreadStart(IFCalProcessingThreadDoWork));
            ifCalProcessingThread.IsBackground = true;
            ifCalProcessingThread.Name = "IFCalProcessingThread";
            ifCalProcessingThreadTrigger = new AutoResetEvent(false);
        }

        private void CreateExt10MhzHandlingThread()
        {
            ext10MhzHandlingThread = new Thread(new ThreadStart(Ext10MHzHandlingThreadDoWork));
            ext10MhzHandlingThread.IsBackground = true;
            ext10MhzHandlingThread.Name = "Ext10MhzHandlingThread";
            ext10MhzHandlingThreadTrigger = new AutoResetEvent(false);
        }

       

        /// <summary>
        /// Allocates two 16,777,216-byte buffers and, on hardware, registers them with the driver
        /// as index 0 and 1. The data callbacks map index 0 to Buff1 and higher indexes to Buff2,
        /// and the same size is the chunk size in GetCurrentChunkBytes and DetermineChunks, so
        /// changing it means changing all three.
        /// </summary>
        private void CreateDMABuffer()
        {
            //create and do initialization of DMA buffers.
            DMABuffers = new List<byte[]>();
            DMABuffer = new byte[16777216];
            DMABuffers.Add(DMABuffer);
            DMABuffer2 = new byte[16777216];
            DMABuffers.Add(DMABuffer2);
            ActiveBuffName = PALEnums.DMABuffName.Buff1;
            if (!palBridgeConfigurations.IsSimulation)
            {
                InnovationWrapper.WD_Inno_SetDataAddress(DMABuffer, 0, 16777216);
                InnovationWrapper.WD_Inno_SetDataAddress(DMABuffer2, 1, 16777216);
            }
        }

        #endregion Constructor



        #region Callback handling

        /// <summary>
        /// The hardware is written only when the value differs from the static interruptEnabled,
        /// while AcceptCallBackFromDriver is updated on every call. Callers save interruptEnabled,
        /// disable, do their work and pass the saved value back to restore the previous state.
        /// </summary>
        public void SetDMAInterruptEnabled(bool val)
        {
            try
            {
                if (val != interruptEnabled)
                {
                    DigitizerConfigurator.SetDMAInterruptEnabled(val);
                    interruptEnabled = val;
                }
                AcceptCallBackFromDriver = val;
                PalELWrapper.WriteToDebugWindow("SetDMAInterruptEnabled called val is: " + val);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in SetDMAInterruptEnabled of PalClass.", ex);
            }

        }

        /// <summary>
        /// Returns CDCM7005 in simulation, for driver versions below 5, when the driver query
        /// fails, and for any chip the query reports other than LMK04806.
        /// </summary>
        private PALEnums.IFDigitizerChipClockType GetClockChip()
        {
            PALEnums.IFDigitizerChipClockType returnVal = PALEnums.IFDigitizerChipClockType.CDCM7005;
            if (palBridgeConfigurations.IsSimulation)
            {
                return returnVal;
            }
            
            double revision = InnovationWrapper.WD_Inno_GetVersion();
            if (revision >= 5)
            {
                InnovationWrapper.CHIP_CLOCK chip = 0;
                InnovationWrapper.WD_ERROR_CODES val = InnovationWrapper.WD_Inno_GetADCClockFanoutType(out chip);
                if (val == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    if (chip == InnovationWrapper.CHIP_CLOCK.CDCM7005)
                    {
                        returnVal = PALEnums.IFDigitizerChipClockType.CDCM7005;
                    }
                    else if (chip == InnovationWrapper.CHIP_CLOCK.LMK04806)
                    {
                        returnVal = PALEnums.IFDigitizerChipClockType.LMK04806;
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// In simulation it returns before setting the configurator's MemoryModule. On hardware,
        /// MEM_32DDR2 is kept when the version is below 5 or the query fails; the FPGA build
        /// timestamp is logged only for the MEM_32DDR2_SLSD module.
        /// </summary>
        private void PrintMemoryConfiguration()
        {
            if (palBridgeConfigurations.IsSimulation)
            {
                return;
            }
            InnovationWrapper.MEM_MODULE mem = InnovationWrapper.MEM_MODULE.MEM_32DDR2;
            double revision = InnovationWrapper.WD_Inno_GetVersion();
            if (revision >= 5)
            {
                InnovationWrapper.WD_ERROR_CODES val = InnovationWrapper.WD_Inno_GetMemoryConfiguration(out mem);
                if (val == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Digitizer Memory Configuration is " + mem);
                }
                if (mem == InnovationWrapper.MEM_MODULE.MEM_32DDR2_SLSD)
                {
                    InnovationWrapper.TIMESTAMP_DATE date = new InnovationWrapper.TIMESTAMP_DATE();
                    val = InnovationWrapper.WD_Inno_GetTimestampDate(out date);
                    if (val == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                    {
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog(
                            "Digitizer FPGA Build Date is " + date.Month + "/" + date.Day + "/" + date.Year);
                    }
                    InnovationWrapper.TIMESTAMP_TIME time = new InnovationWrapper.TIMESTAMP_TIME();
                    val = InnovationWrapper.WD_Inno_GetTimestampTime(out time);
                    if (val == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                    {
                        PalELWrapper.WriteToDebugWindowAndInfoToEventLog(
                            "Digitizer FPGA Build Time is " + time.Hour + ":" + time.Minute + ":" + time.Second);
                    }

                }
            }
            DigitizerConfigurator.MemoryModule = mem;
        }

        private bool PopulateDeviceInfoListAndRegisterDevice()
        {
            //Write to the EVENT LOG only at this point, not to debug window
            PalELWrapper.WriteInfoToEventLog("Inside PopulateDeviceInfoListAndRegisterDevice() of Pal Class");
            bool returnVal = true;
            // Returns true only when registration succeeds and the configurator then reports PCIe
            // ready.
            if ( DigitizerConfigurator.PopulateDeviceInfoListAndRegisterDevice())
            {
                
                returnVal = DigitizerConfigurator.CheckPCIeReady();
                if (!returnVal)
                {
                    PalELWrapper.WriteToDebugWindowAndInfoToEventLog("PCIe not ready.");
                }
            }
            else 
            {
                returnVal = false;
            }
            
            return returnVal;
        }

        #endregion Callback handling







        #region IPalBridge Methods

        public bool IsStarted
        {
            get { return isStarted; }
        }

        /// <summary>
        /// Starts the processing threads and registers the driver callbacks.
        /// </summary>
        public void StartCollection()
        {
            // The 10 MHz worker starts and the driver callbacks are installed before isSweeping is
            // set, so data interrupts are handled only once the pulse worker is about to start.
            // Each abort flag is cleared before its thread starts; otherwise the loop would exit
            // at once.
            isStarted = true;
            isAbortExt10MHzHandlingThread = false;
            ext10MhzHandlingThread.Start();
            InitCallback();
            isSweeping = true;
            isAbortPulseProcessingThread = false;
            pulseProcessingThread.Start();
            // The simulation thread exists only under this same condition, as created in the
            // constructor.
            if (palBridgeConfigurations.IsSimulation || simulateFPGA)
            {
                isAbortSimulationTrigger = false;
                simulationThread.Start();
            }
            
            isAbortIFCalProcessingThread = false;
            ifCalProcessingThread.Start();
                
        }


        /// <summary>
        /// Stops the thread whenever application is closed.
        /// </summary>
        public void StopCollection()
        {
            // Clearing isAlive first makes HandleDataFromFPGA skip processing, and the interrupts
            // are switched off before the workers are stopped.
            isAlive = false;
            SetLoss10MHzClockInterrupt(false);
            SetDMAInterruptEnabled(false);
            try
            {
                // Each worker is stopped the same way: set its abort flag, set its event to wake
                // it, allow 5 ms, abort the thread if it is still alive, then dispose the event.
                // Each one is in its own try so a failure does not skip the rest.
                if (ifCalProcessingThreadTrigger != null)
                {
                    isAbortIFCalProcessingThread = true;
                    ifCalProcessingThreadTrigger.Set();
                    Thread.Sleep(5);
                    if (ifCalProcessingThread.IsAlive)
                    {
                        ifCalProcessingThread.Abort();
                    }
                    ifCalProcessingThreadTrigger.Dispose();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught when trying to release ifCalProcessingThread of PalClass.cs.", ex);
            }
            try
            {
                if (ext10MhzHandlingThread != null)
                {
                    isAbortExt10MHzHandlingThread = true;
                    ext10MhzHandlingThreadTrigger.Set();
                    Thread.Sleep(5);
                    if (ext10MhzHandlingThread.IsAlive)
                    {
                        ext10MhzHandlingThread.Abort();
                    }
                    ext10MhzHandlingThreadTrigger.Dispose();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught when trying to release ext10MhzThread of PalClass.cs.", ex);
            }
            try
            {
                if (pulseProcessingThread != null)
                {
                    isAbortPulseProcessingThread = true;
                    pulseProcessingThreadTrigger.Set();
                    Thread.Sleep(5);
                    if (pulseProcessingThread.IsAlive)
                    {
                        pulseProcessingThread.Abort();
                    }
                    pulseProcessingThreadTrigger.Dispose();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught when trying to release pulseProcessingThread of PalClass.cs.", ex);
            }
            try
            {
                if (simulationThread != null)
                {
                    isAbortSimulationTrigger = true;
                    simulationTrigger.Set();
                    Thread.Sleep(5);
                    if (simulationThread.IsAlive)
                    {
                        simulationThread.Abort();
                    }
                    simulationTrigger.Dispose();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught when trying to release simulationThread of PalClass.cs.", ex);
            }
            
            // Device close runs last, after all workers have been stopped.
            UnregisterDevice();
        }

        private void InitCallback()
        {
            // Installs the data and 10 MHz callbacks with the driver on hardware only; in
            // simulation the simulation loop triggers the workers instead.
            if (!palBridgeConfigurations.IsSimulation)
            {
                dataCallbackDelegate = dataCallbackHandle;
                ext10MhzCallbackDelegate = ext10MhzCallbackHandle;
                InnovationWrapper.WD_Inno_SetUserCallBack(
                    dataCallbackDelegate, ext10MhzCallbackDelegate);
            }
        }

        /// <summary>
        /// This method is not used by us.
        /// </summary>
        public void AbortThread()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Stores the background worker used by the application.
        /// <seealso cref="System.ComponentModel.BackgroundWorker"/>
        /// </summary>
        /// <param name="obj">Background worker thread</param>
        public void Subscribe(BackgroundWorker obj)
        {
            backgroundWorker = obj;
        }

        /// <summary>
        /// Returns false if the device close or the library uninit fails. The library is
        /// uninitialized only after a successful close, and both run under PalLock with a 30-second
        /// TimedLock, so an in-progress HandleDataFromFPGA holds them off. Exceptions are logged
        /// and the current result is returned.
        /// </summary>
        private bool UnregisterDevice()
        {
            bool returnVal = true;
            if (palBridgeConfigurations.IsSimulation || simulateFPGA)
            {
                // In simulation the simulation trigger is closed here as well, after
                // StopCollection has already disposed it; the closed-handle check skips the Close
                // in that case.
                if (!simulationTrigger.SafeWaitHandle.IsClosed)
                {
                    simulationTrigger.Close();
                }
            }
            if (DeviceInitializeAndRegisteredCorrectly && !palBridgeConfigurations.IsSimulation)
            {
                try
                {
                    using (TimedLock tLock = TimedLock.Lock(PalLock, new TimeSpan(0, 0, 30)))
                    {


                        //Objects must be deleted in the opposite order that they are created.
                        InnovationWrapper.WD_ERROR_CODES ret = InnovationWrapper.WD_Inno_DeviceClose();
                        if (ret != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                        {
                            returnVal = false;
                            PalELWrapper.WriteErrorToEventLog("FAILED to close device in PalClass");
                        }
                        else
                        {
                            PalELWrapper.WriteInfoToEventLog("SUCCESSFULLY closed device in PalClass ");
                        }
                        if (returnVal)
                        {
                            ret = InnovationWrapper.WD_Inno_LibUninit();
                            if (ret != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                            {
                                returnVal = false;
                                PalELWrapper.WriteErrorToEventLog("Failed to uninit the INNODRIVER library in PalClass");
                            }
                            else
                            {
                                PalELWrapper.WriteInfoToEventLog("SUCCESSFULLY uninit the INNODRIVER library in PalClass");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Exception caught trying to unregister device in PalBridge." + ex);
                }
            }
            return returnVal;
        }

        private bool IsCancel
        {
            get
            {
                // Treated as cancelled when there is no active channel.
                bool returnVal = true;
                if (ActivePalChannel != null)
                {
                    returnVal = ActivePalChannel.ProcessingParams.IsCancel;
                }
                // Reading this property clears the progress indicator whenever it returns true, so
                // each check has that side effect.
                if (returnVal)
                {
                    ClearProcessingIndicator();
                }
                return returnVal;
            }
        }


        private bool IsAbortIFCal
        {
            get { return isAbortIFCal; }
            set { isAbortIFCal = value; }
        }

        /// <summary>
        /// This method handles the data from the FPGA when IF Cal is running.
        /// </summary>
        private void HandleDataForIfCal()
        {
            // Processes one IF cal chunk and adds its size to ByteCounter. Once the whole capture
            // is counted, the data goes to the IF cal processor and its next step is triggered,
            // with the counter reset in the finally. Example: 40,000,000 needed bytes arrive as
            // 16,777,216 + 16,777,216 + 6,445,568, and the third chunk completes the capture.
            // Exceptions are logged here, and the step always ends as HandlingDataCompleted.
            try
            {
                SetPulseProgStep(PALEnums.PulseProgStep.HandlingData);
                if (!IsAbortIFCal)
                {
                    long processingBytes = 0;
                    try
                    {
                        // Get the processing results from processed data.
                        processingBytes = ProcessDataForIFCal();
                        SetPulseProgStep(PALEnums.PulseProgStep.ProcessingCompleted);
                        ByteCounter += processingBytes;
                        if (ByteCounter >= TotalBytesNeeded)
                        {
                            try
                            {
                                SetPulseProgStep(PALEnums.PulseProgStep.PackingData);
                                // Pack the data and send to ifCalHandler
                                ifCalProcessor.AccumulateData(ActivePalChannel.DigitizerProcessing);
                                ifCalProcessor.TriggerNextStep();
                                SetPulseProgStep(PALEnums.PulseProgStep.ReadyForNextData);
                            }
                            catch (Exception ex)
                            {
                                PalELWrapper.WriteErrorToEventLog("Exception occurred in HandleDataFromFPGA when bytecounter is reached.", ex);
                            }
                            finally
                            {
                                ByteCounter = 0;
                            }

                        }
                        else
                        {
                            // With no hardware in simulation, the next chunk is requested by
                            // waking the simulation loop.
                            if (this.palBridgeConfigurations.IsSimulation)
                            {
                                TriggerSimulationWorker();
                            }
                        }
                        // Re-arms the driver callback for the next chunk whether or not the
                        // capture is complete.
                        SetAcceptCallBack(true);
                        if (TotalNumberOfPoints <= NumberOfPointsProcessed)
                        {
                            NumberOfPointsProcessed = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in HandleDataFromFPGA.", ex);
            }
            finally
            {
                SetPulseProgStep(PALEnums.PulseProgStep.HandlingDataCompleted);
            }
        }

        /// <summary>
        /// Handle the data from the FPGA when pulse measurement is running.
        /// </summary>
        private void HandleDataFromFPGA()
        {
            // Runs one data chunk under PalLock with a 180-second TimedLock. The chunk is
            // processed and counted; when TotalBytesNeeded is reached, gain ranging decides
            // whether the data is kept. Kept data is packed and either sent or the point is
            // retriggered; otherwise the point is retriggered with new gains. Every exception is
            // logged rather than thrown, and the step ends as HandlingDataCompleted.
            try
            {
                // The returned data means the programming config is no longer waiting for it.
                if (ProgramConfig.WaitingForDataToReturn)
                {
                    ProgramConfig.WaitingForDataToReturn = false;
                }
                SetPulseProgStep(PALEnums.PulseProgStep.HandlingData);
                using (TimedLock Lock = TimedLock.Lock(PalLock, new TimeSpan(0, 0, 180)))
                {
                    PalELWrapper.WriteToDebugWindow("entering HandleDataFromFPGA");
                    if (isAlive)
                    {
                        SetPulseProgStep(PALEnums.PulseProgStep.PerformProcessing);
                        if (isStarted && isSweeping && !IsCancel)
                        {
                            long processingBytes = 0;
                            try
                            {
                                try
                                {
                                    DisplayProcessingMessage();
                                    // Get the processing results from processed data.
                                    processingBytes = ProcessData();
                                    // Cancel is checked again because it may be set during the
                                    // long processing step. Returning here leaves ByteCounter
                                    // unchanged, and the outer finally still marks the step
                                    // complete.
                                    if (IsCancel)
                                    {
                                        ClearProcessingIndicator();
                                        return;
                                    }
                                    SetPulseProgStep(PALEnums.PulseProgStep.ProcessingCompleted);
                                    ByteCounter += processingBytes;
                                    if (ByteCounter >= TotalBytesNeeded)
                                    {
                                        try
                                        {
                                            if (!IsCancel)
                                            {
                                                
                                                // False means the gain ranging asked for a remeasure
                                                // with changed gains, so this data is dropped and
                                                // the point is retriggered for overrange.
                                                bool keepMeasurement = handleGainRanging();
                                                if (keepMeasurement)
                                                {
                                                    SetPulseProgStep(PALEnums.PulseProgStep.PackingData);
                                                    // Pack data for PulseLogic
                                                    byte[][] tracePointsInByteFake;
                                                    PackDataToSendToMT(out tracePointsInByteFake);
                                                    IPalProcessingParam param = ActivePalChannel.ProcessingParams;
                                                    uint start = param.TraceDescriptor.TraceStartIndex;
                                                    uint stop = param.TraceDescriptor.TraceStopIndex;
                                                    // When the processing parameters refuse the start
                                                    // and stop indexes, the point is retriggered without
                                                    // the overrange flag.
                                                    if (param.CheckIfCanSendMeasurement(start, stop))
                                                    {
                                                        //Essentially only matters for leveling mode.
                                                        if (ActivePalChannel.ProcessingParams.ReadyForIndexUpdate)
                                                        {
                                                            // Data is sent and the indexes advanced only when
                                                            // the parameters are ready for an index update;
                                                            // otherwise the packed trace is not sent, but the
                                                            // step still moves to ReadyForNextData.
                                                            SendData(tracePointsInByteFake);
                                                            ActivePalChannel.ProcessingParams.UpdateIndexes(ActivePalChannel.ProcessingParams.TraceDescriptor.TraceStartIndex,
                                                                ActivePalChannel.ProcessingParams.TraceDescriptor.TraceStopIndex);
                                                        }
                                                        SetPulseProgStep(PALEnums.PulseProgStep.ReadyForNextData);
                                                        ClearProcessingIndicator();
                                                    }
                                                    else
                                                    {
                                                        RetriggerPoint(false);
                                                    }
                                                }
                                                else
                                                {
                                                    RetriggerPoint(true);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ClearProcessingIndicator();
                                            PalELWrapper.WriteErrorToEventLog("Exception occurred in HandleDataFromFPGA when bytecounter is reached.", ex);
                                        }
                                        finally
                                        {
                                            // The counter is cleared in finally so that the next
                                            // callback starts a new acquisition, even after an
                                            // exception or a retrigger.
                                            ByteCounter = 0;
                                        }

                                    }
                                    else
                                    {
                                        // In simulation the next chunk is requested from the
                                        // simulation loop, because no driver interrupt will come.
                                        if (this.palBridgeConfigurations.IsSimulation)
                                        {
                                            TriggerSimulationWorker();
                                        }
                                    }
                                    SetAcceptCallBack(true);
                                    // Once the packed points reach the total, the point count
                                    // starts again from 0.
                                    if (TotalNumberOfPoints <= NumberOfPointsProcessed)
                                    {
                                        NumberOfPointsProcessed = 0;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ClearProcessingIndicator();
                                    PalELWrapper.WriteErrorToEventLog("Exception occurred in HandleDataFromFPGA.", ex);
                                }
                            }
                            finally
                            {
                                PalELWrapper.WriteToDebugWindow("Exiting from HandleDataFromFPGA");
                            }
                        }
                        else
                        {
                            ClearProcessingIndicator();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClearProcessingIndicator();
                PalELWrapper.WriteErrorToEventLog("Exception occurred in HandleDataFromFPGA.", ex);

            }
            finally
            {
                SetPulseProgStep(PALEnums.PulseProgStep.HandlingDataCompleted);
            }
        }

        /// <summary>
        /// Unless cancelled, clears the byte count and asks the active channel's processing
        /// parameters to measure the current point again; the flag tells them whether the retrigger
        /// is due to overrange. The progress step ends as HandlingDataCompleted even if this fails.
        /// </summary>
        private void RetriggerPoint(bool isforOverranged)
        {
            try
            {
                if (!IsCancel)
                {
                    PalELWrapper.WriteToDebugWindow("Retrigger needed.");
                    ByteCounter = 0;
                    ActivePalChannel.ProcessingParams.ReTriggerCurrentPoint(isforOverranged);
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in RetriggerPoint.", ex);
            }
            finally
            {
                SetPulseProgStep(PALEnums.PulseProgStep.HandlingDataCompleted);
            }
        }

        #region Handle Gain Ranging

        /// <summary>
        /// Converts a gain state to the value written to the VGA: Low gives 18, or 12 in high band;
        /// High gives 63 in either band.
        /// </summary>
        private uint GetGain(PALEnums.GainState state)
        {
            uint returnVal = 18;
            if (state == PALEnums.GainState.Low)
            {
                returnVal = 18;
                if (ProgramConfig.HighLowBand == PALEnums.HighLowBand.HighBand)
                {
                    returnVal = 12;
                }
                    
            }
            else
            {
                returnVal = 63;
                if (ProgramConfig.HighLowBand == PALEnums.HighLowBand.HighBand)
                {
                    returnVal = 63;
                }
                
            }
            return returnVal;
        }

        /// <summary>
        /// Copies the gain state chosen by the processing for each VGA reference channel into the
        /// active ProgramConfig and converts it with GetGain; the next ConfigureVGA then writes
        /// only the channels whose value changed.
        /// </summary>
        private void HandleGainRangingSettingForRemeasure()
        {
            foreach (KeyValuePair<PALEnums.VGARefChannel, IGainRangingControl> pair in ProgramConfig.GainRangingCtrl)
            {
                pair.Value.GainState = ActivePalChannel.DigitizerProcessing.GainRangeSetting[pair.Key];
                pair.Value.GainVal = GetGain(pair.Value.GainState);
            }
        }

        /// <summary>
        /// Logs one receiver's peak with the gain state of its VGA channel.
        /// </summary>
        private void OutputPeakToDebug(int peak, MTEnum.PulseReceiverType type, PALEnums.GainState state)
        {
            PalELWrapper.WriteToDebugWindow("Peak value for : " + type + " is at " 
                + peak + " Gain state is : " + state);
        }

        /// <summary>
        /// Maps DA1, DA2, DB1 and DB2 to VGA channels A1, A2, B1 and B2; any other receiver falls
        /// back to A1.
        /// </summary>
        private PALEnums.VGARefChannel GetVGARefChannelBaseOnRcvr(MTEnum.PulseReceiverType type)
        {
            PALEnums.VGARefChannel returnVal = PALEnums.VGARefChannel.A1;
            switch (type)
            {
                case MTEnum.PulseReceiverType.DA1:
                    returnVal = PALEnums.VGARefChannel.A1;
                    break;
                case MTEnum.PulseReceiverType.DA2:
                    returnVal = PALEnums.VGARefChannel.A2;
                    break;
                case MTEnum.PulseReceiverType.DB1:
                    returnVal = PALEnums.VGARefChannel.B1;
                    break;
                case MTEnum.PulseReceiverType.DB2:
                    returnVal = PALEnums.VGARefChannel.B2;
                    break;
                default:
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// this is where it make the call to change gain setting if there is over flow / low peak.
        /// </summary>
        /// <returns>return true to process the data depending on the overflow low peak state.
        /// Return false indicates we need a remeasure and the data is destroyed.
        /// </returns>
        private bool handleGainRanging()
        {
            
            // Acts only on hardware with gain ranging enabled; in simulation it returns true, so
            // the data is kept. A remeasure flag applies the new gain settings and returns false.
            // Overflow at low gain only raises an overrange message, and the data is still kept.
            // The peaks are logged in both cases.
            bool returnVal = true;
            if (!palBridgeConfigurations.IsSimulation && ActivePalChannel.ProcessingParams.IsGainRangingEnabled)
            {
                if (ActivePalChannel.DigitizerProcessing.GainRangeReMeasureFlag)
                {
                    HandleGainRangingSettingForRemeasure();
                    returnVal = false;
                }
                else if (ActivePalChannel.DigitizerProcessing.GainRangeLowGainOverFlowFlag)
                {
                    if (DisplayMessageEvent != null)
                    {
                        DisplayMessageEvent(this, new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(
                            ActivePalChannel.ChannelAccessPoint.ChanNum.ToString() + ": IF signal overrange detected.",
                            MTEnum.DisplayInfoType.Error));
                    }
                }

                foreach (KeyValuePair<MTEnum.PulseReceiverType, int> pair in ActivePalChannel.DigitizerProcessing.GainRangePeak)
                {
                    OutputPeakToDebug(pair.Value, pair.Key, ActivePalChannel.DigitizerProcessing.GainRangeSetting[GetVGARefChannelBaseOnRcvr(pair.Key)]);
                }
            }
            return returnVal;
        }

        #endregion Handle Gain Ranging

        /// <summary>
        /// The argument is cast to a jagged byte array. Unless cancelled, it is passed to
        /// dspInterfaceClass with the active channel number; dspInterfaceClass comes from the
        /// DspInterfaceClass property and must be set before data arrives.
        /// </summary>
        private void SendData(object msg)
        {
            byte[][] tracePointsInByte = msg as byte[][];
            if (!IsCancel)
            {
                SetPulseProgStep(PALEnums.PulseProgStep.DataGivenToBackgroundThread);
                dspInterfaceClass.SetRawPulseData(tracePointsInByte, ActivePalChannel.ChannelAccessPoint.ChanNum);
            }
            else
            {
                PalELWrapper.WriteInfoToEventLog("Cancel is called in HandleDataFromFPGA.");
            }
        }

        /// <summary>
        /// Marshals the structure into a new array of Marshal.SizeOf bytes through a pinned handle
        /// and frees the handle once the copy is done. ConstructTraceData and PackDataToSendToMT
        /// copy sizeof bytes of these arrays, so the marshaled and unmanaged sizes of the
        /// structures must agree.
        /// </summary>
        private byte[] RawSerializeEx(Object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            Byte[] rawdatas = new Byte[rawsize];
            GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            Marshal.StructureToPtr(anything, buffer, false);
            handle.Free();
            return rawdatas;
        }

        /// <summary>
        /// Get the rawdata from in FPGA.
        /// First, check if it is simulated or not
        /// </summary>
        /// <returns>true, if it passes all the checking criteria</returns>
        public bool GetRawData()
        {
            // Points the processing at the active DMA buffer in every case except simulation
            // without simulateFPGA, where simulated data for the current chunk is generated
            // instead. The result is true in all cases.
            if (palBridgeConfigurations.IsSimulation)
            {
                if (simulateFPGA)
                {
                    ActivePalChannel.DigitizerProcessing.PointerA1B1 = ActiveDMABuff;
                }
                else
                {
                    ActivePalChannel.DigitizerProcessing.GenerateSimulatedData(TotalBytesNeeded, GetCurrentChunkBytes(), ByteCounter, true);
                }
            }
            else if (simulateFPGA)
            {
                ActivePalChannel.DigitizerProcessing.PointerA1B1 = ActiveDMABuff;
            }
            else
            {
                ActivePalChannel.DigitizerProcessing.PointerA1B1 = ActiveDMABuff;
            }
            return true;
        }

        /// <summary>
        /// Copies the message header, the trace descriptor and the trace points into the output byte array.
        /// </summary>
        /// <param name="traceDescriptor">The trace descriptor.</param>
        /// <param name="pcMsgHeader">The message header.</param>
        /// <param name="traceMemoryStream">The serialized trace points.</param>
        /// <param name="tracePointsInByte">The output byte array.</param>
        /// <param name="numByteTracePoints">The number of trace point bytes to copy.</param>
        private unsafe void ConstructTraceData(DspConst.TRACE_HEAD traceDescriptor, DspConst.PCMSG_HEADER pcMsgHeader, MemoryStream traceMemoryStream,
            Byte[] tracePointsInByte, uint numByteTracePoints)
        {
            // Lays out the message as the first 48 bytes of the serialized header, then the
            // serialized trace descriptor, then numByteTracePoints bytes of trace points. The
            // output array must hold at least 48 + sizeof(TRACE_HEAD) + numByteTracePoints bytes;
            // PackDataToSendToMT allocates exactly that.
            Byte[] inBuff1 = RawSerializeEx(pcMsgHeader);
            Byte[] x1 = RawSerializeEx(traceDescriptor);
            Byte[] p1 = traceMemoryStream.ToArray();
            fixed (byte* pSrc = inBuff1, pX1 = x1, pP1 = p1, pY1 = tracePointsInByte)
            {
                byte* src = pSrc, dst = pY1, x1dst = pX1, p1dst = pP1;
                for (int j = 0; j < 48; j++)
                {
                    *dst = *src;
                    src++;
                    dst++;
                }

                for (int j = 0; j < sizeof(DspConst.TRACE_HEAD); j++)
                {
                    *dst = *x1dst;
                    x1dst++;
                    dst++;
                }

                for (int j = 0; j < numByteTracePoints; j++)
                {
                    *dst = *p1dst;
                    p1dst++;
                    dst++;
                }
            }
        }

        private bool IsReadyForData()
        {
            return true;
        }

        /// <summary>
        /// Failures are logged and not thrown, so progress tracking cannot stop data handling, for
        /// example when no active channel exists.
        /// </summary>
        private void SetPulseProgStep(PALEnums.PulseProgStep step)
        {
            try
            {
                ActivePalChannel.ProcessingParams.ProgStep = step;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurs in SetPulseProgStep of PalClass.cs", ex);
            }
        }

  

        /// <summary>
        /// The first sync location is read only on the first chunk of an acquisition (ByteCounter
        /// 0); later chunks keep the value stored on the processing object.
        /// </summary>
        private void GetFirstSyncPointer()
        {
            try
            {
                if (ByteCounter == 0)
                {
                    PalELWrapper.WriteToDebugWindow("Getting first sync location.");
                    long firstSyncPointer = DigitizerConfigurator.GetFirstSyncControlLocation(128);
                    ActivePalChannel.DigitizerProcessing.ADPFirstSync = firstSyncPointer;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occurred in GetFirstSyncPointer of PalClass.", ex);
            }
        }
    
        /// <summary>
        /// Process the data.
        /// Get rawData, then set the pointer to the rawData,
        /// Get the first sync pointer for next iteration call
        /// Call PerformPulseProcessing on the digitizer processing.
        /// </summary>
        /// <returns>The number of bytes processed</returns>
        private long ProcessData()
        {
            // Returns the size of the current chunk as the number of bytes processed, or 0 when
            // cancelled. The chunk size is computed before GetRawData, and the first-sync lookup
            // runs before PerformPulseProcessing, because both still see the ByteCounter of the
            // chunk now being processed.
            long processedData = 0;
            if (!IsCancel)
            {
                processedData = GetCurrentChunkBytes();
                GetRawData();
                GetFirstSyncPointer();
                ActivePalChannel.DigitizerProcessing.ActivePalChannel = ActivePalChannel;
                ActivePalChannel.DigitizerProcessing.PerformPulseProcessing(TotalBytesNeeded, processedData, ByteCounter);
                // check if synch marking is found or not 
                if (ActivePalChannel.DigitizerProcessing.SyncMarkingNotFound)
                {
                    PalELWrapper.WriteToDebugWindow("Synch marking not found.");
                    if (DisplayMessageEvent != null)
                    {
                        DisplayMessageEvent(this, new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(
                            "Sync Marking not found. Data may be invalid.",
                            MTEnum.DisplayInfoType.Error
                            ));
                    }
                }
            }
            return processedData;
        }

        /// <summary>
        /// Process the data for IFCal.
        /// Get rawData, then set the pointer to the rawData,
        /// </summary>
        /// <returns>The number of bytes processed</returns>
        private long ProcessDataForIFCal()
        {
            // Same chunk accounting as ProcessData, but there is no first-sync lookup and no sync
            // warning; returns 0 when the IF cal abort flag is set.
            long processedData = 0;
            if (!isAbortIFCal)
            {
                processedData = GetCurrentChunkBytes();
                ActivePalChannel.DigitizerProcessing.ActivePalChannel = ActivePalChannel;
                GetRawData();
                ActivePalChannel.DigitizerProcessing.PerformIFCalProcessing(TotalBytesNeeded, processedData, ByteCounter);
            }
            return processedData;
        }

        /// <summary>
        /// Returns the bytes due in the next chunk: the whole total when one chunk is enough,
        /// otherwise 16,777,216, or less for the last part. Example: with 40,000,000 needed (3
        /// chunks) and 33,554,432 already counted, 33,554,432 + 16,777,216 exceeds the total, so
        /// 6,445,568 is returned.
        /// </summary>
        private long GetCurrentChunkBytes()
        {
            long bytesNeeded = 16777216;
            if (TotalChunksNeeded <= 1)
            {
                bytesNeeded = TotalBytesNeeded;
            }
            else if ((ByteCounter + 16777216) > TotalBytesNeeded)
            {
                bytesNeeded = TotalBytesNeeded - ByteCounter;
            }
            return bytesNeeded;
        }

        private void GetData(int i)
        {
            DspConst.TRACE_PER_POINT pipDate = new DspConst.TRACE_PER_POINT();
            pipDate.a1.real = (float)ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i].Real;
            // negate the sign of Imag to match legacy synthesized receiver phase
            pipDate.a1.imag = (float)-ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i].Imag;
            pipDate.b1.real = (float)ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i].Real;
            pipDate.b1.imag = (float)-ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i].Imag;
            pipDate.b2.real = (float)ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i].Real;
            pipDate.b2.imag = (float)-ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i].Imag;
            pipDate.a2.real = (float)ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i].Real;
            pipDate.a2.imag = (float)-ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i].Imag;


            // Gives a very small complex value for any numbers that would be converted into 0, to avoid a divide by zero.
            if (pipDate.b1.real == 0 && pipDate.b1.imag == 0)
            {
                pipDate.b1.real = 0.00000000000000000001f;
            }
            if (pipDate.b2.real == 0 && pipDate.b2.imag == 0)
            {
                pipDate.b2.real = 0.00000000000000000001f;
            }
            if (pipDate.a1.real == 0 && pipDate.a1.imag == 0)
            {
                pipDate.a1.real = 0.00000000000000000001f;
            }
            if (pipDate.a2.real == 0 && pipDate.a2.imag == 0)
            {
                pipDate.a2.real = 0.00000000000000000001f;
            }

            // Set reference and measA1A2 to zero.
            pipDate.dc1 = pipDate.dc2 = 0;
            PIPData.Add(pipDate);
        }

        private void PackDataForIFCal ()
        {
            if (!IsCancel)
            {
                ifCalProcessor.AccumulateData(ActivePalChannel.DigitizerProcessing);
            }
        }


        private List<DspConst.TRACE_PER_POINT> PIPData = new List<DspConst.TRACE_PER_POINT>();

        /// <summary>
        /// Gets the correct gain coefficient, if gain ranging coeff exists, if does not exists, just returns 1.
        /// </summary>
        /// <param name="ifBnd">The io freq band</param>
        /// <param name="bnd">The low high band state</param>
        /// <param name="refCh">The input ref channel that needs the gain coefficient</param>
        /// <returns></returns>
        private FloatComplex GetAppropriateGainCoeff(PALEnums.IFFreqEnum ifBnd, PALEnums.HighLowBand bnd, PALEnums.VGARefChannel refCh)
        {
            // Returns 1+0j when no coefficients exist, so dividing by it leaves the data
            // unchanged; otherwise the low-band or high-band value for the IF band and VGA
            // channel.
            FloatComplex returnVal = new FloatComplex(1f, 0f);
            if (GainRangingCoeff != null && GainRangingCoeff.Exists)
            {
                returnVal = GainRangingCoeff.Coefficients[ifBnd].GainVal[refCh].LowBandVal;
                if (bnd == PALEnums.HighLowBand.HighBand)
                {
                    returnVal = GainRangingCoeff.Coefficients[ifBnd].GainVal[refCh].HighBandVal;
                }
            }
            return returnVal;
        }

        private PALEnums.IFFreqEnum CurrentIFFreqBnd
        {
            // Derived from the IF frequency of the active ProgramConfig each time it is read.
            get { return HelperClass.GetIFFreqEnumBaseOnFreq(ProgramConfig.IFFreq); }
        }

        private string writeoutputDataBeforeGain(int i)
        {
            string debug = "Raw data before applying gain ranging coeffs" + System.Environment.NewLine;
            try
            {
                // An exception while formatting, such as a missing receiver key, is logged and the
                // text built so far is returned.
                debug += "DA1 is " + GetLogMagAndPhaseVal(ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i]) + System.Environment.NewLine;
                debug += "DA2 is " + GetLogMagAndPhaseVal(ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i]) + System.Environment.NewLine;
                debug += "DB1 is " + GetLogMagAndPhaseVal(ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i]) + System.Environment.NewLine;
                debug += "DB2 is " + GetLogMagAndPhaseVal(ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i]) + System.Environment.NewLine;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in writeOutputDataBeforeGain.", ex);
            }
            return debug;
        }

        /// <summary>
        /// Only the four 2-port receivers have names; any other receiver type gives "NA".
        /// </summary>
        private string GetDigitizerRcvrStr(MTEnum.PulseReceiverType type)
        {
            string returnVal = "";
            switch (type)
            {
                case MTEnum.PulseReceiverType.DA1:
                    returnVal = "DA1";
                    break;
                case MTEnum.PulseReceiverType.DA2:
                    returnVal = "DA2";
                    break;
                case MTEnum.PulseReceiverType.DB1:
                    returnVal = "DB1";
                    break;
                case MTEnum.PulseReceiverType.DB2:
                    returnVal = "DB2";
                    break;
                default:
                    returnVal = "NA";
                    break;
            }
            return returnVal;
        }

        private string writeoutputDataAfterGain(MTEnum.PulseReceiverType type, FloatComplex val)
        {
            string debug = "Gain ranging coeff applied for " + GetDigitizerRcvrStr(type);
            try
            {
                debug += " result is " + GetLogMagAndPhaseVal(val) + System.Environment.NewLine;
               
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in writeoutputDataAfterGain.", ex);
            }
            return debug;
        }

        private void AssignTracePoint(ref DspConst.CMPLX tracePoint, MTEnum.PulseReceiverType type, int i)
        {
            // The value is narrowed to float with its imaginary part negated. A sample that is
            // exactly 0+0j is stored as 1e-20+0j instead.
            tracePoint.real = (float)ActivePalChannel.DigitizerProcessing.OutputData[type][i].Real;
            tracePoint.imag = (float)-ActivePalChannel.DigitizerProcessing.OutputData[type][i].Imag;

            if (tracePoint.real == 0 && tracePoint.imag == 0)
            {
                tracePoint.real = 0.00000000000000000001f;
            }
        }

        /// <summary>
        /// On a 4-port set, test-set receivers share digitizer receivers in pairs: DA1 and DA2 read
        /// DA1, DA3 and DA4 read DA2, DB1 and DB2 read DB1, DB3 and DB4 read DB2. On a 2-port set
        /// the four 2-port receivers map to themselves and anything else falls back to DA1.
        /// </summary>
        private MTEnum.PulseReceiverType GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType type)
        {
            MTEnum.PulseReceiverType returnVal = MTEnum.PulseReceiverType.DA1;
            if (Is4Port)
            {
                switch (type)
                {
                    case MTEnum.PulseReceiverType.DA1:
                    case MTEnum.PulseReceiverType.DA2:
                        returnVal = MTEnum.PulseReceiverType.DA1;
                        break;
                    case MTEnum.PulseReceiverType.DA3:
                    case MTEnum.PulseReceiverType.DA4:
                        returnVal = MTEnum.PulseReceiverType.DA2;
                        break;
                    case MTEnum.PulseReceiverType.DB1:
                    case MTEnum.PulseReceiverType.DB2:
                        returnVal = MTEnum.PulseReceiverType.DB1;
                        break;
                    case MTEnum.PulseReceiverType.DB3:
                    case MTEnum.PulseReceiverType.DB4:
                        returnVal = MTEnum.PulseReceiverType.DB2;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case MTEnum.PulseReceiverType.DA1:
                    case MTEnum.PulseReceiverType.DA2:
                        returnVal = type;
                        break;
                    case MTEnum.PulseReceiverType.DB1:
                    case MTEnum.PulseReceiverType.DB2:
                        returnVal = type;
                        break;
                    default:
                        returnVal = MTEnum.PulseReceiverType.DA1;
                        break;
                }
            }
            return returnVal;
        }

        // Response table bit field for each measurement parameter, indexed by the parameter value.
        private static readonly ushort[] responseTableBitFields = new ushort[]
        {
            0x00, 0x31, 0x32, 0x33, 0x11, 0x21, 0x12, 0x22, 0x13, 0x23,
            0x31, 0x32, 0x34, 0x38, 0x51, 0x52, 0x54, 0x58, 0x91, 0x92,
            0x94, 0x98, 0x61, 0x62, 0x64, 0x68, 0xA1, 0xA2, 0xA4, 0xA8,
            0xC1, 0xC2, 0xC4, 0xC8, 0x35, 0x39, 0x36, 0x3A, 0x55, 0x59,
            0x56, 0x5A, 0x95, 0x99, 0x96, 0x9A, 0x65, 0x69, 0x66, 0x6A,
            0xA5, 0xA9, 0xA6, 0xAA, 0xC5, 0xC9, 0xC6, 0xCA, 0x03, 0x0C
        };

        /// <summary>
        /// Uses the parameter's integer value as an index into responseTableBitFields; a value
        /// outside the 60 entries (0 to 59) returns 0 instead of throwing.
        /// </summary>
        private ushort DecipherTranslationTableToResponseTableBitField(DspConst.MEAS_PARAM param)
        {
            ushort returnVal = 0;
            int index = (int)param;
            if (index >= 0 && index < responseTableBitFields.Length)
            {
                returnVal = responseTableBitFields[index];
            }
            return returnVal;
        }

        private ResponseTableBitField GetBitField(DspConst.MEAS_PARAM param)
        {
            ResponseTableBitField results = new ResponseTableBitField(DecipherTranslationTableToResponseTableBitField(param));
            return results;
        }

        /// <summary>
        /// Pack DSP Data into array.
        /// </summary>
        private unsafe uint PackDataToSendToMT(out byte[][] tracePointsInByteFake)
        {
            
            // Builds one trace message for all TotalAcquirePoints points of the active channel.
            // The first point copies the trace descriptor. Each point has receivers at High gain
            // divided by their gain coefficient, is filled from the receivers enabled in the
            // measurement bit field and is serialized. The header is then set and everything is
            // joined by ConstructTraceData. The return value is trace head plus point bytes,
            // excluding the 48-byte header. When cancelled, when there are no points or on an
            // exception, the output holds one null element.
            int numPts;
            int numPnts;
            int numPnts_int;
            uint nTot = 0;
            try
            {
                if (!IsCancel)
                {
                    DspConst.TRACE_HEAD traceDescriptor = new DspConst.TRACE_HEAD();
                    DspConst.PCMSG_HEADER pcMsgHeader = new DspConst.PCMSG_HEADER(); // message header to tell where to transfer
                    uint nPnts, nPntsto_PC;
                    MemoryStream dspMeasMemoryStream = new MemoryStream();
                    numPnts_int = (int)ActivePalChannel.ProcessingParams.TotalAcquirePoints;
                    numPts = numPnts_int;
                    if (numPts > 0)
                    {
                        nPnts = (uint)numPts;
                        nPntsto_PC = (uint)numPts;
                        if (nPntsto_PC > nPnts)
                            nPntsto_PC = nPnts;
                        // Counted before packing, so the running point total grows even if packing
                        // fails later.
                        NumberOfPointsProcessed = NumberOfPointsProcessed + nPntsto_PC;
                        numPnts = numPnts_int;
                        // demux and format data into channels/points and send in a TRACE_PER_POINT to background.
                        if (numPts != numPnts)
                        {
                            nTot = 0;

                            tracePointsInByteFake = new byte[1][];
                            tracePointsInByteFake[0] = null;
                            return nTot;
                        }
                        // Band and IF range are read once, so every point of the trace uses the
                        // same gain coefficients.
                        PALEnums.IFFreqEnum ifBnd = CurrentIFFreqBnd;
                        PALEnums.HighLowBand bd = ProgramConfig.HighLowBand;
                        for (int i = 0; i < numPnts; i++)
                        {
                            if (i == 0)
                            {
                                traceDescriptor.TraceStartIndex = ActivePalChannel.ProcessingParams.TraceDescriptor.TraceStartIndex;
                                // Start and stop indexes come from the active channel's
                                // descriptor; the stop index is limited below so the message never
                                // names a point past TotalNumberOfPoints.
                                traceDescriptor.TraceStopIndex = ActivePalChannel.ProcessingParams.TraceDescriptor.TraceStopIndex;
                                // Clamp the stop index to the last point.
                                if (traceDescriptor.TraceStopIndex > TotalNumberOfPoints - 1)
                                {
                                    traceDescriptor.TraceStopIndex = TotalNumberOfPoints - 1;
                                }
                                traceDescriptor.Refchannel = ActivePalChannel.ProcessingParams.TraceDescriptor.Refchannel;
                                traceDescriptor.PortMate = ActivePalChannel.ProcessingParams.TraceDescriptor.PortMate;
                                traceDescriptor.MeasTranslationParam = ActivePalChannel.ProcessingParams.TraceDescriptor.MeasTranslationParam;
                                traceDescriptor.Spare2 = ActivePalChannel.ProcessingParams.TraceDescriptor.Spare2;
                                traceDescriptor.Spare1 = ActivePalChannel.ProcessingParams.TraceDescriptor.Spare1;
                                traceDescriptor.SweepCount = 0;
                                traceDescriptor.SweepTime = 0;
                                traceDescriptor.Synchronize_Display = ActivePalChannel.ProcessingParams.TraceDescriptor.Synchronize_Display;
                            }
                            DspConst.TRACE_PER_POINT pipDate = new DspConst.TRACE_PER_POINT();
                            #region debug print
                            try
                            {
                                string debug = "";
                                debug += writeoutputDataBeforeGain(i);
                                // The division writes back into OutputData, so the correction is
                                // applied to the processing result itself; packing the same data
                                // again would divide a second time.
                                if (this.ActivePalChannel.DigitizerProcessing.GainRangeSetting[PALEnums.VGARefChannel.A1] == PALEnums.GainState.High)
                                {
                                    ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i] =
                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i] / GetAppropriateGainCoeff(ifBnd,
                        bd, PALEnums.VGARefChannel.A1);
                                    debug += writeoutputDataAfterGain(MTEnum.PulseReceiverType.DA1,
                                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA1][i]);
                                }
                                if (this.ActivePalChannel.DigitizerProcessing.GainRangeSetting[PALEnums.VGARefChannel.A2] == PALEnums.GainState.High)
                                {
                                    ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i] =
                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i] / GetAppropriateGainCoeff(ifBnd,
                        bd, PALEnums.VGARefChannel.A2);
                                    debug += writeoutputDataAfterGain(MTEnum.PulseReceiverType.DA2,
                                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DA2][i]);
                                }
                                if (this.ActivePalChannel.DigitizerProcessing.GainRangeSetting[PALEnums.VGARefChannel.B1] == PALEnums.GainState.High)
                                {
                                    ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i] =
                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i] / GetAppropriateGainCoeff(ifBnd,
                        bd, PALEnums.VGARefChannel.B1);
                                    debug += writeoutputDataAfterGain(MTEnum.PulseReceiverType.DB1,
                                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB1][i]);
                                }
                                if (this.ActivePalChannel.DigitizerProcessing.GainRangeSetting[PALEnums.VGARefChannel.B2] == PALEnums.GainState.High)
                                {
                                    ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i] =
                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i] / GetAppropriateGainCoeff(ifBnd,
                        bd, PALEnums.VGARefChannel.B2);
                                    debug += writeoutputDataAfterGain(MTEnum.PulseReceiverType.DB2,
                                        ActivePalChannel.DigitizerProcessing.OutputData[MTEnum.PulseReceiverType.DB2][i]);
                                }
                                PalELWrapper.WriteToDebugWindow(debug);
                            }
                            catch (Exception)
                            {
                                PalELWrapper.WriteToDebugWindow("Exception occurred when writing result to debug window.");
                            }
                            #endregion debug print
                            // Receivers whose bit is not on keep the zero value of the new
                            // structure.
                            ResponseTableBitField measParamBitField = GetBitField(ActivePalChannel.ProcessingParams.TraceDescriptor.MeasTranslationParam);
                            if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DA1))
                            {
                                AssignTracePoint(ref pipDate.a1, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DA1), i);
                               
                            }
                            if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DA2))
                            {
                                AssignTracePoint(ref pipDate.a2, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DA2), i);
                            }
                            if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DB1))
                            {
                                AssignTracePoint(ref pipDate.b1, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DB1), i);
                            }
                            if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DB2))
                            {
                                AssignTracePoint(ref pipDate.b2, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DB2), i);  
                            }
                            // The third and fourth receivers are filled only on a 4-port set; on a
                            // 2-port set they stay zero.
                            if (Is4Port)
                            {
                                if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DA3))
                                {
                                    AssignTracePoint(ref pipDate.a3, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DA3), i);  
                                }
                                if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DA4))
                                {
                                    AssignTracePoint(ref pipDate.a4, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DA4), i);  
                                }
                                if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DB3))
                                {
                                    AssignTracePoint(ref pipDate.b3, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DB3), i);  
                                }
                                if (measParamBitField.AnyOn(MTEnum.ParamDefEnum.DB4))
                                {
                                    AssignTracePoint(ref pipDate.b4, GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType.DB4), i);  
                                }
                            }

                            // Set reference and measA1A2 to zero.
                            pipDate.dc1 = pipDate.dc2 = 0;
                            Byte[] inBuff = RawSerializeEx(pipDate);
                            // Writes sizeof(TRACE_PER_POINT) bytes per point, so the stream ends
                            // up at numbytetracepoints bytes.
                            dspMeasMemoryStream.Write(inBuff, 0, sizeof(DspConst.TRACE_PER_POINT));
                        }
                        // Must equal the 48 bytes ConstructTraceData copies from the header.
                        uint pcheader = 48;
                        uint tracehead = (uint)sizeof(DspConst.TRACE_HEAD);
                        uint numbytetracepoints = (uint)(sizeof(DspConst.TRACE_PER_POINT) * numPnts);
                        pcMsgHeader.m_channel_Num = ActivePalChannel.ProcessingParams.MsgHeader.m_channel_Num;
                        pcMsgHeader.m_Id = ActivePalChannel.ProcessingParams.MsgHeader.m_Id;
                        pcMsgHeader.m_Type = ActivePalChannel.ProcessingParams.MsgHeader.m_Type;
                        pcMsgHeader.m_Start_Segment = ActivePalChannel.ProcessingParams.MsgHeader.m_Start_Segment;
                        pcMsgHeader.m_Status = 3;
                        pcMsgHeader.m_SubStatus = 4;
                        pcMsgHeader.m_Value = ActivePalChannel.ProcessingParams.MsgHeader.m_Value;
                        pcMsgHeader.m_Value_Type = ActivePalChannel.ProcessingParams.MsgHeader.m_Value_Type;
                        pcMsgHeader.m_Remain_Segment_Words = 0;
                        nTot = tracehead + numbytetracepoints;
                        // Segment length in 4-byte words, with integer division. Example: a
                        // 64-byte trace head and 10 points of 80 bytes give nTot 864 and 216
                        // words.
                        pcMsgHeader.m_Segment_Words = nTot / 4;
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = new Byte[(pcheader + tracehead + numbytetracepoints)];
                        ConstructTraceData(traceDescriptor, pcMsgHeader, dspMeasMemoryStream, tracePointsInByteFake[0], numbytetracepoints);
                    }
                    else
                    {
                        nTot = 0;
                        tracePointsInByteFake = new byte[1][];
                        tracePointsInByteFake[0] = null;
                    }
                }
                else
                {
                    nTot = 0;
                    tracePointsInByteFake = new byte[1][];
                    tracePointsInByteFake[0] = null;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Exception occurs in PackDataToSendToMT" + ex.ToString());
                tracePointsInByteFake = new byte[1][];
                tracePointsInByteFake[0] = null;
            }

            return nTot;
           
        }

        #endregion

        #region Digitizer Methods

        /// <summary>
        /// Gets the device info.
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get { return DigitizerConfigurator.DeviceInfo; }
        }

        /// <summary>
        /// Gets the device initialize and registered correctly.
        /// </summary>
        public bool DeviceInitializeAndRegisteredCorrectly
        {
            get { return deviceInitializeAndRegisteredCorrectly; }
        }

        public void ConfigureADPSetup(MTEnum.ChannelEnum ch, bool pcTrigger, IProgrammedDigitizerConfig config)
        {
            // A PC trigger writes the ADP setup every time. Otherwise it is written only when the
            // current or the last config asks for it, and both flags are then cleared so the next
            // call skips it; registers are dumped first when debug output is on.
            try
            {
                if (pcTrigger)
                {
                    DigitizerConfigurator.WriteADPSetups(this[ch].DigitizerMapper, pcTrigger);
                }
                else if (config.ConfigureADP || LastProgrammedConfig.ConfigureADP)
                {
                    ReadRegisters();
                    DigitizerConfigurator.WriteADPSetups(this[ch].DigitizerMapper, pcTrigger);
                    config.ConfigureADP = false;
                    LastProgrammedConfig.ConfigureADP = false;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ConfigureADPSetup of PalClass.", ex);
            }
        }

        public void ConfigurePGSetups(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            try
            {
                // Same one-shot pattern for the pattern generators: setups, then enable bits, and
                // then both ConfigurePG flags are cleared.
                if (config.ConfigurePG || LastProgrammedConfig.ConfigurePG)
                {
                    DigitizerConfigurator.WritePGSetups(this[ch].DigitizerMapper);
                    ConfigurePGEnabled(ch);
                    config.ConfigurePG = false;
                    LastProgrammedConfig.ConfigurePG = false;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGSetups of PalClass.", ex);
            }
        }

        public void ConfigurePGPolarity(MTEnum.ChannelEnum ch)
        {
            try
            {
                // Failures are logged; the log text names WritePGSetups although this step writes
                // the polarity.
                DigitizerConfigurator.WritePGPolarity(this[ch].DigitizerMapper);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WritePGSetups of PalClass.", ex);
            }
        }

        public void ConfigurePGEnabled(MTEnum.ChannelEnum ch)
        {
            // Has no try/catch, so a configurator exception reaches the caller. A failed PG
            // control check is reported to the user but does not stop the configuration.
            DigitizerConfigurator.WritePGEnabled(this[ch].DigitizerMapper);
            if (!DigitizerConfigurator.LastReadPGCtrlPass)
            {
                if (DisplayMessageEvent != null)
                {
                    DisplayMessageEvent(this, new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(
                        "PG_Control[0]is not set after 2000ms. Sync not detected, please check connection and try again.",
                        MTEnum.DisplayInfoType.Normal
                        ));
                }
            }
        }

        /// <summary>
        /// The active channel's record of what is already in the hardware. The Configure methods
        /// compare against it and update it after each write; PerformIFCal and ConfigureADCControl
        /// call its Reset.
        /// </summary>
        private IProgrammedDigitizerConfig LastProgrammedConfig
        {
            get { return ActivePalChannel.ProcessingParams.LastProgrammedDigitizerConfig; }
        }

        /// <summary>
        /// The configuration the active channel wants programmed next; SetADPTest, TriggerSelfTest
        /// and gain ranging also change it directly.
        /// </summary>
        private IProgrammedDigitizerConfig ProgramConfig
        {
            get { return ActivePalChannel.ProcessingParams.ProgramDigitizerConfig; }
        }

        public uint LastProgrammedMuxBit
        {
            get { return LastProgrammedConfig.MuxBits; }
            set { LastProgrammedConfig.MuxBits = value; }
        }

        public uint LastProgrammedAAFBit
        {
            get { return LastProgrammedConfig.AAFBits; }
            set { LastProgrammedConfig.AAFBits = value; }
        }

        public uint LastProgrammedPAEA1Bit
        {
            get { return LastProgrammedConfig.PAE_A1Bits; }
            set { LastProgrammedConfig.PAE_A1Bits = value; }
        }

        public uint LastProgrammedPAEA2Bit
        {
            get { return LastProgrammedConfig.PAE_A2Bits; }
            set { LastProgrammedConfig.PAE_A2Bits = value; }
        }

        public uint LastProgrammedSynchModeBit
        {
            get { return LastProgrammedConfig.Synch_ModeBits; }
            set { LastProgrammedConfig.Synch_ModeBits = value; }
        }

        public PALEnums.HighLowBand LastProgrammedHighLowBand
        {
            get { return LastProgrammedConfig.HighLowBand; }
            set { LastProgrammedConfig.HighLowBand = value; }




        }

        private PALEnums.HighLowBand GetCurrentHighLowBand(double freq)
        {
            if (HelperClass.IsLowBand(freq))
            {
                return PALEnums.HighLowBand.LowBand;
            }
            return PALEnums.HighLowBand.HighBand;
        }

        /// <summary>
        /// Runs an IF cal at power-up; the only difference from TriggerIFCal is an extra
        /// service-log entry on success.
        /// </summary>
        public void TriggerPowerUpIfCal()
        {
            PerformIFCal(true);
        }

        public void TriggerIFCal()
        {
            PerformIFCal(false);
        }

        /// <summary>
        /// Blocks the caller until the IF cal processor signals completion. DMA interrupts are
        /// enabled and isInIfCal is set so that data callbacks go to the IF cal worker. On success
        /// the coefficients are cloned into GainRangingCoeff and logged. Afterwards the interrupt
        /// state is restored, the last-programmed config is reset, the progress handler is removed,
        /// and 100 percent is reported only for a completed cal.
        /// </summary>
        private void PerformIFCal(bool isPowerUp)
        {
            try
            {
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("DIGITIZER Power up IF-Digitizer if cal starting...");
                ifCalProcessor.IFCalPercentageEvent += new EventHandler<OneParamEventArg<float>>(ifCalProcessor_IFCalPercentageEvent);
                bool interruptEnabledIndicator = interruptEnabled;
                SetDMAInterruptEnabled(true);
                isInIfCal = true;
                ifCalProcessor.StartCal();
                // No timeout here; an IFCal-mode timer that expires calls AbortIFCal, which goes
                // through the processor's AbortCal.
                ifCalProcessor.CalCompleteAutoEvent.WaitOne();
                if (ifCalProcessor.LastCalCompleted)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER IF Cal Completed.");
                    if (isPowerUp)
                    {
                        PalELWrapper.WriteInfoToServiceLog("DIGITIZER IF-Digitizer if cal Completed on " + DateTime.Now);
                    }
                    ((GainRangingCoefficients)GainRangingCoeff).InitializeToClone(ifCalProcessor.Coeffs);
                    string val = GetGainRangingCoeffInLogMag();
                    PalELWrapper.WriteToDebugWindow("Power Up GainRainging Coeff: " +val);
                }
                isInIfCal = false;
                SetDMAInterruptEnabled(interruptEnabledIndicator);
                LastProgrammedConfig.Reset();
                // Removing a new delegate works because delegates are equal when they have the
                // same target and method.
                ifCalProcessor.IFCalPercentageEvent -= new EventHandler<OneParamEventArg<float>>(ifCalProcessor_IFCalPercentageEvent);
                if (ifCalProcessor.LastCalCompleted)
                {
                    if (IFCalPercentageEvent != null)
                    {
                        IFCalPercentageEvent(this, new OneParamEventArg<float>(100f));
                    }
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in TriggerIFCal.", ex);
            }
        }

        /// <summary>
        /// Returns the gain ranging coefficients in log mag and phase.
        /// </summary>
        public string GetGainRangingCoeffInLogMag()
        {
            // Lists the coefficients for the three IF bands; the numbers passed only label the
            // lines in MHz.
            string returnVal = "IF-Digitizer Gain Ranging Coeffs does not exist.";
            if (GainRangingCoeff.Exists)
            {
                returnVal = "IF-Digitizer Gain Ranging Coeffs in LogMag and Phase" + System.Environment.NewLine;
                returnVal += writeGainCoeffs(99, PALEnums.IFFreqEnum.Freq1);
                returnVal += writeGainCoeffs(24.75, PALEnums.IFFreqEnum.Freq2);
                returnVal += writeGainCoeffs(19.8, PALEnums.IFFreqEnum.Freq3);
            }
            return returnVal;
        }

        public void AbortIFCal()
        {
            try
            {
                // Does nothing outside IF cal. DMA interrupts are off while the processor aborts,
                // then restored to their previous state.
                if (isInIfCal)
                {
                    bool interruptEnabledIndicator = interruptEnabled;
                    SetDMAInterruptEnabled(false);
                    ifCalProcessor.AbortCal();
                    SetDMAInterruptEnabled(interruptEnabledIndicator);
                }

            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in AbortIfCal.", ex);
            }
        }


        /// <summary>
        /// Re-raises the processor's progress with this bridge as sender.
        /// </summary>
        private void ifCalProcessor_IFCalPercentageEvent(object sender, OneParamEventArg<float> e)
        {
            if (IFCalPercentageEvent != null)
            {
                IFCalPercentageEvent(this, e);
            }
        }
        #region testing Gain ranging
        private string GetLogMagAndPhaseVal(FloatComplex rawData)
        {
            float logMag = 0f;
            float phase = 0f;
            // Log magnitude in dB of the power, and the phase in degrees from Atan2. Example: 1+1j
            // gives 10·log10(2) ≈ 3.01 and 45.
            logMag = 10 * NMathFunctions.Log10((rawData.Real * rawData.Real + rawData.Imag * rawData.Imag));
            phase = phase = 57.29578f * NMathFunctions.Atan2(rawData.Imag, rawData.Real);
            string returnVal = "( " + logMag + ", " + phase + " )";

            return returnVal;
        }

        private string writeGainCoeffs(double freq, PALEnums.IFFreqEnum bnd)
        {
            string debug = "At If cal freq of " + freq + " MHz " + System.Environment.NewLine;
            debug += "   A1 High Band Gain is " +
                GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.A1].HighBandVal)
                + System.Environment.NewLine;
            debug += "   A1 Low Band Gain is " +
            GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.A1].LowBandVal)
                + System.Environment.NewLine;
            debug += "   A2 High Band Gain is " +
                GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.A2].HighBandVal)
                + System.Environment.NewLine;
            debug += "   A2 Low Band Gain is " +
            GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.A2].LowBandVal)
                + System.Environment.NewLine;
            debug += "   B1 High Band Gain is " +
                GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.B1].HighBandVal)
                + System.Environment.NewLine;
            debug += "   B1 Low Band Gain is " +
            GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.B1].LowBandVal)
                + System.Environment.NewLine;
            debug += "   B2 High Band Gain is " +
                GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.B2].HighBandVal)
                + System.Environment.NewLine;
            debug += "   B2 Low Band Gain is " +
            GetLogMagAndPhaseVal(GainRangingCoeff.Coefficients[bnd][PALEnums.VGARefChannel.B2].LowBandVal)
                + System.Environment.NewLine;
            return debug;
        }
        #endregion testing Gain ranging


        /// <summary>
        /// Writes the frequency plan settings of the given configuration into the digitizer.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The config object to base the switching on.</param>
        /// <param name="pcTrigger">True if the ADP is triggered by the PC.</param>
        public void ConfigureFreqPlan(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, bool pcTrigger)
        {
            // Does nothing while a 10 MHz change is serviced. Otherwise it writes, under the
            // configurator's AccessLock with a 180-second TimedLock and in this order: AAF, then
            // PAE and sync mode (LMK04806 only), ADC clock, mux, VGA, IF cal, modulation, and
            // finally PGs, capture duration and ADP. Registers are dumped at the end when debug
            // output is on.
            if (isServicingExt10Mhz)
            {
                return;
            }
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring freq plan.  ADC clock is set to " + config.ADCClockFreq + "Hz");
                SetPulseProgStep(PALEnums.PulseProgStep.ConfiguringFreqPlanRegisters);
                ConfigureAAFFilterBits(ch, config);

                //Write PAE registers only for the LMK04806 clock chip.
                if (ClockChipType == PALEnums.IFDigitizerChipClockType.LMK04806)
                {
                    ConfigurePAE_A1Bits(ch, config);
                    ConfigurePAE_A2Bits(ch, config);
                    ConfigureSyncModeEnabledBits(ch, config);
                }

                // The ADC clock step may recalibrate the ADP and reset the last-programmed config,
                // so it precedes the writes that compare against that config.
                ConfigureADCControl(ch, config);
                ConfigureMuxBits(ch, config);
                ConfigureVGA(ch, config);
                ConfigureIFCalControl(ch, config);
                ConfigureModulationCtrl(ch, config);
                ConfigurePGAndADP(ch, config, pcTrigger);
                PalELWrapper.WriteToDebugWindow("Complete configuring freq plan.");
                ReadRegisters();
            }
        }

        /// <summary>
        /// Reads the ADP acquisition state from the configurator and logs it.
        /// </summary>
        public PALEnums.ADPAcquisitionState GetADPAcquisitionState()
        {
            PALEnums.ADPAcquisitionState result = DigitizerConfigurator.GetADPAcquisitionState();
            PalELWrapper.WriteToDebugWindow("DIGITIZER Checking ADP state, state is " + result.ToString());
            return result;
        }

        private bool IsPIPOrProfWithExternalSynch(
            MTEnum.PulseSyncType syncType, MTEnum.DigitizerProcessingMode mode)
        {
            return AC_MiddleTierPublic.Utilities.HelperClass.IsPIPOrProfWithExternalSynch(syncType, mode);
        }

        private void ConfigurePGAndADP(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, bool pcTrigger)
        {
            
            // The PGs are disabled first whenever either config asks for a PG reconfiguration.
            if (config.ConfigurePG || LastProgrammedConfig.ConfigurePG)
            {
                DigitizerConfigurator.DisableAllPGs();
            }
            MTEnum.PulseSyncType syncType = ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.SyncType;
            MTEnum.DigitizerProcessingMode mode = ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.ProcessingMode;
            // When the PGs stay off outside measurement (and sync is not TrigMark), when external
            // trigger marking is used, or for PIP or profile with external sync, only the PG
            // polarity is written, so the PGs are not re-enabled here. Otherwise the full PG setup
            // and enable runs. Both paths then write capture duration before the ADP setup.
            if ((ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.PGTurnedOffInNonMeasurement && syncType != MTEnum.PulseSyncType.TrigMark) ||
                (ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup.IsExternalTriggerMarkingUsed ||
                IsPIPOrProfWithExternalSynch(syncType, mode)))
            {
                ConfigurePGPolarity(ch);
                ConfigureCaptureDuration(ch, config);
                ConfigureADPSetup(ch, pcTrigger, config);
            }
            else
            {
                ConfigurePGSetups(ch, config);
                ConfigureCaptureDuration(ch, config);
                ConfigureADPSetup(ch, pcTrigger, config);
            }
        }

        public void ConfigureFreqPlanForIFCal(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // IF cal variant: no 10 MHz check, no PAE or sync writes. The PGs are always disabled,
            // capture duration uses the IF cal sample count, and the ADP is set up for a PC
            // trigger. In simulation the simulation loop is woken to deliver the capture.
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring freq plan for IF Cal.  ADC clock is set to " + config.ADCClockFreq + "Hz");

                SetPulseProgStep(PALEnums.PulseProgStep.ConfiguringFreqPlanRegisters);
                ConfigureAAFFilterBits(ch, config);
                ConfigureADCControl(ch, config);
                ConfigureMuxBits(ch, config);
                ConfigureVGA(ch, config);
                ConfigureIFCalControl(ch, config);
                ConfigureModulationCtrl(ch, config);
                PalELWrapper.WriteToDebugWindow("DIGITIZER Disabling all PGs");
                DigitizerConfigurator.DisableAllPGs();
                ConfigureCaptureDurationForIFCal(ch, config);
                PalELWrapper.WriteToDebugWindow("DIGITIZER ADP setup for IF Cal");
                DigitizerConfigurator.WriteADPSetupsForIFCal(this[ch].DigitizerMapper, true, ifCalProcessor.NumberOfSamples);
                if (palBridgeConfigurations.IsSimulation)
                {
                    TriggerSimulationWorker();
                }
                PalELWrapper.WriteToDebugWindow("DIGITIZER Complete configuring freq plan for IF Cal.");
                ReadRegisters();
            }
        }


        /// <summary>
        /// This method manages the switching of the MUX bit parameters of the FPGA only.
        /// </summary>
        /// <param name="config">The config object to base the switching on.</param>
        private void ConfigureMux(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            if (isServicingExt10Mhz)
            {
                return;
            }
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {

                if (config.HighLowBand != LastProgrammedHighLowBand)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring mux ");
                    LastProgrammedHighLowBand = config.HighLowBand;
                    DigitizerConfigurator.WriteMUXControlConfig(this[ch].DigitizerMapper, config.InPulse, config.InInternalCtrl, config.HighLowBand);
                    LastProgrammedConfig.IsInPulse = config.IsInPulse;
                    LastProgrammedConfig.IsInternalCtrl = config.IsInternalCtrl;
                }
            }
        }

        /// <summary>
        /// This method manages the switching of the vga via the MUX.  We need to do this here
        /// since we are the ones that have control of the MUX settings.
        /// </summary>
        /// <param name="config">The config object to base the switching on.</param>
        private void ConfigureVGA(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Writes a VGA only when its GainVal differs from the last programmed one, then
            // records both value and state. Every key of config.GainRangingCtrl must also exist in
            // the last-programmed config.
            if (isServicingExt10Mhz)
            {
                return;
            }
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {


                foreach (KeyValuePair<PALEnums.VGARefChannel, IGainRangingControl> pair in config.GainRangingCtrl)
                {
                    if (pair.Value.GainVal != LastProgrammedConfig.GainRangingCtrl[pair.Key].GainVal)
                    {
                        PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring VGA for " + pair.Key + " Gain is set to " + pair.Value.GainState + " " + pair.Value.GainVal);
                        DigitizerConfigurator.WriteVgaConfig(this[ch].DigitizerMapper, HelperClass.GetAppropriateDigitizerSectionForVGA(pair.Key), pair.Value.GainVal);
                        LastProgrammedConfig.GainRangingCtrl[pair.Key].GainVal = pair.Value.GainVal;
                        LastProgrammedConfig.GainRangingCtrl[pair.Key].GainState = pair.Value.GainState;
                    }
                }
            }
        }

        public void ConfigureMuxBits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            if (isServicingExt10Mhz)
            {
                return;
            }
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {

                // Compared against the last programmed mux bits, so the same bits are not written
                // twice.
                if (config.MuxBits != LastProgrammedMuxBit)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring mux, band is " + config.HighLowBand);
                    DigitizerConfigurator.WriteMUXControlBitsConfig(this[ch].DigitizerMapper, config.InPulse, config.InInternalCtrl, config.MuxBits);
                    LastProgrammedMuxBit = config.MuxBits;
                }
            }
        }

        /// <summary>
        /// Has no lock or 10 MHz check of its own; its callers are the two freq plan methods, which
        /// already hold the configurator's AccessLock.
        /// </summary>
        private void ConfigureAAFFilterBits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            if (config.AAFBits != LastProgrammedAAFBit)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring AAF filters");
                DigitizerConfigurator.WriteAAFFilterBitsConfig(this[ch].DigitizerMapper, config.AAFBits);
                LastProgrammedAAFBit = config.AAFBits;
            }
        }


        /// <summary>
        /// PAE A1 enable bit; ConfigureFreqPlan calls it only for the LMK04806 clock chip.
        /// </summary>
        private void ConfigurePAE_A1Bits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            if (config.PAE_A1Bits != LastProgrammedPAEA1Bit)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring PAE_A1");
                DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.PAE_A1_EN,
                    config.PAE_A1Bits);
                LastProgrammedPAEA1Bit = config.PAE_A1Bits;
            }
        }

        /// <summary>
        /// PAE A2 enable bit; same LMK04806-only caller as the A1 bit.
        /// </summary>
        private void ConfigurePAE_A2Bits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            if (config.PAE_A2Bits != LastProgrammedPAEA2Bit)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring PAE_A2");
                DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.PAE_A2_EN,
                    config.PAE_A2Bits);
                LastProgrammedPAEA2Bit = config.PAE_A2Bits;
            }
        }

        /// <summary>
        /// Writes the synch mode enabled bit into the FPGA.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The configuration to write.</param>
        private void ConfigureSyncModeEnabledBits(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // The bit is written only on change, but the two data words below are written on every
            // call while LMK04806 is fitted and the sync mode bit is 1.
            if (config.Synch_ModeBits != LastProgrammedSynchModeBit)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring Synch Mode bit");
                DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.SYNCH_MODE_EN,
                    config.Synch_ModeBits);
                LastProgrammedSynchModeBit = config.Synch_ModeBits;
            }
            if (ClockChipType == PALEnums.IFDigitizerChipClockType.LMK04806 && LastProgrammedSynchModeBit == 1)
            {
                DigitizerConfigurator.WriteData(0x00001u, 0x00100u, 1u);

                DigitizerConfigurator.WriteData(0x00012u, 0x00104u, 1u);
            }
        }




        /// <summary>
        /// Writes IF Cal specific settings into the FPGA.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The configuration to write.</param>
        private void ConfigureIFCalControl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Three independent fields (IF cal switch, IF cal DDS frequency and IF cal VGA gain),
            // each written and recorded only when it differs from the last programmed value.
            if (config.IFCalOnSwitch != LastProgrammedConfig.IFCalOnSwitch)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ifcalswitch");
                DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.IF_CAL_ON,
                    config.IFCalOnSwitch);
                LastProgrammedConfig.IFCalOnSwitch = config.IFCalOnSwitch;
            }

            if (config.IFCalFreq != LastProgrammedConfig.IFCalFreq)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring IFCalFreq");
                DigitizerConfigurator.WriteDDSFreqConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.DDS_IF_Cal,
                    config.IFCalFreq);
                LastProgrammedConfig.IFCalFreq = config.IFCalFreq;
            }
            if (config.VGA_IFCGain != LastProgrammedConfig.VGA_IFCGain)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring VGA if cal gain");
                DigitizerConfigurator.WriteVgaConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.VGA_IFC,
                    config.VGA_IFCGain);
                LastProgrammedConfig.VGA_IFCGain = config.VGA_IFCGain;
            }
        }

        /// <summary>
        /// Writes Modulation specific settings into the FPGA.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The configuration to write.</param>
        public void ConfigureModulationCtrl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Each modulation field is written only when it differs from the last programmed
            // value, under the configurator's AccessLock, and nothing is written during 10 MHz
            // servicing.
            if (isServicingExt10Mhz)
            {
                return;
            }
            using (TimedLock Lock = TimedLock.Lock(configurator.AccessLock, new TimeSpan(0, 0, 180)))
            {

                if (config.A1ModOn != LastProgrammedConfig.A1ModOn)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring A1Mod: " + config.A1ModOn);
                    DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.A1_MOD_ON, config.A1ModOn);
                    LastProgrammedConfig.A1ModOn = config.A1ModOn;
                }
                if (config.A2ModOn != LastProgrammedConfig.A2ModOn)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring A2Mod: " + config.A2ModOn);
                    DigitizerConfigurator.WriteMiscBitConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.A2_MOD_ON, config.A2ModOn);
                    LastProgrammedConfig.A2ModOn = config.A2ModOn;
                }
                if (config.ModGenDDSFreq != LastProgrammedConfig.ModGenDDSFreq)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ModGenDDSFreq: " + config.ModGenDDSFreq);
                    DigitizerConfigurator.WriteDDSFreqConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.DDS_ModGen, config.ModGenDDSFreq);
                    LastProgrammedConfig.ModGenDDSFreq = config.ModGenDDSFreq;
                }
                if (config.ModGenGain != LastProgrammedConfig.ModGenGain)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ModGenGain: " + config.ModGenGain);
                    DigitizerConfigurator.WriteVgaConfig(this[ch].DigitizerMapper, PALEnums.IFDigitizerSection.VGA_ModGen, config.ModGenGain);
                    LastProgrammedConfig.ModGenGain = config.ModGenGain;
                }
                if (config.HSTLDriverIsUp != LastProgrammedConfig.HSTLDriverIsUp)
                {
                    // The value written is the negation of HSTLDriverIsUp. Example: HSTLDriverIsUp
                    // true gives isOn false, logs "power on" and writes false.
                    bool isOn = false;
                    //Our code is inverted assume switch on and then invert later.
                    if (config.HSTLDriverIsUp)
                    {
                        isOn = false;
                    }
                    else
                    {
                        isOn = true;
                    }
                    if (isOn)
                    {
                        PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring HSTLDriver to power off ");
                    }
                    else
                    {
                        PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring HSTLDriver to power on ");
                    }
                    DigitizerConfigurator.WriteHSTLDriver(this[ch].DigitizerMapper, isOn);
                    LastProgrammedConfig.HSTLDriverIsUp = config.HSTLDriverIsUp;
                }
            }
        }

        /// <summary>
        /// Last software reset state written by WriteSoftwareReset, so repeated asserts or
        /// deasserts are not written again.
        /// </summary>
        private volatile bool inADPReset = false;

        private void WriteSoftwareReset(bool assert, MTEnum.ChannelEnum ch)
        {
            // Same as the three-argument form without clearing the ADP start bits.
            WriteSoftwareReset(assert, ch, false);
        }

        private void WriteSoftwareReset(bool assert, MTEnum.ChannelEnum ch, bool clearADP)
        {
            IPALIFDigitizerMapper Mapper = this[ch].DigitizerMapper;
            // Writes only on a state change. Example: a deassert while already deasserted writes
            // nothing, which makes the deassert in ConfigureADCControl's finally harmless when no
            // reset was asserted.
            if (inADPReset != assert)
            {
                inADPReset = assert;
                // When requested, the ADP start bits are cleared before the reset is asserted.
                if (clearADP)
                {
                    if (assert)
                    {
                        DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal,
                            0x20000u, 8u);
                        DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig,
                            0x20050u, 8u);
                    }
                }
                string debugMessage = "Asserting";
                if (!assert)
                {
                    debugMessage = "Deassert";
                }
                debugMessage += " Software Reset";
                PalELWrapper.WriteToDebugWindow(debugMessage);
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlSoftwareReset, assert);
                if (assert)
                {
                    DigitizerConfigurator.WriteData(0xCu, 0x20000u, 0u);
                }
            }
        }

        private bool ConfigureADCClockChanges(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, uint max,
            bool performDDRReset)
        {
            // Sequence: software reset asserted with ADP start bits cleared, DDS ADC frequency
            // written, ADP calibration retried up to max times, optional DDR2 AB reset, reset
            // released with the start bits cleared, then a revision check and register reads. The
            // result is the calibration outcome only; a failed revision check is just logged.
            PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ADC clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz");
            bool valid = true;
            IPALIFDigitizerMapper Mapper = this[ch].DigitizerMapper;
            WriteSoftwareReset(true, ch, true);

            PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ADC clock freq");
            bool controlStableBefore10mhzRC = false;
            // With an LMK04806 and sync mode bit 1, the DDS write is told that control is stable
            // before the 10 MHz reconfiguration.
            if (ClockChipType == PALEnums.IFDigitizerChipClockType.LMK04806 && LastProgrammedSynchModeBit == 1)
            {
                controlStableBefore10mhzRC = true;
            }
            DigitizerConfigurator.WriteDDSFreqConfig(Mapper, PALEnums.IFDigitizerSection.DDS_Adc, config.ADCClockFreq, controlStableBefore10mhzRC);


            valid = PerformADPCalibration(config, max, Mapper, true);

            if (performDDRReset)
            {
                DigitizerConfigurator.ResetDDR2AB();
            }
            WriteSoftwareReset(false, ch, true);

            if (!DigitizerConfigurator.CheckRevision())
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER check revision fail after clock changes.");
            }

            // Since we cannot read ADC active clock from FPGA, we just copy FPGA register values into EEProm
            DigitizerConfigurator.ReadADCClockRegisters();
            DigitizerConfigurator.ReadRegisters();
            PalELWrapper.WriteToDebugWindow("DIGITIZER Complete configuring adc clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz CalPass is : " + valid);
            return valid;
        }

        private bool PerformADPCalibration(IProgrammedDigitizerConfig config, uint max, IPALIFDigitizerMapper Mapper, bool doClear)
        {

            // Each attempt reconfigures the ADP PLL, pulses its reset and checks lock; only a
            // locked PLL goes on to calibration. Success ends the loop; a failure is logged and
            // followed by a 2 ms pause. Example: with max 10 and no success, ten attempts run and
            // false is returned. An external 10 MHz event stops further attempts.
            uint tries = 0;
            uint maxTries = max;
            bool valid = true;
            while (tries < maxTries && !isServicingExt10Mhz)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER ADP PLL reconfig and ADP calibration procedure iteration " + tries);
                valid = true;
                PalELWrapper.WriteToDebugWindow("DIGITIZER Writing ADP Start PLL Reconfig");
                DigitizerConfigurator.WriteData(0x8u, 0x20000u, 0u);
                DigitizerConfigurator.WriteADPRcStartPLLReconfig(Mapper, config.AdcFreqSelect);
                PalELWrapper.WriteToDebugWindow("DIGITIZER Asserting PLL reset");
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlPllReset, true);
                PalELWrapper.WriteToDebugWindow("DIGITIZER Deasserting PLL reset");
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlPllReset, false);
                if (!DigitizerConfigurator.IsADPPLLLock())
                {
                    PalELWrapper.WriteErrorToEventLog("ADP_PLL UnLocked");
                    PalELWrapper.WriteToDebugWindow("DIGITIZER ADP_PLL Unlocked");
                    valid = false;
                }
                if (valid)
                {
                    PalELWrapper.WriteToDebugWindow("DIGITIZER ADP Calibration");
                    if (!DigitizerConfigurator.WriteADPStartCal(Mapper))
                    {
                        PalELWrapper.WriteErrorToEventLog("ADP Clock Calibration failed");
                        PalELWrapper.WriteToDebugWindow("DIGITIZER ADP Clock Calibration failed");
                        valid = false;
                    }
                }
                // Bootup passes false here, so the ADP start bits are left as they are between
                // attempts.
                if (doClear)
                {
                    DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal,
                        0x20000u, 8u);
                    DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig,
                        0x20050u, 8u);
                }
                if (valid)
                {
                    break;
                }
                else
                {
                    tries = tries + 1;
                    string doingstuff = (tries).ToString() + "try at " + config.ADCClockFreq + " Hz.";
                    PalELWrapper.WriteErrorToEventLog("Fail ADP Reset: " + doingstuff);
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Fail ADP Reset: " + doingstuff);
                    Thread.Sleep(2);
                }
            }
            return valid;
        }


        private bool ConfigureADCClockChangesOld(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, uint max)
        {
            PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ADC clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz");
            uint tries = 0;
            uint maxTries = max;
            bool valid = true;
            IPALIFDigitizerMapper Mapper = this[ch].DigitizerMapper;
            DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal,
                0x20000u, 8u);
            DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig,
                0x20050u, 8u);
            while (tries < maxTries)
            {
                valid = true;

                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlSoftwareReset, true);

                DigitizerConfigurator.WriteDDSFreqConfig(Mapper, PALEnums.IFDigitizerSection.DDS_Adc, config.ADCClockFreq);
                DigitizerConfigurator.WriteADPRcStartPLLReconfig(Mapper, config.AdcFreqSelect);
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlPllReset, true);
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlPllReset, false);

                if (!DigitizerConfigurator.IsADPPLLLock())
                {
                    PalELWrapper.WriteErrorToEventLog("ADP_PLL UnLocked");
                    valid = false;
                }
                if (valid)
                {
                    if (!DigitizerConfigurator.WriteADPStartCal(Mapper))
                    {
                        PalELWrapper.WriteErrorToEventLog("ADP Clock Calibration failed");
                        valid = false;
                    }
                }
                DigitizerConfigurator.WriteADPResetBit(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlSoftwareReset, false);
                DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPCalCtrlStartCal,
                    0x20000u, 8u);
                DigitizerConfigurator.ClearADPStart(Mapper, PALEnums.IFDigitizerSection.ADPRCCtrlStartPllReconfig,
                    0x20050u, 8u);
                if (valid)
                {
                    break;
                }
                else
                {
                    tries = tries + 1;
                    string doingstuff = (tries).ToString() + "try at " + config.ADCClockFreq + " Hz.";
                    PalELWrapper.WriteErrorToEventLog("Fail ADP Reset: " + doingstuff);
                    Thread.Sleep(2);
                }
            }
            PalELWrapper.WriteToDebugWindow("DIGITIZER Complete configuring adc clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz CalPass is : " + valid);
            return valid;
        }

        /// <summary>
        /// Handles the writing of ADC clock configuration.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The configuration we are switching too.</param>
        private void ConfigureADCControl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Hardware gets up to 50 calibration attempts; simulation gets 1.
            uint numTries = 50;
            if (palBridgeConfigurations.IsSimulation)
            {
                numTries = 1;
            }
            ConfigureADCControl(ch, config, numTries);
        }

        /// <summary>
        /// Handles the writing of ADC clock configuration.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">The configuration we are switching too.</param>
        /// <param name="numTries">The maximum number of ADP calibration attempts.</param>
        public void ConfigureADCControl(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, uint numTries)
        {
            // A change in DDS clock distribution is written inside a software reset. An ADC clock
            // reconfiguration runs when it is forced, when the DDS ADC clock or ADC frequency
            // changed, when a DDR2 reset is requested, or when the DDS filter changed; the filter
            // write is followed by a 100 ms wait. Interrupts are off around this, and the one-shot
            // ConfigureADCClock and ResetDDR2 flags are cleared afterwards. The finally releases a
            // software reset that an exception left asserted.
            try
            {
                if (config.DDSClckDistribution != LastProgrammedConfig.DDSClckDistribution)
                {
                    WriteSoftwareReset(true, ch);
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring DDSClckDistribution");
                    DigitizerConfigurator.WriteCDMCClockBits(this[ch].DigitizerMapper, config.DDSClckDistribution);
                    LastProgrammedConfig.DDSClckDistribution = config.DDSClckDistribution;
                    WriteSoftwareReset(false, ch);
                }
                if (config.ConfigureADCClock || config.DDSADCClock != LastProgrammedConfig.DDSADCClock ||
                    config.ADCClockFreq != LastProgrammedConfig.ADCClockFreq || config.ResetDDR2 ||
                    config.DDSFilter != LastProgrammedConfig.DDSFilter)
                {
                    bool interruptEnabledIndicator = interruptEnabled;
                    SetDMAInterruptEnabled(false);
                    if (config.DDSFilter != LastProgrammedConfig.DDSFilter)
                    {
                        PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring DDSFilter");
                        DigitizerConfigurator.WriteDDSFilterConfig(this[ch].DigitizerMapper, config.DDSFilter);
                        LastProgrammedConfig.DDSFilter = config.DDSFilter;
                        Thread.Sleep(100);
                    }
                    PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring DDSADCClock");
                    // The last-programmed config is reset before the clock change, and only DDS
                    // ADC clock and ADC frequency are recorded back after it.
                    LastProgrammedConfig.Reset();
                    ConfigureADCClockChanges(ch, config, numTries, config.ResetDDR2);
                    LastProgrammedConfig.DDSADCClock = config.DDSADCClock;
                    LastProgrammedConfig.ADCClockFreq = config.ADCClockFreq;
                    SetDMAInterruptEnabled(interruptEnabledIndicator);
                    config.ConfigureADCClock = false;
                    config.ResetDDR2 = false;
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception occur in ConfigureADCControl of PalClass.", ex);
            }
            finally
            {
                WriteSoftwareReset(false, ch);
            }
        }



        /// <summary>
        /// Handles the switching of the anlog monitor mode.
        /// </summary>
        /// <param name="anlgMonMode">The mode we want to switch to.</param>
        /// <param name="anlgMonEn">Enables the anlg monitor or not.</param>
        public void ConfigureAnlogMonitor(MTEnum.ChannelEnum ch, MTEnum.IFDigitizerAnlogMonitorMode anlgMonMode, bool anlgMonEn)
        {
            PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring anlog monitor mode");
            // The mode enum is written as its integer value.
            DigitizerConfigurator.WriteAnlogMonitorMode(this[ch].DigitizerMapper, (uint)anlgMonMode, anlgMonEn);

        }

        /// <summary>
        /// Resets the abort flag of the anlg monitor self test.
        /// </summary>
        public void AnlogMonitorSelfTest()
        {
            try
            {
                // Clears the shared abort flag, so a later self test or status check is not
                // skipped.
                AbortSelfTest = false;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in AnlogMonSelfTest.", ex);
            }
        }

        private bool Perform10MHzRefClkChanges(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Asks the configurator to switch to the 10 MHz reference through the channel's mapper
            // and returns whether that passed; used by the status check and by
            // Resynchronize10MhzClock.
            PalELWrapper.WriteToDebugWindow("DIGITIZER Perform 10Mhz ref clock changes.");
            bool valid = true;
            IPALIFDigitizerMapper Mapper = this[ch].DigitizerMapper;
            valid = DigitizerConfigurator.Handle10MHzRefClkSwitch(Mapper);
            PalELWrapper.WriteToDebugWindowAndInfoToEventLog("DIGITIZER Ext 10 Mhz interrupt handled completed.  CalPass is: " + valid);
            return valid;
        }

        /// <summary>
        /// While true, data callbacks go to the IF cal worker, indicator messages are hidden, 10
        /// MHz callbacks are only logged, and byte sizes come from the IF cal sample count.
        /// </summary>
        private bool isInIfCal = false;

        private bool IsInIfCal
        {
            get { return isInIfCal; }
            set { isInIfCal = value; }
        }

        /// <summary>
        /// Total bytes, divided by 16,777,216 and rounded up, give the chunk count, which is at
        /// least 1. Example: 20,000,000 bytes gives 2 chunks and 0 bytes gives 1. ByteCounter is
        /// also cleared, so a new capture duration restarts the count.
        /// </summary>
        private void DetermineChunks(IProgrammedDigitizerConfig config)
        {
            TotalBytesNeeded = CalculateBytesToRead(config);
            double chunks = Math.Ceiling((double)TotalBytesNeeded / 16777216d);
            TotalChunksNeeded = (uint)chunks;
            if (TotalChunksNeeded < 1)
            {
                TotalChunksNeeded = 1;
            }
            ByteCounter = 0;
        }

        /// <summary>
        /// Handles the writing of the dwell time/capture duration to the digitizer.
        /// </summary>
        /// <param name="ch">The channel to write to.</param>
        /// <param name="config">the programming configuration object.</param>
        public void ConfigureCaptureDuration(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Write sweep capture duration if ifCalActive changes.
            if (config.CaptureDuration != LastProgrammedConfig.CaptureDuration)
            {
                // Chunk sizes are recomputed and the capture duration written only when the
                // duration changed, and the last-programmed value is updated afterwards.
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring capture duration");
                DetermineChunks(config);
                configurator.WriteCaptureDuration(this[ch].DigitizerMapper, TotalBytesNeeded,
                        config.CaptureDuration);
                LastProgrammedConfig.CaptureDuration = config.CaptureDuration;
            }
        }



        /// <summary>
        /// Like ConfigureCaptureDuration, but the value written is the IF cal processor's sample
        /// count; the change test still compares the capture duration.
        /// </summary>
        public void ConfigureCaptureDurationForIFCal(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config)
        {
            // Write sweep capture duration if ifCalActive changes.
            if (config.CaptureDuration != LastProgrammedConfig.CaptureDuration)
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring capture duration for IF Cal");
                DetermineChunks(config);
                configurator.WriteCaptureDuration(this[ch].DigitizerMapper, TotalBytesNeeded,
                    ifCalProcessor.NumberOfSamples);
                LastProgrammedConfig.CaptureDuration = config.CaptureDuration;
            }
        }

        /// <summary>
        /// Calculates the number of bytes needed for processing.
        /// </summary>
        /// <param name="config">The programming configuration object.</param>
        private long CalculateBytesToRead(IProgrammedDigitizerConfig config)
        {
            // During IF cal the size comes from the processor's sample count; otherwise it is the
            // capture duration divided into samples by the board's sampling interval. isInIfCal is
            // set by PerformIFCal before the cal starts, so IF cal configuration uses the sample
            // count.
            long numDataPoints = 1;
            if (isInIfCal)
            {
                numDataPoints = ifCalProcessor.NumberOfSamples;
            }
            else
            {
                double captureDuration = config.CaptureDuration;
                numDataPoints = HelperClass.GetNSamplesReturningLong(captureDuration,
                    ActivePalChannel.DigitizerProcessing.HardwareIFBoardParams.SamplingInterval);
            }
            long val = HelperClass.GetMultipleOfANumber(HelperClass.SamplesToBytes(numDataPoints), 16u);
            return val;
        }

        private void WriteByteToRead(long size)
        {
            configurator.WriteByteToRead(size);
        }



        /// <summary>
        /// Earlier bootup path: bootup sequence 1 with a CDCM7005 clock, DMA interrupts off, an ADC
        /// clock change with DDR2 reset and 10 attempts, then bootup sequence 2. The mapper is
        /// flagged IsInBootup while this runs.
        /// </summary>
        public void WriteBootupSequenceOld()
        {
            try
            {
                this[MTEnum.ChannelEnum.CHANA].DigitizerMapper.IsInBootup = true;
                DigitizerConfigurator.WriteBootupSequence1(this[MTEnum.ChannelEnum.CHANA].DigitizerMapper,
                    PALEnums.IFDigitizerChipClockType.CDCM7005, false);
                SetDMAInterruptEnabled(false);
                ConfigureADCClockChanges(MTEnum.ChannelEnum.CHANA, new ProgrammedDigitizerConfig(DefaultDDSFilterThresholdVal), 10, true);
                DigitizerConfigurator.WriteBootupSequence2(this[MTEnum.ChannelEnum.CHANA].DigitizerMapper);
                this[MTEnum.ChannelEnum.CHANA].DigitizerMapper.IsInBootup = false;
                ReadRegisters();
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootupSequence of PalClass.", ex);
            }
        }

        public void WriteBootupSequence()
        {
            try
            {
                // Bootup: switch to the 10 MHz reference, run the power-up self test and log a
                // link error (then mark the link as Successful), and configure the ADC clock with
                // the mapper flagged IsInBootup. Errors are logged, not thrown, because the
                // constructor carries on after this.
                PalELWrapper.WriteToDebugWindow("DIGITIZER Resetting 10MHz clock.");
                DigitizerConfigurator.Handle10MHzRefClkSwitch(this[MTEnum.ChannelEnum.CHANA].DigitizerMapper);

                PalELWrapper.WriteToDebugWindow("DIGITIZER Starting power up selftest.");
                DigitizerConfigurator.PerformPowerUpSelftest();
                PalELWrapper.WriteToDebugWindow("DIGITIZER Power up selftest completed.");
                if (LastFPGALnkTestResult == MTEnum.CalStatus.Error)
                {
                    PalELWrapper.WriteErrorToEventLog("DIGITIZER FPGA link encountered issue on startup.");
                    LastFPGALnkTestResult = MTEnum.CalStatus.Successful;
                }

                this[MTEnum.ChannelEnum.CHANA].DigitizerMapper.IsInBootup = true;
                IProgrammedDigitizerConfig config = new ProgrammedDigitizerConfig(DefaultDDSFilterThresholdVal);
                ConfigureADCClockChangesForBootup(MTEnum.ChannelEnum.CHANA, new ProgrammedDigitizerConfig(DefaultDDSFilterThresholdVal,
                    4e8), 10);
                this[MTEnum.ChannelEnum.CHANA].DigitizerMapper.IsInBootup = false;
                ReadRegisters();
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootupSequence of PalClass.", ex);
            }
        }

        private bool ConfigureADCClockChangesForBootup(MTEnum.ChannelEnum ch, IProgrammedDigitizerConfig config, uint max)
        {
            // Bootup variant of ConfigureADCClockChanges: the reset is asserted without clearing
            // the ADP start bits, bootup sequence 1 uses the detected clock chip and DDS filter
            // choice, and calibration runs without clearing between attempts. Bootup sequence 2 is
            // written before the reset is released.
            bool valid = true;
            IPALIFDigitizerMapper Mapper = this[ch].DigitizerMapper;
            WriteSoftwareReset(true, ch, false);
            DigitizerConfigurator.WriteBootupSequence1(Mapper,
                    ClockChipType, UseNewDDSFilter);
            PalELWrapper.WriteToDebugWindow("DIGITIZER Configuring ADC clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz");
            DigitizerConfigurator.WriteDDSFreqConfig(Mapper, PALEnums.IFDigitizerSection.DDS_Adc, config.ADCClockFreq);
            valid = PerformADPCalibration(config, max, Mapper, false);

            DigitizerConfigurator.WriteBootupSequence2(Mapper);
            WriteSoftwareReset(false, ch, false);

            if (!DigitizerConfigurator.CheckRevision())
            {
                PalELWrapper.WriteToDebugWindow("DIGITIZER check revision fail after clock changes.");
            }

            // Since we cannot read ADC active clock from FPGA, we just copy FPGA register values into EEProm
            DigitizerConfigurator.ReadADCClockRegisters();
            PalELWrapper.WriteToDebugWindow("DIGITIZER Complete configuring adc clock changes.  ADC clock is set to " + config.ADCClockFreq + "Hz CalPass is : " + valid);
            return valid;
        }


        public void WriteBootupSetupPath()
        {
            try
            {
                // Errors are logged only; the log names WriteBootSetup.
                DigitizerConfigurator.WriteBootSetupPath(this[MTEnum.ChannelEnum.CHANA].DigitizerMapper);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteBootSetup of PalClass.", ex);
            }
        }


        /// <summary>
        /// Stored on the configurator, so its own test routines see the same abort flag.
        /// </summary>
        public bool AbortSelfTest
        {
            get { return DigitizerConfigurator.AbortSelfTest; }
            set { DigitizerConfigurator.AbortSelfTest = value; }
        }



        public void TriggerSelfTest()
        {
            try
            {
                // Runs the self test at one band or at three bands. For each band the ADC clock is
                // reprogrammed with up to 10 attempts and the configurator's test runs into
                // DMABuffer at that clock. An Error link result stops the run. While LoopPatterGen
                // is configured, not aborted and still Successful, the band list runs again.
                AbortSelfTest = false;
                MTEnum.CalStatus stat = MTEnum.CalStatus.Successful;
                PalELWrapper.WriteToDebugWindow("DIGITIZER Trigger Selftest started.");
                do
                {
                    List<PALEnums.FreqBand> freqToTest = new List<PALEnums.FreqBand>();
                    if (palBridgeConfigurations.UseOneADCFreqForDigitizerPatternGeneratorSelfTest)
                    {
                        freqToTest.Add(PALEnums.FreqBand.Band1);
                    }
                    else
                    {
                        freqToTest.Add(PALEnums.FreqBand.Band1);
                        freqToTest.Add(PALEnums.FreqBand.Band2);
                        freqToTest.Add(PALEnums.FreqBand.Band3);
                    }
                    foreach (PALEnums.FreqBand bnd in freqToTest)
                    {
                        if (AbortSelfTest)
                        {
                            break;
                        }
                        if (!AbortSelfTest)
                        {
                            ProgramConfig.ConfigureADCClock = true;
                            ProgramConfig.ConfigADCClock(bnd);
                            ConfigureADCControl(MTEnum.ChannelEnum.CHANA, ProgramConfig, 10);
                            DigitizerConfigurator.TriggerSelfTest(this[MTEnum.ChannelEnum.CHANA].DigitizerMapper,
                                DMABuffer, ProgramConfig.ADCClockFreq);
                        }
                        stat = LastFPGALnkTestResult;
                        if (stat == MTEnum.CalStatus.Error)
                        {
                            break;
                        }
                    }
                } while (stat != MTEnum.CalStatus.Error && palBridgeConfigurations.LoopPatterGen && !AbortSelfTest && stat == MTEnum.CalStatus.Successful);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in TriggerSelfTest.", ex);
            }
        }

        /// <summary>
        /// All the registers read only back by FPGA
        /// </summary>
        public void ReadRegisters()
        {
            try
            {
                // Registers are read only for debug output and never while a 10 MHz change is
                // being serviced.
                if (PalELWrapper.writeDebug && !isServicingExt10Mhz)
                {
                    DigitizerConfigurator.ReadRegisters();
                }
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadRegister.", ex);
            }
        }

        /// <summary>
        /// All the registers read only back by FPGA
        /// </summary>
        public uint ReadRegC()
        {
            // Returns 1 when no read takes place: debug output off, 10 MHz servicing, or an
            // exception.
            uint val = 1;
            try
            {
                if (PalELWrapper.writeDebug && !isServicingExt10Mhz)
                {
                    val = DigitizerConfigurator.ReadRegC();
                }
                return val;
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ReadRegister.", ex);
                return val;
            }
        }

        /// <summary>
        /// The last patter generator test values.
        /// </summary>
        public MTEnum.CalStatus LastFPGALnkTestResult
        {
            // Stored on the configurator, where the self tests record it; WriteBootupSequence sets
            // it back to Successful after logging an error.
            get { return DigitizerConfigurator.LastFPGALnkTestResult; }
            set { DigitizerConfigurator.LastFPGALnkTestResult = value; }
        }

        public void SetActiveSweepingChannel(MTEnum.ChannelEnum ch)
        {
            // Changing the channel also clears the progress indicator through the ActiveChannel
            // setter.
            ActiveChannel = ch;
        }

        #endregion Digitizer Methods

    }
}
