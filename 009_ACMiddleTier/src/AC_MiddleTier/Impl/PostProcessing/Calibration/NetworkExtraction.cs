/*
 * Validates inputs, computes fixture or adapter networks through the channel's cal engine, keeps
 * the results in memory and writes them to S2P or S4P files. Every Perform method checks its
 * inputs, calls BeginResults to clear the earlier results, and then hands freshly appended result
 * objects to the engine inside Run; the save methods later write result i to path i. The
 * measured-standard setups collect their data through PrepareForMeasurement and
 * SetMeasurementComplete, which set and clear shared flags on commParam around one extra sweep.
 * Serialization keeps the settings, the saved paths and the setups, but not the results or
 * commParam, so CommonRFStructures must be set after a recall.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Network extraction: computes the S-parameter networks (fixtures, adapters) between two
    /// reference planes and saves them as S2P or S4P files. Types A, B, C and E work from two saved
    /// cals (inner and outer); types D, F and G from the channel's current corrected data; the
    /// phase-localized, multistandard, generalized type B and sequential extractions from the
    /// standards their setups measured. The math is the cal engine's (BaseCal.NetworkExtraction_*);
    /// this class gathers the inputs, checks them, keeps the results and writes the files. The
    /// setups measure through PrepareForMeasurement: the channel sweeps once more and the
    /// calibrator hands the corrected data back through SetMeasurementComplete.
    /// </summary>
    [Serializable]
    internal class NetworkExtraction : INetworkExtraction, ISerializable
    {
        /// <summary>
        /// Every written file uses this one conversion mode, and both file writers receive it as an
        /// int.
        /// </summary>
        private const int ConvModeRealImag = (int)ConvMode.RealImag;

        /// <summary>
        /// Not serialized. After a recall it is null until CommonRFStructures is set, and every
        /// extraction, check and measurement dereferences it.
        /// </summary>
        [NonSerialized]
        private IICommonRFCalParamAccess commParam;
        /// <summary>
        /// The setup whose standard is being swept. PrepareForMeasurement sets it and
        /// SetMeasurementComplete clears it; a second PrepareForMeasurement before completion
        /// replaces it.
        /// </summary>
        [NonSerialized]
        private IINetworkExtractionTypeWithMeasurement currentMeasurement;
        /// <summary>
        /// Results of the last extraction, in the order NewS2P appended them, and SaveS2PFiles
        /// writes result i to path i. Not serialized, so a recalled object has none until it
        /// extracts again.
        /// </summary>
        [NonSerialized]
        private List<IMTS2PData> s2pResults = new List<IMTS2PData>();
        /// <summary>
        /// Four-port results, kept in the order NewS4P appended them, with the same save and
        /// serialization rules as s2pResults.
        /// </summary>
        [NonSerialized]
        private List<IS4PData> s4pResults = new List<IS4PData>();

        /// <summary>
        /// The inner file's cal type or the active cal's type. It is recorded only once an
        /// extraction's checks have passed.
        /// </summary>
        private CalType lastCalType = CalType.None;
        private string innerFilePathName = string.Empty;
        private string outerFilePathName = string.Empty;
        /// <summary>
        /// Paths written by the last complete save of each kind. BeginResults clears them, and
        /// FileExist checks them on disk.
        /// </summary>
        private List<string> s2pPaths = new List<string>();
        private List<string> s4pPaths = new List<string>();
        /// <summary>
        /// A copy of the path list from whichever save, S2P or S4P, completed last.
        /// </summary>
        private List<string> currentFileNames = new List<string>();
        /// <summary>
        /// Both writers receive zeroMatchTerms; only the four-port writer receives
        /// zeroCouplingTerms. The current-data extractions set zeroMatchTerms from their argument,
        /// and the measured-standard extractions copy both from their setup.
        /// </summary>
        private bool zeroMatchTerms;
        private bool zeroCouplingTerms;
        /// <summary>
        /// Ports resolved by the last two-port extraction. Types A, C and D and the general
        /// extraction set both; type B and generalized B set only portX.
        /// </summary>
        private PortNumberEnum portX = PortNumberEnum.Port1;
        private PortNumberEnum portY = PortNumberEnum.Port2;
        private TransmissionPort selectedPort = TransmissionPort.Port12;
        /// <summary>
        /// Electrical length per port, overwritten for the ports an extraction names. BeginResults
        /// does not clear it, so lengths from earlier extractions remain for ports the new one does
        /// not set.
        /// </summary>
        private Dictionary<PortNumberEnum, double> electricalLength = new Dictionary<PortNumberEnum, double>();
        /// <summary>
        /// BeginResults sets this before the computation runs, so it keeps the new type even when
        /// the extraction then fails.
        /// </summary>
        private NtwkExtractionType lastTypePerform = NtwkExtractionType.NoNtwkExtractionType;

        /// <summary>
        /// Setups for the measured-standard extractions. CreateSetups builds them, and they are
        /// serialized with this object; each Perform method reads the state of its matching setup.
        /// </summary>
        private PhaseLocalizedType2PortNetworks phaseLocalizedTypeD;
        private PhaseLocalizedType4PortNetworks phaseLocalizedTypeF;
        private PhaseLocalizedType4PortNetworks phaseLocalizedTypeG;
        private PhaseLocalizedTypeGCrossTalk phaseLocalizedTypeGCrossTalk;
        private MultiStandardTypeDNetworks2Port multiStandardTypeD2P;
        private MultiStandardTypeDNetworks4Port multiStandardTypeD4P;
        private MultiStandardTypeFNetworks multiStandardTypeF;
        private MultiStandardTypeGNetworks multiStandardTypeG;
        private GeneralizedBNetworkExtractionSetup generalizedBSetup;
        private SequentialNetworks sequentialSetup;

        /// <summary>
        /// The setups are created after commParam is stored, because each one takes it in its
        /// constructor.
        /// </summary>
        public NetworkExtraction(IICommonRFCalParamAccess commonParam)
        {
            this.commParam = commonParam;
            CreateSetups();
        }

        /// <summary>
        /// Deserialization constructor. Field initializers still run first, so any field not read
        /// below keeps its declared default.
        /// </summary>
        protected NetworkExtraction(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The keys match GetObjectData one for one. If a read throws, the fields after it
                // keep their defaults and the setups may stay null; the CommonRFStructures setter
                // rebuilds them in that case.
                lastCalType = (CalType)info.GetValue("LastCalType", typeof(CalType));
                innerFilePathName = info.GetString("InnerFilePathName");
                outerFilePathName = info.GetString("OuterFilePathName");
                s2pPaths = (List<string>)info.GetValue("S2PPaths", typeof(List<string>));
                s4pPaths = (List<string>)info.GetValue("S4PPaths", typeof(List<string>));
                currentFileNames = (List<string>)info.GetValue("CurrentFileNames", typeof(List<string>));
                zeroMatchTerms = info.GetBoolean("ZeroMatchTerms");
                zeroCouplingTerms = info.GetBoolean("ZeroCouplingTerms");
                portX = (PortNumberEnum)info.GetValue("PortX", typeof(PortNumberEnum));
                portY = (PortNumberEnum)info.GetValue("PortY", typeof(PortNumberEnum));
                selectedPort = (TransmissionPort)info.GetValue("SelectedPort", typeof(TransmissionPort));
                electricalLength = (Dictionary<PortNumberEnum, double>)info.GetValue("ElectricalLength", typeof(Dictionary<PortNumberEnum, double>));
                lastTypePerform = (NtwkExtractionType)info.GetValue("LastTypePerform", typeof(NtwkExtractionType));
                phaseLocalizedTypeD = (PhaseLocalizedType2PortNetworks)info.GetValue("PhaseLocalizedTypeD", typeof(PhaseLocalizedType2PortNetworks));
                phaseLocalizedTypeF = (PhaseLocalizedType4PortNetworks)info.GetValue("PhaseLocalizedTypeF", typeof(PhaseLocalizedType4PortNetworks));
                phaseLocalizedTypeG = (PhaseLocalizedType4PortNetworks)info.GetValue("PhaseLocalizedTypeG", typeof(PhaseLocalizedType4PortNetworks));
                phaseLocalizedTypeGCrossTalk = (PhaseLocalizedTypeGCrossTalk)info.GetValue("PhaseLocalizedTypeGCrossTalk", typeof(PhaseLocalizedTypeGCrossTalk));
                multiStandardTypeD2P = (MultiStandardTypeDNetworks2Port)info.GetValue("MultiStandardTypeD2P", typeof(MultiStandardTypeDNetworks2Port));
                multiStandardTypeD4P = (MultiStandardTypeDNetworks4Port)info.GetValue("MultiStandardTypeD4P", typeof(MultiStandardTypeDNetworks4Port));
                multiStandardTypeF = (MultiStandardTypeFNetworks)info.GetValue("MultiStandardTypeF", typeof(MultiStandardTypeFNetworks));
                multiStandardTypeG = (MultiStandardTypeGNetworks)info.GetValue("MultiStandardTypeG", typeof(MultiStandardTypeGNetworks));
                generalizedBSetup = (GeneralizedBNetworkExtractionSetup)info.GetValue("GeneralizedBSetup", typeof(GeneralizedBNetworkExtractionSetup));
                sequentialSetup = (SequentialNetworks)info.GetValue("SequentialSetup", typeof(SequentialNetworks));
            }
            catch (Exception e)
            {
                // The error is logged and construction goes on, so a partly read object is
                // returned rather than an exception.
                MtELWrapper.WriteErrorToEventLog("Error in serialization of NetworkExtraction.", e);
            }
            // Results are never stored. A recalled object must extract again before a save can
            // succeed, because the save methods return NotAllFileSaved on an empty list.
            s2pResults = new List<IMTS2PData>();
            s4pResults = new List<IS4PData>();
        }

        /// <summary>
        /// commParam, currentMeasurement and the results are left out. The setups are written as
        /// whole objects, so their own serialization decides what of them survives.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LastCalType", lastCalType);
            info.AddValue("InnerFilePathName", innerFilePathName);
            info.AddValue("OuterFilePathName", outerFilePathName);
            info.AddValue("S2PPaths", s2pPaths);
            info.AddValue("S4PPaths", s4pPaths);
            info.AddValue("CurrentFileNames", currentFileNames);
            info.AddValue("ZeroMatchTerms", zeroMatchTerms);
            info.AddValue("ZeroCouplingTerms", zeroCouplingTerms);
            info.AddValue("PortX", portX);
            info.AddValue("PortY", portY);
            info.AddValue("SelectedPort", selectedPort);
            info.AddValue("ElectricalLength", electricalLength);
            info.AddValue("LastTypePerform", lastTypePerform);
            info.AddValue("PhaseLocalizedTypeD", phaseLocalizedTypeD);
            info.AddValue("PhaseLocalizedTypeF", phaseLocalizedTypeF);
            info.AddValue("PhaseLocalizedTypeG", phaseLocalizedTypeG);
            info.AddValue("PhaseLocalizedTypeGCrossTalk", phaseLocalizedTypeGCrossTalk);
            info.AddValue("MultiStandardTypeD2P", multiStandardTypeD2P);
            info.AddValue("MultiStandardTypeD4P", multiStandardTypeD4P);
            info.AddValue("MultiStandardTypeF", multiStandardTypeF);
            info.AddValue("MultiStandardTypeG", multiStandardTypeG);
            info.AddValue("GeneralizedBSetup", generalizedBSetup);
            info.AddValue("SequentialSetup", sequentialSetup);
        }

        /// <summary>
        /// Both G setups are built in mixed mode. Calling this again discards everything the
        /// previous setups held.
        /// </summary>
        private void CreateSetups()
        {
            phaseLocalizedTypeD = new PhaseLocalizedType2PortNetworks(commParam, PhaseLocalizedNtwkExtractionType.Switched1Port);
            phaseLocalizedTypeF = new PhaseLocalizedType4PortNetworks(commParam, PhaseLocalizedNtwkExtractionType.UnSwitched);
            phaseLocalizedTypeG = new PhaseLocalizedType4PortNetworks(commParam, PhaseLocalizedNtwkExtractionType.MixedMode);
            phaseLocalizedTypeGCrossTalk = new PhaseLocalizedTypeGCrossTalk(commParam, PhaseLocalizedNtwkExtractionType.MixedMode);
            multiStandardTypeD2P = new MultiStandardTypeDNetworks2Port(commParam, MultiStandardNtwkExtractionType.TypeD2P);
            multiStandardTypeD4P = new MultiStandardTypeDNetworks4Port(commParam, MultiStandardNtwkExtractionType.TypeD4P);
            multiStandardTypeF = new MultiStandardTypeFNetworks(commParam, MultiStandardNtwkExtractionType.TypeF);
            multiStandardTypeG = new MultiStandardTypeGNetworks(commParam, MultiStandardNtwkExtractionType.TypeG);
            generalizedBSetup = new GeneralizedBNetworkExtractionSetup(commParam);
            sequentialSetup = new SequentialNetworks(commParam);
        }

        /// <summary>
        /// The channel's shared cal structures. Setting them (after a recall) hands them on to the
        /// setups, which were deserialized without them.
        /// </summary>
        internal IICommonRFCalParamAccess CommonRFStructures
        {
            get { return commParam; }
            set
            {
                commParam = value;
                // If any of these four setups is null, as after a partial recall, all setups are
                // rebuilt and the ones that were read are dropped. The cross-talk setup gets its
                // own null check below.
                if (phaseLocalizedTypeD == null || multiStandardTypeD2P == null || generalizedBSetup == null || sequentialSetup == null)
                {
                    CreateSetups();
                    return;
                }
                // Otherwise each setup keeps its recalled state and only receives the new shared
                // structures, together with the same mode CreateSetups gives it.
                phaseLocalizedTypeD.AssignInitializationObjects(value, PhaseLocalizedNtwkExtractionType.Switched1Port);
                phaseLocalizedTypeF.AssignInitializationObjects(value, PhaseLocalizedNtwkExtractionType.UnSwitched);
                phaseLocalizedTypeG.AssignInitializationObjects(value, PhaseLocalizedNtwkExtractionType.MixedMode);
                if (phaseLocalizedTypeGCrossTalk != null)
                    phaseLocalizedTypeGCrossTalk.AssignInitializationObjects(value, PhaseLocalizedNtwkExtractionType.MixedMode);
                multiStandardTypeD2P.AssignInitializationObjects(value, MultiStandardNtwkExtractionType.TypeD2P);
                multiStandardTypeD4P.AssignInitializationObjects(value, MultiStandardNtwkExtractionType.TypeD4P);
                multiStandardTypeF.AssignInitializationObjects(value, MultiStandardNtwkExtractionType.TypeF);
                multiStandardTypeG.AssignInitializationObjects(value, MultiStandardNtwkExtractionType.TypeG);
                generalizedBSetup.CommonRFStructures = value;
                sequentialSetup.AssignInitializationObjects(value);
            }
        }

        private RFCalibrator Calibrator
        {
            get
            {
                // Null when the shared structures are missing or when the channel's calibrator is
                // not an RFCalibrator. Every caller treats null as "no calibrator".
                if (commParam == null || commParam.ChannelComponents == null)
                    return null;
                return commParam.ChannelComponents.TrCalibrator as RFCalibrator;
            }
        }

        /// <summary>The cal engine of the channel, or a new one for the cal method of the given cal.</summary>
        private Rendalor.Calibration.BaseCal GetBaseCal(RFCalibrator calFromFile)
        {
            // An existing engine is reused as is. Only when the channel has none is one ordered
            // for the file's cal method and stored on commParam, so later extractions use it too.
            // With no engine and no file, the result is null.
            if (commParam.BaseCal == null && calFromFile != null)
            {
                commParam.BaseCal = commParam.CalFactory.orderCal(calFromFile.ExistingCal.CalMethod, CalType.TwoPortCal);
            }
            return commParam.BaseCal;
        }

        #region INetworkExtraction properties

        /// <summary>
        /// Reports whether the files of the last saves are still present.
        /// </summary>
        public bool FileExist
        {
            get
            {
                // An empty list, an empty path, or a path missing on disk each give false. True
                // requires every recorded S2P and S4P path to exist.
                List<string> files = new List<string>(s2pPaths);
                files.AddRange(s4pPaths);
                if (files.Count == 0)
                    return false;
                foreach (string file in files)
                {
                    if (CheckIfFilePathIsEmpty(file) || !File.Exists(file))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The list properties return the current list objects. BeginResults and the saves replace
        /// these lists rather than clearing them, so a list obtained earlier keeps its old
        /// contents.
        /// </summary>
        public CalType LastCalType { get { return lastCalType; } }
        public string InnerFilePathName { get { return innerFilePathName; } }
        public string OuterFilePathName { get { return outerFilePathName; } }
        public List<string> S2PPaths { get { return s2pPaths; } }
        public List<string> S4PPaths { get { return s4pPaths; } }
        public bool ZeroMatchTerms { get { return zeroMatchTerms; } }
        public PortNumberEnum PortX { get { return portX; } }
        public PortNumberEnum PortY { get { return portY; } }
        public TransmissionPort SelectedPort { get { return selectedPort; } }
        public IDictionary<PortNumberEnum, double> ElectricalLength { get { return electricalLength; } }
        public NtwkExtractionType LastTypePerform { get { return lastTypePerform; } }
        public List<string> CurrentFileNames { get { return currentFileNames; } }

        public IPhaseLocalizedType2PortNetworks PhaseLocalizedTypeD { get { return phaseLocalizedTypeD; } }
        public IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeF { get { return phaseLocalizedTypeF; } }
        public IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeG { get { return phaseLocalizedTypeG; } }
        public IPhaseLocalizedTypeGCrossTalk PhaseLocalizedTypeGCrossTalk { get { return phaseLocalizedTypeGCrossTalk; } }
        public IMultiStandardTypeDNetworks2Port MultiStandardTypeD2P { get { return multiStandardTypeD2P; } }
        public IMultiStandardTypeDNetworks4Port MultiStandardTypeD4P { get { return multiStandardTypeD4P; } }
        public IMultiStandardTypeFNetworks MultiStandardTypeF { get { return multiStandardTypeF; } }
        public IMultiStandardTypeGNetworks MultiStandardTypeG { get { return multiStandardTypeG; } }
        public IGeneralizedBNetworkExtractionSetup GeneralizedBSetup { get { return generalizedBSetup; } }
        public ISequentialExtractionSetup SequentialExtractionSetup { get { return sequentialSetup; } }

        /// <summary>
        /// The only settable flag, so a caller can change the coupling choice between an extraction
        /// and its save.
        /// </summary>
        public bool ZeroCouplingTerms
        {
            get { return zeroCouplingTerms; }
            set { zeroCouplingTerms = value; }
        }

        #endregion

        #region Results

        /// <summary>Starts a new extraction: the earlier results and file names are dropped.</summary>
        private void BeginResults(NtwkExtractionType type)
        {
            // Every extraction starts here, so an old save list can never pair with new results.
            // electricalLength, portX, portY and the zero flags are not reset.
            s2pResults = new List<IMTS2PData>();
            s4pResults = new List<IS4PData>();
            s2pPaths = new List<string>();
            s4pPaths = new List<string>();
            currentFileNames = new List<string>();
            lastTypePerform = type;
        }

        /// <summary>
        /// Each call appends one result. C# evaluates arguments left to right, so the order of
        /// NewS2P calls in an engine call fixes which file path each network is saved to later.
        /// </summary>
        private MTS2PData NewS2P(List<double> freqs)
        {
            MTS2PData s2p = new MTS2PData(freqs);
            s2pResults.Add(s2p);
            return s2p;
        }

        private MTS4PData NewS4P(List<double> freqs)
        {
            MTS4PData s4p = new MTS4PData(freqs);
            s4pResults.Add(s4p);
            return s4p;
        }

        public bool CheckIfFilePathIsEmpty(string filePath)
        {
            // Whitespace counts as empty: "  " gives true, as does null.
            return filePath == null || filePath.Trim().Length == 0;
        }

        /// <summary>
        /// The cast requires that every stored result came from NewS2P.
        /// </summary>
        private void WriteS2P(IMTS2PData data, string path)
        {
            ((MTS2PData)data).writes2pfile(ConvModeRealImag, path, commParam.ChanNum, zeroMatchTerms);
        }

        /// <summary>
        /// Zero-coupling applies only to the four-port writer.
        /// </summary>
        private void WriteS4P(IS4PData data, string path)
        {
            ((MTS4PData)data).writesFile(ConvModeRealImag, path, commParam.ChanNum, zeroMatchTerms, zeroCouplingTerms);
        }

        /// <summary>Writes the S2P results in order to the given paths (one path per result).</summary>
        public NtwkExtractionStatus SaveS2PFiles(List<string> paths)
        {
            // Checked before anything is written. Fewer paths than results, or no results at all,
            // return NotAllFileSaved; extra paths are ignored. Example: two results with paths
            // {p1, p2, p3} write p1 and p2 only.
            if (paths == null || paths.Count < s2pResults.Count || s2pResults.Count == 0)
                return NtwkExtractionStatus.NotAllFileSaved;
            try
            {
                List<string> saved = new List<string>();
                for (int i = 0; i < s2pResults.Count; i++)
                {
                    // An empty path stops the loop. Files already written stay on disk, but
                    // s2pPaths and currentFileNames keep their earlier values, because they are
                    // replaced only after the loop finishes.
                    if (CheckIfFilePathIsEmpty(paths[i]))
                        return NtwkExtractionStatus.InvalidFilePath;
                    WriteS2P(s2pResults[i], paths[i]);
                    saved.Add(paths[i]);
                }
                // Only the paths actually used are recorded. The S2P list is replaced, and
                // s4pPaths is left as it is.
                s2pPaths = saved;
                currentFileNames = new List<string>(saved);
            }
            catch (Exception e)
            {
                // A writer exception also returns NotAllFileSaved; files written before it remain
                // and the recorded paths are unchanged.
                MtELWrapper.WriteErrorToEventLog("Exception in SaveS2PFiles of NetworkExtraction.", e);
                return NtwkExtractionStatus.NotAllFileSaved;
            }
            return NtwkExtractionStatus.FileSaveSuccess;
        }

        public NtwkExtractionStatus SaveS2PFiles(string portXFilePath, string portYFilePath)
        {
            // Two-path form. With only one result the second path is ignored; with four results
            // this returns NotAllFileSaved.
            return SaveS2PFiles(new List<string> { portXFilePath, portYFilePath });
        }

        public NtwkExtractionStatus SaveS2PFile(string portXFilePath)
        {
            // One-path form. With two or more results it returns NotAllFileSaved, because the list
            // is shorter than the results.
            return SaveS2PFiles(new List<string> { portXFilePath });
        }

        public NtwkExtractionStatus SaveS2PFiles(string portXFilePath, string portYFilePath, string portWFilePath, string portZFilePath)
        {
            // Four-path form, matching the extractions that produce four S2P results.
            return SaveS2PFiles(new List<string> { portXFilePath, portYFilePath, portWFilePath, portZFilePath });
        }

        public NtwkExtractionStatus SaveS4PFiles(List<string> paths)
        {
            // Same rules as SaveS2PFiles, applied to the four-port results and s4pPaths.
            if (paths == null || paths.Count < s4pResults.Count || s4pResults.Count == 0)
                return NtwkExtractionStatus.NotAllFileSaved;
            try
            {
                List<string> saved = new List<string>();
                for (int i = 0; i < s4pResults.Count; i++)
                {
                    if (CheckIfFilePathIsEmpty(paths[i]))
                        return NtwkExtractionStatus.InvalidFilePath;
                    WriteS4P(s4pResults[i], paths[i]);
                    saved.Add(paths[i]);
                }
                s4pPaths = saved;
                currentFileNames = new List<string>(saved);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in SaveS4PFiles of NetworkExtraction.", e);
                return NtwkExtractionStatus.NotAllFileSaved;
            }
            return NtwkExtractionStatus.FileSaveSuccess;
        }

        public NtwkExtractionStatus SaveS4PFiles(string portXFilePath, string portYFilePath)
        {
            // Two-path form, matching the two S4P results of types G and phase-localized G.
            return SaveS4PFiles(new List<string> { portXFilePath, portYFilePath });
        }

        /// <summary>An extraction that was given file paths saves its results at once.</summary>
        private NtwkExtractionStatus SaveIfDone(NtwkExtractionStatus status, bool fourPort, params string[] paths)
        {
            // A failed extraction returns its own status and writes nothing.
            if (status != NtwkExtractionStatus.NtwkExtractionSucceeded)
                return status;
            // fourPort picks the result list. A successful save returns the extraction's
            // NtwkExtractionSucceeded, so callers see one success status for both steps; a failed
            // save returns the save's status instead.
            NtwkExtractionStatus saveStatus = fourPort ? SaveS4PFiles(new List<string>(paths)) : SaveS2PFiles(new List<string>(paths));
            return saveStatus == NtwkExtractionStatus.FileSaveSuccess ? status : saveStatus;
        }

        /// <summary>Files one extraction type generates.</summary>
        public int GetNumFileGeneratedBaseOnType(NtwkExtractionType type)
        {
            // Counts match the results each extraction creates. For example, ExtractTypeD2,
            // recorded by type E, has four S2P results, and PhaseLocalizedG1 falls to the default
            // of 2 for its two S4P results.
            switch (type)
            {
                case NtwkExtractionType.TypeA:
                case NtwkExtractionType.TypeB:
                case NtwkExtractionType.ExtractTypeA:
                case NtwkExtractionType.ExtractTypeB:
                case NtwkExtractionType.GeneralizedB:
                case NtwkExtractionType.PhaseLocalizedG2:
                case NtwkExtractionType.SequentialExtraction:
                    return 1;
                case NtwkExtractionType.TypeE:
                case NtwkExtractionType.TypeF:
                case NtwkExtractionType.ExtractTypeD2:
                case NtwkExtractionType.ExtractTypeF:
                case NtwkExtractionType.PhaseLocalizedG:
                case NtwkExtractionType.MultiStandardG:
                    return 4;
                case NtwkExtractionType.NoNtwkExtractionType:
                case NtwkExtractionType.None:
                    return 0;
                default:
                    return 2;
            }
        }

        #endregion

        #region Extractions from two saved cals (A, B, C, E)

        /// <summary>
        /// Reads the inner and outer cal files (saved channel cal archives) and checks that both
        /// hold a two-port or larger cal on the same frequencies.
        /// </summary>
        public NtwkExtractionStatus PerformInitialExtractionSetup(string innerFile, string outerFile, NtwkExtractionType type,
            ref IRFCalibrator calA, ref IRFCalibrator calB)
        {
            try
            {
                // The checks run in order and the first failure is returned. Nothing is stored
                // until all of them pass, so earlier file names survive a failed call.
                if (CheckIfFilePathIsEmpty(innerFile) || CheckIfFilePathIsEmpty(outerFile))
                    return NtwkExtractionStatus.InvalidFilePath;
                if (!RFCalibratorHelper.CheckFileExist(innerFile) || !RFCalibratorHelper.CheckFileExist(outerFile))
                    return NtwkExtractionStatus.InvalidFile;
                // Each file gets its own index and therefore its own unpack folder, so the inner
                // and outer calibrators are read from separate places.
                RFCalibrator inner = ReadCalFile(innerFile, 1);
                RFCalibrator outer = ReadCalFile(outerFile, 2);
                if (inner == null || outer == null)
                    return NtwkExtractionStatus.InvalidFile;
                // After port compatibility, each file must hold a cal of two or more ports, then
                // the point counts must match, then the frequencies. Example: 201 points against
                // 401 gives IncompatibleNumPoints before the frequencies are compared.
                if (RFCalibratorHelper.IsIncompatiblePortsInFile(inner) || RFCalibratorHelper.IsIncompatiblePortsInFile(outer))
                    return NtwkExtractionStatus.IncompatibleFile;
                if (!inner.CalExist || !outer.CalExist)
                    return NtwkExtractionStatus.NoCalExist;
                if (!IsTwoPortOrMore(inner.ExistingCal.CalType) || !IsTwoPortOrMore(outer.ExistingCal.CalType))
                    return NtwkExtractionStatus.InvalidCalType;
                if (inner.CoefficientsCollection.FrequencyList.Count != outer.CoefficientsCollection.FrequencyList.Count)
                    return NtwkExtractionStatus.IncompatibleNumPoints;
                if (RFCalibratorHelper.IsInvalidFreq(inner.CoefficientsCollection, outer.CoefficientsCollection))
                    return NtwkExtractionStatus.IncompatibleFreq;

                innerFilePathName = innerFile;
                outerFilePathName = outerFile;
                // The recorded cal type is always the inner cal's.
                lastCalType = inner.ExistingCal.CalType;
                calA = inner;
                calB = outer;
                return NtwkExtractionStatus.Valid;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in PerformInitialExtractionSetup of NetworkExtraction.", e);
                // Any exception while reading or checking is reported as IncompatibleFile.
                return NtwkExtractionStatus.IncompatibleFile;
            }
        }

        /// <summary>A cal file is an archive: it is unpacked to its own folder and its calibrator read back.</summary>
        private static RFCalibrator ReadCalFile(string file, int index)
        {
            // The folder name is the serialization path with "NtwkExtraction" and the index
            // appended directly, with no separator added. Index 1 is the inner file and 2 the
            // outer.
            string dest = SystemControl.Instance.SystemPath.SerializationPath + "NtwkExtraction" + index.ToString();
            SerializerDeserializerFilesHandler.UnzipToPredefineFolder(file, dest);
            // Only the calibrator XML inside the archive is read. An archive without it gives
            // null, which the caller reports as InvalidFile.
            string calFile = dest + "\\" + "ChRFCalibrator.xml";
            if (!RFCalibratorHelper.CheckFileExist(calFile))
                return null;
            return RFCalibratorHelper.GetRFCalibrator(calFile);
        }

        private static bool IsTwoPortOrMore(CalType type)
        {
            // Two-, three- and four-port cals in both plain and full forms, plus the quad
            // two-port, are accepted for extraction.
            return type == CalType.TwoPortCal || type == CalType.ThreePortCal || type == CalType.FourPortCal
                || type == CalType.FullTwoPort || type == CalType.FullThreePort || type == CalType.FullFourPort
                || type == CalType.FullTwoPortQuad;
        }

        private static bool IsFourPort(CalType type)
        {
            // Only these two types satisfy the four-port checks of types F and G; any of them also
            // covers every port pair.
            return type == CalType.FourPortCal || type == CalType.FullFourPort;
        }

        private NtwkExtractionStatus SetupFromFiles(string innerFile, string outerFile, NtwkExtractionType type,
            out IRFCalCoefficientCollection a, out IRFCalCoefficientCollection b, out Rendalor.Calibration.BaseCal cal)
        {
            IRFCalibrator calA = null;
            IRFCalibrator calB = null;
            a = null;
            b = null;
            cal = null;
            // The file checks also store the file names and the cal type; any status but Valid is
            // passed straight back.
            NtwkExtractionStatus status = PerformInitialExtractionSetup(innerFile, outerFile, type, ref calA, ref calB);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            // The coefficient collections of both cals are the engine's inputs, and the inner cal
            // decides the engine's cal method.
            a = ((RFCalibrator)calA).CoefficientsCollection;
            b = ((RFCalibrator)calB).CoefficientsCollection;
            cal = GetBaseCal((RFCalibrator)calA);
            // Results are cleared only after validation passes, so a rejected file leaves the
            // previous results and paths saveable.
            BeginResults(type);
            return status;
        }

        /// <summary>The general extraction: both port networks between the inner and outer cal.</summary>
        public NtwkExtractionStatus PerformNtwkExtraction(string innerFile, string outerFile)
        {
            IRFCalCoefficientCollection a, b;
            Rendalor.Calibration.BaseCal cal;
            // The general extraction is recorded as ExtractTypeC, so it reports two files.
            NtwkExtractionStatus status = SetupFromFiles(innerFile, outerFile, NtwkExtractionType.ExtractTypeC, out a, out b, out cal);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformNtwkExtraction", () =>
            {
                // The first result is saved to the first path (portX) and the second to the second
                // path (portY).
                cal.NetworkExtraction(a, b, NewS2P(a.FrequencyList), NewS2P(a.FrequencyList));
                portX = PortNumberEnum.Port1;
                portY = PortNumberEnum.Port2;
            });
        }

        public NtwkExtractionStatus PerformNtwkExtraction(string innerFile, string outerFile, string pXS2PFilePath, string pYS2PFilePath)
        {
            // Files are written only when the extraction succeeds; a failed save replaces the
            // success status.
            return SaveIfDone(PerformNtwkExtraction(innerFile, outerFile), false, pXS2PFilePath, pYS2PFilePath);
        }

        public NtwkExtractionStatus PerformTypeAExtraction(string innerFile, string outerFile, PortNumberEnum calAPort, PortNumberEnum calBPort, double length)
        {
            IRFCalCoefficientCollection a, b;
            Rendalor.Calibration.BaseCal cal;
            // Ports are checked before any file is read. The two must differ, and both must be
            // ports 1 to 4.
            if (calAPort == calBPort || !IsTestPort(calAPort) || !IsTestPort(calBPort))
                return NtwkExtractionStatus.InvalidPortSelection;
            NtwkExtractionStatus status = SetupFromFiles(innerFile, outerFile, NtwkExtractionType.ExtractTypeA, out a, out b, out cal);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeAExtraction", () =>
            {
                // The port enums are cast through int to CalPort, which requires the two enums to
                // share values. The length is recorded for calAPort only.
                cal.NetworkExtraction_TypeA(a, b, NewS2P(a.FrequencyList), length, (CalPort)(int)calAPort, (CalPort)(int)calBPort);
                portX = calAPort;
                portY = calBPort;
                electricalLength[calAPort] = length;
            });
        }

        public NtwkExtractionStatus PerformTypeAExtraction(string innerFile, string outerFile, PortNumberEnum calAPort, PortNumberEnum calBPort, double length, string pXS2PFilePath)
        {
            return SaveIfDone(PerformTypeAExtraction(innerFile, outerFile, calAPort, calBPort, length), false, pXS2PFilePath);
        }

        public NtwkExtractionStatus PerformTypeBExtraction(string innerFile, string outerFile, PortNumberEnum port1, double length)
        {
            IRFCalCoefficientCollection a, b;
            Rendalor.Calibration.BaseCal cal;
            // Only the one port is checked; type B needs no second port.
            if (!IsTestPort(port1))
                return NtwkExtractionStatus.InvalidPortSelection;
            NtwkExtractionStatus status = SetupFromFiles(innerFile, outerFile, NtwkExtractionType.ExtractTypeB, out a, out b, out cal);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeBExtraction", () =>
            {
                // One S2P result, with the length recorded for port1.
                cal.NetworkExtraction_TypeB(a, b, NewS2P(a.FrequencyList), length, (CalPort)(int)port1);
                portX = port1;
                electricalLength[port1] = length;
            });
        }

        public NtwkExtractionStatus PerformTypeBExtraction(string innerFile, string outerFile, PortNumberEnum port1, double length, string pXS2PFilePath)
        {
            return SaveIfDone(PerformTypeBExtraction(innerFile, outerFile, port1, length), false, pXS2PFilePath);
        }

        public NtwkExtractionStatus PerformTypeCExtraction(string innerFile, string outerFile, TransmissionPort selectedPort)
        {
            IRFCalCoefficientCollection a, b;
            Rendalor.Calibration.BaseCal cal;
            PortNumberEnum pA, pB;
            // selectedPort must name an ascending pair; GetPorts turns it into the two ports, or
            // refuses it before any file is read.
            if (!GetPorts(selectedPort, out pA, out pB))
                return NtwkExtractionStatus.InvalidPortSelection;
            NtwkExtractionStatus status = SetupFromFiles(innerFile, outerFile, NtwkExtractionType.ExtractTypeC, out a, out b, out cal);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeCExtraction", () =>
            {
                // Two results, the pA side first and then the pB side, saved in that order by the
                // two-path form.
                cal.NetworkExtraction_TypeC(a, b, NewS2P(a.FrequencyList), NewS2P(a.FrequencyList), (CalPort)(int)pA, (CalPort)(int)pB);
                // this. separates the field from the parameter of the same name.
                this.selectedPort = selectedPort;
                portX = pA;
                portY = pB;
            });
        }

        public NtwkExtractionStatus PerformTypeCExtraction(string innerFile, string outerFile, TransmissionPort selectedPort, string pXS2PFilePath, string pYS2PFilePath)
        {
            return SaveIfDone(PerformTypeCExtraction(innerFile, outerFile, selectedPort), false, pXS2PFilePath, pYS2PFilePath);
        }

        public NtwkExtractionStatus PerformTypeEExtraction(string innerFile, string outerFile, double length1, double length2, double lenght3, double lenght4)
        {
            IRFCalCoefficientCollection a, b;
            Rendalor.Calibration.BaseCal cal;
            // Type E is recorded as ExtractTypeD2, which reports four files to match its four S2P
            // results.
            NtwkExtractionStatus status = SetupFromFiles(innerFile, outerFile, NtwkExtractionType.ExtractTypeD2, out a, out b, out cal);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeEExtraction", () =>
            {
                List<double> f = a.FrequencyList;
                // Four S2P results in port order; the four lengths are recorded for ports 1 to 4
                // in the same order.
                cal.NetworkExtraction_TypeE(a, b, NewS2P(f), NewS2P(f), NewS2P(f), NewS2P(f), length1, length2, lenght3, lenght4);
                electricalLength[PortNumberEnum.Port1] = length1;
                electricalLength[PortNumberEnum.Port2] = length2;
                electricalLength[PortNumberEnum.Port3] = lenght3;
                electricalLength[PortNumberEnum.Port4] = lenght4;
            });
        }

        public NtwkExtractionStatus PerformTypeEExtraction(string innerFile, string outerFile, double length1, double length2, double lenght3, double lenght4,
            string s2pFile1, string s2pFile2, string s2pFile3, string s2pFile4)
        {
            return SaveIfDone(PerformTypeEExtraction(innerFile, outerFile, length1, length2, lenght3, lenght4), false, s2pFile1, s2pFile2, s2pFile3, s2pFile4);
        }

        #endregion

        #region Extractions from the channel's current data (D, F, G)

        /// <summary>Checks the active cal, records zeroMatch and starts a new result set.</summary>
        private NtwkExtractionStatus SetupFromCurrentData(bool zeroMatch, NtwkExtractionType type, bool fourPort, TransmissionPort path)
        {
            RFCalibrator calibrator = Calibrator;
            // No calibrator, or a calibrator without an active cal, gives CalNeeded before any
            // port check.
            if (calibrator == null || !calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // Four-port types need a four-port cal. Two-port types need the active cal to cover
            // both ports of path, which any four-port cal does.
            NtwkExtractionStatus status = fourPort ? CheckFourPortCal(calibrator) : CheckCalCoversPorts(calibrator, path);
            if (status != NtwkExtractionStatus.Success)
                return status;
            // The zero-match choice is stored before the computation and later applies to the
            // save.
            zeroMatchTerms = zeroMatch;
            lastCalType = calibrator.ExistingCal.CalType;
            BeginResults(type);
            return NtwkExtractionStatus.Valid;
        }

        public NtwkExtractionStatus PerformTypeDExtraction(bool zeroMatch, double length, TransmissionPort selectedPort)
        {
            PortNumberEnum pA, pB;
            if (!GetPorts(selectedPort, out pA, out pB))
                return NtwkExtractionStatus.InvalidPortSelection;
            // Ports are resolved first, so an invalid pair is refused before the cal is checked.
            NtwkExtractionStatus status = SetupFromCurrentData(zeroMatch, NtwkExtractionType.ExtractTypeD, false, selectedPort);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeDExtraction", () =>
            {
                // The measured two-port is assembled from the last sweep's post-processed tables
                // for pA and pB, and both results use its frequency list.
                IMTS2PData measured = CurrentS2P(pA, pB);
                // The channel's engine is used directly. If it is null, the exception is caught by
                // Run and reported as ExceptionInExtraction.
                commParam.BaseCal.NetworkExtraction_TypeD(measured, NewS2P(measured.FreqList), NewS2P(measured.FreqList), length);
                this.selectedPort = selectedPort;
                portX = pA;
                portY = pB;
                electricalLength[pA] = length;
            });
        }

        public NtwkExtractionStatus PerformTypeDExtraction(bool zeroMatch, double length, TransmissionPort selectedPort, string s2pFile1, string s2pFile2)
        {
            return SaveIfDone(PerformTypeDExtraction(zeroMatch, length, selectedPort), false, s2pFile1, s2pFile2);
        }

        public NtwkExtractionStatus PerformTypeFExtraction(bool zeroMatch, double length1, double length2)
        {
            // Port12 only fills the path argument: with fourPort true the check needs a four-port
            // cal and never looks at the path.
            NtwkExtractionStatus status = SetupFromCurrentData(zeroMatch, NtwkExtractionType.ExtractTypeF, true, TransmissionPort.Port12);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeFExtraction", () =>
            {
                // All sixteen terms of the last sweep feed the engine, which produces four S2P
                // networks.
                IS4PData measured = CurrentS4P();
                List<double> f = measured.FreqList;
                commParam.BaseCal.NetworkExtraction_TypeF(measured, NewS2P(f), NewS2P(f), NewS2P(f), NewS2P(f), length1, length2);
                // Only two lengths are recorded, for ports 1 and 2.
                electricalLength[PortNumberEnum.Port1] = length1;
                electricalLength[PortNumberEnum.Port2] = length2;
            });
        }

        public NtwkExtractionStatus PerformTypeFExtraction(bool zeroMatch, double length1, double length2, string s2pFile1, string s2pFile2, string s2pFile3, string s2pFile4)
        {
            return SaveIfDone(PerformTypeFExtraction(zeroMatch, length1, length2), false, s2pFile1, s2pFile2, s2pFile3, s2pFile4);
        }

        public NtwkExtractionStatus PerformTypeGExtraction(bool zeroMatch, double length, TransmissionPort selectedPort)
        {
            // selectedPort is not split into ports here; the four-port check is all that is
            // required.
            NtwkExtractionStatus status = SetupFromCurrentData(zeroMatch, NtwkExtractionType.ExtractTypeG, true, selectedPort);
            if (status != NtwkExtractionStatus.Valid)
                return status;
            return Run("PerformTypeGExtraction", () =>
            {
                IS4PData measured = CurrentS4P();
                // Two S4P results, which the file form below saves with the four-port writer.
                commParam.BaseCal.NetworkExtraction_TypeG(measured, NewS4P(measured.FreqList), NewS4P(measured.FreqList));
                this.selectedPort = selectedPort;
                // The single length is stored for Port1.
                electricalLength[PortNumberEnum.Port1] = length;
            });
        }

        public NtwkExtractionStatus PerformTypeGExtraction(bool zeroMatch, double length, TransmissionPort selectedPort, string s4pFile1, string s4pFile2)
        {
            return SaveIfDone(PerformTypeGExtraction(zeroMatch, length, selectedPort), true, s4pFile1, s4pFile2);
        }

        private List<double> CurrentFrequencies()
        {
            // A copy of the active cal's frequency list, so the results never share the
            // calibrator's list.
            return new List<double>(Calibrator.CoefficientsCollection.FrequencyList);
        }

        private List<FloatComplex> CurrentTerm(int row, int col, int numPoints)
        {
            // Example: row 1, col 3 gives s13_N, whose table is S13P. The buffer is cut to
            // numPoints but not padded, so a short buffer gives a short term.
            SparamTableEnum table = GetAppropriatePostProcessParam(SxpTerm(row, col));
            List<FloatComplex> buffer = commParam.ChannelComponents.SparamData[table].DataBuffer;
            return buffer.GetRange(0, Math.Min(numPoints, buffer.Count));
        }

        /// <summary>The corrected two-port data of ports a and b from the last sweep.</summary>
        private IMTS2PData CurrentS2P(PortNumberEnum a, PortNumberEnum b)
        {
            List<double> f = CurrentFrequencies();
            // Rows are the port enums' integer values plus one, the inverse of GetPorts. For
            // Port13 this gives rows 1 and 3, and the terms s11, s13, s31 and s33 fill the
            // two-port's S11, S12, S21 and S22.
            int ia = (int)a + 1;
            int ib = (int)b + 1;
            return new MTS2PData(f, CurrentTerm(ia, ia, f.Count), CurrentTerm(ia, ib, f.Count),
                CurrentTerm(ib, ia, f.Count), CurrentTerm(ib, ib, f.Count));
        }

        /// <summary>The corrected four-port data from the last sweep.</summary>
        private IS4PData CurrentS4P()
        {
            List<double> f = CurrentFrequencies();
            MTS4PData s4p = new MTS4PData(f);
            // All sixteen terms are copied into the matching S_ij lists. The copy stops at the
            // shorter of the two lists, so points beyond a short buffer keep whatever MTS4PData(f)
            // placed there.
            for (int row = 1; row <= 4; row++)
            {
                for (int col = 1; col <= 4; col++)
                {
                    List<FloatComplex> data = CurrentTerm(row, col, f.Count);
                    List<FloatComplex> target = s4p.SparamData[FourPortTerm(row, col)];
                    for (int i = 0; i < data.Count && i < target.Count; i++)
                        target[i] = data[i];
                }
            }
            return s4p;
        }

        #endregion

        #region Extractions from measured standards

        public NtwkExtractionStatus PerformPhaseLocalizedExtraction(PhaseLocalizedNtwkExtractionType extractionType)
        {
            RFCalibrator calibrator = Calibrator;
            if (calibrator == null || !calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // The results take the active cal's frequencies, and the measured terms are padded or
            // cut to that length.
            List<double> f = CurrentFrequencies();
            switch (extractionType)
            {
                case PhaseLocalizedNtwkExtractionType.Switched1Port:
                case PhaseLocalizedNtwkExtractionType.TypeD:
                case PhaseLocalizedNtwkExtractionType.PhaseLocalizedTypeD:
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network:
                    // Each case first requires its setup's standards. BeginResults comes after
                    // that check, so a refusal leaves earlier results untouched.
                    if (!phaseLocalizedTypeD.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // PhaseLocalizedD falls to the default of 2 files, one per S2P result.
                    BeginResults(NtwkExtractionType.PhaseLocalizedD);
                    return Run("PerformPhaseLocalizedExtraction", () =>
                    {
                        IMTS2PData in1, in2;
                        MeasuredS2Ps(phaseLocalizedTypeD, f, out in1, out in2);
                        // Both inputs come from the setup's measured data, not from the live
                        // buffers. The fixture lengths are the setup's estimated delays, in the
                        // order the collection gives them.
                        commParam.BaseCal.NetworkExtraction_PhaseLocalizedD(in1, in2, NewS2P(f), NewS2P(f), phaseLocalizedTypeD, FixtureLengths(phaseLocalizedTypeD));
                        zeroMatchTerms = phaseLocalizedTypeD.ZeroMatchTerms;
                        selectedPort = phaseLocalizedTypeD.SelectedPort;
                    });
                case PhaseLocalizedNtwkExtractionType.UnSwitched:
                case PhaseLocalizedNtwkExtractionType.TypeF:
                case PhaseLocalizedNtwkExtractionType.PhaseLocalizedTypeF:
                case PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks:
                    if (!phaseLocalizedTypeF.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // Type F is recorded as PhaseLocalizedG, which reports four files, one per S2P
                    // result.
                    BeginResults(NtwkExtractionType.PhaseLocalizedG);
                    return Run("PerformPhaseLocalizedExtraction", () =>
                    {
                        IS4PData in1, in2;
                        MeasuredS4Ps(phaseLocalizedTypeF, f, out in1, out in2);
                        commParam.BaseCal.NetworkExtraction_PhaseLocalizedF(in1, in2, NewS2P(f), NewS2P(f), NewS2P(f), NewS2P(f), phaseLocalizedTypeF, FixtureLengths(phaseLocalizedTypeF));
                        zeroMatchTerms = phaseLocalizedTypeF.ZeroMatchTerms;
                    });
                case PhaseLocalizedNtwkExtractionType.MixedMode:
                case PhaseLocalizedNtwkExtractionType.TypeG:
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks:
                    if (!phaseLocalizedTypeG.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // PhaseLocalizedG1 reports the default two files for its two S4P results.
                    BeginResults(NtwkExtractionType.PhaseLocalizedG1);
                    return Run("PerformPhaseLocalizedExtraction", () =>
                    {
                        IS4PData in1, in2;
                        MeasuredS4Ps(phaseLocalizedTypeG, f, out in1, out in2);
                        commParam.BaseCal.NetworkExtraction_PhaseLocalizedG(in1, in2, NewS4P(f), NewS4P(f), phaseLocalizedTypeG, FixtureLengths(phaseLocalizedTypeG));
                        zeroMatchTerms = phaseLocalizedTypeG.ZeroMatchTerms;
                        // The G setups decide both zero flags, which the four-port writer then
                        // uses.
                        zeroCouplingTerms = phaseLocalizedTypeG.ZeroCouplingTerms;
                    });
                case PhaseLocalizedNtwkExtractionType.TypeGWithCoupling:
                case PhaseLocalizedNtwkExtractionType.Step1FDCrossTalk:
                    if (!phaseLocalizedTypeGCrossTalk.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // PhaseLocalizedG2 reports one file, for the single S4P result.
                    BeginResults(NtwkExtractionType.PhaseLocalizedG2);
                    return Run("PerformPhaseLocalizedExtraction", () =>
                    {
                        IS4PData in1, in2;
                        MeasuredS4Ps(phaseLocalizedTypeGCrossTalk, f, out in1, out in2);
                        // Only the first measured standard is passed. The engine also receives the
                        // frequencies and the serialization path.
                        commParam.BaseCal.NetworkExtractionPhaseLocalizedGCrossTalkReflect(in1, NewS4P(f), phaseLocalizedTypeGCrossTalk, f,
                            ConvMode.RealImag, SystemControl.Instance.SystemPath.SerializationPath);
                        zeroMatchTerms = phaseLocalizedTypeGCrossTalk.ZeroMatchTerms;
                        zeroCouplingTerms = phaseLocalizedTypeGCrossTalk.ZeroCouplingTerms;
                    });
                default:
                    return NtwkExtractionStatus.InvalidTypeSelected;
            }
        }

        private static List<double> FixtureLengths(IPhaseLocalizedType networks)
        {
            // The delays are taken in the order the collection's Values yields them.
            return new List<double>(networks.EstimatedFixtureDelayCol.Values);
        }

        /// <summary>The standard measured for measurement 1, and for measurement 2 where one is needed.</summary>
        private static void MeasuredStandards(IPhaseLocalizedType networks,
            out IDictionary<SparamSXPEnum, List<FloatComplex>> first, out IDictionary<SparamSXPEnum, List<FloatComplex>> second)
        {
            // When no second standard is needed, the second input is the first one again, so
            // two-input extractions receive the same data twice.
            first = networks.MeasuredData[networks.Measurement1ToMake];
            second = networks.Measurement2ToMake == PhaseLocalizedStandard.None ? first : networks.MeasuredData[networks.Measurement2ToMake];
        }

        private static List<FloatComplex> Term(IDictionary<SparamSXPEnum, List<FloatComplex>> data, SparamSXPEnum key, int numPoints)
        {
            List<FloatComplex> values;
            // A missing term becomes all zeros, and every term is padded with zeros or cut to
            // numPoints. Example: 3 values against numPoints 5 give those 3 values and then two
            // zeros; 7 values give the first 5.
            if (!data.TryGetValue(key, out values))
                values = new List<FloatComplex>();
            // Working on a copy leaves the setup's measured lists unchanged.
            List<FloatComplex> result = new List<FloatComplex>(values);
            while (result.Count < numPoints)
                result.Add(new FloatComplex(0, 0));
            return result.GetRange(0, numPoints);
        }

        private static void MeasuredS2Ps(IPhaseLocalizedType networks, List<double> f, out IMTS2PData in1, out IMTS2PData in2)
        {
            IDictionary<SparamSXPEnum, List<FloatComplex>> first, second;
            MeasuredStandards(networks, out first, out second);
            in1 = ToS2P(first, f);
            in2 = ToS2P(second, f);
        }

        private static IMTS2PData ToS2P(IDictionary<SparamSXPEnum, List<FloatComplex>> data, List<double> f)
        {
            // Only the s11, s12, s21 and s22 measured terms are used.
            return new MTS2PData(f, Term(data, SparamSXPEnum.s11_N, f.Count), Term(data, SparamSXPEnum.s12_N, f.Count),
                Term(data, SparamSXPEnum.s21_N, f.Count), Term(data, SparamSXPEnum.s22_N, f.Count));
        }

        private static void MeasuredS4Ps(IPhaseLocalizedType networks, List<double> f, out IS4PData in1, out IS4PData in2)
        {
            IDictionary<SparamSXPEnum, List<FloatComplex>> first, second;
            MeasuredStandards(networks, out first, out second);
            in1 = ToS4P(first, f);
            in2 = ToS4P(second, f);
        }

        private static IS4PData ToS4P(IDictionary<SparamSXPEnum, List<FloatComplex>> data, List<double> f)
        {
            MTS4PData s4p = new MTS4PData(f);
            for (int row = 1; row <= 4; row++)
            {
                for (int col = 1; col <= 4; col++)
                {
                    // Term pads each list to f.Count, so values[i] exists for every point up to
                    // f.Count.
                    List<FloatComplex> values = Term(data, SxpTerm(row, col), f.Count);
                    List<FloatComplex> target = s4p.SparamData[FourPortTerm(row, col)];
                    for (int i = 0; i < target.Count; i++)
                        target[i] = values[i];
                }
            }
            return s4p;
        }

        /// <summary>
        /// The multistandard extractions compute from the standards their setup measured and save
        /// to the setup's port file names.
        /// </summary>
        public NtwkExtractionStatus PerformMultiStandardExtraction(MultiStandardNtwkExtractionType extractionType)
        {
            RFCalibrator calibrator = Calibrator;
            if (calibrator == null || !calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // Frequencies come from the active cal; each setup's data is expected to be on the
            // same points.
            List<double> f = CurrentFrequencies();
            MultiStandardNetworks setup;
            NtwkExtractionStatus status;
            switch (extractionType)
            {
                case MultiStandardNtwkExtractionType.TypeD2P:
                case MultiStandardNtwkExtractionType.TypeD:
                    setup = multiStandardTypeD2P;
                    if (!setup.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // MultiStandardD1 reports the default two files for the two S2P results; TypeD
                    // is handled the same as TypeD2P.
                    BeginResults(NtwkExtractionType.MultiStandardD1);
                    status = Run("PerformMultiStandardExtraction", () =>
                        commParam.BaseCal.NetworkExtraction_MultistandardD(multiStandardTypeD2P, NewS2P(f), NewS2P(f)));
                    break;
                case MultiStandardNtwkExtractionType.TypeD4P:
                    setup = multiStandardTypeD4P;
                    if (!setup.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    BeginResults(NtwkExtractionType.MultiStandardD4);
                    status = Run("PerformMultiStandardExtraction", () =>
                        commParam.BaseCal.NetworkExtraction_MultistandardD4Port(multiStandardTypeD4P, NewS2P(f), NewS2P(f)));
                    break;
                case MultiStandardNtwkExtractionType.TypeF:
                    setup = multiStandardTypeF;
                    if (!setup.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // Type F is recorded as MultiStandardG, which reports four files for its four
                    // S2P results.
                    BeginResults(NtwkExtractionType.MultiStandardG);
                    status = Run("PerformMultiStandardExtraction", () =>
                        commParam.BaseCal.NetworkExtraction_MultistandardF(multiStandardTypeF, NewS2P(f), NewS2P(f), NewS2P(f), NewS2P(f)));
                    break;
                case MultiStandardNtwkExtractionType.TypeG:
                    setup = multiStandardTypeG;
                    if (!setup.IsNeededMeasurementMade())
                        return NtwkExtractionStatus.StandardsNotMade;
                    // MultiStandardG2 reports the default two files, one per S4P result.
                    BeginResults(NtwkExtractionType.MultiStandardG2);
                    status = Run("PerformMultiStandardExtraction", () =>
                        commParam.BaseCal.NetworkExtraction_MultistandardG(multiStandardTypeG,
                            StandardS4P(multiStandardTypeG.MeasuredData[MultiStandardMeasureType.Standard], f), NewS4P(f), NewS4P(f)));
                    break;
                default:
                    return NtwkExtractionStatus.InvalidTypeSelected;
            }
            // On failure the zero flags and paths are not touched.
            if (status != NtwkExtractionStatus.NtwkExtractionSucceeded)
                return status;
            // The zero flags are taken from the setup only after a successful computation.
            zeroMatchTerms = setup.ZeroMatchTerms;
            zeroCouplingTerms = setup.ZeroCouplingTerms;
            List<string> paths = new List<string>();
            // Paths come from the setup's PortFileName, keyed by result index from 0. A missing
            // index becomes an empty path, and the save stops there with InvalidFilePath. Example:
            // two S2P results with a name only for key 0 write the first file and return
            // InvalidFilePath.
            for (uint i = 0; i < (uint)(s2pResults.Count + s4pResults.Count); i++)
                paths.Add(setup.PortFileName.ContainsKey(i) ? setup.PortFileName[i] : string.Empty);
            // Any S4P result makes this a four-port save; no case here produces both kinds.
            return SaveIfDone(status, s4pResults.Count > 0, paths.ToArray());
        }

        /// <summary>The normalized four-port data of a measured standard (S_ij tables; missing terms are zero).</summary>
        private static IS4PData StandardS4P(IDictionary<SparamTableEnum, IRatioData> data, List<double> f)
        {
            MTS4PData s4p = new MTS4PData(f);
            for (int row = 1; row <= 4; row++)
            {
                for (int col = 1; col <= 4; col++)
                {
                    SparamTableEnum key;
                    IRatioData ratio;
                    // The table name is built from the indices, so row 2, col 3 looks up "S_23". A
                    // name the enum lacks, or a table without data, leaves that term as
                    // MTS4PData(f) created it.
                    if (!Enum.TryParse("S_" + row + col, out key) || !data.TryGetValue(key, out ratio))
                        continue;
                    List<FloatComplex> target = s4p.SparamData[FourPortTerm(row, col)];
                    // The copy stops at the shorter list, so extra measured points are dropped.
                    for (int i = 0; i < target.Count && i < ratio.DataBuffer.Count; i++)
                        target[i] = ratio.DataBuffer[i];
                }
            }
            return s4p;
        }

        public NtwkExtractionStatus PerformTypeBGeneralizedExtraction()
        {
            RFCalibrator calibrator = Calibrator;
            if (calibrator == null || !calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // The setup decides how many standards it needs. Fewer measured standards give
            // StandardsNotMade before any result is cleared.
            if (!generalizedBSetup.IsNeededMeasurementMade(generalizedBSetup.NumberOfStandardsUse))
                return NtwkExtractionStatus.StandardsNotMade;
            List<double> f = CurrentFrequencies();
            BeginResults(NtwkExtractionType.GeneralizedB);
            NtwkExtractionStatus status = Run("PerformTypeBGeneralizedExtraction", () =>
            {
                commParam.BaseCal.NetworkExtraction_GeneralizedTypeB(NewS2P(f), generalizedBSetup);
                // portX comes from the setup, not from an argument.
                portX = generalizedBSetup.SelectedPort;
            });
            // The result is always saved to the setup's S2P path. An empty path turns the
            // successful extraction into InvalidFilePath.
            return SaveIfDone(status, false, generalizedBSetup.S2PFilePath);
        }

        public NtwkExtractionStatus PerformSequentialExtraction()
        {
            RFCalibrator calibrator = Calibrator;
            if (calibrator == null || !calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // An invalid reflect selection is refused before any result is cleared.
            if (!sequentialSetup.IsReflectParamValid(sequentialSetup.ReflectSelection))
                return NtwkExtractionStatus.InvalidOpertion;
            List<double> f = CurrentFrequencies();
            // The reflect choice fixes the result form before results are cleared. The lambda
            // captures this value, so the branch and the save below always agree.
            bool mixedMode = sequentialSetup.IsMixerModeReflectParam(sequentialSetup.ReflectSelection);
            BeginResults(NtwkExtractionType.SequentialExtraction);
            NtwkExtractionStatus status = Run("PerformSequentialExtraction", () =>
            {
                if (mixedMode)
                    commParam.BaseCal.SequentialExtraction(NewS4P(f), sequentialSetup);
                else
                    commParam.BaseCal.SequentialExtraction(NewS2P(f), sequentialSetup);
            });
            return mixedMode ? SaveIfDone(status, true, sequentialSetup.S4PFilePath) : SaveIfDone(status, false, sequentialSetup.S2PFilePath);
        }

        /// <summary>Runs one extraction computation; a failure of the cal engine is logged and reported.</summary>
        private NtwkExtractionStatus Run(string name, System.Action extraction)
        {
            try
            {
                // NtwkExtractionSucceeded is returned only after the whole lambda has run,
                // including the field updates that follow the engine call.
                extraction();
                return NtwkExtractionStatus.NtwkExtractionSucceeded;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                // Argument errors propagate to the caller. The results are not cleared, and the
                // fields set after the engine call keep their old values.
                throw;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in " + name + " of NetworkExtraction.", e);
                // Other failures drop any results created so far, so a later save returns
                // NotAllFileSaved rather than writing partial networks. lastTypePerform keeps the
                // type BeginResults set.
                s2pResults = new List<IMTS2PData>();
                s4pResults = new List<IS4PData>();
                return NtwkExtractionStatus.ExceptionInExtraction;
            }
        }

        #endregion

        #region Measurement of the setups' standards

        /// <summary>
        /// A setup asks for its standard to be measured: its buffers are made ready, the network
        /// extraction measurement state is set and the channel sweeps once more (a held channel
        /// is released for that sweep, as for a cal standard).
        /// </summary>
        internal void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self)
        {
            // Stored first so that SetMeasurementComplete can hand the sweep's data to this setup.
            currentMeasurement = self;
            // The setup's containers and buffers are ready before the sweep is requested.
            self.CreateMeasureData();
            self.InitializeBuffer();

            // Defaults to Off. When the channel is held, HoldOneSweep is recorded and the channel
            // is continued, so the restarted sweep can run.
            commParam.HoldStateBeforeMeasurement = HoldFunctionEnum.Off;
            if (commParam.SysCtrl.HoldSetup[commParam.ChanNum].Function != HoldFunctionEnum.Off)
            {
                commParam.HoldStateBeforeMeasurement = HoldFunctionEnum.HoldOneSweep;
                commParam.SysCtrl.HoldSetup[commParam.ChanNum].ContinueChannel();
            }

            // DoneDataCollection is set again once the restarted sweep has ended.
            commParam.DoneDataCollection = false;
            CommonRFCalParamAccess access = commParam as CommonRFCalParamAccess;
            // ListenToStart exists only on the concrete class; other implementations skip this
            // step.
            if (access != null)
                access.ListenToStart = true;
            // Both flags are set before the restart is requested, so the sweep that follows
            // already runs in the measurement state; SetMeasurementComplete clears them.
            commParam.InNetworkExtractionMeasurementState = true;
            commParam.NetworkExtractionMeasurementInitiated = true;
            // Raising the restart flag and then reporting the setting change starts the extra
            // sweep.
            commParam.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
            commParam.ActionClass.SettingChanges();
        }

        /// <summary>
        /// The calibrator's sweep for a setup's standard is done: the setup takes its data from
        /// the corrected buffers, then the measurement state ends.
        /// </summary>
        internal void SetMeasurementComplete()
        {
            // A local copy, because the field is cleared below whether or not the setup is
            // notified.
            IINetworkExtractionTypeWithMeasurement measurement = currentMeasurement;
            // The setup is notified only while the state is still set. The flags and the stored
            // setup are cleared in every case, so a repeated call does nothing for the setup.
            if (measurement != null && commParam.InNetworkExtractionMeasurementState)
                measurement.SetMeasurementComplete();
            currentMeasurement = null;
            commParam.InNetworkExtractionMeasurementState = false;
            commParam.NetworkExtractionMeasurementInitiated = false;
        }

        /// <summary>Both ports of a two-port extraction must be covered by the active cal.</summary>
        private NtwkExtractionStatus CheckCalCoversPorts(RFCalibrator calibrator, TransmissionPort path)
        {
            CalType type = calibrator.ExistingCal.CalType;
            // Single-port cals are refused before ports are considered.
            if (!IsTwoPortOrMore(type))
                return NtwkExtractionStatus.InvalidCalType;
            // A four-port cal covers every pair, so no port check is needed.
            if (IsFourPort(type))
                return NtwkExtractionStatus.Success;
            PortNumberEnum a, b;
            if (!GetPorts(path, out a, out b))
                return NtwkExtractionStatus.InvalidPortSelection;
            CalPort calPorts = calibrator.PortSelection;
            // The port selection's integer is read as decimal digits, and each port number must
            // appear in it. Example: a selection whose value is 12 passes a path whose value is 12
            // ('1' and '2' found) and fails one whose value is 13.
            string digits = ((int)calPorts).ToString();
            if (!digits.Contains(((int)a + 1).ToString()) || !digits.Contains(((int)b + 1).ToString()))
                return NtwkExtractionStatus.InvalidPortSelection;
            return NtwkExtractionStatus.Success;
        }

        private static NtwkExtractionStatus CheckFourPortCal(RFCalibrator calibrator)
        {
            return IsFourPort(calibrator.ExistingCal.CalType) ? NtwkExtractionStatus.Success : NtwkExtractionStatus.InvalidCalType;
        }

        private NtwkExtractionStatus CheckMeasurementAllowed(bool measure)
        {
            RFCalibrator calibrator = Calibrator;
            // A missing calibrator and an inactive cal give different statuses here, unlike the
            // Perform methods, which report CalNeeded for both.
            if (calibrator == null)
                return NtwkExtractionStatus.NoCalibratorExists;
            if (!calibrator.CalStatus)
                return NtwkExtractionStatus.CalNeeded;
            // Only a request to measure is refused while a measurement runs; validation alone
            // (measure false) still passes.
            if (measure && commParam.InNetworkExtractionMeasurementState)
                return NtwkExtractionStatus.MeasurementInProgress;
            return NtwkExtractionStatus.Success;
        }

        /// <summary>Type D standards (two-port) need a cal covering the selected pair.</summary>
        internal NtwkExtractionStatus HandleTypeDMeasurementValidation(TransmissionPort path, bool measure)
        {
            NtwkExtractionStatus status = CheckMeasurementAllowed(measure);
            // Two-port standards need the same port coverage as a type D extraction.
            return status != NtwkExtractionStatus.Success ? status : CheckCalCoversPorts(Calibrator, path);
        }

        /// <summary>Type F standards are measured on all four ports: a four-port cal is needed.</summary>
        internal NtwkExtractionStatus HandleTypeFMeasurementValidation(TransmissionPort dominantPath, bool measure)
        {
            PortNumberEnum a, b;
            // dominantPath must name a valid pair; the cal check that follows needs a four-port
            // cal whichever pair it names.
            if (!GetPorts(dominantPath, out a, out b))
                return NtwkExtractionStatus.InvalidPortSelection;
            NtwkExtractionStatus status = CheckMeasurementAllowed(measure);
            return status != NtwkExtractionStatus.Success ? status : CheckFourPortCal(Calibrator);
        }

        /// <summary>
        /// Type G standards are measured on all four ports: a four-port cal is needed. With
        /// crossTalk the dominant path is not used to pair the ports.
        /// </summary>
        internal NtwkExtractionStatus HandleTypeGMeasurementValidation(TransmissionPort dominantPath, bool measure, bool crossTalk)
        {
            PortNumberEnum a, b;
            // Without crossTalk, the dominant path must name a valid pair; with crossTalk, the
            // path is not checked at all.
            if (!crossTalk && !GetPorts(dominantPath, out a, out b))
                return NtwkExtractionStatus.InvalidPortSelection;
            NtwkExtractionStatus status = CheckMeasurementAllowed(measure);
            return status != NtwkExtractionStatus.Success ? status : CheckFourPortCal(Calibrator);
        }

        #endregion

        #region Port and term conversions

        private static bool IsTestPort(PortNumberEnum port)
        {
            // Only ports 1 to 4 are valid; None and any other value are refused.
            return port == PortNumberEnum.Port1 || port == PortNumberEnum.Port2 || port == PortNumberEnum.Port3 || port == PortNumberEnum.Port4;
        }

        /// <summary>The two ports of a port pair (Port12 … Port34).</summary>
        private static bool GetPorts(TransmissionPort path, out PortNumberEnum a, out PortNumberEnum b)
        {
            // The path's integer holds the two port numbers as tens and units. Example: a value of
            // 13 gives ports with integer values 0 and 2. Values such as 21 (descending), 35 (port
            // 5) or 11 are refused, and both out values stay None.
            int pair = (int)path;
            a = PortNumberEnum.None;
            b = PortNumberEnum.None;
            if (pair < 12 || pair > 34 || pair / 10 >= pair % 10 || pair % 10 > 4)
                return false;
            a = (PortNumberEnum)(pair / 10 - 1);
            b = (PortNumberEnum)(pair % 10 - 1);
            return true;
        }

        /// <summary>The port pair whose path a phase-localized dominant path names first.</summary>
        internal TransmissionPort ConvertPhaseLocalizedDominatePath(PhaseLocalizedDominantPath path)
        {
            // Every dominant path not listed, including the 12 forms, maps to Port12.
            switch (path)
            {
                case PhaseLocalizedDominantPath.Port13_42DominantPath:
                case PhaseLocalizedDominantPath.Port13_24DominantPath:
                case PhaseLocalizedDominantPath.Port13_24:
                case PhaseLocalizedDominantPath.Port13_42:
                    return TransmissionPort.Port13;
                case PhaseLocalizedDominantPath.Port14_32DominantPath:
                case PhaseLocalizedDominantPath.Port14_23DominantPath:
                case PhaseLocalizedDominantPath.Port14_23:
                case PhaseLocalizedDominantPath.Port14_32:
                    return TransmissionPort.Port14;
                default:
                    return TransmissionPort.Port12;
            }
        }

        /// <summary>The test set's naming of a port pair (ports A, B, C/D and R2 are ports 1 to 4).</summary>
        internal S2PPortEnum ConvertTransmissionToS2PPort(TransmissionPort path)
        {
            // PairOf reverses this mapping. A value of 24 gives PCPDPCPR2, which PairOf turns back
            // into ports 2 and 4; any other value, including 12, gives PAPB.
            switch ((int)path)
            {
                case 13: return S2PPortEnum.PAPBPCPD;
                case 14: return S2PPortEnum.PAPBPCPR2;
                case 23: return S2PPortEnum.PCPDPAPB;
                case 24: return S2PPortEnum.PCPDPCPR2;
                case 34: return S2PPortEnum.PR2PR3PAPB;
                default: return S2PPortEnum.PAPB;
            }
        }

        private static int[] PairOf(S2PPortEnum ports)
        {
            // Returns the port numbers 1 to 4 of a pair, lowest first; PAPB and anything unlisted
            // give ports 1 and 2.
            switch (ports)
            {
                case S2PPortEnum.PAPBPCPD: return new[] { 1, 3 };
                case S2PPortEnum.PAPBPCPR2: return new[] { 1, 4 };
                case S2PPortEnum.PCPDPAPB: return new[] { 2, 3 };
                case S2PPortEnum.PCPDPCPR2: return new[] { 2, 4 };
                case S2PPortEnum.PR2PR3PAPB: return new[] { 3, 4 };
                default: return new[] { 1, 2 };
            }
        }

        /// <summary>The four-port terms in the measured form (s11_N … sR2R2_N; port 4 is R2).</summary>
        private static readonly SparamSXPEnum[,] SxpTerms =
        {
            { SparamSXPEnum.s11_N, SparamSXPEnum.s12_N, SparamSXPEnum.s13_N, SparamSXPEnum.s1R2_N },
            { SparamSXPEnum.s21_N, SparamSXPEnum.s22_N, SparamSXPEnum.s23_N, SparamSXPEnum.s2R2_N },
            { SparamSXPEnum.s31_N, SparamSXPEnum.s32_N, SparamSXPEnum.s33_N, SparamSXPEnum.s3R2_N },
            { SparamSXPEnum.sR21_N, SparamSXPEnum.sR22_N, SparamSXPEnum.sR23_N, SparamSXPEnum.sR2R2_N },
        };

        /// <summary>
        /// Same layout as SxpTerms, in the S_ij form of MTS4PData's tables, so index [row - 1, col
        /// - 1] of one table matches the same entry in the other.
        /// </summary>
        private static readonly SparamSXPEnum[,] FourPortTerms =
        {
            { SparamSXPEnum.S11, SparamSXPEnum.S12, SparamSXPEnum.S13, SparamSXPEnum.S14 },
            { SparamSXPEnum.S21, SparamSXPEnum.S22, SparamSXPEnum.S23, SparamSXPEnum.S24 },
            { SparamSXPEnum.S31, SparamSXPEnum.S32, SparamSXPEnum.S33, SparamSXPEnum.S34 },
            { SparamSXPEnum.S41, SparamSXPEnum.S42, SparamSXPEnum.S43, SparamSXPEnum.S44 },
        };

        /// <summary>Post-processed (normalized) data tables of the channel, by row and column.</summary>
        private static readonly SparamTableEnum[,] PostProcessTables =
        {
            { SparamTableEnum.S11P, SparamTableEnum.S12P, SparamTableEnum.S13P, SparamTableEnum.S14P },
            { SparamTableEnum.S21P, SparamTableEnum.S22P, SparamTableEnum.S23P, SparamTableEnum.S24P },
            { SparamTableEnum.S31P, SparamTableEnum.S32P, SparamTableEnum.S33P, SparamTableEnum.S34P },
            { SparamTableEnum.S41P, SparamTableEnum.S42P, SparamTableEnum.S43P, SparamTableEnum.S44P },
        };

        /// <summary>
        /// Rows and columns run from 1 to 4; other values throw IndexOutOfRangeException.
        /// </summary>
        private static SparamSXPEnum SxpTerm(int row, int col) { return SxpTerms[row - 1, col - 1]; }
        private static SparamSXPEnum FourPortTerm(int row, int col) { return FourPortTerms[row - 1, col - 1]; }

        /// <summary>
        /// Linear search of the measured-term table. A term not in the table returns false with row
        /// and column set to 1.
        /// </summary>
        private static bool FindSxpTerm(SparamSXPEnum term, out int row, out int col)
        {
            for (row = 1; row <= 4; row++)
            {
                for (col = 1; col <= 4; col++)
                {
                    if (SxpTerms[row - 1, col - 1] == term)
                        return true;
                }
            }
            row = col = 1;
            return false;
        }

        /// <summary>The channel's post-processed data table that holds a measured term.</summary>
        internal SparamTableEnum GetAppropriatePostProcessParam(SparamSXPEnum term)
        {
            int row, col;
            // A term not in the table therefore yields S11P.
            FindSxpTerm(term, out row, out col);
            return PostProcessTables[row - 1, col - 1];
        }

        /// <summary>
        /// The two-port term that a four-port term of the selected pair stands for: the pair's
        /// first port is port 1 of the two-port, its second port port 2 (S13 of ports 1 and 3 is
        /// the two-port's S12).
        /// </summary>
        internal SparamSXPEnum GetAppropriateCorrespS2PTerms(SparamSXPEnum term, S2PPortEnum ports)
        {
            int row, col;
            // Example: s31_N with PAPBPCPD gives the pair {1, 3}; row 3 is not the pair's first
            // port, so it becomes 2, and col 1 becomes 1, giving s21_N.
            FindSxpTerm(term, out row, out col);
            int[] pair = PairOf(ports);
            // Any port other than the pair's first maps to 2, including a port outside the pair:
            // s22_N with the pair {1, 3} stays s22_N.
            return SxpTerm(row == pair[0] ? 1 : 2, col == pair[0] ? 1 : 2);
        }

        #endregion
    }
}
