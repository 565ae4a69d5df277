using System;

namespace AC_MiddleTierPublic
{
    // Note this interface is not only for digitizer controller level, but also used for NVNA measurement direction.
    /// <summary>
    /// The interface is for Time Synth Hardware Interface gain ranging control.
    /// it can have up to 4 gain ranging enabled in each pair for automatic gain ranging. 
    /// This interface provides functionality for caller to programmicaly enable/disbale individual one. 
    /// </summary>
    /// <remarks>For A1 A2 B1 B2 are differentiated only for 8252</remarks>
    public interface ITSGainRangingControl
    {
        event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        event EventHandler<OneParamEventArg<uint>> A1ChangeEvent;
        event EventHandler<OneParamEventArg<uint>> A2ChangeEvent;
        event EventHandler<OneParamEventArg<uint>> B1ChangeEvent;
        event EventHandler<OneParamEventArg<uint>> B2ChangeEvent;
        /// <summary>
        /// While auto is on, gain ranging is chosen by the hardware control; the single gains are
        /// set by hand only with auto off.
        /// </summary>
        bool AutoControlEnabled { get; set; }
        /// <summary>
        /// Each gain is a step from 0 to 3.
        /// </summary>
        uint A1Gain { get; set; }// 0~3
        uint A2Gain { get; set; }
        uint B1Gain { get; set;}
        uint B2Gain { get; set; }
    }
}
