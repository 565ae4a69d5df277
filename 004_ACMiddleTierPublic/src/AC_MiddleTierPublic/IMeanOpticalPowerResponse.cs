/*
 * A response that adds a settable responsivity value with its own change event.
 */
namespace AC_MiddleTierPublic
{
    using System;

    public interface IMeanOpticalPowerResponse : IResponse, IResponseSetting
    {
        event EventHandler<OneParamEventArg<float>> ResponsivityChangedEvent;
        float Responsivity { get; set; }
    }
}
