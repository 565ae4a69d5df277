using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System.IO;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.PostProcessing;
using static AC_MiddleTier.Impl.Channel;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Drives one I/O handler box through AIOUSB. hs points at the settings object of the active
	/// channel, so edits made here land in that channel's IOHSettings. Output bytes are active low:
	/// a 0 bit drives a line and 0xFF leaves a port idle.
	/// </summary>
	internal class Handler :IHandler
	{
		#region Constants

		// DIO PINS
		public const uint SUCCESS = 0;

		/// <summary>
		/// Pin numbers from 40 to 47 are the bits of the status byte. ChangeStatusOutput subtracts
		/// PORTCPIN (40) to get the bit, so PASSFAILPIN 43 maps to status bit 3.
		/// </summary>
		public const uint IDXMUXPIN = 47;
		public const uint BLANKPIN = 46;
		public const uint PF_STROBE = 45;
		public const uint SWPEND_STROBE = 44;
		public const uint PASSFAILPIN = 43;
		public const uint WR_STROBE = 42;

		public const uint PORTDPIN = 41;
		public const uint PORTCPIN = 40;
		public const uint INDEXPIN = 22;
		public const uint RDYTRGPIN = 23;
		public const uint INPUTPIN = 0;

		// DIO PORTS
		public const uint PORTABYTE = 1;
		public const uint PORTBBYTE = 2;
		public const uint PORTCBYTE = 3;
		public const uint PORTDBYTE = 4;
		public const uint STATUSBYTE = 5;

		//PORT INITIALIZATION
		public const short DEFAULTIOCFG = 38;
		public const short TESTIOCFG = 0;
		public const byte DEFAULTPORTOUT = 255;

		#endregion

		#region Member Vars

		private uint device;
		private bool handlerAvailable;
		private bool useKittyIndexing;

		private IHandlerSettings hs;
		private bool lmtTstOn;
		private bool subscribedSweep;
		private MTEnum.ChannelEnum currentChannel;
		private MTEnum.EoSType eosSetting;

		public int SweptChannelCount;

		private ISystemControl sysCtrl;
		private bool isTestMode;

		/// <summary>
		/// 252 is 0b11111100, so the two port C/D direction bits (0 and 1) start cleared and bits 2
		/// to 7 start set.
		/// </summary>
		private byte statusOut = 252;

		#endregion

		#region Properties

		public IHandlerSettings HS
		{
			get { return hs; }
			set{ hs = value; }
		}
		
		public byte PortAOut
		{ 
			// The getter goes through QryPort, which returns -1 on error. The cast turns -1 into
			// 255.
			get { return (byte)QryPort(MTEnum.PortSet.PortA); } 
			set { SetPort(MTEnum.PortSet.PortA, value); } 
		}
		
		public byte PortBOut 
		{ 
			get { return (byte)QryPort(MTEnum.PortSet.PortB); } 
			set { SetPort(MTEnum.PortSet.PortB, value); } 
		}
		
		public byte PortCOut 
		{ 
			get { return (byte)QryPort(MTEnum.PortSet.PortC); } 
			set { SetPort(MTEnum.PortSet.PortC, value); } 
		}
		
		public byte PortDOut 
		{ 
			get { return (byte)QryPort(MTEnum.PortSet.PortD); } 
			set { SetPort(MTEnum.PortSet.PortD, value); } 
		}
		
		public byte PortEOut 
		{ 
			// PortD | PortC is expected to produce the PortE member, which SetPort and QryPort
			// handle as the combined C/D nibbles.
			get { return (byte)QryPort(MTEnum.PortSet.PortD | MTEnum.PortSet.PortC); }
			set { SetPort(MTEnum.PortSet.PortD | MTEnum.PortSet.PortC, value); }
		}
		
		public short PortFOut 
		{ 
			// PortA | PortB is expected to produce PortF. The value is 16 bits, with port A in the
			// low byte and port B in the high byte.
			get { return QryPort(MTEnum.PortSet.PortA | MTEnum.PortSet.PortB); } 
			set { SetPort(MTEnum.PortSet.PortA | MTEnum.PortSet.PortB, value); }
		}

		public byte StatusOut
		{
			get { return statusOut; }
			set { statusOut = value; }
		}

		public Boolean PortAState
		{
			get { return hs.portAState; }
			set { SetPortState(MTEnum.PortSet.PortA, value); }
		}
		
		public Boolean PortBState
		{
			get { return hs.portBState; }
			set { SetPortState(MTEnum.PortSet.PortB, value); }
		}

		public Boolean PortCDir
		{
			get { return hs.portCDir; }
			set { SetPortState(MTEnum.PortSet.PortC, value); }
		}
		
		public Boolean PortDDir
		{
			get { return hs.portDDir; }
			set { SetPortState(MTEnum.PortSet.PortD, value); }
		}

		public Boolean IndexOn
		{
			get { return hs.indexOn; }
			set 
			{
				// we only want to set this if it has changed
				if (hs.indexOn != value)
				{
					// only able to switch these settings if port B is enabled 
					if (hs.portBState && !IsTestMode)
					{
						// set the new value in the config and push it to the handler via UpdateIndex
						hs.indexOn = value;
						// UpdateIndex must run before the write to port B. It flips bit 6 of
						// portBOut and bit 7 of statusOut, and both writes below send those new
						// values.
						UpdateIndex(true);

						// write it to port B
						AIOUSB.DIO_Write8(device, PORTBBYTE, hs.portBOut);
						AIOUSB.DIO_Write8(device, STATUSBYTE, statusOut);
					}
				}
			}
		}
		
		public Boolean RdyTrgOn
		{
			get { return hs.rdyTrgOn; }
			set
			{
				bool bSkipTrig = false;
				// The mask is read before any change. Bit 7 is cleared from the port B mask while
				// the ready trigger is on, which keeps SetPort from overwriting the trigger bit.
				byte mask = hs.portBMask;

				// we only want to set this if it has changed
				if (hs.rdyTrgOn != value)
				{
					// only able to switch these settings if port B is enabled 
					if (hs.portBState && !IsTestMode)
					{

						// set required config
						// 1) something about trigger mode port bit states in IO handler driver
						bSkipTrig = (value && (sysCtrl.Trigger.TriggerMode == MTEnum.TriggerMode.EXTERNAL)) ? false : true;
						// Setting this bit to !value lets user writes through on bit 7 only while
						// the ready trigger is off.
						SetBit(ref mask, 7, !value);
						hs.portBMask = mask;
						mask = hs.portBOut;
						// The pin is held high (skip) unless the trigger is being enabled in
						// EXTERNAL mode. SweepStart then pulls it high and FinalDataSweepEnd drops
						// it low.
						SetBit(ref mask, 7, bSkipTrig);
						hs.portBOut = mask;

						// 2) set the actual PIN
						AIOUSB.DIO_Write1(device, RDYTRGPIN, (byte)((bSkipTrig) ? 1 : 0));

						// finally set the config value
						hs.rdyTrgOn = value;
					}
				}
			}
		}

		public Boolean LmtTstOn
		{
			get{ return lmtTstOn; }
		}

		public Boolean Output1
		{
			get { return false; }
			// needed for legacy dll
			set {  }
		}

		public Boolean Output2
		{
			get { return false; }
			// needed for legacy dll
			set { }
		}

		public Boolean State
		{
			get { return subscribedSweep; }
			set { SubscribeSweep(value); }
		}

		public MTEnum.EoSType EOSSetting
		{
			get { return eosSetting; }
		}

		public Boolean HandlerAvailable
		{
			get { return handlerAvailable; }
		}

		public bool IsTestMode
		{
			get
			{
				return isTestMode;
			}
			set { SetTestMode(value, false); }
		}

		public bool IndexValue
		{
			get { return QueryBit(INDEXPIN); }
		}

		public bool RTRValue
		{
			get { return QueryBit(RDYTRGPIN); }
		}

		public bool LimitPFValue
		{
			get { return QueryBit(PASSFAILPIN); }
		}

		#endregion

		#region Constructors

		public Handler(ISystemControl SysCtrl)
		{
			sysCtrl = SysCtrl;

			uint result = SUCCESS;
			uint vendorID, pid = 0, firmVersion, nNumberOfSubDevices;
			string name = "";
			short iocfg = DEFAULTIOCFG;

			hs = new HandlerSettings();

			// Ports C and D and byte 0 start at 0. Only A, B and status take their values from the
			// fresh settings.
			byte[] portOut = new byte[] {0, hs.portAOut, hs.portBOut, 0, 0, statusOut};

			try
			{
				// connect to the device
				result = AIOUSB.ClearDevices();
				result = AIOUSB.GetDevices();
				// GetDevices returns a bitmask of attached devices, and the lowest set bit picks
				// the device index. If no bit is set, device stays 0.
				for (int i = 0; i < 32; i++)
				{
					if (((long)result & (1L << i)) != 0)
					{
						device = (uint)i;
						break;
					}
				}
				// Only a product id below 256 reported as "USB-DIO-48" counts as an available
				// handler. If the query throws, the catch below marks the handler unavailable.
				result = AIOUSB.QueryDeviceInfo(device, out vendorID, ref pid, out name, out firmVersion, out nNumberOfSubDevices);

                // check for connection and whether it has synthetic 48 ports
				this.handlerAvailable = pid < 256 && name == "USB-DIO-48";
                // Test mode is entered only when a handler is present and the system runs in
                // simulation mode.
                isTestMode = handlerAvailable && sysCtrl.IsSimulationMode;

                // intialize the port
                if (isTestMode)
                    this.SetTestMode(true, true);
                else
				    result = AIOUSB.DIO_Configure(device, (byte)0, ref iocfg, portOut);
			}
			catch (Exception)
			{
				// flag handler unavailable 
				this.handlerAvailable = false;
				this.useKittyIndexing = false;
                isTestMode = false;
			}
			
		}

		/// <summary>
		/// Does nothing in test mode. Otherwise it resets every channel's settings, points hs at
		/// channel 1 and writes the defaults to the box without the write strobe.
		/// </summary>
		public void SetToDefault()
		{
			if (!IsTestMode)
			{
				// reset all channel SOO
				foreach (IChannel chan in sysCtrl.ChannelCollection)
				{
					chan.IOHSettings.SetToDefault();
				}

				// settings of channel 1
				HS = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.chan01].IOHSettings;

				// re-establish variables
				eosSetting = sysCtrl.ChannelCollection.ChannelsAllSweep ? MTEnum.EoSType.AllSweep : MTEnum.EoSType.FinalSweep;
				// The sweep count and current channel go back to channel 1, so StartedFirstSweep
				// and FinishedFinalSweep start from a known state.
				SweptChannelCount = 0;
				currentChannel = MTEnum.ChannelEnum.chan01;
				lmtTstOn = false;

				// cap MSB
				UpdateStatusAndMask(true);

				// push the settings to the box
				this.PushSettings(true);
			}

		}

		private void SetTestMode(bool testMode, bool isStartup)
		{
			// isStartup is true only from the constructor, before any subscription exists. In that
			// case no unsubscribe is attempted.
			short iocfg = 0;

			// set the value
			isTestMode = testMode;
			byte[] portOut = new byte[] { 0, hs.portAOut, hs.portBOut, 0, 0, statusOut };

			// activate
			if (testMode)
			{
				// clear all subscribers
				if (!isStartup)
					this.SubscribeSweep(false);

                // set in/out
                iocfg = TESTIOCFG;
				// Configures every port as TESTIOCFG (0) and sends the current A/B outputs with C
				// and D at 0.
				AIOUSB.DIO_Configure(device, (byte)0, ref iocfg, portOut);

				// set them out here for the visual
				this.hs.portCDir = false;
				this.hs.portDDir = false;
			}
			// deactivate
			else
			{
				// subscribe
				this.SubscribeSweep(true);

				// reset all settings
				this.SetToDefault();
			}
		}

		#endregion

		#region Public Functions

		
		/// <summary>
		/// This does nothing when the state is unchanged or no handler is present. In test mode a
		/// subscribe request is turned into false, so subscribedSweep stays false.
		/// </summary>
		public void SubscribeSweep(bool subscribe)
		{
			if (subscribe != subscribedSweep)
			{
				// only allow this if we have a handler
				if (handlerAvailable)
				{
					if (subscribe)
					{
						// make sure we are not in test mode
						if (!isTestMode)
						{
							foreach (IChannel chan in sysCtrl.ChannelCollection)
							{
								chan.CurrentApplication.AppAccessPoint.PostProcessingParam.ChBeginSweepEvent += new EventHandler(SweepStart);
								chan.CurrentApplication.AppAccessPoint.PostProcessingParam.ChEndSweepEvent += new EventHandler(SweepEnd);
								chan.CurrentApplication.AppAccessPoint.PostProcessingParam.FinalDataEndSweepEvent += new EventHandler(FinalDataSweepEnd);
								chan.Hold.HoldFunctionEvent += new EventHandler(Hold_HoldFunctionEvent);
							}
							sysCtrl.SystemLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(ActivatePassFail);
							sysCtrl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
							sysCtrl.ChannelCollection.ActiveChannelChangeEvent += new EventHandler(LoadActiveChanConfig);
							sysCtrl.ChannelCollection.ChannelsAllSweepChangeEvent += new EventHandler<OneParamEventArg<bool>>(ChannelCollection_ChannelsAllSweepChangeEvent);
						}
						else
						{
							subscribe = false;
						}
					}
					else
					{
						foreach (IChannel chan in sysCtrl.ChannelCollection)
						{
							// Unsubscribing with a new delegate works because delegate equality
							// compares target and method. The handlers must match the ones added
							// above exactly.
							chan.CurrentApplication.AppAccessPoint.PostProcessingParam.ChBeginSweepEvent -= new EventHandler(SweepStart);
							chan.CurrentApplication.AppAccessPoint.PostProcessingParam.ChEndSweepEvent -= new EventHandler(SweepEnd);
							chan.CurrentApplication.AppAccessPoint.PostProcessingParam.FinalDataEndSweepEvent -= new EventHandler(FinalDataSweepEnd);
							chan.Hold.HoldFunctionEvent -= new EventHandler(Hold_HoldFunctionEvent);
						}
						sysCtrl.SystemLimitController.LimitTestStateChanged -= new EventHandler<TwoParamEventArgs<bool, object>>(ActivatePassFail);
						sysCtrl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);
						sysCtrl.ChannelCollection.ActiveChannelChangeEvent -= new EventHandler(LoadActiveChanConfig);
						sysCtrl.ChannelCollection.ChannelsAllSweepChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ChannelCollection_ChannelsAllSweepChangeEvent);
					}
					subscribedSweep = subscribe;
				}
			}
		}

		/// <summary>
		/// Drops the index line when the current channel is put on hold
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Hold_HoldFunctionEvent(object sender, EventArgs e)
		{
			try
			{
				// A cast failure on an unexpected argument type is caught and ignored. In that
				// case the index line stays as it was.
				ThreeParamEventArgs<MTEnum.HoldFunctionEnum> holdArgs = (ThreeParamEventArgs<MTEnum.HoldFunctionEnum>)e;
				if (holdArgs.ChanNum == currentChannel && holdArgs.ParamValue == MTEnum.HoldFunctionEnum.Hold && hs.indexOn)
					AIOUSB.DIO_Write1(device, INDEXPIN, 0);
			}
			catch (Exception)
			{
			}
		}
	
		/// <summary>
		/// Loads the current chan config into the port B config
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LoadActiveChanConfig(object sender, EventArgs e)
		{
			// set the current chan
			currentChannel = sysCtrl.ChannelCollection.ActiveChannel.ChannelNumber;

			// push the new chan config into the device
			LoadNewChanConfig(currentChannel);
		}

		public void RecallIOHandlerConfig(MTEnum.ChannelEnum channel, string path)
		{
			// read the config
			IHandlerSettings Ioh = ReadHandlerConfig(path);

			// now load the config
			if (Ioh != null)
				SetIOHandlerConfig(channel, Ioh);
		}

		/// <summary>
		/// Stores the settings on the channel and writes them to the box only if that channel is
		/// active. Returns false and logs if anything throws.
		/// </summary>
		public bool SetIOHandlerConfig(MTEnum.ChannelEnum channel, IHandlerSettings settings)
		{
			bool ret = true;

			// load the config
			try
			{
				// set the new config values for that channel
				sysCtrl.ChannelCollection[channel].IOHSettings = settings;

				// push the settings to the device if we need to
				if (sysCtrl.ChannelCollection.ActiveChannel.ChannelNumber == channel && this.handlerAvailable)
				{
					LoadNewChanConfig(channel);
				}
			}
			catch (Exception e)
			{
				// log the failure
				MtELWrapper.WriteErrorToServiceLog(e.Message);
				ret = false;
			}


			return ret;
		}

		/// <summary>
		/// This never returns null. A missing file or a bad value yields default HandlerSettings,
		/// and keys that are absent or unparsable keep their defaults.
		/// </summary>
		public IHandlerSettings ReadHandlerConfig(string path)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>(20);
			string line;
			string[] tokens;
			HandlerSettings newSettings = new HandlerSettings();

			bool byteResult = false;
			byte byteVal = 0;
			bool boolVal = false;


			// open the file for reading
			if (File.Exists(path))
			{
				using (StreamReader sr = new StreamReader(path))
				{
					while ((line = sr.ReadLine()) != null)
					{
						// Each line holds "key: value", and lines starting with '#' or empty lines
						// are skipped. Only the first occurrence of a key is kept.
						if (!line.StartsWith("#") && line.Trim() != "")
						{
							// A line with no ':' leaves tokens[1] out of range. That throws here,
							// outside the try below.
							tokens = line.Split(":".ToCharArray());
							if (!settings.ContainsKey(tokens[0].Trim()))
								settings.Add(tokens[0].Trim(), tokens[1].Trim());
						}
					}
				}

				try
				{
					// set each value appropriately
					if (settings.ContainsKey("/PortAState"))
						if (StringToBool(settings["/PortAState"], "Enable", "Disable", ref boolVal))
							newSettings.portAState = boolVal;

					if (settings.ContainsKey("/PortBState"))
						if (StringToBool(settings["/PortBState"], "Enable", "Disable", ref boolVal))
							newSettings.portBState = boolVal;

					if (settings.ContainsKey("/PortCMode"))
						if (StringToBool(settings["/PortCMode"], "Output", "Input", ref boolVal))
							newSettings.portCDir = boolVal;

					if (settings.ContainsKey("/PortDMode"))
						if (StringToBool(settings["/PortDMode"], "Output", "Input", ref boolVal))
							newSettings.portDDir = boolVal;
					
					if (settings.ContainsKey("/PortAData"))
					{
						// Data values in the file are stored as the active-high complement of the
						// port byte. For example, file value 5 becomes portAOut 250 (0xFA).
						byteResult = StringToByte(settings["/PortAData"], ref byteVal, 8);
						if (byteResult)
							newSettings.portAOut = (byte)~byteVal;
					}

					if (settings.ContainsKey("/PortBData"))
					{
						byteResult = StringToByte(settings["/PortBData"], ref byteVal, 8);
						if (byteResult)
							newSettings.portBOut = (byte)~byteVal;
					}

					if (settings.ContainsKey("/PortCData"))
					{
						// Ports C and D take 4-bit values, so a file value of 20 is clamped to 15
						// and stored as ~15 = 0xF0.
						byteResult = StringToByte(settings["/PortCData"], ref byteVal, 4);
						if (byteResult)
							newSettings.portCOut = (byte)~byteVal;
					}

					if (settings.ContainsKey("/PortDData"))
					{
						byteResult = StringToByte(settings["/PortDData"], ref byteVal, 4);
						if (byteResult)
							newSettings.portDOut = (byte)~byteVal;
					}

					if (settings.ContainsKey("/IndexState"))
						if (StringToBool(settings["/IndexState"], "Enable", "Disable", ref boolVal))
							// THIS IS WRONG BUT LEFT FOR BACKWARDS CONVENTION
							newSettings.portDDir = boolVal;

					if (settings.ContainsKey("/RTRiggerState"))
						if (StringToBool(settings["/RTRiggerState"], "Enable", "Disable", ref boolVal))
							// THIS IS WRONG BUT LEFT FOR BACKWARDS CONVENTION
							newSettings.portDDir = boolVal;

				}
				catch (Exception)
				{
					// write to the service log
					MtELWrapper.WriteErrorToServiceLog("Error in loading IOHandler cfg file");
				}

			}

			return newSettings;
		}

		/// <summary>
		/// Writes the I/O Handler configuration to the specified file/path
		/// </summary>
		/// <param name="path"></param>
		public void SaveIOHandlerConfig(MTEnum.ChannelEnum chan, string path)
		{
			bool testPass = true;
			IHandlerSettings newSettings = new HandlerSettings();
			
			try
			{
				// This reassigns hs to the chosen channel's settings as a side effect, even when
				// chan is not the active channel.
				this.hs = this.sysCtrl.ChannelCollection[chan].IOHSettings;
			}
			catch (VNAException.VNAArgumentOutOfRangeException)
			{
				testPass = false;
				// write to the service log
				MtELWrapper.WriteErrorToServiceLog("IOHandler cfg save: Invalid Channel selected");
			}

			
			if (testPass)
			{
				// open the file for writing
				using (StreamWriter sr = new StreamWriter(path))
				{
					sr.WriteLine("/PortAState: " + ((hs.portAState) ? "Enable" : "Disable"));
					sr.WriteLine("/PortBState: " + ((hs.portBState) ? "Enable" : "Disable"));
					sr.WriteLine("/PortCMode: " + ((hs.portCDir) ? "Output" : "Input"));
					sr.WriteLine("/PortDMode: " + ((hs.portDDir) ? "Output" : "Input"));
					sr.WriteLine("/PortAData: " + Convert.ToString((byte)~hs.portAOut));
					sr.WriteLine("/PortBData: " + Convert.ToString((byte)~hs.portBOut));
					// Only the low nibble of C and D is written. This matches the 4-bit clamp used
					// when the file is read back.
					sr.WriteLine("/PortCData: " + Convert.ToString((byte)~hs.portCOut & 0xF));
					sr.WriteLine("/PortDData: " + Convert.ToString((byte)~hs.portDOut & 0xF));
					sr.WriteLine("/IndexState: " + ((hs.indexOn) ? "Enable" : "Disable"));
					sr.WriteLine("/RTRiggerState: " + ((hs.rdyTrgOn) ? "Enable" : "Disable"));
				}
			}
		}

		/// <summary>
		/// Sets the handler xonfiguration for the given channel
		/// </summary>
		/// <param name="channel"></param>
		public void LoadNewChanConfig(MTEnum.ChannelEnum channel)
		{
			// set the hs var to this channels config
			hs = sysCtrl.ChannelCollection[channel].IOHSettings;

			// cap MSB
			UpdateStatusAndMask(false);

			// write the new settings to the box
			PushSettings(false);
		}

		public void Shutdown()
		{
			// reset everything 
			SetToDefault();
		}

		/// <summary>
		/// Pushes the hs port values and the port configuration to the handler
		/// </summary>
		private void PushSettings(bool settingDefaults)
		{
			// make sure this is possible first
			if (handlerAvailable)
			{
				// The status byte is sent as it is. The caller must run UpdateStatusAndMask first
				// so the direction bits match hs.
				byte[] portOut = new byte[] { (byte)0, hs.portAOut, hs.portBOut, hs.portCOut, hs.portDOut, statusOut};
				short iocfg = DEFAULTIOCFG;

				// mask off any un-enabled ones if we are not setting defaults
				if (!settingDefaults)
				{
					// A disabled port is sent as 0xFF, which leaves all of its active-low lines
					// idle.
					if (!hs.portAState)
						portOut[PORTABYTE] = 0xFF;
					if (!hs.portBState)
						portOut[PORTBBYTE] = 0xFF;

					// else set the bits as appropriate
					if (hs.portCDir)
						iocfg |= 0x8;
					if (hs.portDDir)
						iocfg |= 0x10;
				}

				// configure the box with these values 
				AIOUSB.DIO_Configure(device, (byte)0, ref iocfg, portOut);

				// pulse the write strobe bit
				if (!settingDefaults)
					PULSE(WR_STROBE);
			}

		}

		#endregion

		#region Private Functions

		private void ChannelCollection_ChannelsAllSweepChangeEvent(object sender, OneParamEventArg<bool> e)
		{
			eosSetting = e.Arg1 ? MTEnum.EoSType.AllSweep : MTEnum.EoSType.FinalSweep;
		}

		private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
		{
			bool bSkipTrig = false;
			// Only portBOut bit 7 and the pin change here. The port B mask is not touched.
			byte mask = hs.portBOut;

			// we only want to muck with this if the line is enabled
			if (hs.rdyTrgOn)
			{
				// set required config mask
				// 1) something about trigger mode port bit states in IO handler driver
				bSkipTrig = (e.Arg1 == MTEnum.TriggerMode.EXTERNAL) ? false : true;
				SetBit(ref mask, 7, bSkipTrig);
				hs.portBOut = mask;

				// 2) set the actual PIN
				AIOUSB.DIO_Write1(device, RDYTRGPIN, (byte)((bSkipTrig) ? 1 : 0));
			}
		}

		/// <summary>
		/// Activates/deactivates the specified port if we have a handler.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="val"></param>
		private void SetPortState(MTEnum.PortSet port, bool val)
		{
			uint result = 0;
			byte[] byteVal = new byte[2];
			byte[] antiAliasConfigeration;
			byte newBits=0;

			// make sure we didn't fail and handler is available
			if (result == 0 && handlerAvailable)
			{
				switch (port)
				{
					case MTEnum.PortSet.SheduledEvent: break;
					case MTEnum.PortSet.SheduledEventAck: break;
					case MTEnum.PortSet.SheduledEventEnabled: break;

					case MTEnum.PortSet.PortA:
						// only turn them on or off if appropriate
						if (hs.portAState != val)
						{
							// push 255 or the enable mask if val is true
							newBits = val ? hs.portAOut : (byte)0xFF;

							// write port a bits
							result = AIOUSB.DIO_Write8(device, PORTABYTE, newBits);

							// only update if we succeeded
							if (result == 0)
								hs.portAState = val;
						}
						break;
					case MTEnum.PortSet.PortB:
						// only turn them on or off if appropriate
						if (hs.portBState != val)
						{
							// in case of stupid then make sure the device is still held
							hs.indexOn = false;
							hs.rdyTrgOn = false;
							UpdateIndex(false);

							// push 255 or the enable mask if val is true
							newBits = val ? hs.portBOut : (byte)0xFF;

							// write port b bits to the box
							result = AIOUSB.DIO_Write8(device, PORTBBYTE, newBits);

							// only update if we succeeded
							if (result == 0)
							{
								hs.portBState = val;
								AIOUSB.DIO_Write8(device, STATUSBYTE, statusOut);
							}
								
						}
						break;
					case MTEnum.PortSet.PortC:
						// only command if we need to change the dir
						if (hs.portCDir != val)
						{
							// define new state of port A & B w/ mask if needed
							antiAliasConfigeration = new byte[] { 0, hs.portAOut, hs.portBOut, hs.portCOut, hs.portDOut, statusOut	};
							{
								if (!hs.portAState)
									antiAliasConfigeration[PORTABYTE] = DEFAULTPORTOUT;
								if (!hs.portBState)
									antiAliasConfigeration[PORTBBYTE] = DEFAULTPORTOUT;
							}

							// define the new port config for port C & D
							byteVal[0] = (byte)(isTestMode ? TESTIOCFG : DEFAULTIOCFG);
							SetBit(ref byteVal[0], 3, val);
							SetBit(ref byteVal[0], 4, hs.portDDir);

							// change the port
							result = AIOUSB.DIO_Configure(device, (byte)0, byteVal, antiAliasConfigeration);

							// only update if we succeeded
							if (result == 0)
							{
								// Status bit 0 mirrors port C direction, and PORTCPIN (40) is the
								// same physical bit on the box.
								SetBit(ref statusOut, 0, val);
								newBits = (byte)((val) ? 1 : 0);
								AIOUSB.DIO_Write1(device, PORTCPIN, newBits);
								hs.portCDir = val;
							}	
						}
						break;
					case MTEnum.PortSet.PortD:
						if (hs.portDDir != val)
						{
							// This write is overwritten at the next assignment to byteVal[0].
							SetBit(ref byteVal[0], 4, val);

							// define new state of port A & B w/ mask if needed
							antiAliasConfigeration = new byte[] {0, hs.portAOut, hs.portBOut, hs.portCOut, hs.portDOut, statusOut 
							};
							{
								if (!hs.portAState)
									antiAliasConfigeration[PORTABYTE] = DEFAULTPORTOUT;
								if (!hs.portBState)
									antiAliasConfigeration[PORTBBYTE] = DEFAULTPORTOUT;
							}
							
							// define the new port config for port C & D
							byteVal[0] = (byte)(isTestMode ? TESTIOCFG : DEFAULTIOCFG);
							SetBit(ref byteVal[0], 3, hs.portCDir);
							SetBit(ref byteVal[0], 4, val);

							// change the port
							result = AIOUSB.DIO_Configure(device, (byte)0, byteVal, antiAliasConfigeration);

							// only update if we succeeded
							if (result == 0)
							{
								// Status bit 1 mirrors port D direction. Port D writes the whole
								// status byte, while port C writes only its pin.
								SetBit(ref statusOut, 1, val);
								AIOUSB.DIO_Write8(device, STATUSBYTE, statusOut);
								hs.portDDir = val;
							}

						}
						break;
					// C is set before D. The D call reads the updated hs.portCDir when it builds
					// its config byte.
					case MTEnum.PortSet.PortE: // C&D
						SetPortState(MTEnum.PortSet.PortC, val);
						SetPortState(MTEnum.PortSet.PortD, val);
						break;
					case MTEnum.PortSet.PortF:
						SetPortState(MTEnum.PortSet.PortA, val);
						SetPortState(MTEnum.PortSet.PortB, val);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the value to the specified port
		/// </summary>
		/// <param name="port"></param>
		/// <param name="value"></param>
		private void SetPort(MTEnum.PortSet port, short value)
		{
			uint result = 0;
			bool bPushProtect = false;
			int mergedByte = 0;
			byte soutBinary=0;
			byte newBits = 0;
			// Caller values are active high. They are complemented once here into the box's
			// active-low form, so 0x01 becomes 0xFE.
			short out1bIn1b = (short)~value;

			byte[] allBytes = new byte[] { 0, 0, 0, 0, 0, 0};


			if (handlerAvailable)
			{
				switch (port)
				{
					case MTEnum.PortSet.PortA:
						// convert to output bits
						soutBinary = (byte)out1bIn1b;

						// only set the bit if the port is enabled
						if (hs.portAState)
						{
							// set the port
							result = AIOUSB.DIO_Write8(device, PORTABYTE, soutBinary);
							if (result == 0 && hs.portAOut != soutBinary)
								bPushProtect = true;
						}

						// update the members
						if (result == 0)
							hs.portAOut = soutBinary;
						break;
					case MTEnum.PortSet.PortB:
						// only set the bits if the port is enabled
						if (hs.portBState)
						{
							// convert to output bits
							soutBinary = (byte)((out1bIn1b & hs.portBMask) | (hs.portBOut & ~hs.portBMask));

							// set the port
							result = AIOUSB.DIO_Write8(device, PORTBBYTE, soutBinary);
							if (result == 0)
							{
								if (hs.portBOut != soutBinary)
									// see if we are changing anything
									bPushProtect = true;

								// keep the stuff not in the mask
								newBits = (byte)(soutBinary & hs.portBMask);
								// Masked bits are cleared first, so the addition below cannot
								// carry into other bits.
								hs.portBOut = (byte)(hs.portBOut & ~hs.portBMask);
								hs.portBOut += newBits;
							}

						}
						else
							hs.portBOut = (byte)out1bIn1b;

						break;
					case MTEnum.PortSet.PortC:
						// convert to output bits
						soutBinary = (byte)out1bIn1b;

						// only set the bits if the PIN is a digital output
						if (hs.portCDir)
						{
							// set the port
							result = AIOUSB.DIO_Write8(device, PORTCBYTE, soutBinary);
							if (result == 0 && (hs.portCOut & 0xF) != (soutBinary & 0xF))
								// see if we are changing anything
								bPushProtect = true;
						}
						// update the member
						hs.portCOut = soutBinary;
						break;
					case MTEnum.PortSet.PortD:
						// convert to output bits
						soutBinary = (byte)out1bIn1b;

						// only set the bits if the PIN is a digital output
						if (hs.portDDir)
						{
							// set the port
							result = AIOUSB.DIO_Write8(device, PORTDBYTE, soutBinary);
							if (result == 0 && (hs.portDOut & 0xF) != (soutBinary & 0xF))
								// see if we are changing anything
								bPushProtect = true;
						}
						// update the member
						hs.portDOut = soutBinary;
						break;
					case MTEnum.PortSet.PortE: // C&D

						// need to setup the 3..0 of C&D only, so read all (so we don't mess with their masks)
						result = AIOUSB.DIO_ReadAll(device, allBytes);
						if (result == 0)
						{
							// set the port C bits
							mergedByte = allBytes[PORTCBYTE] & 0xF0;
							mergedByte |= out1bIn1b & 0x0F;
							allBytes[PORTCBYTE] = (byte)mergedByte;

							// set the port D bits
							mergedByte = allBytes[PORTDBYTE] & 0xF0;
							mergedByte |= (out1bIn1b >> 4) & 0x0F;
							allBytes[PORTDBYTE] = (byte)mergedByte;

							// write all bytes back to the port 'gotta keep all bytes the same state for it to work
							result = AIOUSB.DIO_WriteAll(device, allBytes);

							// flag a write protect (this might need to be removed if it messes up kitty)
							if (result == 0)
							{
								bPushProtect |= (hs.portCDir && (hs.portCOut & 0x0F) != (allBytes[PORTCBYTE] & 0x0F));
								bPushProtect |= (hs.portDDir && (hs.portDOut & 0x0F) != (allBytes[PORTDBYTE] & 0x0F));
								hs.portCOut = allBytes[PORTCBYTE];
								hs.portDOut = allBytes[PORTDBYTE];
							}
						}
						break;
					case MTEnum.PortSet.PortF: // A&B

						// switch back, who thought this was a good idea?
						result = AIOUSB.DIO_ReadAll(device, allBytes);
						if (result == 0)
						{
							// set port A
							allBytes[PORTABYTE] = hs.portAState ? (byte)(out1bIn1b & 0xFF) : (byte)0xFF;

							// set port B
							if (hs.portBState)
							{
								soutBinary = (byte)(((out1bIn1b & 0xFF00) >> 8) & hs.portBMask);
								// Bits outside the port B mask keep their stored values. The
								// operands have no overlapping bits, so the addition acts as an
								// OR.
								soutBinary += (byte)(hs.portBOut & ~hs.portBMask);
							}
							else
								soutBinary = 0xFF;
							allBytes[PORTBBYTE] = soutBinary;

							// write the bytes
							result = AIOUSB.DIO_WriteAll(device, allBytes);

							// flag a write protect (this might need to be removed if it messes up kitty)
							if (result == 0)
							{
								// see if we are changing anything
								bPushProtect |= (hs.portAState && hs.portAOut != allBytes[PORTABYTE]);
								bPushProtect |= (hs.portBState && hs.portBOut != soutBinary);

								// update the members
								hs.portAOut = (byte)(out1bIn1b & 0xFF);
								hs.portBOut = hs.portBState ? soutBinary : (byte)((out1bIn1b & 0xFF00)>>8);
							}
						}
						break;

				}

				// check protection ASAP
				if (bPushProtect)
					PULSE(WR_STROBE);
			}
		}

		/// <summary>
		/// Reads the value of the specified port, -1 on error
		/// </summary>
		/// <param name="port"></param>
		/// <returns></returns>
		private short QryPort(MTEnum.PortSet port)
		{
			uint result =0;
			short val=0;
			short tVal=0;
			byte tByte=0;


			if (handlerAvailable)
			{
				switch (port)
				{
					case MTEnum.PortSet.PortA:
						// Outside test mode, ports A and B report the stored output complemented
						// back to active high, not a hardware read.
						if (!isTestMode)
							val = (short)~hs.portAOut;
						else
						{
							AIOUSB.DIO_Read8(device, PORTABYTE, out tByte);
							val = (short)~((int)tByte & 0xFF);
						}
						break;
					case MTEnum.PortSet.PortB:
						if (!isTestMode)
							val = (short)(~hs.portBOut & hs.portBMask);
						else
						{
							AIOUSB.DIO_Read8(device, PORTBBYTE, out tByte);
							val = (short)~((int)tByte & 0xFF);
						}
						break;
					case MTEnum.PortSet.PortC:
						// something wacky with index byte, check to make sure it never bombs out
						if (hs.portCDir)
							val = (short)(~hs.portCOut & 0x0F);
						else
						{
							result = AIOUSB.DIO_Read8(device, PORTCBYTE, out tByte);
							if (result == 0)
								val = (short)(~tByte & 0x0F);
						}
						break;
					case MTEnum.PortSet.PortD:
						if (hs.portDDir)
							val = (short)(~hs.portDOut & 0x0F);
						else
						{
							result = AIOUSB.DIO_Read8(device, PORTDBYTE, out tByte);
							if (result == 0)
								val = (short)(~tByte & 0x0F);
						}
						break;
					case MTEnum.PortSet.PortE: // C + D
						if (hs.portCDir)
							tByte = hs.portCOut;
						else
							result = AIOUSB.DIO_Read8(device, PORTCBYTE, out tByte);
						val = (short)(tByte & 0x0F);

						if (result == 0)
						{
							if (hs.portDDir)
								tByte = hs.portDOut;
							else
								result = AIOUSB.DIO_Read8(device, PORTDBYTE, out tByte);
							tVal = (short)((tByte & 0x0F) << 4);
							val |= tVal;
							// Combines C in bits 3..0 and D in bits 7..4, then complements to
							// active high. This is the inverse of SetPort for PortE.
							val = (short)(~val & 0xFF);
						}
						break;
					case MTEnum.PortSet.PortF: // B + A, but since they are both inputs, A+B atm
						if (!isTestMode)
						{
							val = hs.portBOut;
							val <<= 8;
							val |= (short)hs.portAOut;
						}
						else
						{
							result |= AIOUSB.DIO_Read8(device, PORTBBYTE, out tByte);
							val = (short)((int)tByte << 8);
							result |= AIOUSB.DIO_Read8(device, PORTABYTE, out tByte);
							val |= tByte;
						}
						// High byte B, low byte A. The complement turns it back into the caller's
						// active-high value.
						val = (short)~val;
						break;
					default: result = 1; break; // bad port should never happen
				}
				// pass back errors
				if (result != 0)
					val = -1;
			}

			return val;
		}

		/// <summary>
		/// Pulses the specified bit low, then high
		/// </summary>
		/// <param name="bit"></param>
		private void PULSE(uint bit)
		{
			// The strobe is active low. It drops to 0 and returns to 1 with no delay between the
			// two writes.
			AIOUSB.DIO_Write1(device, bit, 0);
			AIOUSB.DIO_Write1(device, bit, 1);
		}

		private void ChangeStatusOutput(uint pinNum, bool val)
		{
			// twitch the line
			SetDIOBit(pinNum, val);

			// update the internal variable
			SetBit(ref statusOut, pinNum - PORTCPIN, val);
		}

		private void ActivatePassFail(object sender, TwoParamEventArgs<bool, object> e)
		{
			// update active channels in system limits
			sysCtrl.SystemLimitController.UpdateActiveLimitChannels();

			// store bool value;
			lmtTstOn = e.Arg1;

			// inverted logic, meaning true = red, false = green
			if (lmtTstOn)
				ChangeStatusOutput(PASSFAILPIN, false);
			else
				ChangeStatusOutput(PASSFAILPIN, true);
		}

		public void UpdatePassFailStatus(MTEnum.ChannelEnum chan)
		{
			// only worry about it if the limits are on
			if (lmtTstOn)
			{
				// get a list of failed chans
				sysCtrl.SystemLimitController.GatherFailedChannels(sysCtrl.ChannelCollection);

				// line should be updated on F and only after all chans have completed
				if (EOSSetting == MTEnum.EoSType.AllSweep)
				{
					// In AllSweep mode any failed channel sets the line. Otherwise only the given
					// channel's result counts.
					ChangeStatusOutput(PASSFAILPIN, sysCtrl.SystemLimitController.FailedChannels.Count > 0 ? true : false);
				}
				else // a single chan sweep
				{
					// twitch the line
					ChangeStatusOutput(PASSFAILPIN, sysCtrl.SystemLimitController.FailedChannels.Contains(chan));
				}

				// PF_STROBE is pulsed after the line is set, so the box reads a level that has
				// already settled.
				PULSE(PF_STROBE);
			}
		}

		public void SweepStart(object sender, EventArgs e)
		{
			// kitty step 1, turn on the ready trigger line only if we are externally triggered
			if (hs.rdyTrgOn && sysCtrl.Trigger.TriggerMode == MTEnum.TriggerMode.EXTERNAL)
				AIOUSB.DIO_Write1(device, RDYTRGPIN, 1);

			// set the current chan
			try
			{
				// get the chan num from the sweeping post processor
				PostProcessingParam param = sender as PostProcessingParam;
				// If sender is not a PostProcessingParam, param is null and this throws. It is
				// caught, and currentChannel keeps its previous value.
				currentChannel = param.ChanNum;
			}
			catch (Exception)
			{
				MtELWrapper.WriteErrorToEventLog("Error in getting channel num (IOH)");
			}

			if (hs.indexOn)
			{
				// start the kitty index on first or only chan sweep
				if (StartedFirstSweep())
				{
					// kitty step1, turn on indexing signal line
					AIOUSB.DIO_Write1(device, INDEXPIN, 1);
				}
			}

		}

		/// <summary>
		/// Event raised at the end of the final sweep, after all post processing is complete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void FinalDataSweepEnd(object sender, EventArgs e)
		{
			// only do somethign if at the end of the sweep
			if (FinishedFinalSweep())
			{
				// hit Pass/Fail line
				UpdatePassFailStatus(currentChannel);

				// reset the channel count
				SweptChannelCount = 0;

				// define the correct sweep end index strobe
				PULSE(SWPEND_STROBE);

				// kitty step 4, end of indexing
				if (hs.rdyTrgOn && sysCtrl.Trigger.TriggerMode == MTEnum.TriggerMode.EXTERNAL)
					AIOUSB.DIO_Write1(device, RDYTRGPIN, 0);
			}
		}

		/// <summary>
		/// Event raised at the end of each sweep, before post processing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SweepEnd(object sender, EventArgs e)
		{
			// only do this stuff if we are sweep out and a PIN is enabled
			if (hs.indexOn)
			{
				// set the current chan
				try
				{
					// get the chan num from the sweeping post processor
					PostProcessingParam param = sender as PostProcessingParam;
					currentChannel = param.ChanNum;
				}
				catch (Exception)
				{
					MtELWrapper.WriteErrorToEventLog("Error in getting channel num (IOH)");
				}

				// only worry about this on the last sweep
				if (FinishedFinalSweep())
				{
					// kitty step 3, stop the index line
					if ((hs.indexOn))
					{
						AIOUSB.DIO_Write1(device, INDEXPIN, 0);
					}
				}
			}
		}

		private bool FinishedFinalSweep()
		{
			// In AllSweep mode the last channel is index NumOfDisplayChannels - 1. This assumes
			// ChannelEnum starts at 0 for chan01.
			if (eosSetting == MTEnum.EoSType.AllSweep && (int)currentChannel == sysCtrl.ChannelCollection.NumOfDisplayChannels - 1)
				return true;
			else if (eosSetting == MTEnum.EoSType.FinalSweep)
				return true;
			else
				return false;

		}

		private bool StartedFirstSweep()
		{
			if (eosSetting == MTEnum.EoSType.AllSweep && currentChannel == MTEnum.ChannelEnum.chan01)
				return true;
			else if (eosSetting == MTEnum.EoSType.FinalSweep)
				return true;
			else
				return false;

		}

		/// <summary>
		/// This rebuilds the port B mask from 0xFF, then clears bit 7 for the ready trigger and bit
		/// 6 for index (in UpdateIndex). A disabled port B forces both features off.
		/// </summary>
		private void UpdateStatusAndMask(bool updateB)
		{
			byte cast = 0;
			bool rtrVal = (sysCtrl.Trigger.TriggerMode == MTEnum.TriggerMode.EXTERNAL) ? false : true;

			// set the data pin bits in status
			SetBit(ref statusOut, 0, hs.portCDir);
			SetBit(ref statusOut, 1, hs.portDDir);

			// set the mask for bytes 6,7
			hs.portBMask = 0xFF;
			if (hs.portBState)
			{
				// 7
				if (hs.rdyTrgOn)
				{
					cast = hs.portBOut;
					SetBit(ref cast, 7, rtrVal);
					hs.portBOut = cast;
					cast = hs.portBMask;
					SetBit(ref cast, 7, false);
					hs.portBMask = cast;
				}
				// 6 is set in updateindex in all cases
			}
			else
			{
				// make sure status is good if port is disabled
				hs.rdyTrgOn = false;
				hs.indexOn = false;
			}
			UpdateIndex(updateB);
		}

		private void UpdateIndex(bool updateB)
		{
			// update the mask with the new index setting
			byte cast = new byte();
			bool val = hs.indexOn;

			// only set the output byte if we want to
			if (updateB || val)
			{
				cast = hs.portBOut;
				// note: the bit is inverted because it is an inverted signal 
				SetBit(ref cast, 6, !val);
				hs.portBOut = cast;
			}

			// do the actual mask
			cast = hs.portBMask;
			SetBit(ref cast, 6, !val);
			hs.portBMask = cast;

			// push the whole thing to the app
			SetBit(ref statusOut, 7, (byte)1);
		}

		/// <summary>
		/// Returns the value of the specified bit
		/// </summary>
		/// <param name="bit"></param>
		public bool QueryBit(uint bit)
		{
			byte T = new byte();
			if (handlerAvailable)
				AIOUSB.DIO_Read1(device, bit, out T);
			// The pin logic is inverted: a read of 1 means false. When no handler is present, T
			// stays 0, so this returns true.
			return (T == (byte)1) ? false : true; // logic is inverted
		}

		/// <summary>
		/// Sets the pin to the specified value.
		/// </summary>
		/// <param name="bit"></param>
		/// <param name="val"></param>
		private void SetDIOBit(uint bit, bool val)
		{
			byte setVal;
			if (handlerAvailable)
			{
				setVal = val ? (byte)1 : (byte)0;
				AIOUSB.DIO_Write1(device, bit, setVal);
			}
		}

		/// <summary>
		/// Wrapper to set bits expecting a byte
		/// </summary>
		/// <param name="byte"></param>
		/// <param name="bit"></param>
		/// <param name="val"></param>
		private void SetBit(ref byte BYTE, uint bit, byte val)
		{
			if (val != 0)
				SetBit(ref BYTE, bit, true);
			else
				SetBit(ref BYTE, bit, false);
		}

		/// <summary>
		/// Wrapper to set bits expecting a boolean
		/// </summary>
		/// <param name="BYTE"></param>
		/// <param name="bit"></param>
		/// <param name="val"></param>
		private void SetBit(ref byte BYTE, uint bit, bool val)
		{
			// declare and init vars
			int byteValue = 0;
			byteValue = (int)BYTE;

			// set the bit accordingly
			if (val)
				byteValue |= 1 << (int)bit;
			else
				byteValue &= ~(1 << (int)bit);

			// set the byte
			BYTE = (byte)byteValue;
		}

		private bool StringToBool(string input, string trueVal, string falseVal, ref bool output)
		{
			if (string.Compare(input, trueVal, true) == 0)
			{
				output = true;
				return true;
			}
			else if (string.Compare(input, falseVal, true) == 0)
			{
				output = false;
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Converts the decimal value to a byte, clamped to the number of bits given
		/// </summary>
		/// <param name="input"></param>
		/// <param name="output"></param>
		/// <param name="bits"></param>
		/// <returns></returns>
		private bool StringToByte(string input, ref byte output, int bits)
		{
			bool ret = true;
			// This clamps to 0..2^bits-1. For bits = 4 the range is 0..15, so 20 becomes 15 and -3
			// becomes 0.
			int max = 1 << bits;
			int parsedValue = 0;

			try
			{
				// Parsing uses Convert.ToInt32 with the current culture. Non-numeric or
				// overflowing text returns false and output keeps its value.
				parsedValue = Convert.ToInt32(input);
			}
			catch (Exception)
			{
				ret = false;
			}

			if (ret)
			{
				if (parsedValue >= max)
					output = (byte)(max - 1);
				else if (parsedValue < 0)
					output = 0;
				else
					output = (byte)parsedValue;
			}

			return ret;
		}
		#endregion

		#region IHandler Members

		public IHandlerSettings GetNewConfig()
		{
			return new HandlerSettings();
		}

		#endregion
	}
}
