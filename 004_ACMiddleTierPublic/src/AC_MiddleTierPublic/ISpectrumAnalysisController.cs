/*
 * Pairs two channel-keyed dictionaries of ISpectrumAnalysis, matching the PulseSetups and
 * DefinePulseSetups pair in IPulseController.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface ISpectrumAnalysisController
    {
        // Validated SpectrumAnalysis setups
        IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> SpectrumAnalysisSetups { get; }

        // Unvalidate SpectrumAnalysis setups
        IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> DefineSpectrumAnalysisSetups { get; }
    }
}
