/*
 * Base mixer setup inherited by IMixer: sweep type, converter and modular-band switches, IF, RF
 * and LO signal setups, and a settable conversion and point count.
 */
namespace AC_MiddleTierPublic
{
    using CenterSpace.NMath.Core;

    public interface IMixerConfig
    {
        MTEnum.SweepTypeEnum SweepType { get; set; }
        bool EnableUpConverter { get; set; }
        bool EnableModularBB { get; set; }
        MTEnum.ModularBand ModularBandCfg { get; set; }
        IMixerSignalSetup IFSignal { get; }
        IMixerSignalSetup RFSignal { get; }
        IMixerLOSignalSetup LOSignal { get; }
        MTEnum.MixerConversion ConversionSel { get; set; }
        int DataPoints { get; set; }
    }
}
