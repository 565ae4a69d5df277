/*
 * Turns uniformly spaced complex frequency sweeps of S-parameters into time-domain responses and
 * back, with windowing, time gating and DC or low-frequency extrapolation. Low-pass paths mirror
 * the sweep into a conjugate-symmetric spectrum of 2·freqPoints+1 bins with DC in the middle.
 * Band-pass paths use the measured points as they stand. Both evaluate time samples with
 * Transforms.czt, or with a direct sum through a shared cosine/sine lookup table. Gating needs
 * three calls in order: a gate builder, a *_Pre method that turns an ideal delay into a per-bin
 * correction vector using the same window and gate, then the matching *_Fast method. That method
 * transforms, gates, adds the gate-impedance term, transforms back and applies the correction; the
 * DC value and lookup table are static and shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System.IO;
using AC_MiddleTierPublic.PostProcessing;
using TDWindowShapeEnum = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum;
using TDGateShapeEnum = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum;
using TDTripDefinitionEnum = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum;
using TDSparamType = AC_MiddleTierPublic.MTEnum.TDSparamType;
using TDDCTerm = AC_MiddleTierPublic.MTEnum.TDDCTerm;
using TDExtrapolationMethodType = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Instance state is limited to the Dolph and Kaiser shape parameters and the debug flag. Every
    /// transform takes its sweep, window, gate and correction vectors as arguments, so the sizes of
    /// those arguments must agree with the point counts each method computes from freqPoints.
    /// </summary>
    public class timeDomain
    {
        #region [ private data ]

        /// <summary>
        /// Number of table steps covering the half circle from 0 to π; the table holds one extra
        /// entry so that both 0 and π are stored exactly.
        /// </summary>
        private const int SIZEOF_BETA_P_W = 131072;
        private const double TWO_PI = Math.PI * 2.0;
        /// <summary>
        /// DC bin used by doubleSidedData and doubleSidedFillData for any DC option without its own
        /// case. Being static, it is shared by every instance: DCValue on one object changes it for
        /// all, and calcLPFGT_Fast_Pre swaps it to 1 for one call and then restores it.
        /// </summary>
        private static DoubleComplex dcValue = new DoubleComplex(0, 0);

        /// <summary>
        /// When true, each writeStandard call dumps its vector to a text file; protected, so a
        /// derived class can switch it on.
        /// </summary>
        protected bool DJ_DEBUG = false;

        /// <summary>
        /// Set once the shared table is filled; init_beta_p_w checks it so the table is built only
        /// on first use in the process.
        /// </summary>
        private static bool beta_p_w_initialized = false;
        /// <summary>
        /// Half of one table step in radians; lookup_beta_p_w adds it before truncating, so a phase
        /// rounds to the nearest stored entry instead of the one below.
        /// </summary>
        private static double beta_p_w_radian_rounding = 0;
        /// <summary>
        /// Entry k holds cos(kπ/SIZEOF_BETA_P_W) + j·sin(kπ/SIZEOF_BETA_P_W) for k =
        /// 0..SIZEOF_BETA_P_W; the lower half circle is served by conjugates in lookup_beta_p_w.
        /// </summary>
        private static DoubleComplexVector beta_p_w;

        /// <summary>
        /// The *Gate values shape the gate coefficients and the impedance-step tapers in the gate
        /// builders. The other two shape the data windows from the calc…Window methods and the
        /// DolphCheby and Kaiser window area in calcLowPassStep_Fast.
        /// </summary>
        private double m_DolphGammaGate = 40;       // for the gate only
        private double m_DolphGamma = 40;
        private double m_KaiserBeta = 0.5;
        private double m_KaiserBetaGate = 0.5;      // for the gate only

        #endregion


        /// <summary>
        /// Result of checkRTLogic1 that picks the time-axis scaling in every transform. Reflection1
        /// doubles the evaluated start time and time step. Transmission2 halves both. Reflection2
        /// and Transmission1 leave them as given.
        /// </summary>
        public enum RT_Type
        {
            Reflection1, Reflection2, Transmission1, Transmission2
        }

        /// <summary>
        /// Each construction runs initializeTD, so the first instance in a process pays for filling
        /// the shared lookup table.
        /// </summary>
        public timeDomain()
        {
            initializeTD();
        }

        /// <summary>
        /// Runs a band-pass gate build on a fixed three-point grid of 1, 2 and 3 GHz. All outputs
        /// are held in locals and dropped, and gateSetup is null, so the impedance term comes back
        /// as zeros. The lasting effect of the method is the shared table filled by init_beta_p_w.
        /// </summary>
        private void initializeTD()
        {
            double[] tempFreq = { 1e9, 2e9, 3e9 };
            int tdPoints;
            double[] gate;
            DoubleComplexVector gateImped;

            // Range −1 to 4 ns, gate 0 to 1 ns, no antigate, Rectangular data window and Minimum
            // gate shape.
            CreateBandPassGate_Fast(3, TDTripDefinitionEnum.RoundTrip1, tempFreq, -1.0e-9, 4e-9, 0.0, 1.0e-9, false, TDWindowShapeEnum.Rectangular, TDGateShapeEnum.Minimum,
                out tdPoints, out gate, out gateImped, null);

            init_beta_p_w();
        }

        /// <summary>
        /// Sets the DC value for the forward and reverse transformations.
        /// </summary>
        /// <param name="dcReal">The real portion of the DC Value.</param>
        /// <param name="dcImag">The imaginary portion of the DC Value.</param>
        public void DCValue(double dcReal, double dcImag)
        {
            // Written to the static field, so the value applies to every instance and stays until
            // the next call; it is picked up only by the default branch of the DC switches.
            dcValue = new DoubleComplex(dcReal, dcImag);
        }

        /// <summary>
        /// Sets the DolphGammaGate value for the DolphCheby Gate Window.
        /// </summary>
        /// <param name="dcReal">The real portion of the DolphGammaGate.</param>
        public void DolphGammaGate(double dcReal)
        {
            // The whole value is stored despite the parameter name. It is the Dolph–Chebyshev
            // sidelobe level in dB, turned into alpha = 10^(gamma/20), for the gate shapes and for
            // the tapers inside the gate-impedance builders.
            m_DolphGammaGate = dcReal;
        }

        /// <summary>
        /// Sets the DolphGamma value for the DolphCheby Window.
        /// </summary>
        /// <param name="dcReal">The real portion of the DolphGamma.</param>
        public void DolphGamma(double dcReal)
        {
            // Sidelobe level in dB for DolphCheby data windows from the calc…Window methods, and
            // for the window area in calcLowPassStep_Fast.
            m_DolphGamma = dcReal;
        }

        /// <summary>
        /// Sets the KaiserBeta value for the Kaiser Window.
        /// </summary>
        /// <param name="dcReal">The real portion of the KaiserBeta.</param>
        public void KaiserBeta(double dcReal)
        {
            // Kaiser β for data windows; values above 600 switch the Kaiser builders from the
            // Bessel call to the large-argument formula.
            m_KaiserBeta = dcReal;
        }

        /// <summary>
        /// Sets the KaiserBetaGate value for the Kaiser Gate Window.
        /// </summary>
        /// <param name="dcReal">The real portion of the KaiserBetaGate.</param>
        public void KaiserBetaGate(double dcReal)
        {
            // Kaiser β for Kaiser gate shapes and for the impedance-step tapers in the
            // gate-impedance builders.
            m_KaiserBetaGate = dcReal;
        }

        /// <summary>
        /// Returns a window scaled to sum 1 rather than to average 1. The …UA builders scale to sum
        /// nPoints, and the division by the sum then brings the total to 1. Example, nPoints = 3
        /// and Nominal: the UA values 0.2222, 2.5556, 0.2222 become about 0.0741, 0.8519, 0.0741.
        /// DolphCheby and Kaiser have no case here and get the nominal window through the default
        /// branch.
        /// </summary>
        public DoubleVector calcNormalizedWindow(int nPoints, TDWindowShapeEnum windowType)
        {
            DoubleVector win;

            try
            {
                win = new DoubleVector(nPoints);

                switch (windowType)
                {
                    case TDWindowShapeEnum.Rectangular:
                        win = rectWindowUA(nPoints);
                        break;
                    case TDWindowShapeEnum.Nominal:
                        win = nominalWindowUA(nPoints);
                        break;
                    case TDWindowShapeEnum.Low:
                        win = lowWindowUA(nPoints);
                        break;
                    case TDWindowShapeEnum.Minimum:
                        win = minWindowUA(nPoints);
                        break;
                    default:
                        win = nominalWindowUA(nPoints);
                        break;
                }

                // After the UA scaling wsum equals nPoints, so this division leaves the window
                // summing to 1.
                double wsum = NMathFunctions.Sum(win);
                win = win / wsum;
            }
            catch
            {
                // Any failure inside the try, including an invalid size, surfaces as CalException
                // with this fixed text; the original exception is not attached.
                throw new CalException("calcNormalizedWindow: Problem in cal class");
            }

            return win;
        }

        /// <summary>
        /// Window for calcLowPass and calcEyeDiagram. Its length 2·freqPoints+1 matches the
        /// double-sided spectrum, which has DC at index freqPoints, and every shape is scaled to
        /// average 1. Example: freqPoints = 100 gives 201 points with the centre sample at index
        /// 100.
        /// </summary>
        public void calcLowPassWindow(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, out DoubleVector tdWindow)
        {
            tdPoints = 2 * freqPoints + 1;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    tdWindow = rectWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Nominal:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Low:
                    tdWindow = lowWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Minimum:
                    tdWindow = minWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    tdWindow = DolphWindowUA(tdPoints, m_DolphGamma);
                    break;
                case TDWindowShapeEnum.Kaiser:
                    tdWindow = KaiserWindowUA(tdPoints, m_KaiserBeta);
                    break;
                default:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
            }
        }

        /// <summary>
        /// List form for the band-pass transforms. freqPoints−1 values match calcBandPass, which
        /// windows only the first freqPoints−1 samples; the caller's list is cleared and refilled.
        /// </summary>
        public void calcBandPassWindowL(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, List<double> tdWindow)
        {
            tdPoints = freqPoints - 1;

            comWindowL(windowType, tdPoints, tdWindow);
        }

        /// <summary>
        /// List form of calcLowPassWindow; the caller's list is cleared and refilled with
        /// 2·freqPoints+1 values.
        /// </summary>
        public void calcLowPassWindowL(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, List<double> tdWindow)
        {
            tdPoints = 2 * freqPoints + 1;

            comWindowL(windowType, tdPoints, tdWindow);
        }

        /// <summary>
        /// List form for the direct-summation band-pass gating path, which works on the freqPoints
        /// measured points without any padding.
        /// </summary>
        public void calcBandPassFGTWindowDispL(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, List<double> tdWindow)
        {
            tdPoints = freqPoints;

            comWindowL(windowType, tdPoints, tdWindow);
        }

        /// <summary>
        /// List form sized for calcLPFGT_Fast, which extends the sweep by 200 points and mirrors
        /// it: 2·(freqPoints+200)+1 = 2·freqPoints+401. Example: freqPoints = 101 gives 603 values.
        /// </summary>
        public void calcLowPassFGTWindowL(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, List<double> tdWindow)
        {
            tdPoints = 2 * freqPoints + 401;

            comWindowL(windowType, tdPoints, tdWindow);
        }

        /// <summary>
        /// List form sized for calcBPFGT_Fast, which pads 100 points below the sweep and 99 above:
        /// freqPoints+199 values.
        /// </summary>
        public void calcBandPassFGTWindowL(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, List<double> tdWindow)
        {
            tdPoints = freqPoints + 199;

            comWindowL(windowType, tdPoints, tdWindow);
        }

        /// <summary>
        /// Fills the caller's list with the chosen shape. Every shape except Rectangular is
        /// rescaled to average 1, and Rectangular is all ones already, so each result sums to
        /// tdPoints. Unknown shapes get the nominal window.
        /// </summary>
        private void comWindowL(TDWindowShapeEnum windowType, int tdPoints, List<double> tdWindow)
        {
            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    rectWindowUA(tdPoints, tdWindow, false);
                    break;
                case TDWindowShapeEnum.Nominal:
                    nominalWindowUA(tdPoints, tdWindow, true);
                    break;
                case TDWindowShapeEnum.Low:
                    lowWindowUA(tdPoints, tdWindow, true);
                    break;
                case TDWindowShapeEnum.Minimum:
                    minWindowUA(tdPoints, tdWindow, true);
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    DolphWindowUA(tdPoints, tdWindow, m_DolphGamma, true);
                    break;
                case TDWindowShapeEnum.Kaiser:
                    KaiserWindowUA(tdPoints, tdWindow, m_KaiserBeta, true);
                    break;
                default:
                    nominalWindowUA(tdPoints, tdWindow, true);
                    break;
            }
        }

        /// <summary>
        /// Vector form for low-pass gating. calcLPFGT_Fast and calcLPFGT_Fast_Pre index the window
        /// up to 2·freqPoints+400, so a shorter window from another method would overrun.
        /// </summary>
        public void calcLowPassFGTWindow(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, out DoubleVector tdWindow)
        {
            tdPoints = 2 * freqPoints + 401;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    tdWindow = rectWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Nominal:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Low:
                    tdWindow = lowWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Minimum:
                    tdWindow = minWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    tdWindow = DolphWindowUA(tdPoints, m_DolphGamma);
                    break;
                case TDWindowShapeEnum.Kaiser:
                    tdWindow = KaiserWindowUA(tdPoints, m_KaiserBeta);
                    break;
                default:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
            }
        }

        /// <summary>
        /// Vector form for band-pass gating; calcBPFGT_Fast and calcBPFGT_Fast_Pre read
        /// window[0..freqPoints+198].
        /// </summary>
        public void calcBandPassFGTWindow(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, out DoubleVector tdWindow)
        {
            tdPoints = freqPoints + 199;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    tdWindow = rectWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Nominal:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Low:
                    tdWindow = lowWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Minimum:
                    tdWindow = minWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    tdWindow = DolphWindowUA(tdPoints, m_DolphGamma);
                    break;
                case TDWindowShapeEnum.Kaiser:
                    tdWindow = KaiserWindowUA(tdPoints, m_KaiserBeta);
                    break;
                default:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
            }
        }

        /// <summary>
        /// Vector form for the direct-summation gating path, one value per measured point.
        /// DolphCheby and Kaiser have no case here and get the nominal window through the default
        /// branch.
        /// </summary>
        public void calcBandPassFGTWindowDisp(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, out DoubleVector tdWindow)
        {
            tdPoints = freqPoints;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    tdWindow = rectWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Nominal:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Low:
                    tdWindow = lowWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Minimum:
                    tdWindow = minWindowUA(tdPoints);
                    break;
                default:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
            }
        }

        /// <summary>
        /// Window for calcBandPass, calcBandPassDisp and the phasor variants, which read
        /// window[0..freqPoints−2].
        /// </summary>
        public void calcBandPassWindow(int freqPoints, TDWindowShapeEnum windowType, out int tdPoints, out DoubleVector tdWindow)
        {
            tdPoints = freqPoints - 1;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    tdWindow = rectWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Nominal:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Low:
                    tdWindow = lowWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.Minimum:
                    tdWindow = minWindowUA(tdPoints);
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    tdWindow = DolphWindowUA(tdPoints, m_DolphGamma);
                    break;
                case TDWindowShapeEnum.Kaiser:
                    tdWindow = KaiserWindowUA(tdPoints, m_KaiserBeta);
                    break;
                default:
                    tdWindow = nominalWindowUA(tdPoints);
                    break;
            }
        }

        /// <summary>
        /// The complex transform (forward and inverse) is calculated and stored in the memory constructed by the called with the tdAR array.
        /// </summary>
        /// <param name="timeStepinPicoSec">The TimeStep value in Picoseconds (double).</param>
        /// <param name="freqPoints">The frequency bins (int).</param>
        /// <param name="freq">The DoubleVector form of the frequency (MHz).</param>
        /// <param name="spData">The DoubleComplexVector of the S-Parameters.</param>
        /// <param name="startRange">The start range in seconds (converted from Picoseconds externally) (double).</param>
        /// <param name="stopRange">The stop range in seconds (double).</param>
        /// <param name="window">The type of window for the transformation.</param>
        /// <param name="dcOption">Sets the options for DC Extrapolation.</param>
        /// <param name="myExtrapType">Sets the options for Low Freq Extrapolation.</param>
        /// <param name="tdPoints">Number of points in the time-domain (int).</param>
        /// <param name="tdAR">DoubleComplexVector of the time-domain results.</param>
        /// <param name="callToFindPeak">Indicates that this is a find-peak transformation and range is by Stop to Start (bool).</param>
        public void calcEyeDiagram(double timeStepinPicoSec, int freqPoints, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, TDDCTerm dcOption, TDExtrapolationMethodType myExtrapType,
            out int tdPoints, out DoubleComplexVector tdAR, bool callToFindPeak)
        {
            // The double-sided spectrum holds freqPoints bins each side of DC, hence
            // 2·freqPoints+1 time points; window must have at least that many entries.
            tdPoints = 2 * freqPoints + 1;

            double a, range, dt, scale;
            // A find-peak call spans the requested start-to-stop interval; otherwise the span is
            // freqPoints time steps. Example: timeStepinPicoSec = 10 and freqPoints = 100 give
            // range = 10e-12·100 = 1 ns, and with tdPoints = 201 the step dt = 1 ns/201 ≈ 4.975
            // ps.
            if (callToFindPeak)
            {
                range = stopRange - startRange;
            }
            else
            {
                scale = timeStepinPicoSec * 1e-12; // Timestep is in Picoseconds.
                range = scale * freqPoints;
            }

            a = startRange;
            dt = range / tdPoints;

            // The sweep is treated as uniform: df comes from the first two points only, and
            // freq[0] is compared with it below to see whether the sweep starts exactly one step
            // above DC.
            double df = freq[1] - freq[0];
            double endFreq = freq[0];
            DoubleComplexVector y = null;
            double[] freqSweepData = null;
            int ifill;

            // Exact floating equality picks the branch. If freq[0] equals df, the measured points
            // fill bins df, 2df, … directly. Otherwise the bins below freq[0] are synthesized.
            // Example: freq[0] = 30 MHz and df = 10 MHz give ifill = 3−1 = 2 synthetic bins at 10
            // and 20 MHz.
            if (df == endFreq)
            {
                y = doubleSidedData(freqPoints, spData, dcOption, freq[0]);
                writeStandard("calcEyeDiagram_doubleSidedData", y);
                freqSweepData = doubleSidedFreq(freqPoints, freq);
            }
            else
            {
                // The cast truncates, so a freq[0] that is not a whole multiple of df rounds the
                // synthetic bin count down.
                ifill = (int)(endFreq / df) - 1;
                y = doubleSidedFillData(freqPoints, spData, dcOption, ifill, myExtrapType, endFreq);
                writeStandard("calcEyeDiagram_doubleSidedFillData", y);
                freqSweepData = doubleSidedFillFreq(freqPoints, freq, df, ifill);
            }

            // The window multiplies each bin of the double-sided spectrum before the transform;
            // the centre window sample meets the DC bin.
            DoubleComplexVector zAR = new DoubleComplexVector(tdPoints);
            for (int i = 0; i < tdPoints; i++)
            {
                zAR[i] = y[i] * window[i];
            }

            // Chirp-z setup. winfac = e^{−j·2π·df·start} fixes the first evaluated time and pfac =
            // e^{j·2π·df·dt} the time step, so output sample i is evaluated at start + i·dt.
            int m = tdPoints;
            double fstart = a;
            double ddf = dt;
            double ddt = TWO_PI * df;
            double freqStart = TWO_PI * freqSweepData[0];
            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);
            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);
            tdAR = new DoubleComplexVector(m);
            // The transform treats bin k as k·df above the first bin, so its output still lacks
            // the absolute frequency of that first bin.
            Transforms.czt(zAR, tdAR, m, pfac, winfac);
            DoubleComplex ee;

            // The first bin sits at freqSweepData[0], the most negative mirrored frequency, not at
            // zero. Each time sample is therefore multiplied by e^{j·2π·f0·t} to restore the
            // absolute frequency reference, and by 1/tdPoints to normalize the sum.
            for (int i = 0; i < tdPoints; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                ee = ee / tdPoints;
                tdAR[i] = tdAR[i] * ee;
            }

        }


        /// <summary>
        /// Low-pass transform of one S-parameter. The sweep is mirrored into a conjugate-symmetric
        /// spectrum, with bins below freq[0] filled if needed, then windowed and evaluated at
        /// 2·freqPoints+1 time points from startRange to stopRange. The time axis is scaled by the
        /// RT_Type derived from the S-parameter kind and trip definition.
        /// </summary>
        public void calcLowPass(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, TDDCTerm dcOption, TDExtrapolationMethodType myExtrapType, out int tdPoints, out DoubleComplexVector tdAR)
        {
            tdPoints = 2 * freqPoints + 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            double fstart;
            double range = stopRange - startRange;
            double ddf;

            // By default the step is range/(2·freqPoints). Reflection1 doubles start and step, and
            // Transmission2 halves both. Example: range = 10 ns, freqPoints = 100 gives a 50 ps
            // step by default, 100 ps for Reflection1 and 25 ps for Transmission2, so 201 samples
            // cover about the requested span in each scaled axis.
            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart = (double)(startRange * 2);
                ddf = (double)(range / (freqPoints));
            }
            else if (myRT_Type == RT_Type.Transmission2)
            {
                fstart = (double)(startRange / 2);
                ddf = (double)(range / (2 * freqPoints));
                ddf = ddf / 2;
            }
            else
            {
                fstart = startRange;
                ddf = (double)(range / (2 * freqPoints));
            }

            // Same fill decision as calcEyeDiagram: direct mirroring when freq[0] equals the step,
            // otherwise ifill synthesized bins between DC and freq[0].
            double df = freq[1] - freq[0];
            double endFreq = freq[0];
            DoubleComplexVector y = null;
            double[] freqSweepData = null;
            int ifill;

            if (df == endFreq)
            {
                // endFreq is freq[0] here; doubleSidedData uses it only to cap the length of the
                // DC extrapolation fit.
                y = doubleSidedData(freqPoints, spData, dcOption, endFreq);
                writeStandard("calcLowPass_doubleSidedData", y);
                freqSweepData = doubleSidedFreq(freqPoints, freq);
            }
            else
            {
                ifill = (int)(endFreq / df) - 1;
                y = doubleSidedFillData(freqPoints, spData, dcOption, ifill, myExtrapType, endFreq);
                writeStandard("calcLowPass_doubleSidedFillData", y);
                freqSweepData = doubleSidedFillFreq(freqPoints, freq, df, ifill);
            }


            // window must hold at least tdPoints entries; calcLowPassWindow supplies exactly that
            // many.
            DoubleComplexVector y_window = new DoubleComplexVector(tdPoints);
            for (int i = 0; i < tdPoints; i++)
            {
                y_window[i] = y[i] * window[i];
            }

            int m = tdPoints;
            double fstart1 = fstart;
            double ddf1 = ddf;
            // The chirp factors use the RT-scaled start and step, so the same bins are evaluated
            // on the stretched or compressed time axis.
            double ddt = TWO_PI * df;
            double freqStart = TWO_PI * freqSweepData[0];
            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart1);
            winfac = NMathFunctions.Exp(winfac);
            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf1);
            pfac = NMathFunctions.Exp(pfac);
            tdAR = new DoubleComplexVector(m);
            Transforms.czt(y_window, tdAR, m, pfac, winfac);
            DoubleComplex ee;

            // Phase re-reference to the most negative bin and 1/tdPoints scaling, as in
            // calcEyeDiagram but with the RT-scaled step.
            for (int i = 0; i < tdPoints; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart1 + i * ddf1)));
                ee = ee / tdPoints;
                tdAR[i] = tdAR[i] * ee;
            }
        }

        /// <summary>
        /// Public entry for low-pass gating: maps kind and trip to RT_Type and delegates to
        /// calcLPFGT_Fast. window needs 2·freqPoints+401 entries (calcLowPassFGTWindow), and gate
        /// and gateImped the same count (calcLPFGT_Gate). calData must come from
        /// calcLowPassFGT_Fast_Pre with the same sweep, gate limits, kind, trip, window and gate.
        /// tdPoints reports 2·freqPoints+1 although the internal transform length is
        /// 2·freqPoints+401.
        /// </summary>
        public void calcLowPassFGT_Fast(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, ref DoubleVector window, ref double[] gate, DoubleComplexVector gateImped,
            TDDCTerm dcOption, DoubleComplexVector calData, out int tdPoints, out DoubleComplexVector spDataFGT)
        {
            tdPoints = 2 * freqPoints + 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            this.calcLPFGT_Fast(freqPoints, myTrip, freq, spData, startGate, stopGate, antigate, myRT_Type, window, gate, gateImped, calData, out spDataFGT);
        }

        /// <summary>
        /// Builds calData for calcLowPassFGT_Fast by passing an ideal delay through the same gated
        /// round trip. It has to be rebuilt whenever the sweep, gate limits, window, gate or RT
        /// mapping change, or the correction no longer matches the data path.
        /// </summary>
        public void calcLowPassFGT_Fast_Pre(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, double[] freq,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, DoubleVector window, double[] gate,
            TDDCTerm dcOption, out int tdPoints, out DoubleComplexVector calData)
        {
            tdPoints = 2 * freqPoints + 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            this.calcLPFGT_Fast_Pre(freqPoints, myTrip, freq, startGate, stopGate, antigate, myRT_Type, window, gate, out calData);
        }

        /// <summary>
        /// Builds a gate magnitude of 2·freqPoints+1 samples over startRange to stopRange,
        /// peak-normalized to 1, together with the matching gate-impedance term. With antigate the
        /// gate array is inverted in place to 1.0000001 − g before it is returned.
        /// </summary>
        public void CreateLowPassGate_Fast(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, 
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, 
            TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out int tdPoints, out double[] gate, out DoubleComplexVector gateImped,
            ITimeDomainGate gateSetup)
        {
            tdPoints = 2 * freqPoints + 1;

            gate = createGate(freqPoints, freq, startRange, stopRange, startGate, stopGate, antigate, windowType, gateWindowType, out gateImped, gateSetup);


            // is called on the VNA computer side of program right after the create_gate routine but is needed also for gate processing...so also call it here...
            if (antigate)
            {
                createAntigateNotch(gate);
            }

        }

        /// <summary>
        /// Integrates a low-pass impulse result into a step response. The output is a running sum
        /// of the real parts of tdAR times one conversion factor, and every imaginary part is set
        /// to 0. tdAR must hold at least tdPoints entries.
        /// </summary>
        public void calcLowPassStep_Fast(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, TDWindowShapeEnum windowType, TDDCTerm dcOption, int tdPoints, DoubleComplexVector tdAR, out DoubleComplexVector tdARStep)
        {

            // Initialize a zero vector;
            tdARStep = new DoubleComplexVector(tdPoints);

            // windowArea is the mean value of the window shape, used to scale the sum. The
            // cosine-sum shapes use fixed values. DolphCheby and Kaiser take the mean of an
            // unscaled window of 2·freqPoints+1 points built with the current m_DolphGamma or
            // m_KaiserBeta. Unknown shapes use the nominal value.
            double windowArea = 0;

            switch (windowType)
            {
                case TDWindowShapeEnum.Rectangular:
                    windowArea = 1.0;
                    break;
                case TDWindowShapeEnum.Nominal:
                    windowArea = 0.54348;
                    break;
                case TDWindowShapeEnum.Low:
                    windowArea = 0.42323;
                    break;
                case TDWindowShapeEnum.Minimum:
                    windowArea = 0.35875;
                    break;
                case TDWindowShapeEnum.DolphCheby:
                    {
                        int ifft = 2 * freqPoints + 1;
                        DoubleVector win = DolphWindow(ifft, m_DolphGamma);
                        windowArea = NMathFunctions.Sum(win) / ifft;
                        break;
                    }
                case TDWindowShapeEnum.Kaiser:
                    {
                        int ifft = 2 * freqPoints + 1;
                        DoubleVector win = KaiserWindow(ifft, m_KaiserBeta);
                        windowArea = NMathFunctions.Sum(win) / ifft;
                        break;
                    }
                default:
                    windowArea = 0.54348;
                    break;
            }

            double range = stopRange - startRange;
            double ddf = 0;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            // Same RT_Type step scaling as calcLowPass, so ddf matches the spacing of the impulse
            // samples being summed.
            if (myRT_Type == RT_Type.Reflection1)
            {
                ddf = (double)(range / (freqPoints));
            }
            else if (myRT_Type == RT_Type.Transmission2)
            {
                ddf = (double)(range / (2 * freqPoints));
                ddf = ddf / 2;
            }
            else
            {
                ddf = (double)(range / (2 * freqPoints));
            }


            double df = freq[1] - freq[0];
            double ddt = TWO_PI * df;

            // ddt/TWO_PI is just df, so the factor is windowArea·(2·freqPoints+0.5)·df·ddf.
            // Example: Rectangular, freqPoints = 100, df = 10 MHz and ddf = 50 ps give
            // 1·200.5·1e7·5e-11 = 0.10025.
            double factorConversion = windowArea * (2 * freqPoints + 0.5) * (ddt / TWO_PI) * ddf;

            // First sample starts the sum; each later sample adds its scaled real part to the
            // previous total, so tdARStep[i] = factor·Σ Re(tdAR[0..i]).
            tdARStep[0] = new DoubleComplex(tdAR[0].Real * factorConversion, 0.0);

            for (int i = 1; i < tdPoints; i++){
                tdARStep[i] = new DoubleComplex(tdARStep[i-1].Real + tdAR[i].Real * factorConversion, 0.0);
            }

        }

        /// <summary>
        /// Band-pass transform. The measured samples are used as they stand, with no mirroring and
        /// no DC bin; the first freqPoints−1 of them are windowed and evaluated at freqPoints−1
        /// time points. freqPoints must exceed 2, because the step divides by freqPoints−2.
        /// </summary>
        public void calcBandPass(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, out int tdPoints, out DoubleComplexVector tdAR)
        {

            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            double fstart;
            double range = stopRange - startRange;
            double ddf;

            // By default the step is range/(freqPoints−2). Reflection1 doubles start and step, and
            // Transmission2 halves both. Example: range = 10 ns and freqPoints = 202 give 50 ps by
            // default, 100 ps for Reflection1 and 25 ps for Transmission2.
            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart = (double)(startRange * 2);
                ddf = (double)(range * 2 / (freqPoints - 2));
            }
            else if (myRT_Type == RT_Type.Transmission2)
            {
                fstart = (double)(startRange / 2);
                ddf = (double)(range / (freqPoints - 2));
                ddf = ddf / 2;
            }
            else
            {
                fstart = startRange;
                ddf = (double)(range / (freqPoints - 2));
            }

            double df = freq[1] - freq[0];




            DoubleComplexVector y_window = new DoubleComplexVector(tdPoints);
            for (int i = 0; i < tdPoints; i++)
            {
                // Only spData[0..freqPoints−2] enter the transform; the last measured point is
                // left out by the freqPoints−1 count.
                y_window[i] = spData[i] * window[i];
            }


            int m = tdPoints;

            double fstart1 = fstart;

            double ddf1 = ddf;


            double ddt = TWO_PI * df;

            // The re-reference uses freq[0] itself, because this spectrum starts at the first
            // measured frequency rather than at a mirrored negative bin.
            double freqStart = TWO_PI * freq[0];

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart1);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf1);
            pfac = NMathFunctions.Exp(pfac);

            tdAR = new DoubleComplexVector(m);
            Transforms.czt(y_window, tdAR, m, pfac, winfac);

            DoubleComplex ee;

            // Re-reference to freq[0] and 1/tdPoints scaling, applied per time sample.
            for (int i = 0; i < tdPoints; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart1 + i * ddf1)));
                ee = ee / tdPoints;
                tdAR[i] = tdAR[i] * ee;
            }
        }

        /// <summary>
        /// Band-pass transform computed by the direct chirp summation (cztDispFwd)
        /// instead of the fast chirp-z transform.
        /// </summary>
        /// <param name="freqPoints"></param>
        /// <param name="mySparamType"></param>
        /// <param name="myTrip"></param>
        /// <param name="freq"></param>
        /// <param name="spData"></param>
        /// <param name="startRange"></param>
        /// <param name="stopRange"></param>
        /// <param name="window"></param>
        /// <param name="tdPoints"></param>
        /// <param name="tdAR"></param>
        public void calcBandPassDisp(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, out int tdPoints, out DoubleComplexVector tdAR)
        {

            // Same point count and RT scaling as calcBandPass; only the evaluation method differs.
            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            double fstart;
            double range = stopRange - startRange;
            double ddf;

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart = (double)(startRange * 2);
                ddf = (double)(range * 2 / (freqPoints - 2));
            }
            else if (myRT_Type == RT_Type.Transmission2)
            {
                fstart = (double)(startRange / 2);
                ddf = (double)(range / (freqPoints - 2));
                ddf = ddf / 2;
            }
            else
            {
                fstart = startRange;
                ddf = (double)(range / (freqPoints - 2));
            }

            tdAR = new DoubleComplexVector(tdPoints);
            // Direct sum of tdPoints² terms through the lookup table. cztDispFwd divides by
            // freq.Length, the length of the caller's array, rather than by tdPoints. It uses
            // absolute frequencies, so no re-reference step follows.
            this.cztDispFwd(freq, tdPoints, spData, window, fstart, ddf, tdAR);
        }

        /// <summary>
        /// Fills the shared table once per process. Entry 0 is exactly 1, and entries
        /// 1..SIZEOF_BETA_P_W−1 are e^{j·i·π/SIZEOF_BETA_P_W} with components smaller than 1e-6
        /// snapped to 0. The last entry is exactly −1.
        /// </summary>
        private void init_beta_p_w()
        {
            if (beta_p_w_initialized == false)
            {
                beta_p_w = new DoubleComplexVector(SIZEOF_BETA_P_W + 1);

                int index = 0;
                beta_p_w[index] = new DoubleComplex(1.0, 0.0);
                index++;

                double radian_per_step = Math.PI / SIZEOF_BETA_P_W;
                double roundValue = 1.0e-6;

                for (int i = 1; i < SIZEOF_BETA_P_W; i++)
                {
                    double phs = (double)i * radian_per_step;
                    double cos = Math.Cos(phs);
                    double sin = Math.Sin(phs);

                    // The snapping makes the quarter-turn entry exact: cos(π/2) computes as about
                    // 6e-17 and is stored as 0.
                    if (Math.Abs(cos) < roundValue)
                    {
                        cos = 0.0;
                    }
                    if (Math.Abs(sin) < roundValue)
                    {
                        sin = 0.0;
                    }

                    beta_p_w[index] = new DoubleComplex(cos, sin);
                    index++;
                }
                // The last slot is written outside the loop, so the table ends on exactly −1 at π.
                beta_p_w[SIZEOF_BETA_P_W] = new DoubleComplex(-1.0, 0.0);

                // Half a step, added in lookup_beta_p_w before truncation so indices round to the
                // nearest entry.
                beta_p_w_radian_rounding = radian_per_step / 2; 
                beta_p_w_initialized = true;
            }
        }

        /// <summary>
        /// Returns e^{j·phase_adjust} from the table in place of Cos and Sin calls, accurate to the
        /// table step. The phase is first reduced to [0, 2π); C# % keeps the sign of the dividend,
        /// so negative remainders are shifted up by 2π. Positions past the table's end are in the
        /// upper half circle and use the conjugate identity e^{j(2π−θ)} = conj(e^{jθ}).
        /// </summary>
        private DoubleComplex lookup_beta_p_w(double phase_adjust)
        {
            phase_adjust %= TWO_PI;
            if (phase_adjust < 0)
            {
                phase_adjust += TWO_PI;
            }

            // The constant multiplier turns the rounded phase into a table position; truncation
            // after adding half a step gives nearest-entry rounding.
            int index = (int)((phase_adjust + beta_p_w_radian_rounding) * 41721.51340188181);

            DoubleComplex re_exp;

            if (index <= SIZEOF_BETA_P_W)
            {
                re_exp = beta_p_w[index];
            }
            else
            {
                // Mirrors the position back into the stored half circle; negating the imaginary
                // part then supplies the negative sine.
                int revIndex = 262144 - index;
                re_exp = beta_p_w[revIndex];
                re_exp.Imag = re_exp.Imag * -1.0;
            }

            return re_exp;
        }

        /// <summary>
        /// Direct forward sum over i, j &lt; tdPoints: tdAR[i] = Σ_j
        /// spData[j]·window[j]/freq.Length · e^{j·2π·freq[j]·(starttime + i·dt)}. Absolute
        /// frequencies are used, so no phase correction is needed afterwards. freq, spData and
        /// window need at least tdPoints entries, and tdAR is overwritten from index 0.
        /// </summary>
        private void cztDispFwd(double[] freq, int tdPoints, DoubleComplexVector spData, DoubleVector window,
            double starttime, double dt, DoubleComplexVector tdAR)
        {
            double divisor = (double)1.0 / (double)freq.Length;

            DoubleComplexVector siswfl = new DoubleComplexVector(tdPoints);
            DoubleVector tz = new DoubleVector(tdPoints);
            DoubleVector hz = new DoubleVector(tdPoints);

            init_beta_p_w();

            for (int j = 0; j < tdPoints; j++)
            {
                siswfl[j] = spData[j] * window[j] * divisor;
                tz[j] = TWO_PI * freq[j];
                hz[j] = starttime + (double)j * dt;
            }
            // Each output sample costs tdPoints table lookups, so the whole sum grows with the
            // square of the point count.
            for (int i = 0; i < tdPoints; i++)
            {
                tdAR[i] = 0.0;
                for (int j = 0; j < tdPoints; j++)
                {
                    double tt = (tz[j]) * hz[i];
                    DoubleComplex re_exp = lookup_beta_p_w(tt);
                    tdAR[i] = tdAR[i] + siswfl[j] * re_exp;
                }
            }
        }

        /// <summary>
        /// Direct reverse sum from time back to frequency: tdAR[i] = Σ_j spData[j]/freq.Length ·
        /// e^{−j·2π·freq[i]·(starttime + j·dt)}. The output index runs over frequencies and the sum
        /// over time samples. No window multiplies the terms in this direction.
        /// </summary>
        private void cztDispRev(double[] freq, int tdPoints, DoubleComplexVector spData, DoubleVector window,
            double starttime, double dt, DoubleComplexVector tdAR)
        {
            double divisor = (double)1.0 / (double)freq.Length;

            DoubleComplexVector siswfl = new DoubleComplexVector(tdPoints);
            DoubleVector tz = new DoubleVector(tdPoints);
            DoubleVector hz = new DoubleVector(tdPoints);

            init_beta_p_w();

            for (int j = 0; j < tdPoints; j++)
            {
                siswfl[j] = spData[j] * divisor;
                tz[j] = -TWO_PI * freq[j];
                hz[j] = starttime + (double)j * dt;
            }
            for (int i = 0; i < tdPoints; i++)
            {
                tdAR[i] = 0.0;
                for (int j = 0; j < tdPoints; j++)
                {
                    // Index roles are swapped against cztDispFwd: the frequency comes from the
                    // output index i and the time from the summed index j.
                    double tt = tz[i] * hz[j];
                    DoubleComplex re_exp = lookup_beta_p_w(tt);
                    tdAR[i] = tdAR[i] + siswfl[j] * re_exp;
                }
            }
        }

        /// <summary>
        /// Boolean counterpart of checkRTLogic1. It gives true for Reflection with RoundTrip1 or
        /// IndependantA and for Transmission with IndependantB, false for the other three listed
        /// pairs, and true for any pair not listed.
        /// </summary>
        private bool checkRTLogic(TDSparamType mySparamType, TDTripDefinitionEnum myTrip)
        {
            bool double_sided = true;
            if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.RoundTrip1)
            {
                double_sided = true;
            }
            else if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.IndependantA)
            {
                double_sided = true;
            }
            else if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.IndependantB)
            {
                double_sided = false;
            }

            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.RoundTrip1)
            {
                double_sided = false;
            }
            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.IndependantA)
            {
                double_sided = false;
            }
            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.IndependantB)
            {
                double_sided = true;
            }

            return double_sided;
        }

        /// <summary>
        /// Maps the S-parameter kind and trip definition to RT_Type. Reflection with RoundTrip1 or
        /// IndependantA gives Reflection1, and Reflection with IndependantB gives Reflection2.
        /// Transmission with RoundTrip1 or IndependantA gives Transmission1, and Transmission with
        /// IndependantB gives Transmission2. Any other pair keeps the Reflection1 default.
        /// </summary>
        public RT_Type checkRTLogic1(TDSparamType mySparamType, TDTripDefinitionEnum myTrip)
        {
            RT_Type myRT_Type = RT_Type.Reflection1;

            if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.RoundTrip1)
            {
                myRT_Type = RT_Type.Reflection1;
            }
            else if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.IndependantA)
            {
                myRT_Type = RT_Type.Reflection1;
            }
            else if (mySparamType == TDSparamType.Reflection && myTrip == TDTripDefinitionEnum.IndependantB)
            {
                myRT_Type = RT_Type.Reflection2;
            }

            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.RoundTrip1)
            {
                myRT_Type = RT_Type.Transmission1;
            }
            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.IndependantA)
            {
                myRT_Type = RT_Type.Transmission1;
            }
            else if (mySparamType == TDSparamType.Transmission && myTrip == TDTripDefinitionEnum.IndependantB)
            {
                myRT_Type = RT_Type.Transmission2;
            }

            return myRT_Type;
        }

        /// <summary>
        /// Public entry for band-pass gating. window and gate need freqPoints+199 entries
        /// (calcBandPassFGTWindow, calcBPFGT_Gate), and gateImped comes from the same gate builder.
        /// calData must come from calcBandPassFGT_Fast_Pre with the same sweep, limits, kind, trip,
        /// window and gate.
        /// </summary>
        public void calcBandPassFGT_Fast(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate,
            ref DoubleVector window, ref double[] gate, DoubleComplexVector gateImped,
            DoubleComplexVector calData, out int tdPoints, out DoubleComplexVector spDataFGT)
        {

            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            calcBPFGT_Fast(freqPoints, myTrip, freq, spData, startGate, stopGate, antigate, myRT_Type, window, gate, gateImped, calData, out spDataFGT);
        }

        /// <summary>
        /// Direct-summation variant of band-pass gating. window, gate and gateImped need freqPoints
        /// entries (calcBandPassFGTWindowDisp, calcBPFGT_GateDisp), and calData must come from
        /// calcBandPassFGT_Fast_Pre_Disp.
        /// </summary>
        public void calcBandPassFGT_Fast_Disp(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate,
            ref DoubleVector window, ref double[] gate, DoubleComplexVector gateImped,
            DoubleComplexVector calData, out int tdPoints, out DoubleComplexVector spDataFGT)
        {

            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);

            calcBPFGT_Fast_Disp(freqPoints, myTrip, freq, spData, startGate, stopGate, antigate, myRT_Type, window, gate, gateImped, calData, out spDataFGT);
        }


        /// <summary>
        /// Correction vector for calcBandPassFGT_Fast, made from an ideal delay at the centre of
        /// the gate and processed with the same window and gate.
        /// </summary>
        public void calcBandPassFGT_Fast_Pre(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, double[] freq,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, DoubleVector window, double[] gate,
            out int tdPoints, out DoubleComplexVector calData)
        {
            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);


            this.calcBPFGT_Fast_Pre(freqPoints, myTrip, freq, startGate, stopGate, antigate, myRT_Type, window, gate, out calData);
        }



        /// <summary>
        /// Correction vector for calcBandPassFGT_Fast_Disp, built with the same direct sums the
        /// data path uses.
        /// </summary>
        public void calcBandPassFGT_Fast_Pre_Disp(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, double[] freq,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, DoubleVector window, double[] gate,
            out int tdPoints, out DoubleComplexVector calData)
        {
            tdPoints = freqPoints - 1;

            RT_Type myRT_Type = checkRTLogic1(mySparamType, myTrip);


            this.calcBPFGT_Fast_Pre_Disp(freqPoints, myTrip, freq, startGate, stopGate, antigate, myRT_Type, window, gate, out calData);
        }

        /// <summary>
        /// Band-pass counterpart of CreateLowPassGate_Fast. It returns freqPoints−1 gate samples
        /// over startRange to stopRange, peak-normalized to 1, with the same in-place antigate
        /// inversion.
        /// </summary>
        public void CreateBandPassGate_Fast(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq,
            double startRange, double stopRange, double startGate, double stopGate, bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out int tdPoints, out double[] gate, out DoubleComplexVector gateImped, 
            ITimeDomainGate gateSetup)
        {
            tdPoints = freqPoints - 1;

            gate = createGateBP(freqPoints, freq, startRange, stopRange, startGate, stopGate, antigate, windowType, gateWindowType, out gateImped, gateSetup);


            // is called on the VNA computer side of program right after the create_gate routine but is needed also for gate processing...so also call it here...
            if (antigate)
            {
                createAntigateNotch(gate);
            }

        }

        /// <summary>
        /// Band-pass transform followed by removal of the local linear phase ramp around the
        /// strongest sample, then rotation back to that sample's phase, so the response near the
        /// peak keeps an almost constant phase. When the peak lies among the first two or last two
        /// samples, the plain calcBandPass result is returned.
        /// </summary>
        public void calcBandPassPhasor(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, out int tdPoints, out DoubleComplexVector tdAR)
        {
            calcBandPass(freqPoints, mySparamType, myTrip, ref freq, spData, startRange, stopRange, ref window, out tdPoints, out tdAR);

            DoubleVector vout = NMathFunctions.Abs(tdAR);
            // Phases per sample from Arg, within ±π; unwrapping below makes them continuous before
            // the line fit.
            DoubleVector vphs = NMathFunctions.Arg(tdAR);

            DoubleVector vphu;
            // unwrap also changes vphs in place; only the unwrapped copy vphu is used afterwards.
            unwrap(vphs, out vphu);

            int imax = NMathFunctions.MaxIndex(vout);
            double magmx = vout[imax];

            // Unit phasor of the peak sample. Multiplying by it at the end restores the peak's own
            // phase after the ramp has been removed.
            double amarg = tdAR[imax].Real / magmx;
            double amimg = tdAR[imax].Imag / magmx;
            double phsmx = vphu[imax];

            // Five samples, imax−2 through imax+2, feed the phase line fit.
            const int halfN = 2;
            const int span = halfN * 2 + 1;
            DoubleMatrix t = new DoubleMatrix(span, 1);
            DoubleVector ddddl = new DoubleVector(span);

            // Requires imax−2 ≥ 0 and imax+2 ≤ tdPoints−1. Example: for tdPoints = 100 the peak
            // must lie at index 2..97, otherwise tdAR is left as calcBandPass produced it.
            if (imax >= halfN && imax < (tdPoints - 2))
            {
                for (int i = 0; i < span; i++)
                {
                    t[i, 0] = imax + i - halfN; ;
                    ddddl[i] = vphu[imax + i - halfN];
                }
                // Least-squares line of unwrapped phase against sample index, with an intercept
                // term; X[0] is used as the intercept and X[1] as the slope in radians per sample.
                DoubleLeastSquares res1 = new DoubleLeastSquares(t, ddddl, true);
                double f0 = res1.X[0];
                double f1 = res1.X[1];

                for (int i = 0; i < tdPoints; i++)
                {
                    // Subtracting the fitted line leaves near-zero phase at the peak. Example: f0
                    // = 1.0, f1 = 0.5 and imax = 10 remove 6.0 rad at sample 10 and 6.5 rad at
                    // sample 11.
                    vphu[i] = vphu[i] - (f1 * i + f0);

                    double tmpmgrel = vout[i] * Math.Cos(vphu[i]);
                    double tmpmgim = vout[i] * Math.Sin(vphu[i]);

                    // Complex product of magnitude·e^{j·residual} with the peak unit phasor amarg
                    // + j·amimg, written out in real and imaginary parts.
                    double mgr = tmpmgrel * amarg - tmpmgim * amimg;
                    double mgi = tmpmgrel * amimg + tmpmgim * amarg;

                    tdAR[i] = new DoubleComplex(mgr, mgi);
                }
            }
        }

        /// <summary>
        /// Same ramp removal as calcBandPassPhasor, applied to the direct-summation result of
        /// calcBandPassDisp.
        /// </summary>
        public void calcBandPassPhasorDisp(int freqPoints, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, ref double[] freq, DoubleComplexVector spData,
            double startRange, double stopRange, ref DoubleVector window, out int tdPoints, out DoubleComplexVector tdAR)
        {
            calcBandPassDisp(freqPoints, mySparamType, myTrip, ref freq, spData, startRange, stopRange, ref window, out tdPoints, out tdAR);

            DoubleVector vout = NMathFunctions.Abs(tdAR);
            DoubleVector vphs = NMathFunctions.Arg(tdAR);

            DoubleVector vphu;
            unwrap(vphs, out vphu);

            int imax = NMathFunctions.MaxIndex(vout);
            double magmx = vout[imax];

            double amarg = tdAR[imax].Real / magmx;
            double amimg = tdAR[imax].Imag / magmx;
            double phsmx = vphu[imax];

            const int halfN = 2;
            const int span = halfN * 2 + 1;
            DoubleMatrix t = new DoubleMatrix(span, 1);
            DoubleVector ddddl = new DoubleVector(span);

            // Same edge rule as the fast variant: the peak needs two samples on each side for the
            // five-point fit.
            if (imax >= halfN && imax < (tdPoints - 2))
            {
                for (int i = 0; i < span; i++)
                {
                    t[i, 0] = imax + i - halfN; ;
                    ddddl[i] = vphu[imax + i - halfN];
                }
                DoubleLeastSquares res1 = new DoubleLeastSquares(t, ddddl, true);
                double f0 = res1.X[0];
                double f1 = res1.X[1];

                for (int i = 0; i < tdPoints; i++)
                {
                    vphu[i] = vphu[i] - (f1 * i + f0);
                    double tmpmgrel = vout[i] * Math.Cos(vphu[i]);
                    double tmpmgim = vout[i] * Math.Sin(vphu[i]);

                    double mgr = tmpmgrel * amarg - tmpmgim * amimg;
                    double mgi = tmpmgrel * amimg + tmpmgim * amarg;

                    tdAR[i] = new DoubleComplex(mgr, mgi);
                }
            }
        }

        /// <summary>
        /// Removes 2π jumps. Whenever consecutive phases differ by more than π, the later one is
        /// shifted by whole turns until the difference is at most π. The shift is written into
        /// phasein itself, so later samples are compared with already corrected values and the
        /// caller's vector changes. Example: [3.0, −3.0] gives −3.0 + 2π ≈ 3.283, so the output is
        /// [3.0, 3.283]. phasein needs at least one element.
        /// </summary>
        private static void unwrap(DoubleVector phasein, out DoubleVector phaseout)
        {
            int l = phasein.Length;

            phaseout = new DoubleVector(l);

            const double pi = Math.PI;

            phaseout[0] = phasein[0];
            for (int k = 1; k < l; k++)
            {
                // The test compares with the previous, already corrected value, so a run of
                // several wraps accumulates whole turns.
                if (Math.Abs(phasein[k - 1] - phasein[k]) > pi)
                {
                    if (phasein[k - 1] > phasein[k])
                    {
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > pi)
                        {
                            phasein[k] = phasein[k] + TWO_PI;
                        }
                    }
                    else
                    {
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > pi)
                        {
                            phasein[k] = phasein[k] - TWO_PI;
                        }
                    }
                }
                phaseout[k] = phasein[k];
            }
        }

        /// <summary>
        /// Collects the digit characters of the name and returns true when the first two collected
        /// digits are equal. Example: "S11" gives true and "S21" false.
        /// </summary>
        private static bool checkSPTypeRefl(string inStr)
        {
            bool returnVal = false;

            char[] c1 = inStr.ToCharArray();

            char[] s35 = new char[2];

            int i = 0;
            for (int k = 0; k < c1.Length; k++)
            {
                // Character codes 48 to 57 are the digits '0' to '9'; every other character is
                // skipped.
                if (c1[k] > 47 && c1[k] < 58)
                {
                    s35[i] = c1[k];
                    i++;
                }
            }

            if (s35[0] == s35[1])
            {
                returnVal = true;
            }

            return returnVal;
        }

        /// <summary>
        /// Builds the gate and gate-impedance term for calcLowPassFGT_Fast, each 2·freqPoints+401
        /// samples long across the widened gate span. The gate limits are passed both as range and
        /// as gate, so the clamp inside createGate_ext leaves them unchanged.
        /// </summary>
        public void calcLPFGT_Gate(int freqPoints, double[] freq, double startGate, double stopGate, bool antigate, TDWindowShapeEnum myWindow, TDGateShapeEnum myGate, out double[] gate, out DoubleComplexVector gateImped, 
            ITimeDomainGate gateSetup)
        {
            double gateFStart = startGate;
            double gateFStop = stopGate;

            gate = createGate_ext(freqPoints, freq, gateFStart, gateFStop, startGate, stopGate, antigate, myWindow, myGate, out gateImped, gateSetup);
        }
                
        /// <summary>
        /// Time-gates one low-pass sweep. The grid is extended 200 steps above the last point and
        /// mirrored to m = 2·freqPoints+401 bins, and the data are extrapolated onto it with a
        /// fitted DC term. They are then windowed, transformed to m time samples across the widened
        /// gate span, gated with the impedance term added, transformed back and multiplied by
        /// calData. The positive bins that line up with the measured points replace spData, or are
        /// subtracted from it for antigate.
        /// </summary>
        private void calcLPFGT_Fast(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, DoubleComplexVector spData,
            double startGate, double stopGate, bool antigate, RT_Type myRT_Type,
            DoubleVector window, double[] gate, DoubleComplexVector gateImped, DoubleComplexVector calData, out DoubleComplexVector spDataFGT)
        {
            // The clone leaves spData untouched, and each of its first freqPoints entries is
            // overwritten below.
            spDataFGT = (DoubleComplexVector)spData.Clone();

            writeStandard("calcLPFGT_Fast_spData", spData);

            int m;


            // Example: freqPoints = 101 gives m = 603, with 301 bins on each side of the DC bin.
            m = 2 * freqPoints + 401;

            double dfreq = freq[1] - freq[0];

            // The extended grid is rebuilt from freq[0] and the first step, so the measured freq
            // array must be uniform; values past index 1 are not read.
            double[] fx_Hz = new double[freqPoints + 200];

            int i;
            for (i = 0; i < freqPoints + 200; i++)
            {
                fx_Hz[i] = freq[0] + (i * dfreq);
            }

            // Mirrored reference grid of 2·(freqPoints+200)+1 frequencies; only its first element
            // enters the arithmetic, as the re-reference frequency.
            double[] fxx_Hz = doubleSidedFreq(freqPoints + 200, fx_Hz);

            writeStandard("calcLPFGT_Fast_fx_Hz", fxx_Hz);

            //DO CALCULATIONS
            int gatePoints = m;
            double gateFLow;
            double gateFHigh;
            // The gate span is widened and bounded by cztGateStartStop; the m-point count sets the
            // size of the widening.
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);


            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            // Step chosen so the m samples run from the widened start to the widened stop, then
            // scaled by RT_Type like the other transforms.
            double ddf2 = gateRangeSec / (m - 1);


            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }

            // Extends the data 200 bins past the last measured point with linear magnitude and
            // phase fits; then mirrors them with Extrapolate fixed as the DC choice, whatever
            // option the caller passed.
            DoubleComplexVector HolderVector = extrapolateData(freqPoints, freqPoints + 200, spData);

            DoubleComplexVector HolderVector2 = doubleSidedData(freqPoints + 200, HolderVector, TDDCTerm.Extrapolate, freq[0]);

            writeStandard("calcLPFGT_Fast_doubleSidedData_extrapolateData", HolderVector2);

            //y_window = y.* window;
            DoubleComplexVector y_window = new DoubleComplexVector(m);
            // window must hold m entries; calcLowPassFGTWindow supplies exactly that many.
            for (i = 0; i < m; i++)
            {
                y_window[i] = HolderVector2[i] * window[i];
            }

            writeStandard("calcLPFGT_Fast_windowedData", y_window);


            double fstart3 = fstart2;
            double ddf3 = ddf2;
            double ddt = TWO_PI * dfreq;
            double freqStart = TWO_PI * fxx_Hz[0];

            // Forward chirp-z over the gate span: start factor e^{−j·2π·df·fstart3}, step factor
            // e^{j·2π·df·ddf3}.
            DoubleComplex winFac = new DoubleComplex(0, -ddt * fstart3);
            winFac = NMathFunctions.Exp(winFac);

            DoubleComplex pFac = new DoubleComplex(0, ddt * ddf3);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplex ee;
            DoubleComplexVector tdAR = new DoubleComplexVector(n2);

            //measAR(1:m) = czt(y_window,m,pfac,winfac);
            Transforms.czt(y_window, tdAR, n2, pFac, winFac);

            writeStandard("calcLPFGT_Fast_tdAR", tdAR);

            // Apply Phase correction and normalize the result
            for (i = 0; i < m; i++)
            {
                // A NaN in either part turns the sample into 1 + 0j and skips the re-reference;
                // the gating loop checks again before multiplying.
                if (Double.IsNaN(tdAR[i].Real) || Double.IsNaN(tdAR[i].Imag))
                {
                    tdAR[i] = new DoubleComplex(1.0f, 0.0f);
                }
                else
                {
                    // e^{j·2π·f0·t} restores the absolute frequency of the most negative bin, and
                    // 1/m normalizes the sum.
                    ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart3 + i * ddf3)));
                    tdAR[i] = tdAR[i] * (ee / (double)m);
                }
            }

            writeStandard("calcLPFGT_Fast_scaled_tdAR", tdAR);

            for (i = 0; i < m; i++)
            {
                if (Double.IsNaN(tdAR[i].Real) || Double.IsNaN(tdAR[i].Imag))
                {
                    tdAR[i] = new DoubleComplex(1.0f, 0.0f);
                }

                // The gate multiplies each time sample. gateImped is added afterwards; it is all
                // zeros unless impedance modification was requested when the gate was built.
                tdAR[i] = tdAR[i] * gate[i];
                tdAR[i] = tdAR[i] + gateImped[i];
            }

            writeStandard("calcLPFGT_Fast_gated_tdAR", tdAR);

            // Reverse chirp-z back to the m bins: start factor e^{j·2π·f0·ddf3} and step factor
            // e^{−j·2π·df·ddf2} run the forward setup the other way.
            winFac = new DoubleComplex(0, freqStart * ddf3);
            winFac = NMathFunctions.Exp(winFac);

            pFac = new DoubleComplex(0, -ddt * ddf2);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplexVector revAR = new DoubleComplexVector(n2);

            //revAR(1:m) = czt(measAR,m,pfac,winfac);
            Transforms.czt(tdAR, revAR, n2, pFac, winFac);


            writeStandard("calcLPFGT_Fast_revtdAR", revAR);

            DoubleComplexVector revLG = new DoubleComplexVector(n2);

            for (i = 0; i < m; i++)
            {
                // Removes the time offset of the first gate sample in each bin with
                // e^{−j·2π·f_i·fstart2}, then applies the correction built by calcLPFGT_Fast_Pre.
                ee = NMathFunctions.Exp(new DoubleComplex(0, -(freqStart + i * ddt) * fstart2));
                revAR[i] = revAR[i] * ee;
                revLG[i] = revAR[i] * calData[i];
            }
            writeStandard("calcLPFGT_Fast_scaled_revtdAR", revAR);
            writeStandard("calcLPFGT_Fast_revLG", revLG);

            // DC sits at index freqPoints+200, so revLG[freqPoints+201] is the first positive bin
            // and measured point i maps to bin i+1 of the extended grid. Example: freqPoints = 101
            // puts DC at 301 and freq[0] at 302.
            for (i = 0; i < freqPoints; i++)
            {
                // Antigate keeps what lies outside the gate by subtracting the gated response from
                // the original data.
                if (antigate)
                {
                    spDataFGT[i] = spData[i] - revLG[i + freqPoints + 201];
                }
                else
                {
                    spDataFGT[i] = revLG[i + freqPoints + 201];
                }
            }
            writeStandard("calcLPFGT_Fast_spDataFGT", spDataFGT);
        }

        /// <summary>
        /// Computes calData for calcLPFGT_Fast. An ideal response e^{−j·2π·f·rangeMid}, a pure
        /// delay at the middle of the scaled gate span, is built on the extended grid. It goes
        /// through the same mirror, window, forward transform, re-reference, gate and reverse
        /// transform as the measured data, without NaN replacement or the impedance term. The
        /// result is ideal ÷ processed per bin, so multiplying it in later divides out what gate
        /// and window do to an in-gate response; each step here must stay matched to
        /// calcLPFGT_Fast.
        /// </summary>
        private void calcLPFGT_Fast_Pre(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, double startGate, double stopGate, bool antigate,
            RT_Type myRT_Type, DoubleVector window, double[] gate, out DoubleComplexVector revansX)
        {

            int m;

            m = 2 * freqPoints + 401;
            double dfreq = freq[1] - freq[0];

            double[] fx_Hz = new double[freqPoints + 200];
            int i;

            for (i = 0; i < freqPoints + 200; i++)
            {
                fx_Hz[i] = freq[0] + (i * dfreq);
            }

            double[] fxx_Hz = doubleSidedFreq(freqPoints + 200, fx_Hz);

            writeStandard("calcLPFGT_Fast_Pre_fx_Hz", fxx_Hz);

            //DO CALCULATIONS
            int gatePoints = m;
            double gateFLow;
            double gateFHigh;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);

            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            double ddf2 = gateRangeSec / (m - 1);

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }


            // Centre of the scaled gate span. Example: fstart2 = 0.5 ns, ddf2 = 5 ps and m = 603
            // give 0.5 + 0.005·301.5 ≈ 2.0075 ns.
            double rangeMid = fstart2 + ddf2 * m / 2;

            // Ideal signal on the one-sided extended grid, before mirroring.
            DoubleComplexVector calSig = calSignal(freqPoints + 200, fx_Hz, rangeMid);

            writeStandard("calcLPFGT_Fast_Pre_calSignal", calSig);

            // The shared DC value is set to 1 for this mirroring and restored right after.
            // Uservalue has no case of its own in doubleSidedData, so it picks up dcValue through
            // the default branch.
            DoubleComplex currentDCValue = dcValue;
            dcValue = new DoubleComplex(1.0f, 0.0f);
            DoubleComplexVector calSigX = doubleSidedData(freqPoints + 200, calSig, TDDCTerm.Uservalue, freq[0]);
            writeStandard("calcLPFGT_Fast_Pre_doubleSidedData_calSignal", calSigX);

            dcValue = currentDCValue;

            //y_window = calx.* window;
            DoubleComplexVector calXWindow = new DoubleComplexVector(m);
            // window must hold m entries, the same window the data path uses.
            for (i = 0; i < m; i++)
            {
                calXWindow[i] = calSigX[i] * window[i];
            }

            writeStandard("calcLPFGT_Fast_Pre_windowed_calSignal", calXWindow);

            // The names differ from calcLPFGT_Fast, but the factors match: fstart3 holds the time
            // step and ddf3 is 2π·df. This yields the same winFac, pFac and re-reference terms as
            // the measured path.
            double fstart3 = ddf2;
            double ddf3 = TWO_PI * dfreq;
            double freqStart = TWO_PI * fxx_Hz[0];

            DoubleComplex winFac = new DoubleComplex(0, -ddf3 * fstart2);
            winFac = NMathFunctions.Exp(winFac);

            DoubleComplex pFac = new DoubleComplex(0, ddf3 * fstart3);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplex ee;

            DoubleComplexVector ansX = new DoubleComplexVector(n2);

            //ansX(1:m) = czt(calXWindow,m,pfac,winfac);
            Transforms.czt(calXWindow, ansX, n2, pFac, winFac);

            writeStandard("calcLPFGT_Fast_Pre_ansX", ansX);


            // Apply Phase correction and normalize the result
            for (i = 0; i < m; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart2 + i * fstart3)));
                ansX[i] = ansX[i] * (ee / (double)m);
            }

            writeStandard("calcLPFGT_Fast_Pre_scaled_ansX", ansX);

            for (i = 0; i < m; i++)
            {
                // Gate only; the reference path adds no impedance term.
                ansX[i] = ansX[i] * gate[i];
            }

            writeStandard("calcLPFGT_Fast_gated_ansX", ansX);

            winFac = new DoubleComplex(0, freqStart * fstart3);
            winFac = NMathFunctions.Exp(winFac);

            pFac = new DoubleComplex(0, -ddf3 * ddf2);
            pFac = NMathFunctions.Exp(pFac);


            revansX = new DoubleComplexVector(n2);

            //revansX(1:m) = czt(ansX,m,pfac,winfac);
            Transforms.czt(ansX, revansX, n2, pFac, winFac);
            writeStandard("calcLPFGT_Fast_Pre_revansX", revansX);

            for (i = 0; i < m; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, -(freqStart + i * ddf3) * fstart2));
                // Per-bin correction = ideal signal ÷ the gated, returned signal with its time
                // offset removed; a processed bin of zero gives a non-finite factor.
                revansX[i] = calSigX[i] / (revansX[i] * ee);
            }

            writeStandard("calcLPFGT_Fast_Pre_normalized_revansX", revansX);
        }




        /// <summary>
        /// Band-pass gate and impedance term for calcBandPassFGT_Fast, freqPoints+199 samples each.
        /// The limits pass through unclamped, as in calcLPFGT_Gate.
        /// </summary>
        public void calcBPFGT_Gate(int freqPoints, double[] freq, double startGate, double stopGate, bool antigate, TDWindowShapeEnum myWindow, TDGateShapeEnum myGate, out double[] gate, out DoubleComplexVector gateImped, 
            ITimeDomainGate gateSetup)
        {
            double gateFStart = startGate;
            double gateFStop = stopGate;

            gate = createBPGate_ext(freqPoints, freq, gateFStart, gateFStop, startGate, stopGate, antigate, myWindow, myGate, out gateImped, gateSetup);
        }

        /// <summary>
        /// Band-pass gating. The grid is padded 100 steps below freq[0] and 99 above, giving m =
        /// freqPoints+199 bins with no mirroring. Data are extrapolated onto it, windowed,
        /// transformed, gated with the impedance term, transformed back and corrected by calData.
        /// Bins 100..freqPoints+99, which hold the measured frequencies, then replace spData or are
        /// subtracted from it.
        /// </summary>
        private void calcBPFGT_Fast(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, DoubleComplexVector spData,
            double startGate, double stopGate, bool antigate, RT_Type myRT_Type, DoubleVector window, double[] gate, DoubleComplexVector gateImped,
            DoubleComplexVector calData, out DoubleComplexVector spDataFGT)
        {

            spDataFGT = (DoubleComplexVector)spData.Clone();

            writeStandard("calcBPFGT_Fast_spData", spData);

            int m;
            m = freqPoints + 199;

            double dfreq = freq[1] - freq[0];

            double[] fx_Hz = new double[m];

            // The grid starts 100 steps below freq[0]. Example: freq[0] = 1 GHz and df = 10 MHz
            // put the first padded bin at 0 Hz.
            double startFxHz = freq[0] - 100 * dfreq;

            int i;
            for (i = 0; i < m; i++)
            {
                fx_Hz[i] = startFxHz + (i * dfreq);
            }

            writeStandard("calcBPFGT_Fast_fx_Hz", fx_Hz);


            //DO CALCULATIONS
            int gatePoints = freqPoints;

            double gateFLow;
            double gateFHigh;
            // Here the widening is based on freqPoints rather than on m, so the widened span
            // differs from the low-pass path for the same sweep.
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);

            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            double ddf2 = gateRangeSec / (m - 1);

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }

            // Data on m bins: 100 extrapolated below, the measured points, and extrapolated bins
            // at the top.
            DoubleComplexVector specDATA = extrapolateBPData(freqPoints, freqPoints + 199, spData);

            writeStandard("calcBPFGT_Fast_extrapolateBPData", specDATA);

            //y_window = y.* window;
            DoubleComplexVector y_window = new DoubleComplexVector(m);
            for (i = 0; i < m; i++)
            {
                y_window[i] = specDATA[i] * window[i];
            }

            writeStandard("calcBPFGT_Fast_windowedData", y_window);


            // fstart3 holds the time step and ddf3 the angular frequency step; winFac starts at
            // fstart2 and pFac steps by ddf2.
            double fstart3 = ddf2;
            double ddf3 = TWO_PI * dfreq;
            // Reference frequency is the lowest padded bin fx_Hz[0], not freq[0].
            double freqStart = TWO_PI * fx_Hz[0];

            DoubleComplex winFac = new DoubleComplex(0, -ddf3 * fstart2);
            winFac = NMathFunctions.Exp(winFac);

            DoubleComplex pFac = new DoubleComplex(0, ddf3 * fstart3);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplex ee;
            DoubleComplexVector tdAR = new DoubleComplexVector(n2);

            //measAR(1:m) = czt(y_window,m,pfac,winfac);
            Transforms.czt(y_window, tdAR, n2, pFac, winFac);

            writeStandard("calcBPFGT_Fast_tdAR", tdAR);

            // Apply Phase correction and normalize the result
            for (i = 0; i < m; i++)
            {
                if (Double.IsNaN(tdAR[i].Real) || Double.IsNaN(tdAR[i].Imag))
                {
                    tdAR[i] = new DoubleComplex(1.0f, 0.0f);
                }
                else
                {
                    // Re-reference to the lowest padded frequency and 1/m scaling.
                    ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart2 + i * fstart3)));
                    tdAR[i] = tdAR[i] * (ee / (double)m);
                }
            }

            writeStandard("calcBPFGT_Fast_scaled_tdAR", tdAR);

            for (i = 0; i < m; i++)
            {
                if (Double.IsNaN(tdAR[i].Real) || Double.IsNaN(tdAR[i].Imag))
                {
                    tdAR[i] = new DoubleComplex(1.0f, 0.0f);
                }
                tdAR[i] = tdAR[i] * gate[i];
                // Impedance term from the band-pass gate builder, zero unless impedance
                // modification was requested.
                tdAR[i] = tdAR[i] + gateImped[i];
            }

            writeStandard("calcBPFGT_Fast_gated_tdAR", tdAR);

            winFac = new DoubleComplex(0, freqStart * fstart3);
            winFac = NMathFunctions.Exp(winFac);

            pFac = new DoubleComplex(0, -ddf3 * ddf2);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplexVector revAR = new DoubleComplexVector(n2);
            DoubleComplexVector revLG = new DoubleComplexVector(n2);

            //revAR(1:m) = czt(measAR,m,pfac,winfac);
            Transforms.czt(tdAR, revAR, n2, pFac, winFac);

            writeStandard("calcBPFGT_Fast_revtdAR", revAR);

            for (i = 0; i < m; i++)
            {
                // Removes the time offset of the first gate sample per bin, then applies the
                // band-pass correction from calcBPFGT_Fast_Pre.
                ee = NMathFunctions.Exp(new DoubleComplex(0, -(freqStart + i * ddf3) * fstart2));
                revAR[i] = revAR[i] * ee;
                revLG[i] = revAR[i] * calData[i];
            }

            writeStandard("calcBPFGT_Fast_scaled_revtdAR", revAR);
            writeStandard("calcBPFGT_Fast_revLG", revLG);

            for (i = 0; i < freqPoints; i++)
            {
                if (antigate)
                {
                    // Offset 100 skips the lower padding, so revLG[100] is the bin of freq[0].
                    spDataFGT[i] = spData[i] - revLG[i + 100];
                }
                else
                {
                    spDataFGT[i] = revLG[i + 100];
                }
            }

            writeStandard("calcBPFGT_Fast_spDataFGT", spDataFGT);
        }

        /// <summary>
        /// Band-pass counterpart of calcLPFGT_Fast_Pre. An ideal delay at the gate centre is built
        /// on the padded grid, with no mirroring and no DC bin. It is processed exactly like
        /// calcBPFGT_Fast without NaN replacement or impedance term, then inverted per bin.
        /// </summary>
        private void calcBPFGT_Fast_Pre(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, double startGate, double stopGate, bool antigate,
            RT_Type myRT_Type, DoubleVector window, double[] gate, out DoubleComplexVector revansX)
        {
            int m;
            m = freqPoints + 199;

            double dfreq = freq[1] - freq[0];

            double[] fx_Hz = new double[m];

            double startFxHz = freq[0] - 100 * dfreq;

            int i;
            for (i = 0; i < m; i++)
            {
                fx_Hz[i] = startFxHz + (i * dfreq);
            }

            writeStandard("calcBPFGT_Fast_Pre_fx_Hz", fx_Hz);


            //DO CALCULATIONS
            int gatePoints = freqPoints;
            double gateFLow;
            double gateFHigh;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);

            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            double ddf2 = gateRangeSec / (m - 1);

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }


            // Midpoint of the scaled gate span, used as the delay of the ideal response.
            double rangeMid = fstart2 + ddf2 * m / 2;

            DoubleComplexVector calSigX = calSignal(freqPoints + 199, fx_Hz, rangeMid);

            writeStandard("calcBPFGT_Fast_Pre_calSignal", calSigX);

            DoubleComplexVector xWindow = new DoubleComplexVector(m);

            //y_window = calx.* window;
            for (i = 0; i < m; i++)
            {
                xWindow[i] = calSigX[i] * window[i];
            }

            writeStandard("calcBPFGT_Fast_Pre_windowed_calSignal", xWindow);

            // Same factor layout as calcBPFGT_Fast, so the reference and data paths evaluate
            // identical time samples.
            double fstart3 = ddf2;
            double ddf3 = TWO_PI * dfreq;
            double freqStart = TWO_PI * fx_Hz[0];

            DoubleComplex winFac = new DoubleComplex(0, -ddf3 * fstart2);
            winFac = NMathFunctions.Exp(winFac);

            DoubleComplex pFac = new DoubleComplex(0, ddf3 * fstart3);
            pFac = NMathFunctions.Exp(pFac);

            DoubleComplex ee;

            DoubleComplexVector ansX = new DoubleComplexVector(n2);

            //ansX(1:m) = czt(calXWindow,m,pfac,winfac);
            Transforms.czt(xWindow, ansX, n2, pFac, winFac);

            writeStandard("calcBPFGT_Fast_Pre_ansX", ansX);

            // Apply Phase correction and normalize the result
            for (i = 0; i < m; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart2 + i * fstart3)));
                ansX[i] = ansX[i] * (ee / (double)m);
            }

            writeStandard("calcBPFGT_Fast_Pre_scaled_ansX", ansX);

            for (i = 0; i < m; i++)
            {
                // Gate only, matching the data path minus the impedance term.
                ansX[i] = ansX[i] * gate[i];
            }

            winFac = new DoubleComplex(0, freqStart * fstart3);
            winFac = NMathFunctions.Exp(winFac);

            pFac = new DoubleComplex(0, -ddf3 * ddf2);
            pFac = NMathFunctions.Exp(pFac);


            revansX = new DoubleComplexVector(n2);

            //revansX(1:m) = czt(ansX,m,pfac,winfac);
            Transforms.czt(ansX, revansX, n2, pFac, winFac);
            writeStandard("calcBPFGT_Fast_Pre_revansX", revansX);

            for (i = 0; i < m; i++)
            {
                ee = NMathFunctions.Exp(new DoubleComplex(0, -(freqStart + i * ddf3) * fstart2));
                // Ratio of ideal to processed signal per padded bin; calcBPFGT_Fast multiplies its
                // reversed data by this ratio.
                revansX[i] = calSigX[i] / (revansX[i] * ee);
            }

            writeStandard("calcBPFGT_Fast_Pre_normalized_revansX", revansX);
        }



        /// <summary>
        /// Gate and impedance term for the direct-summation path: freqPoints samples each, with no
        /// padding bins in the impedance builder.
        /// </summary>
        public void calcBPFGT_GateDisp(int freqPoints, double[] freq, double startGate, double stopGate, bool antigate, TDWindowShapeEnum myWindow, TDGateShapeEnum myGate, out double[] gate, out DoubleComplexVector gateImped,
            ITimeDomainGate gateSetup)
        {
            double gateFStart = startGate;
            double gateFStop = stopGate;

            gate = createBPGate_Disp(freqPoints, freq, gateFStart, gateFStop, startGate, stopGate, antigate, myWindow, myGate, out gateImped, gateSetup);
        }


        /// <summary>
        /// Direct-summation band-pass gating on the measured grid only. cztDispFwd produces m =
        /// freqPoints time samples over the scaled gate span; NaN samples are replaced and the gate
        /// and impedance term applied. cztDispRev then returns to the measured frequencies, and the
        /// result is corrected by calData and replaces or is subtracted from spData. Both sums use
        /// absolute frequencies, so no re-reference factors appear, and the cost grows with
        /// freqPoints².
        /// </summary>
        private void calcBPFGT_Fast_Disp(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, DoubleComplexVector spData,
            double startGate, double stopGate, bool antigate, RT_Type myRT_Type, DoubleVector window, double[] gate, DoubleComplexVector gateImped,
            DoubleComplexVector calData, out DoubleComplexVector spDataFGT)
        {
            spDataFGT = (DoubleComplexVector)spData.Clone();

            writeStandard("calcBPFGT_Fast_Disp_spData", spData);

            int m;
            m = freqPoints;

            double dfreq = freq[1] - freq[0];

            double[] fx_Hz = new double[m];

            int i;
            for (i = 0; i < m; i++)
            {
                // The measured frequencies are copied as they are; unlike the chirp-z paths, the
                // sums do not require them to be uniform.
                fx_Hz[i] = freq[i];
            }

            writeStandard("calcBPFGT_Fast_Disp_fx_Hz", fx_Hz);

            //DO CALCULATIONS
            int gatePoints = freqPoints;

            double gateFLow;
            double gateFHigh;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);

            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            double ddf2 = gateRangeSec / (m - 1);

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }

            DoubleComplexVector y_window = new DoubleComplexVector(n2);

            // Forward direct sum over the measured grid into m time samples starting at fstart2
            // with step ddf2, windowed inside cztDispFwd.
            cztDispFwd(fx_Hz, m, spData, window, fstart2, ddf2, y_window);

            writeStandard("calcBPFGT_Fast_Disp_tdAR", y_window);

            // Replace invalid points and apply the gate
            for (i = 0; i < m; i++)
            {
                // A NaN in either part becomes 1 + 0j before gating, as in the chirp-z paths.
                if (Double.IsNaN(y_window[i].Real) || Double.IsNaN(y_window[i].Imag))
                {
                    y_window[i] = new DoubleComplex(1.0f, 0.0f);
                }
                y_window[i] = y_window[i] * gate[i];
                y_window[i] = y_window[i] + gateImped[i];
            }

            writeStandard("calcBPFGT_Fast_Disp_gated_tdAR", y_window);

            DoubleComplexVector revAR = new DoubleComplexVector(n2);
            DoubleComplexVector revLG = new DoubleComplexVector(n2);

            // Output index i of the reverse sum is freq[i], so it lines up with spData[i] with no
            // offset.
            cztDispRev(fx_Hz, m, y_window, window, fstart2, ddf2, revAR);

            writeStandard("calcBPFGT_Fast_Disp_revtdAR", revAR);

            for (i = 0; i < m; i++)
            {
                revLG[i] = revAR[i] * calData[i];
            }

            for (i = 0; i < freqPoints; i++)
            {
                if (antigate)
                {
                    // Antigate subtracts the gated response from the original at the same index.
                    spDataFGT[i] = spData[i] - revLG[i];
                }
                else
                {
                    spDataFGT[i] = revLG[i];
                }
            }

            writeStandard("calcBPFGT_Fast_Disp_spDataFGT", spDataFGT);
        }

        /// <summary>
        /// Correction vector for calcBPFGT_Fast_Disp: the ideal delay signal is summed forward with
        /// the window, gated, summed back and inverted per bin.
        /// </summary>
        private void calcBPFGT_Fast_Pre_Disp(int freqPoints, TDTripDefinitionEnum myTrip, double[] freq, double startGate, double stopGate, bool antigate,
            RT_Type myRT_Type, DoubleVector window, double[] gate, out DoubleComplexVector revansX)
        {
            int m;
            m = freqPoints;

            double dfreq = freq[1] - freq[0];

            double[] fx_Hz = new double[m];

            int i;
            for (i = 0; i < m; i++)
            {
                fx_Hz[i] = freq[i];
            }

            writeStandard("calcBPFGT_Fast_Pre_Disp_fx_Hz", fx_Hz);

            //DO CALCULATIONS
            int gatePoints = freqPoints;
            double gateFLow;
            double gateFHigh;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out gateFLow, out gateFHigh);

            double gateRangeSec = gateFHigh - gateFLow;

            int n2 = m;
            double fstart2 = gateFLow;
            double ddf2 = gateRangeSec / (m - 1);

            if (myRT_Type == RT_Type.Reflection1)
            {
                fstart2 = fstart2 * 2;
                ddf2 = ddf2 * 2;
            }
            if (myRT_Type == RT_Type.Transmission2)
            {
                fstart2 = fstart2 / 2;
                ddf2 = ddf2 / 2;
            }

            double rangeMid = fstart2 + ddf2 * m / 2;

            DoubleComplexVector calSigX = calSignal(freqPoints, fx_Hz, rangeMid);

            writeStandard("calcBPFGT_Fast_Pre_Disp_calSignal", calSigX);

            DoubleComplexVector ansX = new DoubleComplexVector(n2);

            cztDispFwd(fx_Hz, m, calSigX, window, fstart2, ddf2, ansX);

            writeStandard("calcBPFGT_Fast_Pre_Disp_ansX", ansX);

            for (i = 0; i < m; i++)
            {
                ansX[i] = ansX[i] * gate[i];
            }

            revansX = new DoubleComplexVector(n2);

            cztDispRev(fx_Hz, m, ansX, window, fstart2, ddf2, revansX);

            writeStandard("calcBPFGT_Fast_Pre_Disp_revansX", revansX);

            for (i = 0; i < m; i++)
            {
                // No extra phase factor is applied, because the direct sums already work with
                // absolute times and frequencies.
                revansX[i] = calSigX[i] / revansX[i];
            }


            writeStandard("calcBPFGT_Fast_Pre_Disp_normalized_revansX", revansX);

        }


        #region [ timeDomain Helpers ]

        /// <summary>
        /// Debug dump. With DJ_DEBUG on it writes one line per element, holding index, real and
        /// imaginary part separated by tabs, to a file named after param. The folder is created if
        /// absent, and a later call with the same param replaces the file. With the flag off the
        /// call does nothing.
        /// </summary>
        private void writeStandard(string param, DoubleComplexVector data)
        {
            if (DJ_DEBUG)
            {
                string driveString = "C:\\";
                if (Directory.Exists(driveString + "DJData") == false)
                {
                    Directory.CreateDirectory(driveString + "DJData");
                }

                string path = driveString + "\\DJData\\";
                StreamWriter sw = new StreamWriter(path + param + ".txt");

                for (int i = 0; i < data.Length; i++)
                {
                    sw.WriteLine(String.Format("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag));
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Real-array overload with the same file format; the imaginary column is always 0.
        /// </summary>
        private void writeStandard(string param, double[] data)
        {
            if (DJ_DEBUG)
            {
                string driveString = "C:\\";
                if (Directory.Exists(driveString + "DJData") == false)
                {
                    Directory.CreateDirectory(driveString + "DJData");
                }

                string path = driveString + "\\DJData\\";
                StreamWriter sw = new StreamWriter(path + param + ".txt");

                for (int i = 0; i < data.Length; i++)
                {
                    DoubleComplex d = new DoubleComplex(data[i], 0.0);
                    sw.WriteLine(String.Format("{0}\t{1}\t{2}", i, d.Real, d.Imag));
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Widens the gate by 3/fs on each side, where fs is the sweep span df·gatePoints rounded
        /// down to whole hertz. It then limits the span to half the repeat period 1/dfreq and keeps
        /// the centre within ±1/(4·dfreq). Example: dfreq = 10 MHz and gatePoints = 603 give fs =
        /// 6.03e9 and 3/fs ≈ 0.4975 ns. A 1–2 ns gate becomes about 0.5025–2.4975 ns, and the 100
        /// ns period leaves it as is.
        /// </summary>
        private void cztGateStartStop(double startGate, double stopGate, double dfreq, int gatePoints, out double cztGateStart, out double cztGateStop)
        {
            const double scaleFact = (double)3.0;

            double fs = Math.Floor(dfreq * gatePoints);

            cztGateStart = startGate - scaleFact / fs;
            cztGateStop = stopGate + scaleFact / fs;

            double dFreq = (cztGateStart + cztGateStop) / 2;

            double gate = cztGateStop - cztGateStart;

            double holder = (double)(1.0 / dfreq);

            // Too-wide case: with a 100 ns period, a 0–80 ns gate widens to about −0.4975…80.4975
            // ns. It is cut to a 50 ns span, and its 40 ns centre is pulled to 25 ns, giving 0–50
            // ns.
            if (gate > holder / 2)
            {
                gate = holder / 2;
                if (dFreq > holder / 4)
                {
                    dFreq = holder / 4;
                }
                else if (dFreq < -holder / 4)
                {
                    dFreq = -holder / 4;
                }
                cztGateStart = (dFreq - gate / 2);
                cztGateStop = (dFreq + gate / 2);
            }
        }

        /// <summary>
        /// Inverts a gate in place: each g becomes 1.0000001 − g. A pass value of 1 turns into 1e-7
        /// and a stop value of 0 into 1.0000001.
        /// </summary>
        private void createAntigateNotch(double[] gate)
        {
            int l = gate.Length;

            const double holdDouble = 0.0000001;
            const double opVa = 1.0 + holdDouble;

            for (int i = 0; i < l; i++)
            {
                Double temp = opVa - gate[i];
                gate[i] = temp;
            }
        }

        /// <summary>
        /// Mirrors nSize positive frequencies around a zero bin at index nSize: result[nSize+i] =
        /// freq[i−1] and result[nSize−i] = −freq[i−1]. Example: nSize = 3 with {1, 2, 3} GHz gives
        /// {−3, −2, −1, 0, 1, 2, 3} GHz.
        /// </summary>
        private static double[] doubleSidedFreq(int nSize, double[] freq)
        {
            double[] freq1 = new double[2 * nSize + 1];

            for (int i = 1; i <= nSize; i++)
            {
                freq1[nSize + i] = freq[i - 1];
                freq1[nSize - i] = -1.0 * freq[i - 1];
            }

            freq1[nSize] = 0;

            return freq1;
        }

        /// <summary>
        /// Like doubleSidedFreq, but bins 1..ifill hold synthetic multiples of dfreq, followed by
        /// the first nSize−ifill measured frequencies. Example: nSize = 3, dfreq = 1 GHz, ifill = 1
        /// and freq = {2, 3, 4} GHz give {−3, −2, −1, 0, 1, 2, 3} GHz, and 4 GHz is not placed.
        /// </summary>
        private static double[] doubleSidedFillFreq(int nSize, double[] freq, double dfreq, int ifill)
        {
            double[] freq1 = new double[2 * nSize + 1];

            for (int i = 1; i <= ifill; i++)
            {
                freq1[nSize + i] = dfreq + dfreq * (i - 1);
                freq1[nSize - i] = -freq1[nSize + i];
            }

            for (int i = 1 + ifill; i <= nSize; i++)
            {
                freq1[nSize + i] = freq[i - ifill - 1];
                freq1[nSize - i] = -1.0 * freq[i - ifill - 1];
            }

            freq1[nSize] = 0;

            return freq1;
        }

        /// <summary>
        /// Builds a conjugate-symmetric spectrum of 2·nSize+1 bins: DC at nSize, y[i−1] at nSize+i
        /// and its conjugate at nSize−i, so the transforms return a real-valued time response. The
        /// DC bin is then set by dcOption. startRange carries the lowest measured frequency and
        /// only sets the cap on the extrapolation fit length.
        /// </summary>
        private static DoubleComplexVector doubleSidedData(int nSize, DoubleComplexVector y, TDDCTerm dcOption, double startRange)
        {
            DoubleComplexVector data1 = new DoubleComplexVector(2 * nSize + 1);

            for (int i = 1; i <= nSize; i++)
            {
                data1[nSize + i] = y[(i - 1)];
                data1[nSize - i] = NMathFunctions.Conj(y[(i - 1)]);
            }

            double deltaMag;
            double deltaPhs;
            double dcMag;
            double dcPhs;

            switch (dcOption)
            {
                case TDDCTerm.Extrapolate:

                    // Two-point fallback from the two lowest bins; it stands when the fit below is
                    // skipped.
                    deltaMag = NMathFunctions.Abs(data1[nSize + 1]) - NMathFunctions.Abs(data1[nSize + 2]);
                    deltaPhs = NMathFunctions.Arg(data1[nSize + 1]) - NMathFunctions.Arg(data1[nSize + 2]);
                    dcMag = NMathFunctions.Abs(data1[nSize + 1]);
                    dcPhs = NMathFunctions.Arg(data1[nSize + 1]);

                    // Fit length is a share of nSize given by EXTRAP_LSQ_PERCENT_MULT, capped by
                    // GetLSQCap; with 2 or fewer points the fallback is used.
                    int nPointsLSQ = (int)Math.Round(nSize * AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_PERCENT_MULT);
                    if (nPointsLSQ > 2)
                    {
                        int nPointsLSQCapped = GetLSQCap(startRange);
                        if (nPointsLSQ > nPointsLSQCapped)
                        {
                            nPointsLSQ = nPointsLSQCapped;
                        }

                        DoubleMatrix n0 = new DoubleMatrix(nPointsLSQ, 1);
                        DoubleVector nT = new DoubleVector(nPointsLSQ);
                        DoubleVector nP = new DoubleVector(nPointsLSQ);

                        // Points are indexed 0, 1, … from the first measured bin, so the intercept
                        // is the fitted value at freq[0] and the slope is per bin.
                        for (int i = 0; i < nPointsLSQ; i++)
                        {
                            n0[i, 0] = i;
                            nT[i] = NMathFunctions.Abs(y[i]);
                            nP[i] = NMathFunctions.Arg(y[i]);
                        }
                        DoubleVector y1;
                        unwrap(nP, out y1);

                        // X[0] is taken as the fitted magnitude at freq[0] and X[1] as the
                        // magnitude change per bin; only the slope is taken from the phase fit.
                        DoubleLeastSquares r1 = new DoubleLeastSquares(n0, nT, true);
                        dcMag = r1.X[0];
                        deltaMag = r1.X[1];

                        DoubleLeastSquares r2 = new DoubleLeastSquares(n0, y1, true);
                        deltaPhs = r2.X[1];

                    }

                    // DC lies one step below the first bin, so it is value − slope. Example:
                    // fitted magnitudes 0.9, 0.8, 0.7 give intercept 0.9 and slope −0.1, hence a
                    // DC magnitude of 1.0. The phase starts from the measured phase of y[0] less
                    // the fitted phase slope.
                    double dcMagNew = (dcMag - deltaMag);
                    double dcPhsNew = (dcPhs - deltaPhs);

                    data1[nSize] = DoubleComplex.FromPolar(dcMagNew, dcPhsNew);
                    break;
                // Fixed DC choices are 0, +1 and −1; any other option, Uservalue included, uses
                // the shared dcValue.
                case TDDCTerm.Zero:
                    data1[nSize] = new DoubleComplex(0, 0);
                    break;
                case TDDCTerm.Loadvalue:
                    data1[nSize] = new DoubleComplex(1, 0);
                    break;
                case TDDCTerm.Shortvalue:
                    data1[nSize] = new DoubleComplex(-1, 0);
                    break;
                default:
                    data1[nSize] = dcValue;
                    break;
            }
            return data1;
        }

        /// <summary>
        /// Cap on the fit length that grows as the lowest frequency drops below 10 MHz: 2 +
        /// floor(10 MHz / start). Example: start = 3 MHz gives 2 + 3 = 5; a start at or above 10
        /// MHz gives EXTRAP_LSQ_CAP.
        /// </summary>
        private static int GetLSQCap(double startRange)
        {
            double myLowFreq = 10000000.0;  //10MHz

            int nLSQ = AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP; //3

            if (startRange < myLowFreq)
            {
                double divNum = myLowFreq / startRange;
                nLSQ = 2 + (int)Math.Floor(divNum);
            }

            return nLSQ;
        }

        /// <summary>
        /// Double-sided spectrum for a sweep that starts above df. Bins 1..ifill on each side are
        /// synthesized from linear fits of magnitude and phase over the first measured points. Bins
        /// ifill+1..nSize hold y[0..nSize−ifill−1], and the DC bin is set by dcOption. y needs at
        /// least two points.
        /// </summary>
        private static DoubleComplexVector doubleSidedFillData(int nSize, DoubleComplexVector y, TDDCTerm dcOption, int ifill, TDExtrapolationMethodType myExtrapType, double startFreq)
        {
            DoubleComplexVector data1 = new DoubleComplexVector(2 * nSize + 1);
            // Two-point fallback at the bottom of the sweep. The fit, when run, replaces the
            // magnitude, magnitude slope and phase slope, while the start phase stays Arg(y[0]).
            double deltaMag = NMathFunctions.Abs(y[1]) - NMathFunctions.Abs(y[0]);
            double deltaPhs = NMathFunctions.Arg(y[1]) - NMathFunctions.Arg(y[0]);
            double mag = NMathFunctions.Abs(y[0]);
            double phs = NMathFunctions.Arg(y[0]);

            int nPointsLSQ = (int)Math.Round(nSize * AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_PERCENT_MULT);
            if (nPointsLSQ > 2)
            {
                // We calculate the fluff at the start not the end.
                int nPointsLSQCapped = GetLSQCap(startFreq);
                if (nPointsLSQ > nPointsLSQCapped)
                {
                    nPointsLSQ = nPointsLSQCapped;
                }

                DoubleMatrix n0 = new DoubleMatrix(nPointsLSQ, 1);
                DoubleVector nT = new DoubleVector(nPointsLSQ);
                DoubleVector nP = new DoubleVector(nPointsLSQ);


                for (int i = 0; i < nPointsLSQ; i++)
                {
                    n0[i, 0] = i;
                    nT[i] = NMathFunctions.Abs(y[i]);
                    nP[i] = NMathFunctions.Arg(y[i]);
                }
                DoubleVector y1;
                unwrap(nP, out y1);

                DoubleLeastSquares r1 = new DoubleLeastSquares(n0, nT, true);
                mag = r1.X[0];
                deltaMag = r1.X[1];

                DoubleLeastSquares r2 = new DoubleLeastSquares(n0, y1, true);
                deltaPhs = r2.X[1];
            }

            // zFill counts down from ifill+1. Example with ifill = 2 and y_fit: bin 1 gets mag −
            // 3·deltaMag, bin 2 gets mag − 2·deltaMag, and y[0] sits in bin 3. ConstantMag_fit
            // keeps mag and extrapolates only the phase. Any other method leaves magOld and phsOld
            // at 0, so the synthetic bins are zero.
            int zFill = ifill + 1;
            double magOld = 0.0;
            double phsOld = 0.0;

            for (int i = 1; i <= ifill; i++)
            {
                if (myExtrapType == TDExtrapolationMethodType.y_fit)
                {
                    magOld = (mag - zFill * deltaMag);
                    phsOld = (phs - zFill * deltaPhs);
                }
                else if (myExtrapType == TDExtrapolationMethodType.ConstantMag_fit)
                {
                    magOld = mag;
                    phsOld = (phs - zFill * deltaPhs);
                }

                zFill = zFill - 1;
                // Each synthetic bin's mirror is its conjugate, which keeps the spectrum
                // conjugate-symmetric.
                data1[nSize + i] = DoubleComplex.FromPolar(magOld, phsOld);
                data1[nSize - i] = NMathFunctions.Conj(data1[nSize + i]);
            }

            for (int i = 1 + ifill; i <= nSize; i++)
            {
                // Measured data are shifted up by ifill bins, so the top ifill measured points are
                // not placed.
                data1[nSize + i] = y[(i - ifill - 1)];
                data1[nSize - i] = NMathFunctions.Conj(y[(i - ifill - 1)]);
            }

            switch (dcOption)
            {
                // DC from the two lowest bins, which may be synthetic: mag − deltaMag with
                // deltaMag = |bin1| − |bin2|, and the phase likewise. No fit is used here.
                case TDDCTerm.Extrapolate:

                    deltaMag = NMathFunctions.Abs(data1[nSize + 1]) - NMathFunctions.Abs(data1[nSize + 2]);
                    deltaPhs = NMathFunctions.Arg(data1[nSize + 1]) - NMathFunctions.Arg(data1[nSize + 2]);
                    mag = NMathFunctions.Abs(data1[nSize + 1]);
                    phs = NMathFunctions.Arg(data1[nSize + 1]);
                    magOld = mag - deltaMag;
                    phsOld = phs - deltaPhs;

                    data1[nSize] = DoubleComplex.FromPolar(magOld, phsOld);
                    break;
                case TDDCTerm.Zero:
                    data1[nSize] = new DoubleComplex(0, 0);
                    break;
                case TDDCTerm.Loadvalue:
                    data1[nSize] = new DoubleComplex(1, 0);
                    break;
                case TDDCTerm.Shortvalue:
                    data1[nSize] = new DoubleComplex(-1, 0);
                    break;
                default:
                    data1[nSize] = dcValue;
                    break;
            }
            return data1;
        }

        /// <summary>
        /// Ideal response of a point delay at gate_center: e^{−j·2π·f·gate_center} for each of the
        /// first nSize frequencies. Example: f = 1 GHz and gate_center = 1 ns give phase −2π, so
        /// the value is 1.
        /// </summary>
        private static DoubleComplexVector calSignal(int nSize, double[] freq, double gate_center)
        {
            DoubleComplexVector calSig = new DoubleComplexVector(nSize);

            double delta;
            DoubleComplex holder;
            for (int i = 0; i < nSize; i++)
            {
                delta = -TWO_PI * freq[i] * gate_center;
                holder = new DoubleComplex(0.0, delta);
                calSig[i] = NMathFunctions.Exp(holder);
            }

            return calSig;
        }

        /// <summary>
        /// Copies nSize points and extends them to newSize by continuing linear magnitude and phase
        /// trends from the top of the sweep. The fit uses the last nPointsLSQ points, indexed so
        /// the last one is 0, which makes the intercept the fitted value at the last point. The
        /// start phase stays that of the last measured point. Example: magnitudes 0.5, 0.4, 0.3
        /// give intercept 0.3 and slope −0.1, so the first added points have magnitudes 0.2, 0.1, …
        /// </summary>
        private static DoubleComplexVector extrapolateData(int nSize, int newSize, DoubleComplexVector spData)
        {
            double mag;
            double phs;
            DoubleComplexVector holderData = new DoubleComplexVector(newSize);

            for (int i = 0; i < nSize; i++)
            {
                holderData[i] = spData[i];
            }

            // Two-point fallback from the top two samples, used when the fit is skipped.
            double deltaMag = NMathFunctions.Abs(spData[nSize - 1]) - NMathFunctions.Abs(spData[nSize - 2]);
            double deltaPhs = NMathFunctions.Arg(spData[nSize - 1]) - NMathFunctions.Arg(spData[nSize - 2]);
            mag = NMathFunctions.Abs(spData[nSize - 1]);
            phs = NMathFunctions.Arg(spData[nSize - 1]);

            int nPointsLSQ = (int)Math.Round(nSize * AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_PERCENT_MULT);
            if (nPointsLSQ > 2)
            {
                // Only the fixed EXTRAP_LSQ_CAP limits this fit; GetLSQCap applies at the low end
                // only.
                if (nPointsLSQ > AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP)
                {
                    nPointsLSQ = AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP;
                }

                DoubleMatrix n0 = new DoubleMatrix(nPointsLSQ, 1);
                DoubleVector nT = new DoubleVector(nPointsLSQ);
                DoubleVector nP = new DoubleVector(nPointsLSQ);


                for (int i = 0; i < nPointsLSQ; i++)
                {
                    n0[i, 0] = i - (nPointsLSQ - 1);
                    nT[i] = NMathFunctions.Abs(spData[nSize - nPointsLSQ + i]);
                    nP[i] = NMathFunctions.Arg(spData[nSize - nPointsLSQ + i]);
                }
                DoubleVector y1;
                unwrap(nP, out y1);

                DoubleLeastSquares r1 = new DoubleLeastSquares(n0, nT, true);
                mag = r1.X[0];
                deltaMag = r1.X[1];

                DoubleLeastSquares r2 = new DoubleLeastSquares(n0, y1, true);
                deltaPhs = r2.X[1];
            }

            int j = 1;
            for (int i = nSize; i < newSize; i++)
            {
                // j counts steps past the last point: slot nSize gets one step, slot nSize+1 two
                // steps, and so on up to newSize−1.
                double magOld = (mag + j * deltaMag);
                double phsOld = (phs + j * deltaPhs);
                holderData[i] = DoubleComplex.FromPolar(magOld, phsOld);
                j = j + 1;
            }


            return holderData;
        }

        /// <summary>
        /// Lays out newSize slots with spData at 100..nSize+99 and fills both ends by linear
        /// magnitude and phase extrapolation. The upper fit ends at spData[nSize−2], and its
        /// extension starts at slot 99+nSize, the slot of spData[nSize−1], so that sample is
        /// replaced by the first extrapolated value. The lower fit starts at spData[0]; slot i
        /// below it gets mag − (100−i)·slope, so slot 99 is one step below spData[0].
        /// </summary>
        private static DoubleComplexVector extrapolateBPData(int nSize, int newSize, DoubleComplexVector spData)
        {
            double mag;
            double phs;
            DoubleComplexVector holderData = new DoubleComplexVector(newSize);

            for (int i = 0; i < nSize; i++)
            {
                // Measured data offset by 100 slots to leave room for the lower extrapolation.
                holderData[i + 100] = spData[i];
            }

            // Upper two-point fallback, anchored at the second-to-last sample.
            double deltaMag = NMathFunctions.Abs(spData[nSize - 2]) - NMathFunctions.Abs(spData[nSize - 3]);
            double deltaPhs = NMathFunctions.Arg(spData[nSize - 2]) - NMathFunctions.Arg(spData[nSize - 3]);
            mag = NMathFunctions.Abs(spData[nSize - 2]);
            phs = NMathFunctions.Arg(spData[nSize - 2]);

            int nPointsLSQ = (int)Math.Round(nSize * AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_PERCENT_MULT);
            if (nPointsLSQ > 2)
            {
                if (nPointsLSQ > AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP)
                {
                    nPointsLSQ = AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP;
                }

                DoubleMatrix n0 = new DoubleMatrix(nPointsLSQ, 1);
                DoubleVector nT = new DoubleVector(nPointsLSQ);
                DoubleVector nP = new DoubleVector(nPointsLSQ);


                for (int i = 0; i < nPointsLSQ; i++)
                {
                    n0[i, 0] = i - (nPointsLSQ - 1);
                    // Fit window spData[nSize−1−L..nSize−2] for L fit points, with its last point
                    // at index 0.
                    nT[i] = NMathFunctions.Abs(spData[nSize - 1 - nPointsLSQ + i]);
                    nP[i] = NMathFunctions.Arg(spData[nSize - 1 - nPointsLSQ + i]);
                }
                DoubleVector y1;
                unwrap(nP, out y1);

                DoubleLeastSquares r1 = new DoubleLeastSquares(n0, nT, true);
                mag = r1.X[0];
                deltaMag = r1.X[1];

                DoubleLeastSquares r2 = new DoubleLeastSquares(n0, y1, true);
                deltaPhs = r2.X[1];
            }

            int j = 1;
            for (int i = (99 + nSize); i < newSize; i++)
            {
                double magOld = (mag + j * deltaMag);
                double phsOld = (phs + j * deltaPhs);
                holderData[i] = DoubleComplex.FromPolar(magOld, phsOld);
                j = j + 1;
            }

            // Lower fallback from the first two samples; the fit below reuses the already capped
            // nPointsLSQ.
            deltaMag = NMathFunctions.Abs(spData[1]) - NMathFunctions.Abs(spData[0]);
            deltaPhs = NMathFunctions.Arg(spData[1]) - NMathFunctions.Arg(spData[0]);
            mag = NMathFunctions.Abs(spData[0]);
            phs = NMathFunctions.Arg(spData[0]);

            if (nPointsLSQ > 2)
            {
                if (nPointsLSQ > AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP)
                {
                    nPointsLSQ = AC_MiddleTierPublic.MTConstants.EXTRAP_LSQ_CAP;
                }

                DoubleMatrix n0 = new DoubleMatrix(nPointsLSQ, 1);
                DoubleVector nT = new DoubleVector(nPointsLSQ);
                DoubleVector nP = new DoubleVector(nPointsLSQ);


                for (int i = 0; i < nPointsLSQ; i++)
                {
                    n0[i, 0] = i;
                    nT[i] = NMathFunctions.Abs(spData[i]);
                    nP[i] = NMathFunctions.Arg(spData[i]);
                }
                DoubleVector y1;
                unwrap(nP, out y1);

                DoubleLeastSquares r1 = new DoubleLeastSquares(n0, nT, true);
                mag = r1.X[0];
                deltaMag = r1.X[1];

                DoubleLeastSquares r2 = new DoubleLeastSquares(n0, y1, true);
                deltaPhs = r2.X[1];
            }


            j = 100;
            // j counts from 100 down to 1, so slot 0 is the farthest extrapolated bin and slot 99
            // the nearest.
            for (int i = 0; i < 100; i++)
            {
                double magOld = (mag - j * deltaMag);
                double phsOld = (phs - j * deltaPhs);
                holderData[i] = DoubleComplex.FromPolar(magOld, phsOld);
                j = j - 1;
            }

            return holderData;
        }

        #endregion

        /// <summary>
        /// All ones, which already average 1.
        /// </summary>
        private static DoubleVector rectWindowUA(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);

            for (int i = 0; i < nSize; i++)
            {
                win[i] = (double)1.0;
            }
            return win;
        }
        /// <summary>
        /// All-ones list; the UnitArea flag changes nothing because the values already sum to
        /// nSize.
        /// </summary>
        private static void rectWindowUA(int nSize, List<double> window, bool UnitArea)
        {
            window.Clear();

            for (int i = 0; i < nSize; i++)
            {
                window.Add((double)1.0);
            }
        }

        /// <summary>
        /// Raised-cosine window a0 − a1·cos(2πi/(nSize−1)) with a0 + a1 = 1, so the end samples are
        /// a0 − a1 and the centre of an odd-length window is 1. It is then scaled to sum nSize.
        /// Example: nSize = 3 gives raw values 0.08696, 1, 0.08696 (sum 1.17392), which become
        /// 0.2222, 2.5556, 0.2222.
        /// </summary>
        private static DoubleVector nominalWindowUA(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.54348;
            const double a1 = 1 - a0;

            double wsum = (double)0.0;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1));
                wsum = wsum + win[i];
            }

            win = win * nSize / wsum;

            return win;
        }
        /// <summary>
        /// List form of nominalWindowUA; the rescale to average 1 happens only when UnitArea is
        /// set.
        /// </summary>
        private static void nominalWindowUA(int nSize, List<double> window, bool UnitArea)
        {
            window.Clear();

            const double a0 = 0.54348;
            const double a1 = 1 - a0;

            double wsum = 0.0;
            double winVal = 0.0;

            for (int i = 0; i < nSize; i++)
            {
                winVal = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1));
                window.Add(winVal);
                wsum = wsum + winVal;
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, wsum);
            }
        }

        /// <summary>
        /// Rescales the first nSize entries by nSize/wsum so they average 1; wsum must be the sum
        /// of exactly those entries.
        /// </summary>
        private static void UnitAreaFunction(int nSize, List<double> window, double wsum)
        {
            for (int i = 0; i < nSize; i++)
            {
                window[i] = window[i] * nSize / wsum;
            }
        }

        /// <summary>
        /// Three-term cosine window a0 − a1·cos(2πi/(n−1)) + a2·cos(4πi/(n−1)). Its end samples are
        /// 0.42 − 0.5 + 0.08 = 0, and the result is scaled to sum nSize.
        /// </summary>
        private static DoubleVector lowWindowUA(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.42; // This does not really matter as the window will be 
            const double a1 = 0.5; // normalized below, but it looks good to have it sum to 1.
            const double a2 = 0.08;

            double wsum = (double)0.0;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1));
                wsum = wsum + win[i];
            }

            win = win * nSize / wsum;

            return win;
        }
        /// <summary>
        /// List form of lowWindowUA, rescaled only when UnitArea is set.
        /// </summary>
        private static void lowWindowUA(int nSize, List<double> window, bool UnitArea)
        {
            window.Clear();

            const double a0 = 0.42; // This does not really matter as the window will be 
            const double a1 = 0.5; // normalized below, but it looks good to have it sum to 1.
            const double a2 = 0.08;

            double wsum = 0.0;
            double winVal = 0.0;

            for (int i = 0; i < nSize; i++)
            {
                winVal = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1));
                window.Add(winVal);
                wsum = wsum + winVal;
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, wsum);
            }
        }

        /// <summary>
        /// Four-term cosine window whose end samples are 0.35875 − 0.48829 + 0.14128 − 0.01168 =
        /// 0.00006, scaled to sum nSize.
        /// </summary>
        private static DoubleVector minWindowUA(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.35875; // This does not really matter as the window will be 
            const double a1 = 0.48829; // normalized below, but it looks good to have it sum to 1.
            const double a2 = 0.14128;
            const double a3 = 0.01168;

            double wsum = (double)0.0;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1)) - a3 * Math.Cos(3 * TWO_PI * (i) / (nSize - 1));
                wsum = wsum + win[i];
            }

            win = win * nSize / wsum;

            return win;
        }
        /// <summary>
        /// List form of minWindowUA, rescaled only when UnitArea is set.
        /// </summary>
        private static void minWindowUA(int nSize, List<double> window, bool UnitArea)
        {
            window.Clear();

            const double a0 = 0.35875; // This does not really matter as the window will be 
            const double a1 = 0.48829; // normalized below, but it looks good to have it sum to 1.
            const double a2 = 0.14128;
            const double a3 = 0.01168;

            double wsum = 0.0;
            double winVal = 0.0;

            for (int i = 0; i < nSize; i++)
            {
                winVal = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1)) - a3 * Math.Cos(3 * TWO_PI * (i) / (nSize - 1));
                window.Add(winVal);
                wsum = wsum + winVal;
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, wsum);
            }
        }

        /// <summary>
        /// Unscaled window forms follow; the gate builders and impedance tapers use them as they
        /// come, and the gate is peak-normalized after its transform.
        /// </summary>
        private static DoubleVector rectWindow(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);

            for (int i = 0; i < nSize; i++)
            {
                win[i] = (double)1.0;
            }
            return win;
        }

        /// <summary>
        /// Raised cosine with its end samples at a0 − a1 and centre 1 for odd lengths, without
        /// rescaling.
        /// </summary>
        private static DoubleVector nominalWindow(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.54348;
            const double a1 = 1 - a0;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1));
            }

            return win;
        }

        /// <summary>
        /// Three-term cosine window without rescaling; end samples are 0.
        /// </summary>
        private static DoubleVector lowWindow(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.42;
            const double a1 = 0.5;
            const double a2 = 0.08;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1));
            }

            return win;
        }

        /// <summary>
        /// Four-term cosine window without rescaling; end samples are 0.00006.
        /// </summary>
        private static DoubleVector minWindow(int nSize)
        {
            DoubleVector win = new DoubleVector(nSize);
            const double a0 = 0.35875;
            const double a1 = 0.48829;
            const double a2 = 0.14128;
            const double a3 = 0.01168;

            for (int i = 0; i < nSize; i++)
            {
                win[i] = a0 - a1 * Math.Cos(TWO_PI * (i) / (nSize - 1)) + a2 * Math.Cos(2 * TWO_PI * (i) / (nSize - 1)) - a3 * Math.Cos(3 * TWO_PI * (i) / (nSize - 1));
            }
            return win;
        }

        /// <summary>
        /// Dolph–Chebyshev window by direct cosine series for nSize points. alpha = 10^(gamma/20)
        /// sets the main-lobe to sidelobe ratio, and w1 holds the Chebyshev pattern sampled at p =
        /// (nSize+1)/2 angles. Each of the first p samples is a cosine sum over them, and later
        /// samples mirror earlier ones. Values below 1e-8 are raised to 1e-8, and the window is
        /// scaled so its middle sample nSize/2 is 1.
        /// </summary>
        public static DoubleVector DolphWindow_original(int nSize, double gamma)
        {
            // The series is built on nSize+2 points. Example: nSize = 5 gives N = 7, M = 6 and p =
            // 3, so samples 0–2 are computed and samples 3 and 4 copy samples 1 and 0.
            int N = nSize + 2;
            int M = N - 1;
            int p = M / 2;
            double DM = M;
            double weps = 1 / (double)N;
            double zpi = Math.PI * weps;
            double z2pi = 2 * zpi;
            double z2 = 2 * weps;
            double alpha = Math.Pow((double)10, gamma / 20);
            double beta = alpha * weps;
            double a0 = SpecialFunction.acosh(alpha);
            double x0 = Math.Cosh(a0 / DM);

            DoubleVector w1 = new DoubleVector(p + 1);
            w1[0] = 1;

            for (int I = 1; I <= p; I++)
            {
                double AI = I * zpi;
                double AN = x0 * Math.Cos(AI);
                double WWW = 0;

                // Chebyshev polynomial of degree M at AN: cos(M·acos AN) inside [−1, 1] and
                // cosh(M·acosh AN) outside.
                if (Math.Abs(AN) < 1.0)
                {
                    double VV;
                    VV = Math.Acos(AN);
                    WWW = Math.Cos(DM * VV);
                }
                else
                {
                    double VMX;
                    VMX = SpecialFunction.acosh(AN);
                    WWW = Math.Cosh(DM * VMX);
                }
                w1[I] = z2 * WWW;
            }

            DoubleVector win = new DoubleVector(nSize);
            const double upperBound = 0.00000001;
            int j;
            for (j = 0; j < nSize; j++)
            {
                double ee;
                if (j < p)
                {
                    ee = beta;
                    double FF = (j + 1 - (0.5 * DM)) * z2pi;

                    for (int i = 1; i <= p; i++)
                    {
                        double GG = Math.Cos(i * FF);
                        double HH = w1[i] * GG;
                        ee = ee + HH;
                    }
                    ee = Math.Abs(ee);
                    // Floor of 1e-8 after taking the magnitude, so no sample is zero or negative.
                    if (ee < upperBound)
                    {
                        ee = upperBound;
                    }
                }
                else
                {
                    ee = win[nSize - j - 1];
                }
                win[j] = ee;
            }
            // Scales so the middle sample nSize/2 becomes 1.
            double a = 1 / win[nSize / 2];
            win = win * a;

            return win;
        }

        /// <summary>
        /// Dolph–Chebyshev window by frequency sampling, used above 3500 points. The Chebyshev
        /// polynomial of degree order/2 is sampled on an odd grid of temp2 points and transformed.
        /// The real result, divided by its first output, is laid out symmetrically about index a−1,
        /// so w[a−1] is 1. The window is w[1..nSize].
        /// </summary>
        public static DoubleVector DolphWindow_Fast(int nSize, double gamma)
        {
            DoubleVector win = new DoubleVector(nSize);

            double amp = Math.Pow(10, -gamma / 20);
            // The grid is forced odd. Example: nSize = 4000 gives temp2 = 4002, raised to 4003,
            // then a = 2002 and order = 4002; nSize = 4001 gives 4003 unchanged.
            int temp2 = nSize + 2; // length(nSize+2);

            int someQRTNum = temp2 % 2;
            if (someQRTNum != 1)
            {
                someQRTNum = 1;
                temp2 = temp2 + 1;
            }

            DoubleVector w = new DoubleVector(temp2);

            int a = (temp2 + 1) / 2;
            int tst = temp2 / 2;

            int order = temp2 - 1;

            double acParm = SpecialFunction.acosh((1 + amp) / amp);

            double chbPoles = Math.Cosh(acParm / order);

            // fmCalc and zTempPole fix the mapping coefficients fDiv1 and fDiv2; at grid angle 0
            // the polynomial argument is fDiv1 + fDiv2 = zTempPole.
            double fmCalc = Math.Acos(1 / chbPoles) / Math.PI;

            double zTempPole = (3 - Math.Cos(2 * Math.PI * fmCalc)) / (1 + Math.Cos(2 * (Math.PI) * fmCalc));

            double fDiv1 = (1 + zTempPole) / 2.0;
            double fDiv2 = (zTempPole - 1) / 2.0;

            // chbPoles is reused from here as the polynomial degree order/2.
            chbPoles = order / 2.0;

            DoubleVector arg = new DoubleVector(temp2, 0, 1);

            DoubleVector pi2 = new DoubleVector(temp2, 0.0);

            DoubleVector holderVector = arg / temp2;

            double divFctr = 2 * Math.PI;

            // Each grid angle maps to the polynomial argument z = fDiv1·cos(2πk/temp2) + fDiv2;
            // angFlag marks |z| > 1, where the cosh form applies.
            DoubleVector zInput = fDiv1 * NMathFunctions.Cos(divFctr * holderVector) + fDiv2;

            DoubleVector angFlag = new DoubleVector(temp2);

            for (int i = 0; i < temp2; i++)
            {
                if (Math.Abs(zInput[i]) > 1.0)
                {
                    angFlag[i] = 1.0;
                }
                else
                {
                    angFlag[i] = 0.0;
                }
            }

            DoubleComplex zM1i2 = new DoubleComplex(0, 1);
            DoubleComplex zM2ix4 = new DoubleComplex(0, 2 * Math.PI / temp2);
            DoubleComplex zck2 = new DoubleComplex();
            DoubleComplex zckat1 = new DoubleComplex();
            DoubleComplex zckat2 = new DoubleComplex();

            DoubleComplexVector vInput = new DoubleComplexVector(temp2);
            DoubleComplexVector zOutput = new DoubleComplexVector(temp2);

            DoubleComplexVector zInput2 = new DoubleComplexVector(zInput, pi2);

            for (int k = 0; k < temp2; k++)
            {
                DoubleComplex HolderComplex;
                DoubleComplex HolderComplex2;

                // Exactly one of the two terms survives per point: angFlag selects cosh(n·acosh z)
                // outside [−1, 1] and its complement selects cos(n·acos z) inside, with n =
                // order/2.
                HolderComplex = NMathFunctions.Log(zInput2[k] + NMathFunctions.Sqrt(zInput2[k] * zInput2[k] - 1));
                zck2 = angFlag[k] * NMathFunctions.Cosh(chbPoles * HolderComplex);

                HolderComplex = new DoubleComplex(zInput[k], 0);
                HolderComplex2 = HolderComplex + zM1i2 * NMathFunctions.Sqrt(1 - zInput2[k] * zInput2[k]);

                HolderComplex = -zM1i2 * NMathFunctions.Log(HolderComplex2);
                zckat2 = NMathFunctions.Cos(chbPoles * HolderComplex);
                zckat1 = (1 - angFlag[k]);
                vInput[k] = amp * (zck2 + (zckat1 * zckat2));
            }
            zM2ix4 = NMathFunctions.Exp(zM2ix4);

            // Transform over temp2 points with ratio e^{j2π/temp2} and start 1, a full-circle
            // discrete Fourier sum.
            Transforms.czt(vInput, zOutput, temp2, zM2ix4, 1.0);

            double holderDob1 = NMathFunctions.Real(zOutput[0]);
            int j;
            // Outputs 0..a−1 fill w outward from the centre in both directions, so w is symmetric
            // about a−1.
            for (j = 0; j < a; j++)
            {
                w[a - 1 + j] = NMathFunctions.Real(zOutput[j]) / holderDob1;
            }

            for (j = 0; j < a - 1; j++)
            {
                w[a - 1 - j] = NMathFunctions.Real(zOutput[j]) / holderDob1;
            }

            // The window drops w[0] and takes the next nSize values.
            for (j = 0; j < nSize; j++)
            {
                win[j] = w[j + 1];
            }

            return win;
        }
        /// <summary>
        /// Chooses the series form up to 3500 points and the frequency-sampling form above, writing
        /// into the caller's list.
        /// </summary>
        public static void DolphWindowUA(int nSize, List<double> window, double gamma, bool UnitArea)
        {
            if (nSize > 3500)
            {
                DolphWindow_Fast(nSize, window, gamma, UnitArea);
            }
            else
            {
                DolphWindow_original(nSize, window, gamma, UnitArea);
            }
        }

        /// <summary>
        /// List form of DolphWindow_original: same series, mirroring and 1e-8 floor, middle sample
        /// scaled to 1, then optionally rescaled to average 1.
        /// </summary>
        private static void DolphWindow_original(int nSize, List<double> window,
            double gamma, bool UnitArea)
        {
            int N = nSize + 2;
            int M = N - 1;
            int p = M / 2;
            double DM = M;
            double weps = 1.0 / (double)N;
            double zpi = Math.PI * weps;
            double z2pi = 2.0 * zpi;
            double z2 = 2 * weps;
            double alpha = Math.Pow(10.0, gamma / 20.0);
            double beta = alpha * weps;
            double a0 = SpecialFunction.acosh(alpha);
            double x0 = Math.Cosh(a0 / DM);

            DoubleVector w1 = new DoubleVector(p + 1);
            w1[0] = 1.0;

            for (int I = 1; I <= p; I++)
            {
                double AI = I * zpi;
                double AN = x0 * Math.Cos(AI);
                double WWW = 0.0;
                if (Math.Abs(AN) < 1.0)
                {
                    double VV;
                    VV = Math.Acos(AN);
                    WWW = Math.Cos(DM * VV);
                }
                else
                {
                    double VMX;
                    VMX = SpecialFunction.acosh(AN);
                    WWW = Math.Cosh(DM * VMX);
                }
                w1[I] = z2 * WWW;
            }

            window.Clear();

            const double upperBound = 0.00000001;
            int j;
            for (j = 0; j < nSize; j++)
            {
                double ee;
                if (j < p)
                {
                    ee = beta;
                    double FF = (j + 1 - (0.5 * DM)) * z2pi;
                    for (int i = 1; i <= p; i++)
                    {
                        double GG = Math.Cos(i * FF);
                        double HH = w1[i] * GG;
                        ee = ee + HH;
                    }
                    ee = Math.Abs(ee);
                    if (ee < upperBound)
                    {
                        ee = upperBound;
                    }
                }
                else
                {
                    // The mirror reads from the list built so far; index nSize−1−j is already
                    // filled whenever j ≥ p.
                    ee = window[nSize - 1 - j];
                }
                window.Add(ee);
            }
            // Scale factor taken from the middle entry; the loop below also totals the scaled
            // values for the optional unit-area step.
            double a = 1 / window[nSize / 2];

            double summ = 0;
            for (int i = 0; i < nSize; i++)
            {
                window[i] = window[i] * a;
                summ = summ + window[i];
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, summ);
            }
        }

        /// <summary>
        /// List form of DolphWindow_Fast; without UnitArea the values keep the scale set by the
        /// first transform output.
        /// </summary>
        private static void DolphWindow_Fast(int nSize, List<double> window,
            double gamma, bool UnitArea)
        {
            double amp = Math.Pow(10, -gamma / 20);
            int temp2 = nSize + 2; // length(nSize+2);

            int someQRTNum = temp2 % 2;
            if (someQRTNum != 1)
            {
                someQRTNum = 1;
                temp2 = temp2 + 1;
            }

            DoubleVector w = new DoubleVector(temp2);

            int a = (temp2 + 1) / 2;
            int tst = temp2 / 2;

            int order = temp2 - 1;

            double acParm = SpecialFunction.acosh((1 + amp) / amp);

            double chbPoles = Math.Cosh(acParm / order);

            double fmCalc = Math.Acos(1 / chbPoles) / Math.PI;

            double zTempPole = (3 - Math.Cos(2 * Math.PI * fmCalc)) / (1 + Math.Cos(2 * (Math.PI) * fmCalc));

            double fDiv1 = (1 + zTempPole) / 2.0;
            double fDiv2 = (zTempPole - 1) / 2.0;

            chbPoles = order / 2.0;

            DoubleVector arg = new DoubleVector(temp2, 0, 1);

            DoubleVector pi2 = new DoubleVector(temp2, 0.0);

            DoubleVector holderVector = arg / temp2;

            double divFctr = 2 * Math.PI;

            DoubleVector zInput = fDiv1 * NMathFunctions.Cos(divFctr * holderVector) + fDiv2;

            DoubleVector angFlag = new DoubleVector(temp2);

            for (int i = 0; i < temp2; i++)
            {
                if (Math.Abs(zInput[i]) > 1.0)
                {
                    angFlag[i] = 1.0;
                }
                else
                {
                    angFlag[i] = 0.0;
                }
            }

            DoubleComplex zM1i2 = new DoubleComplex(0, 1);
            DoubleComplex zM2ix4 = new DoubleComplex(0, 2 * Math.PI / temp2);
            DoubleComplex zck2 = new DoubleComplex();
            DoubleComplex zckat1 = new DoubleComplex();
            DoubleComplex zckat2 = new DoubleComplex();

            DoubleComplexVector vInput = new DoubleComplexVector(temp2);
            DoubleComplexVector zOutput = new DoubleComplexVector(temp2);

            DoubleComplexVector zInput2 = new DoubleComplexVector(zInput, pi2);

            for (int k = 0; k < temp2; k++)
            {
                DoubleComplex HolderComplex;
                DoubleComplex HolderComplex2;

                HolderComplex = NMathFunctions.Log(zInput2[k] + NMathFunctions.Sqrt(zInput2[k] * zInput2[k] - 1));
                zck2 = angFlag[k] * NMathFunctions.Cosh(chbPoles * HolderComplex);

                HolderComplex = new DoubleComplex(zInput[k], 0);
                HolderComplex2 = HolderComplex + zM1i2 * NMathFunctions.Sqrt(1 - zInput2[k] * zInput2[k]);

                HolderComplex = -zM1i2 * NMathFunctions.Log(HolderComplex2);
                zckat2 = NMathFunctions.Cos(chbPoles * HolderComplex);
                zckat1 = (1 - angFlag[k]);
                vInput[k] = amp * (zck2 + (zckat1 * zckat2));
            }
            zM2ix4 = NMathFunctions.Exp(zM2ix4);

            double holderDob3;

            Transforms.czt(vInput, zOutput, temp2, zM2ix4, 1.0);

            double holderDob1 = NMathFunctions.Real(zOutput[0]);

            for (int j = 0; j < a; j++)
            {
                holderDob3 = NMathFunctions.Real(zOutput[j]);
                holderDob3 = holderDob3 / holderDob1;
                w[a - 1 + j] = holderDob3;
            }
            for (int j = 0; j < a - 1; j++)
            {
                holderDob3 = NMathFunctions.Real(zOutput[j]);
                holderDob3 = holderDob3 / holderDob1;
                w[a - 1 - j] = holderDob3;
            }

            window.Clear();
            double WindowArea = 0.0;
            double holdHolder = 0.0;
            for (int i = 0; i < nSize; i++)
            {
                holdHolder = w[i + 1];
                window.Add(holdHolder);
                WindowArea += holdHolder;
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, WindowArea);
            }
        }

        /// <summary>
        /// Dolph window rescaled to average 1, i.e. sum nSize.
        /// </summary>
        public static DoubleVector DolphWindowUA(int nSize, double gamma)
        {
            DoubleVector win = DolphWindow(nSize, gamma);
            double wsum = NMathFunctions.Sum(win);

            win = win * nSize / wsum;
            return win;
        }

        /// <summary>
        /// Same 3500-point switch between the two Dolph forms, without rescaling.
        /// </summary>
        public static DoubleVector DolphWindow(int nSize, double gamma)
        {
            DoubleVector win = null;

            if (nSize > 3500)
            {
                win = DolphWindow_Fast(nSize, gamma);
            }
            else
            {
                win = DolphWindow_original(nSize, gamma);
            }

            return win;
        }

        /// <summary>
        /// Kaiser window w(n) = I0(β·√(1−t²))/I0(β), with t = (n−M)/M running from −1 to 1, so the
        /// centre is 1 and the ends are 1/I0(β). Above β = 600 the ratio comes from the
        /// large-argument form of I0: (8β + 1/x)/(8β + 1) · e^{β(x−1)}/√x. That form also gives
        /// exactly 1 at the centre. The window is optionally rescaled to average 1.
        /// </summary>
        public static void KaiserWindowUA(int nSize, List<double> window, double beta, bool UnitArea)
        {
            int N = nSize;
            double M = (N - 1) / 2.0;

            double IB_arg = 1 / SpecialFunction.besseli0(beta);
            // Lower bound for x in the large-β branch, so 1/x and 1/√x stay finite at the window
            // ends.
            double nThresh = 1 / (M * M);
            window.Clear();

            double wsum = 0;
            for (int n = 0; n < N; n++)
            {
                double t = (n - M) / M;
                double tt = 1 - t * t;

                // Rounding can make 1 − t² slightly negative at the ends; it is clamped to 0
                // before the square root.
                if (tt < 0)
                {
                    tt = 0;
                }

                double x = Math.Sqrt(tt);
                double Ax = 0;

                // Example: β = 0 gives I0(0)/I0(0) = 1 at every sample, a rectangular window.
                if (beta <= 600)
                {
                    double y = beta * x;
                    double I0_y = SpecialFunction.besseli0(y);
                    Ax = I0_y * IB_arg;
                }
                else
                {
                    if (x < nThresh)
                    {
                        x = nThresh;
                    }
                    // CPIK from HP paper
                    double HP_CPIK = (8.0 * beta + (1.0 / x)) / (8.0 * beta + 1);
                    // I0(Bx)/I0(B) from HP paper
                    double HP_IOBIOB = (Math.Exp(beta * (x - 1)) / Math.Sqrt(x));
                    // Answer
                    Ax = HP_CPIK * HP_IOBIOB;
                }

                window.Add(Ax);
                wsum += Ax;
            }

            if (UnitArea)
            {
                UnitAreaFunction(nSize, window, wsum);
            }
        }

        /// <summary>
        /// Vector form of the same Kaiser formula without rescaling; also used for Kaiser gate
        /// shapes and the step-response window area.
        /// </summary>
        public static DoubleVector KaiserWindow(int nSize, double beta)
        {
            int N = nSize;
            double M = (N - 1) / 2.0;

            double IB_arg = 1 / SpecialFunction.besseli0(beta);
            double nThresh = 1 / (M * M);
            DoubleVector win = new DoubleVector(nSize);

            for (int n = 0; n < N; n++)
            {
                double t = (n - M) / M;
                double tt = 1 - t * t;
                if (tt < 0)
                {
                    tt = 0;
                }
                double x = Math.Sqrt(tt);
                double Ax = 0;

                if (beta <= 600)
                {
                    double y = beta * x;
                    double I0_y = SpecialFunction.besseli0(y);
                    Ax = I0_y * IB_arg;
                }
                else
                {
                    if (x < nThresh)
                    {
                        x = nThresh;
                    }
                    // CPIK from HP paper
                    double HP_CPIK = (8.0 * beta + (1.0 / x)) / (8.0 * beta + 1);
                    // I0(Bx)/I0(B) from HP paper
                    double HP_IOBIOB = (Math.Exp(beta * (x - 1)) / Math.Sqrt(x));
                    // Answer
                    Ax = HP_CPIK * HP_IOBIOB;
                }
                win[n] = Ax;
            }

            return win;
        }

        /// <summary>
        /// Kaiser window rescaled to average 1.
        /// </summary>
        public static DoubleVector KaiserWindowUA(int nSize, double beta)
        {
            DoubleVector win = KaiserWindow(nSize, beta);
            double wsum = NMathFunctions.Sum(win);

            win = win * nSize / wsum;

            return win;
        }

        #region [ Gate Creation routines ]

        /// <summary>
        /// Builds the low-pass gate. m = 2·freqPoints+401 Fourier coefficients of an ideal pass
        /// band, whose width follows the gate span, are tapered by the gate shape. They are
        /// transformed to 2·freqPoints+1 samples across startRange to stopRange, and the magnitudes
        /// are normalized so the largest is 1. The first tdPoints samples of the gate-impedance
        /// term are returned alongside.
        /// </summary>
        private double[] createGate(int freqPoints, double[] freq, double startRange, double stopRange, double startGate, double stopGate,
            bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out DoubleComplexVector gateImped, ITimeDomainGate gateSetup)
        {

            int firPoints = 200;
            int tdPoints = (2 * freqPoints + 1);

            // Floor(x + 0.5) of a whole number leaves it unchanged, so m = 2·freqPoints+401.
            int m = Convert.ToInt32(Math.Floor(2.0 * (double)freqPoints + 401 + 0.5));

            //gate = zeros(tdPoints,1);
            double[] gate = new double[tdPoints];


            double dfreq = freq[1] - freq[0];

            // Make sure these limit checks are done here as NOT calling CalData_LPFGate, but we need to call it
            double range = stopRange - startRange;
            // Gate limits are clamped into the displayed range before any use.
            if (startGate < startRange)
            {
                startGate = startRange;
            }
            if (stopGate > stopRange)
            {
                stopGate = stopRange;
            }

            double middleGate = startRange;
            double centerGate = (startGate + stopGate) / 2.0;
            double gateSpanSec = stopGate - startGate;

            double m1 = 1.0 / dfreq;

            int gatePoints = m;
            double cztGateStart;
            double cztGateStop;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out cztGateStart, out cztGateStop);

            const double m2 = 1.0f;

            // Pass band centred on angle π with width 2π·gateSpanSec·dfreq (m2 is 1). Example: a 2
            // ns gate with dfreq = 10 MHz gives width 0.04π, so the kk = 0 coefficient is 0.04.
            double omegaAve = (Math.PI) - (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;
            double omegaStop = (Math.PI) + (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;

            DoubleComplexVector gdata = new DoubleComplexVector(m);

            int cnt;
            for (cnt = 0; cnt < m; cnt++)
            {
                // kk runs upward from 1 − floor((m−1)/2), so kk = 0 falls at cnt = floor((m−1)/2)
                // − 1. Non-zero kk use (sin(kk·ωstop) − sin(kk·ωave))/(kk·π), and kk = 0 uses the
                // band width over π.
                int kk = Convert.ToInt32((cnt + 1 - (Math.Floor((double)(((double)(m - 1)) / 2)))));

                double ajx;
                if (kk == 0)
                {
                    ajx = (omegaStop - omegaAve) / Math.PI;
                }
                else
                {
                    ajx = (Math.Sin(kk * omegaStop) - Math.Sin(kk * omegaAve)) / (kk * Math.PI);
                }

                double ajy = 0.0;
                gdata[cnt] = new DoubleComplex(ajx, ajy);
            }


            DoubleVector hld;

            // Taper by the gate shape; Dolph and Kaiser use the gate parameters, and unknown
            // shapes use the nominal window.
            switch (gateWindowType)
            {
                case TDGateShapeEnum.Minimum:
                    hld = minWindow(m);
                    break;
                case TDGateShapeEnum.Nominal:
                    hld = nominalWindow(m);
                    break;
                case TDGateShapeEnum.Low:
                    hld = lowWindow(m);
                    break;
                case TDGateShapeEnum.Rectangular:
                    hld = rectWindow(m);
                    break;
                case TDGateShapeEnum.DolphCheby:
                    hld = DolphWindow(m, this.m_DolphGammaGate);
                    break;
                case TDGateShapeEnum.Kaiser:
                    hld = KaiserWindow(m, this.m_KaiserBetaGate);
                    break;
                default:
                    hld = nominalWindow(m);
                    break;
            }

            gdata = gdata * hld;

            m = tdPoints;
            // Start time is half the repeat period (0.5·m1) plus startRange minus the gate centre;
            // step range/tdPoints gives one sample per displayed time point.
            double fstart = 0.5 * m1 + middleGate - centerGate;
            double ddf = range / m;
            double ddt = TWO_PI * dfreq;
            // Re-reference to the most negative mirrored frequency, −freq[freqPoints−1].
            double freqStart = -TWO_PI * freq[freqPoints - 1];

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);

            DoubleComplex re_exp;
            DoubleComplexVector ar = new DoubleComplexVector(m);

            // Chirp-z of the gatePoints coefficients into tdPoints time samples.
            Transforms.czt(gdata, ar, m, gatePoints, pfac, winfac);
            double g;

            for (int i = 0; i < tdPoints; i++)
            {
                re_exp = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                re_exp = re_exp / tdPoints;
                ar[i] = ar[i] * re_exp;
            }
            // g is the largest magnitude, so dividing by it makes the gate peak at 1 and cancels
            // the 1/tdPoints scale applied above; only magnitudes are kept.
            g = NMathFunctions.MaxValue(NMathFunctions.Abs(ar));

            for (int i = 0; i < tdPoints; i++)
            {
                ar[i] = ar[i] / g;
                gate[i] = Convert.ToDouble(NMathFunctions.Abs(ar[i]));
            }


            DoubleComplexVector gateImpedLocal = new DoubleComplexVector(gatePoints);
            // Impedance term over gatePoints samples with 200 padding bins on each side of the
            // mirrored spectrum, then cut to tdPoints.
            gateImpedLocal = createGateImpedLowpass(freqPoints, ref freq, tdPoints, firPoints, gatePoints, windowType, startGate, stopGate, cztGateStart, cztGateStop, gateSetup);

            DoubleComplexVector gateImpedativeReturn = new DoubleComplexVector(tdPoints);
            for (int i = 0; i < tdPoints; i++)
            {
                gateImpedativeReturn[i] = gateImpedLocal[i];
            }
            gateImped = gateImpedativeReturn;

            return gate;
        }



        /// <summary>
        /// Band-pass gate. The same pass-band coefficients over m = freqPoints+199 points are
        /// transformed to freqPoints−1 samples with step range/(tdPoints−1) and no frequency
        /// re-reference, then peak-normalized to 1. The impedance term uses 100 padding bins.
        /// </summary>
        private double[] createGateBP(int freqPoints, double[] freq, double startRange, double stopRange, double startGate, double stopGate,
            bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out DoubleComplexVector gateImped, ITimeDomainGate gateSetup)
        {
            int firPoints = 100;
            int tdPoints = (freqPoints - 1);

            int m = Convert.ToInt32(Math.Floor((double)(freqPoints) + 199 + 0.5));

            //gate = zeros(tdPoints,1);
            double[] gate = new double[tdPoints];


            double dfreq = freq[1] - freq[0];

            // Make sure these limit checks are done here as NOT calling CalData_LPFGate, but we need to call it
            double range = stopRange - startRange;
            if (startGate < startRange)
            {
                startGate = startRange;
            }
            if (stopGate > stopRange)
            {
                stopGate = stopRange;
            }

            // middleGate is just startRange; the start time combines it with half the repeat
            // period and the gate centre, as in createGate.
            double middleGate = startRange;
            double centerGate = (startGate + stopGate) / 2.0;
            double gateSpanSec = stopGate - startGate;


            double m1 = 1.0 / dfreq;

            int gatePoints = m;
            double cztGateStart;
            double cztGateStop;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out cztGateStart, out cztGateStop);

            const double m2 = 1.0f;

            double omegaAve = (Math.PI) - (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;
            double omegaStop = (Math.PI) + (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;

            int o;

            DoubleComplexVector hp_gdata = new DoubleComplexVector(m);

            for (o = 0; o < m; o++)
            {
                int k = Convert.ToInt32((o + 1 - (Math.Floor((double)(((double)(m - 1)) / 2)))));
                double ajx;

                if (k == 0)
                {
                    ajx = (omegaStop - omegaAve) / Math.PI;
                }
                else
                {
                    ajx = (Math.Sin(k * omegaStop) - Math.Sin(k * omegaAve)) / (k * Math.PI);
                }
                double ajy = 0.0;
                hp_gdata[o] = new DoubleComplex(ajx, ajy);
            }


            DoubleVector hld;
            switch (gateWindowType)
            {
                case TDGateShapeEnum.Minimum:
                    hld = minWindow(m);
                    break;
                case TDGateShapeEnum.Nominal:
                    hld = nominalWindow(m);
                    break;
                case TDGateShapeEnum.Low:
                    hld = lowWindow(m);
                    break;
                case TDGateShapeEnum.Rectangular:
                    hld = rectWindow(m);
                    break;
                case TDGateShapeEnum.DolphCheby:
                    hld = DolphWindow(m, this.m_DolphGammaGate);
                    break;
                case TDGateShapeEnum.Kaiser:
                    hld = KaiserWindow(m, this.m_KaiserBetaGate);
                    break;
                default:
                    hld = nominalWindow(m);
                    break;
            }

            hp_gdata = hp_gdata * hld;

            m = tdPoints;
            double fstart = 0.5 * m1 + middleGate - centerGate;
            double ddf = range / (m - 1);
            double ddt = TWO_PI * dfreq;
            // freqStart 0 makes the re-reference factor just 1/tdPoints, which the peak
            // normalization then cancels.
            double freqStart = 0;

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);

            DoubleComplex re_exp;
            DoubleComplexVector ar = new DoubleComplexVector(m);

            Transforms.czt(hp_gdata, ar, m, gatePoints, pfac, winfac);
            double g;

            for (int i = 0; i < tdPoints; i++)
            {
                re_exp = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                re_exp = re_exp / tdPoints;
                ar[i] = ar[i] * re_exp;
            }

            g = NMathFunctions.MaxValue(NMathFunctions.Abs(ar));

            for (int i = 0; i < tdPoints; i++)
            {
                ar[i] = ar[i] / g;
                gate[i] = Convert.ToDouble(NMathFunctions.Abs(ar[i]));
            }


            DoubleComplexVector gateImpedLocal = new DoubleComplexVector(gatePoints);
            // Impedance term over gatePoints samples with 100 padding bins below the measured
            // points, cut to tdPoints.
            gateImpedLocal = createGateImpedBandpass(freqPoints, ref freq, tdPoints, firPoints, gatePoints, windowType, startGate, stopGate, cztGateStart, cztGateStop, gateSetup);

            DoubleComplexVector gateImpedativeReturn = new DoubleComplexVector(tdPoints);
            for (int i = 0; i < tdPoints; i++)
            {
                gateImpedativeReturn[i] = gateImpedLocal[i];
            }

            gateImped = gateImpedativeReturn;

            return gate;
        }

        /// <summary>
        /// Gate for calcLPFGT_Fast: m = 2·freqPoints+401 samples across the widened span from
        /// cztGateStartStop rather than the displayed range, sized to match the m time samples of
        /// the gated transform. Limits are first clamped into startRange to stopRange.
        /// </summary>
        private double[] createGate_ext(int freqPoints, double[] freq, double startRange, double stopRange, double startGate, double stopGate,
            bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType, out DoubleComplexVector gateImped, ITimeDomainGate gateSetup)
        {

            int firPoints = 200;

            int tdPoints = 2 * freqPoints + 1;

            int m = Convert.ToInt32(Math.Floor((double)(2 * freqPoints + 401) + 0.5));

            double[] gate = new double[m];


            double dfreq = freq[1] - freq[0];

            // Make sure these limit checks are done here as NOT calling CalData_LPFGate, but we need to call it
            if (startGate < startRange)
            {
                startGate = startRange;
            }
            if (stopGate > stopRange)
            {
                stopGate = stopRange;
            }

            double gateSpanSec = stopGate - startGate;


            double m1 = 1.0 / dfreq;

            int gatePoints = m;
            double cztGateStart;
            double cztGateStop;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out cztGateStart, out cztGateStop);
            // Widened span used both for the gate time axis and, through the returned limits, for
            // the impedance term.
            double cztRange = cztGateStop - cztGateStart;

            const double m2 = 1.0f;

            double omegaAve = (Math.PI) - (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;
            double omegaStop = (Math.PI) + (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;

            DoubleComplexVector gdata = new DoubleComplexVector(m);

            int cnt;
            for (cnt = 0; cnt < m; cnt++)
            {
                int kk = Convert.ToInt32((cnt + 1 - (Math.Floor((double)(((double)(m - 1)) / 2)))));

                double ajx;
                if (kk == 0)
                {
                    ajx = (omegaStop - omegaAve) / Math.PI;
                }
                else
                {
                    ajx = (Math.Sin(kk * omegaStop) - Math.Sin(kk * omegaAve)) / (kk * Math.PI);
                }

                double ajy = 0.0;
                gdata[cnt] = new DoubleComplex(ajx, ajy);
            }

            DoubleVector hld;
            switch (gateWindowType)
            {
                case TDGateShapeEnum.Minimum:
                    hld = minWindow(m);
                    break;
                case TDGateShapeEnum.Nominal:
                    hld = nominalWindow(m);
                    break;
                case TDGateShapeEnum.Low:
                    hld = lowWindow(m);
                    break;
                case TDGateShapeEnum.Rectangular:
                    hld = rectWindow(m);
                    break;
                case TDGateShapeEnum.DolphCheby:
                    hld = DolphWindow(m, this.m_DolphGammaGate);
                    break;
                case TDGateShapeEnum.Kaiser:
                    hld = KaiserWindow(m, this.m_KaiserBetaGate);
                    break;
                default:
                    hld = nominalWindow(m);
                    break;
            }

            gdata = gdata * hld;

            // Start m1/2 − cztRange/2 and step cztRange/m, so the m samples run from m1/2 −
            // cztRange/2 to m1/2 + cztRange/2, centred on half the repeat period.
            double fstart = m1 / 2 - cztRange / 2;
            double ddf = cztRange / m;
            double ddt = TWO_PI * dfreq;
            double freqStart = -TWO_PI * freq[freqPoints - 1];

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);

            DoubleComplex re_exp;
            DoubleComplexVector ar = new DoubleComplexVector(m);

            Transforms.czt(gdata, ar, m, m, pfac, winfac);
            double g;

            for (int i = 0; i < m; i++)
            {
                re_exp = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                re_exp = re_exp / tdPoints;
                ar[i] = ar[i] * re_exp;
            }

            // Peak normalization to 1; the 1/tdPoints factor above cancels here.
            g = NMathFunctions.MaxValue(NMathFunctions.Abs(ar));

            for (int i = 0; i < m; i++)
            {
                ar[i] = ar[i] / g;
                gate[i] = Convert.ToDouble(NMathFunctions.Abs(ar[i]));
            }

            // Impedance term of m samples with 200 padding bins on each side of the 2·freqPoints+1
            // mirrored bins.
            gateImped = createGateImpedLowpass(freqPoints, ref freq, tdPoints, firPoints, m, windowType, startGate, stopGate,
                cztGateStart, cztGateStop, gateSetup);

            return gate;

        }

        /// <summary>
        /// Gate for calcBPFGT_Fast: m = freqPoints+199 samples across the widened span with step
        /// cztRange/(m−1), where the widening is based on freqPoints.
        /// </summary>
        private double[] createBPGate_ext(int freqPoints, double[] freq, double startRange, double stopRange, double startGate, double stopGate,
            bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out DoubleComplexVector gateImped, ITimeDomainGate gateSetup)
        {
            int firPoints = 100;

            int m = Convert.ToInt32(Math.Floor((double)(freqPoints) + 199 + 0.5));
            int tdPoints = m;

            double[] gate = new double[m];

            double dfreq = freq[1] - freq[0];

            // Make sure these limit checks are done here as NOT calling CalData_LPFGate, but we need to call it
            if (startGate < startRange)
            {
                startGate = startRange;
            }
            if (stopGate > stopRange)
            {
                stopGate = stopRange;
            }

            double gateSpanSec = stopGate - startGate;


            double m1 = 1.0 / dfreq;

            int gatePoints = freqPoints;
            double cztGateStart;
            double cztGateStop;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out cztGateStart, out cztGateStop);
            double cztRange = cztGateStop - cztGateStart;

            const double m2 = 1.0f;

            double omegaAve = (Math.PI) - (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;
            double omegaStop = (Math.PI) + (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;

            DoubleComplexVector gdata = new DoubleComplexVector(m);

            int i;
            for (i = 0; i < m; i++)
            {
                int k = Convert.ToInt32((i + 1 - (Math.Floor((double)(((double)(m - 1)) / 2)))));
                double ajx;

                if (k == 0)
                {
                    ajx = (omegaStop - omegaAve) / Math.PI;
                }
                else
                {
                    ajx = (Math.Sin(k * omegaStop) - Math.Sin(k * omegaAve)) / (k * Math.PI);
                }
                double ajy = 0.0;
                gdata[i] = new DoubleComplex(ajx, ajy);
            }

            DoubleVector hld;
            switch (gateWindowType)
            {
                case TDGateShapeEnum.Minimum:
                    hld = minWindow(m);
                    break;
                case TDGateShapeEnum.Nominal:
                    hld = nominalWindow(m);
                    break;
                case TDGateShapeEnum.Low:
                    hld = lowWindow(m);
                    break;
                case TDGateShapeEnum.Rectangular:
                    hld = rectWindow(m);
                    break;
                case TDGateShapeEnum.DolphCheby:
                    hld = DolphWindow(m, this.m_DolphGammaGate);
                    break;
                case TDGateShapeEnum.Kaiser:
                    hld = KaiserWindow(m, this.m_KaiserBetaGate);
                    break;
                default:
                    hld = nominalWindow(m);
                    break;
            }

            gdata = gdata * hld;

            m = tdPoints;
            double fstart = m1 / 2 - cztRange / 2;
            double ddf = cztRange / (m - 1);
            double ddt = TWO_PI * dfreq;
            double freqStart = 0;

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);

            DoubleComplex re_exp;
            DoubleComplexVector ar = new DoubleComplexVector(m);

            Transforms.czt(gdata, ar, m, m, pfac, winfac);
            double g;

            for (i = 0; i < tdPoints; i++)
            {
                re_exp = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                re_exp = re_exp / tdPoints;
                ar[i] = ar[i] * re_exp;
            }

            g = NMathFunctions.MaxValue(NMathFunctions.Abs(ar));

            for (i = 0; i < tdPoints; i++)
            {
                ar[i] = ar[i] / g;
                gate[i] = Convert.ToDouble(NMathFunctions.Abs(ar[i]));
            }

            // Impedance term of m samples, with 100 padding bins below the measured points and the
            // rest above.
            gateImped = createGateImpedBandpass(freqPoints, ref freq, m, firPoints, tdPoints, windowType, startGate, stopGate,
                cztGateStart, cztGateStop, gateSetup);

            return gate;
        }

        /// <summary>
        /// Gate for the direct-summation path: freqPoints samples with no padding, across the
        /// widened span with step cztRange/(freqPoints−1).
        /// </summary>
        private double[] createBPGate_Disp(int freqPoints, double[] freq, double startRange, double stopRange, double startGate, double stopGate,
            bool antigate, TDWindowShapeEnum windowType, TDGateShapeEnum gateWindowType,
            out DoubleComplexVector gateImped, ITimeDomainGate gateSetup)
        {
            int firPoints = 0;
            int tdPoints = freqPoints;

            int m = Convert.ToInt32(Math.Floor((double)(freqPoints) + 0 + 0.5));

            double[] gate = new double[m];


            double dfreq = freq[1] - freq[0];

            // Make sure these limit checks are done here as NOT calling CalData_LPFGate, but we need to call it
            if (startGate < startRange)
            {
                startGate = startRange;
            }
            if (stopGate > stopRange)
            {
                stopGate = stopRange;
            }

            double gateSpanSec = stopGate - startGate;


            double m1 = 1.0 / dfreq;

            int gatePoints = freqPoints;
            double cztGateStart;
            double cztGateStop;
            cztGateStartStop(startGate, stopGate, dfreq, gatePoints, out cztGateStart, out cztGateStop);
            double cztRange = cztGateStop - cztGateStart;

            const double m2 = 1.0f;

            double omegaAve = (Math.PI) - (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;
            double omegaStop = (Math.PI) + (gateSpanSec / 2.0f) * m2 / m1 * 2 * Math.PI;

            DoubleComplexVector gdata = new DoubleComplexVector(m);

            int i;
            for (i = 0; i < m; i++)
            {
                int k = Convert.ToInt32((i + 1 - (Math.Floor((double)(((double)(m - 1)) / 2)))));
                double ajx;

                if (k == 0)
                {
                    ajx = (omegaStop - omegaAve) / Math.PI;
                }
                else
                {
                    ajx = (Math.Sin(k * omegaStop) - Math.Sin(k * omegaAve)) / (k * Math.PI);
                }
                double ajy = 0.0;
                gdata[i] = new DoubleComplex(ajx, ajy);
            }

            DoubleVector hld;
            switch (gateWindowType)
            {
                case TDGateShapeEnum.Minimum:
                    hld = minWindow(m);
                    break;
                case TDGateShapeEnum.Nominal:
                    hld = nominalWindow(m);
                    break;
                case TDGateShapeEnum.Low:
                    hld = lowWindow(m);
                    break;
                case TDGateShapeEnum.Rectangular:
                    hld = rectWindow(m);
                    break;
                case TDGateShapeEnum.DolphCheby:
                    hld = DolphWindow(m, this.m_DolphGammaGate);
                    break;
                case TDGateShapeEnum.Kaiser:
                    hld = KaiserWindow(m, this.m_KaiserBetaGate);
                    break;
                default:
                    hld = nominalWindow(m);
                    break;
            }

            gdata = gdata * hld;

            m = tdPoints;
            double fstart = m1 / 2 - cztRange / 2;
            double ddf = cztRange / (m - 1);
            double ddt = TWO_PI * dfreq;
            double freqStart = 0;

            DoubleComplex winfac = new DoubleComplex(0, -ddt * fstart);
            winfac = NMathFunctions.Exp(winfac);

            DoubleComplex pfac = new DoubleComplex(0, ddt * ddf);
            pfac = NMathFunctions.Exp(pfac);

            DoubleComplex re_exp;
            DoubleComplexVector ar = new DoubleComplexVector(m);

            Transforms.czt(gdata, ar, m, m, pfac, winfac);
            double g;

            for (i = 0; i < tdPoints; i++)
            {
                re_exp = NMathFunctions.Exp(new DoubleComplex(0, freqStart * (fstart + i * ddf)));
                re_exp = re_exp / tdPoints;
                ar[i] = ar[i] * re_exp;
            }

            g = NMathFunctions.MaxValue(NMathFunctions.Abs(ar));

            for (i = 0; i < tdPoints; i++)
            {
                ar[i] = ar[i] / g;
                gate[i] = Convert.ToDouble(NMathFunctions.Abs(ar[i]));
            }

            // Zero padding bins, so the impedance term covers exactly the measured points.
            gateImped = createGateImpedBandpass(freqPoints, ref freq, m, firPoints, tdPoints, windowType, startGate, stopGate,
                cztGateStart, cztGateStop, gateSetup);

            return gate;
        }

        /// <summary>
        /// Builds the time-domain term that calcLPFGT_Fast adds after gating, modelling impedance
        /// steps at the gate edges. With no gateSetup, or with neither edge flagged, it returns
        /// firPoints zeros. For each flagged edge, a reflection delayed to that edge is formed on
        /// the mirrored grid and attenuated by the loss model. It is then padded to firPoints bins
        /// by linear extrapolation and tapered, and both edges are summed and transformed over the
        /// widened gate span.
        /// </summary>
        private DoubleComplexVector createGateImpedLowpass(int freqPoints, ref double[] freq, int tdPoints, int OverRangeCount,
            int firPoints, TDWindowShapeEnum windowType,
            double startGate, double stopGate, double startGateCzt, double stopGateCzt,
            ITimeDomainGate gateSetup)
        {
            double loss = 0.0;
            double refFreq = 0.0;

            bool startModifyGate = false;
            double startRefZ = 50;
            double startLocZ = 50;

            bool stopModifyGate = false;
            double stopRefZ = 50;
            double stopLocZ = 50;

            // Defaults without gateSetup are no loss, both edges off, and 50 against 50
            // impedances.
            if (gateSetup != null)
            {
                loss = gateSetup.LossSetup.Loss;
                refFreq = gateSetup.LossSetup.RefFrequency;

                startModifyGate = gateSetup.StartGateImpedance.ModifyGate;
                startRefZ = gateSetup.StartGateImpedance.ReferenceImpedance;
                startLocZ = gateSetup.StartGateImpedance.LocalImpedance;

                stopModifyGate = gateSetup.StopGateImpedance.ModifyGate;
                stopRefZ = gateSetup.StopGateImpedance.ReferenceImpedance;
                stopLocZ = gateSetup.StopGateImpedance.LocalImpedance;
            }

            // All four padding switches are on, so the padding always continues both the magnitude
            // and the phase trend.
            bool HasLSQ_Low = true; //ON
            bool HasLSQ_Hi = true; //ON
            bool HasImpedLSQ_Low = true;
            bool HasImpedLSQ_Hi = true;

            DoubleComplexVector fatFid = new DoubleComplexVector(firPoints);
            DoubleComplexVector fatFid2 = new DoubleComplexVector(firPoints);

            int i;
            for (i = 0; i < firPoints; i++)
            {
                fatFid[i] = new DoubleComplex(0.0f, 0.0f);
                fatFid2[i] = new DoubleComplex(0.0f, 0.0f);
            }


            if (startModifyGate || stopModifyGate)
            {
                // Mirrored grid of tdPoints bins with DC at freqPoints; tdPoints must equal
                // 2·freqPoints+1 for these indices to fit.
                double[] fx_Hz2 = new double[tdPoints];
                int j;
                int k;
                for (j = 0; j < freqPoints; j++)
                {
                    k = j + 1;
                    fx_Hz2[freqPoints + k] = freq[j];
                    fx_Hz2[freqPoints - k] = -1.0 * freq[j];
                }
                fx_Hz2[freqPoints] = 0;

                double[] att_start = new double[tdPoints];
                double[] att_stop = new double[tdPoints];
                for (i = 0; i < tdPoints; i++)
                {
                    // When refFreq is set, the loss is scaled by √(|f|/refFreq), then turned into
                    // amplitude 10^(−loss·gate/20). Example: loss 1, refFreq 1 GHz and f = 4 GHz
                    // give 2, and with startGate = 10 the factor is 10^(−20/20) = 0.1.
                    double usethisLoss = loss;
                    if (refFreq != 0.0)
                    {
                        double Freq2Sqrt = System.Math.Sqrt(Math.Abs(fx_Hz2[i] / refFreq));
                        usethisLoss = loss * Freq2Sqrt;
                    }

                    att_start[i] = System.Math.Pow(10.0, (-(usethisLoss) * startGate / 20.0f));
                    att_stop[i] = System.Math.Pow(10.0, (-(usethisLoss) * stopGate / 20.0f));
                }

                // Start edge: reflection at startGate with the start impedances and start
                // attenuation.
                if (startModifyGate)
                {
                    DoubleVector tstwin;
                    switch (windowType)
                    {
                        case TDWindowShapeEnum.Rectangular:
                            tstwin = rectWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Nominal:
                            tstwin = nominalWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Low:
                            tstwin = lowWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Minimum:
                            tstwin = minWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.DolphCheby:
                            tstwin = DolphWindow(firPoints, this.m_DolphGammaGate);
                            break;
                        case TDWindowShapeEnum.Kaiser:
                            tstwin = KaiserWindow(firPoints, this.m_KaiserBetaGate);
                            break;
                        default:
                            tstwin = nominalWindow(firPoints);
                            break;
                    }

                    // Reflection coefficient of the local impedance against the reference.
                    // Example: 75 against 50 gives 0.2, and the defaults of 50 against 50 give 0.
                    double resZa = (startLocZ - startRefZ) / (startLocZ + startRefZ);
                    double localFix = startGate;
                    double angleInit = (-TWO_PI * localFix);
                    DoubleComplexVector fix = new DoubleComplexVector(freqPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        fix[j] = resZa * NMathFunctions.Exp(new DoubleComplex(0.0, angleInit * freq[j]));
                    }

                    DoubleComplexVector resEX = new DoubleComplexVector(tdPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        k = j + 1;
                        resEX[freqPoints + k] = fix[j];
                        resEX[freqPoints - k] = NMathFunctions.Conj(fix[j]);
                    }
                    // The DC bin is the reflection coefficient itself, with no delay.
                    resEX[freqPoints] = new DoubleComplex(resZa, 0.0);

                    for (i = 0; i < tdPoints; i++)
                    {
                        resEX[i] = resEX[i] * att_start[i];
                    }

                    // Edge values and first differences of magnitude and phase at both ends drive
                    // the linear padding.
                    double test1a = NMathFunctions.Abs(resEX[0]);
                    double test1p = NMathFunctions.Arg(resEX[0]);
                    double test1am = NMathFunctions.Abs(resEX[1]) - NMathFunctions.Abs(resEX[0]);
                    double test1pm = NMathFunctions.Arg(resEX[1]) - NMathFunctions.Arg(resEX[0]);

                    double ftarmp = NMathFunctions.Abs(resEX[tdPoints - 1]);
                    double ftappp = NMathFunctions.Arg(resEX[tdPoints - 1]);
                    double ftarmpm = NMathFunctions.Abs(resEX[tdPoints - 1]) - NMathFunctions.Abs(resEX[tdPoints - 2]);
                    double ftappm = NMathFunctions.Arg(resEX[tdPoints - 1]) - NMathFunctions.Arg(resEX[tdPoints - 2]);

                    DoubleComplex dp;
                    int m;
                    // Bins OverRangeCount+1..OverRangeCount+tdPoints take the mirrored data. Lower
                    // bins step down from resEX[0] and upper bins step up from resEX[tdPoints−1].
                    // Example: freqPoints = 101, OverRangeCount = 200 and firPoints = 603 give
                    // bins 1–200 padded, 201–403 data and 404–603 padded.
                    for (m = 0 + 1; m <= firPoints; m++)
                    {
                        if (m > OverRangeCount && m <= (tdPoints + OverRangeCount))
                        {
                            dp = resEX[m - 1 - OverRangeCount];
                        }
                        else if (m <= OverRangeCount)
                        {
                            double tmpampn;
                            tmpampn = test1a;
                            if (HasLSQ_Low)
                            {
                                tmpampn = tmpampn - (OverRangeCount + 1 - m) * test1am;
                            }

                            double tmpphsn;
                            tmpphsn = test1p;
                            if (HasImpedLSQ_Low)
                            {
                                tmpphsn = tmpphsn - (OverRangeCount + 1 - m) * test1pm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        else
                        {
                            double tmpampn;
                            tmpampn = ftarmp;
                            if (HasLSQ_Hi)
                            {
                                tmpampn = tmpampn + (m - tdPoints - OverRangeCount) * ftarmpm;
                            }

                            double tmpphsn;
                            tmpphsn = ftappp;
                            if (HasImpedLSQ_Hi)
                            {
                                tmpphsn = tmpphsn + (m - tdPoints - OverRangeCount) * ftappm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        // Both edges accumulate into the same vector after tapering with the
                        // chosen data-window shape, which here takes the gate Dolph and Kaiser
                        // parameters.
                        fatFid[m - 1] = fatFid[m - 1] + dp * tstwin[m - 1];
                    }
                }

                // Stop edge: same construction with the stop impedances, a delay to stopGate and
                // the stop attenuation.
                if (stopModifyGate)
                {
                    DoubleVector tstwin;
                    switch (windowType)
                    {
                        case TDWindowShapeEnum.Rectangular:
                            tstwin = rectWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Nominal:
                            tstwin = nominalWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Low:
                            tstwin = lowWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Minimum:
                            tstwin = minWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.DolphCheby:
                            tstwin = DolphWindow(firPoints, this.m_DolphGammaGate);
                            break;
                        case TDWindowShapeEnum.Kaiser:
                            tstwin = KaiserWindow(firPoints, this.m_KaiserBetaGate);
                            break;
                        default:
                            tstwin = nominalWindow(firPoints);
                            break;
                    }

                    double resZb = (stopLocZ - stopRefZ) / (stopLocZ + stopRefZ);
                    double localFix = stopGate;
                    double angleInit = (-TWO_PI * localFix);
                    DoubleComplexVector fix = new DoubleComplexVector(freqPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        fix[j] = resZb * NMathFunctions.Exp(new DoubleComplex(0.0, angleInit * freq[j]));
                    }

                    DoubleComplexVector resEX2 = new DoubleComplexVector(tdPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        k = j + 1;
                        resEX2[freqPoints + k] = fix[j];
                        resEX2[freqPoints - k] = NMathFunctions.Conj(fix[j]);
                    }
                    resEX2[freqPoints] = new DoubleComplex(resZb, 0.0);

                    for (i = 0; i < tdPoints; i++)
                    {
                        resEX2[i] = resEX2[i] * att_stop[i];
                    }

                    double test1a = NMathFunctions.Abs(resEX2[0]);
                    double test1p = NMathFunctions.Arg(resEX2[0]);
                    double test1am = NMathFunctions.Abs(resEX2[1]) - NMathFunctions.Abs(resEX2[0]);
                    double test1pm = NMathFunctions.Arg(resEX2[1]) - NMathFunctions.Arg(resEX2[0]);

                    double ftarmp = NMathFunctions.Abs(resEX2[tdPoints - 1]);
                    double ftappp = NMathFunctions.Arg(resEX2[tdPoints - 1]);
                    double ftarmpm = NMathFunctions.Abs(resEX2[tdPoints - 1]) - NMathFunctions.Abs(resEX2[tdPoints - 2]);
                    double ftappm = NMathFunctions.Arg(resEX2[tdPoints - 1]) - NMathFunctions.Arg(resEX2[tdPoints - 2]);

                    DoubleComplex dp;
                    int m;
                    for (m = 0 + 1; m <= firPoints; m++)
                    {
                        if (m > OverRangeCount && m <= (tdPoints + OverRangeCount))
                        {
                            dp = resEX2[m - 1 - OverRangeCount];
                        }
                        else if (m <= OverRangeCount)
                        {
                            double tmpampn;
                            tmpampn = test1a;
                            if (HasLSQ_Low)
                            {
                                tmpampn = tmpampn - (OverRangeCount + 1 - m) * test1am;
                            }

                            double tmpphsn;
                            tmpphsn = test1p;
                            if (HasImpedLSQ_Low)
                            {
                                tmpphsn = tmpphsn - (OverRangeCount + 1 - m) * test1pm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        else
                        {
                            double tmpampn;
                            tmpampn = ftarmp;
                            if (HasLSQ_Hi)
                            {
                                tmpampn = tmpampn + (m - tdPoints - OverRangeCount) * ftarmpm;
                            }

                            double tmpphsn;
                            tmpphsn = ftappp;
                            if (HasImpedLSQ_Hi)
                            {
                                tmpphsn = tmpphsn + (m - tdPoints - OverRangeCount) * ftappm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        fatFid[m - 1] = fatFid[m - 1] + dp * tstwin[m - 1];
                    }
                }

                // Transform over firPoints samples spread across the widened span. It is
                // re-referenced to the most negative bin, −2π·freq[freqPoints−1], and divided by
                // firPoints.
                int n2 = firPoints;
                double fstart2 = startGateCzt;
                double ddf2 = (stopGateCzt - startGateCzt) / (n2 - 1);
                double ddt2 = TWO_PI * (freq[1] - freq[0]);
                double freqStart2 = -TWO_PI * freq[freqPoints - 1];

                DoubleComplex winfac2 = new DoubleComplex(0, -ddt2 * fstart2);
                winfac2 = NMathFunctions.Exp(winfac2);

                DoubleComplex pfac2 = new DoubleComplex(0, ddt2 * ddf2);
                pfac2 = NMathFunctions.Exp(pfac2);

                DoubleComplex re_exp2;
                DoubleComplexVector ar2 = new DoubleComplexVector(n2);

                Transforms.czt(fatFid, ar2, n2, firPoints, pfac2, winfac2);

                for (i = 0; i < firPoints; i++)
                {
                    re_exp2 = NMathFunctions.Exp(new DoubleComplex(0, freqStart2 * (fstart2 + i * ddf2)));
                    re_exp2 = re_exp2 / (double)firPoints;
                    fatFid2[i] = ar2[i] * re_exp2;
                }
            }

            return fatFid2;
        }


        /// <summary>
        /// Band-pass counterpart. Each flagged edge's reflection is formed on the measured
        /// frequencies only, with no mirroring and no DC bin. It is padded by OverRangeCount bins
        /// below and firPoints − freqPoints − OverRangeCount bins above, then tapered, summed and
        /// transformed with the re-reference at freq[0]. With no gateSetup or no flagged edge it
        /// returns zeros, and with OverRangeCount 0 and firPoints = freqPoints nothing is padded.
        /// </summary>
        private DoubleComplexVector createGateImpedBandpass(int freqPoints, ref double[] freq, int tdPoints, int OverRangeCount,
            int firPoints, TDWindowShapeEnum windowType,
            double startGate, double stopGate, double startGateCzt, double stopGateCzt,
            ITimeDomainGate gateSetup)
        {
            double loss = 0.0;
            double refFreq = 0.0;

            bool startModifyGate = false;
            double startRefZ = 50;
            double startLocZ = 50;

            bool stopModifyGate = false;
            double stopRefZ = 50;
            double stopLocZ = 50;

            if (gateSetup != null)
            {
                loss = gateSetup.LossSetup.Loss;
                refFreq = gateSetup.LossSetup.RefFrequency;

                startModifyGate = gateSetup.StartGateImpedance.ModifyGate;
                startRefZ = gateSetup.StartGateImpedance.ReferenceImpedance;
                startLocZ = gateSetup.StartGateImpedance.LocalImpedance;

                stopModifyGate = gateSetup.StopGateImpedance.ModifyGate;
                stopRefZ = gateSetup.StopGateImpedance.ReferenceImpedance;
                stopLocZ = gateSetup.StopGateImpedance.LocalImpedance;
            }

            bool HasLSQ_Low = true; //ON
            bool HasLSQ_Hi = true; //ON
            bool HasImpedLSQ_Low = true;
            bool HasImpedLSQ_Hi = true;

            DoubleComplexVector fatFid = new DoubleComplexVector(firPoints);
            DoubleComplexVector fatFid2 = new DoubleComplexVector(firPoints);

            int i;
            for (i = 0; i < firPoints; i++)
            {
                fatFid[i] = new DoubleComplex(0.0f, 0.0f);
                fatFid2[i] = new DoubleComplex(0.0f, 0.0f);
            }

            if (startModifyGate || stopModifyGate)
            {
                // One-sided grid holding just the measured frequencies.
                double[] fx_Hz2 = new double[freqPoints];

                int j;
                for (j = 0; j < freqPoints; j++)
                {
                    fx_Hz2[j] = freq[j];
                }

                double[] att_start = new double[freqPoints];
                double[] att_stop = new double[freqPoints];



                // Same loss model as the low-pass builder, evaluated on the measured frequencies
                // only.
                for (i = 0; i < freqPoints; i++)
                {
                    double usethisLoss = loss;
                    if (refFreq != 0.0)
                    {
                        double Freq2Sqrt = System.Math.Sqrt(Math.Abs(fx_Hz2[i] / refFreq));
                        usethisLoss = loss * Freq2Sqrt;
                    }

                    att_start[i] = System.Math.Pow(10.0, (-(usethisLoss) * startGate / 20.0f));
                    att_stop[i] = System.Math.Pow(10.0, (-(usethisLoss) * stopGate / 20.0f));
                }


                if (startModifyGate)
                {
                    DoubleVector tstwin;
                    switch (windowType)
                    {
                        case TDWindowShapeEnum.Rectangular:
                            tstwin = rectWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Nominal:
                            tstwin = nominalWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Low:
                            tstwin = lowWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Minimum:
                            tstwin = minWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.DolphCheby:
                            tstwin = DolphWindow(firPoints, this.m_DolphGammaGate);
                            break;
                        case TDWindowShapeEnum.Kaiser:
                            tstwin = KaiserWindow(firPoints, this.m_KaiserBetaGate);
                            break;
                        default:
                            tstwin = nominalWindow(firPoints);
                            break;
                    }

                    double resZa = (startLocZ - startRefZ) / (startLocZ + startRefZ);
                    double localFix = startGate;
                    double angleInit = (-TWO_PI * localFix);

                    DoubleComplexVector fix = new DoubleComplexVector(freqPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        fix[j] = resZa * NMathFunctions.Exp(new DoubleComplex(0.0, angleInit * freq[j]));
                    }

                    for (j = 0; j < freqPoints; j++)
                    {
                        // Attenuation applied per measured frequency to the delayed start
                        // reflection.
                        fix[j] = fix[j] * att_start[j];
                    }

                    // Edge values and first differences at both ends of the measured sweep drive
                    // the padding.
                    double test1a = NMathFunctions.Abs(fix[0]);
                    double test1p = NMathFunctions.Arg(fix[0]);
                    double test1am = NMathFunctions.Abs(fix[1]) - NMathFunctions.Abs(fix[0]);
                    double test1pm = NMathFunctions.Arg(fix[1]) - NMathFunctions.Arg(fix[0]);

                    double ftarmp = NMathFunctions.Abs(fix[freqPoints - 1]);
                    double ftappp = NMathFunctions.Arg(fix[freqPoints - 1]);
                    double ftarmpm = NMathFunctions.Abs(fix[freqPoints - 1]) - NMathFunctions.Abs(fix[freqPoints - 2]);
                    double ftappm = NMathFunctions.Arg(fix[freqPoints - 1]) - NMathFunctions.Arg(fix[freqPoints - 2]);

                    DoubleComplex dp;

                    int k;
                    for (k = 0 + 1; k <= firPoints; k++)
                    {
                        // Example: freqPoints = 101, OverRangeCount = 100 and firPoints = 300 give
                        // bins 1–100 padded below, 101–201 data and 202–300 padded above.
                        if (k > OverRangeCount && k <= (freqPoints + OverRangeCount))
                        {
                            dp = fix[k - 1 - OverRangeCount];
                        }
                        else if (k <= OverRangeCount)
                        {
                            double tmpampn;
                            tmpampn = test1a;
                            if (HasLSQ_Low)
                            {
                                tmpampn = tmpampn - (OverRangeCount + 1 - k) * test1am;
                            }

                            double tmpphsn;
                            tmpphsn = test1p;
                            if (HasImpedLSQ_Low)
                            {
                                tmpphsn = tmpphsn - (OverRangeCount + 1 - k) * test1pm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        else
                        {
                            double tmpampn;
                            tmpampn = ftarmp;
                            if (HasLSQ_Hi)
                            {
                                tmpampn = tmpampn + (k - freqPoints - OverRangeCount) * ftarmpm;
                            }

                            double tmpphsn;
                            tmpphsn = ftappp;
                            if (HasImpedLSQ_Hi)
                            {
                                tmpphsn = tmpphsn + (k - freqPoints - OverRangeCount) * ftappm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        fatFid[k - 1] = fatFid[k - 1] + dp * tstwin[k - 1];
                    }
                }

                // Stop edge: same construction with the stop impedances, delay and attenuation,
                // summed into the same vector.
                if (stopModifyGate)
                {
                    DoubleVector tstwin;
                    switch (windowType)
                    {
                        case TDWindowShapeEnum.Rectangular:
                            tstwin = rectWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Nominal:
                            tstwin = nominalWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Low:
                            tstwin = lowWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.Minimum:
                            tstwin = minWindow(firPoints);
                            break;
                        case TDWindowShapeEnum.DolphCheby:
                            tstwin = DolphWindow(firPoints, this.m_DolphGammaGate);
                            break;
                        case TDWindowShapeEnum.Kaiser:
                            tstwin = KaiserWindow(firPoints, this.m_KaiserBetaGate);
                            break;
                        default:
                            tstwin = nominalWindow(firPoints);
                            break;
                    }

                    double resZb = (stopLocZ - stopRefZ) / (stopLocZ + stopRefZ);
                    double localFix = stopGate;
                    double angleInit = (-TWO_PI * localFix);
                    DoubleComplexVector fix = new DoubleComplexVector(freqPoints);
                    for (j = 0; j < freqPoints; j++)
                    {
                        fix[j] = resZb * NMathFunctions.Exp(new DoubleComplex(0.0, angleInit * freq[j]));
                    }

                    for (j = 0; j < freqPoints; j++)
                    {
                        fix[j] = fix[j] * att_stop[j];
                    }

                    double test1a = NMathFunctions.Abs(fix[0]);
                    double test1p = NMathFunctions.Arg(fix[0]);
                    double test1am = NMathFunctions.Abs(fix[1]) - NMathFunctions.Abs(fix[0]);
                    double test1pm = NMathFunctions.Arg(fix[1]) - NMathFunctions.Arg(fix[0]);

                    double ftarmp = NMathFunctions.Abs(fix[freqPoints - 1]);
                    double ftappp = NMathFunctions.Arg(fix[freqPoints - 1]);
                    double ftarmpm = NMathFunctions.Abs(fix[freqPoints - 1]) - NMathFunctions.Abs(fix[freqPoints - 2]);
                    double ftappm = NMathFunctions.Arg(fix[freqPoints - 1]) - NMathFunctions.Arg(fix[freqPoints - 2]);

                    DoubleComplex dp;

                    int k;
                    for (k = 0 + 1; k <= firPoints; k++)
                    {
                        if (k > OverRangeCount && k <= (freqPoints + OverRangeCount))
                        {
                            dp = fix[k - 1 - OverRangeCount];
                        }
                        else if (k <= OverRangeCount)
                        {
                            double tmpampn;
                            tmpampn = test1a;
                            if (HasLSQ_Low)
                            {
                                tmpampn = tmpampn - (OverRangeCount + 1 - k) * test1am;
                            }

                            double tmpphsn;
                            tmpphsn = test1p;
                            if (HasImpedLSQ_Low)
                            {
                                tmpphsn = tmpphsn - (OverRangeCount + 1 - k) * test1pm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        else
                        {
                            double tmpampn;
                            tmpampn = ftarmp;
                            if (HasLSQ_Hi)
                            {
                                tmpampn = tmpampn + (k - freqPoints - OverRangeCount) * ftarmpm;
                            }

                            double tmpphsn;
                            tmpphsn = ftappp;
                            if (HasImpedLSQ_Hi)
                            {
                                tmpphsn = tmpphsn + (k - freqPoints - OverRangeCount) * ftappm;
                            }

                            dp.Real = (tmpampn * System.Math.Cos(tmpphsn));
                            dp.Imag = (tmpampn * System.Math.Sin(tmpphsn));
                        }
                        fatFid[k - 1] = fatFid[k - 1] + dp * tstwin[k - 1];
                    }
                }

                int n2 = firPoints;
                double fstart2 = startGateCzt;
                double ddf2 = (stopGateCzt - startGateCzt) / (n2 - 1);
                double ddt2 = TWO_PI * (freq[1] - freq[0]);
                // Re-reference at freq[0], because the bins start at the first measured frequency
                // rather than at a mirrored negative one.
                double freqStart2 = TWO_PI * freq[0];

                DoubleComplex winfac2 = new DoubleComplex(0, -ddt2 * fstart2);
                winfac2 = NMathFunctions.Exp(winfac2);

                DoubleComplex pfac2 = new DoubleComplex(0, ddt2 * ddf2);
                pfac2 = NMathFunctions.Exp(pfac2);

                DoubleComplex re_exp2;
                DoubleComplexVector ar2 = new DoubleComplexVector(n2);

                Transforms.czt(fatFid, ar2, n2, firPoints, pfac2, winfac2);

                for (i = 0; i < firPoints; i++)
                {
                    re_exp2 = NMathFunctions.Exp(new DoubleComplex(0, freqStart2 * (fstart2 + i * ddf2)));
                    re_exp2 = re_exp2 / (double)firPoints;
                    fatFid2[i] = ar2[i] * re_exp2;
                }
            }

            return fatFid2;
        }

        #endregion
    }
}
