/*
 * Defines front-panel polarity names and a trigger output interface with mode, polarity, on/off
 * state, availability and a reset to defaults, plus a change event for each of the three settable
 * values.
 */
using System;

namespace AC_MiddleTierPublic
{
    // Output Polarity for Front Panel Triggering
    public enum OutputPolarityEnum
    {
        /// <summary>
        /// Every later member aliases Positive (1) or Negative (0), so the enum has only two
        /// distinct values and aliases compare equal; ToString may print any alias of a value.
        /// </summary>
        Positive = 1,
        Negative = 0,
        Normal = Positive,
        ActiveHigh = Positive,
        High = Positive,
        busHigh = Positive,
        high = Positive,
        Invert = Negative,
        Inverted = Negative,
        Low = Negative,
        PolarityActiveHigh = Positive,
        PolarityActiveLow = Negative,
        busLow = Negative,
        low = Negative
    }

    public interface ITriggerOut
    {
        event EventHandler<OneParamEventArg<MTEnum.TriggerType>> TriggerOutTypeChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.TriggerOutPolarity>> TriggerOutPolarityChangedEvent;
        event EventHandler<OneParamEventArg<bool>> TriggerOutStateChangedEvent;

        MTEnum.TriggerType Mode { get; set; }
        MTEnum.TriggerOutPolarity Polarity { get; set; }
        bool State { get; set; }
        bool Available { get; }
        void SetToDefault();
    }
}
