/*
 * Coordinates pulse-mode processing across channels. It builds one PulseChannelSchedular per
 * channel and keeps the last and current programmed digitizer configs. It also drives the PAL
 * bridge for IF calibration, for non-pulse ADC, mux and modulation setup, and for reactions to the
 * external 10 MHz reference. Most shared state lives in the parent PCSchedular and is reached
 * through forwarding properties: the programming step, the step being waited for, the completion
 * event, the cancel flag, the channel trigger and the active channel. EnsureHandlingStepComplete
 * uses that parent state to block callers, such as Pause, until data handling finishes or 30
 * seconds pass.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using AC_Ham;
using RalleRa;

using AC_MiddleTier.Impl.HardwareAbstraction;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

using PAL;
using System.Runtime.CompilerServices;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The constructor never sets Parent. It must be assigned afterwards, because the forwarding
    /// properties below dereference it without a null check.
    /// </summary>
    [Serializable()]
    internal class PulseScheduler : IIPulseProcessingScheduler
    {
        /// <summary>
        /// Static, so one value is shared by every instance. It is read through DoTimingPrints and
        /// never changed in this class.
        /// </summary>
        internal static bool doTiming = false;

        private bool isSimulation;
        /// <summary>
        /// Holds one entry per ChannelEnum value from One through Inactive, stored at the enum's
        /// integer value. The indexer and SetGainRangingEnabled rely on that position mapping.
        /// </summary>
        private List<IPulseChannelSchedular> schedular;

        private PAL.IPALBridge palBridge;
        private uint lastIsInternalControl = 0;

		/// <summary>
		/// The constructor builds this and currentProgrammedConfig with identical arguments. The
		/// non-pulse Configure methods edit and send the current one, and RestartForExt10Mhz clears
		/// the mux bits of this one.
		/// </summary>
		private IProgrammedDigitizerConfig lastProgrammedConfig;

		private IProgrammedDigitizerConfig currentProgrammedConfig;

        /// <summary>
        /// Stays at 5.0e6 until a caller sets LastProgrammedFreqRange, since nothing in this class
        /// changes it.
        /// </summary>
        private double lastProgrammedFreqRange = 5.0e6;

        public double LastProgrammedFreqRange
        {
          get
          {
              return lastProgrammedFreqRange;

          }
          set
          {
              lastProgrammedFreqRange = value;
          }
        }


#region IIProcessingScheduler Members
        private PAL.PALEnums.FreqBand lastProgrammedFreqBand = PAL.PALEnums.FreqBand.None;
        private PAL.PALEnums.HighLowBand lastProgrammedHighLowBand = PAL.PALEnums.HighLowBand.LowBand;


		/// <summary>
		/// Records the last Lock or LossLock seen by HandleExt10Mhz. A PreLock triggers a restart
		/// only while this reads Lock.
		/// </summary>
		private PulseExt10MHzStatus ext10MHzStats = PulseExt10MHzStatus.NotInitialized;


		private PCSchedular parent = null;
        private IPulseChannelSchedular activeChannelSchedular;
		/// <summary>
		/// Created on first use by LockObj. It guards the check-and-arm step in
		/// EnsureHandlingStepComplete.
		/// </summary>
		private object lockObj = null;
        private IHardwareIFBoardParameters ifBoardParams;

        internal PCSchedular Parent
		{
			get
			{

				return parent;
			}
			set
			{
				parent = value;
			}
		}

		/// <summary>
		/// Casts the parent's entry to the concrete PCChannelSchedular. If the parent holds a
		/// different IPCChannelSchedular implementation, the cast throws InvalidCastException.
		/// </summary>
		internal PCChannelSchedular GetAppropriatePCChannelSchedular(ChannelEnum chan)
		{
			return (PCChannelSchedular)Parent[chan];			
		}




		/// <summary>
		/// Stored in Parent, not here. EnsureHandlingStepComplete sets it to Idle before waiting
		/// and back to NotInitialized after waiting.
		/// </summary>
		public PALEnums.PulseProgStep ProgStepWaitingFor
		{
			get
			{				
				return Parent.ProgStepWaitingFor;		
			}
			set
			{
				Parent.ProgStepWaitingFor = value;

			}
		}


		/// <summary>
		/// The parent's event, which EnsureHandlingStepComplete resets and then waits on.
		/// </summary>
		public System.Threading.AutoResetEvent ProgStepCompleteAutoEvent
		{
			 get
			{
				return Parent.ProgStepCompleteAutoEvent;
			}
		}


		private Object LockObj
		{
			get
			{
				if(lockObj == null)
				{
					lockObj = new Object();
				}
				return lockObj;
			}
		}

        public ChannelEnum LastProgrammedPulseConfigChannel
        {
            get
            {
				return Parent.LastProgrammedPulseConfigChannel;
            }
            set
            {
				Parent.LastProgrammedPulseConfigChannel = value;
            }
        }

        public PALEnums.HighLowBand LastProgrammedHighLowBand
        {
            get
            {
                return lastProgrammedHighLowBand;
            }
            set
            {
                lastProgrammedHighLowBand = value;
            }
        }

        public PALEnums.FreqBand LastProgrammedFreqBand
        {
            get
            {
                return lastProgrammedFreqBand;
            }
            set
            {
                lastProgrammedFreqBand = value;
            }
        }



        public uint LastIsInternalControl
        {
            get
            {
                return lastIsInternalControl;
            }
            set
            {
                lastIsInternalControl = value;
            }
        }



        /// <summary>
        /// Local to this scheduler and read by SweepingChannel, CurrentIndex and TriggerStatus. It
        /// is separate from ActivePCChannelSchedular, which lives in Parent and is used by the
        /// data-handling check.
        /// </summary>
        public IPulseChannelSchedular ActiveChannelSchedular
        {
            get
            {
                return activeChannelSchedular;
            }
            set
            {
                activeChannelSchedular = value;
            }
        }

		public IPCChannelSchedular ActivePCChannelSchedular
		{
			get
			{
				return Parent.ActiveChannelSchedular;
			}
			set
			{
				Parent.ActiveChannelSchedular = value;
			}
		}

        public List<IPulseChannelSchedular> Schedular
        {
            get
            {
                return schedular;
            }
            set
            {
                schedular = value;
            }
        }

        public IHardwareIFBoardParameters IFBoardParams
        {
            get
            {
                return ifBoardParams;
            }
            set
            {
                ifBoardParams = value;
            }
        }

        /// <summary>
        /// Resets the parent's hold/continue state on the caller's thread. It then runs
        /// TriggerIFCal asynchronously through delegate BeginInvoke and returns at once, and
        /// progress arrives later through palBridge_IFCalPercentageEvent.
        /// </summary>
        public void StartIFCal()
        {
            DefaultLastHoldContinueState();
            handleTriggerIFCalDelegate modeControlDelegate = new handleTriggerIFCalDelegate(this.TriggerIFCal);
            modeControlDelegate.BeginInvoke(null, null);
        }

        private delegate void handleTriggerIFCalDelegate();

		/// <summary>
		/// Acts only while a System-type IF cal is running, and forwards each reported percentage
		/// to HardwareCal. The comparison is exact, so only a reported value of exactly 100.0f sets
		/// the cal status to Unknown.
		/// </summary>
		private void palBridge_IFCalPercentageEvent(object sender, OneParamEventArg<float> e)
		{
            if (SystemControl.Instance.Diagnostics.HardwareCal.IFCal.CalTypePerfomed == IFCalPerformType.System)
            {
                (SystemControl.Instance.Diagnostics.HardwareCal as HardwareCal).PercentageComplete = e.Arg1;
                if (e.Arg1 == 100.0f)
                {
                    (SystemControl.Instance.Diagnostics.HardwareCal as HardwareCal).SetIFCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Unknown));
                }
            }
		}
        /// <summary>
        /// Runs off the caller's thread, so exceptions are logged here rather than surfacing to
        /// StartIFCal. A leftover cancel flag in Parent is cleared before the bridge is asked to
        /// trigger.
        /// </summary>
        private void TriggerIFCal()
        {
            try
            {
                if (IsCancel)
                {
                    IsCancel = false;
                }
                palBridge.TriggerIFCal();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in triggerIFCal of pulseprocessingController.", e);
            }
        }

        /// <summary>
        /// Aborts in the bridge first and then updates the HardwareCal abort status. If the bridge
        /// call throws, the status update is skipped and only the log entry remains.
        /// </summary>
        public void AbortIFCal()
        {
            try
            {
                palBridge.AbortIFCal();
                (SystemControl.Instance.Diagnostics.HardwareCal as HardwareCal).SetAbortIFCalStatus(new OneParamEventArg<CalStatus>(CalStatus.Unknown));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in AbortIFCal of pulseprocessingController.", e);
            }
        }

        
        /// <summary>
        /// ch must hold at least (int)Inactive + 1 access points in enum order, because each is
        /// indexed by channel value. Each new channel scheduler also gets the bridge's per-channel
        /// object and is registered back on its access point. Exceptions are logged and swallowed,
        /// so a failure partway can leave palBridge, the configs or the event subscription unset.
        /// </summary>
        public PulseScheduler(List<IChannelAccessPoint> ch, bool isSimulation, PAL.IPALBridge palBridge, IHardwareIFBoardParameters ifBoardParams)
        {
            try
            {
                this.isSimulation = isSimulation;

				Schedular = new List<IPulseChannelSchedular>((int)ChannelEnum.Inactive + 1);
                // Increments the enum directly, so every ChannelEnum value between One and
                // Inactive, including Inactive, gets an entry.
                for (ChannelEnum i = ChannelEnum.One; i <= ChannelEnum.Inactive; i++)
                {
                    Schedular.Add(new PulseChannelSchedular(i, this, ch[(int)i], palBridge[i]));
                    ((IIApplicationAccessPoint)ch[(int)i]).PulseChannelSchedular = Schedular[(int)i];
                }

                this.palBridge = palBridge;
                this.ifBoardParams = ifBoardParams;
                lastProgrammedConfig = new PAL.ProgrammedDigitizerConfig(palBridge.FreqPlanTable, ifBoardParams, palBridge.DefaultDDSFilterThresholdVal);
                currentProgrammedConfig = new PAL.ProgrammedDigitizerConfig(palBridge.FreqPlanTable, ifBoardParams, palBridge.DefaultDDSFilterThresholdVal);
				// Subscribed last, so the handler is attached only if everything above succeeded.
				this.palBridge.IFCalPercentageEvent += new EventHandler<OneParamEventArg<float>>(palBridge_IFCalPercentageEvent);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in constructor of pulseprocessingSchedular.", e);
            }           
          }
        /// <summary>
        /// Reports the active local channel's number, or ChannelEnum.Inactive when no channel is
        /// active.
        /// </summary>
        public ChannelEnum SweepingChannel
          {
              get
              {
                  if(ActiveChannelSchedular != null)
                      return (ChannelEnum)((int)ActiveChannelSchedular.ChanNum);

                  return (ChannelEnum)((int)ChannelEnum.Inactive);
              }     
          }

        private void EnsureADPState()
		{
			parent.EnsureADPState();
        }        

        private void Sleep(int millisecond)
        {
            Thread.Sleep(millisecond);
        }

        private void CheckChannelTrigger()
        {
			parent.CheckChannelTrigger();
        }


		private void EnsureState(PCSchedularState s)
		{
			EnsureHandlingStepComplete();
		}

          /// <summary>
          /// Handling counts as in progress only when ProgStep lies strictly between
          /// SynthProgrammed and Idle in enum order and the parent's active channel is in the
          /// digitizer app. Because of short-circuiting, ActivePCChannelSchedular is read only when
          /// ProgStep is in that range. Any other combination reports complete.
          /// </summary>
          private bool IsProgStepCompleteHandlingOfData()
          {
              bool isComplete = true;

              if ((ProgStep > PALEnums.PulseProgStep.SynthProgrammed) && (ProgStep < PALEnums.PulseProgStep.Idle)
			  && (ActivePCChannelSchedular.IsInDigitizerApp))
              {
                  isComplete = false;
              }

              return isComplete;
          }

        /// <summary>
        /// Works in two phases. Under LockObj, with a 30-second TimedLock timeout, it checks for
        /// handling in progress and, if found, marks Idle as the awaited step and resets the event.
        /// The wait itself happens after the lock is released, so other callers are not held behind
        /// it. A recheck skips the wait if handling has finished meanwhile. The wait is capped at
        /// 30 seconds and every exception, including a lock timeout, is swallowed, so callers
        /// cannot tell a timeout from completion.
        /// </summary>
        public void EnsureHandlingStepComplete()
        {
            try
            {                  
				bool waitFlag = false;
				using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
				{
					if(IsProgStepCompleteHandlingOfData() == false)
					{
						ProgStepWaitingFor = PALEnums.PulseProgStep.Idle;
						// Reset and WaitOne on a disposed event throw ObjectDisposedException, so
						// both are skipped once the handle is closed.
						if (ProgStepCompleteAutoEvent.SafeWaitHandle.IsClosed == false)
						{
							ProgStepCompleteAutoEvent.Reset();
						}
						waitFlag = true;
					}
				}
				if (waitFlag)
				{
					if(IsProgStepCompleteHandlingOfData() == false)
					{
						if (ProgStepCompleteAutoEvent.SafeWaitHandle.IsClosed == false)
						{
							ProgStepCompleteAutoEvent.WaitOne(new TimeSpan(0, 0, 30));
						}
						// Reached only when the recheck still sees handling in progress. If the
						// recheck finds it done, ProgStepWaitingFor stays at Idle.
						ProgStepWaitingFor = PALEnums.PulseProgStep.NotInitialized;

					}
				}
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the channel under DSP_PLC_CHANNEL_NONE on every access. SendStartSweep and
        /// SendStopSweep issue their commands through it.
        /// </summary>
        public IDspChannel DspChannel
        {
            get
            {
                return AC_MiddleTier.Impl.HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection.GetChannel((ushort)RalleRa.DspConst.DSP_PLC_CHANNEL.DSP_PLC_CHANNEL_NONE);
            }
        }

		 

        /// <summary>
        /// The flag is stored on channel One's PCChannelSchedular whichever channel is active.
        /// </summary>
        internal bool ReadyForIndexUpdate
        {
            get
            {
                return ((PCChannelSchedular)parent[ChannelEnum.One]).ReadyForIndexUpdate;
            }
            set
            {
                ((PCChannelSchedular)parent[ChannelEnum.One]).ReadyForIndexUpdate = value;
            }
        }
        private void SetReadyForIndexUpdate(bool val)
        {
            ReadyForIndexUpdate = val;            
        }

        /// <summary>
        /// Each element is cast to PulseChannelSchedular. An exception ends the loop, so the
        /// channels after the failing one are not cleared.
        /// </summary>
        private void ClearSendHoldUnhold()
        {
            try
            {
                foreach (PulseChannelSchedular ch in this.Schedular)
                {
                    ch.ClearSendHoldUnhold();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of pulseprocessingController.", e);
            }
        }

		/// <summary>
		/// LossLock stores the status and pauses Parent, and Lock stores it and restarts. PreLock
		/// restarts only if the stored status is Lock and leaves the stored status unchanged.
		/// NotInitialized does nothing. For example, Lock then PreLock restarts twice, while
		/// LossLock then PreLock does not restart at all.
		/// </summary>
		public void HandleExt10Mhz(PulseExt10MHzStatus status)
		{
			try
			{ 
			MtELWrapper.WriteToDebugWindowSpecial("status is:  " + status.ToString() + "  Send by " + Thread.CurrentThread.Name);
			switch(status)
			{
				case PulseExt10MHzStatus.LossLock:
				{
					ext10MHzStats = PulseExt10MHzStatus.LossLock;
					Parent.Pause();
					break;
				}
				case PulseExt10MHzStatus.Lock:
				{					
					ext10MHzStats = PulseExt10MHzStatus.Lock;					
					RestartForExt10Mhz();
					break;
				}
				case PulseExt10MHzStatus.PreLock:
				{
					if(ext10MHzStats == PulseExt10MHzStatus.Lock)
					{
					   RestartForExt10Mhz();
					}
					break;
				}
				case PulseExt10MHzStatus.NotInitialized:
				{
					break;
				}
			}
			}
			catch(Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in HandleExt10Mhz.",ex);
			}

		}

		/// <summary>
		/// When a display channel is in the pulse app, Parent restarts from channel One. Otherwise
		/// the DSP sweep is killed, the mux bits are reprogrammed for non-digitizer use, and the
		/// sweep is started again immediately.
		/// </summary>
		private void RestartForExt10Mhz()
		{
			try
			{
			if(NeedToStartSchedular)
			{
					Parent.Restart(ChannelEnum.One);
			}
			else
			{
				SendStopSweep();
				LastProgrammedConfig.MuxBits = 0x00;
				ConfigureMuxBitsForNonDigitizerApp();
				SendStartSweep();
			}
			}
			catch(Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in RestartForExt10Mhz of PulseProcessingController.cs.",e);
			}
		}

		 /// <summary>
		 /// True only when the pulse objects exist, the application is not exiting, and at least
		 /// one display channel is in the pulse app.
		 /// </summary>
		 protected bool NeedToStartSchedular
			{
				get
					{
						bool isNeeded = false;
						if (SystemControl.Instance.PulseObjectCreated && !SystemControl.Instance.IsExitingApp)
						{
							if (SystemControl.Instance.AnyDisplayChannelInPulseApp())
							{
								isNeeded = true;
							}
							else
							{
								isNeeded = false;
							}
						}
						return isNeeded;
					}
			}

		 private void SendStartSweep()
		 {
			 DspChannel.Execute.Start(DspConst.START_FUNCTION.IMMEDIATE);
		 }

		 private void SendStopSweep()
		 {
			 DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.KILL);
		 }

        private void DefaultLastHoldContinueState()
        {
			Parent.DefaultLastHoldContinueState();
        }

        /// <summary>
        /// Sweeping is blocked only in PreparingForReset, and every other system state allows it.
        /// </summary>
        private bool CanSweep
        {
            get
            {
                bool canSweep = true;
                SystemStateEnum state = SystemControl.Instance.SystemState;
                switch (state)
                {
                    case SystemStateEnum.PreparingForReset:
                        {
                            canSweep = false;
                            break;
                        }
                    default:
                        {
                            canSweep = true;
                            break;
                        }
                }
                return canSweep;
            }
        }
        /// <summary>
        /// Touches no hardware and does not use ch. It resets ProgStep and the last programmed
        /// channel and flags the ADC clock and ADP for reconfiguration on the current config. While
        /// the system is preparing for reset, nothing changes.
        /// </summary>
        public void Restart(ChannelEnum ch)
        {
            try
            {
                if (CanSweep)
                {
                    ProgStep = PALEnums.PulseProgStep.NotInitialized;
                    LastProgrammedPulseConfigChannel = ChannelEnum.Inactive;

					currentProgrammedConfig.ConfigureADCClock = true;
					CurrentProgrammedConfig.ConfigureADP = true;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Restart of pulseprocessingController.", e);
            }
        }

        /// <summary>
        /// Blocks for up to 30 seconds while data handling is in progress.
        /// </summary>
        public void Pause()
        {
            try
            {
                EnsureHandlingStepComplete();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Pause of pulseprocessingController.", e);
            }
        }

        /// <summary>
        /// Stored in Parent, and TriggerIFCal clears it before starting a cal.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return Parent.IsCancel;
            }
            set
            {
				Parent.IsCancel = value;
            }
        }

        /// <summary>
        /// On cancel it first clears ReadyForIndexUpdate and sleeps 50 ms, even when no bridge is
        /// present. The rest runs only when the active PAL channel has a DigitizerProcessing
        /// object. In simulation, a cancel stops the timer and stops the simulated source. val is
        /// always copied to DigitizerProcessing.IsCancel, and cancelling during HandlingOfData also
        /// clears the bridge's processing indicator.
        /// </summary>
        internal void HandleIsCancel(bool val)
        {
            if (val == true)
            {
                SetReadyForIndexUpdate(false);
                System.Threading.Thread.Sleep(50);
            }
            if (palBridge != null && palBridge.ActivePalChannel != null && palBridge.ActivePalChannel.DigitizerProcessing != null)
            {
                if (SystemControl.Instance.IsSimulationMode)
                {
                    if (val == true)
                    {
                        SystemControl.Instance.HamClass.HamFactory.GetDifClass().AllowTimerEnabled(false);
                        SystemControl.Instance.HamClass.HamFactory.GetDifClass().Stop();
                    }
                }
                if (ProgStep == PALEnums.PulseProgStep.HandlingOfData)
                {
                    if (val == true)
                    {
                        palBridge.ActivePalChannel.DigitizerProcessing.IsCancel = val;
                        palBridge.ClearProcessingIndicator();
                    }
                    else
                    {
                        palBridge.ActivePalChannel.DigitizerProcessing.IsCancel = val;
                    }
                }
                else
                {
                    palBridge.ActivePalChannel.DigitizerProcessing.IsCancel = val;
                }
            }
        }

		public bool IsWaitingForChTrigger
		{
			get
			{
				return Parent.IsWaitingForChTrigger;
			}
			set
			{
				Parent.IsWaitingForChTrigger = value;

			}
		}

	
		/// <summary>
		/// Indexes Schedular by the enum's integer value, matching the order the constructor built
		/// it in.
		/// </summary>
		public IPulseChannelSchedular this[ChannelEnum key]
		{
			get
			{
				return Schedular[(int)key];

			}			
		}
		

		public ManualResetEventWithMonitor ChannelTrigger
		{
			get
			{
				return Parent.ChannelTrigger;
			}
		}

		private PALEnums.ADPAcquisitionState GetADPState()
		{
			PALEnums.ADPAcquisitionState st = SystemControl.Instance.Pal.GetADPAcquisitionState();
			return st;
		}


		/// <summary>
		/// Held by Parent, where IsProgStepCompleteHandlingOfData, Restart and HandleIsCancel read
		/// or write it.
		/// </summary>
		public PALEnums.PulseProgStep ProgStep
		{
			get
			{
				return Parent.ProgStep;
			}
			set
			{
				Parent.ProgStep = value;
			}
		}

		/// <summary>
		/// Returns 0 when no channel is active, so 0 is ambiguous between "index 0" and "none".
		/// </summary>
		public uint CurrentIndex
        {
            get
            {
                if (ActiveChannelSchedular != null)
                {
                    return (uint)ActiveChannelSchedular.CurrentIndex;
                }
                return 0;
            }
        }

        public uint TriggerStatus
        {
            get
            {
                if (ActiveChannelSchedular != null)
                {
                    return ActiveChannelSchedular.TriggerStatus;
                }
                return 0;
            }
        }

		public void DisableAllPGs()
		{
			if (PalBridge != null)
            {
				PalBridge.DisableAllPGs();
			}
		}
		
		public void EnableAllPGs(ChannelEnum ch)
		{
			if (PalBridge != null)
				PalBridge.EnableAllPGs(ch);
		}

		/// <summary>
		/// Configures ADC control, then mux bits, then modulation, then disables the pulse
		/// generators. Each Configure method catches and logs its own exceptions, so a failure in
		/// one does not stop the next. The outer catch only sees exceptions from DisableAllPGs.
		/// </summary>
		public void ConfigureForNonPulseModeSwitching()
		{
			try
			{
                ConfigureADCControlForNonPulse();

                ConfigureMuxBitsForNonDigitizerApp();

                ConfigureModulationForNonPulse();

                DisableAllPGs();
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureForNonPulseModeSwitching of PulseSchedular.", e);
			}
		}
		
		/// <summary>
		/// The clock select is 10 on hardware and 1 in simulation mode. The current config is
		/// switched to its non-pulse ADC settings before being written for channel One.
		/// </summary>
		public void ConfigureADCControlForNonPulse()
		{
			try
			{
                uint clockSelect = 10;
                if (SystemControl.Instance.IsSimulationMode)
                {
                    clockSelect = 1;
                }
                CurrentProgrammedConfig.ConfigADCForNonPulse();
				SystemControl.Instance.Pal.ConfigureADCControl(ChannelEnum.One, CurrentProgrammedConfig, clockSelect);
			}
			catch (Exception e)
            {
				MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureADCControlFornNonPulse of pulseprocessingController.", e);
			}
		}
		
		/// <summary>
		/// In troubleshooting mode with automatic mux control off, the manually entered band
		/// control value replaces the computed non-pulse mux bits before they are written.
		/// </summary>
		public void ConfigureMuxBitsForNonDigitizerApp()
		{
			try
			{
				CurrentProgrammedConfig.ConfigMuxBitForNonPulse();
                bool inTS = SystemControl.Instance.Diagnostics.TroubleShooting.InTroubleShootingMode;

				if (inTS && !SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.MuxControl.AutoControlEnabled)
				{
					CurrentProgrammedConfig.MuxBits = (uint)SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.MuxControl.BandControlValue;
				}
				SystemControl.Instance.Pal.ConfigureMuxBits(ChannelEnum.One, CurrentProgrammedConfig);
            }
            catch (Exception e)
            {
				MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureMuxBitsForNonPulse of pulseprocessingController.", e);
            }
		}
		
		public void ConfigureModulationForNonPulse()
		{
			try
			{
                // Updates the current config's modulation settings first, so the write below sends
                // the non-pulse values.
                CurrentProgrammedConfig.ConfigModulationForNonPulse();
				SystemControl.Instance.Pal.ConfigureModulationCtrl(ChannelEnum.One, CurrentProgrammedConfig);
            }
            catch (Exception e)
            {
				MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureMuxBitsForNonPulse of pulseprocessingController.", e);
            }
        }

        public bool DoTimingPrints
        {
            get
            {
                return doTiming;
            }
        }

		/// <summary>
		/// Replaceable by callers. RestartForExt10Mhz writes MuxBits on whatever object this holds
		/// at that moment.
		/// </summary>
		public IProgrammedDigitizerConfig LastProgrammedConfig
		{
			get
			{
				return lastProgrammedConfig;
			}
			set
			{
				lastProgrammedConfig = value;
			}
		}

		public IProgrammedDigitizerConfig CurrentProgrammedConfig
		{
			get
			{
				return currentProgrammedConfig;
			}
			set
			{
				currentProgrammedConfig = value;
			}

		}

		/// <summary>
		/// ChannelEnum.Both is ignored and changes no channel. Any other value indexes Schedular
		/// directly.
		/// </summary>
		public void SetGainRangingEnabled(ChannelEnum ch, bool autoGr)
		{
			if (ch != ChannelEnum.Both)
			{
				Schedular[(int)ch].IsGainRangingEnabled = autoGr;
			}
		}

		/// <summary>
		/// Stored in Parent, so this and any other holder of the same parent see the same action
		/// flags.
		/// </summary>
		public PcControllerActionBitField ActionNeeded
		{
			get
			{
				return Parent.ActionNeeded;
			}
			set
			{
				Parent.ActionNeeded = value;
			}
		}



		/// <summary>
		/// Read-only here. It stays null if the constructor threw before assigning the bridge, and
		/// the PG methods check for that.
		/// </summary>
		public IPALBridge PalBridge
		{
			get
			{
				return palBridge;
			}
		}

        #endregion
    }
}
