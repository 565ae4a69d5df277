using System;


namespace AC_MiddleTierPublic
{

    /// <summary>
    /// IExtAnalogOut is the variable used for controling the external analog output (i.e. Probe Tip)
    /// </summary>
    public interface IExtAnalogOut
    {
        /// <summary>
        /// This changes the current mode that the analog output pin is functioning as
        /// </summary>
        MTEnum.AnalogOutMode AnalogOutMode { get; set; }

        /// <summary>
        /// This toggles the current analog out flag in the .ini files
        /// Note: this variable DOES NOT change the current HW config unless PC GCAL is enabled and the EXTERNAL analog mode is also enabled
        /// </summary>
        bool IsAnalogOutOn { get; set; }

        /// <summary>
        /// Start and stop voltages and pulse width of the analog output; each has its own change
        /// event below.
        /// </summary>
        float StartV { get; set; }
        float StopV { get; set; }
        float PulseWidth { get; set; }
        float MinV { get; }
        float MaxV { get; }

        /// <summary>
        /// Per-port driven voltages and TTL levels used by the analog output.
        /// </summary>
        IDrivenPortVoltCollection DrivenPortVoltCollection { get; }
        ITTLLevelCollection TTLLevelCollection { get; }

        /// <summary>
        /// One change event per settable property above.
        /// </summary>
        event EventHandler AnalogOutModeChangeEvent;
        event EventHandler AnalogOutChangeEvent;
        event EventHandler StartVChangeEvent;
        event EventHandler StopVChangeEvent;
        event EventHandler PulseWidthChangeEvent;
    }
}
