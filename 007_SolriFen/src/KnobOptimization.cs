/*
 * Quantities a knob can be tuned for, from IF bandwidth to time.
 */
namespace SolriFen
{
    public enum KnobOptimization
    {
        IFBandWidth,
        Marker,
        Frequency,
        Attenuation,
        Power,
        Time
    }
}
