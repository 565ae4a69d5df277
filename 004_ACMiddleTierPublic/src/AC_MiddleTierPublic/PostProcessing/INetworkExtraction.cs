/*
 * Declares the contract for network extraction, which takes inner and outer calibration files and
 * produces S2P or S4P results. Each lettered extraction type (A to G) has two overloads. One form
 * takes ports or lengths, and the other also takes output file paths (S2P, or S4P for type G).
 * Results come back as an MTEnum.NtwkExtractionStatus rather than as exceptions. Read-only
 * properties hold the last run's state: its type, its ports and its file names. The
 * phase-localized, multi-standard, sequential and generalized-B variants get their inputs from the
 * setup objects exposed as properties.
 */
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization.Formatters.Binary;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface INetworkExtraction
    {
        #region Properties
        /// <summary>
        /// Reports whether the extraction files are present, as a bool.
        /// </summary>
        bool FileExist { get; }

        MTEnum.CalType LastCalType { get; }
        string InnerFilePathName { get; }
        string OuterFilePathName { get; }
        /// <summary>
        /// There are separate path lists for 2-port and 4-port outputs; they match the List
        /// overloads of SaveS2PFiles and SaveS4PFiles.
        /// </summary>
        List<string> S2PPaths { get; }
        List<string> S4PPaths { get; }

        /// <summary>
        /// ZeroMatchTerms is read-only here, while the zeroMatch argument of types D, F and G sets
        /// it for a run.
        /// </summary>
        bool ZeroMatchTerms { get; }
        MTEnum.PortNumberEnum PortX { get; }
        MTEnum.PortNumberEnum PortY { get; }
        MTEnum.TransmissionPort SelectedPort { get; }

        /// <summary>
        /// Electrical length is stored per port number, so each port in an extraction has its own
        /// length value.
        /// </summary>
        IDictionary<MTEnum.PortNumberEnum, double> ElectricalLength { get; }

        /// <summary>
        /// Records which lettered extraction ran last, next to LastCalType for the calibration
        /// type.
        /// </summary>
        MTEnum.NtwkExtractionType LastTypePerform { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Perform network extraction using data in internal memory directly
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformNtwkExtraction(string innerFile, string outerFile);

        /// <summary>
        /// Perform network extraction using data from saved files
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformNtwkExtraction(string innerFile, string outerFile, string pXS2PFilePath, string pYS2PFilePath);

        /// <summary>
        /// Save S2P files at given port file paths
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS2PFiles(string portXFilePath, string portYFilePath);
        /// <summary>
        /// This single-path form saves one S2P file, for cases where only one port's result is
        /// needed.
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS2PFile(string portXFilePath);

        /// <summary>
        /// This four-path form saves one S2P file per port position X, Y, W and Z.
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS2PFiles(string portXFilePath, string portYFilePath, string portWFilePath, string portZFilePath);

        /// <summary>
        /// Save S2P files at given port file paths
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS2PFiles(List<string> S2PPaths);

        /// <summary>
        /// Save S4P file at given port file paths
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS4PFiles(string portXFilePath, string portYFilePath);

        /// <summary>
        /// Save S4P file at given port file paths
        /// </summary>
        MTEnum.NtwkExtractionStatus SaveS4PFiles(List<string> S4PPaths);

        /// <summary>
        /// Perform selected type of extraction
        /// </summary>

        MTEnum.NtwkExtractionStatus PerformTypeAExtraction(string innerFile, string outerFile, MTEnum.PortNumberEnum calAPort, MTEnum.PortNumberEnum calBPort, double length);
        /// <summary>
        /// Same as the previous overload, plus one S2P output path for port X.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeAExtraction(string innerFile, string outerFile, MTEnum.PortNumberEnum calAPort, MTEnum.PortNumberEnum calBPort, double length, string pXS2PFilePath);

        /// <summary>
        /// Type B takes a single port and one length, unlike type A, which takes two calibration
        /// ports.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeBExtraction(string innerFile, string outerFile, MTEnum.PortNumberEnum port1, double length);
        MTEnum.NtwkExtractionStatus PerformTypeBExtraction(string innerFile, string outerFile, MTEnum.PortNumberEnum port1, double length, string pXS2PFilePath);

        /// <summary>
        /// Type C is set by a transmission-port selection instead of an electrical length.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeCExtraction(string innerFile, string outerFile, MTEnum.TransmissionPort selectedPort);
        MTEnum.NtwkExtractionStatus PerformTypeCExtraction(string innerFile, string outerFile, MTEnum.TransmissionPort selectedPort, string pXS2PFilePath, string pYS2PFilePath);

        /// <summary>
        /// Type D takes no inner or outer file. It runs from the zeroMatch flag, one length and a
        /// transmission port.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeDExtraction(bool zeroMatch, double length, MTEnum.TransmissionPort selectedPort);
        MTEnum.NtwkExtractionStatus PerformTypeDExtraction(bool zeroMatch, double length, MTEnum.TransmissionPort selectedPort, string s2pFile1, string s2pFile2);

        /// <summary>
        /// Type E takes four lengths, and its file overload takes four S2P paths, one per length.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeEExtraction(string innerFile, string outerFile, double length1, double length2, double lenght3, double lenght4);
        /// <summary>
        /// Type F takes two lengths and no calibration files; its file overload writes four S2P
        /// files.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeFExtraction(bool zeroMatch, double length1, double length2);
        MTEnum.NtwkExtractionStatus PerformTypeEExtraction(string innerFile, string outerFile, double length1, double length2, double lenght3, double lenght4, string s2pFile1, string s2pFile2, string s2pFile3, string s2pFile4);
        MTEnum.NtwkExtractionStatus PerformTypeFExtraction(bool zeroMatch, double length1, double length2, string s2pFile1, string s2pFile2, string s2pFile3, string s2pFile4);

        /// <summary>
        /// Type G writes two S4P files instead of S2P files.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformTypeGExtraction(bool zeroMatch, double length, MTEnum.TransmissionPort selectedPort);
        MTEnum.NtwkExtractionStatus PerformTypeGExtraction(bool zeroMatch, double length, MTEnum.TransmissionPort selectedPort, string s4pFile1, string s4pFile2);
        #endregion

        #region Methods - Network extraction utility methods

        /// <summary>
        /// Get number of files generated based on Analyzer type
        /// </summary>
        int GetNumFileGeneratedBaseOnType(MTEnum.NtwkExtractionType type);

        /// <summary>
        /// calA and calB are passed by ref, so the implementation can hand back different
        /// calibrator instances in the caller's variables. A status other than success tells the
        /// caller not to use them.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformInitialExtractionSetup(string innerFile, string outerFile, MTEnum.NtwkExtractionType type, ref IRFCalibrator calA, ref IRFCalibrator calB);
        #endregion
        /// <summary>
        /// These are the file names from the current extraction; they are separate from the S2P and
        /// S4P path lists.
        /// </summary>
        List<string> CurrentFileNames { get; }
        IPhaseLocalizedType2PortNetworks PhaseLocalizedTypeD { get; }
        IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeF { get; }
        IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeG { get; }
        IPhaseLocalizedTypeGCrossTalk PhaseLocalizedTypeGCrossTalk { get; }
        IMultiStandardTypeDNetworks2Port MultiStandardTypeD2P { get; }
        IMultiStandardTypeDNetworks4Port MultiStandardTypeD4P { get; }
        IMultiStandardTypeFNetworks MultiStandardTypeF { get; }
        IMultiStandardTypeGNetworks MultiStandardTypeG { get; }
        IGeneralizedBNetworkExtractionSetup GeneralizedBSetup { get; }
        ISequentialExtractionSetup SequentialExtractionSetup { get; }
        /// <summary>
        /// Unlike ZeroMatchTerms, this coupling flag can be set directly and is not passed as a
        /// method argument.
        /// </summary>
        bool ZeroCouplingTerms { get; set; }
        bool CheckIfFilePathIsEmpty(string filePath);
        /// <summary>
        /// Unlike the lettered methods, this takes no paths or lengths. Its only inputs on this
        /// interface are the enum and the setup objects above.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformPhaseLocalizedExtraction(MTEnum.PhaseLocalizedNtwkExtractionType extractionType);
        MTEnum.NtwkExtractionStatus PerformMultiStandardExtraction(MTEnum.MultiStandardNtwkExtractionType extractionType);
        /// <summary>
        /// This takes no arguments, so SequentialExtractionSetup has to be set up before the call.
        /// </summary>
        MTEnum.NtwkExtractionStatus PerformSequentialExtraction();
        MTEnum.NtwkExtractionStatus PerformTypeBGeneralizedExtraction();
    }
}
