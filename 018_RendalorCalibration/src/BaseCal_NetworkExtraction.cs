/*
 * Extracts two-port S-parameters (S11, S22, S21, S12) from pairs of calibration coefficient
 * collections or from measured ratio data, and writes them into IMTS2PData results. Each
 * extraction first computes S11, S22 and the product S21·S12 at every frequency point through
 * helper getters. It then takes a complex square root and settles the root's sign ambiguity by
 * comparing against the linear phase of a delay. That delay is estimated from the mean slope of
 * the unwrapped half-phase, or supplied by the caller. init_NE_Quad sets the class fields that
 * name the error terms for one port pair.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Network extraction functions of the base calibration class
    /// </summary>
    public partial class BaseCal
    {
        /*=======================================================================*/
        /// <summary>
        /// Selects the error terms used for network extraction on a port pair
        /// </summary>
        /// <param name="PortA">port pair</param>
        private void init_NE_Quad(CalPort PortA)
        {
            // i is always the lower-numbered port and j the higher one. Each branch maps the
            // twelve i/j fields to the ErrorTerms members numbered by that pair, e.g. Port23 gives
            // ETji = ET32 and ETij = ET23. A CalPort value not listed here leaves every field as
            // it was.
            if (PortA == CalPort.Port12)
            {
                EDi = ErrorTerms.ED1;
                EPiS = ErrorTerms.EP1S;
                ETii = ErrorTerms.ET11;
                ETji = ErrorTerms.ET21;
                EPjL = ErrorTerms.EP2L;
                EXji = ErrorTerms.EX21;
                EDj = ErrorTerms.ED2;
                EPjS = ErrorTerms.EP2S;
                ETjj = ErrorTerms.ET22;
                ETij = ErrorTerms.ET12;
                EPiL = ErrorTerms.EP1L;
                EXij = ErrorTerms.EX12;
                return;
            }
            if (PortA == CalPort.Port13)
            {
                EDi = ErrorTerms.ED1;
                EPiS = ErrorTerms.EP1S;
                ETii = ErrorTerms.ET11;
                ETji = ErrorTerms.ET31;
                EPjL = ErrorTerms.EP3L;
                EXji = ErrorTerms.EX31;
                EDj = ErrorTerms.ED3;
                EPjS = ErrorTerms.EP3S;
                ETjj = ErrorTerms.ET33;
                ETij = ErrorTerms.ET13;
                EPiL = ErrorTerms.EP1L;
                EXij = ErrorTerms.EX13;
                return;
            }
            if (PortA == CalPort.Port14)
            {
                EDi = ErrorTerms.ED1;
                EPiS = ErrorTerms.EP1S;
                ETii = ErrorTerms.ET11;
                ETji = ErrorTerms.ET41;
                EPjL = ErrorTerms.EP4L;
                EXji = ErrorTerms.EX41;
                EDj = ErrorTerms.ED4;
                EPjS = ErrorTerms.EP4S;
                ETjj = ErrorTerms.ET44;
                ETij = ErrorTerms.ET14;
                EPiL = ErrorTerms.EP1L;
                EXij = ErrorTerms.EX14;
                return;
            }
            if (PortA == CalPort.Port23)
            {
                EDi = ErrorTerms.ED2;
                EPiS = ErrorTerms.EP2S;
                ETii = ErrorTerms.ET22;
                ETji = ErrorTerms.ET32;
                EPjL = ErrorTerms.EP3L;
                EXji = ErrorTerms.EX32;
                EDj = ErrorTerms.ED3;
                EPjS = ErrorTerms.EP3S;
                ETjj = ErrorTerms.ET33;
                ETij = ErrorTerms.ET23;
                EPiL = ErrorTerms.EP2L;
                EXij = ErrorTerms.EX23;
                return;
            }
            if (PortA == CalPort.Port24)
            {
                EDi = ErrorTerms.ED2;
                EPiS = ErrorTerms.EP2S;
                ETii = ErrorTerms.ET22;
                ETji = ErrorTerms.ET42;
                EPjL = ErrorTerms.EP4L;
                EXji = ErrorTerms.EX42;
                EDj = ErrorTerms.ED4;
                EPjS = ErrorTerms.EP4S;
                ETjj = ErrorTerms.ET44;
                ETij = ErrorTerms.ET24;
                EPiL = ErrorTerms.EP2L;
                EXij = ErrorTerms.EX24;
                return;
            }
            // This last branch needs no return because nothing follows it.
            if (PortA == CalPort.Port34)
            {
                EDi = ErrorTerms.ED3;
                EPiS = ErrorTerms.EP3S;
                ETii = ErrorTerms.ET33;
                ETji = ErrorTerms.ET43;
                EPjL = ErrorTerms.EP4L;
                EXji = ErrorTerms.EX43;
                EDj = ErrorTerms.ED4;
                EPjS = ErrorTerms.EP4S;
                ETjj = ErrorTerms.ET44;
                ETij = ErrorTerms.ET34;
                EPiL = ErrorTerms.EP3L;
                EXij = ErrorTerms.EX34;
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Returns the index of a frequency in the list, or the last index if it is not found
        /// </summary>
        private int myFindIndex(List<double> list, double value)
        {
            // Matching uses exact floating-point equality, so a frequency that differs only by
            // rounding is not found. The last index is then returned instead of an error, and an
            // empty list gives -1.
            for (int index = 0; index < list.Count; index++)
            {
                if (list[index].Equals(value))
                    return index;
            }
            return list.Count - 1;
        }

        /*=======================================================================*/
        /// <summary>
        /// Performs Network Extraction on 2-Port Devices
        /// </summary>
        /// <param name="A">coefficients for Primary</param>
        /// <param name="B">coefficients for Secondary</param>
        /// <param name="myS2P1">result of the first network</param>
        /// <param name="myS2P2">result of the second network</param>
        private void NetworkExtractionP(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, IMTS2PData myS2P2)
        {
            // The frequency grid and point count come from myS2P1 only. myS2P2 is written at the
            // same indices, so both results must already hold at least freqPnts points.
            List<double> freqList = myS2P1.FreqList;
            int freqPnts = myS2P1.NumPoints;
            double freq;
            FloatComplex s11_1, s11_2, s22_1, s22_2;
            List<FloatComplex> s21Squared_1 = new List<FloatComplex>(freqPnts);
            List<FloatComplex> s21Squared_2 = new List<FloatComplex>(freqPnts);
            FloatComplex root_1, root_2, refPhase;
            DoubleVector unwrapped_1 = new DoubleVector(freqPnts);
            DoubleVector phase_1 = new DoubleVector(freqPnts);
            DoubleVector unwrapped_2 = new DoubleVector(freqPnts);
            DoubleVector phase_2 = new DoubleVector(freqPnts);
            double refArg = 0d;
            double negArg = 0d;
            double posArg = 0d;
            FloatComplex negRoot, posRoot;
            int lastSign = 0;
            int index, indexA, indexB;

            // First pass: for each point, S11 comes first, then the product S21·S12 (kept under
            // the Squared names), then S22, which needs both. Until a root is chosen below, S21
            // temporarily holds the product and S12 holds 1.
            for (index = 0; index < freqPnts; index++)
            {
                freq = myS2P1.FreqList[index];
                // Each collection may have its own grid, so the point is looked up by value. An
                // unmatched frequency silently uses that collection's last coefficient.
                indexA = myFindIndex(A.FrequencyList, freq);
                indexB = myFindIndex(B.FrequencyList, freq);

                s11_1 = getS11_1NE(A, B, indexA, indexB);
                myS2P1.S11[index] = s11_1;
                s11_2 = getS11_2NE(A, B, indexA, indexB);
                myS2P2.S11[index] = s11_2;

                s21Squared_1.Add(getS21_12_1NE(A, B, s11_1, indexA, indexB));
                // The product's phase is kept so it can be unwrapped into a continuous slope over
                // frequency.
                phase_1[index] = NMathFunctions.Arg(s21Squared_1[index]);
                s21Squared_2.Add(getS21_12_2NE(A, B, s11_2, indexA, indexB));
                phase_2[index] = NMathFunctions.Arg(s21Squared_2[index]);

                myS2P1.S21[index] = s21Squared_1[index];
                myS2P1.S12[index] = (FloatComplex)1f;
                myS2P2.S21[index] = s21Squared_2[index];
                myS2P2.S12[index] = (FloatComplex)1f;

                s22_1 = getS22_1NE(A, B, s11_1, s21Squared_1[index], indexA, indexB);
                myS2P1.S22[index] = s22_1;
                s22_2 = getS22_2NE(A, B, s11_2, s21Squared_2[index], indexA, indexB);
                myS2P2.S22[index] = s22_2;
            }
            // Unwrapping removes the 2π jumps, so the halved phase below keeps following the root
            // across the band instead of folding back.
            unwrap(phase_1, out unwrapped_1);
            unwrap(phase_2, out unwrapped_2);

            /*---------- First network -----------------*/
            FloatVector halfPhase = new FloatVector(freqPnts);
            // Holds freqPnts-1 differences. With a single point, freqList[1] below throws, so at
            // least two points are required.
            FloatVector phaseSteps = new FloatVector(freqPnts - 1);
            for (index = 0; index < freqPnts; index++)
            {
                // Halving the unwrapped phase of the product gives the phase of its square root.
                halfPhase[index] = Convert.ToSingle(unwrapped_1[index] / 2d);
                if (index > 0)
                    phaseSteps[index - 1] = halfPhase[index] - halfPhase[index - 1];
            }
            // The mean half-phase step is converted to degrees and divided by 360 times the
            // spacing of the first two points; with frequencies in hertz, that gives a delay in
            // seconds. Light_Speed scales it into a length. Example: a mean step of -0.1 rad is
            // about -5.73°, and with 10 MHz spacing this gives -5.73/(360·1e7) ≈ -1.59 ns before
            // scaling. Only the first two points set the spacing.
            double meanStep = NMathFunctions.DoubleMeanFunc((DoubleVector)phaseSteps);
            double delayLength = Light_Speed * (meanStep * 180d / Math.PI);
            delayLength /= 360d * (freqList[1] - freqList[0]);

            for (index = 0; index < freqPnts; index++)
            {
                // Each candidate pairs the reference's real part with the root's imaginary part,
                // taken with one sign or the other. The candidate whose argument lies closer to
                // the reference decides whether root_1 or -root_1 is stored.
                root_1 = NMathFunctions.Sqrt(s21Squared_1[index]);
                refPhase = PhaseOut(delayLength, freqList[index]);
                negRoot = new FloatComplex(refPhase.Real, -root_1.Imag);
                posRoot = new FloatComplex(refPhase.Real, root_1.Imag);

                // All three arguments are shifted into [0, 2π), so the differences compare values
                // on a common range.
                refArg = NMathFunctions.Arg(refPhase);
                if (refArg < 0d)
                    refArg += 2 * Math.PI;
                negArg = NMathFunctions.Arg(negRoot);
                if (negArg < 0d)
                    negArg += 2 * Math.PI;
                posArg = NMathFunctions.Arg(posRoot);
                if (posArg < 0d)
                    posArg += 2 * Math.PI;

                double negDiff = Math.Abs(refArg - negArg);
                double posDiff = Math.Abs(refArg - posArg);
                // When the two differences are within 0.25 rad of each other, the choice is
                // ambiguous, so a 0.25 penalty favours the sign picked at the previous point. At
                // the first ambiguous point, a delayLength of magnitude below 0.05 at a frequency
                // below 1e9 defaults to the root_1 branch. Example: lastSign 1 adds 0.25 to
                // posDiff, which makes root_1 win again.
                if (Math.Abs(negDiff - posDiff) < 0.25)
                {
                    if (lastSign == 0 && Math.Abs(delayLength) < 0.05 && freqList[index] < 1e+09)
                        lastSign = 1;
                    if (lastSign == 1)
                        posDiff += 0.25;
                    else if (lastSign == 2)
                        negDiff += 0.25;
                }
                // A smaller negDiff keeps the principal root; otherwise its negation is used. S12
                // receives the same value as S21.
                if (negDiff < posDiff)
                {
                    lastSign = 1;
                    myS2P1.S21[index] = root_1;
                    myS2P1.S12[index] = root_1;
                }
                else
                {
                    lastSign = 2;
                    myS2P1.S21[index] = -root_1;
                    myS2P1.S12[index] = -root_1;
                }
            }

            /*---------- Second network -----------------*/
            for (index = 0; index < freqPnts; index++)
            {
                // The second network repeats the procedure on its own unwrapped phase. halfPhase
                // and phaseSteps are fully overwritten, and lastSign is reset so the first
                // network's last choice cannot bias this one.
                halfPhase[index] = Convert.ToSingle(unwrapped_2[index] / 2d);
                if (index > 0)
                    phaseSteps[index - 1] = halfPhase[index] - halfPhase[index - 1];
            }
            lastSign = 0;
            meanStep = NMathFunctions.DoubleMeanFunc((DoubleVector)phaseSteps);
            delayLength = Light_Speed * (meanStep * 180d / Math.PI);
            delayLength /= 360d * (freqList[1] - freqList[0]);

            for (index = 0; index < freqPnts; index++)
            {
                root_2 = NMathFunctions.Sqrt(s21Squared_2[index]);
                refPhase = PhaseOut(delayLength, freqList[index]);
                negRoot = new FloatComplex(refPhase.Real, -root_2.Imag);
                posRoot = new FloatComplex(refPhase.Real, root_2.Imag);

                refArg = NMathFunctions.Arg(refPhase);
                if (refArg < 0d)
                    refArg += 2 * Math.PI;
                negArg = NMathFunctions.Arg(negRoot);
                if (negArg < 0d)
                    negArg += 2 * Math.PI;
                posArg = NMathFunctions.Arg(posRoot);
                if (posArg < 0d)
                    posArg += 2 * Math.PI;

                double negDiff = Math.Abs(refArg - negArg);
                double posDiff = Math.Abs(refArg - posArg);
                if (Math.Abs(negDiff - posDiff) < 0.25)
                {
                    if (lastSign == 0 && Math.Abs(delayLength) < 0.05 && freqList[index] < 1e+09)
                        lastSign = 1;
                    if (lastSign == 1)
                        posDiff += 0.25;
                    else if (lastSign == 2)
                        negDiff += 0.25;
                }
                if (negDiff < posDiff)
                {
                    lastSign = 1;
                    myS2P2.S21[index] = root_2;
                    myS2P2.S12[index] = root_2;
                }
                else
                {
                    lastSign = 2;
                    myS2P2.S21[index] = -root_2;
                    myS2P2.S12[index] = -root_2;
                }
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Performs Network Extraction of an adapter (Type A)
        /// </summary>
        private void NetworkExtractionP_TypeA(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, double adapterLength)
        {
            // A's frequency list and point count drive the loop, and the same index is passed for
            // both A and B. myS2P1 is written by index, so it must already hold freqPnts entries.
            try
            {
                List<double> freqList = A.FrequencyList;
                int freqPnts = A.NumPoints;
                List<FloatComplex> s11 = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s22 = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s21Squared = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s21 = new List<FloatComplex>(freqPnts);
                DoubleVector unwrapped = new DoubleVector(freqPnts);
                DoubleVector phase = new DoubleVector(freqPnts);
                double rootArg = 0d;
                int index;

                // In this adapter form, S22 needs neither S11 nor the product.
                for (index = 0; index < freqPnts; index++)
                {
                    s11.Add(getS11Adapter_quad(A, B, index));
                    s22.Add(getS22Adapter_quad(A, B, index));
                    s21Squared.Add(getS21_12Adapter_quad(A, B, s11[index], index));
                    phase[index] = NMathFunctions.Arg(s21Squared[index]);
                }
                unwrap(phase, out unwrapped);

                FloatVector halfPhase = new FloatVector(freqPnts);
                FloatVector phaseSteps = new FloatVector(freqPnts - 1);
                for (index = 0; index < freqPnts; index++)
                {
                    halfPhase[index] = Convert.ToSingle(unwrapped[index] / 2d);
                    if (index > 0)
                        phaseSteps[index - 1] = halfPhase[index] - halfPhase[index - 1];
                }
                double meanStep = NMathFunctions.DoubleMeanFunc((DoubleVector)phaseSteps);
                double delay = Light_Speed * (meanStep * 180d / Math.PI);
                delay /= 360d * (freqList[1] - freqList[0]);
                // The estimated delay is made positive. A positive adapterLength replaces the
                // estimate; multiplying and then dividing by Light_Speed leaves delay equal to
                // adapterLength itself, while an estimated length becomes a time. adapterLength is
                // therefore read in the same unit as that time, and a value of zero or less keeps
                // the estimate.
                delay = Math.Abs(delay);
                if (adapterLength > 0d)
                    delay = Light_Speed * adapterLength;
                delay /= Light_Speed;

                double twoPi = 2 * Math.PI;
                double omega, expectedPhase, phaseDiff;
                for (index = 0; index < freqPnts; index++)
                {
                    omega = twoPi * freqList[index];
                    // expectedPhase is the linear phase -2πf·delay of a pure delay at this point.
                    expectedPhase = -omega * delay;
                    s21.Add(NMathFunctions.Sqrt(s21Squared[index]));
                    rootArg = NMathFunctions.Arg(s21[index]);
                    // The C# % operator keeps the dividend's sign, so the remainder lies in (-2π,
                    // 2π). After both negations, the root ends up negated exactly when the
                    // remainder is in [π/2, 3π/2], which is roughly half a turn away from the
                    // expected phase; otherwise it is kept. Example: a difference of 3.2 gives 3.2
                    // - π ≈ 0.06, inside ±π/2, so -root is stored. A difference of 0.2 gives about
                    // -2.94, so the root is kept.
                    phaseDiff = (rootArg - expectedPhase) % twoPi;
                    phaseDiff -= Math.PI;
                    if (phaseDiff > Math.PI / 2 || phaseDiff < -Math.PI / 2)
                        s21[index] = -s21[index];
                    s21[index] = -s21[index];

                    myS2P1.S11[index] = s11[index];
                    myS2P1.S22[index] = s22[index];
                    myS2P1.S21[index] = s21[index];
                    myS2P1.S12[index] = s21[index];
                }
            }
            catch
            {
                // Any failure, including index errors from short lists or from the getters, is
                // rethrown as a CalException with a fixed message, and the original exception is
                // not attached.
                throw (new CalException("BaseCal.NE Type A Exception"));
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Performs Network Extraction of a fixture (Type B)
        /// </summary>
        private void NetworkExtractionP_TypeB(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, double adapterLength)
        {
            try
            {
                List<double> freqList = A.FrequencyList;
                int freqPnts = A.NumPoints;
                List<FloatComplex> s11 = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s22 = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s21Squared = new List<FloatComplex>(freqPnts);
                List<FloatComplex> s21 = new List<FloatComplex>(freqPnts);
                DoubleVector unwrapped = new DoubleVector(freqPnts);
                DoubleVector phase = new DoubleVector(freqPnts);
                double rootArg = 0d;
                int index;

                // Order matters here: the product needs S11, and S22 needs both S11 and the
                // product, so they are computed in that sequence at each point.
                for (index = 0; index < freqPnts; index++)
                {
                    s11.Add(getS11TypeB_quad(A, B, index));
                    s21Squared.Add(getS21_12TypeB_quad(A, B, s11[index], index));
                    s22.Add(getS22TypeB_quad(A, B, s11[index], s21Squared[index], index));
                    phase[index] = NMathFunctions.Arg(s21Squared[index]);
                }
                unwrap(phase, out unwrapped);

                FloatVector halfPhase = new FloatVector(freqPnts);
                FloatVector phaseSteps = new FloatVector(freqPnts - 1);
                for (index = 0; index < freqPnts; index++)
                {
                    halfPhase[index] = Convert.ToSingle(unwrapped[index] / 2d);
                    if (index > 0)
                        phaseSteps[index - 1] = halfPhase[index] - halfPhase[index - 1];
                }
                // From here on, the delay estimate, the adapterLength override and the sign rule
                // are the same as in the Type A extraction.
                double meanStep = NMathFunctions.DoubleMeanFunc((DoubleVector)phaseSteps);
                double delay = Light_Speed * (meanStep * 180d / Math.PI);
                delay /= 360d * (freqList[1] - freqList[0]);
                delay = Math.Abs(delay);
                if (adapterLength > 0d)
                    delay = Light_Speed * adapterLength;
                delay /= Light_Speed;

                double twoPi = 2 * Math.PI;
                double omega, expectedPhase, phaseDiff;
                for (index = 0; index < freqPnts; index++)
                {
                    omega = twoPi * freqList[index];
                    expectedPhase = -omega * delay;
                    s21.Add(NMathFunctions.Sqrt(s21Squared[index]));
                    rootArg = NMathFunctions.Arg(s21[index]);
                    phaseDiff = (rootArg - expectedPhase) % twoPi;
                    phaseDiff -= Math.PI;
                    if (phaseDiff > Math.PI / 2 || phaseDiff < -Math.PI / 2)
                        s21[index] = -s21[index];
                    s21[index] = -s21[index];

                    myS2P1.S11[index] = s11[index];
                    myS2P1.S22[index] = s22[index];
                    myS2P1.S21[index] = s21[index];
                    myS2P1.S12[index] = s21[index];
                }
            }
            catch
            {
                // Any failure is replaced by a CalException carrying only this message.
                throw (new CalException("BaseCal.NE Type B Exception"));
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Performs the generalized Type B Network Extraction
        /// </summary>
        private void NetworkExtractionP_GeneralizedTypeB(IMTS2PData result, IGeneralizedBNetworkExtractionSetup generalizedBSetup)
        {
            List<FloatComplex> s21Squared = new List<FloatComplex>();
            List<FloatComplex> s21;
            Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas = new Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>>();

            // The classical open/short model writes S11, S22 and S21 directly into the result
            // lists and skips the gamma path. S12 is then replaced by a copy of S21's contents.
            if (generalizedBSetup.IsClassicalOSModel)
            {
                NetworkExtraction_GeneralizedB_ClassicalOpenShort(result.FreqList.Count, result.S11, result.S22, result.S21, generalizedBSetup.MeasuredData);
                result.S12.Clear();
                result.S12.AddRange(result.S21);
                return;
            }

            // CalculateGamma fills gammas, and its entry count selects the extraction. That
            // extraction writes S11 and S22 by index, so those result lists must already hold
            // FreqList.Count entries, and it appends the product to the empty s21Squared.
            // DoSquareRoot then resolves the roots using the setup's estimated delay.
            CalculateGamma(generalizedBSetup.StandardCollection, result.FreqList, LineType, gammas, generalizedBSetup.NumberOfStandardsUse);
            Calculate_GeneralizedB(result.FreqList.Count, result.S11, result.S22, s21Squared, generalizedBSetup.MeasuredData, gammas);
            s21 = DoSquareRoot(s21Squared, result.FreqList, generalizedBSetup.EstimatedDelay);

            // S21 and S12 are cleared and refilled with the same roots.
            result.S21.Clear();
            result.S12.Clear();
            result.S21.AddRange(s21);
            result.S12.AddRange(s21);
        }

        /*=======================================================================*/
        /// <summary>
        /// Selects the generalized B extraction by the number of standards
        /// </summary>
        private void Calculate_GeneralizedB(int numPoints, List<FloatComplex> S11_Network, List<FloatComplex> S22_Network, List<FloatComplex> S21_Squared, IDictionary<GeneralizedBStandardNumKey, IRatioData> measured_data, Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas)
        {
            // The branch is chosen by gammas.Count, not by any setup field. Zero entries, or more
            // than three, throw. Each branch reads its entries by the Standard1/Standard2 keys.
            switch (gammas.Count)
            {
                case 1:
                    NetworkExtraction_GeneralizedB_1Standard(numPoints, S11_Network, S22_Network, S21_Squared, measured_data, gammas);
                    break;
                case 2:
                    NetworkExtraction_GeneralizedB_2Standards(numPoints, S11_Network, S22_Network, S21_Squared, measured_data, gammas);
                    break;
                case 3:
                    NetworkExtraction_GeneralizedB_3Standards(numPoints, S11_Network, S22_Network, S21_Squared, measured_data, gammas);
                    break;
                default:
                    throw new Exception("Incorrect number of standards. At least 1, but no more than 3 are allowed");
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Generalized B extraction with one standard
        /// </summary>
        private void NetworkExtraction_GeneralizedB_1Standard(int numPoints, List<FloatComplex> S11_Network, List<FloatComplex> S22_Network, List<FloatComplex> S21_Squared, IDictionary<GeneralizedBStandardNumKey, IRatioData> measured_data, Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas)
        {
            // With one standard there is one unknown per point. S11 and S22 are forced to zero and
            // the measurement is taken as S21²·gamma, so S21² = measured/gamma. Example: measured
            // 0.2 with gamma -1 gives S21² = -0.2.
            List<FloatComplex> gamma1 = gammas[GeneralizedBStandardNumKey.Standard1];
            List<FloatComplex> measured1 = measured_data[GeneralizedBStandardNumKey.Standard1].DataBuffer;

            for (int index = 0; index < numPoints; index++)
            {
                S22_Network[index] = (FloatComplex)0f;
                S11_Network[index] = (FloatComplex)0f;
                // A zero gamma throws mid-loop. Earlier points are already written and appended,
                // and this point's S11 and S22 are already zeroed.
                if (gamma1[index] == (FloatComplex)0f)
                    throw new Exception("Division by 0 when caluculating Generalized B network extraction for 1 standard");
                // Appending relies on S21_Squared being empty on entry, so its positions line up
                // with the loop index.
                S21_Squared.Add(measured1[index] / gamma1[index]);
            }
        }

        /*=======================================================================*/
        /// <summary>
        /// Generalized B extraction with two standards
        /// </summary>
        private void NetworkExtraction_GeneralizedB_2Standards(int numPoints, List<FloatComplex> S11_Network, List<FloatComplex> S22_Network, List<FloatComplex> S21_Squared, IDictionary<GeneralizedBStandardNumKey, IRatioData> measured_data, Dictionary<GeneralizedBStandardNumKey, List<FloatComplex>> gammas)
        {
            FloatComplex gammaDiff;
            List<FloatComplex> measured1 = measured_data[GeneralizedBStandardNumKey.Standard1].DataBuffer;
            List<FloatComplex> measured2 = measured_data[GeneralizedBStandardNumKey.Standard2].DataBuffer;
            List<FloatComplex> gamma1 = gammas[GeneralizedBStandardNumKey.Standard1];
            List<FloatComplex> gamma2 = gammas[GeneralizedBStandardNumKey.Standard2];

            for (int index = 0; index < numPoints; index++)
            {
                // Each measurement is treated as S11 + S21²·gamma with S22 zero, so subtracting
                // the two standards removes S11: S21² = (m1 - m2)/(g1 - g2), then S11 = m1 -
                // S21²·g1. Example: m1 = 0.5, m2 = -0.3, g1 = 1, g2 = -1 gives S21² = 0.4 and S11
                // = 0.1.
                gammaDiff = gamma1[index] - gamma2[index];
                // Equal gammas at a point leave the two standards indistinguishable there, so the
                // method throws.
                if (gammaDiff == (FloatComplex)0f)
                    throw new Exception("Division by 0 when caluculating Generalized B network extraction for 2 standards");
                S21_Squared.Add((measured1[index] - measured2[index]) / gammaDiff);
                // Reads back the value appended just above, which matches this index only because
                // S21_Squared was empty on entry.
                S11_Network[index] = measured1[index] - S21_Squared[index] * gamma1[index];
                S22_Network[index] = (FloatComplex)0f;
            }
        }
    }
}
