/*
 * Builds the two fixture S-parameter models, myS2P1 for the port 1 side and myS2P2 for the port 2
 * side, from measured data and a model of the standards. Both methods use myS2P1's frequency axis
 * and treat it as evenly spaced. Each method first builds a gammaX model, either interpolated from
 * a user file or computed by CalculateGammaX. It then propagates the measured data through the
 * NE_TypeD_Transmission* routines to get transmission terms, writes them into S21/S12, and either
 * zeroes S11/S22 or derives them by time-window filtering with PhaseLocalizeData. Intermediates
 * are recorded through writeBuffer, and any failure is rethrown as CalException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
  public partial class BaseCal
  {
    #region NetworkExtractionP_TypeD_Expanded_Reflection
    /// <summary>
    /// Runs the reflect-only extraction: port 1 uses myS2P_in.S11 and fills myS2P1, port 2 uses
    /// myS2P_in.S22 and fills myS2P2, and PORT1_2 runs both in turn. pxTotalFixture and
    /// pyTotalFixture are assigned only for the ports actually processed; an unprocessed port keeps
    /// the value the caller passed in. myS2P_in and myS2P2 must hold at least as many points as
    /// myS2P1.
    /// </summary>
    private void NetworkExtractionP_TypeD_Expanded_Reflection(IMTS2PData myS2P_in, IMTS2PData myS2P1, IMTS2PData myS2P2, IPhaseLocalizedType networks, double length,
                                                              double pxFixtureDelay, double pyFixtureDelay, ref double pxTotalFixture, ref double pyTotalFixture)
    {
      // Any exception in the body, including an index error from inputs shorter than num_points,
      // is replaced by a CalException carrying only a fixed message; the caught exception is not
      // passed on.
      try
      {
        // INJECT REFLECT STANDARD POINTS BETWEEN THE DUT AND THE FIXTURES
        Double Nom_ImpedanceOuter = RefImpedance;
        // Used only at the end, where InnerPlaneImpedanceTransform is given RefImpedance twice
        // plus this inner-plane value.
        Double ImpedanceInner = networks.InnerPlaneImpedance;
        PhaseLocalizedReflectCtrlType Reflect_ReflectCtrlType = networks.Reflect.ReflectCtrlType;
        Double ThruLineLength = length;
        Double Thru_D1PhaseDelta = pxFixtureDelay;
        Double Thru_D2PhaseDelta = pyFixtureDelay;
        ReflectPortToUse refPort = networks.Reflect.ReflectPortToUse;
        // Doubled into the reflect model's airline delay and added again, doubled, to the fixture
        // delay that sizes the filter window.
        double Reflect_Length = networks.Reflect.LenghthInSec;
        double Reflect_Magnitude = networks.Reflect.Magnitude;
        double Reflect_LineLoss = networks.Reflect.LossModel.LineLoss;
        double Reflect_RefFrequency = networks.Reflect.LossModel.RefFrequency;
        double Reflect_Physlength = networks.Reflect.Length;

        // When true, the fixture S11/S22 are set to zero and all filtering below is skipped; only
        // S21/S12 are filled.
        bool invert_s = networks.ZeroMatchTerms;

        // get frequency list from outer data
        List<double> freq_list = new List<double>(myS2P1.FreqList);
        // The point count comes from myS2P1, not from myS2P_in. An empty list makes the next index
        // -1 and throws, which surfaces as CalException.
        int num_points = myS2P1.NumPoints;
        double fe = freq_list[num_points - 1];
        double T;

        // Assumes a uniform sweep. For 1 GHz to 10 GHz in 10 points, delta_f = 9e9 / 9 = 1e9 and t
        // = 1e-9. With a single point the division is 0/0, so delta_f and t become NaN.
        double delta_f = (freq_list[num_points - 1] - freq_list[0]) / (num_points - 1);
        double t = 1.0 / delta_f;

        //    declaring names of all the reflection variables
        double filtwidth;

        //  define gammaX on frequency axis without delay
        List<DoubleComplex> gammaX = new List<DoubleComplex>(num_points);
        // With a user S1P reflect, its S11 is interpolated or extrapolated onto freq_list into
        // gammaX. Otherwise the model is computed from magnitude, loss model and timing.
        if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(NtwkExtractionLineReflectType.XtraS1P))
        {
          IS1PData s1p_data_for_ga_gaX = networks.Reflect.ReflectSelectionSettings.GetS1PData();
          Interp_extrap_SxP(s1p_data_for_ga_gaX.FreqList, s1p_data_for_ga_gaX.S11, gammaX, freq_list);
        }
        else
        {
          // Both times are doubled here. The thru model in the second method passes them
          // undoubled, so a reflect is modelled as traversing its line twice.
          double Total_Time_ns = 2.0 * Reflect_Physlength;
          double airline_delay_ns = 2.0 * Reflect_Length;
          gammaX = CalculateGammaX(Reflect_Magnitude, Reflect_LineLoss, Reflect_RefFrequency, Total_Time_ns, airline_delay_ns, freq_list);
        }
        writeBuffer("Reflect_GammaX", gammaX);

        // -- inject gamma_line_ref1ctrl into all the S11, S12, S21, S22

        // the structure of FEXT and NEXT is the same, so combining the two code snippets and using T. 

        // intialize lists to store transmission magnitudes for total fixture
        // this is not durable - requires assumption that number of ports is at most 2, and accesses elements of what must be a list with 2 elements
        if (refPort.Equals(ReflectPortToUse.PORT1) || refPort.Equals(ReflectPortToUse.PORT1_2))
        {
          // dut data to save for later
          List<FloatComplex> S11List_DutS2PData = new List<FloatComplex>(num_points);
          // Copies the first num_points measured S11 values; entries past num_points in myS2P_in
          // are ignored.
          for (int i = 0; i < num_points; i++)
          {
            S11List_DutS2PData.Add(myS2P_in.S11[i]);
          }
          writeBuffer("Input_S11_Reflect", S11List_DutS2PData);

          // propagate through fixture
          List<DoubleComplex> t_fix;
          DoubleComplex[] Correction_S11A;
          int I_A;
          int delay_A_indx;
          // Propagates the measured S11 through the fixture using the port 1 phase delta. It
          // returns the transmission t_fix, the correction array later filtered for S11/S22, the
          // two indices I_A and delay_A_indx that size the filter, and the port 1 total fixture
          // delay.
          NE_TypeD_TransmissionFEXT_Reflection(S11List_DutS2PData, gammaX, out t_fix, out Correction_S11A, freq_list,
                                      Reflect_ReflectCtrlType, ThruLineLength, Thru_D1PhaseDelta, Reflect_Length, out I_A, out delay_A_indx, out pxTotalFixture,
                                       S11List_DutS2PData.ToString());

          // put structured data in arrays of the S2P class and open
          for (int i = 0; i < num_points; i++)
          {
            // The same t_fix value is stored as both S21 and S12, so the port 1 fixture model is
            // reciprocal; the narrowing cast to float drops precision.
            myS2P1.S21[i] = new FloatComplex((float)t_fix[i].Real, (float)t_fix[i].Imag);
            myS2P1.S12[i] = new FloatComplex((float)t_fix[i].Real, (float)t_fix[i].Imag);
          }

          if (invert_s)
          {
            for (int i = 0; i < num_points; i++)
            {
              myS2P1.S11[i] = new FloatComplex(0, 0);
              myS2P1.S22[i] = new FloatComplex(0, 0);
            }
          }
          else
          {
            // Prepare to run Re rouletts filter
            double Fixture_TotalTime = pxTotalFixture;
           
            // The filter array is longer than the sweep by both indices. For example, with 201
            // points, I_A = 30 and delay_A_indx = 20, it has 251 points.
            int total_delay_indx = I_A + delay_A_indx;

            int num_filter_points = num_points + total_delay_indx;
            double filter_spacing = delta_f;

            // T and fe_filter get the same value, the stop frequency scaled by the extended length
            // using half the delay index. For a 20 GHz stop with 201 points and a total of 50, T =
            // 20e9 * 226 / 201 ≈ 22.49e9 and filtwidth ≈ 44.98e9.
            double fe_filter = T = fe * (num_points + total_delay_indx / 2.0) / num_points;
            filtwidth = 2.0 * T;

            // The window delay counts the fixture delay and the reflect length, each doubled,
            // matching the doubled reflect timing used for gammaX.
            double airline_delay_ns = 2.0 * Fixture_TotalTime + 2.0 * Reflect_Length;
            double Roulets_time_window, Roulets_Filter_Width;
            // The outer setup supplies the window for the S11 side. Roulets_time_window and
            // Roulets_Filter_Width are overwritten by the inner setup below, so filter_A and S11_A
            // must be produced before that call.
            SetupFilterCorrelator_Outer_Reflection(airline_delay_ns, filtwidth, filter_spacing, out Roulets_time_window, out Roulets_Filter_Width);

            DoubleComplex[] filter_A = new DoubleComplex[num_filter_points];
            MakeFilterCorrelator(Roulets_time_window, filtwidth, t, filter_A);
            // if save_extra data is on, save

            writeBuffer("FilterR_ACorrelator", filter_A);

            // filter corrections
            List<DoubleComplex> S11_A = new List<DoubleComplex>(num_points);
            // Phase-localizes the correction array with the outer filter, using the same two
            // indices that sized filter_A.
            S11_A = PhaseLocalizeData(Correction_S11A, filter_A, Roulets_Filter_Width, num_points, I_A, delay_A_indx);
            writeBuffer("S11_Fixture_A", S11_A);
            // Now Run S22
            SetupFilterCorrelator_Inner_Reflection(airline_delay_ns, filtwidth, filter_spacing, out Roulets_time_window, out Roulets_Filter_Width);


            DoubleComplex[] filter_A_Attenuated = new DoubleComplex[num_filter_points];
            MakeFilterCorrelator(Roulets_time_window, filtwidth, t, filter_A_Attenuated);
            // if save_extra data is on, save

            writeBuffer("FilterRA_ACorrelator", filter_A_Attenuated);

            // filter corrections
            List<DoubleComplex> S22_A = new List<DoubleComplex>(num_points);
            // Filters the same Correction_S11A as S11, now with the inner window's filter, giving
            // the raw S22 estimate.
            S22_A = PhaseLocalizeData(Correction_S11A, filter_A_Attenuated, Roulets_Filter_Width, num_points, I_A, delay_A_indx);
            writeBuffer("S22_Fixture_A", S22_A);

            // before using t_fix[i], need to take abs for attenuation
            for (int i = 0; i < num_points; i++)
            {
              // take the magnitude of dut+fix, then square it
              DoubleComplex t_dut_fix_mag_sq = (DoubleComplex)NMathFunctions.Pow(NMathFunctions.Abs(t_fix[i]), 2);
              // Blends by transmitted power. With |t| = 0.9 the weight is 0.81, so S22 =
              // 0.81*S11_A + 0.19*S22_A; at |t| = 1 S22 equals S11_A, and a lossy fixture leans
              // toward the inner-filtered value.
              S22_A[i] = t_dut_fix_mag_sq * S11_A[i] + (1 - t_dut_fix_mag_sq) * S22_A[i];
            }

            for (int i = 0; i < num_points; i++)
            {
              // All four parameters of myS2P1 are written before the impedance transform below is
              // given the object.
              myS2P1.S11[i] = new FloatComplex((float)S11_A[i].Real, (float)S11_A[i].Imag);
              myS2P1.S22[i] = new FloatComplex((float)S22_A[i].Real, (float)S22_A[i].Imag);
            }

            // this requires lists as input so I call it like this for now
            InnerPlaneImpedanceTransform(Nom_ImpedanceOuter, Nom_ImpedanceOuter, ImpedanceInner, myS2P1);
          }

        } // end would port 1 be used

        // if refPort = port2 or both
        if (refPort.Equals(ReflectPortToUse.PORT2) || refPort.Equals(ReflectPortToUse.PORT1_2))
        {
          // dut data to save for later
          List<FloatComplex> S22List_DutS2PData = new List<FloatComplex>(num_points);
          // Mirrors the port 1 branch using the measured S22, the port 2 phase delta and
          // pyTotalFixture, and writes into myS2P2. For PORT1_2 it runs after port 1 with the same
          // gammaX.
          for (int i = 0; i < num_points; i++)
          {
            S22List_DutS2PData.Add(myS2P_in.S22[i]);
          }
          writeBuffer("Input_S22_Reflect", S22List_DutS2PData);

          // propagate through fixture
          List<DoubleComplex> t_fix;
          DoubleComplex[] Correction_S11B;
          int I_B;
          int delay_B_indx;
          // Returns the port 2 transmission, correction array, index pair and total fixture delay;
          // pyTotalFixture is assigned here.
          NE_TypeD_TransmissionFEXT_Reflection(S22List_DutS2PData, gammaX, out t_fix, out Correction_S11B, freq_list,
                                      Reflect_ReflectCtrlType, ThruLineLength, Thru_D2PhaseDelta, Reflect_Length, out I_B, out delay_B_indx, out pyTotalFixture,
                                       S22List_DutS2PData.ToString());

          // put structured data in arrays of the S2P class and open
          for (int i = 0; i < num_points; i++)
          {
            // As on port 1, S21 and S12 share one value, so the port 2 model is reciprocal.
            myS2P2.S21[i] = new FloatComplex((float)t_fix[i].Real, (float)t_fix[i].Imag);
            myS2P2.S12[i] = new FloatComplex((float)t_fix[i].Real, (float)t_fix[i].Imag);
          }

          if (invert_s)
          {
            for (int i = 0; i < num_points; i++)
            {
              myS2P2.S11[i] = new FloatComplex(0, 0);
              myS2P2.S22[i] = new FloatComplex(0, 0);
            }
          }
          else
          {
            // Prepare to run Re rouletts filter
            double Fixture_TotalTime = pyTotalFixture;
           
            // Uses only this port's indices, so the filter length may differ from port 1's.
            int total_delay_indx = I_B + delay_B_indx;
            int num_filter_points = num_points + total_delay_indx;
            double filter_spacing = delta_f;

            // Same scaling as port 1: filtwidth is twice the extended stop frequency.
            double fe_filter = T = fe * (num_points + total_delay_indx / 2.0) / num_points;
            filtwidth = 2.0 * T;

            // Uses the port 2 fixture delay just returned, doubled, plus the doubled reflect
            // length.
            double airline_delay_ns = 2.0 * Fixture_TotalTime + 2.0 * Reflect_Length;
            double Roulets_time_window, Roulets_Filter_Width;
            SetupFilterCorrelator_Outer_Reflection(airline_delay_ns, filtwidth, filter_spacing, out Roulets_time_window, out Roulets_Filter_Width);
          

            DoubleComplex[] filter_B = new DoubleComplex[num_filter_points];
            MakeFilterCorrelator(Roulets_time_window, filtwidth, t, filter_B);
            writeBuffer("FilterR_BCorrelator", filter_B);
            // filter corrections
            List<DoubleComplex> S11_B = new List<DoubleComplex>(num_points);
            // Must run before the inner setup below overwrites the window and width values.
            S11_B = PhaseLocalizeData(Correction_S11B, filter_B, Roulets_Filter_Width, num_points, I_B, delay_B_indx);
            writeBuffer("S11_Fixture_B", S11_B);

            // Now Run S22
            SetupFilterCorrelator_Inner_Reflection(airline_delay_ns, filtwidth, filter_spacing, out Roulets_time_window, out Roulets_Filter_Width);


            DoubleComplex[] filter_B_Attenuated = new DoubleComplex[num_filter_points];
            MakeFilterCorrelator(Roulets_time_window, filtwidth, t, filter_B_Attenuated);
            writeBuffer("FilterRA_BCorrelator", filter_B_Attenuated);

            // filter corrections
            List<DoubleComplex> S22_B = new List<DoubleComplex>(num_points);
            // S22 again comes from the same correction array as S11, filtered through the inner
            // window.
            S22_B = PhaseLocalizeData(Correction_S11B, filter_B_Attenuated, Roulets_Filter_Width, num_points, I_B, delay_B_indx);
            writeBuffer("S22_Fixture_B", S22_B);

            // before using t_fix[i], need to take abs for attenuation
            for (int i = 0; i < num_points; i++)
            {
              DoubleComplex t_dut_fix_mag_sq = (DoubleComplex)NMathFunctions.Pow(NMathFunctions.Abs(t_fix[i]), 2);
              // Same power-weighted blend as port 1: weight |t|^2 on S11_B and 1 - |t|^2 on the
              // inner-filtered S22_B.
              S22_B[i] = t_dut_fix_mag_sq * S11_B[i] + (1 - t_dut_fix_mag_sq) * S22_B[i];
            }

            for (int i = 0; i < num_points; i++)
            {
              // Values are narrowed to float when stored in myS2P2.
              myS2P2.S11[i] = new FloatComplex((float)S11_B[i].Real, (float)S11_B[i].Imag);
              myS2P2.S22[i] = new FloatComplex((float)S22_B[i].Real, (float)S22_B[i].Imag);
            }

            // this requires lists as input so I call it like this for now
            InnerPlaneImpedanceTransform(Nom_ImpedanceOuter, Nom_ImpedanceOuter, ImpedanceInner, myS2P2);

          }
        } // end would port 2 be used
      }
      catch
      {
        // The message only distinguishes this method from the thru+reflect variant.
        throw new CalException("BaseCal.NE Type D Expanded Reflection Exception");
      }

    } // end reflection only segment  


    #endregion

    /// <summary>
    /// Combines a thru measurement with a second reflect measurement to fill both fixture sides in
    /// one pass. totalFixture comes from the thru, and px2TotalFixture and py2TotalFixture come
    /// from the reflect on each side. Unlike the reflect-only method, both sides are always
    /// processed.
    /// </summary>
    private void NetworkExtractionP_TypeD_Expanded_Thru_Refl(IMTS2PData thru_S2P_in, IMTS2PData refl2_S2P_in, IMTS2PData myS2P1, IMTS2PData myS2P2, IPhaseLocalizedType networks,
                                                             double length, double pxFixtureDelay, double pyFixtureDelay, ref double totalFixture, ref double px2TotalFixture, ref double py2TotalFixture)
    {

      try
      {
        Double Nom_ImpedanceOuter = RefImpedance;
        Double ImpedanceInner = networks.InnerPlaneImpedance;
        PhaseLocalizedReflectCtrlType Reflect_ReflectCtrlType = networks.Reflect.ReflectCtrlType;
        Double ThruLineLength = length;
        Double Thru_D1PhaseDelta = pxFixtureDelay;
        Double Thru_D2PhaseDelta = pyFixtureDelay;

        // The thru standard's parameters feed the thru gammaX and the filter window delay.
        double Thru_Length = networks.Thru.LenghthInSec;
        double Thru_Magnitude = networks.Thru.Magnitude;
        double Thru_LineLoss = networks.Thru.LossModel.LineLoss;
        double Thru_RefFrequency = networks.Thru.LossModel.RefFrequency;
        double Thru_Physlength = networks.Thru.Length;
        // Passed to CombineWeightedThruReflSyxFixture to balance thru-based against reflect-based
        // transmission.
        double ConnectionWeighting = networks.Thru.Weight;

        // The reflect model here is built from Reflect2Params, while the S1P option below still
        // reads the reflect's ReflectSelectionSettings.
        double Reflect2_Length = networks.Reflect.Reflect2Params.LenghthInSec;
        double Reflect2_Magnitude = networks.Reflect.Reflect2Params.Magnitude;
        double Reflect2_LineLoss = networks.Reflect.Reflect2Params.LossModel.LineLoss;
        double Reflect2_RefFrequency = networks.Reflect.Reflect2Params.LossModel.RefFrequency;
        double Reflect2_Physlength = networks.Reflect.Reflect2Params.Length;

        // handling the zero S11/S22 to do the zero matching algorithm 
        bool invert_s = networks.ZeroMatchTerms;

        // get frequency list from outer data
        List<double> freq_list = new List<double>(myS2P1.FreqList);
        int num_points = myS2P1.NumPoints;
        double fe = freq_list[num_points - 1];

        // initialize these values because compiler says it must be initialized    
        bool shiftup = true; // if doing thru adjust
        bool to_netw_positive = true; // if doing xtra adjust

        // The same uniform-spacing assumption and NaN behaviour for a single point as in the
        // reflect-only method apply.
        double delta_f = (freq_list[num_points - 1] - freq_list[0]) / (num_points - 1);
        double t = 1.0 / delta_f;

        //    declaring names of all the reflection variables
        double filtwidth;

        //*******************************Thru GammaX******************************%
        List<DoubleComplex> gammaX = new List<DoubleComplex>(num_points);

        // With a user file, its S21 is interpolated onto freq_list. Otherwise the model uses the
        // thru timings undoubled, a single pass in contrast to the reflect model.
        if (networks.Thru.LineSelectionSettings.LineThruSelection.Equals(NtwkExtractionLineReflectType.XtraS1P))
        {
          IMTS2PData s21_s12_lineDB_data = networks.Thru.LineSelectionSettings.GetS2PData();
          Interp_extrap_SxP(s21_s12_lineDB_data.FreqList, s21_s12_lineDB_data.S21, gammaX, freq_list);
        }
        else
        {
          double Total_Time_ns = Thru_Physlength;
          double airline_delay_ns = Thru_Length;
          gammaX = CalculateGammaX(Thru_Magnitude, Thru_LineLoss, Thru_RefFrequency, Total_Time_ns, airline_delay_ns, freq_list);
        }

        writeBuffer("Thru_GammaX", gammaX);

        // gamma_line from reflect - bring back in refsect standard            
        List<DoubleComplex> gammaX2 = new List<DoubleComplex>(num_points);
        if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(NtwkExtractionLineReflectType.XtraS1P))
        {
          IS1PData s1p_data_for_ga_gaX = networks.Reflect.ReflectSelectionSettings.GetS1PData();
          Interp_extrap_SxP(s1p_data_for_ga_gaX.FreqList, s1p_data_for_ga_gaX.S11, gammaX2, freq_list);
        }
        else
        {
          // Doubled, as for the reflect in the reflect-only method.
          double Total_Time_ns = 2.0 * Reflect2_Physlength;
          double airline_delay_ns = 2.0 * Reflect2_Length;
          gammaX2 = CalculateGammaX(Reflect2_Magnitude, Reflect2_LineLoss, Reflect2_RefFrequency, Total_Time_ns, airline_delay_ns, freq_list);
        }
        writeBuffer("Reflect2_GammaX", gammaX2);

        // -- inject gamma_line_ref1ctrl into all the S11, S12, S21, S22
        // S11_thru + S21_thru cancel, load with thru_port2
        // S22_refl + S12_refl cancel, load with refl_port1

        // Preallocate and Interpolate all points on common frequency axis
        List<FloatComplex> S11List_Thru = new List<FloatComplex>(num_points);
        List<FloatComplex> S12List_Thru = new List<FloatComplex>(num_points);
        List<FloatComplex> S21List_Thru = new List<FloatComplex>(num_points);
        List<FloatComplex> S22List_Thru = new List<FloatComplex>(num_points);
        // Copies all four measured thru parameters for the first num_points points; thru_S2P_in
        // must hold at least that many.
        for (int i = 0; i < num_points; i++)
        {
          S11List_Thru.Add(thru_S2P_in.S11[i]);
          S12List_Thru.Add(thru_S2P_in.S12[i]);
          S21List_Thru.Add(thru_S2P_in.S21[i]);
          S22List_Thru.Add(thru_S2P_in.S22[i]);
        }

        writeBuffer("InputS11_Thru", S11List_Thru);
        writeBuffer("InputS12_Thru", S12List_Thru);
        writeBuffer("InputS21_Thru", S21List_Thru);
        writeBuffer("InputS22_Thru", S22List_Thru);

        // two uses of some common function, NE_TypeD_TransmissionFEXT or NE_TypeD_TransmissionNEXT
        // differences are that NEXT has different input
        List<DoubleComplex> total_s21, total_s12;
        int scale_F_fixture_index_A, filter_N_fixture_index_A, scale_F_fixture_index_B, filter_N_fixture_index_B;
        // Propagates the thru's S21 and S12 through the fixture. It returns the total
        // transmissions, an index pair for each side (A and B), and the thru's total fixture
        // delay.
        NE_TypeD_TransmissionFEXT_Thru(S21List_Thru, S12List_Thru, gammaX, out total_s21, out total_s12, freq_list, ThruLineLength,
          Thru_Length, out scale_F_fixture_index_A, out filter_N_fixture_index_A, out scale_F_fixture_index_B, out filter_N_fixture_index_B, out totalFixture, "s21_s12_thru");


        // REFLECT +Attenuator 
        List<FloatComplex> S11List_Reflect = new List<FloatComplex>(num_points);
        for (int i = 0; i < num_points; i++)
        {
          S11List_Reflect.Add(refl2_S2P_in.S11[i]);
        }

        writeBuffer("InputS11_Reflect2", S11List_Reflect);
        List<DoubleComplex> total_s11, total_s22;
        DoubleComplex[] s11_fixture_A;
        int scale_F_fixture_index_A_Refl, filter_N_fixture_index_A_Refl;
        // Side A's reflect path uses the measured reflect S11 and the px phase delta, and assigns
        // px2TotalFixture.
        NE_TypeD_TransmissionFEXT_Reflection(S11List_Reflect, gammaX2, out total_s11, out s11_fixture_A, freq_list,
                                    Reflect_ReflectCtrlType, ThruLineLength, Thru_D1PhaseDelta, Reflect2_Length, 
                                    out scale_F_fixture_index_A_Refl, out filter_N_fixture_index_A_Refl, out px2TotalFixture,
                                     S11List_Reflect.ToString());

        List<FloatComplex> S22List_Reflect = new List<FloatComplex>(num_points);
        for (int i = 0; i < num_points; i++)
        {
          S22List_Reflect.Add(refl2_S2P_in.S22[i]);
        }

        writeBuffer("InputS22_Reflect2", S22List_Reflect);

        DoubleComplex[] s11_fixture_B;
        int scale_F_fixture_index_B_Refl, filter_N_fixture_index_B_Refl;
        // Side B's reflect path uses the measured reflect S22 and the py phase delta, and assigns
        // py2TotalFixture.
        NE_TypeD_TransmissionFEXT_Reflection(S22List_Reflect, gammaX2, out total_s22, out s11_fixture_B, freq_list,
                                    Reflect_ReflectCtrlType, ThruLineLength, Thru_D2PhaseDelta, Reflect2_Length, 
                                    out scale_F_fixture_index_B_Refl, out filter_N_fixture_index_B_Refl, out py2TotalFixture,
                                     S22List_Reflect.ToString());

        // now weight thru and refl to determine s21,s12 from s11,s22 thru                
        List<DoubleComplex> s21_fixture_A, s12_fixture_A, s21_fixture_B, s12_fixture_B;
        // Mixes the thru transmissions with the reflect-derived totals by ConnectionWeighting. S21
        // and S12 come out as separate lists per side, so these fixtures are not forced to be
        // reciprocal.
        CombineWeightedThruReflSyxFixture(total_s21, total_s12, total_s11, total_s22, ConnectionWeighting,
          out s21_fixture_A, out s12_fixture_A, out s21_fixture_B, out s12_fixture_B);

        writeBuffer("S21_fixture_A", s21_fixture_A);
        writeBuffer("S12_fixture_A", s12_fixture_A);
        writeBuffer("S21_fixture_B", s21_fixture_B);
        writeBuffer("S12_fixture_B", s12_fixture_B);

        // put back into arrays   
        for (int i = 0; i < num_points; i++)
        {
          // Every output list is read for num_points entries, so each must be at least that long.
          myS2P1.S21[i] = new FloatComplex((float)s21_fixture_A[i].Real, (float)s21_fixture_A[i].Imag);
          myS2P1.S12[i] = new FloatComplex((float)s12_fixture_A[i].Real, (float)s12_fixture_A[i].Imag);
          myS2P2.S21[i] = new FloatComplex((float)s21_fixture_B[i].Real, (float)s21_fixture_B[i].Imag);
          myS2P2.S12[i] = new FloatComplex((float)s12_fixture_B[i].Real, (float)s12_fixture_B[i].Imag);
        }

        // now apply zero matching algorithm if enabled, otherwise terminate myS2P1 and myS2P2 
        if (invert_s)
        {
          for (int i = 0; i < num_points; i++)
          {
            myS2P1.S11[i] = new FloatComplex(0, 0);
            myS2P1.S22[i] = new FloatComplex(0, 0);
            myS2P2.S11[i] = new FloatComplex(0, 0);
            myS2P2.S22[i] = new FloatComplex(0, 0);
          }
        }
        else
        {
          // Prepare to run Re rouletts filter
          //  Determine time domain window from fixture time delay

          double Fixture_TotalTime = totalFixture;
          // Only side A's indices size the filter, and the same filter_A is used for side B below.
          int total_delay_indx = scale_F_fixture_index_A + filter_N_fixture_index_A;

          int num_filter_points = num_points + total_delay_indx;
          double filter_spacing = delta_f;

          double fe_filter = fe * (num_points + total_delay_indx / 2.0) / num_points;
          // Here filtwidth is twice fe_filter; for 201 points, a total of 50 and a 20 GHz stop,
          // that is about 44.98e9.
          filtwidth = 2.0 * fe_filter;

          // The thru window delay is the thru fixture delay plus the thru length, neither doubled.
          double airline_delay_ns = Fixture_TotalTime + Thru_Length;
          double Roulets_time_window, Roulets_Filter_Width;
          SetupFilterCorrelator_Outer_Reflection(airline_delay_ns, filtwidth, delta_f, out Roulets_time_window, out Roulets_Filter_Width);

          DoubleComplex[] filter_A = new DoubleComplex[num_filter_points];
          MakeFilterCorrelator(Roulets_time_window, filtwidth, t, filter_A);

           writeBuffer("FilterRCorrelator_Thru", filter_A);

          // filter corrections
          List<DoubleComplex> S11_A = new List<DoubleComplex>(num_points);
          shiftup = false;           
          to_netw_positive = true;

          // Derives side A's S11 from the measured thru S11 with the outer filter, passing both
          // sides' index pairs.
          S11_A = PhaseLocalizeData(S11List_Thru, freq_list, shiftup, to_netw_positive, filter_A, Roulets_Filter_Width, 
            scale_F_fixture_index_A, filter_N_fixture_index_A,  scale_F_fixture_index_B,  filter_N_fixture_index_B);
          writeBuffer("S11_fixture_A", S11_A);

          List<DoubleComplex> S11_B = new List<DoubleComplex>(num_points);
          shiftup = false;
          to_netw_positive = true;

          // Side B's S11 comes from the measured thru S22, using the same filter and window width
          // as side A.
          S11_B = PhaseLocalizeData(S22List_Thru, freq_list, shiftup, to_netw_positive, filter_A, Roulets_Filter_Width, 
            scale_F_fixture_index_A, filter_N_fixture_index_A,  scale_F_fixture_index_B,  filter_N_fixture_index_B);
          writeBuffer("S11_fixture_B", S11_B);

          // Now Run S22 fixture
          List<DoubleComplex> S22_A = new List<DoubleComplex>(num_points);
          List<DoubleComplex> S22_B = new List<DoubleComplex>(num_points);
          // The S22 lists are passed in empty. They are built from the thru measurement, the
          // filtered S11 estimates, total_s21 and gammaX, and must end with num_points entries for
          // the loop below.
          SolveSyyFixture_Thru(S11List_Thru, S22List_Thru, S21List_Thru, S11_A, S11_B, total_s21, gammaX, S22_A, S22_B);

          writeBuffer("S22FixtureA", S22_A);
          writeBuffer("S22FixtureB", S22_B);

          // Given the measured thru and all four fixture lists. The lists as they stand after this
          // call are what the buffers below record and what gets written into myS2P1 and myS2P2.
          DownscaleSyySxxFixture_Thru(S21List_Thru, S11List_Thru, S22List_Thru, S22_A, S11_A, S22_B, S11_B);

          writeBuffer("S22FixtureA_AfterDownscaling", S22_A);
          writeBuffer("S11FixtureA_AfterDownscaling", S11_A);
          writeBuffer("S22FixtureB_AfterDownscaling", S22_B);
          writeBuffer("S11FixtureB_AfterDownscaling", S11_B);

          // turn all these lists into arrays of complex numbers
          for (int i = 0; i < num_points; i++)
          {
            // S11/S22 for both sides are stored before either impedance transform runs.
            myS2P1.S11[i] = new FloatComplex((float)S11_A[i].Real, (float)S11_A[i].Imag);
            myS2P1.S22[i] = new FloatComplex((float)S22_A[i].Real, (float)S22_A[i].Imag);
            myS2P2.S11[i] = new FloatComplex((float)S11_B[i].Real, (float)S11_B[i].Imag);
            myS2P2.S22[i] = new FloatComplex((float)S22_B[i].Real, (float)S22_B[i].Imag);
          }

          // The same inner-plane transform is applied to each side separately; the zero-match
          // branch skips it.
          InnerPlaneImpedanceTransform(Nom_ImpedanceOuter, Nom_ImpedanceOuter, ImpedanceInner, myS2P1);
          InnerPlaneImpedanceTransform(Nom_ImpedanceOuter, Nom_ImpedanceOuter, ImpedanceInner, myS2P2);

        } // end zero match
      }
      catch
      {
        // As in the reflect-only method, the original exception is replaced by a fixed-message
        // CalException.
        throw new CalException("BaseCal.NE Type D Expanded Thru+Refl Exception");
      }
    }
  }
}
