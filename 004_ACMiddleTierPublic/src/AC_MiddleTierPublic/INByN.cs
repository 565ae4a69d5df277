/*
 * Holds N-by-N device pairs and devices in dictionaries keyed by their enums, plus one IF path,
 * with a change event for each.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface INByN
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.NbyNDevicePairsEnum>> UpdateDevicePairsEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.NbyNDeviceEnum>> UpdateDeviceEvent;
        event EventHandler UpdateIFPathsEvent;
        IDictionary<MTEnum.NbyNDevicePairsEnum, INByNDevicePairs> DevicePairs { get; }
        IDictionary<MTEnum.NbyNDeviceEnum, INByNDevice> Devices { get; }
        INByNIFPath IFPath { get; }

        /// <summary>
        /// Takes a device and an s2p file path and returns a status value.
        /// </summary>
        MTEnum.NByNStatus SolveDevice(MTEnum.NbyNDeviceEnum deviceNum, string s2pPath);
    }
}
