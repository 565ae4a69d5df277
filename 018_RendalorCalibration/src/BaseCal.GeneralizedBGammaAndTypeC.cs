/*
 * Builds reflection models for calibration standards and extracts two-port network terms point by
 * point for the Generalized B and Type C paths of this partial BaseCal class. CalculateGamma fills
 * a dictionary of per-standard reflection lists keyed by standard number, and the extraction
 * routines pair those lists with the measured ratio buffers at each index to produce S11, S22 and
 * squared S21. DoSquareRoot then turns squared S21 into S21, using the halved unwrapped phase and
 * an estimated electrical length to pick the root's sign. The Type C routine derives both
 * adapters' S-parameters from two coefficient collections and picks square-root signs from an
 * average phase slope. The SMC methods store frequency, window and rotated-frequency arrays
 * through NewDataIn under names that end in the trace number, and the first pass reads the window
 * and frequency arrays back under the same names.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using System.Runtime.CompilerServices;
using System.Collections;


namespace Rendalor.Calibration
{
    /// <summary>
    /// BaseCal consists of numerous time domain and frequency domain utility functions that are used throughout calculating the various calibrations that we support
    /// </summary>
    public partial class BaseCal
    {
        #region Network Extraction

        /// <summary>
        /// Network Extraction Generalized B method with 3 standards.
        /// </summary>
        /// <param name="numPoints">The number of points.</param>
        /// <param name="S11_Network">The S11 network.</param>
        /// <param name="S22_Network">The S22 network.</param>
        /// <param name="S21_Squared">The S21 squared.</param>
        /// <param name="measured_data">The measurements.</param>
        /// <param name="gammas">The gammas.</param>
        private void NetworkExtraction_GeneralizedB_3Standards(int numPoints,
                                                              List<FloatComplex> S11_Network,
                                                              List<FloatComplex> S22_Network,
                                                              List<FloatComplex> S21_Squared,
                                                              IDictionary<GeneralizedBStandardNumKey, IRatioData> measured_data,
                                                              Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas)
        {
            // Per-point scratch values: a, b and c are the model reflections of standards one to
            // three, and w, x and y are the matching measured ratios.
            FloatComplex a, b, c, k, l, m, n, p, w, x, y;
            // Keys One, Two and Three must be present in both dictionaries, or the indexer throws,
            // and every buffer and gamma list needs at least numPoints entries.
            List<FloatComplex> measurement1 = measured_data[GeneralizedBStandardNumKey.One].DataBuffer;
            List<FloatComplex> measurement2 = measured_data[GeneralizedBStandardNumKey.Two].DataBuffer;
            List<FloatComplex> measurement3 = measured_data[GeneralizedBStandardNumKey.Three].DataBuffer;
            List<FloatComplex> gamma1 = gammas[GeneralizedBStandardNumKey.One];
            List<FloatComplex> gamma2 = gammas[GeneralizedBStandardNumKey.Two];
            List<FloatComplex> gamma3 = gammas[GeneralizedBStandardNumKey.Three];
            for (int i = 0; i < numPoints; i++)
            {
                a = gamma1[i];
                b = gamma2[i];
                c = gamma3[i];
                w = measurement1[i];
                x = measurement2[i];
                y = measurement3[i];
                // k is, up to sign, the determinant of the three measurement equations with rows
                // (1, Γ·m, Γ). n, l and p are the matching numerators in Cramer's rule, so each
                // output is one numerator over k.
                k = a * b * x + b * c * y + c * a * w - a * c * y - b * a * w - c * b * x;
                l = w * x * b + x * y * c + y * w * a - w * y * c - x * w * a - y * x * b;
                // m holds five of the six alternating terms, and the next line subtracts the sixth
                // to give the full numerator n. m is not used after that.
                m = (a * x * b * y) + (b * y * c * w) + (c * w * a * x) - (a * y * c * x) - (b * w * a * y);
                n = m - (c * x * b * w);
                p = a * y + b * w + c * x - a * x - b * y - c * w;

                // Only an exact complex zero is caught here, and a nearly singular system passes
                // with very large results. For example, if standards one and two have equal models
                // (a == b) and equal measurements (w == x), every term of k cancels to 0.
                if (k == 0)
                {
                    throw new Exception("Division by 0 when caluculating Generalized B network extraction for 3 standards. Congratulations. This is nearly impossible, but you managed to do it.");
                }
                // S11_Network and S22_Network are written by index, so they must already hold
                // numPoints entries. S21_Squared is appended to, so it must start empty to stay
                // aligned with the frequency index.
                S11_Network[i] = n / k;
                // The result equals S11·S22 + l/k, because S11·S22 here is (n/k)·(-p/k).
                S21_Squared.Add((l / k) - (n * p / (k * k)));
                S22_Network[i] = -p / k;
            }
        }

        /// <summary>
        /// Network Extraction Generalized B method.
        /// </summary>
        /// <param name="numPoints">The number of points.</param>
        /// <param name="S11_Network">The S11 network.</param>
        /// <param name="S22_Network">The S22 network.</param>
        /// <param name="S21_Network">The S21 network.</param>
        /// <param name="measured_data">The measurements.</param>
        private void NetworkExtraction_GeneralizedB_ClassicalOpenShort(int numPoints,
                                                                      List<FloatComplex> S11_Network,
                                                                      List<FloatComplex> S22_Network,
                                                                      List<FloatComplex> S21_Network,
                                                                      IDictionary<GeneralizedBStandardNumKey, IRatioData> measured_data)
        {
            // Standard One is read as the open measurement and standard Two as the short
            // measurement.
            float refImpedance = (float)RefImpedance;
            List<FloatComplex> measurementOpen = measured_data[GeneralizedBStandardNumKey.One].DataBuffer;
            List<FloatComplex> measurementShort = measured_data[GeneralizedBStandardNumKey.Two].DataBuffer;

            FloatComplex Zo;
            FloatComplex Zs;
            FloatComplex Zin;
            FloatComplex g1;
            FloatComplex g2;
            FloatComplex g;
            FloatComplex dem;
            // On each pass, Zo is the open reflection converted to a normalized admittance ((1 -
            // Γ)/(1 + Γ)/Z0), and Zs is the short reflection converted to an impedance (Z0·(1 +
            // Γ)/(1 - Γ)).
            for (int i = 0; i < numPoints; i++)
            {
                //Equations
                Zo = (1 - measurementOpen[i]) / (1 + measurementOpen[i]) / refImpedance;
                Zs = refImpedance * (1 + measurementShort[i]) / (1 - measurementShort[i]);
                // Subtracts the open's admittance from the short's admittance and inverts, which
                // leaves the series impedance Zin.
                Zin = 1 / ((1 / Zs) - Zo);
                // Worked example with Z0 = 50, open Γ = 1 and short Γ = 0: Zo = 0 and Zin = Zs =
                // 50, so g1 = 1/2 and g2 = (1 - 0.5)/(1.5) = 1/3.
                g1 = (1 + refImpedance * Zo + Zin * Zo) / (1 + Zin / refImpedance);
                g2 = (1.0f - g1) / (1.0f + g1);
                // For the same example, dem = 2 + 1 + 0 + 0 = 3. That gives S21 = 2/3 and S22 = (1
                // - 0 + 0)/3 = 1/3.
                dem = 2.0f + Zin / refImpedance + Zo * refImpedance + Zin * Zo;
                g = 2.0f / dem;

                // All three output lists are written by index, so each must already hold numPoints
                // entries. S21 is stored directly here, not squared.
                S11_Network[i] = g2;
                S22_Network[i] = ((Zin / refImpedance) - (Zo * refImpedance) + (Zin * Zo)) / dem;
                S21_Network[i] = g;

            }
        }

        #endregion

        #region Calculate Gamma

        /// <summary>
        /// Calculates the gamma for generalized b standards.
        /// </summary>
        /// <param name="generalizedBStandards">The generalized B standards.</param>
        /// <param name="frequencyList">The frequency list.</param>
        /// <param name="lineType">Type of the line.</param>
        /// <param name="gammas">The gammas.</param>
        /// <param name="numberOfStandards">The number of standards.</param>
        private void CalculateGamma(IDictionary<GeneralizedBStandardNumKey, IGeneralizedBStandards> generalizedBStandards, List<double> frequencyList, LineType lineType, Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas, uint numberOfStandards)
        {
            //Initilizing variables that would be used in the loop everytime.
            bool isShort = false;
            // These hold over from one loop pass to the next. lr and lrr are set only on the open
            // and short branches, and the load and S1P branches ignore them.
            double offsetLength = 0;
            double lr = 0;
            double lrr = 1;

            // Standards are looked up by casting the loop counter to the key enum, so they must be
            // stored under keys 0 to numberOfStandards-1. gammas.Add throws on a duplicate key, so
            // gammas must not already hold any of those keys.
            for (int i = 0; i < numberOfStandards; i++)
            {
                IGeneralizedBStandards gbStandard = generalizedBStandards[(GeneralizedBStandardNumKey)i];
                GeneralizedBStandardType stdSelected = gbStandard.TypeSelected;
                //Calculate Gammas
                if (stdSelected.Equals(GeneralizedBStandardType.Load))
                {
                    offsetLength = gbStandard.LoadModel.OffsetLength;
                    // A load is an R plus jωL termination seen through an offset line, using the
                    // lineType argument for the electrical length.
                    gammas.Add((GeneralizedBStandardNumKey)i, CalculateGamma_Load(frequencyList, offsetLength, gbStandard.LoadModel.Resistance, gbStandard.LoadModel.Inductance, lineType));
                }
                else if (stdSelected.Equals(GeneralizedBStandardType.OneS1P))
                {
                    List<FloatComplex> S1P = new List<FloatComplex>();
                    IS1PData data = gbStandard.S1PModel.GetS1PData();
                    // The standard's own S11 data is interpolated or extrapolated onto
                    // frequencyList, so its gamma list lines up point for point with the
                    // measurements.
                    Interp_extrap_SxP(data.FreqList, data.S11, S1P, frequencyList);
                    gammas.Add((GeneralizedBStandardNumKey)i, S1P);
                }
                else
                {
                    // Any type that is not Load or OneS1P falls to this branch. Short takes the
                    // short model, and everything else is read as an open.
                    if (stdSelected.Equals(GeneralizedBStandardType.Short))
                    {
                        isShort = true;
                        offsetLength = gbStandard.ShortModel.OffsetLength;
                        lr = gbStandard.ShortModel.LossModel.LineLoss;
                        lrr = gbStandard.ShortModel.LossModel.RefFrequency;
                    }
                    else //GeneralizedBStandardType.Open
                    {
                        isShort = false;
                        offsetLength = gbStandard.OpenModel.OffsetLength;
                        lr = gbStandard.OpenModel.LossModel.LineLoss;
                        lrr = gbStandard.OpenModel.LossModel.RefFrequency;
                    }
                    gammas.Add((GeneralizedBStandardNumKey)i, CalculateGamma_OpenShort(frequencyList, offsetLength, isShort, LineType, lr, lrr));
                }
            }
        }

        /// <summary>
        /// Lossless offset model: Γ = ±exp(-j·2π·(2·length)·f'), where f' from AdjustFrequency is
        /// an inverse wavelength, so 2·length·f' is the round trip in wavelengths. For example, a
        /// round trip of 0.25 wavelength gives phase -π/2, so the open yields -j and the short
        /// yields +j.
        /// </summary>
        private List<FloatComplex> CalculateGamma_OpenShort(List<double> frequencyList, double length, bool isShort, LineType lineType)
        {
            List<FloatComplex> g = new List<FloatComplex>();

            double tempFrequency, frequency;
            FloatComplex gamma;
            for (int i = 0; i < frequencyList.Count; i++)
            {
                frequency = frequencyList[i];
                // The frequency is converted per point because microstrip and waveguide
                // conversions are not a plain scale factor.
                tempFrequency = AdjustFrequency(frequency, lineType);

                //Equation
                double ee = -2.0 * System.Math.PI * (2.0 * length) * tempFrequency;

                gamma = NMathFunctions.Exp(new FloatComplex(0.0, ee));

                if (isShort)
                {
                    gamma *= -1.0f;
                }
                g.Add(gamma);
            }
            return g;
        }

        /// <summary>
        /// Lossy offset model: Γ = sign·exp(α + jβ), with α the round-trip loss in nepers
        /// (negative) and β the round-trip phase. Open uses sign +1 and short uses sign -1.
        /// </summary>
        private List<FloatComplex> CalculateGamma_OpenShort(List<double> frequencyList, double length, bool isShort, LineType lineType, double loss, double loss_ref_freq)
        {
            int size = frequencyList.Count;
            List<FloatComplex> g = new List<FloatComplex>(size);

            double sign = isShort ? -1.0 : 1.0;

            double temp_length = 2.0 * length;
            // Dividing a dB figure by 20·log10(e), about 8.686, converts it to nepers. For
            // example, loss = 8.686 with 2·length = 1 gives α = -1, so the magnitude is e^-1 ≈
            // 0.368.
            double temp_loss = -1.0 * (loss * temp_length) / (20.0 * System.Math.Log10(System.Math.E));


            // Precomputed phase factor, so β = -2π·(2·length)·f' for each point.
            double mult1 = -2.0 * System.Math.PI * temp_length;
            for (int i = 0; i < size; ++i)
            {
                double alpha = loss;
                // With a reference frequency at or above this threshold, the loss scales with
                // sqrt(f/fref): a point at 4·fref gets twice temp_loss. Below the threshold, the
                // same loss applies at every frequency.
                if (loss_ref_freq >= 10000.0)
                {
                    alpha = temp_loss * NMathFunctions.Sqrt(frequencyList[i] / loss_ref_freq);
                }
                else
                {
                    alpha = temp_loss;
                }



                double frequency = AdjustFrequency(frequencyList[i], lineType);

                double beta = mult1 * frequency;

                // exp(α + jβ) gives magnitude e^α and angle β, so the loss and the phase delay
                // combine in one complex exponential.
                DoubleComplex val1 = new DoubleComplex(alpha, beta);

                DoubleComplex gamma1 = sign * NMathFunctions.Exp(val1);

                // The calculation runs in double precision and is narrowed to float only when
                // stored.
                g.Add(new FloatComplex(gamma1.Real, gamma1.Imag));
            }
            return g;
        }

        private List<FloatComplex> CalculateGamma_Load(List<double> frequencyList, double length, double R, double L, LineType lineType)
        {
            // Z is the reference impedance that the load is transformed against and normalized to.
            double Z = RefImpedance;
            FloatComplex ZL;
            FloatComplex a;
            FloatComplex b;
            double beta = 0;

            List<FloatComplex> g = new List<FloatComplex>();
            // The dielectric applied to β depends on the line type: microstrip uses its effective
            // value, and other line types use the system value.
            double dielectric = (lineType.Equals(LineType.Microstrip)) ? MStripEffDielectric : SystemDielectric;
            for (int i = 0; i < frequencyList.Count; i++)
            {
                // ZL = R + jωL, filled field by field for the current frequency.
                ZL.Real = (float)R;
                ZL.Imag = (float)(2.0 * System.Math.PI * frequencyList[i] * L);
                double adjfreq = AdjustFrequency(frequencyList[i], lineType);
                beta = 2.0 * System.Math.PI * adjfreq * System.Math.Sqrt(dielectric);
                // tan(β·length) is the lossless line transformation term, used in Zin = Z·(ZL +
                // jZ·t)/(Z + jZL·t).
                double Zin = System.Math.Tan(beta * length);
                // Numerator ZL + jZ·t: the real part stays R, and Z·t is added to the imaginary
                // part.
                FloatComplex num = ZL;
                num.Imag += (float)(Z * Zin);
                FloatComplex denom = new FloatComplex();
                // Denominator Z + j·ZL·t expanded by hand: the real part is Z - X·t and the
                // imaginary part is R·t, where X is ZL's reactance.
                denom.Real = (float)(Z - (ZL.Imag * Zin));
                denom.Imag = (float)(ZL.Real * Zin);
                FloatComplex division = num / denom;
                // Multiplying by Z gives the input impedance seen at the reference plane.
                division.Real *= (float)Z;
                division.Imag *= (float)Z;

                // Γ = (Zin - Z)/(Zin + Z). For example, length 0 gives Zin = ZL, and with R = Z
                // and L = 0 that yields Γ = 0.
                a = new FloatComplex(division.Real - Z, division.Imag);
                b = new FloatComplex(division.Real + Z, division.Imag);
                g.Add(a / b);

            }

            return g;
        }

        /// <summary>
        /// One-way transmission model with the same loss and phase handling as the lossy open/short
        /// model. The path length is not doubled and the sign is always +1, so a line of length L
        /// has a phase of -2π·L·f'.
        /// </summary>
        private List<FloatComplex> CalculateGamma_Line(List<double> frequencyList, double length, LineType lineType, double loss, double loss_ref_freq)
        {
            int size = frequencyList.Count;
            List<FloatComplex> g = new List<FloatComplex>(size);

            double sign = 1.0;


            double temp_length = 1.0 * length;
            // Loss in dB is converted to nepers over the single path length. Below the
            // reference-frequency threshold it stays constant, and above it it scales with
            // sqrt(f/fref).
            double temp_loss = -1.0 * (loss * temp_length) / (20.0 * System.Math.Log10(System.Math.E));


            double mult1 = -2.0 * System.Math.PI * temp_length;
            for (int i = 0; i < size; ++i)
            {
                double alpha = loss;
                if (loss_ref_freq >= 10000.0)
                {
                    alpha = temp_loss * NMathFunctions.Sqrt(frequencyList[i] / loss_ref_freq);
                }
                else
                {
                    alpha = temp_loss;
                }



                double frequency = AdjustFrequency(frequencyList[i], lineType);

                double beta = mult1 * frequency;

                DoubleComplex val1 = new DoubleComplex(alpha, beta);

                DoubleComplex gamma1 = sign * NMathFunctions.Exp(val1);

                g.Add(new FloatComplex(gamma1.Real, gamma1.Imag));
            }
            return g;
        }

        /// <summary>
        /// Converts a frequency into inverse wavelength for the given line type.
        /// </summary>
        /// <param name="originalFreq">The original frequency.</param>
        /// <param name="lineType">Type of the line.</param>
        /// <returns></returns>
        private double AdjustFrequency(double originalFreq, LineType lineType)
        {
            // The result is an inverse wavelength, so multiplying it by a physical length gives
            // that length in wavelengths.
            double adjustedFrequency = 0;
            if (lineType.Equals(LineType.Microstrip))
            {
                // Microstrip and waveguide each take their own frequency adjustment before the
                // division by the speed of light.
                adjustedFrequency = adjustMSFreq1(originalFreq) / Light_Speed;
            }
            else if (lineType.Equals(LineType.WaveGuide))
            {
                adjustedFrequency = adjustWGFreq1(originalFreq) / Light_Speed;
            }
            else
            {
                // Every other line type is scaled by sqrt of the system dielectric, which slows
                // the wave and shortens the wavelength.
                adjustedFrequency = originalFreq * System.Math.Sqrt(SystemDielectric) / Light_Speed;
            }
            return adjustedFrequency;
        }

        #endregion

        #region SqareRoot
        /// <summary>
        /// Does the square root.
        /// </summary>
        /// <param name="S21_Squared">The S21 squared.</param>
        /// <param name="frequencyList">The frequency list.</param>
        /// <param name="estimatedDelay">The estimated delay.</param>
        /// <returns></returns>
        private List<FloatComplex> DoSquareRoot(List<FloatComplex> S21_Squared, List<double> frequencyList, double estimatedDelay)
        {
            // A square root is ambiguous in sign. Here the root is built from half of the
            // unwrapped phase, and its sign is flipped wherever that half-phase drifts more than π
            // from the phase of an estimated delay line.
            List<FloatComplex> out_result = new List<FloatComplex>(S21_Squared.Count);

            double TwoPi = 2 * Math.PI;

            double dis, ang, temp, Mag;
            // k is a ±1 multiplier that is reset to +1 at every point.
            FloatComplex k = new FloatComplex(1.0f);
            double cwFreq;

            List<double> orgunwrapArray = new List<double>();

            for (int i = 0; i < S21_Squared.Count; i++)
            {
                // Raw phases lie in (-π, π], so each one needs unwrapping before it can be halved
                // without jumps.
                orgunwrapArray.Add(NMathFunctions.Arg(S21_Squared[i]));
            }

            List<double> unwrapedPhase = this.unwrap(orgunwrapArray, Math.PI);

            // The estimated length comes from the caller's delay and the unwrapped phase, and it
            // feeds the expected phase dis below.
            double estimated_length = GetEstimatedLength(frequencyList, estimatedDelay, unwrapedPhase);

            for (int i = 0; i < S21_Squared.Count; i++)
            {
                k.Real = 1.0f;
                cwFreq = TwoPi * frequencyList[i];
                // dis is the phase a delay of the estimated length would give at this frequency.
                dis = -1.0 * cwFreq * estimated_length;
                temp = unwrapedPhase[i];
                // For doubles, C#'s % keeps the sign of the dividend, so ang lies in (-2π, 2π).
                // For example, a halved phase of 4 rad with dis = 0 gives ang = 4 > π, which flips
                // the sign.
                ang = (temp / 2 - dis) % TwoPi;
                Mag = NMathFunctions.Abs(S21_Squared[i]);

                if (ang > Math.PI || ang < -Math.PI)
                {
                    k.Real = -1.0f;
                }
                // The result is sqrt(|S21²|)·exp(j·φ/2) with φ unwrapped, so the root's phase
                // follows the unwrapped curve instead of jumping at ±π.
                out_result.Add(new FloatComplex(NMathFunctions.Sqrt(Mag)) * NMathFunctions.Exp(new FloatComplex(0.0, temp / 2.0)));

                // out_result is built in this loop, so index i matches the item just added.
                out_result[i] *= k;

            }
            return out_result;
        }

        /// <summary>
        /// Does the square root.
        /// </summary>
        /// <param name="S21_Squared">The S21 squared.</param>
        /// <param name="frequencyList">The frequency list.</param>
        /// <param name="estimatedDelay">The estimated delay.</param>
        /// <param name="doSquareRoot">if set to <c>true</c> [do square root].</param>
        /// <returns></returns>
        private List<FloatComplex> DoSquareRoot(List<FloatComplex> S21_Squared, List<double> frequencyList, double estimatedDelay, List<bool> doSquareRoot)
        {
            // Same as the overload above, except that only points flagged in doSquareRoot are
            // rooted. doSquareRoot must have at least as many entries as S21_Squared.
            List<FloatComplex> out_result = new List<FloatComplex>(S21_Squared.Count);

            double TwoPi = 2 * Math.PI;

            double dis, ang, temp, Mag;
            FloatComplex k = new FloatComplex(1.0f);
            double cwFreq;

            List<double> orgunwrapArray = new List<double>();

            for (int i = 0; i < S21_Squared.Count; i++)
            {
                orgunwrapArray.Add(NMathFunctions.Arg(S21_Squared[i]));
            }

            List<double> unwrapedPhase = this.unwrap(orgunwrapArray, Math.PI);

            // The estimated length still uses the unwrapped phase of every point, flagged or not.
            double estimated_length = GetEstimatedLength(frequencyList, estimatedDelay, unwrapedPhase);

            for (int i = 0; i < S21_Squared.Count; i++)
            {
                if (doSquareRoot[i])
                {
                    k.Real = 1.0f;
                    cwFreq = TwoPi * frequencyList[i];
                    dis = -1.0 * cwFreq * estimated_length;
                    temp = unwrapedPhase[i];
                    ang = (temp / 2 - dis) % TwoPi;
                    Mag = NMathFunctions.Abs(S21_Squared[i]);

                    if (ang > Math.PI || ang < -Math.PI)
                    {
                        k.Real = -1.0f;
                    }
                    out_result.Add(new FloatComplex(NMathFunctions.Sqrt(Mag)) * NMathFunctions.Exp(new FloatComplex(0.0, temp / 2.0)));

                    out_result[i] *= k;
                }
                else
                {
                    // Unflagged points are copied through unchanged, so they stay in squared form.
                    out_result.Add(S21_Squared[i]);
                }
            }
            return out_result;
        }
        #endregion

        #region NetworkExtractionType C
        /// <summary>
        /// Derives adapter S-parameters at each frequency from the two coefficient collections. The
        /// positive adapter goes into myS2P1 and the negative one into myS2P2. Each adapter's S21
        /// is then replaced with ±sqrt of the derived value, and S12 is set to the same value. Both
        /// adapters use myS2P1's frequency list and point count.
        /// </summary>
        private void NetworkExtractionP_TypeC(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, IMTS2PData myS2P2)
        {
            // Any failure, including too few frequency points, is rethrown as CalException, and
            // the original exception is not kept.
            try
            {
                // Get frequency list
                List<double> myFreqList;
                myFreqList = myS2P1.FreqList;
                // Get number of frequency points
                int numOfFreqPoints = myS2P1.NumPoints;

                // Temporary variables
                double TwoPi = 2 * Math.PI;
                double freqX;
                FloatComplex S11AP_1;
                FloatComplex S11AM_1;
                // These keep the unrooted S21 values for the later square-root and sign pass,
                // because the S21 entries in myS2P1 and myS2P2 get overwritten.
                List<FloatComplex> S21AP_1 = new List<FloatComplex>(numOfFreqPoints);
                List<FloatComplex> S21AM_1 = new List<FloatComplex>(numOfFreqPoints);

                // Prepare phase corrected data storage areas
                DoubleVector phaseArrayAP = new DoubleVector(numOfFreqPoints);
                DoubleVector phaseArrayAM = new DoubleVector(numOfFreqPoints);
                DoubleVector groupDelayArrayAP = new DoubleVector(numOfFreqPoints);
                DoubleVector groupDelayArrayAM = new DoubleVector(numOfFreqPoints);

                double averageDelay = 0;
                double averagePhase = 0;
                double averageSlopeRadian = 0;
                FloatComplex factorPhase;
                FloatComplex factorSqrt;
                FloatComplex factorPhaseP;    // Positive LO
                FloatComplex factorPhaseA;    // Negative LO
                double angP;
                double angA;
                double dangP;
                double dangA;


                // pa carries the previous point's sign choice into the next point, so that
                // near-ties lean toward the sign chosen last.
                int pa = 0; //0: not postion, 1: positive, 2: negative

                // Main procedure start here
                for (int i = 0; i < numOfFreqPoints; i++)
                {
                    // Get current measurement frequency
                    freqX = myS2P1.FreqList[i];

                    // Convert frequency index to measurement to adapter coefficients
                    int index1 = myFindIndex(A.FrequencyList, freqX);
                    // The frequency is matched separately in each coefficient collection, because
                    // A and B may use different frequency grids.
                    int index2 = myFindIndex(B.FrequencyList, freqX);

                    // Derive S11AP1/ S11AM1
                    S11AP_1 = getS11_1NE_quad(A, B, index1, index2);
                    // S11 is derived first because the S21 derivation needs it, and the S22
                    // derivation needs both.
                    myS2P1.S11[i] = S11AP_1;
                    S11AM_1 = getS11_2NE_quad(A, B, index1, index2);
                    myS2P2.S11[i] = S11AM_1;

                    // Derive S21AP_1/ S21AM_1
                    S21AP_1.Add(getS21_12_1NE_quad(A, B, S11AP_1, index1, index2));
                    phaseArrayAP[i] = NMathFunctions.Arg(S21AP_1[i]);
                    S21AM_1.Add(getS21_12_2NE_quad(A, B, S11AM_1, index1, index2));
                    phaseArrayAM[i] = NMathFunctions.Arg(S21AM_1[i]);
                    myS2P1.S21[i] = S21AP_1[i];
                    // S12 is set to 1 here as a placeholder. The sign-selection loops below
                    // replace it with the chosen root.
                    myS2P1.S12[i] = 1.0f;
                    myS2P2.S21[i] = S21AM_1[i];
                    myS2P2.S12[i] = 1.0f;

                    // Derive S22
                    FloatComplex S22;
                    S22 = getS22_1NE_quad(A, B, S11AP_1, S21AP_1[i], index1, index2);
                    myS2P1.S22[i] = S22;
                    S22 = getS22_2NE_quad(A, B, S11AM_1, S21AM_1[i], index1, index2);
                    myS2P2.S22[i] = S22;

                    // Recalculate phase
                    phaseArrayAP[i] = NMathFunctions.Arg(S21AP_1[i]);
                    phaseArrayAM[i] = NMathFunctions.Arg(S21AM_1[i]);
                }


                // Unwrap phase array
                unwrap(phaseArrayAP, out groupDelayArrayAP);
                // The unwrapped phases go into the group-delay arrays, which are used from here
                // on.
                unwrap(phaseArrayAM, out groupDelayArrayAM);

                // Convert to group delay
                FloatVector tempArrayFV = new FloatVector(numOfFreqPoints);
                // This holds numOfFreqPoints-1 consecutive differences, so at least two points are
                // needed. With fewer, construction or the later frequency index fails and the
                // catch turns it into CalException.
                FloatVector tempArrayFV1 = new FloatVector(numOfFreqPoints - 1);
                for (int i = 0; i < numOfFreqPoints; i++)
                {
                    // Halving the unwrapped phase gives the phase of the square root. The mean of
                    // its step-to-step differences is the average phase slope per point.
                    tempArrayFV[i] = Convert.ToSingle((groupDelayArrayAP[i] / 2));
                    if (i > 0)
                    {
                        //Calculate Average and then the Phase_Offset
                        tempArrayFV1[i - 1] = tempArrayFV[i] - tempArrayFV[i - 1];
                    }
                }

                averagePhase = NMathFunctions.DoubleMeanFunc((DoubleVector)tempArrayFV1);

                // Converting the mean step to degrees and dividing by 360·Δf gives c·Δφ/(2π·Δf),
                // an equivalent length. Δf comes from the first two frequencies alone, so the step
                // is assumed to be uniform.
                averageSlopeRadian = Light_Speed * (averagePhase * 180.0 / Math.PI);
                averageSlopeRadian = averageSlopeRadian / (360.0 * (myFreqList[1] - myFreqList[0]));

                //Let's try to Set Phase

                // Lets try to compensate using a estimated phase factor
                for (int i = 0; i < numOfFreqPoints; i++)
                {
                    // Principal square root. The loop below decides whether to keep it or negate
                    // it.
                    factorSqrt = NMathFunctions.Sqrt(S21AP_1[i]);

                    //Adaptive Phase correction for S21AP_1[i] and not S21AM_1[i]
                    factorPhase = PhaseOut(averageSlopeRadian, myFreqList[i]);

                    // The two candidates share the real part of the expected phase factor and
                    // differ only in the sign of the root's imaginary part. Their angles are
                    // measured against the expected phase.
                    factorPhaseP = new FloatComplex(factorPhase.Real, -factorSqrt.Imag);
                    factorPhaseA = new FloatComplex(factorPhase.Real, factorSqrt.Imag);

                    // All three angles are folded into [0, 2π) so that the distances below compare
                    // like with like.
                    angP = NMathFunctions.Arg(factorPhase);
                    if (angP < 0)
                    {
                        angP += TwoPi;
                    }
                    angA = NMathFunctions.Arg(factorPhaseP);
                    if (angA < 0)
                    {
                        angA += TwoPi;
                    }
                    dangP = NMathFunctions.Arg(factorPhaseA);
                    if (dangP < 0)
                    {
                        dangP += TwoPi;
                    }

                    // ab is the expected phase's distance from the candidate with the negated
                    // imaginary part, and ba its distance from the one with the root's own
                    // imaginary part. The smaller distance picks the sign.
                    double ab = Math.Abs(angP - angA);
                    double ba = Math.Abs(angP - dangP);

                    //Check Edge case:   The LO is +/-0.25 radians to one side or the other so we need to add to the other side
                    if (Math.Abs(ab - ba) < 0.25)
                    {
                        //do check if LO = 0
                        if ((pa == 0) && (Math.Abs(averageSlopeRadian) < 0.05) && (myFreqList[i] < 1e9))
                        {
                            // The first near-tie, when the slope is small and the frequency is
                            // below this limit, starts the run on the positive sign.
                            pa = 1;
                        }
                        // In a near-tie, 0.25 is added to the other candidate's distance, so the
                        // sign chosen at the previous point wins.
                        if (pa == 1)
                        {
                            ba += 0.25;
                        }
                        else if (pa == 2)
                        {
                            ab += 0.25;
                        }
                    }
                    //Positive Phase Correction
                    if (ab < ba)
                    {
                        // The positive root is stored as both S21 and S12, and pa records the
                        // choice for the next point.
                        pa = 1;
                        myS2P1.S21[i] = factorSqrt;
                        myS2P1.S12[i] = factorSqrt;
                    }
                    //Negative Phase Correction
                    else
                    {
                        pa = 2;
                        // The negated root is stored as both S21 and S12.
                        myS2P1.S21[i] = -factorSqrt;
                        myS2P1.S12[i] = -factorSqrt;
                    }
                }


                //Now calculate the offset of S21AM_1[i]
                //Convert to group delay
                for (int i = 0; i < numOfFreqPoints; i++)
                {
                    // The second adapter reuses the same scratch vectors. They are fully
                    // overwritten before the mean is taken.
                    tempArrayFV[i] = Convert.ToSingle((groupDelayArrayAM[i] / 2));
                    if (i > 0)
                    {
                        //Calculate Average and then the Phase_Offset
                        tempArrayFV1[i - 1] = tempArrayFV[i] - tempArrayFV[i - 1];
                    }
                }

                //reset check
                pa = 0;

                // With pa cleared, the second adapter starts with no bias toward the first
                // adapter's last choice. Its slope is computed the same way from its own unwrapped
                // phase.
                averagePhase = NMathFunctions.DoubleMeanFunc((DoubleVector)tempArrayFV1);

                averageSlopeRadian = Light_Speed * (averagePhase * 180.0 / Math.PI);
                averageSlopeRadian = averageSlopeRadian / (360.0 * (myFreqList[1] - myFreqList[0]));

                //Let's try to Set Phase

                // Lets try to compensate using a estimated phase factor
                for (int i = 0; i < numOfFreqPoints; i++)
                {
                    // Same sign selection as the first adapter, applied to the negative adapter's
                    // S21 and written into myS2P2.
                    factorSqrt = NMathFunctions.Sqrt(S21AM_1[i]);

                    //Adaptive Phase correction for S21AM_1[i]
                    factorPhase = PhaseOut(averageSlopeRadian, myFreqList[i]);

                    factorPhaseP = new FloatComplex(factorPhase.Real, -factorSqrt.Imag);
                    factorPhaseA = new FloatComplex(factorPhase.Real, factorSqrt.Imag);

                    angP = NMathFunctions.Arg(factorPhase);
                    if (angP < 0)
                    {
                        angP += TwoPi;
                    }
                    angA = NMathFunctions.Arg(factorPhaseP);
                    if (angA < 0)
                    {
                        angA += TwoPi;
                    }
                    dangP = NMathFunctions.Arg(factorPhaseA);
                    if (dangP < 0)
                    {
                        dangP += TwoPi;
                    }


                    double ab = Math.Abs(angP - angA);
                    double ba = Math.Abs(angP - dangP);

                    //Check Edge case:   The LO is +/-0.25 radians to one side or the other so we need to add to the other side
                    if (Math.Abs(ab - ba) < 0.25)
                    {
                        //do check if LO = 0
                        if ((pa == 0) && (Math.Abs(averageSlopeRadian) < 0.05) && (myFreqList[i] < 1e9))
                        {
                            pa = 1;
                        }
                        if (pa == 1)
                        {
                            ba += 0.25;
                        }
                        else if (pa == 2)
                        {
                            ab += 0.25;
                        }
                    }

                    //Positive Phase Correction
                    if (ab < ba)
                    {
                        pa = 1;
                        myS2P2.S21[i] = factorSqrt;
                        myS2P2.S12[i] = factorSqrt;
                    }
                    //Negative Phase Correction
                    else
                    {
                        pa = 2;
                        myS2P2.S21[i] = -factorSqrt;
                        myS2P2.S12[i] = -factorSqrt;
                    }
                }
            }
            catch
            {
                // Any exception from the steps above, whatever its type, is replaced by this
                // CalException.
                throw new CalException("BaseCal.NE Type C Exception");
            }

        }
        #endregion

        #region SmartSMC Method (SBB Method?)
        /// <summary>
        /// Creates the SMC init.
        /// </summary>
        /// <param name="mtTD">The mt TD.</param>
        /// <param name="myTrip">My trip.</param>
        /// <param name="myTrace">My trace.</param>
        /// <param name="mySparamType">Type of my sparam.</param>
        public void CreateSmcInit_old(AC_MiddleTierPublic.PostProcessing.ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, TDSparamType mySparamType)
        {
            try
            {
                // Point count comes from the channel's sweep, and each sweep point is mapped
                // through FrequencyIndexes into the full frequency list.
                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] tempFreqList = new double[numPoints];
                for (int i = 0; i < numPoints; i++)
                {
                    tempFreqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }
                // Stored as "TDFREQ" plus the trace number. The first pass and the frequency-list
                // check read it back under that name.
                NewDataIn("TDFREQ" + myTrace, ref tempFreqList);

                TDWindowShapeEnum myWindowShape = TDWindowShapeEnum.Normal;
                int myPointsUsed;
                List<double> myZeroSpan_BP_Win = new List<double>();
                // The band-pass window is computed for the whole point count and stored as
                // "TDBPWINDOW" plus the trace number for the first pass.
                myTD.calcBandPassWindowL(numPoints, myWindowShape, out myPointsUsed, myZeroSpan_BP_Win);
                NewDataIn("TDBPWINDOW" + myTrace, myZeroSpan_BP_Win);

                List<double> myFreqs = new List<double>(numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    myFreqs.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                }

                // isUniform is updated only for list sweeps. For other sweep types it keeps its
                // earlier value.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List)
                {
                    isUniform = testForUniformFreqList(myFreqs);
                }
                //Adjust Freqeuncy for dispersion
                getAdjustedFrequency(myFreqs);
                // The list as handed to getAdjustedFrequency is stored as "TDROTFREQ". The first
                // pass uses it for waveguide, for microstrip, or when a list sweep is non-uniform.
                double[] tempFs = myFreqs.ToArray();
                NewDataIn("TDROTFREQ" + myTrace, ref tempFs);
            }
            catch
            {
                // Failures anywhere in the setup become this CalException.
                throw new CalException("BaseCal.CreateSmcInit: Problem in cal class");
            }
        }

        /// <summary>
        /// Testings for SMC frequency list.
        /// </summary>
        /// <param name="myTrace">My trace.</param>
        /// <returns></returns>
        public bool testForSmcFreqList_old(int myTrace)
        {
            // Returns true only when there are at least two points and every step is within 2% of
            // the average step.
            try
            {
                bool retInt = true;
                double tmp1;
                double tmp2;

                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] myFreqList = new double[numPoints];
                // The list is read back from storage. If the stored array is shorter than
                // numPoints, the indexing below fails and the catch reports it.
                myFreqList = DataOutDBL("TDFREQ" + myTrace);
                if (numPoints >= 2)
                {
                    // The average step is (last - first)/(n - 1). For 1, 2, 3, 4 GHz that is 1 GHz
                    // with a 0.02 GHz tolerance, so a 1.03 GHz step would fail the check.
                    double myFreqStep = (double)(myFreqList[numPoints - 1] - myFreqList[0]) / (double)(numPoints - 1);
                    double myPercentFreqStep = 0.02 * myFreqStep;
                    for (int i = 0; i < numPoints - 1; i++)
                    {
                        tmp1 = myFreqList[i + 1];
                        tmp2 = myFreqList[i];
                        double meas_freq_step = tmp1 - tmp2;
                        if (Math.Abs(meas_freq_step - myFreqStep) > myPercentFreqStep)
                        {
                            retInt = false;
                            break;
                        }
                    }
                }
                else
                {
                    // Fewer than two points cannot define a step, so the list counts as not
                    // uniform.
                    retInt = false;
                }
                return retInt;
            }
            catch
            {
                throw new CalException("BaseCal.testForSmcFreqList: Problem in cal class");
            }
        }

        /// <summary>
        /// Performs the SMC first pass.
        /// </summary>
        /// <param name="mtTD">The mt TD.</param>
        /// <param name="myTrip">My trip.</param>
        /// <param name="myTrace">My trace.</param>
        /// <param name="myInBuffer">My in buffer.</param>
        /// <param name="mySmcCheckOutBuffer">My SMC check out buffer.</param>
        public void PerformSmcFirstPass_old(AC_MiddleTierPublic.PostProcessing.ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<float> mySmcCheckOutBuffer)
        {
            // Gets the S-parameter type from the trace number, then forwards to
            // PerformSmcFirstPass.
            TDSparamType mySparamType = checkSPType(myTrace);
            PerformSmcFirstPass(mtTD, myTrip, myTrace, myInBuffer, mySmcCheckOutBuffer, mySparamType);
        }

        /// <summary>
        /// Performs the SMC first pass.
        /// </summary>
        /// <param name="mtTD">The mt TD.</param>
        /// <param name="myTrip">My trip.</param>
        /// <param name="myTrace">My trace.</param>
        /// <param name="myInBuffer">My in buffer.</param>
        /// <param name="mySmcCheckOutBuffer">My SMC check out buffer.</param>
        /// <param name="sparamType">Type of the sparam.</param>
        public void PerformSmcFirstPass_old(AC_MiddleTierPublic.PostProcessing.ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<float> mySmcCheckOutBuffer, TDSparamType sparamType)
        {
            // Band-pass transforms the trace data, then writes each time-domain point as
            // 10·log10(|x|²) dB into mySmcCheckOutBuffer. The window and frequency arrays are read
            // back from storage for this trace.
            try
            {
                TDSparamType mySparamType = sparamType;
                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                int calcSize;
                DoubleComplexVector myResult;
                DoubleComplexVector calcPoints = new DoubleComplexVector(numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    // NaN points are replaced with 1 + 0j so that one bad point does not spread
                    // NaN through the transform.
                    if (float.IsNaN(myInBuffer[i].Real) || float.IsNaN(myInBuffer[i].Imag))
                    {
                        calcPoints[i] = new DoubleComplex(1.0, 0.0);
                    }
                    else
                    {
                        calcPoints[i] = (DoubleComplex)myInBuffer[i];
                    }
                }

                double myStart = mtTD.RangeSetup.Start;
                double myStop = mtTD.RangeSetup.Stop;
                DoubleVector myWindow = DataOutDV("TDBPWINDOW" + myTrace);

                AC_MiddleTierPublic.PostProcessing.IReferencePlane refPln = channelAccessPoint.ReferencePlane;
                LineType myMediaUsed = refPln.LineType;

                // The dispersive transform with rotated frequencies is used for waveguide,
                // microstrip, or a non-uniform list sweep, and the plain transform otherwise.
                if (myMediaUsed == LineType.WaveGuide || myMediaUsed == LineType.Microstrip ||
                    (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List && !m_isUniform))
                {
                    double[] myDispFreq = new double[numPoints];
                    myDispFreq = DataOutDBL("TDROTFREQ" + myTrace);
                    myTD.calcBandPassDisp(numPoints, mySparamType, myTrip, ref myDispFreq, calcPoints, myStart, myStop, ref myWindow, out calcSize, out myResult);
                }
                else
                {
                    double[] myFreq = new double[numPoints];
                    myFreq = DataOutDBL("TDFREQ" + myTrace);
                    myTD.calcBandPass(numPoints, mySparamType, myTrip, ref myFreq, calcPoints, myStart, myStop, ref myWindow, out calcSize, out myResult);
                }
                // Power is taken in dB. For example, |x| = 0.1 gives -20 dB, and a zero sample
                // gives negative infinity.
                for (int i = 0; i < numPoints - 1; i++)
                {
                    float tmp1 = (float)(10.0 * NMathFunctions.Log10((double)(myResult[i].Real * myResult[i].Real + myResult[i].Imag * myResult[i].Imag)));
                    mySmcCheckOutBuffer.Add(tmp1);
                }
                // The last value is repeated so that the output has numPoints entries. This index
                // assumes the buffer started empty and numPoints is at least 2.
                mySmcCheckOutBuffer.Add(mySmcCheckOutBuffer[numPoints - 2]);
            }
            catch
            {
                // Any failure in the transform or the read-back becomes this CalException.
                throw new CalException("BaseCal.PerformSmcFirstPass: Problem in cal class");
            }
        }
        #endregion

    }
}
