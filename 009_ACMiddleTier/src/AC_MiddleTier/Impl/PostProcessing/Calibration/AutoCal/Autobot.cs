using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using FTD2XX_NET;
using FT_STATUS = FTD2XX_NET.FTDI.FT_STATUS;
using FT_DEVICE_INFO_NODE = FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    /// <summary>
    /// Class that provides an interface to the AutoBot hardware
    /// </summary>
    internal class Autobot
    {
        #region Constants

        /// <summary>
        /// 10% band around each board ID voltage, for example 0.227 V plus or minus 0.0227 V.
        /// </summary>
        public const float BOARD_ID_TOLERANCE = 0.1f;                                  // Board ID tolerance

        public const float LOW_FREQ_2_PORT = (float)0.227;                             // 2 port low freq min voltage
        public const float HIGH_FREQ_2_PORT = 0.0f;                                    // 2 port high freq min voltage

        public const float LOW_FREQ_4_PORT = (float)0.101;                             // 4 port low freq min voltage
        public const float HIGH_FREQ_4_PORT = 0.0f;                                    // 4 port high freq min voltage

        public const int ADBUS = 0;
        public const int BDBUS = 1;
        public const int CDBUS = 2;
        public const int DDBUS = 3;
        public const int NUM_FTDI_DEVICES = 4;

        public const int FTDI_MAX_DRIVER_BUFFER_SIZE = 0x10000;                         // FTDI drivers have a max buffer size of 64k

        public const byte FREQUENCY_ID_MASK = 0xC0;
        public const uint TRYCOUNT = 100000;

        public const byte FLSHCS = 0x08;
        public const byte FLSHWP = 0x10;
        public const byte FLSHHLD = 0x20;
        public const byte ADCNV = 0x40;
        public const byte TEMPCS = 0x80;

        /// <summary>
        /// Bit bang configuration values
        /// </summary>
        public const byte ADBUS_BITBANG_CONFIG = 0xFB;
        public const byte BDBUS_BITBANG_CONFIG = 0x3F;
        public const byte CDBUS_BITBANG_CONFIG = 0xFF;
        public const byte DDBUS_BITBANG_CONFIG = 0xFF;

        /// <summary>
        /// Default bit values
        /// </summary>
        public const byte ADBUS_DEFAULT_VALUE = 0xF8;  
        public const byte BDBUS_DEFAULT_VALUE = 0x00;
        public const byte CDBUS_DEFAULT_VALUE = 0x00;
        public const byte DDBUS_DEFAULT_VALUE = 0x00;

        /// <summary>
        /// MPSSE constants
        /// </summary>
        public const byte MPSSE_LOOPBACK_ENABLED = 0x84;
        public const byte MPSSE_LOOPBACK_DISABLED = 0x85;

        public const byte MPSSE_DISABLE_DIVIDE_BY_5 = 0x8A;
        public const byte MPSSE_DISABLE_ADAPTIVE_CLOCKING = 0x97;
        public const byte MPSSE_DISABLE_3_PHASE_DATA_CLOCKING = 0x8D;
        public const byte MPSSE_FCLK_DIVISOR = 0x86;

        /// <summary>
        /// With divide-by-5 off, this divisor gives 60 MHz / ((1 + 2) * 2) = 10 MHz.
        /// </summary>
        public const uint MPSSE_FCLK_10MHZ = 0x0002;

        public const byte MPSSE_PIN_CONFIG = 0x80;

        public const byte MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE = 0x31;
        public const byte MPSSE_DATA_OUT_NEGATIVE_EDGE = 0x11;
        public const byte MPSSE_SEND_IMMEDIATE = 0x87;

        /// <summary>
        /// AD7694 expected # of bytes in return
        /// </summary>
        public const int EXPECTED_AD7694_BYTES = 2;

        /// <summary>
        /// AD7814 expected # of bytes in return
        /// </summary>
        public const int EXPECTED_AD7814_BYTES = 2;

        /// <summary>
        /// S25FL256S parameters
        /// </summary>
        public const uint S25FL256S_HIGHER_SECTOR_START_ADDRESS = 0x000020000;
        public const uint S25FL256S_LOWER_SECTOR_SIZE = 0x00001000;                   // 4K
        public const uint S25FL256S_HIGHER_SECTOR_SIZE = 0x00010000;                  // 64K
        public const uint S25FL256S_NUM_HIGHER_SECTORS = 0x000001FE;
        public const uint S25FL256S_PAGE_SIZE = 0x00000100;
        /// <summary>
        /// 64K / 256 = 256 pages per higher sector.
        /// </summary>
        public const uint S25FL256S_NUM_PAGES_PER_HIGHER_SECTOR = S25FL256S_HIGHER_SECTOR_SIZE / S25FL256S_PAGE_SIZE;
        public const uint S25FL256S_NUM_FTDI_BUFFERS_PER_HIGHER_SECTOR = 0x00000020;
        public const uint S25FL256S_SERIAL_NUMBER_ADDRESS = 0x00000000;               // Holds the unique serial number of the board
        /// <summary>
        /// Addresses of 0x1000 and above are in the scratchpad area. The serial number sits in the
        /// 4K sector at 0.
        /// </summary>
        public const uint S25FL256S_NEXT_ADDRESS = 0x00001000;                        // Well >= address that should be continued
        public const uint S25FL256S_SCRATCHPAD_SECTOR_START_ADDRESS = 0x00002000;     // Write/read extended data
        public const uint MAX_AUTOCAL_FILE_SIZE = 0x00640000;                         // 6.25 Mbytes
        public const uint MAX_POWERCAL_FILE_SIZE = 0x00640000;                        // 6.25 Mbytes
        /// <summary>
        /// Each calibration region spans 0x640000 bytes, so the four regions lie back to back:
        /// 0x020000 + 0x640000 = 0x660000, and so on up to 0x12E0000.
        /// </summary>
        public const uint FACTORY_AUTOCAL_START_ADDR = 0x00020000;
        public const uint USER_AUTOCAL_START_ADDR = 0x00660000;
        public const uint FACTORY_POWERCAL_START_ADDR = 0x00CA0000;
        public const uint USER_POWERCAL_START_ADDR = 0x012E0000;

        /// <summary>
        /// Status register 1 expected # of bytes in return
        /// </summary>
        public const int EXPECTED_SR1_BYTES = 0x00000001;

        /// <summary>
        /// S25FL256S opcodes
        /// </summary>
        public const byte WIP = 0x01;                                                 // Write operation on-going on WIP
        public const byte WEL = 0x02;
        public const byte BP0 = 0x04;
        public const byte BP1 = 0x08;
        public const byte BP2 = 0x10;
        public const byte E_ERR = 0x20;                                               // Indicates some error from previous erase
        public const byte P_ERR = 0x40;                                               // Indicates some error from previous program
        public const byte SRWD = 0x80;

        public const byte WREN = 0x06;                                                // Opcode to write enable in the SPI FLASH
        public const byte WRDI = 0x04;                                                // Opcode to write disable in the SPI FLASH
        public const byte PP4 = 0x12;                                                 // Opcode for page program in the SPI FLASH
        public const byte P4E4 = 0x21;                                                // Opcode for page erase on the SPI FLASH
        public const byte SE4 = 0xDC;                                                 // Opcode to sector erase in the SPI FLASH
        public const byte BE = 0x60;                                                  // Opcode to bulk erase in the SPI FLASH
        public const byte READ4 = 0x13;                                               // Opcode to read in the SPI FLASH
        public const byte RDSR1 = 0x05;                                               // Opcode to read status register 1 in the SPI FLASH
        public const byte RESET = 0xF0;                                               // Opcode to reset in the SPI FLASH
        public const byte CLSR = 0x30;                                                // Opcode to clear the status register 1


        /// <summary>
        /// Detector Diode constants
        /// </summary>
        // I/O Constants
        public const byte PM34 = 0x01;
        public const byte PM23 = 0x02;
        public const byte IDPM = 0x04;
        public const byte DETTST = 0x08;
        public const byte LED_G = 0x10;
        public const byte LED_Y = 0x20;

        // Port 2 (ACPORTB) Constants
        public const byte OSLT21 = 0x01;
        public const byte OSLT22 = 0x02;
        public const byte T22 = 0x04;
        public const byte T21 = 0x08;
        public const byte T12 = 0x10;
        public const byte T11 = 0x20;
        public const byte OSLT12 = 0x40;
        public const byte OSLT11 = (byte)0x80;

        // Port 4 (ACPORTD) Constants
        public const byte OSLT42 = 0x01;
        public const byte OSLT41 = 0x02;
        public const byte T42 = 0x04;
        public const byte T41 = 0x08;
        public const byte T32 = 0x10;
        public const byte T31 = 0x20;
        public const byte OSLT31 = 0x40;
        public const byte OSLT32 = (byte)0x80;

        /// <summary>
        /// Autocal Port Switch Map
        /// </summary>
        // Port 1 Autocal Devices
        public const UInt16 PORTA_OPEN = 0x40C0;
        public const UInt16 PORTA_SHORT = 0x4040;
        public const UInt16 PORTA_LOAD = 0x4080;

        // Port 2 Autocal Devices
        public const UInt16 PORTB_OPEN = 0x4082;
        public const UInt16 PORTB_SHORT = 0x4083;
        public const UInt16 PORTB_LOAD = 0x4080;

        // Port 3 Autocal Devices
        public const UInt16 PORTC_OPEN = 0xC080;
        public const UInt16 PORTC_SHORT = 0x8080;
        public const UInt16 PORTC_LOAD = 0x4080;

        // Port 4 Autocal Devices
        public const UInt16 PORTD_OPEN = 0x4180;
        public const UInt16 PORTD_SHORT = 0x4380;
        public const UInt16 PORTD_LOAD = 0x4080;

        // Autocal Thru Paths
        public const UInt16 PORTA_PORTB = 0x0009;
        public const UInt16 PORTA_PORTC = 0x1010;
        public const UInt16 PORTA_PORTD = 0x0630;

        public const UInt16 PORTB_PORTC = 0x3005;
        public const UInt16 PORTB_PORTD = 0x0E0D;

        public const UInt16 PORTC_PORTD = 0x0A00;

        /// <summary>
        /// Power Detector Port Switch Map
        /// </summary>
        public const UInt32 PORTA_POWER = 0x002000;
        public const UInt32 PORTB_POWER = 0x000102;
        public const UInt32 PORTC_POWER = 0x200003;
        public const UInt32 PORTD_POWER = 0x020001;

        public const UInt32 PORTA_DETECTOR_TEST = 0x48A808;
        public const UInt32 PORTB_DETECTOR_TEST = 0x48800A;
        public const UInt32 PORTC_DETECTOR_TEST = 0x68880B;
        public const UInt32 PORTD_DETECTOR_TEST = 0x408809;

        /// <summary>
        /// Pass limits for the diode test difference are NOM_DET_DIODE_VOLTAGE_SHORT and
        /// NOM_DET_DIODE_VOLTAGE_OPEN below.
        /// </summary>
        public const float NOMINAL_DETECTOR_DIODE_TEST_VOLTAGE = 0.015f;               // nominal test voltage of detector (i.e. when DTEST is on but no output open, short, or load applied)
        public const float DETECTOR_DIODE_TEST_VOLTAGE_TOLERANCE = 0.50f;               // detector diode test voltage tolerance (+/- 50%)

        /// <summary>
        /// Nominal Detector Diode Voltages during Detector Diode Testing
        /// </summary>
        public const float NOM_DET_DIODE_VOLTAGE_SHORT = 0.001f;
        public const float NOM_DET_DIODE_VOLTAGE_OPEN = 0.095f;

        #endregion

        #region Extern FTD2xx library calls

        /// <summary>
        /// Extern call to SPI_GetNumChannels from FTDI C libMPSSE library
        /// </summary>
        [DllImport("libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern uint SPI_GetNumChannels(ref uint numChannels);

        [DllImport("libMPSSE.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern uint Init_libMPSSE();

        [DllImport("FTD2XX.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern uint FT_CreateDeviceInfoList(ref uint numChannels);

        #endregion

        #region Private Members

        private bool bStop;
        private uint uiCounter;
        private bool autobotInit;

        // Installation cal constants
        private uint serialNumber;
        private uint frequencyID;
        private float boardID;

        private uint numPorts;

        private bool loop = true;

        /// <summary>
        /// 64K is the driver's maximum buffer size. Most command buffers are allocated at this size
        /// per call, although only a few bytes are used.
        /// </summary>
        private byte[] pTempBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        private FTDI[] m_ftdiDevice = null;
        private IDictionary<VNA_PORT_NUMBER, AUTO_CAL_PORT> autoCalPortMapCollection;

        private float temperatureC;

        /// <summary>
        /// FTDI return status for the last method called.
        /// </summary>
        private FT_STATUS ftStatus;
        private uint uiNumBytesWritten;
        private uint uiNumBytesToWrite;
        private uint uiNumBytesToRead;
        private uint uiRxQueue;
        private uint uiClockDivisor = 0x0002; // for 10MHz
        private uint uiNumbBytesRead;
        private byte bBitMode;
        private uint ftdiDeviceCount;

        /// <summary>
        /// Support variables for small FTDI device byte actions, only 1 byte will be affected
        /// </summary>
        byte bByte;

        AUTOCAL_DATA autocalData;

        Stopwatch stopWatch;

        private abPowerMeter abPowerMeter;

        private bool bDevRemoved;
        #endregion

        #region Destructor

        public Autobot()
        {
            this.abPowerMeter = new abPowerMeter();

        }

        /// <summary>
        /// Destructor, closes all FTDI devices.
        /// </summary>
        ~Autobot()
        {
            // Closes the FTDI channels when the object is finalized, if init succeeded.
            CloseConnections();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Autobot's serial number
        /// </summary>
        public uint SerialNumber
        {
            get
            {
                // Reads flash on every access. The FTDI status is not checked, so on failure the
                // cached field keeps its previous contents.
                FlashReadWord(S25FL256S_SERIAL_NUMBER_ADDRESS, 4, ref serialNumber);
                return serialNumber;
            }
            set
            {
                // A failed write clears the cached value to 0 instead of keeping the old one.
                if (FlashWriteWord(S25FL256S_SERIAL_NUMBER_ADDRESS, 4, value) != FT_STATUS.FT_OK)
                {
                    serialNumber = 0;
                }
                else
                {
                    serialNumber = value;
                }
            }
        }

        /// <summary>
        /// Frequency ID ( 00 => 11GHz, 10 => 18GHz)
        /// </summary>
        public uint FrequencyID
        {
            get
            {
                // Device 1 is BDBUS. Only bits 7:6 (mask 0xC0) are kept, so the value is 0x00,
                // 0x40, 0x80 or 0xC0, not 0..3.
                BitBangRead(1, ref bByte);
                frequencyID = (uint)(bByte & FREQUENCY_ID_MASK);
                return frequencyID;
            }
        }

        /// <summary>
        /// Board Unplugged Test, normally set @ 0.227, unplugged = 0, 4 port = 0.101
        /// </summary>
        public float BoardID
        {
            get
            {
                float boardIDVoltage = 0.0f;

                // First read the Board Status value
                BitBangRead(1, ref bByte);

                // Set the IDPM to high before reading ADC
                BitBangWrite(1, 4);

                // Now read ADC
                ReadADC(ref boardIDVoltage);

                // Re-Configure dbus
                BitBangWrite(1, (byte)(bByte & 0xFF));

                // Voltage bands with a 10% tolerance. 2-port low frequency is anything at or above
                // 0.227 * 0.9 = 0.2043 V, with no upper bound. 4-port is 0.0909 to 0.1111 V. Both
                // high-frequency constants are 0, so their windows collapse to exactly 0.0 V. That
                // makes 0 mean both a high-frequency board and no match.
                if (boardIDVoltage >= (LOW_FREQ_2_PORT - (LOW_FREQ_2_PORT * BOARD_ID_TOLERANCE)))
                {
                    // Set # ports to 2
                    boardID = LOW_FREQ_2_PORT;
                }
                else if ((boardIDVoltage >= (LOW_FREQ_4_PORT - (LOW_FREQ_4_PORT * BOARD_ID_TOLERANCE))) && (boardIDVoltage <= (LOW_FREQ_4_PORT + (LOW_FREQ_4_PORT * BOARD_ID_TOLERANCE))))
                {
                    // Set # ports to 4
                    boardID = LOW_FREQ_4_PORT;
                }
                else if ((boardIDVoltage >= (HIGH_FREQ_2_PORT - (HIGH_FREQ_2_PORT * BOARD_ID_TOLERANCE))) && (boardIDVoltage <= (HIGH_FREQ_2_PORT + (HIGH_FREQ_2_PORT * BOARD_ID_TOLERANCE))))
                {
                    // Set # ports to 2
                    boardID = HIGH_FREQ_2_PORT;
                }
                else if ((boardIDVoltage >= (HIGH_FREQ_4_PORT - (HIGH_FREQ_4_PORT * BOARD_ID_TOLERANCE))) && (boardIDVoltage <= (HIGH_FREQ_4_PORT + (HIGH_FREQ_4_PORT * BOARD_ID_TOLERANCE))))
                {
                    // Set # ports to 4
                    boardID = HIGH_FREQ_4_PORT;
                }
                else
                {
                    boardID = 0;
                }

                return boardID;
            }
        }

        /// <summary>
        /// Get the number of ports configured in this hardware unit
        /// </summary>
        public uint NumPorts
        {
            get
            {
                return numPorts;
            }
        }

        public void MapPort(VNA_PORT_NUMBER vnaPort, AUTO_CAL_PORT autoCalPort)
        {
            // Later calls for the same VNA port replace the earlier mapping. InitAutobot must have
            // created the dictionary first.
            autoCalPortMapCollection[vnaPort] = autoCalPort;
        }


        public IDictionary<VNA_PORT_NUMBER, AUTO_CAL_PORT> AutoCalPortMapCollection
        {
            get
            {
                return autoCalPortMapCollection;
            }
        }

        public bool SwitchCalComponent(VNA_PORT_NUMBER uiPort, CAL_DEVICE uiDevice, VNA_PORT_NUMBER uiPortThru)
        {
            // Returns false when the VNA port has not been mapped. For THRU, uiPortThru must also
            // be mapped, or the dictionary indexer throws KeyNotFoundException.
            if (autoCalPortMapCollection.ContainsKey(uiPort))
            {
                if (uiDevice == CAL_DEVICE.THRU)
                {
                    // A source and destination pair with no matching branch in SwitchAutoCalThru
                    // still pulses the strobe and reports success.
                    ftStatus = this.SwitchAutoCalThru(autoCalPortMapCollection[uiPort], autoCalPortMapCollection[uiPortThru]);
                }
                else
                {
                    switch (autoCalPortMapCollection[uiPort])
                    {
                        case AUTO_CAL_PORT.ACPORTA:
                            ftStatus = this.SwitchAutoCalPortA(uiDevice);
                            break;

                        case AUTO_CAL_PORT.ACPORTB:
                            ftStatus = this.SwitchAutoCalPortB(uiDevice);
                            break;

                        case AUTO_CAL_PORT.ACPORTC:
                            ftStatus = this.SwitchAutoCalPortC(uiDevice);
                            break;

                        case AUTO_CAL_PORT.ACPORTD:
                            ftStatus = this.SwitchAutoCalPortD(uiDevice);
                            break;

                        default:
                            return false;
                    }
                }

                if (ftStatus == FT_STATUS.FT_OK)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Gets the temperature C from the diode sensor D6
        /// </summary>
        public float TemperatureC
        {

            get
            {
                byte[] bBDBus = new byte[1];
                byte[] bCDBus = new byte[1];
                byte[] bDDBus = new byte[1];

                // Store state of each bus
                DataBusStore(ref bBDBus[0], ref bCDBus[0], ref bDDBus[0]);

                byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

                // READ AD7814 - BUFFER MODE

                byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

                // Init variables
                uiNumBytesToWrite = 0;

                // Read the port data in preperation to setting the value
                ftStatus = m_ftdiDevice[ADBUS].GetPinStates(ref bBitMode);

                // Set the value
                opcodeBuffer[uiNumBytesToWrite++] = 0x80;
                // Temperature sensor chip select goes low for the transfer, while the other ADBUS
                // pins keep their current levels.
                opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~TEMPCS));
                opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;//0xFb;
                // Length 0x0001 + 1 = 2 bytes are exchanged. The two bytes clocked out are 0xFF
                // and 0x0C, and the two clocked in are the sensor reading.
                opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
                opcodeBuffer[uiNumBytesToWrite++] = 0x01;
                opcodeBuffer[uiNumBytesToWrite++] = 0x00;
                opcodeBuffer[uiNumBytesToWrite++] = 0xFF;
                opcodeBuffer[uiNumBytesToWrite++] = 0x0C;
                // TEMPCS has the same value as MPSSE_PIN_CONFIG (0x80), so this byte acts as the
                // set-pins command. The next two bytes are its value and its direction mask, which
                // raise the temperature sensor's chip select again.
                opcodeBuffer[uiNumBytesToWrite++] = TEMPCS;                             // toggle CS
                opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | TEMPCS);		             // restore pin state
                opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

                if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
                {
                    // On an FTDI error the status code is returned as the temperature. The bus
                    // state saved above is not restored on this path.
                    return (int)ftStatus;
                }

                uiNumBytesToWrite = 0;
                uiCounter = 0;

                if ((ftStatus = PollReceiveBuffer(ADBUS, EXPECTED_AD7814_BYTES)) != FT_STATUS.FT_OK)
                {
                    return (int)ftStatus;
                }

                if ((ftStatus = m_ftdiDevice[ADBUS].Read(readBuffer, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
                {
                    return (int)ftStatus;
                }

                // Reverse Endianness
                Array.Reverse(readBuffer, 0, EXPECTED_AD7814_BYTES);

                // Convert to UInt
                UInt16 uiTemp = BitConverter.ToUInt16(readBuffer, 0);

                // Right shift by 5 and take 10 most significat bits.
                uiTemp = (UInt16)((uiTemp >> 5) & 0x03FF);

                //
                // 10 bits in 2's complement format.
                //
                if (uiTemp < 509)
                {
                    temperatureC = (float)(uiTemp * 0.25);
                }
                else
                {
                    temperatureC = (float)(((1023 - uiTemp + 1) * 0.25) * -1);
                }

                // Re-store state of each bus
                DataBusRestore(bBDBus[0], bCDBus[0], bDDBus[0]);

                return temperatureC;
            }
        }

        /// <summary>
        /// Gets the Autocal Data, must perform a self test before trying to read
        /// </summary>
        public AUTOCAL_DATA AutocalData
        {
            get
            {
                return autocalData;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Self test used at initialization
        /// </summary>
        public bool SelfTest(out AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestReport stReport)
        {
            bool bOverallTest = true;
            float fTemp = 0;
            Random random = new Random();                     // Create Random Object
            uint uiRandom = (uint)random.Next();              // Generate Test Data
            uint uiFlashRead = 0;

            bool bFlashTest = true;

            // Port Test Stuff
            bool[] bPortPass = new bool[4];
            bool bOverallPortTest = true;
            string sBadGoodPart = "";

            // General Diode Test Voltage
            float fDiodeVoltage = 0;

           
            // Init Outputs
            stReport = new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestReport();

            ///////////// Start Testing /////////////

            // Board ID (Unit Plugged) test
            // Leave as initial test
            if (BoardID == 0.0)
            {
                bOverallTest = false;
            }
            // append to report info
            stReport.BoardID = BoardID;

            // Set report Temperature
            fTemp = TemperatureC;
            stReport.CurrentTemperature = fTemp;

            // Flash Test
            // Write 
            if ((ftStatus = FlashWriteWord(S25FL256S_SCRATCHPAD_SECTOR_START_ADDRESS, 4, uiRandom)) != FT_STATUS.FT_OK)
            {
                bFlashTest = false;
                sBadGoodPart += "Write Failed";
                bOverallTest = false;
            }
            // Read
            if ((ftStatus = FlashReadWord(S25FL256S_SCRATCHPAD_SECTOR_START_ADDRESS, 4, ref uiFlashRead)) != FT_STATUS.FT_OK)
            {
                bFlashTest = false;
                sBadGoodPart += ", Read Failed";
                bOverallTest = false;
            }
            // Compare
            if (uiFlashRead != uiRandom)
            {
                bFlashTest = false;
                sBadGoodPart += ", Compare Failed";
                bOverallTest = false;
            }
            // Append test report info
            stReport.AddTestResults(new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("Flash Test", bFlashTest, sBadGoodPart));



           // Force a detector diode test on all 4 ports
#region Run Diode Test

        AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem stDiodeTest = new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("OverallDetectorDiodeTest", bOverallPortTest, "Check subitems for details");
            
            ///////////// Port B Check
            if (TestDetectorDiode(AUTO_CAL_PORT.ACPORTB, ref fDiodeVoltage) == true)
                bPortPass[1] = true;
            else
            {
                bPortPass[1] = false;
                bOverallPortTest = false;
            }
            // Add to subtest
            stDiodeTest.AddSubItem(new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("DiodeB", bPortPass[1], fDiodeVoltage.ToString()));

            ///////////// Port C Check
            if (TestDetectorDiode(AUTO_CAL_PORT.ACPORTC, ref fDiodeVoltage) == true)
                bPortPass[2] = true;
            else
            {
                bPortPass[2] = false;
                bOverallPortTest = false;
            }
            // Add to subtest
            stDiodeTest.AddSubItem(new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("DiodeC", bPortPass[2], fDiodeVoltage.ToString()));

            ///////////// Check for 4 port support, otherwise skip
            if ((boardID == LOW_FREQ_4_PORT) || (boardID == 0))
            {
                if (TestDetectorDiode(AUTO_CAL_PORT.ACPORTA, ref fDiodeVoltage) == true)
                    bPortPass[0] = true;
                else
                {
                    bPortPass[0] = false;
                    bOverallPortTest = false;
                }
                // Add to subtest
                stDiodeTest.AddSubItem(new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("DiodeA", bPortPass[0], fDiodeVoltage.ToString()));


                if (TestDetectorDiode(AUTO_CAL_PORT.ACPORTD, ref fDiodeVoltage) == true)
                    bPortPass[3] = true;
                else
                {
                    bPortPass[3] = false;
                    bOverallPortTest = false;
                }
                // Add to subtest
                stDiodeTest.AddSubItem(new AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal.SelfTestItem("DiodeD", bPortPass[3], fDiodeVoltage.ToString()));

            }
            // Append test report info
            stDiodeTest.TestResult = bOverallPortTest;
            stReport.AddTestResults(stDiodeTest);
#endregion

            // A single fail * will * cause overall fail
            if (bOverallPortTest == false)
            {
                // Force overall fail
                bOverallTest = false;
            }



            return bOverallTest;
        }

        public bool TestDetectorDiode(AUTO_CAL_PORT uiPort, ref float fTestVoltage)
        {
            uint uiData = 0;                        // Write value
            float fLoadVolts = 0;                   // Load 
            float fOutputVolts = 0;                 // Open Short each iteration
            float fTempVoltage = 0;
            float fDiodeTestVoltage = 0;
            bool fDetectorDiodeHard = true;           // Opposite to check if we are in "Detector Diode" soft 0 hard 1 mode 
            int iCount = 25;                       // Read ADC 25 times and get average 
            int ii = 0;

            byte[] bBDBus = new byte[1];
            byte[] bCDBus = new byte[1];
            byte[] bDDBus = new byte[1];

            // Store state of each bus
            DataBusStore(ref bBDBus[0], ref bCDBus[0], ref bDDBus[0]);

            // Setup load condition
            if (SwitchCalComponent((VNA_PORT_NUMBER)uiPort, CAL_DEVICE.LOAD, (VNA_PORT_NUMBER)uiPort) == false)
            {
                // An early return leaves fTestVoltage unchanged and skips the bus restore.
                return false;
            }

            // Take 'iCount' number of measurements
            for (ii = 0; ii < iCount; ii++)
            {
                ReadADC(ref fTempVoltage);
                fLoadVolts += fTempVoltage;
                fTempVoltage = 0;
            }
            fTempVoltage = 0;

            // Calculate the average
            fLoadVolts /= iCount;

            // Setup Detector Diode Test
            switch (uiPort)
            {
                case AUTO_CAL_PORT.ACPORTA:
                {
                    uiData = PORTA_DETECTOR_TEST;

                    break;
                }

                case AUTO_CAL_PORT.ACPORTB:
                {
                    uiData = PORTB_DETECTOR_TEST;

                    break;
                }

                case AUTO_CAL_PORT.ACPORTC:
                {
                    uiData = PORTC_DETECTOR_TEST;

                    break;
                }

                case AUTO_CAL_PORT.ACPORTD:
                {
                    uiData = PORTD_DETECTOR_TEST;

                    break;
                }

                default:
                    return false;
            }

            // Output to switch
            //
            // Port 1
            if ((ftStatus = this.BitBangWrite(3, (byte)(uiData >> 16 & 0xFF))) != FT_STATUS.FT_OK)
            {
                return false;
            }

            // Port 2
            if ((ftStatus = this.BitBangWrite(2, (byte)(uiData >> 8 & 0xFF))) != FT_STATUS.FT_OK)
            {
                return false;
            }

            // Port 3
            if ((ftStatus = this.BitBangWrite(1, (byte)(uiData & 0xFF))) != FT_STATUS.FT_OK)
            {
                return false;
            }

            // Take 'iCount' number of measurements
            for (ii = 0; ii < iCount; ii++)
            {
                ReadADC(ref fTempVoltage);
                fDiodeTestVoltage += fTempVoltage;
                fTempVoltage = 0;
            }

            // Calculate the average
            fTestVoltage = fDiodeTestVoltage / iCount;

            // Calculate the voltage, we expect the detector diode voltage to be a few mV
            fOutputVolts = fTestVoltage - fLoadVolts;

            DataBusRestore(bBDBus[0], bCDBus[0], bDDBus[0]);

            // Check hardcoded cals against some value window
            if ((fOutputVolts < NOM_DET_DIODE_VOLTAGE_SHORT) || (fOutputVolts > NOM_DET_DIODE_VOLTAGE_OPEN))
            {
                // Fail the port switch
                fDetectorDiodeHard = false;
            }

            return fDetectorDiodeHard;
        }

        public bool RawPortVoltage(VNA_PORT_NUMBER uiPort, ref float fPortVoltage, int iNumAverages)
        {
            float fTempVoltage = 0;
            float fTotalVoltage = 0;

            // Switch port detector connection to port
            if ((ftStatus = switchPortPowerDetect(uiPort)) != FT_STATUS.FT_OK)
            {
                return false;
            }

            // Measure ADC
            for (int ii = 0; ii < iNumAverages; ii++)
            {
                ReadADC(ref fTempVoltage);
                fTotalVoltage += fTempVoltage;
                fTempVoltage = 0;
            }

            // With iNumAverages 0 the loop is skipped and the result is 0f / 0, which is NaN.
            fPortVoltage = fTotalVoltage / iNumAverages;

            return true;
        }

        public bool PortPower(VNA_PORT_NUMBER uiPort, ref float fPortPower)
        {
            float fLoadVolts = 0;
            float fTempVoltage = 0;
            float fDetectorVoltage = 0;
            float fOneMeasVolts = 0;
            int iCount = 10;
            int ii = 0;
            bool bGood = true;
            byte bBDBus = 0, bCDBus = 0, bDDBus = 0;

            // Store state of each bus
            DataBusStore(ref bBDBus, ref bCDBus, ref bDDBus);

            // Setup load condition
            if (SwitchCalComponent(uiPort, CAL_DEVICE.LOAD, uiPort) == false)
            {
                bGood = false;
            }

            // Take 'iCount' number of measurements
            for (ii = 0; ii < iCount; ii++)
            {
                ReadADC(ref fTempVoltage);
                fLoadVolts += fTempVoltage;
                fTempVoltage = 0;
            }
            fTempVoltage = 0;

            // Calculate the average
            fLoadVolts /= iCount;

            // Select port (15:13) => 010
            if ((ftStatus = switchPortPowerDetect(uiPort)) != FT_STATUS.FT_OK)
            {
                bGood = false;
            }

            // Take 'iCount' number of measurements
            for (ii = 0; ii < iCount; ii++)
            {
                ReadADC(ref fTempVoltage);
                fDetectorVoltage += fTempVoltage;
                fTempVoltage = 0;
            }

            // Calculate the average
            fOneMeasVolts = (fDetectorVoltage / iCount) - fLoadVolts;

            // The temperature must be set before Calibrate, which uses CurrentTempC for the
            // conversion. Reading it also does its own bus store and restore.
            abPowerMeter.CurrentTempC = TemperatureC;

            abPowerMeter.Calibrate(fOneMeasVolts, ref fPortPower);

            DataBusRestore(bBDBus, bCDBus, bDDBus);

            return bGood;
        }

        public bool LEDControl(LED_STATE ledState)
        {
            int currentMask = 0;
            byte readByte = 0;

            // Using the ADBUS to control the LEDs, step 1, read it
            BitBangRead(1, ref readByte);

            // Now clear the LED bits and set appropriately
            switch (ledState)
            {
                case LED_STATE.LED_OFF:
                    currentMask = (LED_G | LED_Y);
                    // ~ on an int gives a wide mask. Casting it to byte keeps only the low 8 bits,
                    // for example ~0x30 becomes 0xCF.
                    currentMask = ~currentMask;
                    readByte &= (byte)currentMask;
                    break;

                case LED_STATE.LED_GREEN:
                    currentMask = LED_Y;
                    currentMask = ~currentMask;
                    readByte &= (byte)currentMask;
                    readByte |= LED_G;
                    break;

                case LED_STATE.LED_YELLOW:
                    currentMask = LED_G;
                    currentMask = ~currentMask;
                    readByte &= (byte)currentMask;
                    readByte |= LED_Y;
                    break;

                default:
                    return false;
            }

            // Output to ADBUS
            if ((ftStatus = BitBangWrite(1, readByte)) != FT_STATUS.FT_OK)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Private Methods

/// <summary>
/// Initialization of the Autobot, call before any API calls
/// </summary>
/// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
internal FT_STATUS InitAutobot()
{
    // A second call returns at once. CloseConnections resets this flag so that init can run again.
    if (autobotInit == true)
        return FT_STATUS.FT_OK;

    // Initialize FTDI devices
    if ((ftStatus = this.OpenConnections()) != FT_STATUS.FT_OK)
    {
        return ftStatus;
    }

    // For some reason we weren't removed yet
    bDevRemoved = false;

    // Configure FTDI Adbus to Multi-Protocol Synchronous Serial Engine
    if ((ftStatus = this.ConfigureMPSSE(ADBUS, SerialProtocol.SPI)) != FT_STATUS.FT_OK)
    {
        CloseConnections();
        return ftStatus;
    }

    // Configure FTDI Bdbus to Bit Bang Mode
    this.ConfigureBitBang(BDBUS, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG, BDBUS_BITBANG_CONFIG, BDBUS_DEFAULT_VALUE);

    // Configure FTDI Cdbus to Bit Bang Mode
    this.ConfigureBitBang(CDBUS, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG, CDBUS_BITBANG_CONFIG, CDBUS_DEFAULT_VALUE);

    // Configure FTDI Ddbus to Bit Bang Mode
    this.ConfigureBitBang(DDBUS, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG, DDBUS_BITBANG_CONFIG, DDBUS_DEFAULT_VALUE);

    // Test board ID
    if (BoardID == 0) {
                CloseConnections();
                return ftStatus = FT_STATUS.FT_OTHER_ERROR;
    }

    // Setup a dictionary for mapping out hardware ports to software ports
    autoCalPortMapCollection = new Dictionary<VNA_PORT_NUMBER,AUTO_CAL_PORT>();

    // Reset whatever was flashed
    if ((ftStatus = FlashWriteCommand(ADBUS, RESET)) != FT_STATUS.FT_OK)
    {
        CloseConnections();
        return ftStatus;
    }

    if ((ftStatus = FlashWriteCommand(ADBUS, CLSR)) != FT_STATUS.FT_OK)
    {
        CloseConnections();
        return ftStatus;
    }

    autobotInit = true;

    return ftStatus;
}

/// <summary>
/// Open all required connections to the Autobot
/// </summary>
/// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
private FT_STATUS OpenConnections()
{
    FT_DEVICE_INFO_NODE[] DeviceList;

    // Create a FTDI device class
    FTDI ftdi = new FTDI();

    // Get the number of FTDI devices connected
    if ((ftStatus = ftdi.GetNumberOfDevices(ref ftdiDeviceCount)) != FT_STATUS.FT_OK)
    {
        return ftStatus;
    }

    Console.WriteLine("Number of FTDI devices: " + ftdiDeviceCount.ToString());
    Console.WriteLine("");

    List<FTDI> ftdilist = new List<FTDI>();

    // Allocate storage for FTDI device info
    DeviceList = new FT_DEVICE_INFO_NODE[ftdiDeviceCount];

    // Populate device list
    if ((ftStatus = ftdi.GetDeviceList(DeviceList)) != FT_STATUS.FT_OK)
    {
        return ftStatus;
    }

    // Loop through each FTDI device
    for (uint ii = 0; ii < ftdiDeviceCount && ftStatus == FT_STATUS.FT_OK; ii++)
    {
        // Print out device info
        Console.WriteLine("Device Index: " + ii.ToString());
        Console.WriteLine("Flags: " + String.Format("{0:x}", DeviceList[ii].Flags));
        Console.WriteLine("Type: " + DeviceList[ii].Type.ToString());
        Console.WriteLine("ID: " + String.Format("{0:x}", DeviceList[ii].ID));
        Console.WriteLine("Location ID: " + String.Format("{0:x}", DeviceList[ii].LocId));
        Console.WriteLine("Serial Number: " + DeviceList[ii].SerialNumber.ToString());
        Console.WriteLine("Description: " + DeviceList[ii].Description.ToString());
        Console.WriteLine("");

        // Only connect to devices with an ID of 04036011 (FT4232H chip)
        // Normal blank Autobot shows as simply ID as 04036011
        if (DeviceList[ii].ID == 0x04036011)
        {
            FTDI autobot = new FTDI();
            ftStatus = autobot.OpenByDescription(DeviceList[ii].Description);
            if ( ftStatus == FT_STATUS.FT_OK)
            {
                ftdilist.Add(autobot);
            }
        }
    }

    // Exactly four channels are required. Their list order becomes the ADBUS..DDBUS indices, so
    // the order from the device list matters. Channels already opened are closed on this path.
    if (ftdilist.Count  != 4)
    {
        // Not found the above 4 times
        foreach (FTDI dev in ftdilist)
        {
            dev.Close(bDevRemoved);
        }
        ftdilist.Clear();
        return FT_STATUS.FT_OTHER_ERROR;
    }

    m_ftdiDevice = ftdilist.ToArray();


    return FT_STATUS.FT_OK;
}

/// <summary>
/// Close all connections to the Autobot
/// </summary>
/// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
internal FT_STATUS CloseConnections()
{
    if (m_ftdiDevice != null)
    {
        // Close is passed bDevRemoved, which TestAbConnection sets once the module disappears from
        // the device list.
        for (int ii = 0; ii < m_ftdiDevice.Length; ii++)
        {
            if (m_ftdiDevice[ii].IsOpen == true)
            {
                m_ftdiDevice[ii].Close(bDevRemoved);
            }
        }

        m_ftdiDevice = null;
        autobotInit = false;
    }

    return FT_STATUS.FT_OK;
}

/// <summary>
/// Return whether we are able to see the Autobot
/// </summary>
/// <returns>TRUE if connected, FALSE if not</returns>
public static bool IsAutobotConnected()
{
    const UInt32 ID = 0x04036011;
    const int EXPECTED_FTDI_DEVICES = 4;

    bool rv = false;                        // Assume AutoBot is not connected

    FT_STATUS status = FT_STATUS.FT_OK;     // Track status of the FTDI DLL calls
    
    uint uiFtdiDeviceCount = 0;             // Track FTDI device count;

    uint NumDevices = 0;

    FT_DEVICE_INFO_NODE[] DeviceList;


    // Create a FTDI device class
    FTDI ftdi = new FTDI();

    // Get the number of FTDI devices connected
    if ((status = ftdi.GetNumberOfDevices(ref NumDevices)) != FT_STATUS.FT_OK)
    {
        return rv;
    }

    // Allocate storage for FTDI device info
    DeviceList = new FT_DEVICE_INFO_NODE[NumDevices];

    // Populate device list
    if ((status = ftdi.GetDeviceList(DeviceList)) != FT_STATUS.FT_OK)
    {
        return rv;
    }

    // Loop through each FTDI device and count those of the expected type, the Flags can differ on 2 of the ports.
    for (uint ii = 0; ii < NumDevices && status == FT_STATUS.FT_OK; ii++)
    {
        if (DeviceList[ii] != null)
        {
            if (DeviceList[ii].ID == ID)
            {
                uiFtdiDeviceCount++;
            }
        }
    }

    // If we have 4 of these devices then we assume that the AutoBot is connected
    if (uiFtdiDeviceCount == EXPECTED_FTDI_DEVICES)
    {
        rv = true;
    }

    return rv;
}


    public void TestAbConnection()
    {
        // Once the module is marked removed, it is not checked again until InitAutobot clears the
        // flag.
        if (bDevRemoved == false)
        {
            if (IsAutobotConnected() == false)
            {
                bDevRemoved = true;
            }
        }
    }

#region Configuration Functions

    /// <summary>
    /// Configures the FTDI device for MPSSE, MODE L
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS ConfigureMPSSE(int deviceID, SerialProtocol protocol)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // Set to default value
        uiClockDivisor = 0x0002;    // 10MHz 

        // Mode must be 0 in.
        if ((ftStatus = m_ftdiDevice[deviceID].SetBitMode(0, 0x00)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // Mode must be 2 in.
        if ((ftStatus = m_ftdiDevice[deviceID].SetBitMode(0, 0x02)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // USB IN transfers are sized to 64K, so a full sector read arrives in one transfer.
        if ((ftStatus = m_ftdiDevice[deviceID].InTransferSize(S25FL256S_HIGHER_SECTOR_SIZE)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // Initialize port for buffer write
        uiNumBytesToWrite = 0;

        // Disable Loopback
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_LOOPBACK_DISABLED;

        // Disable divide by 5
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DISABLE_DIVIDE_BY_5;

        // Disable adaptive clocking
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DISABLE_ADAPTIVE_CLOCKING;

        // Disable 3 phase data clocking
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DISABLE_3_PHASE_DATA_CLOCKING;

        // Set divisor to 0x02 (10Mhz)
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_FCLK_DIVISOR;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiClockDivisor & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiClockDivisor >> 8) & 0xFF);

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DISABLE_ADAPTIVE_CLOCKING;

        // AD bus pin configuration
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        // The initial pin levels and directions are taken from the same defaults the other
        // commands use as their mask, 0xFB.
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_DEFAULT_VALUE;
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[deviceID].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        return ftStatus;
    }
   

    /// <summary>
    /// Configures the FTDI device for bit bang operation
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS ConfigureBitBang(int deviceID, byte bitMode, byte bitMask, byte bDefault)
    {
        // bitMask is the pin direction mask, where a 1 makes the pin an output.
        ftStatus = m_ftdiDevice[deviceID].SetBitMode(bitMask, bitMode);

        return ftStatus;
    }
    #endregion


#region Device Control



    /// <summary>
    /// Bitbang port write.
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <param name="writeByte">Bitbang write value</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS BitBangWrite(int deviceID, byte writeByte)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // In bit-bang mode a single byte written sets all eight pins at once, so a caller must
        // pass the whole bus value, not just the bits it changes.
        opcodeBuffer[0] = writeByte;
        return ftStatus = m_ftdiDevice[deviceID].Write(opcodeBuffer, 1, ref uiNumBytesWritten);
    }


    /// <summary>
    /// Bitbang port read.
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <param name="readByte">Bitbang read value</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS BitBangRead(int deviceID, ref byte readByte)
    {
        return ftStatus = m_ftdiDevice[deviceID].GetPinStates(ref readByte);
    }


    /// <summary>
    /// Store state of each port bus.
    /// </summary>
    /// <param name="bBDBUS">B data bus.</param>
    /// <param name="bCDBUS">C data bus</param>
    /// <param name="bDDBUS">D data bus</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS DataBusStore(ref byte bBDBUS, ref byte bCDBUS, ref byte bDDBUS)
    {
        // B-Data Bus Store
        if ((ftStatus = BitBangRead(BDBUS, ref bBDBUS)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // C-Data Bus Store
        if ((ftStatus = BitBangRead(CDBUS, ref bCDBUS)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // D-Data Bus Store
        if ((ftStatus = BitBangRead(DDBUS, ref bDDBUS)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        return ftStatus;
    }


    /// <summary>
    /// Restore state of each port bus.
    /// </summary>
    /// <param name="bBDBUS">B data bus.</param>
    /// <param name="bCDBUS">C data bus</param>
    /// <param name="bDDBUS">D data bus</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS DataBusRestore(byte bBDBUS, byte bCDBUS, byte bDDBUS)
    {
        // B-Data Bus Restore
        BitBangWrite(BDBUS, (byte)(bBDBUS & 0xFF));

        // C-Data Bus Restore
        BitBangWrite(CDBUS, (byte)(bCDBUS & 0xFF));

        // D-Data Bus Restore
        BitBangWrite(DDBUS, (byte)(bDDBUS & 0xFF));

        return ftStatus;
    }

    
    /// <summary>
    /// Poll Rx Queue
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <param name="iExpectedBytes">
    /// Desired number of bytes expected on Rx Queue before
    /// the driver will return with whatever is in the Rx Queue.
    /// </param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS PollReceiveBuffer(int deviceID, int iExpectedBytes)
    {
        uiCounter = 0;

        // Polls until the queue holds exactly iExpectedBytes, for at most TRYCOUNT + 1 attempts.
        // On timeout it still returns the last status, normally FT_OK, with uiRxQueue holding
        // whatever arrived. Callers then read uiRxQueue bytes, which may be fewer or more than
        // expected.
        do
        {
            ftStatus = m_ftdiDevice[deviceID].GetRxBytesAvailable(ref uiRxQueue);

            // The match is on equality, not >=. If more bytes than expected are queued, the loop
            // runs until TRYCOUNT instead of ending early.
            if (uiRxQueue == iExpectedBytes)
            {
                break;
            }
            else if (ftStatus != FT_STATUS.FT_OK)
            {
                break;
            }

        } while (uiCounter++ < TRYCOUNT);

        return ftStatus;
    }


    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SPIWrite(int deviceID)
    {
        return FT_STATUS.FT_OK;
    }


    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SPIRead(int deviceID)
    {
        return FT_STATUS.FT_OK;
    }


    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS DownloadAutoCalData(int deviceID)
    {
        return FT_STATUS.FT_OK;
    }


    /// <summary>
    /// Targeted for the AutoCal Switch State Matrix
    /// </summary>
    /// <param name="portFrom">Source Port</param>
    /// <param name="portTo">Target Port</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SwitchAutoCalThru(AUTO_CAL_PORT portFrom, AUTO_CAL_PORT portTo)
    {
        switch (portFrom)
        {
            case AUTO_CAL_PORT.ACPORTA:
                {
                    if (portTo == AUTO_CAL_PORT.ACPORTB)
                    {
                        // Switch words are split across two buses: the low byte goes on CDBUS and
                        // the high byte on DDBUS. The same constant is used for both directions of
                        // a thru pair.
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTB & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTB >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTC)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTC & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTC >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTD)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTD >> 8) & 0x00FF);
                    }
                    break;
                }

            case AUTO_CAL_PORT.ACPORTB:
                {
                    if (portTo == AUTO_CAL_PORT.ACPORTA)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTB & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTB >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTC)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTB_PORTC & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTB_PORTC >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTD)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTB_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTB_PORTD >> 8) & 0x00FF);
                    }
                    break;
                }

            case AUTO_CAL_PORT.ACPORTC:
                {
                    if (portTo == AUTO_CAL_PORT.ACPORTA)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTC & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTC >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTB)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTB_PORTC & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTB_PORTC >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTD)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTC_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTC_PORTD >> 8) & 0x00FF);
                    }
                    break;
                }

            case AUTO_CAL_PORT.ACPORTD:
                {
                    if (portTo == AUTO_CAL_PORT.ACPORTA)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTA_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTA_PORTD >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTB)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTB_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTB_PORTD >> 8) & 0x00FF);
                    }
                    else if (portTo == AUTO_CAL_PORT.ACPORTC)
                    {
                        ftStatus = BitBangWrite(CDBUS, PORTC_PORTD & 0x00FF);
                        ftStatus = BitBangWrite(DDBUS, (PORTC_PORTD >> 8) & 0x00FF);
                    }
                    break;
                }

            default:
            {
                ftStatus = FT_STATUS.FT_OTHER_ERROR;
                break;
            }
        }

        // Clear switch strobe
        ftStatus = BitBangWrite(BDBUS, 0x00);

        return ftStatus;
    }


    /// <summary>
    /// Switches a calibration device onto AutoCal port C
    /// </summary>
    /// <param name="calDevice">Calibration device to switch in</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SwitchAutoCalPortC(CAL_DEVICE calDevice)
    {
        switch (calDevice)
        {
            case CAL_DEVICE.OPEN:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTC_OPEN & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTC_OPEN >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.SHORT:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTC_SHORT & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTC_SHORT >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.LOAD:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTC_LOAD & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTC_LOAD >> 8) & 0x00FF);
                    break;
                }

            default:
                {
                    ftStatus = FT_STATUS.FT_OTHER_ERROR;
                    break;
                }
        }

        // Clear switch strobe
        ftStatus = BitBangWrite(BDBUS, 0x00);

        return ftStatus;
    }


    /// <summary>
    /// Switches a calibration device onto AutoCal port B
    /// </summary>
    /// <param name="calDevice">Calibration device to switch in</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SwitchAutoCalPortB(CAL_DEVICE calDevice)
    {
        switch (calDevice)
        {
            case CAL_DEVICE.OPEN:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTB_OPEN & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTB_OPEN >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.SHORT:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTB_SHORT & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTB_SHORT >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.LOAD:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTB_LOAD & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTB_LOAD >> 8) & 0x00FF);
                    break;
                }

            default:
                {
                    ftStatus = FT_STATUS.FT_OTHER_ERROR;
                    break;
                }
        }

        // Clear switch strobe
        ftStatus = BitBangWrite(BDBUS, 0x00);

        return ftStatus;
    }


    /// <summary>
    /// Switches a calibration device onto AutoCal port A
    /// </summary>
    /// <param name="calDevice">Calibration device to switch in</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SwitchAutoCalPortA(CAL_DEVICE calDevice)
    {
        switch (calDevice)
        {
            case CAL_DEVICE.OPEN:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTA_OPEN & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTA_OPEN >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.SHORT:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTA_SHORT & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTA_SHORT >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.LOAD:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTA_LOAD & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTA_LOAD >> 8) & 0x00FF);
                    break;
                }

            default:
                {
                    ftStatus = FT_STATUS.FT_OTHER_ERROR;
                    break;
                }
        }

        // Clear switch strobe
        ftStatus = BitBangWrite(BDBUS, 0x00);

        return ftStatus;
    }


    /// <summary>
    /// Switches a calibration device onto AutoCal port D
    /// </summary>
    /// <param name="calDevice">Calibration device to switch in</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS SwitchAutoCalPortD(CAL_DEVICE calDevice)
    {
        switch (calDevice)
        {
            case CAL_DEVICE.OPEN:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTD_OPEN & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTD_OPEN >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.SHORT:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTD_SHORT & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTD_SHORT >> 8) & 0x00FF);
                    break;
                }

            case CAL_DEVICE.LOAD:
                {
                    ftStatus = BitBangWrite(CDBUS, PORTD_LOAD & 0x00FF);
                    ftStatus = BitBangWrite(DDBUS, (PORTD_LOAD >> 8) & 0x00FF);
                    break;
                }

            default:
                {
                    ftStatus = FT_STATUS.FT_OTHER_ERROR;
                    break;
                }
        }

        // Clear switch strobe
        ftStatus = BitBangWrite(BDBUS, 0x00);

        return ftStatus;
    }


    /// <summary>
    /// Gets the voltage read in the AD7694 ADC
    /// </summary>
    /// <param name="voltage">Voltage read</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS ReadADC(ref float voltage)
    {
        byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // Init variables
        uiNumBytesToWrite = 0;

        // Read the port data in preperation to setting the value
        ftStatus = m_ftdiDevice[ADBUS].GetPinStates(ref bBitMode);

        // Set ADCNV low
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~ADCNV));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;
        ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

        // Toggle ADCNV high
        uiNumBytesToWrite = 0;
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | ADCNV);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;
        ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

        // Toggle ADCNV low again
        uiNumBytesToWrite = 0;
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~ADCNV));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        // READ AD7694
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
        // Length 0x0001 + 1 = 2 bytes are read from the converter, matching EXPECTED_AD7694_BYTES.
        opcodeBuffer[uiNumBytesToWrite++] = 0x01;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;

        // Toggle ADCNV high again - Read old data, convert new data
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | ADCNV);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

        // Init pre-run data stats
        uiCounter = 0;

        if ((ftStatus = this.PollReceiveBuffer(ADBUS, EXPECTED_AD7694_BYTES)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // Commence real reads
        ftStatus = m_ftdiDevice[ADBUS].Read(readBuffer, uiRxQueue, ref uiNumbBytesRead);


        // Reverse Endianness
        Array.Reverse(readBuffer, 0, EXPECTED_AD7694_BYTES);

        // Convert to UInt
        UInt16 uiTemp = BitConverter.ToUInt16(readBuffer, 0);

        // Convert to voltage (Vref = 2.5V) => (2.5 / 2^16)
        voltage = uiTemp * (2.5f / 65536);

        return ftStatus;
    }


    /// <summary>
    /// Switch the power detector to the given port
    /// </summary>
    /// <param name="uiPort">Port to test</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS switchPortPowerDetect(VNA_PORT_NUMBER uiPort)
    {
        uint uiData = 0;
        AUTO_CAL_PORT calPort;

        // Find the desired bits for the selected port
        // Internal to Autobot hardware
        if (autoCalPortMapCollection.ContainsKey(uiPort) == true)
        {
            calPort = autoCalPortMapCollection[uiPort];
            switch (calPort)
            {
                case AUTO_CAL_PORT.ACPORTA:
                {
                    uiData = PORTA_POWER;
                    break;
                }

                case AUTO_CAL_PORT.ACPORTB:
                {
                    uiData = PORTB_POWER;
                    break;
                }

                case AUTO_CAL_PORT.ACPORTC:
                {
                    uiData = PORTC_POWER;
                    break;
                }

                case AUTO_CAL_PORT.ACPORTD:
                {
                    uiData = PORTD_POWER;
                    break;
                }

                default:
                {
                    return ftStatus = FT_STATUS.FT_OTHER_ERROR;
                }
            }

            // Set port to data to test
            ftStatus = BitBangWrite(DDBUS, (byte)((uiData >> 16) & 0x00FF));
            ftStatus = BitBangWrite(CDBUS, (byte)((uiData >> 8) & 0x00FF));
            ftStatus = BitBangWrite(BDBUS, (byte)(uiData & 0x00FF));

            return ftStatus;
        }

        return ftStatus = FT_STATUS.FT_OTHER_ERROR;
    }



    #endregion


#region Flash Functions

    /// <summary>
    /// Method to program a FLASH word.
    /// </summary>
    /// <param name="uiAddr"> Address of word to program</param>
    /// <param name="uiBytes">Number of bytes to program</param>
    /// <param name="uiData">Word/data to program to FLASH</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashWriteWord(uint uiAddr, uint uiBytes, uint uiData)
    {
        byte[] SectorStorage = new byte[S25FL256S_HIGHER_SECTOR_SIZE];
        byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // Page counters
        uint uiPageCount = 0;
        uint uiIndex = 0;
        uint uiPageCounter = 0;

        // Chip select variables
        uint uiScrpadOffset = 0;
        uint uiScrpadAddress = 0;
        bool bScrpadSector = false;

        // Store address offset from a lower sector boundary
        if (uiAddr >= S25FL256S_HIGHER_SECTOR_START_ADDRESS)
        {
            // Addresses from the higher-sector start up belong to 64K sectors, so the low 16 bits
            // are the offset inside the sector. Lower addresses use 4K sectors and a 12-bit
            // offset. For example, 0x00002004 gives offset 0x004 in sector 0x00002000, which is
            // handled as 16 pages of 256 bytes.
            uiScrpadOffset = uiAddr & 0x0000FFFF;
            uiScrpadAddress = uiAddr - uiScrpadOffset;
            bScrpadSector = true;
        }
        else
        {
            uiScrpadOffset = uiAddr & 0x00000FFF;
            uiScrpadAddress = uiAddr - uiScrpadOffset;
        }

        if (bScrpadSector == true)
        {
            uiPageCount = S25FL256S_NUM_PAGES_PER_HIGHER_SECTOR;
        }
        else
        {
            uiPageCount = (S25FL256S_LOWER_SECTOR_SIZE / S25FL256S_PAGE_SIZE);
        }

        // Erasing clears the whole sector, so every page is read into SectorStorage first. Only
        // the requested bytes are changed before the full sector is programmed back. Skipping this
        // read would wipe the neighbouring data, such as the serial number or scratchpad contents.
        for (uiIndex = 0; uiIndex < uiPageCount; uiIndex++)
        {
            if (ftStatus != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            ftStatus = FlashReadPage(uiScrpadAddress + (S25FL256S_PAGE_SIZE * uiIndex), ref readBuffer);

            for (uiPageCounter = 0; uiPageCounter < S25FL256S_PAGE_SIZE; uiPageCounter++)
            {
                SectorStorage[uiPageCounter + (uiIndex * S25FL256S_PAGE_SIZE)] = readBuffer[uiPageCounter];
            }
        }

        if (ftStatus != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // Must perform erase operation before a flash program can happen
        ftStatus = this.FlashSectorErase(uiScrpadAddress);

        // Overwrite data in page buffer
        for (uiPageCounter = uiScrpadOffset, uiIndex = 0; uiPageCounter < (uiScrpadOffset + uiBytes); uiPageCounter++, uiIndex++)
        {
            // Stores the word big-endian at the target offset. For example, uiBytes 4 and uiData
            // 0x11223344 at offset 4 give bytes 11 22 33 44 at sector bytes 4..7. The offset plus
            // uiBytes must stay inside the sector, because the data is written only into the
            // buffered copy of this one sector.
            SectorStorage[uiPageCounter] = (byte)((uiData >> ((int)(uiBytes - 1 - uiIndex) * 0x8)) & 0xFF);
        }
        
        // Write 
        for (uiIndex = 0; uiIndex < uiPageCount; uiIndex++)
        {
            for (uiPageCounter = 0; uiPageCounter < S25FL256S_PAGE_SIZE; uiPageCounter++)
            {
                readBuffer[uiPageCounter] = SectorStorage[uiPageCounter + (uiIndex * S25FL256S_PAGE_SIZE)];
            }

            if (ftStatus != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            ftStatus = FlashWritePage(uiScrpadAddress + (S25FL256S_PAGE_SIZE * uiIndex), ref readBuffer);
        }

        return ftStatus;
    }


    /// <summary>
    /// Generic method to program a FLASH page.
    /// Page size is S25FL256S_PAGE_SIZE.
    /// </summary>
    /// <param name="uiPageAddr">Address of page to program.</param>
    /// <param name="pbPageData">Data to program.</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashWritePage(uint uiPageAddr, ref byte[] pbPageData)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // Read the port data in preperation to setting the value
        ftStatus = m_ftdiDevice[ADBUS].GetPinStates(ref bBitMode);

        #region Send Write Enable Opcode

        // Init variables
        uiNumBytesToWrite = 0;

        // Init CS Pin low, Write enable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        // bBitMode is refreshed just before this, so chip select is the only ADBUS pin changed.
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WREN;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        #endregion

        #region Poll for WEL latch

        // The flash ignores PP4 unless the write enable latch is set, so the code waits for WEL
        // before sending the program command.
        if ((ftStatus = this.FlashPollWriteEnableLatch()) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        #endregion


        #region Program (PP4 Opcode)

        uiNumBytesToWrite = 0;

        // Init CS Pin low, Program opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        // MPSSE byte counts are sent as length minus one, low byte first. 0x0104 + 1 = 261 bytes:
        // the PP4 opcode, 4 address bytes and 256 data bytes. Changing the page size means
        // changing these two bytes as well.
        opcodeBuffer[uiNumBytesToWrite++] = 0x04;
        opcodeBuffer[uiNumBytesToWrite++] = 0x01;
        opcodeBuffer[uiNumBytesToWrite++] = PP4;

        // PP4 opcode - 4 bytes of address (A31 - A0), 256 bytes of data
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 24) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 16) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 8) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiPageAddr & 0xFF);

        Array.Copy(pbPageData, 0, opcodeBuffer, uiNumBytesToWrite, S25FL256S_PAGE_SIZE);
        uiNumBytesToWrite += S25FL256S_PAGE_SIZE;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        #endregion

        #region Clear Write Enable LatchWEL bit in Flash Status Register 1

        // Appended to the program sequence, both go out in one transfer

        // Init CS Pin low, Write disable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WRDI;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }
        #endregion

        #region Poll for WIP bit to complete

        uiNumBytesToWrite = 0;

        // Waits for the program cycle to end, so the next page or sector command is not sent while
        // the flash is busy.
        ftStatus = this.FlashPollWIPComplete();

        #endregion

        return ftStatus;
    }


    /// <summary>
    /// Erase a Flash sector.
    /// Factory and User Autocal are defined as a higher sector (64K).
    /// Scratchpad1 and Scratchpad2 are defined as lower sectors (4K pages).
    /// </summary>
    /// <param name="uiSectorAddr">Sector to erase</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashSectorErase(uint uiSectorAddr)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        byte bEraseType = 0x00;

        // Addresses at or above the higher-sector start get the 64K sector erase. Lower ones get
        // the 4K erase, which matches the sector size chosen in FlashWriteWord.
        if (uiSectorAddr >= S25FL256S_HIGHER_SECTOR_START_ADDRESS)
        {
            bEraseType = SE4;
        }
        else // Lower sectors
        {
            bEraseType = P4E4;
        }

        #region Send Write Enable Opcode

        // Init variables
        uiNumBytesToWrite = 0;

        // Init CS Pin low, Write enable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        // bBitMode here is the last value read from the ADBUS pins by another method. This method
        // does not refresh it.
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WREN;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        #endregion

        #region Poll for WEL latch

        ftStatus = this.FlashPollWriteEnableLatch();

        #endregion

        #region Sector Erase (4K / 64k Block)

        // Init variables
        uiNumBytesToWrite = 0;

        // Init CS Pin low, Page erase opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        // Length 0x0004 + 1 = 5 bytes: the erase opcode and a 4-byte address.
        opcodeBuffer[uiNumBytesToWrite++] = 0x04;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = bEraseType;

        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiSectorAddr >> 24) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiSectorAddr >> 16) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiSectorAddr >> 8) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiSectorAddr & 0xFF);

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        #endregion

        #region Clear Write Enable LatchWEL bit in Flash Status Register 1

        // Appended to the erase sequence, both go out in one transfer

        // Init CS Pin low, Write disable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WRDI;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }
        #endregion

        #region Poll for WIP bit to complete

        uiNumBytesToWrite = 0;

        ftStatus = this.FlashPollWIPComplete();

        #endregion

        return ftStatus;
    }


    /// <summary>
    /// Bulk erase the entire Flash.
    /// </summary>
    /// <param name="uiSectorAddr">Not used</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashBulkErase(uint uiSectorAddr)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        #region Send Write Enable Opcode

        // Init variables
        uiNumBytesToWrite = 0;

        // Init CS Pin low, Write enable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WREN;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        #endregion

        #region Poll for WEL latch

        ftStatus = this.FlashPollWriteEnableLatch();

        #endregion

        #region Bulk Erase (Chip)

        // Init variables
        uiNumBytesToWrite = 0;

        // Init CS Pin low, Bulk erase opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = BE;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        #endregion

        #region Clear Write Enable LatchWEL bit in Flash Status Register 1

        // Appended to the erase sequence, both go out in one transfer

        // Init CS Pin low, Write disable opcode - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = WRDI;

        // End CS Pin high - Byte 4
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }
        #endregion

        #region Poll for WIP bit to complete

        uiNumBytesToWrite = 0;

        ftStatus = this.FlashPollWIPComplete();

        #endregion

        return ftStatus;
    }


    /// <summary>
    /// Poll / make certain there's a write enable latch before proceeding
    /// </summary>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashPollWriteEnableLatch()
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];
        byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        bool bWriteEnableLatchSet = false;
        UInt16 u16Temp = 0;

        // There is no retry limit. The loop ends only when WEL reads set or an FTDI call fails.
        while (bWriteEnableLatchSet == false)
        {
            #region Clock out read status register 1 (RDSR1)

            // Init variables
            uiNumBytesToWrite = 0;

            // Init CS Pin low, Read status register opcode - Byte 1
            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
            opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = RDSR1;

            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;

            // End CS Pin high - Byte 4
            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
            opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

            if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }


            if ((ftStatus = this.PollReceiveBuffer(ADBUS, EXPECTED_SR1_BYTES)) != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            if ((ftStatus = m_ftdiDevice[ADBUS].Read(readBuffer, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            // Only one status byte is read. The second byte for ToUInt16 comes from the freshly
            // zeroed buffer, so only bits 0..7 carry status.
            u16Temp = BitConverter.ToUInt16(readBuffer, 0);

            if ((u16Temp & WEL) == WEL)
            {
                bWriteEnableLatchSet = true;
            }
            #endregion
        }

        return ftStatus;
    }


    /// <summary>
    /// Poll / make certain WIP bit is off before proceding
    /// </summary>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashPollWIPComplete()
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];
        byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        bool bWriteInProgress = false;
        UInt16 u16Temp = 0;

        // The flag becomes true when WIP is clear, meaning the erase or program has finished.
        // There is no retry limit, so a full-chip erase keeps this loop running for as long as the
        // flash needs.
        while (bWriteInProgress == false)
        {
            #region Clock out read status register 1 (RDSR1)

            // Init variables
            uiNumBytesToWrite = 0;

            // Init CS Pin low, Read status register opcode - Byte 1
            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
            opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = RDSR1;

            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;

            // End CS Pin high - Byte 4
            opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
            opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

            ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

            if ((ftStatus = this.PollReceiveBuffer(ADBUS, EXPECTED_SR1_BYTES)) != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            if ((ftStatus = m_ftdiDevice[ADBUS].Read(readBuffer, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
            {
                return ftStatus;
            }

            u16Temp = BitConverter.ToUInt16(readBuffer, 0);

            if ((u16Temp & WIP) == 0)
            {
                bWriteInProgress = true;
            }
            #endregion
        }

        return ftStatus;
    }


    /// <summary>
    /// Read Multiple Bytes from the Flash memory
    /// </summary>
    /// <param name="uiAddr">Address to read data from</param>
    /// <param name="iBytes">Number of bytes to read</param>
    /// <param name="uiReadData">Buffer to read the data into</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashReadWord(uint uiAddr, uint iBytes, ref uint uiReadData)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];
        byte[] readBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // No need to read bits connected to B-Data bus
        uiNumBytesToWrite = 0;

        // Init CS Pin low - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        // The other ADBUS pins take their levels from the bBitMode value last read elsewhere.
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        // Flash read opcode - Bytes 2-3
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        // Length 0x0004 + 1 = 5 bytes: the READ4 opcode and the 4-byte address.
        opcodeBuffer[uiNumBytesToWrite++] = 0x04;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = READ4;

        // Address bytes - Bytes 4-7
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiAddr >> 24) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiAddr >> 16) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiAddr >> 8) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiAddr & 0xFF);

        // Read data in - Byte 8-11
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
        // Length 0x0003 + 1 = 4 bytes are clocked in, and this must match the 4 dummy bytes below
        // and the 4 expected by PollReceiveBuffer. Only 4 bytes are read, whatever iBytes says.
        opcodeBuffer[uiNumBytesToWrite++] = 0x03;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;

        // Clock out 4 bytes
        for (int ii = 0; ii < 0x04; ii++)
        {
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        }

        // End CS Pin high - Byte 12
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

        if ((ftStatus = this.PollReceiveBuffer(ADBUS, 4)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        if ((ftStatus = m_ftdiDevice[ADBUS].Read(readBuffer, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // The flash sends data most significant byte first. Reversing the bytes makes ToUInt32
        // return the value FlashWriteWord stored.
        Array.Reverse(readBuffer, 0, 4);

        uiReadData = BitConverter.ToUInt32(readBuffer, 0);
        return ftStatus;
    }


    /// <summary>
    /// Reads a 256 byte flash page into the array.
    /// </summary>
    /// <param name="uiPageAddr">Page address to read from</param>
    /// <param name="pbPageData">Buffer to read the data into</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashReadPage(uint uiPageAddr, ref byte[] pbPageData)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        // No need to read bits connected to B-Data bus
        uiNumBytesToWrite = 0;

        // Init CS Pin low - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        // Flash read opcode - Bytes 2-3
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x04;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = READ4;

        // Address bytes - Bytes 4-7
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 24) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 16) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 8) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiPageAddr & 0xFF);

        // Read data in - Byte 8-11
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
        // Length 0x00FF + 1 = 256 bytes are clocked in, matching one flash page.
        opcodeBuffer[uiNumBytesToWrite++] = 0xFF;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;

        // Clock out 256 bytes
        for (int ii = 0; ii < S25FL256S_PAGE_SIZE; ii++)
        {
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        }

        // End CS Pin high - Byte 12
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        if ((ftStatus = this.PollReceiveBuffer(ADBUS, (int)S25FL256S_PAGE_SIZE)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // The page goes straight into pbPageData, which must hold at least uiRxQueue bytes.
        if ((ftStatus = m_ftdiDevice[ADBUS].Read(pbPageData, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        return ftStatus;
    }


    /// <summary>
    /// Reads the max driver buffer size of the FTDI buffers out of the Flash
    /// </summary>
    /// <param name="uiPageAddr">Page address to read from</param>
    /// <param name="pbPageData">Buffer to read the data into</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashReadMaxFTDIDriverBuffer(uint uiPageAddr, ref byte[] pbPageData)  
    {
        stopWatch = new Stopwatch();
        stopWatch.Reset();
        stopWatch.Start();
        byte[] opcodeBuffer = new byte[131072];

        // No need to read bits connected to B-Data bus
        uiNumBytesToWrite = 0;
        
        // Init CS Pin low - Byte 1
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        // Flash read opcode - Bytes 2-3
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x04;
        // Page-sized reads elsewhere use 0xFF 0x00. This 0xFF 0xFF count asks for a full 64K.
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = READ4;

        // Address bytes - Bytes 4-7
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 24) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 16) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)((uiPageAddr >> 8) & 0xFF);
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(uiPageAddr & 0xFF);

        // Read data in - Byte 8-11
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE_IN_POSITIVE_EDGE;
        // Length 0xFFFF + 1 = 65536 bytes, one full 64K sector. This is why opcodeBuffer is 131072
        // bytes: the 64K dummy bytes plus the command bytes would not fit in a 64K buffer.
        opcodeBuffer[uiNumBytesToWrite++] = 0xFF;		
        opcodeBuffer[uiNumBytesToWrite++] = 0xFF;

        // Clock out 64k bytes
        for (int ii = 0; ii < S25FL256S_HIGHER_SECTOR_SIZE; ii++)
        {
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        }

        // End CS Pin high - Byte 12
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        // Flush the buffer
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_SEND_IMMEDIATE;

        stopWatch.Stop();
        Console.WriteLine("Request Time = " + stopWatch.Elapsed.ToString());
        stopWatch.Reset();
        
        // Start times

        stopWatch.Start();

        #region 2 Reads


        // Write op codes.
        if ((ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        stopWatch.Stop();
        Console.WriteLine("Request Time2 = " + stopWatch.Elapsed.ToString());

        stopWatch.Reset();
        stopWatch.Start();



        // Waits for exactly 64K bytes, the size set with InTransferSize in ConfigureMPSSE.
        if ((ftStatus = this.PollReceiveBuffer(ADBUS, FTDI_MAX_DRIVER_BUFFER_SIZE)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        if ((ftStatus = m_ftdiDevice[ADBUS].Read(pbPageData, uiRxQueue, ref uiNumbBytesRead)) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        stopWatch.Stop();
        Console.WriteLine("Read Time = " + stopWatch.Elapsed.ToString());
        #endregion




        return ftStatus;
    }


    /// <summary>
    /// Flash Write Command
    /// </summary>
    /// <param name="deviceID">FTDI device ID</param>
    /// <param name="bCommand">Opcode used in write</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS FlashWriteCommand(int deviceID, byte bCommand)
    {
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        ftStatus = m_ftdiDevice[deviceID].GetPinStates(ref bBitMode);

        // Init variables
        uiNumBytesToWrite = 0;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        // bBitMode is read fresh here, and InitAutobot calls this before any other flash access,
        // so later flash commands reuse this pin snapshot.
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode & (~FLSHCS));
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;
 
        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_DATA_OUT_NEGATIVE_EDGE;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        opcodeBuffer[uiNumBytesToWrite++] = 0x00;
        // A one-byte command: length 0x0000 + 1 = 1.
        opcodeBuffer[uiNumBytesToWrite++] = bCommand;

        opcodeBuffer[uiNumBytesToWrite++] = MPSSE_PIN_CONFIG;
        opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
        opcodeBuffer[uiNumBytesToWrite++] = ADBUS_BITBANG_CONFIG;

        ftStatus = m_ftdiDevice[ADBUS].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);

        return ftStatus;
    }


    /// <summary>
    /// Flash a calibration file to non-volatile memory.
    /// </summary>
    /// <param name="bFile">Calibration file</param>
    /// <param name="fileType">One of AUTOCAL_FACTORY, AUTOCAL_USER, POWERCAL_FACTORY, or POWERCAL_USER</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    internal FT_STATUS FlashWriteCalFile(ref byte[] bFile, CAL_FILE_TYPE fileType)
    {
        uint uiSector = 0;
        uint uiPage = 0;
        uint uiMaxCalFileSize = 0;
        uint uiBytesRemaining = 0;
        uint uiStartCalSector = 0;
        byte[] bTempFile = new byte[S25FL256S_PAGE_SIZE];

        if ((fileType == CAL_FILE_TYPE.AUTOCAL_FACTORY) || (fileType == CAL_FILE_TYPE.AUTOCAL_USER))
        {
            uiMaxCalFileSize = MAX_AUTOCAL_FILE_SIZE;
            uiStartCalSector = (fileType == CAL_FILE_TYPE.AUTOCAL_FACTORY) ? FACTORY_AUTOCAL_START_ADDR : USER_AUTOCAL_START_ADDR;
        }
        else if ((fileType == CAL_FILE_TYPE.POWER_CAL_FACTORY) || (fileType == CAL_FILE_TYPE.POWER_CAL_USER))
        {
            uiMaxCalFileSize = MAX_POWERCAL_FILE_SIZE;
            uiStartCalSector = (fileType == CAL_FILE_TYPE.POWER_CAL_FACTORY) ? FACTORY_POWERCAL_START_ADDR : USER_POWERCAL_START_ADDR;
        }

        // Determine total bytes -> bytes to write
        uiBytesRemaining = (uint)bFile.Length;

        // Make sure file is within / fits then write to flash
        if (bFile.Length > uiMaxCalFileSize)
        {
            return FT_STATUS.FT_OTHER_ERROR;
        }

        // Initialize the desired flash sector erase operation
        if ((ftStatus = FlashSectorErase(uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE))) != FT_STATUS.FT_OK)
        {
            return ftStatus;
        }

        // Write cal file to Flash.
        while (uiBytesRemaining > 0)
        {
            // Each 64K sector is erased just before its first page is written. Only the sectors
            // the file actually reaches are erased.
            if (uiPage == S25FL256S_NUM_PAGES_PER_HIGHER_SECTOR)
            {
                Console.WriteLine("Sector = {0:X}", uiSector);
                uiSector++;
                uiPage = 0;

                // Erase next sector
                if ((ftStatus = FlashSectorErase(uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE))) != FT_STATUS.FT_OK)
                {
                    return ftStatus;
                }
            }

            if (uiBytesRemaining >= S25FL256S_PAGE_SIZE)
            {
                // The file offset is sector * 64K + page * 256, which keeps the file offset and
                // the flash offset in step. For example, a 70000-byte file is written as 273 full
                // pages plus a 112-byte tail page padded with zeros, and erases two sectors. The
                // second erase happens when the page counter reaches 256.
                Array.Copy(bFile, (uiSector * S25FL256S_HIGHER_SECTOR_SIZE) + (uiPage * S25FL256S_PAGE_SIZE),
                    bTempFile, 0,
                    S25FL256S_PAGE_SIZE);

                if ((ftStatus = FlashWritePage((uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE) + (uiPage * S25FL256S_PAGE_SIZE)), ref bTempFile)) != FT_STATUS.FT_OK)
                {
                    return ftStatus;
                }

                uiBytesRemaining -= S25FL256S_PAGE_SIZE;
            }
            else
            {
                // Clear buffer then write buffer to flash
                Array.Clear(bTempFile, 0, bTempFile.Length);

                Array.Copy(bFile, (uiSector * S25FL256S_HIGHER_SECTOR_SIZE) + (uiPage * S25FL256S_PAGE_SIZE),
                    bTempFile, 0,
                    uiBytesRemaining);

                if ((ftStatus = FlashWritePage((uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE) + (uiPage * S25FL256S_PAGE_SIZE)), ref bTempFile)) != FT_STATUS.FT_OK)
                {
                    return ftStatus;
                }

                uiBytesRemaining -= uiBytesRemaining;
            }

            uiPage++;
        }

        return FT_STATUS.FT_OK;
    }


    /// <summary>
    /// Read the specified calibration file from flash memory.
    /// </summary>
    /// <param name="bFile">Calibration file buffer, must allocate the number of bytes needed.</param>
    /// <param name="fileType">One of AUTOCAL_FACTORY, AUTOCAL_USER, POWERCAL_FACTORY, or POWERCAL_USER.</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    internal FT_STATUS FlashReadCalFile(ref byte[] bFile, CAL_FILE_TYPE fileType)
    {
        uint uiSector = 0;
        byte[] bTempFile = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];
        uint uiMaxCalFileSize = 0;
        uint uiStartCalSector = 0;

        if ((fileType == CAL_FILE_TYPE.AUTOCAL_FACTORY) || (fileType == CAL_FILE_TYPE.AUTOCAL_USER))
        {
            uiMaxCalFileSize = MAX_AUTOCAL_FILE_SIZE;
            uiStartCalSector = (fileType == CAL_FILE_TYPE.AUTOCAL_FACTORY) ? FACTORY_AUTOCAL_START_ADDR : USER_AUTOCAL_START_ADDR;
        }
        else if ((fileType == CAL_FILE_TYPE.POWER_CAL_FACTORY) || (fileType == CAL_FILE_TYPE.POWER_CAL_USER))
        {
            uiMaxCalFileSize = MAX_POWERCAL_FILE_SIZE;
            uiStartCalSector = (fileType == CAL_FILE_TYPE.POWER_CAL_FACTORY) ? FACTORY_POWERCAL_START_ADDR : USER_POWERCAL_START_ADDR;
        }

        // Store # of bytes to read - should be specified by the size of the bFile parameter
        uiNumBytesToRead = (uint)bFile.Length;

        // Determine total bytes -> bytes to read
        if (uiNumBytesToRead > uiMaxCalFileSize)
        {
            return FT_STATUS.FT_OTHER_ERROR;
        }

        // Read cal file from non-volatile memory
        while (uiNumBytesToRead > 0)
        {
            if (uiNumBytesToRead >= S25FL256S_HIGHER_SECTOR_SIZE)
            {
                if ((ftStatus = FlashReadMaxFTDIDriverBuffer(uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE), ref bTempFile)) != FT_STATUS.FT_OK)
                {
                    return ftStatus;
                }

                Array.Copy(bTempFile, 0, bFile, (uiSector * S25FL256S_HIGHER_SECTOR_SIZE), S25FL256S_HIGHER_SECTOR_SIZE);

                uiNumBytesToRead -= S25FL256S_HIGHER_SECTOR_SIZE;
            }
            else
            {
                if ((ftStatus = FlashReadMaxFTDIDriverBuffer(uiStartCalSector + (uiSector * S25FL256S_HIGHER_SECTOR_SIZE), ref bTempFile)) != FT_STATUS.FT_OK)
                {
                    return ftStatus;
                }

                // Clear the unused tail of the buffer
                Array.Clear(bTempFile, (int)uiNumBytesToRead, (int)(bTempFile.Length - uiNumBytesToRead));

                Array.Copy(bTempFile, 0, bFile, (uiSector * S25FL256S_HIGHER_SECTOR_SIZE), uiNumBytesToRead);

                uiNumBytesToRead -= uiNumBytesToRead;
            }

            uiSector++;
        }

        return FT_STATUS.FT_OK;
    }

    #endregion

#region Tests

    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS TestSPI(int deviceID)
    {
        bool bLoop = true;
        byte[] opcodeBuffer = new byte[FTDI_MAX_DRIVER_BUFFER_SIZE];

        uiNumBytesToWrite = 0;

        // bLoop is never cleared, so this sends the same SPI frame forever.
        while (bLoop == true)
        {
            ftStatus = m_ftdiDevice[deviceID].GetPinStates(ref bBitMode);

            opcodeBuffer[uiNumBytesToWrite++] = 0x80;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
            opcodeBuffer[uiNumBytesToWrite++] = 0xFB;
            
            opcodeBuffer[uiNumBytesToWrite++] = 0x11;
            opcodeBuffer[uiNumBytesToWrite++] = 0x01;
            opcodeBuffer[uiNumBytesToWrite++] = 0x00;
            opcodeBuffer[uiNumBytesToWrite++] = 0xA5;
            opcodeBuffer[uiNumBytesToWrite++] = 0x0F;
            
            opcodeBuffer[uiNumBytesToWrite++] = 0x80;
            opcodeBuffer[uiNumBytesToWrite++] = (byte)(bBitMode | FLSHCS);
            opcodeBuffer[uiNumBytesToWrite++] = 0xFB;

            ftStatus = m_ftdiDevice[deviceID].Write(opcodeBuffer, uiNumBytesToWrite, ref uiNumBytesWritten);
    
            uiNumBytesToWrite = 0;
        }

        return ftStatus;
    }


    /// <param name="deviceID">FTDI device ID</param>
    /// <returns>FT_STATUS, value of 0 is FT_OK, else error</returns>
    private FT_STATUS TestBitBang(int deviceID)
    {
        // Toggles all pins of one bus forever, with no exit.
        while (true)
        {
            ftStatus = this.BitBangWrite(deviceID, 0xFF);
            ftStatus = this.BitBangWrite(deviceID, 0x00);
        }
    }

#endregion

        #endregion


    static void Main(string[] args)
{
    Autobot autobot = new Autobot();

    float fTemp = 0;

    Stopwatch timer = new Stopwatch();
    
    // Test entry point. It maps VNA ports 1-4 to ports A-D, prints the temperature, then tests the
    // B and C detector diodes in an endless loop.
    StreamWriter outFile = new StreamWriter("c:/autobot/PMCharacterization/PM_002_bench.txt");



    if (autobot.InitAutobot() != FT_STATUS.FT_OK)
    {
        return;
    }

    autobot.MapPort(VNA_PORT_NUMBER.VNAPORT1, AUTO_CAL_PORT.ACPORTA);
    autobot.MapPort(VNA_PORT_NUMBER.VNAPORT2, AUTO_CAL_PORT.ACPORTB);
    autobot.MapPort(VNA_PORT_NUMBER.VNAPORT3, AUTO_CAL_PORT.ACPORTC);
    autobot.MapPort(VNA_PORT_NUMBER.VNAPORT4, AUTO_CAL_PORT.ACPORTD);



    
    fTemp = autobot.TemperatureC;

    Console.WriteLine("fTemp = " + fTemp.ToString());

    while (true)
    {
        autobot.TestDetectorDiode(AUTO_CAL_PORT.ACPORTB, ref fTemp);
        Console.WriteLine("B = " + fTemp.ToString());

        autobot.TestDetectorDiode(AUTO_CAL_PORT.ACPORTC, ref fTemp);
        Console.WriteLine("C = " + fTemp.ToString());

    }
}
    }
}
