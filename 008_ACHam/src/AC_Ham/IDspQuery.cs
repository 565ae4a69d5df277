/*
 * Declares the read side of the DSP interface. Most queries fill a caller-supplied struct through
 * a ref parameter instead of returning it. The caller therefore owns the storage and must pass a
 * variable, and the struct holds the result when the call returns. Some queries also return a
 * STATUS_TYPE, and the calibration status checks return a uint. Calibration lookups are chosen by
 * some mix of port, channel, frequency range type and module type.
 */
namespace AC_Ham
{
    using RalleRa;

    public interface IDspQuery
    {
        /// <summary>
        /// The three ALC calibration reads are chosen by frequency and module type; the first two
        /// are also chosen by port.
        /// </summary>
        void GetAlcCal(ref RalleRa.DspConst.ALC_CAL_COEFFICIENTS rtnVal, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void GetAlcRFCal(ref RalleRa.DspConst.ALC_RF_VNA_CAL_COEFFICIENTS rtnVal, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void GetAlcSrc2OutPort1Cal(ref RalleRa.DspConst.ALC_CAL_S2P1_COEFFICIENTS rtnVal, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE type);
        void GetAlcOffsetCal(ref RalleRa.DspConst.ALC_OFFSET_CAL_COEFF rtnVal);
        /// <summary>
        /// One of the few queries that returns its value directly instead of through a ref struct.
        /// </summary>
        int Get10MHzDacValue();
        void GetAnalogInCal(ref RalleRa.DspConst.ANALOG_IN_CAL_CONFIG rtnVal);
        void GetAxPowerCalValues(ref RalleRa.DspConst.AX_MEAS_VALUES axMeasValues);
        /// <summary>
        /// Each GetCalStatus overload fills a time stamp and returns a uint. The overloads differ
        /// in whether a port, a frequency range type and a module are given, and this fullest form
        /// also returns a version through ref.
        /// </summary>
        uint GetCalStatus(ref RalleRa.DspConst.TIME_STAMP_STRUCT rtnVal, RalleRa.DspConst.DIF_QUERY_ID queryId, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, uint module, ref uint version);
        uint GetCalStatus(ref RalleRa.DspConst.TIME_STAMP_STRUCT rtnVal, RalleRa.DspConst.DIF_QUERY_ID queryId, RalleRa.DspConst.FREQ_TYPE freqType, uint module);
        uint GetCalStatus(ref RalleRa.DspConst.TIME_STAMP_STRUCT rtnVal, RalleRa.DspConst.DIF_QUERY_ID queryId, RalleRa.DspConst.FREQ_TYPE freqType);
        uint GetCalStatus(ref RalleRa.DspConst.TIME_STAMP_STRUCT rtnVal, RalleRa.DspConst.DIF_QUERY_ID queryId, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType);
        uint GetCalStatus(ref RalleRa.DspConst.TIME_STAMP_STRUCT rtnVal, RalleRa.DspConst.DIF_QUERY_ID queryId);
        void GetDspFirmwareVersion(ref RalleRa.DspConst.DSP_VERSION versionInfo);
        void GetDspExtTrigCount(ref RalleRa.DspConst.EXT_TRIG_COUNT extTrigCount);
        /// <summary>
        /// Returns a status and fills both the multiport ID struct and an address through ref.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetMultiPortId(RalleRa.DspConst.MP_QUERY_TYPE type, ref RalleRa.DspConst.MP_ID mpInfo, ref int address);
        void GetInstrumentInfo(ref RalleRa.DspConst.INSTRUMENT_INFO instrInfo);
        void GetInstrumentSetting(ref RalleRa.DspConst.INSTRUMENT_SETTINGS instrumentInfo);
        /// <summary>
        /// The LO power calibration read is chosen by frequency range type and LO module type.
        /// </summary>
        void GetLOPowerCal(ref RalleRa.DspConst.LO_CAL_STRUCT rtnVal, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.LO_CAL_MODULE_TYPE moduleType);
        /// <summary>
        /// The power calibration coefficient reads, external ALC and plain, are each chosen by port
        /// and channel.
        /// </summary>
        void GetExtAlcLinearPowerCalCoefficients(ref RalleRa.DspConst.EXT_ALC_LINEAR_CAL_CONFIG linearPowerCalCoefficient, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel);
        void GetExtAlcFlatPowerCalCoefficients(ref RalleRa.DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG flatPowerCalCoefficents, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel);
        /// <summary>
        /// The external source is chosen by ID; the status result tells whether the filled struct
        /// is valid.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetExtSrcInfo(RalleRa.DspConst.EXTERNAL_SRCS id, ref RalleRa.DspConst.EXT_SOURCE_ID srcIDInfo);
        void GetFlatPowerCalCoefficients(ref RalleRa.DspConst.FLAT_PWR_CAL_CONFIG flatPowerCalCoefficents, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel);
        void GetLinearPowerCalCoefficients(ref RalleRa.DspConst.LINEAR_CAL_CONFIG linearPowerCalCoefficient, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel);
        int GetLOHighBandRevNumber();
        /// <summary>
        /// The size parameter goes with the pass-through struct filled through ref.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetPassThroughMode(RalleRa.DspConst.PASS_THROUGH_ENUM type, ref RalleRa.DspConst.PASS_THROUGH_CONFIG passThruConfig, uint size);
        /// <summary>
        /// This overload also returns the sensor's maximum frequency in GHz and minimum frequency
        /// in kHz through ref; the other overload returns only the meter type.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetPowerMeterType(ref RalleRa.DspConst.POWER_METER_TYPE powerMeterType, ref int sensorMaxFreqInGHz, ref int sensorMinFreqInKHz);
        RalleRa.DspConst.STATUS_TYPE GetPowerMeterType(ref RalleRa.DspConst.POWER_METER_TYPE powerMeterType);
        void GetPretuneCal(ref RalleRa.DspConst.PRETUNE_CAL_COEFFICIENTS rtnVal);
        /// <summary>
        /// The SQM calibration type comes first and chooses which calibration is read.
        /// </summary>
        void GetSQMPowerCal(RalleRa.DspConst.START_FUNCTION sqmCalType, ref RalleRa.DspConst.SQM_CAL_CONFIG rtnVal);
        void GetTenMHzCal(ref RalleRa.DspConst.HWC_10MHZ_CAL_COEFF rtnVal);
        /// <summary>
        /// Has the same shape as GetExtSrcInfo but is named for use during initialization.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetExtSrcInfoOnInitialization(RalleRa.DspConst.EXTERNAL_SRCS id, ref RalleRa.DspConst.EXT_SOURCE_ID srcIDInfo);
        /// <summary>
        /// Takes the meter address and sensor type by value and returns only a status.
        /// </summary>
        RalleRa.DspConst.STATUS_TYPE GetELVAPowerMeterConfigStatus(uint address, int sensorType);
    }
}
