/*
 * Wraps a PCI digitizer driver, InnovationWrapper, for register access, device open and close, DMA
 * control and BAR discovery. Public reads, writes and validation calls first check
 * PALBridge.IsServicingExt10Mhz and report success without touching hardware while it is set. The
 * ForExt10MHz variants skip that check and go straight to the locked Read and Write helpers. Every
 * hardware access that runs under AccessLock is followed by a debug-window trace of bar, hex
 * address and hex value. PopulateDeviceInfoListAndRegisterDevice opens the device and fills
 * deviceInfo and activeBarsList, and UnregisterDevice closes the device and then uninitialises the
 * driver library.
 */
using System;
using System.Threading;
using AC_MiddleTierPublic.Utilities;

using AC_MiddleTierPublic;
using InnovationDriverWrapper;

namespace PAL
{
    /// <summary>
    /// Class handling the bulk of read write operations.
    /// </summary>
    public class IFDigitizerConfigurator : AbstractIFDigitizerConfigurator
    {

        /// <summary>
        /// Gate for ordinary reads. While the external 10 MHz reference is serviced it returns true
        /// and leaves data as passed in, so callers polling a bit see their initial value.
        /// </summary>
        public override bool ReadData(ref uint data, uint address, uint bar)
        {
            if (PALBridge.IsServicingExt10Mhz)
            {
                ///Reads are suppressed while the external 10Mhz reference is being serviced.
                return true;
            }
            return Read(ref data, address, bar);
        }

        /// <summary>
        /// Reads one 32-bit register at offset address in the given BAR, passing a 100 second
        /// timeout to TimedLock for AccessLock. It returns true only when the driver reports
        /// WD_STATUS_SUCCESS.
        /// </summary>
        private bool Read(ref uint data, uint address, uint bar)
        {
            bool ret = false;
            using (TimedLock.Lock(AccessLock, new System.TimeSpan(0, 0, 100)))
            {
                if (InnovationWrapper.WD_Inno_ReadAddr32(bar, address, ref data) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            // The trace is written after the lock is released and runs on failure as well, showing
            // whatever data then holds.
            PalELWrapper.WriteToDebugWindow("DIGITIZER mr " + bar + " " + address.ToString("x") + " " + data.ToString("x"));
            return ret;
        }

        /// <summary>
        /// Skips the IsServicingExt10Mhz gate so the code servicing the reference can still read
        /// the hardware.
        /// </summary>
        public override bool ReadDataforExt10MHz(ref uint data, uint address, uint bar)
        {
            return Read(ref data, address, bar);
        }

        /// <summary>
        /// The register address is the ADP_Setup section base, found through
        /// GetAppropriateBarOffset (which also picks the BAR through its ref argument), plus the
        /// caller's address.
        /// </summary>
        public override uint GetFirstSyncControlLocation(uint address)
        {
            uint bar = 0;
            uint offset = GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.ADP_Setup, ref bar) + address;
            uint data = 0;
            bool bRetVal = false;

            // On failure the error is only logged, and the method still returns data, which starts
            // at 0. While the external 10 MHz reference is serviced ReadData returns true without
            // reading, so this also yields 0.
            bRetVal = ReadData(ref data, offset, bar);
            if (!bRetVal)
            {
                PalELWrapper.WriteErrorToEventLog("Error in reading First sync control address.");
            }

            return data;
        }

        /// <summary>
        /// Polls the register 0x10 past the PG_CTRL section base until bit 0 is set. It makes at
        /// most 2000 reads with a 1 ms sleep after each read that finds the bit clear, and returns
        /// true only if the bit was seen.
        /// </summary>
        protected override bool ReadPGControl()
        {
            uint bar = 0;
            uint offset = GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.PG_CTRL, ref bar) + 0x10;
            uint data = 0;
            bool bRetVal = false;
            int count = 0x00;
            bool bError = true;

            // The result of each ReadData call is overwritten, so a failed read simply counts as
            // one more attempt with the bit clear. While the external 10 MHz reference is
            // serviced, data stays 0, all 2000 attempts run, and the method returns false.
            while (bError && count < 2000)
            {
                bRetVal = ReadData(ref data, offset, bar);
                count++;
                if ((data & 0x01) != 0x01)
                {
                    Thread.Sleep(1);
                }
                else
                {
                    bError = false;
                }

            }
            if (!bError)
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Same polling scheme as ReadPGControl, but on a fixed offset in BAR 0 and waiting for
        /// mask 0x200. If the bit is still clear after 2000 tries the result is false.
        /// </summary>
        protected override bool ReadTemperatureControlStatus()
        {
            uint bar = 0;
            uint offset = 0x20070;
            uint data = 0;
            bool bRetVal = false;
            int count = 0x00;
            bool bError = true;

            while (bError && count < 2000)
            {
                bRetVal = ReadData(ref data, offset, bar);
                count++;
                if ((data & 0x200) != 0x200)
                {
                    Thread.Sleep(1);
                }
                else
                {
                    bError = false;
                }

            }
            if (!bError)
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Tears down in order, first closing the device and then uninitialising the library. The
        /// library step runs only if the close succeeded, and the result is true only if both steps
        /// succeeded.
        /// </summary>
        public override bool UnregisterDevice()
        {
            bool bRet = true; ;
            InnovationWrapper.WD_ERROR_CODES retStat;

            /* Call the API to close device */
            retStat = InnovationWrapper.WD_Inno_DeviceClose();
            if (retStat != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
            { //closure failed
                bRet = false;
                PalELWrapper.WriteErrorToEventLog("FAILED to close device in PalClass");
            }
            else
            {
                PalELWrapper.WriteInfoToEventLog("SUCCESSFULLY closed device in PalClass ");
            }
            /* Call the API to uninit library */
            if (bRet)
            {
                retStat = InnovationWrapper.WD_Inno_LibUninit();
                if (retStat != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    bRet = false;
                    PalELWrapper.WriteErrorToEventLog("Failed to uninit the INNODRIVER library in PalClass");
                }
                else
                {
                    PalELWrapper.WriteErrorToEventLog("SUCCESSFULLY uninit the INNODRIVER library in PalClass");
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes without taking AccessLock, so the caller must already hold the lock or own the
        /// device. When IsAddressValidToUse rejects the address, nothing is written or traced and
        /// true is returned.
        /// </summary>
        private bool WriteDataWithoutLock(uint data, uint address, uint bar)
        {
            bool ret = false;
            if (!IsAddressValidToUse(address, bar))
                return true;
            if (InnovationWrapper.WD_Inno_WriteAddr32(bar, address, data) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            PalELWrapper.WriteToDebugWindow("DIGITIZER mw " + bar + " " + address.ToString("x") + " " + data.ToString("x"));
            return ret;
        }

        /// <summary>
        /// Goes through the three-argument WriteData, so writes are still suppressed during 10 MHz
        /// servicing. During bootup it then waits 10 ms after each write, whether or not the write
        /// succeeded.
        /// </summary>
        public override bool WriteData(uint data, uint address, uint bar, bool isInBootup)
        {
            bool ret = WriteData(data, address, bar);
            if (isInBootup)
                Thread.Sleep(10);
            return ret;
        }
        /// <summary>
        /// Validate that the value read at the 32 bit address is same as given value.
        /// </summary>
        public override bool ValidateReadAddress(uint address, uint bar, uint expectedVal)
        {
            return ValidateReadData(expectedVal, address, bar);
        }

        /// <summary>
        /// Reads under AccessLock with a 30 second timeout and returns true only when the read
        /// succeeded and the value equals val. For example, expecting 0x5 and reading 0x4 gives
        /// false. The trace shows the value actually read.
        /// </summary>
        private bool ValidateReadData(uint val, uint address, uint bar)
        {
            if (PALBridge.IsServicingExt10Mhz)
            {
                return true;///We let it validate if we're servicing the external 10 Mhz
            }
            bool ret = false;
            uint tempValue = 0;
            using (TimedLock.Lock(AccessLock, new System.TimeSpan(0, 0, 30)))
            {
                if (InnovationWrapper.WD_Inno_ReadAddr32(bar, address, ref tempValue) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            if (ret)
            {
                if (val == tempValue)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            PalELWrapper.WriteToDebugWindow("DIGITIZER mr " + bar + " " + address.ToString("x") + " " + tempValue.ToString("x"));
            return ret;
        }

        /// <summary>
        /// Rejects only one window: with expandedDigitizerMemoryInstalled set, BAR 2 addresses from
        /// 0x4000 to 0x423F inclusive. So 0x4100 on BAR 2 is rejected, while 0x4240, or any address
        /// on BAR 0, is accepted.
        /// </summary>
        private bool IsAddressValidToUse(uint address, uint bar)
        {
            bool ret = true;
            if (expandedDigitizerMemoryInstalled && (bar == 2) && (address >= 0x4000) && (address <= 0x423F))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Unlike WriteDataforExt10MHz, this path discards the write and returns true while the
        /// external 10 MHz reference is serviced.
        /// </summary>
        public override bool WriteData(uint data, uint address, uint bar)
        {
            if (PALBridge.IsServicingExt10Mhz)
            {
                return true; ///While the external 10Mhz reference is being serviced all IF Dig configuration
                ///settings are being ignored.
            }

            return Write(data, address, bar);
        }

        /// <summary>
        /// Writes one 32-bit register under AccessLock with a 1 second timeout and returns true
        /// only on WD_STATUS_SUCCESS. No address window is checked on this path.
        /// </summary>
        private bool Write(uint data, uint address, uint bar)
        {
            bool ret = false;
            using (TimedLock.Lock(AccessLock, new System.TimeSpan(0, 0, 1)))
            {
                if (InnovationWrapper.WD_Inno_WriteAddr32(bar, address, data) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            PalELWrapper.WriteToDebugWindow("DIGITIZER mw " + bar + " " + address.ToString("x") + " " + data.ToString("x"));
            return ret;
        }

        /// <summary>
        /// Bypasses the 10 MHz servicing gate but keeps the 10 ms bootup pause used by WriteData.
        /// </summary>
        public override bool WriteDataforExt10MHz(uint data, uint address, uint bar, bool isInBootup)
        {
            bool ret = false;
            ret = Write(data, address, bar);
            if (isInBootup)
                Thread.Sleep(10);
            return ret;
        }

        /// <summary>
        /// Lock-free counterpart of Read, with the same success rule and trace, for callers that
        /// already hold AccessLock.
        /// </summary>
        private bool ReadWithoutLock(ref uint data, uint address, uint bar)
        {
            bool ret = false;
            if (InnovationWrapper.WD_Inno_ReadAddr32(bar, address, ref data) != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            PalELWrapper.WriteToDebugWindow("DIGITIZER mr " + bar + " " + address.ToString("x") + " " + data.ToString("x"));
            return ret;
        }

        /// <summary>
        /// Checks that a register can be written and read back. It saves the current value, writes
        /// a fixed pattern, reads it back and compares. The test is skipped, returning true, during
        /// 10 MHz servicing and for the MEM_Module_4x2x052 memory module.
        /// </summary>
        public override bool ValidateReadWriteAddress(uint address, uint bar)
        {
            if (PALBridge.IsServicingExt10Mhz)
            {
                return true;
            }
            bool rb = false;
            uint val = 0x00;
            uint writeVal = 0xdeadbeef;
            uint bar_ = bar;
            uint add_ = address;
            if (memoryModule == InnovationWrapper.MEM_MODULE.MEM_Module_4x2x052)
            {
                return true;
            }
            try
            {
                // writeVal is first used to capture the current contents so they can be restored
                // afterwards. The read's own result is not checked, so a failed read leaves the
                // pattern value in val.
                ReadData(ref writeVal, add_, bar_);
                val = writeVal;
                writeVal = 0xdeadbeef;
                rb = WriteData(writeVal, add_, bar_); //writes into the write only address.
                if (rb)
                {
                    writeVal = 0;
                    ReadData(ref writeVal, add_, bar_); // once again reads from the write only address. 
                    // The comparison is between the lowercase hex strings of the readback and the
                    // pattern. The original value is written back only on a match; on a mismatch
                    // the pattern is left in place and the readback is logged.
                    if (writeVal.ToString("x").CompareTo(0xdeadbeef.ToString("x")) == 0)
                    {
                        rb = true;
                        WriteData(val, add_, bar_); //revert to the original value in the write only register.
                    }
                    else
                    {
                        rb = false;
                        PalELWrapper.WriteErrorToEventLog("Error in validateReadWriteAddess when write to address is " + add_.ToString("x") + ". Expecting 0xdeadbeef, but instead reading back  " + writeVal.ToString("x"));

                    }

                }
                return rb;
            }
            catch (Exception e)
            {
                rb = false;
                PalELWrapper.WriteErrorToEventLog("Error in validateReadWriteAddress when write to address " + add_.ToString("x"), e);
                return rb;
            }
        }

        /// <summary>
        /// Runs the whole sequence under AccessLock with a 50 second timeout. When disabling, the
        /// ADC interrupt and DSP ADC start are turned off first, and then DMA and the accept
        /// callback are switched off. When enabling, only DMA and the accept callback are switched
        /// on. Exceptions are logged and not rethrown.
        /// </summary>
        public override void SetDMAInterruptEnabled(bool val)
        {
            try
            {
                PalELWrapper.WriteToDebugWindow("SetDMAInterruptEnable called in IFDig. Val is " + val.ToString());
                using (TimedLock.Lock(AccessLock, new System.TimeSpan(0, 0, 50)))
                {
                    if (!val)
                    {
                        InnovationWrapper.WD_Inno_SetADCInterruptEnable(val);
                        PalELWrapper.WriteToDebugWindow("DIGITIZER SetADCInterruptEnable " + val.ToString());
                        InnovationWrapper.WD_Inno_SetDspADCStart(val);
                    }
                    InnovationWrapper.WD_Inno_SetDMAEnable(val);
                    PalELWrapper.WriteToDebugWindow("DIGITIZER WD_Inno_SetDMAEnable? " + val.ToString());
                    InnovationWrapper.WD_Inno_SetAcceptCallback(val);
                    PalELWrapper.WriteToDebugWindow("DIGITIZER WD_Inno_SetAcceptCallback? " + val.ToString());
                }

            }
            catch (Exception e)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in SetDMAInterruptEnabled. ", e);
            }
        }

        /// <summary>
        /// Passes the transfer size to the driver under AccessLock. Any exception is logged and
        /// swallowed, so the caller is not told of a failure.
        /// </summary>
        public override void WriteByteToRead(long size)
        {
            try
            {
                using (TimedLock.Lock(AccessLock, new System.TimeSpan(0, 0, 50)))
                {

                    InnovationWrapper.WD_Inno_SetDataSize(size);
                    PalELWrapper.WriteToDebugWindow("Byte to read set in driver is: " + size.ToString("x"));
                }

            }
            catch (Exception e)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in WriteByteToRead. ", e);
            }
        }

        /// <summary>
        /// Opens the device and returns false at once if that fails. It then copies the driver's
        /// device information into a new deviceInfo with Index 0. If that query fails the device
        /// stays open and the result is false.
        /// </summary>
        public override bool PopulateDeviceInfoListAndRegisterDevice()
        {
            bool bRet = true;
            InnovationWrapper.WD_ERROR_CODES retStat;
            InnovationWrapper.INNODRIVER_DEVICE_INFO devInfo = new InnovationWrapper.INNODRIVER_DEVICE_INFO();
            //Open the device 
            retStat = InnovationWrapper.WD_Inno_DeviceOpen();
            if (retStat != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
            {
                PalELWrapper.WriteErrorToEventLog("Failed to open the INNOVATION device with " + retStat.ToString());
                PalELWrapper.WriteToDebugWindow("Failed to open the INNOVATION device with " + retStat.ToString());
                return false;
            }
            //Get the device information
            retStat = InnovationWrapper.WD_Inno_GetDeviceInfo(out devInfo);
            if (retStat == InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
            {
                //success
                PalELWrapper.WriteInfoToEventLog("Success return for getdeviceInfo of PalClass.");
                PalELWrapper.WriteToDebugWindow("Success return for getdeviceInfo of PalClass.");
                deviceInfo = new DeviceInfo();
                deviceInfo.Index = 0x00;
                deviceInfo.UniqueId = devInfo.dwUniqueId;
                deviceInfo.SerialNumber = devInfo.dwSerialNumber;
                deviceInfo.GeographicalAddress = devInfo.dwGeographicalAddr;
                deviceInfo.VendorId = devInfo.dwVendorId;
                deviceInfo.SubSystemVendorId = devInfo.dwSubsystemVendorId;
                deviceInfo.DeviceId = devInfo.dwDeviceId;
                deviceInfo.SubSystemDeviceId = devInfo.dwSubsystemDeviceId;
                deviceInfo.PciVer = devInfo.dw_PciVer;
                deviceInfo.BusNum = devInfo.dwBus;
                deviceInfo.Slot = devInfo.dwSlot;
                deviceInfo.Function = devInfo.dwFunction;
                deviceInfo.MSiId = devInfo.dwMsiID;
                deviceInfo.MaxTransferRate = devInfo.dwMaxTransferRate;
                deviceInfo.TransferRate = devInfo.dwTransferRate;
                deviceInfo.MaxLinkWidth = devInfo.dwMaxLinkWidth;
                deviceInfo.LinkWidth = devInfo.dwLinkWidth;
                deviceInfo.FirmwareRev = devInfo.dwFirmwareRev;
                deviceInfo.FirmwareOldestCompatibleRev = devInfo.dwOldestCompatibleFwRev;
                deviceInfo.FPGARev = devInfo.dwFPGARev;
                deviceInfo.FPGAOldestCompatibleRev = devInfo.dwOldestCompatibleFpgaRev;
                deviceInfo.HardwareRev = devInfo.dwHardwareRev;
                deviceInfo.HardwareOldestCompatibleRev = devInfo.dwOldestCompatibleHwRev;
                deviceInfo.HardwareCalRev = devInfo.dwCalRev;
                deviceInfo.HardwareCalOldestCompatibleRev = devInfo.dwOldestCompatibleCalRev;
                // Copies the six PCI BAR addresses and sizes. Only BARs with a non-zero address
                // are added to activeBarsList; for example, addresses {A, 0, B, 0, 0, 0} add
                // indices 0 and 2.
                for (int index = 0; index < 6; index++)
                {
                    deviceInfo.PciBarAddr[index] = devInfo.dwPciBarAddr[index];
                    deviceInfo.PciBarSize[index] = devInfo.dwPciBarSize[index];
                    if (devInfo.dwPciBarAddr[index] != 0x00)
                    {
                        activeBarsList.Add(index);
                        PalELWrapper.WriteInfoToEventLog("BAR" + index + " address is 0x" + devInfo.dwPciBarAddr[index].ToString("x"));
                    }
                }
            }
            else
            {
                bRet = false;
                PalELWrapper.WriteInfoToEventLog("Fail return for getdeviceInfo of PalClass.");
                PalELWrapper.WriteToDebugWindow("Fail return for getdeviceInfo of PalClass.");
            }
            return bRet;
        }
    }
}
