/*
 * Configures the base sensor for model MA24208A, using the base BB driver, a VID/PID pair, the
 * frequency limits 10 to 8000, and the device ID that Connect opens.
 */
using System.Management;

using static AC_MiddleTierPublic.MTEnum;

namespace USBSensor
{
    class HighFrequencyPowerSensor_MA24208A : HighFrequencyUSBPowerSensor
    {
        public HighFrequencyPowerSensor_MA24208A (string deviceId)  : base()
        {
            this._Model = "MA24208A";
            this._VID = "VID_0B5B";
            this._PID = "PID_FF82";
            this._MinFreqMHz = 10;
            this._MaxFreqMHz = 8000;
            this.DeviceId = deviceId;
        }
    }
}
