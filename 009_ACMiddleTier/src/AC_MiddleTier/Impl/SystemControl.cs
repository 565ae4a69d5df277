/*
 * Handles hardware lock-error notifications and holds system-wide instrument settings. The
 * lock-error handler ORs each reported failure into a per-hardware-family bit mask. Once the
 * frequency list is ready, it looks up the failing point's frequency, Port1 source power and board
 * temperature, hands them to a family-specific parser, and raises LockErrEvent. Settings are saved
 * and restored as named entries through ISerializable, and reset either to defaults (SetToDefault)
 * or from another ISystemControl (InitializeFromClone); both branch on m_ValleNor. Both of those
 * reset paths and the deserializing constructor clear the same three status-message flags when
 * they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

using RalleRa;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl
{
	#region System Control

    internal partial class SystemControl: MTSerializable, AC_MiddleTierPublic.ISystemControl, ISerializable
	{
        #region members
        /// <summary>
        /// Defaults to true here, is reset to true by SetToDefault, and is saved under the
        /// "DisplayFreqLabel" key.
        /// </summary>
        private bool isDisplayFreqLabel = true;
        /// <summary>
        /// Defaults to true here, is reset to true by SetToDefault, and is saved under the
        /// "IFBWEnhancer" key.
        /// </summary>
        private bool isIFBWEnhancer = true;
        private string key = "0";
        /// <summary>
        /// 16-bit mask of Vesuvius lock failures. The handler only ORs bits in, so once a bit is
        /// reported it stays set here.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.UShortBitFieldClass vesuviusLockErrorBit = new AC_MiddleTierPublic.Utilities.UShortBitFieldClass((ushort)0);
        /// <summary>
        /// 32-bit mask of lock failures for Krakatoa1, Mariner and Honolulu, built from
        /// LockFailStatus instead of LockFail.
        /// </summary>
        private AC_MiddleTierPublic.Utilities.UIntBitFieldClass krakatoaLockErrorBit = new AC_MiddleTierPublic.Utilities.UIntBitFieldClass(0u);
        private string identifier = "";

        private AC_MiddleTierPublic.Utilities.UShortBitFieldClass niosQueryBit = new AC_MiddleTierPublic.Utilities.UShortBitFieldClass((ushort)0);
        #endregion

        #region Lock Error Handlers

        /// <summary>
        /// A notification that arrives while another is still being processed is dropped, mask bits
        /// included, because parsingLckErrors is already true. When IsAnyError is false the handler
        /// does nothing at all.
        /// </summary>
        private void mobius2_LockErrorEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.IVesuviusLockedError> e)
        {
            if (!parsingLckErrors)
            {
                // Set before the try so that the finally always clears it, even when parsing
                // throws. The exception itself still propagates to the caller.
                parsingLckErrors = true;
                try
                {

                if (e.Arg1.IsAnyError)
                {
                    if (m_ValleNor == MTEnum.ValleNor.Vesuvius)
                    {

                        // Bits accumulate. For example, a mask of 0x0001 followed by a LockFail of
                        // 0x0004 gives 0x0005.
                        vesuviusLockErrorBit.Mask |= e.Arg1.LockFail;
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.Krakatoa1 || m_ValleNor == MTEnum.ValleNor.Mariner || m_ValleNor == MTEnum.ValleNor.Honolulu)
                    {
                      
                        krakatoaLockErrorBit.Mask |= e.Arg1.LockFailStatus;
                    }

                    // Read before the frequency-list check, but only used when LockErrEvent is
                    // raised.
                    string message = e.Arg1.Message;

                    // Nothing below runs until the frequency list is ready. That includes the
                    // parse and raising LockErrEvent. Before then, only the mask bits above are
                    // recorded.
                    if (ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListReady)
                    {
						// PointNumber must be a valid index into FreqListDisplay. With 201 points,
						// a PointNumber of 201 or more is logged and the method returns without
						// parsing or raising the event. Mask bits recorded above are kept.
						if (ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListDisplay.Count <= e.Arg1.PointNumber)
						{
							//I haven't noticed any issues from this yet, but I'm not sure I've worked all the bugs out of the parser,
							//so I'm putting the checks in anyway.
							MtELWrapper.WriteErrorToEventLog("Lock error occured, frequency list size in the MT is different from" +
								" that of the frequency list being processed in the NIOS");
							parsingLckErrors = false;
							return;
						}
						// PointNumber is cast to int to index the displayed frequency list.
						Double curFreq = ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep.FreqListDisplay[(int)e.Arg1.PointNumber];

						// Source power is always taken from Port1, whichever port the error
						// concerns.
						float sourcePower = ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port1].SourcePower;


						// Stays 0 when mobius2 is null, so the parser then receives a temperature
						// of 0.
						float boardTemperature = 0;
                        if (mobius2 != null)
                        {
                            boardTemperature = mobius2.LastReadTemperature;
                        }

						// Only Vesuvius and Krakatoa1 are parsed here. Mariner and Honolulu still
						// raise LockErrEvent with the raw message.
						if (m_ValleNor == MTEnum.ValleNor.Vesuvius)
						{
							LockErrHandler.ParseVesuviusLockErrors(e.Arg1, curFreq, sourcePower , boardTemperature , Identifier);
						}
						else if (m_ValleNor == MTEnum.ValleNor.Krakatoa1)
						{
							// Krakatoa1 uses its own handler instance, but calls the same parse
							// method name as Vesuvius.
							lockErrHandlerKrakatoa.ParseVesuviusLockErrors(e.Arg1, curFreq, sourcePower , boardTemperature , Identifier);
						}

						// Raised for every family after any parsing, carrying the unparsed message
						// captured above.
						if (LockErrEvent != null)
						{
							LockErrEvent(this, new OneParamEventArg<string>(message));
						}
                    }
                }
                }
                finally
                {
                    // Clearing the flag here lets the next notification be processed even after a
                    // failure.
                    parsingLckErrors = false;
                }
			}
		}

		#endregion
		#region Properties

		/// <summary>
		/// Reading this property has a side effect. Every get raises AppGetUnlevenabledEvent with true
		/// before returning the stored value.
		/// </summary>
		public bool isEnableUnlevel
		{
			get
			{
				if (AppGetUnlevenabledEvent != null)
				{
					AppGetUnlevenabledEvent(this, new OneParamEventArg<bool>(true));
				}

				return isenableunlevel;
			}
			set { isenableunlevel = value; }
        }

        public DateTime InitialTurnonTime
        {
             get { return initialturnontime; }
		}
		
		public DateTime LastTurnonTime
		{	
			 get { return lastturnontime; }
		}

		public UInt64 ElapsedSeconds
		{	
			 get { return elapsedseconds; }
		}		
        
		/// <summary>
		/// Plain flag with no event. Its value is not saved by GetObjectData.
		/// </summary>
		public bool IsPresetPending
		{
			get { return isPresetPending; }
			set { isPresetPending = value; }
		}

		/// <summary>
		/// While this is true, InitializeFromClone does not copy the clone's preset setting.
		/// </summary>
		public bool IsPresetCalled
		{
			get { return mbIsPresetCalled; }
		}

		/// <summary>
		/// The setter raises the change event on every assignment, including when the value is
		/// unchanged. SetToDefault and InitializeFromClone go through this setter, while the
		/// deserializing constructor writes the field directly and raises nothing.
		/// </summary>
		public MTEnum.FreqMode FreqDispMode
		{
			get { return freqdispmode; }
			set
			{
				freqdispmode = value;
				if (FreqDispmodeChangedEvent != null)
				{
					FreqDispmodeChangedEvent(this, new OneParamEventArg<MTEnum.FreqMode>(freqdispmode));
				}
			}
		}

		/// <summary>
		/// Same pattern as FreqDispMode: every set raises SparamConvModeChangedEvent, and
		/// deserialization bypasses it.
		/// </summary>
		public MTEnum.ConvMode SparamConvMode
		{
			get { return sparamconvmode; }
			set
			{
				sparamconvmode = value;
				if (SparamConvModeChangedEvent != null)
				{
					SparamConvModeChangedEvent(this, new OneParamEventArg<MTEnum.ConvMode>(sparamconvmode));
				}
			}
		}

		/// <summary>
		/// Every set raises IncludeOptionalHeaderChangedEvent. The value is stored under the
		/// serialization key "IncludeHeader".
		/// </summary>
		public bool IncludeOptionalHeaderForDataFile
		{
			get { return includeHeaderForDataFile; }
			set
			{
				includeHeaderForDataFile = value;
				if (IncludeOptionalHeaderChangedEvent != null)
				{
					IncludeOptionalHeaderChangedEvent(this, new OneParamEventArg<bool>(includeHeaderForDataFile));
				}
			}
		}
		#endregion
		#region MemVars
        private Stopwatch m_stopwatch = new Stopwatch();
		private MTEnum.FreqEnum systemfreqopt = MTEnum.FreqEnum.Altivar;
        //The purpose of this queue is to hold up scripts during startup until the channels have received the frequencyopt command from the NIOS.
        private Queue<DspConst.SCRIPT_INFO> scriptQueue = new Queue<DspConst.SCRIPT_INFO>(100);
        private DspConst.SCRIPT_INFO lastScriptItem = new DspConst.SCRIPT_INFO();
		/// <summary>
		/// Starts as NotReady for a newly built object.
		/// </summary>
		private MTEnum.SystemStateEnum systemState = MTEnum.SystemStateEnum.NotReady;
		private ISystemPath systemPath = new SystemPath();
		private bool touchScreenEnable = true;
		private bool resetComplete = true; // Assume complete at start
		private object systemLock = new object();
		private bool m_sourcesActive = true;
		private byte m_LastFanState = 8;
		/// <summary>
		/// Seven ascending temperature values. This list and the next differ only in their second
		/// entry (47 versus 52).
		/// </summary>
		private List<float> lstTempThd4p = new List<float>(new float[] { 42f, 47f, 57f, 62f, 67f, 72f, 77f });
		private List<float> lstTempThd2p = new List<float>(new float[] { 42f, 52f, 57f, 62f, 67f, 72f, 77f });
		private string niosFPGAFirmwarepathName = "";
		private List<string> firmwareUpdateFiles = new List<string>();
		#endregion

		#region VNA parameter variables
        /// <summary>
        /// These three defaults match what SetToDefault assigns.
        /// </summary>
        private MTEnum.FreqMode freqdispmode = MTEnum.FreqMode.BandMHz;
        private bool includeHeaderForDataFile = true;
        private bool enableAutomaticIFCal = true;
		#endregion



		/// <summary>
		/// Callers that lock on SystemLock all share this single object.
		/// </summary>
		public object SystemLock  // property
		{
            get { return systemLock; }
		}
		#region Serializable

		/// <summary>
		/// GetObjectData never writes this field, so it does not travel through serialization.
		/// </summary>
		[NonSerialized]
		private DateTime lastturnontime = DateTime.MinValue;

		/// <summary>
		/// The property and SetEnableAutomaticIFCal both write the same field, and neither raises
		/// an event.
		/// </summary>
		internal bool EnableAutomaticIFCal
		{
			get { return enableAutomaticIFCal; }
			set { enableAutomaticIFCal = value; }
		}

		internal void SetEnableAutomaticIFCal(bool val)
		{
			enableAutomaticIFCal = val;
		}

        private string tdKey = "";
		
		#endregion
		

        #region CTOR
		/// <summary>
		/// Deserializing constructor. Every key must match the one written by GetObjectData
		/// exactly, including "PowerOnSettting". A missing required entry throws; the outer catch
		/// logs it and rethrows. Optional entries sit in try blocks with empty catches, so a
		/// missing entry stops the rest of its group. For example, if "GpibSetup" is absent,
		/// NetworkSetup, UsbSetup, ColorConfig and ExternalSources are not read either.
		/// </summary>
		private SystemControl(SerializationInfo info, StreamingContext context) :base(info,context)
		{

		try{
			isGaining = info.GetBoolean("IsGaining");
            maxNumPoints = info.GetInt32("MaxNumPoints");
            systemPortCollection = (AC_MiddleTierPublic.ISystemPortCollection)info.GetValue("SystemPortCollection",typeof(AC_MiddleTierPublic.ISystemPortCollection));
			isFrequencyBlanking = info.GetBoolean("IsFrequencyBlanking");
			calKitAccess = (AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitAccessPoint)info.GetValue("CalKitAccess",typeof(AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitAccessPoint));
			trigger = (AC_MiddleTierPublic.ITrigger)info.GetValue("Trigger",typeof(AC_MiddleTierPublic.ITrigger));
            try
            {
                // TriggerOut has its own try, so data without it still deserializes and triggerOut
                // keeps its default.
                triggerOut = (AC_MiddleTierPublic.ITriggerOut)info.GetValue("TriggerOut", typeof(AC_MiddleTierPublic.ITriggerOut));
            }
            catch(Exception)
            {
            }
            systemConfiguration = (AC_MiddleTierPublic.ISystemConfiguration)info.GetValue("SystemConfiguration",typeof(AC_MiddleTierPublic.ISystemConfiguration));
			try
            {
                gpibSetup = (AC_MiddleTierPublic.IGPIBConfiguration)info.GetValue("GpibSetup",typeof(AC_MiddleTierPublic.IGPIBConfiguration));
                networkSetup = (AC_MiddleTierPublic.INetworkConfiguration)info.GetValue("NetworkSetup",typeof(AC_MiddleTierPublic.INetworkConfiguration));
                usbSetup = (AC_MiddleTierPublic.IUSBConfiguration)info.GetValue("UsbSetup", typeof(AC_MiddleTierPublic.IUSBConfiguration));
                colorConfiguration = (AC_MiddleTierPublic.ISystemColorConfig)info.GetValue("ColorConfig",typeof(AC_MiddleTierPublic.ISystemColorConfig));
                externalSources = (AC_MiddleTierPublic.IExternalSrcCollection)info.GetValue("ExternalSources",typeof(AC_MiddleTierPublic.IExternalSrcCollection));
               
            }
            catch (Exception)
            {
            }
            
			holdSetup = (AC_MiddleTierPublic.Sweep.IHoldConfiguration)info.GetValue("HoldSetup",typeof(AC_MiddleTierPublic.Sweep.IHoldConfiguration));
			isNIDeviceCtrl = info.GetBoolean("IsNIDeviceCtrl");
			markerController = (AC_MiddleTierPublic.IMarkerController)info.GetValue("MarkerController",typeof(AC_MiddleTierPublic.IMarkerController));
			touchScreenEnable = info.GetBoolean("TouchScreenEnable");
			presetSetting = (AC_MiddleTierPublic.IPresetSetup)info.GetValue("PresetSetting",typeof(AC_MiddleTierPublic.IPresetSetup));
			powerOnSetting = (AC_MiddleTierPublic.IPowerOnSetup)info.GetValue("PowerOnSettting",typeof(AC_MiddleTierPublic.IPowerOnSetup));
            // Enum entries are read with GetValue and cast back to their enum types.
            freqdispmode = (AC_MiddleTierPublic.MTEnum.FreqMode)info.GetValue("FreqDispMode", typeof(AC_MiddleTierPublic.MTEnum.FreqMode));
			sparamconvmode = (AC_MiddleTierPublic.MTEnum.ConvMode)info.GetValue("SparamConvMode", typeof(AC_MiddleTierPublic.MTEnum.ConvMode));
			includeHeaderForDataFile = info.GetBoolean("IncludeHeader");
			isFrequencyBlanking = info.GetBoolean("IsFrequencyBlanking");
            try
            {
                // If "EnableAutomaticIFCal" is missing, every entry below it in this try is
                // skipped. isDisplayFreqLabel and isIFBWEnhancer then keep their initializer value
                // of true.
                enableAutomaticIFCal = info.GetBoolean("EnableAutomaticIFCal");
                isDisplayFreqLabel = info.GetBoolean("DisplayFreqLabel");
                isIFBWEnhancer = info.GetBoolean("IFBWEnhancer");
                // The if has no braces, so only FactoryCal depends on the Mariner check. GpibData,
                // RFRetrace and HundredMHzRefFreq are read for every family.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Mariner)
                factoryCal = (AC_MiddleTierPublic.IFactoryCal)info.GetValue("FactoryCal", typeof(AC_MiddleTierPublic.IFactoryCal));
                gpibdata = (AC_MiddleTierPublic.IGpibData)info.GetValue("GpibData", typeof(AC_MiddleTierPublic.IGpibData));
                rfRetrace = info.GetBoolean("RFRetrace");
                hundredMhzRefConnection = (MTEnum.HundredMHzReference)info.GetValue("HundredMHzRefFreq", typeof(MTEnum.HundredMHzReference));
            }
            catch (Exception)
            {
            }

			// These two entries are outside any inner try, so deserialization fails if they are
			// missing.
			initialturnontime = info.GetDateTime("InitialTurnon");
			elapsedtime = info.GetUInt64("Elapsed");
            // Runtime state is reset after restore. isNIDeviceCtrl is forced to false even though
            // a value was read for it above.
            initializationPhase = true;
            inRemote = false;
            gpibInRemote = false;
            isNIDeviceCtrl = false;
			frontPanelLockedOut = false;
		

		}catch(System.Exception ex){
            // The error is logged and rethrown, so the deserialization call fails.
            MtELWrapper.WriteErrorToEventLog("Error in Serialization of SystemControl.",ex);
			throw ex;
		}
			finally
			{
				// Runs on success and on failure. InitializeFromClone clears the same three flags
				// in its finally.
				suppressStatusMsg = false;
				inSendingSystemStatus = false;
				doNotSendGCSystemMsg = false;	
			}

		}
		#endregion
		#region ISerializable Members

		/// <summary>
		/// Writes every key that the deserializing constructor reads. The last five writes share an
		/// inner try with an empty catch, and base.GetObjectData sits in that same try. A failure
		/// in any of them therefore skips the base class data without logging.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try{

				info.AddValue("IsGaining",isGaining);
				info.AddValue("MaxNumPoints",maxNumPoints);
				info.AddValue("SystemPortCollection",systemPortCollection);
				info.AddValue("IsFrequencyBlanking",isFrequencyBlanking);
				info.AddValue("CalKitAccess",calKitAccess);
				info.AddValue("Trigger",trigger);
				info.AddValue("TriggerOut",triggerOut);
				info.AddValue("SystemConfiguration",systemConfiguration);
				info.AddValue("GpibSetup",gpibSetup);
				info.AddValue("NetworkSetup",networkSetup);
				info.AddValue("UsbSetup",usbSetup);
                info.AddValue("ColorConfig", colorConfiguration);
				info.AddValue("ExternalSources",externalSources);
				info.AddValue("HoldSetup",holdSetup);
				info.AddValue("IsNIDeviceCtrl",isNIDeviceCtrl);
				info.AddValue("MarkerController",markerController);
				info.AddValue("TouchScreenEnable",touchScreenEnable);
				info.AddValue("PresetSetting",presetSetting);
				info.AddValue("PowerOnSettting",powerOnSetting);
				info.AddValue("FreqDispMode",freqdispmode);
				info.AddValue("SparamConvMode",sparamconvmode);
				info.AddValue("IncludeHeader",includeHeaderForDataFile);
				info.AddValue("EnableAutomaticIFCal",enableAutomaticIFCal);
				info.AddValue("InitialTurnon",initialturnontime);
				info.AddValue("Elapsed",elapsedseconds);
                info.AddValue("DisplayFreqLabel", isDisplayFreqLabel);
                info.AddValue("IFBWEnhancer", isIFBWEnhancer);
                try
				{
                    // Unbraced if: only FactoryCal is Mariner-only. The other three entries are
                    // written for every family.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Mariner)
                    info.AddValue("FactoryCal", factoryCal);
                    info.AddValue("GpibData", gpibdata);
                    info.AddValue("RFRetrace", rfRetrace);
                    info.AddValue("HundredMHzRefFreq", hundredMhzRefConnection);
				base.GetObjectData(info,context);
				}
				catch(Exception) {}
			
			}catch(System.Exception ex){
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SystemControl.",ex);
				throw ex;
			}		

		}

        /// <summary>
        /// Returns false only when the instrument is in preset state and the preset type is neither
        /// Last nor Default. Any other combination returns true, for example when not in preset
        /// state, or in preset state with Type Last.
        /// </summary>
        private bool NeedToSetExtSrcAddress()
		{
			bool ret = false;
			if(!IsInPresetState)
			{
				ret = true;
			}
			else
			{
				if(PresetSetting.Type == MTEnum.PresetSetupEnum.Last || PresetSetting.Type == MTEnum.PresetSetupEnum.Default)
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Same rule as NeedToSetExtSrcAddress. InitializeFromClone uses it to decide whether to
		/// rebuild the cal kits from the clone.
		/// </summary>
		private bool NeedToSetCalKit()
		{
			bool ret = false;
			if(!IsInPresetState)
			{
				ret = true;
			}
			else
			{
				if(PresetSetting.Type == MTEnum.PresetSetupEnum.Last || PresetSetting.Type == MTEnum.PresetSetupEnum.Default)
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Same rule again. It decides whether GPIB and network settings are copied from the clone.
		/// </summary>
		private bool NeedToSetGPIBSetup()
		{
			bool ret = false;
			if(!IsInPresetState)
			{
				ret = true;
			}
			else
			{
				if(PresetSetting.Type == MTEnum.PresetSetupEnum.Last || PresetSetting.Type == MTEnum.PresetSetupEnum.Default)
				{
					ret = true;
				}
			}
			return ret;
		}	
	
		#endregion
// END ISerializable Members

		#region OpSys
		
		internal void SetToDefault()
		{
				// Per-family configuration. Vesuvius and Krakatoa1 recompute from model and
				// options and select the internal 100 MHz reference. Mariner does work only in
				// simulation mode, where it first recalls the instrument setting file. Honolulu
				// only recomputes. Other families skip this block.
				if (m_ValleNor == MTEnum.ValleNor.Vesuvius || m_ValleNor == MTEnum.ValleNor.Krakatoa1)
				{
					((SystemConfiguration)systemConfiguration).SetValueBaseOnModelAndOptions();
                    // The reference is set both on the property and through
                    // SetHundredMHzReference.
                    HundredMHzRefConnection = MTEnum.HundredMHzReference.Internal;
					SetHundredMHzReference(MTEnum.HundredMHzReference.Internal);
				}
				else if (m_ValleNor == MTEnum.ValleNor.Mariner)
				{
					if(this.IsSimulationMode)
					{
						((SystemConfiguration)systemConfiguration).RecallInstrumentSettingFile(IntMTConstants.InstrumentSettingFilePath);
						((SystemConfiguration)systemConfiguration).SetValueBaseOnModelAndOptions();
					}
				}
				else if (m_ValleNor == MTEnum.ValleNor.Honolulu)
                {
                    ((SystemConfiguration)systemConfiguration).SetValueBaseOnModelAndOptions();
                }

				// These assignments go through setters, so FreqDispMode, SparamConvMode and
				// IncludeOptionalHeaderForDataFile raise their change events. The three fields
				// assigned directly below do not, which is why the label and blanking events are
				// raised explicitly afterwards.
				TouchScreenEnable = true;
				IsGaining = true;
				FreqDispMode = MTEnum.FreqMode.BandMHz;
		    	SparamConvMode = MTEnum.ConvMode.MXY;
		    	IncludeOptionalHeaderForDataFile = true;
		    	isFrequencyBlanking = false;
                isDisplayFreqLabel = true;
                isIFBWEnhancer = true;

				// SetToDefault and InitializeFromClone both set this flag after changing gaining,
				// display and IFBW settings.
				this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);

                if (DisplayFrequencyLabelEvent != null)
                {
                    DisplayFrequencyLabelEvent(this, new OneParamEventArg<bool>(isDisplayFreqLabel));
                }

                if (BlankFrequencyEvent != null)
                {
                    // Sent with SystemTrace and NotInUse rather than a specific channel and
                    // application.
                    BlankFrequencyEvent(this, new ThreeParamEventArgs<bool>(isFrequencyBlanking, MTEnum.ChannelEnum.SystemTrace, MTEnum.ApplicationEnum.NotInUse));
                }

				EnableAutomaticIFCal = true;

				suppressStatusMsg = false;
				rfRetrace = false;
		}

        /// <summary>
        /// Copies settings from clone in sections. Most sections have their own try that logs and
        /// continues, so one failure does not block later sections. Port attenuators for Mariner
        /// and Honolulu, the trigger, TriggerOut, markers and colors are not in an inner try; a
        /// failure there reaches the outer catch and skips every step after it. Port loops run
        /// while the port enum's value is below numPorts.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.ISystemControl clone, int numPorts)
		{
			try
			{
				// The 100 MHz reference is copied only for Vesuvius and Krakatoa1.
				if(m_ValleNor == MTEnum.ValleNor.Vesuvius || m_ValleNor == MTEnum.ValleNor.Krakatoa1)
				{
					this.HundredMHzRefConnection = clone.HundredMHzRefConnection;
					SetHundredMHzReference(clone.HundredMHzRefConnection);
				}

				this.IsGaining = clone.IsGaining;
				this.FreqDispMode = clone.FreqDispMode;
				this.SparamConvMode = clone.SparamConvMode;
                // Written directly, so DisplayFrequencyLabelEvent is raised by hand below. The
                // same applies to blanking.
                isDisplayFreqLabel = clone.IsDisplayFrequencyLabel;

                if (DisplayFrequencyLabelEvent != null)
                {
                    DisplayFrequencyLabelEvent(this, new OneParamEventArg<bool>(isDisplayFreqLabel));
                }

                isFrequencyBlanking = clone.IsBlankFrequency;

                if (BlankFrequencyEvent != null)
                {
                    BlankFrequencyEvent(this, new ThreeParamEventArgs<bool>(isFrequencyBlanking, MTEnum.ChannelEnum.SystemTrace, MTEnum.ApplicationEnum.NotInUse));
                }
                this.IsIFBWEnhancer = clone.IsIFBWEnhancer;

                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);


				this.IncludeOptionalHeaderForDataFile = clone.IncludeOptionalHeaderForDataFile;
				try
				{
					if(m_ValleNor == MTEnum.ValleNor.Mariner)
					{
						for (MTEnum.PortNumberEnum portnum = MTEnum.PortNumberEnum.Port1; portnum < (MTEnum.PortNumberEnum)numPorts; portnum++)
						{
							ISystemPort copiedport = clone.SystemPortCollection[portnum];
							IAttenuation copiedAttenuator = copiedport.Attenuation;
								
							this.SystemPortCollection[portnum].Attenuation.TestAttenuator = copiedAttenuator.TestAttenuator;
							this.SystemPortCollection[portnum].Attenuation.RefAttenuator = copiedAttenuator.RefAttenuator;

							this.SystemPortCollection[portnum].Attenuation.Attenuator3 = copiedAttenuator.Attenuator3;
							this.SystemPortCollection[portnum].Attenuation.Attenuator4 = copiedAttenuator.Attenuator4;
						}
					}

					ISystemConfiguration copiedConfiguration = clone.Configuration;
					ISystemConfiguration presetConfiguration = this.Configuration;
					// In simulation mode this reloads and recomputes this object's own
					// configuration. Nothing is taken from the clone's configuration.
					if(IsSimulationMode)
					{
						((SystemConfiguration)presetConfiguration).RecallInstrumentSettingFile(IntMTConstants.InstrumentSettingFilePath);
						((SystemConfiguration)presetConfiguration).SetValueBaseOnModelAndOptions();
					}
				}
				catch(Exception ex)
				{
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of systemcontrol while recalling instrumentsetting file with simulation.", ex);
				}

				try
				{
					if(NeedToSetGPIBSetup())
					{
						bool isInPresetLast = false;
						// In preset state with NI device control, the language and system GPIB
						// address are kept. Only the counter, power meter and test set addresses
						// are copied.
						if(IsInPresetState&&IsNiDeviceCtrl)
						{
                            isInPresetLast = true;
						}
						IGPIBConfiguration copiedGPIBSetup = clone.GpibSetup;
						IGPIBConfiguration presetGPIBSetup = GpibSetup;

						// An exception here stops the remaining address copies without logging,
						// but the network defaults below are still assigned.
						try
						{
							if(!isInPresetLast)
							{
								presetGPIBSetup.Language = copiedGPIBSetup.Language;
								presetGPIBSetup.SystemGPIBAddress = copiedGPIBSetup.SystemGPIBAddress;
							}
							presetGPIBSetup.FrequencyCounterAddress = copiedGPIBSetup.FrequencyCounterAddress;
							presetGPIBSetup.PowerMeterAddress = copiedGPIBSetup.PowerMeterAddress;                            
							presetGPIBSetup.ExternalTestSetAddress = copiedGPIBSetup.ExternalTestSetAddress;							
						}
						catch(Exception)
						{
						}	
						
						INetworkConfiguration presetNetworkSetup = NetworkSetup;
                        ((AC_MiddleTier.Impl.NetworkConfiguruation)presetNetworkSetup).AssignDefaultFromCopy(clone.NetworkSetup);

					}
				
				}
				catch(Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of systemControl while assigning gpib.", ex);
				}

				if(m_ValleNor == MTEnum.ValleNor.Mariner)
				{
					try
					{
						// GPIB data is copied only for Mariner, and only when the clone has some.
						if (clone.gpibData != null)
						{
							this.gpibData.InitializeGpibDataFromClone(clone);
						}
					}
					catch(Exception ex)
					{
                        MtELWrapper.WriteErrorToEventLog("Exception caught in gpibData.InitializeGpibDataFromClone.", ex);
					}				
				}

				try
				{
                    ((AC_MiddleTier.Impl.Sweep.HoldConfiguration)this.HoldSetup).InitializeFromClone(clone.HoldSetup);
				}
				catch(Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in systemControl InitializeFromClone while recalling holdsetup.", ex);
				}
			
				if(m_ValleNor == MTEnum.ValleNor.Mariner)
				{
					try
					{
						IExternalSrcCollection presetExternal = this.ExternalSrcs;
						IExternalSrcCollection copiedExternal = clone.ExternalSrcs;
						// Covers SRC1 through SRC4 inclusive. The address is copied only when
						// NeedToSetExtSrcAddress is true, but the power setup and target power are
						// copied in both branches.
						for(MTEnum.ExtSrcEnum srcnum = MTEnum.ExtSrcEnum.SRC1; srcnum <= MTEnum.ExtSrcEnum.SRC4; srcnum++)
						{
							if(this.NeedToSetExtSrcAddress())
							{
								((AC_MiddleTier.Impl.ExternalSrc)(presetExternal[srcnum])).Address = copiedExternal[srcnum].Address;

								
									((AC_MiddleTier.Impl.ExternalSrcPower)presetExternal[srcnum].SrcPowerConfig).InitializeSetup(copiedExternal[srcnum].SrcPowerConfig.Power, ((AC_MiddleTier.Impl.ExternalSrcPower)copiedExternal[srcnum].SrcPowerConfig).GetTargetPwr());
							}
							else
							{
									((AC_MiddleTier.Impl.ExternalSrcPower)presetExternal[srcnum].SrcPowerConfig).InitializeSetup(copiedExternal[srcnum].SrcPowerConfig.Power, ((AC_MiddleTier.Impl.ExternalSrcPower)copiedExternal[srcnum].SrcPowerConfig).GetTargetPwr());
							}
						}
					}
					catch(Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in SystemControl InitializeFromClone while setting up external sources.", ex);
					}
				}

				try
				{
					if(NeedToSetCalKit())
					{
                        // CleanUpObjects runs before any kit collection is rebuilt from the clone.
                        AC_MiddleTier.Impl.PostProcessing.Calibration.CalKitAccessPoint presetKits = (AC_MiddleTier.Impl.PostProcessing.Calibration.CalKitAccessPoint)this.CalKitAccess;
                        presetKits.CleanUpObjects();
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.MicrostripKitCollection)presetKits.MicrostripKits).InitializeFromClone(clone.CalKitAccess.MicrostripKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SOLXMicrostripRefModelKitCollection)presetKits.SOLXMicrostripKits).InitializeFromClone(clone.CalKitAccess.SOLXMicrostripKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SOLXCoaxRefModelKitCollection)presetKits.SOLXCoaxKits).InitializeFromClone(clone.CalKitAccess.SOLXCoaxKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SOLXWaveGuideKitCollection)presetKits.SOLXWaveGuideKits).InitializeFromClone(clone.CalKitAccess.SOLXWaveGuideKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSSTMicrostripRefModelKitCollection)presetKits.SSSTMicrostripKits).InitializeFromClone(clone.CalKitAccess.SSSTMicrostripKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSSTCoaxRefModelKitCollection)presetKits.SSSTCoaxKits).InitializeFromClone(clone.CalKitAccess.SSSTCoaxKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSSTWaveGuideKitCollection)presetKits.SSSTWaveGuideKits).InitializeFromClone(clone.CalKitAccess.SSSTWaveGuideKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSLTMicrostripRefModelKitCollection)presetKits.SSLTMicrostripKits).InitializeFromClone(clone.CalKitAccess.SSLTMicrostripKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSLTCoaxRefModelKitCollection)presetKits.SSLTCoaxKits).InitializeFromClone(clone.CalKitAccess.SSLTCoaxKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.SSLTWaveGuideKitCollection)presetKits.SSLTWaveGuideKits).InitializeFromClone(clone.CalKitAccess.SSLTWaveGuideKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.LRXWaveGuideKitCollection)presetKits.LRXWaveGuideKits).InitializeFromClone(clone.CalKitAccess.LRXWaveGuideKits);
                        ((AC_MiddleTier.Impl.PostProcessing.Calibration.W1RefModelKit)presetKits.W1Kit).InitializeFromClone(clone.CalKitAccess.W1Kit);
                        // The three AC kit sets are assigned through their setters. A failure here
                        // is swallowed without logging and does not affect the kits copied above.
                        try
                        {
                            presetKits.ACCoaxKits = clone.CalKitAccess.ACCoaxKits;
                            presetKits.ACMicrostripKits = clone.CalKitAccess.ACMicrostripKits;
                            presetKits.ACWaveGuideKits = clone.CalKitAccess.ACWaveGuideKits;                            
                        }
                        catch (System.Exception)
                        {
                        }
					}
				}
				catch(Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of systemcontrol.cs while setting up calkit.", ex);
				}
			
				// Honolulu ports are copied only here. A failure in this loop is not caught
				// locally and reaches the outer catch.
				if(m_ValleNor == MTEnum.ValleNor.Mariner || m_ValleNor == MTEnum.ValleNor.Honolulu)
				{
					SystemPortCollection presetPorts = (SystemPortCollection)this.SystemPortCollection;
					SystemPortCollection copiedPorts = (SystemPortCollection)clone.SystemPortCollection;				
				
					for(MTEnum.PortNumberEnum calport = MTEnum.PortNumberEnum.Port1; calport < (MTEnum.PortNumberEnum)numPorts; calport++)
					{
						
							presetPorts[calport].Attenuation.RefAttenuator = copiedPorts[calport].Attenuation.RefAttenuator;
							presetPorts[calport].Attenuation.TestAttenuator = copiedPorts[calport].Attenuation.TestAttenuator;

							presetPorts[calport].Attenuation.Attenuator3 = copiedPorts[calport].Attenuation.Attenuator3;
							presetPorts[calport].Attenuation.Attenuator4 = copiedPorts[calport].Attenuation.Attenuator4;
					}
				}

				// The trigger cast depends on the family: Krakatoa1 uses TriggerEnhanced, and
				// Vesuvius, Mariner and Honolulu use Trigger. Any other family leaves the trigger
				// unchanged.
				if(m_ValleNor == MTEnum.ValleNor.Krakatoa1)
				{
					AC_MiddleTier.Impl.TriggerEnhanced presetTrigger = (AC_MiddleTier.Impl.TriggerEnhanced)trigger;
					presetTrigger.InitializeFromClone(clone.Trigger);
				}
				else if((m_ValleNor == MTEnum.ValleNor.Vesuvius) || (m_ValleNor == MTEnum.ValleNor.Mariner) || (m_ValleNor == MTEnum.ValleNor.Honolulu))
				{
					AC_MiddleTier.Impl.Trigger presetTrigger = (AC_MiddleTier.Impl.Trigger)trigger;
					presetTrigger.InitializeFromClone(clone.Trigger);
				}

				// Runs for every family. If triggerOut is null or not a TriggerOut, the exception
				// goes to the outer catch.
				AC_MiddleTier.Impl.TriggerOut presetTriggerOut = (AC_MiddleTier.Impl.TriggerOut)triggerOut;
				presetTriggerOut.InitializeFromClone(clone.TriggerOut);

				MarkerController.MarkerTable = clone.MarkerController.MarkerTable;

                ((AC_MiddleTier.Impl.SystemColorConfig)this.ColorConfig).InitializeFromClone(clone.ColorConfig, this.SystemLimitController);

				this.TouchScreenEnable = clone.TouchScreenEnable;
				// Copies the clone's initial turn-on time directly into the field.
				this.initialturnontime = clone.InitialTurnonTime;
				try
				{
					// Casts clone to SystemControl. Any other ISystemControl implementation makes
					// the cast throw, and the empty catch skips this step.
					this.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = ((SystemControl)clone).EnableAutomaticIFCal;
				}
				catch(Exception){}

				if(!mbIsPresetCalled)
				{
					((AC_MiddleTier.Impl.PresetSetup)PresetSetting).InitializeFromClone(clone.PresetSetting);
				}
				try
				{
					rfRetrace = clone.RfRetrace;
				}
				catch(Exception e)
				{
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromclone when setting rfRetrace.", e);
				}
			}
			catch(Exception e)
            {
                // Catches any failure not handled by the inner try blocks, whatever the step, and
                // logs it with this message.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromclone of systemcontrol when trying to clone factoryCal.", e);
			}
			finally
			{
				suppressStatusMsg = false;
				inSendingSystemStatus = false;
				doNotSendGCSystemMsg = false;	
			}
		}

		#endregion

		/// <summary>
		/// Erases a modular mm-wave leveling cal of one port: the IF leveling module's cal or the RF
		/// (geometric) leveling module's cal. The ALC cal object marks the port's cal removed, which
		/// queues the hardware cal apply and commits the active channel.
		/// </summary>
		public void EraseHardwareCal(MTEnum.HardwareCalModuleToErase moduleType, MTEnum.ALCCalPortType port)
		{
			// Erasing MmRfLevelingModule or mmSourceIF2 targets the GEOMETRIC leveling cal; every
			// other module type targets the IF cal.
			MTEnum.SourceLeveling leveling = (moduleType == MTEnum.HardwareCalModuleToErase.MmRfLevelingModule || moduleType == MTEnum.HardwareCalModuleToErase.mmSourceIF2) ?
				MTEnum.SourceLeveling.GEOMETRIC : MTEnum.SourceLeveling.IF;
			MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;
			// Port2 to Port4 map across directly. Any other value, Port1 included, leaves portNum
			// at Port1.
			switch (port)
			{
				case MTEnum.ALCCalPortType.Port2: portNum = MTEnum.PortNumberEnum.Port2; break;
				case MTEnum.ALCCalPortType.Port3: portNum = MTEnum.PortNumberEnum.Port3; break;
				case MTEnum.ALCCalPortType.Port4: portNum = MTEnum.PortNumberEnum.Port4; break;
			}
			// Does nothing when no cal exists for that port and leveling.
			if (this.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CheckIfCalExist(portNum, leveling))
				((ModMMAlcCal)this.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal).SetCalNotExistUponRemoval(portNum, leveling);
		}

		/// <summary>
		/// The Characterization object, made on first use (see the Characterization property).
		/// </summary>
		private AC_MiddleTierPublic.Utilities.ICharacterization characterization = null;
	}

	#endregion
}
