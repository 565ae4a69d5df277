/*
 * Declares the operations PAL code uses to drive an IF digitizer board. It covers raw register
 * reads and writes addressed by an address and a bar, a family of Write calls that each take an
 * IPALIFDigitizerMapper for the board section, status checks that return bool, and self-test entry
 * points. The mapper is passed on each call rather than held by the interface, so the same
 * configurator can be pointed at different mappers. MapperLock and AccessLock expose objects for
 * callers to lock on, and the interface itself enforces no call order.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace PAL
{
    /// <summary>
    /// Internal common interface with functions that configures the IFDigitzer boards
    /// </summary>
    public interface IIFDigitizerConfigurator
    {
        /// <summary>
        /// Both Last results have setters, so code other than the implementer can overwrite the
        /// recorded outcome; IPALBridge exposes LastFPGALnkTestResult as get-only.
        /// </summary>
        MTEnum.CalStatus LastFPGALnkTestResult { get; set; }
        bool LastDDR2CheckStatusPass { get; set; }
        /// <summary>
        /// The value read comes back through the ref argument, apart from the bool result, so C#
        /// requires data to be assigned before the call.
        /// </summary>
        bool ReadData(ref uint data, uint address, uint bar);
        /// <summary>
        /// Only this overload carries isInBootup; the three-argument form below has none, and
        /// IPALIFDigitizerMapper keeps its own separate IsInBootup property.
        /// </summary>
        bool WriteData(uint data, uint address, uint bar, bool isInBootup);
        bool WriteData(uint data, uint address, uint bar);
        bool WriteFPGAConfig(IPALIFDigitizerMapper mapper);
        void DisableAllPGs();
        void WritePGSetups(IPALIFDigitizerMapper mapper);
        void WritePGEnabled(IPALIFDigitizerMapper mapper);
        void WriteADPSetups(IPALIFDigitizerMapper mapper, bool pcTrigger);
        void WriteADPSetupsForIFCal(IPALIFDigitizerMapper mapper, bool pcTrigger, uint samples);
        void WriteByteToRead(long size);
        /// <summary>
        /// A constant integer as the last argument picks the uint sample-count overload, but a
        /// non-constant int variable converts implicitly only to double and lands on the duration
        /// overload.
        /// </summary>
        void WriteCaptureDuration(IPALIFDigitizerMapper mapper, long size, double captureDuration);
        void WriteCaptureDuration(IPALIFDigitizerMapper mapper, long size, uint numberOfSamples);
        void WriteBootupSequence1(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerChipClockType clockChip, bool useADCClockTest);
        void WriteBootupSequence2(IPALIFDigitizerMapper mapper);
        void WritePGPolarity(IPALIFDigitizerMapper mapper);
        void WriteBootSetupPath(IPALIFDigitizerMapper mapper);
        void WriteMUXControlConfig(IPALIFDigitizerMapper mapper, uint PulseApp, uint IsInternal_control, PALEnums.HighLowBand band);
        void WriteMUXControlBitsConfig(IPALIFDigitizerMapper mapper, uint PulseApp, uint IsInternal_control, uint muxBits);
        void WriteDdsConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, Double freq);
        void WriteVgaConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection vga_type, uint gainVal);
        void WriteDDSFreqConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, double freq);
        /// <summary>
        /// The flag here is named updateIOUpdate while IPALIFDigitizerMapper.DDSFreqSetup takes
        /// ignoreIOUpdate, so the two names read with opposite sense.
        /// </summary>
        void WriteDDSFreqConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection dds_type, double freq, bool updateIOUpdate);
        void WriteAAFFilterBitsConfig(IPALIFDigitizerMapper mapper, uint bitSetting);
        void WritePAE2BitsConfig(IPALIFDigitizerMapper mapper, uint bitSetting);
        void WritePAE1BitsConfig(IPALIFDigitizerMapper mapper, uint bitSetting);
        void WriteSynchModeBitConfig(IPALIFDigitizerMapper mapper, uint bitSetting);
        void WriteDDSFilterConfig(IPALIFDigitizerMapper mapper, uint ddsFilterVal);
        void WriteMiscBitConfig(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection type, uint Val);
        void WriteCDMCClockBits(IPALIFDigitizerMapper mapper, uint bitSetting);
        void WriteAnlogMonitorMode(IPALIFDigitizerMapper mapper, uint anlgMonVal, bool anlgMonEn);
        void ClearADPStart(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection section, uint addr, uint flags);
        void WriteADPResetBit(IPALIFDigitizerMapper mapper, PALEnums.IFDigitizerSection Section, bool IsAssert);
        bool WriteADPStartCal(IPALIFDigitizerMapper mapper);
        void WriteADPRcStartPLLReconfig(IPALIFDigitizerMapper mapper, uint FreqSel);
        bool IsADPPLLLock();
        void WriteADCPowerDown(IPALIFDigitizerMapper mapper, bool IsADCPowerDown);
        bool Handle10MHzRefClkSwitch(IPALIFDigitizerMapper mapper);
        string GetRevision();
        bool ValidateReadWriteAddress(uint address, uint bar);
        void SetDMAInterruptEnabled(bool val);
        void PerformPowerUpSelftest();
        IDeviceInfo DeviceInfo { get; }
        bool PopulateDeviceInfoListAndRegisterDevice();
        bool UnregisterDevice();
        bool LastReadPGCtrlPass { get; }
        uint GetFirstSyncControlLocation(uint address);
        /// <summary>
        /// MapperLock and AccessLock are separate lock objects; code that needs both should take
        /// them in one fixed order everywhere to avoid deadlock.
        /// </summary>
        object MapperLock { get; }
        bool CheckRevision();
        void ReadRegisters();
        uint ReadRegC();
        void ReadADCClockRegisters();
        float ReadTemperature();
        bool LastReadTemperatureControlPass { get; }
        PALEnums.ADPAcquisitionState GetADPAcquisitionState();
        bool ResetDDR2AB();
        bool CheckPCIeReady();
        /// <summary>
        /// The caller owns the byte buffer and the expected PatternList, and the outcome comes back
        /// as a CalStatus rather than a bool.
        /// </summary>
        MTEnum.CalStatus PerformPatternGeneratorTest(byte[] buff, IPALIFDigitizerMapper mapper, long totalBytes, List<uint> PatternList);
        bool CheckPulsePLLLock();
        bool CheckADPPLLLock();
        bool CheckDDR2ABStatus();
        bool CheckDDR2CDStatus();
        bool IsDDR2Busy();
        bool PerformDMASoftwareReset(bool removeReset);
        bool ResetDDR2(bool isCD);
        bool PerformPulseModuleTimerTest();
        void WriteHSTLDriver(IPALIFDigitizerMapper mapper, bool isPowerDown);
        void TriggerSelfTest(IPALIFDigitizerMapper mapper, byte[] buff, Double ADCClockFreq);
        object AccessLock { get; }
        /// <summary>
        /// These three mirror Debug2GBPatterGen, LoopPatterGen and DigitizerPatternGeneratorSize in
        /// IPALBridgeConfigurations.
        /// </summary>
        bool UseDebug2GBPatterGen { get; set; }
        bool UseLoopPatterGen { get; set; }
        ushort DigitizerPatternGeneratorSize { get; set; }
        bool AbortSelfTest { get; set; }
        bool ExpandedDigitizerMemoryInstalled { get; set; }
        InnovationDriverWrapper.InnovationWrapper.MEM_MODULE MemoryModule { get; set; }
    }
}
