/*
 * Holds the measurement settings for the board and writes them to the IMobius layer passed to the
 * constructor. ChannelMeasurement derives the samples per point from IF bandwidth and averaging,
 * and sets mode, direction and source power. When the sample count changes, it re-uploads the
 * saved frequency list. FrequencyList saves a copy of the list, computes the tuning data with
 * Compute and pushes it over USB in a fixed handshake: configuration write, wait flag, busy wait,
 * then bulk setting data. IfNormalize and CollectQData are one-shot flags that DspExec reads on
 * the next start and clears; many interface members have empty bodies or throw.
 */
using System;
using System.Collections.Generic;
using AC_IntCommonInterfaces;
using static RalleRa.DspConst;
using SEGMENT_SWEEP_CONFIG = RalleRa.DspConst.SEGMENT_SWEEP_CONFIG;
using BrireZo;
using Mobius_USB_Interface;

using AC_MiddleTierPublic;

namespace Mobius_USB_Interface_Vesuvius
{
    public class DspConfig : IDspConfig
    {
        /// <summary>
        /// Current samples per point, sent with every frequency-list configuration. The start value
        /// 195 is what ChannelMeasurement's formula gives for bandwidth 1000 and average 1.
        /// </summary>
        uint samplesPerPoint = 195;
        const double IFBW_195KHz = 195000;
        const double IFBW_100Hz = 100;
        const double IFBW_10Hz = 10;
        /// <summary>
        /// Upper bound for the sample count: the largest value that fits in 16 bits.
        /// </summary>
        private const uint MAXSamples = 0xffff;
        /// <summary>
        /// Lets ChannelMeasureTranslation skip the FIFO reset on its first call only.
        /// </summary>
        private bool isFirstTime = true;

        private MEASUREMENT_MODE measureMode = MEASUREMENT_MODE.TRADITIONAL;
        private MEASUREMENT_DIRECTION measureDirection = MEASUREMENT_DIRECTION.BOTH;

        UInt32 activeChannel = 1;
        private UInt32 fixedGainNormal;
        /// <summary>
        /// Last list saved by FrequencyList(FREQ_LIST). Freq stays null until then, which is how
        /// ChannelMeasurement tells whether there is a list to re-upload.
        /// </summary>
        private FREQ_LIST freqList = new FREQ_LIST();
        /// <summary>
        /// Backing field of IfNormalize; FrequencyList also sets it to true when autoIfNormation is
        /// set.
        /// </summary>
        private Boolean isIfNormalizationNeeded = false;
        private bool autoIfNormation = false;
        private Mobius_USB_Interface.IMobius mobius2;
        private bool inRFCalibration = false;
        private bool collectQData = false;
        private bool m_UseFakeMeasData = false;
        private bool m_BypassPhaseLckCheck = false;

        public DspConfig(Mobius_USB_Interface.IMobius filter)
        {
            mobius2 = filter;
        }

        ~DspConfig()
        {
        }

        public bool UseFakeMeasData
        {
            set
            {
                m_UseFakeMeasData = value;
            }
        }

        public bool BypassPhaseLckCheck
        {
            set
            {
                m_BypassPhaseLckCheck = value;
            }
        }

        public MEASUREMENT_MODE MeasureMode
        {
            get
            {
                return measureMode;
            }
        }

        public MEASUREMENT_DIRECTION MeasureDirection
        {
            get
            {
                return measureDirection;
            }
        }

        /// <summary>
        /// Clamps the IF bandwidth to 10..195000 and turns it into samples per point as 195000 /
        /// bandwidth × average, capped at 65535. Bandwidth 1000 with average 4 gives 780, and
        /// bandwidth 10 with average 4 gives 78000, which is capped to 65535. A bandwidth of 5 is
        /// first raised to 10.
        /// </summary>
        public void ChannelMeasurement(MEAS_CONFIG config)
        {
            double ifBW = config.IFBWVal;
            if (ifBW > IFBW_195KHz)
            {
                ifBW = IFBW_195KHz;
            }
            else if (ifBW < IFBW_10Hz)
            {
                ifBW = IFBW_10Hz;
            }
            // The double result is cast to uint, which drops the fraction: bandwidth 700 with
            // average 1 gives 278.57, sent as 278.
            uint numSamples = (uint)(IFBW_195KHz / ifBW * config.Average);
            if (numSamples > MAXSamples)
            {
                numSamples = MAXSamples;
            }
            inRFCalibration = config.InRFCalibration;

            mobius2.ResetUSBFifos();

            // Mode and direction are stored first because FrequencyList, which may be called
            // below, reads them when it re-uploads.
            measureMode = config.Measure_Mode;
            measureDirection = config.Measure_Direction;

            mobius2.WriteMobiusMode((Byte)measureMode);


            if (config.Measure_Mode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(measureDirection);
            }

            // The sample count is part of the frequency-list configuration, so a change re-uploads
            // the last saved list without saving it again. Before any list is saved by
            // FrequencyList(FREQ_LIST), only the new count is stored and used by the next
            // upload.
            if (numSamples != samplesPerPoint)
            {
                samplesPerPoint = numSamples;
                if (freqList.Freq != null)
                {
                    FrequencyList(freqList, false);
                }
            }
            
            // Only the first entry of config.power is used; an empty power collection throws here,
            // after the mode and list have already been written.
            float powerLevel = config.power[0];
            mobius2.WriteSrcPowerLevel(powerLevel);

            // Make Sure Power Control is Enabled
            Byte powerControl = System.Convert.ToByte(1);
            mobius2.WritePowerControl(powerControl);

            // Resends the stored gain value, selects cal mode 0 and resets the FIFOs again.
            SetCalibrationMode();
        }

        /// <summary>
        /// Writes the gain value last stored by GainRanging (0 before any call) and cal mode 0,
        /// then resets the USB FIFOs. ChannelMeasurement, FrequencyList and GainRanging all call
        /// it.
        /// </summary>
        private void SetCalibrationMode()
        {
            mobius2.WriteGainType((byte)fixedGainNormal);
            mobius2.SetCalMode(0);
            mobius2.ResetUSBFifos();
         
        }

        /// <summary>
        /// Maps the trigger mode to a byte (manual 0, external 1, auto 2; any other mode is sent as
        /// 0). It then writes the trigger type, the PXIe trigger line and the edge (positive 0,
        /// otherwise 1). Each write that returns false throws, and the later writes are skipped.
        /// </summary>
        public void SystemMeasurement(SYSTEM_MEAS_CONFIG config)
        {

            Byte type = 0;
            switch (config.TriggerMode)
            {
                case TRIGGER_MODE.INT_TRIG_MANUAL: type = 0;
                    break;
                case TRIGGER_MODE.EXTERNAL: type = 1;
                    break;
                case TRIGGER_MODE.INT_TRIG_AUTO: type = 2;
                    break;             
            }

            if (!mobius2.WriteTriggerType(type))
            {
                throw new System.Exception("Error WriteTriggertype.");
            }

            if (!mobius2.WritePxieTriggerLine((Byte)config.PXIeLineSelection))
            {
                throw new System.Exception("Error WritePxieTriggerLine.");
            }

            if (config.Ext_Trig_Edge == EXT_TRIG_EDGE_TYPE.EXT_TRIG_POS_EDGE)
            {
                type = 0;
            }
            else
            {
                type = 1;
            }


            if (!mobius2.WriteTriggerEdgeType(type))
            {
                throw new System.Exception("Error WriteTriggerEdgeType.");
            }
        }

        public void SystemHardware(HW_CONFIG config)
        {
            
        }
        
        /// <summary>
        /// This public form saves a copy of the list, so ChannelMeasurement can re-upload it later
        /// when the sample count changes.
        /// </summary>
        public void FrequencyList(FREQ_LIST config)
        {
            FrequencyList(config, true);
        }

        /// <summary>
        /// The list needs at least two entries: numPoints is Length - 1 in unsigned arithmetic, so
        /// a shorter list wraps and the stop-frequency index fails. For example, 201 entries give
        /// numPoints 200, start Freq[0], stop Freq[199] and step (Freq[199] - Freq[0]) / 199.
        /// </summary>
        private void FrequencyList(FREQ_LIST config, Boolean saveFreqList)
        {
            Double startFreq;
            Double stopFreq;
            Double stepFreq;
            UInt16 numGroups;
            UInt32 numPoints;

            mobius2.ResetUSBFifos();

            if (saveFreqList == true)
            {
                // The values go into a new array, so later changes to the caller's array do not
                // alter the saved list.
                freqList.Freq = new Double[config.Freq.Length];
                for (int k = 0; k < config.Freq.Length; ++k)
                {
                    freqList.Freq[k] = config.Freq[k];
                }
            }

            if (MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(MeasureDirection);
            }
            SetCalibrationMode();

            numPoints = (uint)config.Freq.Length - 1;
            startFreq = config.Freq[0];
            stopFreq = config.Freq[numPoints - 1];
            stepFreq = 0.0;
            if (numPoints > 1)
            {
                stepFreq = (stopFreq - startFreq) / (numPoints - 1);
            }

            // Frequencies are sent as tens of the list's unit: value / 10 plus 0.1, rounded to the
            // nearest whole number. For example, 300005 gives 30000.5 + 0.1 = 30000.6, sent as
            // 30001 where round-to-even alone would give 30000. Convert.ToUInt32 throws on
            // negative results.
            UInt32 startFreqSetting = Convert.ToUInt32((float)startFreq / 10f + 0.1);
            UInt32 stopFreqSetting = Convert.ToUInt32((float)stopFreq / 10f + 0.1);
            UInt32 stepFreqSetting = Convert.ToUInt32((float)stepFreq / 10f + 0.1);

            VTDAC_CAL_Data data = new VTDAC_CAL_Data();
            // Compute is sized for numPoints and disposed once the upload is done. The VCO cal
            // results are read from the board and applied to it before the list is computed.
            using (Compute compute = new Compute(numPoints))
            {
                mobius2.GetVCOCalResults(ref data);
                compute.UpdateVTDACs(data);

                // numGroups = 1 for normal, # of segments for segment sweep
                numGroups = 1;
                // is_8753 is always false here, so WriteConfiguration always gets false for that
                // flag; only the 15-bit sweep-time flag follows the 8753-compatible mode.
                Boolean is_8753 = false;


                Boolean d15bitSweepTime = false;
                if (measureMode == MEASUREMENT_MODE.MEAS_MODE_8753_COMPATIBLE)
                {
                    d15bitSweepTime = true;
                }

                compute.ComputeFrequencyList(startFreq, stopFreq, stepFreq, numPoints, numGroups, (UInt32)measureMode, config);

                if (autoIfNormation)
                {
                    isIfNormalizationNeeded = true;
                }

                // Sends the endpoints, step, point count and the current samplesPerPoint; a false
                // result throws before any list data is sent.
                if (!mobius2.WriteConfiguration(startFreqSetting, stopFreqSetting, stepFreqSetting,
                    numPoints, samplesPerPoint, is_8753 == true, d15bitSweepTime == true))
                {
                    throw new System.Exception("Error writing FREQ_LIST configuration.");
                }

                // Pending non-bulk writes are waited out before the buffer-full and wait flags are
                // written. This loop and the ones below spin with no timeout until the layer
                // reports the condition cleared.
                while (mobius2.BulkTransferInProgress())
                {
                    // wait for non-bulk writes to complete                    
                }

                mobius2.WriteBufferFull(0);
                mobius2.WriteWaitFlag((Byte)1);
                mobius2.PrepareForFreqListSend();

                while (mobius2.WaitFlag())
                {
                    // wait for the wait flag to go zero                    
                }

                while (mobius2.Busy())
                {
                    // wait for busy to go zero
                }

                // Sends the computed bytes in one bulk write; the final wait means the method
                // returns only after that transfer has finished.
                int numBytes = compute.NumberOfBytesInList();
                mobius2.WriteSettingData(ref compute.DataBuffer, ref numBytes);
            }
            while (mobius2.BulkTransferInProgress())
            {
                // wait for non-bulk writes to complete
            }
        }

        /// <summary>
        /// Runs the same upload sequence as FrequencyList, but Compute is sized for twice numPoints
        /// and the list is computed for 2 × numPoints points in three groups. WriteConfiguration
        /// still receives numPoints.
        /// </summary>
        private void FrequencyListYoda(FREQ_LIST config, Boolean saveFreqList)
        {
            Double startFreq;
            Double stopFreq;
            Double stepFreq;
            UInt16 numGroups;
            UInt32 numPoints;

            mobius2.ResetUSBFifos();

            if (saveFreqList == true)
            {
                freqList.Freq = new Double[config.Freq.Length];
                for (int k = 0; k < config.Freq.Length; ++k)
                {
                    freqList.Freq[k] = config.Freq[k];
                }
            }

            if (MeasureMode == MEASUREMENT_MODE.TRADITIONAL)
            {
                mobius2.WriteMeasurementType(MeasureDirection);
            }
            SetCalibrationMode();

            numPoints = (uint)config.Freq.Length - 1;
            startFreq = config.Freq[0];
            stopFreq = config.Freq[numPoints - 1];
            stepFreq = 0.0;
            if (numPoints > 1)
            {
                stepFreq = (stopFreq - startFreq) / (numPoints - 1);
            }

            UInt32 startFreqSetting = Convert.ToUInt32((float)startFreq / 10f + 0.1);
            UInt32 stopFreqSetting = Convert.ToUInt32((float)stopFreq / 10f + 0.1);
            UInt32 stepFreqSetting = Convert.ToUInt32((float)stepFreq / 10f + 0.1);

            Compute compute = new Compute(numPoints * 2);

            VTDAC_CAL_Data data = new VTDAC_CAL_Data();
            mobius2.GetVCOCalResults(ref data);
            compute.UpdateVTDACs(data);

            // numGroups = 1 for normal, # of segments for segment sweep
            numGroups = 3;
            Boolean is_8753 = false;

            Boolean d15bitSweepTime = false;
            if (measureMode == MEASUREMENT_MODE.MEAS_MODE_8753_COMPATIBLE)
            {
                d15bitSweepTime = true;
            }

            compute.ComputeFrequencyList(startFreq, stopFreq, stepFreq, numPoints * 2, numGroups, (UInt32)measureMode, config);

            if (autoIfNormation)
            {
                isIfNormalizationNeeded = true;
            }

            if (!mobius2.WriteConfiguration(startFreqSetting, stopFreqSetting, stepFreqSetting,
                numPoints, samplesPerPoint, is_8753 == true, d15bitSweepTime == true))
            {
                throw new System.Exception("Error writing FREQ_LIST configuration.");
            }

            while (mobius2.BulkTransferInProgress())
            {
                // wait for non-bulk writes to complete                    
            }

            mobius2.WriteBufferFull(0);
            mobius2.WriteWaitFlag((Byte)1);
            mobius2.PrepareForFreqListSend();

            while (mobius2.WaitFlag())
            {
                // wait for the wait flag to go zero                    
            }

            while (mobius2.Busy())
            {
                // wait for busy to go zero
            }

            int numBytes = compute.NumberOfBytesInList();
            mobius2.WriteSettingData(ref compute.DataBuffer, ref numBytes);
            while (mobius2.BulkTransferInProgress())
            {
                // wait for non-bulk writes to complete
            }
        }


        /// <summary>
        /// Passes the index list to the layer; a false result throws.
        /// </summary>
        public void FrequencyIndex(FREQ_INDEX freqIndex)
        {
            if (!mobius2.InputFreqIndexList(freqIndex))
            {
                throw new System.Exception("Error writing FREQ_Index configuration.");
            }
        }

        /// <summary>
        /// Keeps the first nonzero value among the first four AvailableChannels entries; if all
        /// four are zero, the previous value (initially 1) stays. The array needs at least four
        /// entries.
        /// </summary>
        public void ActiveChannel(ACTIVE_CHANNEL_CONFIG config)
        {
            for (int chIndex = 0; chIndex < 4; ++chIndex)
            {
                if (config.AvailableChannels[chIndex] != 0)
                {
                    activeChannel = config.AvailableChannels[chIndex];
                    break;
                }
            }
        }

        /// <summary>
        /// Stores auto_IF_GR as the gain value and sends it at once through SetCalibrationMode;
        /// later uploads send it again.
        /// </summary>
        public void GainRanging(IF_GR_CONFIG ifGrConfig)
        {
            fixedGainNormal = ifGrConfig.auto_IF_GR;
            SetCalibrationMode();
        }

        /// <summary>
        /// Only resets the USB FIFOs, and skips that on the first call; the table itself is not
        /// used.
        /// </summary>
        public void ChannelMeasureTranslation(MEAS_TRANSLATION_TABLE config)
        {
            if (!isFirstTime)
            {
                mobius2.ResetUSBFifos();
            }
            isFirstTime = false;
        }

        /// <summary>
        /// A PointCollectNeeded of 0 leaves the packet size as it was. SweepDelay is scaled by
        /// 1,000,000 and rounded by Convert.ToUInt32, so 0.0025 gives 2500; a negative delay
        /// throws.
        /// </summary>
        public void GenChannelConfig(GEN_CHANNEL_CONFIG config)
        {
            if (config.PointCollectNeeded > 0)
            {
                mobius2.PacketSize = config.PointCollectNeeded;
            }
            double delay = config.SweepDelay * 1000000; // Convert to microseconds
            UInt32 sweepDelay = Convert.ToUInt32(delay);
            mobius2.SetDelayPerPoint(config.EnableDelayPerPoint, sweepDelay);
        }

        /// <summary>
        /// Any auto_IF_GR other than 2 requests IF normalization on the next start, and 2 clears
        /// the request.
        /// </summary>
        public void SetIfNormalize(IF_GR_CONFIG ifGrConfig)
        {
            if (ifGrConfig.auto_IF_GR != 2)
            {
                IfNormalize = true;
            }
            else
            {
                IfNormalize = false;
            }
        }

        /// <summary>
        /// Setting true also calls UpdateDateTimeStamp, even when the flag was already true;
        /// setting false writes nothing to the board. DspExec.Start reads this flag and clears it.
        /// </summary>
        public Boolean IfNormalize
        {
            get
            {
                return isIfNormalizationNeeded;
            }
            set
            {
                if (value)
                {
                    mobius2.UpdateDateTimeStamp();
                }
                isIfNormalizationNeeded = value;
            }
        }

        /// <summary>
        /// The config is not read; only the flag is raised.
        /// </summary>
        public void Collect_QData(QDATA_CAL_CONFIG config)
        {
            collectQData = true;    // only set once per cal, not for each cal point, and this is reset in start.
        }

        public Boolean CollectQData
        {
            get
            {
                return collectQData;
            }
            set
            {
                collectQData = value;
            }
        }

       public void SendSerialNumber(UInt32 serialNum)
       {
           if (!mobius2.SendSerialNumber(serialNum))
           {
               throw new System.Exception("Error writing in SendSerialNumber");
           }
       }

       /// <summary>
       /// Always throws.
       /// </summary>
       public void SendSerialNumberMolly(UInt32 serialNum)
       {
           throw new System.Exception("Molly only implementation ");
       }

       /// <summary>
       /// Both UpdateFirmware forms turn a false result from the layer into an exception.
       /// </summary>
       public void UpdateFirmware(String pathname, UInt32 type)
       {
           if (!mobius2.UpdateFirmware(pathname, type))
           {
               throw new System.Exception("Error updating firmware");
           }
       }

       public void UpdateFirmware(List<String> pathNames, UInt32 type)
       {
           if (!mobius2.UpdateFirmware(pathNames, type))
           {
               throw new System.Exception("Error updating firmware");
           }
       }


        public void UpdateEEPROM()
        {

        }

        public void ApplyHardwareCal(APPLY_HW_CAL_CONFIG config)
        {
            
        }

        public void ChannelSegSweepConfig(SEGMENT_SWEEP_CONFIG config)
        {
            
        }

        public void AuxIOConfig(AUX_IO_CONFIG config)
        {
            
        }


        public void ExtAnalogOutInputConfig(EXT_ANALOG_OUT_INPUT_CONFIG config)
        {
           
        }
        public void AnalogInCalConfig(ANALOG_IN_CAL_CONFIG config)
        {
            
        }

        public void FlatPowerCalConfig(FLAT_PWR_CAL_CONFIG config, PORT_NUM_TYPE port, CHANNEL_TYPE channel)
        {
            
        }

        public void LinearPowerCalConfig(LINEAR_CAL_CONFIG config, PORT_NUM_TYPE port, CHANNEL_TYPE channel)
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

        public void InstrumentSettingConfig(INSTRUMENT_SETTINGS config)
        {   
        }


        public void LoadedPretuneCal(PRETUNE_CAL_COEFFICIENTS config)
        {
        }

        public void LoadedAlcCal(ALC_CAL_COEFFICIENTS config, PORT_NUM_TYPE port, FREQ_TYPE freqType)
        {
        }

        public void LoadedAnalogInCal(ANALOG_IN_CAL_CONFIG config)
        {
        }

        public void LoadedLOPowerCal(LO_CAL_STRUCT config, FREQ_TYPE freqType)
        {
        }
        
        public void LoadedAlcOffsetCal(ALC_OFFSET_CAL_COEFF config)
        {
        }

        public void PowerList(POWER_LIST config, PORT_NUM_TYPE port)
        {
            
        }

        public void PowerIndex(POWER_INDEX config, PORT_NUM_TYPE port)
        {
            
        }

        public void LoadedSqmPowerCal(SQM_CAL_CONFIG config)
        {

        }

        /// <summary>
        /// These two overloads with a module type throw, while the forms without one return without
        /// effect.
        /// </summary>
        public void LoadedAlcCal(ALC_CAL_COEFFICIENTS config, PORT_NUM_TYPE port, FREQ_TYPE freqType, ALC_CAL_MODULE_TYPE moduleType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void LoadedLOPowerCal(LO_CAL_STRUCT config, FREQ_TYPE freqType, LO_CAL_MODULE_TYPE moduleType)
        {
            throw new Exception("The method or operation is not implemented.");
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
