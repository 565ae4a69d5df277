/*
 * Broadband calibration contract on top of IRFCalBase, with read-only port and sub-set collections
 * and a query for the calibration type in use.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCal : IRFCalBase
    {
        IBroadbandCalPortCollection PortConnectors { get; }
        IBroadbandCalSubSetCollection CalSubSets { get; }
        MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(MTEnum.CalOnePortNum port);
        MTEnum.BroadbandCalType GetBroadbandCalTypeUsed(MTEnum.CalNum calNum);
    }
}
