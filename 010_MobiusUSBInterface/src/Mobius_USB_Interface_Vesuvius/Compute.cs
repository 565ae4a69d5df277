/*
 * Turns a list of sweep frequencies into per-point hardware settings and packs them into a byte
 * buffer. ComputeFrequencyList walks the points, calls ComputeFromFrequency for each one, and then
 * copies the raw memory of the resulting ComputedSettingsStruct array into DataBuffer. The private
 * helpers map an oscillator value to a pre-steer DAC code by straight-line interpolation over the
 * VTDac tables, pick gain and divider codes from fixed threshold ladders, split a ratio into whole
 * and fractional parts, and set band-mode flags. The VTDac tables are loaded from VTDacCalData at
 * construction and can be replaced through UpdateVTDACs, while dLastFOSC_Settings is state shared
 * across points and cleared before each sweep pass.
 */
using System;

namespace Mobius_USB_Interface_Vesuvius
{
    public partial class Compute : IDisposable
    {
        // Constants
        private const int MAX_NUM_SPUR_FREQUENCIES = 165;
        private const int NUM_VT_DACs = 7;
        public const uint GHZ = 1000000000;
        public const uint MHZ = 1000000;
        public const uint KHZ = 1000;
        public const uint HZ = 1;
        /// <summary>
        /// Direction codes. FORWARD_REVERSE_SWEEP is never passed on per point:
        /// ComputeFrequencyList splits it into a forward pass and then a reverse pass.
        /// </summary>
        public const UInt16 FORWARD_SWEEP = 1;
        public const UInt16 REVERSE_SWEEP = 2;
        public const UInt16 FORWARD_REVERSE_SWEEP = 3;
        private const int TRUE = 1 == 1 ? -1 : 0;  //should be -1 for C# (don't know why, from a VB legacy)
        private const int FALSE = 0;
        private const int FOSC_1 = 0;
        private const int FOSC_2 = 1;
        private const int FOSC_3 = 2;

        /// <summary>
        /// Kept in step with FrequencyList so that NumDataBufferBytes always equals point count
        /// times the struct size.
        /// </summary>
        private int NumFreqListPoints;
        private int NumDataBufferBytes;

        public ComputedSettingsStruct[] FrequencyList;
        public Byte[] DataBuffer;

        private double m_dSH_EnableLimit;

        /// <summary>
        /// Writes built-in table values and then at once overwrites every entry from VTDacCalData,
        /// so the values that survive are whatever VTDacCalData holds when the constructor runs.
        /// </summary>
        private void InitVTDACs()
        {
            VTDac1[0] = 30; VTDac1[1] = 149; VTDac1[2] = 268; VTDac1[3] = 362; VTDac1[4] = 456; VTDac1[5] = 581; VTDac1[6] = 763;
            VTDac2[0] = 60; VTDac2[1] = 273; VTDac2[2] = 466; VTDac2[3] = 568; VTDac2[4] = 697; VTDac2[5] = 0; VTDac2[6] = 0;
            VTDac3[0] = 30; VTDac3[1] = 149; VTDac3[2] = 268; VTDac3[3] = 362; VTDac3[4] = 456; VTDac3[5] = 581; VTDac3[6] = 763;
            UpdateVTDACs(VTDacCalData);
        }

        /// <summary>
        /// Copies all seven entries of each of the three tables, casting each to uint. New values
        /// take effect on the next interpolation call; lists already computed are not recomputed.
        /// </summary>
        public void UpdateVTDACs(Mobius_USB_Interface.VTDAC_CAL_Data VTDAC_cal_data)
        {
            unsafe
            {
                VTDac1[0] = (uint)VTDAC_cal_data.VTDac1[0];
                VTDac1[1] = (uint)VTDAC_cal_data.VTDac1[1];
                VTDac1[2] = (uint)VTDAC_cal_data.VTDac1[2];
                VTDac1[3] = (uint)VTDAC_cal_data.VTDac1[3];
                VTDac1[4] = (uint)VTDAC_cal_data.VTDac1[4];
                VTDac1[5] = (uint)VTDAC_cal_data.VTDac1[5];
                VTDac1[6] = (uint)VTDAC_cal_data.VTDac1[6];

                VTDac2[0] = (uint)VTDAC_cal_data.VTDac2[0];
                VTDac2[1] = (uint)VTDAC_cal_data.VTDac2[1];
                VTDac2[2] = (uint)VTDAC_cal_data.VTDac2[2];
                VTDac2[3] = (uint)VTDAC_cal_data.VTDac2[3];
                VTDac2[4] = (uint)VTDAC_cal_data.VTDac2[4];
                VTDac2[5] = (uint)VTDAC_cal_data.VTDac2[5];
                VTDac2[6] = (uint)VTDAC_cal_data.VTDac2[6];

                VTDac3[0] = (uint)VTDAC_cal_data.VTDac3[0];
                VTDac3[1] = (uint)VTDAC_cal_data.VTDac3[1];
                VTDac3[2] = (uint)VTDAC_cal_data.VTDac3[2];
                VTDac3[3] = (uint)VTDAC_cal_data.VTDac3[3];
                VTDac3[4] = (uint)VTDAC_cal_data.VTDac3[4];
                VTDac3[5] = (uint)VTDAC_cal_data.VTDac3[5];
                VTDac3[6] = (uint)VTDAC_cal_data.VTDac3[6];
            }
        }

       
        /// <summary>
        /// Seven breakpoints per table, one DAC code per frequency breakpoint used by the
        /// interpolation helpers. These field initializers run before the constructor body, so
        /// InitVTDACs can write into them.
        /// </summary>
        uint[] VTDac1 = new uint[NUM_VT_DACs];

        uint[] VTDac2 = new uint[NUM_VT_DACs];

        uint[] VTDac3 = new uint[NUM_VT_DACs];

        public Mobius_USB_Interface.VTDAC_CAL_Data VTDacCalData = new Mobius_USB_Interface.VTDAC_CAL_Data();

        /// <summary>
        /// Three slots of history that must reflect the last computed point; ComputeFrequencyList
        /// zeroes them before each pass.
        /// </summary>
        double[] dLastFOSC_Settings = new double[3];

        /// <summary>
        /// InitVTDACs must run first so the tables are filled before any list is computed. The byte
        /// count is sized here but the buffers themselves are only allocated in
        /// ComputeFrequencyList.
        /// </summary>
        public unsafe Compute(UInt32 NumberOfPoints)
        {
            InitVTDACs();

            this.NumFreqListPoints = 0;
            this.NumFreqListPoints = (int)NumberOfPoints;

            this.NumDataBufferBytes = this.NumFreqListPoints * sizeof(ComputedSettingsStruct);
            this.dLastFOSC_Settings[0] = 0.0;
            this.dLastFOSC_Settings[1] = 0.0;
            this.dLastFOSC_Settings[2] = 0.0;
            this.m_dSH_EnableLimit = 1.0;
        }

        public int NumberOfBytesInList()
        {
            return this.NumDataBufferBytes;
        }

        /// <summary>
        /// Stores the value as given with no range check; the constructor default is 1.0.
        /// </summary>
        public void SetSH_EnableLimit(double dLimit)
        {
            this.m_dSH_EnableLimit = dLimit;
        }

        /// <summary>
        /// Finds the segment of VTDac1 that brackets FOSC1 (breakpoints 1500 to 3000 in steps of
        /// 250) and interpolates linearly between its two end codes. Values below 1500 or above
        /// 3000 extrapolate along the end segments. Example with codes 268 and 362 at 2000 and
        /// 2250: FOSC1 = 2100 gives slope 0.376, intercept -484, and a code of 306.
        /// </summary>
        private unsafe void ComputePLLGainAndPreSteerDAC(uint FOSC1, uint* VT1DAC, uint R1, uint* G1)
        {
            uint upper, lower;
            uint upperDAC, lowerDAC;
            var slope = default(double);
            var intercept = default(double);
            if (FOSC1 > 2750)
            {
                upper = 3000;
                lower = 2750;
                upperDAC = VTDac1[6];
                lowerDAC = VTDac1[5];
            }
            else if (FOSC1 > 2500)
            {
                upper = 2750;
                lower = 2500;
                upperDAC = VTDac1[5];
                lowerDAC = VTDac1[4];
            }
            else if (FOSC1 > 2250)
            {
                upper = 2500;
                lower = 2250;
                upperDAC = VTDac1[4];
                lowerDAC = VTDac1[3];
            }
            else if (FOSC1 > 2000)
            {
                upper = 2250;
                lower = 2000;
                upperDAC = VTDac1[3];
                lowerDAC = VTDac1[2];
            }
            else if (FOSC1 > 1750)
            {
                upper = 2000;
                lower = 1750;
                upperDAC = VTDac1[2];
                lowerDAC = VTDac1[1];
            }
            else
            {
                upper = 1750;
                lower = 1500;
                upperDAC = VTDac1[1];
                lowerDAC = VTDac1[0];
            }

            // Slope and intercept give the line through (lower, lowerDAC) and (upper, upperDAC);
            // adding 0.5 before the cast rounds to nearest.
            slope = ((double)upperDAC - (double)lowerDAC) / ((double)upper - (double)lower);
            intercept = lowerDAC - slope * lower;
            *VT1DAC = (uint)(0.5 + (double)FOSC1 * slope + intercept);

            // Caps the code at 1023 so it stays within the DAC's range.
            if (*VT1DAC < 0)
            {
                *VT1DAC = 0;
            }
            else if (*VT1DAC > 1023)
            {
                *VT1DAC = 1023;
            }


            // Gain ladder is not monotonic: 11 below 1631, falling to 6 between 1869 and 2377,
            // then rising to 15 above 2980. Each test is strictly greater-than, so a value equal
            // to a threshold takes the lower step's code.
            if (FOSC1 > 2980)
            {
                *G1 = 15;
            }
            else if (FOSC1 > 2951)
            {
                *G1 = 14;
            }
            else if (FOSC1 > 2881)
            {
                *G1 = 13;
            }
            else if (FOSC1 > 2806)
            {
                *G1 = 12;
            }
            else if (FOSC1 > 2727)
            {
                *G1 = 10;
            }
            else if (FOSC1 > 2645)
            {
                *G1 = 9;
            }
            else if (FOSC1 > 2557)
            {
                *G1 = 8;
            }
            else if (FOSC1 > 2377)
            {
                *G1 = 7;
            }
            else if (FOSC1 > 1868)
            {
                *G1 = 6;
            }
            else if (FOSC1 > 1748)
            {
                *G1 = 7;
            }
            else if (FOSC1 > 1630)
            {
                *G1 = 9;
            }
            else
            {
                *G1 = 11;
            }
        }

        /// <summary>
        /// Same interpolation and gain ladder as the first PLL helper, but reading the VTDac3
        /// table, so the two loops can be calibrated independently.
        /// </summary>
        private unsafe void ComputePLL2GainAndPreSteerDAC(uint FOSC3, uint* VT3DAC, uint R3, uint* G3)
        {
            uint upper,lower;
            uint upperDAC, lowerDAC;
            double slope,intercept;

            if (FOSC3 > 2750)
            {
                upper = 3000;
                lower = 2750;
                upperDAC = VTDac3[6];
                lowerDAC = VTDac3[5];
            }
            else if (FOSC3 > 2500)
            {
                upper = 2750;
                lower = 2500;
                upperDAC = VTDac3[5];
                lowerDAC = VTDac3[4];
            }
            else if (FOSC3 > 2250)
            {
                upper = 2500;
                lower = 2250;
                upperDAC = VTDac3[4];
                lowerDAC = VTDac3[3];
            }
            else if (FOSC3 > 2000)
            {
                upper = 2250;
                lower = 2000;
                upperDAC = VTDac3[3];
                lowerDAC = VTDac3[2];
            }
            else if (FOSC3 > 1750)
            {
                upper = 2000;
                lower = 1750;
                upperDAC = VTDac3[2];
                lowerDAC = VTDac3[1];
            }
            else
            {
                upper = 1750;
                lower = 1500;
                upperDAC = VTDac3[1];
                lowerDAC = VTDac3[0];
            }

            slope = ((double)upperDAC - (double)lowerDAC) / ((double)upper - (double)lower);
            intercept = lowerDAC - slope * lower;
            *VT3DAC = (uint)(0.5 + FOSC3 * slope + intercept);

            if (*VT3DAC < 0)
            {
                *VT3DAC = 0;
            }
            else if (*VT3DAC > 1023)
            {
                *VT3DAC = 1023;
            }


            if (FOSC3 > 2980)
            {
                *G3 = 15;
            }
            else if (FOSC3 > 2951)
            {
                *G3 = 14;
            }
            else if (FOSC3 > 2881)
            {
                *G3 = 13;
            }
            else if (FOSC3 > 2806)
            {
                *G3 = 12;
            }
            else if (FOSC3 > 2727)
            {
                *G3 = 10;
            }
            else if (FOSC3 > 2645)
            {
                *G3 = 9;
            }
            else if (FOSC3 > 2557)
            {
                *G3 = 8;
            }
            else if (FOSC3 > 2377)
            {
                *G3 = 7;
            }
            else if (FOSC3 > 1868)
            {
                *G3 = 6;
            }
            else if (FOSC3 > 1748)
            {
                *G3 = 7;
            }
            else if (FOSC3 > 1630)
            {
                *G3 = 9;
            }
            else
            {
                *G3 = 11;
            }
        }

        /// <summary>
        /// Interpolates over VTDac2 with breakpoints 1000, 1333, 1667, 1833 and 2000; only indices
        /// 0 to 4 of VTDac2 are read. Example with codes 466 and 568 at 1667 and 1833: FOSC2 = 1750
        /// gives slope about 0.614 and a code of 517.
        /// </summary>
        private unsafe void ComputeLOPLLGainAndPresteerDAC(uint FOSC2, uint* VT2DAC, uint* G2)
        {
            double upper,lower;
            double upperDAC,lowerDAC;
            double slope,intercept;

            if (FOSC2 > 1833)
            {
                upper = 2000.0;
                lower = 1833.0;
                upperDAC = VTDac2[4];
                lowerDAC = VTDac2[3];
            }
            else if (FOSC2 > 1667)
            {
                upper = 1833.0;
                lower = 1667.0;
                upperDAC = VTDac2[3];
                lowerDAC = VTDac2[2];
            }
            else if (FOSC2 > 1333)
            {
                upper = 1667.0;
                lower = 1333.0;
                upperDAC = VTDac2[2];
                lowerDAC = VTDac2[1];
            }
            else
            {
                upper = 1333.0;
                lower = 1000.0;
                upperDAC = VTDac2[1];
                lowerDAC = VTDac2[0];
            }

            slope = (upperDAC - lowerDAC) / (upper - lower);
            intercept = lowerDAC - slope * lower;
            *VT2DAC = (uint)(0.5 + (FOSC2 * slope + intercept));
            if (*VT2DAC < 0)
            {
                *VT2DAC = 0;
            }
            else if (*VT2DAC > 1023)
            {
                *VT2DAC = 1023;
            }


            // Gain ladder rises with frequency, from 4 at or below 1050 up to 15 above 1975.
            if (FOSC2 > 1975)
            {
                *G2 = 15;
            }
            else if (FOSC2 > 1950)
            {
                *G2 = 14;
            }
            else if (FOSC2 > 1900)
            {
                *G2 = 12;
            }
            else if (FOSC2 > 1850)
            {
                *G2 = 11;
            }
            else if (FOSC2 > 1750)
            {
                *G2 = 10;
            }
            else if (FOSC2 > 1550)
            {
                *G2 = 9;
            }
            else if (FOSC2 > 1300)
            {
                *G2 = 8;
            }
            else if (FOSC2 > 1150)
            {
                *G2 = 7;
            }
            else if (FOSC2 > 1050)
            {
                *G2 = 6;
            }
            else
            {
                *G2 = 4;
            }
        }

        /// <summary>
        /// Splits dNN into its whole part NxW and a fractional part scaled to DF steps NxF, rounded
        /// to nearest. The cap keeps rounding from producing DF itself: with DF = 1000 and dNN =
        /// 12.9996, NxW is 12 and 1000.1 rounds to 1000, which is capped to 999.
        /// </summary>
        private unsafe void ComputeNWandNF(UInt32 DF, Double dNN, UInt32* NxW, UInt32* NxF)
        {
            Double temp;
            temp = 0;
            *NxW = (UInt32)dNN;
            temp = 0.5 + DF * (dNN - (UInt32)(dNN));
            *NxF = (UInt32)(temp);
            if (*NxF > (DF - 1))
            {
                *NxF = (DF - 1);
            }
        }

        /// <summary>
        /// Picks a power-of-two divider D3 from 1 to 4096 so that D3/2 times the difference
        /// frequency falls between 1.5e9 and 3e9. Example: dFI - FOSA = 100e6 is below 187.5e6, so
        /// D3 = 32 and dFOSC3 = 16 * 100e6 = 1.6e9.
        /// </summary>
        private unsafe void ComputeSecondDividerOutput(double dFI, uint FOSA, double* dFOSC3, uint* D3, UInt16 Direction)
        {
            var dFre = default(double);
            dFre = dFI - FOSA;
            // In reverse sweeps the divider band is chosen from dFI alone, yet the output below
            // still multiplies by dFI - FOSA.
            if (Direction == REVERSE_SWEEP)
            {
                dFre = dFI;
            }

            // Each bound below doubles the one before, so every step halves D3; a value of exactly
            // 3e9 falls through to the final branch with D3 = 2.
            if (dFre > 3.0E9)
            {
                D3[0] = 1;
            }
            else if (dFre < 1464843.0)
            {
                D3[0] = 4096;
            }
            else if (dFre < 2929687.0)
            {
                D3[0] = 2048;
            }
            else if (dFre < 5859375.0)
            {
                D3[0] = 1024;
            }
            else if (dFre < 11718750.0)
            {
                D3[0] = 512;
            }
            else if (dFre < 23437500.0)
            {
                D3[0] = 256;
            }
            else if (dFre < 46875000.0)
            {
                D3[0] = 128;
            }
            else if (dFre < 93750000.0)
            {
                D3[0] = 64;
            }
            else if (dFre < 187500000.0)
            {
                D3[0] = 32;
            }
            else if (dFre < 375000000.0)
            {
                D3[0] = 16;
            }
            else if (dFre < 750000000.0)
            {
                D3[0] = 8;
            }
            else if (dFre < 1500000000.0)
            {
                D3[0] = 4;
            }
            else
            {
                D3[0] = 2;
            }

            // D3 is divided by 2.0 rather than 2, so an odd D3 of 1 yields a factor of 0.5 instead
            // of truncating to zero.
            dFOSC3[0] = (double)(D3[0] / 2.0 * (dFI - FOSA));
        }

        /// <summary>
        /// Sets sweep-wide flags from the start and stop of the whole sweep, then per-point source
        /// flags from the current frequency, with 2e6 as the split in both. A stop of zero is
        /// treated as a one-hertz span so that a single-point sweep still classifies.
        /// </summary>
        private unsafe  void ComputeModeSettings(double StartFrequency, double StopFrequency, double CurrentFrequency, uint bMobiusMode, ModeInfo* thisModeInfo)
        {
            double dFSTART, dFSTOP, dFtemp;
            byte byMode=0;

            dFSTART = StartFrequency;
            dFSTOP = StopFrequency;
            dFtemp = CurrentFrequency;

            if (dFSTOP == 0.0)
            {
                dFSTOP = dFSTART + 1.0;
            }
            thisModeInfo->EN_10_7 = 0;
            thisModeInfo->LFEN = 0;
            thisModeInfo->PA_ON = 1;
            thisModeInfo->ASRC_ON = 1;
            thisModeInfo->BSRC_ON = 1;
            // byMode is 1 when the whole sweep is below 2e6, 2 when it is at or above, and 3 when
            // it crosses 2e6; the third test overrides the second.
            if (dFSTOP < 2e6)
            {
                byMode = 1; //Low Band Only
            }

            if (dFSTOP >= 2e6)
            {
                byMode = 2; //High Band Only
            }

            if (dFSTART < 2e6 && dFSTOP >= 2e6)
            {
                byMode = 3; //Both Bands
            }

            if (bMobiusMode == 1)
            {
                thisModeInfo->EN_10_7 = 1;
            }

            // Modes 1 and 3 force EN_10_7 on and PA_ON off; only mode 2 turns PA_ON on, and there
            // EN_10_7 follows bMobiusMode.
            if (byMode == 1)
            {
                thisModeInfo->EN_10_7 = 1;
                thisModeInfo->PA_ON = 0;
            }
            else if (byMode == 2)
            {
                thisModeInfo->EN_10_7 = 0;
                thisModeInfo->PA_ON = 1;
                if (bMobiusMode == 1)
                {
                    thisModeInfo->EN_10_7 = 1;
                }
            }
            else
            {
                thisModeInfo->EN_10_7 = 1;
                thisModeInfo->PA_ON = 0;
            }

            // Below 2e6 LFEN is on and ASRC_ON is off; at or above it the reverse holds. BSRC_ON
            // stays 1 in both cases.
            if (dFtemp < 2e6)
            {
                thisModeInfo->LFEN = 1;
                thisModeInfo->ASRC_ON = 0;
                thisModeInfo->BSRC_ON = 1;
            }
            else
            {
                thisModeInfo->LFEN = 0;
                thisModeInfo->ASRC_ON = 1;
                thisModeInfo->BSRC_ON = 1;
            }
        }

        /// <summary>
        /// Frequencies come from dataFreq.Freq, not from FrequencyStep; StartFrequency and
        /// StopFrequency are only passed through to ComputeFromFrequency. NumberOfPoints must be at
        /// least 1, and at least 2 for a forward-reverse sweep, since N1 - 1 is used as an index.
        /// </summary>
        public unsafe  void ComputeFrequencyList(double StartFrequency, double StopFrequency, double FrequencyStep, UInt32 NumberOfPoints, UInt16 MeasurementDirection, UInt32 MeasurementType, RalleRa.DspConst.FREQ_LIST dataFreq)
        {
            var Index = default(UInt16);
            var Index2 = default(int);
            var N1 = default(int);
            ComputedSettingsStruct* ptr;
            Byte* pZ;
            var CurrentFrequency = default(double);
            UInt16 currMeasurementDirection;

            CurrentFrequency = StartFrequency;
            this.NumFreqListPoints = (int)NumberOfPoints;
            this.FrequencyList = new ComputedSettingsStruct[this.NumFreqListPoints];

            this.NumDataBufferBytes = this.NumFreqListPoints * sizeof(ComputedSettingsStruct);
            this.DataBuffer = new Byte[this.NumDataBufferBytes];

            // For dual sweep, always do forward first and keep state

            currMeasurementDirection = MeasurementDirection;

            // A forward-reverse list holds the forward pass in the first half and the reverse pass
            // in the rest. With 201 points, N1 is 100 forward points and the reverse pass fills
            // the remaining 101, reading dataFreq.Freq from index 0 again.
            if (MeasurementDirection == FORWARD_REVERSE_SWEEP)
            {
                currMeasurementDirection = FORWARD_SWEEP;
                N1 = this.NumFreqListPoints / 2;
            }
            else
            {
                currMeasurementDirection = MeasurementDirection;
                N1 = this.NumFreqListPoints;
            }
            
            // Pinning the array keeps ptr valid while it walks the elements and while the raw
            // bytes are copied out below.
            fixed (ComputedSettingsStruct* FrequencyListPtr = FrequencyList)
            {
                // History is cleared so the first point of this list does not depend on a previous
                // call.
                this.dLastFOSC_Settings[0] = 0.0;
                this.dLastFOSC_Settings[1] = 0.0;
                this.dLastFOSC_Settings[2] = 0.0;
                ptr = FrequencyListPtr;
                Index = 0;
                for (Index2 = 0; Index2 < N1; Index2++)
                {
                    CurrentFrequency = dataFreq.Freq[(int)Index];
                    ptr->PointNumber = Index;

                    //Compute Direct Settings
                    ComputeFromFrequency(StartFrequency, StopFrequency, CurrentFrequency, ptr, currMeasurementDirection, MeasurementType);

                    ptr = ptr + 1;
                    Index = (UInt16)(Index + 1);
                }

                // The last forward point takes the sample-hold enable of point 0, overriding
                // whatever ComputeFromFrequency set for it.
                FrequencyList[N1 - 1].myModeInfo.ENABLE_SampleHoldLine = FrequencyList[0].myModeInfo.ENABLE_SampleHoldLine;

                // now if dual sweep is enabled, we need to re-run reverse for DF-1 points
                if (MeasurementDirection == FORWARD_REVERSE_SWEEP)
                {
                    // clear out all the old history. History must always be the last computed frequency list point
                    this.dLastFOSC_Settings[0] = 0.0;
                    // Index restarts at 0 so point numbers and frequencies repeat from the start,
                    // while Index2 carries on from N1 and ptr keeps advancing into the second
                    // half.
                    this.dLastFOSC_Settings[1] = 0.0;
                    this.dLastFOSC_Settings[2] = 0.0;

                    currMeasurementDirection = REVERSE_SWEEP;
                    CurrentFrequency = StartFrequency;
                    Index = 0;

                    while (Index2 < this.NumFreqListPoints)
                    {
                        CurrentFrequency = dataFreq.Freq[(int)Index];
                        ptr->PointNumber = Index;

                        //Compute Direct Settings
                        ComputeFromFrequency(StartFrequency, StopFrequency, CurrentFrequency, ptr, currMeasurementDirection, MeasurementType);

                        ptr = ptr + 1;
                        Index2 = (Index2 + 1);
                        Index = (UInt16)(Index + 1);
                    }
                }

                // For a forward-only or reverse-only list this repeats the copy made above,
                // because N1 already equals the point count.
                FrequencyList[this.NumFreqListPoints - 1].myModeInfo.ENABLE_SampleHoldLine = FrequencyList[0].myModeInfo.ENABLE_SampleHoldLine;

                // Copies the struct array byte for byte, so DataBuffer carries the in-memory
                // layout and byte order of ComputedSettingsStruct.
                ptr = FrequencyListPtr;
                pZ = (Byte*)ptr;
                for (Index2 = 0; Index2 < this.NumDataBufferBytes; Index2++)
                {
                    this.DataBuffer[Index2] = *pZ;
                    pZ = pZ + 1;
                }
            }
        }

        /// <summary>
        /// Nulls the arrays without rebuilding them, so any later call to the interpolation helpers
        /// or ComputeFrequencyList throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {

            this.DataBuffer = null;
            this.FrequencyList = null;
            this.VTDac1 = null;
            this.VTDac2 = null;
            this.VTDac3 = null;
            this.dLastFOSC_Settings = null;
       
        }


        /// <summary>
        /// One static table shared by every instance; its entries are not fully in ascending order,
        /// since the final values fall below earlier ones.
        /// </summary>
        private static double[] SpurFrequencies = new double[]{2.015E+06, 2.028E+06, 2.041E+06, 2.045E+06, 2.056E+06, 2.067E+06, 
            2.080E+06, 2.110E+06, 2.145E+06, 2.185E+06, 2.205E+06, 2.210E+06, 2.262E+06, 2.275E+06, 2.294E+06, 2.302E+06, 
            2.340E+06, 2.35075E+06, 2.360E+06, 2.365E+06, 2.37025E+06, 2.535E+06, 2.550E+06, 2.565E+06, 2.574E+06, 2.585E+06, 
            2.600E+06, 2.612E+06, 2.652E+06, 2.665E+06, 2.685E+06, 2.700E+06, 2.717E+06, 2.730E+06, 2.770E+06, 2.795E+06, 
            2.808E+06, 2.871E+06, 2.873E+06, 2.876E+06, 2.878E+06, 2.880E+06, 2.882E+06, 2.990E+06, 3.120E+06, 3.145E+06, 
            3.160E+06, 3.165E+06, 3.185E+06, 3.260E+06, 3.264E+06, 3.315E+06, 3.380E+06, 3.432E+06, 3.445E+06, 3.510E+06, 
            3.548E+06, 3.575E+06, 3.615E+06, 3.630E+06, 3.635E+06, 3.640E+06, 3.650E+06, 3.655E+06, 3.675E+06, 3.692E+06, 
            3.705E+06, 3.783E+06, 3.835E+06, 3.900E+06, 3.965E+06, 4.03E+06, 4.095E+06, 4.238E+06, 4.290E+06, 4.355E+06, 
            4.420E+06, 4.485E+06, 4.550E+06, 4.590E+06, 4.605E+06, 4.620E+06, 4.635E+06, 4.719E+06, 4.758E+06, 4.797E+06, 
            4.810E+06, 4.835E+06, 4.875E+06, 5.070E+06, 5.135E+06, 5.266E+06, 5.330E+06, 5.395E+06, 5.460E+06, 5.525E+06, 
            5.565E+06, 5.580E+06, 5.590E+06, 5.595E+06, 5.615E+06, 5.630E+06, 5.642E+06, 5.655E+06, 5.785E+06, 5.810E+06, 
            5.850E+06, 5.915E+06, 5.980E+06, 6.045E+06, 6.110E+06, 6.175E+06, 6.240E+06, 6.435E+06, 6.448E+06, 6.462E+06, 
            6.474E+06, 6.487E+06, 6.515E+06, 6.525E+06, 6.540E+06, 6.565E+06, 6.630E+06, 6.825E+06, 7.215E+06, 7.282E+06, 
            7.332E+06, 7.455E+06, 7.470E+06, 7.485E+06, 7.500E+06, 7.520E+06, 7.800E+06, 8.060E+06, 8.125E+06, 8.190E+06, 
            8.255E+06, 8.385E+06, 8.775E+06, 9.160E+06, 9.280E+06, 9.450E+06, 9.490E+06, 9.550E+06, 9.570E+06, 9.690E+06, 
            9.710E+06, 9.750E+06, 1.015E+07, 1.020E+07, 1.033E+07, 1.053E+07, 1.055E+07, 1.075E+07, 1.222E+07, 1.2285E+07, 
            1.2514E+07, 1.248E+07, 1.256E+07, 1.638E+07, 1.642E+07, 1.644E+07, 1.650E+07, 2.925E+06, 3.133E+06};
    }
}
