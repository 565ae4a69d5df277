/*
 * Builds four-port S-parameters for one lumped resistor, inductor or capacitor, chosen by
 * m_circuitType, at each frequency point. The constructor seeds a 50 ohm reference and zero R, L
 * and C in m_HashTable, and SetParameter overwrites R, L or C there. createCircuit reads them once
 * and fills the sixteen A-arrays point by point from m_FreqAdj. Each point yields three values:
 * one reflection shared by all ports, one coupling value and one through value.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
  [Serializable]
  class RLC4_Model : CalCircuitModel
  {


    //
    // Constructor
    public RLC4_Model(int nPoints)
    {
      // Initalize the hash table.
      m_HashTable.Clear();

      m_NumberPoints = nPoints;

      m_Freq = new DoubleVector(nPoints);
      m_FreqAdj = new DoubleVector(nPoints);
      

      // Add components to the hash table.
      
      m_HashTable.Add("REFIMP", 50.0);
      m_HashTable.Add("RESISTANCE", 0.0);
      m_HashTable.Add("INDUCTANCE1", 0.0);
      m_HashTable.Add("CAPACITANCE1", 0.0);

    }


    public override void SetParameter(AC_MiddleTierPublic.MTEnum.CircuitParam myParam, double myVal)
   {
      // RoundtripTime_ns sets CAPACITANCE1 and Induct_pH sets INDUCTANCE1; the two loss parameters
      // and any unlisted parameter leave the table unchanged.
      switch (myParam)
      {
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
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.Induct_pH):

          m_HashTable["INDUCTANCE1"] = myVal;
          break;

      } // End of switch
    } // End SetParameter




    public override void createCircuit()
    {
      DoubleVector a = new DoubleVector(NPoints);
      
      double REF_Z0, R, L, C;
      DoubleComplex Z0 = (DoubleComplex)0.0;
      DoubleComplex zL = (DoubleComplex)0.0;
      DoubleComplex z12 = (DoubleComplex)0.0;
      
      REF_Z0 = (double)m_HashTable["REFIMP"];
      Z0 = (DoubleComplex)REF_Z0;
      R = (double)m_HashTable["RESISTANCE"];
      L = (double)m_HashTable["INDUCTANCE1"];
      C = (double)m_HashTable["CAPACITANCE1"];
      
      // ZLUMPED CALCULATIONS
      a = 2.0 * Math.PI * m_FreqAdj;



      // a holds the angular frequency 2π·m_FreqAdj. Any circuit type other than the three lumped
      // ones keeps zL from the previous point, or zero at the first point.
      for (int i = 0; i < NPoints; i++)
      {
        if (m_circuitType == AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_RESISTOR)
        {
          zL = (DoubleComplex)R;


        }
        else if (m_circuitType == AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_INDUCTOR)
        {
          // Inductor reactance is ωL; at 1 GHz with L = 1e-9 it is about 6.28 ohms.
          zL = new DoubleComplex(0, a[i] * L);

        }
        else if (m_circuitType == AC_MiddleTierPublic.MTEnum.CircuitType.LUMPED_CAPACITOR)
        {
          // The capacitor is modelled as -j/(omega*C). A zero frequency or zero C divides by zero
          // here, with no check afterwards.
          zL = new DoubleComplex(0, -1.0 / (a[i] * C));

        }



        // z12 is the impedance a port sees: Z0 in parallel with zL + Z0/2. z11 turns it into a
        // reflection, and s22 is the coupling to a neighbouring port. With zL = 0 and Z0 = 50: z12
        // = 16.67, z11 = -0.5, s22 = 0.5.
        z12 = Z0 * (2.0 * zL + Z0) / (2.0 * zL + 3.0 * Z0);
        DoubleComplex z11 = (z12 - Z0) / (z12 + Z0);
        DoubleComplex s22 = Z0 / (2.0 * (zL + Z0));


        // Values are computed in double precision and narrowed to FloatComplex before they are
        // stored.
        FloatComplex D11 = (FloatComplex)z11;
        Aaa[i] = new FloatComplex(D11.Real, D11.Imag);
        Abb[i] = new FloatComplex(D11.Real, D11.Imag);
        Acc[i] = new FloatComplex(D11.Real, D11.Imag);
        Add[i] = new FloatComplex(D11.Real, D11.Imag);

        FloatComplex D22 = (FloatComplex)s22;
        Aab[i] = new FloatComplex(D22.Real, D22.Imag);
        Aba[i] = new FloatComplex(D22.Real, D22.Imag);
        Aad[i] = new FloatComplex(D22.Real, D22.Imag);
        Ada[i] = new FloatComplex(D22.Real, D22.Imag);

        Abc[i] = new FloatComplex(D22.Real, D22.Imag);
        Acb[i] = new FloatComplex(D22.Real, D22.Imag);
        Acd[i] = new FloatComplex(D22.Real, D22.Imag);
        Adc[i] = new FloatComplex(D22.Real, D22.Imag);

        // The through term (2zL + Z0)/(2(zL + Z0)) is 0.5 at zL = 0 and rises toward 1 as |zL|
        // grows, while z11 and s22 fall toward 0.
        D11 = (FloatComplex)((2.0 * zL + Z0) / (2.0 * (zL + Z0)));
        Aac[i] = new FloatComplex(D11.Real, D11.Imag);
        Abd[i] = new FloatComplex(D11.Real, D11.Imag);
        Aca[i] = new FloatComplex(D11.Real, D11.Imag);
        Adb[i] = new FloatComplex(D11.Real, D11.Imag);

      }


    }// End create Circuit


  } // End Of Class
}
