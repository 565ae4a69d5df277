/*
 * Holds serializable mixer measurement setup: per-signal sweep ranges and modes, the overall mixer
 * configuration that groups the RF, IF and LO signal setups, and the power settings and
 * normalization buffers for mixer calibration. Each class implements ISerializable with its own
 * named entries, and its deserialization constructor reads entries by name in a loop, so entries
 * missing from the stream leave fields at their initializer or default values. The
 * InitializeFromClone methods copy state from another instance through its interface. MixerConfig
 * rejects power and segmented sweeps, and MixerCalPowerConfigurations raises an event whenever its
 * real-time adjustment flag is set.
 */
using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

using System.Collections.Generic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    // Remoting requires serializable.
    [Serializable]
    class MixerSignal : IMixerSignalSetup, ISerializable
    {
        #region Fields
        /// <summary>
        /// Chosen from the signal type by the single-argument constructor, or passed in explicitly
        /// by the other constructor and SetToDefault.
        /// </summary>
        private MTEnum.MixerPortSelection port;
        private MTEnum.MixerMode mixerMode;

        /// <summary>
        /// The -20 start is only an initial value; SetStartStopFreq replaces it with MinSrcPower
        /// whenever the configuration is available.
        /// </summary>
        private float startPwr = -20;
        private float stopPwr = SystemControl.Instance.Configuration.DfltSrcPower;

        /// <summary>
        /// A second set of start, stop and CW power values kept alongside the plain ones; every
        /// reset, clone and serialization step handles the two sets together.
        /// </summary>
        private float startPwrAboveCondorBreakPoint = -20;
        private float stopPwrAboveCondorBreakPoint = SystemControl.Instance.Configuration.DfltSrcPower;

        private float cwPwr = SystemControl.Instance.Configuration.DfltSrcPower;
        private float cwPwrAboveCondorBreakPoint = SystemControl.Instance.Configuration.DfltSrcPower;

        private double startFreq = SystemControl.Instance.Configuration.LowSrcFreq;
        private double stopFreq = SystemControl.Instance.Configuration.HighSrcFreq;

        private double cwFreq = SystemControl.Instance.Configuration.LowSrcFreq;

        /// <summary>
        /// Mode for the power items, separate from mixerMode, which goes with the frequency items
        /// (see InitializeFromCloneFreqItems and InitializeFromClonePwrItems).
        /// </summary>
        private MTEnum.MixerMode pwrMixerMode = MTEnum.MixerMode.Single;

        /// <summary>
        /// Neither constructor nor SetToDefault touches the two auto modes, so they keep Single
        /// until a clone, a setter or deserialization changes them.
        /// </summary>
        private MTEnum.MixerMode autoMixerMode = MTEnum.MixerMode.Single;
        private MTEnum.MixerMode pwrAutoMixerMode = MTEnum.MixerMode.Single;

        private MTEnum.MixerSignals type;
        /// <summary>
        /// Copied from a clone only when neither object is in edit mode; SetToDefault sets it from
        /// its eqnSrc argument.
        /// </summary>
        private MTEnum.MSEqnSrc msEqnSrcEquivalent = MTEnum.MSEqnSrc.Freq;

        /// <summary>
        /// Not serialized, so a deserialized instance always starts with edit mode off.
        /// </summary>
        private bool inEditMode;
        #endregion

        #region helpers
        /// <summary>
        /// Public readers see the value, but only code in this assembly may change it.
        /// </summary>
        public MTEnum.MSEqnSrc MsEqnSrcEquivalent { get { return msEqnSrcEquivalent; } internal set { msEqnSrcEquivalent = value; } }

        /// <summary>
        /// Resets the frequency range, the CW frequency and both power sets to the configuration's
        /// limits: start and CW frequency to LowSrcFreq, stop frequency to HighSrcFreq, start
        /// powers to MinSrcPower, stop and CW powers to DfltSrcPower. When Configuration is null,
        /// nothing changes here and the field initializers stay in force. Both public constructors
        /// and SetToDefault call it.
        /// </summary>
        private void SetStartStopFreq()
        {
            if (SystemControl.Instance.Configuration != null)
            {
                startFreq = SystemControl.Instance.Configuration.LowSrcFreq;
                stopFreq = SystemControl.Instance.Configuration.HighSrcFreq;

                cwFreq = SystemControl.Instance.Configuration.LowSrcFreq;

                startPwr = SystemControl.Instance.Configuration.MinSrcPower;
                startPwrAboveCondorBreakPoint = SystemControl.Instance.Configuration.MinSrcPower;

                stopPwr = SystemControl.Instance.Configuration.DfltSrcPower;
                stopPwrAboveCondorBreakPoint = SystemControl.Instance.Configuration.DfltSrcPower;

                cwPwr = SystemControl.Instance.Configuration.DfltSrcPower;
                cwPwrAboveCondorBreakPoint = SystemControl.Instance.Configuration.DfltSrcPower;
            }
        }
        #endregion


        #region Construction & Serialization

        /// <summary>
        /// IF maps to port 1, RF to port 2 and LO1 to port 4. Any other signal type leaves port at
        /// the enum's default value, and mixerMode stays at its default in every case.
        /// </summary>
        public MixerSignal(MTEnum.MixerSignals type)
        {            
            this.type = type;
            switch (type)
            {
                case MTEnum.MixerSignals.IF: port = MTEnum.MixerPortSelection.AC_MIXER_PORT1; break;
                case MTEnum.MixerSignals.RF: port = MTEnum.MixerPortSelection.AC_MIXER_PORT2; ; break;
                case MTEnum.MixerSignals.LO1: port = MTEnum.MixerPortSelection.AC_MIXER_PORT4; ; break;
            }

            SetStartStopFreq();
        }

        /// <summary>
        /// Takes the port and both modes from the caller instead of deriving the port from the
        /// type; the ranges and powers still come from SetStartStopFreq.
        /// </summary>
        public MixerSignal(MTEnum.MixerSignals type, MTEnum.MixerPortSelection port, MTEnum.MixerMode mode, MTEnum.MixerMode pwrMixerMode)
        {
            this.type = type;
            this.port = port;
            this.mixerMode = mode;
            this.pwrMixerMode = pwrMixerMode;

            SetStartStopFreq();
        }

        // Deserialization
        protected MixerSignal(SerializationInfo info, StreamingContext context)
        {
            // Unknown entry names are ignored. A failed cast stops the loop, so later entries are
            // not read. The error is logged and the object is kept, partly restored.
            try
            {
                foreach (SerializationEntry item in info)
                {
                    switch (item.Name)
                    {
                        // Each case label must match the name written in GetObjectData, or that
                        // field silently keeps its initializer value.
                        case "Port": port = (MTEnum.MixerPortSelection)item.Value; break;

                        case "StartPwr": startPwr = (float)item.Value; break;
                        case "StartPwrAboveCondorBreakPoint": startPwrAboveCondorBreakPoint = (float)item.Value; break;
                        case "StopPwr": stopPwr = (float)item.Value; break;
                        case "StopPwrAboveCondorBreakPoint": stopPwrAboveCondorBreakPoint = (float)item.Value; break;
                        case "CwPwr": cwPwr = (float)item.Value; break;
                        case "CwPwrAboveCondorBreakPoint":cwPwrAboveCondorBreakPoint = (float)item.Value; break;

                        case "StartFreq": startFreq = (double)item.Value; break;
                        case "StopFreq": stopFreq = (double)item.Value; break;
                        case "CwFreq": cwFreq = (double)item.Value; break;

                        case "MixerMode": mixerMode = (MTEnum.MixerMode)item.Value; break;
                        case "PwrMixerMode": pwrMixerMode = (MTEnum.MixerMode)item.Value; break;

                        case "AutoMixerMode": autoMixerMode = (MTEnum.MixerMode)item.Value; break;
                        case "PwrAutoMixerMode": pwrAutoMixerMode = (MTEnum.MixerMode)item.Value; break;

                        case "MsEqnSrc": msEqnSrcEquivalent = (MTEnum.MSEqnSrc)item.Value; break;
                        case "Type": type = (MTEnum.MixerSignals)item.Value; break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MixerSignal", ex);
            }
        }

        // Serialization
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes every field except inEditMode under the names that the deserialization
            // constructor expects. Any exception here is swallowed without logging, so the stream
            // may lack entries.
            try
            {
                    info.AddValue("Port", port);

                    info.AddValue("StartPwr",startPwr);
                    info.AddValue("StartPwrAboveCondorBreakPoint", startPwrAboveCondorBreakPoint);
                    info.AddValue("StopPwr", stopPwr);
                    info.AddValue("StopPwrAboveCondorBreakPoint", stopPwrAboveCondorBreakPoint);
                    info.AddValue("CwPwr", cwPwr);
                    info.AddValue("CwPwrAboveCondorBreakPoint", cwPwrAboveCondorBreakPoint);

                    info.AddValue("StartFreq", startFreq);
                    info.AddValue("StopFreq", stopFreq);
                    info.AddValue("CwFreq", cwFreq);

                    info.AddValue("MixerMode", mixerMode);                    
                    info.AddValue("PwrMixerMode", pwrMixerMode );
                    info.AddValue("AutoMixerMode", autoMixerMode);
                    info.AddValue("PwrAutoMixerMode", pwrAutoMixerMode);

                info.AddValue("MsEqnSrc", msEqnSrcEquivalent);
                info.AddValue("Type", type);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Setup

        /// <summary>
        /// Calls SetStartStopFreq before it applies the given port, modes and equation source. Type
        /// and both auto modes are left unchanged.
        /// </summary>
        internal virtual void SetToDefault(MTEnum.MixerPortSelection p,
            MTEnum.MixerMode mixerMode,
            MTEnum.MixerMode pwrMixerMode,
            MTEnum.MSEqnSrc eqnSrc)
        {
            SetStartStopFreq();
            port = p;
            this.mixerMode = mixerMode;
            this.pwrMixerMode = pwrMixerMode;
            msEqnSrcEquivalent = eqnSrc;
        }

        /// <summary>
        /// Copies the port, the frequency items and the power items, but not the type. The equation
        /// source is taken only when this object and the clone are both out of edit mode, so an
        /// edit in progress keeps its own choice.
        /// </summary>
        internal void InitializeFromClone(IMixerSignalSetup clone)
        {
            if (!clone.InEditMode && !InEditMode)
                msEqnSrcEquivalent = clone.MsEqnSrcEquivalent;

            port = clone.Port;
            InitializeFromCloneFreqItems(clone);
            InitializeFromClonePwrItems(clone);
        }

        /// <summary>
        /// Sets the type first, then runs the normal clone copy, which never copies the type
        /// itself.
        /// </summary>
        internal void InitializeFromClone(IMixerSignalSetup clone, MTEnum.MixerSignals type)
        {
            this.type = type;
            InitializeFromClone(clone);
        }

        /// <summary>
        /// The frequency group includes mixerMode and autoMixerMode, so it can be copied on its
        /// own, without touching the power settings.
        /// </summary>
        internal void InitializeFromCloneFreqItems(IMixerSignalSetup clone)
        {
            startFreq = clone.StartFreq;
            stopFreq = clone.StopFreq;
            cwFreq = clone.CWFreq;
            mixerMode = clone.MixerMode;
            autoMixerMode = clone.AutoMixerMode;
        }

        /// <summary>
        /// Copies the plain and the above-break-point power values together with the power modes.
        /// </summary>
        internal void InitializeFromClonePwrItems(IMixerSignalSetup clone)
        {
            startPwr = clone.StartPwr;
            stopPwr = clone.StopPwr;
            cwPwr = clone.CwPower;
            pwrMixerMode = clone.PowerMixerMode;
            pwrAutoMixerMode = clone.PowerAutoMixerMode;

            startPwrAboveCondorBreakPoint = clone.StartPwrAboveCondorBreakPoint;
            stopPwrAboveCondorBreakPoint = clone.StopPwrAboveCondorBreakPoint;
            cwPwrAboveCondorBreakPoint = clone.CwPowerAboveCondorBreakPoint;
        }
        

        #endregion

        #region Interface
        /// <summary>
        /// Only this flag and the property setters change while editing. It is serialized nowhere
        /// and decides whether InitializeFromClone copies the equation source.
        /// </summary>
        public bool InEditMode
        {
            get { return inEditMode; }
            set { inEditMode = value; }
        }

        public MTEnum.MixerPortSelection Port
        {
            get
            {   return port; }
            set
            {   port = value; }
        }

        public float StartPwr
        {
            get { return startPwr; }
            set { startPwr = value; }
        }

        public float StopPwr
        {
            get { return stopPwr; }
            set { stopPwr = value; }
        }

        public float CwPower
        {
            get { return cwPwr; }
            set { cwPwr = value; }
        }

        public double StartFreq
        {
            get
            {   return startFreq; }
            set
            {   startFreq = value; }
        }

        public double StopFreq
        {
            get
            {   return stopFreq; }
            set
            {   stopFreq = value; }
        }

        public double CWFreq
        {
            get
            {   return cwFreq; }
            set
            {   cwFreq = value; }
        }

        public MTEnum.MixerMode MixerMode
        {
            get
            {   return mixerMode; }
            set
            {   mixerMode = value; }
        }


        public MTEnum.MixerMode PowerMixerMode
        {
            get
            {
                return pwrMixerMode;
            }
            set
            {
                pwrMixerMode = value;
            }
        }

        /// <summary>
        /// Read-only here; it changes only through the constructors, deserialization and the
        /// InitializeFromClone overload that takes a type.
        /// </summary>
        public MTEnum.MixerSignals Type
        {
            get
            {
                return type;
            }
        }
        public MTEnum.MixerMode AutoMixerMode
        {
            get { return autoMixerMode; }
            set { autoMixerMode = value; }
        }

        public MTEnum.MixerMode PowerAutoMixerMode
        {
            get { return pwrAutoMixerMode; }
            set { pwrAutoMixerMode = value; }
        }

        public float StartPwrAboveCondorBreakPoint
        {
            get { return startPwrAboveCondorBreakPoint; }
            set { startPwrAboveCondorBreakPoint = value; }
        }

        public float StopPwrAboveCondorBreakPoint
        {
            get { return stopPwrAboveCondorBreakPoint; }
            set { stopPwrAboveCondorBreakPoint = value; }
        }

        public float CwPowerAboveCondorBreakPoint
        {
            get { return cwPwrAboveCondorBreakPoint; }
            set { cwPwrAboveCondorBreakPoint = value; }
        }
        #endregion
    }

    // Remoting requires serializable.
    [Serializable]
    internal class MixerConfig : IMixerConfig, ISerializable
    {
        #region Fields
        private bool enableUpConverter;

        private bool enableModularBB;
        private MTEnum.ModularBand modularBandCfg;

        private MTEnum.MixerConversion conversionSel;

        /// <summary>
        /// The three signal setups have no setters and the default constructor leaves them null, so
        /// in this code they are set only by deserialization.
        /// </summary>
        private IMixerSignalSetup rfSignal;
        private IMixerLOSignalSetup loSignal;
        private IMixerSignalSetup ifSignal;
        /// <summary>
        /// Defaults to 201 points when no DataPoints entry is deserialized.
        /// </summary>
        private int dataPoints = 201;
        /// <summary>
        /// Not serialized, so a deserialized config starts with the enum's default sweep type.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType;
        #endregion

        public MixerConfig()
        {
        }

        #region Serialization
        // Deserialization
        protected MixerConfig(SerializationInfo info, StreamingContext context)
        {
            // The inner catch swallows any failure from the loop without logging. A bad entry ends
            // the reading of the remaining entries and leaves the fields read so far in place.
            try
            {
                try
                {
                    foreach (SerializationEntry item in info)
                    {
                        switch (item.Name)
                        {
                            case "ModBBEnabled":
                                enableModularBB = (bool)item.Value;
                                break;
                            case "UpConvertEnabled":
                                enableUpConverter = (bool)item.Value;
                                break;
                            case "ConversionSel":
                                conversionSel = (MTEnum.MixerConversion)item.Value;
                                break;
                            case "RFSignal":
                                rfSignal = (IMixerSignalSetup)item.Value;
                                break;
                            // An older stream stores the LO as a plain signal setup, which is
                            // wrapped in a new MixerLOSignal here. If both LO entries are present,
                            // the one read last wins.
                            case "LOSignal": // if the old version already serialized
                                loSignal = new MixerLOSignal(((IMixerSignalSetup)item.Value));
                                break;
                            case "HarmonicLOSignal": // if already serialized with this version 
                                loSignal = (IMixerLOSignalSetup)item.Value;
                                break;
                            case "IFSignal":
                                ifSignal = (IMixerSignalSetup)item.Value;
                                break;
                            case "ModularBand":
                                // The band is restored only when a true ModBBEnabled entry was
                                // already processed. GetObjectData writes ModBBEnabled before
                                // ModularBand; otherwise the band keeps its default value.
                                if (enableModularBB)
                                {
                                    try
                                    {
                                        modularBandCfg = (MTEnum.ModularBand)item.Value;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                break;
                            case "DataPoints":
                                dataPoints = (int)item.Value;
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of MixerCalSetup.", e);
                throw;
            }
        }

        // Serialization
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The LO setup is always written under HarmonicLOSignal, so streams written here are
            // read back through the direct-cast case and never through the legacy wrapper case.
            try
            {
                try
                {
                    info.AddValue("ModBBEnabled", enableModularBB);
                    info.AddValue("UpConvertEnabled", enableUpConverter);
                    info.AddValue("ConversionSel", conversionSel);
                    info.AddValue("RFSignal", rfSignal);
                    info.AddValue("IFSignal", ifSignal);
                    info.AddValue("ModularBand", modularBandCfg);
                    info.AddValue("HarmonicLOSignal", loSignal);
                    info.AddValue("DataPoints", dataPoints);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MsCalSetup", e);
                throw;
            }
        }
        #endregion

        #region Interface
        public bool EnableUpConverter
        {
            get
            {
                return enableUpConverter;
            }
            set
            {
                enableUpConverter = value;
            }
        }

        public bool EnableModularBB
        {
            get
            {
                return enableModularBB;
            }
            set
            {
                enableModularBB = value;
            }
        }
        public MTEnum.ModularBand ModularBandCfg
        {
            get
            {
                return modularBandCfg;
            }
            set
            {
                modularBandCfg = value;
            }
        }
        public IMixerSignalSetup IFSignal
        {
            get
            {
                return ifSignal;
            }
        }

        public IMixerSignalSetup RFSignal
        {
            get
            {
                return rfSignal;
            }
        }
        public IMixerLOSignalSetup LOSignal
        {
            get
            {
                return loSignal;
            }
        }
        public MTEnum.MixerConversion ConversionSel
        {
            get
            {
                return conversionSel;
            }
            set
            {
                conversionSel = value;
            }
        }

        public int DataPoints
        {
            get
            {
                return dataPoints;
            }
            set
            {
                dataPoints = value;
            }
        }
        public MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {

                // A rejected value throws before assignment, so the previous sweep type stays in
                // place.
                if (value == MTEnum.SweepTypeEnum.POWER || value == MTEnum.SweepTypeEnum.SEGMENT)
                {
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.AC_ARGUMENT_ERROR, "Mixer Setup not allowed for Power Sweep(Swept Freq) or Indexed Based Segmented Sweep.", "Not Allowed.");
                }
                sweepType = value;
            }
        }
        #endregion
    }




    // Remoting requires serializable.
    [Serializable]
    internal class MixerCalPowerConfigurations : IMixerCalPowerConfigurations, ISerializable
    {
        private bool isRealTimeAdjustment;
        /// <summary>
        /// Readonly references to MixerCalPowerSettings instances. InitializeFromClone and
        /// SetToDefault cast them to that class and change their contents in place, and never
        /// replace the objects.
        /// </summary>
        private readonly IMixerCalPowerSettings rcvrSettings;
        private readonly IMixerCalPowerSettings normalizationSettings;
        /// <summary>
        /// The four lists stay null until a clone, a setter or deserialization supplies them;
        /// SetToDefault sets them back to null.
        /// </summary>
        private List<float> normCalEffectivePower;
        private List<double> normCalFreqList;
        private List<bool> usingCondor;
        private MTEnum.PortNumberEnum drivingPort;
        /// <summary>
        /// Defaults to IF here and in SetToDefault.
        /// </summary>
        private MTEnum.MixerSignals mixerSignalType = MTEnum.MixerSignals.IF;
        #region norm buffers
        private List<CenterSpace.NMath.Core.FloatComplex> normA1Data;
        #endregion
        /// <summary>
        /// Aka - ChangeAdjustmentEvent
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> aec;


        /// <summary>
        /// Creates fresh settings objects for the receiver and normalization steps, then resets
        /// every field through SetToDefault.
        /// </summary>
        public MixerCalPowerConfigurations()
        {            
            rcvrSettings = new MixerCalPowerSettings();
            normalizationSettings = new MixerCalPowerSettings();

            SetToDefault();
        }

        #region Serialization
        /// <summary>
        /// Unlike the other two classes, a failure here is logged and rethrown, so deserialization
        /// fails instead of returning a partial object. Missing entries leave lists and settings
        /// null.
        /// </summary>
        protected MixerCalPowerConfigurations(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry item in info)
                {
                    switch (item.Name)
                    {
                        // Readonly fields may be assigned here because this is a constructor.
                        case "RcvrSetting":
                            rcvrSettings = (IMixerCalPowerSettings)item.Value;
                            break;
                        // The entry name is spelled "NormalizationSettting" with three t's, and it
                        // must stay identical in GetObjectData.
                        case "NormalizationSettting":
                            normalizationSettings = (IMixerCalPowerSettings)item.Value;
                            break;
                        case "RealTimeAdjustment":
                            isRealTimeAdjustment = (bool)item.Value;
                            break;
                        case "NormCalEffectivePower":
                            normCalEffectivePower = (List<float>)item.Value;
                            break;                        
                        case "DrivingPort":
                            drivingPort = (MTEnum.PortNumberEnum)item.Value;
                            break;
                        case "MixerSignalType":
                                mixerSignalType = (MTEnum.MixerSignals)item.Value;
                            break;
                        case "NormCalFreqList":
                            normCalFreqList = (List<double>)item.Value;
                            break;
                        case "UsingCondorPwr":
                            usingCondor = (List<bool>)item.Value;                            
                            break;
                        case "NormCalA1Data":
                            normA1Data = (List<CenterSpace.NMath.Core.FloatComplex>)item.Value;                            
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of MixerCalPowerSettings.", e);
                throw;
            }
        }

        // Serialization
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Lists are stored by reference, so a null list is written as null and read back
                // as null.
                info.AddValue("NormalizationSettting", normalizationSettings);
                info.AddValue("RcvrSetting", rcvrSettings);
                info.AddValue("RealTimeAdjustment", isRealTimeAdjustment);
                info.AddValue("NormCalEffectivePower", normCalEffectivePower);                
                info.AddValue("DrivingPort", drivingPort);
                info.AddValue("MixerSignalType", mixerSignalType);
                info.AddValue("NormCalFreqList", normCalFreqList);
                info.AddValue("UsingCondorPwr", usingCondor);
                info.AddValue("NormCalA1Data", normA1Data);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MixerCalPowerConfigurations", e);
                throw;
            }
        }
        #endregion

        #region Setup
        /// <summary>
        /// A null clone resets everything to defaults. Otherwise each list is replaced by a copy
        /// only when the clone's list is non-null and non-empty. For example, if the clone has an
        /// empty NormCalFreqList, this object keeps its own list.
        /// </summary>
        internal void InitializeFromClone(IMixerCalPowerConfigurations clone)
        {
            if (clone != null)
            {
                // Writes the field directly, so copying from a clone raises no
                // RealTimeAdjustmentChangeEvent.
                isRealTimeAdjustment = clone.IsRealTimeAdjustment;
                ((MixerCalPowerSettings)rcvrSettings).InitializeFromClone(clone.RcvrStepSettings);
                ((MixerCalPowerSettings)normalizationSettings).InitializeFromClone(clone.NormalizationStepSettings);
                
                if (clone.NormCalEffectivePower != null && clone.NormCalEffectivePower.Count > 0)
                {
                    // Clearing empties the old list object in place, which also affects any caller
                    // that still holds it from the NormCalEffectivePower getter.
                    if (normCalEffectivePower != null) normCalEffectivePower.Clear();
                    normCalEffectivePower = new List<float>(clone.NormCalEffectivePower);
                }
                if (clone.NormCalFreqList != null && clone.NormCalFreqList.Count > 0)
                {
                    if (normCalFreqList != null) normCalFreqList.Clear();
                    normCalFreqList = new List<double>(clone.NormCalFreqList);
                }
                if (clone.IsUsingCondorPower != null && clone.IsUsingCondorPower.Count > 0)
                {
                    if (usingCondor != null) usingCondor.Clear();
                    usingCondor = new List<bool>(clone.IsUsingCondorPower);
                }
                if (clone.NormA1Data != null && clone.NormA1Data.Count > 0)
                {
                    ClearAndSetNormA1DataToNull();
                    normA1Data = new List<CenterSpace.NMath.Core.FloatComplex>(clone.NormA1Data);
                }
                // The driving port and signal type are copied every time, even when the clone's
                // lists were empty and were skipped.
                drivingPort = clone.DrivingPort;
                mixerSignalType = clone.NormCalMixerSignalsType;
            }
            else
                SetToDefault();
        }

        /// <summary>
        /// Clears the A1 buffer and nulls the lists, sets the port to PortUnknown and the signal to
        /// IF, and resets both settings objects in place. The event is not raised.
        /// </summary>
        internal void SetToDefault()
        {
            isRealTimeAdjustment = false;
            ((MixerCalPowerSettings)rcvrSettings).SetToDefault();
            ((MixerCalPowerSettings)normalizationSettings).SetToDefault();
            normCalEffectivePower = null;
            normCalFreqList = null;
            usingCondor = null;
            drivingPort = MTEnum.PortNumberEnum.PortUnknown;
            mixerSignalType = MTEnum.MixerSignals.IF;
            ClearAndSetNormA1DataToNull();
        }

        #endregion

        /// <summary>
        /// The setter stores the caller's list as is, without copying it, unlike
        /// InitializeA1NormData.
        /// </summary>
        public List<CenterSpace.NMath.Core.FloatComplex> NormA1Data { get { return normA1Data; } set { normA1Data = value; } }

        // Normalization Double Vector Buffer A1
        internal void InitializeA1NormData(List<CenterSpace.NMath.Core.FloatComplex> A1Data)
        {       
            // The old buffer is emptied and released first, then replaced by a copy of A1Data.
            // WriteBuffer receives the caller's list, not the stored copy.
            ClearAndSetNormA1DataToNull();            
            normA1Data = new List<CenterSpace.NMath.Core.FloatComplex>(A1Data);
            HelperFunctions.WriteBuffer("A1NormData", A1Data);
        }

        /// <summary>
        /// Clears the list in place before dropping the reference, so every holder of the same
        /// instance sees it empty. Does nothing when the buffer is already null.
        /// </summary>
        private void ClearAndSetNormA1DataToNull()
        {
            if (normA1Data != null)
            {
                normA1Data.Clear();
                normA1Data = null;
            }
        }

        #region Interface

        /// <summary>
        /// Gets or sets whether or not the updated normalization results
        /// will be used to correct real time measurement output
        /// </summary>
        public bool IsRealTimeAdjustment
        {
            get { return isRealTimeAdjustment; }
            set
            {
                // The event fires on every set, even when the value does not change, and carries
                // the new value.
                isRealTimeAdjustment = value;
                if (aec != null)
                    aec(this, new OneParamEventArg<bool>(value));
            }
        }

        /// <summary>
        /// Gets power setting for mixer fixture receiver cal step
        /// </summary>
        public IMixerCalPowerSettings RcvrStepSettings { get { return rcvrSettings; } }

        /// <summary>
        /// Gets power setting for mixer fixture normalization step
        /// </summary>
        public IMixerCalPowerSettings NormalizationStepSettings { get { return normalizationSettings; } }

        /// <summary>
        /// If user can set the normalization cal power here it allows the user to
        /// make least cal power setting without driving the power to the raw SMC ports or DUT
        /// as high as if you set it at the cal power(= default).
        /// </summary>
        public List<float> NormCalEffectivePower
        {
            get { return normCalEffectivePower; }
            set { normCalEffectivePower = value; }
        }

        /// <summary>
        /// Reset to PortUnknown by SetToDefault or by a null clone.
        /// </summary>
        public MTEnum.PortNumberEnum DrivingPort
        {
            get { return drivingPort; }
            set { drivingPort = value; }
        }
        public List<double> NormCalFreqList { get { return normCalFreqList; } set { normCalFreqList = value; } }

        //Normalization is performed on different mixer signals based on users choice.
        public MTEnum.MixerSignals NormCalMixerSignalsType { get { return mixerSignalType; } set { mixerSignalType = value; } }
        /// <summary>
        /// A per-entry list of flags that is copied, cleared and serialized the same way as the
        /// frequency and effective-power lists.
        /// </summary>
        public List<bool> IsUsingCondorPower { get { return usingCondor; } set { usingCondor = value; } }

        #endregion


        /// <summary>
        /// Update Real time adjustment
        /// Trigger when the cal complete
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> RealTimeAdjustmentChangeEvent
        {
            // A lock-free add: it combines a snapshot of aec with the new handler, and stores the
            // result only if aec still equals the snapshot. If another thread changed aec in the
            // meantime, it retries with the value it found.
            add { EventHandler<OneParamEventArg<bool>> original = aec;
            EventHandler<OneParamEventArg<bool>> comparand;
            do
            {
                comparand = original;
                original = System.Threading.Interlocked.CompareExchange(ref aec, comparand + value, comparand);

            } while (!ReferenceEquals(original, comparand)); }

            // The same compare-and-swap loop as add, but it removes the handler from the snapshot.
            // Removing a handler that is not subscribed leaves the delegate as it was.
            remove { EventHandler<OneParamEventArg<bool>> original = aec;
            EventHandler<OneParamEventArg<bool>> comparand;
            do
            {
                comparand = original;
                original = System.Threading.Interlocked.CompareExchange(ref aec, comparand - value, comparand);

            } while (!ReferenceEquals(original, comparand)); }
        }
    }
}
