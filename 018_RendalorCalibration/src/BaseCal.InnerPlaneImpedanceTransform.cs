/*
 * Renormalizes measured 4-port and 8-port S-parameter data, in place, from a single real reference
 * impedance Z_ref to per-port real impedances that alternate between Z_one and Z_two. Both
 * overloads follow the same steps. They build a diagonal reflection matrix Γ and a diagonal
 * scaling matrix A once from the impedances. Then, for every frequency point, they load the S
 * matrix from the data object and compute S' = A⁻¹ (S − Γ) (I − Γ S)⁻¹ A. The result is narrowed
 * back to single precision and overwritten into the same object. Any exception along the way
 * surfaces as a CalException.
 */
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Security.Cryptography;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {        
        /// <summary>
        /// Four-port overload: each S-parameter array of myS4P is replaced point by point with its
        /// renormalized value. Because the data is overwritten, calling this twice with the same
        /// arguments applies the transform twice.
        /// </summary>
        public void InnerPlaneImpedanceTransform(double Z_ref,
                                                 double Z_one,
                                                 double Z_two,
                                                 IS4PData  myS4P)
        {
            // Any failure inside is replaced by a CalException with a fixed message, so the
            // original exception type and text are not passed on. Failures include the cast to
            // IMTSXPData, a failed matrix inversion, or an index past the end of an S-parameter
            // array.
            try
            {
                // Matrix size equals the port count, so the S11..S44 loads and writes below assume
                // exactly four ports.
                int N = 4;
                // The point count comes from the IMTSXPData view of the same object. If myS4P does
                // not implement that interface, the cast throws and ends up as a CalException.
                int numPoints = ((IMTSXPData)myS4P).NumPoints;

                // All three impedances are treated as purely real; the imaginary parts are fixed
                // at zero.
                DoubleComplex Z0 = new DoubleComplex(Z_ref, 0);
                DoubleComplex ZN = new DoubleComplex(Z_one, 0);
                DoubleComplex ZNp1 = new DoubleComplex(Z_two, 0);
                // Z is the reference impedance that every port's reflection and scaling factors
                // are measured against.
                DoubleComplex Z = Z0;

                // The Γ and A matrices are diagonal: off-diagonal entries stay at zero, so ports
                // do not mix in these factors.
                DoubleComplexVector impedanceVec = new DoubleComplexVector(N);
                DoubleComplexMatrix ZNZ0diag = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SqrtImpRatioDiag = new DoubleComplexMatrix(N, N);

                for (int ii = 0; ii < N; ii++)
                {
                    // Whether an index satisfies IsNumEven picks the new port impedance: those
                    // indices take Z_one and the rest take Z_two, so the impedances alternate
                    // across indices 0 to N−1.
                    if (IsNumEven(ii))
                        impedanceVec[ii] = ZN;
                    else
                        impedanceVec[ii] = ZNp1;

                    // Γ_i = (Z_i − Z_ref)/(Z_i + Z_ref). For example, Z_ref = 50 and Z_i = 100
                    // give Γ_i = 50/150 = 1/3. If Z_i equals Z_ref, Γ_i is 0.
                    ZNZ0diag[ii, ii] = (impedanceVec[ii] - Z) / (impedanceVec[ii] + Z);
                    // For positive real impedances this reduces to A_i = 2·sqrt(Z_i·Z_ref)/(Z_i +
                    // Z_ref), which equals sqrt(1 − Γ_i²). With 50 and 100 that is 2·70.71/150 ≈
                    // 0.943, and sqrt(8/9) ≈ 0.943. Matching impedances give A_i = 1.
                    SqrtImpRatioDiag[ii, ii] = (NMathFunctions.Sqrt(Z.Real / impedanceVec[ii].Real) * NMathFunctions.Abs(impedanceVec[ii] / Z) * 2.0 * Z / (impedanceVec[ii] + Z));
                }

                // A does not depend on frequency, so its inverse is computed once here rather than
                // inside the point loop.
                DoubleComplexMatrix SqrtImpRatioDiagInverse = myMatrixInverse(SqrtImpRatioDiag);

                // Identity of size N, used to form I − Γ S at each point.
                DoubleComplexMatrix Identity4x4 = DoubleComplexMatrix.Identity(N);
                // These matrices are preallocated, but S is refilled entry by entry each point
                // while the others are reassigned by the products below.
                DoubleComplexMatrix S = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SqrtImpRat = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix denom = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SNow = new DoubleComplexMatrix(N, N);

                // Every frequency point is transformed independently; all 16 entries of S are
                // overwritten each pass, so no value carries over between points.
                for (int ii = 0; ii < numPoints; ii++)
                {
                    // Row r, column c of S holds parameter S(r+1)(c+1), widened from single to
                    // double precision for the matrix arithmetic.
                    S[0, 0] = (DoubleComplex)myS4P.S11[ii];
                    S[0, 1] = (DoubleComplex)myS4P.S12[ii];
                    S[0, 2] = (DoubleComplex)myS4P.S13[ii];
                    S[0, 3] = (DoubleComplex)myS4P.S14[ii];
                    S[1, 0] = (DoubleComplex)myS4P.S21[ii];
                    S[1, 1] = (DoubleComplex)myS4P.S22[ii];
                    S[1, 2] = (DoubleComplex)myS4P.S23[ii];
                    S[1, 3] = (DoubleComplex)myS4P.S24[ii];
                    S[2, 0] = (DoubleComplex)myS4P.S31[ii];
                    S[2, 1] = (DoubleComplex)myS4P.S32[ii];
                    S[2, 2] = (DoubleComplex)myS4P.S33[ii];
                    S[2, 3] = (DoubleComplex)myS4P.S34[ii];
                    S[3, 0] = (DoubleComplex)myS4P.S41[ii];
                    S[3, 1] = (DoubleComplex)myS4P.S42[ii];
                    S[3, 2] = (DoubleComplex)myS4P.S43[ii];
                    S[3, 3] = (DoubleComplex)myS4P.S44[ii];

                    // I − Γ S is built from the untransformed S of this point. If it is singular
                    // (for example Γ_i = 1 together with S_ii = 1), its inversion fails and the
                    // method throws a CalException.
                    denom = Identity4x4 - NMathFunctions.Product(ZNZ0diag, S);
                    // Right-hand factor (I − Γ S)⁻¹ A. Matrix products do not commute, so the
                    // inverse must stay to the left of A here.
                    SqrtImpRat = NMathFunctions.Product(myMatrixInverse(denom), SqrtImpRatioDiag);

                    // Left-hand factor A⁻¹ (S − Γ); Γ is subtracted only on the diagonal since it
                    // is diagonal.
                    SNow = NMathFunctions.Product(SqrtImpRatioDiagInverse, S - ZNZ0diag);
                    // The full result is S' = A⁻¹ (S − Γ) (I − Γ S)⁻¹ A. When all port impedances
                    // equal Z_ref, Γ = 0 and A = I, so S' equals S apart from rounding.
                    SNow = NMathFunctions.Product(SNow, SqrtImpRat);

                    // Results are narrowed from double back to float per component, so precision
                    // is lost. Each entry [r, c] goes back to S(r+1)(c+1), the same position it
                    // was read from.
                    myS4P.S11[ii] = new FloatComplex((float)SNow[0, 0].Real, (float)SNow[0, 0].Imag);
                    myS4P.S12[ii] = new FloatComplex((float)SNow[0, 1].Real, (float)SNow[0, 1].Imag);
                    myS4P.S13[ii] = new FloatComplex((float)SNow[0, 2].Real, (float)SNow[0, 2].Imag);
                    myS4P.S14[ii] = new FloatComplex((float)SNow[0, 3].Real, (float)SNow[0, 3].Imag);
                    myS4P.S21[ii] = new FloatComplex((float)SNow[1, 0].Real, (float)SNow[1, 0].Imag);
                    myS4P.S22[ii] = new FloatComplex((float)SNow[1, 1].Real, (float)SNow[1, 1].Imag);
                    myS4P.S23[ii] = new FloatComplex((float)SNow[1, 2].Real, (float)SNow[1, 2].Imag);
                    myS4P.S24[ii] = new FloatComplex((float)SNow[1, 3].Real, (float)SNow[1, 3].Imag);
                    myS4P.S31[ii] = new FloatComplex((float)SNow[2, 0].Real, (float)SNow[2, 0].Imag);
                    myS4P.S32[ii] = new FloatComplex((float)SNow[2, 1].Real, (float)SNow[2, 1].Imag);
                    myS4P.S33[ii] = new FloatComplex((float)SNow[2, 2].Real, (float)SNow[2, 2].Imag);
                    myS4P.S34[ii] = new FloatComplex((float)SNow[2, 3].Real, (float)SNow[2, 3].Imag);
                    myS4P.S41[ii] = new FloatComplex((float)SNow[3, 0].Real, (float)SNow[3, 0].Imag);
                    myS4P.S42[ii] = new FloatComplex((float)SNow[3, 1].Real, (float)SNow[3, 1].Imag);
                    myS4P.S43[ii] = new FloatComplex((float)SNow[3, 2].Real, (float)SNow[3, 2].Imag);
                    myS4P.S44[ii] = new FloatComplex((float)SNow[3, 3].Real, (float)SNow[3, 3].Imag);

                }
            }
            catch
            {
                // The message names the S4P overload, so it is clear which one failed.
                throw new CalException("BaseCal.InnerPlaneImpedanceTransform S4P: Processing Error");
            }

        }

        /// <summary>
        /// Eight-port overload with the same steps as the four-port one, applied to the 64
        /// parameters S11..S88 of myS8P. It also overwrites the data in place.
        /// </summary>
        public void InnerPlaneImpedanceTransform(double Z_ref,
                                                 double Z_one,
                                                 double Z_two,
                                                 IS8PData myS8P)
        {
            // As in the four-port overload, every exception here becomes a CalException with a
            // fixed message.
            try
            {
                // Size eight matches the S11..S88 accessors used below.
                int N = 8;
                // The cast fails, and is reported as a CalException, if myS8P does not expose
                // IMTSXPData.
                int numPoints = ((IMTSXPData)myS8P).NumPoints;

                // Impedances are treated as real, with the imaginary parts set to zero.
                DoubleComplex Z0 = new DoubleComplex(Z_ref, 0);
                DoubleComplex ZN = new DoubleComplex(Z_one, 0);
                DoubleComplex ZNp1 = new DoubleComplex(Z_two, 0);
                DoubleComplex Z = Z0;

                DoubleComplexVector impedanceVec = new DoubleComplexVector(N);
                DoubleComplexMatrix ZNZ0diag = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SqrtImpRatioDiag = new DoubleComplexMatrix(N, N);

                // Indices 0, 2, 4, 6 and 1, 3, 5, 7 split between Z_one and Z_two according to
                // IsNumEven.
                for (int ii = 0; ii < N; ii++)
                {
                    if (IsNumEven(ii))
                        impedanceVec[ii] = ZN;
                    else
                        impedanceVec[ii] = ZNp1;

                    // Same reflection factor as the four-port case. For example, Z_ref = 50 and
                    // Z_i = 25 give Γ_i = −25/75 = −1/3.
                    ZNZ0diag[ii, ii] = (impedanceVec[ii] - Z) / (impedanceVec[ii] + Z);
                    // With 25 and 50, A_i = 2·sqrt(1250)/75 ≈ 0.943, the same as for 100 and 50,
                    // because only Γ_i² enters sqrt(1 − Γ_i²).
                    SqrtImpRatioDiag[ii, ii] = (NMathFunctions.Sqrt(Z.Real / impedanceVec[ii].Real) * NMathFunctions.Abs(impedanceVec[ii] / Z) * 2.0 * Z / (impedanceVec[ii] + Z));
                }

                // Computed once because A is the same at every frequency point.
                DoubleComplexMatrix SqrtImpRatioDiagInverse = myMatrixInverse(SqrtImpRatioDiag);

                // An identity of size N (eight here), despite its name.
                DoubleComplexMatrix Identity4x4 = DoubleComplexMatrix.Identity(N);
                DoubleComplexMatrix S = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SqrtImpRat = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix denom = new DoubleComplexMatrix(N, N);
                DoubleComplexMatrix SNow = new DoubleComplexMatrix(N, N);

                // Each point loads all 64 entries, so the matrices from the previous point do not
                // affect this one.
                for (int ii = 0; ii < numPoints; ii++)
                {
                    // Row r, column c holds S(r+1)(c+1), converted to double precision.
                    S[0, 0] = (DoubleComplex)myS8P.S11[ii];
                    S[0, 1] = (DoubleComplex)myS8P.S12[ii];
                    S[0, 2] = (DoubleComplex)myS8P.S13[ii];
                    S[0, 3] = (DoubleComplex)myS8P.S14[ii];
                    S[0, 4] = (DoubleComplex)myS8P.S15[ii];
                    S[0, 5] = (DoubleComplex)myS8P.S16[ii];
                    S[0, 6] = (DoubleComplex)myS8P.S17[ii];
                    S[0, 7] = (DoubleComplex)myS8P.S18[ii];
                    S[1, 0] = (DoubleComplex)myS8P.S21[ii];
                    S[1, 1] = (DoubleComplex)myS8P.S22[ii];
                    S[1, 2] = (DoubleComplex)myS8P.S23[ii];
                    S[1, 3] = (DoubleComplex)myS8P.S24[ii];
                    S[1, 4] = (DoubleComplex)myS8P.S25[ii];
                    S[1, 5] = (DoubleComplex)myS8P.S26[ii];
                    S[1, 6] = (DoubleComplex)myS8P.S27[ii];
                    S[1, 7] = (DoubleComplex)myS8P.S28[ii];
                    S[2, 0] = (DoubleComplex)myS8P.S31[ii];
                    S[2, 1] = (DoubleComplex)myS8P.S32[ii];
                    S[2, 2] = (DoubleComplex)myS8P.S33[ii];
                    S[2, 3] = (DoubleComplex)myS8P.S34[ii];
                    S[2, 4] = (DoubleComplex)myS8P.S35[ii];
                    S[2, 5] = (DoubleComplex)myS8P.S36[ii];
                    S[2, 6] = (DoubleComplex)myS8P.S37[ii];
                    S[2, 7] = (DoubleComplex)myS8P.S38[ii];
                    S[3, 0] = (DoubleComplex)myS8P.S41[ii];
                    S[3, 1] = (DoubleComplex)myS8P.S42[ii];
                    S[3, 2] = (DoubleComplex)myS8P.S43[ii];
                    S[3, 3] = (DoubleComplex)myS8P.S44[ii];
                    S[3, 4] = (DoubleComplex)myS8P.S45[ii];
                    S[3, 5] = (DoubleComplex)myS8P.S46[ii];
                    S[3, 6] = (DoubleComplex)myS8P.S47[ii];
                    S[3, 7] = (DoubleComplex)myS8P.S48[ii];
                    S[4, 0] = (DoubleComplex)myS8P.S51[ii];
                    S[4, 1] = (DoubleComplex)myS8P.S52[ii];
                    S[4, 2] = (DoubleComplex)myS8P.S53[ii];
                    S[4, 3] = (DoubleComplex)myS8P.S54[ii];
                    S[4, 4] = (DoubleComplex)myS8P.S55[ii];
                    S[4, 5] = (DoubleComplex)myS8P.S56[ii];
                    S[4, 6] = (DoubleComplex)myS8P.S57[ii];
                    S[4, 7] = (DoubleComplex)myS8P.S58[ii];
                    S[5, 0] = (DoubleComplex)myS8P.S61[ii];
                    S[5, 1] = (DoubleComplex)myS8P.S62[ii];
                    S[5, 2] = (DoubleComplex)myS8P.S63[ii];
                    S[5, 3] = (DoubleComplex)myS8P.S64[ii];
                    S[5, 4] = (DoubleComplex)myS8P.S65[ii];
                    S[5, 5] = (DoubleComplex)myS8P.S66[ii];
                    S[5, 6] = (DoubleComplex)myS8P.S67[ii];
                    S[5, 7] = (DoubleComplex)myS8P.S68[ii];
                    S[6, 0] = (DoubleComplex)myS8P.S71[ii];
                    S[6, 1] = (DoubleComplex)myS8P.S72[ii];
                    S[6, 2] = (DoubleComplex)myS8P.S73[ii];
                    S[6, 3] = (DoubleComplex)myS8P.S74[ii];
                    S[6, 4] = (DoubleComplex)myS8P.S75[ii];
                    S[6, 5] = (DoubleComplex)myS8P.S76[ii];
                    S[6, 6] = (DoubleComplex)myS8P.S77[ii];
                    S[6, 7] = (DoubleComplex)myS8P.S78[ii];
                    S[7, 0] = (DoubleComplex)myS8P.S81[ii];
                    S[7, 1] = (DoubleComplex)myS8P.S82[ii];
                    S[7, 2] = (DoubleComplex)myS8P.S83[ii];
                    S[7, 3] = (DoubleComplex)myS8P.S84[ii];
                    S[7, 4] = (DoubleComplex)myS8P.S85[ii];
                    S[7, 5] = (DoubleComplex)myS8P.S86[ii];
                    S[7, 6] = (DoubleComplex)myS8P.S87[ii];
                    S[7, 7] = (DoubleComplex)myS8P.S88[ii];

                    // Uses the unmodified S of this point; inversion of this matrix is where a
                    // singular case would surface as a CalException.
                    denom = Identity4x4 - NMathFunctions.Product(ZNZ0diag, S);
                    // Order matters: (I − Γ S)⁻¹ is applied before A on the right.
                    SqrtImpRat = NMathFunctions.Product(myMatrixInverse(denom), SqrtImpRatioDiag);

                    // Forms A⁻¹ (S − Γ) first, then completes S' = A⁻¹ (S − Γ) (I − Γ S)⁻¹ A.
                    SNow = NMathFunctions.Product(SqrtImpRatioDiagInverse, S - ZNZ0diag);
                    SNow = NMathFunctions.Product(SNow, SqrtImpRat);

                    // Each transformed entry [r, c] is written back to S(r+1)(c+1) of the same
                    // point as single-precision components, replacing the measured value.
                    myS8P.S11[ii] = new FloatComplex((float)SNow[0, 0].Real, (float)SNow[0, 0].Imag);
                    myS8P.S12[ii] = new FloatComplex((float)SNow[0, 1].Real, (float)SNow[0, 1].Imag);
                    myS8P.S13[ii] = new FloatComplex((float)SNow[0, 2].Real, (float)SNow[0, 2].Imag);
                    myS8P.S14[ii] = new FloatComplex((float)SNow[0, 3].Real, (float)SNow[0, 3].Imag);
                    myS8P.S15[ii] = new FloatComplex((float)SNow[0, 4].Real, (float)SNow[0, 4].Imag);
                    myS8P.S16[ii] = new FloatComplex((float)SNow[0, 5].Real, (float)SNow[0, 5].Imag);
                    myS8P.S17[ii] = new FloatComplex((float)SNow[0, 6].Real, (float)SNow[0, 6].Imag);
                    myS8P.S18[ii] = new FloatComplex((float)SNow[0, 7].Real, (float)SNow[0, 7].Imag);
                    myS8P.S21[ii] = new FloatComplex((float)SNow[1, 0].Real, (float)SNow[1, 0].Imag);
                    myS8P.S22[ii] = new FloatComplex((float)SNow[1, 1].Real, (float)SNow[1, 1].Imag);
                    myS8P.S23[ii] = new FloatComplex((float)SNow[1, 2].Real, (float)SNow[1, 2].Imag);
                    myS8P.S24[ii] = new FloatComplex((float)SNow[1, 3].Real, (float)SNow[1, 3].Imag);
                    myS8P.S25[ii] = new FloatComplex((float)SNow[1, 4].Real, (float)SNow[1, 4].Imag);
                    myS8P.S26[ii] = new FloatComplex((float)SNow[1, 5].Real, (float)SNow[1, 5].Imag);
                    myS8P.S27[ii] = new FloatComplex((float)SNow[1, 6].Real, (float)SNow[1, 6].Imag);
                    myS8P.S28[ii] = new FloatComplex((float)SNow[1, 7].Real, (float)SNow[1, 7].Imag);
                    myS8P.S31[ii] = new FloatComplex((float)SNow[2, 0].Real, (float)SNow[2, 0].Imag);
                    myS8P.S32[ii] = new FloatComplex((float)SNow[2, 1].Real, (float)SNow[2, 1].Imag);
                    myS8P.S33[ii] = new FloatComplex((float)SNow[2, 2].Real, (float)SNow[2, 2].Imag);
                    myS8P.S34[ii] = new FloatComplex((float)SNow[2, 3].Real, (float)SNow[2, 3].Imag);
                    myS8P.S35[ii] = new FloatComplex((float)SNow[2, 4].Real, (float)SNow[2, 4].Imag);
                    myS8P.S36[ii] = new FloatComplex((float)SNow[2, 5].Real, (float)SNow[2, 5].Imag);
                    myS8P.S37[ii] = new FloatComplex((float)SNow[2, 6].Real, (float)SNow[2, 6].Imag);
                    myS8P.S38[ii] = new FloatComplex((float)SNow[2, 7].Real, (float)SNow[2, 7].Imag);
                    myS8P.S41[ii] = new FloatComplex((float)SNow[3, 0].Real, (float)SNow[3, 0].Imag);
                    myS8P.S42[ii] = new FloatComplex((float)SNow[3, 1].Real, (float)SNow[3, 1].Imag);
                    myS8P.S43[ii] = new FloatComplex((float)SNow[3, 2].Real, (float)SNow[3, 2].Imag);
                    myS8P.S44[ii] = new FloatComplex((float)SNow[3, 3].Real, (float)SNow[3, 3].Imag);
                    myS8P.S45[ii] = new FloatComplex((float)SNow[3, 4].Real, (float)SNow[3, 4].Imag);
                    myS8P.S46[ii] = new FloatComplex((float)SNow[3, 5].Real, (float)SNow[3, 5].Imag);
                    myS8P.S47[ii] = new FloatComplex((float)SNow[3, 6].Real, (float)SNow[3, 6].Imag);
                    myS8P.S48[ii] = new FloatComplex((float)SNow[3, 7].Real, (float)SNow[3, 7].Imag);
                    myS8P.S51[ii] = new FloatComplex((float)SNow[4, 0].Real, (float)SNow[4, 0].Imag);
                    myS8P.S52[ii] = new FloatComplex((float)SNow[4, 1].Real, (float)SNow[4, 1].Imag);
                    myS8P.S53[ii] = new FloatComplex((float)SNow[4, 2].Real, (float)SNow[4, 2].Imag);
                    myS8P.S54[ii] = new FloatComplex((float)SNow[4, 3].Real, (float)SNow[4, 3].Imag);
                    myS8P.S55[ii] = new FloatComplex((float)SNow[4, 4].Real, (float)SNow[4, 4].Imag);
                    myS8P.S56[ii] = new FloatComplex((float)SNow[4, 5].Real, (float)SNow[4, 5].Imag);
                    myS8P.S57[ii] = new FloatComplex((float)SNow[4, 6].Real, (float)SNow[4, 6].Imag);
                    myS8P.S58[ii] = new FloatComplex((float)SNow[4, 7].Real, (float)SNow[4, 7].Imag);
                    myS8P.S61[ii] = new FloatComplex((float)SNow[5, 0].Real, (float)SNow[5, 0].Imag);
                    myS8P.S62[ii] = new FloatComplex((float)SNow[5, 1].Real, (float)SNow[5, 1].Imag);
                    myS8P.S63[ii] = new FloatComplex((float)SNow[5, 2].Real, (float)SNow[5, 2].Imag);
                    myS8P.S64[ii] = new FloatComplex((float)SNow[5, 3].Real, (float)SNow[5, 3].Imag);
                    myS8P.S65[ii] = new FloatComplex((float)SNow[5, 4].Real, (float)SNow[5, 4].Imag);
                    myS8P.S66[ii] = new FloatComplex((float)SNow[5, 5].Real, (float)SNow[5, 5].Imag);
                    myS8P.S67[ii] = new FloatComplex((float)SNow[5, 6].Real, (float)SNow[5, 6].Imag);
                    myS8P.S68[ii] = new FloatComplex((float)SNow[5, 7].Real, (float)SNow[5, 7].Imag);
                    myS8P.S71[ii] = new FloatComplex((float)SNow[6, 0].Real, (float)SNow[6, 0].Imag);
                    myS8P.S72[ii] = new FloatComplex((float)SNow[6, 1].Real, (float)SNow[6, 1].Imag);
                    myS8P.S73[ii] = new FloatComplex((float)SNow[6, 2].Real, (float)SNow[6, 2].Imag);
                    myS8P.S74[ii] = new FloatComplex((float)SNow[6, 3].Real, (float)SNow[6, 3].Imag);
                    myS8P.S75[ii] = new FloatComplex((float)SNow[6, 4].Real, (float)SNow[6, 4].Imag);
                    myS8P.S76[ii] = new FloatComplex((float)SNow[6, 5].Real, (float)SNow[6, 5].Imag);
                    myS8P.S77[ii] = new FloatComplex((float)SNow[6, 6].Real, (float)SNow[6, 6].Imag);
                    myS8P.S78[ii] = new FloatComplex((float)SNow[6, 7].Real, (float)SNow[6, 7].Imag);
                    myS8P.S81[ii] = new FloatComplex((float)SNow[7, 0].Real, (float)SNow[7, 0].Imag);
                    myS8P.S82[ii] = new FloatComplex((float)SNow[7, 1].Real, (float)SNow[7, 1].Imag);
                    myS8P.S83[ii] = new FloatComplex((float)SNow[7, 2].Real, (float)SNow[7, 2].Imag);
                    myS8P.S84[ii] = new FloatComplex((float)SNow[7, 3].Real, (float)SNow[7, 3].Imag);
                    myS8P.S85[ii] = new FloatComplex((float)SNow[7, 4].Real, (float)SNow[7, 4].Imag);
                    myS8P.S86[ii] = new FloatComplex((float)SNow[7, 5].Real, (float)SNow[7, 5].Imag);
                    myS8P.S87[ii] = new FloatComplex((float)SNow[7, 6].Real, (float)SNow[7, 6].Imag);
                    myS8P.S88[ii] = new FloatComplex((float)SNow[7, 7].Real, (float)SNow[7, 7].Imag);
                }
            }
            catch
            {
                // The message names the S8P overload, so the two overloads can be told apart.
                throw new CalException("BaseCal.InnerPlaneImpedanceTransform S8P: Processing Error");
            }

        }


    }
}
