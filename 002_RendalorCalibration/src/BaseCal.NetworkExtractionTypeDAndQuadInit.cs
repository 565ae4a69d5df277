/*
 * Provides the two-port matrix math and port-mapping helpers used for network extraction and
 * adapter removal in the calibration class. The square-root routine turns a 2x2 complex matrix
 * into its square root by triangularizing it with a unitary matrix built from one eigenvector. The
 * Type D extraction splits one measured two-port into two identical halves, giving each the square
 * roots of the measured transmission terms with a sign chosen from an electrical delay. That delay
 * is estimated from the phase slope or supplied by the caller. The port-pair selectors copy
 * four-port S-parameters into a two-port, or point the shared error-term selector fields at the
 * chosen ports' terms; those fields keep their values until the next selector call. The manual
 * adapter-removal entry writes the A and B terms under string keys, then delegates to
 * AdapterRemoval and copies C in.
 */
namespace Rendalor.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class BaseCal
    {
        /// <summary>
        /// Returns in AA a square root of the 2x2 matrix A, so that AA times AA gives A. It builds
        /// a unitary U from one eigenvector, forms T = U^H A U, takes the upper-triangular square
        /// root R of T and returns U R U^H. A is only read. Any exception raised on the way is
        /// replaced by a CalException, so callers see one exception type and the original one is
        /// not passed on.
        /// </summary>
        public void eigSQRT_1(CenterSpace.NMath.Core.FloatComplexMatrix A, out CenterSpace.NMath.Core.FloatComplexMatrix AA)
        {
            try
            {
                CenterSpace.NMath.Core.FloatComplexMatrix triangularRoot = new CenterSpace.NMath.Core.FloatComplexMatrix(2, 2);
                CenterSpace.NMath.Core.FloatComplexMatrix unitary = new CenterSpace.NMath.Core.FloatComplexMatrix(2, 2);
                CenterSpace.NMath.Core.FloatComplexMatrix unitaryH = new CenterSpace.NMath.Core.FloatComplexMatrix(2, 2);
                CenterSpace.NMath.Core.FloatComplexMatrix triangular = new CenterSpace.NMath.Core.FloatComplexMatrix(2, 2);
                CenterSpace.NMath.Core.FloatComplexMatrix rootProduct = new CenterSpace.NMath.Core.FloatComplexMatrix(2, 2);
                // Element names are row then column, so a21 is row 1, column 0.
                CenterSpace.NMath.Core.FloatComplex a11 = A[0, 0];
                CenterSpace.NMath.Core.FloatComplex a21 = A[1, 0];
                CenterSpace.NMath.Core.FloatComplex a12 = A[0, 1];
                CenterSpace.NMath.Core.FloatComplex a22 = A[1, 1];
                // Discriminant of the characteristic polynomial, (a11 - a22)^2 + 4 a12 a21,
                // written out. Example: A = [[2,1],[1,2]] gives 4 - 8 + 4 + 4 = 4.
                CenterSpace.NMath.Core.FloatComplex discriminant = ((a11 * a11) - ((2f * a11) * a22)) + (a22 * a22) + ((4f * a12) * a21);
                // Takes the eigenvalue with the + root; for the example, (4 + 2) / 2 = 3. This
                // choice only decides the order of the diagonal entries of T.
                CenterSpace.NMath.Core.FloatComplex eigenValue = ((a11 + a22) + CenterSpace.NMath.Core.NMathFunctions.Sqrt(discriminant)) / 2f;
                CenterSpace.NMath.Core.FloatComplex u1 = new CenterSpace.NMath.Core.FloatComplex(1f);
                // Solves the first row of (A - λI)u = 0 with u1 = 1, giving u2 = -(a11 - λ)/a12;
                // the example gives -(2 - 3)/1 = 1. a12 is the divisor, so this step needs a12 to
                // be nonzero.
                CenterSpace.NMath.Core.FloatComplex u2 = -(a11 - eigenValue) / a12;
                // The modulus of a square equals the squared modulus, so norm is the Euclidean
                // length of u; the example gives sqrt(1 + 1) = √2.
                float u1Abs = CenterSpace.NMath.Core.NMathFunctions.Abs(u1 * u1);
                float u2Abs = CenterSpace.NMath.Core.NMathFunctions.Abs(u2 * u2);
                float norm = CenterSpace.NMath.Core.NMathFunctions.Sqrt(u1Abs + u2Abs);
                u1 = u1 / norm;
                u2 = u2 / norm;
                // The first column is the unit eigenvector and the second, (-conj u2, conj u1), is
                // orthogonal to it and has the same length. That makes U unitary, so its conjugate
                // transpose is its inverse.
                unitary[0, 0] = u1;
                unitary[1, 0] = u2;
                unitary[0, 1] = -CenterSpace.NMath.Core.NMathFunctions.Conj(u2);
                unitary[1, 1] = CenterSpace.NMath.Core.NMathFunctions.Conj(u1);
                unitaryH = unitary.ConjTranspose();
                // T = U^H A U. U's first column is an eigenvector, so T[1,0] is zero up to
                // rounding, which is why the root below treats T as upper triangular. The example
                // gives T = diag(3, 1).
                triangular = CenterSpace.NMath.Core.NMathFunctions.Product(unitaryH, A);
                triangular = CenterSpace.NMath.Core.NMathFunctions.Product(triangular, unitary);
                // Square root of an upper-triangular 2x2: take the roots of the diagonal, then set
                // r12 = t12 / (r11 + r22) so that r11 r12 + r12 r22 = t12. Example: T =
                // [[4,5],[0,1]] gives r11 = 2, r22 = 1 and r12 = 5/3.
                triangularRoot[0, 0] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(triangular[0, 0]);
                triangularRoot[1, 1] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(triangular[1, 1]);
                // If the two diagonal roots sum to zero, this divides by zero.
                triangularRoot[0, 1] = triangular[0, 1] / (triangularRoot[0, 0] + triangularRoot[1, 1]);
                triangularRoot[1, 0] = new CenterSpace.NMath.Core.FloatComplex(0f);
                // Undoes the similarity transform: (U R U^H)^2 = U R^2 U^H = U T U^H = A.
                rootProduct = CenterSpace.NMath.Core.NMathFunctions.Product(unitary, triangularRoot);
                AA = CenterSpace.NMath.Core.NMathFunctions.Product(rootProduct, unitaryH);
            }
            catch
            {
                throw new CalException("BaseCal.NE Eig SQRT");
            }
        }

        /// <summary>
        /// Overwrites every existing entry of list in place with 0 + 0i. Count is unchanged, and an
        /// empty list is left as is.
        /// </summary>
        private void setZero(List<CenterSpace.NMath.Core.FloatComplex> list)
        {
            CenterSpace.NMath.Core.FloatComplex zero = new CenterSpace.NMath.Core.FloatComplex(0f);
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = zero;
            }
        }

        /// <summary>
        /// Copies the four S-parameters of the two-port formed by PortA and PortB out of the
        /// four-port data into my_in, with PortA as index 1 and PortB as index 2 of the two-port.
        /// Only the six pairs whose PortA is numbered below PortB are handled; any other
        /// combination, including a swapped pair, leaves my_in unchanged. The lists in my_in must
        /// already be sized, because setFCData copies only over their existing entries.
        /// </summary>
        private void init_NE_TypeF(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P_in1, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData my_in, AC_MiddleTierPublic.MTEnum.CalPortBit PortA, AC_MiddleTierPublic.MTEnum.CalPortBit PortB)
        {
            if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S11);
                this.setFCData(my_in.S12, myS4P_in1.S12);
                this.setFCData(my_in.S21, myS4P_in1.S21);
                this.setFCData(my_in.S22, myS4P_in1.S22);
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S11);
                // Example: ports 1 and 3 give S12 from S13 and S21 from S31, with S22 taken from
                // S33.
                this.setFCData(my_in.S12, myS4P_in1.S13);
                this.setFCData(my_in.S21, myS4P_in1.S31);
                this.setFCData(my_in.S22, myS4P_in1.S33);
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S11);
                this.setFCData(my_in.S12, myS4P_in1.S14);
                this.setFCData(my_in.S21, myS4P_in1.S41);
                this.setFCData(my_in.S22, myS4P_in1.S44);
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S22);
                this.setFCData(my_in.S12, myS4P_in1.S23);
                this.setFCData(my_in.S21, myS4P_in1.S32);
                this.setFCData(my_in.S22, myS4P_in1.S33);
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S22);
                this.setFCData(my_in.S12, myS4P_in1.S24);
                this.setFCData(my_in.S21, myS4P_in1.S42);
                this.setFCData(my_in.S22, myS4P_in1.S44);
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.setFCData(my_in.S11, myS4P_in1.S33);
                this.setFCData(my_in.S12, myS4P_in1.S34);
                this.setFCData(my_in.S21, myS4P_in1.S43);
                this.setFCData(my_in.S22, myS4P_in1.S44);
            }
        }

        /// <summary>
        /// Copies list_2 into list element by element over list's Count, without resizing. list_2
        /// must hold at least that many entries, or the indexer throws ArgumentOutOfRangeException;
        /// extra entries in list_2 are ignored.
        /// </summary>
        private void setFCData(List<CenterSpace.NMath.Core.FloatComplex> list, List<CenterSpace.NMath.Core.FloatComplex> list_2)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = list_2[i];
            }
        }

        /// <summary>
        /// Splits the measured two-port myS2P_in into two identical halves, written in place into
        /// myS2P1 and myS2P2. Each half gets S21 = sqrt(measured S21) and S12 = sqrt(measured S12),
        /// with the sign of each root chosen against the phase an ideal delay would show. The delay
        /// comes from the slope of the unwrapped S21 phase, unless adapterLength is positive. The
        /// point count is read from myS2P1, and all three inputs need lists at least that long. Any
        /// failure is rethrown as a CalException.
        /// </summary>
        private void NetworkExtractionP_TypeD(AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P_in, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P1, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P2, double adapterLength)
        {
            int index;
            try
            {
                List<double> fList = myS2P1.FreqList;
                int numPoints = myS2P1.NumPoints;
                // The numPoints capacity only reserves space; these lists start empty and are
                // filled with Add below.
                List<CenterSpace.NMath.Core.FloatComplex> s21List = new List<CenterSpace.NMath.Core.FloatComplex>(numPoints);
                List<CenterSpace.NMath.Core.FloatComplex> s21Root = new List<CenterSpace.NMath.Core.FloatComplex>(numPoints);
                List<CenterSpace.NMath.Core.FloatComplex> s12List = new List<CenterSpace.NMath.Core.FloatComplex>(numPoints);
                List<CenterSpace.NMath.Core.FloatComplex> s12Root = new List<CenterSpace.NMath.Core.FloatComplex>(numPoints);
                CenterSpace.NMath.Core.DoubleVector s21Phase = new CenterSpace.NMath.Core.DoubleVector(numPoints);
                CenterSpace.NMath.Core.DoubleVector s21PhaseUnwrapped = new CenterSpace.NMath.Core.DoubleVector(numPoints);
                CenterSpace.NMath.Core.DoubleVector s12Phase = new CenterSpace.NMath.Core.DoubleVector(numPoints);
                CenterSpace.NMath.Core.DoubleVector s12PhaseUnwrapped = new CenterSpace.NMath.Core.DoubleVector(numPoints);
                // Match terms are zeroed by default when no channel access point is attached;
                // otherwise the network-extraction setting decides.
                bool zeroMatchTerms = true;
                if (this.channelAccessPoint != null)
                {
                    zeroMatchTerms = this.channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms;
                }
                for (index = 0; index < numPoints; index++)
                {
                    // With zeroed match terms both halves get S11 = 0; otherwise half 1 takes the
                    // measured S11 and half 2 the measured S22. S22 of both halves is zeroed
                    // either way.
                    if (zeroMatchTerms)
                    {
                        myS2P1.S11[index] = new CenterSpace.NMath.Core.FloatComplex(0f, 0f);
                        myS2P2.S11[index] = new CenterSpace.NMath.Core.FloatComplex(0f, 0f);
                    }
                    else
                    {
                        myS2P1.S11[index] = myS2P_in.S11[index];
                        myS2P2.S11[index] = myS2P_in.S22[index];
                    }
                    myS2P1.S22[index] = new CenterSpace.NMath.Core.FloatComplex(0f, 0f);
                    myS2P2.S22[index] = new CenterSpace.NMath.Core.FloatComplex(0f, 0f);
                    s21List.Add(myS2P_in.S21[index]);
                    s12List.Add(myS2P_in.S12[index]);
                    // Wrapped phases in radians, one per point; only the S21 phase feeds the delay
                    // estimate below.
                    s21Phase[index] = CenterSpace.NMath.Core.NMathFunctions.Arg(s21List[index]);
                    s12Phase[index] = CenterSpace.NMath.Core.NMathFunctions.Arg(s12List[index]);
                }
                CenterSpace.NMath.Core.FloatVector halfPhase = new CenterSpace.NMath.Core.FloatVector(numPoints);
                CenterSpace.NMath.Core.FloatVector phaseStep = new CenterSpace.NMath.Core.FloatVector(numPoints - 1);
                this.unwrap(s21Phase, out s21PhaseUnwrapped);
                this.unwrap(s12Phase, out s12PhaseUnwrapped);
                // Halving the unwrapped S21 phase gives the phase of one half, because each half
                // carries the square root of the whole. phaseStep holds the numPoints - 1
                // differences between neighbouring points.
                for (index = 0; index < numPoints; index++)
                {
                    halfPhase[index] = Convert.ToSingle((double)(s21PhaseUnwrapped[index] / 2.0));
                    if (index > 0)
                    {
                        phaseStep[index - 1] = halfPhase[index] - halfPhase[index - 1];
                    }
                }
                // Mean phase step of one half, in radians per frequency point.
                double delta = CenterSpace.NMath.Core.NMathFunctions.DoubleMeanFunction.Invoke((CenterSpace.NMath.Core.DoubleVector)phaseStep);
                // Converts the step to degrees, then to a delay |Δφ°| / (360 Δf) in seconds,
                // scaled by the speed of light into a length in metres. Example: a step of -π/18
                // rad (-10°) with Δf = 1 MHz gives 27.8 ns, or about 8.33 m. Only the first
                // frequency spacing is used, so the points are taken as evenly spaced. Fewer than
                // two points makes fList[1] throw, which ends in a CalException.
                double length = 2.99792458E+08 * ((delta * 180.0) / 3.1415926535897931);
                length /= 360.0 * (fList[1] - fList[0]);
                length = Math.Abs(length);
                // A positive adapterLength overrides the estimate and is read as a delay in
                // seconds; zero or a negative value keeps the estimate. In both cases the next
                // line turns the length back into a delay in seconds, changing only the local copy
                // of the parameter.
                if (adapterLength > 0.0)
                {
                    length = 2.99792458E+08 * adapterLength;
                }
                adapterLength = length / 2.99792458E+08;
                double twoPi = 2.0 * 3.1415926535897931;
                for (int i = 0; i < numPoints; i++)
                {
                    double omega = twoPi * fList[i];
                    // Phase, in radians, that an ideal line with this delay would show at this
                    // frequency: -2π f τ. It is not wrapped, so it can lie many turns below -π.
                    double expectedPhase = -omega * adapterLength;
                    // A square root is determined only up to sign, so the two candidate roots
                    // differ by π in phase and the test below picks one of them.
                    s21Root.Add(CenterSpace.NMath.Core.NMathFunctions.Sqrt(s21List[i]));
                    double phase = CenterSpace.NMath.Core.NMathFunctions.Arg(s21Root[i]);
                    // C# % keeps the sign of the dividend, so delta first lies in (-2π, 2π) and,
                    // after π is subtracted, in (-3π, π). The conditional flip followed by the
                    // unconditional negation keeps the original root when |delta| > π/2 and
                    // negates it otherwise. Example: a root whose phase equals expectedPhase gives
                    // delta = -π and is kept; a root exactly π away gives delta = 0 and is
                    // negated.
                    delta = (phase - expectedPhase) % twoPi;
                    delta -= 3.1415926535897931;
                    if ((delta > 1.5707963267948966) || (delta < -1.5707963267948966))
                    {
                        s21Root[i] = -s21Root[i];
                    }
                    s21Root[i] = -s21Root[i];
                    // Both halves get the same root, so the product of their S21 values equals the
                    // measured S21.
                    myS2P1.S21[i] = s21Root[i];
                    myS2P2.S21[i] = s21Root[i];
                    // S12 goes through the same root and sign test, with the same expected phase,
                    // independently of the S21 result.
                    s12Root.Add(CenterSpace.NMath.Core.NMathFunctions.Sqrt(s12List[i]));
                    phase = CenterSpace.NMath.Core.NMathFunctions.Arg(s12Root[i]);
                    delta = (phase - expectedPhase) % twoPi;
                    delta -= 3.1415926535897931;
                    if ((delta > 1.5707963267948966) || (delta < -1.5707963267948966))
                    {
                        s12Root[i] = -s12Root[i];
                    }
                    s12Root[i] = -s12Root[i];
                    myS2P1.S12[i] = s12Root[i];
                    myS2P2.S12[i] = s12Root[i];
                }
            }
            catch
            {
                throw new CalException("BaseCal.NE Type D Exception");
            }
        }

        /// <summary>
        /// Points the ten shared error-term selector fields at the terms for the port pair, with i
        /// as PortA and j as PortB. For example, ETji becomes the forward transmission tracking
        /// from PortA to PortB and ETij the reverse. Only the six pairs whose PortA is numbered
        /// below PortB match; for any other input the fields keep what they held before. The
        /// isolation selectors are not touched here.
        /// </summary>
        private void init_NE_Quad(AC_MiddleTierPublic.MTEnum.CalPortBit PortA, AC_MiddleTierPublic.MTEnum.CalPortBit PortB)
        {
            if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_2;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_2Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_3;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_3Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_2Port_3;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_3Port_2;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_2Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_2;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
            }
            else if ((PortA == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0) && (PortB == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_3Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_3;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
            }
        }

        /// <summary>
        /// Same mapping, for a single value holding both port bits OR-ed together, with the
        /// lower-numbered port as i. This overload also sets the two isolation selectors EXji and
        /// EXij, twelve fields in all. Exact equality is used, so a value with one bit, or with
        /// more than two, matches no branch and leaves every field unchanged.
        /// </summary>
        private void init_NE_Quad(AC_MiddleTierPublic.MTEnum.CalPortBit PortA)
        {
            if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_2;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_1Port_2;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_2Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_2Port_1;
            }
            else if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_3;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_1Port_3;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_3Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_3Port_1;
            }
            else if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port1At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_1Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_1;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_4Port_1;
            }
            else if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_2Port_3;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_2Port_3;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_3Port_2;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_3Port_2;
            }
            else if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port2At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_2Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_2Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_2;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_4Port_2;
            }
            else if (PortA == (AC_MiddleTierPublic.MTEnum.CalPortBit.Port3At50_0 | AC_MiddleTierPublic.MTEnum.CalPortBit.Port4At50_0))
            {
                this.EDi = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_3;
                this.EPiS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_3;
                this.ETii = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_3;
                this.ETji = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_3Port_4;
                this.EPjL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_4;
                this.EXji = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ForwardPort_3Port_4;
                this.EDj = AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_4;
                this.EPjS = AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_4;
                this.ETjj = AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_4;
                this.ETij = AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_4Port_3;
                this.EPiL = AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_3;
                this.EXij = AC_MiddleTierPublic.MTEnum.ErrorTerms.Isolation_ReversePort_4Port_3;
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first entry exactly equal to test. If no
        /// entry matches, it returns the last index rather than a not-found marker, and -1 for an
        /// empty list. Only bit-identical doubles match; for example, 0.1 + 0.2 is not equal to
        /// 0.3.
        /// </summary>
        private int myFindIndex(List<double> d, double test)
        {
            for (int i = 0; i < d.Count; i++)
            {
                if (d[i] == test)
                {
                    return i;
                }
            }
            return (d.Count - 1);
        }

        /// <summary>
        /// Writes ten two-port error terms from collection A and the same ten from B under string
        /// keys. It then runs AdapterRemoval on A, B and C with the adapter fixed at port 1, and
        /// afterwards calls copyTermsIn(C) and then copyOCXtoMT. A and B must both hold every term
        /// read here, or the indexer lookups fail.
        /// </summary>
        public void AdapterRemoval_Manual(AC_MiddleTierPublic.IRFCalCoefficientCollection A, AC_MiddleTierPublic.IRFCalCoefficientCollection B, AC_MiddleTierPublic.IRFCalCoefficientCollection C, double adapterLength)
        {
            // Each key is the collection letter followed by the term code. All of A's writes come
            // first, then all of B's, and all twenty happen before AdapterRemoval is called.
            this.writeStandard("AMED1", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1].DataValue);
            this.writeStandard("AMED2", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2].DataValue);
            this.writeStandard("AMEP1S", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1].DataValue);
            this.writeStandard("AMEP2S", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2].DataValue);
            this.writeStandard("AMET11", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1].DataValue);
            this.writeStandard("AMET22", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2].DataValue);
            this.writeStandard("AMET21", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_2].DataValue);
            this.writeStandard("AMET12", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_2Port_1].DataValue);
            this.writeStandard("AMEP2L", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2].DataValue);
            this.writeStandard("AMEP1L", A[AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1].DataValue);
            this.writeStandard("BMED1", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_1].DataValue);
            this.writeStandard("BMED2", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.Directivity_Port_2].DataValue);
            this.writeStandard("BMEP1S", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_1].DataValue);
            this.writeStandard("BMEP2S", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.SourceMatch_Port_2].DataValue);
            this.writeStandard("BMET11", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_1].DataValue);
            this.writeStandard("BMET22", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.ReflectionTracking_Port_2].DataValue);
            this.writeStandard("BMET21", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ForwardPort_1Port_2].DataValue);
            this.writeStandard("BMET12", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.TransmissionTracking_ReversePort_2Port_1].DataValue);
            this.writeStandard("BMEP2L", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_2].DataValue);
            this.writeStandard("BMEP1L", B[AC_MiddleTierPublic.MTEnum.ErrorTerms.LoadMatch_Port_1].DataValue);
            // The adapter port is fixed here; this entry point takes no argument for choosing
            // another port.
            AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum adapterPort = AC_MiddleTierPublic.MTEnum.AdaptorPortSelEnum.Adaptor_Port_1;
            this.AdapterRemoval(A, B, C, adapterLength, adapterPort);
            // C is copied in only after AdapterRemoval has been given it, and copyOCXtoMT runs
            // last.
            this.copyTermsIn(C);
            this.copyOCXtoMT();
        }
    }
}
