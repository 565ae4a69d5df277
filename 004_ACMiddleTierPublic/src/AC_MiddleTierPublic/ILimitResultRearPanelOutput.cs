/*
 * Exposes the on/off state and the polarity of a limit-result output. Each is settable, and each
 * has a change event whose second argument is an object.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ILimitResultRearPanelOutput
    {
        bool IsOn { get; set; }
        OutputPolarityEnum Polarity { get; set; }
        event EventHandler<TwoParamEventArgs<bool, object>> RearPanelOutputOnOffChanged;
        event EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>> RearPanelOutputPolarityChanged; 
    }
}
