/*
 * Eight ordered knob speed levels, Speed1 through Speed8, valued zero to seven.
 */
namespace SolriFen.Events
{
    public enum KnobSpeed
    {
        Speed1,
        Speed2,
        Speed3,
        Speed4,
        Speed5,
        Speed6,
        Speed7,
        Speed8
    }
}
