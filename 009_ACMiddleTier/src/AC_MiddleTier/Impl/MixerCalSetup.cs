using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    class MixerCalSetup : IMixerCalSetup, ISerializable
    {
        public MixerCalSetup()
        {
            // Each signal gets a fixed role: srcSignal is RFSrc, rcvrSignal is IFSrc and
            // extSrcSignal is ExtSrc. The casts to MixerSignal in the InitializeFromClone
            // overloads depend on these concrete types.
            srcSignal = new MixerSignal(MixerSignals.RFSrc);
            rcvrSignal = new MixerSignal(MixerSignals.IFSrc);
            extSrcSignal = new MixerSignal(MixerSignals.ExtSrc);            
            // A new setup always owns a power configuration. The InitializeFromClone overloads
            // recreate one only when it is null.
            powerConfigurations = new MixerCalPowerConfigurations();
        }

        #region ISerializable Members

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        protected MixerCalSetup(
                   SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Deserialization does not run the default constructor. A signal or
                // power-configuration entry that is missing stays null, and sweep type stays at
                // its default.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        #region case "ModBBEnabled"
                        // dataPoints and sweepType are not among the stored keys. A restored setup
                        // keeps 201 points and the default sweep type.
                        case "ModBBEnabled":
                            enableModularBB = (bool)entry.Value;
                            break;
                        #endregion

                        #region case "UpConvertEnabled"
                        case "UpConvertEnabled":
                            enableUpConverter = (bool)entry.Value;
                            break;
                        #endregion

                        #region case "ConversionSel"
                        case "ConversionSel":
                            conversionSel = (MixerConversion)entry.Value;
                            break;
                        #endregion

                        #region case "RFSignal"
                        case "RFSignal":
                            // The stored keys keep their older names: RFSignal holds srcSignal,
                            // LOSignal holds extSrcSignal and IFSignal holds rcvrSignal.
                            // GetObjectData uses the same pairing, so the two must change
                            // together.
                            srcSignal = (AC_MiddleTierPublic.IMixerSignalSetup)entry.Value;
                            break;
                        #endregion

                        #region case "LOSignal"
                        case "LOSignal":
                            extSrcSignal = (AC_MiddleTierPublic.IMixerSignalSetup)entry.Value;
                            break;
                        #endregion

                        #region case "IFSignal"
                        case "IFSignal":
                            rcvrSignal = (AC_MiddleTierPublic.IMixerSignalSetup)entry.Value;
                            break;
                        #endregion

                        #region case "ModularBand"
                        case "ModularBand":
                            modularBandCfg = (ModularBand)entry.Value;
                            break;
                        #endregion

                        #region case "PowerConfigurations"
                        case "PowerConfigurations":
                            // The restored power configuration may be any
                            // IMixerCalPowerConfigurations. Later clone calls cast it to
                            // MixerCalPowerConfigurations.
                            powerConfigurations = (IMixerCalPowerConfigurations)entry.Value;
                            break;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of MixerCalSetup.", ex);

                throw;
            }
        }

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // The key names and the signal-to-key pairing must stay identical to the cases
                    // in the serialization constructor.
                    info.AddValue("ModBBEnabled", enableModularBB);
                    info.AddValue("UpConvertEnabled", enableUpConverter);
                    info.AddValue("ConversionSel", conversionSel);
                    info.AddValue("RFSignal", srcSignal);
                    info.AddValue("LOSignal", extSrcSignal);
                    info.AddValue("IFSignal", rcvrSignal);
                    info.AddValue("ModularBand", modularBandCfg);
                    info.AddValue("PowerConfigurations", powerConfigurations);
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MsCalSetup", ex);

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Initializes itself from the specified clone instance.
        /// </summary>
        /// <param name="applySetup">Mixer instance from which
        /// to initialize itself</param>
        internal void InitializeFromClone(IMixer applySetup)
        {
            IMixerSignalSetup srcVal = null;
            IMixerSignalSetup rcvrVal = null;
            IMixerSignalSetup extVal = null;

            // Signals are checked in the order RF, IF, LO, and the first one with the matching
            // role wins. The signal whose role is Source is copied into srcSignal.
            if (applySetup.RFSignal.MsEqnSrcEquivalent == MSEqnSrc.Source)
            {
                srcVal = applySetup.RFSignal;
            }
            else if (applySetup.IFSignal.MsEqnSrcEquivalent == MSEqnSrc.Source)
            {
                srcVal = applySetup.IFSignal;
            }
            else if (applySetup.LOSignal.MsEqnSrcEquivalent == MSEqnSrc.Source)
            {
                srcVal = applySetup.LOSignal;
            }

            // The signal whose role is Receiver is copied into rcvrSignal.
            if (applySetup.RFSignal.MsEqnSrcEquivalent == MSEqnSrc.Receiver)
            {
                rcvrVal = applySetup.RFSignal;
            }
            else if (applySetup.IFSignal.MsEqnSrcEquivalent == MSEqnSrc.Receiver)
            {
                rcvrVal = applySetup.IFSignal;
            }
            else if (applySetup.LOSignal.MsEqnSrcEquivalent == MSEqnSrc.Receiver)
            {
                rcvrVal = applySetup.LOSignal;
            }

            // The signal whose role is Ext is copied into extSrcSignal.
            if (applySetup.RFSignal.MsEqnSrcEquivalent == MSEqnSrc.Ext)
            {
                extVal = applySetup.RFSignal;
            }
            else if (applySetup.IFSignal.MsEqnSrcEquivalent == MSEqnSrc.Ext)
            {
                extVal = applySetup.IFSignal;
            }
            else if (applySetup.LOSignal.MsEqnSrcEquivalent == MSEqnSrc.Ext)
            {
                extVal = applySetup.LOSignal;
            }

            // When no signal has a role, the matching local signal is switched off by setting its
            // Port to None. Its other settings are kept from before.
            if (srcVal != null)
            {
                ((MixerSignal)srcSignal).InitializeFromClone(srcVal, srcVal.Type);
            }
            else
            {
                this.srcSignal.Port = MixerPortSelection.None;
            }
            if (rcvrVal != null)
            {
                ((MixerSignal)rcvrSignal).InitializeFromClone(rcvrVal, rcvrVal.Type);
            }
            else
            {
                this.rcvrSignal.Port = MixerPortSelection.None;
            }
            if (extVal != null)
            {
                ((MixerSignal)extSrcSignal).InitializeFromClone(extVal, extVal.Type);
            }
            else
            {
                this.extSrcSignal.Port = MixerPortSelection.None;
            }

            // The power configurations are not touched by this overload. A null applySetup, or any
            // of its signals being null, throws before anything is copied.
            enableModularBB = applySetup.EnableModularBB;
            enableUpConverter = applySetup.EnableUpConverter;
            sweepType = applySetup.SweepType;
            conversionSel = applySetup.ConversionSel;
            dataPoints = applySetup.DataPoints;
        }

        /// <summary>
        /// Initializes all the properties of this instance from the
        /// specified clone instance
        /// </summary>
        /// <param name="clone">MixerCalSetup clone instance
        /// from which properties of this instance must be initialized
        /// </param>
        internal void InitializeFromClone(AC_MiddleTierPublic.IMixerCalSetup clone)
        {
            // A null signal in the clone leaves the local signal as it is. This differs from the
            // IMixer overload, which sets its Port to None.
            if (clone.SrcSignal != null)
            {
                ((MixerSignal)srcSignal).InitializeFromClone(clone.SrcSignal, clone.SrcSignal.Type);
            }
            if (clone.RcvrSignal != null)
            {
                ((MixerSignal)rcvrSignal).InitializeFromClone(clone.RcvrSignal, clone.RcvrSignal.Type);
            }
            if (clone.ExtSrcSignal != null)
            {
                ((MixerSignal)extSrcSignal).InitializeFromClone(clone.ExtSrcSignal, clone.ExtSrcSignal.Type);
            }

            // sweepType is copied straight into the field. This bypasses the SweepType setter, so
            // values the setter rejects are accepted here.
            enableModularBB = clone.EnableModularBB;
            enableUpConverter = clone.EnableUpConverter;
            sweepType = clone.SweepType;
            conversionSel = clone.ConversionSel;
            dataPoints = clone.DataPoints;

            // A null PowerConfigurations in the clone keeps the current configuration. Otherwise
            // the values are copied into the instance this setup owns, not shared by reference.
            if (clone.PowerConfigurations != null)
            {
                if (powerConfigurations == null)
                {
                    powerConfigurations = new MixerCalPowerConfigurations();
                }

                ((MixerCalPowerConfigurations)powerConfigurations).InitializeFromClone(clone.PowerConfigurations);
            }
        }

        /// <summary>
        /// Initialize Power Configurations for this mixer cal instance.
        /// </summary>
        /// <param name="powerConfig">Power Configurations.</param>
        internal void InitializeMixerPowerConfigurations(IMixerCalPowerConfigurations powerConfig)
        {
            // Passing null leaves the current configuration unchanged. The values are copied in,
            // so later changes to powerConfig do not affect this setup.
            if (powerConfig != null)
            {
                if (powerConfigurations == null)
                {
                    powerConfigurations = new MixerCalPowerConfigurations();
                }

                ((MixerCalPowerConfigurations)powerConfigurations).InitializeFromClone(powerConfig);
            }
        }

        /// <summary>
        /// Assigne values to setup object
        /// </summary>
        /// <param name="isOn">Is Multiple Source Band ON/OFF</param>
        /// <param name="start">Band Start frequency</param>
        /// <param name="stop">Band Stop frequency</param>
        /// <param name="bndInfo">Reference value setings for band</param>
        public void AssignValues(bool isOn, double start, double stop, IMultipleSrcBand bndInfo)
        {
        }

        /// <summary>
        /// Indicates whether or not mixer cal should compute and display the up converter,
        /// within limits of the mixer cal.
        /// </summary>
        public bool EnableUpConverter
        {
            set 
            {
                enableUpConverter = value; 
            }
            get 
            {
                return enableUpConverter;
            }
        }

        /// <summary>
        /// Gets or sets whether modular bb is enabled or not.
        /// </summary>
        public bool EnableModularBB
        {
            set
            {
                enableModularBB = value;
            }

            get
            {
                return enableModularBB;
            }
        }

        /// <summary>
        /// Gets or sets Modular backplane band.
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
        /// Gets the receiver signal configuration.
        /// </summary>
        public IMixerSignalSetup RcvrSignal
        {
            get
            {
                return rcvrSignal;
            }
        }

        /// <summary>
        /// Gets the source signal configuration
        /// </summary>
        public IMixerSignalSetup SrcSignal
        {
            get { return srcSignal; }
        }

        /// <summary>
        /// Gets the external source signal configuration
        /// </summary>
        public IMixerSignalSetup ExtSrcSignal
        {
            get { return extSrcSignal; }
        }

        /// <summary>
        /// Gets and sets up or down conversion type.
        /// </summary>
        public MixerConversion ConversionSel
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

        /// <summary>
        /// Gets or sets data pooints.
        /// </summary>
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

        /// <summary>
        /// Sweep Type - Continuous or Step
        /// </summary>
        public SweepTypeEnum SweepType
        {
            get
            {
                return this.sweepType;
            }
            set
            {
                try
                {
                    // Power_Swept and Index_Based_Segmented_Sweep are rejected, and the field
                    // keeps its previous value. Every other value is accepted.
                    if (value == SweepTypeEnum.Power_Swept || value == SweepTypeEnum.Index_Based_Segmented_Sweep)
                    {
                        throw new VNAArgumentException(ExceptionEnum.MixerCalNotAllowed, "Mixer Setup not allowed for Power Sweep(Swept Freq) or Indexed Based Segmented Sweep.", "Not Allowed.");
                    }

                    this.sweepType = value;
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
        /// Get Mixer Power Configurations.
        /// </summary>
        public IMixerCalPowerConfigurations PowerConfigurations
        {
            // This can be null only after deserializing data that had no PowerConfigurations
            // entry.
            get
            {
                return powerConfigurations;
            }
        }

        /// <summary>
        /// Flag to indicate whether or not we should compute and show
        /// the up converter to by unamed sources.
        /// </summary>
        bool enableUpConverter;

        /// <summary>
        /// Flag to indicate whether or not we have
        /// enabled modular backplane
        /// </summary>
        bool enableModularBB;

        /// <summary>
        /// Saved setting for modular backplane.
        /// </summary>
        ModularBand modularBandCfg;

        /// <summary>
        /// Saved setting for up/down conversion.
        /// </summary>
        MixerConversion conversionSel;

        /// <summary>
        /// Sourced port configuration.
        /// </summary>
        IMixerSignalSetup srcSignal;

        /// <summary>
        /// External pport configuration.
        /// </summary>
        IMixerSignalSetup extSrcSignal;

        /// <summary>
        /// Receiver port configuration.
        /// </summary>
        IMixerSignalSetup rcvrSignal;

        /// <summary>
        /// Number of data points to sweep over
        /// </summary>
        int dataPoints = 201;

        /// <summary>
        /// SweepType - Step or Continuous..
        /// </summary>
        SweepTypeEnum sweepType;

        /// <summary>
        /// Power Configuration.
        /// </summary>
        IMixerCalPowerConfigurations powerConfigurations; 
    }

}
