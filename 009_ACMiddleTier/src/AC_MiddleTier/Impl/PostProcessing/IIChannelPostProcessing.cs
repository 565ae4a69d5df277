/*
 * Exposes which processing-object set is active, all the sets keyed by application, and separate
 * settable sets for Tr, Harm and IMD.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The ChannelPostProcessing members its callers use through this interface.
    /// </summary>
    internal interface IIChannelPostProcessing
    {
        IIChannelProcessingObjects ActiveProcessingApp { get; set; }
        /// <summary>
        /// Read-only: callers can look sets up and change entries, but cannot replace the
        /// dictionary.
        /// </summary>
        IDictionary<ApplicationEnum, IIChannelProcessingObjects> ProcessingAppObjects { get; }
        IIChannelProcessingObjects TrProcessingObjects { get; set; }
        IIChannelProcessingObjects HarmProcessingObjects { get; set; }
        IIChannelProcessingObjects IMDProcessingObjects { get; set; }
    }
}
