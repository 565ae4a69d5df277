/*
 * Declares the command side of the DSP interface. It starts, stops, holds and triggers DSP
 * functions and runs point or pulse programs on a channel. Start and Stop come in overloads that
 * add a channel, port, target power or time stamp. The generic Start and Stop forms take status
 * codes of any type, with an optional int or double value and time stamp.
 */
namespace AC_Ham
{
    using RalleRa;
    using System;
    using System.Runtime.InteropServices;

    public interface IDspExec
    {
        /// <summary>
        /// Runs the point program for one channel at one index with a status word; the DAC variant
        /// also sets an external analog DAC value.
        /// </summary>
        void ExecutePointProg(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint stataus);
        void ExecutePointProgAndExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint status, uint dac);
        /// <summary>
        /// The pulse variant adds continuous-pulse and pulse-leveling values.
        /// </summary>
        void ExecutePulseProg(RalleRa.DspConst.CHANNEL_TYPE channel, uint index, uint stataus, uint contPulse, uint pulseLeveling);
        void ExecuteExtAnalogDac(RalleRa.DspConst.CHANNEL_TYPE channel, uint dac);
        void Hold(RalleRa.DspConst.HOLD_FUNCTION value);
        void LoadedTenMHzCal(ValueType config);
        void Trigger();
        void UnHold(RalleRa.DspConst.UNHOLD_FUNCTION value);
        void Save10MHzDacNum(int dacNumber);
        /// <summary>
        /// The longest Start overload adds a port, a target power, a combiner-calibration flag
        /// marshalled as one byte, and a time stamp.
        /// </summary>
        void Start(RalleRa.DspConst.START_FUNCTION value, RalleRa.DspConst.CHANNEL_TYPE channel, RalleRa.DspConst.PORT_NUM_TYPE portNumber, float targetPower, [MarshalAs(UnmanagedType.U1)] bool IsCombinerCal, ValueType timeStamp);
        void Start(RalleRa.DspConst.START_FUNCTION value);
        void Start(RalleRa.DspConst.START_FUNCTION value, RalleRa.DspConst.CHANNEL_TYPE channel);
        void Start(RalleRa.DspConst.START_FUNCTION value, RalleRa.DspConst.CHANNEL_TYPE channel, RalleRa.DspConst.PORT_NUM_TYPE portNumber, float targetPower);
        void PresetMode(int isBegin);
        void CondorMode();
        void SendUseUSBPowerSensor(uint sensorModel, double maxFreq, uint setFreqDelay, uint getPowerDelay);
        void SendUseFundPowerCorrMsg();
        void SendEraseHardwareCal(uint moduleType, uint portNumber);
        void PowerResetDutAut(RalleRa.DspConst.DUT_AUT_FUNCTION value);
        void SpecialSingHold(RalleRa.DspConst.HOLD_FUNCTION value);
        /// <summary>
        /// The status types are generic, so any status and sub-status pair can be sent; the
        /// overloads differ only by an optional int or double value and time stamp.
        /// </summary>
        void StartGeneric<T, U>(T status, U subStatus);
        void StartGeneric<T, U>(T status, U subStatus, int value, ValueType timeStamp);
        void StartGeneric<T, U>(T status, U subStatus, double value, ValueType timeStamp);
        void StartGeneric<T, U>(T status, U subStatus, ValueType timeStamp);
        void StartGeneric<T, U>(T status, U subStatus, double value);
        void StartGeneric<T, U>(T status, U subStatus, int value);
        /// <summary>
        /// This overload carries a second sub-status of its own generic type.
        /// </summary>
        void StartGeneric<T, U, V>(T status, U subStatus, V subStatus2, int value, ValueType timeStamp);
        void StartHardwareCal(RalleRa.DspConst.START_FUNCTION value, ValueType timeStamp);
        /// <summary>
        /// One Stop overload also carries a DAC number; the other carries only the function.
        /// </summary>
        void Stop(RalleRa.DspConst.STOP_FUNCTION value, int dacNumber);
        void Stop(RalleRa.DspConst.STOP_FUNCTION value);
        void StopGeneric<T, U>(T status, U subStatus);
        /// <summary>
        /// The ten-megahertz start takes the DAC number and a time stamp.
        /// </summary>
        void StartTenMHz(RalleRa.DspConst.START_FUNCTION value, int dacNumber, ValueType timeStamp);
    }
}
