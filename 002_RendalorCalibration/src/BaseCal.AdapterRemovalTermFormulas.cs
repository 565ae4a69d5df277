/*
 * Removes an adapter's contribution from two sets of calibration error terms. AdapterRemoval_quad
 * fills the target collection C with reflection terms taken from A for one side and B for the
 * other. It then estimates the adapter's S11, S22 and S21·S12 at each point from the differences
 * between A and B. Next it halves the unwrapped phase of S21·S12 to pick a sign for S21, either
 * from a delay estimated from the phase slope or from a supplied adapterLength, and derives C's
 * two transmission tracking terms. Every helper getter reads a few terms at one point, returns one
 * complex value, and returns zero when an exception is thrown. The _quad helpers index collections
 * through fields such as EDi and ETii, the others through fixed MTEnum.ErrorTerms members, and the
 * NE helpers take separate indices into A and B.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;   // NMath is used for array manipulation and complex numbers

using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{

    public partial class BaseCal
    {
        #region Adapter Removal New Quad
        /// <summary>
        /// Writes into C in place; A and B are only read. adaptorPort decides which collection
        /// supplies the i-side terms. An adapterLength of zero or less means the delay is estimated
        /// from the data, while a positive value is used as given. At least two points are needed,
        /// because the estimate reads freq[1] and sizes dphase as numPoints − 1.
        /// </summary>
        private void AdapterRemoval_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double adapterLength, MTEnum.AdaptorPortSelEnum adaptorPort, MTEnum.CalPortBit myPortPair)
        {


            // Runs first, so it comes before every lookup through EDi and the other index fields
            // used here and in the _quad helpers.
            init_NE_Quad(myPortPair);

            // B and C are indexed with A's point count, so each must hold at least numPoints
            // values for every term read or written.
            List<double> freq = A.FrequencyList;
            int numPoints = A.NumPoints;
            int bands = A.Count;


            List<FloatComplex> s11 = new List<FloatComplex>(numPoints);
            List<FloatComplex> s22 = new List<FloatComplex>(numPoints);
            List<FloatComplex> s2112 = new List<FloatComplex>(numPoints);
            List<FloatComplex> s21 = new List<FloatComplex>(numPoints);

            //array for the phase unfolding classic algorithm
            DoubleVector phiwrap = new DoubleVector(numPoints);
            //unwrapped phase
            DoubleVector phiunwrap = new DoubleVector(numPoints);



            //temporarily store w for (t21/t12)^1/2 calcs
            double w = 0d;

            //Get full 2 port
            for (int i = 0; i < numPoints; i++)
            {


                // With Port1, A supplies the i-side terms EDi, EPiS, ETii, EPiL and EXji and B
                // supplies the j-side terms; otherwise the roles swap. Only these ten terms are
                // copied here; C's ETji and ETij are written in the last loop.
                if (adaptorPort == MTEnum.AdaptorPortSelEnum.Port1)
                {
                    //exA is I, exB is J
                    //Assume A is on port 1
                    C[EDi].DataValue[i] = A[EDi].DataValue[i];
                    C[EPiS].DataValue[i] = A[EPiS].DataValue[i];
                    C[ETii].DataValue[i] = A[ETii].DataValue[i];
                    C[EPiL].DataValue[i] = A[EPiL].DataValue[i];
                    C[EXji].DataValue[i] = A[EXji].DataValue[i];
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
                    C[EDj].DataValue[i] = A[EDj].DataValue[i];
                    C[EPjS].DataValue[i] = A[EPjS].DataValue[i];
                    C[ETjj].DataValue[i] = A[ETjj].DataValue[i];
                    C[EPjL].DataValue[i] = A[EPjL].DataValue[i];
                    C[EXij].DataValue[i] = A[EXij].DataValue[i];
                }
                // The getter's signature is (B, A, i), so the caller's A binds to its parameter B.
                // In caller terms the result is Δ / (A.ETii + A.EPiS·Δ), where Δ = B.EDi − A.EDi.
                s11.Add(getS11Adapter_quad(A, B, i));
                // Same parameter swap, so in caller terms the result is Δ / (B.ETjj + B.EPjS·Δ),
                // where Δ = A.EDj − B.EDj.
                s22.Add(getS22Adapter_quad(A, B, i));
                //S21 & S12
                s2112.Add(getS21_12Adapter_quad(A, B, s11[i], i));
                // s11[i] is added before the S21·S12 call reads it. With the swap that product is
                // (B.ETii / A.ETii)·(1 − A.EPiS·s11)² in caller terms. Arg takes its principal
                // angle, which unwrap turns into a continuous phase.
                phiwrap[i] = NMathFunctions.Arg(s2112[i]);
            }

            //Normally distribute S21 and S12 to other calc
            unwrap(phiwrap, out phiunwrap);

            FloatComplexVector s = new FloatComplexVector(numPoints);
            FloatVector halfphase = new FloatVector(numPoints);
            FloatVector dphase = new FloatVector(numPoints - 1);

            // Each half phase is the unwrapped phase of S21·S12 divided by two, and dphase holds
            // the step between neighbouring half phases. For example, unwrapped phases 0, −0.2 and
            // −0.4 give half phases 0, −0.1 and −0.2 and steps −0.1 and −0.1.
            for (int i = 0; i < numPoints; i++)
            {
                float sqrtS2112 = NMathFunctions.Abs(s2112[i]);
                float t21t12 = Convert.ToSingle(Math.Sqrt(sqrtS2112));
                halfphase[i] = Convert.ToSingle(phiunwrap[i] / 2d);
                if (i > 0)
                {
                    dphase[i - 1] = halfphase[i] - halfphase[i - 1];
                }
                // A magnitude of the square root of |S21·S12| with half its unwrapped phase is one
                // square root of the product, written in polar form.
                s[i] = FloatComplex.FromPolar(t21t12, halfphase[i]);
            }


            // This is the mean half-phase step per frequency step. Only the first spacing, freq[1]
            // − freq[0], is used below, so the estimate treats the grid as evenly spaced.
            double meanphase = NMathFunctions.DoubleMeanFunction.Invoke((DoubleVector)dphase);
            // Worked case: a mean step of −0.1 rad and a spacing of 1e6 give |−0.1·180/π /
            // (360·1e6)| ≈ 1.59e-8 times Light_Speed. Dividing by Light_Speed afterwards leaves
            // 1.59e-8, which equals |mean step| / (2π·spacing).
            double dpsda = Light_Speed * (meanphase * 180 / Math.PI);
            dpsda = dpsda / (360 * (freq[1] - freq[0]));
            dpsda = Math.Abs(dpsda);

            // A positive adapterLength replaces the estimate. It is scaled by Light_Speed here and
            // divided back just after, so it reaches the phase model as given.
            if (adapterLength > 0)
                dpsda = Light_Speed * adapterLength;


            // From here on adapterLength is the delay τ in the expected phase −2π·f·τ, in the
            // reciprocal of the frequency unit.
            adapterLength = dpsda / Light_Speed;


            double factor = 2 * Math.PI;

            double ArgFreq;
            double ArgLength;

            // For each point this picks the square root of S21·S12 whose phase sits nearer the
            // linear-delay prediction ArgLength. It then computes C's two transmission tracking
            // terms from that root.
            for (int i = 0; i < numPoints; i++)
            {
                ArgFreq = factor * freq[i];
                ArgLength = -ArgFreq * adapterLength;

                // NMath's Sqrt returns one of the two roots; its sign is settled by the test
                // below.
                s21.Add(NMathFunctions.Sqrt(s2112[i]));
                w = NMathFunctions.Arg(s21[i]);

                // C# % keeps the dividend's sign, so the remainder lies in (−2π, 2π) and, after
                // subtracting π, in (−3π, π). For a difference of 0.3 the value is −2.84, outside
                // ±π/2, so the two negations cancel and the principal root is kept. For a
                // difference of 3.0 the value is −0.14, inside, so only the unconditional negation
                // applies and the root flips.
                meanphase = (w - ArgLength) % factor;
                meanphase -= Math.PI;
                if ((meanphase > Math.PI / 2) || (meanphase < -Math.PI / 2))
                {
                    s21[i] = -s21[i];
                }

                s21[i] = -s21[i];

                FloatComplex fct21_A;
                FloatComplex fct12_A;
                // Both helpers divide by s21, so the sign chosen above carries straight into C's
                // ETji and ETij.
                fct21_A = getET21_quad(A, B, s2112[i], s21[i], s11[i], s22[i], i);
                fct12_A = getET12_quad(A, B, s2112[i], s21[i], s11[i], s22[i], i);
                C[ETji].DataValue[i] = fct21_A;
                C[ETij].DataValue[i] = fct12_A;
            }
        }

        #endregion
        #region Adapter Removal Old - spread both S21-12
        /// <summary>
        /// Computes s21·ETF / (1 − s22·ELF) at point i of A. For example, s21 = 0.5, ETF = 1 and
        /// s22·ELF = 0.2 give 0.625.
        /// </summary>
        private FloatComplex getET21(IRFCalCoefficientCollection A, FloatComplex s21, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex x, y, z;
                x = A[MTEnum.ErrorTerms.ETF].DataValue[i];
                y = A[MTEnum.ErrorTerms.ELF].DataValue[i];

                z = (s21 * x) / (1 - s22 * y);

                return z;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Reverse counterpart of getET21, built from ETR and ELR with the same s21 and s22.
        /// </summary>
        private FloatComplex getET12(IRFCalCoefficientCollection A, FloatComplex s21, FloatComplex s22, int i)
        {
            try
            {
                FloatComplex x, y, z;
                x = A[MTEnum.ErrorTerms.ETR].DataValue[i];
                y = A[MTEnum.ErrorTerms.ELR].DataValue[i];


                z = s21 * x / (1 - s22 * y);


                return z;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Computes ab = (1 − s11·A.ESF)(1 − s22·B.ELF) − s2112·A.ESF·B.ELF and bc = B.ETF / (1 −
        /// B.ESF·B.ELF). The result is bc·ab / s21, so the sign chosen for s21 sets its sign.
        /// </summary>
        private FloatComplex getET21(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {

                FloatComplex exIF, exIS, exIL, exJF, exJL, exBS;
                exIF = A[MTEnum.ErrorTerms.ETF].DataValue[i];
                exIS = A[MTEnum.ErrorTerms.ESF].DataValue[i];
                exIL = A[MTEnum.ErrorTerms.ELR].DataValue[i];

                exJF = B[MTEnum.ErrorTerms.ETF].DataValue[i];
                exBS = B[MTEnum.ErrorTerms.ESF].DataValue[i];
                exJL = A[MTEnum.ErrorTerms.ELF].DataValue[i];
                exJL = B[MTEnum.ErrorTerms.ELF].DataValue[i];

                FloatComplex ab, bc, cd;

                ab = (1 - s11 * exIS) * (1 - s22 * exJL) - s2112 * exIS * exJL;
                bc = (exJF / (1 - exBS * exJL));
                cd = bc * ab / s21;


                return cd;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// ab pairs A's ELR with s11 and B's ESR with s22, and bc = B.ETR / (1 − B.ESR·B.ELR). The
        /// result is bc·ab / s21, as in getET21.
        /// </summary>
        private FloatComplex getET12(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {

                FloatComplex exIF, exIS, exIL, exJF, exJL, exBL;
                exIF = A[MTEnum.ErrorTerms.ETR].DataValue[i];
                exIS = A[MTEnum.ErrorTerms.ELF].DataValue[i];
                exIL = A[MTEnum.ErrorTerms.ELR].DataValue[i];

                exJF = B[MTEnum.ErrorTerms.ETR].DataValue[i];
                exBL = B[MTEnum.ErrorTerms.ELR].DataValue[i];
                exJL = A[MTEnum.ErrorTerms.ESR].DataValue[i];
                exJL = B[MTEnum.ErrorTerms.ESR].DataValue[i];

                FloatComplex ab, bc, cd;

                ab = (1 - s22 * exJL) * (1 - s11 * exIL) - s2112 * exJL * exIL;
                bc = (exJF / (1 - exJL * exBL));
                cd = bc * ab / s21;


                return cd;
            }
            catch
            {
                return 0;
            }
        }
        #endregion
        #region Adapter Removal New Quad - Assign all to S21;
        /// <summary>
        /// Computes ab = (1 − s11·A.EPiS)(1 − s22·B.EPjL) − s2112·A.EPiS·B.EPjL and bc = B.ETji /
        /// (1 − B.EPiS·B.EPjL), and returns bc·ab / s21. With s11, s22 and s2112 all zero, ab is 1
        /// and the result is B.ETji / (1 − B.EPiS·B.EPjL) / s21.
        /// </summary>
        private FloatComplex getET21_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {

                FloatComplex exIF, exIS, exIL, exJF, exJL, exBS;
                exIF = A[ETji].DataValue[i];
                exIS = A[EPiS].DataValue[i];
                exIL = A[EPiL].DataValue[i];

                exJF = B[ETji].DataValue[i];
                exBS = B[EPiS].DataValue[i];
                exJL = A[EPjL].DataValue[i];
                exJL = B[EPjL].DataValue[i];

                FloatComplex ab, bc, cd;

                ab = (1 - s11 * exIS) * (1 - s22 * exJL) - s2112 * exIS * exJL;
                bc = (exJF / (1 - exBS * exJL));
                cd = bc * ab / s21;


                return cd;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// ab pairs A's EPiL with s11 and B's EPjS with s22, and bc = B.ETij / (1 − B.EPjS·B.EPiL).
        /// The result is bc·ab / s21.
        /// </summary>
        private FloatComplex getET12_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s2112, FloatComplex s21, FloatComplex s11, FloatComplex s22, int i)
        {
            try
            {

                FloatComplex exIF, exIS, exIL, exJF, exJL, exBL;
                exIF = A[ETij].DataValue[i];
                exIS = A[EPjL].DataValue[i];
                exIL = A[EPiL].DataValue[i];

                exJF = B[ETij].DataValue[i];
                exBL = B[EPiL].DataValue[i];
                exJL = A[EPjS].DataValue[i];
                exJL = B[EPjS].DataValue[i];

                FloatComplex ab, bc, cd;

                ab = (1 - s22 * exJL) * (1 - s11 * exIL) - s2112 * exJL * exIL;
                bc = (exJF / (1 - exJL * exBL));
                cd = bc * ab / s21;


                return cd;
            }
            catch
            {
                return 0;
            }
        }


        #endregion



        /// <summary>
        /// One-port de-embedding with B as the reference: Δ = A.EDF − B.EDF and the result is Δ /
        /// (B.ERF + B.ESF·Δ). For example, Δ = 0.2, ERF = 1 and ESF = 0.5 give 0.2 / 1.1 ≈ 0.18.
        /// Equal directivities give 0.
        /// </summary>
        private FloatComplex getS11Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex ax, bx, dx, ex, dfx;
            FloatComplex S11Ax = 0;
            try
            {
                ax = A[MTEnum.ErrorTerms.EDF].DataValue[i];
                bx = B[MTEnum.ErrorTerms.EDF].DataValue[i];
                dx = B[MTEnum.ErrorTerms.ERF].DataValue[i];
                ex = B[MTEnum.ErrorTerms.ESF].DataValue[i];

                dfx = (ax - bx) / (dx - bx * ex + ax * ex);

                S11Ax = dfx;
                return S11Ax;
            }
            catch
            {
                return S11Ax;
            }//catch
        }

        /// <summary>
        /// Same formula as getS11Adapter, read through EDi, ETii and EPiS instead of the fixed
        /// forward terms.
        /// </summary>
        private FloatComplex getS11Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex ax, bx, dx, ex, dfx;
            FloatComplex S11Ax = 0;
            try
            {
                ax = A[EDi].DataValue[i];
                bx = B[EDi].DataValue[i];
                dx = B[ETii].DataValue[i];
                ex = B[EPiS].DataValue[i];

                dfx = (ax - bx) / (dx - bx * ex + ax * ex);

                S11Ax = dfx;
                return S11Ax;
            }
            catch
            {
                return S11Ax;
            }//catch
        }

        /// <summary>
        /// Parameters come in (A, B) order and A is the reference: Δ = B.EDi − A.EDi and the result
        /// is Δ / (A.ETii + A.EPiS·Δ).
        /// </summary>
        private FloatComplex getS11TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int i)
        {
            FloatComplex ax, ab, ba, bb, dfx;

            FloatComplex S11Ax = 0;
            try
            {
                ax = A[EDi].DataValue[i];
                ab = B[EDi].DataValue[i];
                ba = A[ETii].DataValue[i];
                bb = A[EPiS].DataValue[i];

                dfx = (ab - ax) / (ba - ax * bb + ab * bb);
                S11Ax = dfx;
                return S11Ax;
            }
            catch
            {
                return S11Ax;
            }//catch
        }

        /// <summary>
        /// Computes (A.ERF / B.ERF)·(1 − B.ESF·s11)². s11 should come from the matching S11 getter
        /// at the same point, because it enters squared.
        /// </summary>
        private FloatComplex getS21_12Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, FloatComplex s11, int i)
        {
            FloatComplex se, af, bc, S21_12A;

            S21_12A = 0;
            try
            {
                se = A[MTEnum.ErrorTerms.ERF].DataValue[i];
                af = B[MTEnum.ErrorTerms.ERF].DataValue[i];
                bc = B[MTEnum.ErrorTerms.ESF].DataValue[i];
                S21_12A = (se / af) * ((1 - bc * s11) * (1 - bc * s11));

                return S21_12A;
            }
            catch
            {
                return S21_12A;
            }//catch
        }

        /// <summary>
        /// Same formula with ETii and EPiS. AdapterRemoval_quad passes its collections in (A, B)
        /// order, so the ratio there is the caller's B over the caller's A.
        /// </summary>
        private FloatComplex getS21_12Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, FloatComplex s11, int i)
        {
            FloatComplex ab, af, bc, S21_12A;

            S21_12A = 0;
            try
            {
                ab = A[ETii].DataValue[i];
                af = B[ETii].DataValue[i];
                bc = B[EPiS].DataValue[i];
                S21_12A = (ab / af) * ((1 - bc * s11) * (1 - bc * s11));

                return S21_12A;
            }
            catch
            {
                return S21_12A;
            }//catch
        }

        /// <summary>
        /// The A-referenced form: (B.ETii / A.ETii)·(1 − A.EPiS·s11)².
        /// </summary>
        private FloatComplex getS21_12TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int i)
        {
            FloatComplex ab, af, bc, S21_12A;

            S21_12A = 0;
            try
            {
                ab = A[ETii].DataValue[i];
                af = B[ETii].DataValue[i];
                bc = A[EPiS].DataValue[i];
                S21_12A = (af / ab) * ((1 - bc * s11) * (1 - bc * s11));

                return S21_12A;
            }
            catch
            {
                return S21_12A;
            }//catch
        }


        /// <summary>
        /// Reverse-port analogue with A as the reference: Δ = B.EDR − A.EDR and the result is Δ /
        /// (A.ERR + A.ESR·Δ).
        /// </summary>
        private FloatComplex getS22Adapter(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex ax, af, ex, dz, dfx;
            FloatComplex S22Ax = 0;
            try
            {

                ax = A[MTEnum.ErrorTerms.EDR].DataValue[i];
                af = B[MTEnum.ErrorTerms.EDR].DataValue[i];
                ex = A[MTEnum.ErrorTerms.ERR].DataValue[i];
                dz = A[MTEnum.ErrorTerms.ESR].DataValue[i];



                dfx = (af - ax) / (ex - ax * dz + af * dz);

                S22Ax = dfx;
                return S22Ax;
            }
            catch
            {
                return S22Ax;
            }//catch
        }
        /// <summary>
        /// Same formula as getS22Adapter, read through EDj, ETjj and EPjS.
        /// </summary>
        private FloatComplex getS22Adapter_quad(IRFCalCoefficientCollection B, IRFCalCoefficientCollection A, int i)
        {
            FloatComplex ax, af, ex, dz, dfx;
            FloatComplex S22Ax = 0;
            try
            {
                ax = A[EDj].DataValue[i];
                af = B[EDj].DataValue[i];
                ex = A[ETjj].DataValue[i];
                dz = A[EPjS].DataValue[i];



                dfx = (af - ax) / (ex - ax * dz + af * dz);

                S22Ax = dfx;
                return S22Ax;
            }
            catch
            {
                return S22Ax;
            }//catch
        }
        /// <summary>
        /// Computes ex = s11·B.EPiS + s21s12 and returns (B.EPiS − A.EPiS·ex) / (1 − s11·A.EPiS).
        /// s11 and s21s12 should come from the TypeB getters at the same point. For example, with
        /// s11 = 0 the result is B.EPiS − A.EPiS·s21s12.
        /// </summary>
        private FloatComplex getS22TypeB_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int i)
        {
            FloatComplex ax, af, ex, dfx;
            FloatComplex S22Ax = 0;
            try
            {
                ax = B[EPiS].DataValue[i];
                af = A[EPiS].DataValue[i];
                ex = s11 * ax + s21s12;

                dfx = (ax - af * ex) / (1 - s11 * af);

                S22Ax = dfx;
                return S22Ax;
            }
            catch
            {
                return S22Ax;
            }//catch
        }


        #region NE Calculations Old -all spread on S11, S21 - @ S12,


        /// <summary>
        /// The separate indices ia and ib let A and B be read at different positions, so the caller
        /// must pair matching points. With A as the reference, Δ = B.EDF[ib] − A.EDF[ia] and the
        /// result is Δ / (A.ESF·Δ + A.ERF). For example, EDF values of 0.1 and 0.3 with ERF = 1 and
        /// ESF = 0.5 give 0.2 / 1.1 ≈ 0.18.
        /// </summary>
        private FloatComplex getS11_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex ax, bf, cf, df; FloatComplex dfx;
            FloatComplex dx;
            FloatComplex S11Ax = 0;
            FloatComplex S11Bx = 0;

            try
            {
                ax = A[MTEnum.ErrorTerms.EDF].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.EDF].DataValue[ib];

                cf = A[MTEnum.ErrorTerms.ERF].DataValue[ia];


                df = A[MTEnum.ErrorTerms.ESF].DataValue[ia];

                S11Ax = (bf - ax);
                dx = (df * S11Ax) + cf;
                dfx = S11Ax / dx;

                S11Bx = dfx;
                return S11Bx;
            }
            catch
            {
                return S11Bx;
            }//catch
        }
        /// <summary>
        /// Reverse-port form of getS11_1NE, using EDR, ERR and ESR.
        /// </summary>
        private FloatComplex getS11_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex ax, bf, cf, df; FloatComplex dfx;
            FloatComplex dx;
            FloatComplex S11Ax = 0;
            FloatComplex S11Bx = 0;

            try
            {
                ax = A[MTEnum.ErrorTerms.EDR].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.EDR].DataValue[ib];

                cf = A[MTEnum.ErrorTerms.ERR].DataValue[ia];


                df = A[MTEnum.ErrorTerms.ESR].DataValue[ia];

                S11Ax = (bf - ax);
                dx = df * S11Ax + cf;
                dfx = S11Ax / dx;

                S11Bx = dfx;
                return S11Bx;
            }
            catch
            {
                return S11Bx;
            }//catch
        }
        /// <summary>
        /// getS11_1NE read through EDi, ETii and EPiS.
        /// </summary>
        private FloatComplex getS11_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex ax, bf, cf, df; FloatComplex dfx;
            FloatComplex dx;
            FloatComplex S11Ax = 0;
            FloatComplex S11Bx = 0;

            try
            {
                ax = A[EDi].DataValue[ia];
                bf = B[EDi].DataValue[ib];

                cf = A[ETii].DataValue[ia];


                df = A[EPiS].DataValue[ia];

                S11Ax = (bf - ax);
                dx = (df * S11Ax) + cf;
                dfx = S11Ax / dx;

                S11Bx = dfx;
                return S11Bx;
            }
            catch
            {
                return S11Bx;
            }//catch
        }
        /// <summary>
        /// getS11_2NE read through EDj, ETjj and EPjS.
        /// </summary>
        private FloatComplex getS11_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, int ia, int ib)
        {
            FloatComplex ax, bf, cf, df; FloatComplex dfx;
            FloatComplex dx;
            FloatComplex S11Ax = 0;
            FloatComplex S11Bx = 0;

            try
            {
                ax = A[EDj].DataValue[ia];
                bf = B[EDj].DataValue[ib];

                cf = A[ETjj].DataValue[ia];


                df = A[EPjS].DataValue[ia];

                S11Ax = (bf - ax);
                dx = df * S11Ax + cf;
                dfx = S11Ax / dx;

                S11Bx = dfx;
                return S11Bx;
            }
            catch
            {
                return S11Bx;
            }//catch
        }

        /// <summary>
        /// Computes (B.ERF[ib] / A.ERF[ia])·(1 − A.ESF[ia]·s11)², with s11 taken from getS11_1NE at
        /// the same index pair.
        /// </summary>
        private FloatComplex getS21_12_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex ax, bx, bf, cf;
            FloatComplex S21_12Ax = 0;
            FloatComplex S21_12Bx = 0;
            try
            {
                ax = A[MTEnum.ErrorTerms.ERF].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.ERF].DataValue[ib];

                bx = A[MTEnum.ErrorTerms.ESF].DataValue[ia];
                cf = 1 - bx * s11;

                S21_12Ax = (bf / ax) * (cf * cf);

                S21_12Bx = S21_12Ax;
                return S21_12Bx;
            }
            catch
            {
                return S21_12Bx;
            }//catch
        }
        /// <summary>
        /// getS21_12_1NE read through ETii and EPiS.
        /// </summary>
        private FloatComplex getS21_12_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex ax, bx, bf, cf;
            FloatComplex S21_12Ax = 0;
            FloatComplex S21_12Bx = 0;
            try
            {
                ax = A[ETii].DataValue[ia];
                bf = B[ETii].DataValue[ib];

                bx = A[EPiS].DataValue[ia];
                cf = 1 - bx * s11;

                S21_12Ax = (bf / ax) * (cf * cf);

                S21_12Bx = S21_12Ax;
                return S21_12Bx;
            }
            catch
            {
                return S21_12Bx;
            }//catch
        }
        /// <summary>
        /// Reverse-port form using ERR and ESR; s11 should come from getS11_2NE.
        /// </summary>
        private FloatComplex getS21_12_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex ax, bx, bf, cf;
            FloatComplex S21_12Ax = 0;
            FloatComplex S21_12Bx = 0;
            try
            {
                ax = A[MTEnum.ErrorTerms.ERR].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.ERR].DataValue[ib];

                bx = A[MTEnum.ErrorTerms.ESR].DataValue[ia];
                cf = 1 - bx * s11;

                S21_12Ax = (bf / ax) * (cf * cf);

                S21_12Bx = S21_12Ax;
                return S21_12Bx;
            }
            catch
            {
                return S21_12Bx;
            }//catch
        }
        /// <summary>
        /// getS21_12_2NE read through ETjj and EPjS.
        /// </summary>
        private FloatComplex getS21_12_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, int ia, int ib)
        {
            FloatComplex ax, bx, bf, cf;
            FloatComplex S21_12Ax = 0;
            FloatComplex S21_12Bx = 0;
            try
            {
                ax = A[ETjj].DataValue[ia];
                bf = B[ETjj].DataValue[ib];

                bx = A[EPjS].DataValue[ia];
                cf = 1 - bx * s11;

                S21_12Ax = (bf / ax) * (cf * cf);

                S21_12Bx = S21_12Ax;
                return S21_12Bx;
            }
            catch
            {
                return S21_12Bx;
            }//catch
        }

        /// <summary>
        /// Solves B.ESF = S22 + s21s12·A.ESF / (1 − A.ESF·s11) for S22. For example, A.ESF = 0.5,
        /// s11 = 0 and s21s12 = 0.8 give B.ESF − 0.4.
        /// </summary>
        private FloatComplex getS22_1NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12,  int ia, int ib)
        {
            FloatComplex ax, bx, bf;
            FloatComplex S22Bx = 0;
            try
            {
                ax = A[MTEnum.ErrorTerms.ESF].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.ESF].DataValue[ib];

                bx = s21s12 * ax / (1 - ax * s11);
                S22Bx = bf - bx;
                return S22Bx;
            }
            catch
            {
                return S22Bx;
            }//catch
        }

        /// <summary>
        /// getS22_1NE read through EPiS.
        /// </summary>
        private FloatComplex getS22_1NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12,  int ia, int ib)
        {

            FloatComplex ax, bx, bf;
            FloatComplex S22Bx = 0;
            try
            {
                ax = A[EPiS].DataValue[ia];
                bf = B[EPiS].DataValue[ib];

                bx = s21s12 * ax / (1 - ax * s11);
                S22Bx = bf - bx;
                return S22Bx;
            }
            catch
            {
                return S22Bx;
            }//catch
        }


        /// <summary>
        /// Reverse-port form of getS22_1NE, solving the same relation with ESR in place of ESF.
        /// </summary>
        private FloatComplex getS22_2NE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11, FloatComplex s21s12, int ia, int ib)
        {
            FloatComplex ax, bx, bf;
            FloatComplex S22Bx = 0;
            try
            {
                ax = A[MTEnum.ErrorTerms.ESR].DataValue[ia];
                bf = B[MTEnum.ErrorTerms.ESR].DataValue[ib];
                bx = s21s12 * ax / (1 - ax * s11);
        
                S22Bx = bf - bx;


                return S22Bx;
            }
            catch
            {
                return S22Bx;
            }//catch
        }
        #endregion
    }


}
