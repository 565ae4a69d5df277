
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
        /// <summary>
        /// The power at the port without the source attenuator (EffectivePower includes it).
        /// </summary>
        float EffectivePowerWithoutAtten { get; }
    }
}
