namespace AC_HamDefs
{
    /// <summary>
    /// The receiver channel of a differential noise-figure measurement, as the signal processor
    /// takes it in MEAS_CONFIG (32-bit).
    /// </summary>
    public enum DspChannelDC_DiffNoiseFigureRcvrChan32
    {
        RECEIVER_CHANNEL_DISABLED,
        RECEIVER_CHANNEL_CAL_SOURCE
    }

    /// <summary>
    /// The calibration method of a differential noise-figure measurement, as the signal processor
    /// takes it in MEAS_CONFIG (32-bit).
    /// </summary>
    public enum DspChannelDC_DiffNoiseFigureCalMethod32
    {
        CAL_METHOD_LAST_VALID_CAL
    }
}
