/*
 * Entry point for IMD views. It holds per-channel dictionaries of active and define-mode IIMDView
 * setups, shared DUT power data and an effective port power calculation. It also has a
 * warning-message flag, with events for channel warnings and for flag changes.
 */
namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;
    using CenterSpace.NMath.Core;

    public interface IIMDViewController
    {
        event EventHandler<TwoParamEventArgs<MTEnum.IMDDisplayWarningMessageType, MTEnum.ChannelEnum>> IMDWarningMessageEvevnt;
        IDictionary<MTEnum.ChannelEnum, IIMDView> IMDViewSetups { get; }
        IDictionary<MTEnum.ChannelEnum, IIMDView> DefineIMDViewSetups { get; }
        IIMDViewDataCollection DUTIMPowerValues { get; }
        float GetEffectivePortPower(MTEnum.IMDToneSource toneSource, float sourcePower, int srcAtten, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum channelNumber, bool useCondorPower);
        bool DisplayIMDMessage { get; set; }                
        string LastConfigureAndValidateSetupResult { get; }        
        event EventHandler<OneParamEventArg<bool>> DisplayIMDMessagEvent;
    }
}
