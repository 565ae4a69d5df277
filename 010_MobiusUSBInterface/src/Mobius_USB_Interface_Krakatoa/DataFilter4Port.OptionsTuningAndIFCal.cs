/*
 * Reads and writes device options, tuning data and calibration state for a setup driven by two
 * driver device indices, DeviceIdx and Device2Idx. Most operations follow the same pattern: send a
 * command with WriteMessage, WriteMsgOnly or WriteMsgData, then hold AccessLock while pulling a
 * fixed-size reply with WD_Driver_Get_Data and decoding its bytes. Results are stored in fields
 * shared with the rest of the partial class, such as tdOptionEnabled, tdOptionEnabledK2,
 * TDSetKeyStatus, readyForTriggerStatus and the CurIF_* calibration arrays. Where both devices
 * take part, the code reports success only when both devices report it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter4Port : DataFilter
    {
        #region IDataFilterMethods
        /// <summary>
        /// Returns true without waiting for the device; the real answer arrives on the background
        /// thread and is read later through readyForTriggerStatus.
        /// </summary>
        public override bool GetReadyForTrigger()
        {
            // Reset before queuing the query so the field does not hold an answer left over from
            // an earlier query while the request is being handed to the thread.
            this.readyForTriggerStatus = MTEnum.NIOSQueryStatus.NOT_ANSWERED;
            ReadReadyForTrigger();            // push to 10Hz thread to query readyfortriggerflag
                                              // thread will set this.readyForTriggerStatus when NIOS answers query
            readyForTriggerStatus = MTEnum.NIOSQueryStatus.PASS;  // presume it answered yes, but NIOS can set to FAIL later.

            return true;                      // presume it answered. MTUsbIFBase will report this.readyForTriggerStatus to ACQdriver
        }

        // empty the DataBuffer
        public override void Cleanup()
        {
            // The fetch thread reads these references: it stops before they are dropped.
            AbortThread();
            // The buffers, queues and per-channel lists are only set to null here. Whatever sets
            // them up again has to run before the next fetch.
            DataBuffer = null;
            traceDataQueue = null;
            q_S21 = null;
            q_S12 = null;
            q_S21_Raw = null;
            q_S12_Raw = null;
            q_B2_Raw = null;
            q_B1_Raw = null;

            // Walks channel values 0 through 15 by casting the enum, so Channels must have an
            // entry for each of these 16 values.
            for (MTEnum.ChannelEnum ch = 0; (int)ch < 16; ch++)
            {
                Channels[ch].frequencyList = null;
                Channels[ch].freqIndexList = null;
                Channels[ch].powerIndexList = null;
            }
        }

        /// <summary>
        /// Device2Idx is queried first. DeviceIdx is queried only when Device2Idx reports the
        /// option, so when the first answer is false, tdOptionEnabled keeps whatever value it
        /// already had.
        /// </summary>
        protected override void GetTDOptionEnabled()
        {
            try
            {
                // When this flag is false, both option flags are set to false and neither device
                // is queried.
                if (bCanQueryTimeDomainOptionStatus)
                {
                    tdOptionEnabledK2 = GetTimeDomainOptionEnabled(Device2Idx);
                    if (tdOptionEnabledK2) // AK2 has Option E
                    {
                        tdOptionEnabled = GetTimeDomainOptionEnabled(DeviceIdx);
                    }
                }
                else
                {                     // Initial FW. Return False
                    tdOptionEnabled = false;
                    tdOptionEnabledK2 = false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the disable command to DeviceIdx and then Device2Idx; neither reply is read.
        /// </summary>
        public override bool DisableTimeDomainOptions()
        {
            int msgSize = 1;

            WriteMessage(this.DeviceIdx, CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_DISABLE);
            WriteMessage(this.Device2Idx, CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_DISABLE);
            
            // Used legacy code that throws away return.
            return (false);
        }

        /// <summary>
        /// Sends the time-domain query to one device, then reads a single reply byte under
        /// AccessLock. Any failed read, or any byte other than 1, gives false.
        /// </summary>
        protected bool GetTimeDomainOptionEnabled(uint deviceIdx)
        {
            int msgSize = 1;
            byte[] buffer = new byte[1];
            bool status;
            bool retFlag = false;

            // This write result is replaced by the result of the read below, so the answer depends
            // only on whether the reply could be read.
            status = WriteMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_TIMEDOMAIN_QUERY);

            // read back the response
            lock (AccessLock)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, buffer, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                { status = false; }
                else
                { status = true; }
            }
            if (status)
            {
                // Only the exact value 1 counts as enabled; 0, 2 or any other byte is treated as
                // disabled.
                if (buffer[0] == 1)   // is enabled
                { retFlag = true; }
                else
                { retFlag = false; }
            }
            else
            { retFlag = false; }
            return retFlag;
        }

        /// <summary>
        /// Parses a 16-character hex key into two 32-bit halves, sends the eight bytes to both
        /// devices, then queries both devices again. The key counts as valid only if both now
        /// report the option. Sweeping is stopped for the whole exchange and restarted on every
        /// path after the parse attempt.
        /// </summary>
        public override bool SetTDKey(string key, ref bool isValidKey)
        {
            UInt32 k1, k2;
            bool status;
            int msgSize = 8;
            byte[] buffer = new byte[msgSize];
            byte[] retBuf = new byte[1];
            retBuf[0] = 0;
            string substr1 = "";
            string substr2 = "";

            // Marked unanswered first, so a reader sees a pending state until PASS or FAIL is set
            // below.
            TDSetKeyStatus = MTEnum.NIOSQueryStatus.NOT_ANSWERED;
            StopSweep();

            // Substring throws ArgumentOutOfRangeException for keys shorter than 16 characters,
            // and these calls sit outside the try below. Characters after the 16th are ignored.
            substr1 = key.Substring(0, 8);
            substr2 = key.Substring(8, 8);

            try
            {
                // With HexNumber, a value such as FFFFFFFF parses as int -1, and the cast gives
                // back 0xFFFFFFFF, so all 32 bits pass through unchanged.
                k1 = (UInt32)int.Parse(substr1, System.Globalization.NumberStyles.HexNumber);
                k2 = (UInt32)int.Parse(substr2, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // bad substring passed
                isValidKey = false;
                this.tdOptionEnabled = false;
                TDSetKeyStatus = MTEnum.NIOSQueryStatus.FAIL;
                StartSweep(true);
                return this.tdOptionEnabled;
            }
            // Each half is packed low byte first. For example, k1 = 0x0000ABCD gives buffer[0..3]
            // = CD AB 00 00, and k2 fills buffer[4..7] the same way.
            buffer[0] = (byte)(k1 & 0x00ff);
            buffer[1] = (byte)((k1 & 0xff00) >> 8);
            buffer[2] = (byte)((k1 & 0x00ff0000) >> 16);
            buffer[3] = (byte)((k1 & 0xff000000) >> 24);
            buffer[4] = (byte)(k2 & 0x00ff);
            buffer[5] = (byte)((k2 & 0xff00) >> 8);
            buffer[6] = (byte)((k2 & 0x00ff0000) >> 16);
            buffer[7] = (byte)((k2 & 0xff000000) >> 24);

            // The key goes to device index 0 first. It is sent to index 1 only if that write
            // succeeds.
            status = WriteMessageData(0, CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_KEY, ref buffer, ref msgSize);
            if (status)
            {
                status = WriteMessageData(1, CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_KEY, ref buffer, ref msgSize);
            }

            // Both devices are re-queried whatever the write results were, so the outcome depends
            // on what the devices now report.
            this.tdOptionEnabledK2 = GetTimeDomainOptionEnabled(this.Device2Idx); //check if key upgraded or not
            this.tdOptionEnabled = GetTimeDomainOptionEnabled(this.DeviceIdx); //check if key upgraded or not


            // Both devices must report the option. If only one does, tdOptionEnabled is forced to
            // false and the status is FAIL.
            if (this.tdOptionEnabledK2 && this.tdOptionEnabled)
            {
                isValidKey = true;
                this.tdOptionEnabled = true;
                TDSetKeyStatus = MTEnum.NIOSQueryStatus.PASS;
            }
            else
            {
                isValidKey = false;
                this.tdOptionEnabled = false;
                TDSetKeyStatus = MTEnum.NIOSQueryStatus.FAIL;
            }

            StartSweep(true);
            return this.tdOptionEnabled;
        }

        public override void SetTunningMode(bool arg)
        {
            this.tunningMode = arg;
        }

        // tuning scan functions.  mostly NIMANALOG
        public override bool StartTSDefault()
        {
            // Each of the five tuning-scan starters below returns false and sends nothing to a
            // device.
            bool status = false;
            return status;
        }
        public override bool StartTSSrcVCOTuning()
        {
            bool status = false;
            return status;
        }
        public override bool StartTSLOVCOTuning()
        {
            bool status = false;
            return status;
        }
        public override bool StartTSRefVCOTuning()
        {
            bool status = false;
            return status;
        }
        public override bool StartTSProgFreq()
        {
            bool status = false;
            return status;
        }

        // read programming data for the currently selected freq point.
        public override unsafe bool GetTSProgFreqInfo(ref DebugParameterStruct FreqInfo) 
        {
            // Reads a DebugParameterStruct-sized reply from DeviceIdx without sending a query
            // first, then rebuilds each field from the bytes, low byte first.
            int msgSize = 1;          
            int iter;                 
            bool status = false;      
            // The reply size comes from the marshalled size of the struct. The parsing below walks
            // fixed offsets and does not look at the msgSize the driver returns.
            msgSize = System.Runtime.InteropServices.Marshal.SizeOf(FreqInfo); // NIOS expects 84 bytes.

            byte[] pMsgData = new byte[msgSize];

            lock (AccessLock)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(this.DeviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    status = false;
                }
                else
                {  
                    status = true;
                }
            }

            if (status) // copy data from local buffer back to FreqInfo struct. from NIOS
            {
                iter = 0;
                // The three 32-bit control registers fill bytes 0 to 11. For example, bytes 01 02
                // 03 04 give 0x04030201.
                FreqInfo.VNA1ControlRegister = ((uint)pMsgData[iter++] & 0xff);
                FreqInfo.VNA1ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 8);
                FreqInfo.VNA1ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 16);
                FreqInfo.VNA1ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 24);

                FreqInfo.VNA2ControlRegister = ((uint)pMsgData[iter++] & 0xff);
                FreqInfo.VNA2ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 8);
                FreqInfo.VNA2ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 16);
                FreqInfo.VNA2ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 24);

                FreqInfo.VNA3ControlRegister = ((uint)pMsgData[iter++] & 0xff);
                FreqInfo.VNA3ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 8);
                FreqInfo.VNA3ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 16);
                FreqInfo.VNA3ControlRegister += (((uint)pMsgData[iter++] & 0xff) << 24);

                FreqInfo.Attenuator = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.Attenuator += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);
                // Bytes 14 and 15 are padding, so the RF programming array starts at byte 16.
                iter = iter + 2;  // skip the pad

                // Raw bytes are copied straight into the pinned uint array in host memory order.
                // This matches the low-byte-first fields only on a little-endian host.
                fixed (uint* Ptr = &FreqInfo.RFProgrammingData[0])
                {
                    byte* pValue = (byte*)Ptr;
                    for (int i = 0; i < FreqInfo.RFProgrammingData.Length * 4; i++)
                    {
                        *pValue++ = pMsgData[iter++];
                    }
                }
                fixed (uint* Ptr = &FreqInfo.LOProgrammingData[0])
                {
                    byte* pValue = (byte*)Ptr;
                    for (int i = 0; i < FreqInfo.LOProgrammingData.Length * 4; i++)
                    {
                        *pValue++ = pMsgData[iter++];
                    }
                }
                // After both arrays, eight 16-bit values follow in a fixed order, each stored low
                // byte first.
                FreqInfo.RFPresteerDAC = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.RFPresteerDAC += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.LOPresteerDAC = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.LOPresteerDAC += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.A1A2BIFLevelDAC = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.A1A2BIFLevelDAC += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.B1A1BIFLevelDAC = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.B1A1BIFLevelDAC += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.B2A2BIFLevelDAC = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.B2A2BIFLevelDAC += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.RFDividerBits = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.RFDividerBits += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.LODividerBits = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.LODividerBits += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);

                FreqInfo.RefVCXOPresteerDac = (ushort)((ushort)pMsgData[iter++] & 0xff);
                FreqInfo.RefVCXOPresteerDac += (ushort)(((ushort)pMsgData[iter++] & 0xff) << 8);
            }

            return status;
        }

        // Set NIOS programming data.
        public override unsafe bool SendTSProgFreqInfo(ref DebugParameterStruct FreqInfo)
        {
            int iter;
            // Builds the same byte layout that GetTSProgFreqInfo parses: three 32-bit registers,
            // the 16-bit attenuator, two padding bytes, the RF and LO arrays as raw host-order
            // bytes, then eight 16-bit values.
            int msgSize = System.Runtime.InteropServices.Marshal.SizeOf(FreqInfo); // NIOS expects 84 bytes.

            byte[] pMsgData = new byte[msgSize];
            iter = 0;
            // Each multi-byte value is written low byte first, by shifting and masking with 0xff.
            pMsgData[iter++] = (byte)(FreqInfo.VNA1ControlRegister & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA1ControlRegister >> 8) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA1ControlRegister >> 16) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA1ControlRegister >> 24) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.VNA2ControlRegister & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA2ControlRegister >> 8) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA2ControlRegister >> 16) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA2ControlRegister >> 24) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.VNA3ControlRegister & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA3ControlRegister >> 8) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA3ControlRegister >> 16) & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.VNA3ControlRegister >> 24) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.Attenuator & 0xff);
            pMsgData[iter++] = (byte)((FreqInfo.Attenuator >> 8) & 0xff);
            // Skipping two bytes leaves the padding at zero and keeps the RF array at byte offset
            // 16, the same offset the reader expects.
            iter = iter + 2; // for the padding

            fixed (uint* Ptr = &FreqInfo.RFProgrammingData[0])
            {
                byte* pValue = (byte*)Ptr;
                for (int i = 0; i < FreqInfo.RFProgrammingData.Length * 4; i++)
                {              // 30 words of 32 bit data
                    pMsgData[iter++] = *pValue++;
                }
            }
            fixed (uint* Ptr = &FreqInfo.LOProgrammingData[0])
            {
                byte* pValue = (byte*)Ptr;
                for (int i = 0; i < FreqInfo.LOProgrammingData.Length * 4; i++)
                {              // 4 words of 32 bit data
                    pMsgData[iter++] = *pValue++;
                }
            }

            pMsgData[iter++] = (byte)(FreqInfo.RFPresteerDAC & 0xff);
            // New array entries start at zero, so += here stores the high byte just as = would.
            pMsgData[iter++] += (byte)((FreqInfo.RFPresteerDAC >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.LOPresteerDAC & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.LOPresteerDAC >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.A1A2BIFLevelDAC & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.A1A2BIFLevelDAC >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.B1A1BIFLevelDAC & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.B1A1BIFLevelDAC >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.B2A2BIFLevelDAC & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.B2A2BIFLevelDAC >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.RFDividerBits & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.RFDividerBits >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.LODividerBits & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.LODividerBits >> 8) & 0xff);

            pMsgData[iter++] = (byte)(FreqInfo.RefVCXOPresteerDac & 0xff);
            pMsgData[iter++] += (byte)((FreqInfo.RefVCXOPresteerDac >> 8) & 0xff);

            msgSize = System.Runtime.InteropServices.Marshal.SizeOf(FreqInfo);

            return true;
        }

        /// <summary>
        /// Sends an 8-byte configuration (the converted trigger action, then the converted status
        /// request), asks the device to set a single frequency, and decodes the 4-byte reply into
        /// returnStatus. Every step runs only if the step before it succeeded.
        /// </summary>
        public override bool ConfigurePowerCalibration(uint deviceIdx, PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus)
        {
            bool status = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            int msgSize = 0;
            int start = 0;
            int scratch8 = 0;
            int scratch12 = 0;
            byte[] pMsgData = null;
            List<byte> bList = new List<byte>();  // built up data using add pMsgData of different types

            // If this conversion fails, the list holds only the four bytes from statusInfo, so the
            // payload is 4 bytes instead of 8.
            bool retVal = ConvertFromTo(alcOrUser, out start);
            if (retVal)
            {
                // BitConverter produces host byte order, so on a little-endian host start = 1
                // becomes 01 00 00 00.
                pMsgData = BitConverter.GetBytes(start);            // converts any type into array of bytes
                foreach (byte b in pMsgData)                        // add returned M_data to List type 
                {
                    bList.Add(b);
                }
            }

            // If this conversion fails, nothing is sent and the method returns false with
            // returnStatus still NIOS_RET_PC_NONE.
            retVal = ConvertFromTo(statusInfo, out scratch8);
            if (retVal)
            {
                pMsgData = BitConverter.GetBytes(scratch8);        // converts any type into array of bytes
                foreach (byte b in pMsgData)                        // add returned M_data to List type 
                {
                    bList.Add(b);
                }
                pMsgData = bList.ToArray();                          // convert back to array generic byte array name
                msgSize = pMsgData.Length;
                status = WriteMsgData(deviceIdx, CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref pMsgData, ref msgSize);
            }
            if (status)
            {
                // This query is sent only after the configuration write succeeds, so the device
                // acts on the values just written.
                status = WriteMsgOnly(deviceIdx, CommandType.QUERY, MessageType.ISR_SET_SINGLE_FREQ_AND_RET_STATUS);
            }
            if (status)
            {
                try
                {
                    // The reply is one 32-bit value, read under AccessLock so that no other driver
                    // read can come between the write and this read.
                    pMsgData = new byte[4];
                    msgSize = pMsgData.Length;
                    // read back the response
                    lock (AccessLock)
                    {
                        if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        { status = false; }
                        else
                        {
                            // The boolean returned by ConvertFromTo is ignored; returnStatus holds
                            // whatever that call sets.
                            scratch12 = BitConverter.ToInt32(pMsgData, 0);      // does not handle endian and byte order. problem 
                            ConvertFromTo(scratch12, out returnStatus);
                            status = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return status;
        } // end ConfigurePowerCalibration

        /// <summary>
        /// Works the same way as the overload above, but the two writes use the overloads without a
        /// device index, and the reply is read from driver device index 1.
        /// </summary>
        public override bool ConfigurePowerCalibration(PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus)
        {
            bool status = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            int msgSize = 0;
            int start = 0;
            int scratch8 = 0;
            int scratch12 = 0;
            byte[] pMsgData = null;
            List<byte> bList = new List<byte>();  // built up data using add pMsgData of different types

            bool retVal = ConvertFromTo(alcOrUser, out start);
            if (retVal)
            {
                pMsgData = BitConverter.GetBytes(start);            // converts any type into array of bytes
                foreach (byte b in pMsgData)                        // add returned M_data to List type 
                {
                    bList.Add(b);
                }
            }

            retVal = ConvertFromTo(statusInfo, out scratch8);
            if (retVal)
            {
                pMsgData = BitConverter.GetBytes(scratch8);        // converts any type into array of bytes
                foreach (byte b in pMsgData)                        // add returned M_data to List type 
                {
                    bList.Add(b);
                }
                pMsgData = bList.ToArray();                          // convert back to array generic byte array name
                msgSize = pMsgData.Length;
                status = WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref pMsgData, ref msgSize);
            }
            if (status)
            {
                status = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_SET_SINGLE_FREQ_AND_RET_STATUS);
            }
            if (status)
            {
                try
                {
                    pMsgData = new byte[4];
                    msgSize = pMsgData.Length;
                    // read back the response
                    lock (AccessLock)
                    {
                        // The device index is fixed at 1 here.
                        if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(1, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        { status = false; }
                        else
                        {
                            scratch12 = BitConverter.ToInt32(pMsgData, 0);      // does not handle endian and byte order. problem 
                            ConvertFromTo(scratch12, out returnStatus);
                            status = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return status;
        } // end ConfigurePowerCalibration

        // --------------- FREQ-IF Cal Data FIlter 4PORT ---------------
        protected bool GetIFCalData(uint deviceIdx, ref float[] CurIF_r_nom, ref float[] CurIF_i_nom, ref float[] CurIF_r_alt, ref float[] CurIF_i_alt)
        {
            // Asks one device for its IF calibration table and copies four real/imaginary pairs
            // for the nominal and alternate paths into the caller's arrays. Returns false and
            // leaves the arrays untouched if the query write or the read fails.
            bool status = false;
            int msgSize = 0;
            IF_CAL_CONFIG Local_IF_CAL_DATA = new IF_CAL_CONFIG();
            status = false;
            // The byte buffer is sized to the marshalled IF_CAL_CONFIG, so PtrToStructure can
            // overlay it exactly.
            msgSize = System.Runtime.InteropServices.Marshal.SizeOf(Local_IF_CAL_DATA);
            byte[] pMsgData = new byte[msgSize];


            try
            {
                // The reply is read only when the query write succeeds. Otherwise status stays
                // false.
                if (WriteMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_NIOS_RETURN_IF_CAL_DATA))
                {
                    try
                    {
                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            { status = false; }
                            else
                            { status = true; }
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    if (status)
                    {
                        // The buffer is pinned so its address stays fixed while
                        // Marshal.PtrToStructure copies it into the struct. The handle is freed
                        // after the copy.
                        System.Runtime.InteropServices.GCHandle pinnedPacket = System.Runtime.InteropServices.GCHandle.Alloc(pMsgData, System.Runtime.InteropServices.GCHandleType.Pinned);
                        System.IntPtr pData = pinnedPacket.AddrOfPinnedObject();
                        Local_IF_CAL_DATA = (IF_CAL_CONFIG)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(IF_CAL_CONFIG));
                        // Each array in the struct stores interleaved pairs. For i = 2, the real
                        // part comes from index 4 and the imaginary part from index 5, so indices
                        // 0 through 7 are read. Each caller array needs at least four elements.
                        for (int i = 0; i < 4; i++)     //4 - must be MAX_DYNAMIC_RANGE_CAL_STATES as from NIOS + osanalog.h
                        {
                            CurIF_r_nom[i] = Local_IF_CAL_DATA.IF_nom[i * 2];
                            CurIF_i_nom[i] = Local_IF_CAL_DATA.IF_nom[(i * 2) + 1];
                            CurIF_r_alt[i] = Local_IF_CAL_DATA.IF_alt[i * 2];
                            CurIF_i_alt[i] = Local_IF_CAL_DATA.IF_alt[(i * 2) + 1];
                        }
                        pinnedPacket.Free();
                    }
                }
                return (status);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override bool GetIFCalData()
        {
            // Does the same work as the indexed overload, but sends the query through
            // WriteMsgOnly, reads from DeviceIdx, and fills the class's own CurIF_* arrays.
            bool status = false;
            int msgSize = 0;
            IF_CAL_CONFIG Local_IF_CAL_DATA = new IF_CAL_CONFIG();
            status = false;

            msgSize = System.Runtime.InteropServices.Marshal.SizeOf(Local_IF_CAL_DATA);
            byte[] pMsgData = new byte[msgSize];


            try
            {
                // The query is sent without a device index, while the reply below is read from
                // DeviceIdx.
                if (WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_IF_CAL_DATA))
                {
                    try
                    {
                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(DeviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            { status = false; }
                            else
                            { status = true; }
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                    if (status)
                    {
                        System.Runtime.InteropServices.GCHandle pinnedPacket = System.Runtime.InteropServices.GCHandle.Alloc(pMsgData, System.Runtime.InteropServices.GCHandleType.Pinned);
                        System.IntPtr pData = pinnedPacket.AddrOfPinnedObject();
                        Local_IF_CAL_DATA = (IF_CAL_CONFIG)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(IF_CAL_CONFIG));

                        // Same de-interleaving as above: element i takes real part 2i and
                        // imaginary part 2i+1.
                        for (int i = 0; i < 4; i++)     //4 - must be MAX_DYNAMIC_RANGE_CAL_STATES as from NIOS + osanalog.h [Krakatoa]
                        {
                            CurIF_r_nom[i] = Local_IF_CAL_DATA.IF_nom[i * 2];
                            CurIF_i_nom[i] = Local_IF_CAL_DATA.IF_nom[(i * 2) + 1];
                            CurIF_r_alt[i] = Local_IF_CAL_DATA.IF_alt[i * 2];
                            CurIF_i_alt[i] = Local_IF_CAL_DATA.IF_alt[(i * 2) + 1];
                        }
                        pinnedPacket.Free();
                    }
                }
                return (status);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads an IF_CAL_RESULT reply from one device without sending a query first, and maps its
        /// Pass field to SUCCESS when nonzero or FAIL when zero.
        /// </summary>
        private bool GetIFCalStatus(uint deviceIdx, out RETURN_STATUS_INFO returnStatus)
        {
            bool status = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            int msgSize = 0;
            IF_CAL_RESULT Local_IF_CAL_DATA = new IF_CAL_RESULT();

            // The reply size is the marshalled size of IF_CAL_RESULT.
            msgSize = System.Runtime.InteropServices.Marshal.SizeOf(Local_IF_CAL_DATA);
            byte[] pMsgData = new byte[msgSize];

            lock (AccessLock)
            {
                // The driver's return code only clears status here, and status is assigned again
                // from Pass below.
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                { status = false; }
            }

            // The buffer is decoded whether or not the read succeeded.
            System.Runtime.InteropServices.GCHandle pinnedPacket = System.Runtime.InteropServices.GCHandle.Alloc(pMsgData, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr pData = pinnedPacket.AddrOfPinnedObject();
            Local_IF_CAL_DATA = (IF_CAL_RESULT)System.Runtime.InteropServices.Marshal.PtrToStructure(pData, typeof(IF_CAL_RESULT));
            pinnedPacket.Free();

            // Any nonzero Pass value counts as a pass.
            status = (Local_IF_CAL_DATA.Pass == 0 ? false : true);

            if (status)
            {
                returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
            }
            else
            {
                returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_FAIL;
            }

            return status;
        }

        /// <summary>
        /// Runs one kind of IF calibration on a single device and reports the outcome through
        /// returnStatus. Any exception inside is caught at the end and turned into a false return.
        /// A calMode matching neither branch returns false with returnStatus NIOS_RET_PC_NONE.
        /// </summary>
        public bool PerformIFCal(uint deviceIdx, IFCalMode calMode, ref float[] CurIF_r_nom, ref float[] CurIF_i_nom, ref float[] CurIF_r_alt, ref float[] CurIF_i_alt, out RETURN_STATUS_INFO returnStatus)
        {
            bool status = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            int msgSize = 0;
            int filterValue = 0;
            byte[] pMsgData = null;

            try
            {
                // The timestamp is updated before the command is sent, whichever mode runs.
                UpdateDateTimeStamp();

                // In plain IF cal mode, success is assumed as soon as the command is written.
                // Device results are checked only in the branch below.
                if (calMode == IFCalMode.IFCal)                  // FW 1.7 or greater with freq-if lookup table cal
                {
                    status = WriteMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_RUN_AND_RET_IF_CAL_STATUS);
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;

                    //debugging..  Krakatoa only
                    if (status && deviceIdx == 1)
                    {
                        // These two reads happen only when deviceIdx is 1, so they run once for
                        // each two-device calibration, after the second device's command has been
                        // sent.
                        RETURN_STATUS_INFO returnStatus1 = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
                        RETURN_STATUS_INFO returnStatus2 = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

                        // Reads the results from devices 0 and 1 in that order. Each read expects
                        // that device to have queued an IF_CAL_RESULT reply.
                        GetIFCalStatus(0, out returnStatus1);
                        GetIFCalStatus(1, out returnStatus2);

                        // Both devices must report a pass. A single failure makes returnStatus
                        // FAIL, although the returned status still reflects only the command
                        // write.
                        if (returnStatus1 == RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS && returnStatus2 == RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS)
                        {
                            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
                        }
                        else
                        {
                            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_FAIL;
                        }
                    }

                }
                else if (calMode == IFCalMode.IFFilterCal)              // FW 1.7.  IF Filter BW cal
                {
                    // Filter cal returns one 32-bit code, read under AccessLock and converted to
                    // returnStatus.
                    status = WriteMessage(deviceIdx, CommandType.QUERY, MessageType.ISR_RUN_AND_RET_IF_FLTR_CAL_STATUS);
                    if (status)
                    {
                        try
                        {
                            msgSize = 4;
                            pMsgData = new byte[msgSize];

                            // read back the response
                            lock (AccessLock)
                            {
                                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, pMsgData, 0, ref msgSize, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                { status = false; }
                                else
                                {
                                    // The code is decoded in host byte order.
                                    filterValue = BitConverter.ToInt32(pMsgData, 0);      // does not handle endian and byte order. problem 
                                    ConvertFromTo(filterValue, out returnStatus);
                                    status = true;
                                }
                            }
                        }
                        catch (Exception f)
                        {
                            throw f;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions from the write, from the read, or rethrown from the inner catch all
                // end here as a false return.
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Calibrates Device2Idx and then DeviceIdx, combines their two return statuses, and on
        /// success reloads the IF tables for both devices.
        /// </summary>
        public override bool PerformIFCal(IFCalMode calMode, out RETURN_STATUS_INFO returnStatus)
        {
            bool status = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            RETURN_STATUS_INFO returnStatus1 = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            RETURN_STATUS_INFO returnStatus2 = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            // The second call overwrites status, so the returned bool is the DeviceIdx result
            // whenever both return statuses succeed.
            status = PerformIFCal(Device2Idx, calMode, ref CurIF_r_nom, ref CurIF_i_nom, ref CurIF_r_alt, ref CurIF_i_alt, out returnStatus1);
            status = PerformIFCal(DeviceIdx, calMode, ref CurIF_r_nom_4Port, ref CurIF_i_nom_4Port, ref CurIF_r_alt_4Port, ref CurIF_i_alt_4Port, out returnStatus2);

            // Both devices must return SUCCESS. Otherwise the method returns false with
            // returnStatus FAIL, and no IF data is fetched.
            if (returnStatus1 == RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS && returnStatus2 == RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS)
            {
                returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
                // These two reads fill the CurIF_* fields from DeviceIdx and the CurIF_*_4Port
                // fields from Device2Idx. Their return values are not checked.
                GetIFCalData(DeviceIdx, ref CurIF_r_nom, ref CurIF_i_nom, ref CurIF_r_alt, ref CurIF_i_alt);
                GetIFCalData(Device2Idx, ref CurIF_r_nom_4Port, ref CurIF_i_nom_4Port, ref CurIF_r_alt_4Port, ref CurIF_i_alt_4Port);
            }
            else
            {
                returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_FAIL;
                status = false;
            }


            return status;
        }

        /// <summary>
        /// Sends two messages to one device: first the byte size of the version value, then the
        /// version itself. Only the second write's result is returned.
        /// </summary>
        public override bool SendALCCalVersionInfo(uint deviceIdx, uint alccalversion)
        {
            bool status = false;
            try
            {
                int msgSize = 0;
                byte[] pMsgData = null;
                byte[] bList_data = null;
                List<byte> bList = new List<byte>();  // built up data using add pMsgData of different types

                bList_data = null;
                // Marshal.SizeOf of a uint is 4, so the first message carries the int 4 as four
                // bytes (04 00 00 00 on a little-endian host).
                bList_data = BitConverter.GetBytes(System.Runtime.InteropServices.Marshal.SizeOf(alccalversion));        // size should be accounted for by sending Uint32  = 4
                foreach (byte b in bList_data)
                {
                    bList.Add(b);
                }
                pMsgData = bList.ToArray();
                msgSize = pMsgData.Length;
                // The result of this size message is not checked, and the version write below goes
                // out either way.
                WriteMsgData(deviceIdx, CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref pMsgData, ref msgSize);  //Send Size of ALC Cal Version  UINT32 = 4

                pMsgData = null;
                bList_data = null;
                bList.Clear();
                // The version is sent as four bytes in host order. For example, 0x00000102 gives
                // 02 01 00 00.
                bList_data = BitConverter.GetBytes(alccalversion);
                foreach (byte b in bList_data)
                {
                    bList.Add(b);
                }
                pMsgData = bList.ToArray();
                msgSize = pMsgData.Length;
                // The return value reflects only this version write.
                status = WriteMsgData(deviceIdx, CommandType.CONFIG, MessageType.ISR_NIOS_GET_ALC_CAL_VERSION, ref pMsgData, ref msgSize);
            }
            catch (Exception)
            {
                throw;
            }

            return status;
        }

        #endregion IDataFilterMethods

    }

}
