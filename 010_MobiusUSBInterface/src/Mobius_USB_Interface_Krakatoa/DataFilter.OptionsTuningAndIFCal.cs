/*
 * Drives option, tuning and calibration traffic between the managed side and the Krakatoa device
 * driver. The channel mask, time-domain key and query, power calibration, IF calibration and
 * version exchanges mostly follow one pattern. A CONFIG or QUERY message is sent through
 * WriteMsgOnly or WriteMsgData, and a QUERY is followed by a reply read with WD_Driver_Get_Data on
 * handle aa while AccessLock is held. Multi-byte values are packed into byte buffers before
 * sending and rebuilt from the reply bytes. Results are kept in shared fields: tdOptionEnabled and
 * tdSetKeyStatus for the time-domain option, and the CurIF_* arrays for the IF calibration data.
 */
using System;
using System.Runtime.InteropServices;
using Mobius_USB_Interface;
using System.Collections.Generic;

using DriverWrapper_Krakatoa;
using DriverConstants;



namespace Mobius_USB_Interface_Krakatoa
{
    public partial class DataFilter : IDataFilter, IMobius, IAdditionalMobiusInterfaces
    {
        #region IDataFilter Members

        /// <summary>
        /// Write-only mask of the channels to sweep, one bit per channel for 64 channels; setting
        /// it does nothing unless m_ChannelsSupported is true.
        /// </summary>
        public virtual ulong ChannelsToSweep
        {
            set
            {
                if (m_ChannelsSupported)
                {
                    // The mask is split into eight bytes, least significant first. For example,
                    // 0x0105 becomes 05 01 00 00 00 00 00 00, so channels 0, 2 and 8 are enabled.
                    int length = 8;//we are now sending 64bits instead of just a byte for the 64 channels
                    byte[] RegRamData = new byte[length];
                    RegRamData[0] = (byte)(value & 0xFF);
                    RegRamData[1] = (byte)((value >> 8) & 0xFF);
                    RegRamData[2] = (byte)((value >> 16) & 0xFF);
                    RegRamData[3] = (byte)((value >> NUM_PERIOD_BIT24) & 0xFF);
                    RegRamData[4] = (byte)((value >> 32) & 0xFF);
                    RegRamData[5] = (byte)((value >> 40) & 0xFF);
                    RegRamData[6] = (byte)((value >> 48) & 0xFF);
                    RegRamData[7] = (byte)((value >> 56) & 0xFF);

                    // The result of WriteMsgData is not checked, so a failed write leaves the
                    // caller unaware.
                    WriteMsgData(CommandType.CONFIG, MessageType.ISR_SET_ENABLED_CHANNELS, ref RegRamData, ref length);
                }
            }
        }

        /// <summary>
        /// Sends only the low byte of _ActiveChannel. It returns false without touching the device
        /// when channels are unsupported or not enabled.
        /// </summary>
        public virtual bool WriteChannelBeingDownload()
        {
            bool return_val = false;
            if (m_ChannelsSupported && ChannelsEnabled)
            {
                int length = 1;
                byte[] RegRamData = new byte[length];
                // Only the low byte is kept, so an _ActiveChannel of 65 (0x41) and one of 321
                // (0x141) both send 0x41.
                RegRamData[0] = (byte)_ActiveChannel;
                // The method returns the result of USBWrite, the one device call here that writes
                // a RegRamType register directly rather than going through a message type.
                return_val = USBWrite(hDevice, 254, RegRamType.CHANNEL_BEING_DOWNLOADED, ref RegRamData, ref length);
            }
            return return_val;
        }

        /// <summary>
        /// Cached value of the time-domain option. It is refreshed only by GetTDOptionEnabled,
        /// GetTimeDomainOptionEnabled or SetTDKey, never on read.
        /// </summary>
        public bool TimeDomainEnabled
        {
            get
            {
                return tdOptionEnabled;
            }
        }

        public bool CanQueryForTimeDomainOptionStatus
        {
            get
            {
                return bCanQueryTimeDomainOptionStatus;
            }
        }

        /// <summary>
        /// Plain stored status with no device traffic. Whatever code polls the option query writes
        /// it through this setter.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.NIOSQueryStatus TDOptionStatus
        {
            get
            {
                return tdOptionStatus;
            }
            set
            {
                tdOptionStatus = value;
            }
        }

        /// <summary>
        /// The setter drops the value silently when bCanQueryTimeDomainOptionStatus is false. In
        /// that case the Pending, Passed and Failed states that SetTDKey assigns never become
        /// visible.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.NIOSQueryStatus TDSetKeyStatus
        {
            get
            {
                return tdSetKeyStatus;
            }
            set
            {
                if (bCanQueryTimeDomainOptionStatus)
                {
                    tdSetKeyStatus = value;
                }
            }
        }

        /// <summary>
        /// Refreshes tdOptionEnabled from the device only when querying is allowed; otherwise it
        /// forces false without any device traffic.
        /// </summary>
        protected virtual void GetTDOptionEnabled()
        {
            try
            {
                if (bCanQueryTimeDomainOptionStatus)
                {
                    tdOptionEnabled = GetTimeDomainOptionEnabled();
                }
                else
                {
                    tdOptionEnabled = false;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Sends the disable message and returns false whatever the write reports. It does not
        /// clear tdOptionEnabled, so a later query is needed to see the new state.
        /// </summary>
        public virtual bool DisableTimeDomainOptions()
        {
            int length = 1;
            WriteMsgOnly(CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_DISABLE);
            return false;
        }

        /// <summary>
        /// Sends the time-domain QUERY message and then reads a one-byte reply. The read is
        /// attempted even when the query write failed, and only the read status decides bReturn.
        /// </summary>
        protected virtual bool GetTimeDomainOptionEnabled()
        {
            int length = 1;

            byte[] readBuff = new byte[1];
            Boolean bReturn = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_TIMEDOMAIN_QUERY);

            // AccessLock serialises reads on handle aa so that two threads cannot take each
            // other's reply bytes.
            lock (AccessLock)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, readBuff, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    bReturn = false;
                }
                else
                {
                    bReturn = true;
                }
            }

            if (bReturn)
            {
                // Only the exact byte 0x01 means enabled. 0x00, 0xFF or a failed read all give
                // false, and the result is also stored in tdOptionEnabled.
                if (readBuff[0] == 0x01)
                {
                    tdOptionEnabled = true;
                }
                else
                {
                    tdOptionEnabled = false;
                }
            }
            else
            {
                tdOptionEnabled = false;
            }

            return tdOptionEnabled;
        }


        /// <summary>
        /// Sends a 16-hex-digit key to unlock the time-domain option, then decides whether the key
        /// was valid by asking the device again. The sweep is stopped for the exchange and
        /// restarted on both the parse-failure path and the normal path. isValidKey,
        /// tdOptionEnabled and the return value all end up agreeing.
        /// </summary>
        public virtual bool SetTDKey(string key, ref bool isValidKey)
        {
            int length = 8;
            uint temp1;
            uint temp2;
            byte[] writeBuff = new byte[length];
            byte[] readBuff = new byte[1];
            TDSetKeyStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.Pending;
            readBuff[0] = 0x00;
            string strTemp1 = "";
            string strTemp2 = "";

            this.StopSweep();

            // The key must have at least 16 characters, or Substring throws before the try block.
            // Characters after the sixteenth are ignored.
            strTemp1 = key.Substring(0, 8);
            strTemp2 = key.Substring(8, 8);

            try
            {
                // With HexNumber, an 8-digit value with the top bit set parses as a negative int,
                // and the uint cast restores its bits. For example, "FFFFFFFF" gives -1, which
                // becomes 0xFFFFFFFF. Any non-hex character lands in the catch and fails the key
                // without contacting the device.
                temp1 = (uint)int.Parse(strTemp1, System.Globalization.NumberStyles.HexNumber);
                temp2 = (uint)int.Parse(strTemp2, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                isValidKey = false;
                tdOptionEnabled = false;
                TDSetKeyStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.Failed;
                this.StartSweep(true);
                return tdOptionEnabled;
            }


            // Each half is sent low byte first. For the key "0123456789ABCDEF", temp1 is
            // 0x01234567, so bytes 0 to 2 are 67 45 23; temp2 is 0x89ABCDEF, so byte 4 is EF.
            writeBuff[0] = (byte)(temp1 & 0xFF);
            writeBuff[1] = (byte)((temp1 >> 8) & 0xFF);
            writeBuff[2] = (byte)((temp1 >> 16) & 0xFF);
            writeBuff[3] = (byte)((temp1 >> Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24) & 0xFF);
            writeBuff[4] = (byte)(temp2 & 0xFF);
            writeBuff[5] = (byte)((temp2 >> 8) & 0xFF);
            writeBuff[6] = (byte)((temp2 >> 16) & 0xFF);
            writeBuff[7] = (byte)((temp2 >> Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24) & 0xFF);
            WriteMsgData(CommandType.CONFIG, MessageType.ISR_TIMEDOMAIN_KEY, ref writeBuff, ref length);

            // The write result is not checked. The device's answer to the follow-up query alone
            // decides whether the key was accepted.
            tdOptionEnabled = GetTimeDomainOptionEnabled();

            if (tdOptionEnabled)
            {
                isValidKey = true;
                tdOptionEnabled = true;
                TDSetKeyStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.Passed;
            }
            else
            {
                isValidKey = false;
                tdOptionEnabled = false;
                TDSetKeyStatus = AC_MiddleTierPublic.MTEnum.NIOSQueryStatus.Failed;
            }
            this.StartSweep(true);
            return tdOptionEnabled;
        }

        /// <summary>
        /// Only stores the flag; nothing in this file reads it.
        /// </summary>
        public virtual void SetTunningMode(bool arg)
        {
            tunningMode = arg;
        }


        // Tuning Method...deprecated
        public virtual bool StartTSDefault()
        {
            bool return_val = false;
            return (return_val);
        }

        // Tuning Method...deprecated
        public virtual bool StartTSSrcVCOTuning()
        {
            bool return_val = false;
            return (return_val);
        }

        // Tuning Method...deprecated
        public virtual bool StartTSLOVCOTuning()
        {
            bool return_val = false;
            return (return_val);
        }
        // Tuning Method...deprecated
        public virtual bool StartTSRefVCOTuning()
        {
            bool return_val = false;
            return (return_val);
        }
        /// <summary>
        /// Returns false without touching the device.
        /// </summary>
        public virtual bool StartTSProgFreq()
        {
            bool return_val = false;
            return (return_val);
        }
        // Tuning Method...deprecated
        public virtual unsafe bool GetTSProgFreqInfo(ref DebugParameterStruct FreqInfo)
        {
            int length = 1;
            int i;
            bool ReturnStatus = false;

            length = Marshal.SizeOf(FreqInfo);

            Byte[] ReadData = new Byte[length];

            lock (AccessLock)
            {
                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, ReadData, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {
                    ReturnStatus = false;
                }
                else
                {
                    ReturnStatus = true;
                }
            }

            if (ReturnStatus == true)
            {
                i = 0;
                // The three 32-bit control registers occupy bytes 0 to 11. Each is rebuilt low
                // byte first, so the bytes 78 56 34 12 give 0x12345678 for the shifts of 0, 8 and
                // 16 shown here.
                FreqInfo.VNA1ControlRegister = ((uint)(ReadData[i++])) & 0xff;
                FreqInfo.VNA1ControlRegister = FreqInfo.VNA1ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 8);
                FreqInfo.VNA1ControlRegister = FreqInfo.VNA1ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 16);
                FreqInfo.VNA1ControlRegister = FreqInfo.VNA1ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24);

                FreqInfo.VNA2ControlRegister = ((uint)(ReadData[i++])) & 0xff;
                FreqInfo.VNA2ControlRegister = FreqInfo.VNA2ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 8);
                FreqInfo.VNA2ControlRegister = FreqInfo.VNA2ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 16);
                FreqInfo.VNA2ControlRegister = FreqInfo.VNA2ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24);

                FreqInfo.VNA3ControlRegister = ((uint)(ReadData[i++])) & 0xff;
                FreqInfo.VNA3ControlRegister = FreqInfo.VNA3ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 8);
                FreqInfo.VNA3ControlRegister = FreqInfo.VNA3ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << 16);
                FreqInfo.VNA3ControlRegister = FreqInfo.VNA3ControlRegister + ((((uint)(ReadData[i++])) & 0xff) << Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24);

                // Attenuator takes bytes 12 and 13, low byte first.
                FreqInfo.Attenuator = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.Attenuator = (ushort)(FreqInfo.Attenuator + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));
                // Bytes 14 and 15 are skipped, so the programming arrays start at offset 16.
                i += 2; // Two reserved bytes

                // Both arrays are pinned so they can be filled byte by byte through pointers. They
                // must be non-null and non-empty, because taking &array[0] indexes element 0.
                fixed (uint* ptr = &(FreqInfo.RFProgrammingData[0]), pt = &(FreqInfo.LOProgrammingData[0]))
                {
                    byte* bptr = (byte*)ptr;
                    byte* btpt = (byte*)pt;

                    // Each uint element takes 4 bytes copied in raw memory order. For example, an
                    // RF array of 4 elements consumes bytes 16 to 31, and the LO array follows
                    // directly.
                    for (int a = 0; a < FreqInfo.RFProgrammingData.Length * 4; a++)
                    {
                        *bptr++ = ReadData[i++];
                    }

                    for (int b = 0; b < FreqInfo.LOProgrammingData.Length * 4; b++)
                    {
                        *btpt++ = ReadData[i++];
                    }
                }

                // Eight 16-bit values follow the arrays, each low byte first. With RF and LO
                // arrays of n and m elements, RFPresteerDAC begins at offset 16 + 4(n + m).
                FreqInfo.RFPresteerDAC = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.RFPresteerDAC = (ushort)(FreqInfo.RFPresteerDAC + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.LOPresteerDAC = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.LOPresteerDAC = (ushort)(FreqInfo.LOPresteerDAC + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.A1A2BIFLevelDAC = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.A1A2BIFLevelDAC = (ushort)(FreqInfo.A1A2BIFLevelDAC + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.B1A1BIFLevelDAC = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.B1A1BIFLevelDAC = (ushort)(FreqInfo.B1A1BIFLevelDAC + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.B2A2BIFLevelDAC = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.B2A2BIFLevelDAC = (ushort)(FreqInfo.B2A2BIFLevelDAC + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.RFDividerBits = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.RFDividerBits = (ushort)(FreqInfo.RFDividerBits + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.LODividerBits = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.LODividerBits = (ushort)(FreqInfo.LODividerBits + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));

                FreqInfo.RefVCXOPresteerDac = (ushort)(((uint)(ReadData[i++])) & 0xff);
                FreqInfo.RefVCXOPresteerDac = (ushort)(FreqInfo.RefVCXOPresteerDac + (ushort)((((uint)(ReadData[i++])) & 0xff) << 8));
            }
            return (ReturnStatus);
        }
        // Tuning Method...deprecated
        public virtual unsafe bool SendTSProgFreqInfo(ref DebugParameterStruct FreqInfo)
        {
            int length;
            int i;

            length = Marshal.SizeOf(FreqInfo);

            Byte[] WriteData = new Byte[length];

            i = 0;
            WriteData[i++] = (byte)(FreqInfo.VNA1ControlRegister & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA1ControlRegister >> 8) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA1ControlRegister >> 16) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA1ControlRegister >> Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.VNA2ControlRegister & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA2ControlRegister >> 8) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA2ControlRegister >> 16) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA2ControlRegister >> Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.VNA3ControlRegister & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA3ControlRegister >> 8) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA3ControlRegister >> 16) & 0xff);
            WriteData[i++] = (byte)((FreqInfo.VNA3ControlRegister >> Mobius_USB_Interface_Krakatoa.DataFilter.NUM_PERIOD_BIT24) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.Attenuator & 0xff);
            WriteData[i++] = (byte)((FreqInfo.Attenuator >> 8) & 0xff);
            // New byte arrays start zeroed, so the reserved bytes 14 and 15 stay 0.
            i += 2; // Two reserved bytes

            fixed (uint* ptr = &(FreqInfo.RFProgrammingData[0]), pt = &(FreqInfo.LOProgrammingData[0]))
            {
                byte* bptr = (byte*)ptr;
                byte* btpt = (byte*)pt;

                for (int a = 0; a < FreqInfo.RFProgrammingData.Length * 4; a++)
                {
                    WriteData[i++] = *bptr++;
                }

                for (int b = 0; b < FreqInfo.LOProgrammingData.Length * 4; b++)
                {
                    WriteData[i++] = *btpt++;
                }
            }

            WriteData[i++] = (byte)(FreqInfo.RFPresteerDAC & 0xff);
            // The target byte is still zero here, so += stores the high byte just as = would. For
            // example, RFPresteerDAC 0x0302 produces 02 03.
            WriteData[i++] += (byte)((FreqInfo.RFPresteerDAC >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.LOPresteerDAC & 0xff);
            WriteData[i++] += (byte)((FreqInfo.LOPresteerDAC >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.A1A2BIFLevelDAC & 0xff);
            WriteData[i++] += (byte)((FreqInfo.A1A2BIFLevelDAC >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.B1A1BIFLevelDAC & 0xff);
            WriteData[i++] += (byte)((FreqInfo.B1A1BIFLevelDAC >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.B2A2BIFLevelDAC & 0xff);
            WriteData[i++] += (byte)((FreqInfo.B2A2BIFLevelDAC >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.RFDividerBits & 0xff);
            WriteData[i++] += (byte)((FreqInfo.RFDividerBits >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.LODividerBits & 0xff);
            WriteData[i++] += (byte)((FreqInfo.LODividerBits >> 8) & 0xff);

            WriteData[i++] = (byte)(FreqInfo.RefVCXOPresteerDac & 0xff);
            WriteData[i++] += (byte)((FreqInfo.RefVCXOPresteerDac >> 8) & 0xff);

            length = Marshal.SizeOf(FreqInfo);

            return (true);
        }

        /// <summary>
        /// Maps a PC_TRIG_ACTION to the integer code the device expects, from 0 for PC_TRIG_NONE to
        /// 5 for PC_TRIG_LO_CAL. An unlisted value yields 0 and returns false.
        /// </summary>
        internal bool ConvertFromTo(PC_TRIG_ACTION alcUser, out int requestAlcOrUser)
        {
            bool bRetVal = true;
            requestAlcOrUser = 0;

            switch (alcUser)
            {
                case PC_TRIG_ACTION.PC_TRIG_NONE:
                    requestAlcOrUser = 0;
                    break;

                case PC_TRIG_ACTION.PC_TRIG_ALC_CAL1:
                    requestAlcOrUser = 1;
                    break;

                case PC_TRIG_ACTION.PC_TRIG_ALC_CAL2:
                    requestAlcOrUser = 2;
                    break;

                case PC_TRIG_ACTION.PC_TRIG_PWR_CAL1:
                    requestAlcOrUser = 3;
                    break;

                case PC_TRIG_ACTION.PC_TRIG_PWR_CAL2:
                    requestAlcOrUser = 4;
                    break;

                case PC_TRIG_ACTION.PC_TRIG_LO_CAL:
                    requestAlcOrUser = 5;
                    break;

                default:
                    bRetVal = false;
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Maps a REQUEST_STATUS_INFO to its device code, from 0 for PC_REQ_NONE to 3 for
        /// PC_REQ_LO_STATUS. An unlisted value yields 0 and returns false.
        /// </summary>
        internal bool ConvertFromTo(REQUEST_STATUS_INFO statusInfo, out int requestStatusInfo)
        {
            bool bRetVal = true;
            requestStatusInfo = 0;

            switch (statusInfo)
            {
                case REQUEST_STATUS_INFO.PC_REQ_NONE:
                    requestStatusInfo = 0;
                    break;

                case REQUEST_STATUS_INFO.PC_REQ_ABORT:
                    requestStatusInfo = 1;
                    break;

                case REQUEST_STATUS_INFO.PC_REQ_ALC_LEVEL:
                    requestStatusInfo = 2;
                    break;

                case REQUEST_STATUS_INFO.PC_REQ_LO_STATUS:
                    requestStatusInfo = 3;
                    break;

                default:
                    bRetVal = false;
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Turns a status code read from the device into RETURN_STATUS_INFO, for example 4 into
        /// NIOS_RET_PC_UNLEVEL. A code outside 0 to 5 leaves NIOS_RET_PC_NONE, and the method
        /// returns true for every input.
        /// </summary>
        internal bool ConvertFromTo(int returnStatusCode, out RETURN_STATUS_INFO returnStatus)
        {
            bool bRetVal = true;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            switch (returnStatusCode)
            {
                case 0:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
                    break;

                case 1:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
                    break;

                case 2:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_FAIL;
                    break;

                case 3:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_ABORT;
                    break;

                case 4:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_UNLEVEL;
                    break;

                case 5:
                    returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_LEVEL;
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Maps Forward to 1 and Reverse to 2. Any other direction yields 0 and returns false.
        /// </summary>
        internal bool ConvertFromTo(MeasurementDirection md, out int measurementDirection)
        {
            bool bRetVal = true;
            measurementDirection = 0;

            switch (md)
            {
                case MeasurementDirection.Forward:
                    measurementDirection = 1;
                    break;

                case MeasurementDirection.Reverse:
                    measurementDirection = 2;
                    break;

                default:
                    bRetVal = false;
                    break;
            }

            return bRetVal;
        }


        /// <summary>
        /// Runs one power-calibration step. The trigger code and the status request are each
        /// written as a 4-byte int into the scratch configuration. A QUERY then asks the device to
        /// act, and a 4-byte status is read back and converted. Each stage runs only if the
        /// previous one succeeded.
        /// </summary>
        public virtual bool ConfigurePowerCalibration(PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus)
        {
            bool isSuccessful = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            int length = 0;
            int tempInt = 0;
            int requestAlcOrUser = 0;
            int requestStatusInfo = 0;
            byte[] tempByteArray = null;

            List<byte> configData = new List<byte>();


            isSuccessful = this.ConvertFromTo(alcOrUser, out requestAlcOrUser);
            if (isSuccessful)
            {
                // BitConverter uses the machine's byte order. On a little-endian PC,
                // PC_TRIG_ALC_CAL2 followed by PC_REQ_ALC_LEVEL gives the payload 02 00 00 00 02
                // 00 00 00.
                tempByteArray = BitConverter.GetBytes(requestAlcOrUser);

                foreach (byte value in tempByteArray)
                {
                    configData.Add(value);
                }
            }

            // This result replaces the one from the trigger conversion. If the trigger was
            // unlisted, its bytes are simply missing and the payload holds only the 4 status
            // bytes.
            isSuccessful = this.ConvertFromTo(statusInfo, out requestStatusInfo);

            if (isSuccessful)
            {
                tempByteArray = BitConverter.GetBytes(requestStatusInfo);

                foreach (byte value in tempByteArray)
                {
                    configData.Add(value);
                }

                byte[] ConfigData = configData.ToArray();
                length = ConfigData.Length;

                isSuccessful = WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref ConfigData, ref length);
            }

            // Request NIOS to run PC cal
            if (isSuccessful)
            {
                isSuccessful = (WriteMsgOnly(CommandType.QUERY, MessageType.ISR_SET_SINGLE_FREQ_AND_RET_STATUS));
            }

            // Read back return status
            if (isSuccessful)
            {
                try
                {
                    tempByteArray = new byte[4];
                    length = tempByteArray.Length;

                    lock (AccessLock)
                    {
                        if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, tempByteArray, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            isSuccessful = false;
                        }
                        else
                        {
                            // The reply is read as a machine-order int. For example, bytes 05 00
                            // 00 00 give 5, which becomes NIOS_RET_PC_LEVEL.
                            tempInt = BitConverter.ToInt32(tempByteArray, 0);
                            this.ConvertFromTo(tempInt, out returnStatus);
                            isSuccessful = true;
                        }
                    }
                }
                catch (Exception ex) { throw ex; }
            }

            return isSuccessful;
        }

        /// <summary>
        /// deviceIdx does not affect the call. This overload forwards straight to the single-device
        /// version.
        /// </summary>
        public virtual bool ConfigurePowerCalibration(uint deviceIdx, PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus)
        {
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;
            bool bReturn = ConfigurePowerCalibration(alcOrUser, statusInfo, out returnStatus);
            return bReturn;
        }

        /// <summary>
        /// Asks the device for its stored IF calibration block, reads exactly
        /// Marshal.SizeOf(IF_CAL_CONFIG) bytes and overlays the structure on the pinned buffer. It
        /// then splits the paired entries into the CurIF_* arrays. If the query or the read fails,
        /// those arrays are left untouched.
        /// </summary>
        protected virtual bool GetIFCalData()
        {
            bool bReturn = false;
            Int32 length;

            IF_CAL_CONFIG IFCalConfig = new IF_CAL_CONFIG();

            try
            {
                bReturn = WriteMsgOnly(CommandType.QUERY, MessageType.ISR_NIOS_RETURN_IF_CAL_DATA);
                length = Marshal.SizeOf(IFCalConfig);

                Byte[] tempBuffer = new Byte[length];

                if (bReturn)
                {
                    try
                    {
                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, tempBuffer, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                bReturn = false;
                            }
                            else
                            {
                                bReturn = true;
                            }
                        }
                    }
                    catch (Exception ex) { throw ex; }

                    if (bReturn)
                    {
                        // The buffer must be pinned so that PtrToStructure reads from a fixed
                        // address. The handle is freed once the copy has been made.
                        GCHandle IFCal = GCHandle.Alloc(tempBuffer, GCHandleType.Pinned);
                        IntPtr ptr = IFCal.AddrOfPinnedObject();
                        IFCalConfig = (IF_CAL_CONFIG)Marshal.PtrToStructure(ptr, typeof(IF_CAL_CONFIG));

                        // IF_nom and IF_alt hold four pairs each. Even indexes go to the _r_
                        // arrays and odd indexes to the _i_ arrays; for example, i = 2 takes
                        // IF_nom[4] and IF_nom[5]. The source arrays need at least 8 elements and
                        // the target arrays at least 4.
                        for (int i = 0; i < 4; i++)
                        {
                            CurIF_r_nom[i] = IFCalConfig.IF_nom[(i * 2)];
                            CurIF_i_nom[i] = IFCalConfig.IF_nom[(i * 2) + 1];
                            CurIF_r_alt[i] = IFCalConfig.IF_alt[(i * 2)];
                            CurIF_i_alt[i] = IFCalConfig.IF_alt[(i * 2) + 1];
                        }
                        IFCal.Free();
                    }
                }
                return bReturn;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs an IF calibration on the device and reports pass or fail through both the return
        /// value and returnStatus. IFCal reads a full IF_CAL_RESULT and then refreshes the CurIF_*
        /// arrays. IFFilterCal reads only a 4-byte status code. Any other mode sends nothing and
        /// returns false. Exceptions are swallowed and turned into false.
        /// </summary>
        public virtual bool PerformIFCal(IFCalMode calMode, out RETURN_STATUS_INFO returnStatus)
        {
            bool bRetVal = false;
            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_NONE;

            int length = 0;
            int tempInt = 0;
            IF_CAL_RESULT ifCalResult = new IF_CAL_RESULT();
            byte[] tempByteArray = null;

            try
            {
                // The timestamp is updated before the calibration request, whatever the outcome
                // turns out to be.
                UpdateDateTimeStamp();
                if (calMode == IFCalMode.IFCal)
                {
                    bRetVal = WriteMsgOnly(Mobius_USB_Interface.CommandType.QUERY, MessageType.ISR_RUN_AND_RET_IF_CAL_STATUS);
                    if (bRetVal)
                    {
                        length = Marshal.SizeOf(ifCalResult);

                        Byte[] tempBuffer = new Byte[length];

                        lock (AccessLock)
                        {
                            if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, tempBuffer, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                bRetVal = false;
                            }
                        }
                        GCHandle hCal = GCHandle.Alloc(tempBuffer, GCHandleType.Pinned);
                        IntPtr ptr = hCal.AddrOfPinnedObject();
                        // The buffer is decoded whether or not the read succeeded, so the decoded
                        // Pass field alone sets the result.
                        ifCalResult = (IF_CAL_RESULT)Marshal.PtrToStructure(ptr, typeof(IF_CAL_RESULT));
                        hCal.Free();

                        // Any non-zero Pass counts as success and maps to NIOS_RET_PC_SUCCESS;
                        // zero maps to NIOS_RET_PC_FAIL.
                        bRetVal = ifCalResult.Pass == 0 ? false : true;

                        if (bRetVal)
                        {
                           
                            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_SUCCESS;
                        }

                        else
                        {
                            returnStatus = RETURN_STATUS_INFO.NIOS_RET_PC_FAIL;
                        }
                    }
                }
                else // run IFFilterCal
                {
                    if (calMode == IFCalMode.IFFilterCal)
                    {
                        // Run IFFilter Cal - return status for if cal with filter
                        bRetVal = WriteMsgOnly(Mobius_USB_Interface.CommandType.QUERY, MessageType.ISR_RUN_AND_RET_IF_FLTR_CAL_STATUS);
                    }

                    // bRetVal is still false here unless the filter query was sent successfully,
                    // so an unrecognised mode skips the status read.
                    if (bRetVal)
                    {
                        // Read back status
                        try
                        {
                            length = 4;
                            tempByteArray = new byte[length];

                            lock (AccessLock)
                            {
                                if (DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(aa, tempByteArray, 0, ref length, 0) != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                {
                                    bRetVal = false;
                                }
                                else
                                {
                                    // The 4-byte code is mapped with the int overload of
                                    // ConvertFromTo. For example, a code of 2 becomes
                                    // NIOS_RET_PC_FAIL while the method still returns true because
                                    // the read worked.
                                    tempInt = BitConverter.ToInt32(tempByteArray, 0);
                                    this.ConvertFromTo(tempInt, out returnStatus);
                                    bRetVal = true;
                                }
                            }
                        }
                        catch (Exception ex) { throw ex; }
                    }
                }
                if (calMode == IFCalMode.IFCal)
                {
                    // Reloads the calibration values into the CurIF_* arrays after every IFCal
                    // run, whether it passed or not. The return value of this call is not used.
                    GetIFCalData();

                    if (ifCalResult.Pass == 0)
                    {
                        // On failure, the eight per-receiver results are logged divided by 100, so
                        // a stored value of 1234 appears as 12.34.
                        string LogMessage = "IF Cal Failure  : \n A1 Nominal   : " + ifCalResult.IF_CAL_A1_NOM / 100d +
                            				"\n B1 Nominal   : " + ifCalResult.IF_CAL_B1_NOM / 100d +
                            				"\n A2 Nominal   : " + ifCalResult.IF_CAL_A2_NOM / 100d +
                            				"\n B2 Nominal   : " + ifCalResult.IF_CAL_B2_NOM / 100d +
                            				"\n A1 Alternate : " + ifCalResult.IF_CAL_A1_ALT / 100d +
                            				"\n B1 Alternate : " + ifCalResult.IF_CAL_B1_ALT / 100d +
                            				"\n A2 Alternate : " + ifCalResult.IF_CAL_A2_ALT / 100d +
                            				"\n B2 Alternate : " + ifCalResult.IF_CAL_B2_ALT / 100d;
                        // The message is written through the error writer of the service log
                        // singleton. Logging does not change the return value.
                        BrireZo.ManagedServiceLog.GetInstance().WriteErrorToCajaNueva(LogMessage);
                    }
                }
            }
            catch (Exception)
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Sends a 32-bit version value to the device in two writes. The first puts the value's
        /// byte size into the scratch configuration, and the second sends the value under the
        /// message type chosen by versionOf. Only the second write's result is returned.
        /// </summary>
        public bool SendVersionInfo(VersionInfo versionOf, uint version)
        {
            bool bRetVal = false;

            try
            {
                int length = 0;
                byte[] tempByteArray = null;
                byte[] ConfigData = null;
                tempByteArray = null;

                // Config Scratch register 
                MessageType msgtype = MessageType.ISR_NIOS_RETURN_BPREV_VERSION;
                List<byte> configData = new List<byte>();

                switch (versionOf)
                {
                    case VersionInfo.ALC:
                        msgtype = MessageType.ISR_NIOS_RETURN_ALC_CAL_VERSION;
                        break;

                    case VersionInfo.LO:
                        msgtype = MessageType.ISR_NIOS_RETURN_LO_CAL_VERSION;
                        break;

                    case VersionInfo.BackPlane:
                        msgtype = MessageType.ISR_NIOS_RETURN_BPREV_VERSION;
                        break;
                }

                // Marshal.SizeOf on a uint is 4, so the scratch payload is the int 4, which is 04
                // 00 00 00 on a little-endian machine.
                tempByteArray = BitConverter.GetBytes(Marshal.SizeOf(version));

                foreach (byte value in tempByteArray)
                {
                    configData.Add(value);
                }

                tempByteArray = configData.ToArray();
                length = tempByteArray.Length;

                // The result of this write is ignored, so only the following write decides
                // bRetVal.
                WriteMsgData(CommandType.CONFIG, MessageType.ISR_SCRATCH_8_INT_CONFIG, ref tempByteArray, ref length);

                //write to register
                tempByteArray = null;
                ConfigData = null;
                configData.Clear();

                // The version is sent in machine byte order. For example, 0x00010203 goes out as
                // 03 02 01 00 on a little-endian machine.
                ConfigData = BitConverter.GetBytes(version);

                foreach (byte value in ConfigData)
                {
                    configData.Add(value);
                }

                tempByteArray = configData.ToArray();
                length = tempByteArray.Length;

                bRetVal = WriteMsgData(CommandType.CONFIG, msgtype, ref tempByteArray, ref length);
            }
            catch (Exception)
            {
                throw;
            }

            return bRetVal;
        }
        #endregion
    }
}
