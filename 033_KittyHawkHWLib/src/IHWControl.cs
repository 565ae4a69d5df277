/*
 * Declares the operations a hardware controller exposes: sweep setup, start and stop, reading
 * measurement, self-test and voltage data, storing and reading calibration data in EEPROM, loading
 * firmware and FPGA images, and writing board configuration. Most members report success through a
 * bool return and hand data back through ref parameters. They use the shared structs and enums
 * such as ConfigInfo, ifGainRatioData, PowerCalStamp_HW and QueriableDataEnum. The interface fixes
 * only signatures, so any order in which calls must be made is left to each implementation.
 */
using System;
using System.Collections.Generic;



namespace KittyHawkHWLib
{
    public interface IHWControl
    {
        // Functions primarily for the UI interface
        bool					BulkTransferInProgress();
        bool					Busy();
        void					CloseConnection();
        bool					ConfigureIfGainRangingCal();
        bool					DownloadUSBFirmware(uint idx);
        bool					EnumerateDevices(ref int NumDevices);
        bool					GetChannelsSupported();
        bool					GetExpSegSweepSupported();
        bool					GetBoardFactCalSupported();   
        Int16 					GetFactoryCalResults(int CalIndex);
        /// <summary>
        /// SpecifiedList picks which stored list is fetched; the byte array and its length come
        /// back through ref, so the caller may receive a different array from the one it passed in.
        /// </summary>
        bool                    GetFrequencyList(QueriableDataEnum SpecifiedList, ref byte[] DataBuffer, ref int NumberOfBytes);
        bool					GetIfCalData(int DataSet);
        bool					GetMeasurementData(ref byte[] Data, ref int NumberOfBytes);
        bool					GetSingleReading();
        bool					GetVersionNumbers(ref int USBVersion, ref int RainbowVersion);
        bool					PrepareForFlatPowerCalDataSend();
        bool					PrepareForFreqListSend();
        bool					PrepareForNumAverageListSend();
        bool					PrepareForPowerLevelListSend();
        bool					ProgramDebugValues();
        bool					ProgramFRPLL();
        bool					ProgramOutputValues();
        bool					ReadApproxIFGain(ref ifGainRatioData gainData);
        /// <summary>
        /// ReadUSBData takes the byte count by value, while WriteUSBData takes it by ref, so only
        /// the write path can report a changed count back to the caller.
        /// </summary>
        bool					ReadUSBData(ushort Address, ref byte[] Data, int NumberOfBytes);
        bool                    ReadOutputPowerLevel(ref uint Level);

        bool                    RefreshDebugData();
        bool					ResetKittyhawkUSB(byte ResetType);
        bool					ResetUSBFifos();
        bool					SaveFrefDACValToEeprom();
        bool					SaveIfGainCalDataToEeprom();
        bool                    ReceiveIfGainCalData();
        bool					SetSingleFrequency();
        bool					StartFactoryIFGainCal();
        bool					StartListSweep();
        bool					StartSweep();
        bool                    ResumeSweepList();
        /// <summary>
        /// Status returns a raw int code rather than a success flag.
        /// </summary>
        int						Status();
        bool					StopSweep();
        bool					UnloadUSBFirmware(uint idx);
        bool					UpdateVoltageMonitorValues();
        bool					WriteApproxIFGainValues(ifGainRatioData gainData);
        bool                    WriteCalModeType(byte CalMode);
        bool					WriteSingleSweepMode(bool SingleSweep);
        bool                    WriteNumberOfPoints(uint NumberOfPoints);
        bool					WriteSamplesPerPoint(uint SamplesPerPoint);
        bool                    WriteFrequencyConfiguration(UInt64 StartFrequency, UInt64 StopFrequency, UInt32 FrequencyStep);
        bool                    WriteDoIFCal(byte DoIFCal);
        bool                    WriteFRefDACCalValue(ushort DacVal);
        bool                    WriteGainRangingType(byte GainType);
        bool                    WriteIncdReflIFGain(uint GainVal);
        bool                    WriteMeasurementType(byte MeasurementType);
        bool                    WriteOutputAttenuation(uint AttenValA);
        bool                    WriteOutputLevel(uint Level);
        bool                    WriteSettingData(ref byte[] Data, ref int NumberOfBytes);
        bool                    WriteTransIFGain(uint GainVal);
        bool                    WriteTransRFAmpOff(uint OnOff);
        bool                    WriteUSBData(ushort Address, ref byte[] Data, ref int NumberOfBytes);
        bool                    ReadIFGainValid();
        bool                    IsIFReceiverGainCalValid();
        bool                    GetSelfTestData(ref byte[] Data, ref int NumberOfBytes);
        bool                    StartSelfTest();
        bool                    WriteSelfTestSweep(byte SelfTestSweep);
        bool                    GetSelfTestFreqData(ref int FailedPll, ref int FailedFreq, ref int Direction, ref int Result);
        bool                    GetGlobalSelfTestResult(ref byte Result);
        /// <summary>
        /// This overload returns the reading directly with no success flag; the ref float overload
        /// further down returns a bool as well.
        /// </summary>
        double                  ReadTemperature();

        ConfigInfo              ReadConfigInfo();
        bool                    WriteConfigInfo(ConfigInfo ConfigurationData);

        bool                    ReadFRefDACCalValue(ref ushort value);

        bool                    SetCalMode(byte CalMode);
        bool                    SetModelConfig(ModelConfig model);

        bool                    WriteExternalTriggerConfig(uint ExtTrigState);

        int                     GetEndOfSweepStatus();

        bool                    RegisterRAMTest();

        // Functions that the model needs to deal with.
        bool Port1IsOnLeft { get; set; }

        /// <summary>
        /// The two ref outputs report whether an external reference was detected and whether it is
        /// locked, separately from the bool result.
        /// </summary>
        bool SetFrequencyReferenceTuningSource(uint source, ref uint externalRefDetected, ref uint externalRefLocked);

        /// <summary>
        /// Returns nothing; success comes back in the Status ref parameter and the values in the
        /// ref list, for the port selected by PortNum.
        /// </summary>
        void ReadPowerCalFromEEPROM(ref bool Status, ref List<UInt16> Values, byte PortNum);
       
        bool ReadPowerCalStamp(byte portNumber, ref PowerCalStamp_HW TimeStamp);

        bool ProgramFPGA(ref byte[] Data, ref int NumBytes);

        bool ProgramEEPROM();

        bool IsValidEEPROM();

        bool EnableTimeDomainOption();

        bool DisableTimeDomainOption();

        bool WriteSerialNumber(String strSerialNumber);

        bool ReadTemperature(ref float temperatureVal);

        bool ChangeModelNumber(String strModelNumber);

        // Channel sweep
        bool SetChannelsMode(bool enabled);

        // Channel sweep
        bool SetActiveChannel(UInt32 channelNum);
        // Channel sweep
        bool WriteChannelsToSweep(UInt64 numChannels);

        bool WriteChannelBeingDownload(byte channelNum);

		bool SwitchOffRFPower();

        /// <summary>
        /// Neither LockUSB nor UnlockUSB returns a value, so these calls give the caller no
        /// indication of whether the lock was taken.
        /// </summary>
        void LockUSB();

        void UnlockUSB();

        /// <summary>
        /// SavePowerCalToEEPROM, ReadPowerCalStamp and ErasePowerCalFromEEPROM all select the
        /// stored set by a byte port number.
        /// </summary>
        bool SavePowerCalToEEPROM(PowerCalStamp_HW TimeStamp, List<UInt16> CalValues, byte PortNum);

        bool ErasePowerCalFromEEPROM(int numCalValues, byte PortNum);

        void UpdatePowerCalValidFlag(bool PowerCalValid);

        void ReinitializePowerCalInFpga();

        void SetFastMode();

        bool WriteFactoryCal(byte[] Data, ref int NumBytes);

        /// <summary>
        /// ReadFactoryCal hands the data back as its return value and its length through NumBytes,
        /// whereas WriteFactoryCal takes the array by value and the count by ref.
        /// </summary>
        byte[] ReadFactoryCal(ref int NumBytes);
	}
}
