/*
 * Repeats the sweep-type, converter and modular-band members of IMixerConfig without inheriting
 * from it. It uses receiver, source and external-source signals, makes conversion and point count
 * read-only, and adds power configurations.
 */
namespace AC_MiddleTierPublic
{
    using CenterSpace.NMath.Core;

    public interface IMixerCalSetup
    {
        MTEnum.SweepTypeEnum SweepType { get; set; }
        bool EnableUpConverter { get; set; }
        bool EnableModularBB { get; set; }
        MTEnum.ModularBand ModularBandCfg{ get; set; }
        IMixerSignalSetup RcvrSignal { get;}
        IMixerSignalSetup SrcSignal { get;}
        IMixerSignalSetup ExtSrcSignal { get; }
        MTEnum.MixerConversion ConversionSel { get; }
        int DataPoints { get; }
        IMixerCalPowerConfigurations PowerConfigurations { get; }        

    }
}
