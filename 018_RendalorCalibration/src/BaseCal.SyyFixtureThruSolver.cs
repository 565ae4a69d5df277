/*
 * Estimates unknown terms per list index from measured thru data and terms already known. The two
 * scalar overloads solve a quadratic at each index and keep its smaller-magnitude root. The 2x2
 * matrix overload fits one block by downhill-simplex minimization and then computes the other
 * block in closed form. It hands its matrices to fitmatrixfunction_PLG, which stores them in the
 * plg_* fields so that testfun_PLG, which only receives the trial vector, can read them on every
 * evaluation by DownhillSimplexMinimizer. The solvers append their results to the output lists,
 * while LocalWeighting_SxxFixture_Thru and DownscaleSyySxxFixture_Thru overwrite existing entries
 * in place, blending them with measured values weighted by the squared magnitude of Syx or
 * s21_thru.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;



namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

            /// <summary>
            /// Sets a = Syy - Sxx_fixture_B, b = Syx and c = Sxx - Sxx_fixture_A, then solves a*r^2
            /// + b*r + c = 0 and keeps the root of smaller magnitude. That root is scaled by
            /// |Syx_fixture|^4 into Syy_fixture_B, and Syy_fixture_A = Syy_fixture_B * a / c.
            /// Results are appended, so earlier contents of the output lists stay in front.
            /// </summary>
            private void SolveSyyFixture_Thru(List<FloatComplex> Sxx, List<FloatComplex> Syy, List<FloatComplex> Syx,
                List<DoubleComplex> Sxx_fixture_A, List<DoubleComplex> Sxx_fixture_B, List<DoubleComplex> Syx_fixture,
                List<DoubleComplex> Syy_fixture_A, List<DoubleComplex> Syy_fixture_B)
            {
                // Syx_fixture sets the count, so Sxx, Syy, Syx, Sxx_fixture_A and Sxx_fixture_B
                // each need at least that many entries or the indexer throws.
                int n = Syx_fixture.Count;
                for (int i = 0; i < n; i++)
                {
                    DoubleComplex a = (DoubleComplex)Syy[i] - Sxx_fixture_B[i];
                    DoubleComplex b = (DoubleComplex)Syx[i];
                    DoubleComplex c = (DoubleComplex)Sxx[i] - Sxx_fixture_A[i];

                    // Quadratic formula on complex values; the ± pair below gives both roots from
                    // the one square root. Example: a = 1, b = -3, c = 2 gives sqrtDisc = 1, root1
                    // = 2 and root2 = 1.
                    DoubleComplex sqrtDisc = NMathFunctions.Sqrt(b * b - 4.0 * a * c);
                    DoubleComplex root1 = (-b + sqrtDisc) / (2.0 * a);
                    DoubleComplex root2 = (-b - sqrtDisc) / (2.0 * a);

                    double magRoot1 = NMathFunctions.Abs(root1);
                    double magRoot2 = NMathFunctions.Abs(root2);
                    // Smaller magnitude wins and equal magnitudes keep root1; in the example above
                    // root2 = 1 is kept.
                    DoubleComplex root = magRoot1 > magRoot2 ? root2 : root1;

                    // Example: |Syx_fixture| = 0.5 gives 0.0625, so the kept root 1 becomes syy_b
                    // = 0.0625, and with a/c = 1/2, syy_a = 0.03125.
                    double power = NMathFunctions.Pow(NMathFunctions.Abs(Syx_fixture[i]), 4);

                    DoubleComplex syy_b = root * power;
                    Syy_fixture_B.Add(syy_b);

                    DoubleComplex syy_a = syy_b * (a / c);
                    Syy_fixture_A.Add(syy_a);
                }
            }

            /// <summary>
            /// Overload that also takes thru_GammaX. It builds wa, xa, ya and za from four terms
            /// ta, tb, tc and td, where ta and td are zero and tb and tc equal thru_GammaX[i]. It
            /// then forms a quadratic in syy_b, keeps the smaller root and derives syy_a from it,
            /// appending both results.
            /// </summary>
            private void SolveSyyFixture_Thru(List<FloatComplex> Sxx, List<FloatComplex> Syy, List<FloatComplex> Syx,
                List<DoubleComplex> Sxx_fixture_A, List<DoubleComplex> Sxx_fixture_B, List<DoubleComplex> Syx_fixture,
                List<DoubleComplex> thru_GammaX, List<DoubleComplex> Syy_fixture_A, List<DoubleComplex> Syy_fixture_B)
            {
                int n = Syx_fixture.Count;
                DoubleComplex one = new DoubleComplex(1, 0);
                DoubleComplex zero = new DoubleComplex(0, 0);

                for (int i = 0; i < n; i++)
                {
                    // With ta = td = 0 the terms below reduce to wa = thru_GammaX[i], xa = 0, ya =
                    // 0 and za = 1 / thru_GammaX[i]; tc is the divisor in xa, ya and za.
                    DoubleComplex ta = zero;
                    DoubleComplex tb = thru_GammaX[i];
                    DoubleComplex tc = thru_GammaX[i];
                    DoubleComplex td = zero;

                    DoubleComplex wa = tb - ta * td / tc;
                    DoubleComplex xa = ta / tc;
                    DoubleComplex ya = -td / tc;
                    DoubleComplex za = one / tc;

                    DoubleComplex s21 = Syx_fixture[i];
                    DoubleComplex s12 = Syx_fixture[i];
                    // The sign is opposite to c in the first overload: here deltaSxx =
                    // Sxx_fixture_A - Sxx.
                    DoubleComplex deltaSxx = Sxx_fixture_A[i] - (DoubleComplex)Sxx[i];

                    // With xa = ya = 0, wa*za = 1 and s12 = s21, the coefficients reduce to qa =
                    // wa^2*s21*(Syy - Sxx_fixture_B), qb = wa^2*s21^3 and qc = s21*deltaSxx. For
                    // thru_GammaX = 1 the wa^2 factors drop out.
                    DoubleComplex qa = wa * wa * s21 * ((DoubleComplex)Syy[i] - Sxx_fixture_B[i]);
                    DoubleComplex qb = wa * s12 * (2.0 * xa * (DoubleComplex)Syy[i] + wa * s12 * s21 - 2.0 * xa * Sxx_fixture_B[i]);
                    DoubleComplex qc = xa * xa * (DoubleComplex)Syy[i] * s21 + wa * xa * s12 * s21 * s21 + wa * za * s12 * deltaSxx
                        - xa * xa * Sxx_fixture_B[i] * s21 - xa * ya * s12 * deltaSxx;

                    DoubleComplex sqrtDisc = NMathFunctions.Sqrt(qb * qb - 4.0 * qa * qc);
                    DoubleComplex root1 = (-qb + sqrtDisc) / (2.0 * qa);
                    DoubleComplex root2 = (-qb - sqrtDisc) / (2.0 * qa);

                    double magRoot1 = NMathFunctions.Abs(root1);
                    double magRoot2 = NMathFunctions.Abs(root2);
                    // This uses a strict <, so equal magnitudes keep root2, and no |Syx_fixture|^4
                    // scaling is applied.
                    DoubleComplex syy_b = magRoot1 < magRoot2 ? root1 : root2;
                    Syy_fixture_B.Add(syy_b);

                    DoubleComplex factor = wa * syy_b + xa;
                    DoubleComplex denom = deltaSxx * factor;
                    // With xa = ya = 0 this is syy_a = (s21^2*wa*syy_b + deltaSxx*za) /
                    // (deltaSxx*wa*syy_b), so it divides by deltaSxx, wa and syy_b.
                    DoubleComplex syy_a = (s21 * s21 * factor + deltaSxx * (ya * syy_b + za)) / denom;
                    Syy_fixture_A.Add(syy_a);
                }
            }

            /// <summary>
            /// Groups the terms at each index into 2x2 blocks: indices 1 and 3 on one side, 2 and 4
            /// on the other. It fits the s22/s24/s42/s44 fix_a block by minimization, then computes
            /// the s11/s13/s31/s33 fix_b block in closed form from the fitted block. Each output
            /// list gets one entry per index.
            /// </summary>
            private void SolveSyyFixture_Thru(List<DoubleComplex> thru_GammaX, List<FloatComplex> sd2d1_thru, List<FloatComplex> s11_thru,
                List<FloatComplex> s13_thru, List<FloatComplex> s31_thru, List<FloatComplex> s33_thru, List<FloatComplex> s22_thru,
                List<FloatComplex> s24_thru, List<FloatComplex> s42_thru, List<FloatComplex> s44_thru,

                
                List<DoubleComplex> s11_fix_a,
                List<DoubleComplex> s13_fix_a, List<DoubleComplex> s31_fix_a, List<DoubleComplex> s33_fix_a,
                List<DoubleComplex> s22_fix_b, List<DoubleComplex> s24_fix_b, List<DoubleComplex> s42_fix_b, List<DoubleComplex> s44_fix_b,

                
                List<DoubleComplex> s21_fix_thru, List<DoubleComplex> s23_fix_thru, List<DoubleComplex> s41_fix_thru, List<DoubleComplex> s43_fix_thru,
                List<DoubleComplex> s12_fix_thru, List<DoubleComplex> s14_fix_thru, List<DoubleComplex> s32_fix_thru, List<DoubleComplex> s34_fix_thru,

                
                List<DoubleComplex> s22_fix_a, List<DoubleComplex> s24_fix_a, List<DoubleComplex> s42_fix_a, List<DoubleComplex> s44_fix_a,
                List<DoubleComplex> s11_fix_b, List<DoubleComplex> s13_fix_b, List<DoubleComplex> s31_fix_b, List<DoubleComplex> s33_fix_b)
            {
                try
                {
                    // s11_fix_a sets the count; every other input list needs at least that many
                    // entries.
                    int n = s11_fix_a.Count;
                    for (int i = 0; i < n; i++)
                    {
                        DoubleComplexMatrix AT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix BT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix AA = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix BB = new DoubleComplexMatrix(2, 2);

                        // Only the diagonal of AT is set. BT = AT makes both names refer to the
                        // same matrix object, not a copy.
                        AT[0, 0] = thru_GammaX[i];
                        AT[1, 1] = thru_GammaX[i];
                        BT = AT;

                        DoubleComplexMatrix CT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix DT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix MT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix NT = new DoubleComplexMatrix(2, 2);

                        // Matrix form of the scalar terms in the second overload, with AA standing
                        // for ta and BB for td: NT = AT^-1 like za, MT = -NT*BB like ya, DT =
                        // AA*NT like xa, and CT = BT - AA*NT*BB like wa.
                        NT = myMatrixInverse(AT);
                        MT = NMathFunctions.Product(-NT, BB);
                        DT = NMathFunctions.Product(AA, NT);

                        DoubleComplexMatrix NTT = NMathFunctions.Product(DT, BB);

                        CT = BT - NTT;


                        DoubleComplexMatrix AAA = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix BBB = new DoubleComplexMatrix(2, 2);

                        // AAA and BBB hold the measured thru blocks, widened from FloatComplex.
                        AAA[0, 0] = (DoubleComplex)s11_thru[i];
                        AAA[0, 1] = (DoubleComplex)s13_thru[i];
                        AAA[1, 0] = (DoubleComplex)s31_thru[i];
                        AAA[1, 1] = (DoubleComplex)s33_thru[i];

                        BBB[0, 0] = (DoubleComplex)s22_thru[i];
                        BBB[0, 1] = (DoubleComplex)s24_thru[i];
                        BBB[1, 0] = (DoubleComplex)s42_thru[i];
                        BBB[1, 1] = (DoubleComplex)s44_thru[i];

            
                        DoubleComplexMatrix A = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix B = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix C = new DoubleComplexMatrix(2, 2);

                        A[0, 0] = s11_fix_a[i];
                        A[0, 1] = s13_fix_a[i];
                        A[1, 0] = s31_fix_a[i];
                        A[1, 1] = s33_fix_a[i];

                        B[0, 0] = s21_fix_thru[i];
                        B[0, 1] = s23_fix_thru[i];
                        B[1, 0] = s41_fix_thru[i];
                        B[1, 1] = s43_fix_thru[i];

                        C[0, 0] = s12_fix_thru[i];
                        C[0, 1] = s14_fix_thru[i];
                        C[1, 0] = s32_fix_thru[i];
                        C[1, 1] = s34_fix_thru[i];

                        DoubleComplexMatrix D = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix E = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix F = new DoubleComplexMatrix(2, 2);

                        D[0, 0] = s22_fix_b[i];
                        D[0, 1] = s24_fix_b[i];
                        D[1, 0] = s42_fix_b[i];
                        D[1, 1] = s44_fix_b[i];

                        // E and F alias B and C, so the call below passes the same matrices in two
                        // roles each.
                        E = B;
                        F = C;

                        // Arguments land in fitmatrixfunction_PLG as AT=CT, BT=DT, CT=MT, DT=NT,
                        // S21a=B, S12a=C, S21b=C, S12b=B, S11a=A, S22b=D, S11F=AAA and S22F=BBB,
                        // so the parameter names there do not match the names here.
                        DoubleVector Syy_optimum_vect = fitmatrixfunction_PLG(CT, DT, MT, NT, B, C, F, E, A, D, AAA, BBB);

                        DoubleComplexMatrix x = new DoubleComplexMatrix(2, 2);

                        // The fitted vector packs the block row by row as (real, imaginary) pairs,
                        // the same layout testfun_PLG reads.
                        x[0, 0] = new DoubleComplex(Syy_optimum_vect[0], Syy_optimum_vect[1]);
                        x[0, 1] = new DoubleComplex(Syy_optimum_vect[2], Syy_optimum_vect[3]);
                        x[1, 0] = new DoubleComplex(Syy_optimum_vect[4], Syy_optimum_vect[5]);
                        x[1, 1] = new DoubleComplex(Syy_optimum_vect[6], Syy_optimum_vect[7]);

                        s22_fix_a.Add(x[0, 0]);
                        s24_fix_a.Add(x[0, 1]);
                        s42_fix_a.Add(x[1, 0]);
                        s44_fix_a.Add(x[1, 1]);

                        // Closed form for the fix_b block using the fitted x: ti = (ui*wi -
                        // C*CT)^-1 * (ui*yi + C*DT), where ui = (AAA - A)*B^-1, wi = MT - x*CT and
                        // yi = x*DT - NT. This is the product W*(T*P + S) that testfun_PLG builds
                        // inside its residual.
                        DoubleComplexMatrix fi = (AAA - A);
                        DoubleComplexMatrix vi = myMatrixInverse(B);
                        DoubleComplexMatrix ui = NMathFunctions.Product(fi, vi);
                        DoubleComplexMatrix hi = NMathFunctions.Product(x, CT);
                        DoubleComplexMatrix wi = MT - hi;
                        DoubleComplexMatrix xi = NMathFunctions.Product(x, DT);
                        DoubleComplexMatrix yi = xi - NT;
                        DoubleComplexMatrix si = NMathFunctions.Product(C, CT);
                        DoubleComplexMatrix bi = NMathFunctions.Product(C, DT);
                        DoubleComplexMatrix gi = NMathFunctions.Product(ui, wi);
                        DoubleComplexMatrix ri = gi - si;
                        DoubleComplexMatrix qi = myMatrixInverse(ri);
                        DoubleComplexMatrix pi = NMathFunctions.Product(ui, yi);
                        DoubleComplexMatrix ji = pi + bi;
                        DoubleComplexMatrix ti = NMathFunctions.Product(qi, ji);

                        s11_fix_b.Add(ti[0, 0]);
                        s13_fix_b.Add(ti[0, 1]);
                        s31_fix_b.Add(ti[1, 0]);
                        s33_fix_b.Add(ti[1, 1]);
                    }
                }
                catch
                {
                    // Any exception in the loop, including a CalException from the fitting step,
                    // is replaced by this one. Entries already appended for earlier indices stay
                    // in the output lists.
                    throw new CalException("BaseCal.SolveSyyFixture_Thru Minimizer: Processing Error");
                }
            }

            /// <summary>
            /// Runs a Nelder-Mead downhill simplex over the eight real numbers of a 2x2 complex
            /// block, minimizing testfun_PLG, and returns the 8-element vector it finds.
            /// </summary>
            private DoubleVector fitmatrixfunction_PLG(DoubleComplexMatrix AT, DoubleComplexMatrix BT, DoubleComplexMatrix CT,
                DoubleComplexMatrix DT, DoubleComplexMatrix S21a, DoubleComplexMatrix S12a, DoubleComplexMatrix S21b,
                DoubleComplexMatrix S12b, DoubleComplexMatrix S11a, DoubleComplexMatrix S22b, DoubleComplexMatrix S11F, DoubleComplexMatrix S22F)
            {
                try
                {
                    double[] x = new double[8];
                    DoubleVector startParams = new DoubleVector(x);

                    // The minimizer calls testfun_PLG with only the trial vector, so the fixed
                    // matrices travel through these plg_* fields. They must be set before Minimize
                    // runs and are read on every evaluation, so a call that reassigns them
                    // mid-minimization would change the objective.
                    plg_AT = AT;
                    plg_BT = BT;
                    plg_CT = CT;
                    plg_DT = DT;
                    plg_S21a = S21a;
                    plg_S12a = S12a;
                    plg_S21b = S21b;
                    plg_S12b = S12b;
                    plg_S11a = S11a;
                    plg_S22b = S22b;
                    plg_S11F = S11F;
                    plg_S22F = S22F;

                    MultiVariableFunction func = new MultiVariableFunction(new Func<DoubleVector, double>(testfun_PLG));
                    // Starting point, read as (real, imaginary) pairs row by row: x[0,0] =
                    // -0.02+0.001i, x[0,1] = x[1,0] = 0 and x[1,1] = 0.001+0.015i.
                    double[] d = { -0.02, 0.001, 0, 0, 0, 0, 0.001, 0.015 };
                    DoubleVector intial_simplex = new DoubleVector(d);
                    // size is the tolerance and maxIterations the iteration limit passed to
                    // DownhillSimplexMinimizer.
                    double size = 0.0001;
                    int maxIterations = 10000;

                    DownhillSimplexMinimizer minimizer = new DownhillSimplexMinimizer(size, maxIterations);
                    return minimizer.Minimize(func, intial_simplex);
                }
                catch
                {
                    // Exceptions raised during minimization, including those rethrown by
                    // testfun_PLG, are replaced by this message.
                    throw new CalException("BaseCal.fitmatrixfunction_PLG: Processing Error");
                }
            }

            /// <summary>
            /// Objective for the simplex: rebuilds the trial block x and returns the sum of the
            /// magnitudes of the four entries of the residual matrix D1, so 0 means an exact fit. A
            /// vector whose length is not 8 scores 0.
            /// </summary>
            private double testfun_PLG(DoubleVector startParams)
            {
                try
                {
                    double value = 0;
                    if (startParams.Length == 8)
                    {
                        double a = startParams[0];
                        double b = startParams[1];
                        double c = startParams[2];
                        double d = startParams[3];
                        double e = startParams[4];
                        double f = startParams[5];
                        double g = startParams[6];
                        double h = startParams[7];

                        DoubleComplexMatrix x = new DoubleComplexMatrix(2, 2);

                        x[0, 0] = new DoubleComplex(a, b);
                        x[0, 1] = new DoubleComplex(c, d);
                        x[1, 0] = new DoubleComplex(e, f);
                        x[1, 1] = new DoubleComplex(g, h);

                        // plg_CT holds the caller's MT.
                        DoubleComplexMatrix F = x - plg_CT;

                        // T, Q, P, R and S repeat the caller's ui, wi, yi, si and bi under the
                        // argument mapping, so V is its ri and W its qi.
                        DoubleComplexMatrix K = plg_S11F - plg_S11a;
                        DoubleComplexMatrix J = myMatrixInverse(plg_S21a);
                        DoubleComplexMatrix T = NMathFunctions.Product(K, J);

                        DoubleComplexMatrix N = NMathFunctions.Product(x, plg_AT);
                        DoubleComplexMatrix Q = plg_CT - N;

                        DoubleComplexMatrix O = NMathFunctions.Product(x, plg_BT);
                        DoubleComplexMatrix P = O - plg_DT;

                        DoubleComplexMatrix R = NMathFunctions.Product(plg_S12a, plg_AT);
                        DoubleComplexMatrix S = NMathFunctions.Product(plg_S12a, plg_BT);

                        // M = S21b^-1 * (S22F - S22b); with the caller's arguments that is C^-1 *
                        // (BBB - D).
                        DoubleComplexMatrix L = myMatrixInverse(plg_S21b);
                        DoubleComplexMatrix G = plg_S22F - plg_S22b;
                        DoubleComplexMatrix M = NMathFunctions.Product(L, G);

                        DoubleComplexMatrix U = NMathFunctions.Product(T, Q);
                        DoubleComplexMatrix V = U - R;
                        DoubleComplexMatrix W = myMatrixInverse(V);
                        DoubleComplexMatrix Y = NMathFunctions.Product(F, W);
                        DoubleComplexMatrix A = NMathFunctions.Product(T, P);
                        DoubleComplexMatrix B = A + S;
                        DoubleComplexMatrix C = NMathFunctions.Product(B, M);
                        // D1 = (x - plg_CT) * W*(T*P + S) * M + P*M - Q*S12b, where W*(T*P + S) is
                        // the fix_b block the caller computes after the fit.
                        DoubleComplexMatrix D = NMathFunctions.Product(Y, C);
                        DoubleComplexMatrix E = NMathFunctions.Product(P, M);
                        DoubleComplexMatrix F1 = NMathFunctions.Product(Q, plg_S12b);
                        DoubleComplexMatrix E1 = E - F1;
                        DoubleComplexMatrix D1 = D + E1;

                        // Example: D1 entries 3+4i, 0, 1 and -2 give 5 + 0 + 1 + 2 = 8.
                        value = NMathFunctions.Abs(D1[0, 0]) + NMathFunctions.Abs(D1[0, 1]) + NMathFunctions.Abs(D1[1, 0]) + NMathFunctions.Abs(D1[1, 1]);

                    }

                    return value;
                }
                catch
                {
                    throw new CalException("BaseCal.testfun_PLG: Processing Error");
                }
            }

            /// <summary>
            /// Blends each fixture term toward the measured term, overwriting Sxx_fixture_A and
            /// Sxx_fixture_B in place. With weight w = |Syx|^2, magnitude and unwrapped phase each
            /// become w*fixture + (1-w)*measured, so w = 1 keeps the fixture value and w = 0 takes
            /// the measured one.
            /// </summary>
            private void LocalWeighting_SxxFixture_Thru(List<FloatComplex> Sxx, List<FloatComplex> Syy, List<FloatComplex> Syx,
                List<DoubleComplex> Sxx_fixture_A, List<DoubleComplex> Sxx_fixture_B)
            {
                // Syx sets the count; the other four lists need at least that many entries.
                int n = Syx.Count;
                double pi2 = 2 * System.Math.PI;

                for (int i = 0; i < n; i++)
                {
                    double argSxx1 = NMathFunctions.Arg(Sxx[i]);
                    double argSxx2 = NMathFunctions.Arg(Sxx_fixture_A[i]);

                    // Unwraps the pair before blending: when the phases differ by more than pi,
                    // 2pi is added to the smaller one so the blend follows the shorter arc.
                    // Example: measured -3.0 and fixture 3.0 give argSxxp = -3.0 + 2pi ≈ 3.283.
                    double argSxxp = argSxx1;
                    if ((argSxx2 - argSxx1) > System.Math.PI)
                        argSxxp = argSxxp + pi2;

                    double argSxxd = argSxx2;
                    if ((argSxx1 - argSxx2) > System.Math.PI)
                        argSxxd = argSxxd + pi2;

                    double argSyy1 = NMathFunctions.Arg(Syy[i]);
                    double argSyy2 = NMathFunctions.Arg(Sxx_fixture_B[i]);

                    double argSyyp = argSyy1;
                    if ((argSyy2 - argSyy1) > System.Math.PI)
                        argSyyp = argSyyp + pi2;

                    double argSyyd = argSyy2;
                    if ((argSyy1 - argSyy2) > System.Math.PI)
                        argSyyd = argSyyd + pi2;

                    double magSyx = NMathFunctions.Abs(Syx[i]);
                    // power_t is not clamped, so |Syx| > 1 gives a weight above 1 and a negative
                    // weight on the measured value.
                    double power_t = magSyx * magSyx;

                    double magSxx2 = NMathFunctions.Abs(Sxx_fixture_A[i]);
                    double magSxx1 = NMathFunctions.Abs(Sxx[i]);

                    double magSxx = power_t * magSxx2 + (1 - power_t) * magSxx1;

                    // Continuing the example with |Syx| = 0.5: w = 0.25 and argSxx = 0.25*3.0 +
                    // 0.75*3.283 ≈ 3.212, an angle past pi that Exp below treats as the same
                    // direction.
                    double argSxx = power_t * argSxxd + (1 - power_t) * argSxxp;

                    // The blended value replaces the entry, so calling this again blends from the
                    // already blended value.
                    Sxx_fixture_A[i] = magSxx * NMathFunctions.Exp(new DoubleComplex(0, argSxx));

                    double magSyy2 = NMathFunctions.Abs(Sxx_fixture_B[i]);
                    double magSyy1 = NMathFunctions.Abs(Syy[i]);

                    double magSyy = power_t * magSyy2 + (1 - power_t) * magSyy1;

                    double argSyy = power_t * argSyyd + (1 - power_t) * argSyyp;

                    Sxx_fixture_B[i] = magSyy * NMathFunctions.Exp(new DoubleComplex(0, argSyy));
                }
            }

            /// <summary>
            /// Where |s21_thru| &lt; 1, scales the s22 fixture terms by w = |s21_thru|^2 and pulls
            /// the s11 fixture terms toward measured reflections: s11_fix_a toward s11_thru and
            /// s11_fix_b toward s22_thru. Entries with |s21_thru| &gt;= 1 are left unchanged; all
            /// changes overwrite entries in place.
            /// </summary>
            private void DownscaleSyySxxFixture_Thru(List<FloatComplex> s21_thru, List<FloatComplex> s11_thru, List<FloatComplex> s22_thru,
                List<DoubleComplex> s22_fix_a, List<DoubleComplex> s11_fix_a, List<DoubleComplex> s22_fix_b, List<DoubleComplex> s11_fix_b)
            {
                // s22_fix_a sets the count; the other six lists need at least that many entries.
                int n = s22_fix_a.Count;
                for (int i = 0; i < n; i++)
                {
                    double magS211 = NMathFunctions.Abs(s21_thru[i]);

                    if (magS211 < 1.0)
                    {
                        double power = magS211 * magS211;
                        double power1 = 1 - power;

                        // Example: |s21_thru| = 0.9 gives power = 0.81 and power1 = 0.19, so
                        // s22_fix_a keeps 81% of its value and s11_fix_a becomes 19% s11_thru plus
                        // 81% of its old value.
                        s22_fix_a[i] = power * s22_fix_a[i];
                        s11_fix_a[i] = power1 * (DoubleComplex)s11_thru[i] + power * s11_fix_a[i];
                        s22_fix_b[i] = power * s22_fix_b[i];
                        s11_fix_b[i] = power1 * (DoubleComplex)s22_thru[i] + power * s11_fix_b[i];

                    }
                }
            }



            
    }
}
