using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Model of a load standard: a resistance LOADRES in series with the inductance
    /// LZ + L1·f + L2·f² + L3·f³ and in parallel with the capacitance CZ + C1·f + C2·f² + C3·f³,
    /// seen through an offset line of length LINEL and impedance LINEIMP, referred to REFIMP.
    /// </summary>
    [Serializable]
    class LoadModel : CalStandardModel
    {
        public LoadModel(int nPoints)
        {
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("LOADRES", 50.0);
            m_HashTable.Add("LOADIND", 0.0);
            m_HashTable.Add("LINEIMP", 50.0);
            m_HashTable.Add("LINEL", 0.0);
            m_HashTable.Add("LINELZ", 0.0);
            m_HashTable.Add("LINEL1", 0.0);
            m_HashTable.Add("LINEL2", 0.0);
            m_HashTable.Add("LINEL3", 0.0);
            m_HashTable.Add("LZ", 0.0);
            m_HashTable.Add("L1", 0.0);
            m_HashTable.Add("L2", 0.0);
            m_HashTable.Add("L3", 0.0);
            m_HashTable.Add("CZ", 0.0);
            m_HashTable.Add("C1", 0.0);
            m_HashTable.Add("C2", 0.0);
            m_HashTable.Add("C3", 0.0);
            m_HashTable.Add("SLX", 0.0);
            m_HashTable.Add("CUTOFF", 0.0);
            m_HashTable.Add("SlidingLoad", 0.0);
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
        /// Computed from the parameters whatever CharacterizedData says. A 50 ohm load with no
        /// inductance and no offset gives 0 at every point.
        /// </summary>
        public override FloatComplexVector ModelOutOR()
        {
            double R = (double)m_HashTable["LOADRES"];
            double[] L = { (double)m_HashTable["LZ"], (double)m_HashTable["L1"], (double)m_HashTable["L2"], (double)m_HashTable["L3"] };
            double[] C = { (double)m_HashTable["CZ"], (double)m_HashTable["C1"], (double)m_HashTable["C2"], (double)m_HashTable["C3"] };
            double Zl = (double)m_HashTable["LINEIMP"];
            double len = (double)m_HashTable["LINEL"];
            double Z = (double)m_HashTable["REFIMP"];

            FloatComplexVector gamma = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                double f = m_Freq[i];
                double w = 2 * System.Math.PI * m_FreqAdj[i];
                double ind = L[0] + f * (L[1] + f * (L[2] + f * L[3]));
                double cap = C[0] + f * (C[1] + f * (C[2] + f * C[3]));
                DoubleComplex zLoad = new DoubleComplex(R, w * ind);
                zLoad = zLoad / (1.0 + zLoad * new DoubleComplex(0, w * cap));
                if (len != 0.0)
                {
                    // Input impedance of the offset line terminated by the load.
                    DoubleComplex jt = new DoubleComplex(0, System.Math.Tan(w / Light_Speed * len));
                    zLoad = Zl * (zLoad + Zl * jt) / (Zl + zLoad * jt);
                }
                DoubleComplex g = (zLoad - Z) / (zLoad + Z);
                gamma[i] = new FloatComplex((float)g.Real, (float)g.Imag);
            }
            return gamma;
        }

        /// <summary>
        /// Returns only the round-trip phase exp(j·2β·LINEL) of the offset line.
        /// </summary>
        public override FloatComplexVector PhaseOut()
        {
            double len = (double)m_HashTable["LINEL"];
            FloatComplexVector ph_Ofs = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                double phi_dash = 2 * (2 * System.Math.PI * m_FreqAdj[i] / Light_Speed) * len;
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
