using System;
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Per-calibration LRX settings, duplicating those of ILRXCal for one CalNum.
    /// </summary>
    public interface ILRXSubSet
    {
        /// <summary>
        /// Each changed event matches a settable property below, so views can refresh.
        /// </summary>
        event EventHandler NumBandChangedEvent;
        event EventHandler BreakPointFreqChangedEvent;

        event EventHandler Bnd1ReflectionTypeToUseChangedEvent;
        event EventHandler Bnd2ReflectionTypeToUseChangedEvent;

        event EventHandler ReflectPlaneLocationChangedEvent;

        MTEnum.CalNum CalNum { get; }
        /// <summary>
        /// Port selection here is a transmission port pair, not a CalPort.
        /// </summary>
        MTEnum.TransmissionPort PortSelection { get; }
        bool IsUsed { get; }

        short NumBands { get; set; }
        ILRXDeviceCollection LRXDevice { get; }

        double BreakPointFrequency { get; set; }

        ILRXReflectDeviceCollection ReflectComponent { get; }
        MTEnum.LRXRefPlaneLocation RefPlaneLocation { get; set; }

        MTEnum.LRXReflectionTypeUse Band1ReflectionTypeToUse { get; set; }
        MTEnum.LRXReflectionTypeUse Band2ReflectionTypeToUse { get; set; }

        IDictionary<MTEnum.BandNum, IALRMCalculatedMatch> CalculatedMatches { get; }

        /// <summary>
        /// Band methods are read-only and come from the band and reflection settings.
        /// </summary>
        MTEnum.CalMethod Band1CalMethod { get; }
        MTEnum.CalMethod Band2CalMethod { get; }

        /// <summary>
        /// Number of bands that use ALRM.
        /// </summary>
        int NumALRMBands { get; }
        double GetBreakpointFrequency(MTEnum.LRXBreakPointBand breakPoint);
        MTEnum.CalMethod GetBandCalMethods(MTEnum.BandNum band);
    }
}
