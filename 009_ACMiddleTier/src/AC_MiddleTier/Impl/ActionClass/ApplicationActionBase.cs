/*
 * Holds one channel application's sweep settings and turns them into the frequency lists and DSP
 * configuration structures that its commands carry. The Generate methods fill the channel's shared
 * FrequencyList and FrequencyIndexes, both reached through ChannelComponents, and end each with a
 * -1 terminator. The Get methods then copy those lists, the power lists and the settings into
 * DspConst structures, so a Generate call has to come before the matching Get call. The Adjust
 * methods keep the start, stop, CW and power-sweep frequencies inside the allowed range and reset
 * the validator limits to match. Subclasses supply Execute, Enqueue and the settings-change event,
 * while InputPendingFlag, CommandPendingFlag and the action bit fields record what still has to
 * reach the DSP.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;

using AC_IntCommonInterfaces;
using AC_Ham;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// Abstract base for one application on one channel. Its state is per instance: the sweep
    /// settings, the cached DSP handles and the flag fields. The frequency and index lists it edits
    /// belong to the ChannelComponents access point, which it reaches by reference and shares with
    /// other objects.
    /// </summary>
    [Serializable]
    abstract class ApplicationActionBase : IIActionClass
    {
        /// <summary>
        /// Access point to the channel's shared objects (frequency lists, sweeps, calibrator,
        /// traces, system control). The constructor reads ApplicationConfiguration and SysControl
        /// from it, so it has to be assigned first.
        /// </summary>
        private IIApplicationAccessPoint channelComponents;        
        /// <summary>
        /// Raised by SettingChanges and exposed through InputPendingFlag. It only records that new
        /// input is waiting; nothing in this class clears it.
        /// </summary>
        private bool inputPendingFlag;
        /// <summary>
        /// Backing store for CommandPendingFlag. It is also public, so the field and the property
        /// always show the same value.
        /// </summary>
        public bool commandPendingFlag;
        /// <summary>
        /// Action bits exposed as ActionFlag. GenerateFreqList calls SetOff on them with the CW
        /// validator's ActionNeeded bits when the CW frequency has been moved onto the grid.
        /// </summary>
        private ActionBitField actionBitFlag;
        /// <summary>
        /// Application configuration taken from channelComponents in the constructor. The
        /// Datapoints and DisplayDatapoints setters write through to it.
        /// </summary>
        private IICommonAppConfig appConfiguration;        
        /// <summary>
        /// Channel this action belongs to. It is fixed at construction and used to pick the DSP
        /// channel and the entry in the system channel collection.
        /// </summary>
        private MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Application identity. GetMeasConfig copies it as a uint into MEAS_CONFIG.application for
        /// each model it handles.
        /// </summary>
        protected MTEnum.ApplicationEnum appName;

        // 1033004 Add boolean flag to keep track of Cw on/off
        private bool isCwOn;
        // application-start information
        private HwCalStartFunction startFunction;
        /// <summary>
        /// Stop, hold and unhold functions are only stored here and exposed through properties; no
        /// method in this class reads them.
        /// </summary>
        private DspConst.STOP_FUNCTION stopFunction;
        private DspConst.HOLD_FUNCTION holdFunction;
        private DspConst.UNHOLD_FUNCTION unHoldFunction;
        // IFBW
        private MTEnum.IFBWEnum iFBWEnum;
        /// <summary>
        /// IFBW in hertz. GetMeasConfig and the Hornet segment-0 override cast it to uint, which
        /// drops any fraction.
        /// </summary>
        private double iFBWVal;
        /// <summary>
        /// DSP code for the IFBW. GetMeasConfig copies it into MEAS_CONFIG.IFBW, and it fills
        /// segment 0's SegIFBW when GetSegmentSweepConfig overrides that segment.
        /// </summary>
        private int iFBWDSP;
        // averaging
        private int averaging;
        // data points
        private int dataPoints;
        /// <summary>
        /// Number of displayed points. GenerateUserSelfTestFreqList,
        /// GenerateIFNormalizationFreqList and the non-frequency branch of GenerateFreqList size
        /// the index list from it.
        /// </summary>
        private int displayDataPoints;
        // Start/Stop/CW frequency
        private DspConst.SWEEP_TYPE sweepType;
        /// <summary>
        /// Working copy of the sweep range. The frequency branches of GenerateFreqList read this
        /// copy, not FreqSweep, and the Adjust methods refresh it.
        /// </summary>
        private double startFrequency;
        private double stopFrequency;        
        /// <summary>
        /// Sweep time value for this application. GetGenChannelConfig does not read it; that method
        /// takes the sweep time from ApplicationConfiguration.SweepTime.
        /// </summary>
        private double sweepTime; // g1 mod
        /// <summary>
        /// Delay that GetGenChannelConfig sends as a float in GEN_CHANNEL_CONFIG.SweepDelay.
        /// </summary>
        private double sweepDelay; // g1 mod
        /// <summary>
        /// Delay type that GetGenChannelConfig sends unchanged in
        /// GEN_CHANNEL_CONFIG.SweepDelayType.
        /// </summary>
        private DspConst.SWEEP_DELAY_TYPE sweepDelayType; // g1 mod        
        /// <summary>
        /// Sweep time mode, stored and exposed through SweepTimeMode only.
        /// </summary>
        private uint sweepTimeMode; // g1 mod
        // min-max freq
        private double minFreq;
        /// <summary>
        /// Allowed frequency range. The Adjust methods write it and then clamp start, stop, CW and
        /// power-sweep frequencies against it.
        /// </summary>
        private double maxFreq;

        // post processing information
        private Queue<IIPostProcessingControl> processingQueue;
        /// <summary>
        /// Measurement parameter and analog input arrays for two sweeps. The constructor gives each
        /// array two entries.
        /// </summary>
        private DspConst.MEAS_PARAM[] measParamSwp1;
        private DspConst.DC_TYPE[] extAnalogInParamSwp1;
        private DspConst.MEAS_PARAM[] measParamSwp2;
        private DspConst.DC_TYPE[] extAnalogInParamSwp2;

        // Useful quantities
        protected ActionBitField localAction;
        /// <summary>
        /// Cached DSP handles. The constructor fills all three, and the getters below fill them
        /// again only if one is null.
        /// </summary>
        private IDspChannelCollection dspChannels;
        private IDspSystemChannel dspSystemChannel;
        private IDspChannel dspChannel;
        /// <summary>
        /// Busy object created in the constructor. It is public and is also exposed read-only
        /// through BusyObject.
        /// </summary>
        public IIActionBusyObject busyObject;

        /// <summary>
        /// Flag stored and exposed through WaitForRegeneratePC; this class does not read it.
        /// </summary>
        bool waitForRegeneratePC;

        /// <summary>
        /// Backing value for RegenerateWholeSweep. Its setter also passes the new value on to the
        /// channel's TransmisionReflection object.
        /// </summary>
        bool regenerateWholeSweep;
        /// <summary>
        /// This list keeps the freq list send to the DSP when last time the freq list have changed
        /// </summary>
        List<double> lastSendFreqList;

        /// <summary>
        /// System control of the channel, read through ChannelComponents on every access with no
        /// caching.
        /// </summary>
        public ISystemControl ISysCtrl
        {
            get
            {
                return this.ChannelComponents.SysControl;
            }
        }
        /// <summary>
        /// System configuration, reached through ISysCtrl on every access.
        /// </summary>
        public ISystemConfiguration ISysConfig
        {
            get
            {
                return ISysCtrl.Configuration;
            }
        }

        /// <summary>
        /// Casts the interface to the concrete SystemControl so that HamClass, ValleNor and
        /// HoldSetup can be reached. The cast throws InvalidCastException if the object is of
        /// another type.
        /// </summary>
        public SystemControl SysCtrl
        {
            get
            {
                return (SystemControl)ISysCtrl;
            }
        }

        /// <summary>
        /// This list keeps the freq list send to the DSP when last time the freq list have changed
        /// </summary>
        public List<double> LastSendFreqList
        {
            get { return lastSendFreqList; }
            set { lastSendFreqList = value; }
        }


        /// <summary>
        /// It looks for the DSP command queue for the 
        /// system.
        /// </summary>
        protected ICommandQueue DspCommandQueue
        {
            get
            {
                // Fetched again from HamClass on every read, so callers always get whatever queue
                // the hardware layer holds at that moment.
                return SysCtrl.HamClass.GetDspCommandQueue();                
            }
        }

        public IDspChannelCollection DspChannels
        {
            get
            {
                // Lazy fallback. When the collection is missing, all three handles are refreshed
                // together so the channel and the system channel match the collection they came
                // from.
                if (dspChannels == null)
                {
                    dspChannels = SysCtrl.HamClass.DspChannelCollection;
                    // ChannelNumber is cast to int to select this action's channel inside the
                    // collection.
                    dspChannel = dspChannels.GetChannel((int)ChannelNumber);
                    dspSystemChannel = SysCtrl.HamClass.DspSystemChannel;
                }
                return dspChannels;
            }
        }

        public IDspChannel DspChannel
        {
            get
            {
                // The same three-way refresh as in DspChannels, triggered when only the channel
                // handle is missing.
                if (dspChannel == null)
                {
                    dspChannels = SysCtrl.HamClass.DspChannelCollection;
                    dspChannel = dspChannels.GetChannel((int)ChannelNumber);
                    dspSystemChannel = SysCtrl.HamClass.DspSystemChannel;
                }
                return dspChannel;
            }
        }

        public IDspSystemChannel DspSystemChannel
        {
            get
            {
                // Refreshes only the system-channel handle and leaves the other two cached handles
                // as they are.
                if (dspSystemChannel == null)
                {
                    dspSystemChannel = SysCtrl.HamClass.DspSystemChannel;
                }
                return dspSystemChannel;
            }
        }

        /// <summary>
        /// Second action bit field, created clear by the constructor and exposed for read and
        /// write. This class only initializes it.
        /// </summary>
        public ActionBitField LocalAction
        {
            get { return this.localAction; }
            set { this.localAction = value; }
        }
        
        /// <summary>
        /// Analog input types for the first sweep. The setter replaces the whole array, so callers
        /// see whatever length they assigned, not the two entries made by the constructor.
        /// </summary>
        public DspConst.DC_TYPE[] ExtAnalogInParamSwp1
        {
            get
            {
                return this.extAnalogInParamSwp1;
            }
            set
            {
                this.extAnalogInParamSwp1 = value;
            }
        }

        /// <summary>
        /// Measurement parameters for the first sweep. The property hands out the array itself, so
        /// a caller can change its entries in place.
        /// </summary>
        public DspConst.MEAS_PARAM[] MeasParamSwp1
        {
            get
            {
                return this.measParamSwp1;                
            }
            set
            {
                this.measParamSwp1 = value;
            }
        }

        public DspConst.DC_TYPE[] ExtAnalogInParamSwp2
        {
            get
            {
                return this.extAnalogInParamSwp2;
            }
            set
            {
                this.extAnalogInParamSwp2 = value;
            }
        }
        
        public DspConst.MEAS_PARAM[] MeasParamSwp2
        {
            get
            {
                return this.measParamSwp2;
            }
            set
            {
                this.measParamSwp2 = value;
            }
        }

        // g1 mod
        public uint SweepTimeMode
        {
            // Plain accessor; GetGenChannelConfig reads its sweep time mode from
            // ApplicationConfiguration, not from here.
            get
            {
                return this.sweepTimeMode;
            }
            set
            {
                this.sweepTimeMode = value;
            }
        }

        // g1 mod
        public DspConst.SWEEP_DELAY_TYPE SweepDelayType
        {
            get
            {
                // Read by GetGenChannelConfig and copied unchanged into the channel configuration.
                return this.sweepDelayType;
            }
            set
            {
                this.sweepDelayType = value;
            }
        }
        // g1 mod
        public double SweepTime
        {
            get
            {
                return this.sweepTime;
            }
            set
            {
                this.sweepTime = value;
            }
        }

        // g1 mod
        public double SweepDelay
        {
            get
            {
                // Read by GetGenChannelConfig and narrowed to float there.
                return this.sweepDelay;                
            }
            set
            {
                this.sweepDelay = value;
            }
        }

        #region Min & Max Freq. Span
        /// <summary>
        /// Smallest span allowed, used as the span validator minimum. Hornet and Raven get 2 and
        /// every other model gets 20, in the same units as the frequencies.
        /// </summary>
        private double MinFreqSpan
        {
            get
            {
                return (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet || SysCtrl.ValleNor == MTEnum.ValleNor.Raven) ? 2d : 20d;
            }
        }
        
        /// <summary>
        /// Gap kept between a clamped start or stop and the opposite limit. Example for a model
        /// other than Hornet or Raven, with MaxFreq at 8e9: a start at or above 8e9 becomes 8e9 -
        /// 10.
        /// </summary>
        private double MinFreqStep
        {
            get
            {
                return (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet || SysCtrl.ValleNor == MTEnum.ValleNor.Raven) ? 1d : 10d;
            }
        }


        /// <summary>
        /// Start of the working range. AdjustFreqs copies it from FreqSweep, and GenerateFreqList
        /// uses it to build the linear or log list.
        /// </summary>
        public double StartFrequency
        {
            get { return this.startFrequency; }
            set { this.startFrequency = value; }
        }

        /// <summary>
        /// Stop of the working range. GenerateFreqList also compares it with the last generated
        /// entry to decide whether a CW list can be kept.
        /// </summary>
        public double StopFrequency
        {
            get { return this.stopFrequency; }
            set { this.stopFrequency = value; }
        }
        #endregion

        /// <summary>
        /// Frequency sweep settings. Several methods cast this to the concrete FrequencySweep to
        /// reach its validators and StepSize.
        /// </summary>
        public IFrequencySweep FreqSweep
        {
            get
            {
                return this.ChannelComponents.FrequencySweep;
            }
        }
        /// <summary>
        /// Power sweep settings. The power-mode paths of the Adjust methods cast this to
        /// LinearPowerSweep to reach its validators.
        /// </summary>
        public ILinearPowerSweep PowerSweep
        {
            get
            {
                return this.ChannelComponents.LinearPowerSweep;
            }
        }
        /// <summary>
        /// CW settings. GenerateFreqList may move CwFrequency onto the nearest generated frequency.
        /// </summary>
        public ICwMode CwSweep
        {
            get
            {
                return this.ChannelComponents.CwMode;
            }
        }
        /// <summary>
        /// Number of data points to sweep. GenerateFreqList and the other generators reset it to
        /// the index count minus the terminator.
        /// </summary>
        public int Datapoints
        {
            get
            {
                return this.dataPoints;
            }
            set
            {
                // The configuration is written only when its value differs, so setting the same
                // count twice makes no second call into AppConfiguration.
                this.dataPoints = value;
                // propagate the changes downward
                if (this.appConfiguration.DataPoints != value)
                    this.appConfiguration.DataPoints = value;
            }
        }
        /// <summary>
        /// Number of displayed points. In the SelfTest sweep type the generators update only this
        /// value and leave Datapoints alone.
        /// </summary>
        public int DisplayDatapoints
        {
            get
            {
                return this.displayDataPoints;
            }
            set
            {
                this.displayDataPoints = value;
                // The same compare-then-write as Datapoints, so equal values are not pushed to
                // AppConfiguration again.
                if (this.appConfiguration.DisplayDataPoints != value)
                    this.appConfiguration.DisplayDataPoints = value;
            }
        }

        /// <summary>
        /// CW flag. When it is on, GenerateFreqList may keep the existing list and forces the step
        /// to 0, and GetFrequencyIndex sets CwMode to 1.
        /// </summary>
        public bool IsCwOn // 1033004 Add boolean flag to keep track of Cw on/off
        {
            get { return this.isCwOn; }
            set { this.isCwOn = value; }
        }

        /// <summary>
        /// DSP IFBW code, copied as a uint into MEAS_CONFIG.IFBW and into segment 0 when the Hornet
        /// segment override applies.
        /// </summary>
        public int IFBWDSP
        {
            // 1033004 IFBW
            get { return this.iFBWDSP; }
            set { this.iFBWDSP = value; }
        }
        #region IActiON Action CLASS
        /// <summary>
        /// DSP sweep type. POWER_SWEEP makes GetFrequencyIndex and GetFrequencyList send a single
        /// point, and Extended makes GetSegmentSweepConfig use the frequency-based segments.
        /// </summary>
        public DspConst.SWEEP_TYPE SweepType
        {
            get { return this.sweepType; }
            set { this.sweepType = value; }
        }

        /// <summary>
        /// Reference to IFBW
        /// It is only time sweep related
        /// </summary>
        protected MTEnum.IFBWEnum IFBWEnum
        {
            // IFBW setting as an enum, kept next to the hertz value IFBWVal and the DSP code
            // IFBWDSP.
            get { return this.iFBWEnum; }
            set { this.iFBWEnum = value; }
        }
        /// <summary>
        /// Number of points that DSp needs to collect. This is sweep time related
        /// </summary>
        private int ptsToCollect = 5;
        /// <summary>
        /// Points the DSP must collect, 5 unless changed. GetGenChannelConfig sends it as
        /// PointCollectNeeded.
        /// </summary>
        protected int PtsToCollect
        {
            get { return this.ptsToCollect; }
            set { this.ptsToCollect = value; }
        }
        /// <summary>
        /// Hz-based IFBW
        /// </summary>
        protected double IFBWVal
        {
            // Cast to uint wherever it is sent, so a value such as 1000.7 Hz goes to the DSP as
            // 1000.
            get { return this.iFBWVal; }
            set { this.iFBWVal = value; }
        }        

        /// <summary>
        /// Averaging is channel-based
        /// </summary>
        protected int Averaging
        {
            // Averaging factor sent in MEAS_CONFIG.Average. The Hornet segment override also puts
            // it into segment 0.
            get { return this.averaging; }
            set { this.averaging = value; }
        }

        /// <summary>
        /// DSP stop function, stored only and exposed here.
        /// </summary>
        public DspConst.STOP_FUNCTION StopFunction
        {
            get { return this.stopFunction; }
            set { this.stopFunction = value; }
        }

        /// <summary>
        /// Start parameters. Its ChannelEnum and Port choose the calibration object in the cal file
        /// methods, and its DSPPort and TargetPower go with the ALC cal start.
        /// </summary>
        public HwCalStartFunction StartFunction
        {
            get { return this.startFunction; }
            set { this.startFunction = value; }
        }

        public DspConst.HOLD_FUNCTION HoldFunction
        {
            get { return this.holdFunction; }
            set { this.holdFunction = value; }
        }

        public DspConst.UNHOLD_FUNCTION UnHoldFunction
        {
            get { return this.unHoldFunction; }
            set { this.unHoldFunction = value; }
        }
        /// <summary>
        /// Configuration shared with the channel. The Datapoints setters write into it, and the
        /// Generate and Adjust methods read ActiveSweepType and IsPowerSweepMode from it.
        /// </summary>
        public IICommonAppConfig AppConfiguration
        {
            get { return this.appConfiguration; }
            set { this.appConfiguration = value; }
        }

        /// <summary>
        /// Settable access point. Replacing it does not refresh appConfiguration or the cached DSP
        /// handles, which the constructor took from the first one.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            get { return this.channelComponents; }
            set { this.channelComponents = value; }
        }

        /// <summary>
        /// The order of these steps matters. channelComponents has to be set before
        /// appConfiguration is read and before SysCtrl is used at the end, and chanNum has to be
        /// set before ChannelNumber picks the DSP channel.
        /// </summary>
        public ApplicationActionBase(IIApplicationAccessPoint AppObjects, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
        {
            // Each sweep gets two measurement parameters and two analog input types.
            measParamSwp1 = new DspConst.MEAS_PARAM[2];
            extAnalogInParamSwp1 = new DspConst.DC_TYPE[2];
            measParamSwp2 = new DspConst.MEAS_PARAM[2];
            extAnalogInParamSwp2 = new DspConst.DC_TYPE[2];
            channelComponents = AppObjects;
            // A new HwCalStartFunction, so StartFunction is never null after construction.
            StartFunction = new HwCalStartFunction();
            appConfiguration = channelComponents.ApplicationConfiguration;
            this.chanNum = chanNum;
            this.appName = appName;
            // Both bit fields start clear, so no action is pending when the object is created.
            actionBitFlag = new ActionBitField(ActionBitField.Flag.Clear);
            localAction = new ActionBitField(ActionBitField.Flag.Clear);

            // The post-processing queue starts empty; it is exposed as ProcessingQueue.
            this.processingQueue = new Queue<IIPostProcessingControl>();

            // Concrete busy object behind the public busyObject field.
            this.busyObject = new ActionBusyObject();

            // Resolves the DSP handles eagerly. The lazy getters above only step in if a handle is
            // later set to null.
            dspChannels = SysCtrl.HamClass.DspChannelCollection;
            dspChannel = dspChannels.GetChannel((int)ChannelNumber);
            dspSystemChannel = SysCtrl.HamClass.DspSystemChannel;
        }

        /// <summary>
        /// Delegate behind OnBeginCalState, invoked by SetBeginCalState.
        /// </summary>
        private EventHandler beginCalStateHandler;
        /// <summary>
        /// The accessors are marked Synchronized, which makes the runtime lock the instance, so
        /// concurrent subscribe and unsubscribe calls on one object run one at a time.
        /// </summary>
        public event EventHandler OnBeginCalState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { beginCalStateHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { beginCalStateHandler -= value; }
        }

        /// <summary>
        /// Delegate behind OnEndCalState, invoked by SetEndCalState.
        /// </summary>
        private EventHandler endCalStateHandler;
        public event EventHandler OnEndCalState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { endCalStateHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { endCalStateHandler -= value; }
        }

        /// <summary>
        /// Each subclass declares how its settings-change event is stored and raised.
        /// </summary>
        public abstract event EventHandler OnSettingChanges;
      

        /// <summary>
        /// Execute and Enqueue are left to each application. The base class only supplies the list
        /// builders, the DSP structure builders and the range checks they use.
        /// </summary>
        public abstract void Execute();
        public abstract void Enqueue();

        /// <summary>
        /// Set the PendingFlag.
        /// </summary>
        public virtual void SettingChanges() { this.InputPendingFlag = true; }
        /// <summary>
        /// Mark if the application is in the pending stage - have not yet copmlete the Execute() method
        /// </summary>
        public bool InputPendingFlag
        {
            get { return this.inputPendingFlag; }
            set { this.inputPendingFlag = value; }
        }
        /// <summary>
        /// Mark if the application is in the pending command stage. Have done the Execute(), but there are command to be sent to the DSP
        /// </summary>
        public bool CommandPendingFlag
        {
            // Reads and writes the public commandPendingFlag field, so both views always agree.
            get { return this.commandPendingFlag; }
            set { this.commandPendingFlag = value; }
        }

        /// <summary>
        /// Settable, so a caller can swap in a different bit field; GenerateFreqList uses whichever
        /// one is current.
        /// </summary>
        public ActionBitField ActionFlag
        {
            get { return this.actionBitFlag; }
            set { this.actionBitFlag = value; }
        }

        /// <summary>
        /// Read-only; the channel cannot change after construction.
        /// </summary>
        public MTEnum.ChannelEnum ChannelNumber
        {
            get { return this.chanNum; }
        }
        /// <summary>
        /// Mark the current application as active. Other application technically hadle events from trace collection or function call that is active - for now
        /// </summary>
        public virtual MTEnum.ApplicationEnum AppName
        {
            // Virtual, so a subclass can report a different application than the one passed to the
            // constructor.
            get { return this.appName; }
        }
        #endregion
        #region Helper Functions
        /// <summary>
        /// To assign a value to the time's domain start-stop frequency sweep.  The lower limit is 0.
        /// </summary>
        /// <param name="range">TimeDomainRange</param>
        /// <returns>Currently always false</returns>
        protected bool GenerateTimeList(TimeDomainRange range)
        {
            // Spreads Datapoints points evenly from range.Start to range.Stop and appends -1 as an
            // end marker. Example: Start 0, Stop 1 and 5 points give a step of 0.25 and the list
            // 0, 0.25, 0.5, 0.75, 1, -1.
            bool success = false;
            double start, stop, step;
            int numpoint;
            int datapo;

            datapo = this.Datapoints;
            // Generate dac list
            step = 0;

            start = range.Start;
            stop = range.Stop;

            // The divisor is the number of gaps between points, one less than the number of
            // points.
            numpoint = datapo - 1;
            step = (stop - start) / numpoint;
            // Capacity datapo + 1 leaves room for the -1 terminator.
            List<double> timeList = new List<double>(datapo + 1);

            for (int ix = 0; ix < datapo; ++ix)
                timeList.Add(start + ix * step);

            // The -1 terminator marks the end of the list.
            timeList.Add(-1.0);

            // Lock down the PP mutex while updating the stop ptr
            // to avoid crash since this stop ptr is accessed in the post processing
            lock (range)
            {
                // A new list object is built first and then assigned in one step, so readers that
                // lock range see either the old list or the new one.
                range.TimeList = timeList;
            }

            return success;
        }
        /// <summary>
        /// To assign a value to the DAC's start-stop frequency sweep.  The lower limit is 0.
        /// </summary>
        /// <param name="dacCtrl">DacList</param>
        /// <returns>Currently always false</returns>
        protected bool GenerateDacList(TSDacListControl dacCtrl)
        {
            // Builds Datapoints DAC values between StartDacNumber and StopDacNumber. Each value is
            // rounded up and capped at 65535. Example: 100 to 200 with 3 points gives a step of 50
            // and the values 100, 150, 200.
            bool success = false;
            double start, //value of the start DAC 
                   stop, //value of the stop DAC
                   step; //step of the DAC list
            int numpoint = 1;
            int datapo;

            // Generate dac list
            datapo = this.Datapoints;

            step = 0;
            start = dacCtrl.StartDacNumber;
            stop = dacCtrl.StopDacNumber;

            // With one point numpoint stays 1, so the division below is by 1 rather than 0.
            if (datapo > 1)
                numpoint = datapo - 1;

            step = (stop - start) / numpoint;
            List<UInt32> dacList = new List<UInt32>(datapo + 1);

            for (int ix = 0; ix < datapo; ++ix)
            {
                double dVal = start + (ix * step);
                // Ceiling rounds fractional steps up; for example 133.33 becomes 134.
                UInt32 dac = (UInt32)System.Math.Ceiling(dVal);
                // Caps each value at 65535, the largest 16-bit number.
                if (dac > 65535)
                    dac = 65535;

                dacList.Add(dac);
            }
            // The last entry is set to the requested stop value directly, replacing the rounded
            // and capped value computed in the loop.
            dacList[datapo - 1] = dacCtrl.StopDacNumber; // insures correct

            // Lock down the PP mutex while updating the stop ptr
            // to avoid crash since this stop ptr is accessed in the post processing
            lock (dacCtrl)
            {
                // The new list and the cleared UpdateDacList flag are set under the same lock, so
                // a reader holding the lock sees both or neither.
                dacCtrl.DacList = dacList;
                dacCtrl.UpdateDacList = false;
            }

            return success;
        }

        /// <summary>
        /// Inform the display that the marker domain model have changed
        /// </summary>
        protected void InformMarkerModeChange()
        {
            // Casts each trace's marker collection to the concrete MarkerCollection to reach
            // InformMarkerModeChange; a collection of any other type throws InvalidCastException.
            foreach (ITrace trace in ChannelComponents.TraceCollection)
            {
                ((MarkerCollection)trace.MarkerCollection).InformMarkerModeChange();
            }
        }

        /// <summary>
        /// Tells each trace's limit controller in the channel that the limit mode changed.
        /// </summary>
        protected void InformLimitModeChange()
        {
            foreach (ITrace trace in this.ChannelComponents.TraceCollection)
            {
                trace.LimitController.InformLimitModeChange();
            }
        }

        /// <summary>
        /// Resizes the shared FrequencyIndexes list in place, under a lock on that list. When it
        /// grows, existing entries are zeroed but new entries are added only if init is true. When
        /// it shrinks, the tail is removed and the rest is zeroed only if init is true. Example: 10
        /// entries, size 6 and init true leave six zeros.
        /// </summary>
        protected void ComputeNewFreqIndexListSize(int size, bool init)
        {
            int sizeNeeded;

            List<int> freqIndex;
            lock (this.ChannelComponents.FrequencyIndexes)
            {
                sizeNeeded = size;
                freqIndex = ChannelComponents.FrequencyIndexes;
                // Growing zeroes the current entries even when init is false; without init the
                // count stays at its old value.
                if (sizeNeeded > freqIndex.Count)
                {
                    int delta = sizeNeeded - freqIndex.Count;
                    for (int i = 0; i < freqIndex.Count; i++)
                        freqIndex[i] = 0;

                    if (init)
                        for (int i = 0; i < delta; i++)
                            freqIndex.Add(0);
                }
                // Shrinking keeps the first size entries and removes the rest from the end.
                if (sizeNeeded < freqIndex.Count)
                {
                    int countToRemove = freqIndex.Count - sizeNeeded;
                    int indexToRemove = sizeNeeded;
                    freqIndex.RemoveRange(indexToRemove, countToRemove);
                    if (init)
                        for (int i = 0; i < freqIndex.Count; i++)
                            freqIndex[i] = 0;

                    // Capacity is trimmed only when the helper agrees; Capacity is then set to
                    // Count so no spare slots remain.
                    if (HelperFunctions.CallTrimExcess<int>(freqIndex))
                    {
                        freqIndex.TrimExcess();
                        freqIndex.Capacity = freqIndex.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the shared FrequencyList in place, under a lock on that list. Unlike the index
        /// version it always pads with zeros and always zeroes the kept entries. Example: 3 entries
        /// and size 5 give five zeros; 7 entries and size 5 give five zeros.
        /// </summary>
        protected void ComputeNewFreqListSize(int size)
        {
            int sizeNeeded;
            List<double> freqList;

            lock (this.ChannelComponents.FrequencyList)
            {
                sizeNeeded = size;
                freqList = ChannelComponents.FrequencyList;
                // Growing zeroes the existing values first, then appends the missing zeros.
                if (sizeNeeded > freqList.Count)
                {
                    int delta = sizeNeeded - freqList.Count;
                    for (int i = 0; i < freqList.Count; i++)
                        freqList[i] = 0;

                    for (int i = 0; i < delta; i++)
                        freqList.Add(0);
                }
                // Shrinking removes the tail and then zeroes what remains, so callers must rewrite
                // the list.
                if (sizeNeeded < freqList.Count)
                {
                    int countToRemove = freqList.Count - sizeNeeded;
                    int indexToRemove = sizeNeeded;

                    freqList.RemoveRange(indexToRemove, countToRemove);

                    for (int i = 0; i < freqList.Count; i++)
                        freqList[i] = 0;


                    // Capacity is trimmed down to Count when the helper agrees.
                    if (HelperFunctions.CallTrimExcess<double>(freqList))
                    {
                        freqList.TrimExcess();
                        freqList.Capacity = freqList.Count;
                    }
                }
            }
        }
        
        /// <summary>
        /// Generate the receiver frequency list .Will only compute with Receiver Offset option but not 
        /// using the multiple source per band
        /// </summary>
        /// <param name="rcvrFreq"></param>
        /// <param name="dataFreq"></param>
        /// <param name="numPoints"></param>
        private void ComputeRcvrFreqListWithMS(List<double> rcvrFreq, List<double> dataFreq,
            int numPoints)
        {
            // Walks dataFreq once, band after band, and maps each point with its band's receiver
            // equation for ExtSrc1. The first point above a band's StopFreq ends that band and
            // becomes the next band's start. Example: bands ending at 10 and 20 with points 5, 8,
            // 12, 18 map 5 and 8 with band 0 and 12 and 18 with band 1.
            MultipleSourceControl msControl = (MultipleSourceControl)this.ChannelComponents.MultipleSourceControl;
            int numBandToUse = msControl.GetAppropriateNumBands;

            int startIndex = 0;
            for (int i = 0; i < numBandToUse; i++)
            {
                // Bands are taken in index order, so they are assumed to be sorted by rising
                // frequency.
                IMultipleSrcBand band = msControl.GetAppropriateBandToUse(i);
                for (int j = startIndex; j < numPoints; j++)
                {
                    double freq = dataFreq[j];
                    //Fallthrough happens
                    if (freq > band.StopFreq)
                    {
                        startIndex = j;
                        break;
                    }

                    // Replaces the receiver frequency at the same position with the one derived
                    // from the band's equation.
                    rcvrFreq[j] = HelperFunctions.GetFreqBaseOnUserEq(
                        band.MSEquations[MTEnum.MSEqnSrc.Receiver][MTEnum.SrcEnum.ExtSrc1],
                        freq);
                    startIndex = j;
                }
            }

        }

        /// <summary>
        /// Writes the same fixed value into the first numPoints entries of rcvrFreq, which must
        /// already hold at least that many entries.
        /// </summary>
        private void ComputeRcvrFreqListForBBMMWave(List<double> rcvrFreq, int numPoints)
        {

            double freq = 12350000;
            for (int i = 0; i < numPoints; i++)
            {
                rcvrFreq[i] = freq;
            }

        }

        /// <summary>
        /// Builds the displayed frequencies by looking up each index in FrequencyList, then appends
        /// -1. Example: FrequencyList 1, 2, 3, 4, -1 and indexes 0, 2, 3, -1 give 1, 3, 4, -1. The
        /// result has as many entries as FrequencyIndexes.
        /// </summary>
        public List<double> GetFreqListDisplay()
        {
            List<double> freqListDisplay = new List<double>();

            List<double> freqList = channelComponents.FrequencyList;
            List<int> freqInd = this.ChannelComponents.FrequencyIndexes;

            // Stops before the last index slot because that slot holds the -1 terminator, not a
            // position.
            for (int i = 0; i < freqInd.Count - 1; i++)
            {
                double freq = freqList[freqInd[i]];
                freqListDisplay.Add(freq);
            }
            // A -1 terminator, like the other generated lists.
            freqListDisplay.Add(-1);

            return freqListDisplay;
        }

        /// <summary>
        /// It will generate the receiver frequency correspoding to the datadomain frequency
        /// In the case of MS on, the frequency will be computed with the appropriate equation.
        /// In the case of MS off, we will copy the data frequency to the receiver frequency.
        /// </summary>
        /// <returns></returns>
        protected bool GenerateRcvrFreqList()
        {

            try
            {
                // Takes the displayed list, sizes the receiver list to match and fills it. With
                // multiple source on, each point goes through its band's equation; with it off,
                // the displayed list, terminator included, is copied.
                List<double> dataFreq = GetFreqListDisplay();
                List<int> freqIndex = ChannelComponents.FrequencyIndexes;

                List<double> retRcvrFreq = ChannelComponents.RcvrFrequencyList;

                // numPoints leaves out the -1 terminator; the list is sized one larger to keep
                // room for it.
                int numPoints = dataFreq.Count - 1;
                HelperFunctions.ComputeNewListSize<double>(
                    numPoints + 1, retRcvrFreq, 0d);

                // Without a multiple-source control the receiver list is only resized, not filled.
                if (ChannelComponents.MultipleSourceControl != null)
                {
                    if (ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                    {
                        ComputeRcvrFreqListWithMS(retRcvrFreq, dataFreq, numPoints);
                    }
                    else
                    {
                        ActionHelper.CopyList<double>(retRcvrFreq, dataFreq);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is only logged, and the method still returns true.
                MtELWrapper.WriteErrorToEventLog("Exception caught in GenerateRcvrFreqList.", ex);
            }

            return true;

        }

        /// <summary>
        /// To compute the corresponding frequency list and the frequency indexes according to the hardware Setup
        /// </summary>
        /// <returns>return true is success, otherwise it will be fales.</returns>
        protected bool GenerateUserSelfTestFreqList()
        {
            // Sizes the shared lists to the fixed self-test table plus one terminator slot, fills
            // them from that table, and ends both with -1. Example: a 30-entry table gives 31-slot
            // lists, -1 at index 30, and a displayed count of 30.
            int numPoints = 0;
            bool success = true;
            bool msPointSegmentSeperationFudge = false;
            int datapo;

            datapo = DisplayDatapoints;
            numPoints = SelfTestFrequencies.Frequencies.Length;

            numPoints = SelfTestFrequencies.Frequencies.Length;

            // Make it have 5 more points.  Otherwise, it will crash because the FreqList doesn't have extra points
            lock (ChannelComponents.ChannelSynObject)
            {
                // Both resizes run under ChannelSynObject so other users of that lock do not see
                // one list resized and the other not.
                ComputeNewFreqListSize(numPoints + 1);
                ComputeNewFreqIndexListSize(numPoints + 1, true);
            }
            List<double> freqList = ChannelComponents.FrequencyList;
            List<int> freqInd = ChannelComponents.FrequencyIndexes;
            int strtIndex = 0;
            
            // success is still true from its initialization here, so the list is always filled.
            // The port layout chosen depends on whether the external test set is on.
            if (success)
                ActionHelper.CalculateSelfTestFrequencyList(freqList, SysCtrl.Configuration.IsExternalPortsTestSetOn);
            

            // Builds the indexes for all table points, starting at position 0.
            ActionHelper.CalculateFreqIndexWithStrtIndex(numPoints, freqList, freqInd, strtIndex);

            // Writes the terminators into the slot that the +1 in the resize reserved.
            freqList[numPoints] = -1;
            freqInd[numPoints] = -1;

            // Outside the SelfTest sweep type both counts follow the new list; inside it only the
            // displayed count changes.
            if (this.AppConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.SelfTest)
            {
                Datapoints = DisplayDatapoints = freqInd.Count - 1;
            }
            else
            {
                DisplayDatapoints = freqInd.Count - 1;
            }

            success = true;
            return success;
        }

        /// <summary>
        /// Concatenates the IF normalization segments into one frequency list. The total size is
        /// the sum of IFNormalizationConstants.NumPoints, and each segment starts where the
        /// previous one ended. Example: NumPoints 10 and 20 give slots 0 to 9, slots 10 to 29, and
        /// -1 at slot 30.
        /// </summary>
        protected bool GenerateIFNormalizationFreqList()
        {
            bool success = false;
            double start, //value of the start frequency
            stop, //value of the stop frequency
            step; //step value for each frequency

            int numpoint = 1;
            int datapo;
            bool msPointSegmentSeperationFudge = true;

            // Required for Interchannel coupling (IIP2 and IM3)
            datapo = DisplayDatapoints;

            numpoint = this.FreqSweep.NumPoints;
            step = 0;

            // countOfList is the last valid index of StopFreqVal, and the loops below include it.
            // StartFreqVal, StepSizeVal and NumPoints must have at least as many entries.
            int countOfList = IFNormalizationConstants.StopFreqVal.Length - 1;

            numpoint = 0;
            for (int i = 0; i <= countOfList; i++)
            {
                numpoint += IFNormalizationConstants.NumPoints[i];
            }

            // Make it have 5 more points.  Otherwise, it will crash because the FreqList doesn't have extra points
            lock (ChannelComponents.ChannelSynObject)
            {
                // The frequency list gets the summed count plus one, but the index list is sized
                // from DisplayDatapoints, which must be at least that sum for the terminator
                // written below.
                ComputeNewFreqListSize(numpoint + 1);
                ComputeNewFreqIndexListSize(datapo + 1, true);

            }

            List<double> freqList = ChannelComponents.FrequencyList;
            List<int> freqInd = ChannelComponents.FrequencyIndexes;

            int strtIndex = 0;
            int tempNumPoint = 0;
            #region IF(FREQ >= CEC_BRK)
            for (int i = 0; i <= countOfList; i++)
            {
                start = IFNormalizationConstants.StartFreqVal[i];
                stop = IFNormalizationConstants.StopFreqVal[i];
                tempNumPoint = IFNormalizationConstants.NumPoints[i];
                step = IFNormalizationConstants.StepSizeVal[i];
                if (msPointSegmentSeperationFudge)
                {
                    // Writes this segment's tempNumPoint values into freqList starting at
                    // strtIndex.
                    ActionHelper.CalculatePositionalListWithStrIndex(tempNumPoint, numpoint, start, stop, step, freqList, strtIndex);
                }
                // Recomputes the index list after every segment, always from the same strtIndex as
                // the segment just written.
                ActionHelper.CalculateFreqIndexWithStrtIndex(datapo, freqList, freqInd, strtIndex);
                // Moves the start index past this segment's points so the next segment follows on.
                strtIndex += IFNormalizationConstants.NumPoints[i];
            }
            #endregion

            // Both terminators go at the summed count. This needs FrequencyIndexes to hold more
            // than numpoint entries.
            freqList[numpoint] = -1;
            freqInd[numpoint] = -1;

            if (this.AppConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.SelfTest)
            {
                Datapoints = DisplayDatapoints = freqInd.Count - 1;
            }
            else
            {
                DisplayDatapoints = freqInd.Count - 1;
            }

            success = true;
            return success;
        }

        /// <summary>
        /// Builds the shared frequency and index lists for the active sweep type. Hybrid-cal replay
        /// is tried first; then segmented, extended or discrete fill; then power sweep; then linear
        /// or log frequency; then the remaining model-specific case. Unless a trace shows time
        /// domain, markers and limits are updated at the end.
        /// </summary>
        protected bool GenerateFreqList()
        {
            bool success = false;
            double start, //value of the start frequency
                   stop, //value of the stop frequency
                   step; //step value for each frequency
            int numpoint = 1;
            int cwpoint = 1;
            int datapo;
            bool createFreq = true;

            // 1018011 and 1018012 
            HybridCal hyCal;
            // During a hybrid cal that can measure thru, the last hybrid input list is replayed
            // instead of building a new one. That path returns early and skips the marker and
            // limit update.
            hyCal = (HybridCal)ChannelComponents.TrCalibrator.HybridCal;
            if (hyCal != null)
                if (ChannelComponents.TrCalibrator.InHybridCal && hyCal.CanMeasureThru)
                {
                    // Needs more than one saved point. The indexes are then 0 to N-1 with the last
                    // one replaced by -1; for example, 4 points give 0, 1, 2, -1.
                    if (hyCal.LastHybridInputFreqList.Count > 1)
                    {
                        List<double> freqList = ChannelComponents.FrequencyList;
                        List<int> freqInd = ChannelComponents.FrequencyIndexes;

                        ComputeNewFreqListSize(hyCal.LastHybridInputFreqList.Count);
                        ComputeNewFreqIndexListSize(hyCal.LastHybridInputFreqList.Count, true);
                        ActionHelper.CopyList<double>(freqList, hyCal.LastHybridInputFreqList);
                        for (int i = 0; i < hyCal.LastHybridInputNumPoints; i++)
                            freqInd[i] = i;

                        freqInd[hyCal.LastHybridInputNumPoints - 1] = -1;
                        return true;
                    }
                }
            
            // Segmented, extended and discrete-fill sweeps take their lists ready-made from the
            // segmented sweep object. The shared lists are resized to match and then overwritten.
            if (this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Segmented
                || this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Extended
                || this.ISysCtrl.gpibData.AllowDiscreteFill )
            {
                LinearSegSweep linSeg = (LinearSegSweep)this.ChannelComponents.LinearSegmentedSweep;
                linSeg.GenerateSegFreqList();
                List<double> freqList = ChannelComponents.FrequencyList;
                List<int> freqInd = ChannelComponents.FrequencyIndexes;

                ComputeNewFreqListSize(linSeg.FreqList.Count);
                
                ComputeNewFreqIndexListSize(linSeg.FreqIndex.Count, true);

                ActionHelper.CopyList<int>(freqInd, linSeg.FreqIndex);
                ActionHelper.CopyList<double>(freqList, linSeg.FreqList);

                // The index list ends in a terminator, so both point counts are its length minus
                // one.
                DisplayDatapoints = Datapoints = freqInd.Count - 1;

                success = true;
            }
            else if (this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Power)
            {
                // Power sweep takes its lists from the power sweep object, which builds them
                // first.
                LinearPowerSweep pwrSweep = (LinearPowerSweep)this.ChannelComponents.LinearPowerSweep;
                pwrSweep.GeneratePowerFreqList();
                List<double> freqList = ChannelComponents.FrequencyList;
                List<int> freqInd = ChannelComponents.FrequencyIndexes;

                ComputeNewFreqListSize(pwrSweep.FreqList.Count);

                ComputeNewFreqIndexListSize(pwrSweep.FreqIndexList.Count, true);

                ActionHelper.CopyList<int>(freqInd, pwrSweep.FreqIndexList);
                ActionHelper.CopyList<double>(freqList, pwrSweep.FreqList);

                DisplayDatapoints = Datapoints = freqInd.Count - 1;

                success = true;
            }

            // Special Case : Normal Sweeptype
            else if (this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Frequency || this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.LogFrequencySweep)
            {
                // Linear and log frequency sweeps share this branch; only the step finder and the
                // list builder differ.
                bool isLog = this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.LogFrequencySweep;
                // Required for Interchannel coupling (IIP2 and IM3)
                datapo = Datapoints;

                numpoint = this.FreqSweep.NumPoints;
                cwpoint = this.CwSweep.NumPoints;

                step = 0;
                start = this.StartFrequency;
                stop = this.StopFrequency;
                // One fewer step than points; for example, 201 points give 200 steps. The step
                // helper may change totalNumPoints through ref.
                int numSteps = numpoint - 1;

                int totalNumPoints = numpoint;
                if (isLog) ActionHelper.FindLogStepSize(start, stop, numSteps, ref totalNumPoints, ref step);
                else ActionHelper.FindStepSize(start, stop, numSteps, ref totalNumPoints, ref step);

                //Make it have 5 more points. Otherwise, it will crash because the FreqList doesn't have extra points
                lock (ChannelComponents.ChannelSynObject)
                {
                    // Sized from the requested point count plus a terminator slot, under
                    // ChannelSynObject.
                    ComputeNewFreqListSize(numpoint + 1);
                    ComputeNewFreqIndexListSize(datapo + 1, true);
                }


                List<double> freqList = ChannelComponents.FrequencyList;
                List<int> freqInd = ChannelComponents.FrequencyIndexes;


                // In CW mode the current list is kept when its first entry already equals start
                // and the entry at numpoint - 1 equals stop, so only a new range rebuilds it.
                if (IsCwOn)
                {
                    if (start == freqList[0] && stop == freqList[numpoint - 1])
                        createFreq = false;
                }
                if (createFreq && isLog)
                    ActionHelper.CalculateLogPositionalList(totalNumPoints, numpoint, start, stop, step, freqList);
                else if (createFreq)
                    ActionHelper.CalculatePositionalList(totalNumPoints, numpoint, start, stop, step, freqList);

                // The step is found before the CW check, but CW mode always stores a step of 0.
                if (this.IsCwOn)
                    step = 0;

                ((FrequencySweep)this.FreqSweep).StepSize = step;

                // Snaps the CW frequency onto the generated grid. The search is limited to the
                // entries nearest start and stop, and the CW frequency is replaced when the grid
                // value differs.
                bool DSPhasAdjustedCwFrequency = false;
                try
                {
                    int minInd = ActionHelper.FindClosestPositionalValue(start, freqList, numpoint);
                    int maxInd = ActionHelper.FindClosestPositionalValue(stop, freqList, numpoint);
                    // The upper bound passed is maxInd + 1, so the entry nearest stop is included
                    // in the search.
                    double cwFreqDsp = freqList[
                        ActionHelper.FindClosestPositionalValue(this.CwSweep.CwFrequency, freqList
                        , minInd, maxInd + 1)];

                    if (cwFreqDsp != this.CwSweep.CwFrequency)
                    {
                        DSPhasAdjustedCwFrequency = true;
                        // CwFrequency is overwritten only when the grid value differs from the
                        // requested one.
                        this.CwSweep.CwFrequency = cwFreqDsp;
                    }
                }
                catch (VNAException.VNAArgumentException)
                {
                    // silent exception
                    // incorrect number
                    // incorrect number count
                }
                catch (System.Exception ex)
                {
                    // A VNAArgumentException from the search is ignored. Any other exception is
                    // logged, and the list building continues after it.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in GenerateFreqList.", ex);
                }
                finally
                {
                    // When the CW frequency was moved and the system is past initialization, the
                    // CW validator's ActionNeeded bits are switched off in ActionFlag.
                    if (DSPhasAdjustedCwFrequency && !ISysCtrl.InitializationPhase)
                    {
                        //message about the cw freq
                        this.ActionFlag.SetOff(((FrequencySweep)this.CwSweep).CwFrequencyValidator.ValidationSpec.ActionNeeded);
                    }
                }

                // The indexes come from the final list, the CW state and the possibly snapped CW
                // frequency. Both counts then follow the index list, minus its terminator.
                ActionHelper.CalculateFreqIndex(datapo, freqList, freqInd, IsCwOn, this.CwSweep.CwFrequency);
                Datapoints = freqInd.Count - 1;
                DisplayDatapoints = freqInd.Count - 1;

                success = true;

            }
            else
            {
                // Required for Interchannel coupling (IIP2 and IM3)
                datapo = DisplayDatapoints;

                // The remaining sweep types size the index list from DisplayDatapoints and choose
                // the step finder by hardware model.
                numpoint = this.FreqSweep.NumPoints;
                cwpoint = this.CwSweep.NumPoints;

                step = 0;
                start = this.StartFrequency;
                stop = this.StopFrequency;
                int numSteps = numpoint - 1;
                int totalNumPoints = numpoint;
                // Hazelton uses FindStepSize, Hornet and Raven use FindStepSizeKittyHawk, and
                // every other model uses FindStepSizeKrakatoa.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton)
                    ActionHelper.FindStepSize(start, stop, numSteps, ref totalNumPoints, ref step);
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet || SysCtrl.ValleNor == MTEnum.ValleNor.Raven)
                    ActionHelper.FindStepSizeKittyHawk(start, stop, numSteps, ref totalNumPoints, ref step);
                else
                    ActionHelper.FindStepSizeKrakatoa(start, stop, numSteps, ref totalNumPoints, ref step);

                //Make it have 5 more points. Otherwise, it will crash because the FreqList doesn't have extra points
                lock (ChannelComponents.ChannelSynObject)
                {
                    ComputeNewFreqListSize(numpoint + 1);
                    ComputeNewFreqIndexListSize(datapo + 1, true);
                }


                List<double> freqList = ChannelComponents.FrequencyList;
                List<int> freqInd = ChannelComponents.FrequencyIndexes;


                if (IsCwOn)
                {
                    if (start == freqList[0] && stop == freqList[numpoint - 1])
                        createFreq = false;
                }
                if (createFreq)
                    ActionHelper.CalculatePositionalList(totalNumPoints, numpoint, start, stop, step, freqList);

                if (this.IsCwOn)
                    step = 0;

                ((FrequencySweep)this.FreqSweep).StepSize = step;

                bool DSPhasAdjustedCwFrequency = false;
                try
                {
                    int minInd = ActionHelper.FindClosestPositionalValue(start, freqList, numpoint);
                    int maxInd = ActionHelper.FindClosestPositionalValue(stop, freqList, numpoint);
                    double cwFreqDsp = freqList[
                        ActionHelper.FindClosestPositionalValue(this.CwSweep.CwFrequency, freqList
                        , minInd, maxInd + 1)];

                    if (cwFreqDsp != this.CwSweep.CwFrequency)
                    {
                        DSPhasAdjustedCwFrequency = true;
                        // Outside troubleshooting the CW frequency snaps to the grid. In
                        // troubleshooting it is only raised to StartFrequency when below it, and
                        // otherwise left where the user put it.
                        if (!this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                        {
                            this.CwSweep.CwFrequency = cwFreqDsp;
                        }
                        else
                        {
                            if (this.CwSweep.CwFrequency < this.StartFrequency)
                            {
                                this.CwSweep.CwFrequency = this.StartFrequency;
                            }
                        }
                    }
                }
                catch (VNAException.VNAArgumentException)
                {
                    // silent exception
                    // incorrect number
                    // incorrect number count
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in GenerateFreqList.", ex);
                }
                finally
                {
                    if (DSPhasAdjustedCwFrequency && !ISysCtrl.InitializationPhase)
                    {
                        //message about the cw freq
                        this.ActionFlag.SetOff(((FrequencySweep)this.CwSweep).CwFrequencyValidator.ValidationSpec.ActionNeeded);
                    }
                }

                ActionHelper.CalculateFreqIndex(datapo, freqList, freqInd, IsCwOn, this.CwSweep.CwFrequency);
                // Same point-count rule as the other generators: in the SelfTest sweep type
                // Datapoints is left unchanged.
                if (this.AppConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.SelfTest)
                {
                    Datapoints = DisplayDatapoints = freqInd.Count - 1;
                }
                else
                {
                    DisplayDatapoints = freqInd.Count - 1;
                }

                success = true;
            }

            // Only update markers and limits if there is no time domain trace
            if (!this.AnyTraceInTimeDomain())
            {
                // Markers and limits are updated only when no trace is in time domain.
                UpdateMarkersAndLimits();
            }

            return success;
        }

        /// <summary>
        /// Searches only when the TimeDomain_002 option is present or the model is Raven. It stops
        /// at the first trace whose time-domain object exists and is applied.
        /// </summary>
        public bool AnyTraceInTimeDomain()
        {
            bool timeDomainfound = false;

            //check for trace in time domain
            if ((this.ISysConfig.OptionsAvailable.TimeDomain_002) || this.SysCtrl.ValleNor == MTEnum.ValleNor.Raven)
            {
                foreach (ITrace traces in this.ChannelComponents.TraceCollection)
                {
                    if (traces.TimeDomain != null)
                    {
                        if (traces.TimeDomain.IsApply)
                        {
                            timeDomainfound = true;
                            break;
                        }
                    }
                }
            }
            return timeDomainfound;
        }

        /// <summary>
        /// Casts the channel marker control to ChanMarker to reach UpdateAllMarker. Markers are
        /// updated before limits.
        /// </summary>
        private void UpdateMarkersAndLimits()
        {
            ((ChanMarker)this.ChannelComponents.ChanMarkerControl).UpdateAllMarker();
            this.ChannelComponents.ChannelLimitController.UpdateAllLimits();
        }
        #endregion
        #region Frequency Range Limit
        /// <summary>
        /// Set by the Adjust methods and read back by them when clamping.
        /// </summary>
        public double MinFreq
        {
            get { return this.minFreq; }
            set { this.minFreq = value; }
        }
        public double MaxFreq
        {
            get { return this.maxFreq; }
            set { this.maxFreq = value; }
        }
        #endregion

        #region Troubleshooting
        public IDiagnostics Diagnostics
        {
            // Diagnostics are read through system control on every access.
            get { return this.ISysCtrl.Diagnostics; }
        }

        protected DspConst.TBS_ALC_CONFIG GetTBSALCconfig()
        {
            // Builds the ALC troubleshooting settings: fixed gain on or off, and the port
            // converted to its DSP value.
            ITSAlcVerifyConfig alcVerifyConfig = Diagnostics.TroubleShooting.AlcVerifyControl;
            DspConst.TBS_ALC_CONFIG tbsAlcConfig = new DspConst.TBS_ALC_CONFIG();

            if (alcVerifyConfig.EnableFixedGain)
                tbsAlcConfig.fix_gain_mode = DspConst.ALC_FIXED_GAIN_TYPE.ALC_FIXED_GAIN_ENABLE;
            else
                tbsAlcConfig.fix_gain_mode = DspConst.ALC_FIXED_GAIN_TYPE.ALC_FIXED_GAIN_DISABLE;

            tbsAlcConfig.port_num = ActionHelper.GetDSPPort(alcVerifyConfig.PortUse);
            return tbsAlcConfig;
        }

        /// <summary>
        /// Copies three frequency tables (Low, Mid, High) and four VCXO tables (Low, Mid1, Mid2,
        /// High) into arrays sized from each collection. The arrays can differ in length, and an
        /// empty collection gives an empty array.
        /// </summary>
        protected DspConst.TBS_INIT_FREQ_TABLE GetTBSInitFreqTableConfig()
        {
            DspConst.TBS_INIT_FREQ_TABLE initFreqTable = new DspConst.TBS_INIT_FREQ_TABLE();
            ITSSrcInitializationControl srcInitCtrl = Diagnostics.TroubleShooting.SrcInitializationControl;
            ISrcInitializationCollection srcFreqTables;

            srcFreqTables = srcInitCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.Low];
            initFreqTable.FreqTable0 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.FreqTable0[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.Mid];
            initFreqTable.FreqTable1 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.FreqTable1[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.High];
            initFreqTable.FreqTable2 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.FreqTable2[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.Low];
            initFreqTable.VcxoTable0 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.VcxoTable0[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.Mid1];
            initFreqTable.VcxoTable1 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.VcxoTable1[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.Mid2];
            initFreqTable.VcxoTable2 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.VcxoTable2[ix] = srcFreqTables[ix].Value;

            srcFreqTables = srcInitCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.High];
            initFreqTable.VcxoTable3 = new UInt32[srcFreqTables.Count];
            for (int ix = 0; ix < srcFreqTables.Count; ++ix)
                initFreqTable.VcxoTable3[ix] = srcFreqTables[ix].Value;

            return initFreqTable;
        }


        protected DspConst.TBS_FREQ_TABLE[] GetAllTBSFreqTableConfigArray()
        {
            // One table per data point. TempFreqTableList must hold at least Datapoints entries,
            // and unlike GetAllTBSFreqTableConfig this method does not clear it.
            DspConst.TBS_FREQ_TABLE[] retFreqTable = new DspConst.TBS_FREQ_TABLE[Datapoints];
            TSFreqTableControl tsFreqTableControl = (TSFreqTableControl)Diagnostics.TroubleShooting.FreqTableControl;
            
            for(int i=0; i<Datapoints; ++i)
            {
                // The ref overload writes straight into the array element.
                AssignIndividualFreqTable(ref retFreqTable[i], tsFreqTableControl.TempFreqTableList[i]);
            }

            return retFreqTable;
        }

        protected List<DspConst.TBS_FREQ_TABLE> GetAllTBSFreqTableConfig()
        {
            List<DspConst.TBS_FREQ_TABLE> freqTables = new List<DspConst.TBS_FREQ_TABLE>();

            TSFreqTableControl tsFreqTableControl = (TSFreqTableControl)Diagnostics.TroubleShooting.FreqTableControl;

            //Datapoints is incorrect, was cauing an exception when assigneging
            int depth = tsFreqTableControl.TempFreqTableList.Count;
            // Sized by the temporary list's own count instead of Datapoints.
            for (int i = 0; i < depth; ++i)
            {
                DspConst.TBS_FREQ_TABLE retFreqTable =
                    AssignIndividualFreqTable(tsFreqTableControl.TempFreqTableList[i]);
                freqTables.Add(retFreqTable);
            }
            // Clears the temporary list after copying, so a second call returns an empty list
            // until the list is refilled.
            tsFreqTableControl.TempFreqTableList.Clear();
            return freqTables;
        }


        protected DspConst.TBS_FREQ_TABLE GetTBSFreqTableConfig()
        {
            // Converts only the single current frequency table of the troubleshooting control.
            ITSFreqTableControl freqTableCtrl = Diagnostics.TroubleShooting.FreqTableControl;
            ITSFreqTable mtFreqTable = freqTableCtrl.FreqTable;

            return AssignIndividualFreqTable(mtFreqTable);
        }


        /// <summary>
        /// Fills the passed table in place. Each enable flag becomes 1 or 0, then the source and LO
        /// PLL registers, DAC values, dividers, frequencies and the Port_1 and Port_2 values are
        /// copied. The value-returning overload below repeats this field for field, so a change
        /// must go into both.
        /// </summary>
        private static void AssignIndividualFreqTable(ref DspConst.TBS_FREQ_TABLE freqTable, ITSFreqTable mtFreqTable)
        {
            // Every if/else pair below turns one boolean into 1 or 0 for the DSP field of the same
            // meaning.
            if (mtFreqTable.EnableA1_30DB_SEL)
                freqTable.A1_30DB_SEL_en = 1;
            else
                freqTable.A1_30DB_SEL_en = 0;
            if (mtFreqTable.EnableA1_SEL)
                freqTable.A1_SEL_en = 1;
            else
                freqTable.A1_SEL_en = 0;
            if (mtFreqTable.EnableA1B_10DB_L)
                freqTable.A1B_10DB_L_en = 1;
            else
                freqTable.A1B_10DB_L_en = 0;
            if (mtFreqTable.EnableA1B_20DB_L)
                freqTable.A1B_20DB_L_en = 1;
            else
                freqTable.A1B_20DB_L_en = 0;
            if (mtFreqTable.EnableB1_B_10DB_L)
                freqTable.B1_B_10DB_L_en = 1;
            else
                freqTable.B1_B_10DB_L_en = 0;
            if (mtFreqTable.EnableB1_B_20DB_L)
                freqTable.B1_B_20DB_L_en = 1;
            else
                freqTable.B1_B_20DB_L_en = 0;
            if (mtFreqTable.EnableB1_30DB_SEL)
                freqTable.B1_30DB_SEL_en = 1;
            else
                freqTable.B1_30DB_SEL_en = 0;
            if (mtFreqTable.EnableB1_SEL)
                freqTable.B1_SEL_en = 1;
            else
                freqTable.B1_SEL_en = 0;
            if (mtFreqTable.EnableB2_30DB_SEL)
                freqTable.B2_30DB_SEL_en = 1;
            else
                freqTable.B2_30DB_SEL_en = 0;
            if (mtFreqTable.EnableB2_B_10DB_L)
                freqTable.B2_B_10DB_L_en = 1;
            else
                freqTable.B2_B_10DB_L_en = 0;
            if (mtFreqTable.EnableB2_B_20DB_L)
                freqTable.B2_B_20DB_L_en = 1;
            else
                freqTable.B2_B_20DB_L_en = 0;
            if (mtFreqTable.EnableB2_SEL)
                freqTable.B2_SEL_en = 1;
            else
                freqTable.B2_SEL_en = 0;
            if (mtFreqTable.EnableDBLR_EN)
                freqTable.DBLR_EN_en = 1;
            else
                freqTable.DBLR_EN_en = 0;
            if (mtFreqTable.EnableDIV1_DIS)
                freqTable.DIV1_DIS_en = 1;
            else
                freqTable.DIV1_DIS_en = 0;
            if (mtFreqTable.EnableDIVC_EN)
                freqTable.DIVC_EN_en = 1;
            else
                freqTable.DIVC_EN_en = 0;
            if (mtFreqTable.EnableDIVA_EN)
                freqTable.DIVA_EN_en = 1;
            else
                freqTable.DIVA_EN_en = 0;
            if (mtFreqTable.EnableDIVB_EN)
                freqTable.DIVB_EN_en = 1;
            else
                freqTable.DIVB_EN_en = 0;
            if (mtFreqTable.EnableDIVB_SW1)
                freqTable.DIVB_SW1_en = 1;
            else
                freqTable.DIVB_SW1_en = 0;
            if (mtFreqTable.EnableDIVA_SW1)
                freqTable.DIVA_SW1_en = 1;
            else
                freqTable.DIVA_SW1_en = 0;
            if (mtFreqTable.EnableHIPWR_EN)
                freqTable.HIPWR_EN_en = 1;
            else
                freqTable.HIPWR_EN_en = 0;
            if (mtFreqTable.EnableMEDPWR_EN)
                freqTable.MEDPWR_EN_en = 1;
            else
                freqTable.MEDPWR_EN_en = 0;
            if (mtFreqTable.EnableOUTGT1pt5G)
                freqTable.OUTGT1pt5G_en = 1;
            else
                freqTable.OUTGT1pt5G_en = 0;
            if (mtFreqTable.EnableOUTGT4G)
                freqTable.OUTGT4G_en = 1;
            else
                freqTable.OUTGT4G_en = 0;
            if (mtFreqTable.EnablePLLDAC_SH_LO)
                freqTable.PLLDAC_SH_LO_en = 1;
            else
                freqTable.PLLDAC_SH_LO_en = 0;
            if (mtFreqTable.EnablePLLDAC_SH_RF)
                freqTable.PLLDAC_SH_RF_en = 1;
            else
                freqTable.PLLDAC_SH_RF_en = 0;
            if (mtFreqTable.EnableREF_TUNE_SEL0)
                freqTable.REF_TUNE_SEL0_en = 1;
            else
                freqTable.REF_TUNE_SEL0_en = 0;
            if (mtFreqTable.EnableREF_TUNE_SEL1)
                freqTable.REF_TUNE_SEL1_en = 1;
            else
                freqTable.REF_TUNE_SEL1_en = 0;
            if (mtFreqTable.EnableALCBandwidth1)
                freqTable.ALC_bandwidth_en = 1;
            else
                freqTable.ALC_bandwidth_en = 0;
            if (mtFreqTable.EnableALCBandwidth2)
                freqTable.ALC_bandwidth_en2 = 1;
            else
                freqTable.ALC_bandwidth_en2 = 0;
            if (mtFreqTable.EnableHet1Oscillator)
                freqTable.Het1_Osc_en = 1;
            else
                freqTable.Het1_Osc_en = 0;
            if (mtFreqTable.EnableHet2Oscillator)
                freqTable.Het2_Osc_en = 1;
            else
                freqTable.Het2_Osc_en = 0;
            if (mtFreqTable.EnableHighBandALC)
                freqTable.High_band_ALC_en = 1;
            else
                freqTable.High_band_ALC_en = 0;
            if (mtFreqTable.EnableLOHighBand)
                freqTable.Lo_high_band_en = 1;
            else
                freqTable.Lo_high_band_en = 0;
            if (mtFreqTable.EnableLOSwitchFilterControl)
                freqTable.Lo_switch_filter_control_en = 1;
            else
                freqTable.Lo_switch_filter_control_en = 0;
            if (mtFreqTable.EnableLOVCOBand)
                freqTable.Lo_VCO_Band_en = 1;
            else
                freqTable.Lo_VCO_Band_en = 0;
            if (mtFreqTable.EnableLowBandALC)
                freqTable.Low_band_ALC_en = 1;
            else
                freqTable.Low_band_ALC_en = 0;
            if (mtFreqTable.EnableShaperGain)
                freqTable.Shaper_Gain_en = 1;
            else
                freqTable.Shaper_Gain_en = 0;
            if (mtFreqTable.EnableSQMALC)
                freqTable.SQM_ALC_en = 1;
            else
                freqTable.SQM_ALC_en = 0;
            if (mtFreqTable.EnableSrcHighBand)
                freqTable.Src_high_band_en = 1;
            else
                freqTable.Src_high_band_en = 0;
            if (mtFreqTable.EnableSrcVCOBand)
                freqTable.Src_VCO_Band_en = 1;
            else
                freqTable.Src_VCO_Band_en = 0;
            // The values from here on are copied unchanged.
            freqTable.Src_PLL_Reg_0 = mtFreqTable.SrcPLLReg0;
            freqTable.Src_PLL_Reg_1 = mtFreqTable.SrcPLLReg1;
            freqTable.Src_PLL_Reg_2 = mtFreqTable.SrcPLLReg2;
            freqTable.Src_PLL_Reg_3 = mtFreqTable.SrcPLLReg3;
            freqTable.Src_PLL_Reg_4 = mtFreqTable.SrcPLLReg4;
            freqTable.Src_PLL_Reg_5 = mtFreqTable.SrcPLLReg5;
            freqTable.Src_PLL_Reg_6 = mtFreqTable.SrcPLLReg6;
            freqTable.Src_PLL_Reg_7 = mtFreqTable.SrcPLLReg7;
            freqTable.LO_PLL_Reg_0 = mtFreqTable.LOPLLReg0;
            freqTable.LO_PLL_Reg_1 = mtFreqTable.LOPLLReg1;
            freqTable.LO_PLL_Reg_2 = mtFreqTable.LOPLLReg2;
            freqTable.LO_PLL_Reg_3 = mtFreqTable.LOPLLReg3;
            freqTable.LO_PLL_Reg_4 = mtFreqTable.LOPLLReg4;
            freqTable.LO_PLL_Reg_5 = mtFreqTable.LOPLLReg5;
            freqTable.LO_PLL_Reg_6 = mtFreqTable.LOPLLReg6;
            freqTable.LO_PLL_Reg_7 = mtFreqTable.LOPLLReg7;
            freqTable.Src_Ouput_Atten_Val = mtFreqTable.SrcOuputAttenVal;
            freqTable.Src_Preester_DAC_Val = mtFreqTable.SrcPreesterDACVal;
            freqTable.LO_Preester_DAC_Val = mtFreqTable.LOPreesterDACVal;
            freqTable.A1_IF_DAC_Val = mtFreqTable.A1IFDACVal;
            freqTable.B1_IF_DAC_Val = mtFreqTable.B1IFDACVal;
            freqTable.B2_IF_DAC_Val = mtFreqTable.B2IFDACVal;
            freqTable.Ref_Pretune_DAC_Val = mtFreqTable.RefPretuneDACVal;
            freqTable.Src_PLD_Div_Val = mtFreqTable.SrcPLDDivVal;
            freqTable.LO_PLD_Div_Val = mtFreqTable.LOPLDDivVal;
            freqTable.Het_osc_Lo_freq = mtFreqTable.HetOscLOFreq;
            freqTable.Het_osc_Src_freq = mtFreqTable.HetOscSrcFreq;
            freqTable.Lo_DDS_freq = mtFreqTable.LODDSFreq;
            freqTable.Lo_level_dac = mtFreqTable.LOLevelDacNumber;
            freqTable.Lo_lower_bound_freq = mtFreqTable.LOLowerBoundFreq;
            freqTable.Lo_ofst_freq = mtFreqTable.LOOffsetFreq;
            freqTable.Lo_pretune_dac = mtFreqTable.LOPretuneDacNumber;
            freqTable.Lo_upper_bound_freq = mtFreqTable.LOUpperBoundFreq;
            freqTable.Src_DDS_freq = mtFreqTable.SrcDDSFreq;
            freqTable.Src_lower_bound_freq = mtFreqTable.SrcLowerBoundFreq;
            freqTable.Src_ofst_freq = mtFreqTable.SrcOffsetFreq;
            freqTable.Src_pretune_dac = mtFreqTable.SrcPretuneDacNumber;
            freqTable.Src_upper_bound_freq = mtFreqTable.SrcUpperBoundFreq;
            // Only Port_1 and Port_2 are read, so PortRelatedParams must hold both entries.
            freqTable.Src_level_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcLevelDacNumber;
            freqTable.Src_level_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcLevelDacNumber;
            freqTable.src_clamp_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcClampDacNumber;
            freqTable.src_clamp_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcClampDacNumber;
            freqTable.Src_shaper_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcShaperDacNumber;
            freqTable.Src_shaper_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcShaperDacNumber;
        }

        private static DspConst.TBS_FREQ_TABLE AssignIndividualFreqTable(ITSFreqTable mtFreqTable)
        {
            // Starts from a new table and fills it the same way as the ref overload, then returns
            // it.
            DspConst.TBS_FREQ_TABLE freqTable = new DspConst.TBS_FREQ_TABLE();

            if (mtFreqTable.EnableA1_30DB_SEL)
                freqTable.A1_30DB_SEL_en = 1;
            else
                freqTable.A1_30DB_SEL_en = 0;
            if (mtFreqTable.EnableA1_SEL)
                freqTable.A1_SEL_en = 1;
            else
                freqTable.A1_SEL_en = 0;
            if (mtFreqTable.EnableA1B_10DB_L)
                freqTable.A1B_10DB_L_en = 1;
            else
                freqTable.A1B_10DB_L_en = 0;
            if (mtFreqTable.EnableA1B_20DB_L)
                freqTable.A1B_20DB_L_en = 1;
            else
                freqTable.A1B_20DB_L_en = 0;
            if (mtFreqTable.EnableB1_B_10DB_L)
                freqTable.B1_B_10DB_L_en = 1;
            else
                freqTable.B1_B_10DB_L_en = 0;
            if (mtFreqTable.EnableB1_B_20DB_L)
                freqTable.B1_B_20DB_L_en = 1;
            else
                freqTable.B1_B_20DB_L_en = 0;
            if (mtFreqTable.EnableB1_30DB_SEL)
                freqTable.B1_30DB_SEL_en = 1;
            else
                freqTable.B1_30DB_SEL_en = 0;
            if (mtFreqTable.EnableB1_SEL)
                freqTable.B1_SEL_en = 1;
            else
                freqTable.B1_SEL_en = 0;
            if (mtFreqTable.EnableB2_30DB_SEL)
                freqTable.B2_30DB_SEL_en = 1;
            else
                freqTable.B2_30DB_SEL_en = 0;
            if (mtFreqTable.EnableB2_B_10DB_L)
                freqTable.B2_B_10DB_L_en = 1;
            else
                freqTable.B2_B_10DB_L_en = 0;
            if (mtFreqTable.EnableB2_B_20DB_L)
                freqTable.B2_B_20DB_L_en = 1;
            else
                freqTable.B2_B_20DB_L_en = 0;
            if (mtFreqTable.EnableB2_SEL)
                freqTable.B2_SEL_en = 1;
            else
                freqTable.B2_SEL_en = 0;
            if (mtFreqTable.EnableDBLR_EN)
                freqTable.DBLR_EN_en = 1;
            else
                freqTable.DBLR_EN_en = 0;
            if (mtFreqTable.EnableDIV1_DIS)
                freqTable.DIV1_DIS_en = 1;
            else
                freqTable.DIV1_DIS_en = 0;
            if (mtFreqTable.EnableDIVC_EN)
                freqTable.DIVC_EN_en = 1;
            else
                freqTable.DIVC_EN_en = 0;
            if (mtFreqTable.EnableDIVA_EN)
                freqTable.DIVA_EN_en = 1;
            else
                freqTable.DIVA_EN_en = 0;
            if (mtFreqTable.EnableDIVB_EN)
                freqTable.DIVB_EN_en = 1;
            else
                freqTable.DIVB_EN_en = 0;
            if (mtFreqTable.EnableDIVB_SW1)
                freqTable.DIVB_SW1_en = 1;
            else
                freqTable.DIVB_SW1_en = 0;
            if (mtFreqTable.EnableDIVA_SW1)
                freqTable.DIVA_SW1_en = 1;
            else
                freqTable.DIVA_SW1_en = 0;
            if (mtFreqTable.EnableHIPWR_EN)
                freqTable.HIPWR_EN_en = 1;
            else
                freqTable.HIPWR_EN_en = 0;
            if (mtFreqTable.EnableMEDPWR_EN)
                freqTable.MEDPWR_EN_en = 1;
            else
                freqTable.MEDPWR_EN_en = 0;
            if (mtFreqTable.EnableOUTGT1pt5G)
                freqTable.OUTGT1pt5G_en = 1;
            else
                freqTable.OUTGT1pt5G_en = 0;
            if (mtFreqTable.EnableOUTGT4G)
                freqTable.OUTGT4G_en = 1;
            else
                freqTable.OUTGT4G_en = 0;
            if (mtFreqTable.EnablePLLDAC_SH_LO)
                freqTable.PLLDAC_SH_LO_en = 1;
            else
                freqTable.PLLDAC_SH_LO_en = 0;
            if (mtFreqTable.EnablePLLDAC_SH_RF)
                freqTable.PLLDAC_SH_RF_en = 1;
            else
                freqTable.PLLDAC_SH_RF_en = 0;
            if (mtFreqTable.EnableREF_TUNE_SEL0)
                freqTable.REF_TUNE_SEL0_en = 1;
            else
                freqTable.REF_TUNE_SEL0_en = 0;
            if (mtFreqTable.EnableREF_TUNE_SEL1)
                freqTable.REF_TUNE_SEL1_en = 1;
            else
                freqTable.REF_TUNE_SEL1_en = 0;
            if (mtFreqTable.EnableALCBandwidth1)
                freqTable.ALC_bandwidth_en = 1;
            else
                freqTable.ALC_bandwidth_en = 0;
            if (mtFreqTable.EnableALCBandwidth2)
                freqTable.ALC_bandwidth_en2 = 1;
            else
                freqTable.ALC_bandwidth_en2 = 0;
            if (mtFreqTable.EnableHet1Oscillator)
                freqTable.Het1_Osc_en = 1;
            else
                freqTable.Het1_Osc_en = 0;
            if (mtFreqTable.EnableHet2Oscillator)
                freqTable.Het2_Osc_en = 1;
            else
                freqTable.Het2_Osc_en = 0;
            if (mtFreqTable.EnableHighBandALC)
                freqTable.High_band_ALC_en = 1;
            else
                freqTable.High_band_ALC_en = 0;
            if (mtFreqTable.EnableLOHighBand)
                freqTable.Lo_high_band_en = 1;
            else
                freqTable.Lo_high_band_en = 0;
            if (mtFreqTable.EnableLOSwitchFilterControl)
                freqTable.Lo_switch_filter_control_en = 1;
            else
                freqTable.Lo_switch_filter_control_en = 0;
            if (mtFreqTable.EnableLOVCOBand)
                freqTable.Lo_VCO_Band_en = 1;
            else
                freqTable.Lo_VCO_Band_en = 0;
            if (mtFreqTable.EnableLowBandALC)
                freqTable.Low_band_ALC_en = 1;
            else
                freqTable.Low_band_ALC_en = 0;
            if (mtFreqTable.EnableShaperGain)
                freqTable.Shaper_Gain_en = 1;
            else
                freqTable.Shaper_Gain_en = 0;
            if (mtFreqTable.EnableSQMALC)
                freqTable.SQM_ALC_en = 1;
            else
                freqTable.SQM_ALC_en = 0;
            if (mtFreqTable.EnableSrcHighBand)
                freqTable.Src_high_band_en = 1;
            else
                freqTable.Src_high_band_en = 0;
            if (mtFreqTable.EnableSrcVCOBand)
                freqTable.Src_VCO_Band_en = 1;
            else
                freqTable.Src_VCO_Band_en = 0;
            // Register and value copies here match those of the ref overload.
            freqTable.Src_PLL_Reg_0 = mtFreqTable.SrcPLLReg0;
            freqTable.Src_PLL_Reg_1 = mtFreqTable.SrcPLLReg1;
            freqTable.Src_PLL_Reg_2 = mtFreqTable.SrcPLLReg2;
            freqTable.Src_PLL_Reg_3 = mtFreqTable.SrcPLLReg3;
            freqTable.Src_PLL_Reg_4 = mtFreqTable.SrcPLLReg4;
            freqTable.Src_PLL_Reg_5 = mtFreqTable.SrcPLLReg5;
            freqTable.Src_PLL_Reg_6 = mtFreqTable.SrcPLLReg6;
            freqTable.Src_PLL_Reg_7 = mtFreqTable.SrcPLLReg7;
            freqTable.LO_PLL_Reg_0 = mtFreqTable.LOPLLReg0;
            freqTable.LO_PLL_Reg_1 = mtFreqTable.LOPLLReg1;
            freqTable.LO_PLL_Reg_2 = mtFreqTable.LOPLLReg2;
            freqTable.LO_PLL_Reg_3 = mtFreqTable.LOPLLReg3;
            freqTable.LO_PLL_Reg_4 = mtFreqTable.LOPLLReg4;
            freqTable.LO_PLL_Reg_5 = mtFreqTable.LOPLLReg5;
            freqTable.LO_PLL_Reg_6 = mtFreqTable.LOPLLReg6;
            freqTable.LO_PLL_Reg_7 = mtFreqTable.LOPLLReg7;
            freqTable.Src_Ouput_Atten_Val = mtFreqTable.SrcOuputAttenVal;
            freqTable.Src_Preester_DAC_Val = mtFreqTable.SrcPreesterDACVal;
            freqTable.LO_Preester_DAC_Val = mtFreqTable.LOPreesterDACVal;
            freqTable.A1_IF_DAC_Val = mtFreqTable.A1IFDACVal;
            freqTable.B1_IF_DAC_Val = mtFreqTable.B1IFDACVal;
            freqTable.B2_IF_DAC_Val = mtFreqTable.B2IFDACVal;
            freqTable.Ref_Pretune_DAC_Val = mtFreqTable.RefPretuneDACVal;
            freqTable.Src_PLD_Div_Val = mtFreqTable.SrcPLDDivVal;
            freqTable.LO_PLD_Div_Val = mtFreqTable.LOPLDDivVal;
            freqTable.Het_osc_Lo_freq = mtFreqTable.HetOscLOFreq;
            freqTable.Het_osc_Src_freq = mtFreqTable.HetOscSrcFreq;
            freqTable.Lo_DDS_freq = mtFreqTable.LODDSFreq;
            freqTable.Lo_level_dac = mtFreqTable.LOLevelDacNumber;
            freqTable.Lo_lower_bound_freq = mtFreqTable.LOLowerBoundFreq;
            freqTable.Lo_ofst_freq = mtFreqTable.LOOffsetFreq;
            freqTable.Lo_pretune_dac = mtFreqTable.LOPretuneDacNumber;
            freqTable.Lo_upper_bound_freq = mtFreqTable.LOUpperBoundFreq;
            freqTable.Src_DDS_freq = mtFreqTable.SrcDDSFreq;
            freqTable.Src_lower_bound_freq = mtFreqTable.SrcLowerBoundFreq;
            freqTable.Src_ofst_freq = mtFreqTable.SrcOffsetFreq;
            freqTable.Src_pretune_dac = mtFreqTable.SrcPretuneDacNumber;
            freqTable.Src_upper_bound_freq = mtFreqTable.SrcUpperBoundFreq;
            freqTable.Src_level_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcLevelDacNumber;
            freqTable.Src_level_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcLevelDacNumber;
            freqTable.src_clamp_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcClampDacNumber;
            freqTable.src_clamp_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcClampDacNumber;
            freqTable.Src_shaper_dac_p1 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_1].SrcShaperDacNumber;
            freqTable.Src_shaper_dac_p2 = mtFreqTable.PortRelatedParams[MTEnum.PortNumberEnum.Port_2].SrcShaperDacNumber;
            return freqTable;
        }


        protected DspConst.IF_GR_CONFIG GetIFGRConfig()
        {
            // Gain-ranging settings. Both per-channel arrays have four entries, whatever the
            // model.
            DspConst.IF_GR_CONFIG ifGrConfig = new DspConst.IF_GR_CONFIG();
            IGainRanging gainRanging = this.ChannelComponents.GainRanging;
            ifGrConfig.IF_atten_value = new uint[4];
            ifGrConfig.IF_GR_value = new uint[4];

            // On Hazelton auto_IF_GR is 0 for auto gain ranging, 1 for minimum system distortion,
            // and 2 otherwise.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton)
            {
                if (gainRanging.AutoGainRangingEnabled)
                {
                    ifGrConfig.auto_IF_GR = 0;
                }
                else if (gainRanging.GainRangingMode == MTEnum.GainRangingModeEnum.MinSystemDistortion)
                {
                    ifGrConfig.auto_IF_GR = 1;
                }
                else
                {
                    ifGrConfig.auto_IF_GR = 2;
                }
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                // On Krakatoa GR_Type is used instead: 1 when auto gain ranging is on, 2 when
                // default gain ranging is on, and 0 for manual.
                if (gainRanging.AutoGainRangingEnabled)
                {
                    ifGrConfig.GR_Type = 1;  //Dynamic        
                }
                else if (gainRanging.DefaultGainRangingEnabled)
                {
                    ifGrConfig.GR_Type = 2;  //Default
                }
                else
                {
                    ifGrConfig.GR_Type = 0;  //Manual
                }
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
            {
                // Hornet follows the Hazelton codes, except that the fixed level mode also maps to
                // 0. Other models, Raven included, set no mode field.
                if (gainRanging.AutoGainRangingEnabled)
                {
                    ifGrConfig.auto_IF_GR = 0;
                }
                else if (gainRanging.GainRangingMode == MTEnum.GainRangingModeEnum.FixedFifeLevel)
                {
                    ifGrConfig.auto_IF_GR = 0;
                }
                else if (gainRanging.GainRangingMode == MTEnum.GainRangingModeEnum.MinSystemDistortion)
                {
                    ifGrConfig.auto_IF_GR = 1;
                }
                else
                {
                    ifGrConfig.auto_IF_GR = 2;
                }
            }

            // Manual attenuation and gain values are sent only when auto gain ranging is off and
            // the system is Ready; otherwise the arrays stay zero.
            if (!gainRanging.AutoGainRangingEnabled && this.ISysCtrl.SystemState == MTEnum.SystemStateEnum.Ready)
            {
                // Walks A1IF through B2IF and uses each enum value as the array index, so those
                // values must lie between 0 and 3.
                for (MTEnum.GainRangingChannelEnum chan = MTEnum.GainRangingChannelEnum.A1IF;
                    chan <= MTEnum.GainRangingChannelEnum.B2IF;
                    chan++)
                {
                    ifGrConfig.IF_atten_value[(int)chan] = gainRanging[chan].IFAttenValue;
                    ifGrConfig.IF_GR_value[(int)chan] = gainRanging[chan].IFGainRangingValue;
                }
            }
            return ifGrConfig;

        }

        protected DspConst.QDATA_CAL_CONFIG GetQdataCalConfig()
        {
            // Only CalEnabled is set, to 1; every other field keeps its default.
            return new DspConst.QDATA_CAL_CONFIG
            {
                CalEnabled = 1
            };
        }
        #endregion

        protected DspConst.SEGMENT_SWEEP_CONFIG GetSegmentSweepConfig()
        {
            // Fixed room for 50 segments. Every SegmentPts entry starts at -1, so slots without a
            // segment keep -1; more than 50 segments would run past the arrays.
            DspConst.SEGMENT_SWEEP_CONFIG segSweepConfig = new DspConst.SEGMENT_SWEEP_CONFIG();
            segSweepConfig.SegmentParam = new DspConst.SEGMENT_PARAMS[50];
            segSweepConfig.SegmentPts = new int[50];
            segSweepConfig.PointsToCollect = new UInt32[50]; // g2 mod
            // Internal power entries per segment: 4 with the external test set, 2 without.
            int chans = this.ISysConfig.IsExternalPortsTestSetOn ? 4 : 2;
            int maxSegments = 50;

            for (int ix = 0; ix < maxSegments; ++ix)
                segSweepConfig.SegmentPts[ix] = -1;

            IList<IFrequencySweepSegment> segs ;
            // Extended sweeps read the frequency-based segments, and all other types read the
            // index-based ones.
            if (SweepType == DspConst.SWEEP_TYPE.Extended)
                segs = ((ISegmentedSweep)ChannelComponents.LinearSegmentedSweep.FreqBased).Segments;
            else
                segs = ((ISegmentedSweep)ChannelComponents.LinearSegmentedSweep.IndexBased).Segments;

            // Each segment gives its point count, averaging, IFBW value and DSP IFBW code, and its
            // internal source powers.
            for (int ix = 0; ix < segs.Count; ++ix)
            {
                (segSweepConfig.SegmentPts)[ix] = segs[ix].NumPoints;

                (segSweepConfig.SegmentParam)[ix].SegAvg = (uint)segs[ix].AveragingFactor;
                (segSweepConfig.SegmentParam)[ix].SegIFBWVal = ((FrequencySweepSegment)segs[ix]).SegmentIFBW;
                (segSweepConfig.SegmentParam)[ix].SegIFBW = (uint)ActionHelper.GetDSPIFBW(((FrequencySweepSegment)segs[ix]).IFBWEnum);
                (segSweepConfig.SegmentParam)[ix].Int_SegPwr = new float[chans];
                (segSweepConfig.SegmentParam)[ix].Ext_SegPwr = new float[4];

                // Port numbers are made by casting 0 up to chans - 1 to PortNumberEnum.
                for (int iy = 0; iy < chans; ++iy)
                    (segSweepConfig.SegmentParam)[ix].Int_SegPwr[iy] = segs[ix].PowerCollections[(MTEnum.PortNumberEnum)iy].SrcPower;

                // The points-to-collect calculation depends on the model. Hazelton and Krakatoa
                // use the IFBW enum, Hornet uses the segment's IFBW value, and Raven leaves the
                // entry at 0.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton)
                    (segSweepConfig.PointsToCollect)[ix] = (UInt32)ActionHelper.CalcPointsToCollect(
                        ((FrequencySweepSegment)segs[ix]).IFBWEnum, segs[ix].AveragingFactor, segs[ix].NumPoints);

                else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                    (segSweepConfig.PointsToCollect)[ix] = (UInt32)ActionHelper.CalcPointsToCollectKrakatoa(
                        ((FrequencySweepSegment)segs[ix]).IFBWEnum, segs[ix].AveragingFactor, segs[ix].NumPoints);

                else if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
                {
                    // Only on Hornet are the four external source powers copied into each segment.
                    for (MTEnum.ExtSrcEnum iSrc = MTEnum.ExtSrcEnum.Src_1; iSrc <= MTEnum.ExtSrcEnum.Src_4; iSrc++)
                    {
                        (segSweepConfig.SegmentParam)[ix].Ext_SegPwr[(int)iSrc] = SysCtrl.ExternalSrcs[iSrc].SrcPowerConfig.Power;
                    }

                    (segSweepConfig.PointsToCollect)[ix] = (UInt32)ActionHelper.CalcPointsToCollectKittyHawk(
                        ((FrequencySweepSegment)segs[ix]).SegmentIFBW, segs[ix].AveragingFactor, segs[ix].NumPoints);
                }

            }
            // The fact that we have to do this probably means the code in DSP is wrong but fix it by doing this;
            if (this.SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
            {
                // On Hornet without expanded segment support, segment 0 is overwritten with the
                // channel-level averaging, IFBW and first two port powers. This relies on the loop
                // having already filled segment 0, since Int_SegPwr is created there.
                if (!this.SysCtrl.IsExpandedSegSweepSupported)
                {
                    (segSweepConfig.SegmentParam)[0].SegAvg = (uint)Averaging;
                    (segSweepConfig.SegmentParam)[0].SegIFBWVal = (uint)IFBWVal;
                    (segSweepConfig.SegmentParam)[0].SegIFBW = (uint)IFBWDSP;

                    for (int iy = 0; iy < 2; iy++)
                    {
                        (segSweepConfig.SegmentParam)[0].Int_SegPwr[iy] = ChannelComponents.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)iy].SourcePower;
                    }
                }
            }

            return segSweepConfig;
        }
        protected void checkForSpecialSparam()
        {
            Dictionary<MTEnum.SpecialParamCombo, bool> specialDisplayModeTable =
                new Dictionary<MTEnum.SpecialParamCombo, bool>();

            for (MTEnum.SpecialParamCombo combo = MTEnum.SpecialParamCombo.Port1CenterBr;
                combo != MTEnum.SpecialParamCombo.Total; combo++)
            {
                specialDisplayModeTable.Add(combo, false);
            }
        }
        // Translation Table
        // g11 mod
        protected DspConst.MEAS_TRANSLATION_TABLE GetMeasTranslationTableConfig()
        {

            // 32 slots per table, half for each of the two driving ports. A port's block starts at
            // its enum value times 16; for example, value 1 starts at slot 16.
            int MaxActiveTranTable = 2 * 16;  // Maximum # of MEAs_Translation_Table allow.

            DspConst.MEAS_PARAM tempMeasureParam;
            DspConst.MEAS_PARAM tempMeasureParam2;
            MTEnum.PortNumberEnum outPortNum;
            MTEnum.PortNumberEnum inPortNum;
            DspConst.MEAS_PARAM[] measParam;
            UInt32 numSweep;
            DspConst.DC_TYPE dcType;
            IDSPMeasParamCollection measParamCollection;
            DspConst.SWEEP_NUM_TYPE index;
            MTEnum.PortNumberEnum mPort;
            int i;



            DspConst.MEAS_TRANSLATION_TABLE MeasTable;
            MeasTable = new DspConst.MEAS_TRANSLATION_TABLE();
            MeasTable.Sweep_Count = new UInt32[2];
            MeasTable.Sweep_Count_p3p4_mp = new UInt32[2];
            MeasTable.Ext_Analog_In = new DspConst.DC_TYPE[MaxActiveTranTable];//Allocate memory space
            MeasTable.Meas_trans_tbl = new DspConst.MEAS_PARAM[MaxActiveTranTable];
            MeasTable.Ext_Analog_In_p3p4_mp = new DspConst.DC_TYPE[MaxActiveTranTable];//Allocate memory space
            MeasTable.Meas_trans_tbl_p3p4_mp = new DspConst.MEAS_PARAM[MaxActiveTranTable];

            // Before filling, each port's first slot is set to no measurement and no analog input.
            for (mPort = MTEnum.PortNumberEnum.Port_1; mPort < MTEnum.PortNumberEnum.Port_2 + 1; ++mPort)
            {
                MeasTable.Ext_Analog_In[(int)mPort * MaxActiveTranTable / 2] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;
                MeasTable.Meas_trans_tbl[(int)mPort * MaxActiveTranTable / 2] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;

                MeasTable.Ext_Analog_In_p3p4_mp[(int)mPort * MaxActiveTranTable / 2] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF; // Port3/4
                MeasTable.Meas_trans_tbl_p3p4_mp[(int)mPort * MaxActiveTranTable / 2] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE; // Port3/4
            }

            // Three layouts follow: internal ports with one sweep per port, internal ports with
            // sampler bounce and up to two sweeps per port, and the external test set with extra
            // Port 3/4 tables.
            int iMaxSwps = 1;
            if (!ISysConfig.IsExternalPortsTestSetOn)
            {
                if (!SamplerBounce)
                {
                    for (outPortNum = MTEnum.PortNumberEnum.Port_1; outPortNum < MTEnum.PortNumberEnum.Port_2 + 1; outPortNum++)
                    {
                        for (i = 0; i < iMaxSwps; i++)
                        {

                            // The analog input type of each driving port comes from the traces.
                            MeasTable.Ext_Analog_In[(int)outPortNum * MaxActiveTranTable / 2 + i] = ActionHelper.TranslationDCTable(outPortNum, this.ChannelComponents.TraceCollection);

                            // The transmission/reflection application passes true to the
                            // translation helper; every other application passes false.
                            if (this.ChannelComponents.ApplicationConfiguration.AppName == MTEnum.ApplicationEnum.AppTransReflection)

                                MeasTable.Meas_trans_tbl[(int)outPortNum * MaxActiveTranTable / 2 + i] = ActionHelper.TranslationTable(
                                    outPortNum, this.ChannelComponents.TraceCollection, true, ChannelComponents.TrCalibrator, SysCtrl.ValleNor);
                            else
                                MeasTable.Meas_trans_tbl[(int)outPortNum * MaxActiveTranTable / 2 + i] = ActionHelper.TranslationTable(
                                    outPortNum, this.ChannelComponents.TraceCollection, false, ChannelComponents.TrCalibrator, SysCtrl.ValleNor);
                        }
                        // Sweep_Count is 1 only if the port has a measurement or an analog input;
                        // otherwise it stays 0.
                        if (MeasTable.Meas_trans_tbl[(int)outPortNum * MaxActiveTranTable / 2] != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE
                            || MeasTable.Ext_Analog_In[(int)outPortNum * MaxActiveTranTable / 2] != DspConst.DC_TYPE.DC2_OFF_DC1_OFF)
                            MeasTable.Sweep_Count[(int)outPortNum] = 1;
                    }
                }
                else
                {
                    // With sampler bounce, the non-empty parameters are packed from the front.
                    // Example: first empty and second present leaves the present one in slot 0, a
                    // count of 1, and the enum's default value in slot 1.
                    iMaxSwps = 2;
                    for (outPortNum = MTEnum.PortNumberEnum.Port_1; outPortNum < MTEnum.PortNumberEnum.Port_2 + 1; outPortNum++)
                    {
                        int firstIndex = (int)outPortNum * MaxActiveTranTable / 2;
                        int secondIndex = firstIndex + 1;
                        tempMeasureParam = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
                        tempMeasureParam2 = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
                        measParam = new DspConst.MEAS_PARAM[iMaxSwps];

                        ActionHelper.TranslationTableWithSamplerBounce(outPortNum, this.ChannelComponents.TraceCollection, true,
                            ChannelComponents.TrCalibrator, ref tempMeasureParam, ref tempMeasureParam2);

                        numSweep = 0;
                        if (tempMeasureParam != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                        {
                            measParam[numSweep] = tempMeasureParam;
                            numSweep++;
                        }
                        if (tempMeasureParam2 != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                        {
                            measParam[numSweep] = tempMeasureParam2;
                            numSweep++;
                        }

                        MeasTable.Sweep_Count[(int)outPortNum] = numSweep;
                        MeasTable.Meas_trans_tbl[firstIndex] = measParam[0];
                        MeasTable.Meas_trans_tbl[secondIndex] = measParam[1];

                        // The analog input goes to the slot matching the first real sweep: the
                        // second slot when the first parameter is empty, otherwise the first.
                        dcType = ActionHelper.TranslationDCTable(outPortNum, this.ChannelComponents.TraceCollection);
                        if (tempMeasureParam == DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                        {
                            MeasTable.Ext_Analog_In[firstIndex] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;
                            MeasTable.Ext_Analog_In[secondIndex] = dcType;
                            // On Hornet an analog input with no measurement still forces one
                            // sweep, so the input is collected.
                            if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet
                                && dcType != DspConst.DC_TYPE.DC2_OFF_DC1_OFF
                                && MeasTable.Sweep_Count[(int)outPortNum] == 0)
                                MeasTable.Sweep_Count[(int)outPortNum] = 1;
                        }
                        else
                        {
                            MeasTable.Ext_Analog_In[firstIndex] = dcType;
                            MeasTable.Ext_Analog_In[secondIndex] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;
                        }
                    }
                }
            }
            else
            {
                // External test set: each driving port gets as many sweeps as the collection
                // gathered, placed from the port's base slot.
                MaxActiveTranTable = 2 * 16;
                for (outPortNum = MTEnum.PortNumberEnum.Port_1; outPortNum < MTEnum.PortNumberEnum.Port_2 + 1; outPortNum++)
                {
                    measParamCollection = new DSPMeasParamCollection(DspConst.SWEEP_NUM_TYPE.MAX_SWEEPS_PER_PORT);
                    if (this.ChannelComponents.ApplicationConfiguration.AppName == MTEnum.ApplicationEnum.AppTransReflection)

                        ActionHelper.TranslationTableWithExtTestSet(outPortNum, this.ChannelComponents.TraceCollection, true, ChannelComponents.TrCalibrator, measParamCollection);
                    else
                        ActionHelper.TranslationTableWithExtTestSet(outPortNum, this.ChannelComponents.TraceCollection, false, ChannelComponents.TrCalibrator, measParamCollection);

                    MeasTable.Sweep_Count[(int)outPortNum] = (UInt32)measParamCollection.Index;
                    for (index = 0; index < measParamCollection.Index; index++)
                        MeasTable.Meas_trans_tbl[(int)outPortNum * MaxActiveTranTable / 2 + (int)index] = measParamCollection[index];

                    iMaxSwps = 1;
                    for (i = 0; i < iMaxSwps; i++)
                        MeasTable.Ext_Analog_In[(int)outPortNum * MaxActiveTranTable / 2 + i] = ActionHelper.TranslationDCTable(outPortNum, this.ChannelComponents.TraceCollection);


                    // When no parameter was gathered but an analog input is set, one sweep is
                    // still requested.
                    if (measParamCollection.Index == DspConst.SWEEP_NUM_TYPE.None
                        && MeasTable.Ext_Analog_In[(int)outPortNum * MaxActiveTranTable / 2] != DspConst.DC_TYPE.DC2_OFF_DC1_OFF)

                        MeasTable.Sweep_Count[(int)outPortNum] = 1;
                }
                // Port3/4
                outPortNum = MTEnum.PortNumberEnum.Port_3;
                // Each pass adds the integer value of inPortNum to outPortNum, which started at
                // Port_3, so the ports visited depend on the enum numbering. Results go to the
                // _p3p4_mp arrays, indexed by inPortNum.
                for (inPortNum = MTEnum.PortNumberEnum.Port_1; inPortNum < MTEnum.PortNumberEnum.Port_2 + 1; inPortNum++)
                {
                    outPortNum += (int)(inPortNum);
                    measParamCollection = new DSPMeasParamCollection(DspConst.SWEEP_NUM_TYPE.MAX_SWEEPS_PER_PORT);
                    if (this.ChannelComponents.ApplicationConfiguration.AppName == MTEnum.ApplicationEnum.AppTransReflection)

                        ActionHelper.TranslationTableWithExtTestSet(outPortNum, this.ChannelComponents.TraceCollection, true, ChannelComponents.TrCalibrator, measParamCollection);
                    else
                        ActionHelper.TranslationTableWithExtTestSet(outPortNum, this.ChannelComponents.TraceCollection, false, ChannelComponents.TrCalibrator, measParamCollection);

                    MeasTable.Sweep_Count_p3p4_mp[(int)inPortNum] = (UInt32)measParamCollection.Index;
                    for (index = 0; index < measParamCollection.Index; index++)
                        MeasTable.Meas_trans_tbl_p3p4_mp[(int)inPortNum * MaxActiveTranTable / 2 + (int)index] = measParamCollection[index];

                    iMaxSwps = 1;
                    for (i = 0; i < iMaxSwps; i++)
                        MeasTable.Ext_Analog_In_p3p4_mp[(int)inPortNum * MaxActiveTranTable / 2 + i] = ActionHelper.TranslationDCTable(outPortNum, this.ChannelComponents.TraceCollection);


                    if (measParamCollection.Index == DspConst.SWEEP_NUM_TYPE.None
                        && MeasTable.Ext_Analog_In_p3p4_mp[(int)inPortNum * MaxActiveTranTable / 2] != DspConst.DC_TYPE.DC2_OFF_DC1_OFF)

                        MeasTable.Sweep_Count_p3p4_mp[(int)inPortNum] = 1;
                }

            }


            // The sampler bounce state is read from the channel again here, rather than through
            // the SamplerBounce property used above.
            bool samplerBounce = this.ISysCtrl.ChannelCollection[this.ChannelNumber].SamplerBounce;
            if (samplerBounce)
                MeasTable.SamplerBounceEn = 1;
            else
                MeasTable.SamplerBounceEn = 0;


            // On Hazelton, slots 0 and 1 of the first port's block decide the counts. Only slot 0
            // gives 1 and 0, only slot 1 gives 0 and 1, and both give 1 and 1. If neither is set,
            // the counts stay as computed above.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton)
            {
                DspConst.MEASUREMENT_DIRECTION measDirection = DspConst.MEASUREMENT_DIRECTION.None;
                if (MeasTable.Meas_trans_tbl[0] != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                {
                    measDirection = DspConst.MEASUREMENT_DIRECTION.FORWARD;
                    MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_1] = 1;
                    MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_2] = 0;
                }

                if (MeasTable.Meas_trans_tbl[1] != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                {
                    if (measDirection == DspConst.MEASUREMENT_DIRECTION.None)
                    {
                        measDirection = DspConst.MEASUREMENT_DIRECTION.REVERSE;
                        MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_1] = 0;
                        MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_2] = 1;
                    }
                    else
                    {
                        measDirection = DspConst.MEASUREMENT_DIRECTION.BOTH;
                        MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_1] = 1;
                        MeasTable.Sweep_Count[(int)MTEnum.PortNumberEnum.Port_2] = 1;
                    }
                }
            }

            return MeasTable; // returning the entire measurement table structure
        }

        // Gen Channel
        // g11 mod
        protected DspConst.GEN_CHANNEL_CONFIG GetGenChannelConfig()
        {

            // Builds the general channel settings. Sweep delay and its type always come from this
            // object; sweep time, auto mode and fast trigger depend on the model; points to
            // collect always come from PtsToCollect.
            DspConst.GEN_CHANNEL_CONFIG genChnCfg;
            genChnCfg = new DspConst.GEN_CHANNEL_CONFIG();
            genChnCfg.SweepDelay = (float)SweepDelay;	// to u meseconds   // g1 mod
            genChnCfg.SweepDelayType = SweepDelayType; // g1 mod           

            ISweepTime sweepTime = this.ChannelComponents.ApplicationConfiguration.SweepTime;

            // Hazelton and Krakatoa send sweep time disabled, auto mode and fast trigger off, and
            // only the delay-per-point setting.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                genChnCfg.SweepTimeEnable = 0;
                genChnCfg.AutoSweepTimeMode = 0;
                genChnCfg.ExtSrcFastTrigMode = 0;
                genChnCfg.EnableDelayPerPoint = sweepTime.EnableDelayPerPoint;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
            {
                if (sweepTime.EnableSweepTime)
                    genChnCfg.SweepTimeEnable = 1;
                else
                    genChnCfg.SweepTimeEnable = 0;

                // On Hornet a manual time is sent only when the mode is not Automatic.
                // AutoSweepTimeMode is never set in this branch, so it keeps its default.
                if (sweepTime.SweepTimeMode != MTEnum.SweepTimeType.Automatic)
                {
                    genChnCfg.ManualSweepTime = (float)sweepTime.SweepTimeValue;
                }
                
                // The fast trigger mode of the channel's external source is sent on Hornet.
                if (this.ISysCtrl.ChannelCollection[this.ChannelNumber].ExternalSrcControl.IsFastTriggerMode)
                    genChnCfg.ExtSrcFastTrigMode = 1;
                else
                    genChnCfg.ExtSrcFastTrigMode = 0;

    
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Raven)
            {

                // Raven follows the Hornet rules but always sends fast trigger off.
                if (sweepTime.EnableSweepTime)
                {
                    genChnCfg.SweepTimeEnable = 1;
                }
                else
                    genChnCfg.SweepTimeEnable = 0;

                if (sweepTime.SweepTimeMode != MTEnum.SweepTimeType.Automatic)
                {
                    genChnCfg.ManualSweepTime = (float)sweepTime.SweepTimeValue;
                }

                genChnCfg.ExtSrcFastTrigMode = 0;
            
            }
            else
            {
                if (sweepTime.EnableSweepTime) // g1 mod
                    genChnCfg.SweepTimeEnable = 1; // g1 mod
                else
                    genChnCfg.SweepTimeEnable = 0; // g1 mod


                // Any other model sends an explicit auto flag: 1 for Automatic, and 0 together
                // with the manual time otherwise.
                if (sweepTime.SweepTimeMode == MTEnum.SweepTimeType.Automatic) // g1 mod
                    genChnCfg.AutoSweepTimeMode = 1; // g1 mod
                else
                {
                    genChnCfg.AutoSweepTimeMode = 0; // g1 mod
                    genChnCfg.ManualSweepTime = (float)sweepTime.SweepTimeValue;
                }

                if (this.ISysCtrl.ChannelCollection[this.ChannelNumber].ExternalSrcControl.IsFastTriggerMode)
                    genChnCfg.ExtSrcFastTrigMode = 1;
                else
                    genChnCfg.ExtSrcFastTrigMode = 0;
            }

            // Every model sends the same points-to-collect count.
            genChnCfg.PointCollectNeeded = (UInt32)PtsToCollect;

            return genChnCfg;
        }

        // g11 mod
        protected DspConst.MEAS_CONFIG GetMeasConfig()
        {
            // Builds the measurement settings for the DSP. The port count is 4 with the external
            // test set and 2 without; a model not handled below gets a mostly default structure.
            int numPorts = 0;

            if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                numPorts = 4;
            else
                numPorts = 2;


            DspConst.MEAS_CONFIG dspMeas = new DspConst.MEAS_CONFIG();

            // Hazelton and Krakatoa turn off flatness and linear cal and send power offset and
            // source power per port.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Hazelton || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator trCalibrator = ChannelComponents.TrCalibrator;

                dspMeas.application = (uint)this.appName;
                dspMeas.Average = (uint)Averaging;

                dspMeas.En_Flatness_Cal = new Int32[numPorts];
                dspMeas.En_Linear_Cal = new Int32[numPorts];
                dspMeas.Pwr_Offset = new float[numPorts];
                dspMeas.power = new float[numPorts];
                dspMeas.Ext_Src_Enable = new UInt32[numPorts];

                for (int ix = 0; ix < numPorts; ++ix)
                {
                    dspMeas.En_Flatness_Cal[ix] = 0;
                    dspMeas.En_Linear_Cal[ix] = 0;
                    dspMeas.Pwr_Offset[ix] = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)ix].PowerOffset;
                    dspMeas.power[ix] = ChannelComponents.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)ix].SourcePower;
                }

                dspMeas.IFBW = (uint)IFBWDSP;// done with the DSP group for v1
                dspMeas.IFBWVal = (uint)IFBWVal;
                dspMeas.Measure_Mode = DspConst.MEASUREMENT_MODE.None;
                dspMeas.InternalMeasChannels = (uint)ChannelNumber;

                DspConst.MEASUREMENT_DIRECTION measDirection = DspConst.MEASUREMENT_DIRECTION.ExternalDevice;

                // Rebuilds the full translation table to find the direction. The helper's ref
                // output, which starts as ExternalDevice, becomes the four-port direction.
                dspMeas.Measure_Direction = ActionHelper.GetMeasurementDirection(GetMeasTranslationTableConfig(), ref measDirection);
                
                dspMeas.Measure_Direction4p = measDirection;

                dspMeas.InRFCalibration = ChannelComponents.TrCalibrator.InRFCalState;
                dspMeas.PlainSParam = 1;
                dspMeas.SweepType = SweepType;
                dspMeas.PwrSlope_En = 0; // No power slope 
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
            {
                // Hornet always uses two power ports and four external-source enables, whatever
                // the port count computed above.
                dspMeas.application = (uint)this.appName;
                dspMeas.Average = (uint)Averaging;

                dspMeas.En_Flatness_Cal = new Int32[2];
                dspMeas.En_Linear_Cal = new Int32[2];
                dspMeas.Pwr_Offset = new float[2];
                dspMeas.power = new float[2];
                dspMeas.Ext_Src_Enable = new UInt32[4];
                for (int ix = 0; ix < 2; ++ix)
                {
                    // In power sweep modes each port can use linear cal and flatness cal is off;
                    // otherwise each port can use flatness cal and linear cal is off.
                    if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode || ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                    {
                        dspMeas.En_Flatness_Cal[ix] = 0;

                        if (ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)ix].IsLinearCalOn)
                            dspMeas.En_Linear_Cal[ix] = 1;
                        else
                            dspMeas.En_Linear_Cal[ix] = 0;
                        
                    }
                    else 
                    {
                        
                        if (ChannelComponents.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)ix].IsFlatnessCal)
                            dspMeas.En_Flatness_Cal[ix] = 1;
                        else
                            dspMeas.En_Flatness_Cal[ix] = 0;

                        dspMeas.En_Linear_Cal[ix] = 0;
                        
                    }

                    // Offset comes from the power sweep collection and source power from the
                    // frequency sweep, in both modes.
                    dspMeas.Pwr_Offset[ix] = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)ix].PowerOffset;
                    dspMeas.power[ix] = ChannelComponents.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)ix].SourcePower;
                }

                dspMeas.IFBW = (uint)IFBWDSP;
                dspMeas.IFBWVal = (uint)IFBWVal;
                dspMeas.InternalMeasChannels = (uint)ChannelNumber;
                
                // Asign DSP Multiple Source
                dspMeas = AssignDSPMultipleSrc(dspMeas);

                // Asign DSP Modular Base band
                dspMeas = AssignDSPBbMmWave(dspMeas);

                // Both assign helpers return the structure they were given, and their results are
                // assigned back to dspMeas so the changes are kept.
                dspMeas.PlainSParam = 1;
                dspMeas.SweepType = SweepType;

                // Each of external sources 1 to 4 is marked 1 when active on this channel.
                for (MTEnum.ExtSrcEnum iSrc = MTEnum.ExtSrcEnum.Src_1; iSrc <= MTEnum.ExtSrcEnum.Src_4; iSrc++)
                {
                    bool isSrcOn = this.ISysCtrl.ChannelCollection[this.ChannelNumber].ExternalSrcControl[iSrc].IsActive;
                    if (isSrcOn)
                        dspMeas.Ext_Src_Enable[(int)iSrc] = 1;
                    else
                        dspMeas.Ext_Src_Enable[(int)iSrc] = 0;
                }

                // Power slope can be sent only when the sweep type is None or Frequency; every
                // other type sends 0.
                if (this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.None ||
                    this.AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Frequency)
                {
                    if (ChannelComponents.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn)
                        dspMeas.PwrSlope_En = 1;
                    else
                        dspMeas.PwrSlope_En = 0;
                }
                else
                {
                    dspMeas.PwrSlope_En = 0;
                }
                // The measure mode comes from the currently active channel's application, not
                // necessarily this action's channel.
                dspMeas.Measure_Mode = this.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.MeasureMode;

                dspMeas.InRFCalibration = ChannelComponents.TrCalibrator.InRFCalState;
            }

            // Raven uses single-entry arrays and a fixed forward direction. This is a separate if,
            // so it runs after the checks above.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Raven)
            {
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator trCalibrator = ChannelComponents.TrCalibrator;

                dspMeas.application = (uint)this.appName;
                dspMeas.Average = (uint)Averaging;

                dspMeas.En_Flatness_Cal = new Int32[1];
                dspMeas.En_Linear_Cal = new Int32[1];
                dspMeas.Pwr_Offset = new float[1];
                dspMeas.power = new float[1];
                dspMeas.Ext_Src_Enable = new UInt32[1];

                for (int ix = 0; ix < 1; ++ix)
                {
                    dspMeas.En_Flatness_Cal[ix] = 0;
                    dspMeas.En_Linear_Cal[ix] = 0;
                    dspMeas.Pwr_Offset[ix] = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)ix].PowerOffset;
                    dspMeas.power[ix] = ChannelComponents.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)ix].SourcePower;
                }

                dspMeas.IFBW = (uint)IFBWDSP;// done with the DSP group for v1
                dspMeas.IFBWVal = (uint)IFBWVal;
                dspMeas.Measure_Mode = DspConst.MEASUREMENT_MODE.None;
                dspMeas.InternalMeasChannels = (uint)ChannelNumber;
                dspMeas.Measure_Direction = DspConst.MEASUREMENT_DIRECTION.FORWARD;
                dspMeas.InRFCalibration = ChannelComponents.TrCalibrator.InRFCalState;
                dspMeas.PlainSParam = 1;
                dspMeas.SweepType = SweepType;
                dspMeas.PwrSlope_En = 0; // No power slope 
            }
            return dspMeas;
        }

        /// <summary>
        /// Room for 50 bands is always made. Band data is filled only when the ReceiverOffset_007
        /// option is present, and then NumBands must not exceed 50.
        /// </summary>
        private DspConst.MEAS_CONFIG AssignDSPMultipleSrc(DspConst.MEAS_CONFIG measConf)
        {
            measConf.MltSrcEqn = new DspConst.DSP_MSBAND[50];

            if (ISysConfig.OptionsAvailable.ReceiverOffset_007)
            {
                // Multiple source part
                if (ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                {
                    // Multiple source on sets the enable flag; the external mmWave flag is also
                    // set when any band has its external module bit on.
                    measConf.MltSrc_Enable = 1;
                    if (ChannelComponents.MultipleSourceControl.AnyExtModuleBitOn())
                        measConf.MltSrc_Ext_mmWave_En = 1;
                    else
                        measConf.MltSrc_Ext_mmWave_En = 0;
                }
                else
                {
                    measConf.MltSrc_Enable = 0;
                    measConf.MltSrc_Ext_mmWave_En = 0;
                }

                MultipleSourceControl msControl = (MultipleSourceControl)
                    ChannelComponents.MultipleSourceControl;
                // NumBands comes from GetValidNumBands, and each band is then fetched by index.
                measConf.NumBands = (uint)msControl.GetValidNumBands();

                for (int msBandNum = 0; msBandNum < measConf.NumBands; msBandNum++)
                {
                    IMultipleSrcBand band =
                        msControl.GetAppropriateBandToUse(msBandNum);

                    // For each band the start and stop frequencies and the module control bit are
                    // copied.
                    measConf.MltSrcEqn[msBandNum].strtFreq = band.StartFreq;
                    measConf.MltSrcEqn[msBandNum].stpFreq = band.StopFreq;
                    measConf.MltSrcEqn[msBandNum].Ext_mmWave_En =
                        Convert.ToUInt32(band.ExtModuleCtrlBitEn);

                    // ExtSrc1 to ExtSrc4 come from the RcvrFreq equations. Each equation's boolean
                    // cw flag becomes 1 or 0, and its divisor, multiplier and offset are copied.
                    measConf.MltSrcEqn[msBandNum].ExtSrc1 = new DspConst.DSP_EQNINFO();

                    IMSEqnInfo eqn;
                    eqn =
                        band.MSEquations[MTEnum.MSEqnSrc.RcvrFreq][MTEnum.SrcEnum.ExtSrc1];

                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].ExtSrc1.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[msBandNum].ExtSrc1.cw_flag = 0;

                    measConf.MltSrcEqn[msBandNum].ExtSrc1.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].ExtSrc1.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].ExtSrc1.offset =
                        eqn.Offset;

                    measConf.MltSrcEqn[msBandNum].ExtSrc2 = new DspConst.DSP_EQNINFO();

                    eqn = band.MSEquations[MTEnum.MSEqnSrc.RcvrFreq][MTEnum.SrcEnum.ExtSrc2];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].ExtSrc2.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[msBandNum].ExtSrc2.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].ExtSrc2.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].ExtSrc2.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].ExtSrc2.offset =
                        eqn.Offset;


                    measConf.MltSrcEqn[msBandNum].ExtSrc3 = new DspConst.DSP_EQNINFO();

                    eqn = band.MSEquations[MTEnum.MSEqnSrc.RcvrFreq][MTEnum.SrcEnum.ExtSrc3];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].ExtSrc3.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[msBandNum].ExtSrc3.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].ExtSrc3.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].ExtSrc3.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].ExtSrc3.offset =
                        eqn.Offset;

                    measConf.MltSrcEqn[msBandNum].ExtSrc4 = new DspConst.DSP_EQNINFO();
                    eqn = band.MSEquations[MTEnum.MSEqnSrc.RcvrFreq][MTEnum.SrcEnum.ExtSrc4];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].ExtSrc4.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[msBandNum].ExtSrc4.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].ExtSrc4.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].ExtSrc4.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].ExtSrc4.offset =
                        eqn.Offset;

                    // The internal source equation is read from the IntSrc1 table under the
                    // ExtSrc1 key.
                    measConf.MltSrcEqn[msBandNum].intSrc1 = new DspConst.DSP_EQNINFO();

                    eqn = band.MSEquations[MTEnum.MSEqnSrc.IntSrc1][MTEnum.SrcEnum.ExtSrc1];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].intSrc1.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[msBandNum].intSrc1.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].intSrc1.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].intSrc1.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].intSrc1.offset =
                        eqn.Offset;

                    // The rcvr entry uses the Receiver equation, the same one
                    // ComputeRcvrFreqListWithMS applies on the host side.
                    measConf.MltSrcEqn[msBandNum].rcvr = new DspConst.DSP_EQNINFO();

                    eqn = band.MSEquations[MTEnum.MSEqnSrc.Receiver][MTEnum.SrcEnum.ExtSrc1];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].rcvr.cw_flag = 1;


                    else
                        measConf.MltSrcEqn[msBandNum].rcvr.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].rcvr.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].rcvr.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].rcvr.offset =
                        eqn.Offset;

                    // rcvr_src uses the SweepFrequencyDisplay equation under ExtSrc1.
                    measConf.MltSrcEqn[msBandNum].rcvr_src = new DspConst.DSP_EQNINFO();
                    eqn = band.MSEquations[MTEnum.MSEqnSrc.SweepFrequencyDisplay][MTEnum.SrcEnum.ExtSrc1];
                    if (eqn.CwFlag)
                        measConf.MltSrcEqn[msBandNum].rcvr_src.cw_flag = 1;


                    else
                        measConf.MltSrcEqn[msBandNum].rcvr_src.cw_flag = 0;
                    measConf.MltSrcEqn[msBandNum].rcvr_src.div =
                        eqn.Divisor;
                    measConf.MltSrcEqn[msBandNum].rcvr_src.mult =
                        eqn.Multiplier;
                    measConf.MltSrcEqn[msBandNum].rcvr_src.offset =
                        eqn.Offset;
                }
            }

            return measConf;
        }

        private DspConst.MEAS_CONFIG AssignDSPBbMmWave(DspConst.MEAS_CONFIG measConf)
        {
            // Fields are filled only when the ReceiverOffset_007 option is present; without it the
            // structure comes back unchanged.
            if (ISysConfig.OptionsAvailable.ReceiverOffset_007)
            {
                if (ChannelComponents.TestSetControl.IsMMWavePanorama)
                {
                    // Baseband mmWave is on when the test set reports MMWavePanorama. The extended
                    // mode and its break frequency are added only when IsPanorama is also true.
                    measConf.BB_mmWave_En = 1;
                    if (ChannelComponents.TestSetControl.IsPanorama)
                    {
                        measConf.BB_mmWave_extended = 1;

                        measConf.BB_mmWave_extended_break_freq = channelComponents.TestSetControl.BBBreakFreq;
                    }
                    else
                        measConf.BB_mmWave_extended = 0;
                }
                else
                    measConf.BB_mmWave_En = 0;

                // RF and LO use the test set's divisors and multipliers. The LO offset is the
                // negative of the receiver frequency value set here.
                measConf.BB_mmWaveEqn.rcvr_freq = 12350000.0;
                measConf.BB_mmWaveEqn.RF.cw_flag = 0;
                measConf.BB_mmWaveEqn.RF.div = channelComponents.TestSetControl.RFDiv;
                measConf.BB_mmWaveEqn.RF.mult = channelComponents.TestSetControl.RFMult;
                measConf.BB_mmWaveEqn.RF.offset = 0;
                measConf.BB_mmWaveEqn.LO.cw_flag = 0;
                measConf.BB_mmWaveEqn.LO.div = channelComponents.TestSetControl.LODiv;
                measConf.BB_mmWaveEqn.LO.mult = channelComponents.TestSetControl.LOMult;
                measConf.BB_mmWaveEqn.LO.offset = -12350000.0;
            }
            return measConf;
        }

        // g11 mod
        protected DspConst.FREQ_INDEX GetFrequencyIndex()
        {
            // Copies the shared indexes without the -1 terminator. Example: indexes 0, 5, 9, -1
            // give Index 0, 5, 9 and DataPoints 3. A power sweep sends only the first index, with
            // CwMode 1.
            DspConst.FREQ_INDEX freqIndex;
            freqIndex = new DspConst.FREQ_INDEX();
            try
            {
                // datapo leaves out the terminator slot.
                int datapo = ChannelComponents.FrequencyIndexes.Count - 1;
                // changed so that the SingleSweeType won't invalidate PowerSweep
                if (IsPowerSweepMode())
                {
                    // A power sweep is sent as a single CW point, whatever the index list length.
                    datapo = 1;
                    freqIndex.Attr.CwMode = 1;
                }
                else if (IsCwOn)
                    freqIndex.Attr.CwMode = 1;
                else
                    freqIndex.Attr.CwMode = 0;

                // Unlike the frequency lists, the index array has no terminator.
                freqIndex.Index = new int[datapo];
                for (int ix = 0; ix < datapo; ++ix)
                    freqIndex.Index[ix] = ChannelComponents.FrequencyIndexes[ix];

                freqIndex.Attr.DataPoints = (uint)datapo;
            }
            catch (Exception ex)
            {
                // On error the partly filled structure is still returned; the error is only
                // logged.
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyIndex : " + ex.Message);
            }
            return freqIndex;
        }

        private Boolean IsPowerSweepMode()
        {
            // True only when SweepType is POWER_SWEEP.
            Boolean isPowerSweep = false;
            DspConst.SWEEP_TYPE st = this.SweepType;
            if (st == DspConst.SWEEP_TYPE.POWER_SWEEP)
                isPowerSweep = true;
            else
                isPowerSweep = false;

            return isPowerSweep;
        }
        // g11 mod
        protected DspConst.FREQ_LIST GetFrequencyListDisplay()
        {

            // Sends the displayed frequencies with a -1 at the end. In troubleshooting
            // program-hardware mode every point is replaced by the CW frequency.
            DspConst.FREQ_LIST freqList;
            freqList = new DspConst.FREQ_LIST();

            string tempPowerInd = " ";
            string tempPowerList = " ";
            try
            {
                List<double> displayFreqList = GetFreqListDisplay();
                // datapo leaves out the terminator of the displayed list; the array keeps room for
                // it.
                int datapo = displayFreqList.Count - 1;

                freqList.Freq = new double[datapo + 1];

                if (this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                {
                    // Program-hardware mode sends the CW frequency at every point, so the hardware
                    // stays on one frequency.
                    if (this.Diagnostics.TroubleShooting.InProgramHardwareMode)
                    {
                        for (int ix = 0; ix < datapo; ++ix)
                            freqList.Freq[ix] = this.CwSweep.CwFrequency;
                    }
                    else
                    {
                        for (int ix = 0; ix < datapo; ++ix)
                            freqList.Freq[ix] = displayFreqList[ix];
                    }
                }
                else
                {
                    for (int ix = 0; ix < datapo; ++ix)
                        freqList.Freq[ix] = displayFreqList[ix];
                }
                // The terminator goes after the copied points.
                freqList.Freq[datapo] = -1;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : " + tempPowerInd + "--" + tempPowerList + " " + ex.Message);
            }
            return freqList;
        }
        // g11 mod
        protected DspConst.FREQ_LIST GetFrequencyList()
        {
            // Sends the full frequency list, not the displayed one, ending with -1. Example: 1, 2,
            // 3, -1 gives 1, 2, 3, -1; in a power sweep only the first entry is sent, giving 1,
            // -1.
            DspConst.FREQ_LIST freqList;
            freqList = new DspConst.FREQ_LIST();

            string tempPowerInd = " ";
            string tempPointList = " ";
            try
            {
                // datapo leaves out the shared list's terminator. The two temp strings record the
                // sizes for the error message.
                int datapo = ChannelComponents.FrequencyList.Count - 1;
                tempPointList = ChannelComponents.FrequencyList.Count.ToString();
                // changed so that the SingleSweeType won't invalidate PowerSweep
                if (IsPowerSweepMode())
                {
                    datapo = 1;
                }

                tempPowerInd = datapo.ToString();

                freqList.Freq = new double[datapo + 1];


                // Copy out the current list and terminate it;
                for (int ix = 0; ix < datapo; ++ix)
                    freqList.Freq[ix] = ChannelComponents.FrequencyList[ix];

                // The terminator is written again at the end of the outgoing array.
                freqList.Freq[datapo] = -1;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : " + tempPowerInd + "--" + tempPointList + " " + ex.Message);
            }
            return freqList;
        }


        // g1 mod
        protected DspConst.POWER_INDEX GetPowerIndex(MTEnum.PortNumberEnum port)
        {
            // Sends one port's power-sweep indexes without the terminator, along with the
            // single-power flag and the point count.
            DspConst.POWER_INDEX powerIndex;
            powerIndex = new DspConst.POWER_INDEX();

            try
            {
                IPowerSweepPortPower pwrPortCol = this.ChannelComponents.PowerSweepPortPowerCollection[port];
                // datapo leaves out the last entry, the list terminator.
                int datapo = pwrPortCol.PowerIndexList.Count - 1;

                powerIndex.pwr_attr = new DspConst.POWER_ATTRIBUTES(); // g16 mod

                // Single power mode is sent as 1 or 0 from the port's setting.
                if (pwrPortCol.IsSinglePowerOn)
                {
                    powerIndex.pwr_attr.Single_Pwr_Mode = 1;
                }
                else
                {
                    powerIndex.pwr_attr.Single_Pwr_Mode = 0;
                }
                powerIndex.pwr_attr.PwrDataPoints = (uint)datapo; // g16 mod

                powerIndex.PwrIndex = new int[datapo];


                for (int ix = 0; ix < datapo; ++ix)
                {
                    powerIndex.PwrIndex[ix] = pwrPortCol.PowerIndexList[ix];
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + ex.Message);
            }
            return powerIndex;
        }

        /// <summary>
        /// Return the power list.  This can accomodate multiple ports
        /// </summary>
        /// <param name="portNum">
        /// The array has to be 2 since DSP will be using 2 by default
        /// </param>
        /// <returns></returns>
        protected DspConst.POWER_LIST GetPowerList(MTEnum.PortNumberEnum portNum)
        {
            // Sends one port's power list. Unlike the frequency lists, the terminator here is
            // 9999.
            DspConst.POWER_LIST powerList; // g17 mod
            powerList = new DspConst.POWER_LIST();

            string tempPowerInd = " ";
            string tempPowerList = " ";
            try
            {
                // datapo leaves out the stored terminator; the array keeps one extra slot for the
                // new one.
                int datapo = this.ChannelComponents.PowerSweepPortPowerCollection[portNum].PowerList.Count - 1;
                tempPowerList = this.ChannelComponents.PowerSweepPortPowerCollection[portNum].PowerList.Count.ToString();

                tempPowerInd = datapo.ToString();

                powerList.PwrList = new float[datapo + 1];

                List<float> powers = this.ChannelComponents.PowerSweepPortPowerCollection[portNum].PowerList;
                // Copy our the current list and terminate it;
                for (int ix = 0; ix < datapo; ++ix)
                    powerList.PwrList[ix] = powers[ix];

                // 9999 marks the end of a power list, where the frequency lists use -1.
                powerList.PwrList[datapo] = 9999f;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerList : " + tempPowerInd + "--" + tempPowerList + " " + ex.Message);
            }
            return powerList;
        }

        // g1 mod
        protected DspConst.POWER_INDEX GetPowerSlopeIndex(MTEnum.PortNumberEnum portNum)
        {
            // Same layout as GetPowerIndex, but taken from the frequency sweep's power-slope
            // indexes, with single power mode always 0.
            DspConst.POWER_INDEX powerIndex;
            powerIndex = new DspConst.POWER_INDEX();

            try
            {
                IPortPowerCollection pwrSlpCol =
                    this.ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                // Casts to the concrete PortPower to reach the slope index list.
                int datapo = ((PortPower)pwrSlpCol[portNum]).PowerSlopeIndexList.Count - 1;

                powerIndex.pwr_attr = new DspConst.POWER_ATTRIBUTES(); // g16 mod

                powerIndex.pwr_attr.Single_Pwr_Mode = 0;
                powerIndex.pwr_attr.PwrDataPoints = (uint)datapo; // g16 mod
                powerIndex.PwrIndex = new int[datapo];

                for (int ix = 0; ix < datapo; ++ix)
                    powerIndex.PwrIndex[ix] = ((PortPower)pwrSlpCol[portNum]).PowerSlopeIndexList[ix];

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerSlopeIndex : " + ex.Message);
            }
            return powerIndex;
        }

        // g1 mod
        protected DspConst.POWER_LIST GetPowerSlopeList(MTEnum.PortNumberEnum portNum)
        {
            // Slope powers for one port, sent with the same 9999 terminator as GetPowerList.
            DspConst.POWER_LIST powerList; // g17 mod
            powerList = new DspConst.POWER_LIST();

            string tempPowerInd = " ";
            string tempPowerList = " ";

            try
            {
                IPortPowerCollection pwrSlpCol =
                    this.ChannelComponents.LinearFrequencySweep.PortPowerCollection;

                int datapo = ((PortPower)pwrSlpCol[portNum]).PowerSlopeList.Count - 1;
                tempPowerList = ((PortPower)pwrSlpCol[portNum]).PowerSlopeList.Count.ToString();

                tempPowerInd = datapo.ToString();

                powerList.PwrList = new float[datapo + 1];

                List<float> slopes = ((PortPower)pwrSlpCol[portNum]).PowerSlopeList;
                for (int ix = 0; ix < datapo; ++ix)
                    powerList.PwrList[ix] = slopes[ix];

                powerList.PwrList[datapo] = 9999f;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerSlopeList : " + tempPowerInd + "--" + tempPowerList + " " + ex.Message);
            }
            return powerList;
        }


        /// <summary>
        /// Sends the first Datapoints troubleshooting DAC values, with no terminator. The DAC list
        /// must hold at least that many entries.
        /// </summary>
        protected DspConst.TBS_DAC_NUMBER_LIST GetDacList()
        {
            DspConst.TBS_DAC_NUMBER_LIST tsDacNumberList;
            tsDacNumberList = new DspConst.TBS_DAC_NUMBER_LIST();

            try
            {
                int datapo = Datapoints;

                tsDacNumberList.dac_num = new uint[datapo];

                for (int ix = 0; ix < datapo; ++ix)
                    tsDacNumberList.dac_num[ix] = this.Diagnostics.TroubleShooting.DacListControl.DacList[ix];


            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : " + ex.Message);
            }
            return tsDacNumberList;
        }

        protected DspConst.EXT_ANALOG_OUT_INPUT_CONFIG GetExtAnalogOutConfig()
        {
            DspConst.EXT_ANALOG_OUT_INPUT_CONFIG extAnalog;
            extAnalog = new DspConst.EXT_ANALOG_OUT_INPUT_CONFIG();

            // Two analog output ports; port enums are made by casting 0 and 1.
            int maxAnalogPorts = 2;

            extAnalog.Voltage = new float[maxAnalogPorts];
            extAnalog.ttl_level = new DspConst.TTL_LEVEL[maxAnalogPorts];

            try
            {
                IExtAnalogOut extAnalogOut = ChannelComponents.ExtAnalogOut;

                extAnalog.StartV = extAnalogOut.StartV;
                extAnalog.StopV = extAnalogOut.StopV;

                for (int ix = 0; ix < maxAnalogPorts; ++ix)
                {
                    // Voltage and TTL level for each port. The TTL enum is converted by
                    // decodeTTLEnum.
                    extAnalog.Voltage[ix] = extAnalogOut.DrivenPortVoltCollection[(MTEnum.PortNumberEnum)ix].DrivenPortVolt;
                    extAnalog.ttl_level[ix] = decodeTTLEnum(extAnalogOut.TTLLevelCollection[(MTEnum.PortNumberEnum)ix].TTLLevel);
                }

                extAnalog.ttl_pulse_width = extAnalogOut.PulseWidth;

                // Off overrides the mode. When on, a mode the switch does not list leaves the
                // structure's default.
                if (!extAnalogOut.IsAnalogOutOn)
                    extAnalog.mode = DspConst.EXT_ANALOG_OUT_MODE.EXT_ANLG_OUT_OFF;
                else
                {
                    switch (extAnalogOut.AnalogOutMode)
                    {
                        case MTEnum.AnalogOutMode.Port1:
                            extAnalog.mode = DspConst.EXT_ANALOG_OUT_MODE.Port_1;
                            break;

                        case MTEnum.AnalogOutMode.Port2:
                            extAnalog.mode = DspConst.EXT_ANALOG_OUT_MODE.Port_2;
                            break;

                        case MTEnum.AnalogOutMode.Ports1_2:
                            extAnalog.mode = DspConst.EXT_ANALOG_OUT_MODE.Port_1_2;
                            break;
                    }



                }


            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetExtAnalogOutConfig : " + ex.Message);
            }
            return extAnalog;
        }

        #region Cal File Services
        /// <summary>
        /// Loads the flat power cal file through the channel and port named by StartFunction, then
        /// copies the loaded data. A failure in the load, which sits outside the try, propagates to
        /// the caller; copy errors are only logged.
        /// </summary>
        protected DspConst.FLAT_PWR_CAL_CONFIG GetFlatPowerCalConfig(string filename)
        {
            DspConst.FLAT_PWR_CAL_CONFIG flatPowerCalConfig = new DspConst.FLAT_PWR_CAL_CONFIG();
            FlatTestPortCalibration fpc = 
                (FlatTestPortCalibration)((IApplication)ISysCtrl.ChannelCollection[this.StartFunction.ChannelEnum].
                TransmisionReflection).LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)this.StartFunction.Port].FlatTestPort;
            // The load runs first; the values below are then read from the hardware cal control's
            // TempFPCCalData.
            fpc.loadSingleCalDataFileToDSP(filename);

            IFPCCalData fpcCalData = ((FlatTestPortCalControl)this.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;
            
            try
            {
                flatPowerCalConfig.time_stamp.Year = fpcCalData.TimeStamp.Year;
                flatPowerCalConfig.time_stamp.Month = fpcCalData.TimeStamp.Month;
                flatPowerCalConfig.time_stamp.Date = fpcCalData.TimeStamp.Date;
                flatPowerCalConfig.time_stamp.Hour = fpcCalData.TimeStamp.Hour;
                flatPowerCalConfig.time_stamp.Minute = fpcCalData.TimeStamp.Minute;
                flatPowerCalConfig.time_stamp.Second = fpcCalData.TimeStamp.Second;
                flatPowerCalConfig.fpc_Ver = fpcCalData.Fpc_ver;
                flatPowerCalConfig.dataPoint = fpcCalData.DataPoint;
                // Fixed 25002-entry arrays, so DataPoint must not exceed 25002.
                flatPowerCalConfig.pwr_offset_tbl = new float[25002];
                flatPowerCalConfig.freq = new double[25002];

                for (int ii = 0; ii < fpcCalData.DataPoint; ii++)
                {
                    flatPowerCalConfig.pwr_offset_tbl[ii] = fpcCalData.Pwr_offset_tbl[ii];
                    flatPowerCalConfig.freq[ii] = fpcCalData.Freq[ii];
                }
                flatPowerCalConfig.Checksum = fpcCalData.CheckSum;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFlatPowerCalConfig : " + ex.Message);
            }
            return flatPowerCalConfig;
        }

        /// <summary>
        /// Same pattern for linear power cal, but here the load runs inside the try, so its failure
        /// is logged instead of thrown.
        /// </summary>
        protected DspConst.LINEAR_CAL_CONFIG GetLinearPowerCalConfig(string filename)
        {
            DspConst.LINEAR_CAL_CONFIG linearPowerCalConfig;
            linearPowerCalConfig = new DspConst.LINEAR_CAL_CONFIG();

            ILinearPowerCalibration lpc = 
                ISysCtrl.ChannelCollection[this.StartFunction.ChannelEnum].TransmisionReflection.LinearPowerSweep.
                PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)StartFunction.Port].LinearPowerCal;
             try
            {
                ((LinearPowerCal)lpc).loadSingleCalDataFileToDSP(filename);

                ILPCCalData lpcCalData = ((LinearPowerCalControl)Diagnostics.HardwareCal.LinearPowerCalCtrl).TempLPCCalData;
                linearPowerCalConfig.time_stamp.Year = lpcCalData.TimeStamp.Year;
                linearPowerCalConfig.time_stamp.Month = lpcCalData.TimeStamp.Month;
                linearPowerCalConfig.time_stamp.Date = lpcCalData.TimeStamp.Date;
                linearPowerCalConfig.time_stamp.Hour = lpcCalData.TimeStamp.Hour;
                linearPowerCalConfig.time_stamp.Minute = lpcCalData.TimeStamp.Minute;
                linearPowerCalConfig.time_stamp.Second = lpcCalData.TimeStamp.Second;
                linearPowerCalConfig.lpc_Ver = lpcCalData.Lpc_ver;

                linearPowerCalConfig.numFreqPts = (int)lpcCalData.NumFreqPts;
                linearPowerCalConfig.power_Pts = (int)lpcCalData.PowerPoints;
                linearPowerCalConfig.power_start = lpcCalData.StartPower;
                linearPowerCalConfig.power_stop = lpcCalData.StopPower;

                // The offset table is one flat array of frequency points times power points, sized
                // from the DSP maximums.
                linearPowerCalConfig.pwr_offset_tbl = new float[DspConst.GetMaxPwrSwpCalFreqPts() *
                    DspConst.GetMaxPwrSwpCalPwrPts()];
                linearPowerCalConfig.datafreq = new double[DspConst.GetMaxPwrSwpCalFreqPts()];
                for (int i = 0; i < lpcCalData.NumFreqPts; ++i)
                {
                    linearPowerCalConfig.datafreq[i] = lpcCalData.DataFreq[i];
                    // Row-major copy: offset for frequency i and power j sits at j + PowerPoints *
                    // i. With 3 power points, frequency 2 and power 1 land at index 7.
                    for (int j = 0; j < (int)lpcCalData.PowerPoints; ++j)
                        linearPowerCalConfig.pwr_offset_tbl[j + (lpcCalData.PowerPoints) * i] = lpcCalData.Pwr_offset_tbl[j + (int)(lpcCalData.PowerPoints) * i];

                }
                linearPowerCalConfig.Checksum = lpcCalData.CheckSum;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFlatPowerCalConfig : " + ex.Message);
            }
            return linearPowerCalConfig;
        }
        /// <summary>
        /// Reads a zero-based channel and port from a name split on underscores. The channel number
        /// starts at character 2 of the first part, and the port is character 4 of the second part.
        /// Example: AB3_WXYZ2 gives channel 2 and port 1.
        /// </summary>
        protected bool decodePowerCalFileName(string name, ref int portNum, ref int chanNum)
        {

            bool haveError = false;
            try
            {

                string[] tempSplit = name.Split('_');

                // Convert.ToInt16 throws on non-digits, and Substring throws on short parts; both
                // cases are caught and reported as false.
                chanNum = (Convert.ToInt16(tempSplit[0].Substring(2)) - 1);
                portNum = (Convert.ToInt16(tempSplit[1].Substring(4, 1)) - 1);


                // The channel has to be 0 to 15, and the port 0 to MaxInternalPort.
                if ((chanNum < 0 || chanNum > 15))
                    haveError = true;
                if (portNum < 0 || portNum > (int)ISysConfig.MaxInternalPort)
                    haveError = true;
            }
            catch (Exception)
            {

                haveError = true;
            }
            // Returns true when valid. The refs are written before the range checks, so a caller
            // sees the parsed values even when the result is false.
            return !haveError;
        }
        #endregion

        /// <summary>
        /// color coder that convert from Public encode to DspType encode
        /// </summary>
        /// <param name="ttlLevel"></param>
        /// <returns></returns>
        private DspConst.TTL_LEVEL decodeTTLEnum(MTEnum.TTLLevel ttlLevel)
        {
            // Maps the public TTL enum to the DSP one. Any value not listed falls back to
            // HIGH_TTL.
            DspConst.TTL_LEVEL retLevel = DspConst.TTL_LEVEL.HIGH_TTL;
            switch (ttlLevel)
            {
                case MTEnum.TTLLevel.DriveHigh:
                    retLevel = DspConst.TTL_LEVEL.HIGH_TTL;
                    break;
                case MTEnum.TTLLevel.DriveLow:
                    retLevel = DspConst.TTL_LEVEL.LOW_TTL;
                    break;
                case MTEnum.TTLLevel.InputHighZ:
                    retLevel = DspConst.TTL_LEVEL.InputHighZ;
                    break;
                case MTEnum.TTLLevel.InputTerm:
                    retLevel = DspConst.TTL_LEVEL.InputTerm;
                    break;
            }

            return retLevel;
        }
        /// <summary>
        /// This methode will check the Sweep and recalculate the number of points and the step
        /// Use this methode to check between start and stop frequence
        /// </summary>
        public void AdjustFreqs()
        {

            // from traceCollection.RegenerateSoftKeys()
            if (ISysConfig.OptionsAvailable.ReceiverOffset_007)
            {
                // With the ReceiverOffset_007 option and multiple source on, the range runs from
                // the first band's start to the last band's stop; with the option but multiple
                // source off, the fudge limits are used; without the option, the plain source
                // limits.
                if (ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                {
                    MultipleSourceControl ctrl = (MultipleSourceControl)ChannelComponents.MultipleSourceControl;
                    int numBandToUse = ctrl.GetAppropriateNumBands - 1;
                    this.MinFreq = ctrl.GetAppropriateBandToUse(0).StartFreq;
                    this.MaxFreq = ctrl.GetAppropriateBandToUse(numBandToUse).StopFreq;
                }
                else //worse case takes in receiver frequency offset
                {
                    this.MinFreq = ((SystemConfiguration)ISysConfig).GetLowSrcFreqFudge();
                    this.MaxFreq = ((SystemConfiguration)ISysConfig).GetHighSrcFreqFudge();
                } 
            }
            else
            {
                this.MinFreq = ((SystemConfiguration)ISysConfig).GetLowSrcFreq();
                this.MaxFreq = ((SystemConfiguration)ISysConfig).GetHighSrcFreq();
            }
            

            // In a non-power sweep, the sweep type chooses how start, stop and CW are clamped into
            // MinFreq to MaxFreq. A power sweep clamps only FrequencyUsed.
            if (!AppConfiguration.IsPowerSweepMode)
            {
                switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.Frequency:
                    case MTEnum.SweepTypeEnum.None:
                    case MTEnum.SweepTypeEnum.SelfTest:
                        {
                            // The working copies are taken before clamping, so after this method
                            // they can still hold the unclamped values while FreqSweep holds the
                            // clamped ones.
                            this.StartFrequency = FreqSweep.StartFreq;
                            this.StopFrequency = FreqSweep.StopFreq;
                        }

                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Min = MinFreq;
                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Max = MaxFreq;

                        // A start below the range moves to MinFreq; a start at or above MaxFreq
                        // moves to MaxFreq minus MinFreqStep.
                        if (StartFrequency < this.MinFreq)
                            FreqSweep.StartFreq = this.MinFreq;
                        else if (StartFrequency >= this.MaxFreq)
                            FreqSweep.StartFreq = this.MaxFreq - MinFreqStep;

                        // A stop above the range moves to MaxFreq; a stop at or below MinFreq
                        // moves to MinFreq plus MinFreqStep.
                        if (StopFrequency > this.MaxFreq)
                            FreqSweep.StopFreq = this.MaxFreq;
                        else if (StopFrequency <= this.MinFreq)
                            FreqSweep.StopFreq = this.MinFreq + MinFreqStep;

                        // A CW outside start to stop is moved to the nearer end, with the CW
                        // validator first limited to that span.
                        if (CwSweep.CwFrequency < StartFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StartFrequency;
                        }
                        else if (CwSweep.CwFrequency > StopFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StopFrequency;
                        }

                        break;

                    case MTEnum.SweepTypeEnum.Extended:

                        // Extended sweeps get the same start and stop clamping but no validator or
                        // CW changes.
                        StartFrequency = FreqSweep.StartFreq;
                        StopFrequency = FreqSweep.StopFreq;

                        if (StartFrequency < this.MinFreq)
                            FreqSweep.StartFreq = this.MinFreq;
                        else if (StartFrequency >= this.MaxFreq)
                            FreqSweep.StartFreq = this.MaxFreq - MinFreqStep;

                        if (StopFrequency > this.MaxFreq)
                            FreqSweep.StopFreq = this.MaxFreq;
                        else if (StopFrequency <= this.MinFreq)
                            FreqSweep.StopFreq = this.MinFreq + MinFreqStep;
                        break;
                    case MTEnum.SweepTypeEnum.Segmented:
                        // For segmented sweeps the sweep's start and stop receive the indexes of
                        // the segment list entries nearest MinFreq and MaxFreq, not frequencies.
                        List<double> tempList = ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList;
                        int startIndex = ActionHelper.FindClosestPositionalValue(this.MinFreq, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        int stopIndex = ActionHelper.FindClosestPositionalValue(this.MaxFreq, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        FreqSweep.StartFreq = startIndex;
                        FreqSweep.StopFreq = stopIndex;
                        break;

                }
            }
            else
            {
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Min = MinFreq;
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Max = MaxFreq;
                if (PowerSweep.FrequencyUsed < MinFreq)
                    PowerSweep.FrequencyUsed = MinFreq;
                else if (PowerSweep.FrequencyUsed > MaxFreq)
                    PowerSweep.FrequencyUsed = MaxFreq;

            }
        }

        /// <summary>
        /// Caps the point-count validator and, if needed, the current count, for whichever sweep is
        /// active. Example: 1001 points with a cap of 501 becomes 501.
        /// </summary>
        public void AdjustMaxPoints(int maxPointsAllowed)
        {
            if (!AppConfiguration.IsPowerSweepMode)
            {
                ((FrequencySweep)FreqSweep).FrequencyNumPointsValidator.ValidationSpec.Max = maxPointsAllowed;
                if (FreqSweep.NumPoints > maxPointsAllowed)
                    FreqSweep.NumPoints = maxPointsAllowed;
            }
            else
            {
                ((LinearPowerSweep)PowerSweep).NumPointsValidator.ValidationSpec.Max = maxPointsAllowed;
                if (PowerSweep.NumPoints > maxPointsAllowed)
                    PowerSweep.NumPoints = maxPointsAllowed;
            }
        }
        /// <summary>
        /// Sets the range to min and max and moves the sweep to span it fully. Validators: start
        /// min to max - step, stop min + step to max, span MinFreqSpan to max - min, center min +
        /// step to max - step. Example on Hornet with min 100 and max 1000: start 100 to 999.
        /// </summary>
        public void AdjustFreqs(double min, double max)
        {
            double all_freqstart = min;
            double all_freqstop = max;

            MinFreq = min;
            MaxFreq = max;

            // In power sweep mode only FrequencyUsed is clamped into the new range.
            if (AppConfiguration.IsPowerSweepMode)
            {
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Min = MinFreq;
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Max = MaxFreq;
                if (PowerSweep.FrequencyUsed < MinFreq)
                {
                    PowerSweep.FrequencyUsed = MinFreq;
                }
                else if (PowerSweep.FrequencyUsed > MaxFreq)
                {
                    PowerSweep.FrequencyUsed = MaxFreq;
                }
            }
            else
            {
                switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.Frequency:
                    case MTEnum.SweepTypeEnum.None:
                    case MTEnum.SweepTypeEnum.SelfTest:

                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Min = min;
                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Max = max - MinFreqStep;

                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Max = max;
                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Min = min + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Max = max - min;
                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Min = MinFreqSpan;

                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Max = max - MinFreqStep;
                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Min = min + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SetValSegMinMax(min, max);


                        StartFrequency = all_freqstart;
                        StopFrequency = all_freqstop;
                        // Stop is written before start when both are set to the full range.
                        FreqSweep.StopFreq = all_freqstop;
                        FreqSweep.StartFreq = all_freqstart;

                        // The CW frequency is pulled back inside the new start and stop, as in the
                        // other Adjust methods.
                        if (CwSweep.CwFrequency < StartFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StartFrequency;
                        }
                        else if (CwSweep.CwFrequency > StopFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StopFrequency;
                        }
                        break;

                    case MTEnum.SweepTypeEnum.Extended:

                        StartFrequency = all_freqstart;
                        StopFrequency = all_freqstop;
                        FreqSweep.StopFreq = all_freqstop;
                        FreqSweep.StartFreq = all_freqstart;

                        break;
                    case MTEnum.SweepTypeEnum.Segmented:

                        // As in AdjustFreqs(), segmented sweeps receive the indexes of the entries
                        // nearest min and max.
                        List<double> tempList = ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList;
                        int startIndex = ActionHelper.FindClosestPositionalValue(all_freqstart, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        int stopIndex = ActionHelper.FindClosestPositionalValue(all_freqstop, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        FreqSweep.StartFreq = startIndex;
                        FreqSweep.StopFreq = stopIndex;
                        break;
                }
                    ((FrequencySweep)FreqSweep).SetValSegMinMax(min, max);
            }
        }

        /// <summary>
        /// Like the two-argument overload, but setMin and setMax drive the start, stop and span
        /// validators and the power validator. The center validator and the clamping still use min
        /// and max.
        /// </summary>
        public void AdjustFreqs(double min, double max, double setMin, double setMax)
        {
            double all_freqstart = min;
            double all_freqstop = max;

            MinFreq = min;
            MaxFreq = max;

            if (AppConfiguration.IsPowerSweepMode)
            {
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Min = setMin;
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Max = setMax;
                // The power sweep validator uses setMin and setMax, while the clamp itself uses
                // MinFreq and MaxFreq.
                if (PowerSweep.FrequencyUsed < MinFreq)
                {
                    PowerSweep.FrequencyUsed = MinFreq;
                }
                else if (PowerSweep.FrequencyUsed > MaxFreq)
                {
                    PowerSweep.FrequencyUsed = MaxFreq;
                }
            }
            else
            {
                switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.Frequency:
                    case MTEnum.SweepTypeEnum.None:
                    case MTEnum.SweepTypeEnum.SelfTest:

                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Min = setMin;
                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Max = setMax - MinFreqStep;

                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Max = setMax;
                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Min = setMin + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Max = setMax - setMin;
                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Min = MinFreqSpan;

                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Max = max - MinFreqStep;
                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Min = min + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SetValSegMinMax(setMin, setMax);

                        // The sweep is moved to the full min to max range, not to setMin and
                        // setMax.
                        StartFrequency = all_freqstart;
                        StopFrequency = all_freqstop;
                        FreqSweep.StopFreq = all_freqstop;
                        FreqSweep.StartFreq = all_freqstart;

                        if (CwSweep.CwFrequency < StartFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StartFrequency;
                        }
                        else if (CwSweep.CwFrequency > StopFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StopFrequency;
                        }
                        break;

                    case MTEnum.SweepTypeEnum.Extended:

                        StartFrequency = all_freqstart;
                        StopFrequency = all_freqstop;
                        FreqSweep.StopFreq = all_freqstop;
                        FreqSweep.StartFreq = all_freqstart;
                        break;
                    case MTEnum.SweepTypeEnum.Segmented:
                        List<double> tempList = ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList;
                        int startIndex = ActionHelper.FindClosestPositionalValue(all_freqstart, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        int stopIndex = ActionHelper.FindClosestPositionalValue(all_freqstop, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        FreqSweep.StartFreq = startIndex;
                        FreqSweep.StopFreq = stopIndex;
                        break;
                }
                ((FrequencySweep)FreqSweep).SetValSegMinMax(setMin, setMax);
            }
        }

        /// <summary>
        /// Change the receiver range or acceptable range, but make sure it is not go beyond the max of the
        /// source
        /// In non power mode, it will check the start, stop and cw freq
        /// 
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void AdjustMinMaxFreqs(double min, double max)
        {
            // Keeps the current start and stop where they fit and clamps only what lies outside
            // min to max. Example: min 1e9, max 2e9, start 0.5e9, stop 3e9 become 1e9 and 2e9.
            MinFreq = min;
            MaxFreq = max;

            if (AppConfiguration.IsPowerSweepMode)
            {
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Min = MinFreq;
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Max = MaxFreq;
                if (PowerSweep.FrequencyUsed < MinFreq)
                {
                    PowerSweep.FrequencyUsed = MinFreq;
                }
                else if (PowerSweep.FrequencyUsed > MaxFreq)
                {
                    PowerSweep.FrequencyUsed = MaxFreq;
                }
            }
            else
            {
                double tempStart, tempStop;

                switch (AppConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.Frequency:
                    case MTEnum.SweepTypeEnum.None:
                    case MTEnum.SweepTypeEnum.SelfTest:
                        // Takes the sweep's own current range, clamps it, and only then writes it
                        // back.
                        tempStart = FreqSweep.StartFreq;
                        tempStop = FreqSweep.StopFreq;

                        if (tempStart < this.MinFreq)
                            tempStart = this.MinFreq;
                        else if (tempStart >= this.MaxFreq)
                            tempStart = this.MaxFreq - MinFreqStep;

                        if (tempStop > this.MaxFreq)
                            tempStop = this.MaxFreq;
                        else if (tempStop <= this.MinFreq)
                            tempStop = this.MinFreq + MinFreqStep;

                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Min = min;
                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Max = max - MinFreqStep;

                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Max = max;
                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Min = min + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Max = max - min;
                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Min = MinFreqSpan;
                        
                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Max = max - MinFreqStep;
                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Min = min + MinFreqStep;

                        StartFrequency = tempStart;
                        StopFrequency = tempStop;

                        FreqSweep.StartFreq = tempStart;
                        FreqSweep.StopFreq = tempStop;

                        if (CwSweep.CwFrequency < StartFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StartFrequency;
                        }
                        else if (CwSweep.CwFrequency > StopFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StopFrequency;
                        }

                        break;

                    case MTEnum.SweepTypeEnum.Extended:

                        // Extended sweeps start from the frequency-based segment range instead of
                        // FreqSweep.
                        tempStart = ChannelComponents.LinearSegmentedSweep.FreqBased.StartFreq;
                        tempStop = ChannelComponents.LinearSegmentedSweep.FreqBased.StopFreq;

                        if (tempStart < this.MinFreq)
                            tempStart = this.MinFreq;
                        else if (tempStart >= this.MaxFreq)
                            tempStart = this.MaxFreq - MinFreqStep;

                        if (tempStop > this.MaxFreq)
                            tempStop = this.MaxFreq;
                        else if (tempStop <= this.MinFreq)
                            tempStop = this.MinFreq + MinFreqStep;

                        StartFrequency = tempStart;
                        StopFrequency = tempStop;

                        FreqSweep.StartFreq = tempStart;
                        FreqSweep.StopFreq = tempStop;
                        break;
                    case MTEnum.SweepTypeEnum.Segmented:
                        List<double> tempList = ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList;

                        tempStart = tempList[ChannelComponents.LinearSegmentedSweep.IndexBased.StartIndexOfFirstActiveSeg];
                        tempStop = tempList[ChannelComponents.LinearSegmentedSweep.IndexBased.StopIndexOfLastActiveSeg];
                        int startIndex = ActionHelper.FindClosestPositionalValue(tempStart, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        int stopIndex = ActionHelper.FindClosestPositionalValue(tempStop, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        break;
                }
                ((FrequencySweep)FreqSweep).SetValSegMinMax(min, max);
            }
        }

        /// <summary>
        /// Same clamping as the two-argument version, but every frequency validator, center
        /// included, uses setMin and setMax.
        /// </summary>
        public void AdjustMinMaxFreqs(double min, double max, double setMin, double setMax)
        {
            MinFreq = min;
            MaxFreq = max;

            if (AppConfiguration.IsPowerSweepMode)
            {
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Min = setMin;
                ((LinearPowerSweep)PowerSweep).FrequencyUsedValidator.ValidationSpec.Max = setMax;
                // The validator gets setMin and setMax, but the clamp uses MinFreq and MaxFreq.
                if (PowerSweep.FrequencyUsed < MinFreq)
                {
                    PowerSweep.FrequencyUsed = MinFreq;
                }
                else if (PowerSweep.FrequencyUsed > MaxFreq)
                {
                    PowerSweep.FrequencyUsed = MaxFreq;
                }
            }
            else
            {
                double tempStart, tempStop;

                switch (AppConfiguration.ActiveSweepType)
                {
                    case MTEnum.SweepTypeEnum.Frequency:
                    case MTEnum.SweepTypeEnum.None:
                    case MTEnum.SweepTypeEnum.SelfTest:
                        tempStart = FreqSweep.StartFreq;
                        tempStop = FreqSweep.StopFreq;

                        if (tempStart < this.MinFreq)
                        {
                            tempStart = this.MinFreq;
                        }
                        else if (tempStart >= this.MaxFreq)
                        {
                            tempStart = this.MaxFreq - MinFreqStep;
                        }

                        if (tempStop > this.MaxFreq)
                        {
                            tempStop = this.MaxFreq;
                        }
                        else if (tempStop <= this.MinFreq)
                        {
                            tempStop = this.MinFreq + MinFreqStep;
                        }

                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Min = setMin;
                        ((FrequencySweep)FreqSweep).StartFrequencyValidator.ValidationSpec.Max = setMax - MinFreqStep;

                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Max = setMax;
                        ((FrequencySweep)FreqSweep).StopFrequencyValidator.ValidationSpec.Min = setMin + MinFreqStep;

                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Max = setMax - setMin;
                        ((FrequencySweep)FreqSweep).SpanFrequencyValidator.ValidationSpec.Min = MinFreqSpan;

                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Max = setMax - MinFreqStep;
                        ((FrequencySweep)FreqSweep).CenterFrequencyValidator.ValidationSpec.Min = setMin + MinFreqStep;

                        // The clamped range goes both into the working copy and into FreqSweep.
                        StartFrequency = tempStart;
                        StopFrequency = tempStop;
                        FreqSweep.StartFreq = tempStart;
                        FreqSweep.StopFreq = tempStop;

                        if (CwSweep.CwFrequency < StartFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StartFrequency;
                        }
                        else if (CwSweep.CwFrequency > StopFrequency)
                        {
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Min = StartFrequency;
                            ((FrequencySweep)FreqSweep).CwFrequencyValidator.ValidationSpec.Max = StopFrequency;
                            CwSweep.CwFrequency = StopFrequency;
                        }
                        break;

                    case MTEnum.SweepTypeEnum.Extended:

                        // As in the two-argument version, extended sweeps begin from the
                        // frequency-based segment range.
                        tempStart = ChannelComponents.LinearSegmentedSweep.FreqBased.StartFreq;
                        tempStop = ChannelComponents.LinearSegmentedSweep.FreqBased.StopFreq;

                        if (tempStart < this.MinFreq)
                        {
                            tempStart = this.MinFreq;
                        }
                        else if (tempStart >= this.MaxFreq)
                        {
                            tempStart = this.MaxFreq - MinFreqStep;
                        }

                        if (tempStop > this.MaxFreq)
                        {
                            tempStop = this.MaxFreq;
                        }
                        else if (tempStop <= this.MinFreq)
                        {
                            tempStop = this.MinFreq + MinFreqStep;
                        }

                        StartFrequency = tempStart;
                        StopFrequency = tempStop;
                        FreqSweep.StartFreq = tempStart;
                        FreqSweep.StopFreq = tempStop;
                        break;
                    case MTEnum.SweepTypeEnum.Segmented:
                        List<double> tempList = ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList;
                        tempStart = tempList[ChannelComponents.LinearSegmentedSweep.IndexBased.StartIndexOfFirstActiveSeg];
                        tempStop = tempList[ChannelComponents.LinearSegmentedSweep.IndexBased.StopIndexOfLastActiveSeg];
                        int startIndex = ActionHelper.FindClosestPositionalValue(tempStart, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        int stopIndex = ActionHelper.FindClosestPositionalValue(tempStop, ((SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).FreqList, 0);
                        break;
                }
                ((FrequencySweep)FreqSweep).SetValSegMinMax(min, max);
            }
        }
        #region PostProcessings
        public Queue<IIPostProcessingControl> ProcessingQueue
        {
            // The queue object created in the constructor, replaceable through the setter.
            get { return this.processingQueue; }
            set { this.processingQueue = value; }
        }
        #endregion

        internal bool SamplerBounce
        {
            // Read from the channel collection on every access.
            get { return ISysCtrl.ChannelCollection[ChannelNumber].SamplerBounce; }
        }

        /// <summary>
        /// Counts the sweeps needed for two devices. None and ExternalDevice add 0, BOTH adds 2,
        /// and any other direction adds 1. Example: FORWARD plus BOTH gives 3.
        /// </summary>
        protected int AssignSweepCountNeeded(DspConst.MEASUREMENT_DIRECTION dev1, DspConst.MEASUREMENT_DIRECTION dev2)
        {
            int retVal = 0;

            if(dev1 != DspConst.MEASUREMENT_DIRECTION.None &&
                dev1 != DspConst.MEASUREMENT_DIRECTION.ExternalDevice)
            {
                if(dev1 == DspConst.MEASUREMENT_DIRECTION.BOTH)
                    retVal = 2;
                else
                    retVal = 1;
            }

            if (dev2 != DspConst.MEASUREMENT_DIRECTION.None &&
                dev2 != DspConst.MEASUREMENT_DIRECTION.ExternalDevice)
            {
                if (dev2 == DspConst.MEASUREMENT_DIRECTION.BOTH)
                    retVal += 2;
                else
                    retVal += 1;
            }

            return retVal;
        }

        #region Start State
        protected void ConfigureStartFunction(DspConst.START_FUNCTION function, MTEnum.HardwareCalEnum hwdWareCalType)
        {
            // During a hardware cal, nothing is sent when the system is Ready or in a state the
            // helper rejects. Otherwise troubleshooting sends its generic start, and every other
            // case sends the plain start function.
            MTEnum.SystemStateEnum state = ISysCtrl.SystemState;

            if (Diagnostics.HardwareCal.CalInProgress)
            {
                if (state == MTEnum.SystemStateEnum.Ready)
                    return;
                else if (ActionHelper.CheckIfValidHardwareCalState(state))
                {
                    switch (function)
                    {
                        // Auto_IF_Cal sends nothing during a hardware cal.
                        case DspConst.START_FUNCTION.Auto_IF_Cal:
                            return;

                        case DspConst.START_FUNCTION.START_ALC_CAL_STATE:
                            // The ALC cal start goes out only on Hornet, with the start port and
                            // target power.
                            if (SysCtrl.ValleNor != MTEnum.ValleNor.Hornet)
                                return;

                            DspChannel.Execute.Start(function, DspConst.CHANNEL_TYPE.NA, StartFunction.DSPPort, StartFunction.TargetPower);
                            MtELWrapper.WriteInfoToEventLog("channel - Send start alc cal state");
                            return;

                        case DspConst.START_FUNCTION.START_LO_CAL_STATE:
                            // An Lo cal uses LO cal 0; any other type uses the modular baseband LO
                            // cal. Hornet sends the two-value generic start, other models add
                            // MValue as a third value.
                            if (hwdWareCalType == MTEnum.HardwareCalEnum.Lo)
                            {
                                if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
                                {
                                    LoCal cal = (LoCal)SysCtrl.Diagnostics.HardwareCal.LoCals[(MTEnum.IntSrcEnum)0];
                                    GenericStart<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE> tb;
                                    tb = cal.GenericStart;
                                    DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE>(tb.Status, tb.SubStatus);
                                }
                                else
                                {
                                    LoCal cal = (LoCal)this.Diagnostics.HardwareCal.LoCals[(MTEnum.IntSrcEnum)0];
                                    GenericStartThreeParam<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE,
                                        DspConst.LO_CAL_MODULE_TYPE> tb;
                                    tb = cal.GenericStart;
                                    DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE>(tb.Status, tb.SubStatus, (int)tb.MValue);
                                }
                                MtELWrapper.WriteInfoToEventLog("Send channel LO Cal started.");
                            }
                            else
                            {
                                if (SysCtrl.ValleNor == MTEnum.ValleNor.Hornet)
                                {
                                    LoCal cal = (LoCal)SysCtrl.Diagnostics.HardwareCal.ModularBBLoCal;
                                    GenericStart<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE> tb;
                                    tb = cal.GenericStart;
                                    DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE>(tb.Status, tb.SubStatus);
                                }
                                else
                                {
                                    LoCal cal = (LoCal)this.Diagnostics.HardwareCal.ModularBBLoCal;
                                    GenericStartThreeParam<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE,
                                        DspConst.LO_CAL_MODULE_TYPE> tb;
                                    tb = cal.GenericStart;
                                    DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                        DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE>(tb.Status, tb.SubStatus, (int)tb.MValue);
                                }
                                MtELWrapper.WriteInfoToEventLog("Send channel LO Cal started.");
                            }
                            return;
                        // These cal states are started with just the function code, each with its
                        // own log entry.
                        case DspConst.START_FUNCTION.START_SQM_CAL_STATE:
                            DspChannel.Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("Send channel SQM Power Cal started.");
                            return;

                        case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
                            DspChannel.Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("send channel Automatic IF Cal Started.");
                            return;

                        case DspConst.START_FUNCTION.START_TRIG_IF_CAL_STATE:
                            DspChannel.Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("Send channel User trigger IF Cal Started.");
                            return;

                        case DspConst.START_FUNCTION.START_IF_FILTER_CAL_STATE:
                            DspChannel.Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("Send channel trigger IF Filter Cal Started.");
                            return;

                        case DspConst.START_FUNCTION.START_TRIGGER_SELFTEST:
                        case DspConst.START_FUNCTION.START_POWERUP_SELFTEST:

                            // Both self-test starts send the self-test object's generic start
                            // status and module.
                            SelfTest selfTest = (SelfTest)Diagnostics.SelfTest;
                            GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> tc;
                            tc = selfTest.GenericStart;

                            DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                DspConst.HARDWARE_MODULE_TYPE>(tc.Status, tc.SubStatus);
                            MtELWrapper.WriteInfoToEventLog("send channel Start self-test send.");
                            return;

                        // Any other function is sent as a plain start.
                        default:
                            DspChannel.Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("channel - Send start function");
                            return;
                    }
                }
            }
            else if (this.ISysCtrl.IsInTroubleshootingState)
            {
                // In troubleshooting the generic start from the troubleshooting object is sent,
                // and the function argument is not used.
                TroubleShooting ts = (TroubleShooting)Diagnostics.TroubleShooting;
                GenericStart<DspConst.START_FUNCTION, DspConst.TBS_MODE> tc = ts.GenericStart;

                DspChannel.Execute.StartGeneric<DspConst.START_FUNCTION,
                                DspConst.TBS_MODE>(tc.Status, tc.SubStatus);
                MtELWrapper.WriteInfoToEventLog("channel - Send start troubleshooting state");
            }
            else
            {
                // Normal operation: plain start with the given function.
                DspChannel.Execute.Start(function);
                MtELWrapper.WriteInfoToEventLog("channel - Send start function");
            }
        }
        #endregion

        public void ResetChannelInSyncWithDSP()
        {
            // Locks on the strLock field so calls on this object serialize. Sync checking is
            // turned on for every hold but a dongle-begin hold.
            lock (this.strLock)
            {
                if (ChannelComponents.PostProcessingParam != null)
                {
                    // Skipped without post-processing parameters, or when this channel's hold
                    // function is DongleBegin.
                    if (SysCtrl.HoldSetup[ChannelNumber].Function != MTEnum.HoldFunctionEnum.DongleBegin)
                    {
                        // Turns on synchronization checking and turns off display synchronization.
                        ChannelComponents.PostProcessingParam.CheckSynchronized = true;
                        ChannelComponents.PostProcessingParam.SynchronizeDisplay = false;
                    }
                }
            }
        }

        /// <summary>
        /// String literals are interned, so every instance's strLock is the same string object and
        /// the lock in ResetChannelInSyncWithDSP is shared by all instances.
        /// </summary>
        string strLock = "DspSyncLock";

        public void SetBeginCalState()
        {
            // With no subscribers nothing happens; subscribers get this object and empty event
            // data.
            if (beginCalStateHandler != null)
                beginCalStateHandler(this, new EventArgs());
        }

        public void SetEndCalState()
        {
            // Same pattern for the end of the cal state.
            if (endCalStateHandler != null)
                endCalStateHandler(this, new EventArgs());
        }

        #region IIActionClassPublic Members

        public IIActionBusyObject BusyObject
        {
            // The busy object created in the constructor.
            get { return this.busyObject; }
        }

        public bool WaitForRegeneratePC
        {
            get { return this.waitForRegeneratePC; }
            set { this.waitForRegeneratePC = value; }
        }

        public bool RegenerateWholeSweep
        {
            get { return this.regenerateWholeSweep; }
            set
            {
                // The value is stored here and also passed on to the channel's
                // TransmisionReflection object, which is cast to the concrete type.
                this.regenerateWholeSweep = value;
                ((TransmisionReflection)this.SysCtrl.ChannelCollection[this.chanNum].TransmisionReflection).RegenerateWholeSweep = value;
            }
        }

        public virtual void ClearDataBuffers()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The pulse settings waiting to go to the DSP (SendPulseConfig ...), apart from the
        /// sweep's own action flags.
        /// </summary>
        public PulseActionBitField PulseActionFlag
        {
            get { return this.pulseActionFlag; }
        }

        /// <summary>
        /// Created clear with the object and never replaced, since the field is readonly.
        /// </summary>
        private readonly PulseActionBitField pulseActionFlag = new PulseActionBitField(PulseActionBitField.Flag.Clear);

        /// <summary>
        /// Stops the "Calculating Frequency Table" progress message and clears it from the
        /// display once the sweep that needed the table has started.
        /// </summary>
        public void StopFreqTableCalculationMessage()
        {
            this.freqTableCalculationUserMessage.StopDisplayMessageTimer();
            this.freqTableCalculationUserMessage.DisplayMessageTimerStop = true;
            this.freqTableCalculationUserMessage.Blank();
        }

        /// <summary>
        /// One message object per action instance, used only by StopFreqTableCalculationMessage.
        /// </summary>
        private readonly FreqCalTableCalculationUserMessage freqTableCalculationUserMessage = new FreqCalTableCalculationUserMessage();

        #endregion

        /// <summary>
        /// The true mode stimulus settings waiting to go to the DSP, apart from the sweep's own
        /// action flags.
        /// </summary>
        public TrueModeStimulusActionBitField TrueModeStimulusActionFlag
        {
            get { return this.trueModeStimulusActionFlag; }
        }

        /// <summary>
        /// Created clear, readonly, and exposed only through the getter above.
        /// </summary>
        private readonly TrueModeStimulusActionBitField trueModeStimulusActionFlag = new TrueModeStimulusActionBitField(TrueModeStimulusActionBitField.Flag.Clear);

        /// <summary>
        /// The source power limits of the channel's current application applied again to its port
        /// power collections (a modular receiver configuration change can move them).
        /// </summary>
        public void SetPowerValidationSpec()
        {
            // The as cast gives null when the current application is not an ApplicationBase, and
            // then nothing is changed.
            ApplicationBase app = this.SysCtrl.ChannelCollection[this.ChannelNumber].CurrentApplication as ApplicationBase;
            if (app != null)
            {
                app.SetPowerValidationSpec();
            }
        }

        /// <summary>
        /// The IMD view narrows the frequency validators to its own sweep; when it goes off (or
        /// is reconfigured) they return to the channel's allowed range.
        /// </summary>
        public void ResetIMDValidatorSpec()
        {
            // Resets the validators and clamps start, stop and CW to the channel's allowed range
            // through the two-argument AdjustMinMaxFreqs.
            IChannel channel = this.ISysCtrl.ChannelCollection[this.ChannelNumber];
            AdjustMinMaxFreqs(channel.MinFreqAllow, channel.MaxFreqAllow);
        }
    }
}
