using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Calbration algorithms for two port SSLT + match calibration of a mixer
    /// </summary>
    [Serializable]
    class CalSSLTMixer : CalSSLT
    {
        public CalSSLTMixer():base(){}
        
        /// <summary>
        /// Index layout of the 21 raw standards in sData: 0-12 are the ordinary two-port set, 13-20
        /// repeat the port 1 and port 2 reflection standards measured at the other port's frequency
        /// list (the X suffix). initCommon2 slices NStandards * npts points, so these numbers and
        /// NStandards must change together.
        /// </summary>
        protected override void initCommon(int npts)
        {
            NStandards = 21;

            L1 = 0;
            L2 = 1;
            S1 = 2;
            S2 = 3;
            SS1 = 4;
            SS2 = 5;
            SSS1 = 6;
            SSS2 = 7;
            TXXP1 = 8;
            TXXP2 = 9;
            BX_1 = 10;
            X21 = 11;
            X12 = 12;

            L1X = 13;
            L2X = 14;
            S1X = 15;
            S2X = 16;
            SS1X = 17;
            SS2X = 18;
            SSS1X = 19;
            SSS2X = 20;

            // setupData runs after the indices and NStandards are set, since they size the data it
            // builds.
            setupData();

            Rotate_init();

            // Sliding load starts off on both ports; common1PCal only takes the sliding-load
            // directivity branch when getSlidingLoad returns true.
            setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPortBit.PORT_1_BIT, false);
            setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPortBit.PORT_2_BIT, false);

        }

        /// <summary>
        /// Initializes the cal standard arrays
        /// </summary>
        protected override void initCommon2(int npts)
        {
            // The raw standard block holds NStandards consecutive runs of npts points, so with 21
            // standards and 201 points it covers points 0 to 4220.
            m_RawCalStand = m_AllData[new Range(0, (NStandards * npts) - 1)];

            
            setupStandardsModels();

            //add to hashtable
            m_HashTable.Add("L1", sData[L1]);
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("SS1", sData[SS1]);
            m_HashTable.Add("SS2", sData[SS2]);
            m_HashTable.Add("SSS1", sData[SSS1]);
            m_HashTable.Add("SSS2", sData[SSS2]);
            m_HashTable.Add("TXXP1", sData[TXXP1]);
            m_HashTable.Add("TXXP2", sData[TXXP2]);
            m_HashTable.Add("BX_1", sData[BX_1]);
            m_HashTable.Add("X12", sData[X12]);
            m_HashTable.Add("X21", sData[X21]);

            m_HashTable.Add("L1X", sData[L1X]);
            m_HashTable.Add("L2X", sData[L2X]);
            m_HashTable.Add("S1X", sData[S1X]);
            m_HashTable.Add("S2X", sData[S2X]);
            m_HashTable.Add("SS1X", sData[SS1X]);
            m_HashTable.Add("SS2X", sData[SS2X]);
            m_HashTable.Add("SSS1X", sData[SSS1X]);
            m_HashTable.Add("SSS2X", sData[SSS2X]);
            
        }

        /// <summary>
        /// Calibration cal model
        /// </summary>
        protected override void setupStandardsModels()
        {
            // Eleven models are built: four reflection standards per port for NPorts = 2, plus
            // three thrus. If NPorts is ever larger than 2 this array overflows.
            int numStandards = 11;  //fix for the static numbers of standards for the 2 port solt/sslt vna cal model
            
            // numStandards for mixer uses a fixed value based on 2 port vna cal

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

            //Thrus
            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP1", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP2", m_calStandardModel[ctr++]);

            m_calStandardModel[ctr] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            // The last entry leaves ctr unchanged, so ctr ends at 10, the index of BX_1.
            ModelHashTable.Add("BX_1", m_calStandardModel[ctr]);
        }

        /// <summary>
        /// Calibraion O/S main method calls the appropriate cal model for the given parameters
        /// </summary>
        public override void PerformCal()
        {
            // Frequencies are adjusted before any model lookup, and the thru length is read from
            // BX_1 before a case uses it.
            AdjustFreqNow();
            ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");

            switch (ErrorModel)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.SSLT1PFULLMIXER1:
                    // Order matters: the cross-frequency port 1 cal runs first and writes its
                    // terms through NewDataIn, then the normal per-port cals overwrite OCX, and
                    // the match cal runs last on those results.
                    Perform1PCal_Mixer(1, 2);   // Load freqs at port 2, but use all port 1 cals.
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.SSLT1PFULLMIXER1);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.SSLT1PFULLMIXER2:
                    Perform1PCal_Mixer(2, 1);   // Load freqs at port 1, but use all port 2 cals.
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.SSLT1PFULLMIXER2);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.SSLTMIXER1:
                    PerformMixerGainCal(AC_MiddleTierPublic.MTEnum.CalType.SSLTMIXER1);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.SSLTMIXER2:
                    PerformMixerGainCal(AC_MiddleTierPublic.MTEnum.CalType.SSLTMIXER2);
                    break;

                // Any other error model computes nothing, but the current error terms are still
                // copied out below.
                default:
                    break;
            }

            //Copy the newly calculated error terms to the MT so that they are available.
            copyOCXtoMT();

        }

        /// <summary>
        /// Performs 1 port calibration sssl 3 stds for a port 
        /// used only for mixer. can override other 1px cals to use proper cals
        /// for use in 2p calibration (e.g. 1 port twoports 
        /// </summary>
        /// <param name="port">port to calibrate</param>
        protected override void Perform1PCal(int port)
        {
            common1PCal(port, port);
        }

        /// <summary>
        /// Performs 1 port calibration sssl 3 stds for a port 
        /// used only for mixer. can specify the port to use for loading the frequency
        /// lists and ideals
        /// </summary>
        /// <param name="port">port to calibrate</param>
        /// <param name="FreqListPort">specify the port to use to get frequency
        /// information and ideals</param>
        protected void Perform1PCal_Mixer(int port, int FreqListPort)
        {
            common1PCal(port, FreqListPort);
        }


        /// <summary>
        /// common code to perform a 1-port cal
        /// </summary>
        /// <param name="port">port to cal</param>
        /// <param name="freqListPort">port to get frequency </param>
        private void common1PCal(int port, int freqListPort)
        {
            //update sliding load so sliding load model params
            //get updated
            double slidingLoadInd = GetCalStandardModelParam("L"+port, "LOADIND");

            // Read before any branch, since a characterized load forces the matrix solution
            // further down.
            bool isL1Char = GetCalStandardModelCharacterized("L" + port);

            const int ipout = 0;
            const int Exout = 1;
            const int Extrout = 2;

            FloatComplexVector TempComplexVector1 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector2 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector3 = new FloatComplexVector(NPoints);
            FloatComplexVector TempComplexVector4 = new FloatComplexVector(NPoints);

            FloatComplexVector rawL;
            FloatComplexVector rawSS;
            FloatComplexVector rawS;
            FloatComplexVector edx;
            FloatComplexVector epxs;
            FloatComplexVector etxx;

            int l1Num, ss1Num, s1Num;


            // Frequency list is din from ones currently running.
            if ((port == 1) && (freqListPort == 2))
            {  // Load 2 freq at port 1
                l1Num = L1X;
                ss1Num = SS1X;
                s1Num = S1X;
            }
            else
            {
                l1Num = L1;
                ss1Num = SS1;
                s1Num = S1;
            }

            edx = OCX[ipout];
            epxs = OCX[Exout];
            etxx = OCX[Extrout];
            // For port 2 the three error terms live in OCX slots 6-8 instead of 0-2.
            if (port == PORT2)
            {

                if (freqListPort == 1) // Swap
                {
                    l1Num = L2X;
                    ss1Num = SS2X;
                    s1Num = S2X;
                   
                }
                else
                {
                    l1Num = L2;
                    ss1Num = SS2;
                    s1Num = S2;
                }

                edx = OCX[6];
                epxs = OCX[7];
                etxx = OCX[8];

            }
            // When the frequency list belongs to the other port, results go into fresh vectors so
            // OCX keeps the terms from this port's own list; they are handed on through NewDataIn
            // at the end.
            if (port != freqListPort)  // Just copy the current cal just loaded
            {
                edx = new FloatComplexVector(NPoints);
                epxs = new FloatComplexVector(NPoints);
                etxx = new FloatComplexVector(NPoints);
            }
            rawL = sData[l1Num];
            rawSS = sData[ss1Num];
            rawS = sData[s1Num];

            FloatComplexVector sModel = GetCalStandardModel_Mixer("S" + port, freqListPort);    //look for it based on the standard model
            FloatComplexVector ssModel = GetCalStandardModel_Mixer("SS" + port, freqListPort);  //look for it based on the standard model


            // A sliding load gives directivity from ComputeEDX_SL, converted point by point from
            // double to float.
            if (getSlidingLoad(port))
            {    //switch for sliding load
                DoubleComplexVector tempCmplx =
                        ComputeEDX_SL(port);
                
                for (int i = 0; i < NPoints; i++)
                {
                    edx[i] = new FloatComplex(tempCmplx[i].Real, tempCmplx[i].Imag);
                }
            }
            else
            {   // copy raw load since load is ideal

                bool loadTestZero = testLoadParamsZero(port);

                // An unsized load model, a characterized load, or the matrix method calls for the
                // three-standard matrix solution, which sets all three terms itself, so this
                // method returns at once.
                if ((loadTestZero == false) || isL1Char ||
                    (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX))
                {
                    Perform1PMatrixCal(port, freqListPort);
                    return;
                }

                // Only with an ideal, zero-parameter fixed load is the raw load reading taken as
                // the directivity.
                for (int i = 0; i < NPoints; i++)
                {
                    edx[i] = new FloatComplex(rawL[i].Real, rawL[i].Imag); // EDx = rL
                }
            }

            // Closed-form two-short solution once EDx is known: with e = EDx, EPxS = (ssModel(rS -
            // e) - sModel(rSS - e)) / (ssModel sModel (rS - rSS)).
            TempComplexVector2 = ssModel * (rawS - edx);
            TempComplexVector1 = sModel * (rawSS - edx);
            TempComplexVector3 = ssModel * sModel * (rawS - rawSS);

            for (int i = 0; i < NPoints; i++)
            {

                // If the two shorts read alike, or a model is zero, the denominator vanishes; the
                // point then gets neutral terms (no directivity or match, unit tracking) instead
                // of a division by zero.
                if (NMathFunctions.Abs(TempComplexVector3[i]) > float.Epsilon)
                {
                    TempComplexVector4[i] = (TempComplexVector2[i] - TempComplexVector1[i]) /
                        TempComplexVector3[i];

                    // PERP = TC4 ;
                    epxs[i] = TempComplexVector4[i];

                    // TC2 = 1 - gmodel * PERP
                    TempComplexVector2[i] = 1.0f - sModel[i] * epxs[i];

                    // TC1 = (rS - EDx) * TC2
                    TempComplexVector1[i] = (rawS[i] - edx[i]) * TempComplexVector2[i];

                    // ETxx = TC1/gmodel
                    etxx[i] = TempComplexVector1[i] / sModel[i];
                }
                else
                {
                    epxs[i] = 0.0f;
                    etxx[i] = 1.0f;
                    edx[i] = 0.0f;
                }

            }
            // Only the cross-frequency case is published here; the in-place case has already
            // written into the OCX vectors.
            if (port != freqListPort)
            {   
            // Copy Errors From 1Port Cal to Ports not in the Frequency List
  
            NewDataIn("EDx", ref edx);
            NewDataIn("EPxS", ref epxs);
            NewDataIn("ETxx", ref etxx);

         
            }




        }


         /// <summary>
        /// overrides the 2 port comma function to assign new mixer sources/loads 
        /// at frequencies given in MixerFreqParam.
        /// </summary>
        /// <remarks>
        /// MixerFrequency is stored as freqHz with port number in the array index position.
        /// This call will return a complex vector of reflectiosn at frequencies in the MixerFreq
        /// list for both the LO/SOURCE and RF/LOAD ports
        /// </remarks>
        /// <param name="port">port to cal</param>
        public override void Perform1PMatrixCal(int port)
        {
            common1PMatrixCal(port, port);
        }


        /// <summary>
        /// This routine performs a 1-port cal for the active port at the
        /// given frequency list port (freqListPort (not index)). The freqListPort value is used to 
        /// find the entries in the mix with "mixerFreqX" parameter to build cal models at
        /// a different frequency list. 
        /// </summary>
        /// <param name="port">the port to calibrate</param>
        /// <param name="FreqListPort">The mixerFreqX parameter for a given port (1 or 2 typically)</param>
        public void Perform1PMatrixCal(int port, int FreqListPort)
        {
            common1PMatrixCal(port,FreqListPort);
            
        }

        /// <summary>
        /// Same as the two-argument overload; both run common1PMatrixCal.
        /// </summary>
        public void Perform1PMatrixCal_Mixer(int port, int FreqListPort)
        {
            common1PMatrixCal(port, FreqListPort);
        }

        /// <summary>
        /// common routine to perform two port 1 port cal.
        /// copies errors into mixer freqs if needed
        /// </summary>
        /// <param name="port">active port</param>
        /// <param name="freqListPort">port used to get ideals and model freq lists</param>
        private void common1PMatrixCal(int port, int freqListPort)
        {
            FloatComplexVector rawl, rawss, raws, edx, epxs, etxx;
            FloatComplexMatrix a = new FloatComplexMatrix(3, 3);

            FloatComplexVector b = new FloatComplexVector(3);
            FloatComplexVector x = new FloatComplexVector(3);
            
            int lNum, ssNum, sNum;

            // Under the matrix method the third standard is the SSS short; any other method uses
            // the load. The X variants are chosen when port 1 is measured at port 2's frequencies.
            if ((port == 1) && (freqListPort == 2))
            {
                // use swapped freqlist index/number
                lNum = SSS1X;
                ssNum = SS1X;
                sNum = S1X;

                // L SL Cals only, sss only matrix calculated
                if (calMethod != AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
                    lNum = L1X;

            }
            else
            {
                // use normal port 1 stuff
                lNum = SSS1;
                ssNum = SS1;
                sNum = S1;

                if (calMethod != AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
                    lNum = L1;
                
            }
            edx = OCX[0];
            epxs = OCX[1];
            etxx = OCX[2];

            
            if (port == 2)
            {

                // use swapped freqlist index/number
                if (freqListPort == 1)
                {
                    lNum = SSS2X;
                    ssNum = SS2X;
                    sNum = S2X;
                    // L SL Cals only, sss only matrix calculated
                    if (calMethod != AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
                        lNum = L2X;
                    
                }
                else
                {
                    // use normal port 2 stuff
                    lNum = SSS2;
                    ssNum = SS2;
                    sNum = S2;
                    // L SL Cals only, sss only matrix calculated
                    if (calMethod != AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX)
                        lNum = L2;
                }


                edx = OCX[6];
                epxs = OCX[7];
                etxx = OCX[8];
            }
            // When the frequency list belongs to the other port, results go into fresh vectors so
            // OCX keeps the terms from this port's own list.
            if (port != freqListPort)
            {
                edx = new FloatComplexVector(NPoints);
                epxs = new FloatComplexVector(NPoints);
                etxx = new FloatComplexVector(NPoints);
            }
            rawl = sData[lNum];
            rawss = sData[ssNum];
            raws = sData[sNum];

            //get ideals for this frequency list
            FloatComplexVector sModel = GetCalStandardModel_Mixer("S" + port, freqListPort);    //look for it based on the standard model
            FloatComplexVector ssModel = GetCalStandardModel_Mixer("SS" + port, freqListPort);  //look for it based on the standard model

            FloatComplexVector lModel;

            if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SINGLE_PORT_MATRIX) 
                lModel = GetCalStandardModel_Mixer("SSS" + port, freqListPort);
            else
                lModel = GetCalStandardModel_Mixer("L" + port, freqListPort);

                

            // Do A Matrix

            for (int i = 0; i < NPoints; i++)
            {


                // Each point solves a 3x3 linear system, one row per standard: measured = x0 +
                // measured*model*x1 - model*x2. x0 is directivity, x1 source match, and tracking
                // is recovered as x1*x0 - x2.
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
                    // The system is solved at every point; in the cross-frequency case the
                    // results are handed to NewDataIn once all points are done.
                    FloatComplexLUFact lu = new FloatComplexLUFact(a);
                    x = lu.Solve(b);

                    edx[i] = x[0];
                    epxs[i] = x[1];
                    // offset
                    etxx[i] = (epxs[i] * edx[i]) - x[2];
                }
                // If Matrix is Singular ... 
                catch (Exception e)
                {
                    edx[i] = rawl[i];
                    exx_mixer = e;
                    // Let exception be displayed by calling routine...
                    // or not.

                }

            }
            if (port != freqListPort)
            {
                // Copy Errors From 1Port Cal to Ports not in the Frequency List
                NewDataIn("EDx", ref edx);
                NewDataIn("EPxS", ref epxs);
                NewDataIn("ETxx", ref etxx);
            }
        }

        /// <summary>
        /// finds the correct model's reflection data set based on port and list index.
        /// </summary>
        /// <param name="type_port">used to find model in hash tanble</param>
        /// <param name="freqListPort">indexxed array to find freq list stored in MixerFreqX</param>
        /// <returns>Complex reflects for given cal at given freqList AS configured</returns>
        protected FloatComplexVector GetCalStandardModel_Mixer(string type_port, int freqListPort)
        {
            // The model is evaluated at the MixerFreq list for the given port after frequency
            // adjustment, so a port's ideals can be built on the other port's frequencies. An
            // unknown key throws CalException.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                List<double> freqs = DataFreqListOut("MixerFreq" + freqListPort);
                getAdjustedFrequency(freqs);
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut(freqs);
            }
            else
                throw new CalException("GetStandardModel function does not know " + type_port);
        }

    }

}
