using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

using System.Windows.Forms;


using AC_Ham;
using AC_MiddleTier.Properties;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;

using AC_SerialIO;
using BrireZo;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.PostProcessing;
using System.Collections;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;

using SCRIPT_INFO = RalleRa.DspConst.SCRIPT_INFO;
using SCRIPT_ID = RalleRa.DspConst.SCRIPT_ID;



namespace AC_MiddleTier.Impl
{
	internal partial class SystemControl : MTSerializable, ISystemControl
	{
        /// <summary>
        /// Runs the FTDI job on a background thread but joins it at once, so the caller blocks
        /// until the job ends. On the UI thread the screen is frozen for the whole job.
        /// </summary>
        private void SpawnWorker(string threadIdentifier, MTEnum.PortNumberEnum port, byte fanState, bool useFanState, MTEnum.FTDIThreadFunc func, bool value)
        {
            try
            {
                // ParameterizedThread object for spawning thread
                ParameterizedThread table;

                // type of instrument
                MTEnum.AppConfigType instType = ChannelCollection[SweepingChannel].CurrentApplication.AppConfigType;
                bool isfcMode = (instType == MTEnum.AppConfigType.ENA_FCA);
                
                // The frequency-counter flag is read from the sweeping channel's application, so
                // SweepingChannel must index an existing channel before this call.
                table = new ParameterizedThread(this.m_ftdiChipWriter, port, this.Configuration, fanState, useFanState, func, value, isfcMode);

                // create the sweeping thread, wait for it to return.
                var sweeperProcThread = new Thread(new ThreadStart(table.ThreadProc));
                //set name of it.  			
                var threadNum = Thread.CurrentThread.GetHashCode();
                
                // The suffix is the calling thread's hash code, so thread names tell apart jobs
                // started from different threads.
                sweeperProcThread.Name = threadIdentifier + threadNum;
                sweeperProcThread.IsBackground = true;

                // Listeners hear which port is about to be driven before the worker starts, never
                // after.
                if (PortChangedEvent != null)
                {
                    PortChangedEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(port));
                }

                sweeperProcThread.Start();
                sweeperProcThread.Join();
            }
            catch (Exception)
            {
                throw;
            }
        }

		#region FTDI

		public MTEnum.ChannelEnum SweepingChannel
		{
			get { return _SweepingChannel; }
			set { _SweepingChannel = value; }
		}

		/// <summary>
		/// Returns STATIC for NAR and NAS models. Otherwise the backplane FPGA version string picks
		/// the mode.
		/// </summary>
		public MTEnum.FrequencyCalMode DetermineTimeBasedCalMode()
		{
			var calMode = MTEnum.FrequencyCalMode.STATIC;

			// check if instrument type is NAR or NAS. These have no time based cal
			if (this.ValleNor == MTEnum.ValleNor.NAR || this.ValleNor == MTEnum.ValleNor.NAS)
			{
				return MTEnum.FrequencyCalMode.STATIC;
			}

			// get fpga version
			var fpgaVer = float.Parse(this.Configuration.BackplaneFPGAVersion);

			// For example "1.05" gives DYNAMIC and "1.04" gives STATIC. float.Parse uses the
			// current culture and throws on a malformed string. Inside PerformFrequencyCal that
			// exception ends as return code 3.
			calMode = fpgaVer > 1.04 ? MTEnum.FrequencyCalMode.DYNAMIC : MTEnum.FrequencyCalMode.STATIC;
			
			return calMode;
		}

		// Performs the Frequency Cal portion of the Instrument Cal. The user is prompted with two messages - first to inform them of what is about to happen, and another comfirmation before hand to connect the outside reference
		// Error Codes for the function return
		// 0 => Success
		// 1 => Bypassed as instrument is either kitty 1U or has no timebased cal (e.g. NAS / NAR)
		// 2 => User Bypassed the cal
		// 3 => Failed to connect to DSP
		public uint PerformFrequencyCal()
		{
			// start off by setting return value to success
			uint returnCode = 0x00;

			try
			{
				// 0x10 with PC fan control off is the same fan byte DisableFrontPanel sends, so
				// the fan setting is not changed by the cal.
				byte fanState = 0x10;
				bool useFanState = false;

				var funcName = "FrequencyCal ";
				uint bytesWritten = 0;
				// Upper bound in milliseconds for the result poll below, 600000 ms = 10 minutes,
				// matching the duration the operator is told.
				const int maxTime = 600000;

				byte[] syncByte = new Byte[1];
				byte testMask = 0x01;
				syncByte[0] = 0x00;

				// don't perform cal if instrument is kitty 1U
				if (SysConfig.IsKitty1U || this.DetermineTimeBasedCalMode() == MTEnum.FrequencyCalMode.STATIC)
				{
					// This bypass is decided before any hardware access or prompt, so the
					// reference connection is left untouched.
					return 1;
				}

				// Disconnect reference internally to prepare for the user to connect an external one
				this.HundredMHzRefConnection = MTEnum.HundredMHzReference.Instrument;

				//  Prompt to connect one
				DialogResult ret = DialogResult.None;
				// Each bus read is followed by CHIP_DELAY so the chip settles before the next
				// access.
				this.m_ftdiChipReader.ReadFromBus(syncByte, 1, ref bytesWritten);
				Thread.Sleep(CHIP_DELAY);

				// Bit 0 of the sync byte reports an external reference. The prompt repeats until
				// the bit is set or the operator cancels. A read that returns other than one byte
				// also ends the loop, and the cal then goes ahead without the reference being
				// confirmed.
				while (bytesWritten == 1 && ((syncByte[0] & testMask) != 0x01) && ret != DialogResult.Cancel)
				{
					ret = MessageBox.Show("External reference was not detected. Connect an external reference and click OK to perform the cal " ,
						"External Reference", MessageBoxButtons.OKCancel);

					this.m_ftdiChipReader.ReadFromBus(syncByte, 1, ref bytesWritten);
					Thread.Sleep(CHIP_DELAY);
				}

				// Only a cancel in the detection prompt returns 2. The later prompts have only an
				// OK button.
				if (ret == DialogResult.Cancel)
				{
					return 2;
				}

				// promt user to connect NIST source. 
				ret = MessageBox.Show("Connect NIST 10MHz source to External Reference - In on the rear panel. Press OK to proceed with the cal. ", "Frequency Cal", MessageBoxButtons.OK);

				if (ret == DialogResult.OK)
				{
					// notify user of the duration of performing cal
					ret = MessageBox.Show("Frequency Cal will take upto 10 minutes to complete. The screen will be deactivated during the cal.", "Frequency Cal", MessageBoxButtons.OK);

					// The worker is joined inside SpawnWorker, so the cal command has been sent
					// before polling starts.
					if (ret == DialogResult.OK)
					{
						// start the cal -> send pckt
						this.SpawnWorker(funcName, MTEnum.PortNumberEnum.Port_5, fanState, useFanState, MTEnum.FTDIThreadFunc.FrequenyCal, true);

						// set to the next set of bits to test on
						testMask = 0x02;

						// now start polling for the sync bits from FTDI
						this.m_ftdiChipReader.ReadFromBus(syncByte, 1, ref bytesWritten);
						Thread.Sleep(CHIP_DELAY);

						var totalWaitTime = 0;
						var sleep = 0x4E20; // wait for 20 seconds
						var success = false;

						// read for test results. Wait until the sync bit is set or the time is up.
						while (bytesWritten == 1 && ((syncByte[0] & testMask) != 0x02) && totalWaitTime <= maxTime)
						{
							totalWaitTime = totalWaitTime + sleep;
							Thread.Sleep(sleep);

							// now start polling for the sync bits
							this.m_ftdiChipReader.ReadFromBus(syncByte, 1, ref bytesWritten);
							Thread.Sleep(CHIP_DELAY);

							// success is only set from a read inside the loop.
							if ((bytesWritten == 1 && ((syncByte[0] & testMask) == 0x02)))
							{
								success = true;
								break;
							}
						}

						if(success)
						{
							MessageBox.Show("Frequency Cal => Success", "Frequency Cal", MessageBoxButtons.OK);
						}
						else
						{
							MessageBox.Show("Frequency Cal => Failed", "Frequency Cal", MessageBoxButtons.OK);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception, including one from a prompt or the FPGA version parse, is logged
				// and reported as code 3 instead of being rethrown.
				EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.SoftwareSource, "Unable to perform frequency cal function");
				returnCode = 3;
			}

			return returnCode;
		}
		#endregion


		public MTEnum.PortNumberEnum SweepingPort
		{
            get { return sweepingPort; }
			set
			{
				if (sweepingPort != value)
				{
					sweepingPort = value;
				}
			}
		}

		/// <summary>
		/// Maps the port connector onto the kit connector of the opposite sex, since the kit
		/// standard mates with the port. A male port takes a female standard. An unlisted connector
		/// falls back to Type N 75 ohm male.
		/// </summary>
		private void systemConfiguration_SystemPortConnectorChangeEvent(object sender, EventArgs e)
		{
			try
			{
				var connectorType = CalKitConst.SOLXConnectorId.TypeN75F;
				var sex = MTEnum.ConnectorSex.MALE;

				// forward bulkhead change to full correction class
				switch (Configuration.PortsConnector)
				{
					case MTEnum.SystemConnector.Male_Type_N_50:
						connectorType = CalKitConst.SOLXConnectorId.TypeN50F;
						sex = MTEnum.ConnectorSex.FEMALE;
						break;
					case MTEnum.SystemConnector.Female_Type_N_50:
						connectorType = CalKitConst.SOLXConnectorId.TypeN50F;
						sex = MTEnum.ConnectorSex.MALE;
						break;
					case MTEnum.SystemConnector.Male_K_Connector:
						connectorType = CalKitConst.SOLXConnectorId.K_Connector;
						sex = MTEnum.ConnectorSex.FEMALE;
						break;
					case MTEnum.SystemConnector.Female_K_Connector:
						connectorType = CalKitConst.SOLXConnectorId.K_Connector;
						sex = MTEnum.ConnectorSex.MALE;
						break;
					case MTEnum.SystemConnector.Male_Type_N_75:
						connectorType = CalKitConst.SOLXConnectorId.TypeN75F;
						sex = MTEnum.ConnectorSex.FEMALE;
						break;
					case MTEnum.SystemConnector.Female_Type_N_75:
						connectorType = CalKitConst.SOLXConnectorId.TypeN75F;
						sex = MTEnum.ConnectorSex.MALE;
						break;
					case MTEnum.SystemConnector.Male_Type_F_75:
						connectorType = CalKitConst.SOLXConnectorId.TypeF75F;
						sex = MTEnum.ConnectorSex.FEMALE;
						break;
					case MTEnum.SystemConnector.Female_Type_F_75:
						connectorType = CalKitConst.SOLXConnectorId.TypeF75F;
						sex = MTEnum.ConnectorSex.MALE;
						break;
					case MTEnum.SystemConnector.Male_Type_3_5mm:
						connectorType = CalKitConst.SOLXConnectorId.Type3_5mm;
						sex = MTEnum.ConnectorSex.FEMALE;
						break;
					case MTEnum.SystemConnector.Female_Type_3_5mm:
						connectorType = CalKitConst.SOLXConnectorId.Type3_5mm;
						sex = MTEnum.ConnectorSex.MALE;
						break;
				}

				// update the port connector only if any channels have been created and they have an instance of rfcalibrator class
				if (this.ChannelCollection != null)
				{
					foreach (IChannel channel in this.ChannelCollection)
					{
						// Every port up to the count that includes an external test set is
						// updated, not only the built-in ports.
						for (MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.Port_1; (int)i < this.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
						{
							channel.TransmisionReflection.RFCalibrator.SolxParams.PortConnectors[i].Connector.ConnectorType = connectorType;
							channel.TransmisionReflection.RFCalibrator.SolxParams.PortConnectors[i].Connector.ConnectorSex = sex;
							((RFCalibrator) channel.TransmisionReflection.RFCalibrator).UpdateConnectors();
						}
					}
				}

			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception in systemConfiguration_SystemPortConnectorChangeEvent" + ex.Message);
			}
		}

		#region IGPIB Setup

        public IGPIBConfiguration GpibSetup
		{
            get { return gpibSetup; }
            set { gpibSetup = value; }
		}
		#endregion

		#region INetwork Setup

        public INetworkConfiguration NetworkSetup
		{
            get { return networkSetup; }
            set { networkSetup = value; }
		}
		#endregion

		#region IUSBSetup
        public IUSBConfiguration USBSetup
		{
            get { return usbSetup; }
            set { usbSetup = value; }
		}
		#endregion

		#region IHoldSetup

        public IHoldConfiguration HoldSetup
		{
            get { return holdSetup; }
            set { holdSetup = value; }
		}
		#endregion

		#region Initialization Phase



		public bool InitializationPhase
		{
			get { return initializationPhase; }
			set
			{
				// Leaving initialization drops the state to Default, requests a start sweep on
				// channel 0 and starts the data filter thread.
				if (!value)
				{
                    
                    SystemState = MTEnum.SystemStateEnum.Default;
                    ActionCollectionInstance.ChannelActionsList[0].ActiveAppActionObj.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep);
					ActionCollectionInstance.ChannelActionsList[0].ActiveAppActionObj.SettingChanges();

					// start the datafilter thread
					mobius2 = HamClass.HamFactory.GetDifClass().GetDataFilter();
					if (mobius2 != null)
					{
						mobius2.StartThread();
					} 
				}
				else
				{
					SystemState = MTEnum.SystemStateEnum.INITIALIZE;	
				}
				// update the member
				initializationPhase = value;		
			}
		}


		#endregion


	    public void StartSystem()
		{
            this.StateController.IsSystemStart = true;
			SysScheduler.Start();
		
			// register events needed
			HamClass.DspWaitForPC += HamClass_DspWaitForPC;
		}

		/// <summary>
		/// Re-raises the HAM event with this object as sender, so subscribers never see the HAM
		/// class.
		/// </summary>
		private void HamClass_DspWaitForPC(object sender, EventArgs e)
		{
			if (this.DspWaitForPC != null)
			{
				this.DspWaitForPC(this, new EventArgs());
			}
		}

		private void SystemControl_DspWaitForPC(object sender, EventArgs e)
		{
			if (this.DspWaitForPC != null)
			{
				this.DspWaitForPC(this, new EventArgs());
			}
		}

		// event for signaling front panel remote status
		public void DisableFrontPanel(bool disable)
		{
			var bytesWriteArray = new Byte[1];

			// Because of control regisers overlap, be sure not to unlock remote if GPIB still is in remote yet
			if (!disable && this.gpibInRemote)
			{
				this.frontPanelLockedOut = true;
			}
			else
			{
				this.frontPanelLockedOut = disable;

				// also write to ftdi chip if it is available
				if (!SysConfig.IsKitty1U && this.m_ftdiChipWriter != null)
				{
					// The chip is only written when the remote LED state changes, so repeated
					// calls with the same value cause no bus traffic.
					if (disable != this.m_ftdiChipWriter.FTDIchipwritedata.RemoteLED)
					{
						//FanControl to PC
						this.m_ftdiChipWriter.FTDIchipwritedata.RemoteLED = disable;
						byte fanState = 0x10;
						bool fanPCControl = false;

						bytesWriteArray = this.m_ftdiChipWriter.FTDIchipwritedata.GetWriteData(fanState, fanPCControl);

						uint bytesWritten = 0;

						this.m_ftdiChipWriter.WriteToBus(bytesWriteArray, 1, ref bytesWritten);
					}
				}
			}

			// send event to front panel controller
			if (this.RemoteStateChangeEvent != null)
			{
                    this.RemoteStateChangeEvent(this, new OneParamEventArg<bool>(this.frontPanelLockedOut));
			}

			if (this.GpibRemoteStateChangeEvent != null)
			{
                this.GpibRemoteStateChangeEvent(this, new OneParamEventArg<bool>(this.gpibInRemote));
			}
		}

		public bool FrontPanelLockedOut
		{
			get { return this.frontPanelLockedOut; }
			internal set { this.frontPanelLockedOut = value; }
		}

        public bool InRemote
		{
            get { return this.inRemote; }
            set
            {
                if (this.inRemote != value)
                {
                    this.inRemote = value;

                    // The remote flag is always stored, but it only drives the panel lock when
                    // GPIB is not in remote and no cal holds the panel. Otherwise the lock is left
                    // as it is.
                    if (!this.gpibInRemote && !this.InAnyCalState())
                    {
                        this.DisableFrontPanel(value);
                    }
                }
            }
		}

		// check for Cal State
		// Note: FP can be lock only if (not in remote) and not in cal state 
		private bool InAnyCalState()
		{
			// Returns true for the states in which the panel must be neither locked nor unlocked.
			// Fixture cal counts only when the IF cal is manual.
			var noFPLockAndUnlockState = false;
			switch (SystemState)
			{
				case (MTEnum.SystemStateEnum.IntRef_CAL):
				case (MTEnum.SystemStateEnum.Measuring_Noise):
				case (MTEnum.SystemStateEnum.Perform_AmplCal):
				case (MTEnum.SystemStateEnum.PerformForwardMismatchCal):
					noFPLockAndUnlockState = true;
					break;
                
				case (MTEnum.SystemStateEnum.In_FIXTURECal):
                    if (this.Diagnostics.HardwareCal.IFCal.CalType == MTEnum.IFCalType.CalManual)
                        noFPLockAndUnlockState = true;
					break;
				default:
					noFPLockAndUnlockState = false;
					break;
			}
			return noFPLockAndUnlockState;
		}


        public bool GpibInRemote
		{
            get { return this.gpibInRemote; }

            set
            {
                // send enable/disable remote event                
                if (this.gpibInRemote != value)
                {
                    // GPIB remote drives the panel directly, with no cal-state check, unlike
                    // InRemote.
                    this.gpibInRemote = value;
                    this.DisableFrontPanel(value);
                }
                if (this.gpibdata != null)
                {
                    this.gpibdata.remoteSetComplete.Set();
                }
            }
        }

		public void SendLimitTestResult()
		{
			if (this.ActionClass != null)
			{
				this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendLimitResult);
				this.ActionClass.SettingChanges();
			}
		}
		
		public void SerializeSystem()
		{
		}
        public bool QueryDSPAllow
        {
            get
            {
                // Queries are refused only while a hardware cal is running. With no diagnostics
                // object they are always allowed.
                if (this.Diagnostics != null)
                {
                    if (this.Diagnostics.HardwareCal.CalInProgress)
                        return false;
                    else
                        return true;
                }
                else
                    return true;
            }
        }
		#region NI Device Control


		public bool IsNiDeviceCtrl
		{
			get { return isNIDeviceCtrl; }
			set { isNIDeviceCtrl = value; }
		}

		#endregion

		#region Script System Members

		public bool IsRecording
		{
			get { return isRecording; }
			set { isRecording = value; }
		}

		public bool IsPlaying
		{
			get { return isPlaying; }
			set { isPlaying = value; }
		}

		// Script Queue
		public Queue<SCRIPT_INFO> ScriptQueue
		{
			get
			{
				return scriptQueue;
			}
		}

		/// <summary>
		/// Enqueue and make sure to filter duplicate type 
		/// </summary>
		/// <param name="scriptItem">DSP command enumerator</param>
		public void ScriptEnqueue(SCRIPT_INFO scriptItem)
		{
            if(this.IsRecording == true )
			{
				// Make sure not to enqueue the first empty item and duplicate ones for not a measure command
				if (lastScriptItem.scriptId != SCRIPT_ID.NULL_CMD && 
					(lastScriptItem.scriptId != scriptItem.scriptId || (lastScriptItem.scriptId == scriptItem.scriptId && lastScriptItem.scriptId != SCRIPT_ID.SEL_TALK)))
				{
					// Only enqueue the last loaded one if different from new one
                    ScriptQueue.Enqueue(this.lastScriptItem);
				}

				// load the new item
				lastScriptItem = scriptItem;

				// display recording to status bar
                if (this.DisplaySystemInfo != null)
                {
                    this.DisplaySystemInfo(this, new TwoParamEventArgs<MTEnum.DisplayInfoType, string>(MTEnum.DisplayInfoType.BACKGROUNDTASK, "Recording script......"));
                }
			}
		}

		// Begin an recording with a hard copy
		public void StartRecording()
		{
			// make sure to clear last recorder
			lastScriptItem = new SCRIPT_INFO();

			this.IsRecording = true;

			// store channel number
			SCRIPT_INFO scriptItem = new SCRIPT_INFO();
			scriptItem.scriptId = SCRIPT_ID.ACTV_CH;
			scriptItem.intValue = (int)this.ChannelCollection.ActiveChannelNumber;
			ScriptEnqueue(scriptItem);

			// store trace number
			scriptItem = new SCRIPT_INFO();
			scriptItem.scriptId = SCRIPT_ID.SEL_ACTV;
			scriptItem.intValue = (int) this.channelCollection.ActiveChannel.CurrentApplication.TraceCollection.ActiveTraceNum;
			ScriptEnqueue(scriptItem);
		}

		public bool StopRecording(string scriptName)
		{
			// An existing file is appended to, so a second recording under the same name plays
			// after the first.
			var fileExist = FileMode.Create;

			// An empty name returns false before anything is written, and recording stays on.
			if (scriptName.Length == 0)
				return false;

			if (File.Exists(scriptName))
			{
				fileExist = FileMode.Append;
			}

			var scriptFileStream = new FileStream(scriptName, fileExist);
			var scriptBinaryFile = new BinaryFormatter();

			// Force to update last recorder then save all 
			this.ScriptQueue.Enqueue(this.lastScriptItem);

			while (this.ScriptQueue.Count > 0)
			{
				SCRIPT_INFO scriptItem = this.ScriptQueue.Dequeue();
				scriptBinaryFile.Serialize(scriptFileStream, scriptItem);
			}

			scriptFileStream.Close();

			// Stop recording
			this.IsRecording = false;

			return true;
		}

		public bool StartScript(string scriptName)
		{
			var startScriptThread = new ParameterizedThreadStart(ScriptPlayer);
			this.scriptPlayerThread = new Thread(startScriptThread);
			this.scriptPlayerThread.IsBackground = true;
			this.scriptPlayerThread.Start(scriptName);

			return true;
		}

		public void StopScript()
		{
			this.IsPlaying = false;
		}

		private void ScriptIsCompleted(string finishedMessage)
		{
			// event to forward the message toLocal
			if (this.ScriptsCompletedEvent != null)
			{
				this.ScriptsCompletedEvent(this, new OneParamEventArg<string>(finishedMessage));
			}
		}

		// Only lets a script file bring back the script item and the types of its fields
		private sealed class ScriptInfoBinder : SerializationBinder
		{
			/// <summary>
			/// Only types from the SCRIPT_INFO assembly that are SCRIPT_INFO, SCRIPT_ID or a field
			/// type or array element type of SCRIPT_INFO can be read back. Any other type ends
			/// playback with a SerializationException.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				var scriptAssembly = typeof(SCRIPT_INFO).Assembly;
				if (new AssemblyName(assemblyName).Name != scriptAssembly.GetName().Name)
				{
					throw new SerializationException("Unexpected type in script file: " + typeName);
				}
				var type = scriptAssembly.GetType(typeName);
				if (type == null || !IsScriptItemType(type))
				{
					throw new SerializationException("Unexpected type in script file: " + typeName);
				}
				return type;
			}

			private static bool IsScriptItemType(Type type)
			{
				if (type == typeof(SCRIPT_INFO) || type == typeof(SCRIPT_ID))
				{
					return true;
				}
				foreach (var field in typeof(SCRIPT_INFO).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (field.FieldType == type || field.FieldType.GetElementType() == type)
					{
						return true;
					}
				}
				return false;
			}
		}

		private void ScriptPlayer(object scriptName)
		{
			var path = (string) scriptName;
			// With no backslash, LastIndexOf gives -1 and the whole string is used as the display
			// name.
			var i = path.LastIndexOf("\\");
			path = path.Substring(i + 1);
			var finshedMessage = "Script '" + path + "' has been completed successfully.";

			try
			{
				var scriptFileStream = new FileStream((string) scriptName, FileMode.Open);
				var scriptBinaryFile = new BinaryFormatter();
				scriptBinaryFile.Binder = new ScriptInfoBinder();
				var sleepTimeInMilliSecond = NIOS_READ_TIMEOUT;

				// Set IsPlaying before Start
				this.IsPlaying = true;

				// record the last one
				SCRIPT_INFO lastScriptItem = new SCRIPT_INFO();

				// Loop for read, play and dispatch.
				while (this.IsPlaying && scriptFileStream.Length > scriptFileStream.Position)
				{
					// The pause comes before each item. The first uses NIOS_READ_TIMEOUT, and
					// later ones use the value the previous item's Execute returned.
					Thread.Sleep(sleepTimeInMilliSecond);

					SCRIPT_INFO scriptItem = (SCRIPT_INFO) scriptBinaryFile.Deserialize(scriptFileStream);

					// Execute gives the time to wait before the next item.
					sleepTimeInMilliSecond = this.Execute(scriptItem);

					// make extra sleep for perform and copy set ups
					if (scriptItem.scriptId == lastScriptItem.scriptId && scriptItem.intValue == (int)lastScriptItem.scriptId)
						sleepTimeInMilliSecond = 10;

					// cache the last script item
					lastScriptItem = scriptItem;

					// notify the user that playback is in progess
					if (this.DisplaySystemInfo != null)
						this.DisplaySystemInfo(this, new TwoParamEventArgs<MTEnum.DisplayInfoType, string>(MTEnum.DisplayInfoType.BACKGROUNDTASK, "Running script......"));

				}

				// Unread bytes left means StopScript cleared IsPlaying before the end of the file.
				if (scriptFileStream.Length > scriptFileStream.Position)
					finshedMessage = "Script '" + path + "' has been aborted.";

				scriptFileStream.Close();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				finshedMessage = "Script '" + path + "' failed to run: " + e.Message;
                
			}
			finally
			{				               
				// Clear IsPlaying to false after play
				this.IsPlaying = false;

				// send the finished message back
				this.ScriptIsCompleted(finshedMessage);
			}
		}

		private int Execute(SCRIPT_INFO scriptItem)
		{
			var sleepTimeInMilliSecond = NIOS_READ_TIMEOUT;

			switch (scriptItem.scriptId)
			{
				case SCRIPT_ID.NUM_CH:
					{
						this.SysCtrl.ChannelCollection.NumOfDisplayChannels = scriptItem.intValue;
						break;
					}
				case SCRIPT_ID.DWLP_LAYOUT:
					{
						this.SysCtrl.ChannelCollection.ChannelLayout = (MTEnum.ChannelSubChannelLayoutEnum) scriptItem.intValue;
						break;
					}
				case SCRIPT_ID.ACTV_CH:
					{
						// Ignore error command on deleted channel
						if (scriptItem.intValue >= this.SysCtrl.ChannelCollection.NumOfDisplayChannels)
							return sleepTimeInMilliSecond;

						// Play thru active channel executer
						this.SysCtrl.ChannelCollection.ActiveChannelNumber = (MTEnum.ChannelEnum) scriptItem.intValue;
						break;
					}
				case SCRIPT_ID.ACTV_APPTYPE:
					{
						break;
					}
				default:
					{
						// Every id not handled above goes to the active channel's application, so
						// the active channel must already be set.
						this.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.ExecuteScript(scriptItem);
						break;
					}
			}

			return sleepTimeInMilliSecond;
		}

		#endregion


		/// <summary>
		/// Collection of external sources that have been configured.
		/// </summary>
		public IExternalSrcCollection ExternalSrcs
		{
			get { return externalSources; }
			internal set { externalSources = value; }
		}

		public IInternalSrcCollection InternalSrcs
		{
			get { return internalSources; }
			internal set { internalSources = value; }
		}


        internal void CheckForAutomaticIFCalAndAbort()
        {
			// Only an automatic IF fixture cal is aborted, and only while some channel action is
			// pending. A manual cal is left to run.
			if (SystemState == MTEnum.SystemStateEnum.In_FIXTURECal && this.Diagnostics.HardwareCal.IFCal.CalType == MTEnum.IFCalType.CalAuto && AnyChannelActionOn())
			{
				InformClientOfDisplayMessage("Automatic IFCal in progress, please wait....Aborting", MTEnum.DisplayInfoType.BACKGROUNDTASK);
				
				IFCal ifCal = (IFCal)this.Diagnostics.HardwareCal.IFCal;
				
                ifCal.AbortAutoIFCalAndWait();

				this.ActionClass.SettingChanges();

				Thread.Sleep(1);
			}
        }
     
        internal bool SuppressStatusMessage
        {
            get { return suppressStatusMsg; }
            set { suppressStatusMsg = value; }
        }

        internal bool InSendingSystemStatusMsg
        {
            get { return inSendingSystemStatus; }
            set { inSendingSystemStatus = value; }
        }



		public bool DoNotSendGCSystemMsg
		{
			get { return doNotSendGCSystemMsg; }
			set { doNotSendGCSystemMsg = value; }
		}


		// stops the SCPI commands if we are trying to do something else that is intrusive. Status commands are still allowed.
		public bool AllowSendingChannelInfoToDSP
		{
			get
			{
				bool allow = true;

				// Channel settings are blocked during initialization, while unlocked, during a
				// hardware cal and during a query. The cal check can also abort an automatic IF
				// cal as a side effect of reading this property.
				if (InitializationPhase || SystemState == MTEnum.SystemStateEnum.Unlocked)
				{
					allow = false;
				}

				if (this.Diagnostics.HardwareCal.CalInProgress)
				{
					allow = false;

					CheckForAutomaticIFCalAndAbort();
				}

				if (InMiddleOfQuery)
				{
					allow = false;
				}
				return allow;
			}
		}
	

		internal void InformClientOfDisplayMessage(MTEnum.ChannelEnum chan, string msg, MTEnum.DisplayInfoType type)
		{
			string message = msg;
			// NoChannel sends the text unprefixed. Otherwise it reads like "Ch1: text", with the
			// enum name first. This overload skips the suppression and re-entry checks.
			if (chan != MTEnum.ChannelEnum.NoChannel)
				message = chan.ToString() + ": " + msg;

            if (this.DisplaySystemInfo != null)
            {
                this.DisplaySystemInfo(this, new TwoParamEventArgs<MTEnum.DisplayInfoType, string>(type, message));
            }
 
		}



		internal void InformClientOfDisplayMessage(string msg, MTEnum.DisplayInfoType type)
		{
			// A message arriving while another is being shown, or while suppressed, is dropped,
			// not queued. Handler exceptions are logged so a bad subscriber cannot stop the
			// caller.
			if (!this.SuppressStatusMessage && !this.InSendingSystemStatusMsg)
			{
				if (this.DisplaySystemInfo != null)
				{
					try
					{
						this.InSendingSystemStatusMsg = true;

						this.DisplaySystemInfo(this, new TwoParamEventArgs<MTEnum.DisplayInfoType, string>(type, msg));
					}
					catch (Exception e)
					{
						AC_MiddleTier.Impl.MtELWrapper.WriteErrorToEventLog("Exception occurs in InformClientOfDisplayMsg.", e);
					}
					finally
					{
						this.InSendingSystemStatusMsg = false;
					}
				}
			}
		}

		/* Added to fix issue with path network SCPI coms becoming stuck in a constantly growing loop. It was found that this was a result
		 *	- of a background message continuously being sent when the path network editor was poling files on a remote disk. Only clear downs
		 *	- were happening were as the pathnetwork was polling repetetively - which was just too much for comms to handle
		 *	- This method (similar to cached commands) will wait until any sending commands have been completed before proceeding
		 *	- so that the path network editor can ask if it is ok to do a backgroundtask event such as poling
		 *	- the filesystem
		 */
		internal void InformClientOfDisplayMessage(string msg, MTEnum.DisplayInfoType type, bool wait)
		{
			if (wait)
			{
				// Spins, yielding the thread, until the message in progress is done. The flag is
				// not locked, so two waiters can still both get through.
				while (this.inSendingSystemStatus)
				{
					Thread.Sleep(0);
				}
				InformClientOfDisplayMessage(msg, type);
			}
			else
			{
				InformClientOfDisplayMessage(msg, type);
			}
		}



		public bool TouchScreenEnable
		{
			get { return this.touchScreenEnable; }
			set
			{
				try
				{
					this.touchScreenEnable = value;
				}
				catch (Exception e)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set touchscreen.", e);
				}
				finally
				{

					// The event fires even when the value did not change.
					if (this.TouchScreenEnableChangedEvent != null)
					{
						this.TouchScreenEnableChangedEvent(this, new OneParamEventArg<bool>(this.touchScreenEnable));
					}
				}
			}
		}


		#region Preset Setup

		public IPresetSetup PresetSetting
		{
			get { return presetSetting; }
			internal set { presetSetting = value; }
		}

		#endregion

		#region Power on Setup

		public IPowerOnSetup PowerOnSetting
		{
			get { return powerOnSetting; }
			internal set { powerOnSetting = value; }
		}
		#endregion

		public bool ResetCompleteFlag
		{
			get { return resetComplete; }
			internal set
			{
				// make sure to notify the client only to notify to do poll.
				resetComplete = value;

				var presetStatus = MTEnum.PresetStateEnum.NO_RESET;

				// Only two states are reported. True gives FINISHED and false gives NO_RESET.
				if (resetComplete)
				{
					presetStatus = MTEnum.PresetStateEnum.FINISHED;
				}

				if (this.PresetStateChangeEvent != null)
				{
					this.PresetStateChangeEvent(this, new OneParamEventArg<MTEnum.PresetStateEnum>(presetStatus));
				}
			}
		}

		/// <summary>
		/// GPIB or SCPI call to end to application
		/// </summary>
		public void ExitApplication()
		{
			// notify parent to handle the application exit
			if (this.ExitApplicationRequest != null)
			{
				this.ExitApplicationRequest(this, null);
			}
		}

		private void AutoScaleSingleChannel(IChannel activeChannel)
		{
			// Get trace column from current channel
			foreach (ITrace trace in SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection)
			{
				// Auto scale display trace only
				if (trace.IsDisplay)
				{
					trace.Autoscale();
				}
			}
		}

		public event EventHandler DspWaitForPC;

		/// <summary>
		/// Special Save SetupState and Calibration (Along with PathIF Cal) of *selected* channel only to path name
		/// </summary>
		/// <param name="pathName">Desired path</param>
		internal void SaveSingleChannelSetupAndCal(string pathName, MTEnum.ChannelEnum chanNum)
		{
			this.SerializeAndCreateZipSetupAndCalForSingleChannel(chanNum, this.SystemPath.SerializationPath, pathName);
		}

		/// <summary>
		/// Save Setup State of IChannel to *selected* channel only to path name
		/// </summary>
		/// <param name="pathName">Desired path</param>
		internal void SaveSingleChannelSetup(string pathName, MTEnum.ChannelEnum chanNum)
		{
			this.SerializeAndCreateZipSetupAndCalForSingleChannel(chanNum, this.SystemPath.SerializationPath, pathName);
		}

		/// <summary>
		/// Special Save SetupState and Calibration (Along with PathIF Cal) of *active* and *disable* channels and create zip file
		/// </summary>
		/// <param name="pathName">Desired path</param>
		public void SaveAllChannelSetupAndCal(string pathName)
		{
			// Both all-channel saves pass false, so they write the same content.
			this.SerializeAndCreateZipSetupAndCalForAllChannels(false, this.SystemPath.SerializationPath, pathName);
		}

		/// <summary>
		/// Save SetupState of  *active* and *disable* channels and create zip file
		/// </summary>
		/// <param name="pathName">Desired path</param>
		public void SaveAllChannelSetup(string pathName)
		{
			this.SerializeAndCreateZipSetupAndCalForAllChannels(false, this.SystemPath.SerializationPath, pathName);
		}

		//---------------------------------------
		// Last Setup
		//---------------------------------------
		internal void RecallLastSetup()
		{
			try
			{
				// The recall flag is set before reading the file and cleared in finally, so it
				// never stays set after a failure.
				SetInRecallStateTrue(MTEnum.RecallType.AllChannels);
				// Retrieve the root path.
				var rootPath = this.SystemPath.SerializationPath;
                var lastSetupFileAndPath = rootPath + "lastsetup.zip";

                SerializerDeserializerFilesHandler.DeserializeAllChannelsFrontPanelAndCalSetup(rootPath, lastSetupFileAndPath, false, this);

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				this.inRecallState = false;
			}
		}

		/// <summary>
		/// Recall single channel setup
		/// </summary>
		/// <param name="pathName">Don't need a path because of serializer activity path</param>
		internal void RecallSingleChannelSetup(MTEnum.ChannelEnum chanNum, string pathName)
		{
			try
			{
				// Added to make consistent with non-GC Recall
				SetInRecallStateTrue(MTEnum.RecallType.SingleChannel);

				// deserialize one Channel Setup Settings
				SerializerDeserializerFilesHandler.DeserializeSingleChannelFrontPanelSetup(this.SystemPath.SerializationPath, pathName, this.ChannelCollection[(int) chanNum], this);
			}
			catch (VNASystemException ex)
			{
				// Only version and missing-file errors reach the caller. Other instrument errors
				// leave the channel partly recalled without notice.
				if (ex.ErrorCode == ExceptionEnum.VERSION_NOT_SUPPORTED || ex.ErrorCode == ExceptionEnum.FILE_NOT_FOUND)
				{
					throw ex;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The menu switch and RecallRequestedEventHandle event run even when the recall threw.
				this.inRecallState = false;
				this.ChangeActiveMenu("MainMenu");
                if (this.RecallRequestedEventHandle != null)
                {
                    this.RecallRequestedEventHandle(this, new OneParamEventArg<MTEnum.ChannelEnum>(chanNum));
                }
			}
		}
	}
}
