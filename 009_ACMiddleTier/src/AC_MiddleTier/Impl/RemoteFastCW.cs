/*
 * Holds the remote fast CW mode, on/off state and last marker value, and owns an internal data
 * buffer collection created with this instance as its argument. Turning IsOn on saves the current
 * setup, reconfigures the active channel for a single-trace CW linear sweep, creates the internal
 * buffer and clamps its desired point counts to the allowed maxima. Turning it off disposes the
 * buffer and recalls the saved setup. Only the mode, the buffer collection and the marker value
 * are serialized, so a deserialized instance starts with isOn and isInitialization false.
 */
using System;
using System.Runtime.Serialization;
using Thread=System.Threading.Thread;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	[Serializable()]
	internal class RemoteFastCW : IRemoteFastCW, ISerializable
	{
		MTEnum.RemoteFastCWMode mode;
		bool isOn;
		/// <summary>
		/// Set to true only while the IsOn setter runs a real change; the setter's finally block
		/// puts it back to false.
		/// </summary>
		bool isInitialization = false;

		IInternalDataBufferCollection internalDataBufferCollection;
		#region IsOnEvent
		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized stream, so a deserialized instance
		/// has none.
		/// </summary>
		[field: NonSerialized()]
		public event System.EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> IsOnEvent;
		#endregion
        /// <summary>
        /// 255 is also the value SetToDefault restores.
        /// </summary>
        byte lastMarkerValue = 255;

		/// <summary>
		/// Initialize an instance of RemoteFastCW class.
		/// </summary>
		internal RemoteFastCW()
		{
			internalDataBufferCollection = new InternalDataBufferCollection(this);
		}

		#region #Serialization
		// Deserialization Constructor
		// Handle Serialization
		protected RemoteFastCW(SerializationInfo info, StreamingContext context)
		{
			// Entries are matched by name and unknown names are ignored; a missing entry leaves
			// the field at its initializer, for example lastMarkerValue stays 255 and the
			// collection stays null. A failed cast is logged and the entries after it are not
			// read.
			try
			{
				foreach (SerializationEntry entry in info)
				{
					switch (entry.Name)
					{
                        case "Mode":
							mode = (MTEnum.RemoteFastCWMode)entry.Value;
							break;
						case "InternalDataBufferCollection":
							internalDataBufferCollection = (IInternalDataBufferCollection)entry.Value;
							break;
						case "LastMarkerValue":
                            lastMarkerValue = (byte)entry.Value;
							break;
					}
				}				
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization constructor of RemoteFastCW", e);
			}
		}

		// Serialize Information
		public void GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			// These names must match the cases in the deserialization constructor.
			info.AddValue("Mode", mode);
			info.AddValue("InternalDataBufferCollection", internalDataBufferCollection);
            info.AddValue("LastMarkerValue", lastMarkerValue);
		}
		#endregion

		internal void InitializeFromClone(IRemoteFastCW clone)
		{
			if (clone != null)
			{
				// Writing the field directly, not FastCWMode, copies the mode without resetting
				// indexes or setting action flags; the cast below requires the concrete
				// InternalDataBufferCollection.
				mode = clone.FastCWMode;
				((InternalDataBufferCollection)internalDataBufferCollection).InitializeFromClone(clone.InternalDataBufferStorage);				
				LastMarkerValue = clone.LastMarkerValue;			
			}
			else
				SetToDefault();
		}

		internal void SetToDefault()
		{
			try
			{
				mode = MTEnum.RemoteFastCWMode.SMALL_BUFF_533_KHZ;
				// Defaults are written to the fields directly, so no action flags are set here.
				lastMarkerValue = 255;
				((InternalDataBufferCollection)internalDataBufferCollection).SetToDefault();
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception occurred in SetToDefault of RemoteFastCW.", e);
			}
		}

		#region IRemoteFastCW Members

		/// <summary>
		/// Gets or sets FastCWMode, which is the mode of RemoteFastCW.
		/// </summary>
        public MTEnum.RemoteFastCWMode FastCWMode
        {
            get
            {
                return mode;
            }
            set
            {
                // Assigning the current mode is a no-op, so no index reset and no action flag.
                if (value != mode)
                {
                    mode = value;
					if (isOn)
					{
						// Desired point counts are clamped only while fast CW is on; when off they
						// are left as they are.
						UpdateInternalBufferSize();
					}
					internalDataBufferCollection.ResetCollectionIndexes();
                    // Always targets the first entry of ChannelActionsList, whichever channel is
                    // active.
                    AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance.ChannelActionsList[0].ActiveAppActionObj.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
					AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance.ChannelActionsList[0].ActiveAppActionObj.SettingChanges();
                }
            }
        }
        public byte LastMarkerValue
		{
			get
			{
				return lastMarkerValue;
			}
			set
			{
				lastMarkerValue = value;
			}
		}

        /// <summary>
        /// Lets other code see that IsOn is in the middle of switching.
        /// </summary>
        public bool IsInitialization
        {
            get
            {
                return isInitialization;
            }
            set
            {
                isInitialization = value;
            }
        }
		/// <summary>
		/// Gets or sets IsOn, which indicate whether RemoteFastCW is On (i.e. run data collection in FastCW mode).
		/// </summary>
        public bool IsOn
        {
            get
            {
                return isOn;
            }
            set
            {
				// valueUpdate holds the result of creating or disposing the buffer; only when it
				// is true does the finally block reset indexes, commit and raise IsOnEvent.
				bool valueUpdate = false;
				bool oldIsOn = isOn;
				try
				{
					if (value != isOn)
					{
						isInitialization = true;
						if (value)
						{
							// The setup is saved before SetupGUI changes the channel, so turning
							// off can recall it.
							SaveCurrentSetup();
							isOn = true;
							SetupGUI();
							valueUpdate = InternalDataBufferStorage.CreateOrDisposeInternalBuffer(true);
							if (valueUpdate)
								UpdateInternalBufferSize();
							else
							{
								// If the buffer cannot be created the state reverts to off and
								// draw-on-idle, which SetupGUI turned off, is turned back on.
								isOn = false;
								SystemControl.Instance.SetDrawOnIdleFlag(true);
							}
						}
						else
						{
							isOn = false;
							// Collection status is cleared before the buffer is disposed.
							internalDataBufferCollection.CollectionStatus = MTEnum.InternalBufferCollectionStatusType.NONE_COLLECTION;
							valueUpdate = InternalDataBufferStorage.CreateOrDisposeInternalBuffer(false);
							SystemControl.Instance.SetDrawOnIdleFlag(true);
						}
					}
				}
				catch (System.Exception ex)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set IsOn of RemoteFastCW.", ex);
					// Any exception forces the state off and disposes the buffer; valueUpdate then
					// takes the dispose result, so the finally block may still commit.
					isOn = false;
					valueUpdate = InternalDataBufferStorage.CreateOrDisposeInternalBuffer(false);
				}
				finally
				{
					if (valueUpdate)
					{
						internalDataBufferCollection.ResetCollectionIndexes();
                        SystemControl.Instance.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
						SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);
						if (IsOnEvent != null)
						{
							// The event always reports CHANNEL_1, not the active channel.
							IsOnEvent(this, new OneParamEventArg<MTEnum.ChannelEnum>(MTEnum.ChannelEnum.CHANNEL_1));
						}
					}

					// Front panel and setup recall react only to a real change; for example, off
					// to on with a failed buffer leaves both oldIsOn and isOn false, so neither
					// happens.
					if (oldIsOn != isOn)
					{
						if (isOn)
						{
							SystemControl.Instance.DisableFrontPanel(true);
						}
						else
						{
							try
							{
								// A recall failure is logged so the front panel is still
								// re-enabled below.
								RecallCurrentSetup();
							}
							catch (System.Exception e)
							{
								MtELWrapper.WriteErrorToEventLog("Exception caught when trying to call RecallCurrentSetup()", e);
							}
							
							SystemControl.Instance.DisableFrontPanel(false);
						}
					}
					isInitialization = false;
				}
            }
		}

		private void RecallCurrentSetup()
		{
			try
			{
				SystemControl.Instance.RecallLastSetup();
			}
			catch (System.Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in RecallCurrentSetup of RemoteFastCW", e);
			}
		}

		private void SaveCurrentSetup()
		{
			try
			{
				// Errors are logged, not thrown, so switching on goes on even if the setup was not
				// saved.
				SystemControl.Instance.CreateLastSetupZipFiles(false);
			}
			catch (System.Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in SaveCurrentSetup of RemoteFastCW", e);
			}
		}

		/// <summary>
		/// Gets ReadOnlyInternalDataBufferCollection.
		/// </summary>
		public IInternalDataBufferCollection InternalDataBufferStorage
		{
			get { return internalDataBufferCollection; }
		}

		#endregion

		/// <summary>
		/// Clamps each desired count to its maximum and never raises it: desired 5000 with maximum
		/// 4000 becomes 4000, while desired 1200 stays 1200.
		/// </summary>
		internal void UpdateInternalBufferSize()
		{
			UInt32 maxPoints = internalDataBufferCollection.MaxPointsAllowedForStreamCollection;
			if (internalDataBufferCollection.DesirePointsAllowedForStreamCollection > maxPoints)
				internalDataBufferCollection.DesirePointsAllowedForStreamCollection = maxPoints;

			maxPoints = internalDataBufferCollection.MaxPointsAllowedForIntBuffCollection;
			if (internalDataBufferCollection.DesirePointsAllowedForIntBuffCollection > maxPoints)
				internalDataBufferCollection.DesirePointsAllowedForIntBuffCollection = maxPoints; 
		}

		/// <summary>
		/// InsertMarker insert marker with marker value specified by mrkVal.
		/// </summary>
		/// <param name="mrkVal"></param>
        public void InsertMarker(byte mrkVal)
        {
                // Only records the value and sets a pending flag; the buffer collection acts on
                // that flag.
                lastMarkerValue = mrkVal;
                InternalDataBufferStorage.PendingInsertMarker = true;
        }

		private void SetupGUI()
		{
			SystemControl.Instance.ChannelCollection.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.ONE_CHANNEL_ONE_SUBCHANNEL;
			// Manual and group trigger modes become continuous; any other mode is kept.
			if (SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.MANUAL || SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.GROUP)
				SystemControl.Instance.Trigger.TriggerMode = MTEnum.TriggerMode.CONTINUOUS;//triggers off

			IChannel activeCh = SystemControl.Instance.ChannelCollection.ActiveChannel;
			ITraceCollection tcol = activeCh.TransmisionReflection.TraceCollection;
			ITrace trc = tcol.ActiveTrace;

			// Automatic IF calibration and auto gain ranging are turned off, and gain is fixed at
			// 0 dB.
			SystemControl.Instance.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = false;
			activeCh.CurrentApplication.GainRanging.AutoGainRangingEnabled = false;
			activeCh.CurrentApplication.GainRanging.ManualGainRangingValue =  MTEnum.ManualGainRangingEnum.AGR_0_DB;
			if (activeCh.ApplicationMeasurementType != MTEnum.ApplicationMeasurementEnum.TRANSMISSION_REFLECTION)
				((Channel)activeCh).ApplicationMeasurementType = MTEnum.ApplicationMeasurementEnum.TRANSMISSION_REFLECTION;
			if (activeCh.CurrentApplication.SweepType != MTEnum.SweepTypeEnum.LINEAR_FREQUENCY)
				activeCh.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.LINEAR_FREQUENCY;
			//set the AUTO_CW_ON in DSPChannelMeasConfig
			activeCh.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = true;
            SystemControl.Instance.SetDrawOnIdleFlag(false);  
		  
			// Every displayed trace except the active one is disabled; the active trace's time
			// domain, if present, is set to magnitude.
			MTEnum.TraceEnum[] traceList = tcol.GetDisplayTraceList(tcol.NumberOfDisplayTrace).ToArray();
			foreach (MTEnum.TraceEnum traceNum in traceList)
			{
				if (traceNum != trc.TraceNum)
					tcol.EnableTrace(traceNum, false);
				else
				{
					if (tcol[traceNum].TimeDomain != null)
						tcol[traceNum].TimeDomain.DomainType = MTEnum.TDModeEnum.MAG;
				}
			}

			activeCh.CurrentApplication.SubChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.ONE_CHANNEL_ONE_SUBCHANNEL;
			// The response is replaced unless it is None, an S-parameter or already user-defined;
			// the large-buffer mode uses a B1/A2 ratio.
			if (trc.Response.ParamName != MTEnum.ResponseEnum.None 
				&& !(trc.Response is SParameter)
				&& !(trc.Response is UserDefined)
				)
			{
				if (FastCWMode == MTEnum.RemoteFastCWMode.LARGE_BUFF_533_KHZ)
				{
					MTEnum.PortNumberEnum param = trc.Response.DrivingPort;
					trc.SetResponse(MTEnum.ResponseEnum.USER_DEFINE);
					trc.UserDefine.Numerator = MTEnum.ParamDefEnum.B1;
					trc.UserDefine.Denominator = MTEnum.ParamDefEnum.A2;
				}
				else
				{
					trc.SetResponse(MTEnum.ResponseEnum.USR_DEF);
				}
			}
            // Continuous collection uses the stream count as is; otherwise the internal-buffer
            // count is capped at 3000, so 5000 becomes 3000 and 1200 stays 1200.
            if (InternalDataBufferStorage.CollectionStatus == MTEnum.InternalBufferCollectionStatusType.CONTINUOUS_COLLECTION)
			    activeCh.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = (int)InternalDataBufferStorage.DesirePointsAllowedForStreamCollection;
            else
                activeCh.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = (int)InternalDataBufferStorage.DesirePointsAllowedForIntBuffCollection < 3000 ?
                                (int)InternalDataBufferStorage.DesirePointsAllowedForIntBuffCollection : 3000;
            

			AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance.ChannelActionsList[0].ActiveAppActionObj.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
			SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);

			// Blocks the calling thread for one second after the commit, before IsOn goes on to
			// create the buffer.
			Thread.Sleep(1000);
		}
	}
}
