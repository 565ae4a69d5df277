
namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// Per-port power for one segment; EffectivePower follows from source power and attenuation.
    /// </summary>
    public interface ISegPortPower
    {
        float SrcPower { get; set; }
        IAttenuation Attenuation { get; }
        float EffectivePower { get;}
        float SrcPowerAbove54G { get; set; }
        float EffectivePowerWithoutAtten { get; }
    }
}
