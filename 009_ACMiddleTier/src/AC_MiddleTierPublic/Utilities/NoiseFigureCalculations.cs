/*
 * Provides static noise-figure arithmetic: noise factor from measured and calibration noise power,
 * conversion to noise temperature, insertion and available gain from S-parameters and losses, and
 * a bandwidth lookup. A static constructor fills two tables. One maps IF bandwidth settings to
 * effective bandwidth values. The other lists IF bandwidths from widest to narrowest with their
 * relative values, and EnhancedBandwidth uses it to pick a bandwidth from the measured frequency.
 * All members are stateless apart from these tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.Utilities
{
    public static class NoiseFigureCalculations
    {
        const double BoltzmannsConstant = 1.3806503e-23;
        /// <summary>
        /// The lower bound applied to every noise factor returned by NoiseFactor.
        /// </summary>
        public const double NoiseFactorMinimum = 0.00001f;
        static private Dictionary<MTEnum.IFBWEnum, double> effectiveBandwidthTable;

        struct MeasurementBandwidthStruct
        {
            public MTEnum.IFBWEnum bandwidthKey;
            public double bandwidthValue;
            public MeasurementBandwidthStruct(MTEnum.IFBWEnum bandwidthKey, double bandwidthValue)
            {
                this.bandwidthKey = bandwidthKey;
                this.bandwidthValue = bandwidthValue;
            }
        }
        /// <summary>
        /// Must equal the number of entries added to measurementBandwidthList, because
        /// EnhancedBandwidth indexes the list up to this count.
        /// </summary>
        const int NumberMeasurementBandwidths = 13;

        // from the DSP Tables - these are the total filter bandwidths given as percentages  
        //                     
        const double MAX_EFF_IFBW_DENOM = 300.0;
        const double ENHANCE_MODE_RCVR_FREQ_MHz = 3.0;

        static private List<MeasurementBandwidthStruct> measurementBandwidthList;

        /// <summary>
        /// Settings without an entry in the effective-bandwidth table make EffectiveBandwidth
        /// return 1.0.
        /// </summary>
        static NoiseFigureCalculations()
        {
            effectiveBandwidthTable = new Dictionary<MTEnum.IFBWEnum, double>();
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth1Hz, 468);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth3Hz, 1400);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth12Hz, 4680);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth30Hz, 14000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth80Hz, 46800);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth150Hz, 140000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth300Hz, 468000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth500Hz, 1680000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth1000Hz, 7400000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth3000Hz, 24100000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth8000Hz, 74500000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth25000Hz, 207000000);
            effectiveBandwidthTable.Add(MTEnum.IFBWEnum.bandwidth80000Hz, 440000000);

            // The order is widest first, with each value below the previous one. EnhancedBandwidth
            // depends on this descending order to stop at the first entry at or below its ratio.
            measurementBandwidthList = new List<MeasurementBandwidthStruct>(NumberMeasurementBandwidths);
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth80000Hz, 1.0));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth25000Hz, 0.30));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth8000Hz, 0.10));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth3000Hz, 0.030));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth1000Hz, 0.010));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth500Hz, 0.0030));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth300Hz, 0.0010));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth150Hz, 0.00030));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth80Hz, 0.00010));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth30Hz, 0.000030));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth12Hz, 0.000010));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth3Hz, 0.0000030));
            measurementBandwidthList.Add(new MeasurementBandwidthStruct(MTEnum.IFBWEnum.bandwidth1Hz, 0.0000010));
        }

        /// <summary>
        /// Computes nf = 1/gain + (noisePower*lossAfterDut - noisePowerCal) / (k*T*B*gain).
        /// Non-positive gain, temperature or bandwidth are replaced first. For example, with gain 1
        /// and a corrected noise power equal to k*T*B, nf is 1 + 1 = 2.
        /// </summary>
        public static double NoiseFactor(double noisePower, double lossAfterDut, double noisePowerCal, double temperature, double effectiveBandwidth, double gain)
        {
            // protect against divide by 0
            if (gain <= 0.0)
            {
                gain = 1e-20f;
            }

            if (temperature <= 0.0)
            {
                temperature = 1.0;
            }

            if (effectiveBandwidth <= 0.0)
            {
                effectiveBandwidth = 1.0;
            }


            // The replacements above keep each factor positive. This second check also covers a
            // product that underflows to zero.
            double denominator = BoltzmannsConstant * temperature * effectiveBandwidth * gain;
            if (denominator <= 0.0)
            {
                denominator = 1e-20f;
            }

            double nf = NoiseFactorMinimum;

            try
            {
                double noisePowDes = noisePower * lossAfterDut - noisePowerCal;
                nf = (1.0 / gain) + (noisePowDes / denominator);
            }
            catch (OverflowException ofx)
            {
                nf = NoiseFactorMinimum;
            }

            // protect against NF = 0.000
            if (nf < NoiseFactorMinimum)
            {
                // Any negative or very small result is raised to the floor.
                nf = NoiseFactorMinimum;
            }

            return nf;
        }

        /// <summary>
        /// Unknown settings give 1.0, which leaves the denominator in NoiseFactor unscaled.
        /// </summary>
        public static double EffectiveBandwidth(AC_MiddleTierPublic.MTEnum.IFBWEnum bandwidth)
        {
            double eff_bw = 1.0;

            if (effectiveBandwidthTable.ContainsKey(bandwidth))
            {
                eff_bw = effectiveBandwidthTable[bandwidth];
            }

            return eff_bw;
        }

        public static double NoiseTemperature(double noiseFactor)
        {
            double temp = 1.0;

            try
            {
                // Uses T = 290 * (F - 1). For example, a noise factor of 2 gives 290, and a factor
                // below 1 gives a negative temperature.
                temp = 290.0 * (noiseFactor - 1.0);
            }
            catch (OverflowException ofx)
            {
                temp = 1e20;
            }

            return temp;
        }

        /// <summary>
        /// Gain is |s21| squared times both linear losses. For example, s21 = 3+4i with losses of 1
        /// gives 25.
        /// </summary>
        public static double InsertionGain(DoubleComplex s21, double lossBeforeDut, double lossAfterDut)
        {
            double gain = 1.0;
            double real = s21.Real;
            double imag = s21.Imag;
            double lindb = real * real + imag * imag;
            gain = lindb * lossBeforeDut * lossAfterDut;
            return gain;
        }

        public static double InsertionGain(double gain, double lossBeforeDut, double lossAfterDut)
        {
            double newGain = 1.0;
            newGain = gain *  lossBeforeDut * lossAfterDut;
            return newGain;
        }

        /// <summary>
        /// Divides the insertion gain by 1 - |s22| squared. For example, s21 = 3+4i and s22 = 0.6
        /// with losses of 1 give 25 / 0.64 = 39.0625. When |s22| squared is exactly 1, the result
        /// is fixed at 1e20.
        /// </summary>
        public static double AvailableGain(DoubleComplex s21, DoubleComplex s22, double lossBeforeDut, double lossAfterDut)
        {

            double gain = 1.0;
            double rc = s22.Real;
            double ic = s22.Imag;
            double lins22 = (rc * rc + ic * ic);
            double real21 = s21.Real;
            double imag21 = s21.Imag;
            double lins21db = (real21 * real21 + imag21 * imag21);
            double deno = 1.0 - lins22;
            if (deno == 0.0)
            {
                gain = 1e20;
            }
            else
            {
                gain = lins21db * lossBeforeDut * lossAfterDut / deno;
            }

            return gain;
        }



        /// <summary>
        /// Above the frequency limit, the user bandwidth is returned unchanged. Below it, the
        /// frequency divided by 1,000,000 and by 300 gives a ratio, which picks the nearest listed
        /// bandwidth, and the narrower of that and the user's choice is returned. For example,
        /// 1,500,000 gives a ratio of 0.005, nearest entry 0.0030 (500 Hz). A 1000 Hz user setting
        /// (0.010) then yields 500 Hz, while a 300 Hz setting (0.0010) is kept.
        /// </summary>
        public static MTEnum.IFBWEnum EnhancedBandwidth(double frequency, AC_MiddleTierPublic.MTEnum.IFBWEnum userBandwidth)
        {
            MTEnum.IFBWEnum enhancedBandwidth = userBandwidth;
            double selected_bw = 1000000.0;
            double enhanced_bw = 1.0;
            double frequency_MHz = frequency / 1000000.0;

            if (frequency_MHz <= ENHANCE_MODE_RCVR_FREQ_MHz)
            {
                double mult = frequency_MHz / MAX_EFF_IFBW_DENOM;  // PERCENT

                // get the total filter bandwidth by the percentage.
                double filter_bw = 0.0;

                // A user bandwidth missing from the list leaves selected_bw at 1000000, so the
                // comparison at the end then always keeps the frequency-based choice.
                foreach (MeasurementBandwidthStruct entry in NoiseFigureCalculations.measurementBandwidthList)
                {
                    if (userBandwidth == entry.bandwidthKey)
                    {
                        selected_bw = entry.bandwidthValue;
                        break;
                    }
                }

                for (int ifIdx = 0; ifIdx < NumberMeasurementBandwidths; ifIdx++)
                {
                    filter_bw = measurementBandwidthList[ifIdx].bandwidthValue;

                    // Stops at the first, widest entry not above the ratio. If the ratio is below
                    // every entry, nothing is chosen and the user bandwidth is returned.
                    if (mult >= filter_bw)
                    {
                        if (ifIdx == 0)
                        {
                            enhancedBandwidth = measurementBandwidthList[0].bandwidthKey;  // maxbw
                            enhanced_bw = measurementBandwidthList[0].bandwidthValue;
                            break;
                        }
                        else
                        {
                            double prev_bw = measurementBandwidthList[ifIdx - 1].bandwidthValue;
                            // On an exact tie, the previous, wider entry is chosen because the
                            // comparison is >=.
                            if (Math.Abs(mult - filter_bw) >= Math.Abs(mult - prev_bw))
                            {
                                enhancedBandwidth = measurementBandwidthList[ifIdx - 1].bandwidthKey;
                                enhanced_bw = measurementBandwidthList[ifIdx - 1].bandwidthValue;
                                break;
                            }
                            else
                            {
                                enhancedBandwidth = measurementBandwidthList[ifIdx].bandwidthKey;
                                enhanced_bw = measurementBandwidthList[ifIdx].bandwidthValue;
                                break;
                            }
                        }
                    }
                }
            }

            // A user bandwidth narrower than the frequency-based one takes precedence.
            if (selected_bw < enhanced_bw)
            {
                // set to user own selected bw
                enhancedBandwidth = userBandwidth;
            }

            return enhancedBandwidth;

        }
    }
}
