using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Custom ISerializable: only selected settings are stored, and the event fields are marked
    /// NonSerialized.
    /// </summary>
    [Serializable]
    internal abstract class AbstractNoiseFigure : IAbstractNoiseFigure, ISerializable
    {
        public enum GainType
        {
            Insertion,
            Available
        }
        #region Member values

        #region Network file values

        //Network file path
        bool isNetworkPathName = false;

        //Network file path from SNP file data.
        bool isEmbedNetworkPathName = false;


        //Below two enums will be use for enabling and disabling the path in 
        //Embedding and De-Embedding dialog.


        //It will give the path to use for embedding.
        TransmissionPort embedPathToUse;

        //It will give the path to use for de-embedding.
        TransmissionPort deembedPathToUse;

        //It stores the instance of SnP file.
        protected MTS2PData embB1s2pInterpolated = null;
        //It stores the instance of SnP file.
        protected MTS2PData embB2s2pInterpolated = null;
        //It stores the instance of S4P file
        protected MTS4PData embs4pInterpolated = null;
        //It stores the instance of SnP file.
        protected MTS2PData deembB1s2pInterpolated = null;
        //It stores the instance of SnP file.
        protected MTS2PData deembB2s2pInterpolated = null;
        //It stores the instance of S4P file.
        protected MTS4PData deembs4pInterpolated = null;

        protected MTS2PDoubleData deembB1s2p = null;
        protected MTS2PDoubleData deembB2s2p = null;
        protected MTS4PData deembs4p = null;
        protected MTS2PDoubleData embB1s2p = null;
        protected MTS2PDoubleData embB2s2p = null;
        protected MTS4PData embs4p = null;
        #endregion

        #region Noise figure member values

        /// <summary>
        /// Default noise temperature, also restored by SetToDefault.
        /// </summary>
        double noiseFigureTemperature = 290;

        //It stores the instance of ChannelComponents which keeps track the instances of all the components used in channel.
        IIApplicationAccessPoint channelComponents;

        #endregion Noise figure member values

        #region Event

        
        
        [NonSerialized]
        EventHandler<ThreeParamEventArgs<double>> noiseFigureTemperatureEvent;

        /// <summary>
        /// This event will trigger after completion of Frequency sweep
        /// setting up of values.
        /// </summary>
        [NonSerialized]
        EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> updateNetworkPathChangeEvent;

        [NonSerialized]
        EventHandler updateDeembedPathToUseEvent;

        [NonSerialized]
        EventHandler updateEmbedPathToUseEvent;

        #endregion

        #region Member variables

        //It stores the instance of action class.
        //e.g. If you click on the Embedding then it will create the instance of EmbeddingActionClass
        //and it stores in the ActionClass.
        private IIActionClass actionClass;
        

        #endregion Member variables

        #endregion

        #region Validators

        private Validator<double> noiseFigureTemperatureValidator;

        #endregion

        #region Public member function

        /// <summary>
        /// De-embedding settings
        /// </summary>
        public abstract IAbstractNoiseFigureDeviceChar GetDeviceCharacterization();

        protected abstract void CreateNetworkFile(EmbedType embedType);

        #endregion Public member function

        #region Abstract Property

        public abstract string StrNoiseFigureNetworkPath { get; set; }
        public abstract string StrNoiseFigureEmbedNetworkPath { get; set; }

        protected abstract bool IsNetworkFilePresent(EmbedType embedType);

        /// <summary>
        /// This function will return S-parameter from SnP file based on
        /// FromChan, ToChan and sweep frequency list.
        /// </summary>
        /// <param name="sweepFrequencyList">It stores teh sweep frequency list on which the S-parameter to be extracted from SnP file.</param>
        /// <returns>Returns S-Parameter between FromChan and ToChan.</returns>
        protected abstract void InitializeNetworkSParams(List<double> sweepFrequencyList, EmbedType embedType, ref List<FloatComplex> toSParam, ref List<DoubleComplex> fromSParam, ref SnPType sNpFileType, TransmissionPort pathToUse, DiffNoiseFigureReceiverTypeEnum rcvr);

        protected abstract void CheckForValidfileType(SnPType extension, bool isFile1);
        /// <summary>
        /// This function will return S-parameter from SnP file based on
        /// prebuilt condition FromChan = 2 and ToChan = 1.
        /// It can be use for De-embedding purpose only. 
        /// </summary>
        /// <param name="sweepFrequencyList">It stores teh sweep frequency list on which the S-parameter to be extracted from SnP file.</param>
        /// <returns>Returns S-Parameter based on FromChan = 2 and ToChan = 1.</returns>
        protected abstract void InitializeNetworkParameters(List<double> sweepFrequencyList, EmbedType embedType, ref List<double> toFreqList,
                                                            ref List<double> fromFreqList, ref SnPType sNpFileType, DiffNoiseFigureReceiverTypeEnum rcvr);

        /// <summary>
        /// This property will set and return embed noise figure network path name.
        /// </summary>
        public abstract string EmbedNetworkVNAB1Path { get; set; }

        /// <summary>
        /// This property will set and return DeEmbed noise figure network path names with extension.
        /// </summary>
        public abstract string NetworkVNAB1Path { get; set; }

        /// <summary>
        /// This property will return the type of file from which deembedding S-parameters are
        /// extracted.
        /// </summary>
        public abstract Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentDeembedsNpFileExtension { get; set; }
        
        /// <summary>
        /// This property will return the type of file from which embedding S-parameters are
        /// extracted.
        /// </summary>
        public abstract Dictionary<DiffNoiseFigureReceiverTypeEnum, SnPType> CurrentEmbedsNpFileExtension { get; set; }

        public abstract bool CheckIfRecallNWExtractionValid(bool isEmbedding);

        #endregion

        #region Constructor

        /// <summary>
        /// This will call during the time of creating the instace of this class. 
        /// </summary>
        /// <param name="chanNum">It stores the instance of channel number.</param>
        /// <param name="actionClass">It stores the instance of action class.</param>
        public AbstractNoiseFigure(ChannelEnum chanNum, IIActionClass actionClass)
        {
            // The action class must already carry its channel components, because the sweep events
            // are subscribed here.
            this.channelComponents = actionClass.ChannelComponents;
            this.actionClass = actionClass;

            // Subscribes the virtual sweep handlers, so derived classes receive sweep changes from
            // construction on. Because these calls run inside the base constructor, the override
            // bodies run before the derived constructor has finished.
            this.channelComponents.FrequencySweep.StepSizeEvent += FrequencySweep_StepSizeEvent;
            this.channelComponents.LinearSegmentedSweep.FreqBased.SegmentUpdatedEvent += FreqBased_SegmentUpdatedEvent;
            this.channelComponents.LinearSegmentedSweep.IndexBased.SegmentUpdatedEvent += IndexBased_SegmentUpdatedEvent;
        }

        #endregion

        /// <summary>
        /// This property will set and return noise figure de-embed S-parameters.
        /// </summary>
        public IMTS2PData DeembedVNAB1s2pSParams
        {
            get { return deembB1s2pInterpolated; }
            set
            {
                // The setter casts to the concrete type, so an IMTS2PData implementation of
                // another type throws InvalidCastException; null is accepted.
                deembB1s2pInterpolated = (MTS2PData)value;
            }
        }

        /// <summary>
        /// This property will set and return noise figure embed S-parameters.
        /// </summary>
        public IMTS2PData EmbedVNAB1s2pSParams
        {
            get { return embB1s2pInterpolated; }
            set
            {
                embB1s2pInterpolated = (MTS2PData)value;
            }
        }

        /// <summary>
        /// This property will set and return de-embed network S-parameters.
        /// </summary>
        public IS4PData Deembeds4pSParams
        {
            get { return deembs4pInterpolated; }
            set
            {
                // The cast to MTS4PData throws for other implementations; null is accepted.
                deembs4pInterpolated = (MTS4PData)value;
            }
        }

        /// <summary>
        /// This property will set and return embed network S-parameters.
        /// </summary>
        public IS4PData Embeds4pSParams
        {
            get { return embs4pInterpolated; }
            set
            {
                embs4pInterpolated = (MTS4PData)value;
            }
        }

        /// <summary>
        /// This property will set and return network file path name.
        /// </summary>
        public bool IsNetworkPathName
        {
            get { return isNetworkPathName; }
            set { isNetworkPathName = value; }
        }

        /// <summary>
        /// This property will set and return embed network file path name.
        /// </summary>
        public bool IsEmbedNetworkPathName
        {
            get { return isEmbedNetworkPathName; }
            set { isEmbedNetworkPathName = value; }
        }

        #region Event

        /// <summary>
        /// This event will trigger when there is any change in noise figure temperature.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double>> NoiseFigureTemperatureEvent
        {
            add
            {
                EventHandler<ThreeParamEventArgs<double>> oldHandler, newHandler;
                do
                {
                    // Lock-free subscription: the combined delegate is published only if no other
                    // thread changed the field since it was read, otherwise the loop retries with
                    // the fresh value.
                    oldHandler = noiseFigureTemperatureEvent;
                    newHandler = (EventHandler<ThreeParamEventArgs<double>>)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<double>>>(ref noiseFigureTemperatureEvent, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler<ThreeParamEventArgs<double>> oldHandler, newHandler;
                do
                {
                    // Same compare-and-swap retry as add, so concurrent removals never lose a
                    // handler.
                    oldHandler = noiseFigureTemperatureEvent;
                    newHandler = (EventHandler<ThreeParamEventArgs<double>>)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<double>>>(ref noiseFigureTemperatureEvent, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// This event will trigger when user requested to re-calculate the 
        /// noise figure file.
        /// </summary>
        public virtual event EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> UpdateNetworkPathChangeEvent
        {
            add
            {
                EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> oldHandler, newHandler;
                do
                {
                    // Lock-free add as for the temperature event; the retry loop keeps concurrent
                    // subscribers from overwriting each other.
                    oldHandler = updateNetworkPathChangeEvent;
                    newHandler = (EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>>(ref updateNetworkPathChangeEvent, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>> oldHandler, newHandler;
                do
                {
                    // Lock-free remove; retried until the field still holds the value read at the
                    // start.
                    oldHandler = updateNetworkPathChangeEvent;
                    newHandler = (EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>>(ref updateNetworkPathChangeEvent, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// This event will trigger when user requested to re-calculate the 
        /// path to use.
        /// </summary>
        public event EventHandler UpdateDeembedPathToUseEvent
        {
            add
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // Lock-free add; retried until no other thread has changed the field in
                    // between.
                    oldHandler = updateDeembedPathToUseEvent;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler>(ref updateDeembedPathToUseEvent, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // Lock-free remove with the same compare-and-swap retry.
                    oldHandler = updateDeembedPathToUseEvent;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler>(ref updateDeembedPathToUseEvent, newHandler, oldHandler) != oldHandler);
            }
        }

        public event EventHandler UpdateEmbedPathToUseEvent
        {
            add
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // Lock-free add for the embed path event, mirroring the de-embed version.
                    oldHandler = updateEmbedPathToUseEvent;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler>(ref updateEmbedPathToUseEvent, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler oldHandler, newHandler;
                do
                {
                    // Lock-free remove for the embed path event.
                    oldHandler = updateEmbedPathToUseEvent;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange<EventHandler>(ref updateEmbedPathToUseEvent, newHandler, oldHandler) != oldHandler);
            }
        }

        #endregion

        /// <summary>
        /// This function will reinterpolate the network file data based on
        /// the current sweep frequency list
        /// </summary>
        public virtual void ReinterpolateUserData_Handler()
        {
        }


        /// <summary>
        /// This is the handler for updating the frequency list in 
        /// the noise figure when the user change the setting in Frequency Sweep or
        /// Linear segmented Sweep.
        /// </summary>
        public virtual void IndexBased_SegmentUpdatedEvent(object sender,
           ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
        }

        /// <summary>
        /// This is the handler for updating the frequency list in 
        /// the noise figure when the user change the setting in Frequency Sweep or
        /// Linear segmented Sweep.
        /// </summary>
        public virtual void FreqBased_SegmentUpdatedEvent(
            object sender, ThreeParamEventArgs<IFrequencySweepSegment> e)
        {
        }


        /// <summary>
        /// This is the handler for updating the frequency list in 
        /// the noise figure when the user change the setting in Frequency Sweep or
        /// Linear segmented Sweep.
        /// </summary>
        public virtual void FrequencySweep_StepSizeEvent(
                    object sender, ThreeParamEventArgs<double> e)
        {
        }

        #region Internal properties

        internal IIActionClass ActionClass
        {
            get
            {
                return this.actionClass;
            }
            set
            {
                this.actionClass = value;
            }

        }

        /// <summary>
        /// This property will give the instance of CoefficientChannelComponents.
        /// </summary>
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return this.channelComponents; }
            set { this.channelComponents = value; }
        }

        #endregion Internal properties

        #region Serialization


        public AbstractNoiseFigure(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Reset first so that a stream without this entry restores false rather than
                // keeping an earlier value.
                isEmbedNetworkPathName = false;
                // Matching by entry name means unknown or missing entries are ignored, so older or
                // newer streams still load. Unlisted fields keep their initializers.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "NoiseFigureTemperature":
                            this.noiseFigureTemperature = (double)(entry.Value);
                            break;
                        case "IsNetworkPathName":
                            this.isNetworkPathName = (bool)entry.Value;
                            break;
                        case "IsEmbedNetworkPathName":
                            this.isEmbedNetworkPathName = (bool)entry.Value;
                            break;
                        case "EmbedPathToUse":
                            this.embedPathToUse = (TransmissionPort)entry.Value;
                            break;
                        case "DeembedPathToUse":
                            this.deembedPathToUse = (TransmissionPort)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                // Any cast failure is only logged; fields read before the failure are kept and the
                // rest keep their defaults.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize AbstractNoiseFigure", error);
            }
        }

        public virtual void GetObjectData(SerializationInfo info,
                                            StreamingContext context)
        {
            try
            {
                // Only the temperature, the two path-name flags and the two paths are persisted.
                // Network data and event handlers are rebuilt or re-subscribed after loading.
                info.AddValue("NoiseFigureTemperature", noiseFigureTemperature);
                info.AddValue("IsNetworkPathName", this.IsNetworkPathName);
                info.AddValue("IsEmbedNetworkPathName", this.IsEmbedNetworkPathName);
                info.AddValue("EmbedPathToUse", this.embedPathToUse);
                info.AddValue("DeembedPathToUse", this.deembedPathToUse);
            }
            catch (Exception error)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize AbstractNoiseFigure", error);
            }
        }

        #endregion

        #region Preset restore and save

        internal virtual void InitializeFromClone(IAbstractNoiseFigure clone)
        {
            try
            {
                // A missing clone, or an instrument without the noise figure option, falls back to
                // defaults instead of copying.
                if (clone == null || !SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigureOptions)
                {
                    SetToDefault();
                }
                else
                {
                    // Only the temperature and the paths are copied from the clone. The path-name
                    // flags and network data stay as they are, and the field writes bypass
                    // validation and change events.
                    this.noiseFigureTemperature = clone.NoiseFigureTemperature;

                    this.embedPathToUse = clone.EmbedPathToUse;

                    this.deembedPathToUse = clone.DeembedPathToUse;
                }
            }
            catch (Exception error)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureSetup)", error);
            }
        }

        internal virtual void SetToDefault()
        {

            try
            {
                // Restores the 290 default from the field initializer. Writing the fields directly
                // skips validation and raises no events.
                this.noiseFigureTemperature = 290;
                this.isNetworkPathName = false;
                this.isEmbedNetworkPathName = false;
                // Both paths default to Ch12, which is the only path that a 2-port file accepts.
                this.deembedPathToUse = TransmissionPort.Ch12;
                this.embedPathToUse = TransmissionPort.Ch12;
               
                deembs4pInterpolated = null;
                embs4pInterpolated = null;
                // These property setters clear the B2 interpolated fields; the null cast is
                // allowed.
                NetworkDeembedSParams = null;
                NetworkEmbedSParams = null;
   
                deembB1s2pInterpolated  = null;
                embB1s2pInterpolated = null;

                deembB2s2p = null;
                deembs4p = null;
                embB2s2p = null;
                embs4p = null;

                deembB1s2pInterpolated = null;
                deembB1s2p = null;
                embB1s2pInterpolated = null;
                embB1s2p = null;
            }
            catch (Exception error)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(NoiseFigureSetup)", error);
            }
        }
        #endregion
        #region Validators based on error enum

        protected bool CheckIfFileExists(string sNpFilePath)
        {

            if (File.Exists(sNpFilePath) == true)
            {
                return true;
            }
            return false;

        }

        protected bool IsFileSizeZero(string sNpFilePath)
        {
            FileInfo file = new FileInfo(sNpFilePath);
            if (file.Length == 0) // If the file size is zero return false.
            {

                return true;
            }
            return false;
        }

        protected NoiseFigureErrorEnum CheckFreqMatch(double snpStartFreq, double snpStopFreq)
        {
            NoiseFigureErrorEnum noiseFigureErrorEnum = NoiseFigureErrorEnum.NoError;

            double sweepStartFreq = this.channelComponents.FrequencySweep.StartFreq;
            double sweepStopFreq = this.channelComponents.FrequencySweep.StopFreq;

            // The two ranges do not overlap at all when the file ends below the sweep start or
            // begins above the sweep stop. For example, a file covering 1 to 2 GHz against a 3 to
            // 6 GHz sweep gives SnPAndSweep_NonOverlapping.
            if ((snpStopFreq < sweepStartFreq) || (snpStartFreq > sweepStopFreq))
            {

                return NoiseFigureErrorEnum.SnPAndSweep_NonOverlapping;
            }

            else if ((snpStartFreq > sweepStartFreq) || (snpStopFreq < sweepStopFreq))
            {

                return NoiseFigureErrorEnum.SnPAndSweep_PartialOverlap;

            }



            // NoError means the file range covers the whole sweep. Equal endpoints still count as
            // full coverage.
            return noiseFigureErrorEnum;
        }

        protected void ClampToHighestFreqVal(double HighestFreq, List<double> SweepFreq,
                FloatComplex HighestFreqSParam, List<FloatComplex> SParamList)
        {
            for (int i = 0; i < SParamList.Count; i++)
            {
                if ((SweepFreq[i] - HighestFreq) > double.Epsilon)
                {
                    SParamList[i] = HighestFreqSParam;
                }
            }
        }

        protected void ClampToLowestFreqVal(double LowestFreq, List<double> SweepFreq,
                FloatComplex LowestFreqSParam, List<FloatComplex> SParamList)
        {
            for (int i = 0; i < SParamList.Count; i++)
            {
                if ((SweepFreq[i] < LowestFreq))
                {
                    SParamList[i] = LowestFreqSParam;
                }
            }

        }

        #endregion

        #region Public properties

        /// <summary>
        /// This property will set and return NoiseFigureTemperatureValidator.
        /// </summary>
        public Validator<double> NoiseFigureTemperatureValidator
        {
            set { this.noiseFigureTemperatureValidator = value; }
            get { return this.noiseFigureTemperatureValidator; }
        }

        /// <summary>
        /// This property will set and return NoiseFigureTemperature.
        /// </summary>
        public double NoiseFigureTemperature
        {
            get
            {
                double tempNoiseFigureTemperature = this.noiseFigureTemperature;
                return tempNoiseFigureTemperature;
            }
            set
            {
                double tempNoiseFigureTemperature = this.noiseFigureTemperature;
                try
                {
                    NoiseFigureTemperatureValidator.Validate(value, ref tempNoiseFigureTemperature);
                }
                catch (VNASystemException VNASysEx)
                {
                    throw VNASysEx;
                }
                catch (VNAArgumentException VNAArgEx)
                {
                    throw VNAArgEx;
                }
                finally
                {
                    // The finally block runs even when validation throws, so the stored value
                    // changes only if Validate had already written a different value into
                    // tempNoiseFigureTemperature; otherwise it keeps the current value.
                    // Listeners are raised only when the stored value really changes.
                    if (tempNoiseFigureTemperature != this.noiseFigureTemperature)
                    {
                        this.noiseFigureTemperature = tempNoiseFigureTemperature;
                        if (noiseFigureTemperatureEvent != null)
                        {
                            // The event carries the new temperature together with the channel
                            // number and application name from the action class, so ActionClass
                            // must be set before this setter runs.
                            noiseFigureTemperatureEvent(this, new ThreeParamEventArgs<double>(
                                noiseFigureTemperature, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                        }
                    }
                }

            }
        }

        /// <summary>
        /// This property will set and return embedPathToUse.
        /// </summary>
        public TransmissionPort EmbedPathToUse
        {
            set
            {
                this.embedPathToUse = value;
                if (updateEmbedPathToUseEvent != null)
                {
                    updateEmbedPathToUseEvent(this, null);
                }
            }
            get { return this.embedPathToUse; }
        }

        /// <summary>
        /// This property will set and return deembedPathToUse.
        /// </summary>
        public TransmissionPort DeembedPathToUse
        {
            set
            {
                this.deembedPathToUse = value;
                if (updateDeembedPathToUseEvent != null)
                {
                    updateDeembedPathToUseEvent(this, null);
                }
            }
            get { return this.deembedPathToUse; }
        }

        /// <summary>
        /// Triggers controlCenter ReCalcSnp_Handler to update in UI
        /// </summary>
        public virtual void ReCalcSnP_Handler(bool checkPath)
        {
        }

        /// <summary>
        /// This property will set and return NetworkEmbedSParams.
        /// </summary>
        public IMTS2PData NetworkEmbedSParams
        {
            get { return embB2s2pInterpolated; }
            set { embB2s2pInterpolated = (MTS2PData)value; }
        }

        /// <summary>
        /// This property will set and return NetworkDeembedSParams.
        /// </summary>
        public IMTS2PData NetworkDeembedSParams
        {
            get { return deembB2s2pInterpolated; }
            set { deembB2s2pInterpolated = (MTS2PData)value; }
        }
        #endregion Public properties


        #region Public member functions

      

        /// <summary>
        /// This function method for validating s4p file
        /// </summary>
        /// <returns>Returns enum based on validation result.</returns>
        public NoiseFigureErrorEnum IsValidS4PFile(string s4pFilePath)
        {
            if (CheckIfFileExists(s4pFilePath) == false)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }
            // An empty file is reported the same way as a missing one.
            if (IsFileSizeZero(s4pFilePath) == true)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }
            // A file that cannot be parsed comes back as null from GetS4PData and is reported as
            // missing.
            MTS4PData tempS4p = GetS4PData(s4pFilePath);
            if (tempS4p == null)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }

            else
            {
                // Only the first and last entries of FreqList are compared, so the list is taken
                // as ascending and non-empty.
                return CheckFreqMatch(tempS4p.FreqList[0], tempS4p.FreqList[tempS4p.FreqList.Count - 1]);

            }
        }

        /// <summary>
        /// This function method for validating s2p file
        /// </summary>
        /// <returns>Returns enum based on validation result.</returns>
        public NoiseFigureErrorEnum IsValidS2PFile(string s2pFilePath)
        {
            if (CheckIfFileExists(s2pFilePath) == false)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }
            if (IsFileSizeZero(s2pFilePath) == true)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }
            // A parse failure inside GetS2PData yields null, which is reported as a missing file.
            MTS2PDoubleData tempS2p = GetS2PData(s2pFilePath);
            if (tempS2p == null)
            {
                return NoiseFigureErrorEnum.FileDoesntExist;
            }
            else
            {
                // Only the first and last entries of FreqList are compared, so the list is taken
                // as ascending and non-empty.
                return CheckFreqMatch(tempS2p.FreqList[0], tempS2p.FreqList[tempS2p.FreqList.Count - 1]);

            }
        }

        protected virtual MTS4PData GetS4PData(string s4pFilePath)
        {
            MTS4PData s4pData = null;

            try
            {
                // Any exception from the parser is swallowed, so callers must treat null as
                // "unreadable".
                s4pData = new MTS4PData(s4pFilePath);
            }
            catch (Exception)
            {
            }

            return s4pData;
        }

        MTS2PDoubleData GetS2PData(string s2pFilePath)
        {
            MTS2PDoubleData snp = null;

            try
            {
                // Any exception from the parser is swallowed, and null signals an unreadable file.
                snp = new MTS2PDoubleData(s2pFilePath);
            }
            catch (Exception)
            {
            }

            return snp;
        }

        /// <summary>
        /// This function will check network file path validity for embed and de-embed.
        /// </summary>
        /// <returns>Returns true if the file path is valid or false if it is invalid.</returns>
        public virtual bool IsValidNetworkFilePathEmbed()
        {
            bool fileExtensionPresent = false;
            if (HelperClass.CheckIfFilePathIsEmpty(StrNoiseFigureEmbedNetworkPath) == false)
            {
                fileExtensionPresent = true;
            }
            return fileExtensionPresent;
        }

        public virtual bool IsValidNetworkFilePathDeEmbed()
        {
            bool fileExtensionPresent = false;
            if (HelperClass.CheckIfFilePathIsEmpty(this.StrNoiseFigureNetworkPath) == false)
            {
                fileExtensionPresent = true;
            }
            return fileExtensionPresent;
        }

        /// <summary>
        /// This method will check for the errors in network file
        /// and throw appropiate exception.
        /// </summary>
        /// <param name="filename">It stores the file path name.</param>
        /// <param name="extension">It stores the extension type of the file.</param>
        protected virtual void CheckForErrorsInsNpFile(string filename, SnPType extension)
        {
            NoiseFigureErrorEnum error = NoiseFigureErrorEnum.NoError;
            // Extensions other than s2p and s4p skip validation, so error stays NoError and
            // nothing is thrown.
            if (extension == SnPType.s2p)
            {
                error = this.IsValidS2PFile(filename);
            }
            else if (extension == SnPType.s4p)
            {
                error = this.IsValidS4PFile(filename);
            }
            // Partial overlap and NoError fall through without throwing. Only files with no
            // overlap, or files that are missing, empty or unparseable, raise an exception.
            if (error == NoiseFigureErrorEnum.SnPAndSweep_NonOverlapping)
            {
                throw new VNAArgumentException(ExceptionEnum.NoiseFigure_SnPAndSweep_PartialMatch, "", "");
            }
            else if (error == NoiseFigureErrorEnum.FileDoesntExist)
            {
                throw new VNAArgumentException(ExceptionEnum.NoiseFigure_SnPAndSweep_NonMatching, "", "");
            }
        }

        #endregion Public member functions

        #region Protected member function

        protected virtual void GetNetworkSParams(List<double> sweepFrequencyList, EmbedType embedType, bool checkPath)
        {
            List<double> toFreqList = new List<double>(); /* For S-parameter S41 and S42 */
            List<double> fromFreqList = new List<double>(); /* For S-parameter S21 and S31*/
            List<FloatComplex> toSParam = new List<FloatComplex>(); /* For S-parameter S41 and S42 */
            List<DoubleComplex> fromSParam = new List<DoubleComplex>();     /* For S-parameter S21 and S31*/


            SnPType sNpFileType = SnPType.s2p;
            // The network files are kept per receiver type: the DIFF receiver channel uses the DIFF
            // files, every other channel the single-ended ones.
            DiffNoiseFigureReceiverTypeEnum rcvrType = (this.GetDeviceCharacterization().ReceiverChannel == DiffNoiseFigureRcvrChannelEnum.DIFF) ? DiffNoiseFigureReceiverTypeEnum.DIFF : DiffNoiseFigureReceiverTypeEnum.SE;
            //first initialize the parameters from file
            InitializeNetworkParameters(sweepFrequencyList, embedType, ref toFreqList, ref fromFreqList, ref sNpFileType, rcvrType);
            //set it to the reference variables
            InitializeNetworkSParams(sweepFrequencyList, embedType, ref toSParam, ref fromSParam, ref sNpFileType, (EmbedType.Embed == embedType) ? EmbedPathToUse : DeembedPathToUse, rcvrType);

            // Interpolates the double-precision "from" S-parameters onto the "to" frequencies,
            // writing into toSParam.
            ChannelComponents.BaseCalModule.interpSpline(fromFreqList, toFreqList, fromSParam, toSParam);
        }
        protected void GetSParamsFromS4PFile(MTS4PData toSnpFile, MTS4PData fromSnpFile, ref List<FloatComplex> toSParam, ref List<DoubleComplex> fromSParam, TransmissionPort path)
        {
            List<FloatComplex> tempToSParam = new List<FloatComplex>();
            List<DoubleComplex> tempFromSParam = new List<DoubleComplex>();
            // The point count of the "from" file sets how many values are converted to double
            // precision.
            int tempSnpFromFreqListCount = fromSnpFile.NumPoints;
            //
            if (path == TransmissionPort.Ch12)
            {
                tempToSParam = toSnpFile.S21;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S21,
                                                                 tempSnpFromFreqListCount);
            }
            else if (path == TransmissionPort.Ch13)
            {
                tempToSParam = toSnpFile.S31;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S31,
                                                                 tempSnpFromFreqListCount);

            }
            else if (path == TransmissionPort.Ch23)
            {
                tempToSParam = toSnpFile.S32;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S32,
                                                                 tempSnpFromFreqListCount);
            }
            else if (path == TransmissionPort.Ch14)
            {
                tempToSParam = toSnpFile.S41;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S41,
                                                                 tempSnpFromFreqListCount);
            }
            else if (path == TransmissionPort.Ch24)
            {
                tempToSParam = toSnpFile.S42;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S42,
                                                                 tempSnpFromFreqListCount);
            }
            else if (path == TransmissionPort.Ch34)
            {
                tempToSParam = toSnpFile.S43;
                tempFromSParam = NoiseFigureHelperClass.ConvertSParameterToDouble(fromSnpFile.S43,
                                                                 tempSnpFromFreqListCount);
            }

            toSParam = tempToSParam;
            fromSParam = tempFromSParam;
        }

        protected virtual bool ValidatePathToUse(EmbedType embedType, TransmissionPort path)
        {

            // Without the differential noise figure option, every path is accepted and no file
            // check is made.
            if (!SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                return true;
            }
            string tempNetworkFile;
            if (embedType == EmbedType.Embed)
            {
                // The VNAB1 path has priority, and the single network path is used only when the
                // VNAB1 path is empty. If both are empty, the path is rejected.
                if (IsValidNetworkVNAB1FilePathEmbed() == true)
                {
                    tempNetworkFile = EmbedNetworkVNAB1Path;
                }
                else if (IsValidNetworkFilePathEmbed() == true)
                {
                    tempNetworkFile = StrNoiseFigureEmbedNetworkPath;
                }
                else
                {
                    return false;
                }
            }

            else
            {
                if (IsValidNetworkVNAB1FilePathDeEmbed() == true)
                {
                    tempNetworkFile = NetworkVNAB1Path;
                }
                else if (IsValidNetworkFilePathDeEmbed() == true)
                {
                    tempNetworkFile = StrNoiseFigureNetworkPath;
                }
                else
                {
                    return false;
                }
            }

            return IsPathToUseValid(tempNetworkFile, path);
        }

        protected bool IsPathToUseValid(string networkFile, TransmissionPort path)
        {

            SnPType type = NoiseFigureHelperClass.GetSnPFileType(networkFile, false);
            //Currently, the minimum 2 port calibration is not supported by NF instrument
            //so there is no way BRS is calibrated.
            if (type == SnPType.s2p && (path != TransmissionPort.Ch12))
            {
                return false;
            }

            //BRS calibration must be for the port specified in network file.
            if ((type == SnPType.s3p || type == SnPType.s4p) &&
              !(path == TransmissionPort.Ch12 || path == TransmissionPort.Ch13 || path == TransmissionPort.Ch23 ||
            // These ports are not applicable for 3 port network file.
                  (type == SnPType.s4p && (TransmissionPort.Ch14 == path || TransmissionPort.Ch24 == path || TransmissionPort.Ch34 == path))))
            {
                return false;
            }
            return true;
        }
        #endregion Protected member functions

        /// <summary>
        /// This function will check embed network file path validity for embed and de-embed.
        /// </summary>
        /// <returns>Returns true if the file path is valid or false if it is invalid.</returns>
        public bool IsValidNetworkVNAB1FilePathEmbed()
        {
            bool fileExtensionPresent = false;
            if (HelperClass.CheckIfFilePathIsEmpty(EmbedNetworkVNAB1Path) == false)
            {
                fileExtensionPresent = true;
            }
            return fileExtensionPresent;
        }

        public bool IsValidNetworkVNAB1FilePathDeEmbed()
        {
            bool fileExtensionPresent = false;
            if (HelperClass.CheckIfFilePathIsEmpty(NetworkVNAB1Path) == false)
            {
                fileExtensionPresent = true;
            }
            return fileExtensionPresent;
        }
    }
}
