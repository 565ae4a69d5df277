/*
 * Computes per-frequency two-port error terms from line, match and reflect measurements, and fits
 * model parameters for the match standard. Both routines first turn the line standard's four
 * measured parameters and its A1B1/A2B2 terms into Ex, Ey, Fx and Fy. The LRM routine then solves,
 * point by point, a quadratic for the reflect term and a 3x3 system for a 2x2 operator, and writes
 * ten error terms into OCX; it also multiplies the xm and rm fields in place. The ALRM routine
 * converts reflections to normalised impedances and solves for an ordered root pair at each point.
 * It then grid-searches three match-line parameters and stores the best values through
 * SetCalStandardModelParam.
 */
using System;
using AC_MiddleTierPublic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace Rendalor.Calibration
{
    partial class CalLRX4 :
        BaseCal
    {
        /// <summary>
        /// Works on indices start through stop inclusive and leaves other OCX entries untouched. At
        /// each point Fx, denExpr, KxA, det2, Operator[1,1] and SEx_Inv[1,0] act as divisors, so
        /// each of them must be nonzero there.
        /// </summary>
        protected virtual void Perform_12TCal_Multiband_LRM(Int32 start, Int32 stop)
        {
            bool Z0Normalize;
            // At the end-of-cable reference plane the rotation comes from effLength through
            // RotationLineModel; at any other plane it comes from GLLine.
            Z0Normalize = (RefPlane == MTEnum.LRXRefPlaneLocation.EndOfCable);

            DoubleVector ZeroVec = new FloatVector(NPoints, 0); // useful in case -jXx needed
            DoubleVector OneVec = new DoubleVector(NPoints, 1); // unity math
            DoubleComplexVector NoTerm = new DoubleComplexVector(ZeroVec, ZeroVec);

            DoubleComplexVector SCHK_21 = sData[Line1_21] * sData[Line1_A2B2];
            DoubleComplexVector SCHK_12 = sData[Line1_12] * sData[Line1_A1B1];
            DoubleComplexVector UnityVec = new DoubleComplexVector(OneVec, ZeroVec);
            // denExpr is 1 - S21*S12*A2B2*A1B1, computed element-wise over all NPoints, so Ex, Ey,
            // Fx and Fy also exist for points outside start..stop.
            DoubleComplexVector denExpr = UnityVec -
                sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1];
            DoubleComplexVector Ex = (sData[Line1_11] - sData[Line1_12] * SCHK_21) / denExpr;
            DoubleComplexVector Ey = (sData[Line1_12] - sData[Line1_11] * SCHK_12) / denExpr;
            DoubleComplexVector Fx = (sData[Line1_21] - sData[Line1_22] * SCHK_21) / denExpr;
            DoubleComplexVector Fy = (sData[Line1_22] - sData[Line1_21] * SCHK_12) / denExpr;

            DoubleComplexVector PhaseModel;
            DoubleVector BetaModel;
            DoubleComplexVector Rx, Ry;
            DoubleComplex gamma1 = new DoubleComplex(1, 0);
            // Epsilon starts at 1 everywhere and is written only on the first pass of passivity
            // enforcement, so points outside start..stop keep the value 1.
            DoubleComplexVector Epsilon = new DoubleComplexVector(NPoints, gamma1);
            if (localShort)
            {
                PhaseModel = GetCalPhaseModel("S" + strPathPort_x, true);
                BetaModel = GetCalBetaModel("S" + strPathPort_x, true);
                Rx = sData[Sx];
                Ry = sData[Sy];
            }
            else
            {
                PhaseModel = GetCalPhaseModel("O" + strPathPort_x, true);
                BetaModel = GetCalBetaModel("O" + strPathPort_x, true);
                Rx = sData[Ox];
                Ry = sData[Oy];
            }

            DoubleComplexMatrix SEx = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix SEx_Inv = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix Operator = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix DNm1 = new DoubleComplexMatrix(3, 3);
            DoubleComplexMatrix DNm2 = new DoubleComplexMatrix(3, 3);
            DoubleComplex MatchA, MatchB, OpenA, OpenB, sMatch, sRefl, Prop, PropExp;
            DoubleComplex KxA, KxB, KxC, Root, Gammax, det2, Unity;
            DoubleComplex InvX, DetX, InvY, DetY, Term, Rot1, Rot2, RotInv2;
            double PhaseAbs;
            bool EnforcedPassivity = false;
            if (LRXEnforcedPassivity)
            {
                EnforcedPassivity = true;
            }
            Unity = new DoubleComplex(1, 0);
            // With LRXEnforcedPassivity set, the loop runs twice over start..stop. The first pass
            // only stores each Root in Epsilon, the flag keeps the condition true at stop+1, and
            // the reset below starts a second pass that writes the error terms from the clipped
            // Epsilon. Without the flag there is a single pass.
            for (int i = start; (i <= stop) || EnforcedPassivity; i++)
            {
                double tempABS;
                // This branch runs once, when the first pass steps past stop. Clearing
                // EnforcedPassivity here is what lets the loop end after the second pass.
                if (EnforcedPassivity && i == stop + 1)
                {
                    i = start;
                    EnforcedPassivity = false;

                    // Clip lattice reflection coefficient to a maximum amplitude of 1.
                    tempABS = NMathFunctions.MaxAbsValue(Epsilon);
                    if (tempABS > 1)
                    {
                        // Dividing the whole vector shrinks every stored root by the same factor.
                        // For example, a largest magnitude of 1.25 turns a root of 0.5 into 0.4.
                        Epsilon = Epsilon / tempABS;
                    }
                }
                // SEx is [Ex/Fx, Ey - Ex*Fy/Fx; 1/Fx, -Fy/Fx] at this point. It maps port-y
                // readings below and is inverted later to get the port-y terms.
                SEx[0, 1] = Ey[i] - Ex[i] * Fy[i] / Fx[i];
                SEx[0, 0] = Ex[i] / Fx[i];
                SEx[1, 1] = -Fy[i] / Fx[i];
                SEx[1, 0] = Unity / Fx[i];

                // Each A/B pair is the numerator and denominator of a bilinear map of a port-y
                // reading m: A = SEx01 + SEx00*m and B = SEx11 + SEx10*m. It is applied to the
                // Match2 data and to the reflect data Ry.
                MatchB = SEx[1, 1] + SEx[1, 0] * (DoubleComplex)sData[Match2][i];
                MatchA = SEx[0, 1] + SEx[0, 0] * (DoubleComplex)sData[Match2][i];
                OpenB = SEx[1, 1] + SEx[1, 0] * Ry[i];
                OpenA = SEx[0, 1] + SEx[0, 0] * Ry[i];
                sMatch = (DoubleComplex)sData[Match1][i];
                sRefl = Rx[i];
                // Prop is j times the model propagation constant, so PropExp is a pure phase
                // rotation over the line length ll1.
                Prop = new DoubleComplex(0, BetaModel[i]);
                PropExp = NMathFunctions.Exp(Prop * ll1);
                // xm and rm are fields multiplied in place, so each call to this method shifts
                // them again by the line phase; running it twice over the same points compounds
                // the shift.
                // The second passivity pass reuses the values already shifted on the first.
                if (EnforcedPassivity || !LRXEnforcedPassivity)
                {
                    xm[i] = xm[i] * PropExp;
                    rm[i] = rm[i] * PropExp;
                }
                // NoTerm is overwritten with xm at every point, so it carries xm into the DNm1 and
                // DNm2 entries below.
                NoTerm[i] = xm[i];

                // KxA, KxB and KxC are the coefficients of a quadratic in the reflect term. They
                // combine the port-x match and reflect readings, the mapped port-y values, and the
                // shifted xm and rm.
                KxA = MatchA * OpenB * rm[i] * xm[i] * sRefl - OpenA * MatchB * sRefl * rm[i] * xm[i] - MatchA * OpenA + MatchB * OpenA * sRefl +
                    MatchB * OpenA * rm[i] * xm[i] * sMatch - MatchA * OpenB * rm[i] * xm[i] * sMatch - sMatch * sRefl * MatchB * OpenB + MatchA * OpenB * sMatch;
                KxB = MatchA * OpenA * rm[i] + MatchA * OpenA * xm[i] - sRefl * MatchA * OpenB * rm[i] - sRefl * MatchA * OpenB * xm[i] +
                    sMatch * sRefl * MatchB * OpenB * rm[i] + sMatch * sRefl * MatchB * OpenB * xm[i] - MatchB * OpenA * sMatch * rm[i] - MatchB * OpenA * sMatch * xm[i];
                KxC = sRefl * MatchB * OpenA * rm[i] * xm[i] - MatchA * OpenA * rm[i] * xm[i] - sRefl * MatchB * OpenA + sRefl * MatchA * OpenB +
                    sMatch * MatchA * OpenB * rm[i] * xm[i] - sMatch * sRefl * MatchB * OpenB * rm[i] * xm[i] - MatchA * OpenB * sMatch + MatchB * OpenA * sMatch;

                // The + square root is tried first, and the phase test below may swap it for the
                // other root.
                Root = (-KxB + NMathFunctions.Sqrt(KxB * KxB - 4 * KxA * KxC)) / (2 * KxA);

                if (localShort)
                {
                    Gammax = -PhaseModel[i] * NMathFunctions.Exp(-Prop * ll1) * Root;
                }
                else
                {
                    Gammax = PhaseModel[i] * NMathFunctions.Exp(-Prop * ll1) * Root;
                }
                // Gammax is reduced to its phase angle in radians, and PhaseAbs is the size of
                // that angle. For a short the model is negated first. If the angle is more than
                // pi/2 from zero, the minus root is used instead; for example, an angle of 2.5
                // exceeds about 1.571 and swaps the root.
                Gammax = (DoubleComplex)NMathFunctions.Arg(Gammax);
                PhaseAbs = NMathFunctions.Abs(Gammax);
                if (PhaseAbs > Math.PI / 2)
                {
                    Root = (-KxB - NMathFunctions.Sqrt(KxB * KxB - 4 * KxA * KxC)) / (2 * KxA);
                }

                // On the first passivity pass only the root is kept, and no error terms are
                // written until the second pass.
                if (EnforcedPassivity)
                {
                    Epsilon[i] = Root;
                }
                else
                {
                    // On the second pass, the clipped root from Epsilon replaces the one just
                    // solved.
                    if (LRXEnforcedPassivity)
                    {
                        Root = Epsilon[i];
                    }

                    // Operator[0,0] is fixed at 1. The other three entries are the unknowns of a
                    // 3x3 system with coefficient matrix DNm1 and right-hand side (-Root, -MatchB,
                    // -OpenB). Cramer's rule gives each one as the determinant of DNm1 with one
                    // column replaced by that vector, divided by det2.
                    Operator[0, 0] = Unity;
                    DNm1[0, 0] = Unity;
                    DNm1[0, 1] = -Rx[i] * Root;
                    DNm1[0, 2] = -Rx[i];
                    DNm1[1, 0] = MatchB * NoTerm[i];
                    DNm1[1, 1] = -MatchA;
                    DNm1[1, 2] = -MatchA * NoTerm[i];
                    DNm1[2, 0] = OpenB * Root;
                    DNm1[2, 1] = -OpenA;
                    DNm1[2, 2] = -OpenA * Root;
                    det2 = NMathFunctions.Determinant(DNm1);

                    // Column 0 replaced by the right-hand side gives Operator[0,1].
                    DNm2[0, 0] = -Root;
                    DNm2[0, 1] = -Rx[i] * Root;
                    DNm2[0, 2] = -Rx[i];
                    DNm2[1, 0] = -MatchB;
                    DNm2[1, 1] = -MatchA;
                    DNm2[1, 2] = -MatchA * NoTerm[i];
                    DNm2[2, 0] = -OpenB;
                    DNm2[2, 1] = -OpenA;
                    DNm2[2, 2] = -OpenA * Root;
                    Operator[0, 1] = NMathFunctions.Determinant(DNm2) / det2;

                    // DNm2 is edited in place: column 0 is restored, the right-hand side goes into
                    // column 1, and column 2 still matches DNm1, which gives Operator[1,0]. Each
                    // block relies on the exact contents the previous one left, so the three
                    // blocks cannot be reordered.
                    DNm2[0, 0] = Unity;
                    DNm2[1, 0] = MatchB * NoTerm[i];
                    DNm2[2, 0] = OpenB * Root;
                    DNm2[0, 1] = -Root;
                    DNm2[1, 1] = -MatchB;
                    DNm2[2, 1] = -OpenB;
                    Operator[1, 0] = NMathFunctions.Determinant(DNm2) / det2;

                    // Column 1 is restored and the right-hand side moves to column 2, which gives
                    // Operator[1,1].
                    DNm2[0, 1] = -Rx[i] * Root;
                    DNm2[1, 1] = -MatchA;
                    DNm2[2, 1] = -OpenA;
                    DNm2[0, 2] = -Root;
                    DNm2[1, 2] = -MatchB;
                    DNm2[2, 2] = -OpenB;
                    Operator[1, 1] = NMathFunctions.Determinant(DNm2) / det2;

                    if (Z0Normalize)
                    {
                        // A zero effLength gives unit rotations, so the error terms are left
                        // unrotated.
                        if (effLength.CompareTo(0) == 0)
                        {
                            Rot1 = new DoubleComplex(1, 0);
                            Rot2 = new DoubleComplex(1, 0);
                            RotInv2 = new DoubleComplex(1, 0);
                        }
                        else
                        {
                            Prop = (DoubleComplex)RotationLineModel(effLength, FreqAdj[i]);
                            Rot1 = NMathFunctions.Exp(Prop);
                            Rot2 = NMathFunctions.Exp(2 * Prop);
                            RotInv2 = NMathFunctions.Exp(-2 * Prop);
                        }
                    }
                    else
                    {
                        // Rot1, Rot2 and RotInv2 are exp(P), exp(2P) and exp(-2P) of the same P,
                        // so Rot2*RotInv2 is 1.
                        Prop = (DoubleComplex)GLLine[i];
                        Rot1 = NMathFunctions.Exp(Prop);
                        Rot2 = NMathFunctions.Exp(2 * Prop);
                        RotInv2 = NMathFunctions.Exp(-2 * Prop);
                    }

                    // The port-x terms come straight from Operator. EDx is Op01/Op11 and EPxS is
                    // -Op10/Op11. ETxx is (Op00 - Op10*Op01/Op11)/Op11. EPxS and ETxx are rotated
                    // once by Rot1.
                    InvX = Unity / Operator[1, 1];
                    DetX = Operator[0, 0] - Operator[1, 0] * Operator[0, 1] / Operator[1, 1];
                    Term = Operator[0, 1] / Operator[1, 1];
                    // OCX stores single precision, so the later load-match and transmission steps
                    // read back rounded values.
                    OCX[EDx][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = -Operator[1, 0] / Operator[1, 1];
                    Term *= Rot1;
                    OCX[EPxS][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = InvX * DetX;
                    Term *= Rot1;
                    OCX[ETxx][i] = new FloatComplex(Term.Real, Term.Imag);

                    // The port-y terms come from the inverse of SEx multiplied by Operator; the
                    // returned matrices replace the preallocated SEx_Inv. EDy is S00/S10, EPyS is
                    // -S11/S10, and ETyy is (S01 - S00*S11/S10)/S10, each rotated the same way as
                    // on port x.
                    SEx_Inv = myMatrixInverse(SEx);
                    SEx_Inv = NMathFunctions.Product(SEx_Inv, Operator);
                    InvY = Unity / SEx_Inv[1, 0];
                    DetY = SEx_Inv[0, 1] - SEx_Inv[0, 0] * SEx_Inv[1, 1] / SEx_Inv[1, 0];
                    Term = SEx_Inv[0, 0] / SEx_Inv[1, 0];
                    OCX[EDy][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = -SEx_Inv[1, 1] / SEx_Inv[1, 0];
                    Term *= Rot1;
                    OCX[EPyS][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = DetY * InvY;
                    Term *= Rot1;
                    OCX[ETyy][i] = new FloatComplex(Term.Real, Term.Imag);

                    // EPyL is computed from the port-x line reading and EPxL from the port-y
                    // reading. Each uses Rot2*(R - ED)/(ET + (R - ED)*EPS) with the terms of the
                    // port that was read.
                    Term = Rot2 * (DoubleComplex)(sData[Line1_Rxx][i] - OCX[EDx][i]) /
                        (DoubleComplex)(OCX[ETxx][i] + (sData[Line1_Rxx][i] - OCX[EDx][i]) * OCX[EPxS][i]);
                    OCX[EPyL][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = Rot2 * (DoubleComplex)(sData[Line1_Ryy][i] - OCX[EDy][i]) /
                        (DoubleComplex)(OCX[ETyy][i] + (sData[Line1_Ryy][i] - OCX[EDy][i]) * OCX[EPyS][i]);
                    OCX[EPxL][i] = new FloatComplex(Term.Real, Term.Imag);
                    // Each transmission term scales the measured transmission by Rot1*(1 -
                    // EPS*EPL*RotInv2). These lines need the EPyL and EPxL just stored, so they
                    // must stay after them.
                    Term = Rot1 * (DoubleComplex)sData[Line1_Ryx][i] * (UnityVec[i] - (DoubleComplex)(OCX[EPxS][i] * OCX[EPyL][i]) * RotInv2);
                    OCX[ETyx][i] = new FloatComplex(Term.Real, Term.Imag);
                    Term = Rot1 * (DoubleComplex)sData[Line1_Rxy][i] * (UnityVec[i] - (DoubleComplex)(OCX[EPxL][i] * OCX[EPyS][i]) * RotInv2);
                    OCX[ETxy][i] = new FloatComplex(Term.Real, Term.Imag);
                }
            }
        }

        /// <summary>
        /// Does nothing unless the frequency at stop exceeds 5e9, and the sweep below also uses
        /// only points above that value. The method sets ThruLength and writes three model
        /// parameters for both ports.
        /// </summary>
        private void Perform_12TCal_Multiband_ALRM_1(Int32 start, Int32 stop)
        {
            if (Freq[stop] > 5e9)
            {
                double Capacitance = GetCalStandardModelParam(strBandMatch + strMatchPort, "LZ");
                double Lx = GetCalStandardModelParam("O" + strPathPort_x, "LO");
                // Ls is the open model's LO minus half the line length. It fixes the target phase
                // exp(-j*2*beta*Ls) that the sweep fits to.
                double Ls = Lx - 0.5 * ll1;
                int LinkStd;
                // LinkStd is Match1 when myMatchPort is X_First and Match2 otherwise.
                if (myMatchPort == MTEnum.LRXMatchType.X_First)
                {
                    LinkStd = Match1;
                }
                else
                {
                    LinkStd = Match2;
                }
                ThruLength = ll1;
                double Z0 = RefImpedance;

                DoubleVector ZeroVec = new FloatVector(NPoints, 0);
                DoubleVector OneVec = new DoubleVector(NPoints, 1); // unity math

                DoubleComplexVector SCHK_21 = sData[Line1_21] * sData[Line1_A2B2];
                DoubleComplexVector SCHK_12 = sData[Line1_12] * sData[Line1_A1B1];
                DoubleComplexVector denExpr = new DoubleComplexVector(OneVec, ZeroVec) -
                    sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1];
                DoubleComplexVector Ex = (sData[Line1_11] - sData[Line1_12] * SCHK_21) / denExpr;
                DoubleComplexVector Ey = (sData[Line1_12] - sData[Line1_11] * SCHK_12) / denExpr;
                DoubleComplexVector Fx = (sData[Line1_21] - sData[Line1_22] * SCHK_21) / denExpr;
                DoubleComplexVector Fy = (sData[Line1_22] - sData[Line1_21] * SCHK_12) / denExpr;

                DoubleComplexVector PhaseModel = GetCalPhaseModel("O" + strPathPort_x, true);
                DoubleVector BetaModel = GetCalBetaModel("O" + strPathPort_x, true);

                DoubleComplexVector Gamma_Hat = new DoubleComplexVector(NPoints);
                DoubleComplexVector Gamma_Tilde = new DoubleComplexVector(NPoints);
                DoubleComplexVector ZLink = new DoubleComplexVector(NPoints);
                DoubleComplexVector ZOpen = new DoubleComplexVector(NPoints);
                DoubleComplexVector Xxl = new DoubleComplexVector(NPoints);
                DoubleComplexVector Xyl = new DoubleComplexVector(NPoints);

                DoubleComplex A00, A01, A10, A11, B00, B10, ZOpenY;
                DoubleComplex Na, Nb, Nc, Ma, Mb, Mc, SumRoots, ProdRoots, Root1, Root2;
                DoubleComplex K, eta0, eta1, Prop, Phase;
                double PhaseAbs;
                int i;
                for (i = start; i <= stop; i++)
                {
                    // A00..A11 recast the line terms as (1±Ex) and (1±Fy) products over 2*Fx, to
                    // pair with the impedance-form readings below.
                    A00 = ((1 + Ex[i]) * (1 - Fy[i]) + Fx[i] * Ey[i])
                            / (2 * Fx[i]);
                    A01 = ((1 + Ex[i]) * (1 + Fy[i]) - Fx[i] * Ey[i])
                            / (2 * Fx[i]);
                    A10 = ((1 - Ex[i]) * (1 - Fy[i]) - Fx[i] * Ey[i])
                            / (2 * Fx[i]);
                    A11 = ((1 - Ex[i]) * (1 + Fy[i]) + Fx[i] * Ey[i])
                            / (2 * Fx[i]);

                    // (1+G)/(1-G) turns each reflection reading into a normalised impedance. G = 0
                    // gives 1, G = 0.5 gives 3 and G = -1 gives 0, while G = 1 divides by zero.
                    B00 = (DoubleComplex)((sData[Sx][i] + 1f) / (-sData[Sx][i] + 1f));
                    B10 = (DoubleComplex)((sData[Sy][i] + 1f) / (-sData[Sy][i] + 1f));
                    ZOpen[i] = (DoubleComplex)((sData[Ox][i] + 1f) / (-sData[Ox][i] + 1f));
                    ZOpenY = (DoubleComplex)((sData[Oy][i] + 1f) / (-sData[Oy][i] + 1f));
                    ZLink[i] = (DoubleComplex)((sData[LinkStd][i] + 1f) / (-sData[LinkStd][i] + 1f));

                    // The short data give Na, Nb and Nc, and the open data give Ma, Mb and Mc.
                    // Together they form Na*S + Nb*P = Nc and Ma*S + Mb*P = Mc in the sum S and
                    // product P of two roots. Cramer's rule solves this pair next, which needs
                    // Na*Mb - Nb*Ma to be nonzero.
                    Na = A00 * B10 - A01 + A10 * B00 * B10 - A11 * B00;
                    Nb = 2 * A11 - 2 * A10 * B10;
                    Nc = 2 * A00 * B00 * B10 - 2 * A01 * B00;
                    Ma = A00 * ZOpenY - A01 + A10 * ZOpen[i] * ZOpenY - A11 * ZOpen[i];
                    Mb = 2 * A11 - 2 * A10 * ZOpenY;
                    Mc = 2 * A00 * ZOpen[i] * ZOpenY - 2 * A01 * ZOpen[i];
                    SumRoots = (Nc * Mb - Mc * Nb) / (Na * Mb - Nb * Ma);
                    ProdRoots = (Mc * Na - Nc * Ma) / (Na * Mb - Nb * Ma);

                    // The two roots are those of r^2 - S*r + P = 0. For example, S = 3 and P = 2
                    // give a square root of 1, so Root1 is 2 and Root2 is 1.
                    Root1 = 0.5 * (SumRoots + NMathFunctions.Sqrt(SumRoots * SumRoots - 4 * ProdRoots));
                    Root2 = 0.5 * (SumRoots - NMathFunctions.Sqrt(SumRoots * SumRoots - 4 * ProdRoots));

                    Gamma_Hat[i] = Root1;
                    Gamma_Tilde[i] = Root2;

                    // K and eta0 are cross-ratios of the link and open impedances against the two
                    // roots. eta1 maps eta0 back through (1-x)/(1+x) so that its phase can be
                    // checked against the open phase model.
                    K = (Gamma_Hat[i] - ZLink[i]) / (ZLink[i] - Gamma_Tilde[i]);
                    eta0 = K * (ZOpen[i] - Gamma_Tilde[i]) / (Gamma_Hat[i] - ZOpen[i]);
                    eta1 = (1 - eta0) / (1 + eta0);

                    Prop = new DoubleComplex(0, BetaModel[i]);
                    Phase = eta1 * PhaseModel[i] * NMathFunctions.Exp(-Prop * ll1);
                    Phase = (DoubleComplex)NMathFunctions.Arg(Phase);
                    PhaseAbs = NMathFunctions.Abs(Phase);

                    // A phase more than pi/2 from zero swaps the roots, so Xxl and Xyl hold an
                    // ordered pair for the sweep.
                    if (PhaseAbs > Math.PI / 2)
                    {
                        Xxl[i] = Root2;
                        Xyl[i] = Root1;
                    }
                    else
                    {
                        Xxl[i] = Root1;
                        Xyl[i] = Root2;
                    }
                }

                // error starts at 100, so a grid point is recorded only if its root-sum-square
                // error is below 100. If none is, or every error is NaN, x, y and z stay 0 and the
                // first grid values are stored.
                double error = 100;
                int x = 0, y = 0, z = 0;
                double error2 = 0;

                //  parameters for sweep (if needed)
                double Ls2 = -0.00000000001;
                // Ls_V runs from -1e-11 to 1e-11 in 21 steps of 1e-12. ZL_V runs from 20 to 120 in
                // 11 steps of 10, and CZ_V from 0 to 0.0004 in 11 steps of 0.00004. That gives
                // 2541 combinations, each scanning every point above 5e9.
                double Ls3 = 0.00000000001;
                int sLs = 21;
                double CZ1 = 0;
                double CZ2 = 0.0004;
                int sCZ = 11;
                double ZL1 = 20;
                double ZL2 = 120;
                int sZL = 11;

                DoubleVector Ls_V = new DoubleVector(sLs);
                DoubleVector ZL_V = new DoubleVector(sZL);
                DoubleVector CZ_V = new DoubleVector(sCZ);
                // sweep to find min
                DoubleComplex Zs, ZNum, ZDen, ZIn, exp, refl, testBrem, testG, Estotemp;
                double XA, TA, ZRatio, DN;
                for (int k = 0; k < sZL; k++)
                {
                    for (int j = 0; j < sCZ; j++)
                    {
                        // This loop reuses the method-level i as the Ls index, so i no longer
                        // refers to a frequency point here.
                        for (i = 0; i < sLs; i++)
                        {
                            // All three grid values are rewritten on every innermost pass, which
                            // fills every entry before the final lookup reads it.
                            Ls_V[i] = Ls2 + i * (Ls3 - Ls2) / (sLs - 1);
                            ZL_V[k] = ZL1 + k * (ZL2 - ZL1) / (sZL - 1);
                            CZ_V[j] = CZ1 + j * (CZ2 - CZ1) / (sCZ - 1);
                            error2 = 0;

                            for (int f = start; f <= stop; f++)
                            {
                                if (Freq[f] > 5e9)
                                {
                                    // Zs, used as the load, is Z0 in series with the reactance of
                                    // inductance Ls_V at this frequency.
                                    Zs = new DoubleComplex(Z0, 2 * Math.PI * Freq[f] * Ls_V[i]);
                                    // ZIn is the input impedance, normalised by Z0, of a line of
                                    // impedance ZL_V and length CZ_V terminated in Zs. With CZ_V =
                                    // 0 both tangents are 0 and ZIn reduces to Zs/Z0.
                                    XA = ZL_V[k] * NMathFunctions.Tan(BetaModel[f] * CZ_V[j]);
                                    TA = Math.Tan(BetaModel[f] * CZ_V[j]);
                                    ZRatio = ZL_V[k] / Z0;
                                    ZNum = Zs + new DoubleComplex(0, XA);
                                    ZDen = ZL_V[k] + Zs * new DoubleComplex(0, TA);
                                    ZIn = ZRatio * (ZNum / ZDen);
                                    Prop = new DoubleComplex(0, BetaModel[f]);
                                    // ZIn is converted to a reflection, rotated by the line phase
                                    // over ll1, and then converted back to impedance form as refl.
                                    exp = NMathFunctions.Exp(Prop * ll1) * (ZIn - 1) / (ZIn + 1);
                                    refl = (1 + exp) / (1 - exp);
                                    // The same cross-ratios as K and eta0 are formed with the
                                    // ordered roots and divided by refl. Estotemp then maps the
                                    // result back with (1-x)/(1+x).
                                    testBrem = 1 / refl * (Xxl[f] - ZLink[f]) / (ZLink[f] - Xyl[f]);
                                    testG = testBrem * (ZOpen[f] - Xyl[f]) / (Xxl[f] - ZOpen[f]);

                                    Estotemp = (1 - testG) / (1 + testG);

                                    // Each point adds the squared distance from exp(-j*2*beta*Ls),
                                    // where Ls is the open-model value and not the swept Ls_V.
                                    DN = NMathFunctions.Abs(Estotemp - NMathFunctions.Exp(-Prop * 2 * Ls));
                                    error2 = error2 + DN * DN;
                                }
                            }
                            double errorT = Math.Sqrt(error2);
                            // The strict comparison keeps the earliest combination on ties,
                            // scanning in k, then j, then i order.
                            if (errorT < error)
                            {
                                error = errorT;
                                x = k;
                                y = j;
                                z = i;
                            }
                        }
                    }
                }

                // x indexes ZL_V, y indexes CZ_V and z indexes Ls_V, matching the loop variables
                // they were copied from.
                double Cst = Ls_V[z];
                double Cst1 = ZL_V[x];
                double Cst2 = CZ_V[y];

                // Both ports get the same fitted values: Ls_V as SLX, ZL_V as LINEIMP and CZ_V as
                // LINEL.
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "SLX", Cst);
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "SLX", Cst);
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "LINEIMP", Cst1);
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "LINEIMP", Cst1);
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "LINEL", Cst2);
                SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "LINEL", Cst2);
            }
        }
    }
}
