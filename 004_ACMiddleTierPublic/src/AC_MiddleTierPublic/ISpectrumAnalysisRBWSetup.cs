using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// RBW control settings for spectrum analysis.
    /// </summary>
    public interface ISpectrumAnalysisRBWSetup
    {
        event EventHandler ParamChangeStatusEvent;

        /// <summary>
        /// When auto is on, CurrentRBWValue follows RBWRatio; otherwise it follows RBWValue.
        /// </summary>
        bool IsAutoRBW { get; set; }
        long RBWValue { get; set; }
        int RBWRatio { get; set; }
        long CurrentRBWValue { get; }

        /// <summary>
        /// Returns the value that will actually be used for the requested IF bandwidth.
        /// </summary>
        long ValidateIFBW(long assignValue);
    }
}
