/*
 * Describes a calibration standard with no parametric model. It holds a parameter table plus
 * frequency and model vectors sized at construction, and returns the stored model when
 * CharacterizedData is set. Without characterized data, ModelOut and ModelOutOR both return a new
 * vector of the configured length and compute nothing. The S11 variants throw.
 */
using System;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    [Serializable]
    class AssuranceModel:CalStandardModel
    {
        public AssuranceModel(int nPoints)
        {
            // Clearing first means the Add calls below cannot throw on a key that is already in
            // the table.
            m_HashTable.Clear();
            m_HashTable.Add("REFIMP", 50.0);
            m_HashTable.Add("CoaxTwoPointFourV", 0.0);
            m_NumberPoints = nPoints;
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_ModelData = new FloatComplexVector(nPoints);
            // MODEL and FREQ hold the same vector objects as the fields, so data written through
            // the table entries is also seen through m_ModelData and m_Freq.
            m_HashTable.Add("MODEL", m_ModelData);
            m_HashTable.Add("FREQ", m_Freq);
        }
        public override FloatComplexVector ModelOut()
        {
            if (CharacterizedData)
            {
                return m_ModelData;
            }
            else
            {
                FloatComplexVector ans = new FloatComplexVector(NPoints);
                return (ans);
            }
        }

        public override FloatComplexVector ModelOutOR()
        {
            if (CharacterizedData)
            {
                return m_ModelData;
            }
            else
            {
                FloatComplexVector ans = new FloatComplexVector(NPoints);
                return (ans);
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

        public override FloatComplexVector ModelOut_S11OR()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
