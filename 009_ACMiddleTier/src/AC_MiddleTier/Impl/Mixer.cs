/**
 * Represents the setup for mixer application. It is responsible for the setup of all signals.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds the RF, LO and IF signal setups of a mixer measurement on one channel, together with
    /// its sweep, display and conversion-calibration settings. It saves them under its own
    /// ISerializable keys and turns them into a channel configuration in ConfigureAndValidateSetup.
    /// The creation type given at construction decides two things: whether
    /// ConfigureSetupWithCurrentChannelInfo may run (PresetFull only), and whether the
    /// ConversionCalAvail and CalPort setters also write their values into the channel's calibrator
    /// (ApplyBand only).
    /// </summary>
    [Serializable]
    class Mixer:IMixer, IMixerConfig, System.Runtime.Serialization.ISerializable
    {
        private bool enableUpConverter;
        private bool enableModularBB;
        /// <summary>
        /// Read only when EnableModularBB is on, to pick the external module control type.
        /// SetToDefault, InitializeFromClone and the serialization keys never touch it, so it keeps
        /// whatever was last assigned.
        /// </summary>
        private ModularBand modularBandCfg;
        private ChannelEnum chanNum;
        private MixerConversion conversionSel;
        private IMixerSignalSetup rfSignal;
        private IMixerLOSignalSetup loSignal;
        private IMixerSignalSetup ifSignal;
        private bool allowMixerConversionCal;
        private SweepTypeEnum sweepType;
        /// <summary>
        /// Set only by the public constructor. It gates ConfigureSetupWithCurrentChannelInfo and
        /// the calibrator updates made by the ConversionCalAvail and CalPort setters.
        /// </summary>
        private CreationType type;
        private ExtSrcEnum extSrcNumUsed;
        private IMixerPowerCalAssistant powerCalAssistant;
        private XAxisDisplayEnum xAxisDisplay = XAxisDisplayEnum.RF;
        /// <summary>
        /// Default point count, restored again by SetToDefault. ConfigureAndValidateSetup copies it
        /// into the channel sweep, where a count the channel rejects becomes OutOfRangeDataPoint.
        /// </summary>
        private int dataPoints = 201;
        private XAxisDisplayEnum dutChosen = XAxisDisplayEnum.RF;
        /// <summary>
        /// UNDEFINED means no conversion direction. In this class it changes only through
        /// InitializeFromClone (via the property) and deserialization. ConfigureAndValidateSetup
        /// keeps its own computed direction in the channel configuration instead.
        /// </summary>
        private MixerConversionCalDirection conversionCalAvail = MixerConversionCalDirection.UNDEFINED;
        private TransmissionPort calPort = TransmissionPort.PORT_12;
        
        /// <summary>
        /// constructs Mixer Object
        /// </summary>
        /// <param name="type">Creation Pattern</param>
        public Mixer(CreationType type, ChannelEnum ch)
        {
            // Each signal object is created once here and kept for the mixer's life. SetToDefault
            // and InitializeFromClone reset these objects in place and cast them to MixerSignal or
            // MixerLOSignal, so those casts need these concrete types to stay behind the
            // interfaces.
            rfSignal = new MixerSignal(MixerSignals.RF);
            loSignal = new MixerLOSignal(MixerSignals.LO);
            ifSignal = new MixerSignal(MixerSignals.IF);
            
            this.type = type;
            chanNum = ch;

            // The assistant receives this mixer itself. The signals, creation type and channel are
            // already assigned when it does.
            powerCalAssistant = new MixerPowerCalAssistant(this);
            calPort = TransmissionPort.PORT_12;
        }

        /// <summary>
        /// deserializer mixer
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming Context</param>
        protected Mixer(System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
        {
            // Entries are matched by name, in any order. Unknown names are ignored, and a field
            // with no entry keeps its declared initial value, e.g. dataPoints 201 and xAxisDisplay
            // RF. The creation type, channel and power-cal assistant have no key in this switch.
            try
            {
                System.Runtime.Serialization.SerializationInfoEnumerator entryEnumerator =
                info.GetEnumerator();
                while (entryEnumerator.MoveNext())
                {
                    System.Runtime.Serialization.SerializationEntry entry =
                      entryEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "RFSignal": rfSignal = (IMixerSignalSetup)(entry.Value);
                            break;
                        // A "LOSignal" entry holds a plain signal setup and is wrapped in a new
                        // MixerLOSignal. A "HarmonicLOSignal" entry already holds the LO type.
                        // GetObjectData writes only the latter; if both keys appear, whichever
                        // comes later in the stream decides loSignal.
                        case "LOSignal": loSignal = new MixerLOSignal((IMixerSignalSetup)entry.Value);
                            break;
                        case "HarmonicLOSignal": loSignal = (IMixerLOSignalSetup)(entry.Value);
                            break;
                        case "IFSignal": ifSignal = (IMixerSignalSetup)(entry.Value);
                            break;
                        case "ConversionSel": conversionSel = (MixerConversion)(entry.Value);
                            break;
                        case "EnableModularBB": enableModularBB = (bool)(entry.Value);
                            break;
                        case "EnableUpConverter": enableUpConverter = (bool)(entry.Value);
                            break;
                        case "XAxisDisplay": xAxisDisplay = (XAxisDisplayEnum)(entry.Value);
                            break;
                        case "AllowMixerConversionCal": allowMixerConversionCal = (bool)entry.Value;
                            break;
                        case "SweepType": sweepType = (SweepTypeEnum)(entry.Value);
                            break;
                        case "DutChosen": dutChosen = (XAxisDisplayEnum)(entry.Value);
                            break;
                        case "ExtSrcNumUsed": extSrcNumUsed = (ExtSrcEnum)(entry.Value);
                            break;
                        case "ConversionCalAvail": conversionCalAvail = (MixerConversionCalDirection)(entry.Value);
                            break;
                        case "CalPort": calPort = (TransmissionPort)(entry.Value);
                            break;
                        case "DataPoints": dataPoints = (int)(entry.Value);
                            break;

                    }
                }
            }
            catch (Exception)
            {
                // A failed cast or read ends the loop early. Fields read before the failure keep
                // their new values, and the process-wide SystemControl flag records that
                // deserialization went wrong.
                SystemControl.Instance.SerializationException = true;
            }
        }

        /// <summary>
        /// serialize the member of object
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming Context</param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
       System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // These keys must match the names the deserialization constructor switches on. The
                // LO setup is written under "HarmonicLOSignal". The channel, creation type,
                // modular band and power-cal assistant are not written.
                info.AddValue("RFSignal", rfSignal);
                info.AddValue("IFSignal", ifSignal);
                info.AddValue("ConversionSel", conversionSel);
                info.AddValue("EnableModularBB", enableModularBB);
                info.AddValue("EnableUpConverter", enableUpConverter);
                info.AddValue("XAxisDisplay", xAxisDisplay);
                info.AddValue("AllowMixerConversionCal", allowMixerConversionCal);
                info.AddValue("SweepType", sweepType);
                info.AddValue("DutChosen", dutChosen);
                info.AddValue("ExtSrcNumUsed", extSrcNumUsed);
                info.AddValue("ConversionCalAvail", conversionCalAvail);
                info.AddValue("HarmonicLOSignal", loSignal);
                info.AddValue("CalPort", calPort);
                info.AddValue("DataPoints", dataPoints);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// initialize this mixer from the given clone, or set it to default if there is none
        /// </summary>
        /// <param name="clone">mixer to copy from</param>
        internal void InitializeFromClone(IMixer clone)
        {
            try
            {
                // A null clone resets this mixer through SetToDefault instead of copying anything.
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    this.allowMixerConversionCal = clone.AllowConversionGainCal;
                    this.conversionSel = clone.ConversionSel;
                    this.dataPoints = clone.DataPoints;
                    this.xAxisDisplay = clone.DisplayXAxis;
                    this.enableModularBB = clone.EnableModularBB;
                    this.enableUpConverter = clone.EnableUpConverter;
                    ((MixerSignal)this.IFSignal).InitializeFromClone(clone.IFSignal);
                    ((MixerSignal)this.RFSignal).InitializeFromClone(clone.RFSignal);
                    ((MixerLOSignal)this.LOSignal).InitializeFromClone(clone.LOSignal);
                    // The three signals above are copied into the existing signal objects through
                    // their own InitializeFromClone methods. The objects themselves are not
                    // replaced, so references already handed out by IFSignal, RFSignal and
                    // LOSignal still see the new values.
                    this.sweepType = clone.SweepType;
                    this.dutChosen = clone.DutChosen;
                    this.extSrcNumUsed = clone.ExtSrcNumUsed;
                    // allowMixerConversionCal was just copied from the clone, so the cal direction
                    // and port follow only when the clone allows conversion cal; otherwise this
                    // mixer keeps its own. Both go through their properties, so for an ApplyBand
                    // mixer they also reach the channel calibrator. An exception anywhere in this
                    // block is caught, leaving the fields copied before it already overwritten.
                    if (allowMixerConversionCal)
                    {
                        this.ConversionCalAvail = clone.ConversionCalAvail;
                        this.CalPort = clone.CalPort;
                    }
                }


            }
            catch (Exception) { }
        }

        /// <summary>
        /// set Mixer data to default
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                // Values go straight to the fields, so unlike InitializeFromClone the
                // ConversionCalAvail and CalPort setters, and their ApplyBand calibrator updates,
                // are bypassed. The channel, creation type and modularBandCfg are left as they
                // are.
                allowMixerConversionCal = false;
                conversionSel = MixerConversion.UP;
                dataPoints = 201;
                xAxisDisplay = XAxisDisplayEnum.RF;
                enableModularBB = false;
                enableUpConverter = false;
                ((MixerSignal)(this.IFSignal)).SetToDefault(MixerPortSelection.PM_1, MixerMode.Auto, MixerMode.Fixed,MSEqnSrc.IF);
                ((MixerSignal)(this.RFSignal)).SetToDefault(MixerPortSelection.PM_0, MixerMode.Auto, MixerMode.Fixed, MSEqnSrc.RF);
                ((MixerLOSignal)(this.LOSignal)).SetToDefault(MixerPortSelection.EXT_SRC1_IN, MixerMode.Auto, MixerMode.Fixed, MSEqnSrc.LO);
                // The signals above were reset in place: RF to PM_0, IF to PM_1 and LO to the
                // external source 1 input, each tagged with its own equation source. The sweep
                // type is written to the field, so the SweepType setter's mode coercion does not
                // run on reset.
                sweepType = SweepTypeEnum.Frequency;
                dutChosen = XAxisDisplayEnum.RF;
                extSrcNumUsed = ExtSrcEnum.ExtSrc1;
                conversionCalAvail = MixerConversionCalDirection.UNDEFINED;
                calPort = TransmissionPort.PORT_12;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Flag whether enable Up Converter. 
        /// </summary>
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

        /// <summary>
        /// Flag whether enable External Modular Baseband.  
        /// </summary>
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

        /// <summary>
        /// Get/set the feature of External Modular Baseband Band.  
        /// </summary>
        public ModularBand ModularBandCfg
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
        /// <summary>
        /// Get IF Signal Setup
        /// </summary>
        public IMixerSignalSetup IFSignal
        {
            get
            {
                return ifSignal;
            }
        }

        /// <summary>
        /// Get RF Signal Setup
        /// </summary>
        public IMixerSignalSetup RFSignal
        {
            get
            {
                return rfSignal;
            }
        }

        /// <summary>
        /// Get LO Signal Setup
        /// </summary>
        public IMixerLOSignalSetup LOSignal
        {
            get
            {
                return loSignal;
            }
        }

        /// <summary>
        /// channel number;
        /// </summary>
        public ChannelEnum ChannelNum
        {
            get
            {
                return chanNum;
            }
            internal set 
            { 
                // CurrentApp, TRApp and every calibrator write in this class look the channel up
                // from ChannelNum on each access. Changing it redirects all of them to the new
                // channel.
                chanNum = value; 
            }
        }

        /// <summary>
        /// Mixer with which conversion to measure (internal to external):
        /// internal = LO, IF = external; 
        /// external = LO, RF = internal
        /// </summary>
        public MixerConversion ConversionSel
        {
            // Stored and serialized with the mixer. The role-mapping code in this class branches
            // on EnableUpConverter rather than on this value.
            get
            {
                return conversionSel;
            }
            set
            {
                conversionSel = value;
            }
        }

        /// <summary>
        /// To check if the axis passed to IsDisplayXAxisValid is valid for display
        /// </summary>
        /// <param name="axis">the desired axis to check</param>
        /// <returns> true if ok false if not</returns>
        public bool IsDisplayXAxisValid(XAxisDisplayEnum axis)
        {
            // An axis is displayable only when its signal exists and is not on PM_CAL. For
            // example, RF on PM_CAL makes the RF axis invalid while IF and LO can still pass. Any
            // axis value other than IF, LO or RF matches no case and returns false.
            bool isValid = false;
            switch (axis)
            {
                case XAxisDisplayEnum.IF:
                    if (IFSignal != null)
                    {
                        if (IFSignal.Port != MixerPortSelection.PM_CAL)
                        {
                            isValid = true;
                        }
                    }
                    break;
                case XAxisDisplayEnum.LO:
                    if (LOSignal != null)
                    {
                        if (LOSignal.Port != MixerPortSelection.PM_CAL)
                        {
                            isValid = true;
                        }
                    }
                    break;
                case XAxisDisplayEnum.RF:
                    if (RFSignal != null)
                    {
                        if (RFSignal.Port != MixerPortSelection.PM_CAL)
                        {
                            isValid = true;
                        }
                    }
                    break;
            }
            return isValid;
        }

       
        /// <summary>
        /// x-axis display.
        /// </summary>
        public XAxisDisplayEnum DisplayXAxis
        {
            get
            {
                return xAxisDisplay;
            }
            set
            {
                xAxisDisplay = value;
            }
        }

        /// <summary>
        /// enable cal - read only.
        /// </summary>
        public bool AllowConversionGainCal
        {
            get
            {
                // Besides deserialization and cloning, ConfigureAndValidateSetup writes this after
                // the band is applied, copying the conversion-cal verdict held in the channel
                // configuration.
                return allowMixerConversionCal;
            }
            internal set
            {
                allowMixerConversionCal = value;
            }
        }

        /// <summary>
        /// Flag whether enable Enhanced Mixer Match Cal.
        /// </summary>
        public bool AllowEnhancedMatchCal
        {
            get
            {
                // Recomputed on every read from the current signal ports, the up-converter flag
                // and whether dual internal sources exist, so it follows later edits without being
                // cached.
                return MixerHelperFunctions.CheckIfCanEnableEnhancedMatchCal(this.RFSignal,
                    this.LOSignal, this.IFSignal, this.EnableUpConverter, MixerHelperFunctions.DualSourceAvailable());
            }
        }
        /// <summary>
        /// setup mixer
        /// </summary>
        /// <param name="chanHlp">Interface of chanHlp</param>
        internal void SetupMixer(IIWizardChanHelper chanHlp)
        {
            // Only the x-axis choice is taken from the wizard helper; its other settings are not
            // read here.
            xAxisDisplay = chanHlp.XAxisDisplay;
           
        }


        /// <summary>
        /// Get how many max points user can have.
        /// </summary>
        /// <returns></returns>
        public int GetMaxPointsAvailable()
        {
            // The ceiling is computed by the helper from the current LO, RF and IF setups on each
            // call. DataPoints itself is not clamped against it.
            return MixerHelperFunctions.GetMaxPointsAvailable(LOSignal,RFSignal,IFSignal);
        }

        /// <summary>
        /// number of data points.
        /// </summary>
        public int DataPoints
        {
            get
            {
                return dataPoints;
            }
            set
            {
                // No range check is made here. A count the channel cannot take shows up later in
                // ConfigureAndValidateSetup as OutOfRangeDataPoint.
                dataPoints = value;
            }
        }

        /// <summary>
        /// sweep type.
        /// </summary>
        public SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                try
                {
                    // Swept-frequency power sweeps and both segmented sweep types are rejected
                    // before anything changes, so sweepType and all signal modes stay as they
                    // were.
                    if ((value == SweepTypeEnum.PowerSweepSwpdPwr)
                        || (value == SweepTypeEnum.SegmentSweepFreq)
                        || (value == SweepTypeEnum.SegmentSweepPower))
                    {
                        throw new VNAArgumentException(ExceptionEnum.FalseArgument, 
                            "Mixer Setup not allowed for Power Sweep(Swept Freq) or Indexed Based Segmented Sweep.", "Not Allowed.");

                    }
                    // Mode coercion runs only on an actual change of sweep type. Moving to Power
                    // turns every Auto frequency mode to Fixed; moving to any other allowed type
                    // turns every Auto power mode to Fixed. Example: RF with frequency mode Auto
                    // and power mode Auto, switched from Frequency to Power, ends with frequency
                    // Fixed and power still Auto.
                    if (sweepType != value)
                    {
                        if (value == SweepTypeEnum.Power)
                        {
                            if (this.RFSignal.MixerMode == MixerMode.Auto)
                            { this.RFSignal.MixerMode = MixerMode.Fixed; }
                            if (this.IFSignal.MixerMode == MixerMode.Auto)
                            { this.IFSignal.MixerMode = MixerMode.Fixed; }
                            if (this.LOSignal.MixerMode == MixerMode.Auto)
                            { this.LOSignal.MixerMode = MixerMode.Fixed; }
                        }
                        else
                        {
                            if (this.RFSignal.PowerMixerMode == MixerMode.Auto)
                            { this.RFSignal.PowerMixerMode = MixerMode.Fixed; }
                            if (this.IFSignal.PowerMixerMode == MixerMode.Auto)
                            { this.IFSignal.PowerMixerMode = MixerMode.Fixed; }
                            if (this.LOSignal.PowerMixerMode == MixerMode.Auto)
                            { this.LOSignal.PowerMixerMode = MixerMode.Fixed; }
                        }
                       

                    }
                    sweepType = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// return which signal to use base on given Port
        /// </summary>
        /// <param name="config">mixer configuration</param>
        /// <param name="extSrcSignal">signal to use if it is set to either Ext1/2/3/4</param>
        /// <param name="srcSignal">signal to use if it is set to Either CW or Ext1/2/3/4</param>
        /// <param name="rcvrSignal">signal to use if it is signals to specify receiver</param>
        /// <param name="dutSignal">signal of the dut</param>
        /// <returns>signal type to use</returns>
        private MixerSignals SetSignalBaseOnSetup(IMixerConfig config, ref IMixerSignalSetup extSrcSignal, ref IMixerSignalSetup srcSignal, ref IMixerSignalSetup rcvrSignal,
            ref IMixerSignalSetup dutSignal)
        {
            // Single internal source mapping. The first signal found on an external source port,
            // checked in the order LO, RF, IF, becomes extSrcSignal, and the other two split into
            // source and receiver. Example: LO on an external port with the up converter off gives
            // ext LO, source RF, receiver IF, and RF is returned. ConfigureAndValidateSetup passes
            // signal1 as srcSignal, signal3 as rcvrSignal and the master signal as dutSignal.
            MixerSignals signalToUse = MixerSignals.RF;
            
            
            if (MixerHelperFunctions.isExternalSrcPort(config.LOSignal.Port))
            {
                extSrcSignal = config.LOSignal;
                if (config.EnableUpConverter)
                {
                    srcSignal = config.IFSignal;
                    rcvrSignal = config.RFSignal;

                }
                else
                {
                    srcSignal = config.RFSignal;
                    rcvrSignal = config.IFSignal;

                }
                

            }
            else if (MixerHelperFunctions.isExternalSrcPort(config.RFSignal.Port))
            {
                
                extSrcSignal = config.RFSignal;
                srcSignal = config.LOSignal;
                rcvrSignal = config.IFSignal;
            }
            else if (MixerHelperFunctions.isExternalSrcPort(config.IFSignal.Port))
            {
                
                extSrcSignal = config.IFSignal;
                rcvrSignal = config.RFSignal;
                srcSignal = config.LOSignal;
            }
            else
            {
                // With no signal on an external port, LO still takes the external-source role. RF
                // is the source and IF the receiver, unless up-conversion swaps them so that IF is
                // the source and RF the receiver.
                rcvrSignal = config.IFSignal;
                srcSignal = config.RFSignal;
                extSrcSignal = config.LOSignal;
                if (config.EnableUpConverter)
                {
                    rcvrSignal = config.RFSignal;
                    srcSignal = config.IFSignal;
                }
                if (MixerHelperFunctions.isExternalSrcPort(srcSignal.Port))
                {
                    srcSignal = config.LOSignal;
                    extSrcSignal = srcSignal;
                }
                

            }

            // The DUT output is always the chosen source signal, and that signal's type is
            // returned to the caller as the stimulus signal.
            dutSignal = srcSignal;
            signalToUse = srcSignal.Type;
            return signalToUse;

        }
        /**
         * currently for dual source measurement
         */
        private bool IsSource1Usage(MixerPortSelection p)
        {
            return MixerHelperFunctions.IsSource1Usage(p);
        }

        private bool IsSource2Usage(MixerPortSelection p)
        {
            return MixerHelperFunctions.IsSource2Usage(p);
        }
        private MixerSignals SetSignalBaseOnSetup
               (IMixerConfig config, ref IMixerSignalSetup extSrcSignal, 
               ref IMixerSignalSetup src1Signal, ref IMixerSignalSetup src2Signal, ref IMixerSignalSetup rcvrSignal, 
               ref IMixerSignalSetup multipleSourceMasterSignal,
               ref IntSrcStateEnum source1State, ref IntSrcStateEnum source2State)
        {
            // Dual internal source mapping. With up-conversion the aliases point at IF, LO and RF;
            // without it ifFreq points at RF and rfFreq at IF, so each branch below serves both
            // conversion directions. The top-level branch is chosen by where ifFreq sits: source
            // 1, source 2, an external port, or PM_CAL. Any output a branch does not assign keeps
            // whatever the caller passed in.
            IMixerSignalSetup ifFreq, loFreq, rfFreq;
            MixerSignals signalToUse;
            //assign first
            if (config.EnableUpConverter)
            {
                ifFreq = config.IFSignal;
                loFreq = config.LOSignal;
                rfFreq = config.RFSignal;
                signalToUse = MixerSignals.IF;
            }
            else
            {
                ifFreq = config.RFSignal;
                loFreq = config.LOSignal;
                rfFreq = config.IFSignal;
                signalToUse = MixerSignals.RF;
            }
            // ifFreq on source 1 makes ifFreq the default master and the returned type. The
            // remaining roles depend on where LO and rfFreq sit.
            if (IsSource1Usage(ifFreq.Port))
            {
                src1Signal = ifFreq;
                signalToUse = ifFreq.Type;
                multipleSourceMasterSignal = ifFreq;
                if (IsSource2Usage(loFreq.Port))
                {
                    src2Signal = loFreq;

                    //e.g ext1+ext2
                    //PM_1 + PM_0
                    //PM_0 + PM_1 
                    //PM_0 + PM_CAL/8 
                    if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                    {
                        extSrcSignal = rfFreq;
                        rcvrSignal = ifFreq;
                    }
                    //PR_1 + PM_0
                    else if (rfFreq.Port == MixerPortSelection.PR_1
                        || rfFreq.Port == MixerPortSelection.PR_2
                        || rfFreq.Port == MixerPortSelection.PM_0
                        || rfFreq.Port == MixerPortSelection.PM_1
                        || rfFreq.Port == MixerPortSelection.PM_2
                        || rfFreq.Port == MixerPortSelection.PM_3)
                    {
                        rcvrSignal = rfFreq;
                    }
                    //PM_0 + PM_1 + PM_CAL
                    else if (rfFreq.Port == MixerPortSelection.PM_CAL)
                    {
                        rcvrSignal = ifFreq;
                    }
                    //source control
                    source1State = IntSrcStateEnum.OFF;
                    // With LO on source 2, source 1 is switched off and source 2 set to ON_CD.
                    // When the external-ports test set is on, source 1 is set to ON_CD as well.
                    source2State = IntSrcStateEnum.ON_CD;
                    //in case of external port 
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        source1State = IntSrcStateEnum.ON_CD;


                    }
                }
                else
                {
                    //ext1+pm_0+ext2
                    //ext1+pm_0+pr
                    if (MixerHelperFunctions.isExternalSrcPort(loFreq.Port))
                    {
                        // LO is not on source 2 here. An external LO only takes the
                        // external-source role. An external rfFreq takes that role instead and
                        // also makes ifFreq both the second source and the receiver.
                        extSrcSignal = loFreq;
                    }
                    else if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                    {
                        extSrcSignal = rfFreq;
                        src2Signal = ifFreq;
                        rcvrSignal = ifFreq;
                    }

                    //ext1+pm_0+pm_n
                    if (rfFreq.Port == MixerPortSelection.PM_0
                        || rfFreq.Port == MixerPortSelection.PM_1
                        || rfFreq.Port == MixerPortSelection.PM_2
                        || rfFreq.Port == MixerPortSelection.PM_3)
                    {
                        // When rfFreq sits on a PM test port, the second source follows ifFreq if
                        // modular baseband is on and rfFreq otherwise. rfFreq is the receiver in
                        // both cases.
                        if (config.EnableModularBB)
                        {
                            src2Signal = ifFreq;
                        }
                        else
                        {
                            src2Signal = rfFreq;
                        }
                        rcvrSignal = rfFreq;
                    }
                    
                    else if (rfFreq.Port == MixerPortSelection.PR_1
                        || rfFreq.Port == MixerPortSelection.PR_2)
                    {
                        src2Signal = ifFreq;
                        rcvrSignal = rfFreq;

                    }
                    
                    else if (rfFreq.Port == MixerPortSelection.PM_CAL)
                    {
                        src2Signal = ifFreq;
                        rcvrSignal = ifFreq;

                    }

                    // In this branch LO does not use source 2, and both internal sources end up
                    // off.
                    source1State = IntSrcStateEnum.OFF;
                    source2State = IntSrcStateEnum.OFF;
                }




            }
            else if (IsSource2Usage(ifFreq.Port))
            {
                // ifFreq on source 2 mirrors the source 1 branch. When LO uses source 1, source 1
                // ends up ON_CD and source 2 OFF, with no test-set exception.
                src2Signal = ifFreq;
                signalToUse = ifFreq.Type;
                multipleSourceMasterSignal = ifFreq;
                if (IsSource1Usage(loFreq.Port))
                {
                    src1Signal = loFreq;
                    //e.g ext1+ext2
                    if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                    {
                        extSrcSignal = rfFreq;
                        rcvrSignal = ifFreq;
                    }
                    //PR_1 + PM_1
                    //PR_2 + PM_1
                    else if (rfFreq.Port == MixerPortSelection.PR_1
                        || rfFreq.Port == MixerPortSelection.PR_2
                        || rfFreq.Port == MixerPortSelection.PM_0
                        || rfFreq.Port == MixerPortSelection.PM_1
                        || rfFreq.Port == MixerPortSelection.PM_2
                        || rfFreq.Port == MixerPortSelection.PM_3)
                    {
                        rcvrSignal = rfFreq;
                    }
                    //PM_1 + PM_0 + PM_CAL
                    else if (rfFreq.Port == MixerPortSelection.PM_CAL)
                    {
                        rcvrSignal = ifFreq;
                    }

                    //source control
                    source1State = IntSrcStateEnum.ON_CD;
                    source2State = IntSrcStateEnum.OFF;
                }
                else
                {
                    //ext1+pm_1+ext2
                    //ext1+pm_1+pr
                    //these are impossible, since we should set to ext1+ext2 only.
                    if (MixerHelperFunctions.isExternalSrcPort(loFreq.Port))
                    {
                        extSrcSignal = loFreq;
                    }
                    else if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                    {
                        extSrcSignal = rfFreq;
                        src1Signal = ifFreq;
                        rcvrSignal = ifFreq;
                    }
                    //ext1+pm_1+pm_0
                    if (rfFreq.Port == MixerPortSelection.PM_0)
                    {
                        // Of the PM ports only PM_0 is matched for rfFreq in this chain. Any other
                        // port leaves src1Signal and rcvrSignal as the arms above set them, or
                        // unassigned.
                        src1Signal = rfFreq;
                        rcvrSignal = rfFreq;
                    }
                    //ext1+pm_1+pr
                    else if (rfFreq.Port == MixerPortSelection.PR_1
                        || rfFreq.Port == MixerPortSelection.PR_2)
                    {
                        src1Signal = ifFreq;
                        rcvrSignal = rfFreq;

                    }
                    //ext1+pm_1+pm_cal
                    else if (rfFreq.Port == MixerPortSelection.PM_CAL)
                    {
                        src1Signal = ifFreq;
                        rcvrSignal = ifFreq;

                    }

                    // Without LO on source 1, both internal sources end up off in this branch.
                    source1State = IntSrcStateEnum.OFF;
                    source2State = IntSrcStateEnum.OFF;


                }
            }
            else if (MixerHelperFunctions.isExternalSrcPort(ifFreq.Port))
            {
                // ifFreq on an external port makes LO the master and the returned type, and both
                // internal sources off. LO fills the source slot its own port uses. rfFreq fills
                // the other slot only on the matching PM port (PM_1 opposite source 1, PM_0
                // opposite source 2); otherwise LO fills both. The receiver is rfFreq, or LO when
                // rfFreq is on PM_CAL.
                extSrcSignal = ifFreq;
                signalToUse = loFreq.Type;
                multipleSourceMasterSignal = loFreq;

                source1State = IntSrcStateEnum.OFF;
                source2State = IntSrcStateEnum.OFF;

                if (IsSource1Usage(loFreq.Port))
                {
                    src1Signal = loFreq;

                    //case
                    //ext1 + pm_0 + pm_1:
                    //pm_1 should go to rcvr
                    if (rfFreq.Port == MixerPortSelection.PM_1)
                    {
                        src2Signal = rfFreq;
                        rcvrSignal = rfFreq;
                    }
                    else
                    {
                        src2Signal = loFreq;
                        if (rfFreq.Port == MixerPortSelection.PM_CAL)
                        {
                            rcvrSignal = loFreq;
                        }
                        else
                        {
                            rcvrSignal = rfFreq;
                        }
                    }



                }
                else
                {
                    src2Signal = loFreq;
                    if (rfFreq.Port == MixerPortSelection.PM_0)
                    {
                        src1Signal = rfFreq;
                        rcvrSignal = rfFreq;
                    }
                    else
                    {
                        src1Signal = loFreq;

                        if (rfFreq.Port == MixerPortSelection.PM_CAL)
                        {
                            rcvrSignal = loFreq;
                        }
                        else
                        {
                            rcvrSignal = rfFreq;
                        }
                    }



                }
            }
            else if (ifFreq.Port == MixerPortSelection.PM_CAL)
            {
                // ifFreq on PM_CAL makes LO the master by default, with both internal sources off.
                // LO on PM_0 or R1 takes source 1; LO on PM_1 or R2 takes source 2. rfFreq fills
                // the other slot only on the opposite PM port. An external rfFreq becomes the
                // external source, with LO as the receiver.
                signalToUse = loFreq.Type;
                multipleSourceMasterSignal = loFreq;
                //ext1+ pm_cal + pm_1
                source1State = IntSrcStateEnum.OFF;
                source2State = IntSrcStateEnum.OFF;
                if (loFreq.Port == MixerPortSelection.PM_0
                    || loFreq.Port == MixerPortSelection.R1)
                {
                    src1Signal = loFreq;
                    //ext1 + pm_cal + pm_1
                    if (rfFreq.Port == MixerPortSelection.PM_1)
                    {
                        src2Signal = rfFreq;
                        rcvrSignal = rfFreq;
                    }
                    else
                    {
                        src2Signal = loFreq;
                        //ext1 + pm_cal + ext2
                        if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                        {
                            rcvrSignal = loFreq;
                            extSrcSignal = rfFreq;
                        }
                        else
                        {
                            rcvrSignal = rfFreq;
                        }
                    }
                }
                //ext1 + pm_1 + pm_cal
                else if (loFreq.Port == MixerPortSelection.PM_1
                    || loFreq.Port == MixerPortSelection.R2)
                {
                    src2Signal = loFreq;
                    //ext1 + pm_cal + pm_0
                    if (rfFreq.Port == MixerPortSelection.PM_0)
                    {
                        src1Signal = rfFreq;
                        rcvrSignal = rfFreq;
                    }
                    else
                    {
                        src1Signal = loFreq;
                        //ext1 + pm_cal + ext2
                        if (MixerHelperFunctions.isExternalSrcPort(rfFreq.Port))
                        {
                            rcvrSignal = loFreq;
                            extSrcSignal = rfFreq;
                        }
                        else
                        {
                            rcvrSignal = rfFreq;
                        }
                    }
                }
                //PM_cal + ext1
                else if (MixerHelperFunctions.isExternalSrcPort(loFreq.Port))
                {
                    // An external LO with ifFreq on PM_CAL hands the master and the returned type
                    // to rfFreq, which is also the receiver. On PM_0 or PM_1, rfFreq fills both
                    // source slots; on PR_1 or PR_2, the external LO fills them.
                    extSrcSignal = loFreq;
                    rcvrSignal = rfFreq;
                    signalToUse = rfFreq.Type;
                    multipleSourceMasterSignal = rfFreq;
                    //ext1+PM_cal+pm_0
                    if (rfFreq.Port == MixerPortSelection.PM_0
                        || rfFreq.Port == MixerPortSelection.PM_1)
                    {
                        src1Signal = rfFreq;
                        src2Signal = rfFreq;
                    }
                    else if (rfFreq.Port == MixerPortSelection.PR_1
                        || rfFreq.Port == MixerPortSelection.PR_2)
                    {
                        src1Signal = loFreq;
                        src2Signal = loFreq;
                    }


                }
            }

            // Fallback master search. It runs only when the chosen master fails
            // IsValidMultipleSourceMasterSignal and has ifFreq's type. It tries rfFreq, then
            // loFreq, and returns to ifFreq if neither qualifies. Example: ifFreq master in CW
            // mode, rfFreq on PM_CAL and a swept LO make LO the master, and LO's type is returned.
            if (!IsValidMultipleSourceMasterSignal(multipleSourceMasterSignal) &&
                    multipleSourceMasterSignal.Type == ifFreq.Type)
            {
                signalToUse = rfFreq.Type;
                multipleSourceMasterSignal = rfFreq;
                if (!IsValidMultipleSourceMasterSignal(multipleSourceMasterSignal))
                {
                    signalToUse = loFreq.Type;
                    multipleSourceMasterSignal = loFreq;
                    if (!IsValidMultipleSourceMasterSignal(multipleSourceMasterSignal))
                    {
                        signalToUse = ifFreq.Type;
                        multipleSourceMasterSignal = ifFreq;
                    }
                }
            }
           

            
            return signalToUse;

        }

        private bool IsValidMultipleSourceMasterSignal(IMixerSignalSetup signal)
        {
            // A master must exist, must not be on PM_CAL, and must not be in CW mode according to
            // the helper's one-argument check.
            bool rtn = false;
            if (signal != null)
            {
                if (signal.Port != MixerPortSelection.PM_CAL
                    && !MixerHelperFunctions.GetAppropriateCwMode(signal))
                {
                    rtn = true;
                }

            }
            return rtn;
        }

        private void UpdateDualDrivingPorts(MixerPortSelection firstPort,
                                MixerPortSelection secondPort, ChannelEnum ch)
        {
            // The helper maps the two ports to a DualDrivePorts value, which is written directly
            // onto the channel in SystemControl.
            DualDrivePorts dualDrivingPorts =
                MixerHelperFunctions.GetAppropriateDualDrivePorts(firstPort, secondPort);
            SystemControl.Instance.ChannelCollection[ch].DualDrivingPorts = dualDrivingPorts;
        }

        /// <summary>
        /// execute to initialize and validate setup
        /// </summary>
        /// <returns>valid status.</returns>
        public MixerValidStatus ConfigureAndValidateSetup()
        {
            MixerValidStatus retVal = MixerValidStatus.VALID;

            // The helper first checks the setup against the chosen x-axis. Any status other than
            // VALID is returned as it is, and the channel is not touched.
            retVal = MixerHelperFunctions.ValidateSetup(this, xAxisDisplay);

            if (retVal == MixerValidStatus.VALID)
            {
                // This helper gathers the computed sweep, power, source, calibration and equation
                // settings. The channel's external sources, internal sources and band are
                // programmed from it only further down.
                WizardChanHelper config = new WizardChanHelper();
                
                IMixerSignalSetup signal1=null, signal2=null, signal3=null, 
                    multipleSourceMasterSignal = null,extSrcSignal = null;


                // Offsets start at 0 and divisors and multipliers at 1, which is the identity
                // relation to the master. The frequency calculation or the power-sweep branch then
                // overwrites them for each role.
                double signal1StartFreq=0, signal1StopFreq = 0, signal2StartFreq=0, signal2StopFreq=0,
                 signal3StartFreq=0, signal3StopFreq=0, 
                    extSrcStartFreq = 0, extSrcStopFreq = 0,
                    signal1Offset = 0, signal2Offset = 0, signal3Offset = 0, extSrcOffset = 0,
                    multipleSourceMasterSignalStartFreq = 0, 
                    multipleSourceMasterSignalStopFreq = 0;

                int signal1Divisor= 1, signal1Multiplier = 1, signal2Divisor=1, signal2Multiplier=1,
                    signal3Divisor = 1, signal3Multiplier = 1;

                bool signal1CwFlag=false, signal2CwFlag=false, signal3CwFlag=false,
                    extSrcCwFlag = false,
                    cw_traffic = false, dummySwitch = false;


                int extSrcDivisor = 1, extSrcMultiplier = 1;
                IntSrcStateEnum sour1State = IntSrcStateEnum.OFF;
                IntSrcStateEnum sour2State = IntSrcStateEnum.OFF;
                ChannelEnum ch = this.ChannelNum;
                config.SweepType = this.SweepType;
                config.NumPoints = this.DataPoints;
                config.XAxisDisplay = xAxisDisplay;


                // The x-axis is copied into a local because a property cannot be passed by ref.
                // The helper may replace it with a displayable axis; when no axis works, the
                // method returns InvalidXAxis before any role mapping.
                XAxisDisplayEnum tempXDisplay = config.XAxisDisplay;
                if (MixerHelperFunctions.ValidateAndGetAppropriateXAxisDisplay(ref tempXDisplay,
                    this.IFSignal, this.RFSignal, this.LOSignal))
                {
                    config.XAxisDisplay = tempXDisplay;
                }
                else
                {
                    retVal = MixerValidStatus.InvalidXAxis;
                    return retVal;
                }
                config.IsUsed = true;
                MixerSignals signalType = MixerSignals.RF;

                // Dual-source availability picks the role mapping. The dual form fills signal1 and
                // signal2 for the two internal sources, signal3 as receiver, and both source
                // states. The single form fills signal1 as source and signal3 as receiver; signal2
                // stays null and both source states stay OFF.
                cw_traffic = MixerHelperFunctions.DualSourceAvailable();

                //get signal base on which port to 
                if (cw_traffic)
                {
                    signalType = this.SetSignalBaseOnSetup(this, ref extSrcSignal,
                        ref signal1, ref signal2, ref signal3, ref multipleSourceMasterSignal,
                        ref sour1State, ref sour2State);
                }
                else
                {
                    signalType = this.SetSignalBaseOnSetup(this, ref extSrcSignal,
                            ref signal1, ref signal3, ref multipleSourceMasterSignal);
                }

                MixerDutType dut_type = MixerDutType.Normal;

                // For every sweep type except Power, the helper may replace the master signal and
                // the returned type with a more suitable DUT signal. For a power sweep the
                // mapping's choice stands.
                if (SweepType != SweepTypeEnum.Power)
                {
                    if (cw_traffic)
                    {
                        signalType = MixerHelperFunctions.GetAppropriateDutSignalForFreqSweep(signalType, ref multipleSourceMasterSignal,
                        this.enableUpConverter,
                        signal1, signal2, signal3, extSrcSignal, ref dut_type);
                    }
                    else
                    {
                        signalType = MixerHelperFunctions.GetAppropriateDutSignalForFreqSweep(signalType, ref multipleSourceMasterSignal,
                        signal1, signal3, extSrcSignal, ref dut_type);
                    }
                }

                // Each role is tagged with the equation source it feeds: both internal-source
                // roles RF, the receiver IF and the external source LO. These tags match the
                // MSEquations slots filled further down. The start and stop frequencies each role
                // needs come back through the ref arguments.
                if (signal1 != null)
                {
                    ((MixerSignal)signal1).MsEqnSrcEquivalent = MSEqnSrc.RF;
                    MixerHelperFunctions.GetFreqNeededPerSignal(signal1, ref signal1StartFreq, ref signal1StopFreq);
                }
                if (signal2 != null)
                {
                    ((MixerSignal)signal2).MsEqnSrcEquivalent = MSEqnSrc.RF;
                    MixerHelperFunctions.GetFreqNeededPerSignal(signal2, ref signal2StartFreq, ref signal2StopFreq);
                }
                if (signal3 != null)
                {
                    ((MixerSignal)signal3).MsEqnSrcEquivalent = MSEqnSrc.IF;
                    MixerHelperFunctions.GetFreqNeededPerSignal(signal3, ref signal3StartFreq, ref signal3StopFreq);
                }

                if (extSrcSignal != null)
                {
                    ((MixerSignal)extSrcSignal).MsEqnSrcEquivalent = MSEqnSrc.LO;
                    MixerHelperFunctions.GetFreqNeededPerSignal(extSrcSignal, ref extSrcStartFreq, ref extSrcStopFreq);
                }
                if (multipleSourceMasterSignal != null)
                {
                    MixerHelperFunctions.GetFreqNeededPerSignal(multipleSourceMasterSignal, ref multipleSourceMasterSignalStartFreq, ref multipleSourceMasterSignalStopFreq);

                }

                bool canEnableMMC = false;
                MixerConversionCalDirection calDirection = MixerConversionCalDirection.UNDEFINED;
             
                TransmissionPort newCalPort = TransmissionPort.UNDEFINED;
                IMixerSignalSetup signalToCheckForConversionCal;
                if (cw_traffic)
                {
                    canEnableMMC = MixerHelperFunctions.CheckIfCanEnableConversionCal(
                                        this.RFSignal, this.LOSignal, this.IFSignal, this.enableUpConverter, ref calDirection, ref newCalPort);
                }
                else
                {
                    // The single-source check sees only the source and receiver roles and leaves
                    // the direction to be derived below. The dual-source check above looks at all
                    // three signals and returns the direction itself.
                    canEnableMMC = MixerHelperFunctions.CheckIfCanEnableConversionCal(signal1, signal3, ref newCalPort);
                    signalToCheckForConversionCal = null;
                    IMixerSignalSetup loSignal = null;

                    signalToCheckForConversionCal = signal1;
                    loSignal = signal3;

                    //in case of ext + pm_n, pm_n + ext,(has conversion cal)
                    //pm_n + ext3rd
                    //internal to external conversion cal.
                    if (MixerHelperFunctions.IsOrdinaryPort(signalToCheckForConversionCal.Port))
                    {
                        // The direction comes from enum order. When the source role sits on an
                        // ordinary port listed before the receiver's port, the result is
                        // EXTERNAL_CONVERSION; otherwise it is INTERNAL_CONVERSION. A source on a
                        // non-ordinary port leaves the direction UNDEFINED.
                        if (signalToCheckForConversionCal.Port < loSignal.Port)
                        {
                            calDirection = MixerConversionCalDirection.EXTERNAL_CONVERSION;
                        }
                        else
                        {
                            calDirection = MixerConversionCalDirection.INTERNAL_CONVERSION;
                        }
                    }
                }

                // These verdicts later drive the calibrator types and port, and
                // AllowConversionGainCal once the band is applied.
                config.CalPort = newCalPort;
                config.CanEnabledMixerConversion = canEnableMMC;
                config.ConversionCalSel = calDirection;
                // Frequency attributes relate each role to the master sweep. They are only
                // computed for a swept or stepped frequency sweep; every other type takes the CW
                // branch below.
                if (SweepType == SweepTypeEnum.Frequency || SweepType == SweepTypeEnum.FrequencyStepped)
                {
                    // The relation is computed only when the returned type is LO, IF or RF. Each
                    // role, null or not, is passed to the helper with the master's start and stop
                    // range. The helper fills in the role's divisor, multiplier, offset and CW
                    // flag.
                    if (signalType == MixerSignals.LO
                        || signalType == MixerSignals.IF
                        || signalType == MixerSignals.RF)
                    {
                        MixerHelperFunctions.CalculateSignalFrequencyAttributes(
                            multipleSourceMasterSignal, multipleSourceMasterSignalStartFreq, multipleSourceMasterSignalStopFreq,
                            signal1, signal1StartFreq, signal1StopFreq,
                            ref signal1Divisor, ref signal1Multiplier,
                            ref signal1Offset, ref signal1CwFlag);
                        MixerHelperFunctions.CalculateSignalFrequencyAttributes(
                            multipleSourceMasterSignal, multipleSourceMasterSignalStartFreq, multipleSourceMasterSignalStopFreq,
                            signal2, signal2StartFreq, signal2StopFreq,
                            ref signal2Divisor, ref signal2Multiplier,
                            ref signal2Offset, ref signal2CwFlag);
                        MixerHelperFunctions.CalculateSignalFrequencyAttributes(
                            multipleSourceMasterSignal, multipleSourceMasterSignalStartFreq, multipleSourceMasterSignalStopFreq,
                            signal3, signal3StartFreq, signal3StopFreq,
                            ref signal3Divisor, ref signal3Multiplier,
                            ref signal3Offset, ref signal3CwFlag);
                        MixerHelperFunctions.CalculateSignalFrequencyAttributes(
                            multipleSourceMasterSignal, multipleSourceMasterSignalStartFreq, multipleSourceMasterSignalStopFreq,
                            extSrcSignal, extSrcStartFreq, extSrcStopFreq,
                            ref extSrcDivisor, ref extSrcMultiplier,
                            ref extSrcOffset, ref extSrcCwFlag);
                    }
                }
                else
                {
                    //in case of Power sweep, freq is always CW Frequency.
                    signal1Offset = 0;
                    // Every role becomes a fixed frequency: divisor and multiplier 1, CW flag on,
                    // and an offset equal to its own CW frequency. A role on PM_CAL keeps offset
                    // 0. Example: a receiver with CW 2000000000 on PM_1 gets offset 2000000000.
                    signal1Divisor = 1;
                    signal1Multiplier = 1;
                    signal1CwFlag = true;

                    signal2Offset = 0;
                    signal2Divisor = 1;
                    signal2Multiplier = 1;
                    signal2CwFlag = true;

                    signal3Offset = 0;
                    signal3Divisor = 1;
                    signal3Multiplier = 1;
                    signal3CwFlag = true;

                    extSrcOffset = 0;
                    extSrcDivisor = 1;
                    extSrcMultiplier = 1;
                    extSrcCwFlag = true;

                    // signal1 and signal3 are read without a null test here, so the mapping must
                    // have set both. signal2 and the external source may be null.
                    if (signal1.Port != MixerPortSelection.PM_CAL)
                    {
                        signal1Offset = signal1.CWFreq;
                    }
                    if (signal2 != null)
                    {
                        if (signal2.Port != MixerPortSelection.PM_CAL)
                        {
                            signal2Offset = signal2.CWFreq;
                        }
                    }
                    if (signal3.Port != MixerPortSelection.PM_CAL)
                    {
                        signal3Offset = signal3.CWFreq;
                    }
                    if (extSrcSignal != null)
                    {
                        if (extSrcSignal.Port != MixerPortSelection.PM_CAL)
                        {
                            extSrcOffset = extSrcSignal.CWFreq;
                        }
                    }
                }

                if (extSrcSignal != null)
                {
                    // The external source is configured only when its signal really sits on an
                    // external source port. The matching ExtSrcEnum is recorded both in the
                    // configuration and in ExtSrcNumUsed.
                    if (extSrcSignal.Port != MixerPortSelection.PM_CAL
                        && MixerHelperFunctions.isExternalSrcPort(extSrcSignal.Port))
                    {
                        ExtSrcEnum source = MixerHelperFunctions.GetExtSrcAssociateWithMixerPort(extSrcSignal.Port);
                        config.IsAnySrcActive = true;
                        config.ExtSrcNum = source;
                        this.ExtSrcNumUsed = source;
                        // Outside a power sweep the external source runs at fixed CW power. In a
                        // power sweep, AutoRange defers to PowerAutoMixerMode; Fixed then keeps
                        // the CW power, and Auto gives a start and stop power list. Any other mode
                        // leaves the configuration's external power fields unchanged.
                        if (SweepType != SweepTypeEnum.Power)
                        {
                            config.ExtSrcStartPower = extSrcSignal.CwPower;
                            config.UseExtPowerList = false;
                        }
                        else
                        {
                            MixerMode powerMode;
                            powerMode = extSrcSignal.PowerMixerMode;
                            if (powerMode == MixerMode.AutoRange)
                            {
                                powerMode = extSrcSignal.PowerAutoMixerMode;
                            }
                            switch (powerMode)
                            {
                                case MixerMode.Fixed:
                                    config.ExtSrcStartPower = extSrcSignal.CwPower;
                                    config.UseExtPowerList = false;
                                    break;
                                case MixerMode.Auto:
                                    config.ExtSrcStartPower = extSrcSignal.StartPwr;
                                    config.ExtSrcStopPower = extSrcSignal.StopPwr;
                                    config.UseExtPowerList = true;
                                    break;
                            }
                        }
                    }
                }
                // Power setup pass. The receiver side (RF, or IF when up-converting) and then LO
                // each get a port power entry when they are on neither PM_CAL nor an external
                // port. The variable rcvrSignal is reused for LO. Each signal sets at most one of
                // these flags, according to the internal source its port uses.
                bool signal1IsSrc = false;
                bool signal2IsSrc = false;

                IMixerSignalSetup rcvrSignal = this.RFSignal;
                if (this.EnableUpConverter)
                {
                    rcvrSignal = this.IFSignal;
                }
                if (rcvrSignal.Port != MixerPortSelection.PM_CAL)
                {
                    if (!MixerHelperFunctions.isExternalSrcPort(rcvrSignal.Port))
                    {
                        if (IsSource1Usage(rcvrSignal.Port))
                        {
                            signal1IsSrc = true;
                        }
                        else if (IsSource2Usage(rcvrSignal.Port))
                        {
                            signal2IsSrc = true;
                        }
                        // The port power entry uses the signal's start, stop and CW power, with a
                        // mode the helper picks from the sweep type. Modular baseband adds a
                        // second entry for the range above the breakpoint.
                        config.SetPowerSetup(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(rcvrSignal.Port), rcvrSignal.StartPwr,
                            rcvrSignal.StopPwr, rcvrSignal.CwPower,
                             MixerHelperFunctions.GetAppropriatePowerMode(this.SweepType, rcvrSignal));
                        if (this.enableModularBB)
                        {
                            config.SetPowerSetupAboveCondorBreakPoint(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(rcvrSignal.Port), rcvrSignal.StartPwrAboveCondorBreakPoint,
                               rcvrSignal.StopPwrAboveCondorBreakPoint, rcvrSignal.CwPowerAboveCondorBreakPoint);

                        }
                    }
                }
                rcvrSignal = this.LOSignal;

                if (rcvrSignal.Port != MixerPortSelection.PM_CAL)
                {
                    if (!MixerHelperFunctions.isExternalSrcPort(rcvrSignal.Port))
                    {
                        if (IsSource1Usage(rcvrSignal.Port))
                        {
                            signal1IsSrc = true;
                        }
                        else if (IsSource2Usage(rcvrSignal.Port))
                        {
                            signal2IsSrc = true;
                        }
                        config.SetPowerSetup(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(rcvrSignal.Port), rcvrSignal.StartPwr,
                            rcvrSignal.StopPwr, rcvrSignal.CwPower,
                             MixerHelperFunctions.GetAppropriatePowerMode(this.SweepType, rcvrSignal));
                        if (this.enableModularBB)
                        {
                            config.SetPowerSetupAboveCondorBreakPoint(MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(rcvrSignal.Port), rcvrSignal.StartPwrAboveCondorBreakPoint,
                               rcvrSignal.StopPwrAboveCondorBreakPoint, rcvrSignal.CwPowerAboveCondorBreakPoint);

                        }
                    }
                }
             

                // Both flags can be true only when one signal uses source 1 and the other uses
                // source 2. Example: receiver on a source 1 port and LO on a source 2 port give
                // dummySwitch true, which SetupPower receives later.
                if (cw_traffic)
                {
                    if (signal1IsSrc)
                    {
                        if (signal2IsSrc)
                        {
                            dummySwitch = true;
                        }
                    }
                }

                // The master signal is dereferenced here, so it must be set by now. Its type
                // becomes the DUT axis, which is copied into dutChosen after power setup.
                config.DutChosen = MixerHelperFunctions.ConvertMixerSignalsToXAxisDisplay(multipleSourceMasterSignal.Type);

                bool cwMode = MixerHelperFunctions.GetAppropriateCwMode(multipleSourceMasterSignal, this.SweepType);
                // The channel frequency comes from the master: its start and stop when swept, or
                // its CW frequency when the helper reports CW mode for this sweep type.
                config.SetFreqVal(multipleSourceMasterSignal.StartFreq, multipleSourceMasterSignal.StopFreq, multipleSourceMasterSignal.CWFreq, cwMode);

                
                if (multipleSourceMasterSignal != null)
                {
                    if (!cwMode)
                    {
                        config.MsBand.StartFreq = multipleSourceMasterSignal.StartFreq;
                        config.MsBand.StopFreq = multipleSourceMasterSignal.StopFreq;
                    }
                    else
                    {
                        // In CW mode the band runs from the CW frequency to 2 above it. For
                        // example, a CW of 1000000000 gives 1000000000 to 1000000002.
                        config.MsBand.StartFreq = multipleSourceMasterSignal.CWFreq;
                        config.MsBand.StopFreq = multipleSourceMasterSignal.CWFreq + 2;
                    }
                }

                ((IModularExtModuleCtrl)config.MsBand.ModularBBExtModuleCtrl).ExtModularCtrlBitEn = EnableModularBB;
                // The module control bit follows EnableModularBB. When it is on, the control type
                // is derived from ModularBandCfg; otherwise it is NONE.
                if (this.EnableModularBB)
                {
                    config.ExtModuleCtrlType = HelperFunctions.GetAppropriateExtModuleCntrlType(this.ModularBandCfg);
                    ((IModularExtModuleCtrl)config.MsBand.ModularBBExtModuleCtrl).ExtModularCtrlBitEn = true;

                }
                else
                {
                    config.ExtModuleCtrlType = ExtModuleCtrlType.NONE;
                }



                IMSEqnInfo tmpInfo = null;

                // Equation slots are filled as follows: signal1 goes to RF/CW, signal2 to RF/CW2,
                // and the receiver to IF/CW and, with identical values, IF2/CW. The external
                // source goes to the LO slot indexed by config.ExtSrcNum, which is assigned above
                // only when that signal is on an external port.
                if (signal1 != null)
                {
                    tmpInfo = config.MsBand.MSEquations[MSEqnSrc.RF][SrcEnum.CW];
                    tmpInfo.CwFlag = signal1CwFlag;
                    tmpInfo.Divisor = signal1Divisor;
                    tmpInfo.Multiplier = signal1Multiplier;
                    tmpInfo.Offset = signal1Offset;

                }

                if (signal2 != null)
                {
                    tmpInfo = config.MsBand.MSEquations[MSEqnSrc.RF][SrcEnum.CW2];
                    tmpInfo.CwFlag = signal2CwFlag;
                    tmpInfo.Divisor = signal2Divisor;
                    tmpInfo.Multiplier = signal2Multiplier;
                    tmpInfo.Offset = signal2Offset;

                }
                if (signal3 != null)
                {
                    tmpInfo = config.MsBand.MSEquations[MSEqnSrc.IF][SrcEnum.CW];
                    tmpInfo.CwFlag = signal3CwFlag;
                    tmpInfo.Divisor = signal3Divisor;
                    tmpInfo.Multiplier = signal3Multiplier;
                    tmpInfo.Offset = signal3Offset;

                    tmpInfo = config.MsBand.MSEquations[MSEqnSrc.IF2][SrcEnum.CW];
                    tmpInfo.CwFlag = signal3CwFlag;
                    tmpInfo.Divisor = signal3Divisor;
                    tmpInfo.Multiplier = signal3Multiplier;
                    tmpInfo.Offset = signal3Offset;
                }
                if (extSrcSignal != null)
                {
                    tmpInfo = config.MsBand.MSEquations[MSEqnSrc.LO][config.ExtSrcNum];
                    tmpInfo.CwFlag = extSrcCwFlag;
                    tmpInfo.Divisor = extSrcDivisor;
                    tmpInfo.Multiplier = extSrcMultiplier;
                    tmpInfo.Offset = extSrcOffset;
                }
                try
                {
                    // Each external source 1 to 4 that is active on the channel is deactivated
                    // before SetupExtSrc runs, and SetupExtSrc's status replaces retVal. An
                    // exception here leaves retVal at its earlier value.
                    for (ExtSrcEnum source = ExtSrcEnum.ExtSrc1; source <= ExtSrcEnum.ExtSrc4; source++)
                    {
                        if (SystemControl.Instance.ChannelCollection[ch].ExternalSrcControl[source].IsActive)
                        {
                            SystemControl.Instance.ChannelCollection[ch].ExternalSrcControl[source].IsActive = false;
                        }
                    }
                    retVal = MixerHelperFunctions.SetupExtSrc(config, ch, this.SweepType);
                }
                catch (Exception) { }


                // In dual mode the computed internal source states are applied to the channel.
                // With the external-ports test set on, the dual driving ports are derived from the
                // receiver side (RF, or IF when up-converting) and LO.
                if (cw_traffic)
                {
                    SystemControl.Instance.ChannelCollection[ch].InternalSrcControl[IntSrcEnum.SOURCE1].IntSrcState = sour1State;
                    SystemControl.Instance.ChannelCollection[ch].InternalSrcControl[IntSrcEnum.SOURCE2].IntSrcState = sour2State;
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        MixerPortSelection firstPort = this.RFSignal.Port;
                        if (EnableUpConverter)
                        {
                            firstPort = this.IFSignal.Port;
                        }
                        UpdateDualDrivingPorts(firstPort, this.LOSignal.Port, ch);
                    }
                }
                if (retVal == MixerValidStatus.VALID)
                {
                    // Any exception in the band, calibrator, sweep or final steps sets
                    // InvalidGeneral. Channel settings already written before the exception remain
                    // in place.
                    try
                    {
                        // A failed band setup sets InvalidGeneral but the remaining steps still
                        // run. That status survives because the power step below only replaces
                        // VALID.
                        if (!((MultipleSourceControl)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.MultipleSource).SetupUpMixerBand(config))
                        {
                            retVal = MixerValidStatus.InvalidGeneral;
                        }

                        // The conversion-cal permission is taken from the configuration after the
                        // band setup call.
                        this.allowMixerConversionCal = config.CanEnabledMixerConversion;

                        SystemControl.Instance.ChannelCollection[ch].
                            TransmisionReflection.AppConfigType = AppConfigType.MultipleSource;
                        ITransmissionReflection TRApp = SystemControl.Instance.ChannelCollection[ch].TransmisionReflection;

                        TRApp.SweepType = this.SweepType;

                        //just initial calibrator
                        MixerGainType gainType = MixerGainType.UP;
                        // The calibrator defaults to UP gain and IF match; INTERNAL_CONVERSION
                        // switches both to their LO forms. The cal port goes into the field
                        // directly, bypassing the CalPort setter, and into the PORT_12 gain
                        // subset.
                        MixerMatchCalType matchType = MixerMatchCalType.Mixer_Gain_IF;
                        if (config.ConversionCalSel == MixerConversionCalDirection.INTERNAL_CONVERSION)
                        {
                            gainType = MixerGainType.LO;
                            matchType = MixerMatchCalType.Mixer_Gain_LO;
                        }
                        calPort = config.CalPort;
                        TRApp.RFCalibrator.MixerGainCalSubSet.Collection[TransmissionPort.PORT_12].CalPorts = config.CalPort;
                        TRApp.RFCalibrator.MixerGainCalSubSet.Collection[TransmissionPort.PORT_12].CalType = gainType;

                        TRApp.RFCalibrator.MixerMatchCalSubSet[0].CalType = matchType;




                        // Frequency and stepped sweeps program the linear frequency sweep. Every
                        // other type programs the linear power sweep with the configuration's
                        // point count and CW frequency.
                        if (this.SweepType == SweepTypeEnum.Frequency || this.SweepType == SweepTypeEnum.FrequencyStepped)
                        {
                            if (CurrentApp.AppAccessPoint.IsCwDigitizerApp)
                            {
                                try
                                {
                                    // For a CW digitizer app, the point count goes to both the
                                    // frequency sweep and CW mode before any frequency value. A
                                    // rejected count sets OutOfRangeDataPoint and execution
                                    // continues. In the swept case the CW frequency tracks the
                                    // start frequency and IsCwOn is left as it was.
                                    TRApp.LinearFrequencySweep.Frequency.NumPoints = config.NumPoints;
                                    TRApp.LinearFrequencySweep.CwMode.NumPoints = config.NumPoints;
                                }
                                catch (Exception) { retVal = MixerValidStatus.OutOfRangeDataPoint; };
                                if (config.CwMode)
                                {
                                    TRApp.LinearFrequencySweep.Frequency.StartFreq = config.CwFreq;
                                    TRApp.LinearFrequencySweep.CwMode.IsCwOn = true;
                                    TRApp.LinearFrequencySweep.CwMode.CwFrequency = config.CwFreq;
                                }
                                else
                                {
                                    TRApp.LinearFrequencySweep.Frequency.StartFreq = config.StartFreq;
                                    TRApp.LinearFrequencySweep.Frequency.StopFreq = config.StopFreq;
                                    TRApp.LinearFrequencySweep.CwMode.CwFrequency = config.StartFreq;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // In other apps only the frequency sweep gets the count up
                                    // front. CW mode gets it only when CW is on, and a swept setup
                                    // explicitly turns CW off.
                                    TRApp.LinearFrequencySweep.Frequency.NumPoints = config.NumPoints;
                                }
                                catch (Exception) { retVal = MixerValidStatus.OutOfRangeDataPoint; };
                                if (config.CwMode)
                                {
                                    TRApp.LinearFrequencySweep.Frequency.StartFreq = config.CwFreq;
                                    TRApp.LinearFrequencySweep.CwMode.IsCwOn = true;
                                    TRApp.LinearFrequencySweep.CwMode.CwFrequency = config.CwFreq;
                                    TRApp.LinearFrequencySweep.CwMode.NumPoints = config.NumPoints;
                                }
                                else
                                {
                                    TRApp.LinearFrequencySweep.Frequency.StartFreq = config.StartFreq;
                                    TRApp.LinearFrequencySweep.Frequency.StopFreq = config.StopFreq;
                                    //all other settings are default
                                    TRApp.LinearFrequencySweep.CwMode.IsCwOn = false;
                                }
                            }


                        }
                        else
                        {
                            TRApp.LinearPowerSweep.NumPoints = config.NumPoints;
                            TRApp.LinearPowerSweep.FrequencyUsed = config.CwFreq;

                        }

                        //setup power must go after freq.
                        try
                        {
                            // Power is set last because it depends on the frequency setup already
                            // being in place. Its status replaces retVal only if no earlier step
                            // failed.
                            MixerValidStatus powerStatus = MixerHelperFunctions.SetupPower(config, ch, dummySwitch,
                                SystemControl.Instance.Configuration.IsExternalPortsTestSetOn,
                                EnableModularBB);
                            if (retVal == MixerValidStatus.VALID)
                            {
                                retVal = powerStatus;
                            }

                            // dutChosen is updated only when SetupPower returns without throwing.
                            dutChosen = config.DutChosen;
                        }
                        catch (Exception) { }




                        // DoneEditingFromMixerSetup runs only when every step above left the
                        // status VALID.
                        if (retVal == MixerValidStatus.VALID)
                        {
                            ((MixerController)SystemControl.Instance.MixerController).DoneEditingFromMixerSetup(ch);
                        }
                    }
                    catch (Exception) { retVal = MixerValidStatus.InvalidGeneral; }
                }
            }
            return retVal;
        }

        private IIApplicationAccessPoint AccessPoint
        {
            get
            {
                // Casts the current application's access point to the internal interface on each
                // read.
                return (IIApplicationAccessPoint)CurrentApp.AppAccessPoint;
            }
        }
        private IApplication CurrentApp
        {
            get
            {
                // Looked up from SystemControl on every access, so it always follows the current
                // ChannelNum.
                return SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication;
            }
        }

        /// <summary>
        /// assign signal
        /// </summary>
        /// <param name="signal">Settings</param>
        /// <param name="type">Sweep type</param>
        private void AssignSignalUsingCurrentApp(IMixerSignalSetup signal, SweepTypeEnum type)
        {
            PortNumberEnum PortNumber = PortNumberEnum.PORT1;
            // Only signals on PM_0 to PM_3 are updated; this range test relies on those enum
            // values being consecutive. Any other port leaves the signal untouched. PM_0 keeps the
            // default PORT1, and PM_1 to PM_3 map to PORT2 to PORT4.
            if ((signal.Port >= MixerPortSelection.PM_0)
             && (signal.Port <= MixerPortSelection.PM_3))
            {
                
                if (signal.Port == MixerPortSelection.PM_1)
                {
                    PortNumber = PortNumberEnum.PORT2;
                }
                else if (signal.Port == MixerPortSelection.PM_2)
                {
                    PortNumber = PortNumberEnum.PORT3;
                }
                else if (signal.Port == MixerPortSelection.PM_3)
                {
                    PortNumber = PortNumberEnum.PORT4;
                }
                if (type == SweepTypeEnum.Frequency
                    || type == SweepTypeEnum.FrequencyStepped)
                {

                    // For frequency sweeps the frequency mode follows the channel's CW state, and
                    // the CW, start and stop frequencies are copied. The power mode is set to
                    // Fixed, and the CW power is read from the port power list at index
                    // (int)PortNumber.
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn)
                    {
                        signal.MixerMode = MixerMode.Fixed;
                    }
                    else
                    {
                        signal.MixerMode = MixerMode.Auto;
                    }
                    signal.CWFreq = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
                    signal.StartFreq = CurrentApp.LinearFrequencySweep.Start;
                    signal.StopFreq = CurrentApp.LinearFrequencySweep.Stop;
                    signal.PowerMixerMode = MixerMode.Fixed;
                    signal.CwPower = ((PortPowerCollection)TRApp.LinearFrequencySweep.PortPowerCollection).PortPowers[(int)PortNumber].SourcePower;
                }
                else if (type == SweepTypeEnum.Power)
                {
                    // For a power sweep the frequency is fixed at the sweep's frequency. The power
                    // mode is Fixed when single power is on and Auto otherwise, and start, stop
                    // and single power values are copied.
                    signal.MixerMode = MixerMode.Fixed;
                    signal.CWFreq = TRApp.LinearPowerSweep.FrequencyUsed;

                    IPowerSweepPortPower portPower = ((PowerSweepPortPowerCollection)TRApp.LinearPowerSweep.PowerSweepPortPowerCollection).PortPowers[(int)PortNumber];
                    if (portPower.IsSinglePowerOn)
                    {

                        signal.PowerMixerMode = MixerMode.Fixed;
                    }
                    else
                    {
                        signal.PowerMixerMode = MixerMode.Auto;
                    }
                    signal.StartPwr = portPower.StartPower;
                    signal.StopPwr = portPower.StopPower;
                    signal.CwPower = portPower.SinglePowerValue;
                }

            }
        }

        private ITransmissionReflection TRApp
        {
            get
            {
                // Looked up from SystemControl on every access, like CurrentApp.
                return SystemControl.Instance.ChannelCollection[ChannelNum].TransmisionReflection;
            }
        }
        /// <summary>
        /// Run this function to specify to use current channel settings.
        /// 
        /// </summary>
        /// <returns></returns>
        public MixerValidStatus ConfigureSetupWithCurrentChannelInfo()
        {
            MixerValidStatus rtn = MixerValidStatus.VALID;
            // Only a PresetFull mixer may pull its settings from the channel; any other creation
            // type throws.
            if (this.type == CreationType.PresetFull)
            {
                // Segmented sweeps are refused with a status before anything on the mixer changes.
                if (CurrentApp.SweepType == SweepTypeEnum.SegmentSweepFreq
                     || CurrentApp.SweepType == SweepTypeEnum.SegmentSweepPower)
                {
                    rtn = MixerValidStatus.InvalidSegmentedSweepType;
                    return rtn;
                }
                // SweepType is set before the signals are assigned, so the setter's Auto-to-Fixed
                // coercion runs first and the values copied from the channel win. A
                // swept-frequency power sweep on the channel makes the setter throw here.
                this.SweepType = CurrentApp.SweepType;
                this.AssignSignalUsingCurrentApp(this.RFSignal, SweepType);
                this.AssignSignalUsingCurrentApp(this.IFSignal, SweepType);
                this.AssignSignalUsingCurrentApp(this.LOSignal, SweepType);

                switch (SweepType)
                {
                    // Points come from CW mode when CW is on, otherwise from the frequency sweep,
                    // or from the power sweep for Power. Any other sweep type leaves DataPoints
                    // unchanged.
                    case SweepTypeEnum.Frequency:
                    case SweepTypeEnum.FrequencyStepped:
                        if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn)
                        {
                            this.DataPoints = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
                        }
                        else
                        {
                            this.DataPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                        }
                        break;
                    case SweepTypeEnum.Power:
                        this.DataPoints = TRApp.LinearPowerSweep.NumPoints;
                        break;

                }

            }
            
            else
            {
                throw new VNAArgumentException(ExceptionEnum.FalseArgument,
                            "Call not allowed in apply band.", "Not Allowed.");
            }
            return rtn;
        }

        /// <summary>
        /// which trace among 3 display axis is dut trace
        /// </summary>
        public XAxisDisplayEnum DutChosen
        {
            get
            {
                return dutChosen;
            }
            set
            {
                dutChosen = value;
            }
        }

        

        /// <summary>
        /// which external source is used in mixer setup.
        /// </summary>
        public ExtSrcEnum ExtSrcNumUsed
        {
            get
            {
                return extSrcNumUsed;
            }
            internal set
            {
                extSrcNumUsed = value;
            }
        }

        /// <summary>
        /// whether if you can do mixer conversion cal
        /// it depends on LO, IF, RF to do mixer conversion cal.
        /// </summary>
        public MixerConversionCalDirection ConversionCalAvail
        {
            get
            {
                return conversionCalAvail;
            }
            internal set
            {
                conversionCalAvail = value;
                // Only ApplyBand mixers write to the channel calibrator. EXTERNAL_CONVERSION
                // selects UP gain and IF match; INTERNAL_CONVERSION selects the LO forms of both;
                // UNDEFINED changes nothing there. Exceptions from the channel are caught, and the
                // field keeps the new value.
                if (type == CreationType.ApplyBand)
                {
                    try
                    {
                        if (value == MixerConversionCalDirection.EXTERNAL_CONVERSION)
                        {
                            SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.
                                AppAccessPoint.TrCalibrator.MixerGainCalSubSet[TransmissionPort.PORT_12].CalType
                                = MixerGainType.UP;
                            SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.
                            AppAccessPoint.TrCalibrator.MixerMatchCalSubSet[0].CalType
                                = MixerMatchCalType.Mixer_Gain_IF;
                        }
                        else if (value == MixerConversionCalDirection.INTERNAL_CONVERSION)
                        {
                            SystemControl.Instance.ChannelCollection[
                                    ChannelNum].CurrentApplication
                                .AppAccessPoint.TrCalibrator.MixerGainCalSubSet[TransmissionPort.PORT_12].CalType
                                = MixerGainType.LO;
                            SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.
                                AppAccessPoint.TrCalibrator.MixerMatchCalSubSet[0].CalType
                                = MixerMatchCalType.Mixer_Gain_LO;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// cal port for mixer conversion cal.
        /// </summary>
        public TransmissionPort CalPort
        {
            get
            {
                return calPort;
            }
            internal set
            {
                calPort = value;
                // For ApplyBand mixers the port is written to both the gain and match subsets.
                // There is no catch here, so a channel error reaches the caller after the field
                // has already changed.
                if (type == CreationType.ApplyBand)
                {
                    SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.
                    AppAccessPoint.TrCalibrator.MixerGainCalSubSet[TransmissionPort.PORT_12].CalPorts = calPort;
                    SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.
                    AppAccessPoint.TrCalibrator.MixerMatchCalSubSet[0].CalPorts = calPort;
                }

            }
        }

        public void SetMixerModeAppropriatelyOnEntering()
        {
            // On entry in a CW digitizer application, every Auto frequency mode becomes Fixed.
            // Power modes and other applications are left unchanged.
            if (CurrentApp.AppAccessPoint.IsCwDigitizerApp)
            {
                if (this.RFSignal.MixerMode == MixerMode.Auto)
                { this.RFSignal.MixerMode = MixerMode.Fixed; }
                if (this.IFSignal.MixerMode == MixerMode.Auto)
                { this.IFSignal.MixerMode = MixerMode.Fixed; }
                if (this.LOSignal.MixerMode == MixerMode.Auto)
                { this.LOSignal.MixerMode = MixerMode.Fixed; }
            }
        }

        /// <summary>
        /// assigns the the class that contains the funcitons to support mixer power cals
        /// </summary>
        public IMixerPowerCalAssistant PowerCalAssistant
        {
            get
            {
                // Created by the public constructor with this mixer. The internal setter lets it
                // be replaced afterwards.
                return powerCalAssistant;
            }
            internal set
            {
                powerCalAssistant = value;
            }
        }

       
    }
}
