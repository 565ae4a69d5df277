/*
 * One tone's frequency in use, plus its power and its power above 54 GHz as doubles.
 */
namespace AC_MiddleTierPublic
{
    public interface ISweptLOTone
    {
        long FrequencyUsed { get; set; }
        double Power { get; set; }
        double PowerAbove54GHz { get; set; }
    }
}
