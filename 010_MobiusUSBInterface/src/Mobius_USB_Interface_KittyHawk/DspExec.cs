using System;
using AC_IntCommonInterfaces;
using RalleRa;
using AC_MiddleTierPublic;
using BrireZo;

namespace Mobius_USB_Interface_KittyHawk
{
	/// <summary>
	/// Forwards each interface call to the IMobius card passed at construction. Hold, UnHold, self
	/// test and the IF Gain calibration cast it to DataFilter, so those calls need a DataFilter
	/// instance.
	/// </summary>
	public class DspExec : IDspExec
	{
		/// <summary>
		/// Static, so Start, Stop and Trigger are serialized across every instance of this class.
		/// Hold, UnHold and StartHardwareCal run outside this lock.
		/// </summary>
		private static object lockObject = new object();	// Synchronizes Start and Stop

		public static object LockObject
		{
			get { return DspExec.lockObject; }
		}			   

		/// <summary>
		/// Raised again for each IF Gain calibration status the card reports while
		/// df_IFCalStatusEvent is subscribed.
		/// </summary>
		private event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> ifCalStatusHandler;	//	 Mobius IF Cal Complete Event
		private Mobius_USB_Interface.IMobius mobius2;
		private DspConfig dspConfig;

		public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> IFCalStatusEvent
		{
			add { this.ifCalStatusHandler += value; }
			remove { this.ifCalStatusHandler -= value; }
		}

		private DspConfig DspConfig
		{
			get { return this.dspConfig; }
			set { this.dspConfig = value; }
		}

		public Mobius_USB_Interface.IMobius MobiusLayer
		{
			get { return this.mobius2; }
		}

		#region Constructors & Destructors
		/// <summary>
		/// m is kept as given and every later call goes through it. A null m fails only at the
		/// first call.
		/// </summary>
		public DspExec(Mobius_USB_Interface.IMobius m, DspConfig config)
		{
			// Constructs the Dsp Exec object to contain all the interface calls from KAI to 
			// the Mobius card. KAI can call the DSP directly if it desires.

			// The object retains a pointer to the Mobius object.
			// It uses the pointer to intiate and control Mobius transactions
			// that KAI requests via calls to DSPInterface functions.

			this.mobius2 = m;
			this.dspConfig = config;
		}

		~DspExec()
		{
		}
		#endregion

		#region METHODS

		private void WriteInfoToEventLog(string s)
		{
			ManagedEventLog.GetInstance().WriteInfoFromSource(ManagedEventLog.LogSources.Mobius, s);
		}

		private int maxSelfTestSize = 100;

		// Starts the sweep signal generator or the IF gain calibration
		public void Start(DspConst.START_FUNCTION value)
		{
			lock (LockObject)
			{
				switch (value)
				{
					case DspConst.START_FUNCTION.START_MEASURE_STATE:
						// If the card is not sweeping, start the sweep.
						if (mobius2.HoldSweepState != Mobius_USB_Interface.HoldState.Sweep)
						{
							// Runs only when HoldSweepState is not Sweep, so a repeated Start
							// never restarts a running sweep. From Hold or SingleSweepAndHold the
							// sweep starts but HoldSweepState is left as it was.
							if (!mobius2.StartSweep(false))
							{
								throw new Exception("Error starting sweep.");
							}
						}
						break;

					case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE: // Starts IF BALANCE
						// The relay is subscribed before the calibration starts, so the first
						// status is not missed. It removes itself once progress reaches 100.
						if (this.mobius2 is DataFilter)
						{
							var temp = this.mobius2 as DataFilter;
							temp.IFCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
						}
						// Kick off the IF Gain calibration.
						if (!(this.mobius2 as DataFilter).StartIFGainCal())
						{
							throw new Exception("Error performing IF Gain Cal.");
						}

						// The result is sent back as an event.
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Passes card calibration status on to IFCalStatusEvent listeners, with Arg1 as the status
		/// and Arg2 as the progress. The relay runs first and the unsubscribe second, so the final
		/// event with 100 still reaches listeners.
		/// </summary>
		private void df_IFCalStatusEvent(object sender, TwoParamEventArgs<MTEnum.CalStatus, int> e)
		{
			if (this.ifCalStatusHandler != null)
			{
				this.ifCalStatusHandler(sender, new TwoParamEventArgs<MTEnum.CalStatus, int>(e.Arg1, e.Arg2));
			}
			// Only an exact 100 ends the subscription. Any other value keeps the relay attached.
			if (100 == e.Arg2)
			{
				if (this.mobius2 is DataFilter)
				{
					DataFilter temp = this.mobius2 as DataFilter;
					// A new delegate with the same target and method compares equal, so this
					// removes the instance added in Start or StartHardwareCal.
					temp.IFCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
				}
			}
		}

		// Starts the sweep signal generator or the IF gain calibration
		// channel type is ignored
		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel)
		{
			lock (LockObject)
			{
				switch (value)
				{
					case DspConst.START_FUNCTION.START_MEASURE_STATE:
						// If the card is not sweeping, start the sweep.
						if ( mobius2.HoldSweepState != Mobius_USB_Interface.HoldState.Sweep)
						{
							if (!mobius2.StartSweep(false))
							{
								throw new Exception("Error starting sweep.");
							}
						}
						break;

					// This overload does not subscribe the relay. Progress reaches
					// IFCalStatusEvent only while a subscription made by Start(value) or
					// StartHardwareCal is still active.
					case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
						// Kick off the IF Gain calibration.
						if (!(this.mobius2 as DataFilter).StartIFGainCal())
						{
							throw new Exception("Error performing IF Gain Cal.");
						}
						break;
					default:
						break;
				}
			}
		}

		// Starts the sweep signal generator or the IF gain calibration
		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower)
		{
			lock (LockObject)
			{
				switch (value)
				{
					case DspConst.START_FUNCTION.START_MEASURE_STATE:
						// If the card is not sweeping, start the sweep.
						if (mobius2.HoldSweepState != Mobius_USB_Interface.HoldState.Sweep)
						{
							if (!mobius2.StartSweep(false))
							{
								throw new Exception("Error starting sweep.");
							}
						}
						break;

					case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
						// Kick off the IF Gain calibration.
						if (!(this.mobius2 as DataFilter).StartIFGainCal())
						{
							throw new Exception("Error performing IF Gain Cal.");
						}
						break;
					default:
						break;
				}
			}
		}

		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		//This function is used to repeat last sweep
		public void StartRepeatSweep(DspConst.START_FUNCTION value)
		{
		}

		// Choose the 10 MHz source based on the dacNumber.
		// Mobius does not have the capability to lock onto an external time base. Therefore, no change is made.
		public void StartTenMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		// Choose the 100 MHz source based on the dacNumber.
		public void StartHundredMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// The cast to UInt16 keeps only the low 16 bits in an unchecked context. For example,
			// 65536 becomes 0 and -1 becomes 65535.
			mobius2.ChangeTimeBaseDac((UInt16)dacNumber);
		}

		public void StartHundredMHz(DspConst.START_FUNCTION value, double frequencyNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// Not supported.
		}

		public void StartGeneric<T, U>(T status, U subStatus, Int32 value)
		{
			// Not supported.
		}

		public void StartGeneric<T, U>(T status, U subStatus, double value)
		{
			// Not supported.
		}

		// Start self test for the Mobius card
		public void StartSelfTest()
		{
			((DataFilter)this.mobius2).StartSelfTestAndGetResult();
		}

		public void StartGeneric<T, U>(T status, U subStatus, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// Not supported.
		}

		public void StartGeneric<T, U>(T status, U subStatus, Int32 value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// Not supported.
		}

		public void StartGeneric<T, U>(T status, U subStatus, double value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// Not supported.
		}

		public void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// Not supported.
		}

		/// <summary>
		/// Only START_MEASURE_IF_BALANCE does anything here. The result comes back through
		/// IFCalStatusEvent, and only a failure to start is thrown.
		/// </summary>
		public void StartHardwareCal(DspConst.START_FUNCTION value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			switch (value)
			{
				case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
					if (this.mobius2 is DataFilter)
					{
						var temp = this.mobius2 as DataFilter;
						temp.IFCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
					}
					// Kick off the IF Gain calibration.
					if (!(this.mobius2 as DataFilter).StartIFGainCal())
					{
						throw new Exception("Error running IF Gain cal.");
					}

					// The result is sent back as an event.
					break;

				default:
					break;
			}
		}

		public void LoadedTenMHzCal(DspConst.HWC_10MHZ_CAL_COEFF config)
		{
		}


		public void LoadedHundredMHzCal(DspConst.HWC_100MHZ_CAL_COEFF config)
		{
		}

		public void Save10MHzDacNum(int dacNumber)
		{
		}

		public void Save100MHzDacNum(int dacNumber)
		{
		}

		// Stops sweep signal generator
		public void Stop(DspConst.STOP_FUNCTION value)
		{
			lock (LockObject)
			{
				switch (value)
				{
					// All three stop functions stop the sweep in the same way. Any other value is
					// ignored.
					case DspConst.STOP_FUNCTION.DEFAULT_STOP:
					case DspConst.STOP_FUNCTION.STOP_DISABLE_RF_AND_IF_SOURCE:
					case DspConst.STOP_FUNCTION.STOP_RF_SOURCE:
						if (!mobius2.StopSweep())
						{
							throw new Exception("Error stopping sweep.");
						}
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// dacNumber is not used. This behaves the same as Stop(value).
		/// </summary>
		public void Stop(DspConst.STOP_FUNCTION value, int dacNumber)
		{
			lock (LockObject)
			{
				switch (value)
				{
					case DspConst.STOP_FUNCTION.DEFAULT_STOP:
					case DspConst.STOP_FUNCTION.STOP_DISABLE_RF_AND_IF_SOURCE:
					case DspConst.STOP_FUNCTION.STOP_RF_SOURCE:
						if (!mobius2.StopSweep())
						{
							throw new Exception("Error stopping sweep.");
						}
						break;

					default:
						break;
				}
			}
		}

		public void Hold(DspConst.HOLD_FUNCTION value)
		{
			switch (value)
			{
				default:
					break;

				case DspConst.HOLD_FUNCTION.HOLD_NOW_PER_DISP_CHAN:
				case DspConst.HOLD_FUNCTION.HOLD_COMPUTATIONS:

					// The state is set before the card call. HoldPrep configures the mask pass for
					// the change from sweep to hold.
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Hold;
					((DataFilter)this.mobius2).HoldPrep();	// Set the configured mask pass for changing between sweep and hold.
					break;

				// The single variants sweep once and then hold, unlike the plain hold variants,
				// which hold at once.
				case DspConst.HOLD_FUNCTION.SINGLE_AND_HOLD_PER_DISP_CHAN:
				case DspConst.HOLD_FUNCTION.HOLD_COMPUTATIONS_SINGLE:

					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.SingleSweepAndHold;
					((DataFilter)this.mobius2).SingleSweepAndHold();	// Mask Pass configured by this method.
					break;
			}
		}

		public void UnHold(DspConst.UNHOLD_FUNCTION value)
		{
			switch (value)
			{
				default:
					break;
				// All four unhold variants return the card to continuous sweeping, whichever hold
				// was in effect.
				case DspConst.UNHOLD_FUNCTION.CONTINUOUS_SWEEP_PER_DISP_CHAN:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_COMPUTATIONS:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_SWEEP_SINGLE:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_COMPUTATIONS_SINGLE:
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Sweep;
					((DataFilter)this.mobius2).SetToContinuousSweep();
					// Switches from a held state to continuous sweeping.
					break;
			}
		}

		// Aborts the current sweep being performed by mobius2 and restarts
		// Start
		public void Trigger()
		{
			// The order is stop, wait until idle, reconfigure, then start again. Holding the lock
			// keeps Start and Stop from interleaving with this sequence.
			lock (LockObject)
			{
				mobius2.StopSweep();

				// This spins without sleeping while the lock is held. Start and Stop on other
				// threads block until Busy reports false.
				while (mobius2.Busy())
				{
					;	// wait until the stop sweep is completed
				}

				// Reconfigure is issued only after Busy has cleared. The sweep then restarts with
				// StartSweep(false), as in Start.
				mobius2.Reconfigure(0, true);
				mobius2.StartSweep(false);
			}
		}

		// A programmed point (pulse or point-by-point leveling) is executed as this board executes a
		// triggered measurement: through Trigger. The board has no external analog DAC, so that value is
		// not sent (as ExtAnalogOutInputConfig). The special single hold goes as Hold.
		public void ExecutePulseProg(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint contPulse, uint pulseLeveling)
		{
			Trigger();
		}

		public void ExecutePointProgAndExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint dac)
		{
			Trigger();
		}

		public void ExecuteExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint dac)
		{
		}

		public void SpecialSingHold(RalleRa.DspConst.HOLD_FUNCTION value)
		{
			Hold(value);
		}

		public void PowerResetDutAut(DspConst.DUT_AUT_FUNCTION value)
		{
			// Not supported.
		}

		public void StartGeneric<T, U>(T status, U subStatus)
		{
		}

		public void StopGeneric<T, U>(T status, U subStatus)
		{
			// Not Supported
		}
		#endregion
	}
}
