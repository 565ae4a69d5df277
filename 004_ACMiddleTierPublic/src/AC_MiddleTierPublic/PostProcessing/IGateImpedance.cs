/*
 * Gate impedance settings made of a modify-gate flag and reference and local impedances, each
 * settable with a change event typed to its value.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGateImpedance
    {
        event EventHandler<ThreeParamEventArgs<bool>> ModifyGateChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> ReferenceImpedanceChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> LocalImpedanceChangedEvent;
        bool ModifyGate { get; set; }
        double ReferenceImpedance { get; set; }
        double LocalImpedance { get; set; }
    }
}
