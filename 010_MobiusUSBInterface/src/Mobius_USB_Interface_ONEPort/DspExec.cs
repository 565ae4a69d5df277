using System;
using AC_IntCommonInterfaces;
using RalleRa;
using AC_MiddleTierPublic;
using BrireZo;

namespace Mobius_USB_Interface_ONEPort
{
	/// <summary>
	/// Same role as the KittyHawk DspExec, but the card is held as DataFilter. This variant adds
	/// VCO calibration, a single-channel self test and a frequency-based time base change.
	/// </summary>
	public class DspExec : IDspExec
	{
		/// <summary>
		/// This lock belongs to this class alone, so it does not serialize against the KittyHawk
		/// DspExec lock.
		/// </summary>
		private static object lockObject = new object();	// Synchronizes Start and Stop

		public static object LockObject
		{
			get { return DspExec.lockObject; }
		}

		private event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> ifCalStatusHandler;	//	 Mobius IF Cal Complete Event
		/// <summary>
		/// Raised again for each VCO calibration status while df_VCOCalStatusEvent is subscribed.
		/// </summary>
		private event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> vcoCalStatusHandler;	//	 Mobius VCO Cal Complete Event
		private DataFilter mobius2;
		private DspConfig dspConfig;

		public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> IFCalStatusEvent
		{
			add { this.ifCalStatusHandler += value; }
			remove { this.ifCalStatusHandler -= value; }
		}

		public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> VCOCalStatusEvent
		{
			add { this.vcoCalStatusHandler += value; }
			remove { this.vcoCalStatusHandler -= value; }
		}

		private DspConfig DspConfig
		{
			get { return this.dspConfig; }
			set { this.dspConfig = value; }
		}

		#region Constructors & Destructors
		/// <summary>
		/// The cast throws InvalidCastException when m is not a DataFilter. A null m is accepted
		/// and fails only at first use.
		/// </summary>
		public DspExec(Mobius_USB_Interface.IMobius m, DspConfig config)
		{
			// Constructs the Dsp Exec object to contain all the interface calls from KAI to 
			// the Mobius card. KAI can call the DSP directly if it desires.

			// The object retains a pointer to the Mobius object.
			// It uses the pointer to intiate and control Mobius transactions
			// that KAI requests via calls to DSPInterface functions.

			this.mobius2 = (DataFilter)m;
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

		// Starts the sweep signal generator
		public void Start(DspConst.START_FUNCTION value)
		{
			lock (LockObject)
			{
				switch (value)
				{
					// Only the sweep start is handled here. START_MEASURE_IF_BALANCE falls to
					// default, and IF Gain calibration runs through StartHardwareCal.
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

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Forwards to listeners first and unsubscribes second, so the final event with progress
		/// 100 is still delivered.
		/// </summary>
		private void df_IFCalStatusEvent(object sender, TwoParamEventArgs<MTEnum.CalStatus, int> e)
		{
			if (this.ifCalStatusHandler != null)
			{
				this.ifCalStatusHandler(sender, new TwoParamEventArgs<MTEnum.CalStatus, int>(e.Arg1, e.Arg2));
			}
			if (100 == e.Arg2)
			{ 
				// Removal works with a new delegate because delegates with the same target and
				// method compare equal.
				this.mobius2.IFCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
			}
		}

		/// <summary>
		/// Same pattern as the IF relay. It stops relaying after the event with progress exactly
		/// 100.
		/// </summary>
		private void df_VCOCalStatusEvent(object sender, TwoParamEventArgs<MTEnum.CalStatus, int> e)
		{
			if (this.vcoCalStatusHandler != null)
			{
				this.vcoCalStatusHandler(sender, new TwoParamEventArgs<MTEnum.CalStatus, int>(e.Arg1, e.Arg2));
			}
			if (100 == e.Arg2)
			{
				this.mobius2.VCOCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_VCOCalStatusEvent);
			}
		}


		// Starts the sweep signal generator
		// channel type is ignored
		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel)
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

					default:
						break;
				}
			}
		}

		// Starts the sweep signal generator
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

		/// <summary>
		/// In this variant the time base is set by frequency, so the DAC-number overload does
		/// nothing.
		/// </summary>
		public void StartHundredMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		// Load a new 100 MHz frequency
		public void StartHundredMHz(DspConst.START_FUNCTION value, double frequencyNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			// frequencyNumber is passed through unchanged, with no range check here.
			mobius2.ChangeTimeBaseFrequency(frequencyNumber);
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
		public void StartSelfTestForDevice()
		{
			// Self-tests the whole device. StartSelfTestForChannel tests a single channel instead.
			mobius2.StartSelfTestAndGetResult();
		}

		// Start self test for the Mobius card
		public void StartSelfTestForChannel()
		{
			mobius2.StartSelfTestForSingleChannel();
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
		/// This runs outside LockObject, so a calibration start is not serialized with Start, Stop
		/// or Trigger. Only a failure to start is thrown.
		/// </summary>
		public void StartHardwareCal(DspConst.START_FUNCTION value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
			switch (value)
			{
				case DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
					// Kick off the IF Gain calibration.
					this.mobius2.IFCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
					this.mobius2.IFCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_IFCalStatusEvent);
					if (!this.mobius2.StartIFGainCal())
					{
						throw new Exception("Error running IF Gain cal.");
					}
					break;

				// START_VAC starts the VCO calibration.
				case DspConst.START_FUNCTION.START_VAC:
					// Kick off the VCO Auto calibration.
					this.mobius2.VCOCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_VCOCalStatusEvent);
					this.mobius2.VCOCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(df_VCOCalStatusEvent);
					if (!this.mobius2.StartVCOCal())	
					{
						throw new Exception("Error running IF Gain cal.");
					}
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
					case DspConst.STOP_FUNCTION.DEFAULT_STOP:
					case DspConst.STOP_FUNCTION.STOP_DISABLE_RF_AND_IF_SOURCE:
					case DspConst.STOP_FUNCTION.STOP_RF_SOURCE:
						if (!mobius2.StopSweep())
						{
							throw new RalleRa.LmParam.DspException("Error stopping sweep.");
						}
						break;

					default:
						break;
				}
			}
		}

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
							throw new RalleRa.LmParam.DspException("Error stopping sweep.");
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
					// Only HoldSweepState is set. Any effect on the card comes from that property
					// on DataFilter.
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Hold;
					break;

				case DspConst.HOLD_FUNCTION.SINGLE_AND_HOLD_PER_DISP_CHAN:
				case DspConst.HOLD_FUNCTION.HOLD_COMPUTATIONS_SINGLE:
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.SingleSweepAndHold;
					break;
			}
		}

		public void UnHold(DspConst.UNHOLD_FUNCTION value)
		{
			switch (value)
			{
				default:
					break;
				case DspConst.UNHOLD_FUNCTION.CONTINUOUS_SWEEP_PER_DISP_CHAN:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_COMPUTATIONS:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_SWEEP_SINGLE:
				case DspConst.UNHOLD_FUNCTION.UNHOLD_COMPUTATIONS_SINGLE:
					// All four unhold variants return HoldSweepState to Sweep.
					mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.Sweep;
					break;
			}
		}

		// Runs a single sweep and then holds
		public void Trigger()
		{
			lock (LockObject)
			{
				// HoldSweepState is set before StartSweep, so the sweep starts already in
				// single-sweep-and-hold mode. After Trigger the state stays SingleSweepAndHold,
				// even if the card was sweeping continuously before.
				mobius2.HoldSweepState = Mobius_USB_Interface.HoldState.SingleSweepAndHold;
				mobius2.StartSweep(false); // start from hold...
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
