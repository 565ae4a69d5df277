/*
 * Applies stored error-correction terms to raw complex measurements, one point at a time. For
 * point i, every method looks up the column j = m_freqMap[i], reads the needed terms from
 * OCX[term][j], and writes the corrected value from a raw array (suffix r) into the matching
 * corrected array (suffix c). Transmission, mixer, reflection-plus-transmission and one-port
 * corrections come in whole-sweep, single-point and index-range forms, which share the same term
 * choice and formula. The four-port path stores its normalized and scaled entries in the a.. and
 * b.. fields, and calculate_determinant4x4 copies them into the shared ADET matrix, so those
 * fields must be fully set before any determinant call. The mixer match correction reads S11c and
 * S22c, so those corrected arrays must already hold results for the same points.
 */
using System;

using AC_DBConduit;
using AC_MiddleTierPublic;
using AC_CommonInterfaces;

using CenterSpace.NMath.Core;

using System.Runtime.Serialization.Formatters.Binary;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        /// <summary>
        /// Corrects a full four-port measurement for points srtindex up to but not including
        /// srtindex + npoints. For example, srtindex 8 and npoints 4 process points 8 to 11, and
        /// npoints 0 or less writes nothing. Each point fills the a and b fields, takes seventeen
        /// determinants through calculate_determinant4x4 and writes all sixteen corrected terms, so
        /// every raw and corrected S array needs at least pntEnd entries.
        /// </summary>
        private void rf_40_term_correction(Int32 srtindex, Int32 npoints)
        {
            int j = 0;
            Int32 pntEnd = srtindex + npoints;

            // rf_4_port correction
            for (int i = srtindex; i < pntEnd; i++)
            {
                // j selects the error-term column for this point, and the same j is used for every
                // OCX lookup below. So m_freqMap[i] must be a valid column of every OCX row read
                // here.
                j = m_freqMap[i];


                // With isolation, the off-diagonal raw terms first subtract their own leakage term
                // (for example OCX[11] for S12), just as the diagonal terms subtract theirs.
                // Without it, only the diagonal terms subtract one. Every entry is still divided
                // by its tracking term.
                if (IncludeIsolation == true)
                {
                    // Example: raw 0.6, subtracted term 0.1 and divisor 0.5 give a11 = (0.6 - 0.1)
                    // / 0.5 = 1.0.
                    a11 = (S11r[i] - OCX[0][j]) / OCX[2][j];
                    // S12 uses OCX[11] and OCX[9], the same pair that TRMVECTOR and REF2P select
                    // in the two-port methods below.
                    a12 = (S12r[i] - OCX[11][j]) / OCX[9][j];
                    a13 = (S13r[i] - OCX[22][j]) / OCX[15][j];
                    a14 = (S14r[i] - OCX[34][j]) / OCX[25][j];

                    // S21 uses OCX[5] and OCX[3], the default pair of the two-port transmission
                    // methods below.
                    a21 = (S21r[i] - OCX[5][j]) / OCX[3][j];
                    a22 = (S22r[i] - OCX[6][j]) / OCX[8][j];
                    a23 = (S23r[i] - OCX[23][j]) / OCX[16][j];
                    a24 = (S24r[i] - OCX[35][j]) / OCX[27][j];

                    a31 = (S31r[i] - OCX[20][j]) / OCX[13][j];
                    a32 = (S32r[i] - OCX[21][j]) / OCX[14][j];
                    a33 = (S33r[i] - OCX[12][j]) / OCX[17][j];
                    a34 = (S34r[i] - OCX[36][j]) / OCX[29][j];

                    a41 = (S41r[i] - OCX[37][j]) / OCX[26][j];
                    a42 = (S42r[i] - OCX[38][j]) / OCX[28][j];
                    a43 = (S43r[i] - OCX[39][j]) / OCX[30][j];
                    a44 = (S44r[i] - OCX[24][j]) / OCX[31][j];

                }
                else
                {
                    // The divisors match the isolation branch, so switching IncludeIsolation
                    // changes only which leakage terms are subtracted, never the scaling.
                    a11 = (S11r[i] - OCX[0][j]) / OCX[2][j];
                    a12 = S12r[i] / OCX[9][j];
                    a13 = S13r[i] / OCX[15][j];
                    a14 = S14r[i] / OCX[25][j];

                    a21 = S21r[i] / OCX[3][j];
                    a22 = (S22r[i] - OCX[6][j]) / OCX[8][j];
                    a23 = S23r[i] / OCX[16][j];
                    a24 = S24r[i] / OCX[27][j];

                    a31 = S31r[i] / OCX[13][j];
                    a32 = S32r[i] / OCX[14][j];
                    a33 = (S33r[i] - OCX[12][j]) / OCX[17][j];
                    a34 = S34r[i] / OCX[29][j];

                    a41 = S41r[i] / OCX[26][j];
                    a42 = S42r[i] / OCX[28][j];
                    a43 = S43r[i] / OCX[30][j];
                    a44 = (S44r[i] - OCX[24][j]) / OCX[31][j];
                }

                // B is built from A. Each diagonal entry is a * OCX + 1, and each off-diagonal
                // entry is a times one term shared by its whole row: OCX[10], OCX[4], OCX[18] and
                // OCX[32] for rows one to four. Example: a11 = 1.0 and OCX[1] = 0.2 give b11 =
                // 1.2. If those terms are all zero, B is the identity, d is 1, and each corrected
                // term equals its a entry.
                b11 = a11 * OCX[1][j] + 1;
                b12 = OCX[10][j] * a12;
                b13 = OCX[10][j] * a13;
                b14 = OCX[10][j] * a14;

                b21 = OCX[4][j] * a21;
                b22 = a22 * OCX[7][j] + 1;
                b23 = OCX[4][j] * a23;
                b24 = OCX[4][j] * a24;

                b31 = OCX[18][j] * a31;
                b32 = OCX[18][j] * a32;
                b33 = a33 * OCX[19][j] + 1;
                b34 = OCX[18][j] * a34;

                b41 = OCX[32][j] * a41;
                b42 = OCX[32][j] * a42;
                b43 = OCX[32][j] * a43;
                b44 = a44 * OCX[33][j] + 1;

                // d is det(B), and each dmn is det(B with row n replaced by row m of A); the case
                // code tells calculate_determinant4x4 which swap to make. These calls must follow
                // the a and b assignments above, because the determinant method reads those fields
                // rather than any argument.
                d = calculate_determinant4x4(0);
                d11 = calculate_determinant4x4(11);
                d12 = calculate_determinant4x4(12);
                d13 = calculate_determinant4x4(13);
                d14 = calculate_determinant4x4(14);

                d21 = calculate_determinant4x4(21);
                d22 = calculate_determinant4x4(22);
                d23 = calculate_determinant4x4(23);
                d24 = calculate_determinant4x4(24);

                d31 = calculate_determinant4x4(31);
                d32 = calculate_determinant4x4(32);
                d33 = calculate_determinant4x4(33);
                d34 = calculate_determinant4x4(34);

                d41 = calculate_determinant4x4(41);
                d42 = calculate_determinant4x4(42);
                d43 = calculate_determinant4x4(43);
                d44 = calculate_determinant4x4(44);

                // By Cramer's rule, dmn / d solves x * B = row m of A, so the sixteen quotients
                // together form the corrected matrix A * inverse(B). Every quotient shares the
                // divisor d.
                S11c[i] = d11 / d;

                S12c[i] = d12 / d;

                S13c[i] = d13 / d;

                S14c[i] = d14 / d;

                S21c[i] = d21 / d;
                S22c[i] = d22 / d;
                S23c[i] = d23 / d;
                S24c[i] = d24 / d;

                S31c[i] = d31 / d;
                S32c[i] = d32 / d;
                S33c[i] = d33 / d;
                S34c[i] = d34 / d;

                S41c[i] = d41 / d;
                S42c[i] = d42 / d;
                S43c[i] = d43 / d;
                S44c[i] = d44 / d;



            }

            return;
        }


        /// <summary>
        /// Builds a 3x3 matrix in the shared ADET1 field from the b11..b33 fields, with one row
        /// optionally replaced by the first three a entries of a row, and returns its determinant
        /// from NMathFunctions.Determinant. Case 0 uses the unchanged b block, and case mn puts
        /// am1..am3 in row n; for example, case 32 puts a31..a33 in the second row. Any other case
        /// writes nothing, so ADET1 keeps whatever the previous call left in it. The a and b fields
        /// must be set before the call.
        /// </summary>
        protected FloatComplex calculate_determinant3x3(int myCase)
        {
            FloatComplex d3;

            switch (myCase)
            {
                case 0:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;



                    break;

                case 11:
                    ADET1[0, 0] = a11; ADET1[0, 1] = a12; ADET1[0, 2] = a13;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;



                    break;
                case 12:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = a11; ADET1[1, 1] = a12; ADET1[1, 2] = a13;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;




                    break;
                case 13:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = a11; ADET1[2, 1] = a12; ADET1[2, 2] = a13;






                    break;

                case 21:
                    ADET1[0, 0] = a21; ADET1[0, 1] = a22; ADET1[0, 2] = a23;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;




                    break;
                case 22:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = a21; ADET1[1, 1] = a22; ADET1[1, 2] = a23;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;




                    break;
                case 23:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = a21; ADET1[2, 1] = a22; ADET1[2, 2] = a23;






                    break;
                case 31:
                    ADET1[0, 0] = a31; ADET1[0, 1] = a32; ADET1[0, 2] = a33;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;




                    break;
                case 32:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = a31; ADET1[1, 1] = a32; ADET1[1, 2] = a33;
                    ADET1[2, 0] = b31; ADET1[2, 1] = b32; ADET1[2, 2] = b33;




                    break;
                case 33:
                    ADET1[0, 0] = b11; ADET1[0, 1] = b12; ADET1[0, 2] = b13;
                    ADET1[1, 0] = b21; ADET1[1, 1] = b22; ADET1[1, 2] = b23;
                    ADET1[2, 0] = a31; ADET1[2, 1] = a32; ADET1[2, 2] = a33;




                    break;
                default:
                    break;
            }

            // ADET1 is a shared field, so after this call it holds the matrix from the last case
            // that filled it.
            d3 = NMathFunctions.Determinant(ADET1);

            return d3;
        }


        /// <summary>
        /// Four-by-four counterpart used by the rf_40_term_correction solve. Case 0 loads the b
        /// matrix into ADET, and case mn loads it with row n taken from am1..am4; for example, case
        /// 24 puts a21..a24 in the fourth row. Any other case writes nothing and returns the
        /// determinant of whatever ADET last held. Each call overwrites the previous contents of
        /// ADET.
        /// </summary>
        private FloatComplex calculate_determinant4x4(int myCase)
        {
            FloatComplex d4;

            switch (myCase)
            {
                // The unchanged b block, whose determinant d is the shared divisor of every
                // corrected four-port term.
                case 0:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 11:
                    ADET[0, 0] = a11; ADET[0, 1] = a12; ADET[0, 2] = a13; ADET[0, 3] = a14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;



                    break;

                case 12:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = a11; ADET[1, 1] = a12; ADET[1, 2] = a13; ADET[1, 3] = a14;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;
                case 13:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = a11; ADET[2, 1] = a12; ADET[2, 2] = a13; ADET[2, 3] = a14;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 14:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = a11; ADET[3, 1] = a12; ADET[3, 2] = a13; ADET[3, 3] = a14;



                    break;

                case 21:
                    ADET[0, 0] = a21; ADET[0, 1] = a22; ADET[0, 2] = a23; ADET[0, 3] = a24;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 22:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = a21; ADET[1, 1] = a22; ADET[1, 2] = a23; ADET[1, 3] = a24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;
                case 23:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = a21; ADET[2, 1] = a22; ADET[2, 2] = a23; ADET[2, 3] = a24;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;
                case 24:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = a21; ADET[3, 1] = a22; ADET[3, 2] = a23; ADET[3, 3] = a24;






                    break;

                case 31:
                    ADET[0, 0] = a31; ADET[0, 1] = a32; ADET[0, 2] = a33; ADET[0, 3] = a34;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;



                    break;

                case 32:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = a31; ADET[1, 1] = a32; ADET[1, 2] = a33; ADET[1, 3] = a34;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 33:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = a31; ADET[2, 1] = a32; ADET[2, 2] = a33; ADET[2, 3] = a34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 34:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = a31; ADET[3, 1] = a32; ADET[3, 2] = a33; ADET[3, 3] = a34;




                    break;

                case 41:
                    ADET[0, 0] = a41; ADET[0, 1] = a42; ADET[0, 2] = a43; ADET[0, 3] = a44;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;






                    break;
                case 42:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = a41; ADET[1, 1] = a42; ADET[1, 2] = a43; ADET[1, 3] = a44;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;





                    break;

                case 43:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = a41; ADET[2, 1] = a42; ADET[2, 2] = a43; ADET[2, 3] = a44;
                    ADET[3, 0] = b41; ADET[3, 1] = b42; ADET[3, 2] = b43; ADET[3, 3] = b44;




                    break;

                case 44:
                    ADET[0, 0] = b11; ADET[0, 1] = b12; ADET[0, 2] = b13; ADET[0, 3] = b14;
                    ADET[1, 0] = b21; ADET[1, 1] = b22; ADET[1, 2] = b23; ADET[1, 3] = b24;
                    ADET[2, 0] = b31; ADET[2, 1] = b32; ADET[2, 2] = b33; ADET[2, 3] = b34;
                    ADET[3, 0] = a41; ADET[3, 1] = a42; ADET[3, 2] = a43; ADET[3, 3] = a44;




                    break;
                default:
                    break;
            }

            // The complex determinant of whichever matrix the selected case left in ADET.
            d4 = NMathFunctions.Determinant(ADET);

            

            return d4;
        }

        /// <summary>
        /// Corrects the transmission term Smnr into Smnc for every point from 0 to NAppPoints - 1.
        /// The default model reads the tracking term from OCX[3] and the leakage term from OCX[5];
        /// TRMVECTOR switches them to OCX[9] and OCX[11]. Example: raw 0.9, leakage 0.1 and
        /// tracking 0.8 give (0.9 - 0.1) / 0.8 = 1.0 with isolation, and 0.9 / 0.8 = 1.125 without
        /// it.
        /// </summary>
        private void rf_TransFreq_correction(MTEnum.CalType myModel)
        {
            Int32 ETmn = 3;                          //method used Operational Calibration
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.TRMVECTOR)
            {
                ETmn = 9;
                EXmn = 11;
            }

            FloatComplex Smnx;
            Int32 j=0;

            // The isolation test sits outside the loop, so each loop applies one fixed formula to
            // the whole sweep.
            if (IncludeIsolation == true)
            {
                for (Int32 i = 0; i < NAppPoints; i++)
                {
                    j = m_freqMap[i];
                    Smnx = (Smnr[i] - OCX[EXmn][j]) / OCX[ETmn][j];
                    Smnc[i] = Smnx;
                }
            }
            else
            {
                for (Int32 i = 0; i < NAppPoints; i++)
                {
                    j = m_freqMap[i];
                    Smnx = Smnr[i] / OCX[ETmn][j];
                    Smnc[i] = Smnx;
                }
            }
            return;
        }

        /// <summary>
        /// Single-point form of the same transmission correction, with the same term choice by
        /// model. It writes only Smnc[index] and leaves every other point as it was.
        /// </summary>
        private void rf_TransFreq_correction(MTEnum.CalType myModel, int index)
        {
            Int32 ETmn = 3;                          //method used Operational Calibration
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.TRMVECTOR)
            {
                ETmn = 9;
                EXmn = 11;
            }



            FloatComplex Smnx;
            // index must be a valid point in Smnr and Smnc, and m_freqMap[index] must be a valid
            // OCX column.
            Int32 j = m_freqMap[index];


            if (IncludeIsolation == true)
            {

                Smnx = (Smnr[index] - OCX[EXmn][j]) / OCX[ETmn][j];

            }
            else
            {
                Smnx = Smnr[index] / OCX[ETmn][j];
            }

            Smnc[index] = Smnx;

            return;
        }
        /// <summary>
        /// Function corrects the Transmission Averages.
        /// @since Version 1.0
        /// @see rf_TransFreq_correction()
        /// </summary>
        protected virtual  void rf_TransFreq_correction(MTEnum.CalType myModel,
                                      Int32 srtindex,
                                      Int32 npoints)
        {



            // Chooses the term indices the same way the other overloads do and passes them to the
            // five-argument overload. An override of this virtual method can therefore change how
            // a range is corrected, while the five-argument form keeps the formula.
            Int32 ETmn = 3;                          //method used Operational Calibration
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.TRMVECTOR)
            {
                ETmn = 9;
                EXmn = 11;
            }

            // The model is passed along, but the five-argument form does not read it; only ETmn
            // and EXmn affect the result.
            rf_TransFreq_correction(myModel, srtindex, npoints,ETmn,EXmn);
        }

        /// <summary>
        /// Function corrects the Transmission Averages.
        /// @since Version 1.0
        /// @see rf_TransFreq_correction()
        /// </summary>
        protected void rf_TransFreq_correction(MTEnum.CalType myModel,
                                      Int32 srtindex,
                                      Int32 npoints, int ETmn, int EXmn)
        {

            
            // Takes the term indices from the caller, so any pair of OCX rows can be applied.
            // Points srtindex to pntEnd - 1 are written, and npoints of 0 or less writes nothing.
            FloatComplex Smnx;
            Int32 j = 0;
            Int32 pntEnd = srtindex + npoints;

            if (IncludeIsolation == true)
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    Smnx = (Smnr[i] - OCX[EXmn][j]) / OCX[ETmn][j];

                    Smnc[i] = Smnx;
                }
            }
            else
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    Smnx = Smnr[i] / OCX[ETmn][j];

                    Smnc[i] = Smnx;
                }
            }

        }

        /// <summary>
        /// Corrects a mixer transmission term over an index range by dividing by a single tracking
        /// term: OCX[3], or OCX[9] for MIXER_GAIN_VECTOR. IncludeIsolation is not read, so no
        /// leakage term is subtracted here. Example: raw 0.5 with tracking 0.25 gives 2.0.
        /// </summary>
        private void rf_MixerGain_correction(MTEnum.CalType myModel, Int32 srtindex, Int32 npoints)
        {
            Int32 ETmn = 3;                          //method used Operational Calibration

            if (myModel == MTEnum.CalType.MIXER_GAIN_VECTOR)
            {
                ETmn = 9;
            }

            FloatComplex Smnx;
            Int32 j = 0;
            Int32 pntEnd = srtindex + npoints;

            // Each point reads only its own index and column, so a point's result does not depend
            // on which range call covers it.
            for (Int32 i = srtindex; i < pntEnd; i++)
            {
                j = m_freqMap[i];

                Smnx = Smnr[i] / OCX[ETmn][j];

                Smnc[i] = Smnx;
            }

        }

        /// <summary>
        /// Corrects a mixer transmission term over an index range, scaling the tracking-corrected
        /// value by two match factors of the form 1 - OCX term * corrected reflection. The tracking
        /// term is OCX[9] only for MIXER_MATCH_VECTOR; every other model, MIXER_MATCH__OUT_VECTOR
        /// included, uses OCX[3]. Because S11c and S22c are read, those points must already be
        /// corrected before this runs.
        /// </summary>
        private void rf_MixerMatch_correction(MTEnum.CalType myModel,
                                      Int32 srtindex,
                                      Int32 npoints)
        {
            Int32 ETmn = 3;                          //method used Operational Calibration

            if (myModel == MTEnum.CalType.MIXER_MATCH_VECTOR)
            {
                ETmn = 9;
            }

            FloatComplex Smnx;
            Int32 j = 0;
            Int32 pntEnd = srtindex + npoints;

            // The output variant pairs OCX[4] with S22c and OCX[1] with S11c. The other branch
            // pairs OCX[10] with S11c and OCX[7] with S22c.
            if (myModel == MTEnum.CalType.MIXER_MATCH__OUT_VECTOR)
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    // S11c and S22c are read at the point index i, not at the mapped slot j.
                    FloatComplex Gam21 = 1 - OCX[4][j] * S22c[i];
                    FloatComplex Gam11 = 1 - OCX[1][j] * S11c[i];

                    // Evaluation runs left to right: the quotient is formed first, then multiplied
                    // by both factors. Example: raw 0.8, tracking 0.5 and factors 0.9 and 1.0 give
                    // 0.8 / 0.5 * 0.9 * 1.0 = 1.44.
                    Smnx = Smnr[i] / OCX[ETmn][j] * Gam21 * Gam11;

                    Smnc[i] = Smnx;
                }
            }
            else
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    FloatComplex Gam12 = 1 - OCX[10][j] * S11c[i];
                    FloatComplex Gam22 = 1 - OCX[7][j] * S22c[i];

                    Smnx = Smnr[i] / OCX[ETmn][j] * Gam12 * Gam22;

                    Smnc[i] = Smnx;
                }
            }
        }

        /// <summary>
        /// Corrects a reflection term Snnr and a transmission term Smnr together for every point
        /// from 0 to NAppPoints - 1. The reflection side subtracts the term at Erm, divides by Elm,
        /// and then divides by Y = 1 + Snnx * OCX[Ezm]. The transmission side uses EXmn and Exn and
        /// is divided by the same Y. REF2P switches from rows 0, 2, 1, 3, 5 to rows 6, 8, 7, 9, 11.
        /// </summary>
        private void rf_1P2P_correction(MTEnum.CalType myModel)
        {
            Int32 Erm = 0;
            Int32 Elm = 2;
            Int32 Ezm = 1;
            Int32 Exn = 3;
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.REF2P)
            {
                Erm = 6;
                Elm = 8;
                Ezm = 7;
                EXmn = 11;
                Exn = 9;
            }

            FloatComplex Snnx, Y, Z, Smnx;
            Int32 j = 0;

            if (IncludeIsolation == true)
            {
                for (Int32 i = 0; i < NAppPoints; i++)
                {
                    j = m_freqMap[i];

                    Snnx = (Snnr[i] - OCX[Erm][j]) / OCX[Elm][j];

                    // Example: Snnx = 0.5 and OCX[Ezm] = 0.2 give Y = 1.1, so Z = 0.5 / 1.1, about
                    // 0.4545. A transmission value of 0.8 becomes 0.8 / 1.1, about 0.7273.
                    Y = 1 + Snnx * OCX[Ezm][j];

                    Z = Snnx / Y;

                    Smnx = (Smnr[i] - OCX[EXmn][j]) / OCX[Exn][j];

                    // Snnx is reused here to hold the corrected transmission value, so from this
                    // line on it no longer holds the reflection value; Z keeps that.
                    Snnx = Smnx / Y;



                    Snnc[i] = Z;
                    Smnc[i] = Snnx;
                }
            }
            else
            {
                for (Int32 i = 0; i < NAppPoints; i++)
                {
                    j = m_freqMap[i];

                    Snnx = (Snnr[i] - OCX[Erm][j]) / OCX[Elm][j];

                    Y = 1 + Snnx * OCX[Ezm][j];

                    Z = Snnx / Y;

                    Smnx = Smnr[i] / OCX[Exn][j];

                    Snnx = Smnx / Y;



                    Snnc[i] = Z;
                    Smnc[i] = Snnx;
                }
            }
        }

        /// <summary>
        /// Single-point form. The reflection part and Y are computed once, before the isolation
        /// test, and only Snnc[index] and Smnc[index] are written.
        /// </summary>
        private void rf_1P2P_correction(MTEnum.CalType myModel, Int32 index)
        {
            Int32 Erm = 0;
            Int32 Elm = 2;
            Int32 Ezm = 1;
            Int32 Exn = 3;
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.REF2P)
            {
                Erm = 6;
                Elm = 8;
                Ezm = 7;
                EXmn = 11;
                Exn = 9;
            }

            FloatComplex Snnx, Y, Z, Smnx;


            Int32 j = m_freqMap[index];

            Snnx = (Snnr[index] - OCX[Erm][j]) / OCX[Elm][j];

            Y = 1 + Snnx * OCX[Ezm][j];

            Z = Snnx / Y;

            if (IncludeIsolation == true)
            {
                Smnx = (Smnr[index] - OCX[EXmn][j]) / OCX[Exn][j];
            }
            else
            {
                Smnx = Smnr[index] / OCX[Exn][j];
            }

            Snnx = Smnx / Y;



            Snnc[index] = Z;
            Smnc[index] = Snnx;

        }

        /// <summary>
        /// Range form for points srtindex to pntEnd - 1, with the same row choice and formulas as
        /// the whole-sweep form.
        /// </summary>
        private void rf_1P2P_correction(MTEnum.CalType myModel, Int32 srtindex, Int32 npoints)
        {
            Int32 Erm = 0;
            Int32 Elm = 2;
            Int32 Ezm = 1;
            Int32 Exn = 3;
            Int32 EXmn = 5;

            if (myModel == MTEnum.CalType.REF2P)
            {
                Erm = 6;
                Elm = 8;
                Ezm = 7;
                EXmn = 11;
                Exn = 9;
            }

            FloatComplex Snnx, Y, Z, Smnx;
            Int32 pntEnd = srtindex + npoints;
            Int32 j = 0;

            if (IncludeIsolation == true)
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    Snnx = (Snnr[i] - OCX[Erm][j]) / OCX[Elm][j];

                    Y = 1 + Snnx * OCX[Ezm][j];

                    Z = Snnx / Y;

                    Smnx = (Smnr[i] - OCX[EXmn][j]) / OCX[Exn][j];

                    Snnx = Smnx / Y;



                    Snnc[i] = Z;
                    Smnc[i] = Snnx;
                }
            }
            else
            {
                for (Int32 i = srtindex; i < pntEnd; i++)
                {
                    j = m_freqMap[i];

                    Snnx = (Snnr[i] - OCX[Erm][j]) / OCX[Elm][j];

                    Y = 1 + Snnx * OCX[Ezm][j];

                    Z = Snnx / Y;

                    Smnx = Smnr[i] / OCX[Exn][j];

                    Snnx = Smnx / Y;



                    Snnc[i] = Z;
                    Smnc[i] = Snnx;
                }
            }
        }

        /// <summary>
        /// Corrects the reflection term Snnr into Snnc for every point using three terms per port:
        /// subtract OCX[Erp] to get x, then divide by OCX[Elp] + OCX[Ezp] * x. This equals a / (1 +
        /// a * OCX[Ezp]) with a = x / OCX[Elp], the same form rf_1P2P_correction uses. Ports 2, 3
        /// and 4 select rows (6, 8, 7), (12, 17, 19) and (24, 31, 33), and any other port value
        /// keeps rows 0, 2, 1. These are the same rows the diagonal entries of
        /// rf_40_term_correction use.
        /// </summary>
        private void rf_1P_correction(Int32 port)
        {
            Int32 Erp = 0;
            Int32 Elp = 2;
            Int32 Ezp = 1;

            if (port == 2)
            {
                Erp = 6;
                Elp = 8;
                Ezp = 7;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
                Ezp = 19;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
                Ezp = 33;
            }

            FloatComplex x, y;
            Int32 j = 0;

            for (Int32 i = 0; i < NAppPoints; i++)
            {
                j = m_freqMap[i];

                x = Snnr[i] - OCX[Erp][j];

                // Example: x = 0.3, OCX[Elp] = 1 and OCX[Ezp] = 0.5 give y = 0.3 / 1.15, about
                // 0.2609.
                y = x / (OCX[Elp][j] + OCX[Ezp][j] * x);



                Snnc[i] = y;
            }
        }

        /// <summary>
        /// Single-point form with the same port rows; only Snnc[index] changes.
        /// </summary>
        private void rf_1P_correction(Int32 port, Int32 index)
        {
            Int32 Erp = 0;
            Int32 Elp = 2;
            Int32 Ezp = 1;

            if (port == 2)
            {
                Erp = 6;
                Elp = 8;
                Ezp = 7;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
                Ezp = 19;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
                Ezp = 33;
            }

            FloatComplex x, y;

            Int32 j = m_freqMap[index];

            x = Snnr[index] - OCX[Erp][j];

            y = x / (OCX[Elp][j] + OCX[Ezp][j] * x);



            Snnc[index] = y;
        }

        /// <summary>
        /// Range form. PORTN maps to rows 0, 2, 1, the same rows as the fallback, and it is tested
        /// only after ports 2, 3 and 4. So if PORTN equals one of those values, the earlier
        /// branch's rows apply.
        /// </summary>
        private void rf_1P_correction(Int32 port,
                                     Int32 srtindex,
                                     Int32 npoints)
        {
            Int32 Erp = 0;
            Int32 Elp = 2;
            Int32 Ezp = 1;

            if (port == 2)
            {
                Erp = 6;
                Elp = 8;
                Ezp = 7;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
                Ezp = 19;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
                Ezp = 33;
            }
            else if (port == PORTN)
            {
                Erp = 0;
                Elp = 2;
                Ezp = 1;
            }

            FloatComplex x, y;
            Int32 pntEnd = srtindex + npoints;
            Int32 j = 0;

            for (Int32 i = srtindex; i < pntEnd; i++)
            {
                j = m_freqMap[i];

                x = Snnr[i] - OCX[Erp][j];

                y = x / (OCX[Elp][j] + OCX[Ezp][j] * x);

                Snnc[i] = y;
            }
        }

        /// <summary>
        /// Reflection response correction for every point: subtract OCX[Erp] and divide by
        /// OCX[Elp], with no third term. The port rows are those of rf_1P_correction without the
        /// third row. Example: raw 0.6, OCX[Erp] 0.1 and OCX[Elp] 0.5 give 1.0.
        /// </summary>
        private void rf_1P_ResponseCorrection(Int32 port)
        {
            Int32 Elp = 2;
            Int32 Erp = 0;

            if (port == 2)
            {
                Elp = 8;
                Erp = 6;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
            }

            Int32 j = 0;

            for (Int32 i = 0; i < NAppPoints; i++)
            {
                j = m_freqMap[i];



                Snnc[i] = (Snnr[i] - OCX[Erp][j]) / OCX[Elp][j];
            }
        }

        /// <summary>
        /// Single-point form; only Snnc[index] changes.
        /// </summary>
        private void rf_1P_ResponseCorrection(Int32 port, Int32 index)
        {
            Int32 Elp = 2;
            Int32 Erp = 0;

            if (port == 2)
            {
                Elp = 8;
                Erp = 6;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
            }

            Int32 j = m_freqMap[index];



            Snnc[index] = (Snnr[index] - OCX[Erp][j]) / OCX[Elp][j];
        }

        /// <summary>
        /// Range form. PORTN selects rows 0 and 2, as the fallback does.
        /// </summary>
        private void rf_1P_ResponseCorrection(Int32 port,
                                              Int32 srtindex,
                                              Int32 npoints)
        {
            Int32 Elp = 2;
            Int32 Erp = 0;

            if (port == 2)
            {
                Elp = 8;
                Erp = 6;
            }
            else if (port == 3)
            {
                Erp = 12;
                Elp = 17;
            }
            else if (port == 4)
            {
                Erp = 24;
                Elp = 31;
            }
            else if (port == PORTN)
            {
                Erp = 0;
                Elp = 2;
            }

            // An npoints of zero or less leaves pntEnd at or below srtindex, so nothing is
            // written.
            Int32 pntEnd = srtindex + npoints;
            Int32 j = 0;
 
            for (Int32 i = srtindex; i < pntEnd; i++)
            {
                j = m_freqMap[i];



                Snnc[i] = (Snnr[i] - OCX[Erp][j]) / OCX[Elp][j];
            }
        }
    

    }
}
