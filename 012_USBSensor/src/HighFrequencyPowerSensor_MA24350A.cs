/*
 * Configures the base sensor for model MA24350A, using the base BB driver, a VID/PID pair, the
 * frequency limits 10 to 50000, and the device ID that Connect opens.
 */
using System.Management;

using static AC_MiddleTierPublic.MTEnum;

namespace USBSensor
{
    class HighFrequencyPowerSensor_MA24350A : HighFrequencyUSBPowerSensor
    {
        public HighFrequencyPowerSensor_MA24350A(string deviceId) : base()
        {
            this._Model = "MA24350A";
            this._VID = "VID_0B5B";
            this._PID = "PID_FF82";
            this._MinFreqMHz = 10;
            this._MaxFreqMHz = 50000;
            this.DeviceId = deviceId;
        }
    }
}
