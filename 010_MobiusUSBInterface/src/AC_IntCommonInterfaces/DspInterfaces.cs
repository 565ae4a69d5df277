/*
 * Declares the three call surfaces of a DSP channel. IDspConfig pushes configuration, calibration
 * and list blocks down to the DSP. IDspQuery reads state and calibration back, mostly into
 * structures the caller passes by ref. IDspExec starts, stops, holds and triggers the DSP's
 * functions. Overloads add port, channel, frequency type, module or time stamp parameters to the
 * same request rather than adding new method names.
 */
using System.Collections.Generic;
using RalleRa;

namespace AC_IntCommonInterfaces
{
    // The typed DSP interfaces that each instrument family's DspConfig, DspQuery and DspExec in
    // 010 (and the KittyHawk mocks) implement, and that the middle tier calls through a channel's
    // Config, Query and Execute. Each member is one the callers call and every family holds.

    public interface IDspConfig
    {
        /// <summary>
        /// Each method hands one configuration block to the DSP, and none returns a value or
        /// status.
        /// </summary>
        void ActiveChannel(DspConst.ACTIVE_CHANNEL_CONFIG config);
        void ApplyHardwareCal(DspConst.APPLY_HW_CAL_CONFIG config);
        void AuxIOConfig(DspConst.AUX_IO_CONFIG config);
        void ChannelMeasureTranslation(DspConst.MEAS_TRANSLATION_TABLE config);
        void ChannelMeasurement(DspConst.MEAS_CONFIG config);
        void ChannelSegSweepConfig(DspConst.SEGMENT_SWEEP_CONFIG config);
        void Collect_QData(DspConst.QDATA_CAL_CONFIG config);
        void ExtAlcFlatPowerCalConfig(DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void ExtAlcLinearPowerCalConfig(DspConst.EXT_ALC_LINEAR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void ExtAnalogOutInputConfig(DspConst.EXT_ANALOG_OUT_INPUT_CONFIG config);
        /// <summary>
        /// The shorter overload covers a port and channel. The longer one adds pulsePowerUpdateOnly
        /// and index, as the external ALC variants above do.
        /// </summary>
        void FlatPowerCalConfig(DspConst.FLAT_PWR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel);
        void FlatPowerCalConfig(DspConst.FLAT_PWR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void FrequencyIndex(DspConst.FREQ_INDEX freqIndex);
        void FrequencyList(DspConst.FREQ_LIST config);
        void GainRanging(DspConst.IF_GR_CONFIG ifGrConfig);
        void GenChannelConfig(DspConst.GEN_CHANNEL_CONFIG config);
        void InstrumentSettingConfig(DspConst.INSTRUMENT_SETTINGS config);
        void LinearPowerCalConfig(DspConst.LINEAR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel);
        void LinearPowerCalConfig(DspConst.LINEAR_CAL_CONFIG config, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        /// <summary>
        /// Takes the same port, frequency type and module keys that GetAlcCal in IDspQuery uses to
        /// read the coefficients back.
        /// </summary>
        void LoadedAlcCal(DspConst.ALC_CAL_COEFFICIENTS config, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void LoadedAlcOffsetCal(DspConst.ALC_OFFSET_CAL_COEFF config);
        void LoadedAnalogInCal(DspConst.ANALOG_IN_CAL_CONFIG config);
        void LoadedLOPowerCal(DspConst.LO_CAL_STRUCT config, DspConst.FREQ_TYPE freqType, DspConst.LO_CAL_MODULE_TYPE moduleType);
        void LoadedPretuneCal(DspConst.PRETUNE_CAL_COEFFICIENTS config);
        void LoadedSqmPowerCal(DspConst.SQM_CAL_CONFIG config);
        void LoadPowerOffsetList(DspConst.POWER_OFFSET_LIST_CONFIG config);
        void PhaseCalState(int phaseCalState);
        void PhaseList(DspConst.PHASE_LIST config);
        void PhaseOffset(double phaseOffset);
        void PowerIndex(DspConst.POWER_INDEX config, DspConst.PORT_NUM_TYPE port);
        void PowerList(DspConst.POWER_LIST config, DspConst.PORT_NUM_TYPE port);
        void PowerOffsetListUseState(int powerOffsetListUseState, int refport);
        void SendSerialNumber(uint serialNum);
        void SendSerialNumberMolly(uint serialNum);
        void SetIfNormalize(DspConst.IF_GR_CONFIG ifGrConfig);
        void SystemHardware(DspConst.HW_CONFIG config);
        void SystemMeasurement(DspConst.SYSTEM_MEAS_CONFIG config);
        /// <summary>
        /// The same block with a system frequency reference added.
        /// </summary>
        void SystemMeasurement(DspConst.SYSTEM_MEAS_CONFIG config, uint systemFreqRef);
        void UpdateEEPROM();
        /// <summary>
        /// Takes one firmware file here, or a list of files in the next overload, with the same
        /// type code.
        /// </summary>
        void UpdateFirmware(string pathname, uint type);
        void UpdateFirmware(List<string> pathNames, uint type);
        void LoadPhaseCalFrequencyList(DspConst.PHASE_CAL_FREQ_CONFIG config);
        void LoadPhaseCalCoeff(int portPairIndex, DspConst.PHASE_CAL_COEFF_CONFIG config);
        void LoadPhaseOffsetList(DspConst.PHASE_OFFSET_LIST_CONFIG config);
        void PhaseOffsetListUseState(int phaseOffsetListUseState);
    }

    /// <summary>
    /// Results come back through ref parameters, so the caller supplies the structure to fill; some
    /// methods also return a DSP status or a value directly.
    /// </summary>
    public interface IDspQuery
    {
        void GetAlcCal(ref DspConst.ALC_CAL_COEFFICIENTS rtnVal, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, DspConst.ALC_CAL_MODULE_TYPE moduleType);
        /// <summary>
        /// Each overload narrows the cal status query by one more key (frequency type, port,
        /// module). The time stamp comes back through rtnVal and a uint is returned.
        /// </summary>
        uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId);
        uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.FREQ_TYPE freqType);
        uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.FREQ_TYPE freqType, uint module);
        uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType);
        uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, uint module);
        void GetDspFirmwareVersion(ref DspConst.DSP_VERSION versionInfo);
        /// <summary>
        /// The second overload also reports through fwVersionCompatible whether the firmware is
        /// compatible.
        /// </summary>
        void GetDspFirmwareVersion(ref DspConst.DSP_VERSION versionInfo, ref bool fwVersionCompatible);
        void GetFlatPowerCalCoefficients(ref DspConst.FLAT_PWR_CAL_CONFIG flatPowerCalCoefficents, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel);
        void GetInstrumentSetting(ref DspConst.INSTRUMENT_SETTINGS instrumentInfo);
        /// <summary>
        /// size is passed alongside the pass-through block the caller supplies.
        /// </summary>
        DspConst.STATUS_TYPE GetPassThroughMode(DspConst.PASS_THROUGH_ENUM type, ref DspConst.PASS_THROUGH_CONFIG passThruConfig, uint size);
        void GetPretuneCal(ref DspConst.PRETUNE_CAL_COEFFICIENTS rtnVal);
        float GetTemperatureSensor();
        void GetTenMHzCal(ref DspConst.HWC_10MHZ_CAL_COEFF rtnVal);
        void GetHundredMHzCal(ref DspConst.HWC_100MHZ_CAL_COEFF rtnVal);
        DspConst.STATUS_TYPE GetExtSrcInfo(DspConst.EXTERNAL_SRCS id, ref DspConst.EXT_SOURCE_ID srcIDInfo);
        void GetLinearPowerCalCoefficients(ref DspConst.LINEAR_CAL_CONFIG linearPowerCalCoefficient, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel);
        void GetSQMPowerCal(ref DspConst.SQM_CAL_CONFIG rtnVal);
        DspConst.STATUS_TYPE GetPowerMeterType(ref DspConst.POWER_METER_TYPE powerMeterType);
        /// <summary>
        /// Fills both the multiport id and its address.
        /// </summary>
        DspConst.STATUS_TYPE GetMultiPortId(DspConst.MP_QUERY_TYPE type, ref DspConst.MP_ID mpInfo, ref int address);
        int GetLOHighBandRevNumber();
    }

    /// <summary>
    /// Execution requests; none of them returns a value.
    /// </summary>
    public interface IDspExec
    {
        void Hold(DspConst.HOLD_FUNCTION value);
        void UnHold(DspConst.UNHOLD_FUNCTION value);
        void Trigger();
        void PowerResetDutAut(DspConst.DUT_AUT_FUNCTION value);
        void Save10MHzDacNum(int dacNumber);
        void Save100MHzDacNum(int dacNumber);
        void LoadedTenMHzCal(DspConst.HWC_10MHZ_CAL_COEFF config);
        void LoadedHundredMHzCal(DspConst.HWC_100MHZ_CAL_COEFF config);
        /// <summary>
        /// The Start overloads add a channel, then a port and target power, then a time stamp to
        /// the same start function.
        /// </summary>
        void Start(DspConst.START_FUNCTION value);
        void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel);
        void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower);
        void Start(DspConst.START_FUNCTION value, DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE portNumber, float targetPower, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartRepeatSweep(DspConst.START_FUNCTION value);
        void StartTenMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartHundredMHz(DspConst.START_FUNCTION value, int dacNumber, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartHundredMHz(DspConst.START_FUNCTION value, double frequencyNumber, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartHardwareCal(DspConst.START_FUNCTION value, DspConst.TIME_STAMP_STRUCT timeStamp);
        /// <summary>
        /// T and U let any status/sub-status enum pair be started, such as the START_FUNCTION and
        /// TBS_MODE pair held by TroubleShooting's generic start. The overloads add an int or
        /// double value, a time stamp, or a second sub-status.
        /// </summary>
        void StartGeneric<T, U>(T status, U subStatus);
        void StartGeneric<T, U>(T status, U subStatus, int value);
        void StartGeneric<T, U>(T status, U subStatus, double value);
        void StartGeneric<T, U>(T status, U subStatus, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartGeneric<T, U>(T status, U subStatus, int value, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartGeneric<T, U>(T status, U subStatus, double value, DspConst.TIME_STAMP_STRUCT timeStamp);
        void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, DspConst.TIME_STAMP_STRUCT timeStamp);
        void Stop(DspConst.STOP_FUNCTION value);
        /// <summary>
        /// This overload carries a DAC number, like the ones passed to StartTenMHz and
        /// StartHundredMHz.
        /// </summary>
        void Stop(DspConst.STOP_FUNCTION value, int dacNumber);
        void StopGeneric<T, U>(T status, U subStatus);
        /// <summary>
        /// Per-point execution requests addressed by channel and index; the uint arguments are
        /// passed as given.
        /// </summary>
        void ExecutePointProgAndExtAnalogDac(DspConst.CHANNEL_TYPE channel, uint index, uint status, uint dac);
        void ExecutePulseProg(DspConst.CHANNEL_TYPE channel, uint index, uint status, uint contPulse, uint pulseLeveling);
        void ExecuteExtAnalogDac(DspConst.CHANNEL_TYPE channel, uint dac);
        /// <summary>
        /// Takes the same HOLD_FUNCTION values as Hold.
        /// </summary>
        void SpecialSingHold(DspConst.HOLD_FUNCTION value);
    }
}
