using System;

using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Modular band setup. Changes to its settings are published through the three-parameter events
    /// below.
    /// </summary>
    public interface IModularSetup : IExternalModuleTestBandSetup,IExternalModuleTestBandEq
    {
        bool HighStabilityHB3State { get; set; }
        /// <summary>
        /// Gets/Sets the receiver configuration being used.
        /// </summary>
        MTEnum.ModularRcvrConfig RcvrConfig { get; set; }
      
        /// <summary>
        /// Gets value indicating high frequency of the band being used.
        /// </summary>
        double HighFreq { get; }

        /// <summary>
        /// Gets value indicating low frequency of the band being used.
        /// </summary>
        double LowFreq { get; }

        /// <summary>
        /// Gets value indicating low frequency of the band fudge factored, if applicable, being used.
        /// </summary>
        double LowFreqFudge { get; }

        
        /// <summary>
        /// Raised when RcvrConfig changes.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.ModularRcvrConfig>> RcvrConfigChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> ModularEnabledChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> HighStabilityHB3StateEvent;

    }
}
