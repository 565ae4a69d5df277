/*
 * Adjusts fixture S-parameters, selects and phase-corrects the square-root branch of 2x2 root
 * matrices over a frequency sweep, and maps port pairs to error-term identifiers, as one part of
 * the partial BaseCal class. The fixture routine blends the thru measurement into the two fixture
 * halves in place, point by point. The root chooser runs once per frequency index and reads two
 * earlier s21p phases. Across calls it carries degeneracy state in degenHappenedList and
 * degenIndexList, whose parity decides which root column is used. The phase helpers unwrap a list
 * of root phases, shift a single phase by half turns toward a fixture-delay reference, and rebuild
 * complex values from kept magnitudes and new phases, while init_NE_Quad fills ten error-term
 * fields for an ordered port pair.
 */
using System;
using CenterSpace.NMath.Core;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;
using System.Text;
using System.Resources;
using System.Numerics;
using System.Runtime.Serialization.Formatters.Binary;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Compact
        /// <summary>
        /// this function was written to make the syy and sxx fixture of a thru series consistent with syy and sxx of the other series.
        /// The other series are for example the short, open and load standards that are measured thru (behind) the fixture. 
        /// </summary>
        private void DownscaleSyySxxFixture_Thru(List<FloatComplex> sd2d1_thru, List<FloatComplex> s11_thru, List<FloatComplex> s13_thru, List<FloatComplex> s31_thru, List<FloatComplex> s33_thru, List<FloatComplex> s22_thru, List<FloatComplex> s24_thru, List<FloatComplex> s42_thru, List<FloatComplex> s44_thru, List<DoubleComplex> s22_fix_a, List<DoubleComplex> s24_fix_a, List<DoubleComplex> s42_fix_a, List<DoubleComplex> s44_fix_a, List<DoubleComplex> s11_fix_a, List<DoubleComplex> s13_fix_a, List<DoubleComplex> s31_fix_a, List<DoubleComplex> s33_fix_a, List<DoubleComplex> s11_fix_b, List<DoubleComplex> s13_fix_b, List<DoubleComplex> s31_fix_b, List<DoubleComplex> s33_fix_b, List<DoubleComplex> s22_fix_b, List<DoubleComplex> s24_fix_b, List<DoubleComplex> s42_fix_b, List<DoubleComplex> s44_fix_b)
        {
            // The point count comes from s22_fix_a alone, so every other list must hold at least
            // that many entries or indexing throws; all fixture lists are overwritten in place.
            for (int i = s22_fix_a.Count, j = 0; j < i; j++)
            {
                double mag = NMathFunctions.Abs(sd2d1_thru[j]);
                // Points whose |sd2d1_thru| is 1 or more are left exactly as they were.
                if (mag < (double)1)
                {
                    double mag2 = mag * mag;
                    // mag2 and oneMinusMagSq are the blend weights; for example mag = 0.5 gives
                    // mag2 = 0.25 and oneMinusMagSq = 0.75.
                    double oneMinusMagSq = (double)1 - mag2;
                    // Fixture a's port-2 and port-4 terms are only scaled down by mag2, with no
                    // thru contribution.
                    s22_fix_a[j] = mag2 * s22_fix_a[j];
                    s24_fix_a[j] = mag2 * s24_fix_a[j];
                    s42_fix_a[j] = mag2 * s42_fix_a[j];
                    s44_fix_a[j] = mag2 * s44_fix_a[j];

                    // Fixture a's port-1 and port-3 terms become a weighted mix, e.g. 0.75 *
                    // s11_thru + 0.25 * s11_fix_a when mag = 0.5, so a small |sd2d1| lets the thru
                    // dominate.
                    s11_fix_a[j] = (oneMinusMagSq) * s11_thru[j] + mag2 * s11_fix_a[j];
                    s13_fix_a[j] = (oneMinusMagSq) * s13_thru[j] + mag2 * s13_fix_a[j];
                    s31_fix_a[j] = (oneMinusMagSq) * s31_thru[j] + mag2 * s31_fix_a[j];
                    s33_fix_a[j] = (oneMinusMagSq) * s33_thru[j] + mag2 * s33_fix_a[j];

                    // Fixture b mirrors fixture a with the ports exchanged: its port-1 and port-3
                    // terms are only scaled by mag2.
                    s11_fix_b[j] = mag2 * s11_fix_b[j];
                    s13_fix_b[j] = mag2 * s13_fix_b[j];
                    s31_fix_b[j] = mag2 * s31_fix_b[j];
                    s33_fix_b[j] = mag2 * s33_fix_b[j];

                    // Fixture b's port-2 and port-4 terms are blended with the thru using the same
                    // weights as fixture a's port-1 and port-3 terms.
                    s22_fix_b[j] = (oneMinusMagSq) * s22_thru[j] + mag2 * s22_fix_b[j];
                    s24_fix_b[j] = (oneMinusMagSq) * s24_thru[j] + mag2 * s24_fix_b[j];
                    s42_fix_b[j] = (oneMinusMagSq) * s42_thru[j] + mag2 * s42_fix_b[j];
                    s44_fix_b[j] = (oneMinusMagSq) * s44_thru[j] + mag2 * s44_fix_b[j];
                }
            }
        }//end DownscaleSyySxxFixture_Thru

        /// <summary>
        /// this function root choose from the max and min of two real root sets.
        /// </summary>
        private void rootChoice_typeG_Expanded(int index, List<double> FreqList, DoubleComplexMatrix BB, DoubleComplexMatrix xBB, out DoubleComplexMatrix ROOT, List<string> Q, List<string> result, List<bool> degenHappenedList, List<int> degenIndexList, List<DoubleComplex> s21p, bool isThru)
        {
            string hhh;
            // swBB and sxBB are copies of BB and xBB with their two columns exchanged; they are
            // used when the second column must become the chosen root's first column.
            DoubleComplexMatrix swBB = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix sxBB = new DoubleComplexMatrix(2, 2);
            swBB[0, 0] = new DoubleComplex(BB[0, 1].Real, BB[0, 1].Imag);
            swBB[0, 1] = new DoubleComplex(BB[0, 0].Real, BB[0, 0].Imag);
            swBB[1, 0] = new DoubleComplex(BB[1, 1].Real, BB[1, 1].Imag);
            swBB[1, 1] = new DoubleComplex(BB[1, 0].Real, BB[1, 0].Imag);
            sxBB[0, 0] = new DoubleComplex(xBB[0, 1].Real, xBB[0, 1].Imag);
            sxBB[0, 1] = new DoubleComplex(xBB[0, 0].Real, xBB[0, 0].Imag);
            sxBB[1, 0] = new DoubleComplex(xBB[1, 1].Real, xBB[1, 1].Imag);
            sxBB[1, 1] = new DoubleComplex(xBB[1, 0].Real, xBB[1, 0].Imag);

            // These 1-based indices of the best-matching candidate stay 0 when index < 2, but in
            // that case only the index <= 1 branch below reads ROOT.
            int minQQindex = 0;
            int minRRindex = 0;
            string temp = " ";
            double twoPI = (double)2 * Math.PI;
            // Needs s21p filled at index-1 and index-2 before this call.
            if (index >= 2)//Projection at (n-1) frequency
            {
                // Linear extrapolation of the s21p phase to the current point, e.g. phases 0.2 at
                // n-2 and 0.5 at n-1 give 2*0.5 - 0.2 = 0.8 rad.
                double projection = 2d * NMathFunctions.Arg(s21p[index - 1]) - NMathFunctions.Arg(s21p[index - 2]);

                // The ±2π shift only changes the logged value, because each distance below is the
                // wrapped angular distance, which a whole turn does not change.
                if (projection > Math.PI) projection -= twoPI;//project to same Riemann sheet
                else projection += twoPI;
                StringBuilder sw = new StringBuilder("Projection is : " + projection.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);
                List<double> QQ = new List<double>();

                // min(residue, 2π - residue) is the circular distance in [0, π]; e.g. projection
                // 0.8 and Arg 0.3 give residue 0.5 and distance 5.78, so 0.5 is stored.
                double residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 0])) % twoPI;
                double distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 0])) % twoPI;
                distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                // Subtracting π measures the distance to Arg + π, the phase of the sign-flipped
                // root -BB[0,0].
                residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 0]) - Math.PI) % twoPI;
                distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 0]) - Math.PI) % twoPI;
                distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                // Adding π is the same half turn in the other direction, so entries 3 and 5
                // describe the same candidate, -BB, and 4 and 6 describe -xBB.
                residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 0]) + Math.PI) % twoPI;
                distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 0]) + Math.PI) % twoPI;
                distance = twoPI - residue;
                QQ.Add(Math.Min(residue, distance));

                // IndexOf returns the first occurrence of the minimum, so a tie goes to the lowest
                // candidate; the +1 makes the index 1-based, as the branches below expect.
                double f = QQ.Min();
                minQQindex = QQ.IndexOf(f) + 1;

                // RR repeats the six-candidate test on the second-column entries BB[0,1] and
                // xBB[0,1]; it is read only in the branch that uses the column-swapped matrices.
                List<double> RR = new List<double>();
                residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 1])) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 1])) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 1]) - Math.PI) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 1]) - Math.PI) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(BB[0, 1]) + Math.PI) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                residue = Math.Abs(projection - NMathFunctions.Arg(xBB[0, 1]) + Math.PI) % twoPI;
                distance = twoPI - residue;
                RR.Add(Math.Min(residue, distance));

                f = RR.Min();
                minRRindex = RR.IndexOf(f) + 1;


                // The distance table and chosen indices are collected into temp, which is only
                // written out when DJ_DEBUG is set.
                for (int i = 0; i < QQ.Count; i++)
                {
                    sw.AppendLine("QQ " + (i + 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + ": " + QQ[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.AppendLine("RR " + (i + 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + ": " + RR[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                sw.AppendLine("MinQQ index is: " + minQQindex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sw.AppendLine("MinRR index is: " + minRRindex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                temp = sw.ToString();
            }

            double epsM = 0.008;
            // The closeness threshold tightens as degeneracies accumulate: up to two recorded
            // gives 0.005 (0.003 for a thru), three gives 0.001, more gives 0.0001; the initial
            // 0.008 is always overwritten.
            if (degenHappenedList.Count <= 2)
            {
                if (!isThru)
                {
                    epsM = 0.005;
                }
                else
                {
                    epsM = 0.003;
                }

            }
            else if (degenHappenedList.Count == 3)
            {
                epsM = 0.001;
            }
            else
            {
                epsM = 0.0001;
            }
            // Minimum frequency gap, in FreqList units, between two recorded degeneracy points.
            double EpsMCmp = 1.6E9;
            // epsR and epsRx measure how close the two first-row root magnitudes are, within BB
            // and within xBB.
            double epsR = Math.Abs(NMathFunctions.Abs(BB[0, 0]) - NMathFunctions.Abs(BB[0, 1]));
            double epsRx = Math.Abs(NMathFunctions.Abs(xBB[0, 0]) - NMathFunctions.Abs(xBB[0, 1]));

            int lastDg = 0;
            if (DJ_DEBUG)
            {
                hhh = " Q1; Q6; epsM:  " + epsR.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";" + epsRx.ToString(System.Globalization.CultureInfo.InvariantCulture) + "; " + epsM.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine + temp;
                Q.Add(hhh);
            }

            bool G_Check = false;
            // A degeneracy is flagged when BB's first-row magnitudes nearly coincide; for non-thru
            // series xBB's must coincide as well.
            if (epsR < epsM)
            {
                G_Check = true;//because they're close we can use something else to deduce the answer.
                if (!isThru)
                {
                    if (epsRx >= epsM) G_Check = false;
                }
            }
            if (G_Check)
            {
                lastDg = degenHappenedList.Count;
                // A new degeneracy is recorded only if none exists yet or the last one lies more
                // than 1.6E9 away in frequency; e.g. last at 2.0E9 and current at 3.0E9 differ by
                // 1.0E9, so nothing is added.
                if ((lastDg == 0) || (lastDg > 0 && Math.Abs(FreqList[index] - FreqList[degenIndexList[lastDg - 1]]) > EpsMCmp))
                {
                    degenHappenedList.Add(true);
                    degenIndexList.Add(index);
                }//end if last = 0
            }//end epsR.epsM
            int counterDegen = degenHappenedList.Count;
            // The count of recorded degeneracies, after any addition above, decides through
            // IsNumEven whether the original or the column-swapped roots are used.
            bool changed = IsNumEven(counterDegen);
            // The first two points have no projection, so BB is taken as is.
            if (index <= 1)
            {
                ROOT = new DoubleComplexMatrix(BB);
                if (DJ_DEBUG)
                {
                    hhh = "index is less than 2" + Environment.NewLine + "root is BB: " + ROOT.ToString();
                    result.Add(hhh);
                }
            }
            else if (index > 1 && changed != false)
            {
                // A clear magnitude difference wins before any phase test; e.g. epsM = 0.003 gives
                // a margin of 0.012, so |BB[0,0]| = 0.90 against |xBB[0,0]| = 0.88 selects BB.
                if ((NMathFunctions.Abs(BB[0, 0]) - NMathFunctions.Abs(xBB[0, 0])) > (4 * epsM))
                {
                    ROOT = new DoubleComplexMatrix(BB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0, NMathFunctions.Abs(BB[0,0]) - NMathFunctions.Abs(xBB[0,0])) > (3*epsM)" + Environment.NewLine + "root is BB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (NMathFunctions.Abs(xBB[0, 0]) - NMathFunctions.Abs(BB[0, 0]) > (4 * epsM))
                {
                    ROOT = new DoubleComplexMatrix(xBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0, NMathFunctions.Abs(xBB[0,0]) - NMathFunctions.Abs(BB[0,0])) > (3*epsM)" + Environment.NewLine + "root is xBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (minQQindex == 1)
                {
                    ROOT = new DoubleComplexMatrix(BB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0,minQQ is 1" + Environment.NewLine + "root is BB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (minQQindex == 2)
                {
                    ROOT = new DoubleComplexMatrix(xBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0,minQQ is 2" + Environment.NewLine + "root is xBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if ((minQQindex == 3) || (minQQindex == 5))
                {
                    ROOT = ((DoubleComplex)(-1)) * new DoubleComplexMatrix(BB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0,minQQ is 3 or 5" + Environment.NewLine + "root is -BB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else
                {
                    ROOT = ((DoubleComplex)(-1)) * new DoubleComplexMatrix(xBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "LastDG is 0,minQQ is 4 or 6" + Environment.NewLine + "root is -xBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
            }
            else if (index > 1 && !changed)//IsNumEven(counterDegen) = false
            {
                if ((NMathFunctions.Abs(BB[0, 1]) - NMathFunctions.Abs(xBB[0, 1])) > (4 * epsM))
                {
                    ROOT = new DoubleComplexMatrix(swBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven, NMathFunctions.Abs(BB[0,0]) - NMathFunctions.Abs(xBB[0,0])) > (3*epsM)" + Environment.NewLine + "root is sBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (NMathFunctions.Abs(xBB[0, 1]) - NMathFunctions.Abs(BB[0, 1]) > (4 * epsM))
                {
                    ROOT = new DoubleComplexMatrix(sxBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven, NMathFunctions.Abs(xBB[0,0]) - NMathFunctions.Abs(BB[0,0])) > (3*epsM)" + Environment.NewLine + "root is sxBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (minRRindex == 1)
                {
                    ROOT = new DoubleComplexMatrix(swBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven,,minQQ is 1" + Environment.NewLine + "root is sBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (minRRindex == 2)
                {
                    ROOT = new DoubleComplexMatrix(sxBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven,,minQQ is 2" + Environment.NewLine + "root is sxBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else if (minRRindex == 3 || minRRindex == 5)
                {
                    ROOT = ((DoubleComplex)(-1)) * new DoubleComplexMatrix(swBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven,,minQQ is 3 or 5" + Environment.NewLine + "root is -sBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
                else
                {
                    ROOT = ((DoubleComplex)(-1)) * new DoubleComplexMatrix(sxBB);
                    if (DJ_DEBUG)
                    {
                        hhh = "!IsEven,,minQQ is 4 or 6" + Environment.NewLine + "root is -sxBB: " + ROOT.ToString();
                        result.Add(hhh);
                    }
                }
            }
            else
            {
                ROOT = new DoubleComplexMatrix(BB);
                if (DJ_DEBUG)
                {
                    hhh = "Else root is BB + : " + ROOT.ToString();
                    result.Add(hhh);
                }
            }
        }//end rootChoice

        private List<double> rootUnwrapPhase_typeG_Expanded(List<DoubleComplex> root_sparam)
        {
            // Unwraps root phases modulo π, so a sign flip of a root (a π jump in its phase) is
            // not treated as a discontinuity.
            int count = root_sparam.Count;
            List<double> doubledPhaseList = new List<double>();
            List<double> unwrappedList;
            List<double> root_phaseOutput = new List<double>(count);
            for (int i = 0; i < count; i++)
            {
                // Doubling makes the phases of z and -z differ by a whole turn, so a sign hop
                // appears as a 2π jump.
                doubledPhaseList.Add(2d * NMathFunctions.Arg(root_sparam[i]));
            }
            // The doubled phases are passed to unwrap with π as its second argument.
            unwrappedList = unwrap(doubledPhaseList, Math.PI);
            for (int i = 0; i < count; i++)
            {
                // Halving brings the unwrapped values back to the scale of the original phase.
                root_phaseOutput.Add(unwrappedList[i] / 2d);
            }
            return root_phaseOutput;
        }//end rootUnwrapPhase_typeG_Expanded

        /// <summary>
        /// this function may only be applied to thru seried. This is because it slowly rotates the root from the rootChoice function towards the unity circle whose magnitude is equal to the magnitude of the thru.
        /// </summary>
        private double rootUnhopPhase_typeG_Expanded(double rootPhase, bool use_half_pi_adder, double half_fixture_delay, int index, List<double> FreqList)
        {
            // Shifts rootPhase by up to two half turns so that it lies near the phase of half the
            // fixture delay at FreqList[index].
            double half_pi_adder = Math.PI / 2;
            // Reference phase -2π·f·τ; e.g. f = 1E9 and half_fixture_delay = 1E-10 give -0.628
            // rad.
            double phase_half_fix_delay = -2 * Math.PI * FreqList[index] * half_fixture_delay;
            double phase_half_fix_delay_adder = -phase_half_fix_delay;
            // The optional π/2 moves the centre of the accepted window away from the reference
            // phase.
            if (use_half_pi_adder) phase_half_fix_delay_adder += half_pi_adder;
            double temp_phase_half_fix_delay_adder = rootPhase;
            // When rootPhase + adder is outside ±π/2, the phase is moved by π toward the
            // reference; e.g. rootPhase 2.5 with reference -0.628 gives 3.128 > π/2 and 2.5 >
            // -0.628, so it becomes -0.642.
            if (Math.Abs(temp_phase_half_fix_delay_adder + phase_half_fix_delay_adder) > half_pi_adder && temp_phase_half_fix_delay_adder < phase_half_fix_delay)
                temp_phase_half_fix_delay_adder = temp_phase_half_fix_delay_adder + Math.PI;
            else if (Math.Abs(temp_phase_half_fix_delay_adder + phase_half_fix_delay_adder) > half_pi_adder && temp_phase_half_fix_delay_adder > phase_half_fix_delay)
                temp_phase_half_fix_delay_adder = temp_phase_half_fix_delay_adder - Math.PI;
            // A second identical pass lets a phase that is two half turns off be corrected; in the
            // example -0.642 + 0.628 = -0.014 is already inside, so it stays.
            if (Math.Abs(temp_phase_half_fix_delay_adder + phase_half_fix_delay_adder) > half_pi_adder && temp_phase_half_fix_delay_adder < phase_half_fix_delay)
                temp_phase_half_fix_delay_adder = temp_phase_half_fix_delay_adder + Math.PI;
            else if (Math.Abs(temp_phase_half_fix_delay_adder + phase_half_fix_delay_adder) > half_pi_adder && temp_phase_half_fix_delay_adder > phase_half_fix_delay)
                temp_phase_half_fix_delay_adder = temp_phase_half_fix_delay_adder - Math.PI;

            return temp_phase_half_fix_delay_adder;
        }//end rootUnhopPhase_typeG_Expanded

        private List<DoubleComplex> rootRotate_typeG_Expanded(List<DoubleComplex> root_sparam, List<double> PhaseList)
        {
            // Keeps each root's magnitude and replaces its phase by the matching PhaseList entry,
            // which must hold at least as many values as root_sparam.
            int count = root_sparam.Count;
            List<DoubleComplex> root_phaseOutput = new List<DoubleComplex>(count);
            for (int i = 0; i < count; i++)
            {
                double mag = NMathFunctions.Abs(root_sparam[i]);
                DoubleComplex arg = new DoubleComplex(0, PhaseList[i]);
                // mag * exp(j·phase) rebuilds the complex value with the new angle.
                root_phaseOutput.Add(mag * NMathFunctions.Exp(arg));
            }
            return root_phaseOutput;
        }//end rootRotate_typeG_Expanded

        /// <summary>
        /// Selects the normalized error coefficients (NE coefficients) used for the given pair of ports.
        /// </summary>
        private void init_NE_Quad(MTEnum.CalPort PortA, MTEnum.CalPort PortB)
        {
            // Only six ordered pairs are handled, each with the lower port as PortA; any other
            // pair, reversed or equal, leaves all ten fields as they were.
            if (PortA == MTEnum.CalPort.P1 && PortB == MTEnum.CalPort.P2)
            {
                EDi = MTEnum.ErrorTerms.S2P_Directivity_X;
                EPiS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_X;
                ETii = MTEnum.ErrorTerms.S2P_Match_X;
                ETji = MTEnum.ErrorTerms.S2P_CrossTalk_YX;
                EPjL = MTEnum.ErrorTerms.S2P_FwdLossThru_L_Y;
                EDj = MTEnum.ErrorTerms.S2P_Directivity_Y;
                EPjS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_Y;
                ETjj = MTEnum.ErrorTerms.S2P_Match_Y;
                ETij = MTEnum.ErrorTerms.S2P_CrossTalk_XY;
                // Some terms are taken from integer members of this class cast to ErrorTerms
                // rather than from named enum members.
                EPiL = (MTEnum.ErrorTerms)EP1L;
            }
            else if (PortA == MTEnum.CalPort.P1 && PortB == MTEnum.CalPort.P3)
            {
                EDi = MTEnum.ErrorTerms.S2P_Directivity_X;
                EPiS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_X;
                ETii = MTEnum.ErrorTerms.S2P_Match_X;
                ETji = (MTEnum.ErrorTerms)ET31;
                EPjL = (MTEnum.ErrorTerms)EP3L;
                EDj = (MTEnum.ErrorTerms)ED3;
                EPjS = (MTEnum.ErrorTerms)EP3S;
                ETjj = MTEnum.ErrorTerms.S2P_Match_A;
                ETij = MTEnum.ErrorTerms.S2P_CrossTalk_XA;
                EPiL = (MTEnum.ErrorTerms)EP1L;
            }
            else if (PortA == MTEnum.CalPort.P1 && PortB == MTEnum.CalPort.P4)
            {
                EDi = MTEnum.ErrorTerms.S2P_Directivity_X;
                EPiS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_X;
                ETii = MTEnum.ErrorTerms.S2P_Match_X;
                ETji = (MTEnum.ErrorTerms)ET41;
                EPjL = (MTEnum.ErrorTerms)EP4L;
                EDj = (MTEnum.ErrorTerms)ED4;
                EPjS = (MTEnum.ErrorTerms)EP4S;
                ETjj = (MTEnum.ErrorTerms)ET44;
                ETij = (MTEnum.ErrorTerms)ET14;
                EPiL = (MTEnum.ErrorTerms)EP1L;
            }
            else if (PortA == MTEnum.CalPort.P2 && PortB == MTEnum.CalPort.P3)
            {
                EDi = MTEnum.ErrorTerms.S2P_Directivity_Y;
                EPiS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_Y;
                ETii = MTEnum.ErrorTerms.S2P_Match_Y;
                ETji = (MTEnum.ErrorTerms)ET32;
                EPjL = (MTEnum.ErrorTerms)EP3L;
                EDj = (MTEnum.ErrorTerms)ED3;
                EPjS = (MTEnum.ErrorTerms)EP3S;
                ETjj = MTEnum.ErrorTerms.S2P_Match_A;
                ETij = (MTEnum.ErrorTerms)ET23;
                EPiL = MTEnum.ErrorTerms.S2P_FwdLossThru_L_Y;
            }
            else if (PortA == MTEnum.CalPort.P2 && PortB == MTEnum.CalPort.P4)
            {
                EDi = MTEnum.ErrorTerms.S2P_Directivity_Y;
                EPiS = MTEnum.ErrorTerms.S2P_FwdLossThru_S_Y;
                ETii = MTEnum.ErrorTerms.S2P_Match_Y;
                ETji = (MTEnum.ErrorTerms)ET42;
                EPjL = (MTEnum.ErrorTerms)EP4L;
                EDj = (MTEnum.ErrorTerms)ED4;
                EPjS = (MTEnum.ErrorTerms)EP4S;
                ETjj = (MTEnum.ErrorTerms)ET44;
                ETij = (MTEnum.ErrorTerms)ET24;
                EPiL = MTEnum.ErrorTerms.S2P_FwdLossThru_L_Y;//EP2L = 4
            }
            else if (PortA == MTEnum.CalPort.P3 && PortB == MTEnum.CalPort.P4)
            {
                EDi = (MTEnum.ErrorTerms)ED3;
                EPiS = (MTEnum.ErrorTerms)EP3S;
                ETii = MTEnum.ErrorTerms.S2P_Match_A;
                ETji = (MTEnum.ErrorTerms)ET43;
                EPjL = (MTEnum.ErrorTerms)EP4L;
                EDj = (MTEnum.ErrorTerms)ED4;
                EPjS = (MTEnum.ErrorTerms)EP4S;
                ETjj = (MTEnum.ErrorTerms)ET44;
                ETij = (MTEnum.ErrorTerms)ET34;
                EPiL = (MTEnum.ErrorTerms)EP3L;
            }
        }//end init_NE_Quad
        #endregion
    }
}
