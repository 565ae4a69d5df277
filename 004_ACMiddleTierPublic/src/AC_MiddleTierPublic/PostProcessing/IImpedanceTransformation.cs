/*
 * Declares impedance transformation: per-port resistive and reactive values reached through
 * ImpedancePorts, an apply switch, a read-only permission flag, port-pair configurations and a
 * selection type, with change events for each.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IImpedanceTransformation
    {
        event EventHandler<PortRelatedParamEventArgs<double>> ResistiveChangeEvent;
        event EventHandler<PortRelatedParamEventArgs<double>> ReactiveChangeEvent;
        event EventHandler<OneParamEventArg<bool>> IsApplyChangeEvent;        
        event EventHandler<OneParamEventArg<bool>> AllowToBeTurnedOnChangeEvent;

        IImpedanceTransformationPortCollection ImpedancePorts { get; }
        bool IsApply { get; set; }
        bool AllowToBeTurnOn { get; }


        IImpedanceTransformationPortPairConfigurationCollection PortConfigurations { get; }
        MTEnum.ImpedanceTransformationSelectByType Type { get; set; }
    }
}
