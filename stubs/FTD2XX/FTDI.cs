// Stand-in for the FTDI USB chip's managed wrapper (namespace FTD2XX_NET, class FTDI), outside
// code for a device that no registry serves. Only the members that 009 calls (SystemControl's
// USB handshake through FTDIChipControl/FTDIChipController, and Autobot). It answers as the
// driver does with no FTDI device attached: the device count is zero, the list is empty, every
// open fails with FT_DEVICE_NOT_FOUND, and a call on a device that is not open returns
// FT_DEVICE_NOT_OPENED.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_OTHER_ERROR
        }

        public class FT_BIT_MODES
        {
            public const byte FT_BIT_MODE_ASYNC_BITBANG = 0x01;
            public const byte FT_BIT_MODE_SYNC_BITBANG = 0x04;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public uint Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        public class FT232R_EEPROM_STRUCTURE
        {
            public string Description;
            public string SerialNumber;
        }

        private bool isOpen;

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 0;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            // No device is attached, so there is no entry to fill.
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            return FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            return FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS Close()
        {
            return Close(false);
        }

        public FT_STATUS Close(bool deviceRemoved)
        {
            if (!isOpen)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            isOpen = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            return OpenStatus();
        }

        public FT_STATUS Write(byte[] dataBuffer, uint numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            return OpenStatus();
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            return OpenStatus();
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            rxQueue = 0;
            return OpenStatus();
        }

        public FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            return OpenStatus();
        }

        public FT_STATUS GetPinStates(ref byte bitMode)
        {
            return OpenStatus();
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return OpenStatus();
        }

        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout)
        {
            return OpenStatus();
        }

        public FT_STATUS InTransferSize(uint inTransferSize)
        {
            return OpenStatus();
        }

        public FT_STATUS ResetDevice()
        {
            return OpenStatus();
        }

        public FT_STATUS Purge(uint purgemask)
        {
            return OpenStatus();
        }

        public FT_STATUS CyclePort()
        {
            return OpenStatus();
        }

        public FT_STATUS WriteFT232REEPROM(FT232R_EEPROM_STRUCTURE ee232r)
        {
            return OpenStatus();
        }

        private FT_STATUS OpenStatus()
        {
            return isOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }
    }
}
