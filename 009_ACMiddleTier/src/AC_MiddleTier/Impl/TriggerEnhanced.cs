/*
 * Keeps the instrument's trigger setup: the trigger mode, plus a map from each trigger signal to
 * the line and line type it uses. The TriggerMode setter decides which modes are allowed in
 * troubleshooting and calibration states, and a return to internal resets every route to its
 * front-panel default. Route edits pass ValidateTriggerConfig and then the shared-line check in
 * ValidateCasesTwoandFour before they are stored, and each stored change raises the location or
 * line-type event tied to that trigger. Changes reach the hardware only when the
 * DSPSystemMeasConfig action flag is set and SettingChanges runs. The map is built lazily by the
 * TriggerAssignmentCollection getter, and the mode and map are carried through serialization and
 * cloning.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_IntCommonInterfaces;
using System.Collections.Generic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The event helpers treat EXTTrigger and GPIBTrigger as inputs, and ReadyForTrigger, Sweep,
    /// Done and TriggerOut as outputs. The default map holds one entry for each of these six
    /// triggers.
    /// </summary>
    [Serializable()]
    internal class TriggerEnhanced : MTObjectsWithSystemControl, ITrigger, ISerializable
    {
        private MTEnum.TriggerType manualType = MTEnum.TriggerType.Immediate;
        private MTEnum.TriggerType externalType = MTEnum.TriggerType.Immediate;
        private MTEnum.TriggerType gpibType = MTEnum.TriggerType.Immediate;
        /// <summary>
        /// The current mode. It is written only by the TriggerMode setter, the serialization
        /// constructor and InitializeFromClone, and only the setter applies the state rules and the
        /// route reset.
        /// </summary>
        private MTEnum.TriggerMode mode = MTEnum.TriggerMode.internalTrigger;
        private bool isTriggerHandshakeOn = false;
        private float delay = 0;
        private float minTriggerDelay = 0;              // for now, we have no lower limit
        private float maxTriggerDelay = 10f;            // for now, we cap at 10 s.
        private bool triggerPostiveEdge = false;
        private int triggerDelayResolution = 9;     // 11->2 ms; 9->500 us; 6->62.5us; (skipped resolutions of 7,8,10, all else are ignored)
        private bool restoreTriggerModeNeeded = false;
        /// <summary>
        /// One entry per trigger, keyed by trigger. It is null after construction unless ValleNor
        /// was Unrecognized; the TriggerAssignmentCollection getter then builds it on first read.
        /// Members that use the field directly, such as AddTriggerAssignmentToCollection and
        /// ValidateTriggerAssignmentandAddifSuccessful, need it built beforehand.
        /// </summary>
        private IDictionary<MTEnum.Triggers, TriggerAssignment> triggerAssignments;
        private MTEnum.BackPlaneTriggerLines backplaneTriggerLineSelect = MTEnum.BackPlaneTriggerLines.Unrecognized;
        private bool RestoreTriggerModeNeeded
        {
            get
            {
                return restoreTriggerModeNeeded;
            }
            set
            {
                restoreTriggerModeNeeded = value;
            }
        }

        /// <summary>
        /// The subscription comes first, so too-fast notices from the display utility are forwarded
        /// to the client from the start.
        /// </summary>
        public TriggerEnhanced(SystemControl sysControl)
            : base(sysControl)
        {
            // subscribe to interested channel wrapper events
            SysCtrl.DisplayInfoUtil.TriggerTooFastEvent += this.DisplayInfoUtil_TriggerTooFastEvent; 
            // The map is built here only when ValleNor is Unrecognized. Otherwise
            // triggerAssignments stays null until something reads TriggerAssignmentCollection, and
            // that read fills in the six defaults.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Unrecognized)
            {
                triggerAssignments = new Dictionary<MTEnum.Triggers, TriggerAssignment>();
                SetDefaults();
            }
        }
        public void SetToDefault()
        {
            // This goes through the setter, so a real change resets the routes, flags the
            // measurement config and raises TriggerModeChangeEvent. The setter's state rules never
            // refuse internal, so this step does not throw a refusal.
            TriggerMode = MTEnum.TriggerMode.internalTrigger;
            if (SysCtrl.ValleNor != MTEnum.ValleNor.Unrecognized)
            {
                // These go through the TriggerAssignmentCollection property, so they also build
                // the map if it is still null. AddTriggerAssignmentToCollection below relies on
                // that, because it uses the field directly.
                SetAllInputsImmediate();
                SetAllOutputsNotExported();
                if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.M9485A)
                    {
                        // This goes through the TriggerMode setter, so it throws while any channel
                        // is in RF or receiver calibration or while the system is in
                        // troubleshooting.
                        TriggerMode = MTEnum.TriggerMode.externalTrigger;
                    }
                    // GPIBTrigger is routed to PXIe100MHzTriggerLine0 as TrigReq and stored
                    // directly. ValidateTriggerConfig and the shared-line check are skipped, and
                    // no location or line-type event is raised for this change.
                    TriggerAssignment triggerAssignment = new TriggerAssignment();
                    triggerAssignment.Trigger = MTEnum.Triggers.GPIBTrigger;
                    triggerAssignment.TriggerLine = MTEnum.BackPlaneTriggerLines.PXIe100MHzTriggerLine0;
                    triggerAssignment.TriggerLineType = MTEnum.TriggerPXILineType.TrigReq;
                    if (!AddTriggerAssignmentToCollection(ref triggerAssignment))
                    {
                        throw new VNASystemException(ExceptionEnum.ConfigTriggerFailed, "Device Trigger Configuration failed, cannot function in the 4 port mode", "External Triggering");
                    }
                }
            }
        }
        /// <summary>
        /// Fills the map with one entry for each of the six triggers. It does nothing when the map
        /// is null, so callers create the dictionary first. It uses Add, so it must run on an empty
        /// map: a key that is already present makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void SetDefaults()
        {
            TriggerAssignment triggerAssignment = new TriggerAssignment(true);
            if (triggerAssignments != null)
            {
                MTEnum.Triggers[] triggers = new MTEnum.Triggers[] { MTEnum.Triggers.EXTTrigger, MTEnum.Triggers.GPIBTrigger, MTEnum.Triggers.ReadyForTrigger, MTEnum.Triggers.Sweep, MTEnum.Triggers.Done, MTEnum.Triggers.TriggerOut };
                foreach (MTEnum.Triggers trigger in triggers)
                {
                    // inputs default to the front trigger in, outgoing lines to the front trigger out
                    bool isInput = (trigger == MTEnum.Triggers.EXTTrigger) || (trigger == MTEnum.Triggers.GPIBTrigger);
                    triggerAssignment.Trigger = trigger;
                    triggerAssignment.TriggerLine = isInput ? MTEnum.BackPlaneTriggerLines.Front1TriggerIn : MTEnum.BackPlaneTriggerLines.Front2TriggerOut;
                    // Reserved with the not-valid flag is also what ValidateTriggerConfig gives
                    // any Reserved assignment, so the validators see the defaults like any other
                    // Reserved entry.
                    triggerAssignment.TriggerLineType = MTEnum.TriggerPXILineType.Reserved;
                    triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
                    triggerAssignments.Add(triggerAssignment.Trigger, triggerAssignment);
                }
            }
        }

        /// <summary>
        /// Forwards the display utility's too-fast notice to the client. The display type comes
        /// from the event and the text from configTriggerTooFastMessage.
        /// </summary>
        private void DisplayInfoUtil_TriggerTooFastEvent(object sender, OneParamEventArg<MTEnum.DisplayInfoType> e)
        {
            SysCtrl.InformClientOfDisplayMessage(configTriggerTooFastMessage(), e.Arg1);
        }

        private string configTriggerTooFastMessage()
        {
            return String.Empty;                // nothing to configure advise on yet
        }

        private bool AnyChannelHasExtSrcFastTrigger()
        {
            return (false);
        }

        private void CheckAndSetChannelExtSrcFastTriggerToDisable()
        {
        }

        #region TriggerInterface members
        /// <summary>
        /// Rules for a mode change: in troubleshooting only internal is accepted. While any channel
        /// is in RF or receiver calibration, moving to external is refused and moving to internal
        /// is allowed. Outside those states, any value is accepted.
        /// </summary>
        public MTEnum.TriggerMode TriggerMode
        {
            get { return mode; }
            // retVal holds the mode to commit, and the finally block commits it even when a
            // refusal is thrown. Example: the mode is externalTrigger in troubleshooting and a
            // caller asks for another non-internal mode. retVal becomes internal and the exception
            // is thrown, but finally still stores internal, resets all routes and flags the
            // measurement config before the exception reaches the caller.
            set
            {
                MTEnum.TriggerMode retVal = mode;
                try
                {
                    // Setting the current mode skips every rule below, but finally still raises
                    // TriggerModeChangeEvent with the unchanged mode.
                    if (mode != value)
                    {
                        if (SysCtrl.IsInTroubleshootingState == false)
                        {
                            // RF calibration is checked before receiver calibration, and both
                            // refuse anything but internal. A refusal leaves retVal at the old
                            // mode, so finally stores nothing and resets no routes.
                            if (SysCtrl.AnyChannelInRFCalState())
                            {
                                if (value != MTEnum.TriggerMode.internalTrigger)
                                {
                                    throw new VNASystemException(ExceptionEnum.TriggerConfigFail, "Not allowed to change Trigger Mode while in RFCalState.", "Not allowed.");
                                }
                                else
                                {
                                    retVal = value;
                                }
                            }
                            else if (SysCtrl.AnyChannelInRcvrCalState())
                            {
                                if (value != MTEnum.TriggerMode.internalTrigger)
                                {
                                    throw new VNASystemException(ExceptionEnum.TriggerConfigFail, "Not allowed to change Trigger Mode during rcvr cal.", "Not allowed.");
                                }
                                else
                                {
                                    retVal = value;
                                }

                            }
                            else
                            {
                                retVal = value;
                            }

                            // reset the sweep count in each channel
                            if(retVal == value)
                            {
                                // Reached only once the new mode is accepted, and before finally
                                // stores it. Each channel's post-processing sweep count is reset.
                                // In troubleshooting this reset is skipped.
                                foreach (IChannel channel in SysCtrl.ChannelCollection)
                                {
                                    channel.CurrentApplication.AppAccessPoint.PostProcessingParam.ResetSweepCount();
                                }
                            }
                        }
                        else
                        {
                            // In troubleshooting the committed mode is internal whatever was
                            // asked. A refused request therefore still drops an external mode back
                            // to internal.
                            retVal = MTEnum.TriggerMode.internalTrigger;
                            if (value != MTEnum.TriggerMode.internalTrigger)
                            {
                                throw new VNASystemException(ExceptionEnum.TriggerConfigFail, "Only Internal Trigger is allowed in Troubleshooting.", "Not allowed.");
                            }
                        }
                    }
                }
                catch (VNASystemException ex3)
                {
                    throw ex3;
                }
                catch (Exception ex2)
                {
                    // Other exceptions, for example from the sweep-count reset, are logged and not
                    // rethrown. retVal already equals the requested value by then, so a failure
                    // during the reset still leaves the new mode stored by finally.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to change triggerMode.", ex2);
                }
                finally
                {
                    if (mode != retVal)
                    {
                        mode = retVal;
                        // Returning to internal sends both inputs back to Front1TriggerIn and all
                        // four outputs to Front2TriggerOut with Reserved line type. Each route
                        // change raises its location and line-type events.
                        if (retVal == MTEnum.TriggerMode.internalTrigger)
                        {
                            SetAllInputsImmediate();
                            SetAllOutputsNotExported();
                        }
                        // This is the same flag-then-SettingChanges pair used by
                        // SendTriggeringConfigurationtoHardware and UpdateTriggerOutState.
                        SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                        SysCtrl.ActionClass.SettingChanges(); // apply the above changes only effective after Apply has been performed
                    }
                    // Raised on every set, changed or not, and also when a refusal exception is
                    // about to propagate. Handlers therefore always receive the mode actually in
                    // force.
                    if (m_triggerModeChange != null)
                    {
                        m_triggerModeChange(this, new OneParamEventArg<MTEnum.TriggerMode>(mode));
                    }
                }
            }
        }
        public bool ExternalTriggerDataReady
        {
            get { return false; }
        }
        public MTEnum.TriggerType ManualTriggerType
        {
            get { return manualType; }
            set 
            {                
            }
        }
        public MTEnum.TriggerType ExternalTriggerType
        {
            get { return externalType; }
            set
            {                              
            }
        }
        public MTEnum.TriggerType GPIBTriggerType
        {
            get { return gpibType; }
            set
            {
            }
        }
        public float TriggerDelay
        {
            get { return delay; }
            set
            {
            }
        }
        public bool IsTriggerHandshakeOn
        {
            get { return isTriggerHandshakeOn; }
            set
            {
            }
        }
        public bool TriggerPostiveEdge
        {
            get { return false; }
            set
            {
            }
        }

        public void StartTrigger()
        {            
        }

        #endregion

        #region TriggerInterface events
        /// <summary>
        /// Backing delegate for TriggerModeChangeEvent. It is raised from the TriggerMode setter's
        /// finally block and once by InitializeFromClone.
        /// </summary>
        private EventHandler<OneParamEventArg<MTEnum.TriggerMode>> m_triggerModeChange;
        /// <summary>
        /// Raised whenever TriggerMode of the Trigger class is set.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.TriggerMode>> TriggerModeChangeEvent
        {
            add
            {
                m_triggerModeChange += value;
            }
            remove
            {
                m_triggerModeChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerType>> m_manualTriggerTypeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerType>> ManualTriggerTypeChangeEvent
        {
            add
            {
                m_manualTriggerTypeChange += value;
            }
            remove
            {
                m_manualTriggerTypeChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerType>> m_externalTriggerTypeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerType>> ExternalTriggerTypeChangeEvent
        {
            add
            {
                m_externalTriggerTypeChange += value;
            }
            remove
            {
                m_externalTriggerTypeChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerType>> m_gpibTriggerTypeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerType>> GPIBTriggerTypeChangeEvent
        {
            add
            {
                m_gpibTriggerTypeChange += value;
            }
            remove
            {
                m_gpibTriggerTypeChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<float>> m_triggerDelayChange;
        public event EventHandler<OneParamEventArg<float>> TriggerDelayChangeEvent
        {
            add
            {
                m_triggerDelayChange += value;
            }
            remove
            {
                m_triggerDelayChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<bool>> m_triggerHandshakeChange;
        public event EventHandler<OneParamEventArg<bool>> TriggerHandshakeChangeEvent
        {
            add
            {
                m_triggerHandshakeChange += value;
            }
            remove
            {
                m_triggerHandshakeChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<bool>> m_triggerTriggerChange;
        public event EventHandler<OneParamEventArg<bool>> TriggerPostiveEdgeChangeEvent
        {
            add
            {
                m_triggerTriggerChange += value;
            }
            remove
            {
                m_triggerTriggerChange -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.DisplayInfoType>> m_gpibTriggerTooFastEvent;
        public event EventHandler<OneParamEventArg<MTEnum.DisplayInfoType>> GPIBTriggerTooFastEvent
        {
            add
            {
                m_gpibTriggerTooFastEvent += value;
            }
            remove
            {
                m_gpibTriggerTooFastEvent -= value;
            }
        }
        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_BackPlaneSelectionEvent;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> BackPlaneSelectionEvent
        {
            add
            {
                m_BackPlaneSelectionEvent += value;
            }
            remove
            {
                m_BackPlaneSelectionEvent -= value;
            }
        }

        /// <summary>
        /// The location events carry the assignment's TriggerLine. EXTTrigger raises StartSweep,
        /// GPIBTrigger raises StartStep, ReadyForTrigger raises ReadyforStart, Sweep raises
        /// ReadyforStepSweep, Done raises EndofSweep and TriggerOut raises EndofStep.
        /// </summary>
        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_StartSweepTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> StartSweepTriggerLocationChanged
        {
            add
            {
                m_StartSweepTriggerLocationChanged += value;
            }
            remove
            {
                m_StartSweepTriggerLocationChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_StartStepTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> StartStepTriggerLocationChanged
        {
            add
            {
                m_StartStepTriggerLocationChanged += value;
            }
            remove
            {
                m_StartStepTriggerLocationChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_ReadyforStartTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> ReadyforStartTriggerLocationChanged
        {
            add
            {
                m_ReadyforStartTriggerLocationChanged += value;
            }
            remove
            {
                m_ReadyforStartTriggerLocationChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_ReadyforStepSweepTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> ReadyforStepSweepTriggerLocationChanged
        {
            add
            {
                m_ReadyforStepSweepTriggerLocationChanged += value;
            }
            remove
            {
                m_ReadyforStepSweepTriggerLocationChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_EndofSweepTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> EndofSweepTriggerLocationChanged
        {
            add
            {
                m_EndofSweepTriggerLocationChanged += value;
            }
            remove
            {
                m_EndofSweepTriggerLocationChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> m_EndofStepTriggerLocationChanged;
        public event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> EndofStepTriggerLocationChanged
        {
            add
            {
                m_EndofStepTriggerLocationChanged += value;
            }
            remove
            {
                m_EndofStepTriggerLocationChanged -= value;
            }
        }

        /// <summary>
        /// The line-type events follow the same trigger pairing as the location events above, but
        /// carry TriggerLineType instead of TriggerLine.
        /// </summary>
        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_StartSweepTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> StartSweepTriggerLineTypeChanged
        {
            add
            {
                m_StartSweepTriggerLineTypeChanged += value;
            }
            remove
            {
                m_StartSweepTriggerLineTypeChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_StartStepTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> StartStepTriggerLineTypeChanged
        {
            add
            {
                m_StartStepTriggerLineTypeChanged += value;
            }
            remove
            {
                m_StartStepTriggerLineTypeChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_ReadyforStartTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> ReadyforStartTriggerLineTypeChanged
        {
            add
            {
                m_ReadyforStartTriggerLineTypeChanged += value;
            }
            remove
            {
                m_ReadyforStartTriggerLineTypeChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_ReadyforStepSweepTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> ReadyforStepSweepTriggerLineTypeChanged
        {
            add
            {
                m_ReadyforStepSweepTriggerLineTypeChanged += value;
            }
            remove
            {
                m_ReadyforStepSweepTriggerLineTypeChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_EndofSweepTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> EndofSweepTriggerLineTypeChanged
        {
            add
            {
                m_EndofSweepTriggerLineTypeChanged += value;
            }
            remove
            {
                m_EndofSweepTriggerLineTypeChanged -= value;
            }
        }

        private EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> m_EndofStepTriggerLineTypeChanged;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> EndofStepTriggerLineTypeChanged
        {
            add
            {
                m_EndofStepTriggerLineTypeChanged += value;
            }
            remove
            {
                m_EndofStepTriggerLineTypeChanged -= value;
            }
        }

        /// <summary>
        /// Raised only by ValidateTriggerConfigurationbeforeHardwareCommit, with false and the
        /// trigger of the first entry that failed.
        /// </summary>
        private EventHandler<TwoParamEventArgs<bool, MTEnum.Triggers>> m_triggerCommitstatus;
        public event EventHandler<TwoParamEventArgs<bool, MTEnum.Triggers>> HardwareCommitStatus
        {
            add
            {
                m_triggerCommitstatus += value;
            }
            remove
            {
                m_triggerCommitstatus -= value;
            }
        }

        #endregion

        #region private functions and property setters
        private float validateTriggerDelay(float delay)
        {
            return (0);
        }
        #endregion

        #region internal routines are here
        // used in cal synchronization:
        public void BackupTriggerModeIfNeeded()
        {
        }
        public void RestoreTriggerModeIfNeeded()
        {
        }
        #endregion


        /// <summary>
        /// Only acts when the mode is not already internal. In that case it shows the message and
        /// sets the mode to internal.
        /// </summary>
        internal void CheckIfNeedToSetToInternal(bool checkRFState)
        {
            // With checkRFState true, the switch happens only while some channel is in RF
            // calibration. With false it happens whenever the mode is not internal. The message is
            // shown before the setter runs, and the setter never refuses internal.
            if (TriggerMode != MTEnum.TriggerMode.internalTrigger)
            {
                if (checkRFState)
                {
                    if (SysCtrl.AnyChannelInRFCalState())
                    {
                        SysCtrl.InformClientOfDisplayMessage("Changing trigger mode to Internal in RFCalState.", MTEnum.DisplayInfoType.Info);
                        TriggerMode = MTEnum.TriggerMode.internalTrigger;
                    }
                }
                else
                {
                    SysCtrl.InformClientOfDisplayMessage("Changing trigger mode to Internal.", MTEnum.DisplayInfoType.Info);
                    TriggerMode = MTEnum.TriggerMode.internalTrigger;
                }
            }        
        }

        public IDictionary<MTEnum.BackPlaneTriggerLines,IBackPlaneTriggers> BackPlaneTriggers
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds and fills the default map on first read. The setter stores the given reference as
        /// is, with no validation, events or null check. If the map is later set to null, the next
        /// read rebuilds the six defaults.
        /// </summary>
        public IDictionary<MTEnum.Triggers, TriggerAssignment> TriggerAssignmentCollection
        {
            get
            {
                if (triggerAssignments == null)
                {
                    triggerAssignments = new Dictionary<MTEnum.Triggers, TriggerAssignment>();
                    SetDefaults();
                }
                return (triggerAssignments);
            }
            set
            {
                triggerAssignments = value;
            }
        }

        /// <summary>
        /// Only EXTTrigger and GPIBTrigger raise anything here; other triggers, and a
        /// locationLineType that is neither Location nor LineType, are ignored. Each raise is
        /// skipped when nobody is subscribed.
        /// </summary>
        private void HandleSendingInputLocationLineTypeEvents(MTEnum.TriggerLocationLineType locationLineType, ref TriggerAssignment triggerAssignment)
        {
            if (locationLineType == MTEnum.TriggerLocationLineType.Location)
            {
                if (triggerAssignment.Trigger == MTEnum.Triggers.EXTTrigger)
                {
                    if (this.m_StartSweepTriggerLocationChanged != null)
                    {
                        this.m_StartSweepTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                    }

                }
                else if (triggerAssignment.Trigger == MTEnum.Triggers.GPIBTrigger)
                {
                    if (this.m_StartStepTriggerLocationChanged != null)
                    {
                        this.m_StartStepTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                    }
                }

            }
            else if (locationLineType == MTEnum.TriggerLocationLineType.LineType)
            {
                if (triggerAssignment.Trigger == MTEnum.Triggers.EXTTrigger)
                {
                    if (this.m_StartSweepTriggerLineTypeChanged != null)
                    {
                        this.m_StartSweepTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                    }

                }
                else if (triggerAssignment.Trigger == MTEnum.Triggers.GPIBTrigger)
                {
                    if (this.m_StartStepTriggerLineTypeChanged != null)
                    {
                        this.m_StartStepTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                    }
                }

            }
        }

        /// <summary>
        /// Output counterpart for locations. Each of the four output triggers has its own event,
        /// and input triggers raise nothing here.
        /// </summary>
        private void HandleSendingOutputLocationEvents(ref TriggerAssignment triggerAssignment)
        {
            if (triggerAssignment.Trigger == MTEnum.Triggers.ReadyForTrigger)
            {
                if (this.m_ReadyforStartTriggerLocationChanged != null)
                {
                    this.m_ReadyforStartTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.Sweep)
            {
                if (this.m_ReadyforStepSweepTriggerLocationChanged != null)
                {
                    this.m_ReadyforStepSweepTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.Done)
            {
                if (this.m_EndofSweepTriggerLocationChanged != null)
                {
                    this.m_EndofSweepTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.TriggerOut)
            {
                if (this.m_EndofStepTriggerLocationChanged != null)
                {
                    this.m_EndofStepTriggerLocationChanged(this, new OneParamEventArg<MTEnum.BackPlaneTriggerLines>(triggerAssignment.TriggerLine));
                }
            }
        }

        /// <summary>
        /// Output counterpart for line types, with the same trigger-to-event pairing as
        /// HandleSendingOutputLocationEvents.
        /// </summary>
        private void HandleSendingOutputLineTypeEvents(ref TriggerAssignment triggerAssignment)
        {
            if (triggerAssignment.Trigger == MTEnum.Triggers.ReadyForTrigger)
            {
                if (this.m_ReadyforStartTriggerLineTypeChanged != null)
                {
                    this.m_ReadyforStartTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.Sweep)
            {
                if (this.m_ReadyforStepSweepTriggerLineTypeChanged != null)
                {
                    this.m_ReadyforStepSweepTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.Done)
            {
                if (this.m_EndofSweepTriggerLineTypeChanged != null)
                {
                    this.m_EndofSweepTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                }
            }
            else if (triggerAssignment.Trigger == MTEnum.Triggers.TriggerOut)
            {
                if (this.m_EndofStepTriggerLineTypeChanged != null)
                {
                    this.m_EndofStepTriggerLineTypeChanged(this, new OneParamEventArg<MTEnum.TriggerPXILineType>(triggerAssignment.TriggerLineType));
                }
            }
        }
        //We wait for all tiggers to be valid before committing to hardware
        public bool ValidateTriggerConfigurationbeforeHardwareCommit()
        {
            // Starts true and drops to false at the first entry that fails. The hardware push at
            // the end happens only when every entry passed.
            bool retVal = true;
            // This reads through the property, so the map is built on first use if needed.
            foreach (var item in TriggerAssignmentCollection)
            {
                // An entry goes on to full validation only if it sits on a front-panel or
                // Unrecognized line, or has a line type other than Reserved. Example: Sweep on a
                // backplane line with Reserved fails here at once. Sweep on Front2TriggerOut with
                // Reserved is handed to ValidateTriggerAssignment.
                if ((item.Value.TriggerLine == MTEnum.BackPlaneTriggerLines.Front1TriggerIn) || (item.Value.TriggerLine == MTEnum.BackPlaneTriggerLines.Front2TriggerOut) || (item.Value.TriggerLine == MTEnum.BackPlaneTriggerLines.Unrecognized) || (item.Value.TriggerLineType != MTEnum.TriggerPXILineType.Reserved))
                {
                    if (this.ValidateTriggerAssignment(item.Value) == true)
                    {
                        continue;
                    }
                }

                retVal = false;
                // The loop stops at the first failure only when someone is subscribed to
                // HardwareCommitStatus. Without subscribers it keeps checking the remaining
                // entries, though the result is already false.
                if (this.m_triggerCommitstatus != null)
                {
                    this.m_triggerCommitstatus(this, new TwoParamEventArgs<bool, MTEnum.Triggers>(false, item.Value.Trigger));
                    break;
                }

            }

            if (retVal == true)
            {
                this.SendTriggeringConfigurationtoHardware();
            }
            return (retVal);
        }

        /// <summary>
        /// Sets the DSPSystemMeasConfig action flag and then calls SettingChanges. The same pair
        /// follows a committed mode change and runs in UpdateTriggerOutState.
        /// </summary>
        public void SendTriggeringConfigurationtoHardware()
        {
            SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
            SysCtrl.ActionClass.SettingChanges();
        }

        /// <summary>
        /// Runs the same two checks as ValidateTriggerAssignmentandAddifSuccessful but stores
        /// nothing and raises no event. The one exception is that the shared-line check inserts the
        /// assignment itself when the map is empty. After ValidateTriggerConfig passes, the
        /// category picks the input or output rule, and an assignment of neither category fails.
        /// </summary>
        internal bool ValidateTriggerAssignment(TriggerAssignment triggerAssignment)
        {
            bool retVal = false;

            if (this.ValidateTriggerConfig(ref triggerAssignment))
            {
                if (triggerAssignment.TriggerCategory == MTEnum.TriggerCategory.Input)
                {
                    retVal = this.ApplyMultipleInputSignalsFromSingleTerminalRule(ref triggerAssignment);

                }
                else if (triggerAssignment.TriggerCategory == MTEnum.TriggerCategory.Output)
                {
                    retVal = this.ApplyMultipleOutSignalsToSingleTerminalRule(ref triggerAssignment);
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return (retVal);
        }
        /// <summary>
        /// Replaces any entry for the same trigger, with no validation and no events. Remove comes
        /// first so Add never meets a duplicate key. It uses the field, so the map must already
        /// exist.
        /// </summary>
        public bool AddTriggerAssignmentToCollection(ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;
            this.triggerAssignments.Remove(triggerAssignment.Trigger);
            this.triggerAssignments.Add(triggerAssignment.Trigger, triggerAssignment);
            retVal = true;
            return (retVal);
        }
        /// <summary>
        /// Validates the assignment and, on success, replaces the stored entry and raises the event
        /// for what changed; locationLineType chooses between location and line-type events. If
        /// ValidateTriggerConfig or the shared-line check fails, the map is left as it was and
        /// false is returned.
        /// </summary>
        public bool ValidateTriggerAssignmentandAddifSuccessful(MTEnum.TriggerLocationLineType locationLineType, ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;
            if (this.ValidateTriggerConfig(ref triggerAssignment))
            {
                if (triggerAssignment.TriggerCategory == MTEnum.TriggerCategory.Input)
                {
                    if (this.ApplyMultipleInputSignalsFromSingleTerminalRule(ref triggerAssignment))
                    {
                        triggerAssignments.Remove(triggerAssignment.Trigger);
                        triggerAssignments.Add(triggerAssignment.Trigger, triggerAssignment);
                        retVal = true;
                        // The entry is stored before the event is raised, so handlers that read
                        // TriggerAssignmentCollection see the new route.
                        this.HandleSendingInputLocationLineTypeEvents(locationLineType, ref triggerAssignment);
                    }
                    else
                    {
                        retVal = false;
                    }

                }
                else if (triggerAssignment.TriggerCategory == MTEnum.TriggerCategory.Output)
                {
                    if (this.ApplyMultipleOutSignalsToSingleTerminalRule(ref triggerAssignment))
                    {
                        triggerAssignments.Remove(triggerAssignment.Trigger);
                        triggerAssignments.Add(triggerAssignment.Trigger, triggerAssignment);
                        retVal = true;
                        // For outputs, a locationLineType that is neither Location nor LineType
                        // still stores the entry but raises no event.
                        if (locationLineType == MTEnum.TriggerLocationLineType.Location)
                        {
                            this.HandleSendingOutputLocationEvents(ref triggerAssignment);
                        }
                        else if (locationLineType == MTEnum.TriggerLocationLineType.LineType)
                        {
                            this.HandleSendingOutputLineTypeEvents(ref triggerAssignment);
                        }

                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return (retVal);
        }

        /// <summary>
        /// The input and output rules differ only in the category they pass to
        /// ValidateCasesTwoandFour.
        /// </summary>
        private bool ApplyMultipleInputSignalsFromSingleTerminalRule(ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;
            retVal = this.ValidateCasesTwoandFour(ref triggerAssignment, MTEnum.TriggerCategory.Input);
            return (retVal);
        }
        private bool ApplyMultipleOutSignalsToSingleTerminalRule(ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;
            retVal = this.ValidateCasesTwoandFour(ref triggerAssignment, MTEnum.TriggerCategory.Output);
            return (retVal);
        }
        private bool ApplyInputandOutputSignalToSingleTerminalRule(ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;

            return (retVal);
        }

        /// <summary>
        /// Checks the assignment against entries that share its TriggerLine, skipping the entry for
        /// the same trigger. The first other-trigger entry on the same line decides the result. If
        /// both are of the given category and their line types match, or either is Reserved, true
        /// returns at once; otherwise the result is false. With no such entry, the result is true
        /// only if some entry sits on a different line.
        /// </summary>
        private bool ValidateCasesTwoandFour(ref TriggerAssignment triggerAssignment, MTEnum.TriggerCategory triggerCategory)
        {
            bool retVal = false;

            if (triggerAssignments != null)
            {
                // On an empty map the assignment is marked valid and inserted here. Callers that
                // later Remove and Add the same key still end with exactly one entry for it.
                if (triggerAssignments.Count == 0)
                {
                    triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.True;
                    triggerAssignments.Add(triggerAssignment.Trigger, triggerAssignment);
                    return true;
                }
                else
                {
                    foreach (var item in triggerAssignments)
                    {
                        if (item.Value.TriggerLine == triggerAssignment.TriggerLine)
                        {
                            if (item.Value.Trigger == triggerAssignment.Trigger)
                            {
                                continue;
                            }
                            if ((item.Value.TriggerCategory == triggerCategory) && (triggerAssignment.TriggerCategory == triggerCategory))
                            {
                                // Example: a new EXTTrigger goes on a backplane line with TrigReq,
                                // and GPIBTrigger is already there with Reserved, both of Input
                                // category; it is accepted. If GPIBTrigger were on TrigAck
                                // instead, the types would differ and the check would fail.
                                if (((triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved) || (item.Value.TriggerLineType == MTEnum.TriggerPXILineType.Reserved)) || (item.Value.TriggerLineType == triggerAssignment.TriggerLineType))
                                {
                                    retVal = true;
                                    triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.True;
                                    return true;
                                }
                                else
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                            else
                            {
                                // Sharing a line with an entry of another category fails, and so
                                // does a new assignment that is not of the given category.
                                retVal = false;
                                break;
                            }
                        }
                        else
                        {
                            // A different line gives no conflict from this entry, but a later
                            // same-line entry can still overturn the result.
                            retVal = true;
                        }
                    }

                }
            }
            // The returned value and the valid flag can differ: a Reserved assignment that passes
            // is still flagged not valid.
            if (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved)
            {
                triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
            }
            else
            {
                triggerAssignment.IsTriggerAssignmentValid = (retVal == true) ? MTEnum.ValidTriggerAssignment.True : MTEnum.ValidTriggerAssignment.False;
            }
            return (retVal);
        }

        /// <summary>
        /// Checks that the line type suits the trigger. ReadyForTrigger and Sweep take ReadyReq,
        /// ReadyAck or Reserved. EXTTrigger, GPIBTrigger, TriggerOut and Done take TrigReq, TrigAck
        /// or Reserved. Any other pair returns false. Example: Sweep with TrigReq fails, while Done
        /// with TrigAck passes and is flagged valid.
        /// </summary>
        private bool ValidateTriggerConfig(ref TriggerAssignment triggerAssignment)
        {
            bool retVal = false;
            // The flag is cleared first, so an assignment that fails this check always leaves
            // flagged not valid.
            triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
            if ((triggerAssignment.Trigger == MTEnum.Triggers.ReadyForTrigger) || (triggerAssignment.Trigger == MTEnum.Triggers.Sweep))
            {
                if ((triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.ReadyReq) || (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.ReadyAck) || (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved))
                {
                    retVal = true;
                    // Reserved passes the check but is flagged not valid.
                    if (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved)
                    {
                        triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
                    }
                    else
                    {
                        triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.True;
                    }
                }
            }
            else if (((((triggerAssignment.Trigger == MTEnum.Triggers.EXTTrigger) || (triggerAssignment.Trigger == MTEnum.Triggers.GPIBTrigger)) || (triggerAssignment.Trigger == MTEnum.Triggers.TriggerOut)) || (triggerAssignment.Trigger == MTEnum.Triggers.Done)) && (((triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.TrigReq) || (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.TrigAck)) || (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved)))
            {
                retVal = true;
                if (triggerAssignment.TriggerLineType == MTEnum.TriggerPXILineType.Reserved)
                {
                    triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
                }
                else
                {
                    triggerAssignment.IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.True;
                }

            }

            return (retVal);
        }

        /// <summary>
        /// Puts one trigger back on Front1TriggerIn with Reserved, without validation. It is
        /// handled as an input, so location and line-type events are raised only for EXTTrigger or
        /// GPIBTrigger.
        /// </summary>
        public void SetInputImmediate(MTEnum.Triggers trigger)
        {
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Input, trigger, MTEnum.BackPlaneTriggerLines.Front1TriggerIn, MTEnum.TriggerPXILineType.Reserved);
        }

        /// <summary>
        /// Puts one trigger on Front2TriggerOut with Reserved, without validation. It is handled as
        /// an output, so events are raised only for the four output triggers.
        /// </summary>
        public void SetOutputNotExported(MTEnum.Triggers trigger)
        {
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Output, trigger, MTEnum.BackPlaneTriggerLines.Front2TriggerOut, MTEnum.TriggerPXILineType.Reserved);
        }
        /// <summary>
        /// Both inputs get the same route. This is called when the mode returns to internal and
        /// from SetToDefault.
        /// </summary>
        public void SetAllInputsImmediate()
        {
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Input, MTEnum.Triggers.EXTTrigger, MTEnum.BackPlaneTriggerLines.Front1TriggerIn, MTEnum.TriggerPXILineType.Reserved);
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Input, MTEnum.Triggers.GPIBTrigger, MTEnum.BackPlaneTriggerLines.Front1TriggerIn, MTEnum.TriggerPXILineType.Reserved);

        }

        /// <summary>
        /// Reads the current entry through the property, which builds the map if needed. The
        /// indexer throws KeyNotFoundException if the trigger has no entry; SetDefaults creates all
        /// six keys. The updated value is written back by Remove then Add, and both the location
        /// and line-type events fire even when nothing changed.
        /// </summary>
        private void SetLocationandLineTypeinCollection(MTEnum.TriggerEventType triggerEventType, MTEnum.Triggers trigger, MTEnum.BackPlaneTriggerLines triggerLine, MTEnum.TriggerPXILineType lineType)
        {
            TriggerAssignment triggerAssignment = this.TriggerAssignmentCollection[trigger];
            triggerAssignment.TriggerLine = triggerLine;
            triggerAssignment.TriggerLineType = lineType;
            this.TriggerAssignmentCollection.Remove(trigger);
            this.TriggerAssignmentCollection.Add(trigger, triggerAssignment);

            if (triggerEventType == MTEnum.TriggerEventType.Input)
            {
                this.HandleSendingInputLocationLineTypeEvents(MTEnum.TriggerLocationLineType.Location, ref triggerAssignment);
                this.HandleSendingInputLocationLineTypeEvents(MTEnum.TriggerLocationLineType.LineType, ref triggerAssignment);
            }
            else if (triggerEventType == MTEnum.TriggerEventType.Output)
            {
                this.HandleSendingOutputLocationEvents(ref triggerAssignment);
                this.HandleSendingOutputLineTypeEvents(ref triggerAssignment);
            }
        }

        /// <summary>
        /// Sends all four outputs to Front2TriggerOut with Reserved, raising up to eight events in
        /// all.
        /// </summary>
        public void SetAllOutputsNotExported()
        {
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Output, MTEnum.Triggers.ReadyForTrigger, MTEnum.BackPlaneTriggerLines.Front2TriggerOut, MTEnum.TriggerPXILineType.Reserved);
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Output, MTEnum.Triggers.Sweep, MTEnum.BackPlaneTriggerLines.Front2TriggerOut, MTEnum.TriggerPXILineType.Reserved);
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Output, MTEnum.Triggers.Done, MTEnum.BackPlaneTriggerLines.Front2TriggerOut, MTEnum.TriggerPXILineType.Reserved);
            this.SetLocationandLineTypeinCollection(MTEnum.TriggerEventType.Output, MTEnum.Triggers.TriggerOut, MTEnum.BackPlaneTriggerLines.Front2TriggerOut, MTEnum.TriggerPXILineType.Reserved);
        }

        public MTEnum.BackPlaneTriggerLines BackplaneLineSelection
        {
            get
            {
                return this.backplaneTriggerLineSelect;
            }
            set
            {

            }
        }

        /// <summary>
        /// Restores only the mode and the map. The mode goes straight into the field, so no state
        /// rules, route reset or event apply. The keys must match those in GetObjectData, including
        /// the spelling TriggerAssignements.
        /// </summary>
        protected TriggerEnhanced(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                mode = (MTEnum.TriggerMode)info.GetValue("TriggerMode", typeof(MTEnum.TriggerMode));

                try
                {
                    // If this read fails, the field stays null. The null check below reads the
                    // getter, which rebuilds the six defaults.
                    TriggerAssignmentCollection = (IDictionary<MTEnum.Triggers, TriggerAssignment>)info.GetValue("TriggerAssignements", typeof(IDictionary<MTEnum.Triggers, TriggerAssignment>));
                }
                catch (Exception)
                {                 
                    if (TriggerAssignmentCollection == null)
                    {
                        triggerAssignments = new Dictionary<MTEnum.Triggers, TriggerAssignment>();
                        SetDefaults();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged before it is rethrown, so the failure reaches both the event
                // log and the deserializer.
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of Trigger.", ex);
                throw ex;
            }

        }

        /// <summary>
        /// Writes the mode and the map field under the keys the serialization constructor reads.
        /// The map is written as the field holds it, which is null if it was never built.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("TriggerMode", mode);
                info.AddValue("TriggerAssignements", this.triggerAssignments);
            }
            catch (Exception)
            {
            }

        }

        public void InitializeFromClone(ITrigger clone)
        {
            // The clone's mode goes straight into the field, bypassing the setter's rules, the
            // route reset and the measurement-config flag.
            mode = clone.TriggerMode;
            try
            {
                // The clone's map is taken through the property setter. A failure here is logged
                // and the current map is kept; TriggerModeChangeEvent is then raised once with the
                // new mode either way.
                TriggerAssignmentCollection = clone.TriggerAssignmentCollection;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of TriggerEnhanced.", ex);
            }
            if (this.m_triggerModeChange != null)
            {
                this.m_triggerModeChange(this, new OneParamEventArg<MTEnum.TriggerMode>(this.mode));
            }
        }

        /// <summary>
        /// The last value stored by SetEnableTriggerOut; it starts false.
        /// </summary>
        private bool enableTriggerOut;

        public event EventHandler<OneParamEventArg<bool>> EnableTriggerOutChangeEvent;

        /// <summary>The trigger output enable (the pulse setup turns it on for external trigger marking).</summary>
        public bool EnableTriggerOut
        {
            get { return enableTriggerOut; }
            // The property always notifies. Internal callers use SetEnableTriggerOut with notify
            // false to change the value without raising the event.
            set { SetEnableTriggerOut(value, true); }
        }

        /// <summary>
        /// Turns the trigger output on or off; the system measurement config goes to the hardware,
        /// and with notify the clients are told.
        /// </summary>
        internal void SetEnableTriggerOut(bool enable, bool notify)
        {
            // An unchanged value returns early, with no hardware push and no event.
            if (enableTriggerOut == enable)
                return;
            enableTriggerOut = enable;
            // The field is set before the push, so the measurement config that is sent carries the
            // new state.
            UpdateTriggerOutState();
            if (notify && EnableTriggerOutChangeEvent != null)
                EnableTriggerOutChangeEvent(this, new OneParamEventArg<bool>(enableTriggerOut));
        }

        /// <summary>
        /// Sends the system measurement config (which carries the trigger output state) to the
        /// hardware again, after a pulse or IMD mode change that can turn the output on or off.
        /// </summary>
        public void UpdateTriggerOutState()
        {
            // The same flag-then-SettingChanges pair as SendTriggeringConfigurationtoHardware.
            SysCtrl.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
            SysCtrl.ActionClass.SettingChanges();
        }

        /// <summary>Set while an IMD sweep waits for its trigger; cleared once that sweep has started.</summary>
        public bool TriggerIMDStarted { get; set; }
        /// <summary>
        /// The trigger type of the source the trigger mode selects: the external or GPIB type for
        /// those modes, the manual type otherwise.
        /// </summary>
        public MTEnum.TriggerType ActiveTriggerType
        {
            get
            {
                switch (this.TriggerMode)
                {
                    case MTEnum.TriggerMode.ExternalTrigger: return this.ExternalTriggerType;
                    case MTEnum.TriggerMode.GPIBTrigger: return this.GPIBTriggerType;
                    default: return this.ManualTriggerType;
                }
            }
        }

        /// <summary>Set by the remote trigger mode command when the trigger comes from the
        /// test-set's external box (burst mode 1), and the remote data-transfer timing.</summary>
        public bool isTEBTrigger { get; set; }
        public bool TransferDataOnlyAtSweepEnd { get; set; }
    }
}
