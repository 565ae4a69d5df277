/*
 * Keeps the characterization of a four-port DUT for noise figure measurement. The data comes
 * either from a user S3P/S4P S-parameter file or from gain offset text files for the B1 and B2
 * receivers, and is interpolated onto the current sweep. Both load paths fill
 * InterpolatedSParameterList and then build a per-point table of insertion and available gains for
 * response configurations CC1 through CC4. The Lookup methods read that table by sweep index,
 * reinterpolating first when the NeedToReInterpolate flags are set. A logical port remapping is
 * applied to loaded S-parameter files, and it is the only value this class itself writes during
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl {
    //
    // Device characterization for a 4 port DUT
    //  user S-parameter data, gain offsets, interpolated gains, etc.
    //
    [Serializable()]
    internal class NoiseFigureDeviceChar4PortDUT : AbstractNoiseFigureDeviceChar, INoiseFigureDeviceChar4PortDUT {
        //
        // S-parameter User Data (loaded via DUTS2PFile)
        //
        private MTS4PData users4pSParameterData;
        /// <summary>
        /// snpFileType decides which of users3pSParameterData and users4pSParameterData is
        /// consulted by interpolation, by the loaded flag and by the clearing setter; loading one
        /// kind does not null the other.
        /// </summary>
        private MTS3PData users3pSParameterData;
        /// <summary>
        /// Holds one entry per interpolated sweep point, each with insertion and available gains
        /// keyed by CC1 through CC4; it is replaced as a whole by either interpolation method and
        /// read by the Lookup methods with index clamping.
        /// </summary>
        private List<NoiseFigureGain4PortDUT> InterpolatedGainDataList4PortDUT;
        /// <summary>
        /// Maps each logical port to the port it is reassigned to; it starts as the identity map
        /// and is applied to every S-parameter file on load.
        /// </summary>
        private IDictionary<PortNumberEnum, PortNumberEnum> s4pPortsAssignment;
        private SnPType snpFileType;
        /// <summary>
        /// Gain offset data for the B1 receiver; the B2 data is kept in the inherited
        /// UserGainOffsetData, and LoadGainOffsetUserData chooses between them.
        /// </summary>
        private NoiseFigureDUTGainOffsetData userVNAB1GainOffsetData;
        /// <summary>
        /// Interpolated B1 offsets, one per sweep point, which InterpolateDUTGainOffsetList writes
        /// into s31 of each synthetic S-parameter point.
        /// </summary>
        private List<double> interpolatedVNAB1GainOffsetList;

        /// <summary>
        /// Raised only through the DUTSnpFileType setter; code that assigns snpFileType directly,
        /// as LoadSParameterUserData and SetToDefault do, raises no event.
        /// </summary>
        public event EventHandler<OneParamEventArg<SnPType>> DUTSnpFileTypeEvent;

        /// <summary>
        /// Builds the default identity port map so that a freshly created object can apply port
        /// reassignment at once.
        /// </summary>
        public NoiseFigureDeviceChar4PortDUT(IDictionary<DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> rcvrOffsets)
            : base(rcvrOffsets) {
            Updates4pPortAssignment();
        }

        /// <summary>
        /// Reads entries by name and ignores unknown names, so the case labels must match the keys
        /// used when the values were written; any exception is logged and swallowed, leaving the
        /// object with whatever was read before the failure.
        /// </summary>
        protected NoiseFigureDeviceChar4PortDUT(SerializationInfo info, StreamingContext context)
            : base(info, context) {
            try {
                foreach (SerializationEntry entry in info) {
                    switch (entry.Name) {
                        case "S4PPortsAssignments":
                            this.s4pPortsAssignment = (IDictionary<PortNumberEnum, PortNumberEnum>)entry.Value;
                            break;
                        case "isNetwrokDeembedOn":
                            isNetworkDeembedOn = (bool)entry.Value;
                            break;
                        case "isNetworkEmbedOn":
                            isNetworkEmbedOn = (bool)entry.Value;
                            break;
                        default:
                            break;
                    } //switch
                } //foreach

            } catch (Exception ix) {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureDeviceChar4PortDUT", ix);
            }
        }

        //
        // Override to handle externally serialized data
        // 
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            try {
                base.GetObjectData(info, context);

                info.AddValue("S4PPortsAssignments", this.s4pPortsAssignment);
            } catch (Exception ie) {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureDeviceChar4PortDUT", ie);
            }
        }

        /// <summary>
        /// A null clone resets this object to defaults. Otherwise the base state is copied, the
        /// port map reference is shared with the clone (both objects then point at one dictionary),
        /// and the saved SnP files for this channel are reloaded from disk.
        /// </summary>
        internal void InitializeFromClone(NoiseFigureDeviceChar4PortDUT clone) {
            try {
                if (clone == null) {
                    SetToDefault();
                    return;
                }
                base.InitializeFromClone(clone);
                this.s4pPortsAssignment = clone.s4pPortsAssignment;
                LoadSavedDUTSnPFile();

            } catch (Exception ie) {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureDeviceCharacterization)", ie);
            }
        }
        //
        // Called for SCPI "*RST" reset command.
        // Called for Factory "Reset Instrument" command.
        //
        internal override void SetToDefault() {
            base.SetToDefault();

            this.snpFileType = SnPType.S4P;
            this.ReceiverChannel = DiffNoiseFigureRcvrChannelEnum.RF2;
            this.users4pSParameterData = null;
            this.users3pSParameterData = null;
            if (userVNAB1GainOffsetData != null){
                userVNAB1GainOffsetData.SetToDefault();
                userVNAB1GainOffsetData = null;
            }
            if (UserGainOffsetData != null) {
                UserGainOffsetData.SetToDefault();
                UserGainOffsetData = null;
            }
            if (interpolatedVNAB1GainOffsetList != null) {
                interpolatedVNAB1GainOffsetList.Clear();
            }
            if (this.InterpolatedGainDataList4PortDUT != null) {
                this.InterpolatedGainDataList4PortDUT.Clear();
            }
        }
        
        //
        // S4P file Type - SnPType enum
        //
        public SnPType DUTSnpFileType {
            get { return this.snpFileType; }
            // Stores the type and then notifies subscribers with the new value.
            internal set { this.snpFileType = value; if(DUTSnpFileTypeEvent != null) DUTSnpFileTypeEvent(this,new OneParamEventArg<SnPType>(this.snpFileType));}
        }

        /// <summary>
        /// Looks for a saved 3-port file and then a saved 4-port file for this channel and loads
        /// each one that exists. If both exist, the 4-port file is loaded last, so its data and the
        /// S4P type are what remain.
        /// </summary>
        private void LoadSavedDUTSnPFile() {
            string fileName = SerializerDeserializerFilesHandler.GetNoiseFigureDUTsNpFileName(this.ChannelComponents.ChanNum, 3, false);
            // The folder and file name are joined with a backslash here, unlike
            // SaveLoadedDUTsNpFile, which concatenates them directly.
            string fullFilePath = SerializerDeserializerFilesHandler.GetNoiseFiguresNpFilesPath() + @"\" + fileName;
            if (File.Exists(fullFilePath)) {
                LoadSParameterUserData(fullFilePath, false);
                DUTSnpFileType = SnPType.S3P;
            }

            fileName = SerializerDeserializerFilesHandler.GetNoiseFigureDUTsNpFileName(this.ChannelComponents.ChanNum, 4, false);
            fullFilePath = SerializerDeserializerFilesHandler.GetNoiseFiguresNpFilesPath() + @"\" + fileName;
            if (File.Exists(fullFilePath)) {
                LoadSParameterUserData(fullFilePath, false);
                DUTSnpFileType = SnPType.S4P;
            }
        }


        /// <summary>
        /// Replaces the map with a new dictionary from LogicalPort1 to LogicalPort4, each mapped to
        /// itself; the loop steps the enum value, so it covers every value between those two in
        /// numeric order.
        /// </summary>
        private void Updates4pPortAssignment() {
            s4pPortsAssignment = new Dictionary<PortNumberEnum, PortNumberEnum>();
            for (PortNumberEnum p = PortNumberEnum.LogicalPort1; p <= PortNumberEnum.LogicalPort4; ++p)
                s4pPortsAssignment.Add(p, p);
        }

        /// <summary>
        /// The setter stores the map without checking it; uniqueness is only checked at the next
        /// LoadSParameterUserData, which falls back to the default assignment when ports repeat.
        /// </summary>
        public IDictionary<PortNumberEnum, PortNumberEnum> S4PPortsAssignment {
            get { return this.s4pPortsAssignment; }
            set { this.s4pPortsAssignment = value; }
        }

        //
        // flag indicating whether the S-Parameter data has been loaded
        //
        public override bool SParameterUserDataIsLoaded {

            // Reports loaded if either gain offset file has points; otherwise the answer depends
            // on snpFileType and the point count of the matching S-parameter data, and any other
            // file type reports false.
            get {
                //this is the gain/offset file or both for the 4 port or MW customer
                if (UserGainOffsetData != null && UserGainOffsetData.NumPoints != 0)
                    return true;
                // B1 offsets alone also count as loaded data.
                if (userVNAB1GainOffsetData != null && userVNAB1GainOffsetData.NumPoints != 0) {
                        return true;
                }
                if (snpFileType == SnPType.S3P) {
                    if (users3pSParameterData != null && users3pSParameterData.NumPoints != 0)
                        return true;
                    else
                        return false;
                } else if (snpFileType == SnPType.S4P) {
                    if (users4pSParameterData != null && users4pSParameterData.NumPoints != 0)
                        return true;
                    else
                        return false;
                } else {
                    return false;
                }
            }
            set {
                // Only false does anything; assigning true is ignored. The lists of the current
                // file type are cleared and NumPoints set to zero so the getter reports false, and
                // every file type other than S3P takes the 4-port branch.
                if (!value) {
                    if (snpFileType == SnPType.S3P) {
                        if (users3pSParameterData != null && users3pSParameterData.NumPoints != 0) {
                            if (users3pSParameterData.FreqList != null)
                                users3pSParameterData.FreqList.Clear();
                            if (users3pSParameterData.S11 != null)
                                users3pSParameterData.S11.Clear();
                            if (users3pSParameterData.S12 != null)
                                users3pSParameterData.S12.Clear();
                            if (users3pSParameterData.S13 != null)
                                users3pSParameterData.S13.Clear();
                            if (users3pSParameterData.S21 != null)
                                users3pSParameterData.S21.Clear();
                            if (users3pSParameterData.S22 != null)
                                users3pSParameterData.S22.Clear();
                            if (users3pSParameterData.S23 != null)
                                users3pSParameterData.S23.Clear();
                            if (users3pSParameterData.S31 != null)
                                users3pSParameterData.S31.Clear();
                            if (users3pSParameterData.S32 != null)
                                users3pSParameterData.S32.Clear();
                            if (users3pSParameterData.S33 != null)
                                users3pSParameterData.S33.Clear();
                            // Zeroing the count is what makes the getter see the 3-port data as
                            // unloaded, even though the object itself is kept.
                            users3pSParameterData.NumPoints = 0;
                        }
                    } else {
                        if (users4pSParameterData != null && users4pSParameterData.NumPoints != 0) {
                            if (users4pSParameterData.FreqList != null)
                                users4pSParameterData.FreqList.Clear();
                            if (users4pSParameterData.S11 != null)
                                users4pSParameterData.S11.Clear();
                            if (users4pSParameterData.S12 != null)
                                users4pSParameterData.S12.Clear();
                            if (users4pSParameterData.S13 != null)
                                users4pSParameterData.S13.Clear();
                            if (users4pSParameterData.S14 != null)
                                users4pSParameterData.S14.Clear();
                            if (users4pSParameterData.S21 != null)
                                users4pSParameterData.S21.Clear();
                            if (users4pSParameterData.S22 != null)
                                users4pSParameterData.S22.Clear();
                            if (users4pSParameterData.S23 != null)
                                users4pSParameterData.S23.Clear();
                            if (users4pSParameterData.S24 != null)
                                users4pSParameterData.S24.Clear();
                            if (users4pSParameterData.S31 != null)
                                users4pSParameterData.S31.Clear();
                            if (users4pSParameterData.S32 != null)
                                users4pSParameterData.S32.Clear();
                            if (users4pSParameterData.S33 != null)
                                users4pSParameterData.S33.Clear();
                            if (users4pSParameterData.S34 != null)
                                users4pSParameterData.S34.Clear();
                            if (users4pSParameterData.S41 != null)
                                users4pSParameterData.S41.Clear();
                            if (users4pSParameterData.S42 != null)
                                users4pSParameterData.S42.Clear();
                            if (users4pSParameterData.S43 != null)
                                users4pSParameterData.S43.Clear();
                            if (users4pSParameterData.S44 != null)
                                users4pSParameterData.S44.Clear();
                            users4pSParameterData.NumPoints = 0;
                        }
                    }

                    // After the raw data, all derived data is cleared as well, so lookups fall
                    // back to their defaults until new data is loaded.
                    if (InterpolatedSParameterList != null)
                        InterpolatedSParameterList.Clear();

                    // Resets the inherited gain offset state.
                    ResetGainOffsetData();

                    // Unlike SetToDefault, this keeps the B1 object and resets it in place instead
                    // of setting it to null.
                    if (userVNAB1GainOffsetData != null&&userVNAB1GainOffsetData.NumPoints!=0) {
                        userVNAB1GainOffsetData.SetToDefault();
                    }
                    if (interpolatedVNAB1GainOffsetList != null)
                        interpolatedVNAB1GainOffsetList.Clear();

                    if (this.InterpolatedGainDataList4PortDUT != null)
                        this.InterpolatedGainDataList4PortDUT.Clear();
                }
            }
        }

        //
        // Load the S-Parameter Data
        //
        public override void LoadSParameterUserData(string filename, int numSweepPoints, ref List<double> sweepFrequencyList) {

            //
            // Populate either the MTS3PData or MTS4PData object with the data

            this.snpFileType = NoiseFigureHelperClass.GetSnPFileType(filename, true);

            // The file type has already been stored straight into the field, so no
            // DUTSnpFileTypeEvent is raised here. If the port map is not valid (all ports must be
            // unique), it is reset to the default in place and the reset is logged before the file
            // is parsed.
            if (!HelperFunctions.ValidatePortReassignment(s4pPortsAssignment)) {
                NoiseFigureHelperClass.SetDefaultPortAssignment(s4pPortsAssignment);
                MtELWrapper.WriteInfoToServiceLog("Port Reassignment is invalid. All ports must be unique. Ports will be set to default configuration.");
            }
            
            // A 3-port file gets an extra check of the map against three ports before the
            // reassignment is applied.
            if(snpFileType==SnPType.S3P) {
                users3pSParameterData = new MTS3PData(filename);
                NoiseFigureHelperClass.ValidatePortAssignmentForS3PFile(s4pPortsAssignment);
                users3pSParameterData.ReassignPorts(s4pPortsAssignment);
            } else {
                // Every type other than S3P is parsed as a 4-port file.
                users4pSParameterData = new MTS4PData(filename);
                users4pSParameterData.ReassignPorts(s4pPortsAssignment);
            }
             
            // go do the interpolations.  uses the sweep parameters
            // passed in.
            InterpolateUserSParameterList(numSweepPoints, ref sweepFrequencyList);

            // have to calc cal state here
            UpdateNoiseFigureCalStatus();

        }


        /// <summary>
        /// Clears both reinterpolation flags, fills InterpolatedSParameterList through the helper
        /// from whichever user file snpFileType selects, then computes both gains for each
        /// interpolated point and each of CC1 through CC4 using the losses before and after the
        /// DUT.
        /// </summary>
        public override void InterpolateUserSParameterList(int numSweepPoints, ref List<double> sweepFrequencyList) {

            // The user data is reinterpolated here, so neither the user data
            // nor the network needs to be reinterpolated afterwards.
            NeedToReInterpolateUserData = false;
            // The flags are cleared first so that lookups made after this call do not start
            // another reinterpolation.
            NeedToReInterpolateNetwork = false;
            
            // A new list is created, so any old list the lookups were reading is replaced rather
            // than changed.
            InterpolatedGainDataList4PortDUT = new List<NoiseFigureGain4PortDUT>();
            NoiseFigureHelperClass.Interpolate4PortDUTOrCombinersNpFiles(users3pSParameterData, users4pSParameterData,
                snpFileType, numSweepPoints, ref sweepFrequencyList, ref InterpolatedSParameterList);

            // Tells the gain helpers whether the point came from a 4-port or a 3-port file.
            bool is4PFile = snpFileType == SnPType.S4P;

            // There is one gain entry for each interpolated S-parameter point, so the gain table
            // has the same length as InterpolatedSParameterList.
            for (int i = 0; i < InterpolatedSParameterList.Count; i++) {
                var interpolatedGain = new NoiseFigureGain4PortDUT();
                for (var op = NoiseFigureResponseConfigurationEnum.CC1; op <= NoiseFigureResponseConfigurationEnum.CC4; ++op) {
                    interpolatedGain.insertionGain4PortDUT[op] = NoiseFigureHelperClass.InsertionGain(this.InterpolatedSParameterList[i], op, this.lossBeforeDut_mW, this.lossAfterDut_mW, is4PFile);
                }
                for (var op = NoiseFigureResponseConfigurationEnum.CC1; op <= NoiseFigureResponseConfigurationEnum.CC4; ++op) {
                    interpolatedGain.availableGain4PortDUT[op] = NoiseFigureHelperClass.AvailableGain(this.InterpolatedSParameterList[i], op, this.lossBeforeDut_mW, this.lossAfterDut_mW,is4PFile);
                }                            


                InterpolatedGainDataList4PortDUT.Add(interpolatedGain);      
                }

        }


        /// <summary>
        /// Brings the data up to date first: the user file is reinterpolated, or the active noise
        /// figure is asked to recalculate its SnP data. With no gain table, a
        /// non-frequency-converting DUT gets the gain of a unit complex transmission and a
        /// frequency-converting DUT the gain of a real 1.0, both through the two loss values; any
        /// other device type returns 1.0.
        /// </summary>
        public override double LookupInsertionGain(int sweepIndex, NoiseFigureResponseConfigurationEnum respCfg) {
            double retVal = 1.0;
            bool dataIsLoaded = true;
            if (NeedToReInterpolateUserData)
                ReinterpolateUserSParameterList();

            if (NeedToReInterpolateNetwork)
                ChannelComponents.NoiseFigureCollection.ActiveNoiseFigure.ReCalcSnP_Handler(false);

            if ((InterpolatedGainDataList4PortDUT == null) || (InterpolatedGainDataList4PortDUT.Count == 0)) {
                dataIsLoaded = false;
                if (this.userDeviceType == NoiseFigure.DeviceType.NonFrequencyConverting) {
                    retVal = NoiseFigureCalculations.InsertionGain(new DoubleComplex(1.0, 0.0), this.lossBeforeDut_mW, this.lossAfterDut_mW);
                } else if (this.userDeviceType == NoiseFigure.DeviceType.FrequencyConverting){
                    retVal = NoiseFigureCalculations.InsertionGain(1.0, this.lossBeforeDut_mW, this.lossAfterDut_mW);
                }

            }

            // The index is clamped into the table. For example, with 201 points, index 250 reads
            // entry 200 and index -3 reads entry 0.
            if (dataIsLoaded) {
                int temp = sweepIndex;
                if (temp < 0) {
                    temp = 0;
                }else if (temp >=InterpolatedGainDataList4PortDUT.Count) {
                    temp = InterpolatedGainDataList4PortDUT.Count - 1;
                }
                retVal = InterpolatedGainDataList4PortDUT[temp].insertionGain4PortDUT[respCfg];
            }
            return retVal;
    }

        /// <summary>
        /// Follows the same steps as LookupInsertionGain, but only a non-frequency-converting DUT
        /// gets a calculated fallback when no gain table exists, built from a unit and a zero
        /// complex value plus the losses; every other device type returns 1.0.
        /// </summary>
        public override double LookupAvailableGain(int sweepIndex, NoiseFigureResponseConfigurationEnum respCfg) {
            double retVal = 1.0;
            bool dataIsLoaded = true;
            if (NeedToReInterpolateUserData)
                ReinterpolateUserSParameterList();

            if (NeedToReInterpolateNetwork)
                ChannelComponents.NoiseFigureCollection.ActiveNoiseFigure.ReCalcSnP_Handler(false);

            if ((InterpolatedGainDataList4PortDUT == null) || (InterpolatedGainDataList4PortDUT.Count == 0)) {
                dataIsLoaded = false;
                if (this.userDeviceType == NoiseFigure.DeviceType.NonFrequencyConverting) {
                    retVal = NoiseFigureCalculations.AvailableGain(new DoubleComplex(1.0, 0.0), new DoubleComplex(0.0, 0.0),
                                                                   this.lossBeforeDut_mW, this.lossAfterDut_mW);
                }
            }

            // Clamps out-of-range indices to the first or last entry, as in LookupInsertionGain.
            if (dataIsLoaded) {
                int temp = sweepIndex;
                if (temp < 0) {
                    temp = 0;
                } else if (temp >= InterpolatedGainDataList4PortDUT.Count) {
                    temp = InterpolatedGainDataList4PortDUT.Count - 1;
                }
                retVal = InterpolatedGainDataList4PortDUT[temp].availableGain4PortDUT[respCfg];
            }
            return retVal;
    }

        /// <summary>
        /// Only the user-data flag is checked here, not the network flag; the value returned is
        /// whatever GetSParameter yields for the clamped or raw index it handles.
        /// </summary>
        public override FloatComplex LookupSParameter(int sweepIndex, SparamSXPEnum sParam) {
           
            FloatComplex retVal = new FloatComplex(1f, 0f);
            if (NeedToReInterpolateUserData)
                ReinterpolateUserSParameterList();

            retVal = GetSParameter(sweepIndex, sParam);
            return retVal;
         }

        /// <summary>
        /// Makes sure the dependency and noise figure folders exist, then copies the network files
        /// of the requested embed type into the noise figure folder under fixed suffixes. The
        /// DEEMBED and EMBED branches are separate checks, so each call handles at most one of
        /// them.
        /// </summary>
        public override void SaveLoadedNWExtractionsNpFiles(EmbedType embedType) {
            //
            // Check the embed or deembed network type to determin
            // which type to store the network files
            // 
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.DependencyPath);
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.NoiseFigurePath);

            if (embedType == EmbedType.DEEMBED) {
                string fileExt = "";
                bool tempFlag = false;
                // A valid B1 network file is copied first, and its lowercased extension is
                // remembered.
                if (this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.IsValidNetworkVNAB1FilePathDeEmbed()) {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.NetworkVNAB1Path, "_4PDUTNwExB1DeembsNp");
                    fileExt = Path.GetExtension(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.NetworkVNAB1Path);
                    fileExt = fileExt.ToLowerInvariant();
                    tempFlag = true;
                }
                if (this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.IsValidNetworkFilePathDeEmbed()) {
                    // The B2 network file is copied only when no B1 file was copied or when the B1
                    // file is a 2-port file. For example, a B1 file "net.S2P" gives ".s2p", so B2
                    // is copied too; a B1 ".s4p" file skips B2.
                    if (!tempFlag || fileExt.Equals(".s2p"))
                        CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureNetworkPath, "_4PDUTNwExB2DeembsNp");
                }

            }

            if (embedType == EmbedType.EMBED) {
                string fileExt = "";
                bool tempFlag = false;
                if (this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.IsValidNetworkVNAB1FilePathEmbed()) {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedNetworkVNAB1Path, "_4PDUTNwExB1EmbsNp");
                    fileExt = Path.GetExtension(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedNetworkVNAB1Path);
                    fileExt = fileExt.ToLowerInvariant();
                    tempFlag = true;
                }
                if (this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.IsValidNetworkFilePathEmbed()) {
                    // Applies the same B1-before-B2 rule as the deembed branch to the embed
                    // network paths.
                    if (!tempFlag || fileExt.Equals(".s2p"))
                        CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.StrNoiseFigureEmbedNetworkPath, "_4PDUTNwExB2EmbsNp");
                }

            }

        }


        /// <summary>
        /// Builds the gain table from offset files instead of an S-parameter file. Each offset
        /// file's values are passed through CalculateOffsetdBValuesBasedOnDataFormat and
        /// interpolated onto the sweep. They are then placed into synthetic S-parameter points (B1
        /// into s31, B2 into s42), and gains are computed as for a 4-port file. When neither file
        /// is loaded, it returns after clearing the flags and leaves the old tables untouched.
        /// </summary>
        public override void InterpolateDUTGainOffsetList(int numSweepPoints, ref List<double> sweepFrequencyList) {   
            // if the user calibration file have been loaded
            // then check to see if it need to be re-interpolated to account for
            // a partial sweep.
            NeedToReInterpolateUserData = false;
            NeedToReInterpolateNetwork = false;
            if ((UserGainOffsetData == null) && (this.userVNAB1GainOffsetData==null))
                return;

            var tempListForB2 = new List<double>();
            var tempListForB1 = new List<double>();
            if (UserGainOffsetData != null) {
                for (int i = 0; i < UserGainOffsetData.OffsetList.Count; i++) {
                    tempListForB2.Add(CalculateOffsetdBValuesBasedOnDataFormat(i, UserGainOffsetData));
                }
                // The B2 data is interpolated into the inherited interpolatedGainOffsetList.
                NoiseFigureHelperClass.InterpolateDUTGainOrRcvrCalOffsetList(numSweepPoints, ref sweepFrequencyList, ref this.interpolatedGainOffsetList, UserGainOffsetData.NumPoints,
                      UserGainOffsetData.FreqList, tempListForB2);
            }
            if (this.userVNAB1GainOffsetData != null) {
                for (int i = 0; i < this.userVNAB1GainOffsetData.OffsetList.Count; i++) {
                    tempListForB1.Add(CalculateOffsetdBValuesBasedOnDataFormat(i, this.userVNAB1GainOffsetData));
                }
                NoiseFigureHelperClass.InterpolateDUTGainOrRcvrCalOffsetList(numSweepPoints, ref sweepFrequencyList,ref interpolatedVNAB1GainOffsetList,this.userVNAB1GainOffsetData.NumPoints, this.userVNAB1GainOffsetData.FreqList,tempListForB1);
            }
            // Each interpolated offset list is indexed by sweep point up to numSweepPoints, so any
            // list that is not empty must hold at least that many values.
            InterpolatedSParameterList = new List<NoiseFigureSParameters>();
            for (int i = 0; i < numSweepPoints; i++) {
                double offsetVal = 1.0;
                var interpolatedData = new NoiseFigureSParameters();
                // Every other S-parameter term keeps the value InitializeSParameters gives it, and
                // only the offset terms are overwritten below.
                interpolatedData.InitializeSParameters();
                if (interpolatedVNAB1GainOffsetList!=null &&interpolatedVNAB1GainOffsetList.Count!=0) {
                    offsetVal = interpolatedVNAB1GainOffsetList[i];
                    interpolatedData.s31=new DoubleComplex(offsetVal,0);
                } 
                if(interpolatedGainOffsetList!=null&&interpolatedGainOffsetList.Count!=0) {
                    offsetVal = interpolatedGainOffsetList[i];
                    interpolatedData.s42=new DoubleComplex(offsetVal,0);
                }
                InterpolatedSParameterList.Add(interpolatedData);
            }

            InterpolatedGainDataList4PortDUT = new List<NoiseFigureGain4PortDUT>();
            for (int i = 0; i < numSweepPoints; i++) {
                var interpolatedGain = new NoiseFigureGain4PortDUT();
                for (var op = NoiseFigureResponseConfigurationEnum.CC1; op <= NoiseFigureResponseConfigurationEnum.CC4; ++op) {
                    // The 4-port flag is passed as true because the synthetic points use 4-port
                    // positions.
                    interpolatedGain.insertionGain4PortDUT[op] = NoiseFigureHelperClass.InsertionGain(this.InterpolatedSParameterList[i], op, this.lossBeforeDut_mW, this.lossAfterDut_mW, true);
                }
                for (var op = NoiseFigureResponseConfigurationEnum.CC1; op <= NoiseFigureResponseConfigurationEnum.CC4; ++op) {
                    interpolatedGain.availableGain4PortDUT[op] = NoiseFigureHelperClass.AvailableGain(this.InterpolatedSParameterList[i],op, this.lossBeforeDut_mW, this.lossAfterDut_mW, true);
                }                            


                InterpolatedGainDataList4PortDUT.Add(interpolatedGain);
            }
            
           
        }

        /// <summary>
        /// Rejects any file whose extension is not .txt (compared case-insensitively) before
        /// changing any state. The current sweep is read, the file is parsed into the B2 data when
        /// B2 is requested and into the B1 data for any other receiver, a copy is saved if asked,
        /// and then the table is rebuilt and the calibration status and S-parameter traces are
        /// updated.
        /// </summary>
        public void LoadGainOffsetUserData(string filename, bool needToSave, DiffNoiseFigureReceiverTypeEnum rcvrToUse) {
            string fileExt = Path.GetExtension(filename);
            fileExt = fileExt.ToLowerInvariant();
            if(!fileExt.Equals(".txt")){
                throw new VNAArgumentException(ExceptionEnum.InvalidFilePath, "Invalid file extension");
            }
            int numSweepPoints = 1;
            List<double> sweepFrequencyList = null;
    
            // Starts from one point and a null list; the helper fills both with the channel's
            // current sweep.
            NoiseFigureHelperClass.GetCurrentSweepParameters(this.ChannelComponents, ref numSweepPoints, ref sweepFrequencyList);

            if(rcvrToUse==DiffNoiseFigureReceiverTypeEnum.DifferentialReceiverB2){
                UserGainOffsetData = new NoiseFigureDUTGainOffsetData(filename);
            } else {
                this.userVNAB1GainOffsetData = new NoiseFigureDUTGainOffsetData(filename);
            }
            if(needToSave)
                SaveLoadedDUTsNpFile(filename,rcvrToUse);
 
            InterpolateDUTGainOffsetList(numSweepPoints, ref sweepFrequencyList);
             
            UpdateNoiseFigureCalStatus();
            UpdateSParameterTraces();
        }

        /// <summary>
        /// Deletes this channel's saved "_DUT.s3p" and "_DUT.s4p" copies, then copies the file over
        /// any existing target. The target name is the channel number, "_DUTB1" or "_DUTB2", and
        /// the lowercased extension; for example, channel 2 with B1 and "Off.TXT" gives
        /// "2_DUTB1.txt".
        /// </summary>
        private void SaveLoadedDUTsNpFile(string filename, DiffNoiseFigureReceiverTypeEnum rcvrToUse) {
            string fileExt = Path.GetExtension(filename);
            fileExt = fileExt.ToLowerInvariant();
            string tempFileName = "_DUT";
            string dutFileNameToSave = "_DUTB2";
            if (rcvrToUse == DiffNoiseFigureReceiverTypeEnum.DifferentialReceiverB1) {
                dutFileNameToSave = "_DUTB1";
            }
            string newFileName = ChannelComponents.ChanNum.ToString() + dutFileNameToSave + fileExt;

            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.DependencyPath);
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.NoiseFigurePath);
            // Paths here are joined by plain concatenation, so NoiseFigurePath is expected to end
            // with a separator.
            if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + ChannelComponents.ChanNum.ToString() + tempFileName + ".s3p"))
                File.Delete(NoiseFigureHelperClass.NoiseFigurePath + ChannelComponents.ChanNum.ToString() + tempFileName + ".s3p");
            if(File.Exists(NoiseFigureHelperClass.NoiseFigurePath + ChannelComponents.ChanNum.ToString() + tempFileName + ".s4p"))
                File.Delete(NoiseFigureHelperClass.NoiseFigurePath + ChannelComponents.ChanNum.ToString() + tempFileName + ".s4p");
            File.Copy(filename, NoiseFigureHelperClass.NoiseFigurePath + newFileName, true);
        }
    }

}
