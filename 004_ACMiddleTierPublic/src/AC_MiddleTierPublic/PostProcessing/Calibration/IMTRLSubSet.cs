/*
 * Declares one calibration subset identified by a read-only CalNum. It holds whether the subset is
 * used, its port pair, how many lines it has, its device and reflect collections, its match model,
 * the reference plane location, the line representation and the last loaded kit name. Each change
 * event passes the new value together with the subset's CalNum, so a handler shared by several
 * subsets can tell which one changed. PortSelection and IsUsed have no setters here.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLSubSet
    {
        event EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.TransmissionPort, MTEnum.CalNum>> PortSelectionChangedEvent;
        event EventHandler<TwoParamEventArgs<short, MTEnum.CalNum>> NumLineChangedEvent;
        event EventHandler<TwoParamEventArgs<LRXRefPlaneLocation, MTEnum.CalNum>> ReflectPlaneLocationChangedEvent;
        event EventHandler<TwoParamEventArgs<LRXLineRepresentation, MTEnum.CalNum>> LineRepresentationChangedEvent;
        event EventHandler<TwoParamEventArgs<bool, MTEnum.CalNum>> UseMatchChangedEvent;
        event EventHandler<TwoParamEventArgs<bool, MTEnum.CalNum>> UseOptimalLengthChangedEvent;
        bool UseMatch { get; set; }
        bool OptimalLength { get; set; }
        IMTRLMatchModel MatchModel { get; }
        string LastLoadedCAlKitName { get; set; }
        MTEnum.CalNum CalNum { get; }
        AC_MiddleTierPublic.MTEnum.TransmissionPort PortSelection { get; }
        bool IsUsed { get; }
        short NumLines { get; set; }
        IMTRLDeviceCollection MTRLDevice { get; }
        IMTRLReflectDeviceCollection ReflectComponent { get; }
        LRXRefPlaneLocation RefPlaneLocation { get; set; }
        LRXLineRepresentation LineRepresentation { get; set; }
    }
}
