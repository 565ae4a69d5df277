using System;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Builds the single control byte. Bits 0-2 hold the port or index code, bits 3-5 the fan code
    /// (0x08 to 0x38), bit 6 the remote LED, and bit 7 comes from FrequencyReference.
    /// </summary>
    public class FTDIChipWriteData : IDisposable
    {
        #region Private fields

        /// <summary>
        /// XX12 Port
        /// </summary>
        private byte m_port12p = 0x02;

        /// <summary>
        /// XX22 Port
        /// </summary>
        private byte m_port22p = 0x03;

        /// <summary>
        /// XX14 Port
        /// </summary>
        private byte m_port14p = 0x01;

        /// <summary>
        /// XX24 Port
        /// </summary>
        private byte m_port24p = 0x02;

        /// <summary>
        /// XX34 Port
        /// </summary>
        private byte m_port34p = 0x03;

        /// <summary>
        /// XX44 Port
        /// </summary>
        private byte m_port44p = 0x04;

        /// <summary>
        /// Index Pulse Low value
        /// </summary>
        private byte m_indexLow = 0x05;

        /// <summary>
        /// Index Pulse High value
        /// </summary>
        private byte m_indexHigh = 0x06;

        /// <summary>
        /// Fan Off
        /// </summary>
        private byte m_fanState2 = 0x08;

        /// <summary>
        /// Fan Standard Speed
        /// </summary>
        private byte m_fanState3 = 0x10;

        /// <summary>
        /// Fan Low Speed
        /// </summary>
        private byte m_fanState4 = 0x18;

        /// <summary>
        /// Fan High Speed
        /// </summary>
        private byte m_fanState5 = 0x20;

        /// <summary>
        /// Fan Maintenance Speed
        /// </summary>
        private byte m_fanState6 = 0x28;

        /// <summary>
        /// Fan Warming Speed
        /// </summary>
        private byte m_fanState7 = 0x30;

        /// <summary>
        /// Fan Emergency Speed
        /// </summary>
        private byte m_fanState8 = 0x38;
        
        /// <summary>
        /// Byte Array containing instructions for FTDIChip.
        /// </summary>
        private byte[] m_writeData = new byte[1] { 0x00 };

        /// <summary>
        /// Member data member pointing to what port to drive.
        /// </summary>
        private DrivingPortNumber m_drivingPortNumber = DrivingPortNumber.Unassigned;

        /// <summary>
        /// Member data member for the fan state.
        /// </summary>
        private FanState m_FanState = FanState.Unassigned;

        /// <summary>
        /// Private field to hold the fan state bits.
        /// </summary>
        private byte m_fanState = 0x08;

        private byte m_fanState1 = 0x00;

        /// <summary>
        /// Private field to hold the value for the frequency Ref.
        /// </summary>
        private byte m_FreqReference = 0x80;

        /// <summary>
        /// Private field to hold value for remote LED.
        /// </summary>
        private bool m_remoteLED = false;
        /// <summary>
        /// Private field to hold value to reserved bit.
        /// </summary>
        private bool m_reserved = false;

        /// <summary>
        /// Private field to hold the value for reset state
        /// </summary>
        private byte m_resetData = 0x00;
        
        /// <summary>
        /// Private field to hold frequency calibration data
        /// </summary>
        private byte[] m_FrequencyCalData = new byte[1];



        /// <summary>
        /// Getting & Setting Frequnecy reference value
        /// </summary>
        public byte FrequencyReference
        {
            get { return m_FreqReference; }
            set { m_FreqReference = value; }
        }

        /// <summary>
        /// Getting & Setting Remote LED 
        /// </summary>
        public bool RemoteLED
        {
            get { return m_remoteLED; }
            set { m_remoteLED = value; }
        }

        private bool m_FrequencyCal = false;
        

        private bool m_indexState = false;
        private bool m_indexValue = false;
        #endregion

        #region Public fields

        /// <summary>
        /// Getting & Setting the driving port member
        /// </summary>
        public DrivingPortNumber DrivingPort
        {
            get { return m_drivingPortNumber; }
            set { m_drivingPortNumber = value; }
        }

        /// <summary>
        /// Getting & Setting fan state member
        /// </summary>
        public byte Fanstate
        {
            get { return m_fanState; }
            set { m_fanState = value; }
        }

        /// <summary>
        /// Getting & Setting the index state member
        /// </summary>
        public bool IndexState
        {
            get { return m_indexState; }
            set { m_indexState = value; }
        }

        /// <summary>
        /// Getting & Setting the index value member
        /// </summary>
        public bool IndexValue
        {
            get { return m_indexValue; }
            set { m_indexValue = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates an object for this class.
        /// </summary>
        public FTDIChipWriteData()
        {
            //
            // Default values
            //
            m_writeData[0] = 0x00;
            m_drivingPortNumber = DrivingPortNumber.Unassigned;
            m_FanState = FanState.Unassigned;
            m_FrequencyCalData[0] = 0xC6;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns the internal one-element array, the same instance on every call, so an earlier
        /// result changes when this is called again.
        /// </summary>
        public byte[] GetWriteData(byte fanState, bool useFanState)
        {
            CreateWriteData(fanState, useFanState);
            return m_writeData;
        }
        #endregion

        #region Private methods

        private void CreateWriteData(byte fanState, bool useFanState)
        {
            byte drivingPortNumber = 0x00;

            // An active index pulse replaces the port code: 0x06 when IndexValue is true, 0x05
            // when false.
            if (m_indexState == true)
            {
                drivingPortNumber = (m_indexValue == true) ?
                    m_indexHigh : m_indexLow;
            }
            else
            {
                GetDrivingPortNumber(out drivingPortNumber);

            }
            // When useFanState is false, the last stored Fanstate is reused. It starts at 0x08.
            if (useFanState == true)
            {
                Fanstate = fanState;
            }
            // Example: Port22p 0x03 with fan 0x10 gives 0x13. LED on gives 0x53, and frequency
            // reference 0x80 gives 0xD3.
            m_writeData[0] = (byte)(drivingPortNumber | Fanstate);
            // The LED bit is forced after port and fan are merged, so a fan value carrying bit 6
            // is overridden here.
            if (RemoteLED == false)
            {
                m_writeData[0] = (byte)(m_writeData[0] & 0xBF); 
            }
            else if (RemoteLED == true)
            {
                m_writeData[0] = (byte)(m_writeData[0] | 0x40); 
            }
            // The whole FrequencyReference byte is ORed in last, so any bit it holds stays set,
            // including bit 6 with the LED off. The default 0x80 always sets bit 7.
            m_writeData[0] = (byte)(m_writeData[0] | FrequencyReference); 
        }

        private void GetDrivingPortNumber(out byte drivingPort)
        {
            drivingPort = 0x00;

            switch (this.DrivingPort)
            {
                case DrivingPortNumber.Port12p:
                    // Port12p and Port24p both give 0x02, and Port22p and Port34p both give 0x03,
                    // so the byte alone does not tell these ports apart.
                    drivingPort = m_port12p;
                    break;

                case DrivingPortNumber.Port22p:
                    drivingPort = m_port22p;
                    break;
                    
                case DrivingPortNumber.Port14p:
                    drivingPort = m_port14p;
                    break;
                    
                case DrivingPortNumber.Port24p:
                    drivingPort = m_port24p;
                    break;
                    
                case DrivingPortNumber.Port34p:
                    drivingPort = m_port34p;
                    break;
                    
                case DrivingPortNumber.Port44p:
                    drivingPort = m_port44p;
                    break;
                    
                // AllPorts2p, AllPorts4p and Unassigned leave the port bits at 0.
                case DrivingPortNumber.AllPorts2p:
                case DrivingPortNumber.AllPorts4p:
                    break;
                default:
                    break;
            }
        }
        
        private void GetFanState(out byte fanState)
        {
            fanState = 0x00;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
