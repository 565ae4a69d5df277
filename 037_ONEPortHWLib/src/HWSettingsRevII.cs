/*
 * Builds the per-point register data that a revision-II instrument needs to produce each sweep
 * frequency. For every point this is two fractional-N PLL register images (RF and LO), divider and
 * control bytes, three reference-DAC bytes and IF POT values, all held in an array of
 * HWSettingsStructRevII sized by NumberOfPoints. The public ComputeSettingsFromFrequency fills one
 * element through the private overload. That overload picks VCO and output dividers, places the LO
 * a small offset above the RF, reads power, config and calibration tables, and packs each PLL with
 * the private byte packer. The power table and the RF/LO config arrays are static on HWCalData and
 * shared by all instances; the counted constructor reloads them from text files beside the
 * assembly. ConvertToByteArray then marshals every point into one flat byte array.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;


namespace ONEPortHWLib
{
    /// <summary>
    /// A collection of paramters needed for the signal sources and the associated hardware
    /// </summary>    
    public class HWSettingsRevII : IHWSettings
    {
        /// <summary>
        /// This value is used to set the DAC POT when no IF Cal Correction is available (valid).
        /// ***NOTE:  this value will remain fixed until our next revision of hardware (rev III).
        ///           The fixed value must be agreed upon by all test sites.
        /// </summary>
        private byte DACPOTDefault = 0x40;

        /// <summary>
        /// Array of structures with the hardware settings for each sweep point
        /// </summary>
        private HWSettingsStructRevII[] settings;

        /// <summary>
        /// Number of Sweep Points
        /// </summary>
        protected uint numberOfPoints;

        /// <summary>
        /// Leaves the sweep empty and loads neither the power table nor the PLL config files, so
        /// ComputeSettingsFromFrequency then depends on HWCalData tables already filled by another
        /// instance or caller.
        /// </summary>
        public HWSettingsRevII()
        {
            numberOfPoints = 0;
            settings = null;
        }

        public HWSettingsRevII(uint numberOfPoints)
        {
            // Both loaders replace static HWCalData tables shared by every instance, so each new
            // instance reloads them for all. A missing or unreadable file falls back to built-in
            // defaults instead of throwing.
            GetPowerLevels();
            GetRFLOPLLConfig();
            this.numberOfPoints = 0;
            this.settings = null;
            // A count of zero leaves settings null, and any per-point accessor then throws on the
            // array access.
            if (numberOfPoints > 0)
            {
                this.numberOfPoints = numberOfPoints;
                this.settings = new HWSettingsStructRevII[numberOfPoints];
            }
        }

        public Revision GetRevision()
        {
            return Revision.revII;
        }

        /// <summary>
        /// Number of Sweep points can be modified
        /// </summary>
        public uint NumberOfPoints
        {
            get
            {
                return numberOfPoints;
            }
            //memory needs to be allocated before these can be accessed
            set
            {
                // Assigning the current count keeps the existing points. Any other value discards
                // all computed settings and allocates a fresh array of zeroed structs, which must
                // be recomputed before use. A value of 0 leaves settings null.
                if (numberOfPoints != value)
                {
                    numberOfPoints = value;
                    settings = null; //dump some memory
                    if (value > 0)
                    {
                        settings = new HWSettingsStructRevII[numberOfPoints];
                    }
                }
            }
        }

        /// <summary>
        /// Get the IC2 POT value for a specific point
        /// </summary>
        /// <param name="point">Index of the point, range: 0 to numberOfPoints-1</param>
        /// <returns></returns>
        public byte GetIncRFDACPOT(uint point)
        {
            // There is no bounds check of its own: an index at or beyond numberOfPoints, or a null
            // settings array, throws from the array access.
            return settings[point].IncRFDACPOT;
        }

        /// <summary>
        /// Write the POT(IFOUT) to the settings structure
        /// </summary>
        /// <param name="point">Index of the point, range: 0 to numberOfPoints-1</param>
        /// <param name="dac">pot value</param>
        public void SetIncRFDACPOT(uint point, byte dac)
        {
            // Overwrites only the incremental POT that ComputeSettingsFromFrequency derived from
            // IF calibration or DACPOTDefault; RefRFDACPOT keeps its computed value.
            settings[point].IncRFDACPOT = dac;
        }

        /// <summary>
        /// Give the IF Cal Targeted Magnitude bucket based on IF Cal Method and Cal Frequency.
        /// </summary>
        /// <param name="IFCalFrequency">The IF Cal frequency.</param>
        /// <param name="MinimumMag">The defined spec for Minimum Magnitude... typically -3.0dBm.</param>
        /// <param name="MaximumMag">The defined spec for Maximum Magnitude... typically +4.0dBm.</param>
        /// <returns>The Target Magnitude.</returns>
        public double GetIFCalTargetMagnitude(double IFCalFrequency, double MinimumMag, double MaximumMag)
        {
            //For Rev II, incramental-based cal... at this low frequency we have to up
            //  the Target Magnitude due to the filter. 
            return IFCalFrequency < 0.5 ? 725 : 1450;
        }

        // this function does not work, as it is intended:  to swap the RF and LO PLL.
        // The functionality is handled HWBlockRevII.SetDriverCommands()
        public void SwapRFLOPll(uint point)
        {
            byte[] tempPll = settings[point].RFPLL;
            settings[point].RFPLL = settings[point].LOPLL;
            settings[point].LOPLL = tempPll;
        }

        public void ResetIFOkay(uint point)
        {
            // Value 128 is bit 7 of byte 16 of the LO register image; the inverted mask clears
            // that one bit and leaves the other seven. LOPLL must already have been filled by
            // ComputeSettingsFromFrequency for this point, or the indexing throws.
            const byte lockInf2LockDetector = 128;
            // set Lock detector back to RF
            settings[point].LOPLL[16] &= unchecked((byte)(~lockInf2LockDetector));
            // set LO POT back to default till our IF sweep sweet spot
            settings[point].IncRFDACPOT = (byte)1;
        }

        public void SetReferenceDACs(uint point, byte dac1, byte dac2, byte dac3)
        {
            // A new three-byte array replaces the reference-DAC bytes packed by
            // ComputeSettingsFromFrequency. The bytes are stored exactly as given, with none of
            // the 12-bit packing the computation applies.
            settings[point].ReferenceDACs = new byte[3];
            settings[point].ReferenceDACs[0] = dac1;
            settings[point].ReferenceDACs[1] = dac2;
            settings[point].ReferenceDACs[2] = dac3;
        }

        /// <summary>
        /// Computes everything for one point into a fresh struct. The device is passed by ref
        /// because, in slave mode with a frequency calibration starting, this method writes DAC1
        /// and DAC2 back and clears FreqCalStarted.
        /// </summary>
        private void ComputeSettingsFromFrequency(double FreqInMHz, bool Slave, bool ReflMeas, ref HWCalData device, out HWSettingsStructRevII HWSettings)
        {
            HWSettings = new HWSettingsStructRevII();
            double RF_VCOFreq, RF_N, RF_SynthFreq;
            double LO_newf, LO_VCOFreq, LO_N;
            int RF_Int, RF_Frac, LO_Int, LO_Frac;
            int VCP_fc, VCP_f;
            double RF_VCODIV = 1, RF_CPDIV = 1;
            double LO_VCODIV = 1, LO_CPDIV = 1;
            byte RFDividerCode, LODividerCode;
            int faa, fbb;
            // fpfd1 is the 26 MHz reference. With reference divider 1, one step of the 2.08e6
            // modulus equals 26/2.08e6 MHz = 12.5 Hz at the VCO.
            double fpfd1 = 26;                  // reference clock
            double fpfd2 = 1, LO_fpfd2 = 1;     // reference divider ratios
            double RF_Modulus = 2.08e6, LO_Modulus = 2.08e6;
            int i;

            // These values end up in the PLDC, PLDTC and PLDEC bytes as 256 minus the rounded
            // value. The alternates replace B and C only when the RF and LO divider settings
            // differ.
            double VCPdefault = 26;
            double Bdefault = 22;
            double Cdefault = 8;
            double Balternate = 15;
            double Calternate = 24;

            // Below 1 MHz the VCP value doubles, which halves RefOffset from 26/(5·26) = 0.2 MHz
            // to 26/(5·52) = 0.1 MHz, and control bit 0x20 is set. This test sees the caller's
            // value before the 1 Hz rounding further down.
            if (FreqInMHz < 1.0)
            {
                VCPdefault = 52;
                Bdefault = 39;
                Cdefault = 27;
                Balternate = 33;
                Calternate = 41;
                HWSettings.ControlBits |= 0x20;
            }

            // RefOffset is how far, in MHz, the LO is placed above the RF output, unless one of
            // the VCP windows below chooses another offset.
            double RefOffset = fpfd1 / (5.0 * VCPdefault);

            // There are five alternative VCP/B/C sets. Set1 VCP values lie below 52 and set2
            // values above it, so their offsets 26/(5·VCP) sit just above and just below the 0.1
            // MHz sub-1 MHz default.
            double[] VCPset1 = { 51.0, 50.0, 49.0, 48.0, 48.0 };
            double[] VCPset2 = { 53.0, 54.0, 55.0, 56.0, 59.0 };
            double[] Bset = { 39.0, 38.0, 27.0, 37.0, 37.0 };
            double[] LO_Bset = { 40.0, 41.0, 28.0, 42.0, 28.0 };
            double[] Cset = { 26.0, 25.0, 48.0, 23.0, 23.0 };
            double[] LO_Cset = { 27.0, 28.0, 60.0, 30.0, 69.0 };

            double[] VCP1offsets = new double[5];
            double[] VCP2offsets = new double[5];
            double[] LO_VCP1offsets = new double[5];
            double[] LO_VCP2offsets = new double[5];

            // The LO_ arrays hold each alternative offset minus RefOffset, and they size the
            // windows around the sub-1 MHz thresholds. Below 1 MHz, VCPset1[0] = 51 gives 0.10196
            // and 0.00196, and VCPset2[0] = 53 gives 0.09811 and −0.00189.
            for (i = 0; i < VCP1offsets.Length; i++)
            {
                VCP1offsets[i] = (fpfd1 / (5.0 * VCPset1[i]));
                LO_VCP1offsets[i] = VCP1offsets[i] - RefOffset;
                VCP2offsets[i] = (fpfd1 / (5.0 * VCPset2[i]));
                LO_VCP2offsets[i] = VCP2offsets[i] - RefOffset;
            }
                
            faa = 0; fbb = 0;
            RFDividerCode = 0;
            LODividerCode = 0;
            
            double[] x = new double[13];
            double[] z_norm = new double[13];

            for (i = 0; i < 13; i++)
            {
                // Builds 13 calibration points. x is the measured reference frequency's deviation
                // from 1e9 in units of 1e3, and z_norm combines the two DAC values as (511·DAC1 +
                // DAC2)/512 times a fixed scale. Both the device list and the HWCalData arrays
                // must hold at least 13 entries.
                x[i] = (device.FrequencyReferenceCal[i] - 1e9) / 1e3;
                z_norm[i] = 0.00244140625 * (HWCalData.DAC1CalVal[i] * 511000.0 + HWCalData.DAC2CalVal[i] * 1000.0) / 512000.0;
            }

            double fSumX = 0;
            double fSumY = 0;
            double fSumXY = 0;
            double fSumX2 = 0;
            int neg = 0;
            
            for (i = 0; i < 13; i++)
            {
                // neg stays 1 once any z_norm is negative, so that point and every later one add
                // nothing to the log sums while their x still counts. If the first point is
                // negative, both log sums stay 0 and the fit yields A = B = 1.
                if (z_norm[i] < 0)
                    neg = 1;
                // Zero values are nudged to 1e-7 so that ln(z) stays finite.
                if (x[i] == 0)
                    x[i] = .0000001;
                if (z_norm[i] == 0)
                    z_norm[i] = .0000001;

                // Create LMS fit equation: y=Ae^(Bx), through (0,DAC1Value) and (MAX_FREQ, DAC2Value)
                // To determine A & B, take ln of each side... ln(y)=ln(A)+Bx.
                // Solve LMS, where ln(Y)=z, so z=A1+A2*x (straight line now,... LMS straight line equ...)
                fSumX += x[i];
                fSumX2 += x[i] * x[i];

                if (neg != 1)
                {
                    fSumY += Math.Log(z_norm[i]);
                    fSumXY += x[i] * Math.Log(z_norm[i]);
                }
            }

            // This is the least-squares line ln(z) = z_n1 + z_n2·x over 13 points. denom is zero
            // only if all x are equal, and then both coefficients become infinite or NaN.
            double denom = (13 * fSumX2 - fSumX * fSumX);
            double z_n1 = (fSumX2 * fSumY - fSumX * fSumXY) / denom;
            double z_n2 = ((13 * fSumXY - fSumX * fSumY) / denom);

            // A = e^z_n1
            double A = Math.Exp(z_n1);
            // Exponentiating the slope turns the fit into y = A·B^x, which is evaluated further
            // down with the frequency error in ppm as x.
            double B = Math.Exp(z_n2);

            // Rounds to the nearest 1e-6 MHz (1 Hz), so the divider thresholds and the fractional
            // word work on a clean value; for example, 1000.0000004 becomes 1000.0.
            FreqInMHz = Math.Floor(0.5 + 1.0e6 * FreqInMHz) / 1.0e6;

            // Each later test overrides the earlier one, so the last threshold the frequency falls
            // below wins. VCODIV doubles from 2 to 64 as the frequency halves from 3000 MHz, and
            // below 46.875 MHz the CP divider steps from 2 up to 512. For example, 10 MHz gives
            // VCODIV 64 and CPDIV 8, a VCO of 5120 MHz, while 4000 MHz keeps both at 1. faa
            // records that the CP divider is in use.
            if (FreqInMHz < 3000.0) RF_VCODIV = 2.0;
            if (FreqInMHz < 1500.0) RF_VCODIV = 4.0;
            if (FreqInMHz < 750.0) RF_VCODIV = 8.0;
            if (FreqInMHz < 375.0) RF_VCODIV = 16.0;
            if (FreqInMHz < 187.5) RF_VCODIV = 32.0;
            if (FreqInMHz < 93.75) RF_VCODIV = 64.0;
            if (FreqInMHz < 46.875) { RF_CPDIV = 2; faa = 1; }
            if (FreqInMHz < 23.4375) RF_CPDIV = 4.0;
            if (FreqInMHz < 11.71875) RF_CPDIV = 8.0;
            if (FreqInMHz < 5.859375) RF_CPDIV = 16.0;
            if (FreqInMHz < 2.9296875) RF_CPDIV = 32.0;
            if (FreqInMHz < 1.46484375) RF_CPDIV = 64.0;
            if (FreqInMHz < 0.732421875) RF_CPDIV = 128.0;
            if (FreqInMHz < 0.3662109375) RF_CPDIV = 256.0;
            if (FreqInMHz < 0.18310546875) RF_CPDIV = 512.0;

            // Worked example at 1000 MHz: VCODIV is 4, so the VCO runs at 4000 MHz. Then N =
            // 4000/26 = 153.846…, Int is 153 and Frac is round(2.08e6·0.846154) = 1,760,000, which
            // gives back exactly 4000 MHz.
            RF_VCOFreq = FreqInMHz * RF_VCODIV * RF_CPDIV;
            RF_N = fpfd2 * RF_VCOFreq / fpfd1;
            RF_Int = (int)Math.Floor(RF_N);
            RF_Frac = (int)Math.Floor(0.5 + RF_Modulus * (RF_N - RF_Int));
            // When rounding pushes the fraction up to a full modulus, it carries into the integer
            // part.
            if (RF_Frac == RF_Modulus)
            {
                RF_Int++;
                RF_Frac = 0;
            }

            // A zero fraction is forced to 1, so an integer-only N is never programmed. This moves
            // the VCO by one modulus step (12.5 Hz), which then appears in FreqErrorPPM.
            if (RF_Frac == 0)
                RF_Frac = 1;

            // RF_Frac / RF_Modulus is a floating-point division because the modulus is a double.
            // The result is the VCO frequency the PLL actually produces after quantization.
            RF_SynthFreq = fpfd1 * (RF_Int + RF_Frac / RF_Modulus) / fpfd2;

            double SlaveVCOFreq = 0;
            double RefFreq;
            // In slave mode the RF PLL is programmed for a fixed 100 MHz × 32 = 3200 MHz VCO: N =
            // 123.0769…, Int 123, Frac 160,000. RF_SynthFreq keeps the requested point's value, so
            // the LO below still tracks the requested frequency.
            if (Slave)
            {
                RefFreq = Math.Floor(0.5 + 1.0e6 * 100.0) / 1.0e6;
                SlaveVCOFreq = RefFreq * 32.0 * 1.0;
                RF_N = fpfd2 * SlaveVCOFreq / fpfd1;
                RF_Int = (int)Math.Floor(RF_N);
                RF_Frac = (int)Math.Floor(0.5 + RF_Modulus * (RF_N - RF_Int));
            }

            // The defaults apply unless one of the windows below replaces them. Among the windows,
            // each later matching test overrides an earlier one.
            double offset = RefOffset;
            double VCPsel = VCPdefault;
            double Bsel = Bdefault;
            double Csel = Cdefault;

            // With the sub-1 MHz values this bound is 1 + 10·0.00196 ≈ 1.0196, so the block runs
            // for those points. At 1 MHz and above, RefOffset is 0.2, the bound falls to about
            // 0.02, and the block is skipped.
            if (FreqInMHz < 1.0 + 10.0 * LO_VCP1offsets[0])
            {
                // Each pair of tests opens a narrow window just below a threshold (width from the
                // set2 difference) or at and just above it (width from the set1 difference). A
                // matching window selects an alternative VCP with its own offset and B/C values.
                // For example, 0.1 MHz falls in [0.1, 0.10612) and picks VCP 55, B 28, C 60,
                // offset 26/275 ≈ 0.09455 MHz.
                if (FreqInMHz < 0.1 && FreqInMHz > 0.1 + LO_VCP2offsets[2])
                {
                    offset = VCP1offsets[2];
                    VCPsel = VCPset1[2];
                    Bsel = Bset[2];
                    Csel = Cset[2];
                }
                if (FreqInMHz >= 0.1 && FreqInMHz < 0.1 + LO_VCP1offsets[2])
                {
                    offset = VCP2offsets[2];
                    VCPsel = VCPset2[2];
                    Bsel = LO_Bset[2];
                    Csel = LO_Cset[2];
                }
                if (FreqInMHz < 0.15 && FreqInMHz > 0.15 + 1.5 * LO_VCP2offsets[1])
                {
                    offset = VCP1offsets[1];
                    VCPsel = VCPset1[1];
                    Bsel = Bset[1];
                    Csel = Cset[1];
                }
                if (FreqInMHz >= 0.15 && FreqInMHz < 0.15 + 1.5 * LO_VCP1offsets[1])
                {
                    offset = VCP2offsets[1];
                    VCPsel = VCPset2[1];
                    Bsel = LO_Bset[1];
                    Csel = LO_Cset[1];
                }
                if (FreqInMHz < 0.2 && FreqInMHz > 0.2 + 0.75 * LO_VCP2offsets[4])
                {
                    offset = VCP2offsets[4];
                    VCPsel = VCPset2[4];
                    Bsel = LO_Bset[4];
                    Csel = LO_Cset[4];
                }
                if (FreqInMHz >= 0.2 && FreqInMHz < 0.2 + 2.0 * LO_VCP1offsets[2])
                {
                    offset = VCP2offsets[2];
                    VCPsel = VCPset2[2];
                    Bsel = LO_Bset[2];
                    Csel = LO_Cset[2];
                }

                // steps of 0.05MHz from 0.25MHz up to 1MHz
                for (int step = 5; step <= 20; step++)
                {
                    // threshold walks from 0.25 to 1.0 MHz, and span grows from 2.5 to 10 to widen
                    // the windows. Example at step 10 (span 5): [0.5, 0.5098) selects VCP 53, B
                    // 40, C 27, offset ≈ 0.09811, and (0.49057, 0.5) selects VCP 51, B 39, C 26,
                    // offset ≈ 0.10196.
                    double threshold = step / 20.0;
                    double span = step / 2.0;

                    if (FreqInMHz < threshold && FreqInMHz > threshold + span * LO_VCP2offsets[0])
                    {
                        offset = VCP1offsets[0];
                        VCPsel = VCPset1[0];
                        Bsel = Bset[0];
                        Csel = Cset[0];
                    }
                    if (FreqInMHz >= threshold && FreqInMHz < threshold + span * LO_VCP1offsets[0])
                    {
                        offset = VCP2offsets[0];
                        VCPsel = VCPset2[0];
                        Bsel = LO_Bset[0];
                        Csel = LO_Cset[0];
                    }
                }
            }

            // The LO target is the actual RF output (the synthesized VCO divided back down) plus
            // the chosen offset. For example, 1000 MHz with the 0.2 MHz default gives 1000.2 MHz.
            // Bit 0x01 is set for every point.
            LO_newf = RF_SynthFreq / RF_VCODIV / RF_CPDIV + offset;
            HWSettings.ControlBits |= 0x01; // set bit 0 to update R11

            // The same divider ladder is applied to the LO target. Near a boundary, RF and LO can
            // land on different dividers; for example, RF at 1499.9 MHz uses VCODIV 4 while the LO
            // at 1500.1 MHz uses 2.
            if (LO_newf < 3000.0) LO_VCODIV = 2.0;
            if (LO_newf < 1500.0) LO_VCODIV = 4.0;
            if (LO_newf < 750.0) LO_VCODIV = 8.0;
            if (LO_newf < 375.0) LO_VCODIV = 16.0;
            if (LO_newf < 187.5) LO_VCODIV = 32.0;
            if (LO_newf < 93.75) LO_VCODIV = 64.0;
            if (LO_newf < 46.875) { LO_CPDIV = 2; fbb = 1; }
            if (LO_newf < 23.4375) LO_CPDIV = 4.0;
            if (LO_newf < 11.71875) LO_CPDIV = 8.0;
            if (LO_newf < 5.859375) LO_CPDIV = 16.0;
            if (LO_newf < 2.9296875) LO_CPDIV = 32.0;
            if (LO_newf < 1.46484375) LO_CPDIV = 64.0;
            if (LO_newf < 0.732421875) LO_CPDIV = 128.0;
            if (LO_newf < 0.3662109375) LO_CPDIV = 256.0;
            if (LO_newf < 0.18310546875) LO_CPDIV = 512.0;
            
            LO_VCOFreq = LO_newf * LO_VCODIV * LO_CPDIV;
            LO_N = LO_fpfd2 * LO_VCOFreq / fpfd1;
            LO_Int = (int)Math.Floor(LO_N);
            LO_Frac = (int)Math.Floor(0.5 + LO_Modulus * (LO_N - LO_Int));
            // The LO fraction carries into the integer part the same way; unlike the RF side, a
            // zero LO fraction is left at zero.
            if (LO_Frac == LO_Modulus)
            {
                LO_Int++;
                LO_Frac = 0;
            }

            // From here on, a zero CPDIV means that PLL's CP divider is not in use. For the RF PLL
            // this turns output 1 off with divider code 6 and leaves output 2 on, and the divider
            // byte becomes 128. The RF/LO divider comparison further down also sees these zeroed
            // values.
            if (faa == 0)
               RF_CPDIV = 0;

            if (fbb == 0)
               LO_CPDIV = 0;

            // Maps the power-of-two VCO divider to its 3-bit code log2(VCODIV), from 1→0 up to
            // 64→6.
            switch ((uint)RF_VCODIV)
            {
                case 1: RFDividerCode = 0; break;
                case 2: RFDividerCode = 1; break;
                case 4: RFDividerCode = 2; break;
                case 8: RFDividerCode = 3; break;
                case 16: RFDividerCode = 4; break;
                case 32: RFDividerCode = 5; break;
                case 64: RFDividerCode = 6; break;
                default: RFDividerCode = 0; break;
            }

            switch ((uint)LO_VCODIV)
            {
                case 1: LODividerCode = 0; break;
                case 2: LODividerCode = 1; break;
                case 4: LODividerCode = 2; break;
                case 8: LODividerCode = 3; break;
                case 16: LODividerCode = 4; break;
                case 32: LODividerCode = 5; break;
                case 64: LODividerCode = 6; break;
                default: LODividerCode = 0; break;
            }

            // output power, charge pump and VCO amplitude from the power level table
            HWCalData.RFOutputPowerBits RFPower = HWCalData.RFOutputPowerBits.DiffMinus1dBm;
            HWCalData.RFOutputPowerBits RF2Power = HWCalData.RFOutputPowerBits.DiffMinus1dBm;
            HWCalData.ChargePumpCurrentBits RFChargePump = HWCalData.ChargePumpCurrentBits.c0000uA;
            HWCalData.ChargePumpCurrentBits LOChargePump = HWCalData.ChargePumpCurrentBits.c0000uA;
            byte RFVCOAmplitude = 0;
            byte LOVCOAmplitude = 0;
            HWCalData.PowerLevels previousLevel = default(HWCalData.PowerLevels);

            // Picks the last table row whose Frequency is at or below the point, that is, the row
            // before the first larger one, so the list must be in ascending frequency. With the
            // built-in defaults, 1000 MHz uses the 0.15 MHz row. If no row is larger, the loop
            // ends without a break and the initial values above stay. A point below the first row
            // reads previousLevel while it still holds default(PowerLevels).
            foreach (HWCalData.PowerLevels level in HWCalData.PowerLevelList)
            {
                if (FreqInMHz < level.Frequency)
                {
                    RFPower = previousLevel.RFPower;
                    RF2Power = previousLevel.LOPower;
                    RFChargePump = previousLevel.RF_CP_SEL;
                    LOChargePump = previousLevel.LO_CP_SEL;
                    RFVCOAmplitude = previousLevel.RF_VCOAmp;
                    LOVCOAmplitude = previousLevel.LO_VCOAmp;
                    // A nonzero SW_IF_BP in the selected row sets control bit 0x40.
                    if (previousLevel.SW_IF_BP != 0)
                        HWSettings.ControlBits |= 0x40;
                    break;
                }
                previousLevel = level;
            }

            int[] RFConfig = HWCalData.RFConfig;
            int[] LOConfig = HWCalData.LOConfig;

            byte RFVCOSetting = 0;
            byte LOVCOSetting = 0;
            // When VCO calibration is valid, both PLLs get a starting VCO setting and manual
            // calibrator mode is enabled. Otherwise both settings stay 0 and manual mode stays
            // off.
            bool manualVCOCalibration = device.VCOCalValid;

            if (device.VCOCalValid)
            {
                // In slave mode the RF lookup uses the fixed 3200 MHz VCO instead of the requested
                // one.
                double searchFreq = Slave ? SlaveVCOFreq : RF_VCOFreq;
                int index;

                // Takes the first calibration frequency at or above the target VCO frequency,
                // which assumes the list is ascending; a target above every entry falls back to
                // the last entry. This needs VCOCalNumPoints of at least 1. Only the low 7 bits of
                // the byte reach the register image.
                for (index = 0; index < device.VCOCalNumPoints; index++)
                {
                    if (device.VCOCalFrequencyList[index] >= searchFreq)
                    {
                        RFVCOSetting = (byte)device.RFVCOCalData[index];
                        break;
                    }
                }
                if (index == device.VCOCalNumPoints)
                    RFVCOSetting = (byte)device.RFVCOCalData[index - 1];

                for (index = 0; index < device.VCOCalNumPoints; index++)
                {
                    if (device.VCOCalFrequencyList[index] >= LO_VCOFreq)
                    {
                        LOVCOSetting = (byte)device.LOVCOCalData[index];
                        break;
                    }
                }
                if (index == device.VCOCalNumPoints)
                    LOVCOSetting = (byte)device.LOVCOCalData[index - 1];
            }

            // Without slave mode exactly one RF output is enabled: output 1 when the CP divider is
            // in use, output 2 otherwise. In slave mode both are disabled and output 1 gets
            // divider code 6. The power table supplies charge pump, VCO amplitude and output
            // power, and RFConfig fills the remaining fields.
            FillPLLByteArraySTMicro(
                (uint)RF_Int,                                                                   //IntegerValue
                (HWSettingsRevII.PFDAntiBacklashDelayBits)(byte)RFConfig[0],                    //PFDAntiBacklashDelay
                RFChargePump,                                                                   //ChargePumpCurrent
                (uint)RF_Frac,                                                                  //FractionalDivisionValue
                (RF_CPDIV == 0 || Slave) ? (byte)6 : RFDividerCode,                             //RF1OutputDivider
                RF_CPDIV == 0 || Slave,                                                         //RF1OutputDisabled
                (uint)RF_Modulus,                                                               //ModulusValue
                Slave ? (byte)6 : RFDividerCode,                                                //RF2OutputDivider
                RF_CPDIV != 0 || Slave,                                                         //RF2OutputDisabled
                (ushort)fpfd2,                                                                  //ReferenceClockDividerRatio
                (HWSettingsRevII.ReferenceClockPathSelectionBits)(byte)RFConfig[2],             //ReferenceClockPath
                (HWSettingsRevII.PFDDelayModeBits)(byte)RFConfig[3],                            //PFDDelayMode
                RFConfig[4] != 0,                                                               //DownSplitPulseCurrentEnable
                RFConfig[5] != 0,                                                               //CPLeakageCurrentSource
                RFConfig[6],                                                                    //ChargePumpLeakageCurrent on pin VCPOUT
                RFConfig[7] != 0,                                                               //ChargePumpLeackageCurrentX2
                false,                                                                          //DevicePowerDown
                (HWSettingsRevII.LockDetectorCounterBits)(byte)RFConfig[8],                     //LockDetectorCounter
                (HWSettingsRevII.LockDetectorPrecisionBits)(byte)RFConfig[9],                   //LockDetectorPrecision
                false,                                                                          //LockIndicatorActiveLow
                RFConfig[10] != 0,                                                              //MuteRFOnUnlock
                (HWSettingsRevII.ReferenceClockBufferModeBits)(byte)RFConfig[11],               //ReferenceClockBufferMode
                RFConfig[12] != 0,                                                              //PFDPolarityInverted
                RFConfig[13] != 0,                                                              //KVCOComp
                (HWSettingsRevII.ChargePumpSupplyModeBits)(byte)RFConfig[14],                   //ChargePumpSupplyMode
                RFConfig[15] != 0,                                                              //VCODividedToNDivider
                RFVCOAmplitude,                                                                 //VCOSignalAmplitude
                RFConfig[17] != 0,                                                              //ExternalVCOBufferEnabled
                RFConfig[18] != 0,                                                              //VCO_2V5_Mode
                RFPower,                                                                        //RF Output Power
                (HWSettingsRevII.LowPowerModeBits)(UInt16)RFConfig[19],                         //LowPowerModes
                (UInt16)RFConfig[20],                                                           //CalibratorClockDividerRatio
                RFConfig[21] != 0,                                                              //EnableTwoAdditionalCalibrationSlots
                (HWSettingsRevII.PreChargeVCTRLCalibrationSlotsBits)(byte)RFConfig[22],         //PreChargeVCTRLCalibrationSlots
                RFConfig[23] != 0,                                                              //EnableTemperatureCompensation
                RFVCOSetting,                                                                   //VCO setting the calibration starts at
                manualVCOCalibration,                                                           //EnableManualVCOCalibratorMode
                (HWSettingsRevII.DeltaSigmaModulatorOrderBits)(byte)RFConfig[24],               //DeltaSigmaModulatorOrder
                RFConfig[25] != 0,                                                              //EnableDithering
                (UInt16)RFConfig[26],                                                           //FastLockCounterValue
                (HWCalData.ChargePumpCurrentBits)RFConfig[27],                                  //ChargePumpCurrentDuringFastLock
                RFConfig[28] != 0,                                                              //FastLockModeUsesPin6
                RFConfig[29] != 0,                                                              //CycleSlipFeatureEnable
                out HWSettings.RFPLL
                );

            // The LO image is built the same way from LOConfig, with no slave override. Its output
            // power comes from the table's LOPower column.
            FillPLLByteArraySTMicro(
                (uint)LO_Int,                                                                   //IntegerValue
                (HWSettingsRevII.PFDAntiBacklashDelayBits)(byte)LOConfig[0],                    //PFD Anti-Backlash Time
                LOChargePump,                                                                   //ICP control
                (uint)LO_Frac,                                                                  //Fractional
                LO_CPDIV == 0 ? (byte)6 : LODividerCode,                                        //LO MUX Divider
                LO_CPDIV == 0,                                                                  //LO Disable
                (uint)LO_Modulus,                                                               //Mod
                LODividerCode,                                                                  //LO2 MUX Divider
                LO_CPDIV != 0,                                                                  //LO2 Disable
                (ushort)LO_fpfd2,                                                               //RCLK Divider Ratio
                (HWSettingsRevII.ReferenceClockPathSelectionBits)(byte)LOConfig[2],             //Reference Doubler and Divider
                (HWSettingsRevII.PFDDelayModeBits)(byte)LOConfig[3],                            //PFD Delay
                LOConfig[4] != 0,                                                               //DownSplit
                LOConfig[5] != 0,                                                               //InvIcpSrc
                LOConfig[6],                                                                    //Icp leakage
                LOConfig[7] != 0,                                                               //ChargePumpLeakageCurrentX2
                false,                                                                          //Power Down State
                (HWSettingsRevII.LockDetectorCounterBits)(byte)LOConfig[8],                     //Lock Detect Counter
                (HWSettingsRevII.LockDetectorPrecisionBits)(byte)LOConfig[9],                   //Lock Detect TimePrecision
                false,                                                                          //LockIndicatorActiveLow
                LOConfig[10] != 0,                                                              //MuteRFOnUnlock
                (HWSettingsRevII.ReferenceClockBufferModeBits)(byte)LOConfig[11],               //RefBuff Powerdown
                LOConfig[12] != 0,                                                              //PFDPolarityInverted
                LOConfig[13] != 0,                                                              //KVCOComp
                (HWSettingsRevII.ChargePumpSupplyModeBits)(byte)LOConfig[14],                   //Vccp
                LOConfig[15] != 0,                                                              //VCODividedToNDivider
                LOVCOAmplitude,                                                                 //VCO Signal Amplitude
                LOConfig[17] != 0,                                                              //ExternalVCOBufferEnabled
                LOConfig[18] != 0,                                                              //VCO_2V5_Mode
                RF2Power,                                                                       //RF Output Power
                (HWSettingsRevII.LowPowerModeBits)(UInt16)LOConfig[19],                         //Low Power Modes
                (UInt16)LOConfig[20],                                                           //Calibrator Clock Divider
                LOConfig[21] != 0,                                                              //EnableTwoAdditionalCalibrationSlots
                (HWSettingsRevII.PreChargeVCTRLCalibrationSlotsBits)(byte)LOConfig[22],         //Precharge Num Slots
                LOConfig[23] != 0,                                                              //Temperature Compensation
                LOVCOSetting,                                                                   //VCO setting the calibration starts at
                manualVCOCalibration,                                                           //Manual Calibration Enable
                (HWSettingsRevII.DeltaSigmaModulatorOrderBits)(byte)LOConfig[24],               //Del-Sigma Ordering
                LOConfig[25] != 0,                                                              //Dithering
                (UInt16)LOConfig[26],                                                           //Fast Lock Counter
                (HWCalData.ChargePumpCurrentBits)LOConfig[27],                                  //Fast Lock ICP
                LOConfig[28] != 0,                                                              //Fast Lock Mode
                LOConfig[29] != 0,                                                              //Cycle Slip
                out HWSettings.LOPLL
                );

            // Slave mode sets control bit 0x80.
            if (Slave)
                HWSettings.ControlBits |= 0x80;

            // The divider byte holds log2(CPDIV/2): CPDIV 2→0 and 4→1, up to 512→8. The value 128
            // marks the CP divider as bypassed, or, for the RF side, slave mode.
            if (RF_CPDIV == 0.0 || Slave)
                HWSettings.RFDivider = 128;
            else
                HWSettings.RFDivider = (byte)Math.Log(RF_CPDIV / 2.0, 2.0);
            
            if (LO_CPDIV == 0.0)
                HWSettings.LODivider = 128;
            else
                HWSettings.LODivider = (byte)Math.Log(LO_CPDIV / 2.0, 2.0);

            // different divider settings front vs. back
            if (RF_VCODIV != LO_VCODIV || RF_CPDIV != LO_CPDIV)
                if (VCPsel == VCPdefault)
                {
                    // The alternates apply only when the default VCP survived the windows. For
                    // example, RF at 1499.9 MHz with the LO on VCODIV 2 gets B 15 and C 24.
                    Bsel = Balternate;
                    Csel = Calternate;
                }

            // Each byte is 256 minus the rounded value, which is the value negated as a signed
            // byte. For example, VCP 26, C 8 and B 22 give 230, 248 and 234.
            HWSettings.PLDC = (byte)(256 - (int)(VCPsel + .5));
            HWSettings.PLDEC = (byte)(256 - (int)(Csel + .5));
            HWSettings.PLDTC = (byte)(256 - (int)(Bsel + .5));

            // reference DACs
            double FreqErrorPPM = 1.0e6 * (1.0 - RF_SynthFreq / RF_VCOFreq);
            // FreqErrorPPM is the gap between the quantized and requested VCO frequency in ppm,
            // zero in the 1000 MHz example. D1c evaluates the fitted curve at that error. In slave
            // mode with a valid frequency calibration, the stored device.A replaces the fitted A
            // while B still comes from this fit.
            double D1c;
            
            if (Slave && device.FreqCalIsValid)
                D1c = device.A * Math.Pow(B, FreqErrorPPM);
            else
                D1c = A * Math.Pow(B, FreqErrorPPM);

            // Splits D1c into a coarse code and a fine code, subtracting 511 fine steps for each
            // coarse step.
            VCP_fc = (int)Math.Floor(D1c * 410.4016 - 0.5);
            VCP_f = (int)Math.Floor(0.5 + D1c * 209715.2 - 511 * VCP_fc);
            
            // When a slave frequency calibration is starting, the unshifted codes are stored on
            // the device and the flag is cleared. Later points therefore leave them alone until
            // FreqCalStarted is set again.
            if (Slave && device.FreqCalStarted)
            {
                device.DAC1 = VCP_fc;
                device.DAC2 = VCP_f;
                device.FreqCalStarted = false;
            }
            
            // After the shift, each code fills 12 bits whose two low bits are zero. Byte 0 and the
            // low nibble of byte 1 carry the coarse code, and the high nibble of byte 1 plus byte
            // 2 carry the fine code. Codes wider than 10 bits lose their top bits.
            VCP_fc <<= 2;
            VCP_f <<= 2;
            HWSettings.ReferenceDACs = new byte[3];
            HWSettings.ReferenceDACs[0] = (byte)(VCP_fc & 0xFF);
            HWSettings.ReferenceDACs[1] = (byte)(((VCP_fc >> 8) & 0xF) + ((VCP_f << 4) & 0xF0));
            HWSettings.ReferenceDACs[2] = (byte)((VCP_f >> 4)  & 0xFF);

            /////////////////   Static IF POT Calculations Update  //////////////////
            if (device.IFCalValid)
            {
                // Searches for the first calibration frequency at or above the point, starting at
                // index 1 and stopping at the last index, then interpolates linearly between
                // entries ii−1 and ii. Outside the table the end segment is extrapolated. For
                // example, frequencies 10 and 20 MHz with data 40 and 60 give 50 at 15 MHz. This
                // needs at least two IF calibration points.
                int ii;

                //calculate point in calibration
                for (ii = 1; ii < (device.IFCalNumPoints - 1); ii++)
                    if (FreqInMHz <= device.IFCalFrequencyList[ii])
                        break;

                // The byte cast truncates the interpolated value, so 50.9 becomes 50. The
                // incremental and reference POTs both receive it.
                byte pot = (byte)((FreqInMHz - device.IFCalFrequencyList[ii - 1]) /
                        (device.IFCalFrequencyList[ii] - device.IFCalFrequencyList[ii - 1]) *
                        ((double)device.IFCalData[ii] - (double)device.IFCalData[ii - 1]) +
                        device.IFCalData[ii - 1]);
                HWSettings.IncRFDACPOT = pot;
                HWSettings.RefRFDACPOT = pot;
            }
            else
            {
                HWSettings.IncRFDACPOT = this.DACPOTDefault;
                HWSettings.RefRFDACPOT = this.DACPOTDefault;
            }
        }

		/// <summary>
		/// This function calculates the number of settings for a certain point along a sweep
		/// </summary>
		/// <param name="Point">Index of the point, range: 0 to numberOfPoints-1</param>
		/// <param name="SamplesPerPoint">Number of samples taken for the point</param>
		public void ComputeSettingsFromFrequency(double FreqInMHz, bool Slave, bool ReflMeas,  ref HWCalData device, uint Point, uint SamplesPerPoint)
        {
            // Writes straight into the array slot, so settings must be allocated and Point must be
            // below numberOfPoints. The 1 MHz split matches the one inside the computation: below
            // it the point stores SamplesPerPoint − 1, otherwise twice the samples minus one, so
            // 100 samples store 99 or 199.
            ComputeSettingsFromFrequency(FreqInMHz, Slave, ReflMeas, ref device, out settings[Point]);

            if (FreqInMHz < 1)
                settings[Point].NumberOfSamplesMinus1 = (UInt16)(SamplesPerPoint - 1);
            else
                settings[Point].NumberOfSamplesMinus1 = (UInt16)(SamplesPerPoint * 2 - 1);
        }

        /// <summary>
        /// This function gets the number of samples per point from the hardware settings structure
        /// </summary>
        /// <param name="Point">Index of the point, range: 0 to numberOfPoints-1</param>
        /// <param name="SamplesPerPoint">A reference to the variable which will hold the number of samples</param>
        /// <returns>true if the retrieval of settings is succesful, false otherwise</returns>
        public bool GetNumberOfSamplesMinus1(uint Point, out uint SamplesPerPoint)
        {
            // Returns the stored minus-one count as is, without adding one back. An out-of-range
            // point yields 1 and false without touching settings.
            bool Result = false;

            if (Point < numberOfPoints)
            {
                SamplesPerPoint = this.settings[Point].NumberOfSamplesMinus1;
                Result = true;
            }
            else
                SamplesPerPoint = 1;

            return Result;
        }

        /// <summary>
        /// This function manually sets the number of minus 1 samples in the settings structure
        /// </summary>
        /// <param name="Point">Index of the point, range: 0 to numberOfPoints-1</param>
        /// <param name="SamplesPerPoint">A reference to the variable which will hold the number of samples</param>
        public void SetNumberOfSamplesMinus1(uint Point, uint SamplesPerPoint)
        {
            // Stores the value unchanged apart from truncation to 16 bits, so callers must pass
            // the minus-one count themselves. The only range check is the array's own.
            this.settings[Point].NumberOfSamplesMinus1 = (UInt16)SamplesPerPoint;
        }

       

		/// <summary>
		/// This function converts the sweep data which is a structure to an array of bytes so that
		/// it can be sent to a device or saved to a file.
		/// </summary>
		/// <param name="SweepData">Array of bytes that will hold the dat in a uniform format</param>
        public void ConvertToByteArray(out byte[] SweepData)
        {
            // The record size comes from the marshalled layout of HWSettingsStructRevII, so at
            // least one point must exist. The output holds numberOfPoints records back to back,
            // with record i at offset length·i.
            int length = Marshal.SizeOf(settings[0]);
            SweepData = new byte[length * numberOfPoints];

            for (int i = 0; i < numberOfPoints; i++)
            {
                // Each point passes through its own unmanaged buffer, which is freed after
                // copying.
                IntPtr ptr = Marshal.AllocHGlobal(length);
                Marshal.StructureToPtr(settings[i], ptr, true);
                Marshal.Copy(ptr, SweepData, length * i, length);
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// This function creates a byte array that will be used to load a single PLL with the given parameters.
        /// </summary>
        private void FillPLLByteArraySTMicro(UInt32 IntegerValue, HWSettingsRevII.PFDAntiBacklashDelayBits PFDAntiBacklashDelay, HWCalData.ChargePumpCurrentBits ChargePumpCurrent, UInt32 FractionalDivisionValue, byte RF1OutputDivider, Boolean RF1OutputDisabled, UInt32 ModulusValue, Byte RF2OutputDivider, Boolean RF2OutputDisabled, UInt16 ReferenceClockDividerRatio, HWSettingsRevII.ReferenceClockPathSelectionBits ReferenceClockPath, HWSettingsRevII.PFDDelayModeBits PFDDelayMode, Boolean DownSplitPulseCurrentEnable, Boolean CPLeakageCurrentSource, int ChargePumpLeakageCurrent, Boolean ChargePumpLeackageCurrentX2, Boolean DevicePowerDown, HWSettingsRevII.LockDetectorCounterBits LockDetectorCounter, HWSettingsRevII.LockDetectorPrecisionBits LockDetectorPrecision, Boolean LockIndicatorActiveLow, Boolean MuteRFOnUnlock, HWSettingsRevII.ReferenceClockBufferModeBits ReferenceClockBufferMode, Boolean PFDPolarityInverted, Boolean KVCOCompensationDisabled, HWSettingsRevII.ChargePumpSupplyModeBits ChargePumpSupplyMode, Boolean VCODividedToNDivider, Byte VCOSignalAmplitude, Boolean ExternalVCOBufferEnabled, Boolean VCO_2V5_Mode, HWCalData.RFOutputPowerBits RFOutputPower, HWSettingsRevII.LowPowerModeBits LowPowerModes, UInt16 CalibratorClockDividerRatio, Boolean EnableTwoAdditionalCalibrationSlots, HWSettingsRevII.PreChargeVCTRLCalibrationSlotsBits PreChargeVCTRLCalibrationSlots, Boolean EnableTemperatureCompensation, int VCOSetting, Boolean EnableManualVCOCalibratorMode, HWSettingsRevII.DeltaSigmaModulatorOrderBits DeltaSigmaModulatorOrder, Boolean EnableDithering, UInt16 FastLockCounterValue, HWCalData.ChargePumpCurrentBits ChargePumpCurrentDuringFastLock, Boolean FastLockModeUsesPin6, Boolean CycleSlipFeatureEnable, out byte[] PLLData)
        {
            // Packs the register fields into 23 bytes, low bits first, with many fields split
            // across byte boundaries. The integer value is 17 bits (bytes 0–2), and the fractional
            // value and modulus are 21 bits each (bytes 3–5 and 6–8), so 2.08e6 fits. Values wider
            // than their field are cut by the masks, not rejected.
            PLLData = new byte[23];

            PLLData[0] = (byte)(IntegerValue & 0xFF);
            PLLData[1] = (byte)((IntegerValue >> 8) & 0xFF);
            // Byte 2 holds the charge-pump current in bits 3–7, the anti-backlash delay in bits
            // 1–2, and bit 16 of the integer in bit 0.
            PLLData[2] = (byte)((((byte)ChargePumpCurrent << 3) & 0xF8) + (((byte)PFDAntiBacklashDelay << 1) & 0x06) + ((IntegerValue >> 16) & 0x01));
            PLLData[3] = (byte)(FractionalDivisionValue & 0xFF);
            PLLData[4] = (byte)((FractionalDivisionValue >> 8) & 0xFF);
            PLLData[5] = (byte)((RF1OutputDivider << 5) & 0xE0 | ((FractionalDivisionValue >> 16) & 0x1F));
            PLLData[6] = (byte)(((ModulusValue << 1) & 0xFE) | (RF1OutputDisabled ? 0x01 : 0x00));
            PLLData[7] = (byte)((ModulusValue >> 7) & 0xFF);
            // The RF2 divider is three bits: the low two go in bits 6–7 here, and the third goes
            // in bit 0 of byte 9.
            PLLData[8] = (byte)(((RF2OutputDivider << 6) & 0xC0) | ((ModulusValue >> 15) & 0x3F));
            PLLData[9] = (byte)(((ReferenceClockDividerRatio << 2) & 0xFC) | (RF2OutputDisabled ? 0x02 : 0x00) | ((RF2OutputDivider >> 2) & 0x1));
            // The reference path is two bits, with bit 0 here in bit 7 and bit 1 in bit 0 of byte
            // 11. The 13-bit reference divider ratio spans bytes 9 and 10.
            PLLData[10] = (byte)(((byte)ReferenceClockPath << 7) & 0x80 | ((ReferenceClockDividerRatio >> 6) & 0x7F));
            PLLData[11] = (byte)(((byte)ChargePumpLeakageCurrent << 5) & 0xE0 | (CPLeakageCurrentSource ? 0x10 : 0x00) | (DownSplitPulseCurrentEnable ? 0x08 : 0x00) | ((byte)PFDDelayMode << 1) & 0x06 | ((byte)ReferenceClockPath >> 1) & 0x01);
            // The leakage current's low 3 bits sit in byte 11 and its bits 3–4 here. Lock-detector
            // precision is split the same way, with bit 0 here and bits 1–2 in byte 13.
            PLLData[12] = (byte)(((byte)LockDetectorPrecision << 7) & 0x80 | ((byte)LockDetectorCounter << 4) & 0x70 | (DevicePowerDown ? 0x08 : 0x00) | (ChargePumpLeackageCurrentX2 ? 0x04 : 0x00) | ((ChargePumpLeakageCurrent >> 3) & 0x03));
            PLLData[13] = (byte)((KVCOCompensationDisabled ? 0x80 : 0x00) | (PFDPolarityInverted ? 0x40 : 0x00) | ((byte)ReferenceClockBufferMode << 4) & 0x30 | (MuteRFOnUnlock ? 0x08 : 0x00) | (LockIndicatorActiveLow ? 0x04 : 0x00) | ((byte)LockDetectorPrecision >> 1) & 0x03);
            PLLData[14] = (byte)((ExternalVCOBufferEnabled ? 0x80 : 0x00) | ((VCOSignalAmplitude << 3) & 0x78) | (VCODividedToNDivider ? 0x04 : 0x00) | ((byte)ChargePumpSupplyMode) & 0x03);
            // LowPowerModes is a 13-bit mask split over byte 15 (bits 0–3), byte 16 (bits 4–11)
            // and byte 17 (bit 12).
            PLLData[15] = (byte)(((byte)LowPowerModes << 4) & 0xF0 | ((byte)RFOutputPower << 1) & 0x0E | ((VCO_2V5_Mode ? 0x01 : 0x00)));
            PLLData[16] = (byte)(((UInt16)LowPowerModes >> 4) & 0xFF);
            PLLData[17] = (byte)(((CalibratorClockDividerRatio << 1) & 0xFE) | (((UInt16)LowPowerModes >> 12) & 0x01));
            // The calibrator clock divider is 9 bits, 7 in byte 17 and 2 here. VCOSetting is 7
            // bits, with bits 0–1 here and bits 2–6 in byte 19.
            PLLData[18] = (byte)((VCOSetting << 6) & 0xC0 | (EnableTemperatureCompensation ? 0x20 : 0x00) | ((byte)PreChargeVCTRLCalibrationSlots << 3) & 0x18 | (EnableTwoAdditionalCalibrationSlots ? 0x04 : 0x00) | (CalibratorClockDividerRatio >> 7) & 0x03);
            PLLData[19] = (byte)(((byte)DeltaSigmaModulatorOrder << 7) & 0x80 | (EnableManualVCOCalibratorMode ? 0x20 : 0x00) | (VCOSetting >> 2) & 0x1F);
            // The fast-lock counter is 13 bits spread over bytes 20, 21 and 22. The delta-sigma
            // order's two bits are split between byte 19 bit 7 and byte 20 bit 0.
            PLLData[20] = (byte)(((FastLockCounterValue << 4) & 0xF0) | (EnableDithering ? 0x08 : 0x00) | ((byte)DeltaSigmaModulatorOrder >> 1) & 0x01);
            PLLData[21] = (byte)((FastLockCounterValue >> 4) & 0xFF);
            PLLData[22] = (byte)((CycleSlipFeatureEnable ? 0x80 : 0x00) | (FastLockModeUsesPin6 ? 0x40 : 0x00) | ((byte)ChargePumpCurrentDuringFastLock << 1) & 0x3E | (FastLockCounterValue >> 12) & 0x01);
        }

        public void GetPowerLevels()
        {
            StreamReader streamReader = null;
            // The file path is built by appending this name, leading backslash included, to the
            // folder of the executing assembly.
            string newPath = @"\PowerLevels_RevII.txt";

            try
            {
                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                streamReader = File.OpenText(directory + newPath);

                // The list is cleared before parsing, so a read that fails part-way ends in the
                // catch with the built-in table, never with a partial one.
                HWCalData.PowerLevelList.Clear();

                int index = 0;
                string currentLine;
                
                while (!streamReader.EndOfStream)
                {
                    currentLine = streamReader.ReadLine();
                    // Lines starting with // are skipped. Every other line, blank ones included,
                    // must hold at least eight comma-separated fields: a frequency parsed with the
                    // invariant culture, five integers and two bytes. A blank or short line
                    // throws, which replaces the whole table with the defaults. index counts
                    // accepted rows only.
                    if (!(currentLine.StartsWith("//")))
                    {
                        String[] parameters = currentLine.Split(',');
                        HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(index, Convert.ToDouble(parameters[0], System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(parameters[1]), Convert.ToInt32(parameters[2]), Convert.ToInt32(parameters[3]), Convert.ToInt32(parameters[4]), Convert.ToInt32(parameters[5]), Convert.ToByte(parameters[6]), Convert.ToByte(parameters[7])));
                        index++;
                    }
                }
                
            }
            catch
            {
                // failed to parse file... use defaults
                HWCalData.PowerLevelList.Clear();
                // These eight fallback rows are in ascending frequency, up to 6001 MHz, as the
                // lookup in ComputeSettingsFromFrequency requires.
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(0, 0.15, 3, 3, 1, 31, 31, 3, 3));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(1, 2000.0, 3, 3, 1, 31, 31, 3, 3));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(2, 3000.0, 3, 3, 1, 31, 31, 3, 3));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(3, 3900.0, 0, 0, 1, 31, 31, 3, 3));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(4, 4000.0, 0, 0, 1, 31, 31, 3, 3));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(5, 5000.0, 1, 1, 1, 31, 31, 4, 4));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(6, 5500.0, 2, 2, 1, 31, 31, 5, 5));
                HWCalData.PowerLevelList.Add(new HWCalData.PowerLevels(7, 6001.0, 3, 3, 1, 31, 31, 5, 5));
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
            }
        }

        /// <summary>
        /// Fills RFConfig and LOConfig, 30 integers each, which ComputeSettingsFromFrequency passes
        /// to the packer by position. The two files are handled independently, so one table can
        /// fall back to defaults while the other loads.
        /// </summary>
        public void GetRFLOPLLConfig()
        {
            // try to open the RF PLL config file
            StreamReader streamReader = null;
            try
            {
                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string filepath = @"\RFPLLConfig.txt";
                streamReader = File.OpenText(directory + filepath);

                // Reads one integer per non-comment line and stops after 30. A shorter file leaves
                // the remaining entries at 0, while any line that fails to parse sends the whole
                // array to the defaults.
                HWCalData.RFConfig = new int[30];
                int index = 0;                
                
                while (!streamReader.EndOfStream && index < HWCalData.RFConfig.Length)
                {
                    string temp = streamReader.ReadLine();
                    if (!(temp.StartsWith("//")))
                    {
                        HWCalData.RFConfig[index] = Convert.ToInt32(temp);
                        index = index + 1;
                    }
                }
            }
            catch
            {
                // if we can't open the file... use defaults
                HWCalData.RFConfig = new int[] { 0, 0x10, 0, 0, 0, 0, 0, 0, 4, 1, 1, 3, 0, 0, 2, 0, 3, 0, 1, 8181, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 };
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
            }

            try
            {
                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string filepath = @"\LOPLLConfig.txt";
                streamReader = File.OpenText(directory + filepath);

                // The LO table follows the same rules, using its own file and its own defaults.
                HWCalData.LOConfig = new int[30];
                int index = 0;
                
                while (!streamReader.EndOfStream && index < HWCalData.LOConfig.Length)
                {
                    string temp = streamReader.ReadLine();
                    if (!(temp.StartsWith("//")))
                    {
                        HWCalData.LOConfig[index] = Convert.ToInt32(temp);
                        index = index + 1;
                    }
                }
            }
            catch
            {
                // if we can't open the file... use defaults
                HWCalData.LOConfig = new int[] { 0, 0x10, 0, 0, 0, 0, 0, 0, 4, 1, 1, 3, 0, 0, 2, 0, 3, 0, 1, 8181, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 };
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
            }
        }

        /// <summary>
        /// Names the ControlBits values that the computation sets as literals: 0x01 on every point,
        /// 0x20 below 1 MHz, 0x40 from the power table, and 0x80 in slave mode.
        /// </summary>
        [Flags]
        private enum ControlBitsValues : byte
        {
            LowFrequencyMix = 0x01,
            SW_IF_FIL = 0x20,
            SW_IF_BP = 0x40,
            SlaveMode = 0x80,
        }

        /// <summary>
        /// Two-bit field, packed into bits 1–2 of byte 2.
        /// </summary>
        private enum PFDAntiBacklashDelayBits : byte
        {
            d1pt2ns_0A = 0,
            d1pt9ns_0pt25Icp,
            d2pt5ns_0pt5Icp,
            d3pt0ns_0pt75Icp,
        }

        /// <summary>
        /// Two-bit field, split between bit 7 of byte 10 and bit 0 of byte 11.
        /// </summary>
        private enum ReferenceClockPathSelectionBits : byte
        {
            Direct = 0,
            DoubledSingleModeOnly,
            DividedBy2,
            DividedBy4,
        }

        /// <summary>
        /// Two-bit field, packed into bits 1–2 of byte 11.
        /// </summary>
        private enum PFDDelayModeBits : byte
        {
            NoDelay = 0,
            VCO_DIV_Delayed,
            REF_DIV_Delayed,
        }

        /// <summary>
        /// Three-bit code, packed into bits 4–6 of byte 12.
        /// </summary>
        private enum LockDetectorCounterBits : byte
        {
            c4 = 0,
            c8,
            c16,
            c64,
            c256,
            c1024,
            c2048,
            c4096,
        }

        /// <summary>
        /// Three-bit code, split between bit 7 of byte 12 and bits 0–1 of byte 13.
        /// </summary>
        private enum LockDetectorPrecisionBits : byte
        {
            t2ns = 0,
            t4ns,
            t6ns,
            t8ns,
            t10ns,
            t12ns,
            t14ns,
            t16ns,
        }

        /// <summary>
        /// Numbering starts at 1; the value is packed into bits 4–5 of byte 13.
        /// </summary>
        private enum ReferenceClockBufferModeBits : byte
        {
            DifferentialMode = 1,
            XTALMode,
            SingleEndedMode,
        }

        /// <summary>
        /// Two-bit field, packed into bits 0–1 of byte 14.
        /// </summary>
        private enum ChargePumpSupplyModeBits : byte
        {
            p4pt5V_to_5V = 0,
            p3pt3V,
            p2pt6V,
        }

        /// <summary>
        /// 13-bit mask spread over bytes 15–17. The default config value 8181 (0x1FF5) is exactly
        /// the union of all eleven flags listed here.
        /// </summary>
        [Flags]
        private enum LowPowerModeBits : UInt16
        {
            ReferenceBuffer = 0x01,
            MuxPLL = 0x04,
            RFDivMux = 0x10,
            RFDivBy64 = 0x20,
            RFDivBy32 = 0x40,
            RFDivBy16 = 0x80,
            RFDivBy8 = 0x100,
            RFDivBy4 = 0x200,
            RFDivBy2 = 0x400,
            VCOMux = 0x800,
            VCOBuffer = 0x1000,
        }

        /// <summary>
        /// Two-bit field, packed into bits 3–4 of byte 18.
        /// </summary>
        private enum PreChargeVCTRLCalibrationSlotsBits : byte
        {
            s1Slot = 0,
            s2Slots,
            s3Slots,
            s4Slots,
        }

        /// <summary>
        /// Two-bit field, split between bit 7 of byte 19 and bit 0 of byte 20. Its codes do not
        /// follow the order number: 4th order is 3.
        /// </summary>
        private enum DeltaSigmaModulatorOrderBits : byte
        {
            DSM_3rdOrder = 0,
            DSM_2ndOrder,
            DSM_1stOrder,
            DSM_4thOrder,
        }
    }
}
