using System;
using AC_MiddleTierPublic;

namespace PAL
{
    public class PulseProcessingFunctions
    {
        public static byte GetByte(ulong word, int position)
        {
            ushort A0 = (ushort)word;
            ushort B0 = (ushort)(word >> 16);
            ushort A1 = (ushort)(word >> 32);
            ushort B1 = (ushort)(word >> 48);
            byte Byte = 0; int number = position;

            switch (number)
            {
                // Lanes are little-endian: position 0 is the low byte of bits 0-15 and position 7
                // the high byte of bits 48-63. Example: word 0x1122334455667788, position 1 gives
                // 0x77. Any position outside 0-7 returns 0.
                case 0: Byte = (byte)(((A0) & (0x00FF))); break;
                case 1: Byte = (byte)(((A0) & (0xFF00)) >> 8); break;
                case 2: Byte = (byte)(((B0) & (0x00FF))); break;
                case 3: Byte = (byte)(((B0) & (0xFF00)) >> 8); break;
                case 4: Byte = (byte)(((A1) & (0x00FF))); break;
                case 5: Byte = (byte)(((A1) & (0xFF00)) >> 8); break;
                case 6: Byte = (byte)(((B1) & (0x00FF))); break;
                case 7: Byte = (byte)(((B1) & (0xFF00)) >> 8); break;
            }
            return Byte;
        }

        public static ulong ULWordPacker(byte T0, byte T1, UInt16 B0, UInt16 B1, UInt16 A0, UInt16 A1)
        {
            ulong PackedUlword = 0;
            ulong AWord0 = A0;
            ulong AWord1 = A1;
            ulong BWord0 = B0;
            ulong BWord1 = B1;
            ulong T0s = T0;
            ulong T1s = T1;
            // The flag is shifted to bit 15 and ORed in, so a channel value that already has bit
            // 15 set keeps it whatever the flag is. Only the low bit of T0 belongs in bit 15.
            // Higher bits of T0 land in the next lanes, because the lanes are ulongs and are not
            // masked to 16 bits.
            AWord0 = ((T0s << 15) | (AWord0));
            AWord1 = ((T1s << 15) | (AWord1));
            BWord0 = ((T0s << 15) | (BWord0));
            BWord1 = ((T1s << 15) | (BWord1));
            // Lane order from low to high is A0, A1, B0, B1. T0 marks both words of the first half
            // and T1 both words of the second half. Example: T0=1, A0=0x0001 gives 0x8001 in the
            // low lane.
            PackedUlword = ((AWord0) | (AWord1 << 16) | (BWord0 << 32) | (BWord1 << 48));
            return PackedUlword;
        }

        public static ulong ULWordPacker(byte T0, UInt16 B2, UInt16 A2, UInt16 B1, UInt16 A1)
        {
            ulong PackedUlword = 0;
            ulong AWord0 = A1;
            ulong BWord0 = B1;
            ulong AWord1 = A2;
            ulong BWord1 = B2;
            ulong T0s = T0;
            // In this overload one flag marks all four lanes, and the order from low to high is
            // A1, B1, A2, B2. This is not the order of the six-argument overload, so callers must
            // not swap between the two.
            AWord0 = ((T0s << 15) | (AWord0));
            BWord0 = ((T0s << 15) | (BWord0));
            AWord1 = ((T0s << 15) | (AWord1));
            BWord1 = ((T0s << 15) | (BWord1));
            PackedUlword = ((AWord0) | (BWord0 << 16) | (AWord1 << 32) | (BWord1 << 48));
            return PackedUlword;
        }

        #region Unpacker

        public static void UnPacker16(byte[] bArr, int index, out UInt16 A0)
        {
            UInt16 numberA = BitConverter.ToUInt16(bArr, index);
            // The mask keeps 14 bits, so the largest value returned is 0x3FFF (16383). Bit 15
            // holds the sync flag and bit 14 the flag that OR4UnPacker reads. The read is
            // little-endian only on little-endian hosts, because BitConverter follows the machine
            // byte order.
            A0 = (UInt16)(numberA & 0x3FFF);
        }

        public static void syncAUnPacker(byte[] bArr, int index, out byte TA0)
        {
            try
            {
                // bArr[index] should be the high byte of a 16-bit lane, so bit 7 there is bit 15
                // of the lane. A null array or an index out of range gives 0 and no exception.
                TA0 = (byte)((bArr[index] & 0x80) >> 7);

            }
            catch { TA0 = 0; }
        }

        public static void OR4UnPacker(byte[] bArr, int index, out byte TA0)
        {
            try
            {
                // This ORs bit 14 of four lanes, taking their high bytes at index, +2, +4 and +6.
                // The result is 1 if any lane has the bit set. If any of the four bytes is out of
                // range, the whole result falls back to 0, even when earlier lanes had the bit
                // set.
                TA0 = (byte)((bArr[index] & 0x40) >> 6);
                TA0 = (byte)(TA0 | ((bArr[index + 2] & 0x40) >> 6));
                TA0 = (byte)(TA0 | ((bArr[index + 4] & 0x40) >> 6));
                TA0 = (byte)(TA0 | ((bArr[index + 6] & 0x40) >> 6));
            }
            catch {
            TA0 = 0; }
            
        }

        public static bool OverRangeUnPacker(byte[] bArr, int index, MTEnum.PulseReceiverType myRecv)
        {
            // The array, index and receiver type are never read; this always returns false.
            bool OverRangeFlag = false;
            try
            {
                return OverRangeFlag;
            }
            catch
            {
                return false;
            }
        }

        //This function Or's first four TA0 synacA
        public static void syncA4UnPacker(byte[] bArr, int index, out byte TA0)
        {
            try
            {
                // This reads the same four high bytes as OR4UnPacker but takes bit 7, which is the
                // bit-15 sync flag that ULWordPacker writes. Any read out of range makes the
                // result 0.
                TA0 = (byte)((bArr[index] & 0x80) >> 7);
                TA0 = (byte)(TA0 | ((bArr[index + 2] & 0x80) >> 7));
                TA0 = (byte)(TA0 | ((bArr[index + 4] & 0x80) >> 7));
                TA0 = (byte)(TA0 | ((bArr[index + 6] & 0x80) >> 7));
            }
            catch { TA0 = 0; }
        }
        #endregion
    }

    [Serializable]
    public class PALConstants
    {
        public const uint DMA_TX_SIZE = 0x5000;
        /// <summary>
        /// Pattern generator patterns: 0 is 0x0/0xf, 1 is 0x5/0xa, 3 is the counter.
        /// </summary>
        public const uint FIXED_PATTERN_1 = 0;
        public const uint FIXED_PATTERN_2 = 1;
        public const uint COUNTER_PATTERN = 3;
        /// <summary>
        /// 0xA00000 is 10 MiB, which holds 1310720 samples of 8 bytes each.
        /// </summary>
        public const uint DMA_BUFF_SIZE = 0xA00000;

        public const uint Bar0Offset = 0x00000000;
        public const uint Bar1Offset = 0x00000000;
        public const uint Bar2Offset = 0x00200000;
        public const uint Bar3Offset = 0x00000000;

        public const uint DMA_0Offset = 0x00400000;
        public const uint DMA_1Offset = 0x00410000;
        /// <summary>
        /// 1280 bytes is 160 samples of BytesPerSample bytes.
        /// </summary>
        public const Int32 NUM_BYTES_TO_GET_AT_ONE_TIME = 1280;
        public const uint NUM_BYTES_FOR_FIRST_RELEASE = 32768;
        public const uint FPGAExpectedRev = 1554;
        //Pulse and gate base Address
        public const uint Bar0PGOffset = 0x40000;
        //ADP Base Address
        public const uint Bar0ADPOffset = 0x00000;
        public const uint NUM_BYTES_For_1MB = 0x100000;
        public const int BytesPerSample = 8;
        /// <summary>
        /// 0x1000000 is 16 MiB, which is 16 times NUM_BYTES_For_1MB.
        /// </summary>
        public const uint DMAByteSize = 0x1000000;
        public const uint OneKBytes = 0x400;
        //Offset Addresses
        public const uint PG_OffsetAddress = 0x40000;


        /// <summary>
        /// These are offsets from Bar0PGOffset (0x40000). PULSE_SPEC is an absolute address
        /// instead.
        /// </summary>
        public const uint PULSE_T0_PER = 0x0000;
        public const uint PULSE_T0_WID = 0x0004;
        public const uint PULSE_PG_EN = 0x0008;
        public const uint PULSE_PG_CTRL = 0x0010;
        public const uint PULSE_T0_INWID = 0x0014;

        /// <summary>
        /// Each of the four generators has a PER/NUM pair 8 bytes apart.
        /// </summary>
        public const uint PULSE_PG00_PER = 0x0050;
        public const uint PULSE_PG00_NUM = 0x0054;
        public const uint PULSE_PG10_PER = 0x0058;
        public const uint PULSE_PG10_NUM = 0x005c;
        public const uint PULSE_PG20_PER = 0x0060;
        public const uint PULSE_PG20_NUM = 0x0064;
        public const uint PULSE_PG30_PER = 0x0068;
        public const uint PULSE_PG30_NUM = 0x006C;

        /// <summary>
        /// Each rise/fall pair takes 8 bytes and each generator takes 0x20. The address is 0x80 +
        /// 0x20*generator + 8*output, with rise first and fall 4 bytes later. Example: PG21 rise is
        /// 0x80 + 0x40 + 0x08 = 0xC8.
        /// </summary>
        public const uint PULSE_PG00_RISE = 0x0080;
        public const uint PULSE_PG00_FALL = 0x0084;
        public const uint PULSE_PG01_RISE = 0x0088;
        public const uint PULSE_PG01_FALL = 0x008c;
        public const uint PULSE_PG02_RISE = 0x0090;
        public const uint PULSE_PG02_FALL = 0x0094;
        public const uint PULSE_PG03_RISE = 0x0098;
        public const uint PULSE_PG03_FALL = 0x009c;
        public const uint PULSE_PG10_RISE = 0x00a0;
        public const uint PULSE_PG10_FALL = 0x00a4;
        public const uint PULSE_PG11_RISE = 0x00a8;
        public const uint PULSE_PG11_FALL = 0x00ac;
        public const uint PULSE_PG12_RISE = 0x00b0;
        public const uint PULSE_PG12_FALL = 0x00b4;
        public const uint PULSE_PG13_RISE = 0x00b8;
        public const uint PULSE_PG13_FALL = 0x00bc;
        public const uint PULSE_PG20_RISE = 0x00c0;
        public const uint PULSE_PG20_FALL = 0x00c4;
        public const uint PULSE_PG21_RISE = 0x00c8;
        public const uint PULSE_PG21_FALL = 0x00cc;
        public const uint PULSE_PG22_RISE = 0x00d0;
        public const uint PULSE_PG22_FALL = 0x00d4;
        public const uint PULSE_PG23_RISE = 0x00d8;
        public const uint PULSE_PG23_FALL = 0x00dc;
        public const uint PULSE_PG30_RISE = 0x00e0;
        public const uint PULSE_PG30_FALL = 0x00e4;
        public const uint PULSE_PG31_RISE = 0x00e8;
        public const uint PULSE_PG31_FALL = 0x00ec;
        public const uint PULSE_PG32_RISE = 0x00f0;
        public const uint PULSE_PG32_FALL = 0x00f4;
        public const uint PULSE_PG33_RISE = 0x00f8;
        public const uint PULSE_PG33_FALL = 0x00fc;

        //Register specific constants
        public const uint ADP_OffsetAddress = 0x0000;
        public const uint ADP_TRCE_LEN = 0x0004;
        public const uint ADP_MODE = 0x0008;
        public const uint ADP_CTRL = 0x000c;
        public const uint ADP_T0_SYNC_PER = 0x0200;
        public const uint ADP_T0_SYNC_CNT_0 = 0x0204;
        public const uint ADP_T0_SYNC_CNT_1 = 0x0208;
        public const uint ADP_FIRST_SYNC_PTR_AB = 0x0080;
        public const uint ADP_FIRST_SYNC_PTR_CD = 0x0084;
        /// <summary>
        /// The calibration, ADC and temperature registers sit 0x20000 above the ADP base.
        /// </summary>
        public const uint ADP_CAL_CTRL = 0x20000;
        public const uint ADP_CAL_ABCD_E1 = 0x20034;
        public const uint ADP_CAL_ABCD_E2 = 0x20038;
        public const uint ADP_CAL_ABCD_EYE_C = 0x2003c;
        public const uint ADP_RC_CTRL = 0x20050;
        public const uint ADC_CTRL = 0x20100;
        public const uint ADP_DIE_TEMP = 0x20070;
        public const uint PULSE_SPEC = 0x40400; //This is fixed value not depended on base address

        public const uint InnoTopReg = 0x20080;
        public const uint ScratchReg = 0x04c0;

        //Input Output Mux Select
        public const uint LowBandLowGain = 0x12;
        /// <summary>
        /// LowBandHighGain and HighBandHighGain share the value 0x3f, so these values cannot tell
        /// the two modes apart.
        /// </summary>
        public const uint LowBandHighGain = 0x3f;
        public const uint HighBandLowGain = 0xc;
        public const uint HighBandHighGain = 0x3f;
        public const uint MAX_FREQ_COUNT = 9;
        //Drive and Receiver frequency
        public const double FREQ1 = 0.11e9;//110MHz
        public const double FREQ2 = 0.06e9;//60MHz
        public const double FREQ3 = 0.022e9;//22MHz
        public const double FREQ4 = 0.018e9;//18MHz
        public const double FREQ5 = 0.011e9;//11MHz
        public const double FREQ6 = 0.009e9;//9MHz
        public const double FREQ7 = 7.33e6;//7.33MHz
        public const double FREQ8 = 0.006e9;//6MHz
        public const double FREQ9 = 5e6;//5MHz

        public const double HighLowCutOffFreq = 2.5e9;
        public const double CondorCutOffFreq = 30.0e9;
        //Factory If Calibration cutoff freqs
        public const double IFFreq1 = 0.099e9;
        public const double IFFreq2 = 0.024750e9;
        public const double IFFreq3 = 0.01980e9;

        //CSF DAC Tune Codes
        public const long NinetyMHz = 90000000;
        public const long TwentFiveMhz = 25000000;

        //Pulse Publically for Diagnostics
        public const double ADCFreq1forIFCal = 0.396e9;
        public const double ADCFreq1 = 0.4e9;
        public const double ADCFreq2 = 0.316e9;
        public const double ADCFreq3 = 0.099e9;
        public const double ADCFreq4 = 0.0792e9;

        /// <summary>
        /// This value lies just under ADCFreq1 (0.4e9).
        /// </summary>
        public const double ADCFreqWarning = 3.95256916e8;

        public const double ADCClockThresholdThatEffectDDS = 0.070e9; //trigger to update the ADCs and core
        public const double ADCClockThresholdThatEffectDDSWithNewDDS = 3.2e+008; // trigger to update the adcs and core

        //Number of ADC samples for if cal
        public const int IfCalNumSampleFreq1 = 39600;
        public const int IfCalNumSampleFreq2 = 9900;
        public const int IfCalNumSampleFreq3 = 7920;
        //ADP Control Spel
        public const uint ADCSelectFreq1 = 0x0;
        public const uint ADCSelectFreq2 = 0x2;
        public const uint ADCSelectFreq3 = 0x3; //Deprected with latest spel
        public const uint ADCSelectFreq4 = 0x1; //Deprected with latest spel

        //ADP Control register fields
        public const uint ADPCTRL_PATTERN_GEN_CLEANUP     = 0x00000004;
        public const uint ADPCTRL_PATTERN_GEN_GO          = 0x00000001;
        public const uint ADPCTRL_PATTERN_GEN_CLEAR_DONE  = 0x00000004;

        //Pattern Generator Option Variables
        public const uint Pattern_0x0000_0xffff = 0x0;   //Drives upper 8 bits 0x0000 lower 8 bits 0xffff
        public const uint Pattern_0x5555_0xaaaa = 0x1;   //Drives upper 8 bits 0x5555 lower 8 bits 0xaaaa
        public const uint Pattern_Counter       = 0x3;   //All fpga generated 8 bit counter

        public const uint PatternWidth8Bits  = 0x0;
        public const uint PatternWidth16Bits = 0x1;
        public const uint PatternWidth32Bits = 0x2;
        public const uint PatternWidth64Bits = 0x3;

        public const uint ADC_DATA_SRC          = 0x0;
        public const uint PATTERN_GEN_DATA_SRC  = 0x1;

        /// <summary>
        /// 0x100000000 is 4 GiB, which is above uint range, so this constant is long.
        /// </summary>
        public const long   MAX_BYTESIZE_PATTERN_GEN = 0x100000000;

        public const uint BYTES_PER_LENGTH = 0x10;

        public const uint ADPMultiplier = 16;

        //Enable High power
        public const uint LowBandInputHigh = 0x1;
        public const uint HighBandInputHigh = 0x2;

        /// <summary>
        /// The low nibble is the input bit from the constants above, and the high nibble sets the
        /// matching output bit. Example: 0x21 = LowBandInputHigh | 0x20.
        /// </summary>
        public const uint LowBandInputOutputHigh = 0x21;
        public const uint HighBandInputOutputHigh = 0x42;
        public const uint ExternalInputHigh = 0x04;
        public const uint ExternalInputOutputHigh = 0x84;
        /// <summary>
        /// 0xE7 is the OR of 0x21, 0x42 and 0x84.
        /// </summary>
        public const uint AllMuxInputOutputHigh = 0xE7;

        public const uint DfltDDSClckDistribution = 0x00; // Use the default DDS clock distribution. Default BASIC, ENHANCED = 0
        public const uint DfltDDSFilterBit = 0x01;   // Enable the DDS low pass filter. Default DOPPLER = 0
        public const uint AdpCalGo = 0x01;   // Go Bit to Start Cal
        public const uint AdpCalClearDone = 0x02;  //Clear the Status Done Bit
        public const uint AdpCalClearFail = 0x04;   // Clear the status failed Bit
        /// <summary>
        /// The calibration control bits are one-hot (0x1, 0x2, 0x4, 0x8), so they can be ORed into
        /// a single write.
        /// </summary>
        public const uint AdpCalClearRegAll = 0x08;   // Clear the all register and sets all registers to 0 before loading new data

        public const uint PulsePllLockedReadBit = 0x00000001;
        public const uint PulsePllResetBit = 0x00000004;
        public const uint PulseAutoResetBit = 0x00000010;

        /// <summary>
        /// Pattern generator DMA chunk: 16 MiB (DMAByteSize), the chunk IFDigitizerConfiguratorSim
        /// splits the same transfer into; 256 chunks fill one 4 GiB buffer (AB or CD).
        /// </summary>
        public const uint CONST_DMA_SPLIT_PATTERN_GEN_BUFFER_SIZE = DMAByteSize;

        // The device's values of the constants below are not in the tree. They only matter when
        // talking to the board; these follow their neighbours (lock timeouts of 5 and 10 s, polls
        // of 2000 reads or 1 ms steps, free register slots of their blocks).

        //Lock timeouts, seconds
        public const int DEFAULT_MAPPERLOCK_TIMEOUT_IN_SECS = 5;
        public const int BOOTUP_SEQUENCE_TIMEOUT_IN_SECS = 10;
        public const int PULSE_ADP_LOCK_TIMEOUT_IN_SECS = 10;
        public const int PULSE_LOCK_TIMEOUT_IN_SECS = 10;
        public const int REGISTER_TIMEOUT_IN_SECS = 5;

        //Repeat counts
        public const int DDR2_BUSY_DELAY_REPEAT = 2000;   // 1 ms polls
        public const int DDR2_RESET_REPEAT_COUNT = 100;   // 10 ms polls
        public const uint ADP_START_CAL_DELAY_REPEAT = 2000;   // reads without delay
        public const uint RC_START_PLL_DELAY_REPEAT = 2000;   // reads without delay
        public const uint ADP_STARTUP_PLL_DELAY_REPEAT = 2000;   // 1 ms polls
        public const uint PULSE_PLL_LOCK_REPEAT = 5;   // reset and relock attempts
        public const uint PULSE_PLL_LOCK_DELAY_REPEAT = 1000;   // 1 ms polls per attempt

        //Pulse module timer test registers (bar 0, free slots after PULSE_T0_INWID)
        public const uint PULSE_CONTROL = 0x40018;
        public const uint NB_IF_IGEN_ABIAS_LO = 0x4001C;
        public const uint NB_IF_IGEN_ABIAS_HI = 0x40020;

        //PLL config bit stepped from start to end at bootup (RegisterExt10Mhz)
        public const uint CONFIG_BIT_START_PLL = 0x1;
        public const uint CONFIG_BIT_END_PLL = 0x0;
     }

    /// <summary>
    /// Bar 1 registers the bootup writes the PLL config bit to (REF_CLK, MODGEN_REF_CLK) and reads
    /// back (PLL_CTRL, MODGEN_PLL_LOCK1), for the IF cal generator and the modulation generator.
    /// The device's addresses are not in the tree: these are free slots after the AD9912 IFC
    /// (0x200-0x208) and MODGEN (0x300-0x308) registers of PALEnums.AnalogCfgAddr.
    /// </summary>
    public static class RegisterExt10Mhz
    {
        public const uint REF_CLK = 0x20C;
        public const uint PLL_CTRL = 0x210;
        public const uint MODGEN_REF_CLK = 0x30C;
        public const uint MODGEN_PLL_LOCK1 = 0x310;
    }

}
