/*
 * Builds two-port S-parameters at every frequency point for lumped resistor, inductor and
 * capacitor networks of the type given at construction. The constructor stores the type, allocates
 * the frequency and four S-parameter vectors, and registers them with default component values in
 * m_HashTable. SetParameter overwrites those values. createCircuit reads them back once, computes
 * S11, S12, S21 and S22 point by point from m_Freq, then calls setS2P. Because the table holds the
 * same vector objects the model writes into, its S11 to S22 entries show the results of the last
 * createCircuit.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    //
    // RLC model object
    [Serializable]
    class RLC_Model : CalCircuitModel
    {
        // Constructor
        public RLC_Model(int nPoints, AC_MiddleTierPublic.MTEnum.CircuitType myType)
        {
            // createCircuit switches on this value at every point, so it decides which formulas
            // run.
            m_circuitType = myType;
            // Initalize the hash table.
            m_HashTable.Clear();

            m_NumberPoints = nPoints;
            // createCircuit reads m_Freq, not m_FreqAdj, so m_Freq must be filled before that
            // call.
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_S11 = new FloatComplexVector(nPoints);
            m_S12 = new FloatComplexVector(nPoints);
            m_S21 = new FloatComplexVector(nPoints);
            m_S22 = new FloatComplexVector(nPoints);
            


            // Add components to the hash table.
            m_HashTable.Add("FREQ", m_Freq);
            // The table keeps references to these vectors, so later writes into m_S11 to m_S22 are
            // visible through the table without re-adding the entries.
            m_HashTable.Add("S11", m_S11);
            m_HashTable.Add("S12", m_S12);
            m_HashTable.Add("S21", m_S21);
            m_HashTable.Add("S22", m_S22);
            // The defaults are a 50 ohm reference, zero resistance, and 50 for both INDUCTANCE1
            // and CAPACITANCE1. They are boxed doubles that createCircuit unboxes with (double),
            // so any replacement value must also be a double.
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("RESISTANCE", 0.0);
            m_HashTable.Add("INDUCTANCE1", 50.0);
            m_HashTable.Add("CAPACITANCE1", 50.0);
            
        }


        /// <summary>
        /// Maps one parameter onto a hash-table key; the change only takes effect at the next
        /// createCircuit. The two loss cases and any parameter without a case change nothing.
        /// </summary>
        public override void SetParameter(AC_MiddleTierPublic.MTEnum.CircuitParam myParam, double myVal)
        {
            switch (myParam)
            {
                // RoundtripTime_ns is the only parameter that sets CAPACITANCE1.
                case (AC_MiddleTierPublic.MTEnum.CircuitParam.RoundtripTime_ns):
                    m_HashTable["CAPACITANCE1"] = myVal;
                    break;
                case (AC_MiddleTierPublic.MTEnum.CircuitParam.Resistance_ohms):

                    m_HashTable["RESISTANCE"] = myVal;
                    break;
                case (AC_MiddleTierPublic.MTEnum.CircuitParam.LossatFmin_dB):

                    break;
                case (AC_MiddleTierPublic.MTEnum.CircuitParam.FreqofLoss_Hz):

                    break;
                // The value is stored as given, and createCircuit multiplies it by 2πf with no
                // scaling.
                case (AC_MiddleTierPublic.MTEnum.CircuitParam.Induct_pH):

                    m_HashTable["INDUCTANCE1"] = myVal;
                    break;

            } // End of switch
        } // End SetParameter




        public override void createCircuit()
        {
            // In the ABCD branch these hold the A, B, C and D entries despite their names; in the
            // lumped branch Sii and Ski hold the reflection and transmission directly.
            DoubleComplex Sii = (DoubleComplex)0.0;
            DoubleComplex Skk = (DoubleComplex)0.0;
            DoubleComplex Ski = (DoubleComplex)0.0;
            DoubleComplex SkkR = (DoubleComplex)0.0;
           

            // These are declared outside the loop, so a circuit type that matches no case reuses
            // isComplexZ, Yp, r and Zl from the previous point, or their zero starting values at
            // the first point.
            bool isComplexZ = false;


            // The values are read once, before the loop and outside the try, so every point uses
            // the same components and a failed unboxing throws out of createCircuit.
            double Z0 = (double)m_HashTable["REFIMP"];
            double R = (double)m_HashTable["RESISTANCE"];
            double L = (double)m_HashTable["INDUCTANCE1"];
            double C = (double)m_HashTable["CAPACITANCE1"];

            DoubleComplex Yp = (DoubleComplex)0.0;
            DoubleComplex r = (DoubleComplex)0.0;
           

            DoubleComplex Zl = (DoubleComplex)0.0;
           
            DoubleComplex denominator = (DoubleComplex)0.0;



            // Each point has its own try, so an exception at one frequency affects only that
            // point's four entries and the loop carries on.
            for (int i = 0; i < NPoints; i++)
            {

                try
                {

                    switch (m_circuitType)
                    {

                        // A series arm Yp = R with a shunt arm of Double.MaxValue ohms leaves the
                        // shunt path effectively open, giving a series resistor. With Z0 = 50 and
                        // R = 50: A = 1, B = 50, C ≈ 0, D = 1, denominator 3, so S11 = 1/3 and S21
                        // = 2/3.
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.SERIES_RC):
                            Yp = (DoubleComplex)R;
                            r = (DoubleComplex)0.0;
                            Zl = (DoubleComplex)Double.MaxValue;
                            isComplexZ = false;
                            break;
                        // This is a shunt resistor R with no series arms: A = 1, B = 0, C = 1/R, D
                        // = 1. With Z0 = R = 50 the denominator is 3, giving S11 = -1/3 and S21 =
                        // 2/3.
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.SERIES_RL):
                            Yp = (DoubleComplex)0.0;
                            r = (DoubleComplex)0.0;
                            Zl = (DoubleComplex)R;
                            isComplexZ = false;
                            break;
                        // This builds a series arm jωL followed by a shunt arm 1/(jωC).
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.SERIES_RLC):
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            r = (DoubleComplex)0.0;
                            Zl = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            Zl = 1.0 / Zl;
                            isComplexZ = false;
                            break;
                        // This builds a series arm 1/(jωC) and a shunt arm jωL.
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.SHUNT_RC):
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            Yp = 1.0 / Yp;
                            r = (DoubleComplex)0.0;
                            Zl = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            isComplexZ = false;
                            break;
                        // There is no first series arm: a shunt arm jωL, then a second series arm
                        // 1/(jωC) held in r.
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.PARALLEL_RL):
                            Yp = (DoubleComplex)0.0;
                            r = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            r = 1.0 / r;
                            Zl = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            isComplexZ = false;

                            break;
                        // This builds a shunt arm 1/(jωC), then a second series arm jωL held in r.
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.PARALLEL_RC):
                            Yp = (DoubleComplex)0.0;
                            r = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            Zl = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            Zl = 1.0 / Zl;
                            isComplexZ = false;
                            break;

                        // ZLUMPED CALCULATIONS
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_CPARALLEL):
                            // The four lumped cases set only Yp, the single element's impedance,
                            // and leave r and Zl alone, because the lumped branch reads Yp only.
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            Yp = 1.0 / Yp;
                            isComplexZ = true;
                            break;
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_LSERIES):
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            isComplexZ = true;

                            break;
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_LPARALLEL):
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * L);
                            isComplexZ = true;
                            break;
                        case (AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_CSERIES):
                            Yp = new DoubleComplex(0.0, 2.0 * Math.PI * m_Freq[i] * C);
                            Yp = 1.0 / Yp;
                            isComplexZ = true;
                            break;

                    }


                    
                   

                    // Lumped single-element types use closed-form S-parameters; every other type
                    // goes through the ABCD-to-S conversion.
                    if (isComplexZ == true)
                    {
                        if (m_circuitType == AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_LSERIES ||
                            m_circuitType == AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_CSERIES)
                        {
                            // For a series impedance Z between the ports, S11 = S22 = Z/(Z + 2·Z0)
                            // and S21 = S12 = 2·Z0/(Z + 2·Z0). With Z0 = 50 and Z = 100, both are
                            // 0.5.
                            Sii = Yp / (2 * Z0 + Yp);

                            // A reflection whose magnitude is below myEpsilon, or that is NaN or
                            // infinite, is stored as exactly zero.
                            if (NMathFunctions.Abs(Sii) < myEpsilon || double.IsNaN(Sii.Real) ||
                                        double.IsNaN(Sii.Imag) || double.IsInfinity(Sii.Real) ||
                                        double.IsInfinity(Sii.Imag))
                            {
                                m_S11[i] = new FloatComplex(0, 0);
                                m_S22[i] = new FloatComplex(0, 0);

                            }
                            else
                            {
                                m_S11[i] = new FloatComplex(Sii.Real,
                                                                        Sii.Imag);
                                m_S22[i] = new FloatComplex(Sii.Real,
                                                                        Sii.Imag);

                            }

                            Ski = (2 * Z0) / (2 * Z0 + Yp);

                            // A transmission that fails the same test is stored as myEpsilon with
                            // a zero imaginary part, not as zero.
                            if (NMathFunctions.Abs(Ski) < myEpsilon || double.IsNaN(Ski.Real) ||
                                    double.IsNaN(Ski.Imag) || double.IsInfinity(Ski.Real) ||
                                    double.IsInfinity(Ski.Imag))
                            {
                                m_S21[i] = new FloatComplex(myEpsilon, 0);
                                m_S12[i] = new FloatComplex(myEpsilon, 0);
                            }
                            else
                            {

                                m_S12[i] = new FloatComplex(Ski.Real,
                                                                        Ski.Imag);
                                m_S21[i] = new FloatComplex(Ski.Real,
                                                                        Ski.Imag);
                            }

                        }
                        else
                        {
                            // For a shunt impedance Z, S11 = S22 = -Z0/(2Z + Z0) and S21 = S12 =
                            // 2Z/(2Z + Z0). With Z0 = 50 and Z = 25, S11 = -0.5 and S21 = 0.5.
                            Sii = (-Z0) / (2 * Yp + Z0);

                            if (NMathFunctions.Abs(Sii) < myEpsilon || double.IsNaN(Sii.Real) ||
                                        double.IsNaN(Sii.Imag) || double.IsInfinity(Sii.Real) ||
                                        double.IsInfinity(Sii.Imag))
                            {
                                m_S11[i] = new FloatComplex(0, 0);
                                m_S22[i] = new FloatComplex(0, 0);

                            }
                            else
                            {
                                m_S11[i] = new FloatComplex(Sii.Real,
                                                                        Sii.Imag);
                                m_S22[i] = new FloatComplex(Sii.Real,
                                                                        Sii.Imag);

                            }
                            Ski = (2 * Yp) / (2 * Yp + Z0);

                            if (NMathFunctions.Abs(Ski) < myEpsilon || double.IsNaN(Ski.Real) ||
                                    double.IsNaN(Ski.Imag) || double.IsInfinity(Ski.Real) ||
                                    double.IsInfinity(Ski.Imag))
                            {
                                m_S21[i] = new FloatComplex(myEpsilon, 0);
                                m_S12[i] = new FloatComplex(myEpsilon, 0);
                            }
                            else
                            {

                                m_S12[i] = new FloatComplex(Ski.Real,
                                                                        Ski.Imag);
                                m_S21[i] = new FloatComplex(Ski.Real,
                                                                        Ski.Imag);
                            }


                        }

                    }//end IsComplexZ
                    else
                    {

                        // A = 1 + Yp/Zl, B = Yp + r + Yp·r/Zl, C = 1/Zl and D = 1 + r/Zl are the
                        // ABCD entries of a T section: series Yp, shunt Zl, then series r.
                        Sii = 1.0 + Yp / Zl;
                        Skk = Yp + r + Yp * r / Zl;
                        Ski = 1.0 / Zl;
                        SkkR = 1.0 + r / Zl;
                        // The ABCD-to-S conversion with reference Z0 shares this denominator, A +
                        // B/Z0 + C·Z0 + D, across all four S-parameters.
                        denominator = Sii + Skk / Z0 + Ski * Z0 + SkkR;

                        DoubleComplex temp = Sii + Skk / Z0 - Ski * Z0 - SkkR;
                        temp /= denominator;


                        // The test checks temp for a small or NaN value and the denominator for
                        // infinity; when it trips, S11 is stored as zero.
                        if (NMathFunctions.Abs(temp) < myEpsilon || double.IsNaN(temp.Real) ||
                                        double.IsNaN(temp.Imag) || double.IsInfinity(denominator.Real) ||
                                        double.IsInfinity(denominator.Imag))
                        {
                            m_S11[i] = new FloatComplex(0, 0);


                        }
                        else
                        {
                            m_S11[i] = new FloatComplex(temp.Real,
                                                                      temp.Imag);


                        }
                        // S12 = 2(AD - BC)/denominator. For these T-section entries AD - BC
                        // expands to exactly 1, so S12 matches S21 up to rounding.
                        temp = 2.0 * (Sii * SkkR - Skk * Ski);
                        temp /= denominator;

                        if (NMathFunctions.Abs(temp) < myEpsilon || double.IsNaN(temp.Real) ||
                                  double.IsNaN(temp.Imag) || double.IsInfinity(denominator.Real) ||
                                   double.IsInfinity(denominator.Imag))
                        {
                            m_S12[i] = new FloatComplex(myEpsilon, 0);

                        }
                        else
                        {
                            m_S12[i] = new FloatComplex(temp.Real,
                                                                        temp.Imag);

                        }
                        // S21 = 2/denominator; when the test trips it falls back to myEpsilon, as
                        // in the lumped branch.
                        temp = 2.0 / denominator;

                        if (NMathFunctions.Abs(temp) < myEpsilon || double.IsNaN(temp.Real) ||
                                 double.IsNaN(temp.Imag) || double.IsInfinity(denominator.Real) ||
                                   double.IsInfinity(denominator.Imag))
                        {
                            m_S21[i] = new FloatComplex(myEpsilon, 0);

                        }
                        else
                        {
                            m_S21[i] = new FloatComplex(temp.Real,
                                                                        temp.Imag);

                        }


                        // S22 uses the S11 numerator with the signs of A and D swapped.
                        temp = (-Sii + Skk / Z0 - Ski * Z0 + SkkR);
                        temp /= denominator;

                        if (NMathFunctions.Abs(temp) < myEpsilon || double.IsNaN(temp.Real) ||
                                 double.IsNaN(temp.Imag) || double.IsInfinity(denominator.Real) ||
                                   double.IsInfinity(denominator.Imag))
                        {
                            m_S22[i] = new FloatComplex(0, 0);


                        }
                        else
                        {
                            m_S22[i] = new FloatComplex(temp.Real,
                                                                      temp.Imag);

                        }
                    }// end is complex

                }
                catch
                {

                    // After an exception, transmission is set to (myEpsilon, myEpsilon), unlike
                    // the (myEpsilon, 0) used by the range tests, and both reflections are set to
                    // zero.
                    m_S21[i] = new FloatComplex(myEpsilon, myEpsilon);
                    m_S12[i] = new FloatComplex(myEpsilon, myEpsilon);
                    m_S11[i] = new FloatComplex(0, 0);
                    m_S22[i] = new FloatComplex(0, 0);
                }




            }// end for NPoints

            // This is called once, after every point has been written, so setS2P sees the complete
            // vectors.
            setS2P();

        }// End create Circuit


    } // End Of Class
}
