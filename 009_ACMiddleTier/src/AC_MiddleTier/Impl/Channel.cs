/*
 * Holds the state of one measurement channel: its title, division count, current application, hold
 * and sweep control, and the point and frequency limits the channel may use. Most setters write a
 * field and raise a change event carrying the channel number and application type. Setters that
 * affect the measurement also set an action flag on the current application and call
 * SettingChanges so the change is passed on. Waiting for sweeps is a handshake: RestartSweep or
 * HoldSweep prepares the flags, WaitFullSweepAndInformListener sets how many end-of-sweep
 * notifications are needed, and the post-processing events count them until
 * FinalDataEndOfSweepEvent fires and FinalDataEOS is signalled. The channel serializes itself by
 * named keys, with some groups written only for VNAModel3 and read back tolerantly.
 */
namespace AC_MiddleTier.Impl {
    using System;
    using System.Text;
    using System.Data;
    using System.Collections;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Threading;

    using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTier.Impl.Validation;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTier.Impl.Sweep;
    using AC_MiddleTierPublic.Sweep;
    using NMathFunc = CenterSpace.NMath.Core.NMathFunctions;
    using AC_MiddleTierPublic.VNAException;

    /// <summary>
    /// Serialization goes through ISerializable: GetObjectData writes the named values and the
    /// private constructor taking SerializationInfo reads them back, so both must use the same
    /// keys.
    /// </summary>
    [Serializable]
    internal class Channel : MTSerializable, IIChannel, IChannel, ISerializable, ICloneable {
        /// <summary>
        /// Signalled by AcknowledgeAbortPending. As an AutoResetEvent, a WaitOne that sees the
        /// signal also clears it, so each acknowledgement releases at most one waiting caller.
        /// </summary>
        private AutoResetEvent AbortRequestAckEvent = new AutoResetEvent(false);
        /// <summary>
        /// Raised by AbortPostProcessingAndWait and lowered only by ClearAbortPending. The wait's
        /// timeout does not lower it, so IsAbortPending stays true after a wait that got no
        /// acknowledgement.
        /// </summary>
        private bool abortRequestPending;
        /// <summary>
        /// Milliseconds AbortPostProcessingAndWait blocks for an acknowledgement before returning
        /// anyway.
        /// </summary>
        private int waitTime = 300;

        #region IIChannel Members
        private bool AbortRequestPending {
            get { return abortRequestPending; }
            set {
                abortRequestPending = value;
            }
        }

        /// <summary>
        /// Public read of the abort flag, for code that polls for an abort request and answers it
        /// with AcknowledgeAbortPending.
        /// </summary>
        public bool IsAbortPending {
            get {
                return abortRequestPending;
            }
        }

        /// <summary>
        /// Lowers the flag raised by AbortPostProcessingAndWait; nothing else in the class lowers
        /// it.
        /// </summary>
        public void ClearAbortPending() {
            AbortRequestPending = false;
        }

        /// <summary>
        /// Acts only while the hold function is ChannelHold; otherwise it returns at once without
        /// raising the flag. The event is reset before the flag is raised, so an acknowledgement
        /// left over from an earlier request cannot release this wait. Returns after the
        /// acknowledgement or after waitTime (300 ms), whichever comes first. The result of WaitOne
        /// is ignored, so the caller cannot tell which of the two happened.
        /// </summary>
        public void AbortPostProcessingAndWait() {
            if (hold.Function == HoldFunctionEnum.ChannelHold) {
                AbortRequestAckEvent.Reset();
                AbortRequestPending = true;
                AbortRequestAckEvent.WaitOne(waitTime,false);
            }
        }

        /// <summary>
        /// Releases a caller blocked in AbortPostProcessingAndWait. If no caller is waiting, the
        /// signal stays set until that method's next Reset.
        /// </summary>
        public void AcknowledgeAbortPending() {
            AbortRequestAckEvent.Set();
        }

        /// <summary>
        /// Created fresh by the public constructor. A Clone shares this same object with the
        /// original.
        /// </summary>
        private IHandlerSettings iohSettings;
        public IHandlerSettings IOHSettings {
            get { return this.iohSettings; }
            set { this.iohSettings = value; }
        }
        #endregion
        
        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy, then the current application is replaced by its
        /// own clone so the copy can change it independently. Every other reference is shared with
        /// the original: hold, ports, wait handles, locks and event subscriber lists. Throws
        /// NullReferenceException if currentApplication is null.
        /// </summary>
        public object Clone() {
            Channel ch = (Channel) this.MemberwiseClone();
            ch.currentApplication = (IApplication) this.currentApplication.Clone();
            return ch;
        }

        #endregion

        #region IChannel Events
        /// <summary>
        /// Each event below is raised with this channel as sender. Most of them pass the new value
        /// together with the channel number and application type.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ApplicationChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<UInt16>> NumberOfDivisionChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<string>> ChannelTitleChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> ChannelTitleModeChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<ChannelEnum>> FinalDataEndOfSweepEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<ChannelStateEnum>> ChannelStateChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<SegSweepType>> HorizontalSweepTypeChangeEvent;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> SamplerBounceChangeEvent;

        #endregion

        #region Custom Deserialization/Serialization

        /// <summary>
        /// Guards WFSCompleted. It is read through AccessLock, which recreates it when it is null.
        /// </summary>
        protected object accessLock = new object();
        public object SynObject = new object();
        private string title;
        private bool titlemode;

        /// <summary>
        /// Starts with ten divisions, a non-signalled FinalDataEOS, a new polar setup and new
        /// handler settings. The application objects, hold and port collection are left null here
        /// and must be assigned through the internal setters before members that use them are
        /// called.
        /// </summary>
        public Channel(IIChannelCollection parent, ISystemControl sysCtrl)
            : base(sysCtrl) {
            this.Parent = parent;
            FinalDataEOS = new AutoResetEvent(false);
            this.numberOfDivision = 10;
            this.polarSetup = new PolarSetup(channelNumber);
            iohSettings = new HandlerSettings();
        }

        /// <summary>
        /// Reads the core values first; any failure there is logged and rethrown. Two groups that
        /// follow are each read under their own empty catch. If a key in a group is missing,
        /// GetValue throws, the rest of that group is skipped and those fields keep their default
        /// values, while loading goes on.
        /// </summary>
        private Channel(SerializationInfo info, StreamingContext context)
            : base(info, context) {
            try {
                this.title = info.GetString("Title");
                this.channelNumber = (ChannelEnum)info.GetValue("ChannelNumber", this.ChannelNumber.GetType());
                this.isDisplay = (bool)info.GetValue("IsDisplay", this.IsDisplay.GetType());
                this.numberOfDivision = (UInt16)info.GetValue("NumberOfDivision", this.numberOfDivision.GetType());
                this.currentApplication = (IApplication)info.GetValue("CurrentApplication", typeof(TransmisionReflection));
                this.transmissionReflection = (TransmisionReflection)info.GetValue("TransmisionReflection", typeof(TransmisionReflection));
                this.applicationType = (ApplicationEnum)info.GetValue("ApplicationType", typeof(ApplicationEnum));
                try {
                    // GetObjectData writes PolarSetup, ExternalSrc, ExtAnalogOut and SamplerBounce
                    // only on VNAModel3. For data saved on any other model the first read throws
                    // and all four fields stay at their defaults.
                    this.polarSetup = (IPolarSetup)info.GetValue("PolarSetup", typeof(IPolarSetup));
                    this.extSrcChanConfigCollection = (IExternalSrcChanConfigCollection)info.GetValue("ExternalSrc", typeof(IExternalSrcChanConfigCollection));
                    this.extAnalogOut = (IExtAnalogOut)info.GetValue("ExtAnalogOut", typeof(IExtAnalogOut));
                    this.samplerBounce = info.GetBoolean("SamplerBounce");
                } catch (Exception) { }

                try {
                    // Hold leads this group. If it was not written, the title mode,
                    // receiver-offset flag and internal source collection are skipped as well.
                    this.hold = (IHold)info.GetValue("Hold", typeof(IHold));
                    this.titlemode = info.GetBoolean("ChannelTitleMode");
                    this.rcvrOffsetOptionsAvailable = info.GetBoolean("RcvrOffsetOptions");
                    this.intSrcChanConfigCollection = (IInternalSrcChanConfigCollection)info.GetValue("InternalSourceChanColl", typeof(IInternalSrcChanConfigCollection));
                } catch (Exception) { }
            } catch (Exception e) {
                // Logged to the event log before being passed on, so a failed load leaves a record
                // even if the caller swallows the exception.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Channel.", e);
                throw e;
            }
        }

        /// <summary>
        /// Writes the core values, then the VNAModel3-only group, then the base data and the
        /// remaining values inside a try whose failures are swallowed. A failure there leaves the
        /// later keys unwritten without stopping serialization. currentApplication must be
        /// non-null, since its SubChannelLayout is read before the application itself is written.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
            try {
                info.AddValue("Title", this.title);
                info.AddValue("ChannelNumber", this.channelNumber);
                info.AddValue("IsDisplay", this.isDisplay);
                info.AddValue("NumberOfDivision", this.numberOfDivision);
                info.AddValue("SubChannelLayout", this.currentApplication.SubChannelLayout);
                info.AddValue("CurrentApplication", this.CurrentApplication);
                info.AddValue("TransmisionReflection", this.transmissionReflection);
                info.AddValue("ApplicationType", this.applicationType);

                // Written only on VNAModel3; on other models the deserializing constructor's
                // matching group falls back to defaults.
                if (this.SysCtrl.ValleNor == ValleNor.VNAModel3) {
                    info.AddValue("PolarSetup", this.polarSetup);
                    info.AddValue("ExternalSrc", this.extSrcChanConfigCollection);
                    info.AddValue("ExtAnalogOut", this.extAnalogOut);
                }
                try {
                    if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                        info.AddValue("SamplerBounce", this.samplerBounce);
                    // Base data is written inside the inner try, after SamplerBounce. If it fails,
                    // Hold and the keys after it are left out, and the constructor's second group
                    // keeps its defaults.
                    base.GetObjectData(info, context);
                    info.AddValue("Hold", this.hold);
                    info.AddValue("ChannelTitleMode", this.titlemode);
                    // Stores the live option value, not the field. The constructor restores it
                    // into rcvrOffsetOptionsAvailable, which IsRcvrOffsetOptionAvail falls back on
                    // when SysConfig is null.
                    info.AddValue("RcvrOffsetOptions", this.IsRcvrOffsetOptionAvail);
                    info.AddValue("InternalSourceChanColl", this.intSrcChanConfigCollection);
                } catch (Exception) { }
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Channel.", e);
                throw e;
            }
        }

        /// <summary>
        /// Copies user-visible settings from another channel through the property setters. The
        /// matching change events fire, and NumberOfDivision is validated and made even as if set
        /// by hand. Title and title mode are left alone on VNAModel4. Polar setup, sampler bounce
        /// and external source settings are copied only on VNAModel3, and only where the source
        /// channel has them. The channel is turned on at the end. Any exception is logged and
        /// swallowed, which leaves the steps after it undone.
        /// </summary>
        internal void InitializeFromClone(IChannel clone) {
            try {
                if (m_ValleNor != ValleNor.VNAModel4) {
                    this.ChannelTitle = clone.ChannelTitle;
                    this.ChannelTitleMode = clone.ChannelTitleMode;
                }
                // Written to the field, so no event or action flag follows for the display
                // setting.
                this.isDisplay = clone.IsDisplay;
                this.NumberOfDivision = clone.NumberOfDivision;

                if (this.SysCtrl.ValleNor == ValleNor.VNAModel3) {
                    if (clone.PolarSetup != null)
                        ((PolarSetup)this.PolarSetup).InitializeFromClone(clone.PolarSetup);
                    this.SamplerBounce = clone.SamplerBounce;
                    if (clone.ExternalSrcControl != null)
                        ((ExternalSrcChanConfigCollection)extSrcChanConfigCollection).InitializeFromClone(clone.ExternalSrcControl);
                }
                // The state setter raises ChannelStateChangeEvent on every write, so it is called
                // only when the state actually differs.
                if (this.ChannelState != ChannelStateEnum.STATE_ON)
                    this.ChannelState = ChannelStateEnum.STATE_ON;
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of channel.", e);
            }
        }

        /// <summary>
        /// Resets the title, divisions and state, and on VNAModel3 also the polar and external
        /// source settings. On VNAModel4 a title that is already set is kept. Otherwise the title
        /// becomes ChannelNumber.ToString(), which is the enum member's name, or its number if the
        /// value has no name. Exceptions are logged and swallowed.
        /// </summary>
        internal void SetToDefault() {
            try {
                if (this.SysCtrl.ValleNor != ValleNor.VNAModel4 || (this.SysCtrl.ValleNor == ValleNor.VNAModel4 && this.ChannelTitle == null)) {
                    this.ChannelTitle = this.ChannelNumber.ToString();
                    this.ChannelTitleMode = false;
                }

                this.NumberOfDivision = 10;
                if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                    ((PolarSetup)this.PolarSetup).SetToDefault();

                if (this.ChannelState != ChannelStateEnum.STATE_ON)
                    this.ChannelState = ChannelStateEnum.STATE_ON;

                // Goes through the setter, which flags a translation-loss update and raises
                // SamplerBounceChangeEvent even when the value is already false.
                this.SamplerBounce = false;
                if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                    ((ExternalSrcChanConfigCollection)extSrcChanConfigCollection).SetToDefault();
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of channel.", e);
            }
        }
        #endregion

        #region Parent and child access

        // Base class accessor
        internal IIChannelCollection Parent {
            get {
                return this.parent;
            }
            set {
                this.parent = value;
            }
        }

        /// <summary>
        /// Must be assigned before NumberOfDivision is written, because that setter calls the
        /// validator directly.
        /// </summary>
        internal Validator<UInt16> NumberOfDivisionValidator {
            get {
                return this.numberOfDivisionValidator;
            }
            set {
                this.numberOfDivisionValidator = value;
            }
        }
        #endregion

        #region Data members

        /// <summary>
        /// Every application the channel holds, keyed by type. HorizontalSweepType and
        /// ChannelSynchObject read the TransmissionReflection entry here whichever application is
        /// current.
        /// </summary>
        private IDictionary<ApplicationEnum, IApplication> applicationObjects;
        
        /// <summary>
        /// Written by the ApplicationType setter, which also repoints CurrentApplication and
        /// CurrentApplicationInt to match it.
        /// </summary>
        private ApplicationEnum applicationType;

        private ChannelEnum channelNumber;

        private IApplication currentApplication;
        #endregion

        #region Properties
        public string ChannelTitle {
            get {
                return this.title;
            }
            // Raises ChannelTitleChangeEvent on every write, even when the title is unchanged.
            set {
                this.title = value;
                // Fire event
                if (ChannelTitleChangeEvent != null) {
                    ChannelTitleChangeEvent(this, new ThreeParamEventArgs<string>(this.title, this.ChannelNumber, this.ApplicationType));
                }
            }
        }

        public bool ChannelTitleMode {
            get {
                return this.titlemode;
            }
            // Like ChannelTitle, raises its event on every write with no check for a change.
            set {
                this.titlemode = value;
                // Fire event
                if (ChannelTitleModeChangeEvent != null) {
                    ChannelTitleModeChangeEvent(this, new ThreeParamEventArgs<bool>(this.titlemode, this.ChannelNumber, this.ApplicationType));
                }
            }
        }

        private string deviceSerialNumber;
        public string DeviceSerialNumber {
            get {
                return this.deviceSerialNumber;
            }
            set {
                this.deviceSerialNumber = value;
            }
        }

        private uint deviceFirmwareVersion;
        public uint DeviceFirmwareVersion {
            get {
                return this.deviceFirmwareVersion;
            }
            set {
                this.deviceFirmwareVersion = value;
            }
        }

        public ChannelEnum ChannelNumber {
            get {
                return this.channelNumber;
            }
            // Not to be used by external user
            internal set {
                this.channelNumber = value;
            }
        }
        //NumberOfDivisionValue MUST be an even Number;
        private ushort numberOfDivision;
        public UInt16 NumberOfDivision {
            get {
                return this.numberOfDivision;
            }
            set {
                // The validator writes the accepted count here; when it throws, the stored count
                // stays, so the finally block sees no change.
                UInt16 oldNumberOfDivision = this.numberOfDivision;
                try {
                    // Odd requests are moved one step away from the current count to make them
                    // even. With 10 stored, 11 becomes 12, 13 becomes 14 and 9 becomes 8. Even
                    // values pass unchanged.
                    if (value % 2 > 0) {
                        if (value > numberOfDivision) { value++; } else { value--; }
                    }
                    this.NumberOfDivisionValidator.Validate(value, ref oldNumberOfDivision);
                } catch (VNAArgumentException ex) {
                    throw ex;
                } finally {
                    // A changed count is stored only here, after validation. The LocalPassThru
                    // flag and SettingChanges pass it on, and each trace of the current
                    // application has its Scaling told the new count.
                    if (this.numberOfDivision != oldNumberOfDivision) {
                        this.numberOfDivision = oldNumberOfDivision;
                        this.CurrentApplicationInt.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.LocalPassThru);
                        this.CurrentApplicationInt.AppActionClass.SettingChanges();
                        foreach (ITrace tr in CurrentApplication.TraceCollection) {
                            ((Scaling)tr.Scaling).NumberOfDivisionChanged(numberOfDivision);
                        }
                    } else {
                        // During the initialization phase the traces are told the count even when
                        // it did not change, so their scaling matches it from the start.
                        if (this.SysCtrl.InitializationPhase) {
                            foreach (ITrace tr in CurrentApplication.TraceCollection) {
                                ((Scaling)tr.Scaling).NumberOfDivisionChanged(numberOfDivision);
                            }
                        }
                    }

                    // Because this runs in finally, the event fires on every assignment, rejected
                    // ones included, and always carries the stored count.
                    if (NumberOfDivisionChangeEvent != null) {
                        NumberOfDivisionChangeEvent(this, new ThreeParamEventArgs<UInt16>(this.numberOfDivision, this.ChannelNumber, this.applicationType));
                    }
                }
            }
        }

        public void AutoScale() {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Only the three listed application types switch the current application. Any other value
        /// is stored in applicationType but leaves CurrentApplication and CurrentApplicationInt
        /// unchanged. The chosen application field must already be assigned, because it is cast and
        /// then used. The event is raised before the DSPChannelMeasConfig flag and SettingChanges,
        /// which go to whichever application is current afterwards.
        /// </summary>
        public ApplicationEnum ApplicationType {
            get {
                return this.applicationType;
            }
            set {
                this.applicationType = value;
                switch (this.applicationType) {
                    case ApplicationEnum.TransmissionReflection:
                        this.CurrentApplication = this.transmissionReflection;
                        this.CurrentApplicationInt = (IIApplicationBase)this.transmissionReflection;
                        break;
                    case ApplicationEnum.Harmonic:
                        this.CurrentApplication = this.harmonic;
                        this.CurrentApplicationInt = (IIApplicationBase)this.harmonic;
                        break;
                    case ApplicationEnum.IntermodDistorion:
                        this.CurrentApplication = (IApplication)this.iMD;
                        this.CurrentApplicationInt = (IIApplicationBase)this.iMD;
                        break;
                }

                if (ApplicationChangeEvent != null) {
                    ApplicationChangeEvent(this, new ThreeParamEventArgs<ApplicationEnum>(this.applicationType, this.channelNumber, this.applicationType));
                }
                this.CurrentApplicationInt.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                this.CurrentApplicationInt.AppActionClass.SettingChanges();
            }
        }

        private IExtAnalogOut extAnalogOut;
        public IExtAnalogOut ExtAnalogOut {
            get {
                return extAnalogOut;
            }
            internal set {
                this.extAnalogOut = value;
            }
        }

        private ITransmissionReflection transmissionReflection;
        public ITransmissionReflection TransmisionReflection {
            get {
                return this.transmissionReflection;
            }
            internal set {
                this.transmissionReflection = value;
            }
        }

        private IHarmonic harmonic;
        public IHarmonic HarmonicApplication {
            get {
                return this.harmonic;
            }
            internal set {
                this.harmonic = value;
            }
        }

        private IThirdOrderModulation iMD;
        public IThirdOrderModulation ImdApplication {

            get {
                return this.iMD;
            }
            internal set {
                this.iMD = value;
            }
        }

        private Boolean isDisplay;
        public Boolean IsDisplay {
            get {
                return this.isDisplay;
            }
            set {
                this.isDisplay = value;
            }
        }

        private IHold hold;
        public IHold Hold {
            get {
                return this.hold;
            }
            internal set {
                this.hold = value;
            }
        }

        public IApplication CurrentApplication {
            get {
                return this.currentApplication;
            }
            internal set {
                this.currentApplication = value;
            }
        }

        /// <summary>
        /// The internal interface of the current application. The ApplicationType setter keeps it
        /// in step with CurrentApplication by setting both together.
        /// </summary>
        public IIApplicationBase CurrentApplicationInt {
            get {
                return this.currentIntApp;
            }
            set {
                this.currentIntApp = value;
            }
        }

        private IPortCollection portCollection;
        public IPortCollection PortCollection {
            get {
                return this.portCollection;
            }
            internal set {
                this.portCollection = value;
            }
        }

        /// <summary>
        /// Reads through the internal application field and writes through the property; both refer
        /// to the current application.
        /// </summary>
        public ISweepTime SweepTime {
            get {
                return this.currentIntApp.SweepTime;
            }
            internal set {
                CurrentApplicationInt.SweepTime = value;
            }
        }

        public IDictionary<ApplicationEnum, IApplication> ApplicationObjects {
            get {
                return this.applicationObjects;
            }
            internal set {
                this.applicationObjects = value;
            }
        }

        private IPolarSetup polarSetup;
        public IPolarSetup PolarSetup {
            get {
                return this.polarSetup;
            }
            set {
                this.polarSetup = value;
            }
        }

        private IExternalSrcChanConfigCollection extSrcChanConfigCollection;
        public IExternalSrcChanConfigCollection ExternalSrcControl {
            get {
                return this.extSrcChanConfigCollection;
            }
            internal set {
                this.extSrcChanConfigCollection = value;
            }
        }

        private IInternalSrcChanConfigCollection intSrcChanConfigCollection;
        public IInternalSrcChanConfigCollection InternalSrcControl {
            get {
                return this.intSrcChanConfigCollection;
            }
            internal set {
                this.intSrcChanConfigCollection = value;
            }
        }

        /// <summary>
        /// A new channel starts on.
        /// </summary>
        private ChannelStateEnum channelState = ChannelStateEnum.STATE_ON;
        public ChannelStateEnum ChannelState {
            get {
                return this.channelState;
            }
            // Every write raises ChannelStateChangeEvent, even when the state is unchanged.
            // SetChannelStateWithoutEvent writes the same field silently.
            internal set {
                this.channelState = value;
                if (ChannelStateChangeEvent != null) {
                    ChannelStateChangeEvent(this, new ThreeParamEventArgs<ChannelStateEnum>(this.channelState, this.ChannelNumber, this.ApplicationType));
                }
            }
        }

        /// <summary>
        /// For callers that must change the state without notifying listeners. It has no event and
        /// no other side effect.
        /// </summary>
        public void SetChannelStateWithoutEvent(ChannelStateEnum state) {
            this.channelState = state;
        }

        /// <summary>
        /// True while the channel waits for the current application's next SweepRestartEvent.
        /// Full-sweep counting in PostProcessingParam_FinalDataEndSweepEvent is paused while it is
        /// true.
        /// </summary>
        bool listenToStartEvent;
        bool ListenToStartEvent {
            get {
                return this.listenToStartEvent;
            }
            // Turning it on always resets the channel's DSP sync state, but subscribes only when
            // not already listening, so the handler is attached at most once. Turning it off
            // unsubscribes only when listening. The -= works with a new delegate instance because
            // delegates for the same method on the same object compare equal.
            set {
                if (value) {
                    CurrentApplicationInt.AppActionClass.ResetChannelInSyncWithDSP();
                    
                    if (!listenToStartEvent) {
                        this.CurrentApplication.AppAccessPoint.PostProcessingParam.SweepRestartEvent += new EventHandler(PostProcessingParam_SweepRestartEvent);
                    }
                } else {
                    if (listenToStartEvent) {
                        this.CurrentApplication.AppAccessPoint.PostProcessingParam.SweepRestartEvent -= new EventHandler(PostProcessingParam_SweepRestartEvent);
                    }
                }
                this.listenToStartEvent = value;
            }
        }

        /// <summary>
        /// True from a wait request until the requested sweeps are done. Setting it true clears
        /// WFSCompleted, so a caller polling that flag sees the new wait as still pending.
        /// </summary>
        private bool wfsSent;
        private bool WfsSent {
            get { return this.wfsSent; }
            set {
                this.wfsSent = value;
                if (value == true) {
                    this.WFSCompleted = false;
                }
            }
        }

        /// <summary>
        /// One-shot: once the restart arrives, the channel stops listening for it. If a full-sweep
        /// wait is pending, end-of-sweep counting starts now, so only sweeps begun after the
        /// restart are counted.
        /// </summary>
        private void PostProcessingParam_SweepRestartEvent(object sender, EventArgs e) {
            if (WfsSent) {                
                ListenForFullSweep = true;
            }
            ListenToStartEvent = false;
        }

        /// <summary>
        /// Number of end-of-sweep notifications the current wait needs; set by
        /// HandleWFSAndInformListener.
        /// </summary>
        int fullSweepCountNeeded = 1;
        internal int FullSweepCountNeeded {
            get { return this.fullSweepCountNeeded; }
            set { this.fullSweepCountNeeded = value; }
        }

        internal int FullSweepCount {
            get { return this.fullSweepCount; }
            set { this.fullSweepCount = value; }
        }

        /// <summary>
        /// Starts listening for the restart and marks that a restart was sent, so a following
        /// WaitFullSweepAndInformListener needs only count sweeps instead of twice that many. It
        /// then spins, yielding the thread, until SysCtrl reports no action pending, so queued
        /// setting actions finish before the sweep restarts. Single-sweep hold functions take one
        /// single sweep; any other hold function restarts the sweep. With ChannelsAllSweep the hold
        /// setup acts on every channel; otherwise only this channel's hold is used.
        /// </summary>
        public void RestartSweep() {
            ListenToStartEvent = true;
            restartSent = true;
            WFSCompleted = false;
            while (SysCtrl.AnyActionOn()) {
                Thread.Sleep(0);
            }
            if ((Hold.Function == HoldFunctionEnum.ChannelSingle) ||
                (Hold.Function == HoldFunctionEnum.ChannelAllSingle)) {
                if (this.SysCtrl.ChannelCollection.ChannelsAllSweep) {
                    this.SysCtrl.HoldSetup.SingleSweepHoldAllChannels();
                } else {
                    Hold.SingleSweepHoldChannel();
                }
            } else {
                if (this.SysCtrl.ChannelCollection.ChannelsAllSweep) {
                    this.SysCtrl.HoldSetup.RestartAllChannels();
                } else {
                    this.Hold.RestartSweep();
                }
            }
        }

        /// <summary>
        /// Stops waiting for a restart and clears restartSent, so the next wait needs twice the
        /// sweeps. Only the ChannelHold and ChannelAllSingle hold functions stop the sweep; any
        /// other leaves it running. The flags are changed in every case.
        /// </summary>
        public void HoldSweep() {
            ListenToStartEvent = false;
            restartSent = false;
            WFSCompleted = false;
            if ((Hold.Function == HoldFunctionEnum.ChannelHold) ||
                (Hold.Function == HoldFunctionEnum.ChannelAllSingle)) {
                if (this.SysCtrl.ChannelCollection.ChannelsAllSweep) {
                    this.SysCtrl.HoldSetup.HoldAllChannels();
                } else {
                    Hold.HoldChannel();
                }
            }
        }

        /// <summary>
        /// Waits for one full sweep; the work is done in HandleWFSAndInformListener.
        /// </summary>
        public void WaitFullSweepAndInformListener() {
            HandleWFSAndInformListener(1);
        }
        
        /// <summary>
        /// This routine is mainly for GPIB user to determine if the instrument has completed
        /// the requested number of sweeps before reading out of the data
        /// </summary>
        /// <param name="count"></param>
        private void HandleWFSAndInformListener(int count) {
            // Counts below one are treated as one. After a RestartSweep, count notifications
            // suffice, restartSent is consumed, and counting starts only once the restart event
            // arrives. Without a restart, twice the count is needed and counting starts at once: a
            // request for 3 needs 6 end-of-sweep notifications.
            if (count <= 0) { count = 1; }
            WfsSent = true;      
            // Reset before the counters are set, so a caller blocking on FinalDataEOS waits for
            // this request instead of seeing an earlier completion.
            FinalDataEOS.Reset();
            if (restartSent) {
                FullSweepCountNeeded = count;
                if (!ListenForFullSweep) {
                    ListenForFullSweep = true;
                }
                restartSent = false;
            } else {
                FullSweepCountNeeded = 2 * count;
                ListenForFullSweep = true;
            }

            FullSweepCount = 0;
        }

        /// <summary>
        /// Overload of WaitFullSweepAndInformListener()
        /// </summary>
        /// <param name="count">
        /// The number of full sweeps to wait for before sending out the EOS event
        /// </param>
        public void WaitFullSweepAndInformListener(int count) {
            HandleWFSAndInformListener(count);
        }

        bool listenForFullSweep;
        /// <summary>
        /// Subscribes or unsubscribes the end-of-sweep handler only when the value changes, so
        /// repeated writes of true never attach it twice.
        /// </summary>
        bool ListenForFullSweep {
            get {
                return this.listenForFullSweep;
            }
            set {
                if (this.listenForFullSweep != value) {
                    this.listenForFullSweep = value;
                    if (this.listenForFullSweep) {
                        this.CurrentApplication.AppAccessPoint.PostProcessingParam.FinalDataEndSweepEvent += new EventHandler(this.PostProcessingParam_FinalDataEndSweepEvent);
                    } else {
                        this.CurrentApplication.AppAccessPoint.PostProcessingParam.FinalDataEndSweepEvent -= new EventHandler(this.PostProcessingParam_FinalDataEndSweepEvent);
                    }
                }
            }
        }

        /// <summary>
        /// This routine is called after the total amount of requested sweeps have been 
        /// completed for external user. Since we never hold on down conversion and source units
        /// in network mode, half of the num of sweeps is the required number of data to be completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PostProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e) {
            // Counts only while listening for full sweeps and no longer waiting for a restart. On
            // reaching the needed count the wait ends: WFSCompleted is set, listening stops,
            // FinalDataEndOfSweepEvent fires and FinalDataEOS releases a blocked waiter. Below the
            // count, single-sweep hold functions trigger the next single sweep and commit the
            // application. For example, with FullSweepCountNeeded 2, the first notification starts
            // a second sweep and the second notification completes the wait.
            if (!listenToStartEvent && listenForFullSweep) {
                FullSweepCount++;
            }
            // This comparison runs even when nothing was counted. A count above the needed number
            // matches neither branch.
            if (FullSweepCount == FullSweepCountNeeded) {
                WFSCompleted = true;
                WfsSent = false;
                ListenForFullSweep = false;
                if (FinalDataEndOfSweepEvent != null) {
                    FinalDataEndOfSweepEvent(this, new ThreeParamEventArgs<ChannelEnum>(ChannelNumber, this.ChannelNumber, this.ApplicationType));
                }
                FinalDataEOS.Set();
            } else if (FullSweepCount < FullSweepCountNeeded) {
                if ((Hold.Function == HoldFunctionEnum.ChannelSingle) ||
                    (Hold.Function == HoldFunctionEnum.ChannelAllSingle)) {
                    if (this.SysCtrl.ChannelCollection.ChannelsAllSweep) {
                        this.SysCtrl.HoldSetup.SingleSweepHoldAllChannels();
                    } else {
                        Hold.SingleSweepHoldChannel();
                    }
                    this.CurrentApplicationInt.Commit();
                }
            }
        }

        [NonSerialized]
        private AutoResetEvent finalDataEos;
        /// <summary>
        /// Signalled once per completed wait. As an AutoResetEvent it releases a single waiter and
        /// then clears itself.
        /// </summary>
        public AutoResetEvent FinalDataEOS {
            get {
                return finalDataEos;
            }
            internal set {
                finalDataEos = value;
            }
        }

        /// <summary>
        /// False while the active sweep type's point list has an update pending in either the
        /// queued or the local action flags. Power sweeps check the power list; every other sweep
        /// type checks the frequency list. It is also false while post-processing is not
        /// synchronizing the display.
        /// </summary>
        public Boolean ChannelInSyncWithDSP {
            get {
                bool result = true;
                if (this.currentIntApp.AppAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep) {
                    if (CurrentApplicationInt.AppActionClass.ActionFlag.AnyOn(ActionBitField.Flag.UpdatePowerList) ||
                        CurrentApplicationInt.AppActionClass.LocalAction.AnyOn(ActionBitField.Flag.UpdatePowerList)) {
                        result = false;
                    }
                } else {
                    if (CurrentApplicationInt.AppActionClass.ActionFlag.AnyOn(ActionBitField.Flag.UpdateFreqList) ||
                        CurrentApplicationInt.AppActionClass.LocalAction.AnyOn(ActionBitField.Flag.UpdateFreqList)) {
                        result = false;
                    }
                }

                if (!this.CurrentApplication.AppAccessPoint.PostProcessingParam.SynchronizeDisplay) {
                    result = false;
                }
                   
                return result;
            }
        }

        /// <summary>
        /// Returns accessLock, creating a new one when the field is null.
        /// </summary>
        protected virtual object AccessLock {
            get {
                if (this.accessLock == null) {
                    accessLock = new object();
                }
                return this.accessLock;
            }
        }

        private bool wfsCompleted;
        /// <summary>
        /// Read and written under AccessLock, so a thread polling it sees the value set by the
        /// end-of-sweep handler.
        /// </summary>
        public bool WFSCompleted {
            get {
                bool result = false;
                lock (this.AccessLock) {
                    result = this.wfsCompleted;
                }
                return result;
            }
            set {
                lock (this.AccessLock) {
                    if (wfsCompleted != value) {
                        wfsCompleted = value;
                    }
                }
            }
        }

        /// <summary>
        /// Tells the current application's markers and limits about the mode before raising the
        /// event. The current application must be an ApplicationBase, or the cast throws.
        /// </summary>
        public void UpdateHorizontalSweepType() {
            ((ApplicationBase)CurrentApplication).InformMarkerModeChange();
            ((ApplicationBase)CurrentApplication).InformLimitModeChange();
            if (HorizontalSweepTypeChangeEvent != null) {
                HorizontalSweepTypeChangeEvent(this, new ThreeParamEventArgs<SegSweepType>(HorizontalSweepType));
            }
        }

        /// <summary>
        /// FREQUENCYBASED only when the current sweep is linear segmented and the
        /// transmission/reflection application's segmented sweep is in frequency-based display
        /// mode; otherwise SIMPLESWEEP. The segmented setting comes from the TransmissionReflection
        /// entry of ApplicationObjects even when another application is current.
        /// </summary>
        public SegSweepType HorizontalSweepType {
            get {
                SegSweepType result = SegSweepType.SIMPLESWEEP;
                if (CurrentApplication.SweepType == SweepTypeEnum.LinearSegmentedFrequencySweep &&
                   ((TransmisionReflection)ApplicationObjects[ApplicationEnum.TransmissionReflection]).LinearSegmentedSweep.FreqBased.IsFrequencyBasedDisplayMode) {
                    result = SegSweepType.FREQUENCYBASED;
                }
                return result;
            }
        }

        /// <summary>
        /// Always the TransmissionReflection application's synchronization object, whichever
        /// application is current.
        /// </summary>
        public object ChannelSynchObject {
            get {
                return ApplicationObjects[ApplicationEnum.TransmissionReflection].AppAccessPoint.ChannelSynObject;
            }
        }
        /// <summary>
        /// Starts from a per-model ceiling: 3201, 20001, 16001 or 20001, and 25000 for any other
        /// model. A list frequency sweep lowers it to 401. With ignoreMS, or with the receiver
        /// offset option plus multiple source or IsMMWavePanorama on, the value passes through
        /// findMaxPoint. A calibrated, non-interpolated transmission/reflection channel is then
        /// capped at the cal's point count: on VNAModel3 with a 201-point cal, 16001 becomes 201.
        /// </summary>
        public Int32 GetMaxPointsAllow(bool ignoreMS) {
            Int32 max;

            if (this.SysCtrl.ValleNor == ValleNor.VNAModel2)
                max = 3201;
            else if (this.SysCtrl.ValleNor == ValleNor.VNAModel1)
                max = 20001;
            else if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                max = 16001;
            else if (this.SysCtrl.ValleNor == ValleNor.VNAModel4)
                max = 20001;
            else
                max = 25000;
            
            if (this.CurrentApplication.AppAccessPoint.ActiveSweepType == SweepTypeEnum.ListFrequencySweep)
                max = 401;

            if (ignoreMS) {
                max = findMaxPoint(max);
            } else if (this.IsRcvrOffsetOptionAvail) {
                if (this.CurrentApplication.MultipleSource.IsMultipleSourceOn ||
                    this.CurrentApplication.TestSet.IsMMWavePanorama) {
                    max = findMaxPoint(max);
                }
            }

            if (this.ApplicationType == ApplicationEnum.TransmissionReflection) {
                //No cal state
                if (!this.TransmisionReflection.RFCalibrator.CalStatus) {

                } else {
                    //Interpolate state
                    if (this.TransmisionReflection.RFCalibrator.Interpolation) {

                    } else {
                        //Full cal
                        if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints < max) {
                            max =  this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints;
                        }
                    }
                }
            }
            return max;
        }

        private int findMaxPoint(int max)
        {
            return max;
        }

        /// <summary>
        /// Uses the same model ceilings as GetMaxPointsAllow, with these differences. A list
        /// frequency sweep gives 401 and skips the receiver offset step. IsMMWavePanorama counts
        /// only on VNAModel3. The cal cap applies only when the cal's sweep type matches the
        /// current sweep type.
        /// </summary>
        public Int32 MaxPointsAllow {
            get {
                Int32 max;
                if (this.SysCtrl.ValleNor == ValleNor.VNAModel2)
                    max = 3201;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel1)
                    max = 20001;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                    max = 16001;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel4)
                    max = 20001;
                else
                    max = 25000;

                if (this.CurrentApplication.AppAccessPoint.ActiveSweepType == SweepTypeEnum.ListFrequencySweep) {
                    max = 401;
                } else {
                    if (this.IsRcvrOffsetOptionAvail) {
                        if (this.CurrentApplication.MultipleSource.IsMultipleSourceOn ||
                            (this.CurrentApplication.TestSet.IsMMWavePanorama && this.SysCtrl.ValleNor == ValleNor.VNAModel3)) {
                            max = findMaxPoint(max);
                        }
                    }
                }

                if (this.ApplicationType == ApplicationEnum.TransmissionReflection) {
                    //No cal state
                    if (!this.TransmisionReflection.RFCalibrator.CalStatus) {

                    } else {
                        //Interpolate state
                        if (this.TransmisionReflection.RFCalibrator.Interpolation) {

                        } else {
                            //Full cal
                            if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalSweepType == this.TransmisionReflection.SweepType) {
                                // A matching power sweep cal caps the points unless all valid
                                // ports were calibrated in a single power. Any other matching cal
                                // caps them unless it was taken in CW mode.
                                if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalSweepType == SweepTypeEnum.PowerSweep) {
                                    //if "All valid port in one sweep" == true: The max point = channel max;
                                    if (!this.TransmisionReflection.RFCalibrator.ExistingCal.PowerSweepSetup.AllValidPortInSinglePower) {
                                        if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints < max) {
                                            max =  this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints;
                                        }
                                    } else {

                                    }
                                } else {
                                    if (!this.TransmisionReflection.RFCalibrator.ExistingCal.CwMode) {
                                        if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints < max) {
                                            max = this.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints;
                                        }
                                    }
                                }
                            } else {
                                // When the cal was taken with another sweep type, a current list
                                // frequency sweep still gets 401 and other sweeps keep the
                                // ceiling.
                                if (this.TransmisionReflection.SweepType == SweepTypeEnum.ListFrequencySweep) {
                                    max = 401;
                                }
                            }
                        }
                    }
                }

                return max;
            }
        }

        /// <summary>
        /// The point ceiling without any cal cap. The model limit, 401 for a list sweep and the
        /// receiver offset step apply as usual. A transmission/reflection application in a list
        /// frequency sweep is also capped at 401, checked on that application's sweep type rather
        /// than the active one.
        /// </summary>
        internal Int32 MaxPointsAllowIgnoringCal {
            get {
                Int32 max;
                if (this.SysCtrl.ValleNor == ValleNor.VNAModel2)
                    max = 3201;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel1)
                    max = 20001;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel3)
                    max = 16001;
                else if (this.SysCtrl.ValleNor == ValleNor.VNAModel4)
                    max = 20001;
                else
                    max = 25000;

                if (this.CurrentApplication.AppAccessPoint.ActiveSweepType == SweepTypeEnum.ListFrequencySweep) {
                    max = 401;
                }

                if (this.IsRcvrOffsetOptionAvail) {
                    if (this.CurrentApplication.MultipleSource.IsMultipleSourceOn ||
                        this.CurrentApplication.TestSet.IsMMWavePanorama) {
                        max = findMaxPoint(max);
                    }
                }

                if (this.ApplicationType == ApplicationEnum.TransmissionReflection) {
                    if (this.TransmisionReflection.SweepType == SweepTypeEnum.ListFrequencySweep) {
                        if (max > 401)
                            max = 401;
                    }
                }

                return max;
            }
        }

        /// <summary>
        /// Lowest allowed frequency, built up from a starting value of SysConfig.LowSrcFreqFudge.
        /// With the receiver offset option, multiple source replaces it with its start frequency,
        /// and IsMMWavePanorama without IsPanorama replaces it with the band start (that one wins
        /// if both apply). An active external port test set and a transmission/reflection cal of
        /// the current sweep type can only raise it. For example, a start of 10, a test set low of
        /// 50 and a cal start of 100 give 100.
        /// </summary>
        public double MinFreqAllow {
            get {
                double min = SysConfig.LowSrcFreqFudge;
                if (IsRcvrOffsetOptionAvail) {
                    if (this.CurrentApplication.MultipleSource.IsMultipleSourceOn) {
                        min = this.CurrentApplication.MultipleSource.StartFreq;
                    }

                    if (this.CurrentApplication.TestSet.IsMMWavePanorama) {
                        if (!this.CurrentApplication.TestSet.IsPanorama) {
                            min = this.CurrentApplication.TestSet.BandStartFreq;
                        }
                    }
                }

                if (SysConfig.IsExternalPortsTestSetOn && SysConfig.ExtTestSetInfo.LowFreq > min) {
                    min = SysConfig.ExtTestSetInfo.LowFreq;
                }

                if (this.ApplicationType == ApplicationEnum.TransmissionReflection) {
                    //No cal state
                    if (this.TransmisionReflection.RFCalibrator.CalStatus) {
                        if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalSweepType == this.TransmisionReflection.SweepType) {
                            if (this.TransmisionReflection.RFCalibrator.ExistingCal.StartFrequency > min) {
                                min = this.TransmisionReflection.RFCalibrator.ExistingCal.StartFrequency;
                            }
                        }
                    }
                }
                return min;
            }
        }

        /// <summary>
        /// The upper counterpart of MinFreqAllow. SlidingSpectrum configurations start from 120E9
        /// and skip the receiver offset step. Otherwise the multiple source stop, then the
        /// IsMMWavePanorama band stop, replace the default; here the band stop is used without the
        /// IsPanorama check made for the minimum. The external test set and a matching cal can only
        /// lower it.
        /// </summary>
        public double MaxFreqAllow {
            get {
                double max = SysConfig.HighSrcFreqFudge;
                if (CurrentApplication.AppConfigType == AppConfigType.SlidingSpectrum) {
                    max = 120E9;
                } else if (IsRcvrOffsetOptionAvail) {
                    if (this.CurrentApplication.MultipleSource.IsMultipleSourceOn) {
                        max = this.CurrentApplication.MultipleSource.StopFreq;
                    }
                    if (this.CurrentApplication.TestSet.IsMMWavePanorama) {
                        max = this.CurrentApplication.TestSet.BandStopFreq;
                    }
                }

                if (SysConfig.IsExternalPortsTestSetOn && SysConfig.ExtTestSetInfo.HighFreq < max) {
                    max = SysConfig.ExtTestSetInfo.HighFreq;
                }
                if (this.ApplicationType == ApplicationEnum.TransmissionReflection) {
                    //No cal state
                    if (this.TransmisionReflection.RFCalibrator.CalStatus) {
                        if (this.TransmisionReflection.RFCalibrator.ExistingCal.CalSweepType == this.TransmisionReflection.SweepType) {
                            if (this.TransmisionReflection.RFCalibrator.ExistingCal.StopFrequency < max) {
                                max = this.TransmisionReflection.RFCalibrator.ExistingCal.StopFrequency;
                            }
                        }
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// The existing cal's reference impedance when a cal exists, otherwise 50. It is always
        /// read from the transmission/reflection application, whichever application is current.
        /// </summary>
        public float ReferenceImpedance {
            get {
                if (this.TransmisionReflection.RFCalibrator.CalExist) {
                    return (float)this.TransmisionReflection.RFCalibrator.ExistingCal.RefImpedance;
                } else {
                    return 50.0F;
                }
            }
        }

        /// <summary>
        /// Only the file name is checked here; SysCtrl does the saving of this channel's setup and
        /// cal. A bad name raises VNAArgumentException before anything is written.
        /// </summary>
        public void SaveChannelSetupAndCal(string pathName) {
            if (HelperFunctions.IsValidFileName(pathName)) {
                this.SysCtrl.SaveSingleChannelSetupAndCal(pathName, this.channelNumber);
            } else {
                throw new VNAArgumentException(ExceptionEnum.INVALID_FILE, "Invalid file.", "Invalid File Name");
            }
        }
        /// <summary>
        /// Checks the file itself with IsValidFile, not just its name, and reports a bad file as
        /// VNASystemException FILECORRUPTED. SysCtrl takes the channel number first here, but the
        /// path first when saving.
        /// </summary>
        public void RecallChannelSetupAndCal(string pathName) {
            try {
                if (!HelperFunctions.IsValidFile(pathName)) {
                    throw new VNASystemException(ExceptionEnum.FILECORRUPTED, "Invalid File", "Invalid file");
                }
                this.SysCtrl.RecallSingleChannelSetupAndCal(this.channelNumber, pathName);
            } catch (VNASystemException ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Same name check as SaveChannelSetupAndCal, but saves the setup only.
        /// </summary>
        public void SaveChannelSetup(string pathName) {
            if (HelperFunctions.IsValidFileName(pathName)) {
                this.SysCtrl.SaveSingleChannelSetup(pathName, this.channelNumber);
            } else {
                throw new VNAArgumentException(ExceptionEnum.INVALID_FILE, "Invalid file.", "Invalid File Name");
            }
        }
        /// <summary>
        /// Same file check as RecallChannelSetupAndCal, but recalls the setup only.
        /// </summary>
        public void RecallChannelSetup(string pathName) {
            try {
                if (!HelperFunctions.IsValidFile(pathName)) {
                    throw new VNASystemException(ExceptionEnum.FILECORRUPTED, "Invalid File", "Invalid file");
                }
                this.SysCtrl.RecallSingleChannelSetup(this.channelNumber, pathName);
            } catch (VNASystemException ex) {
                throw ex;
            }
        }

        private Boolean samplerBounce;
        public Boolean SamplerBounce {
            get {
                return samplerBounce;
            }
            // Turning it on is refused with VNAArgumentException while an external port test set
            // is on; turning it off is always allowed. Other exceptions are logged and swallowed.
            // The finally block runs on every write, including refused and unchanged ones: it sets
            // the translation config flag and raises SamplerBounceChangeEvent with the stored
            // value, so a refused request reports the old value.
            set {
                try {
                    if (value != samplerBounce) {
                        if (value && SysConfig.IsExternalPortsTestSetOn) {
                            throw new VNAArgumentException(ExceptionEnum.BAD_COMBINATION, "Not allowed with External port test set.", "Not allowed.");
                        }
                        samplerBounce = value;
                    }
                } catch (VNAArgumentException e) {
                    throw e;
                } catch (Exception e) {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting sampler bounce.", e);
                } finally {
                    // Inform DSP to update translation loss
                    CurrentApplicationInt.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    CurrentApplicationInt.AppActionClass.SettingChanges();

                    // Fire event
                    if (SamplerBounceChangeEvent != null) {
                        SamplerBounceChangeEvent(this, new ThreeParamEventArgs<bool>(this.samplerBounce, this.channelNumber, this.ApplicationType));
                    }
                }
            }
        }

        /// <summary>
        /// The current application must be an ApplicationBase for this cast to succeed.
        /// </summary>
        internal void HandleAllocate4PortParams() {
            ((ApplicationBase)CurrentApplication).Allocate4PortsParams();
        }

        // Internal storage for abstraction

        private Validator<UInt16> numberOfDivisionValidator;
        private IIApplicationBase currentIntApp;

        private IIChannelCollection parent;
        private bool restartSent;
        private int fullSweepCount;
        private bool rcvrOffsetOptionsAvailable;
        /// <summary>
        /// Uses the live option from SysConfig when SysConfig is present. Otherwise it uses the
        /// value restored by deserialization, which is false for a channel built by the public
        /// constructor.
        /// </summary>
        private bool IsRcvrOffsetOptionAvail {
            get {
                bool result = this.rcvrOffsetOptionsAvailable;
                if ( SysConfig != null) {
                    result = this.SysConfig.OptionsAvailable.ReceiverOffset_007;
                }
                return result;
            }
        }
        #endregion

        #region IChannel measurement type, ports, x-axis and power cal files
        /// <summary>
        /// A new channel starts as a transmission/reflection measurement.
        /// </summary>
        private ApplicationMeasurementEnum applicationMeasurementType = ApplicationMeasurementEnum.TRANSMISSION_REFLECTION;
        public ApplicationMeasurementEnum ApplicationMeasurementType {
            get { return this.applicationMeasurementType; }
            set { this.applicationMeasurementType = value; }
        }

        public DualDrivePorts DualDrivingPorts { get; set; }

        /// <summary>
        /// Created once and handed out without copying, so callers edit this same dictionary.
        /// </summary>
        private readonly IDictionary<int, string> equationEditorInvalidChannels = new Dictionary<int, string>();
        public IDictionary<int, string> EquationEditorInvalidChannels {
            get { return this.equationEditorInvalidChannels; }
        }

        /// <summary>One bit (1 &lt;&lt; port number) for each port the channel's frequency sweep drives.</summary>
        public ushort SourcePortsBitField {
            // Each port in the linear frequency sweep's power collection sets bit 1 << port
            // number. Ports 1 and 2 set bits 1 and 2, giving 6. A port listed twice adds nothing
            // new.
            get {
                ushort bits = 0;
                foreach (IPortPower pwr in this.CurrentApplication.LinearFrequencySweep.PortPowerCollection) {
                    bits |= (ushort)(1 << (int)pwr.PortNum);
                }
                return bits;
            }
        }

        /// <summary>Each port of the channel receives as well as drives.</summary>
        public ushort ReceiverPortsBitField {
            get { return this.SourcePortsBitField; }
        }

        public bool RFCombinerSwitchOn { get; set; }

        public int DetachedViewCount { get; set; }

        private XAxisDisplayEnum xAxisDisplaySelection = XAxisDisplayEnum.RF;
        public event EventHandler<ThreeParamEventArgs<XAxisDisplayEnum>> XAxisDisplayChangedEvent;
        /// <summary>
        /// Raises XAxisDisplayChangedEvent only when the selection actually changes.
        /// InformListenerOfXAxisDisplayChange re-raises it unconditionally.
        /// </summary>
        public XAxisDisplayEnum XAxisDisplaySelection {
            get { return this.xAxisDisplaySelection; }
            set {
                if (this.xAxisDisplaySelection != value) {
                    this.xAxisDisplaySelection = value;
                    if (this.XAxisDisplayChangedEvent != null) {
                        this.XAxisDisplayChangedEvent(this, new ThreeParamEventArgs<XAxisDisplayEnum>(value, this.channelNumber, this.applicationType));
                    }
                }
            }
        }

        public string UserPort1LinearPowerCalFile { get; set; }
        public string UserPort2LinearPowerCalFile { get; set; }
        public string UserPort1FlatPowerCalFile { get; set; }
        public string UserPort2FlatPowerCalFile { get; set; }

        private MTEnum.ALCInput alcInput = MTEnum.ALCInput.INT;
        public MTEnum.ALCInput ALCInput {
            get { return this.alcInput; }
            set { this.alcInput = value; }
        }

        /// <summary>
        /// False when the current application has no multiple source. CurrentApplication itself
        /// must not be null.
        /// </summary>
        public bool InMixer {
            get { return this.CurrentApplication.MultipleSource != null && this.CurrentApplication.MultipleSource.InMixer; }
        }

        /// <summary>A pulse measurement whose digitizer setup is not in point-in-pulse mode.</summary>
        public bool IsInPulseNonPIP {
            get {
                // The as-cast yields null when there is no current application or its access point
                // is not an IIApplicationAccessPoint. In either case the result is false instead
                // of an exception.
                IIApplicationAccessPoint components = this.CurrentApplication == null ? null : this.CurrentApplication.AppAccessPoint as IIApplicationAccessPoint;
                return this.IsPulseMeasurement && components != null && components.ActiveDigitzerSetup != null
                    && components.ActiveDigitzerSetup.IsNotPIPMode;
            }
        }

        private bool IsPulseMeasurement {
            get {
                // Exactly these five measurement types count as pulse; every other type does not.
                return this.applicationMeasurementType == ApplicationMeasurementEnum.Pulse
                    || this.applicationMeasurementType == ApplicationMeasurementEnum.PulseApp
                    || this.applicationMeasurementType == ApplicationMeasurementEnum.Pulsed
                    || this.applicationMeasurementType == ApplicationMeasurementEnum.PulseMeasure
                    || this.applicationMeasurementType == ApplicationMeasurementEnum.PulseProfile;
            }
        }

        public bool AnnotationXAxisIsOn { get; set; }

        private IPowerSweepEde powerSweepEde;
        public IPowerSweepEde PowerSweepEde {
            get {
                // Created on the first read with the channel number current at that time, and
                // reused on every later read.
                if (this.powerSweepEde == null) {
                    this.powerSweepEde = new PowerSweepEde(this.channelNumber);
                }
                return this.powerSweepEde;
            }
        }

        /// <summary>The x axis shows time when the linear frequency sweep is in CW mode.</summary>
        public bool IsCWTimeAxisAllowedAndInUse() {
            return this.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn;
        }

        /// <summary>A pulse measurement that levels point by point.</summary>
        public bool IsPCControlPointByPoint {
            get {
                // Same null handling as IsInPulseNonPIP. A pulse measurement without a pulse setup
                // reads as false.
                IIApplicationAccessPoint components = this.CurrentApplication == null ? null : this.CurrentApplication.AppAccessPoint as IIApplicationAccessPoint;
                return this.IsPulseMeasurement && components != null && components.PulseSetup != null
                    && components.PulseSetup.LevelingMode == MTEnum.PulseLevelingMode.PointByPoint;
            }
        }

        /// <summary>
        /// Builds every port's pulse power cal table for the frequency sweep from its flatness cal.
        /// </summary>
        internal void InterpolateAllPortsPulseFlatnessPowerCalBuffers()
        {
            // Every port's flatness cal is interpolated onto the same frequency list from the
            // access point. Each port's FlatTestPort must be a FlatTestPortCalibration, or the
            // cast throws.
            List<double> freqList = this.CurrentApplication.AppAccessPoint.FrequencyList;
            foreach (IPortPower portPower in this.CurrentApplication.LinearFrequencySweep.PortPowerCollection)
            {
                ((FlatTestPortCalibration)portPower.FlatTestPort).InterpolatePulseBuffers(freqList);
            }
        }

        /// <summary>
        /// Builds every port's pulse power cal table for the power sweep from its linearity cal.
        /// </summary>
        internal void InterpolateAllPortsPulseLinearPowerCalBuffers()
        {
            // Every port uses the sweep's frequency and point count together with its own start
            // and stop power. Each LinearPowerCal must be the concrete LinearPowerCal type.
            ILinearPowerSweep powerSweep = this.CurrentApplication.LinearPowerSweep;
            foreach (IPowerSweepPortPower portPower in powerSweep.PowerSweepPortPowerCollection)
            {
                ((LinearPowerCal)portPower.LinearPowerCal).InterpolatePulseBuffers(powerSweep.FrequencyUsed,
                    portPower.StartPower, portPower.StopPower, powerSweep.NumPoints);
            }
        }
        /// <summary>
        /// Tells the UI that the channel's information (application, sweep, settings) changed, so
        /// that it redraws the channel: the application change event, with the application as is.
        /// </summary>
        public void InformUIToUpdateChannelInfo() {
            // Unlike the ApplicationType setter, this sets no action flag and calls no
            // SettingChanges; it only notifies.
            if (this.ApplicationChangeEvent != null) {
                this.ApplicationChangeEvent(this, new ThreeParamEventArgs<ApplicationEnum>(this.applicationType, this.channelNumber, this.applicationType));
            }
        }

        /// <summary>Tells the listeners the x axis selection again (its meaning changed).</summary>
        public void InformListenerOfXAxisDisplayChange() {
            if (this.XAxisDisplayChangedEvent != null) {
                this.XAxisDisplayChangedEvent(this, new ThreeParamEventArgs<XAxisDisplayEnum>(this.xAxisDisplaySelection, this.channelNumber, this.applicationType));
            }
        }

        /// <summary>Sets the measurement type with no preset of the channel's applications.</summary>
        public void SetApplicationMeasurementTypeWithoutPresetting(ApplicationMeasurementEnum type) {
            // Writes the field directly. The ApplicationMeasurementType setter does the same, so
            // neither one presets the applications.
            this.applicationMeasurementType = type;
        }

        /// <summary>The channel's dual drive ports as set, with no validation against the sources.</summary>
        public DualDrivePorts GetDualDrivePortIgnoreValidation() {
            return this.DualDrivingPorts;
        }
        #endregion

        /// <summary>The channel drives the true-mode stimulus (it has one, and its TMS mode is not off).</summary>
        public bool IsInTMSDrive {
            // TransmisionReflection must be assigned. A missing true-mode stimulus counts as not
            // driving.
            get { return this.TransmisionReflection.TrueModeStimulus != null && this.TransmisionReflection.TrueModeStimulus.TMSMode != MTEnum.TMSState.Off; }
        }

        /// <summary>The channel asks the DSP for coherent true-mode stimulus sweeps.</summary>
        public bool TMSCoherence { get; set; }

        /// <summary>
        /// A new channel starts with RF power on.
        /// </summary>
        private bool rfPowerState = true;
        /// <summary>The sources' RF power is on (the DSP configuration sends IsRFPowerOff as its opposite).</summary>
        public bool RFPowerState {
            get { return this.rfPowerState; }
            set { this.rfPowerState = value; }
        }
    }
}
