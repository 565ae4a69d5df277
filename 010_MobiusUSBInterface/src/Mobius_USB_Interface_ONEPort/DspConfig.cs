/*
 * DspConfig turns the measurement, sweep and channel settings passed through IDspConfig into calls
 * on a DataFilter object, mobius2, which the constructor obtains by casting the IMobius argument.
 * Frequency handling depends on call order. SaveFreqList keeps a copy of the full list, and
 * SaveFreqIndexes or FrequencyIndex builds a subset from it that ends in -1. FrequencyList and
 * DiscreteFreqList treat the last entry of the list they get as that terminator rather than as a
 * point. Samples per point are worked out from IF bandwidth and averaging: they are either kept in
 * a field for the next linear sweep write or expanded per segment and handed to the device as a
 * list. Many calibration and list members accept their arguments and do nothing.
 */
using System;
using System.Collections.Generic;
using AC_IntCommonInterfaces;
using RalleRa;
using BrireZo;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_ONEPort
{
    /// <summary>
    /// The saved lists, samples per point, mode and direction persist between calls, so what
    /// FrequencyIndex, DiscreteFrequencyIndex and FrequencyList send depends on earlier calls made
    /// on this same object.
    /// </summary>
    public class DspConfig : IDspConfig
    {
        //Constants
        const double IFBW_100KHz = 100e3;
        const double IFBW_10KHz = 10e3;
        const double IFBW_10Hz = 10;
        const int F_10MHZ = 10000000;
        const int MIN_AVERAGES_BELOW_10MHZ = 3000;
        /// <summary>
        /// Thresholds for CalcPowerLevel: a value below 0 yields LOW and a value of 30 or more
        /// yields HIGH, whichever comes first in the array.
        /// </summary>
        const float POWER_HIGH_THRESHOLD = 0;
        const float POWER_MAX = 30F;

        /// <summary>
        /// Samples per point sent by FrequencyList until SetSamplesPerPoint replaces it; 104 is
        /// also what the calculation gives for a 1 kHz IF bandwidth with one average.
        /// </summary>
        uint samplesPerPoint = 104;

        /// <summary>
        /// Full list copied by SaveFreqList; SaveFreqIndexes reads from it by index, so it has to
        /// be filled first.
        /// </summary>
        DspConst.FREQ_LIST _freqList;
        /// <summary>
        /// Subset built by SaveFreqIndexes, always ending in -1, and sent by FrequencyIndex and
        /// DiscreteFrequencyIndex.
        /// </summary>
        DspConst.FREQ_LIST _modifiedFreqList;
        bool isIfNormalizationNeeded;
        bool autoIfNormation;
        
        bool inRFCalibration;
        /// <summary>
        /// Every hardware write goes through this object, which is assigned once in the
        /// constructor.
        /// </summary>
        DataFilter mobius2;
        /// <summary>
        /// Set to TRADITIONAL in the constructor and not changed elsewhere in this class, so the
        /// mode check in ChannelMeasureTranslation passes.
        /// </summary>
        private DspConst.MEASUREMENT_MODE measureMode;
        private DspConst.MEASUREMENT_DIRECTION measureDirection;
        private byte[] segSamplesPerPoint;
        private byte[] segPowerPerPoint;
        private int fpgaVer;
        private int niosVer;
        
        public DspConfig(IMobius filter)
            :base()
        {
            //Set default modes for Line based systems
            measureMode = DspConst.MEASUREMENT_MODE.TRADITIONAL;
            measureDirection = DspConst.MEASUREMENT_DIRECTION.FORWARD;
            _freqList = new DspConst.FREQ_LIST();
            isIfNormalizationNeeded = false;
            autoIfNormation = false;

            // The cast through object throws InvalidCastException unless filter really is a
            // DataFilter.
            mobius2 = (DataFilter)(object)filter;
        }

        ~DspConfig()
        {
        }

        /// <summary>
        /// Writes an info entry under the VNA log source; ChannelMeasurement brackets its work with
        /// Begin and End entries.
        /// </summary>
        private void WriteInfoToEventLog(string s)
        {
            ManagedEventLog.GetInstance().WriteInfoFromSource(ManagedEventLog.LogSources.VNA, s);
        }

        public DspConst.MEASUREMENT_MODE MeasureMode { get { return measureMode; } }
        public DspConst.MEASUREMENT_DIRECTION MeasureDirection { get { return measureDirection; } }

        #region IDspConfig Members

        /// <summary>
        /// Only InRFCalibration is recorded; no hardware write is made.
        /// </summary>
        public void ChannelMeasurement(DspConst.MEAS_CONFIG config)
        {
            WriteInfoToEventLog("ChannelMeasurement(" + config.SweepType.ToString() + ") - Begin");
      
            inRFCalibration = config.InRFCalibration;

            WriteInfoToEventLog("ChannelMeasurement(" + config.SweepType.ToString() + ") - End");
        }

        /// <summary>
        /// Calculate number of samples per point
        /// </summary>
        private uint CalcSamplesPerPoint(double IFBW)
        {
            // Rounds the ratio of 100 kHz to the IF bandwidth, raises it to at least 13, then
            // rounds to the nearest multiple of 13. For 1 kHz the ratio is 100, and 100/13 = 7.69
            // rounds to 8, giving 104. For 10 kHz the ratio is 10, which is raised to 13.
            uint iterations = (uint)Math.Round(IFBW_100KHz / IFBW);
            uint min = (uint)Math.Round(12.987012987012987);
            if (iterations < min)
            {
                iterations = min;
            }

            uint spp = (uint)Math.Round((double)iterations / min) * min;
            return spp;
        }

        /// <summary>
        /// Calculate number of samples per point with support
        /// for IFBW less than 1 Khz.
        /// </summary>
        private uint CalcSamplesPerPoint(double iFBWVal, uint average)
        {
            // The bandwidth is clamped to 10 Hz through 100 kHz, so the ratios below stay between
            // 1 and 10000.
            if (iFBWVal > IFBW_100KHz)
            {
                iFBWVal = IFBW_100KHz;
            }
            else if (iFBWVal < IFBW_10Hz)
            {
                iFBWVal = IFBW_10Hz;
            }

            // This truncated ratio is used only above 10 kHz: 50 kHz gives 2, where the
            // multiple-of-13 rule would give 13.
            uint iterationBasic = (uint)(IFBW_100KHz / iFBWVal);
            uint iterationForSync = CalcSamplesPerPoint(iFBWVal);
            if (iFBWVal > IFBW_10KHz)
            {
                iterationForSync = iterationBasic;
            }
            else if (iFBWVal < (IFBW_10KHz + 0.000001) &&
                     iFBWVal > (IFBW_10KHz - 0.000001))
            {
                // A bandwidth within 1e-6 of 10 kHz uses 10 instead of the 13 that the
                // multiple-of-13 rule gives.
                iterationForSync = 10;
            }
            // The value is scaled by the average count and then capped. For 10 Hz the count is
            // 9997 (769 × 13), and with 10 averages the product 99970 is cut to 65535.
            uint spp = (uint)Math.Round((decimal)(iterationForSync * average), 0);
            if (spp > 65535)
            {
                spp = 65535;
            }
            return spp;
        }

        /// <summary>
        /// Stores the computed value and returns true only when it differs from the stored one; the
        /// same value returns false.
        /// </summary>
        private bool SetSamplesPerPoint(double iFBWVal, uint average)
        {
            uint spp = CalcSamplesPerPoint(iFBWVal, average);
            if (samplesPerPoint != spp)
            {
                samplesPerPoint = spp;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts at LOW and stops at the first value that is negative (LOW) or 30 or more (HIGH);
        /// values from 0 up to 30 decide nothing. {5, 31} gives HIGH, {-1, 31} gives LOW, and an
        /// empty array gives LOW.
        /// </summary>
        private DspConst.OUTPUT_LEVEL CalcPowerLevel(float[] powers)
        {
            DspConst.OUTPUT_LEVEL powerLevel = DspConst.OUTPUT_LEVEL.LOW;
            float power;

            foreach (float power_obj in powers)
            {
                power = (float)power_obj;
                if (power < POWER_HIGH_THRESHOLD)
                {
                    powerLevel = DspConst.OUTPUT_LEVEL.LOW;
                    break;
                }
                else if (power >= POWER_MAX)
                {
                    powerLevel = DspConst.OUTPUT_LEVEL.HIGH;
                    break;
                }
            }
            return powerLevel;
        }

        private void SetOutputPower(float[] powers)
        {
            DspConst.OUTPUT_LEVEL powerLevel = CalcPowerLevel(powers);
            mobius2.WriteOutputLevel((uint)powerLevel);
        }

        public int FPGAVersion { get { return fpgaVer; } set { fpgaVer = value; } }
        public int NiosVersion { get { return niosVer; } set { niosVer = value; } }

        public void SystemMeasurement(DspConst.SYSTEM_MEAS_CONFIG config)
        {
        }

        public void SystemHardware(DspConst.HW_CONFIG config)
        {
            // The first atten entry is multiplied by ten before the write, so 3 becomes 30; the
            // other two arguments are passed as 0.
            uint attenVal = (config.atten[0] * 10);
            mobius2.WriteOutputAttenuation(attenVal, 0, 0);
        }

        /// <summary>
        /// Copies element by element into a new array, so later changes to config.Freq leave the
        /// saved list alone; a null Freq throws.
        /// </summary>
        public void SaveFreqList(DspConst.FREQ_LIST config)
        {
            _freqList.Freq = new double[config.Freq.Length];
            for (int i = 0; i < config.Freq.Length; i++)
            {
                _freqList.Freq[i] = config.Freq[i];
            }
        }

        public void SaveFreqIndexes(DspConst.FREQ_INDEX config)
        {
            // If the indexes do not already end in -1, one more slot is made for the terminator.
            // With a saved list {1e9, 2e9, 3e9}, Index {2, 0} and Index {2, 0, -1} both give {3e9,
            // 1e9, -1}. Index must hold at least one entry.
            if (config.Index[config.Index.Length - 1] != -1)
            {
                _modifiedFreqList.Freq = new double[config.Index.Length + 1];
            }
            else
            {
                _modifiedFreqList.Freq = new double[config.Index.Length];
            }

            // Stops before the last slot, so a trailing -1 index is never looked up; every other
            // index must be valid for the saved list.
            for (int i = 0; i < _modifiedFreqList.Freq.Length - 1; i++)
            {
                _modifiedFreqList.Freq[i] = _freqList.Freq[config.Index[i]];
            }
            _modifiedFreqList.Freq[_modifiedFreqList.Freq.Length - 1] = -1;
        }

        public void DiscreteFreqList(DspConst.FREQ_LIST config)
        {
            // The last entry counts as the terminator and is left out of the point count, so a
            // four-value array is sent with 3 points.
            uint numOfPts = (uint)(config.Freq.Length - 1);
            mobius2.WriteDiscreteConfiguration(ref config.Freq, numOfPts);
        }

        public void SendSamplesPerPointArray()
        {
        }

        private uint GetNumOfPoints(int[] freqIndex)
        {
            return (uint)(freqIndex.Length);
        }

        public void FrequencyList(DspConst.FREQ_LIST config)
        {
            // As in DiscreteFreqList, the last entry is not a point. {1e9, 1.5e9, 2e9, -1} gives 3
            // points with start 1e9, stop 2e9 and step (2e9 − 1e9)/2 = 5e8; a single point gives
            // step 0.
            uint numOfPts = (uint)(config.Freq.Length - 1);
            double startFrequency = (double)config.Freq[0];
            double stopFrequency = (double)config.Freq[numOfPts - 1];
            double stepFrequency;
            if (numOfPts == 1)
            {
                stepFrequency = 0;
            }
            else
            {
                stepFrequency = (stopFrequency - startFrequency) / (numOfPts - 1);
            }
            

            // Convert rounds to the nearest whole number and throws OverflowException when the
            // result does not fit, for example a negative frequency, or a step above the uint
            // range.
            ulong f_start = Convert.ToUInt64(startFrequency);
            ulong f_stop = Convert.ToUInt64(stopFrequency);
            uint f_step = Convert.ToUInt32(stepFrequency);
            // Hold is set only in SingleSweepAndHold. samplesPerPoint is whatever
            // SetSamplesPerPoint last stored, so update it before this call for a new value to
            // take effect.
            bool holdState = (mobius2.HoldSweepState == HoldState.SingleSweepAndHold) ? true : false;

            mobius2.WriteConfiguration(f_start, f_stop, f_step, numOfPts, samplesPerPoint, holdState);
            
            return;
        }

        public void FrequencyIndex(DspConst.FREQ_INDEX freqIndex)
        {
            // The indexes are applied to the list last saved by SaveFreqList, and the
            // -1-terminated subset they produce is what FrequencyList sends.
            SaveFreqIndexes(freqIndex);
            FrequencyList(_modifiedFreqList);
        }

        public void DiscreteFrequencyIndex(DspConst.FREQ_INDEX freqIndex)
        {
            // freqIndex is not read; the subset from the last SaveFreqIndexes or FrequencyIndex
            // call is sent instead.
            DiscreteFreqList(_modifiedFreqList);
        }

        public void ActiveChannel(DspConst.ACTIVE_CHANNEL_CONFIG config)
        {
            // Bit i is set for each of the first 16 AvailableChannels entries equal to 1, so {1,
            // 0, 1, 0, ...} gives 5. Any other value, such as 2, leaves the bit clear, and the
            // array needs at least 16 entries.
            ulong channelsToSweep = 0;
            for (uint i = 0; i < 16; i++)
            {
                if (config.AvailableChannels[i] == 1)
                {
                    ulong shiftVal = 1;
                    channelsToSweep |= (shiftVal << (int)i);
                }
            }
            
            mobius2.SweepAllChannels = config.SweepAllChannels;
            mobius2.ChannelsToSweep = channelsToSweep;
        }

        /// <summary>
        /// Takes the same config type as SetIfNormalize but does nothing with it; only
        /// SetIfNormalize reads auto_IF_GR.
        /// </summary>
        public void GainRanging(DspConst.IF_GR_CONFIG ifGrConfig)
        {
        }

        public void ChannelMeasureTranslation(DspConst.MEAS_TRANSLATION_TABLE config)
        {
            // Measure translation table has the same value for calibration and display measurement.
            // Use one of the measurement translations to determine measurement direction.
            DspConst.MEAS_PARAM measParam = 0;
            // The entries are ORed together rather than one being picked. Equal entries leave the
            // value unchanged, while differing ones combine into a single value.
            foreach (DspConst.MEAS_PARAM item in config.Meas_trans_tbl)
            {
                measParam |= item;
            }
             
            // An all-zero table leaves the stored direction and the hardware untouched.
            if (measParam > 0 &&
                measureMode == DspConst.MEASUREMENT_MODE.TRADITIONAL)
            {
                measureDirection = GetMeasurementDirection(measParam);
                mobius2.WriteMeasurementType(measureDirection);
            }
        }

        /// <summary>
        /// Maps the combined value to a direction; any value outside the listed cases, such as an
        /// OR of two different parameters, falls back to FORWARD.
        /// </summary>
        private DspConst.MEASUREMENT_DIRECTION GetMeasurementDirection(DspConst.MEAS_PARAM measParam)
        {
            switch (measParam)
            {
                case DspConst.MEAS_PARAM.MEASTRL_MEAS_A1B1:
                    return DspConst.MEASUREMENT_DIRECTION.FORWARD;

                case DspConst.MEAS_PARAM.MEASTRL_MEAS_A1B2:
                case DspConst.MEAS_PARAM.B_OVER_A:
                case DspConst.MEAS_PARAM.A_OVER_B:
                    return DspConst.MEASUREMENT_DIRECTION.REVERSE;

                case DspConst.MEAS_PARAM.ANT_A:
                case DspConst.MEAS_PARAM.ANT_B:
                case DspConst.MEAS_PARAM.MEASTRL_MEAS_A2B1:
                    return DspConst.MEASUREMENT_DIRECTION.DOUBLE_FORWARD;
            }

            return DspConst.MEASUREMENT_DIRECTION.FORWARD;
        }

        /// <summary>
        /// Set number of points needed before collecting data
        /// </summary>
        public void GenChannelConfig(DspConst.GEN_CHANNEL_CONFIG config)
        {
            // When PointCollectNeeded is 0, PacketSize keeps its previous value.
            if (config.PointCollectNeeded > 0)
            {
                mobius2.PacketSize = config.PointCollectNeeded;
            }

            autoIfNormation = config.AutoIfNormalization;
        }

        public bool SetExternalTrigger(uint State)
        {
            bool success = false;
            // Returns the device's own result for the trigger state.
            success = mobius2.ExternalTrigger(State);
            return success;
        }

        public bool SetFrequencyReference(uint freqRef, ref uint externalRefDetected, ref uint externalRefLocked)
        {
            bool success = true;
            // Both ref arguments go straight to the device call, and the initial true is replaced
            // by that call's result.
            success = mobius2.WriteFrequencyReference(freqRef, ref externalRefDetected, ref externalRefLocked);
            return success;
        }

        public void SetIfNormalize(DspConst.IF_GR_CONFIG ifGrConfig)
        {
            // Only an auto_IF_GR value of 2 turns normalization off; every other value turns it
            // on.
            if (ifGrConfig.auto_IF_GR != 2)
            {
                isIfNormalizationNeeded = true;
            }
            else
            {
                isIfNormalizationNeeded = false;
            }
        }

        /// <summary>
        /// Setting this directly overrides whatever SetIfNormalize chose.
        /// </summary>
        public bool IfNormalize { get { return isIfNormalizationNeeded; } set { isIfNormalizationNeeded = value; } }

        public void Collect_QData(DspConst.QDATA_CAL_CONFIG config)
        {
        }

        /// <summary>
        /// Always reads false and ignores writes.
        /// </summary>
        public bool CollectQData { get { return false; } set { } }
        
        /// <summary>
        /// Does nothing; per-segment samples per point reach the device through
        /// UpdateSegSweepSamplesPerPoint.
        /// </summary>
        public void ChannelSegSweepConfig(DspConst.SEGMENT_SWEEP_CONFIG config)
        {
        }

        public void UpdateFirmware(string pathname, uint type)
        {
            // A false result from the device becomes a plain Exception that callers must catch;
            // the list overload below does the same.
            if( !mobius2.UpdateFirmware(pathname, type) )
            {
                throw new Exception("Error updating firmware");
            }
        }

        public void UpdateFirmware(List<string> pathNames, uint type)
        {
            if( !mobius2.UpdateFirmware(pathNames, type) )
            {
                throw new Exception("Error updating firmware");
            }
        }

        public void UpdateEEPROM()
        {
        }

        public bool UpdateLinearSweepSamplesPerPoint(DspConst.MEAS_CONFIG config, DspConst.FREQ_INDEX fdx, DspConst.FREQ_LIST fls)
        {
            // Stores the samples per point for the next FrequencyList call and returns true
            // whether or not the value changed; fdx and fls are not read, and the list then handed
            // to the device is newly created and empty.
            SetSamplesPerPoint(config.IFBWVal, config.Average);

            List<uint> sppList = new List<uint>();
            mobius2.SaveSamplePerPoint(ref sppList);
            return true;
        }
        public bool UpdateSegSweepSamplesPerPoint(DspConst.SEGMENT_SWEEP_CONFIG config, DspConst.FREQ_INDEX fdx, DspConst.FREQ_LIST fls)
        {
            List<uint> sppList = new List<uint>();

            int i;
            uint spp;

            // Each segment with points adds one entry per point, all holding that segment's value.
            // Segments of 2 points at 1 kHz and 1 point at 10 kHz, one average each, give {104,
            // 104, 10}.
            for (i = 0; i < config.SegmentPts.Length; i++)
            {
                if (config.SegmentPts[i] > 0)
                {
                    int j;
                    spp = CalcSamplesPerPoint(config.SegmentParam[i].SegIFBWVal, config.SegmentParam[i].SegAvg);
                    for (j = 0; j < config.SegmentPts[i]; j++)
                    {
                        sppList.Add(spp);
                    }
                }
            }

            // When there is exactly one more index than values, a trailing 0 is appended for the
            // -1 marker, which makes the counts equal so the index lookup below is skipped.
            if (sppList.Count + 1 == fdx.Index.Length)
            {
                sppList.Add(0);
            }

            List<uint> sppListIdx = new List<uint>();

            // When the counts differ, each index picks an entry, so the list above with Index {2,
            // 0} gives {10, 104}. When the counts match, the list goes as is: Index {0, 1, 2, -1}
            // sends {104, 104, 10, 0}.
            if (fdx.Index.Length != sppList.Count)
            {
                for (i = 0; i < fdx.Index.Length; i++)
                {
                    sppListIdx.Add(sppList[fdx.Index[i]]);
                }
            }
            else
            {
                sppListIdx = sppList;
            }

            mobius2.SaveSamplePerPoint(ref sppListIdx);

            return true;
        }
        public void SendPowerLevelArray()
        {
        }

        public void InstrumentSettingConfig(DspConst.INSTRUMENT_SETTINGS config)
        {
        }

        public void ApplyHardwareCal(DspConst.APPLY_HW_CAL_CONFIG config)
        {
        }

        public void AuxIOConfig(DspConst.AUX_IO_CONFIG config)
        {
        }

        public void ExtAnalogOutInputConfig(DspConst.EXT_ANALOG_OUT_INPUT_CONFIG config)
        {
        }

        public void AnalogInCalConfig(DspConst.ANALOG_IN_CAL_CONFIG config)
        {
        }

        public void FlatPowerCalConfig(DspConst.FLAT_PWR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel)
        {
        }

        public void LinearPowerCalConfig(DspConst.LINEAR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel)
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

        public void LoadedPretuneCal(DspConst.PRETUNE_CAL_COEFFICIENTS config)
        {
        }

        public void LoadedAlcCal(DspConst.ALC_CAL_COEFFICIENTS config, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, DspConst.ALC_CAL_MODULE_TYPE moduleType)
        {
        }

        public void LoadedAnalogInCal(DspConst.ANALOG_IN_CAL_CONFIG config)
        {
        }

        public void LoadedLOPowerCal(DspConst.LO_CAL_STRUCT config, DspConst.FREQ_TYPE freqType, DspConst.LO_CAL_MODULE_TYPE moduleType)
        {
        }

        public void LoadedAlcOffsetCal(DspConst.ALC_OFFSET_CAL_COEFF config)
        {
        }

        public void PowerList(DspConst.POWER_LIST config, DspConst.PORT_NUM_TYPE port)
        {
        }

        public void PowerIndex(DspConst.POWER_INDEX config, DspConst.PORT_NUM_TYPE port)
        {
        }

        /// <summary>
        /// Neither serial number method passes the value to the device.
        /// </summary>
        public void SendSerialNumber(uint serialNum)
        {
        }

        public void SendSerialNumberMolly(uint serialNum)
        {
        }

        public void LoadedSqmPowerCal(DspConst.SQM_CAL_CONFIG config)
        {
        }
        #endregion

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
