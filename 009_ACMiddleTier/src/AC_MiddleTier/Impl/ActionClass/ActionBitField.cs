/*
 * Holds the parameters of a hardware calibration start function and a 64-bit set of pending action
 * flags. HwCalStartFunction is a plain property bag whose custom serialization round-trips only
 * Function, TargetPower and Port, so every other field comes back at its default. ActionBitField
 * keeps one ulong mask whose bits are the Flag values. Callers set, clear and test bits, and
 * GetAndClearField hands the accumulated bits to a consumer while zeroing the mask. SetOn, SetOff,
 * SetMask and GetAndClearField lock on the instance; the other mutators take no lock of their own,
 * and none of the readers lock.
 */
using System;
using System.Runtime.Serialization;
using DspConst = RalleRa.DspConst;

using AC_MiddleTierPublic;

using VNAException = AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl.ActionClass
{
	/// <summary>
	/// Summary description for HwCalStartFunction.
	/// </summary>
	[Serializable()]
	internal class HwCalStartFunction : ISerializable
	{

		/// <summary>
		/// Leaves every field at its default value, so Function, the port and channel numbers and
		/// TargetPower all start at zero until set.
		/// </summary>
		public HwCalStartFunction() { }

		#region Public Properties

		public MTEnum.HardwareCalEnum HardwareCalType
		{
			get { return this.type; }
			set { this.type = value; }
		}
		public DspConst.START_FUNCTION Function
		{
			get { return this.function; }
			set { this.function = value; }
		}

        /// <summary>
        /// Casts the stored int straight to the DSP enum with no range check, so whatever int was
        /// set through Port comes back unchanged as the enum value.
        /// </summary>
        public DspConst.PORT_NUM_TYPE DSPPort
        {
            get { return (DspConst.PORT_NUM_TYPE)(this.port); }
        }

        /// <summary>
        /// Reads the same field that ChannelEnum sets, so setting ChannelEnum to 2 makes this
        /// return (CHANNEL_TYPE)2.
        /// </summary>
        public DspConst.CHANNEL_TYPE DSPChannel
        {
            get { return (DspConst.CHANNEL_TYPE)(this.channelNum); }
        }

        /// <summary>
        /// Uses the same direct cast over the field set through ALCChannelNum.
        /// </summary>
        public DspConst.ALC_CHANNEL_TYPE ALCChannel
        {
            get { return (DspConst.ALC_CHANNEL_TYPE)(this.alcChannelNum); }
        }

        public int PowerMeterAddress
        {
            get { return this.powerMeterAddress; }
            set { this.powerMeterAddress = value; }
        }

        public int ChannelEnum
        {
            get { return this.channelNum; }
            set { this.channelNum = value; }
        }

        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        public int ALCChannelNum
        {
            get { return this.alcChannelNum; }
            set { this.alcChannelNum = value; }
        }

        public float TargetPower
        {
            get { return this.targetPower; }
            set { this.targetPower = value; }
        }

        public float SegmentedSweepPowerOffset
        {
            get { return this.segmentedSweepPowerOffset; }
            set { this.segmentedSweepPowerOffset = value; }
        }
        #endregion

        #region Private Properties


		#endregion
        #region Serialization
		/// <summary>
		/// The formatter calls this deserialization constructor because the class implements
		/// ISerializable. It reads only the three keys GetObjectData writes, so the channel
		/// numbers, power meter address, sweep offset, cal type and IsCombinerCal come back as zero
		/// or false.
		/// </summary>
		private HwCalStartFunction(SerializationInfo info, StreamingContext context)
		{
			try
			{
				this.function = (DspConst.START_FUNCTION)info.GetValue("Function", typeof(DspConst.START_FUNCTION));
                this.targetPower = info.GetSingle("TargetPower");
				this.port = info.GetInt32("Port");
			}
			catch (Exception e)
			{
				// A missing or mistyped key is logged and then rethrown, so deserializing the
				// enclosing graph fails instead of yielding a half-filled object.
				MtELWrapper.WriteErrorToEventLog(e.Message);

				throw;
			}
		}
	
		/// <summary>
		/// The key names must match the ones read in the private constructor; a field added here
		/// needs a matching read there, or it is silently dropped on load.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Function", this.function);
            info.AddValue("TargetPower", this.targetPower);
			info.AddValue("Port", this.port);
		}

		#endregion
        #region Private data
        /// <summary>
        /// Of these backing fields, only function, targetPower and port take part in serialization.
        /// </summary>
        private DspConst.START_FUNCTION function;
 		private float targetPower;
		/// <summary>
		/// Backs both ChannelEnum and, after a cast, DSPChannel.
		/// </summary>
		private Int32 channelNum;
		private Int32 alcChannelNum;
		private Int32 powerMeterAddress;
		private Int32 port;
		private float segmentedSweepPowerOffset;
		private MTEnum.HardwareCalEnum type;
		#endregion

		/// <summary>Whether the power cal being started was made through the RF combiner.</summary>
		public bool IsCombinerCal { get; set; }
	}
	/******************************************/
	/* ActionBitField.  Data member for ActionClass. */
	/******************************************/
	[Serializable()]
	internal class ActionBitField
	{

		/****************************************/
		/*				enumerations.			*/
		/****************************************/
		[FlagsAttribute()]
		[Serializable()]
		public enum Flag : ulong
		{
			/// <summary>
			/// Clear is zero: setting it empties the mask, AnyOn(Clear) is always false and
			/// AllOn(Clear) is always true.
			/// </summary>
			Clear							= 0x0UL,
			/// <summary>
			/// Bits are assigned upward from bit 0. The last member uses bit 63, which needs the
			/// ulong backing type.
			/// </summary>
			UpdateFreqList					= 0x1UL,
			UpdatePowerList					= 0x2UL,
			UpdateTimeList					= 0x4UL,
			SendFreqList					= 0x8UL,
			SendFreqTable					= 0x10UL,
			SendStopSweep					= 0x20UL,
			SendStartSweep					= 0x40UL,
			/// <summary>
			/// Equals SendStopSweep | SendStartSweep (0x20 | 0x40), so setting it requests both.
			/// </summary>
			SendStopStartSweep				= 0x60UL,
			SendHoldSweep					= 0x80UL,
			SendUnHoldSweep					= 0x100UL,
			SendTriggerSweep				= 0x200UL,
			SendMeasConfig					= 0x400UL,
			SendSystemConfig				= 0x800UL,
			SendHardwareConfig				= 0x1000UL,
			SendALCFreqList					= 0x2000UL,
			SendActiveChanConfig			= 0x4000UL,
			SendSegSweepConfig				= 0x8000UL,
			SendPowerList					= 0x10000UL,
			SendPowerIndex					= 0x20000UL,
			SendPassThrougMode				= 0x40000UL,
			ActionComplete					= 0x80000UL,
			SendALCCoefficient				= 0x100000UL,
			SendFlatnessCalCoefficient		= 0x200000UL,
			SendLinearCalCoefficient		= 0x400000UL,
			SendStartFunction				= 0x800000UL,
			SendStopFunction				= 0x1000000UL,
			SendFreqIndex					= 0x2000000UL,
			ClearDataBuffer					= 0x4000000UL,
			ReconfigureDataBuffer			= 0x8000000UL,
			/// <summary>
			/// Composite of three bits, 0x4000000 | 0x20 | 0x40 = 0x4000060. AnyOn(RestartSweep) is
			/// true when any one of them is pending; AllOn is true only when all three are.
			/// </summary>
			RestartSweep					= ClearDataBuffer | SendStopSweep | 
											  SendStartSweep,
			RegeneratePCFromZero			= 0x10000000UL,
			SendPwrDutAut					= 0x20000000UL,
			SendDataPointAttributes			= 0x40000000UL,
			SendIFGainRangingConfig			= 0x80000000UL,
			SendTBSWriteLatchInfoConfig		= 0x100000000UL,
			SendTBSFreqTableConfig			= 0x200000000UL,
			SendTBSDacNumberList			= 0x400000000UL,
			SendTBSInitFreqTableConfig		= 0x800000000UL,
			SendTBSALCConfig				= 0x1000000000UL,
			SendLimitResult					= 0x2000000000UL,
			SendTBSAllFreqTableConfig		= 0x4000000000UL,
			LocalPassThru					= 0x8000000000UL,
			ResetAvgCount					= 0x10000000000UL,
			SendAlcOffsetCoefficient		= 0x20000000000UL,
			SendApplyHwCalConfig			= 0x40000000000UL,
			SendExtAnalogOutConfig			= 0x80000000000UL,
			SendAllFlatnessCalCoefficient	= 0x100000000000UL,
			SendInstrumentSetting			= 0x200000000000UL,
			SendLoadedHardwareCalConfig		= 0x400000000000UL,
			UpdateRcvrFreqList				= 0x800000000000UL,
			SendAllLinearCalCoefficient		= 0x1000000000000UL,
			UpdatePwrSlopeList				= 0x2000000000000UL,
			SendMeasTranslationConfig		= 0x4000000000000UL,
			SendGenChannelConfig			= 0x8000000000000UL,
			PerformIFNormalization			= 0x10000000000000UL,
			CollectQData					= 0x20000000000000UL,
			SendSerialNumber				= 0x40000000000000UL,
			UpdateFirmware					= 0x80000000000000UL,
			GetNIOSQuery					= 0x100000000000000UL,
			SendTenMhzReference				= 0x200000000000000UL,
			SendHundredMhzReference			= 0x800000000000000UL,
			SetGetFirstUseTimeStamp			= 0x400000000000000UL,
			SendTBSInitSrcVCOTunning		= 0x800000000000000UL,
            SendTBSInitLOVCOTunning         = 0x1000000000000000UL,
			SendSerialNumberMolly			= 0x2000000000000000UL,
			SendTBSInitDefault				= 0x4000000000000000UL,
			SendMeasurementConfig			= 0x8000000000000000UL,
			
			// from dsplibint.h
			DSPHardwareConfig				= 0x0001000,		
			DSPInstrumentSetting			= 0x200000000060,
			DSPFreqIndexConfig				= 0x0E000068,
			DSPFreqIndexConfigK				= 0x0E000060,
			DSPSegSweepConfig				= 0x00008060,	
			DSPFreqListConfig				= 0x0c000068,
			DSPPowerListConfig				= 0x0c010060,		
			DSPPowerIndexConfig				= 0x0c030060,	
			DSPPassThroughMode				= 0x0040000,		
			DSPStartFunction				= 0x0800020,		
			DSPStopFunction					= 0x01000040,			
			DSPHoldSweep					= 0x80,
			DSPUnHoldSweep					= 0x100,
			DSPTriggerSweep					= 0x200,		
			DSPActiveChannelConfig			= 0x00004060,	
			DSPChannelMeasConfigMS			= 0x04000460,
			DSPChannelMeasConfig			= 0x8000000004000060,
			DSPSystemMeasConfig				= 0x00000860,		
			DSPPwrDutAut					= 0x20000000,			
			DSPSendIFGainRangingConfig		= 0x080000060,
			DSPSendTBSWriteLatchInfoConfig	= 0x100000060,	
			DSPSendTBSFreqTableConfig		= 0x200000000,	
			DSPSendTBSInitFreqTableConfig	= 0x800000060,
			DSPSendTBSALCConfig				= 0x1000800020,
			DSPSendTBSAllFreqTableConfig	= 0x4000000000,
			DSPSendTBSSrcVCOTunning			= 0x800000000000020,
            DSPSendTBSLOVCOTunning          = 0x1000000000000020,
			DSPSendTBSDefault				= 0x4000000000000020,
			DSPSendALCOffsetCalCoefConfig	= 0x20000000060,
			DSPSendApplyHwCalConfig			= 0x40000000060,
			SystemInitializationAction		= 0x40020005860,
			/// <summary>
			/// The two variants differ only in the top byte. Choosing the matching one is left to
			/// the caller.
			/// </summary>
			ChannelInitializationAction		= 0x820C00008E000068, // Vesuvius/
			ChannelInitializationActionKrakatoa = 0x880C00008E000068, // Krakatoa
			SegSweepFreqAction				= 0x81000E000069,
			DSPSendExtAnalogOutConfig		= 0x80000000060,
			DSPSendFlatnessCalCoefficient	= 0x0200020,
			DSPSendAllFlatnessCalCoefficient= 0x100000000460,
			DSPSendLoadedHardwareCalConfig	= 0x400000000020,
			/// <summary>
			/// Same value as SegSweepFreqAction, so IsEqual and AllOn cannot tell the two apart.
			/// </summary>
			SweepTypeChangeAction			= 0x81000E000069,	// V5
			DSPSendLinearCalCoefficient		= 0x400020,
			DSPSendAllLinearCalCoefficient	= 0x1000000000460,
			DSPChannelMeasTranslationConfig	= 0x4000004000060,
			DSPGenChannelConfig				= 0x8000000000060,	
			DSPTriggerIfNormalization		= 0x1000000C000069,
			DSPSendSerialNumber				= 0x40000000000060,
			DSPUpdateFirmware				= 0x80000000000060,
			DSPGetNIOSQuery					= 0x100000000000060,
			DSPSetTenMHzReference			= 0x200000000000060,
			DSPSetHundredMHzReference		= 0x800000000000060,
			DspSetGetFirstUseTimeStamp		= 0x400000000000060,
			SendRepeatSweep					= 0x040000E0,
			DSPSendMeasurementConfigAction	= 0x8000000000000060,
			NIOSSendSerialNumberMolly		= 0x2000000000000060,
			/// <summary>
			/// The true-mode stimulus phase offsets go to the DSP with the measurement configuration.
			/// </summary>
			DSPSendPhaseOffset				= DSPSendMeasurementConfigAction,
			// Settings that travel with a configuration above (every bit is taken): the true mode
			// stimulus and pulse settings are part of the measurement config, the LO cal setup and
			// the noise figure cal coefficients go with the applied hardware cal config, the modular
			// mm-wave ALC setup with the ALC coefficients.
			SendTrueModeStimulusConfig		= SendMeasConfig,
			SendPulseConfig					= SendMeasConfig,
			SendModMMALCSetupConfig			= SendALCCoefficient,
			DSPSendLOCalSetupConfig			= DSPSendApplyHwCalConfig,
			DSPSendNoiseFigureCalCoef		= DSPSendApplyHwCalConfig,
		};


		/****************************************/
		/*			Accessor methods			*/
		/****************************************/
		private ulong mask;
		/// <summary>
		/// Property access itself takes no lock. Read-modify-write updates go through SetOn, SetOff
		/// or SetMask, which do take the lock.
		/// </summary>
		public ulong Mask 
		{
			get{ return mask; }
			set{ mask = value; }
		}

		/****************************************/
		/*				constructor.			*/
		/****************************************/
		public ActionBitField (ActionBitField.Flag flg)
		{
			// Casts the enum to its raw bits with no validation, so any combination is accepted.
			mask = (ulong) flg;
		}

		public ActionBitField (ulong flg)
		{
			mask = flg;
		}

		/// <summary>
		/// Writes zero without locking. When it runs inside GetAndClearField, it is covered by that
		/// method's lock.
		/// </summary>
		public void ClearField() 
		{
			this.SetField (Flag.Clear);
		}

		/// <summary>
		/// Reading and zeroing under one lock means a bit set concurrently by SetOn or SetMask
		/// lands either in the returned value or in the mask left behind. It is never lost between
		/// the read and the clear.
		/// </summary>
		public ulong GetAndClearField() 
		{
			ulong msk;
			lock(this)
			{
				msk = this.Mask;
				this.ClearField();
			}
			return msk;
		}

		/// <summary>
		/// Works like SetOn but takes raw ulong bits. Because it ORs, a value taken earlier from
		/// GetAndClearField can be merged back without dropping bits set in the meantime.
		/// </summary>
		public void SetMask(ulong flag)
		{
			lock (this)
			{
				this.mask |= flag;
			}
		}

		/// <summary>
		/// Replaces the mask with the named flags OR'd together rather than adding to the existing
		/// bits, and takes no lock.
		/// </summary>
		public void FillField ()
		{
			this.SetField (Flag.UpdateFreqList
				| Flag.UpdatePowerList     
			    | Flag.UpdateTimeList      
			    | Flag.SendFreqList        
			    | Flag.SendFreqTable       
				| Flag.SendStopSweep       
				| Flag.SendStartSweep
				| Flag.SendHoldSweep       
				| Flag.SendUnHoldSweep     
				| Flag.SendTriggerSweep    
				| Flag.SendMeasConfig      
				| Flag.SendSystemConfig    
				| Flag.SendHardwareConfig  
				| Flag.SendALCFreqList     
				| Flag.SendActiveChanConfig
				| Flag.SendSegSweepConfig  
				| Flag.SendPowerList       
				| Flag.SendPowerIndex      
				| Flag.SendPassThrougMode  
				| Flag.ActionComplete    
				| Flag.SendALCCoefficient  
				| Flag.SendFlatnessCalCoefficient
				| Flag.SendLinearCalCoefficient 
				| Flag.SendStartFunction   
				| Flag.SendStopFunction    
			    | Flag.SendFreqIndex  		   
			    | Flag.ClearDataBuffer  
			    | Flag.ReconfigureDataBuffer 
				| Flag.RegeneratePCFromZero
				| Flag.SendPwrDutAut
				| Flag.SendDataPointAttributes
				| Flag.SendIFGainRangingConfig
				| Flag.SendTBSWriteLatchInfoConfig
				| Flag.SendTBSFreqTableConfig	
				| Flag.SendTBSDacNumberList
				| Flag.SendTBSInitFreqTableConfig
				| Flag.SendTBSALCConfig
				| Flag.SendLimitResult			
				| Flag.SendTBSAllFreqTableConfig
				| Flag.LocalPassThru
				| Flag.ResetAvgCount
				| Flag.SendAlcOffsetCoefficient	
				| Flag.SendApplyHwCalConfig		
				| Flag.SendExtAnalogOutConfig	
				| Flag.SendAllFlatnessCalCoefficient
				| Flag.SendInstrumentSetting	
 				| Flag.SendLoadedHardwareCalConfig
  				| Flag.UpdateRcvrFreqList
				| Flag.SendAllLinearCalCoefficient
				| Flag.UpdatePwrSlopeList
				| Flag.SendMeasTranslationConfig
				| Flag.SendGenChannelConfig		
 				| Flag.PerformIFNormalization
				| Flag.CollectQData
				| Flag.SendSerialNumber
				| Flag.UpdateFirmware
				| Flag.GetNIOSQuery
				| Flag.SendTenMhzReference
				| Flag.SendHundredMhzReference
				| Flag.SetGetFirstUseTimeStamp
				| Flag.SendTBSInitLOVCOTunning
				| Flag.SendSerialNumberMolly
				| Flag.SendTBSInitDefault
		        | Flag.SendMeasurementConfig);			
		}

		/// <summary>
		/// Both overloads overwrite the whole mask instead of ORing into it; ClearField and
		/// FillField reach the Flag overload.
		/// </summary>
		private void SetField (ActionBitField.Flag flg)
		{
			this.Mask  = (ulong) flg;
		}
		private void SetField (ulong flg)
		{
			this.Mask = flg;
		}

		/// <summary>
		/// ORs under the instance lock, so concurrent SetOn calls for different flags both survive.
		/// </summary>
		public void SetOn (ActionBitField.Flag flg)
		{
			lock (this)
			{
				this.Mask |= (ulong)flg;
			}
		}

		/// <summary>
		/// Clears every bit of flg. For a composite such as RestartSweep, all three bits go off,
		/// including any that another request also set.
		/// </summary>
		public void SetOff (ActionBitField.Flag flg)
		{
			lock ( this)
			{
				this.Mask &= (ulong)~flg;
			}
		}
		/// <summary>
		/// XOR flips each bit of flg, so calling it twice restores the mask. Unlike SetOn and
		/// SetOff, it runs without the lock.
		/// </summary>
		public void SetToggle (ActionBitField.Flag flg)
		{
			this.Mask ^= (ulong) flg;
		}

		/// <summary>
		/// True when any bit at all is pending.
		/// </summary>
		public bool AnyOn ()
		{
			return(this.Mask != 0);
		}

		/// <summary>
		/// Example: a mask of 0x20 tested with RestartSweep gives 0x20 &amp; 0x4000060 = 0x20, so
		/// the result is true.
		/// </summary>
		public bool AnyOn (ActionBitField.Flag flg)
		{
			return ((this.Mask & (ulong)flg) != 0);
		}

		public bool AnyOn (ulong flg)
		{
			return ((this.Mask & flg) != 0);
		}

		/// <summary>
		/// Needs every bit of flg to be set. The same mask of 0x20 with RestartSweep gives 0x20,
		/// which is not 0x4000060, so the result is false.
		/// </summary>
		public bool AllOn (ActionBitField.Flag flg)
		{
			return((this.Mask & (ulong) flg) == (ulong)flg);
		}

		public bool AllOn (ulong flg)
		{
			return((this.Mask & flg) == flg);
		}

		/// <summary>
		/// Compares the whole mask exactly, so any extra pending bit makes the result false.
		/// </summary>
		public bool IsEqual (ActionBitField.Flag flg)
		{
			return(this.Mask == (ulong)flg);
		}
		public bool IsEqual (ulong flg)
		{
			return(this.Mask == flg);
		}

		// This function will return Clear for inputs < 1
		// and Clear for inputs > 64.
		public static ActionBitField.Flag DecimalToFlag(decimal dec)
		{
			Flag bitField = Flag.Clear;
			ulong ul = 0;
			try
			{
				// Decimal-to-byte conversion truncates the fraction (2.9 becomes 2). Values
				// outside 0..255, such as -1 or 300, throw OverflowException, which the catch
				// below turns into Clear.
				byte by = (byte) dec;
				if (by > 0 && by <= 64)
				{
					// Maps a 1-based bit number to its bit: 1 gives 0x1 (UpdateFreqList), 3 gives
					// 1<<2 = 0x4 (UpdateTimeList), and 64 gives 1<<63 (SendMeasurementConfig).
					ul = (1UL<< (by -1)); 
				}
				bitField = (Flag) ul;
			}
			catch (System.OverflowException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString() , e);
			}
			return bitField;
		}
		public string ToStringDec()
		{
			string binStr = "";
			try
			{
				// Formats the full 64-bit mask as plain decimal; for example, 0x60 prints as 96.
				binStr = String.Format ("{0}", this.Mask);
			}
			catch (System.ArgumentNullException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
			}
			catch (System.FormatException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
			}
			return binStr;
		}
		public string ToStringHex()
		{
			string hexStr = "";
			try
			{
				// The x8 format pads to at least eight lower-case hex digits, and wider masks
				// print all their digits. For example, 0x20 gives 00000020 and RestartSweep gives
				// 04000060.
				hexStr = String.Format ("{0:x8}", this.Mask);
			}
			catch (System.ArgumentNullException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
			}
			catch (System.FormatException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
			}
			return hexStr;
		}
		public string ToStringBin()
		{
			string binStr = "";
			try
			{
				// The ulong is reinterpreted as a long, so a mask with bit 63 set becomes
				// negative. It then prints as its 64-digit two's complement form, which matches
				// the unsigned bit pattern. Otherwise leading zeros are dropped, and 0 prints as
				// 0.
				binStr = System.Convert.ToString ((long)this.Mask, 2);
			}
			catch (System.InvalidCastException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
			}
			catch (System.OverflowException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
			}
			catch (System.ArgumentNullException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
			}
			catch (System.FormatException e)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
			}
			return binStr;
		}
	}//class
}//namespace
