/*
 * Turns requested frequencies into packed per-point hardware settings. ComputeFromFrequency fills
 * one ComputedSettingsStruct with synthesizer words, dividers, control-line bits and flatness
 * attenuation. Each list builder calls it once per point through a pointer into the pinned
 * _FrequencyList, then copies that array byte for byte into DataBuffer. Attenuation is either
 * interpolated from the static AttenValues and AttenValues2 lists over the factory calibration
 * frequencies or read from a built-in default table. The first list build after PowerCalChanged is
 * set loads the power cal stamp and lists through HWLib; those lists, the stamp and the point and
 * byte counts are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
namespace KittyHawkHWLib
{
    /// <summary>
    /// Marked unsafe because settings are written through ComputedSettingsStruct pointers and the
    /// finished array is read back as raw bytes; sizeof on that struct also needs an unsafe
    /// context.
    /// </summary>
    public unsafe class FreqListComputation
    {
        /// <summary>
        /// Holds the 11 calibrated tuning DAC codes in a fixed buffer, so the struct has one flat
        /// layout; UpdateVTDACs copies element i into FRDAC[i] for i from 0 to 10.
        /// </summary>
        public struct VTDAC_CAL_Data
        {
            public fixed short VTDac1[11];
        }
        //**************************CONSTANT DEFINITIONS****************************************************************
        //Device Master equations related constants:
        private const double FR = 26.0;                     // This is FREF - Reference Frequency
        /// <summary>
        /// FR1N (25) is the step that splits a target frequency into the N1 integer and fraction
        /// words, and it is also the reference used when HiRes is off; a 3010 MHz target gives 3010
        /// / 25 = 120.4, so N1W is 120.
        /// </summary>
        private const double FR1N = 25.0;
        private const double R1 = 1.0;
        private const double R2 = 1.0;
        private const double R3 = 1.0;
        private const double RR = 1.0;
        private const double D2PS2 = 4.0;                     // This is the Prescale
        private const double D1F = 2500.0;                     // This is D1 Fixed Modulus
        /// <summary>
        /// NRWH is written as the NRW word of every point when HiRes is off, and GetCalData starts
        /// each offset from it.
        /// </summary>
        private const double NRWH = 104.0;                     // This is N1 W High Integer
        /// <summary>
        /// GetCalData switches to NRWL whenever the rounded offset is negative, borrowing one from
        /// the integer word so the fraction stays positive.
        /// </summary>
        private const double NRWL = 103.0;                     // This is N1 W Low Integer
        private const double GR = 15.0;
        private const double N3F = 0.0;                            // This is the N3 Fractional Modulus
        private const double D3F = 2.0;                        // This is the D3 Fixed Modulus
        private const double D3 = 4.0;                            // This is the D3 Modulus
        /// <summary>
        /// D2F (4095) scales every fraction into a word of at most 4095 counts: a fraction of 0.4
        /// becomes Math.Round(0.4 * 4095) = 1638.
        /// </summary>
        private const double D2F = 4095.0;                     // This is the D2 Fixed Modulus
        private const double DRFM = 4194303.0;             // This is the DR Fractional Modulus
        private const double FIFN = 0.195;                     // This is the Internal Frequency (VCO) Resolution 
        /// <summary>
        /// Sizes the six support arrays and bounds the GetCalData and SetupPresteerDac loops; the
        /// fixed buffer in VTDAC_CAL_Data holds the same count.
        /// </summary>
        public const int NUM_VT_DAC_VALs = 11; // Number of VTDAC Values to be read in from the Calibration File
        /// <summary>
        /// Starting reference DAC code; ReferenceDacValue can change it, and the current value is
        /// copied into VT2DAC_FREF of every computed point.
        /// </summary>
        private const ushort FREF_DEFAULT = 512;                // Default VTDAC for FREF
        /// <summary>
        /// Power level codes: MAX and IFCAL_MAX give zero flatness attenuation, HIGH and IFCAL_HIGH
        /// take the middle column of the default table, and every other code takes its last column.
        /// GetEEPROMOutputAtten reads the first half of a cal list only for HIGH.
        /// </summary>
        private const uint OUTPUT_POWER_HIGH_CUSTOM = 1;
        private const uint OUTPUT_POWER_HIGH = 2;
        private const uint OUTPUT_POWER_LOW = 3;
        private const uint OUTPUT_POWER_MAX = 4;
        private const uint OUTPUT_POWER_IFCAL_MAX = 5;
        private const uint OUTPUT_POWER_IFCAL_HIGH = 6;
        private const uint OUTPUT_POWER_IFCAL_LOW = 7;

        /// <summary>
        /// Unit multipliers in Hz; GetEEPROMOutputAtten multiplies MHz by MHZ because the factory
        /// calibration frequencies are compared in Hz.
        /// </summary>
        public const uint GHZ = 1000000000;
        public const uint MHZ = 1000000;
        public const uint KHZ = 1000;
        public const uint HZ = 1;

        /// <summary>
        /// Direction codes stored per point; ComputeFromFrequency sets FWD_NREV to 1 only when a
        /// point's Direction equals MEAS_DIR_FORWARD.
        /// </summary>
        public const ushort MEAS_DIR_FORWARD = 1;
        public const ushort MEAS_DIR_REVERSE = 2;

        private const int TRUE = -1;
        /// <summary>
        /// FALSE is the zero written into control-line bytes and InvertPhase when a feature is off.
        /// </summary>
        private const int FALSE = 0;

        //Sensor ID
        private const Int16 SensorID_Unknown  = 0;
        /// <summary>
        /// A power cal stamp whose SensorID equals this value raises the frequency ceiling for
        /// flash power cal from 26500 to 40000 MHz.
        /// </summary>
        private const Int16 SensorID_SC8268 = 9;
        private const Int16 SensorID_MA24126A = 6;

        /// <summary>
        /// Static, so a list built on any instance sets the point count for all of them; each list
        /// builder overwrites it.
        /// </summary>
        private static int _numFreqListPoints = 0;
        /// <summary>
        /// Byte size of the last built list, point count times sizeof(ComputedSettingsStruct); it
        /// stays zero until a list has been built.
        /// </summary>
        private static int NumDataBufferBytes = 0;
        /// <summary>
        /// Each list builder replaces this array with a new one of the requested length.
        /// </summary>
        public ComputedSettingsStruct[] _FrequencyList;
        /// <summary>
        /// Gets/Sets Frequency Computation Debug Information. 
        /// </summary>
        public static DebugFrequencyStruct ComputedFreqSettings;
        /// <summary>
        /// Raw byte image of _FrequencyList in point order, rebuilt by each list build; its length
        /// equals NumDataBufferBytes.
        /// </summary>
        public byte[] DataBuffer;
        /// <summary>
        /// When true, the discrete and calibration list builders trace each point's stored
        /// Frequency in Hz.
        /// </summary>
        private bool bOutputDebugInfo;
        /// <summary>
        /// Reference DAC code copied into every point; it starts at FREF_DEFAULT.
        /// </summary>
        private ushort _refDacValue;
        /// <summary>
        /// Configuration singleton supplying the factory calibration frequencies and point counts.
        /// </summary>
        private IVnaConfigurationDetailed _vnaConfig;

        /// <summary>
        /// Captured once in the constructor; GetEEPROMOutputAtten and
        /// ComputeCalibrationFrequencyList read the list from _vnaConfig again on each call.
        /// </summary>
        private double[] _factoryCalFrequencyList;

        /// <summary>
        /// Power level used for a point when no per-point array is set, or when the array is too
        /// short to reach that point.
        /// </summary>
        uint OutputPowerLevel_MT;
        /// <summary>
        /// Per-point power levels packed four bytes each and decoded by GetPowerPtPowerLevel; null
        /// means every point uses PowerLevel.
        /// </summary>
        private byte[] powerLevelPerPoint;

        /// <summary>
        /// Static, so a delegate set by EstablishAttenInterpolationDelegate on one instance
        /// replaces it for all, and it keeps that instance reachable.
        /// </summary>
        public static GetFlatnessValue AttenDelegate;//This is not made const so that it can change dynamically
        private List<ushort> _AttenValues;
        private List<ushort> _AttenValues2;
        private CalStatusState _calvalidity;
        private uint _attenuation;
        /// <summary>
        /// Wraps a static flag, so setting it on any instance makes the next list build on any
        /// instance reload the power cal stamp.
        /// </summary>
        public bool PowerCalChanged { get { return m_PowerCalChanged; } set { m_PowerCalChanged = value; } }
        /// <summary>
        /// Exposes the static stamp loaded by the list builders; its CalValidFlag decides whether
        /// flash power cal is offered to ComputeFromFrequency.
        /// </summary>
        public PowerCalStamp_HW PowerCalTimeStamp { get { return m_pcTimeStamp; } }

        /// <summary>
        /// Loads the default tuning table, records the point count in the shared static and picks
        /// up the factory calibration frequencies; no list exists until a list builder runs.
        /// </summary>
        public FreqListComputation(UInt32 NumberOfPoints)
        {
            // Must come first, because the factory list read below comes from this configuration.
            _vnaConfig = VnaConfiguration.Instance;
            InitVTDACs();
            _numFreqListPoints = (int)NumberOfPoints;
            _factoryCalFrequencyList = _vnaConfig.FactoryCalFrequencyList;
            _refDacValue = FREF_DEFAULT;
        }

        /// <summary>
        /// Gets the value for maximum number of factory calibration points.
        /// </summary>
        public uint MaxFactoryPoints
        {
            get { return (uint)_vnaConfig.MaxFactoryPoints; }
        }

        /// <summary>
        /// Gets the number of factory calibration points.
        /// </summary>
        public uint NumFactoryPoints
        {
            get { return (uint)_vnaConfig.NumFactoryCalPoints; }
        }

        /// <summary>
        /// Gets the factory calibration points.
        /// </summary>
        public double[] FactoryCalFrequencyList
        {
            get { return _factoryCalFrequencyList; }
        }

        /// <summary>
        /// Gets/Sets the Reference DAC value to be hardcoded along with Hi Res, Dithering options. 
        /// </summary>
        public ushort ReferenceDacValue
        {
            get { return _refDacValue; }
            set { _refDacValue = value; }
        }

        /// <summary>
        /// Gets the number of bytes in the point list buffer.
        /// </summary>
        public int NumberOfBytesInList()
        {
            // Returns the shared byte count, so after lists are built on several instances it
            // reflects the most recent build.
            return NumDataBufferBytes;
        }

        //***************************VARIABLE DECLARATIONS***************************************************************

        //Frequency calc support arrays
        double[] FR1OS = new double[NUM_VT_DAC_VALs];
        /// <summary>
        /// FR1OS holds the default frequency offsets in Hz and FRDAC the matching DAC codes;
        /// GetCalData fills NRWC, NRFC, DRFC and FR1CAE from FR1OS, and FR1CAE holds the frequency
        /// error each offset's words actually produce.
        /// </summary>
        double[] NRWC = new double[NUM_VT_DAC_VALs];
        double[] NRFC = new double[NUM_VT_DAC_VALs];
        double[] DRFC = new double[NUM_VT_DAC_VALs];
        double[] FR1CAE = new double[NUM_VT_DAC_VALs];
        double[] FRDAC = new double[NUM_VT_DAC_VALs];

        /// <summary>
        /// Static calibration data shared by all instances; it affects the tuning table only when
        /// passed to UpdateVTDACs.
        /// </summary>
        public static VTDAC_CAL_Data VTDacCalData = new VTDAC_CAL_Data();

        /// <summary>
        /// The getter is internal, so outside the assembly the level can be set but not read.
        /// </summary>
        public uint PowerLevel
        {
            internal get{return OutputPowerLevel_MT;}
            set{ OutputPowerLevel_MT = value;}
        }

        /// <summary>
        /// Write-only; the array is kept by reference, and GenerateIntByteArray builds one with the
        /// matching layout.
        /// </summary>
        public byte[] PowerLevelPerPoint
        {
            set {powerLevelPerPoint = value;}
        }
        //***************************CODE*********************************************************************************



        public static List<ushort> AttenValues = new List<ushort>();
        /// <summary>
        /// Static port 1 and port 2 attenuation lists: each holds two blocks of per-factory-point
        /// values, and GetEEPROMOutputAtten reads the first block for OUTPUT_POWER_HIGH and the
        /// block starting at Count / 2 otherwise. List builders read a list from flash only while
        /// it is empty.
        /// </summary>
        public static List<ushort> AttenValues2 = new List<ushort>();

        /// <summary>
        /// Starts true, so the first list build in the process loads the power cal stamp; each
        /// build that loads it clears the flag.
        /// </summary>
        static bool m_PowerCalChanged = true;
        /// <summary>
        /// Stamp filled by reference through HWLib.ReadPowerCalStamp; a failed list read clears its
        /// CalValidFlag.
        /// </summary>
        static PowerCalStamp_HW m_pcTimeStamp = new PowerCalStamp_HW();

        /// <summary>
        /// N3W is 100, the same value written into every point's N3W field.
        /// </summary>
        static double N3W = 100;
        /// <summary>
        /// (int)(100 / 10.385 - 0.5) = (int)9.129, so G3 is 9.
        /// </summary>
        static double G3 = (int)((N3W / 10.385) - 0.5);
        /// <summary>
        /// FOSC3 is 26 * 100 = 2600, the numerator GetCalData divides to estimate each offset
        /// frequency.
        /// </summary>
        static double FOSC3 = (double)((FR * (N3W + 0)) / 1);
        /// <summary>
        /// Evaluates to 2600 / 4 = 650.
        /// </summary>
        static double FOSC3D = (double)(FOSC3 / 4);
        static double FX = 26.0;

        /// <summary>
        /// Cleared during the first reload, so the availability text is built at most once per
        /// process.
        /// </summary>
        static bool showPowerCalAvailableDialog = true;

        /* Use 40 GHz power cal data when the 40 GHz sensor is used */        
        static bool _bUsePowerCalUpto40GHz = false;

        /// <summary>
        /// Default tuning table: FRDAC rises from 181 to 626 while FR1OS falls from 2399 to -2496.
        /// SetupPresteerDac's search relies on this ordering, with estimated offsets decreasing as
        /// the index grows.
        /// </summary>
        void InitVTDACs()
        {
            this.FRDAC[0] = 181;
            this.FR1OS[0] = 2399;
            this.FRDAC[1] = 237;
            this.FR1OS[1] = 2000;
            this.FRDAC[2] = 295;
            this.FR1OS[2] = 1500;
            this.FRDAC[3] = 343;
            this.FR1OS[3] = 1000;
            this.FRDAC[4] = 388;
            this.FR1OS[4] = 500;
            this.FRDAC[5] = 430;
            this.FR1OS[5] = 0;
            this.FRDAC[6] = 470;
            this.FR1OS[6] = -500;
            this.FRDAC[7] = 509;
            this.FR1OS[7] = -1000;
            this.FRDAC[8] = 548;
            this.FR1OS[8] = -1500;
            this.FRDAC[9] = 586;
            this.FR1OS[9] = -2000;
            this.FRDAC[10] = 626;
            this.FR1OS[10] = -2496;
        }

        /// <summary>
        /// Replaces only the DAC codes; the FR1OS offsets keep their defaults and stay paired with
        /// the new codes by index.
        /// </summary>
        public void UpdateVTDACs(VTDAC_CAL_Data VTDAC_cal_data)
        {
            this.FRDAC[0] = (uint)VTDAC_cal_data.VTDac1[0];
            this.FRDAC[1] = (uint)VTDAC_cal_data.VTDac1[1];
            this.FRDAC[2] = (uint)VTDAC_cal_data.VTDac1[2];
            this.FRDAC[3] = (uint)VTDAC_cal_data.VTDac1[3];
            this.FRDAC[4] = (uint)VTDAC_cal_data.VTDac1[4];
            this.FRDAC[5] = (uint)VTDAC_cal_data.VTDac1[5];
            this.FRDAC[6] = (uint)VTDAC_cal_data.VTDac1[6];
            this.FRDAC[7] = (uint)VTDAC_cal_data.VTDac1[7];
            this.FRDAC[8] = (uint)VTDAC_cal_data.VTDac1[8];
            this.FRDAC[9] = (uint)VTDAC_cal_data.VTDac1[9];
            this.FRDAC[10] = (uint)VTDAC_cal_data.VTDac1[10];
        }


        // set up the frequency settings for a single point
        public void ComputeFromFrequency(double Frequency, int HiRes, int Dithering, ComputedSettingsStruct* thisSettingsInfo, bool isPowerCalAvailable, uint ptPowerLevel)
        {
            // Frequency is in MHz: the discrete builder divides Hz by 1E+06 before calling, and
            // the result is stored back as Frequency * 1E+06 in Hz. Direction must already be set
            // in the target struct, because FWD_NREV is derived from it.
            UInt16 thisFileDir;
            double thisFrequency;
            double thisGain;
            double targetFreq;
            double initialTargetFreq;
            double doubleFreqMult;
            double doubleFreqDiv;
            // The HiRes path divides FSTEP (2600) to derive a fine reference; it equals FOSC3.
            double FSTEP = 2600;

            double HNr, R_1, R_2;
            double DV2;
            double dFR1D;
            double DRN;
            double R2T, LDr;
            double G, R3T, DR, FRT, refFreq, outFreq, DxMult, DxHarm;
            thisGain = 0;

            thisFrequency = Frequency;
            // Direction is read before any field is written, which is why the list builders set it
            // first.
            thisFileDir = (*thisSettingsInfo).Direction;
            // Starts at 0 so it has a value before the band branches below assign it.
            DxMult = 0;
            (*thisSettingsInfo).InvertPhase = FALSE;
            //If the frequency below the upper end of the 1st band, the frequency multiplier is 1 
            if (thisFrequency > 8000)
            {
                // Above 8000 MHz the request is divided down, with the multiplier chosen so the
                // target lands above 2200 MHz: 20000 MHz falls in (17600, 35200] and gives 20000 /
                // 8 = 2500, and 9000 MHz gives 9000 / 4 = 2250.
                thisGain = 3.5;
                if (thisFrequency > 35200)
                {
                    doubleFreqMult = 16;
                }
                else if (thisFrequency > 17600)
                {
                    doubleFreqMult = 8;
                }
                else if (thisFrequency > 8800)
                {
                    doubleFreqMult = 4;
                }
                else
                {
                    doubleFreqMult = 2;
                }
                // Kept as a fraction such as 0.125 while outFreq is rebuilt, and raised to 1
                // before it is written to D1.
                doubleFreqDiv = 1 / doubleFreqMult;
                targetFreq = thisFrequency / doubleFreqMult;
            }
            else // The software frequency to be fed through the multiplier and desired division
            {
                // Below 10 MHz the offset added to the output is 0.280 instead of 3.5.
                if (thisFrequency < 10)
                {
                    thisGain = 0.280;
                }
                else
                {
                    thisGain = 3.5;
                }
                // Frequencies up to 137.5 MHz are lifted by 650 MHz first, so 100 MHz becomes 750;
                // the 650 is subtracted again when outFreq is formed.
                if (thisFrequency <= 137.5)
                {
                    initialTargetFreq = 650 + thisFrequency;
                }
                else
                {
                    initialTargetFreq = thisFrequency;
                }
                // set the divider and multplier for the mixer frequency
                if (initialTargetFreq > 4400)
                {
                    // The divider is the power of two that places the target in (2200, 4400] MHz:
                    // 750 * 4 = 3000, 300 * 8 = 2400 and 5000 * 0.5 = 2500.
                    doubleFreqDiv = 0.5;
                }
                else if (initialTargetFreq > 2200)
                {
                    doubleFreqDiv = 1;
                }
                else if (initialTargetFreq > 1100)
                {
                    doubleFreqDiv = 2;
                }
                else if (initialTargetFreq > 550)
                {
                    doubleFreqDiv = 4;
                }
                else if (initialTargetFreq > 275)
                {
                    doubleFreqDiv = 8;
                }
                else
                {
                    doubleFreqDiv = 16;
                }

                // Both branches leave targetFreq above 2200 MHz; the lifted low band starts at 650
                // MHz and is multiplied by at least 4.
                targetFreq = initialTargetFreq * doubleFreqDiv;
            }
            // This is the integer portion of the internal VCO frequency NR1W
            HNr = (int)(targetFreq / FR1N);
            // This is the internal VCO frequency NR1F is cacluated based on the sweep step 
            R_1 = Math.Round(((targetFreq / FR1N) - HNr) * D2F);

            // HNr and R_1 split targetFreq / 25 into whole units and 4095ths: 3010 MHz gives
            // 120.4, so HNr is 120 and R_1 is 1638. With HiRes the fraction is nudged up one
            // count. If R_1 is already 4095, the integer is bumped instead and the fraction is
            // recomputed; it rounds to 0 and becomes 1.
            if (HiRes == 1)
            {
                // This is the internal VCO frequency NR1F hi res is cacluated based on the sweep step 
                if (R_1 < D2F)
                {
                    R_1 = R_1 + 1;
                }
                else
                {
                    HNr = HNr + 1;
                    R_1 = Math.Round(((targetFreq / FR1N) - HNr) * D2F) + 1;
                }
            }
            // R_2 is the frequency these words actually give: 25 * (120 + 1638 / 4095) = 3010
            // exactly.
            R_2 = FR1N * (HNr + (R_1 / D2F));

            // The HiRes path derives a fine reference from FSTEP. FRT is the rounded integer
            // ratio, dFR1D its remainder scaled by 4194304 and truncated, and DRN the modulus that
            // maps the remainder back. refFreq is FSTEP / (FRT + dFR1D / DRN), and R_2 is rebuilt
            // with that reference.
            if (HiRes == 1)
            {
                doubleFreqMult = (double)(targetFreq / R_2) * FR1N;
                FRT = Math.Round(FSTEP / doubleFreqMult);
                dFR1D = (int)(4194304.0 * ((FSTEP / doubleFreqMult) - FRT));
                DRN = Math.Round(dFR1D / ((FSTEP / doubleFreqMult) - FRT));
                refFreq = FSTEP / (FRT + (dFR1D / DRN));
                R_2 = refFreq * (HNr + (R_1 / D2F));
            }
            else
            {
                // Without HiRes the reference stays at 25 MHz, and the words written are NRW 104,
                // NRF 0 and DRF 1.
                doubleFreqMult = FR1N;
                refFreq = FR1N;
                FRT = NRWH;
                dFR1D = 0;
                DRN = 1;
            }

            // Device needs to know the preset output frequency addition fx for the less than 137.5 MHz range.
            if (thisFrequency <= 137.5)
            {
                // Undoes the 650 MHz lift: for a 100 MHz request R_2 is 3000, dividing by 4 gives
                // 750, and subtracting 650 gives 100.
                outFreq = ((double)(R_2 / doubleFreqDiv)) - 650;
            }
            else
            {
                outFreq = ((double)(R_2 / doubleFreqDiv));
            }
            // R3T is the output plus the band offset, for example 100 + 3.5 = 103.5 or 5 + 0.28 =
            // 5.28.
            R3T = outFreq + thisGain;
            if (thisFrequency > 8000)
            {
                G = 1;
                // Above 8000 MHz a harmonic number is chosen from R3T, and DR is R3T divided by
                // it: for 20000 MHz, R3T is 20003.5, which is above 16003.5, so DxHarm is 5 and DR
                // is 4000.7.
                if (R3T > 39603.5)
                {
                    DxHarm = 11;
                }
                else if (R3T > 30803.5)
                {
                    DxHarm = 9;
                }
                else if (R3T > 22003.5)
                {
                    DxHarm = 7;
                }
                else if (R3T > 16003.5)
                {
                    DxHarm = 5;
                }
                else if (R3T > 13203.5)
                {
                    DxHarm = 4;
                }
                else if (R3T > 8803.5)
                {
                    DxHarm = 3;
                }
                else
                {
                    DxHarm = 2;
                }

                DxMult = 1 / DxHarm;
                DR = R3T * DxMult;
                // When DR sits within 0.1 MHz of a whole multiple of refFreq, DR is lowered by 2 *
                // offset / DxHarm (1.4 MHz for DxHarm 5) and InvertPhase is set. The value 4000.7
                // leaves a remainder of 0.7 against 25, so it is kept.
                if (((DR % refFreq) < 0.1) || ((refFreq - (DR % refFreq)) < 0.1))
                {
                    DR = DR - ((2 * thisGain) / DxHarm);
                    (*thisSettingsInfo).InvertPhase = 1;
                }
            }
            else
            {
                // Up to 8000 MHz, outputs of 34.375 MHz or less are first scaled by G = 64: a 5
                // MHz request has R3T 5.28 and R2T 337.92, and G 64 later selects the LODIV_EN
                // control settings.
                if (R3T > 34.375)
                {
                    G = 1;
                    R2T = R3T;
                }
                else
                {
                    G = 64;
                    R2T = R3T * G;
                }
                // Above 4400 MHz DxMult is 0.5 and LODBL_EN is set. Below it, the power of two is
                // chosen so that DR = R2T * DxMult lands in (2200, 4400]: 103.5 * 32 = 3312 and
                // 337.92 * 8 = 2703.36.
                if (R2T > 4400)
                {
                    DxMult = 0.5;
                    (*thisSettingsInfo).myCtrlLines.LODBL_EN = 1;
                }
                else
                {
                    if (R2T > 2200)
                    {
                        DxMult = 1;
                    }
                    else if (R2T > 1100)
                    {
                        DxMult = 2;
                    }
                    else if (R2T > 550)
                    {
                        DxMult = 4;
                    }
                    else if (R2T > 275)
                    {
                        DxMult = 8;
                    }
                    else if (R2T > 137.5)
                    {
                        DxMult = 16;
                    }
                    else if (R2T > 68.75)
                    {
                        DxMult = 32;
                    }
                    else
                    {
                        DxMult = 64;
                    }
                    (*thisSettingsInfo).myCtrlLines.LODBL_EN = FALSE;
                }

                DR = R2T * DxMult;
            }

            // Splits DR by refFreq the same way as N1: 3312 / 25 = 132.48 gives N2W 132 and N2F
            // Math.Round(0.48 * 4095) = 1966.
            LDr = (int)(DR / refFreq);
            DV2 = Math.Round(((DR / refFreq) - LDr) * D2F);
            // DR and outFreq were computed with the raw fractions; only the stored D1 and D2PS1
            // are raised to at least 1, because a value such as 0.125 would truncate to 0 as
            // UInt16. Moving these clamps above the DR computation would change DR.
            if (doubleFreqDiv < 1)
                doubleFreqDiv = 1;
            if ((double)(DxMult) < 1)
            {
                // DxMult values of 0.5 or 1 / DxHarm are written as 1. The stored Frequency is
                // Frequency * 1E+06, so a 100 MHz point is written as 100000000 Hz.
                DxMult = 1;
            }
            (*thisSettingsInfo).D1 = (UInt16)doubleFreqDiv;
            (*thisSettingsInfo).D1F = (UInt16)4095;
            (*thisSettingsInfo).D2 = (UInt16)2;
            (*thisSettingsInfo).D2F = (UInt16)4095;
            (*thisSettingsInfo).D3 = (UInt16)4;
            (*thisSettingsInfo).D3F = (UInt16)260;
            (*thisSettingsInfo).D2PS1 = (UInt16)DxMult;
            (*thisSettingsInfo).Frequency = (UInt64)(Frequency * 1E+06);
            (*thisSettingsInfo).G1 = (byte)7;
            (*thisSettingsInfo).G2 = (byte)7;
            (*thisSettingsInfo).G3 = (byte)7;
            (*thisSettingsInfo).N1F = (UInt16)R_1;
            (*thisSettingsInfo).N1W = (UInt16)HNr;
            (*thisSettingsInfo).N2F = (UInt16)DV2;
            (*thisSettingsInfo).N2W = (UInt16)LDr;
            (*thisSettingsInfo).N3F = 0;
            (*thisSettingsInfo).N3W = 100;
            (*thisSettingsInfo).R1 = (byte)R1;
            (*thisSettingsInfo).R2 = (byte)R2;
            (*thisSettingsInfo).R3 = (byte)R3;
            (*thisSettingsInfo).DRF = (UInt32)DRN;
            (*thisSettingsInfo).GR = (byte)GR;
            (*thisSettingsInfo).NRF = (UInt32)dFR1D;
            (*thisSettingsInfo).NRW = (UInt16)FRT;
            (*thisSettingsInfo).RR = (byte)RR;
            //Stuff for the VTDACs - not needed to be sent for each frequency
            (*thisSettingsInfo).VT1DAC_FOS = 0;
            (*thisSettingsInfo).VT2DAC_FREF = _refDacValue;
            (*thisSettingsInfo).FOS_DitherLow = 0;
            (*thisSettingsInfo).FOS_DitherHigh = 0;
            //End - Stuff for the VTDACs
            (*thisSettingsInfo).myCtrlLines.VNA_ON = 1; //Enable this. Will not put RF out till we enable the QUAD device.            
            (*thisSettingsInfo).myCtrlLines.HET_EN = (byte)((thisFrequency <= 137.5) ? 1 : 0);//Enable HET for 1st band
            // Up to 8000 MHz the mixer path is enabled and UWSRC_EN and SAMP_EN are cleared; above
            // it the reverse holds. The fields written above are fixed except the N1, N2, NR and
            // divider words, and HET_EN is set only up to 137.5 MHz.
            if (thisFrequency <= 8000)//Upto 8 GHz 
            {
                (*thisSettingsInfo).myCtrlLines.UWSRC_EN = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.SAMP_EN = (byte)FALSE;

                (*thisSettingsInfo).myCtrlLines.MIXER_EN = (byte)1;
            }
            else//Other Bands
            {
                (*thisSettingsInfo).myCtrlLines.UWSRC_EN = (byte)1;
                (*thisSettingsInfo).myCtrlLines.SAMP_EN = (byte)1;

                (*thisSettingsInfo).myCtrlLines.MIXER_EN = (byte)FALSE;
            }
            // RFDBL_EN is set only in (4400, 8000], (8800, 10000], (17600, 20000] and (35200,
            // 43500] MHz; FILTER is set only below 10 MHz.
            if ((thisFrequency > 4400 && thisFrequency <= 8000) ||
                (thisFrequency > 8800 && thisFrequency <= 10000) ||
                (thisFrequency > 17600 && thisFrequency <= 20000) ||
                (thisFrequency > 35200 && thisFrequency <= 43500))
            {
                (*thisSettingsInfo).myCtrlLines.RFDBL_EN = (byte)1;
            }
            else
            {
                (*thisSettingsInfo).myCtrlLines.RFDBL_EN = (byte)FALSE;
            }
            (*thisSettingsInfo).myCtrlLines.FILTER = (byte)((thisFrequency < 10) ? 1 : 0);
            // LOW, MID and HIGH split (8000, 43500] MHz so that exactly one of them is set there
            // and none outside it. X2 is set above 10000 MHz and X4 above 20000 MHz.
            if ((thisFrequency > 10000 && thisFrequency <= 12600) ||
                (thisFrequency > 20000 && thisFrequency <= 25200))
            {
                (*thisSettingsInfo).myCtrlLines.LOW = (byte)1;
            }
            else
            {
                (*thisSettingsInfo).myCtrlLines.LOW = (byte)FALSE;
            }
            if ((thisFrequency > 12600 && thisFrequency <= 16000) ||
                (thisFrequency > 25200 && thisFrequency <= 32000))
            {
                (*thisSettingsInfo).myCtrlLines.MID = (byte)1;
            }
            else
            {
                (*thisSettingsInfo).myCtrlLines.MID = (byte)FALSE;
            }
            if ((thisFrequency > 8000 && thisFrequency <= 10000) ||
                (thisFrequency > 16000 && thisFrequency <= 20000) ||
                (thisFrequency > 32000 && thisFrequency <= 43500))
            {
                (*thisSettingsInfo).myCtrlLines.HIGH = (byte)1;
            }
            else
            {
                (*thisSettingsInfo).myCtrlLines.HIGH = (byte)FALSE;
            }
            (*thisSettingsInfo).myCtrlLines.X2 = (byte)((thisFrequency > 10000) ? 1 : 0);
            (*thisSettingsInfo).myCtrlLines.X4 = (byte)((thisFrequency > 20000) ? 1 : 0);

            (*thisSettingsInfo).myCtrlLines.LODIV_EN = (byte)FALSE;
            // G of 64 takes precedence over the frequency cascade, so a 5 MHz point with R3T 5.28
            // gets the LODIV_EN settings rather than those for 137.5 MHz and below. Otherwise each
            // band gets its own CTLA, CTLB and CTLC pattern, checked from the lowest band upward,
            // and points above 35200 MHz clear all five lines. IFSelect_RFnUW is set only below 10
            // MHz.
            if (G == 64)
            {
                (*thisSettingsInfo).myCtrlLines.LODIV_EN = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)1;//high band
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else if (thisFrequency <= 137.5)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 275)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 550)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 1100)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 2200)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            // Band 2 to band 3 preamp leakage bug CR2.3GHz kludge begin
            else if (thisFrequency <= 4396.5)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 4400)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            else if (thisFrequency <= 8000)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)1;
            }
            // Band 2 to band 3 preamp leakage bug CR2.3GHz kludge end
            else if (thisFrequency <= 8800)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else if (thisFrequency <= 10000)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else if (thisFrequency <= 17600)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else if (thisFrequency <= 20000)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else if (thisFrequency <= 35200)
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)1;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            else
            {
                (*thisSettingsInfo).myCtrlLines.CTLA_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_RF = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLC_RF = (byte)FALSE; //low band
                (*thisSettingsInfo).myCtrlLines.CTLA_LO = (byte)FALSE;
                (*thisSettingsInfo).myCtrlLines.CTLB_LO = (byte)FALSE;
            }
            (*thisSettingsInfo).myCtrlLines.IFSelect_RFnUW = (byte)((thisFrequency < 10) ? 1 : 0); //if HIGH=1, it selects UW, IF =0, it selects RF    
            (*thisSettingsInfo).myCtrlLines.FWD_NREV = (byte)((thisFileDir == MEAS_DIR_FORWARD) ? 1 : 0);//FWD is 1 in the defines, and FORWARD is high also
            (*thisSettingsInfo).myCtrlLines.REF_TUNESEL = (byte)0;

            // The MAX levels get no flatness attenuation on either field. Otherwise the flash
            // lists are used only when the caller passes isPowerCalAvailable and the frequency is
            // within the ceiling; FlatnessAtten is looked up with port number 2 and FlatnessAtten2
            // with port number 1.
            if (ptPowerLevel == OUTPUT_POWER_MAX || ptPowerLevel == OUTPUT_POWER_IFCAL_MAX)
            {
                (*thisSettingsInfo).FlatnessAtten = 0;
                (*thisSettingsInfo).FlatnessAtten2 = 0; ;
            }
            else
            {
                double maxFrequency;
                // The ceiling is 40000 MHz only after a stamp with the matching sensor ID has set
                // _bUsePowerCalUpto40GHz; otherwise a 30000 MHz point uses the default table.
                if (_bUsePowerCalUpto40GHz == true)
                    maxFrequency = 40000;
                else
                    maxFrequency = 26500;

                if (isPowerCalAvailable == true && thisFrequency <= maxFrequency)
                {
                    // Any exception from the lookup, such as an index outside a list, makes both
                    // fields fall back to the default table for this point, and the failure is
                    // written to the service log.
                    try
                    {
                        (*thisSettingsInfo).FlatnessAtten = GetEEPROMOutputAtten(thisFrequency, ptPowerLevel, 2);
                        (*thisSettingsInfo).FlatnessAtten2 = GetEEPROMOutputAtten(thisFrequency, ptPowerLevel, 1);

                    }
                    catch (Exception)
                    {
                        (*thisSettingsInfo).FlatnessAtten = DefaultOutputPowerAtten(thisFrequency, ptPowerLevel);
                        (*thisSettingsInfo).FlatnessAtten2 = DefaultOutputPowerAtten(thisFrequency, ptPowerLevel);
                      BrireZo.ManagedServiceLog.GetInstance().WriteErrorFromSource(BrireZo.ManagedServiceLog.LogSources.LibraryInterface, "Power cal application failed for frequency : " + thisFrequency.ToString() 
                                    + "Reverting back to default power cal");
                    }
                }
                else
                {
                    (*thisSettingsInfo).FlatnessAtten = DefaultOutputPowerAtten(thisFrequency, ptPowerLevel);
                    (*thisSettingsInfo).FlatnessAtten2 = DefaultOutputPowerAtten(thisFrequency, ptPowerLevel);
                }
            }
        }

        /// <summary>
        /// For each tuning-table entry, turns the offset FR1OS[i] into a reference word set (NRWC,
        /// NRFC, DRFC) and records the frequency error FR1CAE[i] those words give; SetupPresteerDac
        /// reads FR1CAE, so this must run before it. For FR1OS 0 the words are 104, 0 and 1, and
        /// FRD = 2600 / 104 = 25, so FR1CAE is 0.
        /// </summary>
        private void GetCalData()
        {

            int i;
            int FrDA;
            double FRD, FOSC, DRFF;
            double DFRF, FOSC2;

            for (i = 0; i < NUM_VT_DAC_VALs; i++)
            {
                FrDA = (int)FR1OS[i];
                DRFF = NRWH;
                // Rounds the offset and negates it, so 2399 becomes -2399, and FOSC is 25 MHz
                // shifted by that many Hz.
                DFRF = -(int)(0.5 + FrDA);
                FOSC = FR1N + (DFRF / 1E+06);
                // A zero offset would make the denominator below equal 104 * 25 - 2600 = 0, so it
                // is handled separately with modulus 1.
                if (DFRF == 0.0)
                {
                    FOSC2 = 1.0; DRFF = NRWH;
                }
                else
                {
                    FOSC2 = (int)(0.5 + ((FOSC * DFRF) / ((DRFF * FOSC) - FOSC3)));
                }
                // A negative offset borrows one from the integer word: NRWL 103 with fraction
                // FOSC2 + DFRF equals 104 + DFRF / FOSC2. For FR1OS 2399, FOSC2 rounds to 240362,
                // the words become 103, 237963 and 240362, and FR1CAE comes out at about 2399.5
                // Hz.
                if (DFRF < 0.0)
                {
                    DRFF = NRWL;
                    DFRF = FOSC2 + DFRF;
                }
                NRWC[i] = DRFF;
                NRFC[i] = DFRF;
                DRFC[i] = FOSC2;
                FRD = ((FOSC3 * DRFC[i]) / ((NRWC[i] * DRFC[i]) + NRFC[i]));
                FR1CAE[i] = ((FRD - FR1N) * 1E+06);//This is the difference in the Estimated Frequency due to VT Tuning
            }

        }

        //Computes the VTDAC Tuning Word for a given Fs difference dFR1D
        //This will be used to figure out what the VTDAC is, when a Differential Compensation Frequency is calculated
        private int SetupPresteerDac(double dFR1D)
        {
            // Finds the table pair with FR1CAE[x] < dFR1D <= FR1CAE[x-1] and interpolates the DAC
            // code linearly between FRDAC[x-1] and FRDAC[x], rounding and clamping to 0..1023. If
            // FR1CAE[4] were 500 and FR1CAE[5] were 0, a dFR1D of 250 gives a slope of (388 - 430)
            // / 500 = -0.084 and a code of (int)(0.5 - 21 + 430) = 409.
            int x = 0;
            double y, z;
            int a1 = 0;
            int HiValue = 0, LoValue = 0;

            for (x = 1; x < NUM_VT_DAC_VALs; x++)
            {
                // The search compares against values truncated to int; the interpolation below
                // uses the full doubles.
                HiValue = (int)FR1CAE[x];
                LoValue = (int)FR1CAE[x - 1];
                if (dFR1D > HiValue && dFR1D <= LoValue)
                    break;
            }
            // Re-tested because the loop can also end without a match, which leaves x at 11 with
            // the last pair loaded.
            if (dFR1D > HiValue && dFR1D <= LoValue)
            {
                y = (FRDAC[x - 1] - FRDAC[x]) / (FR1CAE[x - 1] - FR1CAE[x]);
                z = FRDAC[x] - (y * FR1CAE[x]);
                a1 = (int)(0.5 + (dFR1D * y) + z);
                // Codes run from 0 to 1023, and interpolated results outside that range are
                // clamped.
                if (a1 < 0)
                {
                    a1 = 0;
                }
                if (a1 > 1023)
                {
                    a1 = 1023;
                }
            }
            else if (dFR1D > FR1CAE[0])
            {
                // Offsets above the first entry map to code 0 and offsets below the last entry map
                // to 1023, matching FRDAC rising as FR1CAE falls.
                a1 = 0;
            }
            else if (dFR1D < FR1CAE[NUM_VT_DAC_VALs - 1])
            {
                a1 = 1023;
            }
            return a1;
        }
        
        /// <summary>
        /// Writes Powercal.txt in the common application data folder: START, an availability line
        /// when the stamp is valid, each port's coefficients one per line, then END. Values above
        /// 400, read as short, get an out-of-range marker, and a null or empty list writes a NOT
        /// AVAILABLE line instead.
        /// </summary>
        private void WritePowerCalCoefficients(PowerCalStamp_HW pcTimeStamp)
        {
            string FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Powercal.txt";
            // Opened without append, so each call replaces the previous dump.
            System.IO.StreamWriter sWritetext = new System.IO.StreamWriter(FileName);

            String strLine = string.Empty;
            string timeStamp = string.Empty;

            sWritetext.WriteLine("START");
            if (pcTimeStamp.CalValidFlag == true)
            {
                timeStamp = "Power Cal Available! \r\nStart Frequency : " + pcTimeStamp.FreqRange.StartFrequency.ToString()
                + "\r\nStopFrequency : " + pcTimeStamp.FreqRange.StopFrequency.ToString();
                sWritetext.WriteLine(timeStamp);
            }

            if (AttenValues != null && AttenValues.Count > 0)
            {
                sWritetext.WriteLine("PORT1 CAL COEFFICIENTS");

                short value;
                foreach (ushort item in AttenValues)
                {
                    value = (short)item;
                    if (value > 400)
                    {
                        strLine = value.ToString() + "=======> OUT OF RANGE > 400";
                        sWritetext.WriteLine(strLine);
                    }
                    else
                    {
                        sWritetext.WriteLine(value.ToString());
                    }
                }
            }
            else
            {
                sWritetext.WriteLine("PORT1 CAL NOT AVAILABLE");
            }
            if (AttenValues2 != null && AttenValues2.Count > 0)
            {
                sWritetext.WriteLine("*********************************************");
                sWritetext.WriteLine("PORT2 CAL COEFFICIENTS");
                short value;
                foreach (ushort item in AttenValues2)
                {
                    value = (short)item;
                    if (value > 400)
                    {
                        strLine = value.ToString() + "=======> OUT OF RANGE > 400";
                        sWritetext.WriteLine(strLine);
                    }
                    else
                    {
                        sWritetext.WriteLine(value.ToString());
                    }
                }
            }
            else
            {
                sWritetext.WriteLine("PORT2 CAL NOT AVAILABLE");
            }
            sWritetext.WriteLine("END");
            sWritetext.Close();
        }
        /// <summary>
        /// Appends one block per call to PowercalCoefficientsApplied.txt, naming the source and
        /// both attenuations; values above 315, the largest entry in the default table, are marked
        /// out of range. ComputeFrequencyList deletes this file each time it reloads power cal, so
        /// the log restarts then.
        /// </summary>
        private void WritePowerCalCoefficientsApplied(double Frequency, uint atten1, uint atten2, bool bDefaultPowerCal)
        {

            String strLine = string.Empty;
            string timeStamp = string.Empty;
            string FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PowercalCoefficientsApplied.txt";
            // The true argument opens the file for appending and creates it when absent.
            System.IO.StreamWriter sWritetext = new System.IO.StreamWriter(FileName, true);

            sWritetext.WriteLine("*****************************************");
            if (bDefaultPowerCal == true)
            {
                sWritetext.WriteLine("Default Power Cal applied");
            }
            else
            {
                sWritetext.WriteLine("Power Cal from the flash applied");
            }

            if (atten1 > 315)
            {
                sWritetext.WriteLine("FrequencyMHz :" + Frequency.ToString() + " ;Attenuation : "
                                             + atten1.ToString() + "========> Out of range > 315");
            }

            else
            {
                sWritetext.WriteLine("FrequencyMHz :" + Frequency.ToString() + " ;Attenuation : "
                                              + atten1.ToString());
            }
            if (atten2 > 315)
            {
                sWritetext.WriteLine("FrequencyMHz :" + Frequency.ToString() + " ;Attenuation2 : "
                                       + atten2.ToString() + "========> Out of range > 315");
            }
            else
            {
                sWritetext.WriteLine("FrequencyMHz :" + Frequency.ToString() + " ;Attenuation2 : "
                                              + atten2.ToString());

            }
            sWritetext.WriteLine("*****************************************");
            sWritetext.Close();
        }


        /// <summary>
        /// Builds a linear sweep of NumberOfPoints points, starting at StartFrequency in MHz and
        /// advancing by FrequencyStep, clamped at StopFrequency, into _FrequencyList and
        /// DataBuffer. SweepDir chooses the stored direction and the port whose cal stamp is read.
        /// isIFCal sends every point to the default table, or to zero at the MAX levels.
        /// </summary>
        public void ComputeFrequencyList(double StartFrequency, double StopFrequency, double FrequencyStep,
                                 UInt32 NumberOfPoints, int HiRes, int Dithering, UInt16 SweepDir, bool isIFCal)
        {

            UInt16 detector = 0;
            int i = 0;
            int SweepNumberOfPoints = 0;

            double Increment;//double increments to deal with frequencies in between 1 and 100Hz
            double CurrentFrequency;

            _numFreqListPoints = (int)NumberOfPoints;

            // A fresh array is allocated on each call, so earlier results in _FrequencyList are
            // not kept; the byte count uses sizeof on the struct's unmanaged layout.
            _FrequencyList = new ComputedSettingsStruct[_numFreqListPoints];
            NumDataBufferBytes = _numFreqListPoints * sizeof(ComputedSettingsStruct);
            DataBuffer = new byte[NumDataBufferBytes];

            // Do one time stuff here
            if (PowerCalChanged == true)
            {
                // Cleared before the reads, so a failed read is not retried until PowerCalChanged
                // is set again.
                PowerCalChanged = false;

                // Port 1 power cal coefficient extraction for pwrSetCounter = 0
                HWLib.Instance.ReadPowerCalStamp((byte)(SweepDir == MEAS_DIR_FORWARD ? 1 : 2), ref m_pcTimeStamp);
                // The stamp above is read from port 1 for a forward sweep and from port 2
                // otherwise. calRead starts true only when both lists are already filled.
                bool calRead = (AttenValues.Count > 0 && AttenValues2.Count > 0);

                // The applied-coefficient log is deleted on every reload, so it holds only entries
                // written after that reload.
                string appliedFileName = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PowercalCoefficientsApplied.txt";
                if (System.IO.File.Exists(appliedFileName))
                    System.IO.File.Delete(appliedFileName);

                if (PowerCalTimeStamp.CalValidFlag == true)
                {
                    // calRead reflects only the last read that ran. If neither list was empty, it
                    // starts true and cal stays valid.
                    _bUsePowerCalUpto40GHz = (PowerCalTimeStamp.SensorID == SensorID_SC8268);
                    // Each list is read from flash only while it is empty, so a reload keeps lists
                    // already filled, including lists replaced by UpdateAttenuation.
                    if (AttenValues.Count == 0)
                        HWLib.Instance.ReadPowerCalFromEEPROM(ref calRead, ref AttenValues, 1);
                    if (AttenValues2.Count == 0)
                        HWLib.Instance.ReadPowerCalFromEEPROM(ref calRead, ref AttenValues2, 2);
                    // A failed read marks the stamp invalid, so the points in this build use the
                    // default table.
                    if (calRead == false)
                        m_pcTimeStamp.CalValidFlag = false;
                }

                if (showPowerCalAvailableDialog == true)
                {
                    string timeStamp = string.Empty;
                    if (PowerCalTimeStamp.CalValidFlag == true)
                    {
                        timeStamp = "Power Cal Available! \r\nStart Frequency : " + PowerCalTimeStamp.FreqRange.StartFrequency.ToString()
                                  + "\r\nStopFrequency : " + PowerCalTimeStamp.FreqRange.StopFrequency.ToString();
                    }
                    showPowerCalAvailableDialog = false;
                }

            }
            // End - DONE do one time stuff here
            ComputedSettingsStruct* thisSettingsInfo = null;
            // fixed pins the array for both the pointer walk and the byte copy; with zero points
            // the pointer is null, but no loop dereferences it.
            SweepNumberOfPoints = _numFreqListPoints;
            fixed (ComputedSettingsStruct* pData = _FrequencyList)
            {
                thisSettingsInfo = pData;
                // The three loops differ only in the Direction they store: SweepDir 3, and any
                // value other than 1, store MEAS_DIR_FORWARD, while SweepDir equal to
                // MEAS_DIR_FORWARD stores MEAS_DIR_REVERSE. PointNumber and Direction are set
                // before ComputeFromFrequency because it reads Direction.
                if (SweepDir == 3)
                {
                    detector = 0;
                    CurrentFrequency = StartFrequency;
                    Increment = 0;
                    for (i = 0; i < SweepNumberOfPoints; i++)
                    {
                        Increment = FrequencyStep;

                        (*thisSettingsInfo).PointNumber = detector;
                        (*thisSettingsInfo).Direction = MEAS_DIR_FORWARD;
                        // When per-point levels are set they override PowerLevel point by point;
                        // point 2, for example, reads bytes 8 to 11.
                        uint ptPowerLevel = PowerLevel;
                        if (powerLevelPerPoint != null)
                            ptPowerLevel = GetPowerPtPowerLevel(powerLevelPerPoint, i);

                        // For IF cal the flash lists are bypassed even when the stamp is valid.
                        if (isIFCal == false)
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, PowerCalTimeStamp.CalValidFlag, ptPowerLevel);
                        }
                        else //No interpolation for these cases
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, false, ptPowerLevel);
                        }
                        // With a single point the frequency is not stepped and the pointer stays
                        // on element 0.
                        if (SweepNumberOfPoints > 1) // To avoid overstepping of boundary while sweeping
                        {
                            CurrentFrequency += Increment;
                            // Rounding to six decimals stops repeated additions of a step such as
                            // 0.1 from building up binary rounding error beyond the sixth decimal.
                            CurrentFrequency = Math.Round((CurrentFrequency), 6);
                            // The last points are clamped to StopFrequency, so Start 1000, step
                            // 0.5 and Stop 1001 with four points give 1000, 1000.5, 1001 and 1001.
                            if (CurrentFrequency > StopFrequency)
                                CurrentFrequency = StopFrequency;
                            thisSettingsInfo++;
                        }
                        // detector is a ushort, so PointNumber counts modulo 65536.
                        detector++;
                    }
                }

                else if (SweepDir == MEAS_DIR_FORWARD)
                {
                    detector = 0;
                    CurrentFrequency = StartFrequency;
                    Increment = 0;
                    for (i = 0; i < SweepNumberOfPoints; i++)
                    {
                        Increment = FrequencyStep;

                        (*thisSettingsInfo).PointNumber = detector;
                        (*thisSettingsInfo).Direction = MEAS_DIR_REVERSE;
                        uint ptPowerLevel = PowerLevel;
                        if (powerLevelPerPoint != null)
                            ptPowerLevel = GetPowerPtPowerLevel(powerLevelPerPoint, i);

                        if (isIFCal == false)
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, PowerCalTimeStamp.CalValidFlag, ptPowerLevel);
                        }
                        else //No interpolation for these cases
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, false, ptPowerLevel);
                        }

                        if (SweepNumberOfPoints > 1) // To avoid overstepping of boundary while sweeping
                        {
                            CurrentFrequency += Increment;
                            CurrentFrequency = Math.Round((CurrentFrequency), 6);
                            if (CurrentFrequency > StopFrequency)
                                CurrentFrequency = StopFrequency;
                            thisSettingsInfo++;
                        }
                        detector++;
                    }
                }
                else
                {
                    detector = 0;
                    CurrentFrequency = StartFrequency;
                    Increment = 0;
                    for (i = 0; i < SweepNumberOfPoints; i++)
                    {
                        Increment = FrequencyStep;

                        (*thisSettingsInfo).PointNumber = detector;
                        (*thisSettingsInfo).Direction = MEAS_DIR_FORWARD;
                        uint ptPowerLevel = PowerLevel;
                        if (powerLevelPerPoint != null)
                            ptPowerLevel = GetPowerPtPowerLevel(powerLevelPerPoint, i);

                        if (isIFCal == false)
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, PowerCalTimeStamp.CalValidFlag, ptPowerLevel);
                        }
                        else //No interpolation for these cases
                        {
                            ComputeFromFrequency(CurrentFrequency, HiRes, Dithering, thisSettingsInfo, false, ptPowerLevel);
                        }
                        if (SweepNumberOfPoints > 1) // To avoid overstepping of boundary while sweeping
                        {
                            CurrentFrequency += Increment;
                            CurrentFrequency = Math.Round((CurrentFrequency), 6);
                            if (CurrentFrequency > StopFrequency)
                                CurrentFrequency = StopFrequency;
                            thisSettingsInfo++;
                        }
                        detector++;
                    }
                }
                // Copies the pinned array byte for byte into DataBuffer while it is still fixed,
                // giving NumDataBufferBytes bytes in point order.
                ComputedSettingsStruct* pValue;
                pValue = pData;
                byte* pAddress = (byte*)pValue;
                for (i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = pAddress[i];
                }
            }
        }

        /// <summary>
        /// Builds one point per entry of discreteFreqList, whose values are in Hz and are divided
        /// by 1E+06 before ComputeFromFrequency. The reload block reads the port 1 stamp whatever
        /// the direction. Unlike ComputeFrequencyList, it leaves the applied log and the dialog
        /// flag alone, and it stores every point as MEAS_DIR_FORWARD with Dithering 0.
        /// </summary>
        public void ComputeDiscreteFillFrequencyList(List<double> discreteFreqList, int HiRes, bool isIFCal)

        {
            int i = 0;
  
            // An empty input gives zero points, an empty array and an empty DataBuffer.
            _numFreqListPoints = discreteFreqList.Count;
            _FrequencyList = new ComputedSettingsStruct[_numFreqListPoints];

            // Do one time stuff here
            if (PowerCalChanged == true)
            {
                // Same one-time reload as in ComputeFrequencyList: lists are read only while
                // empty, and a failed read clears the stamp's CalValidFlag.
                PowerCalChanged = false;

                // Port 1 power cal coefficient extraction for pwrSetCounter = 0
                HWLib.Instance.ReadPowerCalStamp((byte)1, ref m_pcTimeStamp);
                bool calRead = (AttenValues.Count > 0 && AttenValues2.Count > 0);

                if (PowerCalTimeStamp.CalValidFlag == true)
                {
                    _bUsePowerCalUpto40GHz =(PowerCalTimeStamp.SensorID == SensorID_SC8268);
                    if (AttenValues.Count == 0)
                        HWLib.Instance.ReadPowerCalFromEEPROM(ref calRead, ref AttenValues, 1);
                    if (AttenValues2.Count == 0)
                        HWLib.Instance.ReadPowerCalFromEEPROM(ref calRead, ref AttenValues2, 2);
                    if (calRead == false)
                        m_pcTimeStamp.CalValidFlag = false;
                }
            }
            // End - DONE do one time stuff here

            ComputedSettingsStruct* thisSettingsInfo = null;

            fixed (ComputedSettingsStruct* pData = _FrequencyList)
            {
                thisSettingsInfo = pData;
                for (ushort detector = 0; detector < _numFreqListPoints; detector++)
                {
                    (*thisSettingsInfo).PointNumber = detector;
                    (*thisSettingsInfo).Direction = MEAS_DIR_FORWARD;
                    uint ptPowerLevel = PowerLevel;

                    if (powerLevelPerPoint != null)
                        ptPowerLevel = GetPowerPtPowerLevel(powerLevelPerPoint, detector);
                    if (isIFCal == false)
                    {
                        ComputeFromFrequency(discreteFreqList[detector] / 1E+06, HiRes, 0,
                            thisSettingsInfo, PowerCalTimeStamp.CalValidFlag, ptPowerLevel);
                    }
                    else //No interpolation for these cases
                    {
                        ComputeFromFrequency(discreteFreqList[detector] / 1E+06, HiRes, 0,
                                   thisSettingsInfo, false, ptPowerLevel);
                    }
                    // Advanced after every point, but the pointer past the last element is never
                    // dereferenced.
                    thisSettingsInfo++;
                }
                // The byte count and buffer are set after the points are filled, still inside the
                // fixed block, so the copy below can read the pinned array.
                NumDataBufferBytes = _numFreqListPoints * sizeof(ComputedSettingsStruct);
                DataBuffer = new byte[NumDataBufferBytes];
                ComputedSettingsStruct* pValue;
                pValue = pData;
                byte* pAddress = (byte*)pValue;
                for (i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = pAddress[i];
                }
            }
            // Prints the stored Frequency in Hz, one comma-prefixed line per point.
            if (bOutputDebugInfo == true)
            {
                System.Diagnostics.Trace.WriteLine("," + "Frequency ");
                for (i = 0; i < _numFreqListPoints; i++)
                {
                    System.Diagnostics.Trace.WriteLine("," + _FrequencyList[i].Frequency.ToString());
                }
            }
        }

        // For calculating a single phase settings from a multiplier
        public void ComputeSingleFrequency(double Frequency, int HiRes, int Dithering, UInt16 SweepDir)
        {

            // Builds a one-point list at Frequency MHz; with one point, stepping is skipped, so
            // the zero stop and step are never used. The result replaces _FrequencyList and
            // DataBuffer like any other list build, with IF cal off.
            uint NumberOfPoints = 1;
            ComputeFrequencyList(Frequency, 0.0, 0.0, NumberOfPoints, HiRes, Dithering, SweepDir, false);
                
        }

        /// <summary>
        /// Reads the four bytes at point * 4 as a uint in machine byte order, matching
        /// GenerateIntByteArray; point 2 uses bytes 8 to 11. A null array, a negative point or an
        /// offset past the end keeps PowerLevel.
        /// </summary>
        private uint GetPowerPtPowerLevel(byte[] segPowerLevelpp, int point)
        {
            uint ptPowerLevel = PowerLevel;
            int byteOffset = point * 4;
            if (segPowerLevelpp != null && byteOffset >= 0 && byteOffset + 4 <= segPowerLevelpp.Length)
            {
                byte[] levelBytes = new byte[4];
                Array.Copy(segPowerLevelpp, byteOffset, levelBytes, 0, 4);
                ptPowerLevel = BitConverter.ToUInt32(levelBytes, 0);
            }
            return ptPowerLevel;
        }

        /// <summary>
        /// Returns arySize copies of value's four bytes, the layout PowerLevelPerPoint expects: an
        /// arySize of 3 gives 12 bytes, and 0 gives an empty array.
        /// </summary>
        public byte[] GenerateIntByteArray(uint arySize, uint value)
        {
            byte[] valueBytes = BitConverter.GetBytes(value);
            byte[] byteArray = new byte[arySize * 4];
            int index = 0;
            int offset = 0;
            while (index < arySize)
            {
                Buffer.BlockCopy(valueBytes, 0, byteArray, offset, 4);
                index++;
                offset += 4;
            }
            return byteArray;
        }

        /// <summary>
        /// Builds the list over every factory calibration frequency in Hz through
        /// ComputeDiscreteFillFrequencyList; NumberOfPointsInList is set to NumFactoryCalPoints,
        /// while the list length follows the frequency array.
        /// </summary>
        public void ComputeCalibrationFrequencyList(ref int NumberOfPointsInList, int HiRes, int Dithering, bool isIFCal)
        {
            double[] calFrequencies = _vnaConfig.FactoryCalFrequencyList;
            NumberOfPointsInList = _vnaConfig.NumFactoryCalPoints;
            // Copies the array into a List because the discrete builder takes a List<double>.
            List<double> calFreqList = new List<double>(calFrequencies.GetLength(0));
            calFreqList.AddRange(calFrequencies);
            ComputeDiscreteFillFrequencyList(calFreqList, HiRes, isIFCal);
            if (bOutputDebugInfo == true)
            {
                System.Diagnostics.Trace.WriteLine("," + "Frequency ");
                for (int i = 0; i < _numFreqListPoints; i++)
                {
                    System.Diagnostics.Trace.WriteLine("," + _FrequencyList[i].Frequency.ToString());
                }
            }
        }

        #region PowerCalCode
        // powerCalValues takes in the values for k155 i.e. after factory cal but before stretching done
        public void UpdateAttenuation(ref List<ushort> powerCalValues, int portNum)
        {
            // For each index below twice the factory point count, logs the new value beside the
            // current one, then makes the caller's list the static list for that port. Both lists
            // need at least that many entries, or an ArgumentOutOfRangeException leaves the old
            // list in place. Port numbers other than 1 and 2 only create the folder.
            int duplicatedCalValuesCount = VnaConfiguration.Instance.FactoryCalFrequencyList.Length * 2;
            int factoryCalPointsCount = VnaConfiguration.Instance.FactoryCalFrequencyList.Length;
            int indexpowercalvalues = 0;
            int indexFactoryCalPoints = 0;

            // Creates the log folder if it is missing; each call overwrites the port log files.
            System.IO.Directory.CreateDirectory(@"C:\Temp");
            if (portNum == 1)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\Temp\PowerCalValues_Port1.txt"))
                {
                    indexpowercalvalues = 0;
                    indexFactoryCalPoints = 0;
                    while (indexpowercalvalues < duplicatedCalValuesCount)
                    {
                        // Wraps the frequency index, so with N factory points, entries N to 2N - 1
                        // reuse the frequencies of the first block.
                        if (indexFactoryCalPoints == factoryCalPointsCount)
                            indexFactoryCalPoints = 0;

                        sw.WriteLine("Index : {0}       Frequency : {1}   New Cal Attenuation : {2}    Original Attenuation : {3}", indexpowercalvalues, VnaConfiguration.Instance.FactoryCalFrequencyList[indexFactoryCalPoints], 
                                                                                                       powerCalValues[indexpowercalvalues], AttenValues[indexpowercalvalues]);
                        indexpowercalvalues++;
                        indexFactoryCalPoints++;
                    }
                    sw.Close();
                }
                // The static field now refers to the caller's list object, so later changes the
                // caller makes show up in the attenuation lookups.
                AttenValues = powerCalValues;
            }
            else if (portNum == 2)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\Temp\PowerCalValues_Port2.txt"))
                {
                    indexpowercalvalues = 0;
                    indexFactoryCalPoints = 0;
                    while (indexpowercalvalues < duplicatedCalValuesCount)
                    {
                        if (indexFactoryCalPoints == factoryCalPointsCount)
                            indexFactoryCalPoints = 0;

                        sw.WriteLine("Index : {0}       Frequency : {1}   New Cal Attenuation : {2}    Original Attenuation : {3}", indexpowercalvalues, VnaConfiguration.Instance.FactoryCalFrequencyList[indexFactoryCalPoints],
                                                                                                       powerCalValues[indexpowercalvalues], AttenValues2[indexpowercalvalues]);
                        indexpowercalvalues++;
                        indexFactoryCalPoints++;
                    }
                    sw.Close();
                }
                AttenValues2 = powerCalValues;
            }
            
        }
        #endregion PowerCalCode
        /// <summary>
        /// Get the standard default output power values
        /// </summary>
        ///<param name="FreqMHz">,Frequency in MHZ</param>       
        ///<returns>Returns the standard output power in actual attenuator setting</returns> 
        public uint DefaultOutputPowerAtten(double FreqMHz, uint OutputPowerLevel, int portNumber)
        {
            // portNumber is ignored; this three-argument form matches the GetFlatnessValue
            // delegate.
            return (DefaultOutputPowerAtten(FreqMHz, OutputPowerLevel));
        }
        /// <summary>
        /// Get the standard default output power values
        /// </summary>
        ///<param name="FreqMHz">,Frequency in MHZ</param>        
        ///<returns>Returns the standard output power in actual attenuator setting</returns>
        public uint DefaultOutputPowerAtten(double FreqMHz, uint OutputPowerLevel)
        {
            //Frequency vs low and high power attenuator arrays
            double[,] HdrPwer ={
                                    { 1.0, 50, 230 },
                                    { 2.0, 100, 275 },
                                    { 3.0, 110, 280 },
                                    { 10.000001, 60, 230 },
                                    { 137.500001, 70, 240 },
                                    { 2200.000001, 75, 245 },
                                    { 3010.526316, 90, 250 },
                                    { 4052.631579, 80, 240 },
                                    { 4284.210526, 40, 200 },
                                    { 4400.000001, 120, 290 },
                                    { 4502.857143, 150, 315 },
                                    { 4708.571429, 160, 315 },
                                    { 5531.428572, 170, 315 },
                                    { 6560, 150, 315 },
                                    { 7074.285714, 110, 270 },
                                    { 7485.714285, 65, 250 },
                                    { 7794.285714, 30, 220 },
                                    { 8000.000001, 0, 150 },
                                    {10000.000001, 20, 150 },
                                    {16000.000001, 0, 120 },
                                    {20000.000001, 60, 150 },
                                    {26500, FR1N, 150 },
                                    { 30000.000001, 10, 150 },
                                    { 31000.000001, 0, 150 },
                                    { 35200.000001, 0, 100 }
                                    
	                            };


            // Each row of HdrPwer holds a starting frequency in MHz, the attenuation for HIGH and
            // IFCAL_HIGH, and the attenuation for every other level. The result comes from the
            // last row whose frequency is at or below FreqMHz: 100 MHz falls between 10.000001 and
            // 137.500001, so row 3 gives 60 or 230, and 5000 MHz gives row 11, which is 160 or
            // 315.
            int bandIndex = 0;
            int atten_val_min = 1, atten_val_max = 2;
            int k = HdrPwer.GetLength(0);

            // At or above the last row's 35200.000001 MHz the last row applies; below the first
            // row's 1.0 MHz the first row is used.
            if (HdrPwer[k - 1, 0] <= FreqMHz)
            {
                bandIndex = k;
            }
            else
            {
                bandIndex = 0;
                // Stops at the first row above FreqMHz; the check above guarantees such a row
                // exists, so the scan stays inside the table.
                while (HdrPwer[bandIndex, 0] <= FreqMHz)
                {
                    bandIndex = bandIndex + 1;
                }
            }

            // Only HIGH and IFCAL_HIGH take the middle column; LOW, HIGH_CUSTOM, IFCAL_LOW and any
            // other code take the last column.
            if (OutputPowerLevel == OUTPUT_POWER_HIGH || OutputPowerLevel == OUTPUT_POWER_IFCAL_HIGH)
            {
                atten_val_max = 1;

                // For HIGH, a request between 26500 and 30000.000001 MHz lands on the row whose
                // middle entry is FR1N, so it returns 25.
                if (bandIndex == 0)
                {
                    return (uint)HdrPwer[0, atten_val_min];

                }
                else if (bandIndex >= k)
                {
                    return (uint)HdrPwer[k - 1, atten_val_min];
                }
                else if (HdrPwer[bandIndex, 0] == FreqMHz)
                {
                    bandIndex = bandIndex - 1;
                    return (uint)HdrPwer[bandIndex, atten_val_min];
                }
                else
                {
                    bandIndex = bandIndex - 1;
                    // Both remaining branches return the row before bandIndex, and the double is
                    // truncated to uint.
                    return (uint)HdrPwer[bandIndex, atten_val_min];
                }

            }
            else
            {
                atten_val_max = 2;
                if (bandIndex == 0)
                {
                    return (uint)HdrPwer[0, atten_val_max];
                }
                else if (bandIndex >= k)
                {
                    return (uint)HdrPwer[k - 1, atten_val_max];
                }
                else if (HdrPwer[bandIndex, 0] == FreqMHz)
                {
                    bandIndex = bandIndex - 1;
                    return (uint)HdrPwer[bandIndex, atten_val_max];
                }
                else
                {
                    bandIndex = bandIndex - 1;
                    return (uint)HdrPwer[bandIndex, atten_val_max];
                }
            }

        }

        public uint Attenuation
        {
            get { return _attenuation; }
            set { _attenuation = value; }
        }

        public CalStatusState CalValidity
        {
            get { return _calvalidity; }
            set { _calvalidity = value; }
        }
        /// <summary>
        /// Matches both GetEEPROMOutputAtten and the three-argument DefaultOutputPowerAtten, so
        /// AttenDelegate can point at either source.
        /// </summary>
        public delegate uint GetFlatnessValue(double freqInMHz, uint powerLevel, int portNumber);

        /// <summary>
        /// This function is responsible for applying the power cal data which is already read from the EEPROm of the machine
        /// </summary>
        /// <param name="freqInMHz"></param>
        /// <param name="powerLevel"></param>
        /// <returns></returns>
        private uint GetEEPROMOutputAtten(double freqInMHz, uint powerLevel, int portNumber)
        {
            // Looks up the flash attenuation for a frequency in MHz by comparing it in Hz against
            // the factory calibration frequencies and interpolating between neighbouring list
            // entries. Requests at or below 10 MHz use the entry whose frequency equals 10.000001
            // MHz, and exceptions are rethrown to the caller.
            double[] frequencyList = _vnaConfig.FactoryCalFrequencyList;
            int indexFrequency = 0;
            ushort modifiedAtten = 70;
            int ArrayValueStartforMidPowerLevel = 0;
            int LastElement = 0;
            try
            {
                // Only OUTPUT_POWER_HIGH reads the first block; any other level starts at half of
                // AttenValues' count, and that offset is applied to port 2's list as well.
                if (powerLevel == OUTPUT_POWER_HIGH)
                {
                    ArrayValueStartforMidPowerLevel = 0;
                }
                else
                {
                    ArrayValueStartforMidPowerLevel = (AttenValues.Count / 2);
                }

                //Replacing the values with the the calibration data
                //This functions checks the frequency position and array them
                //incrementing/decrementing the tunning words as per frequency

                indexFrequency = 0;
                // indexFrequency becomes the first factory point at or above the request; a
                // request above every point is held at the last index.
                for (indexFrequency = 0; indexFrequency < frequencyList.Length; indexFrequency++)
                {
                    if ((freqInMHz*MHZ) <= frequencyList[indexFrequency])
                        break;
                }
                if (indexFrequency > (frequencyList.Length - 1))
                {
                    indexFrequency = frequencyList.Length - 1;
                }
                LastElement = 0;

                // Finds the factory point whose frequency, converted to MHz, is exactly 10.000001.
                for (LastElement = 0; LastElement < frequencyList.Length; LastElement++)
                {
                    if (Math.Abs((frequencyList[LastElement] / MHZ) - 10.000001) <= 0)
                        break;
                }
                // At 10 MHz or below, the value is taken without interpolation from the block
                // entry at that point.
                if (freqInMHz <= 10 && portNumber == 1)
                    modifiedAtten = AttenValues[ArrayValueStartforMidPowerLevel + LastElement];
                else if (freqInMHz <= 10 && portNumber == 2)
                    modifiedAtten = AttenValues2[ArrayValueStartforMidPowerLevel + LastElement];
                else if ((Math.Abs((freqInMHz*MHZ) - frequencyList[indexFrequency]) < 0 && portNumber == 1) || freqInMHz > 26400)
                    modifiedAtten = AttenValues[ArrayValueStartforMidPowerLevel + indexFrequency - (freqInMHz > 26400 ? 1 : 0)];
                else if ((Math.Abs((freqInMHz*MHZ) - frequencyList[indexFrequency]) < 0 && portNumber == 2) || freqInMHz > 26400)
                    modifiedAtten = AttenValues2[ArrayValueStartforMidPowerLevel + indexFrequency - (freqInMHz > 26400 ? 1 : 0)];
                else
                {
                    // Otherwise the value is interpolated linearly between the point before
                    // indexFrequency and indexFrequency; deltaF is a double, so the slope is not
                    // an integer division. With points at 1e9 and 2e9 Hz holding 100 and 140, a
                    // 1500 MHz request gives 100 + 40 / 1e9 * 0.5e9 = 120, truncated to ushort.
                    double deltaF = frequencyList[indexFrequency] - frequencyList[indexFrequency - 1];
                    if (portNumber == 1)
                    {

                        int deltaPower = AttenValues[ArrayValueStartforMidPowerLevel + indexFrequency] - AttenValues[ArrayValueStartforMidPowerLevel + indexFrequency - 1];

                        double mslope = (deltaPower / deltaF);
                        double C1 = frequencyList[indexFrequency - 1];
                        double C2 = AttenValues[ArrayValueStartforMidPowerLevel + indexFrequency - 1];

                        modifiedAtten = (ushort)((mslope * ((freqInMHz*MHZ) - frequencyList[indexFrequency - 1])) + AttenValues[ArrayValueStartforMidPowerLevel + indexFrequency - 1]);
                    }
                    else
                    {
                        int deltaPower = AttenValues2[ArrayValueStartforMidPowerLevel + indexFrequency] - AttenValues2[ArrayValueStartforMidPowerLevel + indexFrequency - 1];

                        double mslope = (deltaPower / deltaF);

                        double C1 = frequencyList[indexFrequency - 1];
                        double C2 = AttenValues2[ArrayValueStartforMidPowerLevel + indexFrequency - 1];

                        modifiedAtten = (ushort)((mslope * ((freqInMHz*MHZ) - frequencyList[indexFrequency - 1])) + AttenValues2[ArrayValueStartforMidPowerLevel + indexFrequency - 1]);
                    }

                }
            }
            catch (Exception)
            {
                // Rethrows unchanged: ComputeFromFrequency catches it and falls back to the
                // default table, while PrepareForPowerCal lets it propagate.
                throw;
            }
            return modifiedAtten;

        }


        /// <summary>
        /// Points the static AttenDelegate at either the default table or the flash lookup, bound
        /// to this instance.
        /// </summary>
        public void EstablishAttenInterpolationDelegate(bool useDefault)
        {
            if (useDefault == true)
            {
                AttenDelegate = new GetFlatnessValue(DefaultOutputPowerAtten);
            }
            else
            {
                AttenDelegate = new GetFlatnessValue(GetEEPROMOutputAtten);
            }

        }

        /// <summary>
        /// Stores one attenuation in Attenuation, taken from the flash lists or the default table.
        /// Unlike ComputeFromFrequency, there is no fallback if the flash lookup throws, and the
        /// MAX levels are not zeroed here.
        /// </summary>
        public void PrepareForPowerCal(double freqInMHz, uint powerLevel, int portNumber, bool isPowerCalAvailable)
        {
            if (isPowerCalAvailable == true)
                Attenuation = GetEEPROMOutputAtten(freqInMHz, powerLevel, portNumber);
            else
                Attenuation = DefaultOutputPowerAtten(freqInMHz, powerLevel, portNumber);
        }

    } // End FreqListComputation
}
