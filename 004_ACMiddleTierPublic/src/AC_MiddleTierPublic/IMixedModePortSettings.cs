/*
 * Gathers four mixed-mode setup objects, one for each port arrangement, all read-only. It also
 * holds response and port labels and an event that carries the new mixed-mode type.
 */
namespace AC_MiddleTierPublic
{
    public interface IMixedModePortSettings
    {
        IMixedModeOneDiffOneSingletonsPortSetup OneDiffOneSingletonSetup { get; }
        IMixedModeOneDiffTwoSingletonsPortSetup OneDiffTwoSingletonsSetup { get; }
        IMixedModeTwoDiffPairPortSetup TwoDifferentialSetup { get; }
        IMixedModeOneDiffPortSetup OneDifferentialSetup { get; }
        string ResponseLabel { get; }
        string PortLabel { get; }
        event System.EventHandler<OneParamEventArg<MTEnum.MixedModeType>> MixedModeTypeChangedEvent;
    }
}
