using System.Collections.Generic;
using System.Linq;

namespace PAL
{
	/// <summary>
	/// This interface provides all the IF, ADUC, and ADC specific values that
	/// are encoded in equipment at 2\FreqPlan level. The return dictionary
	/// values are converted from QuantityCollection at ParameterServiceAdapter
	/// level
	/// </summary>
	public interface IFreqPlanVal
	{
	    /// <summary>
	    /// Each dictionary is keyed by frequency band; a band with no entry is simply absent from
	    /// that dictionary.
	    /// </summary>
	    IDictionary<PALEnums.FreqBand, double> IfFreqVal { get; }
	    IDictionary<PALEnums.FreqBand, double> ADCClockVal { get; }
	    IDictionary<PALEnums.FreqBand, uint> AAFFilterSetting { get; }
		IDictionary<PALEnums.FreqBand, uint> AdcFreqSelVal { get; }
        /// <summary>
        /// Keyed by ADC frequency rather than band, unlike the other lookups.
        /// </summary>
        IDictionary<PALEnums.ADCFreqEnum, uint> AdpFreqProfileSelVal { get; }
	}
}
