namespace AC_MiddleTierPublic
{
    using System;

    /// <summary>
    /// Rear panel output that reports the limit test result.
    /// </summary>
    public interface IRippleLimitResultRearPanelOutput
    {
        #region Properties (2)

        /// <summary>
        /// Gets or sets a value indicating whether this instance is on.
        /// </summary>
        /// <value><c>true</c> if this instance is on; otherwise, <c>false</c>.</value>
        bool IsOn { get; set; }
        
        /// <summary>
        /// Gets or sets the rear panel output polarity.
        /// </summary>
        OutputPolarityEnum Polarity { get; set; }

        #endregion Properties

        #region Events (2)

        /// <summary>
        /// Occurs when [rear panel output on off changed].
        /// </summary>
        event EventHandler<TwoParamEventArgs<bool, object>> RearPanelOutputOnOffChanged;

        /// <summary>
        /// Occurs when [rear panel output polarity changed].
        /// </summary>
        event EventHandler<TwoParamEventArgs<OutputPolarityEnum, object>> RearPanelOutputPolarityChanged;

        #endregion Events
    }
}
