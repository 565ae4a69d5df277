/*
 * Runs a receiver normalization calibration for a channel's IMD view and applies it, building on
 * the receiver-cal module this class derives from. PerformNormalizationCAL checks the system state
 * and picks the driving port from the tone sources. It saves the display setup, reshapes the sweep
 * (a discrete list of receiver frequencies for a swept-frequency IMD view) and starts the receiver
 * cal. The sweep-end handlers count sweeps until DoneDataCollection is set; PerformProcessing then
 * stores the coefficients, and the InNormalizationCALState setter restores the saved setup before
 * completion is signalled. Outside a cal, PerformProcessing applies the stored coefficients to the
 * IMD data and fills DUTGain.
 */
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RalleRa;
using System.Xml;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl.PostProcessing
{
    #region NormalizationCALModule

    /// <summary>
    /// Custom ISerializable: only the four entries written by GetObjectData (plus whatever the base
    /// writes) survive a round trip, so any new persistent field needs a matching AddValue and a
    /// case in the deserialization constructor.
    /// </summary>
    [Serializable]
    class IMDNormalizationCALModule : RcvrCalModule, System.Runtime.Serialization.ISerializable, INormalizationCALModule
    {
        #region private vars

        /// <summary>
        /// Subscribers to the applied flag; excluded from serialization, so a deserialized module
        /// starts with no listeners.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> normalizationCALAppliedChangeEvent;
        /// <summary>
        /// Subscribers to the exists flag; GetObjectData never writes it, so it is not restored on
        /// deserialization either.
        /// </summary>
        private EventHandler<ThreeParamEventArgs<bool>> normalizationCALExistChange;

        /// <summary>
        /// The requested applied state; it only counts while calExist is true, because the public
        /// getter ANDs the two.
        /// </summary>
        private bool normalizationCALApplied;
        /// <summary>
        /// True once a cal has started successfully; on abort it is recomputed from the per-port
        /// receiver cals by AnyCalExist.
        /// </summary>
        private bool calExist;

        /// <summary>
        /// Backing field of InNormalizationCALState; not serialized, so a restored module is never
        /// mid-cal.
        /// </summary>
        [NonSerialized]
        protected bool inNormalizationCALState;

        /// <summary>
        /// Tone sources recorded by SetDrivingPortbyIMDSrc after a successful port choice; they are
        /// kept through serialization, cloning and SetToDefault.
        /// </summary>
        private MTEnum.IMDSource lastIMDtone1src;

        /// <summary>
        /// Set by PerformNormalizationCAL when the IMD view object exists and cleared by
        /// RecoverDisplaySetup; while true, the cal uses the IMD-specific setup, driving port and
        /// processing paths.
        /// </summary>
        [NonSerialized]
        private bool isPerformingIMDNormalizationCAL;

        /// <summary>
        /// Per-point DUT gain for the IMD view: ResetDUTGain sets every point to 1.0, and
        /// handleIMDUserRcvrCal_SweptFrequency writes measured/coefficient ratios into it.
        /// </summary>
        private IIMDViewData dutGain;

        /// <summary>
        /// Defaults to External here and in SetToDefault, while tone 1 defaults to Internal1 in
        /// SetToDefault.
        /// </summary>
        private MTEnum.IMDSource lastIMDtone2src = MTEnum.IMDSource.External;

        /// <summary>
        /// Set from GetDisplayDrivingPort when the IMD view turns on and exposed through
        /// DrivingPortNum.
        /// </summary>
        private MTEnum.IMDViewNormalizationDrivingPort displayDrivingPort;

        /// <summary>
        /// Truncates toward zero, so a display frequency of 1000000.9 becomes 1000000; used to turn
        /// the display frequency list into Int64 values.
        /// </summary>
        static Converter<double, long> GenericConverter = f => (long)f;

        #endregion

        #region INormalizationCALModule events

        /// <summary>
        /// Custom add/remove keep the backing field usable for the null check and direct invoke in
        /// the NormalizationCALApplied setter.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> NormalizationCALAppliedChangeEvent
        {
            add
            {
                EventHandler<ThreeParamEventArgs<bool>> _from;
                EventHandler<ThreeParamEventArgs<bool>> _to;
                // Lock-free update: read the current delegate, build the combined one, and retry
                // if another thread swapped the field in between, so concurrent subscriptions are
                // not lost.
                do
                {
                    _from = normalizationCALAppliedChangeEvent;
                    _to = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(_from, value);
                } while (System.Threading.Interlocked.CompareExchange(ref normalizationCALAppliedChangeEvent, _to, _from) != _from);
            }
            remove
            {
                EventHandler<ThreeParamEventArgs<bool>> from;
                EventHandler<ThreeParamEventArgs<bool>> to;
                do
                {
                    // Same compare-and-swap retry as add; removing a handler that was never added
                    // leaves the delegate unchanged.
                    from = normalizationCALAppliedChangeEvent;
                    to = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(from, value);
                } while (System.Threading.Interlocked.CompareExchange(ref normalizationCALAppliedChangeEvent, to, from) != from);
            }
        }

        /// <summary>
        /// Raised from the CalExist setter with the new value, channel number and application name.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> NormalizationCALExistChangeEvent
        {
            add
            {
                EventHandler<ThreeParamEventArgs<bool>> _from;
                EventHandler<ThreeParamEventArgs<bool>> _to;
                do
                {
                    _from = normalizationCALExistChange;
                    _to = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Combine(_from, value);
                } while (System.Threading.Interlocked.CompareExchange(ref normalizationCALExistChange, _to, _from) != _from);
            }
            remove
            {
                EventHandler<ThreeParamEventArgs<bool>> from;
                EventHandler<ThreeParamEventArgs<bool>> to;
                do
                {
                    from = normalizationCALExistChange;
                    to = (EventHandler<ThreeParamEventArgs<bool>>)Delegate.Remove(from, value);
                } while (System.Threading.Interlocked.CompareExchange(ref normalizationCALExistChange, to, from) != from);
            }
        }

        /// <summary>
        /// Effective state is calExist &amp;&amp; normalizationCALApplied, so reading true needs
        /// both a cal and a request to apply it.
        /// </summary>
        public bool NormalizationCALApplied
        {
            get
            {
                return (calExist && normalizationCALApplied);
            }
            set
            {
                // Requesting true with no cal stores false: with calExist false the stored value
                // is false, and the reset branch below runs.
                if (value)
                {
                    normalizationCALApplied = calExist;
                }
                else
                {
                    normalizationCALApplied = false;
                }

                // Either apply for the reference channel on all ports from the selected driving
                // port, or return the DUT gain to unity.
                if (normalizationCALApplied)
                {
                    ApplyNormalizationCAL(MTEnum.MeasChannelEnum.Reference, MTEnum.PortNumberEnum.AllPorts, DrivingPortSelected);
                }
                else
                {
                    ResetDUTGain();
                }
                // The event carries the stored flag, not the requested value, and fires on every
                // set, even when nothing changed.
                if (normalizationCALAppliedChangeEvent != null)
                {
                    normalizationCALAppliedChangeEvent(this, new ThreeParamEventArgs<bool>(normalizationCALApplied, ChannelComponents.ChanNum, ChannelComponents.ApplicationConfiguration.AppName));
                }
            }
        }

        /// <summary>
        /// Setting this always raises the exists event, including when the value is unchanged;
        /// PerformNormalizationCAL and the abort path of PerformProcessing both set it.
        /// </summary>
        public bool CalExist
        {
            get
            {
                return calExist;
            }
            set
            {
                calExist = value;

                if (normalizationCALExistChange != null)
                {
                    normalizationCALExistChange(this, new ThreeParamEventArgs<bool>(calExist, ChannelComponents.ChanNum, ChannelComponents.ApplicationConfiguration.AppName));
                }
            }
        }

        public bool IsPerformingIMDNormalizationCAL
        {
            set
            {
                isPerformingIMDNormalizationCAL = value;
            }
            get
            {
                return isPerformingIMDNormalizationCAL;
            }
        }

        /// <summary>
        /// Unity gain at every point means no correction; dutGain must already exist, which both
        /// constructors ensure before calling this.
        /// </summary>
        public void ResetDUTGain()
        {
            int numPts = dutGain.NumPoints;

            for (int iIndex = 0; iIndex < numPts; iIndex = iIndex + 1)
            {
                dutGain[iIndex] = 1.0f;
            }
        }

        /// <summary>
        /// Only refreshed by UpdateSettingsForIMDView when the IMD view turns on; until then it
        /// holds the field's default value.
        /// </summary>
        public MTEnum.IMDViewNormalizationDrivingPort DrivingPortNum
        {
            get { return this.displayDrivingPort; }
        }

        /// <summary>
        /// Returns the driving port for the internal source, based on
        /// AC_MiddleTier.Impl.Utilities.IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc. Essentially, this function does the following:
        /// 
        /// If Tone 1 on Port 1 then Display Drving port is Port 1
        /// If Tone 2 on Port 1 then Display Drving port is Port 1
        /// 
        /// If Tone 1 on Port 2 then Display Drving port is Port 2
        /// If Tone 2 on Port 2 then Display Drving port is Port 2
        /// </summary>
        /// <returns>IMDViewNormalizationDrivingPort</returns>
        private MTEnum.IMDViewNormalizationDrivingPort GetDisplayDrivingPort()
        {
            // Port1 is the result whenever the IMD view object has not been created yet.
            MTEnum.IMDViewNormalizationDrivingPort displayDrivingPort =
                    MTEnum.IMDViewNormalizationDrivingPort.Port1;

            // Tone 1's internal source is the one that drives the display; tone 2 is not consulted
            // here.
            if (SystemControl.Instance.IMDViewObjectCreated)
            {
                MTEnum.IMDToneSource imdToneSrce = this.ChannelComponents.IMDViewSetup.Tone1Source;
                MTEnum.PortNumberEnum dp = MTEnum.PortNumberEnum.PORT1;

                // dp starts at PORT1 and is passed by ref, so it keeps PORT1 if the helper leaves
                // it unchanged.
                IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(imdToneSrce,
                                                     ref dp,
                                                     SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                     SystemControl.Instance.Configuration.IsExternalPortsTestSetOn,
                                                     this.ThisApp);
                // Special routing: the bypassed tone-1 source reported on port 3 without the
                // external test set is shown as Port1, matching
                // GetAppropriatePortPowerForSegSweep, which sends that case's power through port
                // 2.
                if (imdToneSrce == MTEnum.IMDToneSource.Tone1_NA4405_Bypassed &&
                                        !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn &&
                                        dp == MTEnum.PortNumberEnum.PORT3)
                {
                    displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port1;

                }
                else if (IsAuxModPort(imdToneSrce, dp))
                {
                    // An Aux-mod source has no numbered port, so the display gets its own AuxMod
                    // value.
                    displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.AuxMod;
                }
                else
                {
                    // Plain one-to-one mapping of ports 1 to 4; for example PORT3 gives Port3.
                    switch (dp)
                    {
                        case MTEnum.PortNumberEnum.PORT1:
                            displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port1;
                            break;
                        case MTEnum.PortNumberEnum.PORT2:
                            displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port2;
                            break;
                        case MTEnum.PortNumberEnum.PORT3:
                            displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port3;
                            break;
                        case MTEnum.PortNumberEnum.PORT4:
                            displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port4;
                            break;
                        // Undefined or any other port value falls back to Port1.
                        default:
                            displayDrivingPort = MTEnum.IMDViewNormalizationDrivingPort.Port1;
                            break;
                    }
                }
            }
            return displayDrivingPort;
        }

        /// <summary>
        /// Called when the IMD view turns on or off to point the cal at the IMD receiver and
        /// driving ports.
        /// </summary>
        internal override void UpdateSettingsForIMDView(bool isOn)
        {
            if (isOn)
            {
                this.receiverType = MTEnum.MeasChannelEnum.Test;
                // GetIMDDrivingPort also writes imdViewDrivingPort; drivingPort becomes Undefined
                // when tone 1 comes from the Aux-mod port.
                this.drivingPort = GetIMDDrivingPort(ref this.imdViewDrivingPort);
                this.receiverPort = this.ThisApp.IMDViewSetup.PortSelection;
                // Recomputed here so DrivingPortNum tracks the tone source each time the view
                // turns on.
                this.displayDrivingPort = GetDisplayDrivingPort();
            }
            else if (this.drivingPort == MTEnum.PortNumberEnum.Undefined && !this.IsPerformingIMDNormalizationCAL)
            {
                // Leaving the IMD view with an Undefined port (the Aux-mod case) would leave later
                // power-collection lookups keyed by drivingPort without a real port, so it falls
                // back to PORT1; during a running IMD cal the value is left alone.
                this.drivingPort = MTEnum.PortNumberEnum.PORT1;
            }
        }

        /// <summary>
        /// Returns the live object, so callers see later writes made by PerformProcessing.
        /// </summary>
        public IIMDViewData DUTGain
        {
            get { return this.dutGain; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Order matters: dutGain has to exist before ResetDUTGain sets its points to unity.
        /// </summary>
        public IMDNormalizationCALModule(IIActionClass action)
            : base(action)
        {
            this.dutGain = new IMDViewData();
            // Default driving port until a cal or the IMD view chooses one.
            drivingPort = MTEnum.PortNumberEnum.PORT1;
            // initialize IMDViewData        
            ResetDUTGain();
        }

        /// <summary>
        /// The deserialization constructor creates dutGain and resets it to unity, as the other
        /// constructor does.
        /// Unknown entry names are ignored, so older streams that lack a key keep the field
        /// defaults.
        /// </summary>
        protected IMDNormalizationCALModule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // dutGain is not serialized, so it is rebuilt and reset to unity here before the saved
            // flags are read.
            this.dutGain = new IMDViewData();
            ResetDUTGain();
            try
            {
                // Walking the entries instead of calling GetValue avoids exceptions for keys
                // missing from older streams.
                System.Runtime.Serialization.SerializationInfoEnumerator enu = info.GetEnumerator();

                while (enu.MoveNext())
                {
                    SerializationEntry serEntry = enu.Current;

                    // Key strings must match GetObjectData exactly, including the differing case
                    // of "LastIMDtone1Src" and "LastIMDtone2src".
                    switch (serEntry.Name)
                    {
                        case "NormalizationCALApplied":
                            normalizationCALApplied = (bool)serEntry.Value;
                            break;
                        case "LastIMDtone1Src":
                            this.lastIMDtone1src = (MTEnum.IMDSource)serEntry.Value;
                            break;
                        case "LastIMDtone2src":
                            this.lastIMDtone2src = (MTEnum.IMDSource)serEntry.Value;
                            break;
                        case "CalExist":
                            calExist = (bool)serEntry.Value;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                // A bad entry (for example a wrong type in a cast) stops the loop; fields read
                // before it keep their values, later ones keep defaults, and the error is only
                // logged.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Normalization CAL", exc);
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Writes the base module's data first, then the four fields this class persists.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Base data first keeps the base entries in the stream even if a later AddValue
                // fails.
                base.GetObjectData(info, context); // RcvrCalModule
                // Don't serialize the event.
                info.AddValue("NormalizationCALApplied", normalizationCALApplied);
                // Stored as the enum values; the deserialization constructor casts them back to
                // MTEnum.IMDSource.
                info.AddValue("LastIMDtone1Src", this.lastIMDtone1src);
                info.AddValue("LastIMDtone2src", this.lastIMDtone2src);
                info.AddValue("CalExist", calExist);
            }
            catch (Exception exc)
            {
                // Failures are logged, not rethrown, so a failed write can leave a partial entry
                // set behind.
                MtELWrapper.WriteErrorToEventLog("Error in serialization of Normalization CAL", exc);
            }
        }

        #endregion

        #region SetToDefault

        /// <summary>
        /// Base defaults first, then this class's fields.
        /// </summary>
        internal override void SetToDefault()
        {
            base.SetToDefault();//RcvrCalModule

            try
            {
                // Fields are assigned directly rather than through the properties, so no change
                // events fire and DUTGain is not reset here.
                this.calExist = false;
                this.normalizationCALApplied = false;
                this.drivingPort = MTEnum.PortNumberEnum.PORT1;
                this.lastIMDtone1src = MTEnum.IMDSource.Internal1;
                this.lastIMDtone2src = MTEnum.IMDSource.External;
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in settodefault of Normalization CAL", exc);
            }
        }

        #endregion

        #region InitializeFromClone

        /// <summary>
        /// Copies the state of another module into this one; a null clone does nothing.
        /// </summary>
        public void InitializeFromClone(INormalizationCALModule clone)
        {
            try
            {
                if (clone != null)
                {
                    // The clone must be an RcvrCalModule (and an IMDNormalizationCALModule below);
                    // any other INormalizationCALModule makes the cast throw, which is caught and
                    // logged after the fields already copied.
                    base.InitializeFromClone((RcvrCalModule)clone);
                    // The clone's public getter returns its calExist && applied, so the copied
                    // request already reflects whether the clone had a cal.
                    this.normalizationCALApplied = clone.NormalizationCALApplied;
                    // The tone sources are private to this class, so they are read through a cast
                    // to the concrete type.
                    this.lastIMDtone1src = ((IMDNormalizationCALModule)clone).lastIMDtone1src;
                    this.lastIMDtone2src = ((IMDNormalizationCALModule)clone).lastIMDtone2src;
                    this.calExist = clone.CalExist;
                }
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of IMDNormalizationCalModule", exc);
            }
        }
        #endregion

        // returns the driving port used for the user defined trace
        protected override MTEnum.PortNumberEnum GetUserDefineDrivingPort()
        {
            // Outside an IMD cal the stored drivingPort is used as is.
            MTEnum.PortNumberEnum portNum = this.drivingPort;
            if (isPerformingIMDNormalizationCAL)
            {
                // During an IMD cal the port comes from the IMD view port, so an Undefined
                // drivingPort (Aux-mod tone) still gives a real port.
                portNum = GetUserDefineDrivingPortForIMDView(this.imdViewDrivingPort);
            }
            return portNum;
        }

        #region When in NormalizationCAL
        /// <summary>
        /// Reshapes the channel for a one-shot receiver cal: the sweep, the user-defined data
        /// trace, TMS, CW and power settings. Callers save the display setup beforehand so
        /// RecoverDisplaySetup can undo all of it.
        /// </summary>
        protected void InitializeSetupBeforeCal(MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum drivingPort, MTEnum.MeasChannelEnum rcvrType)
        {
            // Noise cals and mixer thru cals skip the sweep, offset and measurement-type
            // reconfiguration but still get the trace and sweep-type setup below.
            if (!IsNoiseCal && !this.inMixerThru)
            {
                try
                {
                    //calculates the receiver locations based on the sweep type and pts size.
                    if (this.isPerformingIMDNormalizationCAL && ((IMDView)this.ChannelComponents.IMDViewSetup).SweepMode
                                        == MTEnum.IMDSweepModeEnum.SweepedFrequency)
                    {
                        // Builds the discrete receiver frequency list, which must happen before
                        // the sweep is committed below.
                        InitializeSetupBeforeIMDCAL();
                    }

                    // The IMD configuration's common-offset state is applied while calibrating;
                    // RecoverDisplaySetup restores savedCommonOffset afterwards.
                    if (this.isPerformingIMDNormalizationCAL)
                    {
                        SetCommonOffset(
                            ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.CommonOffsetEnabled);
                    }

                    // A mixer measurement is switched to vector-receiver mode for the cal;
                    // RecoverDisplaySetup switches it back when saveAppMeasurement was mixer
                    // measurements.
                    if (SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType
                           == MTEnum.ApplicationMeasurementEnum.MixerMeasurements)
                    {
                        ((Channel)SystemControl.Instance.ChannelCollection[ChanNum]).ApplicationMeasurementType
                           = MTEnum.ApplicationMeasurementEnum.VectorReceiver;
                    }

                    // Flags the DSP channel measurement configuration for resend, then commits the
                    // channel so the new sweep takes effect before acquisition.
                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);

                    SystemControl.Instance.ForceCommit(ChanNum);
                }
                catch (Exception exc)
                {
                    // Failures here are logged and the cal setup continues with the remaining
                    // steps.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeSetupBeforeCal.", exc);
                }
            }

            // sweepCount is compared by the sweep-end handlers against sweepCountNeeded times the
            // averaging factor.
            this.sweepCount = 0;
            this.sweepCountNeeded = 1; // one sweep only

            // Measures the raw receiver wave, for example a2 for port 2 reference or b3 for port 3
            // test, free-running from the driving port chosen by GetUserDefineDrivingPort.
            this.SetUserDefineTrace(MTEnum.TraceEnum.Data, GetUserDefineDrivingPort(), GetAppropriateNumerator(rcvrPort, rcvrType), MTEnum.ParamDefEnum.FreeRun);

            // TMS is switched off on both the channel and its stimulus object, and the change is
            // pushed with SettingChanges.
            if (this.ChannelComponents.TMSMode != MTEnum.TMSState.Off)
            {
                this.ChannelComponents.TMSMode = MTEnum.TMSState.Off;
                this.ChannelComponents.TrueModeStimulus.TMSMode = MTEnum.TMSState.Off;
                this.ActionClass.SettingChanges();
            }

            //set proper sweep type
            switch (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                // Linear and Log sweeps share the same handling.
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.Log:
                    // CW is turned off for the cal unless the application is the CW digitizer one.
                    if (this.ChannelComponents.CwMode.IsCwOn
                        && !this.ChannelComponents.IsCwDigitizerApp)
                    {
                        this.ChannelComponents.CwMode.IsCwOn = false;
                        SystemControl.Instance.ForceCommit(ChanNum);
                    }
                    break;
                // Single-frequency cal: turns off the existing TR cal, puts the driving port's
                // start power back to the saved single power, turns single power on and uses two
                // points.
                case MTEnum.SweepTypeEnum.SingleFrequency:
                    // The TR calibrator's status is switched off so the raw receiver data is not
                    // corrected during the cal.
                    if (this.ChannelComponents.TrCalibrator.CalStatus)
                    {
                        this.ChannelComponents.TrCalibrator.CalStatus = false;
                    }
                    // Need to adjust source power and set CW freq
                    if (((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower
                        != this.savedSinglePowerVal)
                    {
                        ((PowerSweepPortPower)this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower
                            = this.savedSinglePowerVal;
                    }

                    // Single power is enabled and committed only if it was off, avoiding an extra
                    // commit.
                    if (!this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn)
                    {
                        this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn = true;
                        SystemControl.Instance.ForceCommit(ChanNum);
                    }

                    // Two points on the power sweep for the single-frequency case.
                    this.ChannelComponents.LinearPowerSweep.NumPoints = 2;
                    break;
                // Power sweep: the same power setup as the single-frequency case, but one cal
                // sweep per saved display point, and CW frequency mode off.
                case MTEnum.SweepTypeEnum.PowerSweep:
                    // Each of these sweeps is processed by ProcessRcvrForMFGC in the sweep-end
                    // handlers; for example 11 display points need 11 sweeps.
                    this.sweepCountNeeded = this.savedDisplayNumPoints;
                    if (this.ChannelComponents.TrCalibrator.CalStatus)
                    {
                        this.ChannelComponents.TrCalibrator.CalStatus = false;
                    }
                    // Need to adjust source power and set CW freq
                    if (((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower
                        != this.savedSinglePowerVal)
                    {
                        ((PowerSweepPortPower)this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower
                            = this.savedSinglePowerVal;
                    }

                    if (!this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn)
                    {
                        this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn = true;
                        SystemControl.Instance.ForceCommit(ChanNum);
                    }

                    // CW is switched off and committed if it was on.
                    if (this.ChannelComponents.CwMode.IsCwOn)
                    {
                        this.ChannelComponents.CwMode.IsCwOn = false;
                        SystemControl.Instance.ForceCommit(ChanNum);
                    }

                    this.ChannelComponents.LinearPowerSweep.NumPoints = 2;
                    break;
            }
        }

        /// <summary>
        /// Replaces the segmented sweep with a discrete list of receiver frequencies derived from
        /// the source sweep, for a swept-frequency IMD cal. The original segments go to
        /// savedSegmentedFreqList for RecoverDisplaySetup.
        /// </summary>
        protected void InitializeSetupBeforeIMDCAL()
        {
            // The copy must be taken before Clear, because the list object itself is emptied.
            this.savedSegmentedFreqList = new List<IFrequencySweepSegment>(this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments);
            this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments.Clear();

            // The source point count drives the receiver-point budget computed next.
            this.IMDSourceSweepNumberPoints = this.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;

            // assumption is that receiver will sweep across same band has source
            // Number of Rcvr point needed for each Source sweep point. Using 15 tones /1  as example

            this.IMDNumberReceiverPointsNeededPerSourceSweepPoint = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ReceiverSweepLocations.Count;

            // Maximum number achievable given RAM limit.
            this.IMDMaximumNumberAchievableCalibrationRcvrPoints = 25000 / this.IMDSourceSweepNumberPoints;

            // first calcualte the source freqs.
            int numSrcPt = this.IMDSourceSweepNumberPoints;
            // Array sized from the original point count; the log branch may change numSrcPt, which
            // the fill loop bounds against this length.
            long[] srcFreq = new long[numSrcPt];
            // Start and stop are truncated to whole hertz.
            long start = (long)this.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq;
            long stop = (long)this.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq;
            // Linear step, for example 1 GHz to 2 GHz over 201 points gives 5 MHz per step.
            double incr = (stop - start) / (double)(numSrcPt - 1);

            // The IMD view's own sweep type chooses the spacing, not the channel's active sweep
            // type.
            MTEnum.SweepTypeEnum swpType = ((IMDView)this.ChannelComponents.IMDViewSetup).SweepType;

            // In the log case, FindLogStepSize may update both the point count and the step
            // through ref.
            if (swpType == MTEnum.SweepTypeEnum.Log)
            {
                // Need to calcualte log stepsize
                ActionHelper.FindLogStepSize(start, stop, numSrcPt, ref numSrcPt, ref incr);

                // set src freq
                List<double> logFreq = new List<double>(new double[numSrcPt]);
                // Both count arguments are the possibly updated numSrcPt; logFreq was created with
                // that many zeros for the helper to fill.
                ActionHelper.CalculateLogPositionalList(numSrcPt, numSrcPt, start, stop, incr, logFreq);
                // The two bounds keep the copy within both lists when the log count differs from
                // the array length.
                for (int i = 0; i < numSrcPt && i < srcFreq.Length; i++)
                    srcFreq[i] = (long)logFreq[i];

                // change sweep type to discrete because inital sweep type is log
                this.ChannelComponents.ApplicationConfiguration.ActiveSweepType = MTEnum.SweepTypeEnum.Discrete;

            }
            else
            {
                // Linear points rounded to the nearest hertz, for example point 3 of the 1 to 2
                // GHz sweep is 1015000000.
                for (int i = 0; i < numSrcPt; i++)
                {
                    srcFreq[i] = (long)Math.Round(start + (i * incr));
                }
                // Both branches end with a Discrete active sweep type so the frequency list below
                // can drive the channel.
                this.ChannelComponents.ApplicationConfiguration.ActiveSweepType = MTEnum.SweepTypeEnum.Discrete;
            }



            // Sorted set of receiver locations from the IMD view; the loop below stops at the
            // receiver-point budget computed earlier.
            SortedSet<ReceiverSweepLocation> sweepLocations = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ReceiverSweepLocations;
            // A SortedSet merges duplicate frequencies and keeps them ascending, which is the
            // order the frequency list needs.
            SortedSet<long> rcvrFreqSet = new SortedSet<long>();
            // The main-tone spacing, passed together with the source frequencies to the
            // order-frequency helper.
            long delta = ((IMDView)this.ChannelComponents.IMDViewSetup).SweptFrequency.MainToneDelta;
            // Filled by the helper with one value per source point.
            long[] freqOrder = new long[numSrcPt];

            int receiverSweepIdx = 0;
            // Runs at most one pass: the break at its end exits after the first location, so the
            // set holds the order frequencies computed once from srcFreq.
            foreach (ReceiverSweepLocation rl in sweepLocations)
            {
                // With the budget at zero (more than 25000 source points), no frequencies are
                // added.
                if (receiverSweepIdx >= this.IMDMaximumNumberAchievableCalibrationRcvrPoints)
                {
                    break;
                }

                // freqOrder depends only on srcFreq, delta and the fixed factor, not on the
                // current location.
                IMDHelperFunctions.GetIMDOrderFrequencyArrayFromFc(freqOrder, srcFreq, delta, -0.5f);

                rcvrFreqSet.UnionWith(freqOrder);
                ++receiverSweepIdx;
                break;
            }

            // This is hack to take advantage of the Segmented Sweep class
            this.freqList = new List<double>();

            // Copied in ascending order from the sorted set.
            foreach (long fr in rcvrFreqSet)
            {
                this.freqList.Add(fr);
            }
            // terminate the freqlist
            this.freqList.Add(-1);

            ((FrequencyBaseSegmentedSweep)this.ChannelComponents.LinearSegmentedSweep.FreqBased).SetDiscreteFreqList(this.freqList);

            // The discrete list must leave at least one segment, since segment 0 is written here:
            // it gets the IMD main-tone IFBW.
            this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].SegmentIFBW = (double)((IMDView)this.ChannelComponents.IMDViewSetup).MainToneIFBW;
            // Segment power is keyed by GetAppropriatePortPowerForSegSweep (port 2 in the bypassed
            // port-3 case) but its value comes from the linear sweep's setting at drivingPort.
            this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].SrcPower
                = this.ChannelComponents.LinearFrequencySweep.PortPowerCollection[this.drivingPort].SourcePower;
            // The above-54G power setting is carried over the same way.
            this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].SrcPowerAbove54G
                = this.ChannelComponents.LinearFrequencySweep.PortPowerCollection[this.drivingPort].SourcePowerAbove54G;
        }

        /// <summary>
        /// Sets drivingPort from the internal source of tone 1 and records both tone sources; it
        /// runs in PerformNormalizationCAL before any setup changes, so an invalid tone setup stops
        /// the cal early.
        /// </summary>
        public void SetDrivingPortbyIMDSrc()
        {
            try
            {
                MTEnum.IntExtSrcTypeEnum intExtValTone1 = IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(this.ChannelComponents.IMDViewSetup.Tone1IMDSource);
                // A tone 1 that is not internal is rejected with an argument exception that
                // reaches the caller.
                if (intExtValTone1 != MTEnum.IntExtSrcTypeEnum.Internal)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                        "Tone1 must be empowered by an Internal Source",
                        "Not Allowed.");
                }
                MTEnum.IntExtSrcTypeEnum intExtValTone2 = IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(this.ChannelComponents.IMDViewSetup.Tone2IMDSource);
                if (intExtValTone1 == MTEnum.IntExtSrcTypeEnum.Internal)
                {
                    MTEnum.IMDToneSource imdToneSrce = this.ChannelComponents.IMDViewSetup.Tone1Source;
                    // drivingPort is written in place through ref.
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(imdToneSrce,
                                                            ref this.drivingPort,
                                                            SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                            SystemControl.Instance.Configuration.IsExternalPortsTestSetOn,
                                                            this.ThisApp);
                    // An Aux-mod tone-1 source has no numbered driving port, so drivingPort
                    // becomes Undefined; GetUserDefineDrivingPort and UpdateSettingsForIMDView
                    // handle that value.
                    if (IsAuxModPort(imdToneSrce, this.drivingPort))
                    {
                        this.drivingPort = MTEnum.PortNumberEnum.Undefined; // Tone1 is always used by IMD app
                    }
                }
                else if (intExtValTone2 == MTEnum.IntExtSrcTypeEnum.Internal)
                {
                    // this is okay. Both IMD tones can not be internal
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(this.ChannelComponents.IMDViewSetup.Tone2Source,
                                                            ref this.drivingPort,
                                                            SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                            SystemControl.Instance.Configuration.IsExternalPortsTestSetOn,
                                                            this.ThisApp);
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                        "Tone1 must be empowered by an Internal Source",
                        "Not Allowed.");
                }

                // Recorded only after the port was chosen without error.
                lastIMDtone1src = this.ChannelComponents.IMDViewSetup.Tone1IMDSource;
                lastIMDtone2src = this.ChannelComponents.IMDViewSetup.Tone2IMDSource;
            }
            catch (VNAArgumentException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                // Non-argument failures are only logged, so the caller continues with whatever
                // drivingPort was set and the last tone sources unchanged.
                MtELWrapper.WriteErrorToEventLog(
                  "Exception in SetDrivingPortBasedOnIMDSrc method", exc);
            }
        }
        #endregion

        #region PerformCal

        /// <summary>
        /// Starts the cal; it returns once acquisition has been armed, and PerformProcessing
        /// finishes it later on the sweep events. Waiters use calCompleteEvent or
        /// CalCompleteAutoEvent.
        /// </summary>
        public void PerformNormalizationCAL(MTEnum.MeasChannelEnum rvrType,
            MTEnum.PortNumberEnum rcvrPort)
        {
            // success drives the finally block: only a run with no exception sets CalExist.
            bool success = true;
            // Captured before the checks so that a call rejected because a cal is already running
            // neither resets nor sets the running cal's completion event.
            bool calRunning = this.inNormalizationCALState;
            try
            {
                MtELWrapper.WriteErrorToEventLog("-------starting PerformCal in IMD Norm cal.");
                // The completion event is reset only when no cal is running, so current waiters
                // keep waiting for the running cal.
                if (!calRunning)
                {
                    this.calCompleteEvent.Reset();
                }

                // Only allowed while the system is in the Run state.
                if (SystemControl.Instance.SystemState != MTEnum.SystemStateEnum.Run)
                {
                    string msg = "Not Allowed in current state - " + SystemControl.Instance.SystemState.ToString();
                    throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                        msg, "Not Allowed.");
                }

                // A second cal while one is in progress is refused.
                if (this.inNormalizationCALState)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                        "Not Allowed in current state - please try again later.", "Not Allowed.");
                }

                // The normalization cal needs the channel's IMD view to be on.
                if (!SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.IMDViewIsOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                                                   "IMDView Normalization cal only allow when in IMDView.", "Not Allowed.");
                }

                MtELWrapper.WriteErrorToEventLog("-------allow to PerformCal in IMD Norm cal.");

                // Status messages are suppressed during the cal; RecoverDisplaySetup puts the
                // saved setting back.
                this.savedSuppressSystemMsg = SystemControl.Instance.SuppressStatusMessage;
                SystemControl.Instance.SuppressStatusMessage = true;

                // Need to do this before see if cal can be done !
                this.SetDrivingPortbyIMDSrc();

                // change to cal state, activing listening to acquisition
                this.SetChannelState(MTEnum.ChannelStateEnum.CALIBRATION);

                // Cleared first; RecoverDisplaySetup restores nothing unless SetupAlreadySave is
                // true.
                this.SetupAlreadySave = false;
                // The IMD flag is set before the driving port is read, so GetUserDefineDrivingPort
                // takes the IMD view port.
                if (SystemControl.Instance.IMDViewObjectCreated)
                {
                    this.isPerformingIMDNormalizationCAL = true;
                }

                // some time drivingPort is not consisten.
                MTEnum.PortNumberEnum pn = this.GetUserDefineDrivingPort();
                // Must precede InitializeSetupBeforeCal, which changes the settings being saved.
                this.SaveDisplaySetup();
                MtELWrapper.WriteErrorToEventLog("-------after SaveDisplaySetup() in IMD Norm cal.");

                // setting up the settings for normalization cal
                this.receiverType = rvrType;
                // receiverType and receiverPort select which receiver's coefficients are captured.
                this.receiverPort = rcvrPort;
                // The sweep, trace and power changes are made before the receiver cal starts.
                this.InitializeSetupBeforeCal(rcvrPort, pn, rvrType);
                MtELWrapper.WriteErrorToEventLog("-------after InitializeSetupBeforeCal in IMD Norm cal.");

                // The IMD cal and the ordinary cal go through different RcvrCal entry points; both
                // take drivingPort.
                if (this.IsPerformingIMDNormalizationCAL)
                {
                    // Test picks the test receiver; every other channel type goes to the reference
                    // receiver.
                    if (rvrType == MTEnum.MeasChannelEnum.Test)
                    {
                        ((RcvrCal)receiverCalPorts[rcvrPort].TestRcvrCal).PerformIMD(drivingPort);
                    }
                    else
                    {
                        ((RcvrCal)receiverCalPorts[rcvrPort].RefRcvrCal).PerformIMD(drivingPort);
                    }
                }
                else
                {
                    if (rvrType == MTEnum.MeasChannelEnum.Test)
                    {
                        ((RcvrCal)receiverCalPorts[rcvrPort].TestRcvrCal).Perform(drivingPort);
                    }
                    else
                    {
                        ((RcvrCal)receiverCalPorts[rcvrPort].RefRcvrCal).Perform(drivingPort);
                    }
                }

                // Arms acquisition: the setter releases or restarts the sweep and starts listening
                // for it.
                this.InNormalizationCALState = true;

            }
            catch (VNAArgumentException exc)
            {
                // Argument errors release waiters (when no cal was running) and are rethrown to
                // the caller.
                success = false;
                // Setting the event only when no cal was running avoids signalling completion of a
                // cal that is still in progress.
                if (!calRunning)
                {
                    this.SetCalCompleteEvent();
                }
                MtELWrapper.WriteErrorToEventLog("VNA exception thrown in performing IMD Norm cal.", exc);
                throw exc;
            }
            catch (Exception exc)
            {
                // Other errors release waiters the same way but are only logged, so the caller
                // sees no exception.
                success = false;
                if (!calRunning)
                {
                    this.SetCalCompleteEvent();
                }
                MtELWrapper.WriteErrorToEventLog("Exception caught in performing IMD Norm cal.", exc);
            }
            finally
            {
                MtELWrapper.WriteErrorToEventLog("-------returning from PerformCal in IMD Norm cal. Starting cal");
                // CalExist becomes true once the cal has started, before any data; the abort path
                // later recomputes it from the stored receiver cals.
                if (success)
                {
                    this.CalExist = true;
                }
            }
        }

        /// <summary>
        /// The port whose power settings feed the segmented sweep; normally drivingPort.
        /// </summary>
        internal override MTEnum.PortNumberEnum GetAppropriatePortPowerForSegSweep()
        {
            MTEnum.PortNumberEnum local = this.drivingPort;
            try
            {
                // Before the IMD view object exists, drivingPort is returned unchanged.
                if (SystemControl.Instance.IMDViewObjectCreated)
                {
                    MTEnum.IMDToneSource imdToneSrce = this.ChannelComponents.IMDViewSetup.Tone1Source;

                    // IF PORT1 on the NA4405 behind the Betty Box is the internal src, then
                    // the NA5022B or NWA that uses that src is given NA5022B|NWA->Port2->BettyBox->IF_PORT1->NA4405Internal_IF_Port1
                    // As a special case to handle this , we need to force the IFPower to set via the NWA|NA5022 Port2 setting
                    // This is because of the routing of the signals happening external to KO. ugh...
                    // ***Watch IMD Normalization CAL cal as things get updated in the future.
                    if ((imdToneSrce == MTEnum.IMDToneSource.Tone1_NA4405_Bypassed)
                        && !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn
                        && this.imdViewDrivingPort == MTEnum.PortNumberEnum.PORT3)
                    {
                        // Example: the bypassed tone-1 source on port 3 without the external test
                        // set gives PORT2, the port its signal is routed through.
                        local = MTEnum.PortNumberEnum.PORT2;
                    }
                }
            }
            catch (Exception erc)
            {
                // On error the unchanged drivingPort is returned.
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetAppropriatePortPowerForSegSweep.", erc);
            }
            return local;
        }



        public void ApplyNormalizationCAL(MTEnum.MeasChannelEnum rvrType,
           MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum srcPort)
        {

        }
        #endregion

        #region PerformProcessing

        /// <summary>
        /// Called on each processing pass. During a cal it collects the results once acquisition
        /// ends; outside a cal it applies the receiver cals to the IMD view data.
        /// </summary>
        public override void PerformProcessing()
        {
            // j is a running point index across segments when filling the effective powers.
            int j = 0;
            // isPowSwp marks the cases that need InterpolateRcvrCalDueToFreqChange after the cal.
            bool isPowSwp = false;

            // The mixer thru cal has its own completion path and skips the rest.
            if (this.inMixerThru)
            {
                PerformProcessingForMixerThru();
                return;
            }

            if (this.InNormalizationCALState)
            {
                int pnts = 0;
                float srcPow;

                // Non-short-circuit OR; both sides are plain flags, so collection finishes on
                // either completed data or an abort.
                if (this.DoneDataCollection | this.abortCal)
                {
                    MtELWrapper.WriteErrorToEventLog("-------in PerformProcessing DonedataCollection Section in IMD Norm cal.");

                    // In factory cal the factory module is told the cal is done and nothing else
                    // happens here.
                    if (SystemControl.Instance.SystemState == MTEnum.SystemStateEnum.FactoryCal)
                    {
                        ((FactoryRcvrCalModule)SystemControl.Instance.FactoryCal.RcvrCalModule).RcvrCalInformCalDone();
                        return;
                    }

                    if (this.IsPerformingIMDNormalizationCAL)
                    {
                        isPowSwp = false;
                        MTEnum.IMDSweepModeEnum swpType = ((IMDView)this.ChannelComponents.IMDViewSetup).SweepMode;

                        // For other IMD sweep modes pnts stays 0, so no coefficients are written
                        // in the loop below.
                        if (swpType == MTEnum.IMDSweepModeEnum.SweepedFrequency)
                        {
                            // Source and Receiver should be swept the same way.
                            // interating through frequency list - 1 because the last item is terminator
                            pnts = this.freqList.Count - 1;

                            // this is what the rcvrs are expecting
                            if (SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.IsInModBB)
                            {
                                // With modulation baseband on, the power without attenuation is
                                // used when drivingPort is defined; an Undefined drivingPort
                                // (Aux-mod tone) uses the effective power.
                                if (drivingPort != MTEnum.PortNumberEnum.Undefined)
                                {
                                    srcPow = this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].EffectivePowerWithoutAtten;
                                }
                                else
                                {
                                    srcPow = this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].EffectivePower;
                                }
                            }
                            else
                            {
                                // Outside modulation baseband, the effective power of segment 0 is
                                // used.
                                srcPow = this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].EffectivePower;
                            }
                            // Every segment gets segment 0's power; segIdx is the exclusive end
                            // index of the current segment.
                            int segIdx = 0;

                            // Fills CalEffPwrUsed contiguously, for example segments of 3 and 5
                            // points fill indices 0 to 7.
                            for (int segment = 0; segment < this.channelComponents.LinearSegmentedSweep.FreqBased.NumSegments; segment++)
                            {
                                segIdx = this.channelComponents.LinearSegmentedSweep.FreqBased[segment].NumPoints + j;

                                for (int jj = j; jj < segIdx; jj++)
                                {
                                    this.ActiveRcvrCal.CalEffPwrUsed[jj] = srcPow;
                                    ++j;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-IMD path: the point count saved before the cal, or the display point
                        // count for a power sweep.
                        pnts = this.savedNumPoints;
                        if (this.savedSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                            pnts = this.savedDisplayNumPoints;

                        srcPow = 0;
                        isPowSwp = false;
                        switch (this.savedSweepType)
                        {
                            case MTEnum.SweepTypeEnum.Linear:
                                // A linear sweep saved in CW mode is treated like a power sweep
                                // and interpolated afterwards.
                                if (this.savedCwMode)
                                {
                                    isPowSwp = true;
                                }
                                break;
                            case MTEnum.SweepTypeEnum.Discrete:
                                // Discrete sweep: reset j and give each segment its own effective
                                // power, unlike the IMD path, which uses segment 0 for all.
                                srcPow = this.ChannelComponents.LinearSegmentedSweep.FreqBased[0].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].EffectivePower;
                                j = 0;
                                for (int segment = 0; segment < this.channelComponents.LinearSegmentedSweep.FreqBased.NumSegments; segment++)
                                {
                                    int segIdx = this.channelComponents.LinearSegmentedSweep.FreqBased[segment].NumPoints + j;
                                    // Each segment's own effective power is read for its points.
                                    float segSrcPwr = this.channelComponents.LinearSegmentedSweep.FreqBased[segment].PowerCollections[this.GetAppropriatePortPowerForSegSweep()].EffectivePower;
                                    for (int jj = j; jj < segIdx; jj++)
                                    {
                                        this.ActiveRcvrCal.CalEffPwrUsed[jj] = segSrcPwr;
                                        ++j;
                                    }
                                }
                                break;
                            case MTEnum.SweepTypeEnum.SingleFrequency:
                                // Single frequency uses the driving port's effective single power.
                                srcPow = this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].EffSinglePowerValue;
                                // With modulation baseband on, frequencies above the source switch
                                // point use the above-54G start power instead.
                                if (SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.IsInModBB &&
                                    this.ChannelComponents.LinearPowerSweep.FrequencyUsed > SystemControl.Instance.CondorSrcSwitchedFreq)
                                {
                                    srcPow = this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].EffStartPowerAbove54G;
                                }

                                // Only one coefficient is written for a single-frequency cal.
                                pnts = 1;

                                for (int jj = 0; jj < pnts; ++jj)
                                {
                                    this.ActiveRcvrCal.CalEffPwrUsed[jj] = srcPow;
                                }
                                isPowSwp = true;
                                break;
                            // Power sweep coefficients come from ProcessRcvrForMFGC in the
                            // sweep-end handlers; here only the interpolation flag is set.
                            case MTEnum.SweepTypeEnum.PowerSweep:
                                isPowSwp = true;
                                break;
                        }
                    }

                    // A normal finish stores the coefficients; an abort restores the previous cal.
                    if (!abortCal)
                    {
                        MtELWrapper.WriteErrorToEventLog("-------before for loop starting PerformCal in IMD Norm cal.");
                        // Power sweeps skip this loop; their coefficients are already collected
                        // per sweep.
                        if (this.savedSweepType != MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            // Messages are unsuppressed for the loop so the signal-level warning
                            // can reach the user, then suppressed again; RecoverDisplaySetup later
                            // restores the saved setting.
                            SystemControl.Instance.SuppressStatusMessage = false;
                            // Noise cals skip this loop, so no coefficients or frequencies are
                            // written for them here.
                            if (!this.IsNoiseCal)  // don't want to perform this on noise cal
                            {
                                for (int jj = 0; jj < pnts; jj++)
                                {
                                    // srcPow is refreshed here from CalEffPwrUsed for each point.
                                    srcPow = this.ActiveRcvrCal.CalEffPwrUsed[jj];

                                    // The coefficient is the magnitude of the data trace at this
                                    // point, the raw receiver wave set up in
                                    // InitializeSetupBeforeCal.
                                    float calCoef = HelperFunctions.CalculateMag(this.TraceCollection[(int)MTEnum.TraceEnum.Data].Response.DataBuffer[jj]);
                                    if (SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.MixerMeasurements)
                                    {
                                        // Power in dB from a magnitude, for example a magnitude of
                                        // 0.6 gives 10*log10(0.36) = -4.4 dB, which is above -5
                                        // and triggers the warning.
                                        float val = 10 * NMathFunctions.Log10(calCoef * calCoef);
                                        if (val > -5)
                                        {
                                            SystemControl.Instance.InformClientOfDisplayMessage(" Signal level too high for receiver cal.", MTEnum.DisplayInfoType.StatusMessage);
                                        }
                                    }
                                    // Coefficient and receiver frequency are stored at the same
                                    // index, so the cal can be interpolated later.
                                    this.ActiveRcvrCal.CalCoeffList[jj] = calCoef;
                                    this.ActiveRcvrCal.CalFreqList[jj] = this.ChannelComponents.RcvrFrequencyList[jj];
                                }
                            }
                            SystemControl.Instance.SuppressStatusMessage = true;

                        }

                        // Clearing the state restores the hold state and the display setup before
                        // the cal is marked complete.
                        this.InNormalizationCALState = false;
                        ((RcvrCal)this.ActiveRcvrCal).SetCalCompletionStatus(true, DateTime.Now);

                        // Power sweep and CW cases are re-interpolated onto the current
                        // frequencies.
                        if (isPowSwp)
                        {
                            this.InterpolateRcvrCalDueToFreqChange();
                        }
                    }
                    else
                    {
                        // Abort: leave the cal state, clear the abort request, restore the
                        // previous coefficients if any were saved, and recompute CalExist from all
                        // ports.
                        this.InNormalizationCALState = false;
                        this.abortCal = false;

                        if (this.tempRcvrCalSaved != null)
                        {
                            ((RcvrCal)this.ActiveRcvrCal).CopyRcvrCal(this.tempRcvrCalSaved);
                        }
                        this.CalExist = this.AnyCalExist();
                        if (isPowSwp)
                        {
                            this.InterpolateRcvrCalDueToFreqChange();
                        }
                    }

                    // Both outcomes finish here: the noise-figure cal type is reset, completion is
                    // signalled, and the noise-figure status is refreshed.
                    this.NFCalType = MTEnum.NoiseFigureCalType.Undefined;
                    this.SetCalCompleteEvent();
                    this.SetNoiseFigureCalStatus();
                    MtELWrapper.WriteErrorToEventLog("-------after setting calCompleteEvent in PerformProcessing in IMD Norm cal.");
                }
                else if (this.IsNoiseCal)
                {
                    // Noise cal while data is still arriving: each displayed trace in the current
                    // chunk is divided by the square of every applied test receiver coefficient.
                    foreach (Trace t in this.TraceCollection)
                    {
                        if (t.IsDisplay)
                        {
                            for (int index = this.StartProcessIndex; index <= this.StopProcessIndex; index++)
                            {
                                foreach (IRcvrCalPort r in this.RcvrCalCoeffPorts)
                                {
                                    // Only ports whose test cal exists and is applied take part;
                                    // with several such ports the data is divided once per port.
                                    if (r.TestRcvrCal.IsCalExist && r.TestRcvrCal.IsApply)
                                    {
                                        float rcvrCoef = r.TestRcvrCal.CurrentCoefficientsList[index];
                                        // Example: a coefficient of 0.5 divides by 0.25, scaling
                                        // the point by 4.
                                        t.InOutData[index] = t.InOutData[index] / (rcvrCoef * rcvrCoef);
                                    }
                                }
                            }
                        }
                    }

                    // Autoscale runs only for chunks that start below index 15.
                    if (this.StartProcessIndex < 15)
                    {
                        this.TraceCollection[(int)MTEnum.TraceEnum.Data].Autoscale();
                    }

                }
            }
            else if (SystemControl.Instance.SystemState == MTEnum.SystemStateEnum.Run | SystemControl.Instance.SystemState == MTEnum.SystemStateEnum.InHoldSweep)
            {
                // Checked before applying so that in hold an unapplied normalization shows unity
                // gain.
                this.SetValueIfInHold();

                // Receiver cals reach the IMD data only while the IMD view object exists and the
                // view is on.
                if (SystemControl.Instance.IMDViewObjectCreated && ((IMDView)this.ChannelComponents.IMDViewSetup).IsOn)
                {
                    foreach (IRcvrCalPort r in this.RcvrCalCoeffPorts)
                    {
                        // handleIMDUserRcvrCal relies on this check: it is only reached for a port
                        // with a reference or test cal applied.
                        if (r.RefRcvrCal.IsApply || r.TestRcvrCal.IsApply)
                        {
                            handleIMDUserRcvrCal(r);
                        }
                    }
                }
            }
        }
        #endregion PerformProcessing

        #region IMDView PerfomProcessing methods         
        // This function is called only if RefRcvrCal or TestRcvrCal is true
        // In DisplaySetupEventsFrontPanel, CalChanged is either Calculated or Skip, on apply driving port is sent to the DSP
        // This code ignors the acquisition USER RCVR CAL modes of SkipCal and HoldAcquisition.
        private void handleIMDUserRcvrCal(IRcvrCalPort r)
        {
            // Only the swept-frequency IMD mode is handled; other modes return without changes.
            MTEnum.IMDSweepModeEnum swpType = ((IMDView)this.ChannelComponents.IMDViewSetup).SweepMode;
            if (swpType != MTEnum.IMDSweepModeEnum.SweepedFrequency)
            {
                return;
            }

            this.handleIMDUserRcvrCal_SweptFrequency(r);
        }

        /// <summary>
        /// For the swept-frequency IMD view, re-interpolates the receiver cals onto the receiver
        /// frequencies, then either fills DUTGain from the test receiver's coefficients or divides
        /// IMD power values by the reference receiver's coefficients.
        /// </summary>
        private void handleIMDUserRcvrCal_SweptFrequency(IRcvrCalPort r)
        {
            // The tone indexes currently swept; the lowest one is the target of the
            // reference-receiver branch.
            SortedSet<MTEnum.IMDTonesFreqIdx> sweptToneIndx = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.CurrentSweptToneIndexes;

            // IM3 is also captured when the DUTIMPowerValues[IMDTonesFreqIdx.CF_P_Delta] is captured
            if (!sweptToneIndx.Contains(MTEnum.IMDTonesFreqIdx.CF_P_Delta))
            {
                return;
            }


            // Fallback values; all of them are overwritten inside the try before use.
            float userCalCoeff = 1e-6f;
            Int64 startFreq = 0;
            Int64 stopFreq = 0;
            int numPoints = 1;
            
            try
            {
                // The display frequency list is converted to Int64 with truncation.
                List<Int64> srcFreq = (this.channelComponents.FrequencySweep as
                                                AC_MiddleTier.Impl.Sweep.FrequencySweep).GetFreqListDisplay().ConvertAll(GenericConverter);
                srcFreq.RemoveAt(srcFreq.Count - 1); // remove the -1 item from the list.


                // The IMD source point count is refreshed from the linear frequency sweep on every
                // pass.
                IMDSourceSweepNumberPoints = this.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
                stopFreq = (long)this.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq;
                startFreq = (long)this.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq;
                numPoints = IMDSourceSweepNumberPoints;

                double df = ((double)(stopFreq - startFreq)) / ((double)numPoints - 1);
                // SortedSet.Min gives the lowest swept tone index.
                MTEnum.IMDTonesFreqIdx useCalLoLo = sweptToneIndx.Min;
                long useCalDelta = ((IMDView)this.ChannelComponents.IMDViewSetup).SweptFrequency.MainToneDelta;

                // Takes the first numPoints entries of RcvrFreqList, so that list needs at least
                // as many points as the linear sweep.
                long[] rcvrFreq = new long[numPoints];
                for (int index = 0; index < numPoints; index++)
                {
                    rcvrFreq[index] = (long)this.RcvrFreqList[index];
                }

                // If the original frequency setup or IFBW changes. Do the interpolaton here.
                this.InterpolateIMDRcvrCalDueToFreqChange(rcvrFreq);

                // Data trace port selection picks the test receiver wave; ports 1 to 4 give b1 to
                // b4, and any other selection keeps b2.
                MTEnum.ParamDefEnum pd = MTEnum.ParamDefEnum.B2;
                switch (this.ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.Data].PortSelection)
                {
                    case MTEnum.PortNumberEnum.PORT1:
                        pd = MTEnum.ParamDefEnum.B1;
                        break;
                    case MTEnum.PortNumberEnum.PORT2:
                        pd = MTEnum.ParamDefEnum.B2;
                        break;
                    case MTEnum.PortNumberEnum.PORT3:
                        pd = MTEnum.ParamDefEnum.B3;
                        break;
                    case MTEnum.PortNumberEnum.PORT4:
                        pd = MTEnum.ParamDefEnum.B4;
                        break;
                }

                // Maps the wave to its port, for example b3 to PORT3.
                MTEnum.PortNumberEnum rcvrPort = GetAppropriateRcvrPort(pd);

                // the formulation is DUT = b / a
                if (pd <= MTEnum.ParamDefEnum.B4 && pd >= MTEnum.ParamDefEnum.B1
                    && r.TestRcvrCal.IsApply && rcvrPort == r.TestRcvrCal.CalReceiverPort)
                {
                    // Covers only the current processing chunk, from StartProcessIndex to
                    // StopProcessIndex inclusive.
                    for (int j = this.StartProcessIndex; j <= this.StopProcessIndex; j++)
                    {
                        // Magnitude of the IM power captured at the CF_P_Delta tone for this
                        // point.
                        userCalCoeff = HelperFunctions.CalculateMag((float)SystemControl.Instance.IMDViewController.DUTIMPowerValues[MTEnum.IMDTonesFreqIdx.CF_P_Delta][j]);

                        // The applied flag is read through the IMD view's normalization module
                        // rather than from this instance.
                        if (((IMDView)this.ChannelComponents.IMDViewSetup).NormalizationCalModule.NormalizationCALApplied)
                        {
                            // Example: a magnitude of 0.8 and a test coefficient of 0.4 give a DUT
                            // gain of 2.0.
                            this.DUTGain[j] = userCalCoeff / r.TestRcvrCal.CurrentCoefficientsList[j];
                        }
                        else
                        {
                            // An unapplied normalization leaves unity gain at the point.
                            this.DUTGain[j] = 1.0f;
                        }
                    }
                }
                else if (pd <= MTEnum.ParamDefEnum.A4 && pd >= MTEnum.ParamDefEnum.A1 
                    && r.RefRcvrCal.IsApply && rcvrPort == r.RefRcvrCal.CalReceiverPort)
                {
                    for (int j = this.StartProcessIndex; j <= this.StopProcessIndex; j++)
                    {
                        // Reference branch: the power value at the lowest swept tone index is
                        // divided by the reference coefficient in place.
                        userCalCoeff = r.RefRcvrCal.CurrentCoefficientsList[j];
                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[useCalLoLo][j] = 
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[useCalLoLo][j] / userCalCoeff;
                    }
                }
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("-----Exception caught in handleIMDUserRcvrCal." + exc.Message, exc);
            }
        }
        #endregion

        #region InNormalizationCALState
        /// <summary>
        /// Setting true arms acquisition for the cal; setting false restores the hold state and the
        /// saved display setup. Both set DoneDataCollection false first.
        /// </summary>
        public bool InNormalizationCALState
        {
            get
            {
                return this.inNormalizationCALState;
            }

            internal set
            {
                // Cleared on entry and exit so a stale flag cannot end the next cal early.
                this.DoneDataCollection = false;
                if (value)
                {
                    // Any non-continuous hold is remembered as HoldContinuous; this setter never
                    // records HoldOnMarker.
                    this.HoldStateBeforeMeasurement = MTEnum.HoldFunctionEnum.Continuous;
                    if (SystemControl.Instance.HoldSetup[ChanNum].Function != MTEnum.HoldFunctionEnum.Continuous)
                    {
                        this.HoldStateBeforeMeasurement = MTEnum.HoldFunctionEnum.HoldContinuous;
                        // A held channel is released and the sweep restarted so the cal gets fresh
                        // data.
                        SystemControl.Instance.HoldSetup[ChanNum].ContinueChannel();
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
                    }
                    else
                    {
                        // An already continuous channel gets an unhold with the data buffer
                        // cleared instead.
                        this.ActionClass.UnHoldFunction = DspConst.UNHOLD_FUNCTION.None;
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep | ActionBitField.Flag.ClearDataBuffer);
                    }
                    // The flags above only take effect once committed here.
                    this.ActionClass.SettingChanges(); // we need to commit changes
                    // The sweep restart event flips ListenToStart to ListenForEnd, after which the
                    // sweep-end events count sweeps.
                    this.ListenToStart = true;

                    // Front panel input is blocked for the length of the cal.
                    SystemControl.Instance.DisableFrontPanel(true);
                    this.inNormalizationCALState = true;
                }
                else
                {
                    // The hold function is restored only when it differs from the state before the
                    // cal.
                    if (this.HoldStateBeforeMeasurement != SystemControl.Instance.HoldSetup[ChanNum].Function)
                    {
                        switch (this.HoldStateBeforeMeasurement)
                        {
                            case MTEnum.HoldFunctionEnum.HoldContinuous:
                                SystemControl.Instance.HoldSetup[ChanNum].HoldChannel();
                                break;
                            case MTEnum.HoldFunctionEnum.Continuous:
                                SystemControl.Instance.HoldSetup[ChanNum].ContinueChannel();
                                break;
                            case MTEnum.HoldFunctionEnum.HoldOnMarker:
                                SystemControl.Instance.HoldSetup[ChanNum].SingleSweepHoldChannel();
                                break;
                        }
                        // Commits this channel alone after the hold change.
                        SystemControl.Instance.ForceCommit(ChanNum);//only deal with hold one channel at a time
                    }
                    // Mixer thru cals restore only the single-frequency power settings and not the
                    // full display setup.
                    if (!inMixerThru)
                    {
                        RecoverDisplaySetup();
                    }
                    else
                    {
                        if (this.savedSweepType == MTEnum.SweepTypeEnum.SingleFrequency)
                        {
                            this.RecoverDisplaySetupForPowerSweepMixer();
                        }
                    }
                    this.inNormalizationCALState = false;
                    // The front panel stays disabled while GPIB is in remote.
                    if (!SystemControl.Instance.GpibInRemote)
                    {
                        SystemControl.Instance.DisableFrontPanel(false);
                    }
                }
            }
        }
        /// <summary>
        /// Undoes every change made by InitializeSetupBeforeCal and InitializeSetupBeforeIMDCAL
        /// from the values saved before the cal. Doing it twice is harmless: SetupAlreadySave is
        /// cleared at the end, so a second call only restores the message suppression.
        /// </summary>
        public void RecoverDisplaySetup()
        {
            try
            {
                if (this.SetupAlreadySave)
                {
                    // The IMD flag is cleared here, which also ends the IMD branches in
                    // GetUserDefineDrivingPort and PerformProcessing.
                    if (this.isPerformingIMDNormalizationCAL)
                    {
                        this.isPerformingIMDNormalizationCAL = false;
                        SetCommonOffset(this.savedCommonOffset);
                        // The segments saved in InitializeSetupBeforeIMDCAL replace the discrete
                        // cal list.
                        this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments.Clear();
                        foreach (IFrequencySweepSegment seg in this.savedSegmentedFreqList)
                        {
                            this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments.Add(seg);
                        }

                        ((IMDView)this.ChannelComponents.IMDViewSetup).IsOn = IMDSavedStatus;
                    }

                    // In MixerApp need to recover this set before start mixer meas.
                    if (this.saveAppMeasurement == MTEnum.ApplicationMeasurementEnum.MixerMeasurements)
                    {
                        ((Channel)SystemControl.Instance.ChannelCollection[ChanNum]).ApplicationMeasurementType = this.saveAppMeasurement;
                    }


                    // Sweep-type specific restores; other sweep types skip this switch.
                    switch (this.savedSweepType)
                    {
                        case MTEnum.SweepTypeEnum.Linear:
                        case MTEnum.SweepTypeEnum.Log:
                            // CW is set only when it differs, avoiding needless setting changes.
                            if (this.channelComponents.CwMode.IsCwOn != this.savedCwMode)
                            {
                                this.channelComponents.CwMode.IsCwOn = this.savedCwMode;
                            }
                            break;
                        // Coupling is restored first, then the driving port's start and stop
                        // powers, then the point count.
                        case MTEnum.SweepTypeEnum.SingleFrequency:
                        case MTEnum.SweepTypeEnum.PowerSweep:
                            //*Need to do this in the following order
                            if (this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled != this.savedIsCouple)
                            {
                                this.ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = this.savedIsCouple;
                            }
                            if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower != this.savedStartPower)
                            {
                                ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStartPower = this.savedStartPower;
                            }
                            if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStopPower != this.savedStopPower)
                            {
                                ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropStopPower = this.savedStopPower;
                            }

                            this.channelComponents.LinearPowerSweep.NumPoints = this.savedNumPoints;

                            // Receiver-port powers are restored only when the internal source
                            // powers are uncoupled.
                            if (!this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled)
                            {
                                if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropStartPower != this.savedStartPowerR)
                                {
                                    ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropStartPower = this.savedStartPowerR;
                                }
                                if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropStopPower != this.savedStopPowerR)
                                {
                                    ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropStopPower = this.savedStopPowerR;
                                }
                            }

                            // Need to generatelist again in order for sweep force commit to 
                            // write the correct power list. Using this.channelComponents will work when in normalization cal.
                            ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).GeneratePowerList();
                            ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).GeneratePowerList();

                            // Single power and single-power state are restored for the driving and
                            // receiver ports after the lists are generated.
                            if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropSinglePowerValue != this.savedSinglePowerVal)
                            {
                                ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort]).AppropSinglePowerValue = this.savedSinglePowerVal;
                            }
                            if (channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn != this.savedCwMode)
                            {
                                this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort].IsSinglePowerOn = this.savedCwMode;
                            }
                            if (((PowerSweepPortPower)channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropSinglePowerValue != this.savedSinglePowerValR)
                            {
                                ((PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort]).AppropSinglePowerValue = this.savedSinglePowerValR;
                            }
                            if (channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort].IsSinglePowerOn != this.savedCwModeR)
                            {
                                this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.receiverPort].IsSinglePowerOn = this.savedCwModeR;
                            }
                            // A power sweep also gets back its CW frequency mode and display point
                            // count.
                            if (this.savedSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                            {
                                if (this.channelComponents.CwMode.IsCwOn != this.savedCwModeF)
                                {
                                    this.channelComponents.CwMode.IsCwOn = this.savedCwModeF;
                                }
                                this.channelComponents.FrequencySweep.NumPoints = this.savedDisplayNumPoints;
                            }


                            // One commit after all power settings for these sweep types.
                            SystemControl.Instance.ForceCommit(ChanNum);
                            break;
                    }

                    //* then set trace points
                    if (this.ChannelComponents.TrCalibrator.CalStatus != this.savedCalStatus)
                    {
                        this.ChannelComponents.TrCalibrator.CalStatus = this.savedCalStatus;
                    }

                    #region display setup

                    // Restores the display state of all 16 traces, indexes 0 to 15;
                    // DisplaySetup.Traces needs at least 16 entries, otherwise the exception skips
                    // every later step, including clearing SetupAlreadySave.
                    ITraceCollection iTraceCollection = this.ThisApp.TraceCollection;
                    List<IITraceDisplaySetup> traceDisps = this.DisplaySetup.Traces;

                    for (int traceIdx = 0; traceIdx <= 15; traceIdx++)
                    {
                        ((Trace)iTraceCollection[traceIdx]).IsDisplay = traceDisps[traceIdx].IsDisplay;
                        // The response is set before the user-defined numerator, denominator and
                        // driving port are written.
                        iTraceCollection[traceIdx].SetResponse(traceDisps[traceIdx].Response.ParamName);
                        if (traceDisps[traceIdx].Response.ParamName == MTEnum.ResponseEnum.UserDefined)
                        {
                            ((IResponseSetting)iTraceCollection[traceIdx].Response).Numerator = traceDisps[traceIdx].Response.Numerator;
                            ((IResponseSetting)iTraceCollection[traceIdx].Response).Denominator = traceDisps[traceIdx].Response.Denominator;
                            ((IResponseSetting)iTraceCollection[traceIdx].Response).DrivingPort = traceDisps[traceIdx].Response.DrivingPort;
                        }
                        iTraceCollection[traceIdx].GraphType = traceDisps[traceIdx].GraphType;
                    }
                    // Trace count and active trace are restored after the per-trace settings.
                    this.ThisApp.TraceCollection.NumberOfDisplayTrace = this.DisplaySetup.NumberOfTrace;
                    iTraceCollection.ActiveTraceNum = this.DisplaySetup.ActiveTraceNum;

                    // Noise cals also restore the data trace's post-processing and scaling.
                    if (this.IsNoiseCal)
                    {
                        Trace t = (Trace)this.TraceCollection[(int)MTEnum.TraceEnum.Data];
                        t.NoiseFigurePostProcessing = this.saveNoiseFigurePostProcessing;
                        t.Scaling.Resolution = this.savedScalingResolution;
                        t.Scaling.ReferenceValue = this.savedReferenceValue;
                        t.Scaling.ReferenceLine = this.savedReferenceLine;
                    }

                    // recover Segmented Sweep Points or Force Commit LinearFrequencySweep exist here
                    if (this.IsInSegSweep())
                    {
                        RecoverSegmentedSweep(SegSweepType, segSetup);
                    }
                    else
                    {
                        // Either the segmented sweep is rebuilt or the channel is committed.
                        SystemControl.Instance.ForceCommit(ChanNum);
                    }

                    // TMS comes back on the stimulus object first, and the channel copies it from
                    // there.
                    this.ChannelComponents.TrueModeStimulus.TMSMode = savedTMSMode;
                    this.ChannelComponents.TMSMode = this.ChannelComponents.TrueModeStimulus.TMSMode;
                    #endregion
                }

                // Runs even when nothing was saved, so the suppression set in
                // PerformNormalizationCAL is always undone here.
                SystemControl.Instance.SuppressStatusMessage = this.savedSuppressSystemMsg;
                this.SetupAlreadySave = false;
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecoverDisplaySetup", exc);
            }
        }
        #endregion

        #region Event watching

        /// <summary>
        /// Property that returns sweepCount based on averaging control.
        /// </summary>
        private int SweepCountNeededWithAveraging
        {
            get
            {
                // Power sweeps ignore averaging.
                int scalar = 1;
                if (this.savedSweepType != MTEnum.SweepTypeEnum.PowerSweep)
                {
                    AC_MiddleTierPublic.IAveraging avg = this.ChannelComponents.AveragingControl;
                    // Only sweep-type averaging multiplies the count, for example a factor of 8
                    // needs 8 sweeps for a one-sweep cal.
                    if (avg.AveragingIsOn &&
                        (avg.Type == MTEnum.AveragingTypeEnum.Sweep))
                    {
                        scalar = avg.AveragingFactor;
                    }
                }
                return scalar;
            }
        }

        /// <summary>
        /// event that is posted when new data is available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e)
        {
            // Sweeps regenerated as a whole are not counted.
            if (!this.ActionClass.RegenerateWholeSweep)
            {
                // In a power sweep each sweep's data is processed with its 0-based index before
                // the count advances.
                if (this.savedSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    ProcessRcvrForMFGC(this.sweepCount);
                }

                // Data is done once the count reaches sweepCountNeeded times the averaging factor,
                // for example 1 x 8 = 8 sweeps; PerformProcessing then finishes the cal.
                this.sweepCount++;
                if (this.sweepCount >= (this.sweepCountNeeded * this.SweepCountNeededWithAveraging))
                {
                    this.ListenForEnd = false;
                    this.DoneDataCollection = true;
                }
            }
        }

        /// <summary>
        /// The sweep has restarted: stop waiting for the start and begin waiting for the end.
        /// </summary>
        void ProcessingParam_SweepRestartEvent(object sender, EventArgs e)
        {
            this.ListenToStart = false;
            this.ListenForEnd = true;
        }

        /// <summary>
        /// Same counting rule as the final-data handler.
        /// </summary>
        void ProcessingParam_ChEndSweepEvent(object sender, EventArgs e)
        {
            if (!this.ActionClass.RegenerateWholeSweep)
            {
                if (this.savedSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    ProcessRcvrForMFGC(this.sweepCount);
                }

                this.sweepCount++;
                if (this.sweepCount >= (this.sweepCountNeeded * this.SweepCountNeededWithAveraging))
                {
                    this.ListenForEnd = false;
                    this.DoneDataCollection = true;
                }
            }
        }

        #endregion

        #region Private method

        /// <summary>
        /// Function to check if any cal data exist
        /// </summary>
        /// <returns>true if any calibration exist</returns>
        private bool AnyCalExist()
        {
            // Stops at the first port with a reference or test cal; false when there are no ports.
            bool existCal = false;

            foreach (IRcvrCalPort r in this.RcvrCalCoeffPorts)
            {
                if (r.RefRcvrCal.IsCalExist || r.TestRcvrCal.IsCalExist)
                {
                    existCal = true;
                    break;
                }
            }
            return existCal;
        }

        /// <summary>
        /// Creates the XML file and writes the content; the writer is closed in every case.
        /// </summary>
        private bool GenerateFileToSave(string pathName)
        {
            bool success = true;
            XmlTextWriter w = null;
            try
            {
                w = XMLHelper.CreateXMLFile(pathName);
                WriteContentToFile(w);
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNASystemException exc)
            {
                // System exceptions reach the caller; other errors are logged and reported as
                // false.
                success = false;
                throw exc;
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal.", exc);
                success = false;
            }
            finally
            {
                // Closed in finally so the file is released after errors too.
                if (w != null)
                {
                    w.Close();
                }
            }
            return success;
        }

        /// <summary>
        /// Reads one receiver-port element, handing Test and Reference children to the matching
        /// RcvrCal, and stops at the first end element the loop sees.
        /// </summary>
        private bool ReadCalPortDetail(XmlTextReader r, MTEnum.PortNumberEnum portNum)
        {
            bool success = true;
            string value = "";
            bool done = false;
            try
            {
                while (!done)
                {
                    // Read is called before NodeType is checked, so the element that started this
                    // port is already consumed by the caller.
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            value = r.Name;
                            switch (value)
                            {
                                // A Test element loads the test receiver cal of this port.
                                case "Test":
                                    try
                                    {
                                        ((RcvrCal)this.RcvrCalCoeffPorts[portNum].TestRcvrCal).ReadRcvrCalCoeffDetail(r);
                                    }
                                    catch (VNAArgumentOutOfRangeException exc)
                                    {
                                        // An out-of-range value in one receiver cal marks the
                                        // result false and is written to the service log; reading
                                        // continues with the next node.
                                        success = false;
                                        MtELWrapper.WriteErrorToServiceLog(exc.Message + " for Test IMD Norm cal.");
                                    }
                                    break;
                                case "Reference":
                                    try
                                    {
                                        ((RcvrCal)this.RcvrCalCoeffPorts[portNum].RefRcvrCal).ReadRcvrCalCoeffDetail(r);
                                    }
                                    catch (VNAArgumentOutOfRangeException exc)
                                    {
                                        success = false;
                                        MtELWrapper.WriteErrorToServiceLog(exc.Message + " for Reference IMD Norm cal.");
                                    }
                                    break;
                            }
                            break;
                        // The first end element seen ends this port's section.
                        case XmlNodeType.EndElement:
                            done = true;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                success = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalPortDetail of RcvrCalModule.cs", exc);
            }
            return success;
        }

        /// <summary>
        /// Reads receiver-port elements until the first end element; the results of the per-port
        /// reads do not change the returned value.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r)
        {
            bool success = true;
            string value = "";
            bool done = false;
            try
            {
                while (!done)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            value = r.Name;

                            // The port is the first digit found, checked in the order 1, 2, 3, 4;
                            // for example "RcvrPort_3" gives PORT3, a name with no digit gives
                            // PORT1, and a name containing both 1 and 3 gives PORT1.
                            if (value.Contains("RcvrPort_"))
                            {
                                MTEnum.PortNumberEnum rcvrPort = MTEnum.PortNumberEnum.PORT1;

                                if (value.Contains("1"))
                                {
                                    rcvrPort = MTEnum.PortNumberEnum.PORT1;
                                }
                                else if (value.Contains("2"))
                                {
                                    rcvrPort = MTEnum.PortNumberEnum.PORT2;
                                }
                                else if (value.Contains("3"))
                                {
                                    rcvrPort = MTEnum.PortNumberEnum.PORT3;
                                }
                                else if (value.Contains("4"))
                                {
                                    rcvrPort = MTEnum.PortNumberEnum.PORT4;
                                }

                                ReadCalPortDetail(r, rcvrPort);
                            }
                            break;
                        // The enclosing element's end stops the loop.
                        case XmlNodeType.EndElement:
                            done = true;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                success = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of RcvrCal.cs", exc);
            }
            return success;
        }
        #endregion

        /// <summary>
        /// The port of a receiver parameter: a1/b1 are port 1's reference and test receivers, up
        /// to a4/b4 for port 4; any other parameter gives Undefined.
        /// </summary>
        private MTEnum.PortNumberEnum GetAppropriateRcvrPort(MTEnum.ParamDefEnum pd)
        {
            // For example b3 gives PORT3; R or ratio parameters give Undefined.
            switch (pd)
            {
                case MTEnum.ParamDefEnum.A1:
                case MTEnum.ParamDefEnum.B1:
                    return MTEnum.PortNumberEnum.PORT1;
                case MTEnum.ParamDefEnum.A2:
                case MTEnum.ParamDefEnum.B2:
                    return MTEnum.PortNumberEnum.PORT2;
                case MTEnum.ParamDefEnum.A3:
                case MTEnum.ParamDefEnum.B3:
                    return MTEnum.PortNumberEnum.PORT3;
                case MTEnum.ParamDefEnum.A4:
                case MTEnum.ParamDefEnum.B4:
                    return MTEnum.PortNumberEnum.PORT4;
                default:
                    return MTEnum.PortNumberEnum.Undefined;
            }
        }

        /// <summary>
        /// The receiver parameter measured for a port's receiver: the reference receiver is the
        /// port's a wave, the test receiver its b wave (the DUT = b / a formulation).
        /// </summary>
        private MTEnum.ParamDefEnum GetAppropriateNumerator(MTEnum.PortNumberEnum rcvrPort, MTEnum.MeasChannelEnum rcvrType)
        {
            // Three channel enum values count as reference; every other channel type, Test
            // included, gives the b wave.
            bool reference = rcvrType == MTEnum.MeasChannelEnum.Reference || rcvrType == MTEnum.MeasChannelEnum.Ref
                             || rcvrType == MTEnum.MeasChannelEnum.ReferenceChannel;
            // For example PORT3 with Test gives B3; PORT1 and unknown ports fall into the default
            // case and give the port 1 wave.
            switch (rcvrPort)
            {
                case MTEnum.PortNumberEnum.PORT2:
                    return reference ? MTEnum.ParamDefEnum.A2 : MTEnum.ParamDefEnum.B2;
                case MTEnum.PortNumberEnum.PORT3:
                    return reference ? MTEnum.ParamDefEnum.A3 : MTEnum.ParamDefEnum.B3;
                case MTEnum.PortNumberEnum.PORT4:
                    return reference ? MTEnum.ParamDefEnum.A4 : MTEnum.ParamDefEnum.B4;
                default:
                    return reference ? MTEnum.ParamDefEnum.A1 : MTEnum.ParamDefEnum.B1;
            }
        }

        /// <summary>
        /// The port of the internal source that drives tone 1, as SetDrivingPortbyIMDSrc finds
        /// it. imdViewPort gets that port; the driving port returned is Undefined when it is the
        /// Aux-mod port (tone 1 is always the IMD application's own).
        /// </summary>
        private MTEnum.PortNumberEnum GetIMDDrivingPort(ref MTEnum.PortNumberEnum imdViewPort)
        {
            MTEnum.IMDToneSource imdToneSrce = this.ChannelComponents.IMDViewSetup.Tone1Source;
            // Starts at PORT1, which remains if the helper leaves the ref value unchanged.
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.PORT1;
            IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(imdToneSrce,
                                                    ref port,
                                                    SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                    SystemControl.Instance.Configuration.IsExternalPortsTestSetOn,
                                                    this.ThisApp);
            imdViewPort = port;
            // imdViewPort is written before the Aux-mod check, so it keeps the real port even when
            // Undefined is returned.
            return IsAuxModPort(imdToneSrce, port) ? MTEnum.PortNumberEnum.Undefined : port;
        }

        /// <summary>
        /// The port that drives the user-defined trace in the IMD normalization cal. The bypassed
        /// tone-1 source on port 3 without the external test set is routed through port 2 (as the
        /// segment power uses it); an undefined port drives from port 1.
        /// </summary>
        private MTEnum.PortNumberEnum GetUserDefineDrivingPortForIMDView(MTEnum.PortNumberEnum imdViewPort)
        {
            // An Undefined view port drives from PORT1.
            if (imdViewPort == MTEnum.PortNumberEnum.Undefined)
                return MTEnum.PortNumberEnum.PORT1;
            // Same special routing as GetAppropriatePortPowerForSegSweep: bypassed tone-1 source
            // on port 3 without the external test set gives PORT2.
            if (SystemControl.Instance.IMDViewObjectCreated
                && this.ChannelComponents.IMDViewSetup.Tone1Source == MTEnum.IMDToneSource.Tone1_NA4405_Bypassed
                && !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn
                && imdViewPort == MTEnum.PortNumberEnum.PORT3)
                return MTEnum.PortNumberEnum.PORT2;
            return imdViewPort;
        }

        /// <summary>Signalled once for each completed normalization cal (released to one waiter).</summary>
        [NonSerialized]
        private System.Threading.AutoResetEvent calCompleteAutoResetEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Created on first use if the field is null; each Set releases one waiter and then resets
        /// itself.
        /// </summary>
        System.Threading.AutoResetEvent INormalizationCALModule.CalCompleteAutoEvent
        {
            get
            {
                if (calCompleteAutoResetEvent == null)
                    calCompleteAutoResetEvent = new System.Threading.AutoResetEvent(false);
                return calCompleteAutoResetEvent;
            }
        }

        /// <summary>
        /// Every completion signals both the base event and the auto-reset event, base first.
        /// </summary>
        protected override void SetCalCompleteEvent()
        {
            base.SetCalCompleteEvent();
            ((INormalizationCALModule)this).CalCompleteAutoEvent.Set();
        }

        /// <summary>
        /// The mixer thru cal: once the data is collected (or the cal aborted), the coefficients
        /// are taken from the data trace at the receiver frequencies, as in the normalization cal,
        /// or the previous cal is restored on abort; then the cal completes.
        /// </summary>
        private void PerformProcessingForMixerThru()
        {
            // Nothing happens until the data is done or an abort is requested.
            if (!(this.DoneDataCollection | this.abortCal))
                return;
            if (!this.abortCal)
            {
                var data = this.TraceCollection[(int)MTEnum.TraceEnum.Data].Response.DataBuffer;
                // Bounded by the shortest of the coefficient list, data buffer and receiver
                // frequency list, for example 201, 201 and 101 give 101 points.
                int pnts = Math.Min(Math.Min(this.ActiveRcvrCal.CalCoeffList.Count, data.Count), this.ChannelComponents.RcvrFrequencyList.Count);
                for (int jj = 0; jj < pnts; jj++)
                {
                    this.ActiveRcvrCal.CalCoeffList[jj] = HelperFunctions.CalculateMag(data[jj]);
                    this.ActiveRcvrCal.CalFreqList[jj] = this.ChannelComponents.RcvrFrequencyList[jj];
                }
                ((RcvrCal)this.ActiveRcvrCal).SetCalCompletionStatus(true, DateTime.Now);
            }
            else if (this.tempRcvrCalSaved != null)
            {
                ((RcvrCal)this.ActiveRcvrCal).CopyRcvrCal(this.tempRcvrCalSaved);
            }
            // The abort request is cleared on both paths.
            this.abortCal = false;
            // Leaving the cal state restores the hold state and, for a single-frequency sweep, the
            // mixer power settings.
            this.InNormalizationCALState = false;
            this.SetCalCompleteEvent();
        }

        /// <summary>
        /// While the channel is held, a normalization that is not applied leaves the DUT gain at
        /// unity (no correction), so a held trace shows no stale gain.
        /// </summary>
        private void SetValueIfInHold()
        {
            // Reset only when the system is in hold and the normalization is not applied.
            if (SystemControl.Instance.SystemState == MTEnum.SystemStateEnum.InHoldSweep && !this.NormalizationCALApplied)
            {
                ResetDUTGain();
            }
        }

        /// <summary>
        /// Re-interpolates the receivers' cals onto the IMD receiver frequencies (the display
        /// sweep's frequencies may have changed since the cal).
        /// </summary>
        private void InterpolateIMDRcvrCalDueToFreqChange(long[] rcvrFreq)
        {
            // The frequencies are converted to double as InterpolatedFlatnessCal expects.
            List<double> freqs = new List<double>(rcvrFreq.Length);
            foreach (long f in rcvrFreq)
                freqs.Add(f);
            foreach (IRcvrCalPort port in this.RcvrCalCoeffPorts)
            {
                // Both receivers of every port are re-interpolated; cals that are not RcvrCal
                // instances are skipped.
                foreach (IRcvrCal cal in new IRcvrCal[] { port.TestRcvrCal, port.RefRcvrCal })
                {
                    RcvrCal rc = cal as RcvrCal;
                    if (rc != null)
                        rc.InterpolatedFlatnessCal(freqs);
                }
            }
        }

        /// <summary>
        /// After a mixer thru cal at a single frequency: puts back the driving port's single power
        /// and its single-power state and the point count saved before the cal.
        /// </summary>
        private void RecoverDisplaySetupForPowerSweepMixer()
        {
            // Without a saved setup there is nothing to restore.
            if (!this.SetupAlreadySave)
                return;
            PowerSweepPortPower drive = (PowerSweepPortPower)this.channelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[this.drivingPort];
            if (drive.AppropSinglePowerValue != this.savedSinglePowerVal)
                drive.AppropSinglePowerValue = this.savedSinglePowerVal;
            if (drive.IsSinglePowerOn != this.savedCwMode)
                drive.IsSinglePowerOn = this.savedCwMode;
            // The point count is restored after the power settings, and SetupAlreadySave is
            // cleared so the restore runs once.
            this.channelComponents.LinearPowerSweep.NumPoints = this.savedNumPoints;
            this.SetupAlreadySave = false;
        }
    }
    #endregion
}
