/*
 * Stateless helpers for the PAL: byte-order swapping, turning time spans into sample counts,
 * converting between bytes and 8-byte samples, mapping frequencies to bands and IF settings,
 * rounding up to a multiple, and starting the driver library. The frequency mappings chain
 * together: GetCurrentFreqBand turns a carrier frequency into one of nine bands, and
 * GetIFFreqEnumBaseOnFreqBand folds those bands into three IF settings. No state is kept apart
 * from one constant. Each result depends only on its arguments, except PerformDeviceEnumeration,
 * which initialises the driver library and writes to the logs.
 */
using System;
using InnovationDriverWrapper;

namespace PAL
{
    /// <summary>
    /// A helper class
    /// </summary>
    public static class HelperClass
    {        
        /// <summary>
        /// 1L &lt;&lt; 30 = 1,073,741,824 bytes. The shift is done in long, so it stays clear of
        /// int's range.
        /// </summary>
        public const long OneGB = 1L << 30;

        /// <summary>
        /// Reverses the byte order of a 32-bit value, so 0x11223344 becomes 0x44332211. The low
        /// byte moves to the top, the top byte moves to the bottom, and the two middle bytes swap
        /// places.
        /// </summary>
        public static uint SwapBytes32(uint value)
        {
            // These are byte masks written in decimal: 255 = 0xFF, 65280 = 0xFF00, 16711680 =
            // 0xFF0000, 4278190080 = 0xFF000000.
            uint temp1 = (uint)65280, temp2 = (uint)255, temp3 = (uint)16711680, temp4 = 4278190080u;

            return (value & temp2) << 24 | (value & temp1) << 8 | (value & temp3) >> 8 | (value & temp4) >> 24;
        }

        /// <summary>
        /// Frequencies strictly below 2.5e9 count as low band. 2.5e9 itself and anything above it
        /// is high band.
        /// </summary>
        public static bool IsLowBand(double freq)
        {
            var lowBand = false;

            if (freq < 2.5e9)
                lowBand = true;
            
            return lowBand;
        }

        /// <summary>
        /// Enum form of IsLowBand, so both methods share one threshold.
        /// </summary>
        public static PALEnums.HighLowBand GetHighLowBand(double freq)
        {
            var cBand = PALEnums.HighLowBand.LowBand;
            if (IsLowBand(freq) == false)
                cBand = PALEnums.HighLowBand.HighBand;
            return cBand;
        }

        /// <summary>
        /// In simulation the driver is never touched and true is returned. Otherwise the INNODRIVER
        /// library is initialised. A non-success status is logged as an error and gives false;
        /// success logs the driver version on the info path.
        /// </summary>
        public static bool PerformDeviceEnumeration(bool isSimulation)
        {
            var performedDeviceEnum = true;
            if (!isSimulation)
            {
                PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Enumerating Devices");
                InnovationWrapper.WD_ERROR_CODES status = InnovationWrapper.WD_Inno_LibInit();
                if (status != InnovationWrapper.WD_ERROR_CODES.WD_STATUS_SUCCESS)
                {
                    PalELWrapper.WriteErrorToEventLog("Failed to initialize the INNODRIVER library with " + status.ToString());
                    performedDeviceEnum = false;
                }
                else
                {
                    PalELWrapper.WriteToDebugWindowAndInfoToEventLog("Device driver version is " + InnovationWrapper.WD_Inno_GetVersion().ToString() + ", Wrapper version is : 5.0.0.0");
                }
            }
            return performedDeviceEnum;
        }

        /// <summary>
        /// Rounds halves away from zero, so 2.5 gives 3 and 3.5 gives 4, then casts the result to
        /// uint.
        /// </summary>
        public static uint Round(double x)
        {
            return (uint)Math.Round(x, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Truncates time to number of samples
        /// </summary>
        public static uint TruncateToSamples(double myTime, double resol)
        {
            // The 1e-12 is added before dividing so that a time which is an exact multiple of
            // resol, but computes just below it, still floors to that multiple. For example, 3e-9
            // / 1e-9 may evaluate to 2.9999999999999996 and floor to 2, while (3e-9 + 1e-12) /
            // 1e-9 = 3.001 floors to 3. The offset is in time units, so it shifts the quotient by
            // 1e-12 / resol samples.
            var myQuotient = myTime + 1e-12;
            return HelperClass.Floor(myQuotient / resol);
        }

        public static uint Floor(double x)
        {
            return (uint)Math.Floor(x);
        }

        /// <summary>
        /// Converts time to the closest number of samples
        /// </summary>
        public static uint GetNSamples(double myTime, double resol)
        {
            var myQuotient = myTime;
            // Rounds to the nearest sample, with halves going away from zero: 2.5e-9 / 1e-9 = 2.5
            // gives 3. TruncateToSamples floors instead.
            return HelperClass.Round(myQuotient / resol);
        }

        public static long GetNSamplesReturningLong(double myTime, double resol)
        {
            double myQuotient = myTime;
            // The quotient passes through the uint Round, so this long result is a widened uint.
            return Round(myQuotient / resol);
        }

        /// <summary>
        /// Each sample takes 8 bytes and partial samples are dropped, so 20 bytes gives 2 samples.
        /// </summary>
        public static UInt64 BytesToSamples(UInt64 myBytes)
        {
            var pwidthSamples = (UInt64)Math.Floor(myBytes / 8.0);
            return pwidthSamples;
        }

        public static Int64 BytesToSamples(Int64 myBytes)
        {
            var pwidthSamples = (Int64)Math.Floor(myBytes / 8.0);
            return pwidthSamples;
        }

        public static uint BytesToSamples(uint myBytes)
        {
            var pwidthSamples = (uint)Math.Floor(myBytes / 8.0);
            return pwidthSamples;
        }

        public static int BytesToSamples(int myBytes)
        {
            // Math.Floor rounds negative values down, not toward zero, so -9 bytes gives -2
            // samples.
            var pwidthSamples = (int)Math.Floor(myBytes / 8.0);
            return pwidthSamples;
        }

        /// <summary>
        /// Inverse of BytesToSamples at 8 bytes per sample: 3 samples give 24 bytes, and
        /// BytesToSamples(SamplesToBytes(n)) returns n for values in range.
        /// </summary>
        public static int SamplesToBytes(int mySamples)
        {
            var bytes = mySamples * 8;
            return bytes;
        }

        public static Int64 SamplesToBytes(Int64 mySamples)
        {
            var bytes = mySamples * 8;
            return bytes;
        }

        public static uint SamplesToBytes(uint mySamples)
        {
            var bytes = mySamples * 8;
            return bytes;
        }

        public static UInt64 SamplesToBytes(UInt64 mySamples)
        {
            var bytes = mySamples * 8;
            return bytes;
        }

        public static int ClosestInt(Double totalSpan, Double resol)
        {
            try
            {
                // Math.Round with a digits argument uses banker's rounding
                // (MidpointRounding.ToEven). So 2.5 gives 2 and 3.5 gives 4, unlike Round above.
                // If the division or the rounding throws, the method falls through to return 1.
                return (int)Math.Round(totalSpan / resol, 0);
            }
            catch { }
            return 1;
        }

        public static Int64 Closestlong(Double totalSpan, Double resol)
        {
            try
            {
                // Same rounding and the same fallback to 1 as ClosestInt, with an Int64 result.
                return (Int64)Math.Round(totalSpan / resol, 0);
            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Band1 maps to Freq1, the even bands 2 to 8 map to Freq2, and the odd bands 3 to 9 map to
        /// Freq3. Any other value keeps the Freq1 default.
        /// </summary>
        public static PALEnums.IFFreqEnum GetIFFreqEnumBaseOnFreqBand(PALEnums.FreqBand bnd)
        {
            PALEnums.IFFreqEnum ifFreqEnum = PALEnums.IFFreqEnum.Freq1;
            switch (bnd)
            {
                case PALEnums.FreqBand.Band1:
                    ifFreqEnum = PALEnums.IFFreqEnum.Freq1;
                    break;
                case PALEnums.FreqBand.Band2:
                case PALEnums.FreqBand.Band4:
                case PALEnums.FreqBand.Band6:
                case PALEnums.FreqBand.Band8:
                    ifFreqEnum = PALEnums.IFFreqEnum.Freq2;
                    break;
                case PALEnums.FreqBand.Band3:
                case PALEnums.FreqBand.Band5:
                case PALEnums.FreqBand.Band7:
                case PALEnums.FreqBand.Band9:
                    ifFreqEnum = PALEnums.IFFreqEnum.Freq3;
                    break;
            }
            return ifFreqEnum;
        }

        public static PALEnums.IFFreqEnum GetIFFreqEnumBaseOnFreq(double freq)
        {
            var ifFreqEnum = PALEnums.IFFreqEnum.Freq1;
            
            // Checked from the highest threshold down. 30e6 fails 99e6 but passes 24.75e6, so it
            // gives Freq2. Anything below 24.75e6, including zero or negative values, gives Freq3.
            if (freq >= 99.0e6)
                ifFreqEnum = PALEnums.IFFreqEnum.Freq1;
            else if (freq >= 24.75e6)
                ifFreqEnum = PALEnums.IFFreqEnum.Freq2;
            else
                ifFreqEnum = PALEnums.IFFreqEnum.Freq3;
            
            return ifFreqEnum;
        }

        public static PALEnums.FreqBand GetCurrentFreqBand(double cFreq)
        {
            var bnd = PALEnums.FreqBand.Band1;

            // The first threshold reached wins, and each lower edge is inclusive. For example,
            // 20e6 lies in [18e6, 22e6) and gives Band4, which GetIFFreqEnumBaseOnFreqBand maps to
            // Freq2. The IF calibration receiver frequencies 110e6, 60e6 and 22e6 sit exactly on
            // the Band1, Band2 and Band3 edges.
            if (cFreq >= 110.0e6)
                bnd = PALEnums.FreqBand.Band1;
            else if (cFreq >= 60.0e6)
                bnd = PALEnums.FreqBand.Band2;
            else if (cFreq >= 22.0e6)
                bnd = PALEnums.FreqBand.Band3;
            else if (cFreq >= 18.0e6)
                bnd = PALEnums.FreqBand.Band4;
            else if (cFreq >= 11.0e6)
                bnd = PALEnums.FreqBand.Band5;
            else if (cFreq >= 9.0e6)
                bnd = PALEnums.FreqBand.Band6;
            else if (cFreq >= 7.33e6)
                bnd = PALEnums.FreqBand.Band7;
            else if (cFreq >= 6.0e6)
                bnd = PALEnums.FreqBand.Band8;
            else
                bnd = PALEnums.FreqBand.Band9;

            return bnd;
        }

        /// <summary>
        /// One-to-one channel mapping. Unlisted values fall back to VGA_A1.
        /// </summary>
        public static PALEnums.IFDigitizerSection GetAppropriateDigitizerSectionForVGA(PALEnums.VGARefChannel vgaType)
        {
            var digSection = PALEnums.IFDigitizerSection.VGA_A1;
            switch (vgaType)
            {
                case PALEnums.VGARefChannel.A1:
                    digSection = PALEnums.IFDigitizerSection.VGA_A1;
                    break;
                case PALEnums.VGARefChannel.A2:
                    digSection = PALEnums.IFDigitizerSection.VGA_A2;
                    break;
                case PALEnums.VGARefChannel.B1:
                    digSection = PALEnums.IFDigitizerSection.VGA_B1;
                    break;
                case PALEnums.VGARefChannel.B2:
                    digSection = PALEnums.IFDigitizerSection.VGA_B2;
                    break;
            }

            return digSection;
        }

        /// <summary>
        /// Rounds num up to the next multiple. 10 with multiples 8 leaves remainder 2 and becomes
        /// 16, while 16 stays 16. A multiples of zero throws DivideByZeroException from the
        /// remainder.
        /// </summary>
        public static uint GetMultipleOfANumber(uint num, uint multiples)
        {
            var correctValue = num;
            var modd = num % multiples;
            
            if (modd == 0)
                correctValue = num;
            else
                correctValue += multiples - modd;

            return correctValue;
        }

        public static long GetMultipleOfANumber(long num, uint multiples)
        {
            var correctValue = num;
            // The C# remainder takes the sign of num. So -10 with 8 gives -2, the code adds 8 -
            // (-2) = 10, and the result is 0.
            var modd = num % (long)multiples;
            if (modd == 0)
                correctValue = num;
            else
                correctValue += multiples - modd;
            return correctValue;
        }

        /// <summary>
        /// Chooses a sample factor from pri in seconds: 40e-9 or more gives 12, from 35e-9 up to
        /// 40e-9 gives 10, and anything shorter gives 4. For example, 38e-9 gives 10.
        /// </summary>
        public static uint GetWidthBaseOnPRI(double pri)
        {
            uint pwidthSampleFactor = 0;
            if (pri >= 40.0e-9)
                pwidthSampleFactor = 12;
            else if (pri >= 35.0e-9)
                pwidthSampleFactor = 10;
            else
                pwidthSampleFactor = 4;
            return pwidthSampleFactor;
        }
    }
}
