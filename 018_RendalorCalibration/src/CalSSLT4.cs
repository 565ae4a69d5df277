/*
 * Sets up and solves the one-port part of a calibration built on CalSOLT4, where each port is
 * measured with a load and three shorts (S, SS, SSS), and port pairs are measured with thru and
 * reflect standards. An init overload sets the point count, the port count and the frequency list,
 * then calls initCommon, which fixes 76 slot indices into sData and resets the per-pair thru
 * tables. Once raw data is in m_AllData, initCommon2 takes the standards block, builds the
 * standard models and registers every slot under its name in m_HashTable. Perform1PCal writes the
 * terms e00, e0xe1x and e0x into OCX for one port. It either solves them in closed form from a
 * known e00, or hands off to Perform1PMatrixCal, which solves a 3x3 system at each point.
 * Perform1PResponseCal writes a tracking-only term. The static slot indices are shared by every
 * instance and only hold their values after initCommon has run.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Extends the CalSOLT4 slot layout with a second short (SS) and a third short (SSS) per port,
    /// and overrides the one-port solvers to use them.
    /// </summary>
    [Serializable]
    internal class CalSSLT4 : CalSOLT4
    {
        /// <summary>
        /// Holds the last exception thrown while factoring or solving in Perform1PMatrixCal; it is
        /// stored there, not rethrown, and nothing else in this class reads it.
        /// </summary>
        private Exception exx;

        //
        // Slots, used with m_standardsModels
        //
        protected static int SS1;
        protected static int SS2;
        protected static int SS3;
        protected static int SS4;
        protected static int SSS1;
        protected static int SSS2;
        protected static int SSS3;
        protected static int SSS4;

        public CalSSLT4()
            : base()
        {
            // The base constructor's standard key names are cleared here, so this class starts
            // with an empty StandardsKeynames list.
            Trace.WriteLine("SSLT4 Cal constructor");

            StandardsKeynames.Clear();
        }

        /// <summary>
        /// Initialize the cal object.  This allocates the various storage assets used in the calibration.
        /// </summary>
        /// <param name="npts"></param>
        /// <param name="nPorts"></param>
        public override void init(int npts, int nPorts)
        {
            // The nPorts argument is ignored; NPorts is always forced to 4, and both m_AllData and
            // m_Freq are reset to null before initCommon lays out the slots.
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;

            initCommon(npts);
        }

        public override void init(int npts)
        {
            // Same setup as the two-argument overload: four ports, no data or frequencies yet,
            // then initCommon.
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;

            initCommon(npts);
        }// end setup ONLY 4 port

        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            // NAppPoints keeps the application point count even when a branch below changes
            // NPoints, so the two can differ after this method runs.
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            NAppPoints = NPoints;
            NPorts = 4;
            m_AllData = null;
            double[] tempFreqArray = null;

            ChannelAccessPoint = channelAccessPoint;
            // In digitizer profiling mode, the point count becomes the display count and the
            // frequencies are taken from the profiling list.
            if (channelAccessPoint.IsCProfileDigitizerMode)
            {
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                tempFreqArray = new double[NPoints];
                tempFreqArray = channelAccessPoint.GetCProfilingFreqList().ToArray();
            }
            else if (channelAccessPoint.CwMode.IsCwOn == true && channelAccessPoint.IsCwDigitizerApp == false)
            {
                // With CW on and no CW digitizer app, the sweep collapses to a single point at the
                // CW frequency.
                NPoints = 1;
                tempFreqArray = new double[NPoints];
                for (int i = 0; i < NPoints; ++i)
                {
                    tempFreqArray[i] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {

                tempFreqArray = new double[NPoints];

                // In a power sweep, every point reuses the one frequency chosen by
                // PwrSwpFreqIndex, because only the power changes across the sweep.
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    for (int i = 0; i < NPoints; ++i)
                    {
                        tempFreqArray[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                    }
                }
                else
                {
                    // Otherwise each point i is mapped through FrequencyIndexes into
                    // FrequencyList; for example, indexes {0, 2, 4} pick the first, third and
                    // fifth entries.
                    for (int i = 0; i < NPoints; ++i)
                    {
                        tempFreqArray[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                    }
                }
            }
            m_Freq = null;

            // initCommon runs before DataIn, so the slot layout and setupData are in place before
            // the frequency list is stored.
            initCommon(NPoints);

            DataIn("FREQ", tempFreqArray);
        }// end ChannelAccessPoint version

        protected override void initCommon(int npts)
        {
            // There are 76 slots, numbered 0 to 75 with no gaps, mostly in groups of four; a new
            // standard needs a new index here, a larger NStandards, and matching entries in
            // initCommon2.
            NStandards = 76;

            // set the locations for various models.
            // Load
            L1 = 0;
            L2 = 1;
            L3 = 2;
            L4 = 3;

            // Slightly Different Short
            SS1 = 4;
            SS2 = 5;
            SS3 = 6;
            SS4 = 7;

            // Short
            S1 = 8;
            S2 = 9;
            S3 = 10;
            S4 = 11;

            // Thru series
            T11 = 12;
            T12 = 13;
            T21 = 14;
            T22 = 15;

            //Thru Series
            T1311 = 16;
            T13 = 17;
            T31 = 18;
            T1333 = 19;

            //Thru Series
            T1411 = 20;
            T14 = 21;
            T41 = 22;
            T1444 = 23;

            //THru Series
            T2322 = 24;
            T23 = 25;
            T32 = 26;
            T2333 = 27;

            //Thru Series
            T2422 = 28;
            T24 = 29;
            T42 = 30;
            T2444 = 31;

            //Thru Series
            T3433 = 32;
            T34 = 33;
            T43 = 34;
            T3444 = 35;

            // 12 extra points for, reverse leakage, 
            // forward and reverse load match.
            // Load
            X21 = 36;
            X12 = 37;
            X31 = 38;
            X13 = 39;
            X41 = 40;
            X14 = 41;
            X32 = 42;
            X23 = 43;
            X42 = 44;
            X24 = 45;
            X43 = 46;
            X34 = 47;

            // Eight more thru slots (48 to 55) follow the X slots; they take part in the name
            // table in initCommon2 but get no standard model in setupStandardsModels.
            T13A1B1 = 48;
            T24A2B2 = 49;
            T13A3B3 = 50;
            T24A4B4 = 51;
            T14A1B1 = 52;
            T23A2B2 = 53;
            T23A3B3 = 54;
            T14A4B4 = 55;

            // Addition for SSS for tests 9 and 10.
            SSS1 = 56;
            SSS2 = 57;
            SSS3 = 58;
            SSS4 = 59;

            // Thru Refelect
            R1311 = 60;
            R13 = 61;
            R31 = 62;
            R1333 = 63;

            //Thru Refelect
            R1411 = 64;
            R14 = 65;
            R41 = 66;
            R1444 = 67;

            //THru Reflect
            R2322 = 68;
            R23 = 69;
            R32 = 70;
            R2333 = 71;

            //Thru Reflect
            R2422 = 72;
            R24 = 73;
            R42 = 74;
            R2444 = 75;

            // setupData and Rotate_init are called only after every index and NStandards have been
            // set.
            setupData();
            Rotate_init();

            // The two work matrices are reallocated on each initCommon call, as a 4x4 and a 3x3.
            ADET = new FloatComplexMatrix(4, 4);
            ADET1 = new FloatComplexMatrix(3, 3);

            // Each table is cleared before its six pairs are added, so initCommon can run again on
            // the same object.
            myThruPorts.Clear();
            myThruLength.Clear();
            myThruLength.Add(MTEnum.CalPort.port12, 0.0);
            myThruLength.Add(MTEnum.CalPort.port13, 0.0);
            myThruLength.Add(MTEnum.CalPort.port14, 0.0);
            myThruLength.Add(MTEnum.CalPort.port23, 0.0);
            myThruLength.Add(MTEnum.CalPort.port24, 0.0);
            myThruLength.Add(MTEnum.CalPort.port34, 0.0);
            myCalPorts.Clear();
            myCalTypes.Clear();

            myTrueThru.Clear();
            myTrueThru.Add(MTEnum.CalPort.port12, false);
            myTrueThru.Add(MTEnum.CalPort.port13, false);
            myTrueThru.Add(MTEnum.CalPort.port14, false);
            myTrueThru.Add(MTEnum.CalPort.port23, false);
            myTrueThru.Add(MTEnum.CalPort.port24, false);
            myTrueThru.Add(MTEnum.CalPort.port34, false);

            // Sliding load starts off on all four ports, so Perform1PCal takes its non-sliding
            // path until a caller turns it on.
            setSlidingLoad(MTEnum.CalPort.port1, false);
            setSlidingLoad(MTEnum.CalPort.port2, false);
            setSlidingLoad(MTEnum.CalPort.port3, false);
            setSlidingLoad(MTEnum.CalPort.port4, false);
        }// end init_common

        protected override void initCommon2(int npts)
        {
            // Takes the first NStandards * npts values of m_AllData as the raw standards; with
            // npts = 201 that is the range 0 to 15275, so m_AllData must hold at least that many
            // values.
            m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
            // The models are built before the name table is filled; Perform1PCal and the other
            // solvers read these models by name.
            setupStandardsModels();

            // m_HashTable is not cleared here, unlike the tables in initCommon, so each name maps
            // to its sData slot only from the first call onward.
            m_HashTable.Add("L1", sData[L1]);
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("L3", sData[L3]);
            m_HashTable.Add("L4", sData[L4]);
            m_HashTable.Add("SSS1", sData[SSS1]);
            m_HashTable.Add("SSS2", sData[SSS2]);
            m_HashTable.Add("SSS3", sData[SSS3]);
            m_HashTable.Add("SSS4", sData[SSS4]);
            m_HashTable.Add("SS1", sData[SS1]);
            m_HashTable.Add("SS2", sData[SS2]);
            m_HashTable.Add("SS3", sData[SS3]);
            m_HashTable.Add("SS4", sData[SS4]);
            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("S3", sData[S3]);
            m_HashTable.Add("S4", sData[S4]);
            m_HashTable.Add("T11", sData[T11]);
            m_HashTable.Add("T12", sData[T12]);
            m_HashTable.Add("T21", sData[T21]);
            m_HashTable.Add("T22", sData[T22]);
            m_HashTable.Add("X21", sData[X21]);
            m_HashTable.Add("X12", sData[X12]);
            m_HashTable.Add("T1311", sData[T1311]);
            m_HashTable.Add("T13", sData[T13]);
            m_HashTable.Add("T31", sData[T31]);
            m_HashTable.Add("T1333", sData[T1333]);
            m_HashTable.Add("X31", sData[X31]);
            m_HashTable.Add("X13", sData[X13]);
            m_HashTable.Add("R1311", sData[R1311]);
            m_HashTable.Add("R13", sData[R13]);
            m_HashTable.Add("R31", sData[R31]);
            m_HashTable.Add("R1333", sData[R1333]);
            m_HashTable.Add("T1411", sData[T1411]);
            m_HashTable.Add("T14", sData[T14]);
            m_HashTable.Add("T41", sData[T41]);
            m_HashTable.Add("T1444", sData[T1444]);
            m_HashTable.Add("X41", sData[X41]);
            m_HashTable.Add("X14", sData[X14]);
            m_HashTable.Add("R1411", sData[R1411]);
            m_HashTable.Add("R14", sData[R14]);
            m_HashTable.Add("R41", sData[R41]);
            m_HashTable.Add("R1444", sData[R1444]);
            m_HashTable.Add("T2322", sData[T2322]);
            m_HashTable.Add("T23", sData[T23]);
            m_HashTable.Add("T32", sData[T32]);
            m_HashTable.Add("T2333", sData[T2333]);
            m_HashTable.Add("X32", sData[X32]);
            m_HashTable.Add("X23", sData[X23]);
            m_HashTable.Add("R2322", sData[R2322]);
            m_HashTable.Add("R23", sData[R23]);
            m_HashTable.Add("R32", sData[R32]);
            m_HashTable.Add("R2333", sData[R2333]);
            m_HashTable.Add("T2422", sData[T2422]);
            m_HashTable.Add("T24", sData[T24]);
            m_HashTable.Add("T42", sData[T42]);
            m_HashTable.Add("T2444", sData[T2444]);
            m_HashTable.Add("X42", sData[X42]);
            m_HashTable.Add("X24", sData[X24]);
            m_HashTable.Add("R2422", sData[R2422]);
            m_HashTable.Add("R24", sData[R24]);
            m_HashTable.Add("R42", sData[R42]);
            m_HashTable.Add("R2444", sData[R2444]);
            m_HashTable.Add("T3433", sData[T3433]);
            m_HashTable.Add("T34", sData[T34]);
            m_HashTable.Add("T43", sData[T43]);
            m_HashTable.Add("T3444", sData[T3444]);
            m_HashTable.Add("X43", sData[X43]);
            m_HashTable.Add("X34", sData[X34]);
            m_HashTable.Add("T13A1B1", sData[T13A1B1]);
            m_HashTable.Add("T24A2B2", sData[T24A2B2]);
            m_HashTable.Add("T13A3B3", sData[T13A3B3]);
            m_HashTable.Add("T24A4B4", sData[T24A4B4]);
            m_HashTable.Add("T14A1B1", sData[T14A1B1]);
            m_HashTable.Add("T23A2B2", sData[T23A2B2]);
            m_HashTable.Add("T23A3B3", sData[T23A3B3]);
            m_HashTable.Add("T14A4B4", sData[T14A4B4]);
            // The four ASSUR slots are indices that this class neither assigns nor allocates.
            m_HashTable.Add("ASSUR11", sData[ASSUR11]);
            m_HashTable.Add("ASSUR12", sData[ASSUR12]);
            m_HashTable.Add("ASSUR21", sData[ASSUR21]);
            m_HashTable.Add("ASSUR22", sData[ASSUR22]);
        }// end initCommon2

        public override void init(double[] inFreq, int nPts, double refImp, double tLength,
            FloatComplexVector allData)
        {
            // Unpacks one flat vector laid out in blocks of nPts: blocks 0 to 11 go to m_AllData,
            // blocks 12 to 15 to m_RawS, and blocks 16 to 19 to m_CorrS, so allData needs at least
            // 20 * nPts values.
            NPoints = nPts;
            NAppPoints = nPts;
            int start = 0;
            int stop = 12;
            // With nPts = 101, m_AllData gets the range 0 to 1211, m_RawS gets 1212 to 1615, and
            // m_CorrS gets 1616 to 2019.
            m_AllData = allData[new Range(start * NPoints, stop * NPoints - 1)];

            start = 12;
            stop = 16;
            m_RawS = allData[new Range(start * NPoints, stop * NPoints - 1)];

            start = 16;
            stop = 20;
            m_CorrS = allData[new Range(start * NPoints, stop * NPoints - 1)];

            // The frequencies are copied into a new list, so later changes to inFreq do not reach
            // m_Freq.
            m_Freq = new List<double>();
            for (int i = 0; i < inFreq.Length; ++i)
            {
                m_Freq.Add(inFreq[i]);
            }

            ThruLength = tLength;
            RefImpedance = refImp;

            // Unlike the other init overloads, this one sets NPorts to 2, and setupStandardsModels
            // later sizes its model array and per-port models from that value.
            NPorts = 2;
            initCommon(nPts);

            DataIn("FREQ", inFreq);
        }// end S2P version

        /// <summary>
        /// Perform the 1 port cal portion of the algorithm
        /// </summary>
        /// <param name="port"></param>
        protected override void Perform1PCal(int port)
        {
            GetCalStandardModelParam("L" + port.ToString(), "LOADIND");

            // When the load standard is characterized, the matrix solve below is used instead of
            // the closed form.
            bool coaxTwoPointFourV = GetCalStandardModelCharacterized("L" + port.ToString());

            FloatComplexVector d = new FloatComplexVector(NPoints);
            FloatComplexVector k = new FloatComplexVector(NPoints);
            FloatComplexVector l = new FloatComplexVector(NPoints);
            FloatComplexVector denom = new FloatComplexVector(NPoints);
            // The port 1 vectors are the defaults; any port value other than 2, 3 or 4 keeps them.
            FloatComplexVector L = sData[L1];
            FloatComplexVector gL = sData[SS1];
            FloatComplexVector gS;
            gS = sData[S1];
            FloatComplexVector e00 = OCX[0];
            FloatComplexVector e0xe1x = OCX[1];
            FloatComplexVector e0x = OCX[2];

            if (port == 2)
            {
                L = sData[L2];
                gL = sData[SS2];
                gS = sData[S2];
                e00 = OCX[6];
                e0xe1x = OCX[7];
                e0x = OCX[8];
            }
            else if (port == 3)
            {
                L = sData[L3];
                gL = sData[SS3];
                gS = sData[S3];
                // For ports 3 and 4 the OCX positions are not consecutive (12, 19, 17 and 24, 33,
                // 31); the same mapping is repeated in Perform1PMatrixCal and must stay in step
                // with it.
                e00 = OCX[12];
                e0xe1x = OCX[19];
                e0x = OCX[17];
            }
            else if (port == 4)
            {
                L = sData[L4];
                gL = sData[SS4];
                gS = sData[S4];
                e00 = OCX[24];
                e0xe1x = OCX[33];
                e0x = OCX[31];
            }

            // a and gLx are the model reflections of the S and SS shorts, paired with the measured
            // gS and gL.
            FloatComplexVector a = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector gLx = GetCalStandardModel("SS" + port.ToString());

            // The SlidingLoad model parameter is reset to 0 on every call and raised to 1 only
            // when sliding load is enabled for this port.
            SetCalStandardModelParam("L" + port, "SlidingLoad", 0.0);
            if (getSlidingLoad(port))
            {
                SetCalStandardModelParam("L" + port, "SlidingLoad", 1.0);

                DoubleComplexVector htepEDX;
                // The EDX values from the sliding-load computation are used in one of two ways
                // below.
                htepEDX = ComputeEDX_SL(port);

                double lcaxParam;
                lcaxParam = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");
                bool testPort = testS1P(port);

                // If the load is flagged CoaxTwoPointFourV or testS1P passes, the EDX values
                // replace the load measurement, and the matrix solve then reads the load slot
                // again as its first standard whenever calMethod is not NoReversMatch.
                if (lcaxParam == 1.0 || testPort == true)
                {
                    for (int j = 0; j < NPoints; ++j)
                    {
                        L[j] = new FloatComplex(htepEDX[j].Real, htepEDX[j].Imag);
                    }
                    Perform1PMatrixCal(port);
                    return;
                }
                else
                {
                    for (int j = 0; j < NPoints; ++j)
                    {
                        // Otherwise EDX is used directly as e00, and the closed form below solves
                        // the remaining two terms.
                        e00[j] = new FloatComplex(htepEDX[j].Real, htepEDX[j].Imag);
                    }
                }
            }
            else
            {
                bool loadParamsZero = testLoadParamsZero(port);
                bool testPort = testS1PSS(port);

                // The matrix solve is chosen when the load has nonzero parameters, is
                // characterized, the method is NoReversMatch, or testS1PSS passes.
                if (loadParamsZero == false ||
                    coaxTwoPointFourV == true ||
                    calMethod == MTEnum.CalMethod.NoReversMatch ||
                    testPort == true)
                {
                    Perform1PMatrixCal(port);
                    return;
                }
                else
                {
                    for (int j = 0; j < NPoints; ++j)
                    {
                        // If none of those conditions hold, the measured load is taken as e00 as
                        // it stands.
                        e00[j] = new FloatComplex(L[j].Real, L[j].Imag);
                    }
                }
            }

            // If each short's measurement is m = e00 + T*G/(1 - E*G), eliminating T between the
            // two shorts gives E = (d - k) / l, where d = a(gL - e00), k = gLx(gS - e00) and l =
            // gLx*a*(gL - gS).
            k = gLx * (gS - e00);
            d = a * (gL - e00);
            l = gLx * a * (gL - gS);

            for (int i = 0; i < NPoints; ++i)
            {
                // l is zero when gLx or a is zero or when the two short measurements are equal, so
                // this test also protects the division by gLx below; float.Epsilon is the smallest
                // positive float, so only zero or subnormal values fail it.
                if (NMathFunctions.Abs(l[i]) > float.Epsilon)
                {
                    denom[i] = (d[i] - k[i]) / l[i];
                    e0xe1x[i] = denom[i];
                    // Gets T from the SS short: T = (gL - e00)(1 - gLx*E)/gLx, with d and k reused
                    // as scratch values.
                    d[i] = 1.0f - gLx[i] * e0xe1x[i];
                    k[i] = (gL[i] - e00[i]) * d[i];
                    e0x[i] = k[i] / gLx[i];
                }
                else
                {
                    // At a point where the system is degenerate, the terms are set to e00 = 0,
                    // e0xe1x = 0 and e0x = 1 instead.
                    e0xe1x[i] = (FloatComplex)0.0f;
                    e0x[i] = (FloatComplex)1.0f;
                    e00[i] = (FloatComplex)0.0f;
                }
            }// end for
        }// end Perform1PCal

        protected override void Perform1PResponseCal(int port)
        {
            // Assumes the one-port model with no e0xe1x term, m = e00 + T*G, so T = (m - e00)/G;
            // e00 must already be set for this port.
            FloatComplexVector gL3 = sData[SSS1];
            FloatComplexVector gL2 = sData[SS1];
            FloatComplexVector gL1 = sData[S1];
            FloatComplexVector e00 = OCX[0];
            FloatComplexVector e01e10 = OCX[2];

            if (port == 2)
            {
                gL3 = sData[SSS2];
                gL2 = sData[SS2];
                gL1 = sData[S2];
                e00 = OCX[6];
                e01e10 = OCX[8];
            }
            else if (port == 3)
            {
                gL3 = sData[SSS3];
                gL2 = sData[SS3];
                gL1 = sData[S3];
                e00 = OCX[12];
                e01e10 = OCX[17];
            }
            else if (port == 4)
            {
                gL3 = sData[SSS4];
                gL2 = sData[SS4];
                gL1 = sData[S4];
                e00 = OCX[24];
                e01e10 = OCX[31];
            }

            // pick the reflect standard with the largest summed magnitude
            DoubleVector elecLen = new DoubleVector(3);
            elecLen[0] = (double)NMathFunctions.Sum(NMathFunctions.Abs(gL1));
            elecLen[1] = (double)NMathFunctions.Sum(NMathFunctions.Abs(gL2));
            elecLen[2] = (double)NMathFunctions.Sum(NMathFunctions.Abs(gL3));
            int minLen;
            // For example, magnitude sums of 150, 198 and 120 give index 1, so the SS short and
            // its SS model are used for every point.
            minLen = NMathFunctions.MaxIndex(elecLen);

            FloatComplexVector subGamma;
            subGamma = GetCalStandardModel("S" + port.ToString());
            if (minLen == 1) { subGamma = GetCalStandardModel("SS" + port.ToString()); }
            else if (minLen == 2) { subGamma = GetCalStandardModel("SSS" + port.ToString()); }

            for (int j = 0; j < NPoints; ++j)
            {
                if (minLen == 0)
                {
                    // Each branch divides the difference between the chosen short's measurement
                    // and e00 by that short's model value at the same point.
                    e01e10[j] = (gL1[j] - e00[j]) / subGamma[j];
                }
                else if (minLen == 1)
                {
                    e01e10[j] = (gL2[j] - e00[j]) / subGamma[j];
                }
                else if (minLen == 2)
                {
                    e01e10[j] = (gL3[j] - e00[j]) / subGamma[j];
                }
            }// end for
        }// end Perform1PResponseCal

        /// <summary>
        /// Solves the full three-term model at each point from three standards with known models,
        /// without needing e00 in advance, and writes e00, e0xe1x and e0x.
        /// </summary>
        public override void Perform1PMatrixCal(int port)
        {
            FloatComplexVector source1 = new FloatComplexVector();
            FloatComplexVector measL;
            FloatComplexVector measLx;
            FloatComplexVector e00;
            FloatComplexVector e0xe1x;
            FloatComplexVector e0x;

            FloatComplexMatrix m11 = new FloatComplexMatrix(3, 3);
            FloatComplexVector v11 = new FloatComplexVector(3);
            FloatComplexVector sol = new FloatComplexVector(3);

            // The first standard is the load, or the SSS short when calMethod is NoReversMatch,
            // and the matching model is chosen the same way below.
            source1 = sData[SSS1];
            if (calMethod != MTEnum.CalMethod.NoReversMatch) { source1 = sData[L1]; }

            measLx = sData[SS1];
            measL = sData[S1];
            e00 = OCX[0];
            e0xe1x = OCX[1];
            e0x = OCX[2];

            if (port == 2)
            {
                source1 = sData[SSS2];
                if (calMethod != MTEnum.CalMethod.NoReversMatch) { source1 = sData[L2]; }
                measLx = sData[SS2];
                measL = sData[S2];
                e00 = OCX[6];
                e0xe1x = OCX[7];
                e0x = OCX[8];
            }
            else if (port == 3)
            {
                source1 = sData[SSS3];
                if (calMethod != MTEnum.CalMethod.NoReversMatch) { source1 = sData[L3]; }
                measLx = sData[SS3];
                measL = sData[S3];
                e00 = OCX[12];
                e0xe1x = OCX[19];
                e0x = OCX[17];
            }
            else if (port == 4)
            {
                source1 = sData[SSS4];
                if (calMethod != MTEnum.CalMethod.NoReversMatch) { source1 = sData[L4]; }
                measLx = sData[SS4];
                measL = sData[S4];
                e00 = OCX[24];
                e0xe1x = OCX[33];
                e0x = OCX[31];
            }

            FloatComplexVector devAssumedRefl;
            FloatComplexVector assumedSS;
            FloatComplexVector assumedSource;

            devAssumedRefl = GetCalStandardModel("S" + port.ToString());
            assumedSS = GetCalStandardModel("SS" + port.ToString());

            if (calMethod == MTEnum.CalMethod.NoReversMatch)
            {
                assumedSource = GetCalStandardModel("SSS" + port.ToString());
            }
            else
            {
                assumedSource = GetCalStandardModel("L" + port.ToString());
            }

            // Each row applies m = x0 + m*G*x1 - G*x2, which is the model m = (e00 - D*G)/(1 -
            // E*G) rearranged with x0 = e00, x1 = E and x2 = D = e00*E - T.
            for (int j = 0; j < NPoints; ++j)
            {
                v11[0] = source1[j];
                v11[1] = measLx[j];
                v11[2] = measL[j];

                m11[0, 0] = (FloatComplex)1.0f;
                m11[1, 0] = (FloatComplex)1.0f;
                m11[2, 0] = (FloatComplex)1.0f;

                m11[0, 1] = source1[j] * assumedSource[j];
                m11[1, 1] = measLx[j] * assumedSS[j];
                m11[2, 1] = measL[j] * devAssumedRefl[j];

                m11[0, 2] = -assumedSource[j];
                m11[1, 2] = -assumedSS[j];
                m11[2, 2] = -devAssumedRefl[j];
                try
                {
                    FloatComplexLUFact lufact1 = new FloatComplexLUFact(m11);
                    sol = lufact1.Solve(v11);
                    e00[j] = sol[0];
                    e0xe1x[j] = sol[1];
                    // The tracking term is recovered as T = E*e00 - D, from the solved x1, x0 and
                    // x2.
                    e0x[j] = e0xe1x[j] * e00[j] - sol[2];
                }
                catch (Exception e)
                {
                    // If factoring or solving throws, e00 falls back to the raw first-standard
                    // measurement, the other two terms at that point are left unchanged, and the
                    // exception is kept in exx.
                    e00[j] = source1[j];
                    exx = e;
                }
            }// end for
        }// end Perform1PMatrixCal

        protected override void setupStandardsModels()
        {
            // Creates one model per standard that has a model: four per port (L, S, SS and SSS,
            // for ports 1 to NPorts), then 24 thru models; no models are created for the X, R or
            // A/B thru slots.
            CalDeviceFactory calDevFactory = new CalDeviceFactory();
            int n = 24; // 12 points for short, open, load, through
            // With NPorts = 4 the array holds 24 + 16 = 40 models, and with NPorts = 2 it holds
            // 32, which the per-port loop and the 24 thru entries fill exactly.
            m_calStandardModel = new CalStandardModel[n + (NPorts * 4)]; // 4 for standards, slidingLoad, sss, and ss
            int i = 0;

            // Models for each port are registered under L, S, SS and SSS plus the port number, so
            // GetCalStandardModel lookups for ports above NPorts find no model here.
            for (int ii = 1; ii <= NPorts; ++ii)
            {
                m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + ii.ToString(), m_calStandardModel[i]);
                ++i;

                m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + ii.ToString(), m_calStandardModel[i]);
                ++i;

                // The below short standard is different since it has small offsets
                // within itself.
                m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SS" + ii.ToString(), m_calStandardModel[i]);
                ++i;

                // Third standard is for test 9 and 10 on the verification page
                m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("SSS" + ii.ToString(), m_calStandardModel[i]);
                ++i;
            }

            // The thru models come as T11, T12, T21 and T22, then groups of four for the pairs
            // 1-3, 1-4, 2-3, 2-4 and 3-4, which matches the slot order in initCommon.
            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1311", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T13", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T31", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1333", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1411", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T14", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T41", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1444", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2322", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T23", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T32", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2333", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2422", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T24", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T42", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2444", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3433", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T34", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T43", m_calStandardModel[i]);
            ++i;

            m_calStandardModel[i] = calDevFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3444", m_calStandardModel[i]);
            ++i;
        }// end SetupStandardsModels

        public override MTEnum.CalType ErrorModel
        {
            // The property simply reads and writes the stored m_errorModel value, with no
            // validation.
            get { return m_errorModel; }
            set { m_errorModel = value; }
        }
    }// end CalSSLT4
}// end namespace
