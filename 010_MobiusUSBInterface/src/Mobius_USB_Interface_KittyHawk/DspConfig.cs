/*
 * Turns DSP configuration calls into settings on the Mobius device object given to the
 * constructor, and keeps the last settings between calls. Sweep setup runs in two stages. First,
 * the Update methods build per-point samples-per-point and output-level arrays, four bytes per
 * point, keep them in fields and pass them to the device's Save methods. Then FrequencyList or
 * DiscreteFreqList pauses the sweep, writes the configuration and the frequency list under the USB
 * lock, and, when expanded segment sweep is supported, sends both arrays and sets the fields to
 * null. SaveFreqList has to run before the FrequencyIndex methods, because index lookups read the
 * saved list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedDspConst = RalleRa.DspConst;
using BrireZo;
using UnmanagedDspConst = AC_DspTypes.DspConst;
using KittyHawkHWLib;
using RalleRa;

namespace Mobius_USB_Interface_KittyHawk
{
  /// <summary>
  /// Settings received earlier shape later hardware writes, so call order matters: GainRanging sets
  /// the gain type that every later SetCalibrationMode writes, and ChannelMeasureTranslation sets
  /// the direction that FrequencyList passes to the list computation.
  /// </summary>
  public class DspConfig : AC_IntCommonInterfaces.IDspConfig
  {
		//*****************************************************
		// private constants
		//*****************************************************
    const double IFBW_195KHz = 195000.0;
    const double IFBW_100Hz  =    100.0;
    /// <summary>
    /// Upper clamp for the IF bandwidth, and the numerator of the samples-per-point ratio in
    /// CalcSamplesPerPoint.
    /// </summary>
    const double IFBW_300KHz = 300000.0;
    /// <summary>
    /// Lower clamp for the IF bandwidth; FrequencyList also divides hertz by this value to get the
    /// 10 Hz units it writes to the device.
    /// </summary>
    const double IFBW_10Hz = 10.0;
    /// <summary>
    /// Frequencies at or below this value, compared in the units of the frequency list, get at
    /// least MIN_AVERAGES_BELOW_10MHZ samples per point in expanded segment sweeps.
    /// </summary>
    const Int32 F_10MHZ = 10000000;
    const Int32 MIN_AVERAGES_BELOW_10MHZ = 3000;
    /// <summary>
    /// CalcPowerLevel thresholds: a power below 0 gives LOW, a power at or above 30 gives MAX, and
    /// anything else leaves HIGH.
    /// </summary>
    const Single powerHighThreshold = 0f;
    const Single powerMax = 30f;

		//*****************************************************
		// private variables
		//*****************************************************
    ManagedDspConst.MEASUREMENT_MODE measureMode;
    ManagedDspConst.MEASUREMENT_DIRECTION measureDirection;
    /// <summary>
    /// Single samples-per-point value sent with WriteConfiguration; only SetSamplesPerPoint changes
    /// it.
    /// </summary>
    UInt32 samplesPerPoint = 195;
    /// <summary>
    /// Stays zero until GainRanging stores the gain-ranging type; SetCalibrationMode writes it to
    /// the device as a byte.
    /// </summary>
    UInt32 fixedGainNormal;
    /// <summary>
    /// Full frequency list copied by SaveFreqList; SaveFreqIndexes reads it through the index
    /// array.
    /// </summary>
    ManagedDspConst.FREQ_LIST _freqList;
    /// <summary>
    /// Reordered list built by SaveFreqIndexes; it always ends with a -1 sentinel, which the list
    /// senders leave out of the point count.
    /// </summary>
    ManagedDspConst.FREQ_LIST _modifiedFreqList;
    /// <summary>
    /// Set to true when a list is sent with autoIfNormation on, or by SetIfNormalize; the
    /// IfNormalize property reads and resets it.
    /// </summary>
    bool isIfNormalizationNeeded;
    bool autoIfNormation;
    bool inRFCalibration;
    bool collectQData;
    Mobius_USB_Interface.IMobius mobius2;
		/// <summary>
		/// Per-point arrays built by the Update methods and sent by SendSamplesPerPointArray and
		/// SendPowerLevelArray, which then set them to null.
		/// </summary>
		Byte[] segSamplesPerPoint;
    Byte[] segPowerPerPoint;
    Int32 fpgaVer; 
    Int32 niosVer;

		//*****************************************************
		// constructor and destructor
		//*****************************************************
    public DspConfig(Mobius_USB_Interface.IMobius filter)
    {
      // Defaults before any configuration call: traditional mode, RSP_TO_REC direction, and no IF
      // normalization or Q data collection.
      this.measureMode = ManagedDspConst.MEASUREMENT_MODE.TRADITIONAL;
      this.measureDirection = ManagedDspConst.MEASUREMENT_DIRECTION.RSP_TO_REC;
      this._freqList = new ManagedDspConst.FREQ_LIST();
      this.isIfNormalizationNeeded = false;  //  do not calibrate at beginning of sweep
		  this.autoIfNormation = false;
      this.collectQData = false;
      // Every hardware read and write in this class goes through this device object.
      this.mobius2 = filter;
    }

    ~DspConfig()
    {

    }

		//*****************************************************
		// Private functions
		//*****************************************************
    private void WriteInfoToEventLog(String s)
    {
			ManagedEventLog.GetInstance().WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.MOBIUS_DRIVER, s);
    }

		//*****************************************************
		// DSP functions called by the state machine
		//*****************************************************
    public ManagedDspConst.MEASUREMENT_MODE MeasureMode
    {
      get
      {
        return this.measureMode;
      }

    }

    public ManagedDspConst.MEASUREMENT_DIRECTION MeasureDirection
    {
      get
      {
        return this.measureDirection;
      }

    }

    /// <summary>
    /// Stores the RF calibration flag, then writes the current gain type and the calibration mode
    /// to the device again.
    /// </summary>
    public void ChannelMeasurement(ManagedDspConst.MEAS_CONFIG config)
    {
			WriteInfoToEventLog("ChannelMeasurement(" + config.SweepType.ToString() + ") - Begin");
		  inRFCalibration = config.InRFCalibration;
			SetCalibrationMode();
			WriteInfoToEventLog("ChannelMeasurement(" + config.SweepType.ToString() + ") - End");
    }

    /// <summary>
    /// Without expanded segment sweep, only the single samplesPerPoint value is updated, and the
    /// result reports whether it changed. Otherwise a per-point array is built and handed to the
    /// device, and the result is true.
    /// </summary>
    public bool UpdateLinearSweepSamplesPerPoint(ManagedDspConst.MEAS_CONFIG config, ManagedDspConst.FREQ_INDEX fdx, ManagedDspConst.FREQ_LIST fls)
    {
      bool bRet = false;
			if (!this.mobius2.IsExpandedSegSweepSupported)
			{
				bRet = SetSamplesPerPoint(config.IFBWVal, config.Average);
				return bRet;
			}

			// A trailing -1 in the index array is a sentinel and gets no entry; for example, Index
			// {2,0,1,-1} gives 3 points and a 12-byte array.
			int pTSize = fdx.Index.Length;
			if (fdx.Index[fdx.Index.Length - 1] == -1)
				pTSize--;

			// Every point gets the same count unless it is raised below; for example, a 1000 Hz IF
			// bandwidth with 10 averages gives 3000.
			uint tokens = CalcSamplesPerPoint(config.IFBWVal, config.Average);
			// Both counts are packed as four bytes so that each point takes one fixed slot in the
			// buffer.
			Byte[] spp_10hz = System.BitConverter.GetBytes(MIN_AVERAGES_BELOW_10MHZ);
			Byte[] spp = System.BitConverter.GetBytes(tokens);

			this.segSamplesPerPoint = new Byte[pTSize * 4];
			int pts = 0;
			int C = 0;

			while (pts < pTSize)
			{
				// The frequency is looked up in fls through the point's index; a negative index
				// keeps the computed count.
				Byte[] B = spp;
				// The average needs to be bumped up in all segments where the fsw translated frequency is 
				// below 10MHz and the points are collected as expanded segment on sweep
				if (fdx.Index[pts] >= 0 && fls.Freq[fdx.Index[pts]] <= F_10MHZ && tokens < MIN_AVERAGES_BELOW_10MHZ)
					B = spp_10hz;

				System.Buffer.BlockCopy(B, 0, this.segSamplesPerPoint, C, 4);
				pts++;
				C += 4;
			}

			// The array stays in the field until a list sender calls SendSamplesPerPointArray.
			mobius2.SaveArySamplePerPoint(this.segSamplesPerPoint);
			return true;
    }

		/// <summary>
		/// Clamps the bandwidth to the 10 Hz to 300 kHz range, scales averages by 300 kHz over the
		/// bandwidth, rounds, and caps the result at 65535. Example: a bandwidth of 5 Hz is clamped
		/// to 10 Hz, and 3 averages give 90000, which is capped to 65535.
		/// </summary>
		private UInt32 CalcSamplesPerPoint(double iFBWVal, UInt32 average)
		{
			if (iFBWVal > IFBW_300KHz)
			{
				iFBWVal = IFBW_300KHz;
			}
			else if (iFBWVal < IFBW_10Hz)
			{
				iFBWVal = IFBW_10Hz;
			}

      // Math.Round with no mode rounds a midpoint to the even neighbour; for example,
      // 300000/120000 × 1 = 2.5 rounds to 2.
      UInt32 tokens = (UInt32)Math.Round(((double)IFBW_300KHz / iFBWVal) * average, 0);

			if (tokens > (UInt32)UInt16.MaxValue)
			{
				tokens = (UInt32)UInt16.MaxValue;
			}

			return tokens;
		}

		/// <summary>
		/// Returns true only when the computed count differs from the stored one, so a repeated
		/// call with the same arguments returns false.
		/// </summary>
		private bool SetSamplesPerPoint(double iFBWVal, UInt32 average)
		{
			uint tokens = CalcSamplesPerPoint(iFBWVal, average);

			if (this.samplesPerPoint != tokens)
			{
				this.samplesPerPoint = tokens;
				return true;
			}
			return false;
		}

    /// <summary>
    /// Scans in order and stops at the first power below 0 (LOW) or at or above 30 (MAX); an empty
    /// array, or one with all values in between, gives HIGH. Example: {5, 35, -2} gives MAX,
    /// because 35 is reached first.
    /// </summary>
    private ManagedDspConst.OUTPUT_LEVEL CalcPowerLevel(Single[] powers)
    {
      ManagedDspConst.OUTPUT_LEVEL level = ManagedDspConst.OUTPUT_LEVEL.HIGH;
      foreach (Single p in powers)
      {
        var pwr = (float)p;
        if (pwr < powerHighThreshold)
        {
          level = ManagedDspConst.OUTPUT_LEVEL.LOW;
          break;
        }
        else if (pwr >= powerMax)
        {
          level = ManagedDspConst.OUTPUT_LEVEL.MAX;
          break;
        }
      }
      return level;
    }

		/// <summary>
		/// Writes the level to the device at once, not through a per-point array.
		/// </summary>
		private void SetOutputPower(Single[] powers)
		{
      var level = CalcPowerLevel(powers);
      this.mobius2.WriteOutputLevel((UInt32)level);
		}

    // In segsweep-on-sweep sweep power value may fluctuate during changes of source power states.
    // Hence we need to find etremes within all our power values
    public void UpdateLinearPowerLevel(Single[] powers, ManagedDspConst.FREQ_INDEX fdx)
    {
      // Without expanded segment sweep, the level goes straight to the device. Otherwise one
      // level, taken from all the powers, is repeated for every point, leaving out a trailing -1
      // sentinel index.
      if (!this.mobius2.IsExpandedSegSweepSupported)
      {
        SetOutputPower(powers);
        return;
      }

      int pTSize = fdx.Index.Length;
      if (fdx.Index[fdx.Index.Length - 1] == -1)
        pTSize--;

      var level = CalcPowerLevel(powers);
      Byte[] powerBuffer = BitConverter.GetBytes((UInt32)level);

      // Each level fills one four-byte slot, matching the samples-per-point layout.
      segPowerPerPoint = new Byte[pTSize * sizeof(uint)];  // segment power buffer size
      int int_SegNum = 0;
      int bufferIndex = 0;
      while (int_SegNum < pTSize)  // stuff the arrays with segment parameters
      {
        Buffer.BlockCopy(powerBuffer, 0, segPowerPerPoint, bufferIndex, sizeof(uint));
        int_SegNum++;
        bufferIndex += sizeof(uint);
      }

      // The buffer stays in segPowerPerPoint until a list sender calls SendPowerLevelArray.
      mobius2.SavePowerLevelPerPoint(this.segPowerPerPoint);
    }

    /// <summary>
    /// Writes the stored gain type first, then the calibration mode for the USB interface type.
    /// ChannelMeasurement, GainRanging and both list senders call this.
    /// </summary>
    private void SetCalibrationMode()
    {
      this.mobius2.WriteGainType((Byte)this.fixedGainNormal);
      this.mobius2.SetCalMode((Int32)UnmanagedDspConst.InterfaceType.USB);
    }

    public int FPGAVersion
    {
      get
      {
          return fpgaVer;
      }
      set
      {
            fpgaVer = value;
      }
    }

    public int NiosVersion
    {
      get
      {
            return niosVer;
      }
      set
      {
          niosVer = value;
      }
    }

    public void SystemMeasurement(ManagedDspConst.SYSTEM_MEAS_CONFIG config)
    {

    }

    /// <summary>
    /// Only the first attenuation entry is used, multiplied by ten; for example, 3 is written as
    /// 30.
    /// </summary>
    public void SystemHardware(ManagedDspConst.HW_CONFIG config)
    {
      UInt32 output_attn = config.atten[0] * 10;
      this.mobius2.WriteOutputAttenuation(output_attn, 0, 0);
    }

    /// <summary>
    /// Copies element by element, so the stored list shares no array with the caller.
    /// </summary>
    public void SaveFreqList(ManagedDspConst.FREQ_LIST config)
    {
      this._freqList.Freq = new System.Double[config.Freq.Length];
      for (int i = 0; i < config.Freq.Length; i++)
      {
        this._freqList.Freq[i] = config.Freq[i];
      }
    }

    /// <summary>
    /// Builds the reordered list from the saved full list. Example: saved {100,200,300} with Index
    /// {2,0} or {2,0,-1} gives {300,100,-1}. The loop stops one slot early, so a trailing -1 is
    /// never used as an index.
    /// </summary>
    public void SaveFreqIndexes(ManagedDspConst.FREQ_INDEX config)
    {
      if (config.Index[config.Index.Length - 1] != -1)
      {
        this._modifiedFreqList.Freq = new System.Double[config.Index.Length + 1];
      }
      else
      {
        this._modifiedFreqList.Freq = new System.Double[config.Index.Length];
      }

      for (int i = 0; i < this._modifiedFreqList.Freq.Length - 1; i++)
      {
        this._modifiedFreqList.Freq[i] = this._freqList.Freq[config.Index[i]];
      }

      this._modifiedFreqList.Freq[this._modifiedFreqList.Freq.Length - 1] = -1;
    }

    public void DiscreteFreqList(ManagedDspConst.FREQ_LIST config)
    {
      // Pauses the sweep and resets the USB FIFOs before anything is reconfigured, and writes the
      // gain and calibration mode again.
      mobius2.PauseSweep() ;

      //send reset to USB stream reader/writer
      mobius2.ResetUSBFifos();
      SetCalibrationMode();

      // The last entry of config.Freq is the sentinel. Example: {1e6, 2e6, 3e6, -1} gives 3
      // points, a start of 1e6, a stop of 3e6 and a step of 1e6.
      UInt32 points = (UInt32)(config.Freq.Length - 1);

      double fstart = config.Freq[0];
      double fstop = config.Freq[points - 1];
      double fstep;

      if (points == 1)
      {
        fstep = 0;
      }
      else
      {
        // Math.Abs keeps the step positive when the list descends.
        fstep = Math.Abs(fstop - fstart) / (points - 1);
      }

      // Converts to 10 Hz units, adding 0.1 before Convert rounds; for example, 1e6 becomes
      // 100000.1 and then 100000.
      UInt64 start_freq = Convert.ToUInt64((float)fstart / 10 + 0.1);
      UInt64 stop_freq = Convert.ToUInt64((float)fstop / 10 + 0.1);
      UInt32 step_size = Convert.ToUInt32((float)fstep / 10 + 0.1);

      // In single-sweep-and-hold state the mask flag is sent as true; otherwise it is false.
      bool hold = this.mobius2.HoldSweepState == Mobius_USB_Interface.HoldState.SingleSweepAndHold;

      // The computation gets the reference DAC value, the output level read back from the device,
      // and the per-point power array, which is null if none was built since the last send.
      FreqListComputation freqListComp = new FreqListComputation(points);
      freqListComp.ReferenceDacValue = this.mobius2.GetReferenceDACValue();
      UInt32 powerLevel = new UInt32();
      this.mobius2.ReadOutputLevel(ref powerLevel);
      freqListComp.PowerLevel = powerLevel;
      freqListComp.PowerLevelPerPoint = segPowerPerPoint;

      bool shortMask = false;
      UInt32 scale = 1;   // default to mobius2
      // note multiple modules are using somewhat different freq ranges
      // we have to tailor the hw to obtain exact in-module frequencies
      List<double> LOfreqs = new List<double>(config.Freq.Length);
      // Copies every frequency except the sentinel, so the list has the same number of entries as
      // points.
      for (int i = 0; i < config.Freq.Length - 1; i++)
      {
        LOfreqs.Add(config.Freq[i]);
      }

      freqListComp.ComputeDiscreteFillFrequencyList(LOfreqs, (int)scale, false);

      // With automatic IF normalization on, every list send marks normalization as needed again.
      if (autoIfNormation)   // force calibration at start of sweep
          isIfNormalizationNeeded = true;
      // The sweep configuration is written before the USB lock is taken; the list transfer and
      // array sends happen under the lock.
      mobius2.WriteConfiguration(start_freq, stop_freq, step_size, points, samplesPerPoint, (hold) ? true : shortMask);
      mobius2.LockUSB();
      try
      {
        mobius2.PrepareForFreqListSend();
        // Spins until the device stops reporting busy before the list data is written.
        while (mobius2.Busy())
          ;   // empty
        int size = freqListComp.NumberOfBytesInList();
        mobius2.WriteSettingData(ref freqListComp.DataBuffer, ref size);
        while (mobius2.BulkTransferInProgress())
          ;   // empty
        // Arrays go out after the list, and each send sets its field to null, so the Update
        // methods must rebuild them before the next list send.
        if (mobius2.IsExpandedSegSweepSupported)
        {
          SendSamplesPerPointArray();
          SendPowerLevelArray();
        }
        mobius2.ResumeSweep();
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        // Releases the USB lock on every path, including an exception.
        mobius2.UnlockUSB();
      }
    }

		public void SendSamplesPerPointArray()
		{
			mobius2.SendSamplesPerPointArray(ref this.segSamplesPerPoint);
			this.segSamplesPerPoint = null;
		}

    private UInt32 GetNumOfPoints(int[] freqIndex)
    {
      return (UInt32)freqIndex.Length;
    }

    /// <summary>
    /// Differs from DiscreteFreqList in three ways: the step keeps its sign, the 10 Hz conversion
    /// uses double, and the list is computed from start, stop and step in MHz together with the
    /// measurement mode and direction.
    /// </summary>
    public void FrequencyList(ManagedDspConst.FREQ_LIST config)
    {
      mobius2.PauseSweep();

      //send reset to USB stream reader/writer
      mobius2.ResetUSBFifos();
      SetCalibrationMode();

      UInt32 points = (UInt32)(config.Freq.Length - 1);

      double fstart = config.Freq[0];
      double fstop = config.Freq[points - 1];
      double fstep;

      if (points == 1)
      {
        fstep = 0;
      }
      else
      {
        fstep = (fstop - fstart) / (points - 1);
      }

      // Example: 1.5e6 Hz becomes 150000.1, which rounds to 150000 units of 10 Hz.
      UInt64 start_freq = Convert.ToUInt64((double)fstart / IFBW_10Hz + 0.1);
      UInt64 stop_freq = Convert.ToUInt64((double)fstop / IFBW_10Hz + 0.1);
      UInt32 step_size = Convert.ToUInt32((double)fstep / IFBW_10Hz + 0.1);

      bool hold = this.mobius2.HoldSweepState == Mobius_USB_Interface.HoldState.SingleSweepAndHold;

      FreqListComputation freqListComp = new FreqListComputation(points);
      freqListComp.ReferenceDacValue = this.mobius2.GetReferenceDACValue();
      UInt32 powerLevel = new UInt32();
      this.mobius2.ReadOutputLevel(ref powerLevel);
      freqListComp.PowerLevel = powerLevel;
      freqListComp.PowerLevelPerPoint = segPowerPerPoint;
      // Converts hertz to MHz; for example, 2.5e6 becomes 2.5.
      double f0 = fstart / 1e6, f1 = fstop / 1e6, df = fstep / 1e6;
      // The direction, which ChannelMeasureTranslation may have changed, is passed to the
      // computation as a 16-bit parameter.
      UInt16 param = (UInt16)measureDirection;

      bool shortMask = false;
      UInt32 scale = 1;   // default to mobius2
      // note multiple modules are using somewhat different freq ranges
      // we have to tailor the hw to obtain exact in-module frequencies
      freqListComp.ComputeFrequencyList(f0, f1, df, points, (int)scale, (int)measureMode, param, false);

      if (autoIfNormation)   // force calibration at start of sweep
          isIfNormalizationNeeded = true;
      mobius2.WriteConfiguration(start_freq, stop_freq, step_size, points, samplesPerPoint, (hold) ? true : shortMask);
      mobius2.LockUSB();
      try
      {
        mobius2.PrepareForFreqListSend();
        while (mobius2.Busy())
          ;   // empty
        int size = freqListComp.NumberOfBytesInList();
        // If the write fails, the failure is logged and the method returns; the finally block
        // still unlocks USB, but ResumeSweep is not called on this path.
        if (!mobius2.WriteSettingData(ref freqListComp.DataBuffer, ref size))
        {
          this.WriteInfoToEventLog("DspConfig::FrequencyList() Failed sending frequency list to the hardware.");
          return;
        }

        while (mobius2.BulkTransferInProgress())
          ;   // empty

        if (mobius2.IsExpandedSegSweepSupported)
        {
          SendSamplesPerPointArray();
          SendPowerLevelArray();
        }
        mobius2.ResumeSweep();
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        mobius2.UnlockUSB();
      }
    }

    /// <summary>
    /// The indexes are applied to the saved full list first; the calibration flag then chooses
    /// between the discrete list path and the start-stop-step list path.
    /// </summary>
    public void FrequencyIndex(ManagedDspConst.FREQ_INDEX freqIndex, bool bCalOn)
    {
      SaveFreqIndexes(freqIndex);

      if (bCalOn)
      {
        DiscreteFreqList(this._modifiedFreqList);
      }
      else
      {
        FrequencyList(this._modifiedFreqList);
      }
    }

    public void FrequencyIndex(ManagedDspConst.FREQ_INDEX freqIndex)
    {
      SaveFreqIndexes(freqIndex);
      FrequencyList(this._modifiedFreqList);
    }

    /// <summary>
    /// Sends whatever list the last SaveFreqIndexes call built.
    /// </summary>
    public void DiscreteFrequencyIndex(ManagedDspConst.FREQ_INDEX freqIndex)
    {
      DiscreteFreqList(this._modifiedFreqList);
    }

    /// <summary>
    /// Counts the available channels up to the first zero among 16 entries and clamps the active
    /// channel to that count. Example: {1,1,1,0,...} with ActiveChannel 1 gives a mask of 2; with
    /// SweepAllChannels the mask becomes (1&lt;&lt;3)-1 = 7.
    /// </summary>
    public void ActiveChannel(ManagedDspConst.ACTIVE_CHANNEL_CONFIG config)
    {
      UInt32 numchannels = 16;
      UInt32 i;
      for (i = 0; i < 16; i++)
      {
        if (config.AvailableChannels[i] == 0)
        {
          numchannels = i;
          if (config.ActiveChannel > numchannels)
          {
            config.ActiveChannel = numchannels;
          }
          break;
        }
      }

      // One bit per channel: channel n sets bit n.
      UInt64 channel = (UInt64)1 << (int)config.ActiveChannel;

      // we must sweep all channels so that the hardware is able to retrieve
      // and check all needed internal temperatures.  We can not sweep only the
      // in use channels because we are using the single MUX tree.
      if (config.SweepAllChannels) channel = (((UInt64)1 << (int)numchannels) - 1);

      this.mobius2.ChannelsToSweep = channel;
    }

    public void GainRanging(ManagedDspConst.IF_GR_CONFIG ifGrConfig)
    {
      // Convert.ToByte throws OverflowException for values above 255; the stored type is written
      // to the device at once.
      this.fixedGainNormal = Convert.ToByte(ifGrConfig.auto_IF_GR);
			SetCalibrationMode();
    }

    /// <summary>
    /// ORs every translation parameter together. A direction is derived and written only when the
    /// result is not NONE and the mode is TRADITIONAL; otherwise the stored direction is kept.
    /// </summary>
    public void ChannelMeasureTranslation(ManagedDspConst.MEAS_TRANSLATION_TABLE config)
    {
			WriteInfoToEventLog("DSP::ChannelMeasureTranslation() - Begin");
      ManagedDspConst.MEAS_PARAM measTrans = ManagedDspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
      foreach (ManagedDspConst.MEAS_PARAM param in config.Meas_trans_tbl)
      {
        measTrans |= param;
      }

      if (measTrans != ManagedDspConst.MEAS_PARAM.MEASTRL_MEAS_NONE && 
					  measureMode == ManagedDspConst.MEASUREMENT_MODE.TRADITIONAL)
      {
        this.measureDirection = GetMeasurementDirection(measTrans);
        this.mobius2.WriteMeasurementType(this.measureDirection);
      }
			WriteInfoToEventLog("DSP::ChannelMeasureTranslation() - End");
    }

    /// <summary>
    /// Maps one parameter to a direction: R_MEAS and the REC plus or minus RP forms give
    /// RSP_MEAS1_TO_REC; the three MEAS2 forms give REC_TO_RSP_MEAS2; every other value, including
    /// a combination that matches no case, gives RSP_TO_REC.
    /// </summary>
    private ManagedDspConst.MEASUREMENT_DIRECTION GetMeasurementDirection(ManagedDspConst.MEAS_PARAM measParam)
    {
      switch (measParam)
      {
        case ManagedDspConst.MEAS_PARAM.R_MEAS:
        case ManagedDspConst.MEAS_PARAM.REC_PLUS_RP:
        case ManagedDspConst.MEAS_PARAM.REC_MINUS_RP:
          return ManagedDspConst.MEASUREMENT_DIRECTION.RSP_MEAS1_TO_REC;

        case ManagedDspConst.MEAS_PARAM.REC_TO_RSP_MEAS2:
        case ManagedDspConst.MEAS_PARAM.RSP_MEAS2_TO_REC:
        case ManagedDspConst.MEAS_PARAM.RSP_MEAS2_TO_REC_PLUS_RP:
          return ManagedDspConst.MEASUREMENT_DIRECTION.REC_TO_RSP_MEAS2;

        case ManagedDspConst.MEAS_PARAM.REC_TO_RSP_MEAS1:
        case ManagedDspConst.MEAS_PARAM.RSP_MEAS1_TO_REC:
        case ManagedDspConst.MEAS_PARAM.RSP_MEAS1_TO_REC_PLUS_RP:
        default:
          return ManagedDspConst.MEASUREMENT_DIRECTION.RSP_TO_REC;
      }
    }

    public void GenChannelConfig(ManagedDspConst.GEN_CHANNEL_CONFIG config)
    {
      // A zero point count leaves the device packet size as it was; the auto-normalization flag is
      // always copied.
      if (config.PointCollectNeeded > 0)
      {
        this.mobius2.PacketSize = config.PointCollectNeeded;
      }
			this.autoIfNormation = config.AutoIfNormalization;
    }

    public bool SetExternalTrigger(UInt32 State)
    {
      bool success = false;
      // Returns the device's own result.
      success = this.mobius2.ExternalTrigger(State);
      return success;
    }

    public bool SetFrequencyReference(UInt32 freqRef, ref UInt32 externalRefDetected, ref UInt32 externalRefLocked)
    {
      bool success = false;
      success = this.mobius2.WriteFrequencyReference(freqRef, ref externalRefDetected, ref externalRefLocked);
      return success;
    }

    public void SetIfNormalize(ManagedDspConst.IF_GR_CONFIG ifGrConfig)
		{
			// Any gain-ranging type other than AutoFixed marks IF normalization as needed.
			if (ifGrConfig.auto_IF_GR != (UInt32)ManagedDspConst.IF_GainRangingTypes.AutoFixed)
			{
				isIfNormalizationNeeded = true;
			}
			else
			{
				isIfNormalizationNeeded = false;
			}
		}

		public bool IfNormalize
		{
			get
			{
				return this.isIfNormalizationNeeded;
			}
			set
			{
				this.isIfNormalizationNeeded = value;
			}
		}

		public void Collect_QData(ManagedDspConst.QDATA_CAL_CONFIG config)
		{
			// Sets the flag whatever config holds; only the CollectQData setter clears it.
			this.collectQData = true;
		}

    public bool CollectQData
    {
      set
      {
        this.collectQData = value;
      }
      get
      {
        return this.collectQData;
      }
    }

		public void ChannelSegSweepConfig(ManagedDspConst.SEGMENT_SWEEP_CONFIG config)
		{
      // Without expanded segment sweep, the first segment's power is written at once; with it,
      // power goes through UpdateSegSweepPowerLevel instead.
      if (!this.mobius2.IsExpandedSegSweepSupported)
      {
        SetOutputPower(config.SegmentParam[0].Int_SegPwr);
      }

			// The packet size comes from the first segment only, and only when that count is
			// positive.
			if (config.PointsToCollect[0] > 0)
			{
				this.mobius2.PacketSize = config.PointsToCollect[0];
			}
		}

    public void UpdateFirmware(String pathname, UInt32 type)
    {
      // A false result from the device becomes a generic Exception, so callers see failure only as
      // an exception.
      if (!this.mobius2.UpdateFirmware(pathname, type))
        throw new Exception("Error updating firmware");
    }
#region IDspConfig Members

	    public void UpdateFirmware(List<string> pathNames, uint type)
    {
      if (!this.mobius2.UpdateFirmware(pathNames, type))
        throw new Exception("Error updating firmware");
    }

#endregion

    public void UpdateEEPROM()
    {
      if (!this.mobius2.UpdateEEPROM())
        throw new Exception("Error updating EEPROM");
    }

    /// <summary>
    /// Expands per-segment counts to one entry per point, skipping segments with zero points, so
    /// SegmentPts {2,0,3} gives 5 entries. Without expanded segment sweep, only the first segment's
    /// settings update the single stored value.
    /// </summary>
    public bool UpdateSegSweepSamplesPerPoint(ManagedDspConst.SEGMENT_SWEEP_CONFIG config, ManagedDspConst.FREQ_INDEX fdx, ManagedDspConst.FREQ_LIST fls)
    {
			if (!this.mobius2.IsExpandedSegSweepSupported)
			{
				return SetSamplesPerPoint(
					config.SegmentParam[0].SegIFBWVal, config.SegmentParam[0].SegAvg);
			}

			List<UInt32> tokensPerPoint = new List<uint>();
			for (int seg = 0; seg < config.SegmentPts.Length; seg++)
			{
				if (config.SegmentPts[seg] > 0)
				{
					UInt32 tokens = CalcSamplesPerPoint(config.SegmentParam[seg].SegIFBWVal,	config.SegmentParam[seg].SegAvg);
					for (int pts = 0; pts < config.SegmentPts[seg]; pts++)
					{
						tokensPerPoint.Add(tokens);
					}
				}
			}

			// The trace point array being all the points in the expanded segment sweep.
			// The sweep point array is the array of points that will get sent into the
			// sweep engine.
			if (fdx.Index.Length + 1 == tokensPerPoint.Count)
			{
				// This last zero is a sentinel.
				// Will be no problem, if two sentinels.
				tokensPerPoint.Add(0);
			}

			// Reorder the list of sample per point per the index array
			// If no index neeeded, the index array will show 1..N
			List<uint> reorderedTokens = new List<uint>();
			// When the counts differ, each index picks its entry, so entries {A,B,C} with Index
			// {2,0} give {C,A}; equal counts keep the expanded order.
			if (fdx.Index.Length != tokensPerPoint.Count)
			{
				for (int i = 0; i < fdx.Index.Length; i++)
				{
					reorderedTokens.Add(tokensPerPoint[fdx.Index[i]]);
				}
			}
			else
				reorderedTokens = tokensPerPoint;

			// Four bytes per point, in the same layout as the linear sweep array.
			this.segSamplesPerPoint = new Byte[reorderedTokens.Count * 4];
			int pts2 = 0;
			int C = 0;

			while (pts2 < reorderedTokens.Count)
			{
				// The average needs to be bumped up in all segments where the fsw translated frequency is 
				// below 10MHz and the points are collected as expanded segment on sweep
				if (fdx.Index[pts2] >= 0 && fls.Freq[fdx.Index[pts2]] <= F_10MHZ 
					&& reorderedTokens[pts2] < MIN_AVERAGES_BELOW_10MHZ)
					reorderedTokens[pts2] = MIN_AVERAGES_BELOW_10MHZ;

				// A count raised by the check above is written back into the list before it is
				// packed.
				Byte[] B = System.BitConverter.GetBytes(reorderedTokens[pts2]);
				System.Array.Copy(B, 0, this.segSamplesPerPoint, C, 4);
				pts2++;
				C += 4;
			}

			mobius2.SaveArySamplePerPoint(this.segSamplesPerPoint);
			return true;
		}

    /// <summary>
    /// Builds per-segment levels the same way as UpdateSegSweepSamplesPerPoint, with the same
    /// sentinel and reordering steps; the result is true on both paths.
    /// </summary>
    public bool UpdateSegSweepPowerLevel(ManagedDspConst.SEGMENT_SWEEP_CONFIG config, ManagedDspConst.FREQ_INDEX fdx)
    {
      if (!this.mobius2.IsExpandedSegSweepSupported)
      {
        SetOutputPower(config.SegmentParam[0].Int_SegPwr);
        return true;
      }

      List<ManagedDspConst.OUTPUT_LEVEL> pwrPerPoint = new List<ManagedDspConst.OUTPUT_LEVEL>();
      for (int seg = 0; seg < config.SegmentPts.Length; seg++)
      {
        if (config.SegmentPts[seg] > 0)
        {
          var level = CalcPowerLevel(config.SegmentParam[seg].Int_SegPwr);
          for (int pts = 0; pts < config.SegmentPts[seg]; pts++)
          {
            pwrPerPoint.Add(level);
          }
        }
      }

      // The trace point array being all the points in the expanded segment sweep.
      // The sweep point array is the array of points that will get sent into the
      // sweep engine.
      if (fdx.Index.Length + 1 == pwrPerPoint.Count)
      {
        // This last zero is a sentinel.
        // Will be no problem, if two sentinels.
        pwrPerPoint.Add(0);
      }

      // Reorder the list of sample per point per the index array
      // If no index neeeded, the index array will show 1..N
      List<ManagedDspConst.OUTPUT_LEVEL> reorderedPwr = new List<ManagedDspConst.OUTPUT_LEVEL>();
      if (fdx.Index.Length != pwrPerPoint.Count)
      {
        for (int i = 0; i < fdx.Index.Length; i++)
        {
          reorderedPwr.Add(pwrPerPoint[fdx.Index[i]]);
        }
      }
			else
        reorderedPwr = pwrPerPoint;

			this.segPowerPerPoint = new Byte[reorderedPwr.Count * 4];
			int pts2 = 0;
			int C = 0;

			while (pts2 < reorderedPwr.Count)
			{
				// Each level is packed as a four-byte int, so zero sentinel entries become four
				// zero bytes.
				Byte[] B = System.BitConverter.GetBytes((int)reorderedPwr[pts2]);
				System.Array.Copy(B, 0, this.segPowerPerPoint, C, 4);
				pts2++;
				C += 4;
			}

			mobius2.SavePowerLevelPerPoint(this.segPowerPerPoint);
			return true;
    }

    public void SendPowerLevelArray()
    {
      // Sets the field to null after sending, so the next list send gets no power array unless an
      // Update method runs again.
      mobius2.SendPowerLevelArray(ref this.segPowerPerPoint);
      this.segPowerPerPoint = null;
    }

    public void InstrumentSettingConfig(ManagedDspConst.INSTRUMENT_SETTINGS config)
    {
      this.mobius2.WriteInstrumentSettings(config);
    }

    public void ApplyHardwareCal(ManagedDspConst.APPLY_HW_CAL_CONFIG config)
    {
    }

    public void AuxIOConfig(ManagedDspConst.AUX_IO_CONFIG config)
    {
    }

    public void ExtAnalogOutInputConfig(ManagedDspConst.EXT_ANALOG_OUT_INPUT_CONFIG config)
    {
    }

    public void AnalogInCalConfig(ManagedDspConst.ANALOG_IN_CAL_CONFIG config)
    {
    }

    public void FlatPowerCalConfig(ManagedDspConst.FLAT_PWR_CAL_CONFIG config, ManagedDspConst.PORT_NUM_TYPE port, ManagedDspConst.CHANNEL_TYPE channel)
    {
    }

    public void LinearPowerCalConfig(ManagedDspConst.LINEAR_CAL_CONFIG config, ManagedDspConst.PORT_NUM_TYPE port, ManagedDspConst.CHANNEL_TYPE channel)
    {
    }

    // The pulse forms of the power cal configs (power update only, combiner match index) hand on
    // to the three-argument forms; the external ALC tables are taken as those are.
    public void FlatPowerCalConfig(RalleRa.DspConst.FLAT_PWR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index)
    {
      FlatPowerCalConfig(config, port, channel);
    }

    public void LinearPowerCalConfig(RalleRa.DspConst.LINEAR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index)
    {
      LinearPowerCalConfig(config, port, channel);
    }

    public void ExtAlcFlatPowerCalConfig(RalleRa.DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index)
    {
    }

    public void ExtAlcLinearPowerCalConfig(RalleRa.DspConst.EXT_ALC_LINEAR_CAL_CONFIG config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index)
    {
    }

    // The frequency reference is not sent: the system measurement goes as the one-argument form.
    public void SystemMeasurement(RalleRa.DspConst.SYSTEM_MEAS_CONFIG config, uint systemFreqRef)
    {
      SystemMeasurement(config);
    }

    // The true mode stimulus lists (phase list, power offset list and its use state) and the phase
    // offset and phase cal state: like the other lists and cal loads of this class, nothing is done here.
    public void PhaseList(RalleRa.DspConst.PHASE_LIST config)
    {
    }

    public void LoadPowerOffsetList(RalleRa.DspConst.POWER_OFFSET_LIST_CONFIG config)
    {
    }

    public void PowerOffsetListUseState(int powerOffsetListUseState, int refport)
    {
    }

    public void PhaseOffset(double phaseOffset)
    {
    }

    public void PhaseCalState(int phaseCalState)
    {
    }

    public void LoadedPretuneCal(ManagedDspConst.PRETUNE_CAL_COEFFICIENTS config)
    {
    }

    public void LoadedAlcCal(ManagedDspConst.ALC_CAL_COEFFICIENTS config, ManagedDspConst.PORT_NUM_TYPE port, ManagedDspConst.FREQ_TYPE freqType, ManagedDspConst.ALC_CAL_MODULE_TYPE moduleType)
    {
    }

    public void LoadedAnalogInCal(ManagedDspConst.ANALOG_IN_CAL_CONFIG config)
    {
    }

    public void LoadedLOPowerCal(ManagedDspConst.LO_CAL_STRUCT config, ManagedDspConst.FREQ_TYPE freqType, ManagedDspConst.LO_CAL_MODULE_TYPE moduleType)
    {
    }

    public void LoadedAlcOffsetCal(ManagedDspConst.ALC_OFFSET_CAL_COEFF config)
    {
    }

    public void PowerList(ManagedDspConst.POWER_LIST config, ManagedDspConst.PORT_NUM_TYPE port)
    {
    }

    public void PowerIndex(ManagedDspConst.POWER_INDEX config, ManagedDspConst.PORT_NUM_TYPE port)
    {
    }

    public void SendSerialNumber(UInt32 serialNum)
    {
    }

    public void SendSerialNumberMolly(UInt32 serialNum)
    {
    }

    public void LoadedSqmPowerCal(ManagedDspConst.SQM_CAL_CONFIG config)
    {
    }


        // Phase cal loads (frequency list, coefficients per port pair, phase offset list and its use
        // state): like the other cal loads of this class, nothing is done here.
        public void LoadPhaseCalFrequencyList(RalleRa.DspConst.PHASE_CAL_FREQ_CONFIG config)
        {
        }

        public void LoadPhaseCalCoeff(int portPairIndex, RalleRa.DspConst.PHASE_CAL_COEFF_CONFIG config)
        {
        }

        public void LoadPhaseOffsetList(RalleRa.DspConst.PHASE_OFFSET_LIST_CONFIG config)
        {
        }

        public void PhaseOffsetListUseState(int phaseOffsetListUseState)
        {
        }
	}
}
