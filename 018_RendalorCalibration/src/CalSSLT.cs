/*
 * Sets up and solves a two-port calibration whose per-port reflection terms come from a load and
 * up to three short standards (S, SS, SSS). One init overload fixes the point count and
 * frequencies. initCommon then assigns the sixteen standard slot indices, runs the base data setup
 * and resets the thru and sliding-load flags. initCommon2 maps each standard name to its measured
 * vector in sData. The one-port solvers read those vectors and the models registered in
 * setupStandardsModels, and write error terms into OCX slots 0–2 for port 1 or 6–8 for port 2.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Two-port calibration built on CalSOLT whose one-port solvers use a load and up to three
    /// shorts per port. It supplies the sixteen-slot standard layout, the short and thru models and
    /// those solvers, and relies on the base class for data setup.
    /// </summary>
    [Serializable]
    class CalSSLT :CalSOLT 
    {
        /// <summary>
        /// Must agree with the slot indices 0–15 assigned in initCommon; initCommon2 takes
        /// NStandards × points values as the raw standard block.
        /// </summary>
        protected const int NUMBER_STANDARDS = 16;  // how many 2 port cal standards used.

        ////this class specific members.
        protected static int SS1;
        /// <summary>
        /// These slot indices are static, so the values assigned in initCommon are shared by every
        /// instance; SS and SSS index the second and third short measurements of each port.
        /// </summary>
        protected static int SS2;
        protected static int SSS1;
        protected static int SSS2;
        protected static int SS1X, SS2X, SSS1X, SSS2X;
        /// <summary>
        /// Keeps the last exception caught during the per-point solve in Perform1PMatrixCal, which
        /// does not rethrow it.
        /// </summary>
        Exception exx_ss;
        
        //methods.
        public CalSSLT()
        {
            Trace.WriteLine("SSLT Cal constructor");

            StandardsKeynames.Clear();

        }

        /// <summary>
        /// Initializes the CalSSLT object. 
        /// </summary>
        /// <param name="npts">number of points in calibration. </param>
        /// <param name="nPorts">number of ports in cal.  identifies 2 or 4 ports.</param>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;
            // nPorts is not read; this calibration is always set up as two-port.
            NPorts = 2;
 
            m_AllData = null;
            
            m_Freq = null;
            initCommon(npts);
        }
        /// <summary>
        /// Initializes the CalSSLT object.  2Port only.
        /// </summary>
        /// <param name="npts">number of points in calibration. </param>
        public override void init(int npts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 2;

            m_AllData = null;
          
            m_Freq = null;

            initCommon(npts);

        }
        /// <summary>
        /// Initializes the CalSSLT object.
        /// </summary>
        /// <param name="channelAccessPoint">the channel access point of the desired channel.</param>
        public override void init( IChannelAccessPoint channelAccessPoint)
        {
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            // NAppPoints is fixed to the application point count before the branches below can
            // change NPoints to the display count or to 1.
            NAppPoints = NPoints;
            

            NPorts = 2;

            m_AllData = null;

            double[] freqD = null;
            ChannelAccessPoint = channelAccessPoint;
            if (channelAccessPoint.IsCProfileDigitizerMode)
            {
                // In C-profile digitizer mode the point count becomes the display count and the
                // frequencies come from the profiling list.
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                freqD = new double[NPoints];

                freqD = channelAccessPoint.GetCProfilingFreqList().ToArray();
            }
            else if ((channelAccessPoint.CwMode.IsCwOn) && (!channelAccessPoint.IsCwDigitizerApp))
            {
                // A CW sweep outside the CW digitizer app is treated as a single point at the CW
                // frequency.
                NPoints = 1; 
                freqD = new double[NPoints];
                
                for (int i = 0; i < NPoints; i++)
                {
                    freqD[i] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {
                freqD = new double[NPoints];
                // A power sweep repeats the one frequency chosen by PwrSwpFreqIndex at every
                // point; any other sweep maps each point through FrequencyIndexes into
                // FrequencyList.
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER_SWEEP)
                {
                    
                    for (int i = 0; i < NPoints; i++)
                    {
                        freqD[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                    }
                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        freqD[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                    }
                }
            }
            m_Freq = null;
            initCommon(NPoints);
            DataIn("FREQ", freqD);

        }

        protected override void initCommon(int npts)
        {
            NStandards = NUMBER_STANDARDS;

            // The base class's static slot indices are overwritten here, so anything reading
            // CalSOLT.L1 and the rest afterwards sees this sixteen-slot layout. They are set
            // before base.setupData() and before initCommon2 keys sData by them.
            CalSOLT.L1 = 0;
            CalSOLT.L2 = 1;
            CalSOLT.S1 = 2;
            CalSOLT.S2 = 3;
            SS1 = 4;
            SS2 = 5;
            SSS1 = 6;
            SSS2 = 7;
            CalSOLT.T11 = 8;
            CalSOLT.T12 = 9;
            CalSOLT.T21 = 10;
            CalSOLT.T22 = 11;
            CalSOLT.X21 = 12;
            CalSOLT.X12 = 13;
            CalSOLT.A1B1 = 14;
            CalSOLT.A2B2 = 15;
            base.setupData();
            Rotate_init();


            // Every true-thru flag for the response and two-port cal types starts false.
            myTrueThru.Add(MTEnum.CalPort.RESPONSEA, false );
            myTrueThru.Add(MTEnum.CalPort.RESPONSEB, false );
            myTrueThru.Add(MTEnum.CalPort.RESPONSE, false);
            myTrueThru.Add(MTEnum.CalPort.TWO_PORT_RESPONSE, false);
            myTrueThru.Add(MTEnum.CalPort.TWO_PORT_RESPONSE_OFFSET, false);
            myTrueThru.Add(MTEnum.CalPort.TWO_PORT, false);

            // Sliding load starts off for both ports; Perform1PCal checks it per port through
            // getSlidingLoad.
            setSlidingLoad(MTEnum.CalPort.PORT1, false);
            setSlidingLoad(MTEnum.CalPort.PORT2, false);
   

        }
        /// <summary>
        /// Takes the first NStandards × npts values of m_AllData as the raw standard block, for
        /// example indices 0–3215 for 201 points. It then registers the standard models and maps
        /// each standard name to its sData vector using the indices set in initCommon.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            //  define and setup m_AllData data.
            m_RawCalStand = m_AllData[new Range(0, (NStandards) * npts - 1)];


            setupStandardsModels();

            m_HashTable.Add("L1", sData[CalSOLT.L1]);
            m_HashTable.Add("L2", sData[CalSOLT.L2]);
            m_HashTable.Add("S1", sData[CalSOLT.S1]);
            m_HashTable.Add("S2", sData[CalSOLT.S2]);
            m_HashTable.Add("SS1", sData[SS1]);
            m_HashTable.Add("SS2", sData[SS2]);
            m_HashTable.Add("SSS1", sData[SSS1]);
            m_HashTable.Add("SSS2", sData[SSS2]);
            m_HashTable.Add("T11", sData[CalSOLT.T11]);
            m_HashTable.Add("T12", sData[CalSOLT.T12]);
            m_HashTable.Add("T21", sData[CalSOLT.T21]);
            m_HashTable.Add("T22", sData[CalSOLT.T22]);
            m_HashTable.Add("X21", sData[CalSOLT.X21]);
            m_HashTable.Add("X12", sData[CalSOLT.X12]);
            m_HashTable.Add("A1B1", sData[CalSOLT.A1B1]);
            m_HashTable.Add("A2B2", sData[CalSOLT.A2B2]);
        }


        /// <summary>
        /// This overload defines and initializes this Cal using arrays specifically 
        /// defined for a cal data that was loaded from a calfile.
        /// </summary>
        /// <param name="inFreq">freq array loaded from calfile</param>
        /// <param name="nPts">number of points for this cal</param>
        /// <param name="refImp">reference impedance loaded from cal file</param>
        /// <param name="tLength">thru length of this cal</param>
        /// <param name="allData">cal data that was loaded from the cal file.</param>
        public override void init(double[] inFreq, int nPts, double refImp,
                                  double tLength, FloatComplexVector allData)
        {

            NPoints = nPts;
            NAppPoints = nPts;

  

            int start;
            int end;

            // The file data is laid out as 24 blocks of NPoints: blocks 0-15 are cal data, 16-19
            // raw S-parameters, 20-23 corrected S-parameters. allData must hold at least 24 * nPts
            // values.
            start = 0;
            end = 16;
            // For nPts = 101 the three slices are indices 0–1615, 1616–2019 and 2020–2423.
            m_AllData = allData[new Range(start * NPoints, end * NPoints - 1)];

            start = 16;
            end = 20;
            m_RawS = allData[new Range(start * NPoints, end * NPoints - 1)];

            start = 20;
            end = 24;
            m_CorrS = allData[new Range(start * NPoints, end * NPoints - 1)];



            // m_Freq is rebuilt from inFreq here, while the other overloads leave it null.
            m_Freq = new List<double>();
            for (int i = 0; i < inFreq.Length; i++)
            {
                m_Freq.Add(inFreq[i]);
            }

            ThruLength = tLength;

            RefImpedance = refImp;
            NPorts = 2;

            // Unlike the other overloads, m_AllData already holds the loaded data when initCommon
            // runs.
            initCommon(nPts);
            DataIn("FREQ", inFreq);
            
        }

        /// <summary>
        /// Solves one port's error terms under the model m = X1 + X5·Γ/(1 − X3·Γ), where m is a
        /// measured reflection, Γ the standard's model value, and X1, X3, X5 are OCX slots 0, 1, 2
        /// (6, 7, 8 for port 2). X1 comes from the sliding load or directly from the measured load,
        /// then X3 and X5 follow in closed form from the two shorts. Other cases go to
        /// Perform1PMatrixCal, as do sliding loads flagged by CoaxTwoPointFourV or testS1P.
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            GetCalStandardModelParam("L" + port.ToString(), "LOADIND");
            bool isCharaterized = GetCalStandardModelCharacterized("L" + port.ToString());

            FloatComplexVector A_term = new FloatComplexVector(NPoints);
            FloatComplexVector B_term = new FloatComplexVector(NPoints);
            FloatComplexVector C_term = new FloatComplexVector(NPoints);
            FloatComplexVector Term = new FloatComplexVector(NPoints);
            FloatComplexVector Delta;
            FloatComplexVector S1;
            FloatComplexVector S;
            Delta = sData[CalSOLT.L1];
            S1 = sData[SS1];
            S = sData[CalSOLT.S1];

            FloatComplexVector OC_X1 = OCX[0];
            FloatComplexVector OC_X3 = OCX[1];
            FloatComplexVector OC_X5 = OCX[2];
            // Any port other than 2 uses the port-1 vectors and OCX slots.
            if (port == 2)
            {
                Delta = sData[CalSOLT.L2];
                S1 = sData[SS2];
                S = sData[CalSOLT.S2];
                OC_X1 = OCX[6];
                OC_X3 = OCX[7];
                OC_X5 = OCX[8];
            }
            FloatComplexVector S0 = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector S10 = GetCalStandardModel("SS" + port.ToString());
            // SlidingLoad is reset to 0 on every call and raised to 1 only when sliding load is
            // enabled for this port.
            SetCalStandardModelParam("L" + port, "SlidingLoad", 0d);

            if (getSlidingLoad(port))
            {
                SetCalStandardModelParam("L" + port, "SlidingLoad", 1d);

                DoubleComplexVector vTemp = ComputeEDX_SL(port);
                double temp4 = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");
                bool temp5 = testS1P(port);
                // In this case the sliding-load result is written into Delta, this port's load
                // vector from sData, before the three-standard matrix solve; otherwise the result
                // becomes X1 directly.
                if (temp4 == 1 || temp5)
                {    // perform matrix instead.
                    for (int i = 0; i < NPoints; i++)
                    {
                        Delta[i] = new FloatComplex(vTemp[i].Real, vTemp[i].Imag);
                    }
                    Perform1PMatrixCal(port);
                    return;

                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        OC_X1[i] = new FloatComplex(vTemp[i].Real, vTemp[i].Imag);
                    } 
                }
            }
            else if (testLoadParamsZero(port) && (!isCharaterized) && (calMethod != MTEnum.CalMethod.RESPONSE_THROUGH) && (!testS1PSS(port)))
            {
                // With an uncharacterized load whose parameters are all zero, outside a
                // response-through cal and with testS1PSS false, Γ = 0, so the model reduces to m
                // = X1 and the load measurement is used as X1.
                for (int i = 0; i < NPoints; i++)
                {
                    OC_X1[i] = new FloatComplex(Delta[i].Real, Delta[i].Imag);
                }
            }
            else
            {
                Perform1PMatrixCal(port);

                return;

            }

            // Writing the model for both shorts and eliminating X5 gives X3 = (C − B)/Term with B
            // = S10·(mS − X1), C = S0·(mSS − X1) and Term = S10·S0·(mSS − mS).
            B_term = S10 * (S - OC_X1);
            C_term = S0 * (S1 - OC_X1);
            Term = S10 * S0 * (S1 - S);
          
          
            for (int i = 0; i < NPoints; i++)
            {
                // float.Epsilon is the smallest positive float, so only a zero or subnormal Term,
                // as when both shorts measure the same, takes the fallback.
                if (NMathFunctions.Abs(Term[i]) > float.Epsilon)
                {
                    A_term[i] = (C_term[i] - B_term[i]) / Term[i];
                    OC_X3[i] = A_term[i];

                    C_term[i] = 1f - S10[i] * OC_X3[i];

                    B_term[i] = (S1[i] - OC_X1[i]) * C_term[i];

                    // X5 = (mSS − X1)(1 − S10·X3)/S10, the SS short's model equation solved for
                    // X5.
                    OC_X5[i] = B_term[i] / S10[i];
                }
                else
                {
                    // The fallback gives X1 = 0, X3 = 0, X5 = 1, so the model returns m = Γ at
                    // that point.
                    OC_X3[i] = 0f;
                    OC_X5[i] = 1f;
                    OC_X1[i] = 0f;
                }
            }
        }

        /// <summary>
        /// Computes only X5 for a port as (m − X1)/Γ, using the existing X1 and whichever short has
        /// the largest summed magnitude over all points; X3 is left unchanged. For example, sums of
        /// 10.2, 12.5 and 9.8 pick SS and its model.
        /// </summary>
        protected override void Perform1PResponseCal(int port)
        {


            FloatComplexVector S0, S1, S2;
            S0 = sData[CalSOLT.S1];
            S1 = sData[SS1];
            S2 = sData[SSS1];

            FloatComplexVector OC_X1 = OCX[0];
            FloatComplexVector OC_X5 = OCX[2];
            if (port == 2)
            {
                S0 = sData[CalSOLT.S2];
                S1 = sData[SS2];
                S2 = sData[SSS2];
                OC_X1 = OCX[6];
                OC_X5 = OCX[8];
            }
            DoubleVector Avg = new DoubleVector(3);
            Avg[0] = (double)(NMathFunctions.Sum(NMathFunctions.Abs(S0)));
            Avg[1] = (double)(NMathFunctions.Sum(NMathFunctions.Abs(S1)));
            Avg[2] = (double)(NMathFunctions.Sum(NMathFunctions.Abs(S2)));
            int index_max = NMathFunctions.MaxIndex(Avg);

            FloatComplexVector S00 = GetCalStandardModel("S" + port.ToString());
            if (index_max == 1)
            {
                S00 = GetCalStandardModel("SS" + port.ToString());
            }
            else if (index_max == 2)
            {
                S00 = GetCalStandardModel("SSS" + port.ToString());
            }
            for (int k = 0; k < NPoints; k++)
            {

                if (index_max == 0)
                {
                    OC_X5[k] = (S0[k] - OC_X1[k]) / S00[k];
                }
                else if (index_max == 1)
                {
                    OC_X5[k] = (S1[k] - OC_X1[k]) / S00[k];
                }
                else if (index_max == 2)
                {
                    OC_X5[k] = (S2[k] - OC_X1[k]) / S00[k];
                }
            }
        }

        /// <summary>
        /// Solves X1, X3 and X5 together at each point from three standards: the load (the third
        /// short SSS in a response-through cal), SS and S. Rearranging m = X1 + X5·Γ/(1 − X3·Γ)
        /// gives m = X1 + X3·(m·Γ) − (X1·X3 − X5)·Γ. This is linear in X1, X3 and x2 = X1·X3 − X5,
        /// so each standard gives a row [1, m·Γ, −Γ] with m on the right-hand side.
        /// </summary>
        public override void Perform1PMatrixCal(int port)
        {
            FloatComplexVector vTemp1, vTemp2, vTemp3, vTemp4, vTemp5, vTemp6;
            FloatComplexMatrix mTemp1 = new FloatComplexMatrix(3, 3);
            FloatComplexVector p = new FloatComplexVector(3);
            FloatComplexVector x = new FloatComplexVector(3);

            vTemp1 = sData[SSS1];
            if (calMethod != MTEnum.CalMethod.RESPONSE_THROUGH)
            {
                vTemp1 = sData[CalSOLT.L1];
            }
            vTemp2 = sData[SS1];
            vTemp3 = sData[CalSOLT.S1];

            vTemp4 = OCX[0];
            vTemp5 = OCX[1];
            vTemp6 = OCX[2];
            if (port == 2)
            {
                vTemp1 = sData[SSS2];
                if (calMethod != MTEnum.CalMethod.RESPONSE_THROUGH)
                {
                    vTemp1 = sData[CalSOLT.L2];
                }
                vTemp2 = sData[SS2];
                vTemp3 = sData[CalSOLT.S2];
                vTemp4 = OCX[6];
                vTemp5 = OCX[7];
                vTemp6 = OCX[8];
            }
            FloatComplexVector SModel = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector SSModel = GetCalStandardModel("SS" + port.ToString());
            FloatComplexVector LModel;
            if (calMethod == MTEnum.CalMethod.RESPONSE_THROUGH)
            {
                LModel = GetCalStandardModel("SSS" + port.ToString());
            }
            else
            {
                LModel = GetCalStandardModel("L" + port.ToString());

            }
            for (int ii = 0; ii < NPoints; ii++)
            {
                p[0] = vTemp1[ii];
                p[1] = vTemp2[ii];
                p[2] = vTemp3[ii];

                mTemp1[0, 0] = 1f;
                mTemp1[1, 0] = 1f;
                mTemp1[2, 0] = 1f;

                mTemp1[0, 1] = vTemp1[ii] * LModel[ii];
                mTemp1[1, 1] = vTemp2[ii] * SSModel[ii];
                mTemp1[2, 1] = vTemp3[ii] * SModel[ii];

                mTemp1[0, 2] = -LModel[ii];
                mTemp1[1, 2] = -SSModel[ii];
                mTemp1[2, 2] = -SModel[ii];

                try
                {
                    // An LU factorization solves the 3×3 system for this point; X5 is then
                    // recovered as X1·X3 − x2.
                    FloatComplexLUFact thisLUMat = new FloatComplexLUFact(mTemp1);
                    x = thisLUMat.Solve(p);
                    vTemp4[ii] = x[0];
                    vTemp5[ii] = x[1];
                    vTemp6[ii] = vTemp5[ii] * vTemp4[ii] - x[2];
                }
                catch (Exception e)
                {
                    // If factoring or solving throws, X1 at this point becomes the third
                    // standard's measurement, X3 and X5 keep their earlier values, and the loop
                    // goes on to the next point.
                    vTemp4[ii] = vTemp1[ii];
                    exx_ss = e;
                }
            }
        }



        /// <summary>
        /// Orders a fixed load and three shorts (S, SS, SSS) per port, then four thru models
        /// T11–T22. That fills all 4 + NPorts × 4 slots, 12 for two ports. Each model is registered
        /// by name in ModelHashTable, where the solvers look it up with GetCalStandardModel, for
        /// example "SS" + port. No models are created for X21, X12, A1B1 or A2B2.
        /// </summary>
        protected override void setupStandardsModels()
        {
            //setup CalStandardModels.
            CalDeviceFactory devFactory = new CalDeviceFactory();
            m_calStandardModel = new CalStandardModel[4 + (NPorts * 4)];

            int imodel = 0;
            for (int i = 1; i <= NPorts; i++)
            {
                m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + i.ToString(), m_calStandardModel[imodel]);
                imodel++;
                m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + i.ToString(), m_calStandardModel[imodel]);
                imodel++;
                m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SS" + i.ToString(), m_calStandardModel[imodel]);
                imodel++;
                m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SSS" + i.ToString(), m_calStandardModel[imodel]);
                imodel++;
            }
            m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[imodel]);
            imodel++;
            m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[imodel]);
            imodel++;
            m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[imodel]);
            imodel++;
            m_calStandardModel[imodel] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[imodel]);
            imodel++;
        }

        /// <summary>
        /// Reads and writes m_errorModel directly, with no checks on the value.
        /// </summary>
        public override MTEnum.CalType ErrorModel
        {
            get
            {
                return m_errorModel;
            }
            set
            {
                m_errorModel = value;
            }
        }
    }
}
