/*
 * Hybrid enhanced-match calibration settings: a transmission-line circuit, a reference-plane type,
 * an S2P path and a port-revert flag. Read-only members give the cal type, two DUT file names, a
 * file path list with a reset, and the resultant cal ports.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IHybridEnhancedMatchCal
    {
        ITLineCkt TLine { get; set; }
        MTEnum.OutputRefPlaneDifType RefPlaneDifType { get; set; }
        MTEnum.HybridCalTypes CalType { get; }
        string File1InputDutPathName { get; }
        string File2OutputDutPathName { get; }
        string S2PFilePath { get; set; }
        List<string> FilePaths { get; }
        void ResetAllFiles();
        MTEnum.HybridCalResultantCalPorts ResultantCalPort { get; }
        bool RevertS2PPort { get; set; }
    }
}
