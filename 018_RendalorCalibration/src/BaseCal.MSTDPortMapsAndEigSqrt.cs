/*
 * Picks one S-parameter trace out of four-port data after relabelling the ports to suit a
 * dominant-path setting, and computes the square root of a 2×2 complex matrix. GMap is the entry
 * point for the mapping. It chooses one of six port permutations from the path value, and that
 * permutation method returns the list stored under the relabelled S-parameter name. eigSQRT and
 * eigSQRT_1 share one algorithm: find a unitary Q whose first column is an eigenvector, reduce the
 * matrix to upper-triangular form, take the square root of that triangle and transform back.
 * eigSQRT also negates the matrix when its diagonal phases lie near ±π, and afterwards multiplies
 * the result by j.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Mapping Data

        /// <summary>
        /// Identity mapping: each requested Sij returns the trace stored under the same name. The
        /// list returned by the property is passed on as is, and no new list is built here.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort13_24(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            // Starting from S11 means any enum value not listed in the switch returns S11. The
            // other port maps below follow the same pattern.
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S22;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S33;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S44;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Swaps ports 2 and 4. Requested Sij reads the trace of old ports p(i), p(j), with p =
        /// (1,4,3,2). For example, S23 reads S43, S44 reads S22, and S13 is unchanged.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort13_42(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S44;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S33;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S22;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Swaps ports 2 and 3, with p = (1,3,2,4). S12 reads S13, S24 reads S34, and S44 is
        /// unchanged. GMap uses this map for ED3 and for every path value it does not list.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort12_34(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S33;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S22;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S44;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Cyclic relabelling of ports 2, 3 and 4 with p = (1,4,2,3): requested port 2 is old port
        /// 4, port 3 is old port 2 and port 4 is old port 3. For example, S23 reads S42 and S34
        /// reads S23. Unlike the swaps, this map is not its own inverse. Its inverse is the map in
        /// GMapMSTDPort14_32.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort12_43(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S44;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S22;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S33;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Swaps ports 3 and 4, with p = (1,2,4,3). S13 reads S14, S31 reads S41, S33 reads S44,
        /// and every entry on ports 1 and 2 alone is unchanged.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort14_23(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S22;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S44;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S33;
                    break;

            }
            return ret;
        }
        /// <summary>
        /// Cyclic relabelling with p = (1,3,4,2), the inverse of the permutation in
        /// GMapMSTDPort12_43. For example, S12 reads S13, S42 reads S23 and S22 reads S33.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMapMSTDPort14_32(IS4PData myS4P_out,
                                                                    SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (sparamSXPEnum)
            {
                case SparamSXPEnum.S11:
                    ret = myS4P_out.S11;
                    break;
                case SparamSXPEnum.S12:
                    ret = myS4P_out.S13;
                    break;
                case SparamSXPEnum.S13:
                    ret = myS4P_out.S14;
                    break;
                case SparamSXPEnum.S14:
                    ret = myS4P_out.S12;
                    break;
                case SparamSXPEnum.S21:
                    ret = myS4P_out.S31;
                    break;
                case SparamSXPEnum.S22:
                    ret = myS4P_out.S33;
                    break;
                case SparamSXPEnum.S23:
                    ret = myS4P_out.S34;
                    break;
                case SparamSXPEnum.S24:
                    ret = myS4P_out.S32;
                    break;
                case SparamSXPEnum.S31:
                    ret = myS4P_out.S41;
                    break;
                case SparamSXPEnum.S32:
                    ret = myS4P_out.S43;
                    break;
                case SparamSXPEnum.S33:
                    ret = myS4P_out.S44;
                    break;
                case SparamSXPEnum.S34:
                    ret = myS4P_out.S42;
                    break;
                case SparamSXPEnum.S41:
                    ret = myS4P_out.S21;
                    break;
                case SparamSXPEnum.S42:
                    ret = myS4P_out.S23;
                    break;
                case SparamSXPEnum.S43:
                    ret = myS4P_out.S24;
                    break;
                case SparamSXPEnum.S44:
                    ret = myS4P_out.S22;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Chooses one of the six port maps from PortA and returns the trace that map selects for
        /// sparamSXPEnum. Each map reads a single stored list, so the result is one of the sixteen
        /// S-properties of myS4P_out.
        /// </summary>
        private List<CenterSpace.NMath.Core.FloatComplex> GMap(AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath PortA,
                                                       IS4PData myS4P_out,
                                                       SparamSXPEnum sparamSXPEnum)
        {
            List<CenterSpace.NMath.Core.FloatComplex> ret = myS4P_out.S11;
            switch (PortA)
            {
                // default shares the ED3 branch, so any unlisted path value falls back to the 2–3
                // swap. Because a default is present, the S11 initialiser above is always
                // overwritten.
                case MultiStandardDominantPath.ED3:
                default:
                    ret = GMapMSTDPort12_34(myS4P_out, sparamSXPEnum);
                    break;
                case MultiStandardDominantPath.EP1L:
                   ret = GMapMSTDPort12_43(myS4P_out, sparamSXPEnum);
                    break;
                case MultiStandardDominantPath.ET31:
                    ret = GMapMSTDPort13_24(myS4P_out, sparamSXPEnum);
                    break;
                case MultiStandardDominantPath.ET32:
                    ret = GMapMSTDPort13_42(myS4P_out, sparamSXPEnum);
                    break;
                case MultiStandardDominantPath.EX12:
                    ret = GMapMSTDPort14_23(myS4P_out, sparamSXPEnum);
                    break;
                case MultiStandardDominantPath.P1L:
                    ret = GMapMSTDPort14_32(myS4P_out, sparamSXPEnum);
                    break;
            }
            return ret;
        }

        #endregion Mapping Data


        /// <summary>
        /// This function calculates the
        /// square root of a 2 x 2 matrix.
        /// </summary>
        /// <param name="A">
        /// 2 x 2 Matrix
        /// </param>
        /// <returns>
        /// 2 x 2 Matrix
        /// </returns>
        public void eigSQRT(FloatComplexMatrix A, out FloatComplexMatrix AA)
        {
            try
            {
                // In order for the math to work,
                // we must make sure the first term
                // of the matrix has
                // phase between -2.5 and +2.5 radians,
                // so we can take the square root.
                bool Inverted = false;
                // Holds 0 + 1i, that is j. Because j² = −1, multiplying the result by it undoes
                // the negation of A below: (j·√(−A))² = −(−A) = A.
                CenterSpace.NMath.Core.FloatComplex minusJ = new CenterSpace.NMath.Core.FloatComplex(0, 1);
                // A[0,0] is checked against both +2.5 and -2.5 rad, and A[1,1] against
                // -2.5 rad. Any condition triggers the negation of the whole matrix.
                if (NMathFunctions.Arg(A[0, 0]) > 2.5 ||
                   NMathFunctions.Arg(A[0, 0]) < -2.5 ||
                   NMathFunctions.Arg(A[1, 1]) < -2.5)
                {
                    // Negating adds π to the phase of every entry, so a diagonal entry at 2.8 rad
                    // moves to about −0.34 rad. That takes it away from ±π, where the complex
                    // square root switches branch.
                    Inverted = true;
                    // Only the parameter variable is reassigned, so the caller's variable still
                    // refers to the matrix it passed in.
                    A = -A;
                }

                // These are the diagonalized eigen values
                // and eigen vectors of our A matrix
                FloatComplexMatrix Lambda = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix Q = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix qInv = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix A_ = new FloatComplexMatrix(2, 2);

                // first calculate eigen vectors
                CenterSpace.NMath.Core.FloatComplex Q1, Q2;
                // b is the lower-left entry A[1,0] and c is the upper-right entry A[0,1]. The
                // eigenvector formula below depends on this orientation.
                CenterSpace.NMath.Core.FloatComplex a = A[0, 0];
                CenterSpace.NMath.Core.FloatComplex b = A[1, 0];
                CenterSpace.NMath.Core.FloatComplex c = A[0, 1];
                CenterSpace.NMath.Core.FloatComplex d = A[1, 1];
                // Holds the discriminant of the characteristic polynomial λ² − (a+d)λ + (ad − bc),
                // namely (a+d)² − 4(ad − bc) = (a − d)² + 4bc.
                CenterSpace.NMath.Core.FloatComplex det = (a * a) -
                                            (2.0f * a * d) + (d * d) +
                                            (4.0f * c * b);
                // First eigenvalue from the quadratic formula, taking the + root. Example: for A =
                // [[2,1],[0,3]] (c = 1, b = 0) the discriminant is 1, so lambda1 = (5 + 1)/2 = 3.
                CenterSpace.NMath.Core.FloatComplex lambda1 = ((a + d + NMathFunctions.Sqrt(det)) / 2.0f);

                Q1 = 1.0f; // just an arbitrary number
                // With Q1 = 1, the first row of (A − λI)Q = 0 gives (a − λ1) + c·Q2 = 0. In the
                // example Q2 = −(2 − 3)/1 = 1, and A·(1,1) = (3,3) confirms the eigenvector.
                Q2 = -(a - lambda1) / c; // from solving ((A-lambda*I)Q = 0

                float q1mag2 = NMathFunctions.Abs(Q1 * Q1);
                float q2mag2 = NMathFunctions.Abs(Q2 * Q2);
                // Abs of Q1·Q1 equals |Q1|², so qmag is the Euclidean length of the vector. After
                // the divisions the eigenvector has unit length, so (1,1) becomes about (0.707,
                // 0.707).
                float qmag = NMathFunctions.Sqrt(q1mag2 + q2mag2);
                Q1 /= qmag;
                Q2 /= qmag;

                // The second column (−conj(Q2), conj(Q1)) is orthogonal to the first and also has
                // unit length. That makes Q unitary, so its conjugate transpose is its exact
                // inverse and no matrix inversion is needed.
                Q[0, 0] = Q1;
                Q[1, 0] = Q2;
                Q[0, 1] = -NMathFunctions.Conj(Q2);
                Q[1, 1] = NMathFunctions.Conj(Q1);
                qInv = Q.ConjTranspose();

                // These two products form Q^H·A·Q. Because the first column of Q is an
                // eigenvector, the result is upper triangular, with lambda1 at [0,0] and the other
                // eigenvalue at [1,1]. In the example those are 3 and 2.
                A_ = NMathFunctions.Product(qInv, A);
                Lambda = NMathFunctions.Product(A_, Q);


                // Square roots of the diagonal of the triangle, which are the eigenvalues. These
                // are the two calls that the phase adjustment in eigSQRT guards.
                Lambda[0, 0] = NMathFunctions.Sqrt(Lambda[0, 0]);
                Lambda[1, 1] = NMathFunctions.Sqrt(Lambda[1, 1]);

                // For T = [[p, r],[0, s]], the matrix [[√p, x],[0, √s]] squares to T when x·(√p +
                // √s) = r. This line must run after the two diagonal roots above, because it
                // divides by their sum.
                Lambda[0, 1] = Lambda[0, 1] / (Lambda[0, 0] + Lambda[1, 1]);

                // The lower-left entry is zero in exact arithmetic. Setting it explicitly clears
                // the float rounding left over from the two products.
                Lambda[1, 0] = (FloatComplex)0;
                // And here we go
                AA = NMathFunctions.Product(Q, Lambda);
                AA = NMathFunctions.Product(AA, qInv);
                // Now we multiply the result by sqrt(-1)
                // to compensate for the change we did at the 
                // start if we saw the phase was out of the
                // -2.5 to +2.5 region
                if (Inverted)
                {
                    AA = minusJ * AA;
                }
            }
            catch
            {
                // Any exception raised in the steps above is replaced by a CalException with this
                // fixed message. The original exception is not attached.
                throw new CalException("BaseCal.NE Eig SQRT");
            }
        }





        /// This routine is called to compute the square root of a matrix.  
 
        public void eigSQRT_1(FloatComplexMatrix A, out FloatComplexMatrix AA)
        {
            // Unlike eigSQRT, diagonal phases near ±π go straight into the square roots, and the
            // result is returned without a j factor, so it squares back to A itself.
            try
            {
                // Same as eigSQRT, without the phase correction
                FloatComplexMatrix Lambda = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix Q = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix qInv = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix A_ = new FloatComplexMatrix(2, 2);

                // first calculate eigen vectors
                CenterSpace.NMath.Core.FloatComplex Q1, Q2;
                CenterSpace.NMath.Core.FloatComplex a = A[0, 0];
                CenterSpace.NMath.Core.FloatComplex b = A[1, 0];
                CenterSpace.NMath.Core.FloatComplex c = A[0, 1];
                CenterSpace.NMath.Core.FloatComplex d = A[1, 1];
                CenterSpace.NMath.Core.FloatComplex det = (a * a) -
                                            (2.0f * a * d) + (d * d) +
                                            (4.0f * c * b);
                CenterSpace.NMath.Core.FloatComplex lambda1 = ((a + d + NMathFunctions.Sqrt(det)) / 2.0f);

                Q1 = 1.0f; // just an arbitrary number
                // Same eigenvector formula as eigSQRT: with Q1 = 1, the first row of (A − λI)Q = 0
                // is solved for Q2, dividing by the upper-right entry c.
                Q2 = -(a - lambda1) / c; // from solving ((A-lambda*I)Q = 0

                float q1mag2 = NMathFunctions.Abs(Q1 * Q1);
                float q2mag2 = NMathFunctions.Abs(Q2 * Q2);
                float qmag = NMathFunctions.Sqrt(q1mag2 + q2mag2);
                Q1 /= qmag;
                Q2 /= qmag;

                Q[0, 0] = Q1;
                Q[1, 0] = Q2;
                Q[0, 1] = -NMathFunctions.Conj(Q2);
                Q[1, 1] = NMathFunctions.Conj(Q1);
                qInv = Q.ConjTranspose();

                A_ = NMathFunctions.Product(qInv, A);
                Lambda = NMathFunctions.Product(A_, Q);


                Lambda[0, 0] = NMathFunctions.Sqrt(Lambda[0, 0]);
                Lambda[1, 1] = NMathFunctions.Sqrt(Lambda[1, 1]);

                // As in eigSQRT, this uses the already rooted diagonal, so it must stay after the
                // two lines above it.
                Lambda[0, 1] = Lambda[0, 1] / (Lambda[0, 0] + Lambda[1, 1]);

                Lambda[1, 0] = (FloatComplex)0;
                // And here we go
                AA = NMathFunctions.Product(Q, Lambda);
                AA = NMathFunctions.Product(AA, qInv);
            }
            catch
            {
                // Uses the same message as eigSQRT, so the message alone does not show which of
                // the two methods failed.
                throw new CalException("BaseCal.NE Eig SQRT");
            }
        }

    }
}
