/*
 * One impedance transformation entry, identified by its read-only port configuration, port pair
 * and mode, with settable resistive and reactive values. Each of its two events carries the pair,
 * the mode and the new double value.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IImpedanceTransformationPortPairConfiguration
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>> portPairResistChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>> portPairReactChangeEvent;
        MTEnum.ImpedancePortConfiguration PortConfiguration { get; }
        MTEnum.ImpedancePortPair PortPair { get; }
        MTEnum.ImpedanceMode Mode { get; }
        double Resistive { get; set; }
        double Reactive { get; set; }
    }
}
