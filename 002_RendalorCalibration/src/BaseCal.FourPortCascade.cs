/*
 * Joins two four-port networks held per frequency point in the class's complex arrays, A in
 * Aaa..Add and B in Baa..Bdd. Each is split into 2x2 blocks for ports a,b and c,d, and A's c,d
 * side is joined to B's a,b side with the block star product. star4_PP calls init_EDE_Quad and
 * then the ranged star4, which walks positions through m_freqMap and overwrites B. The other star4
 * overload walks the first ede_points entries and writes the C arrays. All block inversions go
 * through myMatrixInverse. init_EDE2_12TQuad separately picks port indices for a port pair.
 */
namespace Rendalor.Calibration
{
	using System;
	using CenterSpace.NMath.Core;
	using CenterSpace.NMath.Analysis;
	using AC_MiddleTierPublic;
	using static AC_MiddleTierPublic.MTEnum;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using AC_MiddleTierPublic.Utilities;
	using SFunc = CenterSpace.NMath.Core.NMathFunctions;

	public partial class BaseCal
	{
		/// <summary>
		/// Sets up the port indices used in the calibration adjustment process for the given
		/// EDE port and port pair.
		/// </summary>
        /// <param name="myEDEPort"></param>
        /// <param name="myCalPorts"></param>
        void init_EDE2_12TQuad(CalPortBit myEDEPort, CalPortBit myCalPorts)
        {
            // Each pair branch reacts only to the two ports that form that pair. For pair X_Y with
            // EDE port X, EDp, EPpS and EPpL become embed ports X1, X2 and X3, and ETpp becomes
            // external X1. ETpx and ETxp become XY and YX, and EPxL and EPxS become Y3 and Y2. An
            // EDE port outside the pair matches neither inner branch, so all eight fields keep
            // their earlier values.
            if (myCalPorts == CalPortBit.PortA_PortB)
            {
                if (myEDEPort == CalPortBit.PortA)
                {
                    // Example: with PortA_PortB and EDE port A, the own side is A (A1, A2, A3,
                    // external A1) and the far side is B (B3, B2), and the transfer indices run AB
                    // then BA.
                    EDp = (int)EmbedPorts.A1;
                    EPpS = (int)EmbedPorts.A2;
                    ETpp = (int)ExtPorts.A1;
                    EPpL = (int)EmbedPorts.A3;
                    ETpx = (int)ExtPorts.AB;
                    ETxp = (int)ExtPorts.BA;
                    EPxL = (int)EmbedPorts.B3;

                    EPxS = (int)EmbedPorts.B2;
                }
                else if (myEDEPort == CalPortBit.PortB)
                {
                    // Mirror of the PortA branch: making B the EDE port swaps own and far side, so
                    // ETpx and ETxp trade AB and BA, and the far-side fields take A3 and A2.
                    EDp = (int)EmbedPorts.B1;
                    EPpS = (int)EmbedPorts.B2;
                    ETpp = (int)ExtPorts.B1;
                    EPpL = (int)EmbedPorts.B3;
                    ETpx = (int)ExtPorts.BA;
                    ETxp = (int)ExtPorts.AB;
                    EPxL = (int)EmbedPorts.A3;

                    EPxS = (int)EmbedPorts.A2;
                }
            }
            else if (myCalPorts == CalPortBit.PortA_PortC)
            {
                if (myEDEPort == CalPortBit.PortA)
                {
                    EDp = (int)EmbedPorts.A1;
                    EPpS = (int)EmbedPorts.A2;
                    ETpp = (int)ExtPorts.A1;
                    EPpL = (int)EmbedPorts.A3;
                    ETpx = (int)ExtPorts.AC;
                    ETxp = (int)ExtPorts.CA;
                    EPxL = (int)EmbedPorts.C3;

                    EPxS = (int)EmbedPorts.C2;
                }
                else if (myEDEPort == CalPortBit.PortC)
                {
                    EDp = (int)EmbedPorts.C1;
                    EPpS = (int)EmbedPorts.C2;
                    ETpp = (int)ExtPorts.C1;
                    EPpL = (int)EmbedPorts.C3;
                    ETpx = (int)ExtPorts.CA;
                    ETxp = (int)ExtPorts.AC;
                    EPxL = (int)EmbedPorts.A3;

                    EPxS = (int)EmbedPorts.A2;
                }
            }
            else if (myCalPorts == CalPortBit.PortA_PortD)
            {
                if (myEDEPort == CalPortBit.PortA)
                {
                    EDp = (int)EmbedPorts.A1;
                    EPpS = (int)EmbedPorts.A2;
                    ETpp = (int)ExtPorts.A1;
                    EPpL = (int)EmbedPorts.A3;
                    ETpx = (int)ExtPorts.AD;
                    ETxp = (int)ExtPorts.DA;
                    EPxL = (int)EmbedPorts.D3;

                    EPxS = (int)EmbedPorts.D2;
                }
                else if (myEDEPort == CalPortBit.PortD)
                {
                    EDp = (int)EmbedPorts.D1;
                    EPpS = (int)EmbedPorts.D2;
                    ETpp = (int)ExtPorts.D1;
                    EPpL = (int)EmbedPorts.D3;
                    ETpx = (int)ExtPorts.DA;
                    ETxp = (int)ExtPorts.AD;
                    EPxL = (int)EmbedPorts.A3;

                    EPxS = (int)EmbedPorts.A2;
                }
            }
            else if (myCalPorts == CalPortBit.PortB_PortC)
            {
                if (myEDEPort == CalPortBit.PortB)
                {
                    EDp = (int)EmbedPorts.B1;
                    EPpS = (int)EmbedPorts.B2;
                    ETpp = (int)ExtPorts.B1;
                    EPpL = (int)EmbedPorts.B3;
                    ETpx = (int)ExtPorts.BC;
                    ETxp = (int)ExtPorts.CB;
                    EPxL = (int)EmbedPorts.C3;

                    EPxS = (int)EmbedPorts.C2;
                }
                else if (myEDEPort == CalPortBit.PortC)
                {
                    EDp = (int)EmbedPorts.C1;
                    EPpS = (int)EmbedPorts.C2;
                    ETpp = (int)ExtPorts.C1;
                    EPpL = (int)EmbedPorts.C3;
                    ETpx = (int)ExtPorts.CB;
                    ETxp = (int)ExtPorts.BC;
                    EPxL = (int)EmbedPorts.B3;

                    EPxS = (int)EmbedPorts.B2;
                }
            }
            else if (myCalPorts == CalPortBit.PortB_PortD)
            {
                if (myEDEPort == CalPortBit.PortB)
                {
                    EDp = (int)EmbedPorts.B1;
                    EPpS = (int)EmbedPorts.B2;
                    ETpp = (int)ExtPorts.B1;
                    EPpL = (int)EmbedPorts.B3;
                    ETpx = (int)ExtPorts.BD;
                    ETxp = (int)ExtPorts.DB;
                    EPxL = (int)EmbedPorts.D3;

                    EPxS = (int)EmbedPorts.D2;
                }
                else if (myEDEPort == CalPortBit.PortD)
                {
                    EDp = (int)EmbedPorts.D1;
                    EPpS = (int)EmbedPorts.D2;
                    ETpp = (int)ExtPorts.D1;
                    EPpL = (int)EmbedPorts.D3;
                    ETpx = (int)ExtPorts.DB;
                    ETxp = (int)ExtPorts.BD;
                    EPxL = (int)EmbedPorts.B3;

                    EPxS = (int)EmbedPorts.B2;
                }
            }
            else if (myCalPorts == CalPortBit.PortC_PortD)
            {
                if (myEDEPort == CalPortBit.PortC)
                {
                    EDp = (int)EmbedPorts.C1;
                    EPpS = (int)EmbedPorts.C2;
                    ETpp = (int)ExtPorts.C1;
                    EPpL = (int)EmbedPorts.C3;
                    ETpx = (int)ExtPorts.CD;
                    ETxp = (int)ExtPorts.DC;
                    EPxL = (int)EmbedPorts.D3;

                    EPxS = (int)EmbedPorts.D2;
                }
                else if (myEDEPort == CalPortBit.PortD)
                {
                    EDp = (int)EmbedPorts.D1;
                    EPpS = (int)EmbedPorts.D2;
                    ETpp = (int)ExtPorts.D1;
                    EPpL = (int)EmbedPorts.D3;
                    ETpx = (int)ExtPorts.DC;
                    ETxp = (int)ExtPorts.CD;
                    EPxL = (int)EmbedPorts.C3;

                    EPxS = (int)EmbedPorts.C2;
                }
            }
            else
            {
                // Any other pair value, a single port such as CalPortBit.PortA included, leaves
                // every index field as it was.
                return;
            }
        }
        // This function does the 4 stage star math on the basis of the long fixture present before and after DUT
        // In this case long fixture is known. So we can derived the 4S coffiecients corresponds to short fixture.
        // Those derived coefficients will use as embedded coefficients for the SOLT ( Mechanical Short) calibration.
        public void star4_PP(IS4PData SA, CalPortBit myEDEPort, bool invA, int myStart, int myPts) {

            // Only init_EDE_Quad receives SA and myEDEPort. star4 itself works purely on the
            // class's A and B arrays and m_freqMap, so whatever they hold when it starts is what
            // gets combined.
            init_EDE_Quad(SA, myEDEPort);

            // myStart and myPts count positions in m_freqMap, not raw array indices, and the B
            // arrays at the mapped indices are overwritten with the result.
            star4(invA, myStart,myPts);

        }
        /// <summary>
        /// Per point this is the Redheffer star product: C11 = Y1 + Y2(I - Z1Y4)^-1 Z1 Y3, C12 =
        /// Y2(I - Z1Y4)^-1 Z2, C21 = Z3(I - Y4Z1)^-1 Y3 and C22 = Z4 + Z3(I - Y4Z1)^-1 Y4 Z2. A is
        /// only read. B is input and output.
        /// </summary>
        private void star4(bool invA, int srtindex, int npoints)
        {

            int i;
            int index;
            // endindex is exclusive. An npoints of zero or less runs no iterations and leaves B
            // unchanged.
            int endindex = srtindex + npoints;
            FloatComplexMatrix Y1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Y2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Y3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Y4 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Z1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Z2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Z3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Z4 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix W4 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix unitmatrix = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix temp1 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix temp2 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix temp3 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix temp4 = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix w_star = new FloatComplexMatrix(2, 2);
            unitmatrix[0, 0] = 1f;
            unitmatrix[1, 1] = 1f;

            for (i = srtindex; i < endindex; i++)
            {


                // m_freqMap turns the loop position into an array index, so a range may address
                // points in any order. The same index is used for both reading and writing back.
                index = m_freqMap[i];
     
                    // Block layout: Y1 holds reflections among a,b, Y2 transmission into a,b from
                    // c,d, Y3 into c,d from a,b, and Y4 reflections among c,d. Z1..Z4 take the
                    // same layout from B. All entries are reassigned on each pass, so nothing
                    // carries over between points.
                    Y1[0, 0] = Aaa[index];
                    Y1[0, 1] = Aab[index];
                    Y1[1, 0] = Aba[index];
                    Y1[1, 1] = Abb[index];

                    Y2[0, 0] = Aac[index];
                    Y2[0, 1] = Aad[index];
                    Y2[1, 0] = Abc[index];
                    Y2[1, 1] = Abd[index];

                    Y3[0, 0] = Aca[index];
                    Y3[0, 1] = Acb[index];
                    Y3[1, 0] = Ada[index];
                    Y3[1, 1] = Adb[index];

                    Y4[0, 0] = Acc[index];
                    Y4[0, 1] = Acd[index];
                    Y4[1, 0] = Adc[index];
                    Y4[1, 1] = Add[index];

                    Z1[0, 0] = Baa[index];
                    Z1[0, 1] = Bab[index];
                    Z1[1, 0] = Bba[index];
                    Z1[1, 1] = Bbb[index];

                    Z2[0, 0] = Bac[index];
                    Z2[0, 1] = Bad[index];
                    Z2[1, 0] = Bbc[index];
                    Z2[1, 1] = Bbd[index];

                    Z3[0, 0] = Bca[index];
                    Z3[0, 1] = Bcb[index];
                    Z3[1, 0] = Bda[index];
                    Z3[1, 1] = Bdb[index];

                    Z4[0, 0] = Bcc[index];
                    Z4[0, 1] = Bcd[index];
                    Z4[1, 0] = Bdc[index];
                    Z4[1, 1] = Bdd[index];

                    // Rebuilds A's four blocks before the join, and the order of the lines
                    // matters. The new Y1 uses the original four blocks. The new Y2, Y3 and Y4
                    // each use blocks already rebuilt above them, while inverse(Y2) and
                    // inverse(Y3) still act on the originals. In the scalar case the new Y1 is
                    // -Y1/(Y2*Y3 - Y1*Y4).
                    if (invA)
                    {

                        temp1 = SFunc.Product(-myMatrixInverse(Y2), Y1);
                        temp2 = myMatrixInverse(Y3 - SFunc.Product(SFunc.Product(Y4, myMatrixInverse(Y2)), Y1));
                        Y1 = SFunc.Product(temp1, temp2);
                        temp4 = unitmatrix - SFunc.Product(Y4, Y1);
                        Y2 = SFunc.Product(unitmatrix - SFunc.Product(Y1, Y4), myMatrixInverse(Y2));
                        Y3 = SFunc.Product(myMatrixInverse(Y3), temp4);
                        Y4 = SFunc.Product(SFunc.Product(SFunc.Product(-Y3, myMatrixInverse(temp4)), Y4), Y2);
                    }

                    temp1 = myMatrixInverse(unitmatrix - SFunc.Product(Y4, Z1));
                    temp2 = myMatrixInverse(unitmatrix - SFunc.Product(Z1, Y4));
                    temp3 = Y1 + SFunc.Product(SFunc.Product(SFunc.Product(Y2, temp2), Z1), Y3);
                    temp4 = SFunc.Product(SFunc.Product(Y2, temp2), Z2);
                    w_star = SFunc.Product(SFunc.Product(Z3, temp1), Y3);
                    W4 = Z4 + SFunc.Product(SFunc.Product(SFunc.Product(Z3, temp1), Y4), Z2);
                    	
					// Z1..Z4 were copied before these writes, so overwriting B does not disturb
					// this point's arithmetic. Running the same range again would join A onto the
					// already combined result.
					Baa[index] = temp3[0, 0];
					Bab[index] = temp3[0, 1];
					Bba[index] = temp3[1, 0];
					Bbb[index] = temp3[1, 1];

					Bac[index] = temp4[0, 0];
					Bad[index] = temp4[0, 1];
					Bbc[index] = temp4[1, 0];
					Bbd[index] = temp4[1, 1];

					Bca[index] = w_star[0, 0];
					Bcb[index] = w_star[0, 1];
					Bda[index] = w_star[1, 0];
					Bdb[index] = w_star[1, 1];

					Bcc[index] = W4[0, 0];
					Bcd[index] = W4[0, 1];
					Bdc[index] = W4[1, 0];
					Bdd[index] = W4[1, 1];
                }
        }
        /// <summary>
        /// When |det| is below float.Epsilon, the smallest positive float, the input is not
        /// inverted at all. A same-sized matrix filled with 1e-15, with its last diagonal entry
        /// negated, is inverted instead. For 2x2 that matrix is [[e,e],[e,-e]] with det -2e^2, and
        /// its inverse has entries of ±1/(2e), about 5e14. Reassigning mxIn changes only the local
        /// reference, so the caller's matrix keeps its values.
        /// </summary>
        protected FloatComplexMatrix myMatrixInverse(FloatComplexMatrix mxIn)
        {
            FloatComplexMatrix invIn;

            if (SFunc.Abs(SFunc.Determinant(mxIn)) < float.Epsilon)
                //Check the determinant of the matrix
            {
                int dim1 = mxIn.Rows;
                int dim2 = mxIn.Cols;
                FloatComplex offset = new FloatComplex(1.0e-15, 0.0);
                mxIn = new FloatComplexMatrix(dim1, dim2, offset);
                mxIn[dim1 - 1, dim2 - 1] = -mxIn[dim1 - 1, dim2 - 1];
            }

            invIn = SFunc.Inverse(mxIn);
            return invIn;
        }
        /// <summary>
        /// Same guard for double-precision matrices, still using the float threshold
        /// Single.Epsilon. The replacement is built as a FloatComplexMatrix and converted, so it
        /// holds the same 1e-15 pattern with the last diagonal entry negated.
        /// </summary>
        protected DoubleComplexMatrix myMatrixInverse(DoubleComplexMatrix mxIn)
        {
            DoubleComplexMatrix invIn;

            if (SFunc.Abs(SFunc.Determinant(mxIn)) < Single.Epsilon)
            //Check the determinant of the matrix
            {
                int dim1 = mxIn.Rows;
                int dim2 = mxIn.Cols;
                FloatComplex offset = new FloatComplex(1.0e-15, 0.0);
                mxIn = (DoubleComplexMatrix)new FloatComplexMatrix(dim1, dim2, offset);
                mxIn[dim1 - 1, dim2 - 1] = -mxIn[dim1 - 1, dim2 - 1];
            }
          
            invIn = SFunc.Inverse(mxIn);
            return invIn;
        }
       
		/// <summary>
		/// Runs the same star product over array indices 0 to ede_points - 1, with no frequency
		/// map. It can rebuild B as well as A first. It writes only the C arrays (Caa..Cdd), so A
		/// and B keep their contents.
		/// </summary>
		private void star4(bool invA, bool invB)
		{
			try
			{
				FloatComplexMatrix Y1 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Y2 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Y3 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Y4 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Z1 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Z2 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Z3 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix Z4 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix W1 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix W4 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix unitmatrix = new FloatComplexMatrix (2,2);
				FloatComplexMatrix temp1 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix temp2 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix temp3 = new FloatComplexMatrix (2,2);
				FloatComplexMatrix temp4 = new FloatComplexMatrix (2,2);
				unitmatrix[0,0] = 1f;
				unitmatrix[1,1] = 1f;

				// An ede_points of zero runs no iterations, so the C arrays keep whatever they
				// held before.
				for (int i=0; i<ede_points;i++)
				{
					Y1[0,0] = Aaa[i];
					Y1[0,1] = Aab[i];
					Y1[1,0] = Aba[i];
					Y1[1,1] = Abb[i];

					Y2[0,0] = Aac[i];
					Y2[0,1] = Aad[i];
					Y2[1,0] = Abc[i];
					Y2[1,1] = Abd[i];

					Y3[0,0] = Aca[i];
					Y3[0,1] = Acb[i];
					Y3[1,0] = Ada[i];
					Y3[1,1] = Adb[i];

					Y4[0,0] = Acc[i];
					Y4[0,1] = Acd[i];
					Y4[1,0] = Adc[i];
					Y4[1,1] = Add[i];

					Z1[0,0] = Baa[i];
					Z1[0,1] = Bab[i];
					Z1[1,0] = Bba[i];
					Z1[1,1] = Bbb[i];

					Z2[0,0] = Bac[i];
					Z2[0,1] = Bad[i];
					Z2[1,0] = Bbc[i];
					Z2[1,1] = Bbd[i];

					Z3[0,0] = Bca[i];
					Z3[0,1] = Bcb[i];
					Z3[1,0] = Bda[i];
					Z3[1,1] = Bdb[i];

					Z4[0,0] = Bcc[i];
					Z4[0,1] = Bcd[i];
					Z4[1,0] = Bdc[i];
					Z4[1,1] = Bdd[i];

					if (invA)
					{		
						temp1 = SFunc.Product(-myMatrixInverse(Y2), Y1);
						temp2 = myMatrixInverse(Y3 - SFunc.Product(SFunc.Product(Y4 , myMatrixInverse(Y2)), Y1));
						Y1 = SFunc.Product(temp1 , temp2);
						temp4 = unitmatrix - SFunc.Product(Y4 , Y1);
						Y2 = SFunc.Product(unitmatrix - SFunc.Product(Y1 , Y4) , myMatrixInverse(Y2));
						Y3 = SFunc.Product(myMatrixInverse(Y3) , temp4);
						Y4 = SFunc.Product(SFunc.Product(SFunc.Product(-Y3 , myMatrixInverse(temp4)) , Y4) , Y2);
					}

					// Mirrors the A rebuild line for line with Z in place of Y, including the same
					// ordering between rebuilt and original blocks. It runs after the A rebuild
					// but uses none of its results, because temp1, temp2 and temp4 are overwritten
					// before being read.
					if (invB)
					{
						temp1 = SFunc.Product(-myMatrixInverse(Z2) , Z1);
						temp2 = myMatrixInverse(Z3 - SFunc.Product(SFunc.Product(Z4 , myMatrixInverse(Z2)) , Z1));
						Z1 = SFunc.Product(temp1 , temp2);
						temp4 = unitmatrix - SFunc.Product(Z4 , Z1);
						Z2 = SFunc.Product(unitmatrix - SFunc.Product(Z1 , Z4) , myMatrixInverse(Z2));
						Z3 = SFunc.Product(myMatrixInverse(Z3) , temp4);
						Z4 = SFunc.Product(SFunc.Product(SFunc.Product(-Z3 , myMatrixInverse(temp4)) , Z4) , Z2);
					}

					temp1 = myMatrixInverse(unitmatrix - SFunc.Product(Y4 , Z1));
					temp2 = myMatrixInverse(unitmatrix - SFunc.Product(Z1 , Y4));
					temp3 = Y1 + SFunc.Product(SFunc.Product(SFunc.Product(Y2 , temp2) , Z1) , Y3);
					temp4 = SFunc.Product(SFunc.Product(Y2 , temp2) , Z2);
					W1 = SFunc.Product(SFunc.Product(Z3 , temp1) , Y3);
					W4 = Z4 + SFunc.Product(SFunc.Product(SFunc.Product(Z3 , temp1) , Y4) , Z2);
	
					// Result layout matches the inputs: temp3 is the a,b block, temp4 carries c,d
					// into a,b, W1 carries a,b into c,d, and W4 is the c,d block.
					Caa[i] = temp3[0,0];
					Cab[i] = temp3[0,1];
					Cba[i] = temp3[1,0];
					Cbb[i] = temp3[1,1];

					Cac[i] = temp4[0,0];
					Cad[i] = temp4[0,1];
					Cbc[i] = temp4[1,0];
					Cbd[i] = temp4[1,1];

					Cca[i] = W1[0,0];
					Ccb[i] = W1[0,1];
					Cda[i] = W1[1,0];
					Cdb[i] = W1[1,1];

					Ccc[i] = W4[0,0];
					Ccd[i] = W4[0,1];
					Cdc[i] = W4[1,0];
					Cdd[i] = W4[1,1];
				}			
			}
			catch
			{
				// Any exception raised in the loop, an index beyond an array's length included, is
				// rethrown as a CalException with this fixed text. The original exception is not
				// attached to it.
				throw new CalException("BaseCal.Star4 (EDE): Problem");
			}
		}
	}
}
