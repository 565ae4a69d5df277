/*
 * Computes one-port SOLT error terms (directivity, source match, reflection tracking) and scalar
 * transmission tracking for up to 16 receiver ports, and copies them into the channel's error-term
 * tables. init sets the point count and frequencies. CalDataIn lazily builds the raw-standard
 * storage through setupData_2 and files each measured standard under a name such as "LN", "ON",
 * "SN" or "T3N". PerformCal or PerformFactoryCal then solves the terms into the OCX rows, and
 * copyOCXtoMT publishes them. The OCX rows, the sData rows and the static index fields are shared
 * by all of these methods, so init must run before any data is passed in.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
  /// <summary>
  /// Single-port variant of CalSOLT: standards are measured on port PORTN only, and the other ports
  /// contribute only thru (transmission) measurements.
  /// </summary>
  [Serializable]
  class CalSOLT1 : CalSOLT
  {
    /// <summary>
    /// Sizes the thru standard rows, the transmission tracking terms (OCX[3]..OCX[18]) and the
    /// extra S-parameter rows.
    /// </summary>
    protected const int MAX_NUM_PORTS = 16;
    /// <summary>
    /// Row indices into sData for each raw standard. They are static, so every instance shares
    /// them, and initCommon rewrites them. A value of 0 for LLN, LLLN, SSN and SSSN makes CalDataIn
    /// skip those standards.
    /// </summary>
    protected static int LN;
    protected static int LLN;
    protected static int LLLN;
    protected static int ON;
    protected static int SN;
    protected static int SSN;
    protected static int SSSN;
    protected static int TXN;

    //
    public CalSOLT1() { }
    //
    protected override void initCommon(int npts)
    {
      // Rows 0..15 hold the thrus T1N..T16N (TXN is 0), row 18 holds the load, row 19 the open and
      // row 20 the short. Rows 16 and 17 are not named here.
      NStandards = 21;
      LN = 18;
      LLN = 0;
      LLLN = 0;
      ON = 19;
      SN = 20;
      SSN = 0;
      SSSN = 0;
      TXN = 0;
      // Calls the base class setupData, not the override further down.
      base.setupData();
      myCalPorts.Clear();
      myCalTypes.Clear();
      ifreqbinTS = new List<int>(npts);
      initListLoad(ifreqbinTS, npts);
    }
    //
    protected override void initCommon2(int npts)
    {
      // Range is inclusive at both ends, so this view covers all NStandards rows of NPoints each.
      m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];

      // Must run before setupData_2 sends "FREQ" to the models, because this call is what creates
      // m_calStandardModel.
      setupStandardsModels();

      // The hash table holds the sData views themselves, so a later DataIn by name writes straight
      // into m_AllData.
      m_HashTable.Add("LN", sData[LN]);
      m_HashTable.Add("ON", sData[ON]);
      m_HashTable.Add("SN", sData[SN]);
      for (int i = 0; i < MAX_NUM_PORTS; i++)
        m_HashTable.Add("T" + (i + 1).ToString() + "N", sData[TXN + i]);
    }
    //
    public override void init(int npts, int nPorts)
    {
      NPoints = npts;
      NAppPoints = npts;
      // Ports are always set to 1 here, so setupData_2 sizes the S-parameter storage as 1 + 16
      // rows.
      NPorts = 1;
      // Setting m_AllData to null makes the next setupData_2 call rebuild all standard storage for
      // the new point count.
      m_AllData = null;
      m_Freq = null;
      initCommon(npts);
    }
    //
    public override void init(int npts)
    {
      NPoints = npts;
      NAppPoints = npts;
      NPorts = 1;
      m_AllData = null;
      m_Freq = null;
      initCommon(npts);
    }
    //
    public override void init(IChannelAccessPoint channelAccessPoint)
    {
      double[] _Freq = null;
      NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
      // CW mode collapses the sweep to a single point at the CW frequency and ignores
      // ApplicationNumPoints.
      if (channelAccessPoint.CwMode.IsCwOn)
      {
        NPoints = 1;
        _Freq = new double[NPoints];
        for (int i = 0; i < NPoints; i++)
        {
          _Freq[i] = channelAccessPoint.CwMode.CwFrequency;
        }
      }
      else
      {
        _Freq = new double[NPoints];
        // A power sweep repeats one frequency, picked by PwrSwpFreqIndex, at every point.
        if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep)
        {
          for (int i = 0; i < NPoints; i++)
          {
            _Freq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
          }
        }
        else
        {
          // In any other sweep, FrequencyIndexes maps each application point to its entry in the
          // full FrequencyList.
          for (int i = 0; i < NPoints; i++)
          {
            _Freq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
          }
        }
      }
      NAppPoints = NPoints;
      NPorts = 1;
      m_AllData = null;
      ChannelAccessPoint = channelAccessPoint;
      m_Freq = null;
      initCommon(NPoints);
      // The frequencies are stored after initCommon has reset the tables.
      DataIn("FREQ", _Freq);
    }
    //
    private int GetReceiverPort(ushort calPort)
    {
      int transmit_port = 0;
      int source_bits = 0;
      if (ChannelAccessPoint != null)
        source_bits = ChannelAccessPoint.SourcePortsBitField;
      // calPort holds exactly two port bits for a thru. XOR with the source bits clears the source
      // bit and leaves the receiver bit. Example: calPort 0b0101 with source bits 0b0001 gives
      // 0b0100, and log2 gives zero-based receiver index 2, which is port 3.
      ushort rec_bits = (ushort)(calPort ^ source_bits);
      // Any mask that does not have exactly two bits set returns receiver index 0.
      if (Utilities.HelperClass.BitFieldCountUShort(calPort) == 2)
        transmit_port = (int)Math.Log(rec_bits, 2.0);
      return transmit_port;
    }
    //
    protected override ErrorTerms get_T_Term(int x)
    {
      ErrorTerms erms = ErrorTerms.ERR_NONE;
      switch (x)
      {
        // Term slot 2 is reflection tracking, matching OCX[2] and the "ETNN" alias.
        case 2:
          erms = ErrorTerms.ERR_DEF_R_FWD;
          break;
        default:
          erms = base.get_T_Term(x);
          break;
      }
      return erms;
    }
    //
    protected override int getThrus()
    {
      int i = 0;
      if (ChannelAccessPoint != null)
      {
        if (ChannelAccessPoint.TrCalibrator != null)
        {
          // Each two-port entry whose transmission measurement is complete is registered through
          // addThru. The return value counts how many were added on this call.
          foreach (KeyValuePair<Utilities.CalPortBitField, CalType> entry in ChannelAccessPoint.TrCalibrator.CalLists)
          {
            CalPortBit t_port = (CalPortBit)entry.Key;
            if (Utilities.HelperClass.BitFieldCountUShort((ushort)t_port) == 2 && ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(t_port))
            {
              addThru((Utilities.CalPortBitField)t_port);
              i++;
            }
          }
        }
      }
      return i;
    }
    //
    public override void copyOCXtoMTFactory()
    {
      // A factory calibration copies only directivity and source match into the factory table.
      if (ChannelAccessPoint != null)
      {
        copyTermFactory(OCX[0], ErrorTerms.ERR_DEF_E_DIR);
        copyTermFactory(OCX[1], ErrorTerms.ERR_DEF_E_RMTCH);
        writeStandard("EDN", OCX[0]);
        writeStandard("EPNS", OCX[1]);
      }
    }
    //
    public override void copyOCXtoMT()
    {
      if (ChannelAccessPoint != null)
      {
        copyTerm(OCX[0], ErrorTerms.ERR_DEF_E_DIR);
        copyTerm(OCX[1], ErrorTerms.ERR_DEF_E_RMTCH);
        copyTerm(OCX[2], ErrorTerms.ERR_DEF_R_FWD);
        // OCX[3]..OCX[18] map to the 16 enum values that follow ERR_DEF_R_FWD, one per receiver
        // port.
        for (int i = 1; i <= MAX_NUM_PORTS; i++)
          copyTerm(OCX[2 + i], ErrorTerms.ERR_DEF_R_FWD + i);
      }
      // The named standards are written even without a channel access point.
      writeStandard("EDN", OCX[0]);
      writeStandard("EPNS", OCX[1]);
      writeStandard("ETNN", OCX[2]);
      for (int i = 1; i <= MAX_NUM_PORTS; i++)
        writeStandard("ET" + i.ToString() + "N", OCX[2 + i]);
    }
    //
    public override void setupSplineFunctions()
    {
      // Tracking, directivity and source match are read back from the factory coefficient table,
      // and FreqAdj supplies the x values for the splines.
      List<FloatComplex> Tlds = new List<FloatComplex>();
      for (int i = 0; i < NPoints; i++)
      {
        Tlds.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.ERR_DEF_R_FWD].DataValue[i]);
      }

      List<FloatComplex> tmpv = new List<FloatComplex>();
      List<double> xfv = new List<double>();
      for (int i = 0; i < NPoints; i++)
      {
        tmpv.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.ERR_DEF_E_DIR].DataValue[i]);
        xfv.Add(FreqAdj[i]);
      }

      List<FloatComplex> rsv = new List<FloatComplex>();
      for (int i = 0; i < NPoints; i++)
      {
        rsv.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.ERR_DEF_E_RMTCH].DataValue[i]);
      }

      // Arguments go in the order: frequencies, tracking, directivity, source match.
      setupRFFactoryCorrection(xfv, Tlds, tmpv, rsv);
    }
    //
    public override void PerformInterpCal(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new)
    {
      // Frequencies are interpolated first, then both the original (A) and the new (B) coefficient
      // sets are saved under prefixed names.
      InterpFreqs(A_original, B_new);
      writeNEStandard("AEDN", A_original[ErrorTerms.ERR_DEF_E_DIR].DataValue, A_original.FrequencyList);
      writeNEStandard("AEPNS", A_original[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, A_original.FrequencyList);
      writeNEStandard("AETNN", A_original[ErrorTerms.ERR_DEF_R_FWD].DataValue, A_original.FrequencyList);
      // The A set includes all 16 per-port transmission tracking terms.
      for (int i = 1; i <= MAX_NUM_PORTS; i++)
        writeNEStandard("AET" + i.ToString() + "N", A_original[ErrorTerms.ERR_DEF_R_FWD + i].DataValue, A_original.FrequencyList);
      writeNEStandard("BEDN", B_new[ErrorTerms.ERR_DEF_E_DIR].DataValue, B_new.FrequencyList);
      writeNEStandard("BEPNS", B_new[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, B_new.FrequencyList);
      writeNEStandard("BETNN", B_new[ErrorTerms.ERR_DEF_R_FWD].DataValue, B_new.FrequencyList);
      for (int i = 1; i <= MAX_NUM_PORTS; i++)
        writeNEStandard("ET" + i.ToString() + "N", B_new[ErrorTerms.ERR_DEF_R_FWD + i].DataValue, B_new.FrequencyList);
    }
    //
    protected override void interp_40T(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
    {
      // Interpolates only the three reflection terms. Any failure is rethrown as a CalException
      // without the inner exception.
      try
      {
        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_DIR].DataValue, B_new[ErrorTerms.ERR_DEF_E_DIR].DataValue, tolerance);
        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, B_new[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, tolerance);
        interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_R_FWD].DataValue, B_new[ErrorTerms.ERR_DEF_R_FWD].DataValue, tolerance);
      }
      catch
      {
        throw new CalException("BaseCal.interp_12T: Problem");
      }
    }
    //
    protected override void interp_1P(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance, CalPortBit calPort)
    {
      try
      {
        // interp_rev0 selects between the older bucket spline and the rev1 spline. Both handle the
        // same three reflection terms.
        if (interp_rev0)
        {
          interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_DIR].DataValue, B_new[ErrorTerms.ERR_DEF_E_DIR].DataValue, tolerance);
          interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, B_new[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, tolerance);
          interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_R_FWD].DataValue, B_new[ErrorTerms.ERR_DEF_R_FWD].DataValue, tolerance);
        }
        else
        {
          interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_DIR].DataValue, B_new[ErrorTerms.ERR_DEF_E_DIR].DataValue, tolerance);
          interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, B_new[ErrorTerms.ERR_DEF_E_RMTCH].DataValue, tolerance);
          interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_R_FWD].DataValue, B_new[ErrorTerms.ERR_DEF_R_FWD].DataValue, tolerance);
        }
      }
      catch
      {
        throw new CalException("BaseCal.interp_1P: Problem");
      }
    }
    //
    protected override void interp_TFRFwd(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new, double tolerance)
    {
      try
      {
        // Covers the 16 transmission tracking terms. Index ERR_DEF_R_FWD + i + 1 matches the slots
        // that copyOCXtoMT fills.
        for (int i = 0; i < MAX_NUM_PORTS; i++)
        {
          if (interp_rev0)
          {
            interpSplineBuckets(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_R_FWD + i + 1].DataValue, B_new[ErrorTerms.ERR_DEF_R_FWD + i + 1].DataValue, tolerance);
          }
          else
          {
            interpSplineBuckets_rev1(A_original.FrequencyList, B_new.FrequencyList, A_original[ErrorTerms.ERR_DEF_R_FWD + i + 1].DataValue, B_new[ErrorTerms.ERR_DEF_R_FWD + i + 1].DataValue, tolerance);
          }
        }
      }
      catch
      {
        throw new CalException("BaseCal.interp_TFRFwd: Problem");
      }
    }
    //
    public override void PerformFactoryCal()
    {
      // Order: adjust the frequencies, solve the one-port terms, publish them to the factory table
      // and the live table, then build the splines from the factory table.
      AdjustFreqNow();
      Perform1PCal(PORTN);
      copyOCXtoMTFactory();
      copyOCXtoMT();
      setupSplineFunctions();
    }
    //
    protected override void Perform1PCal(int port)
    {
      string port_num = port.ToString();
      // Only PORTN is solved here. Any other port goes to the base implementation.
      if (port == PORTN)
        port_num = "N";
      else
      {
        base.Perform1PCal(port);
        return;
      }
      GetCalStandardModelParam("L" + port_num, "LOADIND");
      bool bSelfCalLoad = GetCalStandardModelCharacterized("L" + port_num);
      FloatComplexVector edx = new FloatComplexVector(NPoints);
      FloatComplexVector de = new FloatComplexVector(NPoints);
      FloatComplexVector det = new FloatComplexVector(NPoints);
      FloatComplexVector dsl = new FloatComplexVector(NPoints);
      // ldr, erf, epf and etf are references to sData and OCX rows, so the writes below change the
      // stored load data and error terms directly.
      FloatComplexVector ldr = sData[LN];
      FloatComplexVector odr = sData[ON];
      FloatComplexVector sdr = sData[SN];
      FloatComplexVector erf = OCX[0];
      FloatComplexVector epf = OCX[1];
      FloatComplexVector etf = OCX[2];    // ERR_DEF_R_FWD
      FloatComplexVector s_dut = GetCalStandardModel("S" + port_num);
      FloatComplexVector o_dut = GetCalStandardModel("O" + port_num);

      SetCalStandardModelParam("L" + port_num, "SlidingLoad", 0.0);
      // A sliding load derives directivity from ComputeEDX_SL. For 2.4 mm coax or an S1P standard,
      // that result replaces the raw load row and the full matrix solve is used instead.
      if (getSlidingLoad(port))
      {
        SetCalStandardModelParam("L" + port_num, "SlidingLoad", 1.0);
        DoubleComplexVector work = ComputeEDX_SL(port);
        double coax = GetCalStandardModelParam("L" + port_num, "CoaxTwoPointFourV");
        bool isS1P = testS1P(port_num);
             if (coax == 1.0 || isS1P) 
             {
                for (int i = 0; i < NPoints; i++)
                  ldr[i] = new FloatComplex(work[i].Real, work[i].Imag);
                Perform1PMatrixCal(port);
                return;
              }
             else 
             {
                for (int i = 0; i < NPoints; i++)
                  erf[i] = new FloatComplex(work[i].Real, work[i].Imag);
              }
      }
      else 
      {
        // The matrix solve is used when testLoadParamsZero returns false, when the load is
        // characterized, or when the standard is an S1P. Otherwise the load is taken as ideal and
        // directivity is the raw load reading.
        bool params_nonzero = testLoadParamsZero(port);
             bool isS1P = testS1P(port_num);
             if (!params_nonzero || bSelfCalLoad || isS1P) 
             {
                Perform1PMatrixCal(port);
                return;
              }
             else 
             {
                for (int i = 0; i < NPoints; i++)
                  erf[i] = new FloatComplex(ldr[i].Real, ldr[i].Imag);
              }
      }

      // With directivity known, the model m - ed = et*g/(1 - es*g) for the short and the open is
      // solved for source match: es = (o(s_m - ed) - s(o_m - ed)) / (o*s*(s_m - o_m)), where s and
      // o are the models and s_m and o_m the raw readings.
      de = o_dut * (sdr - erf);
      dsl = s_dut * (odr - erf);
      det = o_dut * s_dut * (sdr - odr);

      for (int i = 0; i < NPoints; i++)
      {
          // If the raw open and short readings nearly coincide, the divisor is near zero. That
          // point falls back to neutral terms: no directivity, no source match, unit tracking.
          if (NMathFunctions.Abs(det[i]) > float.Epsilon)
          {
              edx[i] = (de[i] - dsl[i]) / det[i];
              epf[i] = edx[i];
              de[i] = 1.0f - s_dut[i] * epf[i];
              dsl[i] = (sdr[i] - erf[i]) * de[i];
              // Tracking comes from the short: et = (s_m - ed)(1 - s*es)/s.
              etf[i] = dsl[i] / s_dut[i];
          }
          else
          {
              epf[i] = 0.0f;
              etf[i] = 1.0f;
              erf[i] = 0.0f;
          }
      }
    }
    //
    protected override void FactoryCal_EDX(int port)
    {
      // Directivity is taken as the raw load reading, which assumes a perfect load.
      FloatComplexVector work = sData[LN];
      FloatComplexVector edx = OCX[0];
      for (int i = 0; i < NPoints; i++)
        edx[i] = new FloatComplex(work[i].Real, work[i].Imag);
    }
    //
    protected override void PerformCorrectionInit()
    {
      if (ChannelAccessPoint != null)
      {
        // The raw and corrected reflection buffers come from the channel. Without a channel, SXYr
        // and SXYc keep their previous values.
        SXYr = ChannelAccessPoint.SparamData[SparamTableEnum.SXXRM].DataBuffer;
        SXYc = ChannelAccessPoint.SparamData[SparamTableEnum.SXXCM].DataBuffer;
      }
    }

    //
    protected override void Perform1PResponseCal(int port)
    {
      string port_num = port.ToString();
      if (port == PORTN)
        port_num = "N";
      else
      {
        base.Perform1PResponseCal(port);
        return;
      }
      FloatComplexVector work = sData[LN];
      FloatComplexVector odr = sData[ON];
      FloatComplexVector sdr = sData[SN];
      FloatComplexVector erf = OCX[0];
      FloatComplexVector etf = OCX[2];
      // Tracking comes from whichever standard has the larger summed raw magnitude. Equal sums
      // select the open. Directivity is whatever OCX[0] already holds.
      double nsum = NMathFunctions.Sum(NMathFunctions.Abs(sdr));
      double esum = NMathFunctions.Sum(NMathFunctions.Abs(odr));
      FloatComplexVector s_dut = GetCalStandardModel("S" + port_num);
      FloatComplexVector o_dut = GetCalStandardModel("O" + port_num);
      for (int i = 0; i < NPoints; i++)
      {
        if (nsum > esum)
          etf[i] = (sdr[i] - erf[i]) / s_dut[i];
        else
          etf[i] = (odr[i] - erf[i]) / o_dut[i];
      }
    }
    //
    public override void Perform1PMatrixCal(int port)
    {
      string port_num = port.ToString();
      if (port == PORTN)
        port_num = "N";
      else
      {
        base.Perform1PMatrixCal(port);
        return;
      }
      FloatComplexVector ldr, sdr, odr, edx, epf, etf;
      FloatComplexMatrix A = new FloatComplexMatrix(3, 3);
      FloatComplexVector b = new FloatComplexVector(3), x = new FloatComplexVector(3);

      ldr = sData[LN];
      odr = sData[ON];
      sdr = sData[SN];
      edx = OCX[0];
      epf = OCX[1];
      etf = OCX[2];
      FloatComplexVector s_dut = GetCalStandardModel("S" + port_num);
      FloatComplexVector o_dut = GetCalStandardModel("O" + port_num);
      FloatComplexVector l_dut = GetCalStandardModel("L" + port_num);

      // Rearranging m = ed + et*g/(1 - es*g) gives m = ed + es*(m*g) - g*(ed*es - et). This is
      // linear in x0 = ed, x1 = es and x2 = ed*es - et, with one row per standard: [1, m*g, -g].
      for (int i = 0; i < NPoints; i++)
      {
        b[0] = ldr[i];
        b[1] = odr[i];
        b[2] = sdr[i];

        A[0, 0] = 1.0f;
        A[1, 0] = 1.0f;
        A[2, 0] = 1.0f;

        A[0, 1] = ldr[i] * l_dut[i];
        A[1, 1] = odr[i] * o_dut[i];
        A[2, 1] = sdr[i] * s_dut[i];

        A[0, 2] = -l_dut[i];
        A[1, 2] = -o_dut[i];
        A[2, 2] = -s_dut[i];

        try
        {
          FloatComplexLUFact f = new FloatComplexLUFact(A);
          x = f.Solve(b);
          edx[i] = x[0];
          epf[i] = x[1];
          // Recovers tracking from x2: et = es*ed - x2.
          etf[i] = epf[i] * edx[i] - x[2];
        }
        catch (Exception e)  // otherwise assume ill conditioned
        {
          // If the LU solve throws, directivity at this point falls back to the raw load reading.
          // Source match and tracking keep their earlier values.
          edx[i] = ldr[i];
          dummy_ex = e;
        }
      }
    }
    //
    protected override void PerformReflResponseCal(CalMeasurementType myModel, Utilities.CalPortBitField myPort)
    {
      FloatComplexVector work;
      switch (myModel)
      {
        // Measurement types not listed here leave the error terms unchanged.
        default:
          return;
        case CalMeasurementType.OpenResponse:
          // For a response calibration, the raw open or short reading becomes the tracking term
          // directly, and the raw load reading becomes directivity.
          work = (FloatComplexVector)m_HashTable["ON"];
          for (int i = 0; i < NPoints; i++)
            OCX[2][i] = work[i];
          break;
        case CalMeasurementType.LoadResponse:
          work = (FloatComplexVector)m_HashTable["LN"];
          for (int i = 0; i < NPoints; i++)
            OCX[0][i] = work[i];
          break;
        case CalMeasurementType.ShortResponse:
          work = (FloatComplexVector)m_HashTable["SN"];
          for (int i = 0; i < NPoints; i++)
            OCX[2][i] = work[i];
          break;
        case CalMeasurementType.ShortShortResponse:
          work = (FloatComplexVector)m_HashTable["SSN"];
          for (int i = 0; i < NPoints; i++)
            OCX[2][i] = work[i];
          break;
        case CalMeasurementType.ShortShortShortResponse:
          work = (FloatComplexVector)m_HashTable["SSSN"];
          for (int i = 0; i < NPoints; i++)
            OCX[2][i] = work[i];
          break;
      }
    }
    //
    public virtual void PerformScalarThruCal(Utilities.CalPortBitField calPort)
    {
      int rec_port = GetReceiverPort((ushort)calPort);
      for (int i = 0; i < NPoints; i++)
      {
        // The slot is 3 + the zero-based receiver index. Example: receiver index 2 copies thru row
        // 2 ("T3N") into OCX[5], which is aliased as "ET3N".
        int erm_trm = 2 + 1 + rec_port;
        OCX[erm_trm][i] = new FloatComplex(sData[TXN + rec_port][i].Real, sData[TXN + rec_port][i].Imag);
      }
    }
    //
    public override void PerformCal()
    {
      AdjustFreqNow();
      int cnt = 0;
      // Without a channel, myCalTypes is left as it was.
      if (ChannelAccessPoint != null)
        myCalTypes = (Dictionary<Utilities.CalPortBitField, CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
      switch (ErrorModel)
      {
        // Error models not handled here go to the base PerformCal, which returns without the
        // copyOCXtoMT below.
        default:
          base.PerformCal();
          return;
        case CalType.OnePortCal:
        case CalType.MEU:
          Perform1PCal(PORTN);
          break;
        // A scalar one-port solves the reflection terms first, then adds one transmission tracking
        // term for each completed thru.
        case CalType.OnePortCal_Scalar:
          Perform1PCal(PORTN);
          cnt = getThrus();
          for (int i = 0; i < cnt; i++)
            PerformScalarThruCal((Utilities.CalPortBitField)getThrus(i));
          break;
        case CalType.TransmissionFwd:
        case CalType.TransmissionRev:
        case CalType.TransmissionBoth:
          cnt = getThrus();
          for (int i = 0; i < cnt; i++)
            PerformScalarThruCal((Utilities.CalPortBitField)getThrus(i));
          break;
        case CalType.ResponseCal:
          Perform1PResponseCal(PORTN);
          break;
      }
      // Publishes all solved terms to the channel tables and named standards.
      copyOCXtoMT();
    }
    //
    public override CalStatus PerformAssurance()
    {
      CalStatus ret = CalStatus.NONE;
      // Recalled and previous calibrations are not re-checked.
      if (calMethod == CalMethod.Recalled || calMethod == CalMethod.Previous)
        return ret;
      switch (ErrorModel)
      {
        default:
          return base.PerformAssurance();
        case CalType.OnePortCal:
        case CalType.MEU:
          ret = Perform1PAssurance(PORTN);
          break;
      }
      return ret;
    }
    //
    public override void CalDataIn(CalMeasurementType myStandard, Utilities.UShortBitFieldClass calPort)
    {
      try
      {
        Utilities.CalPortBitField myPort = (Utilities.CalPortBitField)calPort.Mask;
        SXYr = ChannelAccessPoint.SparamData[SparamTableEnum.SXXRM].DataBuffer;
        // Allocates the standard storage only on the first call after init.
        setupData_2();
        // Interpolated and previous calibrations adjust the raw reflection buffer in place before
        // it is stored.
        if (calMethod == CalMethod.Interpolated || calMethod == CalMethod.Previous)
        {
          List<int> my_freqsA = new List<int>(NPoints);
          List<int> my_freqsB = new List<int>(NPoints);
          AC_Interp_Check = checkTopShelf(Freq, my_freqsA, my_freqsB);
          if (AC_Interp_Check)
            interp_TopShelf(Freq, my_freqsA, my_freqsB, SXYr);
        }
        int rec_port;
        switch (myStandard)
        {
          default:
            break;
          case CalMeasurementType.OpenResponse:
            DataIn("ON", SXYr);
            writeStandard("ON", SXYr);
            break;
          case CalMeasurementType.ShortResponse:
            DataIn("SN", SXYr);
            writeStandard("SN", SXYr);
            break;
          case CalMeasurementType.ShortShortResponse:
            if (SSN > 0)
            {
              DataIn("SSN", SXYr);
              writeStandard("SSN", SXYr);
            }
            break;
          case CalMeasurementType.ShortShortShortResponse:
            if (SSSN > 0)
            {
              DataIn("SSSN", SXYr);
              writeStandard("SSSN", SXYr);
            }
            break;
          case CalMeasurementType.LoadResponse:
            DataIn("LN", SXYr);
            writeStandard("LN", SXYr);
            break;
          case CalMeasurementType.LowBandLoadResponse:
            if (LLN > 0)
            {
              DataIn("LLN", SXYr);
              writeStandard("LLN", SXYr);
            }
            break;
          case CalMeasurementType.VeryLowBandLoadResponse:
            if (LLLN > 0)
            {
              DataIn("LLLN", SXYr);
              writeStandard("LLLN", SXYr);
            }
            break;
          case CalMeasurementType.Transmission:
            if (ChannelAccessPoint != null)
            {
              // Only a mask with exactly two port bits is a thru. The data is filed under the
              // one-based receiver port, so a receiver at index 2 reads STN1 + 2 and stores it as
              // "T3N".
              if (Utilities.HelperClass.BitFieldCountUShort((ushort)myPort) == 2)
              {
                addThru(myPort);
                addPortMethod(myPort, CalMethod.Normal);
                rec_port = GetReceiverPort((ushort)myPort) + 1;
                DataIn("T" + rec_port.ToString() + "N", (ChannelAccessPoint.SparamData[SparamTableEnum.STN1 - 1 + rec_port]).DataBuffer);
                writeStandard("T" + rec_port.ToString() + "N", (ChannelAccessPoint.SparamData[SparamTableEnum.STN1 - 1 + rec_port]).DataBuffer);
                UseTrueThru = false;
              }
            }
            break;
        }
        // Response models update the error terms as soon as each standard arrives, with no
        // separate solve step.
        if (ErrorModel == CalType.ResponseCal || ErrorModel == CalType.ReflResponseCal)
        {
          PerformReflResponseCal(myStandard, myPort);
        }
      }
      catch
      {
        // Any failure above, including a null ChannelAccessPoint, is replaced by this
        // CalException.
        throw new CalException("calSOLT1.CalDataIn: Problem passing in data from channelAccessPoint");
      }
    }
    //
    protected override void rf_TransFreq_correction(CalType myModel, int srtindex, int npoints)
    {
      // Uses the same OCX slot (3 + zero-based receiver index) as PerformScalarThruCal for both
      // the forward and the reverse term.
      int rec_port = GetReceiverPort(CalPort.Mask) + 1;
      int erm_srt_fwd = 2 + rec_port;
      int erm_srt_rev = 2 + rec_port;
      if (ChannelAccessPoint != null)
      {
        Smnr = ChannelAccessPoint.SparamData[SparamTableEnum.STN1 - 1 + rec_port].DataBuffer;
        Smnc = ChannelAccessPoint.SparamData[SparamTableEnum.SN1T - 1 + rec_port].DataBuffer;
        rf_TransFreq_correction(myModel, srtindex, npoints, erm_srt_fwd, erm_srt_rev);
      }
    }
    //
    protected override void rf_TransFreq_correction_q(CalType calType, int myStart, int myPts)
    {
      rf_TransFreq_correction(calType, myStart, myPts);
    }
    //
    protected override void setupData()
    {
      m_HashTable.Clear();
      m_ModelHashTable.Clear();
      AC_Interp_Check = false;
      // OCX rows are views into one block: OC1 is directivity, OC2 source match, OC3 reflection
      // tracking, and OC4..OC19 transmission tracking. This needs m_MaxTerms to be at least 19.
      setupSpace(out m_Ocx, MaxTerms * NPoints);
      setupPointers(out OCX, m_MaxTerms);

      int i;
      for (i = 0; i < m_MaxTerms; i++)
      {
        OCX[i] = m_Ocx[new Range(i * NPoints, (i + 1) * NPoints - 1)];
        m_HashTable.Add("OC" + (i + 1).ToString(), OCX[i]);
      }
      // Every tracking term starts at 1, so correction before a calibration divides by 1 and
      // leaves data unscaled.
      FloatComplex o = new FloatComplex(1.0);
      int j;
      for (i = 0; i < NPoints; i++)
      {
        OCX[2][i] = o;
        for (j = 1; j <= MAX_NUM_PORTS; j++)
          OCX[2 + j][i] = o;
      }
      if (m_Freq == null)
        m_Freq = new List<double>(NPoints);
      m_aliasTable.Clear();
      m_aliasTable.Add("EDN", "OC1");
      m_aliasTable.Add("EPNS", "OC2");
      m_aliasTable.Add("ETNN", "OC3");
      // The "Y" and "N" names for each port alias the same OCX row.
      for (i = 1; i <= MAX_NUM_PORTS; i++)
      {
        m_aliasTable.Add("ET" + i.ToString() + "Y", "OC" + (i + 3).ToString());
        m_aliasTable.Add("ET" + i.ToString() + "N", "OC" + (i + 3).ToString());
      }

      // The frequency map starts as the identity, so point i maps to frequency i.
      m_freqMap = new int[NPoints];
      for (i = 0; i < NPoints; i++)
        m_freqMap[i] = i;
    }
    //
    public override void setupData_2()
    {
      if (m_AllData == null)
      {
        int nterms = NStandards;
        setupSpace(out m_AllData, nterms * NPoints);
        // NPorts*NPorts + 16 rows: row 0 is the reflection S-parameter and rows 1..16 are the
        // per-port transmission S-parameters.
        setupSpace(out m_CorrS, (NPorts * NPorts + MAX_NUM_PORTS) * NPoints);
        setupSpace(out m_RawS, (NPorts * NPorts + MAX_NUM_PORTS) * NPoints);

        setupPointers(out sData, NStandards);
        int i;
        for (i = 0; i < NStandards; i++)
          sData[i] = m_AllData[new Range(i * NPoints, (i + 1) * NPoints - 1)];

        // initCommon2 must follow the sData split, because it registers those views by name.
        initCommon2(NPoints);

        int n = NPorts * NPorts + MAX_NUM_PORTS;
        int nMatSpaceOffset = 0 * n;
        setupPointers(out SPr, n);
        setupPointers(out SPc, n);
        for (int index = 0; index < n; index++)
        {
          SPr[index] = m_RawS[new Range((nMatSpaceOffset + index) * NPoints, (nMatSpaceOffset + index + 1) * NPoints - 1)];
          SPc[index] = m_CorrS[new Range((nMatSpaceOffset + index) * NPoints, (nMatSpaceOffset + index + 1) * NPoints - 1)];
        }

        m_HashTable.Add("SXYC", SPc[0]);
        m_HashTable.Add("SXYR", SPr[0]);
        for (int j = 1; j <= MAX_NUM_PORTS; j++)
        {
          m_HashTable.Add("S" + j.ToString() + "YC", SPc[j]);
          m_HashTable.Add("S" + j.ToString() + "YR", SPr[j]);
        }
        // Runs after initCommon2 so that every standard model created there receives the frequency
        // list.
        foreach (CalStandardModel standard in m_calStandardModel)
          standard.DataIn("FREQ", m_Freq);
      }
    }
    //
    protected override void setupStandardsModels()
    {
      CalDeviceFactory factory = new CalDeviceFactory();
      // Three reflection standards plus 16 thrus fill the array exactly: index 0 load, 1 short, 2
      // open, 3..18 the thrus T1N..T16N.
      int maxStandards = MAX_NUM_PORTS + 3;     // Max Thrus, plus Open, Load, Short
      m_calStandardModel = new CalStandardModel[maxStandards];
      int i = 0;
      m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
      ModelHashTable.Add("LN", m_calStandardModel[i]);
      i++;
      m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Short, NPoints);
      ModelHashTable.Add("SN", m_calStandardModel[i]);
      i++;
      m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Open, NPoints);
      ModelHashTable.Add("ON", m_calStandardModel[i]);

      for (int j = 1; j <= MAX_NUM_PORTS; j++)
      {
        i++;
        m_calStandardModel[i] = factory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T" + j.ToString() + "N", m_calStandardModel[i]);
      }
    }
  }

}
