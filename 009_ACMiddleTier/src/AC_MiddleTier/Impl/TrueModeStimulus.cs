/*
 * Keeps one channel's true mode stimulus settings (TMS mode, reference port, power offset and
 * phase sweep state) and turns each change into action flags, subscriber notifications and a
 * rebuilt list of TMS measurement steps. A change of TMSMode is checked against the option, the RF
 * calibration's port selection and the measurement modes that exclude TMS. It then aborts any
 * running TMS processing, waits for it to report Idle, and resets hold state, offsets and DSP-side
 * sweeping for the new mode. SetTmsMeasrumentInfo builds the measurement step list from the active
 * trace's mixed mode configuration, and callers walk that list with the
 * FirstMeasListInfo/NextMeasListInfo cursor. Serialization persists only five settings, and the
 * constructor subscribes to the transmission reflection's TMS restart event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.TMS;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base class for derivative true mode stimulus classes 
    /// </summary>
    [Serializable]
    class TrueModeStimulus :
        ITrueModeStimulus, ISerializable
    {

        /// <summary>
        /// validator of power offset setting
        /// </summary>
        private Validator<float> powerOffsetValidator;
        /// <summary>
        /// Taken from the action class in the constructor; sweep type, CW and power sweep settings,
        /// the trace collection and the channel-wide TMSMode copy are all read and written through
        /// it.
        /// </summary>
        private IIApplicationAccessPoint channelComponents;
        private ILinearPhaseSweep linearPhaseSweep;
        /// <summary>
        /// Hardware reference port derived from refPortNum by GetSystemRefPortNumber. It is
        /// recomputed in the RefPortNum setter and on deserialization, has no setter of its own and
        /// is not persisted.
        /// </summary>
        private PortNumberEnum systemRefPortNum;
        private float powerOffset;
        private ChannelEnum channelNumber;
        private ActionClass.IIActionClass actionClass;
        /// <summary>
        /// Mirrors LinearPhaseSweep.PhaseSweepIsOn; the PhaseSweepState setter writes both
        /// together.
        /// </summary>
        private bool phaseSweepState;
        private TransmisionReflection trApp;
        /// <summary>
        /// Written directly only by the TMSMode setter, deserialization and its own default path;
        /// the setter also copies it into channelComponents.TMSMode.
        /// </summary>
        private TMSState tmsMode;
        /// <summary>
        /// Ordered TMS measurement steps rebuilt by SetTmsMeasrumentInfo; CurrMeasInfoIndex is the
        /// read cursor into it, and an empty list stops TrApp_TMSRestartSweepEvent from starting a
        /// sweep.
        /// </summary>
        private List<ITrueModeStimulusMeasurementInfo> tmsMeasurmentInfoList;
        private TMSModePostProcessing tmsModePostProcessing;
        /// <summary>
        /// GetObjectData does not write these delegate fields, so a deserialized instance starts
        /// with no subscribers and must be re-hooked.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<int>> refPortNumChangeEvent;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<float>> powerOffsetChangedEvent;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> phaseSweepStateChangeEvent;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<TMSState>> tmsModeChangeEvent;
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<TMSState>> tmsPortConfigMismatchEvent;

        /// <summary>
        /// Created fresh each time a TMS mode change has to stop running processing;
        /// TmsModeChange_TMSProcessingStatusEvent signals it when the processor reports Idle.
        /// </summary>
        private AutoResetEvent waitForTmsAbortEvent;
        /// <summary>
        /// Position of the measurement list cursor. It starts at 0 and is moved only by
        /// FirstMeasListInfo and NextMeasListInfo, not by list rebuilds.
        /// </summary>
        private int CurrMeasInfoIndex;
        private bool waitForTmsIdle;            //Used to indicate if the tms state machine is in idle status 

        /// <summary>
        /// Raised when the reference port number changes
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<int>> RefPortNumChangeEvent
        {
            // Explicit accessors route subscriptions into the NonSerialized backing field; the
            // same pattern is used for each event below.
            add { refPortNumChangeEvent += value; }
            remove { refPortNumChangeEvent -= value; }
        }

        /// <summary>
        /// Raised when the power offset changes
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<float>> PowerOffsetChangedEvent
        {
            add { powerOffsetChangedEvent += value; }
            remove { powerOffsetChangedEvent -= value; }
        }

        /// <summary>
        /// Raised when the phase sweep state changes
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> PhaseSweepStateChangeEvent
        {
            add { phaseSweepStateChangeEvent += value; }
            remove { phaseSweepStateChangeEvent -= value; }
        }

        /// <summary>
        /// Raised when the TMS mode changes
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<TMSState>> TMSModeChangeEvent
        {
            add { tmsModeChangeEvent += value; }
            remove { tmsModeChangeEvent -= value; }
        }

        /// <summary>
        /// Raised when the TMS port configuration does not match the calibration
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<TMSState>> TMSPortConfigMismatchEvent
        {
            add { tmsPortConfigMismatchEvent += value; }
            remove { tmsPortConfigMismatchEvent -= value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="chanNum">chan number</param>
        /// <param name="actionClass">action class</param>
        /// <param name="trApp">transmission reflection</param>
        public TrueModeStimulus(ChannelEnum chanNum, ActionClass.IIActionClass actionClass, TransmisionReflection trApp)
        {
            // The order of these steps matters: trApp must be assigned before TrApp is
            // dereferenced to subscribe, and linearPhaseSweep is not set here, so it must be
            // assigned through LinearPhaseSweep before RefPortNum or PhaseSweepState are written,
            // because both setters dereference it.
            channelNumber = chanNum;
            this.trApp = trApp;
            this.actionClass = actionClass;
            channelComponents = actionClass.ChannelComponents;
            // Power offsets are bounded to -50..50 by this validator; the PowerOffset setter
            // itself assigns whatever value it receives.
            PowerOffsetValidator = new RangeValidator<float>(new ValidationSpec<float>(-50f, 50f));

            // Lets the transmission reflection ask this channel to restart TMS sweeps; the handler
            // only acts when TMS is on and measurement steps exist.
            TrApp.TMSRestartSweepEvent += new EventHandler<ThreeParamEventArgs<bool>>(TrApp_TMSRestartSweepEvent);

            // Starts empty, so a restart request that arrives before any TMS mode has been
            // initialized is ignored.
            tmsMeasurmentInfoList = new List<ITrueModeStimulusMeasurementInfo>();
            // Caches the post-processor used for Abort and status events; other paths reach the
            // processor through TrApp.TMSModePostProcessing instead, so replacing either reference
            // separately lets the two diverge.
            this.tmsModePostProcessing = trApp.TMSModePostProcessing;
                   
        }
        
        /// <summary>
        /// Constructor for true mode stimulus on deserialization
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">streaming context</param>
        public TrueModeStimulus(SerializationInfo info, StreamingContext context)
        {
            // Only the five persisted values are restored here; the channel number, action class,
            // transmission reflection, measurement list and post-processor stay unset, which is
            // why the list accessors below check for null.
            try
            {
                // The key strings must match those written in GetObjectData exactly, or GetValue
                // throws and the remaining fields are left at their defaults.
                this.linearPhaseSweep = (ILinearPhaseSweep)info.GetValue("LinearPhaseSweep", typeof(LinearPhaseSweep));
                this.phaseSweepState = (bool)info.GetValue("PhaseSweepState", typeof(bool));
                this.refPortNum = (int)info.GetValue("ReferencePortNumber", typeof(int));
                // The system port is not stored; it is re-derived from the current test set
                // configuration, so the same saved reference port 3 maps to PortNum2 on an
                // external ports test set and to PortNum1 otherwise.
                systemRefPortNum = GetSystemRefPortNumber(this.refPortNum, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                this.powerOffset = (float)info.GetValue("PowerOffset", typeof(float));
                this.tmsMode = (TMSState)info.GetValue("TMSMode", typeof(TMSState));
            }
            catch (Exception e)
            {
                // Deserialization failures are only logged, so the object may come back partially
                // populated rather than failing the load.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize TrueModeStimulus", e);
            }
        }

        /// <summary>
        /// Serialize true mode stim
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">streaming context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // The phase sweep object is serialized by reference; the other four values are
                    // plain values read back by the deserialization constructor under the same
                    // keys.
                    info.AddValue("LinearPhaseSweep", this.linearPhaseSweep);
                    info.AddValue("ReferencePortNumber", this.refPortNum);
                    info.AddValue("PowerOffset", this.powerOffset);
                    info.AddValue("PhaseSweepState", this.phaseSweepState);
                    info.AddValue("TMSMode", this.tmsMode);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize TrueModeStimulus", e);
            }
        }

        /// <summary>
        /// Initialize true mode stim
        /// </summary>
        /// <param name="clone">true mode stim</param>
        public void InitializeFromClone(ITrueModeStimulus clone)
        {
            try
            {
                // A null clone means nothing to copy from, so the defaults are applied instead.
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    // The order of these copies is required. TMSMode comes first because
                    // PhaseSweepIsAllowed only permits phase sweep in SourceMatching. RefPortNum
                    // and PowerOffset come later because their setters branch on TMSMode and
                    // PhaseSweepState.
                    this.TMSMode = clone.TMSMode;
                    this.PhaseSweepState = clone.PhaseSweepState;
                    this.RefPortNum = clone.RefPortNum;
                    this.PowerOffset = clone.PowerOffset;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(TrueModeStimulus)", e);
            }
        }

        /// <summary>
        /// Set to default true mode stim
        /// </summary>
        public void SetToDefault()
        {
            try
            {
                // Goes through the TMSMode property so that a channel with TMS on runs the full
                // shutdown path (abort, hold restore, offsets, DSP flags) before the remaining
                // fields are reset.
                this.TMSMode = MTEnum.TMSState.Off;

                if (this.linearPhaseSweep != null)
                {
                    this.linearPhaseSweep.SetToDefault();
                }

                // Writes fields directly, bypassing the setters, so no change events, action flags
                // or sweep restarts are raised. Reference port 1 maps to PortNum1 in both
                // GetSystemRefPortNumber tables, which keeps systemRefPortNum consistent.
                this.refPortNum = 1;
                this.systemRefPortNum = PortNumberEnum.PortNum1;
                this.powerOffset = 0.0f;
                this.phaseSweepState = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(TrueModeStimulus)", e);
            }
        }

        /// <summary>
        /// Gets or sets the sampler bounce of the channel
        /// </summary>
        internal bool SamplerBounce
        {
            get
            {
            // Pass-through to the channel entry in the system channel collection; nothing is
            // cached here.
            return SystemControl.Instance.ChannelCollection[this.ChannelNumber].SamplerBounce;
            }
            set
            {
            SystemControl.Instance.ChannelCollection[this.ChannelNumber].SamplerBounce = value;
            }
        }

        /// <summary>
        /// Gets or sets the channel components
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            get { return channelComponents; }
            set { channelComponents = value; }
        }

        /// <summary>
        /// Gets/Sets the transmission reflection 
        /// </summary>
        public TransmisionReflection TrApp
        {
            get { return this.trApp; }
            set { this.trApp = value; }
        }

        /// <summary>
        /// Gets/Sets the action class
        /// </summary>
        public AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        /// <summary>
        /// Gets or sets the channel number
        /// </summary>
        public ChannelEnum ChannelNumber
        {
            get { return channelNumber; }
            set { channelNumber = value; }
        }

        /// <summary>
        /// Gets or sets the power offset validator
        /// </summary>
        internal Validator<float> PowerOffsetValidator
        {
            get { return powerOffsetValidator; }
            set { powerOffsetValidator = value; }
        }

        /// <summary>
        /// Handles the transmission reflection's restart request. A sweep starts only when TMS is
        /// not Off, at least one measurement step exists and the system is past its initialization
        /// phase.
        /// </summary>
        private void TrApp_TMSRestartSweepEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (this.TMSMode != TMSState.Off)
            {
                // An empty step list means SetTmsMeasrumentInfo has not yet run for the current
                // mode, or produced no steps for the port configuration, so there is nothing to
                // sweep.
                if (this.tmsMeasurmentInfoList.Count == 0)
                {
                    return;
                }

                // The TMS sweep is started directly on the processor during normal operation,
                // whereas SetRestartSweep queues a restart through action flags.
                if (!SystemControl.Instance.InitializationPhase)
                {
                    this.TrApp.TMSModePostProcessing.TmsProcessor.StartTMSSweep();
                }
            }
        }

        /// <summary>
        /// Store the Reference to Port number
        /// </summary>
        int refPortNum = 1;                             // int is the public interface

        /// <summary>
        /// Gets/Sets the reference port number
        /// </summary>
        public int RefPortNum
        {
            get
            {
                return this.refPortNum;
            }
            set
            {
                // Writing the current value again is a no-op: no event fires and no sweep
                // restarts.
                if (this.refPortNum != value )
                {
                    //two port test set does not have port 3/4
                    if ( (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn ) &&
                        ( (value == 3) || ( value == 4 )  )     // integer now returned as public interface
                    )
                    {
                        // Ports 3 and 4 are dropped silently without a test set: the stored value,
                        // the event and the sweep all stay unchanged, and no exception reaches the
                        // caller.
                        return;
                    }
                    this.refPortNum = value;

                 
                    // if phasesdweep pair is not this one we will find this out when we set RefToPortNum
                    this.LinearPhaseSweep.RefPortNum = value;  //integer now returned as public interface
                    // Recomputed after the raw value is accepted. For example, on an external
                    // ports test set a value of 4 yields PortNum2, while a value of 2 on a
                    // two-port system also yields PortNum2.
                    systemRefPortNum = GetSystemRefPortNumber(value, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                    // Subscribers receive only the new port number; unlike the other events, no
                    // channel number or app name is passed.
                    if (this.refPortNumChangeEvent != null)
                    {
                        this.refPortNumChangeEvent(this, new ThreeParamEventArgs<int>(this.refPortNum));  // integer now returned as public interface
                    }

                    // With TMS off only the stored settings change; hardware power parameters and
                    // sweeps are touched only while TMS is active.
                    if (this.TMSMode != TMSState.Off)
                    {
                        TrueModeStimulusUtilities.UpdatePortPowerRelatedParameters(this.channelNumber, false);

                        if (this.PhaseSweepState == false)
                        {
                            // While phase sweep is off, SourceMatching needs only a fresh phase
                            // offset sent to the DSP, but the Unprocessed modes remeasure, so
                            // their sweeps are restarted. While phase sweep is on, neither step
                            // runs.
                            if (this.tmsMode == TMSState.SourceMatching)
                            {
                                this.UpdatePhaseOffset();
                            }
                            else
                            {
                                this.SetRestartSweep();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets the system specific ref Port Number
        /// </summary>
        /// <value></value>
        public PortNumberEnum SystemRefPortNum
        {
            get { return this.systemRefPortNum; }
        }


        /// <summary>
        /// Gets the System Ref port number.
        /// </summary>
        /// <param name="refToPortValue">the value of the RefPortNum</param>
        /// <param name="fourPortSystem">four port system</param>
        /// <returns>the system ref port number</returns>
        private PortNumberEnum GetSystemRefPortNumber(int refToPortValue, bool fourPortSystem)
        {
            // PortNum1 is the fallback for any value not listed, including 0 or negative numbers.
            PortNumberEnum portNumber = PortNumberEnum.PortNum1;
            // The four-port table folds reference ports 1 and 2 onto PortNum1 and ports 3 and 4
            // onto PortNum2, so the result names one of two hardware ports rather than the user
            // port.
            if (fourPortSystem)
            {
                switch (refToPortValue)
                {
                    case 1:
                        portNumber = PortNumberEnum.PortNum1;
                        break;
                    case 2:
                        portNumber = PortNumberEnum.PortNum1;
                        break;
                    case 3:
                        portNumber = PortNumberEnum.PortNum2;
                        break;
                    case 4:
                        portNumber = PortNumberEnum.PortNum2;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Without a test set the mapping is one-to-one for ports 1 and 2; ports 3 and 4
                // are already rejected by the RefPortNum setter and would fall back to PortNum1
                // here.
                switch (refToPortValue)
                {
                    case 1:
                        portNumber = PortNumberEnum.PortNum1;
                        break;
                    case 2:
                        portNumber = PortNumberEnum.PortNum2;
                        break;
                }
            }

            return portNumber;
        }

        /// <summary>
        /// Returns true if the phase sweep settings are in a state that allows phase sweep
        /// </summary>
        public bool PhaseSweepIsAllowed()
        {
            // Phase sweep exists only for SourceMatching; every other TMS mode, including Off,
            // disallows it.
            if (this.tmsMode != MTEnum.TMSState.SourceMatching)
            {
                return false;
            }

            // Phase sweep is allowed in one of two setups: a linear sweep in CW mode, or a power
            // sweep with all ports at a single power. For example, Linear with CW off fails the
            // first test and then fails the Power test, so the result is false. Power with
            // AllPortInSinglePower true fails the first test and passes the second, so the result
            // is true.
            if ((this.ChannelComponents.ApplicationConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.Linear) || (this.ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn == false))
            {
                if ( (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.Power) || (this.ChannelComponents.LinearPowerSweep.AllPortInSinglePower == false) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets/Sets the phase sweep state (on/off)
        /// </summary>
        public bool PhaseSweepState
        {
            get
            {
                return this.phaseSweepState;
            }
            set
            {
                // Only a real change enters the try block; setting the current value again does
                // nothing, including no notification.
                if (value != this.phaseSweepState )
                {
                    try
                    {

                        // An enable request that is not allowed returns from inside the try, so
                        // the finally block still runs. That fires the change event with the
                        // unchanged state, shows "Phase Sweep Disabled" if there are subscribers,
                        // and queues the DSP channel measurement config.
                        if (value && !PhaseSweepIsAllowed())
                        {
                            return;
                        }

                        // The field and the linear phase sweep's on flag are updated together so
                        // both report the same state.
                        this.phaseSweepState = value;

                        // Requires LinearPhaseSweep to be assigned; its NumPoints is also the
                        // source for the point counts aligned below.
                        this.LinearPhaseSweep.PhaseSweepIsOn = value;  
                        if (value)
                        {
                            // Phase sweeping needs to keep the sweep number of points and the Linear sweep CW mode number of points
                            // in agreement.
                            if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Power)
                            {
                                if (this.ChannelComponents.LinearPowerSweep.NumPoints != this.LinearPhaseSweep.NumPoints)
                                {
                                    // The point count flows from the phase sweep into the active
                                    // sweep, never the other way. For example, a phase sweep of
                                    // 201 points forces a power sweep of 101 points to 201.
                                    this.ChannelComponents.LinearPowerSweep.NumPoints = this.LinearPhaseSweep.NumPoints;
                                }
                            }
                            else if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.Linear &&
                               this.ChannelComponents.LinearFrequencySweep.CwMode.NumPoints != this.LinearPhaseSweep.NumPoints)
                            {
                                this.ChannelComponents.LinearFrequencySweep.CwMode.NumPoints = this.LinearPhaseSweep.NumPoints;
                            }
                            
                        }
                        else
                        {
                            this.trApp.PhaseOffset = this.trApp.PhaseOffset;       // on change this writes HW with new freq dependent phase offset value

                            // this is a bit clunky, but when phase offset is already 0, we need to set this to get back 
                            // true phase
                            this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendPhaseOffset);
                            // Leaving phase sweep restores the frequency-dependent phase offset.
                            // Re-assigning PhaseOffset to itself and raising DSPSendPhaseOffset
                            // makes sure the offset is re-sent even when its value did not change.
                            this.ActionClass.SettingChanges();
                        }
                    }
                    catch ( Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // The subscriber-dependent part reads PhaseSweepState after the change, so
                        // it reports the resulting state, not the requested one. The marker mode
                        // refresh and the display message happen only when at least one subscriber
                        // is attached.
                        if ( this.phaseSweepStateChangeEvent != null)
                        {
                            this.phaseSweepStateChangeEvent(this, new ThreeParamEventArgs<bool>(this.PhaseSweepState, this.ChannelNumber, this.ActionClass.AppName));
                            ((ApplicationBase)SystemControl.Instance.ChannelCollection[this.ChannelNumber].CurrentApplication).InformMarkerModeChange();
                            if ( this.PhaseSweepState == true )
                            {
                                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Phase Sweep Enabled", DisplayInfoType.Information);
                            }
                            else
                            {
                                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Phase Sweep Disabled", DisplayInfoType.Information );
                            }
                        }
                        // These actions have to happen outside transaction code, so we set flag here, but do the action later.
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                        // Both the channel's action class and the system-level action class are
                        // asked to process settings, so the queued DSP channel config is applied
                        // whichever path handles it.
                        ActionClass.SettingChanges();
                        SystemControl.Instance.ActionClass.SettingChanges(); 
                    }
                }
            }
        }



        /// <summary>
        /// Gets/Sets the linear phase sweep
        /// </summary>
        public ILinearPhaseSweep LinearPhaseSweep
        {
            get
            {
                return this.linearPhaseSweep;
            }
            set
            {
                this.linearPhaseSweep = value;
            }
        }

        /// <summary>
        /// Gets/Sets the power offset
        /// </summary>
        public float PowerOffset
        {
            get
            {
                return this.powerOffset;
            }
            set
            {
                try
                {
                    // Equality is exact float comparison; only a different value triggers the
                    // event and the hardware update.
                    if ( value != this.powerOffset )
                    {
                        this.powerOffset = value;

                        // The event carries the new offset with the channel number and the app
                        // name.
                        if (this.powerOffsetChangedEvent != null)
                        {
                            this.powerOffsetChangedEvent(this, new ThreeParamEventArgs<float>(this.powerOffset, this.channelNumber, this.actionClass.AppName));
                        }

                        // Reads the channel-wide TMSMode copy, which the TMSMode setter keeps
                        // equal to tmsMode.
                        if (channelComponents.TMSMode != TMSState.Off)
                        {
                            TrueModeStimulusUtilities.UpdatePortPowerRelatedParameters(this.channelNumber, false);
                            
                            // With phase sweep off the TMS sweeps are restarted in every active
                            // mode, unlike RefPortNum, which only re-sends the phase offset for
                            // SourceMatching.
                            if (this.PhaseSweepState == false)
                            {
                                this.SetRestartSweep();
                            }
                        }

                    }
                }
                catch (Exception e)
                {
                    // Exceptions from subscribers or hardware updates are logged and swallowed, so
                    // the field may already hold the new value even though later steps failed.
                    MtELWrapper.WriteErrorToEventLog("Exception caught when setting Power Offset in TrueModeStimulus.", e);
                }
            }
        }
        private bool IsInPulse
        {
            get
            {
                bool result = false;
                // True only when the pulse option is installed and the channel's measurement type
                // is Pulse; either condition alone gives false.
                if (SystemControl.Instance.Configuration.OptionsAvailable.Pulse_042 == true &&
                    SystemControl.Instance.ChannelCollection[channelNumber].ApplicationMeasurementType == ApplicationMeasurementEnum.Pulse)
                {
                    result = true;
                }
                return result;
            }
        }

        private bool IsInAdvancedFastCW
        {
            get
            {
                bool result = false;
                // Same two-part test as IsInPulse, for the FastCW option and the FastCW
                // measurement type.
                if (SystemControl.Instance.Configuration.OptionsAvailable.FastCW_046 == true &&
                    SystemControl.Instance.ChannelCollection[channelNumber].ApplicationMeasurementType == ApplicationMeasurementEnum.FastCW)
                {
                    result = true;
                }
                return result;
            }
        }

        private bool IsIMDViewOn
        {
            get
            {                
                // Read live from the channel's current application on every call.
                return  SystemControl.Instance.ChannelCollection[channelNumber].CurrentApplication.IMDViewIsOn;
            }
        }

        private bool IsInAppThatTMSNotAllowed
        {
            get
            {
                // Combines the three measurement modes that the TMSMode setter rejects; the setter
                // tests them one at a time so that each gets its own message.
                if (this.IsIMDViewOn || IsInPulse || IsInAdvancedFastCW)
                {
                    return true;
                }
                return false;
            }
        }

        ///<summary>
        /// CheckFor2PortCal returns true if the portSelection calibration matches the port pair numbers of forward / reverse for 2 port test
        ///</summary>
        private bool CheckFor2PortCal(CalPort calPortSelection, MixedModePortPairEnum portPair1, MixedModePortPairEnum portPair2)
        {
            // Despite the variable's name, true here means the calibrated port pair was found
            // among the configured pairs, which ValidatePortConfig takes as a valid configuration.
            bool foundMismatch = false;
            
            bool isForwardReverse = false;

            // Only a DoubleDifferential active trace uses the second pair; for other types a match
            // has to come from portPair1.
            if (channelComponents.TraceCollection.ActiveTrace.MixedMode.Type == MixedModeType.DoubleDifferential)
            {
                isForwardReverse = true;
            }

            // Each branch accepts either the DD or the SD variant of the same pair. For example, a
            // portPair13 calibration with portPair1 equal to SDPortPair13 gives true.
            if (calPortSelection == CalPort.portPair13)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair13 || portPair1 == MixedModePortPairEnum.SDPortPair13)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair13 || portPair2 == MixedModePortPairEnum.SDPortPair13))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portPair14)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair14 || portPair1 == MixedModePortPairEnum.SDPortPair14)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair14 || portPair2 == MixedModePortPairEnum.SDPortPair14))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portPair23)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair23 || portPair1 == MixedModePortPairEnum.SDPortPair23)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair23 || portPair2 == MixedModePortPairEnum.SDPortPair23))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portPair24)
            {
                // The portPair24 calibration is compared against the Pair42 enum members, so a
                // configured pair named 42 satisfies a calibration named 24.
                if (portPair1 == MixedModePortPairEnum.DDPortPair42 || portPair1 == MixedModePortPairEnum.SDPortPair42)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse)
                    {
                        if (portPair2 == MixedModePortPairEnum.DDPortPair42 || portPair2 == MixedModePortPairEnum.SDPortPair42)
                        {
                            foundMismatch = true;
                        }
                    }
                }
            }

            return foundMismatch;
        }

        ///<summary>
        /// CheckFor3PortCal returns true if the portSelection calibration matches the port pair numbers of forward / reverse for 3 port test
        ///</summary>
        private bool CheckFor3PortCal(CalPort calPortSelection, MixedModePortPairEnum portPair1, MixedModePortPairEnum portPair2)
        {
            // Same scheme as CheckFor2PortCal, except that a three-port calibration covers two
            // port pairs. A match on either pair, in either the DD or SD variant, gives true.
            bool foundMismatch = false;

            bool isForwardReverse = false;

            if (channelComponents.TraceCollection.ActiveTrace.MixedMode.Type == MixedModeType.DoubleDifferential)
            {
                isForwardReverse = true;
            }

            // For example, a portTriplet123 calibration accepts portPair1 equal to DDPortPair23.
            // If portPair1 is DDPortPair14 instead, the result depends on the second pair, and
            // only for a DoubleDifferential trace.
            if (calPortSelection == CalPort.portTriplet123)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair13 || portPair1 == MixedModePortPairEnum.SDPortPair13 ||
                    portPair1 == MixedModePortPairEnum.DDPortPair23 || portPair1 == MixedModePortPairEnum.SDPortPair23)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair13 || portPair2 == MixedModePortPairEnum.SDPortPair13 ||
                                            portPair2 == MixedModePortPairEnum.DDPortPair23 || portPair2 == MixedModePortPairEnum.SDPortPair23))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portTriplet124)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair14 || portPair1 == MixedModePortPairEnum.SDPortPair14 ||
                    portPair1 == MixedModePortPairEnum.DDPortPair42 || portPair1 == MixedModePortPairEnum.SDPortPair42)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair14 || portPair2 == MixedModePortPairEnum.SDPortPair14 ||
                                        portPair2 == MixedModePortPairEnum.DDPortPair42 || portPair2 == MixedModePortPairEnum.SDPortPair42))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portTriplet134)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair13 || portPair1 == MixedModePortPairEnum.SDPortPair13 ||
                    portPair1 == MixedModePortPairEnum.DDPortPair14 || portPair1 == MixedModePortPairEnum.SDPortPair14)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse && (portPair2 == MixedModePortPairEnum.DDPortPair13 || portPair2 == MixedModePortPairEnum.SDPortPair13 ||
                                    portPair2 == MixedModePortPairEnum.DDPortPair14 || portPair2 == MixedModePortPairEnum.SDPortPair14))
                    {
                        foundMismatch = true;
                    }
                }
            }
            else if (calPortSelection == CalPort.portTriplet234)
            {
                if (portPair1 == MixedModePortPairEnum.DDPortPair23 || portPair1 == MixedModePortPairEnum.SDPortPair23 ||
                    portPair1 == MixedModePortPairEnum.DDPortPair42 || portPair1 == MixedModePortPairEnum.SDPortPair42)
                {
                    foundMismatch = true;
                }
                else
                {
                    if (isForwardReverse)
                    {
                        if (portPair2 == MixedModePortPairEnum.DDPortPair23 || portPair2 == MixedModePortPairEnum.SDPortPair23 ||
                            portPair2 == MixedModePortPairEnum.DDPortPair42 || portPair2 == MixedModePortPairEnum.SDPortPair42)
                        {
                            foundMismatch = true;
                        }
                    }
                }
            }

            return foundMismatch;
        }

        ///<summary>
        /// GetNumOfPortsInExistingCal returns the number of ports in the portSelection calibration 
        ///</summary>
        private int GetNumOfPortsInExistingCal(CalPort portSelection)
        {
            // Counts the ports as the number of decimal digits in the enum's integer value.
            int numPorts = 0;
            if (portSelection == CalPort.None)
            {
                return numPorts;
            }
            // A zero value counts as one port; the logarithm of zero would not give a usable
            // count.
            if ((int)portSelection == 0)
            {
                return 1;
            }
            // Floor(log10(n) + 1) is the digit count of n. For example, n = 24 gives floor(1.38 +
            // 1) = 2, and n = 1234 gives floor(3.09 + 1) = 4.
            numPorts = (int)Math.Floor(Math.Log10((int)portSelection) + 1);

            return numPorts;
        }

        /// <summary>
        /// Does validation of the port configuration versus the calibration and returns true if OK
        /// </summary>
        public bool ValidatePortConfig()
        {
            // Decides whether the stored RF calibration covers the port pairs used by the active
            // trace's mixed mode setup; any failed check leaves the result false.
            bool portConfigIsValid = false;

            // determine ports & port pairs used by channel to match against active ports in the last cal...
            int numConfigPorts = 0;
            CalPort testPortSelection;
            // Both pairs are read before the calibration is checked, so an active trace with mixed
            // mode settings must exist even when no calibration exists.
            MixedModePortPairEnum port1 = channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings.TwoDifferentialSetup.Pair1;
            MixedModePortPairEnum port2 = channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings.TwoDifferentialSetup.Pair2;
            // the mixed mode type decides which setup supplies the first port pair
            MixedModeType configType = channelComponents.TraceCollection.ActiveTrace.MixedMode.Type;
            // The first pair comes from whichever setup matches the mixed mode type. The second
            // pair always comes from the two-differential setup and is consulted only for
            // DoubleDifferential.
            if (configType == MixedModeType.SingleDiff)
            {
                port1 = channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
            }
            else if (configType == MixedModeType.ForwardReverse)
            {
                port1 = channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
            }
  
            // RF cal required 
            if ((!TrApp.RFCalibrator.CalExist || !TrApp.RFCalibrator.CalStatus) ||
                (TrApp.RFCalibrator.ExistingCal == null))
            {
                // An RF calibration is required: it must exist, its status must be set and
                // ExistingCal must not be null, or TMS is refused.
                return portConfigIsValid;
            }

            // get the port selection of last cal and number of ports for it...
            testPortSelection = trApp.RFCalibrator.ExistingCal.PortSelection;
            // The port count drives the decision below; 0 or 1 ports matches no branch and leaves
            // the result false.
            numConfigPorts = GetNumOfPortsInExistingCal(testPortSelection);

            // single pair needs a 2-port cal
            if (configType == MixedModeType.Forward)
            {
                // Forward accepts only a two-port calibration. Even a four-port calibration is
                // refused for this type, and the port pair itself is not compared.
                if (numConfigPorts == 2)
                {
                    portConfigIsValid = true;
                }
            }
            // 4-port cal covers the other configurations
            else if (numConfigPorts == 4)
            {
                // For every type other than Forward, a four-port calibration is accepted without
                // comparing pairs.
                portConfigIsValid = true;
            }
            else if (numConfigPorts == 3)
			{
                // Three- and two-port calibrations must contain one of the configured pairs.
                portConfigIsValid = CheckFor3PortCal(testPortSelection, port1, port2);
            }
            else if (numConfigPorts == 2)
            {
                portConfigIsValid = CheckFor2PortCal(testPortSelection, port1, port2);
            }

            return portConfigIsValid;
        }

        /// <summary>
        /// Gets/Sets the TMS Mode
        /// </summary>
        public TMSState TMSMode
        {
            get
            {
                return this.tmsMode;
            }
            set
            {
                try
                {
                    // Any earlier port config error is cleared first, so the text reflects only
                    // the latest attempt.
                    SystemControl.Instance.TMSPortConfigError = "";

                    // validate TMS setting against calibration
                    if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 == true)
                    {
                        // Only the two Unprocessed modes are checked against the calibration;
                        // SourceMatching and Off skip the port check.
                        if (value == TMSState.UnprocessedWithTMSFromForward || value == TMSState.UnprocessedWithTMSFromReverse)
                        {
                            if (!ValidatePortConfig())
                            {
                                SystemControl.Instance.TMSPortConfigError = this.ChannelNumber.ToString() +
                                    ": RF Cal not detected or RF Cal Port Selection does not match True Mode Stimulus Port Configuration. TMS not allowed.";
                                // On a failed check the requested value is replaced with the
                                // current mode, so the change block below does not run and the
                                // mode stays as it was.
                                value = tmsMode;

                                if (this.tmsPortConfigMismatchEvent != null)
                                {
                                    this.tmsPortConfigMismatchEvent(
                                        this,
                                        new ThreeParamEventArgs<TMSState>(this.tmsMode, this.channelNumber, this.channelComponents.ApplicationConfiguration.AppName));
                                }

                                // It would not be normal to be in this situation in automation
                                if (SystemControl.Instance.GpibInRemote)
                                {
                                    // Over remote GPIB the refusal is raised as an exception
                                    // carrying the same message; interactively it is reported only
                                    // through the error text and the mismatch event.
                                    throw new Exception(SystemControl.Instance.TMSPortConfigError);
                                }
                            }
                        }

                        // Everything from here on runs only when the licensed option is present
                        // and the value really changes. Without the option, the setter only clears
                        // TMSPortConfigError.
                        if (value != this.tmsMode)
                        {
                            if (value == TMSState.UnprocessedWithTMSFromReverse && !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                            {
                                // The reverse mode needs an external ports test set; on a two-port
                                // system it is rejected before any state changes.
                                throw new Exception("TMSReverse not allowed on 2 port system.");
                            }
                            if (value != TMSState.Off)
                            {
                                // TMS not supported w/ Pulse
                                if (this.IsInPulse)
                                {
                                    // The Pulse, IMD view and FastCW rejections apply only when
                                    // TMS is being turned on; turning TMS off is always allowed
                                    // past these checks.
                                    throw new VNAArgumentException(ExceptionEnum.MTInvalidSettingException, "TMS not allowed in PulseView.", "Not Allowed.");
                                }

                                // Invalid setting cases:  IMDView on and turns TMS on, 
                                if (this.IsIMDViewOn)
                                {
                                    throw new VNAArgumentException(ExceptionEnum.MTInvalidSettingException, "TMS not allowed in IMDView.", "Not Allowed.");
                                }

                                if (this.IsInAdvancedFastCW)
                                {
                                    throw new VNAArgumentException(ExceptionEnum.MTInvalidSettingException, "TMS not allowed in Advanced FastCW.", "Not Allowed.");
                                }

                                // if true mode stimulus is on, the system is incapable of running in certain trigger
                                // modes.  if we are in one of those trigger modes, put the system into single trigger mode
                                // Initialization is causing this to be set to manual on automation startup
                                // and maybe other places too.  might need to work that out.
                                if (SystemControl.Instance.Trigger.TriggerMode == TriggerMode.TriggerGroups || SystemControl.Instance.Trigger.TriggerMode == TriggerMode.AutomaticTriggerGroups)
                                {
                                    // With TMS on, the trigger group modes are changed to Manual,
                                    // and Group, ChannelSweep or ChannelPoint GPIB triggers are
                                    // changed to Sweep; other trigger settings are left alone.
                                    SystemControl.Instance.Trigger.TriggerMode = TriggerMode.Manual;
                                }
                                if (SystemControl.Instance.Trigger.GPIBTriggerType == TriggerType.Group || SystemControl.Instance.Trigger.GPIBTriggerType == TriggerType.ChannelSweep || SystemControl.Instance.Trigger.GPIBTriggerType == TriggerType.ChannelPoint)
                                {
                                    SystemControl.Instance.Trigger.GPIBTriggerType = TriggerType.Sweep;
                                }
                            }

                            // User turned TMS on/off while it is initializating. This typically occurs when the user run a startup script through softkey and before TMS has the time to initialize the sweep time order, sends a TMS singleoff/singleon command and the sweep time order overwrite by TMS. As a result, user measurements runs with internal source instead of HAM source. If user run the startup script through AP, these scripts typically do not have as many sweep time changes and TMS can initialize orders. 
                            TrueModeStimulusUtilities.initPhaseOfApplicationDoNotStartPCSchedular = true;


                            // When leaving an active mode, running TMS processing is stopped
                            // first. The status handler is subscribed before Abort so that an Idle
                            // report raised during Abort is not missed.
                            if (this.tmsMode != TMSState.Off)
                            {
                               // stop the phase cal sweeping first.
                                waitForTmsAbortEvent = new AutoResetEvent(false);
                                tmsModePostProcessing.TMSProcessingStatusEvent += new EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>>(TmsModeChange_TMSProcessingStatusEvent);
                                waitForTmsIdle = tmsModePostProcessing.Abort();
                                if (waitForTmsIdle)
                                {
                                    // A true return from Abort means processing must still report
                                    // Idle. The wait is capped at 5000 ms, after which the mode
                                    // change goes ahead whether or not Idle arrived.
                                    waitForTmsAbortEvent.WaitOne(5000);
                                }
                                // Removing a newly built delegate works because delegate equality
                                // compares target and method, so this unsubscribes the handler
                                // added above.
                                tmsModePostProcessing.TMSProcessingStatusEvent -= new EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>>(TmsModeChange_TMSProcessingStatusEvent);
                            }

                            // The old mode is kept because InitializeTmsMode and the trace setup
                            // below branch on whether TMS was previously Off.
                            TMSState oldTmsMode = this.tmsMode;
                            this.tmsMode = value;
                            if (this.tmsMode != TMSState.Off && SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 == false)
                            {
                                // not licensed for TMS so just return w/o setting
                                this.tmsMode = TMSState.Off;
                            }

                            // for new mode, turn off this, and let appropriate mode set it on later
                            // setting has no effect for the off mode
                            this.SamplerBounce = false;

                            // assume TMS mode persists in one place and not in all channels:
                            this.channelComponents.TMSMode = this.tmsMode;

                            // TMS mode turning ON changes measurement, so in that situation, any outstanding sweeps need setup.
                            if (oldTmsMode == TMSState.Off)
                            {
                                //if External port config set the port config of all traces to same as the current config
                                //else set all traces to the single pair config and don't let them get set.
                                MixedModeType initialMixedModeType = MixedModeType.Forward;
                                // Only when TMS goes from Off to on are all traces forced to one
                                // mixed mode type. With a test set that type is the active trace's
                                // current type; otherwise it is Forward.
                                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                                {
                                    initialMixedModeType = channelComponents.TraceCollection.ActiveTrace.MixedMode.Type;
                                }
                                SetAllTraceMixedModeType(initialMixedModeType, channelComponents.TraceCollection);
                            }

                            // Hold state, offsets, measurement steps and DSP sweeping are reset
                            // only after the new mode is stored and the traces are aligned,
                            // because the step list is built from the active trace's mixed mode
                            // type.
                            this.InitializeTmsMode(this.tmsMode, oldTmsMode);

                            // Subscribers see the final stored mode, not necessarily the value
                            // that was passed in.
                            if (this.tmsModeChangeEvent != null)
                            {
                                this.tmsModeChangeEvent(
                                    this,
                                    new ThreeParamEventArgs<TMSState>(this.tmsMode, this.channelNumber, this.channelComponents.ApplicationConfiguration.AppName));
                            }

                            // The flag set before the abort is cleared only on normal completion;
                            // an exception thrown between the two leaves it set.
                            TrueModeStimulusUtilities.initPhaseOfApplicationDoNotStartPCSchedular = false;
                            SystemControl.Instance.Trigger.UpdateTriggerOutState();
                        }

                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Sets all traces
        /// </summary>
        private void SetAllTraceMixedModeType(MixedModeType mixedModeType, ITraceCollection iTraceCollection)
        {
            // Applies the same type to every trace in the collection, not just the active one.
            foreach (ITrace trace in iTraceCollection)
            {
                trace.MixedMode.SetType(mixedModeType);
            }
        }

        /// <summary>
        /// Restore the hold state of the system
        /// </summary>
        private void RestoreHoldState(MTEnum.HoldFunctionEnum state)
        {
            // Any state other than Hold restarts the sweep, so a channel that was sweeping before
            // the TMS change resumes sweeping.
            if (state == MTEnum.HoldFunctionEnum.Hold)
            {
                SystemControl.Instance.ChannelCollection[this.channelNumber].Hold.HoldChannel();
            }
            else
            {
                SystemControl.Instance.ChannelCollection[this.channelNumber].Hold.RestartSweep();
            }
        }

        /// <summary>
        /// Send the measurement parameters update to the DSP
        /// </summary>
        private void SendMeasParamsUpdate()
        {
            // Queues the measurement translation config, which is applied through SettingChanges.
            this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendMeasTranslationConfig);
            ActionClass.SettingChanges();
        }

        /// <summary>
        /// Sends phase and power Offsets
        /// </summary>
        public void SendPhaseAndPowerOffsets()
        {
            // Phase offsets are sent first, then port power parameters; passing true to
            // UpdatePortPowerRelatedParameters differs from the false used by the setters in this
            // class.
            this.trApp.PhaseOffset = this.trApp.PhaseOffset;                    // on change this writes HW with new freq dependent phase offset value

            // this is a bit clunky, but when phase offset is already 0, we need to set this to get back true phase
            this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendPhaseOffset);
            this.ActionClass.SettingChanges();


            // power offsets
            TrueModeStimulusUtilities.UpdatePortPowerRelatedParameters(this.channelNumber, true);
        }

        /// <summary>
        /// Inializes the TMS mode
        /// </summary>
        /// <param name="newTmsMode">new TMS mode</param>
        /// <param name="oldTmsMode">old TMS mode</param>
        private void InitializeTmsMode(TMSState newTmsMode, TMSState oldTmsMode)
        {
            // if we're on, we need to do additional setup...
            bool mismatchInTmsMode = ((newTmsMode == TMSState.Off) ? false : true);

            // hold before we process tms changes so we don't get a hold
            // event midway through the process.
            MTEnum.HoldFunctionEnum holdState;
            // The hold function is captured before the TMS hold is applied, so the Off branch can
            // restore what the user had. The other branches do not restore it.
            holdState = SystemControl.Instance.ChannelCollection[this.ChannelNumber].Hold.Function;

            // Make sure that if any traces are currently being processed for TMS that it is cancelled
            this.TrApp.TMSModePostProcessing.TmsProcessor.InTmsProcessing = TMSSweepState.Idle;
            // The processing state is forced to Idle before holding, so a trace that is part-way
            // through TMS processing is cancelled rather than finished with stale steps.
            SystemControl.Instance.ChannelCollection[this.ChannelNumber].Hold.HoldTMSChannel();

            // Old steps are dropped for every mode; the on modes rebuild the list below, and Off
            // leaves it empty.
            if (this.tmsMeasurmentInfoList != null)
            {
                this.tmsMeasurmentInfoList.Clear();
            }

            // Delete the measured P offset and d being sent to DSP
            this.TrApp.TMSModePostProcessing.TmsProcessor.PhaseOffsetListState = false;
            // Both measured offset lists are marked unused. The flags below send the use states
            // and the TMS config so the DSP receives the reset.
            this.TrApp.TMSModePostProcessing.TmsProcessor.PowerOffsetListState = false;

            this.actionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);
            //if there is the sweep order the offset will be reloaded, so there is no need to turn off, otherwise does not turn off 
            this.actionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.SendPowerOffsetListUseState);
            this.actionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.SendPhaseOffsetListUseState);
            // One SettingChanges call covers the TMS config and both offset list use-state flags
            // raised just before it.
            this.actionClass.SettingChanges();

            // go through the settings...
            SetCommonOffsetState(true);
            // The spur avoidance call receives true only for Off, because mismatchInTmsMode is
            // true for every other mode.
            SetSpurAvoidanceState(!mismatchInTmsMode);

            // Any mode not listed falls to the default branch and gets only the common reset
            // above.
            switch (newTmsMode)
            {
                case TMSState.Off:  // just turn off where appropriate...
                    // Turning TMS off clears both-sources operation, re-sends offsets, drops phase
                    // sweep, restores the captured hold state, refreshes measurement parameters
                    // and hands sweeping back to the DSP, in that order.
                    SystemControl.Instance.ChannelCollection[this.ChannelNumber].InternalSrcControl.IsBothSRCON = false;
                    this.SendPhaseAndPowerOffsets();
                    // Goes through the PhaseSweepState setter, so a channel that still has phase
                    // sweep on is switched off with the usual notifications and DSP flags.
                    this.PhaseSweepState = false;
                    this.RestoreHoldState(holdState);
                    this.SendMeasParamsUpdate();
                    //Reset the flags
                    this.trApp.TMSModePostProcessing.TmsProcessor.TmsProcessingMessage.Blank(newTmsMode);
                    SetSweepingStateAtDSPSide(true);
                    break;
                case TMSState.UnprocessedWithTMSFromForward:
                case TMSState.UnprocessedWithTMSFromReverse:
                    //Delete the measured offset, reset the tms setup flags, clear the flags respectively

                    this.PhaseSweepState = false;
                    // Both Unprocessed modes force phase sweep off before building the steps,
                    // because phase sweep is allowed only in SourceMatching.
                    SetTmsMeasrumentInfo(channelComponents.TraceCollection.ActiveTrace.MixedMode.Type, channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings,
                            ref tmsMeasurmentInfoList, newTmsMode);
                    // The processor's state machine is initialized after the step list exists.
                    TrApp.TMSModePostProcessing.TmsProcessor.InitializeStateMachine();

                    TrueModeStimulusUtilities.UpdatePortPowerRelatedParameters(this.channelNumber, false);
                    
                    // The Unprocessed modes reset the processing message to "-", while
                    // SourceMatching and Off blank it.
                    trApp.TMSModePostProcessing.TmsProcessor.TmsProcessingMessage.Reset("-", newTmsMode);
                    
                    // In every on mode the DSP no longer sweeps the channels itself; Off sets this
                    // back to true.
                    SetSweepingStateAtDSPSide(false);
                    break;

                // SourceMatching leaves PhaseSweepState as it is, so a phase sweep that is on
                // survives re-entry into this mode.
                case TMSState.SourceMatching:
                    //Delete the measured offset, reset the setup flags, clear the flags respectively
                    SetTmsMeasrumentInfo(channelComponents.TraceCollection.ActiveTrace.MixedMode.Type, channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings,
                           ref tmsMeasurmentInfoList, newTmsMode);
                    TrApp.TMSModePostProcessing.TmsProcessor.InitializeStateMachine();
                    TrueModeStimulusUtilities.UpdatePortPowerRelatedParameters(this.channelNumber, false);
                    trApp.TMSModePostProcessing.TmsProcessor.TmsProcessingMessage.Blank(newTmsMode);
                    
                    SetSweepingStateAtDSPSide(false);
                    break;

                default:
                    break;
            }
        }

        private void SetSweepingStateAtDSPSide(bool DSPSweepingEnable)
        {
            // This is a system-wide flag, so the last channel to change TMS mode decides it for
            // all channels.
            SystemControl.Instance.SweepMultiChannelAtDSPSide = DSPSweepingEnable;
        }


        private void SetSpurAvoidanceState(bool spurAvoidanceState)
        {
            // Queues the measurement config and lets SettingChanges apply it.
            this.actionClass.ActionFlag.SetOn(ActionBitField.Flag.SendMeasConfig);
            this.actionClass.SettingChanges();
        }

        private void SetCommonOffsetState(bool commonOffsetState)
        {
            // Raises the same SendMeasConfig flag as SetSpurAvoidanceState.
            this.actionClass.ActionFlag.SetOn(ActionBitField.Flag.SendMeasConfig);
            this.actionClass.SettingChanges();
        }

        private void UpdatePhaseOffset()
        {
            // Only the phase offset is re-sent, with no sweep restart; the RefPortNum setter uses
            // this in SourceMatching.
            this.actionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendPhaseOffset);
            this.actionClass.SettingChanges();
        }

        /// <summary>
        /// The Get Ref To Port enumerator
        /// </summary>
        /// <returns>the refPortNum</returns>
        public PortNumberEnum GetRefToPortNumEnum()
        {
            // SourceControl is returned for any value outside 1..4.
            PortNumberEnum result = PortNumberEnum.SourceControl;

            // Unlike SystemRefPortNum, this maps the user port one-to-one, so reference port 3
            // gives PortNum3 even on a four-port system.
            switch (this.refPortNum)
            {
                case 1:
                    //The use of the KlunkyRefPortMapping is in ModelPhaseSweep and MixedPhaseSweep, these use
                    //the PortNumberEnum for various purposes as compared to the RefPortNumEnum funny business.
                    result = PortNumberEnum.PortNum1;
                    break;
                case 2:
                    result = PortNumberEnum.PortNum2;
                    break;
                case 3:
                    result = PortNumberEnum.PortNum3;
                    break;
                case 4:
                    result = PortNumberEnum.PortNum4;
                    break;
            }

            return result;
        }


        /// <summary>
        /// Get the list of ITrueModeStimulusMeasurementInfo
        /// </summary>
        ///
        public List<ITrueModeStimulusMeasurementInfo> TmsMeasurmentInfoList
        {
            get
            {
                // The internal list is handed out as is, so callers see later Clear calls and
                // rebuilds. Null is possible only on an instance whose list was never allocated,
                // such as a deserialized one.
                List<ITrueModeStimulusMeasurementInfo> result = null;

                if (this.tmsMeasurmentInfoList != null)
                {
                    result = this.tmsMeasurmentInfoList;
                }

                return result;
            }
        }

        /// <summary>
        /// Get the list of ITrueModeStimulusMeasurementInfo
        /// </summary>
        public ITrueModeStimulusMeasurementInfo CurrentTmsMeasurmentInfoObject
        {
            get
            {
                ITrueModeStimulusMeasurementInfo currentInfo = null;
                // The bounds check returns null instead of throwing when the cursor is past the
                // end. This can happen after a rebuild produced fewer steps, because the index is
                // not reset then.
                if ((this.tmsMeasurmentInfoList != null) && (tmsMeasurmentInfoList.Count > CurrMeasInfoIndex))
                {
                    currentInfo = this.tmsMeasurmentInfoList[CurrMeasInfoIndex];
                }

                return currentInfo;
            }
        }

        /// <summary>
        /// Moves to the first entry of the measurement info list
        /// </summary>
        public void FirstMeasListInfo()
        {
            // Must be called before walking the list; the first entry is then read through
            // CurrentTmsMeasurmentInfoObject.
            this.CurrMeasInfoIndex = 0;
        }

        /// <summary>
        /// Moves to the next entry of the measurement info list and returns it, or null at the end
        /// </summary>
        public ITrueModeStimulusMeasurementInfo NextMeasListInfo()
        {
            ITrueModeStimulusMeasurementInfo currentInfo = null;
            // The cursor advances only when another entry exists. For example, with 3 entries and
            // the index at 2, 2 + 1 < 3 is false, so the method returns null and the index stays
            // at 2.
            if ((this.tmsMeasurmentInfoList != null) && (this.CurrMeasInfoIndex + 1 < this.tmsMeasurmentInfoList.Count))
            {
                CurrMeasInfoIndex++;
                currentInfo = this.tmsMeasurmentInfoList[CurrMeasInfoIndex];
            }

            return currentInfo;
        }

        private void SetTmsMeasrumentInfo(MixedModeType portConfig,
                                            IMixedModePortSettings portSettings,
                                            ref List<ITrueModeStimulusMeasurementInfo> tmsMeasurmentInfoList,
                                             TMSState tmsMode)
        {
            // The ref parameter shadows the field and callers pass the field, so the list object
            // is cleared and refilled in place; any reference handed out earlier sees the new
            // entries.
            if (tmsMeasurmentInfoList == null)
            {
                tmsMeasurmentInfoList = new List<ITrueModeStimulusMeasurementInfo>();
            }
            else
            {
                tmsMeasurmentInfoList.Clear();
            }

            // These defaults are overwritten in every branch that adds entries.
            MixedModePortPairEnum portPair = MixedModePortPairEnum.DDPortPair12;
            MixedModeSingleEndedPortEnum singleEndedPort = MixedModeSingleEndedPortEnum.NotApplicable;

            ITMSProcessingState state;

            TMSPairMeasurmentParameters fwdDiffPairMeasParams;
            TMSSingleEndedMeasurementParameter revNonRefSingleEndedParams;
            MixedModeSingleEndedPortEnum missingPort;

            // With a test set, the number of steps depends on the mixed mode type: Forward adds 1,
            // ForwardReverse 5, SingleDiff 6 and DoubleDifferential 4. Any other type leaves the
            // list empty.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                switch (portConfig)
                {
                    case MixedModeType.Forward :
                        {
                            // Get the differential measurments of the Forward FW11 Settings
                            portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ForwardDifferential, portConfig, portSettings);
                            // The last step in every sequence takes the processor's
                            // calculate-S-parameters state; for Forward this single step is also
                            // the last.
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalculateSParametersState();
                            tmsMeasurmentInfoList.Add(new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ForwardDifferential, state, this.channelNumber, this.trApp, tmsMode));

                            break;
                        }
                    // ForwardReverse measures the forward pair, takes a single-ended term from it,
                    // measures one reverse single-ended port, takes its extra term, and finally
                    // adds the port missing from the pair, which ends in the calculate state.
                    case MixedModeType.ForwardReverse:
                        {
                            // Setup measurements for error terms first
                            //
                            // break out the port pair as items may need to be seperated later.
                            portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ForwardDifferential, portConfig, portSettings);

                            // Get the differential measurments of the Forward FW11 Settings to get the refl term and seperated the E22 from the rest of the error2 later
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                            fwdDiffPairMeasParams = new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ForwardDifferential, state, this.channelNumber, this.trApp, tmsMode);

                            tmsMeasurmentInfoList.Add(fwdDiffPairMeasParams);

                            // Get the single ended measurments of the Forward FW12 Settings Non Reference Port E22 error term
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureSingleEndedState();

                            // Each extra-required step reuses the measurement parameter list of
                            // the step just before it rather than defining new measurements.
                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ForwardDifferential,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                fwdDiffPairMeasParams.DifferentialMeasSweepParameter.MeasurementParamList,
                                                                                               MixedModeSingleEndedPortEnum.NotApplicable, 
                                                                                               portPair,
                                                                                                true 
                                                                                              )
                                                      );

                            // Get the Reverse error terms
                            // Make sure that the second reverse port is defined for forward - reverse configurations before we try to find it.
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                            // The reverse single-ended port must be resolvable from the port
                            // settings for this configuration, because the following steps are
                            // built from it.
                            singleEndedPort = TMSConfiguration.GetCurrentPort(TrueModeStimulusMeasurmentType.ReverseSingleEnded1, portConfig, portSettings);
                            revNonRefSingleEndedParams = new TMSSingleEndedMeasurementParameter(singleEndedPort,
                                                                                                 portPair,
                                                                                                 TrueModeStimulusMeasurmentType.ReverseSingleEnded1,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                portConfig,
                                                                                                tmsMode
                                                                                                  );
                            tmsMeasurmentInfoList.Add(revNonRefSingleEndedParams);

                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ReverseSingleEnded1,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                revNonRefSingleEndedParams.SingleEndedMeasSweepParameter.MeasurementParamList,
                                                                                                singleEndedPort,
                                                                                                portPair,
                                                                                                false
                                                                                                )
                                                         );

                            // Get the remaining Reverse S-Measurements
                            missingPort = TrueModeStimulusUtilities.getMissingPort(portPair, singleEndedPort);
                            // The last ForwardReverse step covers the remaining port that
                            // getMissingPort derives from the pair and the reverse port.
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalculateSParametersState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ReverseSingleEnded1,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                revNonRefSingleEndedParams.SingleEndedMeasSweepParameter.MeasurementParamList,
                                                                                                missingPort,
                                                                                                portPair,
                                                                                                false
                                                                                                )
                                                     );
                            break;
                        }
                    // SingleDiff repeats the ForwardReverse pattern for two reverse single-ended
                    // ports, giving three measured steps, each followed by an extra step.
                    case MixedModeType.SingleDiff:
                        {
                            // Setup measurements for error terms first
                            //
                            // break out the port pair as items may need to be seperated later.

                            portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ForwardDifferential, portConfig, portSettings);

                            // Form the forward error terms by measureing the Forward Error Pair
                            //  getting the Reflection and seperatingng out the rest of the stuff later
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                            fwdDiffPairMeasParams = new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ForwardDifferential, state, this.channelNumber, this.trApp, tmsMode);

                            // Add the error S11 only
                            tmsMeasurmentInfoList.Add(fwdDiffPairMeasParams);

                            // Get the E22 error term from the Reflection measured above
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureSingleEndedState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ForwardDifferential,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                fwdDiffPairMeasParams.DifferentialMeasSweepParameter.MeasurementParamList,
                                                                                                MixedModeSingleEndedPortEnum.NotApplicable,
                                                                                                portPair,
                                                                                                true
                                                                                                )
                                                      );

                            // Now measure the port that is missing the refl term

                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();
                            singleEndedPort = TMSConfiguration.GetCurrentPort(TrueModeStimulusMeasurmentType.ReverseSingleEnded1, portConfig, portSettings);
                            revNonRefSingleEndedParams = new TMSSingleEndedMeasurementParameter(singleEndedPort,
                                                                                                 portPair,
                                                                                                 TrueModeStimulusMeasurmentType.ReverseSingleEnded1,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                portConfig,
                                                                                                tmsMode
                                                                                                 );
                            tmsMeasurmentInfoList.Add(revNonRefSingleEndedParams);

                            // Get the S11 from the measurment above and seperate it out later
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureSingleEndedState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ReverseSingleEnded1,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                revNonRefSingleEndedParams.SingleEndedMeasSweepParameter.MeasurementParamList,
                                                                                                singleEndedPort,
                                                                                                portPair,
                                                                                                false
                                                                                                )
                                                         );

                            // Measure the two ports missing from step 2 and store them to make the S-Measurment
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();
                            // The second reverse port uses the ReverseSingleEnded2 measurement
                            // type, so it is looked up separately from the first.
                            singleEndedPort =  TMSConfiguration.GetCurrentPort(TrueModeStimulusMeasurmentType.ReverseSingleEnded2, portConfig, portSettings);
                            revNonRefSingleEndedParams = new TMSSingleEndedMeasurementParameter(singleEndedPort,
                                                                                                 portPair,
                                                                                                 TrueModeStimulusMeasurmentType.ReverseSingleEnded2,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                portConfig,
                                                                                                tmsMode
                                                                                                  );
                            tmsMeasurmentInfoList.Add(revNonRefSingleEndedParams);

                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalculateSParametersState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ReverseSingleEnded2,
                                                                                                 state,
                                                                                                 this.channelNumber,
                                                                                                 this.trApp,
                                                                                                 revNonRefSingleEndedParams.SingleEndedMeasSweepParameter.MeasurementParamList,
                                                                                                 singleEndedPort,
                                                                                                 portPair,
                                                                                                 false
                                                                                                )
                                                         );
                            break;
                        }

                    // DoubleDifferential measures a forward pair and a separate reverse pair, each
                    // followed by an extra step that reuses that pair's measurement list.
                    case MixedModeType.DoubleDifferential:
                        {
                            // Setup measurements for error terms first
                            //
                            // break out the port pair as items may need to be seperated later.
                            portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ForwardDifferential, portConfig, portSettings);
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();
                            // Store the information about the forward error terms
                            fwdDiffPairMeasParams = new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ForwardDifferential, state, this.channelNumber, this.trApp, tmsMode);

                            tmsMeasurmentInfoList.Add(fwdDiffPairMeasParams);
                            // Only the forward extra step depends on the mode: SourceMatching
                            // measures the common state, while the Unprocessed modes calibrate it.
                            if (tmsMode == TMSState.SourceMatching)
                            {
                                state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureCommonState();
                            }
                            else
                            {
                                state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalibrateCommonState();
                            }
                                  
                            // Tag the extra cals

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ForwardDifferential,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                 fwdDiffPairMeasParams.DifferentialMeasSweepParameter.MeasurementParamList,
                                                                                                 MixedModeSingleEndedPortEnum.NotApplicable,
                                                                                                 portPair,
                                                                                                 true
                                                                                                 )
                                                     );

                            // Setup the measurements for the reverse tms error terms

                            // break out the port pair as items may need to be seperated later.
                            portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ReverseDifferential, portConfig, portSettings);
                            // The reverse port pair is looked up again with ReverseDifferential,
                            // so portPair now holds the reverse pair for the remaining two steps.
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                            // Get the differential measurments of the Forward Error Pair
                            TMSPairMeasurmentParameters revDiffPairMeasParams =new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ReverseDifferential, state, this.channelNumber, this.trApp, tmsMode);

                            tmsMeasurmentInfoList.Add(revDiffPairMeasParams);

                            // This is a separate measurement because it must be referred to the reverse mode s parameter port pair numbering.
                            state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalculateSParametersState();

                            tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ReverseDifferential,
                                                                                                state,
                                                                                                this.channelNumber,
                                                                                                this.trApp,
                                                                                                revDiffPairMeasParams.DifferentialMeasSweepParameter.MeasurementParamList,
                                                                                                MixedModeSingleEndedPortEnum.NotApplicable,
                                                                                                portPair,
                                                                                                true
                                                                                                )
                                                      );
                           break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                //
                // Standard Instruments built prior to  AMP R 1.2
                //
                // Setup measurements for error terms first
                //
                // break out the port pair as items may need to be seperated later.
                //  with only a two port system this case is used for all configurations needing to measure foraward, reflection and reverse, and reflection and return loss.
                portPair = TMSConfiguration.GetCurrentPortPair(TrueModeStimulusMeasurmentType.ForwardDifferential, portConfig, portSettings);
                // Without a test set the mixed mode type is not switched on. Every configuration
                // gets two steps: one forward differential pair measurement and one extra step
                // that ends in the calculate state.
                state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetMeasureExtraRequiredParametersState();

                fwdDiffPairMeasParams = new TMSPairMeasurmentParameters(portPair, TrueModeStimulusMeasurmentType.ForwardDifferential, state, this.channelNumber, this.trApp, tmsMode);
                tmsMeasurmentInfoList.Add(fwdDiffPairMeasParams);

                state = this.TrApp.TMSModePostProcessing.TmsProcessor.GetCalculateSParametersState();

                tmsMeasurmentInfoList.Add(new TMSExtraRequiredMeasurementParameter(TrueModeStimulusMeasurmentType.ForwardDifferential,
                                                                                        state,
                                                                                        this.channelNumber,
                                                                                        this.trApp,
                                                                                        fwdDiffPairMeasParams.DifferentialMeasSweepParameter.MeasurementParamList,
                                                                                       MixedModeSingleEndedPortEnum.NotApplicable,
                                                                                       portPair,
                                                                                        true
                                                                                        )
                                             );
            }

        } // set tms measurement param end

        /// <summary>
        ///Gets/Sets the trPostProcessor
        /// </summary>
        public TMSModePostProcessing TmsModePostProcessing
        {
            // The setter replaces only the cached post-processor used for Abort and status events,
            // not the one reached through TrApp.
            get { return tmsModePostProcessing; }
            set { tmsModePostProcessing = value; }
        }

        /// <summary>
        /// Restart the TMS sweeps.
        /// </summary>
        public void SetRestartSweep()
        {
            // During the initialization phase restart requests are dropped entirely, not deferred.
            if (!SystemControl.Instance.InitializationPhase)
            {
                this.ActionClass.TrueModeStimulusActionFlag.SetOn(TrueModeStimulusActionBitField.Flag.RestartTMSSweeps);
                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopStartSweep);
                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTrueModeStimulusConfig);
                this.ActionClass.SettingChanges();
            }
        }

        /// <summary>
        /// Sets the event for when the mixed mode port changes.
        /// </summary>
        /// <param name="activeTrace">The active trace requesting to change its mixed mode port</param>
        public void HookTraceMixedModePortEvent(ITrace activeTrace)
        {
            // Each call adds another subscription, so hooking the same trace twice runs the
            // handler twice per port change.
            activeTrace.UpdateMixedModePortEvent += new EventHandler(activeTrace_UpdateMixedModePortEvent);
        }

        void activeTrace_UpdateMixedModePortEvent(object sender, EventArgs e)
        {
            // Port changes are acted on only when the option is licensed and TMS is on; otherwise
            // the step list is left as it was.
            if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 == true)
            {
                if (this.tmsMode != TMSState.Off)
                {
                    // The status handler is subscribed before Abort so that the Idle report is
                    // caught when Abort has to wait for processing to wind down.
                    tmsModePostProcessing.TMSProcessingStatusEvent += new EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>>(tmsModePostProcessing_TMSProcessingStatusEvent);
                    waitForTmsIdle = tmsModePostProcessing.Abort();
                    // A false return means nothing is left to wait for, so the rebuild runs at
                    // once and the handler is removed here. Otherwise
                    // tmsModePostProcessing_TMSProcessingStatusEvent rebuilds and unsubscribes
                    // when Idle arrives.
                    if (!waitForTmsIdle)
                    {
                        MixedModePortEventHandler();
                        tmsModePostProcessing.TMSProcessingStatusEvent -= new EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>>(tmsModePostProcessing_TMSProcessingStatusEvent);
                    }
                }
            }
        }

        private void MixedModePortEventHandler()
        {
            // Rebuilds the steps from whatever mixed mode type and port settings the active trace
            // has now, keeping the current TMS mode.
            SetTmsMeasrumentInfo(channelComponents.TraceCollection.ActiveTrace.MixedMode.Type, channelComponents.TraceCollection.ActiveTrace.MixedModePortSettings,
                                ref tmsMeasurmentInfoList, this.TMSMode);
            this.SetRestartSweep();
            // After the restart flags are queued, the transmission reflection is committed so the
            // new configuration takes effect.
            trApp.Commit();
        }

        private void tmsModePostProcessing_TMSProcessingStatusEvent(object sender, ThreeParamEventArgs<TMSSweepState, ChannelEnum, int> e)
        {
            // waitForTmsIdle is shared with the mode-change handler. Once one handler clears it,
            // later status reports are ignored until another Abort sets it again.
            if (this.waitForTmsIdle == true)
            {
                if (e.Arg1 == TMSSweepState.Idle)
                {
                    // The rebuild runs on the first Idle report only, then the handler clears the
                    // wait flag and removes itself, so later Idle reports do not rebuild again.
                    MixedModePortEventHandler();
                    this.waitForTmsIdle = false;
                    tmsModePostProcessing.TMSProcessingStatusEvent -= new EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>>(tmsModePostProcessing_TMSProcessingStatusEvent);
                }
            }
        }

        private void TmsModeChange_TMSProcessingStatusEvent(object sender, ThreeParamEventArgs<TMSSweepState, ChannelEnum, int> e)
        {
                // Acts only while a TMS mode change is waiting; other status reports leave the
                // event unsignalled.
                if (this.waitForTmsIdle == true)
                {
                    if (e.Arg1 == TMSSweepState.Idle)
                    {
                        // Releases the TMSMode setter from its WaitOne before the 5000 ms timeout
                        // and clears the shared wait flag.
                        waitForTmsAbortEvent.Set();
                        waitForTmsIdle = false;
                    }
                }
        }

    } // TMS

} // MiddleTier
