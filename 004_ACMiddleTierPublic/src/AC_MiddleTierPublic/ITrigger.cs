/*
 * Declares sweep trigger control: a trigger mode, a trigger type for each of the manual, external
 * and GPIB sources, delay, handshake and edge settings, and a dictionary from MTEnum.Triggers
 * entries to TriggerAssignment values. Assignments are added through bool-returning methods, and
 * the configuration has its own bool validation method next to the method that sends it to
 * hardware. Most settable values have a change event carrying the new value in OneParamEventArg,
 * and the backplane trigger points each have location and PXI line-type events.
 */
using System;
using System.Collections.Generic;
namespace AC_MiddleTierPublic
{
    public interface ITrigger
    {
        MTEnum.TriggerMode TriggerMode { set; get; }
        bool ExternalTriggerDataReady { get; }


        MTEnum.TriggerType ManualTriggerType { get; set; }
        MTEnum.TriggerType ExternalTriggerType{ get; set; }
        MTEnum.TriggerType GPIBTriggerType{ get; set; }
        float TriggerDelay { get; set; }
        bool IsTriggerHandshakeOn { get; set; }
        bool TriggerPostiveEdge { get; set; }

        /// <summary>
        /// The dictionary is settable as a whole, so a caller can replace every assignment in one
        /// step instead of adding entries one at a time through the add methods below.
        /// </summary>
        IDictionary<MTEnum.Triggers, TriggerAssignment> TriggerAssignmentCollection
        {
            get;
            set;
        }

        /// <summary>
        /// The assignment is passed by ref, so the call may alter or replace the caller's variable;
        /// the bool result is the only status returned.
        /// </summary>
        bool ValidateTriggerAssignmentandAddifSuccessful(MTEnum.TriggerLocationLineType locationLineType, ref TriggerAssignment triggerAssignment);        

        /// <summary>
        /// Per-trigger resets; SetAllInputsImmediate and SetAllOutputsNotExported below are the
        /// forms that cover every trigger.
        /// </summary>
        void SetInputImmediate(MTEnum.Triggers trigger);        
        void SetOutputNotExported(MTEnum.Triggers trigger);

        void SetAllInputsImmediate();
        void SetAllOutputsNotExported();
        /// <summary>
        /// Returns nothing; ValidateTriggerConfigurationbeforeHardwareCommit is the separate bool
        /// check that a caller can run first.
        /// </summary>
        void SendTriggeringConfigurationtoHardware();
        bool ValidateTriggerConfigurationbeforeHardwareCommit();
        bool AddTriggerAssignmentToCollection(ref TriggerAssignment triggerAssignment);

        // Event Contacts
        event EventHandler<OneParamEventArg<MTEnum.TriggerMode>> TriggerModeChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.TriggerType>> ManualTriggerTypeChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.TriggerType>> ExternalTriggerTypeChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.TriggerType>> GPIBTriggerTypeChangeEvent;
        event EventHandler<OneParamEventArg<float>> TriggerDelayChangeEvent;
        event EventHandler<OneParamEventArg<bool>> TriggerHandshakeChangeEvent;
        event EventHandler<OneParamEventArg<bool>> TriggerPostiveEdgeChangeEvent;
        /// <summary>
        /// Carries an MTEnum.DisplayInfoType rather than a trigger value.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.DisplayInfoType>> GPIBTriggerTooFastEvent;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> BackPlaneSelectionEvent;
        /// <summary>
        /// One location event per trigger point, each carrying MTEnum.BackPlaneTriggerLines; the
        /// six line-type events below cover the same points with MTEnum.TriggerPXILineType.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> StartSweepTriggerLocationChanged;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> StartStepTriggerLocationChanged;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> ReadyforStartTriggerLocationChanged;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> ReadyforStepSweepTriggerLocationChanged;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> EndofSweepTriggerLocationChanged;
        event EventHandler<OneParamEventArg<MTEnum.BackPlaneTriggerLines>> EndofStepTriggerLocationChanged;


        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> StartSweepTriggerLineTypeChanged;
        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> StartStepTriggerLineTypeChanged;
        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> ReadyforStartTriggerLineTypeChanged;
        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> ReadyforStepSweepTriggerLineTypeChanged;
        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> EndofSweepTriggerLineTypeChanged;
        event EventHandler<OneParamEventArg<MTEnum.TriggerPXILineType>> EndofStepTriggerLineTypeChanged;



        //Results of the hardware commits.
        event EventHandler<TwoParamEventArgs<bool,MTEnum.Triggers>> HardwareCommitStatus;





        MTEnum.BackPlaneTriggerLines BackplaneLineSelection { get; set; }

        /// <summary>
        /// The property is get-only but returns an IDictionary, so entries can still be changed
        /// through it unless an implementation hands out a read-only dictionary.
        /// </summary>
        IDictionary<MTEnum.BackPlaneTriggerLines, IBackPlaneTriggers> BackPlaneTriggers { get; }

        void StartTrigger();

        /// <summary>
        /// The trigger output enable; UpdateTriggerOutState sends the output's state to the
        /// hardware again after a mode change. TriggerIMDStarted is set while an IMD sweep waits
        /// for its trigger.
        /// </summary>
        bool EnableTriggerOut { get; set; }
        void UpdateTriggerOutState();
        bool TriggerIMDStarted { get; set; }
        /// <summary>The trigger type of the trigger source the trigger mode selects.</summary>
        MTEnum.TriggerType ActiveTriggerType { get; }
        bool isTEBTrigger { get; set; }
        bool TransferDataOnlyAtSweepEnd { get; set; }
    }
}
