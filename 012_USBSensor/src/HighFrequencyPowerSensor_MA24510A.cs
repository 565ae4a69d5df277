using System.Management;

using static AC_MiddleTierPublic.MTEnum;

namespace USBSensor
{
    /// <summary>
    /// Configures model MA24510A on the GS sensor class, so it uses the GS driver and its commands,
    /// with PID_FF86 and the frequency limits 0.009 to 110000.
    /// </summary>
    class HighFrequencyPowerSensor_MA24510A : HighFrequencyGSUSBPowerSensor
    {
        public HighFrequencyPowerSensor_MA24510A(string deviceId)
            : base()
        {
            this._Model = "MA24510A";
            this._VID = "VID_0B5B";
            this._PID = "PID_FF86";
            this._MinFreqMHz = 0.009;
            this._MaxFreqMHz = 110000;
            this.DeviceId = deviceId;
        }
    }
}
