/*
 * Holds one channel's noise figure settings for a four-port (differential) device: the
 * differential calibration method, a device characterization object, and embed and de-embed sNp
 * files for two receivers (VNAB1 files feed RcvrA, the other paths feed RcvrB). It also holds a
 * three-port combiner S-parameter file with its port mapping and its data interpolated onto the
 * sweep. Path setters check the file type and content, load the raw data, set the
 * characterization's NeedToReInterpolateNetwork flag and call ReCalcSnP_Handler, which splines the
 * loaded data onto the channel's displayed frequency list. Sweep change handlers only set
 * reinterpolation flags; combiner data is reinterpolated lazily when
 * InterpolatedCombinerSParameterList is read. State is written by name in GetObjectData and read
 * back by the protected constructor, and it can be copied from another instance with
 * InitializeFromClone or reset with SetToDefault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Sweep;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// GetObjectData writes named entries and the protected constructor reads them back by the same
    /// names, so the two lists of keys must stay in step.
    /// </summary>
    [Serializable]
    internal class NoiseFigure4PortDUT : AbstractNoiseFigure, INoiseFigure4PortDUT
    {
        #region Events

        /// <summary>
        /// The backing fields of all these events are NonSerialized, so subscribers are never
        /// written along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<DiffNoiseFigureCalMethod>> DiffNFMethodChangedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<OutputCombinerMeasurement>> OutputCombinerMeasChangedEvent;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<NoiseFigureResponseConfigurationEnum>> MainDUTModeChangedEvent;

        /// <summary>
        /// Raised by the four path setters after a file loads, carrying whether it was embed or
        /// de-embed and which receiver changed.
        /// </summary>
        [field: NonSerialized]
        public override event EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> UpdateNetworkPathChangeEvent;

        #endregion

        #region Members

        /// <summary>
        /// Direct by default. Switching to Combiner forces traces to TransmissionReflection, and
        /// Correlated turns on the correlated processing indicator.
        /// </summary>
        DiffNoiseFigureCalMethod diffNFMethod = DiffNoiseFigureCalMethod.Direct;
        
        /// <summary>
        /// Created in the constructor as NoiseFigureDeviceChar4PortDUT. Many members cast it to
        /// that concrete type, so the setter must only receive that type or those casts throw.
        /// </summary>
        private INoiseFigureDeviceChar4PortDUT deviceCharacterization;
        public INoiseFigureDeviceChar4PortDUT DeviceCharacterization
        {
            get { return deviceCharacterization; }
            set { deviceCharacterization = value; }
        }

        public override IAbstractNoiseFigureDeviceChar GetDeviceCharacterization() { return DeviceCharacterization; }

        NoiseFigureNetworkPath4PortDUT networkPath;
        /// <summary>
        /// The getter creates the object on first use and sets its Parent to this instance. The
        /// deserialization constructor writes path names through this getter.
        /// </summary>
        protected NoiseFigureNetworkPath4PortDUT NetworkPath
        {
            get
            {
                if (networkPath == null)
                {
                    networkPath = new NoiseFigureNetworkPath4PortDUT();
                    networkPath.Parent = this;
                }
                return networkPath;
            }
            set
            {
                networkPath = value;
            }
        }

        /// <summary>
        /// Raw combiner s3p data as read from file, with ports already reassigned; cleared in place
        /// rather than set to null.
        /// </summary>
        MTS3PData combiners3pSParameterData;
        /// <summary>
        /// Combiner data interpolated onto the current sweep; filled by
        /// Interpolate4PortDUTOrCombinersNpFiles.
        /// </summary>
        List<NoiseFigureSParameters> interpolatedCombinerSParameterList;
        /// <summary>
        /// Set by sweep changes in Combiner mode; read by InterpolatedCombinerSParameterList to
        /// trigger a lazy reinterpolation.
        /// </summary>
        bool needToReInterpolateCombinerData;      
        OutputCombinerMeasurement combinerMeasurement = OutputCombinerMeasurement.PAE_to_CxTerminatedPAE;
        NoiseFigureResponseConfigurationEnum correlatedMainDUTmode;
        /// <summary>
        /// Maps combiner port numbers before the s3p data is used; starts as the identity mapping
        /// from UpdateCombinerPortsAssignment.
        /// </summary>
        IDictionary<PortNumberEnum, PortNumberEnum> combinerPortsAssignment;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the characterization from the receiver cal offsets and hands it the action
        /// class's channel components and action class, so later reinterpolation can reach the
        /// sweep.
        /// </summary>
        public NoiseFigure4PortDUT(ChannelEnum chanNum, IIActionClass actionClass, IDictionary<DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> rcvrCalOffsets)
            : base(chanNum, actionClass)
        {
            deviceCharacterization = new NoiseFigureDeviceChar4PortDUT(rcvrCalOffsets);
            networkPath = new NoiseFigureNetworkPath4PortDUT();

            ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).ChannelComponents = actionClass.ChannelComponents;
            ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).ActionClass = actionClass;

            // All four file-type entries for both receivers start as s2p for embed and de-embed.
            CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = SnPType.s2p;
            CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = SnPType.s2p;
            CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = SnPType.s2p;
            CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = SnPType.s2p;

            // Embed and de-embed files are loaded here only when the characterization already has
            // them switched on and channel components exist. ReCalcSnP_Handler returns at once
            // unless NeedToReInterpolateNetwork is set.
            if (DeviceCharacterization.IsNetworkDeembedOn)
            {
                if (ChannelComponents != null)
                {
                    CreateNetworkFile(EmbedType.DeEmbed);
                    // Reloads the VNAB1 de-embed file as s2p after CreateNetworkFile, which may
                    // have loaded it in either s2p or s4p form.
                    deembB1s2p = new MTS2PDoubleData(NetworkPath.NetworkVNAB1PathName);
                    ReCalcSnP_Handler(false);
                }
            }
            if (DeviceCharacterization.IsNetworkEmbedOn)
            {
                if (ChannelComponents != null)
                {
                    CreateNetworkFile(EmbedType.Embed);
                    embB1s2p = new MTS2PDoubleData(NetworkPath.NetworkEmbedVNAB1PathName);
                    ReCalcSnP_Handler(false);
                }
            }
            // Starts with the identity port mapping Port1 to Port1 through Port4 to Port4.
            UpdateCombinerPortsAssignment();
        }
        #endregion

        #region Serialization and Deserialization
        /// <summary>
        /// Entries are matched by name in any order. Unknown names are skipped, and a missing name
        /// keeps the field's default. The combiner s3p data is not stored, only its port mapping,
        /// measurement and main DUT mode.
        /// </summary>
        protected NoiseFigure4PortDUT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // No combiner data exists yet after deserialization, so nothing is waiting to be
                // reinterpolated.
                NeedToReInterpolateCombinerData = false;

                SerializationInfoEnumerator entryEnumerator = info.GetEnumerator();
                while (entryEnumerator.MoveNext())
                {
                    SerializationEntry entry = entryEnumerator.Current;

                    switch (entry.Name)
                    {
                        case "NoiseFigureDeviceCharacterization":
                            DeviceCharacterization = (INoiseFigureDeviceChar4PortDUT)entry.Value;
                            break;
                        case "DiffNFMethod":
                            diffNFMethod = (DiffNoiseFigureCalMethod)entry.Value;
                            // The indicator call does nothing when ChannelComponents is still null
                            // at this point.
                            HandleCorrelatedProcessIndicator();
                            break;
                        case "NoiseFigureNetworkPath":
                            // Path names go straight onto NetworkPath, not through the property
                            // setters, so no file is checked or loaded while reading.
                            NetworkPath.NetworkPathName = (String)entry.Value;
                            break;
                        case "NoiseFigureEmbedNetworkPath":
                            NetworkPath.NetworkEmbedPathName = (String)entry.Value;
                            break;
                        case "NoiseFigureEmbedNetworkVNAB1Path":
                            NetworkPath.NetworkEmbedVNAB1PathName = (String)entry.Value;
                            break;
                        case "NoiseFigureNetworkVNAB1Path":
                            NetworkPath.NetworkVNAB1PathName = (String)entry.Value;
                            break;
                        // This key string must match the one written in GetObjectData exactly, or
                        // the saved mapping is not read back.
                        case "CombinerPortsAssignmemt":
                            combinerPortsAssignment = (IDictionary<PortNumberEnum, PortNumberEnum>)entry.Value;
                            break;
                        case "CombinerMeasurement":
                            combinerMeasurement = (OutputCombinerMeasurement)entry.Value;
                            break;
                        case "CorrelatedMainDUTmode":
                            {
                                correlatedMainDUTmode = (NoiseFigureResponseConfigurationEnum)entry.Value;
                            }
                            break;
                    }
                }              
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Base entries are written first, then this class's entries. Path values come through the
        /// public properties, which return NetworkPath's names, so a "Select File" sentinel is
        /// saved as it stands.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("NoiseFigureDeviceCharacterization", deviceCharacterization);
                info.AddValue("DiffNFMethod", diffNFMethod);
                info.AddValue("NoiseFigureNetworkVNAB1Path", NetworkVNAB1Path);
                info.AddValue("NoiseFigureEmbedNetworkVNAB1Path", EmbedNetworkVNAB1Path);
                info.AddValue("NoiseFigureEmbedNetworkPath", StrNoiseFigureEmbedNetworkPath);
                info.AddValue("NoiseFigureNetworkPath", StrNoiseFigureNetworkPath);
                info.AddValue("CombinerPortsAssignmemt", combinerPortsAssignment);
                info.AddValue("CombinerMeasurement", combinerMeasurement);
                info.AddValue("CorrelatedMainDUTmode", correlatedMainDUTmode);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Initializers
        /// <summary>
        /// The base copy runs first. A null clone, or the option flags checked below, reset this
        /// object to defaults instead of copying. Any exception that escapes is logged, not thrown.
        /// </summary>
        internal void InitializeFromClone(INoiseFigure4PortDUT clone)
        {
            try
            {
                base.InitializeFromClone(clone);

                if (clone == null || SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041
                    || SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigureOptions == false)
                {
                    SetToDefault();
                }
                else
                {
                    diffNFMethod = clone.DiffNFMethod;
                    // The method is set on the field directly, so the Combiner trace change and
                    // the change event in the DiffNFMethod setter do not run here. Only the
                    // processing indicator is updated.
                    HandleCorrelatedProcessIndicator();

                    ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).InitializeFromClone((NoiseFigureDeviceChar4PortDUT)clone.DeviceCharacterization);
                    ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).ChannelComponents = ChannelComponents;
                    ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).ActionClass = ActionClass;

                    // Path setters run with full validation and file loading, so a bad file in the
                    // clone throws. Each throw is logged here, so the rest of the copy still runs.
                    try { StrNoiseFigureNetworkPath = clone.StrNoiseFigureNetworkPath; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone (NoiseFigureDifferential)", ex); }
                    try { StrNoiseFigureEmbedNetworkPath = clone.StrNoiseFigureEmbedNetworkPath; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone (NoiseFigureDifferential)", ex); }
                    try { NetworkVNAB1Path = clone.NetworkVNAB1Path; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone (NoiseFigureDifferential)", ex); }
                    try { EmbedNetworkVNAB1Path = clone.EmbedNetworkVNAB1Path; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone (NoiseFigureDifferential)", ex); }
                    // The on and off flags are copied after the paths, so file loading above uses
                    // the flags this object already had.
                    DeviceCharacterization.IsNetworkDeembedOn = clone.DeviceCharacterization.IsNetworkDeembedOn;
                    DeviceCharacterization.IsNetworkEmbedOn = clone.DeviceCharacterization.IsNetworkEmbedOn;
                    combinerPortsAssignment = clone.CombinerPortsAssignment;
                    combinerMeasurement = clone.CombinerMeasurement;
                    correlatedMainDUTmode = clone.CorrelatedMainDUTmode;
                    // The combiner file is reloaded from this channel's saved copy, if one exists,
                    // with the port mapping just copied.
                    LoadSavedCombinerSnPFile();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone (NoiseFigureDifferential)", ex);
            }
        }

        /// <summary>
        /// The base reset runs first. Each path is set to the "Select File" sentinel, which the
        /// setters treat as a reset of the name alone, with no file access. Errors are logged and
        /// not thrown.
        /// </summary>
        internal override void SetToDefault()
        {
            base.SetToDefault();

            try
            {
                if (deviceCharacterization != null)
                {
                    ((NoiseFigureDeviceChar4PortDUT)deviceCharacterization).SetToDefault();
                }
                diffNFMethod = DiffNoiseFigureCalMethod.Direct;
                StrNoiseFigureNetworkPath = "Select File";
                StrNoiseFigureEmbedNetworkPath = "Select File";
                NetworkVNAB1Path = "Select File";
                EmbedNetworkVNAB1Path = "Select File";
                NeedToReInterpolateCombinerData = false;
                // Replaces the port mapping with a new identity dictionary rather than editing the
                // old one.
                UpdateCombinerPortsAssignment();
                if (combiners3pSParameterData != null) { ClearCombiners3pData(); }
                if (interpolatedCombinerSParameterList != null) { interpolatedCombinerSParameterList.Clear(); }
                combinerMeasurement = OutputCombinerMeasurement.PAE_to_CxTerminatedPAE;
                correlatedMainDUTmode = NoiseFigureResponseConfigurationEnum.TransmissionReflection;
                
                ((TransmisionReflection)CChannel.TransmisionReflection).DiffNFCorrMeasurement.StopProcessingIndicatorItems();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault (NoiseFigureDifferential)", ex);
            }
        }
        #endregion

        #region Miscellaneous internal access
        /// <summary>
        /// Reinterpolates only when the flag is set and combiner data is loaded. It returns null if
        /// no combiner data was ever interpolated.
        /// </summary>
        public List<NoiseFigureSParameters> InterpolatedCombinerSParameterList { get { if (NeedToReInterpolateCombinerData) { ReinterpolateCombinerSParameterList(); } return interpolatedCombinerSParameterList; } }
        /// <summary>
        /// Looks up this channel in the system's channel collection by ChannelComponents' channel
        /// number.
        /// </summary>
        private IChannel CChannel { get { return SystemControl.Instance.ChannelCollection[ChannelComponents.ChanNum]; } }

        /// <summary>
        /// Shows the processing message only for the Correlated method and stops the indicator for
        /// any other method. It does nothing without channel components.
        /// </summary>
        private void HandleCorrelatedProcessIndicator()
        {           
            if (ChannelComponents == null)
                return;

            TransmisionReflection trans = (TransmisionReflection)CChannel.TransmisionReflection;
            if (diffNFMethod == DiffNoiseFigureCalMethod.Correlated)
            {
                trans.DiffNFCorrMeasurement.ForceProcessingMessage(CChannel.ChannelNumber, true);             
            }
            else
            {
                trans.DiffNFCorrMeasurement.StopProcessingIndicatorItems();              
            }
        }
        #endregion

        #region Our unique public iterface

        /// <summary>
        /// The value and the trace change apply only when the value differs. The indicator, the
        /// event and the action flags run on every set, including a set to the same value.
        /// </summary>
        public DiffNoiseFigureCalMethod DiffNFMethod
        {
            get { return diffNFMethod; }
            set {
                try
                {
                    if (value != diffNFMethod)
                    {
                        diffNFMethod = value;
                        if (diffNFMethod == DiffNoiseFigureCalMethod.Combiner)
                        {
                            // Switching to Combiner forces every trace in the channel to
                            // TransmissionReflection. ChannelComponents must not be null here.
                            foreach (ITrace itrace in ChannelComponents.TraceCollection)
                            {
                                if (itrace.NoiseFigureResponseConfiguration != NoiseFigureResponseConfigurationEnum.TransmissionReflection)
                                {
                                    itrace.NoiseFigureResponseConfiguration = NoiseFigureResponseConfigurationEnum.TransmissionReflection;
                                }
                            }
                        }
                    }
                    HandleCorrelatedProcessIndicator();

                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // This runs in finally, so listeners are notified and the DSP channel
                    // measurement config flag is set even when an exception from the block above
                    // is on its way out.
                    if (DiffNFMethodChangedEvent != null)
                        DiffNFMethodChangedEvent(this,
                            new OneParamEventArg<DiffNoiseFigureCalMethod>(diffNFMethod));

                    if (ActionClass != null)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                        ActionClass.SettingChanges();
                        UpdateNoiseCorrStatus();
                    }
                }
            }
        }

        #region Private Event Handlers

        /// <summary>
        /// Segment edits only mark user data and network data for reinterpolation. The actual work
        /// happens later, when the data is next read.
        /// </summary>
        public override void IndexBased_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.Sweep.IFrequencySweepSegment> e)
        {
            ReinterpolateUserData_Handler();
            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
        }

        public override void FreqBased_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.Sweep.IFrequencySweepSegment> e)
        {
            ReinterpolateUserData_Handler();
            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
        }

        public override void FrequencySweep_StepSizeEvent(object sender, ThreeParamEventArgs<Double> e)
        {
            ReinterpolateUserData_Handler();
            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
        }

        /// <summary>
        /// The VNAB1 offset flag is set only when the cal offsets hold a VNAB1 entry, while the
        /// VNAB2 flag is always set. Combiner data is flagged only in Combiner mode.
        /// </summary>
        public override void ReinterpolateUserData_Handler()
        {
            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateUserData = true;      
            if (((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).RcvrCalOffsets.ContainsKey(DiffNoiseFigureRcvrChannelEnum.VNAB1))
            {
                ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateUserRcvrCalOffsetVNAB1Data = true;
            }
            ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateUserRcvrCalOffsetVNAB2Data = true;
            if (diffNFMethod == DiffNoiseFigureCalMethod.Combiner)
            {
                NeedToReInterpolateCombinerData = true;
            }
            // In a Classic channel, every displayed S-parameter trace is set back to Active view
            // mode.
            if (SystemControl.Instance.ChannelCollection[ChannelComponents.ChanNum].ApplicationMeasurementType == ApplicationMeasurementEnum.Classic)
            {
                ITraceCollection tc = ChannelComponents.ApplicationConfiguration.TraceCollection;
                foreach (ITrace t in tc)
                {
                    if (t.Response is SParameter)
                    {
                        if (t.IsDisplay == true)
                            t.ViewTraceMode = ViewTraceEnum.Active;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks only the interpolated data for the chosen side: B2 s2p, then B1 s2p, then s4p,
        /// each needing at least one point. It returns true or throws and never returns false.
        /// </summary>
        public override Boolean CheckIfRecallNWExtractionValid(Boolean isEmbedding)
        {
            Boolean bret = false;

            if (isEmbedding == true)
            {
                if (embB2s2pInterpolated != null && embB2s2pInterpolated.NumPoints > 0)
                    bret = true;
                else if (embB1s2pInterpolated != null && embB1s2pInterpolated.NumPoints > 0)
                    bret = true;
                else if (embs4pInterpolated != null && embs4pInterpolated.NumPoints > 0)
                    bret = true;
            }
            else
            {
                if (deembB2s2pInterpolated != null && deembB2s2pInterpolated.NumPoints > 0)
                    bret = true;
                else if (deembB1s2pInterpolated != null && deembB1s2pInterpolated.NumPoints > 0)
                    bret = true;
                else if (deembs4pInterpolated != null && deembs4pInterpolated.NumPoints > 0)
                    bret = true;
            }

            if (bret == false)
            {
                throw new VNAArgumentException(ExceptionEnum.VNASetupFile, "No sNp file loaded.");
            }

            return (true);
        }

        /// <summary>
        /// Does nothing unless NeedToReInterpolateNetwork is set. With a raw file present,
        /// GetNetworkSParams rebuilds from the file. Otherwise existing interpolated data is
        /// splined from its old frequencies onto the new list, for example 201 old points onto a
        /// 401-point sweep.
        /// </summary>
        public override void ReCalcSnP_Handler(Boolean checkPath)
        {
            if (((IAbstractNoiseFigureDeviceChar)deviceCharacterization).NeedToReInterpolateNetwork == false)
            {
                return;
            }
            List<double> freqList = null;
            try
            {
                freqList = ((FrequencySweep)ChannelComponents.FrequencySweep).GetFreqListDisplay();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Enumerating the Frequency List", ex);
            }
            // The flag is left set on this early return, so the next call tries again.
            if (freqList == null)
            {
                MtELWrapper.WriteErrorToEventLog("The Frequency List is Unknown");
                return;
            }
            List<FloatComplex> toVal = new List<FloatComplex>();
            List<DoubleComplex> fromVal = new List<DoubleComplex>();

            if (IsNetworkFilePresent(EmbedType.DeEmbed))
            {
                GetNetworkSParams(freqList, EmbedType.DeEmbed, checkPath);
            }
            else if (deembB2s2pInterpolated != null)
            {
                MTS2PData tempFileData = new MTS2PData(freqList);
                ChannelComponents.BaseCalModule.interpSpline(deembB2s2pInterpolated.FreqList, tempFileData.FreqList,
                    deembB2s2pInterpolated.S21, tempFileData.S21);
                deembB2s2pInterpolated = tempFileData;
            }
            else if (deembs4pInterpolated != null)
            {
                MTS4PData tempFileData = new MTS4PData(freqList);
                // GetSParamsFromS4PFile picks the S-parameter for DeembedPathToUse from the old
                // interpolated set and the new container, and the spline then fills the new one.
                GetSParamsFromS4PFile(tempFileData, deembs4pInterpolated, ref toVal, ref fromVal, DeembedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(deembs4pInterpolated.FreqList, tempFileData.FreqList,
                    fromVal, toVal);
                deembs4pInterpolated = tempFileData;
            }

            if (IsNetworkFilePresent(EmbedType.Embed))
            {
                GetNetworkSParams(freqList, EmbedType.Embed, checkPath);
            }
            else if (embB2s2pInterpolated != null)
            {
                MTS2PData tempFileData = new MTS2PData(freqList);
                ChannelComponents.BaseCalModule.interpSpline(embB2s2pInterpolated.FreqList, tempFileData.FreqList,
                    embB2s2pInterpolated.S21, tempFileData.S21);
                embB2s2pInterpolated = tempFileData;
            }
            else if (embs4pInterpolated != null)
            {
                MTS4PData tempFileData = new MTS4PData(freqList);
                GetSParamsFromS4PFile(tempFileData, embs4pInterpolated, ref toVal, ref fromVal, EmbedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(embs4pInterpolated.FreqList, tempFileData.FreqList,
                    fromVal, toVal);
                embs4pInterpolated = tempFileData;
            }
            ((IAbstractNoiseFigureDeviceChar)deviceCharacterization).NeedToReInterpolateNetwork = false;
        }

        #region Private properties handling the transition from 3.3 and prior to 3.5, and beyond.

        /// <summary>
        /// RcvrB de-embed file. A case-insensitive "Select File" resets only the name and leaves
        /// loaded data alone. A null value throws at ToLowerInvariant.
        /// </summary>
        public override String StrNoiseFigureNetworkPath
        {
            get { 
                return NetworkPath.NetworkPathName; 
            }
            set
            {
                

                if (value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkPathName = "Select File";
                    return;
                }

                // Only the RcvrB extension is saved here, and on a VNAArgumentException only that
                // entry is put back. The RcvrA entry set below stays changed.
                SnPType oldFileExtension = CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB];
                try
                {
                    if (HelperClass.CheckIfFilePathIsEmpty(value) == false)
                    {
                        SnPType newFileExtension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        // With DifferentialNoiseFigure_048, s3p is rejected. The file content is
                        // then checked before anything is stored.
                        CheckForValidfileType(newFileExtension, true);
                        CheckForErrorsInsNpFile(value, newFileExtension);
                        NetworkPath.NetworkPathName = value;
                        // The new file is loaded into the RcvrB s2p slot. Any s4p data and its
                        // interpolation are dropped, because they covered both receivers.
                        deembB2s2p = new MTS2PDoubleData(NetworkPath.NetworkPathName);
                        deembs4p = null;
                        deembs4pInterpolated = null;
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = newFileExtension;
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = newFileExtension;
                        ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
                        // The flag is set first because ReCalcSnP_Handler returns early without
                        // it. Passing true turns on path validation for s4p data.
                        ReCalcSnP_Handler(true);

                        if (IsValidNetworkFilePathDeEmbed())
                            IsNetworkPathName = true;
                        else
                            IsNetworkPathName = false;

                        ((NoiseFigureDeviceChar4PortDUT)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.DeEmbed);
                        // A VNAB1 file whose type differs from the new file has its name reset to
                        // "Select File". For example, a new s2p here resets a VNAB1 s4p name.
                        if (!HelperClass.CheckIfFilePathIsEmpty(NetworkPath.NetworkVNAB1PathName))
                        {
                            if (newFileExtension != NoiseFigureHelperClass.GetSnPFileType(NetworkPath.NetworkVNAB1PathName, false))
                            {
                                NetworkPath.NetworkVNAB1PathName = "Select File";
                            }
                        }
                        if (UpdateNetworkPathChangeEvent != null)
                        {
                            UpdateNetworkPathChangeEvent(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.DeEmbed, DiffNoiseFigureReceiverTypeEnum.RcvrB));
                        }
                    }
                    else
                    {
                        // An empty path clears the flag but leaves the loaded data and name
                        // unchanged.
                        IsNetworkPathName = false;
                    }
                }
                catch (VNAArgumentException)
                {
                    CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = oldFileExtension;
                    IsNetworkPathName = false;
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Embed counterpart of StrNoiseFigureNetworkPath for RcvrB, with the same sentinel
        /// handling, validation, loading, VNAB1 type check and rollback of the RcvrB extension
        /// only.
        /// </summary>
        public override String StrNoiseFigureEmbedNetworkPath
        {
            get { 
                return NetworkPath.NetworkEmbedPathName; 
            }
            set
            {
                
                if (value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkEmbedPathName = "Select File";
                    return;
                }

                SnPType oldFileExtension = CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB];
                try
                {
                    if (HelperClass.CheckIfFilePathIsEmpty(value) == false)
                    {
                        SnPType newFileExtension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(newFileExtension, true);
                        CheckForErrorsInsNpFile(value, newFileExtension);
                        NetworkPath.NetworkEmbedPathName = value;
                        // Loads into the RcvrB embed s2p slot and drops any s4p embed data and its
                        // interpolation.
                        embB2s2p = new MTS2PDoubleData(NetworkPath.NetworkEmbedPathName);
                        embs4p = null;
                        embs4pInterpolated = null;
                        CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = newFileExtension;
                        CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = newFileExtension;
                        ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);

                        if (IsValidNetworkFilePathEmbed())
                            IsEmbedNetworkPathName = true;
                        else
                            IsEmbedNetworkPathName = false;

                        ((NoiseFigureDeviceChar4PortDUT)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.Embed);

                        // A VNAB1 embed file of a different type has its name reset so both
                        // receivers use one file type.
                        if (!HelperClass.CheckIfFilePathIsEmpty(NetworkPath.NetworkEmbedVNAB1PathName))
                        {
                            if (newFileExtension != NoiseFigureHelperClass.GetSnPFileType(NetworkPath.NetworkEmbedVNAB1PathName, false))
                            {
                                NetworkPath.NetworkEmbedVNAB1PathName = "Select File";
                            }
                        }
                        if (UpdateNetworkPathChangeEvent != null)
                        {
                            UpdateNetworkPathChangeEvent(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.Embed, DiffNoiseFigureReceiverTypeEnum.RcvrB));
                        }
                    }
                    else
                    {
                        IsEmbedNetworkPathName = false;
                    }
                }
                catch (VNAArgumentException)
                {
                    CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrB] = oldFileExtension;
                    IsEmbedNetworkPathName = false;
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Loads the VNAB1 file by the type recorded on NetworkPath. An s2p file fills the B1 slot
        /// and drops s4p data. An s4p file drops both s2p receivers, since one four-port file
        /// covers both. Any other type loads nothing.
        /// </summary>
        protected override void CreateNetworkFile(EmbedType embedType)
        {
            if (embedType == EmbedType.Embed)
            {
                if (NetworkPath.EmbedsNpFileType == SnPType.s2p)
                {
                    embB1s2p = new MTS2PDoubleData(NetworkPath.NetworkEmbedVNAB1PathName);
                    embs4p = null;
                    embs4pInterpolated = null;
                }
                else if (NetworkPath.EmbedsNpFileType == SnPType.s4p)
                {
                    embs4p = new MTS4PData(NetworkPath.NetworkEmbedVNAB1PathName);
                    embB1s2p = null;
                    embB1s2pInterpolated = null;
                    embB2s2p = null;
                    embB2s2pInterpolated = null;
                }
            }
            else
            {
                if (NetworkPath.DeembedsNpFileType == SnPType.s2p)
                {
                    deembB1s2p = new MTS2PDoubleData(NetworkPath.NetworkVNAB1PathName);
                    deembs4p = null;
                    deembs4pInterpolated = null;
                }
                else if (NetworkPath.DeembedsNpFileType == SnPType.s4p)
                {
                    deembs4p = new MTS4PData(NetworkPath.NetworkVNAB1PathName);
                    deembB1s2p = null;
                    deembB1s2pInterpolated = null;
                    deembB2s2p = null;
                    deembB2s2pInterpolated = null;
                }
            }
        }

        /// <summary>
        /// True only when the loaded raw data matches the type recorded on NetworkPath. For
        /// example, s2p data with an s4p type gives false. Any exception also gives false.
        /// </summary>
        protected override bool IsNetworkFilePresent(EmbedType embedType)
        {
            try
            {
                if (embedType == EmbedType.Embed)
                {
                    if (embB2s2p != null || embB1s2p != null)
                    {
                        if (NetworkPath.EmbedsNpFileType == SnPType.s2p)
                        {
                            return true;
                        }
                    }
                    if (embs4p != null)
                    {
                        if (NetworkPath.EmbedsNpFileType == SnPType.s4p)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (deembB2s2p != null || deembB1s2p != null)
                    {
                        if (NetworkPath.DeembedsNpFileType == SnPType.s2p)
                        {
                            return true;
                        }
                    }
                    if (deembs4p != null)
                    {
                        if (NetworkPath.DeembedsNpFileType == SnPType.s4p)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        // Select File - empty file
        // VNAB1 is selected and empty file
        // VNAB2 is selected and empty file. But selected port is VNAB1 port (In previous revs before 3.5, all the files were ending with _DeembedNp.s2p and RcvrB was considered to be VNAB2 while RcvrA was considered as VNAB1)

        protected override void InitializeNetworkParameters(List<Double> sweepFrequencyList, EmbedType embedType, ref List<double> toFreqList,
            ref List<double> fromFreqList, ref SnPType sNpFileType, DiffNoiseFigureReceiverTypeEnum receiver)
        {
            // Creates the interpolated container for the chosen receiver on the sweep frequencies.
            // It returns that container's frequency list as the target and the raw file's list as
            // the source. For s4p, one container serves both receivers, so receiver is ignored,
            // and the matching raw field must be non-null.
            if (embedType == EmbedType.Embed)
            {
                if (sNpFileType == SnPType.s2p)
                {
                    if (receiver == DiffNoiseFigureReceiverTypeEnum.RcvrB)
                    {
                        embB2s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = embB2s2pInterpolated.FreqList;
                        fromFreqList = embB2s2p.FreqList;
                    }
                    else
                    {
                        embB1s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = embB1s2pInterpolated.FreqList;
                        fromFreqList = embB1s2p.FreqList;
                    }
                }
                else if (sNpFileType == SnPType.s4p)
                {
                    embs4pInterpolated = new MTS4PData(sweepFrequencyList);
                    toFreqList = embs4pInterpolated.FreqList;
                    fromFreqList = embs4p.FreqList;
                }
            }
            else
            {
                if (sNpFileType == SnPType.s2p)
                {
                    if (receiver == DiffNoiseFigureReceiverTypeEnum.RcvrB)
                    {
                        deembB2s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = deembB2s2pInterpolated.FreqList;
                        fromFreqList = deembB2s2p.FreqList;
                    }
                    else
                    {
                        deembB1s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = deembB1s2pInterpolated.FreqList;
                        fromFreqList = deembB1s2p.FreqList;
                    }
                }
                else if (sNpFileType == SnPType.s4p)
                {
                    deembs4pInterpolated = new MTS4PData(sweepFrequencyList);
                    toFreqList = deembs4pInterpolated.FreqList;
                    fromFreqList = deembs4p.FreqList;
                }
            }
        }

        protected override void InitializeNetworkSParams(List<double> sweepFrequencyList, EmbedType embedType, ref List<FloatComplex> toSParam,
            ref List<DoubleComplex> fromSParam, ref SnPType sNpFileType, TransmissionPort pathToUse, DiffNoiseFigureReceiverTypeEnum receiver)
        {
            // Must follow InitializeNetworkParameters, because it reads the interpolated
            // containers that method creates. For s2p it pairs the two S21 lists. For s4p,
            // GetSParamsFromS4PFile picks the parameter for pathToUse.
            if (embedType == EmbedType.Embed)
            {
                if (sNpFileType == SnPType.s2p)
                {
                    if (receiver == DiffNoiseFigureReceiverTypeEnum.RcvrB)
                    {
                        toSParam = embB2s2pInterpolated.S21;
                        fromSParam = embB2s2p.S21;
                    }
                    else
                    {
                        toSParam = embB1s2pInterpolated.S21;
                        fromSParam = embB1s2p.S21;
                    }
                }
                else if (sNpFileType == SnPType.s4p)
                {
                    GetSParamsFromS4PFile(embs4pInterpolated, embs4p, ref toSParam, ref fromSParam, pathToUse);
                }
            }
            else
            {
                if (sNpFileType == SnPType.s2p)
                {
                    if (receiver == DiffNoiseFigureReceiverTypeEnum.RcvrB)
                    {
                        toSParam = deembB2s2pInterpolated.S21;
                        fromSParam = deembB2s2p.S21;
                    }
                    else
                    {
                        toSParam = deembB1s2pInterpolated.S21;
                        fromSParam = deembB1s2p.S21;
                    }
                }
                else if (sNpFileType == SnPType.s4p)
                {
                    GetSParamsFromS4PFile(deembs4pInterpolated, deembs4p, ref toSParam, ref fromSParam, pathToUse);
                }
            }
        }

        /// <summary>
        /// Rules apply only with DifferentialNoiseFigure_048. A first file may be anything but s3p,
        /// and a second file must be s2p. Without the option nothing is rejected here. All callers
        /// in this class pass true.
        /// </summary>
        protected override void CheckForValidfileType(SnPType extension, Boolean isFile1)
        {
            if (isFile1)
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && extension == SnPType.s3p)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNASetupFile, "s3p file is allowed only in 2-port DUT configuration.");
                }
            }
            else
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && extension != SnPType.s2p)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNASetupFile, "Only s2p files are allowed for 2nd receiver.");
                }
            }
        }

       
        #endregion

        /// <summary>
        /// The file-type dictionaries are stored on NetworkPath, and setters write single entries
        /// through these getters.
        /// </summary>
        public override Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentDeembedsNpFileExtension
        {
            get { 
                return NetworkPath.CurrentDeembedsNpFileExtension;
            }
            set
            {
                NetworkPath.CurrentDeembedsNpFileExtension = value;
            }
        }

        public override Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentEmbedsNpFileExtension
        {
            get { 
                return NetworkPath.CurrentEmbedsNpFileExtension; 
            }
            set
            {
                NetworkPath.CurrentEmbedsNpFileExtension = value;
            }
        }

        #region NPFile on VNAB1 Accessors

        /// <summary>
        /// RcvrA de-embed file. The name and extension are recorded before CreateNetworkFile, which
        /// loads from NetworkPath.NetworkVNAB1PathName. Only a VNAArgumentException restores the
        /// previous RcvrA extension.
        /// </summary>
        public override String NetworkVNAB1Path
        {
            get { return NetworkPath.NetworkVNAB1PathName; }
            set
            {
                if (value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkVNAB1PathName = "Select File";
                    return;
                }

                SnPType oldFileExtension = CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA];
                try
                {
                    if (HelperClass.CheckIfFilePathIsEmpty(value) == false)
                    {
                        SnPType newFileExtension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(newFileExtension, true);
                        CheckForErrorsInsNpFile(value, newFileExtension);
                        NetworkPath.NetworkVNAB1PathName = value;
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = newFileExtension;
                        CreateNetworkFile(EmbedType.DeEmbed);
                        ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceChar4PortDUT)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.DeEmbed);
                        // An s4p file carries both receivers, so the separate RcvrB de-embed name
                        // is reset to the sentinel.
                        if (newFileExtension == SnPType.s4p)
                        {
                            NetworkPath.NetworkPathName = "Select File";
                        }
                        if (UpdateNetworkPathChangeEvent != null)
                        {
                            UpdateNetworkPathChangeEvent(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.DeEmbed, DiffNoiseFigureReceiverTypeEnum.RcvrA));
                        }

                    }
                }
                catch (VNAArgumentException)
                {
                    CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = oldFileExtension;
                    throw;
                }
            }
        }

        /// <summary>
        /// RcvrA embed file. Unlike the de-embed setter, an s4p file resets the RcvrB embed name
        /// before the file is loaded rather than after.
        /// </summary>
        public override String EmbedNetworkVNAB1Path
        {
            get { return NetworkPath.NetworkEmbedVNAB1PathName; }
            set
            {

                if (value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkEmbedVNAB1PathName = "Select File";
                    return;
                }

                SnPType oldFileExtension = CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA];
                try
                {
                    if (HelperClass.CheckIfFilePathIsEmpty(value) == false)
                    {
                        SnPType newFileExtension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(newFileExtension, true);
                        CheckForErrorsInsNpFile(value, newFileExtension);
                        NetworkPath.NetworkEmbedVNAB1PathName = value;
                        CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = newFileExtension;
                        if (newFileExtension == SnPType.s4p)
                        {
                            NetworkPath.NetworkEmbedPathName = "Select File";
                        }
                        CreateNetworkFile(EmbedType.Embed);
                        ((IAbstractNoiseFigureDeviceChar)DeviceCharacterization).NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceChar4PortDUT)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.Embed);

                        if (UpdateNetworkPathChangeEvent != null)
                        {
                            UpdateNetworkPathChangeEvent(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.Embed, DiffNoiseFigureReceiverTypeEnum.RcvrA));
                        }
                    }
                }
                catch (VNAArgumentException)
                {
                    CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.RcvrA] = oldFileExtension;
                    throw;
                }
            }
        }
        #endregion


        #region NW Extraction
        /// <summary>
        /// Embed values are taken first and replaced for de-embed. For s2p, each receiver whose raw
        /// file is loaded is splined separately, B1 as RcvrA and B2 as RcvrB. For s4p, both
        /// receivers come from one file.
        /// </summary>
        protected override void GetNetworkSParams(List<double> sweepFrequencyList, EmbedType embedType, bool checkPath)
        {
            var toFreqList = new List<Double>();
            var fromFreqList = new List<Double>();

            var toVal = new List<FloatComplex>();
            var fromVal = new List<DoubleComplex>();

            var sNpFileType = NetworkPath.EmbedsNpFileType;
            var pathToUse = EmbedPathToUse;

            if (embedType == EmbedType.DeEmbed)
            {
                pathToUse = DeembedPathToUse;
                sNpFileType = NetworkPath.DeembedsNpFileType;
            }

            if (sNpFileType == SnPType.s2p)
            {
                // && binds tighter than ||, so this reads (B1 embed data and Embed) or (B1
                // de-embed data and DeEmbed).
                if (embB1s2p != null && embedType == EmbedType.Embed ||
                    deembB1s2p != null && embedType == EmbedType.DeEmbed)
                {
                    InitializeNetworkParameters(sweepFrequencyList, embedType, ref toFreqList,
                        ref fromFreqList, ref sNpFileType, DiffNoiseFigureReceiverTypeEnum.RcvrA);
                    InitializeNetworkSParams(sweepFrequencyList, embedType, ref toVal, ref fromVal, ref sNpFileType, pathToUse, DiffNoiseFigureReceiverTypeEnum.RcvrA);
                    ChannelComponents.BaseCalModule.interpSpline(fromFreqList, toFreqList, fromVal, toVal);
                }

                if (embB2s2p != null && embedType == EmbedType.Embed ||
                    deembB2s2p != null && embedType == EmbedType.DeEmbed)
                {
                    InitializeNetworkParameters(sweepFrequencyList, embedType, ref toFreqList,
                        ref fromFreqList, ref sNpFileType, DiffNoiseFigureReceiverTypeEnum.RcvrB);
                    InitializeNetworkSParams(sweepFrequencyList, embedType, ref toVal, ref fromVal, ref sNpFileType, pathToUse, DiffNoiseFigureReceiverTypeEnum.RcvrB);
                    ChannelComponents.BaseCalModule.interpSpline(fromFreqList, toFreqList, fromVal, toVal);
                }
            }
            else if (sNpFileType == SnPType.s4p)
            {
                // Path checks run only when checkPath is true and DifferentialNoiseFigure_048 is
                // available. The RcvrB path is derived from the RcvrA path.
                if (checkPath && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && !ValidatePathToUse(embedType, pathToUse))
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_PATH_CHOICE, "Invalid Path to Use.");
                }
                var pathToUse2 = NoiseFigureHelperClass.GetPathToUseForVNAB2(pathToUse);
                if (checkPath && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && !ValidatePathToUse(embedType, pathToUse2))
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_PATH_CHOICE, "Invalid Path to Use.");
                }

                InitializeNetworkParameters(sweepFrequencyList, embedType, ref toFreqList,
                      ref fromFreqList, ref sNpFileType, DiffNoiseFigureReceiverTypeEnum.RcvrA);
                InitializeNetworkSParams(sweepFrequencyList, embedType, ref toVal, ref fromVal, ref sNpFileType, pathToUse, DiffNoiseFigureReceiverTypeEnum.RcvrA);
                ChannelComponents.BaseCalModule.interpSpline(fromFreqList, toFreqList, fromVal, toVal);

                // No second InitializeNetworkParameters call is made. Both paths fill the same s4p
                // container, so the frequency lists from the RcvrA call are reused.
                InitializeNetworkSParams(sweepFrequencyList, embedType, ref toVal, ref fromVal, ref sNpFileType, pathToUse2, DiffNoiseFigureReceiverTypeEnum.RcvrB);
                ChannelComponents.BaseCalModule.interpSpline(fromFreqList, toFreqList, fromVal, toVal);
            }
        }
        #endregion     

        #region s3p Common Combiner Data Accessor Area
        /// <summary>
        /// True only with data and a nonzero point count. Setting false clears raw and interpolated
        /// data, and setting true does nothing.
        /// </summary>
        public Boolean SParameterCombinerDataIsLoaded
        {
            get
            {
                return ((combiners3pSParameterData != null) && (combiners3pSParameterData.NumPoints != 0));
            }
            set
            {
                if (value == false)
                {
                    ClearCombiners3pData();
                    if (interpolatedCombinerSParameterList != null) { interpolatedCombinerSParameterList.Clear(); }
                }
            }
        }

        /// <summary>
        /// Empties each list in place and zeroes NumPoints, keeping the object, so the loaded check
        /// afterwards reads false.
        /// </summary>
        private void ClearCombiners3pData()
        {
            if ((combiners3pSParameterData != null) && (combiners3pSParameterData.NumPoints != 0))
            {
                if (combiners3pSParameterData.FreqList != null) { combiners3pSParameterData.FreqList.Clear(); }
                if (combiners3pSParameterData.S11 != null) { combiners3pSParameterData.S11.Clear(); }
                if (combiners3pSParameterData.S12 != null) { combiners3pSParameterData.S12.Clear(); }
                if (combiners3pSParameterData.S13 != null) { combiners3pSParameterData.S13.Clear(); }
                if (combiners3pSParameterData.S21 != null) { combiners3pSParameterData.S21.Clear(); }
                if (combiners3pSParameterData.S22 != null) { combiners3pSParameterData.S22.Clear(); }
                if (combiners3pSParameterData.S23 != null) { combiners3pSParameterData.S23.Clear(); }
                if (combiners3pSParameterData.S31 != null) { combiners3pSParameterData.S31.Clear(); }
                if (combiners3pSParameterData.S32 != null) { combiners3pSParameterData.S32.Clear(); }
                if (combiners3pSParameterData.S33 != null) { combiners3pSParameterData.S33.Clear(); }
                combiners3pSParameterData.NumPoints = 0;
            }
        }

        /// <summary>
        /// Does nothing when no data is loaded, and the flag then stays set. The flag is cleared
        /// before interpolating.
        /// </summary>
        void ReinterpolateCombinerSParameterList()
        {
            if (SParameterCombinerDataIsLoaded == true)
            {
                int partIndex = 1;
                List<double> sweepFrequencyList = null;
                // partIndex starts at 1 and, with the frequency list, is filled from the channel's
                // current sweep.
                NoiseFigureHelperClass.GetCurrentSweepParameters(ChannelComponents, ref partIndex, ref sweepFrequencyList);
                NeedToReInterpolateCombinerData = false;
                NoiseFigureHelperClass.Interpolate4PortDUTOrCombinersNpFiles
                    (combiners3pSParameterData, null, SnPType.s3p, partIndex, ref sweepFrequencyList, ref interpolatedCombinerSParameterList);
            }
        }

        /// <summary>
        /// Accepts only a .s3p extension, compared case-insensitively. When needToSave is set, the
        /// file is copied before it is parsed. Interpolation runs right away, so the flag is
        /// cleared.
        /// </summary>
        public void LoadSParameterCombinerData(String filename, Boolean needToSave)
        {
            String ext = Path.GetExtension(filename).ToLowerInvariant();
            if (ext.Equals(".s3p") == false)
            {
                throw new VNAArgumentException(ExceptionEnum.VNASetupFile, "Only .s3p files are allowed for Combiner.");
            }

            int index = 1;
            List<double> sweepFrequencyList = null;
            NoiseFigureHelperClass.GetCurrentSweepParameters(ChannelComponents, ref index, ref sweepFrequencyList);

            if (needToSave == true)
            {
                SaveLoadedCombinersNpFile(filename);
            }

            combiners3pSParameterData = new MTS3PData(filename);
            // A mapping that fails the uniqueness check is replaced by the default through
            // SetDefaultPortAssignment and logged, then checked again for s3p use.
            if (HelperFunctions.ValidatePortReassignment(combinerPortsAssignment) == false)
            {
                NoiseFigureHelperClass.SetDefaultPortAssignment(combinerPortsAssignment);
                MtELWrapper.WriteInfoToServiceLog("Port Reassignment is invalid. All ports must be unique. Ports will be set to default configuration.");
            }
            NoiseFigureHelperClass.ValidatePortAssignmentForS3PFile(combinerPortsAssignment);

            combiners3pSParameterData.ReassignPorts(combinerPortsAssignment);
            NeedToReInterpolateCombinerData = false;
            NoiseFigureHelperClass.Interpolate4PortDUTOrCombinersNpFiles
                (combiners3pSParameterData, null, SnPType.s3p, index, ref sweepFrequencyList, ref interpolatedCombinerSParameterList);
            UpdateNoiseCorrStatus();
        }

        /// <summary>
        /// Refreshes the receiver cal module's noise figure cal status. ActionClass itself must not
        /// be null, though its components and cal module may be.
        /// </summary>
        void UpdateNoiseCorrStatus()
        {
            if (this.ActionClass.ChannelComponents != null)
            {
                if (this.ActionClass.ChannelComponents.RcvrCalModule != null)
                {
                    this.ActionClass.ChannelComponents.RcvrCalModule.SetNoiseFigureCalStatus();
                }
            }
        }

        /// <summary>
        /// Copies the file to NoiseFigurePath as the channel number followed by "_CombsNp.s3p",
        /// overwriting an older copy. NoiseFigurePath is joined without a separator.
        /// </summary>
        public void SaveLoadedCombinersNpFile(String filename)
        {
            String combinerNetworkFileName = ChannelComponents.ChanNum.ToString() + "_CombsNp";

            combinerNetworkFileName += ".s3p";

            // Both directories are created if missing before the copy.
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.DependencyPath);
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.NoiseFigurePath);

            File.Copy(filename, NoiseFigureHelperClass.NoiseFigurePath + combinerNetworkFileName, true);
        }
        #endregion

        #region Correlated measurement
        public Boolean NeedToReInterpolateCombinerData
        {
            get { return needToReInterpolateCombinerData; }
            set { needToReInterpolateCombinerData = value; }
        }

        /// <summary>
        /// No checks here. The mapping is validated only when combiner data is loaded.
        /// </summary>
        public IDictionary<PortNumberEnum, PortNumberEnum> CombinerPortsAssignment
        {
            get { return combinerPortsAssignment; }
            set { combinerPortsAssignment = value; }
        }

        /// <summary>
        /// Raises the event and refreshes the cal status on every set, even for an unchanged value.
        /// </summary>
        public OutputCombinerMeasurement CombinerMeasurement
        {
            get { return combinerMeasurement; }
            set
            {
                combinerMeasurement = value;

                if (OutputCombinerMeasChangedEvent != null)
                    OutputCombinerMeasChangedEvent(this, new OneParamEventArg<OutputCombinerMeasurement>(combinerMeasurement));
                UpdateNoiseCorrStatus();
            }
        }

        /// <summary>
        /// Raises MainDUTModeChangedEvent on every set, but unlike CombinerMeasurement it does not
        /// refresh the cal status.
        /// </summary>
        public NoiseFigureResponseConfigurationEnum CorrelatedMainDUTmode
        {
            get { return correlatedMainDUTmode; }
            set
            {
                correlatedMainDUTmode = value;
                if (MainDUTModeChangedEvent != null)
                    MainDUTModeChangedEvent(this, new OneParamEventArg<NoiseFigureResponseConfigurationEnum>(correlatedMainDUTmode));
            }
        }

        /// <summary>
        /// Builds a new identity mapping for Port1 to Port4, replacing the dictionary object.
        /// </summary>
        void UpdateCombinerPortsAssignment()
        {
            combinerPortsAssignment = new Dictionary<PortNumberEnum, PortNumberEnum>()
            {
                {PortNumberEnum.Port1, PortNumberEnum.Port1},
                {PortNumberEnum.Port2, PortNumberEnum.Port2},
                {PortNumberEnum.Port3, PortNumberEnum.Port3},
                {PortNumberEnum.Port4, PortNumberEnum.Port4}
            };
        }

        /// <summary>
        /// Builds this channel's saved combiner file name with the arguments shown and joins it to
        /// the sNp folder with a backslash. If the file exists it is loaded without being saved
        /// again; otherwise the combiner data stays as it was.
        /// </summary>
        void LoadSavedCombinerSnPFile()
        {
            String filename = SerializerDeserializerFilesHandler.GetNoiseFigureCombinersNpFileName(ChannelComponents.ChanNum,
                3u, false);

            String getFilename = SerializerDeserializerFilesHandler.GetNoiseFiguresNpFilesPath() + "\\" + filename;

            if (File.Exists(getFilename))
            {
                LoadSParameterCombinerData(getFilename, false);
            }
        }
        #endregion
        #endregion
    }
}
