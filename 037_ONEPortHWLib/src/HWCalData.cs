/*
 * Holds the hardware's calibration state. Each instance has flags, point counts and arrays for IF,
 * VCO and frequency calibration, plus DAC settings and levels. Static tables are shared by every
 * instance. The constructor marks each calibration invalid, zeroes counts and DAC values, nulls
 * the arrays, and fills the frequency reference table with 13 fixed values. Two enums name bit
 * codes for output power and charge pump current. PowerLevels groups those codes with a band and
 * frequency, and the static PowerLevelList collects such entries.
 */
using System.Collections.Generic;

namespace ONEPortHWLib
{
    public class HWCalData
    {
        /// <summary>
        /// Each Valid flag pairs with a NumPoints count and arrays. The constructor sets every flag
        /// false, every count to zero and those arrays to null, so readers can meet null arrays.
        /// </summary>
        public bool IFCalValid;
        public int IFCalNumPoints;
        public double[] IFCalFrequencyList;
        public byte[] IFCalData;
        /// <summary>
        /// The constructor does not assign this field, so it starts as null by default.
        /// </summary>
        public byte[] FactoryCalData;
        public bool VCOCalValid;
        public int VCOCalNumPoints;
        public int[] VCOCalFrequencyList;
        public int[] RFVCOCalData;
        public int[] LOVCOCalData;
        public bool FreqCalStarted;
        public bool FreqCalIsValid;
        public int DAC1;
        public int DAC2;
        public int MaxDAC1;
        public int MaxDAC2;
        public double A;
        public double IncLvl;
        public double RefLvl;
        public uint FrequencyReferenceStep;
        /// <summary>
        /// This constant sizes FrequencyReferenceCal. DAC1CalVal and DAC2CalVal also hold 13
        /// entries each, so any index from 0 to 12 is in range for all three.
        /// </summary>
        public const int NumberFrequencyReferenceCalValues = 13;
        /// <summary>
        /// The array is allocated at field initialization, before the constructor body runs and
        /// writes all 13 slots.
        /// </summary>
        public double[] FrequencyReferenceCal = new double[NumberFrequencyReferenceCalValues];

        public HWCalData()
        {
            IFCalValid = false;
            IFCalNumPoints = 0;
            IFCalFrequencyList = null;
            IFCalData = null;

            VCOCalValid = false;
            VCOCalNumPoints = 0;
            VCOCalFrequencyList = null;
            RFVCOCalData = null;
            LOVCOCalData = null;

            FreqCalStarted = false;
            FreqCalIsValid = false;

            DAC1 = 0;
            DAC2 = 0;
            MaxDAC1 = 0;
            MaxDAC2 = 0;

            A = 0.0;
            IncLvl = 0.0;
            RefLvl = 0.0;
            FrequencyReferenceStep = 0;

            // The values rise strictly from index 0 to index 12, and each new instance gets its
            // own array of them.
            FrequencyReferenceCal[0] = 999994280.0;
            FrequencyReferenceCal[1] = 999995930.0;
            FrequencyReferenceCal[2] = 999997699.0;
            FrequencyReferenceCal[3] = 999999496.0;
            FrequencyReferenceCal[4] = 1000001244.0;
            FrequencyReferenceCal[5] = 1000002903.0;
            FrequencyReferenceCal[6] = 1000004305.0;
            FrequencyReferenceCal[7] = 1000005597.0;
            FrequencyReferenceCal[8] = 1000006706.0;
            FrequencyReferenceCal[9] = 1000007643.0;
            FrequencyReferenceCal[10] = 1000008436.0;
            FrequencyReferenceCal[11] = 1000009115.0;
            FrequencyReferenceCal[12] = 1000009709.0;
        }

        /// <summary>
        /// This is a static, mutable table shared by every instance. Entries rise by 41 or 42 per
        /// index, e.g. 327, 368, 409.
        /// </summary>
        public static int[] DAC1CalVal = {
                327,
                368,
                409,
                450,
                491,
                533,
                574,
                615,
                656,
                697,
                738,
                779,
                820
                          };

        /// <summary>
        /// This table is also static and 13 long. Values rise by 20 or 21 per index within indexes
        /// 0–4 and within 5–12, but drop from 757 at index 4 to 267 at index 5.
        /// </summary>
        public static int[] DAC2CalVal = {
                675,
                696,
                716,
                737,
                757,
                267,
                287,
                308,
                328,
                349,
                369,
                390,
                410
                          };

        /// <summary>
        /// The Diff and Single names reuse the same eight codes, 0x00–0x07. A value alone cannot
        /// tell the sets apart, and converting it back to a name may give either one; e.g. 0x03 is
        /// both DiffPlus3pt5dBm and SinglePlus0pt5dBm.
        /// </summary>
        public enum RFOutputPowerBits: byte
        {
            DiffMinus1dBm = 0x00,
            DiffPlus1dBm = 0x01,
            DiffPlus2pt5dBm = 0x02,
            DiffPlus3pt5dBm = 0x03,
            DiffPlus4pt5dBm = 0x04,
            DiffPlus5pt5dBm = 0x05,
            DiffPlus6pt5dBm = 0x06,
            DiffPlus7pt5dBm = 0x07,

            SingleMinus4dBm = 0x00,
            SingleMinus2dBm = 0x01,
            SingleMinus0pt5dBm = 0x02,
            SinglePlus0pt5dBm = 0x03,
            SinglePlus1pt5dBm = 0x04,
            SinglePlus2pt5dBm = 0x05,
            SinglePlus3pt5dBm = 0x06,
            SinglePlus4pt0dBm = 0x07,
        };

        /// <summary>
        /// Code n is named for n × 158 µA, e.g. 0x0A is c1580uA and 0x1F is c4898uA.
        /// </summary>
        public enum ChargePumpCurrentBits: ushort
        {
            c0000uA = 0x00,
            c0158uA = 0x01,
            c0316uA = 0x02,
            c0474uA = 0x03,
            c0632uA = 0x04,
            c0790uA = 0x05,
            c0948uA = 0x06,
            c1106uA = 0x07,
            c1264uA = 0x08,
            c1422uA = 0x09,
            c1580uA = 0x0A,
            c1738uA = 0x0B,
            c1896uA = 0x0C,
            c2054uA = 0x0D,
            c2212uA = 0x0E,
            c2370uA = 0x0F,
            c2528uA = 0x10,
            c2686uA = 0x11,
            c2844uA = 0x12,
            c3002uA = 0x13,
            c3160uA = 0x14,
            c3318uA = 0x15,
            c3476uA = 0x16,
            c3634uA = 0x17,
            c3792uA = 0x18,
            c3950uA = 0x19,
            c4108uA = 0x1A,
            c4266uA = 0x1B,
            c4424uA = 0x1C,
            c4582uA = 0x1D,
            c4740uA = 0x1E,
            c4898uA = 0x1F,
        };

        /// <summary>
        /// These static arrays start null and stay null until assigned.
        /// </summary>
        public static int[] RFConfig = null;
        public static int[] LOConfig = null;

        public struct PowerLevels
        {
            public int BandNumber;
            public double Frequency;

            public RFOutputPowerBits RFPower;
            public RFOutputPowerBits LOPower;

            public int SW_IF_BP;
            public ChargePumpCurrentBits RF_CP_SEL;
            public ChargePumpCurrentBits LO_CP_SEL;
            public byte RF_VCOAmp;
            public byte LO_VCOAmp;

            /// <summary>
            /// The ints are cast without range checks. Only the low 8 bits of the power values and
            /// the low 16 bits of the charge pump values survive. Values above 7 or 0x1F give codes
            /// with no enum name, e.g. RFPower 9 stays 9.
            /// </summary>
            public PowerLevels(int BandNumber, double Frequency, int RFPower, int LOPower, int SW_IF_BP, int RF_CP_SEL, int LO_CP_SEL, byte RF_VCOAmp, byte LO_VCOAmp)
            {
                this.BandNumber = BandNumber;
                this.Frequency = Frequency;
                this.RFPower = (RFOutputPowerBits)((byte)RFPower);
                this.LOPower = (RFOutputPowerBits)((byte)LOPower);
                this.SW_IF_BP = SW_IF_BP;
                this.RF_CP_SEL = (ChargePumpCurrentBits)((ushort)RF_CP_SEL);
                this.LO_CP_SEL = (ChargePumpCurrentBits)((ushort)LO_CP_SEL);
                this.RF_VCOAmp = RF_VCOAmp;
                this.LO_VCOAmp = LO_VCOAmp;
            }
            /// <summary>
            /// This shorter form sets only the band, frequency and powers. It zeroes the switch
            /// value and both VCO amplitudes and sets both currents to c0000uA.
            /// </summary>
            public PowerLevels(int BandNumber, double Frequency, int RFPower, int LOPower)
            {
                this.BandNumber = BandNumber;
                this.Frequency = Frequency;
                this.RFPower = (RFOutputPowerBits)((byte)RFPower);
                this.LOPower = (RFOutputPowerBits)((byte)LOPower);
                this.SW_IF_BP = 0;
                this.RF_CP_SEL = ChargePumpCurrentBits.c0000uA;
                this.LO_CP_SEL = ChargePumpCurrentBits.c0000uA;
                this.RF_VCOAmp = 0x00;
                this.LO_VCOAmp = 0x00;
            }
        }

        /// <summary>
        /// The list is static and starts empty. It holds PowerLevels by value, so its indexer
        /// returns a copy, and changing an entry means writing it back into the list.
        /// </summary>
        public static List<ONEPortHWLib.HWCalData.PowerLevels> PowerLevelList = new List<ONEPortHWLib.HWCalData.PowerLevels>();
    }
}
