/*
 * Converts requested sweep frequencies into per-point hardware settings for two fractional-N
 * synthesizers, labelled RF and LO, plus reference-DAC, divider, PLD and DAC-pot bytes, and stores
 * them in an array indexed by sweep point. The public ComputeSettingsFromFrequency fills one point
 * through the private overload. That overload fits an exponential to the device's reference
 * calibration, picks output and external dividers, and shifts the IF near certain low frequencies.
 * It then looks up VCO and power calibration and has FillPLLByteArray pack each synthesizer's
 * 17-byte register image. The array must be sized by the constructor or NumberOfPoints before
 * points are filled; ConvertToByteArray then marshals all points into one contiguous buffer.
 */
namespace ONEPortHWLib
{
    using System;
    using System.IO;

    public class HWSettingsRevI : IHWSettings
    {
        /// <summary>
        /// Used for both DAC-pot bytes of a point whenever the device's IF calibration is not
        /// valid.
        /// </summary>
        private byte DACPOTDefault = 0x40;
        /// <summary>
        /// One entry per sweep point; null while the point count is zero, and replaced wholesale
        /// whenever NumberOfPoints changes value.
        /// </summary>
        private HWSettingsStructRevI[] settings;
        protected uint numberOfPoints;

        /// <summary>
        /// Leaves no per-point storage and does not load power levels, so NumberOfPoints must be
        /// set before any per-point method is called.
        /// </summary>
        public HWSettingsRevI()
        {
            this.numberOfPoints = 0;
            this.settings = null;
        }

        /// <summary>
        /// Reloads the static HWCalData.PowerLevelList before allocating, so constructing any sized
        /// instance refreshes the power table seen by all instances; a count of zero leaves
        /// settings null.
        /// </summary>
        public HWSettingsRevI(uint numberOfPoints)
        {
            this.GetPowerLevels();
            this.numberOfPoints = 0;
            this.settings = null;
            if (numberOfPoints > 0)
            {
                this.numberOfPoints = numberOfPoints;
                this.settings = new HWSettingsStructRevI[this.numberOfPoints];
            }
        }

        /// <summary>
        /// Builds one point's full settings. It corrects the reference for the synthesized
        /// frequency error, chooses RF and LO divider chains, and derives the LO as the actual RF
        /// output plus the IF. The ref device is written back when a slave frequency calibration
        /// has just started. ReflMeas does not affect the result.
        /// </summary>
        private void ComputeSettingsFromFrequency(double FreqInMHz, bool Slave, bool ReflMeas, ref HWCalData device, out HWSettingsStructRevI HWSettings)
        {
            HWSettings = new HWSettingsStructRevI();
            double referenceFreqMHz = 26.0;
            double rfRefDivider = 1.0;
            double loRefDivider = 1.0;
            double rfModulus = 2600.0;
            double loModulus = 2600.0;
            double rfOutDivider = 1.0;
            double rfExtDivider = 1.0;
            double loOutDivider = 1.0;
            double loExtDivider = 1.0;
            int rfExtDividerUsed = 0;
            int loExtDividerUsed = 0;
            RFOutputDividerBits rfDividerBits = RFOutputDividerBits.DivideBy1;
            RFOutputDividerBits loDividerBits = RFOutputDividerBits.DivideBy1;
            // 26.0 / 260.0 makes the nominal IF 0.1 MHz; the lowIF and highIF tables give
            // alternative IFs just above and below it.
            double ifFreqMHz = referenceFreqMHz / 260.0;
            double[] lowPLDC = new double[] { 51.0, 50.0, 49.0, 48.0, 48.0 };
            double[] highPLDC = new double[] { 53.0, 54.0, 55.0, 56.0, 59.0 };
            double[] lowPLDTC = new double[] { 39.0, 38.0, 27.0, 37.0, 37.0 };
            double[] highPLDTC = new double[] { 40.0, 41.0, 28.0, 42.0, 28.0 };
            double[] lowPLDEC = new double[] { 26.0, 25.0, 48.0, 23.0, 23.0 };
            double[] highPLDEC = new double[] { 27.0, 28.0, 60.0, 30.0, 69.0 };
            double[] lowIF = new double[5];
            double[] highIF = new double[5];
            double[] lowIFOffset = new double[5];
            double[] highIFOffset = new double[5];
            // Each IF is the reference over 5 × PLD value, for example lowIF[0] = 26/255 ≈
            // 0.10196, an offset of about +0.00196, and highIF[0] = 26/265 ≈ 0.09811, an offset of
            // about -0.00189.
            for (int i = 0; i < lowIF.Length; i++)
            {
                lowIF[i] = referenceFreqMHz / (5.0 * lowPLDC[i]);
                lowIFOffset[i] = lowIF[i] - ifFreqMHz;
                highIF[i] = referenceFreqMHz / (5.0 * highPLDC[i]);
                highIFOffset[i] = highIF[i] - ifFreqMHz;
            }
            double[] calFreq = new double[13];
            double[] calVoltage = new double[13];
            for (int i = 0; i < 13; i++)
            {
                // Each of the 13 calibration entries becomes an x value: reference reading minus
                // 1e9, divided by 1000.
                calFreq[i] = (device.FrequencyReferenceCal[i] - 1000000000.0) / 1000.0;
                // Example: DAC1 = 400 and DAC2 = 0 gives 0.00244140625 × 204400000 / 512000 ≈
                // 0.9747.
                calVoltage[i] = (0.00244140625 * ((HWCalData.DAC1CalVal[i] * 511000.0) + (HWCalData.DAC2CalVal[i] * 1000.0))) / 512000.0;
            }
            double sumX = 0.0;
            double sumXX = 0.0;
            double sumLnY = 0.0;
            double sumXLnY = 0.0;
            int negativeFound = 0;
            // Accumulates least-squares sums for ln(voltage) = lnA + x·lnB over the 13 points, so
            // the fit is voltage = coefA × coefB^x.
            for (int j = 0; j < 13; j++)
            {
                if (calVoltage[j] < 0.0)
                {
                    negativeFound = 1;
                }
                // Zero values are replaced by 1e-7 so Math.Log stays finite.
                if (calFreq[j] == 0.0)
                {
                    calFreq[j] = 1E-07;
                }
                if (calVoltage[j] == 0.0)
                {
                    calVoltage[j] = 1E-07;
                }
                sumX += calFreq[j];
                sumXX += calFreq[j] * calFreq[j];
                // Once any negative voltage has been seen, the log sums stop accumulating for that
                // point and all later ones, while sumX and sumXX keep every point.
                if (negativeFound != 1)
                {
                    sumLnY += Math.Log(calVoltage[j]);
                    sumXLnY += calFreq[j] * Math.Log(calVoltage[j]);
                }
            }
            // Standard closed-form linear regression; the intercept and slope are in log space,
            // hence the Math.Exp calls.
            double denominator = (13.0 * sumXX) - (sumX * sumX);
            double lnA = ((sumXX * sumLnY) - (sumX * sumXLnY)) / denominator;
            double lnB = ((13.0 * sumXLnY) - (sumX * sumLnY)) / denominator;
            double coefA = Math.Exp(lnA);
            double coefB = Math.Exp(lnB);
            // Rounds the request to the nearest 1e-6 MHz (1 Hz), for example 1000.0000004 becomes
            // 1000.0.
            FreqInMHz = Math.Floor((0.5 + (1000000.0 * FreqInMHz))) / 1000000.0;
            // The thresholds halve at each step, so each later test overrides the earlier one and
            // the last true test decides: 1000 MHz passes <3000 and <1500 but not <750, giving a
            // divider of 4.
            if (FreqInMHz < 3000.0)
            {
                rfOutDivider = 2.0;
            }
            if (FreqInMHz < 1500.0)
            {
                rfOutDivider = 4.0;
            }
            if (FreqInMHz < 750.0)
            {
                rfOutDivider = 8.0;
            }
            if (FreqInMHz < 375.0)
            {
                rfOutDivider = 16.0;
            }
            if (FreqInMHz < 187.5)
            {
                rfOutDivider = 32.0;
            }
            if (FreqInMHz < 93.75)
            {
                rfOutDivider = 64.0;
            }
            // Below 46.875 MHz the output divider stays at 64 and an external divider doubling per
            // halving of frequency is added; rfExtDividerUsed records that it is in play.
            if (FreqInMHz < 46.875)
            {
                rfExtDivider = 2.0;
                rfExtDividerUsed = 1;
            }
            if (FreqInMHz < 23.4375)
            {
                rfExtDivider = 4.0;
            }
            if (FreqInMHz < 11.71875)
            {
                rfExtDivider = 8.0;
            }
            if (FreqInMHz < 5.859375)
            {
                rfExtDivider = 16.0;
            }
            if (FreqInMHz < 2.9296875)
            {
                rfExtDivider = 32.0;
            }
            if (FreqInMHz < 1.46484375)
            {
                rfExtDivider = 64.0;
            }
            if (FreqInMHz < 0.732421875)
            {
                rfExtDivider = 128.0;
            }
            if (FreqInMHz < 0.3662109375)
            {
                rfExtDivider = 256.0;
            }
            if (FreqInMHz < 0.18310546875)
            {
                rfExtDivider = 512.0;
            }
            // Example: 30 MHz uses dividers 64 and 2, so the VCO target is 3840 MHz and the ratio
            // 3840/26 ≈ 147.692, giving integer 147 and fraction round(2600 × 0.692) = 1800.
            double rfVcoFreq = (FreqInMHz * rfOutDivider) * rfExtDivider;
            double rfDivRatio = (rfRefDivider * rfVcoFreq) / referenceFreqMHz;
            int rfIntDiv = (int)Math.Floor(rfDivRatio);
            int rfFracDiv = (int)Math.Floor((0.5 + (rfModulus * (rfDivRatio - rfIntDiv))));
            // A fraction that rounds up to the full modulus is carried into the integer part.
            if (rfFracDiv == rfModulus)
            {
                rfIntDiv++;
                rfFracDiv = 0;
            }
            // A fraction of zero is raised to 1, so rfVcoActual below and the IntegerNMode
            // arguments see at least 1/2600.
            if (rfFracDiv == 0)
            {
                rfFracDiv = 1;
            }
            // The VCO frequency the synthesizer will actually produce, used later for the LO and
            // for the ppm error.
            double rfVcoActual = (referenceFreqMHz * (rfIntDiv + (rfFracDiv / rfModulus))) / rfRefDivider;
            // In slave mode the RF divide values are replaced by those for a fixed 100 MHz × 32 =
            // 3200 MHz VCO (integer 123, fraction 200). The dividers and rfVcoActual keep their
            // values from the requested frequency.
            if (Slave)
            {
                double slaveFreq = Math.Floor((1.000000005E+08)) / 1000000.0;
                double slaveVcoFreq = (slaveFreq * 32.0) * 1.0;
                rfDivRatio = (rfRefDivider * slaveVcoFreq) / referenceFreqMHz;
                rfIntDiv = (int)Math.Floor(rfDivRatio);
                rfFracDiv = (int)Math.Floor((0.5 + (rfModulus * (rfDivRatio - rfIntDiv))));
            }
            // Defaults apply unless one of the low-frequency windows below matches; none of the
            // table entries equals 52, which the divider check near the end relies on.
            double ifFreq = ifFreqMHz;
            double dcValue = 52.0;
            double tcValue = 39.0;
            double ecValue = 27.0;
            // Windows are only considered below about 1.0196 MHz, which is 1 + 10 ×
            // lowIFOffset[0].
            if (FreqInMHz < (1.0 + (10.0 * lowIFOffset[0])))
            {
                if ((FreqInMHz < 0.1) && (FreqInMHz > (0.1 + highIFOffset[2])))
                {
                    ifFreq = lowIF[2];
                    dcValue = lowPLDC[2];
                    tcValue = lowPLDTC[2];
                    ecValue = lowPLDEC[2];
                }
                if ((FreqInMHz >= 0.1) && (FreqInMHz < (0.1 + lowIFOffset[2])))
                {
                    ifFreq = highIF[2];
                    dcValue = highPLDC[2];
                    tcValue = highPLDTC[2];
                    ecValue = highPLDEC[2];
                }
                if ((FreqInMHz < 0.15) && (FreqInMHz > (0.15 + (1.5 * highIFOffset[1]))))
                {
                    ifFreq = lowIF[1];
                    dcValue = lowPLDC[1];
                    tcValue = lowPLDTC[1];
                    ecValue = lowPLDEC[1];
                }
                if ((FreqInMHz >= 0.15) && (FreqInMHz < (0.15 + (1.5 * lowIFOffset[1]))))
                {
                    ifFreq = highIF[1];
                    dcValue = highPLDC[1];
                    tcValue = highPLDTC[1];
                    ecValue = highPLDEC[1];
                }
                if ((FreqInMHz < 0.2) && (FreqInMHz > (0.2 + (0.75 * highIFOffset[4]))))
                {
                    ifFreq = highIF[4];
                    dcValue = highPLDC[4];
                    tcValue = highPLDTC[4];
                    ecValue = highPLDEC[4];
                }
                if ((FreqInMHz >= 0.2) && (FreqInMHz < (0.2 + (2.0 * lowIFOffset[2]))))
                {
                    ifFreq = highIF[2];
                    dcValue = highPLDC[2];
                    tcValue = highPLDTC[2];
                    ecValue = highPLDEC[2];
                }
                // Each window sits around a centre with a width scaled by its factor; below the
                // centre the lower-offset set is chosen, at or above it the higher-offset set.
                // Later matches override earlier ones.
                double[] bandCentres = new double[] { 0.25, 0.3, 0.35, 0.4, 0.45, 0.5, 0.55, 0.6, 0.65, 0.7, 0.75, 0.8, 0.85, 0.9, 0.95, 1.0 };
                double[] bandFactors = new double[] { 2.5, 3.0, 3.5, 4.0, 4.5, 5.0, 5.5, 6.0, 6.5, 7.0, 7.5, 8.0, 8.5, 9.0, 9.5, 10.0 };
                for (int k = 0; k < bandCentres.Length; k++)
                {
                    double centre = bandCentres[k];
                    double factor = bandFactors[k];
                    // Example: 0.248 MHz is below 0.25 and above 0.25 + 2.5 × (-0.00189) ≈ 0.2453,
                    // so the IF becomes ≈0.10196 MHz with PLD values 51, 39 and 26.
                    if ((FreqInMHz < centre) && (FreqInMHz > (centre + (factor * highIFOffset[0]))))
                    {
                        ifFreq = lowIF[0];
                        dcValue = lowPLDC[0];
                        tcValue = lowPLDTC[0];
                        ecValue = lowPLDEC[0];
                    }
                    if ((FreqInMHz >= centre) && (FreqInMHz < (centre + (factor * lowIFOffset[0]))))
                    {
                        ifFreq = highIF[0];
                        dcValue = highPLDC[0];
                        tcValue = highPLDTC[0];
                        ecValue = highPLDEC[0];
                    }
                }
            }
            // The LO is offset from the actual RF output by the chosen IF, for example 1000 MHz RF
            // gives a 1000.1 MHz LO.
            double loFreq = ((rfVcoActual / rfOutDivider) / rfExtDivider) + ifFreq;
            HWSettings.LowFrequencyMix = 1;
            // Same divider ladder as the RF side, applied to the LO frequency.
            if (loFreq < 3000.0)
            {
                loOutDivider = 2.0;
            }
            if (loFreq < 1500.0)
            {
                loOutDivider = 4.0;
            }
            if (loFreq < 750.0)
            {
                loOutDivider = 8.0;
            }
            if (loFreq < 375.0)
            {
                loOutDivider = 16.0;
            }
            if (loFreq < 187.5)
            {
                loOutDivider = 32.0;
            }
            if (loFreq < 93.75)
            {
                loOutDivider = 64.0;
            }
            if (loFreq < 46.875)
            {
                loExtDivider = 2.0;
                loExtDividerUsed = 1;
            }
            if (loFreq < 23.4375)
            {
                loExtDivider = 4.0;
            }
            if (loFreq < 11.71875)
            {
                loExtDivider = 8.0;
            }
            if (loFreq < 5.859375)
            {
                loExtDivider = 16.0;
            }
            if (loFreq < 2.9296875)
            {
                loExtDivider = 32.0;
            }
            if (loFreq < 1.46484375)
            {
                loExtDivider = 64.0;
            }
            if (loFreq < 0.732421875)
            {
                loExtDivider = 128.0;
            }
            if (loFreq < 0.3662109375)
            {
                loExtDivider = 256.0;
            }
            if (loFreq < 0.18310546875)
            {
                loExtDivider = 512.0;
            }
            double loVcoFreq = (loFreq * loOutDivider) * loExtDivider;
            double loDivRatio = (loRefDivider * loVcoFreq) / referenceFreqMHz;
            int loIntDiv = (int)Math.Floor(loDivRatio);
            int loFracDiv = (int)Math.Floor((0.5 + (loModulus * (loDivRatio - loIntDiv))));
            // Unlike the RF side, an LO fraction of zero is left at zero.
            if (loFracDiv == loModulus)
            {
                loIntDiv++;
                loFracDiv = 0;
            }
            // From here a value of 0.0 marks an unused external divider; the output enables,
            // divider bytes and the divider comparison below all test for it.
            if (rfExtDividerUsed == 0)
            {
                rfExtDivider = 0.0;
            }
            if (loExtDividerUsed == 0)
            {
                loExtDivider = 0.0;
            }
            // Maps the numeric divider to its register code; 128 is never produced by the ladder
            // above, and any unmatched value falls back to divide by 1.
            switch ((uint)rfOutDivider)
            {
                case 1:
                    rfDividerBits = RFOutputDividerBits.DivideBy1;
                    break;
                case 2:
                    rfDividerBits = RFOutputDividerBits.DivideBy2;
                    break;
                case 4:
                    rfDividerBits = RFOutputDividerBits.DivideBy4;
                    break;
                case 8:
                    rfDividerBits = RFOutputDividerBits.DivideBy8;
                    break;
                case 16:
                    rfDividerBits = RFOutputDividerBits.DivideBy16;
                    break;
                case 32:
                    rfDividerBits = RFOutputDividerBits.DivideBy32;
                    break;
                case 64:
                    rfDividerBits = RFOutputDividerBits.DivideBy64;
                    break;
                case 128:
                    rfDividerBits = RFOutputDividerBits.DivideBy128;
                    break;
                default:
                    rfDividerBits = RFOutputDividerBits.DivideBy1;
                    break;
            }
            switch ((uint)loOutDivider)
            {
                case 1:
                    loDividerBits = RFOutputDividerBits.DivideBy1;
                    break;
                case 2:
                    loDividerBits = RFOutputDividerBits.DivideBy2;
                    break;
                case 4:
                    loDividerBits = RFOutputDividerBits.DivideBy4;
                    break;
                case 8:
                    loDividerBits = RFOutputDividerBits.DivideBy8;
                    break;
                case 16:
                    loDividerBits = RFOutputDividerBits.DivideBy16;
                    break;
                case 32:
                    loDividerBits = RFOutputDividerBits.DivideBy32;
                    break;
                case 64:
                    loDividerBits = RFOutputDividerBits.DivideBy64;
                    break;
                case 128:
                    loDividerBits = RFOutputDividerBits.DivideBy128;
                    break;
                default:
                    loDividerBits = RFOutputDividerBits.DivideBy1;
                    break;
            }
            // This initial value is kept only when the frequency is at or above every entry in the
            // power table.
            HWCalData.RFOutputPowerBits rFOutputPower = HWCalData.RFOutputPowerBits.DiffMinus1dBm;
            HWCalData.RFOutputPowerBits loOutputPower = HWCalData.RFOutputPowerBits.DiffMinus1dBm;
            HWCalData.PowerLevels previousLevel = default(HWCalData.PowerLevels);
            // Takes the powers of the last entry whose frequency is at or below the request.
            // Example with the built-in table: 5200 MHz stops at the 5500 entry and uses the 5000
            // entry's values 1 and 2. Below the first entry, the defaulted struct supplies zeros.
            foreach (HWCalData.PowerLevels level in HWCalData.PowerLevelList)
            {
                if (FreqInMHz < level.Frequency)
                {
                    rFOutputPower = previousLevel.RFPower;
                    loOutputPower = previousLevel.LOPower;
                    break;
                }
                previousLevel = level;
            }
            if (!device.VCOCalValid)
            {
                // Without VCO calibration, the VCO select field is 0 and VAS stays enabled. RF
                // output A is on when an external divider is used and output B when it is not, and
                // slave mode turns both off.
                this.FillPLLByteArray((ushort) rfFracDiv, (ushort) rfIntDiv, rfFracDiv == 0, (ushort) rfModulus, 1, ChargePumpTestBits.NormalMode, CPLinearityBits.CPLinearityModeEnabled, false, false, false, false, true, true, rfFracDiv == 0, ChargePumpCurrentBits.c2pt56mA, false, (ushort) rfRefDivider, false, false, MuxOutBits.SerialDataout, FracNNoiseModeBits.LowNoiseMode, false, 1, ClockDividerModeBits.FastLockEnabled, true, false, 0, RFOutputPowerBits.plus2dBm, (rfExtDivider != 0.0) && !Slave, rFOutputPower, (rfExtDivider == 0.0) && !Slave, false, 520, rfDividerBits, true, LockDetectBits.DigitalLockDetect, false, out HWSettings.RFPLL);
                this.FillPLLByteArray((ushort) loFracDiv, (ushort) loIntDiv, false, (ushort) loModulus, 1, ChargePumpTestBits.NormalMode, CPLinearityBits.CPLinearityModeEnabled, false, false, false, false, true, true, false, ChargePumpCurrentBits.c2pt56mA, false, (ushort) loRefDivider, false, false, MuxOutBits.SerialDataout, FracNNoiseModeBits.LowNoiseMode, false, 1, ClockDividerModeBits.FastLockEnabled, true, false, 0, RFOutputPowerBits.plus2dBm, loExtDivider != 0.0, loOutputPower, loExtDivider == 0.0, false, 520, loDividerBits, true, LockDetectBits.DigitalLockDetect, false, out HWSettings.LOPLL);
            }
            else
            {
                // With VCO calibration, each synthesizer takes the data of the first calibration
                // entry whose frequency is at or above its target VCO frequency, or the last entry
                // if none is.
                byte rFVCOCalData = 0;
                byte lOVCOCalData = 0;
                int calIndex = 0;
                // In slave mode the RF lookup is skipped, so its VCO select stays 0 and VAS is
                // enabled for RF.
                if (!Slave)
                {
                    while (calIndex < device.VCOCalNumPoints)
                    {
                        if (device.VCOCalFrequencyList[calIndex] >= rfVcoFreq)
                        {
                            rFVCOCalData = (byte) device.RFVCOCalData[calIndex];
                            break;
                        }
                        calIndex++;
                    }
                    if (calIndex == device.VCOCalNumPoints)
                    {
                        rFVCOCalData = (byte) device.RFVCOCalData[calIndex - 1];
                    }
                }
                // The LO lookup runs in both modes, and the LO always has VAS disabled in this
                // branch.
                for (calIndex = 0; calIndex < device.VCOCalNumPoints; calIndex++)
                {
                    if (device.VCOCalFrequencyList[calIndex] >= loVcoFreq)
                    {
                        lOVCOCalData = (byte) device.LOVCOCalData[calIndex];
                        break;
                    }
                }
                if (calIndex == device.VCOCalNumPoints)
                {
                    lOVCOCalData = (byte) device.LOVCOCalData[calIndex - 1];
                }
                this.FillPLLByteArray((ushort) rfFracDiv, (ushort) rfIntDiv, rfFracDiv == 0, (ushort) rfModulus, 1, ChargePumpTestBits.NormalMode, CPLinearityBits.CPLinearityModeEnabled, false, false, false, false, true, true, rfFracDiv == 0, ChargePumpCurrentBits.c2pt56mA, false, (ushort) rfRefDivider, false, false, MuxOutBits.SerialDataout, FracNNoiseModeBits.LowNoiseMode, false, 1, ClockDividerModeBits.FastLockEnabled, true, !Slave, rFVCOCalData, RFOutputPowerBits.plus2dBm, (rfExtDivider != 0.0) && !Slave, rFOutputPower, (rfExtDivider == 0.0) && !Slave, false, 520, rfDividerBits, true, LockDetectBits.DigitalLockDetect, false, out HWSettings.RFPLL);
                this.FillPLLByteArray((ushort) loFracDiv, (ushort) loIntDiv, false, (ushort) loModulus, 1, ChargePumpTestBits.NormalMode, CPLinearityBits.CPLinearityModeEnabled, false, false, false, false, true, true, false, ChargePumpCurrentBits.c2pt56mA, false, (ushort) loRefDivider, false, false, MuxOutBits.SerialDataout, FracNNoiseModeBits.LowNoiseMode, false, 1, ClockDividerModeBits.FastLockEnabled, true, true, lOVCOCalData, RFOutputPowerBits.plus2dBm, loExtDivider != 0.0, loOutputPower, loExtDivider == 0.0, false, 520, loDividerBits, true, LockDetectBits.DigitalLockDetect, false, out HWSettings.LOPLL);
            }
            // Bit 7 of byte 16 is not written by FillPLLByteArray, so it is free for this slave
            // flag, which ResetIFOkay clears again.
            if (Slave)
            {
                HWSettings.LOPLL[0x10] = (byte) (HWSettings.LOPLL[0x10] | 0x80);
            }
            // 0x80 marks no external divider; otherwise the byte is log2(divider / 2), so 2 gives
            // 0, 4 gives 1 and 512 gives 8.
            if ((rfExtDivider == 0.0) || Slave)
            {
                HWSettings.RFDivider = 0x80;
            }
            else
            {
                HWSettings.RFDivider = (byte) Math.Log((double) (rfExtDivider / 2.0), 2.0);
            }
            if (loExtDivider == 0.0)
            {
                HWSettings.LODivider = 0x80;
            }
            else
            {
                HWSettings.LODivider = (byte) Math.Log((double) (loExtDivider / 2.0), 2.0);
            }
            // With the 0.0 sentinel in place, this is true when the RF and LO chains differ, for
            // example 1499.95 MHz RF (divider 4) with a 1500.05 MHz LO (divider 2). The alternate
            // values apply only when no IF window matched.
            if ((rfOutDivider != loOutDivider) || (rfExtDivider != loExtDivider))
            {
                if (dcValue == 52.0)
                {
                    tcValue = 33.0;
                    ecValue = 41.0;
                }
            }
            // Stores the negated rounded value as an 8-bit two's-complement byte, for example 52
            // becomes 204 and 51 becomes 205.
            HWSettings.PLDC = (byte) (256 - ((int) (dcValue + 0.5)));
            HWSettings.PLDEC = (byte) (256 - ((int) (ecValue + 0.5)));
            HWSettings.PLDTC = (byte) (256 - ((int) (tcValue + 0.5)));
            // Relative error of the synthesized VCO in ppm, which is 0 when it is exact (as for 30
            // MHz, where 147 + 1800/2600 reproduces 3840 MHz). That makes the voltage just the
            // fit's coefficient.
            double ppmError = 1000000.0 * (1.0 - (rfVcoActual / rfVcoFreq));
            double refVoltage = 0.0;
            if (Slave && device.FreqCalIsValid)
            {
                // A slave with valid frequency calibration replaces the fitted coefA with the
                // device's own A value but still uses the fitted coefB.
                refVoltage = device.A * Math.Pow(coefB, ppmError);
            }
            else
            {
                refVoltage = coefA * Math.Pow(coefB, ppmError);
            }
            // Splits the voltage into a coarse and a fine DAC value. Example: 1.0 gives dac1 =
            // floor(409.9016) = 409 and dac2 = floor(0.5 + 209715.2 - 208999) = 716.
            int dac1 = (int) Math.Floor(((refVoltage * 410.4016) - 0.5));
            int dac2 = (int) Math.Floor((0.5 + (refVoltage * 209715.2)) - (511 * dac1));
            // Only the first call after a frequency calibration starts records the raw DAC values
            // in the device, because the flag is cleared here.
            if (Slave && device.FreqCalStarted)
            {
                device.DAC1 = dac1;
                device.DAC2 = dac2;
                device.FreqCalStarted = false;
            }
            // After the two-bit shift, the values fill two 12-bit fields across three bytes: dac1
            // in byte 0 and the low nibble of byte 1, dac2 in the high nibble of byte 1 and byte
            // 2. The 409/716 example gives 100, 6, 179.
            dac1 = dac1 << 2;
            dac2 = dac2 << 2;
            HWSettings.ReferenceDACs = new byte[3];
            HWSettings.ReferenceDACs[0] = (byte) (dac1 & 0xff);
            HWSettings.ReferenceDACs[1] = (byte) (((dac1 >> 8) & 15) + ((dac2 << 4) & 240));
            HWSettings.ReferenceDACs[2] = (byte) ((dac2 >> 4) & 0xff);
            // Linear interpolation in the IF calibration table, which needs at least two points.
            // The search stops at the first entry at or above the frequency, but never past the
            // last, so frequencies outside the table extrapolate from the end segments.
            if (device.IFCalValid)
            {
                int index = 1;
                while (index < (device.IFCalNumPoints - 1))
                {
                    if (FreqInMHz <= device.IFCalFrequencyList[index])
                    {
                        break;
                    }
                    index++;
                }
                // Example: frequencies 1, 10, 100 with data 50, 60, 80 at 55 MHz use the 10 to 100
                // segment, giving 60 + (45/90) × 20 = 70.
                byte ifDacPot = (byte) ((((FreqInMHz - device.IFCalFrequencyList[index - 1]) / (device.IFCalFrequencyList[index] - device.IFCalFrequencyList[index - 1])) * (((double) device.IFCalData[index]) - ((double) device.IFCalData[index - 1]))) + device.IFCalData[index - 1]);
                HWSettings.IncRFDACPOT = ifDacPot;
                HWSettings.RefRFDACPOT = ifDacPot;
            }
            else
            {
                HWSettings.IncRFDACPOT = this.DACPOTDefault;
                HWSettings.RefRFDACPOT = this.DACPOTDefault;
            }
        }

        /// <summary>
        /// Point must be below NumberOfPoints. The samples count is stored minus one, so 1 sample
        /// is stored as 0.
        /// </summary>
        public void ComputeSettingsFromFrequency(double FreqInMHz, bool Slave, bool ReflMeas, ref HWCalData device, uint Point, uint SamplesPerPoint)
        {
            this.ComputeSettingsFromFrequency(FreqInMHz, Slave, ReflMeas, ref device, out this.settings[Point]);
            this.settings[Point].NumberOfSamplesMinus1 = (ushort) (SamplesPerPoint - 1);
        }

        /// <summary>
        /// Needs at least one allocated point, because the element size is taken from settings[0].
        /// Each struct is marshalled to a temporary unmanaged block, copied into its slot at offset
        /// sizeObj × i, and the block is freed.
        /// </summary>
        public void ConvertToByteArray(out byte[] SweepData)
        {
            int sizeObj = System.Runtime.InteropServices.Marshal.SizeOf(this.settings[0]);
            BitConverter.GetBytes(this.settings[0].NumberOfSamplesMinus1);
            SweepData = new byte[sizeObj * this.numberOfPoints];
            for (int i = 0; i < this.numberOfPoints; i++)
            {
                IntPtr destination = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeObj);
                System.Runtime.InteropServices.Marshal.StructureToPtr(this.settings[i], destination, true);
                System.Runtime.InteropServices.Marshal.Copy(destination, SweepData, sizeObj * i, sizeObj);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(destination);
            }
        }

        /// <summary>
        /// Packs all fields as consecutive bit fields, least significant first, into a 17-byte
        /// image. Example: modulus 2600 puts 0 in bits 5 to 7 of byte 3, (2600 &gt;&gt; 3) &amp;
        /// 0xff = 69 in byte 4 and 1 in bit 0 of byte 5.
        /// </summary>
        private void FillPLLByteArray(ushort FractionalDivisionValue, ushort IntegerDivisionValue, bool IntegerNMode, ushort ModulusValue, ushort PhaseValue, ChargePumpTestBits ChargePumpTest, CPLinearityBits CPLinearity, bool CPOutputClampEnabled, bool RNCounterReset, bool ChargePumpThreeStateMode, bool PowerDownMode, bool PhaseDetectorPolarityPositive, bool LockDetectPrecision6ns, bool LockDetectIntN, ChargePumpCurrentBits ChargePumpCurent, bool DoubleBuffer, ushort ReferenceDividerMode, bool ReferenceDiv2Mode, bool ReferenceDoublerMode, MuxOutBits MuxOutConfig, FracNNoiseModeBits FracNNoiseMode, bool LockDetectSpeedGtr32MHz, ushort ClockDividerValue, ClockDividerModeBits ClockDividerMode, bool ReTuneOverTemp, bool VASDisabled, byte VCOSelect, RFOutputPowerBits RFOutAOutputPower, bool RFOutAEnabled, HWCalData.RFOutputPowerBits RFOutBOutputPower, bool RFOutBEnabled, bool RFOutBVCOFundamental, ushort BandSelect, RFOutputDividerBits RFOutDivider, bool VCOFeedbackFundamental, LockDetectBits LockDetect, bool IntegerModeForF0, out byte[] PLLData)
        {
            PLLData = new byte[0x11];
            PLLData[0] = (byte) (FractionalDivisionValue & 0xff);
            // Example: fraction 2200 and integer 153 give 152 in byte 0, 0x98 in byte 1 and 9 in
            // byte 2.
            PLLData[1] = (byte) (((FractionalDivisionValue >> 8) & 15) | ((IntegerDivisionValue << 4) & 240));
            PLLData[2] = (byte) ((IntegerDivisionValue >> 4) & 0xff);
            PLLData[3] = (byte) (((IntegerDivisionValue >> 12) & 15) | (IntegerNMode ? 16 : 0) | ((ModulusValue << 5) & 0xe0));
            PLLData[4] = (byte) ((ModulusValue >> 3) & 0xff);
            PLLData[5] = (byte) (((ModulusValue >> 11) & 1) | ((PhaseValue << 1) & 0xfe));
            PLLData[6] = (byte) (((PhaseValue >> 1) & 0x1f) | ((((byte) ChargePumpTest) << 5) & 0x60) | ((((byte) CPLinearity) << 7) & 0x80));
            PLLData[7] = (byte) (((((byte) CPLinearity) >> 1) & 1) | (CPOutputClampEnabled ? 2 : 0) | (RNCounterReset ? 4 : 0) | (ChargePumpThreeStateMode ? 8 : 0) | (PowerDownMode ? 0x10 : 0) | (PhaseDetectorPolarityPositive ? 0x20 : 0) | (LockDetectPrecision6ns ? 0x40 : 0) | (LockDetectIntN ? 0x80 : 0));
            PLLData[8] = (byte) ((((byte) ChargePumpCurent) & 15) | (DoubleBuffer ? 0x10 : 0) | ((ReferenceDividerMode << 5) & 0xe0));
            PLLData[9] = (byte) (((ReferenceDividerMode >> 3) & 0x7f) | (ReferenceDiv2Mode ? 0x80 : 0));
            // Only the low three bits of the mux code go here; bit 3 goes to byte 16, so
            // SerialDataout (12) sets 8 here and 4 in byte 16.
            PLLData[10] = (byte) ((ReferenceDoublerMode ? 1 : 0) | ((((byte) MuxOutConfig) << 1) & 14) | ((((byte) FracNNoiseMode) << 4) & 0x30) | (LockDetectSpeedGtr32MHz ? 0x40 : 0) | ((ClockDividerValue << 7) & 0x80));
            PLLData[11] = (byte) ((ClockDividerValue >> 1) & 0xff);
            // The VCO select value is split, with bit 0 here and bits 1 to 5 in byte 13, so only
            // six bits reach the image.
            PLLData[12] = (byte) (((ClockDividerValue >> 9) & 7) | ((((byte) ClockDividerMode) << 3) & 0x18) | (ReTuneOverTemp ? 0x20 : 0) | (VASDisabled ? 0x40 : 0) | ((VCOSelect << 7) & 0x80));
            PLLData[13] = (byte) (((VCOSelect >> 1) & 0x1f) | ((((byte) RFOutAOutputPower) << 5) & 0x60) | (RFOutAEnabled ? 0x80 : 0));
            // BandSelect spans three bytes: 520 puts 0x80 in the high nibble here, 0 in byte 15
            // and 2 in byte 16.
            PLLData[14] = (byte) ((((byte) RFOutBOutputPower) & 3) | (RFOutBEnabled ? 4 : 0) | (RFOutBVCOFundamental ? 8 : 0) | ((BandSelect << 4) & 240));
            PLLData[15] = (byte) (((BandSelect >> 4) & 15) | ((((byte) RFOutDivider) << 4) & 0x70) | (VCOFeedbackFundamental ? 0x80 : 0));
            PLLData[0x10] = (byte) (((BandSelect >> 8) & 3) | ((((byte) MuxOutConfig) >> 1) & 4) | ((((byte) LockDetect) << 3) & 0x18) | (IntegerModeForF0 ? 0x20 : 0));
        }

        public Revision GetRevision()
        {
            return Revision.revI;
        }

        /// <summary>
        /// Rebuilds the static power table. Data lines are "frequency,int,int" with the frequency
        /// parsed in the invariant culture, and lines starting with "//" are skipped. The file sits
        /// in the directory of the executing assembly.
        /// </summary>
        public void GetPowerLevels()
        {
            StreamReader reader = null;
            string str = @"\PowerLevels_RevI.txt";
            try
            {
                reader = System.IO.File.OpenText(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + str);
                // The table is cleared before reading, so a failure partway never leaves a partly
                // loaded list; the catch replaces it with the built-in eight entries.
                HWCalData.PowerLevelList.Clear();
                // Counts data lines only, so comment lines do not use up indices.
                int index = 0;
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (!line.StartsWith("//"))
                    {
                        string[] strArray = line.Split(new char[] { ',' });
                        HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(index, Convert.ToDouble(strArray[0], System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(strArray[1]), Convert.ToInt32(strArray[2])));
                        index++;
                    }
                }
            }
            catch
            {
                // Any failure, from a missing file to a bad number or a short line, lands here.
                HWCalData.PowerLevelList.Clear();
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(0, 0.15, 0, 0));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(1, 2000.0, 0, 0));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(2, 3000.0, 0, 0));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(3, 3900.0, 0, 1));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(4, 4000.0, 0, 1));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(5, 5000.0, 1, 2));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(6, 5500.0, 2, 2));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(7, 6001.0, 3, 3));
            }
        }

        public void GetRFLOPLLConfig()
        {
        }

        /// <summary>
        /// Returns the midpoint of the limits whatever the frequency, for example 2 and 6 give 4.
        /// </summary>
        public double GetIFCalTargetMagnitude(double IFCalFrequency, double MinimumMag, double MaximumMag)
        {
            return ((MinimumMag + MaximumMag) / 2.0);
        }

        public byte GetIncRFDACPOT(uint point)
        {
            return this.settings[point].IncRFDACPOT;
        }

        /// <summary>
        /// The out value is the stored samples-minus-one field; an out-of-range point yields 1 and
        /// false.
        /// </summary>
        public bool GetNumberOfSamplesMinus1(uint Point, out uint SamplesPerPoint)
        {
            bool pointInRange = false;
            if (Point < this.numberOfPoints)
            {
                SamplesPerPoint = this.settings[Point].NumberOfSamplesMinus1;
                pointInRange = true;
            }
            else
            {
                SamplesPerPoint = 1;
            }
            return pointInRange;
        }

        /// <summary>
        /// Clears the slave flag bit that ComputeSettingsFromFrequency sets in byte 16 of the LO
        /// image, then sets the increment DAC pot to 1.
        /// </summary>
        public void ResetIFOkay(uint point)
        {
            byte slaveFlagMask = 0x80;
            this.settings[point].LOPLL[0x10] = (byte) (this.settings[point].LOPLL[0x10] & ~slaveFlagMask);
            this.settings[point].IncRFDACPOT = 1;
        }

        public void SetIncRFDACPOT(uint point, byte dac)
        {
            this.settings[point].IncRFDACPOT = dac;
        }

        /// <summary>
        /// Stores the argument unchanged, whereas the public ComputeSettingsFromFrequency subtracts
        /// one from its samples argument.
        /// </summary>
        public void SetNumberOfSamplesMinus1(uint Point, uint SamplesPerPoint)
        {
            this.settings[Point].NumberOfSamplesMinus1 = (ushort)SamplesPerPoint;
        }

        /// <summary>
        /// Installs a new array, so it replaces the three bytes derived from the reference fit
        /// rather than editing them in place.
        /// </summary>
        public void SetReferenceDACs(uint point, byte dac1, byte dac2, byte dac3)
        {
            this.settings[point].ReferenceDACs = new byte[3];
            this.settings[point].ReferenceDACs[0] = dac1;
            this.settings[point].ReferenceDACs[1] = dac2;
            this.settings[point].ReferenceDACs[2] = dac3;
        }

        /// <summary>
        /// Swaps only the array references of the two register images; their contents are
        /// untouched.
        /// </summary>
        public void SwapRFLOPll(uint point)
        {
            byte[] buffer = this.settings[point].RFPLL;
            this.settings[point].RFPLL = this.settings[point].LOPLL;
            this.settings[point].LOPLL = buffer;
        }

        public uint NumberOfPoints
        {
            get
            {
                return this.numberOfPoints;
            }
            // Reallocating only on a change means that setting the same count keeps the existing
            // points, while any new count discards them all, and zero leaves settings null.
            set
            {
                if (this.numberOfPoints != value)
                {
                    this.numberOfPoints = value;
                    this.settings = null;
                    if (value > 0)
                    {
                        this.settings = new HWSettingsStructRevI[this.numberOfPoints];
                    }
                }
            }
        }

        /// <summary>
        /// The two-bit value is split, with bit 0 in bit 7 of byte 6 and bit 1 in bit 0 of byte 7.
        /// </summary>
        private enum CPLinearityBits : byte
        {
            CPLinearityModeDisabled = 0,
            CPLinearityModeEnabled = 1
        }

        /// <summary>
        /// Written to the low four bits of byte 8.
        /// </summary>
        private enum ChargePumpCurrentBits : byte
        {
            c0pt32mA = 0,
            c0pt64mA = 1,
            c0pt96mA = 2,
            c1pt28mA = 3,
            c1pt60mA = 4,
            c1pt92mA = 5,
            c2pt24mA = 6,
            c2pt56mA = 7,
            c2pt88mA = 8,
            c3pt20mA = 9,
            c3pt52mA = 10,
            c3pt84mA = 11,
            c4pt16mA = 12,
            c4pt48mA = 13,
            c4pt80mA = 14,
            c5pt12mA = 15
        }

        private enum ChargePumpTestBits : byte
        {
            NormalMode = 0,
            ForceCPIntoSourceMode = 2,
            ForceCPIntoSinkMode = 3
        }

        private enum ClockDividerModeBits : byte
        {
            ClockDividerOff = 0,
            FastLockEnabled = 1,
            PhaseMode = 2
        }

        private enum FracNNoiseModeBits : byte
        {
            LowNoiseMode = 0,
            LowSpurMode1 = 2,
            LowSpurMode2 = 3
        }

        private enum LockDetectBits : byte
        {
            Low = 0,
            DigitalLockDetect = 1,
            AnalogLockDetect = 2,
            High = 3
        }

        private enum MuxOutBits : byte
        {
            ThreeStateOutput = 0,
            D_VDD = 1,
            D_GND = 2,
            RDividerOutput = 3,
            NDividerOutputDiv2 = 4,
            AnalogLockDetect = 5,
            DigitalLockDetect = 6,
            SerialDataout = 12
        }

        /// <summary>
        /// The code is log2 of the divide ratio and occupies bits 4 to 6 of byte 15.
        /// </summary>
        private enum RFOutputDividerBits : byte
        {
            DivideBy1 = 0,
            DivideBy2 = 1,
            DivideBy4 = 2,
            DivideBy8 = 3,
            DivideBy16 = 4,
            DivideBy32 = 5,
            DivideBy64 = 6,
            DivideBy128 = 7
        }

        /// <summary>
        /// Written to bits 5 and 6 of byte 13 for output A.
        /// </summary>
        private enum RFOutputPowerBits : byte
        {
            minus4dBm = 0,
            minus1dBm = 1,
            plus2dBm = 2,
            plus5dBm = 3
        }
    }
}
