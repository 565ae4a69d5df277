using System;
using System.Linq;
using FTD2XX_NET;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Singleton wrapper around one FTDI handle that opens one of two USB chips on demand. Which
    /// chip opens depends on the chip passed to the last Instance call, or on the fixed chip named
    /// by WriteToBus and ReadFromBus.
    /// </summary>
    public class FTDIChipController : IDisposable
    {
        #region Private non-static fields

        /// <summary>
        /// This is where we are going to control the FTDIchip
        /// </summary>
        private FTDI m_ftdiDevice;

        #endregion

        #region Private static fields

        /// <summary>
        /// Our one and only instance of the class.
        /// </summary>
        private static FTDIChipController m_ftdiChipController;

        /// <summary>
        /// The FTDIChip we should be operating on.
        /// </summary>
        private static FTDIChipIdentifier m_ftdiChip;

        #endregion

        #region Public static methods

        /// <summary>
        /// Public access to the singleton instance of this class.  Also
        /// provides a mechanism for selecting the FTDIChip source device.
        /// </summary>
        public static FTDIChipController Instance(FTDIChipIdentifier ftdiChip)
        {
            // Only the first call creates the FTDI object. Later calls reuse it and only change
            // the selected chip.
            if (m_ftdiChipController == null)
            {
                FTDI ftdi = new FTDI();
                m_ftdiChipController = new FTDIChipController(ftdi);
            }
            // The selection is static and shared by every caller, so the latest Instance call
            // decides which chip the next open targets.
            m_ftdiChip = ftdiChip;
            return m_ftdiChipController;
        }
        #endregion

        #region Private constructor

        /// <summary>
        /// Private constructor because it's a singleton.
        /// </summary>
        private FTDIChipController(FTDI ftdi)
        {
            m_ftdiDevice = ftdi;
        }

        #endregion
        
        #region Private methods

        /// <summary>
        /// Opens the chip chosen by the last Instance call before applying the mode, and leaves it
        /// open.
        /// </summary>
        private FTDI.FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Set the bit mode
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = m_ftdiDevice.SetBitMode(mask, bitMode);
            }

            return stat;
        }

        private FTDI.FT_STATUS GetBitMode(ref byte bitMode)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Get the pin states
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = m_ftdiDevice.GetPinStates(ref bitMode);
            }

            return stat;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// If any chip is already open, this returns OK without checking which chip it is.
        /// Switching chips therefore needs a close first.
        /// </summary>
        public FTDI.FT_STATUS OpenConnection(FTDIChipIdentifier ftdiChip)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;
            uint numOfdevices = 0;

            // If we are already open, exit.
            if (m_ftdiDevice.IsOpen == true)
                return FTDI.FT_STATUS.FT_OK;

            // Determine the number of FTDI devices.
            stat = m_ftdiDevice.GetNumberOfDevices(ref numOfdevices);
            
            if (stat != FTDI.FT_STATUS.FT_OK)
            {
                // Any failure to count devices is reported as FT_IO_ERROR, not the library's own
                // status.
                return FTDI.FT_STATUS.FT_IO_ERROR;
            }
            else if (numOfdevices <= 0)
            {
                return FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
            }

            // Get the list of USB connected FTDI devices
            FTDI.FT_DEVICE_INFO_NODE[] statsDevice = new FTDI.FT_DEVICE_INFO_NODE[2];
            // The list is read into two slots. Slot 0 is opened as READER and slot 1 as WRITER, so
            // the roles follow the order the driver lists the chips in.
            stat = m_ftdiDevice.GetDeviceList(statsDevice);

            // Opening the device read-write bus
            if (ftdiChip == FTDIChipIdentifier.WRITER)
            {
                stat = m_ftdiDevice.OpenBySerialNumber(statsDevice[1].SerialNumber);
            }
            else if (ftdiChip == FTDIChipIdentifier.READER)
            {
                stat = m_ftdiDevice.OpenBySerialNumber(statsDevice[0].SerialNumber);
                // Only the reader gets a baud rate. Both open statuses are overwritten by later
                // calls.
                stat = m_ftdiDevice.SetBaudRate((uint)(9600));
            }
            // Setting the chip port bit mode for bitbanging read-write bus
            stat = m_ftdiDevice.SetBitMode(0xFF, FTDI.FT_BIT_MODES.FT_BIT_MODE_SYNC_BITBANG);
            // Mask 0xFF makes all eight pins outputs in synchronous bit-bang mode. Only this
            // call's status is returned.
            return stat;
        }

        public FTDI.FT_STATUS CloseConnection()
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Close the connection
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                // Close runs only when the open check succeeds, so an open failure is returned
                // instead of a close status.
                stat = m_ftdiDevice.Close();
            }
            return stat;
        }

        public FTDI.FT_STATUS WriteToBus(byte[] dataBuffer, Int32 numBytesToWrite, ref UInt32 numBytesWritten)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(FTDIChipIdentifier.WRITER);

            // Write to FT232
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = m_ftdiDevice.Write(dataBuffer, numBytesToWrite, ref numBytesWritten);
            }

            // Closes after every write, even a failed one, so the next bus call reopens and
            // reapplies the bit mode.
            CloseConnection();
            return stat;
        }

        public FTDI.FT_STATUS ReadFromBus(byte[] dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(FTDIChipIdentifier.READER);

            // Read from FT232
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                // Read timeout 1000 ms, write timeout 0.
                stat = m_ftdiDevice.SetTimeouts(1000, 0);
                // Reads one pin-state byte into the first element. The buffer needs at least one
                // element.
                stat = m_ftdiDevice.GetPinStates(ref dataBuffer[0]);
                // Closes only when the open succeeded.
                CloseConnection();
            }
            return stat;
        }

        /// <summary>
        /// Performs a reset of the FTDI Chip.
        /// </summary>
        public FTDI.FT_STATUS DeviceReset()
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Reset the device
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                // Reset, purge and cycle leave the chip open, so later calls reuse it through the
                // already-open check.
                stat = m_ftdiDevice.ResetDevice();
            }

            return stat;
        }

        public FTDI.FT_STATUS PurgeDataBuffers(uint purgeMask)
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Purge the device buffers
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = m_ftdiDevice.Purge(purgeMask);
            }

            return stat;
        }

        public FTDI.FT_STATUS CyclePort()
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Cycle the device port
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = m_ftdiDevice.CyclePort();
            }

            return stat;
        }

        #endregion

        #region IDisposable implementation
        public void Dispose()
        {
            FTDI.FT_STATUS stat = FTDI.FT_STATUS.FT_OK;

            // Open the connection
            stat = OpenConnection(m_ftdiChip);

            // Close the connection
            if (stat == FTDI.FT_STATUS.FT_OK)
            {
                stat = CloseConnection();
            }
        }

        #endregion
    }
}
