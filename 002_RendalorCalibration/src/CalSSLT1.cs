using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Class Cal for 4 receiver ratioed VNAs.
    /// </summary>
    [Serializable]
    class CalSSLT1 : CalSOLT1
    {
        private System.Exception exx_ss;
        /// <summary>
        /// Static: the SSN and SSSN indices are shared by every instance and set again by each
        /// initCommon call.
        /// </summary>
        protected static int SSN;    // for ratioing
        protected static int SSSN;

        public CalSSLT1() : base() { }


        //
        // Public Methods
        //

        /// <summary>
        /// Initialize CalSSLT class
        /// </summary>
        /// <param name="npts">number of frequency points</param>
        /// <param name="nPorts">number of ports</param>
        public override void init(int npts, int nPorts)
        {
            // calling base class init method marked as virtual
            NPoints = npts;
            NAppPoints = npts;
            // Always single port, whatever nPorts is passed in.
            NPorts = 1;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }

        /// <summary>
        /// Initializes the CalSSLT class with no port number; used for general routines
        /// that aren't spa-counting ports, like adapter removal.
        /// </summary>
        /// <remarks>
        /// The only supported port number is 1 here.
        /// </remarks>
        /// <param name="npts">number of frequency points</param>
        public override void init(int npts)
        {
            // calling base class init method marked as virtual
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 1;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }

        public override void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
        {
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            NAppPoints = NPoints;
            NPorts = 1;
            m_AllData = null;
            double[] sweepFrequency = null;
            ChannelAccessPoint = channelAccessPoint;
            // CW mode reduces the sweep to one point at the CW frequency; a power sweep repeats
            // one frequency, taken at PwrSwpFreqIndex, for every point.
            if (channelAccessPoint.CwMode.IsCwOn)
            {
                NPoints = 1;
                sweepFrequency = new double[NPoints];

                for (int i = 0; i < NPoints; i++)
                    sweepFrequency[i] = channelAccessPoint.CwMode.CwFrequency;
            }
            else
            {
                sweepFrequency = new double[NPoints];

                if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SWEEPTYPE_POWERSWEEP)
                {
                    for (int i = 0; i < NPoints; i++)
                        sweepFrequency[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                        sweepFrequency[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }
                     
            }
               
            m_Freq = null;
            // initCommon must run before DataIn("FREQ"), since the data holders it receives into
            // are created there.
            initCommon(NPoints);
            DataIn("FREQ", sweepFrequency);
            
        }
        protected override void initCommon(int npts)
        {
            // Twenty standards; the two extra shorts for port N take indices 18 and 19 after the
            // base class's.
            NStandards = 20;

            SSN = 18;
            SSSN = 19;

            base.initCommon(npts);
        }
       
        protected override void initCommon2(int npts)
        {
            base.initCommon2(npts);
            m_HashTable.Add("SSN", sData[SSN]);
            m_HashTable.Add("SSSN", sData[SSSN]);

        }
       
               
        /// <summary>
        /// Load raw data into the model holders.  
        /// Mainly for the robust estimator.
        /// </summary>
        /// <param name="inFreq">Input array of frequencies (Hz)</param>
        /// <param name="nPts">Number of points per receiver measurement.</param>
        /// <param name="refImp">Reference impedance (Ohms)</param>
        /// <param name="tLength">THRU Length (m)</param>
        /// <param name="allData">ALL CAL Standard Data CH1 PT 1 - CH20 PT1 followed by 
        ///  corrected data CH1-CH4 PT1</param>
        public override void init(double[] inFreq, int nPts, double refImp, double tLength, FloatComplexVector allData)
        {
            NPoints = nPts;
            NAppPoints = nPts;

            int i = 0;
            int j = 20;

            // Layout of allData in blocks of nPts: blocks 0-19 are the raw standards, 20-23 raw
            // S-parameters, 24-27 corrected ones. With 101 points that is 0-2019, 2020-2423 and
            // 2424-2827, so allData needs at least 28 * nPts points.
            m_AllData = allData[new Range(i * NPoints, ((j * NPoints) - 1))];

            i = 20;
            j = 24;
            m_RawS = allData[new Range(i * NPoints, ((j * NPoints) - 1))];

            i = 24;
            j = 28;
            m_CorrS = allData[new Range(i * NPoints, ((j * NPoints) - 1))];

            //copying inFreq array to FLoatComplexZVector format*/
            m_Freq = new List<double>();

            for (i = 0; i < inFreq.Length; i++)
                m_Freq.Add((double)inFreq[i]);


            ThruLength = tLength;

            RefImpedance = refImp;
            NPorts = 1;
            initCommon(nPts);
            DataIn("FREQ", inFreq);

        }
        
        /// <summary>
        /// Calculates single port cal for 
        /// big N test ports
        /// calls standard CalSOLT1 for other ports
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            string bigPort = port.ToString();
            // Only PORTN is handled here, under the key suffix "N"; every other port goes to
            // CalSOLT1.
            if (port == PORTN)
            {
                bigPort = "N";

            }
            else
            {
                base.Perform1PCal(port);
                return;
            }



            //update sliding load so sliding load model params
            //get updated
            GetCalStandardModelParam("L" + bigPort, "LOADIND");

            bool isLnChar = GetCalStandardModelCharacterized("L" + bigPort);


            FloatComplexVector TempComplexVector1 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector2 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector3 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector4 = new FloatComplexVector(NPoints);

            FloatComplexVector rawLn = sData[LN];
            FloatComplexVector rawSSn;
            FloatComplexVector rawSn = sData[SSN];

            rawSSn = sData[SN];


            FloatComplexVector edx = OCX[0];
            FloatComplexVector epxs = OCX[1];
            FloatComplexVector etxx = OCX[2];
            FloatComplexVector sModel = GetCalStandardModel("S" + bigPort);    //look for it based on the standard model
            FloatComplexVector ssModel = GetCalStandardModel("SS" + bigPort);  //look for it based on the standard model


            //
            //  Compute Directivity 
            //

            SetCalStandardModelParam("L" + bigPort, "SlidingLoad", 0);  //clear out sliding load during cal computation.

            if (getSlidingLoad(port))
            {    //switch for sliding load

                SetCalStandardModelParam("L" + bigPort, "SlidingLoad", 1);

                DoubleComplexVector tempCmplx =
                        ComputeEDX_SL(port);

                double ind2p4V = GetCalStandardModelParam("L" + bigPort, "CoaxTwoPointFourV");

                bool isS1P = testS1P(bigPort);

                // A 2.4 mm sliding load or an S1P-defined standard puts the sliding-load
                // directivity into the raw load data and uses the matrix solution instead of the
                // closed form.
                if ((ind2p4V == 1) || isS1P) //also dont perform cals for 1 port cal defined as S1P
                {   //copy and exit for 2.4mm sliding loads
                    for (int i = 0; i < NPoints; i++)
                    {
                        rawLn[i] = new FloatComplex(tempCmplx[i].Real, tempCmplx[i].Imag);
                    }
                    Perform1PMatrixCal(port);
                    return;

                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        edx[i] = new FloatComplex(tempCmplx[i].Real, tempCmplx[i].Imag);

                    }
                }


            }
            else
            {  // copy raw load since load is ideal

                bool loadTestZero = testLoadParamsZero(port);

                bool isSSS1P = testS1PSS(bigPort);

                if ((loadTestZero == false) || isLnChar ||
                    (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX) ||
                    (isSSS1P))
                {
                    Perform1PMatrixCal(port);
                    return;
                }

                for (int i = 0; i < NPoints; i++)
                {
                    edx[i] = new FloatComplex(rawLn[i].Real, rawLn[i].Imag); // EDx = rLn
                }
            }


                
            
            //
            // Compute the remaining error terms
            //
            
            TempComplexVector2 = ssModel * (rawSSn - edx);
            // Same closed form as the two-port case, but with the shorts the other way round, so
            // tracking is taken from rawSn against the SS model.
            TempComplexVector1 = sModel * (rawSn - edx);
            TempComplexVector3 = ssModel * sModel * (rawSn - rawSSn);

            for (int i = 0; i < NPoints; i++)
            {

                // Guard against coincident short readings or a zero model, as in the two-port
                // routine.
                if (NMathFunctions.Abs(TempComplexVector3[i]) > float.Epsilon)
                {
                    TempComplexVector4[i] = (TempComplexVector1[i] - TempComplexVector2[i]) /
                        TempComplexVector3[i];

                    // PERP = TC4 ;
                    epxs[i] = TempComplexVector4[i];

                    // TC1 = 1 - gSSn * PERP
                    TempComplexVector1[i] = 1.0f - ssModel[i] * epxs[i];

                    // TC2 = ( rSn - EDx ) * TC1
                    TempComplexVector2[i] = (rawSn[i] - edx[i]) * TempComplexVector1[i];

                    // ETxx = TC2/gSSn
                    etxx[i] = TempComplexVector2[i] / ssModel[i];
                }
                else
                {
                    epxs[i] = 0.0f;
                    etxx[i] = 1.0f;
                    edx[i] = 0.0f;
                }
            }
        }

        /// <summary>
        /// Calculates Response Cal ERroRs for BIG N ports.  Others handled by
        /// CalSOLT1 (parent class to this one)...
        /// </summary>
        /// <param name="port"></param>
        protected override void Perform1PResponseCal(int port)
        {
            string bigPort = port.ToString();
            if (port == PORTN)
            {
                bigPort = "N";

            }
            else
            {
                base.Perform1PResponseCal(port);
                return;
            }

            FloatComplexVector SSSn = sData[SSSN];
            FloatComplexVector SSn = sData[SSN];
            FloatComplexVector Sn = sData[SN];

            FloatComplexVector edx = OCX[0]; // edx
            FloatComplexVector epxs = OCX[2]; // epxs


            const int SSSn0 = 0;
            const int SSn1 = 1;
            const int Sn2 = 2;

            //find out which std model should be used for the error terms (sss, ss, or s)
            DoubleVector kappa = new DoubleVector(3);

            kappa[SSSn0] = (double)NMathFunctions.Sum(NMathFunctions.Abs(Sn));
            kappa[SSn1] = (double)NMathFunctions.Sum(NMathFunctions.Abs(SSn));
            kappa[Sn2] = (double)NMathFunctions.Sum(NMathFunctions.Abs(SSSn));

            int whichTheCrap = NMathFunctions.MaxIndex(kappa);

            FloatComplexVector gamma = GetCalStandardModel("S" + bigPort);    //
            if (whichTheCrap == 1) 
                gamma = GetCalStandardModel("SS" + bigPort);
            else if (whichTheCrap == 2)
                gamma = GetCalStandardModel("SSS" + bigPort);


            //
            // Now calculate the response cal terms.
            //
            for (int i = 0; i < NPoints; i++)
            {
                // Response cal: only EPxS, kept in OCX[2], is set from (raw - EDx) / model, with
                // EDx already in OCX[0].
                if (whichTheCrap == 0)
                    epxs[i] = (Sn[i] - edx[i]) / gamma[i];  // (rS - ipout) / gS...
                else if (whichTheCrap == 1)
                    epxs[i] = (SSn[i] - edx[i]) / gamma[i];  // (rSSn - ipout) / gS...
                else if (whichTheCrap == 2)
                    epxs[i] = (SSSn[i] - edx[i]) / gamma[i];  // (rSSSn - ipout) / gS...
               
            }

        }



        /// <summary>
        /// This function performs a 1-port Matrix Cal for BIG N ports, calls
        /// base class version (SOLT1) for othe ports...
        /// </summary>
        /// <param name="port"></param>
        public override void Perform1PMatrixCal(int port)
        {
            string bigPort = port.ToString();
            if (port == PORTN)
            {
                bigPort = "N";

            }
            else
            {
                base.Perform1PMatrixCal(port);
                return;
            }

            FloatComplexVector rawl, rawss, raws, edx, epxs, etxx;
            FloatComplexMatrix a = new FloatComplexMatrix(3, 3);

            FloatComplexVector b = new FloatComplexVector(3);
            FloatComplexVector x = new FloatComplexVector(3);


            // Load row: the SSS short under the matrix method, otherwise the fixed load.
            rawl = sData[SSSN];

            if (calMethod != AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
                rawl = sData[LN];

            rawss = sData[SSN];
            raws = sData[SN];

            edx = OCX[0];
            epxs = OCX[1];
            etxx = OCX[2];
            FloatComplexVector sModel = GetCalStandardModel("S" + bigPort);    //look for it based on the standard model
            FloatComplexVector ssModel = GetCalStandardModel("SS" + bigPort);  //look for it based on the standard model

            FloatComplexVector lModel;

            if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
            {
                lModel = GetCalStandardModel("SSS" + bigPort);
            }
            else
            {
                lModel = GetCalStandardModel("L" + bigPort);
            }


            // Do A Matrix

            for (int i = 0; i < NPoints; i++)
            {


                b[0] = rawl[i];
                b[1] = rawss[i];
                b[2] = raws[i];

                a[0, 0] = 1.0f;
                a[1, 0] = 1.0f;
                a[2, 0] = 1.0f;

                a[0, 1] = rawl[i] * lModel[i]; 
                a[1, 1] = rawss[i] * ssModel[i];
                a[2, 1] = raws[i] * sModel[i];

                a[0, 2] = -lModel[i];
                a[1, 2] = -ssModel[i];
                a[2, 2] = -sModel[i];

                try
                {
                    FloatComplexLUFact lu = new FloatComplexLUFact(a);
                    x = lu.Solve(b);

                    edx[i] = x[0];
                    epxs[i] = x[1];
                    // offset
                    etxx[i] = epxs[i] * edx[i] - x[2];
                }
                // If Matrix is Singular ... 
                catch (Exception e)
                {
                    edx[i] = rawl[i];
                    exx_ss = e;
                    // Let exception be displayed by calling routine...
                    // or not.

                }

            }



        }


        /// <summary>
        /// setup the standard models at a fixed frequency list 
        /// </summary>
        protected override void setupStandardsModels()
        {
            //update out user's var of the number of standards
            int numStandards = 4 + (NPorts * 4) + 4;   //4 ratioed solt bi-directional reflectivity(4 * NPorts), NBPorts * 4 unidirectional (sress up to 4)

            CalDeviceFactory factory = new CalDeviceFactory();

            m_calStandardModel = new CalStandardModel[numStandards];


            int ctr = 0;
            for (int port = 1; port <= NPorts; port++)
            {
                m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + port, m_calStandardModel[ctr++]);

                m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + port, m_calStandardModel[ctr++]);

                m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SS" + port, m_calStandardModel[ctr++]);

                m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SSS" + port, m_calStandardModel[ctr++]);
            }


            //adapter removel thrus to port 1 and port 2
            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[ctr++]);

            // BigN ports get Short and Load. 

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
            ModelHashTable.Add("LN", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
            ModelHashTable.Add("SN", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
            ModelHashTable.Add("SSN", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Short, NPoints);
            // The final entry leaves ctr unchanged, at the last index of the array.
            ModelHashTable.Add("SSSN", m_calStandardModel[ctr]);




        }

    }

  

    
}
