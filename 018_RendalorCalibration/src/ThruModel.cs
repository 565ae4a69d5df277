/*
 * Models a thru standard as a uniform line of impedance LINEIMPED and length LENGTH between ports
 * referenced to REFIMP, giving transmission (ModelOut, ModelOutOR) and reflection (ModelOut_S11,
 * ModelOut_S11OR) per frequency point. All four share one propagation step: phase β·LENGTH from
 * m_FreqAdj, and loss from LINELOSS, flat or scaled by √(f/ATFREQ), combined into γl. The plain
 * versions return the stored MODEL vector when CharacterizedData is set, while the OR versions
 * always compute from the table. PhaseOut returns the stored model vector.
 */
using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    [Serializable]
    class ThruModel : CalStandardModel
    {
        // Constructors and Destructors

        public ThruModel(int nPoints)
        {
            // Clearing first lets the Add calls succeed, since Hashtable.Add throws on a key
            // already present. FREQ and MODEL hold the same vector objects as the fields.
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("LINEIMPED", 50.0);
            m_HashTable.Add("LINELOSS", 0.0);
            m_HashTable.Add("ATFREQ", 0.0);
            m_HashTable.Add("LENGTH", 0.0);
            m_HashTable.Add("CoaxTwoPointFourV", 0.0);
            m_NumberPoints = nPoints;
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_ModelData = new FloatComplexVector(nPoints);
            m_HashTable.Add("FREQ", m_Freq);
            m_HashTable.Add("MODEL", m_ModelData);
        }
        //===========================================
        // Model Out
        //===========================================
        public override FloatComplexVector ModelOut()
        {
            if (CharacterizedData)
            {
                return m_ModelData;
            }
            else
            {
                DoubleVector alpha = new DoubleVector(NPoints);
                DoubleVector gamma = new DoubleVector(NPoints);
                DoubleVector log10 = new DoubleVector(NPoints);
                DoubleVector bL0 = new DoubleVector(NPoints);
                DoubleVector beta = new DoubleVector(NPoints);

                // All five entries are unboxed as double, so each must have been stored as a
                // double value.
                double LS = (double)m_HashTable["LENGTH"];
                double Lr = (double)m_HashTable["LINELOSS"];
                double fRef = (double)m_HashTable["ATFREQ"];
                double Z = (double)m_HashTable["REFIMP"];
                double Z0 = (double)m_HashTable["LINEIMPED"];

                alpha = 2 * System.Math.PI * m_FreqAdj;
                beta = alpha/ Light_Speed;
                bL0 = beta * LS;
                // An ATFREQ below 10000 gives a loss of LINELOSS at every point. Otherwise loss
                // follows √(f/ATFREQ), so doubling the frequency multiplies the loss by about
                // 1.41.
                if (fRef < 10000)
                    gamma = new DoubleVector(NPoints, Lr); 
                else
                    gamma = Lr * NMathFunctions.Sqrt(m_FreqAdj / fRef);

                log10 = gamma * LS / log10_e_x20;

                ////////===========================================
                FloatComplexVector ans = new FloatComplexVector(NPoints);
			    for (int i=0;i<NPoints;i++)
			    {
                    // left is γl, with the scaled loss as its real part and the electrical length
                    // β·LENGTH as its imaginary part.
                    DoubleComplex left = new DoubleComplex(log10[i], bL0[i]);
                    double numa = Z0 * Z0 + Z * Z;
                    double numbr = 2 * Z0 * Z;
                    // Transmission of a line of impedance Z0 between Z terminations is S21 =
                    // 2·Z0·Z / (2·Z0·Z·cosh γl + (Z0² + Z²)·sinh γl). With LENGTH 0, cosh is 1 and
                    // sinh is 0, so S21 = 1. With Z0 = Z = 50, the denominator is 5000·(cosh +
                    // sinh) = 5000·e^γl, so S21 = e^−γl.
                    DoubleComplex Num = numbr * NMathFunctions.Cosh(left) + numa * NMathFunctions.Sinh(left);
                    DoubleComplex quot = numbr / Num;
				    // The double-precision result is narrowed to FloatComplex for the returned
				    // vector.
				    ans[i] = new FloatComplex(quot.Real, quot.Imag);
			    }
				return ans;
           }
        }

        public override FloatComplexVector ModelOutOR()
        {
            // Does the same computation as ModelOut but skips the CharacterizedData check, so the
            // parametric model is produced even when measured data is stored.
            DoubleVector alpha = new DoubleVector(NPoints);
            DoubleVector gamma = new DoubleVector(NPoints);
            DoubleVector log10 = new DoubleVector(NPoints);
            DoubleVector bL0 = new DoubleVector(NPoints);
            DoubleVector beta = new DoubleVector(NPoints);

            double LS = (double)m_HashTable["LENGTH"];
            double Lr = (double)m_HashTable["LINELOSS"];
            double fRef = (double)m_HashTable["ATFREQ"];
            double Z = (double)m_HashTable["REFIMP"];
            double Z0 = (double)m_HashTable["LINEIMPED"];

            alpha = 2 * System.Math.PI * m_FreqAdj;
            beta = alpha / Light_Speed;
            bL0 = beta * LS;
            // The loss rule and its 10000 threshold match ModelOut, so both outputs agree whenever
            // CharacterizedData is false.
            if (fRef < 10000)
                gamma = new DoubleVector(NPoints, Lr);
            else
                gamma = Lr * NMathFunctions.Sqrt(m_FreqAdj / fRef);

            log10 = gamma * LS / log10_e_x20;

            ////////===========================================
            FloatComplexVector ans = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                DoubleComplex left = new DoubleComplex(log10[i], bL0[i]);
                double numa = Z0 * Z0 + Z * Z;
                double numbr = 2 * Z0 * Z;
                DoubleComplex Num = numbr * NMathFunctions.Cosh(left) + numa * NMathFunctions.Sinh(left);
                DoubleComplex quot = numbr / Num;
                ans[i] = new FloatComplex(quot.Real, quot.Imag);
            }
            return ans;
        }

        //============================================
        //               S-11 model-thru
        public override FloatComplexVector ModelOut_S11()
        {
            // With characterized data this returns the same stored MODEL vector that ModelOut
            // returns, so S11 and S21 are identical in that case.
            if (CharacterizedData)
            {
                return m_ModelData;
            }
            else
            {
                DoubleVector alpha = new DoubleVector(NPoints);
                DoubleVector gamma = new DoubleVector(NPoints);
                DoubleVector log10 = new DoubleVector(NPoints);
                DoubleVector bL0 = new DoubleVector(NPoints);
                DoubleVector beta = new DoubleVector(NPoints);

                double LS = (double)m_HashTable["LENGTH"];
                double Lr = (double)m_HashTable["LINELOSS"];
                double fRef = (double)m_HashTable["ATFREQ"];
                double Z = (double)m_HashTable["REFIMP"];
                double Z0 = (double)m_HashTable["LINEIMPED"];

                alpha = 2 * System.Math.PI * m_FreqAdj;
                beta = alpha / Light_Speed;
                bL0 = beta * LS;
                if (fRef < 10000)
                    gamma = new DoubleVector(NPoints, Lr); 
                else
                    gamma = Lr * NMathFunctions.Sqrt(m_FreqAdj / fRef);

                log10 = gamma * LS / log10_e_x20;

                ////////===========================================
                FloatComplexVector ans = new FloatComplexVector(NPoints);
                for (int i = 0; i < NPoints; i++)
                {
                    DoubleComplex left = new DoubleComplex(log10[i], bL0[i]);
                    // A numerator coefficient Z0² − Z² within 0.1 of zero is set to 0.1, so a
                    // matched line (Z0 = Z) still gives a small nonzero S11; Z0 < Z keeps its
                    // negative coefficient and reflection.
                    double numa = Z0 * Z0 - Z * Z;
                    if (System.Math.Abs(numa) < 0.1)
                        numa = 0.1;
                    double numb = Z0 * Z0 + Z * Z;
                    double numbr = 2 * Z0 * Z;
                    DoubleComplex Num = numbr * NMathFunctions.Cosh(left) + numb * NMathFunctions.Sinh(left);
                    // Reflection of the same line is S11 = (Z0² − Z²)·sinh γl / (2·Z0·Z·cosh γl +
                    // (Z0² + Z²)·sinh γl), which shares its denominator with ModelOut. With Z0 = Z
                    // = 50, numa becomes 0.1 and S11 = 0.1·sinh γl / (5000·e^γl). A LENGTH of 0
                    // makes sinh 0 and S11 exactly 0.
                    DoubleComplex quot = numa * NMathFunctions.Sinh(left) / Num;
                    ans[i] = new FloatComplex(quot.Real, quot.Imag);
                }
                return ans;
            }
        }

        //============================================
        //               S-11 model-thru
        public override FloatComplexVector ModelOut_S11OR()
        {
            // The unconditional counterpart of ModelOut_S11 computes the reflection from the table
            // even when CharacterizedData is set, and applies the same 0.1 replacement for a
            // near-zero Z0² − Z².
            DoubleVector alpha = new DoubleVector(NPoints);
            DoubleVector gamma = new DoubleVector(NPoints);
            DoubleVector log10 = new DoubleVector(NPoints);
            DoubleVector bL0 = new DoubleVector(NPoints);
            DoubleVector beta = new DoubleVector(NPoints);

            double LS = (double)m_HashTable["LENGTH"];
            double Lr = (double)m_HashTable["LINELOSS"];
            double fRef = (double)m_HashTable["ATFREQ"];
            double Z = (double)m_HashTable["REFIMP"];
            double Z0 = (double)m_HashTable["LINEIMPED"];

            alpha = 2 * System.Math.PI * m_FreqAdj;
            beta = alpha / Light_Speed;
            bL0 = beta * LS;
            if (fRef < 10000)
                gamma = new DoubleVector(NPoints, Lr);
            else
                gamma = Lr * NMathFunctions.Sqrt(m_FreqAdj / fRef);

            log10 = gamma * LS / log10_e_x20;

            ////////===========================================
            FloatComplexVector ans = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                DoubleComplex left = new DoubleComplex(log10[i], bL0[i]);
                double numa = Z0 * Z0 - Z * Z;
                if (System.Math.Abs(numa) < 0.1)
                    numa = 0.1;
                double numb = Z0 * Z0 + Z * Z;
                double numbr = 2 * Z0 * Z;
                DoubleComplex Num = numbr * NMathFunctions.Cosh(left) + numb * NMathFunctions.Sinh(left);
                DoubleComplex quot = numa * NMathFunctions.Sinh(left) / Num;
                ans[i] = new FloatComplex(quot.Real, quot.Imag);
            }
            return ans;
        }
        //===========================================
        // Get Phase
        //===========================================
        public override FloatComplexVector PhaseOut()
        {
            // Returns the stored MODEL vector unchanged and uses none of the line parameters.
            return m_ModelData;
        }
        //===========================================

    }//class ThruModel

}//namespace Rendalor.Calibration
