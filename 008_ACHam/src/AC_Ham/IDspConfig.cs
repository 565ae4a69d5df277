/*
 * Declares the setter side of the DSP interface, one method per kind of configuration or
 * calibration sent to the DSP. Most members take their data as ValueType, so any boxed struct
 * compiles; whether it is the right struct is decided only by the implementation. The power
 * calibration setters also name a port, a channel, a pulse-update flag and an index, so one call
 * addresses one entry.
 */
namespace AC_Ham
{
    using RalleRa;
    using System;
    using System.Runtime.InteropServices;

    public interface IDspConfig
    {
        void ActiveChannel(ValueType config);
        void AnalogInCalConfig(ValueType config);
        void ApplyHardwareCal(ValueType config);
        void AuxIOConfig(ValueType config);
        void ChannelMeasurement(ValueType config);
        void ChannelMeasureTranslation(ValueType config);
        void ChannelSegSweepConfig(ValueType config);
        /// <summary>
        /// The external ALC, flat and linear power calibration setters share one signature: the
        /// data, the port, the channel, a pulsePowerUpdateOnly value and an index.
        /// </summary>
        void ExtAlcFlatPowerCalConfig(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void ExtAlcLinearPowerCalConfig(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void ExtAnalogOutInputConfig(ValueType config);
        /// <summary>
        /// The bool is marshalled as one byte, matching the U1 rule used for bools across these
        /// interop types.
        /// </summary>
        void ExtSourceConfig([MarshalAs(UnmanagedType.U1)] bool OnOff, RalleRa.DspConst.EXTERNAL_SRCS srcId);
        void FlatPowerCalConfig(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        void FrequencyIndex(ValueType config);
        void FrequencyList(ValueType config);
        void GainRanging(ValueType ifGrConfig);
        void GenChannelConfig(ValueType config);
        void InstrumentSettingConfig(ValueType config);
        void LinearPowerCalConfig(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.CHANNEL_TYPE channel, uint pulsePowerUpdateOnly, uint index);
        /// <summary>
        /// The loaded ALC calibration setters are chosen by port, frequency range type and module
        /// type.
        /// </summary>
        void LoadedAlcCal(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void LoadedAlcRFCal(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void LoadedAlcSrc2P1Cal(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.ALC_CAL_MODULE_TYPE moduleType);
        void LoadedAnalogInCal(ValueType config);
        void LoadedLOPowerCal(ValueType config, RalleRa.DspConst.FREQ_TYPE freqType, RalleRa.DspConst.LO_CAL_MODULE_TYPE moduleType);
        void LoadedAlcOffsetCal(ValueType config);
        void LoadedPretuneCal(ValueType config);
        void LoadedSqmPowerCal(RalleRa.DspConst.START_FUNCTION sqmCalType, ValueType config);
        /// <summary>
        /// The noise-figure coefficient loaders are chosen by measurement receiver channel.
        /// </summary>
        void LoadNoiseFigureCorrelatedCalCoef(ValueType config, RalleRa.DspConst.MEAS_CHANNEL_TYPE rcvrChan);
        void LoadNoiseFigureReceiverCalCoef(ValueType config, RalleRa.DspConst.MEAS_CHANNEL_TYPE rcvrChan);
        /// <summary>
        /// Phase coefficients are stored per port pair, chosen by the integer index.
        /// </summary>
        void LoadPhaseCalCoeff(int portPairIndex, ValueType config);
        void LoadPhaseOffsetList(ValueType config);
        void LoadPhaseCalFrequencyList(ValueType config);
        void LoadPowerOffsetList(ValueType config);
        void ModMMALCCalSetupConfig(ValueType config);
        void PhaseCalState(int phaseCalState);
        void PhaseList(ValueType config);
        void PhaseOffset(double phaseOffset);
        void PhaseOffsetListUseState(int phaseOffsetListUseState);
        /// <summary>
        /// Power index and power list are set per port.
        /// </summary>
        void PowerIndex(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port);
        void PowerList(ValueType config, RalleRa.DspConst.PORT_NUM_TYPE port);
        /// <summary>
        /// Passes the meter address and selection as unsigned values, together with the sensor's
        /// maximum frequency.
        /// </summary>
        void PowerMeterAddrConfig(uint PowerMeterAddress, uint PowerMeterSelection, double sensorMaxFreq);
        void PowerOffsetListUseState(int powerOffsetListUseState, int refport);
        void SendUSBPowerSensorPowerReading(double powerReading);
        void SetLOHighBandRevNumber(int revNum);
        void SystemHardware(ValueType config);
        /// <summary>
        /// The system measurement data is sent together with a separate frequency reference value.
        /// </summary>
        void SystemMeasurement(ValueType config, uint systemFreqRef);
    }
}
