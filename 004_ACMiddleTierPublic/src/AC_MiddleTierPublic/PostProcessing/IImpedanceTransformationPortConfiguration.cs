using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// The impedance settings of one port configuration: one IImpedanceTransformationPortPairConfiguration
    /// per port pair.
    /// </summary>
    public interface IImpedanceTransformationPortConfiguration
    {
        Dictionary<MTEnum.ImpedancePortPair, IImpedanceTransformationPortPairConfiguration> GetPortConfigurationDictionary();
    }
}
