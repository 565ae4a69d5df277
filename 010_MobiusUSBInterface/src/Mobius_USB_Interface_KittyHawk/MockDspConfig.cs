/*
 * MockDspConfig implements AC_IntCommonInterfaces.IDspConfig with no effect: every configuration,
 * list, calibration-load, serial number and firmware call returns without reading its arguments or
 * keeping any state. Callers reach it through Instance, which builds the object on its first read
 * and hands back that same object afterwards. The few members that return a value give fixed
 * answers whatever is passed in. Trigger and samples-per-point updates report success, and the
 * frequency reference reports failure. The five-argument pulse power cal forms and the
 * two-argument system measurement forward to their shorter overloads, which are empty as well.
 */
using System.Collections.Generic;
using RalleRa;
using AC_IntCommonInterfaces;

namespace Mobius_USB_Interface_KittyHawk
{
    public class MockDspConfig : AC_IntCommonInterfaces.IDspConfig
    {
        /// <summary>
        /// Backing field for Instance; null until Instance is first read, then holds the one object
        /// that every later read returns.
        /// </summary>
        static MockDspConfig instance;

        /// <summary>
        /// No constructor is declared, so the implicit public one still lets code create further
        /// objects with new, and those are separate from the object this property hands out.
        /// </summary>
        public static MockDspConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MockDspConfig();
                }

                return instance;
            }
        }

        /// <summary>
        /// The channel measurement config is discarded; nothing is stored, so no later call here
        /// can depend on it.
        /// </summary>
        public void ChannelMeasurement(DspConst.MEAS_CONFIG config)
        {
            
        }

        public void SystemMeasurement(DspConst.SYSTEM_MEAS_CONFIG config)
        {
            
        }

        public void SystemHardware(DspConst.HW_CONFIG config)
        {
            
        }

        /// <summary>
        /// Frequency lists and indexes, linear and discrete, are dropped here; unlike DspConfig
        /// there is no saved list for an index to select from.
        /// </summary>
        public void FrequencyList(DspConst.FREQ_LIST config)
        {
            
        }

        public void DiscreteFreqList(DspConst.FREQ_LIST config)
        {
            
        }

        public void FrequencyIndex(DspConst.FREQ_INDEX config)
        {
            
        }

        public void DiscreteFrequencyIndex(DspConst.FREQ_INDEX config)
        {
            
        }

        public void ActiveChannel(DspConst.ACTIVE_CHANNEL_CONFIG config)
        {
            
        }
        
        public void GainRanging(DspConst.IF_GR_CONFIG ifGrConfig)
        {
            
        }
        
        public void SetIfNormalize(DspConst.IF_GR_CONFIG ifGrConfig)
        {
            
        }
        
        public void Collect_QData(DspConst.QDATA_CAL_CONFIG config)
        {
        }
        
        public void ApplyHardwareCal(DspConst.APPLY_HW_CAL_CONFIG config)
        {
        }

        public void ChannelSegSweepConfig(DspConst.SEGMENT_SWEEP_CONFIG config)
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

        /// <summary>
        /// The three-argument power cal forms do nothing, so the pulse forms below that forward to
        /// them do nothing as well.
        /// </summary>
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

        public void InstrumentSettingConfig(DspConst.INSTRUMENT_SETTINGS config)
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

        public void LoadedSqmPowerCal(DspConst.SQM_CAL_CONFIG config)
        {     
        }

        public void PowerList(DspConst.POWER_LIST config, DspConst.PORT_NUM_TYPE port)
        {    
        }

        public void PowerIndex(DspConst.POWER_INDEX config, DspConst.PORT_NUM_TYPE port)
        {     
        }

        /// <summary>
        /// Both serial number calls ignore the value; nothing is sent or kept.
        /// </summary>
        public void SendSerialNumber(uint serialNum)
        {
            
        }

        public void SendSerialNumberMolly(uint serialNum)
        {
            
        }
        public void ChannelMeasureTranslation(DspConst.MEAS_TRANSLATION_TABLE config)
        {
        }

        public void GenChannelConfig(DspConst.GEN_CHANNEL_CONFIG config)
        {
        }

        /// <summary>
        /// Returns true for every State value without acting on it.
        /// </summary>
        public bool SetExternalTrigger(uint State)
        {
            return true;
        }

        public void SaveFreqList(DspConst.FREQ_LIST config)
        {
        }

        public void SaveFreqIndexes(DspConst.FREQ_INDEX config)
        {
        }

        /// <summary>
        /// Both samples-per-point updates report true without reading the config; this class holds
        /// no samples-per-point value.
        /// </summary>
        public bool UpdateSegSweepSamplesPerPoint(DspConst.SEGMENT_SWEEP_CONFIG config)
        {
            return true;
        }

        public bool UpdateLinearSweepSamplesPerPoint(DspConst.MEAS_CONFIG config)
        {
            return true;
        }
        /// <summary>
        /// Returns false and leaves externalRefDetected and externalRefLocked as the caller set
        /// them, since neither ref argument is written.
        /// </summary>
        public bool SetFrequencyReference(uint freqRef, ref uint externalRefDetected, ref uint externalRefLocked)
        {
            return false;
        }

        /// <summary>
        /// Both firmware overloads return normally without looking at the path or paths, so a
        /// caller never sees the exception that DspConfig throws when its update fails.
        /// </summary>
        public void UpdateFirmware(string pathname, uint type)
        {

        }

        public void UpdateFirmware(List<string> pathNames, uint type)
        {

        }

        /// <summary>
        /// Returns at once; no EEPROM contents are read or written.
        /// </summary>
        public void UpdateEEPROM()
        {

        }

        // Phase cal loads (frequency list, coefficients per port pair, phase offset list and its use
        // state): like the other cal loads of this class, nothing is done here.
        public void LoadPhaseCalFrequencyList(RalleRa.DspConst.PHASE_CAL_FREQ_CONFIG config)
        {
        }

        /// <summary>
        /// portPairIndex is accepted without a range check and not used.
        /// </summary>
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
