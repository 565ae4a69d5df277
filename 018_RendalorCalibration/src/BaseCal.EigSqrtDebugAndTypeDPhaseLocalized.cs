/*
 * Computes a square root of a 2x2 complex matrix, copies two-port S-parameter subsets out of
 * four-port data, and runs phase-localized Type D fixture extraction. The square root
 * triangularizes the matrix with a unitary built from one eigenvector, takes the root of the
 * triangular form, and transforms back, so AA*AA reproduces A when the triangular root squares to
 * the triangular form. The extraction entry point sets the shared useSecondAdapter field and picks
 * a fixture delay estimate. It then dispatches to thru, reflection, reflect-reflect or
 * thru-reflect extraction, each of which writes the two fixture halves into myS2P1 and myS2P2.
 * Estimated fixture totals that come back nonzero are appended to the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
 



using AC_MiddleTierPublic;
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;

using System.Collections;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;


namespace Rendalor.Calibration
{
    public partial class BaseCal 
    {
        /// <summary>
        /// Same computation as eigSQRT_1, but it records each intermediate in the supplied
        /// dictionaries when print is true, and it always divides the off-diagonal term by the sum
        /// of the diagonal roots. The dictionaries use Add, so a key that is already present
        /// throws; that exception surfaces as a CalException, so pass dictionaries without these
        /// keys on each call.
        /// </summary>
        public void eigSQRT_1_WithDebugOutput(DoubleComplexMatrix A, out DoubleComplexMatrix AA, bool print,
            IDictionary<string, DoubleComplex> ComplexDic, IDictionary<string, double> DoubleDic,
               IDictionary<string, DoubleComplexMatrix> ComplexMatDic)
        {
            try
            {

                DoubleComplexMatrix SA = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix Q = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix QP = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix temp = new DoubleComplexMatrix(2, 2);


                // compute eigen values
                DoubleComplex v1, v2;
                // b is row 1, column 0 and c is row 0, column 1, so the first row of A reads (a,
                // c).
                DoubleComplex a = A[0, 0];
                DoubleComplex b = A[1, 0];
                DoubleComplex c = A[0, 1];
                DoubleComplex d = A[1, 1];
                // This is the discriminant (a-d)^2 + 4bc of the characteristic polynomial, so
                // lamda1 is the eigenvalue taken with the + root.
                DoubleComplex temp1 = a * a - 2 * a * d + d * d + 4 * c * b;
                DoubleComplex lamda1 = (a + d + NMathFunctions.Sqrt(temp1)) / 2;
                if (print)
                {
                    ComplexDic.Add("temp", temp1);
                    ComplexDic.Add("lambda1", lamda1);
                }
                // compute eigen vectors
                v1 = 1;
                // Solves the first row of (A - lamda1 I)v = 0, (a-lamda1)v1 + c v2 = 0, with v1
                // fixed at 1; the formula needs A[0,1] nonzero.
                v2 = -(a - lamda1) / c;
                if (print)
                {
                    ComplexDic.Add("v2", v2);
                }


                // norm eigen vector
                double x1 = NMathFunctions.Abs(v1 * v1);
                // Abs of v*v equals |v|^2, so xnorm is the Euclidean length of (v1, v2).
                double x2 = NMathFunctions.Abs(v2 * v2);
                double xnorm = NMathFunctions.Sqrt(x1 + x2);
                if (print)
                {
                    DoubleDic.Add("x1", x1);
                    DoubleDic.Add("x2", x2);
                    DoubleDic.Add("xnorm", xnorm);
                }

                v1 = v1 / xnorm;
                v2 = v2 / xnorm;
                if (print)
                {
                    ComplexDic.Add("v1OverxNorm", v1);
                    ComplexDic.Add("v2OverxNomr", v2);

                }

                // compute transform matrix
                Q[0, 0] = v1;
                Q[1, 0] = v2;
                // The second column (-conj v2, conj v1) is orthogonal to the unit first column and
                // also has unit length, so Q is unitary and its conjugate transpose QP is its
                // inverse.
                Q[0, 1] = -NMathFunctions.Conj(v2);
                Q[1, 1] = NMathFunctions.Conj(v1);
                if (print)
                {
                    ComplexMatDic.Add("Q", Q);
                }

                // compute Q ^-1
                QP = Q.ConjTranspose();
                if (print)
                {
                    ComplexMatDic.Add("QP", QP);
                }

                // compute Q ^ -1 * A
                temp = NMathFunctions.Product(QP, A);
                if (print)
                {
                    ComplexMatDic.Add("QPProductA", temp);
                }

                //compute transformation
                temp = NMathFunctions.Product(temp, Q);
                if (print)
                {
                    ComplexMatDic.Add("TProductQ", temp);
                }

                //eig sqrt
                SA[0, 0] = NMathFunctions.Sqrt(temp[0, 0]);
                SA[1, 1] = NMathFunctions.Sqrt(temp[1, 1]);
                // Negating moves each diagonal root into the half-plane with nonnegative real
                // part, so the root branch is fixed and does not depend on the sign Sqrt returns.
                if (SA[0, 0].Real < 0) SA[0, 0] = SA[0, 0] * -1;
                if (SA[1, 1].Real < 0) SA[1, 1] = SA[1, 1] * -1;
                // Squaring an upper triangular R gives off-diagonal R01*(R00+R11). For example,
                // temp = [4, 5; 0, 1] gives R00 = 2, R11 = 1 and R01 = 5/3, and 5/3*3 = 5 matches
                // temp[0,1].
                SA[0, 1] = temp[0, 1] / (SA[0, 0] + SA[1, 1]);
                // This keeps R upper triangular, like temp.
                SA[1, 0] = 0;
                if (print)
                {
                    ComplexMatDic.Add("R", SA);
                }



                //transform back
                AA = NMathFunctions.Product(Q, SA);
                if (print)
                {
                    ComplexMatDic.Add("QProductR", AA);
                }
                // AA = Q*R*QP undoes the triangularization.
                AA = NMathFunctions.Product(AA, QP);
                if (print)
                {
                    ComplexMatDic.Add("AAProductQP", AA);
                }
            }
            catch
            {
                // Every failure inside the try, including a duplicate dictionary key, is replaced
                // by this CalException, and the original exception is not attached.
                throw new CalException("BaseCal.NE Eig SQRT");
            }
        }

        /// <summary>
        /// Returns a square root of the 2x2 matrix A in AA by the same eigenvector-based
        /// triangularization as the debug variant. It adds a guard for diagonal roots that point in
        /// nearly opposite directions.
        /// </summary>
        public void eigSQRT_1(DoubleComplexMatrix A, out DoubleComplexMatrix AA)
        {
            try
            {

                DoubleComplexMatrix SA = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix Q = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix QP = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix temp = new DoubleComplexMatrix(2, 2);


                // compute eigen values
                DoubleComplex v1, v2;
                DoubleComplex a = A[0, 0];
                DoubleComplex b = A[1, 0];
                DoubleComplex c = A[0, 1];
                DoubleComplex d = A[1, 1];
                DoubleComplex temp1 = a * a - 2 * a * d + d * d + 4 * c * b;
                DoubleComplex lamda1 = (a + d + NMathFunctions.Sqrt(temp1)) / 2;
                // compute eigen vectors
                v1 = 1;
                v2 = -(a - lamda1) / c;

                // norm eigen vector
                double x1 = NMathFunctions.Abs(v1 * v1);
                double x2 = NMathFunctions.Abs(v2 * v2);
                double xnorm = NMathFunctions.Sqrt(x1 + x2);

                v1 = v1 / xnorm;
                v2 = v2 / xnorm;

                // compute transform matrix
                Q[0, 0] = v1;
                Q[1, 0] = v2;
                Q[0, 1] = -NMathFunctions.Conj(v2);
                Q[1, 1] = NMathFunctions.Conj(v1);

                // compute Q ^-1
                QP = Q.ConjTranspose();

                // compute Q ^ -1 * A
                temp = NMathFunctions.Product(QP, A);

                //compute transformation
                temp = NMathFunctions.Product(temp, Q);

                //eig sqrt
                SA[0, 0] = NMathFunctions.Sqrt(temp[0, 0]);
                SA[1, 1] = NMathFunctions.Sqrt(temp[1, 1]);
                if (SA[0, 0].Real < 0) SA[0, 0] = SA[0, 0] * -1;
                if (SA[1, 1].Real < 0) SA[1, 1] = SA[1, 1] * -1;

                // 2.827433388230814 rad = 162 degrees
                if (NMathFunctions.Abs(SA[0, 0].Imag) > 10 * NMathFunctions.Abs(SA[0, 0].Real) &&
                         NMathFunctions.Abs(NMathFunctions.Arg(SA[0, 0] / SA[1, 1])) > 2.827433388230814)
                {
                    // This branch runs when SA[0,0] is almost purely imaginary and the two roots
                    // are more than 162 degrees apart, so their sum is near zero. For example,
                    // SA[0,0] = 0.01+1i and SA[1,1] = 0.01-1i give a sum of 0.02 but a difference
                    // of 2i, so dividing by the difference avoids a blown-up off-diagonal term.
                    SA[0, 1] = temp[0, 1] / (SA[0, 0] - SA[1, 1]);
                }
                else
                {
                    // In the usual case R squared reproduces temp[0,1], as in the sum formula of
                    // the debug variant.
                    SA[0, 1] = temp[0, 1] / (SA[0, 0] + SA[1, 1]);
                }

                SA[1, 0] = 0;

                //transform back
                AA = NMathFunctions.Product(Q, SA);
                // Same back-transformation as the debug variant, AA = Q*R*Q^H.
                AA = NMathFunctions.Product(AA, QP);
            }
            catch
            {
                throw new CalException("BaseCal.NE Eig SQRT");
            }
        }

        /// <summary>
        /// Overwrites every element in place with complex zero; the list keeps its length.
        /// </summary>
        private void setZero(List<FloatComplex> list)
        {
            FloatComplex zero = new FloatComplex(0.0f);
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = zero;
            }
        }
        /// <summary>
        /// Fills the four lists of the two-port my_in from the four-port data for the port pair
        /// (PortA, PortB). S11 takes S_AA, S12 takes S_AB, S21 takes S_BA and S22 takes S_BB. Pairs
        /// not listed, such as (PORT2, PORT1), leave my_in unchanged.
        /// </summary>
        private void init_NE_TypeF(IS4PData myS4P_in1, IMTS2PData my_in, MTEnum.CalPort PortA, MTEnum.CalPort PortB)
        {
            if ((PortA == MTEnum.CalPort.PORT1) && (PortB == MTEnum.CalPort.PORT2))
            {
                setFCData(my_in.S11, myS4P_in1.S11);
                setFCData(my_in.S12, myS4P_in1.S12);
                setFCData(my_in.S21, myS4P_in1.S21);
                setFCData(my_in.S22, myS4P_in1.S22);
            }
            else if ((PortA == MTEnum.CalPort.PORT1) && (PortB == MTEnum.CalPort.PORT3))
            {
                setFCData(my_in.S11, myS4P_in1.S11);
                setFCData(my_in.S12, myS4P_in1.S13);
                setFCData(my_in.S21, myS4P_in1.S31);
                setFCData(my_in.S22, myS4P_in1.S33);
            }
            else if ((PortA == MTEnum.CalPort.PORT1) && (PortB == MTEnum.CalPort.PORT4))
            {
                setFCData(my_in.S11, myS4P_in1.S11);
                setFCData(my_in.S12, myS4P_in1.S14);
                setFCData(my_in.S21, myS4P_in1.S41);
                setFCData(my_in.S22, myS4P_in1.S44);
            }
            else if ((PortA == MTEnum.CalPort.PORT2) && (PortB == MTEnum.CalPort.PORT3))
            {
                setFCData(my_in.S11, myS4P_in1.S22);
                setFCData(my_in.S12, myS4P_in1.S23);
                setFCData(my_in.S21, myS4P_in1.S32);
                setFCData(my_in.S22, myS4P_in1.S33);
            }
            else if ((PortA == MTEnum.CalPort.PORT2) && (PortB == MTEnum.CalPort.PORT4))
            {
                setFCData(my_in.S11, myS4P_in1.S22);
                setFCData(my_in.S12, myS4P_in1.S24);
                setFCData(my_in.S21, myS4P_in1.S42);
                setFCData(my_in.S22, myS4P_in1.S44);
            }
            else if ((PortA == MTEnum.CalPort.PORT3) && (PortB == MTEnum.CalPort.PORT4))
            {
                setFCData(my_in.S11, myS4P_in1.S33);
                setFCData(my_in.S12, myS4P_in1.S34);
                setFCData(my_in.S21, myS4P_in1.S43);
                setFCData(my_in.S22, myS4P_in1.S44);
            }
            else if ((PortA == MTEnum.CalPort.PORT3) && (PortB == MTEnum.CalPort.PORT2))
            {
                // With PORT3 as A and PORT2 as B, the reflection and transmission terms are
                // swapped relative to the (PORT2, PORT3) case.
                setFCData(my_in.S11, myS4P_in1.S33);
                setFCData(my_in.S12, myS4P_in1.S32);
                setFCData(my_in.S21, myS4P_in1.S23);
                setFCData(my_in.S22, myS4P_in1.S22);
            }
        }
        /// <summary>
        /// Copies list_2 into list element by element over the count of the destination; list_2
        /// must hold at least that many entries, and neither list is resized.
        /// </summary>
        private void setFCData(List<FloatComplex> list, List<FloatComplex> list_2)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = list_2[i];
            }
        }


        /// <summary>
        /// Entry point for phase-localized Type D extraction. It selects the side 1 or side 2
        /// estimated fixture delay and then runs exactly one extraction path according to the
        /// measurement type and reflect standard.
        /// </summary>
        private void NetworkExtractionP_TypeD_PhaseLocalized(IMTS2PData myS2P_in, IMTS2PData myS2P_in2, IMTS2PData myS2P1, IMTS2PData myS2P2,
           IPhaseLocalizedType networks, bool useSecondLength, double refPxFixtureDelay, double refPyFixtureDelay,
            List<double> TotalEstimatedFixtureLength)
        {
            try
            {
                // Stored in the shared field before dispatch, so the extraction methods called
                // below see which side is in use.
                useSecondAdapter = useSecondLength;
                double pxEstimatedFixtureLength = networks.EstimatedFixtureDelay;
                if (useSecondLength) pxEstimatedFixtureLength = networks.EstimatedFixtureDelaySide2;
                MTEnum.PhaseLocalizedMeasurementType measurementType = networks.MeasurementType;
                MTEnum.PhaseLocalizedReflectStandard reflectStandard = networks.Reflect.ReflectStandard;
                double totalFixtureDelayPort1 = 0;
                double totalFixtureDelayPort2 = 0;
                double totalFixturePortA = 0;
                double totalFixturePortB = 0;
                bool reflectOneFailure = false;
                bool reflectTwoFailure = false;

                if (measurementType == MTEnum.PhaseLocalizedMeasurementType.ThruCal)
                {   //thru
                    NetworkExtractionP_TypeD_Expanded_Thru(myS2P_in, myS2P1, myS2P2, networks, pxEstimatedFixtureLength, ref totalFixtureDelayPort1);
                }
                else if (measurementType == MTEnum.PhaseLocalizedMeasurementType.Reflection)
                {
                    if (reflectStandard != MTEnum.PhaseLocalizedReflectStandard.REFL_REFL_COMBINED)
                    {   //reflection
                        NetworkExtractionP_TypeD_Expanded_Reflection(myS2P_in, myS2P1, myS2P2, networks, pxEstimatedFixtureLength,
                            refPxFixtureDelay, refPyFixtureDelay, ref totalFixtureDelayPort1, ref totalFixtureDelayPort2);
                    }
                    else
                    {   //Reflection-Reflection Combined
                        NetworkExtractionP_TypeD_Expanded_Refl_Refl(myS2P_in, myS2P_in2, myS2P1, myS2P2, networks, pxEstimatedFixtureLength,
                            refPxFixtureDelay, refPyFixtureDelay, ref totalFixtureDelayPort1, ref totalFixtureDelayPort2,
                                ref totalFixturePortA, ref totalFixturePortB, ref reflectOneFailure, ref reflectTwoFailure);

                        // ORed into the existing flag, so once set the warning stays set across
                        // later calls on the same networks object.
                        networks.TwoReflectDeviationWarning = networks.TwoReflectDeviationWarning || reflectOneFailure || reflectTwoFailure;
                    }
                }
                else
                {   //ThruReflect
                    // Every measurement type other than ThruCal and Reflection takes the
                    // thru-reflect path, which fills port 1, port 2 and port B totals but not port
                    // A.
                    NetworkExtractionP_TypeD_Expanded_Thru_Refl(myS2P_in, myS2P_in2, myS2P1, myS2P2, networks, pxEstimatedFixtureLength,
                        refPxFixtureDelay, refPyFixtureDelay, ref totalFixtureDelayPort1, ref totalFixtureDelayPort2, ref totalFixturePortB);
                }
                // Zero is treated as "not produced", so only nonzero totals are appended, in the
                // order port 1, port 2, A, B. A list entry's position therefore depends on which
                // totals were nonzero.
                if (!totalFixtureDelayPort1.Equals(0.0)) TotalEstimatedFixtureLength.Add(totalFixtureDelayPort1);
                if (!totalFixtureDelayPort2.Equals(0.0)) TotalEstimatedFixtureLength.Add(totalFixtureDelayPort2);
                if (!totalFixturePortA.Equals(0.0)) TotalEstimatedFixtureLength.Add(totalFixturePortA);
                if (!totalFixturePortB.Equals(0.0)) TotalEstimatedFixtureLength.Add(totalFixturePortB);
            }
            catch
            {
                // Any failure in the dispatched path is reported with this message instead of its
                // own.
                throw new CalException("BaseCal.NE Type D Expanded Exception");
            }
        }

        /// <summary>
        /// Extracts both fixture halves from a single thru measurement. Transmission terms come
        /// from a time-domain localization of S21 and S12 against the thru line model gammaX.
        /// Unless match terms are zeroed, the reflection terms come from phase-localized S11 and
        /// S22, which are then solved, downscaled and impedance-transformed. totalFixture receives
        /// the estimated fixture length found during transmission extraction.
        /// </summary>
        private void NetworkExtractionP_TypeD_Expanded_Thru(IMTS2PData myS2P_in, IMTS2PData myS2P1, IMTS2PData myS2P2,
          IPhaseLocalizedType networks, double length, ref double totalFixture)
        {
            try
            {
                double refImpedance = RefImpedance;
                double innerPlaneImpedance = networks.InnerPlaneImpedance;
                double pxEstimatedFixtureLength = length;
                double standardLengthInSeconds = ((IPhaseLocalizedStandard)networks.Thru).LenghthInSec;
                double standardMagnitude = ((IPhaseLocalizedStandard)networks.Thru).Magnitude;
                double standardLineLoss = ((IPhaseLocalizedStandard)networks.Thru).LossModel.LineLoss;
                double standardLineLossRefFreq = ((IPhaseLocalizedStandard)networks.Thru).LossModel.RefFrequency;
                double standardPhysicalLength = ((IPhaseLocalizedStandard)networks.Thru).Length;
                bool zeroMatchTerms = networks.ZeroMatchTerms;

                List<double> freqList = new List<double>(myS2P1.FreqList);
                int numPoints = myS2P1.NumPoints;
                int numPointsWithPadding;

                // Assumes at least two frequency points on an evenly spaced grid.
                double fMax = freqList[numPoints - 1];
                bool doNFFTreal = true;
                bool bMirroredFilterResponse = true;
                // For example, 100 points from 0.1 GHz to 10 GHz give FreqStep = 9.9e9/99 = 1e8 Hz
                // and timeStep = 1e-8 s.
                double FreqStep = (freqList[numPoints - 1] - freqList[0]) / (numPoints - 1);
                double timeStep = 1 / FreqStep;
                double totalFixtureLength, d;
                double TD_NormFrequency;
                List<DoubleComplex> gammaX = new List<DoubleComplex>(numPoints);
                double lengthInMainBody, negativeFixtureRange, positiveFixtureRange;
                List<FloatComplex> inputS11List = new List<FloatComplex>(numPoints);
                List<FloatComplex> inputS12List = new List<FloatComplex>(numPoints);
                List<FloatComplex> inputS21List = new List<FloatComplex>(numPoints);
                List<FloatComplex> inputS22List = new List<FloatComplex>(numPoints);

                if (networks.Thru.LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.FROM_FILE))   //User File
                {
                    // Line data read from a file is resampled onto the measurement frequencies.
                    IMTS2PData myGammAX_S2P = networks.Thru.LineSelectionSettings.GetS2PData();
                    Interp_extrap_SxP(myGammAX_S2P.FreqList, myGammAX_S2P.S21, gammaX, freqList); //use S21 because the data from file is treated as the through line data, not reflect
                }
                else
                {
                    double temp_fRef = standardLineLossRefFreq;
                    double physicalLength = standardPhysicalLength;
                    double time = standardLengthInSeconds;

                    // Without file data, gammaX is modeled from the thru standard's magnitude,
                    // loss, reference frequency and electrical and physical lengths.
                    gammaX = CalculateGammaX(standardMagnitude, standardLineLoss, temp_fRef, physicalLength, time, freqList);
                }
                writeBuffer("Thru_GammaX", gammaX);
                // Copies the first numPoints values of each input parameter into working lists,
                // which later steps read.
                for (int i = 0; i < numPoints; i++)
                {
                    inputS11List.Add(myS2P_in.S11[i]);
                    inputS12List.Add(myS2P_in.S12[i]);
                    inputS21List.Add(myS2P_in.S21[i]);
                    inputS22List.Add(myS2P_in.S22[i]);
                }
                writeBuffer("InputS11", inputS11List);
                writeBuffer("InputS12", inputS12List);
                writeBuffer("InputS21", inputS21List);
                writeBuffer("InputS22", inputS22List);
                List<DoubleComplex> transmissionFEXT;
                List<DoubleComplex> transmissionNEXT;
                int filterSampleOffsetStart, filterSampleOffsetEnd, localizationPointX, localizationPointY;
                // The ref parameter is passed as out, so the callee always overwrites the caller's
                // total. The filter offsets and localization points it returns are reused below
                // for the reflection terms.
                NE_TypeD_TransmissionFEXT_Thru(inputS21List, inputS12List,
                   gammaX, out transmissionFEXT,
                   out transmissionNEXT, freqList,
                       pxEstimatedFixtureLength, standardLengthInSeconds,
                       out filterSampleOffsetStart, out filterSampleOffsetEnd,
                       out localizationPointX, out localizationPointY,
                       out totalFixture, "s21_s12"); //must mark this as an S21 for filtering '_s12' subfolder
                for (int i = 0; i < numPoints; ++i)
                {
                    // The same transmission values go into both halves in mirrored positions: FEXT
                    // into S21 of half 1 and S12 of half 2, NEXT into S12 of half 1 and S21 of
                    // half 2. Each value is narrowed to float.
                    FloatComplex tmp = new FloatComplex((float)transmissionFEXT[i].Real, (float)transmissionFEXT[i].Imag);
                    myS2P1.S21[i] = tmp;
                    myS2P2.S12[i] = tmp;
                    FloatComplex tmp2 = new FloatComplex((float)transmissionNEXT[i].Real, (float)transmissionNEXT[i].Imag);
                    myS2P1.S12[i] = tmp2;
                    myS2P2.S21[i] = tmp2;
                }
                // When match terms are zeroed, only the transmission terms above are kept and
                // every reflection term is set to zero.
                if (!zeroMatchTerms)
                {
                    totalFixtureLength = totalFixture;
                    int filterSampleNumberOffset = filterSampleOffsetStart + filterSampleOffsetEnd;
                    numPointsWithPadding = numPoints + filterSampleNumberOffset;
                    // Scales fMax by the padded length. For example, fMax = 10e9 with 100 points
                    // and offsets 10 + 10 gives d = 10e9*110/100 = 11e9, so TD_NormFrequency =
                    // 22e9.
                    d = fMax * (numPoints + filterSampleNumberOffset / 2.0) / numPoints;
                    TD_NormFrequency = 2.0 * d;
                    lengthInMainBody = totalFixtureLength + standardLengthInSeconds;
                    SetupFilterCorrelator_Outer_Reflection(lengthInMainBody, TD_NormFrequency, FreqStep,
                        out negativeFixtureRange, out positiveFixtureRange);
                    DoubleComplex[] correlationTerms = new DoubleComplex[numPointsWithPadding];
                    // One correlator of the padded length is built and shared by both sides, so
                    // side A and side B are filtered identically.
                    MakeFilterCorrelator(negativeFixtureRange, TD_NormFrequency, timeStep, correlationTerms);
                    writeBuffer("FilterRCorrelator_Thru", correlationTerms);
                    List<DoubleComplex> fixtureS11A = new List<DoubleComplex>(numPoints);
                    doNFFTreal = false; bMirroredFilterResponse = true;
                    // Side A's fixture reflection is localized from the measured S11.
                    fixtureS11A = PhaseLocalizeData(inputS11List, freqList, doNFFTreal, bMirroredFilterResponse, correlationTerms,
                        positiveFixtureRange, filterSampleOffsetStart, filterSampleOffsetEnd, localizationPointX, localizationPointY);
                    writeBuffer("S11_fixture_A", fixtureS11A);
                    List<DoubleComplex> fixtureS11B = new List<DoubleComplex>(numPoints);
                    doNFFTreal = false; bMirroredFilterResponse = true;
                    // Side B's fixture reflection is localized from the measured S22, with the
                    // same filter settings as side A.
                    fixtureS11B = PhaseLocalizeData(inputS22List, freqList, doNFFTreal, bMirroredFilterResponse, correlationTerms,
                        positiveFixtureRange, filterSampleOffsetStart, filterSampleOffsetEnd, localizationPointX, localizationPointY);
                    writeBuffer("S11_fixture_B", fixtureS11B);
                    List<DoubleComplex> S22FixtureA = new List<DoubleComplex>(numPoints);
                    List<DoubleComplex> S22FixtureB = new List<DoubleComplex>(numPoints);

                    // S22FixtureA and S22FixtureB start empty and must come back with at least
                    // numPoints entries, because the copy loop below indexes them.
                    SolveSyyFixture_Thru(inputS11List, inputS22List, inputS21List, fixtureS11A, fixtureS11B, transmissionFEXT, gammaX,
                       S22FixtureA, S22FixtureB);
                    writeBuffer("S22FixtureA", S22FixtureA);
                    writeBuffer("S22FixtureB", S22FixtureB);

                    // The buffers written after this call show the four fixture lists changed in
                    // place.
                    DownscaleSyySxxFixture_Thru(inputS21List, inputS11List, inputS22List, S22FixtureA, fixtureS11A, S22FixtureB, fixtureS11B);

                    //============ Condition the fixtures back to ziConductance instead of [ZdiffConductance+ZibjConductance] 
                    writeBuffer("S22FixtureA_AfterDownscaling", S22FixtureA);
                    writeBuffer("S11FixtureA_AfterDownscaling", fixtureS11A);
                    writeBuffer("S22FixtureB_AfterDownscaling", S22FixtureB);
                    writeBuffer("S11FixtureB_AfterDownscaling", fixtureS11B);
                    // The solved reflection terms replace S11 and S22 of both halves, narrowed to
                    // float.
                    for (int jj = 0; jj < numPoints; ++jj)
                    {
                        myS2P1.S11[jj] = new FloatComplex((float)fixtureS11A[jj].Real, (float)fixtureS11A[jj].Imag);
                        myS2P1.S22[jj] = new FloatComplex((float)S22FixtureA[jj].Real, (float)S22FixtureA[jj].Imag);
                        myS2P2.S11[jj] = new FloatComplex((float)fixtureS11B[jj].Real, (float)fixtureS11B[jj].Imag);
                        myS2P2.S22[jj] = new FloatComplex((float)S22FixtureB[jj].Real, (float)S22FixtureB[jj].Imag);
                    }
                    // Each half is transformed in place toward the inner-plane impedance, with
                    // RefImpedance given for both reference arguments.
                    InnerPlaneImpedanceTransform(refImpedance, refImpedance, innerPlaneImpedance, myS2P1);
                    InnerPlaneImpedanceTransform(refImpedance, refImpedance, innerPlaneImpedance, myS2P2);
                }
                else
                {
                    // Zeroing all four reflection terms leaves each half with transmission only.
                    for (int i = 0; i < numPoints; ++i)
                    {
                        myS2P1.S11[i] = new FloatComplex(0.0f, 0.0f);
                        myS2P1.S22[i] = new FloatComplex(0.0f, 0.0f);
                        myS2P2.S11[i] = new FloatComplex(0.0f, 0.0f);
                        myS2P2.S22[i] = new FloatComplex(0.0f, 0.0f);
                    }
                }
            }
            catch
            {
                // Any failure in the thru path, including index errors from short input lists, is
                // reported with this message.
                throw new CalException("BaseCal.NE Type D Expanded Thru Exception");
            }
        }
    }
}
