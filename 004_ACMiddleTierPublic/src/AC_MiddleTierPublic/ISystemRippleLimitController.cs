namespace AC_MiddleTierPublic
{
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
    /// Ripple Limit Controller interface
    /// </summary>
	public interface ISystemRippleLimitController
	{
		/// <summary>
		/// Occurs when [limit test result].
		/// </summary>
		event System.EventHandler<TwoParamEventArgs<bool, System.Collections.Generic.List<MTEnum.ChannelEnum>>> LimitTestResult;

		/// <summary>
		/// Occurs when [show fail sign state changed].
		/// </summary>
		event System.EventHandler<TwoParamEventArgs<bool, object>> ShowFailSignStateChanged;

		/// <summary>
		/// Occurs when [limit beep state changed].
		/// </summary>
		event System.EventHandler<TwoParamEventArgs<bool, object>> LimitBeepStateChanged;

		/// <summary>
		/// Raised when the limit test is turned on or off.
		/// </summary>
		event System.EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;

		#region Properties (10)

		/// <summary>
		/// Gets or sets the color of the limit line.
		/// </summary>
		/// <value>The color of the limit line.</value>
		Color LimitLineColor { get; set; }

		/// <summary>
		/// Gets the failed channels.
		/// </summary>
		List<MTEnum.ChannelEnum> FailedChannels { get; }

		/// <summary>
		/// Gets the active limit channels.
		/// </summary>
		List<MTEnum.ChannelEnum> ActiveLimitChannels { get; }

		/// <summary>
		/// Gets a value indicating whether [overall limit test result].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [overall limit test result]; otherwise, <c>false</c>.
		/// </value>
		bool OverallLimitTestResult { get; }

		/// <summary>
		/// Gathers the failed channels.
		/// </summary>
		void GatherFailedChannels(IChannelCollection channels);

		/// <summary>
		/// Updates the active limit channels.
		/// </summary>
		void UpdateActiveLimitChannels();

		/// <summary>
		/// Gets a value indicating whether this instance is fail sign showing.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is fail sign showing; otherwise, <c>false</c>.
		/// </value>
		bool IsFailSignShowing { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [enable limit beep].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable limit beep]; otherwise, <c>false</c>.
		/// </value>
		bool EnableLimitBeep { get; set; }

		/// <summary>
		/// Gets this instance of <see cref="IRippleLimitResultRearPanelOutput"/>.
		/// </summary>
		IRippleLimitResultRearPanelOutput RearPanelOutput { get; }

        /// <summary>
        /// Gets this instance of Channel Ripple Limit Controller.
        /// </summary>
        List<IChannelRippleLimitController> ChannelRippleLimitControllers { get; } 

		#endregion Properties

		#region Methods (4)

		/// <summary>
		/// Detemines whether any limit test is currently on.
		/// </summary>
		/// <returns></returns>
		bool IsAnyLimitTestOn();

		/// <summary>
		/// Shows the fail sign.
		/// </summary>
		void ShowFailSign();

		/// <summary>
		/// Hides the fail sign.
		/// </summary>
		void HideFailSign();

		/// <summary>
		/// Gets the limit test failed channels.
		/// </summary>
		/// <returns></returns>
		List<MTEnum.ChannelEnum> GetLimitTestFailedChannels();

		#endregion Methods
	}
}
