/*
 * Describes one port's power settings: source power, a separate SourcePowerAbove54G value, slope,
 * flatness-cal flags, attenuation and calibration objects. Effective power is read-only and is
 * given both with and without attenuation.
 */
namespace AC_MiddleTierPublic
{
    public interface IPortPower
    {
       float EffectivePower{ get; }
       float Slope { get; set; }
       float SourcePower { get; set; }
       bool IsFlatnessCal { get; set; }
       IAttenuation Attenuation { get; }
       IFlatTestPortCalibration FlatTestPort { get; set; }
       MTEnum.PortNumberEnum PortNum { get; }
        bool IsFlatnessCalApplied { get; }
        float SourcePowerAbove54G { get; set; }
        float EffectivePowerWithoutAtten { get; }
        void SetFlatnessCalExistFlag(bool exists);
        INetworkExtractPowerCal NWExtractPowerCal { get; }
    }
}
