using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    // Wrapper class for circuit defined by individual elements.

    // For now this class is meant for only Null thru circuit model.
    [Serializable]
    class NULL_Model : CalCircuitModel
    {

        //
        // Constructor
        public NULL_Model(int nPoints)
        {
            // Initalize the hash table.
            m_HashTable.Clear();

            // No parameters besides REFIMP are used, because the response does not depend on
            // frequency.
            m_NumberPoints = nPoints;

            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_S11 = new FloatComplexVector(nPoints);
            m_S12 = new FloatComplexVector(nPoints);
            m_S21 = new FloatComplexVector(nPoints);
            m_S22 = new FloatComplexVector(nPoints);

            // Add components to the hash table.
            
            m_HashTable.Add("FREQ", m_Freq);
            m_HashTable.Add("S11", m_S11);
            m_HashTable.Add("S12", m_S12);
            m_HashTable.Add("S21", m_S21);
            m_HashTable.Add("S22", m_S22);
            m_HashTable.Add("REFIMP", 50.0);
            

        }


        /// <summary>
        /// The ideal thru has no settable parameters, so every call is ignored.
        /// </summary>
        public override void SetParameter(AC_MiddleTierPublic.MTEnum.CircuitParam myParam, double myVal)
       {
          
        }




        /// <summary>
        /// Ideal thru: zero reflection and unit transmission at every point, followed by publishing
        /// through setS2P.
        /// </summary>
        public override void createCircuit()
        {
           
            for (int i = 0; i < NPoints; i++ )
            {
                DoubleComplex tempDZ = (DoubleComplex)0.0;

                m_S11[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
                m_S22[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
                tempDZ = (DoubleComplex)1.0;
                m_S12[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
                m_S21[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
            }
            setS2P();

        }// End create Circuit


    } // End Of Class
}
