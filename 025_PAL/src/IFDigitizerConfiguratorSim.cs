/*
 * Provides a simulated configurator that needs no hardware. Register, device and DMA calls do
 * nothing and report success, and status checks return fixed healthy values. The revision is fixed
 * at 1554. The pattern-generator test keeps the chunk loop and abort handling of the real path but
 * does not compare any data.
 */
using System;

namespace PAL
{
    public class IFDigitizerConfiguratorSim : AbstractIFDigitizerConfigurator
    {
        public override bool PopulateDeviceInfoListAndRegisterDevice()
        {
            return true;
        }
        public override bool UnregisterDevice()
        {
            return true; 
        }

        protected override bool ReadPGControl()
        {
            return true; 
        }    

        public override bool WriteData(uint data,uint address,uint bar,bool isInBootup)
        {
            return true;
        }
        public override bool WriteData(uint data, uint address, uint bar)
        {
            return true;
        }
        /// <summary>
        /// data is left unchanged, so callers get back whatever value they passed in.
        /// </summary>
        public override bool ReadData(ref uint data, uint address, uint bar)
        {
            return true; 
        }

        public override bool ValidateReadWriteAddress(uint address, uint bar)
        {
            return true; 
        }

        public override void SetDMAInterruptEnabled(bool val)
        {

        }
        public override void WriteByteToRead(long size) { }
        public override string GetRevision()
        {
            // Formats 1554 as lowercase hex, giving "612", which agrees with GetRevisionNum.
            return 1554u.ToString("x");
        }
        public override uint GetRevisionNum()
        {
            return 1554;
        }
        public override bool ValidateReadAddress(uint address, uint bar, uint expectedVal)
        {
            return true;
        }

        public override PALEnums.ADPAcquisitionState GetADPAcquisitionState()
        {
            return PALEnums.ADPAcquisitionState.WaitingForSync;
        }

        /// <summary>
        /// Splits TotalBytes into 16777216-byte chunks, rounding up. For example, 40,000,000 bytes
        /// gives 2 full chunks plus 6,445,568 left over, so 3 loops. It disables all PGs before
        /// running the simulated DMA loop.
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalStatus TriggerPatternGeneratorTest(byte[] buff, IPALIFDigitizerMapper mapper, long TotalBytes, UInt32 p, UInt32 Width, PALEnums.DMABuff buffType, bool determineBuffType)
        {
            long TotalLoops = 0;
            AC_MiddleTierPublic.MTEnum.CalStatus returnVal = AC_MiddleTierPublic.MTEnum.CalStatus.Success;
            UInt32 pMemOffset = 0;
            TotalLoops = TotalBytes / 16777216L;

            if (TotalBytes % 16777216L != 0)
            {
                TotalLoops++;
            }
            DisableAllPGs();
            // The offset returned here is not used afterwards, and only pMemOffset is filled
            // through the ref argument.
            GetAppropriateBarOffset(0, PALEnums.IFDigitizerSection.ADP_Setup, ref pMemOffset);
            returnVal = GetDMAPatternNCompare(TotalBytes, TotalLoops, buff, p, Width, buffType, determineBuffType);
            return returnVal;
        }

        /// <summary>
        /// Runs once per chunk and stops early with Aborted when abortSelfTest is set. Otherwise it
        /// returns Success, because nothing else in the loop changes returnVal.
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalStatus GetDMAPatternNCompare(long TotalBytes, long TotalLoopCount, byte[] buff, UInt32 p,
                                                     UInt32 Width, PALEnums.DMABuff buffType, bool determineBuffType)
        {
            uint OffsetToRW = 0;
            long sizeToRW = 0;
            AC_MiddleTierPublic.MTEnum.CalStatus returnVal = AC_MiddleTierPublic.MTEnum.CalStatus.Success ;
            UInt32 device_info = 0;
            for (uint i = 0; i < TotalLoopCount; i++)
            {
                if (abortSelfTest)
                {
                    returnVal = AC_MiddleTierPublic.MTEnum.CalStatus.Aborted;
                    break;
                }
                // With determineBuffType set, buffType is taken from GetOffsetAndSizeForPatternGen
                // for each chunk. Otherwise the DMA variant only fills OffsetToRW, sizeToRW and
                // device_info.
                if (determineBuffType)
                {
                    buffType = GetOffsetAndSizeForPatternGen(TotalBytes, TotalLoopCount,
                                                     ref OffsetToRW, ref sizeToRW, i, ref device_info);
                }
                else
                {
                    GetOffsetAndSizeForPatternGenWithDMA(TotalBytes, TotalLoopCount,
                                                     ref OffsetToRW, ref sizeToRW, i, ref device_info);
                }
                if (returnVal != AC_MiddleTierPublic.MTEnum.CalStatus.Success)
                {
                    break;
                }
            }
            return returnVal;
        }

        public override bool ResetDDR2AB()
        {
            return true;
        }

        public override bool ResetDDR2CD()
        {
            return true;
        }

        /// <summary>
        /// Always reports the DDR2 as idle, so any waits on it end at once.
        /// </summary>
        public override bool IsDDR2Busy()
        {
            return false;
        }

        public override bool CheckPulsePLLLock()
        {
            return true;
        }

        public override bool CheckADPPLLLock()
        {
            return true;
        }

        public override bool CheckDDR2ABStatus()
        {
            return true;
        }

        public override bool CheckDDR2CDStatus()
        {
            return true;
        }

        public override bool ResetDDR2(bool isCD)
        {
            return true;
        }

        public override bool PerformPulseModuleTimerTest()
        {
            return true;
        }

        public override bool IsADPPLLLock()
        {
            return true;
        }
        public override bool Handle10MHzRefClkSwitch(IPALIFDigitizerMapper mapper)
        {
            return true;
        }

        public override bool WriteADPStartCal(IPALIFDigitizerMapper mapper)
        {
            return true;
        }

        public override bool WriteDataforExt10MHz(uint data, uint address, uint bar, bool isInBootup)
        {
            return true;
        }

        public override bool ReadDataforExt10MHz(ref uint data, uint address, uint bar)
        {
            return true;
        }

    }
}
