using System;

namespace Mobius_USB_Interface_Vesuvius
{
    /// <summary>
    /// One point of the frequency list: the point's frequency, direction and mode, its path
    /// enables, and the source oscillator placed in its 1500-3000 MHz octave by a power-of-two
    /// divider, with that oscillator's pre-steer DAC and loop gain from the VCO calibration.
    /// </summary>
    public partial class Compute
    {
        private unsafe void ComputeFromFrequency(double StartFrequency, double StopFrequency, double CurrentFrequency,
            ComputedSettingsStruct* ptr, UInt16 Direction, UInt32 MeasurementType)
        {
            ptr->Frequency = (long)CurrentFrequency;
            ptr->Direction = Direction;
            ptr->MobiusMode = (ushort)MeasurementType;
            ComputeModeSettings(StartFrequency, StopFrequency, CurrentFrequency, MeasurementType, &ptr->myModeInfo);

            double dFOSC1;
            uint D1;
            ComputeSecondDividerOutput(CurrentFrequency, 0, &dFOSC1, &D1, FORWARD_SWEEP);
            ptr->D1 = D1;
            uint VT1, G1;
            ComputePLLGainAndPreSteerDAC((uint)(dFOSC1 / MHZ), &VT1, ptr->R1, &G1);
            ptr->VT1DAC = VT1;
            ptr->G1 = G1;
            this.dLastFOSC_Settings[FOSC_1] = dFOSC1;
        }
    }
}
