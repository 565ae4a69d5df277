/*
 * Fills a four-port matrix that is the same at every frequency point: Aac, Aca, Abd and Adb are
 * one and the other twelve entries are zero, an ideal through pairing a with c and b with d with
 * no reflection or cross-coupling. The constructor sizes the frequency vectors and stores only a
 * 50 ohm reference impedance. SetParameter ignores every parameter, so createCircuit gives this
 * result whatever was set.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
  [Serializable]
  class NULL4_Model : CalCircuitModel
  {

    //
    // Constructor
    public NULL4_Model(int nPoints)
    {
      // Initalize the hash table.
      m_HashTable.Clear();

      m_NumberPoints = nPoints;

      m_Freq = new DoubleVector(nPoints);
      m_FreqAdj = new DoubleVector(nPoints);
      
      m_HashTable.Add("REFIMP", 50.0);
      

    }

    public override void SetParameter(AC_MiddleTierPublic.MTEnum.CircuitParam myParam, double myVal)
   {
      
    }

    public override void createCircuit()
    {
      for (int i = 0; i < NPoints; i++ )
      {
        DoubleComplex tempDZ = (DoubleComplex)0.0;

        // The twelve reflection and cross-pair entries start from a double zero and are narrowed
        // to FloatComplex, so each is exactly zero.
        Aaa[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Aab[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Aad[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Aba[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Abb[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Abc[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Acb[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Acc[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Acd[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Ada[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Adc[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Add[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);

        tempDZ = (DoubleComplex)1.0;
        // The four through entries are the only ones set to one, in both directions of each pair.
        Aac[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Abd[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Aca[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
        Adb[i] = new FloatComplex(tempDZ.Real, tempDZ.Imag);
      }
    }// End create Circuit
  } // End Of Class
}
