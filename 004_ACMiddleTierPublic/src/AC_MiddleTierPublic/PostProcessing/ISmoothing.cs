using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for Tran space 
    /// </summary>
    public interface ISmoothing
    {
        #region ... Events ...

        /// <summary>
        /// Event that is invoked when the smoothing percentage has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<float>> SmoothingPercentageEvent;

        /// <summary>
        /// Event that is invoked when the smoothing points has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<int>> SmoothingPointsChangedEvent;

        /// <summary>
        /// Event that is invoked when the smoothing power on/off has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> SmoothingIsOnChangedEvent;

        #endregion


        #region ... Properties ...

        #region . Backend functionality Properties . 
        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        /// <value>
        /// The percentage.
        /// </value>
        float Percentage { get; set; }

        /// <summary>
        /// Gets the smoothing points.
        /// </summary>
        /// <value>
        /// The smoothing points.
        /// </value>
        int SmoothingPoints { get; }

        /// <summary>
        /// Gets or sets a value indicating whether [post processing is on].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [post processing is on]; otherwise, <c>false</c>.
        /// </value>
        bool IsOn { get; set; }

        
        #endregion

        /// <summary>
        /// Index range of the displayed points that the smoothing covers.
        /// </summary>
        int DisplayStart { get; }
        int DisplayStop { get; }
        
        /// <summary>
        /// Smoothed output points. The list is exposed directly, so callers can modify it.
        /// </summary>
        List<FloatComplex> SmoothingBuffer { get; }
        #endregion
    }
}
