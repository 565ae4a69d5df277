/*
 * Provides the numeric helpers behind noise figure correction: reading S-parameter and offset
 * files, interpolating them onto the sweep, turning single-ended S-parameters into mixed-mode gain
 * terms, and removing combiner match and thermal noise terms from measured noise power.
 * GetCurrentSweepParameters reads the point count and frequency list that the two interpolation
 * methods expect, and its 0/null failure result makes both of them return early. The per-point
 * NoiseFigureSParameters built by Interpolate4PortDUTOrCombinersNpFiles feed InsertionGain,
 * AvailableGain and CalculateOutputCombinerMeasurement, and the combiner methods fall back to an
 * ideal combiner when no S-parameters are given. TXT offset files go through LoadTXTFile, which
 * needs a PNT header before any data line, and then through InterpolateDUTGainOrRcvrCalOffsetList,
 * which yields linear ratios. The class keeps no mutable state of its own, so results move only
 * through return values, ref arguments and the dictionaries passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace AC_MiddleTier.Impl
{

    /// <summary>
    /// Class that helps calculate corrected noise figure values.
    /// </summary>
    static internal class NoiseFigureHelperClass
    {
        #region Private members

        /// <summary>
        /// Enum for mixed parameters
        /// </summary>
        private enum MixedParam
        {
            /// <summary>
            /// Keys for GetMixedParamMagnitudeValue: the first six combine terms of a four-port
            /// set, Sdd and Scc combine port 2 and 3 terms, and Sd1 and Sc1 combine s21 and s31;
            /// within this class the numbers serve only as switch labels.
            /// </summary>
            Sd2d1 = 0,
            Sd2c1,
            Sc2c1,
            Sc2d1,
            Sd2d2,
            Sc2c2,
            Sdd,
            Scc,
            Sd1,
            Sc1
        }
        #endregion//private members

        #region ConstVar

        /// <summary>
        /// Boltzmann's constant in joules per kelvin; multiplied by a temperature in kelvin and a
        /// bandwidth in hertz it gives the thermal noise power kTB in watts, which scales the
        /// combiner third operand.
        /// </summary>
        private const double BoltzmannsConstant = 1.3806503e-23;


        #endregion //ConstVar

        #region Calculate Noise Figure
        /// <summary>
        /// Calculates the third operand in calculation of output combiner measurement. 
        /// </summary>
        /// <param name="sParamList">S-param list for the current sweeppoint</param>
        /// <param name="temperature">System temperature</param>
        /// <param name="effectiveBandwidth">effective bandwidth</param>
        /// <returns>Returns the third operand</returns>
        private static double CalculateOutputCombiner3rdOperand(NoiseFigureSParameters sParamList,
                                                                double temperature,
                                                                double effectiveBandwidth)
        {
            double retVal = 0;
            // These defaults describe an ideal combiner with s31 = 1/√2, s32 = −1/√2 and no output
            // reflection; they stay in effect only when no S-parameters were supplied for the
            // sweep point.
            DoubleComplex s31 = new DoubleComplex(1 / Math.Sqrt(2), 0);
            DoubleComplex s32 = new DoubleComplex(-1 / Math.Sqrt(2), 0);
            DoubleComplex s33 = new DoubleComplex(0, 0);

            if (sParamList != null)
            {
                s31 = sParamList.s31;
                s32 = sParamList.s32;
                s33 = sParamList.s33;
            }
            // A non-positive temperature or bandwidth is forced to 1 so that neither input can
            // make the factor zero or negative; for example, temperature 0 and bandwidth 1e6 give
            // Factor = k × 1 × 1e6.
            if (temperature <= 0) temperature = 1;
            if (effectiveBandwidth <= 0) effectiveBandwidth = 1;

            double Factor = BoltzmannsConstant * temperature * effectiveBandwidth;

            // Scales kTB by the power not carried through s31 or s32 and not reflected by s33; the
            // ideal defaults give 1 − 0.5 − 0.5 − 0 = 0, so the operand vanishes, while |s31|² =
            // |s32|² = 0.45 with s33 = 0 gives 0.1·kTB.
            retVal = Factor * (1 - GetMagnitudeSquare(s31) - GetMagnitudeSquare(s32) - GetMagnitudeSquare(s33));

            return retVal;
        }

        /// <summary>
        /// Calculate the denominator in the output combiner calculation.
        /// </summary>
        /// <param name="sParamList">S-param list for the current sweeppoint</param>
        /// <returns>Denominator</returns>
        private static double CalculateOutputCombinerDenominator(NoiseFigureSParameters sParamList)
        {
            // The starting value of 2 is always replaced below; the defaults mirror those in
            // CalculateOutputCombiner3rdOperand, so both helpers describe the same combiner when
            // sParamList is null.
            double denominator = 2;
            DoubleComplex s31 = new DoubleComplex(1 / Math.Sqrt(2), 0);
            DoubleComplex s32 = new DoubleComplex(-1 / Math.Sqrt(2), 0);

            if (sParamList != null)
            {
                s31 = sParamList.s31;
                s32 = sParamList.s32;
            }
            // Takes the real part of 2·s31·conj(s32); for the ideal defaults this is 2 × (1/√2) ×
            // (−1/√2) = −1, so the denominator is normally negative and flips the sign of the
            // combiner equations that divide by it.
            denominator = (2 * s31 * NMathFunctions.Conj(s32)).Real;


            // A value that is exactly zero, or smaller in size than the smallest positive double,
            // becomes 1e-16, so callers never divide by zero and get a very large result instead
            // of infinity or NaN.
            if (Math.Abs(denominator) < double.Epsilon)
                denominator = 1e-16;


            return denominator;
        }

        /// <summary>
        /// Gets magnitude squared of a DoubleComplex variable 
        /// </summary>
        /// <param name="val">DoubleComplex input variable</param>
        /// <returns>Magnitude squared value</returns>
        private static double GetMagnitudeSquare(DoubleComplex val)
        {
            // Computes |val|² as re² + im² without taking a square root; for example, 0.6 + 0.8i
            // gives 0.36 + 0.64 = 1.
            double magsq = val.Real * val.Real + val.Imag * val.Imag;
            return magsq;
        }

        /// <summary>
        /// Calculates the output combiner measurement
        /// </summary>
        /// <param name="index">Current sweeppoint index</param>
        /// <param name="noisePower">Noise power at the current sweeppoint</param>
        /// <param name="measType">Combiner measurement type</param>
        /// <param name="temperature">System temperature</param>
        /// <param name="effectiveBandwidth">Effective bandwidth</param>
        /// <param name="CombinerData">Combiner calibration data</param>
        /// <param name="sParamList">S-param list </param>
        /// <returns>Combiner measurement value</returns>
        public static double CalculateOutputCombinerMeasurement(int index,
                                            double noisePower,
                                            OutputCombinerMeasurement measType,
                                            double temperature,
                                            double effectiveBandwidth,
                                            IDictionary<DiffNoiseFigureCombinerData, ICombinerData> CombinerData,
                                            NoiseFigureSParameters sParamList)
        {
            // noisePower is only a placeholder here, because both branches below overwrite retVal
            // before the final subtraction.
            double retVal = noisePower;
            // Each match term stays zero when its calibration entry reports no calibration, which
            // drops that term from the formulas below.
            float b1Matchterm = 0;
            float b2Matchterm = 0;
            float b1plusb2matchterm = 0;
            DoubleComplex s31 = new DoubleComplex(1 / Math.Sqrt(2), 0);
            DoubleComplex s32 = new DoubleComplex(-1 / Math.Sqrt(2), 0);
            DoubleComplex s33 = new DoubleComplex(0, 0);
            // Both helpers apply the same null fallback as this method, so the operand, the
            // denominator and the local s-terms always describe the same combiner.
            double calculated3rdOperand = CalculateOutputCombiner3rdOperand(sParamList, temperature, effectiveBandwidth);
            double outputCombinerDenominator = CalculateOutputCombinerDenominator(sParamList);

            if (sParamList != null)
            {
                s31 = sParamList.s31;
                s32 = sParamList.s32;
                s33 = sParamList.s33;
            }

            // The indexer needs the b1, b2 and rawData keys to be present in CombinerData, and
            // index must lie within each existing coefficient list.
            if (CombinerData[DiffNoiseFigureCombinerData.b1].IsCalExist)
                b1Matchterm = CombinerData[DiffNoiseFigureCombinerData.b1].CurrentCoefficientsList[index];

            if (CombinerData[DiffNoiseFigureCombinerData.b2].IsCalExist)
                b2Matchterm = CombinerData[DiffNoiseFigureCombinerData.b2].CurrentCoefficientsList[index];

            if (CombinerData[DiffNoiseFigureCombinerData.rawData].IsCalExist)
                b1plusb2matchterm = CombinerData[DiffNoiseFigureCombinerData.rawData].CurrentCoefficientsList[index];

            // oc1ns subtracts each branch's match power, weighted by its transmission, and the kTB
            // operand, then divides by the cross-term denominator; with ideal defaults and no
            // calibration, a measured power P becomes (P − 0 − 0 − 0)/(−1) = −P.
            if (measType == OutputCombinerMeasurement.oc1ns)
            {
                retVal = (noisePower - (GetMagnitudeSquare(s31) * b1Matchterm) -
                         (GetMagnitudeSquare(s32) * b2Matchterm) - calculated3rdOperand) / outputCombinerDenominator;

            }
            else
            {
                // Other measurement types add the rawData term, subtract both match terms weighted
                // by the summed transmission and subtract twice the operand, then divide by twice
                // the denominator; with ideal defaults, b1 = b2 = 0 and rawData r, P becomes (P +
                // r)/(−2).
                retVal = (noisePower + b1plusb2matchterm - (
                         (GetMagnitudeSquare(s31) + GetMagnitudeSquare(s32)) * (b1Matchterm + b2Matchterm))
                         - 2 * calculated3rdOperand) / (2 * outputCombinerDenominator);
            }


            // Subtracts the intermediate value from the mean of the two match terms; continuing
            // the oc1ns example, 0 − (−P) = P, so an ideal uncalibrated combiner returns the
            // measured noise power unchanged.
            retVal = ((b1Matchterm + b2Matchterm) / 2) - retVal;

            return retVal;

        }

        /// <summary>
        /// Gets the mixed param value
        /// </summary>
        /// <param name="param">Mixed param being queried</param>
        /// <param name="sParamList">S-param list </param>
        /// <returns>Returns the value of the mixed mode S-param</returns>
        private static double GetMixedParamMagnitudeValue(MixedParam param,
                                        NoiseFigureSParameters sParamList)
        {
            // Any MixedParam value not handled below leaves val at zero, so the method returns 0;
            // sParamList must not be null, because every case dereferences it.
            DoubleComplex val = 0.0;
            double magsq = 0.0;
            switch (param)
            {
                // The four-port cases combine the port 1/2 input pair with the port 3/4 output
                // pair and divide by 2; for example, s31 = s42 = 1 and s41 = s32 = 0 give Sd2d1 =
                // (1 + 1 − 0 − 0)/2 = 1 and Sd2c1 = 0.
                case MixedParam.Sd2d1:
                    val = (sParamList.s31 + sParamList.s42 - sParamList.s41 - sParamList.s32) / 2.0;
                    break;

                case MixedParam.Sd2c1:
                    val = (sParamList.s31 - sParamList.s42 - sParamList.s41 + sParamList.s32) / 2.0;
                    break;

                case MixedParam.Sc2c1:
                    val = (sParamList.s31 + sParamList.s42 + sParamList.s41 + sParamList.s32) / 2.0;
                    break;

                case MixedParam.Sc2d1:
                    val = (sParamList.s31 - sParamList.s42 + sParamList.s41 - sParamList.s32) / 2.0;
                    break;

                // Sc2c2 and Sd2d2 combine the reflection and coupling terms among ports 3 and 4
                // the same way, with the signs set by the common or differential mode.
                case MixedParam.Sc2c2:
                    val = (sParamList.s33 + sParamList.s43 + sParamList.s34 + sParamList.s44) / 2.0;
                    break;

                case MixedParam.Sd2d2:
                    val = (sParamList.s33 - sParamList.s43 - sParamList.s34 + sParamList.s44) / 2.0;
                    break;

                // Sdd and Scc use only terms among ports 2 and 3, so they need no fourth port.
                case MixedParam.Sdd:
                    val = (sParamList.s22 - sParamList.s32 - sParamList.s23 + sParamList.s33) / 2.0;
                    break;

                case MixedParam.Scc:
                    val = (sParamList.s22 + sParamList.s32 + sParamList.s23 + sParamList.s33) / 2.0;
                    break;

                // Sd1 and Sc1 divide by √2 rather than 2; for example, s21 = 1 and s31 = −1 give
                // Sd1 = 2/√2 = √2, whose squared magnitude is 2, and Sc1 = 0.
                case MixedParam.Sd1:
                    val = (sParamList.s21 - sParamList.s31) / Math.Sqrt(2);
                    break;

                case MixedParam.Sc1:
                    val = (sParamList.s21 + sParamList.s31) / Math.Sqrt(2);
                    break;
            }
            // The method returns the squared magnitude rather than the complex value, so callers
            // can add the powers of two modes directly.
            magsq = ((val.Real * val.Real) + (val.Imag * val.Imag));
            return magsq;
        }

        /// <summary>
        /// Calculates the insertion gain
        /// </summary>
        /// <param name="sParamList">S-param list for the current sweeppoint</param>
        /// <param name="diffNFresponse">Diff noise figure response</param>
        /// <param name="lossBeforeDut">Loss before DUT</param>
        /// <param name="lossAfterDut">Loss after DUT</param>
        /// <param name="iss4pOrTxt">Flag to indicate whether the measurement is 2 / 4 port </param>
        /// <returns></returns>
        public static double InsertionGain(NoiseFigureSParameters sParamList,
            NoiseFigureResponseConfigurationEnum diffNFresponse, double lossBeforeDut, double lossAfterDut, bool iss4pOrTxt)
        {
            // The initial value is always overwritten: the switch picks a squared transmission,
            // and the result is that value times both loss factors.
            double insertionGain = 1.0;
            double paramvalue1 = 0.0;
            double paramvalue2 = 0.0;
            double retMagSq;
            switch (diffNFresponse)
            {
                // B1 reads s31 when iss4pOrTxt is set and s21 otherwise, so the flag changes which
                // port numbering the single response maps to.
                case NoiseFigureResponseConfigurationEnum.B1:
                    if (iss4pOrTxt)
                        retMagSq = GetMagnitudeSquare(sParamList.s31);
                    else
                        retMagSq = GetMagnitudeSquare(sParamList.s21);
                    break;
                // B2 shares its branch with default, so any unlisted response value is handled as
                // B2: s42 for four-port or TXT data, s31 otherwise.
                case NoiseFigureResponseConfigurationEnum.B2:
                default:
                    if (iss4pOrTxt)
                        retMagSq = GetMagnitudeSquare(sParamList.s42);
                    else
                        retMagSq = GetMagnitudeSquare(sParamList.s31);
                    break;
                // With the flag set, DIFF adds the power reaching the differential output from
                // both differential and common input modes; otherwise it uses the
                // single-ended-to-differential term Sd1.
                case NoiseFigureResponseConfigurationEnum.DIFF:
                    if (iss4pOrTxt)
                    {
                        paramvalue1 = GetMixedParamMagnitudeValue(MixedParam.Sd2d1, sParamList);
                        paramvalue2 = GetMixedParamMagnitudeValue(MixedParam.Sd2c1, sParamList);
                        retMagSq = paramvalue1 + paramvalue2;
                    }
                    else
                        retMagSq = GetMixedParamMagnitudeValue(MixedParam.Sd1, sParamList);
                    break;
                // COMM mirrors DIFF using the common-mode terms Sc2c1 plus Sc2d1, or Sc1.
                case NoiseFigureResponseConfigurationEnum.COMM:
                    if (iss4pOrTxt)
                    {
                        paramvalue1 = GetMixedParamMagnitudeValue(MixedParam.Sc2c1, sParamList);
                        paramvalue2 = GetMixedParamMagnitudeValue(MixedParam.Sc2d1, sParamList);
                        retMagSq = paramvalue1 + paramvalue2;
                    }
                    else
                        retMagSq = GetMixedParamMagnitudeValue(MixedParam.Sc1, sParamList);
                    break;
            }
            // The losses are multiplied, so they act as linear ratios, not dB; for example, |s21|²
            // = 10 with lossBeforeDut = 0.9 and lossAfterDut = 0.8 gives 10 × 0.72 = 7.2.
            insertionGain = retMagSq * lossBeforeDut * lossAfterDut;
            return insertionGain;
        }

        /// <summary>
        /// Calculates the available gain
        /// </summary>
        /// <param name="sParamList">S-param list for the current sweeppoint</param>
        /// <param name="diffNFresponse">Diff noise figure response</param>
        /// <param name="lossBeforeDut">Loss before DUT</param>
        /// <param name="lossAfterDut">Loss after DUT</param>
        /// <param name="iss4pOrTxt">Flag to indicate whether the measurement is 2 / 4 port </param>
        /// <returns></returns>
        public static double AvailableGain(NoiseFigureSParameters sParamList,
           NoiseFigureResponseConfigurationEnum diffNFresponse, double lossBeforeDut,
           double lossAfterDut, bool iss4pOrTxt)
        {
            // Available gain is the transmitted power times lossBeforeDut times lossAfterDut,
            // divided by 1 minus the output reflection power held in repParam3.
            double availableGain = 1.0;
            double retMagSq;
            double repParam1 = 0.0;
            double repParam2 = 0.0;
            double repParam3 = 0.0;
            double calculatedValue;
            switch (diffNFresponse)
            {
                // B1 pairs transmission s31 with output reflection s33 when iss4pOrTxt is set, and
                // s21 with s22 otherwise.
                case NoiseFigureResponseConfigurationEnum.B1:
                    if (iss4pOrTxt)
                    {
                        repParam3 = GetMagnitudeSquare(sParamList.s33);
                        retMagSq = GetMagnitudeSquare(sParamList.s31) * lossBeforeDut;
                    }
                    else
                    {
                        repParam3 = GetMagnitudeSquare(sParamList.s22);
                        retMagSq = GetMagnitudeSquare(sParamList.s21) * lossBeforeDut;
                    }
                    break;
                // B2, and any unlisted response, pairs s42 with s44 when the flag is set, and s31
                // with s33 otherwise.
                case NoiseFigureResponseConfigurationEnum.B2:
                default:
                    if (iss4pOrTxt)
                    {
                        repParam3 = GetMagnitudeSquare(sParamList.s44);
                        retMagSq = GetMagnitudeSquare(sParamList.s42) * lossBeforeDut;
                    }
                    else
                    {
                        repParam3 = GetMagnitudeSquare(sParamList.s33);
                        retMagSq = GetMagnitudeSquare(sParamList.s31) * lossBeforeDut;
                    }
                    break;
                // With the flag set, DIFF uses the summed differential-output transmission powers
                // with Sd2d2 as the reflection; otherwise it uses Sd1 with Sdd, and repParam2
                // stays 0.
                case NoiseFigureResponseConfigurationEnum.DIFF:
                    if (iss4pOrTxt)
                    {
                        repParam1 = GetMixedParamMagnitudeValue(MixedParam.Sd2d1, sParamList);
                        repParam2 = GetMixedParamMagnitudeValue(MixedParam.Sd2c1, sParamList);
                        repParam3 = GetMixedParamMagnitudeValue(MixedParam.Sd2d2, sParamList);
                        retMagSq = (repParam1 + repParam2) * lossBeforeDut;
                    }
                    else
                    {
                        repParam1 = GetMixedParamMagnitudeValue(MixedParam.Sd1, sParamList);
                        repParam3 = GetMixedParamMagnitudeValue(MixedParam.Sdd, sParamList);
                        retMagSq = repParam1 * lossBeforeDut;
                    }
                    break;
                // COMM mirrors DIFF using Sc2c1 plus Sc2d1 with Sc2c2, or Sc1 with Scc.
                case NoiseFigureResponseConfigurationEnum.COMM:
                    if (iss4pOrTxt)
                    {
                        repParam1 = GetMixedParamMagnitudeValue(MixedParam.Sc2c1, sParamList);
                        repParam2 = GetMixedParamMagnitudeValue(MixedParam.Sc2d1, sParamList);
                        repParam3 = GetMixedParamMagnitudeValue(MixedParam.Sc2c2, sParamList);
                        retMagSq = (repParam1 + repParam2) * lossBeforeDut;
                    }
                    else
                    {
                        repParam1 = GetMixedParamMagnitudeValue(MixedParam.Sc1, sParamList);
                        repParam3 = GetMixedParamMagnitudeValue(MixedParam.Scc, sParamList);
                        retMagSq = repParam1 * lossBeforeDut;
                    }
                    break;
            }
            // A fully reflecting output (|Γ|² = 1) makes the denominator zero, and the guard then
            // returns 1e20 instead of dividing; for example, |s21|² = 4, |s22|² = 0.5 and unit
            // losses give 4 × 1 × 1 / 0.5 = 8.
            calculatedValue = 1 - repParam3;
            if (Math.Abs(calculatedValue) < double.Epsilon)
                availableGain = 1e20;
            else
                availableGain = retMagSq * lossAfterDut / calculatedValue;
            return availableGain;
        }

        #endregion//Calculate Noise Figure

        #region SNP
        /// <summary>
        /// Gets the type of the SNP File
        /// </summary>
        /// <param name="fileName">S2P/S3P/S4P file name including path</param>
        /// <param name="isDUTsNp">Flag to indicate if its a S2P/S3P/S4P for DUT</param>
        /// <returns>S2P/S3P/S4P type</returns>
        internal static SnPType GetSnPFileType(string fileName, bool isDUTsNp)
        {
            // The extension is lowercased first, so .S4P and .s4p are treated alike.
            string fileExtension = Path.GetExtension(fileName).ToLowerInvariant();
            switch (fileExtension)
            {
                // .s2p leaves the switch without returning, so it goes through the same check as
                // an unknown extension: a DUT .s2p file throws, while a non-DUT file of either
                // kind is reported as s2p.
                case ".s2p":
                    {
                        break;
                    }
                case ".s3p":
                    {
                        return SnPType.s3p;
                    }
                case ".s4p":
                    {
                        return SnPType.s4p;
                    }

            }

            // Only DUT files are rejected; every other caller gets a type back, with s2p as the
            // fallback.
            if (isDUTsNp)
                throw new VNAArgumentException(ExceptionEnum.NFFilelocationinvalid, @"Invalid SnP file");
            else
                return SnPType.s2p;
        }

        /// <summary>
        /// converts float complex SParameters to double complex SParameters for better precision
        /// </summary>
        /// <param name="sParam"> float complex SParameters</param>
        /// <param name="numPoints">Num points in the S-Parameter</param>
        /// <returns>double complex SParameters</returns>
        internal static List<DoubleComplex> ConvertSParameterToDouble(List<FloatComplex> sParam, int numPoints)
        {
            // Copies exactly numPoints entries, so numPoints must not exceed sParam.Count;
            // presizing the list avoids regrowth inside the loop.
            List<DoubleComplex> sParamDoubles = new List<DoubleComplex>(numPoints);
            for (int i = 0; i < numPoints; i++)
                sParamDoubles.Add(new DoubleComplex(sParam[i]));
            return sParamDoubles;
        }
        /// <summary>
        /// This function returns the path to be used from the available paths.
        /// </summary>
        /// <param name="pathToUse">Path to use from the Smallest numbered Port</param>
        /// <param name="s3pData">Imported S3P data</param>
        /// <returns>Returns a list of floating point complex s-parameters</returns>
        internal static List<FloatComplex> GetSParamBasedOnPathToUse(TransmissionPort pathToUse,
                                                                    IS3PData s3pData)
        {
            // Any path other than P13 or P23, P12 included, yields S21 from the three-port data.
            switch (pathToUse)
            {
                case TransmissionPort.P13:
                    return s3pData.S31;
                case TransmissionPort.P23:
                    return s3pData.S32;
                case TransmissionPort.P12:
                default:
                    return s3pData.S21;
            }

        }
        /// <summary>
        /// This function returns the path to be used from the available paths.
        /// </summary>
        /// <param name="pathToUse">Path to use from the Smallest numbered Port</param>
        /// <param name="s4pData">Imported S4P data</param>
        /// <returns>Returns a list of floating point complex s-parameters</returns>
        internal static List<FloatComplex> GetSParamBasedOnPathToUse(TransmissionPort pathToUse,
                                                                    IS4PData s4pData)
        {
            // S31 and S32 are read through IS3PData, so the four-port object must also implement
            // that interface, or the 'as' cast yields null and the access throws; unlisted paths
            // fall back to S21.
            switch (pathToUse)
            {
                case TransmissionPort.P13:
                    return (s4pData as IS3PData).S31;
                case TransmissionPort.P23:
                    return (s4pData as IS3PData).S32;
                case TransmissionPort.P14:
                    return s4pData.S41;
                case TransmissionPort.P24:
                    return s4pData.S42;
                case TransmissionPort.P34:
                    return s4pData.S43;
                case TransmissionPort.P12:
                default:
                    return s4pData.S21;
            }
        }
        /// <summary>
        /// Maps a B1 path to the path between the two remaining ports of a four-port device, e.g.
        /// P13 to P24 and P23 to P14; P12 and any unlisted value give P34, and applying the map
        /// twice returns each of the six listed paths.
        /// </summary>
        internal static TransmissionPort GetPathToUseForVNAB2(TransmissionPort pathToUseForVNAB1)
        {
            switch (pathToUseForVNAB1)
            {
                case TransmissionPort.P13:
                    return TransmissionPort.P24;
                case TransmissionPort.P23:
                    return TransmissionPort.P14;
                case TransmissionPort.P14:
                    return TransmissionPort.P23;
                case TransmissionPort.P24:
                    return TransmissionPort.P13;
                case TransmissionPort.P34:
                    return TransmissionPort.P12;
                default:
                    return TransmissionPort.P34;
            }
        }

        /// <summary>
        /// This function gets S-Param based on the path to use. The path to use is based on the
        /// smallest numbered port
        /// </summary>
        /// <param name="pathToUseForB1">Path to use for B1 (calculated in the calling function)</param>
        /// <param name="s4pData">The imported s4p data</param>
        /// <param name="firstSParam">S-Param for B1 of the path in double complex</param>
        /// <param name="secondSParam">S-Param for B2 of the path in double complex</param>
        internal static void GetCrossSParamsBasedOnPathToUse(TransmissionPort pathToUseForB1,
            IS4PData s4pData, ref List<DoubleComplex> firstSParam, ref List<DoubleComplex> secondSParam)
        {
            // Both ref lists are replaced, not appended to, and each holds NumPoints values
            // converted to double precision.
            switch (pathToUseForB1)
            {
                // When B1 runs between ports 1 and 4 or between ports 2 and 3, the cross terms are
                // s31 and s42; every other path uses s41 and s32.
                case TransmissionPort.P14:
                case TransmissionPort.P23:
                    firstSParam = ConvertSParameterToDouble(((IS3PData)s4pData).S31, ((IMTSXPData)s4pData).NumPoints);
                    secondSParam = ConvertSParameterToDouble(s4pData.S42, ((IMTSXPData)s4pData).NumPoints);
                    break;
                case TransmissionPort.P12:
                case TransmissionPort.P13:
                case TransmissionPort.P24:
                case TransmissionPort.P34:
                default:
                    firstSParam = ConvertSParameterToDouble(s4pData.S41, ((IMTSXPData)s4pData).NumPoints);
                    secondSParam = ConvertSParameterToDouble(((IS3PData)s4pData).S32, ((IMTSXPData)s4pData).NumPoints);
                    break;
            }
        }

        /// <summary>
        /// This function checks and validates whether we have the right ports assigned when we have .sNp files. 
        /// </summary>
        /// <param name="portsAssignment"> Current ports assignment based on ini file data, which will have port of 4 assigned. </param>
        internal static void ValidatePortAssignmentForS3PFile(IDictionary<PortNumberEnum, PortNumberEnum> portsAssignment)
        {
            // Any port other than Port4 that is mapped onto Port4 makes the assignment unusable
            // for a three-port file, and the whole dictionary is then reset to the identity
            // mapping.
            foreach (KeyValuePair<PortNumberEnum, PortNumberEnum> pair in portsAssignment)
            {
                if (pair.Key != PortNumberEnum.Port4 && pair.Value == PortNumberEnum.Port4)
                {
                    SetDefaultPortAssignment(portsAssignment);
                    MtELWrapper.WriteInfoToServiceLog("Invalid port for .s3p file. Ports will be set to default configuration.");
                    // The loop must end right after the reset, because SetDefaultPortAssignment
                    // clears and refills the dictionary being enumerated, and standard dictionary
                    // enumerators reject a modified collection with InvalidOperationException.
                    break;
                }

            }
        }
        /// <summary>
        /// Interpolates the S parameters on the snp files to suit the current sweep points.
        /// </summary>
        internal static void Interpolate4PortDUTOrCombinersNpFiles(MTS3PData s3pData, MTS4PData s4pData, SnPType sNpType,
                                                          int numSweepPoints,
                                                          ref List<double> sweepFrequencyList,
                                                          ref List<NoiseFigureSParameters> InterpolatedSParameterList)
        {
            // The early returns leave InterpolatedSParameterList untouched, so a zero count or
            // null list from GetCurrentSweepParameters ends processing here.
            if (numSweepPoints == 0 || sweepFrequencyList == null)
                return;
            // The data object named by sNpType must be non-null and non-empty; the code below
            // reads s4pData whenever sNpType is not s3p.
            if (sNpType == SnPType.s3p)
            {
                if (s3pData == null || s3pData.NumPoints == 0)
                    return;
            }
            else if (sNpType == SnPType.s4p && (s4pData == null || s4pData.NumPoints == 0))
                return;

            int npumPoints = 0;
            List<double> npFreqList = new List<double>();

            NoiseFigureSParameterData S11 = null;
            NoiseFigureSParameterData S12 = null;
            NoiseFigureSParameterData S13 = null;
            NoiseFigureSParameterData S14 = null;
            NoiseFigureSParameterData S21 = null;
            NoiseFigureSParameterData S22 = null;
            NoiseFigureSParameterData S23 = null;
            NoiseFigureSParameterData S24 = null;
            NoiseFigureSParameterData S31 = null;
            NoiseFigureSParameterData S32 = null;
            NoiseFigureSParameterData S33 = null;
            NoiseFigureSParameterData S34 = null;
            NoiseFigureSParameterData S41 = null;
            NoiseFigureSParameterData S42 = null;
            NoiseFigureSParameterData S43 = null;
            NoiseFigureSParameterData S44 = null;

            if (sNpType == SnPType.s3p)
            {
                npumPoints = s3pData.NumPoints;
                npFreqList = s3pData.FreqList;
            }
            else
            {
                npumPoints = s4pData.NumPoints;
                npFreqList = s4pData.FreqList;
            }
            // A new list is assigned through the ref parameter, so the caller's list is replaced
            // rather than extended, with one entry per sweep point.
            InterpolatedSParameterList = new List<NoiseFigureSParameters>();

            // The file frequencies are copied into an array to build the one DoubleVector shared
            // by every spline, so npFreqList must hold at least npumPoints values.
            double[] freqlist = new double[npumPoints];
            //Make a copy of the frequency vector
            for (int i = 0; i < npumPoints; i++)
            {
                freqlist[i] = npFreqList[i];
            }
            DoubleVector freqVector = new DoubleVector(freqlist);
            List<FloatComplex> sparamtoUse11;
            List<FloatComplex> sparamtoUse12;
            List<FloatComplex> sparamtoUse13;
            List<FloatComplex> sparamtoUse21;
            List<FloatComplex> sparamtoUse22;
            List<FloatComplex> sparamtoUse23;
            List<FloatComplex> sparamtoUse31;
            List<FloatComplex> sparamtoUse32;
            List<FloatComplex> sparamtoUse33;
            // The nine terms among ports 1 to 3 come from whichever file type was loaded, since
            // both data classes expose them under the same names.
            if (sNpType == SnPType.s3p)
            {
                sparamtoUse11 = s3pData.S11;
                sparamtoUse12 = s3pData.S12;
                sparamtoUse13 = s3pData.S13;
                sparamtoUse21 = s3pData.S21;
                sparamtoUse22 = s3pData.S22;
                sparamtoUse23 = s3pData.S23;
                sparamtoUse31 = s3pData.S31;
                sparamtoUse32 = s3pData.S32;
                sparamtoUse33 = s3pData.S33;
            }
            else
            {
                sparamtoUse11 = s4pData.S11;
                sparamtoUse12 = s4pData.S12;
                sparamtoUse13 = s4pData.S13;
                sparamtoUse21 = s4pData.S21;
                sparamtoUse22 = s4pData.S22;
                sparamtoUse23 = s4pData.S23;
                sparamtoUse31 = s4pData.S31;
                sparamtoUse32 = s4pData.S32;
                sparamtoUse33 = s4pData.S33;
            }

            // Each wrapper pairs one S-parameter series with the shared frequency vector;
            // CalculateSParamData must run before the loop evaluates the magnitude and phase
            // splines.
            S11 = new NoiseFigureSParameterData(sparamtoUse11, npumPoints, freqVector);
            S12 = new NoiseFigureSParameterData(sparamtoUse12, npumPoints, freqVector);
            S13 = new NoiseFigureSParameterData(sparamtoUse13, npumPoints, freqVector);
            S21 = new NoiseFigureSParameterData(sparamtoUse21, npumPoints, freqVector);
            S22 = new NoiseFigureSParameterData(sparamtoUse22, npumPoints, freqVector);
            S23 = new NoiseFigureSParameterData(sparamtoUse23, npumPoints, freqVector);
            S31 = new NoiseFigureSParameterData(sparamtoUse31, npumPoints, freqVector);
            S32 = new NoiseFigureSParameterData(sparamtoUse32, npumPoints, freqVector);
            S33 = new NoiseFigureSParameterData(sparamtoUse33, npumPoints, freqVector);

            S11.CalculateSParamData();
            S12.CalculateSParamData();
            S13.CalculateSParamData();
            S21.CalculateSParamData();
            S22.CalculateSParamData();
            S23.CalculateSParamData();
            S31.CalculateSParamData();
            S32.CalculateSParamData();
            S33.CalculateSParamData();
            // The seven terms involving port 4 are built only for s4p data and stay null
            // otherwise, which is why every later use is guarded by the same check.
            if (sNpType == SnPType.s4p)
            {

                S14 = new NoiseFigureSParameterData(s4pData.S14, npumPoints, freqVector);
                S24 = new NoiseFigureSParameterData(s4pData.S24, npumPoints, freqVector);
                S34 = new NoiseFigureSParameterData(s4pData.S34, npumPoints, freqVector);
                S41 = new NoiseFigureSParameterData(s4pData.S41, npumPoints, freqVector);
                S42 = new NoiseFigureSParameterData(s4pData.S42, npumPoints, freqVector);
                S43 = new NoiseFigureSParameterData(s4pData.S43, npumPoints, freqVector);
                S44 = new NoiseFigureSParameterData(s4pData.S44, npumPoints, freqVector);
                S14.CalculateSParamData();
                S24.CalculateSParamData();
                S34.CalculateSParamData();
                S41.CalculateSParamData();
                S42.CalculateSParamData();
                S43.CalculateSParamData();
                S44.CalculateSParamData();
            }
            // sweepFrequencyList must hold at least numSweepPoints values; for each point the
            // magnitude and the phase are interpolated separately and then rebuilt into a complex
            // value.
            for (int i = 0; i < numSweepPoints; i++)
            {
                double sweepPoint = sweepFrequencyList[i];
                // A magnitude m and phase φ become m·cos φ + i·m·sin φ, with φ treated as radians
                // by the trigonometric functions; for example, m = 0.5 and φ = π give −0.5 + 0i.
                double paramValue = S11.MagnitudeLinearSpline.Evaluate(sweepPoint);
                double paramValue1 = S11.PhaseLinearSpline.Evaluate(sweepPoint);
                double paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                double paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S11Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S12.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S12.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S12Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S21.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S21.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S21Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S22.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S22.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S22Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S13.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S13.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S13Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S23.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S23.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S23Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S31.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S31.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S31Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S32.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S32.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S32Interpolated = new DoubleComplex(paramValue2, paramValue3);
                paramValue = S33.MagnitudeLinearSpline.Evaluate(sweepPoint);
                paramValue1 = S33.PhaseLinearSpline.Evaluate(sweepPoint);
                paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                DoubleComplex S33Interpolated = new DoubleComplex(paramValue2, paramValue3);
                // One parameter object is filled and appended per sweep point in sweep order, so
                // list index i matches sweep point i.
                NoiseFigureSParameters npInterpolatedValueForCurrentSweepPoint =
                    new NoiseFigureSParameters();
                npInterpolatedValueForCurrentSweepPoint.s11 = S11Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s12 = S12Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s21 = S21Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s22 = S22Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s13 = S13Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s23 = S23Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s31 = S31Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s32 = S32Interpolated;
                npInterpolatedValueForCurrentSweepPoint.s33 = S33Interpolated;
                // The port-4 fields are assigned only for four-port files; for three-port files
                // this method leaves them unset.
                if (sNpType == SnPType.s4p)
                {
                    paramValue = S14.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S14.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S14Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S24.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S24.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S24Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S34.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S34.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S34Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S41.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S41.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S41Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S42.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S42.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S42Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S43.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S43.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S43Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    paramValue = S44.MagnitudeLinearSpline.Evaluate(sweepPoint);
                    paramValue1 = S44.PhaseLinearSpline.Evaluate(sweepPoint);
                    paramValue2 = paramValue * NMathFunctions.Cos(paramValue1);
                    paramValue3 = paramValue * NMathFunctions.Sin(paramValue1);
                    DoubleComplex S44Interpolated = new DoubleComplex(paramValue2, paramValue3);
                    npInterpolatedValueForCurrentSweepPoint.s14 = S14Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s24 = S24Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s34 = S34Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s41 = S41Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s42 = S42Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s43 = S43Interpolated;
                    npInterpolatedValueForCurrentSweepPoint.s44 = S44Interpolated;
                }
                InterpolatedSParameterList.Add(npInterpolatedValueForCurrentSweepPoint);
            }
        }
        #endregion//SnP

        #region Settings

        /// <summary>
        /// This function sets the default channel configuration for S4P
        /// </summary>
        /// <param name="portsAssignment">portsAssignment</param>
        internal static void SetDefaultPortAssignment(IDictionary<PortNumberEnum, PortNumberEnum> portsAssignment)
        {
            // Clears the dictionary first so that stale mappings go away, then maps every
            // PortNumberEnum value from Port1 through Port4 inclusive to itself by stepping the
            // enum.
            portsAssignment.Clear();
            for (PortNumberEnum i = PortNumberEnum.Port1; i <= PortNumberEnum.Port4; i++)
                portsAssignment.Add(i, i);
        }

        /// <summary>
        /// Gets the current sweep parameters such as the frequency points and the number of sweep points used 
        /// by all INoiseFigureMeasurementConfiguration objects for interpolation purposes.
        /// </summary>
        internal static void GetCurrentSweepParameters(IIApplicationAccessPoint channelComponents, ref int numSweepPoints,
                                                      ref List<double> sweepFrequencyList)
        {
            // The defaults of one point and no list are set before the reads; any exception
            // replaces them with 0 and null, the pair that makes both interpolation methods return
            // early.
            numSweepPoints = 1;
            sweepFrequencyList = null;
            try
            {
                // In CW mode the point count comes from CwMode, otherwise from the frequency
                // sweep; the frequency list is always taken from the frequency sweep.
                if (channelComponents.CwMode.IsCwOn)
                    numSweepPoints = channelComponents.CwMode.NumPoints;
                else
                    numSweepPoints = channelComponents.FrequencySweep.NumPoints;

                // The cast needs the FrequencySweep member to be the concrete FrequencySweep
                // class; any other implementation throws here and lands in the catch.
                sweepFrequencyList = ((FrequencySweep)channelComponents.FrequencySweep).GetFreqListDisplay();
            }
            catch
            {
                numSweepPoints = 0;
                sweepFrequencyList = null;
            }
        }
        #endregion//Settings

        #region TXT
        /// <summary>
        /// Gets the dependency path where the calibration data will be taken from.
        /// defaults to the common folder if not specified
        /// </summary>
        internal static string DependencyPath
        {
            get
            {
                // The path is read from the system singleton on every access, so a changed
                // dependencies folder takes effect without any caching.
                return SystemControl.Instance.SystemPath.DependenciesFolderPath;
            }
        }
        /// <summary>
        /// Appends a NoiseFigure subfolder with backslash separators and a trailing backslash, so a
        /// file name can be concatenated directly onto the result.
        /// </summary>
        internal static string NoiseFigurePath
        {
            get
            {
                return DependencyPath + @"\NoiseFigure\";
            }
        }

        /// <summary>
        /// This function loads and parses the data from a TXT (mean) file.
        /// </summary>
        /// <param name="filename">filename</param>
        /// <param name="numstrings">number of txt file lines for all data column parsing</param>
        /// <param name="freqList">the first data column converted to a list of frequency values in Hz. </param>
        /// <param name="offsetList">the second data column that has one format of loss offset, gain offset, impedance, etc.  </param>
        /// <returns> </returns>
        internal static int LoadTXTFile(string filename,
                                ref int numstrings,
                                ref List<double> freqList,
                                ref List<double> offsetList)
        {
            // Passes throwaway locals to the full overload, so the second offset column and both
            // data formats are discarded, while numstrings and the two lists behave as they do
            // there.
            List<double> offset2List = new List<double>();
            GraphTypeEnum d1 = GraphTypeEnum.dataFmtPhase, d2 = GraphTypeEnum.dataFmtPhase;
            return LoadTXTFile(filename, ref numstrings,
                        ref freqList, ref offsetList, ref offset2List, ref d1, ref d2);
        }


        /// <summary>
        /// This function loads and parses the data from a file saved in format of MA.  This function will be 
        /// able to automatically handle error strings and other irrelevant strings in the txt file.
        /// </summary>
        /// <param name="filename">file name.</param>
        /// <param name="numstrings">number of txt file lines for all data column parsing</param>
        /// <param name="freqList">the first data column converted to a list of frequency values in Hz. </param>
        /// <param name="offset1List">the second data column that has one format of loss offset, gain offset, impedance, etc.  </param>
        /// <returns> Number of Lines in the file </returns>
        internal static int LoadTXTFile(string filename,
                                ref int numstrings,
                                ref List<double> freqList,
                                ref List<double> offset1List,
                                ref List<double> offset2List,
                                ref GraphTypeEnum offset1DataFormat,
                                ref GraphTypeEnum offset2DataFormat)
        {
            // Fields are split on single spaces after CrunchLine has collapsed tabs and runs of
            // spaces.
            const string CONST_delimiter = " ";
            int numpoints = 0;
            // Both formats default to phase and keep that value unless a PNT header names them.
            offset1DataFormat = GraphTypeEnum.dataFmtPhase;
            offset2DataFormat = GraphTypeEnum.dataFmtPhase;

            // The using block closes the file even when a parse error throws out of the loop.
            using (StreamReader fileread = new StreamReader(filename))
            {
                bool moreLinesToRead = true;
                char[] delimiter = CONST_delimiter.ToCharArray();
                string[] attrArray;
                string currentString;
                bool pntHeaderFound = false;
                // The starting value of 1e9 is never applied, because data lines are read only
                // after a PNT header has either set the multiplier or thrown.
                double freqMultiplier = 1e9;
                bool hasSecondOffset = false;


                // read strings loop
                while (moreLinesToRead)
                {
                    // read this line
                    currentString = fileread.ReadLine();
                    // The end-of-file read still falls through to the counter below, so numstrings
                    // grows by the number of lines plus one and is added to rather than reset.
                    if (currentString == null)
                    {
                        moreLinesToRead = false;
                    }
                    else
                    {
                        // eliminate any blanks
                        currentString = currentString.Trim().ToUpperInvariant();

                        // trashcan the blank lines
                        if ((currentString != "")
                            && (currentString[0] != '!')
                            && (currentString[0] != ';'))
                        {
                            // A line starting with PNT is the header: field 1 carries the
                            // frequency unit, field 2 the first column's format and an optional
                            // field 3 the second column's format; fewer than three fields abort
                            // the load.
                            if ((currentString[0] == 'P') && (currentString[1] == 'N') && (currentString[2] == 'T'))
                            {
                                pntHeaderFound = true;
                                currentString = CrunchLine(currentString);
                                attrArray = currentString.Split(delimiter);
                                if (attrArray.Length < 3)
                                {
                                    throw new Exception("");
                                }
                                // find the frequency multiplier to convert to Hz for freq
                                currentString = attrArray[1];
                                // Units are tested from GHZ down to plain HZ because HZ appears
                                // inside every other unit, so testing HZ first would give MHZ a
                                // multiplier of 1.
                                if (currentString.IndexOf("GHZ".ToUpperInvariant()) != -1)
                                {
                                    freqMultiplier = 1e9;
                                }
                                else if (currentString.IndexOf("MHZ".ToUpperInvariant()) != -1)
                                {
                                    freqMultiplier = 1e6;
                                }
                                else if (currentString.IndexOf("KHZ".ToUpperInvariant()) != -1)
                                {
                                    freqMultiplier = 1e3;
                                }
                                else if (currentString.IndexOf("HZ".ToUpperInvariant()) != -1)
                                {
                                    freqMultiplier = 1;
                                }
                                else
                                {
                                    // A unit field without HZ aborts the load with an exception
                                    // that has an empty message.
                                    throw new Exception("");
                                }

                                // get the data format
                                offset1DataFormat = GetDataFormat(attrArray[2]);
                                // A fourth header field turns on strict parsing of a second value
                                // in every later data line.
                                if (attrArray.Length > 3)
                                {
                                    offset2DataFormat = GetDataFormat(attrArray[3]);
                                    hasSecondOffset = true;
                                }
                            }
                            else if (pntHeaderFound)
                            {
                                // this is data that we want
                                numpoints++;
                                // Data lines count only after a header: field 0 is skipped, field
                                // 1 times the multiplier is the frequency and field 2 is the first
                                // offset; for example, PNT MHZ LOGMAG1 followed by 1 2500 -3.2
                                // adds 2.5e9 Hz and -3.2.
                                currentString = CrunchLine(currentString);
                                attrArray = currentString.Split(delimiter);

                                if (attrArray.Length < 3)
                                {
                                    throw new Exception("");
                                }

                                //freq
                                freqList.Add(freqMultiplier * (Convert.ToDouble(attrArray[1], CultureInfo.InvariantCulture)));
                                // Numbers are parsed with the invariant culture, so the decimal
                                // separator is a period whatever the system locale, and a
                                // malformed number throws FormatException.
                                offset1List.Add(Convert.ToDouble(attrArray[2], CultureInfo.InvariantCulture));
                                // When the header announced a second column, a data line without
                                // it aborts the load, so offset2List never ends up shorter than
                                // freqList.
                                if (hasSecondOffset)
                                {
                                    if (attrArray.Length > 3)
                                    {
                                        offset2List.Add(Convert.ToDouble(attrArray[3], CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        throw new Exception("");
                                    }
                                }

                            }
                        }
                    }
                    // increment the string counter
                    numstrings += 1;

                }
            }
            // return the number of lines held in the file
            return numpoints;
        }

        /// <summary>
        /// This function replaces tabs and runs of spaces with single white spaces.
        /// </summary>
        /// <param name="inputline">the input string</param>
        /// <returns>the processed string</returns>
        internal static string CrunchLine(string inputline)
        {
            // replace tabs with spaces
            inputline = inputline.Replace('\t', ' ');
            // StringBuilder.Replace halves each run of spaces in one pass, so the loop repeats
            // until a pass no longer shortens the text; for example, A with two tabs and two
            // spaces becomes four spaces, then two, then one, and a third pass stops.
            StringBuilder sb = new StringBuilder(inputline);
            int cmp = 0;
            while (sb.Length != cmp)
            {
                cmp = sb.Length;
                sb.Replace("  ", " ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// This function computes an interpolated DUT gain offset list or receiver calibration offset 
        /// for the current sweep configuration. 
        /// </summary>
        /// <param name="numSweepPoints">number of sweeppoints</param>
        /// <param name="sweepFrequencyList">sweep frequency list</param>
        /// <param name="interpolatedOffsetList">the list of interpolated offset values</param>
        /// <param name="freqList">the frequency list</param>
        /// <param name="offsetList">the offset list</param>
        internal static void InterpolateDUTGainOrRcvrCalOffsetList(int numSweepPoints, ref List<double> sweepFrequencyList,
            ref List<double> interpolatedOffsetList, int offsetListNumPoints, List<double> freqList, List<double> offsetList)
        {
            // Returns without touching interpolatedOffsetList when there is nothing to sweep;
            // otherwise the list is replaced by one value per sweep point.
            if (numSweepPoints == 0 || sweepFrequencyList == null)
                return;

            interpolatedOffsetList = new List<double>();
            for (int i = 0; i < numSweepPoints; i++)
            {
                double S11Freq = sweepFrequencyList[i];
                double interpolatedOffsetVal = 0;
                // Sweep points outside the file range are clamped to the first or last offset
                // instead of being extrapolated; offsetListNumPoints must be at least 1 and no
                // larger than either list.
                if (S11Freq <= freqList[0])
                {
                    interpolatedOffsetVal = offsetList[0];
                }
                else if (S11Freq >= freqList[offsetListNumPoints - 1])
                {
                    interpolatedOffsetVal = offsetList[offsetListNumPoints - 1];
                }
                else
                {
                    // BinarySearch needs freqList sorted in ascending order; an exact hit uses
                    // that offset directly.
                    int index = freqList.BinarySearch(S11Freq);
                    if (index < 0)
                    {
                        // This condition will be hit. Since we need right bounded index, do the conversion
                        //Rrefer MSDN for Binary search function to see why this is needed.
                        index = ~index;
                        // After the complement, index is the first file frequency above the sweep
                        // point, and the range checks above guarantee that index − 1 exists.
                        double freqToLookFor = freqList[index];
                        double offsetToLookFor = offsetList[index];
                        //We know that binary search will be successful for index - 1.
                        double freqBelowThis = freqList[index - 1];
                        double offsetBelowThis = offsetList[index - 1];
                        // Interpolation runs on linear amplitude ratios rather than dB and
                        // converts back afterwards; 0 dB at 1 GHz and about −6.02 dB at 2 GHz
                        // become 1 and 0.5, so a 1.5 GHz point gets 0.75, about −2.5 dB. Equal
                        // neighbouring frequencies skip this step so the division is never by
                        // zero.
                        if (!freqToLookFor.Equals(freqBelowThis))
                        {
                            offsetToLookFor = Math.Pow(10, offsetToLookFor / 20);
                            offsetBelowThis = Math.Pow(10, offsetBelowThis / 20);
                            interpolatedOffsetVal = offsetToLookFor - ((offsetToLookFor - offsetBelowThis) *
                                            (freqToLookFor - S11Freq) / (freqToLookFor - freqBelowThis));
                            interpolatedOffsetVal = 20 * Math.Log10(interpolatedOffsetVal);
                        }
                        else
                            interpolatedOffsetVal = offsetToLookFor;
                    }
                    else
                    {
                        interpolatedOffsetVal = offsetList[index];
                    }
                }
                //DUT gain offset is a +ve number to be subtracted from noise power and calibration is a -ve number to be added.
                //Thus defining DUT gain offset as a -ve number in the offset file and DUT calibration offset as a positive number
                //in the calibration file.
                interpolatedOffsetVal = Math.Pow(10, interpolatedOffsetVal / 20);
                interpolatedOffsetList.Add(interpolatedOffsetVal);
            }
        }
        /// <summary>
        /// This function returns the graph type associated with the passed in string.
        /// </summary>
        /// <param name="dataFormat">data format to be parsed</param>
        /// <returns>The parsed graph Type for the passed in string.</returns>
        internal static GraphTypeEnum GetDataFormat(string dataFormat)
        {
            // Tests run in order and the first substring match wins; Contains is case-sensitive,
            // so uppercase input such as LoadTXTFile supplies is expected, and any unrecognised
            // token yields the same phase format used as the default.
            if (dataFormat.Contains("LOGMAG1"))
                return GraphTypeEnum.dataFmtLogMag;
            if (dataFormat.Contains("PHASE1"))
                return GraphTypeEnum.dataFmtPhase;
            if (dataFormat.Contains("AMPM1"))
                return GraphTypeEnum.dataFmtLinPhase;
            if (dataFormat.Contains("SWR1"))
                return GraphTypeEnum.dataFmtSWR;
            if (dataFormat.Contains("GROUPDELAY1"))
                return GraphTypeEnum.dataFmtDelay;
            if (dataFormat.Contains("POWEROUT1"))
                return GraphTypeEnum.dataFmtRealImag;
            if (dataFormat.Contains("POWERIN1"))
                return GraphTypeEnum.dataFmtLinearMagPhase;
            if (dataFormat.Contains("LINMAG1"))
                return GraphTypeEnum.dataFmtLinear;
            if (dataFormat.Contains("REAL1"))
                return GraphTypeEnum.dataFmtSmithImpedance;
            if (dataFormat.Contains("IMAG1"))
                return GraphTypeEnum.dataFmtSmithAdmittance;
            // Several tokens share one result: conductance, susceptance and induct/cap map to one
            // format, and resistance and reactance map to another.
            if ((dataFormat.Contains("CONDUCTANCE1"))
                || (dataFormat.Contains("SUSCEPTANCE1"))
                || (dataFormat.Contains("INDUCT/CAP1")))
                return GraphTypeEnum.dataFmtSmithShortCircuitAdmittance;
            if ((dataFormat.Contains("RESISTANCE1"))
                || (dataFormat.Contains("REACTANCE1")))
                return GraphTypeEnum.dataFmtSmithOpenCktImpedance;
            if (dataFormat.Contains("INDUCTANCE1"))
                return GraphTypeEnum.dataFmtSmithOpenCktInductance;
            if (dataFormat.Contains("CAPACITANCE1"))
                return GraphTypeEnum.dataFmtSmithShortCircuitCapacitance;
            if (dataFormat.Contains("AMAM1"))
                return GraphTypeEnum.dataFmtUnwrappedPhase;
            else
                return GraphTypeEnum.dataFmtPhase;
        }

        /// <summary>
        /// Turns a response setting into its label; B2 and any unlisted value both give "B2",
        /// matching the fallback that InsertionGain and AvailableGain use for unlisted responses.
        /// </summary>
        internal static string GetResponseConfigurationString(NoiseFigureResponseConfigurationEnum responseConfig)
        {
            switch (responseConfig)
            {
                case NoiseFigureResponseConfigurationEnum.B1:
                    return "B1";
                case NoiseFigureResponseConfigurationEnum.DIFF:
                    return "DIFF";
                case NoiseFigureResponseConfigurationEnum.COMM:
                    return "COMM";
                default:
                    return "B2";
            }
        }

        #endregion//TXT

    }
}
