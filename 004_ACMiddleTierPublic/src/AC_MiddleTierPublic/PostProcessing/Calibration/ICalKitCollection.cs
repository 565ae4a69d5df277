/*
 * Counts user-defined kits in a collection and gives the next free index.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalKitCollection
    {
        int UserDefinedNextAvailableIndex { get; }
        int UserDefinedCount { get; }
    }
}
