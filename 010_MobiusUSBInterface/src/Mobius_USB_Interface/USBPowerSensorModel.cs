namespace Mobius_USB_Interface
{
    // This specialized sub-class handles the 6GHz USB power sensor
    class USBPowerSensor_MA24106A : USBPowerSensor
    {
        /// <summary>
        /// USBPowerSensor_MA24106A range is 50 MHz to 6000 MHz. Frequency limits are stored in MHz
        /// for every model.
        /// </summary>
        public USBPowerSensor_MA24106A()
            : base()
        {
            this.m_ModelNumber = "MA24106A";        // was KH_MA24106A
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFC9";
            this.m_minFrequencyMHz = 50;            // 50MHz based on Kitty Hawk spec(MA24106A_IM).pdf
            this.m_maxFrequencyMHz = 6000;          // 6GHz based on Kitty Hawk spec(MA24106A_IM).pdf            
        }
    }


    // This specialized sub-class handles the NI-5680 (50MHz to 6GHz) USB power sensor
    class USBPowerSensor_NI_USB_5680 : USBPowerSensor
    {
        /// <summary>
        /// NI parts use VID_3923. The other models in this file share VID_0B5B and differ only by
        /// PID.
        /// </summary>
        public USBPowerSensor_NI_USB_5680()
            : base()
        {
            this.m_ModelNumber = "NI USB 5680";
            this.m_SensorVID = "VID_3923";
            this.m_SensorPID = "PID_738C";
            this.m_minFrequencyMHz = 50;               // 50MHz based on http://www.ni.com/pdf/manuals/374141a.pdf
            this.m_maxFrequencyMHz = 6000;             // 6GHz based on http://www.ni.com/pdf/manuals/374141a.pdf
        }
    }


    // This specialized sub-class handles the 18GHz USB power sensor
    class USBPowerSensor_MA24118A : USBPowerSensor
    {
        public USBPowerSensor_MA24118A()
            : base()
        {
            this.m_ModelNumber = "MA24118A";        // was KH_MA24118A
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCB";
            this.m_minFrequencyMHz = 10;             // 10MHz based on Kitty Hawk spec(MA24118A_IM).pdf
            this.m_maxFrequencyMHz = 18000;          // 18GHz based on Kitty Hawk spec(MA24118A_IM).pdf            
        }
    }


    // This specialized sub-class handles the NI-5681 (10MHz to 18GHz) USB power sensor
    class USBPowerSensor_NI_USB_5681 : USBPowerSensor
    {
        /// <summary>
        /// USBPowerSensor_NI_USB_5681 range is 10 MHz to 18000 MHz, the same range as
        /// USBPowerSensor_MA24118A but with a different VID/PID pair.
        /// </summary>
        public USBPowerSensor_NI_USB_5681()
            : base()
        {
            this.m_ModelNumber = "NI USB 5681";
            this.m_SensorVID = "VID_3923";
            this.m_SensorPID = "PID_750C";
            this.m_minFrequencyMHz = 10;               // 10MHz based on http://www.ni.com/pdf/manuals/374161a.pdf
            this.m_maxFrequencyMHz = 18000;            // 18GHz based on http://www.ni.com/pdf/manuals/374161a.pdf
        }
    }


    // This specialized sub-class handles the 8GHz USB power sensor
    class USBPowerSensor_MA24108A : USBPowerSensor
    {
        public USBPowerSensor_MA24108A()
            : base()
        {
            this.m_ModelNumber = "MA24108A";        // was KH_MA24108A
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCE";
            this.m_minFrequencyMHz = 10;            // 10MHz based on spec
            this.m_maxFrequencyMHz = 8000;          // 8GHz based on spec            
        }
    }

    // This specialized sub-class handles the 26GHz USB power sensor
    class USBPowerSensor_MA24126A : USBPowerSensor
    {
        public USBPowerSensor_MA24126A()
            : base()
        {
            this.m_ModelNumber = "MA24126A";        // was KH_MA24126A
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCF";
            this.m_minFrequencyMHz = 10;          // 10MHz based on specs
            this.m_maxFrequencyMHz = 26000;       // 26GHz based on specs
        }
    }    
}
