/*
 * IF gain ranging controls: a mode, auto and default enable flags and a manual value, each
 * settable and each with its own change event. Per-channel attenuator and gain-ranging values are
 * reached through the GainRangingChannelEnum indexer, and their events pair the new ushort value
 * with the channel it belongs to.
 */
using System;
using System.Collections.Generic;


namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Description of IGainRanging
    /// </summary>
    public interface IGainRanging
    {
        #region IGainRanging Events

        /// <summary>
        /// The enable-flag and mode events use ThreeParamEventArgs with a single type argument,
        /// unlike the TwoParamEventArgs events below, which carry a value with its channel.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> AutoGainRangingEnabledChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DefaultGainRangingEnabledChangedEvent;
        event EventHandler<TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>> IFAttenuatorChangedEvent;
        event EventHandler<TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>> IFGainRangingValueChangedEvent;
        /// <summary>
        /// Fires whenever gain ranging setting has been changed
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.GainRangingModeEnum>> GainRangingModeChangedEvent;

        #endregion

        #region IGainRanging properties

        MTEnum.GainRangingModeEnum GainRangingMode { get; set; }
        bool AutoGainRangingEnabled { get; set; }
        bool DefaultGainRangingEnabled { get; set; }

        /// <summary>
        /// The indexer is get-only, so values change through the setters on IGainRangingChannel.
        /// </summary>
        IGainRangingChannel this[MTEnum.GainRangingChannelEnum key]
        {
            get;
        }

        #endregion

        #region IGainRanging methods        

        IEnumerator<IGainRangingChannel> GetEnumerator();

        #endregion

        MTEnum.ManualGainRangingEnum ManualGainRangingValue { get; set; }
        event EventHandler<ThreeParamEventArgs<MTEnum.ManualGainRangingEnum>> ManualGainRangingChangedEvent;
    }
}
