using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Model of a short standard: the reflection of a shorted end behind an offset line, with a
    /// cubic termination inductance and offset loss (the short counterpart of OpenModel).
    /// </summary>
    [Serializable]
    class ShortModel : CalStandardModel
    {
        public ShortModel(int nPoints)
        {
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("LINELOSS", 0.0);
            m_HashTable.Add("ATFREQ", 0.0);
            m_HashTable.Add("LS", 0.0);
            m_HashTable.Add("LZ", 0.0);
            m_HashTable.Add("L1", 0.0);
            m_HashTable.Add("L2", 0.0);
            m_HashTable.Add("L3", 0.0);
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
            return ModelOutOR();
        }

        /// <summary>
        /// Computed from the parameters whatever CharacterizedData says: the termination
        /// (jwL - Z)/(jwL + Z), with L = LZ + L1·f + L2·f² + L3·f³, delayed and attenuated by the
        /// offset length LS twice.
        /// </summary>
        public override FloatComplexVector ModelOutOR()
        {
            double LS = (double)m_HashTable["LS"];
            double Lr = (double)m_HashTable["LINELOSS"];
            double fRef = (double)m_HashTable["ATFREQ"];
            double Z = (double)m_HashTable["REFIMP"];
            double[] L = new double[4];
            L[0] = (double)m_HashTable["LZ"];
            L[1] = (double)m_HashTable["L1"];
            L[2] = (double)m_HashTable["L2"];
            L[3] = (double)m_HashTable["L3"];

            FloatComplexVector gamma = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                double f = m_Freq[i];
                double w = 2 * System.Math.PI * m_FreqAdj[i];
                double ind = L[0] + f * (L[1] + f * (L[2] + f * L[3]));
                double phi = System.Math.PI - 2.0 * (w / Light_Speed * LS + System.Math.Atan2(w * ind, Z));
                double nA = (fRef < 10000) ? Lr : Lr * System.Math.Sqrt(m_FreqAdj[i] / fRef);
                double Zoff = -2 * (nA * LS) / (log10_e_x20);
                gamma[i] = NMathFunctions.Exp(new FloatComplex((float)Zoff, (float)phi));
            }
            return gamma;
        }

        /// <summary>
        /// Returns only the round-trip phase exp(j·2βLS) of the offset line.
        /// </summary>
        public override FloatComplexVector PhaseOut()
        {
            double LS = (double)m_HashTable["LS"];
            FloatComplexVector ph_Ofs = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                double phi_dash = 2 * (2 * System.Math.PI * m_FreqAdj[i] / Light_Speed) * LS;
                ph_Ofs[i] = NMathFunctions.Exp(new FloatComplex(0, (float)phi_dash));
            }
            return ph_Ofs;
        }

        public override FloatComplexVector ModelOut_S11()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override FloatComplexVector ModelOut_S11OR()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
