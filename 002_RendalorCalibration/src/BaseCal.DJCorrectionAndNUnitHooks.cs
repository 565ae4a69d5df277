/*
 * Applies error correction to measured S-parameter data held in a keyed data store. DJCorrection
 * and its segment overload read the raw (R) and corrected (C) lists with DataListOut, load the
 * shared working fields Snnr/Snnc or Smnr/Smnc with the lists for the port or path being
 * corrected, dispatch on ErrorModel to a correction routine, and write the C lists back with
 * DataIn. Factory correction divides raw data by terms built from the binned magnitude and phase
 * functions in fc_smag/fc_sphase; DJFactoryCorrection_Pre fills the fc_et vectors that
 * DJFactoryCorrection_2 divides by, so Pre must run first with the same frequency list.
 * DJArbitraryImpedanceTransform renormalizes corrected 2-port data to per-port impedances, and the
 * remaining public methods are test hooks that load data files, build circuits and call the
 * embedding, star, spline and unwrap routines.
 */
using System;                              // Required for older .NET compilers
using System.Collections.Generic;          // Required for using Lists
using AC_MiddleTierPublic;                  // Required for OD_Port_Bit, CalType
using CenterSpace.NMath.Core;   // Required for the ComplexMatrix class
using CenterSpace.NMath.Analysis;           // Used for the VNASOLT class

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base class for all calibration implementations
    /// </summary>
    /// <remarks>
    /// Everything that is calibration independent goes here.  Everything that is calibration dependent
    /// goes into CalxxYY.
    /// </remarks>
    /// 
    public partial class BaseCal
    {
        ///<summary>For .S4P data, does 1-port, transmission and 2-port error correction as appropriate</summary>
        public void DJCorrection()
        {
            // The raw lists are assigned to the S fields first because every branch below takes
            // its inputs from these fields.
            S11r = DataListOut("S11R");//input measured data
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");

            // The C lists are loaded as the starting point for the corrected values; all four are
            // written back at the end, whichever branch ran.
            S11c = DataListOut("S11C");
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            // An ErrorModel that matches none of these branches performs no correction, and the C
            // lists are stored back exactly as they were loaded.
            if (ErrorModel == MTEnum.CalType.t1)
            {
                // Under t1, characterizing a single port uses one-port correction on that port
                // only; in every other case the full 12-term correction runs.
                switch (CharacterizeFlag)
                {
                    //DJ: Characterize attenuator
                    case CharacterizeEnum.CharacterizeP1:     // Port 1 characterization in progress
                        {
                            // Snnr/Snnc are the single working pair for one-port correction, so
                            // they are pointed at the port 1 lists just before the call that is
                            // given port number 1.
                            Snnr = S11r;
                            Snnc = S11c;
                            rf_1P_correction(1);              // 1 port error correction
                            break;
                        }

                    case CharacterizeEnum.CharacterizeP2:     //  Port 2 characterization in progress
                        {
                            // Same pattern for port 2: the working pair is reassigned to the S22
                            // lists and port number 2 is passed.
                            Snnr = S22r;
                            Snnc = S22c;
                            rf_1P_correction(2);              // 1 port error correction
                            break;
                        }

                    case CharacterizeEnum.NoCharacterize:      // No Attenuator characterization in progress
                    default:
                        {
                            // The 12-term path sets no working fields here; it is called with no
                            // arguments.
                            rf_12_term_correction();          // Full 2 port error correction
                            break;
                        }
                }
            }
            //main calibration mode
            else if (ErrorModel == MTEnum.CalType.t7)
            {
                // t7 corrects only the port named by CalPort; if CalPort equals neither port1 nor
                // port2, nothing is corrected.
                if (CalPort.IsEqual(MTEnum.CalPortBit.port1))
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1);
                }
                else if (CalPort.IsEqual(MTEnum.CalPortBit.port2))
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2);
                }
            }

            else if (ErrorModel == MTEnum.CalType.t9)
            {
                // t9 corrects both ports in turn. The port 2 assignments overwrite Snnr/Snnc, so
                // the port 1 call must finish before they are reloaded.
                Snnr = S11r;
                Snnc = S11c;
                rf_1P_correction(1);

                Snnr = S22r;
                Snnc = S22c;
                rf_1P_correction(2);

            }

            else if (ErrorModel == MTEnum.CalType.tTransFreq21)
            {
                // Transmission correction uses the separate Smnr/Smnc pair, loaded here with the
                // forward S21 lists.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq21);
            }

            else if (ErrorModel == MTEnum.CalType.tTransFreq12)
            {
                // Reverse transmission loads the S12 lists into the same pair and passes
                // tTransFreq12.
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq12);
            }

            else if (ErrorModel == MTEnum.CalType.tResponse21)
            {
                // Response correction needs both pairs loaded before the single call: the
                // reflection pair from port 1 (S11) and the transmission pair from the forward
                // path (S21).
                Snnr = S11r;
                Snnc = S11c;
                Smnr = S21r;        // Port 2 measured s parameter 
                Smnc = S21c;        // Port 2 corrected s parameter   
                rf_1P2P_correction(MTEnum.CalType.tResponse21);
            }

            else if (ErrorModel == MTEnum.CalType.tResponse12)
            {
                // The reverse response uses port 2 reflection (S22) and the reverse path (S12).
                Snnr = S22r;
                Snnc = S22c;

                Smnr = S12r;        // Port 2 measured s parameter 
                Smnc = S12c;        // Port 2 corrected s parameter   
                rf_1P2P_correction(MTEnum.CalType.tResponse12);
            }

            else if (ErrorModel == MTEnum.CalType.t16term)
            {
                // t16term runs transmission correction twice, forward and then reverse, reusing
                // Smnr/Smnc between the calls; it corrects no reflection terms.
                Smnr = S21r;
                Smnc = S21c;

                rf_TransFreq_correction(MTEnum.CalType.tTransFreq21);

                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq12);
            }
            else if (ErrorModel == MTEnum.CalType.tFreqResponse)
            {
                // Frequency-response mode uses rf_1P_ResponseCorrection on the CalPort port only,
                // with the same port selection as t7.
                if (CalPort.IsEqual(MTEnum.CalPortBit.port1))
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_ResponseCorrection(1);
                }

                else if (CalPort.IsEqual(MTEnum.CalPortBit.port2))
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_ResponseCorrection(2);
                }
            }
            else if (ErrorModel == MTEnum.CalType.tFreqResponse2P)
            {
                // The two-port form applies response correction to port 1 and then port 2,
                // reloading the working pair in between.
                Snnr = S11r;
                Snnc = S11c;
                rf_1P_ResponseCorrection(1);

                Snnr = S22r;
                Snnc = S22c;
                rf_1P_ResponseCorrection(2);
            }

            // Results reach the store only through these calls; every branch, including the
            // no-match case, ends here.
            DataIn("S11C", S11c);
            DataIn("S12C", S12c);
            DataIn("S21C", S21c);
            DataIn("S22C", S22c);
        }

        /// <summary>
        /// Arbitrary impedance transformation
        /// </summary>
        /// <remarks>
        /// This code is for 2-port devices only.
        /// </remarks>
        public void DJArbitraryImpedanceTransform(int srtindex, int npoints)
        {
            // Any exception inside the try, for example an index past the end of the S lists, is
            // replaced by a CalException, and the inner exception is not kept.
            try
            {
                // endindex is exclusive. For srtindex 10 and npoints 5, points 10 through 14 are
                // processed.
                int endindex = srtindex + npoints;

                //DJ: only 2-port functionality thus far
                int dim = this.NPorts;

                // The matrices are sized from NPorts, but only the 2×2 block is filled and used
                // below.
                DoubleComplexMatrix I = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix tempOut = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix kplus = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix A = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix calMatrixOut = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix Gprime = new DoubleComplexMatrix(dim, dim);
                DoubleComplexMatrix GprimeScaled = new DoubleComplexMatrix(dim, dim);

                I[0, 0] = 1;
                I[1, 1] = 1;

                //set the reference impedance for the transformation
                DoubleComplex Zref = new DoubleComplex(RefImpedance, RefReactance);

                // Each point is transformed independently. The reference impedance Zref combines
                // RefImpedance as the real part with RefReactance as the imaginary part.
                for (int i = srtindex; i < endindex; i++)
                {
                    // Only a 2-port setup is transformed; for other port counts the loop still
                    // runs and writes the lists back unchanged.
                    if (dim == 2)
                    {
                        // tempOut holds the corrected S matrix at point i, referenced to Zref.
                        tempOut[0, 0] = S11c[i];
                        tempOut[0, 1] = S12c[i];
                        tempOut[1, 0] = S21c[i];
                        tempOut[1, 1] = S22c[i];

                        // The diagonal of kplus holds each port's reflection coefficient Γi = (Zi
                        // − Zref)/(Zi + Zref). For Zi = 75 and Zref = 50, Γ = 25/125 = 0.2; when
                        // Zi equals Zref, Γ is 0.
                        kplus[0, 0] = (m_ArbitraryImpedance[0] - Zref) / (m_ArbitraryImpedance[0] + Zref);
                        kplus[1, 1] = (m_ArbitraryImpedance[1] - Zref) / (m_ArbitraryImpedance[1] + Zref);

                        // The diagonal of A is sqrt(Re Zi / Re Zref)·2Zref/(Zi + Zref). For Zi =
                        // Zref = 50 this is 1·100/100 = 1, so A becomes the identity.
                        A[0, 0] = NMathFunctions.Sqrt(m_ArbitraryImpedance[0].Real / Zref.Real) * 2 * Zref
                                  / (m_ArbitraryImpedance[0] + Zref);
                        A[1, 1] = NMathFunctions.Sqrt(m_ArbitraryImpedance[1].Real / Zref.Real) * 2 * Zref
                                  / (m_ArbitraryImpedance[1] + Zref);

                        calMatrixOut = myMatrixInverse(A);
                        calMatrixOut = NMathFunctions.Product(calMatrixOut, tempOut - kplus);
                        Gprime = I - NMathFunctions.Product(kplus, tempOut);
                        GprimeScaled = NMathFunctions.Product(myMatrixInverse(Gprime), A);

                        calMatrixOut = NMathFunctions.Product(calMatrixOut, GprimeScaled);

                        // The double-precision result is narrowed to FloatComplex when it is
                        // stored back into the corrected lists.
                        S11c[i] = new FloatComplex(calMatrixOut[0, 0].Real, calMatrixOut[0, 0].Imag);
                        S12c[i] = new FloatComplex(calMatrixOut[0, 1].Real, calMatrixOut[0, 1].Imag);
                        S21c[i] = new FloatComplex(calMatrixOut[1, 0].Real, calMatrixOut[1, 0].Imag);
                        S22c[i] = new FloatComplex(calMatrixOut[1, 1].Real, calMatrixOut[1, 1].Imag);
                    }

                    // The write-back sits inside the point loop, so all four lists are stored once
                    // per point; the state after the loop is the same as a single store at the
                    // end.
                    DataIn("S11C", S11c);
                    DataIn("S12C", S12c);
                    DataIn("S21C", S21c);
                    DataIn("S22C", S22c);
                }
            }
            catch
            {
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>For 2-port device, correct a single port in preparation for creating a combined 4-port device</summary>
        public void DJCorrection_1PQuad(int port)//DJ called twice just to correct one port at a time
        {
            // port selects one self-term (1 to 4); any other value does nothing. Each branch
            // points both the named field and the working pair Snnr/Snnc at the same list, and
            // writes back only that port's C list.
            if (port == 1)
            {
                Snnr = S11r = DataListOut("S11R");
                Snnc = S11c = DataListOut("S11C");
                rf_1P_correction(1);
                DataIn("S11C", S11c);
            }
            else if (port == 2)
            {
                Snnr = S22r = DataListOut("S22R");
                Snnc = S22c = DataListOut("S22C");
                rf_1P_correction(2);
                DataIn("S22C", S22c);
            }
            else if (port == 3)
            {
                // Ports 3 and 4 load the S33/S44 lists, which the 2-port path of DJCorrection
                // never touches.
                Snnr = S33r = DataListOut("S33R");//BALUN
                Snnc = S33c = DataListOut("S33C");
                rf_1P_correction(3);
                DataIn("S33C", S33c);
            }
            else if (port == 4)
            {
                Snnr = S44r = DataListOut("S44R");//BALUN
                Snnc = S44c = DataListOut("S44C");
                rf_1P_correction(4);
                DataIn("S44C", S44c);
            }

        }

        /// <summary>
        /// Corrects by dividing each raw S-parameter by the factory term in fc_et11/12/21/22. Those
        /// vectors are filled by DJFactoryCorrection_Pre and must have at least fc_freq.Count
        /// entries, so Pre must run first with the same list.
        /// </summary>
        public void DJFactoryCorrection_2(System.Collections.Generic.List<double> fc_freq)
        {
            //get measured data
            S11r = DataListOut("S11R");
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");

            //corrected data list - same size as measured list
            S11c = DataListOut("S11C");
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            // i indexes both fc_freq and the S lists, so every S list must hold at least
            // fc_freq.Count points. Points beyond that count are left as loaded.
            for (int i = 0; i < fc_freq.Count; i++)
            {
                S11c[i] = S11r[i] / fc_et11[i];
                S12c[i] = S12r[i] / fc_et12[i];
                S21c[i] = S21r[i] / fc_et21[i];
                S22c[i] = S22r[i] / fc_et22[i];
            }

            // All four corrected lists are stored after the loop finishes.
            DataIn("S11C", S11c);
            DataIn("S12C", S12c);
            DataIn("S21C", S21c);
            DataIn("S22C", S22c);

        }

        ///<summary>
        /// Class variable "fc_smag" already is correct dimensions and binned,
        /// now the sole purpose of this method is to chooses the correct vector to
        /// use in producing the correction vector as well as perform the actual correction
        /// </summary>
        public void DJFactoryCorrection_1(System.Collections.Generic.List<double> fc_freq)
        {

            // Evaluates the factory terms inline for each point instead of reading the fc_et
            // vectors that Pre would fill.
            S11r = DataListOut("S11R");//Measured List
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");

            S11c = DataListOut("S11C");//Corrected List
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            {
                // For each frequency, the loop picks a bin, evaluates magnitude and phase for the
                // four terms, builds each complex term, and divides the raw value by it.
                double outData, outData_Angle, testfreq;
                FloatComplex tempData, tempData_S12, tempData_S21, tempData_S22;
                for (int k = 0; k < fc_freq.Count; k++)
                {
                    // The frequency is shifted up by 0.001 before the bin is chosen, and the same
                    // shifted value is used for the function evaluation.
                    testfreq = fc_freq[k] + 0.001;
                    int loc_bin = getCajaBin(testfreq);
                    // Rows 0 to 3 of fc_smag/fc_sphase give the S11, S12, S21 and S22 terms, and
                    // the column is the bin. Each entry is cast to OneVariableFunction, so an
                    // entry of another type throws InvalidCastException.
                    outData = ((OneVariableFunction)fc_smag[0, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)fc_sphase[0, loc_bin]).Evaluate(testfreq);
                    // The magnitude and angle are narrowed to float before FromPolar builds the
                    // complex term.
                    tempData = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)fc_smag[1, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)fc_sphase[1, loc_bin]).Evaluate(testfreq);
                    tempData_S12 = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)fc_smag[2, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)fc_sphase[2, loc_bin]).Evaluate(testfreq);
                    tempData_S21 = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)fc_smag[3, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)fc_sphase[3, loc_bin]).Evaluate(testfreq);
                    tempData_S22 = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    // Each corrected value is the raw value divided by the evaluated term at the
                    // same index k.
                    S11c[k] = S11r[k] / tempData;
                    S12c[k] = S12r[k] / tempData_S12;
                    S21c[k] = S21r[k] / tempData_S21;
                    S22c[k] = S22r[k] / tempData_S22;
                }

            }

        }
        /// <summary>
        /// Precomputes the per-point factory terms. Each call replaces the fc_et vectors with new
        /// ones sized to fc_freq.Count, which DJFactoryCorrection_2 later divides by.
        /// </summary>
        public void DJFactoryCorrection_Pre(System.Collections.Generic.List<double> fc_freq)
        {

            fc_et11 = new FloatComplexVector(fc_freq.Count);//output to workingvector for next iteration
            fc_et12 = new FloatComplexVector(fc_freq.Count);//output to workingvector for next iteration
            fc_et21 = new FloatComplexVector(fc_freq.Count);//output to workingvector for next iteration
            fc_et22 = new FloatComplexVector(fc_freq.Count);//output to workingvector for next iteration

            {
                double outData, outData_Angle, testfreq;

                for (int i = 0; i < fc_freq.Count; i++)
                {
                    // The same 0.001 upward shift as in DJFactoryCorrection_1 is applied, so both
                    // methods evaluate at identical frequencies.
                    testfreq = fc_freq[i] + 0.001;

                    // The bin is chosen once per point and shared by all four magnitude/phase
                    // lookups at that point.
                    int loc_bin = getCajaBin(testfreq);
                    outData = ((OneVariableFunction)this.fc_smag[0, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)this.fc_sphase[0, loc_bin]).Evaluate(testfreq);
                    // The row order matches DJFactoryCorrection_1: row 0 feeds et11, row 1 et12,
                    // row 2 et21, row 3 et22.
                    fc_et11[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)this.fc_smag[1, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)this.fc_sphase[1, loc_bin]).Evaluate(testfreq);
                    fc_et12[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)this.fc_smag[2, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)this.fc_sphase[2, loc_bin]).Evaluate(testfreq);
                    fc_et21[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));

                    outData = ((OneVariableFunction)this.fc_smag[3, loc_bin]).Evaluate(testfreq);
                    outData_Angle = ((OneVariableFunction)this.fc_sphase[3, loc_bin]).Evaluate(testfreq);
                    fc_et22[i] = FloatComplex.FromPolar(Convert.ToSingle(outData), Convert.ToSingle(outData_Angle));
                }

            }

        }

        /// <summary>
        /// Error-correct a given segment of the measured 2-port data
        /// </summary>
        /// <param name="srtindex">First point of the segment</param>
        /// <param name="npoints">Number of points in the segment</param>
        public void DJCorrection(int srtindex, int npoints)
        {
            // This segment form loads the same lists as the full-sweep DJCorrection and forwards
            // srtindex/npoints to each routine.
            S11r = DataListOut("S11R");
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");

            S11c = DataListOut("S11C");
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            // This chain has no tFreqResponse or tFreqResponse2P branch, so those models perform
            // no correction in the segment form.
            if (ErrorModel == MTEnum.CalType.t1)
            {
                switch (CharacterizeFlag)
                {
                    //DJ: Characterize attenuator
                    case CharacterizeEnum.CharacterizeP1:     // Port 1 characterization in progress
                        {
                            Snnr = S11r;
                            Snnc = S11c;
                            // Port 1 one-port correction is limited to the segment.
                            rf_1P_correction(1, srtindex, npoints);              // 1 port error correction
                            break;
                        }

                    case CharacterizeEnum.CharacterizeP2:     //  Port 2 characterization in progress
                        {
                            Snnr = S22r;
                            Snnc = S22c;
                            rf_1P_correction(2, srtindex, npoints);              // 1 port error correction
                            break;
                        }

                    case CharacterizeEnum.NoCharacterize:      // No Attenuator characterization in progress
                    default:
                        {
                            // The 12-term correction receives the same segment bounds.
                            rf_12_term_correction(srtindex, npoints);          // Full 2 port error correction
                            break;
                        }
                }
            }
            //main calibration mode
            else if (ErrorModel == MTEnum.CalType.t7)
            {
                // Port selection by CalPort is the same as in the full-sweep t7 branch.
                if (CalPort.IsEqual(MTEnum.CalPortBit.port1))
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, srtindex, npoints);
                }
                else if (CalPort.IsEqual(MTEnum.CalPortBit.port2))
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, srtindex, npoints);
                }
            }

            else if (ErrorModel == MTEnum.CalType.t9)
            {
                // Both ports are corrected over the same segment. Snnr/Snnc are reloaded between
                // the two calls.
                Snnr = S11r;
                Snnc = S11c;
                rf_1P_correction(1, srtindex, npoints);

                Snnr = S22r;
                Snnc = S22c;
                rf_1P_correction(2, srtindex, npoints);

            }

            else if (ErrorModel == MTEnum.CalType.tTransFreq21)
            {
                // The forward transmission path is corrected for the segment only.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq21, srtindex, npoints);
            }

            else if (ErrorModel == MTEnum.CalType.tTransFreq12)
            {
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq12, srtindex, npoints);
            }

            else if (ErrorModel == MTEnum.CalType.tResponse21)
            {
                // Both pairs are loaded before the segment response call, as in the full-sweep
                // form.
                Snnr = S11r;
                Snnc = S11c;
                Smnr = S21r;        // Port 2 measured s parameter 
                Smnc = S21c;        // Port 2 corrected s parameter   
                rf_1P2P_correction(MTEnum.CalType.tResponse21, srtindex, npoints);
            }

            else if (ErrorModel == MTEnum.CalType.tResponse12)
            {
                Snnr = S22r;
                Snnc = S22c;

                Smnr = S12r;        // Port 2 measured s parameter 
                Smnc = S12c;        // Port 2 corrected s parameter   
                rf_1P2P_correction(MTEnum.CalType.tResponse12, srtindex, npoints);
            }

            else if (ErrorModel == MTEnum.CalType.t16term)
            {
                // Forward and then reverse transmission correction run over the same segment.
                Smnr = S21r;
                Smnc = S21c;

                rf_TransFreq_correction(MTEnum.CalType.tTransFreq21, srtindex, npoints);

                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.tTransFreq12, srtindex, npoints);
            }

            // All four C lists are written back; points outside the segment keep the values they
            // were loaded with.
            DataIn("S11C", S11c);
            DataIn("S12C", S12c);
            DataIn("S21C", S21c);
            DataIn("S22C", S22c);
        }

        ///<summary>Use for unit testing only</summary>
        ///<remarks>
        ///Loads the three 4-port data files, performs the star operation
        ///and writes the result
        ///</remarks>
        public void _nUnit_4_filenames(string SA_str, string SB_str, string SC_str,
            MTEnum.CalPortBit myEDEPort, bool invA, bool invB)
        {
            // The three 4-port data sets are loaded from separate files.
            MTS4PData SA = new MTS4PData(SA_str);
            MTS4PData SB = new MTS4PData(SB_str);
            MTS4PData SC = new MTS4PData(SC_str);

            // init_EDE_Quad must run before star4, which then combines the data; invA and invB are
            // passed straight through as the inversion flags.
            init_EDE_Quad(SA, SB, SC, myEDEPort);//some overhead is taken for initialization of EDE components
            star4(invA, invB);
            // SC is written to a fixed folder.
            write4("C:\\DJData\\", SC); //write function inputs 1 .s4p{7p} file

        }

        ///<summary>Use for unit testing only</summary>
        ///<remarks>
        ///Interpolates the S21 data of a 2-port file onto the current frequency list
        ///</remarks>
        public void _nUnit_SplineTest(string SA_str)
        {
            // The S21 values and frequencies are copied into new lists before interpolation.
            MTS2PData SA = new MTS2PData(SA_str);
            List<FloatComplex> srcData = new List<FloatComplex>(SA.S21);
            List<double> srcFreq = new List<double>(SA.FreqList);
            // The capacity argument alone leaves the list empty, so the loop below adds Freq.Count
            // zero entries to give it one entry per target frequency.
            List<FloatComplex> destData = new List<FloatComplex>(Freq.Count);

            for (int k = 0; k < Freq.Count; k++)
            {
                destData.Add(new FloatComplex(0f, 0f));
            }

            List<double> destFreq = new List<double>(Freq);
            // The source frequency/data pair is interpolated onto a copy of the current frequency
            // list, and the result is written under the name SplineTest.
            interpSpline(srcFreq, destFreq, srcData, destData);
            writeStandard("SplineTest", destData);
        }

        ///<summary>Use for unit testing only</summary>
        ///<remarks>
        ///Loads raw and corrected S parameters of a 2-port file into the given dictionary
        ///</remarks>
        public void _nUnitLoadRawDUT_2P(string SA_str, Dictionary<string, List<FloatComplex>> spdata)
        {
            // The dictionary is cleared first, so the Add calls below do not fail on keys left
            // from an earlier call.
            spdata.Clear();
            MTS2PData SA = new MTS2PData(SA_str);

            // Each R entry stores SA's list directly. The matching C entry is a new list copied
            // from it, so writing into a C list does not alter the R list object.
            spdata.Add("S11R", SA.S11);
            List<FloatComplex> s11c = new List<FloatComplex>(SA.S11);
            spdata.Add("S11C", s11c);

            spdata.Add("S21R", SA.S21);
            List<FloatComplex> s21c = new List<FloatComplex>(SA.S21);
            spdata.Add("S21C", s21c);

            spdata.Add("S12R", SA.S12);
            List<FloatComplex> s12c = new List<FloatComplex>(SA.S12);
            spdata.Add("S12C", s12c);

            spdata.Add("S22R", SA.S22);
            List<FloatComplex> s22c = new List<FloatComplex>(SA.S22);
            spdata.Add("S22C", s22c);
        }

        ///<summary>Use for unit testing only</summary>
        public void _nUnitLoadFreq_2P(string SA_str, out List<double> freqlist)
        {
            // freqlist is a new list copied from the file's frequencies.
            MTS2PData SA = new MTS2PData(SA_str);
            freqlist = new List<double>(SA.FreqList);
        }

        ///<summary>Use for unit testing only</summary>
        ///<remarks>
        ///Loads a 4-port data file, creates the given circuit and performs the star operation
        ///</remarks>
        public void _nUnit_4_circuit(string SA_str, MTEnum.CircuitType myCircuit,
            MTEnum.CalPortBit myEDEPort, bool invA, bool invB)
        {
            // All three data sets are loaded from the same file. SB is passed to the circuit
            // factory.
            MTS4PData SA = new MTS4PData(SA_str);
            MTS4PData SB = new MTS4PData(SA_str);
            MTS4PData SC = new MTS4PData(SA_str);
            // ckt stays null when myCircuit is not one of the five types below, and the
            // createCircuit call then throws a NullReferenceException.
            CalCircuitModel ckt = null;
            CalCircuitFactory cktFact = new CalCircuitFactory();

            if (myCircuit == MTEnum.CircuitType.BALUN2)
                ckt = cktFact.orderCircuit(MTEnum.CircuitType.BALUN2, SB, myEDEPort);
            else if (myCircuit == MTEnum.CircuitType.MICROSTRIP2)
            {
                ckt = cktFact.orderCircuit(MTEnum.CircuitType.MICROSTRIP2, SB, myEDEPort);
                // Each circuit type sets only its own parameters before createCircuit; the numbers
                // are fixed test inputs.
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.K, 1e-10);
            }
            else if (myCircuit == MTEnum.CircuitType.MULTIDUT2)
            {
                ckt = cktFact.orderCircuit(MTEnum.CircuitType.MULTIDUT2, SB, myEDEPort);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.Z0, 50.0);
            }
            else if (myCircuit == MTEnum.CircuitType.FlexDUT2)
            {
                ckt = cktFact.orderCircuit(MTEnum.CircuitType.FlexDUT2, SB, myEDEPort);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.C, 1e-10);
            }
            else if (myCircuit == MTEnum.CircuitType.Microstrip4)
            {
                // Microstrip4 takes seven GW_ parameters, all of which are set before the circuit
                // is created.
                ckt = cktFact.orderCircuit(MTEnum.CircuitType.Microstrip4, SB, myEDEPort);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_CORNERFR, 100.0);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_LOWFR, 25.0);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_HIGHVAL, 0.01);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_MIDVAL, 0.1);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_LOWVAL, 0.01);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_MIDVALPOWER, 2.0);
                ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.GW_LOWVALPOWER, 1.5);
            }

            // The circuit is built only after all its parameters are set.
            ckt.createCircuit();

            // As in _nUnit_4_filenames: initialize, run star4 with the two flags, then write SC to
            // the fixed folder.
            init_EDE_Quad(SA, SB, SC, myEDEPort);//some overhead is taken for initialization of EDE components
            star4(invA, invB);
            write4("C:\\DJData\\", SC); //write function inputs 1 .s4p{7p} file

        }

        ///<summary>Use for unit testing only</summary>
        ///<remarks>
        ///Creates the given circuit over the current frequency list and embeds it on port 1
        ///</remarks>
        public void _nUnit_2_4_circuit(MTEnum.CircuitType myCircuit)
        {
            // The 2-port container is built over m_Freq, so the circuit covers the current
            // frequency list.
            MTS2PData hz2p = new MTS2PData(m_Freq);
            CalCircuitModel ckt = null;
            CalCircuitFactory cktFact = new CalCircuitFactory();

            // The two-argument orderCircuit is used, and C and K are set whatever myCircuit is.
            ckt = cktFact.orderCircuit(myCircuit, hz2p);
            ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.C, 5e-12);
            ckt.SetParameter((MTEnum.CircuitParam)CalCircuitModel.ParameterID.K, 5e-09);

            ckt.createCircuit();

            MTEnum.CalPortBit myCalPort = MTEnum.CalPortBit.port1;
            // The created network is embedded on port 1 using calibration type t4PT2toT1_2.
            PerformEmbedDeembed(MTEnum.EmbedType.EmbedPort1, MTEnum.CalType.t4PT2toT1_2, myCalPort, hz2p);

        }

        /// <summary>
        /// This function performs all common port connection functionality required for the 7pt network
        /// (see EDE p38 InitQuad)
        /// </summary>
        private void _nUnit_init_Quad_SP(MTEnum.CalPortBit thisPort)
        {
            //1->2
            //1->3
            //1->4
            //2->3
            //2->4
            //3->4

            if (thisPort == (MTEnum.CalPortBit.port1 | MTEnum.CalPortBit.port2))
            {
                // thisPort is compared with the OR of two port bits. The lower-numbered port
                // becomes x and the higher becomes y; for example, port2|port4 maps Sxy to S24 and
                // Syx to S42. Any other value, including a single port bit, leaves all eight
                // fields as they were.
                Sxxr = S11r;                          // 1
                Sxyr = S12r;                        // -> 2
                Syxr = S21r;                        // <- 2
                Syyr = S22r;                          // 2

                // The corrected fields follow the same port mapping as the raw ones.
                Sxxc = S11c;                          // 1
                Sxyc = S12c;                        // -> 2
                Syxc = S21c;                        // <- 2
                Syyc = S22c;                          // 2
            }
            else if (thisPort == (MTEnum.CalPortBit.port1 | MTEnum.CalPortBit.port3))
            {
                Sxxr = S11r;
                Sxyr = S13r;
                Syxr = S31r;
                Syyr = S33r;

                Sxxc = S11c;
                Sxyc = S13c;
                Syxc = S31c;
                Syyc = S33c;
            }
            else if (thisPort == (MTEnum.CalPortBit.port1 | MTEnum.CalPortBit.port4))
            {
                Sxxr = S11r;
                Sxyr = S14r;
                Syxr = S41r;
                Syyr = S44r;

                Sxxc = S11c;
                Sxyc = S14c;
                Syxc = S41c;
                Syyc = S44c;
            }
            else if (thisPort == (MTEnum.CalPortBit.port2 | MTEnum.CalPortBit.port3))
            {
                Sxxr = S22r;
                Sxyr = S23r;
                Syxr = S32r;
                Syyr = S33r;

                Sxxc = S22c;
                Sxyc = S23c;
                Syxc = S32c;
                Syyc = S33c;
            }
            else if (thisPort == (MTEnum.CalPortBit.port2 | MTEnum.CalPortBit.port4))
            {
                Sxxr = S22r;
                Sxyr = S24r;
                Syxr = S42r;
                Syyr = S44r;

                Sxxc = S22c;
                Sxyc = S24c;
                Syxc = S42c;
                Syyc = S44c;
            }
            else if (thisPort == (MTEnum.CalPortBit.port3 | MTEnum.CalPortBit.port4))
            {
                Sxxr = S33r;
                Sxyr = S34r;
                Syxr = S43r;
                Syyr = S44r;

                Sxxc = S33c;
                Sxyc = S34c;
                Syxc = S43c;
                Syyc = S44c;
            }

        }

        ///<summary>Use for unit testing only</summary>
        public void _nUnit_TypeG()
        {
            // Builds a fixed 2×2 complex matrix and passes it to eigSQRT. Msqrt receives the out
            // result, which is not used further.
            FloatComplexMatrix M = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix Msqrt = new FloatComplexMatrix(2, 2);

            M[0, 0] = 5;
            M[0, 1] = new FloatComplex(0.1, 1);
            M[1, 0] = 10;
            M[1, 1] = new FloatComplex(-0.06, 0);

            eigSQRT(M, out Msqrt);
        }

        ///<summary>Use for unit testing only</summary>
        public void _nUnit_TypeG_2(string SA_str)
        {
            // meas, dut and dummy4 are all loaded from the same file before network extraction.
            MTS4PData meas = new MTS4PData(SA_str);
            MTS4PData dut = new MTS4PData(SA_str);
            MTS4PData dummy4 = new MTS4PData(SA_str);

            NetworkExtraction_TypeG(meas, dut, dummy4);
            // meas is written to the fixed folder with write4, and dut with write4A under the name
            // resultsA.
            write4("C:\\DJData\\", meas);
            write4A("resultsA", dut);
        }

        ///<summary>Use for unit testing only</summary>
        public void _test_Unwrap(string SA_str)
        {
            // Collects the phase angle of S41 at every point with Arg.
            MTS4PData A = new MTS4PData(SA_str);
            List<double> sinv21 = new List<double>();
            List<double> result = new List<double>();

            for (int k = 0; k < A.NumPoints; k++)
            {
                sinv21.Add(NMathFunctions.Arg(A.S41[k]));
            }

            // unwrap is applied three times with the argument pairs 0/20, 20/100 and 119/281. Each
            // call takes the previous result as its first argument and the original angles as its
            // second.
            result = unwrap(sinv21, sinv21, 0, 20);
            result = unwrap(result, sinv21, 20, 100);
            result = unwrap(result, sinv21, 119, 281);

            // The final unwrapped angles are written against the file's frequency list.
            writeStandard("unwrap1", A.FreqList, result);
        }
    }
}
