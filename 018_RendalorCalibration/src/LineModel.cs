/*
 * Models a line calibration standard as a complex propagation term per frequency point, with a
 * loss part and a phase part built from the LENGTH, LINELOSS and ATFREQ entries of the parameter
 * table. The constructor sizes the frequency and model vectors and seeds the table with defaults.
 * ModelOut either returns stored characterized data or computes the term from m_FreqAdj, which
 * must be filled before the call. PhaseOut returns the stored model vector, and the other model
 * outputs throw.
 */
using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    [Serializable]
    class LineModel : CalStandardModel
    {
        // Constructors and Destructors
        public LineModel(int nPoints)
        {
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("LINELOSS", 0.0);
            m_HashTable.Add("ATFREQ", 0.0);
            m_HashTable.Add("LENGTH", 0.0);
            m_HashTable.Add("LINEIMPED", 50.0);
            m_HashTable.Add("CoaxTwoPointFourV", 0.0);
            m_NumberPoints = nPoints;
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_ModelData = new FloatComplexVector(nPoints);
            m_HashTable.Add("FREQ", m_Freq);
        }

         //===========================================
        // ModelOut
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

                // Each entry is unboxed with a double cast, so anything other than a boxed double
                // stored under these keys throws InvalidCastException.
                double LS = (double)m_HashTable["LENGTH"];
                double Lr = (double)m_HashTable["LINELOSS"];
                double fRef = (double)m_HashTable["ATFREQ"];
                double Z = (double)m_HashTable["REFIMP"];

                // Angular frequency divided by Light_Speed gives β, and β times LENGTH gives the
                // electrical phase in radians for each point.
                alpha = 2 * System.Math.PI * m_FreqAdj;
                beta = alpha / Light_Speed;
                bL0 = beta * LS;
                // An ATFREQ below 10000 means a flat loss of LINELOSS at every point. Otherwise
                // loss scales with the square root of frequency: LINELOSS 2, ATFREQ 1e9 and a
                // point at 4e9 give 2·√4 = 4.
                if (fRef < 10000)
                    gamma = new DoubleVector(NPoints, Lr); 
                else
                    gamma = Lr * NMathFunctions.Sqrt(m_FreqAdj / fRef);

                // The loss is multiplied by LENGTH and divided by log10_e_x20 before it becomes
                // the real part below.
                log10 = gamma * LS / log10_e_x20;
                //==========================================
                FloatComplexVector ans = new FloatComplexVector(NPoints);
                for (int i = 0; i < NPoints; i++)
                {
                    // The real part carries the scaled loss and the imaginary part carries the
                    // phase of the same point.
                    ans[i] = new FloatComplex(log10[i], bL0[i]);
                }
                return ans;
            }
        }
        //===========================================
        // Get Phase
        //===========================================
        public override FloatComplexVector PhaseOut()
        {
            return m_ModelData;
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
    }//class LineModel
}//namespace Rendalor.Calibration
