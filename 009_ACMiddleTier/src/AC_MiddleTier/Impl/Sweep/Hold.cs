/*
 * Keeps a channel's sweep hold state (Off, On or SingleSweep) and the hold conditions that shape
 * the hardware setup. Hold turns each state change into action flags on the channel's active
 * action class, committed with SettingChanges, and branches on the SysCtrl.ValleNor value. Its
 * Function setter raises HoldFunctionEvent. For a single sweep, it first listens for a sweep
 * restart and then, once one is seen, for the end-of-sweep event. The handler for that event sets
 * this channel to On, or all channels in sweep-all mode. HoldCondition forces bias tee or RF off
 * according to system state, and both classes save and restore their fields through ISerializable.
 */
namespace AC_MiddleTier.Impl.Sweep
{
	#region Using Directives

	using System;
    using System.Data;
    using System.Xml.XPath;
    using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using AC_MiddleTier;
	using AC_MiddleTierPublic;
	using AC_MiddleTier.Impl.ActionClass;
	using static AC_MiddleTierPublic.MTEnum;
	using static RalleRa.DspConst;
	using ChannelEnum = AC_MiddleTierPublic.MTEnum.ChannelEnum;

	#endregion

	[Serializable]
	internal class Hold: MTObjectsWithSystemControl, AC_MiddleTierPublic.Sweep.IHold, ISerializable
	{
		#region Event Definitions
		/// <summary>
		/// Raised by the Function setter, by SetHoldFunctionWithoutListening and by ContinueChannel
		/// when the hold is already Off.
		/// </summary>
		private EventHandler holdFunctionD;
		public event EventHandler HoldFunctionEvent
			{
			add
				{
				holdFunctionD += value;
				}
			remove
				{
				holdFunctionD -= value;
				}
			}
		#endregion

		#region Private Variables
		/// <summary>
		/// function is the live hold state. chanNum selects this channel in SysCtrl's collections
		/// and its bit in SingleSweepMask.
		/// </summary>
		private HoldFunctionEnum function;
		private ChannelEnum chanNum;
		#endregion

		private Mobius_USB_Interface.IMobius m_mobius2;
		/// <summary>
		/// Fetches the data filter through the factory on first access and caches it. If the
		/// factory yields null, the next access asks again, so every caller checks for null.
		/// </summary>
		private Mobius_USB_Interface.IMobius mobius2
		{
			get
			{
				if(m_mobius2 == null)
					this.m_mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
				return this.m_mobius2;
			}
		}

        public Hold(ChannelEnum chanNum, ISystemControl sysCtrl) : base(sysCtrl)
		{
			this.chanNum = chanNum;
		}
		
		#region Serialization Deserialization
		/// <summary>
		/// Restores only Function and ChanNum. Any read failure is logged to the event log and
		/// rethrown, so a bad entry stops deserialization.
		/// </summary>
		private Hold(SerializationInfo info, StreamingContext context): base(info, context)
		{
			try
			{
				function = (HoldFunctionEnum)info.GetValue("Function", typeof(HoldFunctionEnum));
				chanNum = (ChannelEnum)info.GetValue("ChanNum", typeof(ChannelEnum));
			}
			catch (Exception e)
			{
                    MtELWrapper.WriteErrorToEventLog(e.Message);
                    throw;
			}
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context); //give the base class a chance to save its stuff to the portfolio xml doc
				// A single sweep is not restored as such: it is saved as Off, while the live field
				// keeps its value.
				HoldFunctionEnum savedFunction = function;
				if(savedFunction == HoldFunctionEnum.SingleSweep)
				{
					savedFunction = HoldFunctionEnum.Off;
				}

				info.AddValue("Function", savedFunction);
				info.AddValue("ChanNum", chanNum);
			}
			catch( Exception e  )
			{
			}
		}
		#endregion
		
		/// <summary>
		/// In recall state the clone's hold is replayed as hardware commands: On and SingleSweep
		/// both go through HoldChannel, which leaves this channel On, while Off restarts the sweep.
		/// Outside recall only Function is copied, which updates listeners, the mask and the event
		/// without sending hold commands.
		/// </summary>
		internal void InitializeFromClone(AC_MiddleTierPublic.Sweep.IHold clone)
		{
			if(SysCtrl.InRecallState)
			{
				switch (clone.Function)
				{
					case HoldFunctionEnum.On :
					case HoldFunctionEnum.SingleSweep :
						HoldChannel();
						break;
					case HoldFunctionEnum.Off :
						RestartSweep();
						break;
					default :
                        return;
				}
			}
			else
			{
				this.Function = clone.Function;
			}
		}

		/// <summary>
		/// ContinueChannel and the Off assignment each raise HoldFunctionEvent, so listeners are
		/// notified twice whatever the previous state was.
		/// </summary>
		internal void SetToDefault()
		{
			ContinueChannel();
			this.Function = HoldFunctionEnum.Off;
		}

		// Identify when a new sweep is restarted
		private bool ListenToStartEvent
		{
			get
			{
				return listenToStartEvent;
			}
			// Subscribes only on a false-to-true change, so the handler is never added twice, and
			// resets the channel's DSP sync first. Removal with a new delegate works because
			// delegate equality compares target and method.
			set
			{
				if(value)
					{
					if(!listenToStartEvent)
					{
						ActionClass.ResetChannelInSyncWithDSP();
						this.ActionClass.ChannelComponents.PostProcessingParam.SweepRestartEvent += new System.EventHandler(PostProcessingParam_SweepRestartEvent);
					}	
				}
				else
				{
					if(listenToStartEvent)
					this.ActionClass.ChannelComponents.PostProcessingParam.SweepRestartEvent -= new System.EventHandler(PostProcessingParam_SweepRestartEvent);
				}
				listenToStartEvent = value;
			}
		}
		/// <summary>
		/// Evaluated on every access, so it follows whichever action object is active at the time.
		/// </summary>
		private IIApplicationAccessPoint ChannelComponents
		{
			get
			{
				return ActionClass.ChannelComponents;	
			}
		}

		// Identify when sweep (full or partial) is completed
		private bool ListenToEndSweepEvent
		{
			get
			{
				return listenToEndSweepEvent;
			}
			// Same guarded add and remove as ListenToStartEvent, so the end-sweep handler is
			// attached at most once.
			set
			{
				if(value)
				{
					if(!listenToEndSweepEvent)
					{
						this.ActionClass.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent += new System.EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
					}
				}
				else
				{
					if(listenToEndSweepEvent)
						this.ActionClass.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent -= new System.EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
				}
				listenToEndSweepEvent = value;
			}
		}
		private bool startCounting;
		/// <summary>
		/// Inversely tied to ListenToStartEvent. False means a single sweep is waiting for a
		/// restart and the restart handler is attached. True means a restart has been seen and the
		/// restart handler is removed.
		/// </summary>
		private bool StartCounting
		{
			get
			{
				return startCounting;
			}
			// Once entering Hold Singel sweep state, will start a counter
			// if reset sweep event encounter and before one count reset counter
			set
			{
				startCounting = value;
				if(!value)
					ListenToStartEvent = true;
				else
					ListenToStartEvent = false;
			}
		}
		/// <summary>
		/// Track whether each handler is currently attached, so the setters can add or remove
		/// exactly once.
		/// </summary>
		private bool listenToStartEvent, listenToEndSweepEvent;

		private void PostProcessingParam_SynchronizeDisplayEvent(object sender, EventArgs e)
		{
			this.StartCounting = true;
		}

		/// <summary>
		/// Marks that a fresh sweep has begun and, through the StartCounting setter, stops
		/// listening for restarts. Only after this does the next end-of-sweep event count as the
		/// single sweep finishing.
		/// </summary>
		private void PostProcessingParam_SweepRestartEvent(object sender, EventArgs e)
		{
			this.StartCounting = true; 
		}
		
		/// <summary>
		/// Looked up through chanNum on every access, returning the active application's action
		/// object for this channel.
		/// </summary>
		internal AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
		{
			get 
			{
				return SysCtrl.ActionCollectionInstance[this.chanNum].ActiveAppActionObj; 
			}
		}

		public HoldFunctionEnum Function
		{
			get 
			{
				return this.function; 
			}
			set 
			{
                bool isLasActive = false;
                // The flag is set when this is the last display channel. For example, with 4
                // display channels only the channel whose enum value is 3 qualifies.
                if (SysCtrl.ChannelCollection.NumOfDisplayChannels - 1 == (int)this.chanNum)
                    isLasActive = true;
				this.function = value;
				// SingleSweep begins by waiting for a restart (StartCounting false) before any
				// end-of-sweep event is acted on.
				if(value == HoldFunctionEnum.SingleSweep)
				{
					StartCounting = false;

					// On Zvrx every single-sweep channel listens for the end of its sweep. A
					// display channel also sets its bit in the shared mask, so channel value 2
					// sets bit 0b100.
					if(SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Zvrx)
					{
						ListenToEndSweepEvent = true;
						if(SysCtrl.ChannelCollection[(int)this.chanNum].IsDisplay)
							SysCtrl.ChannelCollection.SingleSweepMask |= (ulong)(1 << (int)this.chanNum);
					}
					else
					{ ListenToEndSweepEvent = SysCtrl.ChannelCollection.ChannelsAllSweep ? isLasActive : true; }
				}
				else
				{
					this.ListenToEndSweepEvent = false;
					// Any state other than SingleSweep stops end-sweep listening. For a display
					// channel it zeroes the whole mask, clearing the pending bits of all channels,
					// not just this one.
					if(SysCtrl.ChannelCollection[(int)this.chanNum].IsDisplay)
					{
						ulong oldMask = SysCtrl.ChannelCollection.SingleSweepMask;
						SysCtrl.ChannelCollection.SingleSweepMask = 0;
					}
				}
				// Raised after every assignment, including one that leaves the value unchanged.
				if(this.holdFunctionD != null)
				{
					this.holdFunctionD(this,new ThreeParamEventArgs<HoldFunctionEnum>(this.function, this.chanNum, ApplicationEnum.Active));
				}
			}
		}

		// the sweep is stopped at the end of the sweep
		private void HandleRFPowerState()
		{
			// When the hold condition's RF flag is false, RF power is switched off at the hold.
			// SysCtrl updates its RF-off state only if the switch-off reports success.
			if(this.mobius2 == null)
				return;

			if(!SysCtrl.HoldSetup.HoldCondition.RF)
			{
				bool ret = mobius2.SwitchOffRFPower();
				if(ret)
					SysCtrl.HandleRFPowerOffState();
			}
		}

		private void PostProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e)
		{
			// This event is triggered whenever a channel (set of channels in case of Nu4ca) is holded at the end of the sweep
            if (StartCounting && this.Function == HoldFunctionEnum.SingleSweep)
			{
				// Puts the hardware filter into its hold state, then applies the RF rule, before
				// the channels' states change.
				if(this.mobius2 != null)
				{
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Hold;
					HandleRFPowerState();
				}

				// Check if this is the last channel entering Hold SS state.
				// If so, update all channel to Hold state
				if(SysCtrl.ChannelCollection.ChannelsAllSweep)
				{
					// XOR clears this channel's bit as it finishes. For example, a mask of 0b0110
					// becomes 0b0010 when channel value 2 finishes and 0 when channel value 1
					// follows. At zero, all 16 channels are set to On.
					if(SysCtrl.ValleNor == ValleNor.Zvrx)
					{
						SysCtrl.ChannelCollection.SingleSweepMask ^= (ulong)(1 << (int)chanNum);
						if(SysCtrl.ChannelCollection.SingleSweepMask == 0 )
							for(ChannelEnum j = ChannelEnum.Chan01; j<= ChannelEnum.Chan16; j++)
								(SysCtrl.ChannelCollection[(int)j].Hold as Hold).Function = HoldFunctionEnum.On;
					}
					else
					{
						SysCtrl.HoldSetup.HoldAllChannels();
					}
				}
				else
				{
					// Without sweep-all only this channel goes to On, and its setter also drops
					// end-sweep listening.
					this.Function = HoldFunctionEnum.On;
				}
			}
		}

		/// <summary>
		/// First waits up to one second for the system-level action class, and then for this
		/// channel's, if local actions are on and it is busy; the sweep restarts even if the wait
		/// times out. Trigger-ready is turned off before any new sweep is requested. A single sweep
		/// is simply re-armed.
		/// </summary>
		public void RestartSweep()
		{
			AC_MiddleTier.Impl.ActionClass.IIActionClass acArr = SysCtrl.ActionClass;
			if(acArr.LocalAction.AnyOn())
				if(acArr.BusyObject.IsBusy)
					acArr.BusyObject.Busy.WaitOne(1000, false);

			if(this.ActionClass.LocalAction.AnyOn())
				if(this.ActionClass.BusyObject.IsBusy)
					this.ActionClass.BusyObject.Busy.WaitOne(1000, false);

			if(this.mobius2 != null)
				mobius2.SetTriggerReadyToFalse();

			if(this.Function == HoldFunctionEnum.SingleSweep)
			{
				this.SingleSweepHoldChannel();
			}
			else 
			{
				// Going from On to Off through the setter also clears end-sweep listening and the
				// mask.
				if(this.Function == HoldFunctionEnum.On)
					this.Function = HoldFunctionEnum.Off; // NEVER for Nu, but for each channel for Tanger4
	
				if(!SysCtrl.InRecallState)
					SysCtrl.ChannelCollection.ChannelsAllSweep = false;

				ActionClass.UnHoldFunction = UNHOLD_FUNCTION.Unhold;

				// Each family gets its own combination of restart flags, and all of them include
				// SendUnHoldSweep.
				if(SysCtrl.ValleNor == ValleNor.Nu2)
				{
					// New test sweep flag is ORed in with sending start list
					this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep|ActionBitField.Flag.SendUnHoldSweep|ActionBitField.Flag.ClearDataBuffer);
				}
				else if(SysCtrl.ValleNor == ValleNor.Nu4)
				{
					this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep|ActionBitField.Flag.SendUnHoldSweep|
						ActionBitField.Flag.ClearDataBuffer|ActionBitField.Flag.SendMeasurementConfig);;// for emulation sweep keep left and right
				}
				else if(SysCtrl.ValleNor == ValleNor.Dev)
				{
					// Dev sends a stop together with the start and unhold.
					this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep|ActionBitField.Flag.SendStartSweep|ActionBitField.Flag.SendUnHoldSweep);
				}
				else if(SysCtrl.ValleNor == ValleNor.Zvrx)
				{
					// On Zvrx the active channel configuration is committed at system level before
					// the channel's unhold flag is set.
					SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
					SysCtrl.ActionClass.SettingChanges();
					ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
				}
				else
				{
					// The restart goes with the unhold, as on the other families: the Krakatoa
					// action class sends the unhold only together with a start.
					this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep|ActionBitField.Flag.SendUnHoldSweep|ActionBitField.Flag.ClearDataBuffer);
				}
				// One commit sends whatever flags the chosen branch set.
				this.ActionClass.SettingChanges();
			}
		}

		#region Temporary Work Around for automated tests
		// this is needed for automated test CAA.4010.4000
		// function will be set to HoldFunctionEnum.On when channel starts a new sweep after a ForceChannelsToContinue
		internal void SetHoldFunctionWithoutListening(HoldFunctionEnum funct, bool dutProtection)
		{
			// The previous state is kept so that preset and recall can tell an On-to-Off change
			// apart. SingleSweep is mapped to Off, so this path never starts single-sweep
			// listening.
			HoldFunctionEnum tempFunct = Function;
			if(funct == HoldFunctionEnum.SingleSweep)
					funct = HoldFunctionEnum.Off;

			this.Function = funct;
			if(this.ListenToEndSweepEvent)
				this.ListenToEndSweepEvent = false;

			// The Function setter has already raised the event, so listeners receive it a second
			// time here.
			if(this.holdFunctionD != null)
				this.holdFunctionD(this,new ThreeParamEventArgs<HoldFunctionEnum>(this.function, this.chanNum, ApplicationEnum.Active));

			// During initialization the state is also sent to the hardware unless DUT protection
			// is active. In preset or recall only an On-to-Off change sends a continue, and every
			// other case changes the state alone.
			if(this.SysCtrl.InitializationPhase)
			{
				if(!dutProtection)
				{
					if(funct == HoldFunctionEnum.On)
					{
						this.ActionClass.HoldFunction = HOLD_FUNCTION.Hold;
						this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHoldSweep);
						this.ActionClass.SettingChanges();
					}
					else if(funct == HoldFunctionEnum.Off)
					{
						this.ActionClass.UnHoldFunction = UNHOLD_FUNCTION.Continue;
						ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
						ActionClass.SettingChanges();
					}
				}
			}
			else if(SysCtrl.IsInPresetState || SysCtrl.InRecallState)
			{
				if(funct == HoldFunctionEnum.Off && tempFunct == HoldFunctionEnum.On)
				{
					this.ActionClass.UnHoldFunction = UNHOLD_FUNCTION.Continue;
					ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
					ActionClass.SettingChanges();
				}
			}
		}
		#endregion

		/// <summary>
		/// Clears sweep-all unless recalling. If the channel is held, it sends a continue with
		/// start and unhold, committing the Zvrx active channel configuration first, and then sets
		/// Off. If it is already Off, only the event is raised, so listeners still hear the current
		/// state.
		/// </summary>
		public void ContinueChannel()
		{
			if(!SysCtrl.InRecallState)
				SysCtrl.ChannelCollection.ChannelsAllSweep = false;

			if(this.function != HoldFunctionEnum.Off)
			{
				if(SysCtrl.ValleNor == ValleNor.Zvrx)
				{
					SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
					SysCtrl.ActionClass.SettingChanges();
				} 
				ActionClass.UnHoldFunction = UNHOLD_FUNCTION.Continue;

				ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendUnHoldSweep);
				ActionClass.SettingChanges();

				this.Function = HoldFunctionEnum.Off;
			}
			else if(holdFunctionD != null)
			{
				this.holdFunctionD(this, new ThreeParamEventArgs<HoldFunctionEnum>(this.function, this.chanNum, ApplicationEnum.Active));
			}
		}
	
		/// <summary>
		/// Sends stop and hold, then sets On. The setter then drops end-sweep listening and, for a
		/// display channel, zeroes the single-sweep mask.
		/// </summary>
		public void HoldChannel()
		{
			if(!SysCtrl.InRecallState)
				SysCtrl.ChannelCollection.ChannelsAllSweep = false;

			if(SysCtrl.ValleNor == ValleNor.Zvrx)
			{
				SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
				SysCtrl.ActionClass.SettingChanges();
			}

			ActionClass.HoldFunction = HOLD_FUNCTION.Hold;
			ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep|ActionBitField.Flag.SendHoldSweep);
			ActionClass.SettingChanges();

			this.Function = HoldFunctionEnum.On;
		}

		/// <summary>
		/// Arms a single sweep: trigger-ready off, hold function SingleSweep, and family-specific
		/// flags, where Nu2 needs only a repeat-sweep request.
		/// </summary>
		public void SingleSweepHoldChannel()
		{
			if(this.mobius2 != null)
				mobius2.SetTriggerReadyToFalse();

			ActionClass.HoldFunction = HOLD_FUNCTION.SingleSweep;


			if(SysCtrl.ValleNor == ValleNor.Nu2)
				ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendRepeatSweep);
			else if(SysCtrl.ValleNor == ValleNor.Nu4)
				ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep|ActionBitField.Flag.SendStartSweep|
					ActionBitField.Flag.SendHoldSweep|ActionBitField.Flag.ClearDataBuffer|ActionBitField.Flag.SendMeasurementConfig);
			else if(SysCtrl.ValleNor == ValleNor.Dev)
				ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep|ActionBitField.Flag.SendHoldSweep|ActionBitField.Flag.ClearDataBuffer);
			else if(SysCtrl.ValleNor == ValleNor.Zvrx)
			{
				SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
				SysCtrl.ActionClass.SettingChanges();
				ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHoldSweep|ActionBitField.Flag.ClearDataBuffer);
			}
			else
			{
				this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHoldSweep|ActionBitField.Flag.ClearDataBuffer);
			}
			ActionClass.SettingChanges();

			// Sweep-all is cleared before Function is set, so outside recall the setter's non-Zvrx
			// branch makes this channel listen for its own end of sweep.
			if(!SysCtrl.InRecallState)
				SysCtrl.ChannelCollection.ChannelsAllSweep = false;
			this.Function = HoldFunctionEnum.SingleSweep;
		}

		/// <summary>
		/// Holds this channel while the true-mode stimulus works on it: the hold and stop go to
		/// the channel as for HoldChannel, but the other channels' sweep-all setting is kept, since
		/// the true-mode stimulus restores the earlier hold state afterwards.
		/// </summary>
		public void HoldTMSChannel()
		{
			// Unlike HoldChannel, it leaves ChannelsAllSweep alone and sends no Zvrx active
			// channel configuration.
			ActionClass.HoldFunction = HOLD_FUNCTION.Hold;
			ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep|ActionBitField.Flag.SendHoldSweep);
			ActionClass.SettingChanges();

			this.Function = HoldFunctionEnum.On;
		}
	}

	/// <summary>
	/// Hold conditions applied across channels. BiasTee, ForceBiasTee, ForceRFOff and HoldPower
	/// changes send a hardware configuration, while RF and DutAut only raise events. RF is read by
	/// Hold when a single sweep ends.
	/// </summary>
	[Serializable]
	internal class HoldCondition : MTObjectsWithSystemControl, AC_MiddleTierPublic.Sweep.IHoldCondition
	{
		#region Event Definitions
		private EventHandler biasTeeD;
		public event EventHandler BiasTeeEvent
			{
			add
				{
				this.biasTeeD += value;
				}
			remove
				{
				this.biasTeeD -= value;
				}
			}
		private EventHandler dutAutD;
		public event EventHandler DutAutEvent
			{
			add
				{
				this.dutAutD += value;
				}
			remove
				{
				this.dutAutD -= value;
				}
			}
		private EventHandler holdRFD;
		public event EventHandler HoldRFEvent
			{
			add
				{
				this.holdRFD += value;
				}
			remove
				{
				this.holdRFD -= value;
				}
			}
		private EventHandler holdPowerChangeD;
		public event EventHandler HoldPowerChangeEvent
			{
			add
				{
				this.holdPowerChangeD += value;
				}
			remove
				{
				this.holdPowerChangeD -= value;
				}
			}
		#endregion

		#region Private Variables
		/// <summary>
		/// These initial values match SetToDefault: bias tee on, RF on, DUT automation off, and -20
		/// dBm hold power set in the constructor.
		/// </summary>
		private bool biasTee = true;
		private bool forceBiasTeeOff = false;
		private bool rf = true;
		/// <summary>
		/// The force flags are not serialized, so after deserialization they start false.
		/// </summary>
		private bool forceRFOff = false; // RF functionality is originally derived from BiasTee. Hence forceBiasTeeOff exist.
		private bool dutAut = false;

		/// <summary>
		/// in dBm for Zvrx
		/// </summary>
		private float holdPower;
		#endregion

		public HoldCondition(ISystemControl sysCtrl) : base(sysCtrl)
		{
			holdPower = -20.0f;
		}

		#region Serialization Deserialization
		/// <summary>
		/// A failed read is only logged, so earlier fields keep their restored values and later
		/// ones keep their defaults. For example, a missing HoldPower entry leaves holdPower at
		/// 0.0f, since it has no field initializer.
		/// </summary>
		private HoldCondition(SerializationInfo info, StreamingContext context): base(info, context)
		{
			try
			{
				this.biasTee = info.GetBoolean("BiasTee");
				this.dutAut = info.GetBoolean("DutAut");
				this.rf = info.GetBoolean("Rf");
				this.holdPower = (float)info.GetValue("HoldPower", typeof(float));
			}
			catch (Exception e)
			{
                    MtELWrapper.WriteErrorToEventLog(e.Message);
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
				info.AddValue("BiasTee", this.biasTee);
				info.AddValue("DutAut", this.dutAut);
				info.AddValue("Rf", this.rf);
				info.AddValue("HoldPower", this.holdPower);
			}
			catch (Exception e)
			{
			}
		}
		#endregion

		/// <summary>
		/// Copies straight into the fields, so no events are raised and no hardware configuration
		/// is sent.
		/// </summary>
		internal void InitializeFromClone(AC_MiddleTierPublic.Sweep.IHoldCondition clone)
		{
			this.biasTee = clone.BiasTee;
			this.dutAut = clone.DutAut;
			this.rf = clone.RF;
			this.holdPower = clone.HoldPower;
		}

        /// <summary>
        /// BiasTee, DutAut and RF go through their setters, so their events fire and hardware
        /// configuration is sent. holdPower is set on the field directly, so HoldPowerChangeEvent
        /// is not raised.
        /// </summary>
        internal void SetToDefault()
		{
			this.BiasTee = true;
			this.DutAut  = false;
			this.RF      = true;
			this.holdPower = -20.0f;
		}

        /// <summary>
        /// ForceBiasTee true means the bias tee is forced off. RFCalibration and unlisted states
        /// force it only while some channel is in RF calibration. RFPowerControlled always forces
        /// it. RFPowerCorrected follows the user settings, so BiasTee false gives ForceBiasTee true
        /// and RF false gives ForceRFOff true. RF is forced off only in that last case.
        /// </summary>
        internal void SetValueBaseOnSystemChange(SystemStateEnum state)
        {
            SystemStateEnum newState = state;
            switch (newState)
            {
                case SystemStateEnum.RFCalibration:
                    if (this.SysCtrl.AnyChannelInRFCalState())
                    {
                        this.ForceBiasTee = true;
                        this.ForceRFOff = false;
                    }
                    else
                    {
                        this.ForceBiasTee = false;
                        this.ForceRFOff = false;
                    }
                    break;
                case SystemStateEnum.RFPowerControlled:
                    this.ForceBiasTee = true;
                    this.ForceRFOff = false;
                    break;
                case SystemStateEnum.RFPowerCorrected:
                    this.ForceBiasTee = !this.BiasTee;
                    this.ForceRFOff = !this.RF;
                    break;
                default:
                    if (this.SysCtrl.AnyChannelInRFCalState())
                    {
                        this.ForceBiasTee = true;
                        this.ForceRFOff = false;
                    }
                    else
                    {
                        this.ForceBiasTee = false;
                        this.ForceRFOff = false;
                    }
                    break;
            }
        }
	
		public bool ForceRFOff
		{
			get
			{
				return this.forceRFOff;
			}
			set
			{
				// Sends a hardware configuration only when the value actually changes, so repeated
				// assignments issue no commands.
				if(this.forceRFOff != value)
				{
					this.forceRFOff = value;
					this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHardwareConfig); 
                    this.SysCtrl.ActionClass.SettingChanges();
                }
            }
		}

		/// <summary>
		/// DUT protection is triggered by 02 bit in hw config list
		/// Turn BiasTee off for channels
		///	at the same time it will "HasCurrentStateBeenChanged" Flag is turn on for model like Zvrx
		///  in which RF power can still has DUT in danger.
		/// </summary>
		public bool ForceBiasTee
		{
			get
			{
				return this.forceBiasTeeOff;			
			}
			set
			{
				if(this.forceBiasTeeOff != value)
				{
					this.forceBiasTeeOff = value;
					this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHardwareConfig); 
                    this.SysCtrl.ActionClass.SettingChanges();
                }
            }
		}

		public bool BiasTee
		{
			get
			{
				return this.biasTee;
			}
			set
			{
				// Always sends a hardware configuration, even for an unchanged value. In
				// RFPowerCorrected it also re-derives ForceBiasTee, which may queue the same flag
				// first.
				this.biasTee = value;
				if(this.biasTeeD != null)
				{
					this.biasTeeD(this, new ThreeParamEventArgs<bool>(this.biasTee, ChannelEnum.Active, ApplicationEnum.Active));
				}
				if(this.SysCtrl.SystemState == MTEnum.SystemStateEnum.RFPowerCorrected)
				{
					this.ForceBiasTee = !this.biasTee; // Turn off DUT protection of any channel
				}
				this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHardwareConfig); 
                this.SysCtrl.ActionClass.SettingChanges();
            }
		}

		public bool DutAut
		{
			get
			{
				return this.dutAut;
			}
			set
			{
				// Raises its event only. No hardware configuration is queued for this flag.
				this.dutAut = value;
				if(this.dutAutD != null)
				{
					this.dutAutD(this, new ThreeParamEventArgs<bool>(this.dutAut, ChannelEnum.Active, ApplicationEnum.Active));
				}
			}
		}

        public bool RF
		{
			get
			{
				return this.rf;
			}
            set
            {
                // Raises its event only. The value takes effect when Hold.HandleRFPowerState reads
                // it at the end of a single sweep.
                this.rf = value;
                if (this.holdRFD != null)
                {
                    this.holdRFD(this, new ThreeParamEventArgs<bool>(this.rf, ChannelEnum.Active, ApplicationEnum.Active));
                }
            }
        }

		/// <summary>
		/// in dBm
		/// </summary>
		public float HoldPower
		{
			get
			{
				return this.holdPower;
			}
            set
            {
                // The event fires only on a real change, but the hardware configuration is sent on
                // every assignment.
                if (this.holdPower != value)
                {
                    this.holdPower = value;
                    if (this.holdPowerChangeD != null)
                    {
                        this.holdPowerChangeD(this, new ThreeParamEventArgs<float>(this.holdPower, ChannelEnum.Active, ApplicationEnum.Active));
                    }
                }
                this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHardwareConfig);
                this.SysCtrl.ActionClass.SettingChanges();
            }
        }
	}
}
