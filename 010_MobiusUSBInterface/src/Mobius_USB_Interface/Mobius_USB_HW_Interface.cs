/*
 * Defines the shared vocabulary for driving the hardware over USB: numeric message IDs,
 * fixed-layout per-point measurement records, small state and index enums, and two interfaces that
 * hardware-control classes implement. Callers pass configuration and calibration structs into
 * IMobius Send, Load and Write methods, mostly by ref, and read results back through ref or out
 * parameters plus a bool return. Two queries share a three-part shape: a Get method, a read-only
 * property holding the last value, and a settable MTEnum.NIOSQueryStatus property. The measurement
 * record structs depend on exact byte offsets, so changing a field's order or type moves every
 * field after it.
 */
#region using statements
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

using RalleRa;
using BrireZo;
using AC_MiddleTierPublic;
using KittyHawkHWLib;
using DriverWrapper_Vesuvius;
// For reading vendor Id in Windows
using System.Management;
#endregion

namespace Mobius_USB_Interface
{
    #region enums
    /// <summary>
    /// Every value is given explicitly and members are not in numeric order (ISR_DATA_POINT_ATTR =
    /// 58 sits before ISR_FREQ_INDEX = 56, and 5 to 8 appear near the end), so moving lines changes
    /// no value; a new member needs a number not already taken unless it is meant as an alias. The
    /// message-writing methods of IMobius take these as MsgId.
    /// </summary>
    public enum MessageType
    {
        ISR_STOP_SWEEP = 2,
        ISR_SET_SINGLE_FREQUENCY = 4,
        ISR_OUT_DATA_READY = 9,
        ISR_START_LIST_SWEEP = 10,
        ISR_NIOS_RETURN_IF_CAL_DATA = 12,
        ISR_NIOS_RETURN_TEMPERATURE_SENSOR = 17,
        ISR_NIOS_GET_IF_CAL_DATA = 20,
        ISR_TIME_STAMP = 21,
        ISR_SET_SERIAL_NUMBER = 22,
        ISR_UPDATE_NIOS_FIRMWARE = 23,
        ISR_UPDATE_FPGA_OPTIONS = 25,
        ISR_POWERUP_SELFTEST = 26,
        ISR_TRIGGER_SELFTEST = 27,

        ISR_CHANGE_TIME_BASE_DAC = 32,
        ISR_SAVE_CURRENT_TIME_BASE_DAC = 33,
        ISR_RESTORE_TIME_BASE_DAC = 34,
        ISR_NIOS_GET_TIME_BASE_CAL_CONFIG = 35,
        ISR_NIOS_RETURN_TIME_BASE_CAL_CONFIG = 36,
        ISR_NIOS_RETURN_SERIAL_NUMBER = 37,

        ISR_UPDATE_FPGA = 38,
        ISR_NIOS_GET_FIRST_USE_TIME_STAMP = 39,
        ISR_NIOS_RETURN_FIRST_USE_TIME_STAMP = 40,
        ISR_REPEAT_SWEEP = 41, ///< Added this repeat value as we need to remove time consuming action from ISR.

        ISR_TIMEDOMAIN_KEY = 49,
        ISR_TIMEDOMAIN_QUERY = 50,
        ISR_TIMEDOMAIN_DISABLE = 51,
        ISR_SCRATCH_8_INT_CONFIG = 52,

        ISR_MEAS_CONFIG = 53,
        ISR_SYSTEM_CONFIG = 54,
        ISR_DATA_POINT_ATTR = 58,
        ISR_FREQ_INDEX = 56,

        ISR_SET_SINGLE_FREQ_AND_RET_STATUS = 63,

        ISR_NIOS_RETURN_ALC_CAL_DATA = 64,          ///< New ALC CAL message
        ISR_NIOS_GET_ALC_CAL_DATA = 65,             ///< New ALC CAL message
        ISR_NIOS_RETURN_LO_CAL_DATA = 67,           ///< New LO CAL message
        ISR_NIOS_GET_LO_CAL_DATA = 68,              ///< New LO CAL message
        ISR_IF_GAIN_RANGING = 66,                   ///< This is a new request to send GR info to IRQ Sweep

        ISR_RUN_AND_RET_IF_CAL_STATUS = 59,         ///< This message request that a more simplified condition needs to be met to initiate IF_CAL.
        ISR_RUN_AND_RET_IF_FLTR_CAL_STATUS = 60,    ///< This messages requires that the IF_FILTER_CAL be run immediately, then Sweep IF_CAL (as a backup).
        ISR_NIOS_RETURN_IF_FLTR_CAL_DATA = 61,          ///< New IF Filter CAL message
        ISR_NIOS_GET_IF_FLTR_CAL_DATA = 62,             ///< New IF Filter CAL message

        ISR_PWR_INDEX = 57,  ///< For moving information from receivePortConfig to power sweep routines.
        ISR_SEGMENTED_SWEEP_CONFIG = 69,

        ISR_NIOS_GET_NUM_PERIOD = 28,
        ISR_NIOS_GET_NUM_PERIOD_SHIFTBITS = 29,

        // Messages to send/receive ALC/LO cal versions
        // ALC Cal version
        ISR_NIOS_GET_ALC_CAL_VERSION = 5,
        ISR_NIOS_RETURN_ALC_CAL_VERSION = 6,
        // LO Cal version
        ISR_NIOS_GET_LO_CAL_VERSION = 7,
        ISR_NIOS_RETURN_LO_CAL_VERSION = 8,

        ISR_SET_SERIAL_NUMBER_MOLLY = 70,

        ISR_START_INT_TRIGGER_SWEEP = 71,
        ISR_INTERNAL_TRIGGER = 72,
        /// <summary>
        /// ISR_NIOS_RETURN_BPREV_VERSION, ISR_NIOS_GET_BPREV_VERSION and Unassigned all hold 65535,
        /// so they compare equal, a switch can carry only one case for that value, and ToString on
        /// it may yield any of the three names.
        /// </summary>
        ISR_NIOS_RETURN_BPREV_VERSION = 65535,
        ISR_NIOS_GET_BPREV_VERSION = 65535,
        // Messages for Frequency Options
        ISR_SET_FREQUENCY_OPT = 73,
        ISR_GET_FREQUENCY_OPT = 74,
        // Write message for Auto OFF feature
        ISR_TURN_OFF_RF_POWER = 75,
        ISR_SET_ENABLED_CHANNELS = 76,
        ISR_SET_BACKP = 77,
        ISR_SET_TRIGOUT = 78,
        Unassigned = 65535
    }
    #endregion

    /// <summary>
    /// With Pack = 1 the record is 544 bytes: two uint header words, sixty-four Int64 words, four
    /// gain bytes, then 20 bytes of int, short and UInt16 trailer fields, with no padding between
    /// any of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct qData4PortMobius
    {
        public uint PointNumber;
        public uint LockFail;

        /// <summary>
        /// Each channel contributes four Int64 words in the order r_0, r_1, i_0, i_1, and channels
        /// run a1, b1, b2, a2, the same order as IF_CHANNELS_ENUM; this unsuffixed block covers
        /// bytes 8 to 135, and the _2, _3 and _4 blocks follow at 136, 264 and 392, 128 bytes each.
        /// </summary>
        public Int64 a1_r_0;
        public Int64 a1_r_1;
        public Int64 a1_i_0;
        public Int64 a1_i_1;

        public Int64 b1_r_0;
        public Int64 b1_r_1;
        public Int64 b1_i_0;
        public Int64 b1_i_1;

        public Int64 b2_r_0;
        public Int64 b2_r_1;
        public Int64 b2_i_0;
        public Int64 b2_i_1;

        public Int64 a2_r_0;
        public Int64 a2_r_1;
        public Int64 a2_i_0;
        public Int64 a2_i_1;

        public Int64 a1_r_0_2;
        public Int64 a1_r_1_2;
        public Int64 a1_i_0_2;
        public Int64 a1_i_1_2;

        public Int64 b1_r_0_2;
        public Int64 b1_r_1_2;
        public Int64 b1_i_0_2;
        public Int64 b1_i_1_2;

        public Int64 b2_r_0_2;
        public Int64 b2_r_1_2;
        public Int64 b2_i_0_2;
        public Int64 b2_i_1_2;

        public Int64 a2_r_0_2;
        public Int64 a2_r_1_2;
        public Int64 a2_i_0_2;
        public Int64 a2_i_1_2;

        public Int64 a1_r_0_3;
        public Int64 a1_r_1_3;
        public Int64 a1_i_0_3;
        public Int64 a1_i_1_3;

        public Int64 b1_r_0_3;
        public Int64 b1_r_1_3;
        public Int64 b1_i_0_3;
        public Int64 b1_i_1_3;

        public Int64 b2_r_0_3;
        public Int64 b2_r_1_3;
        public Int64 b2_i_0_3;
        public Int64 b2_i_1_3;

        public Int64 a2_r_0_3;
        public Int64 a2_r_1_3;
        public Int64 a2_i_0_3;
        public Int64 a2_i_1_3;

        public Int64 a1_r_0_4;
        public Int64 a1_r_1_4;
        public Int64 a1_i_0_4;
        public Int64 a1_i_1_4;

        public Int64 b1_r_0_4;
        public Int64 b1_r_1_4;
        public Int64 b1_i_0_4;
        public Int64 b1_i_1_4;

        public Int64 b2_r_0_4;
        public Int64 b2_r_1_4;
        public Int64 b2_i_0_4;
        public Int64 b2_i_1_4;

        public Int64 a2_r_0_4;
        public Int64 a2_r_1_4;
        public Int64 a2_i_0_4;
        public Int64 a2_i_1_4;

        /// <summary>
        /// One byte per channel at offsets 520 to 523, in the same a1, b1, b2, a2 order as the
        /// measurement blocks.
        /// </summary>
        public byte a1GainNeeded;
        public byte b1GainNeeded;
        public byte b2GainNeeded;
        public byte a2GainNeeded;

        /// <summary>
        /// CurrentSrc starts at 524; the reserved fields hold their places so that Direction lands
        /// at 538, Channel at 540, and reserved7 ends the record at 544.
        /// </summary>
        public int CurrentSrc;
        public int reserved3;
        public int reserved4;
        public short reserved5;

        /// <summary>
        /// Direction and Channel are UInt16 while MeasurementDirection is int-based, so reading
        /// Direction as that enum needs an explicit cast; a value of 2 maps to Both.
        /// </summary>
        public UInt16 Direction;
        public UInt16 Channel;
        public Int16 reserved7;
    }
    /// <summary>
    /// The nine named members, 0 to 8, cover every pairing of Auto, Active and Inactive for the two
    /// sources; Unassigned is set to 9, the value it would take implicitly anyway.
    /// </summary>
    public enum InternalSourceStatus
    {
        Source1Auto_Source2Auto,
        Source1Active_Source2_Auto,
        Source1InActive_Source2Auto,
        Source1Auto_Source2Active,
        Source1Auto_Source2Inactive,
        Source1Active_Source2Active,
        Source1Inactive_Source2Active,
        Source1Active_Source2Inactive,
        Source1Inactive_Source2Inactive,
        Unassigned = 9,
    }

    /// <summary>
    /// ContinousSweep has value 1, so it equals Sweep, a switch can hold only one of the two as a
    /// case, and ToString on value 1 may return either name.
    /// </summary>
    public enum HoldState
    {
        Hold,
        Sweep,
        SingleSweepAndHold,
        /// <summary>The sweep runs continuously: Sweep.</summary>
        ContinousSweep = Sweep,
    }
    /// <summary>
    /// Measurement direction.
    /// </summary>
    public enum MeasurementDirection : int
    {
        Forward = 0,
        Reverse = 1,
        Both = 2,
        /// <summary>
        /// Takes the implicit value 3, one past Both.
        /// </summary>
        Unassigned
    }
    /// <summary>
    /// Operating mode of the remote power sensor
    /// </summary>
    public enum PowerMeterActions
    {
        /// <summary>
        /// Make power measurements through channel a
        /// </summary>
        READ_CHANNEL_A,
        /// <summary>
        /// Make power measurements through channel b
        /// </summary>
        READ_CHANNEL_B,
    }

    /// <summary>
    /// Holds only the unsuffixed and _2 blocks of the four-port layout, so the gain bytes move to
    /// 264 and the record is 288 bytes. No StructLayout attribute is given, but C# structs default
    /// to sequential layout and every field here already sits on its natural alignment, so default
    /// packing adds no padding and the offsets match a packed struct.
    /// </summary>
    public struct KrakatoaMeasurementData
    {
        public uint PointNumber;
        public uint LockFail;

        public Int64 a1_r_0;
        public Int64 a1_r_1;
        public Int64 a1_i_0;
        public Int64 a1_i_1;

        public Int64 b1_r_0;
        public Int64 b1_r_1;
        public Int64 b1_i_0;
        public Int64 b1_i_1;

        public Int64 b2_r_0;
        public Int64 b2_r_1;
        public Int64 b2_i_0;
        public Int64 b2_i_1;

        public Int64 a2_r_0;
        public Int64 a2_r_1;
        public Int64 a2_i_0;
        public Int64 a2_i_1;

        public Int64 a1_r_0_2;
        public Int64 a1_r_1_2;
        public Int64 a1_i_0_2;
        public Int64 a1_i_1_2;

        public Int64 b1_r_0_2;
        public Int64 b1_r_1_2;
        public Int64 b1_i_0_2;
        public Int64 b1_i_1_2;

        public Int64 b2_r_0_2;
        public Int64 b2_r_1_2;
        public Int64 b2_i_0_2;
        public Int64 b2_i_1_2;

        public Int64 a2_r_0_2;
        public Int64 a2_r_1_2;
        public Int64 a2_i_0_2;
        public Int64 a2_i_1_2;

        public byte a1GainNeeded;
        public byte b1GainNeeded;
        public byte b2GainNeeded;
        public byte a2GainNeeded;

        public int CurrentSrc;
        public int reserved3;
        public int reserved4;
        public short reserved5;

        public UInt16 Direction;
        public UInt16 Channel;
        public Int16 reserved7;

    }
    /// <summary>
    /// Field for field the same as qData4PortMobius but without Pack = 1; each field is naturally
    /// aligned and 544 is a multiple of 8, so the default layout gives the same offsets and size,
    /// and both marshal to the same bytes.
    /// </summary>
    public struct KrakatoaMeasurementData4PortMobius
    {
        public uint PointNumber;
        public uint LockFail;

        public Int64 a1_r_0;
        public Int64 a1_r_1;
        public Int64 a1_i_0;
        public Int64 a1_i_1;

        public Int64 b1_r_0;
        public Int64 b1_r_1;
        public Int64 b1_i_0;
        public Int64 b1_i_1;

        public Int64 b2_r_0;
        public Int64 b2_r_1;
        public Int64 b2_i_0;
        public Int64 b2_i_1;

        public Int64 a2_r_0;
        public Int64 a2_r_1;
        public Int64 a2_i_0;
        public Int64 a2_i_1;

        public Int64 a1_r_0_2;
        public Int64 a1_r_1_2;
        public Int64 a1_i_0_2;
        public Int64 a1_i_1_2;

        public Int64 b1_r_0_2;
        public Int64 b1_r_1_2;
        public Int64 b1_i_0_2;
        public Int64 b1_i_1_2;

        public Int64 b2_r_0_2;
        public Int64 b2_r_1_2;
        public Int64 b2_i_0_2;
        public Int64 b2_i_1_2;

        public Int64 a2_r_0_2;
        public Int64 a2_r_1_2;
        public Int64 a2_i_0_2;
        public Int64 a2_i_1_2;

		public Int64 a1_r_0_3;
        public Int64 a1_r_1_3;
        public Int64 a1_i_0_3;
        public Int64 a1_i_1_3;

        public Int64 b1_r_0_3;
        public Int64 b1_r_1_3;
        public Int64 b1_i_0_3;
        public Int64 b1_i_1_3;

        public Int64 b2_r_0_3;
        public Int64 b2_r_1_3;
        public Int64 b2_i_0_3;
        public Int64 b2_i_1_3;

        public Int64 a2_r_0_3;
        public Int64 a2_r_1_3;
        public Int64 a2_i_0_3;
        public Int64 a2_i_1_3;

        public Int64 a1_r_0_4;
        public Int64 a1_r_1_4;
        public Int64 a1_i_0_4;
        public Int64 a1_i_1_4;

        public Int64 b1_r_0_4;
        public Int64 b1_r_1_4;
        public Int64 b1_i_0_4;
        public Int64 b1_i_1_4;

        public Int64 b2_r_0_4;
        public Int64 b2_r_1_4;
        public Int64 b2_i_0_4;
        public Int64 b2_i_1_4;

        public Int64 a2_r_0_4;
        public Int64 a2_r_1_4;
        public Int64 a2_i_0_4;
        public Int64 a2_i_1_4;

        public byte a1GainNeeded;
        public byte b1GainNeeded;
        public byte b2GainNeeded;
        public byte a2GainNeeded;

        public int CurrentSrc;
        public int reserved3;
        public int reserved4;
        public short reserved5;

        public UInt16 Direction;
        public UInt16 Channel;
        public Int16 reserved7;

    }
    /// <summary>
    /// Four Int64 words, 32 bytes, in the same real then imaginary order as each channel group of
    /// the measurement records, so one group of four fields maps onto one instance.
    /// </summary>
    public struct PackRawData
    {
        public Int64 real_0;
        public Int64 real_1;
        public Int64 imag_0;
        public Int64 imag_1;
    }
    /// <summary>
    /// Three parallel sets (source 1, source 2 and receiver), each made of a multiplier, divisor,
    /// offset and a UInt16 CW flag. Without a Pack setting each double is aligned to 8. That puts
    /// the offsets at 8, 24 and 40 and the flags at 48 to 53, with two padding bytes at the end for
    /// a size of 56.
    /// </summary>
    public struct MultipleSourceEquationData
    {
        public float fSrc1Multiplier;
        public float fSrc1Divisor;
        public double fSrc1Offset;
        public float fSrc2Multiplier;
        public float fSrc2Divisor;
        public double fSrc2Offset;
        public float fReceiverMultiplier;
        public float fReceiverDivisor;
        public double fReceiverOffset;
        public UInt16 src1CWFlag;
        public UInt16 src2CWFlag;
        public UInt16 ReceiverCWFlag;
    }
    /// <summary>
    /// Members count up from 0 (Src1Fwd = 0, LO = 4), so Total_SrcIdx_Cnt is 5, the number of
    /// entries before it; it must stay last for that to hold, and a member inserted before it
    /// raises the count automatically.
    /// </summary>
    public enum IntSourceIdx
    {
        Src1Fwd,
        Src1Rev,
        Src2Fwd,
        Src2Rev,
        LO,
        Total_SrcIdx_Cnt
    }

    /// <summary>
    /// The underlying values are 0 to 3, not the decibel figures in the names, so
    /// (int)NetIFGain.NetIFGain30dB is 3.
    /// </summary>
    public enum NetIFGain
    {
        NetIFGain0dB,
        NetIFGain10dB,
        NetIFGain20dB,
        NetIFGain30dB
    }
    ///
    /// ISR actions that need PC action
    ///
    public enum PC_TRIG_ACTION
    {
        PC_TRIG_NONE = 0,  //Not used as message to NIOS
        PC_TRIG_ALC_CAL1, //Used as trigger to NIOS and from NIOS
        PC_TRIG_ALC_CAL2, //Used as trigger to NIOS and from NIOS
        PC_TRIG_PWR_CAL1, //Used as trigger to NIOS and from NIOS
        PC_TRIG_PWR_CAL2, //Used as trigger to NIOS and from NIOS
        /// <summary>
        /// Takes the implicit value 5, after ALC_CAL1 to PWR_CAL2 at 1 to 4. The enum is passed as
        /// alcOrUser to ConfigurePowerCalibration and ReceivePortALCCalData, and as lo to
        /// ReceiveLOCalData.
        /// </summary>
        PC_TRIG_LO_CAL
    }

    #region Interfaces
    // Mobius needs its own KittyHawk-based HW control
    public interface IKittyPowerCalHWControl
    {
        /// <summary>
        /// The port number type differs across this interface. It is byte here and in ReadPowerCal,
        /// int in UpdateAttenAfterPowerCal and PrepareForPowerCal, and UInt32 in
        /// SetSingleFrequencyForCal, so callers convert at each call.
        /// </summary>
        bool SavePowerCal(PowerCalStamp_HW CalStamp, List<UInt16> CalValues, byte PortNum);
        /// <summary>
        /// The list goes by ref, so an implementation may replace it as well as edit it; callers
        /// should read their variable again afterwards.
        /// </summary>
        void UpdateAttenAfterPowerCal(ref List<ushort> powerCalValues, int portNum);
        void PrepareForPowerCal(double freqInMHz, uint powerLevel, int portNumber, bool isPowerCalAvailable);
        bool SetSingleFrequencyForCal(UInt32 OutputLevel, double Frequency, double Atten, UInt32 Port);
        void EstablishInterpolationDelegate(bool useDefault);
        void UpdatePowerCalValid(bool flag);
        void TriggerInitializeOfPowerCalInFpga();
        bool ErasePowerCal();
        /// <summary>
        /// Returns nothing; the status and the read values both come back through the ref
        /// parameters.
        /// </summary>
        void ReadPowerCal(ref bool Status, ref List<UInt16> Values, Byte PortNum);
        UInt32 ReadOutputLevel();
        double ReadTemperature();
        //Debug
        bool InitForSetSingleFrequencyForCal(UInt32 OutputLevel, UInt32 Port);
        Mobius_USB_Interface_KittyHawk.DataFilter GetDataFilter();
        void SetOutputPowerLevel(Int32 powerLevel);
        /// <summary>
        /// Overload that also takes a point count beside the level.
        /// </summary>
        void SetOutputPowerLevel(Int32 powerLevel, uint numPoints);
        KittyHawkHWLib.FreqListComputation GetFrequencyListComputationInstance();
    }

    // This interface can be used to easily mock out our whole hardware control class
    public interface IMobius
    {
        /// <summary>
        /// These reads return bool, while the matching Write methods below take a byte value and
        /// return a bool result.
        /// </summary>
        bool WaitFlag();
        bool StopFlag();

        bool WriteBufferFull(byte val);
        bool WriteWaitFlag(byte val);
        bool WriteStopFlag(byte val);

        bool ConnectToMobius();

        bool WriteMobiusMode(byte realtimeMode);
        bool WriteMeasurementType(DspConst.MEASUREMENT_DIRECTION measurementType);
        bool WriteDoIFCal(byte doIFCal);
        bool WriteConfiguration(UInt64 startFrequency,
                                UInt64 stopFrequency,
                                UInt32 frequencyStep,
                                UInt32 numberOfPoints,
                                UInt32 samplesPerPoint,
                                bool singleSweep);

        /// <summary>
        /// Same six settings as the overload above, plus a trailing bMobius flag.
        /// </summary>
        bool WriteConfiguration(UInt64 startFrequency,
                                UInt64 stopFrequency,
                                UInt32 frequencyStep,
                                UInt32 numberOfPoints,
                                UInt32 samplesPerPoint,
                                bool singleSweep, bool bMobius);

        bool WriteGainType(byte GainType);
        void WriteGainMode(byte GainMode);
        bool WritePowerControl(byte use_pwr_control);
        bool WriteSrcPowerLevel(Single powerLevel);

        bool SetCalMode(byte CalMode);

        bool Reconfigure(uint samplesPerPoint, bool singleSweep);
        Int16 GetVCOCalResults(int calIndex);

        bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion);
        /// <summary>
        /// Each overload adds one more ref output, first versionHeader and then
        /// fwVersionCompatible; the caller's variables receive the values.
        /// </summary>
        bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion, ref Int32 versionHeader);
        bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion, ref Int32 versionHeader, ref bool fwVersionCompatible);


        bool StartSweep(bool repeatSweep);
        bool StartSweepIfNeeded(bool repeatSweep);
        bool StopSweep();
        bool StartVCOCal();
        bool SetSingleFrequency();

        bool ResetUSBFifos();

        bool Busy();
        bool BulkTransferInProgress();

        bool DownloadUSBFirmware();
        bool ReadBlockFromHEXFile(StreamReader Firmware, ref int startAddress, ref byte[] BlockBuffer, ref int NumBytes);

        /// <summary>
        /// Set-only: an implementation receives the size, but callers cannot read it back through
        /// this interface.
        /// </summary>
        UInt32 PacketSize { set; }

        bool PrepareForFreqListSend();
        // This one takes parameters by reference that the other doesn't
        void GetVCOCalResults(ref VTDAC_CAL_Data CalData);

        bool WriteSettingData(ref byte[] Data, ref int NumberOfBytes);

        bool SetPreLockDetectDelay(Int32 DwellTime_us);

        bool PauseSweep();
        bool ResumeSweep();

        /// <summary>
        /// Exposed as two separate calls rather than a scoped object, so pairing them on every
        /// path, exceptions included, is left to the caller, for example with try/finally.
        /// </summary>
        void LockUSB();
        void UnlockUSB();

        bool EnableUseOfQData(bool bEnable);
        bool QDataValid();
        void CollectQData();

        bool WriteSingleSweep(Byte flag);
        bool UseFakeMeasData { get; set; }
        bool BypassPhaseLckCheck { get; set; }
        HoldState HoldSweepState { get; set; }
        /// <summary>
        /// GetTemperatureSensor returns the reading directly and LastReadTemperature is read-only,
        /// while TemperatureReadStatus has a setter, so callers as well as the implementation can
        /// change it.
        /// </summary>
        float GetTemperatureSensor();
        float LastReadTemperature { get; }
        MTEnum.NIOSQueryStatus TemperatureReadStatus { get; set; }
        bool WriteRefTuning(Byte Ref_Type);
        bool UnregisterDevice();
        bool IsStarted { get; }
        bool SerializeQData(String pathName);
        bool DeserializeQData(String pathName);
        /// <summary>
        /// Two events carry lock errors: the first passes only the IVesuviusLockedError, and the 4p
        /// one adds a UInt32; LastLockErrors is a read-only property of the same error type.
        /// </summary>
        event EventHandler<OneParamEventArg<IVesuviusLockedError>> LockErrorEvent;
        event EventHandler<TwoParamEventArgs<IVesuviusLockedError, UInt32>> LockErrorEvent4p;
        IVesuviusLockedError LastLockErrors { get; }
        bool SendSerialNumber(UInt32 number);
        bool SendSerialNumberMolly(UInt32 number);
        UInt32 GetSerialNumber();

        bool UpdateDateTimeStamp();

        void StartThread();
        void AbortThread();

        // Method to change Ext Trigger type for Krakatoa
        bool WriteTriggerType(Byte trigTyp);
        bool WritePxieTriggerLine(Byte trigLine);
        bool WriteTriggerEdgeType(Byte edgeType);
        /// <summary>
        /// The enable flag and the delay in microseconds travel together, the same pair
        /// MEAS_CONFIGURATION carries as Delay_Per_Point_En and Delay_Per_Point_usec.
        /// </summary>
        bool SetDelayPerPoint(bool delay_en, UInt32 delay_us);

        bool InputFreqIndexList(DspConst.FREQ_INDEX freqIndex);
        bool InputPowerIndexList(DspConst.POWER_INDEX powerIndex, DspConst.PORT_NUM_TYPE port);

        /// <summary>
        /// One overload takes a single path and the other a list of paths; both take the same
        /// UInt32 type and return a bool, with FirmwareUpgradeStatus settable alongside.
        /// </summary>
        bool UpdateFirmware(string pathName, UInt32 type);
        bool UpdateFirmware(List<string> pathNames, UInt32 type);

        HardwareConfiguration.SrcBoardRevisonType FrequencyPlanRevision { get; set; }
        MTEnum.UpdateFirmwareStatus FirmwareUpgradeStatus { get; set; }
        bool IsValidEEPROM();
        bool UpdateEEPROM();

        // Self Test functions
        bool TriggerSelfTest(ISelfTestConfig config, MTEnum.SelfTestType type);
        MTEnum.NIOSQueryStatus SelfTestPerformStatus { get; set; }

        event EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>> HardwareCalEvent;
        /// <summary>
        /// LastReadDacNum is read-only; RestoreTimeBaseDac hands its DAC back by ref, while
        /// ChangeTimeBaseDac takes one by value.
        /// </summary>
        UInt16 LastReadDacNum { get; }
        bool ChangeTimeBaseFrequency(double Frequency);
        bool ChangeTimeBaseDac(UInt16 Dac);

        bool SaveCurrentTimeBaseDac();
        bool RestoreTimeBaseDac(ref UInt16 Dac);

        /// <summary>
        /// The overload is chosen at compile time by coefficient type, 10 MHz or 100 MHz, and one
        /// also names a Device. Get fills the caller's struct by ref. The time-base Load methods
        /// take it by value, while the flat-power, VCO and ALC Load methods take it by ref.
        /// </summary>
        bool GetTimeBaseCalConfig(ref DspConst.HWC_10MHZ_CAL_COEFF coeff);
        bool GetTimeBaseCalConfig(ref DspConst.HWC_100MHZ_CAL_COEFF coeff);
        bool GetTimeBaseCalConfig(Device device, ref DspConst.HWC_100MHZ_CAL_COEFF coeff);
        bool LoadTimeBaseCalConfig(DspConst.HWC_10MHZ_CAL_COEFF coeff);
        bool LoadTimeBaseCalConfig(DspConst.HWC_100MHZ_CAL_COEFF coeff);
        bool GetFlatPowerCalData(ref FlatPwrCalStruct coeff);
        bool LoadFlatPowerCalData(ref FlatPwrCalStruct coeff);

        bool GetVCOCalData(ref VCOCalStruct coeff);
        bool LoadVCOCalData(ref VCOCalStruct coeff);

        bool GetALCCalData(ref ALCCalStruct coeff);
        bool LoadALCCalData(ref ALCCalStruct coeff);

        /// <summary>
        /// Only the 46-point LO struct can be loaded here or sent by SendLOCalInformation, while
        /// ReceiveLOCalData accepts both the 46-point and 20-point forms.
        /// </summary>
        bool LoadLOCalData(ref LOCalStruct_46Pts coeff);

        bool GetIFNormalizationData(ref FACTORY_IF_NORM_CONFIG coeff);
        bool LoadIFNormalizationData(ref FACTORY_IF_NORM_CONFIG coeff);
        bool GetRefChannelIFGainCorrections(ref KFactorGainStruct coeff);
        bool LoadRefChannelIFGainCorrections(ref KFactorGainStruct coeff);

        void AssignKFactorCalCoefficient();
        event EventHandler<TwoParamEventArgs<String, MTEnum.DisplayInfoType>> DisplayStatusEvent;
        qData GetCopyQdataClass();
        bool PerformKFactorCal();
        bool SetGetFirstUseTimeStamp(ITimeStamp tS);
        // For market-vertical manager:
        bool ReceivePortALCCalData(Device device, PC_TRIG_ACTION alcOrUser, ref ALCCalStruct alcCalPortInformation);
        bool ReceivePortALCCalData(Device device, PC_TRIG_ACTION alcOrUser, ref ALCCalStruct_6Band alcCalPortInformation);

        bool ReceiveLOCalData(PC_TRIG_ACTION lo, ref LOCalStruct_46Pts loCalInformation);
        bool ReceiveLOCalData(PC_TRIG_ACTION lo, ref LOCalStruct_20Pts loCalInformation);

        bool ReadIFFilterCalData(ref IF_FILTER_CAL_CONFIG ifFilterCalInformation);
        bool SendIFFilterCalInformation(ref IF_FILTER_CAL_CONFIG ifFilterCalInformation);
        DspConst.TIME_STAMP_STRUCT FirstUseTimeStamp { get; }
        /// <summary>
        /// Follows the same three-part shape as the temperature query: GetReadyForTrigger, the
        /// read-only LastReadyForTrigger and the settable ReadyForTriggerReadStatus.
        /// SetTriggerReadyToFalse is a separate call.
        /// </summary>
        bool SetTriggerReadyToFalse();
        bool GetReadyForTrigger();
        bool LastReadyForTrigger { get; }
        MTEnum.NIOSQueryStatus ReadyForTriggerReadStatus { get; set; }
        bool CanSendRepeatSweep { get; set; }
        bool WriteSingleSweepFlag { get; set; }

        Byte FrequencyOption { get; set; }

        byte BackplaneVersion { set; }

        // This method will be used to disable the Trigger Out functionality on RF Mobius
        void SetTriggerOut(Byte setting);

        // Time Domain Options - ProcessKey
        bool SetTDKey(String key, ref bool isValidKey);
        // For checking Time domain options.
        bool TimeDomainEnabled { get; }
        MTEnum.NIOSQueryStatus TDOptionStatus { get; set; }
        MTEnum.NIOSQueryStatus TDSetKeyStatus { get; set; }
        bool DisableTimeDomainOptions();
        bool CanQueryForTimeDomainOptionStatus { get; }
        Device DeviceForFirmwareUpdate { get; set; }

        /// <summary>
        /// ChannelsSupported and ActiveChannel are readable, but ChannelsToSweep is set-only and
        /// UInt64, wider than the UInt32 ActiveChannel.
        /// </summary>
        bool ChannelsSupported { get; }
        UInt32 ActiveChannel { get; set; }
        UInt64 ChannelsToSweep { set; }
        bool WriteChannelBeingDownload();

        // For Single Sweep Multiple Channel
        DspConst.COLLECTION_MODE CollMode { get; set; }

        /// <summary>
        /// Get-only, so callers reach the same Queue instance and enqueue or dequeue on it
        /// directly; each entry is a jagged byte array. Queue&lt;T&gt; is not synchronized, so code
        /// that fills and drains it from different threads needs its own locking.
        /// </summary>
        Queue<byte[][]> TraceDataQueue { get; }
        void Subscribe(BackgroundWorker obj, bool yodaBridge);

        /// <summary>
        /// Takes the fake-data choice together with the index; UseFakeMeasData can also be set on
        /// its own.
        /// </summary>
        bool SetDeviceIdx(UInt32 devIdx, bool FakeMeasData);
        void Cleanup();

        /// <summary>
        /// The first overload has no device index. The other two take one and have identical
        /// signatures under different names, WriteMsgData and WriteMessageData. The buffer and byte
        /// count go by ref, so the implementation can change either.
        /// </summary>
        bool WriteMsgData(CommandType Command, MessageType MsgId, ref byte[] Data, ref int NumberOfBytes);
        bool WriteMsgData(UInt32 deviceIdx, CommandType Command, MessageType MsgId, ref byte[] Data, ref int NumberOfBytes);
        bool WriteMessageData(UInt32 deviceIdx, CommandType Command, MessageType MsgId, ref byte[] Data, ref int NumberOfBytes);
        bool WriteMsgOnly(CommandType Command, MessageType MsgId);

        // This is needed in irq handling where we can't call LockUsb
        bool WriteMsgOnlyWithoutLock(CommandType Command, MessageType MsgId);

        void SetTunningMode(bool arg);
        bool StartTSProgFreq();
        bool GetTSProgFreqInfo(ref DebugParameterStruct FreqInfo);
        bool SendTSProgFreqInfo(ref DebugParameterStruct FreqInfo);

        bool StartTSSrcVCOTuning();
        bool StartTSLOVCOTuning();
        bool StartTSRefVCOTuning();
        bool StartTSDefault();

        bool SendSystemConfigurationInformation(ref SYSTEM_CONFIGURATION systemConfiguration);
        /// <summary>
        /// The point count is passed separately from the freq and IF_Band arrays; nothing in the
        /// signature ties it to their lengths.
        /// </summary>
        void LoadRcvrFreq(UInt32 TotalPoints, UInt64[] freq, Byte[] IF_Band);

        bool SendMeasurementConfigurationInformation(UInt32 deviceIdx, ref MEAS_CONFIGURATION measurementConfiguration);
        bool SendDataPointAttributeInformation(SweepType sweepType, ref DATA_POINT_ATTRIBUTES dataPointAttributeInformation);
        bool SendSegmentedSweepConfigInformation(SEGMENT_SWEEP_CONFIG segmentedSweepConfig);
        /// <summary>
        /// returnStatus is out, so every implementation must assign it before returning, whether
        /// the bool result is true or false.
        /// </summary>
        bool ConfigurePowerCalibration(PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus);
        bool ConfigurePowerCalibration(UInt32 deviceIdx, PC_TRIG_ACTION alcOrUser, REQUEST_STATUS_INFO statusInfo, out RETURN_STATUS_INFO returnStatus);
        bool SendALCCalInformation(Int32 portNumber, ref ALCCalStruct alcCalInformation);
        bool SendLOCalInformation(ref LOCalStruct_46Pts loalInformation);
        bool SendIFGainRangingInformation(ref IF_GAIN_RANGING_STRUCT ifGainRangingInfo);
        /// <summary>
        /// calMode comes from IFCalMode, whose third member is Unassigned; returnStatus is out and
        /// is always assigned on return.
        /// </summary>
        bool PerformIFCal(IFCalMode calMode, out RETURN_STATUS_INFO returnStatus);
        /// <summary>
        /// Sending the ALC version takes a device index and getting it takes a Device, while the LO
        /// version pair takes neither. GetVersionInfo and SendVersionInfo handle other versions,
        /// chosen by VersionInfo.
        /// </summary>
        bool SendALCCalVersionInfo(UInt32 deviceIdx, UInt32 alccalversion);
        bool GetALCCalVersionInfo(Device device, ref UInt32 alccalversion);
        bool SendLOCalVersionInfo(UInt32 localversion);
        bool GetLOCalVersionInfo(ref UInt32 localversion);

        bool GetVersionInfo(Device device, VersionInfo versionOf, ref UInt32 version);
        bool SendVersionInfo(VersionInfo versionOf, UInt32 version);

        /// <summary>
        /// Checks whether the RF power is in OFF state.
        /// </summary>
        bool RFPowerOffState { set; }

        /// <summary>
        /// Switches OFF the RF Power output.
        /// </summary>
        /// <returns></returns>
        bool SwitchOffRFPower();

        // Source level, attenuation, reference and trigger settings the family configurations write
        bool IsExpandedSegSweepSupported { get; }
        /// <summary>
        /// WriteOutputLevel takes the level by value, while ReadOutputLevel returns it through ref
        /// beside a bool. WriteOutputAttenuation also needs the port and band.
        /// </summary>
        bool WriteOutputLevel(UInt32 level);
        bool ReadOutputLevel(ref UInt32 level);
        bool WriteOutputAttenuation(UInt32 attenuation, UInt32 port, UInt32 band);
        UInt16 GetReferenceDACValue();
        bool ExternalTrigger(UInt32 state);
        /// <summary>
        /// Two ref outputs, externalRefDetected and externalRefLocked, come back beside the bool
        /// result.
        /// </summary>
        bool WriteFrequencyReference(UInt32 freqRef, ref UInt32 externalRefDetected, ref UInt32 externalRefLocked);
        bool WriteInstrumentSettings(DspConst.INSTRUMENT_SETTINGS settings);
        /// <summary>
        /// Per-point samples and power levels of a segmented sweep (4 bytes a point): saved for the
        /// frequency list computation, then sent to the board.
        /// </summary>
        bool SaveArySamplePerPoint(byte[] samplesPerPoint);
        bool SavePowerLevelPerPoint(byte[] powerLevelPerPoint);
        /// <summary>
        /// Unlike the Save methods, the Send methods take the array by ref, so the implementation
        /// may replace the caller's array.
        /// </summary>
        bool SendSamplesPerPointArray(ref byte[] samplesPerPoint);
        bool SendPowerLevelArray(ref byte[] powerLevelPerPoint);
    }
    #endregion
}
