/*
 * Controls a filter setting through an auto flag and two enable bits, A and B. FilterControlValue
 * is read-only, and change events report the auto flag and the control value.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITSAAFControl
    {
        event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;
        bool AutoControlEnabled { get; set; }
        int FilterControlValue { get; }
        bool AAFControlAEnabled { get; set; }
        bool AAFControlBEnabled { get; set; }
    }
}
