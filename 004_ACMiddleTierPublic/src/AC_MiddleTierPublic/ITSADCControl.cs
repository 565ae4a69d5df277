using System;

namespace AC_MiddleTierPublic
{
    // Time Synth ADC Controller.
    // 1. Wrap IFFreq in Hz;
    // 2. ADC Freq -- Wraped KHZ is returned; Set value is responsible for KHz
    // 3. DDS Filter Control
    // 4. Option Bits
    public interface ITSADCControl
    {
        /// <summary>
        /// Each change event reports the new value of the matching property.
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        event EventHandler<OneParamEventArg<double>> IFFreqChangeEvent;
        event EventHandler<OneParamEventArg<double>> ADCFreqChangeEvent;
        event EventHandler<OneParamEventArg<int>> DDSValueChangeEvent;
        event EventHandler<OneParamEventArg<int>> ClockDistChangeEvent;
        bool AutoControlEnabled { get; set; }
        double IFFreq { get; set; }
        /// <summary>
        /// Value is wrapped and returned in kHz; the setter expects kHz.
        /// </summary>
        double ADCFreq { get; set; }
        /// <summary>
        /// DDSFilterBit1Enabled and DDSFilterBit2Enabled are combined into this single value.
        /// </summary>
        int DDSFilterValue { get; }// includes both Bit 1 and also Bit 2 
        int ClockDistOut { get; }
        bool DDSFilterBit1Enabled { get; set; }
        bool DDSFilterBit2Enabled { get; set; }
        bool ClockA1Enabled { get; set; }
        bool ClockA2Enabled { get; set; }
        bool ClockB1Enabled { get; set; }
        bool ClockB2Enabled { get; set; }
    }
}
