/*
 * Drives one FTDI USB-UART through the FTD2XX_NET FTDI class as the writer or the reader end of a
 * linked chip pair, using bit-bang mode so values are driven onto or sampled from pins. WriteToBus
 * and ReadFromBus open the device lazily through OpenConnection, which scans the device list and
 * picks a chip by location id and description. The handle then stays open until CloseConnection,
 * Dispose or a zero-byte write. Because OpenConnection returns early when a handle is already
 * open, each instance should keep to one role. DoSystemUSBUARTsExist, FindSystemUSBUARTs and
 * HandShakeTest check for, label and probe the pair.
 */
using System;
using System.Threading;

using FTD2XX_NET;
using AC_MiddleTier.Impl;

namespace AC_MiddleTierPublic.Utilities {
    public class FTDIChipControl : IDisposable {
        /// <summary>
        /// Result of probing a device pair; both flags default to false, and AnalyzeStatus maps
        /// them to a SearchResult.
        /// </summary>
        struct HandShakeStatus {
            private bool _isReader;
            public bool IsReader {
                get { return _isReader; }
                set { _isReader = value; }
            }

            private bool _isWriter;
            public bool IsWriter {
                get { return _isWriter; }
                set { _isWriter = value; }
            }
        }

        private enum SearchResult { READERONLY = 0, WRITERONLY = 1, BOTH = 2, NOMATCH = 3, Unassigned = 4 };
        private const string DESCRIPTION = "FANLED";
        private const string DESCRIPTION_OLD = "FT232R USB UART";
        private const int NUMBER_OF_USABLE_UARTS = 2;
        private const string SERIALNUMBER_WRITER = "WRITER";
        private const string SERIALNUMBER_READER = "READER";
        /// <summary>
        /// Pause in milliseconds after each write and read in HandShakeTest, so the reader samples
        /// pins after the writer has driven them.
        /// </summary>
        private const int CHIP_DELAY = 50; //ms

        private FTDI m_ftdiDevice;
        private FTDIChipIdentifier m_ftdiChip;
        private ISystemControl m_sysControl;
        /// <summary>
        /// Serializes WriteToBus calls on this instance; ReadFromBus, OpenConnection and the other
        /// device calls do not take this lock.
        /// </summary>
        private object SyncObject = new object();
        private FTDIChipWriteData m_ftdiChipWriteData = new FTDIChipWriteData();
        public FTDIChipWriteData FTDIchipwritedata { get { return m_ftdiChipWriteData; } }

        public FTDIChipControl(FTDIChipIdentifier ftdiChipRole, ISystemControl sysControl) {
            m_ftdiChip = ftdiChipRole;
            m_sysControl = sysControl;
            m_ftdiDevice = new FTDI();
        }

        /// <summary>
        /// Both private wrappers do nothing and report FT_OK when no device is open; GetBitMode
        /// fills bitMode with the current pin states, not the configured mode.
        /// </summary>
        private FTDI.FT_STATUS SetBitMode(byte mask, byte bitMode) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;
            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.SetBitMode(mask, bitMode);
            }
            return rcode;
        }

        private FTDI.FT_STATUS GetBitMode(ref byte bitMode) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;
            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.GetPinStates(ref bitMode);
            }
            return rcode;
        }

        /// <summary>
        /// A failed device count is reported as FT_IO_ERROR and zero devices as
        /// FT_DEVICE_NOT_FOUND, both with a null list. Otherwise the list is sized to the count and
        /// GetDeviceList's status is returned, so the list can be non-null even when that call
        /// fails.
        /// </summary>
        public FTDI.FT_STATUS GetFTDIDevices(out FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList) {
            FTDI.FT_STATUS ftdiStatus = FTDI.FT_STATUS.FT_OK;
            uint deviceCount = 0;
            ftdiDeviceList = null;

            ftdiStatus = m_ftdiDevice.GetNumberOfDevices(ref deviceCount);
            if (ftdiStatus != FTDI.FT_STATUS.FT_OK) {
                return FTDI.FT_STATUS.FT_IO_ERROR;
            }

            if (deviceCount == 0) {
                return FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
            }

            ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];
            
            ftdiStatus = m_ftdiDevice.GetDeviceList(ftdiDeviceList);
            return ftdiStatus;
        }

        /*
         *  This routine checks to see if the two system USB-UARTs exist in the PC system
         */ 
        public bool DoSystemUSBUARTsExist() {
            bool rcode = false;
            // Counts down from the two expected chips, and the result is true only when exactly
            // two nodes match. Example: one match leaves 1 and three matches leave -1, and both
            // give false.
            int usbUARTCount = NUMBER_OF_USABLE_UARTS;
            FTDI.FT_STATUS ftdiStatus = FTDI.FT_STATUS.FT_OK;
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = null;

            ftdiStatus = GetFTDIDevices(out ftdiDeviceList);
            if (ftdiStatus != FTDI.FT_STATUS.FT_OK) {
                MtELWrapper.WriteErrorToEventLog("Getting a list of FTDI devices failed: {0}" + ftdiStatus.ToString());
            }

            if (ftdiDeviceList != null) {
                foreach (FTDI.FT_DEVICE_INFO_NODE ftdiNode in ftdiDeviceList) {
                    if (ftdiNode.Description == FTDIChipControl.DESCRIPTION) {
                        usbUARTCount--;
                        continue;
                    }
                    else if (ftdiNode.Description == FTDIChipControl.DESCRIPTION_OLD) {
                        // Nodes described as DESCRIPTION_OLD count only at these four location
                        // ids, while a node described as DESCRIPTION counts at any location.
                        if (ftdiNode.LocId == 529 || ftdiNode.LocId == 530 || ftdiNode.LocId == 535 || ftdiNode.LocId == 536) {
                            usbUARTCount--;
                            continue;
                        }
                    }
                }
                if (usbUARTCount == 0) {
                    rcode = true;
                }
            }
            return rcode;
        }

        private bool GetHandShakeFTDIChips(FTDI.FT_DEVICE_INFO_NODE writer, FTDI.FT_DEVICE_INFO_NODE reader, out FTDIChipControl.HandShakeStatus status) {
            bool rcode = false;
            status = new FTDIChipControl.HandShakeStatus();
            return rcode;
        }

        private FTDIChipControl.SearchResult AnalyzeStatus(ref FTDIChipControl.HandShakeStatus status) {
            FTDIChipControl.SearchResult result = SearchResult.Unassigned;
            if (status.IsReader && status.IsWriter)
                result = FTDIChipControl.SearchResult.BOTH;
            else if (status.IsReader) {
                result = FTDIChipControl.SearchResult.READERONLY;
            }
            else if (status.IsWriter) {
                result = SearchResult.WRITERONLY;
            }
            else {
                result = SearchResult.NOMATCH;
            }
            return result;
        }

        private SearchResult GetSearchResult(FTDI.FT_DEVICE_INFO_NODE writer, FTDI.FT_DEVICE_INFO_NODE reader) {

            FTDIChipControl.SearchResult result = SearchResult.Unassigned;
            HandShakeStatus status = new HandShakeStatus();

            GetHandShakeFTDIChips(writer, reader, out status);
            result = AnalyzeStatus(ref status);
            return result;
        }

        /// <summary>
        /// Opens the device by its current serial number and writes a new FT232R EEPROM structure
        /// in which only the description and serial number are set from the arguments. It then
        /// closes the shared m_ftdiDevice handle.
        /// </summary>
        private void WriteIdentificationInfo(FTDI.FT_DEVICE_INFO_NODE node, string strDesc, string strSerialNum) {
            FTDI.FT232R_EEPROM_STRUCTURE ee232r = new FTDI.FT232R_EEPROM_STRUCTURE();
            m_ftdiDevice.OpenBySerialNumber(node.SerialNumber);

            ee232r.Description = strDesc;
            ee232r.SerialNumber = strSerialNum;
            m_ftdiDevice.WriteFT232REEPROM(ee232r);
            m_ftdiDevice.Close();
        }

        public bool FindSystemUSBUARTs() {
            bool rcode = true;
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = null;
            FTDI.FT_STATUS ftdiStatus = FTDI.FT_STATUS.FT_OK;

            ftdiStatus = GetFTDIDevices(out ftdiDeviceList);
            int deviceCount = ftdiDeviceList != null ? ftdiDeviceList.Length : 0;

            FTDI.FT_DEVICE_INFO_NODE writer = null;
            FTDI.FT_DEVICE_INFO_NODE reader = null;
            FTDI.FT232R_EEPROM_STRUCTURE ftdiEeData = new FTDI.FT232R_EEPROM_STRUCTURE();
            FTDIChipControl.SearchResult uartSearchResult = SearchResult.Unassigned;
                  
            // At least two devices are needed because each step reads entries i and i + 1, and the
            // loop condition keeps i + 1 below deviceCount. Example: with three devices the pairs
            // (0,1) and (1,2) are tried, each first as writer/reader and then reversed.
            if (ftdiDeviceList != null && deviceCount >= NUMBER_OF_USABLE_UARTS) {
                int i = 0;
                do {
                    writer = ftdiDeviceList[i];
                    reader = ftdiDeviceList[i + 1];
                    
                    uartSearchResult = GetSearchResult(writer, reader);
                    if (uartSearchResult == FTDIChipControl.SearchResult.BOTH) {
                        // we found them and we're done    
                        WriteIdentificationInfo(writer, DESCRIPTION, SERIALNUMBER_WRITER);
                        WriteIdentificationInfo(reader, DESCRIPTION, SERIALNUMBER_READER);
                        break;
                    }

                    reader = ftdiDeviceList[i];
                    writer = ftdiDeviceList[i+1];
                    uartSearchResult = GetSearchResult(writer, reader);
                    if (uartSearchResult == FTDIChipControl.SearchResult.BOTH) {
                        // we found them and we're done    
                        WriteIdentificationInfo(writer, DESCRIPTION, SERIALNUMBER_WRITER);
                        WriteIdentificationInfo(reader, DESCRIPTION, SERIALNUMBER_READER);
                        break;
                    }
                    // if we got here we're not there yet
                    i++;
                } while (i + NUMBER_OF_USABLE_UARTS - 1 < deviceCount);
            }
            return rcode;
        }

        /*
         *  For the handshake test we write some specific data to the Writer end
         *  and test to see if the same data was read at the Reader end
         *  
         *  We do this test twice:  High/Low;  Low/High
         */
        private bool HandShakeTest(FTDIChipControl writer, FTDIChipControl reader, out bool bWritedeviceisWrite) {

            bool result = true;
            bWritedeviceisWrite = false;
            uint nBytes = 0;

            // The read below overwrites this buffer, so the second test value is written back into
            // it before the second write.
            byte[] dataBuffer = new byte[1] { 5 };  // 0000 0101 on RS232  
            if (reader == null || writer == null)   {
                result = false;
                return result;
            }

            try {
                if (writer.WriteToBus(dataBuffer, 1, ref nBytes) == FTDI.FT_STATUS.FT_OK) {
                    Thread.Sleep(CHIP_DELAY);
                    if (reader.ReadFromBus(dataBuffer, 1, ref nBytes) == FTDI.FT_STATUS.FT_OK) {
                        Thread.Sleep(CHIP_DELAY);
                        // Mask 0x1C keeps pins 2 to 4, and the shift moves them down to bits 0 to
                        // 2. Example: a sampled 0x14 (0001 0100) gives 0x14 >> 2 = 5, the value
                        // written.
                        byte bitsRead = (byte)((dataBuffer[0] & 0x1C) >> 2);
                        if (5 == bitsRead) {
                            dataBuffer[0] = 2;
                            if (writer.WriteToBus(dataBuffer, 1, ref nBytes) == FTDI.FT_STATUS.FT_OK) {
                                Thread.Sleep(CHIP_DELAY);
                                if (reader.ReadFromBus(dataBuffer, 1, ref nBytes) == FTDI.FT_STATUS.FT_OK) {
                                    Thread.Sleep(CHIP_DELAY);
                                    bitsRead = (byte)((dataBuffer[0] & 0x1C) >> 2);
                                    // Both patterns, 5 and then its three-bit complement 2, must
                                    // come back for the out flag to be set. The return value is
                                    // false only when an argument is null, and any exception is
                                    // swallowed, leaving the flag false.
                                    if (2 == bitsRead) {
                                        bWritedeviceisWrite = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) {
            }
            return result;
        }

        public FTDI.FT_STATUS OpenConnection(FTDIChipIdentifier ftdiChip) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;
            uint deviceCount = 0;

            // An open handle is reused whatever role is asked for, so the role only takes effect
            // on the first open after construction or after a close.
            if (m_ftdiDevice.IsOpen) {
                return FTDI.FT_STATUS.FT_OK;
            }

            rcode = m_ftdiDevice.GetNumberOfDevices(ref deviceCount);
            if (rcode != FTDI.FT_STATUS.FT_OK) {
                return FTDI.FT_STATUS.FT_IO_ERROR;
            }

            if (deviceCount == 0) {
                return FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
            }

            FTDI.FT_DEVICE_INFO_NODE[] devList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];
            rcode = m_ftdiDevice.GetDeviceList(devList);

            FTDI.FT_DEVICE_INFO_NODE writer = new FTDI.FT_DEVICE_INFO_NODE();
            FTDI.FT_DEVICE_INFO_NODE reader = new FTDI.FT_DEVICE_INFO_NODE();

            foreach (FTDI.FT_DEVICE_INFO_NODE node in devList) {
                if (node != null) {
                    // Location ids 530 or 536 mark the writer node and 529 or 535 mark the reader
                    // node, with either description; when several nodes match, the last one in the
                    // list is kept.
                    if ((node.LocId == 530 && node.Description == DESCRIPTION) || 
                        (node.LocId == 530 && node.Description == DESCRIPTION_OLD) ||
                        (node.LocId == 536 && node.Description == DESCRIPTION) || 
                        (node.LocId == 536 && node.Description == DESCRIPTION_OLD)) {
                        writer = node;
                    }
                    else if ((node.LocId == 529 && node.Description == DESCRIPTION) ||
                             (node.LocId == 529 && node.Description == DESCRIPTION_OLD) ||
                             (node.LocId == 535 && node.Description == DESCRIPTION) ||
                             (node.LocId == 535 && node.Description == DESCRIPTION_OLD)) {
                        reader = node;
                    }
                }
            }

            /* WE'VE FALLEN TO A VERSION WHERE THE UARTS HAVE SWITCHED PORTS */ 
            if (reader.SerialNumber == null || writer.SerialNumber == null) {
                if (devList.Length > 1) {
                    reader = devList[0];
                    writer = devList[1];
                }
            }

            // The system setting swaps the chosen nodes after detection, and this also applies to
            // the fallback choice above.
            if (m_sysControl.FTDIReaderWriterSwapped) {
                FTDI.FT_DEVICE_INFO_NODE temp = writer;
                writer = reader;
                reader = temp;
            }

            // After any swap, the WRITER role opens the node held in reader and the READER role
            // opens the node held in writer; only the READER role sets 9600 baud.
            switch (ftdiChip) {
                case FTDIChipIdentifier.WRITER:
                    rcode = m_ftdiDevice.OpenBySerialNumber(reader.SerialNumber);
                    break;
                case FTDIChipIdentifier.READER:
                    rcode = m_ftdiDevice.OpenBySerialNumber(writer.SerialNumber);
                    rcode = m_ftdiDevice.SetBaudRate(9600);
                    break;
            }
            // Mask 0xFF makes all eight pins outputs, and mode 0x04 selects synchronous bit-bang;
            // this runs for either role, and only this call's status is returned.
            rcode = m_ftdiDevice.SetBitMode(0xFF, 0x04);
            return rcode;
        }

        public FTDI.FT_STATUS CloseConnection() {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;

            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.Close();
            }

            return rcode;
        }

        /// <summary>
        /// Opens the device as WRITER if needed, then sets a 1 ms read timeout and a 100 ms write
        /// timeout before writing. A write that moves zero bytes closes the handle, so the next
        /// call rescans and reopens the device; the Write status is still returned.
        /// </summary>
        public FTDI.FT_STATUS WriteToBus(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK; 
            lock(SyncObject) {
                rcode = OpenConnection(FTDIChipIdentifier.WRITER);
                if (rcode == FTDI.FT_STATUS.FT_OK) {
                    Thread.Sleep(0);
                    rcode = m_ftdiDevice.SetTimeouts(1, 100);
                    rcode = m_ftdiDevice.Write(dataBuffer, numBytesToWrite, ref numBytesWritten);
                    if (numBytesWritten == 0) {
                        CloseConnection();
                    }
                }
            }
            return rcode;
        }

        /// <summary>
        /// Reads the current pin states into dataBuffer[0] only, whatever numBytesToRead says, and
        /// reports 1 byte read on success or 0 on failure.
        /// </summary>
        public FTDI.FT_STATUS ReadFromBus(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;
            rcode = OpenConnection(FTDIChipIdentifier.READER);
            if (rcode == FTDI.FT_STATUS.FT_OK) {
                rcode = m_ftdiDevice.GetPinStates(ref dataBuffer[0]);
                numBytesRead = (uint)(rcode != FTDI.FT_STATUS.FT_OK ? 0 : 1);
            }
            return rcode;
        }

        /// <summary>
        /// DeviceReset, PurgeDataBuffers, CyclePort and WriteToDevice act only on an open handle;
        /// otherwise they return FT_OK without touching the device.
        /// </summary>
        public FTDI.FT_STATUS DeviceReset() {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;

            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.ResetDevice();
            }

            return rcode;
        }

        public FTDI.FT_STATUS PurgeDataBuffers(uint purgeMask) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;
            if (m_ftdiDevice.IsOpen) {
                // 1 == PURGE RX BUFFERS, 2 == PURGE TX BUFFERS
                rcode = m_ftdiDevice.Purge(purgeMask);
            }
            return rcode;
        }

        public FTDI.FT_STATUS CyclePort() {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;

            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.CyclePort();
            }

            return rcode;
        }

        public FTDI.FT_STATUS WriteToDevice(FTDI.FT232R_EEPROM_STRUCTURE ee232r) {
            FTDI.FT_STATUS rcode = FTDI.FT_STATUS.FT_OK;

            if (m_ftdiDevice.IsOpen) {
                rcode = m_ftdiDevice.WriteFT232REEPROM(ee232r);
            }


            return rcode;
        }

        /// <summary>
        /// Only closes an open handle. The FTDI object is kept, so a later WriteToBus or
        /// ReadFromBus on this instance goes through OpenConnection again.
        /// </summary>
        public void Dispose() {
            if (m_ftdiDevice.IsOpen) {
                CloseConnection();
            }
        }
    }
}
