/*
 * Declares what one DSP measurement channel offers: its query, config and exec parts, sweep start
 * and stop, a frequency list, the point range and the measurement settings.
 */
namespace AC_IntCommonInterfaces
{
    using RalleRa;

    public interface IDspChannel
    {
        IDspQuery Query { get; }
        IDspConfig Config { get; }
        IDspExec Execute { get; }
        void StartSweep();
        void StopSweep();
        void SetFrequencyList(double[] frequencyList);
        int NumPoints { get; set; }
        int StartIndex { get; set; }
        int StopIndex { get; set; }
        int SweepCount { get; set; }
        RalleRa.DspConst.APP_STATE MeasurementType { get; set; }
        RalleRa.DspConst.CHANNEL_TYPE ChannelNumber { get; }
        /// <summary>
        /// Takes the measurement configuration as a raw byte stream rather than as a typed struct.
        /// </summary>
        void SetMeasurementConfig(byte[] byteStreamMsConfig);
    }
}
