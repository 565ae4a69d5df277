/*
 * Keeps the embed and de-embed network S-parameter files for one channel's noise figure
 * measurement. It loads 2-, 3- or 4-port sNp data from user paths, resamples that data onto the
 * channel's current sweep frequencies and exposes the interpolated sets. The path setters validate
 * the file's type and contents and record its extension in per-receiver dictionaries. They then
 * load it through CreateNetworkFile, resample it with ReCalcSnP_Handler and raise the network path
 * change event. Sweep-change handlers only raise re-interpolation flags on the device
 * characterization, so ReCalcSnP_Handler does work only while NeedToReInterpolateNetwork is set
 * and clears the flag when it finishes. Serialization stores the device characterization and four
 * path names, and deserialization restores them and reloads 2-port data from a stored path when
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_Ham;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;

using VNAArgumentException = AC_MiddleTierPublic.VNAException.VNAArgumentException;
using ExceptionEnum = AC_MiddleTierPublic.VNAException.ExceptionEnum;

using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The stored form comes from GetObjectData and the protected SerializationInfo constructor
    /// below, so any new persisted member must be added in both places under the same entry name.
    /// </summary>
    [SerializableAttribute]
    internal class NoiseFigure : AbstractNoiseFigure, INoiseFigure, ISerializable
    {
        /// <summary>
        /// Backing delegate for UpdateNetworkPathChangeEvent. It is marked NonSerialized, so
        /// subscribers are never written out with the object and the field is null after
        /// deserialization until handlers subscribe again.
        /// </summary>
        [NonSerialized]
        System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> NetworkPathChangeHandler = null;

        /// <summary>
        /// 3-port de-embed data resampled onto the sweep frequencies. ReCalcSnP_Handler replaces it
        /// with a new object each time it runs, and Deembeds3pSParams returns it.
        /// </summary>
        private MTS3PData deembs3pInterpolated;
        /// <summary>
        /// Raw 3-port de-embed data as read from the file by CreateNetworkFile. It is the source
        /// grid that interpolation reads from.
        /// </summary>
        private MTS3PData deembs3p;
        /// <summary>
        /// 3-port embed data resampled onto the sweep frequencies, returned by Embeds3pSParams and
        /// replaced whenever it is resampled.
        /// </summary>
        private MTS3PData embs3pInterpolated;
        /// <summary>
        /// Raw 3-port embed data as loaded from the file. Loading a 2-port or 4-port embed file
        /// sets it back to null.
        /// </summary>
        private MTS3PData embs3p;

        /// <summary>
        /// Custom accessors keep concurrent subscribe and unsubscribe calls from overwriting each
        /// other's changes to NetworkPathChangeHandler, without taking a lock.
        /// </summary>
        public override event System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> UpdateNetworkPathChangeEvent
        {
            // Reads the current list and builds a new list that includes value. It publishes the
            // new list only if the field still holds the list it read, and otherwise retries. For
            // example, if A reads list L while B publishes L+B, A's exchange returns L+B instead
            // of L, so A loops and combines with L+B.
            add
            {
                System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> temp = this.NetworkPathChangeHandler;
                System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> comparand;
                do
                {
                    comparand = temp;
                    // Delegate.Combine returns a new delegate and leaves comparand unchanged, so a
                    // thread raising the event with the old list is not affected.
                    System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> value2 = (System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>)System.Delegate.Combine(comparand, value);
                    // CompareExchange stores value2 only when the field still equals comparand,
                    // and it returns the field's earlier value in both cases. That returned value
                    // is what the loop condition tests.
                    temp = System.Threading.Interlocked.CompareExchange<System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>>(ref this.NetworkPathChangeHandler, value2, comparand);
                }
                while ((object)temp != comparand);
            }
            // Same retry loop as add, but with Delegate.Remove. Removing a handler that is not
            // subscribed gives back the same list, and removing the last handler leaves the field
            // null.
            remove
            {
                System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> temp = this.NetworkPathChangeHandler;
                System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> comparand;
                do
                {
                    comparand = temp;
                    System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> value2 = (System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>)System.Delegate.Remove(comparand, value);
                    temp = System.Threading.Interlocked.CompareExchange<System.EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>>(ref this.NetworkPathChangeHandler, value2, comparand);
                }
                while ((object)temp != comparand);
            }
        }

        /// <summary>
        /// Property to store and Access interpolated deembed s3p parameters.
        /// </summary>
        public IS3PData Deembeds3pSParams
        {
            // Returns the resampled set, not the raw file data in deembs3p.
            get
            {
                return deembs3pInterpolated;
            }
            set
            {
                // The cast requires the concrete MTS3PData type, so any other IS3PData
                // implementation throws InvalidCastException. A null value is stored as null.
                deembs3pInterpolated = (MTS3PData)value;
            }
        }
        /// <summary>
        /// Property to store and Access interpolated embed s3p parameters.
        /// </summary>
        public IS3PData Embeds3pSParams
        {
            get
            {
                return embs3pInterpolated;
            }
            set
            {
                // The same concrete-type cast as the de-embed setter applies here.
                embs3pInterpolated = (MTS3PData)value;
            }
        }

        /// <summary>
        /// Object to store Device Characterization
        /// </summary>
        private INoiseFigureDeviceCharacterization deviceCharacterization;
        /// <summary>
        /// The characterization holds the receiver channel, the embed and de-embed on flags and the
        /// re-interpolation flags that most methods here read. It must be non-null before any of
        /// them runs.
        /// </summary>
        public INoiseFigureDeviceCharacterization DeviceCharacterization
        {
            get
            {
                return deviceCharacterization;
            }
            set
            {
                deviceCharacterization = value;
            }
        }


        /// <summary>
        /// Gives the base class access to the characterization through its abstract type.
        /// </summary>
        public override IAbstractNoiseFigureDeviceChar GetDeviceCharacterization()
        {
            return DeviceCharacterization;
        }

        /// <summary>
        /// Object to store networkpath
        /// </summary>
        private NoiseFigureNetworkPath networkPath;
        /// <summary>
        /// Created lazily, so any access, including the ones made while deserialization is still in
        /// progress, gets a usable path object.
        /// </summary>
        private NoiseFigureNetworkPath NetworkPath
        {
            get
            {
                // On first use, a new path object is made and its Parent is linked back to this
                // instance before it is returned.
                if (networkPath == null)
                {
                    networkPath = new NoiseFigureNetworkPath();
                    networkPath.Parent = this;
                }
                return networkPath;
            }
            set
            {
                // The setter stores the value as given and does not set Parent.
                networkPath = value;
            }
        }
        /// <summary>
        /// Constructor for default channel Noise Figure options
        /// </summary>
        /// <param name="chanNum"> The channel number</param>
        /// <param name="actionClass"> The reference to channel class actionclass</param>
        public NoiseFigure(ChannelEnum chanNum, AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass, 
                                IDictionary<DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> rcvrCalOffsets)
            :base(chanNum, actionClass)
        {
            // The characterization is built first because every step below reads its flags. It is
            // then given the channel components and action class it needs.
            DeviceCharacterization = new NoiseFigureDeviceCharacterization(rcvrCalOffsets);
            ((NoiseFigureDeviceCharacterization)DeviceCharacterization).ChannelComponents = actionClass.ChannelComponents;
            ((NoiseFigureDeviceCharacterization)DeviceCharacterization).ActionClass = actionClass;

            // The de-embed file is loaded only when de-embedding is on and channel components
            // exist, because ReCalcSnP_Handler reads the sweep frequencies from ChannelComponents.
            // That call returns early unless NeedToReInterpolateNetwork is already set.
            if (DeviceCharacterization.IsNetworkDeembedOn && (ChannelComponents != null))
            {
                CreateNetworkFile(EmbedType.DeEmbed);
                ReCalcSnP_Handler(false);
            }
            // Both receivers' embed and de-embed extension slots start out as 2-port.
            CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = SnPType.S2p;
            CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = SnPType.S2p;
            CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = SnPType.S2p;
            CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = SnPType.S2p;
            // Same load step as for de-embedding, now for the embed network, and with the same
            // conditions.
            if (DeviceCharacterization.IsNetworkEmbedOn && (ChannelComponents != null))
            {
                CreateNetworkFile(EmbedType.Embed);
                ReCalcSnP_Handler(false);
            }
        }

        /// <Summary>
        /// Serialize and DeSerialize
        /// </Summary>
        #region Serialize and DeSerialize
        /// <summary>
        /// This method deserializes a serialized object of type NoiseFigureSetup
        /// </summary>
        /// <param name="info">contains all the Serialized data</param>
        /// <param name="context">serialization context</param>
        protected NoiseFigure(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The whole loop is wrapped in one try, so a bad entry is logged and stops processing
            // of later entries, leaving the object only partly restored.
            try
            {
                // Entries come in the order they were added, base-class entries included, and the
                // switch ignores names it does not know. The S-parameter cases read NetworkPath
                // names, so they see a restored path only if that path entry came earlier.
                foreach (SerializationEntry se in info)
                {
                    switch (se.Name)
                    {

                        case "NoiseFigureDeviceCharacterization":
                            // Restored as a whole object. Its ChannelComponents and ActionClass
                            // links are not set here.
                            DeviceCharacterization = (INoiseFigureDeviceCharacterization)se.Value;
                            break;

                        case "NoiseFigureNetworkPath":
                            // Assigns the path object's name directly, so no file is validated or
                            // loaded at this point.
                            NetworkPath.NetworkPathName = (string)se.Value;
                            break;
                        case "NoiseFigureEmbedNetworkPath":
                            NetworkPath.NetworkEmbedPathName = (string)se.Value;
                            break;
                        case "NoiseFigureEmbedNetworkVNAB1Path":
                            NetworkPath.NetworkEmbedVNAB1PathName = (string)se.Value;
                            break;
                        case "NoiseFigureNetworkVNAB1Path":
                            NetworkPath.NetworkVNAB1PathName = (string)se.Value;
                            break;
                        case "NoiseFigureNetworkDeembedSParams":
                            {
                                // Restores the raw 2-port de-embed data for the DIFF receiver.
                                deembB2s2p = (MTS2PDoubleData)se.Value;

                                // Resamples right away when channel components are available. The
                                // call still depends on NeedToReInterpolateNetwork being set.
                                if (ChannelComponents != null)
                                    ReCalcSnP_Handler(false);


                                // If the stored data is null, the code falls back to the stored
                                // de-embed path. An empty path turns de-embedding off, and
                                // otherwise the file is read again.
                                if (deembB2s2p == null)
                                {
                                    try
                                    {
                                        if (HelperClass.CheckIfFilePathIsEmpty(NetworkPath.NetworkPathName))
                                        {
                                            IsNetworkPathName = false;
                                            DeviceCharacterization.IsNetworkDeembedOn = false;
                                        }
                                        else
                                        {
                                            // Reads the file at the restored path and, when a
                                            // channel exists, resamples it onto the sweep.
                                            deembB2s2p = new MTS2PDoubleData(NetworkPath.NetworkPathName);
                                            if (ChannelComponents != null)
                                                ReCalcSnP_Handler(false);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                        // Any failure while reloading turns de-embedding off and
                                        // clears the path flag instead of failing deserialization.
                                        IsNetworkPathName = false;
                                        DeviceCharacterization.IsNetworkDeembedOn = false;
                                    }

                                }
                            }
                            break;

                        // Embed counterpart of the de-embed case. Unlike that case, a non-null
                        // stored value is not resampled here.
                        case "NoiseFigureNetworkEmbedSParams":
                            {
                                // Restores the raw 2-port embed data for the DIFF receiver. A null
                                // value makes the code fall back to reading the stored embed path.
                                embB2s2p = (MTS2PDoubleData)se.Value;

                                if (embB2s2p == null)
                                {
                                    try
                                    {
                                        if (HelperClass.CheckIfFilePathIsEmpty(NetworkPath.NetworkEmbedPathName))
                                        {
                                            IsEmbedNetworkPathName = false;
                                            DeviceCharacterization.IsNetworkEmbedOn = false;
                                        }
                                        else
                                        {
                                            embB2s2p = new MTS2PDoubleData(NetworkPath.NetworkEmbedPathName);
                                            if (ChannelComponents != null)
                                                ReCalcSnP_Handler(false);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                        // A failed reload turns embedding off and clears the embed
                                        // path flag.
                                        IsEmbedNetworkPathName = false;
                                        DeviceCharacterization.IsNetworkEmbedOn = false;
                                    }

                                }
                            }
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so construction finishes with whatever entries
                // were applied before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureSetup", e);
            }
        }

        /// <summary>
        /// This method serializes the object NoiseFigure
        /// </summary>
        /// <param name="info">to serialize all the public and private data</param>
        /// <param name="context">serialization context</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base entries are written first. The entry names below must match the cases
                // in the deserialization constructor exactly, or those values are ignored on load.
                base.GetObjectData(info, context);
                // The backing field is written directly. This method adds no S-parameter data
                // itself, so on reload the files are found through the stored path names.
                info.AddValue("NoiseFigureDeviceCharacterization", deviceCharacterization);
                info.AddValue("NoiseFigureEmbedNetworkPath", NetworkPath.NetworkEmbedPathName);
                info.AddValue("NoiseFigureNetworkPath", NetworkPath.NetworkPathName);
                info.AddValue("NoiseFigureEmbedNetworkVNAB1Path", NetworkPath.NetworkEmbedVNAB1PathName);
                info.AddValue("NoiseFigureNetworkVNAB1Path", NetworkPath.NetworkVNAB1PathName);

            }
            catch (Exception e)
            {
                // A failure is logged, not rethrown, so the serialized info can be left holding
                // only some of the entries.
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureSetup", e);
            }
        }
        #endregion

        /// <summary>
        /// This method is a copy constructor used for initializing from one instance to other object
        /// </summary>
        /// <param name="clone">The instance from which all the data will be copied. Almost like backup instance</param>
        internal void InitializeFromClone(INoiseFigure clone)
        {
            try
            {
                // The base state is copied first, before the noise figure-specific checks.
                base.InitializeFromClone(clone);

                // The object is reset to defaults when there is no clone, when the NoiseFigure_041
                // option is present or when the NoiseFigureOptions option is absent. Only in the
                // remaining case is the clone's data copied.
                if ((null == clone)||(SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041) || (!SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigureOptions))
                {
                    SetToDefault();
                }
                else
                {
                    ((NoiseFigureDeviceCharacterization)this.deviceCharacterization).InitializeFromClone((NoiseFigureDeviceCharacterization)clone.DeviceCharacterization);
                    ((NoiseFigureDeviceCharacterization)this.deviceCharacterization).ChannelComponents = ChannelComponents;
                    ((NoiseFigureDeviceCharacterization)this.deviceCharacterization).ActionClass = ActionClass;
                    // Assigning the paths goes through the property setters. Each non-empty path
                    // is validated, loaded, interpolated and raises NetworkPathChangeHandler, and
                    // these setters may throw on a bad file. Each throw is caught and logged
                    // here, so the remaining paths are still copied.
                    try { StrNoiseFigureNetworkPath = clone.StrNoiseFigureNetworkPath; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", ex); }
                    // The embed path is copied in its own try, so a bad de-embed file does not
                    // stop it.
                    try { StrNoiseFigureEmbedNetworkPath = clone.StrNoiseFigureEmbedNetworkPath; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", ex); }
                    // This NetworkVNAB1Path assignment goes through the VNAB1 de-embed setter.
                    try { this.NetworkVNAB1Path = clone.NetworkVNAB1Path; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", ex); }
                    // This EmbedNetworkVNAB1Path assignment goes through the VNAB1 embed setter.
                    try { EmbedNetworkVNAB1Path = clone.EmbedNetworkVNAB1Path; }
                    catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", ex); }
                    // The validity flags are worked out again from the data just loaded instead of
                    // being copied, so a clone path whose file failed to load ends up marked
                    // invalid here.
                    if (IsValidNetworkFilePathDeEmbed())
                    {
                        IsNetworkPathName = true;
                    }
                    else
                    {
                        IsNetworkPathName = false;
                    }
                    // The embed flag is set the same way from the loaded embed data.
                    if (IsValidNetworkFilePathEmbed())
                    {
                        IsEmbedNetworkPathName = true;
                    }
                    else
                    {
                        IsEmbedNetworkPathName = false;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", e);
            }
        }
        /// <summary>
        /// This method sets the object to default values
        /// </summary>
        internal override void SetToDefault()
        {
            // The base reset runs outside the try, so an exception from it reaches the caller and
            // is not logged here.
            base.SetToDefault();
            try
            {
                // The characterization is reset only if it exists. The cast requires the concrete
                // NoiseFigureDeviceCharacterization type.
                if (DeviceCharacterization != null)
                {
                    ((NoiseFigureDeviceCharacterization)DeviceCharacterization).SetToDefault();
                }
                // Clears the raw and interpolated 3-port sets for both directions. The 2-port and
                // 4-port fields are not touched here.
                deembs3pInterpolated = null;
                embs3pInterpolated = null;
                embs3p = null;
                deembs3p = null;
                // "Select File" is the placeholder path. All four path setters take it without
                // loading anything.
                StrNoiseFigureNetworkPath = "Select File";
                // Every path setter stores the placeholder string and returns before any file
                // work.
                StrNoiseFigureEmbedNetworkPath = "Select File";
                NetworkVNAB1Path = "Select File";
                EmbedNetworkVNAB1Path = "Select File";

            }
            catch (Exception e)
            {
                // Errors are logged, so a reset that fails partway leaves the object partly
                // defaulted.
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(NoiseFigureSetup)", e);
            }
        }


        /// <summary>
        /// Marks the user data and the network data for resampling. The actual resampling of the
        /// network files is left to the next ReCalcSnP_Handler call.
        /// </summary>
        public override void IndexBased_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            ReinterpolateUserData_Handler();
            this.DeviceCharacterization.NeedToReInterpolateNetwork = true;
        }
        /// <summary>
        /// Same response as for an index-based segment change: both sets of data are flagged for
        /// resampling.
        /// </summary>
        public override void FreqBased_SegmentUpdatedEvent(object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
            ReinterpolateUserData_Handler();
            this.DeviceCharacterization.NeedToReInterpolateNetwork = true;
        }

        /// <summary>
        /// A step size change shifts the sweep points, so both user data and the network are
        /// flagged for resampling.
        /// </summary>
        public override void FrequencySweep_StepSizeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            ReinterpolateUserData_Handler();
            this.DeviceCharacterization.NeedToReInterpolateNetwork = true;
        }

        /// <summary>
        /// Sets flags to mark interpolated user data and receiver calibration offsets out of date,
        /// then hides displayed S-parameter traces on a noise figure channel.
        /// </summary>
        public override void ReinterpolateUserData_Handler()
        {
            this.DeviceCharacterization.NeedToReInterpolateUserData = true;

            // The VNAB1 offset flag is raised only when the receiver calibration offsets contain a
            // DIFF_VNAB1 entry. The VNAB2 flag below is always raised.
            if (this.DeviceCharacterization.RcvrCalOffsets.ContainsKey(DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
            {
                this.DeviceCharacterization.NeedToReInterpolateUserRcvrCalOffsetVNAB1Data = true;

            }
            this.DeviceCharacterization.NeedToReInterpolateUserRcvrCalOffsetVNAB2Data = true;

            // Trace changes apply only when this channel's application measurement type is
            // NOISE_FIGURE.
            if ((SystemControl.Instance.ChannelCollection[this.ChannelComponents.ChanNum].ApplicationMeasurementType == ApplicationMeasurementEnum.NOISE_FIGURE))
            {
                var TraceCollection = ChannelComponents.ApplicationConfiguration.TraceCollection;
                foreach (ITrace trace in TraceCollection)
                {
                    // The as-cast gives null for any response that is not an SParameter, so those
                    // traces are skipped and left as they are.
                    if (null == trace.Response as SParameter)
                        continue;
                    // Only traces that are currently displayed are switched to ViewTraceEnum.OFF.
                    // Hidden traces keep their mode.
                    if (trace.IsDisplay)
                    {
                        trace.ViewTraceMode = ViewTraceEnum.OFF;
                    }
                }
            }
        }

        /// <summary>
        /// Main entry point to recalculate the S-parameters.
        /// </summary>
        public override void ReCalcSnP_Handler(bool checkPath)
        {
            // Does nothing unless NeedToReInterpolateNetwork is set. Callers that need fresh data,
            // such as the path setters, raise this flag before calling.
            if (!this.DeviceCharacterization.NeedToReInterpolateNetwork)
                return;

            List<double> sweepfreqList = null;
            try
            {
                // Uses the display frequency list of the channel's sweep. The cast requires the
                // concrete FrequencySweep type, and any exception is logged and leaves the list
                // null.
                sweepfreqList = ((FrequencySweep)ChannelComponents.FrequencySweep).GetFreqListDisplay();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Enumerating the Frequency List", e);
            }

            // Without a frequency list the method returns and leaves the flag set, so the next
            // call tries again.
            if(sweepfreqList == null)
            {
                MtELWrapper.WriteErrorToEventLog("The Frequency List is Unknown");
                return;
            }

            // Scratch lists for the 3-port and 4-port branches. Each of those branches first
            // replaces them with the selected column lists. For each direction, a raw file present
            // for the current type and receiver is resampled in full by GetNetworkSParams.
            // Otherwise any existing interpolated set is resampled from its own previous grid onto
            // the new sweep.
            List<FloatComplex> s21FloatComplex = new List<FloatComplex>();
            List<DoubleComplex> s21doubleComplex = new List<DoubleComplex>();
            
            // Handle Deembeds
            if (IsNetworkFilePresent(EmbedType.DeEmbed))
                GetNetworkSParams(sweepfreqList, EmbedType.DeEmbed, checkPath);
            else if (deembB2s2pInterpolated != null || DeembedVNAB1s2pSParams != null)
            {

                // The DIFF 2-port set is resampled from its old grid. For example, a 201-point set
                // under a new 401-point sweep becomes a new 401-point MTS2PData whose S21 list is
                // the spline target, with the old 201 frequencies and values as the source.
                if (deembB2s2pInterpolated != null)
                {
                    // A new object is built on the sweep grid. Its FreqList and S21 list are the
                    // destination arguments to interpSpline, and the result then replaces the old
                    // set.
                    MTS2PData newdeembs2pInterpolated = new MTS2PData(sweepfreqList);
                    ChannelComponents.BaseCalModule.interpSpline(deembB2s2pInterpolated.FreqList, newdeembs2pInterpolated.FreqList, deembB2s2pInterpolated.S21, newdeembs2pInterpolated.S21);
                    deembB2s2pInterpolated = newdeembs2pInterpolated;
                }
                // The VNAB1 2-port de-embed set is resampled the same way, independently of the
                // DIFF set.
                if (DeembedVNAB1s2pSParams != null)
                {
                    MTS2PData newdeembs2pInterpolated = new MTS2PData(sweepfreqList);
                    ChannelComponents.BaseCalModule.interpSpline(DeembedVNAB1s2pSParams.FreqList, newdeembs2pInterpolated.FreqList, DeembedVNAB1s2pSParams.S21, newdeembs2pInterpolated.S21);
                    DeembedVNAB1s2pSParams = newdeembs2pInterpolated;
                }



            }
            else if (deembs3pInterpolated != null)
            {
                // GetSParamsFromS3PFile selects the transmission column for DeembedPathToUse. The
                // destination list is the new object's own column, and the source values come from
                // the old interpolated set, converted to double.
                MTS3PData newdeembs3pInterpolated = new MTS3PData(sweepfreqList);
                GetSParamsFromS3PFile(newdeembs3pInterpolated, deembs3pInterpolated, ref s21FloatComplex, ref s21doubleComplex, DeembedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(deembs3pInterpolated.FreqList, newdeembs3pInterpolated.FreqList, s21doubleComplex, s21FloatComplex);
                deembs3pInterpolated = newdeembs3pInterpolated;
            }
            else if (deembs4pInterpolated != null)
            {
                // The 4-port set follows the same pattern as the 3-port one, with
                // GetSParamsFromS4PFile selecting the columns.
                MTS4PData newdeembs4pInterpolated = new MTS4PData(sweepfreqList);
                GetSParamsFromS4PFile(newdeembs4pInterpolated, deembs4pInterpolated, ref s21FloatComplex, ref s21doubleComplex, DeembedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(deembs4pInterpolated.FreqList, newdeembs4pInterpolated.FreqList, s21doubleComplex, s21FloatComplex);
                deembs4pInterpolated = newdeembs4pInterpolated;
            }
            // Handle Embeds
            if (IsNetworkFilePresent(EmbedType.Embed))

                GetNetworkSParams(sweepfreqList, EmbedType.Embed, checkPath);
            else if (embB2s2pInterpolated != null || EmbedVNAB1s2pSParams != null)
            {
                // The embed direction uses the same chain as the de-embed direction, this time
                // over the embed fields and EmbedPathToUse.
                if (embB2s2pInterpolated != null)
                {
                    MTS2PData newembs2pInterpolated = new MTS2PData(sweepfreqList);
                    ChannelComponents.BaseCalModule.interpSpline(embB2s2pInterpolated.FreqList, newembs2pInterpolated.FreqList, embB2s2pInterpolated.S21, newembs2pInterpolated.S21);
                    embB2s2pInterpolated = newembs2pInterpolated;
                }
                // The VNAB1 2-port embed set is resampled from its old grid onto the sweep.
                if (EmbedVNAB1s2pSParams != null)
                {
                    MTS2PData newembs2pInterpolated = new MTS2PData(sweepfreqList);
                    ChannelComponents.BaseCalModule.interpSpline(EmbedVNAB1s2pSParams.FreqList, newembs2pInterpolated.FreqList, EmbedVNAB1s2pSParams.S21, newembs2pInterpolated.S21);
                    EmbedVNAB1s2pSParams = newembs2pInterpolated;
                }

            }
            else if (embs3pInterpolated != null)
            {
                // The embed 3-port set is rebuilt on the sweep grid, with the source column chosen
                // by EmbedPathToUse.
                MTS3PData newembs3pInterpolated = new MTS3PData(sweepfreqList);
                GetSParamsFromS3PFile(newembs3pInterpolated, embs3pInterpolated, ref s21FloatComplex, ref s21doubleComplex, EmbedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(embs3pInterpolated.FreqList, newembs3pInterpolated.FreqList, s21doubleComplex, s21FloatComplex);
                embs3pInterpolated = newembs3pInterpolated;
            }
            else if (embs4pInterpolated != null)
            {
                // The embed 4-port set is rebuilt on the sweep grid, with the source column chosen
                // by EmbedPathToUse.
                MTS4PData newembs4pInterpolated = new MTS4PData(sweepfreqList);
                GetSParamsFromS4PFile(newembs4pInterpolated, embs4pInterpolated, ref s21FloatComplex, ref s21doubleComplex, EmbedPathToUse);
                ChannelComponents.BaseCalModule.interpSpline(embs4pInterpolated.FreqList, newembs4pInterpolated.FreqList, s21doubleComplex, s21FloatComplex);
                embs4pInterpolated = newembs4pInterpolated;
            }

            // The flag is cleared only after both directions are done. An exception thrown earlier
            // leaves it set, so a later call repeats the work.
            this.DeviceCharacterization.NeedToReInterpolateNetwork = false;
        }
        /// <summary>
        ///Property to store De-embed path and validate the input file(NpFile)
        /// </summary>

        #region NetworkPathProperties
        public override string StrNoiseFigureNetworkPath
        {
            get
            { 
                // Returns the stored DIFF de-embed path, which may be the "Select File"
                // placeholder.
                return NetworkPath.NetworkPathName; 
            }
            set
            {
                // The placeholder is matched without regard to case and stored in one fixed
                // spelling, and the setter returns before any validation or loading.
                if (value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkPathName = "Select File";
                    return;
                }
                // Saves the current DIFF extension so the empty-path branch can write it back.
                var prevExtension = CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF];
                try
                {
                    // The file type is checked first, then the file contents, and only then is the
                    // path stored. A file rejected by either check therefore leaves the previous
                    // path in place.
                    if (!HelperClass.CheckIfFilePathIsEmpty(value))
                    {
                        var extension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(extension, true);
                        CheckForErrorsInsNpFile(value, extension);
                        NetworkPath.NetworkPathName = value;

                        // The extension is recorded before CreateNetworkFile loads the file.
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = extension;
                        CreateNetworkFile(EmbedType.DeEmbed);
                        // The flag is raised so that ReCalcSnP_Handler does not return early. It
                        // is called with checkPath true.
                        this.deviceCharacterization.NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceCharacterization)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.DeEmbed);
                        // The validity flag is worked out from the data just loaded, not just from
                        // the fact that the path is non-empty.
                        if (IsValidNetworkFilePathDeEmbed())
                        {
                            IsNetworkPathName = true;
                        }
                        else
                        {
                            IsNetworkPathName = false;
                        }
                        // Subscribers are notified only after the file has been loaded, resampled
                        // and saved, with the arguments DeEmbed and DIFF.
                        if (NetworkPathChangeHandler != null)
                            NetworkPathChangeHandler(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.DeEmbed, DiffNoiseFigureReceiverTypeEnum.DIFF));

                    }
                    else
                    {
                        // An empty path leaves the stored path unchanged and clears the validity
                        // flag.
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = prevExtension;
                        IsNetworkPathName = false;
                    }
                }
                catch (VNAArgumentException)
                {
                    // A validation failure clears the validity flag and is then rethrown to the
                    // caller.
                    IsNetworkPathName = false;
                    throw;
                }
                catch (Exception)
                {
                    // Any other exception reaches the caller unchanged.
                    throw;
                }
            }
        }

        /// <summary>
        ///Property to store Embed path and validate the input file(NpFile)
        /// </summary>
        public override string StrNoiseFigureEmbedNetworkPath
        {

            // Returns the stored DIFF embed path.
            get
            {  return NetworkPath.NetworkEmbedPathName; }
            set
            {
                // As in the deembed setter, the placeholder is stored without validation or
                // loading.
                if (value != null && value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkEmbedPathName = "Select File";
                    return;
                }
                // Saves the current DIFF embed extension so a validation failure can restore it.
                var prevExtension = CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF];
                try
                {
                    // Same order as the de-embed setter: file type, then contents, then the stored
                    // path, then loading, resampling, saving and the event.
                    if (!HelperClass.CheckIfFilePathIsEmpty(value))
                    {
                        var extension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(extension, true);
                        CheckForErrorsInsNpFile(value, extension);
                        NetworkPath.NetworkEmbedPathName = value;

                        // The extension is recorded before CreateNetworkFile loads the file.
                        CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = extension;
                        CreateNetworkFile(EmbedType.Embed);
                        // The flag is forced on so that ReCalcSnP_Handler resamples the newly
                        // loaded file.
                        this.deviceCharacterization.NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceCharacterization)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.Embed);
                        // The embed validity flag reflects whether raw data now exists for the
                        // path's extension and receiver.
                        if (IsValidNetworkFilePathEmbed())
                        {
                            IsEmbedNetworkPathName = true;
                        }
                        else
                        {
                            IsEmbedNetworkPathName = false;
                        }
                        // Subscribers receive the arguments Embed and DIFF.
                        if (NetworkPathChangeHandler != null)
                            NetworkPathChangeHandler(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.Embed, DiffNoiseFigureReceiverTypeEnum.DIFF));

                    }
                    else
                    {
                        // An empty path only clears the embed flag, and the stored path is kept.
                        IsEmbedNetworkPathName = false;
                    }

                }
                catch (VNAArgumentException)
                {
                    // A validation failure clears the flag and restores the previous extension
                    // before rethrowing.
                    IsEmbedNetworkPathName = false;
                    CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.DIFF] = prevExtension;
                    throw;
                }
                catch (Exception)
                {
                    // Other exceptions are rethrown with the extension left as it was at the time
                    // of failure.
                    throw;
                }
                    
            } 
        }

        /// <summary>
        /// The base checks run first, and any exception from them reaches the caller.
        /// </summary>
        protected override void CheckForErrorsInsNpFile(string filename, SnPType extension)
        {
            try
            {
                base.CheckForErrorsInsNpFile(filename, extension);
            }
            catch(Exception)
            {
                throw;
            }
            NoiseFigureErrorEnum errorType = NoiseFigureErrorEnum.ValidFile;

            // The extra checks here apply only to 3-port files.
            if (extension == SnPType.S3p)
            {
                errorType = IsValidS3PFile(filename);
                // An out-of-range frequency span becomes an InvalidArgument error, and a missing,
                // empty or unreadable file becomes FileAccessNotAllowed. Any other result lets the
                // file through.
                if (errorType == NoiseFigureErrorEnum.S3PFreqOutofRange)
                    throw new VNAArgumentException(ExceptionEnum.InvalidArgument, "", "");
                if (errorType == NoiseFigureErrorEnum.FileDeleteOrMove)
                    throw new VNAArgumentException(ExceptionEnum.FileAccessNotAllowed, "", "");
            }

        }   
        #endregion

        /// <summary>
        /// Method to verify that an embed or deembed network file has been loaded and interpolated
        /// </summary>
        /// <returns></returns>
        public override bool CheckIfRecallNWExtractionValid(Boolean isEmbedding)
        {
            // Succeeds when either the current receiver's interpolated 2-port set or an
            // interpolated 3-port or 4-port set has points. For a DIFF receiver with no
            // embB2s2pInterpolated but a 201-point embs3pInterpolated, the result is true. When
            // nothing qualifies, the method throws instead of returning false.
            Boolean validRecall = false;

            if (isEmbedding)
            {
                // The DIFF receiver checks the B2 set. Any other receiver value checks the B1 set.
                if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF)
                {
                    if (embB2s2pInterpolated != null && embB2s2pInterpolated.NumPoints > 0)
                        validRecall = true;
                }
                else if (embB1s2pInterpolated != null && embB1s2pInterpolated.NumPoints > 0)
                    validRecall = true;
                // The 3-port and 4-port checks run whatever the receiver is, and either one alone
                // is enough.
                if (embs3pInterpolated != null && embs3pInterpolated.NumPoints > 0)
                    validRecall = true;
                else if (embs4pInterpolated != null && embs4pInterpolated.NumPoints > 0)
                    validRecall = true;
            }
            else
            {
                // The de-embed check follows the same receiver rule: DIFF checks B2 and any other
                // receiver checks B1.
                if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF)
                {
                    if (deembB2s2pInterpolated != null && deembB2s2pInterpolated.NumPoints > 0)
                        validRecall = true;
                }
                else if (deembB1s2pInterpolated != null && deembB1s2pInterpolated.NumPoints > 0)
                    validRecall = true;
                if (deembs3pInterpolated != null && deembs3pInterpolated.NumPoints > 0)
                    validRecall = true;
                else if (deembs4pInterpolated != null && deembs4pInterpolated.NumPoints > 0)
                    validRecall = true;
            }

            if (!validRecall)
            {
                // With nothing loaded, the caller gets a FileAccessNotAllowed error instead of a
                // false result.
                throw new VNAArgumentException(ExceptionEnum.FileAccessNotAllowed, "No sNp file loaded.");

            }

            return validRecall;
        }

        /// <summary>
        /// Any exception from parsing the file is swallowed, and null is returned in its place.
        /// </summary>
        private MTS3PData GetS3PData(string s3pFilePath)
        {
            MTS3PData s3pData = null;
            try
            {
                s3pData = new MTS3PData(s3pFilePath);
            }
            catch (Exception)
            {
            }
            return s3pData;
        }

        /// <summary>
        /// The cheaper checks on existence and size run before the file is parsed. All three
        /// failure cases report FileDeleteOrMove.
        /// </summary>
        public NoiseFigureErrorEnum IsValidS3PFile(string s3pFilePath)
        {
            if (!CheckIfFileExists(s3pFilePath))
                return NoiseFigureErrorEnum.FileDeleteOrMove;

            if (IsFileSizeZero(s3pFilePath))
                return NoiseFigureErrorEnum.FileDeleteOrMove;

            MTS3PData s3pData = GetS3PData(s3pFilePath);
            if (s3pData == null)
                return NoiseFigureErrorEnum.FileDeleteOrMove;

            // Only the first and last listed frequencies are passed to CheckFreqMatch, which
            // returns the final result.
            return CheckFreqMatch(s3pData.FreqList[0], s3pData.FreqList[s3pData.FreqList.Count - 1]);

        }
        #region private data
        #endregion
        #region Internal Methods
        /// <summary>
        /// Chooses the path by direction and receiver: DIFF_VNAB1 uses the VNAB1 path and every
        /// other receiver uses the main path. It then loads the file as the type recorded in
        /// NetworkPath and clears the data of the other formats. Exceptions thrown while reading
        /// the file reach the caller.
        /// </summary>
        protected override void CreateNetworkFile(EmbedType embedType)
        {
            string path;
            if (embedType == EmbedType.Embed)
            {
                path = NetworkPath.NetworkEmbedPathName;
                if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                {
                    path = NetworkPath.NetworkEmbedVNAB1PathName;

                }
                // A 2-port file goes into the current receiver's raw field, and all 3-port and
                // 4-port data is dropped. The early return keeps the other receiver's 2-port data.
                if (NetworkPath.EmbedsNpFileType == SnPType.S2p)
                {
                    if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                    {
                        embB1s2p = new MTS2PDoubleData(path);
                    }
                    else
                    {
                        embB2s2p = new MTS2PDoubleData(path);
                    }
                    embs3p = null;
                    embs3pInterpolated = null;
                    embs4p = null;
                    embs4pInterpolated = null;
                    return;
                }
                else if (NetworkPath.EmbedsNpFileType == SnPType.S3p)
                {
                    // A 3-port load drops the 4-port data. The previous embs3pInterpolated is left
                    // as it is until it is resampled.
                    embs3p = new MTS3PData(path);
                    embs4p = null;
                    embs4pInterpolated = null;
                }
                else if (NetworkPath.EmbedsNpFileType == SnPType.S4p)
                {
                    // A 4-port load drops the 3-port data. The previous embs4pInterpolated is left
                    // as it is.
                    embs4p = new MTS4PData(path);
                    embs3p = null;
                    embs3pInterpolated = null;
                }
                // For 3-port and 4-port files, only the current receiver's 2-port raw and
                // interpolated data is cleared. This step also runs when the type is none of the
                // three, in which case no file is loaded.
                if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                {
                    embB1s2p = null;
                    embB1s2pInterpolated = null;
                }
                else
                {
                    embB2s2p = null;
                    embB2s2pInterpolated = null;
                }
            }
            else
            {
                // The de-embed direction mirrors the embed one, using NetworkPathName or
                // NetworkVNAB1PathName and DeembedsNpFileType.
                path = NetworkPath.NetworkPathName;
                if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                {
                    path = NetworkPath.NetworkVNAB1PathName;

                }
                // A 2-port de-embed file goes into the receiver's B1 or B2 field and drops the
                // 3-port and 4-port data.
                if (NetworkPath.DeembedsNpFileType == SnPType.S2p)
                {
                    if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                    {
                        deembB1s2p = new MTS2PDoubleData(path);
                    }
                    else
                    {
                        deembB2s2p = new MTS2PDoubleData(path);
                    }
                    deembs3p = null;
                    deembs3pInterpolated = null;
                    deembs4p = null;
                    deembs4pInterpolated = null;
                    return;
                }
                else if (NetworkPath.DeembedsNpFileType == SnPType.S3p)
                {
                    // The 3-port de-embed load clears the 4-port data, and the fall-through step
                    // then clears this receiver's 2-port data.
                    deembs3p = new MTS3PData(path);
                    deembs4p = null;
                    deembs4pInterpolated = null;
                }
                else if (NetworkPath.DeembedsNpFileType == SnPType.S4p)
                {
                    deembs4p = new MTS4PData(path);
                    deembs3p = null;
                    deembs3pInterpolated = null;
                }
                // Only the current receiver's 2-port de-embed data is cleared. The other
                // receiver's data is kept.
                if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))
                {
                    deembB1s2p = null;
                    deembB1s2pInterpolated = null;
                }
                else
                {
                    deembB2s2p = null;
                    deembB2s2pInterpolated = null;
                }
            }
        }

        /// <summary>
        /// Returns true when raw data exists for the file type recorded in NetworkPath and, for
        /// 2-port files, for the matching receiver. For example, with type S2p, receiver
        /// DIFF_VNAB1, embB1s2p null and embB2s2p set, the result is false. Any exception also
        /// gives false.
        /// </summary>
        protected override bool IsNetworkFilePresent(EmbedType embedType)
        {
            try
            {
                if (embedType == EmbedType.Embed)
                {
                    // For 2-port files, DIFF_VNAB1 needs embB1s2p and DIFF needs embB2s2p. Any
                    // other receiver value falls through to the 3-port and 4-port checks.
                    if (NetworkPath.EmbedsNpFileType == SnPType.S2p)
                    {
                        if ((embB1s2p != null) && 
                            (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1) )

                        {
                            return true;
                        }
                        else if (
                            (embB2s2p != null) &&
                             (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF))
                        {
                            return true;
                        }
                    }
                    if (NetworkPath.EmbedsNpFileType == SnPType.S3p && embs3p != null)
                    {
                        return true;
                    }
                    if (NetworkPath.EmbedsNpFileType == SnPType.S4p && embs4p != null)
                    {
                        return true;
                    }
                }
                else
                {
                    // The de-embed checks follow the same rules over the de-embed fields and
                    // DeembedsNpFileType.
                    if (NetworkPath.DeembedsNpFileType == SnPType.S2p)
                    {
                        if ((deembB1s2p != null) &&
                            (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1))

                        {
                            return true;
                        }
                        else if (
                            (deembB2s2p != null) && 
                             (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF))
                        {
                            return true;
                        }
                    }
                    if (NetworkPath.DeembedsNpFileType == SnPType.S3p && deembs3p != null)
                    {
                        return true;
                    }
                    if (NetworkPath.DeembedsNpFileType == SnPType.S4p && deembs4p != null)
                    {
                        return true;
                    }

                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Allocates the interpolated target for the current file type on the sweep grid and
        /// returns its frequency list as toFreqList and the raw file's list as fromFreqList.
        /// InitializeNetworkSParams reads the objects created here, so this method must run first.
        /// An unknown type leaves the ref lists unchanged.
        /// </summary>
        protected override void InitializeNetworkParameters(List<double> sweepFrequencyList, EmbedType embedType, ref List<double> toFreqList, ref List<double> fromFreqList, ref SnPType sNpFileType, DiffNoiseFigureReceiverTypeEnum rcvr)
        {
            if (embedType == EmbedType.Embed)
            {
                sNpFileType = NetworkPath.EmbedsNpFileType;
                if (sNpFileType == SnPType.S2p)
                {
                    // For embed 2-port files, the choice of VNAB1 or B2 follows the rcvr argument,
                    // with SE selecting the VNAB1 set.
                    if (rcvr == DiffNoiseFigureReceiverTypeEnum.SE)
                    {
                        EmbedVNAB1s2pSParams = new MTS2PData(sweepFrequencyList);
                        toFreqList = EmbedVNAB1s2pSParams.FreqList;
                        fromFreqList = embB1s2p.FreqList;
                    }
                    else
                    {
                        embB2s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = embB2s2pInterpolated.FreqList;
                        fromFreqList = embB2s2p.FreqList;
                    }
                }
                else if (sNpFileType == SnPType.S3p)
                {
                    embs3pInterpolated = new MTS3PData(sweepFrequencyList);
                    toFreqList = embs3pInterpolated.FreqList;
                    fromFreqList = embs3p.FreqList;
                }
                else if (sNpFileType == SnPType.S4p)
                {
                    embs4pInterpolated = new MTS4PData(sweepFrequencyList);
                    toFreqList = embs4pInterpolated.FreqList;
                    fromFreqList = embs4p.FreqList;
                }
            }
            else
            {
                sNpFileType = NetworkPath.DeembedsNpFileType;
                // For de-embed 2-port files, the choice follows
                // DeviceCharacterization.ReceiverChannel rather than the rcvr argument.
                if (sNpFileType == SnPType.S2p)
                {
                    if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1)
                    {
                        DeembedVNAB1s2pSParams = new MTS2PData(sweepFrequencyList);
                        toFreqList = DeembedVNAB1s2pSParams.FreqList;
                        fromFreqList = deembB1s2p.FreqList;
                    }
                    else
                    {
                        deembB2s2pInterpolated = new MTS2PData(sweepFrequencyList);
                        toFreqList = deembB2s2pInterpolated.FreqList;
                        fromFreqList = deembB2s2p.FreqList;
                    }
                }
                else if (sNpFileType == SnPType.S3p)
                {
                    // Allocates a new 3-port de-embed target, which replaces any previous
                    // interpolated set.
                    deembs3pInterpolated = new MTS3PData(sweepFrequencyList);
                    toFreqList = deembs3pInterpolated.FreqList;
                    fromFreqList = deembs3p.FreqList;
                }
                else if (sNpFileType == SnPType.S4p)
                {
                    deembs4pInterpolated = new MTS4PData(sweepFrequencyList);
                    toFreqList = deembs4pInterpolated.FreqList;
                    fromFreqList = deembs4p.FreqList;
                }
            }
        }

        /// <summary>
        /// Returns the destination and source value lists for the current file type. For 2-port
        /// files these are the S21 lists of the target created by InitializeNetworkParameters and
        /// of the raw data. For 3-port and 4-port files, pathToUse selects the column.
        /// </summary>
        protected override void InitializeNetworkSParams(List<double> sweepFrequencyList, EmbedType embedType, ref List<FloatComplex> toSParam, ref List<DoubleComplex> fromSParam, ref SnPType sNpFileType, TransmissionPort pathToUse, DiffNoiseFigureReceiverTypeEnum receiver)
        {
            if (embedType == EmbedType.Embed)
            {
                sNpFileType = NetworkPath.EmbedsNpFileType;
                if (sNpFileType == SnPType.S2p)
                {
                    // The embed 2-port choice follows the receiver argument, consistent with
                    // InitializeNetworkParameters.
                    if (receiver == DiffNoiseFigureReceiverTypeEnum.SE)
                    {
                        toSParam = EmbedVNAB1s2pSParams.S21;
                        fromSParam = embB1s2p.S21;
                    }
                    else
                    {
                        toSParam = embB2s2pInterpolated.S21;
                        fromSParam = embB2s2p.S21;
                    }
                }
                else if (sNpFileType == SnPType.S3p)
                {
                    GetSParamsFromS3PFile(embs3pInterpolated, embs3p, ref toSParam, ref fromSParam, pathToUse);
                }
                else if (sNpFileType == SnPType.S4p)
                {
                    GetSParamsFromS4PFile(embs4pInterpolated, embs4p, ref toSParam, ref fromSParam, pathToUse);
                }
            }
            else
            {
                sNpFileType = NetworkPath.DeembedsNpFileType;
                if (sNpFileType == SnPType.S2p)
                {
                    // The de-embed 2-port choice follows the characterization's receiver channel,
                    // consistent with InitializeNetworkParameters.
                    if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1)
                    {
                        toSParam = DeembedVNAB1s2pSParams.S21;
                        fromSParam = deembB1s2p.S21;
                    }
                    else
                    {
                        toSParam = deembB2s2pInterpolated.S21;
                        fromSParam = deembB2s2p.S21;
                    }
                }
                else if (sNpFileType == SnPType.S3p)
                {
                    GetSParamsFromS3PFile(deembs3pInterpolated, deembs3p, ref toSParam, ref fromSParam, pathToUse);
                }
                else if (sNpFileType == SnPType.S4p)
                {
                    GetSParamsFromS4PFile(deembs4pInterpolated, deembs4p, ref toSParam, ref fromSParam, pathToUse);
                }
            }
        }

        /// <summary>
        /// With NoiseFigure_041, the first file must be 2-port, and any second file is refused. For
        /// example, a 3-port first file throws "Only s2p files are allowed." Without that option
        /// every type is accepted. The setters here always pass isFile1 as true.
        /// </summary>
        protected override void CheckForValidfileType(SnPType extension, bool isFile1)
        {
            if (isFile1)
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041 && extension != SnPType.S2p)
                    throw new VNAArgumentException(ExceptionEnum.FileAccessNotAllowed, "Only s2p files are allowed.");
            }
            else if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
            {
                throw new VNAArgumentException(ExceptionEnum.FileAccessNotAllowed, "Invalid file for NoiseFigure.");
            }
        }
        /// <summary>
        /// Maps the transmission path to a column: Port12 uses S21, Port13 uses S31 and Port23 uses
        /// S32. The destination is the target object's own column list, and the source is converted
        /// from the raw file's column using its point count. Any other path returns two new empty
        /// lists.
        /// </summary>
        private void GetSParamsFromS3PFile(MTS3PData toSnpFile, MTS3PData fromSnpFile, ref List<FloatComplex> toSParam, ref List<DoubleComplex> fromSParam, TransmissionPort path)
        {
            List<FloatComplex> toS21 = new List<FloatComplex>();
            List<DoubleComplex> fromS21 = new List<DoubleComplex>();
            int pointcount = fromSnpFile.NumPoints;
            if (path == TransmissionPort.Port12)
            {
                toS21 = toSnpFile.S21;
                fromS21 = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S21, pointcount);
            }
            else if (path == TransmissionPort.Port13)
            {
                toS21 = toSnpFile.S31;
                fromS21 = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S31, pointcount);
            }
            else if (path == TransmissionPort.Port23)
            {
                toS21 = toSnpFile.S32;
                fromS21 = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S32, pointcount);

            }
            toSParam = toS21;
            fromSParam = fromS21;
        }

        /// <summary>
        /// Requires a non-empty stored path and raw data for that path's extension. For 2-port
        /// files it also requires the matching receiver's field. The extension is taken from the
        /// DIFF embed path name even when the receiver is DIFF_VNAB1.
        /// </summary>
        public override bool IsValidNetworkFilePathEmbed()
        {
            if (!HelperClass.CheckIfFilePathIsEmpty(StrNoiseFigureEmbedNetworkPath))
            {

                var extension = NoiseFigureHelperClass.GetSnPFileType(StrNoiseFigureEmbedNetworkPath, false);
                if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1 &&
                    extension == SnPType.S2p &&
                    embB1s2p != null)
                {
                    return true;
                }
                else if (DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF &&
                    extension == SnPType.S2p &&
                    embB2s2p != null)
                {
                    return true;
                }
                else if (extension == SnPType.S3p && embs3p != null)
                {
                    return true;
                }
                else if (extension == SnPType.S4p && embs4p != null)
                {
                    return true;
                }
                return false;
            }

            return false;
        }
        /// <summary>
        /// Makes the same check for the DIFF de-embed path and the de-embed raw fields.
        /// </summary>
        public override bool IsValidNetworkFilePathDeEmbed()
        {
            if (!HelperClass.CheckIfFilePathIsEmpty(StrNoiseFigureNetworkPath))
            {

                var extension = NoiseFigureHelperClass.GetSnPFileType(StrNoiseFigureNetworkPath, false);

                if (
                    DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1 && extension == SnPType.S2p &&
                    deembB1s2p != null)
                {
                    return true;
                }
                else if (
                    DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF && extension == SnPType.S2p &&
                    deembB2s2p != null)
                {
                    return true;
                }
                else if (extension == SnPType.S3p && deembs3p != null)
                {
                    return true;
                }
                else if (extension == SnPType.S4p && deembs4p != null)
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        /// <summary>
        /// Enforced only when DifferentialNoiseFigure_048 is present, and returns true otherwise.
        /// The receiver picks which path must hold loaded data. If that path holds no loaded data
        /// the result is false, and otherwise IsPathToUseValid checks the transmission path against
        /// that file.
        /// </summary>
        protected override bool ValidatePathToUse(EmbedType embedType, TransmissionPort path)
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {

                string networkfilePath = "";

                if (embedType == EmbedType.Embed)
                {
                    if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF) && IsValidNetworkFilePathEmbed())
                    {
                        networkfilePath = StrNoiseFigureEmbedNetworkPath;
                    }
                    else if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1) && IsValidNetworkVNAB1FilePathEmbed())
                    {
                        networkfilePath = EmbedNetworkVNAB1Path;
                    }
                    else
                        return false;
                }
                else
                {
                    if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF) && IsValidNetworkFilePathDeEmbed())
                    {
                        networkfilePath = StrNoiseFigureNetworkPath;
                    }
                    else if ((DeviceCharacterization.ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF_VNAB1) && IsValidNetworkVNAB1FilePathDeEmbed())
                    {
                        networkfilePath = NetworkVNAB1Path;
                    }
                    else
                        return false;
                }

                return (IsPathToUseValid(networkfilePath, path));
            }

            return true;
        }

        /// <summary>
        /// The extension dictionaries are kept on the path object, so reading them creates
        /// NetworkPath if it does not exist yet. The setter replaces the whole dictionary.
        /// </summary>
        public override Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentDeembedsNpFileExtension
        {
            get
            {
                return NetworkPath.CurrentDeembedsNpFileExtension;
            }
            set
            {
                NetworkPath.CurrentDeembedsNpFileExtension = value;
            }
        }


        /// <summary>
        /// Forwards to the embed extension dictionary on the path object, in the same way as the
        /// de-embed dictionary.
        /// </summary>
        public override Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentEmbedsNpFileExtension
        {
            get
            {
             return   NetworkPath.CurrentEmbedsNpFileExtension;
            }
            set
            {
                NetworkPath.CurrentEmbedsNpFileExtension = value;
            }
        }


        public override string NetworkVNAB1Path
        {
            get 
            { 
                // Returns the VNAB1 de-embed path.
                return NetworkPath.NetworkVNAB1PathName;
            }
            set
            {
                // As in the DIFF setter, the placeholder is stored without validation or loading.
                if (value != null && value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkVNAB1PathName = "Select File";
                    return;
                }
                // The VNAB1 paths use the SE slot of the extension dictionaries.
                var prevExtension = CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE];
                try
                {
                    // Unlike the DIFF setter, an empty path does nothing here, and this setter
                    // keeps no validity flag.
                    if (!HelperClass.CheckIfFilePathIsEmpty(value))
                    {
                        var extension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(extension, true);
                        CheckForErrorsInsNpFile(value, extension);
                        NetworkPath.NetworkVNAB1PathName = value;

                        // The SE extension is recorded before CreateNetworkFile, which picks the
                        // VNAB1 path only when the receiver is DIFF_VNAB1.
                        CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = extension;
                        CreateNetworkFile(EmbedType.DeEmbed);
                        this.deviceCharacterization.NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceCharacterization)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.DeEmbed);

                        // Subscribers receive the arguments DeEmbed and SE.
                        if (NetworkPathChangeHandler != null)
                            NetworkPathChangeHandler(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.DeEmbed, DiffNoiseFigureReceiverTypeEnum.SE));
                    }
                }

                catch (VNAArgumentException)
                {
                    // Validation failures restore the previous SE extension. Other exceptions pass
                    // through without any restore.
                    CurrentDeembedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = prevExtension;
                    throw;
                }
            }
        }

        public override string EmbedNetworkVNAB1Path
        {
            // Returns the VNAB1 embed path.
            get
            { return NetworkPath.NetworkEmbedVNAB1PathName; }
            set
            {
                // The placeholder is stored without validation or loading, as in the other path
                // setters.
                if (value != null && value.ToLowerInvariant().Equals("select file"))
                {
                    NetworkPath.NetworkEmbedVNAB1PathName = "Select File";
                    return;
                }
                // Saves the SE embed extension so a validation failure can restore it.
                var prevExtension = CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE];
                try
                {
                    if (!HelperClass.CheckIfFilePathIsEmpty(value))
                    {
                        var extension = NoiseFigureHelperClass.GetSnPFileType(value, false);
                        CheckForValidfileType(extension, true);
                        CheckForErrorsInsNpFile(value, extension);
                        NetworkPath.NetworkEmbedVNAB1PathName = value;

                        // The SE embed extension is recorded, and then the file is loaded,
                        // resampled and saved.
                        CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = extension;
                        CreateNetworkFile(EmbedType.Embed);
                        this.deviceCharacterization.NeedToReInterpolateNetwork = true;
                        ReCalcSnP_Handler(true);
                        ((NoiseFigureDeviceCharacterization)DeviceCharacterization).SaveLoadedNWExtractionsNpFiles(EmbedType.Embed);

                        // Subscribers receive the arguments Embed and SE.
                        if (NetworkPathChangeHandler != null)
                            NetworkPathChangeHandler(this, new TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>(EmbedType.Embed, DiffNoiseFigureReceiverTypeEnum.SE));
                    }
                }

                catch (VNAArgumentException)
                {
                    // Restores the previous SE embed extension before rethrowing.
                    CurrentEmbedsNpFileExtension[DiffNoiseFigureReceiverTypeEnum.SE] = prevExtension;
                    throw;
                }

            }
        }

        #endregion

        /// <summary>
        /// The explicit values keep each member's underlying number fixed even if the members are
        /// reordered.
        /// </summary>
        public enum DeviceType
        {
            FrequencyConverting = 0,
            NonFrequencyConverting = 1,
        }
    }
}
