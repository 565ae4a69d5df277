/*
 * Supplies five read-only readout strings for a marker: table, marker, upper, lower and LC.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerDisplayInfo
    {
        string TableReadoutString { get; }
        string MarkerReadoutString { get; }
        string UpperReadoutString { get; }
        string LowerReadoutString { get; }
        string LCReadoutString { get; }
    }
}
