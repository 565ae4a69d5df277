/*
 * Provides two lock-and-flag signalling primitives, troubleshooting controls for an IF digitizer's
 * band multiplexer and ADC, a front object that builds those controls and switches the active
 * channel's measurement type, and a holder for SPA sweep frequency lists. The mux and ADC controls
 * store hardware settings as packed integers. Their boolean properties read and write single bits
 * through the integer property's setter, so every bit change raises that property's change event.
 * In the ADC control, every setter also flags a DSP measurement-configuration update on
 * SystemControl and calls SettingChanges. IFDigitizerTroubleshooting.SetToDefault restores all
 * controls by going through these same setters.
 */
using System; 
using System.Collections.Generic; 
using System.Threading;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.HardwareAbstraction;

using AC_Ham;

using PAL;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl
{
    // own point semaphore without exposing a handle on most platforms
    public sealed class AutoResetEventWithMonitor
    {
        /// <summary>
        /// Set means a waiter may pass; accessLock guards both flags and is also the monitor that
        /// waiters block on.
        /// </summary>
        private bool wasSet;
        private bool wasDisposed;

	private readonly object accessLock = new object();

        public AutoResetEventWithMonitor()
        {
        }

        public AutoResetEventWithMonitor(bool initialState)
        {
            this.wasSet = initialState;
        }


        /// <summary>
        /// Sets wasSet together with wasDisposed and wakes every waiter, so blocked threads return
        /// and later WaitOne calls pass at once because the flag is no longer cleared.
        /// </summary>
        public void Dispose()
        {
            lock (this.accessLock)
            {
                this.wasDisposed = true;
                this.wasSet = true;

                Monitor.PulseAll(this.accessLock);
            }
        }

        public bool WasDisposed
        {
            get { return this.wasDisposed;}
        }

        public void Reset()
        {
            lock (this.accessLock)
            {
                // After disposal the flag must stay set so that no thread can block on a disposed
                // event.
                if (this.wasDisposed)  // no op to support "concurrent" Set and kill/dispose
                    return;

                this.wasSet = false;
            }
        }


        /// <summary>
        /// Pulse wakes at most one waiter. If nobody is waiting, the flag stays set and the next
        /// WaitOne returns without blocking.
        /// </summary>
        public void Set()
        {
            lock (this.accessLock)
            {
                this.wasSet = true;

                Monitor.Pulse(this.accessLock);
            }
        }

        public void WaitOne()
        {
            lock (this.accessLock)
            {
                // Loops rather than testing once, because another waiter woken in the same round
                // may already have consumed the flag.
                while (!this.wasSet)
                    Monitor.Wait(this.accessLock);

                // Consuming the flag makes this an auto-reset event: one Set lets exactly one
                // waiter through, unless the event is disposed.
                if (!this.wasDisposed)  // no op to support "concurrent" Set and kill/dispose
                    this.wasSet = false;  // clear
            }
        }

        /// <summary>
        /// Returns false when a wait times out with the flag still clear. The timeout applies to
        /// each Monitor.Wait call, so a thread that is woken but finds the flag taken waits again
        /// for the full period.
        /// </summary>
        public bool WaitOne(int millisecondsTimeout)
        {
            lock (this.accessLock)
            {
                while (!this.wasSet)
                {
                    if(!Monitor.Wait(this.accessLock, millisecondsTimeout))
                        return false;
                }

                if (!this.wasDisposed)  // no op to support "concurrent" Set and kill/dispose
                    this.wasSet = false;  // clear
            }

            return true;
        }

        /// <summary>
        /// Behaves like the millisecond overload but takes a TimeSpan timeout.
        /// </summary>
        public bool WaitOne(TimeSpan timeout)
        {
            lock (this.accessLock)
            {
                while (!this.wasSet)
                {
                    if (!Monitor.Wait(this.accessLock, timeout))
                        return false;
                }

                if (!this.wasDisposed)  // no op to support "concurrent" Set and kill/dispose
                    this.wasSet = false;  // clear
            }

            return true;
        }
    } // class AutoResetEventWithMonitor

    // own point semaphore without exposing a handle on most platforms
    public sealed class ManualResetEventWithMonitor
    {
        /// <summary>
        /// Same state layout as AutoResetEventWithMonitor; here a set flag stays set until Reset is
        /// called.
        /// </summary>
        private bool wasSet;
        private bool wasDisposed;

	private readonly object accessLock = new object();

        public ManualResetEventWithMonitor()
        {
        }

        public ManualResetEventWithMonitor(bool initialState)
        {
            this.wasSet = initialState;
        }


        public void Dispose()
        {
            lock (this.accessLock)
            {
                this.wasDisposed = true;
                this.wasSet = true;

                Monitor.PulseAll(this.accessLock);
            }
        }

        public bool WasDisposed
        {
            get { return this.wasDisposed;}
        }

        public void Reset()
        {
            lock (this.accessLock)
            {
                if (this.wasDisposed)  // no op to support "concurrent" Set and kill/dispose
                    return;

                this.wasSet = false;
            }
        }


        /// <summary>
        /// PulseAll releases every waiter, because none of them clears the flag.
        /// </summary>
        public void Set()
        {
            lock (this.accessLock)
            {
                this.wasSet = true;

                Monitor.PulseAll(this.accessLock);
            }
        }

        /// <summary>
        /// Does not clear the flag, so once Set is called every current and later caller passes
        /// until Reset.
        /// </summary>
        public void WaitOne()
        {
            lock (this.accessLock)
            {
                while (!this.wasSet)
                    Monitor.Wait(this.accessLock);
            }
        }

        /// <summary>
        /// Returns false only when a single wait ends by timeout while the flag is still clear; a
        /// true result leaves the flag untouched.
        /// </summary>
        public bool WaitOne(int millisecondsTimeout)
        {
            lock (this.accessLock)
            {
                while (!this.wasSet)
                {
                    if (!Monitor.Wait(this.accessLock, millisecondsTimeout))
                        return false;
                }
            }
            return true;
        }

        public bool WaitOne(TimeSpan timeout)
        {
            lock (this.accessLock)
            {
                while (!this.wasSet)
                {
                    if (!Monitor.Wait(this.accessLock, timeout))
                        return false;
                }
            }
            return true;
        }
    } // class ManualResetEventWithMonitor



    internal class TSMuxControl : ITSMuxControl
    {
        #region Local Variables
        /// <summary>
        /// Packed band-switch bits: 0 low-band input, 1 high-band input, 2 external input, 5
        /// low-band output, 6 high-band output, 7 external output.
        /// </summary>
        private int bandControlValue;

        #endregion

        #region Events
        public event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        public event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;

        #endregion

        public TSMuxControl()
        {
        }

        /// <summary>
        /// Clearing the value to 0 turns off every band input and output bit.
        /// </summary>
        private void SetToDefault()
        {
            BandControlValue = 0;
        }

        #region Properties

        public int BandControlValue
        {
            get { return bandControlValue; }
            // Raises ControlValChangeEvent on every assignment, even when the value does not
            // change, so each bit write produces one event.
            internal set
            {
                try
                {
                    bandControlValue = value;
                    if (ControlValChangeEvent != null)
                    {
                        ControlValChangeEvent(this, new OneParamEventArg<int>(bandControlValue));
                    }
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        private bool autoControlEnabled = true;
        public bool AutoControlEnabled
        {
            get { return autoControlEnabled; }
            // Always raises AutoEnabledChangeEvent, even when the value is unchanged. Enabling it
            // also zeroes BandControlValue, which raises ControlValChangeEvent a second time.
            set
            {
                try
                {
                    autoControlEnabled = value;
                    if (AutoEnabledChangeEvent != null)
                    {
                        AutoEnabledChangeEvent(this, new OneParamEventArg<bool>(autoControlEnabled));
                    }

                    if (autoControlEnabled == true)
                    {
                        SetToDefault();
                    }
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        public bool HighBandInputEnabled
        {
            get { return readControlBit(1); }
            set { writeControlBit(value, 1); }
        }

        public bool HighBandOutputEnabled
        {
            get { return readControlBit(6); }
            set { writeControlBit(value, 6); }
        }

        public bool LowBandInputEnabled
        {
            get { return readControlBit(0); }
            set { writeControlBit(value, 0); }
        }

        public bool LowBandOutputEnabled
        {
            get { return readControlBit(5); }
            set { writeControlBit(value, 5); }
        }

        public bool ExternalInputEnabled
        {
            get { return readControlBit(2); }
            set { writeControlBit(value, 2); }
        }

        public bool ExternalOutputEnabled
        {
            get { return readControlBit(7); }
            set { writeControlBit(value, 7); }
        }

        #region Helper Function

        /// <summary>
        /// Goes through the BandControlValue property, not the field, so listeners are told about
        /// each bit change. Example: starting at 0, enabling high-band input (bit 1) gives 2, and
        /// then enabling external output (bit 7) gives 130.
        /// </summary>
        private void writeControlBit(bool state, int bit)
        {
            if (state)
            {
                BandControlValue |= (1 << bit);
            }
            else
            {
                BandControlValue &= ~(1 << bit);
            }
        }

        /// <summary>
        /// Tests one bit against the value read through the property.
        /// </summary>
        private bool readControlBit(int bit)
        {
            return ((BandControlValue & (1 << bit)) > 0 ? true : false);
        }
        #endregion

        #endregion
    }


    internal class TSADCControl : ITSADCControl
    {
        #region Local Variables

        /// <summary>
        /// Auto control starts on. The field defaults below match SetToDefault except clockDistOut,
        /// which starts at 0 as that method also sets it.
        /// </summary>
        private bool autoControlEnabled = true;

        private double ifFreq = 100e6;

        private double adcFreq = 400e6;

        /// <summary>
        /// Bits 0 and 1 are driven by DDSFilterBit1Enabled and DDSFilterBit2Enabled.
        /// </summary>
        private int ddsFilterValue = 1;

        /// <summary>
        /// Clock outputs use inverted bits: a set bit means that output is disabled, so 0 means all
        /// four are enabled.
        /// </summary>
        private int clockDistOut;

        #endregion

        #region Events

        public event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;

        public event EventHandler<OneParamEventArg<double>> IFFreqChangeEvent;

        public event EventHandler<OneParamEventArg<double>> ADCFreqChangeEvent;

        public event EventHandler<OneParamEventArg<int>> DDSValueChangeEvent;

        public event EventHandler<OneParamEventArg<int>> ClockDistChangeEvent;
        #endregion

        public TSADCControl()
        {
        }

        /// <summary>
        /// Each assignment goes through its property setter, so every changed value raises its
        /// event and may request its own configuration update.
        /// </summary>
        private void SetToDefault()
        {
            this.IFFreq = 100e6;
            this.ADCFreq = 400e6;
            this.DDSFilterValue = 1;
            this.ClockDistOut = 0;
        }

        #region Properties

        public bool AutoControlEnabled
        {
            get { return autoControlEnabled; }
            set
            {
                try
                {
                    // Acts only on a real change. Switching on restores the defaults before the
                    // final update request, so re-enabling while already on keeps any manual
                    // values.
                    if (autoControlEnabled != value)
                    {
                        autoControlEnabled = value;
                        if (AutoEnabledChangeEvent != null)
                        {
                            AutoEnabledChangeEvent(this, new OneParamEventArg<bool>(autoControlEnabled));
                        }

                        if (autoControlEnabled == true)
                        {
                            SetToDefault();
                        }

                        SendSystemMeasConfig();
                    }
                    
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// IF Freq in Hz
        /// </summary>
        public double IFFreq
        {
            get { return ifFreq; }
            set
            {
                try
                {
                    // Unlike ADCFreq, this setter does nothing when the value is unchanged, so
                    // assigning the same frequency raises no event and requests no update.
                    if (ifFreq != value)
                    {
                        ifFreq = value;
                        if (IFFreqChangeEvent != null)
                        {
                            IFFreqChangeEvent(this, new OneParamEventArg<double>(ifFreq));
                        }
                        SendSystemMeasConfig();
                    }
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// ADC Freq in Hz
        /// </summary>
        public double ADCFreq
        {
            get { return adcFreq; }
            set
            {
                try
                {
                    // No equality check here, so assigning the current value still raises the
                    // event and requests an update.
                    adcFreq = value;
                    if (ADCFreqChangeEvent != null)
                    {
                        ADCFreqChangeEvent(this, new OneParamEventArg<double>(adcFreq));
                    }
                    SendSystemMeasConfig();
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Number between 0-3
        /// </summary>
        public int DDSFilterValue
        {
            get { return ddsFilterValue; }
            // Only code in this assembly, including the bit helpers below, can set it.
            internal set
            {
                try
                {
                    ddsFilterValue = value;
                    if (DDSValueChangeEvent != null)
                    {
                        DDSValueChangeEvent(this, new OneParamEventArg<int>(ddsFilterValue));
                    }

                    SendSystemMeasConfig();
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        public int ClockDistOut
        {
            get { return clockDistOut; }
            // Each bit helper writes through this setter, so toggling one clock output raises one
            // event and one configuration update.
            internal set
            {
                try
                {
                    clockDistOut = value;
                    if (ClockDistChangeEvent != null)
                    {
                        ClockDistChangeEvent(this, new OneParamEventArg<int>(clockDistOut));
                    }

                    SendSystemMeasConfig();
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        public bool DDSFilterBit1Enabled
        {
            get { return readDDSControlBit(0); }
            set { writeDDSControlBit(value, 0); }
        }

        public bool DDSFilterBit2Enabled
        {
            get { return readDDSControlBit(1); }
            set { writeDDSControlBit(value, 1); }
        }

        public bool ClockA1Enabled
        {
            get { return readClockControlBit(7); }
            set { writeClockControlBit(value, 7); }
        }

        public bool ClockA2Enabled
        {
            get { return readClockControlBit(15); }
            set { writeClockControlBit(value, 15); }
        }

        public bool ClockB1Enabled
        {
            get { return readClockControlBit(11); }
            set { writeClockControlBit(value, 11); }
        }

        public bool ClockB2Enabled
        {
            get { return readClockControlBit(19); }
            set { writeClockControlBit(value, 19); }
        }

        #region Helper Functions
        /// <summary>
        /// Marks the DSP system measurement configuration as changed and then calls SettingChanges.
        /// Every setter in this class that changes state ends here.
        /// </summary>
        private void SendSystemMeasConfig()
        {
            SystemControl.Instance.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
            SystemControl.Instance.ActionClass.SettingChanges();
        }

        /// <summary>
        /// Example: starting from 0, enabling bit 1 and then bit 2 gives 1 and then 3; turning bit
        /// 1 off again gives 2.
        /// </summary>
        private void writeDDSControlBit(bool state, int bit)
        {
            if (state)
            {
                DDSFilterValue |= (1 << bit);
            }
            else
            {
                DDSFilterValue &= ~(1 << bit);
            }
        }

        private bool readDDSControlBit(int bit)
        {
            return ((DDSFilterValue & (1 << bit)) > 0 ? true : false);
        }

        /// <summary>
        /// The logic is inverted: enabling an output clears its bit. Example: disabling ClockA1
        /// (bit 7) on 0 gives 128, and disabling ClockB1 (bit 11) as well gives 2176.
        /// </summary>
        private void writeClockControlBit(bool state, int bit)
        {
            if (state)
            {
                ClockDistOut &= ~(1 << bit);
            }
            else
            {
                ClockDistOut |= (1 << bit);
            }
        }

        /// <summary>
        /// Reports the output as enabled when its bit is clear, matching the inverted write above.
        /// </summary>
        private bool readClockControlBit(int bit)
        {
            return ((ClockDistOut & (1 << bit)) == 0 ? true : false);
        }
        #endregion

        #endregion
    }

    
    internal class IFDigitizerTroubleshooting : IIFDigitizerTroubleshooting
    {
        #region Events
        public event EventHandler<OneParamEventArg<bool>> TRModeChangeEvent;
        #endregion

        /// <summary>
        /// Each control gets its own instance here. The properties below can replace them from
        /// within this assembly.
        /// </summary>
        public IFDigitizerTroubleshooting()
            : base()
        {
            aafControl = new TSAAFControl();
            muxControl = new TSMuxControl();
            ifCalControl = new TSIFCalControl();
            modulationControl = new TSModulationControl(true, true);
            gainRangingControl = new TSGainRangingControl();
            adcControl = new TSADCControl();
            regControl = new TSRegisterControl();

            DefaultTSVariables();
        }

        #region Properties

        private ITSAAFControl aafControl;
        public ITSAAFControl AAFControl
        {
            get { return aafControl; }
            internal set { aafControl = value; }
        }

        private ITSMuxControl muxControl;
        public ITSMuxControl MuxControl
        {
            get { return muxControl; }
            internal set { muxControl = value; }
        }

        private ITSIFCalControl ifCalControl;
        public ITSIFCalControl IFCalControl
        {
            get { return ifCalControl; }
            internal set { ifCalControl = value; }
        }

        private ITSModulationControl modulationControl;
        public ITSModulationControl ModulationControl
        {
            get { return modulationControl; }
            internal set { modulationControl = value; }
        }

        private ITSGainRangingControl gainRangingControl;
        public ITSGainRangingControl GainRangingControl
        {
            get { return gainRangingControl; }
            internal set { gainRangingControl = value; }
        }

        private ITSADCControl adcControl;
        public ITSADCControl ADCControl
        {
            get { return adcControl; }
            internal set { adcControl = value; }
        }

        private ITSRegisterControl regControl;
        public ITSRegisterControl RegControl
        {
            get { return regControl; }
            internal set { regControl = value; }
        }


        public bool TRModeEnabled
        {
            get 
            {
                // Both raw-mode measurements report false; TRRatioAnt1 and every measurement type
                // not listed report true.
                switch (SystemControl.Instance.ChannelCollection.ActiveChannel.ApplicationMeasurementType)
                {
                    case MTEnum.ApplicationMeasurementEnum.TRRatioAnt1:
                        return true;
                    case (MTEnum.ApplicationMeasurementEnum.SPARawAnt1):
                    case (MTEnum.ApplicationMeasurementEnum.SWRSPA):
                        return false;
                    default:
                        return true;
                }
            }
            set
            {
                try
                {
                    // True selects TRRatioAnt1 and false selects SPARawAnt1.
                    if (value == true)
                    {
                        HandleMeasurementSwitching(MTEnum.ApplicationMeasurementEnum.TRRatioAnt1);
                    }
                    else
                    {
                        HandleMeasurementSwitching(MTEnum.ApplicationMeasurementEnum.SPARawAnt1);
                    }

                    // The event carries the requested value even if HandleMeasurementSwitching
                    // returned early, whether because diagnostics are absent or the type was
                    // already set.
                    if (TRModeChangeEvent != null)
                    {
                        TRModeChangeEvent(this, new OneParamEventArg<bool>(value));
                    }
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Looks up the DSP channel again on each access, using the active channel number, so it
        /// follows changes of the active channel.
        /// </summary>
        private IDspChannel DspChannel
        {
            get 
            {
                IDspChannelCollection DspChannelCollection = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
                IDspChannel DspChannel = DspChannelCollection.GetChannel((int)SystemControl.Instance.ChannelCollection.ActiveChannelNumber);
                return DspChannel;
            }
        }

        #region Helper Functions
        private void DefaultTSVariables()
        {
        }

        private void HandleMeasurementSwitching(MTEnum.ApplicationMeasurementEnum applicationMeasurementNewValue)
        {
            // Without diagnostics there is no troubleshooting mode to re-enter, so the measurement
            // type is left unchanged.
            if (SystemControl.Instance.Diagnostics == null)
                return;

            // Skips the change and the mode re-entry when the channel already has the requested
            // type. The cast to Channel is needed to reach the setter for
            // ApplicationMeasurementType.
            if (applicationMeasurementNewValue != SystemControl.Instance.ChannelCollection.ActiveChannel.ApplicationMeasurementType)
            {
                ((Channel)SystemControl.Instance.ChannelCollection.ActiveChannel).ApplicationMeasurementType = applicationMeasurementNewValue;
                // Re-enters IF digitizer troubleshooting after the type change, so the mode starts
                // again under the new measurement type.
                SystemControl.Instance.Diagnostics.TroubleShooting.ReEnterTroubleshootingMode(MTEnum.TroubleShootingMode.IFDigitizerTroubleShooting);
            }
        }
        #endregion

        /// <summary>
        /// Relies on each control's own setter logic. The mux always resets its band bits, but the
        /// ADC control restores its defaults only if auto control was off.
        /// </summary>
        public void SetToDefault()
        {
            AAFControl.AutoControlEnabled = true;
            MuxControl.AutoControlEnabled = true;
            IFCalControl.IFCalOn = false;
            ModulationControl.A1ModOn = false;
            ModulationControl.A2ModOn = false;
            GainRangingControl.AutoControlEnabled = true;
            ADCControl.AutoControlEnabled = true;
            DefaultTSVariables();
        }

		/// <summary>
		/// Returns the status text held by Pal; reading it does not start a check.
		/// </summary>
		public string IFDigitizerCheckStatus
		{
			get
			{
				return SystemControl.Instance.Pal.IFDigitizerStatusCheckResult;
			}
		}

		/// <summary>
		/// Starts the check through SystemControl. The two result properties are read from Pal
		/// separately.
		/// </summary>
		public void PerformIFDigitizerCheckStatus()
		{
			SystemControl.Instance.PerformIFDigitizerStatusCheck();
		}


        public MTEnum.CalStatus LastIFDigitizerCheckStatusOverallResult
		{
			get
			{
                return SystemControl.Instance.Pal.LastIFDigitizerCheckStatusOverallResult;
			}
		}
        #endregion
    }


    /// <summary>
    /// This class maintains the Sweep/SubSweep Objects for SPA measurements
    /// </summary>
    internal class SPASweepInfo : ISPASweepInfo
    {
        /// <summary>
        /// Sub-sweeps are kept in their own list, while freqList holds the combined frequency
        /// points of all of them.
        /// </summary>
        private List<ISPASubSweepInfo> subSweepLists;
        private List<double> freqList;

        /// <summary>
        /// SPA Sweep Info class constructor
        /// </summary>
        public SPASweepInfo()
        {
            subSweepLists = new List<ISPASubSweepInfo>();
            freqList = new List<double>();
        }

        /// <summary>
        /// This list holds the list of SubSweep lists in the master Sweep
        /// </summary>
        public List<ISPASubSweepInfo> SubSweepLists
        {
            get { return subSweepLists; }
            set { subSweepLists = value; }
        }

        /// <summary>
        /// This list holds entire frequency point list
        /// (Combination of all subsweep frequencies)
        /// </summary>
        public List<double> FreqList
        {
            get { return freqList; }
            set { freqList = value; }
        }

        /// <summary>
        /// Total Points defined by the SWeep (i.e FreqList.Count - 1)
        /// </summary>
        public int TotalFreqPoints
        {
            // Returns one less than the point count. For example, 201 frequencies give 200, an
            // empty list gives -1, and a null list, as left by Clear, gives 0.
            get { if (FreqList != null) return (freqList.Count - 1); else return 0; }
        }

        /// <summary>
        /// Clears all of the list objects
        /// </summary>
        public void Clear()
        {
            // Unlike subSweepLists, the frequency list is set to null after being emptied, so a
            // new list must be assigned before points are added again.
            if (freqList != null)
            {
                freqList.Clear();
                freqList = null;
            }

            // The sub-sweep list is emptied but kept. It must not be null here, because this line
            // does not check for null.
            subSweepLists.Clear();
        }
    }


}
