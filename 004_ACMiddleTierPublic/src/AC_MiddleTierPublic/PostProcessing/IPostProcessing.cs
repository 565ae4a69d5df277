using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// General Post Processing Interface
    /// </summary>
    public interface IPostProcessing
    {
        /// <summary>
        /// Event that is invoked when the IsOn has been changed.
        /// </summary> 
        event EventHandler IsOnChangedEvent;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is on.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is on; otherwise, <c>false</c>.
        /// </value> 
        bool IsOn { get; set; }
    }
}
