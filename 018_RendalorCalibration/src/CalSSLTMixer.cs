/*
 * Computes one-port error terms for a two-port mixer calibration from measured reflect and thru
 * standards. Each port has a load and three shorts, measured on its own frequency list and, in the
 * X-suffixed entries, on the other port's list. initCommon sets the 23 standard indices and must
 * run before initCommon2, which slices the raw data and registers the measured vectors and models
 * by name. The Perform entry points choose, per ErrorModel, which port is solved on the other
 * port's list. common1PCal solves in closed form from two shorts when the load counts as
 * directivity; otherwise common1PMatrixCal solves a 3x3 system at each point.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Extends CalSSLT so that reflect standards can be modelled on a frequency list other than the
    /// one they were measured on. Cross-list results are stored by name through NewDataIn, not in
    /// the OCX vectors.
    /// </summary>
    [Serializable()]
    class CalSSLTMixer : CalSSLT
    {
        //*******************************************************************************
        //*                       CalSSLTMixer Constructor                              *
        //*                                                                             *
        //*******************************************************************************
        public CalSSLTMixer()
            : base()
        {
        }
        #region Method - Cal
        /// <summary>
        /// Contains the class data array indices for terms/standards/paramters etc. which are
        /// common to all the sub classes of CalBase
        /// 
        ///                  |xt 
        ///                  v        
        ///           E11     E00                 E22     E00
        ///   -------||---+----------||          -------||-----+--------||------
        ///        Av |  /            Bv \          Cv      |   / Dv
        ///        |   |/              |   \      |       |  /  |
        ///     S11  V  /                V    \    V       V /    S22
        ///            / BV               \    \            /
        ///         \/                     -----||--      /
        ///   -------------                        Ds  |---  
        ///      Dy      |                             E33     E33
        ///              |------------------------------||------------
        ///   -------------                            Cs
        ///      Cy      |                        |yr
        ///              | E10            E01     V  
        ///   S21         ---------------------------
        ///
        /// </summary>
        protected override void initCommon(int npts)
        {
            //the indices
            NStandards = 23;     //The number of standards in the standards matrix below
            // Indices 0-7 are the own-list reflect measurements, 8-12 the thru-related ones, 13-20
            // the X copies of the reflect standards and 21-22 the TYY thrus. The count must match
            // NStandards, because initCommon2 slices NStandards·npts raw values.
            CalSOLT.L1 = 0; 
            CalSOLT.L2 = 1;
            CalSOLT.S1 = 2;
            CalSOLT.S2 = 3;
            CalSSLT.SS1 = 4;
            CalSSLT.SS2 = 5;
            CalSSLT.SSS1 = 6;
            CalSSLT.SSS2 = 7;
            CalSOLT.TXXP1 = 8;
            CalSOLT.TXXP2 = 9;
            CalSOLT.BX_1 = 10;
            CalSOLT.X21 = 11;
            CalSOLT.X12 = 12;
            CalSOLT.L1X = 13;
            CalSOLT.L2X = 14;
            CalSOLT.S1X = 15;
            CalSOLT.S2X = 16;
            CalSSLT.SS1X = 17;
            CalSSLT.SS2X = 18;
            CalSSLT.SSS1X = 19;
            CalSSLT.SSS2X = 20;
            CalSOLT.TYYP1 = 21;
            CalSOLT.TYYP2 = 22;
            setupData();
            Rotate_init();
            // Both ports start with sliding loads off, so common1PCal uses the fixed-load path
            // unless setSlidingLoad is called again later.
            setSlidingLoad(MTEnum.CalPort.PORT1, false);
            setSlidingLoad(MTEnum.CalPort.PORT2, false);
        }

        protected override void initCommon2(int npts)
        {
            // The NMath Range is inclusive at both ends. With npts = 101, 23·101 = 2323 values are
            // taken, indices 0 to 2322.
            m_RawCalStand = m_AllData[new CenterSpace.NMath.Core.Range(0, NStandards * npts - 1)];
            setupStandardsModels();
            // Each key is the standard's name and maps to its measured vector in sData. All 23
            // indices set in initCommon get a key here.
            m_HashTable.Add("L1", sData[CalSOLT.L1]);
            m_HashTable.Add("L2", sData[CalSOLT.L2]);
            m_HashTable.Add("S1", sData[CalSOLT.S1]);
            m_HashTable.Add("S2", sData[CalSOLT.S2]);
            m_HashTable.Add("SS1", sData[CalSSLT.SS1]);
            m_HashTable.Add("SS2", sData[CalSSLT.SS2]);
            m_HashTable.Add("SSS1", sData[CalSSLT.SSS1]);
            m_HashTable.Add("SSS2", sData[CalSSLT.SSS2]);

            m_HashTable.Add("TXXP1", sData[CalSOLT.TXXP1]);
            m_HashTable.Add("TXXP2", sData[CalSOLT.TXXP2]);
            m_HashTable.Add("BX_1", sData[CalSOLT.BX_1]);
            m_HashTable.Add("X12", sData[CalSOLT.X12]);
            m_HashTable.Add("X21", sData[CalSOLT.X21]);

            m_HashTable.Add("L1X", sData[CalSOLT.L1X]);
            m_HashTable.Add("L2X", sData[CalSOLT.L2X]);
            m_HashTable.Add("S1X", sData[CalSOLT.S1X]);
            m_HashTable.Add("S2X", sData[CalSOLT.S2X]);
            m_HashTable.Add("SS1X", sData[CalSSLT.SS1X]);
            m_HashTable.Add("SS2X", sData[CalSSLT.SS2X]);
            m_HashTable.Add("SSS1X", sData[CalSSLT.SSS1X]);
            m_HashTable.Add("SSS2X", sData[CalSSLT.SSS2X]);
            m_HashTable.Add("TYYP1", sData[CalSOLT.TYYP1]);
            m_HashTable.Add("TYYP2", sData[CalSOLT.TYYP2]);
        }
        protected override void setupStandardsModels()
        {
            // 13 slots: four reflect models per port for two ports (8), plus five thru models.
            // count advances after each slot, so the order here is the order in
            // m_calStandardModel.
            int length = 13;
            CalDeviceFactory fac = new CalDeviceFactory();
            m_calStandardModel = new CalStandardModel[length];
            int count = 0;
            for (int i = 1; i <= NPorts; i++)
            {
                // For each port the models are a fixed load, then three Short devices, registered
                // as L, S, SS and SSS followed by the port number. The one-port solvers look them
                // up under these names.
                m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + i.ToString(), m_calStandardModel[count]);
                count++;
                m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + i.ToString(), m_calStandardModel[count]);
                count++;
                m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SS" + i.ToString(), m_calStandardModel[count]);
                count++;
                m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SSS" + i.ToString(), m_calStandardModel[count]);
                count++;
            }
            // Of the five thru models, BX_1 is the one whose LENGTH parameter the Perform methods
            // read into ThruLength.
            m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP1", m_calStandardModel[count]);
            count++;
            m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP2", m_calStandardModel[count]);
            count++;
            m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TYYP1", m_calStandardModel[count]);
            count++;
            m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TYYP2", m_calStandardModel[count]);
            count++;
            m_calStandardModel[count] = fac.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("BX_1", m_calStandardModel[count]);
        }

        /// <summary>
        /// First half of a two-step broadband mixer cal. It solves the one-port terms and exports
        /// them into termsOut. PerformBroadbandMixerCalPart2 later imports them and runs the match
        /// step.
        /// </summary>
        public override void PerformBroadbandMixerCal(
            System.Collections.Generic.IDictionary<
                                                    string,
                                                    AC_MiddleTierPublic.IRFCalCoefficient
                                                   > termsOut)
        {
            // Frequencies are adjusted and ThruLength is read before any solving, as in the other
            // Perform entry points.
            AdjustFreqNow();
            this.ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");
            switch (this.ErrorModel)
            {
                case MTEnum.CalType.cBBSSMixer1: //S11a S21b S21a S11b
                    // In Mixer1, port 1 is first solved on port 2's frequency list. Because the
                    // ports differ, the result goes to EDx, EPxS and ETxx rather than to OCX.
                    Perform1PCal_Mixer(1, 2);

                    // The reverse cross solve, stored as EDy, EPyS and ETyy, runs only when a
                    // ChannelAccessPoint exists and its UseTrueSourceMatch flag is set.
                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(2, 1);
                    }
                    // Ordinary one-port solves on each port's own list. Their results go into the
                    // vectors taken from OCX[0..2] for port 1 and OCX[6..8] for port 2.
                    Perform1PCal(1);
                    Perform1PCal(2);
                    // Only keys already in termsOut are exported. Each term is read with
                    // DataOutFCV and copied under the key plus "_SSST", so an empty dictionary
                    // exports nothing.
                    foreach (var item in termsOut)
                    {
                        var fCompVector = DataOutFCV(item.Key);
                        CopyTermOut(fCompVector, item.Value, item.Key + "_SSST");
                    }
                    break;
                case MTEnum.CalType.cBBSSMixer2: //S22a S12b S12a S22b
                    // Mixer2 mirrors Mixer1 with the ports swapped: port 2 on port 1's list fills
                    // the x-named terms, and port 1 on port 2's list fills the y-named ones.
                    Perform1PCal_Mixer(2, 1);

                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(1, 2);
                    }             

                    Perform1PCal(1);
                    Perform1PCal(2);

                    foreach (var item in termsOut)
                    {
                        var fCompVector = DataOutFCV(item.Key);
                        CopyTermOut(fCompVector, item.Value, item.Key + "_SSST");

                    }
                    break;
                // Any other error model leaves termsOut unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Second half of the broadband mixer cal. It pulls the terms produced by the first half
        /// back in, runs the match step for Mixer1 or Mixer2, then publishes through copyOCXtoMT.
        /// </summary>
        public override void PerformBroadbandMixerCalPart2(
                                    System.Collections.Generic.IDictionary<
                                                                            string,
                                                                            AC_MiddleTierPublic.IRFCalCoefficient
                                                                          > termsOut,
                                    int numPoints)
        {
            this.AdjustFreqNow();
            this.ThruLength = this.GetCalStandardModelParam("BX_1", "LENGTH");

            //because no inter-domain stuff during ASC cal
            //even though the collection is set up in shared memory
            //we only need the relevant information
            CopyTermIn(termsOut, numPoints);            
            // Only Mixer1 and Mixer2 run a match step here. Other models go straight to
            // copyOCXtoMT.
            switch (this.ErrorModel)
            {
                case MTEnum.CalType.cBBSSMixer1:
                    PerformMixerMatchCal(MTEnum.CalType.cBBSSMixer1);
                    break;
                case MTEnum.CalType.cBBSSMixer2:
                    PerformMixerMatchCal(MTEnum.CalType.cBBSSMixer2);
                    break;
                default: break;
            }
            copyOCXtoMT();
        }
        /// <summary>
        /// Single-pass calibration that does the one-port solves and the match or gain step in one
        /// call, with no export or import through a term dictionary.
        /// </summary>
        public override void PerformCal()
        {
            AdjustFreqNow();
            this.ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");
            switch (this.ErrorModel)
            {
                case MTEnum.CalType.cBBSSMixer1: //S11a S21b S21a S11b
                    Perform1PCal_Mixer(1, 2);
                    if (this.ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(2, 1);
                    }
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(MTEnum.CalType.cBBSSMixer1);
                    break;
                case MTEnum.CalType.cBBSSMixer2: //S22a S12b S12a S22b
                    Perform1PCal_Mixer(2, 1);
                    if (this.ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(1, 2);
                    }
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(MTEnum.CalType.cBBSSMixer2);
                    break;
                // Mixer3 and Mixer4 skip every one-port solve and run only the gain calibration.
                case MTEnum.CalType.cBBSSMixer3: //S21a S11b
                    PerformMixerGainCal(MTEnum.CalType.cBBSSMixer3);
                    break;
                case MTEnum.CalType.cBBSSMixer4: //S12a S22b
                    PerformMixerGainCal(MTEnum.CalType.cBBSSMixer4);
                    break;
                default: break;
            }
            // copyOCXtoMT runs for every error model, including those that matched no case.
            copyOCXtoMT();
        }
        /// <summary>
        /// Same-port call, so common1PCal solves on the port's own frequency list and writes to the
        /// OCX vectors.
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            common1PCal(port, port);
        }
        /// <summary>
        /// Solves port on freqListPort's list. When the two differ, the X measurements are used and
        /// the results are stored through NewDataIn.
        /// </summary>
        protected void Perform1PCal_Mixer(int port, int FreqListPort)
        {
            common1PCal(port, FreqListPort);
        }
        /// <summary>
        /// Solves the one-port terms of port from a load and two shorts, modelled on freqListPort's
        /// frequency list. It sends the work to common1PMatrixCal when the load cannot be treated
        /// as directivity.
        /// </summary>
        private void common1PCal(int port, int freqListPort)
        {
            GetCalStandardModelParam("L" + port.ToString(), "LOADIND");
            // A characterized load forces the matrix solution further down.
            bool cal_char = GetCalStandardModelCharacterized("L" + port.ToString());
            FloatComplexVector E10LoadPlus = new FloatComplexVector(NPoints);
            FloatComplexVector E10LoadMinus = new FloatComplexVector(NPoints);
            FloatComplexVector E10LoadDenom = new FloatComplexVector(NPoints);
            FloatComplexVector G10Load = new FloatComplexVector(NPoints);

            FloatComplexVector M4A, M4B, GammaA, E10Load, E01Thru, E11Thru;
            int loadIndex, ssIndex, s1Index;
            // Port 1 on port 2's list reads the X measurements. Every other port 1 case, and any
            // other port before the override below, reads the own-list ones.
            if (port == 1 && freqListPort == 2)
            {
                loadIndex = CalSOLT.L1X;
                ssIndex = CalSSLT.SS1X;
                s1Index = CalSOLT.S1X;
            }
            else
            {
                loadIndex = CalSOLT.L1;
                ssIndex = CalSSLT.SS1;
                s1Index = CalSOLT.S1;
            }
            // Result vectors start as the port's OCX entries: 0-2 for port 1, or 6-8 after the
            // port 2 override.
            E01Thru = OCX[0];
            E11Thru = OCX[1];
            E10Load = OCX[2];

            if (port == 2)
            {
                if (freqListPort == 1)
                {
                    loadIndex = CalSOLT.L2X;
                    ssIndex = CalSSLT.SS2X;
                    s1Index = CalSOLT.S2X;
                }
                else
                {
                    loadIndex = CalSOLT.L2;
                    ssIndex = CalSSLT.SS2;
                    s1Index = CalSOLT.S2;
                }
                E01Thru = OCX[6];
                E11Thru = OCX[7];
                E10Load = OCX[8];
            }

            // Cross-list results get new vectors of NPoints, so the OCX entries for that port are
            // not used. These vectors are later passed to NewDataIn.
            if (port != freqListPort)
            {
                E01Thru = new FloatComplexVector(NPoints);
                E11Thru = new FloatComplexVector(NPoints);
                E10Load = new FloatComplexVector(NPoints);
            }
            // M4A is the measured load, GammaA the measured SS short and M4B the measured S short.
            // The lowercase gammaA and gammaB below are their models.
            M4A = sData[loadIndex];
            GammaA = sData[ssIndex];
            M4B = sData[s1Index];

            // Both short models are evaluated on freqListPort's list, not necessarily the list the
            // data was measured on.
            FloatComplexVector gammaB = GetCalStandardModel_Mixer("S" + port.ToString(), freqListPort);
            FloatComplexVector gammaA = GetCalStandardModel_Mixer("SS" + port.ToString(), freqListPort);
           
            // With a sliding load, the directivity vector comes from ComputeEDX_SL, converted
            // point by point from double to float.
            if (getSlidingLoad(port))
            {
                DoubleComplexVector DY = ComputeEDX_SL(port);
                for (int i = 0; i < NPoints; i++)
                    E01Thru[i] = new FloatComplex((float)DY[i].Real, (float)DY[i].Imag);
            }
            else
            {
                // The matrix path is taken when testLoadParamsZero is false, the load is
                // characterized, or the method is SHORT. The return skips the storage below,
                // because common1PMatrixCal stores its own results.
                bool AC_load = testLoadParamsZero(port);
                if (!AC_load || cal_char || this.calMethod == MTEnum.CalMethod.SHORT)
                {
                    Perform1PMatrixCal(port, freqListPort); //send to matrix solver to get 2x2 error terms
                    return;
                }
                // The measured load value is used directly as the directivity term E01Thru.
                for (int i = 0; i < NPoints; i++)
                    E01Thru[i] = new FloatComplex((float)M4A[i].Real, (float)M4A[i].Imag);
            }

            // Compute error terms taking into account load mismatch
            G10Load = gammaA * (M4B - E01Thru);
            // The formulas follow from the model M = E01Thru + E10Load·Γ/(1 − E11Thru·Γ) written
            // for both shorts. Together with G10Load = gammaA·(M4B − E01Thru), these give E11Thru
            // = (G10Load − E10LoadMinus)/E10LoadDenom.
            E10LoadMinus = gammaB * (GammaA - E01Thru);
            E10LoadDenom = gammaA * gammaB * (M4B - GammaA);

            for (int k = 0; k < NPoints; k++)
            {
                // Example: E01Thru = 0.1, gammaA = −1, gammaB = 1, GammaA = −0.65, M4B = 1.225.
                // Then G10Load = −1.125, E10LoadMinus = −0.75 and the denominator is −1.875, so
                // E11Thru = 0.2. Then G10Load = 0.8 and E10Load = 1.125·0.8/1 = 0.9. The
                // denominator vanishes if either model gamma is zero or the two short readings
                // coincide, which also protects the division by gammaB.
                if (NMathFunctions.Abs(E10LoadDenom[k]) > float.Epsilon)
                {
                    E10LoadPlus[k] = (G10Load[k] - E10LoadMinus[k]) / (E10LoadDenom[k]);
                    E11Thru[k] = (E10LoadPlus[k]);
                    G10Load[k] = 1 - (gammaB[k] * E11Thru[k]);
                    E10LoadPlus[k] = (M4B[k] - E01Thru[k]) * G10Load[k];
                    E10Load[k] = E10LoadPlus[k] / gammaB[k];
                }
                else
                {
                    // When the denominator is at or below float.Epsilon, the point falls back to
                    // the identity terms: no directivity or match, unit tracking.
                    E11Thru[k] = 0;
                    E10Load[k] = 1;
                    E01Thru[k] = 0;
                }
            }
            // Cross-list results are named by ErrorModel: the port that Mixer1 or Mixer2 solves
            // first gets the x names, the other gets the y names. Same-port results are not stored
            // here.
            if (port != freqListPort)
            {
                if (ErrorModel == MTEnum.CalType.cBBSSMixer1 && port == 1)
                {
                    NewDataIn("EDx", ref E01Thru);
                    NewDataIn("EPxS", ref E11Thru);
                    NewDataIn("ETxx", ref E10Load);
                    
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer1 && port == 2)
                {
                    NewDataIn("EDy", ref E01Thru);
                    NewDataIn("EPyS", ref E11Thru);
                    NewDataIn("ETyy", ref E10Load);
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer2 && port == 2)
                {
                    NewDataIn("EDx", ref E01Thru);
                    NewDataIn("EPxS", ref E11Thru);
                    NewDataIn("ETxx", ref E10Load);
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer2 && port == 1)
                {
                    NewDataIn("EDy", ref E01Thru);
                    NewDataIn("EPyS", ref E11Thru);
                    NewDataIn("ETyy", ref E10Load);
                }
            }
        }

        public override void Perform1PMatrixCal(int port)
        {
            // Same-port case, equivalent to calling the two-argument overload with equal ports.
            common1PMatrixCal(port, port);
        }
        public void Perform1PMatrixCal(int port, int FreqListPort)
        {
            common1PMatrixCal(port, FreqListPort);
        }
        /// <summary>
        /// No different from 
        /// Perform1PMatrixCal(int port, int FreqListPort)
        /// </summary>
        /// <param name="port"></param>
        /// <param name="FreqListPort"></param>
        public void Perform1PMatrixCal_Mixer(int port, int FreqListPort)
        {
            common1PMatrixCal(port, FreqListPort);
        }
        /// <summary>
        /// Solves the three one-port terms at each point from three reflect standards. The third
        /// standard is the SSS short when calMethod is SHORT and the load otherwise. The index
        /// choice and the gammaL model must follow the same rule.
        /// </summary>
        private void common1PMatrixCal(int port, int freqListPort)
        {
            FloatComplexVector S10A, S10B, S10S, ESD, ESX, ETD, gammaA, gammaB, gammaL;
            // Despite the name, this holds the 3x3 system for the three unknowns at one point. It
            // is refilled at every frequency point.
            FloatComplexMatrix matrix2X2 = new FloatComplexMatrix(3, 3);
            FloatComplexVector RHS = new FloatComplexVector(3);
            FloatComplexVector LHS = new FloatComplexVector(3);

            int loadIndex, ssIndex, s1Index;
            // Port 1 on port 2's list uses the X measurements. For port 2 the override below picks
            // SSS2X/L2X or SSS2/L2 in the same way.
            if (port == 1 && freqListPort == 2)
            {
                loadIndex = CalSSLT.SSS1X; //short
                ssIndex = CalSSLT.SS1X;
                s1Index = CalSOLT.S1X;
                if (this.calMethod != MTEnum.CalMethod.SHORT)
                {
                    loadIndex = CalSOLT.L1X; // load
                }
            }
            else
            {
                loadIndex = CalSSLT.SSS1;   //short
                ssIndex = CalSSLT.SS1;
                s1Index = CalSOLT.S1;
                if (this.calMethod != MTEnum.CalMethod.SHORT)
                {
                    loadIndex = CalSOLT.L1; // Loads because of swr match
                }
            }
            ESD = OCX[0];
            ESX = OCX[1];
            ETD = OCX[2];

            if (port == 2)
            {
                if (freqListPort == 1)
                {
                    loadIndex = CalSSLT.SSS2X;  //short
                    ssIndex = CalSSLT.SS2X;
                    s1Index = CalSOLT.S2X;

                    if (this.calMethod != MTEnum.CalMethod.SHORT)
                    {
                        loadIndex = CalSOLT.L2X; // Loads because of swr match
                    }
                    
                }
                else
                {
                    loadIndex = CalSSLT.SSS2;   //short
                    ssIndex = CalSSLT.SS2;
                    s1Index = CalSOLT.S2;
                    if (this.calMethod != MTEnum.CalMethod.SHORT)
                    {
                        loadIndex = CalSOLT.L2; // Loads because of swr match
                    }
                }
                ESD = OCX[6];
                ESX = OCX[7];
                ETD = OCX[8];
            }

            // As in common1PCal, cross-list results get new vectors and are stored through
            // NewDataIn at the end.
            if (port != freqListPort)
            {
                ESX = new FloatComplexVector(NPoints);
                ESD = new FloatComplexVector(NPoints);
                ETD = new FloatComplexVector(NPoints);
            }
           
            // Get S parameters for this port and the other port, ignoring the frequency
            // list used to determine the mixer's output frequency - when Source fixed,
            // Gamma in is used for the matrix math (column 2); when Load Fixed
            // Gamma out is used for the matrix math (column 2).


           S10A = sData[loadIndex];
           S10S = sData[ssIndex];
           S10B = sData[s1Index];

            // Now obtain the standard models (gammas) for processing differing frequency
            // lists used for mixers - note that the frequency list used is merely the one that
            // the sData was obtained at, which is the mixer's input frequency.
            // The parameter passed in (freqListPort) is the list that should 
            // be used for look up.

            gammaB = GetCalStandardModel_Mixer("S" + port.ToString(), freqListPort);
            gammaA = GetCalStandardModel_Mixer("SS" + port.ToString(), freqListPort);

            // gammaL is the model of whichever third standard loadIndex chose, SSS for the SHORT
            // method and L otherwise.
            if (calMethod == MTEnum.CalMethod.SHORT)
            {
                gammaL = GetCalStandardModel_Mixer("SSS" + port.ToString(), freqListPort);
            }
            else
            {
                gammaL = GetCalStandardModel_Mixer("L" + port.ToString(), freqListPort);
            }
            // Each row comes from m = x0 + m·Γ·x1 − Γ·x2 with x0 = ESD, x1 = ESX and x2 = ESD·ESX
            // − ETD, which is the model m = ESD + ETD·Γ/(1 − ESX·Γ) rearranged.
            for (int k = 0; k < NPoints; k++)
            {
                RHS[0] = S10A[k];
                RHS[1] = S10S[k];
                RHS[2] = S10B[k];

                matrix2X2[0, 0] = 1;
                matrix2X2[1, 0] = 1;
                matrix2X2[2, 0] = 1;

                matrix2X2[0, 1] = S10A[k] * gammaL[k];
                matrix2X2[1, 1] = S10S[k] * gammaA[k];
                matrix2X2[2, 1] = S10B[k] * gammaB[k];

                matrix2X2[0, 2] = -gammaL[k];
                matrix2X2[1, 2] = -gammaA[k];
                matrix2X2[2, 2] = -gammaB[k];

                try
                {
                    FloatComplexLUFact Mfactors = new FloatComplexLUFact(matrix2X2);
                    LHS = Mfactors.Solve(RHS);
                    ESD[k] = LHS[0];
                    ESX[k] = LHS[1];
                    // ETD is recovered from x2. With ESD = 0.1 and ESX = 0.2, x2 = −0.88 gives ETD
                    // = 0.02 + 0.88 = 0.9.
                    ETD[k] = ESX[k] * ESD[k] - LHS[2];
                }
                catch (Exception e)
                {
                    // If factorising or solving throws, only ESD at that point is set, to the raw
                    // third-standard reading. ESX and ETD keep their previous values, exx keeps
                    // the last exception, and the loop goes on.
                    ESD[k] = S10A[k];   //only if the matrix solver fails
                    exx = e;
                }
            }
            // Same naming rule as in common1PCal: the port solved first for the error model gets
            // the x names, the other gets the y names.
            if (port != freqListPort)
            {
                if (ErrorModel == MTEnum.CalType.cBBSSMixer1 && port == 1)
                {
                    NewDataIn("EDx", ref ESD);
                    NewDataIn("EPxS", ref ESX);
                    NewDataIn("ETxx", ref ETD);
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer1 && port == 2)
                {
                    NewDataIn("EDy", ref ESD);
                    NewDataIn("EPyS", ref ESX);
                    NewDataIn("ETyy", ref ETD);
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer2 && port == 2)
                {
                    NewDataIn("EDx", ref ESD);
                    NewDataIn("EPxS", ref ESX);
                    NewDataIn("ETxx", ref ETD);
                }
                if (ErrorModel == MTEnum.CalType.cBBSSMixer2 && port == 1)
                {
                    NewDataIn("EDy", ref ESD);
                    NewDataIn("EPyS", ref ESX);
                    NewDataIn("ETyy", ref ETD);
                }
            }
        }

        /// <summary>
        /// Evaluates the named standard's model on the frequency list stored as "MixerFreq" plus
        /// freqListPort, after passing that list through getAdjustedFrequency.
        /// </summary>
        protected FloatComplexVector GetCalStandardModel_Mixer(string type_port, int freqListPort)
        {
            //freqListPort is or is not the port number of the incident stimulus.
            //determines the list that will be used for generating the model via the lookup.

            if (m_ModelHashTable.ContainsKey(type_port))
            {
                //all mixer models are calculated on their input frequency
                System.Collections.Generic.List<double> freqlist = DataFreqListOut("MixerFreq" + freqListPort.ToString());
             
                //returns freqlist that has been extended beyond the fixed frequency
                //cal range as needed by the model.
                getAdjustedFrequency(freqlist);
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut(freqlist);
            }
            else
            {
                // An unregistered name, such as a port other than 1 or 2, throws a CalException
                // that carries the name.
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }
        #endregion
    }
}
