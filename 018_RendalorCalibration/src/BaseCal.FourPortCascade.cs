/*
 * Composes two four-port networks at each measurement point using the block form of the Redheffer
 * star product on 2×2 complex sub-blocks. It also selects the error-term indices that partial EDE
 * uses. Each 4×4 matrix is held as sixteen per-point arrays (Aaa..Add, Baa..Bdd), which the star4
 * overloads gather into blocks A, A1, A2, A3 and B1..B4. Optional flags first replace the A or B
 * blocks with a transformed set before they are composed. The full-range overload writes results
 * into the C arrays for every ede_points entry. The ranged overload, reached through star4_PP
 * after init_EDE_Quad, overwrites the B arrays in place. Every inversion goes through
 * myMatrixInverse, which substitutes a fixed near-diagonal matrix when the determinant is
 * effectively zero.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        /// <summary>
        /// Selects the error-term indices used by partial EDE for the given port pair and EDE port
        /// </summary>
        private void init_EDE2_12TQuad(MTEnum.CalPort myEDEPort, MTEnum.CalPort myCalPorts)
        {
            // In these field names the suffix p marks the EDE port and x marks the other port of
            // the pair. So when the EDE port is the second port of the pair, the ETpx/ETxp and
            // EPxL/EPxS choices swap relative to the first-port branch. A port pair not listed
            // here, or an EDE port outside the pair, assigns nothing and leaves all eight fields
            // at their previous values.
            if (myCalPorts == MTEnum.CalPort.PORT_1_2)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_1)
                {
                    // Some indices come from casting MTEnum.Cal12Term members and others from
                    // fields such as EP1L; both kinds end up as plain int indices in the same
                    // fields.
                    EDp = (int)MTEnum.Cal12Term.ED1;
                    EPpS = (int)MTEnum.Cal12Term.EP1S;
                    ETpp = (int)MTEnum.Cal12Term.ET11;
                    EPpL = EP1L;
                    ETpx = (int)MTEnum.Cal12Term.ET12;
                    // ETpx takes the term whose digits run from the EDE port to the other port
                    // (ET12 here) and ETxp takes the reverse (ET21); the PORT_2 branch below swaps
                    // the two.
                    ETxp = (int)MTEnum.Cal12Term.ET21;
                    EPxL = (int)MTEnum.Cal12Term.EP2L;
                    EPxS = (int)MTEnum.Cal12Term.EP2S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_2)
                {
                    EDp = (int)MTEnum.Cal12Term.ED2;
                    EPpS = (int)MTEnum.Cal12Term.EP2S;
                    ETpp = (int)MTEnum.Cal12Term.ET22;
                    EPpL = (int)MTEnum.Cal12Term.EP2L;
                    ETpx = (int)MTEnum.Cal12Term.ET21;
                    ETxp = (int)MTEnum.Cal12Term.ET12;
                    EPxL = EP1L;
                    EPxS = (int)MTEnum.Cal12Term.EP1S;
                }
            }
            else if (myCalPorts == MTEnum.CalPort.PORT_1_3)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_1)
                {
                    EDp = (int)MTEnum.Cal12Term.ED1;
                    EPpS = (int)MTEnum.Cal12Term.EP1S;
                    ETpp = (int)MTEnum.Cal12Term.ET11;
                    EPpL = EP1L;
                    ETpx = (int)MTEnum.Cal12Term.ET13;
                    ETxp = ET31;
                    EPxL = EP3L;
                    EPxS = EP3S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_3)
                {

                    // For port 3 most terms come from fields (ED3, EP3S, EP3L, ET31); only ET33
                    // and the port-1 terms of the pair are enum casts.
                    EDp = ED3;
                    EPpS = EP3S;
                    ETpp = (int)MTEnum.Cal12Term.ET33;
                    EPpL = EP3L;
                    ETpx = ET31;
                    ETxp = (int)MTEnum.Cal12Term.ET13;
                    EPxL = EP1L;
                    EPxS = (int)MTEnum.Cal12Term.EP1S;
                }
            }
            else if (myCalPorts == MTEnum.CalPort.PORT_1_4)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_1)
                {
                    EDp = (int)MTEnum.Cal12Term.ED1;
                    EPpS = (int)MTEnum.Cal12Term.EP1S;
                    ETpp = (int)MTEnum.Cal12Term.ET11;
                    EPpL = EP1L;
                    ETpx = ET14;
                    ETxp = ET41;
                    EPxL = EP4L;
                    EPxS = EP4S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_4)
                {
                    // Every port-4 term here, including ET44, is taken from a field rather than an
                    // enum cast.
                    EDp = ED4;
                    EPpS = EP4S;
                    ETpp = ET44;
                    EPpL = EP4L;
                    ETpx = ET41;
                    ETxp = ET14;
                    EPxL = EP1L;
                    EPxS = (int)MTEnum.Cal12Term.EP1S;
                }
            }
            else if (myCalPorts == MTEnum.CalPort.PORT_2_3)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_2)
                {
                    EDp = (int)MTEnum.Cal12Term.ED2;
                    EPpS = (int)MTEnum.Cal12Term.EP2S;
                    ETpp = (int)MTEnum.Cal12Term.ET22;
                    EPpL = (int)MTEnum.Cal12Term.EP2L;
                    ETpx = ET23;
                    ETxp = ET32;
                    EPxL = EP3L;
                    EPxS = EP3S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_3)
                {
                    EDp = ED3;
                    EPpS = EP3S;
                    ETpp = (int)MTEnum.Cal12Term.ET33;
                    EPpL = EP3L;
                    ETpx = ET32;
                    ETxp = ET23;
                    EPxL = (int)MTEnum.Cal12Term.EP2L;
                    EPxS = (int)MTEnum.Cal12Term.EP2S;
                }
            }
            else if (myCalPorts == MTEnum.CalPort.PORT_2_4)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_2)
                {
                    EDp = (int)MTEnum.Cal12Term.ED2;
                    EPpS = (int)MTEnum.Cal12Term.EP2S;
                    ETpp = (int)MTEnum.Cal12Term.ET22;
                    EPpL = (int)MTEnum.Cal12Term.EP2L;
                    ETpx = ET24;
                    ETxp = ET42;
                    EPxL = EP4L;
                    EPxS = EP4S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_4)
                {
                    EDp = ED4;
                    EPpS = EP4S;
                    ETpp = ET44;
                    EPpL = EP4L;
                    ETpx = ET42;
                    ETxp = ET24;
                    EPxL = (int)MTEnum.Cal12Term.EP2L;
                    EPxS = (int)MTEnum.Cal12Term.EP2S;
                }
            }
            else if (myCalPorts == MTEnum.CalPort.PORT_3_4)
            {
                if (myEDEPort == MTEnum.CalPort.PORT_3)
                {
                    EDp = ED3;
                    EPpS = EP3S;
                    ETpp = (int)MTEnum.Cal12Term.ET33;
                    EPpL = EP3L;
                    ETpx = ET34;
                    ETxp = ET43;
                    EPxL = EP4L;
                    EPxS = EP4S;
                }
                else if (myEDEPort == MTEnum.CalPort.PORT_4)
                {
                    EDp = ED4;
                    EPpS = EP4S;
                    ETpp = ET44;
                    EPpL = EP4L;
                    ETpx = ET43;
                    ETxp = ET34;
                    EPxL = EP3L;
                    EPxS = EP3S;
                }
            }
        }

        /// <summary>
        /// Initializes partial EDE for the given port and applies it over a range of points
        /// </summary>
        public void star4_PP(IS4PData SA, MTEnum.CalPort myEDEPort, bool invA, int myStart, int myPts)
        {
            
            // The preparation call runs before the ranged star product. This entry point always
            // uses the ranged overload, so its results land in the B arrays rather than the C
            // arrays.
            init_EDE_Quad(SA, myEDEPort);
            
            this.star4(invA,myStart,myPts);
        }

        /// <summary>
        /// Applies EDE over a specific range of points rather than over all ede_points
        /// </summary>
        /// <param name="invA"></param>
        /// <param name="srtindex"></param>
        /// <param name="npoints"></param>
        private void star4(bool invA, int srtindex, int npoints)
        {
            // The loop covers i from srtindex through srtindex + npoints − 1; for srtindex = 10
            // and npoints = 5 that is i = 10..14. A zero or negative npoints runs no iterations,
            // and nothing checks the range against the array lengths.
            int index = 0;
            int lastindex = srtindex+npoints;
            
            // The working 2×2 matrices are allocated once, before the loop, and reused for every
            // point.
            FloatComplexMatrix A = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix A1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix A2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix A3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix B = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix B1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix B2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix B3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix B4 = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix C1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix C2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix C3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix C4 = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix D = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix M1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix M2 = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix tmpA = new FloatComplexMatrix(2, 2);
            D[0, 0] = (FloatComplex)1.0f; D[1, 1] = (FloatComplex)1.0f;

             for (int i = srtindex; i < lastindex; i++)
             {
                 // A blocks are read at the mapped position m_freqMap[i], while B blocks are read
                 // and written at i itself. For example, with i = 10 and m_freqMap[10] = 3, the A
                 // entry at index 3 is combined with the B entry at index 10.
                 index = m_freqMap[i];

                // A is the top-left block (rows a,b by columns a,b), A1 the top-right (a,b by
                // c,d), A2 the bottom-left (c,d by a,b) and A3 the bottom-right; the B arrays are
                // split the same way into B1..B4.
                A[0, 0] = Aaa[index]; A[0, 1] = Aab[index];
                A[1, 0] = Aba[index]; A[1, 1] = Abb[index];

                A1[0, 0] = Aac[index]; A1[0, 1] = Aad[index];
                A1[1, 0] = Abc[index]; A1[1, 1] = Abd[index];

                A2[0, 0] = Aca[index]; A2[0, 1] = Acb[index];
                A2[1, 0] = Ada[index]; A2[1, 1] = Adb[index];

                A3[0, 0] = Acc[index]; A3[0, 1] = Acd[index];
                A3[1, 0] = Adc[index]; A3[1, 1] = Add[index];

                B1[0, 0] = Baa[i]; B1[0, 1] = Bab[i];
                B1[1, 0] = Bba[i]; B1[1, 1] = Bbb[i];

                B2[0, 0] = Bac[i]; B2[0, 1] = Bad[i];
                B2[1, 0] = Bbc[i]; B2[1, 1] = Bbd[i];

                B3[0, 0] = Bca[i]; B3[0, 1] = Bcb[i];
                B3[1, 0] = Bda[i]; B3[1, 1] = Bdb[i];

                B4[0, 0] = Bcc[i]; B4[0, 1] = Bcd[i];
                B4[1, 0] = Bdc[i]; B4[1, 1] = Bdd[i];

                if (invA == true)
                {
                    // Each reassignment below uses the blocks already updated above it: A1 uses
                    // the new A, B is built from the new A, A2 uses B, and A3 uses the new A2 and
                    // A1, so reordering these lines changes the result. Both myMatrixInverse(A1)
                    // calls see the original A1, because A1 is only overwritten in the sixth step.
                    tmpA = myMatrixInverse(A1); 
                    M1 = NMathFunctions.Product(-tmpA, A);
                    M2 = myMatrixInverse(A2 - NMathFunctions.Product(NMathFunctions.Product(A3, tmpA), A));
                    A = NMathFunctions.Product(M1, M2);
                    B = D - NMathFunctions.Product(A3, A);
                    A1 = NMathFunctions.Product(D - NMathFunctions.Product(A, A3), myMatrixInverse(A1));
                    A2 = NMathFunctions.Product(myMatrixInverse(A2), B);
                    A3 = NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(-A2, myMatrixInverse(B)), A3), A1);
                }


                // These lines are the block form of the Redheffer star product, joining the c,d
                // side of A to the a,b side of B. The two inverted loop terms differ only in
                // factor order: tmpA = (I − B1·A3)⁻¹ feeds the A-side results C1 and C2, and M1 =
                // (I − A3·B1)⁻¹ feeds the B-side results C3 and C4.
                M1 = (myMatrixInverse(D - NMathFunctions.Product(A3, B1)));
                tmpA = (myMatrixInverse(D - NMathFunctions.Product(B1, A3)));
                C1 = A + NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(A1, tmpA), B1), A2);
                C2 = NMathFunctions.Product(NMathFunctions.Product(A1, tmpA), B2);
                C3 = NMathFunctions.Product(NMathFunctions.Product(B3, M1), A2);
                C4 = B4 + NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(B3, M1), A3), B2);

                // Write 
                Baa[i] = C1[0, 0]; Bab[i] = C1[0, 1];
                // Overwriting the B arrays does not disturb this iteration, since B1..B4 were
                // filled earlier. After the call, however, the B arrays hold the composed result,
                // and a second call over the same range would compose A into it again.
                Bba[i] = C1[1, 0]; Bbb[i] = C1[1, 1];

                Bac[i] = C2[0, 0]; Bad[i] = C2[0, 1];
                Bbc[i] = C2[1, 0]; Bbd[i] = C2[1, 1];

                Bca[i] = C3[0, 0]; Bcb[i] = C3[0, 1];
                Bda[i] = C3[1, 0]; Bdb[i] = C3[1, 1];

                Bcc[i] = C4[0, 0]; Bcd[i] = C4[0, 1];
                Bdc[i] = C4[1, 0]; Bdd[i] = C4[1, 1];
             }
        }

        /// <summary>
        /// Square matrices go to NMath Inverse and any other shape to PseudoInverse.
        /// </summary>
        protected FloatComplexMatrix myMatrixInverse(FloatComplexMatrix mxIn)
        {
            FloatComplexMatrix mxOut;
            if (mxIn.Rows == mxIn.Cols)
            {
                // Single.Epsilon is the smallest positive float, so only a determinant that is
                // zero or of subnormal magnitude takes this branch. The input is then replaced by
                // a matrix with 1e-3 on the diagonal and 1e-15 elsewhere, and that matrix is
                // inverted instead. For a 2×2 input the result is about 1000 on the diagonal and
                // about −1e-9 off it, whatever the original entries were.
                if (NMathFunctions.Abs(NMathFunctions.Determinant(mxIn)) < Single.Epsilon)
                {
                    int rowCols = mxIn.Rows;

                    FloatComplex f1 = new FloatComplex(1e-15, 0);
                    // Only the local parameter is reassigned, so the caller's matrix keeps its
                    // entries.
                    mxIn = new FloatComplexMatrix(rowCols, rowCols, f1);

                    FloatComplex f = new FloatComplex(1e-3, 0);
                    for (int i = 0; i < rowCols; i++)
                        mxIn[i, i] = f;
                }
                mxOut = NMathFunctions.Inverse(mxIn);
            }
            else
            {
                mxOut = NMathFunctions.PseudoInverse(mxIn);
            }
            return mxOut;
        }

        /// <summary>
        /// Double-precision overload with the same substitution and the same square/non-square
        /// split as the float version.
        /// </summary>
        protected DoubleComplexMatrix myMatrixInverse(DoubleComplexMatrix mxIn)
        {
            DoubleComplexMatrix mxOut;
            if (mxIn.Rows == mxIn.Cols)
            {
                // The determinant is compared with this fixed threshold rather than
                // Single.Epsilon. Because the threshold is far larger, determinants that the float
                // overload would invert directly are replaced here.
                if (NMathFunctions.Abs(NMathFunctions.Determinant(mxIn)) < 1.401299967718466e-15)
                {
                    int rowCols = mxIn.Rows;

                    DoubleComplex f1 = new DoubleComplex(1e-15, 0);
                    mxIn = new DoubleComplexMatrix(rowCols, rowCols, f1);

                    DoubleComplex f = new DoubleComplex(1e-3, 0);
                    for (int i = 0; i < rowCols; i++)
                        mxIn[i, i] = f;
                }
                mxOut = NMathFunctions.Inverse(mxIn);
            }
            else
            {
                mxOut = NMathFunctions.PseudoInverse(mxIn);
            }
            return mxOut;
        }

        /// <summary>
        /// Walks every point from 0 to ede_points − 1, indexing the A and B arrays by the same i
        /// with no frequency map. It writes into the C arrays, so the A and B arrays are left as
        /// they were on entry even when invA or invB transforms the local blocks.
        /// </summary>
        private void star4(bool invA, bool invB)
        {

            // Any exception raised inside the loop, including one from an NMath inversion or an
            // out-of-range index, ends in the catch below.
            try
            {
                FloatComplexMatrix A = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix A1 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix A2 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix A3 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix B = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix B1 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix B2 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix B3 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix B4 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix C = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix C1 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix C2 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix C3 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix C4 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix D = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix M1 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix M2 = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix tmpA = new FloatComplexMatrix(2, 2);


                D[0, 0] = (FloatComplex)1.0f; D[1, 1] = (FloatComplex)1.0f;

                // Unlike the ranged overload, A and B are both read at the same i, so the A arrays
                // must hold at least ede_points entries aligned with the B arrays.
                for (int i = 0; i < ede_points; i++)
                {
                    A[0, 0] = Aaa[i]; A[0, 1] = Aab[i];
                    A[1, 0] = Aba[i]; A[1, 1] = Abb[i];

                    A1[0, 0] = Aac[i]; A1[0, 1] = Aad[i];
                    A1[1, 0] = Abc[i]; A1[1, 1] = Abd[i];

                    A2[0, 0] = Aca[i]; A2[0, 1] = Acb[i];
                    A2[1, 0] = Ada[i]; A2[1, 1] = Adb[i];

                    A3[0, 0] = Acc[i]; A3[0, 1] = Acd[i];
                    A3[1, 0] = Adc[i]; A3[1, 1] = Add[i];

                    B1[0, 0] = Baa[i]; B1[0, 1] = Bab[i];
                    B1[1, 0] = Bba[i]; B1[1, 1] = Bbb[i];

                    B2[0, 0] = Bac[i]; B2[0, 1] = Bad[i];
                    B2[1, 0] = Bbc[i]; B2[1, 1] = Bbd[i];

                    B3[0, 0] = Bca[i]; B3[0, 1] = Bcb[i];
                    B3[1, 0] = Bda[i]; B3[1, 1] = Bdb[i];

                    B4[0, 0] = Bcc[i]; B4[0, 1] = Bcd[i];
                    B4[1, 0] = Bdc[i]; B4[1, 1] = Bdd[i];

                    if (invA == true)
                    {
                        tmpA = myMatrixInverse(A1); 
                        M1 = NMathFunctions.Product(-tmpA, A);
                        M2 = myMatrixInverse(A2 - NMathFunctions.Product(NMathFunctions.Product(A3, tmpA), A));
                        A = NMathFunctions.Product(M1, M2);
                        B = D - NMathFunctions.Product(A3, A);
                        A1 = NMathFunctions.Product(D - NMathFunctions.Product(A, A3), myMatrixInverse(A1));
                        A2 = NMathFunctions.Product(myMatrixInverse(A2), B);
                        A3 = NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(-A2, myMatrixInverse(B)), A3), A1);
                    }
                    // Mirrors the invA transformation on B1..B4, with C playing the intermediate
                    // role that B plays there. The same dependency holds: B2 uses the new B1, and
                    // B4 uses the new B3 and B2. Both transformations run before the composition,
                    // so with both flags set the star product joins the two transformed networks.
                    if (invB == true)
                    {
                        tmpA = myMatrixInverse(B2); 

                        M1 = NMathFunctions.Product(-tmpA, B1);
                        M2 = myMatrixInverse(B3 - NMathFunctions.Product(NMathFunctions.Product(B4, tmpA), B1));
                        B1 = NMathFunctions.Product(M1, M2);
                        C = D - NMathFunctions.Product(B4, B1);
                        B2 = NMathFunctions.Product(D - NMathFunctions.Product(B1, B4), myMatrixInverse(B2));
                        B3 = NMathFunctions.Product(myMatrixInverse(B3), C);
                        B4 = NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(-B3, myMatrixInverse(C)), B4), B2);
                    }

                    M1 = (myMatrixInverse(D - NMathFunctions.Product(A3, B1)));
                    tmpA = (myMatrixInverse(D - NMathFunctions.Product(B1, A3)));
                    C1 = A + NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(A1, tmpA), B1), A2);
                    C2 = NMathFunctions.Product(NMathFunctions.Product(A1, tmpA), B2);
                    C3 = NMathFunctions.Product(NMathFunctions.Product(B3, M1), A2);
                    C4 = B4 + NMathFunctions.Product(NMathFunctions.Product(NMathFunctions.Product(B3, M1), A3), B2);

                    // Results are stored at index i of the C arrays; the A and B arrays are not
                    // written.
                    Caa[i] = C1[0, 0]; Cab[i] = C1[0, 1];
                    Cba[i] = C1[1, 0]; Cbb[i] = C1[1, 1];

                    Cac[i] = C2[0, 0]; Cad[i] = C2[0, 1];
                    Cbc[i] = C2[1, 0]; Cbd[i] = C2[1, 1];

                    Cca[i] = C3[0, 0]; Ccb[i] = C3[0, 1];
                    Cda[i] = C3[1, 0]; Cdb[i] = C3[1, 1];

                    Ccc[i] = C4[0, 0]; Ccd[i] = C4[0, 1];
                    Cdc[i] = C4[1, 0]; Cdd[i] = C4[1, 1];




                }
            }
            catch
            {
                // The caught exception is not attached, so callers see only this type and fixed
                // message, whatever failed inside the loop.
                throw new CalException("BaseCal.Star4 (EDE): Problem");
            }
        }
    }
}
