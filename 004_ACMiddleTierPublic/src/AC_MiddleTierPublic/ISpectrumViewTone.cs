/*
 * Holds one tone's power, its power above 54 GHz, and the power actually in use.
 */
namespace AC_MiddleTierPublic
{
    public interface ISpectrumViewTone
    {
        float Power { get; set; }
        float PowerAbove54GHz { get; set; }
        float ActivePowerUsed { get; set; }
    }
}
