/*
 * Declares a subset whose settings are split into bands. NumBands sets how many there are, and
 * breakpoint frequencies are read and written through a getter and setter keyed by
 * LRXBreakPointBand. The reflection type and cal method are looked up per BandNum. Every change
 * event passes the subset's CalNum. The breakpoint event adds the breakpoint and its new frequency
 * as a double, and the reflection event adds the new type and its band.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// One TRL/LRL calibration subset (Cal A / Cal B): its bands, breakpoints, devices and reflect standards.
    /// </summary>
    public interface ITRXSubSet
    {
        event EventHandler<TwoParamEventArgs<short, CalNum>> NumBandChangedEvent;
        event EventHandler<ThreeParamEventArgs<LRXBreakPointBand, double, CalNum>> BreakPointFreqChangedEvent;
        event EventHandler<ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>> ReflectionTypeToUseChangedEvent;
        event EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>> LineRepresentationChangedEvent;
        CalNum CalNum { get; }
        TransmissionPort PortSelection { get; }
        bool IsUsed { get; }
        string LastLoadedCAlKitName { get; set; }
        short NumBands { get; set; }
        LRXLineRepresentation LineRepresentation { get; set; }
        ILRXDeviceCollection LRXDevice { get; }
        ILRXReflectDeviceCollection ReflectComponent { get; }
        double GetBreakpointFrequency(LRXBreakPointBand breakPoint);
        void SetBreakpointFrequency(LRXBreakPointBand breakPoint, double frequency);
        CalMethod GetBandCalMethods(BandNum band);
        LRXReflectionTypeUse GetReflectionType(BandNum band);
        void SetReflectionTypetoUse(BandNum band, LRXReflectionTypeUse reflectionType);
    }
}
