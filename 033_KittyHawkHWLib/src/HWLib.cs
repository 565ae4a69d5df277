/*
 * Presents the instrument's USB control surface as one shared object that behaves as if no unit is
 * connected. Every hardware query or command returns false, zero or an empty result. Where a
 * method reports a byte count, it sets that count to zero. Real state is limited to a USB monitor
 * lock, a port-side flag and the model setting, which is forwarded to the shared VnaConfiguration.
 * Callers that use LockUSB must pair it with UnlockUSB on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace KittyHawkHWLib
{
    /// <summary>
    /// The USB gateway to the instrument, shared through Instance. The USB device itself is not
    /// here: this class answers as the library does with no device attached, so no unit is found,
    /// no firmware loads and every transfer fails (false, no data). Only the library's own state
    /// (the USB lock, the port layout and the model configuration) is kept for real.
    /// </summary>
    public class HWLib : IHWControl
    {
        /// <summary>
        /// The single shared instance stays null until Instance is first read, and is never
        /// replaced after that.
        /// </summary>
        private static HWLib _instance = null;
        /// <summary>
        /// This is static so it exists before any instance does, which lets it guard the first
        /// creation when several threads read Instance at once.
        /// </summary>
        private static readonly object instanceLock = new object();
        /// <summary>
        /// The monitor behind LockUSB and UnlockUSB. Only one HWLib is ever built, so this lock is
        /// in effect shared by the whole process.
        /// </summary>
        private readonly object usbLock = new object();
        /// <summary>
        /// The flag starts as true and changes only through the Port1IsOnLeft setter. No other
        /// member in this class reads it.
        /// </summary>
        private bool port1IsOnLeft = true;

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain an HWLib.
        /// </summary>
        private HWLib()
        {
        }

        public static HWLib Instance
        {
            get
            {
                // The lock is taken on every read, not only the first. Creation and return
                // therefore happen under the same lock, and two racing threads cannot each build
                // their own object.
                lock (instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new HWLib();
                    }
                    return _instance;
                }
            }
        }

        public bool Port1IsOnLeft
        {
            get { return port1IsOnLeft; }
            set { port1IsOnLeft = value; }
        }

        /// <summary>
        /// No unit is attached, so none is counted.
        /// </summary>
        public bool EnumerateDevices(ref int NumDevices)
        {
            // The count is cleared before the false return, so a caller that reads NumDevices
            // after a failed call sees zero rather than its old value.
            NumDevices = 0;
            return false;
        }

        public bool DownloadUSBFirmware(uint idx) { return false; }
        public bool UnloadUSBFirmware(uint idx) { return false; }
        public void CloseConnection() { }

        /// <summary>
        /// Monitor.Enter is reentrant. A thread that calls LockUSB twice must call UnlockUSB twice
        /// before other threads blocked here can continue.
        /// </summary>
        public void LockUSB() { Monitor.Enter(usbLock); }
        /// <summary>
        /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold
        /// usbLock, so this must follow a matching LockUSB on the same thread, typically in a
        /// finally block.
        /// </summary>
        public void UnlockUSB() { Monitor.Exit(usbLock); }

        /// <summary>
        /// The model is the library's own setting: it selects the factory band table.
        /// </summary>
        public bool SetModelConfig(ModelConfig model)
        {
            // This writes into the shared VnaConfiguration rather than to a device, so it succeeds
            // whether or not hardware is present and always returns true.
            VnaConfiguration.Instance.ModelConfig = model;
            return true;
        }

        // Nothing is in flight without a device.
        public bool BulkTransferInProgress() { return false; }
        /// <summary>
        /// Busy and Status both report idle, so callers that poll for completion stop at once
        /// instead of waiting.
        /// </summary>
        public bool Busy() { return false; }
        public int Status() { return 0; }
        public int GetEndOfSweepStatus() { return 0; }

        public bool ConfigureIfGainRangingCal() { return false; }
        public bool GetChannelsSupported() { return false; }
        public bool GetExpSegSweepSupported() { return false; }
        public bool GetBoardFactCalSupported() { return false; }
        public Int16 GetFactoryCalResults(int CalIndex) { return 0; }
        /// <summary>
        /// Only the count is cleared, and DataBuffer is left exactly as the caller passed it.
        /// Callers should trust NumberOfBytes, not the buffer's length.
        /// </summary>
        public bool GetFrequencyList(QueriableDataEnum SpecifiedList, ref byte[] DataBuffer, ref int NumberOfBytes) { NumberOfBytes = 0; return false; }
        public bool GetIfCalData(int DataSet) { return false; }
        /// <summary>
        /// As with GetFrequencyList, Data is untouched and NumberOfBytes becomes 0 alongside the
        /// false result.
        /// </summary>
        public bool GetMeasurementData(ref byte[] Data, ref int NumberOfBytes) { NumberOfBytes = 0; return false; }
        public bool GetSingleReading() { return false; }
        /// <summary>
        /// Neither version argument is written, so both keep whatever values the caller supplied.
        /// </summary>
        public bool GetVersionNumbers(ref int USBVersion, ref int RainbowVersion) { return false; }
        public bool PrepareForFlatPowerCalDataSend() { return false; }
        public bool PrepareForFreqListSend() { return false; }
        public bool PrepareForNumAverageListSend() { return false; }
        public bool PrepareForPowerLevelListSend() { return false; }
        public bool ProgramDebugValues() { return false; }
        public bool ProgramFRPLL() { return false; }
        public bool ProgramOutputValues() { return false; }
        public bool ReadApproxIFGain(ref ifGainRatioData gainData) { return false; }
        /// <summary>
        /// Data is not modified or reallocated on this path.
        /// </summary>
        public bool ReadUSBData(ushort Address, ref byte[] Data, int NumberOfBytes) { return false; }
        public bool ReadOutputPowerLevel(ref uint Level) { return false; }
        public bool RefreshDebugData() { return false; }
        public bool ResetKittyhawkUSB(byte ResetType) { return false; }
        public bool ResetUSBFifos() { return false; }
        public bool SaveFrefDACValToEeprom() { return false; }
        public bool SaveIfGainCalDataToEeprom() { return false; }
        public bool ReceiveIfGainCalData() { return false; }
        public bool SetSingleFrequency() { return false; }
        public bool StartFactoryIFGainCal() { return false; }
        public bool StartListSweep() { return false; }
        public bool StartSweep() { return false; }
        public bool ResumeSweepList() { return false; }
        public bool StopSweep() { return false; }
        public bool UpdateVoltageMonitorValues() { return false; }
        public bool WriteApproxIFGainValues(ifGainRatioData gainData) { return false; }
        public bool WriteCalModeType(byte CalMode) { return false; }
        public bool WriteSingleSweepMode(bool SingleSweep) { return false; }
        public bool WriteNumberOfPoints(uint NumberOfPoints) { return false; }
        public bool WriteSamplesPerPoint(uint SamplesPerPoint) { return false; }
        public bool WriteFrequencyConfiguration(UInt64 StartFrequency, UInt64 StopFrequency, UInt32 FrequencyStep) { return false; }
        public bool WriteDoIFCal(byte DoIFCal) { return false; }
        public bool WriteFRefDACCalValue(ushort DacVal) { return false; }
        public bool WriteGainRangingType(byte GainType) { return false; }
        public bool WriteIncdReflIFGain(uint GainVal) { return false; }
        public bool WriteMeasurementType(byte MeasurementType) { return false; }
        public bool WriteOutputAttenuation(uint AttenValA) { return false; }
        public bool WriteOutputLevel(uint Level) { return false; }
        public bool WriteSettingData(ref byte[] Data, ref int NumberOfBytes) { return false; }
        public bool WriteTransIFGain(uint GainVal) { return false; }
        public bool WriteTransRFAmpOff(uint OnOff) { return false; }
        public bool WriteUSBData(ushort Address, ref byte[] Data, ref int NumberOfBytes) { return false; }
        public bool ReadIFGainValid() { return false; }
        public bool IsIFReceiverGainCalValid() { return false; }
        public bool GetSelfTestData(ref byte[] Data, ref int NumberOfBytes) { NumberOfBytes = 0; return false; }
        public bool StartSelfTest() { return false; }
        public bool WriteSelfTestSweep(byte SelfTestSweep) { return false; }
        public bool GetSelfTestFreqData(ref int FailedPll, ref int FailedFreq, ref int Direction, ref int Result) { return false; }
        public bool GetGlobalSelfTestResult(ref byte Result) { return false; }
        /// <summary>
        /// This overload reports 0.0 with no success flag. Callers that must tell a failed read
        /// from a real reading of zero can use the ref overload below, whose false result marks the
        /// failure.
        /// </summary>
        public double ReadTemperature() { return 0.0; }
        public bool ReadTemperature(ref float temperatureVal) { return false; }
        /// <summary>
        /// A new default-constructed ConfigInfo is returned on every call, so callers never share
        /// or mutate a common object.
        /// </summary>
        public ConfigInfo ReadConfigInfo() { return new ConfigInfo(); }
        public bool WriteConfigInfo(ConfigInfo ConfigurationData) { return false; }
        public bool ReadFRefDACCalValue(ref ushort value) { return false; }
        public bool SetCalMode(byte CalMode) { return false; }
        public bool WriteExternalTriggerConfig(uint ExtTrigState) { return false; }
        public bool RegisterRAMTest() { return false; }
        public bool SetFrequencyReferenceTuningSource(uint source, ref uint externalRefDetected, ref uint externalRefLocked) { return false; }
        /// <summary>
        /// Only Status is set, to false. The Values list reference and its contents are left as the
        /// caller passed them.
        /// </summary>
        public void ReadPowerCalFromEEPROM(ref bool Status, ref List<UInt16> Values, byte PortNum) { Status = false; }
        public bool ReadPowerCalStamp(byte portNumber, ref PowerCalStamp_HW TimeStamp) { return false; }
        public bool ProgramFPGA(ref byte[] Data, ref int NumBytes) { return false; }
        public bool ProgramEEPROM() { return false; }
        public bool IsValidEEPROM() { return false; }
        public bool EnableTimeDomainOption() { return false; }
        public bool DisableTimeDomainOption() { return false; }
        public bool WriteSerialNumber(String strSerialNumber) { return false; }
        public bool ChangeModelNumber(String strModelNumber) { return false; }
        public bool SetChannelsMode(bool enabled) { return false; }
        public bool SetActiveChannel(UInt32 channelNum) { return false; }
        public bool WriteChannelsToSweep(UInt64 numChannels) { return false; }
        public bool WriteChannelBeingDownload(byte channelNum) { return false; }
        public bool SwitchOffRFPower() { return false; }
        public bool SavePowerCalToEEPROM(PowerCalStamp_HW TimeStamp, List<UInt16> CalValues, byte PortNum) { return false; }
        public bool ErasePowerCalFromEEPROM(int numCalValues, byte PortNum) { return false; }
        public void UpdatePowerCalValidFlag(bool PowerCalValid) { }
        public void ReinitializePowerCalInFpga() { }
        public void SetFastMode() { }
        public bool WriteFactoryCal(byte[] Data, ref int NumBytes) { return false; }
        /// <summary>
        /// This returns an empty array, never null, together with a zero count, so callers can read
        /// Length without a null check.
        /// </summary>
        public byte[] ReadFactoryCal(ref int NumBytes) { NumBytes = 0; return new byte[0]; }
    }
}
