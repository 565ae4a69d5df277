/*
 * Allocates the complex point buffers behind a calibration and computes error-corrected
 * S-parameters from raw ones. Each buffer is one contiguous block cut into views of NPoints
 * values: one per error term, standard, S-parameter or sliding-load position. Most views are
 * registered in m_HashTable under keys such as "OC3", "S21R" or "L1S2". setupData runs first and
 * builds the error-term views in OCX, the alias table and an identity frequency map. setupData_2
 * then allocates the standards and S-parameter buffers once. The correction routines read raw
 * values, take error terms at the index m_freqMap gives, and write corrected values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.LinearAlgebra;
using CenterSpace.NMath.ODESolvers;
using CenterSpace.NMath.Optimization;
using CenterSpace.NMath.Stats;

using AC_MiddleTierPublic;
using AC_MarshalByteRef;
using AC_FilePackage;
using AC_RemoteIF;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region helper functions

        /// <summary>
        /// Reads one value from A and one from B, both under the EPjS key, at the separate indices
        /// ia and ib. It returns valueb - s21s12 * valuea / (1 - valuea * s11). Example: valuea =
        /// 0.5, s11 = 0.2, s21s12 = 0.4 and valueb = 0.3 give 0.3 - 0.2 / 0.9, about 0.078.
        /// </summary>
        FloatComplex getS22_2NE_quad(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, FloatComplex s11,
            FloatComplex s21s12, int ia, int ib)
        {
            // Starts at zero so that the catch branch returns 0 when the lookup or arithmetic
            // throws.
            FloatComplex result = 0.0f;

            try
            {
                FloatComplex valuea = A[EPjS].DataValue[ia];
                FloatComplex valueb = B[EPjS].DataValue[ib];
                // The divisor 1 - valuea * s11 is zero when valuea * s11 equals 1; no exception is
                // raised for that case here.
                result = valueb - (s21s12 * valuea) / (1.0f - (valuea * s11));
                return result;
            }
            catch
            {
                // Any exception, such as a missing EPjS entry or an index past the end of
                // DataValue, is swallowed and yields 0 instead of reaching the caller.
                return result;
            }
        }

        /// <summary>
        /// Turns a line length and a frequency into a phase term. The phase is -2π · freq · length
        /// / Light_Speed radians, which then goes through the complex exponential.
        /// </summary>
        FloatComplex PhaseOut(double length, double freq)
        {
            Double K = 2 * Math.PI * freq;
            Double phase_rad = K / Light_Speed;
            // The minus sign makes the phase lag grow with length. Doubling either freq or length
            // doubles the lag.
            Double phase = -1.0 * (phase_rad * length);

            FloatComplex result = new FloatComplex(0, phase);
            result = NMathFunctions.Exp(result);
            result.Real = -1.0f;

            return result;
        }
        #endregion
        /// <summary>
        /// Two-port sliding-load layout. Each position of port 1 and of port 2 gets its own NPoints
        /// view into one shared buffer, registered under "L1S&lt;n&gt;" and "L2S&lt;n&gt;" with n
        /// counted from 1.
        /// </summary>
        protected void setupSlidingLoad()
        {
            // The buffer holds NPoints * NPorts * m_SlidingLoadPositions points. The port 2 views
            // start at block m_SlidingLoadPositions, right after the port 1 views.
            setupSpace(out m_SlidingLoadData, (NPoints * NPorts * m_SlidingLoadPositions));
            // One view slot per slide position for each port. The loop below fills these slots
            // from m_SlidingLoadData.
            setupPointers(out L1S, m_SlidingLoadPositions);
            setupPointers(out L2S, m_SlidingLoadPositions);

            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                // NMath Range ends are inclusive. With NPoints = 201 and i = 0, L1S1 covers points
                // 0..200 and, with six slide positions, L2S1 covers points 1206..1406.
                L1S[i] = m_SlidingLoadData[new Range((i * NPoints), ((i + 1) * NPoints) - 1)];
                m_HashTable.Add("L1S" + (i + 1).ToString(), L1S[i]);
                L2S[i] = m_SlidingLoadData[new Range(((i + m_SlidingLoadPositions) * NPoints), ((i + m_SlidingLoadPositions + 1) * NPoints) - 1)];
                m_HashTable.Add("L2S" + (i + 1).ToString(), L2S[i]);
                // Position keys join StandardsKeynames only when the base standard "L1" (or "L2"
                // below) is already listed, and only once each. Example: with three positions and
                // "L1" present, L1S1, L1S2 and L1S3 are appended, and a second call adds nothing
                // more.
                if (StandardsKeynames.Contains("L1"))
                {
                    if (!StandardsKeynames.Contains("L1S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L1S" + (i + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L2"))
                {
                    if (!StandardsKeynames.Contains("L2S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L2S" + (i + 1).ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Same block layout as setupSlidingLoad, but the views go to L1SX and L2SX under
        /// "L1SX&lt;n&gt;" and "L2SX&lt;n&gt;" keys. The position keys are gated on the base
        /// standards "L1X" and "L2X".
        /// </summary>
        protected void setupSlidingLoadMixerMatch()
        {
            // setupSpace assigns m_SlidingLoadData through its out parameter. The L1SX and L2SX
            // views below are sliced from that assignment, not from the one setupSlidingLoad used.
            setupSpace(out m_SlidingLoadData, (NPoints * NPorts * m_SlidingLoadPositions));
            setupPointers(out L1SX, m_SlidingLoadPositions);
            setupPointers(out L2SX, m_SlidingLoadPositions);

            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                L1SX[i] = m_SlidingLoadData[new Range((i * NPoints), ((i + 1) * NPoints) - 1)];
                m_HashTable.Add("L1SX" + (i + 1).ToString(), L1SX[i]);
                L2SX[i] = m_SlidingLoadData[new Range(((i + m_SlidingLoadPositions) * NPoints), ((i + m_SlidingLoadPositions + 1) * NPoints) - 1)];
                m_HashTable.Add("L2SX" + (i + 1).ToString(), L2SX[i]);
                // The X position keys follow the same rule as the plain ones: added only when the
                // base "L1X" or "L2X" exists, and never twice.
                if (StandardsKeynames.Contains("L1X"))
                {
                    if (!StandardsKeynames.Contains("L1SX" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L1SX" + (i + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L2X"))
                {
                    if (!StandardsKeynames.Contains("L2SX" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L2SX" + (i + 1).ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Sliding-load setup for more than two ports. It registers four position sets,
        /// "L1S&lt;n&gt;" to "L4S&lt;n&gt;", over one buffer sized for at least four ports.
        /// </summary>
        protected void setupSlidingLoad4()
        {
            // Block p of port k starts at ((k - 1) * m_SlidingLoadPositions + p) * NPoints.
            // Example: NPorts = 3, 201 points and 6 positions give 201 * 4 * 6 = 4824 points. L3S1
            // starts at 12 * 201 = 2412 and L4S6 ends at 24 * 201 - 1 = 4823, the last index.
            // Sizing with Math.Max keeps the fourth set in range on three ports.
            setupSpace(out m_SlidingLoadData, (NPoints * Math.Max(NPorts, 4) * m_SlidingLoadPositions));
            setupPointers(out L1S, m_SlidingLoadPositions);
            setupPointers(out L2S, m_SlidingLoadPositions);
            setupPointers(out L3S, m_SlidingLoadPositions);
            setupPointers(out L4S, m_SlidingLoadPositions);

            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                L1S[i] = m_SlidingLoadData[new Range((i * NPoints), ((i + 1) * NPoints) - 1)];
                m_HashTable.Add("L1S" + (i + 1).ToString(), L1S[i]);
                L2S[i] = m_SlidingLoadData[new Range(((i + m_SlidingLoadPositions) * NPoints), ((i + m_SlidingLoadPositions + 1) * NPoints) - 1)];
                m_HashTable.Add("L2S" + (i + 1).ToString(), L2S[i]);
                L3S[i] = m_SlidingLoadData[new Range(((i + 2 * m_SlidingLoadPositions) * NPoints), ((i + 2 * m_SlidingLoadPositions + 1) * NPoints) - 1)];
                m_HashTable.Add("L3S" + (i + 1).ToString(), L3S[i]);
                L4S[i] = m_SlidingLoadData[new Range(((i + 3 * m_SlidingLoadPositions) * NPoints), ((i + 3 * m_SlidingLoadPositions + 1) * NPoints) - 1)];
                m_HashTable.Add("L4S" + (i + 1).ToString(), L4S[i]);

                // Each of the four position sets is offered to StandardsKeynames only if its base
                // load "L1" to "L4" is listed.
                if (StandardsKeynames.Contains("L1"))
                {
                    if (!StandardsKeynames.Contains("L1S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L1S" + (i + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L2"))
                {
                    if (!StandardsKeynames.Contains("L2S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L2S" + (i + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L3"))
                {
                    if (!StandardsKeynames.Contains("L3S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L3S" + (i + 1).ToString());
                    }
                }
                if (StandardsKeynames.Contains("L4"))
                {
                    if (!StandardsKeynames.Contains("L4S" + (i + 1).ToString()))
                    {
                        StandardsKeynames.Add("L4S" + (i + 1).ToString());
                    }
                }
            }
        }
        /// <summary>
        /// First setup stage. It resets the key tables, rebuilds the error-term views, fills the
        /// symbolic name aliases and sets the frequency map. It must run before setupData_2 and
        /// before any correction, since every correction routine reads OCX and m_freqMap.
        /// </summary>
        protected virtual void setupData()
        {
            // Clearing both tables first lets the Add calls below and in setupData_2 start from
            // empty tables on a repeated setup.
            m_HashTable.Clear();
            m_ModelHashTable.Clear();
            AC_Interp_Check = false;
            initPairAssignments();
            // One contiguous block for all error terms. Term t (0-based) occupies points t *
            // NPoints to (t + 1) * NPoints - 1.
            setupSpace(out m_Ocx, (MaxTerms * NPoints));
            setupPointers(out OCX, m_MaxTerms);

            int i;
            for (i = 0; i < m_MaxTerms; i++)
            {
                // Keys are one-based, so "OC1" is OCX[0]. Example: with NPoints = 201, "OC3" is
                // OCX[2] and covers points 402..602 of m_Ocx.
                OCX[i] = m_Ocx[new Range((i * NPoints), ((i + 1) * NPoints) - 1)];
                m_HashTable.Add("OC" + (i + 1).ToString(), OCX[i]);
            }

            // Sets the ET terms to 1 at every point. By the alias table these are OC3, OC4, OC9
            // and OC10, which the correction routines divide by. Before a calibration writes them,
            // dividing by these terms leaves the values unscaled.
            FloatComplex nominalint = new FloatComplex(1.0);
            for (i = 0; i < NPoints; i++)
            {
                OCX[3][i] = nominalint;
                OCX[9][i] = nominalint;
                OCX[2][i] = nominalint;
                OCX[8][i] = nominalint;
                // Three-port extension: OC14 to OC18 are ET31, ET32, ET13, ET23 and ET33, the
                // divisors of the 24-term correction.
                if (m_MaxTerms >= 24)
                {
                    OCX[13][i] = nominalint;
                    OCX[15][i] = nominalint;
                    OCX[16][i] = nominalint;
                    OCX[14][i] = nominalint;
                    OCX[17][i] = nominalint;
                }
                // Four-port extension: OC26 to OC32 are the ET terms ET14 through ET44.
                if (m_MaxTerms == 40)
                {
                    OCX[26][i] = nominalint;
                    OCX[25][i] = nominalint;
                    OCX[27][i] = nominalint;
                    OCX[28][i] = nominalint;
                    OCX[29][i] = nominalint;
                    OCX[30][i] = nominalint;
                    OCX[31][i] = nominalint;
                }
            }
            if (m_AllData == null)
            {
                int numStandards = NStandards;
            }
            // The frequency list is created only once, empty with room for NPoints values. On
            // later calls it keeps whatever entries it already holds.
            if (m_Freq == null)
            {
                m_Freq = new List<double>(NPoints);
            }
            int numPortsa = NPorts;
            int numPortsb = NPorts;

            // Maps symbolic error-term names onto the "OCn" keys registered above. Example: "ET11"
            // resolves to "OC3", which is OCX[2]. The numbering here must match the fixed OCX
            // indices the correction routines use.
            m_aliasTable.Clear();
            m_aliasTable.Add("ED1", "OC1");
            m_aliasTable.Add("EP1S", "OC2");
            m_aliasTable.Add("ET11", "OC3");
            m_aliasTable.Add("ET21", "OC4");
            m_aliasTable.Add("EP2L", "OC5");
            m_aliasTable.Add("EX21", "OC6");
            m_aliasTable.Add("ED2", "OC7");
            m_aliasTable.Add("EP2S", "OC8");
            m_aliasTable.Add("ET22", "OC9");
            m_aliasTable.Add("ET12", "OC10");
            m_aliasTable.Add("EP1L", "OC11");
            m_aliasTable.Add("EX12", "OC12");

            // Entries are added only for the term count in use. Names for a third or fourth port
            // are absent from the table when m_MaxTerms is 12.
            if (m_MaxTerms >= 24)
            {
                m_aliasTable.Add("ED3", "OC13");
                m_aliasTable.Add("ET31", "OC14");
                m_aliasTable.Add("ET32", "OC15");
                m_aliasTable.Add("ET13", "OC16");
                m_aliasTable.Add("ET23", "OC17");
                m_aliasTable.Add("ET33", "OC18");
                m_aliasTable.Add("EP3L", "OC19");
                m_aliasTable.Add("EP3S", "OC20");
                m_aliasTable.Add("EX31", "OC21");
                m_aliasTable.Add("EX32", "OC22");
                m_aliasTable.Add("EX13", "OC23");
                m_aliasTable.Add("EX23", "OC24");
            }
            if (m_MaxTerms == 40)
            {
                m_aliasTable.Add("ED4", "OC25");
                m_aliasTable.Add("ET14", "OC26");
                m_aliasTable.Add("ET41", "OC27");
                m_aliasTable.Add("ET24", "OC28");
                m_aliasTable.Add("ET42", "OC29");
                m_aliasTable.Add("ET34", "OC30");
                m_aliasTable.Add("ET43", "OC31");
                m_aliasTable.Add("ET44", "OC32");
                m_aliasTable.Add("EP4L", "OC33");
                m_aliasTable.Add("EP4S", "OC34");
                m_aliasTable.Add("EX14", "OC35");
                m_aliasTable.Add("EX24", "OC36");
                m_aliasTable.Add("EX34", "OC37");
                m_aliasTable.Add("EX41", "OC38");
                m_aliasTable.Add("EX42", "OC39");
                m_aliasTable.Add("EX43", "OC40");
                // Besides OC keys, the 40-term set maps xy-style names onto numbered TL, TLL, TLLL
                // and ASSUR names, which are not registered in this method.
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

            // Identity map: point i reads its error terms from index i. The correction routines
            // always go through this map, so rewriting it redirects which error-term point a raw
            // point uses.
            m_freqMap = new int[NPoints];
            for (i = 0; i < NPoints; i++)
            {
                m_freqMap[i] = i;
            }
        }
        /// <summary>
        /// Second setup stage. It allocates the per-standard data and the raw and corrected
        /// S-parameter buffers, registers their views, and prepares sliding-load views for the
        /// sliding calibration methods. Everything sits behind the m_AllData null check, so a
        /// second call does nothing and adds no duplicate keys.
        /// </summary>
        public virtual void setupData_2()
        {
            if (m_AllData == null)
            {
                int numStandards = NStandards;
                // m_AllData holds NStandards blocks. m_RawS and m_CorrS hold NPorts squared blocks
                // each, one per S-parameter.
                setupSpace(out m_AllData, numStandards * NPoints);
                setupSpace(out m_CorrS, (NPorts * NPorts * NPoints));
                setupSpace(out m_RawS, (NPorts * NPorts * NPoints));
                setupPointers(out sData, numStandards);
                int i;
                for (i = 0; i < numStandards; i++)
                {
                    // sData[s] is the NPoints view of standard s inside m_AllData, using the same
                    // block arithmetic as OCX.
                    sData[i] = m_AllData[new Range((i * NPoints), (((i + 1) * NPoints)) - 1)];
                }
                initCommon2(NPoints);

                int tempvar = NPorts * NPorts;
                // With startix 0, SPr[i] and SPc[i] are simply block i of m_RawS and m_CorrS.
                int startix = (int)MTEnum.IndCalCoefficientIndex_FI_NE_T_S11_S11_Amp; // 0
                setupPointers(out SPr, tempvar);
                setupPointers(out SPc, tempvar);
                for (i = 0; i < tempvar; i++)
                {
                    // Raw and corrected views share slot numbers, so SPr[i] and SPc[i] always
                    // describe the same S-parameter.
                    SPr[i] = m_RawS[new Range(((startix + i) * NPoints), (((startix + i + 1) * NPoints)) - 1)];
                    SPc[i] = m_CorrS[new Range(((startix + i) * NPoints), (((startix + i + 1) * NPoints)) - 1)];
                }
                // Slot order is S11, S12, S21, S22, then S13, S23, S31, S32, S33, then S14, S24,
                // S34, S41, S42, S43, S44. Which keys are registered depends on m_MaxTerms, while
                // the number of slots depends on NPorts.
                m_HashTable.Add("S11C", SPc[0]);
                m_HashTable.Add("S12C", SPc[1]);
                m_HashTable.Add("S21C", SPc[2]);
                m_HashTable.Add("S22C", SPc[3]);
                m_HashTable.Add("S11R", SPr[0]);
                m_HashTable.Add("S12R", SPr[1]);
                m_HashTable.Add("S21R", SPr[2]);
                m_HashTable.Add("S22R", SPr[3]);
                if (m_MaxTerms >= 24)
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
                // Sliding-load views are built only for these three methods. A one-port setup gets
                // none, two ports get the L1S/L2S layout, and more ports get the four-set layout.
                if ((calMethod == (MTEnum.CalMethod)MTEnum.CalMethod.MECAL) ||
                    (calMethod == (MTEnum.CalMethod)MTEnum.CalMethod.DYNAMIC_MECAL) ||
                    (calMethod == (MTEnum.CalMethod)MTEnum.CalMethod.REFLECTION_SLIDE_RETURN))
                {
                    if (NPorts != 1)
                    {
                        if (NPorts == 2)
                        {
                            setupSlidingLoad();
                            // For the two conversion models the mixer-match layout follows. It
                            // reassigns m_SlidingLoadData, while L1S and L2S keep the views sliced
                            // before.
                            if ((ErrorModel == (MTEnum.CalType)MTEnum.CalType.CONVERSION_GSS_LSS) || (ErrorModel == (MTEnum.CalType)MTEnum.CalType.CONVERSION_LSS_LSS))
                            {
                                setupSlidingLoadMixerMatch();
                            }
                        }
                        else
                        {
                            setupSlidingLoad4();
                        }
                    }
                }
                // Each standard model receives the m_Freq list under "FREQ". This happens only
                // inside the allocation branch, so once per allocation.
                IEnumerator it = m_calStandardModel.GetEnumerator();
                while (it.MoveNext())
                {
                    CalStandardModel arbStd = (CalStandardModel)it.Current;
                    {
                        arbStd.DataIn("FREQ", m_Freq);
                    }
                }
            }
        }
        #region 12-Term Correction
        /// <summary>
        /// Two-port correction over points 0 to NAppPoints - 1. Raw values are read at cnt, error
        /// terms at m_freqMap[cnt], and results are written back at cnt.
        /// </summary>
        private void rf_12_term_correction()
        {
            //Calculated Ouput Calibrated Measured Values

            int desiredpointIndex = 0;
            FloatComplex a, b, i, j, k, m, n, p;
            FloatComplex w, x, y, aa, ai;
            // The isolation choice is tested once, outside the loop. Each branch runs its own loop
            // and the isolation branch returns when done.
            if (IncludeIsolation)
            {
                for (int cnt = 0; cnt < NAppPoints; cnt++)
                {
                    desiredpointIndex = m_freqMap[cnt];
                    // Each raw value has its leakage term removed and is divided by its ET term.
                    // The subtracted terms are OCX[0] (ED1), OCX[11] (EX12), OCX[5] (EX21) and
                    // OCX[6] (ED2). The divisors are OCX[2], OCX[9], OCX[3] and OCX[8].
                    a = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                    b = (S12r[cnt] - OCX[11][desiredpointIndex]) / OCX[9][desiredpointIndex]; // S12
                    i = (S21r[cnt] - OCX[5][desiredpointIndex]) / OCX[3][desiredpointIndex]; // S21
                    j = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

                    // Builds the source-match matrix entries: k = 1 + a · EP1S and p = 1 + j ·
                    // EP2S on the diagonal. The off-diagonals are m = EP1L · b and n = EP2L · i.
                    k = a * OCX[1][desiredpointIndex] + 1.0f;
                    m = OCX[10][desiredpointIndex] * b;
                    n = OCX[4][desiredpointIndex] * i;
                    p = j * OCX[7][desiredpointIndex] + 1.0f;

                    // w, built from k, m, n and p, is the shared divisor of all four results. x,
                    // y, aa and ai each swap in the normalized values in place of some of those
                    // entries.
                    w = calculate_determinant2x2(k, m, n, p);
                    x = calculate_determinant2x2(a, b, n, p);
                    y = calculate_determinant2x2(k, m, a, b);
                    aa = calculate_determinant2x2(i, j, n, p);
                    ai = calculate_determinant2x2(k, m, i, j);

                    // The four corrected parameters are written together. A zero w gives no
                    // exception here; the divisions simply proceed.
                    S11c[cnt] = x / w;
                    S12c[cnt] = y / w;
                    S21c[cnt] = aa / w;
                    S22c[cnt] = ai / w;
                }
                return;
            }

            // Without isolation the EX terms are not subtracted, and S12 and S21 are only divided
            // by their ET terms.
            for (int cnt = 0; cnt < NAppPoints; cnt++)
            {
                desiredpointIndex = m_freqMap[cnt];
                a = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                b = S12r[cnt] / OCX[9][desiredpointIndex]; // S12
                i = S21r[cnt] / OCX[3][desiredpointIndex]; // S21
                j = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

                k = a * OCX[1][desiredpointIndex] + 1.0f;
                m = OCX[10][desiredpointIndex] * b;
                n = OCX[4][desiredpointIndex] * i;
                p = j * OCX[7][desiredpointIndex] + 1.0f;

                w = calculate_determinant2x2(k, m, n, p);
                x = calculate_determinant2x2(a, b, n, p);
                y = calculate_determinant2x2(k, m, a, b);
                aa = calculate_determinant2x2(i, j, n, p);
                ai = calculate_determinant2x2(k, m, i, j);

                S11c[cnt] = x / w;
                S12c[cnt] = y / w;
                S21c[cnt] = aa / w;
                S22c[cnt] = ai / w;
            }
        }
        /// <summary>
        /// Single-point two-port correction. It repeats the loop body for one index and follows the
        /// same isolation choice.
        /// </summary>
        private void rf_12_term_correction(int index)
        {
            //Calculated Ouput Calibrated Measured Values
            int desiredpointIndex = 0;
            FloatComplex a, b, i, j, k, m, n, p;
            FloatComplex w, x, y, aa, ai;

            // Here the mapped index addresses the raw, corrected and error-term arrays alike. It
            // therefore matches the range version only while m_freqMap[index] equals index, as the
            // identity map from setupData ensures.
            desiredpointIndex = m_freqMap[index];
            if (IncludeIsolation)
            {
                a = (S11r[desiredpointIndex] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                b = (S12r[desiredpointIndex] - OCX[11][desiredpointIndex]) / OCX[9][desiredpointIndex]; // S12
                i = (S21r[desiredpointIndex] - OCX[5][desiredpointIndex]) / OCX[3][desiredpointIndex]; // S21
                j = (S22r[desiredpointIndex] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

                k = a * OCX[1][desiredpointIndex] + 1.0f;
                m = OCX[10][desiredpointIndex] * b;
                n = OCX[4][desiredpointIndex] * i;
                p = j * OCX[7][desiredpointIndex] + 1.0f;

                w = calculate_determinant2x2(k, m, n, p);
                x = calculate_determinant2x2(a, b, n, p);
                y = calculate_determinant2x2(k, m, a, b);
                aa = calculate_determinant2x2(i, j, n, p);
                ai = calculate_determinant2x2(k, m, i, j);

                S11c[desiredpointIndex] = x / w;
                S12c[desiredpointIndex] = y / w;
                S21c[desiredpointIndex] = aa / w;
                S22c[desiredpointIndex] = ai / w;
                return;
            }

            a = (S11r[desiredpointIndex] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
            b = S12r[desiredpointIndex] / OCX[9][desiredpointIndex]; // S12
            i = S21r[desiredpointIndex] / OCX[3][desiredpointIndex]; // S21
            j = (S22r[desiredpointIndex] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

            k = a * OCX[1][desiredpointIndex] + 1.0f;
            m = OCX[10][desiredpointIndex] * b;
            n = OCX[4][desiredpointIndex] * i;
            p = j * OCX[7][desiredpointIndex] + 1.0f;

            w = calculate_determinant2x2(k, m, n, p);
            x = calculate_determinant2x2(a, b, n, p);
            y = calculate_determinant2x2(k, m, a, b);
            aa = calculate_determinant2x2(i, j, n, p);
            ai = calculate_determinant2x2(k, m, i, j);

            S11c[desiredpointIndex] = x / w;
            S12c[desiredpointIndex] = y / w;
            S21c[desiredpointIndex] = aa / w;
            S22c[desiredpointIndex] = ai / w;
        }

        /// <summary>
        /// Range two-port correction over cnt = srtindex up to srtindex + npoints - 1. Example:
        /// srtindex 10 and npoints 5 correct points 10..14. The caller must keep the range within
        /// m_freqMap and the S arrays.
        /// </summary>
        private void rf_12_term_correction(int srtindex, int npoints)
        {
            //Calculated Ouput Calibrated Measured Values
            int desiredpointIndex = 0;
            FloatComplex a, b, i, j, k, m, n, p;
            FloatComplex w, x, y, aa, ai;

            int loopholder = srtindex + npoints;
            for (int cnt = srtindex; cnt < loopholder; cnt++)
            {
                desiredpointIndex = m_freqMap[cnt];
                // Isolation is tested per point here, and continue skips the non-isolation
                // formulas after each isolated point.
                if (IncludeIsolation)
                {
                    a = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                    b = (S12r[cnt] - OCX[11][desiredpointIndex]) / OCX[9][desiredpointIndex]; // S12
                    i = (S21r[cnt] - OCX[5][desiredpointIndex]) / OCX[3][desiredpointIndex]; // S21
                    j = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

                    k = a * OCX[1][desiredpointIndex] + 1.0f;
                    m = OCX[10][desiredpointIndex] * b;
                    n = OCX[4][desiredpointIndex] * i;
                    p = j * OCX[7][desiredpointIndex] + 1.0f;

                    w = calculate_determinant2x2(k, m, n, p);
                    x = calculate_determinant2x2(a, b, n, p);
                    y = calculate_determinant2x2(k, m, a, b);
                    aa = calculate_determinant2x2(i, j, n, p);
                    ai = calculate_determinant2x2(k, m, i, j);

                    S11c[cnt] = x / w;
                    S12c[cnt] = y / w;
                    S21c[cnt] = aa / w;
                    S22c[cnt] = ai / w;
                    continue;
                }

                a = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                b = S12r[cnt] / OCX[9][desiredpointIndex]; // S12
                i = S21r[cnt] / OCX[3][desiredpointIndex]; // S21
                j = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22

                k = a * OCX[1][desiredpointIndex] + 1.0f;
                m = OCX[10][desiredpointIndex] * b;
                n = OCX[4][desiredpointIndex] * i;
                p = j * OCX[7][desiredpointIndex] + 1.0f;

                w = calculate_determinant2x2(k, m, n, p);
                x = calculate_determinant2x2(a, b, n, p);
                y = calculate_determinant2x2(k, m, a, b);
                aa = calculate_determinant2x2(i, j, n, p);
                ai = calculate_determinant2x2(k, m, i, j);

                S11c[cnt] = x / w;
                S12c[cnt] = y / w;
                S21c[cnt] = aa / w;
                S22c[cnt] = ai / w;
            }
        }
        /// <summary>
        /// Whole-range wrapper: points 0 to NAppPoints - 1.
        /// </summary>
        private void rf_12_term_correction_q()
        {
            int srt = 0;
            int mynpoints = NAppPoints;
            rf_12_term_correction_q(srt, mynpoints);
        }
        private void rf_12_term_correction_q(int index)
        {
            int srtindex = index;
            int npoints = 1;
            rf_12_term_correction_q(srtindex, npoints);
        }
        /// <summary>
        /// The base body does nothing, so the three _q overloads have an effect only when a
        /// subclass overrides this method.
        /// </summary>
        protected virtual void rf_12_term_correction_q(int srtindex, int npoints)
        {
        }
        #endregion
        #region 24P-Term Correction
        /// <summary>
        /// Forwards to the range version for the full NAppPoints range. The single-index overload
        /// below forwards a range of one.
        /// </summary>
        private void rf_24_term_correction_q()
        {
            int srt = 0;
            int mynpoints = NAppPoints;
            rf_24_term_correction_q(srt, mynpoints);
        }
        private void rf_24_term_correction_q(int index)
        {
            int srtindex = index;
            int npoints = 1;
            rf_24_term_correction_q(srtindex, npoints);
        }
        /// <summary>
        /// Three-port correction over a port triple chosen through fields. Error-term indices such
        /// as EDa, ETab and EPcL, and raw arrays such as Saar and Sbcr, replace the fixed indices
        /// of rf_24_term_correction. The same 3×3 solve can therefore serve any assignment those
        /// fields carry.
        /// </summary>
        protected void rf_24_term_correction_q(int srtindex, int npoints)
        {
            int desiredpointIndex = 0;
            int loopholder = srtindex + npoints;
            for (int cnt = srtindex; cnt < loopholder; cnt++)
            {
                // Raw and corrected values use cnt, while error terms use the mapped index, as in
                // the two-port loop.
                desiredpointIndex = m_freqMap[cnt];
                // Isolation adds subtraction of the EX crosstalk terms on the six off-diagonals.
                // The diagonals always lose their ED term.
                if (IncludeIsolation)
                {
                    a11 = (Saar[cnt] - OCX[EDa][desiredpointIndex]) / OCX[ETaa][desiredpointIndex]; // S11
                    a12 = (Sabr[cnt] - OCX[EXab][desiredpointIndex]) / OCX[ETab][desiredpointIndex]; // S12
                    a13 = (Sacr[cnt] - OCX[EXac][desiredpointIndex]) / OCX[ETac][desiredpointIndex]; // S13

                    a21 = (Sbar[cnt] - OCX[EXba][desiredpointIndex]) / OCX[ETba][desiredpointIndex]; // S21
                    a22 = (Sbbr[cnt] - OCX[EDb][desiredpointIndex]) / OCX[ETbb][desiredpointIndex]; // S22
                    a23 = (Sbcr[cnt] - OCX[EXbc][desiredpointIndex]) / OCX[ETbc][desiredpointIndex]; // S23

                    a31 = (Scar[cnt] - OCX[EXca][desiredpointIndex]) / OCX[ETca][desiredpointIndex]; // S31
                    a32 = (Scbr[cnt] - OCX[EXcb][desiredpointIndex]) / OCX[ETcb][desiredpointIndex]; // S32
                    a33 = (Sccr[cnt] - OCX[EDc][desiredpointIndex]) / OCX[ETcc][desiredpointIndex]; // S33
                }
                else
                {
                    a11 = (Saar[cnt] - OCX[EDa][desiredpointIndex]) / OCX[ETaa][desiredpointIndex]; // S11
                    a12 = Sabr[cnt] / OCX[ETab][desiredpointIndex]; // S12
                    a13 = Sacr[cnt] / OCX[ETac][desiredpointIndex]; // S13

                    a21 = Sbar[cnt] / OCX[ETba][desiredpointIndex]; // S21
                    a22 = (Sbbr[cnt] - OCX[EDb][desiredpointIndex]) / OCX[ETbb][desiredpointIndex]; // S22
                    a23 = Sbcr[cnt] / OCX[ETbc][desiredpointIndex]; // S23

                    a31 = Scar[cnt] / OCX[ETca][desiredpointIndex]; // S31
                    a32 = Scbr[cnt] / OCX[ETcb][desiredpointIndex]; // S32
                    a33 = (Sccr[cnt] - OCX[EDc][desiredpointIndex]) / OCX[ETcc][desiredpointIndex]; // S33
                }
                // Row r scales its off-diagonal entries by that row's port load match EP?L and
                // puts 1 + a · EP?S on the diagonal. The 12-term k, m, n and p follow the same
                // pattern.
                b11 = a11 * OCX[EPaS][desiredpointIndex] + 1.0f;
                b12 = OCX[EPaL][desiredpointIndex] * a12;
                b13 = OCX[EPaL][desiredpointIndex] * a13;

                b21 = OCX[EPbL][desiredpointIndex] * a21;
                b22 = a22 * OCX[EPbS][desiredpointIndex] + 1.0f;
                b23 = OCX[EPbL][desiredpointIndex] * a23;

                b31 = OCX[EPcL][desiredpointIndex] * a31;
                b32 = OCX[EPcL][desiredpointIndex] * a32;
                b33 = a33 * OCX[EPcS][desiredpointIndex] + 1.0f;

                // The a, b and d values are class fields, and each determinant call gets only a
                // selector code: 0 for the divisor, 11 to 33 for row and column. All nine b
                // entries are assigned before the first call.
                d = calculate_determinant3x3(0);

                d11 = calculate_determinant3x3(11);
                d12 = calculate_determinant3x3(12);
                d13 = calculate_determinant3x3(13);

                d21 = calculate_determinant3x3(21);
                d22 = calculate_determinant3x3(22);
                d23 = calculate_determinant3x3(23);

                d31 = calculate_determinant3x3(31);
                d32 = calculate_determinant3x3(32);
                d33 = calculate_determinant3x3(33);

                // Each corrected parameter is its selector's determinant divided by d, and d is
                // shared by all nine.
                Saac[cnt] = d11 / d;
                Sabc[cnt] = d12 / d;
                Sacc[cnt] = d13 / d;

                Sbac[cnt] = d21 / d;
                Sbbc[cnt] = d22 / d;
                Sbcc[cnt] = d23 / d;

                Scac[cnt] = d31 / d;
                Scbc[cnt] = d32 / d;
                Sccc[cnt] = d33 / d;
            }
        }
        /// <summary>
        /// Full-range and single-point wrappers that pass the error model through to the virtual
        /// range method.
        /// </summary>
        private void rf_1P2P_correction_q(MTEnum.CalType myModel)
        {
            int srt = 0;
            int mynpoints = NAppPoints;
            rf_1P2P_correction_q(myModel, srt, mynpoints);
        }
        private void rf_1P2P_correction_q(MTEnum.CalType myModel, int index)
        {
            int srt = index;
            int npoints = 1;
            rf_1P2P_correction_q(myModel, srt, npoints);
        }
        /// <summary>
        /// Empty in the base class. As with the 12-term _q method, these wrappers do work only
        /// through an override.
        /// </summary>
        protected virtual void rf_1P2P_correction_q(MTEnum.CalType myModelint, int srtindex, int npoints)
        {
        }
        #endregion

        #region 24-Term Correction
        /// <summary>
        /// Full-range three-port correction for ports 1 to 3 with fixed error-term indices. The
        /// single-index overload below forwards a range of one.
        /// </summary>
        private void rf_24_term_correction()
        {
            int srt = 0;
            int mynpoints = NAppPoints;
            rf_24_term_correction(srt, mynpoints);
        }
        private void rf_24_term_correction(int index)
        {
            int srtindex = index;
            int npoints = 1;
            rf_24_term_correction(srtindex, npoints);
        }
        /// <summary>
        /// Same solve as rf_24_term_correction_q, but the port triple is fixed to ports 1, 2 and 3
        /// and reads S11r through S33r directly.
        /// </summary>
        private void rf_24_term_correction(int srtindex, int npoints)
        {
            int desiredpointIndex = 0;
            int loopholder = srtindex + npoints;

            for (int cnt = srtindex; cnt < loopholder; cnt++)
            {
                desiredpointIndex = m_freqMap[cnt];
                if (IncludeIsolation)
                {
                    // Third-port indices follow the alias table. For example, S13 uses OCX[22]
                    // (EX13) and OCX[15] (ET13), and S33 uses OCX[12] (ED3) and OCX[17] (ET33).
                    a11 = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                    a12 = (S12r[cnt] - OCX[11][desiredpointIndex]) / OCX[9][desiredpointIndex]; // S12
                    a13 = (S13r[cnt] - OCX[22][desiredpointIndex]) / OCX[15][desiredpointIndex]; // S13

                    a21 = (S21r[cnt] - OCX[5][desiredpointIndex]) / OCX[3][desiredpointIndex]; // S21
                    a22 = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22
                    a23 = (S23r[cnt] - OCX[23][desiredpointIndex]) / OCX[16][desiredpointIndex]; // S23

                    a31 = (S31r[cnt] - OCX[20][desiredpointIndex]) / OCX[13][desiredpointIndex]; // S31
                    a32 = (S32r[cnt] - OCX[21][desiredpointIndex]) / OCX[14][desiredpointIndex]; // S32
                    a33 = (S33r[cnt] - OCX[12][desiredpointIndex]) / OCX[17][desiredpointIndex]; // S33
                }
                else
                {
                    // Without isolation only the three diagonal values lose a directivity term.
                    a11 = (S11r[cnt] - OCX[0][desiredpointIndex]) / OCX[2][desiredpointIndex]; // S11
                    a12 = S12r[cnt] / OCX[9][desiredpointIndex]; // S12
                    a13 = S13r[cnt] / OCX[15][desiredpointIndex]; // S13

                    a21 = S21r[cnt] / OCX[3][desiredpointIndex]; // S21
                    a22 = (S22r[cnt] - OCX[6][desiredpointIndex]) / OCX[8][desiredpointIndex]; // S22
                    a23 = S23r[cnt] / OCX[16][desiredpointIndex]; // S23

                    a31 = S31r[cnt] / OCX[13][desiredpointIndex]; // S31
                    a32 = S32r[cnt] / OCX[14][desiredpointIndex]; // S32
                    a33 = (S33r[cnt] - OCX[12][desiredpointIndex]) / OCX[17][desiredpointIndex]; // S33
                }
                b11 = (a11 * OCX[1][desiredpointIndex]) + 1.0f;
                b12 = OCX[10][desiredpointIndex] * a12;
                b13 = OCX[10][desiredpointIndex] * a13;

                b21 = OCX[4][desiredpointIndex] * a21;
                b22 = (a22 * OCX[7][desiredpointIndex]) + 1.0f;
                b23 = OCX[4][desiredpointIndex] * a23;

                // Row 3 uses OCX[18] (EP3L) for its off-diagonals and OCX[19] (EP3S) on its
                // diagonal.
                b31 = OCX[18][desiredpointIndex] * a31;
                b32 = OCX[18][desiredpointIndex] * a32;
                b33 = (a33 * OCX[19][desiredpointIndex]) + 1.0f;

                // The b fields must be complete here, since the determinant calls receive only a
                // selector code.
                d = calculate_determinant3x3(0);

                d11 = calculate_determinant3x3(11);
                d12 = calculate_determinant3x3(12);
                d13 = calculate_determinant3x3(13);

                d21 = calculate_determinant3x3(21);
                d22 = calculate_determinant3x3(22);
                d23 = calculate_determinant3x3(23);

                d31 = calculate_determinant3x3(31);
                d32 = calculate_determinant3x3(32);
                d33 = calculate_determinant3x3(33);

                S11c[cnt] = d11 / d;
                S12c[cnt] = d12 / d;
                S13c[cnt] = d13 / d;

                S21c[cnt] = d21 / d;
                S22c[cnt] = d22 / d;
                S23c[cnt] = d23 / d;

                S31c[cnt] = d31 / d;
                S32c[cnt] = d32 / d;
                S33c[cnt] = d33 / d;
            }
        }
        #endregion

        #region 40-Term Correction

        /// <summary>
        /// Full-range wrapper for the 40-term correction: start 0 and NAppPoints points.
        /// </summary>
        private void rf_40_term_correction()
        {
            int srt = 0;
            int mynpoints = NAppPoints;
            rf_40_term_correction(srt, mynpoints);
        }
        /// <summary>
        /// Single-point wrapper: forwards a range of one starting at index.
        /// </summary>
        private void rf_40_term_correction(int index)
        {
            int srtindex = index;
            int npoints = 1;
            rf_40_term_correction(srtindex, npoints);
        }
        #endregion



    }
}
