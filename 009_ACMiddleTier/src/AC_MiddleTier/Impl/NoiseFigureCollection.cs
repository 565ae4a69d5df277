/*
 * Holds one channel's noise figure state and calibration data: the two-port and four-port DUT
 * noise figure objects, the receiver cal offsets, and the correlated and combiner cal collections.
 * Which of these exist depends on whether the plain or the differential noise figure option is
 * installed. Each Perform method maps a receiver channel to a cal type, first snapshots the
 * matching live cal entries into temp collections, and then hands the cal to the channel's
 * receiver cal module. HandleAbort copies the snapshots back into the live collections, and
 * InformCalCompletes discards them. The class is also serialized and can be restored from a clone
 * or reset to defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using System.IO;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Both ISerializable methods (the streaming constructor and GetObjectData) must stay in step
    /// on the entry names RcvrCalOffsets, CorrelatedCals, CombinerCals and GainType. Without that,
    /// saved state would not reload.
    /// </summary>
    [Serializable]
    class NoiseFigureCollection : INoiseFigureCollection, ISerializable
    {
        /// <summary>
        /// Raised by the DiffNFDUTConfig setter after the new configuration has been stored and the
        /// processing indicators have been updated; the argument carries the new value.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig>> DUTConfigChangeEvent;
        /// <summary>
        /// Raised together with UpdateCombinerDataApplyEvent by InformClientToUpdateIsApply, with
        /// null event arguments.
        /// </summary>
        public event EventHandler UpdateCorrelatedCalApplyEvent;
        public event EventHandler UpdateCombinerDataApplyEvent;
        /// <summary>
        /// Raised from the GainType setter's finally block, so listeners are notified even when the
        /// sweep restart request throws.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.NoiseFigureGainType>> GainTypeChangeEvent;

        /// <summary>
        /// Temp correlated cal collection, which is null outside a cal. CreateTempCorrelatedCals
        /// fills it, HandleAbort reads it back, and InformCalCompletes clears it.
        /// </summary>
        internal IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> TempCorrelatedCalsColl
        {
            get { return tempCorrelatedCalsColl; }
            set { tempCorrelatedCalsColl = value; }
        }
        /// <summary>
        /// Temp combiner data collection, with the same lifecycle as TempCorrelatedCalsColl, keyed
        /// by combiner data type.
        /// </summary>
        internal IDictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> TempCombinerDataColl
        {
            get { return tempCombinerDataColl; }
            set { tempCombinerDataColl = value; }
        }

        /// <summary>
        /// Starts at SE, so ActiveNoiseFigure returns the two-port object until a differential
        /// configuration is chosen; SetToDefault restores SE.
        /// </summary>
        private MTEnum.DiffNoiseFigureDUTConfig diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.SE;

        private INoiseFigure noiseFigure2PortDUT;
        private INoiseFigure4PortDUT noiseFigure4PortDUT;

        internal IIActionClass ActionClass;
        /// <summary>
        /// The same dictionary instance is passed to both noise figure objects in the constructor,
        /// so they share these offsets.
        /// </summary>
        private IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> rcvrCalOffsets;
        private IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> correlatedCalsColl;
        private IDictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> combinerDataColl;
        private IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> tempCorrelatedCalsColl;
        private IDictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> tempCombinerDataColl;        

        private bool needToSendDSPRcvrCalVNAB1CalCoef;
        private bool needToSendDSPRcvrCalVNAB2CalCoef;
        private bool needToSendDSPCorrCalVNAB1CalCoef;
        private bool needToSendDSPCorrCalVNAB2CalCoef;
        private MTEnum.NoiseFigureGainType gainType;

        private Validator<double> noiseFigureTemperatureValidator;

        protected bool Write_DEBUG = false;

        /// <summary>
        /// Builds the offsets first because both noise figure constructors take them. The plain
        /// option is checked before the differential option, so when both are set only the two-port
        /// object is built. When neither is set, no noise figure object or cal collection is
        /// created.
        /// </summary>
        public NoiseFigureCollection(MTEnum.ChannelEnum chanNum, IIActionClass actionClass)
        {
            ActionClass = actionClass;
            CreateRcvrCalOffsets();

            if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
            {
                //Create NF only.
                noiseFigure2PortDUT = new NoiseFigure(chanNum, actionClass, rcvrCalOffsets);
                // Tags the two-port characterization with NF_Port so later lookups by receiver
                // channel find it.
                noiseFigure2PortDUT.GetDeviceCharacterization().ReceiverChannel = MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port;
            }
            else if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                //Create both NF and Diff NF.
                noiseFigure2PortDUT = new NoiseFigure(chanNum, actionClass, rcvrCalOffsets);
                noiseFigure4PortDUT = new NoiseFigure4PortDUT(chanNum, actionClass, rcvrCalOffsets);
                // Under the differential option the four-port characterization uses NF4Port, which
                // is not a key in rcvrCalOffsets or in the correlated collection.
                noiseFigure4PortDUT.GetDeviceCharacterization().ReceiverChannel = MTEnum.DiffNoiseFigureRcvrChannelEnum.NF4Port;
                // The correlated and combiner collections exist only under the differential
                // option; the other paths leave them null.
                CreateCorrelatedCals();
                CreateCombinerCals();
            }
            gainType = MTEnum.NoiseFigureGainType.HighGain;
        }
 
        /// <summary>
        /// Does nothing if the dictionary already exists, so it is safe to call again from
        /// InitializeFromClone and SetToDefault without losing offsets. NF_Port is always added,
        /// and NF2Port is added only with the differential option.
        /// </summary>
        private void CreateRcvrCalOffsets()
        {
            if (rcvrCalOffsets == null)
            {
                rcvrCalOffsets = new Dictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset>();
                rcvrCalOffsets.Add(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port, new NFRcvrCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port));
                if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    rcvrCalOffsets.Add(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port, new NFRcvrCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port));
                }
            }
        }

        /// <summary>
        /// Restores the live entries that the matching cal type snapshotted in
        /// CreateTempCoefficients. The key choices here must mirror that method exactly. An entry
        /// is copied back only when both the live and temp collections hold the key. Cal types not
        /// listed, such as the noise source two-port cals, have nothing to restore.
        /// </summary>
        public void HandleAbort(MTEnum.NoiseFigureCalType calType)
        {
            // These starting keys are placeholders; each case that does any restoring sets its own
            // key before use.
            MTEnum.DiffNoiseFigureRcvrChannelEnum correlatedCalsKey = MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port;
            MTEnum.DiffNoiseFigureCombinerData combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SEDut;

            switch (calType)
            {
                // The retain-existing cal snapshots both single-ended entries, so both are
                // restored here.
                case MTEnum.NoiseFigureCalType.SourceMatchCal_RetainExistingRcvrCalOffset:
                    combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SEDut;

                    if (combinerDataColl.ContainsKey(combinerDataKey) == true && tempCombinerDataColl.ContainsKey(combinerDataKey) == true)
                    {
                        ((CombinerData)combinerDataColl[combinerDataKey]).CopyRcvrCal(tempCombinerDataColl[combinerDataKey]);
                    }

                    combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SEDUT2;
                    if (combinerDataColl.ContainsKey(combinerDataKey) == true && tempCombinerDataColl.ContainsKey(combinerDataKey) == true)
                    {
                        ((CombinerData)combinerDataColl[combinerDataKey]).CopyRcvrCal(tempCombinerDataColl[combinerDataKey]);
                    }
                    break;
                case MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT:
                    combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SEDut;
                    if (combinerDataColl.ContainsKey(combinerDataKey) == true && tempCombinerDataColl.ContainsKey(combinerDataKey) == true)
                    {
                        ((CombinerData)combinerDataColl[combinerDataKey]).CopyRcvrCal(tempCombinerDataColl[combinerDataKey]);
                    }
                    break;

                case MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT2:
                    combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SEDUT2;
                    if (combinerDataColl.ContainsKey(combinerDataKey) == true && tempCombinerDataColl.ContainsKey(combinerDataKey) == true)
                    {
                        ((CombinerData)combinerDataColl[combinerDataKey]).CopyRcvrCal(tempCombinerDataColl[combinerDataKey]);
                    }
                    break;

                case MTEnum.NoiseFigureCalType.SourceMatchCal_SwappingDUT:
                    combinerDataKey = MTEnum.DiffNoiseFigureCombinerData.SwappedDut;
                    if (combinerDataColl.ContainsKey(combinerDataKey) == true && tempCombinerDataColl.ContainsKey(combinerDataKey) == true)
                    {
                        ((CombinerData)combinerDataColl[combinerDataKey]).CopyRcvrCal(tempCombinerDataColl[combinerDataKey]);
                    }
                    break;
                // Correlated and combined two-port cals share the NF2Port correlated entry.
                case MTEnum.NoiseFigureCalType.CorrelatedCal_2Port:
                case MTEnum.NoiseFigureCalType.CombinedCal_2Port:
                    correlatedCalsKey = MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port;
                    if (correlatedCalsColl.ContainsKey(correlatedCalsKey) == true && tempCorrelatedCalsColl.ContainsKey(correlatedCalsKey) == true)
                    {
                        ((NFCorrelatedCal)correlatedCalsColl[correlatedCalsKey]).CopyRcvrCal(tempCorrelatedCalsColl[correlatedCalsKey]);
                    }
                    break;

                // The four-port noise source cal and the combined four-port cal share the NF_Port
                // correlated entry.
                case MTEnum.NoiseFigureCalType.NoiseSource4PortCal:
                case MTEnum.NoiseFigureCalType.CombinedCal_4Port:
                    correlatedCalsKey = MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port;
                    if (correlatedCalsColl.ContainsKey(correlatedCalsKey) == true && tempCorrelatedCalsColl.ContainsKey(correlatedCalsKey) == true)
                    {
                        ((NFCorrelatedCal)correlatedCalsColl[correlatedCalsKey]).CopyRcvrCal(tempCorrelatedCalsColl[correlatedCalsKey]);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Drops the snapshots so that the next cal builds new temp dictionaries instead of adding
        /// to stale ones.
        /// </summary>
        internal void InformCalCompletes()
        {
            tempCombinerDataColl = null;
            tempCorrelatedCalsColl = null;
        }        

        /// <summary>
        /// Maps a cal type to the live entries it may overwrite. For example,
        /// SourceMatchCal_SingleEndedDUT snapshots only the SEDut combiner entry, while the
        /// retain-existing type snapshots both SEDut and SEDUT2. The receiver channel passed with
        /// each combiner key matches the pairing used in CreateCombinerCals.
        /// </summary>
        private void CreateTempCoefficients(MTEnum.NoiseFigureCalType calType)
        {
            switch (calType)
            {
                case MTEnum.NoiseFigureCalType.SourceMatchCal_RetainExistingRcvrCalOffset:
                    CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData.SEDut, MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port);
                    CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData.SEDUT2, MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port);
                    break;
                case MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT:
                    CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData.SEDut, MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port);
                    break;

                case MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT2:
                    CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData.SEDUT2, MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port);
                    break;

                case MTEnum.NoiseFigureCalType.SourceMatchCal_SwappingDUT:
                    CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData.SwappedDut, MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port);
                    break;

                case MTEnum.NoiseFigureCalType.CorrelatedCal_2Port:
                case MTEnum.NoiseFigureCalType.CombinedCal_2Port:
                    CreateTempCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port);
                    break;

                case MTEnum.NoiseFigureCalType.NoiseSource4PortCal:
                case MTEnum.NoiseFigureCalType.CombinedCal_4Port:
                    CreateTempCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The dictionary is created lazily and only under the differential option. An existing
        /// temp entry for the channel is reused rather than replaced.
        /// </summary>
        internal void CreateTempCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            if (tempCorrelatedCalsColl == null && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                tempCorrelatedCalsColl = new Dictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal>();
            }
            if (tempCorrelatedCalsColl.ContainsKey(rcvrChan) == false)
            {
                tempCorrelatedCalsColl.Add(rcvrChan, new NFCorrelatedCal(rcvrChan, ActionClass, this));
            }

            // Copies the live cal into the temp entry only when a live cal actually exists. With
            // no prior cal the temp entry stays freshly constructed, and an abort would copy that
            // fresh state back.
            if (correlatedCalsColl.ContainsKey(rcvrChan) && correlatedCalsColl[rcvrChan].IsCalExist)
            {
                ((NFCorrelatedCal)tempCorrelatedCalsColl[rcvrChan]).CopyRcvrCal(correlatedCalsColl[rcvrChan]);
            }
        }

        /// <summary>
        /// Same pattern as CreateTempCorrelatedCals, but keyed by combiner data type. The receiver
        /// channel is used only when a new temp entry has to be constructed.
        /// </summary>
        internal void CreateTempCombinerCals(MTEnum.DiffNoiseFigureCombinerData type, MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            if (tempCombinerDataColl == null && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                tempCombinerDataColl = new Dictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData>();
            }
            if (tempCombinerDataColl.ContainsKey(type) == false)
            {
                tempCombinerDataColl.Add(type, new CombinerData(rcvrChan, ActionClass, this, type));
            }

            if (combinerDataColl.ContainsKey(type) && combinerDataColl[type].IsCalExist)
            {
                ((CombinerData)tempCombinerDataColl[type]).CopyRcvrCal(combinerDataColl[type]);
            }
        }

        /// <summary>
        /// Builds the two correlated entries, NF2Port and NF_Port, once and only under the
        /// differential option; later calls keep the existing entries.
        /// </summary>
        private void CreateCorrelatedCals()
        {
            if (correlatedCalsColl == null && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 )
            {
                correlatedCalsColl = new Dictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal>();
                correlatedCalsColl.Add(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port, new NFCorrelatedCal(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port, ActionClass, this));
                correlatedCalsColl.Add(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port, new NFCorrelatedCal(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port, ActionClass, this));
            }
        }

        /// <summary>
        /// Builds the three combiner entries once. SEDut is tied to NF2Port, while SEDUT2 and
        /// SwappedDut are tied to NF_Port.
        /// </summary>
        private void CreateCombinerCals()
        {
            if (combinerDataColl == null && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 )
            {
                combinerDataColl = new Dictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData>();
                combinerDataColl.Add(MTEnum.DiffNoiseFigureCombinerData.SEDut, new CombinerData(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port, ActionClass, this, MTEnum.DiffNoiseFigureCombinerData.SEDut));
                combinerDataColl.Add(MTEnum.DiffNoiseFigureCombinerData.SEDUT2, new CombinerData(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port, ActionClass, this, MTEnum.DiffNoiseFigureCombinerData.SEDUT2));
                combinerDataColl.Add(MTEnum.DiffNoiseFigureCombinerData.SwappedDut, new CombinerData(MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port, ActionClass, this, MTEnum.DiffNoiseFigureCombinerData.SwappedDut));
            }
        }

        /// <summary>
        /// Each event is raised only if it has subscribers; a null argument is passed instead of
        /// EventArgs.Empty.
        /// </summary>
        internal void InformClientToUpdateIsApply()
        {
            if (UpdateCorrelatedCalApplyEvent != null)
            {
                UpdateCorrelatedCalApplyEvent(this, null);
            }
            if (UpdateCombinerDataApplyEvent != null)
            {
                UpdateCombinerDataApplyEvent(this, null);
            }
        }

        public AC_MiddleTierPublic.MTEnum.ChannelEnum ChanNum {
            get {
                // An instance made by the parameterless or streaming constructor has no
                // ActionClass, so it reports ChannelEnum.None.
                return (ActionClass == null) ? MTEnum.ChannelEnum.None : ActionClass.ChannelNumber;
            }
        }

        /// <summary>
        /// Re-interpolates only the entries that hold a cal. Any exception is logged and swallowed,
        /// which stops the remaining entries from being processed in that call.
        /// </summary>
        internal void InterpolateCalDueToFreqChange()
        {
            try
            {
                if (correlatedCalsColl != null)
                {
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> entry in correlatedCalsColl)
                    {
                        if (entry.Value.IsCalExist)
                        {
                            ((NFCorrelatedCal)entry.Value).InterpolatedFlatnessCal();
                        }
                    }
                }
                if (combinerDataColl != null)
                {
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureCombinerData, ICombinerData> entry in combinerDataColl)
                    {
                        if (entry.Value.IsCalExist)
                        {
                            ((CombinerData)entry.Value).InterpolatedFlatnessCal();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InterpolateCorrelatedCalDueToFreqChange of NoiseFigureCollection.", ex);
            }
        }

        #region Serialization Functions

        /// <summary>
        /// Leaves every collection and noise figure object null and gainType at its enum default.
        /// Callers are expected to fill it, for example through InitializeFromClone or
        /// SetToDefault.
        /// </summary>
        public NoiseFigureCollection()
        {
        }

        /// <summary>
        /// Reads the entries by name, and names it does not know are ignored. Entries that are
        /// absent leave their fields at default. ActionClass, the noise figure objects and the DUT
        /// configuration are not part of the stream, so they stay unset. Errors are logged rather
        /// than thrown, which can yield a partly restored object.
        /// </summary>
        public NoiseFigureCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry entry;
                SerializationInfoEnumerator infoList = info.GetEnumerator();

                while (infoList.MoveNext())
                {
                    entry = infoList.Current;
                    switch (entry.Name)
                    {
                        case "RcvrCalOffsets":
                            rcvrCalOffsets = (IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, AC_MiddleTierPublic.INFRcvrCalOffset>)(entry.Value);
                            break;
                        case "CorrelatedCals":
                            correlatedCalsColl = (IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, AC_MiddleTierPublic.INFCorrelatedCal>)(entry.Value);
                            break;
                        case "CombinerCals":
                            combinerDataColl = (IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureCombinerData, AC_MiddleTierPublic.ICombinerData>)(entry.Value);
                            break;
                        case "GainType":
                            gainType = (MTEnum.NoiseFigureGainType)(entry.Value);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureCollection", ex);
            }            
        }        

        /// <summary>
        /// Writes four values. The noise figure objects, the DUT configuration and the DSP flags
        /// are not saved. Any exception from AddValue is discarded by the inner catch, so this
        /// method does not throw.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    info.AddValue("RcvrCalOffsets", rcvrCalOffsets);
                    info.AddValue("CorrelatedCals", correlatedCalsColl);
                    info.AddValue("GainType", gainType);
                    info.AddValue("CombinerCals", combinerDataColl);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize GetObjectData of NoiseFigureCollection", ex);
            }
        }

        /// <summary>
        /// A null clone resets to defaults. Otherwise the collections are created if missing, and
        /// each clone entry is copied into the entry with the same key. Clone keys with no local
        /// counterpart are skipped, and local entries missing from the clone keep their values.
        /// Clone values are cast to the concrete classes, and a failed cast is logged, which leaves
        /// the copy partly done.
        /// </summary>
        internal virtual void InitializeFromClone(INoiseFigureCollection clone)
        {
            try
            {
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    CreateRcvrCalOffsets();
                    if (clone.RcvrCalOffsets != null)
                    {
                        foreach (KeyValuePair<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> entry in clone.RcvrCalOffsets)
                        {
                            NFRcvrCalOffset cloneRcvrCalibOffset = ((NFRcvrCalOffset)(entry.Value));
                            if (rcvrCalOffsets.ContainsKey(entry.Key) == true)
                            {
                                ((NFRcvrCalOffset)(rcvrCalOffsets[entry.Key])).InitializeFromClone(cloneRcvrCalibOffset);
                            }
                        }
                    }

                    // The correlated and combiner data are copied only under the differential
                    // option, even if the clone carries them.
                    if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                    {
                        CreateCorrelatedCals();
                        if (clone.CorrelatedCals != null)
                        {
                            foreach (KeyValuePair<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> entry in clone.CorrelatedCals)
                            {
                                NFCorrelatedCal cloneChannelData = (NFCorrelatedCal) entry.Value;
                                if (correlatedCalsColl.ContainsKey(entry.Key) == true)
                                {
                                    ((NFCorrelatedCal)correlatedCalsColl[entry.Key]).InitializeFromClone(cloneChannelData);
                                }
                            }
                        }

                        CreateCombinerCals();
                        if (clone.CombinerData != null)
                        {
                            foreach (KeyValuePair<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> entry in clone.CombinerData)
                            {
                                CombinerData cloneChannelData = (CombinerData)(entry.Value);
                                if (combinerDataColl.ContainsKey(entry.Key) == true)
                                {
                                    ((CombinerData)combinerDataColl[entry.Key]).InitializeFromClone(cloneChannelData);
                                }
                            }
                        }
                    }

                    // As in the GainType setter, the plain option forces HighGain regardless of
                    // the clone.
                    gainType = clone.GainType;
                    if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
                    {
                        gainType = MTEnum.NoiseFigureGainType.HighGain;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NFRcvrCalOffset)", ex);
            }
        }

        /// <summary>
        /// Resets every existing entry in place rather than rebuilding the dictionaries, so
        /// references held elsewhere stay valid. Does not touch the noise figure objects; see
        /// SetToDefaultIncludingDUTConfig.
        /// </summary>
        internal virtual void SetToDefault()
        {
            CreateRcvrCalOffsets();
            foreach (KeyValuePair<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> entry in rcvrCalOffsets)
            {
                ((NFRcvrCalOffset)rcvrCalOffsets[entry.Key]).SetToDefault();
            }

            if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                CreateCorrelatedCals();
                // Iterates through the CorrelatedCals property, which returns the same dictionary
                // as correlatedCalsColl.
                foreach (KeyValuePair<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> entry in CorrelatedCals)
                {
                    ((NFCorrelatedCal)correlatedCalsColl[entry.Key]).SetToDefault();
                }

                CreateCombinerCals();
                foreach (KeyValuePair<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> entry in combinerDataColl)
                {
                    ((CombinerData)combinerDataColl[entry.Key]).SetToDefault();
                }
            }

            diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.SE;
            gainType = MTEnum.NoiseFigureGainType.HighGain;
        }

        /// <summary>
        /// Extends SetToDefault by also resetting the DUT objects and deleting the saved noise
        /// figure files in the noise figure directory when that directory exists. The two-port
        /// object is reset unconditionally, so it must have been created.
        /// </summary>
        internal virtual void SetToDefaultIncludingDUTConfig()
        {
            SetToDefault();
            ((AbstractNoiseFigure)noiseFigure2PortDUT).SetToDefault();
            if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                ((AbstractNoiseFigure)noiseFigure4PortDUT).SetToDefault();
            }
            if (Directory.Exists(NoiseFigureHelperClass.NoiseFigurePath))
            {
                SerializerDeserializerFilesHandler.DeleteNoiseFigureFiles(NoiseFigureHelperClass.NoiseFigurePath);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Under the plain option this always returns the two-port object. Otherwise it returns the
        /// two-port object for SE and the four-port object for any other configuration. It is null
        /// if the matching object was never created.
        /// </summary>
        public IAbstractNoiseFigure ActiveNoiseFigure {
            get {
                if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
                {
                    return noiseFigure2PortDUT;
                }
                else
                {
                    return (diffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.SE) ? ((IAbstractNoiseFigure)noiseFigure2PortDUT) : ((IAbstractNoiseFigure)noiseFigure4PortDUT);
                }
            }
        }

        public INoiseFigure NoiseFigure2PortDUT {
            get { return noiseFigure2PortDUT; }
            set { noiseFigure2PortDUT = value; }
        }

        public INoiseFigure4PortDUT NoiseFigure4PortDUT {
            get { return noiseFigure4PortDUT; }
            set { noiseFigure4PortDUT = value; }
        }

        /// <summary>
        /// Stores the value first, so every side effect below and every event handler sees the new
        /// configuration.
        /// </summary>
        public MTEnum.DiffNoiseFigureDUTConfig DiffNFDUTConfig
        {
            get
            {
                return diffNFDUTConfig;
            }
            set
            {
                diffNFDUTConfig = value;

                // Looks the channel up through ChanNum, so this needs a valid ActionClass channel
                // to find the measurement object.
                TransmisionReflection trans = (TransmisionReflection) SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection;
                // SE stops the differential processing indicators. A differential configuration
                // forces the processing message only when the four-port DUT uses the combiner
                // method; other methods change nothing here.
                if (diffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.SE)
                {                    
                    trans.DiffNFCorrMeasurement.StopProcessingIndicatorItems();
                }
                else if (noiseFigure4PortDUT != null && noiseFigure4PortDUT.DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.Combiner)
                {
                    trans.DiffNFCorrMeasurement.ForceProcessingMessage(ChanNum, true);
                }

                if (this.DUTConfigChangeEvent != null)
                {
                    this.DUTConfigChangeEvent(this, new OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig>(DiffNFDUTConfig));
                }

                // Refreshes the noise figure cal status and flags a DSP measurement configuration
                // change before applying settings; this step is skipped when there is no
                // ActionClass.
                if (ActionClass != null)
                {
                    RcvrCalModule.SetNoiseFigureCalStatus();
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                    ActionClass.SettingChanges();
                }
            }
        }

        /// <summary>
        /// Works on whichever object ActiveNoiseFigure selects, so the DUT configuration decides
        /// which one is re-interpolated; the sweep type value itself is not read.
        /// </summary>
        public void SweepTypeChange(MTEnum.SweepTypeEnum sweepType)
        {
            if (ActiveNoiseFigure != null)
            {
                ActiveNoiseFigure.ReinterpolateUserData_Handler();
                // Marks the network data so that it is re-interpolated later rather than now.
                ActiveNoiseFigure.GetDeviceCharacterization().NeedToReInterpolateNetwork = true;
            }
        }

        public Validator<double> NoiseFigureTemperatureValidator {
            get {
                return this.noiseFigureTemperatureValidator;
            }
            set {
                this.noiseFigureTemperatureValidator = value;
            }
        }

        /// <summary>
        /// Callers receive the live dictionary, not a copy, so changes made through it affect the
        /// noise figure objects that share it.
        /// </summary>
        public IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> RcvrCalOffsets {
            get {
                return rcvrCalOffsets;
            }
            internal set {
                rcvrCalOffsets = value;
            }
        }

        public IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, INFCorrelatedCal> CorrelatedCals {
            get {
                return correlatedCalsColl;
            }
            internal set {
                correlatedCalsColl = value;
            }
        }
        #endregion

        /// <summary>
        /// Switches the channel's application measurement to S-parameters without a preset.
        /// </summary>
        private void PerformInitialSetup()
        {
            ((Channel)SystemControl.Instance.ChannelCollection[ChanNum]).SetApplicationMeasurementTypeWithoutPresetting(MTEnum.ApplicationMeasurementEnum.SParameters);
        }

        /// <summary>
        /// Resolved again from the channel on every access rather than cached.
        /// </summary>
        private IRcvrCalModule RcvrCalModule {
            get {
                return ((IApplication)SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection).RcvrCalModule;
            }
        }

        /// <summary>
        /// NF2Port maps to NoiseSource2PortCal_2PortDUT and any other channel maps to the
        /// four-port-DUT variant. Neither type appears in CreateTempCoefficients, so no snapshot is
        /// taken and HandleAbort restores nothing for them.
        /// </summary>
        public void PerformRcvrCal(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            try
            {
                MTEnum.NoiseFigureCalType calType = MTEnum.NoiseFigureCalType.NumOfCalTypes;
                if(rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port)
                {
                    calType = MTEnum.NoiseFigureCalType.NoiseSource2PortCal_2PortDUT;
                }
                else
                {
                    calType = MTEnum.NoiseFigureCalType.NoiseSource2PortCal_4PortDUT;
                }
                this.PerformNoiseFigureCals(calType);
            }
            catch (VNAArgumentException)
            {
                // The argument exception is rethrown unchanged so that callers receive the
                // original error.
                throw;
            }
        }
        /// <summary>
        /// Picks the test port from the receiver channel and the external test set state. For
        /// example, NF2Port loads on Port2 with the external test set and on Port1 without it,
        /// while any other channel uses Port4 or Port2.
        /// </summary>
        public void RecallRcvrCal(string pathName, MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            try
            {
                MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.Port1;
                bool isexernal = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port)
                {
                    port = isexernal ? MTEnum.PortNumberEnum.Port2 : MTEnum.PortNumberEnum.Port1;

                }
                else
                {
                    port = isexernal ? MTEnum.PortNumberEnum.Port4 : MTEnum.PortNumberEnum.Port2;
                }
                ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)RcvrCalModule).LoadTestRcvrCal(pathName, port);
            }
            catch (VNAArgumentException)
            {
                throw;
            }
        }
        /// <summary>
        /// The snapshot must be taken before the cal starts so that HandleAbort has something to
        /// restore. The module is cast to the concrete RcvrCalModule, and this collection is passed
        /// along so the cal can work with it.
        /// </summary>
        private void PerformNoiseFigureCals(MTEnum.NoiseFigureCalType calType)
        {
            CreateTempCoefficients(calType);
            IRcvrCalModule rcvrCalModule = this.RcvrCalModule;
            (rcvrCalModule as RcvrCalModule).PerformNoiseFigureCals(calType, this);
        }
        /// <summary>
        /// Returns the channel's application measurement type to StockedApp without a preset.
        /// </summary>
        private void rcvrCal_CompleteNeededMeasurementEvent(object sender, EventArgs e)
        {
            ((Channel)SystemControl.Instance.ChannelCollection[ChanNum]).SetApplicationMeasurementTypeWithoutPresetting(MTEnum.ApplicationMeasurementEnum.StockedApp);
        }

        /// <summary>
        /// Runs the combined cal, which snapshots the correlated entry for the same channel as the
        /// correlated-only cal does.
        /// </summary>
        public void PerformRcvrCalWithCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            MTEnum.NoiseFigureCalType calType = MTEnum.NoiseFigureCalType.NumOfCalTypes;
            if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port)
            {
                calType = MTEnum.NoiseFigureCalType.CombinedCal_2Port;
            }
            else
            {
                calType = MTEnum.NoiseFigureCalType.CombinedCal_4Port;
            }
            this.PerformNoiseFigureCals(calType);
        }

        /// <summary>
        /// NF2Port maps to CorrelatedCal_2Port; any other channel maps to NoiseSource4PortCal,
        /// which snapshots the NF_Port correlated entry.
        /// </summary>
        public void PerformCorrelatedCals(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            try
            {
                MTEnum.NoiseFigureCalType calType = MTEnum.NoiseFigureCalType.NumOfCalTypes;
                if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port)
                {
                    calType = MTEnum.NoiseFigureCalType.CorrelatedCal_2Port;
                }
                else
                {
                    calType = MTEnum.NoiseFigureCalType.NoiseSource4PortCal;
                }
                this.PerformNoiseFigureCals(calType);
            }
            catch (VNAArgumentException)
            {
                throw;
            }
        }

        /// <summary>
        /// NF2Port maps to the SEDut cal and NF_Port to the SEDUT2 cal. Any other channel, such as
        /// NF4Port, keeps the retain-existing type, which snapshots both single-ended combiner
        /// entries.
        /// </summary>
        public void PerformCombinerCalSEDut(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            try
            {
                MTEnum.NoiseFigureCalType calType = MTEnum.NoiseFigureCalType.SourceMatchCal_RetainExistingRcvrCalOffset;
                if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF2Port)
                {
                    calType = MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT;
                }
                else if(rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.NF_Port)
                {
                    calType = MTEnum.NoiseFigureCalType.SourceMatchCal_SingleEndedDUT2;
                }
                this.PerformNoiseFigureCals(calType);
            }
            catch (VNAArgumentException)
            {
                throw;
            }
        }

        /// <summary>
        /// Always uses the swapped DUT cal, which snapshots the SwappedDut combiner entry tied to
        /// NF_Port.
        /// </summary>
        public void PerformCombinerCalSwapped()
        {
            try
            {
                this.PerformNoiseFigureCals(MTEnum.NoiseFigureCalType.SourceMatchCal_SwappingDUT);
            }
            catch (VNAArgumentException)
            {
                throw;
            }
        }

        #region INFCollectionData properties

        /// <summary>
        /// These four flags are stored only; nothing in this class reads or sets them.
        /// </summary>
        public bool NeedToSendDSPRcvrCalVNAB1CalCoef {
            get { return needToSendDSPRcvrCalVNAB1CalCoef; }
            set { needToSendDSPRcvrCalVNAB1CalCoef = value; }
        }

        public bool NeedToSendDSPRcvrCalVNAB2CalCoef {
            get { return needToSendDSPRcvrCalVNAB2CalCoef; }
            set { needToSendDSPRcvrCalVNAB2CalCoef = value; }
        }

        public bool NeedToSendDSPCorrCalVNAB1CalCoef {
            get { return needToSendDSPCorrCalVNAB1CalCoef; }
            set { needToSendDSPCorrCalVNAB1CalCoef = value; }
        }

        public bool NeedToSendDSPCorrCalVNAB2CalCoef {
            get { return needToSendDSPCorrCalVNAB2CalCoef; }
            set { needToSendDSPCorrCalVNAB2CalCoef = value; }
        }        

        /// <summary>
        /// Under the plain option the getter also writes HighGain back into the field, so a
        /// non-HighGain value loaded from a stream or clone is corrected on the first read.
        /// </summary>
        public MTEnum.NoiseFigureGainType GainType {
            get {
                if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
                {
                    if (gainType != MTEnum.NoiseFigureGainType.HighGain)
                    {
                        this.gainType = MTEnum.NoiseFigureGainType.HighGain;
                    }
                    return gainType;
                }
                return gainType;
               }
            set
            {
                try
                {
                    // Under the plain option the requested value is ignored and HighGain is stored
                    // instead.
                    if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
                    {
                        this.gainType = MTEnum.NoiseFigureGainType.HighGain;
                    }
                    else
                    {
                        this.gainType = value;
                    }
                    if (ActionClass != null)
                    {
                        // A gain type change requests a sweep restart rather than a DSP
                        // configuration update.
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
                        ActionClass.SettingChanges();
                    }
                }
                finally
                {
                    if (this.GainTypeChangeEvent != null)
                    {
                        // Passes the stored value, which under the plain option may differ from
                        // the value that was requested.
                        this.GainTypeChangeEvent(this, new OneParamEventArg<MTEnum.NoiseFigureGainType>(this.gainType));
                    }
                }
            }
        }

        /// <summary>
        /// Like CorrelatedCals, this returns the live dictionary and is null unless the
        /// differential option built it or a stream supplied it.
        /// </summary>
        public IDictionary<MTEnum.DiffNoiseFigureCombinerData, ICombinerData> CombinerData {
            get { return combinerDataColl; }
            internal set { combinerDataColl = value; }
        }

        /// <summary>
        /// Debug dump that runs only when Write_DEBUG is true, which it is not by default. It
        /// writes one line per element with the index, real part and imaginary part separated by
        /// tabs, to a file named after param in the DJData folder on drive C. Any existing file
        /// with that name is overwritten.
        /// </summary>
        internal void WriteCoefficient(string param, List<FloatComplex> data)
        {
            try
            {
                string fileName = param;
                if (Write_DEBUG)
                {
                    string desPath = @"C:\";

                    if (!Directory.Exists(desPath + "DJData"))
                    {
                        Directory.CreateDirectory(desPath + "DJData");
                    }

                    string path = desPath + "\\DJData\\";

                    System.IO.StreamWriter fi2 = new System.IO.StreamWriter(path + fileName + ".txt");

                    int dataCount = data.Count;
                    for (int i = 0; i < dataCount; ++i)
                    {                        
                        fi2.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }
                    fi2.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the complex overload, but each line holds just the index and the value,
        /// separated by a tab.
        /// </summary>
        internal void WriteCoefficient(string param, List<float> data)
        {
            try
            {
                string fileName = param;
                if (Write_DEBUG)
                {
                    string desPath = @"C:\";

                    if (!Directory.Exists(desPath + "DJData"))
                    {
                        Directory.CreateDirectory(desPath + "DJData");
                    }

                    string path = desPath + "\\DJData\\";

                    System.IO.StreamWriter fi2 = new System.IO.StreamWriter(path + fileName + ".txt");

                    int dataCount = data.Count;
                    for (int i = 0; i < dataCount; ++i)
                    {
                        fi2.WriteLine("{0}\t{1}", i, data[i]);
                    }
                    fi2.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
