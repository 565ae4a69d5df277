/*
 * Extends IMixedModePortSettings with a mixed-mode type that has no setter and is changed through
 * SetType, and a settable response type. It also has read-only port pairs, single-ended ports and
 * labels, plus one change event each for the type and the response type.
 */
namespace AC_MiddleTierPublic
{
    using System;

    /// <summary>
    /// provides a public interface to provide mixed mode port settings - for factory setup.
    /// </summary>
    public interface IMFGCMixedModePortSetting : IMixedModePortSettings
    {
        event EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.MixedModeType>> MixedModeTypeChangedEvent;

        MTEnum.MixedModeType Type { get; }
        MTEnum.MixedModeEnum ResponseType { get; set; }

        MTEnum.MixedModePortPairEnum Pair1 { get; }
        MTEnum.MixedModePortPairEnum Pair2 { get; }

        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; }
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2 { get; }
        string ResponseLabel{get;}
        string PortLabel { get; }       

        void SetType(MTEnum.MixedModeType type);
    }
}
