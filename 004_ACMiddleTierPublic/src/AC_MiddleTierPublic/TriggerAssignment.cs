using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// One trigger signal routed to a trigger line of a given line type. A value type: the trigger
    /// collection holds copies, and callers pass it by ref to be validated and stored. The
    /// category (input or output) follows from the trigger signal.
    /// </summary>
    [Serializable]
    public struct TriggerAssignment
    {
        public MTEnum.Triggers Trigger;
        public MTEnum.BackPlaneTriggerLines TriggerLine;
        public MTEnum.TriggerPXILineType TriggerLineType;
        public MTEnum.ValidTriggerAssignment IsTriggerAssignmentValid;

        /// <summary>
        /// A reserved assignment: no trigger, reserved line type, not valid.
        /// </summary>
        public TriggerAssignment(bool reserved)
            : this()
        {
            Trigger = MTEnum.Triggers.Unassigned;
            TriggerLineType = reserved ? MTEnum.TriggerPXILineType.Reserved : default(MTEnum.TriggerPXILineType);
            IsTriggerAssignmentValid = MTEnum.ValidTriggerAssignment.False;
        }

        public MTEnum.TriggerCategory TriggerCategory
        {
            get
            {
                switch (Trigger)
                {
                    case MTEnum.Triggers.StartSweep:
                    case MTEnum.Triggers.StartStep:
                    case MTEnum.Triggers.GPIBTrigger:
                    case MTEnum.Triggers.EXTTrigger:
                    case MTEnum.Triggers.AcqStart:
                    case MTEnum.Triggers.AcqStop:
                    case MTEnum.Triggers.SampleClk:
                    case MTEnum.Triggers.StrobeIn:
                        return MTEnum.TriggerCategory.Input;
                    case MTEnum.Triggers.ReadyforStart:
                    case MTEnum.Triggers.ReadyforStep:
                    case MTEnum.Triggers.EndofSweep:
                    case MTEnum.Triggers.EndofStep:
                    case MTEnum.Triggers.Done:
                    case MTEnum.Triggers.ReadyForTrigger:
                    case MTEnum.Triggers.Sweep:
                    case MTEnum.Triggers.TriggerOut:
                    case MTEnum.Triggers.StrobeOut:
                    case MTEnum.Triggers.SAMPLER_CLOCKOUT:
                        return MTEnum.TriggerCategory.Output;
                    default:
                        return MTEnum.TriggerCategory.Unassigned;
                }
            }
        }
    }
}
