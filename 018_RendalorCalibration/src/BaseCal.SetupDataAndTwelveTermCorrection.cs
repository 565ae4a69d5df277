/*
 * Builds the per-frequency storage and name lookups that a calibration works on, and applies a
 * two-port 12-term error correction to raw S-parameters. setupData allocates one flat array of
 * error terms, slices it into one NPoints-long view per term in OCX, registers each view under an
 * "OC" key and fills the alias table. setupData_2 allocates the standards, raw-S and corrected-S
 * buffers once and, for sliding-load methods, the sliding-load views. The correction routines read
 * OCX through m_freqMap or get_imap and write corrected values point by point, so setupData must
 * run before any of them.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Carves sliding-load storage for the multi-port case into four arrays of per-position
        /// views (L1S..L4S), registers each view by name, and adds the per-position standard names
        /// when the matching base standard is in use.
        /// </summary>
        protected void setupSlidingLoad4()
         {
             // The backing array holds NPoints values per port per position: with NPoints = 101,
             // four ports and six positions that is 2424 values.
             int n = NPoints * NPorts * m_SlidingLoadPositions;
             setupSpace(out m_SlidingLoadData, n);
             setupPointers(out L1S, m_SlidingLoadPositions);
             setupPointers(out L2S, m_SlidingLoadPositions);
             setupPointers(out L3S, m_SlidingLoadPositions);
             setupPointers(out L4S, m_SlidingLoadPositions);
             for (int i = 0; i < m_SlidingLoadPositions; i++)
             {
                 // NMath Range is inclusive at both ends, hence the -1: position i of L1S covers
                 // values i*NPoints through (i+1)*NPoints-1, so with NPoints = 101 position 1 is
                 // 101..201.
                 L1S[i] = m_SlidingLoadData[new Range(i * NPoints, (i + 1) * NPoints - 1)];
                 // Keys are 1-based, so position 0 is registered as "L1S1".
                 m_HashTable.Add("L1S" + (i + 1).ToString(), L1S[i]);
                 // L2S starts six blocks in, a fixed offset that does not depend on
                 // m_SlidingLoadPositions.
                 L2S[i] = m_SlidingLoadData[new Range((i + 6) * NPoints, (i + 7) * NPoints - 1)];
                 m_HashTable.Add("L2S" + (i + 1).ToString(), L2S[i]);
                 // The L3S bounds come from the ED3 and ET31 constants, so each view spans (ET31 -
                 // ED3) * NPoints values starting at block i + ED3.
                 L3S[i] = m_SlidingLoadData[new Range(((i + ED3)) * NPoints, ((i +
                  ET31)) * NPoints - 1)];
                 m_HashTable.Add("L3S" + (i + 1).ToString(), L3S[i]);
                 // Likewise L4S spans (EP3S - EP3L) * NPoints values starting at block i + EP3L.
                 L4S[i] = m_SlidingLoadData[new Range(((i +  EP3L)) * NPoints, ((i + EP3S)) * NPoints - 1)];
                 m_HashTable.Add("L4S" + (i + 1).ToString(), L4S[i]);
                 // A per-position name such as "L1S3" is added only when the base name "L1" is
                 // already listed, and only once, so repeated calls do not duplicate entries.
                 if (StandardsKeynames.Contains("L1"))
                 {

                     if (!(StandardsKeynames.Contains("L1S" + (i + 1).ToString())))
                     {
                         StandardsKeynames.Add("L1S" + (i + 1).ToString());
                     }
                 }
                 if (StandardsKeynames.Contains("L2"))
                 {
                     if (!(StandardsKeynames.Contains("L2S" + (i + 1).ToString())))
                          StandardsKeynames.Add("L2S" + (i + 1).ToString());
                  }
                  if (StandardsKeynames.Contains("L3"))
                  {
                      if (!(StandardsKeynames.Contains("L3S" + (i + 1).ToString())))
                          StandardsKeynames.Add("L3S" + (i + 1).ToString());
                  }
                  if (StandardsKeynames.Contains("L4"))
                  {
                      if (!(StandardsKeynames.Contains("L4S" + (i + 1).ToString())))
                          StandardsKeynames.Add("L4S" + (i + 1).ToString());
                  }
              }
         }

          /// <summary>
          /// Resets the lookup tables and builds the error-term storage, alias names and frequency
          /// map. The term count is taken from m_MaxTerms: the 3-port blocks are added when it is
          /// at least ED4 and the 4-port blocks only when it is exactly 40.
          /// </summary>
          protected virtual void setupData()
        {
              // Both tables are cleared first because the Add calls below register fixed keys
              // again on every call.
              m_HashTable.Clear();
              m_ModelHashTable.Clear();
              AC_Interp_Check = false;
              initPairAssignments();
              // One flat array holds every term for every point. Each OCX entry is a view into it,
              // so writing through OCX[k] writes into m_Ocx.
              setupSpace(out m_Ocx, MaxTerms * NPoints);
              setupPointers(out OCX, m_MaxTerms);
              for (int i = 0; i < m_MaxTerms; i++)
              {
                  // With NPoints = 201, OCX[1] views elements 201..400 (Range end is inclusive).
                  OCX[i] = m_Ocx[new Range(i * NPoints, (i + 1) * NPoints - 1)];
                  // Term k is registered as "OC" + (k + 1), so OCX[0] is "OC1", matching the alias
                  // targets below.
                  m_HashTable.Add("OC" + (i + 1).ToString(), OCX[i]);
              }
              // The tracking terms are the divisors in the correction routines, so they start at
              // unity rather than being left as allocated.
              FloatComplex unity = new FloatComplex(1.0);
              for (int i = 0; i < NPoints; i++)
              {
                OCX[ET21][i] = unity;
                OCX[ET12][i] = unity; ;
                OCX[ET11][i] = unity; ;
                OCX[ET22][i] = unity;
                // The 3-port tracking terms are set only when the term count reaches ED4, and the
                // 4-port ones only for the 40-term model, so OCX is never indexed past m_MaxTerms.
                if (m_MaxTerms >= ED4)
                {
                    OCX[ET31][i] = unity; ;
                    OCX[ET13][i] = unity; ;
                    OCX[ET23][i] = unity; ;
                    OCX[ET32][i] = unity; ;
                    OCX[ET33][i] = unity; ;
                }
                if (m_MaxTerms == 40)
                {
                    OCX[ET41][i] = unity; ;
                    OCX[ET14][i] = unity; ;
                    OCX[ET24][i] = unity; ;
                    OCX[ET42][i] = unity; ;
                    OCX[ET34][i] = unity; ;
                    OCX[ET43][i] = unity; ;
                    OCX[ET44][i] = unity; ;
                }
              }

              // The frequency list is created only when absent. An existing list is kept with its
              // contents, and the requested capacity is just a starting size.
              if (m_Freq == null)
                  m_Freq = new List<double>(NPoints);

              // now create the alias table
              m_aliasTable.Clear();
              // Each alias maps a term name to the "OC" key registered above. The number after OC
              // is the OCX index plus one, e.g. "EP2L" to "OC5" is OCX[4].
              m_aliasTable.Add("ED1", "OC1");         //0  ED1
              m_aliasTable.Add("EP1S", "OC2");        //   EP1S
              m_aliasTable.Add("ET11", "OC3");        //2  ET11
              m_aliasTable.Add("ET21", "OC4");        //   ET21
              m_aliasTable.Add("EP2L", "OC5");        //4  EP2L
              m_aliasTable.Add("EX21", "OC6");        //   EX21
              m_aliasTable.Add("ED2", "OC7");         //6  ED2
              m_aliasTable.Add("EP2S", "OC8");        //   EP2S
              m_aliasTable.Add("ET22", "OC9");        //8  ET22
              m_aliasTable.Add("ET12", "OC10");       //   ET12
              m_aliasTable.Add("EP1L", "OC11");       //10 EP1L
              m_aliasTable.Add("EX12", "OC12");       //   EX12
              // The 3-port aliases share the ED4 gate used for unity filling, so aliases exist
              // only for terms that were allocated.
              if (m_MaxTerms >= ED4)
              {
                  m_aliasTable.Add("ED3", "OC13");    // 12  ED3
                  m_aliasTable.Add("ET31", "OC14");   //     ET31
                  m_aliasTable.Add("ET32", "OC15");   // 14  ET32
                  m_aliasTable.Add("ET13", "OC16");   //     ET13
                  m_aliasTable.Add("ET23", "OC17");   // 16 ET23
                  m_aliasTable.Add("ET33", "OC18");   //    ET33
                  m_aliasTable.Add("EP3L", "OC19");   // 18 EP3L
                  m_aliasTable.Add("EP3S", "OC20");   //    EP3S                                                                     
                  m_aliasTable.Add("EX31", "OC21");   // 20 EX31
                  m_aliasTable.Add("EX32", "OC22");   //    EX32
                  m_aliasTable.Add("EX13", "OC23");   // 22 EX13
                  m_aliasTable.Add("EX23", "OC24");   //    EX23
              }
              if (m_MaxTerms == 40)
              {
                  m_aliasTable.Add("ED4", "OC25");    // 24  ED4
                  m_aliasTable.Add("ET14", "OC26");   //     ET14
                  m_aliasTable.Add("ET41", "OC27");   // 26 ET41
                  m_aliasTable.Add("ET24", "OC28");   //    ET24
                  m_aliasTable.Add("ET42", "OC29");   // 28 ET42
                  m_aliasTable.Add("ET34", "OC30");   //    ET34
                  m_aliasTable.Add("ET43", "OC31");   // 30 ET43
                  m_aliasTable.Add("ET44", "OC32");   //    ET44
                  m_aliasTable.Add("EP4L", "OC33");   // 32 EP4L
                  m_aliasTable.Add("EP4S", "OC34");   //    EP4S
                  m_aliasTable.Add("EX14", "OC35");   // 34 EX14
                  m_aliasTable.Add("EX24", "OC36");   //    EX24
                  m_aliasTable.Add("EX34", "OC37");   // 36 EX34
                  m_aliasTable.Add("EX41", "OC38");   //    EX41
                  m_aliasTable.Add("EX42", "OC39");   // 38 EX42
                  m_aliasTable.Add("EX43", "OC40");   //    EX43
                  // These TL, TLL, TLLL and ASSUR aliases map to other keys, not to "OC" entries,
                  // and are added only in the 40-term case.
                  m_aliasTable.Add("TLxx", "TL11");
                  m_aliasTable.Add("TLxy", "TL12");
                  m_aliasTable.Add("TLyx", "TL21");
                  m_aliasTable.Add("TLyy", "TL22");
                  m_aliasTable.Add("TLLxx", "TLL11");
                  m_aliasTable.Add("TLLxy", "TLL12");
                  m_aliasTable.Add("TLLyx", "TLL21");
                  m_aliasTable.Add("TLLyy", "TLL22");
                  m_aliasTable.Add("TLLLxx", "TLLL11");
                  m_aliasTable.Add("TLLLxy", "TLLL12");
                  m_aliasTable.Add("TLLLyx", "TLLL21");
                  m_aliasTable.Add("TLLLyy", "TLLL22");
                  m_aliasTable.Add("ASSURxx", "ASSUR11");
                  m_aliasTable.Add("ASSURxy", "ASSUR12");
                  m_aliasTable.Add("ASSURyx", "ASSUR21");
                  m_aliasTable.Add("ASSURyy", "ASSUR22");
              }

              // one to one mapping for index to Freq index
              m_freqMap = new int[NPoints];
              // Identity map, so point j of the application reads error terms at calibration point
              // j in the correction routines that use m_freqMap.
              for (int j = 0; j < NPoints; j++)
              {
                  m_freqMap[j] = j;
              }
        }

        /// <summary>
        /// Allocates, on the first call only, the buffers for standards data and for raw and
        /// corrected S-parameters, registers the S-parameter views by name, sets up sliding-load
        /// storage where the method needs it and hands the frequency list to every standard model.
        /// </summary>
        public virtual void setupData_2()
        {

              // Everything below is guarded by this null check, so later calls change nothing,
              // including the hash-table Adds and the FREQ hand-off.
              if (m_AllData == null)
              {
                  int nStandards = NStandards;
                  // One NPoints block per standard, viewed through sData[i].
                  setupSpace(out m_AllData, nStandards * NPoints);
                  setupSpace(out m_CorrS, NPorts * NPorts * NPoints);
                  setupSpace(out m_RawS, NPorts * NPorts * NPoints);

                  setupPointers(out sData, nStandards);

                  for (int i = 0; i < nStandards; i++)
                  {
                      sData[i] = m_AllData[new Range(i * NPoints, (i + 1) * NPoints - 1)];
                  }

                  initCommon2(NPoints);

                  // numS is NPorts squared: 4 views for two ports, 16 for four. startIndex is 0,
                  // so view i starts at block i.
                  int numS = NPorts * NPorts;
                  int startIndex = 0;
                  setupPointers(out SPr, numS);
                  setupPointers(out SPc, numS);
                  for (int i = 0; i < numS; i++)
                  {
                      SPr[i] = m_RawS[new Range((startIndex + i) * NPoints, (startIndex + i + 1) * NPoints - 1)];
                      SPc[i] = m_CorrS[new Range((startIndex + i) * NPoints, (startIndex + i + 1) * NPoints - 1)];
                  }

                  // The names are bound in the order 11, 12, 21, 22, then 13, 23, 31, 32, 33, then
                  // the port-4 terms. The SPc/SPr index is that position, not a row-column
                  // formula.
                  m_HashTable.Add("S11C", SPc[0]);
                  m_HashTable.Add("S12C", SPc[1]);
                  m_HashTable.Add("S21C", SPc[2]);
                  m_HashTable.Add("S22C", SPc[3]);

                  m_HashTable.Add("S11R", SPr[0]);
                  m_HashTable.Add("S12R", SPr[1]);
                  m_HashTable.Add("S21R", SPr[2]);
                  m_HashTable.Add("S22R", SPr[3]);
                  // The port-3 names need at least nine views and the port-4 names need sixteen.
                  // The gates use m_MaxTerms, while numS comes from NPorts.
                  if (m_MaxTerms >= ED4)
                  {
                      m_HashTable.Add("S13C", SPc[4]);
                      m_HashTable.Add("S23C", SPc[5]);
                      m_HashTable.Add("S31C", SPc[6]);
                      m_HashTable.Add("S32C", SPc[7]);
                      m_HashTable.Add("S33C", SPc[8]);
                      m_HashTable.Add("S13R", SPr[4]);
                      m_HashTable.Add("S23R", SPr[5]);
                      m_HashTable.Add("S31R", SPr[6]);
                      m_HashTable.Add("S32R", SPr[7]);
                      m_HashTable.Add("S33R", SPr[8]);

                  }
                  if (m_MaxTerms == 40)
                  {
                      m_HashTable.Add("S14C", SPc[9]);
                      m_HashTable.Add("S24C", SPc[10]);
                      m_HashTable.Add("S34C", SPc[11]);
                      m_HashTable.Add("S41C", SPc[12]);
                      m_HashTable.Add("S42C", SPc[13]);
                      m_HashTable.Add("S43C", SPc[14]);
                      m_HashTable.Add("S44C", SPc[15]);

                      m_HashTable.Add("S14R", SPr[9]);
                      m_HashTable.Add("S24R", SPr[10]);
                      m_HashTable.Add("S34R", SPr[11]);
                      m_HashTable.Add("S41R", SPr[12]);
                      m_HashTable.Add("S42R", SPr[13]);
                      m_HashTable.Add("S43R", SPr[14]);
                      m_HashTable.Add("S44R", SPr[15]);
                  }

                  // Sliding-load storage is built only for the TOM, TYPEF and TYPEF10TERM methods.
                  // Two ports use setupSlidingLoad, and any other port count uses
                  // setupSlidingLoad4.
                  if (calMethod == CalMethod.TOM ||
                      calMethod == CalMethod.TYPEF || calMethod == CalMethod.TYPEF10TERM)
                  {
                      if (NPorts == 2)
                      {
                          setupSlidingLoad();
                          // also need one special model for Sliding when the 
                          // calibrator has been created with 5 term mixer match
                          if (ErrorModel == CalType.QomMx5 ||
                              ErrorModel == CalType.QomMx5x)
                          {
                              setupSlidingLoadMixerMatch();
                          }
                      }
                      else
                      {
                          setupSlidingLoad4();
                      }
                  }
                // Every standard model receives the same m_Freq list under the "FREQ" key.
                foreach (CalStandardModel calModel in m_calStandardModel)
                {
                    calModel.DataIn("FREQ", m_Freq);
                }

            }
        }

        /// <summary>
        /// Corrects every application point from 0 to NAppPoints - 1, reading raw values at i and
        /// error terms at m_freqMap[i], and writing S11c..S22c at i.
        /// </summary>
        private void rf_12_term_correction()
        {
            FloatComplex p11, p12, p21, p22, numer22, numer12, numer21, numer11, denom;
            int indexed = 0;
            // With isolation, the leakage terms EX12 and EX21 are subtracted from the raw
            // transmission values before dividing by tracking. Without it, the raw transmission
            // values are divided directly.
            if (IncludeIsolation)
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    indexed = m_freqMap[i];
                    // Each p term removes directivity or leakage and divides by tracking. With ED1
                    // = 0 and ET11 = 1, p11 equals S11r[i].
                    p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                    p12 = (S12r[i] - OCX[EX12][indexed]) / OCX[ET12][indexed];
                    p21 = (S21r[i] - OCX[EX21][indexed]) / OCX[ET21][indexed];
                    p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                    // The four numer values and denom combine the normalised terms with the match
                    // terms EP1S, EP1L, EP2L and EP2S.
                    numer22 = p11 * OCX[EP1S][indexed] + 1;
                    numer12 = OCX[EP1L][indexed] * p12;
                    numer21 = OCX[EP2L][indexed] * p21;
                    numer11 = p22 * OCX[EP2S][indexed] + 1;
                    // denom is shared by all four outputs, so a zero determinant at a point
                    // affects every corrected parameter at that point.
                    denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                    S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                    S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                    S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                    S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                }
            }
            else
            {
                for (int i = 0; i < NAppPoints; i++)
                {
                    indexed = m_freqMap[i];
                    p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                    p12 = S12r[i] / OCX[ET12][indexed];
                    p21 = S21r[i] / OCX[ET21][indexed];
                    p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                    numer22 = p11 * OCX[EP1S][indexed] + 1;
                    numer12 = OCX[EP1L][indexed] * p12;
                    numer21 = OCX[EP2L][indexed] * p21;
                    numer11 = p22 * OCX[EP2S][indexed] + 1;
                    denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                    S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                    S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                    S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                    S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                }
            }
        }

        /// <summary>
        /// Corrects one point. index is mapped through m_freqMap, and the mapped value is used for
        /// the raw input, the error terms and the output slot alike.
        /// </summary>
        private void rf_12_term_correction(int index)
        {

            FloatComplex p11, p12, p21, p22, numer22, numer12, numer21, numer11, denom;
            int indexed = m_freqMap[index];
            if (IncludeIsolation)
            {
                p11 = (S11r[indexed] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                p12 = (S12r[indexed] - OCX[EX12][indexed]) / OCX[ET12][indexed];
                p21 = (S21r[indexed] - OCX[EX21][indexed]) / OCX[ET21][indexed];
                p22 = (S22r[indexed] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                numer22 = p11 * OCX[EP1S][indexed] + 1;
                numer12 = OCX[EP1L][indexed] * p12;
                numer21 = OCX[EP2L][indexed] * p21;
                numer11 = p22 * OCX[EP2S][indexed] + 1;
                denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                S11c[indexed] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                S12c[indexed] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                S21c[indexed] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                S22c[indexed] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
            }
            else
            {
                p11 = (S11r[indexed] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                p12 = S12r[indexed] / OCX[ET12][indexed];
                p21 = S21r[indexed] / OCX[ET21][indexed];
                p22 = (S22r[indexed] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                numer22 = p11 * OCX[EP1S][indexed] + 1;
                numer12 = OCX[EP1L][indexed] * p12;
                numer21 = OCX[EP2L][indexed] * p21;
                numer11 = p22 * OCX[EP2S][indexed] + 1;
                denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                S11c[indexed] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                S12c[indexed] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                S21c[indexed] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                S22c[indexed] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
            }
        }

        /// <summary>
        /// Corrects points srtindex to srtindex + npoints - 1. With isolation, and unless the
        /// existing calibration uses QuickPlus, the transmission tracking is first adjusted by a
        /// phase term built from the PORT1_2 line length and the point's frequency.
        /// </summary>
        private void rf_12_term_correction(int srtindex, int npoints)
        {
            FloatComplex p11, p12, p21, p22, numer22, numer12, numer21, numer11, denom;
            int indexed = 0;
            int lastindex = srtindex + npoints;
            // The line length, line type and line parameters are read once from the existing
            // calibration, not per point.
            double length = ChannelAccessPoint.TrCalibrator.ExistingCal.TransmissionPorts[TransmissionPort.PORT1_2].Length;
            ICommonRFCalParams d = ChannelAccessPoint.TrCalibrator.ExistingCal;
            LineType l = ChannelAccessPoint.TrCalibrator.ExistingCal.LineType;
            // Microstrip or waveguide parameters are passed in before the loop. Other line types
            // pass none and leave the frequency unadjusted.
            if (l == LineType.Microstrip)
            {
                MicroStripDataIn(LineTypeParameters.EffectiveDielectric, d.MicrostripParams.EffectiveDielectric);
                MicroStripDataIn(LineTypeParameters.StripWidth, d.MicrostripParams.StripWidth);
                MicroStripDataIn(LineTypeParameters.SubstrateDielectric, d.MicrostripParams.SubstrateDielectric);
                MicroStripDataIn(LineTypeParameters.SubstrateThickness, d.MicrostripParams.SubstrateThickness);
                MicroStripDataIn(LineTypeParameters.Impedance, d.MicrostripParams.Impedance);
            }
            else if (l == LineType.WaveGuide)
            {
                WaveGuideDataIn(LineTypeParameters.Dielectric, d.WaveGuideParams.Dielectric);
                WaveGuideDataIn(LineTypeParameters.CutOffFrequency, d.WaveGuideParams.CutOffFrequency);

            }

            for (int i = srtindex; i < lastindex; i++)
            {
                // Raw and corrected arrays use i, while the error terms use the index returned by
                // get_imap(i).
                indexed = get_imap(i);
                if (IncludeIsolation)
                {
                    // These local copies of ET12 and ET21 are the only values the phase adjustment
                    // changes, so OCX itself is left untouched.
                    FloatComplex OCX_9 = OCX[ET12][indexed];
                    FloatComplex OCX_3 = OCX[ET21][indexed];

                    if (ChannelAccessPoint.TrCalibrator.ExistingCal.CalMethod != CalMethod.QuickPlus)
                    {
                        double freq = Freq[i];
                        if (l == LineType.Microstrip)
                        {
                            freq = adjustMSFreq1(freq);
                        }
                        else if (l == LineType.WaveGuide)
                        {
                            freq = adjustWGFreq1(freq);
                        }
                        // delf is the phase in radians: TwoPidC times length times the (possibly
                        // adjusted) frequency.
                        double delf = TwoPidC * length * freq;

                        // ksnc = exp(j*delf) and knum = exp(-j*2*delf). At delf = 0 both are 1.
                        FloatComplex ksnc = new FloatComplex(0.0, delf);
                        ksnc = NMathFunctions.Exp(ksnc);
                        delf = (0.0 - delf) * 2.0;
                        FloatComplex knum = new FloatComplex(0.0, delf);
                        knum = NMathFunctions.Exp(knum);
                        // OCX_9 becomes ET12 - EX12 * ksnc * (1 - EP1L*EP2S*knum). At delf = 0
                        // this is ET12 - EX12*(1 - EP1L*EP2S).
                        FloatComplex tt = OCX[EP1L][indexed] * OCX[EP2S][indexed];
                        FloatComplex zz = ksnc * (1 - tt * knum);
                        OCX_9 = OCX_9 - OCX[EX12][indexed] * zz;

                        // The reverse path uses EP1S*EP2L and EX21 to adjust ET21 in the same way.
                        tt = OCX[EP1S][indexed] * OCX[EP2L][indexed];
                        zz = ksnc * (1 - tt * knum);
                        OCX_3 = OCX_3 - OCX[EX21][indexed] * zz;
                    }

                    p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                    p12 = (S12r[i] - OCX[EX12][indexed]) / OCX_9;
                    p21 = (S21r[i] - OCX[EX21][indexed]) / OCX_3;
                    p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                    numer22 = p11 * OCX[EP1S][indexed] + 1;
                    numer12 = OCX[EP1L][indexed] * p12;
                    numer21 = OCX[EP2L][indexed] * p21;
                    numer11 = p22 * OCX[EP2S][indexed] + 1;
                    denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                    S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                    S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                    S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                    S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                    // Skips the non-isolation formulas below, which run only when IncludeIsolation
                    // is false.
                    continue;
                }

                p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                p12 = S12r[i] / OCX[ET12][indexed];
                p21 = S21r[i] / OCX[ET21][indexed];
                p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                numer22 = p11 * OCX[EP1S][indexed] + 1;
                numer12 = OCX[EP1L][indexed] * p12;
                numer21 = OCX[EP2L][indexed] * p21;
                numer11 = p22 * OCX[EP2S][indexed] + 1;
                denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
            }
        }

        /// <summary>
        /// Transmission-match variant of the 12-term correction. For the FreqOffset sweep type it
        /// hands off to the buffer-based version, and otherwise it corrects srtindex to srtindex +
        /// npoints - 1 in place.
        /// </summary>
        private void rf_12_term_correctionTMS(int srtindex, int npoints)
        {
            if(channelAccessPoint.ActiveSweepType == SweepTypeEnum.FreqOffset)
            {
                rf_12_term_correctionTMSWithMFGC(srtindex, npoints);
            }
            else
            {
                // The locals ET31 and ET13 hold computed transmission terms and hide the index
                // constants of the same name inside this block.
                FloatComplex p11, p12, p21, p22, numer22, numer12, numer21, numer11, denom, ET31, ET13;
                int indexed = 0;
                int lastindex = srtindex + npoints;
                for (int i = srtindex; i < lastindex; i++)
                {
                    indexed = get_imap(i);
                    // ET31 is computed by calcET21TMS and ET13 by calcET12TMS, both from the
                    // mapped point's terms.
                    ET31 = calcET21TMS(indexed);
                    ET13 = calcET12TMS(indexed);

                    FloatComplex srcMatch1 = OCX[EP1S][indexed];
                    FloatComplex srcMatch2 = OCX[EP2S][indexed];

                    if (IncludeIsolation)
                    {
                        p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                        p12 = (S12r[i] - OCX[EX12][indexed]) / ET13;
                        p21 = (S21r[i] - OCX[EX21][indexed]) / ET31;
                        p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                        numer22 = p11 * OCX[EP1S][indexed] + 1;
                        // Here numer12 multiplies p12 by EP1S and numer21 multiplies p21 by EP2S.
                        numer12 = srcMatch1 * p12;
                        numer21 = srcMatch2 * p21;
                        numer11 = p22 * OCX[EP2S][indexed] + 1;
                        denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                        S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                        S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                        S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                        S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                    }
                    else
                    {
                        p11 = (S11r[i] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                        p12 = S12r[i] / ET13;
                        p21 = S21r[i] / ET31;
                        p22 = (S22r[i] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                        numer22 = p11 * OCX[EP1S][indexed] + 1;
                        numer12 = srcMatch1 * p12;
                        numer21 = srcMatch2 * p21;
                        numer11 = p22 * OCX[EP2S][indexed] + 1;
                        denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                        S11c[i] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                        S12c[i] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                        S21c[i] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                        S22c[i] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                    }
                }
            }
        }

        /// <summary>
        /// For each display point i it fetches the raw and corrected buffers for that point and
        /// corrects entries srtindex to srtindex + npoints - 1 within them, using the error terms
        /// at index i throughout.
        /// </summary>
        private void rf_12_term_correctionTMSWithMFGC(int srtindex, int npoints)
        {
            FloatComplex p11, p12, p21, p22, numer22, numer12, numer21, numer11, denom, ET31, ET13;
            int indexed  = 0;
            int lastindex = srtindex + npoints;
            // The outer loop runs over DisplayNumPoints, not over the srtindex range.
            int numPoints = ChannelAccessPoint.PostProcessingParam.DisplayNumPoints;
            for(int i = 0; i < numPoints; i++)
            {
                // The buffers are fetched with 0 as the second argument and the display point as
                // the third. Corrected values are written into the returned lists.
                List<FloatComplex> raw11 = GetAppropriateBufferForMixedMode(SparamTableEnum.S11RAW, 0, i);
                List<FloatComplex> raw12 = GetAppropriateBufferForMixedMode(SparamTableEnum.S12RAW, 0, i);
                List<FloatComplex> raw21 = GetAppropriateBufferForMixedMode(SparamTableEnum.S21RAW, 0, i);
                List<FloatComplex> raw22 = GetAppropriateBufferForMixedMode(SparamTableEnum.S22RAW, 0, i);
                List<FloatComplex> corr11 = GetAppropriateBufferForMixedMode(SparamTableEnum.S11CORRECTED, 0, i);
                List<FloatComplex> corr12 = GetAppropriateBufferForMixedMode(SparamTableEnum.S12CORRECTED, 0, i);
                List<FloatComplex> corr21 = GetAppropriateBufferForMixedMode(SparamTableEnum.S21CORRECTED, 0, i);
                List<FloatComplex> corr22 = GetAppropriateBufferForMixedMode(SparamTableEnum.S22CORRECTED, 0, i);

                // The error-term index is fixed at i for the whole inner loop, so every entry j of
                // point i uses the same terms.
                indexed = i;
                for (int j = srtindex; j < lastindex; j++)
                {
                    ET31 = calcET21TMS(indexed);
                    ET13 = calcET12TMS(indexed);

                    FloatComplex srcMatch1 = OCX[EP1S][indexed];
                    FloatComplex srcMatch2 = OCX[EP2S][indexed];

                    if (IncludeIsolation)
                    {
                        p11 = (raw11[j] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                        p12 = (raw12[j] - OCX[EX12][indexed]) / ET13;
                        p21 = (raw21[j] - OCX[EX21][indexed]) / ET31;
                        p22 = (raw22[j] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                        numer22 = p11 * OCX[EP1S][indexed] + 1;
                        numer12 = srcMatch1 * p12;
                        numer21 = srcMatch2 * p21;
                        numer11 = p22 * OCX[EP2S][indexed] + 1;
                        denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                        corr11[j] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                        corr12[j] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                        corr21[j] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                        corr22[j] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                    }
                    else
                    {
                        p11 = (raw11[j] - OCX[ED1][indexed]) / OCX[ET11][indexed];
                        p12 = raw12[j] / ET13;
                        p21 = raw21[j] / ET31;
                        p22 = (raw22[j] - OCX[ED2][indexed]) / OCX[ET22][indexed];
                        numer22 = p11 * OCX[EP1S][indexed] + 1;
                        numer12 = srcMatch1 * p12;
                        numer21 = srcMatch2 * p21;
                        numer11 = p22 * OCX[EP2S][indexed] + 1;
                        denom = calculate_determinant2x2(numer22, numer12, numer21, numer11);
                        corr11[j] = calculate_determinant2x2(p11, p12, numer21, numer11) / denom;
                        corr12[j] = calculate_determinant2x2(numer22, numer12, p11, p12) / denom;
                        corr21[j] = calculate_determinant2x2(p21, p22, numer21, numer11) / denom;
                        corr22[j] = calculate_determinant2x2(numer22, numer12, p21, p22) / denom;
                    }
                }
            }
        }

        /// <summary>
        /// Returns ET21*ET22 / (ET22 + ED2*(EP2L - EP2S)) at the given term index. When EP2L equals
        /// EP2S the denominator is ET22 and the result is ET21.
        /// </summary>
        private FloatComplex calcET21TMS(int imap)
        {
            try
            {
                FloatComplex x = OCX[ET21][imap] * OCX[ET22][imap];
                FloatComplex z = OCX[ET22][imap] + OCX[ED2][imap] * (OCX[EP2L][imap] - OCX[EP2S][imap]);
                return x / z;
            }
            catch (Exception)
            {
                // Any exception raised while computing the quotient yields unity.
                return new FloatComplex(1.0f);
            }
        }

        /// <summary>
        /// Mirror of calcET21TMS for the reverse direction: ET12*ET11 / (ET11 + ED1*(EP1L - EP1S)).
        /// It also falls back to unity if an exception is thrown.
        /// </summary>
        private FloatComplex calcET12TMS(int imap)
        {
            try
            {
                FloatComplex x = OCX[ET12][imap] * OCX[ET11][imap];
                FloatComplex z = OCX[ET11][imap] + OCX[ED1][imap] * (OCX[EP1L][imap] - OCX[EP1S][imap]);
                return x / z;
            }
            catch (Exception)
            {
                return new FloatComplex(1.0f);
            }
        }
        /// <summary>
        /// Applies the range form to all NAppPoints points, starting at 0.
        /// </summary>
        private void rf_12_term_correction_q()
        {
            int indexed = 0;
            int npoints = NAppPoints;
            rf_12_term_correction_q(indexed, npoints);
        }

        /// <summary>
        /// Applies the range form to the single point index.
        /// </summary>
        private void rf_12_term_correction_q(int index)
        {
            int indexed = index;
            int npoints = 1;
            rf_12_term_correction_q(indexed, npoints);
        }

        /// <summary>
        /// The base body is empty, so both wrappers above have no effect unless a derived class
        /// overrides this method.
        /// </summary>
        protected virtual void rf_12_term_correction_q(int srtindex, int npoints)
        {
        }

        /// <summary>
        /// Runs the 24-term correction over all NAppPoints points, starting at 0.
        /// </summary>
        private void rf_24_term_correction_q()
        {
            int indexed = 0;
            int npoints = NAppPoints;
            rf_24_term_correction_q(indexed, npoints);

        }
        /// <summary>
        /// Runs the 24-term correction for the single point index.
        /// </summary>
        private void rf_24_term_correction_q(int index)
        {
            int indexed = index;
            int npoints = 1;
            rf_24_term_correction_q(indexed, npoints);
        }

        /// <summary>
        /// Takes the first mixed-mode port pair of the first trace and runs RF_24T_1Diff over the
        /// range for that pair.
        /// </summary>
        private void rf_24_term_correctionTMS_q(int srtindex, int npoints)
        {
            // Only TraceCollection[0] is consulted, so at least one trace must exist.
            MixedModePortPairEnum p1 = channelAccessPoint.TraceCollection[0].MixedMode.Pair1;

            RF_24T_1Diff(srtindex, npoints, p1);
        }

    }
}
