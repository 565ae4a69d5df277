using System;
using System.Collections.Generic;
using Rendalor.PostProcess;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Runtime.InteropServices;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Core calibration math class. Derived from the Charm architecture, this class
    /// performs the ACD calibration operations on data held in the RFCalCoefficientCollection
    /// structures for the Network, Source and Power corrections.
    /// Engine derived from CalMath.cpp in the Charm architecture.
    /// </summary>
    public partial class BaseCal
    {
    #region network extraction function next level down

        /// <summary>
        /// Network_Extraction routine  
        /// Convert from Adapter_Removal to network extraction  
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="myS2P1"></param>
        /// <param name="myS2P2"></param>
        private void NetworkExtractionP(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, IMTS2PData myS2P2)
        {
            // Extracts two networks from A and B. Each S21*S12 product is split into a root whose
            // sign is chosen against the phase expected from an electrical length, which is
            // estimated from the mean phase slope.
            List<double> Freqs = myS2P1.FreqList;
            int numFreqs = myS2P1.NumPoints;
            int numData = A.Count;

            double lineFreq;
            FloatComplex s11_1NE, s11_2NE, gg, hh;
            List<FloatComplex> s21_21;
            List<FloatComplex> s21_12;
            FloatComplex kk1, kk2;
            DoubleVector x = new DoubleVector(numFreqs);
            DoubleVector z = new DoubleVector(numFreqs);
            DoubleVector y = new DoubleVector(numFreqs);
            DoubleVector y2 = new DoubleVector(numFreqs);
            double DD1 = 0.0f;
            double DD2 = 0.0f;
            double DD3 = 0.0f;
            FloatComplex val;
            int test_val = 0;
            int i;

            s21_21 = new List<FloatComplex>(numFreqs);
            s21_12 = new List<FloatComplex>(numFreqs);

            int dummyAindx = 0;
            int dummyBindx = 0;
            for (i = 0; i < numFreqs; i++) //do in all order of freqs in data
            {
                lineFreq = myS2P1.FreqList[i];
                // A and B are looked up by frequency value, not by position, so each output point
                // i draws on matching entries in both.
                dummyAindx = myFindIndex(A.FrequencyList, lineFreq);
                dummyBindx = myFindIndex(B.FrequencyList, lineFreq);
                s11_1NE = getS11_1NE(A, B, dummyAindx, dummyBindx);
                myS2P1.S11[i] = s11_1NE;

                s11_2NE = getS11_2NE(A, B, dummyAindx, dummyBindx);
                myS2P2.S11[i] = s11_2NE;

                //calc s21, s12 from ADS1 & create a flat magnitude
                //(normalized s21, s12 from A&B's s21, s12)
                s21_21.Add(getS21_12_1NE(A, B, s11_1NE, dummyAindx, dummyBindx));
                y[i] = (double)NMathFunctions.Arg(s21_21[i]);
                s21_12.Add(getS21_12_2NE(A, B, s11_2NE, dummyAindx, dummyBindx));
                y2[i] = (double)NMathFunctions.Arg(s21_12[i]);

                //convert from vna2s2p file

                myS2P1.S21[i] = s21_21[i];
                // S21 temporarily holds the unsplit product and S12 holds 1. Both are overwritten
                // with plus or minus its root in the sign-selection loop below.
                myS2P1.S12[i] = 1.0f;

                myS2P2.S21[i] = s21_12[i];
                myS2P2.S12[i] = 1.0f;

                //calc s22, s11
                gg = getS22_1NE(A, B, s11_1NE, s21_21[i], dummyAindx, dummyBindx);
                myS2P1.S22[i] = gg;
                hh = getS22_2NE(A, B, s11_2NE, s21_12[i], dummyAindx, dummyBindx);
                myS2P2.S22[i] = hh;

                //convert data to length and mag format
                y[i] = (double)NMathFunctions.Arg(s21_21[i]);
                y2[i] = (double)NMathFunctions.Arg(s21_12[i]);
            }

            //calc median phase (symetric)
            //NMath function unwrap
            //use just phase of s21-1
            unwrap(y, out x);
            unwrap(y2, out z);

            new FloatComplexVector(numFreqs);
            FloatVector phase = new FloatVector(numFreqs);
            FloatVector meanArr = new FloatVector(numFreqs - 1);

            for (i = 0; i < numFreqs; i++)
            {
                float mgs21 = NMathFunctions.Abs(s21_21[i]);
                float mag_sqrt = Convert.ToSingle(Math.Sqrt(mgs21));
                // The product is later split into its square root, written to both S21 and S12.
                // Each side therefore carries half of the unwrapped phase.
                phase[i] = Convert.ToSingle(x[i] / 2.0f);

                //calc numGo
                if (i > 0)
                {
                    meanArr[i - 1] = phase[i] - phase[i - 1];
                }
            }//for
            // The mean of consecutive steps equals (phase[last] - phase[0]) / (numFreqs - 1).
            // meanArr has numFreqs - 1 entries and Freqs[1] is read below, so at least two
            // frequencies are needed.
            double mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

            // convert mean from rad
            double predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));

            // do points sort based on ambiguous results
            // if all ambiguous, alternating, or 1st ambiguity occurs above 1000 MHz
            // then use neg sqrt and mult by -1
            // if 1st ambiguity occurs at lower freq then use pos sqrt and mult by -1

            for (i = 0; i < numFreqs; i++)
            {
                // compute sqrts then apply accumulated phase shift
                gg = NMathFunctions.Sqrt(s21_21[i]);
                // PhaseOut gives the phasor expected at this frequency for the estimated length.
                // kk1 and kk2 pair its real part with the minus and plus imaginary parts of the
                // principal root.
                val = PhaseOut(predLen, Freqs[i]);

                // reconstruct networks			
                kk1 = new FloatComplex(val.Real, -gg.Imag);
                kk2 = new FloatComplex(val.Real, gg.Imag);

                // get arg of phase shifted network and each sqrt
                DD1 = NMathFunctions.Arg(val);
                // Arg returns values in (-pi, pi]. Moving negative values up by 2pi puts DD1, DD2
                // and DD3 in [0, 2pi) before they are differenced.
                if (DD1 < 0)
                {
                    DD1 = DD1 + (2 * Constants.Math.Pi);
                }

                DD2 = NMathFunctions.Arg(kk1);
                if (DD2 < 0)
                {
                    DD2 = DD2 + (2 * Constants.Math.Pi);
                }

                DD3 = NMathFunctions.Arg(kk2);
                if (DD3 < 0)
                {
                    DD3 = DD3 + (2 * Constants.Math.Pi);
                }

                double dt1 = Math.Abs(DD1 - DD2);
                double dt2 = Math.Abs(DD1 - DD3);

                //set amb flag
                if ((Math.Abs(dt1 - dt2)) < .25)
                {
                    // ambiguous

                    // check if on line 1
                    if ((test_val == 0 && Math.Abs(predLen) < 0.05) && Freqs[i] < 1e9) // on the fly verification flag
                    {
                        test_val = 1;
                    }

                    // if on line 1 and after fist amb flag set
                    if (test_val == 1)
                    {
                        dt2 = dt2 + 0.25;
                    }
                    else if (test_val == 2)
                    {   // if on line 1 and after 2nd amb. flag set
                        dt1 = dt1 + 0.25;
                    }
                }//ambiguous

                //set amb flag
                if (dt1 < dt2)
                {
                    // negative phase solution

                    // set downstream network shift to (+arg + n*2pi)
                    test_val = 1;

                    myS2P1.S21[i] = gg;
                    myS2P1.S12[i] = gg;
                }
                else
                {
                    // positive phase solution
                    test_val = 2;

                    // set downstream network shift to (-arg + n*2pi)
                    myS2P1.S21[i] = -gg;
                    myS2P1.S12[i] = -gg;
                }

            }//for

            //network extraction for port 2.
            for (i = 0; i < numFreqs; i++)
            {
                float mgs_22 = NMathFunctions.Abs(s21_12[i]);
                float mag_sqrt_2 = Convert.ToSingle(Math.Sqrt(mgs_22));
                phase[i] = Convert.ToSingle(z[i] / 2.0f);

                //calc numGo
                if (i > 0)
                {
                    meanArr[i - 1] = phase[i] - phase[i - 1];
                }
            }//for

            //set AMB flag
            test_val = 0;

            mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

            // convert mean from rad
            predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));

            // do points sort based on ambiguous results
            // if all ambiguous, alternating, or 1st ambiguity occurs above 1000 MHz
            // then use neg sqrt and mult by -1
            // if 1st ambiguity occurs at lower freq then use pos sqrt and mult by -1

            for (i = 0; i < numFreqs; i++)
            {
                // compute sqrts then apply accumulated phase shift
                gg = NMathFunctions.Sqrt(s21_12[i]);
                val = PhaseOut(predLen, Freqs[i]);

                // reconstruct networks
                kk1 = new FloatComplex(val.Real, -gg.Imag);
                kk2 = new FloatComplex(val.Real, gg.Imag);

                //get arg of phase shifted network and each sqrt
                DD1 = NMathFunctions.Arg(val);
                if (DD1 < 0)
                {
                    DD1 = DD1 + (2 * Constants.Math.Pi);
                }

                DD2 = NMathFunctions.Arg(kk1);
                if (DD2 < 0)
                {
                    DD2 = DD2 + (2 * Constants.Math.Pi);
                }

                DD3 = NMathFunctions.Arg(kk2);
                if (DD3 < 0)
                {
                    DD3 = DD3 + (2 * Constants.Math.Pi);
                }

                double dt1 = Math.Abs(DD1 - DD2);
                double dt2 = Math.Abs(DD1 - DD3);

                //set amb flag
                if ((Math.Abs(dt1 - dt2)) < .25)
                {
                    // ambiguous

                    // check if at line predLen = 0	
                    if ((test_val == 0 && Math.Abs(predLen) < .05) && Freqs[i] < 1e9) // on the fly verification flag
                    {
                        test_val = 1;
                    }

                    // if on line 1 and after fist amb flag set
                    if (test_val == 1)
                    {
                        dt2 = dt2 + 0.25;
                    }
                    else if (test_val == 2)
                    {   // if on line 1 and after 2nd amb. flag set
                        dt1 = dt1 + 0.25;
                    }
                }//ambiguous

                //set ambiguous flag
                if (dt1 < dt2)
                {
                    // negative phase solution
                    // set downstream network shift to (+arg + n*2pi)
                    test_val = 1;

                    myS2P2.S21[i] = gg;
                    myS2P2.S12[i] = gg;
                }
                else
                {
                    // positive phase solution
                    test_val = 2;

                    // set downstream network shift to (-arg + n*2pi)
                    myS2P2.S21[i] = -gg;
                    myS2P2.S12[i] = -gg;
                }
            }//for
        }//NetworkExtraction

        /// <summary>
        /// TypeA network extraction is the same as TypeB except for the way S21 is computed. TypeB has the 
        /// correction term which attempts to factor out the S11 terms of the adapter left inside S21.
        /// This routine assumes the adapter is equal length and has no offset impedance or loss.
        /// </summary>
        /// <param name="A">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="B">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="myS2P1">OutPut cal port s2p reoriented from lsa54 format to normal(?) format</param>
        /// <param name="adapterLength">Adapter length to use in calculating the adapter removal correction</param>
        private void NetworkExtractionP_TypeA(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, double adapterLength, MTEnum.CalPortBit PortA, MTEnum.CalPortBit PortB)
        {
            // Splits the adapter's S21*S12 product into a root at every point. The sign is chosen
            // against the phase -2pi*f*delay expected for the estimated or supplied delay.
            try
            {
                List<double> Freqs = A.FrequencyList;
                int numFreqs = A.NumPoints;
                int numData = A.Count;

                DoubleVector y2 = new DoubleVector(numFreqs);

                double DD3 = 0.0f;

                List<FloatComplex> s11e = new List<FloatComplex>(numFreqs);
                List<FloatComplex> s22e = new List<FloatComplex>(numFreqs);

                List<FloatComplex> s12e_s21e = new List<FloatComplex>(numFreqs);
                List<FloatComplex> m11e = new List<FloatComplex>(numFreqs);

                for (int i = 0; i < numFreqs; i++) //do in all order of freqs in data
                {
                    s11e.Add(getS11Adapter_quad(A, B, i));
                    s22e.Add(getS22Adapter_quad(A, B, i));
                    // No frequency lookup happens here. A and B are passed the same index i, and
                    // the output row i follows A's own frequency list.
                    s12e_s21e.Add(getS21_12Adapter_quad(A, B, s11e[i], i));
                    y2[i] = (double)NMathFunctions.Arg(s12e_s21e[i]);
                }

                //convert data to length and mag format
                unwrap(y2, out DoubleVector x1);

                FloatComplexVector network = new FloatComplexVector(numFreqs);
                FloatVector phase = new FloatVector(numFreqs);
                FloatVector meanArr = new FloatVector(numFreqs - 1);

                for (int i = 0; i < numFreqs; i++)
                {
                    float mgs21 = NMathFunctions.Abs(s12e_s21e[i]);
                    float mag_sqrt = Convert.ToSingle(Math.Sqrt(mgs21));
                    phase[i] = Convert.ToSingle(x1[i] / 2.0f);

                    //calc numGo
                    if (i > 0)
                    {
                        meanArr[i - 1] = phase[i] - phase[i - 1];
                    }
                    network[i] = FloatComplex.FromPolar(mag_sqrt, phase[i]);
                }//for

                double mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

                // convert mean from rad
                double predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));

                // Only the size of the slope is kept, so the delay used below is never negative.
                if(predLen < 0.0)
                    predLen = -predLen;

                if (adapterLength > 0.0) // in most cases the auto-calc should work, but if the user wants to, the adapter value 
                    predLen = Light_Speed * adapterLength;

                // From here adapterLength holds predLen / Light_Speed, the delay multiplied by
                // 2pi*f below. A caller value above zero replaces the estimate from the phase
                // slope.
                adapterLength = predLen / Light_Speed;

                double c1 = 2.0 * Math.PI;


                for (int i = 0; i < numFreqs; i++)
                {
                    double summ1 = c1 * Freqs[i];
                    double subsum = -summ1 * adapterLength;

                    m11e.Add(NMathFunctions.Sqrt(s12e_s21e[i]));
                    DD3 = NMathFunctions.Arg(m11e[i]);
                    // C# % keeps the dividend's sign. For a non-negative difference the remainder
                    // lies in [0, 2pi), and mean lies in [-pi, pi). Example: delay 1e-9 at f 1e9
                    // gives subsum -2pi. DD3 of 0.3 gives remainder 0.3 and mean -2.84, so both
                    // negations below run and +sqrt is kept.
                    mean = (DD3 - subsum) % c1;

                    mean = mean - Math.PI;

                    if (mean > Math.PI / 2.0 || mean < (-Math.PI / 2.0))
                    {
                        //negative phase solution
                        m11e[i] = -m11e[i];
                    }
                    // This negation is unconditional. Combined with the conditional one, the
                    // stored root is +sqrt when mean lies outside +-pi/2 and -sqrt when it lies
                    // inside. With a non-negative remainder, a root within pi/2 of opposite the
                    // expected phase is flipped.
                    m11e[i] = -m11e[i];

                    // write into the 3rd t-cal files
                    myS2P1.S11[i] = s11e[i];
                    myS2P1.S22[i] = s22e[i];
                    myS2P1.S21[i] = m11e[i];
                    myS2P1.S12[i] = m11e[i];
                }
            }
            catch
            {
                // Any failure inside, including a list with fewer than two points, leaves the
                // method only as this CalException with a fixed message.
                throw new CalException("BaseCal.NE Type A Exception");
            }
        }

        /// <summary>
        /// Note: NMath handles the differences in MKL macros for us.
        /// This TypeB routine performs network extraction with corrections for the 
        /// adapter S-Parameters. The adapter is assumed to be in the 1st port only.
        /// Note: In MainFunctions methods, when labels are NE or ADS1, ADS2,
        /// they're meaningless.
        /// </summary>
        /// <param name="A">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="B">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="myS2P1">OutPut cal port s2p reoriented from lsa54 format to normal(?) format</param>
        /// <param name="adapterLength">Adapter length to use in calculating the adapter removal correction</param>
        private void NetworkExtractionP_TypeB(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, double adapterLength, MTEnum.CalPortBit PortA)
        {
            try
            {
                List<double> Freqs = A.FrequencyList;
                int numFreqs = A.NumPoints;
                int numData = A.Count;

                DoubleVector y2 = new DoubleVector(numFreqs);

                double DD3 = 0.0f;

                List<FloatComplex> s11e = new List<FloatComplex>(numFreqs);
                List<FloatComplex> s22e = new List<FloatComplex>(numFreqs);

                List<FloatComplex> s12e_s21e = new List<FloatComplex>(numFreqs);
                List<FloatComplex> m11e = new List<FloatComplex>(numFreqs);

                for (int i = 0; i < numFreqs; i++) //do in all order of freqs in data
                {
                    s11e.Add(getS11TypeB_quad(A, B, i));
                    s12e_s21e.Add(getS21_12TypeB_quad(A, B, s11e[i], i));
                    // S22 needs both S11 and the product, so this order of the three calls is
                    // fixed.
                    s22e.Add(getS22TypeB_quad(A, B, s11e[i], s12e_s21e[i], i));

                    //convert data to length and mag format
                    y2[i] = (double)NMathFunctions.Arg(s12e_s21e[i]);
                }//for

                //convert data to length and mag format
                unwrap(y2, out DoubleVector x1);

                FloatComplexVector network = new FloatComplexVector(numFreqs);
                FloatVector phase = new FloatVector(numFreqs);
                FloatVector meanArr = new FloatVector(numFreqs - 1);

                for (int i = 0; i < numFreqs; i++)
                {
                    float mgs21 = NMathFunctions.Abs(s12e_s21e[i]);
                    float mag_sqrt = Convert.ToSingle(Math.Sqrt(mgs21));
                    phase[i] = Convert.ToSingle(x1[i] / 2.0f);

                    //calc numGo
                    if (i > 0)
                    {
                        meanArr[i - 1] = phase[i] - phase[i - 1];
                    }
                    network[i] = FloatComplex.FromPolar(mag_sqrt, phase[i]);
                }//for

                double mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

                // convert mean from rad
                double predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));

                if(predLen < 0.0)
                    predLen = -predLen;

                if (adapterLength > 0.0)
                    predLen = Light_Speed * adapterLength;

                adapterLength = predLen / Light_Speed;

                double c1 = 2.0 * Math.PI;

                for (int i = 0; i < numFreqs; i++)
                {

                    double summ1 = c1 * Freqs[i];
                    double subsum = -summ1 * adapterLength;

                    m11e.Add(NMathFunctions.Sqrt(s12e_s21e[i]));
                    DD3 = NMathFunctions.Arg(m11e[i]);
                    mean = (DD3 - subsum) % c1;

                    mean = mean - Math.PI;

                    if (mean > Math.PI / 2.0 || mean < (-Math.PI / 2.0))
                    {
                        //negative phase solution
                        m11e[i] = -m11e[i];
                    }

                    m11e[i] = -m11e[i];

                    // write into the 3rd t-cal files
                    myS2P1.S11[i] = s11e[i];
                    myS2P1.S22[i] = s22e[i];
                    myS2P1.S21[i] = m11e[i];
                    myS2P1.S12[i] = m11e[i];
                }
            }
            catch
            {
                // Any failure inside leaves the method only as this CalException with a fixed
                // message.
                throw new CalException("BaseCal.NE Type B Exception");
            }
        }

        /// <summary>
        /// Note: NMath handles the differences in MKL macros for us.
        /// This TypeC routine performs network extraction with corrections for the 
        /// adapter S-Parameters. The adapter is assumed to be in the 1st port only.
        /// Note: In MainFunctions methods, when labels are NE or ADS1, ADS2,
        /// they're meaningless.
        /// </summary>
        /// <param name="A">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="B">input adapter removal structure clipped by power cal frequency</param>
        /// <param name="myS2P1">OutPut cal port s2p reoriented from lsa54 format to normal(?) format</param>
        /// <param name="myS2P2">OutPut cal port s2p reoriented from lsa54 format to normal(?) format</param>
        private void NetworkExtractionP_TypeC(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IMTS2PData myS2P1, IMTS2PData myS2P2, MTEnum.CalPortBit PortA, MTEnum.CalPortBit PortB)
        {
            try
            {
                List<double> Freqs = myS2P1.FreqList;
                int numFreqs = myS2P1.NumPoints;
                int numData = A.Count;

                double lineFreq;
                FloatComplex s11_1NE, s11_2NE, gg, hh;
                List<FloatComplex> s21_21;
                List<FloatComplex> s21_12;
                FloatComplex kk1, kk2;
                DoubleVector x = new DoubleVector(numFreqs);
                DoubleVector z = new DoubleVector(numFreqs);
                DoubleVector y = new DoubleVector(numFreqs);
                DoubleVector y2 = new DoubleVector(numFreqs);
                double DD1 = 0.0f;
                double DD2 = 0.0f;
                double DD3 = 0.0f;
                FloatComplex val;
                int test_val = 0;
                int i;

                s21_21 = new List<FloatComplex>(numFreqs);
                s21_12 = new List<FloatComplex>(numFreqs);

                for (i = 0; i < numFreqs; i++) //do in all order of freqs in data
                {
                    lineFreq = myS2P1.FreqList[i];
                    // Each output frequency is looked up in A and in B by value, so the two
                    // collections may list their points differently.
                    int dummyAindx = myFindIndex(A.FrequencyList, lineFreq);
                    int dummyBindx = myFindIndex(B.FrequencyList, lineFreq);
                    s11_1NE = getS11_1NE_quad(A, B, dummyAindx, dummyBindx);
                    myS2P1.S11[i] = s11_1NE;

                    s11_2NE = getS11_2NE_quad(A, B, dummyAindx, dummyBindx);
                    myS2P2.S11[i] = s11_2NE;

                    //calc s21, s12 from A & check against A's s21,s12 create a flat magnitude
                    s21_21.Add(getS21_12_1NE_quad(A, B, s11_1NE, dummyAindx, dummyBindx));
                    y[i] = (double)NMathFunctions.Arg(s21_21[i]);

                    s21_12.Add(getS21_12_2NE_quad(A, B, s11_2NE, dummyAindx, dummyBindx));
                    y2[i] = (double)NMathFunctions.Arg(s21_12[i]);

                    //convert from lsa54 data

                    myS2P1.S21[i] = s21_21[i];
                    // Placeholder values. S21 and S12 are both replaced with plus or minus the
                    // root in the sign loop that follows.
                    myS2P1.S12[i] = 1.0f;

                    myS2P2.S21[i] = s21_12[i];
                    myS2P2.S12[i] = 1.0f;

                    //calc s22, s11
                    gg = getS22_1NE_quad(A, B, s11_1NE, s21_21[i], dummyAindx, dummyBindx);
                    myS2P1.S22[i] = gg;

                    hh = getS22_2NE_quad(A, B, s11_2NE, s21_12[i], dummyAindx, dummyBindx);
                    myS2P2.S22[i] = hh;

                    //convert data to length and mag format
                    y[i] = (double)NMathFunctions.Arg(s21_21[i]);
                    y2[i] = (double)NMathFunctions.Arg(s21_12[i]);
                }

                //calc median phase (symetric)

                unwrap(y, out x);
                unwrap(y2, out z);

                FloatVector phase = new FloatVector(numFreqs);
                FloatVector meanArr = new FloatVector(numFreqs - 1);

                //converted so that i can use NMath & remove extraneous variables
                for (i = 0; i < numFreqs; i++)
                {
                    float mgs21 = NMathFunctions.Abs(s21_21[i]);
                    float mag_sqrt = Convert.ToSingle(Math.Sqrt(mgs21));
                    phase[i] = Convert.ToSingle(x[i] / 2.0f);

                    //calc numGo
                    if (i > 0)
                    {
                        meanArr[i - 1] = phase[i] - phase[i - 1];
                    }
                }//for
                double mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

                // convert mean from rad
                double predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));

                // do points sort based on ambiguous results
                // if all ambiguous, alternating, or 1st ambiguity occurs above 1000 MHz
                // then use neg sqrt and mult by -1
                // if 1st ambiguity occurs at lower freq then use pos sqrt and mult by -1

                for (i = 0; i < numFreqs; i++)
                {
                    // compute sqrts then apply accumulated phase shift
                    gg = NMathFunctions.Sqrt(s21_21[i]);
                    val = PhaseOut(predLen, Freqs[i]);

                    // reconstruct networks			
                    kk1 = new FloatComplex(val.Real, -gg.Imag);
                    kk2 = new FloatComplex(val.Real, gg.Imag);

                    // get arg of phase shifted network and each sqrt
                    DD1 = NMathFunctions.Arg(val);

                    if (DD1 < 0)
                    {
                        DD1 = DD1 + (2 * Constants.Math.Pi);
                    }

                    DD2 = NMathFunctions.Arg(kk1);
                    if (DD2 < 0)
                    {
                        DD2 = DD2 + (2 * Constants.Math.Pi);
                    }

                    DD3 = NMathFunctions.Arg(kk2);
                    if (DD3 < 0)
                    {
                        DD3 = DD3 + (2 * Constants.Math.Pi);
                    }

                    double dt1 = Math.Abs(DD1 - DD2);
                    double dt2 = Math.Abs(DD1 - DD3);

                    //set amb flag
                    if ((Math.Abs(dt1 - dt2)) < .25)
                    {
                        // ambiguous


                        // check if at line 1
                        if ((test_val == 0 && Math.Abs(predLen) < .05) && Freqs[i] < 1e9) // on the fly verification flag
                        {
                            test_val = 1;
                        }

                        // if on line 1 and after fist amb flag set
                        if (test_val == 1)
                        {
                            dt2 = dt2 + 0.25;
                        }
                        else if (test_val == 2)
                        {
                            dt1 = dt1 + 0.25;
                        }
                    }//ambiguous

                    //set amb flag
                    if (dt1 < dt2)
                    {   // NEGATIVE PHASE soln 

                        // set downstream network shift to (+arg + n*2pi)

                        test_val = 1;

                        myS2P1.S21[i] = gg;
                        myS2P1.S12[i] = gg;
                    }

                    else
                    {   // POSITIVE PHASE soln
                        test_val = 2;

                        // set downstream network shift to (-arg + n*2pi)

                        myS2P1.S21[i] = -gg;
                        myS2P1.S12[i] = -gg;

                    }//else

                }//for

                //network extraction for port 2.
                for (i = 0; i < numFreqs; i++)
                {
                    //converted so that i can use NMath & remove extraneous variables
                    float mgs_22 = NMathFunctions.Abs(s21_12[i]);
                    float mag_sqrt_2 = Convert.ToSingle(Math.Sqrt(mgs_22));
                    phase[i] = Convert.ToSingle(z[i] / 2.0f);

                    //calc numGo
                    if (i > 0)
                    {
                        meanArr[i - 1] = phase[i] - phase[i - 1];
                    }
                }//for

                //set AMB flag
                test_val = 0;

                mean = NMathFunctions.DoubleMeanFunction.Invoke(meanArr);

                // convert mean from rad
                predLen = Light_Speed * ((mean * 180.0f) / Constants.Math.Pi) / (360.0f * (Freqs[1] - Freqs[0]));


                // do points sort based on ambiguous results
                // if all ambiguous, alternating, or 1st ambiguity occurs above 1000 MHz
                // then use neg sqrt and mult by -1
                // if 1st ambiguity occurs at lower freq then use pos sqrt and mult by -1

                for (i = 0; i < numFreqs; i++)
                {
                    // compute sqrts then apply accumulated phase shift
                    gg = NMathFunctions.Sqrt(s21_12[i]);
                    val = PhaseOut(predLen, Freqs[i]);

                    // reconstruct networks
                    kk1 = new FloatComplex(val.Real, -gg.Imag);
                    kk2 = new FloatComplex(val.Real, gg.Imag);

                    //get arg of phase shifted network and each sqrt
                    DD1 = NMathFunctions.Arg(val);
                    if (DD1 < 0)
                    {
                        DD1 = DD1 + (2 * Constants.Math.Pi);
                    }

                    DD2 = NMathFunctions.Arg(kk1);
                    if (DD2 < 0)
                    {
                        DD2 = DD2 + (2 * Constants.Math.Pi);
                    }

                    DD3 = NMathFunctions.Arg(kk2);
                    if (DD3 < 0)
                    {
                        DD3 = DD3 + (2 * Constants.Math.Pi);
                    }

                    double dt1 = Math.Abs(DD1 - DD2);
                    double dt2 = Math.Abs(DD1 - DD3);

                    //set amb flag
                    if ((Math.Abs(dt1 - dt2)) < .25)
                    {
                        // ambiguous
                        // check if at line predLen = 0	
                        if ((test_val == 0 && Math.Abs(predLen) < .05) && Freqs[i] < 1.0e9) // on the fly verification flag
                        {
                            test_val = 1;
                        }

                        // if on line 1 and after fist amb flag set
                        if (test_val == 1)
                        {
                            dt2 = dt2 + 0.25;
                        }
                        else if (test_val == 2)
                        {	// if on line 1 and after 2nd amb. flag set
                            dt1 = dt1 + 0.25;
                        }
                    }//ambiguous

                    //set ambiguous flag
                    if (dt1 < dt2)
                    {   // NEGATIVE PHASE soln

                        // set downstream network shift to (+arg + n*2pi)


                        test_val = 1;

                        myS2P2.S21[i] = gg;
                        myS2P2.S12[i] = gg;

                    }//if

                    else
                    {   // POSITIVE PHASE soln

                        test_val = 2;

                        // set downstream network shift to (-arg + n*2pi)

                        myS2P2.S21[i] = -gg;
                        myS2P2.S12[i] = -gg;

                    }//else
                }//for
            }
            catch
            {
                throw new CalException("BaseCal.NE Type C Exception");
            }
        }//end NetworkExtractionP_TypeC

    #endregion

    #region SmartMask creation function

        /// <summary>
        /// CreateSmcInit
        /// </summary>
        /// <param name="mtTD"></param>
        /// <param name="myTrip"></param>
        /// <param name="myTrace"></param>
        /// <param name="mySparamType"></param>
        public void CreateSmcInit(ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, int myTrace, MTEnum.TDSparamType mySparamType)
        {
            try
            {
                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] FrequencyArray = new double[numPoints];

                for (int i = 0; i < numPoints; i++)
                {
                    // Entries are taken in FrequencyIndexes order, so the stored list follows the
                    // sweep's point order.
                    FrequencyArray[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }

                // The keys TDFREQ, TDBPWINDOW and TDROTFREQ plus the trace number are read back by
                // testForSmcFreqList and PerformSmcFirstPass. The prefixes must match on both
                // sides.
                NewDataIn(String.Concat("TDFREQ", myTrace), ref FrequencyArray);

                // The bandpass window here is always rectangular.
                MTEnum.TDWindowShapeEnum windowShape = MTEnum.TDWindowShapeEnum.kWindowRectangle;
                int length;
                List<double> win = new List<double>();
                myTD.calcBandPassWindowL(numPoints, windowShape, out length, win);
                NewDataIn(String.Concat("TDBPWINDOW", myTrace), win);

                //accounts for uniform in point and uniform in freq
                List<double> CalFreqList = new List<double>(numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    CalFreqList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                }

                // isUniform is refreshed only for phase-offset sweeps. Otherwise it keeps whatever
                // value it already had.
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.kSweepPhaseOffset)
                {
                    isUniform = testForUniformFreqList(CalFreqList);
                }

                // The list given to getAdjustedFrequency is the one stored as TDROTFREQ, so the
                // array copy must come after this call.
                getAdjustedFrequency(CalFreqList);
                double[] CalFreqArray = CalFreqList.ToArray();

                NewDataIn(String.Concat("TDROTFREQ", myTrace),ref CalFreqArray);

            }
            catch
            {
                throw new CalException("BaseCal.CreateSmcInit: Problem in cal class");
            }
        }

        /// <summary>
        /// testForSmcFreqList
        /// </summary>
        /// <param name="myTrace"></param>
        /// <returns></returns>
        public Boolean testForSmcFreqList(int myTrace)
        {
            try
            {
                Boolean tf = true;
                int NumPoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] FreqListDBL = new double[NumPoints];
                double[] sum = new double[2];
                double aveStep, maxOk;

                // The stored array is read with the current sweep's NumPoints. Both must describe
                // the same number of points.
                FreqListDBL = DataOutDBL("TDFREQ" + myTrace);

                // With fewer than two points there is no step to check, and the list is reported
                // as not uniform.
                if (NumPoints >= 2)
                {
                    sum[0] = FreqListDBL[0];
                    sum[1] = FreqListDBL[NumPoints - 1];
                    // The average step comes from the end points only, and the tolerance is 2% of
                    // it. Example: 101 points from 1e9 to 2e9 give a step of 1e7 and a limit of
                    // 2e5, so one step of 1.03e7 fails the test.
                    aveStep = (sum[1] - sum[0]) / (NumPoints - 1);
                    //higher error tolerence for based on higher freq
                    maxOk = 0.02 * aveStep; //your .02 comes from D93-B195
                    for (int i = 0; i < NumPoints - 1; i++)
                    {
                        double step = FreqListDBL[i + 1] - FreqListDBL[i];
                        if (Math.Abs(step - aveStep) > maxOk)
                        {
                            tf = false;
                            break;
                        }
                    }
                }
                else
                {
                    tf = false;
                }
                return tf;
            }
            catch
            {
                throw new CalException("BaseCal.testForSmcFreqList: Problem in cal class");
            }
        }

        /// <summary>
        /// PerformSmcFirstPass
        /// </summary>
        /// <param name="mtTD"></param>
        /// <param name="myTrip"></param>
        /// <param name="myTrace"></param>
        /// <param name="myInBuffer"></param>
        /// <param name="mySmcCheckOutBuffer"></param>
        public void PerformSmcFirstPass(ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<float> mySmcCheckOutBuffer)
        {
            try
            {
                MTEnum.TDSparamType spType = checkSPType(myTrace);

                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                int length;
                DoubleComplexVector impulse;

                //SMCs contain nans - test for this here an correct after checking the value!
                DoubleComplexVector inputBuff = new DoubleComplexVector(numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    // NaN points are replaced by 1+0j before the transform, so no NaN enters the
                    // impulse calculation.
                    if (float.IsNaN(myInBuffer[i].Real) || float.IsNaN(myInBuffer[i].Imag))
                    {
                        inputBuff[i] = new DoubleComplex(1f, 0f);
                    }
                    else
                    {
                        inputBuff[i] = (DoubleComplex)myInBuffer[i];
                    }
                }

                double start = mtTD.RangeSetup.Start;
                double stop = mtTD.RangeSetup.Stop;
                DoubleVector bpWindow = DataOutDV("TDBPWINDOW" + myTrace);

                // Calc td data and return via reference
                IReferencePlane calstd = channelAccessPoint.ReferencePlane;
                MTEnum.LineType line_type = calstd.LineType;

                // 3.5 mm and 2.4 mm connectors, and phase-offset sweeps whose list is not uniform,
                // take the dispersive path with the adjusted TDROTFREQ list. All other cases use
                // the plain TDFREQ list.
                if (line_type == MTEnum.LineType.k3_5mmConnector || line_type == MTEnum.LineType.k2_4mmConnector 
                    || (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.kSweepPhaseOffset && !m_isUniform))
                {
                    // un-uniform freq list
                    double[] calFreqList = new double[numPoints];
                    calFreqList = DataOutDBL("TDROTFREQ" + myTrace);
                    myTD.calcBandPassDisp(numPoints, spType, myTrip, ref calFreqList, inputBuff, start, 
                        stop, ref bpWindow, out length, out impulse);
                }
                else
                {
                    // uniform freq list
                    double[] calFreqList = new double[numPoints];
                    calFreqList = DataOutDBL("TDFREQ" + myTrace);
                    myTD.calcBandPass(numPoints, spType, myTrip, ref calFreqList, inputBuff, start, 
                        stop, ref bpWindow, out length, out impulse);
                }


                // convert to output format
                for (int i = 0; i < numPoints - 1; i++)
                {
                    // 10*log10(re^2 + im^2) equals 20*log10|impulse|. Example: magnitude 0.1 gives
                    // -20 dB.
                    float mag1 = (float)(10 * NMathFunctions.Log10((impulse[i].Real * impulse[i].Real) + (impulse[i].Imag * impulse[i].Imag)));
                    mySmcCheckOutBuffer.Add(mag1);
                }
                // Index numPoints - 2 assumes the buffer was empty on entry and that numPoints is
                // at least 2.
                mySmcCheckOutBuffer.Add(mySmcCheckOutBuffer[numPoints - 2]);
            }
            catch
            {
                throw new CalException("BaseCal.PerformSmcFirstPass: Problem in cal class");
            }
        }//PerformSmcFirstPass

    #endregion

        /// <summary>
        /// ref doubles to vector params'
        /// </summary>
        /// <param name="passed"></param>
        /// <returns></returns>
        internal DoubleVector RefToVector(ref double passed)
        {
            // Wraps the single value in a one-element vector. The ref parameter is only read.
            return new DoubleVector(new List<double>() { passed });
        }

        /// <summary>
        /// double[] to vector params'
        /// </summary>
        /// <param name="passed"></param>
        /// <returns></returns>
        internal DoubleVector ArrayToVector(double[] passed)
        {
            // The vector is built from the whole array, so its length equals passed.Length.
            return new DoubleVector(passed);
        }

    }//BaseCal
}
