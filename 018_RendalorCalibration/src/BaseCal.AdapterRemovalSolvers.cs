/*
 * Builds error-term collection C point by point from two collections A and B. The source-side,
 * load-side, directivity and isolation terms of each port are copied from A or B, and adaptorPort
 * decides which port comes from which collection. The transmission terms ETji and ETij are then
 * solved from adapter S-parameters given by the getS11Adapter, getS22Adapter and getS21_12Adapter
 * helpers. Each solver first finds the unwrapped phase of S21·S12 and a one-way delay, either
 * estimated from the phase slope or passed in as adapterLength. That delay is used to pick one of
 * the two square roots of S21·S12. The useTrueThru overload skips solving, and the quad variant
 * repeats the same steps with the _quad helpers.
 */
using System;
using AC_MiddleTierPublic;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using static CenterSpace.NMath.Core.NMathFunctions;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region AFR Correction Methods

        /// <summary>
        /// Older root-selection variant. C gets the same copied terms, but the sign of
        /// sqrt(S21·S12) at each point is picked by comparing angles against
        /// PhaseOut(adapterLengthLocal, f), and a near-tie follows the sign chosen at the previous
        /// point. The transmission helpers read A for PORT_1 and B otherwise.
        /// </summary>
        private void AdapterRemoval_old(IRFCalCoefficientCollection A,
            IRFCalCoefficientCollection B,
            IRFCalCoefficientCollection C,
            double adapterLength,
            MTEnum.AdaptorPortSelEnum adaptorPort)
        {
            // Local light speed in m/s, so adapterLengthLocal holds c times a delay.
            double Light_Speed = 2.99792458e8;

            List<double> fA = A.FrequencyList;
            int numPoints = A.NumPoints;
            int errorVectArraySize = A.Count;

            List<FloatComplex> S11A = new List<FloatComplex>(numPoints);
            List<FloatComplex> S22B = new List<FloatComplex>(numPoints);
            List<FloatComplex> S21_12 = new List<FloatComplex>(numPoints);
            List<FloatComplex> alfaSq = new List<FloatComplex>(numPoints);
            FloatComplex delay;
            DoubleVector argSxx = new DoubleVector(numPoints);
            DoubleVector argSxxUnwrap = new DoubleVector(numPoints);


            double argPos, argNeg, argNeg2;

            // Records the root picked at the previous point: 0 before any point is decided, 1 for
            // +alfaSq, 2 for -alfaSq. It steers the near-tie handling below.
            int portSel = 0;

            FloatComplex ET21_ind;
            FloatComplex ET12_ind;

            for (int i = 0; i < numPoints; i++)
            {

                // PORT_2 takes the i-side terms from A and the j-side terms from B; any other
                // value takes the reverse. Every method here uses this same split.
                if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_2)
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = A[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = A[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = A[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = A[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = A[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = B[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = B[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = B[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = B[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = B[MTEnum.ErrorTerms.EXij].DataValue[i]; //keeping T = [1 0]
                }
                else
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = B[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = B[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = B[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = B[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = B[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = A[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = A[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = A[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = A[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = A[MTEnum.ErrorTerms.EXij].DataValue[i]; //keeping T = [1 0]
                }

                S11A.Add(getS11Adapter(A, B, i));
                S22B.Add(getS22Adapter(A, B, i));
                // S21_12 needs S11A of the same point, so S11A must be appended first, and all
                // three lists are read back by index i, so points must be added in order.
                S21_12.Add(getS21_12Adapter(A, B, S11A[i], i));

                // Arg is wrapped to (-π, π]. unwrap removes the 2π jumps between neighbouring
                // points so that halving the phase below gives a continuous one-way phase.
                argSxx[i] = Arg(S21_12[i]);
            }


            unwrap(argSxx, out argSxxUnwrap);

            FloatComplexVector alfa = new FloatComplexVector(numPoints);
            FloatVector argSxx_phShft1 = new FloatVector(numPoints);
            FloatVector argDiff = new FloatVector(numPoints - 1);
            bool useFlag = true;

            // alfa is a first guess at sqrt(S21·S12): magnitude sqrt|S21·S12| and angle half the
            // unwrapped phase. argDiff collects the numPoints-1 steps of that half-phase.
            for (int i = 0; i < numPoints; i++)
            {
                float S_mag = Abs(S21_12[i]);
                float S_mag1 = Convert.ToSingle(System.Math.Sqrt(S_mag));
                argSxx_phShft1[i] = Convert.ToSingle(argSxxUnwrap[i] / 2);
                if (i > 0)
                {
                    argDiff[i - 1] = argSxx_phShft1[i] - argSxx_phShft1[i - 1];
                }

                alfa[i] = FloatComplex.FromPolar(S_mag1, argSxx_phShft1[i]);
            }

            // Length estimate: the mean phase step in radians is turned into degrees, divided by
            // 360·Δf to give seconds, and multiplied by Light_Speed. Only fA[1]-fA[0] is used, so
            // the points are taken as evenly spaced, and at least two points are needed. Example:
            // a mean step of -0.0314 rad with Δf = 10 MHz gives -1.8° / 3.6e9 ≈ -0.5 ns, times c ≈
            // -0.15.
            double meanAvg = DoubleMeanFunc.Invoke((DoubleVector)argDiff);
            double adapterLengthLocal = Light_Speed * ((meanAvg * 180 / System.Math.PI));
            adapterLengthLocal = adapterLengthLocal / (360 * (fA[1] - fA[0]));


            // A positive adapterLength replaces the estimate and is scaled by Light_Speed, so it
            // is a delay in seconds. Zero or a negative value keeps the estimate, whose sign is
            // not changed in this variant.
            if (adapterLength > 0)
            {
                adapterLengthLocal = Light_Speed * adapterLength;
            }

            for (int i = 0; i < numPoints; i++)
            {
                ET21_ind = getET21(A, alfa[i], S22B[i], i);
                ET12_ind = getET12(A, alfa[i], S22B[i], i);

                // Principal square root of S21·S12. The rest of the loop decides between it and
                // its negative.
                alfaSq.Add(Sqrt(S21_12[i]));
                // The angle of PhaseOut's result for this length and frequency is the reference
                // that both candidates are measured against.
                delay = PhaseOut(adapterLengthLocal, fA[i]);

                FloatComplex alfa1, alfa2;
                // The two candidates share delay's real part and take the opposite and the same
                // sign of the root's imaginary part.
                alfa1 = new FloatComplex(delay.Real, -alfaSq[i].Imag);
                alfa2 = new FloatComplex(delay.Real, alfaSq[i].Imag);

                // All three angles are moved into [0, 2π) so that the absolute differences compare
                // values from the same range.
                argPos = CenterSpace.NMath.Core.NMathFunctions.Arg(delay);
                if (argPos < 0) argPos += 2 * System.Math.PI;

                argNeg = CenterSpace.NMath.Core.NMathFunctions.Arg(alfa1);
                if (argNeg < 0) argNeg += 2 * System.Math.PI;

                argNeg2 = CenterSpace.NMath.Core.NMathFunctions.Arg(alfa2);
                if (argNeg2 < 0) argNeg2 += 2 * System.Math.PI;

                double diff1 = System.Math.Abs(argPos - argNeg);
                double diff2 = System.Math.Abs(argPos - argNeg2);

                double diffRatio;
                if (diff1 > diff2)
                    diffRatio = diff1 / diff2;
                else
                    diffRatio = diff2 / diff1;

                // Near-tie means the two distances are within 0.1 rad and their ratio is below 2.
                // After a point has been decided, 0.1 is added to the other candidate so the
                // previous choice wins. At the first point nothing is biased; useFlag is cleared
                // instead so that point 0 is redone at i == 1.
                if (System.Math.Abs(diff1 - diff2) < 0.1 && diffRatio < 2)
                {
                    if (portSel == 1)
                    {
                        diff2 += 0.1;
                    }
                    else if (portSel == 2)
                    {
                        diff1 += 0.1;
                    }
                    else if (portSel == 0)
                    {
                        useFlag = false;
                    }
                }




                // diff1 < diff2 selects +alfaSq and sets portSel to 1. Otherwise, exact equality
                // included, -alfaSq is used and portSel becomes 2.
                if (diff1 < diff2)
                {
                    if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_1)
                    {
                        ET21_ind = getET21(A, alfaSq[i], S22B[i], i);
                        ET12_ind = getET12(A, alfaSq[i], S22B[i], i);
                    }
                    else
                    {
                        ET21_ind = getET21(B, alfaSq[i], S22B[i], i);
                        ET12_ind = getET12(B, alfaSq[i], S22B[i], i);
                    }
                    portSel = 1;

                    C[MTEnum.ErrorTerms.ETji].DataValue[i] = ET21_ind;
                    C[MTEnum.ErrorTerms.ETij].DataValue[i] = ET12_ind;

                    // When point 0 was a near-tie, its transmission terms are recomputed here with
                    // the sign just chosen for point 1, so both points share a branch.
                    if (i == 1 && !useFlag)
                    {
                        if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_1)
                        {
                            ET21_ind = getET21(A, alfaSq[0], S22B[0], 0);
                            ET12_ind = getET12(A, alfaSq[0], S22B[0], 0);
                        }
                        else
                        {
                            ET21_ind = getET21(B, alfaSq[0], S22B[0], 0);
                            ET12_ind = getET12(B, alfaSq[0], S22B[0], 0);
                        }
                        C[MTEnum.ErrorTerms.ETji].DataValue[0] = ET21_ind;
                        C[MTEnum.ErrorTerms.ETij].DataValue[0] = ET12_ind;
                    }
                }
                else
                {
                    if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_1)
                    {
                        ET21_ind = getET21(A, -alfaSq[i], S22B[i], i);
                        ET12_ind = getET12(A, -alfaSq[i], S22B[i], i);
                    }
                    else
                    {
                        ET21_ind = getET21(B, -alfaSq[i], S22B[i], i);
                        ET12_ind = getET12(B, -alfaSq[i], S22B[i], i);
                    }
                    portSel = 2;

                    C[MTEnum.ErrorTerms.ETji].DataValue[i] = ET21_ind;
                    C[MTEnum.ErrorTerms.ETij].DataValue[i] = ET12_ind;

                    if (i == 1 && !useFlag)
                    {
                        if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_1)
                        {
                            ET21_ind = getET21(A, -alfaSq[0], S22B[0], 0);
                            ET12_ind = getET12(A, -alfaSq[0], S22B[0], 0);
                        }
                        else
                        {
                            ET21_ind = getET21(B, -alfaSq[0], S22B[0], 0);
                            ET12_ind = getET12(B, -alfaSq[0], S22B[0], 0);
                        }
                        C[MTEnum.ErrorTerms.ETji].DataValue[0] = ET21_ind;
                        C[MTEnum.ErrorTerms.ETij].DataValue[0] = ET12_ind;
                    }
                }
            }
        }

        /// <summary>
        /// Current solver. The copying and adapter S-parameters match the older variant, but the
        /// root of S21·S12 is chosen at each point by comparing it with the phase theta = -2πf·τ of
        /// a pure delay τ. τ comes from the phase slope or from adapterLength.
        /// </summary>
        private void AdapterRemoval(IRFCalCoefficientCollection A,
           IRFCalCoefficientCollection B,
           IRFCalCoefficientCollection C,
           double adapterLength,
           MTEnum.AdaptorPortSelEnum adaptorPort)
        {

            List<double> fA = A.FrequencyList;
            int numPoints = A.NumPoints;
            int errorVectArraySize = A.Count;

            List<FloatComplex> S11A = new List<FloatComplex>(numPoints);
            List<FloatComplex> S22B = new List<FloatComplex>(numPoints);
            List<FloatComplex> S21_12 = new List<FloatComplex>(numPoints);
            List<FloatComplex> alfaSq = new List<FloatComplex>(numPoints);
            DoubleVector argSxx = new DoubleVector(numPoints);
            DoubleVector argSxxUnwrap = new DoubleVector(numPoints);
            FloatComplex ET21_ind;
            FloatComplex ET12_ind;

            for (int i = 0; i < numPoints; i++)
            {

                if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_2)
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = A[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = A[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = A[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = A[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = A[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = B[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = B[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = B[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = B[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = B[MTEnum.ErrorTerms.EXij].DataValue[i]; //keeping T = [1 0]
                }
                else
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = B[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = B[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = B[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = B[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = B[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = A[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = A[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = A[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = A[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = A[MTEnum.ErrorTerms.EXij].DataValue[i]; //keeping T = [1 0]
                }

                S11A.Add(getS11Adapter(A, B, i));
                S22B.Add(getS22Adapter(A, B, i));
                S21_12.Add(getS21_12Adapter(A, B, S11A[i], i));

                argSxx[i] = Arg(S21_12[i]);
            }


            unwrap(argSxx, out argSxxUnwrap);

            FloatComplexVector alfa = new FloatComplexVector(numPoints);
            FloatVector argSxx_phShft1 = new FloatVector(numPoints);
            FloatVector argDiff = new FloatVector(numPoints - 1);

            for (int i = 0; i < numPoints; i++)
            {
                float S_mag = Abs(S21_12[i]);
                float S_mag1 = Convert.ToSingle(System.Math.Sqrt(S_mag));
                argSxx_phShft1[i] = Convert.ToSingle(argSxxUnwrap[i] / 2);
                if (i > 0)
                {
                    argDiff[i - 1] = argSxx_phShft1[i] - argSxx_phShft1[i - 1];
                }

                alfa[i] = FloatComplex.FromPolar(S_mag1, argSxx_phShft1[i]);
            }

            double meanAvg = DoubleMeanFunc.Invoke((DoubleVector)argDiff);
            double adapterLengthLocal = Light_Speed * ((meanAvg * 180 / System.Math.PI));
            adapterLengthLocal = adapterLengthLocal / (360 * (fA[1] - fA[0]));


            // Abs makes the estimated length non-negative whatever the sign of the slope, so theta
            // below is never a phase lead.
            adapterLengthLocal = System.Math.Abs(adapterLengthLocal);
            if (adapterLength > 0)
            {
                adapterLengthLocal = Light_Speed * adapterLength;
            }
            // adapterLength is reused as the one-way delay τ in seconds: either the estimate
            // divided by c, or the caller's positive value unchanged.
            adapterLength = adapterLengthLocal / Light_Speed;

            // 2π serves both to turn Hz into rad/s and as the wrap modulus below.
            double freq0 = 2 * System.Math.PI;

            for (int i = 0; i < numPoints; i++)
            {

                double omega = freq0 * fA[i];
                double theta = -omega * adapterLength;

                // Principal root of S21·S12. The following lines decide whether to keep it or
                // negate it.
                alfa[i] = Sqrt(S21_12[i]);

                double argThruTemp = Arg(alfa[i]);
                // C# % keeps the sign of the dividend. For a positive arg - theta the result lies
                // in [0, 2π), and after subtracting π a value near 0 means the root points
                // opposite theta. Example: f = 1 GHz and τ = 0.5 ns give theta = -π. A root at 0.2
                // rad gives (0.2+π)%2π - π = 0.2, which is inside ±π/2, so the root is negated
                // once and ends near -2.94 rad, beside theta.
                double argThruUnwrp = (argThruTemp - theta) % freq0;
                argThruUnwrp -= System.Math.PI;
                if ((argThruUnwrp > System.Math.PI / 2) || (argThruUnwrp < -System.Math.PI / 2))
                {
                    alfa[i] = -alfa[i];
                }
                // Unconditional negation. Together with the conditional one above, the root is
                // kept when the offset fell outside ±π/2 and flipped when it fell inside.
                alfa[i] = -alfa[i];

                // Both transmission terms use the chosen root together with S21_12 and this
                // point's adapter reflections. They overwrite ETji and ETij of C at index i.
                ET21_ind = getET21(A, B, S21_12[i], alfa[i], S11A[i], S22B[i], i);
                ET12_ind = getET12(A, B, S21_12[i], alfa[i], S11A[i], S22B[i], i);

                C[MTEnum.ErrorTerms.ETji].DataValue[i] = ET21_ind;
                C[MTEnum.ErrorTerms.ETij].DataValue[i] = ET12_ind;
            }
        }

        /// <summary>
        /// With useTrueThru no adapter is solved: all twelve terms, the transmission ones included,
        /// are copied using the same A/B split by adaptorPort. adapterLength only matters on the
        /// delegated path.
        /// </summary>
        private void AdapterRemoval(IRFCalCoefficientCollection A,
            IRFCalCoefficientCollection B,
            IRFCalCoefficientCollection C,
            double adapterLength,
            MTEnum.AdaptorPortSelEnum adaptorPort,
            bool useTrueThru)
        {


            if (!useTrueThru)
            {
                // Without a true thru, the work goes to the five-argument solver. The return keeps
                // the copy loop below from overwriting what it wrote.
                AdapterRemoval(A, B, C, adapterLength, adaptorPort);
                return;
            }


            int numPoints = A.NumPoints;

            for (int i = 0; i < numPoints; i++)
            {

                if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_2)
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = A[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = A[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = A[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = A[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = A[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.ETji].DataValue[i] = A[MTEnum.ErrorTerms.ETji].DataValue[i]; //keeping T = [1 0]
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = B[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = B[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = B[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = B[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = B[MTEnum.ErrorTerms.EXij].DataValue[i];
                    C[MTEnum.ErrorTerms.ETij].DataValue[i] = B[MTEnum.ErrorTerms.ETij].DataValue[i]; //keeping T = [1 0]
                }
                else
                {
                    C[MTEnum.ErrorTerms.EDi].DataValue[i] = B[MTEnum.ErrorTerms.EDi].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiS].DataValue[i] = B[MTEnum.ErrorTerms.EPiS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETii].DataValue[i] = B[MTEnum.ErrorTerms.ETii].DataValue[i];
                    C[MTEnum.ErrorTerms.EPiL].DataValue[i] = B[MTEnum.ErrorTerms.EPiL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXji].DataValue[i] = B[MTEnum.ErrorTerms.EXji].DataValue[i];
                    C[MTEnum.ErrorTerms.ETji].DataValue[i] = B[MTEnum.ErrorTerms.ETji].DataValue[i]; //keeping T = [1 0]
                    C[MTEnum.ErrorTerms.EDj].DataValue[i] = A[MTEnum.ErrorTerms.EDj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjS].DataValue[i] = A[MTEnum.ErrorTerms.EPjS].DataValue[i];
                    C[MTEnum.ErrorTerms.ETjj].DataValue[i] = A[MTEnum.ErrorTerms.ETjj].DataValue[i];
                    C[MTEnum.ErrorTerms.EPjL].DataValue[i] = A[MTEnum.ErrorTerms.EPjL].DataValue[i];
                    C[MTEnum.ErrorTerms.EXij].DataValue[i] = A[MTEnum.ErrorTerms.EXij].DataValue[i];
                    C[MTEnum.ErrorTerms.ETij].DataValue[i] = A[MTEnum.ErrorTerms.ETij].DataValue[i]; //keeping T = [1 0]
                }
            }

        }


        // methods for power cal with quad adapter removal
        private void AdapterRemoval_quad(IRFCalCoefficientCollection A,
            IRFCalCoefficientCollection B,
            IRFCalCoefficientCollection C,
            double adapterLength,
            MTEnum.AdaptorPortSelEnum adaptorPort,
            MTEnum.CalPort myPortPair)
        {
            // Same steps as AdapterRemoval (copy, adapter S-parameters, length estimate, root
            // choice), but with the _quad helpers and the unqualified term keys EDi, ETji and the
            // rest. init_NE_Quad runs with the port pair before any of those keys is read.
            init_NE_Quad(myPortPair);

            List<double> fA = A.FrequencyList;
            int numPoints = A.NumPoints;
            _ = A.Count;

            List<FloatComplex> S11A = new List<FloatComplex>(numPoints);
            List<FloatComplex> S22B = new List<FloatComplex>(numPoints);
            List<FloatComplex> S21_12 = new List<FloatComplex>(numPoints);
            List<FloatComplex> alfaSq = new List<FloatComplex>(numPoints);
            DoubleVector argSxx = new DoubleVector(numPoints);
            DoubleVector argSxxUnwrap = new DoubleVector(numPoints);
            double argSxxCalc = 0;

            FloatComplex ET21Ind;
            FloatComplex ET12Ind;

            for (int i = 0; i < numPoints; i++)
            {

                if (adaptorPort == AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.PORT_2)
                {
                    C[EDi].DataValue[i] = A[EDi].DataValue[i];
                    C[EPiS].DataValue[i] = A[EPiS].DataValue[i];
                    C[ETii].DataValue[i] = A[ETii].DataValue[i];
                    C[EPiL].DataValue[i] = A[EPiL].DataValue[i];
                    C[EXji].DataValue[i] = A[EXji].DataValue[i];

                    // these next 5 read from the switch coefficients
                    C[EDj].DataValue[i] = B[EDj].DataValue[i];
                    C[EPjS].DataValue[i] = B[EPjS].DataValue[i];
                    C[ETjj].DataValue[i] = B[ETjj].DataValue[i];
                    C[EPjL].DataValue[i] = B[EPjL].DataValue[i];
                    C[EXij].DataValue[i] = B[EXij].DataValue[i];
                }
                else
                {
                    C[EDi].DataValue[i] = B[EDi].DataValue[i];
                    C[EPiS].DataValue[i] = B[EPiS].DataValue[i];
                    C[ETii].DataValue[i] = B[ETii].DataValue[i];
                    C[EPiL].DataValue[i] = B[EPiL].DataValue[i];
                    C[EXji].DataValue[i] = B[EXji].DataValue[i];

                    // these next 5 read from the switch coefficients
                    C[EDj].DataValue[i] = A[EDj].DataValue[i];
                    C[EPjS].DataValue[i] = A[EPjS].DataValue[i];
                    C[ETjj].DataValue[i] = A[ETjj].DataValue[i];
                    C[EPjL].DataValue[i] = A[EPjL].DataValue[i];
                    C[EXij].DataValue[i] = A[EXij].DataValue[i];
                }

                S11A.Add(getS11Adapter_quad(A, B, i));
                S22B.Add(getS22Adapter_quad(A, B, i));
                // getS21_12Adapter_quad takes S11A[i], so S11A must be filled for this point
                // before this call.
                S21_12.Add(getS21_12Adapter_quad(A, B, S11A[i], i));

                argSxx[i] = Arg(S21_12[i]);
            }


            unwrap(argSxx, out argSxxUnwrap);

            FloatComplexVector alfa = new FloatComplexVector(numPoints);
            FloatVector argSxx_phShft1 = new FloatVector(numPoints);
            // Sized numPoints-1, so numPoints must be at least 2, the same as the fA[1] read
            // below.
            FloatVector argDiff = new FloatVector(numPoints - 1);

            for (int i = 0; i < numPoints; i++)
            {
                float S_mag = Abs(S21_12[i]);
                float S_mag1 = Convert.ToSingle(System.Math.Sqrt(S_mag));
                argSxx_phShft1[i] = Convert.ToSingle(argSxxUnwrap[i] / 2);
                if (i > 0)
                {
                    argDiff[i - 1] = argSxx_phShft1[i] - argSxx_phShft1[i - 1];
                }

                alfa[i] = FloatComplex.FromPolar(S_mag1, argSxx_phShft1[i]);
            }

            double meanAvg = DoubleMeanFunc.Invoke((DoubleVector)argDiff);
            double adapterLengthLocal = Light_Speed * ((meanAvg * 180 / System.Math.PI));
            // Only the first frequency step scales the mean phase step, so unevenly spaced points
            // would give a different length than their true slope.
            adapterLengthLocal = adapterLengthLocal / (360 * (fA[1] - fA[0]));


            adapterLengthLocal = System.Math.Abs(adapterLengthLocal);
            if (adapterLength > 0)
            {
                adapterLengthLocal = Light_Speed * adapterLength;
            }
            // τ in seconds: the caller's positive value, or |estimate| divided by Light_Speed.
            adapterLength = adapterLengthLocal / Light_Speed;

            double freq0 = 2 * System.Math.PI;

            for (int i = 0; i < numPoints; i++)
            {

                double omega = freq0 * fA[i];
                double theta = -omega * adapterLength;

                alfa[i] = Sqrt(S21_12[i]);

                argSxxCalc = Arg(alfa[i]);

                // Root choice as in AdapterRemoval: the root is kept when the offset falls outside
                // ±π/2 and flipped when inside. Example: f = 0.5 GHz and τ = 0.5 ns give theta ≈
                // -1.571. A root at 1.4 rad gives (1.4+1.571)%2π - π ≈ -0.17, which is inside, so
                // the final alfa sits at 1.4 - π ≈ -1.74, near theta.
                argSxxCalc = (argSxxCalc - theta) % freq0;
                argSxxCalc -= System.Math.PI;
                if ((argSxxCalc > System.Math.PI / 2) || (argSxxCalc < -System.Math.PI / 2))
                {
                    alfa[i] = -alfa[i];
                }
                alfa[i] = -alfa[i];


                // Both terms are solved from the chosen root and this point's adapter values, then
                // stored under the quad keys ETji and ETij.
                ET21Ind = getET21_quad(A, B, S21_12[i], alfa[i], S11A[i], S22B[i], i);
                ET12Ind = getET12_quad(A, B, S21_12[i], alfa[i], S11A[i], S22B[i], i);

                C[ETji].DataValue[i] = ET21Ind;
                C[ETij].DataValue[i] = ET12Ind;
            }
        }
        #endregion AFR Correction Methods


    }//end class BaseCal
}//end namespace
