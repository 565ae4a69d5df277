/*
 * Three label kinds, Status, SWVersion and DSPVersion, valued zero to two.
 */
namespace SolriFen.Startup
{
    public enum LabelType
    {
        Status,
        SWVersion,
        DSPVersion
    }
}
