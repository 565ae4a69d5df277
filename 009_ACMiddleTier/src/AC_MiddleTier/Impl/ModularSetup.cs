/*
 * Holds the receiver configuration and the high-stability flag for an external module on one
 * channel, on top of the inherited test-band setup. The RcvrConfig setter checks a requested
 * configuration against the installed options and stores it. When the module is enabled, it then
 * recomputes the allowed frequency range, which an active transmission calibration can narrow,
 * reconciles calibration status, adjusts port power and pushes new limits to the action class. The
 * stored configuration is shared by the frequency helpers, and several pass it by reference, so a
 * helper lookup can replace it. Changes are announced through three events. State round-trips
 * through ISerializable keys or is copied from a non-null clone, and both paths end in
 * recallTestSetParamsForInitilization.
 */
#region Using Directives
using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using System.Xml.Serialization;
using AC_MiddleTier.Impl.Utilities;
using MtELWrapper = AC_MiddleTier.Impl.MtELWrapper;
using AC_MiddleTier.Impl.ActionClass;
using System.Windows.Forms;
#endregion

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// This is the class contain setup parameters related to the external extension module.
	/// </summary>
	[Serializable()]
	internal class ModularSetup : ExternalModuleTestBandSetup , IModularSetup
	{

		#region private variables

		/// <summary>
		/// Starting value until SetToDefault, a clone or a deserialized "RcvrConfig" entry replaces
		/// it. The RcvrConfig getter may rewrite this field when the installed options do not allow
		/// the stored value, and GetObjectData saves the field exactly as it stands.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.ModularRcvrConfig rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080;
		/// <summary>
		/// Backing value for HighStabilityHB3State; it is serialized under the key
		/// "HighStabilityHB3State" and reset to false by SetToDefault.
		/// </summary>
		private bool highStabilityHB3State = false;

		#endregion

		#region Events

		/// <summary>
		/// Raised from the finally block of the RcvrConfig setter with the resulting configuration,
		/// the channel number and the application name, so listeners also hear about changes that
		/// were rolled back.
		/// </summary>
		private EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>> rcvrConfigChangeEvent;
		/// <summary>
		/// Public event for notifying a GUI of any Rcvr Configuration change.
		/// </summary>
		public event EventHandler<ThreeParamEventArgs <AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>> RcvrConfigChangeEvent
		{
			// Accessors combine and remove handlers by hand on the private delegate, which the
			// setter then invokes only when it is not null.
			add
			{
				rcvrConfigChangeEvent = (EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>>)System.Delegate.Combine(rcvrConfigChangeEvent, value);
			}
			remove
			{
				rcvrConfigChangeEvent = (EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>>)System.Delegate.Remove(rcvrConfigChangeEvent, value);
			}
		}


		/// <summary>
		/// Raised from the finally block of SetIsMMWavePanorama with the current isMMWavePanorama
		/// value, whether or not that call changed the flag.
		/// </summary>
		private EventHandler<ThreeParamEventArgs<bool>> isModularEnabledChangedEvent;
		/// <summary>
		/// Public event for notifying a GUI of any change to the isModularEnabled variable.
		/// </summary>
		public event EventHandler<ThreeParamEventArgs<bool>> ModularEnabledChangeEvent
		{
			add
			{
				isModularEnabledChangedEvent = (EventHandler<ThreeParamEventArgs<bool>>)System.Delegate.Combine(isModularEnabledChangedEvent, value);
			}
			remove
			{
				isModularEnabledChangedEvent = (EventHandler<ThreeParamEventArgs<bool>>)System.Delegate.Remove(isModularEnabledChangedEvent, value);
			}
		}

		/// <summary>
		/// Raised by the HighStabilityHB3State setter only when the stored value actually changes.
		/// </summary>
		private EventHandler<ThreeParamEventArgs<bool>> highStabilityHB3StateChangedEvent;
		public event EventHandler<ThreeParamEventArgs<bool>> HighStabilityHB3StateEvent
		{
			add
			{
				highStabilityHB3StateChangedEvent = (EventHandler<ThreeParamEventArgs<bool>>)System.Delegate.Combine(highStabilityHB3StateChangedEvent, value);
			}
			remove
			{
				highStabilityHB3StateChangedEvent = (EventHandler<ThreeParamEventArgs<bool>>)System.Delegate.Remove(highStabilityHB3StateChangedEvent, value);
			}
		}

		#endregion

		#region constructors
		/// <summary>
		/// Leaves both fields at their initializers; callers that need option-dependent defaults
		/// must call SetToDefault or InitializeFromClone afterwards.
		/// </summary>
		public ModularSetup(MTEnum.ChannelEnum chanNum, IIActionClass actionClass)
			: base(chanNum, actionClass)
		{
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		public ModularSetup(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			try
			{
				// Walks every stored entry so that missing keys simply leave the field
				// initializers in place. Both matched cases go on to the next entry, whether by
				// continue or by break out of the switch.
				foreach (SerializationEntry entry in info)
				{
					switch (entry.Name)
					{
						// Key names must match the ones written in GetObjectData; renaming either
						// side silently drops the value on load.
						case "RcvrConfig":
                            rcvrConfig = (MTEnum.ModularRcvrConfig)info.GetValue("RcvrConfig", typeof(MTEnum.ModularRcvrConfig));
							continue;
						case "HighStabilityHB3State":
							highStabilityHB3State = (bool)entry.Value;
							break;
						default:
							continue;
					}
				}

				// Always passes true for the third argument, unlike InitializeFromClone, which
				// passes false when the configuration is Vdi.
				recallTestSetParamsForInitilization(bandId, vdiBandID, true);
			}
			catch (Exception e)
			{
				// Failures are logged and not rethrown, so deserialization yields an object that
				// keeps whatever fields were read before the fault.
				MtELWrapper.WriteErrorToEventLog("Error in deserialize ModularSetup", e);
			}
		}

		#endregion

		#region serialized methods
		/// <summary>
		///  Serialize the items needed for ModularSetup class
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// Base data is written first and the two keys are appended to the same info,
				// matching the base-then-entries order of the serialization constructor.
				base.GetObjectData(info, context);
				info.AddValue("RcvrConfig", rcvrConfig);
				info.AddValue("HighStabilityHB3State", highStabilityHB3State);
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in serialize ModularSetup", e);
			}
		}

		#endregion

		#region nonserialized methods

		#region public methods
		/// <summary>
		/// Initialize ModularSetup properties from clone object .
		/// </summary>
		/// <param name="clone"></param>
		public void InitializeFromClone(IModularSetup clone)
		{
			try
			{
				// A null clone resets this setup to option-based defaults and skips the
				// band-parameter recall entirely.
				if (clone == null)
				{
					SetToDefault();
					return;
				}
				base.InitializeFromClone(clone);
				
				bool initcurrentinterfaceforstepswitch = true;

				// Reads the clone through its RcvrConfig property, so any option-based coercion
				// done by the clone's getter is copied here, not its raw field.
				this.rcvrConfig = clone.RcvrConfig;
				this.highStabilityHB3State = clone.HighStabilityHB3State;
				
				// Vdi is the only configuration that asks the recall not to initialize the current
				// interface for the step switch.
				if (clone.RcvrConfig == MTEnum.ModularRcvrConfig.Vdi) initcurrentinterfaceforstepswitch = false;
				
				recallTestSetParamsForInitilization(this.bandId,vdiBandID,initcurrentinterfaceforstepswitch);


			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(ModularSetup)", e);
			}
		}

		#endregion

		#region internal methods
		/// <summary>
		/// Set the properties in this class to the default value.
		/// ModularSetup class will override it
		/// </summary>
		internal override void SetToDefault()
		{
			try
			{
				base.SetToDefault();

				// Defaults depend on installed options through DfltConfig, not on the field
				// initializer.
				rcvrConfig = DfltConfig;
				highStabilityHB3State = false;
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(ModularSetup)", e);
			}
		}

		#endregion internal methods


		#region private methods

		/// <summary>
		/// Yields Broadband080 when the configuration exists and any of the 080, 084 or 086 modular
		/// options is installed, otherwise Broadband084. For example, a system with only the 084
		/// option defaults to Broadband080, and a missing configuration object yields Broadband084.
		/// </summary>
		private MTEnum.ModularRcvrConfig DfltConfig
		{
			get
			{
				MTEnum.ModularRcvrConfig dflt = MTEnum.ModularRcvrConfig.Broadband084;
				if (SystemControl.Instance.Configuration != null)
					dflt = (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_080 || SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_084 || SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086) ? MTEnum.ModularRcvrConfig.Broadband080 : MTEnum.ModularRcvrConfig.Broadband084;


				return dflt;
			}
		}

		/// <summary>
		/// Uses the shared helper's broadband classification, which the RcvrConfig setter uses;
		/// SetStartStopFreq and the panorama code use IsBroadbandSel instead.
		/// </summary>
		private bool IsBroadBandType(MTEnum.ModularRcvrConfig cnfg)
		{
            return HelperFunctions.IsModularBroadBandType(cnfg);

        }

		//returns the max sweep frequency for the currently selected modular configuration.  
		//cnfg is passed by ref and may be changed by the band lookup.
		private double GetHighFreq( ref MTEnum.ModularRcvrConfig cnfg)
		{
            // Starts at 0.0, so a configuration not named in the switch returns zero. The helper
            // receives a copy of the configuration and may overwrite it, and that result is
            // written back to the caller's variable.
            double freq = 0.0;
			MTEnum.ModularRcvrConfig tempCnfg = cnfg;
			switch (cnfg)
			{
				case MTEnum.ModularRcvrConfig.Broadband080:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband080, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.Broadband084:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband084, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.Broadband086:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband086, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.OML:
					// OML and Vdi use the user-set band stop instead of a fixed band table entry.
					freq = this.bandStopFreq;
					break;
				case MTEnum.ModularRcvrConfig.Vdi:
					freq = this.bandStopFreq;
					break;
				case MTEnum.ModularRcvrConfig.Broadband110:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband110, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.Broadband200:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband200, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.Broadband220:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband220, ref tempCnfg);
					break;
				case MTEnum.ModularRcvrConfig.Broadband330:
                    freq = HelperFunctions.GetModularBandHighFreq(MTEnum.ModularBand.Broadband330, ref tempCnfg);
					break;

			}

			cnfg = tempCnfg;
			return freq;
		}

        /// <summary>
        /// The switch reads the stored rcvrConfig field, not the argument, and the result is the
        /// band table low frequency, or bandStartFreq for OML, Vdi and any value not listed.
        /// </summary>
        private double GetLowFreq(MTEnum.ModularRcvrConfig cnf)
        {
            double freq = this.bandStartFreq;
            switch (rcvrConfig)
            {
                case MTEnum.ModularRcvrConfig.Broadband080:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband080);
					break;
				case MTEnum.ModularRcvrConfig.Broadband110:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband110);
					break;
				case MTEnum.ModularRcvrConfig.Broadband200:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband200);
					break;
				case MTEnum.ModularRcvrConfig.Broadband220:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband220);
					break;
				case MTEnum.ModularRcvrConfig.Broadband330:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband330);
					break;
				case MTEnum.ModularRcvrConfig.Broadband084:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband084);
					break;
				case MTEnum.ModularRcvrConfig.Broadband086:
					freq = HelperFunctions.GetModularBandLowFreq(MTEnum.ModularBand.Broadband086);
					break;
				case MTEnum.ModularRcvrConfig.OML:
					freq = this.bandStartFreq;
					break;
				case MTEnum.ModularRcvrConfig.Vdi:
					freq = this.bandStartFreq;
					break;
			}
		
			return freq;
		}
        /// <summary>
        /// Returns the low range sweep frequency for the selected modular configuration.
        /// If called by the broadband types and the RcvrConfig is set to HB3, ref cnf is set to the Cntrl Card Min.
        /// </summary>
        /// <param name="cnf"></param>
        /// <returns></returns>
        private double GetLowFreqFudge(ref MTEnum.ModularRcvrConfig cnf)
        {
            // Same write-back pattern as GetHighFreq: the helper may replace the copied
            // configuration, and that value reaches the caller through the ref parameter.
            double freq = this.bandStartFreq;
            MTEnum.ModularRcvrConfig tempCnf = cnf;
            switch (cnf)
            {
                case MTEnum.ModularRcvrConfig.Broadband080:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband080, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband110:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband110, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband200:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband200, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband220:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband220, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband330:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband330, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband084:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband084, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.Broadband086:
                    freq = HelperFunctions.GetModularBandLowFreqFudge(MTEnum.ModularBand.Broadband086, ref tempCnf);
                    break;
                case MTEnum.ModularRcvrConfig.OML:
                    freq = this.bandStartFreq;
                    break;
                case MTEnum.ModularRcvrConfig.Vdi:
                    freq = this.bandStartFreq;
                    break;
            }
            cnf = tempCnf;
            return freq;
        }



		/// <summary>
		/// The parameter shadows the field of the same name; when a caller passes the field by
		/// reference, the helper's substitution lands directly in the stored configuration.
		/// </summary>
		private double GetMinFreqAllowed(ref MTEnum.ModularRcvrConfig rcvrConfig)
		{
			double freq = FindMinFreq(ref rcvrConfig);
			
			// Only the transmission application with calibration on, and with a calibration taken
			// on the active sweep type, raises the minimum. For example, a band low of 50 and a
			// calibration start of 60 gives 60, while a calibration start of 40 leaves 50.
			if (ActionClass.AppName == MTEnum.ApplicationEnum.Trans && ChannelComponents.TrCalibrator.CalStatus)
			{
				if (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType)
				{
					if (ChannelComponents.TrCalibrator.ExistingCal.StartFrequency > freq)
					{
						freq = ChannelComponents.TrCalibrator.ExistingCal.StartFrequency;
					}
				}
			}
			return freq;
		}

		private double GetMaxFreqAllowed(ref MTEnum.ModularRcvrConfig rcvrConfig)
		{
			double freq = FindMaxFreq(ref rcvrConfig);

			// Mirror of GetMinFreqAllowed: a calibration stop below the band maximum lowers the
			// maximum to it. For example, a maximum of 110 with a calibration stop of 100 returns
			// 100.
			if (this.ActionClass.AppName == MTEnum.ApplicationEnum.Trans && ChannelComponents.TrCalibrator.CalStatus)
			{
				if (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType)
				{
					if (ChannelComponents.TrCalibrator.ExistingCal.StopFrequency < freq)
					{
						freq = ChannelComponents.TrCalibrator.ExistingCal.StopFrequency;
					}
				}
			
			}
			return freq;
		}

        /// <summary>
        /// Works through a local copy and writes it back, so any configuration the band lookup
        /// substitutes reaches the caller.
        /// </summary>
        private double FindMinFreq(ref MTEnum.ModularRcvrConfig cnf)
        {
            MTEnum.ModularRcvrConfig tempCnf = cnf;
            double freq = GetLowFreqFudge(ref tempCnf);
            cnf = tempCnf;
            return freq;
        }

		private double FindMaxFreq(ref MTEnum.ModularRcvrConfig cnf)
		{
			MTEnum.ModularRcvrConfig tempCnf = cnf;
			double freq = GetHighFreq(ref tempCnf);
			cnf = tempCnf;
			return freq;
		}

        /// <summary>
        /// Reads SystemControl.Instance.Configuration directly, without the null check that
        /// DfltConfig performs.
        /// </summary>
        private bool IsModularBBOptionAvailableForBroadBand()
        {
            return SystemControl.Instance.Configuration.IsModularBBOptionAvailableForBroadBand;

        }

		#endregion private methods

		#endregion

		#region properties

		#region public properties

        /// <summary>
        /// Public property for wheter or not High Stability HB3 is ON
        /// </summary>
        public bool HighStabilityHB3State
       {
            get
            {
                return highStabilityHB3State;
            }

            // The action flag and SettingChanges run only on an actual change, so setting the same
            // value twice does no work.
            set
            {
                try
                {
                    if (highStabilityHB3State != value)
                    {
                        highStabilityHB3State = value;
                        // Marks the DSP channel measurement configuration for refresh before the
                        // settings-changed notice goes out.
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                        ActionClass.SettingChanges();

                        if (highStabilityHB3StateChangedEvent != null)
                        {
                            highStabilityHB3StateChangedEvent(this, new ThreeParamEventArgs<bool>(highStabilityHB3State, chanNum, ActionClass.AppName));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed; the field may already hold the new
                    // value when the failure happens.
                    MtELWrapper.WriteErrorToEventLog("Unexpected exception occurs when trying to change HighStabilityHB3State.", ex);
                }
            }
        }  
        
		/// <summary>
		/// Property for wheter or not the receiver configuration.
		/// </summary>
		
		public MTEnum.ModularRcvrConfig RcvrConfig
		{
			// Reading this property can rewrite the stored field to a configuration the installed
			// options allow, so callers always see the coerced value, while the raw field may
			// change as a side effect.
			get
			{
                // Second-source systems coerce 080, 110 and 220 in order. With neither 084 nor 086
                // installed, the value becomes Broadband084. With 084 installed on a model other
                // than HB90_2, it also becomes Broadband084. With 086 installed, 110 or 220
                // becomes Broadband080.
                if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                {
                    if (rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                        )
                    {
                        if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086 == false
                            && SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_084 == false
                            )
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband084;
                        else if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_084 == true
                            && SystemControl.Instance.Configuration.ModelType != AC_MiddleTierPublic.MTEnum.Model.HB90_2
                            )
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband084;
                        else if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086 == true
                                && (rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                                || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband200
                                || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                                || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband330))
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080;
                    }
                }
                else
                {
                    // Without the second source, 080, 110 and 220 fall back to Broadband084 when
                    // no modular broadband option is available. The next check then sees 084 and
                    // leaves it unchanged; for example, 110 without the option ends as 084.
                    if (rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                        )
                    {
                        if (!IsModularBBOptionAvailableForBroadBand()) 
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband084;
                    }
                    // With option 086, any of 110, 200, 220 or 330 is mapped to Broadband080. For
                    // example, a stored 200 with 086 installed reads back as 080.
                    if (rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband200
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                        || rcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband330)
                    {
                        if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086)
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080;// set to 80-110 band when Option 86 available
                    }
                }

                return rcvrConfig;
			}
			// Compares against the raw field, not the coerced getter value, so assigning the value
			// the getter already returns can still count as a change.
			set
			{
                // Snapshot used to roll back when the range check or an operational-limit error
                // rejects the new configuration.
                MTEnum.ModularRcvrConfig saveConfig = rcvrConfig;

				if (value != rcvrConfig)
				{
					try
					{
                        // Option checks throw VNASystemException before the field is assigned, so
                        // a rejected request leaves the stored configuration untouched, and the
                        // finally block still reports it.
                        if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                        {
                            if (value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080
                            || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                            || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                            )
                            {
                                if (!IsModularBBOptionAvailableForBroadBand())
                                {
                                    throw new VNASystemException(ExceptionEnum.NoOptionPurchased,
                                                                             "Option 84/85 or 86/87/88/89 not installed.", "Options not installed.");
                                }
                                else if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_084 == true
                                    && SystemControl.Instance.Configuration.ModelType != AC_MiddleTierPublic.MTEnum.Model.HB90_2)
                                {
                                    throw new VNASystemException(ExceptionEnum.NoOptionPurchased,
                                                                             "Option 84/85 or 86/87/88/89 not installed. Or Not Applicable for this model", "Options not installed.");
                                }
                                else if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086 == true
                                        && (value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                                        || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband200
                                        || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                                        || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband330))
                                {
                                    throw new VNASystemException(ExceptionEnum.NoOptionPurchased,
                                                                             "Option 84/85 not installed.", "Options not installed.");
                                }  
                            }
                        }
                        else
                        {
                            // Without the second source, 080, 110 and 220 need the modular
                            // broadband option; separately, any of 110, 200, 220 or 330 is refused
                            // while option 086 is installed.
                            if (value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband080
                            || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                            || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                            )
                            {
                                if (!IsModularBBOptionAvailableForBroadBand())
                                {
                                    throw new VNASystemException(ExceptionEnum.NoOptionPurchased,
                                                                             "Option 80/81 or 86/87/88/89 not installed.", "Options not installed.");
                                }                                    
                            }
                            if (SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086 == true
                                && (value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband110
                                || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband200
                                || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband220
                                || value == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Broadband330))
                            {
                                throw new VNASystemException(ExceptionEnum.NoOptionPurchased,
                                                                         "Option 80/81 not installed.", "Options not installed.");
                            }  
                        }
						// Assigned before the range work so that SetBandId, the IMD update and the
						// frequency helpers all see the new configuration.
						rcvrConfig = value;
                        //Handle IMD specific stuff
                        if (SystemControl.Instance.IMDViewObjectCreated &&
                            SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.AppConfigType == MTEnum.AppConfigType.ScalarMixerFrequencyConverter)
                        {                            
                            // Only when the IMD view exists and the channel runs the scalar mixer
                            // frequency converter does the IMD setup get a module type matched to
                            // the new configuration.
                            ChannelComponents.IMDViewSetup.ExtModuleType = IMDHelperFunctions.GetAppropriateExtModuleCntrlTypeForIMD(value);
                        }

                        SetBandId(value);

						// Range and calibration checks apply only while the module is enabled; a
						// disabled module accepts the value as is.
						if (IsEnabled) //if on
						{
							bool rangeok = true;
							// value is passed by reference here, so a band lookup may replace it,
							// and the later broadband test, power handling and error path all use
							// that replaced value.
							double minFreq = GetMinFreqAllowed(ref value);
							double maxFreq = GetMaxFreqAllowed(ref value);

							//check against sweep type
							rangeok = CheckSweepTypeInRange(minFreq, maxFreq);

                            // Only non-broadband configurations are rolled back when the sweep
                            // range does not fit. Broadband types keep the value assigned before
                            // the check, even when rangeok is false.
                            if (!IsBroadBandType(value))
							{
                                if (!rangeok) rcvrConfig = saveConfig;//restore the saved config value
							    else
							        rcvrConfig = value;
							}
							
							//check against Cal

							if (ChannelComponents.TrCalibrator.CalStatus)
							{
                                // A true result keeps calibration on but marks it corrected with a
                                // warning; false turns calibration off with an info message.
                                bool bCorrectedFlag = CheckCalInRange(minFreq, maxFreq);                             

                                if (bCorrectedFlag)
								{
									SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration may be invalid.", MTEnum.DisplayInfoType.Warning);
									((RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
								}
								else
								{
									ChannelComponents.TrCalibrator.CalStatus = false;
									SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.Info);
								}
							}

                            // Port power is re-coerced before CheckCalMethod runs, and only for
                            // the 220 and 330 broadband configurations.
                            HandleBroadband220GHzCoercedPower(value);

                            ((RFCalibrator)ChannelComponents.TrCalibrator).CheckCalMethod();
						}
						else //not the checking range
						{
							rcvrConfig = value;
						}

                        // Pushes new start/stop limits, the power validation spec and a DSP
                        // reconfiguration only while enabled; the x-axis display notice is sent in
                        // both states.
                        if (IsEnabled)
						{
							SetStartStopFreqOfMode();
							ActionClass.SetPowerValidationSpec();
							SetAction(ActionBitField.Flag.DSPChannelMeasConfig);
						}
						(SystemControl.Instance.ChannelCollection[chanNum] as Channel).InformListenerOfXAxisDisplayChange();
					}
					catch (VNASystemException e)
					{
						throw e;
					}
					catch (VNAArgumentException e)
					{
						// An operational-limit error rolls back to the saved configuration when
						// enabled, keeps the new value when disabled, and is rethrown in both
						// cases.
						string message = "Module Exceeds Operational Limit";
						if (IsEnabled)
						{
							
							SystemControl.Instance.InformClientOfDisplayMessage(message, MTEnum.DisplayInfoType.Error);
							rcvrConfig = saveConfig;
						}
						else //it was disable so let the change stand
						{
							rcvrConfig = value;
							SystemControl.Instance.InformClientOfDisplayMessage(message, MTEnum.DisplayInfoType.Warning);
						}

						throw e;
					}
					finally
					{
						// Runs on success and on failure, so the GUI always receives the
						// configuration that is actually stored after the attempt.
						if (rcvrConfigChangeEvent != null)
						{
							rcvrConfigChangeEvent(this, new ThreeParamEventArgs<MTEnum.ModularRcvrConfig>(rcvrConfig, chanNum, ActionClass.AppName)); //shows rcvr variable in gui
						}
						
					}
				}
			}
		}

        /// <summary>
        /// Only 220 and 330 trigger the update, applied to both the linear port power collection
        /// and the segmented sweep; the casts require those concrete implementation types.
        /// </summary>
        private void HandleBroadband220GHzCoercedPower(MTEnum.ModularRcvrConfig value)
        {
            if (value == MTEnum.ModularRcvrConfig.Broadband220 || value == MTEnum.ModularRcvrConfig.Broadband330)
            {
                ((AC_MiddleTier.Impl.PortPowerCollection)ChannelComponents.LinearFrequencySweep.PortPowerCollection).UpdatePortPowerWhenSwitchingToHB3(ChannelComponents.ApplicationConfiguration.ActiveSweepType);
				((AC_MiddleTier.Impl.Sweep.LinearSegSweep)ChannelComponents.LinearSegmentedSweep).UpdatePortPowerWhenSwitchingToHB3();
            }
        }

		/// <summary>
		/// Passes the field by reference, so reading HighFreq can change the stored configuration
		/// if the band lookup substitutes one.
		/// </summary>
		public double HighFreq
		{
			get
			{
				return GetHighFreq(ref rcvrConfig);
			}
		}
		
		/// <summary>
		/// Equivalent to GetLowFreq for the stored field; unlike LowFreqFudge, it cannot change the
		/// configuration.
		/// </summary>
		public double LowFreq
		{
			get
			{
				return GetLowFreq(rcvrConfig);
			}
		}

		
		/// <summary>
		/// Like HighFreq, this getter passes the field by reference and may rewrite the stored
		/// configuration.
		/// </summary>
		public double LowFreqFudge
		{
			get
			{
				return GetLowFreqFudge(ref rcvrConfig);
			}
		}

		#endregion public properties

		#region protected properties

		
		/// <summary>
		/// Set start and stop frequency.
		/// </summary>
		protected override void SetStartStopFreq()
		{
			// Does nothing without an action class or while the module is off.
			if (ActionClass != null)
			{
                if (IsOn())
                {
                    if (IsBroadbandSel())
                    {
                        // Broadband limits come from the band tables narrowed by calibration, and
                        // the start is reset against the control card's low source frequency
                        // instead of the band start.
                        double minFreqToUse = GetMinFreqAllowed(ref rcvrConfig);
                        double maxFreqToUse = GetMaxFreqAllowed(ref rcvrConfig);
						ActionClass.AdjustMinMaxFreqs(minFreqToUse, maxFreqToUse);
                        //this sets band start and band stop
                        ResetStartFreqIfNeeded(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq()); //reset to cntrl card low if needed
                        ResetStopFreqIfNeeded(BandStopFreq);
                    }
                    else
                    {
						// Non-broadband modes use the user band start and stop directly as both
						// limits and reset points.
						ActionClass.AdjustMinMaxFreqs(BandStartFreq, BandStopFreq);                    
                        //this sets band start and band stop
                        ResetStartFreqIfNeeded(BandStartFreq);
                        ResetStopFreqIfNeeded(BandStopFreq);
                    }
                }
			}
		}

		#endregion protected properties

		#endregion proproperties

		#region abstract implementation, protected methods and properties


		#region protected methods

		/// <summary>
		/// Find the minimum frequency in this setup class.
		/// </summary>
		/// <returns></returns>
		protected override double FindMinFreq()
		{
			// Passes the field by reference, so this override can also update the stored
			// configuration through the fudge lookup.
			double freq = GetLowFreqFudge(ref rcvrConfig);
			return freq;
		}		

		/// <summary>
		/// Returns true if the modular rcvr config is OML, otherwise false
		/// </summary>
		/// <returns></returns>
		protected override bool IsOMLModule()
		{
			// Tests the raw field, not the coercing getter.
			if (rcvrConfig == MTEnum.ModularRcvrConfig.OML)
				return true;

			return false;
		}

		protected override bool IsVDIModule()
		{
			if (rcvrConfig == MTEnum.ModularRcvrConfig.Vdi)
				return true;

			return false;
		}

		/// <summary>
		/// Covers all seven broadband values; OML, Vdi and any other value count as non-broadband.
		/// </summary>
		protected override bool IsBroadbandSel()
		{
			bool broadBand = false;
			switch (rcvrConfig)
			{
				case MTEnum.ModularRcvrConfig.Broadband080:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband200:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband084:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband086:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband110:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband330:
					broadBand = true;
					break;
				case MTEnum.ModularRcvrConfig.Broadband220:
					broadBand = true;
					break;
				default:
					broadBand = false;
					break;
			}

			return broadBand;
		}

		protected override void SetStartStopFreqOfMode()
		{
			// Broadband084 alone takes the four-argument overload, with LowFreq as the first
			// limit; every other configuration uses the channel's own min and max.
			if (rcvrConfig == MTEnum.ModularRcvrConfig.Broadband084)
			{
				ActionClass.AdjustMinMaxFreqs(LowFreq, WorkingChan.MaxFreqAllow, WorkingChan.MinFreqAllow, WorkingChan.MaxFreqAllow);
            }
			else
			{
				ActionClass.AdjustMinMaxFreqs(WorkingChan.MinFreqAllow, WorkingChan.MaxFreqAllow);
			}
		}

		protected override void SetIsMMWavePanorama( bool value)
		{
			try
			{
				// Repeats the work during a recall even when the flag is unchanged, so recalled
				// state is re-validated and re-applied.
				if (isMMWavePanorama != value || SystemControl.Instance.InRecallState)
				{
					// Only turning on outside the initialization phase is validated. The else
					// branch also handles a request to turn on during initialization, and the flag
					// then ends as false.
					if (value && !SystemControl.Instance.InitializationPhase)
					{
						bool rangeok = true;
						try
						{
							string err = "";
							// For non-broadband modes, the band start and stop must pass both the
							// RF and LO equations before the sweep range is considered.
							if (!IsBroadbandSel()) //non broadband mode test point range
							{
								if (!ValidateRF(BandStartFreq, BandStopFreq, RFMult, RFDiv, ref err) ||
										!ValidateLO(BandStartFreq, BandStopFreq, LOMult, LODiv, ref err))
								{
									rangeok = false;
								}
							}
							// The allowed range is computed from the stored configuration by
							// reference, so these calls may also rewrite it.
							if (rangeok)
							{
								//narrow the min max															
								double minFreq = GetMinFreqAllowed(ref rcvrConfig);
								double maxFreq = GetMaxFreqAllowed(ref rcvrConfig);
								rangeok = CheckSweepTypeInRange(minFreq, maxFreq);
								if (rangeok)
								{
									//check Cals					
									if (rangeok && ChannelComponents.TrCalibrator.CalStatus)
									{									
                                        bool bCorrectedFlag = CheckCalInRange(minFreq, maxFreq);                                   

                                        if (bCorrectedFlag)
										{
											SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration may be invalid.", MTEnum.DisplayInfoType.Warning);
											((RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
										}
										else
										{
											ChannelComponents.TrCalibrator.CalStatus = false;
											SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.Info);
										}

									}
								}
								else
								{
									// A failed check informs the client and throws before
									// isMMWavePanorama is assigned, so the flag keeps its previous
									// value.
									SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Not allowed. Range is invalid.", MTEnum.DisplayInfoType.Error);
									throw new VNAArgumentException(ExceptionEnum.RangeError,
																	  "Range not correct.", "GenRange.");
								}
							}
							else
							{
								SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Not allowed. Range is invalid.", MTEnum.DisplayInfoType.Error);
								throw new VNAArgumentException(ExceptionEnum.RangeError,
																  "Range not correct.", "GenRange.");
							}
						}
						catch (VNAArgumentException VNAEx)
						{
							throw VNAEx;
						}
						catch (Exception ex)
						{
							throw ex;
						}
                        // Port power coercion for 220 and 330 runs only after the whole range and
                        // calibration check succeeds.
                        if (rangeok)
                        {
                            HandleBroadband220GHzCoercedPower(rcvrConfig);
                        }
						isMMWavePanorama = rangeok;
					}
					else //" off"
					{
						// When turning off, calibration is rechecked only if it is on and its
						// modular setup was applied in the calibration.
						if (ChannelComponents.TrCalibrator.CalStatus && ChannelComponents.TrCalibrator.ExistingCal.ModularCalSetup.ApplyInCal)
						{
							bool bCorrectedFlag = CheckCalInRange();
							if (bCorrectedFlag)
							{
								SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration may be invalid.", MTEnum.DisplayInfoType.Warning);
								((RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
							}
							else
							{
								ChannelComponents.TrCalibrator.CalStatus = false;
								SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.Info);
							}
						}
						isMMWavePanorama = false;
					}
				}
				// After a successful enable or a recall with the flag on, the mode's frequency
				// limits are pushed again.
				if (isMMWavePanorama)//if settings need to be made to take effect
				{
					SetStartStopFreqOfMode();				
				}
			}
			catch (VNAArgumentException VNAEx)
			{
				throw VNAEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Fires on every call, including no-op calls and thrown exceptions, with the
				// flag's final value.
				if (isModularEnabledChangedEvent != null)
					isModularEnabledChangedEvent(this, new ThreeParamEventArgs<bool>(isMMWavePanorama, this.chanNum, ActionClass.AppName));
			}

		}

		protected override void SetBandStartFreq(double value)
		{
			// With validation skipped, the value is stored unchecked. With validation on and a
			// broadband mode selected, nothing is stored and nothing is thrown.
			if (!skipValidation)
			{
				string err = "";
				if (!IsBroadbandSel())
				{
					// The three checks run in order with short-circuit evaluation, so err carries
					// the message of the first check that failed.
					if (ValidateStartStop(value, BandStopFreq, ref err) &&
						ValidateRF(value, BandStopFreq, RFMult, RFDiv, ref err) &&
						ValidateLO(value, BandStopFreq, LOMult, LODiv, ref err))
					{
						this.bandStartFreq = value;
					}
					else
					{
						throw new VNAArgumentException(ExceptionEnum.RangeError,
																		  err, "Genrange");
					}
				}

			}
			else
			{
				this.bandStartFreq = value;
			}
		}

		protected override void SetBandStopFreq(double value)
		{
			// Same rules as SetBandStartFreq, validated against the current band start.
			if (!skipValidation)
			{
				string err = "";
				if (!IsBroadbandSel())
				{
					if (ValidateStartStop(BandStartFreq, value, ref err) &&
						ValidateRF(BandStartFreq, value, RFMult, RFDiv, ref err) &&
						ValidateLO(BandStartFreq, value, LOMult, LODiv, ref err))
					{
						this.bandStopFreq = value;
					}
					else
					{
						throw new VNAArgumentException(ExceptionEnum.RangeError,
																		  err, "Genrange");
					}
				}
			}
			else
			{
				this.bandStopFreq = value;
			}
		}
		#endregion protected methods


		#endregion abstract implementation, protected methods and properties
		#region hack
		public override void SetAllEqns(double start, double stop, int RFMultiplier, int RFDivisor, int LOMultiplier, int LODivisor)
		{
			try
			{
				string err = "";
				bool valid = true;
				// Start and stop are validated for every mode before anything is changed, so a bad
				// range leaves the setup untouched.
				if (!ValidateStartStop(start, stop, ref err))
					throw new VNAArgumentException(ExceptionEnum.RangeError,
																  err, "Start Stop out of range");

				// The RF and LO checks use the multipliers and divisors passed in, not the stored
				// ones.
				if (!IsBroadbandSel())//can only validate for non broadband since we don't know the RF & LO multipliers
				{
					if (!ValidateRF(start, stop, RFMultiplier, RFDivisor, ref err) ||
					 !ValidateLO(start, stop, LOMultiplier, LODivisor, ref err))
					{
						valid = false;
						throw new VNAArgumentException(ExceptionEnum.RangeError,
																  err, "Genrange");
					}
				}

				if (valid) //ok to set everything
				{
					SkipValidation = true;//so as not to force band Id to be 3
					// Multipliers and divisors are stored before the frequencies, and with
					// validation skipped, BandStartFreq and BandStopFreq store their values
					// unchecked.
					RFMult = RFMultiplier;
					RFDiv = RFDivisor;
					LOMult = LOMultiplier;
					LODiv = LODivisor;
					BandStartFreq = start;
					BandStopFreq = stop;
					// Validation is re-enabled so later single-field changes are checked again.
					SkipValidation = false;
				}
			}
			catch (VNAArgumentException VNAEx)
			{
				throw VNAEx;
			}

		}
		#endregion hack
	}
}
