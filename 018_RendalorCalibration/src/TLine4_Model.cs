using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
  // TLine4_Mode calibration model should also be able to handle thru
  // as well since thru is a subset of transmission model.
  // Thru is a 4-port model where the thru is also across the common balanced pair,
  // So this mode covers the thru model.

  [Serializable]
  class TLine4_Model : CalCircuitModel
  {

    //
    // Constructor
    public TLine4_Model(int nPoints)
    {
      // Initalize the hash table.
      m_HashTable.Clear();

      // Lengths and frequencies are read as stored, with no unit conversion anywhere in this
      // class.
      m_NumberPoints = nPoints;

      m_Freq = new DoubleVector(nPoints);
      m_FreqAdj = new DoubleVector(nPoints);
      
      
      // Add components to the hash table.
      m_HashTable.Add("REFIMP", 50.0);
      m_HashTable.Add("IMPEDANCE_EVEN", 50.0);
      m_HashTable.Add("IMPEDANCE_ODD", 50.0);
      m_HashTable.Add("LENGTH", 0.0);
      m_HashTable.Add("LOSS_EVEN", 0.0);
      m_HashTable.Add("LOSS_ODD", 0.0);

      // Just choose dielectric constant of 1.0 because the user may not
      // have entered the dielectric constant.
      
      m_HashTable.Add("DIEL_EVEN", 1.0);
      m_HashTable.Add("DIEL_ODD", 1.0);

      m_HashTable.Add("ATFREQ", 0.0);

    }


    public override void SetParameter(AC_MiddleTierPublic.MTEnum.CircuitParam myParam, double myVal)
    {
      switch (myParam)
      {
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.Zeven_ohms):
          m_HashTable["IMPEDANCE_EVEN"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.Zodd_ohms):
          m_HashTable["IMPEDANCE_ODD"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.Length_mm):
          m_HashTable["LENGTH"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.LosseqPhaseVel_dBM):
          m_HashTable["LOSS_EVEN"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.LoseqOddMode_dBM):
          m_HashTable["LOSS_ODD"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.DielectricConstEvenMode):
          m_HashTable["DIEL_EVEN"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.DielectricConstOddMode):
          m_HashTable["DIEL_ODD"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.ReferenceFreq_Hz):
          m_HashTable["ATFREQ"] = myVal;
          break;
        case (AC_MiddleTierPublic.MTEnum.CircuitParam.Rolloff_Const_exp):
          break;
        default:
          break;
      } // End Switch
    } // end SetParameter

    public override void createCircuit()
    {
      DoubleVector a = new DoubleVector(NPoints);

      double REF_Z0, Zeven, Zodd, delay;
      double lossEven, lossOdd, epsilonEven, epsilonOdd;
      double rolloffFreq;
      DoubleComplex r = (DoubleComplex)0.0;
      DoubleComplex pEven = (DoubleComplex)0.0; // propogation constant
      DoubleComplex pOdd = (DoubleComplex)0.0;  // propogation constant

      DoubleComplex Z0 = (DoubleComplex)0.0;


      REF_Z0 = (double)m_HashTable["REFIMP"];
      Z0 = (DoubleComplex)REF_Z0;
      Zeven = (double)m_HashTable["IMPEDANCE_EVEN"];
      Zodd = (double)m_HashTable["IMPEDANCE_ODD"];
      delay = (double)m_HashTable["LENGTH"];
      lossEven = (double)m_HashTable["LOSS_EVEN"];
      lossOdd = (double)m_HashTable["LOSS_ODD"];
      epsilonEven = (double)m_HashTable["DIEL_EVEN"];
      epsilonOdd = (double)m_HashTable["DIEL_ODD"];
      rolloffFreq = (double)m_HashTable["ATFREQ"];



      // Angular frequency is taken from the adjusted frequencies, not from m_Freq.
      a = 2.0 * Math.PI * m_FreqAdj;



      for (int i = 0; i < NPoints; i++)
      {
        
        DoubleComplex tempDZ = (DoubleComplex)0.0;

        // Phase constant beta = omega*sqrt(eps_r)/c for each mode.
        double b2Even = a[i] * Math.Sqrt(epsilonEven) / Light_Speed;
        double b2Odd = a[i] * Math.Sqrt(epsilonOdd) / Light_Speed;

        // This divides the loss by log10_e to get the 1/e voltage loss
        // for the propogation, then converting to the electrical length.

        if (rolloffFreq < 10000)
        {
          // Below 10 kHz, ATFREQ is treated as unset and the loss stays constant over frequency.
          // Dividing by log10_e_x20 turns dB into nepers (about 8.686 dB per neper).
          pEven = new DoubleComplex(lossEven / log10_e_x20, b2Even);
          pOdd = new DoubleComplex(lossOdd / log10_e_x20, b2Odd);
        }
        else
        {
          // Otherwise the loss scales with sqrt(f/ATFREQ). For example, a point at 4*ATFREQ gets
          // twice the stored loss.
          pEven = new DoubleComplex(lossEven * Math.Sqrt(m_FreqAdj[i] / rolloffFreq) / log10_e_x20, b2Even);
          pOdd = new DoubleComplex(lossOdd * Math.Sqrt(m_FreqAdj[i] / rolloffFreq) / log10_e_x20, b2Odd);

        }


        // Mode reflection is (Zm^2 - Z0^2)/(Zm^2 + Z0^2 + 2*Zm*Z0*coth(gamma*len)). This line
        // builds the coth term for the even mode.
        r = 2.0 * Zeven * Z0 * (1.0 / NMathFunctions.Tanh(pEven * delay));

        tempDZ = 2.0 * Zodd * Z0 * (1.0 / NMathFunctions.Tanh(pOdd * delay));

        DoubleComplex Y = Zeven * Zeven + Z0 * Z0;
        DoubleComplex YY = Zodd * Zodd + Z0 * Z0;

        DoubleComplex x = Y + r;
        DoubleComplex xx = YY + tempDZ;

        DoubleComplex y = (Zeven * Zeven - Z0 * Z0) / x;
        DoubleComplex yy = (Zodd * Zodd - Z0 * Z0) / xx;



        // Mode transmission is 2*Zm*Z0*csch(gamma*len) over the same denominator. For example, Zm
        // = Z0 gives exp(-gamma*len).
        r = 2.0 * Zeven * Z0 * (1.0 / NMathFunctions.Sinh(pEven * delay)) / x;
        tempDZ = 2.0 * Zodd * Z0 * (1.0 / NMathFunctions.Sinh(pOdd * delay)) / xx;

        // A zero-length line is a direct connection: no reflection and unit transmission.
        if (delay == 0.0)
        {
          y = yy = (DoubleComplex)0.0;
          r = tempDZ = (DoubleComplex)1.0;
        }

        // The modes are combined symmetrically. Each reflection and each through path is the
        // average of the even and odd results, and each coupled path is half their difference.
        // With Zeven = Zodd, the coupled paths are zero.
        DoubleComplex D11 = 0.5 * (y + yy);
        Aaa[i] = new FloatComplex(D11.Real, D11.Imag);
        Abb[i] = new FloatComplex(D11.Real, D11.Imag);
        Acc[i] = new FloatComplex(D11.Real, D11.Imag);
        Add[i] = new FloatComplex(D11.Real, D11.Imag);

        D11 = 0.5 * (y - yy);
        Aab[i] = new FloatComplex(D11.Real, D11.Imag);
        Aba[i] = new FloatComplex(D11.Real, D11.Imag);
        Acd[i] = new FloatComplex(D11.Real, D11.Imag);
        Adc[i] = new FloatComplex(D11.Real, D11.Imag);

        D11 = 0.5 * (r - tempDZ);
        Aad[i] = new FloatComplex(D11.Real, D11.Imag);
        Ada[i] = new FloatComplex(D11.Real, D11.Imag);
        Abc[i] = new FloatComplex(D11.Real, D11.Imag);
        Acb[i] = new FloatComplex(D11.Real, D11.Imag);

        D11 = 0.5 * (r + tempDZ);
        Aac[i] = new FloatComplex(D11.Real, D11.Imag);
        Abd[i] = new FloatComplex(D11.Real, D11.Imag);
        Aca[i] = new FloatComplex(D11.Real, D11.Imag);
        Adb[i] = new FloatComplex(D11.Real, D11.Imag);
      }

    }// End create Circuit


  } // End Of Class
}
