/*
 * Declares three hybrid calibration views: a read-only summary with cal type, four file paths and
 * a path list, resultant cal port and per-transmission-port models, and two setup interfaces whose
 * setters take the file paths one at a time.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IHybridCal
    {
        MTEnum.HybridCalTypes CalType { get; }
        IDictionary<MTEnum.TransmissionPort, Calibration.IThruRecipModel> HybridCalTransmissionPorts { get; }
        string File1PathName { get; }
        string File2PathName { get; }
        string File3PathName { get; }
        string File4PathName { get; }
        List<string> FilePaths { get; }
        void ResetAllFiles();
        MTEnum.HybridCalResultantCalPorts ResultantCalPort { get; }
        bool CanMeasureThru { get; }
        MTEnum.TransmissionPort CalAPortFor2To4Port { get; }

    }

    /// <summary>
    /// Four file slots and a settable resultant port; the two-port-to-four-port setup below has two
    /// slots and no port setting.
    /// </summary>
    public interface IHybridCalOnePortToTwoThreeFourPorts
    {
        void SetFile1PathName(string pathName);
        void SetFile2PathName(string pathName);
        void SetFile3PathName(string pathName);
        void SetFile4PathName(string pathName);
        string File1PathName { get; }
        string File2PathName { get; }
        string File3PathName { get; }
        string File4PathName { get; }
        void ResetAllFiles();
        MTEnum.HybridCalResultantCalPorts ResultantCalPort { get; set; }
    }

    public interface IHybridCalTwoPortToFourPorts
    {
        void SetFile1PathName(string pathName);
        void SetFile2PathName(string pathName);
        string File1PathName { get; }
        string File2PathName { get; }
        void ResetAllFiles();
    }
}
