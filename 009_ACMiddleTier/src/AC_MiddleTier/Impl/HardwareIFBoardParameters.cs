using System;

namespace AC_MiddleTier.Impl
{
	public class HardwareIFBoardParameters : AC_MiddleTierPublic.IHardwareIFBoardParameters
	{
		#region Member Variables
		//Member variables
		private Double mSamplingFrequency;
		private Double mSamplingInterval;
		private Double mIFPeriod;
		private int mNumberIFChannels;
		private Double pgSamplingFrequency;
		private Double pgSamplingInterval;

		public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<ulong>> DigitizerSamplingFreqChangeEvent;
		#endregion

		#region Number of IF channels
		public int NumberIFChannels
		{
			get
			{
				return mNumberIFChannels;
			}
		}
		#endregion
		#region Constructor
		// Constructor for the IF Hardware Parameters class
		public HardwareIFBoardParameters()
		{
			// The sampling interval is derived from the frequency here; the PG interval of 2.5E-9
			// is set directly and equals 1/4E8.
			this.mSamplingFrequency = 3.96E8;
			mSamplingInterval = 1.0 / mSamplingFrequency;
			this.pgSamplingFrequency = 4E8;
			pgSamplingInterval = 2.5E-9;
			mIFPeriod = 10E-9;
			mNumberIFChannels = 4;//Sets up available channels of the board not just the user requested channels	
		}
		#endregion
		/// <summary>
		/// Intermediate Frequency Signal period
		/// </summary>
		public Double IFPeriod
		{
			get
			{
				return mIFPeriod;
			}
			set
			{
				mIFPeriod = value;
			}
		}
		/// <summary>
		/// Sampling Interval for the ADCs
		/// </summary>
		public Double SamplingInterval
		{
			get
			{
				return mSamplingInterval;
			}
			// The interval and frequency setters keep each other as reciprocals, e.g. 2.5E-9 s
			// gives 4E8 Hz; a zero input gives infinity.
			set
			{
				mSamplingInterval = value;
				mSamplingFrequency = 1.0 / mSamplingInterval;
			}
		}

		/// <summary>
		/// Sampling Frequency for the ADCs
		/// </summary>
		public Double SamplingFrequency
		{
			get
			{
				return mSamplingFrequency;
			}
			set
			{
				mSamplingFrequency = value;
				mSamplingInterval = 1.0 / mSamplingFrequency;
			}
		}


		public Double PGSamplingInterval
		{
			get
			{
				return pgSamplingInterval;
			}
			set
			{
				pgSamplingInterval = value;
				pgSamplingFrequency = 1.0 / pgSamplingInterval;
				//Temporarily PG Clock in Tramonto == UsbClock for dual core USB Digitizer
				if (DigitizerSamplingFreqChangeEvent != null)
				{
					// Subscribers get the frequency cut down to a whole number of hertz, e.g. 4E8
					// comes through as 400000000.
					DigitizerSamplingFreqChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<ulong>((ulong)pgSamplingFrequency));
				}
			}
		}
		public Double PGSamplingFrequency
		{
			get
			{
				return pgSamplingFrequency;
			}
			// Setting the frequency raises no event, only setting PGSamplingInterval does, so
			// subscribers miss changes made here.
			set
			{
				pgSamplingFrequency = value;
				pgSamplingInterval = 1.0 / pgSamplingFrequency;
			}
		}
	}
}
