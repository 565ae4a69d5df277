namespace Mobius_USB_Interface
{
	// This specialized sub-class handles the NI USB Power sensors which
    // one NI-5680 and  NI-5681
	class GPIBPowerMeterPowerSensorModel : GPIBPowerMeter
	{
        /// <summary>
        /// This subclass uses the same VID/PID as USBPowerSensor_MA24106A, not the NI 5680's
        /// VID_3923/PID_738C, although its model string says NI USB 5680.
        /// </summary>
        public GPIBPowerMeterPowerSensorModel()
            : base()
		{
            this.m_ModelNumber = "NI USB 5680";       // was KH_MA24106A
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFC9";
            this.m_minFrequencyMHz = 50;              // 50MHz based on http://www.ni.com/pdf/manuals/374141a.pdf
            this.m_maxFrequencyMHz = 6000;            // 6GHz based on http://www.ni.com/pdf/manuals/374141a.pdf
        }		
	}
}
