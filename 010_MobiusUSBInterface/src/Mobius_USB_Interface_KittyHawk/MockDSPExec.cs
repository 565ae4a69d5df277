using System;
using RalleRa;
using AC_IntCommonInterfaces;

namespace Mobius_USB_Interface_KittyHawk
{
	// Implements a dummy version of the interface on KAI to 
	// control and work with the Mobius card.
	// Used during development of the PA205 product line when 
	// no hardware was appropriate for development purposes.
	public class MockDSPExec : IDspExec
	{
		// Singleton support
		private static MockDSPExec instance = null;

		/// <summary>
		/// Every member of this type does nothing, so calls never throw, never change card state
		/// and never report calibration progress. Callers get one shared instance through this
		/// property.
		/// </summary>
		public static MockDSPExec Instance
		{
			get
			{
				// The instance is created on first access and reused afterwards.
				if (instance == null)
					instance = new MockDSPExec();
				return instance;
			}
		}

		// Starts sweep signal generator
		public void Start(DspConst.START_FUNCTION value)
		{
		}

		// Starts sweep signal generator
		// channel type is ignored
		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel)
		{
		}

		// Starts sweep signal generator
		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower)
		{
		}

		public void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		//This function is used to repeat last sweep
		public void StartRepeatSweep(DspConst.START_FUNCTION value)
		{
		}

		// Choose the 10 MHz source based on the dacNumber.
		public void StartTenMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		// Choose the 100 MHz source based on the dacNumber.
		public void StartHundredMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		// Load a new 100 MHz frequency, generally because of temperature change
		public void StartHundredMHz(DspConst.START_FUNCTION value, double frequencyNumber, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		// Stops sweep signal generator
		public void Stop(DspConst.STOP_FUNCTION value)
		{
		}

		public void Stop(DspConst.STOP_FUNCTION value, int dacNumber)
		{
		}

		public void Save10MHzDacNum(int dacNumber)
		{
		}

		public void Save100MHzDacNum(int dacNumber)
		{
		}

		public void Hold(DspConst.HOLD_FUNCTION value)
		{
		}

		public void UnHold(DspConst.UNHOLD_FUNCTION value)
		{
		}

		/// <summary>
		/// The sweep state does not change, so code waiting for a new sweep sees nothing happen.
		/// </summary>
		public void Trigger()
		{
		}

		// The point programs, the external analog DAC and the special single hold: like the other
		// calls here, taken without effect.
		public void ExecutePulseProg(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint contPulse, uint pulseLeveling)
		{
		}

		public void ExecutePointProgAndExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint dac)
		{
		}

		public void ExecuteExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint dac)
		{
		}

		public void SpecialSingHold(RalleRa.DspConst.HOLD_FUNCTION value)
		{
		}

		public void PowerResetDutAut(DspConst.DUT_AUT_FUNCTION value)
		{
		}

		public void StartGeneric<T, U>(T status, U subStatus)
		{
		}

		public void StopGeneric<T, U>(T status, U subStatus)
		{
		}

		public void StartGeneric<T, U>(T status, U subStatus, Int32 value)
		{
		}

		public void StartGeneric<T, U>(T status, U subStatus, double value)
		{
		}

		// Start self test for the Mobius card
		public void StartSelfTest()
		{
		}

		public void StartGeneric<T, U>(T status, U subStatus, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		public void StartGeneric<T, U>(T status, U subStatus, Int32 value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{

		}

		public void StartGeneric<T, U>(T status, U subStatus, double value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		public void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		/// <summary>
		/// No calibration runs and no status is ever reported, so anything waiting for a progress
		/// of 100 never sees it.
		/// </summary>
		public void StartHardwareCal(DspConst.START_FUNCTION value, DspConst.TIME_STAMP_STRUCT timeStamp)
		{
		}

		public void LoadedTenMHzCal(DspConst.HWC_10MHZ_CAL_COEFF config)
		{
		}

		public void LoadedHundredMHzCal(DspConst.HWC_100MHZ_CAL_COEFF config)
		{
		}
	}
}
