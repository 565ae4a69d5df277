/*
 * Computes the one-port and transmission error terms of a four-port calibration and stores them in
 * the OCX vectors, reading raw standard measurements from sData. init_Quad maps a port pair onto
 * index and name fields, and the transmission routines and calcETxyTMS read those fields, so
 * init_Quad must run first; both transmission routines call it themselves. The one-port routines
 * use a fixed slot layout per port: 0/1/2 for port 1, 6/7/8 for port 2, 12/19/17 for port 3 and
 * 24/33/31 for port 4. Perform1PCal chooses between a closed-form short/open solution, a
 * sliding-load estimate from ComputeEDX_SL and the 3x3 solve in Perform1PMatrixCal. The init
 * overloads set the point count, clear m_AllData and m_Freq, and then call initCommon.
 */
using System;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;

namespace Rendalor.Calibration
{
    partial class CalSOLT4 : BaseCal
    {
        /// <summary>
        /// Evaluates ETxy*ETxx / (ETxx + EDx*(EPxL - EPxS)) at point imap, using the OCX indices
        /// chosen by the last init_Quad call. If anything in the computation throws, the result is
        /// 1.
        /// </summary>
        private CenterSpace.NMath.Core.FloatComplex calcETxyTMS(int imap)
        {
            try
            {
                FloatComplex ex1 = OCX[ETxy][imap] * OCX[ETxx][imap];
                FloatComplex ex2 = OCX[ETxx][imap] + OCX[EDx][imap] * (OCX[EPxL][imap] - OCX[EPxS][imap]);
                return ex1 / ex2;
            }
            catch
            {
                return 1f;
            }
        }

        /// <summary>
        /// Sets the per-pair index fields into OCX and sData, the string keys and the error-term
        /// enums; x is the lower-numbered port of the pair and y the higher. A value matching none
        /// of the six branches leaves every field as it was. EDx/EPxS/ETxx and EDy/EPyS/ETyy match
        /// the slots the one-port routines write, e.g. for P23 x reads 6/7/8 (port 2) and y reads
        /// 12/19/17 (port 3).
        /// </summary>
        protected override void init_Quad(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
        {
               // EDx, EDy, Tyy, Txx, Txy, Tyx, EPxS, EPyS, ETxy, ETyx, ETxx, ETyy, EPxL, EPyL
             if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P12)
            {
                EDx = 0;
                EDy = 6;
                Tyy = T22;
                Txx = T11;
                Txy = T12;
                Tyx = T21;
                EPxS = 1;
                EPyS = 7;

                // Each port keeps the same EPxL/EPyL index in every pair it belongs to: port 1
                // uses 10, port 2 uses 4, port 3 uses 18 and port 4 uses 32.
                ETxy = 9;
                ETyx = 3;
                ETxx = 2;
                ETyy = 8;
                EPxL = 10;
                EPyL = 4;

                strPort = "T12";
                strPort11 = "T11";
                strPort12 = "T12";
                strPort21 = "T21";
                strPort22 = "T22";

                // Each enum carries the number of the index it pairs with: ET_QUAD9 goes with ETxy
                // = 9, ET_QUAD3 with ETyx = 3, ET_QUAD10 with EPxL = 10 and ET_QUAD4 with EPyL =
                // 4.
                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD9;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD3;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD10;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD4;

                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";

                AxBx = T14A1B1;
                AyBy = T24A2B2;

                strR11 = "S11R";
                strR12 = "S12R";
                strR21 = "S21R";
                strR22 = "S22R";

                strC11 = "S11C";
                strC12 = "S12C";
                strC21 = "S21C";
                strC22 = "S22C";

                // These are the physical port numbers of the pair, x before y.
                xxport = 1;
                yyport = 2;
            }
            else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P13)
            {
                EDx = 0;
                EDy = 12;
                Tyy = T1333;
                Txx = T1311;
                Txy = T13;
                Tyx = T31;
                EPxS = 1;
                EPyS = 19;

                ETxy = 15;
                ETyx = 13;
                ETxx = 2;
                ETyy = 17;
                EPxL = 10;
                EPyL = 18;

                strPort = "T13";
                strPort11 = "T1311";
                strPort12 = "T13";
                strPort21 = "T31";
                strPort22 = "T1333";

                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD15;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD13;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD10;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD18;

                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";

                AxBx = T13A1B1;
                AyBy = T13A3B3;

                strR11 = "S11R";
                strR12 = "S13R";
                strR21 = "S31R";
                strR22 = "S33R";

                strC11 = "S11C";
                strC12 = "S13C";
                strC21 = "S31C";
                strC22 = "S33C";

                Rxx = R1311;
                Rxy = R13;
                Ryx = R31;
                Ryy = R1333;

                xxport = 1;
                yyport = 3;
            }
            else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P14)
            {
                EDx = 0;
                EDy = 24;
                Tyy = T1444;
                Txx = T1411;
                Txy = T14;
                Tyx = T41;
                EPxS = 1;
                EPyS = 33;
                ETxy = 25;
                ETyx = 26;
                ETxx = 2;
                ETyy = 31;
                EPxL = 10;
                EPyL = 32;

                strPort = "T14";
                strPort11 = "T1411";
                strPort12 = "T14";
                strPort21 = "T41";
                strPort22 = "T1444";

                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD25;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD26;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD10;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD32;

                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";

                AxBx = T14A1B1;
                AyBy = T14A4B4;

                strR11 = "S11R";
                strR12 = "S14R";
                strR21 = "S41R";
                strR22 = "S44R";

                strC11 = "S11C";
                strC12 = "S14C";
                strC21 = "S41C";
                strC22 = "S44C";

                Rxx = R1411;
                Rxy = R14;
                Ryx = R41;
                Ryy = R1444;
                xxport = 1;
                yyport = 4;
            }
            else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P23)
            {
                EDx = 6;
                EDy = 12;
                Tyy = T2333;
                Txx = T2322;
                Txy = T23;
                Tyx = T32;
                EPxS = 7;
                EPyS = 19;
                ETxy = 16;
                ETyx = 14;
                ETxx = 8;
                ETyy = 17;
                EPxL = 4;
                EPyL = 18;

                strPort = "T23";
                strPort11 = "T2322";
                strPort12 = "T23";
                strPort21 = "T32";
                strPort22 = "T2333";

                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD16;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD14;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD4;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD18;

                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";

                AxBx = T23A2B2;
                AyBy = T23A3B3;

                strR11 = "S22R";
                strR12 = "S23R";
                strR21 = "S32R";
                strR22 = "S33R";

                strC11 = "S22C";
                strC12 = "S23C";
                strC21 = "S32C";
                strC22 = "S33C";

                Rxx = R2322;
                Rxy = R23;
                Ryx = R32;
                Ryy = R2333;
                xxport = 2;
                yyport = 3;
            }
            else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P24)
            {
                EDx = 6;
                EDy = 24;
                Tyy = T2444;
                Txx = T2422;
                Txy = T24;
                Tyx = T42;
                EPxS = 7;
                EPyS = 33;
                ETxy = 27;
                ETyx = 28;
                ETxx = 8;
                ETyy = 31;
                EPxL = 4;
                EPyL = 32;

                strPort = "T24";
                strPort11 = "T2422";
                strPort12 = "T24";
                strPort21 = "T42";
                strPort22 = "T2444";

                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD27;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD28;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD4;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD32;

                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";

                AxBx = T24A2B2;
                AyBy = T24A4B4;

                strR11 = "S22R";
                strR12 = "S24R";
                strR21 = "S42R";
                strR22 = "S44R";

                strC11 = "S22C";
                strC12 = "S24C";
                strC21 = "S42C";
                strC22 = "S44C";

                Rxx = R2422;
                Rxy = R24;
                Ryx = R42;
                Ryy = R2444;

                xxport = 2;
                yyport = 4;
            }
            else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.P34)
            {
                EDx = 12;

                EDy = 24;
                Tyy = T3444;
                Txx = T3433;
                Txy = T34;
                Tyx = T43;
                EPxS = 19;
                EPyS = 33;
                ETxy = 29;
                ETyx = 30;

                ETxx = 17;
                ETyy = 31;
                EPxL = 18;
                EPyL = 32;
                strPort = "T34";
                strPort11 = "T3433";
                strPort12 = "T34";
                strPort21 = "T43";
                strPort22 = "T3444";
                enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD29;
                enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD30;
                enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD18;
                enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ET_QUAD32;

                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";

                AxBx = T13A3B3;
                AyBy = T24A4B4;

                strR11 = "S33R";
                strR12 = "S34R";
                strR21 = "S43R";
                strR22 = "S44R";

                strC11 = "S33C";
                strC12 = "S34C";
                strC21 = "S43C";
                strC22 = "S44C";

                xxport = 3;
                yyport = 4;
            }
        }
        /// <summary>
        /// Resets the data, fixes NPorts at 4 and sizes through initCommon from npts.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }
        public override void init(int npts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }

        /// <summary>
        /// Derives the point count and a frequency array from the channel's mode, then stores the
        /// array with DataIn once initCommon has been given the final NPoints.
        /// </summary>
        public override void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
        {
            double[] f = null;

            // Starts from the application point count; the C-profile and CW branches below
            // override it.
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            
            if (channelAccessPoint.IsCProfileDigitizerMode)
            {
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                // The array allocated here is replaced by the profiling list's array, so the
                // length of f follows that list rather than NPoints.
                f = new double[NPoints];

                f = channelAccessPoint.GetCProfilingFreqList().ToArray();
            }
            else if ( channelAccessPoint.CwMode.IsCwOn == true && channelAccessPoint.IsCwDigitizerApp == false )
            {
                // CW mode outside the digitizer app calibrates at one point, the CW frequency.
                NPoints = 1;
                f = new double[NPoints];

                for (int j = 0; j < NPoints; j++)
                {
                    f[j] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {
                f = new double[NPoints];

                // A power sweep holds one frequency, so every point gets the FrequencyList entry
                // at PwrSwpFreqIndex; otherwise point i maps through FrequencyIndexes[i].
                if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        f[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                    }
                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        f[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                    }
                }
            }
            
            NAppPoints = NPoints;
            NPorts = 4;
            m_AllData = null;
            ChannelAccessPoint = channelAccessPoint;
            m_Freq = null;
            initCommon(NPoints);
            // DataIn runs after initCommon, so the frequencies are stored only once the common
            // setup for NPoints is done.
            DataIn("FREQ", f);
        }
        public override void init(double[] inFreq, int nPts, double refImp, double tLength, CenterSpace.NMath.Core.FloatComplexVector allData)
        {

        }


        /// <summary>
        /// Computes the port's OCX slot trio from its short, open and load measurements. Sliding
        /// loads and ideal loads give oc0 directly, and the short and open then give oc1 and oc2 in
        /// closed form. Characterized loads, S1P models and loads with nonzero parameters go to
        /// Perform1PMatrixCal instead.
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            GetCalStandardModelParam("L" + port.ToString(), "LOADIND");
            // A characterized load forces the matrix path below even when its model parameters are
            // zero.
            bool cal = GetCalStandardModelCharacterized("L" + port.ToString());
            FloatComplexVector aVector = new FloatComplexVector(NPoints);
            FloatComplexVector bVector = new FloatComplexVector(NPoints);
            FloatComplexVector ldata = new FloatComplexVector(NPoints);
            FloatComplexVector sdata = new FloatComplexVector(NPoints);
            FloatComplexVector odata = new FloatComplexVector(NPoints);
            // These defaults are port 1's data and slots; any port value other than 2, 3 or 4
            // keeps them.
            FloatComplexVector ldatatemp = sData[L1];
            FloatComplexVector sdatatemp, odatatemp;
            sdatatemp = sData[S1];
            odatatemp = sData[O1];
            // The results are written element by element into these OCX vectors.
            FloatComplexVector oc0 = OCX[0];
            FloatComplexVector oc1 = OCX[1];
            FloatComplexVector oc2 = OCX[2];

            if (port == 2)
            {
                ldatatemp = sData[L2];
                odatatemp = sData[O2];
                sdatatemp = sData[S2];
                oc0 = OCX[6];
                oc1 = OCX[7];
                oc2 = OCX[8];
            }
            else if (port == 3)
            {
                ldatatemp = sData[L3];
                odatatemp = sData[O3];
                sdatatemp = sData[S3];
                oc0 = OCX[12];
                oc1 = OCX[19];
                oc2 = OCX[17];
            }
            else if (port == 4)
            {
                ldatatemp = sData[L4];
                odatatemp = sData[O4];
                sdatatemp = sData[S4];
                oc0 = OCX[24];
                oc1 = OCX[33];
                oc2 = OCX[31];
            }
            FloatComplexVector sstd = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ostd = GetCalStandardModel("O" + port.ToString());
            // The flag is cleared first, so it reads 1 only when this call uses the sliding-load
            // path.
            SetCalStandardModelParam("L" + port, "SlidingLoad", 0);
            if (getSlidingLoad(port))
            {
                SetCalStandardModelParam("L" + port, "SlidingLoad", 1);
                DoubleComplexVector temppp = ComputeEDX_SL(port);
                double coax24v = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");
                bool x1 = testS1P(port);
                // With the coax parameter equal to 1 or an S1P model, the sliding-load estimate
                // replaces the raw load measurement and the matrix solve uses it as the load; the
                // closed form is skipped.
                if (coax24v == 1 || x1)
                {
                    for (int i = 0; i < NPoints; i++)
                        ldatatemp[i] = new FloatComplex(temppp[i].Real, temppp[i].Imag);
                    Perform1PMatrixCal(port);
                    return;
                }
                for (int i = 0; i < NPoints; i++)
                    oc0[i] = new FloatComplex(temppp[i].Real, temppp[i].Imag);
            }
            else
            {
                // The closed form runs only for an ideal load: zero load parameters, not
                // characterized and no S1P. The raw load measurement then becomes oc0.
                bool cond3 = testLoadParamsZero(port);
                bool x2 = testS1P(port);
                if ((!cond3) || (cal) || (x2))
                {
                    Perform1PMatrixCal(port);
                    return;
                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                        oc0[i] = new FloatComplex(ldatatemp[i].Real, ldatatemp[i].Imag);
                }
            }
            // These two products and bVector feed a Cramer-style solution of the short and open
            // equations after oc0 is removed.
            ldata = ostd * (sdatatemp - oc0);
            sdata = sstd * (odatatemp - oc0);
            bVector = ostd * sstd * (sdatatemp - odatatemp);
            for (int i = 0; i < NPoints; i++)
            {
                if (NMathFunctions.Abs(bVector[i]) > float.Epsilon)
                {
                    // Example with oc0 = 0, sstd = -1, ostd = 1, short measured -1 and open
                    // measured 1: ldata = -1, sdata = -1 and b = 2, so oc1 = 0, then ldata = 1 and
                    // oc2 = -1 / -1 = 1.
                    aVector[i] = (ldata[i] - sdata[i]) / bVector[i];
                    oc1[i] = aVector[i];
                    ldata[i] = 1 - sstd[i] * oc1[i];
                    sdata[i] = (sdatatemp[i] - oc0[i]) * ldata[i];
                    oc2[i] = sdata[i] / sstd[i];
                }
                else
                {
                    // When the short and open measure equal, or a standard is zero, b vanishes;
                    // the point then gets the neutral terms 0, 1 and 0.
                    oc1[i] = 0;
                    oc2[i] = 1;
                    oc0[i] = 0;
                }
            }
        }

        /// <summary>
        /// Copies the port's raw load measurement into its first OCX slot, with the same port
        /// mapping as Perform1PCal; other port values use port 1.
        /// </summary>
        protected void FactoryCal_EDX(int port)
        {
            FloatComplexVector ldatatemp = sData[L1];
            FloatComplexVector oc0 = OCX[0];
            if (port == 2)
            {
                ldatatemp = sData[L2];
                oc0 = OCX[6];
            }
            else if (port == 3)
            {
                ldatatemp = sData[L3];
                oc0 = OCX[12];
            }
            else if (port == 4)
            {
                ldatatemp = sData[L4];
                oc0 = OCX[24];
            }
            for (int i = 0; i < NPoints; i++)
                oc0[i] = new FloatComplex(ldatatemp[i].Real, ldatatemp[i].Imag);
        }

        /// <summary>
        /// Computes only the tracking slot from the short or open, depending on which has the
        /// larger summed magnitude over the whole sweep. The choice is made once for all points,
        /// and a tie uses the open. It reads the port's first OCX slot, which must already hold a
        /// value.
        /// </summary>
        protected override void Perform1PResponseCal(int port)
        {
            FloatComplexVector ldatatemp = sData[L1];
            FloatComplexVector sdatatemp, odatatemp;
            odatatemp = sData[O1];
            sdatatemp = sData[S1];
            FloatComplexVector oc0 = OCX[0];
            FloatComplexVector oc2 = OCX[2];
            if (port == 2)
            {
                ldatatemp = sData[L2];
                odatatemp = sData[O2];
                sdatatemp = sData[S2];
                oc0 = OCX[6];
                oc2 = OCX[8];
            }
            else if (port == 3)
            {
                ldatatemp = sData[L3];
                odatatemp = sData[O3];
                sdatatemp = sData[S3];
                oc0 = OCX[12];
                oc2 = OCX[17];
            }
            else if (port == 4)
            {
                ldatatemp = sData[L4];
                odatatemp = sData[O4];
                sdatatemp = sData[S4];
                oc0 = OCX[24];
                oc2 = OCX[31];
            }

            // Example: a short summing to 50 and an open summing to 48 make every point use the
            // short standard.
            double myBiggest = NMathFunctions.Sum(NMathFunctions.Abs(sdatatemp));
            double mySmallest = NMathFunctions.Sum(NMathFunctions.Abs(odatatemp));

            FloatComplexVector sstd = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ostd = GetCalStandardModel("O" + port.ToString());
            for (int i = 0; i < NPoints; i++)
            {
                if (myBiggest > mySmallest)
                {
                    oc2[i] = (sdatatemp[i] - oc0[i]) / sstd[i];
                }
                else
                {
                    oc2[i] = (odatatemp[i] - oc0[i]) / ostd[i];
                }
            }
        }

        /// <summary>
        /// For each point, estimates the centre of the circle traced by the sliding-load positions,
        /// which is the value the load would read without its mismatch. Below the port's CUTOFF
        /// frequency the plain load measurement is used instead. Port values other than 2, 3 or 4
        /// use port 1's data and cutoff.
        /// </summary>
        protected DoubleComplexVector ComputeEDX_SL(int port)
        {
            DoubleComplexVector OffsetShortdata = new DoubleComplexVector(NPoints);
            DoubleComplexVector tempLdata = (DoubleComplexVector)sData[L1];
            double _sc = SlidingLoadCutoff;
            _sc = GetCalStandardModelParam("L1", "CUTOFF");
            DoubleComplexVector[] tmpSArray = new DoubleComplexVector[SlidingLoadPositions];
            DoubleVector tReal = new DoubleVector((int)SlidingLoadPositions);
            DoubleVector tImag = new DoubleVector((int)SlidingLoadPositions);
            double meanReal, meanImag;
            DoubleVector tsR = new DoubleVector((int)SlidingLoadPositions);
            DoubleVector tsI = new DoubleVector((int)SlidingLoadPositions);
            double sum_tsR2, sum_tsI2, sum_tsRI, sum_tsR3, sum_tsRI2;
            double den, vM;

            for (int i = 0; i < SlidingLoadPositions; i++)
            {
                tmpSArray[i] = (DoubleComplexVector)L1S[i];
            }
            if (port == 2)
            {
                _sc = GetCalStandardModelParam("L2", "CUTOFF");
                tempLdata = (DoubleComplexVector)sData[L2];
                for (int i = 0; i < SlidingLoadPositions; i++)
                {
                    tmpSArray[i] = (DoubleComplexVector)L2S[i];
                }
            }
            if (port == 3)
            {
                _sc = GetCalStandardModelParam("L3", "CUTOFF");
                tempLdata = (DoubleComplexVector)sData[L3];
                for (int i = 0; i < SlidingLoadPositions; i++)
                {
                    tmpSArray[i] = (DoubleComplexVector)L3S[i];
                }
            }
            if (port == 4)
            {
                _sc = GetCalStandardModelParam("L4", "CUTOFF");
                tempLdata = (DoubleComplexVector)sData[L4];
                for (int i = 0; i < SlidingLoadPositions; i++)
                {
                    tmpSArray[i] = (DoubleComplexVector)L4S[i];
                }
            }

            // The loop relies on Freq, L?S and sData sharing the same NPoints indexing.
            for (int p = 0; p < NPoints; p++)
            {
                if (Freq[p] < _sc)
                    OffsetShortdata[p] = tempLdata[p];
                else
                {
                    for (int i = 0; i < SlidingLoadPositions; i++)
                    {
                        tReal[i] = tmpSArray[i][p].Real;
                        tImag[i] = tmpSArray[i][p].Imag;
                    }
                    meanReal = NMathFunctions.Mean(tReal);
                    meanImag = NMathFunctions.Mean(tImag);

                    // The positions are centred on their mean so that the least-squares circle fit
                    // reduces to a 2x2 linear system in the centre offset.
                    for (int i = 0; i < SlidingLoadPositions; i++)
                    {
                        tsR[i] = tmpSArray[i][p].Real - meanReal;
                        tsI[i] = tmpSArray[i][p].Imag - meanImag;
                    }
                    sum_tsR2 = NMathFunctions.Sum(tsR * tsR);
                    sum_tsI2 = NMathFunctions.Sum(tsI * tsI);
                    sum_tsRI = NMathFunctions.Sum(tsR * tsI);
                    sum_tsR3 = NMathFunctions.Sum(tsR * tsR * tsR + tsR * tsI * tsI);
                    sum_tsRI2 = NMathFunctions.Sum(tsR * tsR * tsI + tsI * tsI * tsI);
                    try
                    {
                        // Cramer's rule on [Suu Suv; Suv Svv]·c = ½[Suuu+Suvv; Svvv+Suuv] gives
                        // the offset. Example: points (2,0), (1,1), (0,0) and (1,-1) have mean
                        // (1,0); both right-hand sums are 0, so the centre is (1,0).
                        vM = sum_tsI2 * sum_tsR3 - sum_tsRI * sum_tsRI2;
                        den = 2 * (sum_tsR2 * sum_tsI2 - sum_tsRI * sum_tsRI);
                        // Collinear or coincident positions make den about zero; the mean is then
                        // used as the estimate.
                        if (Math.Abs(den) < float.Epsilon) // singularity check
                            OffsetShortdata[p] = new DoubleComplex(meanReal, meanImag);
                        else
                        {
                            double bReal = vM / den;
                            vM = sum_tsR2 * sum_tsRI2 - sum_tsRI * sum_tsR3;
                            double bImag = vM / den;
                            OffsetShortdata[p] = new DoubleComplex(bReal + meanReal, bImag + meanImag);
                        }

                    }
                    catch
                    {
                        OffsetShortdata[p] = new DoubleComplex(meanReal, meanImag);
                    }
                }
            }
            return OffsetShortdata;
        }
        /// <summary>
        /// Per point, solves for three unknowns from the three standards, each giving x0 + m·Γ·x1 -
        /// Γ·x2 = m for measured m and model Γ. Here x0 is the first slot and x1 the second. x2 is
        /// x0·x1 minus the tracking, so the third slot is recovered as x1·x0 - x2. Because the port
        /// checks are separate ifs, values other than 2, 3 or 4 use port 1.
        /// </summary>
        public virtual void Perform1PMatrixCal(int port)
        {
            FloatComplexVector ldatatemp, odatatemp, sdatatemp, OC0data, OC1data, OC2data;
            FloatComplexMatrix Fmatrix = new FloatComplexMatrix(3, 3);
            FloatComplexVector Fvector = new FloatComplexVector(3);
            FloatComplexVector Foutvector = new FloatComplexVector(3);
            ldatatemp = sData[L1];
            odatatemp = sData[O1];
            sdatatemp = sData[S1];
            OC0data = OCX[0];
            OC1data = OCX[1];
            OC2data = OCX[2];

            if (port == 2)
            {
                ldatatemp = sData[L2];
                odatatemp = sData[O2];
                sdatatemp = sData[S2];
                OC0data = OCX[6];
                OC1data = OCX[7];
                OC2data = OCX[8];
            }
            if (port == 3)
            {
                ldatatemp = sData[L3];
                odatatemp = sData[O3];
                sdatatemp = sData[S3];
                OC0data = OCX[12];
                OC1data = OCX[19];
                OC2data = OCX[17];
            }
            if (port == 4)
            {
                ldatatemp = sData[L4];
                odatatemp = sData[O4];
                sdatatemp = sData[S4];
                OC0data = OCX[24];
                OC1data = OCX[33];
                OC2data = OCX[31];
            }
            FloatComplexVector sstd = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector ostd = GetCalStandardModel("O" + port.ToString());
            FloatComplexVector lstd = GetCalStandardModel("L" + port.ToString());

            for (int i = 0; i < NPoints; i++)
            {
                Fvector[0] = ldatatemp[i];
                Fvector[1] = odatatemp[i];
                Fvector[2] = sdatatemp[i];

                Fmatrix[0, 0] = 1;
                Fmatrix[1, 0] = 1;
                Fmatrix[2, 0] = 1;

                Fmatrix[0, 1] = ldatatemp[i] * lstd[i];
                Fmatrix[1, 1] = odatatemp[i] * ostd[i];
                Fmatrix[2, 1] = sdatatemp[i] * sstd[i];

                Fmatrix[0, 2] = -lstd[i];
                Fmatrix[1, 2] = -ostd[i];
                Fmatrix[2, 2] = -sstd[i];
                try
                {
                    // Identical or degenerate standards make the LU solve throw. That point then
                    // keeps the raw load as its first slot, its other two slots are left
                    // unchanged, and the exception is kept in exx.
                    FloatComplexLUFact FF1 = new FloatComplexLUFact(Fmatrix);
                    Foutvector = FF1.Solve(Fvector);
                    OC0data[i] = Foutvector[0];
                    OC1data[i] = Foutvector[1];
                    OC2data[i] = OC1data[i] * OC0data[i] - Foutvector[2];
                }
                catch (Exception ex)
                {
                    OC0data[i] = ldatatemp[i];
                    exx = ex;
                }
            }
        }
        /// <summary>
        /// Derives one transmission term for the pair in CalPort. For MTE04QuadNRefl it writes ETyx
        /// from the Tyx measurement; otherwise it writes ETxy from Txy.
        /// </summary>
        public void PerformTransFreqQuadCal(AC_MiddleTierPublic.MTEnum.CalType myModel)
        {
            DoubleVector once = new DoubleVector(NPoints, 0);
            DoubleVector many = new DoubleVector(NPoints, 1);
            DoubleVector tmps = new DoubleVector(NPoints);
            DoubleComplexVector l32t = new DoubleComplexVector(NPoints);
            DoubleComplexVector dataer;
            AC_MiddleTierPublic.MTEnum.CalPort p = CalPort;

            // init_Quad must run before the steps below, because they read the Tyx, Txy, ETyx,
            // ETxy and strPort fields it sets.
            init_Quad(p);
            tmps = TwoPidC * (myThruLength[p]) * FreqAdj;
            // The real part is zero and the imaginary part is the thru phase, so exp gives a
            // unit-magnitude phasor; e.g. a phase of π/2 turns a measured 0.5 into 0.5j.
            DoubleComplexVector dc = new DoubleComplexVector(once, tmps);
            dc = NMathFunctions.Exp(dc);

            bool s2pThru = GetCalStandardModelComplexThru(strPort);
            if (myModel == AC_MiddleTierPublic.MTEnum.CalType.MTE04QuadNRefl)
            {
                // With an S2P thru model, the measurement is divided by the modelled thru response
                // instead of being corrected by the length phasor.
                if ((s2pThru) || (UseS2PThruOn(p)))
                {
                    DoubleComplexVector expData = (DoubleComplexVector)GetCalStandardModel(strPort);
                    dataer = (DoubleComplexVector)sData[Tyx] / expData;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(dataer[i].Real, dataer[i].Imag);
                }
                else
                {
                    l32t = dc * (DoubleComplexVector)sData[Tyx];
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(l32t[i].Real, l32t[i].Imag);
                }
            }
            else
            {
                if ((s2pThru) || (UseS2PThruOn(p)))
                {
                    DoubleComplexVector expData = (DoubleComplexVector)GetCalStandardModel(strPort);
                    dataer = (DoubleComplexVector)sData[Txy] / expData;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(dataer[i].Real, dataer[i].Imag);
                }
                else
                {
                    l32t = dc * (DoubleComplexVector)sData[Txy];
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(l32t[i].Real, l32t[i].Imag);
                }
            }
        }

        /// <summary>
        /// Has the same arithmetic as PerformTransFreqQuadCal but takes the pair from getThrus(0)
        /// rather than CalPort. Afterwards the init_Quad fields describe that pair, which matters
        /// to any later code that reads them.
        /// </summary>
        public void PerformTransFreqQuadThruUpdate(AC_MiddleTierPublic.MTEnum.CalType myModel)
        {
            DoubleVector once = new DoubleVector(NPoints, 0);
            DoubleVector many = new DoubleVector(NPoints, 1);
            DoubleVector tmps = new DoubleVector(NPoints);
            DoubleComplexVector l32t = new DoubleComplexVector(NPoints);
            AC_MiddleTierPublic.MTEnum.CalPort p = getThrus(0);

            init_Quad(p);
            tmps = TwoPidC * (myThruLength[p]) * FreqAdj;
            DoubleComplexVector dc = new DoubleComplexVector(once, tmps);
            dc = NMathFunctions.Exp(dc);

            bool s2pThru = GetCalStandardModelComplexThru(strPort);
            DoubleComplexVector dataer;
            if (myModel == AC_MiddleTierPublic.MTEnum.CalType.MTE04QuadNRefl)
            {
                if ((s2pThru) || (UseS2PThruOn(p)))
                {
                    DoubleComplexVector expData = (DoubleComplexVector)GetCalStandardModel(strPort);
                    dataer = (DoubleComplexVector)sData[Tyx] / expData;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(dataer[i].Real, dataer[i].Imag);
                }
                else
                {
                    l32t = dc * (DoubleComplexVector)sData[Tyx];
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(l32t[i].Real, l32t[i].Imag);
                }
            }
            else
            {
                if ((s2pThru) || (UseS2PThruOn(p)))
                {
                    DoubleComplexVector expData = (DoubleComplexVector)GetCalStandardModel(strPort);
                    dataer = (DoubleComplexVector)sData[Txy] / expData;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(dataer[i].Real, dataer[i].Imag);
                }
                else
                {
                    l32t = dc * (DoubleComplexVector)sData[Txy];
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(l32t[i].Real, l32t[i].Imag);
                }
            }
        }
    }
}
