/*
 * Models an open calibration standard as a reflection coefficient built from an offset length LO,
 * a loss term and a cubic polynomial in frequency with coefficients CZ, C1, C2 and C3. When
 * CharacterizedData is not set, ModelOut turns the polynomial into a phase through atan, adds
 * twice the offset delay, applies loss and exponentiates. When CoaxTwoPointFourV is exactly 1.0,
 * it then passes the result through modify_GCx to add a shunt admittance. PhaseOut gives only the
 * phase factor of the offset delay. Both methods need m_Freq and m_FreqAdj filled before they are
 * called.
 */
using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    [Serializable]
    class OpenModel : CalStandardModel
    {

        public OpenModel(int nPoints)
        {
            // The table entries for FREQ and MODEL are added after m_Freq and m_ModelData are
            // created below, so they hold the new vectors.
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("LINELOSS", 0.0);
            m_HashTable.Add("ATFREQ", 0.0);
            m_HashTable.Add("LO", 0.0);
            m_HashTable.Add("CZ", 0.0);
            m_HashTable.Add("C1", 0.0);
            m_HashTable.Add("C2", 0.0);
            m_HashTable.Add("C3", 0.0);
            m_HashTable.Add("CoaxTwoPointFourV", 0.0);
            m_NumberPoints = nPoints;
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_ModelData = new FloatComplexVector(nPoints);
            m_HashTable.Add("FREQ", m_Freq);
            m_HashTable.Add("MODEL", m_ModelData);
        }

        public override FloatComplexVector ModelOut()
        {
            if (CharacterizedData)
            {
                return m_ModelData;
            }
            else
            {
                DoubleVector alpha = new DoubleVector(NPoints);
                DoubleVector beta = new DoubleVector(NPoints);
                DoubleVector nA = new DoubleVector(NPoints);
                DoubleVector Zoff = new DoubleVector(NPoints);
                DoubleVector phi_dash = new DoubleVector(NPoints);
                DoubleVector one = new DoubleVector(NPoints, 1d);

                double L0 = (double)m_HashTable["LO"];
                double Lr = (double)m_HashTable["LINELOSS"];
                double fRef = (double)m_HashTable["ATFREQ"];
                double Z = (double)m_HashTable["REFIMP"];
                
                // m_HashTable key "CZ", C1,C2,C3 contain standard parameters
                double[] C = new double[4];
                // Each coefficient must be a boxed double. With all four at their default of 0 the
                // polynomial is zero, and only the offset term shapes the phase.
                C[0] = (double)m_HashTable["CZ"];
                C[1] = (double)m_HashTable["C1"];
                C[2] = (double)m_HashTable["C2"];
                C[3] = (double)m_HashTable["C3"];

                // angular frequency
                alpha = 2 * System.Math.PI * m_FreqAdj;

                // MATLAB Line142 beta=2.*pi.*freq./cL
                beta = alpha/ Light_Speed;
                ////================================MATLAB Line148 capacitance polynomial
                DoubleVector temp = C[0] * new DoubleVector(NPoints, 1.0);
                // freqexp starts as a copy of m_Freq and is multiplied by it in place, giving f,
                // f² and f³ for C1, C2 and C3 in turn. The polynomial uses m_Freq, while the phase
                // and loss terms use m_FreqAdj.
                DoubleVector freqexp = new DoubleVector(m_Freq);
                temp += C[1] * freqexp;
                freqexp *= m_Freq;
                temp += C[2] * freqexp;
                freqexp *= m_Freq;
                temp += C[3] * freqexp;
                ////================================MATLAB Line149 (phidash)
                phi_dash = NMathFunctions.Atan2(alpha * temp * Z, one);
                ////================================MATLAB Line150
                phi_dash = -2.0 * (beta * L0 + phi_dash);

                // MATLAB Lines 152-156 mathematically identical to nA=-2*(alpha*lOss)/log10(e)/20
                if (fRef < 10000)
                    nA = new DoubleVector(NPoints, Lr);
                else
                    nA = Lr * NMathFunctions.Sqrt(m_FreqAdj/fRef);

                //MATLAB Line157
                Zoff = -2 * (nA * L0) / (log10_e_x20);

                //code stops being base one here
                FloatComplexVector gamma = new FloatComplexVector(NPoints);

                // MATLAB Line160
                for (int i = 0; i < NPoints; i++)
                {
                    // exp(Zoff + j·phi_dash) has magnitude e^Zoff and angle phi_dash, which builds
                    // the reflection coefficient in polar form.
                    gamma[i] = new FloatComplex(Zoff[i], phi_dash[i]);
                    gamma[i] = NMathFunctions.Exp(gamma[i]);
                }

                double W = (double)m_HashTable["CoaxTwoPointFourV"];
                // The comparison is exact: only a stored value of precisely 1.0 applies the shunt
                // step, and any other value, including the default 0, returns gamma unchanged.
                if (W == 1.0)
                {
                    modify_GCx(ref gamma, Z);
                }

                return gamma;
            }
        }
        /// <summary>
        /// Adds a shunt capacitance to the reflection coefficient (2.4V coaxial).
        /// </summary>        
        void modify_GCx(ref FloatComplexVector LL, double refimp)
        {
            float w;
            DoubleComplex  C;
            DoubleComplex myYoff;
            DoubleComplex Zx;
            double nu_e_1mint = 7e-15;

            for (int i = 0; i < m_Freq.Length; i++)
            {
                // w is the angular frequency from m_FreqAdj, narrowed to float, while the loop
                // bound comes from m_Freq.Length.
                w = (float)(2 * 3.141592653589793 * m_FreqAdj[i]);

                //use (refimp) for imp
                Zx = (LL[i] + 1) / (1 - LL[i]);
                C = refimp * Zx;
                myYoff = new FloatComplex(0, w * nu_e_1mint);
                DoubleComplex c2 = 1.0 / (1.0 / C + myYoff);
                Zx = (c2 - refimp) / (c2 + refimp);

                LL[i] = new FloatComplex(Zx.Real, Zx.Imag);
            }


        }

        public override FloatComplexVector PhaseOut()
        {
            DoubleVector b = new DoubleVector(NPoints);
            DoubleVector beta = new DoubleVector(NPoints);
            DoubleVector phi_dash = new DoubleVector(NPoints);
            double L0 = (double)m_HashTable["LO"];

            // Returns exp(+j·2βL0), the opposite sign of the offset delay phase in ModelOut. It
            // ignores loss, the polynomial and CharacterizedData.
            b = (2 * System.Math.PI * m_FreqAdj);
            beta = b / Light_Speed;
            phi_dash = 2 * beta * L0;
            FloatComplexVector ph_Ofs = new FloatComplexVector(NPoints);

            for (int i = 0; i < NPoints; i++)
            {
                ph_Ofs[i] = new FloatComplex(0, phi_dash[i]); 
                ph_Ofs[i] = NMathFunctions.Exp(ph_Ofs[i]);
            }
            return ph_Ofs;
        }

        public override FloatComplexVector ModelOut_S11()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override FloatComplexVector ModelOutOR()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override FloatComplexVector ModelOut_S11OR()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
