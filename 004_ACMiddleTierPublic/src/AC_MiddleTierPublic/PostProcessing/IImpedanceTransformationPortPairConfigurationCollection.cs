/*
 * Collection of impedance port-pair entries held in a list, with lookup by configuration, pair and
 * mode, or by pair and mode alone. An active selection is made of three settable parts, each with
 * its own change event carrying the new value. GetActivePortPairConfig takes no arguments, so it
 * can work only from held state such as that selection.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IImpedanceTransformationPortPairConfigurationCollection
    {
        event EventHandler<OneParamEventArg<MTEnum.ImpedancePortConfiguration>> IsActivePortConfigurationChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.ImpedancePortPair>> IsActiveImpedancePortPairSelectionChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.ImpedanceMode>> IsActiveImpedanceModeSelectionChangeEvent;
        int Count { get; }
        List<IImpedanceTransformationPortPairConfiguration> PortPairConfigs { get; }
        IImpedanceTransformationPortPairConfiguration FindPortPairConfig(MTEnum.ImpedancePortConfiguration config, MTEnum.ImpedancePortPair pair, MTEnum.ImpedanceMode mode);
        /// <summary>
        /// Omits the configuration, so a pair and mode may match entries under more than one
        /// configuration; the contract does not fix which entry is returned.
        /// </summary>
        IImpedanceTransformationPortPairConfiguration FindPortPairConfig(MTEnum.ImpedancePortPair pair, MTEnum.ImpedanceMode mode);
        IImpedanceTransformationPortPairConfiguration GetActivePortPairConfig();
        MTEnum.ImpedancePortConfiguration ActivePortConfiguration { get; set; }
        MTEnum.ImpedancePortPair ActivePortPair { get; set; }
        MTEnum.ImpedanceMode ActiveMode { get; set; }       
    }
}
