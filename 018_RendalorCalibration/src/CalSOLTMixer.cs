/*
 * Builds and runs a two-port calibration for measurements that span two frequency lists, labelled
 * in its error-model names as broadband mixer conversion gain, conversion loss and vector
 * gain/loss. init chooses the per-point frequencies from the channel's mode and then calls
 * initCommon, which assigns the 19 measured-standard slots. initCommon2 registers the measured
 * data under the slot names and builds the 11 standard models through setupStandardsModels.
 * PerformCal, or the two-stage PerformBroadbandMixerCal and PerformBroadbandMixerCalPart2, runs
 * one-port error-term solves per port. Each solve uses either a closed form or a per-point 3x3
 * linear system. Cross-domain results are stored by name, and same-domain results go into the OCX
 * term vectors.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// CalSOLTMixer
    /// </summary>
    [Serializable]
    class CalSOLTMixer : CalSOLT
    {
        public CalSOLTMixer() : base()
        {
        }

        /// <summary>
        /// Sets NPoints and fills one frequency per point from one of three sources, in priority
        /// order: C-profile digitizer mode, then CW (unless the CW digitizer app is active), then
        /// the channel's sweep list. Only after that does it fix the port count, reset state and
        /// hand the frequencies over as "FREQ".
        /// </summary>
        public override void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
        {
            double[] frequencies = null;

            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

            if (channelAccessPoint.IsCProfileDigitizerMode)
            {
                // In C-profile digitizer mode the display point count replaces the application
                // point count chosen just above.
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                frequencies = new double[NPoints];
                // ToArray replaces the array allocated on the previous line, so the array length
                // comes from the profiling list rather than from NPoints.
                frequencies = channelAccessPoint.GetCProfilingFreqList().ToArray();
            }
            else
            {
                if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                {
                    // In CW mode every point carries the same frequency; for example, NumPoints 3
                    // with CwFrequency f gives {f, f, f}.
                    NPoints = channelAccessPoint.CwMode.NumPoints;
                    frequencies = new double[NPoints];

                    for (int i = 0; i < NPoints; ++i)
                    {
                        frequencies[i] = channelAccessPoint.CwMode.CwFrequency;
                    }
                }
                else
                {
                    frequencies = new double[NPoints];
                    // In a power sweep the frequency stays fixed, so each point gets the single
                    // list entry at PwrSwpFreqIndex.
                    if(channelAccessPoint.ActiveSweepType==AC_MiddleTierPublic.MTEnum.SweepTypeEnum.POWER)
                    {
                        for (int i = 0; i < NPoints; ++i)
                        {
                            frequencies[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < NPoints; ++i)
                        {
                            // FrequencyIndexes maps point i to a FrequencyList entry; indexes {0,
                            // 2, 4} pick entries 0, 2 and 4. It must hold at least NPoints
                            // entries.
                            frequencies[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                        }
                        
                    }
                }
            }

            // NAppPoints takes the point count left by whichever mode branch ran above.
            NAppPoints = NPoints;
            NPorts = 2;

            m_AllData = null;
            ChannelAccessPoint = channelAccessPoint;
            m_Freq = null;


            // initCommon assigns the slot indices (L1 … TYYP2) that common1PCal and
            // common1PMatrixCal later use to pick rows of sData. The frequencies are passed in
            // only after it has run.
            initCommon(NPoints);
            DataIn("FREQ", frequencies);
        }

        /// <summary>
        /// Fixes the 19 standard slots to indices 0–18 in the order listed. It then sets up the
        /// base data, runs Rotate_init and switches sliding load off everywhere.
        /// </summary>
        protected override void initCommon(int npts)
        {
            NStandards = 19;  // L1 L2 O1 O2 S1 S2 TXXP1 TXXP2 BX_1 X21 X12 L1X L2X S1X S2X O1X O2X TYYP1 TYYP2
            L1 = 0;
            L2 = 1;
            O1 = 2;
            O2 = 3;
            S1 = 4;
            S2 = 5;
            TXXP1 = 6;
            TXXP2 = 7;
            BX_1 = 8;
            X21 = 9;
            X12 = 10;
            L1X = 11;
            L2X = 12;
            S1X = 13;
            S2X = 14;
            O1X = 15;
            O2X = 16;
            TYYP1 = 17;
            TYYP2 = 18;
            base.setupData();
            this.Rotate_init();
            // Sliding load is cleared for ALL and for ports 1–3; common1PCal reads
            // getSlidingLoad(port) to decide which of its paths to take.
            this.setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPort.ALL, false);
            this.setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPort.PORT1, false);
            this.setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPort.PORT2, false);
            this.setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPort.PORT3, false);
        }

        protected override void initCommon2(int npts)
        {
            // Takes the first NStandards*npts elements of m_AllData, with Range given its first
            // and last index. For npts 201 that is 19*201 = 3819 elements, indices 0–3818.
            m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
            // Models are built before the measured rows are registered, so both tables are filled
            // once this method returns.
            setupStandardsModels();
            // Each measured-standard row of sData is filed under the same name used as its slot in
            // initCommon.
            m_HashTable.Add("L1", this.sData[L1]);
            m_HashTable.Add("L2", this.sData[L2]);
            m_HashTable.Add("O1", this.sData[O1]);
            m_HashTable.Add("O2", this.sData[O2]);
            m_HashTable.Add("S1", this.sData[S1]);
            m_HashTable.Add("S2", this.sData[S2]);
            m_HashTable.Add("TXXP1", this.sData[TXXP1]);
            m_HashTable.Add("TXXP2", this.sData[TXXP2]);
            m_HashTable.Add("BX_1", this.sData[BX_1]);
            m_HashTable.Add("X12", this.sData[X12]);
            m_HashTable.Add("X21", this.sData[X21]);
            m_HashTable.Add("L1X", this.sData[L1X]);
            m_HashTable.Add("L2X", this.sData[L2X]);
            m_HashTable.Add("O1X", this.sData[O1X]);
            m_HashTable.Add("O2X", this.sData[O2X]);
            m_HashTable.Add("S1X", this.sData[S1X]);
            m_HashTable.Add("S2X", this.sData[S2X]);
            m_HashTable.Add("TYYP1", this.sData[TYYP1]);
            m_HashTable.Add("TYYP2", this.sData[TYYP2]);
        }

        protected override void setupStandardsModels()
        {
            // The eleven models are load, short and open for each of the NPorts ports (3*2 = 6),
            // followed by five thru models. The array size therefore depends on NPorts being 2, as
            // init sets it.
            int numCalStandardModel = 11;
            CalDeviceFactory calDeviceFactory = new CalDeviceFactory(); 
            m_calStandardModel = new CalStandardModel[numCalStandardModel];
           
            // i walks the model array: 0 L1, 1 S1, 2 O1, 3 L2, 4 S2, 5 O2, then 6–10 for TXXP1,
            // TXXP2, TYYP1, TYYP2, BX_1.
            int i = 0;
            for (int n = 1; n <= NPorts; ++n)
            {
                m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + n.ToString(), m_calStandardModel[i]);
                ++i;

                m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + n.ToString(), m_calStandardModel[i]);
                ++i;

                m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + n.ToString(), m_calStandardModel[i]);
                ++i;
            }
 
            // All five remaining models are thru devices; only their keys differ. BX_1 is the one
            // whose LENGTH the Perform methods read.
            m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP1", m_calStandardModel[i]);
 
            ++i;
            m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TXXP2", m_calStandardModel[i]);
            
            ++i;
            m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TYYP1", m_calStandardModel[i]);
            
            ++i;
            m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("TYYP2", m_calStandardModel[i]);
            
            ++i;
            m_calStandardModel[i] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("BX_1", m_calStandardModel[i]);
        }

        /// <summary>
        /// First stage of a split calibration: it runs the one-port solves and exports the results,
        /// but does no match step. For each key in termsOut, the term of that name is read with
        /// DataOutFCV and copied into the entry under key + "_SOLT".
        /// </summary>
        public override void PerformBroadbandMixerCal(IDictionary<string, AC_MiddleTierPublic.IRFCalCoefficient> termsOut)
        {
            AdjustFreqNow();
            // ThruLength is refreshed from the BX_1 model's LENGTH on every calibration entry
            // point.
            ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");

            switch (ErrorModel)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL:
                    // For gain, port 1 is first solved against port 2's frequency list; that
                    // cross-domain solve is stored under the EDx/EPxS/ETxx names.
                    Perform1PCal_Mixer(1, 2);
                    // The null check stops TrCalibrator from being read when no channel is
                    // attached. In that case the reverse cross-domain solve is skipped.
                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(2, 1);
                    }
                    // Same-domain solves for both ports fill the OCX term vectors after the
                    // cross-domain ones have been stored.
                    Perform1PCal(1);
                    Perform1PCal(2);
                    foreach (KeyValuePair<string, AC_MiddleTierPublic.IRFCalCoefficient> i in termsOut)
                    {
                        FloatComplexVector correctionTerm = DataOutFCV(i.Key);
                        CopyTermOut(correctionTerm, i.Value, i.Key+"_SOLT");
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL:
                    // For loss the order of the cross-domain pair is reversed: port 2 on port 1's
                    // list first, which the naming in common1PCal also stores as the x terms.
                    Perform1PCal_Mixer(2, 1);
                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(1, 2);
                    }
                    Perform1PCal(1);
                    Perform1PCal(2);
                    foreach (KeyValuePair<string, AC_MiddleTierPublic.IRFCalCoefficient> i in termsOut)
                    {
                        FloatComplexVector correctionTerm = DataOutFCV(i.Key);
                        CopyTermOut(correctionTerm, i.Value, i.Key + "_SOLT");
                    }
                    break;
            }

        }

        /// <summary>
        /// Second stage: it loads the terms passed in through CopyTermIn instead of recomputing the
        /// one-port solves. It then runs only the mixer match step for the active error model and
        /// copies OCX to the middle tier.
        /// </summary>
        public override void PerformBroadbandMixerCalPart2(IDictionary<string, AC_MiddleTierPublic.IRFCalCoefficient> termsOut, int numPoints)
        {
            AdjustFreqNow();
            ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");

            CopyTermIn(termsOut, numPoints);
            switch (ErrorModel)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL:
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL:
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL);
                    break;
            }

            copyOCXtoMT();
        }
        

        /// <summary>
        /// Runs the full calibration in one call. Gain and loss do the same one-port steps as
        /// PerformBroadbandMixerCal and then the match step. Vector gain/loss skip the one-port
        /// steps entirely. For any other ErrorModel no case matches, but copyOCXtoMT still runs.
        /// </summary>
        public override void PerformCal()
        {
            AdjustFreqNow();
            ThruLength = GetCalStandardModelParam("BX_1", "LENGTH");
            switch (ErrorModel)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL:
                    Perform1PCal_Mixer(1, 2);
                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(2, 1);
                    }
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL:
                    Perform1PCal_Mixer(2, 1);
                    if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                    {
                        Perform1PCal_Mixer(1, 2);
                    }
                    Perform1PCal(1);
                    Perform1PCal(2);
                    PerformMixerMatchCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_VECTOR_GAIN:
                    PerformMixerGainCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_VECTOR_GAIN);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_VECTOR_LOSS:
                    PerformMixerGainCal(AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_VECTOR_LOSS);
                    break;
            }

            copyOCXtoMT();
        }

        protected override void Perform1PCal(int port) 
        {
            // Passing the port as its own frequency-list port makes this a same-domain solve,
            // which writes into OCX.
            common1PCal(port, port);
        }
        /// <summary>
        /// port is for VSWR calibration on a port.
        /// freqListPort is for which frequency list will be use
        /// </summary>
        /// <param name="port"></param>
        /// <param name="FreqListPort"></param>
        protected void Perform1PCal_Mixer(int port, int FreqListPort)
        {
            common1PCal(port, FreqListPort);
        }

        /// <summary>
        /// Solves directivity, source match and tracking for one port. These end up in OCXTemp1,
        /// OCXTemp2 and OCXTemp3. When the load is characterized, has non-zero parameters, or is a
        /// 2.4 mm coax sliding load, the work is handed to common1PMatrixCal.
        /// </summary>
        private void common1PCal(int port, int freqListPort)
        {
            GetCalStandardModelParam("L" + port.ToString(), "LOADIND");
            // When the load is characterized, the fixed-load path below switches to the matrix
            // solve instead of taking the measured load as directivity.
            bool use_sliding = GetCalStandardModelCharacterized("L" + port.ToString());


            FloatComplexVector ed = new FloatComplexVector(NPoints);
            FloatComplexVector ep = new FloatComplexVector(NPoints);
            FloatComplexVector et = new FloatComplexVector(NPoints);
            FloatComplexVector tmp = new FloatComplexVector(NPoints);

            int l, o, s;
            FloatComplexVector OCXTemp1, OCXTemp2, OCXTemp3;
            
            //FREQ1 is the node for Domain 1, which is port 1
            if (port == 1 && freqListPort == 2)
            {
                l = L1X;
                o = O1X;
                s = S1X;
            }
            //FREQ2 is the node for Domain 2, which is port 2
            else
            {
                l = L1;
                o = O1;
                s = S1;
            }

            // Port 1 terms live in OCX[0..2] and port 2 terms in OCX[6..8].
            OCXTemp1 = OCX[0];
            OCXTemp2 = OCX[1];
            OCXTemp3 = OCX[2];
            //*********** for Forward T.S ************
            if (port == 2)
            {
                if (freqListPort == 1)
                {
                    l = L2X;
                    o = O2X;
                    s = S2X;
                }
                else
                {
                    l = L2;
                    o = O2;
                    s = S2;
                }
                OCXTemp1 = OCX[6];
                OCXTemp2 = OCX[7];
                OCXTemp3 = OCX[8];
            }

            //if local port and remote port are different for a domain, then correction terms will not be updated
            if (port != freqListPort)
            {
                // Cross-domain solves work on fresh vectors so the OCX terms are left untouched;
                // their results are stored by name at the end instead.
                OCXTemp1 = new FloatComplexVector(NPoints);
                OCXTemp2 = new FloatComplexVector(NPoints);
                OCXTemp3 = new FloatComplexVector(NPoints);
            }

            //********** STORE MEASURED TERMS ************
            FloatComplexVector msl = this.sData[l];
            FloatComplexVector mo = this.sData[o];
            FloatComplexVector ms = this.sData[s];


            // Short and open model reflections are evaluated on the frequency list of
            // freqListPort, not on the port's own list.
            FloatComplexVector stl = GetCalStandardModel_Mixer("S" + port.ToString(), freqListPort);
            FloatComplexVector otl = GetCalStandardModel_Mixer("O" + port.ToString(), freqListPort);
            
            // stl is of FreqListPort and OTL is of FreqListPort

            SetCalStandardModelParam("L" + port.ToString(), "SlidingLoad", 0.0);

            // Sliding-load path: SlidingLoad is set to 1 and ComputeEDX_SL supplies a per-point
            // value. When the load's CoaxTwoPointFourV parameter is 1, that value replaces the
            // measured load data and the matrix solve takes over. Otherwise it is used directly as
            // directivity.
            if (getSlidingLoad(port))
            {
                SetCalStandardModelParam("L" + port.ToString(), "SlidingLoad", 1.0);
             
                DoubleComplexVector SLmodel = ComputeEDX_SL(port);
           
                double Ldx4VTemp = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");
                if (Ldx4VTemp == 1.0)
                {
                    for (int ldx = 0; ldx < NPoints; ldx++)
                    {
                        msl[ldx] = new FloatComplex((float)SLmodel[ldx].Real, (float)SLmodel[ldx].Imag);
                    }
                    Perform1PMatrixCal(port, freqListPort);
                    return;
                }
                else
                {
                    for (int ldx = 0; ldx < NPoints; ldx++)
                    {
                        OCXTemp1[ldx] = new FloatComplex((float)SLmodel[ldx].Real, (float)SLmodel[ldx].Imag);
                    }
                }
            }
            else
            {  
                // Without a sliding load, an ideal load is assumed only if its parameters test as
                // zero and it is not characterized. In that case the measured load becomes
                // directivity; any other load goes to the matrix solve.
                bool tempBool = testLoadParamsZero(port);
                if (tempBool == false || use_sliding == true)
                {
                    Perform1PMatrixCal(port, freqListPort);
                    return;
                }
                else
                {
                    for (int ldx = 0; ldx < NPoints; ldx++)
                    {
                        OCXTemp1[ldx] = new FloatComplex(msl[ldx].Real, msl[ldx].Imag);
                    }

                }
            }

            // With directivity D, short model S and open model O, source match is (O(ms−D) −
            // S(mo−D)) / (O·S·(ms−mo)). Ideal example: S = −1, O = 1, D = 0, ms = −1, mo = 1 gives
            // tmp = −1, ed = −1, ep = 2, so source match = 0.
            tmp =  otl*( ms - OCXTemp1);
            ed = stl * (mo - OCXTemp1);
            ep = otl * stl * (ms - mo);
            for (int i=0; i<NPoints; i++)		// For each frequency...
            {
                // The guard covers equal short and open readings, or a zero model. Because ep
                // contains stl as a factor, it also prevents the division by stl[i] below. A
                // failing point is set to identity terms: directivity 0, source match 0, tracking
                // 1.
                if(NMathFunctions.Abs(ep[i]) > float.Epsilon) {

                    FloatComplex tmp_z = (tmp[i] - ed[i])/ep[i];
                    OCXTemp2[i] = tmp_z;

                    // Tracking is (ms − D)(1 − S·Es)/S; with the ideal values above, (−1 − 0)(1 −
                    // 0)/(−1) = 1.
                    tmp[i]      = 1.0F - stl[i]*OCXTemp2[i];
                    ed[i]       = (ms[i] - OCXTemp1[i])*tmp[i];

                    OCXTemp3[i] = ed[i]/stl[i];

                }
                else { 
                    OCXTemp2[i] = (FloatComplex)0.0F;
                    OCXTemp3[i] = (FloatComplex)1.0F;
                    OCXTemp1[i] = (FloatComplex)0.0F;
                }
             
            }

            // Cross-domain results are named by model and port: gain with port 1 or loss with port
            // 2 gives the x terms, and gain with port 2 or loss with port 1 gives the y terms.
            // Other error models store nothing here. Same-domain calls store nothing by name;
            // their results are the OCXTemp vectors taken from OCX.
            if (port != freqListPort)
            {
                if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL && port == 1)
                {
                    NewDataIn("EDx", ref OCXTemp1);
                    NewDataIn("EPxS", ref OCXTemp2);
                    NewDataIn("ETxx", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL && port == 2)
                {
                    NewDataIn("EDy", ref OCXTemp1);
                    NewDataIn("EPyS", ref OCXTemp2);
                    NewDataIn("ETyy", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL && port == 2)
                {
                    NewDataIn("EDx", ref OCXTemp1);
                    NewDataIn("EPxS", ref OCXTemp2);
                    NewDataIn("ETxx", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL && port == 1)
                {
                    NewDataIn("EDy", ref OCXTemp1);
                    NewDataIn("EPyS", ref OCXTemp2);
                    NewDataIn("ETyy", ref OCXTemp3);
                }
            }
        }

        public override void Perform1PMatrixCal(int port) 
        {
            // Same-domain form of the matrix solve, using the port's own frequency list.
            common1PMatrixCal(port, port);
        }

        /// <summary>
        /// port is for VSWR calibration on a port.
        /// freqListPort is for which frequency list will be use
        /// </summary>
        /// <param name="port"></param>
        /// <param name="FreqListPort"></param>
        public void Perform1PMatrixCal(int port, int FreqListPort)
        {
            common1PMatrixCal(port, FreqListPort);
        }

        /// <summary>
        /// port is for VSWR calibration on a port.
        /// freqListPort is for which frequency list will be use
        /// </summary>
        /// <param name="port"></param>
        /// <param name="FreqListPort"></param>
        public void Perform1PMatrixCal_Mixer(int port, int FreqListPort)
        {
            common1PMatrixCal(port, FreqListPort);
        }

        /// <summary>
        /// Finds the same three terms by solving one 3x3 system per point from measured (m) and
        /// modelled (Γ) load, open and short. Each row is m = x0 + x1·m·Γ − x2·Γ, which is the
        /// one-port model rearranged. Here x0 is directivity D, x1 is source match Es and x2 = D·Es
        /// − tracking.
        /// </summary>
        private void common1PMatrixCal(int port, int freqListPort)
        {
            FloatComplexVector msl, mo, ms;
            FloatComplexMatrix A = new FloatComplexMatrix(3,3);
            FloatComplexVector x = new FloatComplexVector(3);
            FloatComplexVector b = new FloatComplexVector(3);

            int l, o, s;
            FloatComplexVector OCXTemp1, OCXTemp2, OCXTemp3;
            
            //FREQ1 is the node for Domain 1, which is port 1
            if (port == 1 && freqListPort == 2)
            {
                l = L1X;
                o = O1X;
                s = S1X;
            }
            //FREQ2 is the node for Domain 2, which is port 2
            else
            {
                l = L1;
                o = O1;
                s = S1;
            }

            OCXTemp1 = OCX[0];
            OCXTemp2 = OCX[1];
            OCXTemp3 = OCX[2];
            //*********** for Forward T.S ************
            if (port == 2)
            {
                if (freqListPort == 1)
                {
                    l = L2X;
                    o = O2X;
                    s = S2X;
                }
                else
                {
                    l = L2;
                    o = O2;
                    s = S2;
                }
                OCXTemp1 = OCX[6];
                OCXTemp2 = OCX[7];
                OCXTemp3 = OCX[8];
            }
            
            //if local port and remote port are different for a domain, then correction terms will not be updated
            if (port != freqListPort)
            {
                OCXTemp1 = new FloatComplexVector(NPoints);
                OCXTemp2 = new FloatComplexVector(NPoints);
                OCXTemp3 = new FloatComplexVector(NPoints);
            }
           
            //********** STORE MEASURED TERMS ************
            msl = this.sData[l];
            mo = this.sData[o];
            ms = this.sData[s];

            FloatComplexVector sl = GetCalStandardModel_Mixer("S" + port.ToString(), freqListPort);
            FloatComplexVector ol = GetCalStandardModel_Mixer("O" + port.ToString(), freqListPort);
            // Unlike the closed form, the load model is also used here, so a non-ideal or
            // characterized load is included in the solve.
            FloatComplexVector ll = GetCalStandardModel_Mixer("L" + port.ToString(), freqListPort);
            
            for (int i = 0; i < NPoints; i++)
            {
                b[0] = msl[i];
                b[1] = mo[i];
                b[2] = ms[i];
                // Column 0 holds directivity's coefficient of 1, column 1 m·Γ for source match,
                // and column 2 −Γ. Rows 0–2 are load, open and short.
                A[0, 0] = 1.0F;
                A[1, 0] = 1.0F;
                A[2, 0] = 1.0F;
                A[0, 1] = msl[i] * ll[i];
                A[1, 1] = mo[i] * ol[i];
                A[2, 1] = ms[i] * sl[i];
                A[0, 2] = -ll[i];
                A[1, 2] = -ol[i];
                A[2, 2] = -sl[i];

                try
                {
                    FloatComplexLUFact lu = new FloatComplexLUFact(A);
                    x = lu.Solve(b);
                    OCXTemp1[i] = x[0];
                    OCXTemp2[i] = x[1];
                    // Tracking is recovered from x2 = D·Es − Er as Er = Es·D − x2.
                    OCXTemp3[i] = OCXTemp2[i] * OCXTemp1[i] - x[2];
                }
                catch (System.Exception ex)
                {
                    OCXTemp1[i] = msl[i];
                    exx = ex;
                }
            }

            // The naming rule here matches the end of common1PCal, so cross-domain terms land
            // under the same names whichever solver produced them.
            if (port != freqListPort)
            {
                if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL && port == 1)
                {
                    NewDataIn("EDx", ref OCXTemp1);
                    NewDataIn("EPxS", ref OCXTemp2);
                    NewDataIn("ETxx", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL && port == 2)
                {
                    NewDataIn("EDy", ref OCXTemp1);
                    NewDataIn("EPyS", ref OCXTemp2);
                    NewDataIn("ETyy", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL && port == 2)
                {
                    NewDataIn("EDx", ref OCXTemp1);
                    NewDataIn("EPxS", ref OCXTemp2);
                    NewDataIn("ETxx", ref OCXTemp3);
                }
                else if (ErrorModel == AC_MiddleTierPublic.MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL && port == 1)
                {
                    NewDataIn("EDy", ref OCXTemp1);
                    NewDataIn("EPyS", ref OCXTemp2);
                    NewDataIn("ETyy", ref OCXTemp3);
                }
            }
        }


        /// <summary>
        /// Returns a standard's modelled response on the "MixerFreq" list of the given port; for
        /// example, freqListPort 2 reads "MixerFreq2". getAdjustedFrequency is applied only to the
        /// second fetched list, and ModelOut receives both lists. A key that is not in
        /// m_ModelHashTable throws a CalException.
        /// </summary>
        protected FloatComplexVector GetCalStandardModel_Mixer(string type_port, int freqListPort)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                List<double> freq = DataFreqListOut("MixerFreq" + freqListPort);
                List<double> freq2 = DataFreqListOut("MixerFreq" + freqListPort);
                this.getAdjustedFrequency(freq2);
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut(freq, freq2);
            }
            else
                throw new CalException("GetStandardModel function does not know " + type_port);
        }
    }
}
