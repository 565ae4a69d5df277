/*
 * Reads and writes the board's serial number, loads and reads reference-channel IF gain
 * corrections, and sends a time stamp. It uploads NIOS firmware, FPGA and FPGA option images, each
 * with an Adler-32 checksum sent ahead of it. It also runs self-tests on two devices and turns the
 * packed results into named, scaled entries. It sets and saves the time base DAC and raises status
 * events through the af handler. Driver reads and several writes are serialized on AccessLock.
 * FirmwareUpgradeStatus, SelfTestPerformStatus, timeBaseCalStatus, FrequencyPlanRevision and the
 * k_a1_* factors are shared state that other members read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using RalleRa;
using Mobius_USB_Interface;
using DriverConstants;
using DriverWrapper_Krakatoa;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using BrireZo;

namespace Mobius_USB_Interface_Krakatoa
{
    /// <summary>
    /// wrapper around usb device for firmware--software interface
    /// with filtering and control mechanisms. synchronous polled interface.
    /// </summary>
    public partial class DataFilter4Port : DataFilter
    {
        #region Query

        /// <summary>
        /// Get a unique serial number of kbd
        /// </summary>
        public override UInt32 GetSerialNumber()
        {
            // The wait flag is armed before the query message goes out, and the loop below
            // busy-waits for as long as IsWaitRegRamQueryMsgDone returns true. There is no sleep
            // or timeout in that loop, so the call blocks until the flag changes.
            SetWaitRegRamQueryMsg(true);
            bool bWriteMessageSuccess = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_SERIAL_NUMBER);

            // Every failure path returns 0, so a caller cannot tell a failed read from a serial
            // number that really is 0.
            if (!bWriteMessageSuccess)
                return 0;

            while (IsWaitRegRamQueryMsgDone())
                ;

            // The number is built little-endian from four one-byte register reads, SERIAL_NUMBER_0
            // through SERIAL_NUMBER_3. For example, bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678.
            UInt32 serialNumU32 = 0;
            // One single-byte buffer is reused for all four reads. Each value is folded into
            // serialNumU32 before the next read overwrites it.
            byte[] regRamData = new byte[1];

            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_0, ref regRamData, 1))
                serialNumU32 = regRamData[0];
            else
                return 0;

            // Each later register is shifted 8 bits further left than the one before, so the
            // fourth byte ends up in bits 24 to 31.
            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_1, ref regRamData, 1))
                serialNumU32 += (UInt32)regRamData[0] << 8;
            else
                return 0;

            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_2, ref regRamData, 1))
                serialNumU32 += (UInt32)regRamData[0] << 16;
            else
                return 0;

            if (USBRead(HDevice, RegRamType.SERIAL_NUMBER_3, ref regRamData, 1))
                serialNumU32 += (UInt32)regRamData[0] << 24;
            else
                return 0;

            return serialNumU32;
        }

        /// <summary>
        /// Send a unique serial number to the kbd
        /// </summary>
        public override Boolean SendSerialNumber(UInt32 number)
        {
            Boolean retVal;
            int bytesToSend = 4;

            byte[] regRamData = new byte[bytesToSend];

            // Splits the value low byte first, the same layout GetSerialNumber reassembles. For
            // example, 0x12345678 becomes 78 56 34 12.
            regRamData[0] = (byte)(number & 255);
            regRamData[1] = (byte)((number >> 8) & 255);
            regRamData[2] = (byte)((number >> 16) & 255);
            regRamData[3] = (byte)((number >> 24) & 255);

            // All four bytes go out in one write starting at SERIAL_NUMBER_0, whereas
            // GetSerialNumber reads them back one register at a time.
            retVal = (USBWrite(hDevice, 254, RegRamType.SERIAL_NUMBER_0, ref regRamData, ref bytesToSend));

            // ISR_SET_SERIAL_NUMBER is sent only after the register write has succeeded. A failure
            // at either step returns false.
            if (retVal)
                retVal = WriteMsgOnly(CommandType.CONFIG, MessageType.ISR_SET_SERIAL_NUMBER);

            return retVal;
        }

        #endregion Query

        #region Firmware

        #region K and GAIN Factor

        /// <summary>
        /// Builds the three complex correction factors for 10, 20 and 30 dB from the real and
        /// imaginary pairs in KFGains and returns true. GetRefChannelIFGainCorrections performs the
        /// same assignment after a successful read.
        /// </summary>
        protected override bool AssignKFactorCal(KFactorGainStruct KFGains)
        {
            k_a1_10dB = new Complex(KFGains.cmplx_10dB_r, KFGains.cmplx_10dB_i);
            k_a1_20dB = new Complex(KFGains.cmplx_20dB_r, KFGains.cmplx_20dB_i);
            k_a1_30dB = new Complex(KFGains.cmplx_30dB_r, KFGains.cmplx_30dB_i);

            return true;
        }

        public override unsafe Boolean GetRefChannelIFGainCorrections(ref KFactorGainStruct KFGains)
        {
            int length = 1;
            Boolean bWriteMessageOk = false;

            try
            {
                throw new Exception("Not implemented for Krakatoa yet!");
            }
            catch (Exception e)
            {
                ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.CAL, e.Message + ": AssignKFactorCal in the DataFilter");
            }
            
            // The buffer is exactly the size of the struct, so the byte-by-byte copy below fills
            // every field. The driver's bytes therefore have to follow the struct's in-memory
            // layout.
            length = sizeof(KFactorGainStruct);
            byte[] packageData = new byte[length];

            // The driver read is serialized with every other member that takes AccessLock. length
            // is passed by ref, and the copy loop below uses whatever value the driver leaves in
            // it.
            lock (AccessLock)
            {
                // immediately after power-up this command may fail.
                if (KrakatoaDriverWrapper.WD_Driver_Get_Data(DeviceIdx, packageData, 0, ref length, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    bWriteMessageOk = false;
                else
                    bWriteMessageOk = true;
            }

            if (bWriteMessageOk)
            {
                // fixed pins the caller's struct so a byte pointer can walk through it. Writing
                // through that pointer overwrites KFGains in place.
                fixed (KFactorGainStruct* pdstRamData = &KFGains)
                {
                    byte* dstRamDataByte = (byte*)pdstRamData;
                    for (int index = 0; index < length; index++)
                        *dstRamDataByte++ = packageData[index];
                }

                // The complex factors are rebuilt from the freshly copied struct, before the
                // temperature is rescaled, so the rescaling does not touch them.
                k_a1_10dB = new Complex(KFGains.cmplx_10dB_r, KFGains.cmplx_10dB_i);
                k_a1_20dB = new Complex(KFGains.cmplx_20dB_r, KFGains.cmplx_20dB_i);
                k_a1_30dB = new Complex(KFGains.cmplx_30dB_r, KFGains.cmplx_30dB_i);

                // IF gain data use is switched on only after a successful read. A failed read
                // leaves the flag and the k_a1_* factors as they were.
                bEnableIFGainDataUse = true;

                // LoadRefChannelIFGainCorrections multiplies the temperature by 100 before
                // packing, and this read divides by 100 after unpacking. Integer division drops
                // the fraction, so 2537 becomes 25.
                KFGains.TemperatureSensor = (short)(KFGains.TemperatureSensor / 100);
            }

            return bWriteMessageOk;
        }

        /// <summary>
        /// Multiplies the caller's TemperatureSensor by 100 (25 becomes 2500) and copies the
        /// struct's raw bytes into packageData. Because KFGains is passed by ref, the caller's
        /// struct keeps the scaled temperature after the call. The method returns true in every
        /// case.
        /// </summary>
        public override unsafe Boolean LoadRefChannelIFGainCorrections(ref KFactorGainStruct KFGains)
        {
            int length;
            length = sizeof(KFactorGainStruct);

            byte[] packageData = new byte[length];
            KFGains.TemperatureSensor = (short)(KFGains.TemperatureSensor * 100);

            fixed (KFactorGainStruct* pdstRamData = &KFGains)
            {
                byte* dstRamDataByte = (byte*)pdstRamData;
                for (int index = 0; index < length; index++)
                    packageData[index] = *dstRamDataByte++;
            }

            length = sizeof(KFactorGainStruct);

            return true;
        }

        #endregion K and GAIN Factor

        /// <summary>
        /// Packs the current local date and time, down to whole seconds, into a TIME_STAMP_STRUCT
        /// and sends its raw bytes as a CONFIG ISR_TIME_STAMP message. It returns true in every
        /// case. SaveCurrentTimeBaseDac calls it before saving the DAC.
        /// </summary>
        public override unsafe Boolean UpdateDateTimeStamp()
        {
            TIME_STAMP_STRUCT TimeStamp;
            System.DateTime DT;
            DT = new System.DateTime();

            // DateTime.Now is local time, not UTC, so the stamp follows the host's time zone
            // setting.
            DT = System.DateTime.Now;

            TimeStamp.Year = (uint)DT.Year;
            TimeStamp.Month = (uint)DT.Month;
            TimeStamp.Date = (uint)DT.Day;
            TimeStamp.Minute = (uint)DT.Minute;
            TimeStamp.Hour = (uint)DT.Hour;
            TimeStamp.Second = (uint)DT.Second;

            int length = sizeof(TIME_STAMP_STRUCT);
            byte[] stampData = new byte[length];

            // TimeStamp is a local variable, so its address can be taken without fixed. The loop
            // copies sizeof(TIME_STAMP_STRUCT) bytes in memory order, so the receiver must use the
            // same field layout.
            byte* dstRamDataByte = (byte*)(&TimeStamp);
            for (int index = 0; index < length; index++)
            {
                stampData[index] = *dstRamDataByte;
                dstRamDataByte++;
            }

            WriteMsgData(CommandType.CONFIG, MessageType.ISR_TIME_STAMP, ref stampData, ref length);

            return true;
        }

        /// <summary>
        /// Type 0 means a NIOS firmware update that ends with FirmwareUpgradeStatus set to DONE.
        /// Any other type returns false without touching the device.
        /// </summary>
        public override bool UpdateFirmware(string pathName, uint type)
        {
            bool bRetVal = true;

            if (type == 0)
                bRetVal = UpdateFirmware(pathName, true);
            else
                bRetVal = false;

            return bRetVal;
        }

        /// <summary>
        /// Type 0 uses only pathNames[0]. Any other type needs at least three entries in the order
        /// firmware, FPGA, option; a shorter list makes the indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override bool UpdateFirmware(List<string> pathNames, uint type)
        {
            bool bRetVal = true;

            if (type == 0)
                bRetVal = UpdateFirmware(pathNames[0], true);
            else
                bRetVal = UpdateFPGA(pathNames[0], pathNames[1], pathNames[2]);

            return bRetVal;
        }

        /// <summary>
        /// The result of UpdateFPGAImpl is not passed on. Callers learn the outcome from
        /// FirmwareUpgradeStatus, which the update path sets to CORRUPT or DONE.
        /// </summary>
        protected override bool UpdateFPGA(string firmwarePath, string fpgaPath, string optionPath)
        {
            UpdateFPGAImpl(DeviceForFirmwareUpdate, firmwarePath, fpgaPath, optionPath);
            return true;
        }

        /// <summary>
        /// Sends the DSP (NIOS) image first, then the FPGA image and then the option image. The DSP
        /// step runs with updateStatus false, so the status does not reach DONE before the FPGA
        /// stage finishes. The FileStream constructors sit outside the try blocks, so a missing or
        /// locked file surfaces as an exception rather than as a false return.
        /// </summary>
        private bool UpdateFPGAImpl(Device deviceId, string firmwarePath, string fpgaPath, string optionPath)
        {
            Boolean retVal = true;

            // Update the DSP bin first
            retVal = UpdateFirmwareImpl(deviceId, firmwarePath, false);

            // If the DSP step fails, the FPGA and option files are never opened.
            if (!retVal)
                return retVal;

            // Continue with the FPGA bin
            FileStream fpgaBinFile = new FileStream(fpgaPath, FileMode.Open, FileAccess.Read);
            FileStream optionBinFile = new FileStream(optionPath, FileMode.Open, FileAccess.Read);

            int length = sizeof(UInt32);
            // Both images are read completely into memory, with buffers sized from the file
            // lengths.
            byte[] fpgaData = new byte[fpgaBinFile.Length];
            byte[] optionData = new byte[optionBinFile.Length];
            byte[] checksum32 = new byte[length];
            UInt32 sum = 0;

            int numBytes = (int)fpgaBinFile.Length;
            int pos = 0;
            int bytesRead;
            int numOptionBytes;
            int optionPos;
            int optionBytesRead;

            try
            {
                //Read all of the file
                while (numBytes > 0)
                {
                    // Read may return fewer bytes than requested, so the loop moves pos forward
                    // and shrinks numBytes until the whole file has been read.
                    bytesRead = fpgaBinFile.Read(fpgaData, pos, numBytes);
                    if (bytesRead < 0)
                    {
                        FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                        throw new EndOfStreamException();
                    }
                    numBytes -= bytesRead;
                    pos += bytesRead;
                }
            }
            catch (Exception)
            {
                // Any exception while reading closes both streams, marks the upgrade CORRUPT and
                // returns false before anything FPGA-related is sent.
                retVal = false;
                FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                fpgaBinFile.Close();
                optionBinFile.Close();
                return false;
            }

            // Read the FPGA option bin
            numOptionBytes = (int)optionBinFile.Length;
            // The option file must be exactly 128 bytes. Any other size marks the upgrade CORRUPT,
            // even though the DSP image has already been sent by this point.
            if (optionBinFile.Length != 128)
            {
                FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                fpgaBinFile.Close();
                optionBinFile.Close();
                return false;
            }

            optionPos = 0;
            try
            {
                //Read all of the file
                while (numOptionBytes > 0)
                {
                    optionBytesRead = optionBinFile.Read(optionData, optionPos, numOptionBytes);
                    if (optionBytesRead < 0)
                    {
                        FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                        throw new EndOfStreamException();
                    }
                    numOptionBytes -= optionBytesRead;
                    optionPos += optionBytesRead;
                }
            }
            catch (Exception)
            {
                retVal = false;
                FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                optionBinFile.Close();
                fpgaBinFile.Close();
                return false;
            }

            // bytesRead is reused here as the full image length, both for the checksum and as the
            // length argument of the ISR_UPDATE_FPGA message.
            bytesRead = (int)fpgaBinFile.Length;

            // The Adler-32 checksum covers the whole FPGA image. The option data is sent without a
            // checksum.
            sum = adler32(ref fpgaData, bytesRead);

            // The checksum is split little-endian, the same byte order used for the serial number
            // and the DAC value.
            checksum32[0] = (byte)(sum & 255);
            checksum32[1] = (byte)((sum >> 8) & 255);
            checksum32[2] = (byte)((sum >> 16) & 255);
            checksum32[3] = (byte)((sum >> 24) & 255);

            length = sizeof(UInt32);
            // DEVICE_ONE maps to 1, and any other Device value maps to 0.
            uint Dev = (deviceId == Device.DEVICE_ONE) ? 1u : 0u;

            // The order is checksum first (ISR_SCRATCH_8_INT_CONFIG), then the image, then the
            // options. The return values of these sends are not examined, and the status becomes
            // DONE once all three have been issued.
            WriteMessageData(Dev, CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref checksum32, ref length);

            WriteMessageData(Dev, CommandType.CONFIG, MessageType.ISR_UPDATE_FPGA, ref fpgaData, ref bytesRead);

            bytesRead = (int)optionBinFile.Length;
            WriteMessageData(Dev, CommandType.CONFIG, MessageType.ISR_UPDATE_FPGA_OPTIONS, ref optionData, ref bytesRead);

            fpgaBinFile.Close();
            optionBinFile.Close();

            FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.DONE;
            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Like UpdateFPGA, this discards the implementation's result and always returns true.
        /// FirmwareUpgradeStatus carries the actual outcome.
        /// </summary>
        protected override bool UpdateFirmware(string pathName, bool updateStatus)
        {
            UpdateFirmwareImpl(DeviceForFirmwareUpdate, pathName, updateStatus);
            return true;
        }

        /// <summary>
        /// Resets the status to NOT_STARTED and reads the whole file into memory. It then sends the
        /// Adler-32 checksum, followed by the image as ISR_UPDATE_NIOS_FIRMWARE. A read failure
        /// sets CORRUPT and returns false.
        /// </summary>
        private bool UpdateFirmwareImpl(Device deviceId, string pathName, bool updateStatus)
        {
            Boolean retVal = true;
            FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.NOT_STARTED;
            FileStream binFile = new FileStream(pathName, FileMode.Open, FileAccess.Read);

            int length = sizeof(UInt32);
            byte[] data = new byte[binFile.Length];
            byte[] checksum32 = new byte[length];
            UInt32 sum = 0;

            int numBytes = (int)binFile.Length;
            int pos = 0;
            int bytesRead;

            try
            {
                //Read all of the file
                while (numBytes > 0)
                {
                    // Read may return only part of the request, so the loop continues from pos
                    // until numBytes reaches zero.
                    bytesRead = binFile.Read(data, pos, numBytes);
                    if (bytesRead < 0)
                    {
                        FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                        throw new EndOfStreamException();
                    }
                    numBytes -= bytesRead;
                    pos += bytesRead;
                }
            }
            catch (Exception)
            {
                retVal = false;
                FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.CORRUPT;
                binFile.Close();
                return false;
            }

            // bytesRead is reused as the full file length for both the checksum and the image
            // message.
            bytesRead = (int)binFile.Length;

            sum = adler32(ref data, bytesRead);

            checksum32[0] = (byte)(sum & 255);
            checksum32[1] = (byte)((sum >> 8) & 255);
            checksum32[2] = (byte)((sum >> 16) & 255);
            checksum32[3] = (byte)((sum >> 24) & 255);

            length = sizeof(UInt32);
            uint Dev = (deviceId == Device.DEVICE_ONE) ? 1u : 0u;
            // The checksum is sent before the image, matching the order used for the FPGA image.
            WriteMessageData(Dev, CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref checksum32, ref length);

            WriteMessageData(Dev, CommandType.CONFIG, MessageType.ISR_UPDATE_NIOS_FIRMWARE, ref data, ref bytesRead);

            binFile.Close();
            // When updateStatus is false, as it is when this is called from UpdateFPGAImpl, the
            // status stays NOT_STARTED until the FPGA stage sets DONE.
            if (updateStatus)
            {
                FirmwareUpgradeStatus = MTEnum.UpdateFirmwareStatus.DONE;
            }

            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Adler-32: s1 is 1 plus the sum of the bytes and s2 is the running sum of the s1 values,
        /// both mod 65521, packed as (s2 &lt;&lt; 16) | s1. For the single byte 0x61, s1 = 98 and
        /// s2 = 98, giving 0x00620062. With len 0 the result is 1. Taking the modulus at every step
        /// keeps both sums below 65521, so they never overflow. A len larger than data.Length
        /// throws.
        /// </summary>
        public override uint adler32(ref byte[] data, int len)
        {
            uint s1 = 1;
            uint s2 = 0;
            const uint BASE = 65521;

            for (int n = 0; n < len; n++)
            {
                s1 = (s1 + data[n]) % BASE;
                s2 = (s2 + s1) % BASE;
            }
            return (s2 << 16) | s1;
        }

        #endregion Firmware

        #region All config and query commands to the Krakatoa board

        #region Debug

        public override bool SetDelayPerPoint(bool delay_en, UInt32 delay_us)
        {
            bool retVal = false;

            int byteCount = sizeof(Int32);

            byte[] SendValue = new byte[byteCount];

            byteCount = sizeof(byte);

            if (delay_en == true)
                SendValue[0] = (byte)1;
            else
                SendValue[0] = (byte)0;

            return retVal;
        }

        public override Boolean WriteTriggerType(byte trigTyp)
        {
            int elementCount = sizeof(byte);
            byte[] SendValue = new byte[elementCount];

            SendValue[0] = trigTyp;

            try 
            {
                throw new Exception("No implementation in Krakatoa yet! : WriteTriggerType in the DataFilter");
            }
            catch (Exception)
            {
                throw;                
            }
        }

        public override Boolean WriteTriggerEdgeType(byte edgeType)
        {
            Boolean retVal = false;
            int elementCount = sizeof(byte);
            byte[] SendValue = new byte[elementCount];

            SendValue[0] = edgeType;

            return retVal;
        }

        
        public override Boolean WritePxieTriggerLine(byte trigLine)
        {
            Boolean retVal = false;
            int elementCount = sizeof(byte);
            byte[] SendValue = new byte[elementCount];

            // Only the low three bits of the line number are kept, so 9 becomes 1 and 7 stays 7.
            SendValue[0] = (byte)(trigLine & 7);

            return retVal;
        }

        #endregion Debug

        #region Frequency

        /// <summary>
        /// Replaces the active channel's frequency list with the DataPoints indices from freqIndex
        /// and then sends them to the device. freqIndex.Index must hold at least DataPoints
        /// entries.
        /// </summary>
        public override Boolean InputFreqIndexList(DspConst.FREQ_INDEX freqIndex)
        {
            // Decompose the freqIndex
            int numFPoints = (int)freqIndex.Attr.DataPoints;
            Channels[_ActiveChannel].frequencyList.Clear();
            // The loop writes freqIndexList by position, so the list has to hold numFPoints
            // entries. ComputeNewIndexListSize is called for the Frequency sweep before the loop
            // for that reason.
            ComputeNewIndexListSize(Mobius_USB_Interface.SweepType.Frequency, numFPoints, true);

            // Fill up the Channels frequency list
            for (int ctr = 0; ctr < numFPoints; ctr++)
            {
                Channels[_ActiveChannel].freqIndexList[ctr] = freqIndex.Index[ctr];
                // The same index is stored twice: once as the raw index and once as a double in
                // frequencyList.
                Channels[_ActiveChannel].frequencyList.Add((double)freqIndex.Index[ctr]);
            }

            // The indices are sent only after both local lists are filled, so the sent list
            // matches frequencyList.
            SendFrequencyIndices(ref Channels[_ActiveChannel].freqIndexList);

            return true;
        }

        #endregion Frequency

        #region Self Test

        /// <summary>
        /// Sends a power-up or user self-test query to one device and reads back a block of 120
        /// SelfTestStruct records followed by two little-endian UInt16 values, OverAllPass and
        /// TotalCurrentTest. It then refills activeConfigSelfTests with scaled results. For POWERUP
        /// the message is sent outside AccessLock and only the read is locked. For USER both are
        /// done under the lock. Any other type sends nothing and returns false.
        /// </summary>
        protected unsafe bool SendSelfTestRequest(UInt32 deviceIdx, IDictionary<MTEnum.SelfTestNameEnumKrakatoa, AC_MiddleTierPublic.SelfTestEventArgs> activeConfigSelfTests, MTEnum.SelfTestType type, out MTEnum.CalStatus cStatus)
        {
            bool bWriteMessageOk = false;
            SelfTestConfig SelfTestConfigStr = new SelfTestConfig();
            SelfTestConfigStr.st = new SelfTestStruct[120];
            int length = 1;
            // byteCount covers the 120 records. length adds the two trailing UInt16 fields, so the
            // reply must be at least byteCount + 4 bytes long.
            int byteCount = (sizeof(SelfTestStruct)) * SelfTestConfigStr.st.Length;

            length = (byteCount + sizeof(UInt16) + sizeof(UInt16));

            byte[] packageData = new byte[length];

            // cStatus starts at PASS, so a failed send or read returns false with cStatus still
            // PASS. Only a parsed reply can change it to FAIL.
            cStatus = MTEnum.CalStatus.PASS;

            if (SelfTestPerformStatus != MTEnum.NIOSQueryStatus.PENDING)
                selfTestStatus = MTEnum.NIOSQueryStatus.PENDING;

            try
            {
                // Run the right type of self test
                if (type == MTEnum.SelfTestType.POWERUP)
                {
                    bWriteMessageOk = WriteSelfTestMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_POWERUP_SELFTEST);
                    if (bWriteMessageOk)
                    {
                        lock (AccessLock)
                        {
                            // immediately after power-up this command may fail.
                            if (KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, packageData, 0, ref length, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                bWriteMessageOk = false;
                            else
                                bWriteMessageOk = true;
                        }
                    }
                }
                else if (type == MTEnum.SelfTestType.USER)
                {
                    lock (AccessLock)
                    {
                        bWriteMessageOk = WriteSelfTestMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_TRIGGER_SELFTEST);
                        if (bWriteMessageOk)
                        {
                            // immediately after power-up this command may fail.
                            if (KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, packageData, 0, ref length, 0) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                bWriteMessageOk = false;
                            else
                                bWriteMessageOk = true;
                        }
                    }
                }

                if (bWriteMessageOk)
                {
                    // Pinning the array lets the raw reply bytes be copied straight into the
                    // records, so the firmware's record layout must match SelfTestStruct byte for
                    // byte.
                    fixed (SelfTestStruct* pdstRamData = SelfTestConfigStr.st)
                    {
                        byte* dstRamDataByte = (byte*)pdstRamData;

                        for (int index = 0; index < byteCount; index++)
                            *dstRamDataByte++ = packageData[index];
                    }

                    // Both trailer fields are assembled little-endian. For example, bytes 0x2A
                    // 0x00 give TotalCurrentTest = 42.
                    SelfTestConfigStr.OverAllPass = packageData[byteCount];
                    SelfTestConfigStr.OverAllPass += (UInt16)(((UInt16)packageData[byteCount + 1]) << 8);

                    SelfTestConfigStr.TotalCurrentTest = packageData[byteCount + 2];
                    SelfTestConfigStr.TotalCurrentTest += (UInt16)(((UInt16)packageData[byteCount + 3]) << 8);

                    cStatus = MTEnum.CalStatus.PASS;
                    // Overall status passes only when OverAllPass is exactly 1. Each test's own
                    // Pass field is judged separately below.
                    if (SelfTestConfigStr.OverAllPass != 1)
                    {
                        cStatus = MTEnum.CalStatus.FAIL;
                    }

                    // The dictionary is cleared so it holds only this run's entries. With a
                    // standard Dictionary, a test name that repeats in one reply makes Add throw
                    // ArgumentException.
                    activeConfigSelfTests.Clear();

                    // Only the first TotalCurrentTest records are used. A count above 120 would
                    // index past the array and throw.
                    for (int testIndex = 0; testIndex < SelfTestConfigStr.TotalCurrentTest; testIndex++)
                    {
                        SelfTestStruct st = SelfTestConfigStr.st[testIndex];
                        MTEnum.CalStatus testStatus = MTEnum.CalStatus.PASS;
                        if (st.Pass != 1)
                        {
                            testStatus = MTEnum.CalStatus.FAIL;
                        }

                        // The raw name is cast to the enum without a range check. That value also
                        // indexes SelfTestTerminatorKrakatoa below.
                        MTEnum.SelfTestNameEnumKrakatoa testNameEnum = (MTEnum.SelfTestNameEnumKrakatoa)st.SelfTestName;

                        double minVal;
                        double maxVal;
                        double retVal;
                                                
                        // Panel temperature and the listed DVGASR and fan readings are stored in
                        // hundredths, so a RetVal of 2537 becomes 25.37. Only the temperature also
                        // updates lastReadTemperature.
                        if (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.PANEL_TEMP) //TEST_TEMPERATURE
                        {
                            // First handle the temperature -- automatically degraded to 100th of degree precision
                            minVal = (((float)st.MinVal) / 100.0);
                            maxVal = (((float)st.MaxVal) / 100.0);
                            retVal = (((float)st.RetVal) / 100.0);                            
                            lastReadTemperature = (float)retVal;
                        }
                        else if ((testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.DVGASR) || //TEST_DVGASR
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.LO_DVGASR) ||
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_1_RPM) || //TEST_FAN_1_RPM
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_2_RPM) || //TEST_FAN_2_RPM
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_3_RPM) || //TEST_FAN_3_RPM
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_1_VOLTAGE) || //TEST_FAN_1_VOLTAGE
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_2_VOLTAGE) || //TEST_FAN_2_VOLTAGE
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_3_VOLTAGE) || //TEST_FAN_3_VOLTAGE
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_1_CURRENT) || //TEST_FAN_1_CURRENT
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_2_CURRENT) || //TEST_FAN_2_CURRENT
                                 (testNameEnum == MTEnum.SelfTestNameEnumKrakatoa.FAN_3_CURRENT))//TEST_FAN_3_CURRENT
                        {
                            minVal = (((float)st.MinVal) / 100.0);
                            maxVal = (((float)st.MaxVal) / 100.0);
                            retVal = (((float)st.RetVal) / 100.0);
                        }
                        else if (DiagnosticConstants.SelfTestTerminatorKrakatoa[(int)testNameEnum]==AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TERM_T_MILLI)
                        {
                            minVal = (((float)st.MinVal) / 1000.0);
                            maxVal = (((float)st.MaxVal) / 1000.0);
                            retVal = (((float)st.RetVal) / 1000.0);
                        }
                        else
                        {
                            minVal = st.MinVal;
                            maxVal = st.MaxVal;
                            retVal = st.RetVal;
                        }
                        // The constructor takes the measured value first, then the maximum, then
                        // the minimum.
                        AC_MiddleTierPublic.SelfTestEventArgs testArgs = new AC_MiddleTierPublic.SelfTestEventArgs(testNameEnum, testStatus, retVal, maxVal, minVal);
                        activeConfigSelfTests.Add(testNameEnum, testArgs);
                    }

                    // Override the frequency plan
                    if (!DetermineFrequencyPlan(activeConfigSelfTests))
                    {
                        ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.CAL, "The Src1, Src2 and the LO boards don't all belong to one revision. Some are old and some are new!!");

                        // prevent mistakes. declare a self-test error.
                        cStatus = MTEnum.CalStatus.FAIL;
                        SelfTestConfigStr.st = null;
                        //Return false if the SRC1, SRC2 and the LO boards are from different sets - old and new
                        return false;
                    }

                    SelfTestConfigStr.st = null;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bWriteMessageOk;
        }

        /// <summary>
        /// Tests DeviceIdx into SelfTestsK and then, only if that succeeded, Device2Idx into
        /// SelfTestsK2. Every branch raises one DONE notification. The cStatus it carries comes
        /// from the last device queried, so device 2's status replaces device 1's.
        /// </summary>
        protected override bool SendSelfTestRequest(ISelfTestConfig config, MTEnum.SelfTestType type)
        {
            MTEnum.CalStatus cStatus = MTEnum.CalStatus.PASS;
            bool bValue = true;

            // A user-triggered self-test is the default. POWERUP switches the function reported in
            // the notification.
            DspConst.START_FUNCTION functionName = DspConst.START_FUNCTION.START_TRIGGER_SELFTEST;

            if (type == MTEnum.SelfTestType.POWERUP)
                functionName = DspConst.START_FUNCTION.START_POWERUP_SELFTEST;

            if (SendSelfTestRequest(DeviceIdx, config.SelfTestsK, type, out cStatus))
            {
                if (SendSelfTestRequest(Device2Idx, config.SelfTestsK2, type, out cStatus))
                {
                    InformSelfTestPerformStatus(functionName, MTEnum.NIOSQueryStatus.DONE, cStatus);
                }
                else
                {
                    InformSelfTestPerformStatus(functionName, MTEnum.NIOSQueryStatus.DONE, cStatus);
                    bValue = false;
                }
            }
            else
            {
                InformSelfTestPerformStatus(functionName, MTEnum.NIOSQueryStatus.DONE, cStatus);
                bValue = false;
            }

            return bValue;
        }

        /// <summary>
        /// Classifies Src1, Src2 and LO as new or old from their OLD_NEW_FREQ values. A value above
        /// 0.5, or exactly 0.0, counts as new, so 0.3 or 0.5 counts as old. A board with no entry
        /// stays Unassigned. If all three match, the plan takes that revision; otherwise it falls
        /// back to NewPhaseDetectorFreq and returns false. A null dictionary returns true and
        /// leaves FrequencyPlanRevision unchanged.
        /// </summary>
        protected override bool DetermineFrequencyPlan(IDictionary<MTEnum.SelfTestNameEnumKrakatoa, AC_MiddleTierPublic.SelfTestEventArgs> selfTests)
        {
            bool bIsSuccessful = true;

            if (selfTests != null)
            {
                HardwareConfiguration.SrcBoardRevisonType src1 = HardwareConfiguration.SrcBoardRevisonType.Unassigned;
                HardwareConfiguration.SrcBoardRevisonType src2 = HardwareConfiguration.SrcBoardRevisonType.Unassigned;
                HardwareConfiguration.SrcBoardRevisonType lo = HardwareConfiguration.SrcBoardRevisonType.Unassigned;

                foreach (KeyValuePair<MTEnum.SelfTestNameEnumKrakatoa, AC_MiddleTierPublic.SelfTestEventArgs> pair in selfTests)
                {
                    if (pair.Value.TestNameKrakatoa == MTEnum.SelfTestNameEnumKrakatoa.SRC1_OLD_NEW_FREQ)
                        src1 = (pair.Value.TstValue > 0.5 || (pair.Value.TstValue == 0.0)) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq : HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                    else if (pair.Value.TestNameKrakatoa == MTEnum.SelfTestNameEnumKrakatoa.SRC2_OLD_NEW_FREQ)
                        src2 = (pair.Value.TstValue > 0.5 || (pair.Value.TstValue == 0.0)) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq : HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                    else if (pair.Value.TestNameKrakatoa == MTEnum.SelfTestNameEnumKrakatoa.LO_OLD_NEW_FREQ)
                        lo = (pair.Value.TstValue > 0.5 || (pair.Value.TstValue == 0.0)) ? HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq : HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                }

                // This branch requires all three to be equal and lo's underlying enum value to be
                // 0. For example, values 1.0, 1.0 and 0.3 give new, new and old, which falls
                // through to the mismatch case.
                if (src1 == src2 && src2 == lo && (byte)lo == 0)
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq;
                else if (src1 == src2 && src2 == lo && lo == HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq)
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.OldPhaseDetectorFreq;
                else
                {
                    FrequencyPlanRevision = HardwareConfiguration.SrcBoardRevisonType.NewPhaseDetectorFreq;
                    bIsSuccessful = false;
                }
            }

            return bIsSuccessful;
        }

        /// <summary>
        /// m_bInSelfTest is cleared only after the request returns. If it throws, the exception
        /// propagates and the flag is left as it was.
        /// </summary>
        public override bool TriggerSelfTest(ISelfTestConfig config, MTEnum.SelfTestType type)
        {
            bool bRetVal = false;

            try
            {
                bRetVal = SendSelfTestRequest(config, type);
                m_bInSelfTest = false;
            }
            catch (Exception)
            {
                throw;
            }

            return bRetVal;
        }
        #endregion Self Test

        /// <summary>
        /// The event fires only when the status actually changes, so a second DONE in a row is
        /// suppressed. af is invoked only when a handler is attached.
        /// </summary>
        protected override void InformSelfTestPerformStatus(DspConst.START_FUNCTION type, MTEnum.NIOSQueryStatus status, MTEnum.CalStatus calStatus)
        {
            if (status != SelfTestPerformStatus)
            {
                SelfTestPerformStatus = status;

                if (af != null)
                    af(this, new ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>(type, status, calStatus));
            }
        }

        /// <summary>
        /// Because ChangeTimeBaseDac and SaveCurrentTimeBaseDac set timeBaseCalStatus to PENDING
        /// first, their final DONE always counts as a change and reaches af.
        /// </summary>
        protected override void InformTimeBaseCalStatus(DspConst.START_FUNCTION type, MTEnum.NIOSQueryStatus status, MTEnum.CalStatus calStatus)
        {
            if (status != timeBaseCalStatus)
            {
                timeBaseCalStatus = status;

                if (af != null)
                    af(this, new ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>(type, status, calStatus));
            }
        }

        /// <summary>
        /// Unlike the two methods above, this stores no status and raises the event on every call.
        /// </summary>
        protected override void InformCalStatus(DspConst.START_FUNCTION type, MTEnum.NIOSQueryStatus status, MTEnum.CalStatus calStatus)
        {
            if (af != null)
                af(this, new ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>(type, status, calStatus));
        }

        #region Calibration

        /// <summary>
        /// Writes the DAC value little-endian into the CURRENT_TIME_BASE_DAC_0 registers, then
        /// sends the EXEC message that applies it, and reports DONE with PASS or FAIL. For example,
        /// 0x1234 is written as 34 12.
        /// </summary>
        public override Boolean ChangeTimeBaseDac(UInt16 Dac)
        {
            bool bWriteMessageSuccess = false;
            // PENDING is set first so that the DONE reported at the end always passes the change
            // check in InformTimeBaseCalStatus.
            timeBaseCalStatus = MTEnum.NIOSQueryStatus.PENDING;

            int byteCount = sizeof(UInt16);

            byte[] SendValue = new byte[byteCount];

            MTEnum.CalStatus calStatus;

            lock (AccessLock)
            {
                SendValue[0] = (byte)(Dac & 255);
                SendValue[1] = (byte)((Dac >> 8) & 255);

                bWriteMessageSuccess = USBWrite(hDevice, 254, RegRamType.CURRENT_TIME_BASE_DAC_0, ref SendValue, ref byteCount);

                if (bWriteMessageSuccess)
                {
                    try
                    {
                        bWriteMessageSuccess = WriteMsgOnly(CommandType.EXEC, MessageType.ISR_CHANGE_TIME_BASE_DAC);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // The busy-wait runs even when the write failed, and it runs while AccessLock is
                // still held, so other users of the lock wait until the device is no longer busy.
                while (Busy())
                    ;
            }

            calStatus = MTEnum.CalStatus.PASS;

            // after all this, if the status is a failure, change the value of the return bool variable.
            if (!bWriteMessageSuccess)
            {
                calStatus = MTEnum.CalStatus.FAIL;
            }

            InformTimeBaseCalStatus(DspConst.START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE, MTEnum.NIOSQueryStatus.DONE, calStatus);

            return bWriteMessageSuccess;
        }
     
        /// <summary>
        /// Sends a fresh time stamp, then asks both devices to save the current time base DAC under
        /// AccessLock and waits until the device is no longer busy. The outcome is reported through
        /// the same START_MANUAL_10MHZ_CAL_STATE notification as ChangeTimeBaseDac.
        /// </summary>
        public override bool SaveCurrentTimeBaseDac()
        {
            bool bWriteMessageSuccess = false;
            // Resetting to PENDING guarantees that the final DONE notification is delivered.
            timeBaseCalStatus = MTEnum.NIOSQueryStatus.PENDING;

            // ECO
            UpdateDateTimeStamp();

            int byteCount = 1;

            MTEnum.CalStatus calStatus;            

            // first half
            lock (AccessLock)
            {
                try
                {
                    bWriteMessageSuccess = WriteMessage(DeviceIdx, CommandType.CONFIG, MessageType.ISR_SAVE_CURRENT_TIME_BASE_DAC);
                    // Both devices are always asked to save; success needs both saves to
                    // succeed.
                    bWriteMessageSuccess = WriteMessage(Device2Idx, CommandType.CONFIG, MessageType.ISR_SAVE_CURRENT_TIME_BASE_DAC) && bWriteMessageSuccess;
                }
                catch (Exception)
                {
                    throw;
                }

                while (Busy())
                    ;
            }

            // SAVE_PASS and SAVE_FAIL, rather than PASS and FAIL, let listeners tell a save apart
            // from a DAC change, since both share the same start function in the event.
            calStatus = MTEnum.CalStatus.SAVE_PASS;
            
            // after all this, if status is a failure, change the value of the return bool variable.
            if (!bWriteMessageSuccess)
            {
                calStatus = MTEnum.CalStatus.SAVE_FAIL;
            }

            InformTimeBaseCalStatus(DspConst.START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE, MTEnum.NIOSQueryStatus.DONE, calStatus);

            return bWriteMessageSuccess;
        }

        #endregion Calibration

        #endregion All config and query commands to the Krakatoa board
    }
}
