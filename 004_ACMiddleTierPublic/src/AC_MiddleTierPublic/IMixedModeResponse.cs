/*
 * Combines a response and its settings with mixed-mode data: a settable response type with its
 * change event, read-only pairs and single-ended ports, and bit mask helpers.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IMixedModeResponse : IResponse, IResponseSetting
    {
        event EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;

        MTEnum.MixedModeType Type { get; }
        MTEnum.MixedModeEnum ResponseType { get; set; }
        MTEnum.MixedModePortPairEnum Pair1 { get; }
        MTEnum.MixedModePortPairEnum Pair2 { get; }
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; }
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2 { get; }
        string PortLabel { get; }

        /// <summary>
        /// Type is read-only here, so SetType is how it is changed through this interface.
        /// </summary>
        void SetType(MTEnum.MixedModeType type);
        bool IsBitMaskEmpty();
        void CalculateBitMask();
    }
}
